using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ConcreteDesign
{
    public partial class
    OptionsPanel : XtraUserControl
    {
        
		public class
		Point2D  // Point class for Rotation
		{
			public double X;
			public double Y;
			public Point2D() {}
			public Point2D(double x, double y) 
			{
				this.X=x;
				this.Y=y;
			}

			/// <summary>
			/// Returns a new point turned counterclockwise about the origin; this one is unchanged.
			/// </summary>
			public Point2D Rotate(double angleDegrees)
			{
			Point2D rotated=new Point2D();
			// (1,0) at 90 degrees gives about (0,1), not exactly.
			double cos = Math.Cos(angleDegrees * Math.PI / 180.0);
			double sin = Math.Sin(angleDegrees * Math.PI / 180.0);
			rotated.X = this.X * cos - this.Y * sin;
			rotated.Y = this.X * sin + this.Y * cos;
			return rotated;
			}
		}

		/// <summary>
		/// Bilingual text helper: a call carries its own texts (Russian first, English second) and
		/// gets the English one; a single text is returned as it is; a number is a string id.
		/// </summary>
		internal static class Lng
		{
			public static string S(string ru, string en) { return en; }
			public static string S(string text) { return text; }
			public static string S(int id) { return StringTable.GetFormat(id); }
		}

		[Serializable]
		private sealed class PointComparer
		{
			public static readonly PointComparer Instance = new PointComparer();

			/// <summary>Arguments swapped: the largest ratio (the governing check) comes first.</summary>
			internal int Compare(NamedValue first, NamedValue second) { return second.Value.CompareTo(first.Value); }
		}
    }
}
