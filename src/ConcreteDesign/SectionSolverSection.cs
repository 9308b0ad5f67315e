using System;
using System.Collections.Generic;

namespace ConcreteDesign
{
    /// <summary>
    /// A concrete part of a section: an outline (and holes) of one material. The solver rotates
    /// it (RotatedOuter/RotatedInner, X across, Y the level) and integrates the stresses of a
    /// linear strain plane over it by thin strips.
    /// </summary>
    public class Segment
    {
        public string Name = "";
        public StressStrainMaterial Material;
        public ContourPoint[] OuterPoints, InnerPoints, RotatedOuter, RotatedInner;
        public int OuterCount, InnerCount;
        public double MinY, MaxY;
        public double StartLevel, EndLevel;
        public double CompressionForce, CompressionX, CompressionY, TensionForce, TensionX, TensionY, Area, EffectiveArea;
        /// <summary>Number of strips of the stress integration.</summary>
        public int Strips = 200;

        public Segment(UtlLibrary.Material material, int count, ContourPoint[] points)
            : this(material, count, points, 0, null)
        {
        }
        public Segment(UtlLibrary.Material material, int count, ContourPoint[] points, int innerCount, ContourPoint[] innerPoints)
        {
            Material = material as StressStrainMaterial;
            Name = material == null ? "" : material.desc;
            OuterCount = count;
            OuterPoints = Copy(points, count);
            RotatedOuter = Copy(points, count);
            InnerCount = innerCount;
            InnerPoints = Copy(innerPoints, innerCount);
            RotatedInner = Copy(innerPoints, innerCount);
        }

        private static ContourPoint[] Copy(ContourPoint[] points, int count)
        {
            ContourPoint[] copy = new ContourPoint[count];
            for (int i = 0; i < count; i++)
            {
                copy[i] = new ContourPoint();
                copy[i].X = copy[i].X2 = points[i].X;
                copy[i].Y = copy[i].Y2 = points[i].Y;
            }
            return copy;
        }

        // The same material and extents under the names the solver parts use.
        public StressStrainMaterial StressStrainMaterial => Material;
        public UtlLibrary.Material Item => Material;
        public UtlLibrary.Material Data => Material;
        public UtlLibrary.Material Tag => Material;
        public double MinLevel => MinY;
        public double MaxLevel => MaxY;
        public double LowerLevel => MinY;
        public double UpperLevel => MaxY;
        public double LowerY => MinY;
        public double UpperY => MaxY;
        public double BottomLevel => MinY;
        public double TopLevel => MaxY;
        public ContourPoint[] Points => RotatedOuter;
        public int PointCount => OuterCount;
        public ContourPoint[] Outline => RotatedOuter;
        public int OutlineCount => OuterCount;
        public ContourPoint[] Coordinates => RotatedOuter;
        public ContourPoint[] Vertices => RotatedOuter;
        public int VertexCount => OuterCount;

        /// <summary>Levels of the solve: the rotated extents. Clears the forces.</summary>
        public void Prepare()
        {
            for (int i = 0; i < OuterCount; i++)
            {
                RotatedOuter[i].X2 = RotatedOuter[i].X;
                RotatedOuter[i].Y2 = RotatedOuter[i].Y;
            }
            StartLevel = MinY;
            EndLevel = MaxY;
            CompressionForce = CompressionX = CompressionY = TensionForce = TensionX = TensionY = 0d;
        }

        /// <summary>
        /// Resultants of the stresses for a strain running linearly from startStrain at level
        /// startLevel to endStrain at endLevel: compression and tension forces (N) with their
        /// levels (CompressionX, TensionX) and positions across (CompressionY, TensionY), the
        /// area and the area carrying stress.
        /// </summary>
        public void Integrate(double startLevel, double endLevel, double startStrain, double endStrain)
        {
            CompressionForce = CompressionX = CompressionY = TensionForce = TensionX = TensionY = 0d;
            Area = EffectiveArea = 0d;
            double bottom = MinY, top = MaxY;
            if (top - bottom <= 0d || Material == null) return;
            double step = (top - bottom) / Strips;
            double slope = Math.Abs(endLevel - startLevel) > 1e-12 ? (endStrain - startStrain) / (endLevel - startLevel) : 0d;
            for (int k = 0; k < Strips; k++)
            {
                double level = bottom + (k + 0.5) * step;
                double width, across;
                StripWidth(level, out width, out across);
                if (width <= 0d) continue;
                double area = width * step;
                Area += area;
                double strain = startStrain + slope * (level - startLevel);
                double stress;
                DepthLookup.TryGetStress(Material, strain, out stress);
                if (Math.Abs(stress) > 0d) EffectiveArea += area;
                double force = stress * area;
                if (force < 0d)
                {
                    CompressionForce += force;
                    CompressionX += force * level;
                    CompressionY += force * across;
                }
                else if (force > 0d)
                {
                    TensionForce += force;
                    TensionX += force * level;
                    TensionY += force * across;
                }
            }
            if (CompressionForce != 0d)
            {
                CompressionX /= CompressionForce;
                CompressionY /= CompressionForce;
            }
            if (TensionForce != 0d)
            {
                TensionX /= TensionForce;
                TensionY /= TensionForce;
            }
        }

        /// <summary>Width of the part at a level (outline less holes) and the centre of that width across.</summary>
        private void StripWidth(double level, out double width, out double across)
        {
            double moment;
            Chords(RotatedOuter, OuterCount, level, out width, out moment);
            double innerWidth, innerMoment;
            Chords(RotatedInner, InnerCount, level, out innerWidth, out innerMoment);
            width -= innerWidth;
            moment -= innerMoment;
            across = width > 0d ? moment / width : 0d;
        }

        private static void Chords(ContourPoint[] points, int count, double level, out double width, out double moment)
        {
            width = moment = 0d;
            if (points == null || count < 3) return;
            List<double> crossings = new List<double>();
            for (int i = 0; i < count; i++)
            {
                ContourPoint a = points[i], b = points[(i + 1) % count];
                if ((a.Y <= level && b.Y > level) || (b.Y <= level && a.Y > level))
                    crossings.Add(a.X + (level - a.Y) * (b.X - a.X) / (b.Y - a.Y));
            }
            crossings.Sort();
            for (int i = 0; i + 1 < crossings.Count; i += 2)
            {
                double length = crossings[i + 1] - crossings[i];
                width += length;
                moment += length * (crossings[i] + crossings[i + 1]) / 2d;
            }
        }
    }

    /// <summary>
    /// A bar of a section: its position as entered (BaseX, BaseY) and rotated (X across, Y the
    /// level), area, material and group.
    /// </summary>
    public class Sample
    {
        public string Name = "";
        public StressStrainMaterial Material, TendonMaterial;
        public double BaseX, BaseY, X, Y;
        public double Weight, InitialWeight, Diameter;
        public int Group;
        public double Prestress, InitialStrain, StressOffset, Factor = 1d;
        public double LeftDistance, RightDistance, TopDistance, BottomDistance, Capacity;
        public double Force;

        public Sample(UtlLibrary.Material material, double x, double y, double diameter, int group)
        {
            Material = material as StressStrainMaterial;
            Name = material == null ? "" : material.desc;
            BaseX = X = x;
            BaseY = Y = y;
            Diameter = diameter;
            Weight = InitialWeight = Math.PI * diameter * diameter / 4d;
            Group = group;
        }

        // The same values under the names the solver parts use.
        public double Area => Weight;
        // The bar centre and diameter under the names the column drawing uses.
        public double xvert => X;
        public double yvert => Y;
        public double d => Diameter;
        public double Size => Diameter;
        public int GroupId => Group;
        public double ReferenceLevel => Y;
        public double Level => Y;
        public double PositionY => X;
        public double Position => X;
        public double X2 => X;
        public double Y2 => Y;
        public StressStrainMaterial StressStrainMaterial => Material;
        public UtlLibrary.Material Item => Material;
        public UtlLibrary.Material Data => Material;
        public UtlLibrary.Material Tag => Material;
    }
}
