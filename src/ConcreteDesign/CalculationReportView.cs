using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using DevExpress.XtraPrinting;

namespace ConcreteDesign
{
    public partial class CalculationReportView : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Writes the report for Document through MainForm's ReportWriter. For each group it prints
        /// the material and dimension rows, then the section drawing, then section properties,
        /// stiffnesses and steel resistances, and, where calculated, the classification per item.
        /// Each row places the label at col_label, the symbol at col_symbol, the sign at
        /// col_equals, then the value and the unit at col_unit, with an optional second value at
        /// the _2 columns.
        /// </summary>
        private void RenderReport(GalveZo.Berekening_Module205 module_results)
        {
            // Document must be set first, because every read below goes through it.
            Document = module_results.module;
            MainForm.ReportWriter writer = AppConstants.MainForm.Builder;
            Translator translator = AppConstants.MainForm.translator;
            string text;
            // Column layout: short_value_width is two thirds of value_width, symbol_width is one
            // half of it and unit_gap one eighth. The derived positions are col_equals 263.78,
            // col_unit 370.08, col_equals_2 480.31 and col_unit_2 586.61. Changing value_width or
            // unit_gap moves every unit column.
            float value_width = 94.48819f;
            float short_value_width = 62.992126f;
            float unit_gap = 11.811024f;
            float symbol_width = 47.244095f;
            float col_label = 0f;
            float col_symbol = 216.53543f;
            float col_equals = col_symbol + symbol_width;
            float col_unit = col_equals + value_width + unit_gap;
            float col_symbol_2 = 433.07086f;
            float col_equals_2 = col_symbol_2 + symbol_width;
            float col_unit_2 = col_equals_2 + value_width + unit_gap;

            // The heading, the per-group profile data and the section drawing are written only
            // when ReportBox is not the printing system's Graph. The casts to object make this a
            // reference comparison. Everything from PrintHeader(10) onward is written in both
            // cases.
            if ((object)writer.ReportBox != (object)((PrintingSystemBase)writer.PrintingSystem).Graph)
            {
                // With the section drawings option on, PrepareRTF_doorsnedes runs instead of
                // PrintHeader(15); only one of the two is called.
                if (AppConstants.MainForm.OptionsForm.SectionDrawingsCheck.Checked)
                    AppConstants.MainForm.PrepareRTF_doorsnedes();
                else
                    writer.PrintHeader(15);
                writer.PrintLineFeed(1f);
                writer.SetFont(AppConstants.MainForm.HeadingFont);
                writer.PrintTitle(translator.Translate(801), false, "");
                writer.PrintLineFeed(1f);
                writer.SetFont(AppConstants.MainForm.BodyFont);

                for (int i = 0; i < Document.Centerprof.Count; i++)
                {
                    ProfileShape shape = (ProfileShape)Document.Centerprof[i].iprof.m_shape;
                    bool show_height = true;
                    bool show_width = true;
                    bool show_flange = true;
                    bool show_web = true;
                    bool show_r1 = true;
                    bool show_r2 = true;
                    // The slope row is shown only for Standard and Channel. The switch below hides
                    // rows per shape, and every shape it does not list keeps all the other rows.
                    bool show_slope = shape == ProfileShape.Standard || shape == ProfileShape.Channel;
                    switch (shape)
                    {
                        // Custom and Flat keep the width and 111 rows, RoundTube keeps the height
                        // and 111 rows, and RoundBar keeps only height.
                        case ProfileShape.Custom:
                        case ProfileShape.Flat:
                            show_r2 = false;
                            show_r1 = false;
                            show_web = false;
                            show_height = false;
                            break;
                        case ProfileShape.RoundTube:
                            show_r2 = false;
                            show_r1 = false;
                            show_web = false;
                            show_width = false;
                            break;
                        case ProfileShape.RoundBar:
                            show_r2 = false;
                            show_r1 = false;
                            show_web = false;
                            show_flange = false;
                            show_width = false;
                            break;
                    }

                    writer.PrintLineFeed(1f);
                    writer.SetFont(AppConstants.MainForm.HighlightFont);
                    // Groups are numbered from 1 in the report.
                    text = string.Format(ResourceText.GetFormat(60552), i + 1, Document.Centerprof[i].cprof.profname);
                    writer.PrintTitle(col_label, text);
                    writer.PrintLineFeed(1f);
                    writer.SetFont(AppConstants.MainForm.BodyFont);

                    // Timber groups print the strength class name from CalcEngine; all other
                    // groups print m_materialname as stored.
                    if (Document.Centerprof[i].iprof.IsTimber)
                    {
                        writer.PrintTitle(col_label, translator.Translate(1030000));
                        // The calculator is created for the first timber group and stored on
                        // MainForm, so later groups and later renders reuse it.
                        if (AppConstants.MainForm.CalcEngine == null)
                            AppConstants.MainForm.CalcEngine = new TimberCalculator(Application.StartupPath, AppConstants.MainForm.Project.m_AnnexCode, translator, AppConstants.MainForm.Profiles);
                        text = string.Format(ResourceText.GetFormat(317744), AppConstants.MainForm.CalcEngine.GetStrengthClassName(Document.Centerprof[i].iprof.m_timber.m_sterkteklasse));
                        // The value is right-aligned after SetTab. The tab width is set again
                        // before every value because rows switch between value_width and
                        // short_value_width, and a width left over from the previous value would
                        // misplace the next one.
                        writer.SetTab(value_width, StringAlignment.Far);
                        writer.PrintTitle(text, false, "");
                        writer.PrintLineFeed(1f);
                    }
                    else
                    {
                        writer.PrintTitle(col_label, translator.Translate(4507));
                        text = string.Format(ResourceText.GetFormat(317744), Document.Centerprof[i].iprof.m_materialname);
                        writer.SetTab(value_width, StringAlignment.Far);
                        writer.PrintTitle(text, false, "");
                        writer.PrintLineFeed(1f);
                    }

                    writer.PrintTitle(col_label, translator.Translate(210));
                    writer.PrintTitle(col_symbol, ResourceText.GetFormat(62156));
                    writer.PrintTitle(col_equals, ResourceText.GetFormat(62318));
                    text = string.Format(ResourceText.GetFormat(317744), Document.Centerprof[i].iprof.m_E);
                    writer.SetTab(value_width, StringAlignment.Far);
                    writer.PrintTitle(text, false, "");
                    writer.PrintTitle(col_unit, ResourceText.GetFormat(317761));
                    writer.PrintLineFeed(1f);

                    writer.PrintTitle(col_label, translator.Translate(211));
                    writer.PrintTitle(col_symbol, ResourceText.GetFormat(317776));
                    writer.PrintTitle(col_equals, ResourceText.GetFormat(62318));
                    text = string.Format(ResourceText.GetFormat(317779), Document.Centerprof[i].cprof.y);
                    writer.SetTab(value_width, StringAlignment.Far);
                    writer.PrintTitle(text, false, "");
                    writer.PrintTitle(col_unit, ResourceText.GetFormat(188654));
                    writer.PrintTitle(col_symbol_2, ResourceText.GetFormat(226371));
                    writer.PrintTitle(col_equals_2, ResourceText.GetFormat(62318));
                    text = string.Format(ResourceText.GetFormat(317779), Document.Centerprof[i].cprof.z);
                    writer.SetTab(value_width, StringAlignment.Far);
                    writer.PrintTitle(text, false, "");
                    writer.PrintTitle(col_unit_2, ResourceText.GetFormat(188654));
                    writer.PrintLineFeed(1f);

                    writer.PrintTitle(col_label, translator.Translate(3506));
                    writer.PrintTitle(col_symbol, translator.Translate(212));
                    writer.PrintTitle(col_equals, ResourceText.GetFormat(62318));
                    text = string.Format(ResourceText.GetFormat(317779), Document.Centerprof[i].cprof.angle);
                    writer.SetTab(value_width, StringAlignment.Far);
                    writer.PrintTitle(text, false, "");
                    writer.PrintTitle(col_unit, translator.Translate(213));
                    writer.PrintLineFeed(1f);

                    if (show_height)
                    {
                        writer.PrintTitle(col_label, translator.Translate(147));
                        writer.PrintTitle(col_symbol, ResourceText.GetFormat(60732));
                        writer.PrintTitle(col_equals, ResourceText.GetFormat(62318));
                        text = string.Format(ResourceText.GetFormat(317779), Document.Centerprof[i].iprof.m_h);
                        writer.SetTab(value_width, StringAlignment.Far);
                        writer.PrintTitle(text, false, "");
                        writer.PrintTitle(col_unit, ResourceText.GetFormat(188654));
                        writer.PrintLineFeed(1f);
                    }
                    if (show_width)
                    {
                        writer.PrintTitle(col_label, translator.Translate(416));
                        writer.PrintTitle(col_symbol, ResourceText.GetFormat(46089));
                        writer.PrintTitle(col_equals, ResourceText.GetFormat(62318));
                        text = string.Format(ResourceText.GetFormat(317779), Document.Centerprof[i].iprof.m_b1);
                        writer.SetTab(value_width, StringAlignment.Far);
                        writer.PrintTitle(text, false, "");
                        writer.PrintTitle(col_unit, ResourceText.GetFormat(188654));
                        writer.PrintLineFeed(1f);
                    }
                    if (show_flange)
                    {
                        writer.PrintTitle(col_label, translator.Translate(111));
                        writer.PrintTitle(col_symbol, ResourceText.GetFormat(62281));
                        writer.PrintTitle(col_equals, ResourceText.GetFormat(62318));
                        text = string.Format(ResourceText.GetFormat(317779), Document.Centerprof[i].iprof.m_tf1);
                        writer.SetTab(value_width, StringAlignment.Far);
                        writer.PrintTitle(text, false, "");
                        writer.PrintTitle(col_unit, ResourceText.GetFormat(188654));
                        writer.PrintLineFeed(1f);
                    }
                    if (show_web)
                    {
                        writer.PrintTitle(col_label, translator.Translate(112));
                        writer.PrintTitle(col_symbol, ResourceText.GetFormat(62276));
                        writer.PrintTitle(col_equals, ResourceText.GetFormat(62318));
                        text = string.Format(ResourceText.GetFormat(317779), Document.Centerprof[i].iprof.m_tw);
                        writer.SetTab(value_width, StringAlignment.Far);
                        writer.PrintTitle(text, false, "");
                        writer.PrintTitle(col_unit, ResourceText.GetFormat(188654));
                        writer.PrintLineFeed(1f);
                    }
                    if (show_r1)
                    {
                        writer.PrintTitle(col_label, translator.Translate(113));
                        writer.PrintTitle(col_symbol, ResourceText.GetFormat(62286));
                        writer.PrintTitle(col_equals, ResourceText.GetFormat(62318));
                        text = string.Format(ResourceText.GetFormat(317779), Document.Centerprof[i].iprof.m_r1);
                        writer.SetTab(value_width, StringAlignment.Far);
                        writer.PrintTitle(text, false, "");
                        writer.PrintTitle(col_unit, ResourceText.GetFormat(188654));
                        writer.PrintLineFeed(1f);
                    }
                    if (show_r2)
                    {
                        // The second radius reuses label 113, so only the symbol tells the two
                        // radius rows apart.
                        writer.PrintTitle(col_label, translator.Translate(113));
                        writer.PrintTitle(col_symbol, ResourceText.GetFormat(62289));
                        writer.PrintTitle(col_equals, ResourceText.GetFormat(62318));
                        text = string.Format(ResourceText.GetFormat(317779), Document.Centerprof[i].iprof.m_r2);
                        writer.SetTab(value_width, StringAlignment.Far);
                        writer.PrintTitle(text, false, "");
                        writer.PrintTitle(col_unit, ResourceText.GetFormat(188654));
                        writer.PrintLineFeed(1f);
                    }
                    if (show_slope)
                    {
                        writer.PrintTitle(col_label, translator.Translate(152));
                        writer.PrintTitle(col_symbol, translator.Translate(115));
                        writer.PrintTitle(col_equals, ResourceText.GetFormat(62318));
                        text = string.Format(ResourceText.GetFormat(317744), Document.Centerprof[i].iprof.m_slope1);
                        writer.SetTab(value_width, StringAlignment.Far);
                        writer.PrintTitle(text, false, "");
                        writer.PrintTitle(col_unit, ResourceText.GetFormat(188435));
                        writer.PrintLineFeed(1f);
                    }
                }

                writer.PrintLineFeed(1f);
                float width_in_mm = 150f;
                float height_in_mm = 100f;
                // 150 * 100 / 25.4 = 590.55, and 100 mm gives 393.70. This is the frame size in
                // hundredths of an inch, and it is passed to DrawSection as the drawing area.
                float pixels_x = (float)(width_in_mm * 100f / 25.4);
                float pixels_y = (float)(height_in_mm * 100f / 25.4);
                Metafile metafile = null;
                // The control's Graphics supplies the reference device context for the metafile.
                // The handle stays taken until the metafile has been disposed, and it is released
                // on both the failure path and the normal path.
                Graphics g = CreateGraphics();
                IntPtr hdc = g.GetHdc();
                // This call sits between taking the handle and creating the metafile. Keep that
                // order when moving either step.
                AppConstants.MainForm.SetGdiMapMode();
                try
                {
                    metafile = new Metafile(AppConstants.MainForm.MetafilePath, hdc);
                }
                catch (Exception ex)
                {
                    // If the metafile cannot be created at MetafilePath, the message is shown, the
                    // device context is released and the control's Graphics is disposed, and then
                    // the method returns. In that case none of the section properties or
                    // resistances below are printed for this render.
                    MessageBox.Show(ex.Message);
                    g.ReleaseHdc(hdc);
                    g.Dispose();
                    return;
                }

                Graphics metafile_graphics = Graphics.FromImage(metafile);
                metafile_graphics.CompositingQuality = CompositingQuality.HighQuality;
                DrawSection(metafile_graphics, 1d, 1d, pixels_x, pixels_y, DrawMode.Refresh);
                // The metafile graphics and the metafile are both disposed before AddImage reads
                // MetafilePath, because GDI+ finishes writing a metafile file only when it is
                // closed. If AddImage moves above these lines, it loads an incomplete image.
                metafile_graphics.Dispose();
                metafile.Dispose();
                g.ReleaseHdc(hdc);
                g.Dispose();
                writer.AddImage(AppConstants.MainForm.MetafilePath);
                writer.PrintLineFeed(1f);
            }

            writer.PrintHeader(10);
            writer.SetFont(AppConstants.MainForm.HeadingFont);
            writer.PrintLineFeed(1f);
            writer.PrintTitle(translator.Translate(180).ToUpper() + ResourceText.GetFormat(3571) + translator.Translate(694), false, "");
            writer.SetFont(AppConstants.MainForm.BodyFont);
            writer.PrintLineFeed(2f);

            // has_steel checks every group, so LogFirstDetail runs at most once per render however
            // many groups are steel.
            bool has_steel = false;
            for (int p = 0; p < Document.Centerprof.Count; p++)
            {
                if (Document.Centerprof[p].iprof.IsSteel)
                    has_steel = true;
            }
            if (has_steel)
                AppConstants.MainForm.LogFirstDetail();

            // With no Section, every property and resistance row is skipped, and only the heading
            // and the final line feed are written.
            Analyzer section = Document.Section;
            if (section != null)
            {
                // wel_y is Iy divided by the larger of the two fibre distances from the centroid.
                // Example: Iy 1000, MaxY - CentroidY 60 and CentroidY - MinY 40 give 1000 / 60,
                // about 16.67. If both distances are zero, the double division yields Infinity or
                // NaN, not an exception.
                double wel_y = section.Iy / Math.Max(section.MaxY - section.CentroidY, section.CentroidY - section.MinY);
                double wel_z = section.Iz / Math.Max(section.MaxZ - section.CentroidZ, section.CentroidZ - section.MinZ);
                // Resistances use Document.fy and stiffnesses use Document.Eref. All of them stay
                // unscaled here and are divided only when printed: by 1000 for n_pl and ea, by
                // 1E+06 for the moments and by 1E+09 for ei. Example: fy 235 and Area 1000 give
                // n_pl 235000, which is printed as 235.
                double n_pl = Document.fy * section.Area;
                double m_el_y = Document.fy * wel_y;
                double m_el_z = Document.fy * wel_z;
                double m_pl_y = Document.fy * section.Wply;
                double m_pl_z = Document.fy * section.Wplz;
                double ea = Document.Eref * section.Area;
                double ei_y = Document.Eref * section.Iy;
                double ei_z = Document.Eref * section.Iz;

                writer.PrintLineFeed(1f);
                writer.SetFont(AppConstants.MainForm.HeadingFont);
                writer.PrintTitle(translator.Translate(214), false, "");
                writer.PrintLineFeed(1f);
                writer.SetFont(AppConstants.MainForm.BodyFont);
                writer.PrintLineFeed(1f);

                writer.PrintTitle(col_label, translator.Translate(1442));
                writer.PrintTitle(col_symbol, ResourceText.GetFormat(317800));
                writer.PrintTitle(col_equals, ResourceText.GetFormat(62318));
                // These distances are signed. CentroidZ - MinZ and MaxY - CentroidY are zero or
                // above when the centroid lies within the bounds. The next row prints CentroidZ -
                // MaxZ and MinY - CentroidY, which are then zero or below.
                text = string.Format(ResourceText.GetFormat(317779), section.CentroidZ - section.MinZ);
                writer.SetTab(value_width, StringAlignment.Far);
                writer.PrintTitle(text, false, "");
                writer.PrintTitle(col_unit, ResourceText.GetFormat(188654));
                writer.PrintTitle(col_symbol_2, ResourceText.GetFormat(317813));
                writer.PrintTitle(col_equals_2, ResourceText.GetFormat(62318));
                text = string.Format(ResourceText.GetFormat(317779), section.MaxY - section.CentroidY);
                writer.SetTab(value_width, StringAlignment.Far);
                writer.PrintTitle(text, false, "");
                writer.PrintTitle(col_unit_2, ResourceText.GetFormat(188654));
                writer.PrintLineFeed(1f);

                writer.PrintTitle(col_label, translator.Translate(1443));
                writer.PrintTitle(col_symbol, ResourceText.GetFormat(317826));
                writer.PrintTitle(col_equals, ResourceText.GetFormat(62318));
                text = string.Format(ResourceText.GetFormat(317779), section.CentroidZ - section.MaxZ);
                writer.SetTab(value_width, StringAlignment.Far);
                writer.PrintTitle(text, false, "");
                writer.PrintTitle(col_unit, ResourceText.GetFormat(188654));
                writer.PrintTitle(col_symbol_2, ResourceText.GetFormat(317839));
                writer.PrintTitle(col_equals_2, ResourceText.GetFormat(62318));
                text = string.Format(ResourceText.GetFormat(317779), section.MinY - section.CentroidY);
                writer.SetTab(value_width, StringAlignment.Far);
                writer.PrintTitle(text, false, "");
                writer.PrintTitle(col_unit_2, ResourceText.GetFormat(188654));
                writer.PrintLineFeed(1f);

                writer.PrintTitle(col_label, translator.Translate(1444));
                writer.PrintTitle(col_symbol, ResourceText.GetFormat(317852));
                writer.PrintTitle(col_equals, ResourceText.GetFormat(62318));
                text = string.Format(ResourceText.GetFormat(317779), 0);
                writer.SetTab(value_width, StringAlignment.Far);
                writer.PrintTitle(text, false, "");
                writer.PrintTitle(col_unit, ResourceText.GetFormat(188654));
                writer.PrintTitle(col_symbol_2, ResourceText.GetFormat(317861));
                writer.PrintTitle(col_equals_2, ResourceText.GetFormat(62318));
                text = string.Format(ResourceText.GetFormat(317779), 0);
                writer.SetTab(value_width, StringAlignment.Far);
                writer.PrintTitle(text, false, "");
                writer.PrintTitle(col_unit_2, ResourceText.GetFormat(188654));
                writer.PrintLineFeed(1f);

                writer.PrintTitle(col_label, translator.Translate(1445));
                writer.PrintTitle(col_symbol, ResourceText.GetFormat(3441));
                writer.PrintTitle(col_equals, ResourceText.GetFormat(62318));
                // Rows built with FormatValue use the narrower short_value_width tab. They print a
                // second piece at col_equals + short_value_width + unit_gap (263.78 + 62.99 +
                // 11.81 = 338.58), just left of the unit at col_unit (370.08).
                text = FormatValue(section.Area, 2, 3);
                writer.SetTab(short_value_width, StringAlignment.Far);
                writer.PrintTitle(text, false, "");
                writer.PrintTitle(col_equals + short_value_width + unit_gap, ResourceText.GetFormat(317870));
                writer.PrintTitle(col_unit, ResourceText.GetFormat(317883));
                writer.PrintTitle(col_symbol_2, ResourceText.GetFormat(60674));
                writer.PrintTitle(col_equals_2, ResourceText.GetFormat(62318));
                text = string.Format(ResourceText.GetFormat(317779), Document.G);
                writer.SetTab(value_width, StringAlignment.Far);
                writer.PrintTitle(text, false, "");
                writer.PrintTitle(col_unit_2, ResourceText.GetFormat(317894));
                writer.PrintLineFeed(1f);

                writer.PrintTitle(col_label, translator.Translate(1446));
                writer.PrintTitle(col_symbol, ResourceText.GetFormat(317903));
                writer.PrintTitle(col_equals, ResourceText.GetFormat(62318));
                text = FormatValue(section.Sy, 3, 3);
                writer.SetTab(short_value_width, StringAlignment.Far);
                writer.PrintTitle(text, false, "");
                writer.PrintTitle(col_equals + short_value_width + unit_gap, ResourceText.GetFormat(317912));
                writer.PrintTitle(col_unit, ResourceText.GetFormat(317925));
                writer.PrintTitle(col_symbol_2, ResourceText.GetFormat(317936));
                writer.PrintTitle(col_equals_2, ResourceText.GetFormat(62318));
                text = FormatValue(section.Sz, 3, 3);
                writer.SetTab(short_value_width, StringAlignment.Far);
                writer.PrintTitle(text, false, "");
                writer.PrintTitle(col_equals_2 + short_value_width + unit_gap, ResourceText.GetFormat(317912));
                writer.PrintTitle(col_unit_2, ResourceText.GetFormat(317925));
                writer.PrintLineFeed(1f);

                writer.PrintTitle(col_label, translator.Translate(1447));
                writer.PrintTitle(col_symbol, ResourceText.GetFormat(317945));
                writer.PrintTitle(col_equals, ResourceText.GetFormat(62318));
                text = FormatValue(section.Iy, 4, 3);
                writer.SetTab(short_value_width, StringAlignment.Far);
                writer.PrintTitle(text, false, "");
                writer.PrintTitle(col_equals + short_value_width + unit_gap, ResourceText.GetFormat(317954));
                writer.PrintTitle(col_unit, ResourceText.GetFormat(317967));
                writer.PrintTitle(col_symbol_2, ResourceText.GetFormat(317978));
                writer.PrintTitle(col_equals_2, ResourceText.GetFormat(62318));
                text = FormatValue(section.Iz, 4, 3);
                writer.SetTab(short_value_width, StringAlignment.Far);
                writer.PrintTitle(text, false, "");
                writer.PrintTitle(col_equals_2 + short_value_width + unit_gap, ResourceText.GetFormat(317954));
                writer.PrintTitle(col_unit_2, ResourceText.GetFormat(317967));
                writer.PrintLineFeed(1f);

                writer.PrintTitle(col_label, translator.Translate(1448));
                writer.PrintTitle(col_symbol, ResourceText.GetFormat(317987));
                writer.PrintTitle(col_equals, ResourceText.GetFormat(62318));
                text = string.Format(ResourceText.GetFormat(317779), section.RadiusY);
                writer.SetTab(value_width, StringAlignment.Far);
                writer.PrintTitle(text, false, "");
                writer.PrintTitle(col_unit, ResourceText.GetFormat(188654));
                writer.PrintTitle(col_symbol_2, ResourceText.GetFormat(317996));
                writer.PrintTitle(col_equals_2, ResourceText.GetFormat(62318));
                text = string.Format(ResourceText.GetFormat(317779), section.RadiusZ);
                writer.SetTab(value_width, StringAlignment.Far);
                writer.PrintTitle(text, false, "");
                writer.PrintTitle(col_unit_2, ResourceText.GetFormat(188654));
                writer.PrintLineFeed(1f);

                writer.PrintTitle(col_label, translator.Translate(1449));
                writer.PrintTitle(col_symbol, ResourceText.GetFormat(318005));
                writer.PrintTitle(col_equals, ResourceText.GetFormat(62318));
                text = FormatValue(wel_y, 3, 3);
                writer.SetTab(short_value_width, StringAlignment.Far);
                writer.PrintTitle(text, false, "");
                writer.PrintTitle(col_equals + short_value_width + unit_gap, ResourceText.GetFormat(317912));
                writer.PrintTitle(col_unit, ResourceText.GetFormat(317925));
                writer.PrintTitle(col_symbol_2, ResourceText.GetFormat(318020));
                writer.PrintTitle(col_equals_2, ResourceText.GetFormat(62318));
                text = FormatValue(wel_z, 3, 3);
                writer.SetTab(short_value_width, StringAlignment.Far);
                writer.PrintTitle(text, false, "");
                writer.PrintTitle(col_equals_2 + short_value_width + unit_gap, ResourceText.GetFormat(317912));
                writer.PrintTitle(col_unit_2, ResourceText.GetFormat(317925));
                writer.PrintLineFeed(1f);

                writer.PrintTitle(col_label, translator.Translate(1450));
                writer.PrintTitle(col_symbol, ResourceText.GetFormat(318035));
                writer.PrintTitle(col_equals, ResourceText.GetFormat(62318));
                text = FormatValue(section.It, 3, 3);
                // For |It| below 1 the value takes the full value_width and the piece at the extra
                // column is left out. From 1 upward it uses the same narrow layout as the other
                // FormatValue rows.
                if (Math.Abs(section.It) < 1d)
                {
                    writer.SetTab(value_width, StringAlignment.Far);
                    writer.PrintTitle(text, false, "");
                }
                else
                {
                    writer.SetTab(short_value_width, StringAlignment.Far);
                    writer.PrintTitle(text, false, "");
                    writer.PrintTitle(col_equals + short_value_width + unit_gap, ResourceText.GetFormat(317912));
                }
                writer.PrintTitle(col_unit, ResourceText.GetFormat(317925));
                // The principal angle reuses labels 212 and 213 from the profile angle row.
                writer.PrintTitle(col_symbol_2, translator.Translate(212));
                writer.PrintTitle(col_equals_2, ResourceText.GetFormat(62318));
                text = string.Format(ResourceText.GetFormat(318046), section.PrincipalAngle);
                writer.SetTab(value_width, StringAlignment.Far);
                writer.PrintTitle(text, false, "");
                writer.PrintTitle(col_unit_2, translator.Translate(213));
                writer.PrintLineFeed(1f);

                // Iu and Iv reuse label 1447 from the Iy/Iz row and, like that row, the narrow
                // value layout.
                writer.PrintTitle(col_label, translator.Translate(1447));
                writer.PrintTitle(col_symbol, ResourceText.GetFormat(318069));
                writer.PrintTitle(col_equals, ResourceText.GetFormat(62318));
                text = FormatValue(section.Iu, 4, 3);
                writer.SetTab(short_value_width, StringAlignment.Far);
                writer.PrintTitle(text, false, "");
                writer.PrintTitle(col_equals + short_value_width + unit_gap, ResourceText.GetFormat(317954));
                writer.PrintTitle(col_unit, ResourceText.GetFormat(317967));
                writer.PrintTitle(col_symbol_2, ResourceText.GetFormat(318082));
                writer.PrintTitle(col_equals_2, ResourceText.GetFormat(62318));
                text = FormatValue(section.Iv, 4, 3);
                writer.SetTab(short_value_width, StringAlignment.Far);
                writer.PrintTitle(text, false, "");
                writer.PrintTitle(col_equals_2 + short_value_width + unit_gap, ResourceText.GetFormat(317954));
                writer.PrintTitle(col_unit_2, ResourceText.GetFormat(317967));
                writer.PrintLineFeed(1f);

                writer.PrintTitle(col_label, translator.Translate(1451));
                writer.PrintTitle(col_symbol, ResourceText.GetFormat(318095));
                writer.PrintTitle(col_equals, ResourceText.GetFormat(62318));
                text = string.Format(ResourceText.GetFormat(317779), section.RadiusU);
                writer.SetTab(value_width, StringAlignment.Far);
                writer.PrintTitle(text, false, "");
                writer.PrintTitle(col_unit, ResourceText.GetFormat(188654));
                writer.PrintTitle(col_symbol_2, ResourceText.GetFormat(318108));
                writer.PrintTitle(col_equals_2, ResourceText.GetFormat(62318));
                text = string.Format(ResourceText.GetFormat(317779), section.RadiusV);
                writer.SetTab(value_width, StringAlignment.Far);
                writer.PrintTitle(text, false, "");
                writer.PrintTitle(col_unit_2, ResourceText.GetFormat(188654));
                writer.PrintLineFeed(2f);

                // This block and the next if are exclusive. Shear centre offsets and plastic
                // moduli appear only without bMultiE; the Eref row appears only with it.
                if (!Document.bMultiE)
                {
                    writer.PrintTitle(col_label, translator.Translate(1452));
                    writer.PrintTitle(col_symbol, ResourceText.GetFormat(318121));
                    writer.PrintTitle(col_equals, ResourceText.GetFormat(62318));
                    text = string.Format(ResourceText.GetFormat(317779), section.CentroidY - section.ShearCenterY);
                    writer.SetTab(value_width, StringAlignment.Far);
                    writer.PrintTitle(text, false, "");
                    writer.PrintTitle(col_unit, ResourceText.GetFormat(188654));
                    writer.PrintTitle(col_symbol_2, ResourceText.GetFormat(318130));
                    writer.PrintTitle(col_equals_2, ResourceText.GetFormat(62318));
                    text = string.Format(ResourceText.GetFormat(317779), section.CentroidZ - section.ShearCenterZ);
                    writer.SetTab(value_width, StringAlignment.Far);
                    writer.PrintTitle(text, false, "");
                    writer.PrintTitle(col_unit_2, ResourceText.GetFormat(188654));
                    writer.PrintLineFeed(1f);

                    writer.PrintTitle(col_label, translator.Translate(1453));
                    writer.PrintTitle(col_symbol, ResourceText.GetFormat(318139));
                    writer.PrintTitle(col_equals, ResourceText.GetFormat(62318));
                    text = FormatValue(section.Wply, 3, 3);
                    writer.SetTab(short_value_width, StringAlignment.Far);
                    writer.PrintTitle(text, false, "");
                    writer.PrintTitle(col_equals + short_value_width + unit_gap, ResourceText.GetFormat(317912));
                    writer.PrintTitle(col_unit, ResourceText.GetFormat(317925));
                    writer.PrintTitle(col_symbol_2, ResourceText.GetFormat(318154));
                    writer.PrintTitle(col_equals_2, ResourceText.GetFormat(62318));
                    text = FormatValue(section.Wplz, 3, 3);
                    writer.SetTab(short_value_width, StringAlignment.Far);
                    writer.PrintTitle(text, false, "");
                    writer.PrintTitle(col_equals_2 + short_value_width + unit_gap, ResourceText.GetFormat(317912));
                    writer.PrintTitle(col_unit_2, ResourceText.GetFormat(317925));
                    writer.PrintLineFeed(2f);
                }

                // ea, ei_y and ei_z below are all built on Eref, so under bMultiE that modulus is
                // printed right above them.
                if (Document.bMultiE)
                {
                    writer.PrintTitle(col_label, translator.Translate(210));
                    writer.PrintTitle(col_symbol, ResourceText.GetFormat(62156));
                    writer.PrintTitle(col_equals, ResourceText.GetFormat(62318));
                    text = string.Format(ResourceText.GetFormat(317744), Document.Eref);
                    writer.SetTab(value_width, StringAlignment.Far);
                    writer.PrintTitle(text, false, "");
                    writer.PrintTitle(col_unit, ResourceText.GetFormat(317761));
                    writer.PrintLineFeed(1f);
                }

                writer.PrintTitle(col_label, translator.Translate(1454));
                writer.PrintTitle(col_symbol, ResourceText.GetFormat(318169));
                writer.PrintTitle(col_equals, ResourceText.GetFormat(62318));
                text = string.Format(ResourceText.GetFormat(317744), ea / 1000d);
                writer.SetTab(value_width, StringAlignment.Far);
                writer.PrintTitle(text, false, "");
                writer.PrintTitle(col_unit, ResourceText.GetFormat(214210));
                writer.PrintLineFeed(1f);

                writer.PrintTitle(col_label, translator.Translate(1455));
                writer.PrintTitle(col_symbol, ResourceText.GetFormat(318174));
                writer.PrintTitle(col_equals, ResourceText.GetFormat(62318));
                text = string.Format(ResourceText.GetFormat(317744), ei_y / 1E+09);
                writer.SetTab(value_width, StringAlignment.Far);
                writer.PrintTitle(text, false, "");
                writer.PrintTitle(col_unit, ResourceText.GetFormat(318185));
                writer.PrintTitle(col_symbol_2, ResourceText.GetFormat(318198));
                writer.PrintTitle(col_equals_2, ResourceText.GetFormat(62318));
                text = string.Format(ResourceText.GetFormat(317744), ei_z / 1E+09);
                writer.SetTab(value_width, StringAlignment.Far);
                writer.PrintTitle(text, false, "");
                writer.PrintTitle(col_unit_2, ResourceText.GetFormat(318185));
                writer.PrintLineFeed(2f);

                writer.PrintTitle(col_label, translator.Translate(1456));
                writer.PrintTitle(col_symbol, ResourceText.GetFormat(318209));
                writer.PrintTitle(col_equals, ResourceText.GetFormat(62318));
                text = string.Format(ResourceText.GetFormat(318218), section.WarpingConstant / 1000d);
                writer.SetTab(value_width, StringAlignment.Far);
                writer.PrintTitle(text, false, "");
                writer.PrintTitle(col_unit, ResourceText.GetFormat(318243));
                writer.PrintLineFeed(1f);

                if (!Document.bMultiE)
                {
                    // Resistances are printed only for a single-modulus section whose first group
                    // is steel. Unlike has_steel above, the other groups are not checked.
                    // Centerprof must hold at least one entry here, or indexing [0] fails.
                    if (Document.Centerprof[0].iprof.IsSteel)
                    {
                        writer.PrintTitle(col_label, translator.Translate(1457));
                        writer.PrintTitle(col_symbol, ResourceText.GetFormat(318258));
                        writer.PrintTitle(col_equals, ResourceText.GetFormat(62318));
                        text = string.Format(ResourceText.GetFormat(317779), section.ShearAreaY);
                        writer.SetTab(value_width, StringAlignment.Far);
                        writer.PrintTitle(text, false, "");
                        writer.PrintTitle(col_unit, ResourceText.GetFormat(318273));
                        writer.PrintTitle(col_symbol_2, ResourceText.GetFormat(318286));
                        writer.PrintTitle(col_equals_2, ResourceText.GetFormat(62318));
                        text = string.Format(ResourceText.GetFormat(318218), section.ShearAreaZ);
                        writer.SetTab(value_width, StringAlignment.Far);
                        writer.PrintTitle(text, false, "");
                        writer.PrintLineFeed(2f);

                        writer.PrintTitle(col_label, translator.Translate(1458));
                        writer.PrintTitle(col_symbol, ResourceText.GetFormat(318297));
                        writer.PrintTitle(col_equals, ResourceText.GetFormat(62318));
                        text = string.Format(ResourceText.GetFormat(318046), n_pl / 1000d);
                        writer.SetTab(value_width, StringAlignment.Far);
                        writer.PrintTitle(text, false, "");
                        writer.PrintTitle(col_unit, ResourceText.GetFormat(214210));
                        writer.PrintLineFeed(1f);

                        writer.PrintTitle(col_label, translator.Translate(1459));
                        writer.PrintTitle(col_symbol, ResourceText.GetFormat(318308));
                        writer.PrintTitle(col_equals, ResourceText.GetFormat(62318));
                        text = string.Format(ResourceText.GetFormat(318046), m_el_y / 1E+06);
                        writer.SetTab(value_width, StringAlignment.Far);
                        writer.PrintTitle(text, false, "");
                        writer.PrintTitle(col_unit, ResourceText.GetFormat(214316));
                        writer.PrintTitle(col_symbol_2, ResourceText.GetFormat(318329));
                        writer.PrintTitle(col_equals_2, ResourceText.GetFormat(62318));
                        text = string.Format(ResourceText.GetFormat(318046), m_el_z / 1E+06);
                        writer.SetTab(value_width, StringAlignment.Far);
                        writer.PrintTitle(text, false, "");
                        writer.PrintTitle(col_unit_2, ResourceText.GetFormat(214316));
                        writer.PrintLineFeed(1f);

                        writer.PrintTitle(col_label, translator.Translate(1460));
                        writer.PrintTitle(col_symbol, ResourceText.GetFormat(318350));
                        writer.PrintTitle(col_equals, ResourceText.GetFormat(62318));
                        text = string.Format(ResourceText.GetFormat(318046), m_pl_y / 1E+06);
                        writer.SetTab(value_width, StringAlignment.Far);
                        writer.PrintTitle(text, false, "");
                        writer.PrintTitle(col_unit, ResourceText.GetFormat(214316));
                        writer.PrintTitle(col_symbol_2, ResourceText.GetFormat(318371));
                        writer.PrintTitle(col_equals_2, ResourceText.GetFormat(62318));
                        text = string.Format(ResourceText.GetFormat(318046), m_pl_z / 1E+06);
                        writer.SetTab(value_width, StringAlignment.Far);
                        writer.PrintTitle(text, false, "");
                        writer.PrintTitle(col_unit_2, ResourceText.GetFormat(214316));
                        writer.PrintLineFeed(1f);

                        // Classification output needs bDoorsnedeclassificatie_calculated; without
                        // it nothing follows the plastic moment rows.
                        if (Document.bDoorsnedeclassificatie_calculated)
                        {
                            // The classification is printed only for fy up to and including 460;
                            // above that a single message replaces it. This check reads
                            // Document.fy, while the line below reads section.YieldStrength.
                            if (Document.fy <= 460d)
                            {
                                writer.PrintLineFeed(2f);
                                writer.SetFont(AppConstants.MainForm.SubtitleFont);
                                writer.PrintTitle(col_label, translator.Translate(250));
                                writer.PrintLineFeed(1f);
                                writer.SetFont(AppConstants.MainForm.BodyFont);
                                writer.PrintTitle(col_label, translator.Translate(3450));
                                writer.PrintLineFeed(1f);
                                writer.PrintTitle(col_label, translator.Translate(3451));
                                writer.PrintLineFeed(2f);
                                // The second value is sqrt(235 / YieldStrength). For example, 355
                                // gives sqrt(0.662), about 0.814, and 235 gives exactly 1.
                                text = string.Format(ResourceText.GetFormat(318392), section.YieldStrength, Math.Sqrt(235d / section.YieldStrength));
                                writer.PrintTitle(col_label, text);
                                writer.PrintLineFeed(1f);

                                for (int item_index = 0; item_index < section.Items.Count; item_index++)
                                {
                                    string item_name = "";
                                    writer.PrintLineFeed(1f);
                                    writer.SetFont(AppConstants.MainForm.SubtitleFont);
                                    // Class4 and NotClassified share one heading. The printed
                                    // heading (318467) and item_name (318510) come from different
                                    // format keys. Any other Kind prints no heading and leaves
                                    // item_name empty in the summary.
                                    switch (section.Items[item_index].Kind)
                                    {
                                        case ClassLimit.Class1:
                                            writer.PrintTitle(col_label, translator.Translate(252));
                                            item_name = translator.Translate(252);
                                            break;
                                        case ClassLimit.Class2:
                                            writer.PrintTitle(col_label, translator.Translate(254));
                                            item_name = translator.Translate(254);
                                            break;
                                        case ClassLimit.Class3:
                                            writer.PrintTitle(col_label, translator.Translate(256));
                                            item_name = translator.Translate(256);
                                            break;
                                        case ClassLimit.Class4:
                                        case ClassLimit.NotClassified:
                                            writer.PrintTitle(col_label, ResourceText.GetFormat(318467));
                                            item_name = ResourceText.GetFormat(318510);
                                            break;
                                    }
                                    writer.SetFont(AppConstants.MainForm.BodyFont);
                                    writer.PrintLineFeed(1f);

                                    // Starting at 1 keeps the summary factor at 1 or more, even
                                    // when every segment of the item is skipped.
                                    int max_factor = 1;
                                    string previous_heading = "";
                                    for (int k = 0; k < section.Items[item_index].Segments.Count; k++)
                                    {
                                        ContourSegment segment = section.Items[item_index].Segments[k];
                                        // Segments whose Stress/Load ratio is below 1 are not
                                        // listed. With Load zero the division is floating point. A
                                        // positive Stress gives +Infinity and a zero Stress gives
                                        // NaN, and both pass this test and are printed. A negative
                                        // Stress gives -Infinity and is skipped.
                                        if (segment.Stress / segment.Load < 1d)
                                            continue;
                                        // text is not cleared per segment. An addition_type
                                        // outside these cases leaves the previous text in place,
                                        // and that text is then used as the heading and compared
                                        // below.
                                        switch (segment.addition_type)
                                        {
                                            case LoadEntryKind.PIAT_Compression:
                                                text = translator.Translate(260);
                                                break;
                                            case LoadEntryKind.PIAT_Compression_for_torsion:
                                            case LoadEntryKind.PIAT_min_Compression_for_torsion:
                                                text = translator.Translate(261);
                                                break;
                                            case LoadEntryKind.PIAT_Tension:
                                                text = translator.Translate(262);
                                                break;
                                            case LoadEntryKind.PIAT_none:
                                                text = translator.Translate(263);
                                                break;
                                        }

                                        // previous_heading starts empty for each item. So a
                                        // heading is printed once per run of consecutive segments
                                        // of the same kind, and a kind that comes back after
                                        // another kind is headed again.
                                        if (text != previous_heading)
                                        {
                                            writer.PrintTitle(col_label, text);
                                            writer.PrintLineFeed(1f);
                                            previous_heading = text;
                                        }

                                        // Rows with a load type use formats 318561 and 318606, and
                                        // PIAT_none rows use 318668 and 318717. Both end with the
                                        // same position and one-based factor part.
                                        if (segment.addition_type != LoadEntryKind.PIAT_none)
                                        {
                                            text = string.Format(ResourceText.GetFormat(318561), segment.Stress, segment.Load);
                                            text += string.Format(ResourceText.GetFormat(318606), segment.Stress / segment.Load);
                                            text += string.Format(ResourceText.GetFormat(318639), segment.Position, translator.Translate(264), (int)segment.Factor + 1);
                                            writer.PrintTitle(col_label, text);
                                            writer.PrintLineFeed(1f);
                                        }
                                        else if (segment.addition_type == LoadEntryKind.PIAT_none)
                                        {
                                            text = string.Format(ResourceText.GetFormat(318668), segment.Stress, segment.Load);
                                            text += string.Format(ResourceText.GetFormat(318717), segment.Stress / segment.Load);
                                            text += string.Format(ResourceText.GetFormat(318639), segment.Position, translator.Translate(264), (int)segment.Factor + 1);
                                            writer.PrintTitle(col_label, text);
                                            writer.PrintLineFeed(1f);
                                        }

                                        // Only segments that passed the ratio test reach here, so
                                        // a skipped segment never raises the factor in the
                                        // summary. Factor is shown one-based: a Factor of 0 prints
                                        // as 1 and a Factor of 2 prints as 3.
                                        max_factor = Math.Max(max_factor, (int)segment.Factor + 1);
                                    }

                                    // The closing summary with max_factor is printed only when the
                                    // item has no excluded segments. Otherwise the red list of
                                    // excluded segments takes its place.
                                    if (section.Items[item_index].ExcludedSegments.Count == 0)
                                    {
                                        writer.SetFont(AppConstants.MainForm.SubtitleFont);
                                        text = string.Format(ResourceText.GetFormat(318752), translator.Translate(265), item_name, translator.Translate(264), max_factor);
                                        writer.PrintTitle(col_label, text);
                                    }
                                    else
                                    {
                                        // The foreground colour is saved and put back after the
                                        // list, so only this warning and the excluded segments
                                        // come out in red. The restore has to stay after the loop.
                                        Color previous_color = writer.ReportBox.ForeColor;
                                        writer.ReportBox.ForeColor = Color.Red;
                                        writer.SetFont(AppConstants.MainForm.HighlightFont);
                                        writer.PrintTitle(col_label, translator.Translate(653));
                                        writer.SetFont(AppConstants.MainForm.BodyFont);
                                        writer.PrintLineFeed(1f);
                                        writer.PrintTitle(col_label, translator.Translate(3452));
                                        writer.PrintLineFeed(1f);
                                        for (int n = 0; n < section.Items[item_index].ExcludedSegments.Count; n++)
                                        {
                                            ContourSegment excluded = section.Items[item_index].ExcludedSegments[n];
                                            // Each excluded segment lists Stress and Load, its
                                            // start and end points and the Stress/Load ratio. A
                                            // zero Load gives Infinity or NaN here rather than an
                                            // exception.
                                            text = string.Format(ResourceText.GetFormat(318787), excluded.Stress, excluded.Load);
                                            text += string.Format(ResourceText.GetFormat(318836), excluded.StartY, excluded.StartZ, excluded.EndY, excluded.EndZ);
                                            text += string.Format(ResourceText.GetFormat(318921), excluded.Stress / excluded.Load);
                                            writer.PrintTitle(col_label, text);
                                            writer.PrintLineFeed(1f);
                                        }

                                        writer.ReportBox.ForeColor = previous_color;
                                    }

                                    writer.SetFont(AppConstants.MainForm.BodyFont);
                                    writer.PrintLineFeed(1f);
                                }
                            }
                            else
                            {
                                writer.PrintLineFeed(2f);
                                writer.SetFont(AppConstants.MainForm.SubtitleFont);
                                writer.PrintTitle(col_label, ResourceText.GetFormat(318956));
                                writer.PrintLineFeed(1f);
                            }
                        }
                    }
                }
            }

            // This line feed is written in every case, including when Section is missing.
            writer.PrintLineFeed(1f);
        }
    }
}
