using System;
using System.Collections.Generic;

namespace ConcreteDesign
{
    public partial class SectionCalculator
    {
        /// <summary>
        /// Runs the punching check for one section and appends every step to the report, which is
        /// added to Checks. It returns 0 both when the column-face check fails and when the check
        /// runs to the end, so the outcome has to be read from the report.
        /// </summary>
        public double RunDesignCheck(Section section)
        {
            string text;
            EN1992Library.EN1992_CalcCheck check = new EN1992Library.EN1992_CalcCheck(RecordChecks);
            UtlLibrary.Material concrete = new UtlLibrary.Material();
            UtlLibrary.Material steel = new UtlLibrary.Material();
            concrete = concrete.Create(UtlLibrary.Material.MaterialType.Rolled, section.ConcreteGrade, 2.7, Duration, false);
            steel = steel.Create(UtlLibrary.Material.MaterialType.Welded, section.SteelGrade, Duration);
            SectionData concreteData = (SectionData)concrete;
            Reinforcement reinforcement = (Reinforcement)steel;
            ArrangeLabels(section);
            ApplyAnchor(section);
            ArcMode fixity = section.Fixity;
            List<LabelItem> leftLayers = CollectLayers(section.LeftItems);
            List<LabelItem> rightLayers = CollectLayers(section.RightItems);
            double leftArea = SumLayerArea(leftLayers);
            double rightArea = SumLayerArea(rightLayers);
            double leftDepth = SumLayerDepth(leftLayers);
            double rightDepth = SumLayerDepth(rightLayers);
            double depthY = 0;
            double depthZ = 0;
            // With Alignment 0 the left layer is subtracted before the right one, otherwise the
            // reverse. For example, ClientRight 250, Margin 30 and both depths 12 give depthY 214
            // and depthZ 202 with Alignment 0, for a mean of 208.
            if (section.Alignment == 0)
            {
                depthY = section.ClientRight - section.Margin - leftDepth / 2;
                depthZ = section.ClientRight - section.Margin - leftDepth - rightDepth / 2;
            }
            else
            {
                depthY = section.ClientRight - section.Margin - rightDepth - leftDepth / 2;
                depthZ = section.ClientRight - section.Margin - rightDepth / 2;
            }
            double meanDepth = (depthY + depthZ) / 2;
            double effectiveDepth = meanDepth;
            check.AddLine(Messages.GetText(1020115));
            text = string.Format(ResourceText.GetFormat(129827), depthY, depthZ, meanDepth);
            check.AddLine(text);
            double reductionFactor = GetReductionFactor(concreteData, check);
            double concreteStress = concreteData.ConcreteStress;
            double maxShear = 0;

            // This sets the stress limit at the column face. Durations not listed here leave
            // maxShear at 0, so the face check below then fails for any positive stress.
            switch (Duration)
            {
                case AnnexCode.Category1:
                case AnnexCode.Category4:
                    maxShear = 0.4 * reductionFactor * concreteStress;
                    text = string.Format(ResourceText.GetFormat(130005), reductionFactor, concreteStress, maxShear);
                    break;

                case AnnexCode.Category6:
                case AnnexCode.Category5:
                case AnnexCode.Category7:
                case AnnexCode.Category8:
                case AnnexCode.Category2:
                    maxShear = 0.5 * reductionFactor * concreteStress;
                    text = string.Format(ResourceText.GetFormat(130141), reductionFactor, concreteStress, maxShear);
                    break;
            }

            check.AddLine(text);
            double[] perimeterLengths = new double[2];
            double[] loadedLengths = new double[2];
            double[] perimeterAreas = new double[2];
            double[] perimeterDistances = new double[2];
            int perimeterCount = 1;
            Section controlHolder = section;
            Section secondHolder = section;
            Section loadedHolder = section;
            Section secondLoadedHolder = section;
            List<ContourPoint> emptyOutline = null;
            secondLoadedHolder.SecondLoadedPerimeter = null;

            // All four holders refer to the same Section, so this chained assignment clears all
            // four outlines on section itself before they are rebuilt.
            controlHolder.ControlPerimeter = secondHolder.SecondControlPerimeter = loadedHolder.LoadedPerimeter = emptyOutline;
            // Without extra cover, or with a zero Offset, one control perimeter is checked at
            // effectiveDepth.
            if (section.ExtraCoverMode == 0 || section.Offset == 0)
            {
                FillReinforcement(section, false, out section.ControlPerimeter);
                perimeterLengths[0] = GetLayerDepth(section.ControlPerimeter);
                perimeterAreas[0] = GetLayerWidth(section.ControlPerimeter);
                perimeterDistances[0] = effectiveDepth;
                section.PerimeterDistances[0] = effectiveDepth;
                UpdateLayerStatus(section);
            }
            else
            {
                // A side or cap thicker than 2·(d + Offset) gives two perimeters: the first at d +
                // Offset and the second, built with the true flag, at d. For example, d 200 and
                // Offset 100 need a thickness above 600.
                if (section.SideThickness > 2 * (effectiveDepth + section.Offset) || section.CapThickness > 2 * (effectiveDepth + section.Offset))
                {
                    FillReinforcement(section, false, out section.ControlPerimeter);
                    perimeterLengths[0] = GetLayerDepth(section.ControlPerimeter);
                    perimeterAreas[0] = GetLayerWidth(section.ControlPerimeter);
                    perimeterDistances[0] = effectiveDepth + section.Offset;
                    section.PerimeterDistances[0] = effectiveDepth + section.Offset;
                    UpdateLayerStatus(section);
                    FillReinforcement(section, true, out section.SecondControlPerimeter);
                    perimeterLengths[1] = GetLayerDepth(section.SecondControlPerimeter);
                    perimeterAreas[1] = GetLayerWidth(section.SecondControlPerimeter);
                    perimeterDistances[1] = effectiveDepth;
                    section.PerimeterDistances[1] = effectiveDepth;
                    perimeterCount = 2;
                }
                else if (section.SideThickness > section.Offset * 2 || section.CapThickness > section.Offset * 2)
                {
                    FillReinforcement(section, true, out section.ControlPerimeter);
                    perimeterLengths[0] = GetLayerDepth(section.ControlPerimeter);
                    perimeterAreas[0] = GetLayerWidth(section.ControlPerimeter);
                    perimeterDistances[0] = effectiveDepth;
                    section.PerimeterDistances[0] = effectiveDepth + section.Offset;
                    UpdateLayerStatus(section);
                } 
                else
                {
                    FillReinforcement(section, true, out section.ControlPerimeter);
                    perimeterLengths[0] = GetLayerDepth(section.ControlPerimeter);
                    perimeterAreas[0] = GetLayerWidth(section.ControlPerimeter);
                    perimeterDistances[0] = effectiveDepth;
                    section.PerimeterDistances[0] = effectiveDepth;
                    UpdateLayerStatus(section);
                }
            }
            section.LoadedPerimeter = null;
            section.SecondLoadedPerimeter = null;
            // Loaded perimeters are built only for the Elastoplastic and Cracked anchors, and
            // loadedLengths stay 0 otherwise. The Reload and Settle cycles divide by loadedLength
            // and are only chosen under these two anchors.
            if (section.Anchor == Anchors.Elastoplastic || section.Anchor == Anchors.Cracked)
            {
                if (section.ExtraCoverMode == 0)
                {
                    BuildOutline(section, false, out section.LoadedPerimeter);
                    loadedLengths[0] = GetLayerDepth(section.LoadedPerimeter);
                }
                else if (section.SideThickness > 2 * (effectiveDepth + section.Offset) || section.CapThickness > 2 * (effectiveDepth + section.Offset))
                {
                    BuildOutline(section, false, out section.LoadedPerimeter);
                    loadedLengths[0] = GetLayerDepth(section.LoadedPerimeter);
                    BuildOutline(section, true, out section.SecondLoadedPerimeter);
                    loadedLengths[1] = GetLayerDepth(section.SecondLoadedPerimeter);
                }
                else
                {
                    BuildOutline(section, true, out section.LoadedPerimeter);
                    loadedLengths[0] = GetLayerDepth(section.LoadedPerimeter);
                }
            }
            // An eccentricity below 0.1 in magnitude on the other axis counts as none, so (50,
            // 0.05) is uniaxial in X. The biaxial flag uses a strict > 0, so both flags can be
            // true at once. The cycle choice tests biaxial first. With no eccentricity on either
            // axis, the case is treated as uniaxial.
            bool onlyEccentricityX = Math.Abs(section.EccentricityX) > 0 && Math.Abs(section.EccentricityY) < 0.1;
            bool onlyEccentricityY = Math.Abs(section.EccentricityY) > 0 && Math.Abs(section.EccentricityX) < 0.1;
            bool uniaxial = onlyEccentricityY || onlyEccentricityX;
            bool biaxial = Math.Abs(section.EccentricityX) > 0 && Math.Abs(section.EccentricityY) > 0;
            if (!uniaxial && !biaxial)
            {
                uniaxial = true;
            }
            section.UsesReducedPerimeter = false;
            double beta = 1;
            double perimeterLength = perimeterLengths[0];
            double loadedLength = loadedLengths[0];
            // Combinations that match no branch below keep Repeat. beta stays 1 unless a branch
            // below sets it.
            Cycle cycle = Cycle.Repeat;
            if (section.Anchor == 0)
            {
                if (fixity == 0)
                {
                    if (biaxial)
                    {
                        cycle = Cycle.Unload;
                    }
                    else if (uniaxial)
                    {
                        cycle = Cycle.Idle;
                    }
                }
                else if (fixity == ArcMode.On)
                {
                    cycle = Cycle.Hold;
                }
            }
            else if (section.Anchor == Anchors.Elastoplastic)
            {
                // && binds tighter than ||, so each Kind is paired with its own sign test. An
                // eccentricity on the Kind's own side uses the reduced perimeter and Reload. The
                // opposite side with eccentricity on the other axis goes by fixity, and anything
                // else uses Load.
                if (section.Kind == OutlineKind.Station01 && section.EccentricityX >= 0 || (section.Kind == OutlineKind.Station03 && section.EccentricityX <= 0
                   || (section.Kind == OutlineKind.Station04 && section.EccentricityY >= 0)
                   || section.Kind == OutlineKind.Station02 && section.EccentricityY <= 0))
                {
                    section.UsesReducedPerimeter = true;
                    cycle = Cycle.Reload;
                }
                else if (section.Kind == OutlineKind.Station01 && section.EccentricityX < 0 && Math.Abs(section.EccentricityY) > 0
                || (section.Kind == OutlineKind.Station03 && section.EccentricityX > 0 && Math.Abs(section.EccentricityY) > 0
                || (section.Kind == OutlineKind.Station04 && section.EccentricityY < 0 && Math.Abs(section.EccentricityX) > 0
                || section.Kind == OutlineKind.Station02 && section.EccentricityY > 0 && Math.Abs(section.EccentricityX) > 0)))
                {
                    if (fixity == 0)
                    {
                        cycle = Cycle.Unload;
                    }
                    else
                    {
                        cycle = Cycle.Hold;
                    }
                }
                else
                {
                    cycle = Cycle.Load;
                }
            }
            else if (section.Anchor == Anchors.Cracked)
            {
                // A Kind whose quadrant matches both eccentricity signs uses the reduced perimeter
                // and Settle. Any other case is decided by fixity alone.
                if (section.Kind == OutlineKind.Station08 && section.EccentricityX >= 0 && section.EccentricityY >= 0
                    || (section.Kind == OutlineKind.Station05 && section.EccentricityX >= 0 && section.EccentricityY <= 0
                    || (section.Kind == OutlineKind.Station06 && section.EccentricityX <= 0 && section.EccentricityY <= 0
                    || section.Kind == OutlineKind.Station07 && section.EccentricityX <= 0 && section.EccentricityY >= 0)))
                {
                    section.UsesReducedPerimeter = true;
                    cycle = Cycle.Settle;
                }
                else if (fixity == 0)
                {
                    cycle = Cycle.Unload;
                    
                }
                else
                {
                    cycle = Cycle.Hold;
                }
            }
            double modulus = 0;
            double sideA = 0;
            double sideB = 0;
            double moment = 0;
            // moment/(ShearForce·1000) reduces to |e|, so beta = 1 + k·|e|·u1/W1. For example, k
            // 0.6, e 100, u1 3000 and W1 1.5e6 give beta 1.12. The side pair swaps for Y
            // eccentricity, and extra cover adds twice the thickness to each side.
            if (cycle == 0)
            {
                if (onlyEccentricityX)
                {
                    moment = section.ShearForce * 1000 * Math.Abs(section.EccentricityX);
                    if (section.ExtraCoverMode == 0)
                    {
                        sideA = section.Width2;
                        sideB = section.Depth;
                    }
                    else
                    {
                        sideA = section.Width2 + 2 * section.SideThickness;
                        sideB = section.Depth + 2 * section.CapThickness;
                    }
                    modulus = section.ModulusX;
                }
                else
                {
                    moment = section.ShearForce * 1000 * Math.Abs(section.EccentricityY);
                    if (section.ExtraCoverMode == 0)
                    {
                        sideA = section.Depth;
                        sideB = section.Width2;
                    }
                    else
                    {
                        sideA = section.Depth + 2 * section.CapThickness;
                        sideB = section.Width2 + 2 * section.SideThickness;
                    }
                    modulus = section.ModulusY;
                }
                double kFactor = InterpolateKFactor(sideA, sideB);
                text = string.Format(ResourceText.GetFormat(130277), sideA,
                    sideB, (sideA / sideB), kFactor);
                check.AddLine(text);
                text = string.Format(ResourceText.GetFormat(130413), (modulus / 1000000));
                check.AddLine(text);
                if (section.UseUserBeta)
                {
                    beta = section.UserBeta;
                    text = string.Format(ResourceText.GetFormat(130478), beta);
                }
                else
                {
                    beta = 1 + kFactor * moment / (section.ShearForce * 1000) * perimeterLength / modulus;
                    text = string.Format(ResourceText.GetFormat(130533), kFactor, (moment / 1000000), section.ShearForce, perimeterLength, (modulus / 1000000), beta);
                }
                check.AddLine(text);
            }
            else if (cycle == Cycle.Load)
            {
                double eccentricity = 0;
                // The eccentricity is measured from the centroid to the load point. When the X
                // offset is 0.1 or less, the Y offset is used instead.
                if (Math.Abs(section.CentroidX - section.EccentricityX) > 0.1)
                {
                    eccentricity = Math.Abs(section.CentroidX - section.EccentricityX);
                    if (section.ExtraCoverMode == 0)
                    {
                        sideA = section.Width2;
                        sideB = section.Depth;
                    }
                    else
                    {
                        sideA = section.Width2 + 2 * section.SideThickness;
                        sideB = section.Depth + 2 * section.CapThickness;
                    }
                    modulus = section.ModulusX;

                }
                else
                {
                    eccentricity = Math.Abs(section.CentroidZ - section.EccentricityY);
                    if (section.ExtraCoverMode == 0)
                    {
                        sideA = section.Depth;
                        sideB = section.Width2;
                    }
                    else
                    {
                        sideA = section.Depth + 2 * section.CapThickness;
                        sideB = section.Width2 + 2 * section.SideThickness;
                    }
                    modulus = section.ModulusY;
                }
                // Here the k factor is taken from sideA/(2·sideB) rather than sideA/sideB.
                double kFactor = InterpolateKFactor(sideA, 2 * sideB);
                text = string.Format(ResourceText.GetFormat(130867), sideA, sideB,
                    (sideA / (2 * sideB)), kFactor);
                check.AddLine(text);
                text = string.Format(ResourceText.GetFormat(130413), (modulus / 1000000));
                check.AddLine(text);
                if (section.UseUserBeta)
                {
                    beta = section.UserBeta;
                    text = string.Format(ResourceText.GetFormat(130478), beta);
                }
                else
                {
                    // For example, k 0.45, e 80, u1 2000 and W1 1e6 give beta 1.072.
                    beta = 1 + kFactor * eccentricity * perimeterLength / modulus;
                    text = string.Format(ResourceText.GetFormat(131021), kFactor, eccentricity, perimeterLength, (modulus / 1000000), beta);
                }
                check.AddLine(text);
            }
            else if (cycle == Cycle.Hold)
            {
                // The two centroid offsets combine into one resultant, so offsets of 30 and 40
                // give 50. With Width2 400 and d 200 the divisor is 1200, giving beta ≈ 1.079.
                double offsetX = Math.Abs(section.CentroidX - section.EccentricityX);
                double offsetY = Math.Abs(section.CentroidZ - section.EccentricityY);
                double offsetTotal = Math.Sqrt(offsetX * offsetX + offsetY * offsetY);
                double columnWidth = section.Width2;
                if (section.UseUserBeta)
                {
                    beta = section.UserBeta;
                    text = string.Format(ResourceText.GetFormat(130478), beta);
                }
                else
                {
                    beta = 1 + 1.8849555921538759 * offsetTotal / (columnWidth + 4 * effectiveDepth);
                    text = string.Format(ResourceText.GetFormat(131243), offsetTotal, columnWidth, effectiveDepth, beta);
                }
                check.AddLine(text);
            }
            else if (cycle == Cycle.Unload)
            {
                // extentX grows from Depth and extentY from Width2, each by 4d. For example, ex
                // 100, extentX 1000 and ey 0 give beta 1.18.
                double offsetX = Math.Abs(section.CentroidX - section.EccentricityX);
                double offsetY = Math.Abs(section.CentroidZ - section.EccentricityY);
                double extentY = section.Width2 + 4 * effectiveDepth;
                double extentX = section.Depth + 4 * effectiveDepth;
                if (section.UseUserBeta)
                {
                    beta = section.UserBeta;
                    text = string.Format(ResourceText.GetFormat(130478), beta);
                }
                else
                {
                    beta = 1 + 1.8 * Math.Sqrt(Math.Pow(offsetX / extentX, 2) + Math.Pow(offsetY / extentY, 2));
                    text = string.Format(ResourceText.GetFormat(131457), offsetX, extentX, offsetY, extentY, beta);
                }
                check.AddLine(text);
            }
            else if (cycle == Cycle.Reload)
            {
                double eccentricity = 0;
                // Kinds 01, 03 and 13 take the Y eccentricity with the X modulus pair, while 02,
                // 04 and 14 take X. Any other Kind leaves eccentricity, sides and modulus at 0.
                if (section.Kind == OutlineKind.Station01 || section.Kind == OutlineKind.Station03 || section.Kind == OutlineKind.Station13)
                {
                    eccentricity = Math.Abs(section.EccentricityY);
                    if (section.ExtraCoverMode == 0)
                    {
                        sideA = section.Width2;
                        sideB = section.Depth;
                    }
                    else
                    {
                        sideA = section.Width2 + 2 * section.SideThickness;
                        sideB = section.Depth + 2 * section.CapThickness;
                    }
                    modulus = section.ModulusY;
                }
                else if (section.Kind == OutlineKind.Station02 || section.Kind == OutlineKind.Station04 || section.Kind == OutlineKind.Station14)
                {
                    eccentricity = Math.Abs(section.EccentricityX);
                    if (section.ExtraCoverMode == 0)
                    {
                        sideA = section.Depth;
                        sideB = section.Width2;
                    }
                    else
                    {
                        sideA = section.Depth + 2 * section.CapThickness;
                        sideB = section.Width2 + 2 * section.SideThickness;
                    }
                    modulus = section.ModulusX;
                }
                double kFactor = InterpolateKFactor(sideA, 2 * sideB);
                text = string.Format(ResourceText.GetFormat(130867), sideA, sideB,
                    (sideA / (2 * sideB)), kFactor);
                check.AddLine(text);
                text = string.Format(ResourceText.GetFormat(130413), (modulus / 1000000));
                check.AddLine(text);
                if (section.UseUserBeta)
                {
                    beta = section.UserBeta;
                    text = string.Format(ResourceText.GetFormat(130478), beta);
                }
                else
                {
                    // The ratio of the control perimeter to the reduced loaded perimeter replaces
                    // the leading 1 of the other cycles. For example, 2400/1800 plus
                    // 0.45·2400/1e6·60 gives ≈ 1.398.
                    beta = perimeterLength / loadedLength + kFactor * perimeterLength / modulus * eccentricity;
                    text = string.Format(ResourceText.GetFormat(131817), perimeterLength, loadedLength, kFactor, (modulus / 1000000), eccentricity, beta);
                }
                check.AddLine(text);
            }
            else if (cycle == Cycle.Settle)
            {
                if (section.UseUserBeta)
                {
                    beta = section.UserBeta;
                    text = string.Format(ResourceText.GetFormat(130478), beta);
                }
                else
                {
                    // With no eccentric term, beta is the ratio of the control perimeter to the
                    // reduced perimeter alone.
                    beta = perimeterLength / loadedLength;
                    text = string.Format(ResourceText.GetFormat(132115), perimeterLength, loadedLength, beta);
                }
                check.AddLine(text);
            }
            // The face stress uses the column perimeter, with depth grown by Offset when extra
            // cover applies. ShearForce·1000 over mm² gives N/mm². A failure ends the check here,
            // so no control perimeter is checked.
            double columnPerimeter = CalculateLength(section, check);
            double depthAtColumn = effectiveDepth;
            if (section.ExtraCoverMode != 0)
            {
                depthAtColumn += section.Offset;
            }
            double shearStress = beta * section.ShearForce * 1000 / (columnPerimeter * depthAtColumn);
            text = string.Format(ResourceText.GetFormat(132253), beta,
                section.ShearForce, columnPerimeter, depthAtColumn, shearStress);
            if (shearStress > maxShear)
            {
                text += string.Format(ResourceText.GetFormat(132461), maxShear, Messages.GetText(4506));
                check.AddLine(text, ChartErrorKind.Error);
                Checks.Add(check);
                return 0;
            }
            else
            {
                text += string.Format(ResourceText.GetFormat(132546), maxShear);
                check.AddLine(text);
            }
            // d is in mm, and the factor is capped at 2, which any d of 200 or less reaches. d 400
            // gives ≈ 1.707.
            double sizeFactor = Math.Min(1 + Math.Sqrt(200 / effectiveDepth), 2);
            text = string.Format(ResourceText.GetFormat(132625), effectiveDepth, sizeFactor);
            check.AddLine(text);
            double strength = concreteData.StrengthMpa;
            double stressCoefficient = 0;
            double shearCoefficient = 0;
            // Durations not listed leave both coefficients at 0, so the resistance then rests on
            // the minimum term alone.
            switch (Duration)
            {
                case AnnexCode.Category1:
                case AnnexCode.Category4:
                    shearCoefficient = 0.18 / GammaConcrete;
                    stressCoefficient = 0.15;
                    break;

                case AnnexCode.Category6:
                    shearCoefficient = 0.18 / GammaConcrete;
                    stressCoefficient = 0.15;
                    break;

                case AnnexCode.Category5:
                    shearCoefficient = 0.15 / GammaConcrete;
                    stressCoefficient = 0.12;
                    break;

                case AnnexCode.Category3:
                    shearCoefficient = 0.18 / GammaConcrete;
                    stressCoefficient = 0.15;
                    break;
            }

            double stressY = 0;
            double areaY = section.AreaY;
            double forceY = section.ForceY;
            
          
            text = "";
            // Each axial stress counts only with a positive area and a force above 1 in magnitude,
            // and is 0 otherwise. Their mean enters the resistance.
            if (areaY > 0 && Math.Abs(forceY) > 1)
            {
                stressY = forceY / areaY;
                text = string.Format(ResourceText.GetFormat(132789), forceY, areaY, stressY);
                check.AddLine(text);
            }
            double stressZ = 0;
            double areaZ = section.AreaZ;
            double forceZ = section.ForceZ;
            if (areaZ > 0)
            {               

                if (Math.Abs(forceZ) > 1)
                {
                    stressZ = forceZ / areaZ;
                    text = string.Format(ResourceText.GetFormat(132900), forceZ, areaZ, stressZ);
                    check.AddLine(text);
                }
            }
            double meanStress = (stressY + stressZ) / 2;
            if (Math.Abs(meanStress) > .001)
            {
                text = string.Format(ResourceText.GetFormat(133013), stressY, stressZ, meanStress);
                check.AddLine(text);
            }
            // Ratios are taken over a 1000 wide strip. For example, 1000 mm² at depth 200 gives
            // 0.005. The geometric mean of the two ratios is capped at 0.02.
            double stripWidth = 1000;
            double ratioY = leftArea / (stripWidth * depthY);
            double ratioZ = rightArea / (stripWidth * depthZ);
            text = string.Format(ResourceText.GetFormat(133155), leftArea, stripWidth, depthY, ratioY);
            check.AddLine(text);
            text = string.Format(ResourceText.GetFormat(133291), rightArea, stripWidth, depthZ, ratioZ);
            check.AddLine(text);
            double ratio = Math.Min(Math.Sqrt(ratioY * ratioZ), .02);          
            text = string.Format(ResourceText.GetFormat(133427), ratioY, ratioZ, ratio);
            check.AddLine(text);
            // For example, with GammaConcrete 1.5 the coefficient is 0.12. With k 2, ratio 0.005
            // and strength 30, 100·0.005·30 = 15, whose cube root is ≈ 2.466, giving ≈ 0.592
            // before the axial term.
            double shearResistance = shearCoefficient * sizeFactor * Math.Pow(100 * ratio * strength, 0.3333333333333333) + stressCoefficient * meanStress;
            text = string.Format(ResourceText.GetFormat(133591));
            check.AddLine(text);
            text = string.Format(ResourceText.GetFormat(133743), shearCoefficient, sizeFactor, ratio, strength, stressCoefficient, meanStress, shearResistance);
            check.AddLine(text);
            double minShear = 0;
            // Only Category1 and Category4 set a minimum, and other Durations leave minShear at 0.
            // For example, k 2 and strength 30 give 0.035·2.828·5.477 ≈ 0.542.
            switch (Duration)
            {
                case AnnexCode.Category1:
                case AnnexCode.Category4:
                    minShear = 0.035 * Math.Pow(sizeFactor, 1.5) * Math.Sqrt(strength);
                    text = string.Format(ResourceText.GetFormat(133949), sizeFactor, strength, minShear);
                    break;
            }
            check.AddLine(text);
            double minResistance = minShear + stressCoefficient * meanStress;
            text = string.Format(ResourceText.GetFormat(134147),
                minShear, stressCoefficient,
                meanStress, minResistance);
            check.AddLine(text);
            // The larger of the computed and minimum values governs every perimeter below.
            double resistance = Math.Max(shearResistance, minResistance);
            text = string.Format(ResourceText.GetFormat(134309), resistance);
            // With two perimeters, index 0 is the one at d + Offset and index 1 the one at d.
            for (int i = 0; i < perimeterCount; i++)
            {
                double enclosedArea = perimeterAreas[i];
                double length = perimeterLengths[i];
                double innerLength = loadedLengths[i];
                double distance = perimeterDistances[i];
                if (perimeterCount > 1)
                {
                    check.AddLine((i == 0 ? ResourceText.GetFormat(134443) : ResourceText.GetFormat(134406)));
                }
                bool needsReinforcement = false;
                if (!section.UsesReducedPerimeter)
                {
                    text = string.Format(ResourceText.GetFormat(134480), (i + 1), length, (enclosedArea / 1000000));

                }
                else
                {
                    text = string.Format(ResourceText.GetFormat(134565), (i + 1), length, innerLength, (enclosedArea / 1000000));
                }
                check.AddLine(text);
                // Counter pressure acts over the enclosed area converted from mm² to m². For
                // example, 2.5e6 mm² at pressure 20 deducts 50 from the shear force.
                double netShear = section.ShearForce - (enclosedArea / 1000000 * section.CounterPressure);
                text = string.Format(ResourceText.GetFormat(134690), (i + 1), section.ShearForce,
                    (enclosedArea / 1000000), section.CounterPressure, netShear);
                check.AddLine(text);
                double stress = 0;
                // A perimeter shorter than 0.001 keeps stress 0 and so always passes.
                if (Math.Abs(length) > 0.001)
                {
                    stress = beta * netShear * 1000 / (length * distance);
                    text = string.Format(ResourceText.GetFormat(134836), (i + 1), beta, netShear,
                        length, distance, stress);
                }
                if (stress > resistance)
                {
                    text += string.Format(ResourceText.GetFormat(135048), resistance);
                    check.AddLine(text);
                    needsReinforcement = true;
                    check.AddLine(Messages.GetText(1557), ChartErrorKind.Warning);

                }
                else
                {

                    text += string.Format(ResourceText.GetFormat(135099), (resistance));
                    check.AddLine(text);
                    check.AddLine(Messages.GetText(1559));
                }
                if (needsReinforcement)
                {
                    // Only the stress above 0.75 of the resistance is carried by reinforcement.
                    // The effective yield strength is 250 + 0.25·d, capped at
                    // reinforcement.Strain, so d 200 gives 300 when the cap is higher.
                    double excess = stress - .75 * resistance;
                    text = string.Format(ResourceText.GetFormat(135150), stress, (resistance), excess);
                    check.AddLine(text);
                    double yieldStrength = Math.Min((250 + .25 * distance), reinforcement.Strain);
                    text = string.Format(ResourceText.GetFormat(135322), distance,
                        yieldStrength, reinforcement.Strain);
                    check.AddLine(text);
                    // For example, excess 0.3, length 3000, yield strength 300 and angle 90° give
                    // 900/450 = 2 mm² per perimeter.
                    double requiredArea = excess * length / (1.5 * yieldStrength * Math.Sin(section.ReinforcementAngle * Math.PI / 180));
                    text = string.Format(ResourceText.GetFormat(135490), (i + 1), excess, length, yieldStrength, section.ReinforcementAngle, requiredArea);
                    check.AddLine(text);
                    // The outer perimeter is where the stress falls back to the resistance without
                    // reinforcement. For example, beta 1.15, force 500, resistance 0.6 and d 200
                    // give 575000/120 ≈ 4792 mm.
                    double outerPerimeter = beta * section.ShearForce * 1000 / (resistance * distance);
                    double outerDistance = ComputeBondLength(section, outerPerimeter);
                    text = string.Format(ResourceText.GetFormat(135818), beta,
                        section.ShearForce, resistance, distance, outerPerimeter);
                    text += string.Format(ResourceText.GetFormat(136028), outerDistance);
                    check.AddLine(text);
                }
            }
            Checks.Add(check);
            return 0;          
        }
    }
   
}
