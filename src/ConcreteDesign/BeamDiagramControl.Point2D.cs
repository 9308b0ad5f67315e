using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ConcreteDesign
{
    public partial class BeamDiagramControl : XtraUserControl
    {
        public class Point2D
        {
            public double X;
            public double Y;

            public Point2D()
            { }

            public Point2D(double x, double y)
            {
                this.X = x;
                this.Y = y;
            }

            /// <summary>
            /// Angle is in degrees; a positive angle turns +X toward +Y. Returns a new point and
            /// leaves this one unchanged. Example: (1, 0) at 90 gives (about 6e-17, 1), not an
            /// exact zero.
            /// </summary>
            public BeamDiagramControl.Point2D Rotate(double angle)
            {
                BeamDiagramControl.Point2D result = new BeamDiagramControl.Point2D();
                double num = Math.Cos(angle * 3.1415926535897931 / 180.0);
                double num2 = Math.Sin(angle * 3.1415926535897931 / 180.0);
                result.X = this.X * num - this.Y * num2;
                result.Y = this.X * num2 + this.Y * num;
                return result;
            }

            public static int MapPointThroughQuad(BeamDiagramControl.Point2D point, BeamDiagramControl.Point2D corner1, BeamDiagramControl.Point2D corner2, BeamDiagramControl.Point2D corner3, out BeamDiagramControl.Point2D mapped)
            {
                double[] array = new double[3];
                double[] array2 = new double[3];
                double[] array3 = new double[3];
                double[] array4 = new double[3];
                double[] array5 = new double[3];
                array[0] = point.X;
                array[1] = point.Y;
                // Each point gets a third component of 1 before it is passed to the helper.
                array[2] = 1.0;
                array2[0] = corner1.X;
                array2[1] = corner1.Y;
                array2[2] = 1.0;
                array3[0] = corner2.X;
                array3[1] = corner2.Y;
                array3[2] = 1.0;
                array4[0] = corner3.X;
                array4[1] = corner3.Y;
                array4[2] = 1.0;
                int result = Geometry.MapPointThroughQuad(array, array2, array3, array4, array5);
                // Only the first two output components are read, and mapped is set whatever status
                // the helper returns.
                BeamDiagramControl.Point2D mappedPoint = new BeamDiagramControl.Point2D(array5[0], array5[1]);
                mapped = mappedPoint;
                return result;
            }
        }
    }
}
