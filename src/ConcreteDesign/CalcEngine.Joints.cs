using System;
using System.Collections.Generic;
using EN1993Library;
using GalveZo;

namespace ConcreteDesign
{
	/// <summary>
	/// Beam-to-column end-plate joints (EN 1993-1-8 6.2, 6.3, 5.2.2 by the component method) and
	/// bolted beam-to-girder shear connections (3.6, 3.7, 6.2.6). Units: N, mm, N/mm²; the module
	/// gives moments in kNm and forces in kN. Rotations are stored in mrad, stiffnesses in Nmm/mrad.
	/// </summary>
	public partial class CalcEngine
	{
		/// <summary>One bolt row of an end plate: its depth below the beam top and its components.</summary>
		class JointRow
		{
			public double y, h, leffCf, leffEp, mCf, mEp, FtRd, keff;
		}

		/// <summary>Plastic section modulus of an I section about its strong axis (mm³).</summary>
		static double PlasticModulusI(IProfile p)
		{
			double hw = p.m_h - 2 * p.m_tf1;
			return p.m_b1 * p.m_tf1 * (p.m_h - p.m_tf1) + p.m_tw * hw * hw / 4 + (4 - Math.PI) * p.m_r2 * p.m_r2 * (hw / 2 - 0.2234 * p.m_r2);
		}

		/// <summary>Second moment of an I section about its strong axis when the profile holds none (mm⁴).</summary>
		static double InertiaI(IProfile p)
		{
			if (p.m_I > 0) return p.m_I;
			double hw = p.m_h - 2 * p.m_tf1;
			return (p.m_b1 * Math.Pow(p.m_h, 3) - (p.m_b1 - p.m_tw) * Math.Pow(hw, 3)) / 12;
		}

		/// <summary>Area of an I section when the profile holds none (mm²).</summary>
		static double AreaI(IProfile p)
		{
			if (p.m_A > 0) return p.m_A;
			return 2 * p.m_b1 * p.m_tf1 + (p.m_h - 2 * p.m_tf1) * p.m_tw + (4 - Math.PI) * p.m_r2 * p.m_r2;
		}

		/// <summary>
		/// T-stub resistance (Table 6.2) of a flange or plate of thickness t with effective length
		/// leff, distance m and edge distance e, over two bolts of tension resistance FtRd: the
		/// least of mode 1, mode 2 and mode 3.
		/// </summary>
		static double TStub(double leff, double t, double fy, double gammaM0, double m, double e, double FtRd)
		{
			if (m <= 0 || leff <= 0) return 2 * FtRd;
			double Mpl = 0.25 * leff * t * t * fy / gammaM0;
			double n = Math.Min(e, 1.25 * m);
			double mode1 = 4 * Mpl / m;
			double mode2 = (2 * Mpl + n * 2 * FtRd) / (m + n);
			double mode3 = 2 * FtRd;
			return Math.Min(mode1, Math.Min(mode2, mode3));
		}

		/// <summary>
		/// Rates the end-plate joint of side 0 (right girder) or 1 (left girder) of a beam-to-column
		/// connection: design moment resistance Mj,Rd (6.2.7.2), initial stiffness Sj,ini (6.3.1),
		/// the moment-rotation curve (6.1.2, 6.3.1(6)), the stiffness classification (5.2.2.5) and
		/// the shear of the bolts (3.6.1). Fills the arrays [side] and records the checks.
		/// </summary>
		public void CalculateJoint(Module203 joint, int side)
		{
			Ligger girder = side == 0 ? joint.m_ligger_rechts : joint.m_ligger_links;
			IProfile beam = girder.m_prof;
			IProfile column = joint.m_prof_kolom;
			double MEd = Math.Abs((side == 0 ? joint.m_MEdr : joint.m_MEdl) * 1e6);
			double VEd = Math.Abs((side == 0 ? joint.m_VEdr : joint.m_VEdl) * 1e3);
			double MEdOther = joint.IsTwoSided ? (side == 0 ? joint.m_MEdl : joint.m_MEdr) * 1e6 : 0;

			SetSteelGrade(joint.m_materialname, joint.m_materialname);
			BoltSize = girder.m_bout;
			BoltGrade = joint.m_boutkwaliteit;
			double fyc = f_y(DefaultNA, steelGrade, column.m_tf1);
			double fyb = f_y(DefaultNA, steelGrade, beam.m_tf1);
			double fyp = f_y(DefaultNA, steelGrade, girder.m_tplaat);
			double d, A, As;
			ReadBoltData(BoltSize, out d, out A, out As);
			double s, kHead, mNut;
			ReadNutData(BoltSize, out s, out kHead, out mNut);
			double fub = bolt_fub(BoltGrade);
			double FtRd = 0.9 * fub * As / GammaM2;

			EN1993_CalcCheck check = new EN1993_CalcCheck();
			check.BeginCalc(string.Format("EN 1993-1-8 6.2.7 Mj,Rd ({0})", side == 0 ? "R" : "L"));
			check.AddLine(string.Format("{0} / {1}: fy,c = {2:F0}; fy,b = {3:F0}; fy,p = {4:F0} N/mm²", column.Description, beam.Description, fyc, fyb, fyp));
			check.AddLine(string.Format("{0} {1}: As = {2:F0} mm²; Ft,Rd = 0.9·fub·As/γM2 = {3:F1} kN", BoltSize, BoltGrade, As, FtRd / 1000));

			// Geometry across the flange: bolt gauge w, m and e of the column flange and the end plate.
			double w = girder.m_shor;
			double bp = girder.m_bplaat;
			double tp = girder.m_tplaat;
			double aw = girder.WeldWeb, af = girder.WeldFlange;
			double mc = Math.Max(w / 2 - column.m_tw / 2 - 0.8 * column.m_r2, 1);
			double ec = Math.Max((column.m_b1 - w) / 2, 1);
			double mp = Math.Max(w / 2 - beam.m_tw / 2 - 0.8 * Math.Sqrt(2) * aw, 1);
			double ep = Math.Max((bp - w) / 2, 1);
			double dc = column.m_h - 2 * (column.m_tf1 + column.m_r2);
			double zc = beam.m_h - beam.m_tf1 / 2;
			bool stiffened = joint.m_kolomschot_boven != ColumnStiffenerType.None || joint.m_kolomschot_onder != ColumnStiffenerType.None;

			// Column web panel in shear (6.2.6.1) with β of 5.3(7).
			double Avc = AreaI(column) - 2 * column.m_b1 * column.m_tf1 + (column.m_tw + 2 * column.m_r2) * column.m_tf1;
			Avc = Math.Max(Avc, column.m_h * column.m_tw);
			if (joint.m_kolomlijfplaat != WebPlateType.None) Avc += dc * column.m_tw;
			double beta = MEd > 0 ? Math.Min(2, Math.Abs(1 - MEdOther / MEd)) : 1;
			if (!joint.IsTwoSided) beta = 1;
			double VwpRd = 0.9 * fyc * Avc / (Math.Sqrt(3) * GammaM0);

			// Column web in transverse compression (6.2.6.2) and beam flange and web in compression (6.2.6.7).
			double beffC = beam.m_tf1 + 2 * Math.Sqrt(2) * af + 5 * (column.m_tf1 + column.m_r2) + 2 * tp;
			double lambdaP = 0.932 * Math.Sqrt(beffC * dc * fyc / (E * column.m_tw * column.m_tw));
			double rho = lambdaP <= 0.72 ? 1 : (lambdaP - 0.2) / (lambdaP * lambdaP);
			double omegaC = 1 / Math.Sqrt(1 + 1.3 * Math.Pow(beffC * column.m_tw / Avc, 2));
			if (beta <= 0.5) omegaC = 1;
			double FcwcRd = omegaC * beffC * column.m_tw * fyc / GammaM0;
			FcwcRd = Math.Min(FcwcRd, omegaC * rho * beffC * column.m_tw * fyc / GammaM1);
			if (stiffened) FcwcRd += (column.m_b1 - column.m_tw) * Math.Max(joint.m_t_schot, beam.m_tf1) * fyc / GammaM0;
			double FcfbRd = PlasticModulusI(beam) * fyb / GammaM0 / (beam.m_h - beam.m_tf1);
			double Fcomp = Math.Min(Math.Min(FcwcRd, FcfbRd), beta > 0 ? VwpRd / beta : double.MaxValue);
			check.AddLine(string.Format("Vwp,Rd = 0.9·fy·Avc/(√3·γM0) = {0:F1} kN; β = {1:F2}", VwpRd / 1000, beta));
			check.AddLine(string.Format("Fc,wc,Rd = {0:F1} kN; Fc,fb,Rd = Mc,Rd/(h - tfb) = {1:F1} kN", FcwcRd / 1000, FcfbRd / 1000));

			// Bolt rows in the tension half of the beam, depth y from the beam top.
			List<JointRow> rows = new List<JointRow>();
			double y = girder.EdgeDistanceTop;
			for (int i = 0; i < girder.m_nboutrijen; i++)
			{
				if (i > 0 && i < girder.BoltPitches.Count) y += girder.BoltPitches[i];
				if (y > beam.m_h / 2) continue;
				JointRow row = new JointRow();
				row.y = y;
				row.h = zc - y;
				rows.Add(row);
			}

			double sumF = 0, MjRd = 0;
			double sumK = 0, sumKh = 0, sumKh2 = 0;
			double Lbolt = tp + column.m_tf1 + (kHead + mNut) / 2 + 8;
			double k10 = 1.6 * As / Lbolt;
			for (int i = 0; i < rows.Count; i++)
			{
				JointRow row = rows[i];
				// Column flange (Table 6.4): a row next to a stiffener takes α·m, otherwise individual.
				row.mCf = mc;
				row.leffCf = Math.Min(2 * Math.PI * mc, 4 * mc + 1.25 * ec);
				if (stiffened && i == 0)
				{
					double m2 = Math.Max(Math.Abs(row.y - beam.m_tf1 / 2) - 0.8 * af * Math.Sqrt(2), 1);
					row.leffCf = Math.Min(2 * Math.PI * mc, CalculateAlpha(mc, m2, ec, check) * mc);
				}
				double FtfcRd = TStub(row.leffCf, column.m_tf1, fyc, GammaM0, mc, ec, FtRd);
				// Column web in transverse tension (6.2.6.3) with ω of Table 6.3.
				double omega = beta <= 0.5 ? 1 : 1 / Math.Sqrt(1 + 1.3 * Math.Pow(row.leffCf * column.m_tw / Avc, 2));
				double FtwcRd = omega * row.leffCf * column.m_tw * fyc / GammaM0;

				// End plate (Table 6.6): a row above the beam flange, the first row below it, or an inner row.
				double FtepRd, FtwbRd;
				if (row.y < 0)
				{
					double mx = Math.Max(-row.y - 0.8 * af * Math.Sqrt(2), 1);
					double ex = Math.Max(girder.BoltPitches.Count > 0 ? girder.BoltPitches[0] : 1.5 * d, 1);
					row.mEp = mx;
					double leffCp = Math.Min(2 * Math.PI * mx, Math.Min(Math.PI * mx + w, Math.PI * mx + 2 * ep));
					double leffNc = Math.Min(Math.Min(4 * mx + 1.25 * ex, ep + 2 * mx + 0.625 * ex), Math.Min(0.5 * bp, 0.5 * w + 2 * mx + 0.625 * ex));
					row.leffEp = Math.Min(leffCp, leffNc);
					FtepRd = TStub(row.leffEp, tp, fyp, GammaM0, mx, ex, FtRd);
					FtwbRd = double.MaxValue;
				}
				else
				{
					row.mEp = mp;
					double m2 = Math.Max(row.y - beam.m_tf1 - 0.8 * af * Math.Sqrt(2), 1);
					double alpha = CalculateAlpha(mp, m2, ep, check);
					bool first = row.y < beam.m_tf1 + 2.5 * mp;
					row.leffEp = first ? Math.Min(2 * Math.PI * mp, alpha * mp) : Math.Min(2 * Math.PI * mp, 4 * mp + 1.25 * ep);
					FtepRd = TStub(row.leffEp, tp, fyp, GammaM0, mp, ep, FtRd);
					FtwbRd = row.leffEp * beam.m_tw * fyb / GammaM0;
				}

				row.FtRd = Math.Min(Math.Min(FtfcRd, FtwcRd), Math.Min(FtepRd, FtwbRd));
				// Plastic distribution (6.2.7.2(7)): the rows together are limited by the compression side.
				row.FtRd = Math.Max(0, Math.Min(row.FtRd, Fcomp - sumF));
				sumF += row.FtRd;
				MjRd += row.FtRd * row.h;
				check.AddLine(string.Format("r{0}: hr = {1:F0} mm; Ft,fc = {2:F1}; Ft,wc = {3:F1}; Ft,ep = {4:F1}; Ft,wb = {5:F1} ⇒ Ftr,Rd = {6:F1} kN", i + 1, row.h, FtfcRd / 1000, FtwcRd / 1000, FtepRd / 1000, FtwbRd == double.MaxValue ? 0 : FtwbRd / 1000, row.FtRd / 1000));

				// Stiffness coefficients k3, k4, k5, k10 (Table 6.11) of the row.
				double k3 = stiffened ? double.MaxValue : 0.7 * row.leffCf * column.m_tw / dc;
				double k4 = 0.9 * row.leffCf * Math.Pow(column.m_tf1, 3) / Math.Pow(row.mCf, 3);
				double k5 = 0.9 * row.leffEp * Math.Pow(tp, 3) / Math.Pow(row.mEp, 3);
				row.keff = 1 / ((k3 == double.MaxValue ? 0 : 1 / k3) + 1 / k4 + 1 / k5 + 1 / k10);
				sumK += row.keff;
				sumKh += row.keff * row.h;
				sumKh2 += row.keff * row.h * row.h;
			}

			// Initial stiffness (6.3.1): Sj,ini = E·z²/Σ(1/ki) with the equivalent row (6.3.3.1).
			double z = sumKh > 0 ? sumKh2 / sumKh : zc;
			double keq = z > 0 ? sumKh / z : 0;
			double k1 = beta > 0 ? 0.38 * Avc / (beta * z) : double.MaxValue;
			double k2 = stiffened ? double.MaxValue : 0.7 * beffC * column.m_tw / dc;
			double flex = (k1 == double.MaxValue ? 0 : 1 / k1) + (k2 == double.MaxValue ? 0 : 1 / k2) + (keq > 0 ? 1 / keq : 0);
			double SjIni = keq > 0 && flex > 0 ? E * z * z / flex : 0;
			// Sj = Sj,ini/μ with μ = (1.5·Mj,Ed/Mj,Rd)^ψ, ψ = 2.7 (Table 6.8), above 2/3·Mj,Rd.
			double psi = 2.7;
			double muRd = Math.Pow(1.5, psi);
			double ratio = MjRd > 0 ? MEd / MjRd : 0;
			double muEd = ratio > 2.0 / 3 ? Math.Pow(1.5 * ratio, psi) : 1;

			MomentResistance[side] = MjRd;
			InitialStiffness[side] = SjIni / 1000;
			SecantStiffness[side] = SjIni / 2 / 1000;
			ElasticRotation[side] = SjIni > 0 ? 2.0 / 3 * MjRd / SjIni * 1000 : 0;
			RotationAtResistance[side] = SjIni > 0 ? MjRd * muRd / SjIni * 1000 : 0;
			PointMoment[side] = Math.Min(MEd, MjRd);
			PointRotation[side] = SjIni > 0 ? PointMoment[side] * Math.Min(muEd, muRd) / SjIni * 1000 : 0;
			PointLabel[side] = string.Format("Mj,Ed = {0:F1} kNm", MEd / 1e6);

			// Classification by stiffness (5.2.2.5): rigid at kb·E·Ib/Lb (kb = 25, unbraced frame), nominally pinned at 0.5·E·Ib/Lb.
			double EIbLb = E * InertiaI(beam) / Math.Max(girder.BeamLength, 1);
			string kind = SjIni >= 25 * EIbLb ? "Sj,ini ≥ 25·EIb/Lb" : SjIni <= 0.5 * EIbLb ? "Sj,ini ≤ 0.5·EIb/Lb" : "0.5·EIb/Lb < Sj,ini < 25·EIb/Lb";
			Classification[side] = kind;

			check.AddLine(string.Format("z = {0:F0} mm; keq = {1:F2} mm; k1 = {2:F2} mm; k2 = {3:F2} mm", z, keq, k1 == double.MaxValue ? 0 : k1, k2 == double.MaxValue ? 0 : k2));
			check.AddResult(string.Format("Sj,ini = E·z²/Σ(1/ki) = {0:F0} kNm/rad; EIb/Lb = {1:F0} kNm/rad ⇒ {2}", SjIni / 1e6, EIbLb / 1e6, kind));
			check.AddResult(string.Format("Mj,Rd = Σ hr·Ftr,Rd = {0:F1} kNm", MjRd / 1e6));
			Unity(check, "Mj,Ed / Mj,Rd", MEd / 1e6, MjRd / 1e6, "kNm");
			if (beta > 0) Unity(check, "β·Vwp,Ed / Vwp,Rd", beta * MEd / Math.Max(z, 1) / 1000, VwpRd / 1000, "kN");
			Checks.Add(check);

			// Shear: the bolts outside the tension rows carry VEd (3.6.1, Table 3.4), two bolts a row.
			EN1993_CalcCheck shear = new EN1993_CalcCheck();
			shear.BeginCalc(string.Format("EN 1993-1-8 3.6.1 Vj,Rd ({0})", side == 0 ? "R" : "L"));
			int shearRows = Math.Max(girder.m_nboutrijen - rows.Count, 1);
			ShearPlane = ShearPlaneKind.Threaded;
			E1 = girder.BoltPitches.Count > 0 ? girder.BoltPitches[girder.BoltPitches.Count - 1] : 2 * d;
			E2 = ep;
			P1 = girder.m_p1_min;
			P2 = w;
			PlateThickness = Math.Min(tp, column.m_tf1);
			BoltPlacement = BoltPlacementKind.EdgeRow;
			double FvRd = ComputeBoltResistance(shear);
			double FbRd = ComputeBearingResistance(shear);
			double VRd = 2 * shearRows * Math.Min(FvRd, FbRd);
			shear.AddLine(string.Format("n = 2·{0}; Vj,Rd = n·min(Fv,Rd; Fb,Rd) = {1:F1} kN", shearRows, VRd / 1000));
			Unity(shear, "Vj,Ed / Vj,Rd", VEd / 1000, VRd / 1000, "kN");
			Checks.Add(shear);
		}

		/// <summary>
		/// Rates the shear connection of beam side 0 (right) or 1 (left) to the girder: bolts in
		/// shear and bearing (Table 3.4) on the plate and on the web it bears on, the plate in
		/// shear (gross 6.2.6 of 1993-1-1, net 3.10.1) and the beam web in shear over the plate depth,
		/// the fillet welds of the plate (4.5.3.3). Records the checks.
		/// </summary>
		public void CalculateShearConnection(Module210 connection, int side)
		{
			LiggerD beam = side == 0 ? connection.m_ligger_rechts : connection.m_ligger_links;
			IProfile prof = beam.m_prof;
			double VEd = Math.Abs((side == 0 ? connection.m_VEdr : connection.m_VEdl) * 1e3);
			bool finPlate = connection.m_type_dwarskrachtverbinding != ShearConnectionType.EndPlate;

			SetSteelGrade(connection.m_staalkwaliteit, connection.m_staalkwaliteit);
			BoltSize = beam.m_bout;
			BoltGrade = connection.m_boutkwaliteit;
			double d, A, As;
			ReadBoltData(BoltSize, out d, out A, out As);
			double d0 = HoleDiameter(d);
			double tp = beam.m_tplaat;
			double hp = beam.m_hplaat;
			double fy = f_y(DefaultNA, steelGrade, tp);
			double fu = f_u(steelGrade, tp);
			int rows = Math.Max(beam.m_nboutrijen, 1);
			int bolts = finPlate ? rows : 2 * rows;

			EN1993_CalcCheck check = new EN1993_CalcCheck();
			check.BeginCalc(string.Format("EN 1993-1-8 3.6.1 VRd ({0})", side == 0 ? "R" : "L"));
			check.AddLine(string.Format("{0}: hp = {1:F0} mm; tp = {2:F0} mm; n = {3}; fy = {4:F0}; fu = {5:F0} N/mm²", prof.Description, hp, tp, bolts, fy, fu));

			// Bolts: shear and bearing on the plate, then on the web the plate is bolted to.
			ShearPlane = ShearPlaneKind.Threaded;
			E1 = beam.BoltSpacings.Count > 0 ? beam.BoltSpacings[0] : beam.m_e1_min;
			E2 = beam.SideMargin > 0 ? beam.SideMargin : beam.m_e1_min;
			P1 = beam.BoltSpacings.Count > 2 ? beam.BoltSpacings[1] : 0;
			P2 = finPlate ? 0 : beam.m_shor;
			PlateThickness = tp;
			BoltPlacement = BoltPlacementKind.EdgeRow;
			double FvRd = ComputeBoltResistance(check);
			double FbRd = ComputeBearingResistance(check);
			double webT = finPlate ? prof.m_tw : connection.m_prof.m_tw;
			PlateThickness = webT;
			double FbWeb = ComputeBearingResistance(check);
			double VboltsRd = bolts * Math.Min(FvRd, Math.Min(FbRd, FbWeb));
			check.AddLine(string.Format("VRd,b = n·min(Fv,Rd; Fb,Rd) = {0}·{1:F1} = {2:F1} kN", bolts, Math.Min(FvRd, Math.Min(FbRd, FbWeb)) / 1000, VboltsRd / 1000));
			Unity(check, "VEd / VRd,b", VEd / 1000, VboltsRd / 1000, "kN");

			// Plate: gross and net section in shear (two shear planes of an end plate, one of a fin plate; 1.27 for the moment of the plate).
			double plates = finPlate ? 1 : 2;
			double VplRd = plates * hp * tp * fy / (Math.Sqrt(3) * GammaM0) / 1.27;
			double VnetRd = plates * (hp - rows * d0) * tp * fu / (Math.Sqrt(3) * GammaM2);
			check.AddLine(string.Format("Vpl,Rd = hp·tp·fy/(√3·γM0) = {0:F1} kN; Vnet,Rd = Av,net·fu/(√3·γM2) = {1:F1} kN", VplRd / 1000, VnetRd / 1000));
			Unity(check, "VEd / Vpl,Rd", VEd / 1000, VplRd / 1000, "kN");
			Unity(check, "VEd / Vnet,Rd", VEd / 1000, VnetRd / 1000, "kN");

			// Beam web over the plate depth (EN 1993-1-1 6.2.6).
			double VwebRd = hp * prof.m_tw * f_y(DefaultNA, steelGrade, prof.m_tw) / (Math.Sqrt(3) * GammaM0);
			Unity(check, "VEd / Vb,w,Rd", VEd / 1000, VwebRd / 1000, "kN");

			// Fillet welds of the plate to the web (simplified method 4.5.3.3), two welds.
			double a = beam.WebWeldSize;
			double fvwd = f_u(steelGrade, 0) / (Math.Sqrt(3) * BetaW * GammaM2);
			double VwRd = 2 * a * hp * fvwd;
			check.AddLine(string.Format("a = {0:F0} mm; fvw,d = fu/(√3·βw·γM2) = {1:F1} N/mm²", a, fvwd));
			Unity(check, "VEd / Vw,Rd", VEd / 1000, VwRd / 1000, "kN");
			Checks.Add(check);
		}
	}
}
