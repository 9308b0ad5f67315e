using System;
using ConcreteDesign;

namespace UtlLibrary
{
	/// <summary>
	/// A section profile as a contour: the library record prof, the outline Con (nCon vertices,
	/// Y across and Z up, centred on the profile) with its plate elements Part, and the placed
	/// outline TCon / TPart: Con turned by angle (degrees) and moved by (y, z).
	/// PropertiesCalculate computes the section properties of the placed outline into Section.
	/// </summary>
	[Serializable]
	public class CProf
	{
		[NonSerialized]
		private SectionCatalog catalog;

		public Profdata prof = new Profdata();
		public string profname = "";
		public double angle;
		public double y;
		public double z;

		public ContourPoint[] Con = new ContourPoint[0];
		public int nCon;
		public ContourPoint[] TCon = new ContourPoint[0];
		public Arc[] Part = new Arc[0];
		public int nPart;
		public Arc[] TPart = new Arc[0];

		/// <summary>Section properties of the placed outline, after PropertiesCalculate.</summary>
		public ContourOffsetter Section = new ContourOffsetter();

		public CProf(SectionCatalog catalog)
		{
			this.catalog = catalog;
		}

		/// <summary>Looks name up in the profile library; on success prof holds the record.</summary>
		public bool FindProfile(string name)
		{
			if (catalog == null || name == null) return false;
			Profdata found = new Profdata();
			if (!catalog.TryFindProfile(name, ref found)) return false;
			prof = found;
			profname = name;
			return true;
		}

		public bool FindInLibrary(string name) { return FindProfile(name) && BuildContour(); }
		public bool SelectProfile(string name) { return FindProfile(name); }

		/// <summary>Finds name in the library, builds its outline and places it.</summary>
		public void LoadProfile(string name)
		{
			if (FindProfile(name) && BuildContour()) Recalculate();
		}

		/// <summary>
		/// True when the library holds no profile of this name, or one whose dimensions differ
		/// from prof.
		/// </summary>
		public bool IsModified(string name)
		{
			Profdata found = new Profdata();
			if (catalog == null || name == null || !catalog.TryFindProfile(name, ref found)) return true;
			return found.Height != prof.Height || found.Width != prof.Width || found.WebThickness != prof.WebThickness
				|| found.FlangeThickness != prof.FlangeThickness || found.Radius != prof.Radius || found.FilletRadius != prof.FilletRadius;
		}

		/// <summary>Builds Con and Part from the library record prof and places them.</summary>
		public bool BuildContour()
		{
			if (catalog == null || prof == null || prof.group == null) return false;
			SectionShape shape = prof.group.shape;
			double slope = prof.slope;
			double sweep = 0.0;
			if (shape == SectionShape.Round || shape == SectionShape.Tube)
			{
				slope = 0.0;
				sweep = 360.0;
			}
			bool built = catalog.BuildSectionOutline(shape, prof.Height, prof.Width, prof.Width, prof.FlangeThickness, prof.FlangeThickness,
				prof.WebThickness, prof.Radius, prof.FilletRadius, slope, sweep, ref Con, ref nCon, ref Part, ref nPart);
			if (!built)
			{
				nCon = 0;
				nPart = 0;
			}
			Recalculate();
			return built;
		}

		/// <summary>Turns Con and Part by angle and moves them by (y, z) into TCon and TPart.</summary>
		public void Recalculate()
		{
			double radians = angle * Math.PI / 180.0;
			double cos = Math.Cos(radians), sin = Math.Sin(radians);
			if (TCon == null || TCon.Length < nCon) Array.Resize<ContourPoint>(ref TCon, nCon);
			for (int i = 0; i < nCon && i < Con.Length; i++)
			{
				double across = Con[i].Across, up = Con[i].Up;
				TCon[i] = new ContourPoint();
				TCon[i].X = y + across * cos - up * sin;
				TCon[i].Y = z + across * sin + up * cos;
				TCon[i].Kind = Con[i].Kind;
			}
			if (TPart == null || TPart.Length < nPart) Array.Resize<Arc>(ref TPart, nPart);
			for (int i = 0; i < nPart && i < Part.Length; i++)
			{
				Arc part = new Arc(Part[i]);
				part.StartY = y + Part[i].StartY * cos - Part[i].StartZ * sin;
				part.StartZ = z + Part[i].StartY * sin + Part[i].StartZ * cos;
				part.EndY = y + Part[i].EndY * cos - Part[i].EndZ * sin;
				part.EndZ = z + Part[i].EndY * sin + Part[i].EndZ * cos;
				TPart[i] = part;
			}
		}

		/// <summary>Places the outline and computes the section properties of the placed outline.</summary>
		public void PropertiesCalculate()
		{
			Recalculate();
			ModelConfig[] configs = new ModelConfig[1];
			configs[0] = new ModelConfig();
			configs[0].Segments = TCon;
			configs[0].PrimaryIndex = nCon;
			configs[0].Elements = TPart;
			configs[0].ElementCount = nPart;
			if (Section == null) Section = new ContourOffsetter();
			Section.Calculate(configs, 1, 3);
		}
	}
}
