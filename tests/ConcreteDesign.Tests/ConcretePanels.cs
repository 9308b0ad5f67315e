using System.Reflection;
using System.Windows.Forms;
using ConcreteDesign;
using GalveZo;

namespace ConcreteDesign.Tests
{
    /// <summary>
    /// Adds a concrete calculation the way MainForm does and reaches the panel MainForm shows for it.
    /// </summary>
    internal static class ConcretePanels
    {
        /// <summary>New document, program node focused, module added: the focused node's Tag.</summary>
        public static T Add<T>(MainForm form, CalcKind kind) where T : Berekening
        {
            Window.Call(form, "OnNewDocumentClick", null, null);
            form.ProjectTree.SetFocusedNode(form.ProjectTree.Nodes[0].FirstNode);
            Window.Call(form, "SelectModule", kind);
            Application.DoEvents();
            return (T)form.ProjectTree.FocusedNode.Tag;
        }

        /// <summary>The panel MainForm keeps in its field of that name (gridView, chartView ...).</summary>
        public static T Panel<T>(MainForm form, string field) =>
            (T)typeof(MainForm).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);

        /// <summary>A control (or other field) of a panel by its field name.</summary>
        public static T Field<T>(object owner, string field)
        {
            for (System.Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return (T)f.GetValue(owner);
            }
            throw new System.MissingFieldException(field);
        }

        public static object Invoke(object owner, string method, params object[] args)
        {
            foreach (MethodInfo m in owner.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                if (m.Name == method && m.GetParameters().Length == args.Length)
                {
                    try { return m.Invoke(owner, args); }
                    catch (TargetInvocationException e) { throw e.InnerException; }
                }
            throw new System.MissingMethodException(method);
        }
    }
}
