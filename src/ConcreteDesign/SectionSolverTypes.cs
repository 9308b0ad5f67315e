using System;
using System.Collections.Generic;

namespace ConcreteDesign
{
    /// <summary>
    /// Kinds of strain of a material law that a section state can be fixed at: Start/Start2 the
    /// ultimate compressive strain, Finish the strain where the compression plateau begins,
    /// Lower/UpperLimit the ends of the law, Bounded the cracking strain, Linear the yield strain;
    /// Unbounded, Mirrored, Uniform and Single take a given strain.
    /// </summary>
    public enum AngleUnit { Start, Start2, Finish, LowerLimit, UpperLimit, Bounded, Unbounded, Linear, Mirrored, Uniform, Single }

    /// <summary>
    /// Fibre of a section where a limit strain is placed: the top or bottom face, or the top or
    /// bottom bar level.
    /// </summary>
    public enum Fibre
    {
        Top, Bottom, OuterTop, OuterBottom,
    }

    /// <summary>
    /// Kind of section curve: Ultimate (ULS, short term, beta = 1 in 7.19), LongTerm (long term,
    /// beta = 0.5), Standard (SLS), Alternate (shear/torsion). The other spellings are callers'.
    /// Saved and indexed as int.
    /// </summary>
    public enum CurveStyle { Ultimate, LongTerm, Standard, Alternate, None, Serviceability = Standard, Unused = Alternate }

    /// <summary>Whether a limit of a material law gives an extra point of the M-kappa line.</summary>
    public enum CurvePointLimitKind { None, Limit }

    /// <summary>Whether a limit of a material law is checked at the section boundary.</summary>
    public enum BoundaryLimitKind { None, Boundary }

    /// <summary>Result values of the section solver (MetricValue kinds).</summary>
    public enum MetricKind
    {
        StressX, StressY, DepthX, DepthY, LimitX, LimitY,
        BottomMeanSize, BottomWidth, BottomMaxGap, BottomHeight, TopMeanSize, TopWidth, TopMaxGap, TopHeight,
    }

    /// <summary>One result value of the section solver.</summary>
    public class MetricValue
    {
        public MetricKind Kind;
        public double Value;
        public double Total => Value;
        public MetricValue(MetricKind kind, double value)
        {
            Kind = kind;
            Value = value;
        }
    }

    /// <summary>A limit of a material law that gives an extra point of the M-kappa line.</summary>
    public class CurvePointLimit
    {
        public CurvePointLimitKind Kind;
        public AngleUnit Unit;
        public CurvePointLimit(CurvePointLimitKind kind, AngleUnit unit)
        {
            Kind = kind;
            Unit = unit;
        }
    }

    /// <summary>A limit of a material law checked at the section boundary.</summary>
    public class BoundaryLimit
    {
        public BoundaryLimitKind Category;
        public AngleUnit Kind;
        public BoundaryLimit(BoundaryLimitKind category, AngleUnit kind)
        {
            Category = category;
            Kind = kind;
        }
    }

    /// <summary>A corner point of a stress-strain law.</summary>
    public class CurvePoint
    {
        public double Strain, Stress;
        public CurvePoint(double strain, double stress)
        {
            Strain = strain;
            Stress = stress;
        }
    }

    /// <summary>
    /// A material with a stress-strain law (compression negative): the concrete and steel of
    /// SectionCalculator derive from it. The law in use is the part of kind Active.
    /// </summary>
    public class StressStrainMaterial : UtlLibrary.Material
    {
        public PartKind Active = PartKind.Compression;
        private List<CurvePointLimit> curvePointLimits;
        private List<BoundaryLimit> boundaryLimits;

        /// <summary>Limits of the law that give extra points of the M-kappa line.</summary>
        public List<CurvePointLimit> CurvePointLimits => curvePointLimits ?? (curvePointLimits = CreateCurvePointLimits());
        /// <summary>Limits of the law checked at the section boundary.</summary>
        public List<BoundaryLimit> BoundaryLimits => boundaryLimits ?? (boundaryLimits = CreateBoundaryLimits());
        protected virtual List<CurvePointLimit> CreateCurvePointLimits() => new List<CurvePointLimit>();
        protected virtual List<BoundaryLimit> CreateBoundaryLimits() => new List<BoundaryLimit>();

        /// <summary>The laws the material holds.</summary>
        protected virtual List<SectionPart> Laws => null;

        /// <summary>The law in use: the part of kind Active, else the first.</summary>
        public SectionPart Law
        {
            get
            {
                List<SectionPart> laws = Laws;
                if (laws == null || laws.Count == 0) return null;
                foreach (SectionPart part in laws)
                    if (part.Kind == Active) return part;
                return laws[0];
            }
        }

        /// <summary>Corner points of the law in ascending strain.</summary>
        public List<CurvePoint> Curve
        {
            get
            {
                List<CurvePoint> points = new List<CurvePoint>();
                SectionPart law = Law;
                if (law == null) return points;
                foreach (SectionLine line in law.Lines)
                {
                    if (points.Count == 0) points.Add(new CurvePoint(line.From, line.Stress(line.From)));
                    points.Add(new CurvePoint(line.To, line.Stress(line.To)));
                }
                return points;
            }
        }

        /// <summary>Strain of a kind of limit of this material.</summary>
        public virtual double GetLimit(AngleUnit unit)
        {
            SectionPart law = Law;
            if (law == null) return 0d;
            switch (unit)
            {
                case AngleUnit.Start:
                case AngleUnit.Start2:
                case AngleUnit.LowerLimit:
                    return law.MinStrain;
                case AngleUnit.UpperLimit:
                    return law.MaxStrain;
                default:
                    return 0d;
            }
        }
    }

    /// <summary>Evaluation of material laws: stress at a strain, limit strains, strain at a stress.</summary>
    public static class DepthLookup
    {
        /// <summary>Label of a section state: its kind of limit strain and its number.</summary>
        public static string GetLabel(AngleUnit kind, int index) => index > 0 ? kind.ToString() + " " + index : kind.ToString();
        /// <summary>Heading of a traverse table: the moments about x and y of the state.</summary>
        public static string FormatHeading(double momentX, double momentY) => string.Format("{0:0.###} / {1:0.###}", momentX / 1e6, momentY / 1e6);

        /// <summary>Stress at a strain; false (stress 0) outside the law.</summary>
        public static bool TryGetStress(UtlLibrary.Material material, double strain, out double stress)
        {
            stress = 0d;
            StressStrainMaterial stressStrainMaterial = material as StressStrainMaterial;
            if (stressStrainMaterial == null || stressStrainMaterial.Law == null) return false;
            return stressStrainMaterial.Law.TryGetStress(strain, out stress);
        }

        /// <summary>Strain of a kind of limit of the material.</summary>
        public static bool TryGetLimit(UtlLibrary.Material material, AngleUnit unit, out double strain)
        {
            strain = 0d;
            StressStrainMaterial stressStrainMaterial = material as StressStrainMaterial;
            if (stressStrainMaterial == null || stressStrainMaterial.Law == null) return false;
            strain = stressStrainMaterial.GetLimit(unit);
            return true;
        }
        public static bool TryGetFactor(UtlLibrary.Material material, AngleUnit unit, out double strain) => TryGetLimit(material, unit, out strain);
        public static bool TryConvert(UtlLibrary.Material material, AngleUnit unit, out double strain) => TryGetLimit(material, unit, out strain);
        /// <summary>Stress of the material at a strain (as TryGetStress).</summary>
        public static bool TryGetValue(UtlLibrary.Material material, double strain, out double stress) => TryGetStress(material, strain, out stress);

        /// <summary>Smallest positive (tensile) strain at which the law reaches a stress.</summary>
        public static bool TryGetDepth(UtlLibrary.Material material, double stress, out double strain)
        {
            strain = 0d;
            StressStrainMaterial stressStrainMaterial = material as StressStrainMaterial;
            if (stressStrainMaterial == null || stressStrainMaterial.Law == null) return false;
            foreach (SectionLine line in stressStrainMaterial.Law.Lines)
            {
                if (line.To <= 0d) continue;
                double from = Math.Max(line.From, 0d);
                double s0 = line.Stress(from), s1 = line.Stress(line.To);
                if ((stress - s0) * (stress - s1) > 0d) continue;
                if (Math.Abs(line.A) < 1e-12)
                {
                    strain = Math.Abs(line.B) < 1e-12 ? from : (stress - line.C) / line.B;
                    return true;
                }
                double disc = line.B * line.B - 4d * line.A * (line.C - stress);
                if (disc < 0d) continue;
                double r1 = (-line.B + Math.Sqrt(disc)) / (2d * line.A), r2 = (-line.B - Math.Sqrt(disc)) / (2d * line.A);
                strain = (r1 >= from - 1e-12 && r1 <= line.To + 1e-12) ? r1 : r2;
                return true;
            }
            return false;
        }
    }

    /// <summary>Choice of a limit strain at a fibre (the state a section solve is fixed by).</summary>
    public class Evaluator : IEquatable<Evaluator>
    {
        public AngleUnit Kind;
        public AngleUnit Unit;
        public Fibre Fibre;
        public double Value = double.NaN;

        public Evaluator(AngleUnit kind, Fibre fibre)
        {
            Kind = Unit = kind;
            Fibre = fibre;
        }
        /// <summary>A given strain at a fibre: a face (Start) or a bar level (Uniform).</summary>
        public Evaluator(Fibre fibre, double value)
        {
            Kind = Unit = (fibre == Fibre.OuterTop || fibre == Fibre.OuterBottom) ? AngleUnit.Uniform : AngleUnit.Start;
            Fibre = fibre;
            Value = value;
        }

        public bool Equals(Evaluator other) => other != null && other.Kind == Kind && other.Fibre == Fibre;
        public override bool Equals(object obj) => Equals(obj as Evaluator);
        public override int GetHashCode() => ((int)Kind * 31) ^ (int)Fibre;
    }

    /// <summary>One force of a section state: a bar or the compression/tension part of a concrete segment.</summary>
    public class TableCell
    {
        public string Name;
        public UtlLibrary.Material Material;
        public double Prestress;
        public AngleUnit Kind;
        public double ReferenceLevel, Strain, Stress, StressOffset, StrainFactor, StressFactor, Diameter, Factor, Area, Force, PositionX, PositionY;
        /// <summary>Horizontal position (label placement).</summary>
        public double Position => PositionY;
        /// <summary>Bar number and layer number of a bar row.</summary>
        public int BarNo, LayerNo;
        public int stresscomponentno => BarNo;
        public double posy => PositionX;
        // The same values under the names the report views use.
        public UtlLibrary.Material SteelGrade => Material;
        public double PosX => PositionY;
        public double posx => PositionY;
        public double PosY => PositionX;
        public double BarDiameter => Diameter;
        public int Count => 1;
        public int BarCount => 1;
        /// <summary>Sort key of the force tables: the force.</summary>
        public double Key => Force;
        /// <summary>Bar diameter (0 for a concrete part, which the traverse table lists first).</summary>
        public double Max_X => Diameter;
        public double Max_Y => PositionX;
        public double PlatenSizeX => PositionY;
        /// <summary>Prestress of a bar; any prestressed bar adds the prestress columns to the traverse table.</summary>
        public double Inclination => Prestress;
    }

    /// <summary>
    /// A solved section state: strain plane, forces, moments, curvature and stiffness. As a point
    /// of an M-kappa line X is the curvature and Y the moment.
    /// </summary>
    public class ChartData
    {
        public string Name;
        public UtlLibrary.Material Material;
        public AngleUnit Kind;
        public double ReferenceLevel, ReferenceStrain, Stress, CompressionDepth, StartStrain, EndStrain;
        public double MomentX, MomentY, Angle, Curvature, Area, EffectiveArea, Stiffness, LeverArm;
        public int Iterations;
        public double RightBias, LeftBias, CompressionForce, CompressionX, CompressionY, TensionForce, TensionX, TensionY;
        public List<TableCell> Cells = new List<TableCell>();
        /// <summary>The bar the section's governing stress belongs to, and the step that found it.</summary>
        public int BarNo, LayerNo;
        public int stepno => Iterations;
        public int elementno => BarNo;

        public List<TableCell> Items => Cells;
        public int PointCount => Cells.Count;
        public AngleUnit Unit => Kind;
        /// <summary>Moment about the axis of the load direction.</summary>
        public double Value => MomentX * Math.Cos(Angle * Math.PI / 180.0) + MomentY * Math.Sin(Angle * Math.PI / 180.0);
        public double Result => Value;
        public double Moment => Value;
        public double Scale => Stiffness;
        public double InitialGuess => ReferenceStrain;
        public double rightBias => RightBias;
        public double StrainTop => EndStrain;
        public double StrainBottom => StartStrain;
        public double Depth => CompressionDepth;
        public double Distance => LeverArm;
        // The same values under the names the report views use.
        public List<TableCell> PressedPanels => Cells;
        public List<TableCell> SelPointStressVal => Cells;
        public double PlatenAngle => Angle;
        public double TopStrain => EndStrain;
        public double BottomStrain => StartStrain;
        public double ResistingMoment => Value;
        /// <summary>Largest concrete compressive stress (most negative) of the state.</summary>
        public double ConcreteStress
        {
            get
            {
                double stress = 0d;
                foreach (TableCell cell in Cells)
                    if (cell.Material != null && cell.Material.materialtype == UtlLibrary.Material.MaterialType.Rolled) stress = Math.Min(stress, cell.Stress);
                return stress;
            }
        }
        /// <summary>Largest bar stress (tension positive) of the state.</summary>
        public double SteelStress
        {
            get
            {
                double stress = 0d;
                foreach (TableCell cell in Cells)
                    if (cell.Material != null && cell.Material.materialtype != UtlLibrary.Material.MaterialType.Rolled && Math.Abs(cell.Stress) > Math.Abs(stress)) stress = cell.Stress;
                return stress;
            }
        }
        public double X => Curvature;
        public double Y => Value;
        public double X2 => CompressionDepth;
        public double VectorStartX => 0d;
        public double VectorStartY => 0d;
        public double VectorEndX => MomentY;
        public double VectorEndY => MomentX;
        /// <summary>Kind and fibre of the limit strain that fixes this state (label of an M-kappa row).</summary>
        public AngleUnit DepthKind => Kind;
        public int DepthIndex;
        public double StrainStep => ReferenceStrain;
        public double StressStep => Stress;
        public double Alpha => Angle;
        /// <summary>Share of the section that stays uncracked: effective over gross area.</summary>
        public double CrackRatio => Area == 0d ? 0d : EffectiveArea / Area;
        public double Max_X => MomentX;
        public double Max_Y => MomentY;
        public double PlatenSizeX => CompressionX;
        /// <summary>Position of the compression resultant.</summary>
        public double LayoutCols => CompressionX;
        public double LayoutRows => CompressionY;
    }

    /// <summary>A line of section states of one kind (style).</summary>
    public class Curve
    {
        public CurveStyle Style;
        public List<ChartData> Points = new List<ChartData>();
        public List<ChartData> Data => Points;
        public List<ChartData> Sections => Points;

        public Curve(CurveStyle style)
        {
            Style = style;
        }
    }

    /// <summary>A label of a force in the section drawing.</summary>
    public class PointLabel
    {
        public TableCell Item;
        public int Count;
        public float Offset;
    }

    /// <summary>A rectangle taken by a drawn label.</summary>
    public class LabelSpan
    {
        public bool Active;
        public float Left, Right, Top, Bottom;
    }

    /// <summary>Orders labels by position across the section.</summary>
    public class LabelComparer : IComparer<PointLabel>
    {
        public int Compare(PointLabel a, PointLabel b) => a.Item.Position.CompareTo(b.Item.Position);
    }
}
