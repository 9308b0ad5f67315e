using System;

namespace ConcreteDesign {
    public partial class BeamMemberCalculator {
        public bool TryFindCrossing(int reach, int step, int level, RootMethod method, ref double position, ref double torque, ref double shear, ref double moment, ref double slope, ref double deflection) {
            bool found = false;
            // A reach with no node slot returns false and leaves every ref argument unchanged.
            if (nodeSlot[reach] == -1) {
                return found;
            }

            double stiffness, span;
            int sectionId = nodeRecords[nodeSlot[reach]].SectionId;
            string sectionType = elementRecords[elementSlot[sectionId]].Type;
            // Stiffness uses InertiaY for the two section types matched here and InertiaZ for all
            // others.
            if (sectionType.Contains(StringTable.GetFormat(1373)) || sectionType.Contains(StringTable.GetFormat(1376))) {
                stiffness = elementRecords[elementSlot[sectionId]].Modulus * elementRecords[elementSlot[sectionId]].InertiaY;
            } else {
                stiffness = elementRecords[elementSlot[sectionId]].Modulus * elementRecords[elementSlot[sectionId]].InertiaZ;
            }

            // The interval list is rebuilt only when reach, step or level differ from the previous
            // call; otherwise the list from that call is reused.
            if (cachedReach != reach || cachedStep != step || cachedLevel != level) {
                cachedReach = reach;
                cachedStep = step;
                cachedLevel = level;

                int capacity = 50, loadCount = 0;
                double[,] loads = new double[5, capacity];
                double[] points = new double[capacity * 2];
                double initialSlope = 0, initialShear = 0, initialMoment = 0, initialTorque = 0;
                int pointCount;
                double currentSlope, currentDeflection, currentShear, currentMoment, currentTorque;

                Intervals.Clear();
                // Passed step - 1, the same zero-based index ReadState uses.
                ComputeFlowProfile(reach, step - 1, level, ref loadCount, loads, ref initialSlope, ref initialShear, ref initialMoment, ref initialTorque);

                pointCount = 0;
                for (int load = 0; load < loadCount; load++) {
                    for (int side = 0; side < 2; side++) {
                        double point = loads[2 + side, load];
                        int index;
                        // Breakpoints are deduplicated by exact equality, so ends differing only
                        // by rounding stay separate.
                        for (index = 0; index < pointCount; index++) {
                            if (points[index] == point) {
                                break;
                            }
                        }
                        if (index == pointCount) {
                            points[pointCount++] = point;
                        }
                    }
                }

                // For the slope search the mid-span point is added as a breakpoint so an interval
                // boundary falls there.
                if (method == RootMethod.ZeroSlope) {
                    double middle = nodeRecords[nodeSlot[reach]].Length / 2;
                    int index;
                    for (index = 0; index < pointCount; index++) {
                        if (points[index] == middle) {
                            break;
                        }
                    }
                    if (index == pointCount) {
                        points[pointCount++] = middle;
                    }
                }

                // Breakpoints must be ascending so consecutive pairs form intervals from left to
                // right.
                Array.Sort(points, 0, pointCount);

                // Deflection is zero at the first breakpoint; slope, moment and torque take the
                // negated profile values while shear keeps its sign.
                currentSlope = -initialSlope;
                currentDeflection = 0;
                currentShear = initialShear;
                currentMoment = -initialMoment;
                currentTorque = -initialTorque;
                // From here pointCount is the number of intervals, one fewer than the breakpoints;
                // with no breakpoints it becomes -1 and no interval is built.
                pointCount--;
                for (int interval = 0; interval < pointCount; interval++) {
                    double start = points[interval], end = points[interval + 1], startShear = currentShear, startTorque = currentTorque, startMoment = currentMoment, startSlope = currentSlope, startDeflection = currentDeflection, pointLoad = 0, uniformLoad = 0, decreasingLoad = 0, increasingLoad = 0, pointMoment = 0, pointTorque = 0, uniformTorque = 0, decreasingTorque = 0, increasingTorque = 0;
                    for (int load = 0; load < loadCount; load++) {
                        // Load rows: 0 kind, 1 magnitude, 2 start, 3 end, 4 arm used for the
                        // torque contribution.
                        int kind = (int)loads[0, load];
                        double magnitude = loads[1, load], from = loads[2, load], to = loads[3, load], arm = loads[4, load];
                        if (kind == 1) {
                            // Point loads and point moments act only on the interval that starts
                            // at their position.
                            if (from == start) {
                                pointLoad -= magnitude;
                                pointTorque -= magnitude * arm;
                            }
                        } else if (kind == 2) {
                            // Every load's ends are breakpoints, so each interval lies wholly
                            // inside or wholly outside a distributed load and containment is the
                            // only test needed.
                            if (to >= end && from <= start) {
                                uniformLoad -= magnitude;
                                uniformTorque -= magnitude * arm;
                            }
                        } else if (kind == 3) {
                            if (to >= end && from <= start) {
                                // Kind 3 is split into the value left at the interval end (uniform
                                // part) and the drop across the interval (decreasing part).
                                // Example: magnitude 10 from 0 to 4, interval 1 to 3: uniform
                                // 10*1/4 = 2.5, decreasing 10*2/4 = 5, so the intensity runs from
                                // 7.5 down to 2.5.
                                uniformLoad -= magnitude * (to - end) / (to - from);
                                decreasingLoad -= magnitude * (end - start) / (to - from);
                                uniformTorque -= magnitude * arm * (to - end) / (to - from);
                                decreasingTorque -= magnitude * arm * (end - start) / (to - from);
                            }
                        } else if (kind == 4) {
                            if (to >= end && from <= start) {
                                // Kind 4 mirrors kind 3: the uniform part is the value reached at
                                // the interval start and the increasing part is the rise across
                                // the interval.
                                uniformLoad -= ((start - from) * magnitude) / (to - from);
                                increasingLoad -= (magnitude * (end - start)) / (to - from);
                                uniformTorque -= ((start - from) * magnitude * arm) / (to - from);
                                increasingTorque -= (magnitude * arm * (end - start)) / (to - from);
                            }
                        } else if (kind == 5) {
                            if (from == start) {
                                pointMoment -= magnitude;
                            }
                        }
                    }
                    // Each helper is evaluated at the full span to give end values, which become
                    // the start values of the next interval.
                    span = end - start;
                    currentTorque = ComputeValueTerm(span, span, startTorque, pointTorque, uniformTorque, decreasingTorque, increasingTorque);
                    currentShear = ComputeDerivative(span, span, startShear, pointLoad, uniformLoad, decreasingLoad, increasingLoad);
                    currentMoment = ComputeIntegral(span, span, startShear, startMoment, pointLoad, uniformLoad, decreasingLoad, increasingLoad, pointMoment);
                    currentSlope = ComputeSecondIntegral(span, span, startShear, startMoment, startSlope, stiffness, pointLoad, uniformLoad, decreasingLoad, increasingLoad, pointMoment);
                    currentDeflection = ComputeThirdIntegral(span, span, startShear, startMoment, startSlope, startDeflection, stiffness, pointLoad, uniformLoad, decreasingLoad, increasingLoad, pointMoment);

                    IntervalState state = new IntervalState();
                    state.Start = start;
                    state.End = end;
                    state.StartShear = startShear;
                    state.StartTorque = startTorque;
                    state.StartMoment = startMoment;
                    state.StartSlope = startSlope;
                    state.StartDeflection = startDeflection;
                    state.EndShear = currentShear;
                    state.EndTorque = currentTorque;
                    state.EndMoment = currentMoment;
                    state.EndSlope = currentSlope;
                    state.EndDeflection = currentDeflection;
                    state.PointLoad = pointLoad;
                    state.UniformLoad = uniformLoad;
                    state.DecreasingLoad = decreasingLoad;
                    state.IncreasingLoad = increasingLoad;
                    state.PointMoment = pointMoment;
                    state.PointTorque = pointTorque;
                    state.UniformTorque = uniformTorque;
                    state.DecreasingTorque = decreasingTorque;
                    state.IncreasingTorque = increasingTorque;
                    Intervals.Add(state);
                }
            }

            for (int entry = 0; entry < Intervals.Count; entry++) {
                // For the enum's default value only intervals containing position are scanned, and
                // a position on a shared boundary is taken from the earlier interval. Other
                // methods scan every interval and stop at the first that yields a result.
                if (method == default(RootMethod)) {
                    if (position < Intervals[entry].Start || position > Intervals[entry].End) {
                        continue;
                    }
                }
                double intervalLength = Intervals[entry].End - Intervals[entry].Start;
                double intervalStart = Intervals[entry].Start;
                double intervalEnd = Intervals[entry].End;
                double baseShear = Intervals[entry].StartShear;
                double baseTorque = Intervals[entry].StartTorque;
                double baseMoment = Intervals[entry].StartMoment;
                double baseSlope = Intervals[entry].StartSlope;
                double baseDeflection = Intervals[entry].StartDeflection;
                double endShear = Intervals[entry].EndShear;
                double endMoment = Intervals[entry].EndMoment;
                double endSlope = Intervals[entry].EndSlope;
                double pointLoad = Intervals[entry].PointLoad;
                double uniformLoad = Intervals[entry].UniformLoad;
                double decreasingLoad = Intervals[entry].DecreasingLoad;
                double increasingLoad = Intervals[entry].IncreasingLoad;
                double pointMoment = Intervals[entry].PointMoment;
                double pointTorque = Intervals[entry].PointTorque;
                double uniformTorque = Intervals[entry].UniformTorque;
                double decreasingTorque = Intervals[entry].DecreasingTorque;
                double increasingTorque = Intervals[entry].IncreasingTorque;
                switch (method) {
                    case RootMethod.ZeroShear:
                        // A product of zero or less means the end values differ in sign or one of
                        // them is zero.
                        if (baseShear * endShear <= 0) {
                            double netShear = baseShear - pointLoad;
                            // If the point load at the interval start alone flips the sign, the
                            // crossing is placed at the interval start.
                            if (baseShear * netShear <= 0) {
                                position = 0 + intervalStart;
                            } else if (decreasingLoad == 0 && increasingLoad == 0) {
                                position = (baseShear - pointLoad) / uniformLoad + intervalStart;
                            } else {
                                // With a linearly varying load the shear is quadratic in the
                                // offset, so both roots are formed and the one inside the
                                // interval, within a 0.00001 tolerance, is kept.
                                double root = Math.Sqrt((uniformLoad + decreasingLoad) * (uniformLoad + decreasingLoad) - 2 * (baseShear - pointLoad) * (decreasingLoad - increasingLoad) / intervalLength);
                                position = (uniformLoad + decreasingLoad + root) * intervalLength / (decreasingLoad - increasingLoad) + intervalStart;
                                double otherPosition = (uniformLoad + decreasingLoad - root) * intervalLength / (decreasingLoad - increasingLoad) + intervalStart;
                                if ((position + 0.00001 < intervalStart) || (position - 0.00001 > intervalEnd)) {
                                    position = otherPosition;
                                }
                            }
                            found = true;
                        }
                        break;

                    case RootMethod.ZeroMoment:
                        if (baseMoment * endMoment <= 0) {
                            double lowValue = baseMoment;
                            double highValue = endMoment;
                            double low = 0;
                            double? middle = 0;
                            double middleValue = 0;
                            double high = intervalLength;
                            if (lowValue * highValue != 0) {
                                // A point moment at the interval start that flips the sign places
                                // the crossing at the interval start without searching.
                                if (baseMoment * (baseMoment + pointMoment) <= 0) {
                                    middle = 0;
                                } else {
                                    // Bisection on the moment until its magnitude falls below 0.1;
                                    // the bracket keeps a sign change because the interval showed
                                    // one between its ends.
                                    while (true) {
                                        middle = (low + high) / 2;
                                        middleValue = ComputeIntegral(middle.Value, intervalLength, baseShear, baseMoment, pointLoad, uniformLoad, decreasingLoad, increasingLoad, pointMoment);
                                        if (Math.Abs(middleValue) < 0.1) {
                                            break;
                                        } else if (lowValue * middleValue > 0) {
                                            low = middle.Value;
                                            lowValue = middleValue;
                                        } else {
                                            high = middle.Value;
                                            highValue = middleValue;
                                        }
                                    }
                                }
                            } else if (Math.Abs(lowValue) < 0.1) {
                                // One end value is exactly zero here; the end whose magnitude is
                                // below 0.1 is taken.
                                middle = low;
                            } else {
                                middle = high;
                            }
                            position = middle.Value + intervalStart;
                            found = true;
                        }
                        break;

                    case RootMethod.ZeroSlope:
                        if (baseSlope * endSlope <= 0) {
                            double lowValue = baseSlope;
                            double highValue = endSlope;
                            double low = 0;
                            double? middle = 0;
                            double middleValue = 0;
                            double high = intervalLength;
                            if (lowValue * highValue != 0) {
                                // Bisection stops once the midpoint is within 1 length unit of
                                // either bracket end, so the position has that resolution rather
                                // than a slope tolerance.
                                while (true) {
                                    middle = (low + high) / 2;
                                    middleValue = ComputeSecondIntegral((double)middle, intervalLength, baseShear, baseMoment, baseSlope, stiffness, pointLoad, uniformLoad, decreasingLoad, increasingLoad, pointMoment);
                                    if ((Math.Abs(high - (double)middle) < 1) || (Math.Abs(low - (double)middle) < 1)) {
                                        break;
                                    } else if (lowValue * middleValue > 0) {
                                        low = (double)middle;
                                        lowValue = middleValue;
                                    } else {
                                        high = (double)middle;
                                        highValue = middleValue;
                                    }
                                }
                            } else if (lowValue == 0) {
                                middle = low;
                            } else {
                                middle = high;
                            }
                            position = (double)middle + intervalStart;
                            found = true;
                        }
                        break;

                    case RootMethod.AtPosition:
                        found = true;
                        break;
                }

                // All outputs are evaluated at the same offset within the interval; the ref values
                // stay untouched when nothing is found.
                if (found) {
                    torque = ComputeValueTerm(position - intervalStart, intervalLength, baseTorque, pointTorque, uniformTorque, decreasingTorque, increasingTorque);
                    shear = ComputeDerivative(position - intervalStart, intervalLength, baseShear, pointLoad, uniformLoad, decreasingLoad, increasingLoad);
                    moment = ComputeIntegral(position - intervalStart, intervalLength, baseShear, baseMoment, pointLoad, uniformLoad, decreasingLoad, increasingLoad, pointMoment);
                    slope = ComputeSecondIntegral(position - intervalStart, intervalLength, baseShear, baseMoment, baseSlope, stiffness, pointLoad, uniformLoad, decreasingLoad, increasingLoad, pointMoment);
                    deflection = ComputeThirdIntegral(position - intervalStart, intervalLength, baseShear, baseMoment, baseSlope, baseDeflection, stiffness, pointLoad, uniformLoad, decreasingLoad, increasingLoad, pointMoment);
                    return found;
                }
            }
            return found;
        }

        public void ReadState(int reach, int step, int level, ref double forceY, ref double forceZ, ref double axialForce, ref double momentY, ref double momentZ, ref double torsion) {
            if (nodeSlot[reach] == -1) {
                return;
            }

            int[] nodeIds = new int[2];
            int stepIndex = step - 1;
            // Step and level are 1-based; each level occupies PlaneCount rows of RowStride values,
            // and the node slot is the offset within a row.
            int offset = stepIndex * RowStride + nodeSlot[reach] + (level - 1) * PlaneCount * RowStride;
            double directionX = nodeRecords[nodeSlot[reach]].DirectionX;
            double directionZ = nodeRecords[nodeSlot[reach]].DirectionZ;
            double length = nodeRecords[nodeSlot[reach]].Length;
            nodeIds = nodeRecords[nodeSlot[reach]].NodeIds;
            HeaderReader.Seek(offset);
            // The store holds the six end forces in this order: axial, Y, Z, torsion, moment Y,
            // moment Z.
            HeaderReader.Read(ref axialForce);
            HeaderReader.Read(ref forceY);
            HeaderReader.Read(ref forceZ);
            HeaderReader.Read(ref torsion);
            HeaderReader.Read(ref momentY);
            HeaderReader.Read(ref momentZ);

            if (ComponentCount == 2) {
                double startX = 0, startZ = 0, endX = 0, endZ = 0, deltaX, drift, skipped = 0;
                offset = stepIndex * BlockStride + cellIndexes[nodeIds[0]] + (level - 1) * PlaneCount * BlockStride;
                OutputStoreB.Seek(offset);
                // The first three values of each node block are skipped; the X and Z values
                // follow.
                for (int skip = 0; skip < 3; skip++) {
                    OutputStoreB.Read(ref skipped);
                }
                OutputStoreB.Read(ref startX);
                OutputStoreB.Read(ref startZ);

                offset = stepIndex * BlockStride + cellIndexes[nodeIds[1]] + (level - 1) * PlaneCount * BlockStride;
                OutputStoreB.Seek(offset);
                for (int skip = 0; skip < 3; skip++) {
                    OutputStoreB.Read(ref skipped);
                }
                OutputStoreB.Read(ref endX);
                OutputStoreB.Read(ref endZ);

                deltaX = endX - startX;
                drift = endZ - startZ;
                // Drift is the relative end movement projected with the member's DirectionZ and
                // DirectionX.
                drift = drift * directionZ - deltaX * directionX;
                // Second-order correction: forceY drops and momentY grows by axialForce * drift /
                // length. Example: axial 100, drift 0.02, length 4 gives 0.5 for both.
                forceY = forceY - axialForce * drift / length;
                momentY = momentY + axialForce * drift / length;
            }
        }
    }
}
