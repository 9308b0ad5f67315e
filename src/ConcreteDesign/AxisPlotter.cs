using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;


namespace ConcreteDesign
{
    /// <summary>
    /// Draws both chart axes with tick marks and scaled labels. Positions are in chart units and
    /// are mapped to pixels through pointTransform.
    /// </summary>
    class AxisPlotter
    {
        public CoordinateMapper pointTransform = new CoordinateMapper();
        public CoordinateMapper CoordinateMapper { get { return pointTransform; } }
       
        float xf, yf;
        ChartDrawer chartDrawer = new ChartDrawer();

        public AxisPlotter() { }
        /// <summary>
        /// Picks the range value nearest zero: the minimum when the range is all positive, the
        /// maximum when it is all negative, otherwise 0. This assumes index 0 holds the lower
        /// bound.
        /// </summary>
        void SetOrigin(List<double> rangeX, List<double> rangeY)
        {
            yf = (float)((rangeY[0] > 0) ? rangeY[0] : (rangeY[1] < 0) ? rangeY[1] : 0);
            xf = (float)((rangeX[0] > 0) ? rangeX[0] : (rangeX[1] < 0) ? rangeX[1] : 0);

        }

        public void DrawAxes(Graphics g, List<double> rangeX, List<double> rangeY, List<int> numberXYAxes,
            List<string> listXMarkings, List<string> listYMarkings, List<float> XYRotationAxes)
        {

            Pen active_p = new Pen(Color.Black, 1.0f), passive_p = new Pen(Color.Black, 0.5f);

            Font f = new Font("Arial", 7.0f);
            string s;
            float x = 0;

            float y = 0;

            PointF P, P2;
            SolidBrush drawBrush = new SolidBrush(Color.Black);
            SizeF pageSize = new SizeF(50, 50);
            PointF p0 = pointTransform.Offset;
            SetOrigin(rangeX, rangeY);
            x = xf;
            y = yf;

            P = new PointF((float)rangeX[0], y);
            P2 = new PointF((float)rangeX[1], y);
            g.DrawLine(active_p, pointTransform.Apply(P), pointTransform.Apply(P2));

            // The step is the range width divided by the tick count, so 0..10 with 5 ticks gives 2.
            float inc_x = (P2.X - P.X) / numberXYAxes[0];

            float x11 = (float)rangeX[0];

            while ((float)x11 <= (float)rangeX[1])
            {

                P = new PointF(x11, y + 0.1f);
                P2 = new PointF(x11, y - 0.1f);
                g.DrawLine(active_p, pointTransform.Apply(P), pointTransform.Apply(P2));
                // The label shows position times the axis scale factor. The "E00" format has no
                // mantissa decimals, so 2·1e-5 prints as "2E-005".
                float DD = (x11 * XYRotationAxes[0]);

                s = DD.ToString("E00");
                P2 = new PointF(P2.X - 0.3f, P2.Y - 0.2f);
                g.DrawString(s, f, drawBrush, pointTransform.Apply(P2));
                x11 += inc_x;
            }
            // listYMarkings[0] captions the horizontal axis and listYMarkings[1] the vertical one.
            // The caption is placed relative to the last tick label.
            P2 = new PointF(P2.X - 2, y - 1);
            g.DrawString(listYMarkings[0], f, drawBrush, pointTransform.Apply(P2));

            float y11 = (float)rangeY[0];
            float y22 = (float)rangeY[1];

            P = new PointF(x, y11); P2 = new PointF(x, y22);
            g.DrawLine(active_p, pointTransform.Apply(P), pointTransform.Apply(P2));
            // Same step rule as the X axis: the Y range height divided by the tick count.
            float inc_y = (P2.Y - P.Y) / numberXYAxes[1];

            while ((float)y11 <= y22)
            {
                P = new PointF(x + 0.1f, y11);
                P2 = new PointF(x - 0.1f, y11);
                g.DrawLine(active_p, pointTransform.Apply(P), pointTransform.Apply(P2));

                float DD = (y11 * XYRotationAxes[1]);
                s = DD.ToString("E00");
                P = new PointF(P.X + 0.2f, P.Y + 0.2f);
                g.DrawString(s, f, drawBrush, pointTransform.Apply(P));
                y11 += inc_y;
            }

            // The rotated caption sits at a third of the last tick label's height.
            P2 = new PointF(x - 1.5f, P.Y / 3);
            chartDrawer.DrawRotatedText(g, pointTransform.Apply(P2), f, listYMarkings[1]);

        }
    }
}
