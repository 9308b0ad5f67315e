using System;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.XtraBars;

namespace ConcreteDesign {
	public partial class WallDesignPanel {
	
		/// <summary>
		/// Point in the plane. Rotate returns a new point turned counterclockwise by degrees; 90
		/// maps (1, 0) to about (0, 1).
		/// </summary>
		public class PlanePoint {
			public double X, Y;		// (x y)
			public PlanePoint() {}
			public PlanePoint(double X, double Y) {
				this.X = X;
				this.Y = Y;
			}
			
			
			public PlanePoint Rotate(double angle) {
				
				PlanePoint pt = new PlanePoint();
				double cosA = Math.Cos(angle * Math.PI / 180.0);
				double sinA = Math.Sin(angle * Math.PI / 180.0);
				pt.X = X * cosA - Y * sinA;
				pt.Y = X * sinA + Y * cosA;		// y = X.sinA + Y.cosA.
				return pt;
			}
		}


	}
	
}
