using System;

namespace ConcreteDesign
{
	/// <summary>
	/// Kinds of the calculation progress records of the steel engine (CalcEngine.sessionbuffer).
	/// </summary>
	public static class K
	{
		public static class CALC_PROGRESS
		{
			/// <summary>A record of the module's own lines (no heading).</summary>
			public const ElementKind TOPIC = ElementKind.None;
		}
	}

	/// <summary>How the beam is joined to the column (beam-to-column connection, Module203).</summary>
	public enum ConnectionMethod { Bolted, Welded }

	/// <summary>Column web stiffeners in the tension/compression zone (EN 1993-1-8 6.2.6).</summary>
	public enum ColumnStiffenerType { None, Transverse, Diagonal }

	/// <summary>Supplementary column web plates (EN 1993-1-8 6.2.6.1(6)).</summary>
	public enum WebPlateType { None, OneSide, BothSides }

	/// <summary>
	/// The properties of one profile as the calculations read them (MainForm.ToRecord): sizes in
	/// mm, area in mm², second moment in mm⁴, section moduli in mm³.
	/// </summary>
	[Serializable]
	public class SectionData
	{
		public int Number;
		public string Description;
		public double Area;
		public double Inertia;
		public double ElasticModulus;
		public double TopSectionModulus;
		public double BottomSectionModulus;
		public double Angle;
		public SectionShape Shape;
		public MaterialType MaterialType;
		public string MaterialName;
		public double Height;
		public double Width1;
		public double Width2;
		public double FlangeThickness1;
		public double FlangeThickness2;
		public double WebThickness;
		public double Radius1;
		public double Radius2;
		public double Slope;
		public BendingAxis Process;

		/// <summary>Width of the section (the first flange width).</summary>
		public double Width => Width1;

		/// <summary>Width of the rectangle of the same area and height.</summary>
		public double EquivalentWidth => Height > 0 ? Area / Height : Width1;
	}
}
