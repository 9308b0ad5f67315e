using System;

namespace ConcreteDesign
{
	/// <summary>
	/// A straight thin-walled plate element of a steel section, from (StartY, StartZ) to (EndY,
	/// EndZ) with thickness Thickness, used for the torsion constant and the classification. The
	/// classification stores its result on the element: Stress is the c/t ratio, Load the limit of
	/// the class, Position the element number and Factor the stress kind index.
	/// ContourSegment is another name of this class.
	/// </summary>
	[Serializable]
	public class Arc
	{
		public SegmentKind Kind;
		public double Thickness;
		public double StartY;
		public double StartZ;
		public double EndY;
		public double EndZ;

		public double Stress;
		public double Load;
		public LoadEntryKind addition_type;
		public double Factor;
		public double Position;

		public Arc() { }

		public Arc(SegmentKind kind, double thickness, double startY, double startZ, double endY, double endZ)
		{
			Kind = kind;
			Thickness = thickness;
			StartY = startY;
			StartZ = startZ;
			EndY = endY;
			EndZ = endZ;
		}

		public Arc(Arc other)
		{
			Kind = other.Kind;
			Thickness = other.Thickness;
			StartY = other.StartY;
			StartZ = other.StartZ;
			EndY = other.EndY;
			EndZ = other.EndZ;
			Stress = other.Stress;
			Load = other.Load;
			addition_type = other.addition_type;
			Factor = other.Factor;
			Position = other.Position;
		}

		/// <summary>Length of the element's centre line.</summary>
		public double Length
		{
			get { return Math.Sqrt((EndY - StartY) * (EndY - StartY) + (EndZ - StartZ) * (EndZ - StartZ)); }
		}

		/// <summary>Width c of the element (EN 1993-1-1, Table 5.2), equal to its length.</summary>
		public double Width { get { return Length; } }
	}
}
