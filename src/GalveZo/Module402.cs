using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using EN1993Library;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters;
using ConcreteDesign;

namespace GalveZo
{
    [Serializable]
    public class Module402 : ISerializable
    {
		public Double			m_h_wand;
		public Double			m_h_keep;
		public Double			Bearing1Length;
		public Double			LoadWidth;
		public Double			WallThickness;
		public Double			Bearing2Length;
		public Double			m_d_wand;
		public Double			Eccentricity;
		public OverspanType				m_oversp;

		public Double			VariableLoad;
		public Double			AxialLoad;

		public int				m_categorie_stenen;
		public int				m_type_steen;
		public int				m_type_voeg;
		public int				m_type_perforatie;
		public CalcEngine				Calculation = null;


		MainForm		parent;
		public ResultSet				Res;

		public LanguageStrings				language;

		public bool				bOutput_Detailed_Results = true;
		public bool				bOutput_Cross_Detailed_Results = true;
		        
		char					diam_symbol = (char) 0x00D8;
        char					half_symbol = (char) 0x00BD;
        char					third_symbol = (char) 0x2153;
        char					eighth_symbol = (char) 0x215B;
        char					quarter_symbol = (char) 0x00BC;
        char					arrow_up_symbol = (char) 0x25B2;
        char					arrow_down_symbol = (char) 0x25BC;
        char					arrow_symbol = (char) 0x2192;
        char					loodrecht_symbol = (char) 0x01A6;
        char					evenwijdig_symbol = (char) 0x2016;
        char					wortel_symbol = (char) 0x221A;

		//*************************************************************************************
		//
		public Module402() 
		{ 
			InitializeDefaults();
		}

        //*************************************************************************************
        //
        public Module402(SerializationInfo info, StreamingContext ctxt) {
            try {
                m_h_wand = (Double)info.GetValue("M_H_WAND", typeof(Double));
                m_h_keep = (Double)info.GetValue("M_H_KEEP", typeof(Double));
                // Serialization keys differ from the field names and must stay as they are, or
                // stored projects no longer load.
                Bearing1Length = (Double)info.GetValue("M_A1", typeof(Double));
                LoadWidth = (Double)info.GetValue("M_AL", typeof(Double));
                WallThickness = (Double)info.GetValue("M_AT", typeof(Double));
                Bearing2Length = (Double)info.GetValue("M_A2", typeof(Double));
                m_d_wand = (Double)info.GetValue("M_D_WAND", typeof(Double));
                Eccentricity = (Double)info.GetValue("M_X", typeof(Double));
                // The enum is stored as Int32 (see GetObjectData) and cast back here.
                m_oversp = (OverspanType)info.GetValue("M_OVERSP", typeof(Int32));
                VariableLoad = (Double)info.GetValue("M_Q_ED", typeof(Double));
                AxialLoad = (Double)info.GetValue("M_N_ED", typeof(Double));
                m_categorie_stenen = (Int32)info.GetValue("M_CATEGORIE_STENEN", typeof(Int32));
                m_type_steen = (Int32)info.GetValue("M_TYPE_STEEN", typeof(Int32));
                m_type_voeg = (Int32)info.GetValue("M_TYPE_VOEG", typeof(Int32));
                m_type_perforatie = (Int32)info.GetValue("M_TYPE_PERFORATIE", typeof(Int32));
            } catch (Exception ex) {
            }
            // This constructor does not call InitializeDefaults, so Res is created here; RunCheck
            // does nothing while Res is null.
            Res = new ResultSet();
        }
        
        //******************************************************************
		//
		public void InitializeDefaults() 
		{
			Res = new ResultSet();
	
            m_h_wand = 2800e0;
            m_h_keep = 250e0;
            Bearing1Length = 300e0;
            m_d_wand = 200e0;
            Eccentricity = 0e0;
            WallThickness = 160e0;
            LoadWidth = 200e0;
            Bearing2Length = 2220e0;
            m_oversp = OverspanType.SingleSpan;

            VariableLoad = 5.5;
            AxialLoad = 360e0;

            m_categorie_stenen = 0;
            m_type_steen = 0;
            m_type_voeg = 3;
            m_type_perforatie = 2;
        }

        //*************************************************************************************
        //
        public void GetObjectData(SerializationInfo info, StreamingContext ctxt) {
            info.AddValue("M_H_WAND", m_h_wand);
            info.AddValue("M_H_KEEP", m_h_keep);
            info.AddValue("M_A1", Bearing1Length);
            info.AddValue("M_AL", LoadWidth);
            info.AddValue("M_AT", WallThickness);
            info.AddValue("M_A2", Bearing2Length);
            info.AddValue("M_D_WAND", m_d_wand);
            info.AddValue("M_X", Eccentricity);
            info.AddValue("M_OVERSP", (Int32)m_oversp);
            info.AddValue("M_Q_ED", VariableLoad);
            info.AddValue("M_N_ED", AxialLoad);
            info.AddValue("M_CATEGORIE_STENEN", m_categorie_stenen);
            info.AddValue("M_TYPE_STEEN", m_type_steen);
            info.AddValue("M_TYPE_VOEG", m_type_voeg);
            info.AddValue("M_TYPE_PERFORATIE", m_type_perforatie);
        }

        //*************************************************************************************
        //
        public Module402 CloneViaSerialization() {
            Module402 M = null;
            SerializationInfo info = new SerializationInfo(typeof(Module402), new FormatterConverter());
            StreamingContext ctxt = new StreamingContext(StreamingContextStates.Clone);
            GetObjectData(info, ctxt);
            M = new Module402(info, ctxt);
            return M;
        }
        
        //*************************************************************************************
        //
        public void EnsureCalculation() 
        {
            // Created lazily and only once. It must exist before RunCheck or FillResults, which
            // use Calculation without a null check.
            if (Calculation == null) {
                parent = AppConstants.MainForm;
                AnnexCode EC3Code = parent.Project.m_AnnexCode;
                Calculation = new CalcEngine(		Application.StartupPath, EC3Code, 
																		parent.translator, parent.Profiles);
            }
		}

        //**********************************************************************
        //
        public void FillResults(Boolean bDetail)
        {
            // Each module that has an article gets its display name framed by blank lines. Modules
            // with a positive unity check are also added as warnings.
            for (int i = 0; i < Calculation.CalcModules.Count; i++) {
                if (Calculation.CalcModules[i].m_art != EurocodeArticle.None) {
                    String s = String.Format("{0}", AppConstants.MainForm.GetDisplayName(Calculation.CalcModules[i].m_art).Replace("EN 1993-1-1", ""));
                    Res.Messages.Add(new NamedKind(""));
                    Res.Messages.Add(new NamedKind(s));
                    Res.Messages.Add(new NamedKind(""));
                }

                List<CalcResult> results = bDetail ? Calculation.CalcModules[i].m_stresult : Calculation.CalcModules[i].m_sresult;

                for (int j = 0; j < results.Count; j++) {
                    var msg = results[j].m_msg;
                    var info = (ResultInfo)results[j].m_info;
                    Res.Messages.Add(new NamedKind(msg, info));
                }

                if (Calculation.CalcModules[i].m_uc > 0) {
                    var c = new NamedValue(	Calculation.CalcModules[i].m_msg,
		                                                            Calculation.CalcModules[i].m_uc,
		                                                            (ResultInfo)Calculation.CalcModules[i].m_info);
                    Res.Warnings.Add(c);
                }
            }
            // Clears the modules so the next RunCheck does not list this run's results again.
            Calculation.ResetModule();
        }

        //*************************************************************************************
        //
        public void RunCheck()
        {
            if (Res == null) {
               return;
            }
			parent									= AppConstants.MainForm;
			language								= parent.translator;

			Res.Warnings.Clear();
			Res.Notes.Clear();
			Res.Messages.Clear();

			EN1993_CalcCheck		C				= new EN1993_CalcCheck();

            bOutput_Detailed_Results				= AppConstants.MainForm.OptionCheckItem.Checked;

			String					s;
            String typeSteen, typeVoeg, sPerforatie;
            double fuk, fuv, fub, fwd, f;

            MasonryFormulas procs = new MasonryFormulas();

            typeSteen = procs.GetStoneType(m_type_steen);
            typeVoeg = procs.GetJointType(m_type_voeg);
            MasonryFormulas.JointGeometry deelVoeg = procs.GetJointGeometry(m_type_voeg);
            sPerforatie = procs.GetPerforation(m_type_perforatie);

            fuk = procs.GetStoneStrength(typeSteen);
            s = string.Format("fuk = {0} N/mm\xb2", fuk);
            C.AddLine(s);

            fuv = procs.GetJointStrength(typeVoeg);
            s = string.Format("fuv = {0} N/mm\xb2", fuv);
            C.AddLine(s);

            fub = procs.GetFub(sPerforatie, deelVoeg);
            fwd = procs.GetFwd(sPerforatie, deelVoeg);
            f = procs.GetFactor(sPerforatie, deelVoeg);
            var f_reduction = procs.GetReductionFactor((MasonryFormulas.StoneCategory)m_categorie_stenen, parent.Project.m_gevolgklasse);
            var fd = procs.GetDesignStrength(fub, fuk, fuv, fwd, f);

            s = string.Format("fd({0};{1};{2};{3};{4}) = {5} N/mm\xb2", fub, fuk, fwd, fuv, f, fd);
            C.AddLine(s);

            var fd_modified = procs.GetModifiedStrength(fd, f_reduction);
            s = string.Format("fd_mod = \u03b7 x fd = {0} x {1} = {2} N/mm\xb2", fd, f_reduction, fd_modified);
            C.AddLine(s);

		    C.AddLine("");
			
			C.AddLine(language.GetString(1035008).Replace("EN 1993-1-1", ""));
			
			// Clear wall height. Defaults: 2800 - 250 = 2550 mm. At zero, the divisions below give
			// infinity or NaN.
			Double h_vrij = m_h_wand - m_h_keep;
			s = String.Format("h-vrij: {0} - {1} = {2} mm", m_h_wand, m_h_keep, h_vrij);
		    C.AddLine(s);
			
			Double area_wand = LoadWidth * WallThickness;
			s = String.Format("area-wand: {0} x {1} = {2} mm\xb2", 
				LoadWidth, WallThickness, area_wand);
		    C.AddLine(s);
		    
		    // The load spreads at 60°, so the horizontal reach is 0.5 x h / tan 60°. Defaults: 0.5
		    // x 2550 / 1.732 ≈ 736 mm.
		    Double assumed_angle = Math.PI / 3.0;
		    Double effective_horizontal_a1 = (0.5 * h_vrij) / Math.Tan(assumed_angle);
		    // Each side is limited to the masonry actually present. Defaults: a1 = min(736, 300) =
		    // 300 and a2 = min(736, 2220) = 736, so the length is 200 + 300 + 736 = 1236 mm.
		    Double effective_a1 = Math.Min(effective_horizontal_a1, Bearing1Length);
		    Double effective_a2 = Math.Min(effective_horizontal_a1, Bearing2Length);
		    
		    Double real_laenge = LoadWidth + effective_a1 + effective_a2;
		    s = String.Format("lengte-wand (incl uitkraging): {0}+{1}+{2} = {3} mm", 
				LoadWidth, effective_a1, effective_a2, real_laenge);
		    C.AddLine(s);
		    
		    Double wand_oppervlak = real_laenge * m_d_wand;
		    s = String.Format("wand-oppervlak: {0} x {1} = {2} mm\xb2", 
				real_laenge, m_d_wand, wand_oppervlak);		    
		    C.AddLine(s);

		    
		    Double a1_a2 = Math.Min(Bearing1Length, Bearing2Length);
		    Double geo_limit = 1.0;
		    // Upper cap on the factor, never above 1.5. Defaults: min(1.25 + 300/5100, 1.5) ≈
		    // 1.309.
		    Double geo_max = Math.Min(1.25 + (a1_a2/(2*h_vrij)), 1.5);
		    s = String.Format("geometriefactor-max: min({0} + ({2}/(2 x {3})); {1}) = {4}", 1.25, 1.5, a1_a2, h_vrij, geo_max);
		    C.AddLine(s);
		    
		    // Defaults: (1 + 0.3 x 300/2550) x (1.5 - 1.1 x 32000/247200) ≈ 1.035 x 1.358 ≈ 1.406.
		    Double controle_geo = (1.0 + 0.3 * (a1_a2/h_vrij))*(1.5 - 1.1 * (area_wand/wand_oppervlak));
		    // Clamped first to at least 1, then to geo_max, so the factor ends up between 1 and
		    // 1.5. Defaults: 1.406 becomes 1.309.
		    Double geo_factor = Math.Max(controle_geo, geo_limit);
		    geo_factor = Math.Min(geo_factor, geo_max);
		    s = String.Format("geo-factor = (1 + {0} x a/h) x ({1} - {2} x A/Aef) = ", 0.3, 1.5, 1.1);
		    var add = String.Format("(1 + {0}x {3}/{4})x({1} - {2}x{5}/{6}) = {7}", 
		                            0.3, 1.5, 1.1, a1_a2, h_vrij, area_wand, wand_oppervlak, controle_geo);
		    // Only the text differs between the branches. When the cap applies, the raw value goes
		    // on its own line and the clamped factor follows the arrow.
		    if (controle_geo < geo_max) {
		        s += add;
		        s += " [-]";
		    } else {
		        s += " [-]";
		        C.AddLine(s);
		        C.AddLine("");
		        s = "= max(" + add + String.Format("; 1) {0} {1}", '\u2192', geo_factor );
		    }
		    C.AddLine(s);
		    
		    C.AddLine("");
		    // N/mm² x mm² gives N, and dividing by 1000 gives kN.
		    Double Rd = geo_factor * area_wand * fd_modified / 1000.0;
		    s = String.Format("Rd: {0} x {1} x {2} / 1000 = {3} kN", 
				geo_factor, area_wand, fd_modified, Rd);		    
		    C.AddLine(s);
		    
		    // Defaults: 360 + 200 x 5.5 / 1000 = 361.1 kN.
		    Double Ed = AxialLoad + LoadWidth*VariableLoad/1000;
		    s = String.Format("Ed: {0} + {1} x {2} / 1000 = {3} kN", 
		                      AxialLoad, LoadWidth, VariableLoad, Ed);
		    C.AddLine(s);

            //uc-factor
            var uc_factor = Ed / Rd;
            // m_uc holds the largest unity check so far. Each later check can only raise it.
            C.m_uc = uc_factor;
            s = String.Format("uc-Ed: {0} / {1}  = {2} {3} {4:0.00}  {5}", Ed, Rd, uc_factor, (uc_factor < 1) ? "<" : ">", 1.0, (uc_factor <= 1) ? language.GetString(4505) : language.GetString(4506));
            C.AddLine(s, (uc_factor < 1) ? CheckStatus.Ok : CheckStatus.NotOk);
            C.AddLine("");

            // Ratio of loaded area to effective area, scaled by its 0.45 limit. Defaults: 32000 /
            // 247200 ≈ 0.129, giving uc ≈ 0.288.
            var bearing_factor = area_wand / wand_oppervlak / 0.45;
            C.m_uc = Math.Max(C.m_uc, bearing_factor);
            s = String.Format("uc-afschuiving: {0} / {1}  = {2} {3} {4}  {5}", area_wand, wand_oppervlak, area_wand / wand_oppervlak, (bearing_factor <= 1) ? "<" : ">", 0.45, (bearing_factor < 1) ? language.GetString(4505) : language.GetString(4506));
            C.AddLine(s, (bearing_factor < 1) ? CheckStatus.Ok : CheckStatus.NotOk);
            C.AddLine("");

            C.AddLine(language.GetString(1035009).Replace("EN 1993-1-1", ""));
            Double check_value;
            if (m_oversp == OverspanType.SingleSpan) {
                // Passes when the thickness is at least 90 mm. Defaults: 90 / 160 ≈ 0.56.
                check_value = 90.0 / WallThickness;
                C.m_uc = Math.Max(C.m_uc, check_value);
                s = String.Format("uc = {0} {1} {2}  {3}", WallThickness, check_value <= 1 ? ">" : "<", 90, (check_value <= 1) ? language.GetString(4505) : language.GetString(4506));
                C.AddLine(s, (check_value <= 1) ? CheckStatus.Ok : CheckStatus.NotOk);
                C.AddLine("");
            } else {
                // For other span types the 90 mm minimum applies to the load width. Defaults: 90 /
                // 200 = 0.45.
                check_value = 90.0 / LoadWidth;
                C.m_uc = Math.Max(C.m_uc, check_value);
                s = String.Format("uc = {0} {1} {2}  {3}", LoadWidth, check_value <= 1 ? ">" : "<", 90, (check_value <= 1) ? language.GetString(4505) : language.GetString(4506));
                C.AddLine(s, (check_value <= 1) ? CheckStatus.Ok : CheckStatus.NotOk);
                C.AddLine("");
            }

            C.m_msg = "";
            // The overall status follows the worst of all the unity checks above.
            C.m_info = (C.m_uc < 1) ? CheckStatus.Ok : CheckStatus.NotOk;
            Calculation.CalcModules.Add(C);
            FillResults(bOutput_Detailed_Results);
		}
    }
}
