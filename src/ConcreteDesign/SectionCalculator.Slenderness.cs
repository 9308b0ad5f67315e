using System;
using EN1992Library;

namespace ConcreteDesign
{
    public partial class SectionCalculator
    {
        public double CalculateDeflectionRatio(double d, int PlateThickness, double MaxSpacing)
        {
            EN1992_CalcCheck calc_validation = new EN1992_CalcCheck(RecordChecks);
            calc_validation.Addlines(Messages.GetTextByKey(1020106));

            string sLine = "";

            double k1 = 0.005;

            // The report prints 1/k1, so 200 by default and 300 for the Polish annex.
            if (Duration == AnnexCode.Polish)
                k1 = 0.0033333333333333335;

            // Clamped to [2/3, 1]: d = 4000 gives 2 / 2 = 1, d = 9000 gives 2/3, and any d below
            // 4000 is capped at 1. A negative d yields NaN, which Math.Max and Math.Min pass
            // through.
            double beta1 = 2 / Math.Sqrt(d / 1000);
            beta1 = Math.Max(beta1, 2.0 / 3);
            beta1 = Math.Min(beta1, 1);

            sLine = string.Format(StringTable.GetFormat(141068), d / 1000, beta1);
            calc_validation.Addlines(sLine);

            // 1.0 keeps the division in floating point for the int thickness; 1 gives 1, 2 gives
            // √0.75 ≈ 0.866, and 0 gives infinity.
            double beta2 = Math.Sqrt((0.5 * (1 + 1.0 / PlateThickness)));

            sLine = string.Format(StringTable.GetFormat(141286), PlateThickness, beta2);
            calc_validation.Addlines(sLine);

            double u0 = k1 * beta1 * beta2;

            sLine = string.Format(StringTable.GetFormat(141413), new object[4] { 1 / k1, beta1, beta2, u0 });
            calc_validation.Addlines(sLine);

            // E.g. k1 = 0.005 with both betas at 1 gives u0 = 0.005, and MaxSpacing = 400 then
            // gives delta = 1.
            double delta = u0 * MaxSpacing / 2;

            sLine = string.Format(StringTable.GetFormat(141581), u0, MaxSpacing, delta);
            calc_validation.AddResultLine(sLine);


            Checks.Add(calc_validation);
            return delta;
        }

        public double CalculateStressFactor(SectionData data, Reinforcement reinforcement, double fct, double PxUx)
        {
            EN1992_CalcCheck calc_validation = new EN1992_CalcCheck(RecordChecks);

            string sLine = "";
            double coeficient = data.StrengthMpa;
            double cover = data.BasicShrinkage;
            double strain = reinforcement.Strain;
            calc_validation.SetRecording(RecordChecks);

            double ResistForce;
            if (Duration == AnnexCode.Polish)
            {
                double dS = strain;
                if (coeficient <= 50)
                {
                    double Coeficient = 1;
                    ResistForce = ((fct - dS / (500 + dS)) / Coeficient) * PxUx;
                    sLine = string.Format(StringTable.GetFormat(141721), fct, dS, Coeficient, ResistForce / PxUx, PxUx, ResistForce);
                }
                else
                {
                    double Coeficient = 1;
                    ResistForce = ((fct - 7 * dS /
                        (cover * 1000000 + 7 * dS)) / Coeficient) * PxUx;
                    sLine = string.Format(StringTable.GetFormat(142005), fct, dS, Coeficient, ResistForce / PxUx, PxUx, ResistForce);
                }

            }
            else
            {

                // Outside the Polish annex the reinforcement strain is not used; dS is fixed at
                // 0.44 or 0.54 depending on whether StrengthMpa is at most 50.
                if (coeficient <= 50)
                {
                    double dS = 0.44;

                    ResistForce = ((fct - dS) / (1.25 * (0.6 + 0.0014 / cover)) * PxUx);
                    sLine = string.Format(StringTable.GetFormat(142329), fct, dS, ResistForce / PxUx, ResistForce);
                }
                else
                {
                    double dS = 0.54;
                    ResistForce = ((fct - dS) / (1.25 * (0.6 + 0.0014 / cover)) * PxUx);
                    sLine = string.Format(StringTable.GetFormat(142613), fct, dS, ResistForce / PxUx, ResistForce);
                }
            }
            calc_validation.Addlines("");
            calc_validation.Addlines(sLine);
            calc_validation.Addlines("");
            calc_validation.Addlines("");
            Checks.Add(calc_validation);
            return ResistForce;
        }

        public double CalculateCrackWidth(SectionData data, Reinforcement reinforcement, double fct, double ra, double PxUx)
        {
            string sLine = "";
            EN1992_CalcCheck calc_validation = new EN1992_CalcCheck(RecordChecks);

            double ReactionAdjust = data.LimitStrain;
            double Pz = data.TotalShrinkage;
            double ownW = data.ConcreteStress;
            double k_factor = reinforcement.Strain;


            // E.g. LimitStrain equal to TotalShrinkage gives 0.5; TotalShrinkage and the
            // reinforcement strain must be non-zero.
            double coeficient = 1 - 0.5 * ReactionAdjust / Pz;
            // This call adds its own check to Checks first, so the stress-factor lines come before
            // this entry in the report.
            double ResistForce = CalculateStressFactor(data, reinforcement, fct, PxUx);

            double PStress = coeficient * ra * ResistForce * ownW / k_factor;

            sLine = string.Format(StringTable.GetFormat(142897), new object[6] { coeficient, ra, ResistForce, ownW, k_factor, PStress });
            calc_validation.Addlines("");
            calc_validation.Addlines(sLine);
            calc_validation.Addlines("");
            Checks.Add(calc_validation);
            return PStress;
        }

        public void CheckShearCapacity(SectionSolver section, double d, double PxUx, double a, double Nx, ElementKind culomnPos, double CouplePunchingResistance, out double PunchingStress)
        {
            EN1992_CalcCheck calc_validation = new EN1992_CalcCheck(RecordChecks);

            calc_validation.Addlines(Messages.GetTextByKey(1020101));
            string sLine = "";
            PunchingStress = 0;

            // E.g. d = 5 gives 1 / 2 = 0.5.
            double ownW = 1.0 / (1.0 + 0.2 * d);
            sLine = string.Format(StringTable.GetFormat(143137), d, ownW);
            calc_validation.Addlines(sLine);

            double Cyclefyd = ((SectionData)section.SelectMaterial(SectionSolver.ExtremeKind.Compression)).ConcreteStress;

            Reinforcement cShearDesign = (Reinforcement)section.SelectPointMaterial(SectionSolver.ExtremeKind.Compression);
            double cd = 0;
            // With no compression point material cd stays 0, so u = 0 and sqrt_u = 1.
            if (cShearDesign != null) cd = cShearDesign.Strain;

            double cNo = section.GetAxialForce();

            double section_w = section.BaseArea;

            double u = cNo * cd / (section_w * Cyclefyd);
            sLine = string.Format(StringTable.GetFormat(143264), new object[5] { cNo, cd, section_w, Cyclefyd, u });
            calc_validation.Addlines(sLine);

            double sqrt_u = Math.Sqrt(1 + 2 * u);
            sLine = string.Format(StringTable.GetFormat(143428), u, sqrt_u);
            calc_validation.Addlines(sLine);

            double br1o = 1.0;
            double coefficient_lenght, coefficient_width;
            // Orders the two sides so coefficient_lenght is the one with the smaller magnitude,
            // which keeps br1o at most 1 in magnitude.
            if (Math.Abs(a) > Math.Abs(PxUx))
            {
                coefficient_lenght = PxUx;
                coefficient_width = a;
            }
            else
            {
                coefficient_lenght = a;
                coefficient_width = PxUx;
            }

            // The side ratio is used only for ElementKind.Single with a side above 1 in magnitude;
            // e.g. sides 2 and 4 give br1o = 0.5 and coefficient_k = 1.2, otherwise br1o = 1 and
            // coefficient_k = 0.7.
            if (Math.Abs(coefficient_width) > 1 && culomnPos == ElementKind.Single)
            {
                br1o = coefficient_lenght / coefficient_width;

                sLine = string.Format(StringTable.GetFormat(143549), coefficient_lenght, coefficient_width, br1o);
            }
            else
            {
                br1o = 1.0;
                sLine = string.Format(StringTable.GetFormat(143644), br1o);
            }

            double coefficient_k = 1.7 - br1o;
            // Appended to the text built in either branch above, so the ratio and k are logged as
            // one line.
            sLine += string.Format(StringTable.GetFormat(143675), br1o, coefficient_k);
            calc_validation.Addlines(sLine);

            double K = Nx * 1000 / (section_w * Cyclefyd);
            sLine = string.Format(StringTable.GetFormat(143764), new object[4] { Nx * 1000, section_w, Cyclefyd, K });
            calc_validation.Addlines(sLine);

            // K must be positive; zero gives infinity and a negative value gives NaN.
            PunchingStress = 20 * ownW * sqrt_u * coefficient_k / Math.Sqrt(K);
            sLine = string.Format(StringTable.GetFormat(143898), new object[5] { ownW, sqrt_u, coefficient_k, K, PunchingStress });
            calc_validation.AddResultLine(sLine);

            if (CouplePunchingResistance < PunchingStress)
                sLine = string.Format(StringTable.GetFormat(144126), ArrowSign.ToString(), Messages.GetTextByKey(1020003));
            else
                sLine = string.Format(StringTable.GetFormat(144167), ArrowSign.ToString(), Messages.GetTextByKey(1020004));
            calc_validation.AddResultLine(sLine);

            Checks.Add(calc_validation);
        }

        public string DescribeSpanCondition(Severity ColumnType)
        {
            switch (ColumnType)
            {
                case Severity.Nil:
                    return StringTable.GetFormat(144208);
                case Severity.Minor:

                    return StringTable.GetFormat(144219);
                case Severity.Moderate:
                    return StringTable.GetFormat(144230);

                case Severity.Major:
                    return StringTable.GetFormat(144241);

                case Severity.Critical:
                    return StringTable.GetFormat(144252);

                case Severity.Severe:
                    return StringTable.GetFormat(144263);

                case Severity.Extreme:
                    return StringTable.GetFormat(144274);


                // Severity.Ultimate and any value not listed get an empty text.
                default:
                    return "";
            }
        }

        public void CheckCrackControl(SectionSolver section, Severity ColumnType, double td, double ka, double kb, out double c_factor, ref double a)
        {
            EN1992_CalcCheck calc_validation = new EN1992_CalcCheck(RecordChecks);

            calc_validation.Addlines(Messages.GetTextByKey(1020102));

            string sLine = "";
            double alfa_wsp = section.BaseInertia;
            double cEm = section.BaseArea;
            double cRho = Math.Sqrt(alfa_wsp / cEm);

            c_factor = 0;
            sLine = string.Format(StringTable.GetFormat(144285), alfa_wsp, cEm, cRho);
            calc_validation.Addlines(sLine);

            if (ColumnType != Severity.Ultimate)
            {

                switch (ColumnType)
                {
                    case Severity.Nil:
                        a = td;
                        sLine = string.Format(StringTable.GetFormat(144415), a);
                        break;

                    case Severity.Minor:
                        a = 2 * td;
                        sLine = string.Format(StringTable.GetFormat(144492), td, a);
                        break;

                    case Severity.Moderate:
                        a = 0.7 * td;
                        sLine = string.Format(StringTable.GetFormat(144601), td, a);
                        break;

                    case Severity.Major:
                        a = td / 2;
                        sLine = string.Format(StringTable.GetFormat(144718), td, a);
                        break;

                    case Severity.Critical:
                        a = td;
                        sLine = string.Format(StringTable.GetFormat(144831), a);
                        break;

                    case Severity.Severe:
                    case Severity.Extreme:
                        double Line_a, Line_b;
                        // Needs at least one curve with at least one point, otherwise this throws.
                        double PunchingDistance = section.Curves[0].Points[0].Distance;

                        Line_a = ka * PunchingDistance / td;
                        sLine = string.Format(StringTable.GetFormat(144908), new object[4] { ka, PunchingDistance, td, Line_a });
                        calc_validation.Addlines(sLine);

                        Line_b = kb * PunchingDistance / td;
                        sLine = string.Format(StringTable.GetFormat(145017), new object[4] { kb, PunchingDistance, td, Line_b });
                        calc_validation.Addlines(sLine);

                        if (ColumnType == Severity.Severe)
                        {
                            // With Line_a = Line_b = 1 each factor is 1 + 1/1.45 ≈ 1.690, the root
                            // of their product is 1.690 and a ≈ 0.845·td; with both 0, a = 0.5·td.
                            a = 0.5 * td * Math.Sqrt((1 + Line_a / (0.45 + Line_a)) * (1 + Line_b / (0.45 + Line_b)));
                            sLine = string.Format(StringTable.GetFormat(145126), a);
                        }
                        else
                        {
                            // Takes the larger of two forms; with Line_a = Line_b = 1 they give √6
                            // ≈ 2.449 and 1.5 × 1.5 = 2.25, so a ≈ 2.449·td.
                            a = td * Math.Max(Math.Sqrt(1 + 10 * (Line_a * Line_b) / (Line_a + Line_b)), (1 + Line_a / (1 + Line_a)) * (1 + Line_b / (1 + Line_b)));
                            sLine = string.Format(StringTable.GetFormat(145356), a);
                        }
                        break;

                    default:
                        // Any other Severity value leaves here with no result line and without
                        // adding the check to Checks; c_factor stays 0 and a keeps the caller's
                        // value.
                        return;
                }
                calc_validation.Addlines(sLine);
            }
            // When ColumnType is Ultimate the switch is skipped, so a is whatever the caller
            // passed in by ref, and c_factor is that value over cRho; e.g. a = 3, cRho = 0.1 gives
            // 30.
            c_factor = a / cRho;
            sLine = string.Format(StringTable.GetFormat(145668), a, cRho, c_factor);
            calc_validation.AddResultLine(sLine);
            Checks.Add(calc_validation);
            return;
        }

        public double CheckLoadRatio(double Ux, double overlaod, double My, double Mx, double ownW, double MyModificator)
        {
            EN1992_CalcCheck calc_validation = new EN1992_CalcCheck(RecordChecks);
            calc_validation.Addlines(Messages.GetTextByKey(1020103));

            string sLine = "";

            double check_Ux = Ux;
            bool overhangRemoved = false;

            // The result drops to 0 only when Ux ≤ 2, ownW ≤ 75, Mx is non-zero (guarding the
            // division) and |My|/|Mx| reaches MyModificator/1000.
            if (Ux <= 2.0)
            {
                if (ownW <= 75)
                {
                    if (Math.Abs(Mx) > 0)
                    {
                        if (Math.Abs(My) / Math.Abs(Mx) >= MyModificator / 1000)
                        {
                            check_Ux = 0;
                            sLine = string.Format(StringTable.GetFormat(145779), Ux);
                            sLine += string.Format(StringTable.GetFormat(145842), ownW);
                            sLine += string.Format(StringTable.GetFormat(145881), My, Mx, Math.Abs(My) / Math.Abs(Mx));
                            sLine += string.Format(StringTable.GetFormat(145992), ArrowSign.ToString(), check_Ux);
                            overhangRemoved = true;
                        }
                    }
                }
            }


            // Otherwise Ux is scaled down, never up, by |overlaod|/|My| when both exceed 1 and
            // |My| is the larger; e.g. Ux 3, overlaod 20, My 40 gives 1.5.
            if (!overhangRemoved)
            {
                if (Math.Abs(My) > 1)
                {
                    if (Math.Abs(overlaod) > 1)
                    {
                        if (Math.Abs(My) > Math.Abs(overlaod))
                        {
                            check_Ux *= Math.Abs(overlaod) / Math.Abs(My);
                        }
                    }
                }
                sLine = string.Format(StringTable.GetFormat(146037), new object[4] { Ux, overlaod, My, check_Ux });
            }

            calc_validation.Addlines(sLine);
            Checks.Add(calc_validation);
            return check_Ux;
        }

        public double CalculateEquivalentLoad(double Px, double Mx, double Q, double My, double V)
        {
            EN1992_CalcCheck calc_validation = new EN1992_CalcCheck(false);
            calc_validation.Addlines(Messages.GetTextByKey(1020105));
            string sLine = "";


            double case_Mx, case_My;
            // Puts the larger-magnitude moment in case_My; on a tie case_My takes Mx.
            if (Math.Abs(Mx) < Math.Abs(My))
            {
                case_Mx = Mx;
                case_My = My;
            }
            else
            {
                case_Mx = My;
                case_My = Mx;
            }

            double SlopeS1 = 0.6 * case_My + 0.4 * case_Mx;

            // E.g. My = 10, Mx = −10 gives |6 − 4| = 2 against 4, so 4; Q replaces it only when
            // larger in magnitude.
            SlopeS1 = Math.Max(Math.Abs(SlopeS1), Math.Abs(0.4 * case_My));

            if (Math.Abs(Q) > SlopeS1)
            {
                SlopeS1 = Math.Abs(Q);
                sLine = string.Format(StringTable.GetFormat(146231), Messages.GetTextByKey(1020005));
                calc_validation.Addlines(sLine);
                sLine = string.Format(StringTable.GetFormat(146373), new object[4] { case_My, case_Mx, Q, SlopeS1 });
            }
            else
            {
                sLine = string.Format(StringTable.GetFormat(146553));
                calc_validation.Addlines(sLine);
                sLine = string.Format(StringTable.GetFormat(146680), case_My, case_Mx, SlopeS1);
            }
            calc_validation.Addlines(sLine);

            // E.g. Px = 50, V = 20 adds 1.
            double SlopeS = SlopeS1 + Px * V / 1000;
            sLine = string.Format(StringTable.GetFormat(146838), new object[4] { SlopeS1, Px, V, SlopeS });
            calc_validation.Addlines(sLine);
            return SlopeS;

        }
    }
}
