using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ConcreteDesign
{
    public partial class SectionCalculator
    {
        public void BuildOutline(Section section, bool symmetric, double chamferRadius, out List<ContourPoint> outline) // 计算墩身边线点
        {
            outline = null;
            List<OutlinePoint> corners = new List<OutlinePoint>(); // 存放墩身边线点及圆弧半径

            double bodyLength, bodyWidth, offset;
            // When symmetric, the arc mode comes only from ExtraCoverMode and Fixity is ignored.
            ArcMode arcMode = section.Fixity;
            if (symmetric) // 随顺桥向对称线形
            {
                if (section.ExtraCoverMode == Combination2.Ultimate ||
                    section.ExtraCoverMode == Combination2.Fatigue)
                {
                    arcMode = ArcMode.Off;
                }
                else
                {
                    arcMode = ArcMode.On;
                }
            }

            double radius = 0, cornerRadius = 0;
            // The rectangular cap check runs before the symmetric one, so a symmetric rectangular
            // section keeps its bare dimensions.
            if (section.ExtraCoverMode == Combination2.Rectangular) // 矩形盖梁
            {
                bodyLength = section.Width2; // 墩身顺桥向尺寸
                bodyWidth = section.Depth; // 墩身横桥向尺寸
                offset = ComputeCentroidOffset(section);
                radius = 2 * offset;
                cornerRadius = radius; // 默认为墩中心
                if (arcMode == ArcMode.On)
                {
                    // With arcs on, the corner radius reaches from the centre line: half the
                    // length plus the offset radius.
                    cornerRadius = bodyLength / 2 + radius;
                }
            }
            else if (symmetric) // 随顺桥向对称线形
            {
                bodyLength = section.Width2 + 2 * section.SideThickness; // 墩身顺桥向尺寸
                bodyWidth = section.Depth + 2 * section.CapThickness; // 墩身横桥向尺寸

                offset = ComputeCentroidOffset(section);
                radius = 2 * offset;
                cornerRadius = radius; // 默认为墩中心
                if (arcMode == ArcMode.On)
                {
                    cornerRadius = bodyLength / 2 + radius;
                }
            }
            else
            {
                bodyLength = section.Width2; // 墩身顺桥向尺寸
                bodyWidth = section.Depth; // 墩身横桥向尺寸
                offset = ComputeCentroidOffset(section) + section.Offset;
                radius = 2 * offset;
                cornerRadius = radius; // 默认为墩中心
                if (arcMode == ArcMode.On)
                {
                    cornerRadius = bodyLength / 2 + radius;
                }
            }

            // The chamfer replaces only the edge offset. cornerRadius and the 2·offset insets keep
            // the values computed above.
            if (chamferRadius > 0)
            {
                radius = chamferRadius; // 倒角圆弧半径
            }

            OutlineKind kind = section.Kind;
            switch (kind)
            {
                case OutlineKind.Station01:
                    if (section.EccentricityX >= 0)
                    {
                        // Math.Min caps the inset at half the body size, so the open end never
                        // crosses the centreline.
                        corners.Add(new OutlinePoint(bodyLength / 2 - Math.Min(bodyLength / 2, 2 * offset), bodyWidth / 2 + radius, 0));
                        corners.Add(new OutlinePoint(bodyLength / 2 + radius, bodyWidth / 2 + radius, cornerRadius));
                        corners.Add(new OutlinePoint(bodyLength / 2 + radius, 0, 0));
                        corners.Add(new OutlinePoint(bodyLength / 2 + radius, -bodyWidth / 2 - radius, cornerRadius));
                        corners.Add(new OutlinePoint(bodyLength / 2 - Math.Min(bodyLength / 2, 2 * offset), -bodyWidth / 2 - radius, 0));
                    }
                    break;
                case OutlineKind.Station02:
                    if (section.EccentricityY <= 0)
                    {
                        corners.Add(new OutlinePoint(bodyLength / 2 + radius, -bodyWidth / 2 + Math.Min(bodyWidth / 2, 2 * offset), 0));
                        corners.Add(new OutlinePoint(bodyLength / 2 + radius, -bodyWidth / 2 - radius, cornerRadius));
                        corners.Add(new OutlinePoint(0, -bodyWidth / 2 - radius, 0));
                        corners.Add(new OutlinePoint(-bodyLength / 2 - radius, -bodyWidth / 2 - radius, cornerRadius));
                        corners.Add(new OutlinePoint(-bodyLength / 2 - radius, -bodyWidth / 2 + Math.Min(bodyWidth / 2, 2 * offset), 0));
                    }
                    break;
                case OutlineKind.Station03:
                    if (section.EccentricityX <= 0)
                    {
                        corners.Add(new OutlinePoint(-bodyLength / 2 + Math.Min(bodyLength / 2, 2 * offset), -bodyWidth / 2 - radius, 0));
                        corners.Add(new OutlinePoint(-bodyLength / 2 - radius, -bodyWidth / 2 - radius, cornerRadius));
                        corners.Add(new OutlinePoint(-bodyLength / 2 - radius, 0, 0));
                        corners.Add(new OutlinePoint(-bodyLength / 2 - radius, bodyWidth / 2 + radius, cornerRadius));
                        corners.Add(new OutlinePoint(-bodyLength / 2 + Math.Min(bodyLength / 2, 2 * offset), bodyWidth / 2 + radius, 0));
                    }
                    break;
                case OutlineKind.Station04:
                    if (section.EccentricityY >= 0)
                    {
                        corners.Add(new OutlinePoint(-bodyLength / 2 - radius, +bodyWidth / 2 - Math.Min(bodyWidth / 2, 2 * offset), 0));
                        corners.Add(new OutlinePoint(-bodyLength / 2 - radius, +bodyWidth / 2 + radius, cornerRadius));
                        corners.Add(new OutlinePoint(0, +bodyWidth / 2 + radius, 0));
                        corners.Add(new OutlinePoint(0, +bodyWidth / 2 + radius, 0));
                        corners.Add(new OutlinePoint(bodyLength / 2 + radius, +bodyWidth / 2 + radius, cornerRadius));
                        corners.Add(new OutlinePoint(bodyLength / 2 + radius, +bodyWidth / 2 - Math.Min(bodyWidth / 2, 2 * offset), 0));
                    }
                    break;
                case OutlineKind.Station05:
                    if (section.EccentricityX >= 0 && section.EccentricityY <= 0)
                    {
                        corners.Add(new OutlinePoint(bodyLength / 2 - Math.Min(bodyLength / 2, 2 * offset), -bodyWidth / 2 - radius, 0));
                        corners.Add(new OutlinePoint(bodyLength / 2 + radius, -bodyWidth / 2 - radius, cornerRadius));
                        corners.Add(new OutlinePoint(bodyLength / 2 + radius, -bodyWidth / 2 + Math.Min(bodyWidth / 2, 2 * offset), 0));
                    }
                    break;
                case OutlineKind.Station06:
                    if (section.EccentricityX <= 0 && section.EccentricityY <= 0)
                    {
                        corners.Add(new OutlinePoint(-bodyLength / 2 - radius, -bodyWidth / 2 + Math.Min(bodyWidth / 2, 2 * offset), 0));
                        corners.Add(new OutlinePoint(-bodyLength / 2 - radius, -bodyWidth / 2 - radius, cornerRadius));
                        corners.Add(new OutlinePoint(-bodyLength / 2 + Math.Min(bodyLength / 2, 2 * offset), -bodyWidth / 2 - radius, 0));
                    }
                    break;
                case OutlineKind.Station07:
                    if (section.EccentricityX <= 0 && section.EccentricityY >= 0)
                    {
                        corners.Add(new OutlinePoint(-bodyLength / 2 - radius, bodyWidth / 2 - Math.Min(bodyWidth / 2, 2 * offset), 0));
                        corners.Add(new OutlinePoint(-bodyLength / 2 - radius, bodyWidth / 2 + radius, cornerRadius));
                        corners.Add(new OutlinePoint(-bodyLength / 2 + Math.Min(bodyLength / 2, 2 * offset), bodyWidth / 2 + radius, 0));
                    }
                    break;
                case OutlineKind.Station08:
                    if (section.EccentricityX >= 0 && section.EccentricityY >= 0)
                    {
                        corners.Add(new OutlinePoint(bodyLength / 2 + radius, bodyWidth / 2 - Math.Min(bodyWidth / 2, 2 * offset), 0));
                        corners.Add(new OutlinePoint(bodyLength / 2 + radius, bodyWidth / 2 + radius, cornerRadius));
                        corners.Add(new OutlinePoint(bodyLength / 2 - Math.Min(bodyLength / 2, 2 * offset), bodyWidth / 2 + radius, 0));
                    }
                    break;
            }

            // outline stays null when the eccentricity sign does not match the station, so callers
            // must check for null.
            if (corners.Count > 0)
            {
                outline = new List<ContourPoint>();
            }

            double prevX, prevY, curX, curY, arcRadius, nextX, nextY, halfAngle, sweep, tangentLength, angleStep, stepX, stepY, turn, arcDx, arcDy, cos1, sin1, dx1, dy1, dx2, dy2, chord, len1, len2, tanHalf, halfPerimeter;
            for (int i = 0; i < corners.Count; i++)
            {
                // Radii of 0.01 or less count as sharp corners and are copied as they are. Rounded
                // corners need both neighbours, and every list built above puts them only at
                // interior indices.
                if (Math.Abs(corners[i].Radius) > 0.01)
                {
                    prevX = corners[i - 1].X2; prevY = corners[i - 1].Y2; curX = corners[i].X2; curY = corners[i].Y2; arcRadius = corners[i].Radius; nextX = corners[i + 1].X2; nextY = corners[i + 1].Y2;

                    dx1 = curX - prevX; dy1 = curY - prevY; dx2 = nextX - curX; dy2 = nextY - curY; chord = Math.Sqrt((dx1 + dx2) * (dx1 + dx2) + (dy1 + dy2) * (dy1 + dy2)); len1 = Math.Sqrt(dx1 * dx1 + dy1 * dy1); len2 = Math.Sqrt(dx2 * dx2 + dy2 * dy2); halfPerimeter = (chord + len1 + len2) / 2;

                    halfAngle = 0; radius = arcRadius;
                    // When chord equals the half perimeter, the three points lie on a line, so no
                    // arc is drawn and nothing at all is emitted for this corner.
                    if (Math.Abs(chord - halfPerimeter) > 0.000001)
                    {
                        // This is the half-angle formula for the triangle prev-cur-next, giving
                        // tan of half the interior angle at the corner. For a right angle with
                        // len1 = len2 = 1: chord = 1.414, halfPerimeter = 1.707, tanHalf = 1, so
                        // halfAngle is 45° and the tangent length equals the radius.
                        tanHalf = Math.Sqrt((halfPerimeter - len1) * (halfPerimeter - len2) / (halfPerimeter * (halfPerimeter - chord)));
                        halfAngle = Math.Atan(tanHalf);
                        // Shrinks the arc so each tangent point stays within its adjacent edge.
                        if (radius / tanHalf > len1) { radius = len1 * tanHalf; }
                        if (radius / tanHalf > len2) { radius = len2 * tanHalf; }
                        sin1 = dy1 / len1; cos1 = dx1 / len1;
                        tangentLength = radius / tanHalf;
                        // The step is taken from the last emitted point, which assumes that point
                        // is the previous corner. It moves len1 - tangentLength along the incoming
                        // edge to where the arc starts.
                        stepX = dx1 * (len1 - tangentLength) / len1; stepY = dy1 * (len1 - tangentLength) / len1;

                        int count = outline.Count;
                        ContourPoint point = new ContourPoint();
                        point.X2 = stepX + outline[count - 1].X2;
                        point.Y2 = stepY + outline[count - 1].Y2;
                        point.Flag = 0; outline.Add(point);

                        // The cross product of the incoming direction and the outgoing edge gives
                        // the turn side: positive means the outline turns left, negative flips the
                        // arc.
                        turn = 1; if (-sin1 * dx2 + cos1 * dy2 < 0) { turn = -1; } sweep = halfAngle;
                        // sweep is half the turning angle. A 90° corner has halfAngle π/4, so
                        // sweep is π/4 and the whole arc turns through 2·sweep = π/2.
                        if (halfAngle < 3.1415926535897931 / 2.0) { sweep = (3.1415926535897931 - 2.0 * halfAngle) / 2.0; }

                        // Roughly one segment per unit of radius·sweep, clamped to 9..72. For
                        // example, r = 20 with sweep π/4 gives 15 segments.
                        int segments = (int)(radius * sweep / 1);
                        if (segments < 9) { segments = 9; }
                        if (segments > 72) { segments = 72; }
                        angleStep = 2.0 * sweep / segments;

                        for (int k = 1; k <= segments; k++)
                        {
                            arcDx = radius * (Math.Sin(angleStep * k) - Math.Sin(angleStep * (k - 1)));
                            arcDy = radius * (1 - Math.Cos(angleStep * k) - (1 - Math.Cos(angleStep * (k - 1)))) * turn;
                            stepX = cos1 * arcDx - sin1 * arcDy;
                            stepY = sin1 * arcDx + cos1 * arcDy;

                            count = outline.Count;
                            point = new ContourPoint();
                            point.X2 = stepX + outline[count - 1].X2;
                            point.Y2 = stepY + outline[count - 1].Y2;
                            point.Flag = 0; outline.Add(point);
                        }
                    }
                }
                else
                {
                    ContourPoint point = new ContourPoint();
                    point.X2 = corners[i].X2;
                    point.Y2 = corners[i].Y2;
                    point.Flag = 0;
                    outline.Add(point);
                }
            }
        }

        private double ComputeCentroidOffset(Section section) // 根据盖梁与墩柱重合长度计算圆弧半径
        {
            List<LabelItem> pierLayers = CollectLayers(section.LeftItems); // 墩身
            List<LabelItem> capLayers = CollectLayers(section.RightItems); // 盖梁

            SumLayerArea(pierLayers);
            SumLayerArea(capLayers);

            double pierDepth = SumLayerDepth(pierLayers);
            double capDepth = SumLayerDepth(capLayers);

            double start = 0, end = 0;
            // With alignment 0, pier layers sit next to the right margin and cap layers follow
            // them. For ClientRight 100, Margin 10, pierDepth 20 and capDepth 10: start = 80, end
            // = 65, result 72.5.
            if (section.Alignment == 0) // 顺桥向
            {
                start = section.ClientRight - section.Margin - pierDepth / 2;
                end = section.ClientRight - section.Margin - pierDepth - capDepth / 2;
            }
            else
            {
                start = section.ClientRight - section.Margin - capDepth - pierDepth / 2;
                end = section.ClientRight - section.Margin - capDepth / 2;
            }

            return (start + end) / 2;
        }

        private void EnsureKFactorTable() // 跨径与系数对应表
        {
            // The table is filled only once, on first use.
            if (KFactorTable.Count == 0)
            {
                KFactorTable.Add(new KFactorPoint(0, 0.45));
                KFactorTable.Add(new KFactorPoint(0.5, 0.45));
                KFactorTable.Add(new KFactorPoint(1, 0.6));
                KFactorTable.Add(new KFactorPoint(2, 0.7));
                KFactorTable.Add(new KFactorPoint(3, 0.8));
                KFactorTable.Add(new KFactorPoint(10000, 0.8));
            }
        }

        private double InterpolateKFactor(double numerator, double denominator) // 根据连接系数对应表查连接系数
        {
            double ratio = numerator / denominator;
            EnsureKFactorTable();
            // The lower bound is exclusive and the upper inclusive. A ratio of exactly 0 or below,
            // above 10000, NaN, or infinite from a zero denominator reaches the return of 0. A
            // ratio of 0.75 gives 0.525.
            for (int i = 1; i < KFactorTable.Count; i++)
            {
                if (KFactorTable[i - 1].Ratio < ratio)
                {
                    if (ratio <= KFactorTable[i].Ratio)
                    {
                        return Geometry.Interpolate(KFactorTable[i - 1].Ratio, KFactorTable[i - 1].Factor, KFactorTable[i].Ratio, KFactorTable[i].Factor, ratio);
                    }
                }
            }
            return 0; // 未查询到
        }
    }
}
