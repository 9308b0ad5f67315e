using System;
using System.Drawing;

namespace ConcreteDesign
{
    public partial class MainForm : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        public void DrawDimension2(double x1,
                                   double y1,
                                   double x2,
                                   double y2,
                                   DragHandle handle,
                                   ConcreteDesign.ArrowKind arrow
                                  )
        {
            DrawDimensionLine(x1,
                              y1,
                              x2,
                              y2,
                              handle,
                              arrow,
                              "",
                              0
                             );
        }

        /// <summary>
        /// This uses Text2 arrows and unrotated text.
        /// </summary>
        public void DrawDimension(double x1,
                                  double y1,
                                  double x2,
                                  double y2,
                                  DragHandle handle
                                 )
        {
            DrawDimensionLine(x1,
                              y1,
                              x2,
                              y2,
                              handle,
                              ConcreteDesign.ArrowKind.Text2,
                              "",
                              0
                             );
        }

        public void DrawDimension(double x1,
                                  double y1,
                                  double x2,
                                  double y2,
                                  DragHandle handle,
                                  double angle
                                 )
        {
            DrawDimensionLine(x1,
                              y1,
                              x2,
                              y2,
                              handle,
                              ConcreteDesign.ArrowKind.Text2,
                              "",
                              angle
                             );
        }

        public void SetHighlighted(bool value)
        {
            highlighted = value;
        }

        public void SetNote(string value)
        {
            note = value;
        }

        public void ResetNote()
        {
            note = "";
        }

        /// <summary>
        /// This draws the text first, then the markers and the line with the pen that matches the
        /// text colour. The note set by SetNote is cleared at the end of the call.
        /// </summary>
        public void DrawDimensionLine(double x1,
                                      double y1,
                                      double x2,
                                      double y2,
                                      DragHandle handle,
                                      ConcreteDesign.ArrowKind arrow,
                                      string text,
                                      double angle = 0
                                     )
        {
            double dx = x2 - x1;
            double dy = y2 - y1;
            double length = Math.Sqrt(dy * dy + dx * dx);
            double angleDeg;
            bool fits;
            fits = true;
            Pen pen;
            pen = new Pen(Brushes.Black, 0);
            string label;
            label = "";

            // Segments shorter than 0.01 drawing units are dropped only outside Active mode. In
            // Active mode they are still drawn.
            if (Mode != DrawMode.Active)
            {
                if (Math.Abs(length) < 0.01)
                {
                    return;
                }
            }

            if (text.Length == 0)
            {
                label += String.Format(StringTable.GetFormat(186334), length);
            }
            else
            {
                label += text; // if leader tag
            }
            // The note is shown only in Active mode or when the dimension is highlighted.
            if (note.Length > 0)
            {
                if (Mode == DrawMode.Active || highlighted)
                {
                    label += note;
                }
            }

            StringFormat format;
            format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            System.Drawing.SizeF size;
            size = Canvas2.MeasureString(label, LabelFont);
            PointF start;
            start = new PointF();
            PointF end;
            end = new PointF();
            PointF textPos;
            textPos = new PointF();

            // Asin only yields -90..90 degrees, so lines running leftwards are mirrored to 180 -
            // angle to point the end markers the right way. For example, dx = -3 and dy = 4 give
            // length 5, asin(0.8) = 53.13, and then 126.87 degrees.
            angleDeg = Math.Asin(dy / length) * 180 / Math.PI;
            if (dx < 0)
            {
                angleDeg = 180 - angleDeg;
            }
            // The fits test applies only to exactly horizontal or vertical lines. It compares the
            // label size in pixels with the span in pixels. For example, a 40 px wide label over
            // dx = 3 at Scale 10 (30 px) does not fit.
            if (size.Width > Math.Abs(dx) * Scale && dy == 0)
            {
                fits = false;
            }
            if (size.Height > Math.Abs(dy) * Scale && dx == 0)
            {
                fits = false;
            }

            // World y points up and screen y points down, so y is subtracted from OriginY.
            start.X = (float)(OriginX + x1 * Scale);
            start.Y = (float)(OriginY - y1 * Scale);
            end.X = (float)(OriginX + x2 * Scale);
            end.Y = (float)(OriginY - y2 * Scale);
            float leftExtent = size.Width / 2;
            float rightExtent = size.Width / 2;
            // Lines with |dy| below 0.01 count as horizontal here, but fits was cleared only when
            // dy is exactly 0.
            if (Math.Abs(dy) < 0.01)
            {
                if (fits)
                {
                    textPos.X = (float)(OriginX + (x1 + x2) / 2 * Scale);
                    textPos.Y = (float)(OriginY - y1 * Scale);
                }
                else
                {
                    // A label that does not fit is moved past the x2 end by twice labelOffset.
                    textPos.X = (float)(OriginX + x2 * Scale + 2 * labelOffset);
                    textPos.Y = (float)(OriginY - y1 * Scale);
                    if (arrow == ConcreteDesign.ArrowKind.Right2)
                    {
                        // leftExtent and rightExtent give how far the hit box reaches on each side
                        // of textPos, so they must follow the alignment chosen.
                        format.Alignment = System.Drawing.StringAlignment.Far;
                        leftExtent = size.Width;
                        rightExtent = 0;
                        textPos.X -= leftExtent;
                    }
                    else if (arrow == ConcreteDesign.ArrowKind.Above)
                    {
                        textPos.Y = textPos.Y - 0.75f * LabelFont.Height;
                        textPos.X -= leftExtent / 2;

                    }
                    else
                    {
                        format.Alignment = System.Drawing.StringAlignment.Near;
                        leftExtent = 0;
                        rightExtent = size.Width;
                    }
                }
                // The label sits one font height above the horizontal line.
                textPos.Y -= LabelFont.Height;

            }
            else
            {
                textPos.X = (float)(OriginX + (x1 + x2) / 2 * Scale);
                textPos.Y = (float)(OriginY - (y1 + y2) / 2 * Scale);
                // Lines starting left of the origin get right-aligned labels, unless the arrow is
                // Left2.
                if (x1 < 0 && arrow != ConcreteDesign.ArrowKind.Left2)
                {
                    format.Alignment = System.Drawing.StringAlignment.Far;
                    leftExtent = size.Width;
                    rightExtent = 0;
                }
                else
                {
                    format.Alignment = System.Drawing.StringAlignment.Near;
                    leftExtent = 0;
                    rightExtent = size.Width;
                }
                if (!fits)
                {
                    // A vertical label that does not fit goes above the higher end by twice
                    // labelOffset.
                    textPos.Y = (float)(OriginY - Math.Max(y1, y2) * Scale - 2 * labelOffset);
                }
                // The label is vertically centred on its anchor point.
                textPos.Y = textPos.Y - LabelFont.Height / 2;
            }

            if (Mode == DrawMode.Active)
            {
                // for leader tags to support selection
                double left = textPos.X - leftExtent;
                double right = textPos.X + rightExtent;
                double top = textPos.Y;
                double bottom = textPos.Y + size.Height;
                // The hit box of rotated text is the axis-aligned bounding box of its four
                // corners, rotated about textPos. The corners span -size.Height..0 in y because
                // the text is drawn with LineAlignment Far, so it sits above the anchor.
                if (angle != 0) // rotated
                {
                    double radians = angle * Math.PI / 180;
                    double rx;
                    double ry;
                    // These start values lie beyond any pixel coordinate, so the first corner
                    // always replaces them.
                    double minX = +9.99999999E+08;
                    double maxX = -9.99999999E+08;
                    double minY = +9.99999999E+08;
                    double maxY = -9.99999999E+08;
                    RotatePoint(-leftExtent, -size.Height, radians, out rx, out ry);
                    minX = Math.Min(minX, rx);
                    maxX = Math.Max(maxX, rx);
                    minY = Math.Min(minY, ry);
                    maxY = Math.Max(maxY, ry);
                    RotatePoint(rightExtent, -size.Height, radians, out rx, out ry);
                    minX = Math.Min(minX, rx);
                    maxX = Math.Max(maxX, rx);
                    minY = Math.Min(minY, ry);
                    maxY = Math.Max(maxY, ry);
                    RotatePoint(rightExtent, 0, radians, out rx, out ry);
                    minX = Math.Min(minX, rx);
                    maxX = Math.Max(maxX, rx);
                    minY = Math.Min(minY, ry);
                    maxY = Math.Max(maxY, ry);
                    RotatePoint(-leftExtent, 0, radians, out rx, out ry);
                    minX = Math.Min(minX, rx);
                    maxX = Math.Max(maxX, rx);
                    minY = Math.Min(minY, ry);
                    maxY = Math.Max(maxY, ry);

                    left = textPos.X + minX;
                    right = textPos.X + maxX;
                    top = textPos.Y + minY;
                    bottom = textPos.Y + maxY;

                    // This overrides any alignment chosen above, so the drawn text matches the
                    // corner box: centred on textPos with its bottom edge there.
                    format.Alignment = System.Drawing.StringAlignment.Center;
                    format.LineAlignment = System.Drawing.StringAlignment.Far;

                }
                // for leader tags to support selection
                // if mouse moved was over the text, paint text with the highlight font and store tag
                if (MouseX > left &&
                    MouseX < right &&
                    MouseY > top &&
                    MouseY < bottom &&
                    handle != 0
                   )
                {
                    // A dimension with a note is drawn red. Otherwise it is dark blue when it has
                    // a handle and gray when handle is 0.
                    if (note.Length == 0)
                    {
                        pen = new Pen(Brushes.DarkBlue, 0);
                    }
                    else
                    {
                        pen = new Pen(Brushes.Red, 0);
                    }
                    DrawFormattedText(label, HighlightFont,
                        pen.Brush, textPos, format, dy,
                         angle);
                    // Only labels with a non-zero handle can become HoveredLabel. A later hovered
                    // label drawn in the same pass overwrites it.
                    HoveredLabel = handle;
                }
                else
                {
                    if (note.Length == 0)
                    {
                        if (handle != 0)
                        {
                            pen = new Pen(Brushes.DarkBlue, 0);
                        }
                        else
                        {
                            pen = new Pen(Brushes.Gray, 0);
                        }
                    }
                    else
                    {
                        pen = new Pen(Brushes.Red, 0);
                    }
                    DrawFormattedText(label, LabelFont,
                        pen.Brush, textPos, format, dy,
                        angle);
                }
            }
            else
            {
                if (angle != 0)
                {
                    format.Alignment = System.Drawing.StringAlignment.Center;
                    format.LineAlignment = System.Drawing.StringAlignment.Far;
                }
                if (note.Length > 0 && highlighted)
                {
                    pen = new Pen(Brushes.Red, 0);
                    DrawFormattedText(label, LabelFont,
                        Brushes.Red, textPos, format, dy,
                        angle);
                }
                else
                {
                    pen = new Pen(Brushes.Black, 0);
                    DrawFormattedText(label, LabelFont,
                        Brushes.Black, textPos, format, dy,
                         angle);
                }
            }

            // draw leading vertical
            DrawMarker(pen, OriginX + x1 * Scale,
                OriginY - y1 * Scale, angleDeg);

            Canvas2.DrawLine(pen, start, end);

            // draw trailing vertical
            DrawMarker(pen, OriginX + x2 * Scale,
                OriginY - y2 * Scale, angleDeg);

            // following needed to strip off trailing ", xyz" for highlighted elements
            // tag is cleared if it does not correspond to highlighted element
            ResetNote();
        }

        private void RotatePoint(double x,
                                 double y,
                                 double angle,
                                 out double rotatedX,
                                 out double rotatedY
                                )
        {
            // This is a plain rotation by angle in radians. Screen y grows downward, so a positive
            // angle turns clockwise on screen, the same direction as Matrix.RotateAt. For example,
            // (10, 0) at 90 degrees becomes (0, 10), below the anchor.
            rotatedX = x * Math.Cos(angle) -
                y * Math.Sin(angle);
            rotatedY = x * Math.Sin(angle) +
                y * Math.Cos(angle);
        }

        public void DrawLabel(double x,
                              double y,
                              DragHandle handle,
                              string text
                             )
        {
            StringFormat format;
            format = new StringFormat();
            format.Alignment = System.Drawing.StringAlignment.Center;
            DrawLabel(x,
                      y,
                      handle,
                      text,
                      format
                     );
        }

        public void DrawLabel(double x,
                              double y,
                              DragHandle handle,
                              string text,
                              StringFormat format
                             )
        {
            Pen pen;
            pen = new Pen(Brushes.Black, 0);
            string label = text;
            System.Drawing.SizeF size;
            size = Canvas2.MeasureString(label, LabelFont);
            PointF position;
            position = new PointF();

            float leftExtent = size.Width / 2;
            float rightExtent = size.Width / 2;
            if (format.Alignment == System.Drawing.StringAlignment.Near)
            {
                leftExtent = 0;
                rightExtent = size.Width;
            }
            else if (format.Alignment == System.Drawing.StringAlignment.Far)
            {
                leftExtent = size.Width;
                rightExtent = 0;
            }


            // DrawLabel anchors the text one font height above the point and hit-tests the same
            // box it draws.
            position.X = (float)(OriginX + x * Scale);
            position.Y = (float)(OriginY - y * Scale);

            position.Y = position.Y - LabelFont.Height;
            if (Mode == DrawMode.Active)
            {
                // for leader tags to support selection
                if (MouseX > position.X - leftExtent &&
                    MouseX < position.X + rightExtent)
                {
                    if (MouseY > position.Y)
                    {
                        if (MouseY < position.Y + size.Height &&
                        handle != 0)
                        {
                            pen = new Pen(Brushes.DarkBlue, 0);
                            DrawFormattedText(label, HighlightFont,
                                pen.Brush, position, format, y, 0);
                            HoveredLabel = handle;
                            // The return keeps the label from being drawn a second time in the
                            // normal font.
                            return;
                        }
                    }
                }
                pen = new Pen(Brushes.DarkBlue, 0);
                DrawFormattedText(label, LabelFont,
                    pen.Brush, position, format, y, 0);
            }
            else
            {
                pen = new Pen(Brushes.Black, 0);
                DrawFormattedText(label, LabelFont,
                    Brushes.Black, position, format, y, 0);
            }
        }

        private void DrawFormattedText(
                                       string text,
                                       Font font,
                                       Brush brush,
                                       PointF position,
                                       StringFormat format,
                                       double slope,
                                       double angle  // angle
                                      )
        {
            // The text is split at the first two occurrences of the marker. The marker must occur
            // at least twice, and the +1 offsets skip exactly one character, so it is taken as one
            // character long.
            if (text.Contains(StringTable.GetFormat(102423)) &&
                text.IndexOf(StringTable.GetFormat(102423), text.IndexOf(StringTable.GetFormat(102423), 0) + 1) >= 0)
            {
                int first = text.IndexOf(StringTable.GetFormat(102423), 0);
                int second = text.IndexOf(StringTable.GetFormat(102423), first + 1);
                string head = text.Substring(0, first);
                string middle = text.Substring(first + 1, second - first - 1);
                string tail = text.Substring(second + 1);
                // The middle segment is drawn at 80% of the font size, for example 10 pt becomes 8
                // pt.
                Font smallFont = new Font(font.Name, (font.Size * 80 / 100), font.Style);
                System.Drawing.SizeF headSize = Canvas2.MeasureString(head, font);
                System.Drawing.SizeF middleSize = Canvas2.MeasureString(middle, smallFont);
                System.Drawing.SizeF tailSize = Canvas2.MeasureString(tail, font);

                // Labels on non-horizontal lines were vertically centred by the caller, so they
                // are pushed down half a line before the split pieces are placed.
                if (Math.Abs(slope) > 0.01)
                {
                    position.Y += 0.5f * font.GetHeight();
                }
                // Head and tail are raised by 1.2 * height - small height relative to the middle
                // segment. For example, with heights 15 and 12 px this is 18 - 12 = 6 px. The
                // middle segment is lowered back by the same amount and then restored.
                position.Y -= (1.2f * font.GetHeight() - smallFont.GetHeight());

                // The pieces are drawn left-aligned one after another, so Center and Far become a
                // left start point by subtracting half or all of the total width.
                if (format.Alignment == System.Drawing.StringAlignment.Center)
                {
                    position.X -= (headSize.Width + middleSize.Width + tailSize.Width) / 2;
                }
                else if (format.Alignment == System.Drawing.StringAlignment.Far)
                {
                    position.X -= (headSize.Width + middleSize.Width + tailSize.Width);
                }
                format.Alignment = System.Drawing.StringAlignment.Near;

                Canvas2.DrawString(head, font, brush, position,
                    format);
                position.X += headSize.Width;
                // This undoes the raise so the middle segment sits on the lower baseline. The next
                // line raises the tail again.
                position.Y += (1.2f * font.GetHeight() - smallFont.GetHeight());
                Canvas2.DrawString(middle, smallFont, brush, position,
                    format);
                position.X += middleSize.Width;
                position.Y -= (1.2f * font.GetHeight() - smallFont.GetHeight());
                Canvas2.DrawString(tail, font, brush, position,
                    format);
            }
            else
            {
                if (angle == 0) // not rotated
                {
                    Canvas2.DrawString(text, font, brush,
                        position, format);
                }
                else
                {
                    // keep transform backup
                    System.Drawing.Drawing2D.Matrix rotation = new System.Drawing.Drawing2D.Matrix();
                    // The rotation is made about the anchor point, so the text pivots on the same
                    // spot the hit box was rotated about. The saved transform is put back
                    // afterwards so later drawing is not rotated.
                    rotation.RotateAt((float)angle, position, System.Drawing.Drawing2D.MatrixOrder.Append);
                    System.Drawing.Drawing2D.Matrix saved = Canvas2.Transform;
                    Canvas2.Transform = rotation;
                    Canvas2.DrawString(text, font, brush,
                        position, format);
                    Canvas2.Transform = saved;
                }
            }
        }
    }
}
