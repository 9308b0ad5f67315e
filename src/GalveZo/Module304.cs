using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using ConcreteDesign;
using EN1995Library;

namespace GalveZo
{
    [Serializable]
    public class Module304 : ISerializable
    {
        public double DesignForce1, DesignForce2, DesignShearLoad, ShearResistance;
        public int m_conn;

        public double Spacing, FastenerCount, PlateThickness;
        public double BeamWidth, BeamHeight, CentreSpacing;
        public double Support1Width, Support1Height, Support2Width, Support2Height;
        public int DetailLevel;
        public string m_grade_wood;
        public int m_grade_climate;
        public En1995Model Eurocode5Check;
        // Names the panel uses for the members above (saved keys are unchanged).
        public double m_F1Ed { get { return DesignForce1; } set { DesignForce1 = value; } }
        public double m_F2Ed { get { return DesignForce2; } set { DesignForce2 = value; } }
        public double m_F_iv_Ed { get { return DesignShearLoad; } set { DesignShearLoad = value; } }
        public double m_Ff_Rd { get { return ShearResistance; } set { ShearResistance = value; } }
        public double m_s { get { return Spacing; } set { Spacing = value; } }
        public double m_n { get { return FastenerCount; } set { FastenerCount = value; } }
        public double m_t { get { return PlateThickness; } set { PlateThickness = value; } }
        public double m_bi { get { return BeamWidth; } set { BeamWidth = value; } }
        public double m_hi { get { return BeamHeight; } set { BeamHeight = value; } }
        public double m_hoh { get { return CentreSpacing; } set { CentreSpacing = value; } }
        public double m_bs1 { get { return Support1Width; } set { Support1Width = value; } }
        public double m_hs1 { get { return Support1Height; } set { Support1Height = value; } }
        public double m_bs2 { get { return Support2Width; } set { Support2Width = value; } }
        public double m_hs2 { get { return Support2Height; } set { Support2Height = value; } }
        public int m_det { get { return DetailLevel; } set { DetailLevel = value; } }
        public En1995Model m_en1995 { get { return Eurocode5Check; } set { Eurocode5Check = value; } }

        private MainForm parent;
        public ResultSet Res;

        public LanguageStrings language;

        public bool bOutput_Detailed_Results = true;
        public bool bOutput_Cross_Detailed_Results = true;
        char diam_symbol = 'Ø';
        char half_symbol = '½', third_symbol = '⅓', eighth_symbol = '⅛', quarter_symbol = '¼';
        char arrow_up_symbol = '▲', arrow_down_symbol = '▼', arrow_symbol = '→';
        char loodrecht_symbol = 'Ʇ', evenwijdig_symbol = '‖';
        char wortel_symbol = '√';

        public Module304()
        {
            SetDefaults();
        }
        /// <summary>
        /// Any missing or mistyped key ends the reads at that point, and the fields after it keep
        /// the values from SetDefaults. Res is always recreated, so stored results are never
        /// restored.
        /// </summary>
        public Module304(SerializationInfo info, StreamingContext ctxt)
        {
            SetDefaults();
            try
            {
                DesignForce1 = (double)Convert.ChangeType(info.GetValue("m_F1Ed", typeof(double)), typeof(double));
                DesignForce2 = (double)Convert.ChangeType(info.GetValue("m_F2Ed", typeof(double)), typeof(double));
                DesignShearLoad = (double)Convert.ChangeType(info.GetValue("m_F_iv_Ed", typeof(double)), typeof(double));
                ShearResistance = (double)Convert.ChangeType(info.GetValue("m_Ff_Rd", typeof(double)), typeof(double));
                m_conn = (int)Convert.ChangeType(info.GetValue("m_conn", typeof(int)), typeof(int));
                Spacing = (double)Convert.ChangeType(info.GetValue("m_s", typeof(double)), typeof(double));
                FastenerCount = (double)Convert.ChangeType(info.GetValue("m_n", typeof(double)), typeof(double));
                PlateThickness = (double)Convert.ChangeType(info.GetValue("m_t", typeof(double)), typeof(double));
                BeamWidth = (double)Convert.ChangeType(info.GetValue("m_bi", typeof(double)), typeof(double));
                BeamHeight = (double)Convert.ChangeType(info.GetValue("m_hi", typeof(double)), typeof(double));
                CentreSpacing = (double)Convert.ChangeType(info.GetValue("m_hoh", typeof(double)), typeof(double));
                Support1Width = (double)Convert.ChangeType(info.GetValue("m_bs1", typeof(double)), typeof(double));
                Support1Height = (double)Convert.ChangeType(info.GetValue("m_hs1", typeof(double)), typeof(double));
                Support2Width = (double)Convert.ChangeType(info.GetValue("m_bs2", typeof(double)), typeof(double));
                Support2Height = (double)Convert.ChangeType(info.GetValue("m_hs2", typeof(double)), typeof(double));
                DetailLevel = (int)Convert.ChangeType(info.GetValue("m_det", typeof(int)), typeof(int));
                m_grade_wood = (string)Convert.ChangeType(info.GetValue("m_grade_wood", typeof(string)), typeof(string));
                m_grade_climate = (int)Convert.ChangeType(info.GetValue("m_grade_climate", typeof(int)), typeof(int));
            }
            catch
            {
            }
            Res = new ResultSet();
        }

        public void SetDefaults()
        {
            Res = new ResultSet();

            DesignForce1 = 5;
            DesignForce2 = 5;
            DesignShearLoad = 20;
            ShearResistance = 0.42;
            m_conn = 0;
            Spacing = 150;
            FastenerCount = 2;
            PlateThickness = 12;
            BeamWidth = 7.2;
            BeamHeight = 2.6;
            CentreSpacing = 610;
            Support1Width = 76;
            Support1Height = 184;
            Support2Width = 76;
            Support2Height = 184;
            DetailLevel = 0;
            m_grade_wood = "XL-EP48";
            m_grade_climate = 0;
        }

        /// <summary>
        /// These keys are the stored names and must match those read in the deserialization
        /// constructor; renaming a property does not change them.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            info.AddValue("m_F1Ed", DesignForce1);
            info.AddValue("m_F2Ed", DesignForce2);
            info.AddValue("m_F_iv_Ed", DesignShearLoad);
            info.AddValue("m_Ff_Rd", ShearResistance);
            info.AddValue("m_conn", m_conn);
            info.AddValue("m_s", Spacing);
            info.AddValue("m_n", FastenerCount);
            info.AddValue("m_t", PlateThickness);
            info.AddValue("m_bi", BeamWidth);
            info.AddValue("m_hi", BeamHeight);
            info.AddValue("m_hoh", CentreSpacing);
            info.AddValue("m_bs1", Support1Width);
            info.AddValue("m_hs1", Support1Height);
            info.AddValue("m_bs2", Support2Width);
            info.AddValue("m_hs2", Support2Height);
            info.AddValue("m_det", DetailLevel);
            info.AddValue("m_grade_wood", m_grade_wood);
            info.AddValue("m_grade_climate", m_grade_climate);
        }

        /// <summary>
        /// Copies only the serialized settings. Res starts empty, and Eurocode5Check, parent and
        /// language stay null, so BindAnnex must run on the copy before RunCalculation.
        /// </summary>
        public Module304 DeepCopy()
        {
            Module304 mod = null;

            StreamingContext context = new StreamingContext(StreamingContextStates.Clone);
            SerializationInfo info = new SerializationInfo(typeof(Module304), new FormatterConverter());
            GetObjectData(info, context);
            mod = new Module304(info, context);

            return mod;
        }

        /// <summary>
        /// Binds the main form's shared engine instance, not a copy; call this before
        /// RunCalculation, which dereferences Eurocode5Check.
        /// </summary>
        public void BindAnnex()
        {
            Eurocode5Check = En1995Model.Shared();
            Eurocode5Check.Set_Annex(AppConstants.MainForm.Project.m_AnnexCode);
        }

        public void WriteCalcResults(bool bExcel)
        {
            int i, j;

            // Walks every calc held by the shared engine, so it also writes any entries added
            // before this run.
            for (i = 0; i < Eurocode5Check.m_Calcs.Count; i++)
            {
                List<CalcResult> cr;
                string msg;
                if (Eurocode5Check.m_Calcs[i].m_art != EC_Calc_Name.EC_NONE_CALC)
                {
                    // Turns the "<:b" marker in the display name into a "<b>" tag for the result
                    // markup.
                    msg = string.Format("<size=12>{0}</size>", AppConstants.MainForm.GetDisplayName(Eurocode5Check.m_Calcs[i].m_art).Replace("<:b", "<b>"));
                    Res.Messages.Add(new NamedKind(""));
                    Res.Messages.Add(new NamedKind(msg));
                    Res.Messages.Add(new NamedKind(""));
                }

                // bExcel chooses between the two result lists held per calc.
                cr = (bExcel) ? Eurocode5Check.m_Calcs[i].m_stresult : Eurocode5Check.m_Calcs[i].m_sresult;
                for (j = 0; j < cr.Count; j++)
                {
                    string m = cr[j].m_msg;
                    ResultInfo info = (ResultInfo)cr[j].m_info;

                    Res.Messages.Add(new NamedKind(m, info));
                }

                // A calc whose m_uc is zero or less produces message lines but no utilisation
                // entry.
                if (Eurocode5Check.m_Calcs[i].m_uc > 0)
                {
                    NamedValue unc = new NamedValue(Eurocode5Check.m_Calcs[i].m_msg, Eurocode5Check.m_Calcs[i].m_uc, (ResultInfo)Eurocode5Check.m_Calcs[i].m_info);
                    Res.Warnings.Add(unc);
                }
            }

            Eurocode5Check.Get_Controller_OOP();
        }

        public void RunCalculation()
        {
            // Both constructors create Res, so this only returns early if Res is set to null from
            // outside.
            if (Res == null)
                return;

            parent = AppConstants.MainForm;
            language = parent.translator;

            // Clears the previous run's output; without this, lines would accumulate across runs.
            Res.Warnings.Clear();
            Res.Notes.Clear();
            Res.Messages.Clear();

            EN1995_CalcCheck cc = new EN1995_CalcCheck();
            // The option is read on every run, so the checkbox state at run time decides the
            // output.
            bOutput_Detailed_Results = AppConstants.MainForm.OptionCheckItem.Checked;


            cc.Add_Result("<size=12>" + language.Get_Text(1030079).Replace("<:b", "<b>"));
            cc.Add_Result("<size=12>" + language.Get_Text(1030080));

            string msg;

            double eta = BeamHeight / 2.0;
            msg = string.Format("hi = {0:f1} [mm] => eta = {1:f1} [mm]", BeamHeight, eta);
            cc.Add_Result(msg);

            double chi_b;
            // At equality the else branch gives bi / eta = 1, so both branches agree and chi_b
            // never exceeds 1.
            if (BeamWidth > eta)
            {
                chi_b = 1.0;
                msg = string.Format("bi = {0:f1} [mm] > {1:f1} [mm] eta => chi_b = {2:f1} [--] ", BeamWidth, eta, chi_b);
            }
            else
            {
                chi_b = BeamWidth / eta;
                msg = string.Format("bi = {0:f1} [mm] < {1:f1} [mm] eta => chi_b = bi / eta = {2:f1} [--] ", BeamWidth, eta, chi_b);
            }
            cc.Add_Result(msg);

            cc.Add_Result(language.Get_Text(1030081));
            // With the defaults, eta = 1.3 and chi_b = 1, so F1i_Rd = 0.42 * 7.2 * 1000 * 1 * 2 /
            // 150 = 40.32. A Spacing of zero gives infinity rather than an exception.
            double F1i_Rd = ShearResistance * BeamWidth * 1000.0 * chi_b * FastenerCount / Spacing;
            msg = string.Format("F1i_Rd = {0:f2} [N/mm²] * {1:f1} [mm] * 1000 [mm/m] * {2:f1} [--] * {3} [--] / {4:f1} [mm] = {5:f1} [N/m]", ShearResistance, BeamWidth, chi_b, FastenerCount, Spacing, F1i_Rd);
            cc.Add_Result(msg);
            
            // Defaults give 20 * 2.6 / 7.2 ≈ 7.22; a BeamWidth of zero yields infinity or NaN.
            double Fiv_sup = DesignShearLoad * BeamHeight / BeamWidth;
            msg = string.Format("Fiv,Ed,sup = Fiv_Ed * hi / bi =  {0:f1} [N/mm] * {1:f1} [mm] / {2:f1} [mm] = {3:f1} [N/m]", DesignShearLoad, BeamHeight, BeamWidth, Fiv_sup);
            cc.Add_Result(msg);

            cc.Add_Result("");
            cc.Add_Result("<size=12>" + language.Get_Text(1030082));
            double F1i_Ed = Fiv_sup;
            msg = string.Format("F1i_Ed = Fiv,Ed,sup = {0:f1} [N/m]", F1i_Ed);
            cc.Add_Result(msg);

            cc.Add_Result(language.Get_Text(1030083));
            // Defaults give about 7.22 + 5 = 12.22.
            double Fwidth = F1i_Ed + DesignForce1;
            msg = string.Format("W_Ed = F1i_Ed + F1,Ed = {0:f1} [N/m] + {1:f1} [N/m] = {2:f1} [N/m]", F1i_Ed, DesignForce1, Fwidth);
            cc.Add_Result(msg);


            string section = language.Get_Text(1030123);
            msg = string.Format(language.Get_Text(1030084) + " <color=blue>{0}</color> checking:", section);
            cc.Add_Result(msg);

            IProfile prof = new IProfile();

            prof.m_tf1 = Support1Height;
            prof.m_b1 = Support1Width;
            prof.m_desc = string.Format("BAS{0}/{1}", prof.m_b1, prof.m_tf1);
            prof.m_shape = 6;
            prof.m_materialtype = 2;
            SectionData cross = AppConstants.MainForm.ToRecord(prof);

            Eurocode5Check.Add_Cross(cross);
            En1995Model.StrengthClass name = Eurocode5Check.Find_Species_WOOD__TIMBER_ONLY_ACCORDING_TO_EN_338(m_grade_wood);
            En1995Model.MaterialType grade = En1995Model.MaterialType.EC_C14;
            // The int is cast straight to the enum, so an out-of-range stored value passes through
            // unchecked.
            En1995Model.ClimateClass climate = (En1995Model.ClimateClass)m_grade_climate;
            En1995Model.LoadDuration duration = En1995Model.LoadDuration.EC_MEDIUM_TERM;
            double b = Support1Height;
            double h = Support1Width;
            bool bret = Eurocode5Check.Select_Wood_Species(name, grade, climate, duration, b, h);

            Eurocode5Check.Get_Controller_OOP();

            double fmd = Eurocode5Check.m_fmk;
            string msg2 = language.Get_Text(1030123);
            // Defaults give A = 76 * 184 = 13984, so sigmam1 ≈ 12222 / 13984 ≈ 0.87.
            double A = Support2Width * Support2Height; // check using profile 2
            double F2135_Ed = Fwidth;
            double sigmam1 = F2135_Ed * 1000.0 / A;  // [N/m] / [mm²] = [N/mm²]
            double kmod = Eurocode5Check.m_kmod;
            double gamaM = Eurocode5Check.m_gamaM;
            double km = 1.5;
            // km is fixed at 1.5 here. kmod, gamaM and fmk are read from the engine after the
            // species selection and controller call above, so those calls must come first.
            double fmd2 = kmod * km * fmd / gamaM;

            if (DetailLevel == 0)
            {
                cc.Add_Result("<size=12>" + language.Get_Text(1030085));

                msg = string.Format(language.Get_Text(1030084) + " <color=blue>SECTION {0}:</color>", msg2);
                cc.Add_Result(msg);
                msg = string.Format("A = b * h = {0:f0} [mm] * {1:f0} [mm] = {2:f0} [mm²]", Support2Width, Support2Height, A);
                cc.Add_Result(msg);
                msg = string.Format("sigma,m,d = F(2-1-3.5)_Ed / A = {0:f0} [N/m] / {1:f0} [mm²] = {2:f2} [N/m²]", F2135_Ed, A, sigmam1);
                cc.Add_Result(msg);
                msg = string.Format("fmd = kmod * km * fmk / gamaM = {0:f1} [--] * {1:f1} [--] * {2:f1} [N/mm²] / {3} [--] = {4:f1} [N/mm²]", kmod, km, fmd, gamaM, fmd2);
                cc.Add_Result(msg);
                cc.Add_Result("");
            }

            // Seeds m_uc with a small positive value, so the Max below stays positive when
            // buckling is zero.
            cc.m_uc = 0.001;
            cc.Add_Result("<size=12>" + language.Get_Text(1030088));
            // Defaults give 610 / 12 ≈ 50.83, so buckling ≈ 0.51 against the fixed eta of 100. A
            // zero thickness gives infinity and a Failed status.
            double lambda_cr = CentreSpacing / PlateThickness;
            double eta_buckling = 100;
            double buckling = lambda_cr / eta_buckling;
            msg = string.Format(language.Get_Text(1030089) + " hoh = {0:f1} [mm], t = {1:f1} [mm] => lambda,cr = hoh / t = {2:f2} [--] => chi,buckling = lambda,cr / eta = {3:f2} {4} {5:f1} [--] => {6}", CentreSpacing, PlateThickness, lambda_cr, buckling, (buckling > 1) ? ">" : "<=", 1.0, (buckling > 1) ? language.Get_Text(4506) : language.Get_Text(4505));
            cc.Add_Result(msg, (buckling > 1) ? ResultStatus.Failed : ResultStatus.Ok);
            cc.Add_Result("");

            cc.m_msg = language.Get_Text(1030089);
            cc.m_uc = Math.Max(buckling, cc.m_uc);
            cc.m_info = (cc.m_uc > 1) ? ResultStatus.Failed : ResultStatus.Ok;

            // The default spacing of 150 gives exactly 1.0, which passes because only values above
            // 1 fail.
            double slender = Spacing / 150;
            msg = string.Format(language.Get_Text(1030076) + " s = {0:f1} [mm] / {1:f1} [mm] => chi_slenderness = {2:f2} {3} {4:f1} [--] => {5}", Spacing, 150.0, slender, (slender > 1) ? ">" : "<=", 1.0, (slender > 1) ? AppConstants.MainForm.translator.Get_Text(4506) : AppConstants.MainForm.translator.Get_Text(4505));
            cc.Add_Result(msg, (slender > 1) ? ResultStatus.Failed : ResultStatus.Ok);
            cc.Add_Result("");

            cc.m_msg = language.Get_Text(1030076);
            cc.m_uc = Math.Max(slender, cc.m_uc);
            cc.m_info = (cc.m_uc > 1) ? ResultStatus.Failed : ResultStatus.Ok;

            double F1i_Ed_ = DesignShearLoad;
            double F1i_Rd_ = F1i_Rd;
            // Defaults give 20 / 40.32 ≈ 0.50.
            double zui = F1i_Ed_ / F1i_Rd_;

            msg = string.Format(language.Get_Text(1030090) + " Fiv_Ed = {0:f1} [N/m], F1i_Rd = {1:f1} [N/m] => zu = {2:f2} {3} {4:f1} [--] => {5}", F1i_Ed_, F1i_Rd_, zui, (zui > 1) ? ">" : "<=", 1.0, (zui > 1) ? language.Get_Text(4506) : language.Get_Text(4505));
            cc.Add_Result(msg, (zui > 1) ? ResultStatus.Failed : ResultStatus.Ok);
            cc.Add_Result("");

            cc.m_msg = AppConstants.MainForm.translator.Get_Text(1030090);
            cc.m_uc = Math.Max(zui, cc.m_uc);
            cc.m_info = (cc.m_uc > 1) ? ResultStatus.Failed : ResultStatus.Ok;

            double zbi = sigmam1;
            double Fi1_Rd = fmd2;
            double fmdi = zbi / Fi1_Rd;

            if (DetailLevel == 0)
            {
                msg = string.Format(AppConstants.MainForm.translator.Get_Text(1030092) + " sigma,m,d = {0:f2} [N/mm²], fm,d = {1:f2} [N/mm²] => zbi = {2:f2} {3} {4:f1} [--] => {5}", zbi, Fi1_Rd, fmdi, (fmdi > 1) ? ">" : "<=", 1.0, (fmdi > 1) ? language.Get_Text(4506) : language.Get_Text(4505));
                cc.Add_Result(msg, (fmdi > 1) ? ResultStatus.Failed : ResultStatus.Ok);
                cc.Add_Result("");
            }

            cc.m_msg = language.Get_Text(1030085);
            cc.m_uc = Math.Max(fmdi, cc.m_uc);
            cc.m_info = (cc.m_uc > 1) ? ResultStatus.Failed : ResultStatus.Ok;

            // cc is added before its last result lines are written, so those lines reach the
            // output only while EN1995_CalcCheck is a reference type.
            Eurocode5Check.m_Calcs.Add(cc);

            cc.Add_Result(language.Get_Text(1030091));
            double dx1 = BeamHeight * 1000 - Support1Width - Support2Width;
            msg = string.Format("li = hi - bs1 - bs2 = {0:f1} [mm] - {1:f1} [mm] - {2:f1} [mm] = {3:f1} [mm]", BeamHeight, Support1Width, Support2Width, dx1);
            cc.Add_Result(msg);

            // Negative and scaled by 1000 before it goes to the engine.
            double dx = -Fwidth *1000;
            double Mzz_yv = 0, Mzz_zv = 0, Mzz = 0, Q2y = 0, N1x_ = dx1, s_ = Spacing, tau_top = 0;
            // Doubles passed without ref or out cannot be changed by the callee, so Mzz, Q2y and
            // tau_top are still zero when the next call receives them.
            Eurocode5Check.Calc_LocalForces_Mzz_2Joints(dx, Mzz_yv, Mzz_zv, Mzz, Q2y, tau_top);
            Eurocode5Check.Calc_Stresses_GVERY_2Joints(dx, Mzz, Q2y, N1x_, s_, tau_top);

            cc.Add_Result("");

            WriteCalcResults(bOutput_Detailed_Results);
        }
    }
}
