using System;
using System.Collections.Generic;
using UtlLibrary;

namespace ConcreteDesign
{
    /// <summary>
    /// Members of the section solver that its parts and callers use: the input (concrete
    /// segments and bars), the set-up of a solve (fibre levels, limit strains), result lists,
    /// and the nested kinds.
    /// </summary>
    public partial class SectionSolver
    {
        /// <summary>Direction of bending: X/Bottom/Positive sagging (slot 0), Y/Top/Negative hogging (slot 1).</summary>
        public enum BendingDirection
        {
            X, Y, Both, EffectiveDepth, None, Curvature_Starts_at_this_Axial_Force,
            Bottom = X, Positive = X, Standard = X,
            Top = Y, Negative = Y,
        }

        /// <summary>Which material SelectMaterial picks: at the lowest (Minimum) or highest (Maximum) level.</summary>
        public enum ExtremeKind
        {
            Minimum, Maximum, Main,
            Bottom = Minimum, Tension = Minimum, Top = Maximum, Compression = Maximum, Default = Main,
        }

        /// <summary>Screen drawing (with background) or metafile export (without).</summary>
        public enum RenderMode { Screen, Export, Background = Screen, Metafile = Export }

        /// <summary>Ordering of section states along an M-kappa line: by curvature.</summary>
        public class Comparers
        {
            public static Comparers Instance = new Comparers();
            public static Comparison<ChartData> CachedComparison;
            public int ComparePoints(ChartData a, ChartData b) => a.Curvature.CompareTo(b.Curvature);
        }

        /// <summary>
        /// A limit state of the section: a strain at a fibre (ReferenceLevel) and the bracket of
        /// strains at the opposite face (TargetLevel) in which the equilibrium is searched: from
        /// TrialStrain there to the plane through LimitStrain at LimitLevel.
        /// </summary>
        partial class CheckPoint
        {
            public string Name;
            public AngleUnit Kind;
            public double Offset, TargetLevel, TrialStrain, LimitLevel, LimitStrain;
            public double Value = double.NaN, EndValue = double.NaN;

            /// <summary>The strain at the fibre: the given Value, else the material's limit of Kind, plus Offset.</summary>
            public double ReferenceStrain
            {
                get
                {
                    if (!double.IsNaN(Value)) return Value + Offset;
                    double limit;
                    DepthLookup.TryGetLimit(StressStrainMaterial, Kind, out limit);
                    return limit + Offset;
                }
            }

            void Initialize(UtlLibrary.Material material, StressStrainMaterial stressStrainMaterial, AngleUnit unit, double offset, double referenceLevel, double targetLevel, double trialStrain, double limitLevel, double limitStrain)
            {
                Material = stressStrainMaterial ?? material as StressStrainMaterial;
                StressStrainMaterial = stressStrainMaterial;
                Unit = Kind = unit;
                Name = material == null ? "" : material.desc;
                Offset = offset;
                ReferenceLevel = referenceLevel;
                TargetLevel = targetLevel;
                TrialStrain = trialStrain;
                LimitLevel = limitLevel;
                LimitStrain = limitStrain;
                PositionX = referenceLevel;
                Area = 0d;
                Factor = 1d;
            }
        }

        #region fields of the solve
        private double WidthFactor = 1d, DepthFactor;
        private int iterations;
        public double BaseArea, BaseInertia, BaseOffset, CentroidX, CentroidY, CentroidY2, TotalArea, Inertia, FirstMoment;
        public double MaxBoundB, MinBoundB;
        private double maxEdgeA, maxEdgeC, minEdgeA, minEdgeC;
        private bool isHollow;
        private List<CheckPoint> checkPoints = new List<CheckPoint>();
        private double leftBias;
        private bool collectTrace = true;
        private bool clipAboveLimit;
        public bool UsesIteration;
        public bool ShowChecks;
        public CoefficientTable FireTable;
        private double MinX, MaxX, MinY, MaxY, OriginX, OriginY;
        private RenderMode Layout;
        private bool useMoment = true;
        public List<MetricValue> Results = new List<MetricValue>();
        public List<string> Messages = new List<string>();
        /// <summary>Fire durations (lower and upper) of the bar temperatures.</summary>
        public ForceModel.Interval LowerLimit, UpperLimit;
        /// <summary>How the bars are laid: per layer (beams) or as a slab.</summary>
        public CoverMode Mode;
        /// <summary>The bars as entered (for drawing); Samples are made from them.</summary>
        public List<ReinforcementBar> Bars = new List<ReinforcementBar>();
        #endregion

        public SectionSolver()
        {
            Segments = new List<Segment>();
            Samples = new List<Sample>();
            Curves = new List<Curve>();
            Labels = new List<LabelSpan>();
            MaxIterations = 100;
            tolerance = 1.0;
            offset = 1.0;
            curveStyle = CurveStyle.Ultimate;
            MarginLeft = MarginRight = MarginTop = MarginBottom = 40;
            ExtraMargin = 0;
        }

        #region input
        /// <summary>The concrete outlines (the same list as Segments).</summary>
        public List<Segment> Contours => Segments;
        /// <summary>The bars (the same list as Samples).</summary>
        public List<Sample> SectSegment => Samples;

        /// <summary>Adds a concrete outline with its material.</summary>
        public void AddLayer(Segment layer)
        {
            Segments.Add(layer);
        }

        /// <summary>Adds a bar at (x, y) (mm) of the given steel; group numbers bar groups (layers).</summary>
        public void AddBar(ReinforcementBar bar, double x, double y, double diameter, UtlLibrary.Material steel, int group)
        {
            Bars.Add(bar);
            Samples.Add(new Sample(steel, x, y, diameter, group));
        }

        /// <summary>Adds a bar at its own position (X across, Y up, mm) and diameter.</summary>
        public void AddBar(ReinforcementBar bar, UtlLibrary.Material steel, int group)
        {
            AddBar(bar, bar.X, bar.Y, bar.Diameter, steel, group);
        }

        /// <summary>The kind of element the section belongs to; it sets how the bars are laid.</summary>
        public void SetElement(CoverMode element)
        {
            Mode = element;
        }

        /// <summary>Design axial force N (N, tension positive) the section states are in equilibrium with.</summary>
        public void SetLoad(double axialForce)
        {
            appliedAxialForce = axialForce;
        }
        public void SetAxialForce(double axialForce) => SetLoad(axialForce);
        public void Set_N(double axialForce) => SetLoad(axialForce);
        public double GetAxialForce() => appliedAxialForce;

        /// <summary>Whether the moment direction is searched (biaxial bending) or the section bends about its X axis.</summary>
        public void SetUseMoment(bool searchDirection)
        {
            useMoment = searchDirection;
            UsesIteration = searchDirection;
        }
        #endregion

        #region set-up of a solve
        /// <summary>Selects the material laws of a curve kind: ULS design laws or SLS laws.</summary>
        private void ApplyStyle(CurveStyle style)
        {
            curveStyle = style;
            PartKind kind = (style == CurveStyle.Standard || style == CurveStyle.LongTerm) ? PartKind.Bending : PartKind.Compression;
            foreach (Segment segment in Segments) if (segment.Material != null) segment.Material.Active = kind;
            foreach (Sample sample in Samples) if (sample.Material != null) sample.Material.Active = PartKind.Compression;
        }
        public void SelectStyle(CurveStyle style) => SelectCurve(style);
        public void set_result_SelectedOutput(CurveStyle style) => SelectCurve(style);

        /// <summary>Makes the first curve of a style the active one (kept if there is none).</summary>
        private void SelectCurve(CurveStyle style)
        {
            ApplyStyle(style);
            foreach (Curve curve in Curves)
            {
                if (curve.Style == style)
                {
                    ActiveCurve = curve;
                    return;
                }
            }
        }

        /// <summary>Builds the M-kappa line of the selected style again.</summary>
        public void Recalculate()
        {
            BuildMomentCurvatureLine(curveStyle);
        }
        public void prepare_result() => Recalculate();

        /// <summary>Drops the curves of the current style (all curves with all).</summary>
        private void ResetCurves(bool all)
        {
            if (all) Curves.Clear();
            else Curves.RemoveAll(c => c.Style == curveStyle);
        }

        private void AddResult(MetricValue value)
        {
            Results.Add(value);
        }
        private void ResetResults(CurveStyle style)
        {
            Results.Clear();
        }
        private void ClearMessages()
        {
            Messages.Clear();
        }

        /// <summary>Rotates the section to the current angle and sets the levels of the segments.</summary>
        private void PrepareSegments()
        {
            SetAngle(angle);
            Transform();
            ComputeProperties();
            ApplyStyle(curveStyle);
            foreach (Segment segment in Segments) segment.Prepare();
            checkPoints.Clear();
        }

        /// <summary>
        /// Sets the bar levels and the strains that bound a solve: the ultimate compressive strain
        /// of the concrete (trial at the opposite face) and the ultimate strain of the bars.
        /// </summary>
        private void PrepareSamples()
        {
            MaxBoundB = -99999999;
            MinBoundB = 99999999;
            foreach (Sample sample in Samples)
            {
                MaxBoundB = Math.Max(MaxBoundB, sample.Y);
                MinBoundB = Math.Min(MinBoundB, sample.Y);
            }
            isHollow = Samples.Count > 0;
            if (!isHollow)
            {
                MaxBoundB = EndX;
                MinBoundB = LowerBound;
            }
            double concreteLimit = 0d, steelLimit = 0.01;
            if (Segments.Count > 0) DepthLookup.TryGetLimit(Segments[0].Material, AngleUnit.Start2, out concreteLimit);
            if (Samples.Count > 0) DepthLookup.TryGetLimit(Samples[0].Material, AngleUnit.UpperLimit, out steelLimit);
            minEdgeA = maxEdgeA = concreteLimit;
            minEdgeC = maxEdgeC = steelLimit;
        }

        private double GetDefaultLimit(BendingDirection kind) => 0d;

        /// <summary>Extents of the rotated section (drawing).</summary>
        private void ComputeLimits()
        {
            MinX = MinY = 999999.0;
            MaxX = MaxY = -999999.0;
            foreach (Segment segment in Segments)
            {
                for (int i = 0; i < segment.OuterCount; i++)
                {
                    MinX = Math.Min(MinX, segment.RotatedOuter[i].X);
                    MaxX = Math.Max(MaxX, segment.RotatedOuter[i].X);
                    MinY = Math.Min(MinY, segment.RotatedOuter[i].Y);
                    MaxY = Math.Max(MaxY, segment.RotatedOuter[i].Y);
                }
            }
        }
        #endregion

        #region section quantities used by SectionCalculator and the shear wrappers
        /// <summary>Effective depth d of the bars in tension for a bending direction.</summary>
        public double GetEffectiveDepth(BendingDirection kind)
        {
            PrepareSegments();
            PrepareSamples();
            return kind == BendingDirection.Y ? MaxBoundB - LowerBound : EndX - MinBoundB;
        }
        public double GetDimension(BendingDirection kind) => GetEffectiveDepth(kind == BendingDirection.EffectiveDepth ? BendingDirection.X : kind);
        public double GetLimit(BendingDirection kind) => GetEffectiveDepth(kind);
        /// <summary>Lever arm z = 0.9 d (6.2.3(1)).</summary>
        public double GetDepth(BendingDirection kind) => 0.9 * GetEffectiveDepth(kind);
        public double GetEffectiveHeight(BendingDirection kind) => GetDepth(kind);
        /// <summary>Concrete area Ac.</summary>
        public double GetBarSpacing()
        {
            PrepareSegments();
            return BaseArea;
        }
        /// <summary>Total bar area As.</summary>
        public double GetSteelArea()
        {
            double area = 0d;
            foreach (Sample sample in Samples) area += sample.Area;
            return area;
        }
        /// <summary>First moment of the bar areas about the concrete centroid, sum As |y - yc|.</summary>
        public double GetSectionModulus()
        {
            double moment = 0d;
            foreach (Sample sample in Samples) moment += sample.Area * Math.Abs(sample.Y - CentroidX2);
            return moment;
        }
        /// <summary>The total of the result values of a direction (area of the bar group in tension).</summary>
        public MetricValue GetResult(BendingDirection kind)
        {
            double total = 0d;
            foreach (Sample sample in Samples)
                if ((kind == BendingDirection.Y && sample.Y > CentroidX2) || (kind != BendingDirection.Y && sample.Y <= CentroidX2)) total += sample.Area;
            return new MetricValue(kind == BendingDirection.Y ? MetricKind.LimitY : MetricKind.LimitX, total);
        }
        #endregion
    }
}
