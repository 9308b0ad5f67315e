using System.Reflection;
using System.Windows.Forms;
using ConcreteDesign;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using GalveZo;
using Xunit;

namespace ConcreteDesign.Tests
{
    /// <summary>Jobs that rest on the DevExpress stand-in's behaviour: grids with a new-item row.</summary>
    public class StandInUseTests
    {
        static T Field<T>(object owner, string name) =>
            (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);

        // 301 from the picker has four load combinations; focusing the cases grid's new-item row (a click on it, or the
        // navigator's append button) adds a fifth to the frame and focuses its row. Mono's own grid threw here.
        [Fact]
        public void ACombinationIsAddedThroughTheNewItemRowOf301()
        {
            MainForm form = Window.Start();
            Window.Call(form, "OnNewDocumentClick", null, null);
            form.ProjectTree.SetFocusedNode(form.ProjectTree.Nodes[0].FirstNode);
            Window.Call(form, "SelectModule", CalcKind.Standard);
            Module301 module = ((Berekening_Module301)form.ProjectTree.FocusedNode.Tag).module;
            CaseEditorControl panel = Field<CaseEditorControl>(form, "logView");
            Field<DevExpress.XtraTab.XtraTabControl>(panel, "TabControl").SelectedTabPage = Field<DevExpress.XtraTab.XtraTabPage>(panel, "TabPageCases");
            Application.DoEvents();
            var view = Field<GridView>(panel, "CasesView");
            Assert.Equal(NewItemRowPosition.Bottom, view.OptionsView.NewItemRowPosition);
            int before = module.m_frame.ICombination.Count;
            Assert.Equal(4, before);

            view.FocusedRowHandle = GridControl.NewItemRowHandle;
            Application.DoEvents();

            Assert.Equal(before + 1, module.m_frame.ICombination.Count);
            Assert.Equal(before, view.FocusedRowHandle);
            Assert.Same(module.m_frame.ICombination[before], view.GetRow(before));
            Window.Close(form);
        }
    }
}
