using SolveTia;
using SolveTia.Components.Libraries;
using SolveTia.Components.Materials;
using UtlLibrary;
using PeaceUtilities;
using System;
using SolveTia.Properties;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Layout;
using PeaceUtilities.Serialization;
using ConcreteDesign;
using SolveTia.Components.Graphics;
using SolveTia.Serialization;
using UtlTools.Serialization;
namespace ConcreteDesign
{
    public partial class SectionCalculator
    {
        public partial class Reinforcement : StressStrainMaterial
        {
            /// <summary>
            /// Builds a five-segment stress–strain curve and appends it to Checks. Each call adds
            /// another part, with no check for an existing part of the same kind. Kinds other than
            /// Main and Secondary keep the Strain, ModulusRatio and CrackFactor values set just
            /// below.
            /// </summary>
            void AppendLines(PartKind kind, Sense sense)
            {
                SectionPart part = new SectionPart();
                part.Kind = kind;
                double stress = Strain;
                double yieldStrain = ModulusRatio;
                double ultimateStrain = CrackFactor;
                if (kind == PartKind.Main)
                {
                    stress = Strain;
                    // Yield strain is stress over Pitch, so the elastic branch ending here passes
                    // through the origin.
                    yieldStrain = Strain / Pitch;
                    ultimateStrain = LimitFactor;
                }
                else if (kind == PartKind.Secondary)
                {
                    stress = Depth;
                    yieldStrain = Depth / Pitch;
                    ultimateStrain = CrackFactor;
                }
                {
                    // Segments are added in ascending strain order: lower limit, lower elastic,
                    // upper elastic, upper transition, upper limit.
                    double zero = 0d, slope = 0d, quadratic = 0d, intercept = 0d;
                    // Linear gives a flat plateau at -stress. Otherwise the segment rises to
                    // AlphaFactor times the stress at the ultimate strain.
                    if (sense == Sense.Linear)
                    {
                        part.Lines.Add(new SectionLine(Labels.GetFormat(387575), LineType.LowerLimit, -ultimateStrain, -yieldStrain, LineStyle.Limit, zero, slope, -stress, LineWeight.Normal));
                    }
                    else {
                        // With stress 400, AlphaFactor 1.08, yield 0.002 and ultimate 0.01, the
                        // line runs from (-0.01, -432) to (-0.002, -400). That gives slope 4000
                        // and intercept -392.
                        double fromX = -ultimateStrain, fromY = -stress * AlphaFactor, toX = -yieldStrain, toY = -stress;
                        quadratic = 0d;
                        // ultimateStrain must differ from yieldStrain, or this denominator is
                        // zero.
                        slope = (toY - fromY) / (toX - fromX);
                        intercept = fromY - slope * fromX;
                        part.Lines.Add(new SectionLine(Labels.GetFormat(387600), LineType.LowerLimit, -ultimateStrain, -yieldStrain, LineStyle.Limit, quadratic, slope, intercept, LineWeight.Normal));
                    }
                    quadratic = 0d;
                    slope = Pitch;
                    // The intercept is zero only when yieldStrain * Pitch equals stress, as Main
                    // and Secondary arrange. For other kinds the lower branch can be offset, while
                    // the upper branch below is always drawn through the origin.
                    intercept = -stress - slope * -yieldStrain;
                    part.Lines.Add(new SectionLine(Labels.GetFormat(387627), LineType.LowerBranch, -yieldStrain, 0d, LineStyle.Elastic, quadratic, slope, intercept, LineWeight.Normal));
                    intercept = 0d;
                    part.Lines.Add(new SectionLine(Labels.GetFormat(384121), LineType.UpperBranch, 0d, yieldStrain, LineStyle.Elastic, quadratic, slope, intercept, LineWeight.None));
                    if (sense == Sense.Linear)
                    {
                        part.Lines.Add(new SectionLine(Labels.GetFormat(387627), LineType.UpperTransition, yieldStrain, ultimateStrain, LineStyle.Limit, zero, zero, stress, LineWeight.Normal));
                        // Starts and ends at ultimateStrain, so this segment is a single point
                        // marking the end of the curve.
                        part.Lines.Add(new SectionLine(Labels.GetFormat(387575), LineType.UpperLimit, ultimateStrain, ultimateStrain, LineStyle.Limit, zero, zero, stress, LineWeight.Normal));
                    }
                    else
                    {
                        // Mirrors the lower hardening segment, from the yield point up to
                        // AlphaFactor times the stress at the ultimate strain.
                        double fromX = yieldStrain, fromY = stress, toX = ultimateStrain, toY = stress * AlphaFactor;
                        quadratic = 0d;
                        slope = (toY - fromY) / (toX - fromX);
                        intercept = fromY - slope * fromX;
                        part.Lines.Add(new SectionLine(Labels.GetFormat(387627), LineType.UpperTransition, yieldStrain, ultimateStrain, LineStyle.Limit, quadratic, slope, intercept, LineWeight.Normal));
                        part.Lines.Add(new SectionLine(Labels.GetFormat(387575), LineType.UpperLimit, ultimateStrain, ultimateStrain, LineStyle.Limit, zero, zero, stress * AlphaFactor, LineWeight.Normal));
                    }
                }
                Checks.Add(part);
            }
            /// <summary>
            /// Builds a Main curve from the ratios the Projector gives at position. Upper and lower
            /// stresses can differ, so the curve need not be symmetric. Unlike AppendLines, the
            /// part is returned and not added to Checks.
            /// </summary>
            public SectionPart BuildPart(Sense sense, double position)
            {
                SectionPart part = new SectionPart();
                part.Kind = PartKind.Main;
                Projector projector = new Projector(null);
                double upperRatio, lowerRatio, stiffnessRatio;
                projector.Project(this, position, out upperRatio, out lowerRatio, out stiffnessRatio);
                // With divisor 1, stress equals force. For example, upperRatio 0.9 and Depth 500
                // give 450; with stiffnessRatio 1 and Pitch 200000, upperStrain is 0.00225. A zero
                // stiffnessRatio gives a zero modulus and non-finite strains.
                double upperForce = upperRatio * Depth, lowerForce = lowerRatio * Depth, divisor = 1d, upperStress = upperForce / divisor, lowerStress = lowerForce / divisor, modulus = stiffnessRatio * Pitch, upperStrain = upperStress / modulus, lowerStrain = lowerStress / modulus, ultimateStrain = LimitFactor;
                double quadratic, toX, slope, intercept, fromX, fromY;
                if (sense == Sense.Linear)
                {
                    part.Lines.Add(new SectionLine(Labels.GetFormat(387575), LineType.LowerLimit, -ultimateStrain, -lowerStrain, LineStyle.Limit, 0d, 0d, -lowerStress, LineWeight.Normal));
                }
                else
                {
                    fromX = -ultimateStrain;
                    fromY = -lowerStress * AlphaFactor;
                    toX = -lowerStrain;
                    double toY = -lowerStress;
                    quadratic = 0d;
                    // lowerStrain must differ from ultimateStrain, or this denominator is zero.
                    slope = (toY - fromY) / (toX - fromX);
                    intercept = fromY - slope * fromX;
                    part.Lines.Add(new SectionLine(Labels.GetFormat(387600), LineType.LowerLimit, -ultimateStrain, -lowerStrain, LineStyle.Limit, quadratic, slope, intercept, LineWeight.Normal));
                }
                quadratic = 0d;
                slope = modulus;
                // Because lowerStrain is lowerStress / modulus, this intercept is zero up to
                // rounding.
                intercept = -lowerStress - slope * -lowerStrain;
                part.Lines.Add(new SectionLine(Labels.GetFormat(387627), LineType.LowerBranch, -lowerStrain, 0d, LineStyle.Elastic, quadratic, slope, intercept, LineWeight.Normal));
                intercept = 0d;
                part.Lines.Add(new SectionLine(Labels.GetFormat(384121), LineType.UpperBranch, 0d, upperStrain, LineStyle.Elastic, quadratic, slope, intercept, LineWeight.None));
                if (sense == Sense.Linear)
                {
                    part.Lines.Add(new SectionLine(Labels.GetFormat(387627), LineType.UpperTransition, upperStrain, ultimateStrain, LineStyle.Limit, 0d, 0d, upperStress, LineWeight.Normal));
                    part.Lines.Add(new SectionLine(Labels.GetFormat(387575), LineType.UpperLimit, ultimateStrain, ultimateStrain, LineStyle.Limit, 0d, 0d, upperStress, LineWeight.Normal));
                }
                else
                {
                    fromX = upperStrain;
                    fromY = upperStress;
                    toX = ultimateStrain;
                    double toY = upperStress * AlphaFactor;
                    quadratic = 0d;
                    // upperStrain must differ from ultimateStrain, or this denominator is zero.
                    slope = (toY - fromY) / (toX - fromX);
                    intercept = fromY - slope * fromX;
                    part.Lines.Add(new SectionLine(Labels.GetFormat(387627), LineType.UpperTransition, fromX, toX, LineStyle.Limit, quadratic, slope, intercept, LineWeight.Normal));
                    part.Lines.Add(new SectionLine(Labels.GetFormat(387575), LineType.UpperLimit, ultimateStrain, ultimateStrain, LineStyle.Limit, 0d, 0d, upperStress * AlphaFactor, LineWeight.Normal));
                }
                return part;
            }
            public class LoadCase
            {
                public string Label;
                public double Magnitude;
                public SectionCalculator.Direction Direction;
                public LoadCase(string label, double magnitude, SectionCalculator.Direction direction)
                {
                    // Removes every occurrence of that text and uppercases using the current
                    // culture. A null label throws.
                    Label = label.Replace(Labels.GetFormat(3571), "").ToUpper();
                    Magnitude = magnitude;
                    Direction = direction;
                }
            }
        }
        public class ElementRecord
        {
            public SectionCalculator.CrackMode Shape;
            public SectionCalculator.Category2 Grade;
            public double Mass;
            public ElementRecord(SectionCalculator.CrackMode shape, SectionCalculator.Category2 grade, double mass)
            {
                Shape = shape;
                Grade = grade;
                Mass = mass;
            }
        }
        public class SectionProperties : ICloneable
        {
            public double Area, InertiaY, InertiaZ, ShearArea, TorsionConstant, WarpingConstant, Modulus;
            public SectionProperties()
            {
            }
            public object Clone()
            {
                // Every field is a double, so the shallow copy shares no state with the source.
                return MemberwiseClone();
            }
        }
        public class Box
        {
            public double X1, Y1, X2, Y2;
            public Box(double x1, double y1, double x2, double y2)
            {
                X1 = x1;
                Y1 = y1;
                X2 = x2;
                Y2 = y2;
            }
        }
        public class BondPoint
        {
            public double Start, End, Normal, Tangent;
            public BondPoint(double start, double end, double normal, double tangent)
            {
                Start = start;
                End = end;
                Normal = normal;
                Tangent = tangent;
            }
        }
        public enum OutlineKind
        {
            Station00,
            Station01,
            Station02,
            Station03,
            Station04,
            Station05,
            Station06,
            Station07,
            Station08,
            Station09,
            Station10,
            Station11,
            Station12,
            Station13,
            Station14,
            Station15,
            Circular = Station00, End = Station01, Double = Station02, BottomRightOpen = Station03, BottomOpen = Station04,
            Edge = Station05, Corner = Station06, LeftTop = Station07, Inner = Station08, Outer = Station09, Auto = Station10,
            Down = Station11, Bottom2 = Station12, EmptyA = Station13, EmptyB = Station14, EmptyC = Station15,
        }
        public enum CementClass2
        {
            Forward,
            Reverse,
            good = Forward, poor = Reverse,
        }
        public enum Support
        {
            Fixed,
            Pinned,
            Free,
        }
        public enum Mark
        {
            Unmarked,
            Marked,
        }
        public enum Combination2
        {
            Basic,
            Ultimate,
            Service,
            Fatigue,
            Accidental,
            Rectangular = Basic, Closed = Ultimate, Open2 = Fatigue,
        }
        /// <summary>
        /// Severity and Rating share their first five names and ordinals, so casting one to the
        /// other keeps those names.
        /// </summary>
        public enum Severity
        {
            Nil,
            Minor,
            Moderate,
            Major,
            Critical,
            Severe,
            Extreme,
            Ultimate,
        }
        public enum Rating
        {
            Nil,
            Minor,
            Moderate,
            Major,
            Critical,
            None = Nil,
        }
        public enum BondCondition
        {
            Steel,
            Concrete,
            Timber,
            Composite,
        }
        public enum Load
        {
            Dead,
            Live,
            Wind,
        }
        public enum Anchors
        {
            Linear,
            Elastoplastic,
            Cracked,
            Top2 = Linear, Inside = Elastoplastic, Outside = Cracked,
        }
        public enum Quadrant
        {
            First,
            Second,
            Third,
            Fourth,
        }
        public enum Axis
        {
            Strong,
            Weak,
            Torsional,
        }
        public enum ArcMode
        {
            Off,
            On,
            Fixed = Off, Free = On,
        }
        public enum Position
        {
            Top,
            Middle,
            Bottom,
            ribbed = Top, smooth = Middle,
        }
        public enum ElementKind
        {
            Left,
            Right,
            Single,
        }
        public enum ActionCategory
        {
            Initial,
            Elastic,
            Plastic,
            Failed,
        }
        public enum Check
        {
            Pass,
            Fail,
            Persistent = Pass,
        }
        public enum Category2
        {
            Size00,
            Size01,
            Size02,
            Size03,
            Size04,
            Size05,
            Size06,
            Size07,
            Size08,
            Size09,
            Size10,
            Size11,
            Size12,
            Size13,
            Size14,
            Size15,
            Size16,
            Size17
        }
        private enum Cycle
        {
            Idle,
            Load,
            Hold,
            Unload,
            Reload,
            Settle,
            Repeat,
        }
        public enum CrackMode
        {
            Solid,
            Hollow,
            Angle,
            Channel,
            Tee,
            Plate,
        }
        public enum Direction
        {
            Horizontal,
            Vertical,
            Diagonal,
        }
    }
}
