using ConcreteDesign;
using EN1993Library;
using System;
using System.Runtime.Serialization;

namespace GalveZo
{
    public partial class Module211 : ISerializable
    {
        /// <summary>
        /// Runs the tension-side checks of the base plate and anchors in a fixed order, writing
        /// each step to the report. The order is: plate bending and shear, anchor steel tension,
        /// optional edge reinforcement, pull-out, then cone breakout or anchorage length, then
        /// lateral spread and edge breakout. Each step overwrites the shared str and unity, so its
        /// report line must be written before the next step starts. A lever arm, resistance or
        /// stress area of zero gives an infinite or undefined unity rather than an exception.
        /// </summary>
        private void CheckAnchorage()
        {
            double unity = 0.0;
            double anchorForce, stressArea, ultimateStrength, reductionFactor, tensionResistance, nutSize, boltDiameter, unusedValue, nutDiagonal, washerDiameter, bearingDiameter;
            // If the distance between the anchor rows (PlateDepth minus twice DistanceToFirstRow)
            // exceeds ProfileHeight, the anchors lie outside the profile and the plate bends about
            // leverArm. Otherwise the anchors sit between the flanges and two levers are used.
            if (PlateDepth - 2.0 * DistanceToFirstRow > ProfileHeight)
            {
                AddToReport(StringTable.Get(242250) + language.GetText(4933));
                AddToReport(language.GetText(4934));
                double clearWidth = PlateDepth - 2.0 * DistanceToFirstRow;
                double leverArm = (clearWidth - ProfileHeight) / 2.0 - 0.8 * WeldSize * Math.Sqrt(2.0);
                double firstRowDistance = DistanceToFirstRow;
                double rowSpacing = AnchorSpacing;
                double secondRowDistance = DistanceToSecondRow;
                str = string.Format(StringTable.Get(293548), new object[]
                {
                    clearWidth,
                    ProfileHeight,
                    WeldSize,
                    leverArm
                });
                str += string.Format(StringTable.Get(293782), firstRowDistance);
                AddToReport(str);
                str = string.Format(StringTable.Get(293821), rowSpacing, secondRowDistance);
                AddToReport(str);
                EffectiveLength1 = 0.0;
                double patternLength = 0.0;
                double circularLength = 0.0;
                // These are the yield-line pattern cases with limits 2m + 0.625e and 4m + 1.25e.
                // The branches are tested in order, so a value exactly on a limit falls into the
                // earlier branch. Only the first case uses BearingLimit.
                if (secondRowDistance <= 2.0 * leverArm + 0.625 * firstRowDistance && rowSpacing <= 4.0 * leverArm + 1.25 * firstRowDistance)
                {
                    patternLength = BearingLimit;
                    str = StringTable.Get(293884);
                    str += string.Format(StringTable.Get(293983), patternLength);
                }
                else if (secondRowDistance <= 2.0 * leverArm + 0.625 * firstRowDistance && rowSpacing >= 4.0 * leverArm + 1.25 * firstRowDistance)
                {
                    patternLength = 2.0 * secondRowDistance + 4.0 * leverArm + 1.25 * firstRowDistance;
                    str = StringTable.Get(294048);
                    str += string.Format(StringTable.Get(294147), patternLength);
                }
                else if (secondRowDistance >= 2.0 * leverArm + 0.625 * firstRowDistance && rowSpacing <= 4.0 * leverArm + 1.25 * firstRowDistance)
                {
                    patternLength = 4.0 * leverArm + 1.25 * firstRowDistance + rowSpacing;
                    str = StringTable.Get(294252);
                    str += string.Format(StringTable.Get(294351), patternLength);
                }
                else if (secondRowDistance > 2.0 * leverArm + 0.625 * firstRowDistance && rowSpacing > 4.0 * leverArm + 1.25 * firstRowDistance)
                {
                    patternLength = 8.0 * leverArm + 2.5 * firstRowDistance;
                    str = StringTable.Get(294452);
                    str += string.Format(StringTable.Get(294551), patternLength);
                }
                AddToReport(str);
                // Circular patterns have the limits pi*m and 2*pi*m. Ties again go to the earlier
                // branch.
                if (secondRowDistance <= 3.1415926535897931 * leverArm && rowSpacing <= 6.2831853071795862 * leverArm)
                {
                    circularLength = BearingLimit;
                    str = StringTable.Get(294642);
                    str += string.Format(StringTable.Get(294697), circularLength);
                }
                else if (secondRowDistance <= 3.1415926535897931 * leverArm && rowSpacing >= 6.2831853071795862 * leverArm)
                {
                    circularLength = 4.0 * secondRowDistance + 6.2831853071795862 * leverArm;
                    str = StringTable.Get(294762);
                    str += string.Format(StringTable.Get(294817), circularLength);
                }
                else if (secondRowDistance >= 3.1415926535897931 * leverArm && rowSpacing <= 6.2831853071795862 * leverArm)
                {
                    circularLength = 6.2831853071795862 * leverArm + 2.0 * rowSpacing;
                    str = StringTable.Get(294902);
                    str += string.Format(StringTable.Get(294957), circularLength);
                }
                else if (secondRowDistance >= 3.1415926535897931 * leverArm && rowSpacing >= 6.2831853071795862 * leverArm)
                {
                    circularLength = 12.566370614359172 * leverArm;
                    str = StringTable.Get(295042);
                    str += string.Format(StringTable.Get(295097), circularLength);
                }
                AddToReport(str);
                EffectiveLength1 = patternLength;
                // The effective length is the smaller of the pattern length and the circular
                // length. EffectiveLength1 is a member, so later code sees this value.
                EffectiveLength1 = Math.Min(EffectiveLength1, circularLength);
                // Example: EffectiveLength1 200, PlateThickness 20 and YieldStrength 235 give 0.25
                // * 200 * 400 * 235 = 4,700,000. The report shows moments divided by 1,000,000 and
                // forces divided by 1000.
                double plasticMoment = 0.25 * EffectiveLength1 * PlateThickness * PlateThickness * YieldStrength;
                str = string.Format(StringTable.Get(295170), new object[]
                {
                    EffectiveLength1,
                    PlateThickness,
                    YieldStrength,
                    plasticMoment / 1000000.0
                });
                AddToReport(str);
                // With leverArm 44.34, the moment of 4.7e6 gives 106,000, shown as 106.0.
                double plateResistance = plasticMoment / leverArm;
                str = string.Format(StringTable.Get(295360), plasticMoment / 1000000.0, leverArm, plateResistance / 1000.0);
                AddToReport(str);
                // For Level3 and Level4 only half of TensionForce reaches this plate part, which
                // halves the unity.
                if (ConfigType == Module211.ConfigurationType.Level3 || ConfigType == Module211.ConfigurationType.Level4)
                {
                    unity = 0.5 * TensionForce / plateResistance;
                    str = string.Format(StringTable.Get(295522), new object[]
                    {
                        TensionForce / 1000.0,
                        plateResistance / 1000.0,
                        unity,
                        (unity > 1.0) ? Code.Language.GetText(4506) : Code.Language.GetText(4505)
                    });
                }
                else
                {
                    unity = TensionForce / plateResistance;
                    str = string.Format(StringTable.Get(295666), new object[]
                    {
                        TensionForce / 1000.0,
                        plateResistance / 1000.0,
                        unity,
                        (unity > 1.0) ? Code.Language.GetText(4506) : Code.Language.GetText(4505)
                    });
                }
                UC_Voetplaat = unity;
                if (unity > 1.0)
                {
                    AddToReport(str, ResultInfo.Fail);
                    Res.Factors.Add(new NamedValue(language.GetText(4935), unity, ResultInfo.Fail));
                }
                else
                {
                    AddToReport(str, ResultInfo.Pass);
                    Res.Factors.Add(new NamedValue(language.GetText(4936), unity, ResultInfo.Pass));
                }
                AddToReport(language.GetText(4937));
                // Shear resistance is EffectiveLength1 * t * 0.58 * fy. It uses the same effective
                // length as bending.
                double shearResistance = EffectiveLength1 * PlateThickness * 0.58 * YieldStrength;
                str = string.Format(StringTable.Get(295789), new object[]
                {
                    EffectiveLength1,
                    PlateThickness,
                    YieldStrength,
                    shearResistance / 1000.0
                });
                AddToReport(str);
                if (ConfigType == Module211.ConfigurationType.Level3 || ConfigType == Module211.ConfigurationType.Level4)
                {
                    unity = 0.5 * TensionForce / shearResistance;
                    str = string.Format(StringTable.Get(295977), new object[]
                    {
                        TensionForce / 1000.0,
                        shearResistance / 1000.0,
                        unity,
                        (unity > 1.0) ? Code.Language.GetText(4506) : Code.Language.GetText(4505)
                    });
                }
                else
                {
                    unity = TensionForce / shearResistance;
                    str = string.Format(StringTable.Get(296167), new object[]
                    {
                        TensionForce / 1000.0,
                        shearResistance / 1000.0,
                        unity,
                        (unity > 1.0) ? Code.Language.GetText(4506) : Code.Language.GetText(4505)
                    });
                }
                UC_Voetplaat = Math.Max(UC_Voetplaat, unity);
                if (unity > 1.0)
                {
                    AddToReport(str, ResultInfo.Fail);
                    Res.Factors.Add(new NamedValue(language.GetText(4935), unity, ResultInfo.Fail));
                }
                else
                {
                    AddToReport(str, ResultInfo.Pass);
                    Res.Factors.Add(new NamedValue(language.GetText(4936), unity, ResultInfo.Pass));
                    // This extra note only appears for a passing shear check and depends on
                    // whether the unity is below 0.5.
                    if (unity < 0.5)
                    {
                        AddToReport(StringTable.Get(296337) + language.GetText(4938));
                    }
                    else
                    {
                        AddToReport(StringTable.Get(296360) + language.GetText(4939), ResultInfo.Note);
                    }
                }
            }
            else
            {
                EN1993_CalcCheck calcCheck = new EN1993_CalcCheck();
                AddToReport(StringTable.Get(242250) + language.GetText(4940));
                AddToReport(language.GetText(4941));
                // Both levers subtract the weld throat 0.8 * a * sqrt(2) from the clear distance.
                // The vertical lever also subtracts FlangeThickness.
                double verticalLever = (ProfileHeight - PlateDepth) / 2.0 + DistanceToFirstRow - FlangeThickness - 0.8 * WeldSize * Math.Sqrt(2.0);
                double horizontalLever = AnchorSpacing / 2.0 - WebThickness / 2.0 - 0.8 * WeldSize * Math.Sqrt(2.0);
                double rowDistance = DistanceToSecondRow;
                // lambda1 and lambda2 are only written to the report. The length calculation uses
                // alpha from Code.CalculateAlpha.
                double lambda1 = horizontalLever / (horizontalLever + rowDistance);
                double lambda2 = verticalLever / (horizontalLever + rowDistance);
                double alpha = Code.CalculateAlpha(horizontalLever, verticalLever, rowDistance, calcCheck);
                // 1000.0 remains the spacing if ConfigType is none of Level1 to Level5.
                double effectiveSpacing = 1000.0;
                str = string.Format(StringTable.Get(296383), verticalLever, horizontalLever, rowDistance);
                if (ConfigType == Module211.ConfigurationType.Level2 || ConfigType == Module211.ConfigurationType.Level3 || ConfigType == Module211.ConfigurationType.Level4)
                {
                    effectiveSpacing = Math.Min(LeftRowSpacing, RightRowSpacing);
                    str += string.Format(StringTable.Get(296484), effectiveSpacing);
                }
                else if (ConfigType == Module211.ConfigurationType.Level1 || ConfigType == Module211.ConfigurationType.Level5)
                {
                    effectiveSpacing = LeftRowSpacing;
                    str += string.Format(StringTable.Get(296484), effectiveSpacing);
                }
                AddToReport(str);
                double patternLength = 0.0;
                double circularLength = 0.0;
                // The lambda and alpha lines are reported only when verticalLever is within 2m +
                // 0.625e, which covers the first two pattern cases.
                if (verticalLever <= 2.0 * horizontalLever + 0.625 * rowDistance && effectiveSpacing >= 4.0 * horizontalLever + 1.25 * rowDistance || verticalLever <= 2.0 * horizontalLever + 0.625 * rowDistance && effectiveSpacing <= 4.0 * horizontalLever + 1.25 * rowDistance)
                {
                    str = string.Format(StringTable.Get(114034), new object[]
                    {
                        horizontalLever,
                        horizontalLever,
                        rowDistance,
                        lambda1
                    });
                    str += string.Format(StringTable.Get(296515), new object[]
                    {
                        verticalLever,
                        horizontalLever,
                        rowDistance,
                        lambda2,
                        alpha
                    });
                    AddToReport(str);
                }
                if (verticalLever <= 2.0 * horizontalLever + 0.625 * rowDistance && effectiveSpacing >= 4.0 * horizontalLever + 1.25 * rowDistance)
                {
                    patternLength = alpha * horizontalLever;
                    str = StringTable.Get(296713);
                    str += string.Format(StringTable.Get(296794), alpha, horizontalLever, patternLength);
                }
                else if (verticalLever <= 2.0 * horizontalLever + 0.625 * rowDistance && effectiveSpacing <= 4.0 * horizontalLever + 1.25 * rowDistance)
                {
                    patternLength = alpha * horizontalLever - (2.0 * horizontalLever + 0.625 * rowDistance) + 0.5 * effectiveSpacing;
                    str = StringTable.Get(296903);
                    str += string.Format(StringTable.Get(296984), alpha);
                    AddToReport(str);
                    str = string.Format(StringTable.Get(297019), patternLength);
                }
                else if (verticalLever >= 2.0 * horizontalLever + 0.625 * rowDistance && effectiveSpacing >= 4.0 * horizontalLever + 1.25 * rowDistance)
                {
                    patternLength = 4.0 * horizontalLever + 1.25 * rowDistance;
                    str = StringTable.Get(297130);
                    str += string.Format(StringTable.Get(297211), patternLength);
                }
                else if (verticalLever >= 2.0 * horizontalLever + 0.625 * rowDistance && effectiveSpacing <= 4.0 * horizontalLever + 1.25 * rowDistance)
                {
                    patternLength = 2.0 * horizontalLever + 0.625 * rowDistance + 0.5 * effectiveSpacing;
                    str = StringTable.Get(297292);
                    str += string.Format(StringTable.Get(297373), patternLength);
                }
                AddToReport(str);
                // If the spacing is at most 2*pi*m, the circular length is pi*m + spacing. Above
                // that it is capped at 2*pi*m.
                if (effectiveSpacing > 6.2831853071795862 * horizontalLever)
                {
                    circularLength = 6.2831853071795862 * horizontalLever;
                    str = StringTable.Get(297472);
                    str += string.Format(StringTable.Get(297491), circularLength);
                }
                else
                {
                    circularLength = 3.1415926535897931 * horizontalLever + effectiveSpacing;
                    str = StringTable.Get(297558);
                    str += string.Format(StringTable.Get(297583), circularLength);
                }
                AddToReport(str);
                EffectiveLength1 = patternLength;
                EffectiveLength1 = Math.Min(EffectiveLength1, circularLength);
                double plasticMoment = 0.25 * EffectiveLength1 * PlateThickness * PlateThickness * YieldStrength;
                str = string.Format(StringTable.Get(295170), new object[]
                {
                    EffectiveLength1,
                    PlateThickness,
                    YieldStrength,
                    plasticMoment / 1000000.0
                });
                AddToReport(str);
                // Between the flanges the resistance is 2 * Mpl / horizontalLever, twice the form
                // used outside the profile.
                double plateResistance = 2.0 * plasticMoment / horizontalLever;
                str = string.Format(StringTable.Get(297656), plasticMoment / 1000000.0, horizontalLever, plateResistance / 1000.0);
                AddToReport(str);
                if (ConfigType == Module211.ConfigurationType.Level3 || ConfigType == Module211.ConfigurationType.Level4)
                {
                    unity = 0.5 * TensionForce / plateResistance;
                    str = string.Format(StringTable.Get(297828), new object[]
                    {
                        TensionForce / 1000.0,
                        plateResistance / 1000.0,
                        unity,
                        (unity > 1.0) ? Code.Language.GetText(4506) : Code.Language.GetText(4505)
                    });
                }
                else
                {
                    unity = TensionForce / plateResistance;
                    str = string.Format(StringTable.Get(297970), new object[]
                    {
                        TensionForce / 1000.0,
                        plateResistance / 1000.0,
                        unity,
                        (unity > 1.0) ? Code.Language.GetText(4506) : Code.Language.GetText(4505)
                    });
                }
                UC_Voetplaat = unity;
                if (unity > 1.0)
                {
                    AddToReport(str, ResultInfo.Fail);
                    Res.Factors.Add(new NamedValue(language.GetText(4935), unity, ResultInfo.Fail));
                }
                else
                {
                    AddToReport(str, ResultInfo.Pass);
                    Res.Factors.Add(new NamedValue(language.GetText(4936), unity, ResultInfo.Pass));
                }
            }
            AddToReport(StringTable.Get(242250) + language.GetText(4942));
            AddToReport(StringTable.Get(242250) + language.GetText(4943));
            // Under bending with Level3 or Level4, the tension is shared by four anchors. In every
            // other case it is shared by two.
            if (typespanningsverdeling == Module211.StressDistribution.Bending && (ConfigType == Module211.ConfigurationType.Level3 || ConfigType == Module211.ConfigurationType.Level4))
            {
                anchorForce = TensionForce / 4.0;
                str = string.Format(StringTable.Get(298091) + language.GetText(4944) + StringTable.Get(298128), TensionForce / 1000.0, anchorForce / 1000.0);
            }
            else
            {
                anchorForce = TensionForce / 2.0;
                str = string.Format(StringTable.Get(298091) + language.GetText(4944) + StringTable.Get(298203), TensionForce / 1000.0, anchorForce / 1000.0);
            }
            AddToReport(str);
            stressArea = Code.GetStressArea(Anker);
            ultimateStrength = Code.GetUltimateStrength(Boutkwaliteit);
            reductionFactor = 0.9;
            // Example: 0.9 * 800 * 353 / 1.25 = 203,328, shown as 203.3.
            tensionResistance = reductionFactor * ultimateStrength * stressArea / Code.GammaM2;
            str = string.Format(StringTable.Get(298278), new object[]
            {
                reductionFactor,
                ultimateStrength,
                stressArea,
                Code.GammaM2,
                tensionResistance / 1000.0
            });
            AddToReport(str);
            unity = anchorForce / tensionResistance;
            str = string.Format(StringTable.Get(298556), new object[]
            {
                anchorForce / 1000.0,
                tensionResistance / 1000.0,
                unity,
                (unity > 1.0) ? Code.Language.GetText(4506) : Code.Language.GetText(4505)
            });
            UC_TrekAnker = unity;
            if (unity > 1.0)
            {
                AddToReport(str, ResultInfo.Fail);
                Res.Factors.Add(new NamedValue(language.GetText(4945), unity, ResultInfo.Fail));
            }
            else
            {
                AddToReport(str, ResultInfo.Pass);
                Res.Factors.Add(new NamedValue(language.GetText(4946), unity, ResultInfo.Pass));
            }
            if (bRandeffectenTrek)
            {
                AddToReport(StringTable.Get(242250) + language.GetText(4947));
                AddToReport(language.GetText(4948));
                // designMoment is used as a force here: dividing it by the design strength gives a
                // reinforcement area.
                double designMoment = 0.5 * TensionForce;
                double steelDesignStrength = m_BetonStaal.DesignYieldStrength;
                double requiredArea = designMoment / steelDesignStrength;
                str = string.Format(StringTable.Get(298692), TensionForce / 1000.0, designMoment / 1000.0);
                str += string.Format(StringTable.Get(298775), designMoment, steelDesignStrength, requiredArea);
                AddToReport(str);
                double barDiameter = 12.0;
                // The bar count is the area divided by pi/4 * d^2, and the cast then adds one.
                // Example: 500 / 113.1 = 4.42 becomes 5. An exact 3.0 becomes 4.
                double barCount = requiredArea / (0.7853981633974483 * Math.Pow(barDiameter, 2.0));
                barCount = (int)barCount + 1;
                double providedArea = barCount * ConcreteDesignCodeInstance.GetBarArea(barDiameter);
                str = string.Format(StringTable.Get(298913), barCount, barDiameter, providedArea);
                AddToReport(str);
                AddToReport(language.GetText(4949));
                AddToReport(language.GetText(4950));
                // The multiplier on anchorForce depends on the anchor type: 0.25 for Bent or
                // Looped, 0.5 for Straight or Hooked, 1.0 for Headed and 1.5 for Mechanical.
                if (AnkerType == Module211.AnchorType.Bent || AnkerType == Module211.AnchorType.Looped)
                {
                    designMoment = 0.25 * anchorForce;
                    str = string.Format(StringTable.Get(298970), anchorForce / 1000.0, designMoment / 1000.0);
                }
                else if (AnkerType == Module211.AnchorType.Straight || AnkerType == Module211.AnchorType.Hooked)
                {
                    designMoment = 0.5 * anchorForce;
                    str = string.Format(StringTable.Get(299069), anchorForce / 1000.0, designMoment / 1000.0);
                }
                else if (AnkerType == Module211.AnchorType.Headed)
                {
                    designMoment = 1.0 * anchorForce;
                    str = string.Format(StringTable.Get(299164), anchorForce / 1000.0, designMoment / 1000.0);
                }
                else if (AnkerType == Module211.AnchorType.Mechanical)
                {
                    designMoment = 1.5 * anchorForce;
                    str = string.Format(StringTable.Get(299259), anchorForce / 1000.0, designMoment / 1000.0);
                }
                requiredArea = designMoment / steelDesignStrength;
                str += string.Format(StringTable.Get(298775), designMoment, steelDesignStrength, requiredArea);
                AddToReport(str);
                AddToReport(language.GetText(4951));
            }
            // Only boltDiameter is kept. The other outputs go to unusedValue and are overwritten.
            Code.GetBoltDimensions(Anker, out boltDiameter, out unusedValue, out unusedValue);
            Code.GetNutDimensions(Anker, out nutSize, out unusedValue, out unusedValue);
            // Dividing by cos 30 degrees turns a hexagon's flat width into its corner width.
            // Example: 24 / 0.866 = 27.71.
            nutDiagonal = nutSize / Math.Cos(0.5235987755982988);
            // This rounds the mean half up. Example: (24 + 27.71) / 2 = 25.86 gives 26.
            washerDiameter = (int)((nutSize + nutDiagonal) / 2.0 + 0.5);
            bearingDiameter = washerDiameter;
            if (AnkerType == Module211.AnchorType.Hooked || AnkerType == Module211.AnchorType.Straight)
            {
                AddToReport(StringTable.Get(242250) + language.GetText(4911));
                if (AnkerType == Module211.AnchorType.Hooked)
                {
                    double plateWasherDiameter = washerDiameter + 2.0 * tplaat;
                    // The value is always raised to the next multiple of 10, even when it is
                    // already a multiple: 46 gives 50, and 50 gives 60. It is only reported.
                    double roundedWasherDiameter = ((int)(plateWasherDiameter / 10.0) + 1) * 10;
                    str = string.Format(StringTable.Get(299354) + language.GetText(4952) + StringTable.Get(299465), new object[]
                    {
                        washerDiameter,
                        tplaat,
                        plateWasherDiameter,
                        roundedWasherDiameter
                    });
                    AddToReport(str);
                    // The bearing area is an annulus. Example: D = 26 + 2 * 10 = 46 and d = 24
                    // give 0.7854 * (2116 - 576) = 1209.5. AnchorArea is a member, so other code
                    // sees this value.
                    AnchorArea = 0.7853981633974483 * (Math.Pow(washerDiameter + 2.0 * tplaat, 2.0) - Math.Pow(boltDiameter, 2.0));
                    str = string.Format(StringTable.Get(299484), new object[]
                    {
                        washerDiameter,
                        tplaat,
                        boltDiameter,
                        AnchorArea
                    });
                    AddToReport(str);
                }
                else if (AnkerType == Module211.AnchorType.Straight)
                {
                    AnchorArea = 0.7853981633974483 * (Math.Pow(bearingDiameter, 2.0) - Math.Pow(boltDiameter, 2.0));
                    str = string.Format(StringTable.Get(299712), bearingDiameter, boltDiameter, AnchorArea);
                    AddToReport(str);
                }
                // The factor is 1.0 when bGescheurd is set and 1.4 otherwise. The cone check below
                // uses the same rule.
                double crackFactor = bGescheurd ? 1.0 : 1.4;
                double pullOutResistance = AnchorArea * 5.0 * m_Beton.Fck * crackFactor / ConcreteDesignCodeInstance.GammaC;
                str = string.Format(StringTable.Get(299878), new object[]
                {
                    AnchorArea,
                    m_Beton.Fck,
                    crackFactor,
                    ConcreteDesignCodeInstance.GammaC,
                    pullOutResistance / 1000.0
                });
                AddToReport(str);
                AddToReport(language.GetText(4922));
                if (ConfigType == Module211.ConfigurationType.Level3 || ConfigType == Module211.ConfigurationType.Level4)
                {
                    // The first ratio uses the resistance divided by 1.7. Only when that ratio
                    // reaches 1.0 is the undivided ratio reported. It is then combined with
                    // steelUnity, and the larger of the two becomes the result.
                    unity = 0.25 * TensionForce / (pullOutResistance / 1.7);
                    if (unity < 1.0)
                    {
                        str = string.Format(StringTable.Get(300176), new object[]
                        {
                            0.25 * TensionForce / 1000.0,
                            pullOutResistance / 1000.0,
                            unity,
                            (unity > 1.0) ? Code.Language.GetText(4506) : Code.Language.GetText(4505)
                        });
                    }
                    else
                    {
                        double pullOutUnity = 0.25 * TensionForce / pullOutResistance;
                        str = string.Format(StringTable.Get(300396), new object[]
                        {
                            0.25 * TensionForce / 1000.0,
                            pullOutResistance / 1000.0,
                            pullOutUnity,
                            (pullOutUnity > 1.0) ? Code.Language.GetText(4506) : Code.Language.GetText(4505)
                        });
                        AddToReport(str, (pullOutUnity > 1.0) ? ResultInfo.Fail : ResultInfo.Pass);
                        AddToReport("");
                        // This compares 1.25 times the anchor steel tension resistance with the
                        // pull-out resistance, so the result depends on how strong the steel is,
                        // not on the applied load.
                        double steelUnity = 1.25 * tensionResistance / pullOutResistance;
                        str = string.Format(StringTable.Get(300592), new object[]
                        {
                            tensionResistance / 1000.0,
                            pullOutResistance / 1000.0,
                            steelUnity,
                            (steelUnity > 1.0) ? Code.Language.GetText(4506) : Code.Language.GetText(4505)
                        });
                        unity = Math.Max(pullOutUnity, steelUnity);
                    }
                }
                else
                {
                    unity = 0.5 * TensionForce / (pullOutResistance / 1.7);
                    if (unity < 1.0)
                    {
                        str = string.Format(StringTable.Get(300752), new object[]
                        {
                            0.5 * TensionForce / 1000.0,
                            pullOutResistance / 1000.0,
                            unity,
                            (unity > 1.0) ? Code.Language.GetText(4506) : Code.Language.GetText(4505)
                        });
                    }
                    else
                    {
                        double pullOutUnity = 0.5 * TensionForce / pullOutResistance;
                        str = string.Format(StringTable.Get(300970), new object[]
                        {
                            0.5 * TensionForce / 1000.0,
                            pullOutResistance / 1000.0,
                            pullOutUnity,
                            (pullOutUnity > 1.0) ? Code.Language.GetText(4506) : Code.Language.GetText(4505)
                        });
                        AddToReport(str, (pullOutUnity > 1.0) ? ResultInfo.Fail : ResultInfo.Pass);
                        AddToReport("");
                        double steelUnity = 1.25 * tensionResistance / pullOutResistance;
                        str = string.Format(StringTable.Get(300592), new object[]
                        {
                            tensionResistance / 1000.0,
                            pullOutResistance / 1000.0,
                            steelUnity,
                            (steelUnity > 1.0) ? Code.Language.GetText(4506) : Code.Language.GetText(4505)
                        });
                        unity = Math.Max(pullOutUnity, steelUnity);
                    }
                }
                if (unity > 1.0)
                {
                    AddToReport(str, ResultInfo.Fail);
                    Res.Factors.Add(new NamedValue(language.GetText(4945), unity, ResultInfo.Fail));
                }
                else
                {
                    AddToReport(str, ResultInfo.Pass);
                    Res.Factors.Add(new NamedValue(language.GetText(4946), unity, ResultInfo.Pass));
                }
                UC_UittrekkenAnker = unity;
            }
            // Every anchor type except Bent is checked for concrete cone breakout. Bent anchors
            // are checked for anchorage length in the else branch.
            if (AnkerType != Module211.AnchorType.Bent)
            {
                AddToReport(StringTable.Get(242250) + language.GetText(4912));
                AddToReport("");
                // Example: fck 25 and EffectiveDepth 200 give 9.5 * 5 * 200^1.5 = 134,350,
                // reported as 134.4.
                double coneResistance = 9.5 * Math.Sqrt(m_Beton.Fck) * Math.Pow(EffectiveDepth, 1.5);
                str = string.Format(StringTable.Get(301164), m_Beton.Fck, EffectiveDepth, coneResistance / 1000.0);
                AddToReport(str);
                // This must run before AreaN and RefAreaN are read below, because the cone
                // reduction uses their ratio.
                CalculateConeProjectedArea();
                double reducedConeResistance = 0.0;
                double crackFactor = bGescheurd ? 1.0 : 1.4;
                // designForce stays TensionForce under bending. Under tension it is replaced by
                // the magnitude of AxialForce. reducedConeResistance stays 0.0 for any other
                // distribution.
                double designForce = TensionForce;
                bool coneFailure;
                if (typespanningsverdeling == Module211.StressDistribution.Bending)
                {
                    AddToReport("");
                    reducedConeResistance = AreaN / RefAreaN * coneResistance * crackFactor / ConcreteDesignCodeInstance.GammaC;
                    str = string.Format(StringTable.Get(301384), new object[]
                    {
                        AreaN,
                        RefAreaN,
                        coneResistance / 1000.0,
                        crackFactor,
                        ConcreteDesignCodeInstance.GammaC,
                        reducedConeResistance / 1000.0
                    });
                    AddToReport(str);
                }
                else if (typespanningsverdeling == Module211.StressDistribution.Tension)
                {
                    designForce = Math.Abs(AxialForce);
                    // The factor shrinks as the eccentricity grows. Example: Eccentricity 100,
                    // EffectiveDepth 200 gives 1 / (1 + 200/600) = 0.75. The cap at 1.0 only
                    // matters for a negative eccentricity.
                    double eccentricityFactor = 1.0 / (1.0 + 2.0 * Eccentricity / (3.0 * EffectiveDepth));
                    eccentricityFactor = Math.Min(eccentricityFactor, 1.0);
                    str = string.Format(StringTable.Get(301680), Eccentricity, EffectiveDepth, eccentricityFactor);
                    AddToReport(str);
                    AddToReport("");
                    reducedConeResistance = AreaN / RefAreaN * coneResistance * eccentricityFactor * crackFactor / ConcreteDesignCodeInstance.GammaC;
                    str = string.Format(StringTable.Get(301870), new object[]
                    {
                        AreaN,
                        RefAreaN,
                        coneResistance / 1000.0,
                        eccentricityFactor,
                        crackFactor,
                        ConcreteDesignCodeInstance.GammaC,
                        reducedConeResistance / 1000.0
                    });
                    AddToReport(str);
                }
                AddToReport(language.GetText(4922));
                coneFailure = false;
                // The cone check follows the same scheme as pull-out: first the ratio against the
                // resistance divided by 1.7, then, if that reaches 1.0, the larger of the force
                // ratio and the steel ratio.
                unity = designForce / (reducedConeResistance / 1.7);
                if (unity < 1.0)
                {
                    str = string.Format(StringTable.Get(302206), new object[]
                    {
                        designForce / 1000.0,
                        reducedConeResistance / 1000.0,
                        unity,
                        (unity > 1.0) ? Code.Language.GetText(4506) : Code.Language.GetText(4505)
                    });
                }
                else if (typespanningsverdeling == Module211.StressDistribution.Bending)
                {
                    double forceUnity = designForce / reducedConeResistance;
                    // Under bending, steelUnity compares 2.5 times the steel tension resistance
                    // with the reduced cone resistance. Under tension the multiplier is 5.0.
                    double steelUnity = 2.5 * tensionResistance / reducedConeResistance;
                    if (unity < Math.Max(forceUnity, steelUnity))
                    {
                        str = string.Format(StringTable.Get(302422), new object[]
                        {
                            designForce / 1000.0,
                            reducedConeResistance / 1000.0,
                            unity,
                            (unity > 1.0) ? Code.Language.GetText(4506) : Code.Language.GetText(4505)
                        });
                    }
                    else
                    {
                        str = string.Format(StringTable.Get(302650), new object[]
                        {
                            TensionForce / 1000.0,
                            reducedConeResistance / 1000.0,
                            forceUnity,
                            (forceUnity > 1.0) ? Code.Language.GetText(4506) : Code.Language.GetText(4505)
                        });
                        AddToReport(str, (forceUnity > 1.0) ? ResultInfo.SubWarning : ResultInfo.Pass);
                        AddToReport("");
                        str = string.Format(StringTable.Get(302842), new object[]
                        {
                            tensionResistance / 1000.0,
                            reducedConeResistance / 1000.0,
                            steelUnity,
                            (steelUnity > 1.0) ? Code.Language.GetText(4506) : Code.Language.GetText(4505)
                        });
                        unity = Math.Max(forceUnity, steelUnity);
                    }
                }
                else if (typespanningsverdeling == Module211.StressDistribution.Tension)
                {
                    double forceUnity = designForce / reducedConeResistance;
                    double steelUnity = 5.0 * tensionResistance / reducedConeResistance;
                    if (unity < Math.Max(forceUnity, steelUnity))
                    {
                        str = string.Format(StringTable.Get(302422), new object[]
                        {
                            designForce / 1000.0,
                            reducedConeResistance / 1000.0,
                            unity,
                            (unity > 1.0) ? Code.Language.GetText(4506) : Code.Language.GetText(4505)
                        });
                    }
                    else
                    {
                        str = string.Format(StringTable.Get(303008), new object[]
                        {
                            Math.Abs(AxialForce) / 1000.0,
                            reducedConeResistance / 1000.0,
                            forceUnity,
                            (forceUnity > 1.0) ? Code.Language.GetText(4506) : Code.Language.GetText(4505)
                        });
                        AddToReport(str, (forceUnity > 1.0) ? ResultInfo.SubWarning : ResultInfo.Pass);
                        AddToReport("");
                        str = string.Format(StringTable.Get(303208), new object[]
                        {
                            tensionResistance / 1000.0,
                            reducedConeResistance / 1000.0,
                            steelUnity,
                            (steelUnity > 1.0) ? Code.Language.GetText(4506) : Code.Language.GetText(4505)
                        });
                        unity = Math.Max(forceUnity, steelUnity);
                    }
                }
                // A cone failure is not a Fail. It is reported as SubWarning, and it puts a marker
                // factor of 0.01 into Res.Factors instead of the unity. The unity is still stored
                // in UC_BetonkegelbreukAnker.
                if (unity > 1.0)
                {
                    coneFailure = true;
                    AddToReport(str, ResultInfo.SubWarning);
                    Res.Factors.Add(new NamedValue(AppConstants.MainForm.Strings.GetText(4918), 0.01, ResultInfo.SubWarning));
                }
                else
                {
                    AddToReport(str, ResultInfo.Pass);
                }
                UC_BetonkegelbreukAnker = unity;
                // After a cone failure, reinforcement is sized to carry the full tension. The bar
                // area is based on 300 and 16 mm bars, while the text built on the line above uses
                // steelDesignStrength.
                if (coneFailure)
                {
                    AddToReport(language.GetText(4953), ResultInfo.Note);
                    double steelDesignStrength = m_BetonStaal.DesignYieldStrength;
                    double reinforcementForce = 0.0;
                    if (typespanningsverdeling == Module211.StressDistribution.Bending)
                    {
                        reinforcementForce = TensionForce;
                    }
                    else if (typespanningsverdeling == Module211.StressDistribution.Tension)
                    {
                        reinforcementForce = Math.Abs(AxialForce);
                    }
                    double requiredArea = reinforcementForce / steelDesignStrength;
                    str = string.Format(StringTable.Get(303374), reinforcementForce, steelDesignStrength, requiredArea);
                    double barDiameter = 16.0;
                    requiredArea = reinforcementForce / 300.0;
                    double barCount = requiredArea / (0.7853981633974483 * Math.Pow(barDiameter, 2.0));
                    barCount = (int)barCount + 1;
                    double providedArea = barCount * ConcreteDesignCodeInstance.GetBarArea(barDiameter);
                    str += string.Format(StringTable.Get(303510), barCount, barDiameter, providedArea);
                    AddToReport(str);
                    double barStress = reinforcementForce / providedArea;
                    double minCover = cmin;
                    double alpha1 = 1.0;
                    // The factor is clamped to the range 0.7 to 1.0. Example: cmin 30 with a 16 mm
                    // bar gives 1 - 0.15 * 14/16 = 0.869.
                    double alpha2 = 1.0 - 0.15 * (minCover - barDiameter) / barDiameter;
                    alpha2 = Math.Min(alpha2, 1.0);
                    alpha2 = Math.Max(alpha2, 0.7);
                    str = string.Format(StringTable.Get(303569), minCover, barDiameter, alpha2);
                    AddToReport(str);
                    // fck^(2/3) in the denominator: fck 25 gives 8.55.
                    double requiredLength = alpha1 * alpha2 * 0.77 * barDiameter * barStress / Math.Pow(m_Beton.Fck, 0.6666666666666666);
                    str = string.Format(StringTable.Get(303759), new object[]
                    {
                        alpha1,
                        alpha2,
                        barDiameter,
                        barStress,
                        m_Beton.Fck,
                        requiredLength
                    });
                    AddToReport(str);
                }
            }
            else
            {
                AddToReport(StringTable.Get(242250) + language.GetText(4954));
                double boltYieldStrength = Code.GetBoltYieldStrength(Boutkwaliteit);
                double diameterFactor = 1.0;
                if (boltDiameter > 32.0)
                {
                    // Bolts larger than 32 mm are reduced. Example: 36 mm gives (132 - 36) / 100 =
                    // 0.96.
                    diameterFactor = (132.0 - boltDiameter) / 100.0;
                    str = string.Format(StringTable.Get(304083), boltDiameter, diameterFactor);
                    AddToReport(str);
                }
                double nominalArea = Code.GetNominalArea(Anker);
                double boltStress = anchorForce / nominalArea;
                str = string.Format(StringTable.Get(304200), anchorForce, nominalArea, boltStress);
                // The bolt stress is capped at the bolt yield strength, both in the value and in
                // the report text.
                if (boltStress > boltYieldStrength)
                {
                    boltStress = boltYieldStrength;
                    str += string.Format(StringTable.Get(304348), boltStress);
                }
                AddToReport(str);
                AddToReport(StringTable.Get(304435));
                double basicLength;
                // A setting of 1 bases the length on the actual bolt stress. Any other value uses
                // the bolt yield strength.
                if (verankeringslengte_fy_trekspanning == 1)
                {
                    // Example: d 24, stress 400 and fck 25 give 0.79 * 24 * 400 / 8.55 = 887.
                    basicLength = 0.79 * boltDiameter * boltStress / Math.Pow(m_Beton.Fck, 0.6666666666666666);
                    str = string.Format(StringTable.Get(304504), new object[]
                    {
                        boltDiameter,
                        boltStress,
                        m_Beton.Fck,
                        basicLength
                    });
                }
                else
                {
                    basicLength = 0.79 * boltDiameter * boltYieldStrength / Math.Pow(m_Beton.Fck, 0.6666666666666666);
                    str = string.Format(StringTable.Get(304718), new object[]
                    {
                        boltDiameter,
                        boltYieldStrength,
                        m_Beton.Fck,
                        basicLength
                    });
                }
                AddToReport(str);
                double alpha1 = 0.7;
                double alpha2 = 0.7;
                // 500 is the starting cover when no edge flag is set. Each set edge can only lower
                // it.
                double minCover = 500.0;
                if (bLinks)
                {
                    minCover = Math.Min(minCover, EdgeDistance11 - boltDiameter / 2.0);
                }
                if (bRechts)
                {
                    minCover = Math.Min(minCover, EdgeDistance12 - boltDiameter / 2.0);
                }
                if (bOnder)
                {
                    minCover = Math.Min(minCover, EdgeDistance21 - boltDiameter / 2.0);
                }
                if (bBoven)
                {
                    minCover = Math.Min(minCover, EdgeDistance22 - boltDiameter / 2.0);
                }
                double clearSpacing = AnchorSpacing - boltDiameter;
                double edgeCover = minCover;
                // The governing cover is the smaller of half the clear spacing and the edge cover.
                minCover = Math.Min(clearSpacing / 2.0, edgeCover);
                str = string.Format(StringTable.Get(304930), clearSpacing, edgeCover, minCover);
                AddToReport(str);
                // The minimum length is the largest of 0.3 * basicLength, 10 * d and 100.
                double minLength = Math.Max(0.3 * basicLength, Math.Max(10.0 * boltDiameter, 100.0));
                str = string.Format(StringTable.Get(305090), minLength);
                AddToReport(str);
                // alpha1 stays 0.7 unless the cover is at most 3d. alpha2 is clamped to the range
                // 0.7 to 1.0.
                if (minCover <= 3.0 * boltDiameter)
                {
                    alpha1 = 1.0;
                }
                alpha2 = 1.0 - 0.15 * (minCover - 3.0 * boltDiameter) / boltDiameter;
                alpha2 = Math.Max(alpha2, 0.7);
                alpha2 = Math.Min(alpha2, 1.0);
                // The factor 2.0 is applied on top of the alphas, and the result never falls below
                // minLength.
                double anchorageLength = Math.Max(basicLength * diameterFactor * 2.0 * alpha1 * alpha2, minLength);
                str = string.Format(StringTable.Get(305242), new object[]
                {
                    basicLength,
                    diameterFactor,
                    alpha1,
                    alpha2,
                    anchorageLength
                });
                AddToReport(str);
                bVerankeringslengte = true;
                // The available length is EffectiveDepth plus lengte_ombuiging. The unity is the
                // required length divided by this.
                double availableLength = EffectiveDepth + lengte_ombuiging;
                unity = anchorageLength / availableLength;
                UC_UittrekkenAnker = unity;
                if (availableLength > anchorageLength)
                {
                    str = string.Format(StringTable.Get(305476) + language.GetText(4955), availableLength, anchorageLength, unity);
                }
                else
                {
                    str = string.Format(StringTable.Get(305595) + language.GetText(4956), availableLength, anchorageLength, unity);
                }
                if (unity > 1.0)
                {
                    AddToReport(str, ResultInfo.Fail);
                    Res.Factors.Add(new NamedValue(language.GetText(4956), unity, ResultInfo.Fail));
                }
                else
                {
                    AddToReport(str, ResultInfo.Pass);
                    Res.Factors.Add(new NamedValue(language.GetText(4955), unity, ResultInfo.Pass));
                }
            }
            // CheckLateralSpread always runs. Edge breakout runs only for sides whose own flag is
            // set as well as the overall flag.
            CheckLateralSpread();
            if (bRandeffectenZijdelingsUitbreken)
            {
                if (bRandeffectenZijdelingsUitbreken_Links)
                {
                    AddToReport(StringTable.Get(242250) + language.GetText(4957));
                    CheckEdgeBreakout(Module211.EdgeSide.First);
                }
                if (bRandeffectenZijdelingsUitbreken_Rechts)
                {
                    AddToReport(StringTable.Get(242250) + language.GetText(4958));
                    CheckEdgeBreakout(Module211.EdgeSide.Second);
                }
                if (bRandeffectenZijdelingsUitbreken_Onder)
                {
                    AddToReport(StringTable.Get(242250) + language.GetText(4959));
                    CheckEdgeBreakout(Module211.EdgeSide.Third);
                }
                if (bRandeffectenZijdelingsUitbreken_Boven)
                {
                    AddToReport(StringTable.Get(242250) + language.GetText(4960));
                    CheckEdgeBreakout(Module211.EdgeSide.Fourth);
                }
            }
        }
    }
}
