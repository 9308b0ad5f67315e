using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using GalveZo;

namespace ConcreteDesign
{
    public partial class ConnectionEditor : XtraUserControl
    {
        /// <summary>
        /// Writes the connection section of the report: drawing, properties and governing check. It
        /// also updates the main form's status label and icon.
        /// </summary>
        private void PrintReport(Berekening_Module203 berekening)
        {
            Model = berekening.module;

            // local init
            MainForm.ReportWriter writer = AppConstants.MainForm.Builder;
            LanguageStrings strings = AppConstants.MainForm.translator;

            writer.SetFont(AppConstants.MainForm.BodyFont);
            writer.AddSpace(1f);
            // The drawing and property lines are written only when the writer's Graph differs from
            // the printing system's Graph. The footer and check result below are always written.
            if (writer.Graph != writer.PrintingSystem.Graph)
            {
                if (AppConstants.MainForm.OptionsForm.DrawFrameCheck.Checked)
                {
                    AppConstants.MainForm.PrintTitleBlock();
                } else {
                    writer.EnsureLines(15);
                }

                // Set Drawing Scale
                float drawingWidth = 165f; // mm
                float drawingHeight = 120f; // mm
                // Converts the drawing size from mm to hundredths of an inch: 165 mm * 100 / 25.4
                // ≈ 649.6 wide, and 120 mm gives ≈ 472.4 high.
                float width = (float)(drawingWidth * 100f / 25.4);
                float height = (float)(drawingHeight * 100f / 25.4);
                int lineCount = (int)(height / writer.Graph.Font.GetHeight() + 3f);

                writer.EnsureLines(lineCount + 10);
                writer.AddSpace(1f);
                writer.SetFont(AppConstants.MainForm.HeadingFont);
                writer.WriteLine(string.Format(StringTable.GetFormat(33599), strings.GetString(1501).ToUpper(), berekening.omschrijving), true, "");

                writer.AddSpace(2f);
                writer.WriteLine(strings.GetString(208).ToUpper(), false, "");
                writer.SetFont(AppConstants.MainForm.BodyFont);
                writer.AddSpace(2f);
                RenderToMetafile(width, height, RenderMode.Ascending);
                writer.DrawMetafile(AppConstants.MainForm.MetafilePath);

                writer.SetFont(AppConstants.MainForm.BodyFont);
                writer.AddSpace(2f);
                writer.EnsureLines(5);
                writer.WriteLine(string.Format(StringTable.GetFormat(349102),
                    strings.GetString(1504), (Model.m_type_constructie == ConstructionType.SingleSided ? strings.GetString(1502) : strings.GetString(1503))), false, "");

                writer.AddSpace(1f);
                writer.WriteLine(string.Format(StringTable.GetFormat(349102), strings.GetString(4507), Model.m_prof_kolom.m_materialname), false, "");

                writer.AddSpace(1f);
                writer.WriteLine(string.Format(StringTable.GetFormat(349127), strings.GetString(1505), Model.m_sigma_com_Ed), false, "");

                writer.AddSpace(1f);
            }
            // Footer
            writer.FlushPage();
            writer.EnsureLines(15);
            writer.SetFont(AppConstants.MainForm.HeadingFont);
            writer.AddSpace(1f);
            writer.WriteLine(strings.GetString(180).ToUpper() + StringTable.GetFormat(3571) + strings.GetString(694), false, "");

            writer.EnsureLines(12);
            writer.AddSpace(1f);
            writer.SetFont(AppConstants.MainForm.BodyFont);
            writer.AddSpace(1f);

            AppConstants.MainForm.LogSecondDetail();
            AppConstants.MainForm.BuildReportPages(Model.Res.ReportItems);
            if (Model.Res.Checks.Count > 0)
            {
                // Sorts in place by Value, largest first, so Checks[0] is the governing check.
                // This reorders Model.Res.Checks itself.
                Model.Res.Checks.Sort((x, y) => y.Value.CompareTo(x.Value));
                AppConstants.MainForm.infoLabel.Text = string.Format(StringTable.GetFormat(2693), Model.Res.Checks[0].Name.Replace(StringTable.GetFormat(102423), "").Replace(StringTable.GetFormat(192328), ""));
                // The icon depends on Kind, not on Value, so it is chosen separately from the
                // pass/fail line below.
                AppConstants.MainForm.placeholderImage.Image = Model.Res.Checks[0].Kind == 0 ? StatusIcons.bOk : StatusIcons.bCritical;
                writer.SetFont(AppConstants.MainForm.HeadingFont);
                // A value of exactly 1 still counts as passing. Only values above 1 are printed as
                // failing.
                if (Model.Res.Checks[0].Value <= 1d)
                {
                    writer.WriteLine(string.Format(StringTable.GetFormat(192331), strings.GetString(5100), strings.GetString(1501), strings.GetString(4505)), false, "");
                } else {
                    // The failing line is bold and in the accent colour. Font and colour are reset
                    // right after so the text that follows prints normally.
                    writer.SetFont(AppConstants.MainForm.boldFont);
                    writer.SetColor(AppConstants.MainForm.accentColor);
                    writer.WriteLine(string.Format(StringTable.GetFormat(192356), strings.GetString(5100), strings.GetString(1501), strings.GetString(4506)), false, "");
                    writer.SetFont(AppConstants.MainForm.BodyFont);
                    writer.SetColor(Color.Black);
                }
                writer.AddSpace(1f);
            } else {
                // With no checks, the label and icon are cleared so no result from an earlier
                // calculation stays on screen.
                AppConstants.MainForm.infoLabel.Text = "";
                AppConstants.MainForm.placeholderImage.Image = null;
            }

            writer.AddSpace(1f);
        }

        public void RenderToMetafile(float width, float height, RenderMode mode)
        {
            Metafile metafile = null;
            Graphics graphics = this.CreateGraphics();
            IntPtr hdc = graphics.GetHdc();

            // The old file at MetafilePath is deleted first because the new metafile is recorded
            // to the same path.
            AppConstants.MainForm.DeleteMetafile();

            try
            {
                metafile = new Metafile(AppConstants.MainForm.MetafilePath, hdc);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                graphics.ReleaseHdc(hdc);
                graphics.Dispose();
                return;
            }

            Graphics metafileGraphics = Graphics.FromImage(metafile);
            // Ascending draws the connection; every other mode draws the diagram.
            if (mode == RenderMode.Ascending)
            {
                DrawConnection(metafileGraphics, 1d, 1d, width, height, DrawMode.Save);
            } else {
                DrawDiagram(metafileGraphics, 1d, 1d, width, height, DrawMode.Save);
            }

            // The metafile graphics and the metafile are disposed before the report reads the file
            // at MetafilePath.
            metafileGraphics.Dispose();
            metafile.Dispose();
            graphics.ReleaseHdc(hdc);
            graphics.Dispose();
        }

        private void OnSourceTextChanged(object sender, EventArgs e)
        {
            AppConstants.MainForm.UpdateCaption("", ModuleNameEdit.Text);
            AppConstants.MainForm.detailsGroup.Text = ModuleNameEdit.Text;
            // Text set while loading does not mark the document as modified.
            if (!isLoading)
            {
                AppConstants.MainForm.Modified = true;
            }
        }

        private string GetText(int id)
        {
            return AppConstants.MainForm.translator.GetString(id);
        }

        public void InitializeTexts()
        {
            BoltQualityLabel.Text = GetText(4507);
            DescriptionLabel.Text = GetText(4771);
            HelpTextEdit.SuperTip.Items.Clear();
            HelpTextEdit.SuperTip.Items.AddTitle(GetText(4770));
            HelpTextEdit.SuperTip.Items.Add(GetText(4769));
            // ---
            ConnectionTypeLabel.Text = ConnectionTypeLabel.Text = GetText(4903);
            ApplyCheck.Text = GetText(4740);
            ConstructionCombo.Properties.Items.Clear();
            ConstructionCombo.Properties.Items.Add(GetText(1503));
            ConstructionCombo.Properties.Items.Add(GetText(1502));
            ConnectionCombo.Properties.Items.Clear();
            ConnectionCombo.Properties.Items.Add(GetText(1506));
            ConnectionCombo.Properties.Items.Add(GetText(1507));
            OrientationCombo.Properties.Items.Clear();
            OrientationCombo.Properties.Items.Add(GetText(1508));
            OrientationCombo.Properties.Items.Add(GetText(1509));
            // -----
            AxisLabel.Text = GetText(1510);
            BottomColumnStiffenerLabel.Text = GetText(1511);
            ChamferedColumnCheck.Text = GetText(1526);
            NotesCheck.Text = LeftBeamStiffenedCheck.Text = GetText(4633);
            AxisCombo.Properties.Items.Clear();
            AxisCombo.Properties.Items.Add(GetText(1513));
            AxisCombo.Properties.Items.Add(GetText(1514));
            AxisCombo.Properties.Items.Add(GetText(1515));
            BottomColumnStiffenerCombo.Properties.Items.Clear();
            BottomColumnStiffenerCombo.Properties.Items.Add(GetText(1513));
            BottomColumnStiffenerCombo.Properties.Items.Add(GetText(1514));
            BottomColumnStiffenerCombo.Properties.Items.Add(GetText(1515));
            ColumnPlateLabel.Text = GetText(1512);
            ColumnPlateCombo.Properties.Items.Clear();
            ColumnPlateCombo.Properties.Items.Add(GetText(1513));
            ColumnPlateCombo.Properties.Items.Add(GetText(1516));
            ColumnPlateCombo.Properties.Items.Add(GetText(1517));
            // --
            ConnectionTypeLabel.Text = RightBoltLabel.Text = GetText(1518);
            RangeLabel.Text = RangeHintLabel.Text = GetText(1519);
            ConstructionLabel.Text = FormatLabel.Text = GetText(1520);
            RangeCombo.Properties.Items.Clear();
            RangeCombo.Properties.Items.Add(GetText(1513));
            RangeCombo.Properties.Items.Add(GetText(1521));
            RangeCombo.Properties.Items.Add(GetText(1522));
            LeftBeamBottomStiffenerCombo.Properties.Items.Clear();
            LeftBeamBottomStiffenerCombo.Properties.Items.Add(GetText(1513));
            LeftBeamBottomStiffenerCombo.Properties.Items.Add(GetText(1521));
            LeftBeamBottomStiffenerCombo.Properties.Items.Add(GetText(1522));
            RightBeamTopStiffenerCombo2.Properties.Items.Clear();
            RightBeamTopStiffenerCombo2.Properties.Items.Add(GetText(1513));
            RightBeamTopStiffenerCombo2.Properties.Items.Add(GetText(1521));
            RightBeamTopStiffenerCombo2.Properties.Items.Add(GetText(1522));
            RightBeamBottomStiffenerCombo.Properties.Items.Clear();
            RightBeamBottomStiffenerCombo.Properties.Items.Add(GetText(1513));
            RightBeamBottomStiffenerCombo.Properties.Items.Add(GetText(1521));
            RightBeamBottomStiffenerCombo.Properties.Items.Add(GetText(1522));
            // -----
            LeftBackingPlatesCheck.Text = OptionCheckB.Text = GetText(1523);
            // ----
            OptionTabs.TabPages[0].Text = GetText(1524);
            OptionTabs.TabPages[1].Text = GetText(1525);
        }

        private void OnLoad(object sender, EventArgs e)
        {
            InitializeTexts();
            // Removing index 5 twice drops the items that start at positions 5 and 6, because the
            // second call removes the item that shifted into 5. The combo needs at least 7 items
            // or this throws ArgumentOutOfRangeException.
            ConnectionTypeCombo.Properties.Items.RemoveAt(5);
            ConnectionTypeCombo.Properties.Items.RemoveAt(5);
            Dock = DockStyle.Fill;
            UpdateVisibility();
        }

        private void OnPreviewPaint(object sender, PaintEventArgs e)
        {
            // Preview to Graph
            Graphics g = e.Graphics;
            float width = PreviewBox.Size.Width;
            float height = PreviewBox.Size.Height;

            // On screen the preview uses the box size in pixels and Active mode. The printout uses
            // hundredths of an inch and Save mode.
            DrawConnection(g, 1d, 1d, width, height, DrawMode.Active);
        }

        // Send Event From Mouse
        private void OnPreviewMouseMove(object sender, MouseEventArgs e)
        {
            MainForm mainForm = AppConstants.MainForm;
            // Stores the pointer position on the main form, then invalidates so the preview
            // repaints on every move.
            mainForm.MouseX = e.X;
            mainForm.MouseY = e.Y;
            PreviewBox.Invalidate();
        }
    }
}
