namespace ConcreteDesign
{
    using System.Collections.Generic;
    using System.Linq;
    using System;

    public partial class SectionCalculator
    {
        public void BuildOutline( SectionCalculator.Section section,
                                                   bool withCover ,
                                                   Double offsetOverride,
                                                   Boolean noOffset,
                                                   out List<ContourPoint> contour )

        {
            List<SectionCalculator.OutlinePoint> points = new List<SectionCalculator.OutlinePoint>();
            contour = new List<ContourPoint>();

            Double width;
            Double depth;
            Double leftExtent;
            Double rightExtent;
            Double bottomStub;
            Double spaceTop;
            Double centroidOffset;

            SectionCalculator.ArcMode mode = section.Fixity;
            // With cover the arc mode comes from ExtraCoverMode and not from section.Fixity. It is
            // Fixed for Closed and Open2, otherwise Free.
            if (withCover == true)
            {
                if ((section.ExtraCoverMode == SectionCalculator.Combination2.Closed) || (section.ExtraCoverMode == SectionCalculator.Combination2.Open2))
                {
                    mode = SectionCalculator.ArcMode.Fixed;
                }
                else
                {
                    mode = SectionCalculator.ArcMode.Free;
                }
            }

            Double offset = 0;
            Double cornerRadius = 0;

            SectionCalculator.OutlineKind kind = section.Kind;
            // At the zero value of ExtraCoverMode no thickness is added anywhere.
            if (section.ExtraCoverMode == 0)
            {
                width = section.Width2;
                depth = section.Depth;


                leftExtent = section.LeftExtent;
                rightExtent = section.RightExtent;
                bottomStub = section.BottomStub;
                spaceTop = section.SpaceTop;
                centroidOffset = ComputeCentroidOffset(section);
                offset = 2 * centroidOffset;
                cornerRadius = offset;



                if (mode == SectionCalculator.ArcMode.Free)
                {
                    // A Free radius of width/2 + offset would round the whole end of the edge. The
                    // clamp in the arc step cuts it down to the shorter leg.
                    cornerRadius = width / 2 + offset;
                }
            }
            else if (withCover == true)
            {
                // With cover the side and cap thicknesses widen the core on both faces. The
                // extents stay bare.
                width = section.Width2 + 2 * section.SideThickness;
                depth = section.Depth + 2 * section.CapThickness;
                leftExtent = section.LeftExtent;
                rightExtent = section.RightExtent;
                bottomStub = section.BottomStub;

                spaceTop = section.SpaceTop;
                centroidOffset = ComputeCentroidOffset(section);
                offset = 2 * centroidOffset;

                if (mode == SectionCalculator.ArcMode.Free)
                {
                    cornerRadius = width / 2 + offset;
                }
                else if (mode == SectionCalculator.ArcMode.Fixed)
                {
                    Double sectionWidth = width;
                    Double sectionDepth = depth;
                    // Fixed radius is the least of two empirical limits and the half width plus
                    // offset. For w = 400, d = 600 and centroidOffset = 10 that is min(294.3, 296,
                    // 220) = 220.
                    Double radiusByArea = 2 * centroidOffset + 0.56 * Math.Sqrt(sectionWidth * sectionDepth);
                    Double radiusByWidth = 2 * centroidOffset + 0.69 * sectionWidth;
                    cornerRadius = Math.Min(radiusByArea, radiusByWidth);
                    cornerRadius = Math.Min(cornerRadius, width / 2 + offset);
                }
            }
            else
            {
                width = section.Width2;
                depth = section.Depth;

                // Without cover the thicknesses go into the extents and stubs, while width and
                // depth stay bare.
                leftExtent = section.LeftExtent + section.SideThickness;
                rightExtent = section.RightExtent + section.SideThickness;
                bottomStub = section.BottomStub + section.CapThickness;
                spaceTop = section.SpaceTop + section.CapThickness;
                centroidOffset = ComputeCentroidOffset(section) + section.Offset;
                offset = 2 * centroidOffset;

                cornerRadius = offset;
                if (mode == SectionCalculator.ArcMode.Free)
                {
                    cornerRadius = width / 2 + offset;
                }

            }



            // The override replaces only the offset. cornerRadius keeps the value worked out from
            // the earlier offset.
            if (offsetOverride > 0)
            {
                offset = offsetOverride;
            }


            // This runs after the override, so noOffset wins. Outside Free mode it also drops
            // every corner to a sharp point.
            if (noOffset == true)
            {
                offset = 0;
                if (mode == SectionCalculator.ArcMode.Free)
                {
                    cornerRadius = width / 2 + offset;
                }
                else
                {
                    cornerRadius = 0;
                }
            }


            switch (kind)
            {
                // Closed loop that starts and ends on the same top-centre point. The mid-edge
                // points give each rounded corner plain neighbours.
                case OutlineKind.Circular:
                    points.Add(new OutlinePoint(0, (depth / 2 + offset), 0));
                    points.Add(new OutlinePoint((width / 2 + offset), (depth / 2 + offset), cornerRadius));
                    points.Add(new OutlinePoint((width / 2 + offset), (0), 0));
                    points.Add(new OutlinePoint((width / 2 + offset), (-depth / 2 - offset), cornerRadius));
                    points.Add(new OutlinePoint((0), (-depth / 2 - offset), 0));
                    points.Add(new OutlinePoint(-(width / 2 + offset), (-depth / 2 - offset), cornerRadius));
                    points.Add(new OutlinePoint(-(width / 2 + offset), (0), 0));
                    points.Add(new OutlinePoint(-(width / 2 + offset), (depth / 2 + offset), cornerRadius));
                    points.Add(new OutlinePoint((0), (depth / 2 + offset), 0));

                    break;
                case OutlineKind.End:
                    // Open shapes run their straight legs out by the extents, stubs or spaceTop.
                    // Those legs get no offset.
                    points.Add(new OutlinePoint((-leftExtent - width / 2), (depth / 2 + offset), 0));
                    points.Add(new OutlinePoint((width / 2 + offset), (depth / 2 + offset), cornerRadius));
                    points.Add(new OutlinePoint((width / 2 + offset), (0), 0));
                    points.Add(new OutlinePoint((width / 2 + offset), (-depth / 2 - offset), cornerRadius));
                    points.Add(new OutlinePoint((-leftExtent - width / 2), (-depth / 2 - offset), 0));
                    break;
                case OutlineKind.Double:
                    points.Add(new OutlinePoint((width / 2 + offset), (spaceTop + depth / 2), 0));
                    points.Add(new OutlinePoint((width / 2 + offset), (-depth / 2 - offset), cornerRadius));
                    points.Add(new OutlinePoint((0), (-depth / 2 - offset), 0));

                    points.Add(new OutlinePoint(-(width / 2 + offset), (-depth / 2 - offset), cornerRadius));
                    points.Add(new OutlinePoint(-(width / 2 + offset), (spaceTop + depth / 2), 0));

                    break;
                case OutlineKind.BottomRightOpen:
                    points.Add(new OutlinePoint((rightExtent + width / 2), (-depth / 2 - offset), 0));
                    points.Add(new OutlinePoint((-width / 2 - offset), (-depth / 2 - offset), cornerRadius));
                    points.Add(new OutlinePoint((-width / 2 - offset), (0), 0));
                    points.Add(new OutlinePoint((-width / 2 - offset), (depth / 2 + offset), cornerRadius));
                    points.Add(new OutlinePoint((rightExtent + width / 2), (depth / 2 + offset), 0));
                    break;
                case OutlineKind.BottomOpen:

                    points.Add(new OutlinePoint((-width / 2 - offset), (-bottomStub - depth / 2), 0));
                    points.Add(new OutlinePoint((-width / 2 - offset), (depth / 2 + offset), cornerRadius));
                    points.Add(new OutlinePoint((0), (depth / 2 + offset), 0));
                    points.Add(new OutlinePoint((0), (depth / 2 + offset), 0));
                    points.Add(new OutlinePoint((width / 2 + offset), (depth / 2 + offset), cornerRadius));
                    points.Add(new OutlinePoint((width / 2 + offset), (-bottomStub - depth / 2), 0));

                    break;
                case OutlineKind.Edge:
                    points.Add(new OutlinePoint((-leftExtent - width / 2), (-depth / 2 - offset), 0));
                    points.Add(new OutlinePoint((width / 2 + offset), (-depth / 2 - offset), cornerRadius));
                    points.Add(new OutlinePoint((width / 2 + offset), (spaceTop + depth / 2), 0));
                    break;
                case OutlineKind.Corner:
                    points.Add(new OutlinePoint((-width / 2 - offset), (spaceTop + depth / 2), 0));
                    points.Add(new OutlinePoint((-width / 2 - offset), (-depth / 2 - offset), cornerRadius));
                    points.Add(new OutlinePoint((rightExtent + width / 2), (-depth / 2 - offset), 0));
                    break;
                case OutlineKind.LeftTop:
                    points.Add(new OutlinePoint((-width / 2 - offset), (-bottomStub - depth / 2), 0));
                    points.Add(new OutlinePoint((-width / 2 - offset), (depth / 2 + offset), cornerRadius));
                    points.Add(new OutlinePoint((rightExtent + width / 2), (depth / 2 + offset), 0));
                    break;
                case OutlineKind.Inner:

                    points.Add(new OutlinePoint((width / 2 + offset), (-bottomStub - depth / 2), 0));
                    points.Add(new OutlinePoint((width / 2 + offset), (depth / 2 + offset), cornerRadius));
                    points.Add(new OutlinePoint((-leftExtent - width / 2), (depth / 2 + offset), 0));
                    break;
                case OutlineKind.Outer:
                    points.Add(new OutlinePoint((width / 2 + offset), (depth / 2 + spaceTop), 0));
                    points.Add(new OutlinePoint((width / 2 + offset), (-depth / 2 - bottomStub), 0));
                    break;
                case OutlineKind.Auto:
                    points.Add(new OutlinePoint((-leftExtent - width / 2), (-depth / 2 - offset), 0));
                    points.Add(new OutlinePoint((rightExtent + width / 2), (-depth / 2 - offset), 0));
                    break;
                case OutlineKind.Down:
                    points.Add(new OutlinePoint((-width / 2 - offset), (depth / 2 + spaceTop), 0));
                    points.Add(new OutlinePoint((-width / 2 - offset), (-depth / 2 - bottomStub), 0));
                    break;
                case OutlineKind.Bottom2:
                    points.Add(new OutlinePoint((-leftExtent - width / 2), (depth / 2 + offset), 0));
                    points.Add(new OutlinePoint((rightExtent + width / 2), (depth / 2 + offset), 0));
                    break;
                // These kinds, and any kind not listed, leave the contour empty.
                case OutlineKind.EmptyA:
                    break;
                case OutlineKind.EmptyB:
                    break;
                case OutlineKind.EmptyC:
                    break;
            }


            for (Int32 i = 0; i < points.Count; i++)
            {
                Double radius;


                // A rounded point reads points[i−1] and points[i+1] and builds on the last contour
                // point, so it may never be first or last. Every list below keeps rounded points
                // apart, with plain points between them.
                if (Math.Abs(points[i].Radius) > 0.01)
                {
                    Double prevX = points[i - 1].X2;
                    Double prevY = points[i - 1].Y2;
                    Double curX = points[i].X2;
                    Double curY = points[i].Y2;
                    Double curRadius = points[i].Radius;
                    Double nextX = points[i + 1].X2;
                    Double nextY = points[i + 1].Y2;
                    Double dx1 = curX - prevX;
                    Double dy1 = curY - prevY;
                    Double dx2 = nextX - curX;
                    Double dy2 = nextY - curY;
                    Double chord = Math.Sqrt(Math.Pow(dx1 + dx2, 2) + Math.Pow(dy1 + dy2, 2));
                    Double len1 = Math.Sqrt(Math.Pow(dx1, 2) + Math.Pow(dy1, 2));
                    Double len2 = Math.Sqrt(Math.Pow(dx2, 2) + Math.Pow(dy2, 2));

                    Double halfPerimeter = (chord + len1 + len2) / 2;

                    Double angle = 0;

                    radius = curRadius;
                    // When chord equals the half perimeter the three points are collinear, and the
                    // rounded point then adds nothing to the contour.
                    if (Math.Abs(chord - halfPerimeter) > 0.000001)
                    {
                        // Half-angle from the triangle prev–corner–next, with the chord opposite
                        // the corner: tan(C/2) = √((s−len1)(s−len2)/(s(s−chord))), so angle is
                        // half the interior angle at the corner.
                        Double tanHalf = Math.Sqrt((halfPerimeter - len1) * (halfPerimeter - len2) / (halfPerimeter * (halfPerimeter - chord)));
                        angle = Math.Atan(tanHalf);
                        // The tangent length r/tan(C/2) may not exceed either leg. If it does, the
                        // radius shrinks so the arc fits the shorter edge.
                        if (radius / tanHalf > len1)
                        {
                            radius = len1 * tanHalf;
                        }
                        if (radius / tanHalf > len2)
                        {
                            radius = len2 * tanHalf;
                        }
                        Double sinIn = dy1 / len1;
                        Double cosIn = dx1 / len1;
                        Double tangentLength = radius / tanHalf;
                        // The arc start is measured from the last contour point, which holds the
                        // previous plain point, and lies tangentLength short of the corner along
                        // the incoming edge.
                        Double startX = dx1 * (len1 - tangentLength) / len1;
                        Double startY = dy1 * (len1 - tangentLength) / len1;

                        Int32 lastIndex = contour.Count;
                        ContourPoint point = new ContourPoint();
                        point.X2 = startX + contour[lastIndex - 1].X2;
                        point.Y2 = startY + contour[lastIndex - 1].Y2;
                        point.Flag = 0;
                        contour.Add(point);

                        Double direction = 1;
                        // The sign of the cross product of the incoming direction and the outgoing
                        // edge tells a left turn from a right turn, and sets which way the arc
                        // bends.
                        if (-sinIn * dx2 + cosIn * dy2 < 0)
                        {
                            direction = -1;
                        }




                        // For a 90° corner, angle is 45°, sweep is 45°, and the arc turns 2·sweep
                        // = 90°. The tangent length then equals the radius.
                        Double sweep = angle;
                        if (angle < Math.PI * (90 / 180.0))
                        {
                            sweep = (Math.PI - 2 * angle) / 2;
                        }
                        Double stepLength = 1;
                        // The count comes from half the arc length at one unit per step, clamped
                        // to 9…72. For r = 50 and a 90° corner that gives (int)(50·0.785) = 39
                        // segments.
                        Int32 segments = (int)(radius * sweep / stepLength);
                        if (segments < 9)
                        {
                            segments = 9;
                        }
                        if (segments > 72)
                        {
                            segments = 72;
                        }

                        Double delta = 2 * sweep / segments;
                        for (Int32 k = 1; k <= segments; k++)
                        {
                            Double localX = radius * (Math.Sin(delta * k) - Math.Sin(delta * (k - 1)));
                            Double localY = radius * (1 - Math.Cos(delta * k) - (1 - Math.Cos(delta * (k - 1)))) * direction;

                            Double shiftX = cosIn * localX - sinIn * localY;
                            Double shiftY = sinIn * localX + cosIn * localY;

                            lastIndex = contour.Count;
                            point = new ContourPoint();
                            point.X2 = shiftX + contour[lastIndex - 1].X2;
                            point.Y2 = shiftY + contour[lastIndex - 1].Y2;
                            point.Flag = 0;



                            contour.Add(point);
                        }
                    }

                }
                else
                {
                    ContourPoint plainPoint = new ContourPoint();
                    plainPoint.X2 = points[i].X2;
                    plainPoint.Y2 = points[i].Y2;
                    plainPoint.Flag = 0;
                    contour.Add(plainPoint);


                }
            }
        }
        public void BuildOutline( SectionCalculator.Section section,
                                                   bool withCover ,
                                                   out List<ContourPoint> contour )
        {
            BuildOutline(section,withCover, -1, out contour);
        }
    }
}
