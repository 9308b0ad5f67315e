using System;
using System.Linq;
using ConcreteDesign;

namespace GalveZo
{
    public partial class Module211
    {
        /// <summary>
        /// M multiplies the per-anchor bearing resistance. UC_UittrekkenAnker, set here, feeds the
        /// maximum in CalculateFlexuralCapacity, so this method must run first.
        /// </summary>
        private void CalculateShearCapacity(int M)
        {
            calcLog(StringTable.Get(242250) + language.Translate(4963));

            // The friction part stays 0 unless the option is set and CompressionForce is positive,
            // so zero or tensile axial force adds nothing.
            double VEd_iLast_Fc = 0;
            double fBetonAfschuiving = 0;

            #region Optioneel: Tel de wrijvingsweerstand op bij de verticale belasting
            if (bWrijvingsweerstand)
            {
                if (CompressionForce > 0)
                {
                    calcLog(language.Translate(4964));
                    double fPsi = 0.2;
                    str = string.Format(language.Translate(4965) + StringTable.Get(308872), fPsi);
                    calcLog(str);
                    // For example, 0.2 × 500 kN = 100 kN of friction resistance.
                    VEd_iLast_Fc = fPsi * CompressionForce;
                    str = string.Format(StringTable.Get(308911), fPsi, CompressionForce / 1e3, VEd_iLast_Fc / 1e3);
                    calcLog(str);
                }
            }
            #endregion

            #region Betonderving
            calcLog(StringTable.Get(309077));

            //EN1993-1-8 §6.2.6.12(1)
            double k33_1 = Code.GetTensileStressArea(Anker); //afhankelijk van pentype
            double fu = Code.GetUltimateStrength(Boutkwaliteit);
            double fub = Code.GetYieldStrength(Boutkwaliteit);
            double d0 = Code.GetNominalDiameter(Anker);
            // The hole is 2 mm wider than the anchor, so a 20 mm anchor gives 22.
            double d0m = d0 + 2;
            double emax_1 = DistanceToFirstRow;
            double emax_2 = DistanceToSecondRow;
            // The value is capped at 2.5. For example, emax_2 = 60 and d0m = 22 give 7.64 - 1.7 =
            // 5.94, which is limited to 2.5.
            double azeta = Math.Min(2.8 * emax_2 / d0m - 1.7, 2.5);
            str = string.Format(StringTable.Get(309102), emax_2, d0m, azeta);
            calcLog(str);
            // For example, 40 / (3 × 22) = 0.61.
            double d38_1 = emax_1 / (3.0 * d0m);
            str = string.Format(StringTable.Get(309324), emax_1, d0m, d38_1);
            calcLog(str);
            double Leff = PlateThickness;
            double sigmaLeff_1 = Code.GetPlateStrength(StringTable.Get(126071), m_staalsoort, PlateThickness);
            double nZetaX = Math.Min(fu / sigmaLeff_1, 1.0);
            // nZetaX ends as the smallest of fu/sigmaLeff_1, 1.0 and d38_1.
            nZetaX = Math.Min(nZetaX, d38_1);
            str = string.Format(StringTable.Get(116034), new object[] { d38_1, fu, sigmaLeff_1, nZetaX });
            calcLog(str);
            double FbRdx = azeta * nZetaX * sigmaLeff_1 * d0 * Leff / Code.GammaM2;
            str = string.Format(StringTable.Get(309468), new object[] { azeta, nZetaX, sigmaLeff_1, d0, Leff, Code.GammaM2, FbRdx / 1e3 });
            calcLog(str);
            // nZetaX is reused here for the bolt shear factor, so FbRdx must be computed before
            // this line. fub is capped at 640, which limits the factor to between 0.248 and 0.44.
            // For example, fub = 400 gives 0.44 - 0.12 = 0.32.
            nZetaX = 0.44 - 0.0003 * Math.Min(fub, 640);
            str = string.Format(StringTable.Get(309812), Math.Min(fub, 640), nZetaX);
            calcLog(str);
            // This factor is fixed at 1.25 here, independently of the Code.GammaM2 used for FbRdx.
            double gammaM2 = 1.25;
            double FbRd1 = nZetaX * fu * k33_1 / gammaM2;
            str = string.Format(StringTable.Get(309946), new object[] { nZetaX, fu, k33_1, gammaM2, FbRd1 / 1e3 });
            calcLog(str);
            double FbRd = Math.Min(FbRdx, FbRd1);
            // For example, 100 kN friction + 4 anchors × 40 kN = 260 kN.
            double FRd_iLast_Fc = VEd_iLast_Fc + M * FbRd;
            str = string.Format(StringTable.Get(310230), new object[] { VEd_iLast_Fc / 1e3, M, FbRd / 1e3, FRd_iLast_Fc / 1e3 });
            calcLog(str);
            // Abs makes the check independent of the shear direction. With M = 0 and no friction,
            // the division gives Infinity, which is logged as a fail.
            fBetonAfschuiving = Math.Abs(DesignShear) / FRd_iLast_Fc;
            str = string.Format(StringTable.Get(310416), new object[] { Math.Abs(DesignShear) / 1e3, FRd_iLast_Fc / 1e3, fBetonAfschuiving, fBetonAfschuiving > 1 ? Code.Messages.Translate(4506) : Code.Messages.Translate(4505) });
            // The unity check is stored before fBetonAfschuiving is reused for the anchorage check
            // further down.
            UC_Afschuiving = fBetonAfschuiving;
            // A unity check of exactly 1 passes; only values above 1 fail.
            if (fBetonAfschuiving > 1)
            {
                calcLog(str, ResultInfo.Fail);
                Res.Warnings.Add(new NamedValue(language.Translate(4966), fBetonAfschuiving, ResultInfo.Fail));
            }
            else
            {
                calcLog(str, ResultInfo.Pass);
                Res.Warnings.Add(new NamedValue(language.Translate(4967), fBetonAfschuiving, ResultInfo.Pass));
            }
            #endregion Betonderving

            #region Randeffecten beton afschuiving
            CheckShearSpread();
            if (bRandeffectenAfschuiving)
            {
                // 999999 keeps dnom out of the Min below when only the compression side applies,
                // so lcr is then limited by EffectiveDepth alone.
                double dnom = 999999;
                bool blDnom = false;

                double anchor_minimum_spacing = 0;

                // The sign of the shear selects the edge: positive uses the right, negative the
                // left. Zero shear enables neither check.
                if (DesignShear > 0 && bRechts && bRechtsTrek)
                {
                    dnom = RightEdgeDistance + DistanceToFirstRow;
                    anchor_minimum_spacing = RightEdgeDistance - 1.5 * cmin;
                    blDnom = true;
                }
                else if (DesignShear < 0 && bLinks && bLinksTrek)
                {
                    dnom = LeftEdgeDistance + DistanceToFirstRow;
                    anchor_minimum_spacing = LeftEdgeDistance - 1.5 * cmin;
                    blDnom = true;
                }

                bool blDsep = false;

                double dist_from_axis_ih_to_dividing_axis = (PlateDepth - ProfileHeight) / 2;
                // On the compression side this overwrites any spacing from the tension branch.
                // blDnom keeps its value.
                if (DesignShear > 0 && bRechts && bRechtsDruk)
                {
                    anchor_minimum_spacing = RightEdgeDistance + dist_from_axis_ih_to_dividing_axis + FlangeThickness + CompressionZone - 1.5 * cmin;
                    blDsep = true;
                }
                else if (DesignShear < 0 && bLinks && bLinksDruk)
                {
                    anchor_minimum_spacing = LeftEdgeDistance + dist_from_axis_ih_to_dividing_axis + FlangeThickness + CompressionZone - 1.5 * cmin;
                    blDsep = true;
                }

                // A negative spacing is clamped to 0, so the 4·d check below fails.
                anchor_minimum_spacing = Math.Max(anchor_minimum_spacing, 0.0);

                //Beugel
                double beugel_d = 12;

                if (blDnom || blDsep)
                {
                    calcLog(StringTable.Get(242250) + language.Translate(4968));
                    // For example, t = 20, grip 30, cmin 30 and a 12 mm bar give 10 + 30 + 30 + 6
                    // = 76.
                    double l0 = PlateThickness / 2 + GripLength + cmin + beugel_d / 2;
                    str = string.Format(StringTable.Get(310548), new object[] { PlateThickness, GripLength, cmin, beugel_d, l0 });
                    calcLog(str);
                    double lcr = ConcreteThickness - cmin - beugel_d / 2;
                    // lcr is limited to twice the smaller of EffectiveDepth and dnom.
                    double Uiterste = Math.Min(2 * EffectiveDepth, 2 * dnom);
                    double NRd = 0, NuRd_c = 0;
                    if (lcr > Uiterste)
                    {
                        if (2 * EffectiveDepth < 2 * dnom)
                        {
                            lcr = 2 * EffectiveDepth;
                            str = string.Format(StringTable.Get(310720), EffectiveDepth, lcr);
                        }
                        else
                        {
                            lcr = 2 * dnom;
                            str = string.Format(StringTable.Get(310789), dnom, lcr);
                        }
                    }
                    else
                    {
                        str = string.Format(StringTable.Get(310856), new object[] { ConcreteThickness, cmin, beugel_d, lcr });
                    }
                    double lambda = 0.8 * lcr;
                    str = str + string.Format(StringTable.Get(310975), lcr, lambda);
                    calcLog(str);
                    // For example, l0 = 76 and lcr = 200 give lambda = 160, so NRd = 1.475 × the
                    // shear.
                    NRd = ((l0 / lambda) + 1) * Math.Abs(DesignShear);
                    str = string.Format(StringTable.Get(311050), new object[] { l0, lambda, Math.Abs(DesignShear) / 1e3, NRd / 1e3 });
                    calcLog(str);
                    double fyk = m_BetonStaal.Strain;
                    NuRd_c = NRd / fyk;
                    str = string.Format(StringTable.Get(311232), NRd / 1e3, fyk, NuRd_c);
                    calcLog(str);

                    if (blDnom)
                    {
                        calcLog(StringTable.Get(289750) + language.Translate(4969), ResultInfo.Neutral);
                        calcLog(language.Translate(4970));
                        // Each stirrup has two legs, so half of NuRd_c is divided by one bar area.
                        // The cast and +1 always round up by at least one, even for whole results:
                        // 3.0 becomes 4.
                        double nBeugels = NuRd_c / 2 / (Math.PI / 4 * Math.Pow(beugel_d, 2));
                        nBeugels = (int)nBeugels + 1;
                        double Asv = 2 * nBeugels * ConcreteDesignCodeInstance.ComputeBarArea(beugel_d);
                        str = string.Format(StringTable.Get(311376), nBeugels, beugel_d, Asv);
                        calcLog(str);
                        double sigma_cl_wapening = NRd / Asv;
                        double s = cmin;
                        double kd = 1;
                        // k1 is kept within 0.7–1. For example, s = 30 and d = 12 give 1 - 0.15 ×
                        // 18/12 = 0.775.
                        double k1 = 1 - 0.15 * (s - beugel_d) / beugel_d;
                        k1 = Math.Min(k1, 1.0);
                        k1 = Math.Max(k1, 0.7);
                        str = string.Format(StringTable.Get(303569), s, beugel_d, k1);
                        calcLog(str);
                        double Vcl_Rd_s = kd * k1 * 0.77 * beugel_d * sigma_cl_wapening / (Math.Pow(m_Beton.StrengthMpa, (2.0 / 3.0)));
                        str = string.Format(StringTable.Get(303759), new object[] { kd, k1, beugel_d, sigma_cl_wapening, m_Beton.StrengthMpa, Vcl_Rd_s });
                        calcLog(str);
                        // The note is logged only when the spacing is at least 4 × the stirrup
                        // diameter, which is 48 mm here.
                        if (anchor_minimum_spacing >= 4 * beugel_d)
                        {
                            calcLog("");
                            calcLog(language.Translate(4971));
                            str = string.Format(language.Translate(4972), dnom, 0.75 * dnom);
                            calcLog(str);
                            str = string.Format(language.Translate(4973), beugel_d, 4 * beugel_d);
                            calcLog(str);
                            str = string.Format(language.Translate(4974), anchor_minimum_spacing);
                            calcLog(str);
                        }
                    }

                    if (blDsep)
                    {
                        calcLog(language.Translate(4975), ResultInfo.Neutral);
                        str = string.Format(language.Translate(4976), beugel_d, 4 * beugel_d);
                        calcLog(str);
                        str = string.Format(language.Translate(4977), anchor_minimum_spacing);
                        calcLog(str);
                    }
                }
            }
            #endregion Randeffecten beton afschuiving
            #region Golfverankering
            // This runs only for the default anchor type with bVerankeringslengte off.
            if (AnkerType == default(AnchorType) && !bVerankeringslengte)
            {
                calcLog(StringTable.Get(242250) + language.Translate(4954));
                double lb2 = 0;
                // With lb2 at 0, max(10·d0, 100) governs: d0 = 16 gives 160, and d0 = 8 gives 100.
                double lgrens = Math.Max(0.3 * lb2, Math.Max(10 * d0, 100));
                double lgrenseff = lgrens;
                str = string.Format(StringTable.Get(305090), lgrens);
                calcLog(str);
                double Leff2 = EffectiveDepth + lengte_ombuiging;
                // If Leff2 is 0, the division gives Infinity, which is logged as a fail.
                fBetonAfschuiving = lgrenseff / Leff2;
                UC_UittrekkenAnker = fBetonAfschuiving;
                if (Leff2 > lb2)
                {
                    str = string.Format(StringTable.Get(311457), Leff2, lgrenseff);
                }
                else
                {
                    str = string.Format(StringTable.Get(311538), Leff2, lgrenseff);
                }

                if (fBetonAfschuiving > 1)
                {
                    calcLog(str, ResultInfo.Fail);
                    Res.Warnings.Add(new NamedValue(language.Translate(4956), fBetonAfschuiving, ResultInfo.Fail));
                }
                else
                {
                    calcLog(str, ResultInfo.Pass);
                    Res.Warnings.Add(new NamedValue(language.Translate(4955), fBetonAfschuiving, ResultInfo.Pass));
                }
            }
            #endregion
        }

        /// <summary>
        /// Apart from logging, this only changes EffectiveLength1, leff and Eccentricity; N_Rd is
        /// logged but not stored.
        /// </summary>
        private void CalculateFlexuralCapacity()
        {
            calcLog(StringTable.Get(242250) + language.Translate(4978));
            calcLog("");

            int n = 1;
            if (ConfigType == ConfigurationType.Level3 || ConfigType == ConfigurationType.Level4)
            {
                n = 2;
            }
            // The clamp is written back to the field, so every later use sees the limited length.
            EffectiveLength1 = Math.Min(EffectiveLength1, BearingLimit);
            double fcd = m_Beton.ElasticModulus2 / 2;
            double gammaBeton = Code.ConcretePartialFactor;
            double Fctm = n * fcd * Math.Sqrt(beff * EffectiveLength1) / (1.275 * gammaBeton);
            str = string.Format(StringTable.Get(311619), new object[] { n, fcd, beff, EffectiveLength1, gammaBeton, Fctm });
            calcLog(str);

            calcLog("");

            double k = 0, kg = 0, kstaal = 0;
            if (typespanningsverdeling == StressDistribution.Bending || typespanningsverdeling == StressDistribution.Tension)
            {
                double cb = PlateDepth - 2 * DistanceToFirstRow;
                // The weld throat 0.8·a·√2 is subtracted. If the outer distance is negative, the
                // inner distance between the flanges is used instead.
                double lg = ((cb - ProfileHeight) / 2) - 0.8 * WeldSize * Math.Sqrt(2);
                if (lg < 0)
                {
                    lg = ((ProfileHeight - 2 * FlangeThickness - cb) / 2) - 0.8 * WeldSize * Math.Sqrt(2);
                }

                leff = BearingLimit;

                kg = n * 0.425 * EffectiveLength1 * Math.Pow(PlateThickness, 3) / (Math.Pow(lg, 3));
                str = string.Format(StringTable.Get(311943), new object[] { n, EffectiveLength1, PlateThickness, lg, kg });
                calcLog(str);

                double Anker_hef = Code.GetTensileStressArea(Anker);
                double d0myNAM = Code.GetNominalDiameter(Anker);
                double d0my = 0.8 * d0myNAM;
                // 3 mm is added below a 24 mm nominal diameter, and 4 mm from 24 mm upward.
                double wapDAm = (d0myNAM < 24) ? 3 : 4;
                // For example, d = 20, grip 30 and t = 20 give 160 + 30 + 20 + 8 + 3 = 221.
                double Lstaal = 8 * d0myNAM + GripLength + PlateThickness + d0my / 2 + wapDAm;
                str = string.Format(StringTable.Get(312173), new object[] { d0myNAM, GripLength, PlateThickness, d0my, wapDAm, Lstaal });
                calcLog(str);
                kstaal = 2 * Anker_hef / Lstaal;
                str = string.Format(StringTable.Get(312383), Anker_hef, Lstaal, kstaal);
                calcLog(str);

                // The plate and anchor act as springs in series. For example, kg = 100 and kstaal
                // = 50 give 33.3.
                k = 1 / ((1 / kg) + (1 / kstaal));
                str = string.Format(StringTable.Get(312525), kg, kstaal, k);
                calcLog(str);
                calcLog("");
            }

            double T = Fctm;
            str = string.Format(StringTable.Get(312761), T);
            calcLog(str);

            // Compression is taken as negative AxialForce, so a compressive load gives a positive
            // eccentricity. For example, 50 kNm with -500 kN gives 100 mm. Zero axial force gives
            // Infinity or NaN.
            Eccentricity = Math.Abs(DesignMoment) / (-AxialForce);
            str = string.Format(StringTable.Get(312808), DesignMoment / 1e6, -AxialForce / 1e3, Eccentricity);
            calcLog(str);

            double z1 = 0, z2 = 0;

            if (typespanningsverdeling == default(StressDistribution))
            {
                z1 = ProfileHeight - FlangeThickness;
                str = string.Format(StringTable.Get(312913), ProfileHeight, FlangeThickness, z1);
                calcLog(str);

                z2 = 1;
            }
            else if (typespanningsverdeling == StressDistribution.Bending)
            {
                z1 = 0.5 * LeverArmI + LeverArmTension;
                str = string.Format(StringTable.Get(313010), LeverArmI, LeverArmTension, z1);
                calcLog(str);

                z2 = (0.5 * LeverArmI * T - LeverArmTension * k) / (k + T);
                str = string.Format(StringTable.Get(313144), new object[] { LeverArmI, T, LeverArmTension, k, z2 });
                calcLog(str);
            }
            else if (typespanningsverdeling == StressDistribution.Tension)
            {
                z1 = 2 * LeverArmTension;
                str = string.Format(StringTable.Get(313428), LeverArmTension, z1);
                calcLog(str);

                z2 = 1;
            }

            // n_ON is the largest of the five unity checks. MRd is then scaled so that
            // DesignMoment / MRd equals n_ON. If n_ON is 0, the division gives Infinity.
            double n_ON = UC_DrukBeton;
            n_ON = Math.Max(n_ON, UC_TrekAnker);
            n_ON = Math.Max(n_ON, UC_UittrekkenAnker);
            n_ON = Math.Max(n_ON, UC_Voetplaat);
            n_ON = Math.Max(n_ON, UC_ZijdelingsUitbreken);

            double MRd = 0;
            // MRd stays 0 for moments of 1 or less. In that case no psi branch sets hresults, and
            // N_Rd is skipped.
            if (Math.Abs(DesignMoment) > 1) { MRd = DesignMoment / n_ON; }

            double psi = 1;
            Boolean hresults = false;
            // Below 2/3 of MRd, psi is 1. Between 2/3 and MRd, psi = (1.5·ratio)^2.7; for a ratio
            // of 0.8 this gives 1.2^2.7 ≈ 1.64. At or above MRd, or exactly at 2/3, no result is
            // produced.
            if (Math.Abs(DesignMoment) < ((2 * Math.Abs(MRd)) / 3))
            {
                psi = 1;
                hresults = true;
            }
            else if (((2 * Math.Abs(MRd)) / 3) < Math.Abs(DesignMoment))
            {
                if (Math.Abs(DesignMoment) < Math.Abs(MRd))
                {
                    psi = Math.Pow((1.5 * Math.Abs(DesignMoment) / Math.Abs(MRd)), 2.7);
                    str = string.Format(StringTable.Get(313519), Math.Abs(DesignMoment) / 1e6, Math.Abs(MRd) / 1e6, psi);
                    calcLog(str);

                    hresults = true;
                }
            }

            double N_Rd = 0;
            if (Math.Abs(Eccentricity) > 0 && hresults)
            {
                if (typespanningsverdeling == StressDistribution.Bending || typespanningsverdeling == StressDistribution.Tension)
                {
                    // k switches from the series stiffness to a sum of reciprocals. The z2 on the
                    // bending path uses the earlier k, so z2 has to be evaluated before this
                    // reassignment.
                    k = 1 / T + 1 / kg + 1 / kstaal;
                }
                else
                {
                    k = 1 / T + 1 / T;
                }

                N_Rd = 1 / psi * gammaBeton * Math.Pow(z1, 2) / k * Eccentricity / (Eccentricity + z2);
                calcLog(StringTable.Get(313765));
                str = string.Format(StringTable.Get(313820), new object[] { psi, gammaBeton, z1, k, Eccentricity, z2, N_Rd / 1e6 });
                calcLog(str);
                calcLog("");

                double loggedNRd = N_Rd;
                str = string.Format(language.Translate(4979) + StringTable.Get(314192), loggedNRd / 1e6);
                calcLog(str);
                calcLog(language.Translate(4979));

                // The capacity is recomputed with psi reset to 1, and k is then reused as the
                // divisor 3.
                psi = 1;
                N_Rd = 1 / psi * gammaBeton * Math.Pow(z1, 2) / k * Eccentricity / (Eccentricity + z2);
                str = string.Format(StringTable.Get(313820), new object[] { psi, gammaBeton, z1, k, Eccentricity, z2, N_Rd / 1e6 });
                calcLog(str);
                calcLog("");

                k = 3.0;
                loggedNRd = N_Rd / k;
                str = string.Format(language.Translate(4979) + StringTable.Get(314231), N_Rd / 1e6, k, loggedNRd / 1e6);
                calcLog(str);
            }
        }

        /// <summary>
        /// All four flags are cleared first so none carries over. Grade0 and unknown values leave
        /// every edge off.
        /// </summary>
        private void ResolveConcreteEdges()
        {
            bLinks = false;
            bRechts = false;
            bOnder = false;
            bBoven = false;

            switch (BetonRand)
            {
                case ConcreteClass.Grade1:
                    bLinks = true;
                    break;
                case ConcreteClass.Grade2:
                    bBoven = true;
                    break;
                case ConcreteClass.Grade3:
                    bRechts = true;
                    break;
                case ConcreteClass.Grade4:
                    bOnder = true;
                    break;
                case ConcreteClass.Grade5:
                    bLinks = true;
                    bBoven = true;
                    break;
                case ConcreteClass.Grade6:
                    bRechts = true;
                    bBoven = true;
                    break;
                case ConcreteClass.Grade7:
                    bRechts = true;
                    bOnder = true;
                    break;
                case ConcreteClass.Grade9:
                    bLinks = true;
                    bOnder = true;
                    bBoven = true;
                    break;
                case ConcreteClass.Grade10:
                    bLinks = true;
                    bRechts = true;
                    bBoven = true;
                    break;
                case ConcreteClass.Grade11:
                    bRechts = true;
                    bOnder = true;
                    bBoven = true;
                    break;
                case ConcreteClass.Grade12:
                    bLinks = true;
                    bRechts = true;
                    bOnder = true;
                    break;
                case ConcreteClass.Grade8:
                    bLinks = true;
                    bOnder = true;
                    break;
                case ConcreteClass.Grade13:
                    bLinks = true;
                    bRechts = true;
                    break;
                case ConcreteClass.Grade14:
                    bOnder = true;
                    bBoven = true;
                    break;
                case ConcreteClass.Grade15:
                    bLinks = true;
                    bRechts = true;
                    bOnder = true;
                    bBoven = true;
                    break;
                case ConcreteClass.Grade0:
                    break;
                default:
                    break;
            }
        }
    }
}
