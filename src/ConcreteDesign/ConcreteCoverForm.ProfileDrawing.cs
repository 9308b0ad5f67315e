using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ConcreteDesign
{
    /// <summary>
    /// A form for displaying cross sections.
    /// </summary>
    public partial class ConcreteCoverForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Draws the section outline and its dimensions in the left half. Where the shape calls for
        /// it, a rotated copy with its extents goes in the right half, then optional axes and a
        /// draft watermark. The method returns before drawing anything when the combined width is
        /// near zero.
        /// </summary>
        public void DrawProfileOutline(Graphics graphics, float areaWidth, float areaHeight, DrawMode drawOptions, bool showAxes = true)
        {
            SolidBrush brush = new SolidBrush(Color.DarkBlue);

            // Kept in fields because DrawDimension and DrawArrowOutline take no Graphics or mode
            // argument.
            this.graphics = graphics;
            this.currentDrawMode = drawOptions;
            Color fillColor = default(Color);
            // Any tab not listed leaves fillColor as Color.Empty, whose alpha is 0.
            switch (ActiveTab)
            {
                case MaterialType.GeneralTab:
                    fillColor = Color.LightSteelBlue;
                    break;
                case MaterialType.CoverTab:
                case MaterialType.ConcreteTab:
                    fillColor = Color.LightGray;
                    break;
                case MaterialType.SectionTab:
                    fillColor = Color.BurlyWood;
                    break;
                case MaterialType.SummaryTab:
                    fillColor = Color.Khaki;
                    break;
            }
            // A new painter is bound to this Graphics on every call. Origin, scale and font are
            // set below before any drawing.
            sectionDrawer = new ChartPainter(graphics);
            Font font = new Font(StringTable.GetFormat(186319), 8f);
            Font boldFont = new Font(StringTable.GetFormat(186319), 8F, FontStyle.Bold);
            StringFormat format = new StringFormat();
            // Reset before drawing, so only a label found under the mouse in this pass leaves a
            // handle. If two labels are hit, the one drawn later wins.
            hoveredHandle = DragHandle.None;
            UpdateSectionReport();

            //find the max and min values for x and y
            double maxX = -9E10;
            double maxY = -9E10;
            double minX = 9E10;
            double minY = 9E10;
            double maxTX = -9E10;
            double maxTY = -9E10;
            double minTX = 9E10;
            double minTY = 9E10;
            // Con and TCon are read with the same count, so TCon must hold at least nCon points.
            for (int i = 0; i < profile.nCon; i++)
            {
                maxX = Math.Max(maxX, profile.Con[i].x);
                minX = Math.Min(minX, profile.Con[i].x);
                maxY = Math.Max(maxY, profile.Con[i].y);
                minY = Math.Min(minY, profile.Con[i].y);
                maxTX = Math.Max(maxTX, profile.TCon[i].x);
                minTX = Math.Min(minTX, profile.TCon[i].x);
                maxTY = Math.Max(maxTY, profile.TCon[i].y);
                minTY = Math.Min(minTY, profile.TCon[i].y);
            }

            const int leftMargin = 80;
            const int gap = 10;
            const int dimensionSpace = 30;
            const int topMargin = 35;
            const int topGap = 10;
            const int bottomMargin = 10;
            const int middleGap = 20;
            // Without this guard, the width formula below divides by zero for a section of no
            // combined width. The sentinels from an empty profile do not trip it (their sum is
            // about -3.6E11); drawing is then skipped only by the nCon check further down.
            if (Math.Abs(maxX - minX + (maxTX - minTX)) < 0.001)
                return;
            // Pixels per section unit. The horizontal reserve is 80 + 30 + 20 + 10 + 30 = 170 px,
            // and the two copies share what is left. Example: areaWidth 700 with widths 200 + 200
            // gives 530 / 400 = 1.325.
            scale = (areaWidth - leftMargin - dimensionSpace - middleGap - gap - dimensionSpace) / (maxX - minX + (maxTX - minTX));	// Coordinate transformation ratio
            // The plain copy needs topMargin + bottomMargin = 45 px vertically. Example:
            // areaHeight 245, depth 200 gives (245 - 45) / 200 = 1.0. The smallest of the three
            // limits wins, so both copies fit. A zero depth makes this a division by zero that the
            // guard above does not catch.
            scale = Math.Min(scale, (areaHeight - topMargin - bottomMargin) / (maxY - minY));
            // The rotated copy reserves only topGap + bottomMargin = 20 px, because no width
            // dimension is drawn above it. With areaHeight 245 and a TY range of 200, the limit is
            // 225 / 200 = 1.125.
            scale = Math.Min(scale, (areaHeight - topGap - bottomMargin) / (maxTY - minTY));
            // Coordinate translation distances
            originX = leftMargin - minX * scale + (areaWidth / 2f - leftMargin - dimensionSpace - middleGap / 2 - (maxX - minX) * scale) / 2d;
            // Y grows upward in the section and downward on screen, so maxY maps to the top. Half
            // the spare height is added. Example: areaHeight 245, depth 200, scale 1: the spare is
            // 0, so maxY sits at 35 px.
            originY = topMargin + maxY * scale + (areaHeight - topMargin - bottomMargin - (maxY - minY) * scale) / 2d;

            sectionDrawer.SetOrigin(originX, originY);
            sectionDrawer.SetScale(scale);
            sectionDrawer.SetFont(new Font(StringTable.GetFormat(47624), 8f));
            sectionDrawer.SetHorizontalAlignment(StringAlignment.Near);
            sectionDrawer.SetVerticalAlignment(StringAlignment.Center);

            if (profile.nCon > 0)
            {
                PointF[] points = new PointF[profile.nCon];
                string text;

                for (int i2 = 0; i2 < profile.nCon; i2++)
                {
                    // Y is negated, the same sign flip as the originY - y * scale mapping used for
                    // text and lines drawn straight on graphics.
                    points[i2].X = (float)profile.Con[i2].x;
                    points[i2].Y = (float)(-profile.Con[i2].y);
                }
                // Filled first so the outline drawn next is not covered.
                sectionDrawer.SetFillColor(fillColor);//filling color inside the channel
                sectionDrawer.FillPolygon(points, profile.nCon, ChartPainter.DrawMode.Transformed);
                sectionDrawer.SetPen(new Pen(Brushes.Black));//Frame the channel area
                sectionDrawer.DrawPolygon(points, profile.nCon, ChartPainter.DrawMode.Transformed);

                //Draw the baseline of the cross-section and display the column spacing at the bottom
                if (plotType != SectionShape.Circular && plotType != SectionShape.Annular)
                    DrawDimension(minX, maxY + topMargin / 2 / scale, maxX, maxY + topMargin / 2 / scale, DragHandle.Width);
                //Draw the elevation baseline of the cross-section and display the elevation on the right side
                if (plotType != SectionShape.Custom)
                    DrawDimension(minX - leftMargin / 5 / scale, minY, minX - leftMargin / 5 / scale, maxY, DragHandle.Elevation);
                else
                    DrawDimension(minX - leftMargin / 5 / scale, minY, minX - leftMargin / 5 / scale, maxY, DragHandle.Vertical);
                format.Alignment = StringAlignment.Center;
                PointF labelPoint = new PointF();

                //add memberline
                if (plotType == SectionShape.Standard)
                {
                    // The horizontal dimension is centred on x = 0. Edge and Channel start it at
                    // 0, and Eccentric starts it at -Width1 / 2.
                    DrawDimension(Width2 / 4f, -ProfileHeight / 2f, Width2 / 4f, -ProfileHeight / 2f + FlangeThickness2, DragHandle.Vertical);//top                  
                    DrawDimension(-WebThickness / 2f, ProfileHeight / 4f, WebThickness / 2f, ProfileHeight / 4f, DragHandle.Horizontal);//bottom
                    if (Math.Abs(Radius2) > 0)
                    {
                        Pen arrowPen = new Pen(Brushes.Black, 0);
                        text = string.Format(StringTable.GetFormat(186334), Radius2);
                        // The same factor is applied in x and y, so the label sits on a diagonal
                        // from the edge corner. Example: Radius2 40 moves it 28.28 units along
                        // each axis, while the arrow below moves 40 * 0.2929 = 11.72.
                        labelPoint.X = (float)(originX +
                                    (-WebThickness / 2f - Radius2 * 0.707) * scale -
                                    2 * MarkerWidth);
                        labelPoint.Y = (float)(originY -
                                    (-ProfileHeight / 2f + FlangeThickness2 + Radius2 * 0.707) *
                                    scale - MarkerWidth);
                        // Lifts the label by one text line above the computed point.
                        labelPoint.Y = labelPoint.Y - font.Height;
                        format.Alignment = StringAlignment.Far;
                        SizeF size = graphics.MeasureString(text, font);
                        float width = size.Width;
                        float height = 0;
                        // Hover testing happens only in Active mode. The label is bold black when
                        // hovered and dark gray otherwise. Any other mode draws it plain black and
                        // never sets a handle.
                        if (drawOptions == DrawMode.Active)
                        {                            
                            // The hit box runs from X - width to X + height and covers half the
                            // text height above and below Y. Edges are excluded. For the
                            // Far-aligned label, width holds the text width and the box extends
                            // left of the point. For Near-aligned labels, height holds it and the
                            // box extends right.
                            if (mouseX > labelPoint.X - width && mouseX < labelPoint.X + height && mouseY > labelPoint.Y - size.Height / 2 && mouseY < labelPoint.Y + size.Height / 2)
                            {
                                arrowPen = new Pen(Brushes.Black, 0);
                                graphics.DrawString(text, boldFont, Brushes.Black, labelPoint, format);
                                // The e1 label reports FirstCover and the e2 label reports
                                // SecondCover.
                                hoveredHandle = DragHandle.FirstCover;
                            }
                            else
                            {
                                arrowPen = new Pen(Brushes.DarkGray, 0);
                                graphics.DrawString(text, font, Brushes.DarkGray, labelPoint, format);
                            }
                        }
                        else
                        {
                            arrowPen = new Pen(Brushes.Black, 0);
                            graphics.DrawString(text, font, Brushes.Black, labelPoint, format);
                        }                        
                        // Standard e1 uses 135. The other e1 arrows use 45, and the off-diagonal
                        // e2 arrows use 305.
                        DrawArrowOutline(originX +
                                                            (-WebThickness / 2f - Radius2 * 0.2929) * scale,
                                                            originY -
                                                            (-ProfileHeight / 2f + FlangeThickness2 + Radius2 * 0.2929) * scale,
                                                            135, arrowPen);
                    }
                    if (Math.Abs(Radius1) > 0)
                    {//e2
                        Pen arrowPen = new Pen(Brushes.Black, 0);
                        text = string.Format(StringTable.GetFormat(186334), Radius1);
                        labelPoint.X = (float)(originX +
                                    (Width1 / 2f - Radius1 * 0.707) * scale +
                                    2 * MarkerWidth);
                        // Raises the label by Width1 / 4 scaled by Slope as a
                        // percentage. Example: Width1 400 and Slope 50 give 400 / 4 * 50
                        // / 100 = 50 units.
                        labelPoint.Y = (float)(originY -
                                    (ProfileHeight / 2f - FlangeThickness2 + Width1 / 4d * Slope / 100d) *
                                    scale + 2 * 2 * MarkerWidth);
                        labelPoint.Y = labelPoint.Y - font.Height;
                        format.Alignment = StringAlignment.Near;
                        SizeF size = graphics.MeasureString(text, font);
                        float width = 0;
                        float height = size.Width;
                        if (drawOptions == DrawMode.Active)
                        {                           
                            if (mouseX > labelPoint.X - width && mouseX < labelPoint.X + height && mouseY > labelPoint.Y - size.Height / 2 && mouseY < labelPoint.Y + size.Height / 2)
                            {
                                arrowPen = new Pen(Brushes.Black, 0);
                                graphics.DrawString(text, boldFont, Brushes.Black, labelPoint, format);
                                hoveredHandle = DragHandle.SecondCover;
                            }
                            else
                            {
                                arrowPen = new Pen(Brushes.DarkGray, 0);
                                graphics.DrawString(text, font, Brushes.DarkGray, labelPoint, format);
                            }
                        }
                        else
                        {
                            arrowPen = new Pen(Brushes.Black, 0);
                            graphics.DrawString(text, font, Brushes.Black, labelPoint, format);
                        }
                      
                        DrawArrowOutline(originX +
                                                            (Width1 / 2f - Radius1 * 0.2929) * scale,
                                                            originY -
                                                            (ProfileHeight / 2f - FlangeThickness2 +
                                                                (Width1 / 4d * Slope / 100d + Radius1 * 0.2929)) * scale,
                                                            305, arrowPen);

                    }
                }
                else if (plotType == SectionShape.Edge)
                {
                    DrawDimension(Width2 / 2f, -ProfileHeight / 2f, Width2 / 2f, -ProfileHeight / 2f + FlangeThickness2, DragHandle.Vertical);//top
                    DrawDimension(0, ProfileHeight / 4f, WebThickness, ProfileHeight / 4f, DragHandle.Horizontal);//bottom
                    if (Math.Abs(Radius2) > 0)
                    {//e1
                        Pen arrowPen = new Pen(Brushes.Black, 0);
                        text = string.Format(StringTable.GetFormat(186334), Radius2);
                        labelPoint.X = (float)(originX +
                                    (WebThickness + Radius2 * 0.707) * scale -
                                    MarkerWidth);
                        labelPoint.Y = (float)(originY -
                                    (-ProfileHeight / 2f + FlangeThickness2 + Radius2 * 0.707) *
                                    scale - MarkerWidth);
                        labelPoint.Y = labelPoint.Y - font.Height;
                        format.Alignment = StringAlignment.Near;
                        SizeF size = graphics.MeasureString(text, font);
                        float width = 0;
                        float height = size.Width;
                        if (drawOptions == DrawMode.Active)
                        {                            
                            if (mouseX > labelPoint.X - width && mouseX < labelPoint.X + height && mouseY > labelPoint.Y - size.Height / 2 && mouseY < labelPoint.Y + size.Height / 2)
                            {
                                arrowPen = new Pen(Brushes.Black, 0);
                                graphics.DrawString(text, boldFont, Brushes.Black, labelPoint, format);
                                hoveredHandle = DragHandle.FirstCover;
                            }
                            else
                            {
                                arrowPen = new Pen(Brushes.DarkGray, 0);
                                graphics.DrawString(text, font, Brushes.DarkGray, labelPoint, format);
                            }
                        }
                        else
                        {
                            arrowPen = new Pen(Brushes.Black, 0);
                            graphics.DrawString(text, font, Brushes.Black, labelPoint, format);
                        }
                      
                        DrawArrowOutline(originX +
                                                            (WebThickness + Radius2 * 0.2929) * scale,
                                                            originY -
                                                            (-ProfileHeight / 2f + FlangeThickness2 + Radius2 * 0.2929) *
                                                            scale, 45, arrowPen);
                    }
                    if (Math.Abs(Radius1) > 0)
                    {//e2
                        Pen arrowPen = new Pen(Brushes.Black, 0);
                        text = string.Format(StringTable.GetFormat(186334), Radius1);
                        labelPoint.X = (float)(originX +
                                    (Width1 - Radius1 * 0.707) * scale +
                                    1 * 2 * MarkerWidth);
                        labelPoint.Y = (float)(originY -
                                    (ProfileHeight / 2f - FlangeThickness2 + Width1 / 2d * Slope / 100d) *
                                    scale + 4 * MarkerWidth);
                        labelPoint.Y = labelPoint.Y - font.Height;
                        format.Alignment = StringAlignment.Near;
                        SizeF size = graphics.MeasureString(text, font);
                        float width = 0;
                        float height = size.Width;
                        if (drawOptions == DrawMode.Active)
                        {                           
                            if (mouseX > labelPoint.X - width && mouseX < labelPoint.X + height && mouseY > labelPoint.Y - size.Height / 2 && mouseY < labelPoint.Y + size.Height / 2)
                            {
                                arrowPen = new Pen(Brushes.Black, 0);
                                graphics.DrawString(text, boldFont, Brushes.Black, labelPoint, format);
                                hoveredHandle = DragHandle.SecondCover;
                            }
                            else
                            {
                                arrowPen = new Pen(Brushes.DarkGray, 0);
                                graphics.DrawString(text, font, Brushes.DarkGray, labelPoint, format);
                            }
                        }
                        else
                        {
                            arrowPen = new Pen(Brushes.Black, 0);
                            graphics.DrawString(text, font, Brushes.Black, labelPoint, format);
                        }
                       
                        DrawArrowOutline(originX +
                                                            (Width1 - Radius1 * 0.2929) * scale,
                                                            originY -
                                                            (ProfileHeight / 2f - FlangeThickness2 + Width1 / 2d * Slope / 100d +
                                                                Radius1 * 0.2929) * scale,
                                                            305, arrowPen);
                    }
                }
                else if (plotType == SectionShape.Eccentric)
                {
                    DrawDimension(Width2 / 4f, -ProfileHeight / 2f, Width2 / 4f, -ProfileHeight / 2f + FlangeThickness2, DragHandle.Vertical);//top
                    DrawDimension(-Width1 / 2f, ProfileHeight / 4f, -Width1 / 2f + WebThickness, ProfileHeight / 4f, DragHandle.Horizontal);//bottom
                    if (Math.Abs(Radius1) > 0)
                    {//e2
                        Pen arrowPen = new Pen(Brushes.Black, 0);
                        text = string.Format(StringTable.GetFormat(186334), Radius1);
                        labelPoint.X = (float)(originX +
                                    (-Width1 / 2f + WebThickness + Radius1 * 0.707) * scale -
                                    MarkerWidth);
                        labelPoint.Y = (float)(originY -
                                    (-ProfileHeight / 2f + FlangeThickness2 + Radius1 * 0.707) *
                                    scale - MarkerWidth);
                        labelPoint.Y = labelPoint.Y - font.Height;
                        format.Alignment = StringAlignment.Near;
                        SizeF size = graphics.MeasureString(text, font);
                        float width = 0;
                        float height = size.Width;
                        if (drawOptions == DrawMode.Active)
                        {                           
                            if (mouseX > labelPoint.X - width && mouseX < labelPoint.X + height && mouseY > labelPoint.Y - size.Height / 2 && mouseY < labelPoint.Y + size.Height / 2)
                            {
                                arrowPen = new Pen(Brushes.Black, 0);
                                graphics.DrawString(text, boldFont, Brushes.Black, labelPoint, format);
                                hoveredHandle = DragHandle.SecondCover;
                            }
                            else
                            {
                                arrowPen = new Pen(Brushes.DarkGray, 0);
                                graphics.DrawString(text, font, Brushes.DarkGray, labelPoint, format);
                            }
                        }
                        else
                        {
                            arrowPen = new Pen(Brushes.Black, 0);
                            graphics.DrawString(text, font, Brushes.Black, labelPoint, format);
                        }
                      
                        DrawArrowOutline(originX +
                                                            (-Width1 / 2f + WebThickness + Radius1 * 0.2929) * scale,
                                                            originY -
                                                            (-ProfileHeight / 2f + FlangeThickness2 + Radius1 * 0.2929) *
                                                            scale, 45, arrowPen);

                    }
                }
                else if (plotType == SectionShape.Circular)
                {
                    // A single diagonal dimension from radius ProfileHeight / 2 - FlangeThickness1 out
                    // to ProfileHeight / 2. Example: ProfileHeight 400, FlangeThickness1 50 runs from
                    // (106.07, 106.07) to (141.42, 141.42).
                    DrawDimension((ProfileHeight / 2f - FlangeThickness1) * 0.7071,
                                                        (ProfileHeight / 2f - FlangeThickness1) * 0.7071,
                                                        ProfileHeight / 2f * 0.7071, ProfileHeight / 2f * 0.7071,
                                                        DragHandle.Vertical);
                }
                else if (plotType == SectionShape.Corner)
                {
                    DrawDimension(Width2 / 2f, 0, Width2 / 2f, FlangeThickness2,
                                                        DragHandle.Vertical);//top
                    DrawDimension(0, 3 * ProfileHeight / 4f, WebThickness, 3 * ProfileHeight / 4f,
                                                        DragHandle.Horizontal);//bottom

                    if (Math.Abs(Radius2) > 0)
                    {//e1
                        Pen arrowPen = new Pen(Brushes.Black, 0);
                        text = string.Format(StringTable.GetFormat(186334), Radius2);
                        labelPoint.X = (float)(originX +
                                    (WebThickness + Radius2 * 0.707) * scale -
                                    MarkerWidth);
                        labelPoint.Y = (float)(originY -
                                    (FlangeThickness2 + Radius2 * 0.707) * scale - MarkerWidth);
                        labelPoint.Y = labelPoint.Y - font.Height;
                        format.Alignment = StringAlignment.Near;
                        SizeF size = graphics.MeasureString(text, font);
                        float width = 0;
                        float height = size.Width;
                        if (drawOptions == DrawMode.Active)
                        {                            
                            if (mouseX > labelPoint.X - width && mouseX < labelPoint.X + height && mouseY > labelPoint.Y - size.Height / 2 && mouseY < labelPoint.Y + size.Height / 2)
                            {
                                arrowPen = new Pen(Brushes.Black, 0);
                                graphics.DrawString(text, boldFont, Brushes.Black, labelPoint, format);
                                hoveredHandle = DragHandle.FirstCover;
                            }
                            else
                            {
                                arrowPen = new Pen(Brushes.DarkGray, 0);
                                graphics.DrawString(text, font, Brushes.DarkGray, labelPoint, format);
                            }
                        }
                        else
                        {
                            arrowPen = new Pen(Brushes.Black, 0);
                            graphics.DrawString(text, font, Brushes.Black, labelPoint, format);
                        }
                        
                        DrawArrowOutline(originX +
                                                            (WebThickness + Radius2 * 0.2929) * scale,
                                                            originY -
                                                            (FlangeThickness2 + Radius2 * 0.2929) * scale, 45, arrowPen);
                    }
                    if (Math.Abs(Radius1) > 0)
                    {//e2
                        Pen arrowPen = new Pen(Brushes.Black, 0);
                        text = string.Format(StringTable.GetFormat(186334), Radius1);
                        // Unlike e1, the e2 label here has a fixed pixel offset from the corner,
                        // not a diagonal one.
                        labelPoint.X = (float)(originX + (WebThickness) * scale + 1 * 2 * MarkerWidth);
                        labelPoint.Y = (float)(originY - (ProfileHeight) * scale + MarkerWidth);
                        labelPoint.Y = labelPoint.Y - font.Height;
                        format.Alignment = StringAlignment.Near;
                        SizeF size = graphics.MeasureString(text, font);
                        float width = 0;
                        float height = size.Width;
                        if (drawOptions == DrawMode.Active)
                        {                           
                            if (mouseX > labelPoint.X - width && mouseX < labelPoint.X + height && mouseY > labelPoint.Y - size.Height / 2 && mouseY < labelPoint.Y + size.Height / 2)
                            {
                                arrowPen = new Pen(Brushes.Black, 0);
                                graphics.DrawString(text, boldFont, Brushes.Black, labelPoint, format);
                                hoveredHandle = DragHandle.SecondCover;
                            }
                            else
                            {
                                arrowPen = new Pen(Brushes.DarkGray, 0);
                                graphics.DrawString(text, font, Brushes.DarkGray, labelPoint, format);
                            }
                        }
                        else
                        {
                            arrowPen = new Pen(Brushes.Black, 0);
                            graphics.DrawString(text, font, Brushes.Black, labelPoint, format);
                        }
                        
                        DrawArrowOutline(originX +
                                                            (WebThickness - Radius1 * 0.2929) * scale,
                                                            originY -
                                                            (ProfileHeight - Radius1 * 0.2929) * scale,
                                                            45, arrowPen);
                    }
                }
                else if (plotType == SectionShape.Inverted)
                {
                    // The vertical dimension runs downward from 0 to -FlangeThickness1, and the
                    // horizontal one sits below zero.
                    DrawDimension(Width2 / 4f, 0, Width2 / 4f, 0 - FlangeThickness1,
                                                        DragHandle.Vertical);	//top
                    DrawDimension(-WebThickness / 2f, -ProfileHeight / 4f, WebThickness / 2f,
                                                        -ProfileHeight / 4f, DragHandle.Horizontal);//bottom
                    if (Math.Abs(Radius2) > 0)
                    {//e1
                        Pen arrowPen = new Pen(Brushes.Black, 0);
                        text = string.Format(StringTable.GetFormat(186334), Radius2);
                        labelPoint.X = (float)(originX +
                                    (WebThickness + Radius2 * 0.707) * scale -
                                    MarkerWidth);
                        labelPoint.Y = (float)(originY -
                                    (FlangeThickness2 + Radius2 * 0.707) * scale - MarkerWidth);
                        labelPoint.Y = labelPoint.Y - font.Height;
                        format.Alignment = StringAlignment.Near;
                        // This e1 label is drawn black with no hover test. In the Inverted shape,
                        // only the e2 label can report a handle.
                        graphics.DrawString(text, font, Brushes.Black, labelPoint, format);
                      
                        DrawArrowOutline(originX +
                                                            (WebThickness + Radius2 * 0.2929) * scale,
                                                            originY -
                                                            (FlangeThickness2 + Radius2 * 0.2929) * scale, 45, arrowPen);
                    }
                    if (Math.Abs(Radius1) > 0)
                    {//e2
                        Pen arrowPen = new Pen(Brushes.Black, 0);
                        text = string.Format(StringTable.GetFormat(186334), Radius1);
                        labelPoint.X = (float)(originX + (WebThickness) * scale + 1 * 2 * MarkerWidth);
                        labelPoint.Y = (float)(originY - (ProfileHeight) * scale + MarkerWidth);
                        labelPoint.Y = labelPoint.Y - font.Height;
                        format.Alignment = StringAlignment.Near;
                        SizeF size = graphics.MeasureString(text, font);
                        float width = 0;
                        float height = size.Width;
                        if (drawOptions == DrawMode.Active)
                        {                            
                            if (mouseX > labelPoint.X - width && mouseX < labelPoint.X + height && mouseY > labelPoint.Y - size.Height / 2 && mouseY < labelPoint.Y + size.Height / 2)
                            {
                                arrowPen = new Pen(Brushes.Black, 0);
                                graphics.DrawString(text, boldFont, Brushes.Black, labelPoint, format);
                                hoveredHandle = DragHandle.SecondCover;
                            }
                            else
                            {
                                arrowPen = new Pen(Brushes.DarkGray, 0);
                                graphics.DrawString(text, font, Brushes.DarkGray, labelPoint, format);
                            }
                        }
                        else
                        {
                            arrowPen = new Pen(Brushes.Black, 0);
                            graphics.DrawString(text, font, Brushes.Black, labelPoint, format);
                        }
                        
                        DrawArrowOutline(originX +
                                                            (WebThickness - Radius1 * 0.2929) * scale,
                                                            originY -
                                                            (ProfileHeight - Radius1 * 0.2929) * scale,
                                                            45, arrowPen);
                    }
                }
                else if (plotType == SectionShape.Channel)
                {
                    DrawDimension(Width2 / 2f, -ProfileHeight / 2f, Width2 / 2f, -ProfileHeight / 2f + FlangeThickness2, DragHandle.Vertical);//top
                    DrawDimension(0, ProfileHeight / 4f, WebThickness, ProfileHeight / 4f, DragHandle.Horizontal);//bottom

                    if (Math.Abs(Radius2) > 0)
                    {//e1
                        Pen arrowPen = new Pen(Brushes.Black, 0);
                        text = string.Format(StringTable.GetFormat(186334), Radius2);
                        labelPoint.X = (float)(originX +
                                    (WebThickness + Radius2 * 0.707) * scale -
                                    MarkerWidth);
                        labelPoint.Y = (float)(originY -
                                    (-ProfileHeight / 2f + FlangeThickness2 + Radius2 * 0.707) *
                                    scale - MarkerWidth);
                        labelPoint.Y = labelPoint.Y - font.Height;
                        format.Alignment = StringAlignment.Near;
                        SizeF size = graphics.MeasureString(text, font);
                        float width = 0;
                        float height = size.Width;
                        if (drawOptions == DrawMode.Active)
                        {                            
                            if (mouseX > labelPoint.X - width && mouseX < labelPoint.X + height && mouseY > labelPoint.Y - size.Height / 2 && mouseY < labelPoint.Y + size.Height / 2)
                            {
                                arrowPen = new Pen(Brushes.Black, 0);
                                graphics.DrawString(text, boldFont, Brushes.Black, labelPoint, format);
                                hoveredHandle = DragHandle.FirstCover;
                            }
                            else
                            {
                                arrowPen = new Pen(Brushes.DarkGray, 0);
                                graphics.DrawString(text, font, Brushes.DarkGray, labelPoint, format);
                            }
                        }
                        else
                        {
                            arrowPen = new Pen(Brushes.Black, 0);
                            graphics.DrawString(text, font, Brushes.Black, labelPoint, format);
                        }
                       
                        DrawArrowOutline(originX +
                                                            (WebThickness + Radius2 * 0.2929) * scale,
                                                            originY -
                                                            (-ProfileHeight / 2f + FlangeThickness2 + Radius2 * 0.2929) *
                                                            scale, 45, arrowPen);
                    }
                    // Here the second cover is shown as a dimension carrying the SecondCover
                    // handle, not as a label and arrow.
                    DrawDimension(Width2 - WebThickness - Radius2, ProfileHeight / 2f,
                                                        Width2 - WebThickness - Radius2,
                                                        ProfileHeight / 2f - Radius1, DragHandle.SecondCover);
                }
                // With baseAngle beyond 0.01, every shape but Circular and Annular gets the
                // rotated copy. At about zero angle it is still drawn for shapes other than
                // Standard, Eccentric, Corner, Custom, Circular and Annular.
                bool rotated = false;
                if (Math.Abs(baseAngle) > 0.01)
                {
                    if (plotType != SectionShape.Circular && plotType != SectionShape.Annular)
                        rotated = true;
                }
                else
                {
                    if (plotType != SectionShape.Standard && plotType != SectionShape.Eccentric
                        && plotType != SectionShape.Corner && plotType != SectionShape.Custom
                        && plotType != SectionShape.Circular && plotType != SectionShape.Annular)
                        rotated = true;
                }

                if (rotated)
                {

                    // Moves the origin into the right half for the rotated copy. originY is not
                    // changed, so both copies share one vertical origin. Everything drawn later
                    // (guides, axes, watermark) uses this origin, not the left one. Example:
                    // areaWidth 700, scale 1, TX width 200: spare = 350 - 10 - 30 - 10 - 200 =
                    // 100, so minTX lands at 350 + 10 + 50 = 410 px.
                    originX = areaWidth / 2f + gap - minTX * scale + (areaWidth / 2f - gap - dimensionSpace - middleGap / 2 - (maxTX - minTX) * scale) / 2f;
                    sectionDrawer.SetOrigin(originX, originY);
                    // The painter draws the same Con points, rotated by baseAngle. Rotation is
                    // reset to 0 right after, so no later painter call is rotated. The fill colour
                    // set earlier still applies to this fill.
                    sectionDrawer.SetRotation(baseAngle, ChartPainter.DrawMode.Transformed);//Rotation
                    sectionDrawer.FillPolygon(points, profile.nCon, ChartPainter.DrawMode.Transformed);
                    sectionDrawer.SetPen(new Pen(Brushes.Black));//Frame the channel area
                    sectionDrawer.DrawPolygon(points, profile.nCon, ChartPainter.DrawMode.Transformed);
                    sectionDrawer.SetRotation(0, ChartPainter.DrawMode.Transformed);//Cancel Rotation

                    Pen guidePen = new Pen(Color.Gray, 1);

                    Brush textBrush = Brushes.Black;
                    PointF endPoint = new PointF();
                    float tickLength = 10;

                    // Two guide lines cross at the results point, each spanning the rotated
                    // extents.
                    double x1 = minTX;
                    double y1 = results.Y;

                    double x2 = maxTX;
                    double y2 = results.Y;
                    labelPoint.X = (float)(originX + x1 * scale);
                    labelPoint.Y = (float)(originY - y1 * scale);
                    endPoint.X = (float)(originX + x2 * scale);
                    endPoint.Y = (float)(originY - y2 * scale);

                    graphics.DrawLine(guidePen, labelPoint, endPoint);

                    x1 = results.X;
                    y1 = minTY;
                    x2 = results.X;
                    y2 = maxTY;
                    labelPoint.X = (float)(originX + x1 * scale);
                    labelPoint.Y = (float)(originY - y1 * scale);
                    endPoint.X = (float)(originX + x2 * scale);
                    endPoint.Y = (float)(originY - y2 * scale);

                    graphics.DrawLine(guidePen, labelPoint, endPoint);
                    labelPoint.X = (float)(originX + results.X * scale);
                    labelPoint.Y = (float)(originY - minTY * scale);
                    endPoint.X = labelPoint.X + tickLength;
                    endPoint.Y = labelPoint.Y;
                    graphics.DrawLine(guidePen, labelPoint, endPoint);
                    format.Alignment = StringAlignment.Near;
                    // tickLength / 5 leaves a 2 px gap between tick and text.
                    endPoint.X += tickLength / 5;
                    // font.Height / 2 is integer division, so a 13 px font moves the text up 6 px
                    // to centre it on the tick.
                    endPoint.Y = endPoint.Y - font.Height / 2;
                    // Distance from the results point down to minTY. It is negative when minTY
                    // lies below the point.
                    text = string.Format(StringTable.GetFormat(186334), (minTY - results.Y));
                    graphics.DrawString(text, font, textBrush, endPoint, format);

                    labelPoint.X = (float)(originX + results.X * scale);
                    // The centre tick has no label.
                    labelPoint.Y = (float)(originY - results.Y * scale);
                    endPoint.X = labelPoint.X + tickLength;
                    endPoint.Y = labelPoint.Y;
                    graphics.DrawLine(guidePen, labelPoint, endPoint);
                    format.Alignment = StringAlignment.Near;
                    endPoint.X = endPoint.X + tickLength / 5;
                    endPoint.Y = endPoint.Y - font.Height / 2;

                    labelPoint.X = (float)(originX + results.X * scale);
                    labelPoint.Y = (float)(originY - maxTY * scale);
                    endPoint.X = labelPoint.X + tickLength;
                    endPoint.Y = labelPoint.Y;
                    graphics.DrawLine(guidePen, labelPoint, endPoint);
                    format.Alignment = StringAlignment.Near;
                    endPoint.X += tickLength / 5;
                    endPoint.Y = endPoint.Y - font.Height / 2;
                    text = string.Format(StringTable.GetFormat(186334), (maxTY - results.Y));
                    graphics.DrawString(text, font, textBrush, endPoint, format);

                    labelPoint.X = (float)(originX + minTX * scale);
                    labelPoint.Y = (float)(originY - results.Y * scale);
                    endPoint.X = labelPoint.X;
                    endPoint.Y = labelPoint.Y + tickLength;
                    graphics.DrawLine(guidePen, labelPoint, endPoint);
                    format.Alignment = StringAlignment.Center;
                    endPoint.Y += tickLength / 5;
                    endPoint.Y += font.Height / 2;
                    // Sign flipped, so a left extent reads positive. Example: results.X 20, minTX
                    // -80 gives 100; maxTX 120 gives -100.
                    text = string.Format(StringTable.GetFormat(186334), (-minTX + results.X));
                    graphics.DrawString(text, font, textBrush, endPoint, format);

                    labelPoint.X = (float)(originX + results.X * scale);
                    labelPoint.Y = (float)(originY - results.Y * scale);
                    endPoint.X = labelPoint.X;
                    endPoint.Y = labelPoint.Y + tickLength;
                    graphics.DrawLine(guidePen, labelPoint, endPoint);
                    format.Alignment = StringAlignment.Center;
                    endPoint.Y += tickLength / 5;
                    endPoint.Y += font.Height / 2;

                    labelPoint.X = (float)(originX + maxTX * scale);
                    labelPoint.Y = (float)(originY - results.Y * scale);
                    endPoint.X = labelPoint.X;
                    endPoint.Y = labelPoint.Y + tickLength;
                    graphics.DrawLine(guidePen, labelPoint, endPoint);
                    format.Alignment = StringAlignment.Center;
                    endPoint.Y += tickLength / 5;
                    endPoint.Y += font.Height / 2;
                    text = string.Format(StringTable.GetFormat(186334), (-maxTX + results.X));
                    graphics.DrawString(text, font, textBrush, endPoint, format);
                }

                if (showAxes)//Draw direction mark
                {
                    Pen pen = new Pen(Color.Gray, 1);
                    PointF xAxisEnd = new PointF();
                    PointF yAxisEnd = new PointF();
                    float axisLength = 30;
                    // Axes start at the results point, using whichever origin is current. After
                    // the rotated copy, that is the right-half one.
                    labelPoint.X = (float)(originX + results.X * scale);
                    labelPoint.Y = (float)(originY - results.Y * scale);

                    // The X arrow points left and the Y arrow points up. Each line stops 3 px
                    // short of its end, where the arrowhead is drawn.
                    xAxisEnd.X = labelPoint.X - axisLength - 3;
                    xAxisEnd.Y = labelPoint.Y;

                    yAxisEnd.X = labelPoint.X;
                    yAxisEnd.Y = labelPoint.Y - axisLength - 3;
                    graphics.DrawLine(pen, labelPoint, xAxisEnd);
                    DrawFilledArrow(graphics, xAxisEnd.X - 3, xAxisEnd.Y, 0);
                    graphics.DrawLine(pen, labelPoint, yAxisEnd);
                    DrawFilledArrow(graphics, yAxisEnd.X, yAxisEnd.Y - 3, -90);

                    format.Alignment = StringAlignment.Near;
                    xAxisEnd.Y = xAxisEnd.Y + font.Height / 2;
                    brush = new SolidBrush(Color.Black);
                    graphics.DrawString(StringTable.GetFormat(186349), font, brush, xAxisEnd, format);

                    format.Alignment = StringAlignment.Far;
                    yAxisEnd.X -= 5;
                    graphics.DrawString(StringTable.GetFormat(186352), font, brush, yAxisEnd, format);

                }

                // The watermark is drawn only outside Active mode and only in Draft mode. An alpha
                // of 75 out of 255 keeps it about 29% opaque.
                if (drawOptions != DrawMode.Active)
                {
                    if (AppConstants.Services.CurrentMode == CheckMode.Draft)
                    {
                        labelPoint = new PointF();
                        Brush watermarkBrush = new SolidBrush(Color.FromArgb(75, Color.DarkBlue));
                        // font now refers to the 20 pt bold watermark font. Nothing after this
                        // uses the 8 pt one.
                        font = new Font(StringTable.GetFormat(186355), 20, FontStyle.Bold);
                        format = new StringFormat();
                        format.Alignment = StringAlignment.Center;
                        text = AppConstants.Services.Strings.GetText(317);
                        // Centred on the midpoints of extentMaxX and extentMinX in x, and of extentMaxY
                        // and extentMinY in y, taken as section units.
                        labelPoint.X = (float)(originX + (extentMaxX + extentMinX) / 2d * scale);
                        labelPoint.Y = (float)(originY - (extentMaxY + extentMinY) / 2d * scale);
                        graphics.DrawString(text, font, watermarkBrush, labelPoint, format);
                    }
                }
            }
        }
    }
}
