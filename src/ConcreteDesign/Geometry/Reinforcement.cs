using System;

namespace ConcreteDesign
{
	/// <summary>
	/// A group of reinforcing bars as bar text gives it: a count of bars of one diameter
	/// ("4x16", Kind Bar), one diameter at a spacing ("12-150" or "150/12", Kind Stud) or an
	/// area per metre (Kind Area, mm²/m). A bar placed in a section also has its position X, Y.
	/// </summary>
	[Serializable]
	public class ReinforcementBar
	{
		public LoadType Kind;
		public int Diameter;
		public double Spacing;
		public int Count;
		public double Area;
		public string Label = "";
		public int m_repeats = 1;
		public double X;
		public double Y;

		public ReinforcementBar(int count, int diameter)
		{
			Kind = LoadType.Bar;
			Count = count;
			Diameter = diameter;
			Area = count * BarArea(diameter);
		}

		public ReinforcementBar(int diameter, double spacing)
		{
			Kind = LoadType.Stud;
			Count = 1;
			Diameter = diameter;
			Spacing = spacing;
			Area = spacing > 0 ? BarArea(diameter) * 1000.0 / spacing : 0.0;
		}

		public ReinforcementBar(double spacing, int diameter) : this(diameter, spacing) { }

		public ReinforcementBar(double area)
		{
			Kind = LoadType.Area;
			Count = 1;
			Area = area;
		}

		/// <summary>Cross-section area of one bar of diameter d (mm²).</summary>
		public static double BarArea(double d) { return Math.PI * d * d / 4.0; }

		public LoadType m_type { get { return Kind; } set { Kind = value; } }
		public double m_spacing { get { return Spacing; } set { Spacing = value; } }
		public int m_quantity { get { return Count; } set { Count = value; } }
		public int BarCount { get { return Count; } set { Count = value; } }
		public int diam { get { return Diameter; } set { Diameter = value; } }
		public int iDiam { get { return Diameter; } set { Diameter = value; } }
		public int BarDiameter { get { return Diameter; } set { Diameter = value; } }
	}

	/// <summary>A bar drawn along a member: count, diameter, spacing, label and start position.</summary>
	[Serializable]
	public class Rebar
	{
		public int Count;
		public int Diameter;
		public double Spacing;
		public string Label;
		public double Start;

		public Rebar(int count, int diameter, double spacing, string label, double start)
		{
			Count = count;
			Diameter = diameter;
			Spacing = spacing;
			Label = label;
			Start = start;
		}

		public double c0b56d37ae7e41eecb46a9d063f2062fc { get { return Start; } }
	}

	/// <summary>The bar text of one layer, the level of the bars' outer face (mm, 0 at the top face) and its face.</summary>
	public class BarGroupEntry
	{
		public string Text;
		public double Level;
		public BarPosition Position;
		public BarKind Kind;

		public BarGroupEntry(string text, double level, BarPosition position, BarKind kind)
		{
			Text = text ?? "";
			Level = level;
			Position = position;
			Kind = kind;
		}
	}
}
