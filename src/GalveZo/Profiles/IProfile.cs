using System;
using ConcreteDesign;

namespace GalveZo
{
	/// <summary>
	/// The member section of a module: dimensions of a steel, timber or concrete profile and its
	/// section properties (mm, mm², mm⁴, mm³, N/mm², kg/m). Stored in module files, so every
	/// field is serialized; m_timber and m_concrete hold the material data of timber and concrete
	/// sections. m_shape holds a SectionShape value and m_materialtype a MaterialType value.
	/// </summary>
	[Serializable]
	public class IProfile
	{
		public int m_nr;
		public string m_desc = "";
		public int m_shape = (int)SectionShape.Standard;
		public int m_materialtype = (int)MaterialType.GeneralTab;
		public string m_materialname = "";
		public BendingAxis m_process = BendingAxis.Y;

		public double m_h;
		public double m_b1;
		public double m_b2;
		public double m_tf1;
		public double m_tf2;
		public double m_tw;
		public double m_r1;
		public double m_r2;
		public double m_angle;
		public double m_slope1;

		public double m_A;
		public double m_I;
		public double m_Wy_el1;
		public double m_Wy_el2;
		public double m_E = 210000.0;
		public double m_G;
		public double m_gew;

		public IProfileTimber m_timber = new IProfileTimber();
		public IProfileConcrete m_concrete = new IProfileConcrete();

		public string Description { get { return m_desc; } set { m_desc = value; } }
		public double A { get { return m_A; } set { m_A = value; } }
		public double E { get { return m_E; } set { m_E = value; } }
		public double G { get { return m_G; } set { m_G = value; } }
		public double h { get { return m_h; } set { m_h = value; } }
		public bool IsSteel { get { return (MaterialType)m_materialtype == MaterialType.GeneralTab; } }
		public bool IsTimber { get { return (MaterialType)m_materialtype == MaterialType.Timber || (MaterialType)m_materialtype == MaterialType.Wood || (MaterialType)m_materialtype == MaterialType.Glulam; } }

		/// <summary>A copy with its own timber and concrete data.</summary>
		public object DeepCopy()
		{
			IProfile copy = (IProfile)MemberwiseClone();
			copy.m_timber = m_timber == null ? null : (IProfileTimber)m_timber.DeepCopy();
			copy.m_concrete = m_concrete == null ? null : (IProfileConcrete)m_concrete.DeepCopy();
			return copy;
		}
	}

	/// <summary>Timber data of a profile (EN 1995-1-1): strength class, service class, product, load duration.</summary>
	[Serializable]
	public class IProfileTimber
	{
		public En1995Model.StrengthClass m_sterkteklasse;
		public En1995Model.ClimateClass m_klimaatklasse;
		public En1995Model.MaterialType m_materiaal_type;
		public En1995Model.LoadDuration m_belastingsduurklasse;

		public object DeepCopy() { return MemberwiseClone(); }
		public object Clone() { return DeepCopy(); }
		public object Duplicate() { return DeepCopy(); }
	}

	/// <summary>
	/// Concrete data of a profile (EN 1992-1-1): the section (a rectangle m_b × m_h with corner
	/// parts m_hN × m_bN), concrete and steel grades, covers and exposure classes, the main bars
	/// as bar text (m_wap_*), stirrups, creep data and fire data.
	/// </summary>
	[Serializable]
	public class IProfileConcrete
	{
		public SectionShape m_shape = SectionShape.Rectangle;
		public CoverMode m_element = CoverMode.Beam;

		public int m_h = 500;
		public int m_b = 300;
		public int m_h1, m_b1, m_h2, m_b2, m_h3, m_b3, m_h4, m_b4;
		public int m_hDruklaag;
		public int m_h_equiv;
		public int m_b_equiv;

		public string m_betonkwaliteit = "";
		public string m_betonkwaliteitDruklaag = "";
		public int m_betonkwaliteit_element;
		public string m_betonstaalsoort = "";
		public bool m_bDruklaag;
		public bool m_bPrefab;
		public double m_korrel = 32.0;
		public SectionCalculator.CrackMode m_ConstructieKlasse;

		public int m_c_boven = 30;
		public int m_c_onder = 30;
		public int m_c_zijkant = 30;
		public int m_c_boven_min;
		public int m_c_onder_min;
		public int m_cdev = 10;
		public SectionCalculator.Category2 m_milieuklasse_boven;
		public SectionCalculator.Category2 m_milieuklasse_onder;
		public string m_milieuklassen_boven = "";
		public string m_milieuklassen_onder = "";
		public SectionCalculator.Support m_afwerking_boven;
		public SectionCalculator.Support m_afwerking_onder;

		public string m_wap = "";
		public string m_wap_boven = "";
		public string m_wap_onder = "";
		public bool m_bwap_boven2de;
		public bool m_bwap_onder2de;
		public string m_wap_boven2de = "";
		public string m_wap_onder2de = "";
		public int m_afst_boven2de = 25;
		public int m_afst_onder2de = 25;
		public string m_bijlegdiameters_boven = "";
		public string m_bijlegdiameters_onder = "";
		public int m_laag_hoofdwapening_boven = 1;
		public int m_laag_hoofdwapening_onder = 1;
		public int m_diameter_verdeelwapening_boven;
		public int m_diameter_verdeelwapening_onder;

		public int m_bgldiam = 8;
		public int m_bgl_nsneden = 2;
		public string m_bgl_diameters = "";
		public string m_bgl_afstanden = "";
		public int m_theta = 45;
		public bool m_bMinDwarskrachtwap;
		public bool m_bScheveBuiging;
		public double m_stortsleuf;
		public int m_stortvlak;

		public double m_kruip = 2.0;
		public bool m_bkruip_calculated;
		public SectionCalculator.Axis m_cement;
		public int m_rel_vochtigheid = 50;
		public double m_h0;
		public double m_t0 = 28.0;

		public CoefficientTable.SideEnum m_heated_side;
		public CoefficientTable.brandwerendheidEnum m_brandwerendheid;
		public CoefficientTable.brandwerendheidFigureEnum m_figure1;
		public CoefficientTable.brandwerendheidFigureEnum m_figure2;

		public object DeepCopy() { return MemberwiseClone(); }
		public object Clone() { return DeepCopy(); }
		public object Duplicate() { return DeepCopy(); }
	}
}
