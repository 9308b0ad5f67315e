using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ConcreteDesign;

namespace ConcreteDesign.Tests
{
    /// <summary>
    /// Starts the main window the way Program.Main does, in a settings folder of its own with a
    /// profile chosen, and reaches its handlers as the bars do.
    /// </summary>
    internal static class Window
    {
        /// <summary>Starts the window; beforeShow runs on it before it is shown.</summary>
        public static MainForm Start(Action<MainForm> beforeShow = null)
        {
            string home = Path.Combine(Path.GetTempPath(), "concretedesign-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(home);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", home);
            string root = (string)typeof(MainForm).GetMethod("GetSettingsFilePath", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            new ProfileManager(root).Select("test");
            var form = new MainForm();
            beforeShow?.Invoke(form);
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>Closes the window without the save prompt.</summary>
        public static void Close(MainForm form)
        {
            form.Modified = false;
            form.Close();
        }

        public static object Call(MainForm form, string method, params object[] args)
        {
            foreach (MethodInfo m in typeof(MainForm).GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                if (m.Name == method && m.GetParameters().Length == args.Length)
                {
                    try { return m.Invoke(form, args); }
                    catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
                }
            }
            throw new MissingMethodException(method);
        }

        public static void Set(MainForm form, string property, object value) =>
            typeof(MainForm).GetProperty(property, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(form, value);

        /// <summary>Runs an action and answers every message box it shows with OK; gives the texts shown.</summary>
        public static List<string> AnswerMessages(Action action)
        {
            var shown = new List<string>();
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form open in new List<Form>(Application.OpenForms.Cast()))
                {
                    if (open.GetType().FullName.Contains("MessageBox"))
                    {
                        // The message box keeps its text in a field of its own.
                        foreach (FieldInfo field in open.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
                            if (field.FieldType == typeof(string)) shown.Add((string)field.GetValue(open));
                        open.Close();
                    }
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return shown;
        }

        private static IEnumerable<Form> Cast(this FormCollection forms) { foreach (Form f in forms) yield return f; }
    }
}
