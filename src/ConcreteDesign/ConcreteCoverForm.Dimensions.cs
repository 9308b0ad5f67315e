using System;

namespace ConcreteDesign
{
    using System.Drawing;
    using System.Windows.Forms;

    using UtlLibrary;

    using XEngTools;
    using XEngTools.Base;

    public partial class ConcreteCoverForm : DevExpress.XtraEditors.XtraForm
    {

        // ==============================================

        private void DrawFilledArrow(Graphics graphics
            , double x
            , double y
            , double angle)
        {
            double cos = Math.Cos(angle * Math.PI / 180.0);
            double sin = Math.Sin(angle * Math.PI / 180.0);

            PointF[] points = new PointF[4];

            // The tip is at the local origin and the base is 2 * MarkerWidth behind it. The fourth
            // point repeats the tip to close the shape.
            points[0].X = 0;
            points[0].Y = 0;

            points[1].X = 2 * this.MarkerWidth * 1;
            points[1].Y = this.MarkerHeight * 1;

            points[2].X = 2 * this.MarkerWidth * 1;
            points[2].Y = -this.MarkerHeight * 1;

            points[3].X = 0;
            points[3].Y = 0;

            for (int i = 0; i < 4; i++)
            {
                // This rotates the local point counter-clockwise by angle in model terms, then
                // flips y for the screen. At angle 90 the point (2W, H) maps to (x - H, y - 2W).
                Single x1 = (Single)(x + (points[i].X * cos - points[i].Y * sin));
                Single y1 = (Single)(y - (points[i].X * sin + points[i].Y * cos));
                points[i].X = x1;
                points[i].Y = y1;
            }

            SolidBrush brush = new SolidBrush(Color.Gray);

            graphics.FillPolygon(brush, points);

        }

        // ==============================================        

        private void DrawArrowOutline(
            double x
            , double y
            , double angle
            , Pen pen)
        {
            double cos = Math.Cos(angle * Math.PI / 180.0);
            double sin = Math.Sin(angle * Math.PI / 180.0);

            PointF[] points = new PointF[4];

            points[0].X = 0;
            points[0].Y = 0;

            points[1].X = 2 * this.MarkerWidth;
            points[1].Y = this.MarkerHeight;

            points[2].X = 2 * this.MarkerWidth;
            points[2].Y = -this.MarkerHeight;

            // This is a stem end past the base; the tip-to-stem line is drawn over the triangle.
            points[3].X = 3 * this.MarkerWidth;
            points[3].Y = 0;

            for (int i = 0; i < 4; i++)
            {
                var x1 = (Single)(x + (points[i].X * cos - points[i].Y * sin));
                var y1 = (Single)(y - (points[i].X * sin + points[i].Y * cos));
                points[i].X = x1;
                points[i].Y = y1;
            }

            graphics.DrawLine(pen, points[0], points[1]);
            graphics.DrawLine(pen, points[1], points[2]);
            graphics.DrawLine(pen, points[2], points[0]);
            graphics.DrawLine(pen, points[0], points[3]);
            graphics.DrawLine(pen, points[3], points[0]);

        }

        // ==============================================

        private void DrawAnchorMarker(Pen pen
            , double x, double y, double angle)
        {
            double cos = Math.Cos(angle * Math.PI / 180.0);
            double sin = Math.Sin(angle * Math.PI / 180.0);

            PointF[] points = new PointF[6];

            // Points 0 and 1 form a tick across the dimension line, 4 * MarkerHeight long.
            points[0].X = 0;
            points[0].Y = 2 * this.MarkerHeight;
            points[1].X = 0;
            points[1].Y = -2 * this.MarkerHeight;
            points[2].X = 0;
            points[2].Y = 0;
            points[3].X = 2 * this.MarkerWidth;
            points[3].Y = this.MarkerHeight;
            points[4].X = 2 * this.MarkerWidth;
            points[4].Y = -this.MarkerHeight;
            points[5].X = 3 * this.MarkerWidth;
            points[5].Y = 0;

            for (int i = 0; i < 6; i++)
            {
                Single x1 = (Single)(x + (points[i].X * cos - points[i].Y * sin));
                Single y1 = (Single)(y - (points[i].X * sin + points[i].Y * cos));
                points[i].X = x1;
                points[i].Y = y1;
            }

            graphics.DrawLine(pen, points[0], points[1]);

            RectangleF rect = new RectangleF();

            rect.Height = rect.Width = this.MarkerSize;
            rect.X = (Single)(x - this.MarkerSize / 2f);
            rect.Y = (Single)(y - this.MarkerSize / 2f);

            // The dot is filled with the pen's own brush, so it takes the same black or gray as
            // the line.
            graphics.FillEllipse(pen.Brush, rect);

        }

        // ==============================================

        private void DrawDimension(double x1
            , double y1
            , double x2
            , double y2, DragHandle handle, ConcreteCoverForm.LabelSide side)
        {
            this.DrawDimensionCore(x1, y1, x2, y2, handle, side);
        }

        // ==============================================

        private void DrawDimension(
           double x1
            , double y1
            , double x2
            , double y2
            , DragHandle handle)
        {
            // Auto places the label as the geometry suggests.
            this.DrawDimensionCore(x1, y1, x2, y2, handle, ConcreteCoverForm.LabelSide.Auto);
        }

        // ==============================================

        private void DrawDimensionCore(double x1
            , double y1
            , double x2
            , double y2, DragHandle handle, ConcreteCoverForm.LabelSide side)
        {
            double dx = x2 - x1;
            double dy = y2 - y1;
            double length = Math.Sqrt(dy * dy + dx * dx);
            double angle;
            bool dim_level_OK = true;

            Pen pen = new Pen(Brushes.Black, 0f);

            // The value is on its own line, so the measured height covers both lines.
            string text = string.Format(Utl.getTxt("du") + "=\r\n{0}", length);

            Font font = new Font(Utl.getTxt("Arial"), 8f, FontStyle.Regular);
            Font boldFont = new Font(Utl.getTxt("Arial"), 8f, FontStyle.Bold);
            StringFormat format = new StringFormat();

            format.Alignment = StringAlignment.Center;

            SizeF textSize = graphics.MeasureString(text, font);

            // Asin only yields -90..90 degrees, so a leftward dimension (dx < 0) is mirrored to
            // 180 - angle to cover the full circle. The markers are rotated by this angle.
            angle = Math.Asin(dy / length) * 180.0 / Math.PI;
            if (dx < 0)
            {
                angle = 180 - angle;
            }

            // The text size is in pixels and the distance is in model units, so the distance is
            // scaled first. For example, a length of 20 at scale 3 gives 60 px, and a label 70 px
            // wide does not fit, so it moves outside the dimension.
            if (textSize.Width > Math.Abs(dx) * this.scale && dy == 0)
            {
                dim_level_OK = false;
            }
            else if (textSize.Height > Math.Abs(dy) * this.scale && dx == 0)
            {
                dim_level_OK = false;
            }

            // Pt1 ,2 ,3
            PointF pt1 = new PointF(), pt2 = new PointF(), labelPt = new PointF();

            // Model y points up and screen y points down, so y is subtracted from originY.
            pt1.X = (Single)(this.originX + x1 * this.scale);
            pt1.Y = (Single)(this.originY - y1 * this.scale);

            pt2.X = (Single)(this.originX + x2 * this.scale);
            pt2.Y = (Single)(this.originY - y2 * this.scale);

            // The default is centred text, which reaches half its width either side of labelPt.
            float leftExtent = (textSize.Width) / 2.0f;
            float rightExtent = (textSize.Width) / 2.0f;

            // A small tolerance counts nearly level lines as horizontal.
            if (Math.Abs(dy) < 0.01)
            {
                if (dim_level_OK)
                {
                    labelPt.X = (Single)(this.originX + (x1 + x2) / 2.0 * this.scale);
                    labelPt.Y = (Single)(this.originY - y1 * this.scale);
                }
                else
                {
                    if (side == ConcreteCoverForm.LabelSide.Left)
                    {
                        labelPt.X = (Single)(this.originX + x1 * this.scale);
                        labelPt.Y = (Single)(this.originY - y1 * this.scale);

                        // The label is moved past the x1 end by 2 * MarkerHeight so it clears the
                        // end marker.
                        labelPt.X -= 2 * this.MarkerHeight;

                        format.Alignment = StringAlignment.Far;
                        leftExtent = textSize.Width;
                        rightExtent = 0;

                    }
                    else
                    {
                        labelPt.X = (Single)(this.originX + x2 * this.scale);
                        labelPt.Y = (Single)(this.originY - y1 * this.scale);

                        labelPt.X += 2 * this.MarkerHeight;

                        format.Alignment = StringAlignment.Near;
                        leftExtent = 0;
                        rightExtent = textSize.Width;
                    }
                }
                // Horizontal labels sit one font height above the line.
                labelPt.Y -= font.Height;
            }
            else
            {
                labelPt.X = (Single)(this.originX + (x1 + x2) / 2.0 * this.scale);
                labelPt.Y = (Single)(this.originY - (y1 + y2) / 2.0 * this.scale);
                // Labels of dimensions left of the origin extend leftwards unless the caller
                // forces Right, so they grow away from the section. Auto behaves the same as Left
                // here.
                if (x1 < 0 && side != ConcreteCoverForm.LabelSide.Right)
                {
                    format.Alignment = StringAlignment.Far;
                    leftExtent = textSize.Width;
                    rightExtent = 0;
                }
                else
                {
                    format.Alignment = StringAlignment.Near;
                    leftExtent = 0;
                    rightExtent = textSize.Width;
                }
                if (!dim_level_OK)
                {
                    // A label that does not fit is lifted above the higher end instead of sitting
                    // at the midpoint.
                    labelPt.Y = (Single)(this.originY - Math.Max(y1, y2) * this.scale - 2 * this.MarkerHeight);
                }

                // Half the font height (integer division) roughly centres the label on its anchor.
                labelPt.Y -= font.Height / 2;
            }

            if (this.currentDrawMode == DrawMode.Active)
            {
                // The hit box must agree with the alignment chosen above. leftExtent and
                // rightExtent give how far the text reaches on each side of labelPt.
                if (this.mouseX > labelPt.X - leftExtent
                    && this.mouseX < labelPt.X + rightExtent
                    && this.mouseY > labelPt.Y
                    && this.mouseY < labelPt.Y + textSize.Height
                    && handle != DragHandle.None)
                {
                    pen = new Pen(Brushes.Black, 0f);
                    graphics.DrawString(text, boldFont, Brushes.Black, labelPt, format);
                    // The hovered handle is remembered here; EditDimension reads it on the next
                    // click.
                    this.hoveredHandle = handle;
                }
                else
                {
                    pen = new Pen(Brushes.Gray, 0f);
                    graphics.DrawString(text, font, Brushes.Gray, labelPt, format);
                }
            }
            else
            {
                pen = new Pen(Brushes.Black, 0f);
                graphics.DrawString(text, font, Brushes.Black, labelPt, format);
            }

            // dim lines
            DrawAnchorMarker(pen, this.originX + x1 * this.scale, this.originY - y1 * this.scale, angle);
            
            graphics.DrawLine(pen, pt1, pt2);
            
            DrawAnchorMarker(pen, this.originX + x2 * this.scale, this.originY - y2 * this.scale, angle);
         

        }

        // ==============================================

        public void EditDimension()
        {
            // No label was hovered, so there is nothing to edit.
            if (this.hoveredHandle == DragHandle.None)
            {
                return;
            }

            // The dialog is preloaded with the current value. An unmatched handle leaves the
            // dialog's previous value in place.
            switch (this.hoveredHandle)
            {
                case DragHandle.Elevation: 
                    this.inputDialog.Value = this.ProfileHeight;
                    break;
                case DragHandle.Width:
                    this.inputDialog.Value = this.Width1;
                    break;
                case DragHandle.Vertical:
                    this.inputDialog.Value = this.FlangeThickness1;
                    break;
                case DragHandle.Horizontal:
                    this.inputDialog.Value = this.WebThickness;
                    break;
                case DragHandle.SecondCover:
                    this.inputDialog.Value = this.Radius1;
                    break;
                case DragHandle.FirstCover:
                    this.inputDialog.Value = this.Radius2;
                    break;
                default:
                    break;
                
            }

            if (this.inputDialog.ShowDialog() == DialogResult.OK)
            {
                // Negative input is ignored and leaves all values unchanged.
                if (this.inputDialog.Value >= 0)
                {
                    this.IsDirty = false;
                    if (this.profile.IsModified(this.profile.profname))
                    {
                        this.ProfilePathEdit.Text = this.displayText = mainWindow.translator.GetText(430) + this.displayText;
                    }

                    switch (this.hoveredHandle)
                    {
                        case DragHandle.Elevation:
                            this.ProfileHeight = this.inputDialog.Value;
                            break;
                        case DragHandle.Width:
                            // Width2 is kept equal to the edited Width1.
                            this.Width1 = this.Width2 = this.inputDialog.Value;
                            break;
                        case DragHandle.Vertical:
                            this.FlangeThickness1 = this.FlangeThickness2 = this.inputDialog.Value;
                            break;
                        case DragHandle.Horizontal:
                            this.WebThickness = this.inputDialog.Value;
                            break;
                        case DragHandle.SecondCover:
                            this.Radius1 = this.inputDialog.Value;

                            if (this.plotType == SectionShape.Rectangular
                                || this.plotType == SectionShape.Circular)
                            {
                                // For these shapes Radius2 is a sum, derived, not entered. For example,
                                // Radius1 25 and FlangeThickness1 12 give 37.
                                this.Radius2 = this.Radius1 + this.FlangeThickness1;
                            }

                            break;
                        case DragHandle.FirstCover:
                            this.Radius2 = this.inputDialog.Value;
                            break;
                    }

                    if (this.ActiveTab == MaterialType.SectionTab
                        && this.plotType == SectionShape.Custom)
                    {
                        // This rebuilds the custom name from the two values and replaces any
                        // prefixed text set above.
                        this.ProfilePathEdit.Text = this.displayText = string.Format(Utl.getTxt("nrb"), this.Width1, this.FlangeThickness1);
                        // The modules read the height of the timber section as m_h.
                        this.ProfileHeight = this.FlangeThickness1;
                    }

                    // The repaint redraws the preview and reruns label hit testing with the new
                    // values.
                    this.Preview.Invalidate();
                }
            }
        }

    }
}
