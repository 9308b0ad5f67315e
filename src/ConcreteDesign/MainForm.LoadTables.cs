using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using GalveZo;

namespace ConcreteDesign {
    public partial class MainForm : DevExpress.XtraBars.Ribbon.RibbonForm {

        private void DrawReport(GalveZo.Module1 module) {
            Builder.AddHeading(translator.GetText(817), false, "");
            Builder.NextRow(1f);
            // table belastinggroepen
            // header
            BorderSide bs = BorderSide.Left | BorderSide.Top | BorderSide.Right;
            // c2 and c3 are three times c1, and totaal is nine times c1. Each force column gets
            // totaal / 7 (about 50.62), so only the biaxial layout with seven force columns fills
            // totaal. The uniaxial layout uses four of them (about 202.48).
            float c1 = 39.37008f;
			float c2 = 118.11024f;
			float c3 = 118.11024f;

            float totaal = 354.33072f;

            Builder.CellStyle.BorderColor = System.Drawing.Color.DarkGray;
            Builder.CellStyle.BorderWidth = 1.1811024f;
            Builder.SetBackColor(System.Drawing.Color.LightGray);
            Builder.AddCell(c1, translator.GetText(52), System.Drawing.StringAlignment.Center, bs);
            Builder.AddCell(c2, translator.GetText(4102));
            Builder.AddCell(c3, translator.GetText(0059));
            Builder.AddCell(totaal / 7, StringTable.GetFormat(192381));
            // Substring(0, 4) throws if a translated text is shorter than four characters, so
            // texts 228 to 233 must have at least four.
            Builder.AddCell(totaal / 7, translator.GetText(228).Substring(0, 4));
            Builder.AddCell(totaal / 7, translator.GetText(229).Substring(0, 4));
            Builder.AddCell(totaal / 7, translator.GetText(230).Substring(0, 4));
            // The header, unit row and value rows must add the same columns under the same
            // condition, or the columns stop lining up.
            if (module.m_excentriciteit == EccentricityClass.Biaxial)
            {
                Builder.AddCell(totaal / 7, translator.GetText(231).Substring(0, 4));
                Builder.AddCell(totaal / 7, translator.GetText(232).Substring(0, 4));
                Builder.AddCell(totaal / 7, translator.GetText(233).Substring(0, 4));
            }
            Builder.NextRow(1f);
            // values
            bs = BorderSide.Left | BorderSide.Right;
            Builder.AddCell(c1, "", System.Drawing.StringAlignment.Center, bs);
            Builder.AddCell(c2, "");
            Builder.AddCell(c3, "");
            Builder.AddCell(totaal / 7, StringTable.GetFormat(14337));
            Builder.AddCell(totaal / 7, StringTable.GetFormat(192386));
            Builder.AddCell(totaal / 7, StringTable.GetFormat(192386));
            Builder.AddCell(totaal / 7, StringTable.GetFormat(192386));
            if (module.m_excentriciteit == EccentricityClass.Biaxial)
            {
                Builder.AddCell(totaal / 7, StringTable.GetFormat(192386));
                Builder.AddCell(totaal / 7, StringTable.GetFormat(192386));
                Builder.AddCell(totaal / 7, StringTable.GetFormat(192386));
            }
            Builder.NextRow(1f);
            Builder.SetBackColor(System.Drawing.Color.White);

            for (int i = 0; i < module.m_case.Count; i++)
            {
                bs = BorderSide.Left | BorderSide.Right;
                // The first row gets the top border and the last row the bottom one. A single case
                // gets both, and an empty list adds no rows.
                if (i == 0) { bs |= BorderSide.Top; }
                if (i == module.m_case.Count - 1) { bs |= BorderSide.Bottom; }

                GalveZo.ICase ca = module.m_case[i];
                Builder.AddCell(c1, string.Format(StringTable.GetFormat(41698), ca.m_nr), System.Drawing.StringAlignment.Far, bs);
                Builder.AddCell(c2, string.Format(StringTable.GetFormat(41698), ca.m_desc), System.Drawing.StringAlignment.Near);
                Builder.AddCell(c3, string.Format(StringTable.GetFormat(41698), GetLabel(ca.m_loadtype)), System.Drawing.StringAlignment.Near);
                Builder.AddCell(totaal / 7, string.Format(StringTable.GetFormat(192397), ca.m_N), System.Drawing.StringAlignment.Far);
                Builder.AddCell(totaal / 7, string.Format(StringTable.GetFormat(192397), ca.m_Mx_top), System.Drawing.StringAlignment.Far);
                Builder.AddCell(totaal / 7, string.Format(StringTable.GetFormat(192397), ca.m_Mx_centre), System.Drawing.StringAlignment.Far);
                Builder.AddCell(totaal / 7, string.Format(StringTable.GetFormat(192397), ca.m_Mx_bottom), System.Drawing.StringAlignment.Far);
                if (module.m_excentriciteit == EccentricityClass.Biaxial)
                {
                    Builder.AddCell(totaal / 7, string.Format(StringTable.GetFormat(192397), ca.m_My_top), System.Drawing.StringAlignment.Far);
                    Builder.AddCell(totaal / 7, string.Format(StringTable.GetFormat(192397), ca.m_My_centre), System.Drawing.StringAlignment.Far);
                    Builder.AddCell(totaal / 7, string.Format(StringTable.GetFormat(192397), ca.m_My_bottom), System.Drawing.StringAlignment.Far);
                }
                Builder.NextRow(1f);
                Builder.SetFont(BodyFont);
            }

            Builder.NextRow(1f);
            Builder.EndTable(false);
            Builder.AddSpacing(true);
            // table combinaties
            Builder.AddHeading(translator.GetText(807), false, "");
            Builder.NextRow(1f);
            // header
            bs = BorderSide.Left | BorderSide.Top | BorderSide.Right;
            totaal = 354.33072f;
            Builder.SetBackColor(System.Drawing.Color.LightGray);
            Builder.AddCell(c1, translator.GetText(52), System.Drawing.StringAlignment.Center, bs);
            Builder.AddCell(c2, translator.GetText(4102));
            Builder.AddCell(c3, translator.GetText(0059));
            // One header cell spans all case columns. The row below splits the same width equally,
            // one column per load case.
            Builder.AddCell(totaal, translator.GetText(817)+ StringTable.GetFormat(192414));
            Builder.NextRow(1f);
            bs = BorderSide.Left | BorderSide.Right;
            Builder.AddCell(c1, "", bs);
            Builder.AddCell(c2, "");
            Builder.AddCell(c3, "");
            for (int i = 0; i < module.m_case.Count; i++)
            {
                // From the first pass on, every case header cell has left, top and right borders.
                bs |= BorderSide.Top;
                Builder.AddCell(totaal / module.m_case.Count, string.Format(StringTable.GetFormat(60552), i+1, module.m_case[i].m_desc), bs);
            }
            Builder.NextRow(1f);
            
            // values
            Builder.SetBackColor(System.Drawing.Color.White);

            for (int i = 0; i < module.m_combination.Count; i++)
            {
                bs = BorderSide.Left | BorderSide.Right;
                if (i == 0) { bs |= BorderSide.Top; }
                if (i == module.m_combination.Count - 1) { bs |= BorderSide.Bottom; }

                GalveZo.ICombination co = module.m_combination[i];
                Builder.AddCell(c1, string.Format(StringTable.GetFormat(41698), co.m_nr), System.Drawing.StringAlignment.Far, bs);
                Builder.AddCell(c2, string.Format(StringTable.GetFormat(41698), co.m_desc), System.Drawing.StringAlignment.Near);
                Builder.AddCell(c3, string.Format(StringTable.GetFormat(41698), GetMessageText(co.m_comtype)), System.Drawing.StringAlignment.Near);
                
                for (int j = 0; j < module.m_case.Count; j++)
                {
                    double psi = 0;
                    double loadfactor = 0;
                    bool b = false;
                    // Each load case column looks up the combination entry with its number.
                    // A case without a matching entry gets an empty cell.
                    for (int k = 0; k < co.m_cases.Count; k++)
                    {
                        GalveZo.ICombinationCases cc = co.m_cases[k];
                        if (module.m_case[j].m_nr == cc.m_nr)
                        {
                            psi = cc.m_psi;
                            loadfactor = cc.m_loadfactor;
                            b = true;
                            break;
                        }
                    }
                    if (b)
                    {
                        // A zero or negative product still adds an empty cell, so the cells after
                        // it stay in their columns.
                        if (psi * loadfactor > 0)
                        {
                            string ws = string.Format(StringTable.GetFormat(192431), psi, loadfactor);
                            // With more than five cases each factor column is narrower (totaal / 6
                            // is about 59.06), so part of the factor text is removed to make it
                            // fit.
                            if (module.m_case.Count > 5)
                            {
                                ws = ws.Replace(StringTable.GetFormat(3571), "");
                            }
                            Builder.AddCell(totaal / module.m_case.Count, ws, System.Drawing.StringAlignment.Center);
                        }
                        else
                        {
                            Builder.AddCell(totaal / module.m_case.Count, ""); // explicit lege cel
                        }
                    }
                    else
                    {
                        Builder.AddCell(totaal / module.m_case.Count, "");
                    }
                }
                Builder.NextRow(1f);
                Builder.SetFont(BodyFont);
            }

            
            // Borders are switched off after the second table, so later report content is drawn
            // without them.
            Builder.CellStyle.BorderWidth = 0f;
            Builder.EndTable(false);
            Builder.AddSpacing(true);
        }

		private void ExportMetafile(GalveZo.Berekening_Module1 calculation, float width, float height, MainForm.Flag flag) {
			System.Drawing.Imaging.Metafile metafile = null;
			// The screen device context is the reference device for the metafile. It is released
			// on both paths before drawing starts.
			System.Drawing.Graphics screenGraphics = CreateGraphics();
			System.IntPtr hdc = screenGraphics.GetHdc();
			PrepareExport();
			try {
				metafile = new System.Drawing.Imaging.Metafile(MetafilePath, hdc);
			} catch (System.Exception e) {
				System.Windows.Forms.MessageBox.Show(e.Message);
				screenGraphics.ReleaseHdc(hdc);
				screenGraphics.Dispose();
				return;
			}
			screenGraphics.ReleaseHdc(hdc);
			screenGraphics.Dispose();
			System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(metafile);
			// Only flag 0 draws the section. Any other flag leaves the metafile file without
			// content.
			if ((int)flag == 0) {
				DrawSection(graphics, 1.0, 1.0, width, height, calculation, DrawMode.Save);
			}
			// The graphics object is disposed before the metafile, so its drawing is finished
			// before the metafile is closed.
			graphics.Dispose();
			metafile.Dispose();
		}

        /// <summary>
        /// Marking the wheel event as handled stops the control from processing it further.
        /// </summary>
        private void HandleMouseWheel(object sender, MouseEventArgs e) {
            ((HandledMouseEventArgs)e).Handled = true;
        }

        private void OnListChanged(object sender, ListChangedEventArgs e) {
            // Only deletions mark the project as modified here. Additions and edits do not.
            if (e.ListChangedType == ListChangedType.ItemDeleted) {
                Modified = true;
                UpdateState();
            }
        }

        /// <summary>
        /// Bepaal de ontwerpwaarde voor een gedefinieerde ontwerpsituatie
        /// </summary>
        public void GetEurocodeFactors(LoadType2 loadType, out double firstFactor, out double secondFactor, out double thirdFactor) {
            Calculation.Eurocode0Calc.GetDesignFactors(loadType, out firstFactor, out secondFactor, out thirdFactor);
        }

        /// <summary>
        /// Bepaal waarden voor belastingfactoren voor de opgegeven situatie.
        /// </summary>
        public void GetEurocodeCombinationFactors(AnnexCodeProvider.ConsequenceClass consequenceClass, out double firstFactor, out double secondFactor, out double thirdFactor, out double fourthFactor) {
            // The combination factors depend on the project's m_NEN8700 setting as well as the
            // consequence class.
            Calculation.Eurocode0Calc.GetCombinationFactors(consequenceClass, AppConstants.MainForm.Project.m_NEN8700, out firstFactor, out secondFactor, out thirdFactor, out fourthFactor);
        }
    }
}
