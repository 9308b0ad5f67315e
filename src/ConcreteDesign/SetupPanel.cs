using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ConcreteDesign
{
    public partial class SetupPanel : DevExpress.XtraEditors.XtraUserControl
    {
        #region Methods
        /// <summary>
        /// Prints the beam report into the shared ReportWriter. The setup part (headings, drawings,
        /// strength table, section figures and loads) is written only when Canvas is not
        /// PrintingSystem.Graph. The verdict part after that block always runs, except when the
        /// metafile cannot be created.
        /// </summary>
        private void RenderBeamReport(GalveZo.Berekening_Module302 calc)
        {
            // ***************************************************************************************
            // ***************************** SETUP TABEL *********************************************
            // ***************************************************************************************
            Calculation = calc.module;
            MainForm.ReportWriter print = AppConstants.MainForm.Builder;
            LanguageStrings Res = AppConstants.MainForm.translator;

            // 0.3 mm at the 100/25.4 factor used below (0.3 * 3.937008 = 1.1811024). It is set
            // before any cells are written so every table border uses it.
            print.Canvas.BorderWidth = 1.1811024F;

            if (print.Canvas != print.PrintingSystem.Graph)
            {
                // With the option set, each beam starts on a new page. Otherwise only 15 lines are
                // kept together so the heading is not left alone at a page foot.
                if (AppConstants.MainForm.OptionsForm.PageBreakCheck.Checked)
                {
                    AppConstants.MainForm.InsertPageBreak();
                }
                else
                {
                    print.KeepLines(15);
                }
                print.NewLine(2);
                print.SetFont(AppConstants.MainForm.HeadingFont);
                print.WriteText(string.Format(StringTable.GetFormat(33599), Res.GetText(4598).ToUpper(), calc.omschrijving), true, "");
                print.NewLine(2);
                print.SetFont(AppConstants.MainForm.SubHeadingFont);
                print.WriteText((Res.GetText(44)));
                print.NewLine(1);

                float h_afb =      100F;
                float w_afb =      150F;
                // Millimetres to hundredths of an inch: 100 mm gives 393.70 and 150 mm gives
                // 590.55.
                float h_afb_dpi =  h_afb * 100 / 25.4F;
                float w_afb_dpi =  w_afb * 100 / 25.4F;
                float wpag =      print.Canvas.ClientPageSize.Width;
                // The image is capped at the printable width. A page narrower than 590.55 units
                // gets an image exactly as wide as the page, while the height stays at 393.70.
                w_afb_dpi =  Math.Min(wpag, w_afb_dpi);

                print.SetPositionX(0);
                SetImageSize(w_afb_dpi, h_afb_dpi);
                print.InsertImage(AppConstants.MainForm.MetafilePath);
                print.NewLine(1);
                print.SetFont(AppConstants.MainForm.BodyFont);
                string s = string.Format(StringTable.GetFormat(330043), Res.GetText(5201), Calculation.m_dagmaat);
                s += string.Format(StringTable.GetFormat(330084), Res.GetText(5202), Calculation.m_opleglengte);
                print.WriteText(s);
                print.NewLine(1);
                s = string.Format(StringTable.GetFormat(330043), Res.GetText(5203), Calculation.m_hoh);
                s += string.Format(StringTable.GetFormat(330084), Res.GetText(5521), Calculation.m_dikte_vloerhout);
                print.WriteText(s);
                print.NewLine(1);
                print.NewLine(2);

                GalveZo.IProfile c  = Calculation.m_prof;
                AppConstants.MainForm.SaveProfile(c);
                ConcreteCoverForm h =  AppConstants.MainForm.CurrentProfile;
                print.NewLine(1);

                float w_1 =  75F;
                float h_1=    50F;
                if (c.m_concrete != null)
                {
                    // Sections more than twice as wide as high get a larger 100 x 75 mm drawing
                    // instead of 75 x 50 mm.
                    if (c.m_concrete.m_b > 2*c.m_concrete.m_h)
                    {
                        w_1 =    100F;
                        h_1 =    75F;
                    }
                }

                float h_1_dpi =    h_1 * 100 / 25.4F;
                float w_1_dpi =    w_1 * 100 / 25.4F;

                // Lines to keep together: drawing height in font lines plus 3, truncated. For
                // example, 196.85 units with a font height of 16 gives 12.3 + 3 = 15.3, so 15.
                int n_1 = (int)(h_1_dpi / print.Canvas.Font.GetHeight() + 3);

                // Keeps the description, the drawing and the lines after it on one page.
                print.KeepLines(n_1);
                print.SetFont(AppConstants.MainForm.LabelFont);
                print.WriteText((c.m_desc));
                print.NewLine(1);

                float x;
                float y;
                float w;
                float l;
                float w1;
                float x1;
                float y1;
                float y21;
                float w21;

                System.Drawing.Imaging.Metafile mf = null;
                System.Drawing.Graphics G1 = CreateGraphics();
                IntPtr hdc1 = G1.GetHdc();
                // Clears the shared metafile before a new one is recorded onto the same
                // MetafilePath. The logo image above was already inserted from that path, so
                // reordering these steps changes which picture lands where.
                AppConstants.MainForm.ClearMetafile();
                try
                {
                    // On failure the HDC is released and the method returns at once. The verdict
                    // section, infoLabel and placeholderImage are then left untouched for this
                    // calculation.
                    mf = new System.Drawing.Imaging.Metafile(AppConstants.MainForm.MetafilePath, hdc1);
                }
                catch (Exception ex1)
                {
                    MessageBox.Show(ex1.Message);
                    G1.ReleaseHdc(hdc1);
                    G1.Dispose();
                    return;
                }
                Graphics G = Graphics.FromImage(mf);
                G.CompositingQuality = CompositingQuality.HighQuality;

                if (h.ActiveTab != MaterialType.Timber)
                {
                    h.DrawProfileOutline(G, w_1_dpi, h_1_dpi, DrawMode.Refresh, true);
                }
                else
                {
                    h.DrawSection(G, w_1_dpi, h_1_dpi, DrawMode.Refresh, true, false);
                }

                G.Dispose();
                mf.Dispose();
                G1.ReleaseHdc(hdc1);
                G1.Dispose();

                wpag = print.Canvas.ClientPageSize.Width;
                wpag = Math.Min(wpag, w_1_dpi);

                print.InsertImage(AppConstants.MainForm.MetafilePath);
                print.EndImage(true);
                print.NewLine(1);
                print.SetFont(AppConstants.MainForm.BodyFont);

                //START FUNCTIE
                l = 102.362206F;
                // Positions are millimetres times 100/25.4. l = 26 mm (value column width), w = 12
                // mm, y = 50 mm, spacer 4 mm, x1 = 105 mm. So y1 = 62 mm, y21 = 62 + 26 + 4 = 92
                // mm, w1 = 117 mm and w21 = 147 mm. The left pair uses x, y, y1, y21 and the right
                // pair x1, w1, w21.
                w = 47.244095F;
                x = 0;
                y = 196.85039F;
                y1 =  y + w;
                y21 =  y1 + l + 15.748032F;
                x1 =  413.38583F;
                w1 =  x1 + w;
                w21 =  w1 + l + 15.748032F;

                // 100/25.4, the same millimetre factor used above, so n * row_col_header_h is n
                // millimetres.
                float row_col_header_h =  3.937008F;

                print.SetEmphasis(false);

                En1995Model bench = AppConstants.MainForm.CalcEngine;
                // The list order is the row print order. Each entry also selects its row in rows
                // by enum value.
                List<En1995Model.LoadDuration> row_select = new List<En1995Model.LoadDuration>();
                row_select.Add(En1995Model.LoadDuration.Permanent);
                row_select.Add(En1995Model.LoadDuration.MediumTerm);
                row_select.Add(En1995Model.LoadDuration.ShortTerm);

                // Shape 6 takes its thickness from m_tf1, every other shape from m_h.
                double t_maat  =  c.m_shape == 6 ? c.m_tf1 : c.m_h;
                double b_maat = c.m_b1;
                En1995Model.StrengthClass sterkteklasse = c.m_timber.m_sterkteklasse;
                En1995Model.MaterialType materiaal_type = c.m_timber.m_materiaal_type;
                En1995Model.ClimateClass klimaatklasse = c.m_timber.m_klimaatklasse;

                bool ok_balk_tabel = bench.CheckSection(sterkteklasse,
                    materiaal_type,
                    klimaatklasse,
                    En1995Model.LoadDuration.MediumTerm,
                    t_maat,
                    b_maat);

                // Clears results held by the shared CalcEngine, so rows and the bench properties
                // read below come only from this section.
                bench.ResetResults();

                // Rows are looked up further down as rows[(int)LoadDuration]. The returned list
                // must therefore have an entry at the position of every enum value listed in
                // row_select, or the indexer throws.
                List<En1995Model.ElementResult> rows = bench.ComputeResults( sterkteklasse,
                    materiaal_type,
                    klimaatklasse,
                    t_maat,
                    b_maat,
                    0,
                    0);

                print.SetEmphasis(false);
                float w_col1 =  x * row_col_header_h;

                print.SetFont(AppConstants.MainForm.LabelFont);
                print.WriteText(x, string.Format(StringTable.GetFormat(2693), Res.GetText(1222)));

                print.NewLine(1);
                print.SetFont(AppConstants.MainForm.BodyFont);
                print.WriteText(x, string.Format(StringTable.GetFormat(2693), Res.GetText(1030000)));
                print.WriteText(y, string.Format(StringTable.GetFormat(2693), bench.StrengthClassName(sterkteklasse)));

                print.NewLine(1);
                print.WriteText(x, string.Format(StringTable.GetFormat(2693), Res.GetText(1030002)));
                // The climate class enum is zero-based, so the printed number is one higher: the
                // first value prints as 1.
                s = string.Format(StringTable.GetFormat(2693), (int)klimaatklasse + 1);
                print.WriteText(y, s);
                print.NewLine(1);
                print.WriteText(x, string.Format(StringTable.GetFormat(2693), Res.GetText(1030003)));
                print.WriteText(y, string.Format(StringTable.GetFormat(2693),
                                                                         bench.LoadDurationName(Calculation.m_prof.m_timber.m_belastingsduurklasse)));

                print.NewLine(1);
                print.WriteText(x, string.Format(StringTable.GetFormat(2693), Res.GetText(1030001)));
                s = string.Format(StringTable.GetFormat(330363), bench.MaterialTypeName(materiaal_type), bench.GammaM);

                s += string.Format(StringTable.GetFormat(330408), bench.Kdef);
                // The size factor text is appended only when the engine reports one.
                if (bench.HasSizeFactor)
                {
                    s += string.Format(StringTable.GetFormat(330447), bench.SizeFactor);
                }
                print.WriteText(y, s);
                print.NewLine(1);
                print.WriteText(x, Res.GetText(210));
                print.WriteText(y, StringTable.GetFormat(62156));
                print.WriteText(y1, StringTable.GetFormat(62318));
                s = string.Format(StringTable.GetFormat(317744), h.ElasticModulus);
                print.SetColumn(l, StringAlignment.Far);
                print.WriteText(s);
                print.WriteText(y21, StringTable.GetFormat(317761));
                print.NewLine(2);

                // Column widths 40, 20 and 90 mm plus a 1 mm separator. The 90 mm band is split
                // into six 15 mm strength columns.
                float w1_1 = 40 * row_col_header_h;
                float w1_2 = 20 * row_col_header_h;
                float w1_3 = 90 * row_col_header_h;
                float w_sep =  1 * row_col_header_h;
                // Three header rows plus one row per load duration, so the whole table stays on
                // one page.
                print.KeepLines(3 + row_select.Count);
                w_col1 = w1_1 + w1_2 + w_sep;
                print.WriteCell(w1_1, (""), StringAlignment.Near, DevExpress.XtraPrinting.BorderSide.None); //Header of columns
                print.WriteCell(w1_2, (""), StringAlignment.Near, DevExpress.XtraPrinting.BorderSide.None); //Header of columns
                print.WriteCell(w_sep, (""), StringAlignment.Near, DevExpress.XtraPrinting.BorderSide.Left); //Header of columns

                // Header captions start half a column (7.5 mm) to the right of the value cells, at
                // 61 + 7.5 = 68.5 mm, and then step 15 mm each.
                w_col1 = w_col1 + w1_3 / 6 / 2;
                print.SetPositionX(w_col1);
                print.WriteCell(w1_3 / 6, string.Format(StringTable.GetFormat(330482)), StringAlignment.Center, DevExpress.XtraPrinting.BorderSide.None);//Header of columns
                w_col1 = w_col1 + w1_3 / 6;
                print.SetPositionX(w_col1);
                print.WriteCell(w1_3 / 6, string.Format(StringTable.GetFormat(330495)));//Header of columns
                w_col1 = w_col1 + w1_3 / 6;
                print.SetPositionX(w_col1);
                print.WriteCell(w1_3 / 6, string.Format(StringTable.GetFormat(330512)));//Header of columns
                w_col1 = w_col1 + w1_3 / 6;
                print.SetPositionX(w_col1);
                print.WriteCell(w1_3 / 6, string.Format(StringTable.GetFormat(330531)));//Header of columns
                w_col1 = w_col1 + w1_3 / 6;
                print.SetPositionX(w_col1);
                print.WriteCell(w1_3 / 6, string.Format(StringTable.GetFormat(330548)));//Header of columns
                w_col1 = w_col1 + w1_3 / 6;
                print.SetPositionX(w_col1);
                print.WriteCell(w1_3 / 6, string.Format(StringTable.GetFormat(330567)));//Header of columns

                print.NewLine(1);
                print.WriteCell(w1_1, (""), StringAlignment.Near, DevExpress.XtraPrinting.BorderSide.None);
                print.WriteCell(w1_2, (""), StringAlignment.Near, DevExpress.XtraPrinting.BorderSide.None);
                print.WriteCell(w_sep, (""), StringAlignment.Near, DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top); //Header of columns
                print.WriteCell(w1_3 / 6, string.Format(StringTable.GetFormat(35501), bench.BendingStrength), StringAlignment.Far, DevExpress.XtraPrinting.BorderSide.Top); //Header of columns
                print.WriteCell(w1_3 / 6, string.Format(StringTable.GetFormat(35501), bench.TensionStrength));
                print.WriteCell(w1_3 / 6, string.Format(StringTable.GetFormat(35501), bench.TensionStrength90));
                print.WriteCell(w1_3 / 6, string.Format(StringTable.GetFormat(35501), bench.CompressionStrength));
                print.WriteCell(w1_3 / 6, string.Format(StringTable.GetFormat(35501), bench.CompressionStrength90));
                print.WriteCell(w1_3 / 6, string.Format(StringTable.GetFormat(35501), bench.ShearStrength));

                // Unit text just past the last strength column, at 40 + 20 + 1 + 90 = 151 mm.
                w_col1 = w1_1 + w1_2 + w_sep + w1_3;
                print.SetEmphasis(false);
                print.WriteText(w_col1, StringTable.GetFormat(317761));
                
                print.NewLine(1);
                w_col1 = w1_1 + w1_2 + w_sep;
                print.WriteCell(w1_1, string.Format(StringTable.GetFormat(2693), Res.GetText(1030003)), StringAlignment.Near, DevExpress.XtraPrinting.BorderSide.None); //Header of columns
                print.WriteCell(w1_2, StringTable.GetFormat(330580), StringAlignment.Near, DevExpress.XtraPrinting.BorderSide.None); //Header of columns
                // Puts the separator cell back at 60 mm, the same x as on the other header rows,
                // so the left border lines up.
                print.SetPositionX(w1_1+w1_2);
                print.WriteCell(w_sep, (""), StringAlignment.Near, DevExpress.XtraPrinting.BorderSide.Left); //Header of columns
                w_col1 = w_col1 + w1_3 / 6 / 2;
                
                print.SetPositionX(w_col1);
                print.WriteCell(w1_3 / 6, string.Format(StringTable.GetFormat(330593)), StringAlignment.Center, DevExpress.XtraPrinting.BorderSide.None); //Header of columns
                w_col1 = w_col1 + w1_3 / 6;
                print.SetPositionX(w_col1);
                print.WriteCell(w1_3 / 6, string.Format(StringTable.GetFormat(330606)));//Header of columns
                w_col1 = w_col1 + w1_3 / 6;
                print.SetPositionX(w_col1);
                print.WriteCell(w1_3 / 6, string.Format(StringTable.GetFormat(330623)));//Header of columns
                w_col1 = w_col1 + w1_3 / 6;
                print.SetPositionX(w_col1);
                print.WriteCell(w1_3 / 6, string.Format(StringTable.GetFormat(330642)));//Header of columns
                w_col1 = w_col1 + w1_3 / 6;
                print.SetPositionX(w_col1);
                print.WriteCell(w1_3 / 6, string.Format(StringTable.GetFormat(330659)));//Header of columns
                w_col1 = w_col1 + w1_3 / 6;
                print.SetPositionX(w_col1);
                print.WriteCell(w1_3 / 6, string.Format(StringTable.GetFormat(330678)));//Header of columns

                print.NewLine(1);

                // The first data row gets a top border and the last a bottom border. b is reset to
                // None after each row, so with three rows the middle row has neither. A single row
                // gets both.
                DevExpress.XtraPrinting.BorderSide b = DevExpress.XtraPrinting.BorderSide.Top;
                for (int r_index = 0; r_index < row_select.Count; r_index++)
                {
                    if (r_index == row_select.Count - 1)
                    {
                        b = b | DevExpress.XtraPrinting.BorderSide.Bottom;
                    }
                    print.WriteCell(w1_1, string.Format(StringTable.GetFormat(2693), bench.LoadDurationName(row_select[r_index])), StringAlignment.Near, b);
                    // Equal kmod bounds print one value. Otherwise both bounds are printed as a
                    // range.
                    if (rows[(int)row_select[r_index]].KmodHigh == rows[(int)row_select[r_index]].KmodLow)
                    {
                        print.WriteCell(w1_2, string.Format(StringTable.GetFormat(35501), rows[(int)row_select[r_index]].KmodLow), StringAlignment.Near);
                    }
                    else
                    {
                        print.WriteCell(w1_2, string.Format(StringTable.GetFormat(330691), (object)rows[(int)row_select[r_index]].KmodLow, (object)rows[(int)row_select[r_index]].KmodHigh), StringAlignment.Near);
                    }
                    print.WriteCell(w_sep, (""), StringAlignment.Near, DevExpress.XtraPrinting.BorderSide.Left | b);
                    print.WriteCell(w1_3 / 6, string.Format(StringTable.GetFormat(35501), (object)rows[(int)row_select[r_index]].DesignBending), StringAlignment.Far, b);
                    print.WriteCell(w1_3 / 6, string.Format(StringTable.GetFormat(35501), (object)rows[(int)row_select[r_index]].DesignTension));
                    print.WriteCell(w1_3 / 6, string.Format(StringTable.GetFormat(35501), (object)rows[(int)row_select[r_index]].DesignTension90));
                    print.WriteCell(w1_3 / 6, string.Format(StringTable.GetFormat(35501), (object)rows[(int)row_select[r_index]].DesignCompression));
                    print.WriteCell(w1_3 / 6, string.Format(StringTable.GetFormat(35501), (object)rows[(int)row_select[r_index]].DesignCompression90));
                    print.WriteCell(w1_3 / 6, string.Format(StringTable.GetFormat(35501), (object)rows[(int)row_select[r_index]].DesignShear));


                    // The unit text is printed only on the first data row.
                    if (r_index == 0)
                    {
                        w_col1 = w1_1 + w1_2 + w_sep + w1_3;
                        print.SetEmphasis(false);
                        print.WriteText(w_col1, (StringTable.GetFormat(317761)));
                        
                    }

                    b = DevExpress.XtraPrinting.BorderSide.None;
                    print.NewLine(1);

                }

                print.NewLine(1);

                print.SetEmphasis(false);

                print.KeepLines(5);
                print.WriteText(x, Res.GetText(1030012));
                print.WriteText(y, StringTable.GetFormat(330728));
                print.WriteText(y1, StringTable.GetFormat(62318));
                s = string.Format(StringTable.GetFormat(317744), bench.E0Mean);
                print.SetColumn(l, StringAlignment.Far);
                print.WriteText(s);
                print.WriteText(y21, StringTable.GetFormat(330745));
                print.WriteText(x1, StringTable.GetFormat(330760));
                print.WriteText(w1, StringTable.GetFormat(62318));
                s = string.Format(StringTable.GetFormat(317744), bench.E005);
                print.SetColumn(l, StringAlignment.Far);
                print.WriteText(s);
                print.WriteText(w21, StringTable.GetFormat(330745));
                print.NewLine(1);
                print.WriteText(x, Res.GetText(1030013));
                print.WriteText(y, StringTable.GetFormat(330771));
                print.WriteText(y1, StringTable.GetFormat(62318));
                s = string.Format(StringTable.GetFormat(317744), (bench.InstantStiffness * 1000));
                print.SetColumn(l, StringAlignment.Far);
                print.WriteText(s);
                print.WriteText(y21, StringTable.GetFormat(317761));
                print.WriteText(x1, StringTable.GetFormat(330790));
                print.WriteText(w1, StringTable.GetFormat(62318));
                s = string.Format(StringTable.GetFormat(317744), (bench.InstantStiffness05 * 1000));
                print.SetColumn(l, StringAlignment.Far);
                print.WriteText(s);
                print.WriteText(w21, StringTable.GetFormat(317761));
                print.NewLine(1);

                print.WriteText(x, Res.GetText(1030013) + string.Format(StringTable.GetFormat(330811), Res.GetText(4716)));
                print.WriteText(y, StringTable.GetFormat(330824));
                print.WriteText(y1, StringTable.GetFormat(62318));
                // Instant stiffness divided by 1 + Kdef. For example, 2.0 with Kdef 0.6 gives 2000
                // / 1.6 = 1250 after the * 1000 scaling.
                s = string.Format(StringTable.GetFormat(317744), (bench.InstantStiffness * 1000 / (1 + bench.Kdef)));
                print.SetColumn(l, StringAlignment.Far);
                print.WriteText(s);
                print.WriteText(y21, StringTable.GetFormat(317761));
                print.WriteText(x1, StringTable.GetFormat(330841));
                print.WriteText(w1, StringTable.GetFormat(62318));
                s = string.Format(StringTable.GetFormat(317744), (bench.InstantStiffness05 * 1000 / (1 + bench.Kdef)));
                print.SetColumn(l, StringAlignment.Far);
                print.WriteText(s);
                print.WriteText(w21, StringTable.GetFormat(317761));
                print.NewLine(1);

                print.WriteText(x, Res.GetText(1030013));
                print.WriteText(y, StringTable.GetFormat(330860));
                print.WriteText(y1, StringTable.GetFormat(62318));
                s = string.Format(StringTable.GetFormat(317744), (bench.ShearStiffness * 1000));
                print.SetColumn(l, StringAlignment.Far);
                print.WriteText(s);
                print.WriteText(y21, StringTable.GetFormat(317761));
                print.WriteText(x1, StringTable.GetFormat(330875));
                print.WriteText(w1, StringTable.GetFormat(62318));
                s = string.Format(StringTable.GetFormat(317744), (bench.ShearStiffness05 * 1000));
                print.SetColumn(l, StringAlignment.Far);
                print.WriteText(s);
                print.WriteText(w21, StringTable.GetFormat(317761));
                print.NewLine(1);

                print.WriteText(x, Res.GetText(1030015));
                print.WriteText(y, StringTable.GetFormat(330888));
                print.WriteText(y1, StringTable.GetFormat(62318));
                s = string.Format(StringTable.GetFormat(317744), (bench.SectionArea * 1000));
                print.SetColumn(l, StringAlignment.Far);
                print.WriteText(s);
                print.WriteText(y21, StringTable.GetFormat(317761));
                print.WriteText(x1, StringTable.GetFormat(330903));
                print.WriteText(w1, StringTable.GetFormat(62318));
                s = string.Format(StringTable.GetFormat(317744), (bench.SectionModulus * 1000));
                print.SetColumn(l, StringAlignment.Far);
                print.WriteText(s);
                print.WriteText(w21, StringTable.GetFormat(317761));
                print.NewLine(2);

                ContourOffsetter shear_result = h.results;
                // Force divided by the larger of the two signed distances from centre to top and
                // centre to bottom. For example, force 12 with distances 40 and 60 gives 12 / 60 =
                // 0.2. If both distances are zero, the double division yields Infinity or NaN, not
                // an exception.
                double ft_r90  =  shear_result.TensionForce / (Math.Max(shear_result.TensionTop - shear_result.TensionCentre, shear_result.TensionCentre - shear_result.TensionBottom));
                double fc_r90  =  shear_result.CompressionForce / (Math.Max(shear_result.CompressionTop - shear_result.CompressionCentre, shear_result.CompressionCentre - shear_result.CompressionBottom));

                print.KeepLines(5);
                print.WriteText(x, Res.GetText(153));
                print.WriteText(y, StringTable.GetFormat(317800));
                print.WriteText(y1, StringTable.GetFormat(62318));
                s = string.Format(StringTable.GetFormat(317779), (shear_result.CompressionCentre - shear_result.CompressionBottom));
                print.SetColumn(l, StringAlignment.Far);
                print.WriteText(s);
                print.WriteText(y21, StringTable.GetFormat(188654));
                print.WriteText(x1, StringTable.GetFormat(317813));
                print.WriteText(w1, StringTable.GetFormat(62318));
                s = string.Format(StringTable.GetFormat(317779), (shear_result.TensionCentre - shear_result.TensionBottom));
                print.SetColumn(l, StringAlignment.Far);
                print.WriteText(s);
                print.WriteText(w21, StringTable.GetFormat(188654));
                print.NewLine(1);

                print.WriteText(x, Res.GetText(154));
                print.WriteText(y, StringTable.GetFormat(317826));
                print.WriteText(y1, StringTable.GetFormat(62318));
                s = string.Format(StringTable.GetFormat(317779), (shear_result.CompressionCentre - shear_result.CompressionTop));
                print.SetColumn(l, StringAlignment.Far);
                print.WriteText(s);
                print.WriteText(y21, StringTable.GetFormat(188654));
                print.WriteText(x1, StringTable.GetFormat(317839));
                print.WriteText(w1, StringTable.GetFormat(62318));
                s = string.Format(StringTable.GetFormat(317779), (shear_result.TensionCentre - shear_result.TensionTop));
                print.SetColumn(l, StringAlignment.Far);
                print.WriteText(s);
                print.WriteText(w21, StringTable.GetFormat(188654));
                print.NewLine(1);

                print.KeepLines(5);
                print.WriteText(x, Res.GetText(155));
                print.WriteText(y, StringTable.GetFormat(317852));
                print.WriteText(y1, StringTable.GetFormat(62318));
                s = string.Format(StringTable.GetFormat(317779), 0);
                print.SetColumn(l, StringAlignment.Far);
                print.WriteText(s);
                print.WriteText(y21, StringTable.GetFormat(188654));
                print.WriteText(x1, StringTable.GetFormat(317861));
                print.WriteText(w1, StringTable.GetFormat(62318));
                s = string.Format(StringTable.GetFormat(317779), 0);
                print.SetColumn(l, StringAlignment.Far);
                print.WriteText(s);
                print.WriteText(w21, StringTable.GetFormat(188654));
                print.NewLine(1);

                print.WriteText(x, Res.GetText(117) + StringTable.GetFormat(173688) + Res.GetText(118));
                print.WriteText(y, StringTable.GetFormat(3441));
                print.WriteText(y1, StringTable.GetFormat(62318));
                s = string.Format(StringTable.GetFormat(317779), shear_result.CombinedValue);
                print.SetColumn(l, StringAlignment.Far);
                print.WriteText(s);
                print.WriteText(y21, StringTable.GetFormat(317883));
                print.WriteText(x1, StringTable.GetFormat(60674));
                print.WriteText(w1, StringTable.GetFormat(62318));
                s = string.Format(StringTable.GetFormat(318046), Calculation.m_prof.m_gew);
                print.SetColumn(l, StringAlignment.Far);
                print.WriteText(s);
                print.WriteText(w21, StringTable.GetFormat(317894));
                print.NewLine(1);

                print.KeepLines(5);
                print.WriteText(x, Res.GetText(156));
                print.WriteText(y, StringTable.GetFormat(317903));
                print.WriteText(y1, StringTable.GetFormat(62318));
                s = string.Format(StringTable.GetFormat(317744), (shear_result.StressTop));
                print.SetColumn(l, StringAlignment.Far);
                print.WriteText(s);
                print.WriteText(y21, StringTable.GetFormat(317925));
                print.WriteText(x1, StringTable.GetFormat(317936));
                print.WriteText(w1, StringTable.GetFormat(62318));
                s = string.Format(StringTable.GetFormat(317744), (shear_result.StressBottom));
                print.SetColumn(l, StringAlignment.Far);
                print.WriteText(s);
                print.WriteText(w21, StringTable.GetFormat(317925));
                print.NewLine(1);

                print.WriteText(x, Res.GetText(157));
                print.WriteText(y, StringTable.GetFormat(317945));
                print.WriteText(y1, StringTable.GetFormat(62318));
                s = string.Format(StringTable.GetFormat(317744), (shear_result.TensionForce));
                print.SetColumn(l, StringAlignment.Far);
                print.WriteText(s);
                print.WriteText(y21, StringTable.GetFormat(317967));
                print.WriteText(x1, StringTable.GetFormat(317978));
                print.WriteText(w1, StringTable.GetFormat(62318));
                s = string.Format(StringTable.GetFormat(317744), (shear_result.CompressionForce));
                print.SetColumn(l, StringAlignment.Far);
                print.WriteText(s);
                print.WriteText(w21, StringTable.GetFormat(317967));
                print.NewLine(1);

                print.KeepLines(5);
                print.WriteText(x, Res.GetText(158));
                print.WriteText(y, StringTable.GetFormat(317987));
                print.WriteText(y1, StringTable.GetFormat(62318));
                s = string.Format(StringTable.GetFormat(317779), (shear_result.StrainTop));
                print.SetColumn(l, StringAlignment.Far);
                print.WriteText(s);
                print.WriteText(y21, StringTable.GetFormat(188654));
                print.WriteText(x1, StringTable.GetFormat(317996));
                print.WriteText(w1, StringTable.GetFormat(62318));
                s = string.Format(StringTable.GetFormat(317779), (shear_result.StrainBottom));
                print.SetColumn(l, StringAlignment.Far);
                print.WriteText(s);
                print.WriteText(w21, StringTable.GetFormat(188654));
                print.NewLine(1);

                print.KeepLines(5);
                print.WriteText(x, Res.GetText(159));
                print.WriteText(y, StringTable.GetFormat(318005));
                print.WriteText(y1, StringTable.GetFormat(62318));
                s = string.Format(StringTable.GetFormat(317744), (ft_r90));
                print.SetColumn(l, StringAlignment.Far);
                print.WriteText(s);
                print.WriteText(y21, StringTable.GetFormat(317925));
                print.WriteText(x1, StringTable.GetFormat(318020));
                print.WriteText(w1, StringTable.GetFormat(62318));
                s = string.Format(StringTable.GetFormat(317744), (fc_r90));
                print.SetColumn(l, StringAlignment.Far);
                print.WriteText(s);
                print.WriteText(w21, StringTable.GetFormat(317925));
                print.NewLine(1);

                // The eccentric moment, reduced forces and reduced strains are printed only when
                // |Eccentricity| exceeds 0.1. For example, 0.05 is skipped and -0.2 is printed.
                if (Math.Abs(shear_result.Eccentricity) > 0.1)
                {
                    print.WriteText(x, Res.GetText(123));
                    print.WriteText(y, StringTable.GetFormat(318035));
                    print.WriteText(y1, StringTable.GetFormat(62318));
                    s = string.Format(StringTable.GetFormat(317744), shear_result.EccentricMoment);
                    print.SetColumn(l, StringAlignment.Far);
                    print.WriteText(s);
                    print.WriteText(y21, StringTable.GetFormat(317925));
                    print.WriteText(x1, Res.GetText(212));
                    print.WriteText(w1, StringTable.GetFormat(62318));
                    s = string.Format(StringTable.GetFormat(318046), shear_result.Eccentricity);
                    print.SetColumn(l, StringAlignment.Far);
                    print.WriteText(s);
                    print.WriteText(w21, Res.GetText(213));
                    print.NewLine(1);

                    print.KeepLines(5);
                    print.WriteText(x, Res.GetText(157));
                    print.WriteText(y, StringTable.GetFormat(318069));
                    print.WriteText(y1, StringTable.GetFormat(62318));
                    s = string.Format(StringTable.GetFormat(317744), (shear_result.ReducedTensionForce));
                    print.SetColumn(l, StringAlignment.Far);
                    print.WriteText(s);
                    print.WriteText(y21, StringTable.GetFormat(317967));
                    print.WriteText(x1, StringTable.GetFormat(318082));
                    print.WriteText(w1, StringTable.GetFormat(62318));
                    s = string.Format(StringTable.GetFormat(317744), (shear_result.ReducedCompressionForce));
                    print.SetColumn(l, StringAlignment.Far);
                    print.WriteText(s);
                    print.WriteText(w21, StringTable.GetFormat(317967));
                    print.NewLine(1);
                    print.WriteText(x, Res.GetText(158));
                    print.WriteText(y, StringTable.GetFormat(318095));
                    print.WriteText(y1, StringTable.GetFormat(62318));
                    s = string.Format(StringTable.GetFormat(317779), (shear_result.ReducedStrainTop));
                    print.SetColumn(l, StringAlignment.Far);
                    print.WriteText(s);
                    print.WriteText(y21, StringTable.GetFormat(188654));
                    print.WriteText(x1, StringTable.GetFormat(318108));
                    print.WriteText(w1, StringTable.GetFormat(62318));
                    s = string.Format(StringTable.GetFormat(317779), (shear_result.ReducedStrainBottom));
                    print.SetColumn(l, StringAlignment.Far);
                    print.WriteText(s);
                    print.WriteText(w21, StringTable.GetFormat(188654));
                    print.NewLine(1);
                }

                print.NewLine(1);

                print.KeepLines(7);
                print.SetFont(AppConstants.MainForm.SubHeadingFont);
                print.WriteText(Res.GetText(3503));
                print.NewLine(1);
                print.SetFont(AppConstants.MainForm.BodyFont);
                print.WriteText(Res.GetText(177));
                print.NewLine(1);
                s = string.Format(StringTable.GetFormat(335646), Res.GetText(5220), Calculation.m_eg);
                if (!Calculation.m_bscheiding_verplaatsbaar)
                {
                    s += string.Format(StringTable.GetFormat(335709), Res.GetText(5221), Calculation.m_scheiding);
                }
                print.WriteText(s);
                print.NewLine(1);
                s = string.Format(StringTable.GetFormat(335646), Res.GetText(5208), Calculation.m_eg_plafond);
                s += string.Format(StringTable.GetFormat(335709), Res.GetText(5222), Calculation.m_overig);
                print.WriteText(s);

                print.NewLine(1);
                s = string.Format(StringTable.GetFormat(335784), Calculation.m_gk);
                print.WriteText(s);
                print.NewLine(2);
                print.WriteText(Res.GetText(5213));
                print.NewLine(1);
                // Fixed separation puts qk and Qk on one line. Movable separation adds the
                // separation load to the qk line and moves Qk to its own line.
                if (!Calculation.m_bscheiding_verplaatsbaar)
                {

                    s = string.Format(StringTable.GetFormat(335646), StringTable.GetFormat(331032), Calculation.m_qk);
                    s += string.Format(StringTable.GetFormat(331041), StringTable.GetFormat(331094), Calculation.m_Qk);
                    print.WriteText(s);
                }
                else
                {
                    s = string.Format(StringTable.GetFormat(335646), StringTable.GetFormat(331032), Calculation.m_qk);
                    s += string.Format(StringTable.GetFormat(335709), Res.GetText(5221), Calculation.m_scheiding);
                    print.WriteText(s);
                    print.NewLine(1);
                    s = string.Format(StringTable.GetFormat(335849), StringTable.GetFormat(331094), Calculation.m_Qk);
                    print.WriteText(s);
                }
                print.NewLine(2);
            }

            // Runs for both paths of the check on Canvas above. Keeps the heading with the first
            // ten lines of the results.
            print.KeepLines(10);
            print.SetFont(AppConstants.MainForm.HeadingFont);
            print.NewLine(2);
            print.WriteText(Res.GetText(180).ToUpper() + StringTable.GetFormat(3571) + Res.GetText(695));
            print.SetFont(AppConstants.MainForm.BodyFont);
            print.NewLine(2);

            AppConstants.MainForm.LogFourthDetail();
            AppConstants.MainForm.BuildReportPages(Calculation.Res.ReportLines);
            bool beam_max_out_of_range = AppConstants.MainForm.OptionCheckItem.Checked;
            // Res.Checks is read only after Evaluate. The option item's checked state is passed
            // straight through.
            Calculation.Evaluate(beam_max_out_of_range);

            if (Calculation.Res.Checks.Count > 0)
            {
                // After sorting with NamedValue.CompareTo, element 0 drives the info label, the
                // status icon and the printed verdict. Changing the sort order changes which check
                // is reported.
                Calculation.Res.Checks.Sort(delegate(NamedValue wsv1, NamedValue wsv2) { return wsv2.Value.CompareTo(wsv1.Value); });
                string sL = "";
                // A value of exactly 99999 leaves the figure text empty, so only the check name
                // appears in the label.
                if (Calculation.Res.Checks[0].Value != 99999)
                {
                    sL = string.Format(StringTable.GetFormat(192270),
                                               Calculation.Res.Checks[0].Value);
                }
                // Both format strings are removed from the check name before it is shown in the
                // label.
                AppConstants.MainForm.infoLabel.Text = string.Format(StringTable.GetFormat(192315),
                                                                                                                                            sL,
                                                                                                                                            Calculation.Res.Checks[0].Name.Replace(StringTable.GetFormat(102423), "")
                                                                                                                                                                 .Replace(StringTable.GetFormat(192328), ""));

                // The icon follows Kind, while the printed verdict below follows Value. Each uses
                // its own test.
                AppConstants.MainForm.placeholderImage.Image = Calculation.Res.Checks[0].Kind == 0 ? StatusIcons.bOk : StatusIcons.bCritical;

                print.SetFont(AppConstants.MainForm.HeadingFont);
                // A value up to and including 1 takes the first wording. Anything above 1 is
                // printed in bold with the accent colour.
                if (Calculation.Res.Checks[0].Value <= 1)
                {
                    print.WriteText(string.Format(StringTable.GetFormat(192331),
                                                                                                         Res.GetText(5100),
                                                                                                         Res.GetText(1030057),
                                                                                                         Res.GetText(4505)));
                }
                else
                {
                    print.SetFont(AppConstants.MainForm.boldFont);
                    print.SetColor(AppConstants.MainForm.accentColor);
                    print.WriteText(string.Format(StringTable.GetFormat(192356),
                                                                                                          Res.GetText(5100),
                                                                                                          Res.GetText(1030057),
                                                                                                          Res.GetText(4506)));
                    // Restores body font and black so text written after the verdict is not bold
                    // or coloured.
                    print.SetFont(AppConstants.MainForm.BodyFont);
                    print.SetColor(Color.Black);
                }
                print.NewLine(1);
            }
            else
            {
                // With no checks, the label shows 0 and 99 with the fixed text, and the icon shows
                // OK.
                AppConstants.MainForm.infoLabel.Text = "";
                AppConstants.MainForm.placeholderImage.Image = null;
                AppConstants.MainForm.infoLabel.Text = string.Format(StringTable.GetFormat(192315),
                                                                                                                                            0,
                                                                                                                                            99,
                                                                                                                                            StringTable.GetFormat(207549));
                AppConstants.MainForm.placeholderImage.Image = StatusIcons.bOk;
            }

            print.NewLine(1);
        }
        #endregion
    }
}
