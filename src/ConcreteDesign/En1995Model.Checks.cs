using System;
using EN1995Library;

namespace ConcreteDesign
{
    /// <summary>
    /// EN 1995-1-1 section 6 verifications of the current section and material. Axial force N is
    /// positive in compression. Each check is added to Checks; the methods return the largest
    /// unity check they found.
    /// </summary>
    public partial class En1995Model
    {
        /// <summary>km of 6.1.6(2): 0.7 for rectangular solid timber, glulam and LVL, else 1.0.</summary>
        public double BendingFactorKm =>
            (CurrentMaterial == MaterialType.SolidTimber || CurrentMaterial == MaterialType.GlulamTimber || CurrentMaterial == MaterialType.Lvl) ? 0.7 : 1.0;

        /// <summary>kcr of 6.1.7(2) for solid timber and glulam (recommended 0.67); 1.0 for other materials.</summary>
        public double CrackFactor =>
            (CurrentMaterial == MaterialType.SolidTimber || CurrentMaterial == MaterialType.GlulamTimber) ? 0.67 : 1.0;

        private EN1995_CalcCheck AddCheck(EnumEN1995Art art, string clause, double uc)
        {
            EN1995_CalcCheck c = new EN1995_CalcCheck(art, clause);
            c.SetUnityCheck(uc);
            Checks.Add(c);
            return c;
        }

        private static string Verdict(double uc) => string.Format("{0:0.000} {1} 1", uc, uc > 1.0 ? ">" : "<=");

        private void AddStrengthLine(EN1995_CalcCheck c)
        {
            c.AddLine(string.Format("{0}: kmod = {1:0.00}, gamma_M = {2:0.00}, kh = {3:0.00}", CurrentClass, m_kmod, m_gamaM, m_kh));
        }

        /// <summary>
        /// Cross-section checks 6.1-6.2: tension or compression along the grain (6.1.2, 6.1.4),
        /// bending (6.11, 6.12), bending with tension (6.17, 6.18) or compression (6.19, 6.20),
        /// shear (6.13 with kcr) and torsion (6.14). Vy acts in the plane of the width, Vz in
        /// the plane of the depth; T is the torsional moment.
        /// </summary>
        public double CheckCrossSection(double N, double Vy, double Vz, double My, double Mz, double T)
        {
            double ucMax = 0.0;
            double km = BendingFactorKm;
            double sigmaN = m_A > 0 ? Math.Abs(N) / m_A : 0.0;
            double smy = m_Wy > 0 ? Math.Abs(My) / m_Wy : 0.0;
            double smz = m_Wz > 0 ? Math.Abs(Mz) / m_Wz : 0.0;
            bool bending = smy > 0 || smz > 0;

            if (sigmaN > 0 && !bending)
            {
                bool tension = N < 0;
                double f = tension ? m_ft0d : m_fc0d;
                double uc = sigmaN / f;
                EN1995_CalcCheck c = AddCheck(tension ? EnumEN1995Art.Tension : EnumEN1995Art.Compression,
                    tension ? "EN 1995-1-1 6.1.2 (6.1)" : "EN 1995-1-1 6.1.4 (6.2)", uc);
                AddStrengthLine(c);
                c.AddLine(string.Format("{0} = N / A = {1:0} / {2:0} = {3:0.00} N/mm²", tension ? "sigma_t,0,d" : "sigma_c,0,d", Math.Abs(N), m_A, sigmaN));
                c.Add_Result(string.Format("{0:0.00} / {1:0.00} = {2}", sigmaN, f, Verdict(uc)), c.m_info);
                ucMax = Math.Max(ucMax, uc);
            }

            if (bending)
            {
                double ty = 0.0, tz = 0.0;
                EnumEN1995Art art = EnumEN1995Art.Bending;
                string clause = "EN 1995-1-1 6.1.6 (6.11) (6.12)";
                if (sigmaN > 0 && N < 0)
                {
                    art = EnumEN1995Art.BendingTension;
                    clause = "EN 1995-1-1 6.2.3 (6.17) (6.18)";
                    ty = tz = sigmaN / m_ft0d;
                }
                else if (sigmaN > 0)
                {
                    art = EnumEN1995Art.BendingCompression;
                    clause = "EN 1995-1-1 6.2.4 (6.19) (6.20)";
                    ty = tz = Math.Pow(sigmaN / m_fc0d, 2.0);
                }
                double uc1 = ty + smy / m_fmyd + km * smz / m_fmzd;
                double uc2 = tz + km * smy / m_fmyd + smz / m_fmzd;
                double uc = Math.Max(uc1, uc2);
                EN1995_CalcCheck c = AddCheck(art, clause, uc);
                AddStrengthLine(c);
                if (sigmaN > 0)
                    c.AddLine(string.Format("sigma_0,d = N / A = {0:0} / {1:0} = {2:0.00} N/mm²", Math.Abs(N), m_A, sigmaN));
                c.AddLine(string.Format("sigma_m,y,d = My / Wy = {0:0} / {1:0} = {2:0.00} N/mm², f_m,y,d = {3:0.00} N/mm²", Math.Abs(My), m_Wy, smy, m_fmyd));
                c.AddLine(string.Format("sigma_m,z,d = Mz / Wz = {0:0} / {1:0} = {2:0.00} N/mm², f_m,z,d = {3:0.00} N/mm², km = {4:0.0}", Math.Abs(Mz), m_Wz, smz, m_fmzd, km));
                c.Add_Result(string.Format("{0:0.000} + {1:0.000} + {2:0.0} x {3:0.000} = {4}", ty, smy / m_fmyd, km, smz / m_fmzd, Verdict(uc1)), uc1 > 1 ? ResultInfo.Fail : ResultInfo.Pass);
                c.Add_Result(string.Format("{0:0.000} + {1:0.0} x {2:0.000} + {3:0.000} = {4}", tz, km, smy / m_fmyd, smz / m_fmzd, Verdict(uc2)), uc2 > 1 ? ResultInfo.Fail : ResultInfo.Pass);
                ucMax = Math.Max(ucMax, uc);
            }

            if (Vy != 0 || Vz != 0)
            {
                double kcr = CrackFactor;
                double aef = kcr * m_A;
                double tauz = aef > 0 ? 1.5 * Math.Abs(Vz) / aef : 0.0;
                double tauy = aef > 0 ? 1.5 * Math.Abs(Vy) / aef : 0.0;
                double uc = Math.Max(tauy, tauz) / m_fvd;
                EN1995_CalcCheck c = AddCheck(EnumEN1995Art.Shear, "EN 1995-1-1 6.1.7 (6.13)", uc);
                AddStrengthLine(c);
                c.AddLine(string.Format("b_ef = kcr b = {0:0.00} x {1:0} mm; f_v,d = {2:0.00} N/mm²", kcr, m_b, m_fvd));
                if (Vz != 0)
                    c.AddLine(string.Format("tau_z,d = 1.5 Vz / (b_ef h) = 1.5 x {0:0} / {1:0} = {2:0.00} N/mm²", Math.Abs(Vz), aef, tauz));
                if (Vy != 0)
                    c.AddLine(string.Format("tau_y,d = 1.5 Vy / (b_ef h) = 1.5 x {0:0} / {1:0} = {2:0.00} N/mm²", Math.Abs(Vy), aef, tauy));
                c.Add_Result(string.Format("{0:0.00} / {1:0.00} = {2}", Math.Max(tauy, tauz), m_fvd, Verdict(uc)), c.m_info);
                ucMax = Math.Max(ucMax, uc);
            }

            if (T != 0)
            {
                double lo = Math.Min(m_h, m_b), hi = Math.Max(m_h, m_b);
                double kshape = lo > 0 ? Math.Min(1.0 + 0.15 * hi / lo, 2.0) : 1.0;
                double tau = m_Wtor > 0 ? Math.Abs(T) / m_Wtor : 0.0;
                double uc = tau / (kshape * m_fvd);
                EN1995_CalcCheck c = AddCheck(EnumEN1995Art.Torsion, "EN 1995-1-1 6.1.8 (6.14) (6.15)", uc);
                AddStrengthLine(c);
                c.AddLine(string.Format("tau_tor,d = T / Wt = {0:0} / {1:0} = {2:0.00} N/mm², k_shape = {3:0.00}", Math.Abs(T), m_Wtor, tau, kshape));
                c.Add_Result(string.Format("{0:0.00} / ({1:0.00} x {2:0.00}) = {3}", tau, kshape, m_fvd, Verdict(uc)), c.m_info);
                ucMax = Math.Max(ucMax, uc);
            }
            return ucMax;
        }
        public double CheckStresses(double N, double Vy, double Vz, double My, double Mz, double T) => CheckCrossSection(N, Vy, Vz, My, Mz, T);

        /// <summary>Relative slenderness of 6.3.2 (6.21/6.22) for buckling length lcr about an axis with second moment I.</summary>
        public double RelativeSlenderness(double lcr, double I)
        {
            if (m_A <= 0 || I <= 0) return 0.0;
            double lambda = lcr / Math.Sqrt(I / m_A);
            return lambda / Math.PI * Math.Sqrt(Fc0k / (E0Char * 1000.0));
        }

        /// <summary>Instability factor kc of 6.3.2 (6.25-6.29); beta_c 0.2 for solid timber, 0.1 for glulam and LVL.</summary>
        public double BucklingFactor(double lambdaRel)
        {
            double betaC = (CurrentMaterial == MaterialType.GlulamTimber || CurrentMaterial == MaterialType.Lvl) ? 0.1 : 0.2;
            double k = 0.5 * (1.0 + betaC * (lambdaRel - 0.3) + lambdaRel * lambdaRel);
            return 1.0 / (k + Math.Sqrt(k * k - lambdaRel * lambdaRel));
        }

        /// <summary>
        /// Column stability 6.3.2 for compression N with moments My, Mz and buckling lengths
        /// Lcr,y, Lcr,z: 6.23/6.24 with kc,y and kc,z; with both relative slendernesses up to 0.3
        /// the stresses are checked with 6.19/6.20. caseNumber, when above 0, heads the check.
        /// </summary>
        public double CheckBuckling(double N, double My, double Mz, double Lcry, double Lcrz, int caseNumber)
        {
            if (N <= 0 || m_A <= 0)
                return 0.0;
            double km = BendingFactorKm;
            double sc = N / m_A;
            double smy = m_Wy > 0 ? Math.Abs(My) / m_Wy : 0.0;
            double smz = m_Wz > 0 ? Math.Abs(Mz) / m_Wz : 0.0;
            double lry = RelativeSlenderness(Lcry, m_Iy);
            double lrz = RelativeSlenderness(Lcrz, m_Iz);
            string clause = caseNumber > 0 ? string.Format("EN 1995-1-1 6.3.2 ({0})", caseNumber) : "EN 1995-1-1 6.3.2";
            EN1995_CalcCheck c = new EN1995_CalcCheck(EnumEN1995Art.ColumnBuckling, clause);
            AddStrengthLine(c);
            c.AddLine(string.Format("lambda_rel,y = {0:0} / i_y / pi x sqrt(f_c,0,k / E0,05) = {1:0.000}", Lcry, lry));
            c.AddLine(string.Format("lambda_rel,z = {0:0} / i_z / pi x sqrt(f_c,0,k / E0,05) = {1:0.000}", Lcrz, lrz));
            double uc1, uc2;
            string a;
            if (lry <= 0.3 && lrz <= 0.3)
            {
                a = Math.Pow(sc / m_fc0d, 2.0).ToString("0.000");
                uc1 = Math.Pow(sc / m_fc0d, 2.0) + smy / m_fmyd + km * smz / m_fmzd;
                uc2 = Math.Pow(sc / m_fc0d, 2.0) + km * smy / m_fmyd + smz / m_fmzd;
                c.AddLine("lambda_rel <= 0.3: (6.19) (6.20)");
            }
            else
            {
                double kcy = BucklingFactor(lry);
                double kcz = BucklingFactor(lrz);
                c.AddLine(string.Format("k_c,y = {0:0.000}, k_c,z = {1:0.000}", kcy, kcz));
                uc1 = sc / (kcy * m_fc0d) + smy / m_fmyd + km * smz / m_fmzd;
                uc2 = sc / (kcz * m_fc0d) + km * smy / m_fmyd + smz / m_fmzd;
                a = string.Format("{0:0.00} / ({1:0.000} x {2:0.00})", sc, Math.Min(kcy, kcz), m_fc0d);
            }
            double uc = Math.Max(uc1, uc2);
            c.SetUnityCheck(uc);
            c.AddLine(string.Format("sigma_c,0,d = {0:0.00}, sigma_m,y,d = {1:0.00}, sigma_m,z,d = {2:0.00} N/mm²; {3}", sc, smy, smz, a));
            c.Add_Result(string.Format("(6.23) {0}", Verdict(uc1)), uc1 > 1 ? ResultInfo.Fail : ResultInfo.Pass);
            c.Add_Result(string.Format("(6.24) {0}", Verdict(uc2)), uc2 > 1 ? ResultInfo.Fail : ResultInfo.Pass);
            Checks.Add(c);
            return uc;
        }

        /// <summary>
        /// Lateral torsional buckling 6.3.3 of a beam of length L (the distance between lateral
        /// supports Lz when given): l_ef from Table 6.1 for a distributed load (0.9 l simply
        /// supported, 0.5 l cantilever), +2h on the compression edge, -0.5h on the tension edge;
        /// sigma_m,crit (6.32 for rectangular softwood, else 6.31), k_crit (6.34), check 6.33 and,
        /// with compression N, 6.35.
        /// </summary>
        public double CheckLateralTorsionalBuckling(double N, double My, double L, double Lz, SupportType support, LoadPosition position)
        {
            if (My == 0 || m_Wy <= 0)
                return 0.0;
            double l = Lz > 0 ? Lz : L;
            double lef = (support == SupportType.Cantilever ? 0.5 : 0.9) * l;
            if (position == LoadPosition.CompressionEdge) lef += 2.0 * m_h;
            else if (position == LoadPosition.TensionEdge) lef -= 0.5 * m_h;
            double e005 = E0Char * 1000.0;
            double sigmaCrit;
            if (CurrentMaterial == MaterialType.SolidTimber && CurrentClass <= StrengthClass.C50)
                sigmaCrit = 0.78 * m_b * m_b / (m_h * lef) * e005;
            else
                sigmaCrit = Math.PI * Math.Sqrt(e005 * m_Iz * GChar * 1000.0 * m_Itor) / (lef * m_Wy);
            double lambda = Math.Sqrt(Fmk / sigmaCrit);
            double kcrit = lambda <= 0.75 ? 1.0 : (lambda <= 1.4 ? 1.56 - 0.75 * lambda : 1.0 / (lambda * lambda));
            double sm = Math.Abs(My) / m_Wy;
            double uc = sm / (kcrit * m_fmyd);
            EN1995_CalcCheck c = new EN1995_CalcCheck(EnumEN1995Art.LateralTorsionalBuckling, "EN 1995-1-1 6.3.3");
            AddStrengthLine(c);
            c.AddLine(string.Format("l_ef = {0:0} mm; sigma_m,crit = {1:0.00} N/mm²; lambda_rel,m = sqrt({2:0.0} / {1:0.00}) = {3:0.000}; k_crit = {4:0.000}", lef, sigmaCrit, Fmk, lambda, kcrit));
            c.AddLine(string.Format("sigma_m,d = My / Wy = {0:0} / {1:0} = {2:0.00} N/mm², f_m,d = {3:0.00} N/mm²", Math.Abs(My), m_Wy, sm, m_fmyd));
            if (N > 0 && m_A > 0)
            {
                double kcz = BucklingFactor(RelativeSlenderness(l, m_Iz));
                double sc = N / m_A;
                uc = Math.Pow(sm / (kcrit * m_fmyd), 2.0) + sc / (kcz * m_fc0d);
                c.Add_Result(string.Format("(6.35) ({0:0.00} / ({1:0.000} x {2:0.00}))² + {3:0.00} / ({4:0.000} x {5:0.00}) = {6}", sm, kcrit, m_fmyd, sc, kcz, m_fc0d, Verdict(uc)), uc > 1 ? ResultInfo.Fail : ResultInfo.Pass);
            }
            else
            {
                c.Add_Result(string.Format("(6.33) {0:0.00} / ({1:0.000} x {2:0.00}) = {3}", sm, kcrit, m_fmyd, Verdict(uc)), uc > 1 ? ResultInfo.Fail : ResultInfo.Pass);
            }
            c.SetUnityCheck(uc);
            Checks.Add(c);
            return uc;
        }

        /// <summary>Joint forces of the last Calc_LocalForces_Mzz_2Joints: force and shear per joint (N), moment on the pair (Nmm).</summary>
        public double m_jointForce, m_jointShear, m_jointMoment;
        private EN1995_CalcCheck jointCheck;

        /// <summary>
        /// Shares a force F, a transverse force Qy and a moment between the two joints of a
        /// member end: each joint takes F/2 and Qy/2; the moment is Mzz plus the resultant of
        /// its y and z parts. The lines are added as a block without heading.
        /// </summary>
        public void Calc_LocalForces_Mzz_2Joints(double F, double Mzz_yv, double Mzz_zv, double Mzz, double Qy, double tau)
        {
            m_jointForce = F / 2.0;
            m_jointShear = Qy / 2.0;
            m_jointMoment = Mzz + Math.Sqrt(Mzz_yv * Mzz_yv + Mzz_zv * Mzz_zv);
            EN1995_CalcCheck c = jointCheck = new EN1995_CalcCheck(EnumEN1995Art.Niets, "EN 1995-1-1 8");
            c.AddLine(string.Format("F1 = F2 = F / 2 = {0:0} / 2 = {1:0} N", F, m_jointForce));
            c.AddLine(string.Format("Q1 = Q2 = Qy / 2 = {0:0} N; M = {1:0} Nmm", m_jointShear, m_jointMoment));
            Checks.Add(c);
        }

        /// <summary>
        /// Fastener forces along a joint of length l with fasteners at spacing s: shear flow
        /// v = |F| / l, n = l / s + 1 fasteners, F_v = v s per fastener plus 6 M / (s n (n+1))
        /// from the moment M (linear distribution over the row). Added to the block of Calc_LocalForces_Mzz_2Joints.
        /// </summary>
        public void Calc_Stresses_GVERY_2Joints(double F, double M, double Qy, double l, double s, double tau)
        {
            if (l <= 0 || s <= 0)
                return;
            double v = Math.Abs(F) / l;
            double n = Math.Floor(l / s) + 1.0;
            double fv = v * s;
            double fm = Math.Abs(M) > 0 ? 6.0 * Math.Abs(M) / (s * n * (n + 1.0)) : 0.0;
            double fq = Math.Abs(Qy) / n;
            EN1995_CalcCheck c = jointCheck != null && Checks.Contains(jointCheck) ? jointCheck : new EN1995_CalcCheck(EnumEN1995Art.Niets, "EN 1995-1-1 8");
            c.AddLine(string.Format("v = |F| / l = {0:0} / {1:0} = {2:0.00} N/mm; n = {1:0} / {3:0} + 1 = {4:0}", Math.Abs(F), l, v, s, n));
            c.Add_Result(string.Format("F_v,fastener = v s + 6 M / (s n (n+1)) + Qy / n = {0:0} + {1:0} + {2:0} = {3:0} N", fv, fm, fq, fv + fm + fq));
            if (!Checks.Contains(c))
                Checks.Add(c);
        }
    }
}
