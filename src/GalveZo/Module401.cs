using System;
using System.Collections.Generic;
using EN1993Library;
using System.Runtime.Serialization;
using System.Windows.Forms;
using ConcreteDesign;

namespace GalveZo
{
    [Serializable()]
    public class Module401: ISerializable
    {
        public double WallHeight;
        public double WallThickness;
        public double WallWidth;
        public double FreeLength;
        public int SupportSides;
        public int TopSupportType;
        public double AxialForce;
        public double m_NEdmax;
        public double TopMoment;
        public double MidMoment;
        public double BottomMoment;
        public int m_categorie_stenen;
        public int m_type_steen;
        public int m_type_voeg;
        public int m_type_perforatie;
        public bool m_bMatSpecMortel;
        public bool m_bGevuldeStootvoeg;
        public double m_theta_on;
        public CalcEngine Calculator;
        MainForm parent;
        public ResultSet Res;
        public LanguageStrings language;
        char diam_symbol = 'Ø';
        char half_symbol = '½';
        char third_symbol = '⅓';
        char eighth_symbol = '⅛';
        char quarter_symbol = '¼';
        char arrow_up_symbol = '▲';
        char arrow_down_symbol = '▼';
        char arrow_symbol = '→';
        char loodrecht_symbol = 'Ʇ';
        char evenwijdig_symbol = '‖';
        char wortel_symbol = '√';

        public bool bOutput_Detailed_Results = true;
        public bool bOutput_Cross_Detailed_Results = true;

        public Module401()
        {
            ResetDefaults();
        }

        /// <summary>
        /// Restores fields in the order they were written. A missing or mistyped key is swallowed
        /// by the catch, so fields read before it keep their values and later ones keep the values
        /// from ResetDefaults. Res is not stored and is always recreated.
        /// </summary>
        public Module401(SerializationInfo info, StreamingContext ctxt)
        {
            ResetDefaults();
            try
            {
                WallThickness = (double)info.GetValue("m_t", typeof(double));
                WallHeight = (double)info.GetValue("m_h", typeof(double));
                WallWidth = (double)info.GetValue("m_b", typeof(double));
                FreeLength = (double)info.GetValue("m_lv", typeof(double));
                SupportSides = (int)info.GetValue("m_ns", typeof(int));
                TopSupportType = (int)info.GetValue("m_us", typeof(int));
                m_categorie_stenen = (int)info.GetValue("m_categorie_stenen", typeof(int));
                m_type_steen = (int)info.GetValue("m_type_steen", typeof(int));
                m_type_voeg = (int)info.GetValue("m_type_voeg", typeof(int));
                m_type_perforatie = (int)info.GetValue("m_type_perforatie", typeof(int));
                m_bMatSpecMortel = (bool)info.GetValue("m_bMatSpecMortel", typeof(bool));
                m_bGevuldeStootvoeg = (bool)info.GetValue("m_bGevuldeStootvoeg", typeof(bool));
                m_theta_on = (double)info.GetValue("m_theta_on", typeof(double));
                AxialForce = (double)info.GetValue("m_NEd", typeof(double));
                TopMoment = (double)info.GetValue("m_MEdt", typeof(double));
                MidMoment = (double)info.GetValue("m_MEdm", typeof(double));
                BottomMoment = (double)info.GetValue("m_MEdb", typeof(double));
                m_NEdmax = (double)info.GetValue("m_NEdmax", typeof(double));
            }
            catch
            { }
            Res = new ResultSet();
        }

        /// <summary>
        /// m_NEdmax copies AxialForce, so it must follow that assignment. TopSupportType and
        /// m_theta_on are not set here.
        /// </summary>
        public void ResetDefaults()
        {
            Res = new ResultSet();
            Res = new ResultSet();
            WallHeight = 2800;
            WallThickness = 120;
            WallWidth = 1000;
            FreeLength = 3000;
            SupportSides = 2;
            m_categorie_stenen = 0;
            m_type_steen = 0;
            m_type_voeg = 3;
            m_type_perforatie = 2;
            AxialForce = 200;
            m_NEdmax = AxialForce;
            TopMoment = MidMoment = BottomMoment = 0;
        }

        /// <summary>
        /// These key names must match the deserialization constructor; renaming one stops values
        /// saved under the old name from being restored. Calculator and Res are not stored.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            info.AddValue("m_t", WallThickness);
            info.AddValue("m_h", WallHeight);
            info.AddValue("m_b", WallWidth);
            info.AddValue("m_lv", FreeLength);
            info.AddValue("m_ns", SupportSides);
            info.AddValue("m_us", TopSupportType);
            info.AddValue("m_categorie_stenen", m_categorie_stenen);
            info.AddValue("m_type_steen", m_type_steen);
            info.AddValue("m_type_voeg", m_type_voeg);
            info.AddValue("m_type_perforatie", m_type_perforatie);
            info.AddValue("m_bMatSpecMortel", m_bMatSpecMortel);
            info.AddValue("m_bGevuldeStootvoeg", m_bGevuldeStootvoeg);
            info.AddValue("m_theta_on", m_theta_on);
            info.AddValue("m_NEd", AxialForce);
            info.AddValue("m_NEdmax", m_NEdmax);
            info.AddValue("m_MEdt", TopMoment);
            info.AddValue("m_MEdm", MidMoment);
            info.AddValue("m_MEdb", BottomMoment);           
        }

        /// <summary>
        /// The copy goes through the same key set as saving, with a Clone context, so only the
        /// saved inputs carry over. The copy gets a fresh Res and no Calculator.
        /// </summary>
        public Module401 DeepCopy()
        {
            Module401 cm = null;
            SerializationInfo info = new SerializationInfo(typeof(Module401), new FormatterConverter());
            StreamingContext context = new StreamingContext(StreamingContextStates.Clone);

            GetObjectData(info, context);
            object copy = new Module401(info, context);
            cm = (Module401)copy;

            return cm;
        }

        /// <summary>
        /// The engine is built once, with the annex code the project has at the first call; a later
        /// change of annex code does not rebuild it.
        /// </summary>
        public void EnsureCalculator()
        {
            if (Calculator == null)
            {
                parent = AppConstants.MainForm;
                AnnexCode na = parent.Project.m_AnnexCode;
                Calculator = new CalcEngine(Application.StartupPath, na, parent.translator, parent.Profiles);
            }
        }

        /// <summary>
        /// bExtractShear chooses between the two result lists. Only checks with a positive ratio
        /// become warnings. The engine's results are cleared after copying.
        /// </summary>
        public void FillResults(bool bExtractShear)
        {
            for (int iCheck = 0; iCheck < Calculator.m_calcChecks.Count; iCheck++)
            {
                if (Calculator.m_calcChecks[iCheck].m_art != ccArt.empty)
                {
                    string cSC = string.Format("{0}",
                        AppConstants.MainForm.GetDisplayName(Calculator.m_calcChecks[iCheck].m_art).Replace(AppConstants.csTag, ""));
                    Res.Messages.Add(new NamedKind(""));
                    Res.Messages.Add(new NamedKind(cSC));
                    Res.Messages.Add(new NamedKind(""));
                }

                List<CalcResult> lcResult;

                if (bExtractShear)
                    lcResult = Calculator.m_calcChecks[iCheck].m_stresult;
                else
                    lcResult = Calculator.m_calcChecks[iCheck].m_sresult;

                for (int i = 0; i < lcResult.Count; i++)
                {
                    string s = lcResult[i].m_msg;
                    ResultInfo info = (ResultInfo)lcResult[i].m_info;
                    Res.Messages.Add(new NamedKind(s, info));
                }

                if (Calculator.m_calcChecks[iCheck].m_uc > 0)
                {
                    NamedValue item = new NamedValue(Calculator.m_calcChecks[iCheck].m_msg,
                        Calculator.m_calcChecks[iCheck].m_uc,
                        (ResultInfo)(Calculator.m_calcChecks[iCheck].m_info));
                    Res.Warnings.Add(item);
                }
            }

            Calculator.ClearResults();
        }

        /// <summary>
        /// Calculator must already exist (see EnsureCalculator). t1 is the thickness used for
        /// slenderness, the support-side limits and the xi denominator. WallThickness is used for
        /// areas and end eccentricities. bCMNormal only suppresses one report line; the ratio is
        /// still recorded.
        /// </summary>
        public void RunCheck(double t1, double t2, bool bCMNormal = false)
        {
            if (Res == null)
                return;

            parent = AppConstants.MainForm;
            language = parent.translator;
            EN1993_CalcCheck ci = new EN1993_CalcCheck();
            // The check is added to the list before anything is computed, so each early return
            // leaves a partial report in Calculator.
            Calculator.m_calcChecks.Add(ci);
            // The detailed-output flag is re-read from the menu on every run.
            bOutput_Detailed_Results = AppConstants.MainForm.OptionCheckItem.Checked;
            string s;
            double uc = 0.0001;
            string sElement;
            char[] cc = { 'ℓ' };
            string lo = new string(cc);
            Res.Warnings.Clear();
            Res.Notes.Clear();
            Res.Messages.Clear();
            string stoneText, jointText, perforationText;
            double d;
            double d1, d2, d3, d4, d5, d6, d7, kf;
            MasonryFormulas tensileStrut = new MasonryFormulas();
            tensileStrut.SetAnnexCode(parent.Project.m_AnnexCode);
            stoneText = tensileStrut.GetC3txt(m_type_steen);
            jointText = tensileStrut.GetC4txt(m_type_voeg);
            MasonryFormulas.JointGeometry mortarType = tensileStrut.GetMortarType(m_type_voeg);
            perforationText = tensileStrut.GetPerforationTxt(m_type_perforatie);
            // d holds c3, d1 c4, d2 c1, d3 c2,x, d4 c2,z and d5 c5; kf and d6 are the derived
            // strengths.
            d = tensileStrut.GetMasonryC3(stoneText);
            s = string.Format("c3 = {0:F2}", d);
            ci.AddResult(s);
            d1 = tensileStrut.GetC4(jointText);
            s = string.Format("c4 = {0:F2}", d1);
            ci.AddResult(s);

            d2 = tensileStrut.GetMasonryC1(perforationText, mortarType);
            d3 = tensileStrut.GetMasonryC2x(perforationText, mortarType);
            d4 = tensileStrut.GetMasonryC2z(perforationText, mortarType);
            d5 = tensileStrut.GetWallC5((MasonryFormulas.StoneCategory)m_categorie_stenen, AppConstants.MainForm.Project.m_gevolgklasse);

            kf = tensileStrut.GetMasonryTensileStrength(d2, d, d1, d3, d4);
            s = string.Format("c1 = {0:F2}; c3 = {1:F2}; c2,x = {2:F2}; c4 = {3:F2}; c2,z = {4:F2} \u21D2 f = {5:F2}", d2, d, d3, d1, d4, kf);
            ci.AddResult(s);
            d6 = tensileStrut.GetMasonryDT(kf, d5);
            s = string.Format("f = {0:F2}; c5 = {1:F2} \u21D2 fd = {2:F2}", kf, d5, d6);
            ci.AddResult(s);
            ci.AddResult("");
            ci.AddResult(language.FL(1035069).Replace(AppConstants.csTag, ""));
            // Every eccentricity below divides by AxialForce. A force under 0.001 kN ends the
            // check after the material factors, which keeps those divisions finite.
            if (Math.Abs(AxialForce) < 0.001) return;

            d7 = tensileStrut.Uitkraging;
            double xi3 = tensileStrut.Wp;
            double xi4 = tensileStrut.Xp;
            double xi2 = tensileStrut.Ev;
            double theta;

            // Thin mortar joints use 1.1 and all others 0.8, unless the annex code replaces it
            // further down.
            if (mortarType == MasonryFormulas.JointGeometry.mortarthin)
                theta = 1.1;
            else
                theta = 0.8;

            // A cross-section under 0.1 m² reduces the strength. Example: 100 × 800 mm = 0.08 m²
            // gives the factor 0.7 + 0.24 = 0.94.
            if ((WallThickness * WallWidth * 1e-6 < 0.1))
            {
                d7 = (0.7 + (3 * WallThickness * WallWidth * 1e-6)) * d7;
                s = string.Format("ft = (0.7 + 3 \xD7 A) \xD7 {0} = {1:F2}", lo, d7);
                ci.AddText("");
                ci.AddResult(s);
            }

            // Width and thickness in mm times strength, divided by 1000, gives kN: 1000 × 120 ×
            // fd/1000 = 120·fd. A near-zero capacity gives the sentinel ratio 99999.
            double NRd = WallWidth * WallThickness * d7 / 1000;
            if (NRd < 0.00001)
                uc = 99999.0;
            else uc = m_NEdmax / NRd;

            ci.m_uc = uc;
            ci.m_info = (ci.m_uc > 1 ? CheckStatus.NotOk : CheckStatus.Ok);
            // The full-section check stops the calculation only when m_NEdmax exceeds 1 kN;
            // smaller forces carry on even when the ratio exceeds 1.
            if (m_NEdmax > 1 && uc > 1)
            {
                s = string.Format("\x3A9Rd = f" + lo + "_w*A = {0:F2}\x2A{1:F2} = {2:F3}kN {3} {4}",
                    m_NEdmax, NRd, uc, (uc < 1) ? "\x2264": "\xffFD", 1, (uc <= 1) ? language.FL(4505) : language.FL(4506));
                ci.AddResult(s, ((uc < 1) ? CheckStatus.Ok : CheckStatus.NotOk));
                ci.AddResult("");
                return;
            }

            double s_c1x = 0, s_c1z = 0, s_Cx = 0, s_Cz = 0;

            ci.AddResult(language.FL(1035070).Replace(AppConstants.csTag, ""));

            int ns = SupportSides;

            // A three-sided wall whose free length is at least 15·t1 is treated as two-sided, and
            // a four-sided one at 30·t1. With t1 = 120 the limits are 1800 and 3600 mm, so the
            // default FreeLength of 3000 reduces ns = 3 to 2 but keeps ns = 4.
            if ((SupportSides == 3) && (FreeLength >= 15 * t1))
            {
                ns = 2;
                s = string.Format("\x2113 = {0} > 15 \x2., {1:F2} \x21D2 ns = 2", FreeLength, 15 * WallThickness);
                ci.AddResult(s);
            }
            else if ((SupportSides == 4) && (FreeLength >= 30 * t1))
            {
                ns = 2;
                s = string.Format("\x2113 = {0} > 30 \x2., {1:F2} \x21D2 ns = 2", FreeLength, 30 * WallThickness);
                ci.AddResult(s);
            }
            else if (SupportSides != 2)
            {
                s = string.Format("\x2113 = {0}, 15 \x2.\xA1c2 = {1}", FreeLength, ns);
                ci.AddResult(s);
            }

            // Top support type 2 gives a factor of 1 and any other type 0.75. An end eccentricity
            // above t/4 overrides this to 1. Example: 8 kNm over 200 kN is 40 mm, which exceeds 30
            // mm for t = 120.
            if (TopSupportType == 2) { s_c1x = s_c1z = 1; s = string.Format("Us = 2 \xD79, {0:F2} \x21D2 \x3A6x,Us = \x3A6z,Us = 1", s_c1z); }
            else { s_c1x = s_c1z = 0.75; s = string.Format("Us = 1 \xD79, {0:F2} \x21D2 \x3A6x,Us = \x3A6z,Us ", s_c1z); }

            if (Math.Abs(TopMoment / AxialForce) * 1000 > 0.25 * WallThickness)
            {
                s_c1x = s_c1z = 1;
                s = string.Format("MT,Ed/NEd = {0:F2} > 0.25t, {1} \x21D2 \x3A6x,Us = \x3A6z,Us = 1",
                                    Math.Abs(TopMoment / AxialForce) * 1000, 0.25 * WallThickness, s_c1z);
            }
            // Only the last text assigned to s is written, so an override replaces the
            // support-type line.
            ci.AddResult(s);

            // A three-sided wall with h ≤ 3.5ℓ uses φ/(1 + (φh/3ℓ)²). Example: 0.75/(1 +
            // (0.75·2800/9000)²) = 0.711. Otherwise it uses 1.5ℓ/h, never less than 0.3. With ns =
            // 2 the factor stays the support factor.
            if (ns == 3)
            {
                if (WallHeight <= 3.5 * FreeLength)
                {
                    s = string.Format("h = {0} \x2264 3.5\x2113, {1:F2}; \x2113 \x2265 2.2 m", WallHeight, 3.5 * FreeLength);
                    ci.AddResult(s);
                    s_c1x = s_Cx = s_c1z / (1 + Math.Pow(s_c1z * WallHeight / (3 * FreeLength), 2));
                    s = string.Format("l\xFF53* = {2} = \x3A6x = \x3A6z \x2264 {0} / (1 + ({0} \x2E {1} / (3 \x2E {2}))\xFF37 = {3:F3}",
                        s_c1z, WallHeight, FreeLength, s_Cx);
                    ci.AddResult(s);
                    ci.AddResult("");
                }
                else
                {
                    s = string.Format("h = {0} > 3.5\x2113, {1:F2}", WallHeight, 3.5 * FreeLength);
                    ci.AddResult(s);

                    s_c1x = s_Cx = Math.Max(1.5 * FreeLength / WallHeight, 0.3);
                    if (1.5 * FreeLength / WallHeight > 0.3)
                        s = string.Format("\x2113 = l\xFF53* = \x3A6x = \x3A6z = 1.5 \x2E \x2113 / h = 1.5 \x2E {0:F2} / {1:F2} = {2:F3} \x2265 0.3",
                           FreeLength, WallHeight, 1.5 * FreeLength / WallHeight, s_Cx);
                    else
                        s = string.Format("\x2113 = l\xFF53* = \x3A6x = \x3A6z = 1.5 \x2E {0:F2} / {1:F2} = {2:F3} < 0.3 \x21D2 l\xFF53* = \x3A6x = \x3A6z = 0.3",
                        FreeLength, WallHeight, 1.5 * FreeLength / WallHeight, s_Cx);
                    ci.AddResult(s);
                }
            }
            else if (ns == 4)
            {
                // A four-sided wall with h ≤ 1.15ℓ uses φ/(1 + (φh/ℓ)²). Example: 0.75/(1 + 0.7²)
                // = 0.503. Otherwise it uses 0.5ℓ/h.
                if (WallHeight <= 1.15 * FreeLength)
                {
                    s = string.Format("h = {0} \x2264 1.15l, {1:F2}", WallHeight, 1.15 * FreeLength);
                    ci.AddResult(s);
                    s_c1x = s_Cz = s_c1z / (1 + Math.Pow(s_c1z * WallHeight / FreeLength, 2));
                    s = string.Format("l\xFF53* = {2} = \x3A6x = \x3A6z = {0} / (1 + ({0} \x2E {1} / {2})))\xFF37 = {3:F3}",
                        s_c1z, WallHeight, FreeLength, s_Cz);
                    ci.AddResult(s);
                    ci.AddResult("");
                }
                else
                {
                    s = string.Format("h = {0} > 1.15l, {1:F2}", WallHeight, 1.15 * FreeLength);
                    ci.AddResult(s);

                    s_c1x = s_Cz = 0.5 * FreeLength / WallHeight;
                    s = string.Format("\x2113 = l\xFF53* = \x3A6x = \x3A6z = 0.5 \x2E {0:F2}/{1:F2} = {2:F3}",
                       FreeLength, WallHeight, s_Cz);
                    ci.AddResult(s);
                    ci.AddResult("");
                }
            }

            // Effective height in mm. Example: 0.75 × 2800 = 2100, so xp = 2100/450 = 4.67 mm.
            double hw = s_c1x * WallHeight;
            s = string.Format("\x3A6wp = min(\x3A6x,Us, \x3A6z,Us, 1) = min({0:F2}\x2E{1:F1}, 1) = {2:F2}",
                s_c1x, WallHeight, hw, ns);
            ci.AddResult(s);

            double xp = hw / 450;
            s = string.Format("\xFF58p = \x3A6wp\x2E{0:F1}/ 450 = {1:F4}", hw, xp);
            ci.AddResult(s);
            ci.AddResult(language.FL(1035071).Replace(AppConstants.csTag, ""));

            // Slenderness is limited to 27. Example: 2100/120 = 17.5 gives a ratio of 0.648. That
            // ratio is only reported and does not enter m_uc. Exceeding 27 adds a failing warning
            // with value 99999 and ends the check.
            double ev = hw / t1;
            uc = ev / 27.0;
            ci.m_info = (ci.m_uc > 1 ? CheckStatus.NotOk : CheckStatus.Ok);
            if (ev <= 27)
            {
                sElement = language.FL(4505);
                s = string.Format("eV = \x3A6w\x2E{0:F1}/ \x3A6M = {0:F1}/ {1:F2} = {2:F2}; {3:F3} {4} ", hw, t1, ev, 
                    uc, sElement);
                ci.AddResult(s);                
                Res.Warnings.Add(new NamedValue(sElement, 0, ResultInfo.Pass));
            }
            else
            {
                sElement = language.FL(4506);
                s = string.Format("eV = \x3A6w\x2E{0:F1}/ \x3A6M = {0:F1}/ {1:F2} = {2:F2} > {3:F3} {4}", hw, t1, ev,
                    uc, sElement);
                ci.AddResult(s, CheckStatus.Exceeded);
                Res.Warnings.Add(new NamedValue(sElement, 99999, ResultInfo.Fail));

                return;
            }            

            ci.AddResult(language.FL(1035072).Replace(AppConstants.csTag, ""));
            double d1a = 0; double b = 0; double a = 0;
            double hbt, b2, c, tvr, xi, hk, d2a;
            // Moment in kNm over force in kN, times 1000, gives mm. Example: 6/200·1000 = 30 mm,
            // so eVet = max(30 + 4.67, 0.05·120) = 34.67 mm.
            double e0 = 1000 * TopMoment / AxialForce;
            s = string.Format("e0t = 1000 \x2E {0} / {1} = {2:F1} mm", TopMoment, AxialForce, e0);
            double eVet = Math.Max(Math.Abs(e0) + xp, 0.05 * WallThickness);
            s += string.Format("\x21D2 eVet = max(|e0t|+xp; 0.05t) = {0:F1}mm", eVet);
            ci.AddResult(s);

            double hbl;
            // The ratio NEd/(b·t·fd)·1000 picks the branch. Below 0.1 the end eccentricity is
            // capped at t/2 − NEd·1000/(2·b·fd) and the excess becomes a correction moment. From
            // 0.1 up, the end capacity is a·b·t·fd/1000 with a = max(1 − 2e/t, 0). Example: e =
            // 34.67 mm and t = 120 give a = 0.422.
            if (AxialForce / (WallWidth * WallThickness * d7) * 1000 < 0.1)
            {
                s = "NEd/(b.t.f" + lo + ",G).1000 < 0.1";
                hbl = Math.Min(eVet, WallThickness / 2 - (AxialForce * 1000) / (2.0 * WallWidth * d7));
                s += string.Format("\x21D2 eVet = min(eVet, t/2 - NEd/(2.f" + lo + ",G.b)) = {0:F1} mm", hbl);
                ci.AddResult(s);
                ci.AddResult("");

            }
            else
            {
                hbl = eVet;
                s = "NEd/(b.t.f" + lo + ",G).1000 \x2265 0.1";
                s += string.Format("\x21D2 eVet = {0:F1} mm", hbl);
                ci.AddResult(s);

                a = Math.Max(1.0 - 2.0 * hbl / WallThickness, 0.0);
                s = string.Format("\x21D2 a = max(1.0 - 2.0 \x2E eVet / t, 0.0 ) = {0}", a);
                ci.AddResult(s);
                b = a * WallWidth * WallThickness * d7 / 1000;
                s = string.Format("\x21D2 Rk = a \x2E f" + lo + ",G\x2E b \x2E t \x2E 1/1000 = {0:F2} \x2E  {1:F2} \x2E {2:F2} \x2E {3:F2} \x2E 1/1000 = {4:F2}",
                    a, WallWidth, WallThickness, d7, b);
                ci.AddResult(s);
            }

            if (AxialForce / (WallWidth * WallThickness * d7) * 1000 < 0.1)
            {
                if (TopMoment > 0)
                {
                    // The correction moment takes the opposite sign of the end moment; a zero or
                    // negative end moment gives a non-negative value.
                    d1a = -(eVet - hbl)* AxialForce / 1000;
                    s = string.Format("\x21D2 d1 = -(eVet - hbl)\x2E NEd = {0:F2}", d1a);
                }
                else
                {
                    d1a = (eVet - hbl)* AxialForce / 1000;
                    s = string.Format("\x21D2 d1 = (eVet - hbl)\x2E NEd = {0:F2}", d1a);
                }
                ci.AddResult(s);
            }

            hbt = 0; b2 = 0; c = 0;
            double e0b = 1000 * BottomMoment / AxialForce;
            s = string.Format("e0b = 1000 \x2E {0} / {1} = {2:F1}", BottomMoment, AxialForce, e0b);
            double eVeb = Math.Max(Math.Abs(e0b) + xp, 0.05 * WallThickness);
            s += string.Format("\x21D2 eVeb = max(|e0b|+xp; 0.05t) = {0:F1}mm", eVeb);
            ci.AddResult(s);

            double hlb;
            if (AxialForce / (WallWidth * WallThickness * d7) * 1000 < 0.1)
            {
                s = "NEd/(b.t.f" + lo + ",G).1000 < 0.1";
                hlb = Math.Min(eVeb, WallThickness / 2 - (AxialForce * 1000) / (2.0 * WallWidth * d7));
                s += string.Format("\x21D2 eVeb = min(eVeb, t/2 - NEd/(2.f" + lo + ",G.b)) = {0:F1} mm", hlb);
                ci.AddResult(s);
                ci.AddResult("");

            }
            else
            {
                hlb = eVeb;
                s = "NEd/(b.t.f" + lo + ",G).1000 \x2265 0.1";
                s += string.Format("\x21D2 eVeb = {0:F1} mm", hlb);
                ci.AddResult(s);

                c = Math.Max(1.0 - 2.0 * hlb / WallThickness, 0.0);
                s = string.Format("\x21D2 c = max(1 - 2 \x2E eVeb / t, 0.0 ) = {0}", c);
                ci.AddResult(s);
                b2 = c * WallWidth * WallThickness * d7 / 1000;
                s = string.Format("\x21D2 Rk = c \x2E f" + lo + ",G\x2E b \x2E t \x2E 1/1000 = {0:F2} \x2E  {1:F2} \x2E {2:F2} \x2E {3:F2} \x2E 1/1000 = {4:F2}",
                    c, WallWidth, WallThickness, d7, b2);
                ci.AddResult(s);
            }

            if (AxialForce / (WallWidth * WallThickness * d7) * 1000 < 0.1)
            {
                if (BottomMoment > 0)
                {
                    hbt = -(eVeb - hlb) * AxialForce / 1000;
                    s = string.Format("\x21D2 d3 = -(eVeb-hlb) \x2E NEd = {0:F2}", hbt);
                }
                else
                {
                    hbt = (eVeb - hlb) * AxialForce / 1000;
                    s = string.Format("\x21D2 d3 = (eVeb-hlb) \x2E NEd = {0:F2}", hbt);
                }
                ci.AddResult(s);
            }

            d2a = 0.0;
            // For Category3 the stored m_theta_on replaces the mortar-based value. A zero value
            // makes hk zero in both parts.
            if( AppConstants.MainForm.Project.m_AnnexCode == AnnexCode.Category3 )
            {
                theta = m_theta_on;
            }
            // eV2 is a moment in kNm, the mid moment plus the mean of the two end corrections.
            // Dividing by NEd and multiplying by 1000 turns it into mm.
            double eV2 = MidMoment + (d1a + hbt) / 2;
            s = string.Format("eV2 = M2,0Ed + (d1 + d3)/2 = {0} + ({1:F3} + {2:F3})/2 = {3:F3} kNm",
                MidMoment, d1a, hbt, eV2);
            if (Math.Abs(eV2) > 0.001)
                ci.AddResult(s);

            double eV2n = eV2 / AxialForce * 1000;
            s = string.Format("eV2/NEd = {0:F2} / {1} = {2:F1}", eV2, AxialForce, eV2n);
            d2a = Math.Abs(eV2n) + xp;
            s += string.Format("\x21D2 e\xFFFDW2 = |eV2/NEd| + xp = {0:F1} mm", d2a);
            ci.AddResult(s);
            // Below slenderness xi2 no second-order eccentricity is added. Example otherwise: θ =
            // 0.8, hw/t1 = 17.5 and t·e = 120·4.67 give 0.002·0.8·17.5·√560 = 0.66 mm.
            if (ev < xi2)
            {
                hk = 0;
                s = string.Format("hw = 0 --> hw \x2294 l\xFF53\xFF56p,2 \x2E hw\x21D2 d2 = {0}", hk);
            }
            else
            {
                hk = 0.002 * theta * hw / t1 * Math.Sqrt(WallThickness * d2a);
                s = string.Format("hw = 0.002 \x2E \x3B8 \x2E hw / t1 \x2E \x221A(t \x2E eV,2) = {0:F1}", hk);
            }
            ci.AddResult(s);

            double ez_max_2 = Math.Max(Math.Abs(d2a) + hk, 0.05 * t1);
            s = string.Format("eZ2,max = max(|eV,2 + hw|; 0.05t1) = {0:F1}mm", ez_max_2);
            ci.AddResult(s);
            
            double taza1 = 1 - 2 * ez_max_2 / WallThickness;
            taza1 = Math.Max(taza1, 0);
            s = string.Format("\x3A6t = max[1 - 2\x2E {0:F1}/{1:F2} ; 0.0] = {2:F2}",
                ez_max_2, WallThickness, taza1);
            ci.AddResult(s);

            tvr = hw / t1 * Math.Sqrt(xi3 / xi4); 
            s = string.Format("vt = {0:F1}/{1:F2} \x2E \x221A(\x3A7w / \x3A7p,0) = {0:F1}/{1:F2} \x2E \x221A({2:F3} / {3:F3}) = {4:F3}",
                hw, t1, xi3, xi4, tvr);
            ci.AddResult(s);

            ci.AddResult("");
            // Once e/t1 reaches 0.624 the denominator is zero or negative. When t1 equals the
            // thickness, φt is already zero from e/t = 0.5, so xi no longer affects φa.
            xi = (tvr - 0.063) / (0.73 - 1.17 * ez_max_2 / t1);
            s = string.Format("\x3A6Vd = (vt-0.063) / (0.73 - 1.17\x2E eZ2,max / t1) = ({0:F3} - 0.063) / (0.73 - 1.17 \x2E {1:F1}/{2:F1}) = {3:F3}",
                tvr, ez_max_2, t1, xi);
            ci.AddResult(s);
            ci.AddResult("");
            ci.AddResult("");
            // φa = φt·e^(−xi²/2); xi = 1 scales φt by 0.607.
            double taza2 = taza1 * Math.Pow(2.718281828459045, -Math.Pow(xi, 2) / 2);
            taza2 = Math.Max(taza2, 0.0);
            s = string.Format("\x3A6a = \x3A6t \x2E" + "\x221A" + "e^\x2212{0}/2 = {0:F2}", taza2);
            ci.AddResult(s);

            double a2 = taza2 * WallWidth * WallThickness * d7 / 1000;
            s = string.Format("\x21D2 a1 = \x3A6a\x2E f" + lo + ",G\x2E b \x2E t \x2E 1/1000 = {0:F2} \x2E  {1:F2} \x2E {2:F2} \x2E {3:F2} \x2E 1/1000 = {4:F2}",
                taza2, WallWidth, WallThickness, d7, a2);
            ci.AddResult(s);

            double ac, mTop, mBottom;
            if(Math.Abs(d1a) + Math.Abs(hbt)>0.001)
            {
                mTop = (TopMoment + d1a);
                s = string.Format("Macc2,0Et,o,E,d = M20Et,oEd + d1 = {0} + {1:F2} = {2:F2}kNm", TopMoment, d1a, mTop);
                ci.AddResult(s);
                s = string.Format("Macc1,Ed = m1,Ed + (diu + hum)/2 = {0:F2}",eV2);
                ci.AddResult(s);                

                mBottom = (BottomMoment + hbt);
                s = string.Format("M'acc2,0b,Ed = M20b,Ed + d3 = {0} + {1:F2} = {2:F2} kNm", BottomMoment, hbt, mBottom);
                ci.AddResult(s);
            }

            // In the low-stress case b and b2 are never set and stay zero, so only a2 is used;
            // taking the minimum there would give ac = 0. At a ratio of exactly 0.1 the end
            // capacities are computed but still left out, because this test is strict.
            if (AxialForce / (WallWidth * WallThickness * d7) * 1000 > 0.1)
                ac = Math.Min(Math.Min(b, b2), a2);
            else
                ac = a2;
            
            if (Math.Abs(ac) < 0.00001)
                uc = 99999.0;
            else uc = AxialForce / ac;
            // m_uc keeps the largest ratio seen so far, so a smaller later ratio cannot hide an
            // earlier exceedance.
            ci.m_uc = Math.Max(ci.m_uc, uc);
            ci.m_info = (ci.m_uc > 1 ? CheckStatus.NotOk : CheckStatus.Ok);
            if (AxialForce > 0.001 && !bCMNormal)
            {
                s = string.Format("NEd = {0:F2}kN < ac = {1:F2}kN {2} --> {3} {4} {5}",
                   AxialForce, ac, uc, (uc < 1) ? "\x2264" : "\xffFD", 1, (uc <= 1) ? language.FL(4505) : language.FL(4506));
                ci.AddResult(s, ((uc < 1) ? CheckStatus.Ok : CheckStatus.NotOk));
                ci.AddResult("");
            }

            // If the mid-height capacity is exceeded, the second part is skipped.
            if (uc > 1)
                return;

            ci.AddResult(language.FL(1035073).Replace(AppConstants.csTag, ""));

            // The second part resets both factors to 1, whatever TopSupportType and the top
            // eccentricity were. With ns = 2 the effective height is then the full WallHeight.
            // With ns = 3, h = 2800 and ℓ = 3000 it gives 1/(1 + 0.311²) = 0.912.
            s_c1x = s_c1z = 1;
            double phi3 = 0;
            double phi4 = 0;
            if (ns == 3)
            {
                if (WallHeight <= 3.5 * FreeLength)
                {
                    s = string.Format("h = {0} \x2264 3.5\x2113, {1:F2}; \x2113 \x2265 2.2 m", WallHeight, 3.5 * FreeLength);
                    ci.AddResult(s);
                    s_c1x = phi3 = s_c1z / (1 + Math.Pow(s_c1z * WallHeight / (3 * FreeLength), 2));
                    s = string.Format("l\xFF53* = {2} = \x3A6x = \x3A6z \x2264 {0} / (1 + ({0} \x2E {1} / (3 \x2E {2}))\xFF37 = {3:F3}",
                        s_c1z, WallHeight, FreeLength, phi3);
                    ci.AddResult(s);
                    ci.AddResult("");
                }
                else
                {
                    s = string.Format("h = {0} > 3.5\x2113, {1:F2}", WallHeight, 3.5 * FreeLength);
                    ci.AddResult(s);
                    s_c1x = phi3 = Math.Max(1.5 * FreeLength / WallHeight, 0.3);
                    if (1.5 * FreeLength / WallHeight > 0.3)
                        s = string.Format("l\xFF53* = 1.5 \x2E {0:F2} / {1:F2} = {3:F2} \x2265 0.3", FreeLength, WallHeight, 1.5 * FreeLength / WallHeight, phi3);
                    else
                        s = string.Format("l\xFF53* = 1.5 \x2E {0:F2} / {1:F2} = {2:F2} < 0.3 \x21D2 l\xFF53* = 0.3",
                        FreeLength, WallHeight, 1.5 * FreeLength / WallHeight, phi3);
                    ci.AddResult(s);
                }
            }
            else if (ns == 4)
            {
                if (WallHeight <= 1.15 * FreeLength)
                {
                    s = string.Format("h = {0} \x2264 1.15l, {1:F2}", WallHeight, 1.15 * FreeLength);
                    ci.AddResult(s);
                    s_c1x = phi4 = s_c1z / (1 + Math.Pow(s_c1z * WallHeight / (FreeLength), 2));
                    s = string.Format("l\xFF53* = {2} = \x3A6x = \x3A6z \x2264 {0} / (1 + ({0} \x2E {1} / {2}))) \xFF37 = {3:F3}",
                        s_c1z, WallHeight, FreeLength, phi4);
                    ci.AddResult(s);
                    ci.AddResult("");
                }
                else
                {
                    s = string.Format("h = {0} > 1.15l, {1:F2}", WallHeight, 1.15 * FreeLength);
                    ci.AddResult(s);
                    s_c1x = phi4 = 0.5 * FreeLength / WallHeight;
                    s = string.Format("\x2113 = l\xFF53* = \x3A6x = \x3A6z = 0.5 \x2E {0:F2}/{1:F2} = {2:F2}",
                       FreeLength, WallHeight, phi4);
                    ci.AddResult(s);
                    ci.AddResult("");
                }
            }

            // d1 held c4 until here; from this point it is the effective height in mm for the
            // second part.
            d1 = s_c1x * WallHeight;
            s = string.Format("\x3A6wp = min(\x3A6x; \x3A6z; 1) \x2E h = {0} \x2E {1:F2} = {2:F2}",
                s_c1x, WallHeight, d1);
            ci.AddResult(s);
            ci.AddResult(language.FL(1035071).Replace(AppConstants.csTag, ""));

            ev = d1 / t1;
            uc = ev / 27.0;
            ci.m_info = (ci.m_uc > 1 ? CheckStatus.NotOk : CheckStatus.Ok);
            if (ev <= 27)
            {
                sElement = language.FL(4505);
                s = string.Format("eV = \x3A6w\x2E{0:F1}/ \x3A6M = {0:F1}/ {1:F2} = {2:F2}; {3:F3} {4} ", d1, t1, ev,
                    uc, sElement);
                ci.AddResult(s);
                Res.Warnings.Add(new NamedValue(sElement, 0, ResultInfo.Pass));
            }
            else
            {
                sElement = language.FL(4506);
                s = string.Format("eV = \x3A6w\x2E{0:F1}/ \x3A6M = {0:F1}/ {1:F2} = {2:F2} > {3:F3} {4}", d1, t1, ev,
                    uc, sElement);
                ci.AddResult(s, CheckStatus.Exceeded);
                Res.Warnings.Add(new NamedValue(sElement, 99999.0, ResultInfo.Fail));

                return;
            }
            // Example: d1 = 2800 gives 9.33 mm, so the 10 mm minimum applies; d1 = 3600 gives 12
            // mm.
            double fsc = Math.Max(10.0, d1 / 300);
            s = string.Format("ei = max(10mm; h/300) = {0:F2}", fsc);
            ci.AddResult(s);

            if (ev < xi2) 
            {
                hk = 0;
                s = string.Format("hw = 0 \x2294 l\xFF53\xFF56p,2 \x2E hw --> hw = {0}", hk);
            }
            else
            {
                hk = 0.002 * theta * hw / t1 * Math.Sqrt(WallThickness * d2a);
                s = string.Format("hw = 0.002 \x2E \x3B8 \x2E hw / t1 \x2E \x221A(t \x2E eV,2) = {0:F1}", hk);
            }

            // The eccentricity text is appended to the hk text, so both print as one line.
            double ez_max = Math.Max(Math.Abs(fsc) + hk, 0.05 * WallThickness);
            s += string.Format("eZ2,max = max(|ei + hw|; 0.05h) = {0:F1}mm", ez_max);
            ci.AddResult(s);

            taza1 = 1 - 2 * ez_max / WallThickness;
            taza1 = Math.Max(taza1, 0);
            s = string.Format("\x3A6t = max[1 - 2\x2E {0:F1}/{1:F2} ; 0.0] = {2:F2}",
                ez_max, WallThickness, taza1);
            ci.AddResult(s);

            tvr = d1 / t1 * Math.Sqrt(xi3 / xi4);
            s = string.Format("vt = {0:F2}/{1:F2} \x2E \x221A(\x3A7w / \x3A7p,0) = {0:F2}/{1:F2} \x2E \x221A({2:F3} / {3:F3}) = {4:F3}",
                d1, t1, xi3, xi4, tvr);
            ci.AddResult(s);

            xi =(tvr - 0.063) / (0.73 - 1.17 * ez_max / t1);
            s = string.Format("\x3A6Vd = (vt-0.063) / (0.73 - 1.17 \x2E eZ2,max / t1) = ({0:F3} - 0.063) / (0.73 - 1.17 \x2E {1:F1}/{2:F1}) = {3:F3}",
                tvr, ez_max, t1, xi);
            ci.AddResult(s);
            ci.AddResult("");
            taza2 = taza1 * Math.Pow(2.718281828459045, -Math.Pow(xi, 2) / 2);
            taza2 = Math.Max(taza2, 0.0);
            s = string.Format("\x3A6a = \x3A6t \x2E" + "\x221A" + "e^\x2212{0}/2 = {0:F2}", taza2);
            ci.AddResult(s);

            // Only the NL annex compares a capacity in this second part, using the larger of
            // AxialForce and m_NEdmax.
            if (AppConstants.MainForm.Project.m_AnnexCode == AnnexCode.NL)
            {
                double ac2 = taza2 * WallWidth * WallThickness * d7 / 1000;
                s = string.Format("\x21D2 a = \x3A6a\x2E f" + lo + ",G\x2E b \x2E t \x2E 1/1000 = {0:F2} \x2E  {1:F2} \x2E {2:F2} \x2E {3:F2} \x2E 1/1000 = {4:F2}",
                    taza2, WallWidth, WallThickness, d7, ac2);
                ci.AddResult(s);

                double NEd1 = Math.Max(AxialForce, m_NEdmax);
                if (Math.Abs(ac2) < 0.00001)
                    uc = 99999.0;
                else uc = NEd1 / ac2;
                ci.m_uc = Math.Max(ci.m_uc, uc);
                ci.m_info = (ci.m_uc > 1 ? CheckStatus.NotOk : CheckStatus.Ok);
                if (NEd1 > 1)
                {
                    s = string.Format("NEd = {0:F2}kN > ac2 = {1:F2}kN {2} --> {3} {4} {5}",
                           NEd1, ac2, uc, (uc < 1) ? "\x2264" : "\xffFD", 1, (uc <= 1) ? language.FL(4505) : language.FL(4506));
                    ci.AddResult(s, ((uc < 1) ? CheckStatus.Ok : CheckStatus.NotOk));
                    ci.AddResult("");
                }
            }

            // The final status follows the largest ratio over all parts.
            ci.m_msg = "";
            ci.m_info = (ci.m_uc > 1 ? CheckStatus.NotOk : CheckStatus.Ok);
        }
    }
}
