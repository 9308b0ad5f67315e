using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Drawing.Imaging;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraBars.Ribbon;
using System.Windows.Forms;

namespace ConcreteDesign
{
    public partial class MainForm : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        //////////////////////////////////////////////////
        //Preview of single beam or node
        public void DrawDiagram(Graphics gr, double xedge, double yedge, double Wtot, double Htot, DrawMode mode, Orientation2 style)
        {
            MinX = 999999.0; MaxX = -999999.0; MinY = 999999.0; MaxY = -999999.0;
            Mode = mode;
            DiagramOrientation = style;
            filledShapes.Clear();
            Scale = 9e10;
            if (Frame.INodes != null)
            {
                for (int i = 0; i < Frame.INodes.Count; ++i)
                {
                    MaxX = Math.Max(MaxX, Frame.INodes[i].m_x);
                    MinX = Math.Min(MinX, Frame.INodes[i].m_x);
                    MaxY = Math.Max(MaxY, Frame.INodes[i].m_z);
                    MinY = Math.Min(MinY, Frame.INodes[i].m_z);
                }
            }
            if (style == Orientation2.Horizontal2)
            {
                MaxY = 0.2 * (MaxX - MinX);
                MinY = -0.15 * (MaxX - MinX);
            }
            else
            {
                MaxX = 0.15 * (MaxY - MinY);
                MinX = -0.1 * (MaxY - MinY);
            }
            double xborder = 20, xtbl = 20, yborder = 80, ytbl = 10;
            if (style == Orientation2.Vertical2)
            {
                xborder = 120; xtbl = 20; yborder = 100; ytbl = 20;
            }
            else if (style == Orientation2.Horizontal2)
            {
                xborder = 120; xtbl = 100; yborder = 100; ytbl = 20;
            }
            // With no nodes or a single point, the method returns before Canvas is replaced, so
            // nothing is drawn.
            if (Math.Abs(MaxX - MinX) < 0.01 && Math.Abs(MaxY - MinY) < 0.01) return;
            // Scale starts at 9e10 so the tighter axis decides. For example, width 800 minus
            // borders 120 and 100 leaves 580; over a 1000 span that gives 0.58.
            if (Math.Abs(MaxX - MinX) > 0.01) Scale = Math.Min((Wtot - xborder - xtbl) / (MaxX - MinX), Scale);
            if (Math.Abs(MaxY - MinY) > 0.01) Scale = Math.Min((Htot - yborder - ytbl) / (MaxY - MinY), Scale);
            // Borders larger than the page give a zero or negative scale, which stops drawing.
            if (Scale <= 0) return;
            // The drawing is centred in the space left after the borders. Y adds MaxY because z
            // grows upwards on the page.
            OriginX = (xborder - MinX * Scale) + (Wtot - xborder - xtbl - (MaxX - MinX) * Scale) / 2;
            OriginY = (yborder + MaxY * Scale) + (Htot - yborder - ytbl - (MaxY - MinY) * Scale) / 2;
            Canvas = new ChartPainter(gr);
            graphics = gr;
            Canvas2 = gr;
            Canvas.SetOrigin(OriginX, OriginY);
            Canvas.SetScale(Scale);
            Canvas.SetFont(new Font(StringTable.GetFormat(62045), 8f, FontStyle.Regular));
            Canvas.SetLineAlignment(StringAlignment.Near); Canvas.SetAlignment(StringAlignment.Center);
            // Each pass paints over the previous one, so beams lie under loads, loads under nodes,
            // and dimensions go last.
            for (int ib = 0; ib < Frame.IBeam.Count; ib++) DrawBeam(ib, false, false);
            for (int ib = 0; ib < Frame.IBeam.Count; ib++) DrawBeamLoads(Frame.current_case, ib);
            for (int ib = 0; ib < Frame.INodes.Count; ib++) DrawNodeLoads(Frame.current_case, ib);
            for (int i = 0; i < Frame.INodes.Count; ++i)
            {
                DrawNode(i);
                Canvas.SetRotation(0.0, ChartPainter.DrawMode.Degrees);
            }
            for (int i = 0; i < Frame.IBeam.Count; ++i)
            {
                int n1 = FindNodeIndex(Frame.IBeam[i].m_from);
                double x1 = Frame.INodes[n1].m_x, z1 = Frame.INodes[n1].m_z;
                int n2 = FindNodeIndex(Frame.IBeam[i].m_to);
                double x2 = Frame.INodes[n2].m_x, z2 = Frame.INodes[n2].m_z;
                if (style == Orientation2.Horizontal2)
                {
                    DrawDimension(x1, MinY, x2, MinY, DragHandle.Dimension);
                }
                else
                {
                    DrawDimension(MaxX, z1, MaxX, z2, DragHandle.Dimension);
                }
            }
        }
        private void DrawBeam(int i2, bool greyed, bool fixedPosition)
        {
            Pen W_pen;
            if (greyed)
            {
                W_pen = new Pen(Color.LightGray, 0);
            }
            else if (i2 == DefaultBeam && !fixedPosition && AppConstants.MainForm.Mode == DrawMode.Active)
            {
                W_pen = new Pen(Color.Black, 2);
            }
            else
            {
                W_pen = new Pen(Color.DarkBlue, 0);
            }

            int n1 = FindNodeIndex(Frame.IBeam[i2].m_from), n2 = FindNodeIndex(Frame.IBeam[i2].m_to);
            int itype = Frame.IBeam[i2].m_type;
            if (n1 == -1 || n2 == -1) return;

                    double x1 = Frame.INodes[n1].m_x, z1 = Frame.INodes[n1].m_z;
                    double x2 = Frame.INodes[n2].m_x, z2 = Frame.INodes[n2].m_z;
                    double diffx = x2 - x1;
                    double diffz = z2 - z1;
                    double length = Math.Sqrt(Math.Pow(diffx, 2) + Math.Pow(diffz, 2));
                    // Zero-length beams are skipped to avoid dividing by zero below.
                    if (Math.Abs(length) < 1e-3) return;
                    double cosa = diffx / length;
                    double sina = -diffz / length;
                    double angle = Math.Acos(cosa) * 180 / Math.PI;
                    // Acos only covers 0..180 degrees, so the sine sign extends it to 0..360. A
                    // beam going straight up (diffx 0, diffz 5) gets 360 - 90 = 270.
                    if (sina < 0.0) angle = 360.0 - angle;
                    if (!fixedPosition)
                    {
                        Canvas.SetRotation(angle, ChartPainter.DrawMode.Degrees);
                        Canvas.Translate(x1, -z1);
                    }
                    Canvas.SetPen(new Pen(Brushes.Red, 1));
                    Canvas.DrawLine(0.0, 0.0, length, 0.0, ChartPainter.DrawMode.Millimeter);
                    double WXB, WXE;
                    // Dividing by Scale keeps node and beam sizes constant on the page whatever
                    // the frame size.
                    WXB = WXE = NodeSize / Scale;
                    float WY = (float)(BeamWidth / Scale);
                    double WX2 = 2f * WY;
                    double WXe = 4 * WX2;
                    // Types beyond ±100 reserve WXe at each end for the zigzag break mark. Types
                    // 101 and 102 add another WXe at the start, and 101 and -102 add one at the
                    // end, for the arc.
                    if (Math.Abs(itype) > 100)
                    {
                        WXB += WXe;
                        WXE += WXe;
                    }
                    // Types 3, 13, 23 and 103, and the negative 2 family, get a hinge circle at
                    // the start. The positive 2 and 3 families get one at the end, so the 3 family
                    // is hinged at both ends.
                    if (itype == 3 || itype == 13 || itype == 23 || itype == 103 || itype == -2 || itype == -12 || itype == -22 || itype == -102)
                    {
                        WXB += WX2;
                    }
                    if (itype == 2 || itype == 12 || itype == 22 || itype == 102 || itype == 3 || itype == 13 || itype == 23 || itype == 103)
                    {
                        WXE += WX2;
                    }
                    if (itype == 101 || itype == 102) WXB += WXe;
                    if (itype == 101 || itype == -102) WXE += WXe;
                    // The fifth point repeats the first to close the outline. Later uses take only
                    // the first four points.
                    PointF[] LL = new PointF[5];
                    LL[0].X = (float)WXB; LL[0].Y = WY;
                    LL[1].X = (float)(length - WXE); LL[1].Y = WY;
                    LL[2].X = (float)(length - WXE); LL[2].Y = -WY;
                    LL[3].X = (float)WXB; LL[3].Y = -WY;
                    LL[4].X = LL[0].X; LL[4].Y = LL[0].Y;
                    Canvas.SetFillColor(Color.LightGray);
                    Canvas.FillPolygon(LL, 5, ChartPainter.DrawMode.Millimeter);
                    float shade = 0.8f * WY;
                    Pen hidden_pen = new Pen(Brushes.WhiteSmoke, 1), shown_pen = new Pen(Brushes.Gray, 1);
                    if (diffz < 0)
                    {
                        Canvas.SetPen(hidden_pen);
                        Canvas.DrawLine(0.0, shade, length, shade, ChartPainter.DrawMode.Millimeter);
                        Canvas.SetPen(shown_pen);
                        Canvas.DrawLine(0.0, -shade, length, -shade, ChartPainter.DrawMode.Millimeter);
                    }
                    else
                    {
                        Canvas.SetPen(shown_pen);
                        Canvas.DrawLine(0.0, shade, length, shade, ChartPainter.DrawMode.Millimeter);
                        Canvas.SetPen(hidden_pen);
                        Canvas.DrawLine(0.0, -shade, length, -shade, ChartPainter.DrawMode.Millimeter);
                    }
                    // The outline is drawn after the fill and shade lines so it stays on top.
                    Canvas.SetPen(W_pen);
                    Canvas.DrawPolygon(LL, 5, ChartPainter.DrawMode.Millimeter);
                    Canvas.SetFillColor(Color.WhiteSmoke);
                    if (itype == 3 || itype == 13 || itype == 23 || itype == 103 || itype == -2 || itype == -12 || itype == -22 || itype == -102)
                    {
                        Canvas.DrawPie(WXB, 0.0, WX2, ChartPainter.DrawMode.Millimeter);
                        Canvas.DrawArc(WXB, 0.0, WX2, ChartPainter.DrawMode.Millimeter);
                    }
                    if (itype == 2 || itype == 12 || itype == 22 || itype == 102 || itype == 3 || itype == 13 || itype == 23 || itype == 103)
                    {
                        Canvas.DrawPie(length - WXE, 0.0, WX2, ChartPainter.DrawMode.Millimeter);
                        Canvas.DrawArc(length - WXE, 0.0, WX2, ChartPainter.DrawMode.Millimeter);
                    }
                    if (Math.Abs(itype) > 100)
                    {
                        LL[0].X = (float)WX2;
                        LL[0].Y = 0.0f; LL[1].X = (float)(WX2 + WXe / 4);
                        LL[1].Y = (float)(-WXe * 3 / 4);
                        LL[2].X = (float)(WX2 + 3 * WXe / 4);
                        LL[2].Y = (float)(WXe * 3 / 4);
                        LL[3].X = (float)(WX2 + WXe);
                        LL[3].Y = 0.0f;
                        Canvas.DrawPolyline(LL, 4, ChartPainter.DrawMode.Millimeter);
                        if (itype == 101 || itype == 102)
                        {
                            Canvas.DrawArc((float)(WX2 + 1.5 * WXe), 0.0, WXe / 2, -180, 0, ChartPainter.DrawMode.Millimeter);
                        }
                        if (itype == 101 || itype == -102)
                        {
                            Canvas.DrawArc((float)(length - WXE + 0.5 * WXe), 0.0, WXe / 2, -180, 0, ChartPainter.DrawMode.Millimeter);
                        }
                        LL[0].X = (float)(length - WXE); if (itype == 101 || itype == -102) LL[0].X += (float)WXe; LL[0].Y = 0.0f;
                        LL[1].X = (float)(LL[0].X + WXe / 4); LL[1].Y = (float)(WXe * 3 / 4);
                        LL[2].X = (float)(LL[0].X + 3 * WXe / 4); LL[2].Y = (float)(-WXe * 3 / 4);
                        LL[3].X = (float)(LL[0].X + WXe); LL[3].Y = 0.0f;
                        Canvas.DrawPolyline(LL, 4, ChartPainter.DrawMode.Millimeter);
                    }
                    int iprof = FindProfileIndex(Frame.IBeam[i2].m_prof);
                    if (iprof == -1) return;
                    if (Frame.IProfile[iprof].m_materialtype == 0)
                    {
                        GalveZo.IBeamGroup IB_group = Frame.IBeam[i2].m_group;
                        n1 = FindNodeIndex(Frame.IBeam[i2].m_from);
                        n2 = FindNodeIndex(Frame.IBeam[i2].m_to);
                        double xk = Frame.INodes[n1].m_x, zk = Frame.INodes[n1].m_z;
                        double xm = Frame.INodes[n2].m_x, zm = Frame.INodes[n2].m_z;
                        double distx = xm - xk, distz = zm - zk;
                        double distleavethis = 0.0, distx1 = 0.0, distz1 = 0.0;
                        if (Math.Abs(distx) > 0.0 || Math.Abs(distz) > 0.0)
                        {
                            distleavethis = Math.Sqrt(distx * distx + distz * distz);
                            // Clamping keeps rounding error from pushing the direction cosines
                            // beyond ±1.
                            distx1 = Math.Min(1.0, Math.Max(-1.0, distx / distleavethis));
                            distz1 = Math.Min(1.0, Math.Max(-1.0, distz / distleavethis));
                        }

                        double[,] K = new double[6, 6];
                        double[] force = new double[6], high = new double[6];
                        MatrixMath2.FrameKmatrix(distz1, distx1, K);
                        double beamtop = 0;
                        int j;
                        for (int i8 = 0; i8 < IB_group.m_nrs.Count; ++i8)
                        {
                            int naprej = FindBeamIndex(IB_group.m_nrs[i8]);
                            if (naprej != -1 && naprej != i2)
                            {
                                n1 = FindNodeIndex(Frame.IBeam[naprej].m_from);
                                n2 = FindNodeIndex(Frame.IBeam[naprej].m_to);
                                high[0] = Frame.INodes[n1].m_x - xk;
                                high[1] = Frame.INodes[n1].m_z - zk;
                                high[3] = Frame.INodes[n2].m_x - xk;
                                high[4] = Frame.INodes[n2].m_z - zk;
                                // Only force[0] and force[3] are read, as the positions of the
                                // other member's ends along this beam. Starting from 0, beamtop
                                // never becomes positive.
                                MatrixMath2.MatrixAPB(K, high, force, 6, 6);
                                beamtop = Math.Min(beamtop, force[0]);
                                beamtop = Math.Min(beamtop, force[3]);
                            }
                        }
                        List<double> PBremains = renewSC(i2);
                        // Marks are cumulative offsets from beamtop. For example, beamtop -4000
                        // with remains 3000 and 2500 gives -1000 (skipped) and 1500 (drawn if the
                        // beam is longer than 1501).
                        double astart = beamtop;
                        for (j = 0; j < PBremains.Count; j++)
                        {
                            astart += PBremains[j];
                            if (astart > 0.0)
                            {
                                if (astart < Frame.IBeam[i2].BeamLength() - 1.0)
                                {
                                    double WWX = 2f * WY, WWY = 2f * WY;
                                    Canvas.SetFillColor(Color.Red);
                                    Canvas.FillRectangle(astart, 0.0, WWX, WWY, ChartPainter.DrawMode.Millimeter);
                                }
                            }
                        }
                    }
                    Canvas.SetPen(W_pen);
        }
        public void FindNearestBeam()
        {
            const double topknott = 150;
            // The value stays -1 when no beam is within reach of the click.
            DefaultBeam = -1;
            for (int i = 0; i < Frame.IBeam.Count; ++i)
            {
                int n1 = FindNodeIndex(Frame.IBeam[i].m_from), n2 = FindNodeIndex(Frame.IBeam[i].m_to);
                if (n1 != -1 && n2 != -1)
                {
                    double x1 = Frame.INodes[n1].m_x, z1 = Frame.INodes[n1].m_z;
                    double x2 = Frame.INodes[n2].m_x, z2 = Frame.INodes[n2].m_z;
                    double mainlength = Math.Sqrt((x1 - x2) * (x1 - x2) + (z1 - z2) * (z1 - z2));
                    double ak = 999999.0, akprim = 999999.0;
                    if (Math.Abs(x2 - x1) > 0.01) ak = (z2 - z1) / (x2 - x1);
                    double bk = z1 - ak * x1;
                    // For a horizontal beam, akprim keeps the large sentinel, so the perpendicular
                    // through the click is almost vertical and xr comes out close to PointX.
                    if (Math.Abs(ak) > 0.00001) akprim = -1 / ak;
                    double bprim = Depth - akprim * PointX;
                    double xr, zr;
                    if (ak == 999999.0)
                    {
                        xr = x1;
                        zr = Depth;
                    }
                    else
                    {
                        xr = (bprim - bk) / (ak - akprim);
                        zr = ak * xr + bk;
                    }
                    double cdist1 = Math.Sqrt((x1 - xr) * (x1 - xr) + (z1 - zr) * (z1 - zr));
                    double cdist2 = Math.Sqrt((xr - x2) * (xr - x2) + (zr - z2) * (zr - z2));
                    // The foot point lies on the segment only when its distances to both ends add
                    // up to the beam length, with 0.1 of tolerance.
                    if (cdist1 + cdist2 <= mainlength + 0.1)
                    {
                        // The first beam whose foot point lies within 150 units of the click wins,
                        // even if a later beam is closer.
                        if (Math.Sqrt((xr - PointX) * (xr - PointX) + (zr - Depth) * (zr - Depth)) < topknott)
                        {
                            DefaultBeam = i;
                            Distance = cdist1;
                            // Snapping to a multiple of 10 applies only while adding a Grade1 or
                            // Grade2 load; in every other case the exact distance from the start
                            // node is kept.
                            if (!AddRequested || (CurrentLoadCategory != Grade.Grade1 && CurrentLoadCategory != Grade.Grade2)) break;
                            double step = 10;
                            // Math.Round rounds halves to even, so 1234.6 becomes 1230, 1235
                            // becomes 1240 and 1225 becomes 1220.
                            Distance = Math.Round(Distance / step) * step;
                            break;
                        }
                    }
                }
            }
        }
    }
}
