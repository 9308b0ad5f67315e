using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;

namespace ConcreteDesign
{
    public partial class OptionsPanel : XtraUserControl
    {
        /// <summary>
        /// Prints the timber check for one calculation. The drawing, inputs, factor table and
        /// stiffness block appear only when writer.Graph differs from the printing system's Graph;
        /// the report lines and the governing-check summary are printed in both cases.
        /// </summary>
        private void PrintWoodReport(GalveZo.Berekening_Module304 calculation)
        {
            // Set first because every later read goes through CurrentModule; it stays set after
            // this method returns.
            CurrentModule = calculation.module;
            MainForm mainForm = AppConstants.MainForm;
            MainForm.ReportWriter writer = mainForm.Builder;
            LanguageStrings translator = mainForm.translator;

            writer.SetFont(mainForm.BodyFont);
            writer.PrintAddMarginBand(1f);

            // When the writer already draws on the printing system's own Graph, this whole block
            // is skipped and only the module's report lines and the check summary follow.
            if (writer.Graph != writer.PrintingSystem.Graph)
            {
                if (mainForm.OptionsForm.NewPageBeforePrint.Checked)
                {
                    mainForm.NewPage();
                }
                else
                {
                    writer.PrintNewPageBand(25);
                }

                writer.PrintAddMarginBand(1f);
                writer.SetFont(mainForm.HeadingFont);
                writer.PrintAddUpperBand(string.Format(StringTable.GetFormat(33599), mainForm.moduleLoader.GetModuleName(304).ToUpper(), calculation.omschrijving), true, "");
                writer.PrintAddMarginBand(2f);

                // Drawing of the element, 150 x 100 mm at most
                float widthMm = 150f;
                float heightMm = 100f;
                // mm converted to hundredths of an inch: 150 mm gives 590.55, and 100 mm gives
                // 393.70.
                float pageWidth = (float)(widthMm * 100f / 25.4);
                float pageHeight = (float)(heightMm * 100f / 25.4);
                // Only the width is capped to the printable page width; the height stays 100 mm.
                pageWidth = Math.Min(writer.Graph.ClientPageSize.Width, pageWidth);

                writer.SetIndent(0f);
                // The metafile must be written before PrintAddMetafile reads it back from
                // MetafilePath.
                ExportMetafile(pageWidth, pageHeight);
                writer.PrintAddMetafile(mainForm.MetafilePath);

                writer.PrintAddMarginBand(1f);
                writer.SetFont(mainForm.BodyFont);

                double labelWidth = 350d;
                // The format gets labelWidth as argument 0 and the value as argument 1.
                Action<int, int, object> printModuleValue = (textId, formatId, value) =>
                    writer.PrintAddUpperBand(string.Format(translator.Get(textId) + StringTable.GetFormat(formatId), labelWidth, value), false, "");

                printModuleValue(1030077, 378326, CurrentModule.m_Ff_Rd);
                writer.PrintAddMarginBand(1f);
                printModuleValue(1030076, 378385, CurrentModule.m_s);
                writer.PrintAddMarginBand(1f);
                printModuleValue(1030075, 378432, CurrentModule.m_n);
                writer.PrintAddMarginBand(1f);
                printModuleValue(1030074, 378487, CurrentModule.m_t);
                printModuleValue(1030065, 378534, CurrentModule.m_bs1);
                writer.PrintAddMarginBand(1f);
                printModuleValue(1030066, 378589, CurrentModule.m_hs1);
                writer.PrintAddMarginBand(1f);
                printModuleValue(1030067, 378644, CurrentModule.m_bs2);
                writer.PrintAddMarginBand(1f);
                printModuleValue(1030068, 378699, CurrentModule.m_hs2);
                writer.PrintAddMarginBand(1f);
                // Prints the combo's displayed text rather than a module field.
                printModuleValue(1030069, 378754, detailCombo.Text);
                writer.PrintAddMarginBand(1f);
                printModuleValue(1030000, 378754, CurrentModule.m_grade_wood);
                writer.PrintAddMarginBand(1f);
                printModuleValue(1030002, 378754, climateGradeCombo.Text);
                writer.PrintAddMarginBand(1f);

                writer.PrintNewPageBand(15);
                writer.SetFont(mainForm.HeadingFont);
                writer.PrintAddMarginBand(1f);
                writer.PrintAddUpperBand(translator.Get(180).ToUpper() + StringTable.GetFormat(3571) + translator.Get(695), false, "");
                writer.SetFont(mainForm.BodyFont);
                writer.PrintAddMarginBand(2f);
                mainForm.LogFourthDetail();
                writer.SetFont(mainForm.BodyFont);

                // Offsets are in hundredths of an inch (mmToUnits = 100 / 25.4): valueWidth 26 mm,
                // symbolGap 12 mm, symbolX 50 mm, the 15.748032 gap 4 mm, secondSymbolX 105 mm. So
                // unitX = 50 + 12 + 26 + 4 = 92 mm, and secondUnitX = 147 mm.
                float valueWidth = 102.362206f;
                float symbolGap = 47.244095f;
                float labelX = 0f;
                float symbolX = 196.85039f;
                float equalsX = symbolX + symbolGap;
                float unitX = equalsX + valueWidth + 15.748032f;
                float secondSymbolX = 413.38583f;
                float secondEqualsX = secondSymbolX + symbolGap;
                float secondUnitX = secondEqualsX + valueWidth + 15.748032f;
                float mmToUnits = 3.937008f;

                writer.PrintLineBreak(false);
                writer.PrintNewPageBand(10);

                En1995Model engine = mainForm.CalcEngine;
                List<En1995Model.LoadDuration> durations = new List<En1995Model.LoadDuration>();
                durations.Add(En1995Model.LoadDuration.Permanent);
                durations.Add(En1995Model.LoadDuration.LongTerm);
                durations.Add(En1995Model.LoadDuration.ShortTerm);

                double height = CurrentModule.m_hs1;
                double width = CurrentModule.m_bs1;
                En1995Model.StrengthClass strengthClass = CurrentModule.m_en1995.GetStrengthClass(CurrentModule.m_grade_wood);
                En1995Model.MaterialType material = En1995Model.MaterialType.SolidTimber;
                En1995Model.ClimateClass climate = (En1995Model.ClimateClass)CurrentModule.m_grade_climate;
                En1995Model.LoadDuration duration = En1995Model.LoadDuration.ShortTerm;

                // The header values (MaterialFactor, Kdef, SizeFactor, Factor1..Factor6, moduli)
                // come from this call, made for ShortTerm only; the per-duration rows come from
                // GetRows below.
                engine.Calculate(strengthClass, material, climate, duration, height, width);
                engine.PrepareTable();
                List<En1995Model.ElementResult> rows = engine.GetRows(strengthClass, material, climate, height, width, 0d, 0d);

                writer.PrintLineBreak(false);
                writer.SetFont(mainForm.TitleFont);
                writer.PrintAddUpperBand(labelX, string.Format(StringTable.GetFormat(2693), translator.Get(1222)));
                writer.PrintAddMarginBand(1f);
                writer.SetFont(mainForm.BodyFont);

                writer.PrintAddUpperBand(labelX, string.Format(StringTable.GetFormat(2693), translator.Get(1030000)));
                writer.PrintAddUpperBand(symbolX, string.Format(StringTable.GetFormat(2693), engine.GetStrengthClassName(strengthClass)));
                writer.PrintAddMarginBand(1f);

                writer.PrintAddUpperBand(labelX, string.Format(StringTable.GetFormat(2693), translator.Get(1030002)));
                // The climate class is shown 1-based: enum value 0 prints as 1.
                string text = string.Format(StringTable.GetFormat(2693), (int)climate + 1);
                writer.PrintAddUpperBand(symbolX, text);
                writer.PrintAddMarginBand(1f);

                writer.PrintAddUpperBand(labelX, string.Format(StringTable.GetFormat(2693), translator.Get(1030001)));
                text = string.Format(StringTable.GetFormat(330363), engine.GetMaterialName(material), engine.MaterialFactor);
                text += string.Format(StringTable.GetFormat(330408), engine.Kdef);
                // The size factor is appended only when the engine reports one.
                if (engine.HasSizeFactor)
                {
                    text += string.Format(StringTable.GetFormat(330447), engine.SizeFactor);
                }
                writer.PrintAddUpperBand(symbolX, text);
                writer.PrintAddMarginBand(2f);

                // Factor table per load duration
                float nameColumn = 40f * mmToUnits;
                float rangeColumn = 20f * mmToUnits;
                float tableWidth = 90f * mmToUnits;
                float separatorColumn = 1f * mmToUnits;
                // 90 mm split into six columns of 15 mm (59.06 units), matching the six header ids
                // and the six factors per row.
                float cellWidth = tableWidth / 6f;

                Action<float, int[]> printColumnHeaders = (start, ids) =>
                {
                    // Headers begin half a cell to the right of the value cells. Only the first
                    // header is centred without a border; the others use PrintCell's defaults.
                    float offset = start + cellWidth / 2f;
                    for (int i = 0; i < ids.Length; i++)
                    {
                        if (i > 0)
                        {
                            offset += cellWidth;
                        }
                        writer.SetPosition(offset);
                        string header = string.Format(StringTable.GetFormat(ids[i]));
                        if (i == 0)
                        {
                            writer.PrintCell(cellWidth, header, StringAlignment.Center, BorderSide.None);
                        }
                        else
                        {
                            writer.PrintCell(cellWidth, header);
                        }
                    }
                };

                Action<object[], BorderSide> printValueCells = (values, border) =>
                {
                    // Only the first value cell takes the passed border; the other five use
                    // PrintCell's defaults.
                    writer.PrintCell(cellWidth, string.Format(StringTable.GetFormat(35501), values[0]), StringAlignment.Far, border);
                    for (int i = 1; i < values.Length; i++)
                    {
                        writer.PrintCell(cellWidth, string.Format(StringTable.GetFormat(35501), values[i]));
                    }
                };

                // The argument grows with durations.Count, so adding a duration enlarges it
                // automatically.
                writer.PrintNewPageBand(3 + durations.Count);

                writer.PrintCell(nameColumn, "", StringAlignment.Near, BorderSide.None);
                writer.PrintCell(rangeColumn, "", StringAlignment.Near, BorderSide.None);
                writer.PrintCell(separatorColumn, "", StringAlignment.Near, BorderSide.Left);
                printColumnHeaders(nameColumn + rangeColumn + separatorColumn, new int[] { 330482, 330495, 330512, 330531, 330548, 330567 });
                writer.PrintAddMarginBand(1f);

                writer.PrintCell(nameColumn, "", StringAlignment.Near, BorderSide.None);
                writer.PrintCell(rangeColumn, "", StringAlignment.Near, BorderSide.None);
                writer.PrintCell(separatorColumn, "", StringAlignment.Near, BorderSide.Left | BorderSide.Top);
                printValueCells(new object[] { engine.Factor1, engine.Factor2, engine.Factor3, engine.Factor4, engine.Factor5, engine.Factor6 }, BorderSide.Top);

                // Right edge of the table: 40 + 20 + 1 + 90 = 151 mm, where the unit label is
                // placed.
                float unitOffset = nameColumn + rangeColumn + separatorColumn + tableWidth;
                writer.PrintLineBreak(false);
                writer.PrintAddUpperBand(unitOffset, StringTable.GetFormat(317761));
                writer.PrintAddMarginBand(1f);

                writer.PrintCell(nameColumn, string.Format(StringTable.GetFormat(2693), translator.Get(1030003)), StringAlignment.Near, BorderSide.None);
                writer.PrintCell(rangeColumn, StringTable.GetFormat(330580), StringAlignment.Near, BorderSide.None);
                writer.SetPosition(nameColumn + rangeColumn);
                writer.PrintCell(separatorColumn, "", StringAlignment.Near, BorderSide.Left);
                printColumnHeaders(nameColumn + rangeColumn + separatorColumn, new int[] { 330593, 330606, 330623, 330642, 330659, 330678 });
                writer.PrintAddMarginBand(1f);

                // The first row gets a top border and the last gets a bottom border; after the
                // first row the border is reset to None. With a single duration, that row would
                // get both.
                BorderSide border = BorderSide.Top;
                for (int i = 0; i < durations.Count; i++)
                {
                    if (i == durations.Count - 1)
                    {
                        border |= BorderSide.Bottom;
                    }

                    // Rows are looked up by the enum value of each duration, so GetRows must
                    // return a row at the index of every listed LoadDuration; the list order only
                    // sets the print order.
                    En1995Model.ElementResult row = rows[(int)durations[i]];
                    writer.PrintCell(nameColumn, string.Format(StringTable.GetFormat(2693), engine.GetLoadDurationName(durations[i])), StringAlignment.Near, border);
                    if (row.RangeMin == row.RangeMax)
                    {
                        writer.PrintCell(rangeColumn, string.Format(StringTable.GetFormat(35501), row.RangeMin), StringAlignment.Near);
                    }
                    else
                    {
                        writer.PrintCell(rangeColumn, string.Format(StringTable.GetFormat(330691), row.RangeMin, row.RangeMax), StringAlignment.Near);
                    }
                    writer.PrintCell(separatorColumn, "", StringAlignment.Near, BorderSide.Left | border);
                    printValueCells(new object[] { row.Factor1, row.Factor2, row.Factor3, row.Factor4, row.Factor5, row.Factor6 }, border);

                    // The unit label follows the first data row only.
                    if (i == 0)
                    {
                        writer.PrintLineBreak(false);
                        writer.PrintAddUpperBand(unitOffset, StringTable.GetFormat(317761));
                    }
                    border = BorderSide.None;
                    writer.PrintAddMarginBand(1f);
                }

                writer.PrintAddMarginBand(1f);
                writer.PrintLineBreak(false);
                writer.PrintNewPageBand(5);

                // Strength and stiffness values
                Action<string, int, object, int, int, object, int> printPropertyRow = (label, symbolId, value, unitId, secondSymbolId, secondValue, secondUnitId) =>
                {
                    writer.PrintAddUpperBand(labelX, label);
                    writer.PrintAddUpperBand(symbolX, StringTable.GetFormat(symbolId));
                    writer.PrintAddUpperBand(equalsX, StringTable.GetFormat(62318));
                    writer.SetBandLayout(valueWidth, StringAlignment.Far);
                    writer.PrintAddUpperBand(string.Format(StringTable.GetFormat(317744), value), false, "");
                    writer.PrintAddUpperBand(unitX, StringTable.GetFormat(unitId));
                    writer.PrintAddUpperBand(secondSymbolX, StringTable.GetFormat(secondSymbolId));
                    writer.PrintAddUpperBand(secondEqualsX, StringTable.GetFormat(62318));
                    writer.SetBandLayout(valueWidth, StringAlignment.Far);
                    writer.PrintAddUpperBand(string.Format(StringTable.GetFormat(317744), secondValue), false, "");
                    writer.PrintAddUpperBand(secondUnitX, StringTable.GetFormat(secondUnitId));
                };

                printPropertyRow(translator.Get(1030012), 330728, engine.StrengthParallel, 330745, 330760, engine.StrengthPerpendicular, 330745);
                writer.PrintAddMarginBand(1f);
                // Engine moduli are scaled by 1000 before printing. Every stiffness row uses unit
                // text 317761, the same as the factor table.
                printPropertyRow(translator.Get(1030013), 330771, engine.ModulusMean * 1000d, 317761, 330790, engine.ModulusMeanCross * 1000d, 317761);
                writer.PrintAddMarginBand(1f);
                // Mean moduli reduced by creep: value / (1 + Kdef). For example, Kdef 0.6 turns
                // 11000 into 11000 / 1.6 = 6875. Kdef is the one set by the ShortTerm Calculate
                // call.
                printPropertyRow(translator.Get(1030013) + string.Format(StringTable.GetFormat(330811), translator.Get(4716)),
                    330824, engine.ModulusMean * 1000d / (1d + engine.Kdef), 317761,
                    330841, engine.ModulusMeanCross * 1000d / (1d + engine.Kdef), 317761);
                writer.PrintAddMarginBand(1f);
                printPropertyRow(translator.Get(1030013), 330860, engine.ModulusCharacteristic * 1000d, 317761, 330875, engine.ModulusCharacteristicCross * 1000d, 317761);
                writer.PrintAddMarginBand(1f);
                printPropertyRow(translator.Get(1030015), 330888, engine.ShearModulus * 1000d, 317761, 330903, engine.ShearModulusCross * 1000d, 317761);
                writer.PrintAddMarginBand(2f);
            }

            // Runs whether or not the detailed block above was printed.
            mainForm.BuildReportPages(CurrentModule.Res.ReportLines);

            List<NamedValue> checks = CurrentModule.Res.Checks;
            if (checks.Count > 0)
            {
                // This sorts CurrentModule.Res.Checks in place; from here on, checks[0] is taken
                // as the governing check.
                checks.Sort(PointComparer.Instance.Compare);

                string maxText = "";
                // A value of exactly 99999 leaves the utilisation text empty.
                if (checks[0].Value != 99999d)
                {
                    maxText = string.Format(translator.Get(342) + StringTable.GetFormat(378787), checks[0].Value);
                }
                mainForm.infoLabel.Text = string.Format(StringTable.GetFormat(192315), maxText,
                    checks[0].Name.Replace(StringTable.GetFormat(102423), "").Replace(StringTable.GetFormat(192328), ""));
                // The screen icon follows Kind, while the report line below follows Value <= 1, so
                // the two can disagree.
                mainForm.placeholderImage.Image = (int)checks[0].Kind == 0 ? StatusIcons.bOk : StatusIcons.bCritical;

                writer.PrintAddMarginBand(1f);
                writer.SetFont(mainForm.HeadingFont);
                // Exactly 1.0 counts as passing; 99999 falls into the highlighted branch.
                if (checks[0].Value <= 1d)
                {
                    writer.PrintAddUpperBand(string.Format(StringTable.GetFormat(32972), calculation.omschrijving, translator.Get(4505)), false, "");
                }
                else
                {
                    // The bold font and accent colour are reset right after this line so that
                    // later bands print normally.
                    writer.SetFont(mainForm.boldFont);
                    writer.SetForeColor(mainForm.accentColor);
                    writer.PrintAddUpperBand(string.Format(StringTable.GetFormat(32972), calculation.omschrijving, translator.Get(4506)), false, "");
                    writer.SetFont(mainForm.BodyFont);
                    writer.SetForeColor(Color.Black);
                }
                writer.PrintAddMarginBand(1f);
            }
            else
            {
                // With no checks, the screen shows the OK icon and nothing is added to the report.
                mainForm.infoLabel.Text = string.Format(StringTable.GetFormat(192315), 0, 99, StringTable.GetFormat(207549));
                mainForm.placeholderImage.Image = StatusIcons.bOk;
            }

            writer.PrintAddMarginBand(1f);
        }
    }
}
