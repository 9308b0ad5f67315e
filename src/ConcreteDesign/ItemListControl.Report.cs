using System;
using System.Collections.Generic;

namespace ConcreteDesign
{
    public partial class ItemListControl : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Writes the roof member section into the shared report builder. It then sets the main
        /// window's info label and status icon from the governing check.
        /// </summary>
        private void BuildRoofReport(GalveZo.Berekening_Module303 calculation)
        {
            // Module is set first because the rest of the method reads geometry, loads and results
            // from it.
            Module = calculation.module;

            var c1 = AppConstants.MainForm.Builder;
            var ru = AppConstants.MainForm.translator; // language module

            // 0.3 mm converted with 100/25.4 gives about 1.18 units. The same millimetre-to-unit
            // factor is used for every size below.
            c1.Graph.BorderWidth = 0.3f * 100.0f / 25.4f;

            // Everything down to the unity check heading is written only when the builder's
            // current graph is not the printing system's own graph. The unity check part after
            // this block is always written.
            if (c1.Graph != c1.PrintingSystem.Graph)
            {
                // With the page break option on, each member starts on a new page. Otherwise only
                // 15 rows of space are requested.
                if (AppConstants.MainForm.OptionsForm.PageBreakCheck.Checked)
                {
                    AppConstants.MainForm.InsertPageBreak();
                }
                else
                {
                    c1.EnsureSpace(15);
                }

                c1.NewLine(1);
                c1.SetFont(AppConstants.MainForm.HeadingFont);
                c1.WriteText(string.Format(StringTable.GetFormat(33599), ru.Get(4596).ToUpper(), calculation.omschrijving), true, "");
                c1.NewLine(2);

                c1.SetFont(AppConstants.MainForm.SectionFont);
                c1.WriteText(ru.Get(44), false, "");
                c1.NewLine(1);
                // The drawing box is set in millimetres, so 150 × 100 becomes about 590.6 × 393.7
                // units. Only the width is capped to the page.
                float wspec = 150, hspec = 100;

                // image
                float wspec_ = (float)(wspec * 100.0 / 25.4), hspec_ = (float)(hspec * 100.0 / 25.4);
                float width = Math.Min(c1.Graph.ClientPageSize.Width, wspec_);

                c1.SetPosition(0);
                // ExportMetafile writes to MetafilePath and the next line reads that file back.
                // The section drawing below records to the same path, so this image must be
                // inserted before that drawing starts.
                ExportMetafile(width, hspec_);
                c1.InsertMetafile(AppConstants.MainForm.MetafilePath);
                c1.NewLine(1);

                c1.SetFont(AppConstants.MainForm.BodyFont);
                string s = string.Format(StringTable.GetFormat(330043), ru.Get(5201), Module.m_dagmaat);
                s += string.Format(StringTable.GetFormat(330084), ru.Get(5202), Module.m_opleglengte);
                c1.WriteText(s, false, "");
                c1.NewLine(1);
                // Rafter roofs list the count together with the spacing. Other types list the
                // spacing alone.
                if (Module.m_type_dak == RoofType.Rafter)
                {
                    s = string.Format(StringTable.GetFormat(330043), ru.Get(5209), Module.m_n);
                    s += string.Format(StringTable.GetFormat(330084), ru.Get(5203), Module.hoh);
                }
                else
                {
                    s = string.Format(StringTable.GetFormat(330043), ru.Get(5203), Module.hoh);
                }
                c1.WriteText(s, false, "");
                c1.NewLine(1);
                s = string.Format(StringTable.GetFormat(330137), ru.Get(5204), Module.m_dakhelling);
                s += string.Format(StringTable.GetFormat(330176), ru.Get(5215), Module.m_dikte_dakbeschot);
                c1.WriteText(s, false, "");
                c1.NewLine(1);
                s = string.Format(StringTable.GetFormat(330237), ru.Get(5216), Module.m_I_dakbeschot);
                s += string.Format(StringTable.GetFormat(330292), ru.Get(5217), Module.m_E_dakbeschot);
                c1.WriteText(s, false, "");
                c1.NewLine(2);

                var p = Module.m_prof;
                AppConstants.MainForm.SaveProfile(p);
                var g = AppConstants.MainForm.CurrentProfile; // graphics
                c1.NewLine(1);
                float wspec2 = 75, hspec2 = 50;
                // Sections wider than twice their height get a 100 × 75 mm box instead of 75 × 50
                // mm. For example, b = 300 with h = 120 qualifies.
                if (p.m_concrete != null)
                {
                    if (p.m_concrete.m_b > 2 * p.m_concrete.m_h)
                    {
                        wspec2 = 100;
                        hspec2 = 75;
                    }

                }
                float wspec_2 = (float)(wspec2 * 100.0 / 25.4), hspec_2 = (float)(hspec2 * 100.0 / 25.4);
                // The row count is the number of current-font lines the drawing needs, plus 3,
                // truncated. For example, 50 mm is 196.85 units, and with a font height of 15 this
                // gives (int)(13.1 + 3) = 16 rows.
                int rws = (int)(hspec_2 / c1.Graph.Font.GetHeight() + 3);
                c1.EnsureSpace(rws);

                c1.SetFont(AppConstants.MainForm.SubHeadingFont);
                c1.WriteText(p.m_desc, false, "");
                c1.NewLine(1);
                using (var gfx1 = base.CreateGraphics())
                {
                    // The control's device context only serves as the reference device for the new
                    // metafile.
                    var hdc = gfx1.GetHdc();

                    // draw on graphics
                    System.Drawing.Imaging.Metafile mf = null;
                    // PrepareMetafile runs before the Metafile is created on MetafilePath.
                    AppConstants.MainForm.PrepareMetafile();
                    try
                    {
                        mf = new System.Drawing.Imaging.Metafile(AppConstants.MainForm.MetafilePath, hdc);
                    }
                    catch (Exception e)
                    {
                        // On failure the method returns here. Nothing after the drawing is
                        // written, and the info label and status icon keep their previous state.
                        System.Windows.Forms.MessageBox.Show(e.Message);
                        gfx1.ReleaseHdc(hdc);
                        gfx1.Dispose();
                        return;
                    }

                    System.Drawing.Graphics gfx2 = System.Drawing.Graphics.FromImage(mf);
                    gfx2.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;

                    // Any tab other than timber draws through DrawProfileOutline. The timber tab draws
                    // the cross-section.
                    if (g.ActiveTab != MaterialType.Timber)
                    {
                        g.DrawProfileOutline(gfx2, wspec_2, hspec_2, DrawMode.Refresh, true);
                    }
                    else
                    {
                        g.DrawSection(gfx2, wspec_2, hspec_2, DrawMode.Refresh, true, false);
                    }
                    gfx2.Dispose();
                    mf.Dispose();
                    gfx1.ReleaseHdc(hdc);

                    width = Math.Min(c1.Graph.ClientPageSize.Width, wspec_2);

                    c1.InsertMetafile(AppConstants.MainForm.MetafilePath);
                    c1.SetCentered(true);
                    c1.NewLine(1);
                }

                c1.SetFont(AppConstants.MainForm.BodyFont);

                // Column positions in hundredths of an inch. ru2 is 50 mm and ru4 is 105 mm, ru3 =
                // 50 + 12 = 62 mm, ru3_ = 62 + 26 + 4 = 92 mm, ru5 = 117 mm and ru5_ = 147 mm.
                // Each row below holds two groups, one starting at ru1 and one at ru4.
                float ruw1 = 12 * 100f / 25.4f, ruw2 = 26 * 100f / 25.4f;
                float ru1 = 0, ru2 = 196.8503938f, ru3 = ru2 + ruw1, ru3_ = ru3 + ruw2 + 400f / 25.4f;
                float ru4 = 413.3858280f, ru5 = ru4 + ruw1, ru5_ = ru5 + ruw2 + 400f / 25.4f;
                // b1 is one millimetre in report units, about 3.94.
                float b1 = 100f / 25.4f;

                c1.SetBold(false);
                c1.EnsureSpace(10);
                var a_spanningen = AppConstants.MainForm.CalcEngine;
                // This order sets the row order of the design strength table. The last entry gets
                // the closing bottom border.
                List<En1995Model.LoadDuration> l1 = new List<En1995Model.LoadDuration>();
                l1.Add(En1995Model.LoadDuration.Permanent);
                l1.Add(En1995Model.LoadDuration.LongTerm);
                l1.Add(En1995Model.LoadDuration.ShortTerm);

                // For shape 6, the height passed to the strength calculation is m_tf1 rather than
                // m_h.
                double h = p.m_shape == 6 ? p.m_tf1 : p.m_h;
                double bb = p.m_b1;
                var ss = p.m_timber.m_sterkteklasse;
                var mt = p.m_timber.m_materiaal_type;
                var kk = p.m_timber.m_klimaatklasse;
                // Initialize is given ShortTerm, but fs is read below at the index (int) of each
                // entry in l1. It must therefore hold an element at every one of those indices.
                a_spanningen.Initialize(ss, mt, kk, En1995Model.LoadDuration.ShortTerm, h, bb);
                a_spanningen.Calculate();

                var fs = a_spanningen.GetResults(ss, mt, kk, h, bb, 0, 0);
                c1.SetBold(false);

                float l3 = 0 * b1;
                c1.SetFont(AppConstants.MainForm.SubHeadingFont);
                c1.WriteText(ru1, string.Format(StringTable.GetFormat(2693), ru.Get(1222)));
                c1.NewLine(1);
                c1.SetFont(AppConstants.MainForm.BodyFont);
                c1.WriteText(ru1, string.Format(StringTable.GetFormat(2693), ru.Get(1030000)));
                c1.WriteText(ru2, string.Format(StringTable.GetFormat(2693), a_spanningen.StrengthClassName(ss)));
                c1.NewLine(1);
                c1.WriteText(ru1, string.Format(StringTable.GetFormat(2693), ru.Get(1030002)));
                // The climate class is printed 1-based, so enum value 0 prints as 1.
                s = string.Format(StringTable.GetFormat(2693), (int)kk + 1);
                c1.WriteText(ru2, s);
                c1.NewLine(1);
                c1.WriteText(ru1, string.Format(StringTable.GetFormat(2693), ru.Get(1030001)));

                s = string.Format(StringTable.GetFormat(330363), a_spanningen.MaterialName(mt), a_spanningen.GammaM);
                s += string.Format(StringTable.GetFormat(330408), a_spanningen.Kdef);
                // kh is appended only when HasKh is true.
                if (a_spanningen.HasKh == true)
                {
                    s += string.Format(StringTable.GetFormat(330447), a_spanningen.Kh);
                }
                c1.WriteText(ru2, s);
                c1.NewLine(2);

                // Table widths are a 40 mm label column, a 20 mm kmod column, a 1 mm divider drawn
                // as a left border, and 90 mm split into six 15 mm strength columns.
                float rub0 = 40 * b1;
                float rub1 = 20 * b1;
                float rub2 = 90 * b1;
                float rub3 = 1 * b1;
                // This reserves the three lines above the duration rows plus one row per load
                // duration, 6 rows with three durations.
                int ir = 3 + l1.Count;
                c1.EnsureSpace(ir);

                l3 = rub0 + rub1 + rub3;
                c1.WriteCell(rub0, "", System.Drawing.StringAlignment.Near, DevExpress.XtraPrinting.BorderSide.None);
                c1.WriteCell(rub1, "", System.Drawing.StringAlignment.Near, DevExpress.XtraPrinting.BorderSide.None);
                c1.WriteCell(rub3, "", System.Drawing.StringAlignment.Near, DevExpress.XtraPrinting.BorderSide.Left);
                // Header captions start half a column to the right of the value cells, at 40 + 20
                // + 1 + 7.5 = 68.5 mm, and then step by 15 mm.
                l3 += rub2 / 6 / 2;

                c1.SetPosition(l3);
                c1.WriteCell(rub2 / 6, string.Format(StringTable.GetFormat(330482)), System.Drawing.StringAlignment.Center, DevExpress.XtraPrinting.BorderSide.None);
                l3 += rub2 / 6;

                c1.SetPosition(l3);
                c1.WriteCell(rub2 / 6, string.Format(StringTable.GetFormat(330495)));
                l3 += rub2 / 6;

                c1.SetPosition(l3);
                c1.WriteCell(rub2 / 6, string.Format(StringTable.GetFormat(330512)));
                l3 += rub2 / 6;

                c1.SetPosition(l3);
                c1.WriteCell(rub2 / 6, string.Format(StringTable.GetFormat(330531)));
                l3 += rub2 / 6;

                c1.SetPosition(l3);
                c1.WriteCell(rub2 / 6, string.Format(StringTable.GetFormat(330548)));
                l3 += rub2 / 6;

                c1.SetPosition(l3);
                c1.WriteCell(rub2 / 6, string.Format(StringTable.GetFormat(330567)));
  
                c1.NewLine(1);
                c1.WriteCell(rub0, "", System.Drawing.StringAlignment.Near, DevExpress.XtraPrinting.BorderSide.None);
                c1.WriteCell(rub1, "", System.Drawing.StringAlignment.Near, DevExpress.XtraPrinting.BorderSide.None);
                c1.WriteCell(rub3, "", System.Drawing.StringAlignment.Near, DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top);

                c1.WriteCell(rub2 / 6, string.Format(StringTable.GetFormat(35501), a_spanningen.Fmk), System.Drawing.StringAlignment.Far, DevExpress.XtraPrinting.BorderSide.Top);
                c1.WriteCell(rub2 / 6, string.Format(StringTable.GetFormat(35501), a_spanningen.Ft0k));
                c1.WriteCell(rub2 / 6, string.Format(StringTable.GetFormat(35501), a_spanningen.Ft90k));
                c1.WriteCell(rub2 / 6, string.Format(StringTable.GetFormat(35501), a_spanningen.Fc0k));
                c1.WriteCell(rub2 / 6, string.Format(StringTable.GetFormat(35501), a_spanningen.Fc90k));
                c1.WriteCell(rub2 / 6, string.Format(StringTable.GetFormat(35501), a_spanningen.Fvk));

                // 40 + 20 + 1 + 90 = 151 mm, just right of the last strength column, where the
                // unit text goes.
                l3 = rub0 + rub1 + rub3 + rub2;
                c1.SetBold(false);
                c1.WriteText(l3, StringTable.GetFormat(317761));

                c1.NewLine(1);
                l3 = rub0 + rub1 + rub3;
                c1.WriteCell(rub0, string.Format(StringTable.GetFormat(2693), ru.Get(1030003)), System.Drawing.StringAlignment.Near, DevExpress.XtraPrinting.BorderSide.None);
                c1.WriteCell(rub1, StringTable.GetFormat(330580), System.Drawing.StringAlignment.Near, DevExpress.XtraPrinting.BorderSide.None);
                c1.SetPosition(rub0 + rub1);
                c1.WriteCell(rub3, "", System.Drawing.StringAlignment.Near, DevExpress.XtraPrinting.BorderSide.Left);

                l3 += rub2 / 6 / 2;
                c1.SetPosition(l3);
                c1.WriteCell(rub2 / 6, string.Format(StringTable.GetFormat(330593)), System.Drawing.StringAlignment.Center, DevExpress.XtraPrinting.BorderSide.None);
                l3 += rub2 / 6;

                c1.SetPosition(l3);
                c1.WriteCell(rub2 / 6, string.Format(StringTable.GetFormat(330606)));
                l3 += rub2 / 6;

                c1.SetPosition(l3);
                c1.WriteCell(rub2 / 6, string.Format(StringTable.GetFormat(330623)));
                l3 += rub2 / 6;

                c1.SetPosition(l3);
                c1.WriteCell(rub2 / 6, string.Format(StringTable.GetFormat(330642)));
                l3 += rub2 / 6;

                c1.SetPosition(l3);
                c1.WriteCell(rub2 / 6, string.Format(StringTable.GetFormat(330659)));
                l3 += rub2 / 6;

                c1.SetPosition(l3);
                c1.WriteCell(rub2 / 6, string.Format(StringTable.GetFormat(330678)));

                c1.NewLine(1);

                // Only the first duration row gets a top border and only the last gets a bottom
                // border. With a single entry, that row gets both. bs is reset to None after every
                // row.
                DevExpress.XtraPrinting.BorderSide bs = DevExpress.XtraPrinting.BorderSide.Top;
                for (int ii = 0; ii < l1.Count; ii++)
                {
                    if (ii == l1.Count - 1)
                    {
                        bs |= DevExpress.XtraPrinting.BorderSide.Bottom;
                    }

                    c1.WriteCell(rub0, string.Format(StringTable.GetFormat(2693), a_spanningen.DurationName(l1[ii])), System.Drawing.StringAlignment.Near, bs);

                    // A single kmod is printed when the minimum and maximum agree. Otherwise both
                    // are printed as a range.
                    if (fs[(int)l1[ii]].KmodMin == fs[(int)l1[ii]].KmodMax)
                    {
                        c1.WriteCell(rub1, string.Format(StringTable.GetFormat(35501), fs[(int)l1[ii]].KmodMin), System.Drawing.StringAlignment.Near);
                    }
                    else
                    {
                        c1.WriteCell(rub1, string.Format(StringTable.GetFormat(330691), fs[(int)l1[ii]].KmodMin, fs[(int)l1[ii]].KmodMax), System.Drawing.StringAlignment.Near);
                    }
                    c1.WriteCell(rub3, "", System.Drawing.StringAlignment.Near, DevExpress.XtraPrinting.BorderSide.Left | bs);

                    c1.WriteCell(rub2 / 6, string.Format(StringTable.GetFormat(35501), fs[(int)l1[ii]].Fmd), System.Drawing.StringAlignment.Far, bs);
                    c1.WriteCell(rub2 / 6, string.Format(StringTable.GetFormat(35501), fs[(int)l1[ii]].Ft0d));
                    c1.WriteCell(rub2 / 6, string.Format(StringTable.GetFormat(35501), fs[(int)l1[ii]].Ft90d));
                    c1.WriteCell(rub2 / 6, string.Format(StringTable.GetFormat(35501), fs[(int)l1[ii]].Fc0d));
                    c1.WriteCell(rub2 / 6, string.Format(StringTable.GetFormat(35501), fs[(int)l1[ii]].Fc90d));
                    c1.WriteCell(rub2 / 6, string.Format(StringTable.GetFormat(35501), fs[(int)l1[ii]].Fvd));

                    // The unit text is written on the first duration row only.
                    if (ii == 0)
                    {
                        l3 = rub0 + rub1 + rub3 + rub2;
                        c1.SetBold(false);
                        c1.WriteText(l3, StringTable.GetFormat(317761));
                    }

                    bs = DevExpress.XtraPrinting.BorderSide.None;
                    c1.NewLine(1);
                }

                c1.NewLine(1);

                c1.SetBold(false);
                float rucw = 26 * b1;
                c1.EnsureSpace(5);
                c1.WriteText(ru1, ru.Get(1030012));
                c1.WriteText(ru2, StringTable.GetFormat(330728));
                c1.WriteText(ru3, StringTable.GetFormat(62318));
                s = string.Format(StringTable.GetFormat(317744), a_spanningen.DensityChar);
                c1.SetColumn(rucw, System.Drawing.StringAlignment.Far);
                c1.WriteText(s, false, "");
                c1.WriteText(ru3_, StringTable.GetFormat(330745));
                c1.WriteText(ru4, StringTable.GetFormat(330760));
                c1.WriteText(ru5, StringTable.GetFormat(62318));
                s = string.Format(StringTable.GetFormat(317744), a_spanningen.DensityMean);
                c1.SetColumn(rucw, System.Drawing.StringAlignment.Far);
                c1.WriteText(s, false, "");
                c1.WriteText(ru5_, StringTable.GetFormat(330745));

                c1.NewLine(1);
                c1.WriteText(ru1, ru.Get(1030013));
                c1.WriteText(ru2, StringTable.GetFormat(330771));
                c1.WriteText(ru3, StringTable.GetFormat(62318));
                // Stiffness values are printed at 1000 times the value returned by the engine.
                s = string.Format(StringTable.GetFormat(317744), a_spanningen.E0Mean * 1000);
                c1.SetColumn(rucw, System.Drawing.StringAlignment.Far);
                c1.WriteText(s, false, "");
                c1.WriteText(ru3_, StringTable.GetFormat(317761));
                c1.WriteText(ru4, StringTable.GetFormat(330790));
                c1.WriteText(ru5, StringTable.GetFormat(62318));
                s = string.Format(StringTable.GetFormat(317744), a_spanningen.E0Char * 1000);
                c1.SetColumn(rucw, System.Drawing.StringAlignment.Far);
                c1.WriteText(s, false, "");
                c1.WriteText(ru5_, StringTable.GetFormat(317761));
                c1.NewLine(1);
                c1.WriteText(ru1, ru.Get(1030013) + string.Format(StringTable.GetFormat(330811), ru.Get(4716)));
                c1.WriteText(ru2, StringTable.GetFormat(330824));
                c1.WriteText(ru3, StringTable.GetFormat(62318));
                // Final values divide by 1 + kdef. For example, E0Mean 11 with kdef 0.6 prints
                // 11000 / 1.6 = 6875.
                s = string.Format(StringTable.GetFormat(317744), a_spanningen.E0Mean * 1000 / (1 + a_spanningen.Kdef));
                c1.SetColumn(rucw, System.Drawing.StringAlignment.Far);
                c1.WriteText(s, false, "");
                c1.WriteText(ru3_, StringTable.GetFormat(317761));
                c1.WriteText(ru4, StringTable.GetFormat(330841));
                c1.WriteText(ru5, StringTable.GetFormat(62318));
                s = string.Format(StringTable.GetFormat(317744), a_spanningen.E0Char * 1000 / (1 + a_spanningen.Kdef));
                c1.SetColumn(rucw, System.Drawing.StringAlignment.Far);
                c1.WriteText(s, false, "");
                c1.WriteText(ru5_, StringTable.GetFormat(317761));
                c1.NewLine(1);
                c1.WriteText(ru1, ru.Get(1030013));
                c1.WriteText(ru2, StringTable.GetFormat(330860));
                c1.WriteText(ru3, StringTable.GetFormat(62318));
                s = string.Format(StringTable.GetFormat(317744), a_spanningen.GMean * 1000);
                c1.SetColumn(rucw, System.Drawing.StringAlignment.Far);
                c1.WriteText(s, false, "");
                c1.WriteText(ru3_, StringTable.GetFormat(317761));
                c1.WriteText(ru4, StringTable.GetFormat(330875));
                c1.WriteText(ru5, StringTable.GetFormat(62318));
                s = string.Format(StringTable.GetFormat(317744), a_spanningen.GChar * 1000);
                c1.SetColumn(rucw, System.Drawing.StringAlignment.Far);
                c1.WriteText(s, false, "");
                c1.WriteText(ru5_, StringTable.GetFormat(317761));
                c1.NewLine(1);
                c1.WriteText(ru1, ru.Get(1030015));
                c1.WriteText(ru2, StringTable.GetFormat(330888));
                c1.WriteText(ru3, StringTable.GetFormat(62318));
                s = string.Format(StringTable.GetFormat(317744), a_spanningen.E90Mean * 1000);
                c1.SetColumn(rucw, System.Drawing.StringAlignment.Far);
                c1.WriteText(s, false, "");
                c1.WriteText(ru3_, StringTable.GetFormat(317761));
                c1.WriteText(ru4, StringTable.GetFormat(330903));
                c1.WriteText(ru5, StringTable.GetFormat(62318));
                s = string.Format(StringTable.GetFormat(317744), a_spanningen.E90Char * 1000);
                c1.SetColumn(rucw, System.Drawing.StringAlignment.Far);
                c1.WriteText(s, false, "");
                c1.WriteText(ru5_, StringTable.GetFormat(317761));
                c1.NewLine(2);

                var gg = g.results;
                // The inertia is divided by the larger centroid-to-edge distance, so the smaller
                // section modulus is reported. For example, I = 6.67e7 with edges 100 and 80 from
                // the centroid gives 6.67e5. A section of zero extent divides by zero in double
                // arithmetic.
                double nn = gg.InertiaY / Math.Max(((gg.MaxY - gg.CentroidY)), (gg.CentroidY - gg.MinY));
                double vv = gg.InertiaZ / Math.Max(((gg.MaxZ - gg.CentroidZ)), (gg.CentroidZ - gg.MinZ));

                c1.EnsureSpace(5);
                c1.WriteText(ru1, ru.Get(153));
                c1.WriteText(ru2, StringTable.GetFormat(317800));
                c1.WriteText(ru3, StringTable.GetFormat(62318));
                // The left group shows Z distances and the right group shows Y distances. Centroid
                // minus the minimum edge is never negative when the centroid lies within the
                // extents.
                s = string.Format(StringTable.GetFormat(317779), (gg.CentroidZ - gg.MinZ));
                c1.SetColumn(rucw, System.Drawing.StringAlignment.Far);
                c1.WriteText(s, false, "");
                c1.WriteText(ru3_, StringTable.GetFormat(188654));
                c1.WriteText(ru4, StringTable.GetFormat(317813));
                c1.WriteText(ru5, StringTable.GetFormat(62318));
                s = string.Format(StringTable.GetFormat(317779), (gg.CentroidY - gg.MinY));
                c1.SetColumn(rucw, System.Drawing.StringAlignment.Far);
                c1.WriteText(s, false, "");
                c1.WriteText(ru5_, StringTable.GetFormat(188654));

                c1.NewLine(1);
                c1.WriteText(ru1, ru.Get(154));
                c1.WriteText(ru2, StringTable.GetFormat(317826));
                c1.WriteText(ru3, StringTable.GetFormat(62318));
                // Centroid minus the maximum edge, so these distances print as zero or negative.
                s = string.Format(StringTable.GetFormat(317779), (gg.CentroidZ - gg.MaxZ));
                c1.SetColumn(rucw, System.Drawing.StringAlignment.Far);
                c1.WriteText(s, false, "");
                c1.WriteText(ru3_, StringTable.GetFormat(188654));
                c1.WriteText(ru4, StringTable.GetFormat(317839));
                c1.WriteText(ru5, StringTable.GetFormat(62318));
                s = string.Format(StringTable.GetFormat(317779), (gg.CentroidY - gg.MaxY));
                c1.SetColumn(rucw, System.Drawing.StringAlignment.Far);
                c1.WriteText(s, false, "");
                c1.WriteText(ru5_, StringTable.GetFormat(188654));

                c1.NewLine(1);
                c1.EnsureSpace(5);
                c1.WriteText(ru1, ru.Get(155));
                c1.WriteText(ru2, StringTable.GetFormat(317852));
                c1.WriteText(ru3, StringTable.GetFormat(62318));
                // This row always prints 0 in both groups.
                s = string.Format(StringTable.GetFormat(317779), 0);
                c1.SetColumn(rucw, System.Drawing.StringAlignment.Far);
                c1.WriteText(s, false, "");
                c1.WriteText(ru3_, StringTable.GetFormat(188654));
                c1.WriteText(ru4, StringTable.GetFormat(317861));
                c1.WriteText(ru5, StringTable.GetFormat(62318));
                s = string.Format(StringTable.GetFormat(317779), 0);
                c1.SetColumn(rucw, System.Drawing.StringAlignment.Far);
                c1.WriteText(s, false, "");
                c1.WriteText(ru5_, StringTable.GetFormat(188654));

                c1.NewLine(1);
                c1.WriteText(ru1, ru.Get(117) + StringTable.GetFormat(173688) + ru.Get(118));
                c1.WriteText(ru2, StringTable.GetFormat(3441));
                c1.WriteText(ru3, StringTable.GetFormat(62318));
                s = string.Format(StringTable.GetFormat(317779), gg.Area);
                c1.SetColumn(rucw, System.Drawing.StringAlignment.Far);
                c1.WriteText(s, false, "");
                c1.WriteText(ru3_, StringTable.GetFormat(317883));
                c1.WriteText(ru4, StringTable.GetFormat(60674));
                c1.WriteText(ru5, StringTable.GetFormat(62318));
                s = string.Format(StringTable.GetFormat(318046), Module.m_prof.m_gew);
                c1.SetColumn(rucw, System.Drawing.StringAlignment.Far);
                c1.WriteText(s, false, "");
                c1.WriteText(ru5_, StringTable.GetFormat(317894));

                c1.NewLine(1);
                c1.EnsureSpace(5);
                c1.WriteText(ru1, ru.Get(156));
                c1.WriteText(ru2, StringTable.GetFormat(317903));
                c1.WriteText(ru3, StringTable.GetFormat(62318));
                s = string.Format(StringTable.GetFormat(317744), gg.StaticMomentY);
                c1.SetColumn(rucw, System.Drawing.StringAlignment.Far);
                c1.WriteText(s, false, "");
                c1.WriteText(ru3_, StringTable.GetFormat(317925));
                c1.WriteText(ru4, StringTable.GetFormat(317936));
                c1.WriteText(ru5, StringTable.GetFormat(62318));
                s = string.Format(StringTable.GetFormat(317744), gg.StaticMomentZ);
                c1.SetColumn(rucw, System.Drawing.StringAlignment.Far);
                c1.WriteText(s, false, "");
                c1.WriteText(ru5_, StringTable.GetFormat(317925));

                c1.NewLine(1);
                c1.WriteText(ru1, ru.Get(157));
                c1.WriteText(ru2, StringTable.GetFormat(317945));
                c1.WriteText(ru3, StringTable.GetFormat(62318));
                s = string.Format(StringTable.GetFormat(317744), gg.InertiaY);
                c1.SetColumn(rucw, System.Drawing.StringAlignment.Far);
                c1.WriteText(s, false, "");
                c1.WriteText(ru3_, StringTable.GetFormat(317967));
                c1.WriteText(ru4, StringTable.GetFormat(317978));
                c1.WriteText(ru5, StringTable.GetFormat(62318));
                s = string.Format(StringTable.GetFormat(317744), gg.InertiaZ);
                c1.SetColumn(rucw, System.Drawing.StringAlignment.Far);
                c1.WriteText(s, false, "");
                c1.WriteText(ru5_, StringTable.GetFormat(317967));

                c1.NewLine(1);
                c1.EnsureSpace(5);
                c1.WriteText(ru1, ru.Get(158));
                c1.WriteText(ru2, StringTable.GetFormat(317987));
                c1.WriteText(ru3, StringTable.GetFormat(62318));
                s = string.Format(StringTable.GetFormat(317779), gg.RadiusY);
                c1.SetColumn(rucw, System.Drawing.StringAlignment.Far);
                c1.WriteText(s, false, "");
                c1.WriteText(ru3_, StringTable.GetFormat(188654));
                c1.WriteText(ru4, StringTable.GetFormat(317996));
                c1.WriteText(ru5, StringTable.GetFormat(62318));
                s = string.Format(StringTable.GetFormat(317779), gg.RadiusZ);
                c1.SetColumn(rucw, System.Drawing.StringAlignment.Far);
                c1.WriteText(s, false, "");
                c1.WriteText(ru5_, StringTable.GetFormat(188654));

                c1.NewLine(1);
                c1.EnsureSpace(5);
                c1.WriteText(ru1, ru.Get(159));
                c1.WriteText(ru2, StringTable.GetFormat(318005));
                c1.WriteText(ru3, StringTable.GetFormat(62318));
                s = string.Format(StringTable.GetFormat(317744), nn);
                c1.SetColumn(rucw, System.Drawing.StringAlignment.Far);
                c1.WriteText(s, false, "");
                c1.WriteText(ru3_, StringTable.GetFormat(317925));
                c1.WriteText(ru4, StringTable.GetFormat(318020));
                c1.WriteText(ru5, StringTable.GetFormat(62318));
                s = string.Format(StringTable.GetFormat(317744), vv);
                c1.SetColumn(rucw, System.Drawing.StringAlignment.Far);
                c1.WriteText(s, false, "");
                c1.WriteText(ru5_, StringTable.GetFormat(317925));


                c1.NewLine(1);
                // Principal axis rows appear only when the principal angle exceeds 0.1 in
                // magnitude. Smaller angles leave them out.
                if (Math.Abs(gg.PrincipalAngle) > 0.1)
                {
                    c1.WriteText(ru1, ru.Get(123));
                    c1.WriteText(ru2, StringTable.GetFormat(318035));
                    c1.WriteText(ru3, StringTable.GetFormat(62318));
                    s = string.Format(StringTable.GetFormat(317744), gg.ProductMoment);
                    c1.SetColumn(rucw, System.Drawing.StringAlignment.Far);
                    c1.WriteText(s, false, "");
                    c1.WriteText(ru3_, StringTable.GetFormat(317925));
                    c1.WriteText(ru4, ru.Get(212));
                    c1.WriteText(ru5, StringTable.GetFormat(62318));
                    s = string.Format(StringTable.GetFormat(318046), gg.PrincipalAngle);
                    c1.SetColumn(rucw, System.Drawing.StringAlignment.Far);
                    c1.WriteText(s, false, "");
                    c1.WriteText(ru5_, ru.Get(213));

                    c1.NewLine(1);
                    c1.EnsureSpace(5);
                    c1.WriteText(ru1, ru.Get(157));
                    c1.WriteText(ru2, StringTable.GetFormat(318069));
                    c1.WriteText(ru3, StringTable.GetFormat(62318));
                    s = string.Format(StringTable.GetFormat(317744), gg.PrincipalInertia1);
                    c1.SetColumn(rucw, System.Drawing.StringAlignment.Far);
                    c1.WriteText(s, false, "");
                    c1.WriteText(ru3_, StringTable.GetFormat(317967));
                    c1.WriteText(ru4, StringTable.GetFormat(318082));
                    c1.WriteText(ru5, StringTable.GetFormat(62318));
                    s = string.Format(StringTable.GetFormat(317744), gg.PrincipalInertia2);
                    c1.SetColumn(rucw, System.Drawing.StringAlignment.Far);
                    c1.WriteText(s, false, "");
                    c1.WriteText(ru5_, StringTable.GetFormat(317967));

                    c1.NewLine(1);
                    c1.WriteText(ru1, ru.Get(158));
                    c1.WriteText(ru2, StringTable.GetFormat(318095));
                    c1.WriteText(ru3, StringTable.GetFormat(62318));
                    s = string.Format(StringTable.GetFormat(317779), gg.PrincipalRadius1);
                    c1.SetColumn(rucw, System.Drawing.StringAlignment.Far);
                    c1.WriteText(s, false, "");
                    c1.WriteText(ru3_, StringTable.GetFormat(188654));
                    c1.WriteText(ru4, StringTable.GetFormat(318108));
                    c1.WriteText(ru5, StringTable.GetFormat(62318));
                    s = string.Format(StringTable.GetFormat(317779), gg.PrincipalRadius2);
                    c1.SetColumn(rucw, System.Drawing.StringAlignment.Far);
                    c1.WriteText(s, false, "");
                    c1.WriteText(ru5_, StringTable.GetFormat(188654));

                    c1.NewLine(1);
                }
                c1.NewLine(2);

                c1.SetFont(AppConstants.MainForm.SectionFont);
                c1.WriteText(ru.Get(79), false, "");
                c1.NewLine(1);
                c1.SetFont(AppConstants.MainForm.BodyFont);
                c1.WriteText(ru.Get(177), false, "");
                c1.NewLine(1);

                // Rafter roofs and other roof types use different label keys for these two dead
                // loads.
                s = string.Format(StringTable.GetFormat(330918), ru.Get(Module.m_type_dak == RoofType.Rafter ? 5205 : 5218), Module.m_eg_pannen);
                s += string.Format(StringTable.GetFormat(330969), ru.Get(Module.m_type_dak == RoofType.Rafter ? 5206 : 5219), Module.m_eg_panlat_tengel);
                c1.WriteText(s, false, "");
                c1.NewLine(1);
                s = string.Format(StringTable.GetFormat(330918), ru.Get(5207), Module.m_eg_dakplaat);
                s += string.Format(StringTable.GetFormat(330969), ru.Get(5208), Module.m_eg_plafond);

                c1.WriteText(s, false, "");
                c1.NewLine(2);

                c1.WriteText(ru.Get(5213), false, "");
                c1.NewLine(1);
                s = string.Format(StringTable.GetFormat(330918), StringTable.GetFormat(331032), Module.m_qk);
                s += string.Format(StringTable.GetFormat(331041), StringTable.GetFormat(331094), Module.m_Qk);
                c1.WriteText(s, false, "");
                c1.NewLine(2);

                c1.WriteText(ru.Get(280), false, "");
                c1.NewLine(1);
                s = string.Format(ru.Get(1034011) + StringTable.GetFormat(331103), AppConstants.MainForm.Calculations.WindAreaName((WindArea)Module.m_windgebied));
                s += string.Format(StringTable.GetFormat(331114) + ru.Get(1034025) + StringTable.GetFormat(331127), Module.m_T_ontwerplevensduur, ru.Get(1034024));
                c1.WriteText(s, false, "");
                c1.NewLine(1);
                s = string.Format(ru.Get(1034012) + StringTable.GetFormat(331103), AppConstants.MainForm.Calculations.TerrainName((Terrain)Module.m_terrein));
                s += string.Format(StringTable.GetFormat(331114) + ru.Get(1034013) + StringTable.GetFormat(331146), Module.m_hoogte_boven_maaiveld);
                c1.WriteText(s, false, "");
                c1.NewLine(2);
                c1.WriteText(ru.Get(279), false, "");
                c1.NewLine(1);
                s = string.Format(StringTable.GetFormat(33599), ru.Get(1034046), Module.m_sneeuw_zone);
                // The climate area label key is 1034048 plus m_sneeuw_klimaatgebied, so value 2
                // reads key 1034050. These labels must stay on consecutive keys.
                s += string.Format(StringTable.GetFormat(331169), ru.Get(1034047), ru.Get(1034048 + Module.m_sneeuw_klimaatgebied));
                c1.WriteText(s, false, "");
                c1.NewLine(2);
                // The wall plate load is listed only for rafter roofs.
                if (Module.m_type_dak == RoofType.Rafter)
                {
                    s = string.Format(StringTable.GetFormat(331198), StringTable.GetFormat(331223), Module.m_q_muurplaat);
                    c1.WriteText(s, false, "");
                    c1.NewLine(2);
                }
            }

            // From here on the section is written in every case, including when the block above
            // was skipped.
            c1.EnsureSpace(15);
            c1.SetFont(AppConstants.MainForm.HeadingFont);
            c1.NewLine(1);
            c1.WriteText(ru.Get(180).ToUpper() + StringTable.GetFormat(3571) + ru.Get(695), false, "");
            c1.SetFont(AppConstants.MainForm.BodyFont);
            c1.NewLine(2);

            AppConstants.MainForm.LogFourthDetail();
            AppConstants.MainForm.BuildReportPages(Module.Res.ReportLines);
            bool warn = (AppConstants.MainForm.OptionCheckItem.Checked == true);
            // Evaluate runs after the report pages are built and before Checks is read below. Its
            // flag comes from the option check item.
            Module.Evaluate(warn);

            if (Module.Res.Checks.Count > 0)
            {
                // The code below treats Checks[0] as the governing check, so the comparer's order
                // decides which check is reported. The comparison delegate is created once and
                // then cached in ItemComparison.
                Module.Res.Checks.Sort(ItemListControl.SortComparer.ItemComparison ?? (ItemListControl.SortComparer.ItemComparison = new Comparison<NamedValue>(ItemListControl.SortComparer.Instance.Compare)));

                string ss = "";
                // A value of 99999 leaves the number out of the info label. Only the name of the
                // check is shown.
                if (Module.Res.Checks[0].Value != 99999)
                {
                    ss = string.Format(StringTable.GetFormat(192270), Module.Res.Checks[0].Value);
                }
                AppConstants.MainForm.infoLabel.Text = string.Format(StringTable.GetFormat(192315), ss, Module.Res.Checks[0].Name.Replace(StringTable.GetFormat(102423), "").Replace(StringTable.GetFormat(192328), ""));
                // The icon follows Kind, while the report line below follows Value. Each is
                // decided on its own.
                AppConstants.MainForm.placeholderImage.Image = Module.Res.Checks[0].Kind == ResultInfo.Ok ? StatusIcons.bOk : StatusIcons.bCritical;
                c1.SetFont(AppConstants.MainForm.HeadingFont);

                // A value of exactly 1 still takes the passing branch.
                if (Module.Res.Checks[0].Value <= 1)
                {
                    c1.WriteText(string.Format(StringTable.GetFormat(192331), ru.Get(5100), ru.Get(1030056), ru.Get(4505)), false, "");
                }
                else
                {
                    // The font and colour are set back after the line, so later report text is not
                    // bold or coloured.
                    c1.SetFont(AppConstants.MainForm.boldFont);
                    c1.SetColor(AppConstants.MainForm.accentColor);
                    c1.WriteText(string.Format(StringTable.GetFormat(192356), ru.Get(5100), ru.Get(1030056), ru.Get(4506)), false, "");
                    c1.SetFont(AppConstants.MainForm.BodyFont);
                    c1.SetColor(System.Drawing.Color.Black);
                }
                c1.NewLine(1);
            }
            else
            {
                // Without checks, the label shows 0, 99 and a fixed text together with the OK
                // icon.
                AppConstants.MainForm.infoLabel.Text = "";
                AppConstants.MainForm.placeholderImage.Image = null;
                AppConstants.MainForm.infoLabel.Text = string.Format(StringTable.GetFormat(192315), 0, 99, StringTable.GetFormat(207549));
                AppConstants.MainForm.placeholderImage.Image = (System.Drawing.Image)StatusIcons.bOk;
            }
            c1.NewLine(1);
        }
    }
}
