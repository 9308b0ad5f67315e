using System;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using System.Drawing;

namespace ConcreteDesign
{
    public partial class CalculationReportView : DevExpress.XtraEditors.XtraUserControl
    {
        public GalveZo.Module205 Document;
        private bool isPanning;
        private bool snapToVertices;
        private bool snapToEdges;
        private bool useAbsoluteCoords;
        private bool showDistance;
        private bool isDragMoving;
        private bool panActive;
        private double originX;
        private double originY2;
        private double anchorX;
        private double anchorY;
        private double originX2;
        private double originY;
        private double cursorX;
        private double cursorY;
        private double offsetX;
        private double offsetY;
        private double snapDeltaX;
        private double snapDeltaY;
        private int lastMouseX;
        private int lastMouseY;
        private bool hasSnapDelta;
        private System.Windows.Forms.PictureBox canvas;
        private double scale;

        /// <summary>
        /// Two outlines overlap when any vertex or edge midpoint of one lies strictly inside the
        /// other, or when two edges cross away from all four endpoints. An outline with no points
        /// never overlaps anything. Outlines that only touch along an edge or at a corner return
        /// false.
        /// </summary>
        private bool ProfilesOverlap(int first, int second)
        {
            if (Document.Centerprof[first].cprof.nCon == 0 || Document.Centerprof[second].cprof.nCon == 0)
            {
                return false;
            }

            double epsilon = 0.0001;
            int countA = Document.Centerprof[first].cprof.nCon;
            int countB = Document.Centerprof[second].cprof.nCon;
            List<Point2D> pointsA = new List<Point2D>();
            for (int i = 0; i < countA; i++)
            {
                pointsA.Add(new Point2D(Document.Centerprof[first].cprof.TCon[i].X, Document.Centerprof[first].cprof.TCon[i].Y, 1.0));
            }
            // Closes the ring by repeating the first point, so the pair loops below include the
            // closing edge and IsPointInside gets a closed list.
            if (Point2D.Subtract(pointsA[0], pointsA[pointsA.Count - 1]).Length > epsilon)
            {
                pointsA.Add(new Point2D(pointsA[0]));
            }
            List<Point2D> pointsB = new List<Point2D>();
            for (int j = 0; j < countB; j++)
            {
                pointsB.Add(new Point2D(Document.Centerprof[second].cprof.TCon[j].X, Document.Centerprof[second].cprof.TCon[j].Y, 1.0));
            }
            if (Point2D.Subtract(pointsB[0], pointsB[pointsB.Count - 1]).Length > epsilon)
            {
                pointsB.Add(new Point2D(pointsB[0]));
            }

            for (int k = 0; k < pointsA.Count - 1; k++)
            {
                Point2D start = pointsA[k];
                Point2D end = pointsA[k + 1];
                // The midpoint catches an edge whose two ends both sit on the other outline's
                // boundary while the edge itself runs through its interior, as a diagonal across a
                // rectangle does.
                Point2D mid = Point2D.Divide(Point2D.Add(start, end), 2.0);
                if (IsPointInside(pointsB, start, 0.1) || IsPointInside(pointsB, end, 0.1) || IsPointInside(pointsB, mid, 0.1))
                {
                    return true;
                }
            }
            for (int l = 0; l < pointsB.Count - 1; l++)
            {
                Point2D start = pointsB[l];
                Point2D end = pointsB[l + 1];
                Point2D mid = Point2D.Divide(Point2D.Add(start, end), 2.0);
                if (IsPointInside(pointsA, start, 0.1) || IsPointInside(pointsA, end, 0.1) || IsPointInside(pointsA, mid, 0.1))
                {
                    return true;
                }
            }
            for (int m = 0; m < pointsA.Count - 1; m++)
            {
                Point2D a = pointsA[m];
                Point2D b = pointsA[m + 1];
                for (int n = 0; n < pointsB.Count - 1; n++)
                {
                    Point2D c = pointsB[n];
                    Point2D d = pointsB[n + 1];
                    Point2D intersection;
                    // Hits within 0.1 of any endpoint are ignored, so shared corners and T-joins
                    // do not count as overlap. The two IsOnSegment checks keep the hit inside both
                    // segments.
                    if (Geometry.IntersectLines(a, b, c, d, out intersection) && Point2D.Subtract(a, intersection).Length > 0.1 && Point2D.Subtract(b, intersection).Length > 0.1 && Point2D.Subtract(c, intersection).Length > 0.1 && Point2D.Subtract(d, intersection).Length > 0.1 && Point2D.IsOnSegment(a, b, intersection, epsilon) && Point2D.IsOnSegment(c, d, intersection, epsilon))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Point-in-outline test by ray casting. A point within tolerance of any edge returns
        /// false, so the boundary counts as outside. The list must be closed (last point equal to
        /// the first), because only the pairs j, j+1 are walked as edges.
        /// </summary>
        public bool IsPointInside(List<Point2D> polygon, Point2D point, double tolerance)
        {
            double maxX = -9999999999.0;
            double maxY = -9999999999.0;
            double minX = 9999999999.0;
            double minY = 9999999999.0;
            for (int i = 0; i < polygon.Count; i++)
            {
                maxX = Math.Max(maxX, polygon[i].X);
                minX = Math.Min(minX, polygon[i].X);
                maxY = Math.Max(maxY, polygon[i].Y);
                minY = Math.Min(minY, polygon[i].Y);
            }
            // Bounding-box rejection. A point outside the extent of the outline returns false
            // before any edge is tested.
            if (!Geometry.IsBetween(point.X, minX, maxX) || !Geometry.IsBetween(point.Y, minY, maxY))
            {
                return false;
            }
            double[] rayStart = new double[3];
            double[] rayEnd = new double[3];
            double[] segStart = new double[3];
            double[] segEnd = new double[3];
            double[] result = new double[3];
            rayStart[0] = point.X;
            rayStart[1] = point.Y;
            rayStart[2] = 1.0;
            // The ray runs from the point toward the fixed point (99999, 99999). It only leaves
            // the outline when the outline lies below that point on both axes.
            rayEnd[0] = 99999.0;
            rayEnd[1] = 99999.0;
            rayEnd[2] = 1.0;
            int crossings = 0;
            for (int j = 0; j < polygon.Count - 1; j++)
            {
                Point2D segA = polygon[j];
                Point2D segB = polygon[j + 1];
                if (Point2D.IsOnSegment(segA, segB, point, tolerance))
                {
                    return false;
                }
                segStart[0] = polygon[j].X;
                segStart[1] = polygon[j].Y;
                segStart[2] = 1.0;
                segEnd[0] = polygon[j + 1].X;
                segEnd[1] = polygon[j + 1].Y;
                segEnd[2] = 1.0;
                // Only a result of 100 from IntersectSegments counts as a crossing. An odd count
                // means inside.
                if (Geometry.IntersectSegments(rayStart, rayEnd, segStart, segEnd, result) == 100)
                {
                    crossings++;
                }
            }
            return crossings % 2 != 0;
        }

        private void OnRefreshTick(object sender, EventArgs e)
        {
            // Each timer tick repaints the whole canvas.
            canvas.Invalidate();
        }

        /// <summary>
        /// The crosshair erase, snapping and status text all depend on this order. The 1-pixel row
        /// and column at the previous mouse position are invalidated and repainted at once, before
        /// lastMouseX/Y are overwritten with the new position.
        /// </summary>
        private void HandleMouseMove(object sender, MouseEventArgs e)
        {
            Region region = new Region();
            region.Union(new Rectangle(0, lastMouseY, canvas.Width, 1));
            region.Union(new Rectangle(lastMouseX, 0, 1, canvas.Height));
            canvas.Invalidate(region);
            canvas.Update();
            Graphics graphics = Graphics.FromHwnd(canvas.Handle);
            graphics.Dispose();
            lastMouseX = e.X;
            lastMouseY = e.Y;
            // With a zero scale the cursor keeps its previous drawing position. Screen y grows
            // downward, so y is negated. Example: scale 2, originX2 100, e.X 140 gives cursorX 20;
            // originY 300, e.Y 260 gives cursorY 20.
            if (scale > 0.0)
            {
                cursorX = (double)(e.X - originX2) / scale;
                cursorY = -((double)(e.Y - originY) / scale);
            }
            // dx and dy are measured from the base point (offsetX, offsetY). They are recomputed
            // after a snap.
            double dx = cursorX - offsetX;
            double dy = cursorY - offsetY;
            if (isPanning && panActive)
            {
                originX -= dx;
                originY2 -= dy;
                anchorX -= dx;
                anchorY -= dy;
                Invalidate();
            }
            string text = "";
            if (useAbsoluteCoords)
            {
                text = string.Format(StringTable.GetString(319398), new object[] { cursorX, cursorY, dx, dy });
            }
            else if (showDistance)
            {
                double length = Math.Sqrt(dx * dx + dy * dy);
                text = string.Format(StringTable.GetString(319511), new object[] { cursorX, cursorY, dx, dy, length });
            }
            else
            {
                text = string.Format(StringTable.GetString(319653), cursorX, cursorY);
            }
            AppConstants.MainForm.statusCoordinates.Caption = text;
            // Snapping is skipped while dragging. Only the dashed bounds follow the raw cursor.
            if (isDragMoving)
            {
                double moveX = cursorX - offsetX;
                double moveY = cursorY - offsetY;
                DrawDashedBounds(moveX, moveY);
            }
            else if (snapToVertices || snapToEdges)
            {
                CalculationReportView.PointState state = CalculationReportView.PointState.None;
                for (int i = 0; i < Document.Centerprof.Count; i++)
                {
                    // Without vertex snapping every profile is searched. With it, absolute mode
                    // searches only the profiles other than the current one, and otherwise only
                    // the current one.
                    if (!snapToVertices || (useAbsoluteCoords && i != Document.current_prof) || (!useAbsoluteCoords && i == Document.current_prof))
                    {
                        if (Document.Centerprof[i].cprof.nCon > 0)
                        {
                            double snapX = 0.0;
                            double snapY = 0.0;
                            bool found = false;
                            bool useVertices = true;
                            bool useMidpoints = true;
                            bool useEdges = true;
                            double tolerance = 5.0;
                            double minEdgeLength;
                            // The stages run in priority order: vertex, then edge midpoint, then
                            // perpendicular foot. Each later stage runs only if nothing was found
                            // earlier. The tolerance of 5 is in drawing units, not pixels.
                            if (!found && useVertices)
                            {
                                double bestDistance = 9999999.0;
                                for (int j = 0; j < Document.Centerprof[i].cprof.nCon; j++)
                                {
                                    double px = Document.Centerprof[i].cprof.TCon[j].X;
                                    double py = Document.Centerprof[i].cprof.TCon[j].Y;
                                    double distance = Math.Sqrt(Math.Pow(px - cursorX, 2.0) + Math.Pow(py - cursorY, 2.0));
                                    // The vertex stage takes the nearest vertex within tolerance.
                                    // The midpoint and edge stages take the first match and break.
                                    if (distance < tolerance && distance < bestDistance)
                                    {
                                        found = true;
                                        snapX = px;
                                        snapY = py;
                                        bestDistance = distance;
                                    }
                                }
                                if (found)
                                {
                                    cursorX = snapX;
                                    cursorY = snapY;
                                    dx = cursorX - offsetX;
                                    dy = cursorY - offsetY;
                                    if (useAbsoluteCoords)
                                    {
                                        text = string.Format(StringTable.GetString(319704), new object[] { cursorX, cursorY, AppConstants.Services.Strings.GetText(36), dx, dy });
                                    }
                                    else if (showDistance)
                                    {
                                        double length = Math.Sqrt(dx * dx + dy * dy);
                                        text = string.Format(StringTable.GetString(319829), new object[] { cursorX, cursorY, AppConstants.Services.Strings.GetText(36), dx, dy, length });
                                    }
                                    else
                                    {
                                        text = string.Format(StringTable.GetString(319981), cursorX, cursorY, AppConstants.Services.Strings.GetText(36));
                                    }
                                    AppConstants.MainForm.statusCoordinates.Caption = text;
                                    state = CalculationReportView.PointState.Vertex;
                                }
                            }
                            // Midpoints need edges longer than 8 units; perpendicular feet need
                            // edges of at least 8. A repeated closing point gives a zero-length
                            // edge, which both stages skip.
                            minEdgeLength = 8.0;
                            if (!found && useMidpoints)
                            {
                                for (int j = 0; j < Document.Centerprof[i].cprof.nCon; j++)
                                {
                                    // Wraps to vertex 0, so the edge from the last vertex back to
                                    // the first is included. TCon is not assumed to be closed
                                    // here.
                                    int next = j + 1;
                                    if (next == Document.Centerprof[i].cprof.nCon)
                                    {
                                        next = 0;
                                    }
                                    snapX = (Document.Centerprof[i].cprof.TCon[j].X + Document.Centerprof[i].cprof.TCon[next].X) / 2.0;
                                    snapY = (Document.Centerprof[i].cprof.TCon[j].Y + Document.Centerprof[i].cprof.TCon[next].Y) / 2.0;
                                    double distance = Math.Sqrt(Math.Pow(snapX - cursorX, 2.0) + Math.Pow(snapY - cursorY, 2.0));
                                    double edgeLength = Math.Sqrt(Math.Pow(Document.Centerprof[i].cprof.TCon[j].X - Document.Centerprof[i].cprof.TCon[next].X, 2.0) + Math.Pow(Document.Centerprof[i].cprof.TCon[j].Y - Document.Centerprof[i].cprof.TCon[next].Y, 2.0));
                                    if (distance < tolerance && edgeLength > minEdgeLength)
                                    {
                                        found = true;
                                        cursorX = snapX;
                                        cursorY = snapY;
                                        dx = cursorX - offsetX;
                                        dy = cursorY - offsetY;
                                        if (useAbsoluteCoords)
                                        {
                                            text = string.Format(StringTable.GetString(319704), new object[] { cursorX, cursorY, AppConstants.Services.Strings.GetText(35), dx, dy });
                                        }
                                        else if (showDistance)
                                        {
                                            double length = Math.Sqrt(dx * dx + dy * dy);
                                            text = string.Format(StringTable.GetString(319829), new object[] { cursorX, cursorY, AppConstants.Services.Strings.GetText(35), dx, dy, length });
                                        }
                                        else
                                        {
                                            text = string.Format(StringTable.GetString(319981), cursorX, cursorY, AppConstants.Services.Strings.GetText(35));
                                        }
                                        AppConstants.MainForm.statusCoordinates.Caption = text;
                                        state = CalculationReportView.PointState.Midpoint;
                                        break;
                                    }
                                }
                            }
                            // Perpendicular snapping only happens in absolute-coordinate mode.
                            if (!found && useAbsoluteCoords && useEdges)
                            {
                                for (int j = 0; j < Document.Centerprof[i].cprof.nCon; j++)
                                {
                                    int next = j + 1;
                                    if (next == Document.Centerprof[i].cprof.nCon)
                                    {
                                        next = 0;
                                    }
                                    double x1 = Document.Centerprof[i].cprof.TCon[j].X;
                                    double y1 = Document.Centerprof[i].cprof.TCon[j].Y;
                                    double x2 = Document.Centerprof[i].cprof.TCon[next].X;
                                    double y2 = Document.Centerprof[i].cprof.TCon[next].Y;
                                    double segmentLength = Math.Sqrt((x1 - x2) * (x1 - x2) + (y1 - y2) * (y1 - y2));
                                    if (segmentLength >= minEdgeLength)
                                    {
                                        // 999999 marks a vertical edge (|x2 - x1| <= 0.01). There
                                        // the foot is simply (x1, cursorY).
                                        double slope = 999999.0;
                                        double normalSlope = 999999.0;
                                        if (Math.Abs(x2 - x1) > 0.01)
                                        {
                                            slope = (y2 - y1) / (x2 - x1);
                                        }
                                        double intercept = y1 - slope * x1;
                                        // For a nearly horizontal edge, normalSlope stays 999999
                                        // and the general formula gives a nearly vertical normal.
                                        // Example: edge (0,0)-(10,0), cursor (4,3): footX = 4 -
                                        // 3/999999 ≈ 4, footY = 0.
                                        if (Math.Abs(slope) > 0.00001)
                                        {
                                            normalSlope = -1.0 / slope;
                                        }
                                        double normalIntercept = cursorY - normalSlope * cursorX;
                                        double footX;
                                        double footY;
                                        if (slope == 999999.0)
                                        {
                                            footX = x1;
                                            footY = cursorY;
                                        }
                                        else
                                        {
                                            footX = (normalIntercept - intercept) / (slope - normalSlope);
                                            footY = slope * footX + intercept;
                                        }
                                        double d1 = Math.Sqrt((x1 - footX) * (x1 - footX) + (y1 - footY) * (y1 - footY));
                                        double d2 = Math.Sqrt((footX - x2) * (footX - x2) + (footY - y2) * (footY - y2));
                                        // The foot lies between the endpoints only when its
                                        // distances to both ends add up to no more than the edge
                                        // length.
                                        if (d1 + d2 <= segmentLength)
                                        {
                                            double distance = Math.Sqrt((footX - cursorX) * (footX - cursorX) + (footY - cursorY) * (footY - cursorY));
                                            if (distance < tolerance)
                                            {
                                                found = true;
                                                snapX = footX;
                                                snapY = footY;
                                                cursorX = snapX;
                                                cursorY = snapY;
                                                dx = cursorX - offsetX;
                                                dy = cursorY - offsetY;
                                                if (useAbsoluteCoords)
                                                {
                                                    text = string.Format(StringTable.GetString(319704), new object[] { cursorX, cursorY, AppConstants.Services.Strings.GetText(37), dx, dy });
                                                }
                                                else if (showDistance)
                                                {
                                                    double length = Math.Sqrt(dx * dx + dy * dy);
                                                    text = string.Format(StringTable.GetString(319829), new object[] { cursorX, cursorY, AppConstants.Services.Strings.GetText(37), dx, dy, length });
                                                }
                                                else
                                                {
                                                    text = string.Format(StringTable.GetString(319981), cursorX, cursorY, AppConstants.Services.Strings.GetText(37));
                                                }
                                                AppConstants.MainForm.statusCoordinates.Caption = text;
                                                state = CalculationReportView.PointState.Edge;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                            // The first profile that yields a snap wins. The marker is drawn and
                            // the profile loop stops.
                            if (found)
                            {
                                DrawMarker((float)snapX, (float)snapY, state);
                                break;
                            }
                        }
                    }
                }
            }
            // This runs after snapping, so the preview offset and the stored snapDeltaX/Y use the
            // snapped cursor.
            if (useAbsoluteCoords)
            {
                double relX = cursorX - offsetX;
                double relY = cursorY - offsetY;
                DrawProfile(relX, relY);
                snapDeltaX = relX;
                snapDeltaY = relY;
                hasSnapDelta = true;
            }
            if (showDistance)
            {
                // The dimension runs from the base point to the cursor after any snap.
                double dimX = cursorX - offsetX;
                double dimY = cursorY - offsetY;
                DrawDimension(0.0, dimX, dimY);
            }
        }
    }
}
