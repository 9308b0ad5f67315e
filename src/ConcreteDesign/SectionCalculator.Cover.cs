using System;
using UtlLibrary;
using EN1992Library;
using System.Windows.Forms;

namespace ConcreteDesign
{
    public partial class SectionCalculator
    {
        public double CheckSection(SectionSolver section,
            Material material, ActionCategory category,
            Rating rating, double width, string wallName, string baseName,
            double designMoment, double designShear, double loadWidth)
        {
            // Only Category1 is checked. Any other annex returns 0.0 and records nothing.
            if (Duration != AnnexCode.Category1) return 0.0;
            bool saveCalc = RecordChecks;
            EN1992_CalcCheck cr = new EN1992_CalcCheck(saveCalc);
            cr.AddMessage(StringTable.GetFormat(136292));

            double uc = 0.0;
            double V_Rdp = 0.0;
            string m = "";
            double f1 = 0.3;
            string df = "";
            switch (category)
            {
                case ActionCategory.Initial:
                    df = StringTable.GetFormat(136464);
                    f1 = 0.9;
                    break;
                case ActionCategory.Elastic:
                    df = StringTable.GetFormat(136535);
                    f1 = 0.7;
                    break;
                case ActionCategory.Plastic:
                    df = StringTable.GetFormat(136584);
                    f1 = 0.3;
                    break;
                case ActionCategory.Failed:
                    df = StringTable.GetFormat(136657);
                    f1 = 0.7;
                    break;
                // Unlisted categories use the Plastic factor but leave the description empty.
                default:
                    f1 = 0.3;
                    break;
            }
            m = string.Format(StringTable.GetFormat(136780), df, f1);
            cr.AddMessage(m);
            // These are sentinel extremes. With no vertices they stay inverted.
            double ymax = -99999.0, ymin = 99999.0;
            double ya, ym, yb;
            int iw, iwmax;

            for (int i = 0; i < section.Segments[0].VertexCount; i++)
            {
                ymax = Math.Max(ymax, section.Segments[0].Vertices[i].Y2);
                ymin = Math.Min(ymin, section.Segments[0].Vertices[i].Y2);
            }

            ContourOffsetter tl = new ContourOffsetter();

            ym = (ymin + ymax) / 2.0;
            // Intersect overwrites ym through its out parameter, so ya is measured from the
            // returned ym rather than the midpoint passed in.
            int ok = tl.Intersect(section.Segments[0].Coordinates, section.Segments[0].VertexCount, ym, out ya, out yb, out ym);
            ya = Math.Abs(ym - yb);
            SetRecording(false);

            double v_wp;
            double c0;
            double y0 = 2.7;
            #region V_wp walls

            SectionData baseData = new SectionData(baseName, y0, this);

            double tw = new SectionData(wallName, y0, this).ConcreteStress;

            #endregion

            section.SelectMaterial(SectionSolver.ExtremeKind.Main);
            SectionData vrp = (SectionData)material;
            double V_k_min = 0.6 * vrp.CubeStrength;
            bool saveFinished = false;
            double d_av0 = (ymax - ymin) / 2;
            iw = 0;
            iwmax = 20;
            cr.SetRecording(false);
            double tw0 = tw;
            double VEd_re = 0.0;
            while (true)
            {
                iw++;
                if (iw > iwmax) break;

                // width must be nonzero, otherwise s becomes infinite or NaN.
                double s = Math.Min(ya / width, d_av0 / width);

                m = string.Format(StringTable.GetFormat(136817), ya, width, d_av0, s);
                cr.AddMessage(m);
                y0 = baseData.ConcreteStress;
                if (rating != Rating.None)
                {
                    double b1 = d_av0;
                    double b2 = ya;
                    // Each loaded width is capped at three times its dimension, so 200 + 300 = 500
                    // stays under 3 × 300 = 900.
                    double widthB1 = Math.Min(loadWidth / 2 + b1 + loadWidth / 2, 3.0 * b1);
                    double widthB2 = Math.Min(loadWidth / 2 + b2 + loadWidth / 2, 3.0 * b2);
                    double Ac1 = b2 * b1;
                    double Ac2 = widthB2 * widthB1;
                    // The enhancement is capped at 3. For example, loadWidth 200, b1 300 and b2
                    // 200 give widths 500 and 400, Ac1 60000 and Ac2 200000, so y0 is scaled by
                    // sqrt(3.33) = 1.83. With Rating.None, y0 is not enhanced.
                    y0 *= Math.Min(Math.Sqrt(Ac2 / Ac1), 3.0);
                    m = string.Format(StringTable.GetFormat(137051), b2, b1, Ac1);
                    m += string.Format(StringTable.GetFormat(137146), widthB2, widthB1, Ac2);
                    cr.AddMessage(m);
                    m = string.Format(StringTable.GetFormat(137243), y0);
                    cr.AddMessage(m);
                }
                v_wp = Math.Min(tw, y0);
                c0 = 0.5;
                // The ratio is capped at 1.0, which makes alpha_w equal 1 whenever s is nonzero.
                // For example, rho_web 0.5 and s 1 give alpha_w = 0.5 × 3.5 / 3 = 0.583.
                double rho_web = Math.Min(c0 * V_k_min / v_wp, 1.0);

                m = string.Format(StringTable.GetFormat(137403), c0, V_k_min, v_wp, rho_web);
                cr.AddMessage(m);
                double alpha_w = rho_web * (5.0 * (1.0 - rho_web) + s * s) / (5.0 * (1.0 - rho_web) + rho_web * s * s);

                m = string.Format(StringTable.GetFormat(137629), rho_web, s, alpha_w);
                cr.AddMessage(m);
                double v_RdS = f1 * alpha_w * v_wp;

                m = string.Format(StringTable.GetFormat(137997), f1, alpha_w, v_wp, v_RdS);
                cr.AddMessage(m);

                // The material stress is overwritten for each pass. On exit it is set to tw0, the
                // wall value read before the loop.
                vrp.ConcreteStress = v_RdS;

                vrp.Checks.Clear();
                vrp.Recalculate(StressKind.Ultimate, LinearityKind.NonLinear);

                // The section result is computed with recording off, then restored to the caller's
                // setting.
                SetRecording(false);

                double[] cdocc = section.CalculateMomentCapacities(SectionSolver.BendingDirection.Standard);
                SetRecording(saveCalc);

                double bM = ((Reinforcement)section.SelectPointMaterial(SectionSolver.ExtremeKind.Main)).Strain;
                double E = section.BaseArea;
                double c4 = section.GetSectionModulus();

                VEd_re = E * v_RdS + c4 * bM;
                // This break comes after VEd_re is recomputed, so the final pass still refreshes
                // it for the failure message.
                if (saveFinished)
                    break;

                // A result of magnitude above 1.0 moves d_av0 to the first active-curve X2. A
                // change under 1.0 counts as converged, and one more pass follows that breaks at
                // the saveFinished test above. If the loop runs out after 20 passes unconverged,
                // no check is added and 0.0 is returned.
                if (Math.Abs(cdocc[0]) > 1.0)
                {
                    V_Rdp = cdocc[0];
                    double twidth = section.ActiveCurve.Points[0].X2;
                    if (Math.Abs(d_av0 - twidth) < 1.0)
                    {
                        d_av0 = twidth;
                        saveFinished = true;

                        cr.SetRecording(saveCalc);
                        if (saveCalc)
                        {
                            continue;
                        }
                    }
                    d_av0 = twidth;
                }
                else
                {
                    // A result of magnitude 1.0 or less ends the search with V_Rdp left at its
                    // last value, 0.0 on the first pass, which later gives uc = 99999. When
                    // recording, one more pass runs so its messages are kept.
                    saveFinished = true;
                    cr.SetRecording(saveCalc);
                    if (!saveCalc)
                    {
                        break;
                    }
                }
            }
            vrp.ConcreteStress = tw0;
            if (saveFinished)
            {
                // uc stays 99999 when the resistance is not positive.
                uc = 99999.0;
                // Scaled by 1e6 before comparing, so designShear must be in the matching unit. For
                // example, 2.5e6 becomes 2.5.
                V_Rdp = V_Rdp / 1.0e6;
                if (V_Rdp > 0) uc = designShear / V_Rdp;
                ChartErrorKind infoType;
                if (uc < 1.0)
                {
                    m = string.Format(StringTable.GetFormat(138184), designShear, V_Rdp, uc);
                    infoType = ChartErrorKind.Info;
                }
                else
                {
                    if (V_Rdp > 0)
                        m = string.Format(StringTable.GetFormat(138322), designShear, V_Rdp, uc);
                    else
                    {
                        m = string.Format(StringTable.GetFormat(138488), designShear, V_Rdp);
                        m += string.Format(StringTable.GetFormat(138603),
                            designMoment, VEd_re / 1000.0, designMoment * 1000.0 / VEd_re);
                    }
                    infoType = ChartErrorKind.Error;
                }

                cr.m_msg = StringTable.GetFormat(138157);
                cr.m_uc = uc;
                cr.m_info = infoType;
                cr.AddMessage(m, infoType);
                Checks.Add(cr);
            }
            return uc;
        }


        public void SetCombination(Check combination)
        {
            Combination = combination;
            ApplyCombinationFactors();
        }
        /// <summary>
        /// Set the partial factors depending on the design situation
        /// </summary>
        public void ApplyCombinationFactors()
        {
            // These are the base values for annex codes the switch does not list. Note that the
            // persistent Cover here is 1.1, not 1.15.
            if (Combination == Check.Persistent)
            {
                GammaConcrete = 1.5;
                GammaSteel = 1.15;
                Cover = 1.1;
            }
            else
            {
                GammaConcrete = 1.2;
                GammaSteel = 1.0;
                Cover = 1.0;
            }

            switch (Duration)
            {
                case AnnexCode.Category1:
                case AnnexCode.Category6:
                case AnnexCode.Category5:
                case AnnexCode.Category3:
                    if (Combination == Check.Persistent)
                    {
                        GammaConcrete = 1.5;
                        GammaSteel = 1.15;
                        Cover = 1.15;
                    }
                    else
                    {
                        GammaConcrete = 1.2;
                        GammaSteel = 1.0;
                        Cover = 1.0;
                    }
                    break;
                case AnnexCode.Category2:
                    if (Combination == Check.Persistent)
                    {
                        GammaConcrete = 1.5;
                        GammaSteel = 1.15;
                        Cover = 1.15;
                    }
                    else
                    {
                        // Under Category2, the non-persistent concrete factor drops to 1.0.
                        GammaConcrete = 1.0;
                        GammaSteel = 1.0;
                        Cover = 1.0;
                    }
                    break;
                default:
                    break;
            }
        }

        public void ScaleConcreteFactor()
        {
            // Factors are reset first so that repeated calls never compound the 1.1 scaling.
            ApplyCombinationFactors();
            double f1 = 1.0;
            switch (Duration)
            {
                case AnnexCode.Category1:
                    // Category1 gives 1.5 × 1.1 = 1.65 when persistent and 1.2 × 1.1 = 1.32
                    // otherwise.
                    f1 = 1.1;
                    break;
                case AnnexCode.Category6:
                    break;
                case AnnexCode.Category5:
                    break;
                case AnnexCode.Category7:
                    break;
                case AnnexCode.Category8:
                    break;
                case AnnexCode.Category3:
                    break;
                case AnnexCode.Category2:
                    break;
                default:
                    break;
            }
            GammaConcrete *= f1;
        }

        public double CheckSingleCase(CrackMode mode,
            Category2 category, string reference, double span, double height, int index,
            bool isPrimary, bool addTolerance, bool isSecondary,
            double allowance, double offset)
        {
            // This calls the full overload with Mark.Unmarked and Quadrant.First.
            double l_red = ComputeCaseValue(mode, category, reference, Mark.Unmarked, span, Quadrant.First,
                height, index,
                isPrimary, addTolerance, isSecondary, offset);

            EN1992Library.EN1992_CalcCheck cr = new EN1992_CalcCheck(RecordChecks);

            string msg;

            double a_l_eff = l_red + allowance;
            msg = string.Format(StringTable.GetFormat(138773), l_red, allowance, a_l_eff);
            cr.AddMessage(msg);
            Checks.Add(cr);
            return a_l_eff;
        }

        public double ComputeCaseValue(CrackMode mode, Category2 category, string reference, double span, double height, int index,
            bool isPrimary, bool addTolerance, bool isSecondary, double offset)
        {
            return ComputeCaseValue(mode, category, reference, Mark.Unmarked, span, Quadrant.First,
                height, index,
                isPrimary, addTolerance, isSecondary, offset);
        }

        public double ComputeCaseValue(CrackMode mode, Category2 category,
                string reference, Mark mark, double span, Quadrant quadrant, double height, int index,
            bool isPrimary, bool addTolerance, bool isSecondary, double offset)
        {
            EN1992_CalcCheck cr = new EN1992_CalcCheck(RecordChecks);

            double hs = ComputeWeightedValue(mark, span, quadrant, height);
            CrackMode load = AdjustGrade(mode, category, reference, index,
             isPrimary, isSecondary);
            string msg;

            double tc00, tc99;

            GetLimits(reference, out tc00, out tc99);
            char rightArrow = '\u2192';

            msg = string.Format(StringTable.GetFormat(138915), GetItemName(category), tc00, DescribeMode(mode), rightArrow, DescribeMode(load));

            cr.AddMessage(msg);

            double delta_v;
            // The first quadrant uses FindAmount, and every other quadrant uses GetRate.
            if (quadrant == Quadrant.First)
            {
                delta_v = FindAmount(load, category);
            }
            else
            {
                delta_v = GetRate(load, category);
            }
            if (addTolerance)
            {
                delta_v += 5.0;
            }

            // The deviation terms are fixed at zero so that the full expression still appears in
            // the report.
            double delta_u = 0.0;

            double delta_a = 0.0;

            double delta_c = 0.0;

            // The result is floored at 10.0. For example, hs 120, offset 20 and delta_v 40 give
            // max(100, 40, 10) = 100.
            double lmax = Math.Max(Math.Max(hs - offset,
                delta_v + delta_u - delta_a - delta_c), 10.0);
            msg = string.Format(StringTable.GetFormat(139065));
            cr.AddMessage(msg);
            msg = string.Format(StringTable.GetFormat(139263), hs, delta_v, delta_u, delta_a, delta_c, lmax);
            cr.AddMessage(msg);
            Checks.Add(cr);
            return lmax;
        }

        public Category2 SelectGoverningCase(CrackMode mode, string categories, string reference, double span, double height, int index,
            bool isPrimary, bool addTolerance, bool isSecondary, double offset)
        {
            // Size00 is returned when the list gives no case above 0. On ties the first case is
            // kept, because the comparison is strict.
            Category2 sheltered = Category2.Size00;
            double maxLeff;
            double llim = 0.0;
            bool saveCalc = RecordChecks;
            // Recording is switched off for the trial cases and restored afterwards.
            SetRecording(false);
            // Entries are split on commas only and passed to ParseItemKind untrimmed.
            string[] arrCalcs = categories.Split(',');
            for (int i = 0; i < arrCalcs.Length; i++)
            {
                Category2 cg = ParseItemKind(arrCalcs[i]);
                // The 5.0 allowance is added to every case alike, so it never changes which case
                // governs.
                maxLeff = CheckSingleCase(mode, cg, reference, span,
                    height, index, isPrimary, addTolerance, isSecondary,
                    5.0, offset);
                if (maxLeff > llim)
                {
                    sheltered = cg;
                    llim = maxLeff;
                }
            }
            SetRecording(saveCalc);
            return sheltered;
        }
        public string DescribeMode(CrackMode mode)
        {
            switch (mode)
            {
                case CrackMode.Solid:
                    return StringTable.GetFormat(139431);
                case CrackMode.Hollow:
                    return StringTable.GetFormat(139436);
                case CrackMode.Angle:
                    return StringTable.GetFormat(139441);
                case CrackMode.Channel:
                    return StringTable.GetFormat(139446);
                case CrackMode.Tee:
                    return StringTable.GetFormat(139451);
                case CrackMode.Plate:
                    return StringTable.GetFormat(139456);
                // Unlisted modes are described by an empty string.
                default:
                    return "";
            }
        }

    }
}
