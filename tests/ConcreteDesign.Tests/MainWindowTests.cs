using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using PdfSharp.Pdf;
using PdfSharp.Pdf.Content;
using PdfSharp.Pdf.Content.Objects;
using PdfSharp.Pdf.IO;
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

        // The report of a project opened in a new window: its calculation is printed by its module's panel, which no
        // node had shown yet (the report ended in a NullReferenceException). Showing a node before the report writes
        // the 101's input back unchanged: that marked the project as changed.
        [Fact]
        public void ANewProjectWithACalculationIsSavedAndOpenedAgain()
        {
            MainForm form = LicensedStart();
            Window.Call(form, "OnNewDocumentClick", null, null);
            form.ProjectTree.SetFocusedNode(form.ProjectTree.Nodes[0].FirstNode);
            Window.Call(form, "SelectModule", CalcKind.Module102);
            var added = (Berekening_Module102)form.ProjectTree.FocusedNode.Tag;
            form.ProjectTree.SetFocusedNode(form.ProjectTree.Nodes[0].FirstNode);
            Window.Call(form, "SelectModule", CalcKind.Module101);
            form.ProjectTree.SetFocusedNode(form.ProjectTree.Nodes[0].FirstNode);
            Window.Call(form, "SelectModule", CalcKind.Module301);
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
            form = LicensedStart();
            Window.Call(form, "LoadDocument", path);
            Assert.Contains(ExportPdf(form, null), page => page.Contains(added.omschrijving));
            Assert.False(form.Modified);
            Window.Close(form);
        }

        // A text typed on the project page goes into the project at once, as a module panel's input does: it
        // was only marked as a change, so showing another node and coming back emptied the box, and Save as wrote none.
        [Fact]
        public void ATextTypedOnTheProjectPageIsShownAgainAfterAnotherNodeAndIsSaved()
        {
            MainForm form = Window.Start();
            TextEdit client = ConcretePanels.Field<TextEdit>(ConcretePanels.Panel<ProjectInfoControl>(form, "generalView"), "tbOpdrachtgever");
            client.Text = "Harbour board";
            form.ProjectTree.SetFocusedNode(form.ProjectTree.Nodes[0].FirstNode);
            form.ProjectTree.SetFocusedNode(form.ProjectTree.Nodes[0]);
            Assert.Equal("Harbour board", client.Text);
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xbf");
            Window.Set(form, "CurrentFilePath", path);
            Window.Call(form, "SaveDocument");
            Window.Call(form, "OnNewDocumentClick", null, null);
            Window.Call(form, "LoadDocument", path);
            Assert.Equal("Harbour board", ((Berekening_Project)form.ProjectTree.Nodes[0].Tag).project.m_opdrachtgever);
            Window.Close(form);
        }

        // Before the whole report every node was shown again, and 303's panel, refilled through its hidden
        // number formats, wrote 0 into the typed roof: the report printed a 0 mm span and the input was wiped.
        // The flat roof of the purlin tests on the default 85 x 250 C24 purlin: M_d = 3.660 kNm (see there),
        // W = 85 x 250² / 6 = 885 417 mm³, sigma = 4.134 N/mm², f_m,d = 16.62: 0.249.
        [Fact]
        public void TheWholeReportPrintsATypedPurlinAsItStandsAndKeepsItsInput()
        {
            MainForm form = LicensedStart();
            var calc = ConcretePanels.Add<Berekening_Module303>(form, CalcKind.Module303);
            TimberMasonryTests.FlatRoofUnderSnow(ConcretePanels.Panel<ItemListControl>(form, "aboutView"), "2");
            Assert.Contains(ExportPdf(form, null), page => page.Contains(" = 0.249 <= 1"));
            Assert.Equal(3925, calc.module.m_dagmaat);
            Window.Close(form);
        }

        // A value typed in a calculation's panel asked for a recalculation only; the project was not marked
        // as changed, so Save wrote nothing and closing asked nothing.
        [Fact]
        public void AValueTypedInAPanelMarksTheProjectAndIsSaved()
        {
            MainForm form = Window.Start();
            TypeADiameterInASavedProject(form, out string path);
            Assert.True(form.Modified);
            Window.Call(form, "SaveDocument");
            Window.Call(form, "LoadDocument", path);
            Assert.Equal(25, ((Berekening_Module105)form.ProjectTree.Nodes[0].FirstNode.FirstNode.Tag).module.m_diam);
            Window.Close(form);
        }

        // The save prompt tells the user to save with Ctrl+S, and the key did nothing. The key press reaches the
        // window from the panel's box as a typed key does (Ctrl held: the modifier rides in the message's key).
        [Fact]
        public void CtrlSInAPanelBoxSavesTheProject()
        {
            MainForm form = Window.Start();
            SpinEdit diameter = TypeADiameterInASavedProject(form, out string path);
            var key = Message.Create(diameter.Handle, 0x100, (IntPtr)(int)(Keys.Control | Keys.S), IntPtr.Zero);
            typeof(Control).GetMethod("ProcessKeyMessage", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(diameter, new object[] { key });
            Assert.False(form.Modified);
            Window.Call(form, "LoadDocument", path);
            Assert.Equal(25, ((Berekening_Module105)form.ProjectTree.Nodes[0].FirstNode.FirstNode.Tag).module.m_diam);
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

        // The PDF export of the full report through RunAction, in a licensed edition set in this
        // call only (the program itself keeps Draft). Module 105 as in ConcreteTests (C30/37, B500B,
        // bar 16, cover 30): sigma_sd = 500/1.15 = 434.8 N/mm2, lbd = 496.7 mm by hand.
        [Fact]
        public void ALicensedEditionExportsTheReportThroughRunActionAsAPdfOfTheCalculationsPages()
        {
            MainForm form = LicensedStart();
            Anchorage105(form);
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            Window.Set(form, "CurrentFilePath", Path.Combine(folder, "project.xbf"));
            string pdf = Path.Combine(folder, "report.pdf");

            List<string> shown = null;
            AnswerReportDialogs(pdf, () => shown = Window.AnswerMessages(() =>
            {
                // The program opens the written PDF through the desktop; here no program is set up to open it.
                try { Window.Call(form, "RunAction", DrawMode.ExportPdf); }
                catch (Win32Exception) { }
            }));

            Assert.True(File.Exists(pdf));
            Assert.Contains(shown, text => text.Contains(pdf));
            List<string> pages = PdfPages(pdf);
            Assert.Equal(form.Builder.ReportSystem.Pages.Count, pages.Count);
            // The calculation's page holds the typed input and the result, without the Draft watermark.
            Assert.Contains(pages, page => page.Contains("C30/37") && page.Contains("B500B") && page.Contains("\u00D8 = 16 mm")
                && page.Contains("\u03C3sd = " + 434.8.ToString("0.0") + " N/mm") && page.Contains("lbd = 497 mm"));
            Assert.DoesNotContain(pages, page => page.Contains(form.translator.GetText(317)));
            Window.Close(form);
        }

        // 101-106 with their defaults in one project, the whole report with the dialog's defaults (each
        // calculation on a new page). 106 asked for its new page through a name that rebuilt the embedded preview and
        // so put the report's position back to the top of its first page: 106's lines were drawn over the first ones.
        // A calculation's new page is no page break while nothing is drawn on the current page.
        [Fact]
        public void TheWholeReportOfTheConcreteCalculationsDrawsNoLineOverAnotherAndLeavesNoPageEmpty()
        {
            MainForm form = LicensedStart();
            ConcretePanels.Add<Berekening_Module101>(form, CalcKind.Module101);
            foreach (CalcKind kind in new[] { CalcKind.Module102, CalcKind.Module103, CalcKind.Module104, CalcKind.Module105, CalcKind.Module106 })
            {
                form.ProjectTree.SetFocusedNode(form.ProjectTree.Nodes[0].FirstNode);
                Window.Call(form, "SelectModule", kind);
            }
            // Two calculations' closing blank lines spill onto a new page: the next calculation starts on that page.
            Assert.DoesNotContain(ExportPdf(form, null), page => page.Trim().Length == 0);
            var texts = TextBricks(form.Builder.ReportSystem).FindAll(t => t.Key.Text.Trim().Length > 0).ConvertAll(t => Ink(form, t.Key));
            Assert.Contains(texts, t => t.Key.Contains("106"));
            // Lines set at least three quarters of a line apart, or side by side, are not drawn over each other.
            for (int i = 0; i < texts.Count; i++)
                for (int j = i + 1; j < texts.Count; j++)
                {
                    var common = System.Drawing.RectangleF.Intersect(texts[i].Value, texts[j].Value);
                    Assert.False(common.Width > 0.5f && common.Height > Math.Min(texts[i].Value.Height, texts[j].Value.Height) / 4, texts[i].Key + " / " + texts[j].Key);
                }
            Window.Close(form);
        }

        /// <summary>A text brick's text and where in the document it is drawn: its measured width, placed by its alignment in the brick.</summary>
        private static KeyValuePair<string, System.Drawing.RectangleF> Ink(MainForm form, TextBrick text)
        {
            System.Drawing.RectangleF box = text.Rect;
            float width = Math.Min(box.Width, form.Builder.Graph.MeasureString(text.Text, text.Font).Width);
            float left = text.StringFormat.Alignment == System.Drawing.StringAlignment.Near ? box.Left
                : text.StringFormat.Alignment == System.Drawing.StringAlignment.Far ? box.Right - width : box.Left + (box.Width - width) / 2;
            return new KeyValuePair<string, System.Drawing.RectangleF>(text.Text, new System.Drawing.RectangleF(left, box.Top, width, box.Height));
        }

        // The project's merge list (the merge dialog fills it) is appended to the exported report: the two
        // pages of a merge file follow the report's pages in their order.
        [Fact]
        public void TheExportedReportEndsWithThePagesOfTheProjectsMergeFile()
        {
            MainForm form = LicensedStart();
            Anchorage105(form);
            var merge = new PrintingSystem();
            merge.Begin();
            merge.Graph.DrawString("merge page 1", System.Drawing.Color.Black, new System.Drawing.RectangleF(0, 0, 300, 20), BorderSide.None);
            merge.Graph.InsertPageBreak(100);
            merge.Graph.DrawString("merge page 2", System.Drawing.Color.Black, new System.Drawing.RectangleF(0, 100, 300, 20), BorderSide.None);
            merge.End();
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".pdf");
            merge.ExportToPdf(file);
            form.Project.m_PdfMerge.Add(new IPdfMerge("merge", file));

            List<string> pages = ExportPdf(form, null);
            int report = form.Builder.ReportSystem.Pages.Count;
            Assert.Equal(report + 2, pages.Count);
            Assert.Contains(pages.GetRange(0, report), page => page.Contains("lbd = 497 mm"));
            Assert.Contains("merge page 1", pages[report]);
            Assert.Contains("merge page 2", pages[report + 1]);
            Window.Close(form);
        }

        // The help command hands Help.pdf beside the program (not a name relative to the current folder,
        // which the file dialogs change) to the desktop's opener; here a stand-in opener records it.
        [Fact]
        public void TheHelpCommandHandsHelpPdfBesideTheProgramToTheDesktop()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            string opened = Path.Combine(folder, "opened.txt");
            File.WriteAllText(Path.Combine(folder, "xdg-open"), "#!/bin/sh\necho \"$1\" > " + opened + "\n");
            Process.Start("chmod", "+x " + Path.Combine(folder, "xdg-open")).WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            string current = Environment.CurrentDirectory;
            MainForm form = Window.Start();
            try
            {
                Environment.SetEnvironmentVariable("PATH", folder + ":" + path);
                Environment.CurrentDirectory = folder;
                Window.Call(form, "OnHelpClick", null, null);
                for (int i = 0; i < 50 && !File.Exists(opened); i++) System.Threading.Thread.Sleep(100);
                Assert.Equal(Path.Combine(Application.StartupPath, "Help.pdf"), File.ReadAllText(opened).Trim());
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
                Environment.CurrentDirectory = current;
                Window.Close(form);
            }
        }

        // The print selection dialog's choices reach the report: without the start page and the overview
        // and with the contents, the PDF starts with the contents page and holds no start page (the
        // window title and the date); the calculation is there. Unticking the calculation in the
        // dialog's tree leaves its page out.
        [Fact]
        public void TheChoicesOfThePrintSelectionDialogShapeTheExportedReport()
        {
            MainForm form = LicensedStart();
            Anchorage105(form);
            List<string> pages = ExportPdf(form, Choices(startPage: false, contents: true));
            Assert.Contains(form.translator.GetText(833), pages[0]);
            Assert.DoesNotContain(pages, page => page.Contains(DateTime.Today.ToShortDateString()));
            Assert.Contains(pages, page => page.Contains("lbd = 497 mm"));

            pages = ExportPdf(form, selection =>
            {
                var tree = (TreeView)typeof(PrintPagesDialog).GetField("calculationTree", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(selection);
                tree.Nodes[0].Nodes[0].Nodes[0].Checked = false;
            });
            Assert.DoesNotContain(pages, page => page.Contains("lbd = "));
            Window.Close(form);
        }

        // With the start page ticked, the start page (the window title and the date) is the report's first page and
        // the calculation follows; the start page used to be added after all other pages.
        [Fact]
        public void TheStartPageIsTheFirstPageOfTheReport()
        {
            MainForm form = LicensedStart();
            Anchorage105(form);
            List<string> pages = ExportPdf(form, Choices(startPage: true, contents: false));
            string date = DateTime.Today.ToShortDateString();
            Assert.Contains(date, pages[0]);
            Assert.DoesNotContain(pages.GetRange(1, pages.Count - 1), page => page.Contains(date));
            Assert.Contains(pages.GetRange(1, pages.Count - 1), page => page.Contains("lbd = 497 mm"));
            // The headings' page numbers (overview, contents) count the start page in front.
            int calculation = pages.FindIndex(page => page.Contains("lbd = 497 mm"));
            Assert.All(form.Builder.Contents, entry => Assert.Equal(calculation + 1, entry.PageNumber));
            Window.Close(form);
        }

        /// <summary>The text bricks of a printing system's pages with their places on the page.</summary>
        private static List<KeyValuePair<TextBrick, System.Drawing.RectangleF>> TextBricks(PrintingSystemBase system)
        {
            FieldInfo bricks = typeof(Page).GetField("Bricks", BindingFlags.Instance | BindingFlags.NonPublic);
            var found = new List<KeyValuePair<TextBrick, System.Drawing.RectangleF>>();
            foreach (Page page in system.Pages)
                foreach (var placed in (List<KeyValuePair<Brick, System.Drawing.RectangleF>>)bricks.GetValue(page))
                    if (placed.Key is TextBrick text) found.Add(new KeyValuePair<TextBrick, System.Drawing.RectangleF>(text, placed.Value));
            return found;
        }

        // 901 with its defaults (load 500, 3 sections, width 500, height 80, clearance 50): its verdict holds a line
        // break. It is written as two lines, "... benodigd" and below it at the same x "1 knoop per 1 [-]"; it was one
        // box one line high, so its second line was cut off.
        [Fact]
        public void ALineBreakInAReportTextStartsANewLine()
        {
            MainForm form = Window.Start();
            ConcretePanels.Add<Berekening_Module901>(form, CalcKind.Module901);
            var texts = TextBricks(form.Builder.PrintingSystem);
            Assert.DoesNotContain(texts, t => t.Key.Text.Contains("\n"));
            var first = texts.Find(t => t.Key.Text.StartsWith("n knooppen") && t.Key.Text.EndsWith("benodigd"));
            var second = texts.Find(t => t.Key.Text == "1 knoop per 1 [-]");
            Assert.NotNull(first.Key);
            Assert.NotNull(second.Key);
            Assert.Equal(first.Value.X, second.Value.X);
            Assert.True(second.Value.Y > first.Value.Y);
            Window.Close(form);
        }

        // 202 heads each check with its name between bold tags ("<b>" ... "</b>"): the report sets that text in bold
        // and prints no tag.
        [Fact]
        public void BoldTagsOfAReportLineSetTheFontAndAreNotPrinted()
        {
            MainForm form = Window.Start();
            ConcretePanels.Add<Berekening_Module202>(form, CalcKind.Module202);
            var texts = TextBricks(form.Builder.PrintingSystem);
            Assert.DoesNotContain(texts, t => t.Key.Text.Contains("<b>") || t.Key.Text.Contains("</b>"));
            Assert.Contains(texts, t => t.Key.Text.Trim().Length > 0 && t.Key.Font.Bold);
            Window.Close(form);
        }

        // 302 with its defaults (span 3500 + 75 = 3575 mm): the line "w.net.fin= ... > 0.004 * 3575 = 14.3 mm" is
        // longer than the page and broken at spaces into pieces on successive lines. Each piece is drawn on one line
        // (no wrap, no clip): drawn a little wider than measured, its last word used to wrap into a second line that
        // the one-line box cut off, so "3575" and the like were lost.
        [Fact]
        public void APieceOfABrokenReportLineIsDrawnWhole()
        {
            MainForm form = Window.Start();
            ConcretePanels.Add<Berekening_Module302>(form, CalcKind.Module302);
            var texts = TextBricks(form.Builder.PrintingSystem);
            int start = texts.FindIndex(t => t.Key.Text.StartsWith("w.net.fin"));
            Assert.True(start >= 0);
            var pieces = texts.GetRange(start, 2);
            Assert.Equal(pieces[0].Value.X, pieces[1].Value.X);
            Assert.True(pieces[1].Value.Y > pieces[0].Value.Y);
            Assert.Contains("> 0.004 * 3575 = 14.3 mm", pieces[0].Key.Text + " " + pieces[1].Key.Text);
            foreach (var piece in pieces)
                Assert.Equal(System.Drawing.StringFormatFlags.NoWrap | System.Drawing.StringFormatFlags.NoClip, piece.Key.StringFormat.FormatFlags);
            Window.Close(form);
        }

        /// <summary>Module 105 with the input of ConcreteTests, added and calculated through its panel.</summary>
        private static void Anchorage105(MainForm form)
        {
            var bm = ConcretePanels.Add<Berekening_Module105>(form, CalcKind.Module105);
            var panel = ConcretePanels.Panel<MatrixView>(form, "matrixView");
            ConcretePanels.Field<ComboBoxEdit>(panel, "concreteCombo").Text = "C30/37";
            ConcretePanels.Field<ComboBoxEdit>(panel, "steelCombo").Text = "B500B";
            ConcretePanels.Field<SpinEdit>(panel, "diameterEdit").Value = 16;
            ConcretePanels.Field<SpinEdit>(panel, "coverEdit").Value = 30;
            panel.SetEditMode(true);
            panel.Render(bm);
        }

        /// <summary>The export command run as the user does it (choices, file name, message); the PDF's pages as text.</summary>
        private static List<string> ExportPdf(MainForm form, Action<PrintPagesDialog> choose)
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            Window.Set(form, "CurrentFilePath", Path.Combine(folder, "project.xbf"));
            string pdf = Path.Combine(folder, "report.pdf");
            AnswerReportDialogs(pdf, () => Window.AnswerMessages(() =>
            {
                try { Window.Call(form, "RunAction", DrawMode.ExportPdf); }
                catch (Win32Exception) { }
            }), choose);
            return PdfPages(pdf);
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

        [Fact]
        public void UndoTakesBackTheLastValueEdit()
        {
            MainForm form = Window.Start();
            ConcretePanels.Add<Berekening_Module106>(form, CalcKind.Module106);
            TextEdit cover = ConcretePanels.Field<TextEdit>(ConcretePanels.Panel<ConcreteDesignPanel>(form, "detailGridView"), "tbC");
            cover.Text = "31";
            cover.Text = "32";
            form.Undo();
            Assert.Same(form.ProjectTree.Nodes[0].FirstNode.FirstNode, form.ProjectTree.FocusedNode);
            Assert.Equal(31, ((Berekening_Module106)form.ProjectTree.FocusedNode.Tag).module.CoverDepth);
            Assert.Equal("31", cover.Text);
            Window.Close(form);
        }

        /// <summary>The print selection dialog's choices: no overview, the start page and the contents as given.</summary>
        private static Action<PrintPagesDialog> Choices(bool startPage, bool contents) => selection =>
        {
            selection.optionOneCheck.Checked = false;
            selection.optionThreeCheck.Checked = startPage;
            selection.optionFiveCheck.Checked = contents;
        };

        // Opening a file that names a type no project holds: the type was built, and the failed read was swallowed,
        // so the window went on with the project it had under the other file's name, and Save wrote it over that file.
        [Fact]
        public void AFileNamingATypeNoProjectHoldsIsRefusedAndTheOpenProjectKeepsItsPath()
        {
            MainForm form = Window.Start();
            TypeADiameterInASavedProject(form, out string path);
            string foreign = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xbf");
            using (Stream stream = File.Create(foreign))
                new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Serialize(stream, new Uri("http://localhost/"));
            bool opened = true;
            List<string> shown = Window.AnswerMessages(() => opened = (bool)Window.Call(form, "LoadDocument", foreign));
            Assert.False(opened);
            Assert.Contains(shown, text => text.Contains("System.Uri"));
            Assert.Equal(path, typeof(MainForm).GetProperty("CurrentFilePath", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form));
            Window.Close(form);
        }

        /// <summary>Starts the window with the licensed edition set before it is shown (the program itself keeps Draft: nothing in it sets Mode2).</summary>
        /// <summary>Adds a 105 to a new project, saves it, then types the bar diameter 25 in the 105's panel.</summary>
        private static SpinEdit TypeADiameterInASavedProject(MainForm form, out string path)
        {
            ConcretePanels.Add<Berekening_Module105>(form, CalcKind.Module105);
            path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xbf");
            Window.Set(form, "CurrentFilePath", path);
            Window.Call(form, "SaveDocument");
            SpinEdit diameter = ConcretePanels.Field<SpinEdit>(ConcretePanels.Panel<MatrixView>(form, "matrixView"), "diameterEdit");
            diameter.Value = 25;
            return diameter;
        }

        private static MainForm LicensedStart() => Window.Start(form => form.Mode2 = CheckMode.Standard);

        /// <summary>
        /// Runs an action that shows the print selection dialog and then the save dialog: the first is
        /// closed with its OK button, the PDF's path is typed in the second.
        /// </summary>
        private static void AnswerReportDialogs(string path, Action action, Action<PrintPagesDialog> choose = null)
        {
            var timer = new Timer { Interval = 100 };
            bool chosen = false, saved = false;
            timer.Tick += (s, e) =>
            {
                foreach (Form open in Application.OpenForms)
                {
                    if (!open.Visible || saved) continue;
                    if (open is PrintPagesDialog selection && !chosen)
                    {
                        chosen = true;
                        choose?.Invoke(selection);
                        typeof(PrintPagesDialog).GetMethod("OkButton_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(selection, new object[] { null, EventArgs.Empty });
                        return;
                    }
                    if (open.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(open) is SaveFileDialog save)
                    {
                        // Each dialog is answered once: a closing dialog stays listed while the next one is shown.
                        saved = true;
                        ((Control)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(save)).Text = path;
                        typeof(FileDialog).GetMethod("OnClickOpenSaveButton", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(save, new object[] { null, EventArgs.Empty });
                        return;
                    }
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
        }

        /// <summary>The text of each page of a PDF, read back with PdfSharp: each shown string on a line.</summary>
        private static List<string> PdfPages(string path)
        {
            var pages = new List<string>();
            PdfDocument document = PdfReader.Open(path, PdfDocumentOpenMode.Import);
            foreach (PdfPage page in document.Pages)
            {
                var text = new StringBuilder();
                Dictionary<int, string> map = null;
                PdfDictionary fonts = page.Resources.Elements.GetDictionary("/Font");
                foreach (CObject item in ContentReader.ReadContent(page))
                {
                    if (!(item is COperator op)) continue;
                    if (op.OpCode.Name == "Tf")
                        map = ToUnicode(fonts.Elements.GetDictionary(((CName)op.Operands[0]).Name));
                    else if (op.OpCode.Name == "Tj")
                        text.AppendLine(Decode(((CString)op.Operands[0]).Value, map));
                    else if (op.OpCode.Name == "TJ")
                    {
                        foreach (CObject part in (CArray)op.Operands[0])
                            if (part is CString s) text.Append(Decode(s.Value, map));
                        text.AppendLine();
                    }
                }
                pages.Add(text.ToString());
            }
            return pages;
        }

        /// <summary>The glyph-to-text table of a font (its ToUnicode CMap), or null for a simple font.</summary>
        private static Dictionary<int, string> ToUnicode(PdfDictionary font)
        {
            PdfDictionary cmap = font?.Elements.GetDictionary("/ToUnicode");
            if (cmap == null) return null;
            string source = Encoding.ASCII.GetString(cmap.Stream.UnfilteredValue);
            var map = new Dictionary<int, string>();
            string Hex(string h) { var sb = new StringBuilder(); for (int i = 0; i + 4 <= h.Length; i += 4) sb.Append((char)Convert.ToInt32(h.Substring(i, 4), 16)); return sb.ToString(); }
            foreach (Match m in Regex.Matches(source, @"beginbfrange(.*?)endbfrange", RegexOptions.Singleline))
                foreach (Match r in Regex.Matches(m.Groups[1].Value, @"<(\w+)>\s*<(\w+)>\s*<(\w+)>"))
                {
                    int first = Convert.ToInt32(r.Groups[1].Value, 16), last = Convert.ToInt32(r.Groups[2].Value, 16), start = Convert.ToInt32(r.Groups[3].Value, 16);
                    for (int g = first; g <= last; g++) map[g] = ((char)(start + g - first)).ToString();
                }
            foreach (Match m in Regex.Matches(source, @"beginbfchar(.*?)endbfchar", RegexOptions.Singleline))
                foreach (Match r in Regex.Matches(m.Groups[1].Value, @"<(\w+)>\s*<(\w+)>"))
                    map[Convert.ToInt32(r.Groups[1].Value, 16)] = Hex(r.Groups[2].Value);
            return map;
        }

        private static string Decode(string bytes, Dictionary<int, string> map)
        {
            if (map == null) return bytes;
            var text = new StringBuilder();
            for (int i = 0; i + 1 < bytes.Length; i += 2)
                text.Append(map.TryGetValue((bytes[i] << 8) | bytes[i + 1], out string c) ? c : "?");
            return text.ToString();
        }
    }
}
