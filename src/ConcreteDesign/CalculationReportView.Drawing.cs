using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace ConcreteDesign
{
    public partial class CalculationReportView : XtraUserControl
    {
        /// <summary>
        /// Draws the profile outlines, axes, reference lines, ellipse and, outside Active mode, the
        /// draft label into a box of width by height. Model y grows upward, so screen Y is always
        /// originY minus z times scale.
        /// </summary>
        private void DrawSection(System.Drawing.Graphics g, double left, double top, double width, double height, DrawMode mode)
        {
            // With no profiles or no section nothing is drawn, and the bounds fields keep their
            // previous values.
            if (Document.Centerprof == null || Document.Centerprof.Count == 0) return;

            if (Document.Section == null) return;

            ContourOffsetter section = Document.Section;

            Pen blackPen = new Pen(Brushes.Black); blackPen.Width = 1.0f;
            Pen gray1Pen = new Pen(Brushes.DarkBlue); gray1Pen.Width = 1.0f;


            // The bounds start inverted so the first vertex sets them. A profile with nCon of 0
            // adds nothing to them.
            max_sec_x = -9.0e10;
            double max_sec_y = -9.0e10;
            max_sec_z = -9.0e10;
            double max_sec_zz = -9.0e10;
            min_sec_x = 9.0e10;
            double min_sec_y = 9.0e10;
            min_sec_z = 9.0e10;
            double min_sec_zz = 9.0e10;

            // This rotates by minus Angle about the section centre into the section's own axes.
            // For Angle 90, the point (CenterX+1, CenterY) gives cur_z 0 and cur_zz -1.
            double cosang = Math.Cos(-section.Angle * Math.PI / 180.0);
            double sinang = Math.Sin(-section.Angle * Math.PI / 180.0);

            double cur_x;
            double cur_y;
            double cur_z;
            double cur_zz;

            int i;
            int j;

            for (i = 0; i < Document.Centerprof.Count; i++)
            {
                for (j = 0; j < Document.Centerprof[i].cprof.nCon; j++)
                {
                    max_sec_x = Math.Max(max_sec_x, Document.Centerprof[i].cprof.TCon[j].X);
                    min_sec_x = Math.Min(min_sec_x, Document.Centerprof[i].cprof.TCon[j].X);
                    max_sec_z = Math.Max(max_sec_z, Document.Centerprof[i].cprof.TCon[j].Y);
                    min_sec_z = Math.Min(min_sec_z, Document.Centerprof[i].cprof.TCon[j].Y);

                    cur_z = ((double)(Document.Centerprof[i].cprof.TCon[j].X) - section.CenterX) * cosang - ((double)(Document.Centerprof[i].cprof.TCon[j].Y) - section.CenterY) * sinang;
                    cur_zz = ((double)(Document.Centerprof[i].cprof.TCon[j].X) - section.CenterX) * sinang + ((double)(Document.Centerprof[i].cprof.TCon[j].Y) - section.CenterY) * cosang;
                    // Despite the names, min_sec_y and max_sec_y collect the first rotated
                    // coordinate (cur_z), and the zz pair collects the second. The ellipse axes
                    // and ticks below rely on this.
                    max_sec_y = Math.Max(max_sec_y, cur_z);
                    min_sec_y = Math.Min(min_sec_y, cur_z);
                    max_sec_zz = Math.Max(max_sec_zz, cur_zz);
                    min_sec_zz = Math.Min(min_sec_zz, cur_zz);
                }  // For j
            }  // For i

            // This keeps the outline-only extent before it is widened for the ellipse. The
            // reference lines, the centre axes and their tick labels span this extent, not the
            // fitted one.
            double prof_max_x = max_sec_x;
            double prof_max_z = max_sec_z;
            double prof_min_x = min_sec_x;
            double prof_min_z = min_sec_z;

            previous_max_x = max_sec_x;
            previous_max_z = max_sec_z;
            previous_min_x = min_sec_x;
            previous_min_z = min_sec_z;

            // Only when all three sizes are positive are the fit bounds widened to hold the
            // HalfWidth/HalfHeight box and the four end points of the rotated axes.
            if ((section.SizeY > 0.0) && (section.SizeX > 0.0) && (section.SizeZ > 0.0))
            {
                max_sec_x = Math.Max(max_sec_x, section.CenterX + section.HalfWidth);
                min_sec_x = Math.Min(min_sec_x, section.CenterX - section.HalfWidth);
                max_sec_z = Math.Max(max_sec_z, section.CenterY + section.HalfHeight);
                min_sec_z = Math.Min(min_sec_z, section.CenterY - section.HalfHeight);

                // From here cosang and sinang rotate by plus Angle, from section axes back to
                // model axes. The ellipse and its ticks further down reuse these values.
                cosang = Math.Cos(section.Angle * Math.PI / 180.0);
                sinang = Math.Sin(section.Angle * Math.PI / 180.0);

                double cr_y;
                double cr_z;

                cur_y = min_sec_y;
                cur_z = 0.0;

                // For Angle 90 and min_sec_y -2, this gives cr_z = CenterX and cr_y = CenterY - 2.
                // cr_z is a model x value and cr_y a model y value.
                cr_z = section.CenterX + (cur_y * cosang - cur_z * sinang);
                cr_y = section.CenterY + (cur_y * sinang + cur_z * cosang);
                max_sec_x = Math.Max(max_sec_x, cr_z);
                min_sec_x = Math.Min(min_sec_x, cr_z);
                max_sec_z = Math.Max(max_sec_z, cr_y);
                min_sec_z = Math.Min(min_sec_z, cr_y);

                cur_y = max_sec_y;
                cur_z = 0.0;

                cr_z = section.CenterX + (cur_y * cosang - cur_z * sinang);
                cr_y = section.CenterY + (cur_y * sinang + cur_z * cosang);
                max_sec_x = Math.Max(max_sec_x, cr_z);
                min_sec_x = Math.Min(min_sec_x, cr_z);
                max_sec_z = Math.Max(max_sec_z, cr_y);
                min_sec_z = Math.Min(min_sec_z, cr_y);

                cur_y = 0.0;
                cur_z = max_sec_zz;

                cr_z = section.CenterX + (cur_y * cosang - cur_z * sinang);
                cr_y = section.CenterY + (cur_y * sinang + cur_z * cosang);
                max_sec_x = Math.Max(max_sec_x, cr_z);
                min_sec_x = Math.Min(min_sec_x, cr_z);
                max_sec_z = Math.Max(max_sec_z, cr_y);
                min_sec_z = Math.Min(min_sec_z, cr_y);

                cur_y = 0.0;
                cur_z = min_sec_zz;

                cr_z = section.CenterX + (cur_y * cosang - cur_z * sinang);
                cr_y = section.CenterY + (cur_y * sinang + cur_z * cosang);
                max_sec_x = Math.Max(max_sec_x, cr_z);
                min_sec_x = Math.Min(min_sec_x, cr_z);
                max_sec_z = Math.Max(max_sec_z, cr_y);
                min_sec_z = Math.Min(min_sec_z, cr_y);
            }

            // Pan and zoom replace the fitted window only in Active mode. When panning outside
            // Active mode, the zoom branch's own mode check also fails, so other modes always fit
            // the whole drawing.
            if (isPanning && mode == DrawMode.Active)
            {
                min_sec_x = originX;
                min_sec_z = originY2;
                max_sec_x = anchorX;
                max_sec_z = anchorY;
            }
            else if (isZooming)
            {
                if (bounds.Width != 0)
                {
                    if (bounds.Height != 0)
                    {
                        if (mode == DrawMode.Active)
                        {
                            min_sec_x = originX;
                            min_sec_z = originY2;
                            max_sec_x = anchorX;
                            max_sec_z = anchorY;
                        }
                    }
                }
            }

            int marg1 = 20;
            int marg2 = 20;
            int marg3 = 20;
            int marg4 = 20;

            // While Cross_Section_Temporary_Scale_Change is set, the earlier scale is kept, but
            // the origins below are still recomputed from the current bounds.
            if (!Cross_Section_Temporary_Scale_Change)
            {
                Cross_Section_Temporary_Scale_Change = false;
                // The scale fits both directions into the area inside the 20 px margins. Area 400
                // x 300 with extent 200 x 100 gives min(2, 3) = 2. A zero extent on one axis makes
                // that ratio infinite, so Math.Min takes the other.
                scale = Math.Min((width - marg1 - marg2) / (max_sec_x - min_sec_x), (height - marg3 - marg4) / (max_sec_z - min_sec_z));
            }

            // This centres the drawing horizontally: screen x = originX2 + x * scale. With
            // min_sec_x 0 and the numbers above, originX2 = 20.
            originX2 = marg1 - min_sec_x * scale + (width - marg1 - marg2 - (max_sec_x - min_sec_x) * scale) / 2.0;

            // With max_sec_z 100, scale 2 and height 340: 20 + 200 + (300 - 200) / 2 = 270, so z =
            // 100 lands at screen Y 70.
            originY = marg3 + max_sec_z * scale + (height - marg3 - marg4 - (max_sec_z - min_sec_z) * scale) / 2.0;

            int i0;

            for (i0 = 0; i0 < Document.Centerprof.Count; i0++)
            {
                if (Document.Centerprof[i0].cprof.nCon > 0)
                {
                    float maxxp = -999999.0f;
                    float minxp = 999999.0f;
                    float maxzp = -999999.0f;
                    float minzp = 999999.0f;

                    PointF[] pts = new PointF[Document.Centerprof[i0].cprof.nCon];

                    for (j = 0; j < Document.Centerprof[i0].cprof.nCon; j++)
                    {
                        pts[j].X = (float)(originX2 + (double)(Document.Centerprof[i0].cprof.TCon[j].X) * scale);
                        pts[j].Y = (float)(originY - (double)(Document.Centerprof[i0].cprof.TCon[j].Y) * scale);

                        maxxp = Math.Max(maxxp, pts[j].X);
                        minxp = Math.Max(minxp, pts[j].X);
                        maxzp = Math.Max(maxzp, pts[j].Y);
                        minzp = Math.Max(minzp, pts[j].Y);
                    }  // Off j

                    RectangleF Lrect;
                    Lrect = new RectangleF();

                    Lrect.X = minxp;
                    Lrect.Y = minzp;
                    Lrect.Width = maxxp - minxp;
                    Lrect.Height = maxzp - minzp;

                    // Top_Plate is set when any other profile overlaps this one. Shape 7 profiles
                    // take no part in the test, either as this profile or as the other one.
                    bool Top_Plate = false;

                    if (Document.Centerprof[i0].iprof.m_shape != 7)
                    {
                        for (int ikk = 0; ikk < Document.Centerprof.Count; ikk++)
                        {
                            if (i0 != ikk)
                            {
                                if (Document.Centerprof[ikk].iprof.m_shape != 7)
                                {
                                    if (ProfilesOverlap(i0, ikk))
                                    {
                                        Top_Plate = true;
                                    }
                                }  // if (Centerprof[ikk].m_shape != 7)
                            }  // if (i0 != ikk)
                        }  // For ikk
                    }  // if (Centerprof[i0].m_shape != 7)

                    SolidBrush UniformBrush;

                    // Only Active mode highlights. The current profile is drawn in Crimson if it
                    // overlaps and in its border colour otherwise. Other overlapping profiles are
                    // drawn in Tomato, and the rest in their fill colour.
                    if (mode == DrawMode.Active)
                    {
                        if (i0 == Document.current_prof)
                        {
                            if (Top_Plate == true)
                            {
                                UniformBrush = new SolidBrush(System.Drawing.Color.Crimson);
                            }
                            else
                            {
                                UniformBrush = new SolidBrush(GetBorderColor((MaterialType)Document.Centerprof[i0].iprof.m_materialtype));
                            }
                        }
                        else if (Top_Plate == true)
                        {
                            UniformBrush = new SolidBrush(System.Drawing.Color.Tomato);
                        }
                        else
                        {
                            UniformBrush = new SolidBrush(GetFillColor((MaterialType)Document.Centerprof[i0].iprof.m_materialtype));
                        }
                    }
                    else
                    {
                        UniformBrush = new SolidBrush(GetFillColor((MaterialType)Document.Centerprof[i0].iprof.m_materialtype));
                    }

                    // Shape 7 is always filled white, whatever mode or overlap.
                    if (Document.Centerprof[i0].iprof.m_shape == 7)
                    {
                        UniformBrush = new SolidBrush(System.Drawing.Color.White);
                    }

                    g.FillPolygon(UniformBrush, pts);
                    g.DrawPolygon(gray1Pen, pts);
                    // Shape 7 also draws the diagonals between vertices 1 to 3 and 2 to 4, so it
                    // needs at least five vertices.
                    if (Document.Centerprof[i0].iprof.m_shape == 7)
                    {
                        g.DrawLine(gray1Pen, pts[1], pts[3]);
                        g.DrawLine(gray1Pen, pts[2], pts[4]);
                    }
                }  // if (Centerprof[i0].nCon > 0)

                // The current profile gets a 6 px lime circle at its (y, z), with y on screen X.
                // This is drawn even when the profile has no outline.
                if (i0 == Document.current_prof)
                {

                    Rectangle usec_rect;
                    usec_rect = new Rectangle();

                    float usec_radius = 3.0f;

                    usec_rect.X = (int)(originX2 + (double)(Document.Centerprof[i0].y) * scale - usec_radius);
                    usec_rect.Y = (int)(originY - (double)(Document.Centerprof[i0].z) * scale - usec_radius);
                    usec_rect.Width = (int)(2.0f * usec_radius);
                    usec_rect.Height = (int)(2.0f * usec_radius);

                    Pen LimePen = new Pen(Brushes.Lime, 1.0f);

                    g.DrawEllipse(LimePen, usec_rect);
                }  // i0 == current_prof
            }  // For i0

            if (Document.Centerprof.Count > 0)
            {
                Pen black1Pen = new Pen(System.Drawing.Color.Black, 1.0f);
                PointF p1;
                p1 = new PointF();
                PointF p2;
                p2 = new PointF();
                PointF p3;
                p3 = new PointF();
                float y_length = 40.0f;

                // This is a plain 41 px cross at the model origin (0, 0), with no arrows or
                // labels.
                p1.X = (float)(originX2);
                p1.Y = (float)(originY);
                p2.X = (float)(p1.X + y_length + 1.0f);
                p2.Y = (float)(p1.Y);
                p3.X = (float)(p1.X);
                p3.Y = (float)(p1.Y - y_length - 1.0f);

                g.DrawLine(black1Pen, p1, p2);
                g.DrawLine(black1Pen, p1, p3);

                // This is a fixed axis legend in the lower-left corner, half a margin in from the
                // edges, independent of pan and zoom.
                p1.X = (float)(marg1 / 2.0);
                p1.Y = (float)(height - marg4 / 2.0);
                p2.X = (float)(p1.X + y_length + 1.0f);
                p2.Y = (float)(p1.Y);
                p3.X = (float)(p1.X);
                p3.Y = (float)(p1.Y - y_length - 1.0f);

                g.DrawLine(black1Pen, p1, p2);
                OutlineArrowHead(g, p2.X, p2.Y, 180.0f);

                g.DrawLine(black1Pen, p1, p3);
                OutlineArrowHead(g, p3.X, p3.Y, -90.0f);

                Font usec_font = new Font("Courier New", 10.0f);
                StringFormat usec_format = new StringFormat();
                usec_format.Alignment = StringAlignment.Center;
                // Half a font height centres the y label vertically on the arrow line.
                p2.Y = p2.Y - usec_font.Height / 2;
                p2.X = p2.X + 10.0f;
                SolidBrush usec_brush = new SolidBrush(System.Drawing.Color.Black);
                g.DrawString("y", usec_font, usec_brush, p2, usec_format);
                // The z label is raised past the arrowhead by markerWidth plus 10 px.
                p3.Y = p3.Y - markerWidth;
                p3.Y = p3.Y - 10.0f;
                g.DrawString("z", usec_font, usec_brush, p3, usec_format);

                y_length = 80.0f;
                black1Pen = new Pen(System.Drawing.Color.Black, 2.0f);
                // These are 2 px axes at the section centre. The y arm points left (negative
                // screen x) and the z arm up, each 80 px plus or minus 3.
                p1.X = (float)(originX2 + section.CenterX * scale);
                p1.Y = (float)(originY - section.CenterY * scale);
                p2.X = (float)(p1.X - y_length - 3.0f);
                p2.Y = (float)(p1.Y);
                p3.X = (float)(p1.X);
                p3.Y = (float)(p1.Y - y_length + 3.0f);
                g.DrawLine(black1Pen, p1, p2);
                // The arrowheads sit 3 px beyond the line ends.
                FillArrowHead(g, p2.X - 3.0f, p2.Y, 0.0f);
                g.DrawLine(black1Pen, p1, p3);
                FillArrowHead(g, p3.X, p3.Y - 3.0f, -90.0f);

                usec_format.Alignment = StringAlignment.Center;
                // Here the y label goes half a font height below the arm, unlike the legend above.
                p2.Y = p2.Y + usec_font.Height / 2;
                p2.X = p2.X + 10.0f;
                usec_brush = new SolidBrush(System.Drawing.Color.Black);
                g.DrawString("y", usec_font, usec_brush, p2, usec_format);
                p3.Y -= markerWidth;
                p3.Y = p3.Y - 10.0f;
                g.DrawString("z", usec_font, usec_brush, p3, usec_format);
            }

            // Draw reference lines.
            if (Document.Centerprof.Count > 0)
            {
                Pen redPen = new Pen(System.Drawing.Color.DarkGray, 1.0f);
                Brush gray1Brush = Brushes.Black;
                StringFormat usec_format = new StringFormat();
                PointF p1;
                p1 = new PointF();
                PointF p2;
                p2 = new PointF();

                // The horizontal reference line is at ReferenceY and the vertical one at
                // ReferenceX, both spanning only the outline extent.
                double x1 = prof_min_x;
                double z1 = section.ReferenceY;
                double x2 = prof_max_x;
                double z2 = section.ReferenceY;

                p1.X = (float)(originX2 + x1 * scale);
                p1.Y = (float)(originY - z1 * scale);
                p2.X = (float)(originX2 + x2 * scale);
                p2.Y = (float)(originY - z2 * scale);
                g.DrawLine(redPen, p1, p2);

                x1 = section.ReferenceX;
                z1 = prof_min_z;

                x2 = section.ReferenceX;
                z2 = prof_max_z;
                p1.X = (float)(originX2 + x1 * scale);
                p1.Y = (float)(originY - z1 * scale);
                p2.X = (float)(originX2 + x2 * scale);
                p2.Y = (float)(originY - z2 * scale);
                g.DrawLine(redPen, p1, p2);
            }

            // Draw axes lines and axes labels
            float tick_mark = 10.0f;
            if (Document.Centerprof.Count > 0)
            {
                Pen purple1Pen = new Pen(Color.DarkBlue, 1.0f);
                Brush purple1Brush = Brushes.Black;
                Font usec_font = new Font("Courier New", 8.0f);
                StringFormat usec_format = new StringFormat();
                PointF p1;
                p1 = new PointF();
                PointF p2;
                p2 = new PointF();

                // These axes pass through the section centre, spanning the outline extent.
                double x1 = prof_min_x;
                double z1 = section.CenterY;
                double x2 = prof_max_x;
                double z2 = section.CenterY;

                p1.X = (float)(originX2 + x1 * scale);
                p1.Y = (float)(originY - z1 * scale);
                p2.X = (float)(originX2 + x2 * scale);
                p2.Y = (float)(originY - z2 * scale);
                g.DrawLine(purple1Pen, p1, p2);

                x1 = section.CenterX;
                z1 = prof_min_z;
                x2 = section.CenterX;
                z2 = prof_max_z;
                p1.X = (float)(originX2 + x1 * scale);
                p1.Y = (float)(originY - z1 * scale);
                p2.X = (float)(originX2 + x2 * scale);
                p2.Y = (float)(originY - z2 * scale);
                g.DrawLine(purple1Pen, p1, p2);

                p1.X = (float)(originX2 + section.CenterX * scale);
                p1.Y = (float)(originY - prof_min_z * scale);
                p2.X = p1.X + tick_mark;
                p2.Y = p1.Y;
                g.DrawLine(purple1Pen, p1, p2);
                usec_format.Alignment = StringAlignment.Near;
                p2.X = p2.X + tick_mark / 5.0f;
                p2.Y = p2.Y - usec_font.Height / 2;
                // The z ticks are labelled relative to CenterY. With prof_min_z 20 and CenterY 50,
                // the label is "-30.0".
                string ustr = string.Format("{0:f1}", prof_min_z - section.CenterY);
                g.DrawString(ustr, usec_font, purple1Brush, p2, usec_format);

                p1.X = (float)(originX2 + section.CenterX * scale);
                p1.Y = (float)(originY - section.CenterY * scale);
                p2.X = p1.X + tick_mark;
                p2.Y = p1.Y;
                g.DrawLine(purple1Pen, p1, p2);
                usec_format.Alignment = StringAlignment.Near;
                p2.X += tick_mark / 5.0f;
                p2.Y = p2.Y - usec_font.Height / 2;
                // Format f1 of 0 prints "0.0", marking the centre.
                ustr = string.Format("{0:f1}", 0);
                g.DrawString(ustr, usec_font, purple1Brush, p2, usec_format);

                p1.X = (float)(originX2 + section.CenterX * scale);
                p1.Y = (float)(originY - prof_max_z * scale);
                p2.X = p1.X + tick_mark;
                p2.Y = p1.Y;
                g.DrawLine(purple1Pen, p1, p2);
                usec_format.Alignment = StringAlignment.Near;
                p2.X += tick_mark / 5.0f;
                p2.Y = p2.Y - usec_font.Height / 2;
                ustr = string.Format("{0:f1}", prof_max_z - section.CenterY);
                g.DrawString(ustr, usec_font, purple1Brush, p2, usec_format);

                p1.X = (float)(originX2 + prof_min_x * scale);
                p1.Y = (float)(originY - section.CenterY * scale);
                p2.X = p1.X;
                p2.Y = p1.Y + tick_mark;
                g.DrawLine(purple1Pen, p1, p2);
                usec_format.Alignment = StringAlignment.Center;
                p2.Y += tick_mark / 5.0f;
                p2.Y = p2.Y + usec_font.Height / 2;
                // The x labels are negated about CenterX, so values left of centre are positive,
                // matching the leftward y arm. With CenterX 100 and prof_min_x 40 the label is
                // "60.0". With prof_max_x 160 it is "-60.0".
                ustr = string.Format("{0:f1}", -prof_min_x + section.CenterX);
                g.DrawString(ustr, usec_font, purple1Brush, p2, usec_format);

                p1.X = (float)(originX2 + section.CenterX * scale);
                p1.Y = (float)(originY - section.CenterY * scale);
                p2.X = p1.X;
                p2.Y = p1.Y + tick_mark;
                g.DrawLine(purple1Pen, p1, p2);
                usec_format.Alignment = StringAlignment.Center;
                p2.Y = p2.Y + tick_mark / 5.0f;
                p2.Y = p2.Y + usec_font.Height / 2;
                ustr = string.Format("{0:f1}", 0);
                g.DrawString(ustr, usec_font, purple1Brush, p2, usec_format);

                p1.X = (float)(originX2 + prof_max_x * scale);
                p1.Y = (float)(originY - section.CenterY * scale);
                p2.X = p1.X;
                p2.Y = p1.Y + tick_mark;
                g.DrawLine(purple1Pen, p1, p2);

                usec_format.Alignment = StringAlignment.Center;
                p2.Y = p2.Y + tick_mark / 5.0f;
                p2.Y = p2.Y + usec_font.Height / 2;
                ustr = string.Format("{0:f1}", -prof_max_x + section.CenterX);
                g.DrawString(ustr, usec_font, purple1Brush, p2, usec_format);
            }  // Draw axes definition and labels

            // Draw ellipse.
            if (Document.Centerprof.Count > 0)
            {
                Pen redPen = new Pen(Color.Red, 1.0f);
                PointF p1;
                p1 = new PointF();
                PointF p2;
                p2 = new PointF();

                double x1, z1, x2, z2;
                double a1, b1, a2, b2;
                // RadiusX runs along the first section axis and RadiusY along the second.
                double x10 = section.RadiusX;
                double z10 = section.RadiusY;
                // The ellipse is drawn as 360 chords of 1 degree each, rotated by cosang and
                // sinang about the centre.
                double delt = 1.0, baseang = 0.0, ang;
                while (baseang < 360.0)
                {
                    ang = baseang + delt;
                    a1 = x10 * Math.Cos(baseang * Math.PI / 180.0);
                    b1 = z10 * Math.Sin(baseang * Math.PI / 180.0);
                    a2 = x10 * Math.Cos(ang * Math.PI / 180.0);
                    b2 = z10 * Math.Sin(ang * Math.PI / 180.0);
                    x1 = section.CenterX + (a1 * cosang - b1 * sinang);
                    z1 = section.CenterY + (a1 * sinang + b1 * cosang);
                    x2 = section.CenterX + (a2 * cosang - b2 * sinang);
                    z2 = section.CenterY + (a2 * sinang + b2 * cosang);
                    p1.X = (float)(originX2 + x1 * scale);
                    p1.Y = (float)(originY - z1 * scale);
                    p2.X = (float)(originX2 + x2 * scale);
                    p2.Y = (float)(originY - z2 * scale);
                    g.DrawLine(redPen, p1, p2);
                    baseang += delt;
                }

                // The principal axes and their ticks are skipped when |Angle| is within 1 degree
                // of 90.
                if (Math.Abs(Math.Abs(section.Angle) - 90.0) > 1.0)
                {
                    // They are also skipped when |Angle| is at most 1/π, about 0.32 degrees, where
                    // they would lie on the centre axes drawn above.
                    if (Math.Abs(section.Angle * 3.141592653589793) > 1.0)
                    {
                        Brush gray1Brush = Brushes.Black;
                        Font redF = new Font("Courier New", 8.0f);

                        StringFormat redSF = new StringFormat();

                        // This axis runs along the first section axis from min_sec_y to max_sec_y,
                        // the rotated outline extent from the first loop.
                        a1 = min_sec_y;
                        b1 = 0.0;
                        a2 = max_sec_y;
                        b2 = 0.0;
                        x1 = section.CenterX + (a1 * cosang - b1 * sinang);
                        z1 = section.CenterY + (a1 * sinang + b1 * cosang);
                        x2 = section.CenterX + (a2 * cosang - b2 * sinang);
                        z2 = section.CenterY + (a2 * sinang + b2 * cosang);
                        p1.X = (float)(originX2 + x1 * scale);
                        p1.Y = (float)(originY - z1 * scale);
                        p2.X = (float)(originX2 + x2 * scale);
                        p2.Y = (float)(originY - z2 * scale);
                        g.DrawLine(redPen, p1, p2);

                        a1 = 0.0;
                        b1 = min_sec_zz;
                        a2 = 0.0;
                        b2 = max_sec_zz;
                        x1 = section.CenterX + (a1 * cosang - b1 * sinang);
                        z1 = section.CenterY + (a1 * sinang + b1 * cosang);
                        x2 = section.CenterX + (a2 * cosang - b2 * sinang);
                        z2 = section.CenterY + (a2 * sinang + b2 * cosang);
                        p1.X = (float)(originX2 + x1 * scale);
                        p1.Y = (float)(originY - z1 * scale);
                        p2.X = (float)(originX2 + x2 * scale);
                        p2.Y = (float)(originY - z2 * scale);
                        g.DrawLine(redPen, p1, p2);

                        a1 = min_sec_y;
                        b1 = 0.0;
                        x1 = section.CenterX + (a1 * cosang - b1 * sinang);
                        z1 = section.CenterY + (a1 * sinang + b1 * cosang);
                        // The tick is perpendicular to the first axis. Dividing by scale makes it
                        // 10 px on screen. At scale 2 that is 5 model units.
                        x2 = x1 + tick_mark * sinang / scale;
                        z2 = z1 - tick_mark * cosang / scale;
                        p1.X = (float)(originX2 + x1 * scale);
                        p1.Y = (float)(originY - z1 * scale);
                        p2.X = (float)(originX2 + x2 * scale);
                        p2.Y = (float)(originY - z2 * scale);
                        g.DrawLine(redPen, p1, p2);
                        // This moves the label a further 2 px out past the tick end.
                        x2 += tick_mark / 5.0f * sinang / scale;
                        z2 += -tick_mark / 5.0f * cosang / scale;
                        p2.X = (float)(originX2 + x2 * scale);
                        p2.Y = (float)(originY - z2 * scale);
                        // The first-axis labels are negated, like the x tick labels above. The
                        // second-axis labels below are not.
                        string ustr = string.Format("{0:f1}", -min_sec_y);
                        g.DrawString(ustr, redF, gray1Brush, p2, redSF);

                        a1 = max_sec_y;
                        b1 = 0.0;
                        x1 = section.CenterX + (a1 * cosang - b1 * sinang);
                        z1 = section.CenterY + (a1 * sinang + b1 * cosang);
                        x2 = x1 + tick_mark * sinang / scale;
                        z2 = z1 - tick_mark * cosang / scale;
                        p1.X = (float)(originX2 + x1 * scale);
                        p1.Y = (float)(originY - z1 * scale);
                        p2.X = (float)(originX2 + x2 * scale);
                        p2.Y = (float)(originY - z2 * scale);
                        g.DrawLine(redPen, p1, p2);
                        x2 += tick_mark / 5.0f * sinang / scale;
                        z2 += -tick_mark / 5.0f * cosang / scale;
                        p2.X = (float)(originX2 + x2 * scale);
                        p2.Y = (float)(originY - z2 * scale);
                        ustr = string.Format("{0:f1}", -max_sec_y);
                        g.DrawString(ustr, redF, gray1Brush, p2, redSF);

                        a1 = 0.0;
                        b1 = min_sec_zz;
                        x1 = section.CenterX + (a1 * cosang - b1 * sinang);
                        z1 = section.CenterY + (a1 * sinang + b1 * cosang);
                        // Ticks on the second axis run along the first axis direction.
                        x2 = x1 + tick_mark * cosang / scale;
                        z2 = z1 + tick_mark * sinang / scale;
                        p1.X = (float)(originX2 + x1 * scale);
                        p1.Y = (float)(originY - z1 * scale);
                        p2.X = (float)(originX2 + x2 * scale);
                        p2.Y = (float)(originY - z2 * scale);
                        g.DrawLine(redPen, p1, p2);
                        x2 += tick_mark / 5.0f * cosang / scale;
                        z2 += tick_mark / 5.0f * sinang / scale;
                        p2.X = (float)(originX2 + x2 * scale);
                        p2.Y = (float)(originY - z2 * scale);
                        ustr = string.Format("{0:f1}", min_sec_zz);
                        g.DrawString(ustr, redF, gray1Brush, p2, redSF);

                        a1 = 0.0;
                        b1 = max_sec_zz;
                        x1 = section.CenterX + (a1 * cosang - b1 * sinang);
                        z1 = section.CenterY + (a1 * sinang + b1 * cosang);
                        x2 = x1 + tick_mark * cosang / scale;
                        z2 = z1 + tick_mark * sinang / scale;
                        p1.X = (float)(originX2 + x1 * scale);
                        p1.Y = (float)(originY - z1 * scale);
                        p2.X = (float)(originX2 + x2 * scale);
                        p2.Y = (float)(originY - z2 * scale);
                        g.DrawLine(redPen, p1, p2);
                        x2 += tick_mark / 5.0f * cosang / scale;
                        z2 += tick_mark / 5.0f * sinang / scale;
                        p2.X = (float)(originX2 + x2 * scale);
                        p2.Y = (float)(originY - z2 * scale);
                        ustr = string.Format("{0:f1}", max_sec_zz);
                        g.DrawString(ustr, redF, gray1Brush, p2, redSF);
                    }
                }  // if (Math.Abs(Math.Abs(section.Angle) - 90.0) > 1.0)

                // Draw Material Label.
                if (mode != DrawMode.Active)
                {
                    // The draft label is drawn only outside Active mode, and only while the main
                    // form is in Draft mode.
                    if (AppConstants.MainForm.CurrentMode == CheckMode.Draft)
                    {
                        p1 = new PointF();

                        // An alpha of 75 leaves the section visible under the label.
                        SolidBrush LblBrush = new SolidBrush(Color.FromArgb(75, Color.DarkBlue));
                        Font LblFont = new Font("Courier New", 15.0f, System.Drawing.FontStyle.Bold);
                        StringFormat LblFormat = new StringFormat();
                        LblFormat.Alignment = StringAlignment.Center;

                        string MLabel = AppConstants.Services.Strings.GetText(317);

                        // The label is centred on the fitted bounds, including the ellipse
                        // widening, not on the outline extent alone.
                        p1.X = (float)(originX2 + (max_sec_x + min_sec_x) / 2.0f * scale);
                        p1.Y = (float)(originY - (max_sec_z + min_sec_z) / 2.0f * scale);

                        g.DrawString(MLabel, LblFont, LblBrush, p1, LblFormat);

                    }  // if (CurrentMode == CheckMode.Draft)
                }  // if (mode != DrawMode.Active)
            }  // if (Centerprof.Count > 0)
        }
    }
}
