using System;
using System.Collections.Generic;

namespace ConcreteDesign
{
    public partial class SectionSolver
    {
        #region Members

        public List<Segment> Segments;

        public List<Sample> Samples;

        private CurveStyle curveStyle;

        private double offset;

        private double angle;

        public double LowerBound;

        public double EndX;

        private double ReferenceLevel;

        public Curve ActiveCurve;

        public List<Curve> Curves;

        public SectionCalculator Context;

        private double fixedScale;

        private bool isValid;

        private int MaxIterations;

        private double tolerance;

        private double MarginLeft;

        private double MarginRight;

        private double MarginTop;

        private double MarginBottom;

        private double ExtraMargin;

        #endregion

        #region Methods

        /// <summary>
        /// Returns 0 when demand is below the minimum, when the limit is not positive, or when
        /// thickness exceeds 75% of the limit. Requires Samples[0].Data to be a Reinforcement.
        /// </summary>
        public double ComputeStirrupShearResistance(BendingDirection kind, double span, double force, double demand, double thickness, bool checkMinimum, double coefficient1, double coefficient2, out double stress)
        {
            stress = 0;

            // The first Standard curve becomes active. If there is none, ActiveCurve keeps its
            // previous value.
            foreach (var curve in Curves)
            {
                if (curve.Style == CurveStyle.Standard)
                {
                    ActiveCurve = curve;
                    break;
                }
            }

            var section = FindLowestPoint();
            var reinforcement = (SectionCalculator.Reinforcement)this.Samples[0].Data;
            if (checkMinimum)
            {
                var strength = section.StrengthMpa;
                var depth = reinforcement.Depth;
                // For example, strength 25 gives sqrt 5. With depth 500, thickness 200 and span
                // 1000, the minimum is 0.08*5/500*200*1000 = 160.
                double minimum = 0.08 * Math.Sqrt(strength) / depth * thickness * span;
                if (demand < minimum) return 0;
            }
            var limit = GetLimit(kind);
            if (limit > 0)
            {
                // For example, a limit of 400 allows a thickness up to 300.
                var maxThickness = 0.75 * limit;
                if (thickness > maxThickness) return 0;
                var height = GetEffectiveHeight(kind);
                return Context.CalculateReinforcementStress(section, reinforcement, span, height, force, demand, thickness, coefficient1, coefficient2, out stress);
            }

            return 0;
        }

        public double SolveRequiredBarArea(double load, double target, double lowerBound, double upperBound)
        {
            return SolveRequiredBarArea(load, target, 0, lowerBound, upperBound);
        }

        public double SolveRequiredBarArea(double load, double target, int group, double lowerBound, double upperBound)
        {
            // The sign of target selects Positive or Negative and which entry of the moment capacities is
            // compared.
            BendingDirection kind = (target > 0) ? BendingDirection.Positive : BendingDirection.Negative;

            var index = (target > 0) ? 0 : 1;
            SelectCurve(CurveStyle.Standard);

            SetLoad(load);

            double totalWeight = 0;
            // Group 0 means every sample counts toward the weight.
            if (group == 0)
            {
                for (int i = 0; i < Samples.Count; i++)
                {
                    totalWeight += Samples[i].Weight;
                }
            }
            else
            {
                for (int i = 0; i < Samples.Count; i++)
                {
                    if (Samples[i].Group == group)
                    {
                        totalWeight += Samples[i].Weight;
                    }
                }
            }

            double low = lowerBound, x = lowerBound;
            double high = upperBound, next = 0, lowDiff = 0, highDiff = 0, diff = 0;
            bool converged = true;
            for (int iteration = 0; iteration < MaxIterations; iteration++)
            {
                // x is a total amount, and dividing it by the summed weight gives the per-unit
                // ratio.
                var ratio = x / totalWeight;
                SetOffset(ratio, group);
                Context.SetRecording(false);
                var values = CalculateMomentCapacities(kind);
                Context.SetRecording(Context.RecordChecks);
                double value = values[index];
                // A moment capacity under 0.1 in magnitude ends the search as not converged, so the
                // method returns 0.
                if (Math.Abs(value) < 0.1) { converged = false; break; }
                diff = value - target;
                if (iteration > 1)
                {
                    string message = string.Format(ResourceText.GetFormat(61551), new object[] { iteration, x, diff, low, lowDiff, high, highDiff });
                }
                else
                {
                    string message = string.Format(ResourceText.GetFormat(61757), iteration, x, diff);
                }

                double range = EndX - LowerBound;
                // The tolerance is relative to the curve span. For example, tolerance 0.001 with
                // EndX-LowerBound of 200 accepts |diff| < 0.2.
                if (Math.Abs(diff) < tolerance * range) break;
                bool interpolated = false;
                // The first pass evaluates lowerBound and stores its difference as the low end,
                // then the second pass evaluates upperBound.
                if (iteration == 0)
                {
                    lowDiff = diff;
                    x = high;
                }
                else
                {
                    if (iteration == 1)
                    {
                        // At iteration 1, x equals high, so this is the midpoint of the initial
                        // bounds.
                        next = (low + x) / 2d;
                    }
                    else
                    {
                        if (GeometryUtil.NearlyEqual(low, high)) break;
                        // Coinciding values or points, or more than 50 iterations, force halving
                        // between the current point and the bracket end it keeps, so the search
                        // keeps moving when interpolation stalls.
                        if (GeometryUtil.NearlyEqual(lowDiff, diff)
                            || GeometryUtil.NearlyEqual(highDiff, diff)
                            || GeometryUtil.NearlyEqual(low, x)
                            || GeometryUtil.NearlyEqual(high, x)
                            || iteration > 50)
                        {
                            next = (lowDiff * diff < 0) ? (low + x) / 2d : (x + high) / 2d;
                        }
                        else
                        {
                            double root1, root2;
                            // A root is used only if it falls between low and high. Otherwise the
                            // next point is the bracket midpoint.
                            int rootCount = GeometryUtil.FindRoots(low, lowDiff, high, highDiff, x, diff, 0d, out root1, out root2);
                            if (rootCount > 0 && GeometryUtil.IsBetween(root1, low, high))
                            {
                                next = root1;
                                interpolated = true;
                            }
                            else if (rootCount > 0 && GeometryUtil.IsBetween(root2, low, high))
                            {
                                next = root2;
                                interpolated = true;
                            }
                            else
                            {
                                next = (low + high) / 2d;
                            }
                        }
                    }

                    // If diff changes sign against lowDiff, x replaces the high end, and otherwise
                    // it replaces the low end. On iteration 1, x is upperBound, so it always
                    // becomes high.
                    if (lowDiff * diff < 0 || iteration == 1)
                    {
                        highDiff = diff;
                        high = x;
                    }
                    else if (highDiff * diff < 0)
                    {
                        lowDiff = diff;
                        low = x;
                    }
                    // Both ends having the same sign means the target is not bracketed, so the
                    // search stops as not converged.
                    if (lowDiff * highDiff > 0)
                    {
                        converged = false;
                        break;
                    }

                    if (interpolated)
                    {
                        double margin = 1; // 修正系数
                        double lowLimit = low + margin / 100d * (high - low);
                        double highLimit = high - margin / 100d * (high - low);
                        // The clamp keeps an interpolated step at least 1% of the bracket width
                        // away from either end. For example, with low=0 and high=10 the limits are
                        // 0.1 and 9.9, so a root at 9.99 becomes 9.9. The Min/Max pairing still
                        // works when low is above high.
                        next = Math.Max(next, Math.Min(lowLimit, highLimit));
                        next = Math.Min(next, Math.Max(lowLimit, highLimit));
                    }
                    // The search stops once the differences at the two bracket ends are within the
                    // same span-relative tolerance.
                    if (!(Math.Abs(highDiff - lowDiff) > tolerance * range)) break;
                    x = next;
                }
            }
            double result = x;
            // For a specific group, the result is rebuilt as each member's weight times the offset
            // field instead of returning x.
            if (group != 0)
            {
                result = 0;
                for (int i = 0; i < Samples.Count; i++)
                {
                    if (Samples[i].Group == group)
                    {
                        result += Samples[i].Weight * offset;
                    }
                }
            }

            // The offset is reset on every path before returning. A failed search returns 0, the
            // same as a genuine zero.
            SetOffset(1, 0);
            if (converged) return result;
            return 0;
        }

        public bool TrySolveRequiredBarArea(double load, double target, int group, double lowerBound, double upperBound, double targetValue, out double capacity, out double total)
        {
            BendingDirection kind = (target > 0) ? BendingDirection.Positive : BendingDirection.Negative;

            capacity = 0;
            total = 0;
            var index = (target > 0) ? 0 : 1;
            SelectCurve(CurveStyle.Standard);

            SetLoad(load);

            double totalWeight = 0;
            // Samples outside the group have their weight zeroed so only the group contributes.
            // The loop after the search restores them from InitialWeight.
            for (int i = 0; i < Samples.Count; i++)
            {
                if (Samples[i].Group == group)
                {
                    totalWeight += Samples[i].Weight;
                }
                else
                {
                    Samples[i].Weight = 0;
                }
            }

            double low = lowerBound, x = lowerBound;
            double high = upperBound, next = 0, lowDiff = 0, highDiff = 0, diff = 0;
            bool converged = true;
            for (int iteration = 0; iteration < MaxIterations; iteration++)
            {
                var ratio = x / totalWeight;
                SetOffset(ratio, group);
                Context.SetRecording(false);
                var values = CalculateMomentCapacities(kind);
                Context.SetRecording(Context.RecordChecks);
                capacity = values[index];
                if (Math.Abs(capacity) < 0.1) { converged = false; break; }
                // Here the match is on GetResult(kind).Total against targetValue, with a fixed
                // absolute tolerance of 0.1.
                diff = GetResult(kind).Total - targetValue;
                if (iteration > 1)
                {
                    string message = string.Format(ResourceText.GetFormat(61551), new object[] { iteration, x, diff, low, lowDiff, high, highDiff });
                }
                else
                {
                    string message = string.Format(ResourceText.GetFormat(61757), iteration, x, diff);
                }

                if (Math.Abs(diff) < 0.1)
                    break;

                bool interpolated = false;
                if (iteration == 0)
                {
                    lowDiff = diff;
                    x = high;
                }
                else
                {
                    if (iteration == 1)
                    {
                        next = (low + x) / 2d;
                    }
                    else
                    {
                        if (GeometryUtil.NearlyEqual(low, high)) break;
                        if (GeometryUtil.NearlyEqual(lowDiff, diff)
                            || GeometryUtil.NearlyEqual(highDiff, diff)
                            || GeometryUtil.NearlyEqual(low, x)
                            || GeometryUtil.NearlyEqual(high, x)
                            || iteration > 50)
                        {
                            next = (lowDiff * diff < 0) ? (low + x) / 2d : (x + high) / 2d;
                        }
                        else
                        {
                            double root1, root2;
                            int rootCount = GeometryUtil.FindRoots(low, lowDiff, high, highDiff, x, diff, 0d, out root1, out root2);
                            if (rootCount > 0 && GeometryUtil.IsBetween(root1, low, high))
                            {
                                next = root1;
                                interpolated = true;
                            }
                            else if (rootCount > 0 && GeometryUtil.IsBetween(root2, low, high))
                            {
                                next = root2;
                                interpolated = true;
                            }
                            else
                            {
                                next = (low + high) / 2d;
                            }
                        }
                    }

                    if (lowDiff * diff < 0 || iteration == 1)
                    {
                        highDiff = diff;
                        high = x;
                    }
                    else if (highDiff * diff < 0)
                    {
                        lowDiff = diff;
                        low = x;
                    }
                    if (lowDiff * highDiff > 0)
                    {
                        converged = false;
                        break;
                    }

                    if (interpolated)
                    {
                        double margin = 1; // 修正系数
                        double lowLimit = low + margin / 100d * (high - low);
                        double highLimit = high - margin / 100d * (high - low);
                        next = Math.Max(next, Math.Min(lowLimit, highLimit));
                        next = Math.Min(next, Math.Max(lowLimit, highLimit));
                    }
                    // Uses the same fixed 0.1 rather than a span-relative tolerance.
                    if (!(Math.Abs(highDiff - lowDiff) > 0.1)) break;
                    x = next;
                }
            }
            total = 0;
            for (int i = 0; i < Samples.Count; i++)
            {
                if (Samples[i].Group == group)
                {
                    total = total + Samples[i].Weight * offset;
                }
                else
                {
                    Samples[i].Weight = Samples[i].InitialWeight;
                }
            }
            SetOffset(1, 0);
            if (converged) return true;
            return false;
        }

        /// <summary>
        /// Bounds accumulate over all curve points, so the scale fits the union of every angle's
        /// shape. fixedScale starts very large so the first Min sets it.
        /// </summary>
        public void TightenStepBounds(double width, double height, Curve curve)
        {
            fixedScale = 9e+10;
            isValid = true;

            double minX = 999999, maxX = -999999, minY = 999999, maxY = -999999;
            for (int i = 0; i < curve.Points.Count; i++)
            {
                SetAngle(curve.Points[i].Angle);
                // Segment points are read after Transform, so the bounds follow each point's
                // angle.
                Transform();
                for (int p = 0; p < Segments.Count; p++)
                {
                    for (int s = 0; s < Segments[p].OuterCount; s++)
                    {
                        minX = Math.Min(minX, Segments[p].OuterPoints[s].X);
                        maxX = Math.Max(maxX, Segments[p].OuterPoints[s].X);
                        minY = Math.Min(minY, Segments[p].OuterPoints[s].Y);
                        maxY = Math.Max(maxY, Segments[p].OuterPoints[s].Y);
                    }
                    for (int s = 0; s < Segments[p].InnerCount; s++)
                    {
                        minX = Math.Min(minX, Segments[p].InnerPoints[s].X);
                        maxX = Math.Max(maxX, Segments[p].InnerPoints[s].X);
                        minY = Math.Min(minY, Segments[p].InnerPoints[s].Y);
                        maxY = Math.Max(maxY, Segments[p].InnerPoints[s].Y);
                    }
                }

                // Extents only grow, so both being under 0.01 means nothing has been measured yet.
                // The scan stops and fixedScale stays 9e10.
                if (Math.Abs(maxX - minX) < 0.01)
                    if (Math.Abs(maxY - minY) < 0.01) break;

                // The horizontal fit halves the usable width and also subtracts ExtraMargin. For
                // example, (800-50-50-100)/(2*100) = 3.
                if (Math.Abs(maxX - minX) > 0.01)
                    fixedScale = Math.Min((width - MarginLeft - MarginRight - ExtraMargin) / (2.0 * (maxX - minX)), fixedScale);
                // The vertical fit uses the full extent. For example, (600-50-50)/250 = 2, so the
                // smaller value of 2 wins.
                if (Math.Abs(maxY - minY) > 0.01)
                    fixedScale = Math.Min((height - MarginTop - MarginBottom) / (maxY - minY), fixedScale);
            }
        }
        #endregion
    }
}
