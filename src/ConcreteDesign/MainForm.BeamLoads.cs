using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

using System.Net.Mail;
using System.Runtime;

using System.Security;
using System.Security.Cryptography;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;

using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraPrinting;

using System.Linq;
using DevExpress.XtraPrinting.Control;
using DevExpress.XtraBars.Ribbon;
using System.Net.Mime;
using DevExpress.LookAndFeel;
using DevExpress.XtraWaitForm;
using DevExpress.Skins;
using DevExpress.Utils.Drawing;
using Newtonsoft.Json;
using System.Management;
using System.Security.Principal;
using DevExpress.XtraVerticalGrid.Rows;



namespace ConcreteDesign
{
    public partial class MainForm : DevExpress.XtraBars.Ribbon.RibbonForm
    {

        private void DrawBeamLoad(LoadItem item, bool labelOnly, double beamAngle)
        {
            double a, a1, b, p;
            int itemType;
            a = Math.Abs(item.BeamLoad.Load1);
            a1 = Math.Abs(item.BeamLoad.Load2);
            b = item.BeamLoad.b - item.BeamLoad.a;
            var levelOffset = -item.Level * (loadMagnitudeScale / Scale);
            p = item.BeamLoad.a;
            itemType = item.BeamLoad.Type;
            double angle = itemType == 3 ? beamAngle : item.BeamLoad.angle;

            float scaleF = loadMagnitudeScale;
            // Heights are scaled so the larger end is drawn at full loadMagnitudeScale. The caller
            // skips loads with both ends near zero, so Math.Max is never zero here.
            float y1 = (float)(-scaleF / Scale * a / Math.Max(a, a1));
            float y2 = (float)(-scaleF / Scale * a1 / Math.Max(a, a1));


            // Stacked levels shift sideways by tan(angle), so a raised copy of a slanted load
            // stays on its own line of action.
            p += item.Level * (-scaleF / Scale * Math.Tan(angle * Math.PI / 180.0));
            // Within 0.1° of vertical no slanted polygon is drawn. Non-vertical loads return after
            // the polygon, and their label comes from the labelOnly pass.
            if (!labelOnly && Math.Abs(Math.Abs(angle) - 90) > 0.1)
            {
                float offsetX, offsetY;
                offsetX = (float)(-scaleF / Scale * System.Math.Tan(angle * Math.PI / 180.0) * a / Math.Max(a, a1));
                offsetY = (float)(-scaleF / Scale * System.Math.Tan(angle * Math.PI / 180.0) * a1 / Math.Max(a, a1));

                var gk = new PointF[5];

                gk[0].X = 0; gk[0].Y = 0;
                gk[1].X = offsetX; gk[1].Y = y1;
                gk[2].X = (float)(b + offsetY); gk[2].Y = y2;
                gk[3].X = (float)(b); gk[3].Y = 0;

                // Repeats the first point so the outline closes.
                gk[4].X = 0; gk[4].Y = 0;
                for (int t = 0; t < 5; t++)
                {
                    gk[t].X += (float)(p);
                    gk[t].Y += (float)(levelOffset);
                }
                // A mostly opaque white fill hides lower-level loads under this one.
                Canvas.SetFillColor(Color.FromArgb(200, Color.White));
                Canvas.FillPolygon(gk, 5, ChartPainter.DrawMode.Millimeter);
                Canvas.DrawPolygon(gk, 5, ChartPainter.DrawMode.Millimeter);
                for (int k = 0; k < 5; k++)
                {
                    // The stored shape uses screen coordinates because TryHitLoad tests clicks
                    // against them.
                    gk[k] = Canvas.ToScreen(gk[k].X, gk[k].Y, ChartPainter.DrawMode.Millimeter);
                }
                var d = new PathSegment();
                d.Points = gk;
                d.Index = item.Index;
                // Index links the shape to the load; ItemType -1 marks it as a load body, not a
                // label.
                d.ItemType = -1;
                d.SecondaryType = -1;
                filledShapes.Add(d);

                return;
            }

            // Trapezoid area: a rectangle of height a plus a triangle of height (a1-a).
            double pp = a * b + (a1 - a) / 2 * b;
            if (pp > 0.0)
            {
                // Moves p to the trapezoid centroid. With a=2, a1=4, b=3: area 9, moment 9+6=15,
                // so the centroid is 1.67 from the start. With zero area, p stays at the start.
                p += (a * b * 1 / 2 * b + (a1 - a) / 2 * b * 2 / 3 * b) / pp;
            }
            Canvas.Pen2.Width = 2;
            // For type 3 the kN/m value is the load times the cosine of the beam angle, and the
            // raw value goes in brackets.
            double cosangle = itemType == 3 ? Math.Cos(beamAngle * Math.PI / 180) : 1;
            string csr;
            if (itemType == 3)
            {
                // One value is shown when both ends are equal or either end is near zero.
                if (item.BeamLoad.Load1 == item.BeamLoad.Load2 || Math.Abs(item.BeamLoad.Load1) < 0.001 || Math.Abs(item.BeamLoad.Load2) < 0.001)
                    csr = string.Format("{0:N1}kN/m({1:N1}kN/m²)", Math.Max(Math.Abs(item.BeamLoad.Load1 * cosangle), Math.Abs(item.BeamLoad.Load2 * cosangle)), Math.Max(Math.Abs(item.BeamLoad.Load1), Math.Abs(item.BeamLoad.Load2)));
                else
                    csr = string.Format("{0:N1}/{1:N1}kN/m({2:N1}/{3:N1}kN/m²)", Math.Abs(item.BeamLoad.Load1 * cosangle), Math.Abs(item.BeamLoad.Load2 * cosangle), Math.Abs(item.BeamLoad.Load1), Math.Abs(item.BeamLoad.Load2));
            }
            else
            {
                if (item.BeamLoad.Load1 == item.BeamLoad.Load2 || Math.Abs(item.BeamLoad.Load1) < 0.001 || Math.Abs(item.BeamLoad.Load2) < 0.001)
                    csr = string.Format("{0:N1}kN/m", Math.Max(Math.Abs(item.BeamLoad.Load1 * cosangle), Math.Abs(item.BeamLoad.Load2 * cosangle)));
                else
                    csr = string.Format("{0:N1}/{1:N1}kN/m", Math.Abs(item.BeamLoad.Load1 * cosangle), Math.Abs(item.BeamLoad.Load2 * cosangle));
            }
            double q = item.BeamLoad.Load1;

            // The sign comes from whichever end is non-zero.
            if (Math.Abs(q) < 0.0001) q = item.BeamLoad.Load2;
            // (y1+y2)/4 is half the mean height, the vertical middle of the polygon.
            DrawLoadLabel(p, levelOffset + (y1 + y2) / 4, q, csr, angle, item.Index, item.LabelOffset, 0.8);
        }

        private void DrawPointLoad(LoadItem item)
        {
            var levelOffset = -item.Level * (loadMagnitudeScale / Scale);
            double p = item.BeamLoad.a;
            double angle = item.BeamLoad.angle;

            string csr = string.Format("{0:N1}kN", Math.Abs(item.BeamLoad.Load1));
            Canvas.Pen2.Width = 2;
            DrawLoadLabel(p, levelOffset, item.BeamLoad.Load1, csr, angle, item.Index, item.LabelOffset, 1);

        }

        private void DrawMomentLoad(LoadItem item)
        {
            var levelOffset = -item.Level * (loadMagnitudeScale / Scale);
            double p = item.BeamLoad.a;

            string csr = string.Format("{0:N1}kN*m", Math.Abs(item.BeamLoad.Load1));
            Canvas.Pen2.Width = 2;

            DrawBendingLabel(p, levelOffset, item.BeamLoad.Load1, csr, item.Index, item.LabelOffset);

        }
        private void DrawBeamLoads(int caseIndex, int beamIndex)
        {

            if (Frame.ICase.Count == 0) return;
            Pen e1 = new Pen(System.Drawing.Color.DarkBlue, 0F), e1emp = new Pen(Color.DarkBlue, 2F);
            int c = Frame.IBeam[beamIndex].m_nr;
            int from = FindNodeIndex(Frame.IBeam[beamIndex].m_from), to = FindNodeIndex(Frame.IBeam[beamIndex].m_to);
            if (from == -1 || to == -1) return;

            // Nodes use x/z. z is negated when drawing, so positive z points up on screen.
            double dx = Frame.INodes[to].m_x - Frame.INodes[from].m_x,
                dy = Frame.INodes[to].m_z - Frame.INodes[from].m_z,
                length = Math.Sqrt(Math.Pow(dx, 2) + Math.Pow(dy, 2));
            if (Math.Abs(length) < 0.001) return;
            // qw is the beam direction in 0..360°. For dx=0, dz=1: acos(0)=90, y<0, so qw=270.
            double x1 = dx / length, y = -dy / length, qw = Math.Acos(x1) * 180 / Math.PI;
            if (y < 0) qw = 360 - Math.Acos(x1) * 180 / Math.PI;
            // After rotate and translate, drawing happens in beam-local units: x runs along the
            // beam from the start node.
            Canvas.Rotate(qw, ChartPainter.DrawMode.Degree);
            Canvas.Translate(Frame.INodes[from].m_x, -Frame.INodes[from].m_z);
            List<GalveZo.IBeamLoad> KB_VB = Frame.ICase[caseIndex].IBeamLoad;
            var qbl = new List<LoadItem>();
            for (int a = 0; a < KB_VB.Count; a++)
            {
                if (KB_VB[a].Beam_nr == c)
                {
                    var p = new LoadItem();
                    // Index is the position in the case's load list. SelectedLoad and the hit
                    // shapes compare against it.
                    p.Index = a;
                    p.BeamLoad = KB_VB[a];


                    if (Math.Abs(KB_VB[a].Load1) < 0.0001 && Math.Abs(KB_VB[a].Load2) < 0.0001) continue;
                    switch ((Grade)KB_VB[a].m_type)
                    {
                        case Grade.Grade0:
                        case Grade.Grade2:
                            // LabelOffset is measured from the beam midpoint.
                            p.LabelOffset = (float)(p.BeamLoad.a - length / 2);
                            p.Concentrated = 1;
                            break;
                        case Grade.Grade1:
                            {
                                double load1 = Math.Abs(p.BeamLoad.Load1), load2 = Math.Abs(p.BeamLoad.Load2),
                                    l = p.BeamLoad.b - p.BeamLoad.a,
                                load = load1 * l + (load2 - load1) / 2 * l;
                                p.LabelOffset = (float)((p.BeamLoad.a + p.BeamLoad.b) / 2 - length / 2);
                                if (load > 0)
                                    p.LabelOffset = (float)(p.BeamLoad.a + (load1 * l * 1 / 2 * l + (load2 - load1) / 2 * l * 2 / 3 * l) / load - length / 2);
                                p.Concentrated = 0;
                                break;
                            }
                    }
                    qbl.Add(p);
                }
            }

            if (qbl.Count == 0) return;
            qbl.Sort(new LoadOrderComparer());
            for (int a = 0; a < qbl.Count; a++)
            {
                if (qbl[a].Index == SelectedLoad)
                    Canvas.SetPen(e1emp);
                else
                    Canvas.SetPen(e1);
                // Only earlier loads are checked, and their levels are already final after the
                // sort. Same start (within 0.01), or a start or end strictly inside an earlier
                // span, puts this load one level above it.
                for (int h = 0; h < a; h++)
                {
                    double a1 = qbl[a].BeamLoad.a, b1 = qbl[a].BeamLoad.b,
                        a2 = qbl[h].BeamLoad.a, b2 = qbl[h].BeamLoad.b;
                    if (Math.Abs(a1 - a2) < 0.01 || (a2 < a1 && a1 < b2) || (a2 < b1 && b1 < b2))
                    {
                        qbl[a].Level = Math.Max(qbl[a].Level, qbl[h].Level + 1);
                    }
                }
                switch ((Grade)qbl[a].BeamLoad.m_type)
                {
                    case Grade.Grade1:
                    case Grade.Grade3:
                        DrawBeamLoad(qbl[a], false, qw);

                        break;

                }
                // The draw methods set width 2. It is reset so the next load starts at 1.
                Canvas.Pen2.Width = 1;

            }

            // Shapes added from this index on come from the label pass.
            scanStart = filledShapes.Count;

            // Labels are drawn in a second pass so they sit above every load body.
            qbl.Sort(new LabelOrderComparer());
            for (int a = 0; a < qbl.Count; a++)
            {
                if (qbl[a].Index == SelectedLoad)
                    Canvas.SetPen(e1emp);
                else
                    Canvas.SetPen(e1);
                switch ((Grade)qbl[a].BeamLoad.m_type)
                {
                    case Grade.Grade0:
                        DrawPointLoad(qbl[a]);
                        break;
                    case Grade.Grade1:
                    case Grade.Grade3:
                        DrawBeamLoad(qbl[a], true, qw);
                        break;
                    case Grade.Grade2:
                        DrawMomentLoad(qbl[a]);
                        break;
                }
                Canvas.Pen2.Width = 1;
            }
        }

        public bool TryHitLoad(double x, double y)
        {
            // A miss clears the selection.
            SelectedLoad = -1;
            for (int a = 0; a < filledShapes.Count; a++)
            {
                // The first match in list order wins, so load bodies come before label shapes. A
                // label shape has Index -1, so a hit on it returns true with nothing selected.
                if (filledShapes[a].Contains(x, y))
                {
                    SelectedLoad = filledShapes[a].Index;
                    return true;
                }

            }
            return false;
        }

        private void AddPolygon(PointF[] points, int count, int itemType)
        {
            PointF[] ab0 = new PointF[count];
            for (int a = 0; a < count; a++)
            {
                ab0[a] = Canvas.ToScreen(points[a].X, points[a].Y, ChartPainter.DrawMode.Millimeter);
            }
            var lin = new PathSegment();
            lin.Points = ab0;
            lin.Index = -1;
            // With labelMode 0 the type goes to ItemType, otherwise to SecondaryType.
            if ((int)labelMode == 0)
            {
                lin.ItemType = itemType;
                lin.SecondaryType = -1;
            }
            else
            {
                lin.ItemType = -1;
                lin.SecondaryType = itemType;
            }
            filledShapes.Add(lin);
        }
    }

}
