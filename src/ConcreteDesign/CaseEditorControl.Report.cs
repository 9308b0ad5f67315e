using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using DevExpress.XtraGrid;
using DevExpress.XtraPrinting;
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.Utils;
using System.Drawing.Imaging;
using GalveZo;

namespace ConcreteDesign
{
    public partial class CaseEditorControl : DevExpress.XtraEditors.XtraUserControl
    {
        #region Private Methode

        /// <summary>
        /// Lays out the report for one module: the section picture and its data, then the geometry
        /// table, then the detail pages and the most critical warning. The first two blocks run
        /// only while the editor's Graph differs from the printing system's Graph. Otherwise output
        /// starts at the results heading.
        /// </summary>
        private void RenderReport(Berekening_Module301 module301)
        {
            // Module is read throughout the rest of the method, so it must be set first.
            this.Module = module301.module;

            MainForm.ReportWriter editor = AppConstants.MainForm.Builder;
            LanguageStrings translator = AppConstants.MainForm.translator;

            if (editor.Graph != editor.PrintingSystem.Graph)
            {
                if (AppConstants.MainForm.OptionsForm.chkAfdruk1Pag.Checked)
                {
                    AppConstants.MainForm.AffdrukEenPaginaCurveDia();
                }
                else
                {
                    editor.Set_SheetRowNumber(15);
                }

                editor.Set_LabelFont(4.0f);

                float wb = 80f;
                float hb = 80f;
                // Converts millimetres to hundredths of an inch: 80 mm * 100 / 25.4 = 314.96.
                float width1 = (float)(wb * 100 / 25.4);
                float heigth1 = (float)(hb * 100 / 25.4);

                float ph = editor.Graph.ClientPageSize.Width;
                // The picture width is capped at the page width, and width2 is the space left
                // beside it. For example, a page of 750 leaves 750 - 314.96 = 435.04.
                width1 = Math.Min(ph, width1);
                float width2 = ph - width1;

                // Caption, legend and diagram are hidden while the row width is set and shown
                // again afterwards. The same order is used in the second block.
                editor.CurveDiag_ShowCaption_and_Legend(false);

                editor.CurveDiag_ShowDiagram(false);
                editor.CurveDiag_SetWithRowInfo(width2);

                editor.CurveDiag_ShowCaption_and_Legend(true);
                editor.CurveDiag_ShowDiagram(true);
            }

            if (editor.Graph != editor.PrintingSystem.Graph)
            {
                IProfile prof = Module.m_prof;
                ConcreteCoverForm curve = AppConstants.MainForm.CurrentProfile;

                editor.Set_LabelFont(1.0f);

                float wd = 75;
                float hd = 50;

                if (prof.m_concrete != null)
                {
                    // A profile counts as extra wide when b exceeds twice h. For example, b = 600
                    // and h = 250 selects the 100 by 75 mm picture instead of 75 by 50 mm.
                    if (prof.m_concrete.m_b > 2 * prof.m_concrete.m_h)
                    {
                        // extra breed profiel en dus extra breed schaal
                        wd = 100;
                        hd = 75;
                    }
                }

                // 75 by 50 mm becomes 295.28 by 196.85, and 100 by 75 mm becomes 393.70 by 295.28,
                // in hundredths of an inch.
                float width1 = (float)(wd * 100 / 25.4);
                float heigth1 = (float)(hd * 100 / 25.4);

                // Rows reserved for the picture are its height over the font line height plus 3,
                // truncated. With a line height of 12, 196.85 / 12 + 3 = 19.4 gives 19 rows.
                int hp = (int)(heigth1 / editor.Graph.Font.GetHeight() + 3);

                editor.Set_SheetRowNumber(hp);

                editor.Set_Font(AppConstants.MainForm.TitleFont);
                editor.Line_with_2_txtAlg(prof.m_desc, false, "");
                editor.Set_LabelFont(1.0f);

                string s;
                Metafile metaFile = null;
                // The control's device context is only a reference for the new metafile. It is
                // released on both the success and the failure path.
                Graphics g1 = this.CreateGraphics();
                IntPtr ptr = g1.GetHdc();
                AppConstants.MainForm.RemoveMetaFileBeheerReport_Paint();
                try
                {
                    metaFile = new Metafile(AppConstants.MainForm.MetafilePath, ptr);
                }

                catch (Exception ex)
                {
                    // On failure the method returns here. No data lines, detail pages or warning
                    // are written, and the status label and icon keep their previous contents.
                    DialogResult dr = MessageBox.Show(ex.Message);
                    g1.ReleaseHdc(ptr);
                    g1.Dispose();
                    return;
                }
                g1.ReleaseHdc(ptr);
                g1.Dispose();

                Graphics g = Graphics.FromImage(metaFile);
                g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;

                // When a material tab is active the Mohr circle is drawn and the geometry table
                // below is written. With no tab active only the section is drawn and the table is
                // skipped.
                if (curve.ActiveTab != MaterialType.None)
                {
                    curve.DrawProfileOutline(g, width1, heigth1, DrawMode.Refresh, true);
                }
                else
                {
                    curve.DrawSection(g, width1, heigth1, DrawMode.Refresh, true, false);
                }
                g.Dispose();
                metaFile.Dispose();

                float ph = editor.Graph.ClientPageSize.Width;
                float width2 = Math.Min(ph, width1);
                // Space beside the picture. For example, 750 - 295.28 = 454.72 when the page is
                // wider than the picture.
                float width3 = ph - width2;

                editor.CurveDiag_ShowCaption_and_Legend(false);

                editor.CurveDiag_ShowDiagram(false);

                editor.CurveDiag_SetWithRowInfo(width3);

                editor.CurveDiag_AddDiagram(AppConstants.MainForm.MetafilePath);
                editor.CurveDiag_ShowCaption_and_Legend(true);
                editor.CurveDiag_ShowDiagram(true);
                editor.Set_LabelFont(1.0f);
                editor.Set_Font(AppConstants.MainForm.BodyFont);
                editor.Set_LabelFont(-4.0f);

                editor.Set_Font(AppConstants.MainForm.HeadingFont);

                editor.Line_with_2_txtAlg(string.Format(StringTable.GetFormat(33599), translator.GetText(1030051).ToUpper(), module301.omschrijving), true, "");

                editor.Set_LabelFont(2.0f);
                editor.Line_with_2_txtAlg(translator.GetText(208).ToUpper(), false, "");
                editor.Set_Font(AppConstants.MainForm.BodyFont);
                editor.Set_LabelFont(2.0f);

                editor.Line_with_2_txtAlg(string.Format(StringTable.GetFormat(358565), translator.GetText(58), Module.m_prof.m_desc), false, "");
                editor.Set_LabelFont(1.0f);
                editor.Line_with_2_txtAlg(string.Format(StringTable.GetFormat(358565), translator.GetText(1030000), AppConstants.MainForm.CalcEngine.GetBetonType(Module.m_prof.m_timber.m_sterkteklasse)), false, "");
                editor.Set_LabelFont(1.0f);
                // The climate class enum counts from zero, so the printed class number is one
                // higher than its underlying value.
                editor.Line_with_2_txtAlg(string.Format(StringTable.GetFormat(358565), translator.GetText(1030002), (int)Module.m_prof.m_timber.m_klimaatklasse + 1), false, "");
                editor.Set_LabelFont(1.0f);
                editor.Line_with_2_txtAlg(string.Format(StringTable.GetFormat(358565), translator.GetText(1030001), AppConstants.MainForm.CalcEngine.GetStaalType(Module.m_prof.m_timber.m_materiaal_type)), false, "");
                editor.Set_LabelFont(1.0f);
                editor.Line_with_2_txtAlg(string.Format(StringTable.GetFormat(358565), translator.GetText(1030003), AppConstants.MainForm.CalcEngine.GetBelastingsduurType(Module.m_prof.m_timber.m_belastingsduurklasse)), false, "");
                editor.Set_LabelFont(2.0f);

                s = string.Format(StringTable.GetFormat(366754), Module.m_Lcry);
                editor.Line_with_2_txtAlg(string.Format(StringTable.GetFormat(366789), translator.GetText(1100), s), false, "");

                editor.Set_LabelFont(1.0f);

                s = string.Format(StringTable.GetFormat(366822), Module.m_Lcrz);
                editor.Line_with_2_txtAlg(string.Format(StringTable.GetFormat(366857), translator.GetText(1100), s), false, "");

                editor.Set_LabelFont(2.0f);

                editor.Line_with_2_txtAlg(string.Format(StringTable.GetFormat(366890), Module.m_NEd), false, "");

                editor.Set_LabelFont(1.0f);
                editor.Line_with_2_txtAlg(string.Format(StringTable.GetFormat(366925), Module.m_VEd), false, "");

                editor.Set_LabelFont(1.0f);
                editor.Line_with_2_txtAlg(string.Format(StringTable.GetFormat(366960), Module.m_MyEd), false, "");
                editor.Set_LabelFont(1.0f);
                editor.Line_with_2_txtAlg(string.Format(StringTable.GetFormat(367001), Module.m_MzEd), false, "");
                editor.Set_LabelFont(2.0f);

                editor.Spacer_DrawLine(false);

                if (curve.ActiveTab != MaterialType.None)
                {

                    ContourOffsetter cr = curve.results;

                    // Total width divided by the larger of two height differences. For example,
                    // width 1200 with differences 40 and 30 gives 1200 / 40 = 30. If both
                    // differences are zero the double division gives infinity, or NaN when the
                    // width is also zero, and that value is printed as is.
                    double exp1 = cr.m_total_width / (Math.Max(cr.m_height_front - cr.m_height_left, cr.m_height_left - cr.m_height_right));
                    double exp2 = cr.m_total_thickness / (Math.Max(cr.m_height_back - cr.m_height_back_left, cr.m_height_back_left - cr.m_height_back_right));

                    // Column positions and widths are millimetres in hundredths of an inch. The
                    // value column is 26 mm (102.36) and the sign column 12 mm (47.24). The left
                    // block starts at 50 mm (196.85), and 4 mm (15.75) separates the value from
                    // the unit. With these, x2 = 62 mm, x3 = 92 mm, x4 = 105 mm, x5 = 117 mm and
                    // x6 = 147 mm.
                    float width4 = 102.362206f;
                    float width5 = 47.244095f;
                    float x0 = 0f;
                    float x1 = 196.85039f;
                    float x2 = x1 + width5;
                    float x3 = x2 + width4 + 15.748032f;
                    float x4 = 413.38583f;
                    float x5 = x4 + width5;
                    float x6 = x5 + width4 + 15.748032f;
                    float heightf = 3.937008f;

                    editor.Set_SheetRowNumber(5);

                    // Each table row repeats one pattern for two quantities side by side: label at
                    // x0, symbol at x1, sign at x2, value, unit at x3, then symbol, sign, value
                    // and unit at x4 to x6. Set_LabelFont(1.0f) closes the row. Every value line
                    // is directly preceded by Set_Start_Row_RightPerc(width4, Far), so keep that
                    // pair together when adding rows.
                    editor.Line_with_2_txtAlg(x0, translator.GetText(153));
                    editor.Line_with_2_txtAlg(x1, StringTable.GetFormat(317800));
                    editor.Line_with_2_txtAlg(x2, StringTable.GetFormat(62318));

                    s = string.Format(StringTable.GetFormat(317779), (cr.m_height_back_left - cr.m_height_back_right));
                    editor.Set_Start_Row_RightPerc(width4, StringAlignment.Far);
                    editor.Line_with_2_txtAlg(s, false, "");

                    editor.Line_with_2_txtAlg(x3, StringTable.GetFormat(188654));
                    editor.Line_with_2_txtAlg(x4, StringTable.GetFormat(317813));
                    editor.Line_with_2_txtAlg(x5, StringTable.GetFormat(62318));

                    s = string.Format(StringTable.GetFormat(317779), (cr.m_height_left - cr.m_height_right));
                    editor.Set_Start_Row_RightPerc(width4, StringAlignment.Far);
                    editor.Line_with_2_txtAlg(s, false, "");

                    editor.Line_with_2_txtAlg(x6, StringTable.GetFormat(188654));
                    editor.Set_LabelFont(1.0f);

                    editor.Line_with_2_txtAlg(x0, translator.GetText(154));
                    editor.Line_with_2_txtAlg(x1, StringTable.GetFormat(317826));
                    editor.Line_with_2_txtAlg(x2, StringTable.GetFormat(62318));
                    s = string.Format(StringTable.GetFormat(317779), (cr.m_height_back_left - cr.m_height_back));
                    editor.Set_Start_Row_RightPerc(width4, StringAlignment.Far);
                    editor.Line_with_2_txtAlg(s, false, "");
                    editor.Line_with_2_txtAlg(x3, StringTable.GetFormat(188654));
                    editor.Line_with_2_txtAlg(x4, StringTable.GetFormat(317839));
                    editor.Line_with_2_txtAlg(x5, StringTable.GetFormat(62318));
                    s = string.Format(StringTable.GetFormat(317779), (cr.m_height_left - cr.m_height_front));
                    editor.Set_Start_Row_RightPerc(width4, StringAlignment.Far);
                    editor.Line_with_2_txtAlg(s, false, "");
                    editor.Line_with_2_txtAlg(x6, StringTable.GetFormat(188654));
                    editor.Set_LabelFont(1.0f);

                    editor.Set_SheetRowNumber(5);

                    editor.Line_with_2_txtAlg(x0, translator.GetText(155));
                    editor.Line_with_2_txtAlg(x1, StringTable.GetFormat(317852));
                    editor.Line_with_2_txtAlg(x2, StringTable.GetFormat(62318));
                    s = string.Format(StringTable.GetFormat(317779), 0);
                    editor.Set_Start_Row_RightPerc(width4, StringAlignment.Far);
                    editor.Line_with_2_txtAlg(s, false, "");
                    editor.Line_with_2_txtAlg(x3, StringTable.GetFormat(188654));
                    editor.Line_with_2_txtAlg(x4, StringTable.GetFormat(317861));
                    editor.Line_with_2_txtAlg(x5, StringTable.GetFormat(62318));
                    s = string.Format(StringTable.GetFormat(317779), 0);
                    editor.Set_Start_Row_RightPerc(width4, StringAlignment.Far);
                    editor.Line_with_2_txtAlg(s, false, "");
                    editor.Line_with_2_txtAlg(x6, StringTable.GetFormat(188654));
                    editor.Set_LabelFont(1.0f);

                    editor.Line_with_2_txtAlg(x0, translator.GetText(117) + StringTable.GetFormat(173688) + translator.GetText(118));
                    editor.Line_with_2_txtAlg(x1, StringTable.GetFormat(3441));
                    editor.Line_with_2_txtAlg(x2, StringTable.GetFormat(62318));
                    s = string.Format(StringTable.GetFormat(317779), cr.m_h_f);
                    editor.Set_Start_Row_RightPerc(width4, StringAlignment.Far);
                    editor.Line_with_2_txtAlg(s, false, "");
                    editor.Line_with_2_txtAlg(x3, StringTable.GetFormat(317883));
                    editor.Line_with_2_txtAlg(x4, StringTable.GetFormat(60674));
                    editor.Line_with_2_txtAlg(x5, StringTable.GetFormat(62318));
                    s = string.Format(StringTable.GetFormat(317779), curve.Weight);
                    editor.Set_Start_Row_RightPerc(width4, StringAlignment.Far);
                    editor.Line_with_2_txtAlg(s, false, "");
                    editor.Line_with_2_txtAlg(x6, StringTable.GetFormat(317894));
                    editor.Set_LabelFont(1.0f);

                    editor.Set_SheetRowNumber(5);

                    editor.Line_with_2_txtAlg(x0, translator.GetText(156));
                    editor.Line_with_2_txtAlg(x1, StringTable.GetFormat(317903));
                    editor.Line_with_2_txtAlg(x2, StringTable.GetFormat(62318));
                    s = string.Format(StringTable.GetFormat(317744), cr.m_angle_back);
                    editor.Set_Start_Row_RightPerc(width4, StringAlignment.Far);
                    editor.Line_with_2_txtAlg(s, false, "");
                    editor.Line_with_2_txtAlg(x3, StringTable.GetFormat(317925));
                    editor.Line_with_2_txtAlg(x4, StringTable.GetFormat(317936));
                    editor.Line_with_2_txtAlg(x5, StringTable.GetFormat(62318));
                    s = string.Format(StringTable.GetFormat(317744), cr.m_angle_left);
                    editor.Set_Start_Row_RightPerc(width4, StringAlignment.Far);
                    editor.Line_with_2_txtAlg(s, false, "");
                    editor.Line_with_2_txtAlg(x6, StringTable.GetFormat(317925));
                    editor.Set_LabelFont(1.0f);

                    editor.Line_with_2_txtAlg(x0, translator.GetText(157));
                    editor.Line_with_2_txtAlg(x1, StringTable.GetFormat(317945));
                    editor.Line_with_2_txtAlg(x2, StringTable.GetFormat(62318));
                    s = string.Format(StringTable.GetFormat(317744), cr.m_total_width);
                    editor.Set_Start_Row_RightPerc(width4, StringAlignment.Far);
                    editor.Line_with_2_txtAlg(s, false, "");
                    editor.Line_with_2_txtAlg(x3, StringTable.GetFormat(317967));
                    editor.Line_with_2_txtAlg(x4, StringTable.GetFormat(317978));
                    editor.Line_with_2_txtAlg(x5, StringTable.GetFormat(62318));
                    s = string.Format(StringTable.GetFormat(317744), cr.m_total_thickness);
                    editor.Set_Start_Row_RightPerc(width4, StringAlignment.Far);
                    editor.Line_with_2_txtAlg(s, false, "");
                    editor.Line_with_2_txtAlg(x6, StringTable.GetFormat(317967));
                    editor.Set_LabelFont(1.0f);

                    editor.Set_SheetRowNumber(5);

                    editor.Line_with_2_txtAlg(x0, translator.GetText(158));
                    editor.Line_with_2_txtAlg(x1, StringTable.GetFormat(317987));
                    editor.Line_with_2_txtAlg(x2, StringTable.GetFormat(62318));
                    s = string.Format(StringTable.GetFormat(317779), cr.m_radius_front);
                    editor.Set_Start_Row_RightPerc(width4, StringAlignment.Far);
                    editor.Line_with_2_txtAlg(s, false, "");
                    editor.Line_with_2_txtAlg(x3, StringTable.GetFormat(188654));
                    editor.Line_with_2_txtAlg(x4, StringTable.GetFormat(317996));
                    editor.Line_with_2_txtAlg(x5, StringTable.GetFormat(62318));
                    s = string.Format(StringTable.GetFormat(317779), cr.m_radius_left);
                    editor.Set_Start_Row_RightPerc(width4, StringAlignment.Far);
                    editor.Line_with_2_txtAlg(s, false, "");
                    editor.Line_with_2_txtAlg(x6, StringTable.GetFormat(188654));
                    editor.Set_LabelFont(1.0f);

                    editor.Set_SheetRowNumber(5);

                    editor.Line_with_2_txtAlg(x0, translator.GetText(159));
                    editor.Line_with_2_txtAlg(x1, StringTable.GetFormat(318005));
                    editor.Line_with_2_txtAlg(x2, StringTable.GetFormat(62318));
                    s = string.Format(StringTable.GetFormat(317744), exp1);
                    editor.Set_Start_Row_RightPerc(width4, StringAlignment.Far);
                    editor.Line_with_2_txtAlg(s, false, "");
                    editor.Line_with_2_txtAlg(x3, StringTable.GetFormat(317925));
                    editor.Line_with_2_txtAlg(x4, StringTable.GetFormat(318020));
                    editor.Line_with_2_txtAlg(x5, StringTable.GetFormat(62318));
                    s = string.Format(StringTable.GetFormat(317744), exp2);
                    editor.Set_Start_Row_RightPerc(width4, StringAlignment.Far);
                    editor.Line_with_2_txtAlg(s, false, "");
                    editor.Line_with_2_txtAlg(x6, StringTable.GetFormat(317925));
                    editor.Set_LabelFont(1.0f);

                    // The offset rows appear only when the height offset exceeds 0.1 in magnitude.
                    // An offset of 0.05 or -0.05 leaves them out.
                    if (Math.Abs(cr.m_height_offset) > 0.1)
                    {

                        editor.Line_with_2_txtAlg(x0, translator.GetText(123));
                        editor.Line_with_2_txtAlg(x1, StringTable.GetFormat(318035));
                        editor.Line_with_2_txtAlg(x2, StringTable.GetFormat(62318));
                        s = string.Format(StringTable.GetFormat(317744), cr.m_angle_offset);
                        editor.Set_Start_Row_RightPerc(width4, StringAlignment.Far);
                        editor.Line_with_2_txtAlg(s, false, "");
                        editor.Line_with_2_txtAlg(x3, StringTable.GetFormat(317925));
                        editor.Line_with_2_txtAlg(x4, translator.GetText(212));
                        editor.Line_with_2_txtAlg(x5, StringTable.GetFormat(62318));
                        s = string.Format(StringTable.GetFormat(318046), cr.m_height_offset);
                        editor.Set_Start_Row_RightPerc(width4, StringAlignment.Far);
                        editor.Line_with_2_txtAlg(s, false, "");
                        editor.Line_with_2_txtAlg(x6, translator.GetText(213));
                        editor.Set_LabelFont(1.0f);

                        editor.Set_SheetRowNumber(5);

                        editor.Line_with_2_txtAlg(x0, translator.GetText(157));
                        editor.Line_with_2_txtAlg(x1, StringTable.GetFormat(318069));
                        editor.Line_with_2_txtAlg(x2, StringTable.GetFormat(62318));
                        s = string.Format(StringTable.GetFormat(317744), cr.m_x_offset_front);
                        editor.Set_Start_Row_RightPerc(width4, StringAlignment.Far);
                        editor.Line_with_2_txtAlg(s, false, "");
                        editor.Line_with_2_txtAlg(x3, StringTable.GetFormat(317967));
                        editor.Line_with_2_txtAlg(x4, StringTable.GetFormat(318082));
                        editor.Line_with_2_txtAlg(x5, StringTable.GetFormat(62318));
                        s = string.Format(StringTable.GetFormat(317744), cr.m_x_offset_back);
                        editor.Set_Start_Row_RightPerc(width4, StringAlignment.Far);
                        editor.Line_with_2_txtAlg(s, false, "");
                        editor.Line_with_2_txtAlg(x6, StringTable.GetFormat(317967));
                        editor.Set_LabelFont(1.0f);

                        editor.Line_with_2_txtAlg(x0, translator.GetText(158));
                        editor.Line_with_2_txtAlg(x1, StringTable.GetFormat(318095));
                        editor.Line_with_2_txtAlg(x2, StringTable.GetFormat(62318));
                        s = string.Format(StringTable.GetFormat(317779), cr.m_y_offset_left);
                        editor.Set_Start_Row_RightPerc(width4, StringAlignment.Far);
                        editor.Line_with_2_txtAlg(s, false, "");
                        editor.Line_with_2_txtAlg(x3, StringTable.GetFormat(188654));
                        editor.Line_with_2_txtAlg(x4, StringTable.GetFormat(318108));
                        editor.Line_with_2_txtAlg(x5, StringTable.GetFormat(62318));
                        s = string.Format(StringTable.GetFormat(317779), cr.m_y_offset_right);
                        editor.Set_Start_Row_RightPerc(width4, StringAlignment.Far);
                        editor.Line_with_2_txtAlg(s, false, "");
                        editor.Line_with_2_txtAlg(x6, StringTable.GetFormat(188654));
                        editor.Set_LabelFont(1.0f);
                    }
                    editor.Set_LabelFont(1.0f);
                }
            }

            editor.Set_SheetRowNumber(15);
            editor.Set_Font(AppConstants.MainForm.HeadingFont);

            editor.Set_LabelFont(1.0f);

            editor.Line_with_2_txtAlg(translator.GetText(180).ToUpper() + StringTable.GetFormat(3571) + translator.GetText(695), false, "");

            editor.Set_SheetRowNumber(12);

            editor.Set_LabelFont(1.0f);
            editor.Set_Font(AppConstants.MainForm.BodyFont);
            editor.Set_LabelFont(1.0f);
            // Detail pages are built before the warning sentence, so that sentence follows them in
            // the report.
            AppConstants.MainForm.LogFourthDetail();
            AppConstants.MainForm.BuildReportPages(Module.Res.Details);
            if (Module.Res.Warnings.Count > 0)
            {
                // Sorts the module's own warning list in place. Element 0 after sorting is the
                // warning reported on screen and in the report.
                Module.Res.Warnings.Sort(ComparerCache.Instance.CompareByKey);
                String minetot_s = "";
                // A value of exactly 99999 leaves the numeric part of the status text empty, while
                // the name is still shown.
                if (Module.Res.Warnings[0].Value != 99999)
                    minetot_s = String.Format(StringTable.GetFormat(192270), Module.Res.Warnings[0].Value);

                // The warning name is shown with two fixed substrings removed.
                AppConstants.MainForm.infoLabel.Text = String.Format(StringTable.GetFormat(192315), minetot_s, Module.Res.Warnings[0].Name.Replace(StringTable.GetFormat(102423), "").Replace(StringTable.GetFormat(192328), ""));
                // The icon depends only on Kind: 0 shows the OK icon, any other kind the critical
                // one. The report sentence below depends only on Value, so the two can disagree.
                AppConstants.MainForm.placeholderImage.Image = ((int)Module.Res.Warnings[0].Kind == 0) ?
                    StatusIcons.bOk : StatusIcons.bCritical;
                editor.Set_Font(AppConstants.MainForm.HeadingFont);

                // Values up to and including 1 get the heading-font sentence. Anything above 1
                // gets the bold accent-coloured sentence.
                if (Module.Res.Warnings[0].Value <= 1)
                {
                    editor.Line_with_2_txtAlg(string.Format(StringTable.GetFormat(192331), translator.GetText(5100), translator.GetText(1030052), translator.GetText(4505)), false, "");
                }
                else
                {
                    editor.Set_Font(AppConstants.MainForm.boldFont);
                    editor.Set_FontColor(AppConstants.MainForm.accentColor);
                    editor.Line_with_2_txtAlg(string.Format(StringTable.GetFormat(192356), translator.GetText(5100), translator.GetText(1030052), translator.GetText(4506)), false, "");

                    // Resets the font and colour so the following lines are not printed bold and
                    // in the accent colour.
                    editor.Set_Font(AppConstants.MainForm.BodyFont);
                    editor.Set_FontColor(System.Drawing.Color.Black);

                }
                editor.Set_LabelFont(1.0f);
            }
            else
            {
                // Clears the shared status label and image on the main form, so a status from an
                // earlier render does not remain when there are no warnings.
                AppConstants.MainForm.infoLabel.Text = "";
                AppConstants.MainForm.placeholderImage.Image = null;
            }
            editor.Set_LabelFont(1.0f);
        }

        #endregion Private Methode
    }
}
