using System;
using EN1993Library;

namespace ConcreteDesign
{
	/// <summary>
	/// Bolts and welds of the steel engine: bolt data, spacing rules (EN 1993-1-8 Table 3.3), bolt
	/// shear and bearing (Table 3.4), net section of angles (3.10.3), the T-stub factor α
	/// (Figure 6.11) and fillet welds by the directional method (4.5.3.2).
	/// </summary>
	public partial class CalcEngine
	{
		#region bolt data
		/// <summary>Bolt size (M12 ...), bolt grade (8.8 ...), shear plane and bolt placement.</summary>
		public string BoltSize = "M12";
		public string BoltGrade = "8.8";
		public ShearPlaneKind ShearPlane = ShearPlaneKind.n;
		public BoltPlacementKind BoltPlacement = BoltPlacementKind.minimale_waarden;

		/// <summary>End distance e1, edge distance e2, spacings p1 and p2, and plate thickness t (mm).</summary>
		public double E1, E2, P1, P2, PlateThickness;

		public string StaalKwaliteit { get { return BoltSize; } set { BoltSize = value; } }
		public string StaalKwaliteit2 { get { return BoltGrade; } set { BoltGrade = value; } }
		public ShearPlaneKind EN_3_Afschuifvlak { get { return ShearPlane; } set { ShearPlane = value; } }
		public BoltPlacementKind EN_3_Hoofs_e1_e2_p1_p2 { get { return BoltPlacement; } set { BoltPlacement = value; } }
		public double EN_3_e_1 { get { return E1; } set { E1 = value; } }
		public double EN_3_e_2 { get { return E2; } set { E2 = value; } }
		public double EN_3_p_1 { get { return P1; } set { P1 = value; } }
		public double EN_3_p_2 { get { return P2; } set { P2 = value; } }
		public double EN_3_Plaattotaal_t { get { return PlateThickness; } set { PlateThickness = value; } }

		/// <summary>
		/// ISO metric coarse bolts: d, tensile stress area As (ISO 898-1), width across flats s,
		/// head height k (ISO 4014) and nut height m (ISO 4032), in mm and mm².
		/// </summary>
		static readonly double[,] boltTable =
		{
			// d,   As,    s,   k,    m
			{  8,   36.6, 13,  5.3,  6.8 },
			{ 10,   58.0, 16,  6.4,  8.4 },
			{ 12,   84.3, 18,  7.5, 10.8 },
			{ 14,  115.0, 21,  8.8, 12.8 },
			{ 16,  157.0, 24, 10.0, 14.8 },
			{ 18,  192.0, 27, 11.5, 15.8 },
			{ 20,  245.0, 30, 12.5, 18.0 },
			{ 22,  303.0, 34, 14.0, 19.4 },
			{ 24,  353.0, 36, 15.0, 21.5 },
			{ 27,  459.0, 41, 17.0, 23.8 },
			{ 30,  561.0, 46, 18.7, 25.6 },
			{ 33,  694.0, 50, 21.0, 28.7 },
			{ 36,  817.0, 55, 22.5, 31.0 },
			{ 39,  976.0, 60, 25.0, 33.4 },
			{ 42, 1120.0, 65, 26.0, 34.0 },
			{ 45, 1310.0, 70, 28.0, 36.0 },
			{ 48, 1470.0, 75, 30.0, 38.0 },
			{ 52, 1760.0, 80, 33.0, 42.0 },
			{ 56, 2030.0, 85, 35.0, 45.0 },
			{ 64, 2680.0, 95, 40.0, 51.0 },
		};

		/// <summary>Row of the bolt table for a size name ("M20", "M 20", "m20x2"); -1 if unknown.</summary>
		static int BoltRow(string size)
		{
			if (string.IsNullOrEmpty(size)) return -1;
			string s = size.ToUpperInvariant().Replace(" ", "");
			int i = s.LastIndexOf('M');
			int d = LeadingNumber(i >= 0 ? s.Substring(i + 1) : s);
			for (int r = 0; r < boltTable.GetLength(0); r++)
				if (boltTable[r, 0] == d) return r;
			return -1;
		}

		/// <summary>Hole diameter d0 with normal clearance: +1 mm up to M12, +2 mm to M22, +3 mm above.</summary>
		public static double HoleDiameter(double d)
		{
			if (d <= 12) return d + 1;
			if (d <= 22) return d + 2;
			return d + 3;
		}

		/// <summary>Diameter d, shank area A and tensile stress area As of a bolt size.</summary>
		public bool ReadBoltData(string size, out double d, out double A, out double As)
		{
			int r = BoltRow(size);
			d = A = As = 0;
			if (r < 0) return false;
			d = boltTable[r, 0];
			A = Math.PI * d * d / 4.0;
			As = boltTable[r, 1];
			return true;
		}
		public bool GetBoltProperties(string size, out double d, out double A, out double As) => ReadBoltData(size, out d, out A, out As);
		public bool DefineerParameters(string size, out double d, out double A, out double As) => ReadBoltData(size, out d, out A, out As);
		public bool GetBoltDimensions(string size, out double d, out double A, out double As) => ReadBoltData(size, out d, out A, out As);

		/// <summary>Width across flats s, head height k and nut height m of a bolt size.</summary>
		public bool ReadNutData(string size, out double s, out double k, out double m)
		{
			int r = BoltRow(size);
			s = k = m = 0;
			if (r < 0) return false;
			s = boltTable[r, 2];
			k = boltTable[r, 3];
			m = boltTable[r, 4];
			return true;
		}
		public bool GetNutDimensions(string size, out double s, out double k, out double m) => ReadNutData(size, out s, out k, out m);
		public bool DefineerPlaatafmetingenBout(string size, out double s, out double k, out double m) => ReadNutData(size, out s, out k, out m);

		/// <summary>Head of a bolt size: width across flats s, head height k, width across corners e.</summary>
		public bool GetHeadDimensions(string size, out double s, out double k, out double e)
		{
			double m;
			bool found = ReadNutData(size, out s, out k, out m);
			e = s / Math.Cos(Math.PI / 6);
			return found;
		}

		/// <summary>Head of a bolt size: head height k, width across flats s, width across corners e.</summary>
		public bool GetHeadSize(string size, out double k, out double s, out double e) => GetHeadDimensions(size, out s, out k, out e);

		/// <summary>Nut of a bolt size: nut height m, width across flats s, width across corners e.</summary>
		public bool GetNutSize(string size, out double m, out double s, out double e)
		{
			double k;
			bool found = ReadNutData(size, out s, out k, out m);
			e = s / Math.Cos(Math.PI / 6);
			return found;
		}

		/// <summary>Sizes of a bolt in mm: diameter d, head height k and nut height m.</summary>
		public bool GetProfDim_mm(string size, out double d, out double k, out double m)
		{
			double s;
			bool found = ReadNutData(size, out s, out k, out m);
			d = GetNominalDiameter(size);
			return found;
		}

		/// <summary>Diameter d, hole d0 and mean head diameter dm (across flats and corners).</summary>
		public bool Get_Snijdende_min_max_waarde(string size, out double d, out double d0, out double dm)
		{
			double A, As, s, k, m;
			bool found = ReadBoltData(size, out d, out A, out As) & ReadNutData(size, out s, out k, out m);
			d0 = found ? HoleDiameter(d) : 0;
			dm = found ? (s + s / Math.Cos(Math.PI / 6)) / 2.0 : 0;
			return found;
		}

		public double GetNominalDiameter(string size)
		{
			double d, A, As;
			ReadBoltData(size, out d, out A, out As);
			return d;
		}

		public double GetNominalArea(string size)
		{
			double d, A, As;
			ReadBoltData(size, out d, out A, out As);
			return A;
		}

		public double GetTensileStressArea(string size)
		{
			double d, A, As;
			ReadBoltData(size, out d, out A, out As);
			return As;
		}
		public double GetStressArea(string size) => GetTensileStressArea(size);

		/// <summary>fub of a bolt grade "a.b" (EN 1993-1-8 Table 3.1): a × 100; 0 if unreadable.</summary>
		public double bolt_fub(string grade)
		{
			int a, b;
			return ReadBoltGrade(grade, out a, out b) ? a * 100.0 : 0.0;
		}

		/// <summary>fyb of a bolt grade "a.b" (EN 1993-1-8 Table 3.1): a × b × 10; 0 if unreadable.</summary>
		public double bolt_fyb(string grade)
		{
			int a, b;
			return ReadBoltGrade(grade, out a, out b) ? a * b * 10.0 : 0.0;
		}
		public double GetUltimateStrength(string grade) => bolt_fub(grade);
		public double GetYieldStrength(string grade) => bolt_fyb(grade);
		public double GetBoltYieldStrength(string grade) => bolt_fyb(grade);

		static bool ReadBoltGrade(string grade, out int a, out int b)
		{
			a = b = 0;
			if (string.IsNullOrEmpty(grade)) return false;
			string[] parts = grade.Trim().Replace(',', '.').Split('.');
			if (parts.Length != 2) return false;
			return int.TryParse(parts[0], out a) && int.TryParse(parts[1], out b);
		}

		/// <summary>fub, fyb of the current bolt grade and As of the given size.</summary>
		public bool Get_Boutkwaliteit_fub_fyb_As(string size, out double fub, out double fyb, out double As)
		{
			fub = bolt_fub(BoltGrade);
			fyb = bolt_fyb(BoltGrade);
			As = GetTensileStressArea(size);
			return fub > 0 && As > 0;
		}

		/// <summary>
		/// Anchor rod "M20" or "M20 8.8": yield strength fyk, ultimate strength fuk and tensile
		/// stress area As. A rod without a grade is taken as 4.6.
		/// </summary>
		public bool GetAnchorData(string anchor, out double fyk, out double fuk, out double As)
		{
			string grade = "4.6";
			if (anchor != null)
			{
				string[] parts = anchor.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
				int a, b;
				if (parts.Length > 1 && ReadBoltGrade(parts[parts.Length - 1], out a, out b))
					grade = parts[parts.Length - 1];
			}
			fyk = bolt_fyb(grade);
			fuk = bolt_fub(grade);
			As = GetTensileStressArea(anchor);
			return As > 0;
		}
		#endregion

		#region spacing (EN 1993-1-8 Table 3.3)
		double BoltDiameter()
		{
			return GetNominalDiameter(BoltSize);
		}

		/// <summary>
		/// Checks one distance against its Table 3.3 limits and records the lines in check.
		/// Returns the required (minimum) value.
		/// </summary>
		double CheckSpacing(EN1993_CalcCheck check, string name, double value, double factorMin, double factorFull, double max, string maxRule)
		{
			double d0 = HoleDiameter(BoltDiameter());
			double factor = BoltPlacement == BoltPlacementKind.minimale_waarden ? factorMin : factorFull;
			double min = factor * d0;
			check.AddLine(string.Format("{0},min = {1:0.###}·d0 = {1:0.###}·{2:0} = {3:F1} mm", name, factor, d0, min));
			if (value > 0)
			{
				double uc = min / value;
				check.AddResult(string.Format("{0} = {1:F0} mm ≥ {0},min = {2:F1} mm ⇒ UC = {3:F3} {4}", name, value, min, uc, Verdict(uc)), Status(uc));
				check.SetUnity(uc, string.Format("{0},min / {0} = {1:F3}", name, uc));
				if (value > max)
					check.AddResult(string.Format("{0} = {1:F0} mm > {0},max = {2} = {3:F0} mm", name, value, maxRule, max), ResultInfo.Warning);
			}
			return min;
		}

		/// <summary>End distance e1: min 1.2·d0 (3·d0 for αd = 1), max 4t + 40 mm.</summary>
		public double Get_Boutverbinding_e1_in_mm(EN1993_CalcCheck check)
		{
			return CheckSpacing(check, "e1", E1, 1.2, 3.0, 4 * PlateThickness + 40, "4·t + 40");
		}

		/// <summary>Edge distance e2: min 1.2·d0 (1.5·d0 for k1 = 2.5), max 4t + 40 mm.</summary>
		public double Get_Boutverbinding_e2_in_mm(EN1993_CalcCheck check)
		{
			return CheckSpacing(check, "e2", E2, 1.2, 1.5, 4 * PlateThickness + 40, "4·t + 40");
		}

		/// <summary>Spacing p1: min 2.2·d0 (3.75·d0 for αd = 1), max min(14t, 200 mm).</summary>
		public double Get_Boutverbinding_p1_in_mm(EN1993_CalcCheck check)
		{
			return CheckSpacing(check, "p1", P1, 2.2, 3.75, Math.Min(14 * PlateThickness, 200), "min(14·t; 200)");
		}

		/// <summary>Spacing p2: min 2.4·d0 (3·d0 for k1 = 2.5), max min(14t, 200 mm).</summary>
		public double Get_Boutverbinding_p2_in_mm(EN1993_CalcCheck check)
		{
			return CheckSpacing(check, "p2", P2, 2.4, 3.0, Math.Min(14 * PlateThickness, 200), "min(14·t; 200)");
		}
		#endregion

		#region resistances (EN 1993-1-8 Table 3.4, 3.10.3)
		/// <summary>
		/// Shear resistance per shear plane Fv,Rd = αv·fub·A/γM2 (N); As and αv of the grade where
		/// the thread is in the shear plane. Also records Ft,Rd = k2·fub·As/γM2.
		/// </summary>
		public double ComputeBoltResistance(EN1993_CalcCheck check)
		{
			double d, A, As;
			ReadBoltData(BoltSize, out d, out A, out As);
			double fub = bolt_fub(BoltGrade);
			int a, b;
			ReadBoltGrade(BoltGrade, out a, out b);
			bool threaded = ShearPlane == ShearPlaneKind.Threaded;
			// Table 3.4: 0.5 for grades 4.8, 5.8, 6.8 and 10.9 with the thread in the shear plane.
			double alphaV = threaded && (b == 8 && a < 8 || a == 10) ? 0.5 : 0.6;
			double area = threaded ? As : A;
			double FvRd = alphaV * fub * area / GammaM2;
			double FtRd = 0.9 * fub * As / GammaM2;
			check.AddLine(string.Format("{0} {1}: d = {2:F0} mm; A = {3:F0} mm²; As = {4:F0} mm²; fub = {5:F0} N/mm²", BoltSize, BoltGrade, d, A, As, fub));
			check.AddResult(string.Format("Fv,Rd = αv·fub·{0}/γM2 = {1}·{2:F0}·{3:F0}/{4} = {5:F1} kN", threaded ? "As" : "A", alphaV, fub, area, GammaM2, FvRd / 1000));
			check.AddLine(string.Format("Ft,Rd = k2·fub·As/γM2 = 0.9·{0:F0}·{1:F0}/{2} = {3:F1} kN", fub, As, GammaM2, FtRd / 1000));
			return FvRd;
		}

		/// <summary>
		/// Bearing resistance Fb,Rd = k1·αb·fu·d·t/γM2 (N) of an end (EdgeRow) or inner bolt
		/// (InnerRow), with the edge distance e2 and spacing p2 across the load.
		/// </summary>
		public double ComputeBearingResistance(EN1993_CalcCheck check)
		{
			double d = BoltDiameter();
			double d0 = HoleDiameter(d);
			double fub = bolt_fub(BoltGrade);
			double fu = Fu;
			double t = PlateThickness;
			bool inner = BoltPlacement == BoltPlacementKind.InnerRow;
			double alphaD = inner ? P1 / (3 * d0) - 0.25 : E1 / (3 * d0);
			double alphaB = Math.Min(Math.Min(alphaD, fub / fu), 1.0);
			double k1 = 2.5;
			if (E2 > 0) k1 = Math.Min(k1, 2.8 * E2 / d0 - 1.7);
			if (P2 > 0) k1 = Math.Min(k1, 1.4 * P2 / d0 - 1.7);
			k1 = Math.Max(k1, 0);
			double FbRd = k1 * alphaB * fu * d * t / GammaM2;
			if (inner)
				check.AddLine(string.Format("αd = p1/(3·d0) - 1/4 = {0:F0}/(3·{1:F0}) - 0.25 = {2:F3}", P1, d0, alphaD));
			else
				check.AddLine(string.Format("αd = e1/(3·d0) = {0:F0}/(3·{1:F0}) = {2:F3}", E1, d0, alphaD));
			check.AddLine(string.Format("αb = min(αd; fub/fu; 1) = min({0:F3}; {1:F0}/{2:F0}; 1) = {3:F3}", alphaD, fub, fu, alphaB));
			check.AddLine(string.Format("k1 = min(2.8·e2/d0 - 1.7; 1.4·p2/d0 - 1.7; 2.5) = {0:F3}", k1));
			check.AddResult(string.Format("Fb,Rd = k1·αb·fu·d·t/γM2 = {0:F3}·{1:F3}·{2:F0}·{3:F0}·{4:F1}/{5} = {6:F1} kN", k1, alphaB, fu, d, t, GammaM2, FbRd / 1000));
			return FbRd;
		}

		/// <summary>
		/// Net section of an angle connected through one leg (EN 1993-1-8 3.10.3): one bolt
		/// 2.0·(e2 - 0.5·d0)·t·fu/γM2, two bolts β2·Anet·fu/γM2, three or more β3·Anet·fu/γM2 (N).
		/// </summary>
		public double ComputeNetSectionResistance(EN1993_CalcCheck check, int bolts, double Anet)
		{
			double d0 = HoleDiameter(BoltDiameter());
			double fu = Fu;
			double t = PlateThickness;
			double NuRd;
			if (bolts <= 1)
			{
				NuRd = 2.0 * (E2 - 0.5 * d0) * t * fu / GammaM2;
				check.AddResult(string.Format("Nu,Rd = 2.0·(e2 - 0.5·d0)·t·fu/γM2 = 2.0·({0:F0} - 0.5·{1:F0})·{2:F1}·{3:F0}/{4} = {5:F1} kN", E2, d0, t, fu, GammaM2, NuRd / 1000));
				return NuRd;
			}
			// Table 3.8: β between p1 = 2.5·d0 and 5·d0, interpolated.
			double low = bolts == 2 ? 0.4 : 0.5;
			double r = (P1 / d0 - 2.5) / 2.5;
			double beta = low + (0.7 - low) * Math.Max(0, Math.Min(1, r));
			NuRd = beta * Anet * fu / GammaM2;
			check.AddLine(string.Format("p1 = {0:F0} mm = {1:F2}·d0 ⇒ β{2} = {3:F3}", P1, P1 / d0, bolts == 2 ? 2 : 3, beta));
			check.AddResult(string.Format("Nu,Rd = β{0}·Anet·fu/γM2 = {1:F3}·{2:F0}·{3:F0}/{4} = {5:F1} kN", bolts == 2 ? 2 : 3, beta, Anet, fu, GammaM2, NuRd / 1000));
			return NuRd;
		}

		/// <summary>
		/// α of a bolt row next to a stiffener or flange (EN 1993-1-8 Figure 6.11) from
		/// λ1 = m1/(m1 + e) and λ2 = m2/(m1 + e). The curves are taken as
		/// λ1,lim = 1.25/(α - 2.75), λ2,lim = α·λ1,lim/2 and, right of λ1,lim,
		/// λ2 = λ2,lim·(λ1,lim/λ1)^((α/√2)^1.785); α lies between 4.45 and 8.
		/// </summary>
		public double CalculateAlpha(double m1, double m2, double e, EN1993_CalcCheck check)
		{
			double lambda1 = m1 / (m1 + e);
			double lambda2 = m2 / (m1 + e);
			double lo = 4.45, hi = 8.0, alpha;
			if (!InsideAlphaCurve(lo, lambda1, lambda2)) alpha = lo;
			else if (InsideAlphaCurve(hi, lambda1, lambda2)) alpha = hi;
			else
			{
				for (int i = 0; i < 60; i++)
				{
					double mid = (lo + hi) / 2;
					if (InsideAlphaCurve(mid, lambda1, lambda2)) lo = mid; else hi = mid;
				}
				alpha = (lo + hi) / 2;
			}
			check.AddLine(string.Format("λ1 = m1/(m1 + e) = {0:F1}/({0:F1} + {1:F1}) = {2:F3}", m1, e, lambda1));
			check.AddLine(string.Format("λ2 = m2/(m1 + e) = {0:F1}/({1:F1} + {2:F1}) = {3:F3}", m2, m1, e, lambda2));
			check.AddResult(string.Format("α = {0:F2}", alpha));
			return alpha;
		}

		/// <summary>True when (λ1, λ2) lies on the origin side of the curve of α.</summary>
		static bool InsideAlphaCurve(double alpha, double lambda1, double lambda2)
		{
			double l1lim = 1.25 / (alpha - 2.75);
			double l2lim = alpha * l1lim / 2.0;
			if (lambda1 < l1lim) return true;
			double l2 = l2lim * Math.Pow(l1lim / lambda1, Math.Pow(alpha / Math.Sqrt(2.0), 1.785));
			return lambda2 < l2;
		}
		#endregion

		#region fillet welds (EN 1993-1-8 4.5.3.2)
		/// <summary>Stresses on the throat of the weld of a plate: σ⊥ (sigma_Ed), τ⊥ (sigmaz_Ed), τ∥ (tauz_Ed).</summary>
		public double sigma_Ed, sigmaz_Ed, tauz_Ed;

		/// <summary>Stresses on the throat of a weld: σ⊥ (X), τ⊥ (Y), τ∥ (Sum).</summary>
		public double WeldStressX, WeldStressY, WeldStressSum;

		/// <summary>Checks the weld of a plate by the directional method; records the check.</summary>
		public void CalcDesignEffectsOnPlate()
		{
			EN1993_CalcCheck check = new EN1993_CalcCheck();
			DirectionalMethod(check, sigma_Ed, sigmaz_Ed, tauz_Ed);
			Checks.Add(check);
		}

		/// <summary>Checks a weld by the directional method; records the check.</summary>
		public void CheckWelds()
		{
			EN1993_CalcCheck check = new EN1993_CalcCheck();
			DirectionalMethod(check, WeldStressX, WeldStressY, WeldStressSum);
			Checks.Add(check);
		}

		/// <summary>
		/// √(σ⊥² + 3·(τ⊥² + τ∥²)) ≤ fu/(βw·γM2) and σ⊥ ≤ 0.9·fu/γM2, with fu and βw of the
		/// weaker part joined (the current grade).
		/// </summary>
		void DirectionalMethod(EN1993_CalcCheck check, double sigmaPerp, double tauPerp, double tauPar)
		{
			sigmaPerp = Math.Abs(sigmaPerp);
			tauPerp = Math.Abs(tauPerp);
			tauPar = Math.Abs(tauPar);
			double fu = f_u(steelGrade, 0);
			double betaW = BetaW;
			double comparison = Math.Sqrt(sigmaPerp * sigmaPerp + 3 * (tauPerp * tauPerp + tauPar * tauPar));
			double limit1 = fu / (betaW * GammaM2);
			double limit2 = 0.9 * fu / GammaM2;
			check.AddLine(string.Format("{0}: fu = {1:F0} N/mm²; βw = {2}; γM2 = {3}", steelGrade, fu, betaW, GammaM2));
			check.AddLine(string.Format("σ⊥ = {0:F1} N/mm²; τ⊥ = {1:F1} N/mm²; τ∥ = {2:F1} N/mm²", sigmaPerp, tauPerp, tauPar));
			double uc1 = comparison / limit1;
			check.AddResult(string.Format("√(σ⊥² + 3·(τ⊥² + τ∥²)) = {0:F1} ≤ fu/(βw·γM2) = {1:F1} N/mm² ⇒ UC = {2:F3} {3}", comparison, limit1, uc1, Verdict(uc1)), Status(uc1));
			double uc2 = sigmaPerp / limit2;
			check.AddResult(string.Format("σ⊥ = {0:F1} ≤ 0.9·fu/γM2 = {1:F1} N/mm² ⇒ UC = {2:F3} {3}", sigmaPerp, limit2, uc2, Verdict(uc2)), Status(uc2));
			check.SetUnity(uc1, string.Format("√(σ⊥² + 3·(τ⊥² + τ∥²)) / (fu/(βw·γM2)) = {0:F3}", uc1));
			check.SetUnity(uc2, string.Format("σ⊥ / (0.9·fu/γM2) = {0:F3}", uc2));
		}
		#endregion
	}
}
