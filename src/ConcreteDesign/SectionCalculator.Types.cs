using System;
using System.Collections.Generic;

namespace ConcreteDesign
{
    public partial class SectionCalculator
    {
        /// <summary>
        /// Input and output of the punching check (RunDesignCheck). The modules fill it through the
        /// m_* names, the calculator reads the other names: each m_* name is the same field.
        /// </summary>
        public class Section
        {
            public ArcMode Fixity;
            public OutlineKind Kind;
            public Combination2 ExtraCoverMode;
            public Anchors Anchor;
            /// <summary>Column sizes c1 (along X) and c2 (along Y), mm.</summary>
            public double Width2, Depth;
            /// <summary>Distances to the free slab edges, mm.</summary>
            public double LeftExtent, RightExtent, SpaceTop, BottomStub;
            /// <summary>Column head extensions lH and depth hH, mm.</summary>
            public double SideThickness, CapThickness, Offset;
            /// <summary>Slab depth h and cover c, mm.</summary>
            public double ClientRight, Margin;
            /// <summary>Reinforcement texts in X and Y; Alignment 0 means the X layer is outer.</summary>
            public string LeftItems = "", RightItems = "";
            public int Alignment;
            public double ReinforcementAngle = 90;
            public bool UseUserBeta;
            public double UserBeta = 1;
            /// <summary>VEd (kN), counter pressure (kN/m2), load eccentricities (mm).</summary>
            public double ShearForce, CounterPressure, EccentricityX, EccentricityY;
            public string ConcreteGrade = "", SteelGrade = "";
            /// <summary>Axial stress terms of sigma_cp (6.4.4): areas and forces in both directions.</summary>
            public double AreaY, AreaZ, ForceY, ForceZ;
            /// <summary>Perimeters found by the check (u1, u1*, and those of a column head).</summary>
            public List<ContourPoint> ControlPerimeter, LoadedPerimeter, SecondControlPerimeter, SecondLoadedPerimeter;
            public bool UsesReducedPerimeter;
            public double[] PerimeterDistances = new double[2];
            /// <summary>Centroid of the control perimeter (X and Y of the calculator) and W1 values.</summary>
            public double CentroidX, CentroidZ, ModulusX, ModulusY;

            public ArcMode m_Doorsnedevorm { get => Fixity; set => Fixity = value; }
            public OutlineKind m_BetonRand { get => Kind; set => Kind = value; }
            public Combination2 m_TypeKolomkop { get => ExtraCoverMode; set => ExtraCoverMode = value; }
            public double m_cy { get => Width2; set => Width2 = value; }
            public double m_cz { get => Depth; set => Depth = value; }
            public double m_r1y { get => LeftExtent; set => LeftExtent = value; }
            public double m_r2y { get => RightExtent; set => RightExtent = value; }
            public double m_r1z { get => SpaceTop; set => SpaceTop = value; }
            public double m_r2z { get => BottomStub; set => BottomStub = value; }
            public double m_lhy { get => SideThickness; set => SideThickness = value; }
            public double m_lhz { get => CapThickness; set => CapThickness = value; }
            public double m_hh { get => Offset; set => Offset = value; }
            public double m_h { get => ClientRight; set => ClientRight = value; }
            public double m_c { get => Margin; set => Margin = value; }
            public string m_wapy { get => LeftItems; set => LeftItems = value; }
            public string m_wapz { get => RightItems; set => RightItems = value; }
            public int m_laag { get => Alignment; set => Alignment = value; }
            public double m_alpha { get => ReinforcementAngle; set => ReinforcementAngle = value; }
            public bool m_bbeta { get => UseUserBeta; set => UseUserBeta = value; }
            public double m_beta { get => UserBeta; set => UserBeta = value; }
            public double m_VEd { get => ShearForce; set => ShearForce = value; }
            public double m_qEd { get => CounterPressure; set => CounterPressure = value; }
            public double m_ey { get => EccentricityX; set => EccentricityX = value; }
            public double m_ez { get => EccentricityY; set => EccentricityY = value; }
            public string m_betonkwaliteit { get => ConcreteGrade; set => ConcreteGrade = value; }
            public string m_betonstaalsoort { get => SteelGrade; set => SteelGrade = value; }
            public List<ContourPoint> CriticalPerimeter => ControlPerimeter;
            public List<ContourPoint> ReducedPerimeter => LoadedPerimeter;
            public List<ContourPoint> OuterPerimeter => SecondControlPerimeter;
            public List<ContourPoint> ReducedOuterPerimeter => SecondLoadedPerimeter;
            public bool UseReducedPerimeter => UsesReducedPerimeter;
            public double[] ControlDistances => PerimeterDistances;
            /// <summary>The module's y axis is the calculator's X axis.</summary>
            public double CentroidY => CentroidX;
        }

        /// <summary>A point of the k table of 6.4.3(3) (Table 6.1): ratio c1/c2 and k.</summary>
        public class KFactorPoint
        {
            public double Ratio, Factor;
            public KFactorPoint(double ratio, double factor)
            {
                Ratio = ratio;
                Factor = factor;
            }
        }

        /// <summary>
        /// Number helpers of the calculator and the last crack-control limits: the bar diameter
        /// (CrackWidth, also read as Width) and the bar spacing (TimeFactor, also Height).
        /// </summary>
        public class Results
        {
            public double CrackWidth, TimeFactor;
            public double Width => CrackWidth;
            public double Height => TimeFactor;

            /// <summary>Linear interpolation through (x1, y1) and (x2, y2) at x.</summary>
            public double Interpolate(double x1, double y1, double x2, double y2, double x)
            {
                if (Math.Abs(x2 - x1) < 1e-12) return y1;
                return y1 + (y2 - y1) * (x - x1) / (x2 - x1);
            }
            public bool IsZero(double value) => Math.Abs(value) < 1e-9;
            public bool NotEqual(double a, double b) => Math.Abs(a - b) >= 1e-9;
        }

        /// <summary>A bending check record (kept in BendingChecks).</summary>
        public class BendingCheck
        {
        }

        /// <summary>A corner of a perimeter outline; Radius > 0 rounds the corner.</summary>
        public class OutlinePoint
        {
            public double X2, Y2, Radius;
            public OutlinePoint(double x, double y, double radius)
            {
                X2 = x;
                Y2 = y;
                Radius = radius;
            }
        }

        /// <summary>A group of bars in a 1000 mm strip: number of bars and diameter.</summary>
        public class LabelItem
        {
            public double Count, Diameter;
            public LabelItem(double count, double diameter)
            {
                Count = count;
                Diameter = diameter;
            }
        }
    }
}
