using System;



namespace ConcreteDesign {
	public partial class AnchorBoltReportControl : DevExpress.XtraEditors.XtraUserControl
	{
		public class Point2D
		{
			public Point2D()
			{
			}
			public Point2D(double X, double Y)
			{
				this.X = X;
				this.Y = Y;
			}
			public double X;
			public double Y;
			/// <summary>
			/// Turns counterclockwise about the origin and returns a new point, leaving this one
			/// unchanged.
			/// </summary>
			public Point2D Rotate(double angle)
			{
				Point2D c = new Point2D();
				// Degrees to radians. Rotating (1,0) by 90 gives about (0,1); cos leaves a tiny
				// nonzero X.
				double a = Math.Cos(angle * Math.PI / 180d);
				double b = Math.Sin(angle * Math.PI / 180d);
				c.X = (X * a - Y * b);
				c.Y = (X * b + Y * a);
				return c;
			}
			public static int MapPointThroughQuad(Point2D point, Point2D first, Point2D second, Point2D third, out Point2D result)
			{
				double[] h = new double[3];
				double[] a = new double[3];
				double[] b = new double[3];
				double[] c = new double[3];
				double[] e = new double[3];
				h[0] = point.X;
				h[1] = point.Y;
				// A third component of 1 puts each point in homogeneous form.
				h[2] = 1.0;
				a[0] = first.X;
				a[1] = first.Y;
				a[2] = 1.0;
				b[0] = second.X;
				b[1] = second.Y;
				b[2] = 1.0;
				c[0] = third.X;
				c[1] = third.Y;
				c[2] = 1.0;
				int r = Geometry.MapPointThroughQuad(h, a, b, c, e);
				// Built from e whatever r reports.
				result = new Point2D(e[0], e[1]);
				return r;
			}
		}
	}
}
