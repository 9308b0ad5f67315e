using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using DevExpress.XtraEditors;

namespace ConcreteDesign
{
    public partial class ButtonEditorControl : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Draws the plan view in the lower 70% of the height and the slab cross-section in the
        /// upper 30%. Both use the same scale and scaleX, so they line up horizontally.
        /// </summary>
        private void DrawSection(Graphics g, double left, double barX, double width, double height, DrawMode mode)
        {
            // The form gets the painter, mode and graphics before any of its label or dimension
            // calls below, which are given only model coordinates.
            MainForm form = AppConstants.MainForm;
            drawer = new ChartPainter(g);
            form.Canvas = drawer;
            renderer = form.Mode = mode;

            var outlinePen = new System.Drawing.Pen(System.Drawing.Brushes.DarkBlue, 1);
            graphics = form.Canvas2 = g;
            // Cleared on every redraw so a hover from an earlier frame does not remain. Within
            // this method only the shear force label sets it directly.
            form.HoveredLabel = DragHandle.None;

            double minDepth = CurrentModule.m_cy;
            // The column stub below the slab in the section is at least 100 long, or the column
            // width if larger.
            minDepth = Math.Max(minDepth, 100);
            double columnWidth = CurrentModule.m_cy;
            double columnDepth = CurrentModule.m_cz;
            double headY = CurrentModule.m_lhy;
            double headZ = CurrentModule.m_lhz;
            // Without a head, the head sizes are forced to 0 so plan extents and dimension
            // positions reduce to column plus edge distance.
            if (CurrentModule.m_TypeKolomkop == ColumnHeadType.None)
            {
                headY = headZ = 0;
            }
            double edgeRight = CurrentModule.m_r2y;
            double edgeLeft = CurrentModule.m_r1y;
            double edgeBottom = CurrentModule.m_r1z;
            double edgeTop = CurrentModule.m_r2z;
            // A little over twice the total slab plus head thickness. Example: h = 250 and hh = 0
            // give 512.5. Continuous sides are drawn at least this wide, or the column size if
            // larger.
            double minEdge = 2.05 * (CurrentModule.m_h + CurrentModule.m_hh);
            // Both factors are 1, so maxEdgeY equals edgeY and maxEdgeZ equals edgeZ. Every
            // Min(Max(...), maxEdge) in the switch below therefore yields exactly edgeY or edgeZ.
            // A side opposite a free edge is drawn at this fixed width whatever distance was
            // entered for it.
            double edgeFactor = 1;
            double edgeFactorZ = 1;
            double edgeY = 1 * Math.Max(CurrentModule.m_cy, minEdge);
            double maxEdgeY = edgeFactor * edgeY;
            double edgeZ = edgeFactorZ * Math.Max(CurrentModule.m_cz, minEdge);
            double maxEdgeZ = edgeFactor * edgeZ;
            double slabThickness = CurrentModule.m_h;

            // Only sides that are free slab edges keep their entered distance (m_r1y, m_r2y,
            // m_r1z, m_r2z). Continuous sides get the fixed drawing width, Interior replaces all
            // four, and AllEdges keeps all four.
            switch (CurrentModule.m_BetonRand)
            {
                case ConcreteCover.Interior:
                    edgeRight = edgeLeft = edgeY;
                    edgeBottom = edgeTop = edgeZ;
                    break;
                case ConcreteCover.EdgeLeft:
                    edgeBottom = edgeTop = edgeZ;
                    edgeRight = Math.Min(Math.Max(edgeFactor * edgeLeft, edgeY), maxEdgeY);
                    break;
                case ConcreteCover.EdgeTop:
                    edgeRight = edgeLeft = edgeY;
                    edgeBottom = Math.Min(Math.Max(edgeFactor * edgeTop, edgeZ), maxEdgeZ);
                    break;
                case ConcreteCover.EdgeRight:
                    edgeBottom = edgeTop = edgeZ;
                    edgeLeft = Math.Min(Math.Max(edgeFactor * edgeRight, edgeY), maxEdgeY);
                    break;
                case ConcreteCover.EdgeBottom:
                    edgeRight = edgeLeft = edgeY;
                    edgeTop = Math.Min(Math.Max(edgeFactor * edgeBottom, edgeZ), maxEdgeZ);
                    break;
                case ConcreteCover.CornerLeftTop:
                    edgeRight = Math.Min(Math.Max(edgeFactor * edgeLeft, edgeY), maxEdgeY);
                    edgeBottom = Math.Min(Math.Max(edgeFactor * edgeTop, edgeZ), maxEdgeZ);
                    break;
                case ConcreteCover.CornerTopRight:
                    edgeLeft = Math.Min(Math.Max(edgeFactor * edgeRight, edgeY), maxEdgeY);
                    edgeBottom = Math.Min(Math.Max(edgeFactor * edgeTop, edgeZ), maxEdgeZ);
                    break;
                case ConcreteCover.CornerRightBottom:
                    edgeLeft = Math.Min(Math.Max(edgeFactor * edgeRight, edgeY), maxEdgeY);
                    edgeTop = Math.Min(Math.Max(edgeFactor * edgeBottom, edgeZ), maxEdgeZ);
                    break;
                case ConcreteCover.EdgesBottomLeftTop:
                    edgeRight = Math.Min(Math.Max(edgeFactor * edgeLeft, edgeY), maxEdgeY);
                    break;
                case ConcreteCover.EdgesLeftTopRight:
                    edgeBottom = Math.Min(Math.Max(edgeFactor * edgeTop, edgeZ), maxEdgeZ);
                    break;
                case ConcreteCover.EdgesTopRightBottom:
                    edgeLeft = Math.Min(Math.Max(edgeFactor * edgeRight, edgeY), maxEdgeY);
                    break;
                case ConcreteCover.EdgesRightBottomLeft:
                    edgeTop = Math.Min(Math.Max(edgeFactor * edgeBottom, edgeZ), maxEdgeZ);
                    break;
                case ConcreteCover.CornerBottomLeft:
                    edgeRight = Math.Min(Math.Max(edgeFactor * edgeLeft, edgeY), maxEdgeY);
                    edgeTop = Math.Min(Math.Max(edgeFactor * edgeBottom, edgeZ), maxEdgeZ);
                    break;
                case ConcreteCover.EdgesLeftRight:
                    edgeBottom = edgeTop = edgeZ;
                    break;
                case ConcreteCover.EdgesTopBottom:
                    edgeRight = edgeLeft = edgeY;
                    break;
                case ConcreteCover.AllEdges:
                    break;
            }

            double margin = 10;
            double marginLeft = margin;
            double marginRight = margin;
            double marginTop = 10;
            double gapPlan = 0.2 * margin;
            double gapSection = 0.2 * margin;
            // Plan extents in model units around the column centre at the origin, with Y to the
            // right and Z upward.
            double planRight = columnWidth / 2d + headY + edgeRight;
            double planLeft = -columnWidth / 2d - headY - edgeLeft;
            double planTop = columnDepth / 2d + headZ + edgeTop;
            double planBottom = -columnDepth / 2d - headZ - edgeBottom;
            double sectionTop = 0;
            // The section goes below the slab top by the slab thickness (capped at half the
            // smaller plan extent), plus a column stub of minDepth. Example: h = 250, cy = 300 on
            // a 1000 by 1000 plan gives -250 - 300 = -550.
            double sectionBottom = -Math.Min(slabThickness, Math.Min(planTop - planBottom, planRight - planLeft) / 2) - minDepth;
            double planHeight = 0.7 * height;
            double sectionHeight = height - planHeight;
            // One scale for both views, the smallest of three fits: plan width, plan height and
            // section height. Example: width 600 with 20 of margins and a plan 2000 wide gives
            // 0.29 pixels per model unit unless a height fit is smaller.
            betaFactor = (width - marginLeft - marginRight) / (planRight - planLeft);
            betaFactor = Math.Min(betaFactor, (planHeight - marginTop - gapPlan) / (planTop - planBottom));
            betaFactor = Math.Min(betaFactor, (sectionHeight - marginTop - gapSection) / (sectionTop - sectionBottom));
            // Screen X of model Y = 0: the left margin, plus the shift that brings planLeft to
            // that margin, plus half the unused width. Example: planLeft -1000, planRight 1000,
            // width 600, beta 0.29 gives 10 + 290 + 0 = 300, the middle.
            scaleX = marginLeft - planLeft * betaFactor + (width - marginLeft - marginRight - (planRight - planLeft) * betaFactor) / 2;
            // Screen Y of model Z = 0 in the plan. The plan sits below the section band
            // (sectionHeight) and is centred vertically in its own band. Screen Y grows downward,
            // so model Z is subtracted from this later.
            scaleY = sectionHeight + marginTop + planTop * betaFactor + (planHeight - marginTop - gapPlan - (planTop - planBottom) * betaFactor) / 2;
            // OriginY is replaced at 731 when drawing switches to the section view.
            form.Scale = betaFactor;
            form.OriginX = scaleX;
            form.OriginY = scaleY;

            drawer.SetOrigin(scaleX, scaleY);
            drawer.SetScale(betaFactor);

            var perimeterPen = new System.Drawing.Pen(System.Drawing.Brushes.DarkGray, 1);
            float[] perimeterDash = { 7f, 5f, 7f, 5f };
            perimeterPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            perimeterPen.DashPattern = perimeterDash;

            var axisPen = new System.Drawing.Pen(System.Drawing.Brushes.DarkBlue, 1.5f);
            float[] axisDash = { 30, 5f, 10, 5f };
            axisPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            axisPen.DashPattern = axisDash;
            // Sentinel extents for the perimeter points; miny ends up holding the largest Y. They
            // stay at these values when neither perimeter has points, and the centroid axes at 526
            // and 536 then use them as they are.
            double minx = 9999999;
            double miny = -9999999;
            double minz = 9999999;
            double maxz = -9999999;

            // Extents are taken from the full perimeter before it may be swapped for the reduced
            // one. The centroid axes therefore span the full perimeter even when the reduced one
            // is drawn.
            List<ContourPoint> points = CurrentModule.m_punching.CriticalPerimeter;
            if (points != null && points.Count > 0)
            {
                for (int i = 0; i < points.Count; i++)
                {
                    minx = Math.Min(minx, points[i].Y);
                    miny = Math.Max(miny, points[i].Y);
                    minz = Math.Min(minz, points[i].Z);
                    maxz = Math.Max(maxz, points[i].Z);
                }
            }
            if (CurrentModule.m_punching.UseReducedPerimeter && CurrentModule.m_punching.ReducedPerimeter != null)
            {
                points = CurrentModule.m_punching.ReducedPerimeter;
            }
            if (points != null)
            {
                if (points.Count > 0)
                {
                    PointF[] polyline = new PointF[points.Count];
                    // The first pass scales; the second translates and flips Y because screen Y
                    // grows downward. DrawLines leaves the path open unless the list ends on its
                    // first point.
                    for (int i = 0; i < points.Count; i++)
                    {
                        polyline[i].X = (float)(points[i].Y * betaFactor);
                        polyline[i].Y = (float)(points[i].Z * betaFactor);
                    }
                    for (int i = 0; i < points.Count; i++)
                    {
                        polyline[i].X += (float)scaleX;
                        polyline[i].Y = (float)scaleY - polyline[i].Y;
                    }
                    g.DrawLines(perimeterPen, polyline);
                }
            }


            points = CurrentModule.m_punching.OuterPerimeter;
            if (points != null && points.Count > 0)
            {
                for (int i = 0; i < points.Count; i++)
                {
                    minx = Math.Min(minx, points[i].Y);
                    miny = Math.Max(miny, points[i].Y);
                    minz = Math.Min(minz, points[i].Z);
                    maxz = Math.Max(maxz, points[i].Z);
                }
            }
            if (CurrentModule.m_punching.UseReducedPerimeter && CurrentModule.m_punching.ReducedOuterPerimeter != null)
            {
                points = CurrentModule.m_punching.ReducedOuterPerimeter;
            }
            if (points != null)
            {
                if (points.Count > 0)
                {
                    PointF[] polyline = new PointF[points.Count];
                    for (int i = 0; i < points.Count; i++)
                    {
                        polyline[i].X = (float)(points[i].Y * betaFactor);
                        polyline[i].Y = (float)(points[i].Z * betaFactor);
                    }
                    for (int i = 0; i < points.Count; i++)
                    {
                        polyline[i].X += (float)scaleX;
                        polyline[i].Y = (float)scaleY - polyline[i].Y;
                    }
                    g.DrawLines(perimeterPen, polyline);
                }
            }

            // These are model coordinates with Z negated: drawer calls in this method always take
            // the vertical coordinate pointing down. Points 0 to 4 run top-left, top-right,
            // bottom-right, bottom-left, and back to top-left.
            var outline = new PointF[5];
            int index = 0;
            outline[index].X = (float)planLeft;
            outline[index++].Y = (float)(-planTop);
            outline[index].X = (float)planRight;
            outline[index++].Y = (float)(-planTop);
            outline[index].X = (float)planRight;
            outline[index++].Y = (float)(-planBottom);
            outline[index].X = (float)planLeft;
            outline[index++].Y = (float)(-planBottom);
            outline[index].X = (float)planLeft;
            outline[index++].Y = (float)(-planTop);

            // Solid 2-pixel pen for free slab edges.
            var oranje = new System.Drawing.Pen(System.Drawing.Brushes.DimGray, 2f);
            // A width of 0 makes GDI+ draw one pixel wide at any scale. This dashed pen marks
            // lines where the slab or column is cut and continues.
            var rand = new System.Drawing.Pen(System.Drawing.Color.Black, 0f);
            float[] btn = { 30, 5f, 10, 5f };
            rand.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            rand.DashPattern = btn;


            // Cut lines overshoot a corner by 5 screen pixels. Dividing by betaFactor turns that
            // into model units: at beta 0.29 it is about 17.2.
            var halfGap = (float)(margin / 2);

            // pcc gathers the corners of the solid slab edges so they are drawn as one joined
            // polyline rather than separate lines with unjoined corners.
            int maxpnt = 6;
            var pcc = new PointF[maxpnt];
            int ppp = 0;
            // Each case draws free edges solid and continuous sides dashed, with the dashed ends
            // extended by halfGap where the side stops.
            switch (CurrentModule.m_BetonRand)
            {
                case ConcreteCover.Interior:
                    drawer.SetPen(rand);

                    drawer.DrawLine(outline[0].X, outline[0].Y, outline[1].X, outline[1].Y, ChartPainter.DrawMode.Millimeter);
                    drawer.DrawLine(outline[1].X, outline[1].Y, outline[2].X, outline[2].Y, ChartPainter.DrawMode.Millimeter);
                    drawer.DrawLine(outline[2].X, outline[2].Y, outline[3].X, outline[3].Y, ChartPainter.DrawMode.Millimeter);
                    drawer.DrawLine(outline[3].X, outline[3].Y, outline[4].X, outline[4].Y, ChartPainter.DrawMode.Millimeter);
                    break;
                case ConcreteCover.EdgeLeft:
                    drawer.SetPen(oranje);
                    drawer.DrawLine(outline[3].X, outline[3].Y, outline[4].X, outline[4].Y, ChartPainter.DrawMode.Millimeter);

                    drawer.SetPen(rand);
                    drawer.DrawLine(outline[1].X, outline[1].Y, outline[0].X - halfGap / betaFactor, outline[0].Y, ChartPainter.DrawMode.Millimeter);
                    drawer.DrawLine(outline[1].X, outline[1].Y, outline[2].X, outline[2].Y, ChartPainter.DrawMode.Millimeter);
                    drawer.DrawLine(outline[2].X, outline[2].Y, outline[3].X - halfGap / betaFactor, outline[3].Y, ChartPainter.DrawMode.Millimeter);
                    break;
                case ConcreteCover.EdgeTop:
                    drawer.SetPen(oranje);
                    drawer.DrawLine(outline[0].X, outline[0].Y, outline[1].X, outline[1].Y, ChartPainter.DrawMode.Millimeter);

                    drawer.SetPen(rand);
                    drawer.DrawLine(outline[3].X, outline[3].Y, outline[4].X, outline[4].Y - halfGap / betaFactor, ChartPainter.DrawMode.Millimeter);
                    drawer.DrawLine(outline[3].X, outline[3].Y, outline[2].X, outline[2].Y, ChartPainter.DrawMode.Millimeter);
                    drawer.DrawLine(outline[2].X, outline[2].Y, outline[1].X, outline[1].Y - halfGap / betaFactor, ChartPainter.DrawMode.Millimeter);
                    break;
                case ConcreteCover.EdgeRight:
                    drawer.SetPen(oranje);
                    drawer.DrawLine(outline[1].X, outline[1].Y, outline[2].X, outline[2].Y, ChartPainter.DrawMode.Millimeter);

                    drawer.SetPen(rand);
                    drawer.DrawLine(outline[0].X, outline[0].Y, outline[1].X + halfGap / betaFactor, outline[1].Y, ChartPainter.DrawMode.Millimeter);
                    drawer.DrawLine(outline[0].X, outline[0].Y, outline[3].X, outline[3].Y, ChartPainter.DrawMode.Millimeter);
                    drawer.DrawLine(outline[3].X, outline[3].Y, outline[2].X + halfGap / betaFactor, outline[2].Y, ChartPainter.DrawMode.Millimeter);
                    break;
                case ConcreteCover.EdgeBottom:
                    drawer.SetPen(oranje);
                    drawer.DrawLine(outline[2].X, outline[2].Y, outline[3].X, outline[3].Y, ChartPainter.DrawMode.Millimeter);

                    drawer.SetPen(rand);
                    drawer.DrawLine(outline[3].X, outline[3].Y + halfGap / betaFactor, outline[4].X, outline[4].Y, ChartPainter.DrawMode.Millimeter);
                    drawer.DrawLine(outline[0].X, outline[0].Y, outline[1].X, outline[1].Y, ChartPainter.DrawMode.Millimeter);
                    drawer.DrawLine(outline[1].X, outline[1].Y, outline[2].X, outline[2].Y + halfGap / betaFactor, ChartPainter.DrawMode.Millimeter);
                    break;
                case ConcreteCover.CornerLeftTop:
                    pcc[ppp++] = outline[3];
                    pcc[ppp++] = outline[4];
                    pcc[ppp++] = outline[1];

                    drawer.SetPen(rand);
                    drawer.DrawLine(outline[2].X, outline[2].Y, outline[3].X - halfGap / betaFactor, outline[3].Y, ChartPainter.DrawMode.Millimeter);
                    drawer.DrawLine(outline[2].X, outline[2].Y, outline[1].X, outline[1].Y - halfGap / betaFactor, ChartPainter.DrawMode.Millimeter);
                    break;
                case ConcreteCover.CornerTopRight:
                    pcc[ppp++] = outline[0];
                    pcc[ppp++] = outline[1];
                    pcc[ppp++] = outline[2];

                    drawer.SetPen(rand);
                    drawer.DrawLine(outline[3].X, outline[3].Y, outline[4].X, outline[4].Y - halfGap / betaFactor, ChartPainter.DrawMode.Millimeter);
                    drawer.DrawLine(outline[3].X, outline[3].Y, outline[2].X + halfGap / betaFactor, outline[2].Y, ChartPainter.DrawMode.Millimeter);
                    break;
                case ConcreteCover.CornerRightBottom:
                    pcc[ppp++] = outline[1];
                    pcc[ppp++] = outline[2];
                    pcc[ppp++] = outline[3];

                    drawer.SetPen(rand);
                    drawer.DrawLine(outline[0].X, outline[0].Y, outline[3].X, outline[3].Y + halfGap / betaFactor, ChartPainter.DrawMode.Millimeter);
                    drawer.DrawLine(outline[0].X, outline[0].Y, outline[1].X + halfGap / betaFactor, outline[1].Y, ChartPainter.DrawMode.Millimeter);
                    break;
                case ConcreteCover.CornerBottomLeft:
                    pcc[ppp++] = outline[2];
                    pcc[ppp++] = outline[3];
                    pcc[ppp++] = outline[4];

                    drawer.SetPen(rand);
                    drawer.DrawLine(outline[1].X, outline[1].Y, outline[2].X, outline[2].Y + halfGap / betaFactor, ChartPainter.DrawMode.Millimeter);
                    drawer.DrawLine(outline[1].X, outline[1].Y, outline[0].X - halfGap / betaFactor, outline[0].Y, ChartPainter.DrawMode.Millimeter);
                    break;
                case ConcreteCover.EdgesBottomLeftTop:
                    pcc[ppp++] = outline[2];
                    pcc[ppp++] = outline[3];
                    pcc[ppp++] = outline[4];
                    pcc[ppp++] = outline[1];

                    drawer.SetPen(rand);
                    drawer.DrawLine(outline[2].X, outline[2].Y + halfGap / betaFactor, outline[1].X, outline[1].Y - halfGap / betaFactor, ChartPainter.DrawMode.Millimeter);
                    break;
                case ConcreteCover.EdgesLeftTopRight:
                    pcc[ppp++] = outline[3];
                    pcc[ppp++] = outline[4];
                    pcc[ppp++] = outline[1];
                    pcc[ppp++] = outline[2];

                    drawer.SetPen(rand);
                    drawer.DrawLine(outline[3].X - halfGap / betaFactor, outline[3].Y, outline[2].X + halfGap / betaFactor, outline[2].Y, ChartPainter.DrawMode.Millimeter);
                    break;
                case ConcreteCover.EdgesTopRightBottom:
                    pcc[ppp++] = outline[0];
                    pcc[ppp++] = outline[1];
                    pcc[ppp++] = outline[2];
                    pcc[ppp++] = outline[3];

                    drawer.SetPen(rand);
                    drawer.DrawLine(outline[3].X, outline[3].Y + halfGap / betaFactor, outline[4].X, outline[4].Y - halfGap / betaFactor, ChartPainter.DrawMode.Millimeter);
                    break;
                case ConcreteCover.EdgesRightBottomLeft:
                    pcc[ppp++] = outline[1];
                    pcc[ppp++] = outline[2];
                    pcc[ppp++] = outline[3];
                    pcc[ppp++] = outline[4];

                    drawer.SetPen(rand);
                    drawer.DrawLine(outline[0].X - halfGap / betaFactor, outline[0].Y, outline[1].X + halfGap / betaFactor, outline[1].Y, ChartPainter.DrawMode.Millimeter);
                    break;
                case ConcreteCover.EdgesLeftRight:
                    drawer.SetPen(oranje);
                    drawer.DrawLine(outline[3].X, outline[3].Y, outline[4].X, outline[4].Y, ChartPainter.DrawMode.Millimeter);
                    drawer.DrawLine(outline[1].X, outline[1].Y, outline[2].X, outline[2].Y, ChartPainter.DrawMode.Millimeter);

                    drawer.SetPen(rand);
                    drawer.DrawLine(outline[0].X - halfGap / betaFactor, outline[0].Y, outline[1].X + halfGap / betaFactor, outline[1].Y, ChartPainter.DrawMode.Millimeter);
                    drawer.DrawLine(outline[3].X - halfGap / betaFactor, outline[3].Y, outline[2].X + halfGap / betaFactor, outline[2].Y, ChartPainter.DrawMode.Millimeter);
                    break;
                case ConcreteCover.EdgesTopBottom:
                    drawer.SetPen(oranje);
                    drawer.DrawLine(outline[0].X, outline[0].Y, outline[1].X, outline[1].Y, ChartPainter.DrawMode.Millimeter);
                    drawer.DrawLine(outline[2].X, outline[2].Y, outline[3].X, outline[3].Y, ChartPainter.DrawMode.Millimeter);

                    drawer.SetPen(rand);
                    drawer.DrawLine(outline[3].X, outline[3].Y + halfGap / betaFactor, outline[4].X, outline[4].Y - halfGap / betaFactor, ChartPainter.DrawMode.Millimeter);
                    drawer.DrawLine(outline[2].X, outline[2].Y + halfGap / betaFactor, outline[1].X, outline[1].Y - halfGap / betaFactor, ChartPainter.DrawMode.Millimeter);
                    break;
                case ConcreteCover.AllEdges:
                    // The path goes round to point 4 (equal to point 0) and on to point 1 again.
                    // The corner at point 0 is then drawn as a join instead of two line ends.
                    pcc[ppp++] = outline[0];
                    pcc[ppp++] = outline[1];
                    pcc[ppp++] = outline[2];
                    pcc[ppp++] = outline[3];
                    pcc[ppp++] = outline[4];
                    pcc[ppp++] = outline[1];
                    break;
                default:
                    break;
            }
            // Unused slots are filled with the last corner so DrawPolyline can always be given
            // maxpnt points; repeated points add only zero-length segments. A single corner (ppp
            // of 1) never occurs, and no switch case leaves ppp at 1.
            if (ppp > 1)
            {
                for (int i = ppp; i < maxpnt; i++)
                {
                    pcc[i] = pcc[ppp - 1];
                }

                drawer.SetPen(oranje);
                drawer.DrawPolyline(pcc, maxpnt, ChartPainter.DrawMode.Millimeter);
            }

            int maxp = 5;
            var shape = new PointF[maxp];
            int shapeIndex = 0;

            if (CurrentModule.m_TypeKolomkop != ColumnHeadType.None)
            {
                if (CurrentModule.m_TypeKolomkop == ColumnHeadType.RectangularBlock ||
                    CurrentModule.m_TypeKolomkop == ColumnHeadType.RectangularSloped)
                {
                    float clo = (float)((columnWidth / 2 + headY) * betaFactor);
                    float chal = (float)((columnDepth / 2 + headZ) * betaFactor);
                    shapeIndex = 0;
                    shape[shapeIndex].X = clo;
                    shape[shapeIndex++].Y = -chal;
                    shape[shapeIndex].X = clo;
                    shape[shapeIndex++].Y = chal;
                    shape[shapeIndex].X = -clo;
                    shape[shapeIndex++].Y = chal;
                    shape[shapeIndex].X = -clo;
                    shape[shapeIndex++].Y = -chal;
                    shape[shapeIndex].X = clo;
                    shape[shapeIndex++].Y = -chal;
                    for (int i = 0; i < maxp; i++)
                    {
                        shape[i].X += (float)scaleX;
                        shape[i].Y = (float)scaleY - shape[i].Y;
                    }
                    // Spans screen point 2 (top-left) to points 1 and 0, i.e. twice clo by twice
                    // chal pixels.
                    var def = new RectangleF
                    {
                        X = shape[2].X,
                        Y = shape[2].Y,
                        Width = shape[1].X - shape[2].X,
                        Height = shape[0].Y - shape[1].Y
                    };
                    // Returning here ends the whole method, including the column, labels and
                    // cross-section, when the head rectangle is narrower or lower than one pixel.
                    if (def.Width < 1 || def.Height < 1) { return; }
                    g.DrawPolygon(outlinePen, shape);
                }

                else
                {
                    int pointCount = 0;
                    ContourPoint[] contour = null;
                    int arcCount = 0;
                    Arc[] arcs = null;
                    // The diameter passed here is already multiplied by betaFactor, so the contour
                    // comes back in pixels and its points are only translated and flipped, not
                    // scaled again. A round head uses columnWidth + 2 * headY and ignores headZ.
                    form.Profiles.GetContour(SectionShape.Circle, (columnWidth + 2 * headY) * betaFactor,
                                                                    0, 0, 0, 0, 0, 0, 0, 0, 360, ref contour, ref pointCount, ref arcs, ref arcCount);
                    shape = new PointF[pointCount];
                    for (int j = 0; j < pointCount; j++)
                    {
                        shape[j].X = (float)contour[j].Y;
                        shape[j].Y = (float)contour[j].Z;
                    }
                    for (int j = 0; j < pointCount; j++)
                    {
                        shape[j].X += (float)scaleX;
                        shape[j].Y = (float)scaleY - shape[j].Y;

                    }
                    g.DrawPolygon(outlinePen, shape);
                }
            }
            // The column is filled after the head is outlined, so its gradient covers the part of
            // the head outline inside the column.
            if (CurrentModule.m_Doorsnedevorm == ColumnShape.Rectangular)
            {
                shape = new PointF[maxp];
                shapeIndex = 0;

                var clos = (float)(columnWidth * betaFactor / 2);
                var clor = (float)(columnDepth * betaFactor / 2);
                shape[shapeIndex].X = clos;
                shape[shapeIndex++].Y = -clor;
                shape[shapeIndex].X = clos;
                shape[shapeIndex++].Y = clor;
                shape[shapeIndex].X = -clos;
                shape[shapeIndex++].Y = clor;
                shape[shapeIndex].X = -clos;
                shape[shapeIndex++].Y = -clor;
                shape[shapeIndex].X = clos;
                shape[shapeIndex++].Y = -clor;
                for (int i = 0; i < maxp; i++)
                {
                    shape[i].X += (float)scaleX;
                    shape[i].Y = (float)scaleY - shape[i].Y;
                }
                var def = new RectangleF
                {
                    X = shape[2].X,
                    Y = shape[2].Y,
                    Width = shape[1].X - shape[2].X,
                    Height = shape[0].Y - shape[1].Y
                };
                // Same early return as for the head: a column under one pixel ends the drawing
                // here.
                if (def.Width < 1 || def.Height < 1) { return; }
                var gradientBrush = new LinearGradientBrush(def, System.Drawing.Color.White, System.Drawing.Color.Gray, 45f);

                g.FillPolygon(gradientBrush, shape);
                g.DrawPolygon(outlinePen, shape);
            }
            else
            {
                int pointCount = 0;
                ContourPoint[] contour = null;
                int arcCount = 0;
                Arc[] arcs = null;
                form.Profiles.GetContour(SectionShape.Circle, columnWidth * betaFactor,
                                                                    0, 0, 0, 0, 0, 0, 0, 0, 360, ref contour, ref pointCount, ref arcs, ref arcCount);
                shape = new PointF[pointCount];
                for (int j = 0; j < pointCount; j++)
                {
                    shape[j].X = (float)contour[j].Y;
                    shape[j].Y = (float)contour[j].Z;
                }
                for (int j = 0; j < pointCount; j++)
                {
                    shape[j].X += (float)scaleX;
                    shape[j].Y = (float)scaleY - shape[j].Y;
                }
                // The gradient box is the circle's bounding square, centred on the screen origin.
                var def = new RectangleF();
                var halfWidth = (float)(columnWidth * betaFactor / 2);
                var halfHeight = (float)(columnWidth * betaFactor / 2);
                def.X = (float)(-halfWidth + scaleX);
                def.Y = (float)(scaleY - halfHeight);
                def.Width = def.Height = (float)(columnWidth * betaFactor); //Width is net Height when round
                var gradientBrush = new LinearGradientBrush(def, System.Drawing.Color.White, System.Drawing.Color.Gray, 45f);
                g.FillPolygon(gradientBrush, shape);
                g.DrawPolygon(outlinePen, shape);
            }

            // The centroid axis is drawn only when the centroid lies more than 1 unit off the
            // column centre. It spans the perimeter extents plus 10%: minz -800 gives -880.
            if (Math.Abs(CurrentModule.m_punching.CentroidY) > 1)
            {
                double p1 = CurrentModule.m_punching.CentroidY * betaFactor;
                double py1 = minz * 1.1 * betaFactor;
                double py2 = maxz * 1.1 * betaFactor;
                p1 += scaleX;
                py1 = scaleY - py1;
                py2 = scaleY - py2;
                g.DrawLine(axisPen, (float)p1, (float)py1, (float)p1, (float)py2);
            }
            if (Math.Abs(CurrentModule.m_punching.CentroidZ) > 1)
            {
                double px1 = minx * 1.1 * betaFactor;
                double px2 = miny * 1.1 * betaFactor;
                double py = CurrentModule.m_punching.CentroidZ * betaFactor;
                px1 += scaleX;
                px2 += scaleX;
                py = scaleY - py;
                g.DrawLine(axisPen, (float)px1, (float)py, (float)px2, (float)py);
            }



            System.Drawing.Font regularFont = new System.Drawing.Font(StringTable.GetFormat(186319), 8, System.Drawing.FontStyle.Regular);
            System.Drawing.Font boldFont = new System.Drawing.Font(StringTable.GetFormat(186319), 8, System.Drawing.FontStyle.Bold);
            SizeF textSize = graphics.MeasureString(StringTable.GetFormat(203655), regularFont);
            // Default position for the vertical dimensions is to the right of the plan by
            // marginRight pixels. If the left edge strip is wider on screen than the room right of
            // the plan, they move inside the plan to cy/2 + edgeLeft/2. Otherwise they are pulled
            // left until a measured sample text fits.
            double dimX = planRight + marginRight / betaFactor;
            if (edgeLeft * betaFactor > width - scaleX - planRight * betaFactor)
            {
                dimX = CurrentModule.m_cy / 2 + edgeLeft / 2;
            }
            else
            {
                dimX = Math.Min(dimX,
                    ((width - scaleX - marginRight - textSize.Width) / betaFactor + planRight) / 2);
            }

            // Horizontal dimensions go half a gap below the plan. If the bottom strip does not
            // fit, they move inside the plan to its middle.
            double dimZ = planBottom - gapPlan / 2d / betaFactor;
            if (edgeBottom * betaFactor / 2 > height - scaleY + planBottom * betaFactor)
            {
                dimZ = -CurrentModule.m_cz / 2 - edgeBottom / 2;
            }

            // A distance is dimensioned only on sides that keep an entered value, matching the
            // switch at 49.
            switch (CurrentModule.m_BetonRand)
            {
                case ConcreteCover.EdgeLeft:
                case ConcreteCover.CornerLeftTop:
                case ConcreteCover.CornerBottomLeft:
                case ConcreteCover.EdgesBottomLeftTop:
                case ConcreteCover.EdgesLeftTopRight:
                case ConcreteCover.EdgesRightBottomLeft:
                case ConcreteCover.EdgesLeftRight:
                case ConcreteCover.AllEdges:
                    form.DrawDimension2(-columnWidth / 2 - headY - edgeLeft, dimZ, -columnWidth / 2 - headY, dimZ, 
                        DragHandle.EdgeLeft, ArrowKind.Right2);
                    break;
            }
            switch (CurrentModule.m_BetonRand)
            {
                case ConcreteCover.EdgeTop:
                case ConcreteCover.CornerLeftTop:
                case ConcreteCover.CornerTopRight:
                case ConcreteCover.EdgesBottomLeftTop:
                case ConcreteCover.EdgesLeftTopRight:
                case ConcreteCover.EdgesTopRightBottom:
                case ConcreteCover.EdgesTopBottom:
                case ConcreteCover.AllEdges:
                    form.DrawDimension(dimX, columnDepth / 2d + headZ, dimX, columnDepth / 2d + headZ + edgeTop,
                        DragHandle.EdgeTop);
                    break;
            }
            switch (CurrentModule.m_BetonRand)
            {
                case ConcreteCover.EdgeRight:
                case ConcreteCover.CornerTopRight:
                case ConcreteCover.CornerRightBottom:
                case ConcreteCover.EdgesLeftTopRight:
                case ConcreteCover.EdgesTopRightBottom:
                case ConcreteCover.EdgesRightBottomLeft:
                case ConcreteCover.EdgesLeftRight:
                case ConcreteCover.AllEdges:
                    form.DrawDimension(columnWidth / 2 + headY, dimZ, columnWidth / 2 + headY + edgeRight, dimZ, 
                        DragHandle.EdgeRight);
                    break;
            }
            switch (CurrentModule.m_BetonRand)
            {
                case ConcreteCover.EdgeBottom:
                case ConcreteCover.CornerRightBottom:
                case ConcreteCover.CornerBottomLeft:
                case ConcreteCover.EdgesBottomLeftTop:
                case ConcreteCover.EdgesTopRightBottom:
                case ConcreteCover.EdgesRightBottomLeft:
                case ConcreteCover.EdgesTopBottom:
                case ConcreteCover.AllEdges:
                    form.DrawDimension(dimX, -columnDepth / 2d - headZ - edgeBottom, dimX, -columnDepth / 2d - headZ,
                        DragHandle.EdgeBottom);
                    break;
            }
            form.DrawLabel(-columnWidth / 2, dimZ, columnWidth / 2, dimZ,
                        DragHandle.ColumnWidth, string.Format(StringTable.GetFormat(368753), columnWidth));
            //hoogte kolom
            if (CurrentModule.m_Doorsnedevorm == ColumnShape.Rectangular)
            {
                form.DrawLabel(dimX, -columnDepth / 2d, dimX, columnDepth / 2d,
                        DragHandle.ColumnDepth, string.Format(StringTable.GetFormat(368766), columnDepth));
            }

            if (CurrentModule.m_TypeKolomkop != ColumnHeadType.None)
            {
                form.DrawDimension2(-columnWidth / 2 - headY, dimZ, -columnWidth / 2, dimZ,
                        DragHandle.HeadWidth, ArrowKind.Right2);
                form.DrawDimension(columnWidth / 2, dimZ, columnWidth / 2 + headY, dimZ, 
                        DragHandle.HeadWidth);
                if (CurrentModule.m_Doorsnedevorm == ColumnShape.Rectangular)
                {
                    form.DrawDimension(dimX,
                            -columnDepth / 2d - headZ, dimX, -columnDepth / 2d, DragHandle.HeadDepth);
                    form.DrawDimension(dimX,
                            columnDepth / 2d, dimX, columnDepth / 2d + headZ, DragHandle.HeadDepth);
                }
            }

            double eccZ = CurrentModule.m_ez;
            double eccY = CurrentModule.m_ey;

            // In Active mode the label is shown even when the value is 0; in other modes only a
            // nonzero eccentricity is labelled. The two branches keep the lower coordinate as the
            // label's first point.
            if (mode == DrawMode.Active || Math.Abs(eccZ) > 0)
            {
                // dimX is overwritten here, and the slab and head thickness labels further down
                // use this value (1.2 times half the column width). If neither eccentricity label
                // is drawn, those labels keep the plan dimension position set above.
                dimX = CurrentModule.m_cy / 2 * 1.2;
                if (eccZ < 0)
                {
                    form.DrawLabel(dimX, eccZ, dimX, 0,
                        DragHandle.EccentricityZ, string.Format
                        (StringTable.GetFormat(368779), eccZ));
                }
                else
                {
                    form.DrawLabel(dimX, 0, dimX, eccZ,
                        DragHandle.EccentricityZ, string.Format
                        (StringTable.GetFormat(368779), eccZ));
                }
            }

            if (mode == DrawMode.Active || Math.Abs(eccY) > 0)
            {
                // dimZ is overwritten the same way; the centroid offset label for Y is placed at
                // -dimZ.
                dimZ = CurrentModule.m_cz / 2 * 1.4;
                if (eccY < 0)
                {
                    form.DrawLabel(eccY, dimZ, 0, dimZ,
                        DragHandle.EccentricityY, string.Format(StringTable.GetFormat(368792), eccY));
                }
                else
                {

                    form.DrawLabel(
                        0, dimZ, eccY, dimZ,
                        DragHandle.EccentricityY, string.Format(StringTable.GetFormat(368792), eccY));
                }
            }
            // Distance from the load point to the perimeter centroid, labelled as an absolute
            // value. Example: CentroidZ 120 and ez 50 give a label of 70 running from 50 to 120.
            double offsetZ = (CurrentModule.m_punching.CentroidZ - CurrentModule.m_ez);
            double offsetY = (CurrentModule.m_punching.CentroidY - CurrentModule.m_ey);
            if (Math.Abs(CurrentModule.m_punching.CentroidZ) > 1)
            {
                form.DrawLabel(-dimX, eccZ, -dimX, eccZ + offsetZ,
                    DragHandle.None, string.Format(StringTable.GetFormat(173927), Math.Abs(offsetZ)));
            }
            if (Math.Abs(CurrentModule.m_punching.CentroidY) > 1)
            {
                form.DrawLabel(eccY, -dimZ, eccY + offsetY, -dimZ,
                    DragHandle.None, string.Format(StringTable.GetFormat(173927), Math.Abs(offsetY)));
            }

            var pend = new System.Drawing.Pen(System.Drawing.Color.Black, 0f);
            drawer.SetPen(pend);
            // Markers are 10 screen pixels whatever the scale.
            var markerSize = 10 / betaFactor;

            drawer.DrawLine(-markerSize, 0, markerSize, 0, ChartPainter.DrawMode.Millimeter);
            drawer.DrawLine(0, -markerSize, 0, markerSize, ChartPainter.DrawMode.Millimeter);

            // A cross at the column centre (above) and one at the load point (ey, ez) with Z
            // negated.
            drawer.DrawLine(eccY - markerSize, -eccZ, eccY + markerSize, -eccZ, ChartPainter.DrawMode.Millimeter);
            drawer.DrawLine(eccY, -eccZ - markerSize, eccY, -eccZ + markerSize, ChartPainter.DrawMode.Millimeter);


            //er moet een kruisje komen
            drawer.SetColor(System.Drawing.Color.Red);
            // The load point also gets a red circle and cross, a third of the marker size.
            drawer.DrawCircle(eccY, -eccZ, markerSize / 3, ChartPainter.DrawMode.Millimeter);
            drawer.DrawCross(eccY, -eccZ, markerSize / 3, ChartPainter.DrawMode.Millimeter);

            // The draft watermark on the plan is drawn only outside Active mode; the section gets
            // its own watermark at the end.
            if (renderer != DrawMode.Active &&
                AppConstants.MainForm.Mode2 == CheckMode.Draft)
            {
                var textPosition = System.Drawing.PointF.Empty;

                var projectname = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(75, System.Drawing.Color.DarkBlue));
                var fnt = new System.Drawing.Font(StringTable.GetFormat(186355), 15, System.Drawing.FontStyle.Bold);
                var stringFormat = new System.Drawing.StringFormat();

                stringFormat.Alignment = System.Drawing.StringAlignment.Center;

                var collisionWarningText = AppConstants.MainForm.translator.GetText(317);
                textPosition.X = (float)(scaleX + (planRight + planLeft) / 2 * betaFactor);
                textPosition.Y = (float)(scaleY - (planTop + planBottom) / 2 * betaFactor);
                g.DrawString(collisionWarningText, fnt, projectname, textPosition, stringFormat);
            }

            // The origin moves to the section band at the top, with model height 0 at the slab
            // top. Everything from here on, including the second watermark, uses this scaleY.
            scaleY = marginTop + sectionTop * betaFactor + (sectionHeight - marginTop - gapSection - (sectionTop - sectionBottom) * betaFactor) / 2;
            form.OriginY = scaleY;
            drawer.SetOrigin(scaleX, scaleY);
            drawer.SetFont(regularFont);
            drawer.SetHorizontalAlignment(System.Drawing.StringAlignment.Near);
            drawer.SetVerticalAlignment(System.Drawing.StringAlignment.Center);


            // The cross-section outline is traced clockwise from the top-left slab corner. The
            // third PlotPoint value applies to the segment ending at that point: 0 draws it solid,
            // 1 draws it as a dashed cut line. headPoints collects only the start points for the
            // punching lines.
            var sectionPoints = new List<PlotPoint>();
            var headPoints = new List<PlotPoint>();

            sectionPoints.Add(new PlotPoint(planLeft, 0, 0));
            sectionPoints.Add(new PlotPoint(planRight, 0, 0));

            // The right slab end is solid when the right side is a free edge, dashed as a cut
            // otherwise.
            if (CurrentModule.m_BetonRand == ConcreteCover.EdgesTopRightBottom ||
                            CurrentModule.m_BetonRand == ConcreteCover.EdgesLeftTopRight ||
                            CurrentModule.m_BetonRand == ConcreteCover.EdgesRightBottomLeft ||
                            CurrentModule.m_BetonRand == ConcreteCover.EdgeRight ||
                            CurrentModule.m_BetonRand == ConcreteCover.EdgesLeftRight ||
                            CurrentModule.m_BetonRand == ConcreteCover.CornerTopRight ||
                            CurrentModule.m_BetonRand == ConcreteCover.CornerRightBottom ||
                            CurrentModule.m_BetonRand == ConcreteCover.AllEdges)
            {
                sectionPoints.Add(new PlotPoint(planRight, -CurrentModule.m_h, 0));
            }
            else
            {
                sectionPoints.Add(new PlotPoint(planRight, -CurrentModule.m_h, 1));
            }

            if (CurrentModule.m_TypeKolomkop == ColumnHeadType.None)
            {
                sectionPoints.Add(new PlotPoint(CurrentModule.m_cy / 2, -CurrentModule.m_h, 0));
                headPoints.Add(new PlotPoint(CurrentModule.m_cy / 2, -CurrentModule.m_h, 0));
            }
            else if (CurrentModule.m_TypeKolomkop == ColumnHeadType.RectangularBlock ||
                CurrentModule.m_TypeKolomkop == ColumnHeadType.RoundBlock)
            {
                // The head end is clipped to the plan extent so it never reaches past the drawn
                // slab.
                sectionPoints.Add(new PlotPoint(Math.Min(CurrentModule.m_cy / 2 + CurrentModule.m_lhy, planRight), -CurrentModule.m_h, 0));
                sectionPoints.Add(new PlotPoint(Math.Min(CurrentModule.m_cy / 2 + CurrentModule.m_lhy, planRight), -CurrentModule.m_h - CurrentModule.m_hh, 0));
                sectionPoints.Add(new PlotPoint(CurrentModule.m_cy / 2, -CurrentModule.m_h - CurrentModule.m_hh, 0));
                if (CurrentModule.m_cy / 2 + CurrentModule.m_lhy < planRight)
                {
                    // The line starts at the head's outer edge on the slab underside only when
                    // both lhy and lhz are at most twice hh. Otherwise it starts at the column
                    // face under the head. No head point is added when the head reaches the plan
                    // edge.
                    if (CurrentModule.m_lhy <= 2 * CurrentModule.m_hh && CurrentModule.m_lhz <= 2 * CurrentModule.m_hh)
                    {
                        headPoints.Add(new PlotPoint(CurrentModule.m_cy / 2 + CurrentModule.m_lhy, -CurrentModule.m_h, 0));
                    }
                    else
                    {
                        headPoints.Add(new PlotPoint(CurrentModule.m_cy / 2, -CurrentModule.m_h - CurrentModule.m_hh, 0));
                    }
                }
            }
            else if (CurrentModule.m_TypeKolomkop == ColumnHeadType.RectangularSloped ||
                CurrentModule.m_TypeKolomkop == ColumnHeadType.RoundSloped)
            {
                sectionPoints.Add(new PlotPoint(Math.Min(CurrentModule.m_cy / 2 + CurrentModule.m_lhy, planRight), -CurrentModule.m_h, 0));
                sectionPoints.Add(new PlotPoint(CurrentModule.m_cy / 2, -CurrentModule.m_h - CurrentModule.m_hh, 0));
                if (CurrentModule.m_cy / 2 + CurrentModule.m_lhy < planRight)
                {
                    if (CurrentModule.m_lhy <= 2 * CurrentModule.m_hh && CurrentModule.m_lhz <= 2 * CurrentModule.m_hh)
                    {
                        headPoints.Add(new PlotPoint(CurrentModule.m_cy / 2 + CurrentModule.m_lhy, -CurrentModule.m_h, 0));
                    }
                    else
                    {
                        headPoints.Add(new PlotPoint(CurrentModule.m_cy / 2, -CurrentModule.m_h - CurrentModule.m_hh, 0));
                    }
                }
            }
            // The bottom of the column stub ends in a cut line (1), since the column continues
            // downward.
            sectionPoints.Add(new PlotPoint(CurrentModule.m_cy / 2, sectionBottom, 0));
            sectionPoints.Add(new PlotPoint(-CurrentModule.m_cy / 2, sectionBottom, 1));

            if (CurrentModule.m_TypeKolomkop == ColumnHeadType.None)
            {
                sectionPoints.Add(new PlotPoint(-CurrentModule.m_cy / 2, -CurrentModule.m_h, 0));
                headPoints.Add(new PlotPoint(-CurrentModule.m_cy / 2, -CurrentModule.m_h, 0));
            }
            else if (CurrentModule.m_TypeKolomkop == ColumnHeadType.RectangularBlock ||
                CurrentModule.m_TypeKolomkop == ColumnHeadType.RoundBlock)
            {
                sectionPoints.Add(new PlotPoint(-CurrentModule.m_cy / 2, -CurrentModule.m_h - CurrentModule.m_hh, 0));
                sectionPoints.Add(new PlotPoint(Math.Max(-CurrentModule.m_cy / 2 - CurrentModule.m_lhy, planLeft), -CurrentModule.m_h - CurrentModule.m_hh, 0));
                sectionPoints.Add(new PlotPoint(Math.Max(-CurrentModule.m_cy / 2 - CurrentModule.m_lhy, planLeft), -CurrentModule.m_h, 0));
                if (-CurrentModule.m_cy / 2 - CurrentModule.m_lhy > planLeft)
                {
                    if (CurrentModule.m_lhy <= 2 * CurrentModule.m_hh && CurrentModule.m_lhz <= 2 * CurrentModule.m_hh)
                    {
                        headPoints.Add(new PlotPoint(-CurrentModule.m_cy / 2 - CurrentModule.m_lhy, -CurrentModule.m_h, 0));
                    }
                    else
                    {
                        headPoints.Add(new PlotPoint(-CurrentModule.m_cy / 2, -CurrentModule.m_h - CurrentModule.m_hh, 0));
                    }
                }
            }
            else if (CurrentModule.m_TypeKolomkop == ColumnHeadType.RectangularSloped ||
                CurrentModule.m_TypeKolomkop == ColumnHeadType.RoundSloped)
            {
                sectionPoints.Add(new PlotPoint(-CurrentModule.m_cy / 2, -CurrentModule.m_h - CurrentModule.m_hh, 0));
                sectionPoints.Add(new PlotPoint(Math.Max(-CurrentModule.m_cy / 2 - CurrentModule.m_lhy, planLeft), -CurrentModule.m_h, 0));
                if (-CurrentModule.m_cy / 2 - CurrentModule.m_lhy > planLeft)
                {
                    if (CurrentModule.m_lhy <= 2 * CurrentModule.m_hh && CurrentModule.m_lhz <= 2 * CurrentModule.m_hh)
                    {
                        headPoints.Add(new PlotPoint(-CurrentModule.m_cy / 2 - CurrentModule.m_lhy, -CurrentModule.m_h, 0));
                    }
                    else
                    {
                        headPoints.Add(new PlotPoint(-CurrentModule.m_cy / 2, -CurrentModule.m_h - CurrentModule.m_hh, 0));
                    }
                }
            }

            sectionPoints.Add(new PlotPoint(planLeft, -CurrentModule.m_h, 0));
            if (CurrentModule.m_BetonRand == ConcreteCover.EdgeLeft ||
                CurrentModule.m_BetonRand == ConcreteCover.EdgesLeftTopRight ||
                CurrentModule.m_BetonRand == ConcreteCover.CornerLeftTop ||
                CurrentModule.m_BetonRand == ConcreteCover.CornerBottomLeft ||
                CurrentModule.m_BetonRand == ConcreteCover.EdgesBottomLeftTop ||
                CurrentModule.m_BetonRand == ConcreteCover.EdgesLeftRight ||
                CurrentModule.m_BetonRand == ConcreteCover.EdgesRightBottomLeft ||
                CurrentModule.m_BetonRand == ConcreteCover.AllEdges)
            {
                sectionPoints.Add(new PlotPoint(planLeft, 0, 0));
            }
            else
            {
                sectionPoints.Add(new PlotPoint(planLeft, 0, 1));
            }
            // Vertical values are negated for the drawer, as with the plan outline.
            outline = new PointF[sectionPoints.Count];
            for (int i = 0; i < sectionPoints.Count; i++)
            {
                outline[i].X = (float)sectionPoints[i].X;
                outline[i].Y = (float)(-sectionPoints[i].Y);
            }

            drawer.SetGradient(System.Drawing.Color.WhiteSmoke, System.Drawing.Color.Gray, 45f);
            drawer.FillPolygon(outline, sectionPoints.Count, ChartPainter.DrawMode.Millimeter);

            drawer.SetPen(oranje);
            // Solid segments are those whose end point carries 0.
            for (int i = 0; i < sectionPoints.Count - 1; i++)
            {
                var x1 = (float)sectionPoints[i].X;
                var y1 = (float)(-sectionPoints[i].Y);
                var x2 = (float)sectionPoints[i + 1].X;
                var y2 = (float)(-sectionPoints[i + 1].Y);

                if (sectionPoints[i + 1].Index == 0)
                {
                    drawer.DrawLine(x1, y1, x2, y2, ChartPainter.DrawMode.Millimeter);
                }
            }

            drawer.SetPen(rand);
            for (int i = 0; i < sectionPoints.Count - 1; i++)
            {
                var x1 = (float)sectionPoints[i].X;
                var y1 = (float)(-sectionPoints[i].Y);
                var x2 = (float)sectionPoints[i + 1].X;
                var y2 = (float)(-sectionPoints[i + 1].Y);

                if (sectionPoints[i + 1].Index == 1)
                {
                    // A segment under 0.1 wide counts as vertical. Both ends are pushed outward by
                    // halfGap along the segment, whichever way it runs.
                    if (Math.Abs(x1 - x2) < 0.1)
                    {
                        if (y1 > y2) { y1 += (float)(halfGap / betaFactor); y2 -= (float)(halfGap / betaFactor); }
                        else { y1 -= (float)(halfGap / betaFactor); y2 += (float)(halfGap / betaFactor); }

                    }
                    else
                    {
                        if (x1 > x2) { x1 += (float)(halfGap / betaFactor); x2 -= (float)(halfGap / betaFactor); }
                        else { x1 -= (float)(halfGap / betaFactor); x2 += (float)(halfGap / betaFactor); }
                    }
                    drawer.DrawLine(x1, y1, x2, y2, ChartPainter.DrawMode.Millimeter);
                }
            }

            #region Wapening Boven
            // This changes the shared perimeter pen, which is no longer needed for the perimeters
            // at this point.
            perimeterPen.Brush = System.Drawing.Brushes.Black;
            drawer.SetPen(perimeterPen);


            //punching prikken boven
            for (int i = 0; i < headPoints.Count; i++)
            {
                var x1 = (float)headPoints[i].X;
                var y1 = (float)(-headPoints[i].Y);
                var offset = (float)(CurrentModule.m_punching.ControlDistances[0]);
                var y2 = y1 - offset;
                float x2;
                // No line is drawn toward a side that is a free slab edge; the empty branches skip
                // those points.
                if (x1 < 0 && (CurrentModule.m_BetonRand == ConcreteCover.EdgeLeft ||
                    CurrentModule.m_BetonRand == ConcreteCover.EdgesLeftTopRight ||
                    CurrentModule.m_BetonRand == ConcreteCover.CornerLeftTop ||
                    CurrentModule.m_BetonRand == ConcreteCover.CornerBottomLeft ||
                    CurrentModule.m_BetonRand == ConcreteCover.EdgesBottomLeftTop))
                {
                }
                else if (x1 > 0 && (CurrentModule.m_BetonRand == ConcreteCover.EdgeRight ||
                        CurrentModule.m_BetonRand == ConcreteCover.EdgesLeftTopRight ||
                        CurrentModule.m_BetonRand == ConcreteCover.CornerTopRight ||
                        CurrentModule.m_BetonRand == ConcreteCover.CornerRightBottom ||
                        CurrentModule.m_BetonRand == ConcreteCover.EdgesTopRightBottom)) { }
                else
                {
                    if (x1 > 0) { x2 = x1 + 2 * offset; }
                    else { x2 = x1 - 2 * offset; }
                    drawer.DrawLine(x1, y1, x2, y2, ChartPainter.DrawMode.Millimeter);

                }
            }
            // The slab thickness label uses dimX as last set.
            form.DrawLabel(dimX, 0, dimX, -CurrentModule.m_h,
                                                    DragHandle.SlabThickness, string.Format
                                                    (StringTable.GetFormat(203662), CurrentModule.m_h));

            if (CurrentModule.m_TypeKolomkop != ColumnHeadType.None)
            {
                form.DrawLabel
                            (dimX, -CurrentModule.m_h, dimX, -CurrentModule.m_h - CurrentModule.m_hh,
                                                    DragHandle.HeadThickness, string.Format
                                                            (StringTable.GetFormat(368805), CurrentModule.m_hh));
            }
            #endregion

            #region wapening onder

            // Diameters start at 10 so bars stay visible when parsed diameters are smaller or 0.
            double topDiameter = 10;
            double bottomDiameter = 10;
            double barLevel = 0;
            topBars = AppConstants.MainForm.CurrentProfile.ParseBars(CurrentModule.m_wapy);
            bottomBars = AppConstants.MainForm.CurrentProfile.ParseBars(CurrentModule.m_wapz);
            if (topBars != null)
            {
                if (topBars.Count > 0)
                {
                    for (int i = 0; i < topBars.Count; i++)
                    {
                        topDiameter = Math.Max(topDiameter, topBars[i].Diameter);
                    }
                    // The top bars are shown as one line whose pen width is the largest diameter
                    // at drawing scale.
                    drawer.SetPen(new System.Drawing.Pen(System.Drawing.Brushes.Black, (float)(topDiameter * betaFactor)));
                    for (int i = 0; bottomBars != null && i < bottomBars.Count; i++)
                    {
                        bottomDiameter = Math.Max(bottomDiameter, bottomBars[i].Diameter);
                    }
                    // Bar levels are measured down from the slab top. With m_laag 0 the m_wapy
                    // bars lie outermost, at cover + d/2; otherwise they sit inside the m_wapz
                    // bars.
                    if (CurrentModule.m_laag == 0)
                    {
                        barLevel = CurrentModule.m_c + topDiameter / 2;
                    }
                    else
                    {
                        barLevel = CurrentModule.m_c + bottomDiameter + topDiameter / 2;
                    }

                    drawer.DrawLine(planLeft, barLevel, planRight, barLevel, ChartPainter.DrawMode.Millimeter);
                }
            }

            List<Rebar> annotations = new List<Rebar>();

            if (bottomBars != null && bottomBars.Count > 0)
            {
                List<ReinforcementBar> bars = bottomBars;
                double position;
                double freeLength;
                double rangeStart = planLeft;
                double rangeEnd = planRight;
                List<double> barPositions = new List<double>();

                annotations.Clear();
                drawer.SetColor(System.Drawing.Color.Black);

                for (int i = 0; i < bars.Count; i++)
                {
                    if (bars[i].Kind == LoadType.ByArea)
                    {
                        if (bars[i].Diameter > 0)
                        {
                            bars[i].Kind = LoadType.BySpacing;
                            // Converts a bar area per 1000 length into a spacing: spacing = 1000 *
                            // (pi * d^2 / 4) / area. Example: d = 12 gives a bar area of 113.1;
                            // with area 565 the spacing is 200. The bar entry itself is changed to
                            // BySpacing, so the BySpacing branch below handles it in this same
                            // pass.
                            bars[i].Spacing = (1000d / bars[i].Area) * 1 / 4.0 *
                                                                    Math.Pow(bars[i].Diameter, 2.0) * Math.PI;
                        }
                    }
                    if (bars[i].Kind == LoadType.ByCount)
                    {
                        // Count-based bars are only recorded here; circles for entries without a
                        // spacing are drawn in the pass after sorting.
                        position = (10000 / bars[i].Count);
                        for (int j = 1; j <= bars[i].Count; j++)
                        {
                            double barPosition;
                            barPosition = (j - 1) * position + position / 2d + bars[i].Diameter;
                            if (j == 1)
                            {
                                barPosition = i;
                            }
                            else if (j == bars[i].Count)
                            {
                                barPosition = 10000 - i;
                            }
                            annotations.Add(new Rebar(1, bars[i].Diameter, bars[i].Spacing, bars[i].Label, barPosition));
                        }
                    }
                    if (bars[i].Kind == LoadType.BySpacing)
                    {
                        freeLength = rangeEnd - rangeStart;
                        // Number of bars that fit in the range. The 0.001 keeps a quotient like
                        // 9.9999999 from truncating to one bar too few. The set is centred: for a
                        // length of 2000 and spacing 200 this gives 10 bars, a remainder of (2000
                        // - 9 * 200) / 2 = 100, and a first bar at planLeft + 100.
                        int aantalstaven = (int)(freeLength / bars[i].Spacing + 0.001);
                        double remainder = (rangeEnd - rangeStart - (aantalstaven - 1) * bars[i].Spacing) / 2.0;
                        position = rangeStart + remainder;
                        int existingCount = barPositions.Count;
                        for (int j = 1; j <= aantalstaven; j++)
                        {
                            barX = position;
                            if (existingCount > 2)
                            {
                                for (int k = 0; k < existingCount - 1; k++)
                                {
                                    if (Geometry.IsBetween(barX, barPositions[k], barPositions[k + 1]))
                                    {
                                        barX = (barPositions[k] + barPositions[k + 1]) / 2d;
                                    }
                                }
                            }

                            // This is the mirror of 976: with m_laag 0 these bars lie inside the
                            // top bars.
                            if (CurrentModule.m_laag == 0)
                            {
                                barLevel = CurrentModule.m_c + topDiameter + bars[i].Diameter / 2;
                            }
                            else
                            {
                                barLevel = CurrentModule.m_c + bars[i].Diameter / 2;
                            }
                            drawer.DrawCircle(barX, barLevel, bars[i].Diameter / 2, ChartPainter.DrawMode.Millimeter);
                            barPositions.Add(barX);
                            position = position + bars[i].Spacing;
                            annotations.Add(new Rebar(1, bars[i].Diameter, bars[i].Spacing, bars[i].Label, position));
                        }
                        // Sorting keeps barPositions ordered for the between-two-bars test used by
                        // the next set.
                        barPositions.Sort();
                    }
                }
                // Sorting by spacing brings entries with spacing 0 first.
                annotations.Sort((x, y) => (x.Spacing.CompareTo(y.Spacing)));
                freeLength = (rangeEnd - rangeStart);

                // The range minus the diameters of bars without a spacing is shared between them,
                // divided into gaps only when there are more than two.
                int freeCount = 0;
                for (int i = 0; i < annotations.Count; i++)
                {
                    if (annotations[i].Spacing == 0.0)
                    {
                        freeLength = freeLength - annotations[i].Diameter;
                        freeCount = freeCount + 1;
                    }
                }

                if (freeCount > 2)
                {
                    freeLength = freeLength / (freeCount - 1);
                }
                position = rangeStart;
                for (int i = 0; i < annotations.Count; i++)
                {
                    // A negated test, so a NaN spacing is drawn here as well as 0.
                    if (!(annotations[i].Spacing > 0.0))
                    {
                        position = position + annotations[i].Diameter / 2;
                        // When this count difference is exactly one, the bar is placed at the
                        // middle of the range.
                        if (annotations.Count - (barPositions.Count - 2) == 1)
                        {
                            barX = (rangeEnd + rangeStart) / 2;
                        }
                        else
                        {
                            barX = position;
                        }

                        if (barPositions.Count > 2)
                        {
                            for (int j = 0; j < barPositions.Count - 1; j++)
                            {
                                if (Geometry.IsBetween(barX, barPositions[j], barPositions[j + 1]))
                                {
                                    barX = (barPositions[j] + barPositions[j + 1]) / 2d;
                                }
                            }
                        }

                        if (CurrentModule.m_laag == 0)
                        {
                            barLevel = CurrentModule.m_c + topDiameter + annotations[i].Diameter / 2;
                        }
                        else
                        {
                            barLevel = CurrentModule.m_c + annotations[i].Diameter / 2;
                        }
                        drawer.DrawCircle(barX, barLevel, annotations[i].Diameter / 2, ChartPainter.DrawMode.Millimeter);
                        position = position + annotations[i].Diameter / 2;
                        //freeLength is maximale vrije lengte tussen 2 stavenroosters
                        position = position + freeLength;
                    }
                }
            }

            #region overwapeningmetpen

            // The shear force label appears when VEd is nonzero or in Active mode. It sits at ey,
            // half a label height below the stub bottom (sectionBottom negated points down), and
            // shifted right by the form's label offset.
            if (Math.Abs(CurrentModule.m_VEd) > 0 || renderer == DrawMode.Active)
            {
                drawer.SetColor(System.Drawing.Color.Black);
                string label = string.Format(StringTable.GetFormat(203673), Math.Abs(CurrentModule.m_VEd));
                double labelX = CurrentModule.m_ey + form.LabelOffset / betaFactor;
                double labelY = -sectionBottom + form.LabelHeight / 2f / betaFactor;
                System.Drawing.PointF screenPoint = drawer.ToScreen(labelX, labelY, ChartPainter.DrawMode.Pixel);
                // The hit box is measured with a string-table token removed from the text.
                textSize = g.MeasureString(label.Replace(StringTable.GetFormat(102423), ""), regularFont);
                float leftPadding = 0;
                float textWidth = textSize.Width;
                // Only in Active mode does a hit make the label bold and set the hovered handle.
                if (form.MouseX > screenPoint.X - leftPadding &&
                    form.MouseX < screenPoint.X + textWidth &&
                    form.MouseY > screenPoint.Y - textSize.Height / 2f &&
                    form.MouseY < screenPoint.Y + textSize.Height / 2f &&
                    renderer == DrawMode.Active)
                {
                    drawer.SetFont(boldFont);
                    form.HoveredLabel = DragHandle.ShearForce;
                }
                else
                {
                    drawer.SetFont(regularFont);
                }

                drawer.DrawText(labelX, labelY, ChartPainter.DrawMode.Pixel, label, 0);
                form.DrawSymbol(CurrentModule.m_ey, -sectionBottom, 90);
            }
            #endregion

            // Second draft watermark, centred on the section using the section scaleY.
            if (renderer != DrawMode.Active &&
                AppConstants.MainForm.Mode2 == CheckMode.Draft)
            {
                var textPosition = System.Drawing.PointF.Empty;

                var projectname = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(75, System.Drawing.Color.DarkBlue));
                var fnt = new System.Drawing.Font(StringTable.GetFormat(186355), 15, System.Drawing.FontStyle.Bold);
                var stringFormat = new System.Drawing.StringFormat();

                stringFormat.Alignment = System.Drawing.StringAlignment.Center;

                var collisionWarningText = AppConstants.MainForm.translator.GetText(317);
                textPosition.X = (float)(scaleX + (planRight + planLeft) / 2 * betaFactor);
                textPosition.Y = (float)(scaleY - (sectionBottom + sectionTop) / 2 * betaFactor);
                g.DrawString(collisionWarningText, fnt, projectname, textPosition, stringFormat);

            }
            #endregion
        }
    }
}
