/*
 * Builds steel section properties from a section record and runs the member checks, recording each
 * step as an EN1993_CalcCheck added to Checks. Init_ImperfectionFactor picks a section kind from
 * the name prefix and the positive dimensions, fills sizes from the record or from numbers in the
 * name, computes properties through ComputeProperties, and stores the result in the section field.
 * Check_Steel_Section reads that field together with the engine's steelGrade, E, G, GammaM0 and
 * GammaM1. It then runs, in order, classification, effective class 4 properties, cross-section
 * resistance, flexural buckling, lateral-torsional buckling and the Annex B interaction.
 * Init_ImperfectionFactor must run first; until it does, the check returns without recording
 * anything.
 */
using System;
using System.Collections.Generic;
using EN1993Library;

namespace ConcreteDesign
{
	/// <summary>
	/// Member checks of the steel engine (EN 1993-1-1): section properties, classification
	/// (5.5, Table 5.2), effective section of class 4 parts (EN 1993-1-5 4.4), cross-section
	/// resistance (6.2), flexural buckling (6.3.1), lateral-torsional buckling (6.3.2) and
	/// bending with compression (6.3.3, Annex B).
	/// </summary>
	public partial class CalcEngine
	{
		/// <summary>
		/// The kind selects the property formulas in ComputeProperties and the classification and
		/// buckling-curve branches; Given means only the record's area, inertia and moduli are
		/// used.
		/// </summary>
		enum SectionKind2 { ISection, Rhs, Chs, Channel, Angle, Solid, Given }

		/// <summary>Properties of the member's section in mm, mm², mm³, mm⁴, mm⁶.</summary>
		class SteelSection
		{
			public SectionKind2 Kind;
			public string Name = "";
			public bool Welded;
			public double h, b, tf, tw, r;
			/// <summary>
			/// Filled by ComputeProperties. For angles, Iz holds the minor principal inertia Iv
			/// rather than the inertia about the z axis, so z-buckling uses the weakest axis.
			/// </summary>
			public double A, Iy, Iz, Wely, Welz, Wply, Wplz, It, Iw, Avz, Avy;
			/// <summary>Compressed widths c of the flange (outstand for I, internal for RHS) and web.</summary>
			public double cFlange, cWeb;
			/// <summary>
			/// Passed with the grade when the yield strength is fetched, so the thickest plate sets
			/// fy.
			/// </summary>
			public double MaxThickness => Math.Max(tf, tw);
		}

		/// <summary>
		/// Null until Init_ImperfectionFactor has run; Check_Steel_Section returns early while it
		/// is null.
		/// </summary>
		SteelSection section;

		/// <summary>
		/// Takes the member's section: its kind from the name (IPE/HE.. I-sections, RHS/SHS,
		/// CHS), its sizes from the record (or from the name, "RHS 100x100x6.3"), and works out
		/// the properties the checks need.
		/// </summary>
		public void Init_ImperfectionFactor(SectionData data)
		{
			SteelSection s = new SteelSection();
			s.Name = data.Description ?? "";
			// Upper-casing and trimming let the prefix tests below match "rhs 100x100x6.3" as well
			// as "RHS 100x100x6.3".
			string name = s.Name.ToUpperInvariant().Trim();
			s.h = data.Height;
			s.b = data.Width1;
			s.tf = data.FlangeThickness1;
			s.tw = data.WebThickness;
			s.r = data.Radius1;
			// These numbers are used only where the record gives no positive height.
			List<double> sizes = NumbersOf(name);
			// Prefixes are tested in order and the first match wins: hollow sections, then angles,
			// then channels, then I-sections by dimensions alone.
			if (StartsWithAny(name, "RHS", "SHS", "HFRHS", "CFRHS", "HFSHS", "CFSHS", "KOKER", "K "))
			{
				s.Kind = SectionKind2.Rhs;
				// "RHS 120x80x5" gives h = 120, b = 80 and t = 5 mm; the record's own sizes are
				// kept whenever its height is positive.
				if (s.h <= 0 && sizes.Count >= 3) { s.h = sizes[0]; s.b = sizes[1]; s.tf = sizes[2]; }
				if (s.tf <= 0) s.tf = s.tw;
				if (s.b <= 0) s.b = s.h;
				// Hollow sections have one wall thickness, so the same value goes into tf and tw
				// for the later c/t and area formulas.
				s.tw = s.tf;
			}
			else if (StartsWithAny(name, "CHS", "HFCHS", "CFCHS", "BUIS", "RO "))
			{
				s.Kind = SectionKind2.Chs;
				// "CHS 168.3X5" gives d = 168.3 and t = 5; the 'X' separator is not a digit, so it
				// splits the numbers.
				if (s.h <= 0 && sizes.Count >= 2) { s.h = sizes[0]; s.tf = sizes[1]; }
				if (s.tf <= 0) s.tf = s.tw;
				s.b = s.h;
				s.tw = s.tf;
			}
			else if (StartsWithAny(name, "L") && (s.h > 0 || sizes.Count >= 2))
			{
				s.Kind = SectionKind2.Angle;
				// The branch is entered only when h > 0 or there are at least two numbers, so
				// sizes[0] exists here. "L 100X50X8" gives h = 100, b = 50, t = 8, while "L 80X8"
				// gives equal legs h = b = 80, t = 8.
				if (s.h <= 0) { s.h = sizes[0]; s.b = sizes.Count >= 3 ? sizes[1] : sizes[0]; s.tf = sizes[sizes.Count - 1]; }
				if (s.tf <= 0) s.tf = s.tw;
				if (s.b <= 0) s.b = s.h;
				s.tw = s.tf;
			}
			else if ((StartsWithAny(name, "U", "PFC") && !StartsWithAny(name, "UB", "UC")) && s.h > 0 && s.b > 0 && s.tf > 0 && s.tw > 0)
				s.Kind = SectionKind2.Channel;
			else if (s.h > 0 && s.b > 0 && s.tf > 0 && s.tw > 0)
			{
				s.Kind = SectionKind2.ISection;
				// Rolled sections have root fillets; a section without them is taken as welded.
				s.Welded = s.r <= 0;
			}
			else if (s.h > 0 && s.b > 0)
				s.Kind = SectionKind2.Solid;
			else
				s.Kind = SectionKind2.Given;
			// ComputeProperties can overwrite h and b (Given) or tf and tw (Solid), so the section
			// is stored only after it returns.
			ComputeProperties(s, data);
			section = s;
		}

		/// <summary>
		/// Gives false for an empty prefix list.
		/// </summary>
		static bool StartsWithAny(string s, params string[] prefixes)
		{
			foreach (string p in prefixes)
				if (s.StartsWith(p)) return true;
			return false;
		}

		/// <summary>The numbers in a profile name: "RHS 100x100x6.3" gives 100, 100, 6.3.</summary>
		static List<double> NumbersOf(string name)
		{
			List<double> list = new List<double>();
			string current = "";
			// The trailing space forces the final number to be flushed.
			foreach (char c in name + " ")
			{
				// A dot or comma continues a number only after a digit has started it, so a
				// leading '.' is ignored. A comma is stored as a dot, so "6,3" reads as 6.3.
				if (char.IsDigit(c) || (c == '.' || c == ',') && current.Length > 0)
					current += c == ',' ? '.' : c;
				else if (current.Length > 0)
				{
					double v;
					// A token such as "1.2.3" fails to parse and is dropped rather than throwing.
					if (double.TryParse(current, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out v))
						list.Add(v);
					current = "";
				}
			}
			return list;
		}

		static void ComputeProperties(SteelSection s, SectionData data)
		{
			double h = s.h, b = s.b, tf = s.tf, tw = s.tw, r = s.r;
			switch (s.Kind)
			{
				case SectionKind2.ISection:
				{
					// Root fillets: four spandrels of (1 - π/4)·r² with centroid 0.2234·r from the corner.
					double af = (1 - Math.PI / 4) * r * r;
					double zf = h / 2 - tf - 0.2234 * r;
					double yf = tw / 2 + 0.2234 * r;
					double hw = h - 2 * tf;
					s.A = 2 * b * tf + hw * tw + 4 * af;
					// Iy is the outer rectangle minus the two voids beside the web, plus the
					// fillets by parallel axis only; the fillets' own inertia is neglected.
					s.Iy = (b * h * h * h - (b - tw) * hw * hw * hw) / 12 + 4 * af * zf * zf;
					s.Iz = (2 * tf * b * b * b + hw * tw * tw * tw) / 12 + 4 * af * yf * yf;
					// Plastic modulus: flanges at lever arm h - tf, each web half at hw/4, and the
					// fillets at zf.
					s.Wply = b * tf * (h - tf) + tw * hw * hw / 4 + 4 * af * zf;
					s.Wplz = tf * b * b / 2 + hw * tw * tw / 4 + 4 * af * yf;
					// Open thin-walled torsion constant Σ b·t³/3, without any fillet contribution.
					s.It = (2 * b * tf * tf * tf + (h - tf) * tw * tw * tw) / 3;
					// Warping constant of a doubly symmetric I, taking Iz over the distance
					// between flange centroids (h - tf).
					s.Iw = s.Iz * (h - tf) * (h - tf) / 4;
					// For rolled sections the shear area is A - 2btf + (tw + 2r)tf, but never less
					// than hw·tw. Welded sections use hw·tw alone.
					s.Avz = s.Welded ? hw * tw : Math.Max(s.A - 2 * b * tf + (tw + 2 * r) * tf, hw * tw);
					s.Avy = s.A - hw * tw;
					// The flange outstand is measured from the end of the root fillet, so it is
					// half of b minus tw and both fillets.
					s.cFlange = (b - tw - 2 * r) / 2;
					s.cWeb = hw - 2 * r;
					break;
				}
				case SectionKind2.Rhs:
				{
					// Hot-finished corners (EN 10210-2): outer radius 1.5·t, inner radius t.
					double t = tf, ro = 1.5 * t, ri = t;
					double ao = (1 - Math.PI / 4) * ro * ro, ai = (1 - Math.PI / 4) * ri * ri;
					double zo = h / 2 - 0.2234 * ro, zi = h / 2 - t - 0.2234 * ri;
					double yo = b / 2 - 0.2234 * ro, yi = b / 2 - t - 0.2234 * ri;
					double hi = h - 2 * t, bi = b - 2 * t;
					// The outer rectangle loses its corner spandrels of radius ro. The inner void
					// loses spandrels of radius ri, and these are added back as steel.
					s.A = b * h - bi * hi - 4 * ao + 4 * ai;
					s.Iy = (b * h * h * h - bi * hi * hi * hi) / 12 - 4 * ao * zo * zo + 4 * ai * zi * zi;
					s.Iz = (h * b * b * b - hi * bi * bi * bi) / 12 - 4 * ao * yo * yo + 4 * ai * yi * yi;
					s.Wply = (b * h * h - bi * hi * hi) / 4 - 4 * ao * zo + 4 * ai * zi;
					s.Wplz = (h * b * b - hi * bi * bi) / 4 - 4 * ao * yo + 4 * ai * yi;
					double rc = (ro + ri) / 2;
					// Ah and p are the area enclosed by the wall midline and its perimeter, with
					// corners rounded at the mean radius rc.
					double Ah = (b - t) * (h - t) - rc * rc * (4 - Math.PI);
					double p = 2 * ((b - t) + (h - t)) - 2 * rc * (4 - Math.PI);
					// St Venant part t³p/3 plus the closed-cell term, which simplifies to
					// 4·Ah²·t/p.
					s.It = t * t * t * p / 3 + 2 * (2 * Ah * t / p) * Ah;
					s.Iw = 0;
					// The shear area is split in proportion to the side depths; for a square tube
					// each direction gets A/2.
					s.Avz = s.A * h / (b + h);
					s.Avy = s.A * b / (b + h);
					// The flat width c of each wall is taken as the outer width less three
					// thicknesses.
					s.cFlange = b - 3 * t;
					s.cWeb = h - 3 * t;
					break;
				}
				case SectionKind2.Chs:
				{
					double d = h, t = tf, di = d - 2 * t;
					s.A = Math.PI / 4 * (d * d - di * di);
					s.Iy = s.Iz = Math.PI / 64 * (Math.Pow(d, 4) - Math.Pow(di, 4));
					s.Wply = s.Wplz = (d * d * d - di * di * di) / 6;
					// For a circular tube the torsion constant equals the polar moment 2·I.
					s.It = 2 * s.Iy;
					s.Iw = 0;
					s.Avz = s.Avy = 2 * s.A / Math.PI;
					// c is set to the diameter; CHS classification uses d/t directly and does not
					// read these fields.
					s.cFlange = s.cWeb = d;
					break;
				}
				case SectionKind2.Channel:
				{
					double hw = h - 2 * tf;
					s.A = 2 * b * tf + hw * tw;
					s.Iy = (b * h * h * h - (b - tw) * hw * hw * hw) / 12;
					// Centroid measured from the back of the web.
					double yc = (b * b * tf + hw * tw * tw / 2) / s.A;
					// Iz about the back of the web, moved to the centroid by subtracting A·yc².
					s.Iz = 2 * tf * b * b * b / 3 + hw * tw * tw * tw / 3 - s.A * yc * yc;
					s.Wply = b * tf * (h - tf) + tw * hw * hw / 4;
					// Plastic neutral axis parallel to the web, halving the area.
					double yp = s.A / (2 * h);
					// For h = 200, b = 75, tf = 11.5, tw = 8.5: A = 3229.5 and yp = 3229.5/400 =
					// 8.07 ≤ tw, so the plastic axis lies inside the web.
					if (yp <= tw)
						s.Wplz = h * (yp * yp + (tw - yp) * (tw - yp)) / 2 + 2 * tf * (b - tw) * ((tw + b) / 2 - yp);
					else
					{
						// Otherwise the whole web area h·tw lies on one side, and the rest of half
						// the area comes from both flanges, which give 2·tf per unit width.
						yp = tw + (s.A / 2 - h * tw) / (2 * tf);
						s.Wplz = h * tw * (yp - tw / 2) + tf * ((yp - tw) * (yp - tw) + (b - yp) * (b - yp));
					}
					s.It = (2 * b * tf * tf * tf + hw * tw * tw * tw) / 3;
					double hm = h - tf, bm = b - tw / 2;
					// Channel warping constant from the midline depth hm and flange width bm.
					s.Iw = tf * bm * bm * bm * hm * hm / 12 * (3 * bm * tf + 2 * hm * tw) / (6 * bm * tf + hm * tw);
					s.Avz = Math.Max(s.A - 2 * b * tf + (tw + r) * tf, hw * tw);
					s.Avy = 2 * b * tf;
					s.cFlange = b - tw - r;
					s.cWeb = hw - 2 * r;
					// Channels set their own elastic moduli and return, skipping the symmetric
					// 2I/h formulas at the end. Welz is taken to the flange tips at distance b -
					// yc.
					s.Wely = 2 * s.Iy / h;
					s.Welz = s.Iz / (b - yc);
					return;
				}
				case SectionKind2.Angle:
				{
					// Legs h (along z) and b (along y) of thickness t; z-buckling about the minor
					// principal axis v.
					double t = tf;
					s.A = t * (h + b - t);
					// Centroid measured from the heel: zc along leg h and yc along leg b.
					double zc = (h * t * h / 2 + (b - t) * t * t / 2) / s.A;
					double yc = (b * t * b / 2 + (h - t) * t * t / 2) / s.A;
					double Iy = t * h * h * h / 3 + (b - t) * t * t * t / 3 - s.A * zc * zc;
					double Iz = t * b * b * b / 3 + (h - t) * t * t * t / 3 - s.A * yc * yc;
					// Product of inertia, from each leg's area times its centroid coordinates,
					// moved to the section centroid.
					double Iyz = t * h * (t / 2) * (h / 2) + (b - t) * t * ((b + t) / 2) * (t / 2) - s.A * yc * zc;
					// Minor principal inertia from Mohr's circle: the mean of Iy and Iz minus the
					// radius.
					double Iv = (Iy + Iz) / 2 - Math.Sqrt(Math.Pow((Iy - Iz) / 2, 2) + Iyz * Iyz);
					s.Iy = Iy;
					s.Iz = Iv;
					s.Wely = Iy / (h - zc);
					s.Welz = Iz / (b - yc);
					// Plastic moduli are set to the elastic ones; angles are classified only as 3
					// or 4 later, so only Wel or Weff are used.
					s.Wply = s.Wely;
					s.Wplz = s.Welz;
					s.It = t * t * t * (h + b - t) / 3;
					s.Iw = 0;
					s.Avz = h * t;
					s.Avy = b * t;
					s.cFlange = b;
					s.cWeb = h;
					return;
				}
				case SectionKind2.Solid:
				{
					s.A = b * h;
					s.Iy = b * h * h * h / 12;
					s.Iz = h * b * b * b / 12;
					s.Wply = b * h * h / 4;
					s.Wplz = h * b * b / 4;
					double small = Math.Min(b, h), large = Math.Max(b, h);
					// Approximate torsion constant of a rectangle, based on the short side.
					s.It = large * small * small * small * (1.0 / 3 - 0.21 * small / large * (1 - Math.Pow(small / large, 4) / 12));
					s.Avz = s.Avy = s.A;
					// Both thicknesses are set to the short side, so MaxThickness fetches fy for
					// the full solid bar.
					s.tf = s.tw = small;
					break;
				}
				default:
				{
					// Only the catalogue values are known: the section is checked elastically.
					s.A = data.Area;
					s.Iy = s.Iz = data.Inertia;
					// Without a height, h is recovered from W = 2I/h as h = 2I/W. The 1e-9 floor
					// keeps the division finite.
					s.h = data.Height > 0 ? data.Height : 2 * data.Inertia / Math.Max(data.TopSectionModulus, 1e-9);
					s.b = s.h;
					// The smaller of the positive catalogue moduli is used; a modulus of zero or
					// less is ignored by mapping it to double.MaxValue.
					s.Wply = s.Wplz = Math.Min(data.TopSectionModulus > 0 ? data.TopSectionModulus : double.MaxValue,
						data.BottomSectionModulus > 0 ? data.BottomSectionModulus : double.MaxValue);
					s.Avz = s.Avy = s.A / 2;
					s.It = 0;
					s.Iw = 0;
					break;
				}
			}
			// Symmetric elastic moduli for the I, RHS, CHS, Solid and Given kinds; Channel and
			// Angle returned earlier with their own values.
			s.Wely = s.h > 0 ? 2 * s.Iy / s.h : 0;
			s.Welz = s.b > 0 ? 2 * s.Iz / s.b : 0;
			// A Given section is checked with its catalogue modulus for both axes, in elastic and
			// plastic use alike.
			if (s.Kind == SectionKind2.Given) { s.Wely = s.Welz = s.Wply; }
		}

		#region classification (Table 5.2)
		/// <summary>Class of a compressed internal part under α (plastic) and ψ (elastic).</summary>
		static int InternalClass(double ct, double eps, double alpha, double psi)
		{
			// Pure compression (α = 1, ψ = 1) gives limits 33ε, 38ε and 42ε. Pure bending (α =
			// 0.5, ψ = -1) gives 72ε, 83ε and 124ε, with the last from the ψ ≤ -1 branch.
			double l1 = alpha > 0.5 ? 396 * eps / (13 * alpha - 1) : 36 * eps / alpha;
			double l2 = alpha > 0.5 ? 456 * eps / (13 * alpha - 1) : 41.5 * eps / alpha;
			double l3 = psi > -1 ? 42 * eps / (0.67 + 0.33 * psi) : 62 * eps * (1 - psi) * Math.Sqrt(-psi);
			return ct <= l1 ? 1 : ct <= l2 ? 2 : ct <= l3 ? 3 : 4;
		}

		/// <summary>Class of a compressed outstand flange (9ε, 10ε, 14ε).</summary>
		static int OutstandClass(double ct, double eps)
		{
			return ct <= 9 * eps ? 1 : ct <= 10 * eps ? 2 : ct <= 14 * eps ? 3 : 4;
		}

		/// <summary>Reduction ρ of a class 4 part (EN 1993-1-5 4.4).</summary>
		static double Rho(double ct, double eps, bool outstand, double psi)
		{
			// kσ is 0.43 for an outstand in uniform compression. For an internal part it comes
			// from ψ; ψ = 1 gives 8.2/2.05 = 4.0.
			double ksigma = outstand ? 0.43 : (psi >= 0 ? 8.2 / (1.05 + psi) : psi > -1 ? 7.81 - 6.29 * psi + 9.78 * psi * psi : 5.98 * (1 - psi) * (1 - psi));
			double lp = ct / (28.4 * eps * Math.Sqrt(ksigma));
			// Outstands are reduced only above λp = 0.748. Internal parts are reduced above 0.5 +
			// √(0.085 - 0.055ψ), which is 0.673 at ψ = 1. Example: internal, ψ = 1, c/t = 50, ε =
			// 1 gives λp = 0.880 and ρ = (0.880 - 0.22)/0.774 = 0.852.
			double rho = outstand
				? (lp > 0.748 ? (lp - 0.188) / (lp * lp) : 1.0)
				: (lp > 0.5 + Math.Sqrt(0.085 - 0.055 * psi) ? (lp - 0.055 * (3 + psi)) / (lp * lp) : 1.0);
			return Math.Min(rho, 1.0);
		}
		#endregion

		/// <summary>
		/// Checks a member of the section set by Init_ImperfectionFactor and the grade set by
		/// Init_Steel. N in N (negative is compression); moments in N·mm and shear in N at end 1,
		/// end 2 and midspan; the moment at zero shear; buckling lengths in mm; the height of the
		/// load above the shear centre zg (mm), the load q (N/mm), the member length and the
		/// length between lateral restraints (mm), and the sway mode. The moment diagrams are
		/// taken as the parabolas through the end and midspan moments. Records the checks.
		/// </summary>
		public void Check_Steel_Section(double N, double My1, double My2, double MyM, double MyZ,
			double Vz1, double Vz2, double Lcr_y, double Mz1, double Mz2, double MzM, double Vy1, double Vy2, double Lcr_z,
			double zg, double q, int length, int lengthLT, BucklingMode mode)
		{
			SteelSection s = section;
			if (s == null) return;
			double L = length;
			double fy = f_y(DefaultNA, steelGrade, s.MaxThickness);
			// For fy = 355, ε = √(235/355) = 0.814.
			double eps = Math.Sqrt(235.0 / fy);
			double Nc = -N; // compression positive
			// Moment diagrams through both ends and midspan: M(0) = M1, M(L) = -M2 (end moments).
			double[] my = { My1, MyM, -My2 };
			double[] mz = { Mz1, MzM, -Mz2 };
			// The moment at zero shear is included, so a peak missed by the parabola still
			// governs.
			double MyMax = Math.Max(MaxOnParabola(my), Math.Abs(MyZ));
			double MzMax = MaxOnParabola(mz);
			double VzMax = Math.Max(Math.Abs(Vz1), Math.Abs(Vz2));
			double VyMax = Math.Max(Math.Abs(Vy1), Math.Abs(Vy2));

			#region section and material
			EN1993_CalcCheck info = new EN1993_CalcCheck();
			info.AddResult(string.Format("{0}; {1}: fy = {2:F0} N/mm² (t = {3:F1} mm); ε = √(235/fy) = {4:F3}", s.Name, steelGrade, fy, s.MaxThickness, eps));
			info.AddLine(string.Format("A = {0:F0} mm²; Iy = {1:E3} mm⁴; Iz = {2:E3} mm⁴", s.A, s.Iy, s.Iz));
			info.AddLine(string.Format("Wel,y = {0:E3} mm³; Wpl,y = {1:E3} mm³; Wel,z = {2:E3} mm³; Wpl,z = {3:E3} mm³", s.Wely, s.Wply, s.Welz, s.Wplz));
			info.AddLine(string.Format("It = {0:E3} mm⁴; Iw = {1:E3} mm⁶; Av,z = {2:F0} mm²; Av,y = {3:F0} mm²", s.It, s.Iw, s.Avz, s.Avy));
			info.AddLine(string.Format("γM0 = {0}; γM1 = {1}; E = {2:F0} N/mm²; G = {3:F0} N/mm²", GammaM0, GammaM1, E, G));
			Checks.Add(info);
			#endregion

			#region classification
			EN1993_CalcCheck cls = new EN1993_CalcCheck();
			int sectionClass = 1;
			double rhoF = 1;
			// Plate-by-plate classification applies only to the I, RHS and channel kinds; the
			// other kinds get their class in the branches below.
			if (s.Kind == SectionKind2.ISection || s.Kind == SectionKind2.Rhs || s.Kind == SectionKind2.Channel)
			{
				double cw = s.cWeb, tw = s.tw;
				// Plastic: part α of the web in compression; elastic: stress ratio ψ over the web.
				double alpha, psi;
				if (MyMax < 1e-6)
				{
					// Without bending, the web is fully compressed (α = 1) or, under tension or no
					// axial force, α = 0, which leads to class 1.
					alpha = Nc > 0 ? 1.0 : 0.0;
					psi = 1.0;
				}
				else
				{
					double webs = s.Kind == SectionKind2.Rhs ? 2 : 1;
					// The plastic neutral axis moves by the web strip needed to carry Nc. Nc = 0
					// gives α = 0.5; Nc equal to the full web squash load gives 1. The result is
					// clamped to [0, 1].
					alpha = Math.Max(0.0, Math.Min(1.0, 0.5 + Nc / (2 * cw * tw * webs * fy)));
					// Elastic stresses at the web edges, from uniform compression plus bending at
					// distance c/2 from the axis.
					double sN = Nc / s.A, sM = MyMax * (cw / 2) / s.Iy;
					// Pure bending gives ψ = (0 - sM)/(0 + sM) = -1.
					psi = (sN - sM) / (sN + sM);
					// When tension outweighs the bending stress the ratio is meaningless, so ψ
					// falls back to 1.
					if (sN + sM <= 0) psi = 1.0;
				}
				// The floors keep 36ε/α finite and keep ψ within the range used for the ψ ≤ -1
				// limit.
				int webClass = alpha <= 0 ? 1 : InternalClass(cw / tw, eps, Math.Max(alpha, 1e-6), Math.Max(psi, -3));
				int flangeClass = (Nc > 0 || MyMax > 1e-6)
					? (s.Kind != SectionKind2.Rhs ? OutstandClass(s.cFlange / s.tf, eps) : InternalClass(s.cFlange / s.tf, eps, 1.0, 1.0))
					: 1;
				sectionClass = Math.Max(webClass, flangeClass);
				cls.AddLine(string.Format("{0}: c/t = {1:F1}/{2:F1} = {3:F2}; ε = {4:F3}", s.Kind != SectionKind2.Rhs ? "flange (outstand)" : "flange", s.cFlange, s.tf, s.cFlange / s.tf, eps));
				cls.AddLine(string.Format("web: c/t = {0:F1}/{1:F1} = {2:F2}; α = {3:F3}; ψ = {4:F3}", cw, tw, cw / tw, alpha, psi));
				cls.AddLine(string.Format("flange class {0}; web class {1}", flangeClass, webClass));
				// rhoF is used later when the class 4 bending modulus removes flange area.
				if (flangeClass == 4) rhoF = Rho(s.cFlange / s.tf, eps, s.Kind != SectionKind2.Rhs, 1.0);
			}
			else if (s.Kind == SectionKind2.Chs)
			{
				double dt = s.h / s.tf;
				// For CHS 168.3×5 with fy = 355: d/t = 33.7 and 50ε² = 33.1, so the section is
				// class 2.
				sectionClass = dt <= 50 * eps * eps ? 1 : dt <= 70 * eps * eps ? 2 : dt <= 90 * eps * eps ? 3 : 4;
				cls.AddLine(string.Format("d/t = {0:F1}/{1:F1} = {2:F1}; 50ε² = {3:F1}; 70ε² = {4:F1}; 90ε² = {5:F1}", s.h, s.tf, dt, 50 * eps * eps, 70 * eps * eps, 90 * eps * eps));
			}
			else if (s.Kind == SectionKind2.Angle)
			{
				// Angles (Table 5.2 sheet 3): class 3 when h/t ≤ 15ε and (b + h)/(2t) ≤ 11.5ε.
				bool class3 = s.h / s.tf <= 15 * eps && (s.b + s.h) / (2 * s.tf) <= 11.5 * eps;
				sectionClass = class3 ? 3 : 4;
				cls.AddLine(string.Format("h/t = {0:F2} (15ε = {1:F2}); (b + h)/(2t) = {2:F2} (11.5ε = {3:F2})", s.h / s.tf, 15 * eps, (s.b + s.h) / (2 * s.tf), 11.5 * eps));
			}
			else if (s.Kind == SectionKind2.Given)
				sectionClass = 3;
			cls.AddResult(string.Format("{0} ⇒ class {1} (EN 1993-1-1 Table 5.2)", s.Name, sectionClass));
			Checks.Add(cls);

			// Effective properties of class 4 parts (EN 1993-1-5 4.4).
			double Aeff = s.A, Weffy = s.Wely;
			if (sectionClass == 4 && s.Kind == SectionKind2.Angle)
			{
				// Both legs are treated as outstands in uniform compression.
				double rhoH = Rho(s.h / s.tf, eps, true, 1.0), rhoB = Rho(s.b / s.tf, eps, true, 1.0);
				Aeff = s.A - (1 - rhoH) * s.h * s.tf - (1 - rhoB) * s.b * s.tf;
				Weffy = s.Wely * Math.Min(rhoH, rhoB);
				cls.AddLine(string.Format("Aeff = {0:F0} mm² (ρ = {1:F3}; {2:F3})", Aeff, rhoH, rhoB));
			}
			if (sectionClass == 4 && (s.Kind == SectionKind2.ISection || s.Kind == SectionKind2.Rhs || s.Kind == SectionKind2.Channel))
			{
				// An I-section has four flange outstands; the RHS and channel count two flange
				// parts here.
				int flanges = s.Kind == SectionKind2.ISection ? 4 : 2;
				int webs = s.Kind == SectionKind2.Rhs ? 2 : 1;
				double rhoFc = Rho(s.cFlange / s.tf, eps, s.Kind != SectionKind2.Rhs, 1.0);
				double rhoWc = Rho(s.cWeb / s.tw, eps, false, 1.0);
				// Aeff under uniform compression removes (1 - ρ) of every c·t plate.
				Aeff = s.A - flanges * (1 - rhoFc) * s.cFlange * s.tf - webs * (1 - rhoWc) * s.cWeb * s.tw;
				// Bending about y: the compression flange loses (1 - ρ)·c, the web loses a strip in
				// its compression zone between be1 = 0.4·beff and be2 = 0.6·beff (ψ = -1).
				double rhoWb = Rho(s.cWeb / s.tw, eps, false, -1.0);
				double bc = s.cWeb / 2, beff = rhoWb * bc;
				double lostF = (flanges / 2) * (1 - rhoF) * s.cFlange * s.tf;
				double zF = s.h / 2 - s.tf / 2;
				double lostW = webs * (bc - beff) * s.tw;
				// Position of the removed web strip from the axis: the edge of the compression
				// zone, less be1 = 0.4·beff, less half the strip.
				double zW = s.cWeb / 2 - 0.4 * beff - (bc - beff) / 2;
				double A1 = s.A - lostF - lostW;
				// Removing area on the compression side shifts the centroid away from it, so zc
				// takes the opposite sign.
				double zc = -(lostF * zF + lostW * zW) / A1;
				// Iy loses the removed areas by parallel axis and the strip's own inertia, then is
				// moved to the new centroid.
				double I1 = s.Iy - lostF * zF * zF - lostW * zW * zW - webs * s.tw * Math.Pow(bc - beff, 3) / 12 - A1 * zc * zc;
				// The modulus is taken to the farther fibre, h/2 + |zc|.
				Weffy = I1 / (s.h / 2 + Math.Abs(zc));
				cls.AddLine(string.Format("Aeff = {0:F0} mm² (ρ flange = {1:F3}; ρ web = {2:F3}); Weff,y = {3:E3} mm³", Aeff, rhoFc, rhoWc, Weffy));
			}
			#endregion

			double Wy = sectionClass <= 2 ? s.Wply : sectionClass == 3 ? s.Wely : Weffy;
			// Minor-axis bending in class 4 uses the elastic modulus without reduction.
			double Wz = sectionClass <= 2 ? s.Wplz : s.Welz;
			double Aclass = sectionClass == 4 ? Aeff : s.A;

			#region cross-section resistance (6.2)
			EN1993_CalcCheck cs = new EN1993_CalcCheck();
			// Tension always uses the gross area; only compression uses Aeff in class 4.
			double NRd = (Nc > 0 ? Aclass : s.A) * fy / GammaM0;
			double MyRd = Wy * fy / GammaM0;
			double MzRd = Wz * fy / GammaM0;

			// Shear (6.2.6); above half the plastic shear resistance the yield strength of the shear
			// area is reduced by ρ = (2·VEd/Vpl,Rd - 1)² (6.2.8).
			double VzRd = s.Avz * fy / Math.Sqrt(3) / GammaM0;
			double VyRd = s.Avy * fy / Math.Sqrt(3) / GammaM0;
			// VEd = 0.75·Vpl,Rd gives ρ = (1.5 - 1)² = 0.25; at or below half the resistance ρ
			// stays 0.
			double rhoVz = VzMax > 0.5 * VzRd ? Math.Pow(2 * VzMax / VzRd - 1, 2) : 0;
			double rhoVy = VyMax > 0.5 * VyRd ? Math.Pow(2 * VyMax / VyRd - 1, 2) : 0;
			double Aw = (s.h - 2 * s.tf) * s.tw;
			// Class 1–2 I-sections reduce Wpl by ρ·Aw²/(4tw), capped at MyRd. Other cases reduce
			// MyRd in proportion to ρ·Av/A.
			double MyRdV = s.Kind == SectionKind2.ISection && sectionClass <= 2
				? Math.Min((s.Wply - rhoVz * Aw * Aw / (4 * s.tw)) * fy / GammaM0, MyRd)
				: MyRd * (1 - rhoVz * s.Avz / s.A);
			double MzRdV = MzRd * (1 - rhoVy * s.Avy / s.A);
			// The axial line is written only for a nonzero force, so pure bending records no N
			// check.
			if (Math.Abs(N) > 0)
			{
				cs.AddLine(string.Format("{0} = {1}·fy/γM0 = {2:F0}·{3:F0}/{4} = {5:F1} kN", Nc > 0 ? "Nc,Rd" : "Nt,Rd", sectionClass == 4 && Nc > 0 ? "Aeff" : "A", Nc > 0 ? Aclass : s.A, fy, GammaM0, NRd / 1000));
				Unity(cs, Nc > 0 ? "NEd/Nc,Rd" : "NEd/Nt,Rd", N / 1000, NRd / 1000, "kN");
			}
			if (MyMax > 0)
			{
				cs.AddLine(string.Format("My,Rd = W{0},y·fy/γM0 = {1:E3}·{2:F0}/{3} = {4:F1} kNm", sectionClass <= 2 ? "pl" : sectionClass == 3 ? "el" : "eff", Wy, fy, GammaM0, MyRd / 1e6));
				if (rhoVz > 0)
					cs.AddLine(string.Format("My,V,Rd = {0:F1} kNm (ρ = {1:F3})", MyRdV / 1e6, rhoVz));
				Unity(cs, rhoVz > 0 ? "My,Ed/My,V,Rd" : "My,Ed/My,Rd", MyMax / 1e6, MyRdV / 1e6, "kNm");
			}
			if (MzMax > 0)
			{
				cs.AddLine(string.Format("Mz,Rd = W{0},z·fy/γM0 = {1:E3}·{2:F0}/{3} = {4:F1} kNm", sectionClass <= 2 ? "pl" : "el", Wz, fy, GammaM0, MzRd / 1e6));
				if (rhoVy > 0)
					cs.AddLine(string.Format("Mz,V,Rd = {0:F1} kNm (ρ = {1:F3})", MzRdV / 1e6, rhoVy));
				Unity(cs, rhoVy > 0 ? "Mz,Ed/Mz,V,Rd" : "Mz,Ed/Mz,Rd", MzMax / 1e6, MzRdV / 1e6, "kNm");
			}

			if (VzMax > 0 || VyMax > 0)
			{
				EN1993_CalcCheck sh = new EN1993_CalcCheck();
				if (VzMax > 0)
				{
					sh.AddLine(string.Format("Vpl,z,Rd = Av,z·(fy/√3)/γM0 = {0:F0}·({1:F0}/√3)/{2} = {3:F1} kN", s.Avz, fy, GammaM0, VzRd / 1000));
					Unity(sh, "Vz,Ed/Vpl,z,Rd", VzMax / 1000, VzRd / 1000, "kN");
				}
				if (VyMax > 0)
				{
					sh.AddLine(string.Format("Vpl,y,Rd = Av,y·(fy/√3)/γM0 = {0:F0}·({1:F0}/√3)/{2} = {3:F1} kN", s.Avy, fy, GammaM0, VyRd / 1000));
					Unity(sh, "Vy,Ed/Vpl,y,Rd", VyMax / 1000, VyRd / 1000, "kN");
				}
				if (rhoVz > 0)
					sh.AddLine(string.Format("Vz,Ed > 0.5·Vpl,z,Rd ⇒ ρ = (2·VEd/Vpl,Rd - 1)² = {0:F3}: fy reduced to (1 - ρ)·fy on Av,z", rhoVz));
				Checks.Add(sh);
			}

			// Bending and axial force (6.2.9), with the shear area's yield strength reduced by ρ.
			if (Math.Abs(N) > 0 && (MyMax > 0 || MzMax > 0))
			{
				// n is always taken against the gross plastic resistance, even when the section is
				// class 4.
				double n = Math.Abs(N) / (s.A * fy / GammaM0);
				// Plastic interaction applies to class 1–2 sections other than Given and channels;
				// everything else, including class 3–4, uses the linear sum below.
				if (sectionClass <= 2 && s.Kind != SectionKind2.Given && s.Kind != SectionKind2.Channel)
				{
					double MNy, MNz, a, b;
					if (s.Kind == SectionKind2.ISection)
					{
						double aw = Math.Min((s.A - 2 * s.b * s.tf) / s.A, 0.5);
						// For n = 0.2 and a = 0.4, MN,y = M·0.8/0.8 = M, so there is no reduction.
						// The cap keeps MN,y ≤ MyRdV when n < 0.5a.
						MNy = Math.Min(MyRdV, MyRdV * (1 - n) / (1 - 0.5 * aw));
						// Minor-axis resistance is not reduced while n ≤ a.
						MNz = n <= aw ? MzRdV : MzRdV * (1 - Math.Pow((n - aw) / (1 - aw), 2));
						a = 2;
						// β = 5n, but never below 1.
						b = Math.Max(5 * n, 1);
						cs.AddLine(string.Format("n = {0:F3}; a = {1:F3}; MN,y,Rd = Mpl,y,Rd·(1 - n)/(1 - 0.5·a) = {2:F1} kNm; MN,z,Rd = {3:F1} kNm", n, aw, MNy / 1e6, MNz / 1e6));
					}
					else if (s.Kind == SectionKind2.Rhs)
					{
						double aw = Math.Min((s.A - 2 * s.b * s.tf) / s.A, 0.5);
						double af = Math.Min((s.A - 2 * s.h * s.tf) / s.A, 0.5);
						MNy = Math.Min(MyRdV, MyRdV * (1 - n) / (1 - 0.5 * aw));
						MNz = Math.Min(MzRdV, MzRdV * (1 - n) / (1 - 0.5 * af));
						// For n = 0.5 the exponent is 1.66/(1 - 0.2825) = 2.31; it is capped at 6.
						a = b = Math.Min(1.66 / (1 - 1.13 * n * n), 6);
						cs.AddLine(string.Format("n = {0:F3}; aw = {1:F3}; af = {2:F3}; MN,y,Rd = {3:F1} kNm; MN,z,Rd = {4:F1} kNm", n, aw, af, MNy / 1e6, MNz / 1e6));
					}
					else if (s.Kind == SectionKind2.Chs)
					{
						MNy = MyRdV * (1 - Math.Pow(n, 1.7));
						MNz = MzRdV * (1 - Math.Pow(n, 1.7));
						a = b = 2;
						cs.AddLine(string.Format("n = {0:F3}; MN,Rd = Mpl,Rd·(1 - n^1.7) = {1:F1} kNm", n, MNy / 1e6));
					}
					else
					{
						MNy = MyRdV * (1 - n * n);
						MNz = MzRdV * (1 - n * n);
						a = b = 2;
						cs.AddLine(string.Format("n = {0:F3}; MN,Rd = Mpl,Rd·(1 - n²) = {1:F1} kNm", n, MNy / 1e6));
					}
					// When n ≥ 1 the axial force alone exhausts the section, so a fixed 99.99 is
					// reported instead of an exponent of a negative reduction.
					double uc = n >= 1 ? 99.99 : Math.Pow(MyMax / Math.Max(MNy, 1e-9), a) + Math.Pow(MzMax / Math.Max(MNz, 1e-9), b);
					cs.AddResult(string.Format("(My,Ed/MN,y,Rd)^{0:F2} + (Mz,Ed/MN,z,Rd)^{1:F2} = {2:F3} {3}", a, b, uc, Verdict(uc)), Status(uc));
					cs.SetUnity(uc, string.Format("(My,Ed/MN,y,Rd)^α + (Mz,Ed/MN,z,Rd)^β = {0:F3}", uc));
				}
				else
				{
					double uc = Math.Abs(N) / (Aclass * fy / GammaM0) + MyMax / Math.Max(MyRdV, 1e-9) + MzMax / Math.Max(MzRdV, 1e-9);
					cs.AddResult(string.Format("NEd/NRd + My,Ed/My,Rd + Mz,Ed/Mz,Rd = {0:F3} {1}", uc, Verdict(uc)), Status(uc));
					cs.SetUnity(uc, string.Format("NEd/NRd + My,Ed/My,Rd + Mz,Ed/Mz,Rd = {0:F3}", uc));
				}
			}
			Checks.Add(cs);
			#endregion

			#region flexural buckling (6.3.1)
			// These defaults hold when there is no compression; the interaction block below reads
			// them only when Nc > 0.
			double chiY = 1, chiZ = 1, lamY = 0, lamZ = 0;
			double alphaY, alphaZ;
			BucklingCurves(s, fy, out alphaY, out alphaZ);
			if (Nc > 0)
			{
				EN1993_CalcCheck fb = new EN1993_CalcCheck();
				// Class 4 uses Aeff both for the slenderness and for the resistance.
				chiY = FlexuralBuckling(fb, "y", s.Iy, Lcr_y, Aclass, fy, alphaY, Nc, out lamY);
				chiZ = FlexuralBuckling(fb, "z", s.Iz, Lcr_z, Aclass, fy, alphaZ, Nc, out lamZ);
				double NbRd = Math.Min(chiY, chiZ) * Aclass * fy / GammaM1;
				fb.AddLine(string.Format("Nb,Rd = χmin·{0}·fy/γM1 = {1:F3}·{2:F0}·{3:F0}/{4} = {5:F1} kN", sectionClass == 4 ? "Aeff" : "A", Math.Min(chiY, chiZ), Aclass, fy, GammaM1, NbRd / 1000));
				Unity(fb, "NEd/Nb,Rd", Nc / 1000, NbRd / 1000, "kN");
				Checks.Add(fb);
			}
			#endregion

			#region lateral-torsional buckling (6.3.2)
			double chiLT = 1;
			// With no restraint length given, the whole member length is the lateral-torsional
			// buckling length.
			double Ly = lengthLT > 0 ? lengthLT : L;
			// Moment diagram over the length between restraints; ψ and the midspan moment.
			double Mh = Math.Abs(my[0]) >= Math.Abs(my[2]) ? my[0] : my[2];
			double Mo = Math.Abs(my[0]) >= Math.Abs(my[2]) ? my[2] : my[0];
			double psiY = Math.Abs(Mh) > 1e-9 ? Mo / Mh : 1.0;
			// Transverse load is detected when the midspan moment leaves the straight line between
			// the end moments.
			bool loadedY = Math.Abs(my[1] - (my[0] + my[2]) / 2) > 1e-6 * Math.Max(MyMax, 1);
			// Only I-sections and channels are checked for lateral-torsional buckling; the other
			// kinds keep χLT = 1.
			if ((s.Kind == SectionKind2.ISection || s.Kind == SectionKind2.Channel) && MyMax > 0 && Ly > 0)
			{
				EN1993_CalcCheck lt = new EN1993_CalcCheck();
				double C1, C2 = loadedY ? 0.454 : 0.0;
				if (!loadedY)
					C1 = Math.Min(1.88 - 1.40 * psiY + 0.52 * psiY * psiY, 2.7);
				else
				{
					// Quarter-point moments of the diagram.
					double MA = Math.Abs(Parabola(my, 0.25)), MB = Math.Abs(Parabola(my, 0.5)), MC = Math.Abs(Parabola(my, 0.75));
					// For a uniformly loaded simply supported span, MA = MC = 0.75M and MB = M, so
					// C1 = 12.5/11 = 1.136.
					C1 = Math.Min(12.5 * MyMax / (2.5 * MyMax + 3 * MA + 4 * MB + 3 * MC), 2.7);
				}
				double pe = Math.PI * Math.PI * E * s.Iz / (Ly * Ly);
				// zg enters only when C2 ≠ 0; with C2 = 0.454, positive zg increases the
				// subtracted term and lowers Mcr.
				double Mcr = C1 * pe * (Math.Sqrt(s.Iw / s.Iz + Ly * Ly * G * s.It / (Math.PI * Math.PI * E * s.Iz) + Math.Pow(C2 * zg, 2)) - C2 * zg);
				double lamLT = Math.Sqrt(Wy * fy / Mcr);
				bool weldedSection = s.Welded;
				// Channels take curve d. Other sections take curve b or c for h/b ≤ 2 and curve c
				// or d above it, with the welded value in each pair.
				double alphaLT = s.Kind == SectionKind2.Channel ? 0.76 : s.h / s.b <= 2 ? (weldedSection ? 0.49 : 0.34) : (weldedSection ? 0.76 : 0.49);
				lt.AddLine(string.Format("C1 = {0:F3}; C2 = {1:F3}; zg = {2:F1} mm; L = {3:F0} mm", C1, C2, zg, Ly));
				lt.AddLine(string.Format("Mcr = C1·π²·E·Iz/L²·[√(Iw/Iz + L²·G·It/(π²·E·Iz) + (C2·zg)²) - C2·zg] = {0:F1} kNm", Mcr / 1e6));
				lt.AddLine(string.Format("λLT = √(Wy·fy/Mcr) = {0:F3}; αLT = {1}", lamLT, alphaLT));
				// 0.16 is λLT,0² = 0.4².
				if (lamLT <= 0.4 || MyMax / Mcr <= 0.16)
				{
					chiLT = 1;
					lt.AddLine("λLT ≤ λLT,0 = 0.4 or My,Ed/Mcr ≤ λLT,0² ⇒ χLT = 1 (6.3.2.3(1))");
				}
				else
				{
					double phi = 0.5 * (1 + alphaLT * (lamLT - 0.4) + 0.75 * lamLT * lamLT);
					// Rolled-section curve with β = 0.75 and plateau 0.4, capped at 1 and at
					// 1/λLT².
					chiLT = Math.Min(Math.Min(1 / (phi + Math.Sqrt(phi * phi - 0.75 * lamLT * lamLT)), 1.0), 1 / (lamLT * lamLT));
					// Table 6.6 for a linear diagram, otherwise kc = 1/√C1.
					double kc = loadedY ? 1 / Math.Sqrt(C1) : 1 / (1.33 - 0.33 * psiY);
					// f ≤ 1, so dividing by it raises χLT; for kc = 1 it equals 1 and leaves χLT
					// unchanged.
					double f = Math.Min(1 - 0.5 * (1 - kc) * (1 - 2 * Math.Pow(lamLT - 0.8, 2)), 1.0);
					double chiMod = Math.Min(Math.Min(chiLT / f, 1.0), 1 / (lamLT * lamLT));
					lt.AddLine(string.Format("ΦLT = 0.5·[1 + αLT·(λLT - 0.4) + 0.75·λLT²] = {0:F3}; χLT = {1:F3}; kc = {2:F3}; f = {3:F3}; χLT,mod = {4:F3}", phi, chiLT, kc, f, chiMod));
					chiLT = chiMod;
				}
				double MbRd = chiLT * Wy * fy / GammaM1;
				lt.AddLine(string.Format("Mb,Rd = χLT·Wy·fy/γM1 = {0:F3}·{1:E3}·{2:F0}/{3} = {4:F1} kNm", chiLT, Wy, fy, GammaM1, MbRd / 1e6));
				Unity(lt, "My,Ed/Mb,Rd", MyMax / 1e6, MbRd / 1e6, "kNm");
				Checks.Add(lt);
			}
			#endregion

			#region bending and axial compression (6.3.3, Annex B)
			if (Nc > 0 && (MyMax > 0 || MzMax > 0))
			{
				EN1993_CalcCheck ia = new EN1993_CalcCheck();
				double NRk = Aclass * fy;
				double MyRk = Wy * fy, MzRk = Wz * fy;
				// A sway (unbraced) member uses Cm = 0.9 for both axes. CmLT always follows the y
				// diagram.
				double Cmy = mode == BucklingMode.Unbraced ? 0.9 : EquivalentMomentFactor(my);
				double Cmz = mode == BucklingMode.Unbraced ? 0.9 : EquivalentMomentFactor(mz);
				double CmLT = EquivalentMomentFactor(my);
				// ny and nz use the flexural χ, so an axis whose buckling length is not positive
				// keeps χ = 1.
				double ny = Nc / (chiY * NRk / GammaM1);
				double nz = Nc / (chiZ * NRk / GammaM1);
				double kyy, kzz, kyz, kzy;
				bool open = s.Kind == SectionKind2.ISection || s.Kind == SectionKind2.Channel || s.Kind == SectionKind2.Angle;
				if (sectionClass <= 2)
				{
					kyy = Cmy * Math.Min(1 + (lamY - 0.2) * ny, 1 + 0.8 * ny);
					// Open sections use the torsionally deformable kzz expression; hollow and
					// solid sections use the same form as kyy.
					kzz = open ? Cmz * Math.Min(1 + (2 * lamZ - 0.6) * nz, 1 + 1.4 * nz) : Cmz * Math.Min(1 + (lamZ - 0.2) * nz, 1 + 0.8 * nz);
					kyz = 0.6 * kzz;
					// For open sections kzy depends on λz, using the λz ≥ 0.4 form or the lower
					// form. Closed and solid sections take 0.6·kyy.
					kzy = open && lamZ >= 0.4
						? Math.Max(1 - 0.1 * lamZ * nz / (CmLT - 0.25), 1 - 0.1 * nz / (CmLT - 0.25))
						: open ? Math.Min(0.6 + lamZ, 1 - 0.1 * lamZ * nz / (CmLT - 0.25)) : 0.6 * kyy;
				}
				else
				{
					kyy = Cmy * Math.Min(1 + 0.6 * lamY * ny, 1 + 0.6 * ny);
					kzz = Cmz * Math.Min(1 + 0.6 * lamZ * nz, 1 + 0.6 * nz);
					kyz = kzz;
					kzy = open ? Math.Max(1 - 0.05 * lamZ * nz / (CmLT - 0.25), 1 - 0.05 * nz / (CmLT - 0.25)) : 0.8 * kyy;
				}
				// χLT applies only to the major-axis term; the minor-axis resistance is not
				// reduced.
				double MyRd1 = chiLT * MyRk / GammaM1, MzRd1 = MzRk / GammaM1;
				double uc61 = Nc / (chiY * NRk / GammaM1) + kyy * MyMax / MyRd1 + kyz * MzMax / MzRd1;
				double uc62 = Nc / (chiZ * NRk / GammaM1) + kzy * MyMax / MyRd1 + kzz * MzMax / MzRd1;
				ia.AddLine(string.Format("Cmy = {0:F3}; Cmz = {1:F3}; CmLT = {2:F3}{3}", Cmy, Cmz, CmLT, mode == BucklingMode.Unbraced ? " (sway: Cm = 0.9)" : ""));
				ia.AddLine(string.Format("kyy = {0:F3}; kyz = {1:F3}; kzy = {2:F3}; kzz = {3:F3} (Annex B)", kyy, kyz, kzy, kzz));
				ia.AddResult(string.Format("(6.61) NEd/(χy·NRk/γM1) + kyy·My,Ed/(χLT·My,Rk/γM1) + kyz·Mz,Ed/(Mz,Rk/γM1) = {0:F3} {1}", uc61, Verdict(uc61)), Status(uc61));
				ia.AddResult(string.Format("(6.62) NEd/(χz·NRk/γM1) + kzy·My,Ed/(χLT·My,Rk/γM1) + kzz·Mz,Ed/(Mz,Rk/γM1) = {0:F3} {1}", uc62, Verdict(uc62)), Status(uc62));
				ia.SetUnity(uc61, string.Format("(6.61) = {0:F3}", uc61));
				ia.SetUnity(uc62, string.Format("(6.62) = {0:F3}", uc62));
				Checks.Add(ia);
			}
			#endregion
		}

		/// <summary>χ of flexural buckling about one axis (6.49); records the lines.</summary>
		double FlexuralBuckling(EN1993_CalcCheck check, string axis, double I, double Lcr, double A, double fy, double alpha, double Nc, out double lambda)
		{
			// A buckling length of zero or less means buckling about this axis is not checked, so
			// χ = 1 and nothing is recorded.
			if (Lcr <= 0)
			{
				lambda = 0;
				return 1.0;
			}
			double Ncr = Math.PI * Math.PI * E * I / (Lcr * Lcr);
			// When Ncr equals A·fy, λ = 1. With α = 0.34 this gives Φ = 1.136 and χ = 1/(1.136 +
			// 0.539) = 0.597.
			lambda = Math.Sqrt(A * fy / Ncr);
			double phi = 0.5 * (1 + alpha * (lambda - 0.2) + lambda * lambda);
			double chi = Math.Min(1 / (phi + Math.Sqrt(phi * phi - lambda * lambda)), 1.0);
			check.AddLine(string.Format("Ncr,{0} = π²·E·I{0}/Lcr,{0}² = π²·{1:F0}·{2:E3}/{3:F0}² = {4:F1} kN", axis, E, I, Lcr, Ncr / 1000));
			check.AddLine(string.Format("λ{0} = √(A·fy/Ncr,{0}) = {1:F3}; α = {2}; Φ = {3:F3}; χ{0} = {4:F3}", axis, lambda, alpha, phi, chi));
			// The note is recorded, but χ is still returned unchanged and used in the resistance.
			if (lambda <= 0.2 || Nc / Ncr <= 0.04)
				check.AddLine(string.Format("λ{0} ≤ 0.2 or NEd/Ncr ≤ 0.04: buckling about {0} may be ignored (6.3.1.2(4))", axis));
			return chi;
		}

		/// <summary>Imperfection factors α of the buckling curves about y and z (Tables 6.1, 6.2).</summary>
		static void BucklingCurves(SteelSection s, double fy, out double alphaY, out double alphaZ)
		{
			const double a0 = 0.13, a = 0.21, b = 0.34, c = 0.49, d = 0.76;
			// Steels of fy ≥ 460 move rolled and hot-finished sections to the better curves a0 or
			// a.
			bool high = fy >= 460;
			switch (s.Kind)
			{
				case SectionKind2.ISection:
					// Welded I-sections: curve b about y and c about z up to tf = 40 mm; above
					// that, curves c and d.
					if (s.Welded)
					{
						alphaY = s.tf <= 40 ? b : c;
						alphaZ = s.tf <= 40 ? c : d;
					}
					else if (s.h / s.b > 1.2)
					{
						alphaY = s.tf <= 40 ? (high ? a0 : a) : (high ? a : b);
						alphaZ = s.tf <= 40 ? (high ? a0 : b) : (high ? a : c);
					}
					else
					{
						// Stocky rolled sections (h/b ≤ 1.2) use a 100 mm flange threshold.
						alphaY = s.tf <= 100 ? (high ? a : b) : (high ? c : d);
						alphaZ = s.tf <= 100 ? (high ? a : c) : (high ? c : d);
					}
					break;
				case SectionKind2.Angle:
					alphaY = alphaZ = b;
					break;
				case SectionKind2.Rhs:
				case SectionKind2.Chs:
					// Hot-finished hollow sections.
					alphaY = alphaZ = high ? a0 : a;
					break;
				default:
					// Channels, solids and Given sections fall back to curve c.
					alphaY = alphaZ = c;
					break;
			}
		}

		/// <summary>Cm of Table B.3 from the moment diagram (end, midspan, end).</summary>
		static double EquivalentMomentFactor(double[] m)
		{
			double Mh = Math.Abs(m[0]) >= Math.Abs(m[2]) ? m[0] : m[2];
			double Mo = Math.Abs(m[0]) >= Math.Abs(m[2]) ? m[2] : m[0];
			double psi = Math.Abs(Mh) > 1e-9 ? Mo / Mh : 1.0;
			double linearMid = (m[0] + m[2]) / 2;
			// The tolerance scales with the largest of the three moments, and never below 1, so
			// tiny rounding does not count as transverse load.
			bool loaded = Math.Abs(m[1] - linearMid) > 1e-6 * Math.Max(Math.Max(Math.Abs(m[0]), Math.Abs(m[2])), Math.Max(Math.Abs(m[1]), 1));
			if (!loaded)
				return Math.Max(0.6 + 0.4 * psi, 0.4);
			double Ms = m[1];
			// An end moment governs, so αs = Ms/Mh compares midspan to end.
			if (Math.Abs(Mh) >= Math.Abs(Ms) && Math.Abs(Mh) > 1e-9)
			{
				double aS = Ms / Mh;
				if (aS >= 0) return Math.Max(0.2 + 0.8 * aS, 0.4);
				return psi >= 0 ? Math.Max(0.1 - 0.8 * aS, 0.4) : Math.Max(0.1 * (1 - psi) - 0.8 * aS, 0.4);
			}
			// The midspan moment governs, so αh = Mh/Ms compares end to midspan.
			double aH = Math.Abs(Ms) > 1e-9 ? Mh / Ms : 0;
			if (aH >= 0 || psi >= 0) return 0.95 + 0.05 * aH;
			return 0.95 + 0.05 * aH * (1 + 2 * psi);
		}

		/// <summary>Moment at x/L = u on the parabola through (0, m0), (½, m1), (1, m2).</summary>
		static double Parabola(double[] m, double u)
		{
			// Lagrange basis through u = 0, ½ and 1: at u = 0 only the first term remains and
			// gives m[0].
			return m[0] * 2 * (u - 0.5) * (u - 1) - m[1] * 4 * u * (u - 1) + m[2] * 2 * u * (u - 0.5);
		}

		/// <summary>Largest |M| on the parabola through the three values.</summary>
		static double MaxOnParabola(double[] m)
		{
			double max = Math.Max(Math.Abs(m[0]), Math.Max(Math.Abs(m[1]), Math.Abs(m[2])));
			// Vertex of the parabola a·u² + b·u + c.
			double a = 2 * m[0] - 4 * m[1] + 2 * m[2];
			double b = -3 * m[0] + 4 * m[1] - m[2];
			if (Math.Abs(a) > 1e-12)
			{
				// For m = {0, 1, -1}: a = -6 and b = 5, so u = 0.417 and |p| = 1.042, which
				// exceeds the largest listed value.
				double u = -b / (2 * a);
				if (u > 0 && u < 1) max = Math.Max(max, Math.Abs(Parabola(m, u)));
			}
			return max;
		}
	}
}
