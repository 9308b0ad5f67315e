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
    }
}
