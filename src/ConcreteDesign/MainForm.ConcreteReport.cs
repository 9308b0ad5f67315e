using System;
using System.Drawing;
using DevExpress.XtraBars.Ribbon;

namespace ConcreteDesign
{
	public partial class MainForm : RibbonForm
	{
        private void PrintConcreteReport(GalveZo.Berekening_Module1 calculation)
        {
            GalveZo.Module1 md = calculation.module1;
            new SectionCalculator(null, Project.m_AnnexCode);
            Builder.SetFont(HeadingFont);
            if (this.Builder.CurrentGraph != Builder.PrintingSystem.Graph)
            {
                Builder.AddSpace(4f);
                float width = 80, height = 80;
                // Converts millimetres to hundredths of an inch: the 80 mm drawing becomes 80 *
                // 100 / 25.4 ≈ 314.96 units on each side.
                float drawRectWidth = (float)(width * 100 / 25.4);
                float drawRectHeight = (float)(height * 100 / 25.4);
                float pageWidth = Builder.CurrentGraph.ClientPageSize.Width;
                // Capping the width at the page width keeps the indent below from going negative.
                drawRectWidth = Math.Min(pageWidth, drawRectWidth);
                // Indenting by the space left over puts the drawing against the right edge. For
                // example, a page 750 units wide with a 314.96-unit drawing gives an indent of
                // 435.04.
                float customPageWidth = pageWidth - drawRectWidth;
                // Line feed and wrapping stay off while the metafile is inserted, so it stays at
                // the indent and does not start a new line. Both are turned back on afterwards so
                // the text that follows flows normally.
                Builder.SetLineFeed(false);
                Builder.SetWrap(false);
                Builder.SetIndent(customPageWidth);
                ExportMetafile(calculation, drawRectWidth, drawRectHeight, MainForm.Flag.Flag0);
                Builder.InsertMetafile(MetafilePath);
                Builder.SetLineFeed(true);
                Builder.SetWrap(true);
            }

            if (this.Builder.CurrentGraph != Builder.PrintingSystem.Graph)
            {
                // This negative space cancels the 4 units added before the drawing.
                Builder.AddSpace(-4f);
                Builder.WriteLine(string.Format(ResourceText.GetFormat(33599), translator.Translate(355).ToUpper(), calculation.omschrijving), true, "");
                Builder.AddSpace(2f);
                Builder.WriteLine(translator.Translate(208).ToUpper(), false, "");

                Builder.SetFont(BodyFont);
                Builder.AddSpace(2f);

                string detailsText;
                // Round sections report the diameter. Other shapes report height, then width.
                if (md.m_doorsnedevorm == SectionShape.Round)
                {
                    detailsText = string.Format(ResourceText.GetFormat(191379), md.m_diameter);
                }
                else
                {
                    detailsText = string.Format(ResourceText.GetFormat(191429), md.Height, md.Width);
                }
                Builder.WriteLine(string.Format(ResourceText.GetFormat(191400), new object[]
				{
					this.translator.Translate(384),
					detailsText
				}), false, "");
                Builder.AddSpace(1f);
                Builder.WriteLine(string.Format(ResourceText.GetFormat(191539), md.m_lengte), false, "");
                Builder.AddSpace(1f);
                Builder.WriteLine(string.Format(ResourceText.GetFormat(191568), new object[]
				{
					this.translator.Translate(285),
					md.m_betonkwaliteit,
					translator.Translate(293),
					md.CreepCoefficient
				}), false, "");
                Builder.AddSpace(1f);
                Builder.WriteLine(string.Format(ResourceText.GetFormat(191631), this.translator.Translate(294), md.m_korrel), false, "");
                Builder.AddSpace(1f);
                string exposureText = md.Eurocode2Part1Calc.GetItemName(md.m_milieuklasse);
                // When the list of exposure classes is longer than 3 characters, it is printed
                // with an arrow pointing to the governing class. Otherwise only the governing
                // class name is printed.
                if (md.m_milieuklassen.Length > 3)
                {
                    exposureText = string.Format(ResourceText.GetFormat(191670), md.m_milieuklassen, md.Eurocode2Part1Calc.ArrowSign, md.Eurocode2Part1Calc.GetItemName(md.m_milieuklasse));
                }
                Builder.WriteLine(string.Format(ResourceText.GetFormat(191691), this.translator.Translate(291), exposureText), false, "");
                Builder.AddSpace(1f);
                Builder.WriteLine(string.Format(ResourceText.GetFormat(191726), this.translator.Translate(292), md.m_prefab ? translator.Translate(343) : translator.Translate(344)), false, "");
                Builder.AddSpace(1f);
                Builder.WriteLine(string.Format(ResourceText.GetFormat(191726), this.translator.Translate(334), md.m_nabewerkt ? translator.Translate(343) : translator.Translate(344)), false, "");
                Builder.AddSpace(1f);
                Builder.WriteLine(string.Format(ResourceText.GetFormat(191751), translator.Translate(296), md.CoverThickness), false, "");
                Builder.AddSpace(1f);
                Builder.WriteLine(string.Format(ResourceText.GetFormat(191726), translator.Translate(295), md.m_betonstaalsoort), false, "");
                Builder.AddSpace(1f);
                // Round sections take their base reinforcement from a separate field.
                Builder.WriteLine(string.Format(ResourceText.GetFormat(191726), translator.Translate(298), md.m_doorsnedevorm == SectionShape.Round ? md.m_basiswap_rond : md.m_basiswap), false, "");
                Builder.AddSpace(1f);
                // A line of additional bars is printed only when its text is not empty. Round
                // sections get no side label. The AllSides layout can print both the top/bottom
                // and the left/right line, and other layouts print only the top/bottom line.
                if (md.m_doorsnedevorm == SectionShape.Round)
                {
                    if (md.AdditionalBarsTopBottom.Length > 0)
                    {
                        Builder.WriteLine(string.Format(ResourceText.GetFormat(191726), translator.Translate(299), md.AdditionalBarsTopBottom), false, "");
                        Builder.AddSpace(1f);
                    }
                }
                else if (md.m_wapening == ReinforcementLayout.AllSides)
                {
                    if (md.AdditionalBarsTopBottom.Length > 0)
                    {
                        Builder.WriteLine(string.Format(ResourceText.GetFormat(191786), translator.Translate(299), md.AdditionalBarsTopBottom, translator.Translate(385)), false, "");
                        Builder.AddSpace(1f);
                    }
                    if (md.AdditionalBarsLeftRight.Length > 0)
                    {
                        Builder.WriteLine(string.Format(ResourceText.GetFormat(191786), translator.Translate(299), md.AdditionalBarsLeftRight, translator.Translate(385)), false, "");
                        Builder.AddSpace(1f);
                    }
                }
                else
                {
                    if (md.AdditionalBarsTopBottom.Length > 0)
                    {
                        Builder.WriteLine(string.Format(ResourceText.GetFormat(191786), translator.Translate(299), md.AdditionalBarsTopBottom, translator.Translate(386)), false, "");
                        Builder.AddSpace(1f);
                    }
                }
                Builder.WriteLine(string.Format(ResourceText.GetFormat(191751), this.translator.Translate(297), md.m_bgldiam), false, "");
                Builder.AddSpace(1f);
                string lengthText;
                // A manual buckling length is printed as the bare value. Otherwise the support
                // condition is shown, then an arrow and the derived length.
                if (md.m_bmanual_l0_x)
                {
                    lengthText = string.Format(ResourceText.GetFormat(191856), md.L0X);
                }
                else
                {
                    lengthText = string.Format(ResourceText.GetFormat(191889), md.Eurocode2Part1Calc.DescribeSpanCondition(md.Figure57X), md.Eurocode2Part1Calc.ArrowSign, md.L0X);
                }
                Builder.WriteLine(string.Format(ResourceText.GetFormat(191938), this.translator.Translate(1100), lengthText), false, "");
                Builder.AddSpace(1f);
                // The y-direction buckling length is printed only for biaxial eccentricity.
                if (md.m_excentriciteit == EccentricityType.Biaxial)
                {
                    if (md.m_bmanual_l0_y)
                    {
                        lengthText = string.Format(ResourceText.GetFormat(191971), md.L0Y);
                    }
                    else
                    {
                        lengthText = string.Format(ResourceText.GetFormat(192004), md.Eurocode2Part1Calc.DescribeSpanCondition(md.Figure57Y), md.Eurocode2Part1Calc.ArrowSign, md.L0Y);
                    }
                    Builder.WriteLine(string.Format(ResourceText.GetFormat(192053), this.translator.Translate(1100), lengthText), false, "");
                    Builder.AddSpace(1f);
                }
                // Fire-case buckling lengths appear only when a fire resistance is set. They reuse
                // the same support figures as the normal case but print the fire lengths.
                if (md.m_brandwerendheid != FireResistance.None)
                {
                    if (md.m_bmanual_l0_x_brand)
                    {
                        lengthText = string.Format(ResourceText.GetFormat(191856), md.m_l0_x_brand);
                    }
                    else
                    {
                        lengthText = string.Format(ResourceText.GetFormat(191889), md.Eurocode2Part1Calc.DescribeSpanCondition(md.Figure57X), md.Eurocode2Part1Calc.ArrowSign, md.m_l0_x_brand);
                    }
                    Builder.WriteLine(string.Format(ResourceText.GetFormat(191938), this.translator.Translate(1110), lengthText), false, "");
                    Builder.AddSpace(1f);
                    if (md.m_excentriciteit == EccentricityType.Biaxial)
                    {
                        if (md.m_bmanual_l0_y_brand)
                        {
                            lengthText = string.Format(ResourceText.GetFormat(191971), md.m_l0_y_brand);
                        }
                        else
                        {
                            lengthText = string.Format(ResourceText.GetFormat(192004), md.Eurocode2Part1Calc.DescribeSpanCondition(md.Figure57Y), md.Eurocode2Part1Calc.ArrowSign, md.m_l0_y_brand);
                        }
                        Builder.WriteLine(string.Format(ResourceText.GetFormat(192053), this.translator.Translate(1110), lengthText), false, "");
                        Builder.AddSpace(1f);
                    }
                }
                // The joint data block is printed only when the joint check is switched on.
                if (md.m_voegberekening)
                {
                    Builder.AddSpace(1f);
                    Builder.WriteLine(string.Format(ResourceText.GetFormat(2693), this.translator.Translate(360)), false, "");
                    Builder.AddSpace(1f);
                    Builder.WriteLine(string.Format(ResourceText.GetFormat(191751), this.translator.Translate(363), md.m_nominale_voegdikte), false, "");
                    Builder.AddSpace(1f);
                    Builder.WriteLine(string.Format(ResourceText.GetFormat(192086), this.translator.Translate(364), md.m_betonkwaliteit_voeg), false, "");
                    Builder.AddSpace(1f);
                    Builder.WriteLine(string.Format(ResourceText.GetFormat(192115), this.translator.Translate(368), md.Eurocode2Part1Calc.DescribeJointType(md.m_type_voeg), md.Eurocode2Part1Calc.DescribeJointKind(md.m_soort_voeg)), false, "");
                    Builder.AddSpace(1f);
                    Builder.WriteLine(string.Format(ResourceText.GetFormat(192086), this.translator.Translate(365), md.m_betonkwaliteit_oplegging), false, "");
                    Builder.AddSpace(1f);
                    Builder.WriteLine(string.Format(ResourceText.GetFormat(192086), this.translator.Translate(367), md.m_betonstaalsoort_stekwapening), false, "");
                    Builder.AddSpace(1f);
                    Builder.WriteLine(string.Format(ResourceText.GetFormat(192158), this.translator.Translate(361), md.m_stekwapening, this.translator.Translate(366), md.m_randafstand_stekwapening), false, "");
                    Builder.AddSpace(1f);
                }
                Builder.AddSpace(2f);
                DrawReport(md);
            }
            // The results heading is printed at size 15, and the size goes back to 12 for body
            // text.
            Builder.SetFontSize(15);
            Builder.SetFont(HeadingFont);
            
            Builder.AddSpace(1f);
            Builder.WriteLine(string.Concat(new string[]
			{
				this.translator.Translate(180).ToUpper(),
				ResourceText.GetFormat(3571),
				this.translator.Translate(393),
				ResourceText.GetFormat(242940)
			}), false, "");
            Builder.SetFontSize(12);
            Builder.AddSpace(1f);
            Builder.SetFont(BodyFont);
            
            Builder.AddSpace(1f);
            // The report pages are written before the check summary, so the verdict line comes
            // after them.
            BuildReportPages(md.Res.ReportItems);
            if (md.Res.Checks.Count > 0)
            {
                // Sorting changes md.Res.Checks in place. Whichever entry the comparer puts first
                // drives the label, the icon and the printed verdict below.
                md.Res.Checks.Sort(SortComparers.Instance.CompareResults);
                string valueText = "";
                // A check whose value is exactly 99999.0 is shown without a number, because
                // valueText stays empty.
                if (md.Res.Checks[0].Value != 99999.0)
                {
                    valueText = string.Format(ResourceText.GetFormat(192270), md.Res.Checks[0].Value);
                }
                // Two fixed substrings are removed from the check name before it is shown in the
                // label.
                this.infoLabel.Text = string.Format(ResourceText.GetFormat(192315), valueText, md.Res.Checks[0].Name.Replace(ResourceText.GetFormat(102423), "").Replace(ResourceText.GetFormat(192328), ""));
                // The icon depends on the check's Kind, while the printed verdict below depends on
                // its Value.
                this.placeholderImage.Image = ((md.Res.Checks[0].Kind == CheckStatus.Ok) ? StatusIcons.bOk : StatusIcons.bCritical);
                Builder.AddSpace(1f);
                Builder.SetFont(HeadingFont);
                // A value of 0.98 prints the first verdict text. A value of 1.02 prints the second
                // text in the accent colour.
                if (md.Res.Checks[0].Value <= 1.0)
                {
                    Builder.WriteLine(string.Format(ResourceText.GetFormat(32972), this.translator.Translate(5100), this.translator.Translate(5101)), false, "");
                }
                else
                {
                    Builder.SetFont(boldFont);
                    Builder.SetTextColor(accentColor);
                    Builder.WriteLine(string.Format(ResourceText.GetFormat(32972), this.translator.Translate(5100), this.translator.Translate(5102)), false, "");
                    // Font and colour go back to body text in black so that later lines are not
                    // printed bold in the accent colour.
                    Builder.SetFont(BodyFont);
                    Builder.SetTextColor(Color.Black);
                }
                Builder.AddSpace(1f);
                
            }
            else
            {
                // With no checks, the label and image are cleared so no result from an earlier
                // report stays on screen.
                this.infoLabel.Text = "";
                this.placeholderImage.Image = null;
            }
            
            Builder.AddSpace(1f);
        }
	}
}
