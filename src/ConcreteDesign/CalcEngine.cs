using System;
using System.Collections.Generic;
using EN1993Library;

namespace ConcreteDesign
{
	/// <summary>
	/// The EN 1993 steel engine: partial factors, steel and bolt data, bolted and welded
	/// connections (EN 1993-1-8) and member checks (EN 1993-1-1). Each check is recorded as an
	/// EN1993_CalcCheck in Checks, which the modules read under their own names and empty again.
	/// Units: N, mm, N/mm².
	/// </summary>
	public partial class CalcEngine
	{
		/// <summary>Shank or threaded part of the bolt in the shear plane.</summary>
		public enum ShearPlaneKind { n, Threaded }

		/// <summary>
		/// Which spacings the bolt checks require: the minimum values of Table 3.3, or those at
		/// which the bearing resistance of an edge (end) row or an inner row is not reduced.
		/// </summary>
		public enum BoltPlacementKind { minimale_waarden, EdgeRow, InnerRow }

		/// <summary>Sway (unbraced) or non-sway (braced) buckling mode of the member.</summary>
		public enum BucklingMode { Unbraced, Braced }

		/// <summary>One ring segment of a bead-to-base record (radii and heights in mm).</summary>
		[Serializable]
		public class cStoreBasetoBeadCenter
		{
			public double rr1out;
			public double RingHeight;
			public double ringlength;
			public double ringlength2;
			public double ri1;
			public double rr11;
		}

		/// <summary>Young's modulus E (EN 1993-1-1 3.2.6), N/mm².</summary>
		public const double E = 210000.0;

		/// <summary>Shear modulus G (EN 1993-1-1 3.2.6), N/mm².</summary>
		public const double G = 81000.0;

		readonly string startupPath;
		readonly SectionCatalog profiles;

		/// <summary>The national annex the engine works to.</summary>
		public AnnexCode DefaultNA;

		/// <summary>The translator of the report texts.</summary>
		public LanguageStrings Language;
		public LanguageStrings Translator => Language;
		public LanguageStrings Messages => Language;

		/// <summary>The checks recorded so far.</summary>
		public List<EN1993_CalcCheck> Checks = new List<EN1993_CalcCheck>();
		public List<EN1993_CalcCheck> Results => Checks;
		public List<EN1993_CalcCheck> m_calcChecks => Checks;
		public List<EN1993_CalcCheck> CalcModules => Checks;
		public List<EN1993_CalcCheck> m_resPacks => Checks;
		public List<EN1993_CalcCheck> m_calc => Checks;
		public List<EN1993_CalcCheck> sessionbuffer => Checks;
		public List<EN1993_CalcCheck> m_Table_2X => Checks;

		/// <summary>
		/// Moment-rotation data of the two beam-to-column joints (left, right) of a connection:
		/// filled by the connection module, read by its drawing.
		/// </summary>
		public double[] MomentResistance = new double[2];
		public double[] InitialStiffness = new double[2];
		public double[] SecantStiffness = new double[2];
		public double[] ElasticRotation = new double[2];
		public double[] RotationAtResistance = new double[2];
		public double[] PointRotation = new double[2];
		public double[] PointMoment = new double[2];
		public string[] PointLabel = new string[2];
		public string[] Classification = new string[2];

		public CalcEngine(string startupPath, AnnexCode annex, LanguageStrings language, SectionCatalog profiles)
		{
			this.startupPath = startupPath;
			this.profiles = profiles;
			DefaultNA = annex;
			Language = language;
		}

		#region partial factors (EN 1993-1-1 6.1, EN 1993-1-8 Table 2.1)
		/// <summary>γM0: resistance of cross-sections.</summary>
		public double GammaM0 => 1.0;
		/// <summary>γM1: resistance of members to instability.</summary>
		public double GammaM1 => 1.0;
		/// <summary>γM2: bolts, welds, plates in bearing, net sections.</summary>
		public double GammaM2 => 1.25;
		public double gammaM2 => GammaM2;
		/// <summary>γc of concrete under a base plate (EN 1992-1-1 2.4.2.4).</summary>
		public double ConcretePartialFactor => 1.5;
		public double E_modulus => E;
		public double ElasticModulus => E;
		#endregion

		#region check list
		/// <summary>Empties the check list (all names below do the same).</summary>
		public void ClearChecks() => Checks.Clear();
		public void ClearResults() => ClearChecks();
		public void ClearCalculation() => ClearChecks();
		public void Reset() => ClearChecks();
		public void ResetModule() => ClearChecks();
		public void SetCalcResultEmpty() => ClearChecks();
		public void eliminateCutSectionResults() => ClearChecks();
		public void Clear_all_EN1993_15_Table_2X_Gathered_Information() => ClearChecks();

		/// <summary>"OK" or "not OK" of the translator for a unity check.</summary>
		string Verdict(double uc) => uc > 1.0 ? Language.GetText(4506) : Language.GetText(4505);

		static ResultInfo Status(double uc) => uc > 1.0 ? ResultInfo.Fail : ResultInfo.Pass;

		/// <summary>Writes the unity check line and raises the check's unity check.</summary>
		void Unity(EN1993_CalcCheck check, string name, double ed, double rd, string unit)
		{
			double uc = rd > 0 ? Math.Abs(ed) / rd : (Math.Abs(ed) > 0 ? 99.99 : 0.0);
			string s = string.Format("{0}: {1:F1} / {2:F1} {3} ⇒ UC = {4:F3} {5}", name, Math.Abs(ed), rd, unit, uc, Verdict(uc));
			check.AddResult(s, Status(uc));
			check.SetUnity(uc, string.Format("{0} = {1:F3}", name, uc));
		}
		#endregion

		#region steel grades (EN 1993-1-1 Table 3.1, EN 1993-1-8 Table 4.1)
		string steelGrade = "S235";
		/// <summary>Name of the check the grade was set for.</summary>
		public string CheckName = "";

		/// <summary>Sets the steel grade of the plates and members.</summary>
		public void SetSteelGrade(string check, string grade)
		{
			CheckName = check ?? "";
			if (!string.IsNullOrEmpty(grade)) steelGrade = grade;
		}
		public void setMaterial(string check, string grade) => SetSteelGrade(check, grade);
		public void SetName_StaalKwaliteit(string check, string grade) => SetSteelGrade(check, grade);
		public void GetMaterialGradefromIProfiel(string code, string grade) => SetSteelGrade(code, grade);
		public void Init_Steel(string path, string grade) => SetSteelGrade(path, grade);

		/// <summary>fy, fu for t ≤ 40 mm and for 40 &lt; t ≤ 80 mm, and the correlation factor βw.</summary>
		struct SteelValues
		{
			public double fy40, fu40, fy80, fu80, betaW;
			public SteelValues(double fy40, double fu40, double fy80, double fu80, double betaW)
			{
				this.fy40 = fy40; this.fu40 = fu40; this.fy80 = fy80; this.fu80 = fu80; this.betaW = betaW;
			}
		}

		/// <summary>
		/// Reads a grade name (S235, S355J2, S355J2H, S460N, S420M, Fe 360 ...) and gives its Table 3.1
		/// values: EN 10025-2 for plain grades, -3 for N/NL, -4 for M/ML, EN 10210 for H.
		/// </summary>
		static bool FindSteel(string grade, out SteelValues v)
		{
			v = new SteelValues();
			if (string.IsNullOrEmpty(grade)) return false;
			string g = grade.ToUpperInvariant().Replace(" ", "");
			int number = 0;
			if (g.StartsWith("FE"))
			{
				int old = LeadingNumber(g.Substring(2));
				number = old == 360 ? 235 : old == 430 ? 275 : old == 510 ? 355 : 0;
				g = "S" + number;
			}
			else
			{
				int i = g.IndexOf('S');
				if (i < 0) return false;
				number = LeadingNumber(g.Substring(i + 1));
				if (number == 0) return false;
				g = g.Substring(i + 1 + number.ToString().Length);
			}
			bool normalised = g.StartsWith("N");
			bool thermo = g.StartsWith("M");
			bool hollow = g.EndsWith("H");
			switch (number)
			{
				case 235: v = hollow ? new SteelValues(235, 360, 215, 340, 0.8) : new SteelValues(235, 360, 215, 360, 0.8); return true;
				case 275:
					v = normalised ? new SteelValues(275, 390, 255, 370, 0.85)
						: thermo ? new SteelValues(275, 370, 255, 360, 0.85)
						: new SteelValues(275, 430, 255, 410, 0.85);
					return true;
				case 355:
					v = normalised ? new SteelValues(355, 490, 335, 470, 0.9)
						: thermo ? new SteelValues(355, 470, 335, 450, 0.9)
						: hollow ? new SteelValues(355, 510, 335, 490, 0.9)
						: new SteelValues(355, 510, 335, 470, 0.9);
					return true;
				case 420:
					v = normalised ? new SteelValues(420, 520, 390, 520, 1.0) : new SteelValues(420, 520, 390, 500, 1.0);
					return true;
				case 450: v = new SteelValues(440, 550, 410, 550, 1.0); return true;
				case 460:
					v = thermo ? new SteelValues(460, 540, 430, 530, 1.0) : new SteelValues(460, 540, 430, 540, 1.0);
					return true;
			}
			return false;
		}

		static int LeadingNumber(string s)
		{
			int n = 0, i = 0;
			while (i < s.Length && char.IsDigit(s[i]))
			{
				n = n * 10 + (s[i] - '0');
				i++;
			}
			return n;
		}

		/// <summary>Yield strength fy of the grade at thickness t (mm); -1 for an unknown grade.</summary>
		public double GetMaterialYield(string code, string grade, double t)
		{
			SteelValues v;
			if (!FindSteel(grade, out v)) return -1;
			return t <= 40 ? v.fy40 : v.fy80;
		}

		/// <summary>Yield strength fy of the grade at thickness t (mm) to the annex; S235 for an unknown grade.</summary>
		public double f_y(AnnexCode annex, string grade, double t)
		{
			SteelValues v;
			if (!FindSteel(grade, out v)) FindSteel("S235", out v);
			return t <= 40 ? v.fy40 : v.fy80;
		}

		/// <summary>Ultimate strength fu of the grade at thickness t (mm); S235 for an unknown grade.</summary>
		public double f_u(string grade, double t)
		{
			SteelValues v;
			if (!FindSteel(grade, out v)) FindSteel("S235", out v);
			return t <= 40 ? v.fu40 : v.fu80;
		}

		/// <summary>Strength of a plate: fy when the kind names fy, otherwise fu (bearing).</summary>
		public double GetPlateStrength(string kind, string grade, double t)
		{
			if (kind != null && kind.Trim().Equals("fy", StringComparison.OrdinalIgnoreCase))
				return f_y(DefaultNA, grade, t);
			return f_u(grade, t);
		}

		/// <summary>fy of the current grade at the plate thickness.</summary>
		public double Fy => f_y(DefaultNA, steelGrade, PlateThickness);

		/// <summary>fu of the current grade at the plate thickness.</summary>
		public double Fu => f_u(steelGrade, PlateThickness);

		/// <summary>Correlation factor βw of fillet welds (EN 1993-1-8 Table 4.1).</summary>
		public double BetaW
		{
			get
			{
				SteelValues v;
				if (!FindSteel(steelGrade, out v)) FindSteel("S235", out v);
				return v.betaW;
			}
		}
		#endregion
	}
}
