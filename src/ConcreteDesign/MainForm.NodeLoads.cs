using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace ConcreteDesign
{
    public partial class MainForm : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        private void DrawForceArrow(double x, double y, double a, string s, double theta, int i)
        {
            Font font = Canvas.currentFont;
            // Mode0 highlights the load at firstIndex and Mode1 the one at lastIndex. The font
            // saved above must be restored at the end.
            if ((i == firstIndex && labelMode == LoadLabelMode.Mode0) || (i == lastIndex && labelMode == LoadLabelMode.Mode1)) {
                Canvas.SetColor(Color.Black);
                Canvas.SetFont(new Font("Arial", 8, System.Drawing.FontStyle.Bold));
            }
            else
                Canvas.SetColor(Color.DarkBlue);

            // Offset of the arrow's far end, baseSize/Scale long along theta; with theta = 0, dX =
            // 0 and dY = baseSize/Scale.
            float dX = (float)(baseSize / Scale * Math.Sin(theta * Math.PI / 180));
            float dY = (float)(baseSize / Scale * Math.Cos(theta * Math.PI / 180));
            // A positive value draws the arrow from the node. A negative one starts at the far end
            // (dX, -dY) and turns 180 degrees, so the arrow still ends at the node.
            if (a > 0) {
                Canvas.PlotArrow(baseSize / Scale, x, y, 90 - theta, true, ChartPainter.DrawMode.Millimeter);
            }
            else {
                Canvas.PlotArrow(baseSize / Scale, x + dX, y - dY, 270 - theta, true, ChartPainter.DrawMode.Millimeter);
            }

            float length = (float)(baseSize / Scale / 4);

            System.Drawing.PointF[] ptLine = new System.Drawing.PointF[5];
            ptLine[0].X = -length;
            ptLine[0].Y = 0;
            ptLine[1].X = -length + dX;
            ptLine[1].Y = -dY;
            ptLine[2].X = length + dX;
            ptLine[2].Y = -dY;
            ptLine[3].X = length;
            ptLine[3].Y = 0;
            ptLine[4].X = -length;
            ptLine[4].Y = 0;

            for (int k = 0; k < 5; k++) {/* перенос координат КЭ в окно просмотра */
                ptLine[k].X += (float)x;
                ptLine[k].Y += (float)y;
            }
            // Each arrow records two polygons under load index i: the arrow band here and its
            // label box below.
            AddPolygon(ptLine, 5, i);

            if (i == Frame.INodes.Count - 1) {
                Canvas.SetVAlign(StringAlignment.Near);
                Canvas.SetHAlign(StringAlignment.Far);
                Canvas.PlotText(x + dX, y - dY, ChartPainter.DrawMode.Millimeter, s, -90);
            }
            else {
                Canvas.SetVAlign(StringAlignment.Near);
                Canvas.SetHAlign(StringAlignment.Far);
                Canvas.PlotText(x + dX, y - dY, ChartPainter.DrawMode.Millimeter, s, -90);
            }/* пpовеpка попадания в обpасть видимости текста */
            // Measured with the current font, which is the bold one when this load is highlighted.
            System.Drawing.SizeF sizeS = Canvas.m_grNull.MeasureString(s, Canvas.currentFont);
            float hH = (float)(sizeS.Height / Scale);
            float wW = (float)(sizeS.Width / Scale);
            ptLine[0].X = 0;
            ptLine[0].Y = -dY;
            ptLine[1].X = 0;
            ptLine[1].Y = -wW - dY;
            ptLine[2].X = hH;
            ptLine[2].Y = -wW - dY;
            ptLine[3].X = hH;
            ptLine[3].Y = -dY;
            ptLine[4].X = 0;
            ptLine[4].Y = -dY;

            // With no canvas rotation, the label box is taken on the negative X side instead.
            if (Math.Abs(Canvas.theta) < 0.001) {
                ptLine[2].X = -hH;
                ptLine[3].X = -hH;
            }

            for (int k = 0; k < 5; k++) { /* перенос координат КЭ в окно просмотра */
                ptLine[k].X += (float)x;
                ptLine[k].Y += (float)y;
            }
            AddPolygon(ptLine, 5, i);
            Canvas.SetFont(font);
        }
        private void DrawMomentSymbol(double x, double y, double dA, string s, int i)
        {
            Font font = Canvas.currentFont;
            if ((i == firstIndex && labelMode == LoadLabelMode.Mode0) || (i == lastIndex && labelMode == LoadLabelMode.Mode1)) {
                Canvas.SetColor(Color.Black);
                Canvas.SetFont(new Font("Arial", 8, System.Drawing.FontStyle.Bold));
            }
            else
                Canvas.SetColor(Color.DarkBlue);

            float H = (float)(baseSize / Scale / 2.0);
            Canvas.PlotExtCircleArrow(x, y, H, -41, -139, ChartPainter.DrawMode.Millimeter);

            if (dA < 0)
                Canvas.PlotArc(0.6 * baseSize / Scale, x + H * Math.Cos(-0.4363323129985824), y + H * Math.Sin(-0.4363323129985824), 135, true, ChartPainter.DrawMode.Millimeter);
            else
                Canvas.PlotArc(0.6 * baseSize / Scale, x + H * Math.Cos(-2.705260340591211), y + H * Math.Sin(-2.705260340591211), 45, true, ChartPainter.DrawMode.Millimeter);

            System.Drawing.PointF[] ptLine = new System.Drawing.PointF[5];
            ptLine[0].X = -H; ptLine[0].Y = 0;
            ptLine[1].X = -H; ptLine[1].Y = -H;
            ptLine[2].X = +H; ptLine[2].Y = -H;
            ptLine[3].X = +H; ptLine[3].Y = 0;
            ptLine[4].X = -H; ptLine[4].Y = 0;
            for (int j = 0; j < 5; j++) {/* перенос координат КЭ в окно просмотра */
                ptLine[j].X += (float)x;
                ptLine[j].Y += (float)y;
            }
            AddPolygon(ptLine, 5, i);

            Canvas.SetVAlign(StringAlignment.Near);
            Canvas.SetHAlign(StringAlignment.Near);
            Canvas.PlotText(x, y - H, ChartPainter.DrawMode.Millimeter, s, -90);

            System.Drawing.SizeF sizeS = Canvas.m_grNull.MeasureString(s, Canvas.currentFont);
            float hH = (float)(sizeS.Height / Scale);
            float wW = (float)(sizeS.Width / Scale);/* пpовеpка попадания в обpасть видимости текста */
            ptLine[0].X = hH; ptLine[0].Y = -H;
            ptLine[1].X = hH; ptLine[1].Y = -wW - H;
            ptLine[2].X = 0; ptLine[2].Y = -wW - H;
            ptLine[3].X = 0; ptLine[3].Y = -H;
            ptLine[4].X = hH; ptLine[4].Y = -H;
            for (int j = 0; j < 5; j++)
            {/* перенос координат КЭ в окно просмотра */
                ptLine[j].X += (float)x;
                ptLine[j].Y += (float)y;
            }
            AddPolygon(ptLine, 5, i);
            Canvas.SetFont(font);
        }
        private void DrawNodeLoads(int caseLoad, int iBeam)
        {
            // Reset so the highlight follows firstIndex.
            labelMode = LoadLabelMode.Mode0;
            // With no load cases nothing is drawn, and ICase[caseLoad] is never read.
            if (Frame.ICase.Count == 0)
                return;
            System.Drawing.Pen penRed = new System.Drawing.Pen(Color.DarkBlue, 2.0f);
            System.Drawing.Pen pen = new System.Drawing.Pen(Color.DarkBlue, 2.0f);

            // Loads are matched by node number m_nr, not by the position iBeam.
            int ni = Frame.INodes[iBeam].m_nr;
            // Rotation is reset absolutely before the origin is moved to the node, with z negated.
            Canvas.PlotXCRotate(0, ChartPainter.DrawMode.Absolute);/* перенос окна просмотра в центpальный узел */
            Canvas.PlotXCOffset(Frame.INodes[iBeam].m_x, -Frame.INodes[iBeam].m_z);

            System.Collections.Generic.List<GalveZo.INodeLoad> lNodeLoad = Frame.ICase[caseLoad].INodeLoad;
            for (int j = 0; j < lNodeLoad.Count; j++) {
                if (lNodeLoad[j].m_node_nr == ni) {
                    double th = 0;
                    GalveZo.INode nod = Frame.INodes[iBeam];
                    double dx = nod.m_dx;
                    double dz = nod.m_dz;
                    double L = Math.Sqrt(Math.Pow(dx, 2) + Math.Pow(dz, 2));
                    if (Math.Abs(L) > 0.001)
                    {
                        double cs = dx / L,
                               sn = -dz / L;
                        // Direction angle of the node in degrees. Acos gives only 0..180, so a
                        // negative sine mirrors it to 360 - th; for example, dx = 0 and dz = 1
                        // give cs = 0, sn = -1, th = 90, then 270. When the length is 0.001 or
                        // less, th stays 0.
                        th = Math.Acos(cs) * 180 / Math.PI;
                        if (sn < 0)
                            th = 360 - th;
                    }
                    if (j == firstIndex)
                        Canvas.SetPen(pen);
                    else
                        Canvas.SetPen(penRed);
                    // Components of 0.001 or less are not drawn.
                    if (Math.Abs(lNodeLoad[j].m_Fx) > 0.001) {
                        // Rotations are relative, so each one is undone right after drawing to
                        // bring the view back to th = 0 for the next component.
                        Canvas.PlotXCRotate(-90 + th, ChartPainter.DrawMode.Millimeter);
                        string sX = string.Format("P={0:f2} Х", Math.Abs(lNodeLoad[j].m_Fx));
                        DrawForceArrow(0, 0, lNodeLoad[j].m_Fx, sX, 0, j);
                        Canvas.PlotXCRotate(90 - th, ChartPainter.DrawMode.Millimeter);
                    }
                    if (Math.Abs(lNodeLoad[j].m_Fz) > 0.001) {
                        Canvas.PlotXCRotate(th, ChartPainter.DrawMode.Millimeter);
                        string sY = string.Format("P={0:f2} Х", Math.Abs(lNodeLoad[j].m_Fz));
                        // Fz is passed with its sign flipped, so positive Fz draws the opposite
                        // way from positive Fx.
                        DrawForceArrow(0, 0, -lNodeLoad[j].m_Fz, sY, 0, j);
                        Canvas.PlotXCRotate(-th, ChartPainter.DrawMode.Millimeter);
                    }
                    if (Math.Abs(lNodeLoad[j].m_M) > 0.001) {
                        string sM = string.Format("M={0:f2}", Math.Abs(lNodeLoad[j].m_M));
                        DrawMomentSymbol(0, 0, lNodeLoad[j].m_M, sM, j);
                    }
                }
            }
        }
    }
}
