using System;

namespace ConcreteDesign
{
    public partial class SectionSolver
    {
        private ChartData Solve(CheckPoint point)
        {
            ChartData result = new ChartData();
            double referenceLevel = point.ReferenceLevel;
            double referenceStrain = point.ReferenceStrain;
            double targetLevel = point.TargetLevel;
            double lowerStrain = point.TrialStrain;
            double limitLevel = point.LimitLevel;
            double upperStrain = point.LimitStrain;
            double strain = lowerStrain;
            // The upper trial strain is extrapolated along the line from the reference point
            // through the limit point, out to the target level. Example: reference strain 0 at
            // level 0 and limit strain 0.01 at level 0.4 give 0.0125 at target level 0.5.
            // limitLevel must differ from referenceLevel.
            upperStrain = (upperStrain - referenceStrain) / (limitLevel - referenceLevel) * (targetLevel - limitLevel) + upperStrain;

            double lowerResidual = 0d;
            double upperResidual = 0d;
            double nextStrain = 0d;
            double slope = 0d;
            double intercept = 0d;
            double residual = 0d;
            double momentX = 0d;
            double momentY = 0d;
            double tensionForce = 0d;
            double tensionX = 0d;
            double tensionY = 0d;
            double compressionForce = 0d;
            double compressionX = 0d;
            double compressionY = 0d;
            double area = 0d;
            double effectiveArea = 0d;
            bool valid = true;

            // Итерационный подбор деформации на противоположной грани
            int iteration = 0;
            for (; iteration < MaxIterations; iteration++)
            {
                // Trace rows are rebuilt on every iteration.
                result.Cells.Clear();
                // The plane passes through the reference point and the trial strain at the target
                // level, so targetLevel must differ from referenceLevel.
                slope = (strain - referenceStrain) / (targetLevel - referenceLevel);
                intercept = referenceStrain - slope * referenceLevel;
                // When both the reference strain and the trial strain are compressive, the plane
                // is rebuilt around finishLimit. A trial strain beyond that limit gives a uniform
                // plane at finishLimit. Otherwise the two ends mirror each other about it. For
                // example, with finishLimit -0.002 and an edge strain of -0.001, the pivot strain
                // is -0.003.
                if (referenceStrain < 0d && strain < 0d)
                {
                    double finishLimit;
                    DepthLookup.TryGetLimit(Segments[0].Material, AngleUnit.Finish, out finishLimit);
                    double pivotStrain;
                    double edgeStrain = strain;
                    if (strain < finishLimit)
                    {
                        pivotStrain = edgeStrain = finishLimit;
                    }
                    else
                    {
                        pivotStrain = 2d * finishLimit - edgeStrain;
                    }
                    slope = (edgeStrain - pivotStrain) / (targetLevel - referenceLevel);
                    intercept = pivotStrain - slope * referenceLevel;
                }

                // This pass recomputes the bar forces. A bar outside its material range pulls its
                // strain 1e-08 inside the limit and re-pivots the plane through that bar about the
                // reference point. All bar sums then restart, for at most 10 re-pivots.
                int clipCount = 0;
                bool repeat;
                do
                {
                    bool clipped = false;
                    // The residual starts from both bias terms, so balance means the internal
                    // forces sum to appliedAxialForce + leftBias.
                    residual = -appliedAxialForce - leftBias;
                    momentX = 0d;
                    momentY = 0d;
                    tensionForce = 0d;
                    tensionX = 0d;
                    tensionY = 0d;
                    compressionForce = 0d;
                    compressionX = 0d;
                    compressionY = 0d;
                    area = 0d;
                    effectiveArea = 0d;

                    // Усилия в арматуре
                    for (int i = 0; i < Samples.Count; i++)
                    {
                        Sample sample = Samples[i];
                        // Bars with an area under 0.01 add neither force nor a trace row.
                        if (sample.Area < 0.01)
                            continue;

                        // Prestressed bars use the tendon material.
                        StressStrainMaterial material = sample.Prestress > 0d ? sample.TendonMaterial : sample.Material;
                        // The initial strain is added only for the stress lookup and the range
                        // checks. sampleStrain goes back to plane strain for tracing.
                        double sampleStrain = slope * sample.ReferenceLevel + intercept;
                        sampleStrain += sample.InitialStrain;
                        double stress;
                        bool inRange = DepthLookup.TryGetStress(material, sampleStrain, out stress);
                        stress -= sample.StressOffset;
                        sampleStrain -= sample.InitialStrain;
                        double sampleArea = sample.Area;
                        double force;
                        if (inRange)
                        {
                            // When iterations is 0, offset scales every bar; otherwise it scales
                            // only bars whose Group equals iterations.
                            if (iterations == 0 || sample.Group == iterations)
                                force = stress * sampleArea * offset;
                            else
                                force = stress * sampleArea;
                        }
                        else
                        {
                            force = 0d;
                        }

                        if (sampleStrain + sample.InitialStrain < 0d && !inRange)
                        {
                            double limit;
                            DepthLookup.TryGetLimit(material, AngleUnit.LowerLimit, out limit);
                            limit += 1e-08;
                            sampleStrain = limit;
                            clipped = true;
                        }
                        else if (sampleStrain + sample.InitialStrain > 0d && !inRange)
                        {
                            double limit;
                            DepthLookup.TryGetLimit(material, AngleUnit.UpperLimit, out limit);
                            limit -= 1e-08;
                            sampleStrain = limit;
                            clipped = true;
                        }

                        if (clipped && Math.Abs(sample.ReferenceLevel - referenceLevel) > 0.001)
                        {
                            // The clipped value is a total strain. InitialStrain is removed here
                            // so the re-pivoted plane carries strains without the initial strain.
                            slope = (sampleStrain - sample.InitialStrain - referenceStrain) / (sample.ReferenceLevel - referenceLevel);
                            intercept = referenceStrain - slope * referenceLevel;
                            clipCount++;
                            break;
                        }
                        // A bar at the reference level cannot serve as a pivot, so the solve is
                        // marked invalid and the method returns null.
                        if (clipped && Math.Abs(sample.ReferenceLevel - referenceLevel) < 0.001)
                        {
                            valid = false;
                            break;
                        }

                        if (collectTrace)
                        {
                            TableCell cell = new TableCell();
                            cell.Name = sample.Name;
                            cell.Material = material;
                            cell.Prestress = sample.Prestress;
                            cell.Kind = point.Kind;
                            cell.ReferenceLevel = sample.ReferenceLevel;
                            cell.Strain = sampleStrain;
                            cell.Stress = stress;
                            cell.StressOffset = sample.StressOffset;
                            cell.StrainFactor = 1d;
                            cell.StressFactor = 1d;
                            cell.Diameter = sample.Diameter;
                            cell.Factor = sample.Factor;
                            cell.Area = sampleArea;
                            cell.Force = force;
                            cell.PositionX = sample.ReferenceLevel;
                            cell.PositionY = sample.PositionY;
                            result.Cells.Add(cell);
                        }

                        if (force > 0d)
                        {
                            tensionForce += force;
                            tensionX += force * sample.ReferenceLevel;
                            tensionY += force * sample.PositionY;
                        }
                        else
                        {
                            compressionForce += force;
                            compressionX += force * sample.ReferenceLevel;
                            compressionY += force * sample.PositionY;
                        }
                        residual += force;
                        momentX += force * (sample.ReferenceLevel - CentroidX2);
                        momentY -= force * (sample.PositionY - CentroidY);
                    }
                    // Passes repeat only while the solve is valid, a bar was clipped, and fewer
                    // than 10 re-pivots were made.
                    repeat = valid && clipCount < 10 && clipped;
                } while (repeat);

                // Усилия в бетоне
                bool belowLimit = false;
                for (int i = 0; i < Segments.Count; i++)
                {
                    Segment segment = Segments[i];
                    StressStrainMaterial material = segment.Material;
                    double startStrain = slope * segment.StartLevel + intercept;
                    double endStrain = slope * segment.EndLevel + intercept;
                    segment.Integrate(segment.StartLevel, segment.EndLevel, startStrain, endStrain);
                    double lowerLimit;
                    DepthLookup.TryGetLimit(material, AngleUnit.Start2, out lowerLimit);
                    // A segment strained below its Start2 limit by more than 1e-06 invalidates the
                    // whole solve after this loop.
                    if (startStrain < lowerLimit - 1e-06 || endStrain < lowerLimit - 1e-06)
                    {
                        belowLimit = true;
                    }
                    // Unless clipAboveLimit is set, a segment strained past the last point of its
                    // curve contributes no tension.
                    if (!clipAboveLimit && material.Curve.Count > 0)
                    {
                        double upperLimit = material.Curve[material.Curve.Count - 1].Strain;
                        if (startStrain > upperLimit + 1e-05 || endStrain > upperLimit + 1e-05)
                        {
                            segment.TensionForce = 0d;
                            segment.TensionX = 0d;
                            segment.TensionY = 0d;
                        }
                    }
                    // With Kind Unbounded, concrete tension is always dropped.
                    if (point.Kind == AngleUnit.Unbounded)
                    {
                        segment.TensionForce = 0d;
                        segment.TensionX = 0d;
                        segment.TensionY = 0d;
                    }

                    if (Math.Abs(segment.CompressionForce) > tolerance && collectTrace)
                    {
                        TableCell cell = new TableCell();
                        double cellStrain, cellLevel;
                        // The compression row reports the smaller-strain end of the segment. The
                        // tension row below reports the larger one.
                        if (startStrain < endStrain)
                        {
                            cellStrain = startStrain;
                            cellLevel = segment.StartLevel;
                        }
                        else
                        {
                            cellStrain = endStrain;
                            cellLevel = segment.EndLevel;
                        }
                        cell.Name = segment.Name;
                        cell.Material = material;
                        cell.Kind = point.Kind;
                        cell.ReferenceLevel = cellLevel;
                        cell.Strain = cellStrain;
                        DepthLookup.TryGetStress(material, cellStrain, out cell.Stress);
                        cell.Force = segment.CompressionForce;
                        cell.PositionX = segment.CompressionX;
                        cell.PositionY = segment.CompressionY;
                        result.Cells.Add(cell);
                    }
                    if (Math.Abs(segment.TensionForce) > tolerance && collectTrace)
                    {
                        TableCell cell = new TableCell();
                        double cellStrain, cellLevel;
                        if (startStrain > endStrain)
                        {
                            cellStrain = startStrain;
                            cellLevel = segment.StartLevel;
                        }
                        else
                        {
                            cellStrain = endStrain;
                            cellLevel = segment.EndLevel;
                        }
                        cell.Name = segment.Name;
                        cell.Material = material;
                        cell.Kind = point.Kind;
                        cell.ReferenceLevel = cellLevel;
                        cell.Strain = cellStrain;
                        DepthLookup.TryGetStress(material, cellStrain, out cell.Stress);
                        cell.Force = segment.TensionForce;
                        cell.PositionX = segment.TensionX;
                        cell.PositionY = segment.TensionY;
                        result.Cells.Add(cell);
                    }

                    area += segment.Area;
                    effectiveArea += segment.EffectiveArea;
                    compressionForce += segment.CompressionForce;
                    tensionForce += segment.TensionForce;
                    compressionX += segment.CompressionForce * segment.CompressionX;
                    tensionX += segment.TensionForce * segment.TensionX;
                    residual += segment.CompressionForce + segment.TensionForce;
                    momentX += segment.CompressionForce * (segment.CompressionX - CentroidX2) + segment.TensionForce * (segment.TensionX - CentroidX2);
                    momentY -= segment.CompressionForce * (segment.CompressionY - CentroidY) + segment.TensionForce * (segment.TensionY - CentroidY);
                    compressionY += segment.CompressionForce * segment.CompressionY;
                    tensionY += segment.TensionForce * segment.TensionY;
                }
                if (belowLimit)
                {
                    valid = false;
                    break;
                }

                // On convergence, slope and intercept keep the balancing plane for the results.
                if (Math.Abs(residual) < tolerance)
                    break;

                bool interpolated = false;
                // The first residual becomes the lower bracket end and the extrapolated upper
                // strain is tried next. The second step then tries the midpoint between
                // lowerStrain and the current strain.
                if (iteration == 0)
                {
                    lowerResidual = residual;
                    strain = upperStrain;
                }
                else
                {
                    if (iteration == 1)
                    {
                        nextStrain = (lowerStrain + strain) / 2d;
                    }
                    else
                    {
                        if (GeometryUtil.AreEqual(lowerStrain, upperStrain))
                            break;
                        // Bisection between the current strain and the bracket end with the opposite
                        // residual sign replaces the parabola when points coincide or after 50 iterations.
                        if (GeometryUtil.AreEqual(lowerResidual, residual) || GeometryUtil.AreEqual(upperResidual, residual)
                            || GeometryUtil.AreEqual(lowerStrain, strain) || GeometryUtil.AreEqual(upperStrain, strain) || iteration > 50)
                        {
                            nextStrain = ((lowerResidual * residual < 0d ? lowerStrain : upperStrain) + strain) / 2d;
                        }
                        else
                        {
                            double firstRoot, secondRoot;
                            // A parabola is fitted through the two bracket ends and the current
                            // point. It is solved for zero residual, and a root is accepted only
                            // if it lies inside the bracket.
                            int rootCount = GeometryUtil.FitParabolaRoots(lowerStrain, lowerResidual, upperStrain, upperResidual, strain, residual, 0d, out firstRoot, out secondRoot);
                            if (rootCount > 0 && GeometryUtil.IsBetween(firstRoot, lowerStrain, upperStrain))
                            {
                                nextStrain = firstRoot;
                                interpolated = true;
                            }
                            else if (rootCount > 0 && GeometryUtil.IsBetween(secondRoot, lowerStrain, upperStrain))
                            {
                                nextStrain = secondRoot;
                                interpolated = true;
                            }
                            else
                            {
                                nextStrain = (lowerStrain + upperStrain) / 2d;
                            }
                        }
                    }

                    // The current point replaces whichever bracket end has the opposite residual
                    // sign. On iteration 1 it always becomes the upper end.
                    if (lowerResidual * residual < 0d || iteration == 1)
                    {
                        upperResidual = residual;
                        upperStrain = strain;
                    }
                    else if (upperResidual * residual < 0d)
                    {
                        lowerResidual = residual;
                        lowerStrain = strain;
                    }
                    // Matching residual signs at both ends means no root is bracketed, so the
                    // solve fails.
                    if (lowerResidual * upperResidual > 0d)
                    {
                        valid = false;
                        break;
                    }
                    // An interpolated step is kept at least 1% of the bracket width away from each
                    // end so the bracket keeps shrinking. For a bracket of 0 to 0.01, the step is
                    // clamped to 0.0001–0.0099. Min and Max allow for either bracket order.
                    if (interpolated)
                    {
                        double percent = 1d;
                        double nearLower = lowerStrain + percent / 100d * (upperStrain - lowerStrain);
                        double nearUpper = upperStrain - percent / 100d * (upperStrain - lowerStrain);
                        nextStrain = Math.Max(nextStrain, Math.Min(nearLower, nearUpper));
                        nextStrain = Math.Min(nextStrain, Math.Max(nearLower, nearUpper));
                    }
                    // The test is written negated so that a NaN residual difference also stops the
                    // loop.
                    if (!(Math.Abs(upperResidual - lowerResidual) > tolerance))
                        break;
                    strain = nextStrain;
                }
            }
            // Only exhausting the loop leaves iteration equal to MaxIterations; every break leaves
            // it smaller.
            if (iteration == MaxIterations)
            {
                valid = false;
            }

            // Результаты по сечению
            if (valid && collectTrace)
            {
                double compressionDepth = 0d;
                double startValue = slope * LowerBound + intercept;
                double endValue = slope * EndX + intercept;
                double span = EndX - LowerBound;
                // Negative strain counts as compression. A fully compressed span gives full depth,
                // and a span with no compression gives zero.
                if (startValue <= 0d && endValue < 0d)
                {
                    compressionDepth = span;
                }
                else if (startValue > 0d && endValue >= 0d)
                {
                    compressionDepth = 0d;
                }
                else if (startValue > 0d && endValue < 0d && Math.Abs(endValue - startValue) > 1e-08)
                {
                    // Linear zero crossing, measured from the EndX side. Start 0.002, end -0.001
                    // and span 0.3 give 0.1.
                    compressionDepth = endValue / (endValue - startValue) * span;
                }
                else if (startValue < 0d && endValue > 0d && Math.Abs(startValue - endValue) > 1e-08)
                {
                    // Measured from the LowerBound side. Start -0.001, end 0.002 and span 0.3 give
                    // 0.1. With a start of exactly zero and a positive end, no case matches and
                    // the depth stays zero.
                    compressionDepth = startValue / (startValue - endValue) * span;
                }

                double curvature = (endValue - startValue) / span;
                double leverArm = 0d;
                // The lever arm runs from the tension centroid to the edge chosen by the sign of
                // momentX. Without tension it falls back to the first or last bar level.
                if (Math.Abs(tensionForce) > 0d)
                {
                    if (momentX > 0d)
                        leverArm = tensionX / tensionForce - LowerBound;
                    else
                        leverArm = EndX - tensionX / tensionForce;
                }
                else if (Math.Abs(compressionForce) > 0d)
                {
                    if (Samples.Count > 0)
                    {
                        if (momentX > 0d)
                            leverArm = Samples[0].ReferenceLevel - LowerBound;
                        else
                            leverArm = EndX - Samples[Samples.Count - 1].ReferenceLevel;
                    }
                }
                // For a section that is not hollow, the lever arm is always the full span.
                if (!isHollow)
                {
                    leverArm = span;
                }

                double stiffness = 0d;
                // Stiffness stays zero for curvature at or below 1e-10 to avoid dividing by near
                // zero.
                if (Math.Abs(curvature) > 1e-10)
                {
                    stiffness = momentX / curvature;
                }
                double referenceStress;
                DepthLookup.TryGetStress(point.Material, point.ReferenceStrain, out referenceStress);

                result.Name = point.Name;
                result.Material = point.Material;
                result.Kind = point.Kind;
                result.ReferenceLevel = referenceLevel;
                result.ReferenceStrain = point.ReferenceStrain;
                result.Stress = referenceStress;
                result.CompressionDepth = compressionDepth;
                result.EndStrain = endValue;
                result.StartStrain = startValue;
                // Moments and curvature are stored with their signs reversed.
                result.MomentX = -momentX;
                result.MomentY = -momentY;
                result.Angle = angle;
                result.Curvature = -curvature;
                result.Area = area;
                result.EffectiveArea = effectiveArea;
                result.Stiffness = stiffness;
                result.LeverArm = leverArm;
                result.Iterations = iteration + 1;
                result.RightBias = appliedAxialForce;
                result.LeftBias = leftBias;
                result.CompressionForce = compressionForce;
                // Centroids are set only for non-zero force; otherwise they keep their ChartData
                // defaults.
                if (GeometryUtil.IsNonZero(compressionForce))
                {
                    result.CompressionY = compressionY / compressionForce;
                    result.CompressionX = compressionX / compressionForce;
                }
                result.TensionForce = tensionForce;
                if (GeometryUtil.IsNonZero(tensionForce))
                {
                    result.TensionY = tensionY / tensionForce;
                    result.TensionX = tensionX / tensionForce;
                }
            }
            // Any failure returns null and discards the trace rows.
            if (!valid)
            {
                return null;
            }
            return result;
        }
    }
}
