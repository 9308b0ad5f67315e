using System;
using System.Runtime.Serialization;

namespace GalveZo
{
    public partial class Module211 : ISerializable
    {
        private void CalculateCompressionJoint()
        {
            WriteReport(ConcreteDesign.StringTable.GetString(242250) + language.GetText(4919));
            //****************
            // ROW PARAMETERS
            //****************
            typespanningsverdeling = StressDistribution.Uniform;
            CheckEdgeEffects();

            WriteReport(ConcreteDesign.StringTable.GetString(242250) + language.GetText(4920));

            //****************
            //** PLATE EFFECTIVE AREA
            // AANNAME: PLAAT SYMMETRISCH HARTLIJN KOLOMPROFIEL
            StartWidth = PlateDepth;
            // StartWidth and Depth1 are the loaded sizes used in the splitting ratios StartWidth /
            // EndWidth and Depth1 / Depth2 further down.
            Depth1 = BearingLimit;
            str = string.Format(ConcreteDesign.StringTable.GetString(287872), StartWidth);
            WriteReport(str);
            str = string.Format(ConcreteDesign.StringTable.GetString(287921), Depth1);
            WriteReport(str);
            CalculatePlateGeometry();

            //**************
            //* EFFECTIVE AREAS FOR COMPRESSION
            WriteReport(ConcreteDesign.StringTable.GetString(242250) + language.GetText(4921));
            //****************
            // RECTANGLES
            double B_tot_aan_eindplaat = System.Math.Max((PlateDepth - ProfileHeight) / 2d, 0d);
            // The order is fixed: index 0 is the flange, 1 the web and 2 the opposite flange, as
            // the indexes below assume.
            prents.Add(new CheckNote());    // flensdeel
            prents.Add(new CheckNote());    // web
            prents.Add(new CheckNote());    // weerzijde ribben van kolomprofiel
            #region Flensdeel kolomprofiel (verhard gebied)

            WriteReport(ConcreteDesign.StringTable.GetString(287970));

            // B_tot_aan_eindplaat is the plate overhang beyond the profile, never below 0.
            // Example: PlateDepth 400, ProfileHeight 300 gives 50. With CompressionZone 30 the
            // zone spreads 30 on both sides; with 70 it is cut at the plate edge, giving
            // FlangeThickness + 70 + 50.
            if (CompressionZone < B_tot_aan_eindplaat)
            {
                prents[0].Distance1 = -ProfileHeight / 2d - CompressionZone;
                beff = FlangeThickness + 2d * CompressionZone;
                str = string.Format(
                    ConcreteDesign.StringTable.GetString(288013),
                    FlangeThickness, CompressionZone, beff);
            }
            else
            {
                prents[0].Distance1 = -PlateDepth / 2d;
                beff = FlangeThickness + CompressionZone + B_tot_aan_eindplaat;
                str = string.Format(
                    ConcreteDesign.StringTable.GetString(288126),
                    FlangeThickness, CompressionZone, B_tot_aan_eindplaat, beff);
            }
            prents[0].Distance3 = -ProfileHeight / 2d + FlangeThickness + CompressionZone;
            WriteReport(str);
            // The effective length along the flange never exceeds BearingLimit.
            if (b_profiel + 2d * CompressionZone < BearingLimit)
            {
                prents[0].Distance2 = b_profiel / 2d + CompressionZone;
                prents[0].Distance4 = -prents[0].Distance2;
                leff = b_profiel + 2d * CompressionZone;
                str = string.Format(
                    ConcreteDesign.StringTable.GetString(288262),
                    b_profiel, CompressionZone, leff);
            }
            else
            {
                prents[0].Distance2 = BearingLimit / 2d;
                prents[0].Distance4 = -prents[0].Distance2;
                leff = BearingLimit;
                str = string.Format(
                    ConcreteDesign.StringTable.GetString(288369),
                    leff);
            }
            WriteReport(str);

            //symmetrisch ten opzichte van de xas
            prents[2].Distance1 = -prents[0].Distance3;
            prents[2].Distance3 = -prents[0].Distance1;
            prents[2].Distance2 = -prents[0].Distance2;
            prents[2].Distance4 = -prents[0].Distance4;

            //Area flens
            double area_flens = beff * leff;
            double area_aan_kolomprofiel = area_flens;
            str = string.Format(ConcreteDesign.StringTable.GetString(288422), beff, leff, area_flens);
            WriteReport(str);
            #endregion Flensdeel kolomprofiel (verhard gebied)

            #region Breedte web (verhard gebied)
            WriteReport(ConcreteDesign.StringTable.GetString(288558));
            beff = WebThickness + 2d * CompressionZone;
            str = string.Format(
                ConcreteDesign.StringTable.GetString(288577),
                WebThickness, CompressionZone, beff);
            WriteReport(str);

            prents[1].Distance1 = -ProfileHeight / 2d + FlangeThickness + CompressionZone;
            prents[1].Distance3 = -prents[1].Distance1;
            prents[1].Distance2 = WebThickness / 2d + CompressionZone;
            prents[1].Distance4 = -prents[1].Distance2;
            leff = ProfileHeight - 2d * FlangeThickness - 2d * CompressionZone;
            str = string.Format(
                ConcreteDesign.StringTable.GetString(288690),
                ProfileHeight, FlangeThickness, CompressionZone, leff);
            WriteReport(str);
            double area_web = beff * leff;
            str = string.Format(
                ConcreteDesign.StringTable.GetString(288850),
                beff, leff, area_web);
            WriteReport(str);
            #endregion Breedte web (verhard gebied)

            #region Totale oppervlakte
            // area_aan_kolomprofiel equals the flange area and stands for the opposite flange, the
            // rectangle mirrored in prents[2], so the total counts two flanges plus the web.
            double atot = area_flens + area_web + area_aan_kolomprofiel;
            str = string.Format(ConcreteDesign.StringTable.GetString(288965), area_flens, area_web, area_aan_kolomprofiel, atot);
            WriteReport(str);

            #endregion Totale oppervlakte

            WriteReport(ConcreteDesign.StringTable.GetString(242250) + language.GetText(4922));
            //********
            // STRESS
            //********

            double Druksterkte = BondStrength * atot;
            str = string.Format(ConcreteDesign.StringTable.GetString(289121), BondStrength, atot, Druksterkte / 1000d);
            WriteReport(str);

            double UC_DrukBeton = AxialForce / Druksterkte;
            str = string.Format(ConcreteDesign.StringTable.GetString(289230), AxialForce / 1000d, Druksterkte / 1000d, UC_DrukBeton, UC_DrukBeton > 1d ? Code.Language.GetText(4506) : Code.Language.GetText(4505));
            // The field keeps the plain bearing UC. The local is reused below for the edge-effect
            // result, which is stored only in UC_Splijten.
            this.UC_DrukBeton = UC_DrukBeton;

            if (UC_DrukBeton > 1)
            {
                WriteReport(str, ConcreteDesign.ResultInfo.Fail);
                this.Res.Warnings.Add(new ConcreteDesign.NamedValue(language.GetText(4923), UC_DrukBeton, ConcreteDesign.ResultInfo.Fail));
            }
            else
            {
                WriteReport(str, ConcreteDesign.ResultInfo.Pass);
                this.Res.Warnings.Add(new ConcreteDesign.NamedValue(language.GetText(4924), UC_DrukBeton, ConcreteDesign.ResultInfo.Pass));
            }

            if (bRandeffectenDruk)
            {
                // Randeffecten - druk
                WriteReport(ConcreteDesign.StringTable.GetString(242250) + language.GetText(4925));
                double sigmaE = AxialForce / atot;
                double UC_drukorgaan = sigmaE / ConcreteDesignStrength;

                str = string.Format(ConcreteDesign.StringTable.GetString(289355), AxialForce / 1000d,
                                    atot, sigmaE, UC_drukorgaan > 1d ? ConcreteDesign.StringTable.GetString(289563) : ConcreteDesign.StringTable.GetString(20528), ConcreteDesignStrength);

                WriteReport(str);
                double sigmaE2 = AxialForce / ConcreteArea;
                double UC_prenten = sigmaE2 / 5;
                str = string.Format(
                    ConcreteDesign.StringTable.GetString(289566)
                    , AxialForce / 1000d, ConcreteArea, sigmaE2, UC_prenten > 1d ? ConcreteDesign.StringTable.GetString(289563) : ConcreteDesign.StringTable.GetString(20528), 5);

                WriteReport(str);

                // The edge-effect UC is the smaller of the two stress checks.
                UC_DrukBeton = Math.Min(UC_drukorgaan, UC_prenten);

                if (UC_DrukBeton > 1d)
                {
                    WriteReport(ConcreteDesign.StringTable.GetString(289750) + language.GetText(4926), ConcreteDesign.ResultInfo.Warning);
                    this.Res.Warnings.Add(new ConcreteDesign.NamedValue(language.GetText(4926), UC_DrukBeton, ConcreteDesign.ResultInfo.Warning));
                }
                else
                {
                    WriteReport(ConcreteDesign.StringTable.GetString(289750) + language.GetText(4927));
                    this.Res.Warnings.Add(new ConcreteDesign.NamedValue(language.GetText(4927), UC_DrukBeton, ConcreteDesign.ResultInfo.Pass));
                }

                // Randeffecten - splijten
                this.UC_Splijten = UC_DrukBeton;
                if (UC_DrukBeton > 1)
                {
                    double rows_total = 12;
                    // Capacity per row: 3000 / 12 = 250, below the 360 cap, so 250 stands.
                    double max_statische_inspanning = 3000d / rows_total;
                    max_statische_inspanning = Math.Min(max_statische_inspanning, 360d);

                    // Splitting force grows as the loaded width falls below the spread width.
                    // Example: StartWidth = 300, EndWidth = 600, N = 400e3 gives 0.25 * 0.5 *
                    // 400e3 = 50e3.
                    double Fsb_NRd1 = 0.25 * (1d - StartWidth / EndWidth) * AxialForce;
                    str = string.Format(ConcreteDesign.StringTable.GetString(289755),
                                    StartWidth, EndWidth, AxialForce / 1000d, Fsb_NRd1 / 1000d);
                    WriteReport(str);
                    double cUC_splijten_Rd1 = Fsb_NRd1 / max_statische_inspanning;
                    str = string.Format(ConcreteDesign.StringTable.GetString(289963), Fsb_NRd1, max_statische_inspanning, cUC_splijten_Rd1);
                    WriteReport(str);

                    double Fsb_NRd2 = 0.25 * (1d - Depth1 / Depth2) * AxialForce;
                    str = string.Format(ConcreteDesign.StringTable.GetString(290099),
                                        Depth1, Depth2, AxialForce / 1000, Fsb_NRd2 / 1000d);
                    WriteReport(str);
                    // The same variable is reused for the second direction, so only that UC
                    // remains after this block.
                    cUC_splijten_Rd1 = Fsb_NRd2 / max_statische_inspanning;
                    str = string.Format(ConcreteDesign.StringTable.GetString(290307),
                                        Fsb_NRd2, max_statische_inspanning, cUC_splijten_Rd1);
                    WriteReport(str);
                }
            }

            // shear resistance bolts
            if (Math.Abs(DesignShear) > 0.1d)
            {
                // This path does not call CalculateStressDistribution, so the full axial force is
                // set as compression before the shear check.
                CompressionForce = AxialForce;

                CalculateShearCapacity(aantal_bouten_op_afschuiving);
            }
        }

        private void RunShearDesign()
        {
            // This threshold only chooses the heading text.
            if (Math.Abs(ShearForce) < 0.001)
                WriteReport(ConcreteDesign.StringTable.GetString(242250) + language.GetText(4928));
            else
                WriteReport(ConcreteDesign.StringTable.GetString(242250) + language.GetText(4929));

            CheckEdgeEffects();
            CalculateStressDistribution();

            // Flange design runs only for Uniform and Bending. Anchorage runs in every case and is
            // reported only for Bending and Tension.
            if (typespanningsverdeling == StressDistribution.Uniform || typespanningsverdeling == StressDistribution.Bending)
            {
                CalculateFlangeDesign();
            }

            if (typespanningsverdeling == StressDistribution.Bending || typespanningsverdeling == StressDistribution.Tension)
            {
                CheckAnchorage();
            }
            else
            {
                // For Uniform the anchorage check still runs, with bOutput cleared for that call
                // only and set back straight after.
                this.bOutput = false;
                CheckAnchorage();
                this.bOutput = true;
            }

            if (Math.Abs(DesignShear) > 0.1d)
            {
                CalculateShearCapacity(aantal_bouten_op_afschuiving);
            }
        }

        private void CalculateStressDistribution()
        {
            // Reset first so an early return leaves the forces a branch does not set at zero, not
            // at values from an earlier call.
            CompressionForce = TensionForce = Tmax = 0d;
            WriteReport(ConcreteDesign.StringTable.GetString(242250) + language.GetText(4930));
            str = string.Format(ConcreteDesign.StringTable.GetString(290443), DesignMoment / 1e+6, AxialForce / 1000, Eccentricity / 1000);
            WriteReport(str);

            str = string.Format(ConcreteDesign.StringTable.GetString(290550), ProfileHeight, FlangeThickness, LeverArmI);
            WriteReport(str);
            typespanningsverdeling = StressDistribution.Uniform;

            // An axial force of 1 or less never gives Uniform; it falls through to the Tension or
            // Bending case.
            if (AxialForce > 1d)
            {
                if (Eccentricity < 0.5d * LeverArmI)
                {
                    typespanningsverdeling = StressDistribution.Uniform;
                    str = string.Format(ConcreteDesign.StringTable.GetString(290653) + language.GetText(4930) + ConcreteDesign.StringTable.GetString(223663), Eccentricity, 0.5d * LeverArmI);
                    WriteReport(str);
                    WriteReport(ConcreteDesign.StringTable.GetString(290736));
                    // Half the axial force plus the moment couple over LeverArmI. Example: N =
                    // 200e3, |M| = 20e6, LeverArmI = 400 gives 100e3 + 50e3 = 150e3.
                    CompressionForce = AxialForce / 2d + Math.Abs(DesignMoment) / LeverArmI;
                    str = string.Format(ConcreteDesign.StringTable.GetString(290771), AxialForce / 1000, Math.Abs(DesignMoment) / 1e+6, LeverArmI, CompressionForce / 1000);

                    WriteReport(str);
                    return;
                }
            }

            // Tension needs a negative axial force and eccentricity within LeverArmTension. Zero
            // axial force, or a larger eccentricity, ends in Bending.
            if ((AxialForce < 0d) && (Eccentricity <= LeverArmTension))
            {
                typespanningsverdeling = StressDistribution.Tension;

                str = string.Format(ConcreteDesign.StringTable.GetString(291005) + language.GetText(4930) + ConcreteDesign.StringTable.GetString(291080), Eccentricity, LeverArmTension);
                WriteReport(str);
                WriteReport(ConcreteDesign.StringTable.GetString(291089));
                str = string.Format(ConcreteDesign.StringTable.GetString(291124), LeverArmTension);
                // The tension lever arm is twice LeverArmTension, e.g. 120 gives 240.
                LeverArmIII = 2d * LeverArmTension;
                str += string.Format(ConcreteDesign.StringTable.GetString(291159), LeverArmTension, LeverArmIII);
                WriteReport(str);

                // ConfigType sets the share of axial force per bolt row: all of it for Level0 with
                // no moment term, half for Level1/Level5, a third for Level2 to Level4. Example
                // for Level2: |N| = 90e3, |M| = 12e6, LeverArmIII = 240 gives 30e3 + 50e3 = 80e3.
                // Any other ConfigType leaves Tmax at the 0 set on entry.
                switch(ConfigType)
                {
                    case ConfigurationType.Level0:
                        {
                            Tmax = System.Math.Abs(AxialForce);
                            break;
                        }
                    case ConfigurationType.Level1:
                    case ConfigurationType.Level5:
                        {
                            Tmax = 0.5d * System.Math.Abs(AxialForce) + System.Math.Abs(DesignMoment) / LeverArmIII;
                            str = string.Format(ConcreteDesign.StringTable.GetString(291246), System.Math.Abs(AxialForce) / 1000d, System.Math.Abs(DesignMoment) / 1e+6, LeverArmIII, Tmax / 1000d);
                            WriteReport(str);
                            break;
                        }
                    case ConfigurationType.Level2:
                    case ConfigurationType.Level3:
                    case ConfigurationType.Level4:
                        {
                            Tmax = 1d / 3d * System.Math.Abs(AxialForce) + System.Math.Abs(DesignMoment) / LeverArmIII;
                            str = string.Format(ConcreteDesign.StringTable.GetString(291490), System.Math.Abs(AxialForce) / 1000, System.Math.Abs(DesignMoment) / 1e+6, LeverArmIII, Tmax / 1000d);
                            WriteReport(str);
                            break;
                        }
                }
                TensionForce = Tmax;
                CompressionForce = 0d;
                return;
            }

            typespanningsverdeling = StressDistribution.Bending;

            str = string.Format(ConcreteDesign.StringTable.GetString(291734) + language.GetText(4930) + ConcreteDesign.StringTable.GetString(223668), Eccentricity, 0.5d * LeverArmI);
            WriteReport(str);
            WriteReport(ConcreteDesign.StringTable.GetString(242250) + language.GetText(4931));

            str = string.Format(ConcreteDesign.StringTable.GetString(291124), LeverArmTension);
            LeverArmII = 0.5d * LeverArmI + LeverArmTension;
            str += string.Format(ConcreteDesign.StringTable.GetString(291817), LeverArmI, LeverArmTension, LeverArmII);
            WriteReport(str);

            // Moment equilibrium about the compression point: the moment less the axial force
            // times half LeverArmI, over LeverArmII. Example: |M| = 100e6, N = 200e3, LeverArmI =
            // 300, LeverArmTension = 100 gives LeverArmII = 250 and T = (100e6 - 30e6) / 250 =
            // 280e3. A large N can make T negative; nothing clamps it here.
            TensionForce = (System.Math.Abs(DesignMoment) - 0.5d * LeverArmI * AxialForce) / LeverArmII;
            str = string.Format(ConcreteDesign.StringTable.GetString(291932), System.Math.Abs(DesignMoment) / 1e+6, LeverArmI, AxialForce / 1000, LeverArmII, TensionForce / 1000d);
            WriteReport(str);
            // Vertical equilibrium: the compression side carries the bolt tension plus the axial
            // force, so 280e3 + 200e3 = 480e3 in the example above.
            CompressionForce = TensionForce + AxialForce;
            str = string.Format(ConcreteDesign.StringTable.GetString(292164), TensionForce / 1000d, AxialForce / 1000, CompressionForce / 1000d);
            WriteReport(str);
        }
    }
}
