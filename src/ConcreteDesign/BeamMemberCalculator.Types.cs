using System;
using System.Collections.Generic;

namespace ConcreteDesign
{
    public partial class BeamMemberCalculator
    {
        /// <summary>
        /// A node of the frame: id, position (Position, Value = x, y), restraint codes per x, y and
        /// rotation (0 free, 1 fixed, 2 spring of PrescribedValues, 3/4 one-way contact), node state.
        /// The other names are the ones the reports and the analysis read.
        /// </summary>
        private class Segment
        {
            public int Id, IsActive = 1, IsInclined, Constrained;
            public string Mark = "";
            public double ConstraintDistance, ConstraintValue, Position, Value;
            public int[] LoadCodes = new int[4];
            public double[] PrescribedValues = new double[3];
            public int PointNo => Id;
            public int ResultCount => IsActive;
            public int PlanFlag => Constrained;
            public double X => Position;
            public double Y => Value;
            public double RadiusX => Position;
            public double RadiusY => Value;
            public double Easting => ConstraintDistance;
            public double Northing => ConstraintValue;
            public int[] RestraintCodes => LoadCodes;
            public int[] SupportTypes => LoadCodes;
            public double[] LoadValues => PrescribedValues;
            public int m_lNodeNo => Id;
            public int m_snSpringDir => IsInclined;
            public int m_nSpringMode => Constrained;
        }

        /// <summary>
        /// A member of the frame: end nodes, section (MaterialIndex), type code (last digit the end
        /// code, see BuildMemberStiffness), hinge records at its ends, direction cosines and length.
        /// </summary>
        private class Reach
        {
            public int Id, TypeCode, MaterialIndex, StartSection, EndSection, Label;
            public double Length, DirectionX, DirectionY;
            public int[] EndNodes = new int[2];
            public int SectionId => MaterialIndex;
            public int SectionIndex => MaterialIndex;
            public int WidthCode => MaterialIndex;
            public int LeftType => StartSection;
            public int RightType => EndSection;
            public int Station => Id;
            public double Width => Length;
            public double Adjustment => Length;
            public double DirectionZ => DirectionY;
            public int[] NodeIds => EndNodes;
            public int[] FaceIndexes => EndNodes;
            public int[] Offsets => EndNodes;
            public int m_lInitNodeNo => EndNodes[0];
            public int m_lTBeamNodeNo => EndNodes[1];
            public int m_lSectNo => MaterialIndex;
            public double m_dX => Length;
            public int[] m_plMasterSDOF => EndNodes;
        }

        /// <summary>
        /// A rectangular section of the members: modulus E, width b and depth (ThicknessA for the
        /// two marked kinds, else ThicknessB), with the area and second moments they give.
        /// </summary>
        private class Section
        {
            public int Number;
            public string Name = "";
            public double Modulus, Width, ThicknessA, ThicknessB;
            public string Remark => Name;
            public string Type => Name;
            public string Symbol => Name;
            public string Kind => Name;
            public double Dimension => Width;
            public double InertiaX => Modulus;
            public double Scale => Modulus;
            public double SectionArea => Width * ThicknessB;
            public double InertiaY => Width * ThicknessA * ThicknessA * ThicknessA / 12.0;
            public double InertiaZ => Width * ThicknessB * ThicknessB * ThicknessB / 12.0;
            public double PrimaryFactor => InertiaY;
            public double SecondaryFactor => InertiaZ;
            public string m_cMaterialNo => Name;
            public string m_cSectType => Name;
            public double m_dAreaM => SectionArea;
            public double m_dAreaT => ThicknessA * ThicknessB;
            public double m_dHeight => ThicknessB;
        }

        /// <summary>A hinge record: rotational spring (capacity) and ductility at a member end.</summary>
        private class Interval
        {
            public int Index;
            public string Name = "";
            public double Start, End;
            public int Number => Index;
            public double BaseValue => Start;
            public double Factor => End;
            public double Capacity => Start;
            public double Ductility => End;
        }

        /// <summary>A load case with its chains of member loads and node loads (-1: none).</summary>
        private class Label2
        {
            public int Index;
            public string Name = "";
            public int FirstMemberLoad = -1, FirstNodeLoad = -1;
            public int Number => Index;
            public string m_cName => Name;
            public int FirstLink => FirstMemberLoad;
            public int FirstSegment => FirstMemberLoad;
            public int FirstLoad => FirstNodeLoad;
        }

        /// <summary>
        /// A member load: type (1 point, 2 uniform/trapezoid part, 3 decreasing, 4 increasing,
        /// 5 point moment, 6 trapezoid), values at start and end, distances from the member start,
        /// angle of the load to the member normal (degrees).
        /// </summary>
        private class LinkRecord
        {
            public int MemberIndex, LoadType, Next = -1;
            public double StartValue, EndValue, StartDistance, EndDistance, Angle;
            public double Axis => Angle;
            public int OwnerIndex => MemberIndex;
            public int SectionNo => MemberIndex;
            public int Kind => LoadType;
            public double Width => StartValue;
            public double Height => EndValue;
            public double Value1 => StartValue;
            public double Value2 => EndValue;
            public double Start => StartDistance;
            public double End => EndDistance;
            public double ForceR => StartDistance;
            public double ForceV => EndDistance;
            public double Ratio => Angle;
        }

        /// <summary>A node load: kind 1 forces (x, y, moment), other kinds prescribed displacements.</summary>
        private class ReachRecord
        {
            public int NodeId, Kind = 1, Next = -1;
            public double ValueX, ValueY, ValueZ;
            public int PointNo => NodeId;
            public int Fixed => Kind;
            public double X => ValueX;
            public double Y => ValueY;
            public double Height => ValueZ;
        }
    }

    public partial class BeamMemberCalculator
    {
        /// <summary>Clears the messages and member states of an earlier analysis.</summary>
        private void ResetResults()
        {
            Errors.Clear();
            Intervals.Clear();
            cachedReach = -1;
        }
    }

    /// <summary>Severity of a message of the frame analysis.</summary>
    public enum ErrorSeverity { Info, Warning, Error }

    /// <summary>Where a message of the frame analysis comes from.</summary>
    public enum MessageCategory { Input, Analysis, Convergence }

    /// <summary>A message of the frame analysis.</summary>
    public class ErrorRecord
    {
        public string Message;
        public double Value;
        public ErrorSeverity Severity;
        public MessageCategory Category;

        public ErrorRecord(string message, ErrorSeverity severity) : this(message, 0d, severity, MessageCategory.Input)
        {
        }
        public ErrorRecord(string message, double value, ErrorSeverity severity, MessageCategory category)
        {
            Message = message;
            Value = value;
            Severity = severity;
            Category = category;
        }
    }

    /// <summary>What TryFindCrossing looks for along a member.</summary>
    public enum RootMethod { ZeroShear, ZeroMoment, ZeroSlope, AtPosition }

    /// <summary>End values and loads of one stretch of a member between load discontinuities.</summary>
    public class IntervalState
    {
        public double Start, End;
        public double StartShear, StartTorque, StartMoment, StartSlope, StartDeflection;
        public double EndShear, EndTorque, EndMoment, EndSlope, EndDeflection;
        public double PointLoad, UniformLoad, DecreasingLoad, IncreasingLoad, PointMoment, PointTorque, UniformTorque, DecreasingTorque, IncreasingTorque;
    }
}
