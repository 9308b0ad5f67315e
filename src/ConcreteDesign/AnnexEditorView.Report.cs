using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Drawing;
using DevExpress.XtraPrinting;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using System.Windows.Forms.VisualStyles;

namespace ConcreteDesign
{
    public partial class AnnexEditorView : DevExpress.XtraEditors.XtraUserControl
    {
        private void BuildReport(GalveZo.Berekening_Module104 calculation)
        {
            GalveZo.Module104 module_104 = calculation.module;
            CurrentModule = module_104;

            LanguageStrings rapportStramienSettings = AppConstants.MainForm.translator;

            MainForm.ReportWriter rStramien = AppConstants.MainForm.Builder;

            rStramien.setFont(AppConstants.MainForm.HeadingFont);

            // The input summary and FillReport run only for the full report (the builder's line is
            // not the embedded preview's PrintingSystem.Graph), as in every other module report.
            // The results part below this block always runs, including its page break.
            if (rStramien.line != rStramien.printingSystem.Graph)
            {
                // With the page break option checked, the report starts a new page. Otherwise it
                // stays on the current page with tabs at 15.
                if (AppConstants.MainForm.OptionsForm.pageBreakCheckBox.Checked)
                {
                    AppConstants.MainForm.InsertPageBreak();

                }
                else
                {
                    rStramien.setTabs(15);

                }

                rStramien.jumpLines(1);
                // The title uses text 5376 for walls and 5355 for all other shapes. The same
                // choice appears again in the verdict line.
                rStramien.printLine(string.Format(ResourceText.GetFormat(33599), rapportStramienSettings.GetText((module_104.m_doorsnedevorm == ColumnShape.wand ? 5376 : 5355)).ToUpper(), calculation.omschrijving), true);

                rStramien.jumpLines(2);
                rStramien.printLine(rapportStramienSettings.GetText(208).ToUpper());
                rStramien.setFont(AppConstants.MainForm.BodyFont);
                rStramien.jumpLines(2);

                float imageWidthMm = 80f;
                float imageHeightMm = 80f;

                // Converts millimetres to hundredths of an inch, e.g. 80 mm * 100 / 25.4 ≈ 315.
                float qualityLevelSize = (float)(imageWidthMm * 100f / 25.4);
                float qualityStitchSize = (float)(imageHeightMm * 100f / 25.4);

                float scrapImageSize = rStramien.line.ClientPageSize.Width;
                // The image is clamped to the printable width and the text column gets the rest.
                // With a width of 650, the image is 315 and the text 335. On a page narrower than
                // 315, the text column width becomes 0. The height is not clamped.
                qualityLevelSize = Math.Min(scrapImageSize, qualityLevelSize);
                float scrapTextSize = scrapImageSize - qualityLevelSize;

                rStramien.setTextAlignmentLeft(false);
                rStramien.setStyle(false);
                rStramien.setSecondColWidth(scrapTextSize);
                // The metafile must be written before printImage reads it from MetafilePath.
                DrawMetafile(qualityLevelSize, qualityStitchSize);
                rStramien.printImage(AppConstants.MainForm.MetafilePath);
                rStramien.setTextAlignmentLeft(true);
                rStramien.setStyle(true);

                // Moves back two lines to undo the space taken by the image, then sets the body
                // font before moving down again.
                rStramien.jumpLines(-2);
                rStramien.setFont(AppConstants.MainForm.BodyFont);
                rStramien.jumpLines(2);

                string doorsnede = "";
                if (module_104.m_doorsnedevorm == ColumnShape.ronde)
                {
                    doorsnede = string.Format(ResourceText.GetFormat(191379), module_104.m_diameter);
                    rStramien.printLine(string.Format(ResourceText.GetFormat(191400), rapportStramienSettings.GetText(5384), doorsnede));
                }
                else if (module_104.m_doorsnedevorm == ColumnShape.rechthoek)
                {
                    doorsnede = string.Format(ResourceText.GetFormat(191429), module_104.Height, module_104.Width);
                    rStramien.printLine(string.Format(ResourceText.GetFormat(191400), rapportStramienSettings.GetText(5384), doorsnede));
                }
                else if (module_104.m_doorsnedevorm == ColumnShape.wand)
                {
                    doorsnede = string.Format(ResourceText.GetFormat(191484), module_104.m_wanddikte, module_104.m_wandlengte);
                    rStramien.printLine(string.Format(ResourceText.GetFormat(191400), rapportStramienSettings.GetText(5394), doorsnede));
                }

                rStramien.jumpLines(1);
                rStramien.printLine(string.Format(ResourceText.GetFormat(191539), module_104.m_lengte));

                rStramien.jumpLines(1);
                rStramien.printLine(string.Format(ResourceText.GetFormat(191568), rapportStramienSettings.GetText(285), module_104.m_betonkwaliteit, rapportStramienSettings.GetText(293), module_104.CreepCoefficient));

                rStramien.jumpLines(1);
                rStramien.printLine(string.Format(ResourceText.GetFormat(191631), rapportStramienSettings.GetText(294), module_104.m_korrel));

                rStramien.jumpLines(1);
                var usedMilieuklasse = module_104.ConcreteDesign.GetExposureClassText(module_104.m_milieuklasse);
                // A list of more than three characters is shown in full, then a line break, then
                // the class that is used.
                if (module_104.m_milieuklassen.Length > 3)
                {
                    usedMilieuklasse = string.Format(ResourceText.GetFormat(191670), module_104.m_milieuklassen, module_104.ConcreteDesign.LineBreak, module_104.ConcreteDesign.GetExposureClassText(module_104.m_milieuklasse));
                }
                rStramien.printLine(string.Format(ResourceText.GetFormat(191691), rapportStramienSettings.GetText(291), usedMilieuklasse));

                rStramien.jumpLines(1);
                rStramien.printLine(string.Format(ResourceText.GetFormat(191726), rapportStramienSettings.GetText(292), (module_104.m_prefab ? rapportStramienSettings.GetText(343) : rapportStramienSettings.GetText(344))));

                rStramien.jumpLines(1);
                rStramien.printLine(string.Format(ResourceText.GetFormat(191726), rapportStramienSettings.GetText(334), (module_104.m_nabewerkt ? rapportStramienSettings.GetText(343) : rapportStramienSettings.GetText(344))));

                rStramien.jumpLines(1);
                // The foundation flag is printed only for non-wall sections. Its trailing blank
                // line sits inside the branch, so walls get no extra spacing.
                if (module_104.m_doorsnedevorm != ColumnShape.wand)
                {
                    rStramien.printLine(string.Format(ResourceText.GetFormat(191726), rapportStramienSettings.GetText(5247), (module_104.m_fundering ? rapportStramienSettings.GetText(343) : rapportStramienSettings.GetText(344))));
                    rStramien.jumpLines(1);
                }

                rStramien.printLine(string.Format(ResourceText.GetFormat(191751), rapportStramienSettings.GetText(296), module_104.CoverDepth));
                rStramien.jumpLines(1);
                rStramien.printLine(string.Format(ResourceText.GetFormat(191726), rapportStramienSettings.GetText(295), module_104.m_betonstaalsoort));

                rStramien.jumpLines(1);
                // Round sections take their main reinforcement from m_basiswap_rond, all other
                // shapes from m_basiswap.
                rStramien.printLine(string.Format(ResourceText.GetFormat(191726), rapportStramienSettings.GetText(298), (module_104.m_doorsnedevorm == ColumnShape.ronde ? module_104.m_basiswap_rond : module_104.m_basiswap)));

                rStramien.jumpLines(1);
                if (module_104.m_doorsnedevorm == ColumnShape.ronde)
                {
                    if (module_104.ExtraBarsTopBottom.Length > 0)
                    {
                        rStramien.printLine(string.Format(ResourceText.GetFormat(191726), rapportStramienSettings.GetText(299), module_104.ExtraBarsTopBottom));
                        rStramien.jumpLines(1);
                    }
                }
                else
                {
                    // One layer prints top/bottom and left/right bars, both with text 5385. Any
                    // other layout prints only top/bottom, with text 5386.
                    if (module_104.m_wapening == ReinforcementLayoutType.Standard)
                    {
                        if (module_104.ExtraBarsTopBottom.Length > 0)
                        {
                            rStramien.printLine(string.Format(ResourceText.GetFormat(191786), rapportStramienSettings.GetText(299), module_104.ExtraBarsTopBottom, rapportStramienSettings.GetText(5385)));
                            rStramien.jumpLines(1);
                        }
                        if (module_104.ExtraBarsLeftRight.Length > 0)
                        {
                            rStramien.printLine(string.Format(ResourceText.GetFormat(191786), rapportStramienSettings.GetText(299), module_104.ExtraBarsLeftRight, rapportStramienSettings.GetText(5385)));
                            rStramien.jumpLines(1);
                        }
                    }
                    else
                    {
                        if (module_104.ExtraBarsTopBottom.Length > 0)
                        {
                            rStramien.printLine(string.Format(ResourceText.GetFormat(191786), rapportStramienSettings.GetText(299), module_104.ExtraBarsTopBottom, rapportStramienSettings.GetText(5386)));
                            rStramien.jumpLines(1);
                        }
                    }
                }

                /* bgl diam */
                rStramien.printLine(string.Format(ResourceText.GetFormat(191751), rapportStramienSettings.GetText(297), module_104.m_bgldiam));
                rStramien.jumpLines(1);

                // The core bar is printed only for a non-wall foundation with a diameter above
                // zero.
                if (module_104.m_fundering && module_104.m_doorsnedevorm != ColumnShape.wand && module_104.m_diam_kernstaaf > 0)
                {
                    rStramien.printLine(string.Format(ResourceText.GetFormat(191751), ResourceText.GetFormat(191819), module_104.m_diam_kernstaaf));
                    rStramien.jumpLines(1);
                }

                /* X richting */
                string sL0 = "";
                if (module_104.m_bmanual_l0_x == true)
                {
                    sL0 = string.Format(ResourceText.GetFormat(191856), module_104.L0X);
                }
                else
                {
                    sL0 = string.Format(ResourceText.GetFormat(191889), module_104.ConcreteDesign.GetFigureName(module_104.FigureX), module_104.ConcreteDesign.LineBreak, module_104.L0X);
                }
                rStramien.printLine(string.Format(ResourceText.GetFormat(191938), rapportStramienSettings.GetText(1100), sL0));
                rStramien.jumpLines(1);

                /* Y richting */
                if (module_104.m_excentriciteit == EccentricityClass.inXenYrichting)
                {
                    if (module_104.m_bmanual_l0_y == true)
                    {
                        sL0 = string.Format(ResourceText.GetFormat(191971), module_104.L0Y);
                    }
                    else
                    {
                        sL0 = string.Format(ResourceText.GetFormat(192004), module_104.ConcreteDesign.GetFigureName(module_104.FigureY), module_104.ConcreteDesign.LineBreak, module_104.L0Y);
                    }
                    rStramien.printLine(string.Format(ResourceText.GetFormat(192053), rapportStramienSettings.GetText(1100), sL0));
                    rStramien.jumpLines(1);
                }

                /* Brand X richting*/
                if (!(module_104.m_brandwerendheid == FireResistanceClass.None))
                {
                    if (module_104.m_bmanual_l0_x_brand == true)
                    {
                        sL0 = string.Format(ResourceText.GetFormat(191856), module_104.m_l0_x_brand);
                    }
                    else
                    {
                        sL0 = string.Format(ResourceText.GetFormat(191889), module_104.ConcreteDesign.GetFigureName(module_104.FigureX), module_104.ConcreteDesign.LineBreak, module_104.m_l0_x_brand);
                    }
                    rStramien.printLine(string.Format(ResourceText.GetFormat(191938), rapportStramienSettings.GetText(1110), sL0));
                    rStramien.jumpLines(1);

                    if (module_104.m_excentriciteit == EccentricityClass.inXenYrichting)
                    {
                        if (module_104.m_bmanual_l0_y_brand == true)
                        {
                            sL0 = string.Format(ResourceText.GetFormat(191971), module_104.m_l0_y_brand);
                        }
                        else
                        {
                            sL0 = string.Format(ResourceText.GetFormat(192004), module_104.ConcreteDesign.GetFigureName(module_104.FigureY), module_104.ConcreteDesign.LineBreak, module_104.m_l0_y_brand);
                        }
                        rStramien.printLine(string.Format(ResourceText.GetFormat(192053), rapportStramienSettings.GetText(1110), sL0));
                        rStramien.jumpLines(1);
                    }
                }

                // Joint data is printed only when the joint check is on and the element is not a
                // foundation.
                if (module_104.m_voegberekening && !module_104.m_fundering)
                {
                    rStramien.jumpLines(1);
                    rStramien.printLine(string.Format(ResourceText.GetFormat(2693), rapportStramienSettings.GetText(5360)));
                    rStramien.jumpLines(1);
                    rStramien.printLine(string.Format(ResourceText.GetFormat(191751), rapportStramienSettings.GetText(5363), module_104.m_nominale_voegdikte));
                    rStramien.jumpLines(1);
                    rStramien.printLine(string.Format(ResourceText.GetFormat(192086), rapportStramienSettings.GetText(5364), module_104.m_betonkwaliteit_voeg));
                    rStramien.jumpLines(1);
                    rStramien.printLine(string.Format(ResourceText.GetFormat(192115), rapportStramienSettings.GetText(5368), module_104.ConcreteDesign.GetJointTypeText(module_104.m_type_voeg), module_104.ConcreteDesign.GetJointKindText(module_104.m_soort_voeg)));
                    rStramien.jumpLines(1);
                    rStramien.printLine(string.Format(ResourceText.GetFormat(192086), rapportStramienSettings.GetText(5365), module_104.m_betonkwaliteit_oplegging));
                    rStramien.jumpLines(1);
                    rStramien.printLine(string.Format(ResourceText.GetFormat(192086), rapportStramienSettings.GetText(5367), module_104.m_betonstaalsoort_stekwapening));
                    rStramien.jumpLines(1);
                    rStramien.printLine(string.Format(ResourceText.GetFormat(192158),
                        rapportStramienSettings.GetText(5361), module_104.m_stekwapening, rapportStramienSettings.GetText(5366), module_104.m_randafstand_stekwapening));
                    rStramien.jumpLines(1);
                }

                rStramien.jumpLines(2);

                // The lines beside the drawing are indented by the drawing's width; the tables
                // and the results below use the full width again.
                rStramien.SetIndent(0f);
                FillReport(module_104);

            }
            // This page break is always inserted, even when the input block was skipped.
            rStramien.insertPageBreak();

            rStramien.setFont(AppConstants.MainForm.HeadingFont);

            rStramien.jumpLines(1);
            rStramien.printLine(rapportStramienSettings.GetText(180).ToUpper());
            rStramien.setTabs(12);
            rStramien.jumpLines(1);
            rStramien.setFont(AppConstants.MainForm.BodyFont);
            rStramien.jumpLines(1);


            AppConstants.MainForm.LogThirdDetail();

            if (module_104.m_fundering)
            {
                // Moves back one line so the foundation notice sits directly under the heading.
                rStramien.jumpLines(-1);
                rStramien.printLine(string.Format(ResourceText.GetFormat(192225)));
                rStramien.jumpLines(1);
            }

            rStramien.jumpLines(1);



            AppConstants.MainForm.BuildReportPages(module_104.Res.Lines);

            /* Grafische info */
            rStramien.jumpLines(1);
            if (module_104.Res.Results.Count > 0)
            {
                // Sorts Res.Results in place, so the module's own list is reordered. Element 0 is
                // then taken as the governing result by the label, the icon and the verdict. The
                // comparison delegate is created once and cached in ItemComparer.SortComparison.
                module_104.Res.Results.Sort(ItemComparer.SortComparison ?? (ItemComparer.SortComparison = new System.Comparison<NamedValue>(ItemComparer.Instance.CompareByKey)));
                string sResult = "";
                // A value of exactly 99999 leaves sResult empty, so the label shows only the
                // result name.
                if (module_104.Res.Results[0].Value != 99999)
                {
                    sResult = string.Format(ResourceText.GetFormat(192270), module_104.Res.Results[0].Value);
                }

                // Both resource texts are removed from the result name before it is shown in the
                // label.
                AppConstants.MainForm.infoLabel.Text = string.Format(ResourceText.GetFormat(192315), sResult, module_104.Res.Results[0].Name.Replace(ResourceText.GetFormat(102423), "").Replace(ResourceText.GetFormat(192328), ""));
                // Picture
                AppConstants.MainForm.placeholderImage.Image = (module_104.Res.Results[0].Kind == ResultInfo.Ok ? StatusIcons.bOk : StatusIcons.bCritical);

                rStramien.setFont(AppConstants.MainForm.HeadingFont);
                // At Value 1 or below, the verdict line keeps the heading font set just above.
                // Otherwise it is printed bold in the accent colour.
                if (module_104.Res.Results[0].Value <= 1)
                {
                    rStramien.printLine(string.Format(ResourceText.GetFormat(192331), rapportStramienSettings.GetText(5100), rapportStramienSettings.GetText((module_104.m_doorsnedevorm == ColumnShape.wand ? 5376 : 5355)), rapportStramienSettings.GetText(4505)));
                }
                else
                {
                    rStramien.setFont(AppConstants.MainForm.boldFont);
                    rStramien.setFontColour(AppConstants.MainForm.accentColor);
                    rStramien.printLine(string.Format(ResourceText.GetFormat(192356), rapportStramienSettings.GetText(5100), rapportStramienSettings.GetText((module_104.m_doorsnedevorm == ColumnShape.wand ? 5376 : 5355)), rapportStramienSettings.GetText(4506)));
                    // Restore body font and black so later lines are not printed bold in the
                    // accent colour.
                    rStramien.setFont(AppConstants.MainForm.BodyFont);
                    rStramien.setFontColour(Color.Black);
                }

                rStramien.jumpLines(1);

            }
            else
            {
                // With no results, the label and icon are cleared so nothing from an earlier
                // calculation stays visible.
                AppConstants.MainForm.infoLabel.Text = "";
                AppConstants.MainForm.placeholderImage.Image = null;
            }

            rStramien.jumpLines(1);


        }

    }

}
