using System;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraPrinting;

using System.Diagnostics;
using GalveZo;

namespace ConcreteDesign
{
    public partial class MainForm : RibbonForm
    {
        void RunAction(DrawMode mode)
        {
            if (isSilent) 
            {
            }
            else
            {
                if (AppConstants.MainForm.Mode2 != CheckMode.Standard &&
                    AppConstants.MainForm.Mode2 != CheckMode.Summary &&
                    AppConstants.MainForm.Mode2 != CheckMode.Draft)
                    return;
            }
            // A draft may not be exported as PDF. The message is shown and the method returns
            // before the tree is reloaded or any report is built.
            if (Mode2 == CheckMode.Draft &&
                mode == DrawMode.ExportPdf)
            {
                DialogResult _dlgResult = XtraMessageBox.Show(translator.GetText(318), ReportTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            ReloadTree();

            // A silent run skips both the count and the options dialog.
            if (isSilent)
            {
                hasPrintableItems = false;
            }
            else
            {
                // Structures whose calc kind is STR_GEEFT_WEER or STR_VERWIJDER do not count. With
                // none left, the run ends before the options dialog is shown.
                int re_AANTALSTRUKTUREN = 0;
                int re_i;
                for (re_i = 0; re_i < CalculationData.stree.Count; re_i++)
                {
                    CalcKind XDCStruktuur = CalculationData.stree[re_i].berekening.mod;
                    switch (XDCStruktuur)
                    {
                        case CalcKind.STR_GEEFT_WEER:
                        case CalcKind.STR_VERWIJDER: break;
                        default: re_AANTALSTRUKTUREN++; break;
                    }
                }
                if (re_AANTALSTRUKTUREN == 0) return;

                hasPrintableItems = true;
            }

            if (hasPrintableItems)
            {
                // The dialog is seeded from the ribbon check item. The item takes the dialog's
                // value back only when the dialog is not cancelled.
                OptionsForm.optionTwoCheck.Checked = OptionCheckItem.Checked;
                if (OptionsForm.ShowDialog() == DialogResult.Cancel) return;
                OptionCheckItem.Checked = OptionsForm.optionTwoCheck.Checked;
            }
            UpdateSystemData(true);
            // The builder is created once and reused on later runs. The print control is attached
            // to its printing system only at creation.
            if (Builder == null)
            {
                Builder = new ReportWriter(this, false);
                Builder.Initialize(true);
                printControl.PrintingSystem = Builder.PrintingSystem;
            }

            Builder.SetMode(mode);
            Builder.BeginPrint();
            Builder.Graph = Builder.ReportSystem.Graph;

            bool repeat = true;
            Builder.Contents.Clear();
            // Builder.Contents is cleared once before this loop, not on each pass. The entries
            // gathered by one pass therefore feed the contents page of the next. On the first pass
            // the list is empty, so repeat stays true and a second pass follows. Repeat is cleared
            // only when the contents option is off, or when Contents holds at least two entries.
            do
            {
                Builder.StartReport();
                Builder.ClearTabs();

                // The stops are 1, 2, 3 and 4 times 39.37008, then every 2 times it up to 18 times
                // it. ClearTabs runs first, so the stops do not pile up over repeated passes.
                Builder.AddTab(39.37008f);
                Builder.AddTab(78.74016f);
                Builder.AddTab(118.11024f);
                Builder.AddTab(157.48032f);
                Builder.AddTab(236.22047f);
                Builder.AddTab(314.96063f);
                Builder.AddTab(393.70078f);
                Builder.AddTab(472.44095f);
                Builder.AddTab(551.1811f);
                Builder.AddTab(629.92126f);
                Builder.AddTab(708.66144f);

                this.Cursor = Cursors.WaitCursor;

                // A draft gets a gray watermark in front of the content, and its Open and Save
                // commands are hidden.
                if (Mode2 == CheckMode.Draft)
                {
                    Builder.ReportSystem.Watermark.Text = translator.GetText(317);
                    Builder.ReportSystem.Watermark.ShowBehind = false;
                    Builder.ReportSystem.Watermark.TextTransparency = 200;  //  range of 0 to 255
                    Builder.ReportSystem.Watermark.ForeColor = System.Drawing.Color.Gray;
                    Builder.ReportSystem.SetCommandVisibility(PrintingSystemCommand.Open, CommandVisibility.None);
                    Builder.ReportSystem.SetCommandVisibility(PrintingSystemCommand.Save, CommandVisibility.None);
                }


                // The title block is written only when the start page option is off. Otherwise the
                // start page is printed further down.
                if (!OptionsForm.optionThreeCheck.Checked)
                {
                    Builder.SetFont(BodyFont);
                    Builder.LineFeed(1f);
                    Builder.WriteLine(ReportTitle + StringTable.GetFormat(262922) + ReportSubtitle + StringTable.GetFormat(21760) + translator.GetText(316) + StringTable.GetFormat(262929), false, "");
                    Builder.LineFeed(2f);
                }

                isRendered = true;
                if (OptionsForm.optionFiveCheck.Checked)
                {
                    Builder.SetFont(HeadingFont);
                    Builder.LineFeed(1f);
                    Builder.WriteLine(translator.GetText(833), true, "");
                    Builder.LineFeed(2f);
                    Builder.SetFont(BodyFont);
                    float maxWidth = 490;
                    // Entry 0 is never listed on the contents page.
                    for (int re_i = 1; re_i < Builder.Contents.Count; re_i++)
                    {
                        string line = Builder.Contents[re_i].Title;
                        float width = 0;
                        // Filler is appended until the measured width reaches 490. The width is
                        // measured before each append, so the line ends one filler longer than the
                        // last measured string. The loop body always runs once, so even a title
                        // already wider than 490 gets one filler.
                        do
                        {
                            SizeF s = Builder.Graph.MeasureString(line, BodyFont);
                            line = line + StringTable.GetFormat(45254);
                            width = s.Width;
                        } while (width < maxWidth);
                        // The stored page number is shifted by PageOffset - 1. With PageOffset 3,
                        // page 5 is printed as 7.
                        Builder.WriteLine(string.Format(StringTable.GetFormat(262956), line, Builder.Contents[re_i].PageNumber + PageOffset - 1), false, "");
                        Builder.LineFeed(1f);
                        repeat = false;
                    }
                    Builder.EndContents();
                }
                else
                    repeat = false;

                WriteHeader();

                PrintNodes(null);

                if (OptionsForm.optionOneCheck.Checked)
                    Builder.PrintOverview();

                if (OptionsForm.optionThreeCheck.Checked)
                    Builder.PrintStartPage();

                Builder.BeginPrint();
                Builder.EndPages();

                if (repeat) if (Builder.IsComplete) ;

            } while (repeat);

            Builder.CreateDocument();

            string tempFileName = "";
            switch (mode)
            {
                case DrawMode.Refresh:
                    // lastPageIndex of -1 means no page has been kept yet. Otherwise the preview
                    // reopens on the page that was selected last time.
                    if (lastPageIndex != -1) Builder.PreviewForm.SelectedPageIndex = lastPageIndex;
                    Builder.ShowPreview();
                    lastPageIndex = Builder.PreviewForm.SelectedPageIndex;
                    break;

                case DrawMode.Print:
                    Builder.Print();    //  Print
                    break;

                case DrawMode.ExportPdf:
                    // The last four characters of the current file path are replaced. A path
                    // shorter than four characters makes Substring throw.
                    string pdfPath = CurrentFilePath.Substring(0, CurrentFilePath.Length - 4) + StringTable.GetFormat(262983);
                    // A path without the StringTable 19531 text is placed under the user's
                    // Documents folder.
                    if (pdfPath.IndexOf(StringTable.GetFormat(19531)) == -1)
                        pdfPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + StringTable.GetFormat(19531) + pdfPath;

                    SaveFileDialog saveFileDialog1 = new SaveFileDialog();

                    saveFileDialog1.InitialDirectory = System.IO.Path.GetDirectoryName(pdfPath);
                    saveFileDialog1.FileName = System.IO.Path.GetFileName(pdfPath);
                    saveFileDialog1.DefaultExt = StringTable.GetFormat(42189);
                    saveFileDialog1.OverwritePrompt = true;
                    saveFileDialog1.Filter = StringTable.GetFormat(42198);
                    saveFileDialog1.Title = StringTable.GetFormat(42245);
                    if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        pdfPath = saveFileDialog1.FileName;
                        if (Builder.ExportPdf(pdfPath))
                        {
                            XtraMessageBox.Show(StringTable.GetFormat(262990) + pdfPath + StringTable.GetFormat(263009), AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            Process.Start(pdfPath);
                        }
                    }
                    break;

                case DrawMode.Email:
                    string emailPath = CurrentFilePath.Substring(0, CurrentFilePath.Length - 4) + StringTable.GetFormat(263028);
                    // tempFileName stays empty when the path lacks the 19531 text.
                    if (emailPath.IndexOf(StringTable.GetFormat(19531)) != -1) tempFileName = System.IO.Path.GetTempPath() + System.IO.Path.GetFileName(emailPath);

                    Builder.Email(tempFileName);
                    break;

                case DrawMode.Save:
                    string savePath = CurrentFilePath.Substring(0, CurrentFilePath.Length - 4) + StringTable.GetFormat(263035);
                    if (savePath.IndexOf(StringTable.GetFormat(19531)) == -1)
                        savePath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + StringTable.GetFormat(19531) + savePath;

                    // A silent save shows no dialog and no message.
                    if (isSilent)
                    {
                        bool re_J0 = Builder.Save(savePath);
                    }
                    else
                    {
                        SaveFileDialog sfdSaveFileDialog = new SaveFileDialog();
                        sfdSaveFileDialog.InitialDirectory = System.IO.Path.GetDirectoryName(savePath);
                        sfdSaveFileDialog.FileName = System.IO.Path.GetFileName(savePath);
                        sfdSaveFileDialog.DefaultExt = StringTable.GetFormat(42341);
                        sfdSaveFileDialog.OverwritePrompt = true;
                        sfdSaveFileDialog.Filter = StringTable.GetFormat(42350);
                        sfdSaveFileDialog.Title = StringTable.GetFormat(42397);
                        if (sfdSaveFileDialog.ShowDialog() == DialogResult.OK)
                        {
                            savePath = sfdSaveFileDialog.FileName;
                            if (Builder.Save(savePath))
                            {
                                XtraMessageBox.Show(StringTable.GetFormat(262990) + savePath + StringTable.GetFormat(263009), AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                Process pRobot = Process.Start(savePath);
                            }
                        }
                    }
                    break;
            }
            this.Cursor = Cursors.Default;

            // This runs after the cursor reset. It copies lines from the temporary e-mail file to
            // a file beside the project.
            if (mode == DrawMode.Email)
            {
                string uploadPath = CurrentFilePath.Substring(0, CurrentFilePath.Length - 4) + StringTable.GetFormat(263042);
                FilterFileLines(tempFileName, uploadPath);
            }

            Builder.EndPrint();
            // Every run that reaches this point leaves editing switched off.
            canEdit = false;
            UpdatePreview();
        }

        public void ResetState()
        {
        }

        private void WriteHeader()
        {
            // Node 0 must hold a Berekening_Project in its Tag. A null tag ends the header without
            // writing anything, and any other type makes the cast throw.
            Berekening_Project pProject = (Berekening_Project)ProjectTree.Nodes[0].Tag;
            if (pProject == null) return;
            Project = pProject.project;

            string print_projectlocatie = sourcePath;
            string print_projectlocatie_volgerganger = "";
            // A location longer than 75 characters loses leading segments up to each 19531 text.
            // This stops at 75 characters or fewer, or when no such text is left. Once anything is
            // dropped, the 263049 marker is written in front of the location.
            while (print_projectlocatie.Length > 75)
            {
                int re_Open = print_projectlocatie.IndexOf(StringTable.GetFormat(19531));
                if (re_Open == -1) break;
                print_projectlocatie = print_projectlocatie.Substring(re_Open + 1);
                print_projectlocatie_volgerganger = StringTable.GetFormat(263049);
            }
            Builder.SetFont(HeadingFont);
            Builder.WriteLine(string.Format(StringTable.GetFormat(2693), translator.GetText(100).ToUpper()), false, "");
            Builder.LineFeed(2f);
            Builder.SetFont(BodyFont);
            Builder.WriteLine(string.Format(StringTable.GetFormat(191670), translator.GetText(3002), print_projectlocatie_volgerganger, print_projectlocatie), false, "");
            
            // The user line is written only when the user name is non-null and not empty.
            if (Project.m_gebruiker != null)
            {
                if (Project.m_gebruiker.Length > 0)
                {
                    Builder.LineFeed(1f);
                    Builder.WriteLine(string.Format(StringTable.GetFormat(263058), translator.GetText(1203), Project.m_gebruiker), false, "");
                }
            }

            Builder.LineFeed(2f);
            AnnexCodeProvider cf = new AnnexCodeProvider(null, Project.m_AnnexCode);
            Builder.WriteLine(string.Format(StringTable.GetFormat(263075), translator.GetText(338), cf.GetClassDescription(Project.m_gevolgklasse)), false, "");
            // The norm line is written only for the generic annex, and only when NEN8700 is not
            // M_nee.
            if (Project.m_AnnexCode == AnnexCode.Cap4_generiek && Project.m_NEN8700 != eNEN8700.M_nee)
            {
                Builder.LineFeed(1f);
                Builder.WriteLine(string.Format(StringTable.GetFormat(263114), cf.GetNormDescription(Project.m_NEN8700)), false, "");
            }
            Builder.LineFeed(0.5f);
        }

        /// <summary>
        /// The annex getters read Project as last assigned, for example by WriteHeader. Any annex
        /// code other than the three listed yields an empty string.
        /// </summary>
        public string GetAnnexHeading()
        {
            if (Project.m_AnnexCode == AnnexCode.Cap4_generiek) return StringTable.GetFormat(263163);
            if (Project.m_AnnexCode == AnnexCode.Category5) return StringTable.GetFormat(263228);
            if (Project.m_AnnexCode == AnnexCode.Category6) return StringTable.GetFormat(263333);
            return "";
        }
        public string GetAnnexSubheading()
        {
            if (Project.m_AnnexCode == AnnexCode.Cap4_generiek) return StringTable.GetFormat(263428);
            if (Project.m_AnnexCode == AnnexCode.Category5) return StringTable.GetFormat(263505);
            if (Project.m_AnnexCode == AnnexCode.Category6) return StringTable.GetFormat(263558);
            return "";
        }
        public string GetAnnexFooter()
        {
            if (Project.m_AnnexCode == AnnexCode.Cap4_generiek) return StringTable.GetFormat(263597);
            if (Project.m_AnnexCode == AnnexCode.Category5) return StringTable.GetFormat(263682);
            if (Project.m_AnnexCode == AnnexCode.Category6) return StringTable.GetFormat(263787);
            return "";
        }
        public string GetAnnexLabel()
        {
            if (Project.m_AnnexCode == AnnexCode.Cap4_generiek) return StringTable.GetFormat(263882);
            if (Project.m_AnnexCode == AnnexCode.Category5) return StringTable.GetFormat(263957);
            if (Project.m_AnnexCode == AnnexCode.Category6) return StringTable.GetFormat(264062);
            return "";
        }
        public string GetAnnexSummary()
        {
            if (Project.m_AnnexCode == AnnexCode.Cap4_generiek) return StringTable.GetFormat(264157);
            if (Project.m_AnnexCode == AnnexCode.Category5) return StringTable.GetFormat(264230);
            if (Project.m_AnnexCode == AnnexCode.Category6) return StringTable.GetFormat(264263);
            return "";
        }
    }
}
