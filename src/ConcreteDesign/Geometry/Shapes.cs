namespace ConcreteDesign
{
	/// <summary>
	/// Shape of a section, a column or a profile group. ProfileShape and ColumnShape are other
	/// names of this enum. The numbers are saved in module files and cast to and from combo
	/// indexes: 0 rectangular and 1 round columns (column combos, SectionCalculator.ArcMode),
	/// 2..21 the concrete sections in the order of ConcreteCoverForm's type combo, then the steel
	/// groups of the profile table and the other column shapes. Keep this order. A profile's
	/// m_shape is compared with numbers too: 6 is the flat plate (Module207, Module303/304,
	/// ItemListControl) and 8 the angle (Module207), so Custom and Angle take those values.
	/// </summary>
	public enum SectionShape
	{
		Rectangular = 0, Rechthoek = 0, rechthoek = 0, rechthoekig = 0, RECHTHOEKIG = 0, Square = 0,
		Round = 1, Rond = 1, ronde = 1, ROND = 1, Circular = 1, Circle = 1, Ellipse = 1, L_ROND = 1, RoundBar = 1, Rod = 1,
		// Concrete sections: a rectangle with a part (height m_hN, width m_bN) at corner N,
		// 1 top left, 2 top right, 3 bottom right, 4 bottom left; Inner parts are notches.
		Rectangle = 2,
		TopRight = 3, TopLeft = 4, BottomRight = 5, BottomLeft = 6,
		TopBoth = 7, BottomBoth = 8, RightBoth = 9, LeftBoth = 10, AllCorners = 11,
		TopRightInner = 12, TopLeftInner = 13, BottomRightInner = 14, BottomLeftInner = 15,
		TopBothInner = 16, BottomBothInner = 17, RightBothInner = 18, LeftBothInner = 19, AllInner = 20,
		TopStep = 21,
		Part1 = TopLeft, Part2 = TopRight, Part3 = BottomRight, Part4 = BottomLeft,
		Parts12 = TopBoth, Parts34 = BottomBoth, Parts23 = RightBoth, Parts14 = LeftBoth,
		Part1Inverted = TopLeftInner, Part2Inverted = TopRightInner, Part3Inverted = BottomRightInner, Part4Inverted = BottomLeftInner,
		Parts12Inverted = TopBothInner, Parts34Inverted = BottomBothInner, Parts23Inverted = RightBothInner, Parts14Inverted = LeftBothInner,
		AllInverted = AllInner, Stepped = TopStep,
		Corner1 = TopLeft, Corner2 = TopRight, Corner3 = BottomRight, Corner4 = BottomLeft,
		Corners12 = TopBoth, Corners34 = BottomBoth, Corners23 = RightBoth, Corners14 = LeftBoth,
		Corner1Mirrored = TopLeftInner, Corner2Mirrored = TopRightInner, Corner3Mirrored = BottomRightInner, Corner4Mirrored = BottomLeftInner,
		Corners12Mirrored = TopBothInner, Corners34Mirrored = BottomBothInner, Corners23Mirrored = RightBothInner, Corners14Mirrored = LeftBothInner,
		AllCornersMirrored = AllInner,
		// Steel and timber profile groups (SectionCatalog.BuildSectionOutline).
		Standard = 22, enumIPE = 22,
		Channel = 23, Angle = 8, Tee = 25,
		Box = 26, HollowRectangle = 26, RectangularTube = 26, rhsT = 26,
		Pipe = 27, Tube = 27, RoundTube = 27, Annular = 27, chsT = 27,
		Custom = 6, Rail = 29, FlatAsymmetric = 30, TaperedTee = 31, HalfBeam = 32,
		FlatBar = 33, Flat = 33, Triangle = 34, Cross = 35,
		ZShape = 36, UShape = 37, CShape = 38, VerticalLips = 39, LGirder = 40, UnequalAngle = 41,
		Polygon = 42, Open = 43, Eccentric = 44, Corner = 45, Edge = 46, Inverted = 47,
		// Other column shapes.
		wand = 48, WAND = 48, SCHACHTZIJBEKLEDING = 48, I_Vorm = 49,
		DEV_TYPE_RONDBUIS = 50, DEV_TYPE_VIERKANTBUIS = 51, DEV_TYPE_TRAPEZIUM = 52,
	}

	/// <summary>Role of a thin-walled plate element of a steel section.</summary>
	public enum SegmentKind { Plate, Flange, Web, Wall }

	/// <summary>Cross-section class to EN 1993-1-1, 5.5.</summary>
	public enum ClassLimit { Class1 = 1, Class2 = 2, Class3 = 3, Class4 = 4, NotClassified = 5 }

	/// <summary>Stress state of a plate element in the classification (EN 1993-1-1, Table 5.2).</summary>
	public enum LoadEntryKind { PIAT_none, PIAT_Compression, PIAT_Tension, PIAT_Compression_for_torsion, PIAT_min_Compression_for_torsion }

	/// <summary>
	/// Kind of concrete element (IProfileConcrete.m_element, sizeCombo index + 1): 1 slab,
	/// 2 beam. TT, Layered and Channel are the slab under other names.
	/// </summary>
	public enum CoverMode { None = 0, Slab = 1, TT = 1, Layered = 1, Channel = 1, Beam = 2 }

	/// <summary>Face of the section a bar group lies at.</summary>
	public enum BarPosition { Top, Bottom }

	/// <summary>Main layer or second layer of a bar group.</summary>
	public enum BarKind { Main, Second, Longitudinal = Main }

	/// <summary>
	/// How a bar group was given: a count of bars ("4x16"), a diameter at a spacing ("12-150"),
	/// an area per metre, or a repeat of an earlier group.
	/// </summary>
	public enum LoadType { None = 0, Bar = 1, ByCount = 1, Count = 1, Stud = 2, BySpacing = 2, Spacing = 2, Area = 3, ByArea = 3, Repeated = 4 }
}

namespace ConcreteDesign
{
	/// <summary>Axis a profile bends about (IProfile.m_process, ConcreteCoverForm.Axis).</summary>
	public enum BendingAxis { XAxis = 0, YAxis = 1, Y = XAxis, Z = YAxis }

	/// <summary>
	/// The material of a profile, which is also the page of the profile editor it is edited on:
	/// steel (GeneralTab), timber (SectionTab), concrete, and the other kinds. Saved as int in
	/// IProfile.m_materialtype: keep this order (timber is 2: Module303/304 save their timber
	/// sections with m_materialtype = 2).
	/// </summary>
	public enum MaterialType
	{
		GeneralTab = 0, enumSTEEL = 0, Rolled = 0, mmatStahlblech = 0,
		Concrete = 1, ConcreteTab = 1, ConcreteStandardTab = 1, MATERIAL_TYPE_CONCRETE = 1, Section = 1, Effect = 1,
		SectionTab = 2, Timber = 2, TimberWood = 2,
		CoverTab = 3, Object = 3,
		SummaryTab = 4, Dat = 4,
		Wood = 5,
		Glulam = 6,
		UserDefinedTab = 7,
		None = 8,
	}
}
