using System;

namespace ConcreteDesign
{
	/// <summary>
	/// A vertex of a section contour. The code names the two coordinates in two ways: (Y, Z) for
	/// contours built by SectionCatalog (Y across, Z up) and (X, Y) for contours built by CProfdata
	/// and the section solver (X across, Y up). X, X2, x, xvert and h always give the horizontal value,
	/// Z, Y2, y, yvert, k and w the vertical one; Y follows the naming the point was written in.
	/// </summary>
	[Serializable]
	public class ContourPoint
	{
		private double across;
		private double up;
		private bool yIsUp;

		/// <summary>Point kind: 0 for a plain contour vertex.</summary>
		public int Kind;
		public int Flag;

		public ContourPoint() { }

		public ContourPoint(double across, double up)
		{
			this.across = across;
			this.up = up;
		}

		public double X { get { return across; } set { across = value; yIsUp = true; } }
		public double Z { get { return up; } set { up = value; yIsUp = false; } }
		public double Y
		{
			get { return yIsUp ? up : across; }
			set { if (yIsUp) up = value; else across = value; }
		}

		public double X2 { get { return across; } set { X = value; } }
		public double Y2 { get { return up; } set { up = value; yIsUp = true; } }
		public double xvert { get { return across; } set { across = value; } }
		public double yvert { get { return up; } set { up = value; } }
		public double w { get { return up; } set { up = value; } }
		public double h { get { return across; } set { across = value; } }
		public double k { get { return up; } set { up = value; } }
		public double x { get { return across; } set { across = value; } }
		public double y { get { return up; } set { up = value; } }
		public int Typ { get { return Kind; } set { Kind = value; } }

		/// <summary>Horizontal coordinate, whatever naming the point was written in.</summary>
		public double Across { get { return across; } }
		/// <summary>Vertical coordinate, whatever naming the point was written in.</summary>
		public double Up { get { return up; } }
		/// <summary>True when the point was written as (X, Y), so that Y is the vertical value.</summary>
		public bool YIsUp { get { return yIsUp; } }

		/// <summary>A point in the same naming as like.</summary>
		public static ContourPoint Create(double across, double up, bool yIsUp)
		{
			ContourPoint point = new ContourPoint(across, up);
			point.yIsUp = yIsUp;
			return point;
		}

		public ContourPoint Clone()
		{
			return (ContourPoint)MemberwiseClone();
		}
	}
}
