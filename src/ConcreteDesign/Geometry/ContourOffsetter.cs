using System;
using System.Collections.Generic;

namespace ConcreteDesign
{
	/// <summary>
	/// Section properties of sections given as closed contours (ModelConfig.Segments, the first
	/// PrimaryIndex vertices, weighted by ScaleX) and of their thin-walled plate elements
	/// (ModelConfig.Elements): area, centroid, second moments, principal axes, section and
	/// plastic moduli, static moments, torsion and warping constants, shear centre, shear areas
	/// and the cross-section class to EN 1993-1-1, Table 5.2. Also cuts contours at a level
	/// (the cover lines and the compression zone). Analyzer is another name of this class.
	/// Coordinate names: X and Z are across and up; Y-named extents (CentroidY, MinY, MaxY,
	/// SizeY) are across for contours written as (Y, Z) and up for contours written as (X, Y).
	/// Second moments: InertiaY = Iy = ∫(across - centroid)² dA, InertiaZ = InertiaX = Iz =
	/// Inertia = ∫(up - centroid)² dA.
	/// </summary>
	[Serializable]
	public class ContourOffsetter
	{
		public enum Direction { Y, Z }

		/// <summary>One class tried in the classification and the elements tested against it.</summary>
		[Serializable]
		public class ClassItem
		{
			public ClassLimit Kind;
			public List<Arc> Segments = new List<Arc>();
			public List<Arc> ExcludedSegments = new List<Arc>();
		}

		private bool yIsUp;

		public double Area;
		public double CentroidX;
		public double CentroidZ;
		public double MinX, MaxX, MinZ, MaxZ;
		public double InertiaY;
		public double InertiaZ;
		public double ProductOfInertia;
		public double PrincipalInertia1;
		public double PrincipalInertia2;
		public double PrincipalAngle;
		public double StaticMomentY;
		public double StaticMomentZ;
		public double PlasticAxisY;
		public double PlasticAxisZ;
		public double Wply;
		public double Wplz;
		public double TorsionConstant;
		public double WarpingConstant;
		public double ShearCenterY;
		public double ShearCenterZ;
		public double ShearAreaY;
		public double ShearAreaZ;
		public double YieldStrength = 235.0;
		public ClassLimit SectionClass = ClassLimit.Class1;
		public List<ClassItem> Items = new List<ClassItem>();
		public double ycorrect;
		public double xc;
		public double alfa;
		public double omega0;

		// Values other code keeps under this class name.
		public double TensionForce, TensionTop, TensionBottom, TensionCentre;
		public double CompressionForce, CompressionTop, CompressionBottom, CompressionCentre;
		public double CombinedValue, Eccentricity, EccentricMoment;
		public double StressTop, StressBottom, StrainTop, StrainBottom;
		public double ReducedTensionForce, ReducedCompressionForce, ReducedStrainTop, ReducedStrainBottom;
		public double m_total_width, m_total_thickness, m_h_f;
		public double m_height_front, m_height_back, m_height_left, m_height_right;
		public double m_height_back_left, m_height_back_right, m_height_offset;
		public double m_angle_back, m_angle_left, m_angle_offset, m_radius_front, m_radius_left;
		public double m_x_offset_front, m_x_offset_back, m_y_offset_left, m_y_offset_right;

		public double A { get { return Area; } }
		public double CentroidY { get { return yIsUp ? CentroidZ : CentroidX; } }
		public double MinY { get { return yIsUp ? MinZ : MinX; } }
		public double MaxY { get { return yIsUp ? MaxZ : MaxX; } }
		public double SizeX { get { return MaxX - MinX; } }
		public double SizeY { get { return MaxY - MinY; } }
		public double SizeZ { get { return MaxZ - MinZ; } }
		public double HalfWidth { get { return SizeX / 2.0; } }
		public double HalfHeight { get { return SizeZ / 2.0; } }
		public double CenterX { get { return CentroidX; } }
		public double CenterY { get { return CentroidZ; } }
		public double CenterZ { get { return CentroidZ; } }
		public double X { get { return CentroidX; } }
		public double Y { get { return CentroidZ; } }
		public double ReferenceX { get { return CentroidX; } }
		public double ReferenceY { get { return CentroidZ; } }
		public double Angle { get { return PrincipalAngle; } }
		public double Iy { get { return InertiaY; } }
		public double xIy { get { return InertiaY; } }
		public double Iz { get { return InertiaZ; } }
		public double yIx { get { return InertiaZ; } }
		public double InertiaX { get { return InertiaZ; } }
		public double Inertia { get { return InertiaZ; } }
		public double Iyz { get { return ProductOfInertia; } }
		public double ProductMoment { get { return ProductOfInertia; } }
		public double InertiaU { get { return PrincipalInertia1; } }
		public double InertiaV { get { return PrincipalInertia2; } }
		public double I1 { get { return PrincipalInertia1; } }
		public double I2 { get { return PrincipalInertia2; } }
		public double Iu { get { return PrincipalInertia1; } }
		public double Iv { get { return PrincipalInertia2; } }
		public double RadiusY { get { return Radius(InertiaY); } }
		public double RadiusZ { get { return Radius(InertiaZ); } }
		public double RadiusX { get { return Radius(InertiaZ); } }
		public double iy { get { return RadiusY; } }
		public double iz { get { return RadiusZ; } }
		public double GyrationRadiusX { get { return RadiusX; } }
		public double GyrationRadiusY { get { return RadiusY; } }
		public double PrincipalRadius1 { get { return Radius(PrincipalInertia1); } }
		public double PrincipalRadius2 { get { return Radius(PrincipalInertia2); } }
		public double RadiusU { get { return PrincipalRadius1; } }
		public double RadiusV { get { return PrincipalRadius2; } }
		public double MaxGyration { get { return PrincipalRadius1; } }
		public double MinGyration { get { return PrincipalRadius2; } }
		public double Sy { get { return StaticMomentY; } }
		public double Sz { get { return StaticMomentZ; } }
		/// <summary>First moment of the part above the centroid about the centroid axis.</summary>
		public double Offset { get { return StaticMomentZ; } }
		public double PlasticModulusX { get { return Wplz; } }
		public double PlasticModulusY { get { return Wply; } }
		public double It { get { return TorsionConstant; } }

		private double Radius(double inertia) { return Area > 0.0 ? Math.Sqrt(Math.Abs(inertia) / Area) : 0.0; }

		/// <summary>A contour: vertices across/up, weight, in the order given.</summary>
		private class Polygon
		{
			public double[] Across;
			public double[] Up;
			public double Weight;
			public int Count { get { return Across.Length; } }
		}

		/// <summary>Area, first and second moments of a polygon, counter-clockwise positive.</summary>
		private struct Moments
		{
			public double A, Sa, Su, Iaa, Iuu, Iau;

			public void Add(Moments other, double weight)
			{
				A += weight * other.A; Sa += weight * other.Sa; Su += weight * other.Su;
				Iaa += weight * other.Iaa; Iuu += weight * other.Iuu; Iau += weight * other.Iau;
			}
		}

		private static Moments Integrals(double[] a, double[] u)
		{
			Moments m = new Moments();
			int n = a.Length;
			for (int i = 0; i < n; i++)
			{
				int j = (i + 1) % n;
				double cross = a[i] * u[j] - a[j] * u[i];
				m.A += cross / 2.0;
				m.Sa += (a[i] + a[j]) * cross / 6.0;
				m.Su += (u[i] + u[j]) * cross / 6.0;
				m.Iaa += (a[i] * a[i] + a[i] * a[j] + a[j] * a[j]) * cross / 12.0;
				m.Iuu += (u[i] * u[i] + u[i] * u[j] + u[j] * u[j]) * cross / 12.0;
				m.Iau += (a[i] * u[j] + 2.0 * a[i] * u[i] + 2.0 * a[j] * u[j] + a[j] * u[i]) * cross / 24.0;
			}
			if (m.A < 0.0)
			{
				m.A = -m.A; m.Sa = -m.Sa; m.Su = -m.Su; m.Iaa = -m.Iaa; m.Iuu = -m.Iuu; m.Iau = -m.Iau;
			}
			return m;
		}

		/// <summary>
		/// The first count vertices of points; a last vertex repeating the first is dropped.
		/// </summary>
		private Polygon ToPolygon(ContourPoint[] points, int count, double weight)
		{
			List<double> a = new List<double>(), u = new List<double>();
			if (points != null)
			{
				for (int i = 0; i < count && i < points.Length; i++)
				{
					if (points[i] == null) continue;
					if (a.Count == 0) yIsUp = points[i].YIsUp;
					a.Add(points[i].Across);
					u.Add(points[i].Up);
				}
			}
			int n = a.Count;
			if (n > 1 && Math.Abs(a[0] - a[n - 1]) < 1e-9 && Math.Abs(u[0] - u[n - 1]) < 1e-9)
			{
				a.RemoveAt(n - 1);
				u.RemoveAt(n - 1);
			}
			return new Polygon { Across = a.ToArray(), Up = u.ToArray(), Weight = weight };
		}

		private List<Polygon> Polygons(ModelConfig[] configs, int count)
		{
			List<Polygon> list = new List<Polygon>();
			for (int i = 0; i < count && i < configs.Length; i++)
			{
				if (configs[i] == null) continue;
				Polygon polygon = ToPolygon(configs[i].Segments, configs[i].PrimaryIndex, configs[i].ScaleX);
				if (polygon.Count >= 3) list.Add(polygon);
			}
			return list;
		}

		/// <summary>
		/// Keeps the part of a polygon on one side of a line: up >= level (keepAbove) or up <=
		/// level, or with vertical set, across >= level or across <= level.
		/// </summary>
		private static void Clip(double[] a, double[] u, double level, bool keepAbove, bool vertical, out double[] ca, out double[] cu)
		{
			List<double> ra = new List<double>(), ru = new List<double>();
			int n = a.Length;
			for (int i = 0; i < n; i++)
			{
				int j = (i + 1) % n;
				double si = (vertical ? a[i] : u[i]) - level, sj = (vertical ? a[j] : u[j]) - level;
				if (!keepAbove) { si = -si; sj = -sj; }
				bool inI = si >= 0.0, inJ = sj >= 0.0;
				if (inI) { ra.Add(a[i]); ru.Add(u[i]); }
				if (inI != inJ)
				{
					double t = si / (si - sj);
					ra.Add(a[i] + t * (a[j] - a[i]));
					ru.Add(u[i] + t * (u[j] - u[i]));
				}
			}
			ca = ra.ToArray();
			cu = ru.ToArray();
		}

		/// <summary>Weighted area and first moment about level of the parts on one side of a line.</summary>
		private static void SideMoments(List<Polygon> polygons, double level, bool keepAbove, bool vertical, out double area, out double moment)
		{
			area = 0.0;
			moment = 0.0;
			foreach (Polygon p in polygons)
			{
				double[] ca, cu;
				Clip(p.Across, p.Up, level, keepAbove, vertical, out ca, out cu);
				if (ca.Length < 3) continue;
				Moments m = Integrals(ca, cu);
				area += p.Weight * m.A;
				moment += p.Weight * ((vertical ? m.Sa : m.Su) - level * m.A);
			}
		}

		/// <summary>The line that halves the weighted area (plastic neutral axis), by bisection.</summary>
		private static double EqualAreaLine(List<Polygon> polygons, double low, double high, double total, bool vertical)
		{
			for (int i = 0; i < 60; i++)
			{
				double middle = (low + high) / 2.0, area, moment;
				SideMoments(polygons, middle, true, vertical, out area, out moment);
				if (area > total / 2.0) low = middle; else high = middle;
			}
			return (low + high) / 2.0;
		}

		/// <summary>
		/// Computes all section properties of the first count configs. Returns 0, or 1 when the
		/// contours enclose no area.
		/// </summary>
		public int Calculate(ModelConfig[] configs, int count, int mode)
		{
			List<Polygon> polygons = Polygons(configs, count);
			Moments total = new Moments();
			MinX = MinZ = double.MaxValue;
			MaxX = MaxZ = double.MinValue;
			foreach (Polygon p in polygons)
			{
				total.Add(Integrals(p.Across, p.Up), p.Weight);
				for (int i = 0; i < p.Count; i++)
				{
					MinX = Math.Min(MinX, p.Across[i]); MaxX = Math.Max(MaxX, p.Across[i]);
					MinZ = Math.Min(MinZ, p.Up[i]); MaxZ = Math.Max(MaxZ, p.Up[i]);
				}
			}
			Area = total.A;
			if (polygons.Count == 0 || Area <= 0.0)
			{
				MinX = MaxX = MinZ = MaxZ = 0.0;
				CentroidX = CentroidZ = InertiaY = InertiaZ = ProductOfInertia = 0.0;
				PrincipalInertia1 = PrincipalInertia2 = PrincipalAngle = StaticMomentY = StaticMomentZ = 0.0;
				Wply = Wplz = PlasticAxisY = PlasticAxisZ = TorsionConstant = WarpingConstant = 0.0;
				ShearCenterY = ShearCenterZ = ShearAreaY = ShearAreaZ = 0.0;
				return 1;
			}
			CentroidX = total.Sa / Area;
			CentroidZ = total.Su / Area;
			InertiaY = total.Iaa - Area * CentroidX * CentroidX;
			InertiaZ = total.Iuu - Area * CentroidZ * CentroidZ;
			ProductOfInertia = total.Iau - Area * CentroidX * CentroidZ;
			double mean = (InertiaY + InertiaZ) / 2.0;
			double radius = Math.Sqrt((InertiaZ - InertiaY) * (InertiaZ - InertiaY) / 4.0 + ProductOfInertia * ProductOfInertia);
			PrincipalInertia1 = mean + radius;
			PrincipalInertia2 = mean - radius;
			PrincipalAngle = 0.5 * Math.Atan2(-2.0 * ProductOfInertia, InertiaZ - InertiaY) * 180.0 / Math.PI;

			double area;
			SideMoments(polygons, CentroidZ, true, false, out area, out StaticMomentZ);
			SideMoments(polygons, CentroidX, true, true, out area, out StaticMomentY);

			double above, below, momentAbove, momentBelow;
			PlasticAxisZ = EqualAreaLine(polygons, MinZ, MaxZ, Area, false);
			SideMoments(polygons, PlasticAxisZ, true, false, out above, out momentAbove);
			SideMoments(polygons, PlasticAxisZ, false, false, out below, out momentBelow);
			Wplz = momentAbove - momentBelow;
			PlasticAxisY = EqualAreaLine(polygons, MinX, MaxX, Area, true);
			SideMoments(polygons, PlasticAxisY, true, true, out above, out momentAbove);
			SideMoments(polygons, PlasticAxisY, false, true, out below, out momentBelow);
			Wply = momentAbove - momentBelow;

			CalculateThinWalled(configs, count);
			return 0;
		}

		public int Compute(ModelConfig[] configs, int count, int mode) { return Calculate(configs, count, mode); }

		/// <summary>Calculate, then stores each config's own area in its Factor13.</summary>
		public int CalcCrossSection(ModelConfig[] configs, int count, int mode)
		{
			for (int i = 0; i < count && i < configs.Length; i++)
			{
				Polygon p = ToPolygon(configs[i].Segments, configs[i].PrimaryIndex, configs[i].ScaleX);
				configs[i].Factor13 = p.Count >= 3 ? Integrals(p.Across, p.Up).A : 0.0;
			}
			return Calculate(configs, count, mode);
		}

		/// <summary>Calculate, then ycorrect is the centroid across (Y) or up (Z).</summary>
		public void CalcYCorrect(ModelConfig[] configs, int count, Direction direction)
		{
			Calculate(configs, count, 3);
			ycorrect = direction == Direction.Y ? CentroidX : CentroidZ;
		}

		private static List<Arc> Elements(ModelConfig[] configs, int count)
		{
			List<Arc> list = new List<Arc>();
			for (int i = 0; i < count && i < configs.Length; i++)
			{
				if (configs[i] == null || configs[i].Elements == null) continue;
				int n = configs[i].ElementCount > 0 ? Math.Min(configs[i].ElementCount, configs[i].Elements.Length) : configs[i].Elements.Length;
				for (int j = 0; j < n; j++)
				{
					if (configs[i].Elements[j] != null && configs[i].Elements[j].Thickness > 0.0 && configs[i].Elements[j].Length > 0.0)
						list.Add(configs[i].Elements[j]);
				}
			}
			return list;
		}

		/// <summary>
		/// Torsion constant, warping constant, shear centre and shear areas. With plate elements:
		/// It = Σ L t³ / 3 for open parts and π d³ t / 4 for a circular wall (d the mean
		/// diameter, shear area 2 d t); the shear centre from the flange and web stiffnesses; Iw = Σ t (z - zs)²
		/// ∫(y - ys)² dy over the horizontal elements. Without elements (solid sections):
		/// It = A⁴ / (4 π² Ip), the shear centre at the centroid and no warping.
		/// </summary>
		private void CalculateThinWalled(ModelConfig[] configs, int count)
		{
			List<Arc> elements = Elements(configs, count);
			if (elements.Count == 0)
			{
				double polar = InertiaY + InertiaZ;
				TorsionConstant = polar > 0.0 ? Math.Pow(Area, 4) / (4.0 * Math.PI * Math.PI * polar) : 0.0;
				WarpingConstant = 0.0;
				ShearCenterY = CentroidX;
				ShearCenterZ = CentroidZ;
				ShearAreaY = ShearAreaZ = Area;
				return;
			}
			double it = 0.0, avy = 0.0, avz = 0.0;
			double flangeStiffness = 0.0, flangeMoment = 0.0, webStiffness = 0.0, webMoment = 0.0;
			foreach (Arc e in elements)
			{
				double length = e.Length, t = e.Thickness;
				double dy = e.EndY - e.StartY, dz = e.EndZ - e.StartZ;
				if (e.Kind == SegmentKind.Wall)
				{
					double d = length - t;
					it += Math.PI * d * d * d * t / 4.0;
					avy += 2.0 * d * t;
					avz += 2.0 * d * t;
					continue;
				}
				it += length * t * t * t / 3.0;
				avy += t * dy * dy / length;
				avz += t * dz * dz / length;
				double midY = (e.StartY + e.EndY) / 2.0, midZ = (e.StartZ + e.EndZ) / 2.0;
				if (Math.Abs(dy) >= Math.Abs(dz))
				{
					double stiffness = t * (Math.Pow(e.EndY - CentroidX, 3) - Math.Pow(e.StartY - CentroidX, 3)) / 3.0;
					stiffness = Math.Abs(stiffness);
					flangeStiffness += stiffness;
					flangeMoment += stiffness * midZ;
				}
				else
				{
					double stiffness = Math.Abs(t * (Math.Pow(e.EndZ - CentroidZ, 3) - Math.Pow(e.StartZ - CentroidZ, 3)) / 3.0);
					webStiffness += stiffness;
					webMoment += stiffness * midY;
				}
			}
			TorsionConstant = it;
			ShearAreaY = avy;
			ShearAreaZ = avz;
			ShearCenterZ = flangeStiffness > 0.0 ? flangeMoment / flangeStiffness : CentroidZ;
			ShearCenterY = webStiffness > 0.0 ? webMoment / webStiffness : CentroidX;
			double iw = 0.0;
			foreach (Arc e in elements)
			{
				double dy = e.EndY - e.StartY, dz = e.EndZ - e.StartZ;
				if (e.Kind == SegmentKind.Wall || Math.Abs(dy) < Math.Abs(dz)) continue;
				double z = (e.StartZ + e.EndZ) / 2.0 - ShearCenterZ;
				iw += e.Thickness * z * z * Math.Abs(Math.Pow(e.EndY - ShearCenterY, 3) - Math.Pow(e.StartY - ShearCenterY, 3)) / 3.0;
			}
			WarpingConstant = iw;
		}

		/// <summary>
		/// Classifies the plate elements under compression to EN 1993-1-1, Table 5.2, with
		/// ε = √(235 / fy): outstand flanges c/t ≤ 9ε, 10ε, 14ε; internal parts (webs) 33ε, 38ε,
		/// 42ε; circular walls d/t ≤ 50ε², 70ε², 90ε². Each call adds the item of startClass,
		/// listing every element with Stress = c/t and Load = that class's limit; an element over
		/// the limit raises the section class above it (over Class3: Class4). Elements without
		/// thickness are listed as excluded, with Class1.
		/// </summary>
		public void CalcClassification(ModelConfig[] configs, int count, double fy, ClassLimit startClass)
		{
			YieldStrength = fy;
			double epsilon = Math.Sqrt(235.0 / fy);
			// The callers classify one class a call, Class1 first: that call starts afresh.
			if (startClass == ClassLimit.Class1)
			{
				Items.Clear();
				SectionClass = startClass;
			}
			List<Arc> all = new List<Arc>();
			List<Arc> excluded = new List<Arc>();
			for (int i = 0; i < count && i < configs.Length; i++)
			{
				if (configs[i] == null || configs[i].Elements == null) continue;
				int n = configs[i].ElementCount > 0 ? Math.Min(configs[i].ElementCount, configs[i].Elements.Length) : configs[i].Elements.Length;
				for (int j = 0; j < n; j++)
				{
					Arc e = configs[i].Elements[j];
					if (e == null) continue;
					Arc tested = new Arc(e);
					tested.Position = j + 1;
					tested.Factor = i;
					if (e.Thickness > 0.0) all.Add(tested); else excluded.Add(tested);
				}
			}
			for (ClassLimit k = startClass; k <= startClass; k++)
			{
				ClassItem item = new ClassItem();
				item.Kind = k;
				int index = (int)k - 1;
				foreach (Arc e in all)
				{
					Arc tested = new Arc(e);
					tested.addition_type = LoadEntryKind.PIAT_Compression;
					if (e.Kind == SegmentKind.Wall)
					{
						tested.Stress = (e.Length - e.Thickness) / e.Thickness;
						tested.Load = new double[] { 50.0, 70.0, 90.0 }[index] * epsilon * epsilon;
					}
					else if (e.Kind == SegmentKind.Web)
					{
						tested.Stress = e.Length / e.Thickness;
						tested.Load = new double[] { 33.0, 38.0, 42.0 }[index] * epsilon;
					}
					else
					{
						tested.Stress = e.Length / e.Thickness;
						tested.Load = new double[] { 9.0, 10.0, 14.0 }[index] * epsilon;
					}
					item.Segments.Add(tested);
					if (tested.Stress > tested.Load && SectionClass <= k) SectionClass = k + 1;
				}
				if (k == ClassLimit.Class1) item.ExcludedSegments.AddRange(excluded);
				Items.Add(item);
			}
		}

		/// <summary>
		/// Weighted area above level (force) and its first moment about level (moment).
		/// </summary>
		public void Integrate(ModelConfig[] configs, int count, double level, out double force, out double moment)
		{
			SideMoments(Polygons(configs, count), level, true, false, out force, out moment);
		}

		/// <summary>
		/// Cuts a contour at up = level into the part above and the part below. Each result holds
		/// its vertex count of points followed by a copy of the first one.
		/// </summary>
		public void Split(ContourPoint[] points, int count, double level, out ContourPoint[] upper, out int upperCount, out ContourPoint[] lower, out int lowerCount)
		{
			Polygon p = ToPolygon(points, count, 1.0);
			double[] ca, cu;
			Clip(p.Across, p.Up, level, true, false, out ca, out cu);
			upper = ToPoints(ca, cu, out upperCount);
			Clip(p.Across, p.Up, level, false, false, out ca, out cu);
			lower = ToPoints(ca, cu, out lowerCount);
		}

		public void SplitContour(ContourPoint[] points, int count, double level, out ContourPoint[] upper, out int upperCount, out ContourPoint[] lower, out int lowerCount)
		{
			Split(points, count, level, out upper, out upperCount, out lower, out lowerCount);
		}

		private ContourPoint[] ToPoints(double[] a, double[] u, out int count)
		{
			count = a.Length;
			ContourPoint[] result = new ContourPoint[count == 0 ? 0 : count + 1];
			for (int i = 0; i < result.Length; i++)
				result[i] = ContourPoint.Create(a[i % count], u[i % count], yIsUp);
			return result;
		}

		/// <summary>
		/// Where the line up = level crosses the contour: the outermost crossings left and right
		/// and the width between them. Returns the number of crossings.
		/// </summary>
		public int FindExtremes(ContourPoint[] points, int count, double level, out double width, out double left, out double right)
		{
			Polygon p = ToPolygon(points, count, 1.0);
			int crossings = 0;
			left = double.MaxValue;
			right = double.MinValue;
			for (int i = 0; i < p.Count; i++)
			{
				int j = (i + 1) % p.Count;
				double ui = p.Up[i] - level, uj = p.Up[j] - level;
				if ((ui < 0.0) == (uj < 0.0) || ui == uj) continue;
				double a = p.Across[i] + ui / (ui - uj) * (p.Across[j] - p.Across[i]);
				left = Math.Min(left, a);
				right = Math.Max(right, a);
				crossings++;
			}
			if (crossings == 0)
			{
				left = right = width = 0.0;
				return 0;
			}
			width = right - left;
			return crossings;
		}

		public int FindLimits(ContourPoint[] points, int count, double level, out double width, out double left, out double right) { return FindExtremes(points, count, level, out width, out left, out right); }
		public int Intersect(ContourPoint[] points, int count, double level, out double width, out double left, out double right) { return FindExtremes(points, count, level, out width, out left, out right); }
	}
}
