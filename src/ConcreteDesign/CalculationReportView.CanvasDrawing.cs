using System;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraEditors;

namespace ConcreteDesign
{

    public partial class CalculationReportView : DevExpress.XtraEditors.XtraUserControl
    {
        private void DrawProfile(double x_move,double y_move)
        {
            Graphics g = Graphics.FromHwnd(canvas.Handle);
            Pen PenX = new Pen(Brushes.Black);
            if (Document.Centerprof[Document.current_prof].cprof.nCon > 0)
            {
                PointF[] pp;
                pp = new PointF[Document.Centerprof[Document.current_prof].cprof.nCon];
                for (int i = 0; i < Document.Centerprof[Document.current_prof].cprof.nCon; i++)
                {
                    // Real to screen: x = originX2 + (h + x_move) * scale, and y is flipped around
                    // originY.
                    pp[i].X = (float)(originX2 + Document.Centerprof[Document.current_prof].cprof.TCon[i].h * scale + x_move * scale);
                    pp[i].Y = (float)(originY - Document.Centerprof[Document.current_prof].cprof.TCon[i].k * scale - y_move * scale);
                }
                g.DrawPolygon(PenX, pp);
                
            }
            PenX.Dispose();
            g.Dispose();
            // The guide line is drawn even when the profile has no points.
            DrawDashedLine(x_move, y_move);
        }

        private void DrawDashedLine(double x_move, double y_move)
        {
            float[] dashValues = { 15, 7 };
            Graphics g = Graphics.FromHwnd(canvas.Handle);
            Pen PenX = new Pen(Brushes.Black);
            PenX.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            PenX.DashPattern = dashValues;
            PointF P1 = new PointF();
            PointF P2 = new PointF();
            P1.X = (float)(originX2 + offsetX * scale);
            P1.Y = (float)(originY - offsetY * scale);
            P2.X = (float)(originX2 + offsetX * scale + x_move * scale);
            P2.Y = (float)(originY - offsetY * scale - y_move * scale);
            g.DrawLine(PenX, P1, P2);
            PenX.Dispose();
            g.Dispose();
        }

        private void DrawDashedBounds(double x_move, double y_move)
        {
            float[] dashValues = { 15, 7 };
            Graphics g = Graphics.FromHwnd(canvas.Handle);
            Pen PenX = new Pen(Brushes.Black);
            PenX.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            PenX.DashPattern = dashValues;
            PointF P1 = new PointF();
            PointF P2 = new PointF();
            P1.X = (float)(originX2 + offsetX * scale);
            P1.Y = (float)(originY - offsetY * scale);
            P2.X = (float)(originX2 + offsetX * scale + x_move * scale);
            P2.Y = (float)(originY - offsetY * scale - y_move * scale);
            // The frame is cut to whole pixels before it is turned back into real coordinates, so
            // the min/max values follow that rounding.
            bounds.X = (int)Math.Min(P1.X, P2.X);
            bounds.Y = (int)Math.Min(P1.Y, P2.Y);
            bounds.Width = (int)Math.Abs(P1.X - P2.X);
            bounds.Height = (int)Math.Abs(P1.Y - P2.Y);
            g.DrawRectangle(PenX, bounds);
            PenX.Dispose();
            g.Dispose();
            double fframe_x1 = ((bounds.Left - originX2) / scale); // Afmetingen in echte coordinaten
            double fframe_x2 = ((bounds.Right - originX2) / scale);
            // Screen Bottom is the lower real Y, because the Y axis is flipped.
            double fframe_y1 = -((bounds.Bottom - originY) / scale);
            double fframe_y2 = -((bounds.Top - originY) / scale);
            minX = Math.Min(fframe_x1, fframe_x2);
            minY = Math.Min(fframe_y2, fframe_y1);
            maxX = Math.Max(fframe_x2, fframe_x1);
            maxY = Math.Max(fframe_y1, fframe_y2);
        }

        private void DrawMarker(float xcenter, float ycenter, PointState state)
        {
            Graphics g = Graphics.FromHwnd(canvas.Handle);
            PointF[] p = new PointF[5];
            int i = 0;
            float markerSize = 10f;
            Pen PenX = new Pen(Brushes.Red, 2);
            // An unknown state draws nothing and leaves the pen colour unchanged.
            if (state == PointState.None) { PenX.Dispose(); g.Dispose(); return; }
            if (state == PointState.Midpoint)
            {
                markerSize = (float)(markerSize * 0.8);
                PenX.Color = Color.Blue;
            }
            
            // The centre is given in real coordinates, but markerSize stays in pixels, so the marker
            // keeps one size at every zoom.
            xcenter = (float)(originX2 + xcenter * scale);
            ycenter = (float)(originY - ycenter * scale);
            float xmin = xcenter - markerSize / 2F;
            float xmax = xcenter + markerSize / 2F;
            float ymin = ycenter - markerSize / 2F;
            float ymax = ycenter + markerSize / 2F;
            p[i].X = xmin;
            p[i].Y = ymax;
            i++;
            p[i].X = xmax;
            p[i].Y = ymax;
            i++;
            p[i].X = xmax;
            p[i].Y = ymin;
            i++;
            p[i].X = xmin;
            p[i].Y = ymin;
            i++;
            p[i].X = xmin;
            p[i].Y = ymax;
            i++;
            g.DrawPolygon(PenX, p);
            PenX.Dispose();
            g.Dispose();
        }

        private void DrawDimension(double distance, double x_move, double y_move)
        {
            double length = Math.Sqrt(y_move * y_move + x_move * x_move);
            // This stops a division by zero in the shift and in Asin when the move has no length.
            if (length < 0.001) { return; }
            // Offsets the line sideways by distance pixels, turned into real units, along (y,
            // -x)/length. For x_move = 3, y_move = 4, distance = 10 and scale = 2, the shift is
            // (4, 3) and the start moves by (4, -3) real units, which is 10 pixels.
            double shiftX = distance / scale * y_move / length;
            double shiftY = distance / scale * x_move / length;
            // Asin only gives -90..90 degrees, so a leftward move is mirrored: x_move = -1, y_move
            // = 1 gives 45, which becomes 135.
            double draw_angle = Math.Asin(y_move / length) * 180.0 / Math.PI;
            if (x_move < 0.0)
            {
                draw_angle = 180.0 - draw_angle;
            }
            Graphics g = Graphics.FromHwnd(canvas.Handle);
            Pen PenX = new Pen(Brushes.DarkBlue, 0.5f);
            double startX = originX2 + (offsetX + shiftX) * scale;
            double startY = originY - (offsetY - shiftY) * scale;
            double endX = startX + x_move * scale;
            double endY = startY - y_move * scale;
            PointF P1 = new PointF();
            PointF P2 = new PointF();
            P1.X = (float)startX;
            P1.Y = (float)startY;
            P2.X = (float)endX;
            P2.Y = (float)endY;
            g.DrawLine(PenX, P1, P2);
            // length * scale is in pixels, so the arrows are drawn only when both heads fit on the
            // line.
            if (length * scale > 2f * markerWidth)
            {
                DrawArrow(g, PenX, startX, startY, draw_angle);
                // At the end point the shape is turned 180 degrees, so both heads open toward the
                // line between them.
                DrawArrow(g, PenX, endX, endY, draw_angle - 180.0);
            }
            PenX.Dispose();
            g.Dispose();

            Point mouse = Control.MousePosition;
            Point location = hostForm.Location;
            // The window is centred halfway between the screen offset point and the mouse.
            location.X = (screenOffsetX + mouse.X) / 2 - hostForm.Width / 2;
            location.Y = (screenOffsetY + mouse.Y) / 2 - hostForm.Height / 2;
            hostForm.Location = location;
            double tolerance = 1.0;
            // The label and Show are updated only after either axis has moved by more than one
            // real unit, and lastDx/lastDy change only here.
            if (Math.Abs(x_move - lastDx) > tolerance || Math.Abs(y_move - lastDy) > tolerance)
            {
                lastDx = x_move;
                lastDy = y_move;
                hostForm.distanceLabel.Enabled = true;
                hostForm.distanceLabel.Text = string.Format(ResourceText.GetFormat(186334), length);
                hostForm.Show();
            }
        }

        private void DrawArrow(Graphics g, Pen PenX, double h, double k, double draw_angle)
        {
            double cos_draw_ang = Math.Cos(draw_angle * Math.PI / 180.0);
            double sin_draw_ang = Math.Sin(draw_angle * Math.PI / 180.0);
            PointF[] p = new PointF[6];
            int i = 0;
            // The local shape has its tip at the origin and opens along +X, with a cross tick at
            // the tip, barbs at 2 * markerWidth and a tail end at 3 * markerWidth.
            p[i].X = 0;
            p[i].Y = 2 * markerHeight;
            i++;
            p[i].X = 0;
            p[i].Y = -2 * markerHeight;
            i++;
            p[i].X = 0;
            p[i].Y = 0;
            i++;
            p[i].X = 2 * markerWidth;
            p[i].Y = markerHeight;
            i++;
            p[i].X = 2 * markerWidth;
            p[i].Y = -markerHeight;
            i++;
            p[i].X = 3 * markerWidth;
            p[i].Y = 0;
            i++;
            for (int j = 0; j < i; j++)
            {
                // Rotates the local arrow shape by draw_angle and subtracts the rotated Y, because
                // screen Y grows downward while draw_angle is measured with Y up.
                float ptemp = (float)(h + (p[j].X * cos_draw_ang - p[j].Y * sin_draw_ang));
                float qtemp = (float)(k - (p[j].X * sin_draw_ang + p[j].Y * cos_draw_ang));
                p[j].X = ptemp;
                p[j].Y = qtemp;
            }
            g.DrawLine(PenX, p[0], p[1]);
            g.DrawLine(PenX, p[2], p[3]);
            g.DrawLine(PenX, p[2], p[4]);
            g.DrawLine(PenX, p[4], p[3]);
            g.DrawLine(PenX, p[5], p[2]);
        }


        private void FillArrowHead(Graphics g, double h, double k, double draw_angle)
        {
            double cos_draw_ang = Math.Cos(draw_angle * Math.PI / 180.0);
            double sin_draw_ang = Math.Sin(draw_angle * Math.PI / 180.0);
            PointF[] p = new PointF[4];
            p[0].X = 0;
            p[0].Y = 0;
            // This is the same head as in DrawArrow, at 1.4 times the size and without the tail.
            p[1].X = 2 * markerWidth * 1.4f;
            p[1].Y = markerHeight * 1.4f;
            p[2].X = 2 * markerWidth * 1.4f;
            p[2].Y = -markerHeight * 1.4f;
            p[3].X = 0;
            p[3].Y = 0;
            for (int j = 0; j < 4; j++)
            {
                float ptemp = (float)(h + (p[j].X * cos_draw_ang - p[j].Y * sin_draw_ang));
                float qtemp = (float)(k - (p[j].X * sin_draw_ang + p[j].Y * cos_draw_ang));
                p[j].X = ptemp;
                p[j].Y = qtemp;
            }
            SolidBrush redBrush = new SolidBrush(Color.Black);
            g.FillPolygon(redBrush, p);
        }

        private void OutlineArrowHead(Graphics g, double h, double k, double draw_angle)
        {
            double cos_draw_ang = Math.Cos(draw_angle * Math.PI / 180.0);
            double sin_draw_ang = Math.Sin(draw_angle * Math.PI / 180.0);
            PointF[] p = new PointF[4];
            p[0].X = 0;
            p[0].Y = 0;
            p[1].X = 2 * markerWidth * 0.8f;
            p[1].Y = markerHeight * 0.8f;
            p[2].X = 2 * markerWidth * 0.8f;
            p[2].Y = -markerHeight * 0.8f;
            p[3].X = 0;
            p[3].Y = 0;
            for (int j = 0; j < 4; j++)
            {
                float ptemp = (float)(h + (p[j].X * cos_draw_ang - p[j].Y * sin_draw_ang));
                float qtemp = (float)(k - (p[j].X * sin_draw_ang + p[j].Y * cos_draw_ang));
                p[j].X = ptemp;
                p[j].Y = qtemp;
            }
            g.DrawPolygon(new Pen(Color.Black), p);
        }
               
        private void OnCanvasPaint(object sender, PaintEventArgs ep)
        {
            Graphics gr = ep.Graphics;
            float sizeWidth = canvas.Size.Width;
            float sizeHeight = canvas.Size.Height;
            // The other methods draw straight onto the window handle, so their output lasts only
            // until the next repaint.
            DrawSection(gr, 1, 1, sizeWidth, sizeHeight, DrawMode.Active);
        }
    }

}
