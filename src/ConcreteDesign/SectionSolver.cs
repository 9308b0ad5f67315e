using System;
using System.Linq;
using UtlLibrary;

namespace ConcreteDesign
{
    public partial class SectionSolver
    {
        public void SetAngle(double angle)
        {
            // Record the rotation angle and its direction factors
            this.angle = angle;
            // The angle is in degrees and converted to radians here. At 90 degrees DepthFactor is
            // 1 and WidthFactor is about 6e-17 rather than exactly 0.
            this.WidthFactor = Math.Cos(this.angle * Math.PI / 180.0);
            this.DepthFactor = Math.Sin(this.angle * Math.PI / 180.0);
        }
        public void SetOffset(double offsetValue, int iterationCount)
        {
            // Set offset and iteration count
            offset = offsetValue;
            iterations = iterationCount;
        }
        public void Transform()
        {
            // Rotate skeleton and find maximum and minimum bounds
            double _ya, _xa;
            int segIndex = 0; double minY = 0, maxY = 0; int i, j;
            while (segIndex < Segments.Count())
            {
                // The bounds are reset for each segment, so each MinY and MaxY covers only that
                // segment's outer and inner points. The sentinels assume rotated coordinates
                // within ±99999.
                minY = 99999; maxY = -99999;
                for (i = 0; i < Segments[segIndex].OuterCount; i++)
                {
                    // This is a standard rotation about the origin. At 90 degrees the point (1, 0)
                    // becomes (≈0, 1).
                    _xa = Segments[segIndex].OuterPoints[i].X * WidthFactor - Segments[segIndex].OuterPoints[i].Y * DepthFactor;
                    _ya = Segments[segIndex].OuterPoints[i].X * DepthFactor + Segments[segIndex].OuterPoints[i].Y * WidthFactor;

                    Segments[segIndex].RotatedOuter[i].X = _xa; Segments[segIndex].RotatedOuter[i].Y = _ya;
                    minY = Math.Min(minY, _ya); maxY = Math.Max(maxY, _ya);
                }
                for (j = 0; j < Segments[segIndex].InnerCount; j++)
                {
                    _xa = Segments[segIndex].InnerPoints[j].X * WidthFactor - Segments[segIndex].InnerPoints[j].Y * DepthFactor;
                    _ya = Segments[segIndex].InnerPoints[j].X * DepthFactor + Segments[segIndex].InnerPoints[j].Y * WidthFactor;

                    Segments[segIndex].RotatedInner[j].X = _xa; Segments[segIndex].RotatedInner[j].Y = _ya;
                    minY = Math.Min(minY, _ya); maxY = Math.Max(maxY, _ya);
                }

                Segments[segIndex].MinY = minY;
                Segments[segIndex].MaxY = maxY;
                segIndex++;
            }
            int k;
            for (k = 0; k < Samples.Count; k++)
            {
                _xa = Samples[k].BaseX * WidthFactor - Samples[k].BaseY * DepthFactor;
                _ya = Samples[k].BaseX * DepthFactor + Samples[k].BaseY * WidthFactor;

                Samples[k].X = _xa; Samples[k].Y = _ya;
            }
        }
        public void ComputeProperties()
        {
            // Computes the neutral axis
            ModelConfig[] configs = new ModelConfig[Segments.Count];
            // EndX takes the highest segment MaxY and LowerBound the lowest MinY, so together they
            // span the whole rotated section.
            EndX = -99999999; LowerBound = 99999999;
            for (int i = 0; i < Segments.Count; i++)
            {
                configs[i] = new ModelConfig();
                configs[i].Options = ProfileShape.Polygon;
                configs[i].Segments = Segments[i].RotatedOuter;
                configs[i].PrimaryIndex = Segments[i].OuterCount;
                configs[i].SecondaryIndex = 0;
                configs[i].ScaleX = 1.0;

                EndX = Math.Max(EndX, Segments[i].MaxY);
                LowerBound = Math.Min(LowerBound, Segments[i].MinY);
            }
            Analyzer analyzer = new Analyzer();
            int status = analyzer.Compute(configs, Segments.Count, 1);

            CentroidX2 = analyzer.CentroidY;
            CentroidY = analyzer.CentroidX;
            BaseArea = analyzer.Area;
            BaseInertia = analyzer.Inertia;
            BaseOffset = analyzer.Offset;

            //  Computes the centroid
            double _e = Segments[0].Material.ElasticModulus, _d1, _d2, _area, _xbar, _ybar, _Iy;
            _d1 = BaseArea * CentroidX2; _d2 = BaseArea * CentroidY;
            _area = BaseArea;
            // FirstMoment holds only the base polygon's moment, taken before any sample is added.
            FirstMoment = _d1;
            for (int i = 0; i < Samples.Count; i++)
            {
                Sample structuralGirder = Samples[i];
                double nn = structuralGirder.Material.ElasticModulus / _e;
                double __ygbar = structuralGirder.Area;
                // The base polygon area already counts the sample's material once, so only the
                // extra (n - 1) share is added. For example, n = 200000 / 25000 = 8 and Area = 10
                // add 70.
                _area += (nn - 1.0) * __ygbar;
                _d1 += (nn - 1.0) * __ygbar * structuralGirder.Y;
                _d2 += (nn - 1.0) * __ygbar * structuralGirder.X;
            }

            // A zero transformed area gives Infinity or NaN here, not an exception.
            _xbar = _d1 / _area;
            _ybar = _d2 / _area;
            // This is the parallel-axis shift of the base inertia to the transformed centroid.
            _Iy = BaseInertia + BaseArea * ((CentroidX2 - _xbar) * (CentroidX2 - _xbar));
            for (int i = 0; i < Samples.Count; i++)
            {
                Sample structuralGirder = Samples[i];
                double _nn = structuralGirder.Material.ElasticModulus / _e;
                double __Iygbar = structuralGirder.Area;
                // Samples are treated as points, so they contribute only their (n - 1)·A·d² term
                // and no inertia of their own.
                _Iy += (_nn - 1.0) * __Iygbar * ((_xbar - structuralGirder.Y) * (_xbar - structuralGirder.Y));
            }


            CentroidX = _xbar;
            CentroidY2 = _ybar;
            TotalArea = _area;
            Inertia = _Iy;
        }
        public void ComputeForce(double level, out double force, out double moment)
        {
            // Only the rotated outer polygons are integrated, so Transform must already have run.
            ModelConfig[] materialPoints = new ModelConfig[Segments.Count];
            force = moment = 0;
            for (int i = 0; i < Segments.Count; i++)
            {
                materialPoints[i] = new ModelConfig();
                materialPoints[i].Options = ProfileShape.Polygon;
                materialPoints[i].Segments = Segments[i].RotatedOuter;
                materialPoints[i].PrimaryIndex = Segments[i].OuterCount;
            }
            Analyzer analyzer = new Analyzer();
            analyzer.Integrate(materialPoints, Segments.Count, level, out force, out moment);
        }
        bool IsPrimaryKind(AngleUnit kind)
        {
            if (kind == AngleUnit.Start2 || kind == AngleUnit.Finish || kind == AngleUnit.Start) return true;
            else return false;
        }
        bool IsCurvedKind(AngleUnit kind)
        {
            if (kind == AngleUnit.Linear || kind == AngleUnit.Mirrored || kind == AngleUnit.LowerLimit || kind == AngleUnit.UpperLimit || kind == AngleUnit.Uniform) return true;
            else return false;
        }
        CheckPoint FindCheckPoint(Evaluator evaluator)
        {
            double position = 0;
            AngleUnit kind = evaluator.Kind;
            // An Unbounded kind is handled as Start. Other Fibre values leave position at 0.
            if (kind == AngleUnit.Unbounded)
                kind = AngleUnit.Start;

            if (evaluator.Fibre == Fibre.Top) position = EndX;
            else if (evaluator.Fibre == Fibre.Bottom) position = LowerBound;
            else if (evaluator.Fibre == Fibre.OuterTop) position = MaxBoundB;
            else if (evaluator.Fibre == Fibre.OuterBottom) position = MinBoundB;

            // For a fibre at a segment's top, the partner bound is the section bottom, and the
            // reverse for a fibre at the bottom. If several segments match, the last one wins.
            if (IsPrimaryKind(kind) || kind == AngleUnit.Start)
            {
                CheckPoint result = null;
                for (int i = 0; i < Segments.Count; i++)
                {
                    UtlLibrary.Material material = Segments[i].Material;
                    StressStrainMaterial stressStrainMaterial = Segments[i].StressStrainMaterial;
                    double maxY = Segments[i].MaxY;
                    double minY = Segments[i].MinY;

                    if (GeometryUtil.NearlyEqual(position, maxY))
                    {
                        if (isHollow) result = new CheckPoint(material, stressStrainMaterial, evaluator.Kind, position,
                                LowerBound, minEdgeA, MinBoundB, minEdgeC);
                        else result = new CheckPoint(material, stressStrainMaterial, evaluator.Kind, position, LowerBound, minEdgeA, LowerBound, minEdgeC);
                    }
                    else if (GeometryUtil.NearlyEqual(position, minY))
                    {
                        if (isHollow) result = new CheckPoint(material, stressStrainMaterial, evaluator.Kind, position,
                                EndX, maxEdgeA, MaxBoundB, maxEdgeC);
                        else result = new CheckPoint(material, stressStrainMaterial, evaluator.Kind, position, EndX, maxEdgeA, EndX, maxEdgeC);
                    }
                }
                if (kind == AngleUnit.Start && result != null) result.Value = evaluator.Value;
                return result;
            }
            else if (IsCurvedKind(kind))
            {
                // Samples are matched by their rotated Y, and only the first match is returned.
                double midY = (EndX + LowerBound) / 2.0;

                for (int i = 0; i < Samples.Count; i++)
                {
                    if (GeometryUtil.NearlyEqual(position, Samples[i].Y))
                    {
                        UtlLibrary.Material material = Samples[i].Material;
                        StressStrainMaterial stressStrainMaterial = Samples[i].StressStrainMaterial;

                        double boundA = 0, edgeA = 0, boundB = 0, edgeB = 0;
                        // A sample below mid-depth is paired with the top bounds, and one above
                        // with the bottom bounds.
                        if (position < midY)
                        {
                            boundA = EndX;
                            edgeA = maxEdgeA;
                            // When the sample itself lies at MaxBoundB, the second bound falls
                            // back to EndX.
                            if (GeometryUtil.NearlyEqual(position, MaxBoundB))
                            {
                                boundB = EndX; edgeB = maxEdgeC;
                            }
                            else
                            {
                                boundB = MaxBoundB; edgeB = maxEdgeC;
                            }
                        }
                        else
                        {
                            boundA = LowerBound;
                            edgeA = minEdgeA;
                            if (GeometryUtil.NearlyEqual(position, MinBoundB))
                            {
                                boundB = LowerBound; edgeB = minEdgeC;
                            }
                            else
                            {
                                boundB = MinBoundB; edgeB = minEdgeC;
                            }
                        }
                        CheckPoint checkPoint = new CheckPoint(material, stressStrainMaterial, kind, position,
                            boundA, edgeA, boundB, edgeB);
                        // Uniform takes both ends from the evaluator. Mirrored copies the start
                        // value to the end.
                        if (kind == AngleUnit.Uniform)
                        {
                            checkPoint.Value = checkPoint.EndValue = evaluator.Value;
                        }
                        else if (kind == AngleUnit.Mirrored) checkPoint.EndValue = checkPoint.Value;
                        return checkPoint;
                    }
                }
            }
            return null;
        }

        void BuildCheckPoints()
        {
            for (int iElem = 0; iElem < Segments.Count; iElem++)
            {
                UtlLibrary.Material material = Segments[iElem].Material;
                StressStrainMaterial stressStrainMaterial = Segments[iElem].StressStrainMaterial;
                double maxY = Segments[iElem].MaxY;
                double minY = Segments[iElem].MinY;
                for (int j = 0; j < stressStrainMaterial.BoundaryLimits.Count; j++)
                {
                    // Each Boundary item adds two points per segment: the segment top paired with
                    // the section bottom, and the segment bottom paired with the section top.
                    if (stressStrainMaterial.BoundaryLimits[j].Category == BoundaryLimitKind.Boundary)
                    {
                        if (isHollow)
                        {
                            checkPoints.Add(new CheckPoint(material, stressStrainMaterial, stressStrainMaterial.BoundaryLimits[j].Kind, maxY, LowerBound, minEdgeA, MinBoundB, minEdgeC));
                            checkPoints.Add(new CheckPoint(material, stressStrainMaterial, stressStrainMaterial.BoundaryLimits[j].Kind, minY, EndX, maxEdgeA, MaxBoundB, maxEdgeC));
                        }
                        else
                        {
                            checkPoints.Add(new CheckPoint(material, stressStrainMaterial, stressStrainMaterial.BoundaryLimits[j].Kind, maxY, LowerBound, minEdgeA, LowerBound, minEdgeC));
                            checkPoints.Add(new CheckPoint(material, stressStrainMaterial, stressStrainMaterial.BoundaryLimits[j].Kind, minY, EndX, maxEdgeA, EndX, maxEdgeC));
                        }
                    }
                }
            }

            double center = (LowerBound + EndX) / 2.0;
            // The segment whose centre lies nearest the section mid-depth is picked. Because the
            // comparison is strictly less, the first segment wins a tie. sel stays -1 only when
            // there are no segments.
            double dist = 999999; int sel = -1;
            for (int i = 0; i < Segments.Count; i++)
            {
                double centerPoint = (Segments[i].MinY + Segments[i].MaxY) / 2.0;
                if (Math.Abs(centerPoint - center) < dist)
                {
                    dist = Math.Abs(centerPoint - center);
                    sel = i;
                }
            }
            if (sel != -1)
            {
                UtlLibrary.Material material = Segments[sel].Material;
                StressStrainMaterial stressStrainMaterial = Segments[sel].StressStrainMaterial;
                double ct = EndX - LowerBound;
                // cs is the section mid-depth. For example, EndX = 300 and LowerBound = -100 give
                // ct = 400 and cs = 100.
                double cs = EndX - ct / 2.0;

                double cfactor;
                bool found = DepthLookup.TryGetFactor(stressStrainMaterial, AngleUnit.Finish, out cfactor);
                if (isHollow)
                {
                    checkPoints.Add(new CheckPoint(material, stressStrainMaterial, AngleUnit.Finish, cs, EndX, cfactor, MaxBoundB, maxEdgeC));
                    checkPoints.Add(new CheckPoint(material, stressStrainMaterial, AngleUnit.Finish, cs, LowerBound, cfactor, MinBoundB, minEdgeC));
                }
                else
                {
                    checkPoints.Add(new CheckPoint(material, stressStrainMaterial, AngleUnit.Finish, cs, EndX, cfactor, EndX, maxEdgeC));
                    checkPoints.Add(new CheckPoint(material, stressStrainMaterial, AngleUnit.Finish, cs, LowerBound, cfactor, LowerBound, minEdgeC));
                }
            }
        }
    }
}
