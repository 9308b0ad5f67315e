using System.IO;
using System.Windows.Forms;
using ConcreteDesign;
using DevExpress.XtraTreeList.Nodes;
using GalveZo;
using Xunit;

namespace ConcreteDesign.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void StartShowsTheProjectRootWithItsProgramNode()
        {
            MainForm form = Window.Start();
            TreeListNode root = form.ProjectTree.Nodes[0];
            Assert.Equal(CalcKind.Project, ((Berekening)root.Tag).mod);
            Assert.IsType<Berekening_Project>(root.Tag);
            Assert.Equal(CalcKind.Program, ((Berekening)root.FirstNode.Tag).mod);
            Window.Close(form);
        }

        [Fact]
        public void ANewProjectWithACalculationIsSavedAndOpenedAgain()
        {
            MainForm form = Window.Start();
            Window.Call(form, "OnNewDocumentClick", null, null);
            form.ProjectTree.SetFocusedNode(form.ProjectTree.Nodes[0].FirstNode);
            Window.Call(form, "SelectModule", CalcKind.Module102);
            var added = (Berekening_Module102)form.ProjectTree.FocusedNode.Tag;
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xbf");
            Window.Set(form, "CurrentFilePath", path);
            Window.Call(form, "SaveDocument");

            Window.Call(form, "OnNewDocumentClick", null, null);
            Assert.Empty(form.ProjectTree.Nodes[0].FirstNode.Nodes);
            Window.Call(form, "LoadDocument", path);

            TreeListNode program = form.ProjectTree.Nodes[0].FirstNode;
            var loaded = Assert.IsType<Berekening_Module102>(program.FirstNode.Tag);
            Assert.Equal(CalcKind.Module102, loaded.mod);
            Assert.Equal(added.omschrijving, loaded.omschrijving);
            Assert.False(form.Modified);
            Window.Close(form);
        }

        [Fact]
        public void TheDraftEditionRefusesToExportAPdf()
        {
            MainForm form = Window.Start();
            Assert.Equal(CheckMode.Draft, form.Mode2);
            var shown = Window.AnswerMessages(() => Window.Call(form, "RunAction", DrawMode.ExportPdf));
            Assert.Contains(shown, text => text.Contains(form.translator.GetText(318)));
            Window.Close(form);
        }

        [Fact]
        public void UndoTakesBackAnAddedCalculationAndRedoPutsItBack()
        {
            MainForm form = Window.Start();
            Window.Call(form, "OnNewDocumentClick", null, null);
            form.ProjectTree.SetFocusedNode(form.ProjectTree.Nodes[0].FirstNode);
            Window.Call(form, "SelectModule", CalcKind.Module201);
            Assert.Equal(1, form.ProjectTree.Nodes[0].FirstNode.Nodes.Count);
            form.Undo();
            Assert.Equal(0, form.ProjectTree.Nodes[0].FirstNode.Nodes.Count);
            form.Redo();
            Assert.IsType<Berekening_Module201>(form.ProjectTree.Nodes[0].FirstNode.FirstNode.Tag);
            Window.Close(form);
        }
    }
}
