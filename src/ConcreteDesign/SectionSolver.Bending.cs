using System;
using System.Collections.Generic;
using System.Linq;

namespace ConcreteDesign
{
    public partial class SectionSolver
    {
        public double[] CalculateMomentCapacities(BendingDirection direction)
        {
            // Slot 0 holds the Positive result and slot 1 the Negative result; a kind that is neither
            // leaves both at zero.
            double[] array = new double[2];
            // The setup order is fixed: apply the style, reset the curves, prepare the segments,
            // then add a fresh curve that ComputeCapacity works on as ActiveCurve.
            this.ApplyStyle(CurveStyle.Ultimate);
            this.ResetCurves(false);
            this.PrepareSegments();
            this.ActiveCurve = new Curve(CurveStyle.Ultimate);
            this.Curves.Add(this.ActiveCurve);
            try
            {
                if (direction == SectionSolver.BendingDirection.Positive)
                {
                    array[0] = this.ComputeCapacity(SectionSolver.BendingDirection.Positive);
                }
                else
                {
                    if (direction == SectionSolver.BendingDirection.Negative)
                    {
                        array[1] = this.ComputeCapacity(SectionSolver.BendingDirection.Negative);
                    }
                    else
                    {
                        if (direction == SectionSolver.BendingDirection.Both)
                        {
                            array[0] = this.ComputeCapacity(SectionSolver.BendingDirection.Positive);
                            array[1] = this.ComputeCapacity(SectionSolver.BendingDirection.Negative);
                        }
                    }
                }
            }
            catch (ChartException)
            {
            }
            return array;
        }

        /// <summary>
        /// Side effect: ActiveCurve becomes the first curve of the given style, and stays unchanged
        /// if there is none. Returns the first point with a matching unit whose sign fits the kind
        /// (positive for Positive, negative for Negative), or -1. A zero value never matches.
        /// </summary>
        private int FindCurvePointIndex(CurveStyle style, AngleUnit unit, BendingDirection direction)
        {
            bool flag = false;
            for (int i = 0; i < this.Curves.Count; i++)
            {
                if (this.Curves[i].Style == style)
                {
                    this.ActiveCurve = this.Curves[i];
                    flag = true;
                    break;
                }
            }
            if (flag)
            {
                for (int i = 0; i < this.ActiveCurve.Points.Count; i++)
                {
                    if (this.ActiveCurve.Points[i].Unit == unit)
                    {
                        if ((this.ActiveCurve.Points[i].Value > 0.0 && direction == SectionSolver.BendingDirection.Positive) || (this.ActiveCurve.Points[i].Value < 0.0 && direction == SectionSolver.BendingDirection.Negative))
                        {
                            return i;
                        }
                    }
                }
            }
            return -1;
        }

        public double CalculateInterpolatedCurvature(double load, CurveStyle style)
        {
            if (style != CurveStyle.Ultimate && style != CurveStyle.LongTerm)
            {
                return 0.0;
            }
            double num = 0.0;
            // A zero load counts as Negative, so only negative bounded points can match it.
            BendingDirection kind = (load <= 0.0) ? SectionSolver.BendingDirection.Negative : SectionSolver.BendingDirection.Positive;
            double num2 = 0.0;
            double num3 = 0.0;
            int num4 = this.FindCurvePointIndex(style, AngleUnit.Bounded, kind);
            if (num4 != -1)
            {
                num2 = this.ActiveCurve.Points[num4].Value;
                double scale = this.ActiveCurve.Points[num4].Scale;
                num3 = num2 / scale;
            }
            // Loads below 1 in magnitude use only the bounded ratio.
            if (Math.Abs(load) < 1.0)
            {
                return num3;
            }
            double num5 = 0.0;
            num4 = this.FindCurvePointIndex(style, AngleUnit.Unbounded, kind);
            if (num4 != -1)
            {
                double num6 = this.ActiveCurve.Points[num4].Value;
                double scale2 = this.ActiveCurve.Points[num4].Scale;
                num5 = num6 / scale2;
            }
            double num7 = 0.0;
            if (style == CurveStyle.Ultimate)
            {
                num7 = 1.0;
            }
            else
            {
                if (style == CurveStyle.LongTerm)
                {
                    num7 = 0.5;
                }
            }
            // Weight w = 1 - k*(num2/load)^2, where k is 1 for Ultimate and 0.5 for LongTerm. With
            // num2 = 50 and load = 100, Ultimate gives w = 0.75, so the result is 0.75*unbounded +
            // 0.25*bounded. LongTerm gives 0.875. If no bounded point was found, num2 is 0 and w
            // is 1.
            num = 1.0 - num7 * Math.Pow(num2 / load, 2.0);
            // The clamp keeps the weight in [0, 1]. For Ultimate, once |load| <= |num2| the result
            // is the bounded ratio alone.
            num = Math.Max(num, 0.0);
            return num * num5 + (1.0 - num) * num3;
        }

        public void BuildMomentCurvatureLine(CurveStyle style)
        {
            this.ApplyStyle(style);
            this.ResetCurves(false);
            this.PrepareSegments();
            this.ActiveCurve = new Curve(style);
            this.Curves.Add(this.ActiveCurve);
            List<Evaluator> list = new List<Evaluator>();
            list.Add(new Evaluator(AngleUnit.Start2, Fibre.Top));
            list.Add(new Evaluator(AngleUnit.UpperLimit, Fibre.OuterBottom));
            list.Add(new Evaluator(AngleUnit.Start2, Fibre.Bottom));
            list.Add(new Evaluator(AngleUnit.UpperLimit, Fibre.OuterTop));
            double num = 45.0;
            double dignorewidth = 10.0;
            double num2 = -5.0;
            double num3 = 45.0;
            // Start at 45 and -45 so that Min and Max narrow to the span of the angles actually
            // accepted.
            double num4 = -45.0;
            for (int i = 0; i < list.Count; i++)
            {
                if (!this.UsesIteration)
                {
                    dignorewidth = (num = 0.0);
                }
                // Tries symmetric ranges [-45,45], [-40,40] and so on down to [-10,10], and keeps
                // the first result that has more than one point and |Value| > 1. Without
                // iteration, only [0,0] is tried.
                for (double num5 = num; num5 >= dignorewidth; num5 += num2)
                {
                    ChartData state = this.SolveEquilibrium(list[i], -num5, num5);
                    if (state != null && state.PointCount > 1 && Math.Abs(state.Value) > 1.0)
                    {
                        num3 = Math.Min(num3, state.Angle);
                        num4 = Math.Max(num4, state.Angle);
                        this.ActiveCurve.Points.Add(state);
                        break;
                    }
                }
            }
            // Marks where the extra evaluators begin, so the second pass solves only those.
            int count = list.Count;
            for (int i = 0; i < this.Segments.Count; i++)
            {
                StressStrainMaterial stressStrainMaterial = this.Segments[i].StressStrainMaterial;
                if (Geometry.AreEqual(this.EndX, this.Segments[i].UpperLevel))
                {
                    for (int j = 0; j < stressStrainMaterial.CurvePointLimits.Count; j++)
                    {
                        if (stressStrainMaterial.CurvePointLimits[j].Kind != CurvePointLimitKind.None)
                        {
                            Evaluator evaluator = new Evaluator(stressStrainMaterial.CurvePointLimits[j].Unit, Fibre.Top);
                            if (!list.Contains(evaluator))
                            {
                                list.Add(evaluator);
                            }
                            if (stressStrainMaterial.CurvePointLimits[j].Unit == AngleUnit.Bounded)
                            {
                                list.Add(new Evaluator(AngleUnit.Unbounded, Fibre.Top));
                            }
                        }
                    }
                }
                if (Geometry.AreEqual(this.LowerBound, this.Segments[i].LowerLevel))
                {
                    for (int j = 0; j < stressStrainMaterial.CurvePointLimits.Count; j++)
                    {
                        if (stressStrainMaterial.CurvePointLimits[j].Kind != CurvePointLimitKind.None)
                        {
                            Evaluator evaluator = new Evaluator(stressStrainMaterial.CurvePointLimits[j].Unit, Fibre.Bottom);
                            if (!list.Contains(evaluator))
                            {
                                list.Add(evaluator);
                            }
                            if (stressStrainMaterial.CurvePointLimits[j].Unit == AngleUnit.Bounded)
                            {
                                list.Add(new Evaluator(AngleUnit.Unbounded, Fibre.Bottom));
                            }
                        }
                    }
                }
            }
            for (int i = 0; i < this.Samples.Count; i++)
            {
                StressStrainMaterial stressStrainMaterial = this.Samples[i].StressStrainMaterial;
                if (Geometry.AreEqual(this.MaxBoundB, this.Samples[i].Level))
                {
                    for (int j = 0; j < stressStrainMaterial.CurvePointLimits.Count; j++)
                    {
                        if (stressStrainMaterial.CurvePointLimits[j].Kind != CurvePointLimitKind.None)
                        {
                            Evaluator evaluator = new Evaluator(stressStrainMaterial.CurvePointLimits[j].Unit, Fibre.OuterTop);
                            if (!list.Contains(evaluator))
                            {
                                list.Add(evaluator);
                            }
                        }
                    }
                }
                if (Geometry.AreEqual(this.MinBoundB, this.Samples[i].Level))
                {
                    for (int j = 0; j < stressStrainMaterial.CurvePointLimits.Count; j++)
                    {
                        if (stressStrainMaterial.CurvePointLimits[j].Kind != CurvePointLimitKind.None)
                        {
                            Evaluator evaluator = new Evaluator(stressStrainMaterial.CurvePointLimits[j].Unit, Fibre.OuterBottom);
                            if (!list.Contains(evaluator))
                            {
                                list.Add(evaluator);
                            }
                        }
                    }
                }
            }
            // Each extra evaluator gets one attempt over the angle span found in the first pass,
            // or [0,0] without iteration.
            for (int i = count; i < list.Count; i++)
            {
                if (!this.UsesIteration)
                {
                    num3 = (num4 = 0.0);
                }
                ChartData state2 = this.SolveEquilibrium(list[i], num3, num4);
                if (state2 != null && state2.PointCount > 1 && Math.Abs(state2.Value) > 1.0)
                {
                    this.ActiveCurve.Points.Add(state2);
                }
            }
            // A default point is added before sorting, so the curve always holds at least one
            // point.
            this.ActiveCurve.Points.Add(new ChartData());
            // The comparison delegate is created once and cached for later sorts.
            this.ActiveCurve.Points.Sort(SectionSolver.Comparers.CachedComparison ?? (SectionSolver.Comparers.CachedComparison = new Comparison<ChartData>(SectionSolver.Comparers.Instance.ComparePoints)));
        }

        public double FindMomentAtBarStrain(BendingDirection direction, double value, CurveStyle style)
        {
            double num = 0.0;
            this.ApplyStyle(style);
            this.ResetCurves(false);
            this.PrepareSegments();
            this.ActiveCurve = new Curve(style);
            this.Curves.Add(this.ActiveCurve);
            List<Evaluator> list = new List<Evaluator>();
            // Positive uses OuterBottom (the bottom bar level); every other direction uses OuterTop.
            Evaluator evaluator = new Evaluator((direction != SectionSolver.BendingDirection.Positive) ? Fibre.OuterTop : Fibre.OuterBottom, value);
            evaluator.Unit = AngleUnit.Single;
            list.Add(evaluator);
            double num2 = 45.0;
            double dignorewidth = 10.0;
            double num3 = -5.0;
            // The list holds a single evaluator, so this loop runs once.
            int i = 0;
            while (i < list.Count)
            {
                if (!this.UsesIteration)
                {
                    dignorewidth = (num2 = 0.0);
                }
                double num4 = num2;
                while (num4 >= dignorewidth)
                {
                    ChartData state = this.SolveEquilibrium(evaluator, -num4, num4);
                    // Unlike BuildMomentCurvatureLine, any non-null result is accepted. If nothing is found,
                    // 0 is returned.
                    if (state != null)
                    {
                        num = state.Result;
                        this.ActiveCurve.Points.Add(state);
                        break;
                    }
                    num4 += num3;
                }
                i++;
            }
            return num;
        }

        public void SetSectionCalculator(SectionCalculator calculator)
        {
            this.Context = calculator;
        }

        public void SetFireTable(CoefficientTable table)
        {
            this.FireTable = table;
        }

        public double ComputeCrackControlSteelArea(BendingDirection direction, double first, double second, SectionCalculator.Category2 category)
        {
            // Context must be set through SetSectionCalculator first. The kind is passed as +1 for
            // Positive and -1 otherwise.
            return this.Context.ComputeCrackWidth(this, 0.0, (direction != SectionSolver.BendingDirection.Positive) ? -1 : 1, first, second, category);
        }
    }
}
