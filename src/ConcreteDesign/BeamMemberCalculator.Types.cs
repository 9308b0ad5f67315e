using System;
using System.Collections.Generic;

namespace ConcreteDesign
{
    public partial class BeamMemberCalculator
    {
        /// <summary>A node of the frame: position, restraints, prescribed displacements and node loads.</summary>
        private class Segment
        {
            public int Id, PointNo, IsActive = 1, IsInclined, Constrained, ResultCount, PlanFlag;
            public string Mark = "";
            public double X, Y, Easting, Northing, RadiusX, RadiusY, ConstraintDistance, ConstraintValue, Position, Value;
            public int[] RestraintCodes = new int[3], SupportTypes = new int[3], LoadCodes = new int[3];
            public double[] PrescribedValues = new double[3], LoadValues = new double[3];
            public int m_lNodeNo => Id;
            public int m_snSpringDir => IsInclined;
            public int m_nSpringMode => Constrained;
        }

        /// <summary>A member of the frame: end nodes, section, direction cosines and length.</summary>
        private class Reach
        {
            public int Id, TypeCode, MaterialIndex, StartSection, EndSection, SectionId, SectionIndex, Label, LeftType, RightType, WidthCode, Station;
            public double Length, DirectionX, DirectionY, Width, Adjustment;
            public int[] EndNodes = new int[2], Offsets = new int[2], FaceIndexes = new int[2];
            public double DirectionZ => DirectionY;
            public int[] NodeIds => EndNodes;
            public int m_lInitNodeNo => EndNodes[0];
            public int m_lTBeamNodeNo => EndNodes[1];
            public int m_lSectNo => SectionId;
            public double m_dX => Length;
            public int[] m_plMasterSDOF => Offsets;
        }

        /// <summary>A section/material of the frame members.</summary>
        private class Section
        {
            public int Number, Dimension;
            public string Name = "", Remark = "", Type = "", Symbol = "", Kind = "";
            public double Modulus, Width, ThicknessA, ThicknessB, InertiaX, InertiaY, InertiaZ, SectionArea, Scale, PrimaryFactor, SecondaryFactor;
            public string m_cMaterialNo => Name;
            public string m_cSectType => Type;
            public double m_dAreaM => SectionArea;
            public double m_dAreaT => ThicknessA * ThicknessB;
            public double m_dHeight => ThicknessB;
        }

        /// <summary>A hinge capacity: moment capacity and ductility at a member end.</summary>
        private class Interval
        {
            public int Index, Number;
            public string Name = "";
            public double Start, End, BaseValue, Factor;
            public double Capacity => Start;
            public double Ductility => End;
        }

        /// <summary>A load case.</summary>
        private class Label2
        {
            public int Index;
            public string Name = "";
            /// <summary>First member load and first node load of the case (-1: none).</summary>
            public int FirstMemberLoad = -1, FirstNodeLoad = -1;
            public int Number => Index;
            public string m_cName => Name;
            public int FirstLink => FirstMemberLoad;
            public int FirstSegment => FirstMemberLoad;
            public int FirstLoad => FirstNodeLoad;
        }

        /// <summary>A member load of a load case (a linked list per case through Next).</summary>
        private class LinkRecord
        {
            public int MemberIndex, LoadType, Axis, Kind, Next = -1, OwnerIndex, SectionNo;
            public double StartValue, EndValue, StartDistance, EndDistance, Angle, Start, End, Width, Height, ForceR, ForceV, Ratio, Value1, Value2;
        }

        /// <summary>A node load of a load case (a linked list per case through Next).</summary>
        private class ReachRecord
        {
            public int NodeId, Kind, Next = -1, PointNo, Fixed;
            public double ValueX, ValueY, ValueZ, X, Y, Height;
        }
    }

    public partial class BeamMemberCalculator
    {
        /// <summary>Clears the messages and member states of an earlier analysis.</summary>
        private void ResetResults()
        {
            Errors.Clear();
            Intervals.Clear();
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
