using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.Serialization;
using EN1993Library;
using ConcreteDesign;

namespace GalveZo
{
	[Serializable]
	public class Module209 : ISerializable
	{
        public string m_staalkwaliteit;
		public double m_dbout;
		public double m_dgat;
		public string m_boutkwaliteit;
		public double Pitch;
		public double EdgeDistance;
		public double PlateThickness;
		public double DesignShearForce;
		public double ServiceShearForce;
		public bool m_bvervangbaar;

		public bool bOutput_Detailed_Results = true;
		public bool bOutput_Cross_Detailed_Results = true;

		public double BearingWidth;
		public double WasherThickness;
		public double Spacing;
		public double HeadHeight;
		public double NutHeight;
		public double diam;
		public double StressArea;
		public double GrossArea;
		public double m_a_min;
		public double m_c_min;

		public bool bBoutafstandenFout;

		public CalcEngine Eurocode;

		private MainForm parent;
		private char diam_symbol = 'Ø';
		private char half_symbol = '½';
		private char third_symbol = '⅓';
		private char eighth_symbol = '⅛';
		private char quarter_symbol = '¼';
		private char arrow_up_symbol = '▲';
		private char arrow_down_symbol = '▼';
		private char arrow_symbol = '→';
		private char loodrecht_symbol = 'Ʇ';
		private char evenwijdig_symbol = '‖';
		private char wortel_symbol = '√';

		public ResultSet Res;
		public LanguageStrings language;

		public Module209()
		{
			InitializeDefaults();
		}

		/// <summary>
		/// Restores a saved project. Any missing or mistyped key ends the reads at that point:
		/// earlier fields keep their values, the rest keep defaults, and the error is swallowed.
		/// Res is still created.
		/// </summary>
		public Module209(SerializationInfo info, StreamingContext ctxt)
		{
			try
			{
                m_staalkwaliteit
                    = (string)info.GetValue("m_staalkwaliteit", typeof(string));
                m_boutkwaliteit
                    = (string)info.GetValue("m_boutkwaliteit", typeof(string));
				m_dbout=(double)info.GetValue("m_dbout", typeof(double));
				m_dgat=(double)info.GetValue("m_dgat", typeof(double));
				m_bvervangbaar=(bool)info.GetValue("m_bvervangbaar", typeof(bool));
				// Keys like "m_a" and "m_c" must match GetObjectData exactly. Renaming the
				// properties must keep these keys, or older project files stop loading.
				Pitch=(double)info.GetValue("m_a", typeof(double));
				EdgeDistance=(double)info.GetValue("m_c", typeof(double));
				PlateThickness=(double)info.GetValue("m_t", typeof(double));
				BearingWidth=(double)info.GetValue("m_a1", typeof(double));
				WasherThickness=(double)info.GetValue("m_c1", typeof(double));
				DesignShearForce=(double)info.GetValue("m_FEd", typeof(double));
				ServiceShearForce=(double)info.GetValue("m_FEd_ser", typeof(double));
			}
			catch {; }
			Res = new ResultSet();
		}

        /******************************************************************/
        public void InitializeDefaults()
        {
            Res = new ResultSet();
            m_staalkwaliteit = "S235";
            m_boutkwaliteit = "10.9";
            m_dbout = 40;
            m_dgat = m_dbout + 2;
            m_bvervangbaar = true;
            PlateThickness = 20.0;
            BearingWidth = 0.5 * PlateThickness;
            WasherThickness = 5;
            // This must run before Pitch and EdgeDistance are set, because it produces the minimum
            // values they start from.
            ComputeMinimumSpacing();
            Pitch = m_a_min;
            EdgeDistance = m_c_min;
        }
        /******************************************************************/
        public void ComputeMinimumSpacing()
        {
            // This also guarantees Eurocode is non-null. RunCheck relies on that before it calls
            // f_y.
            EnsureCalculator();
            m_a_min = 1.6 * m_dgat - 0.5 * m_dgat;
            // Adding 0.4999 before rounding lifts any fraction to the next whole mm, while whole
            // values stay as they are. With d0 = 42: 1.1∙42 = 46.2 gives 47, and 0.75∙42 = 31.5
            // gives 32.
            m_a_min = Math.Round(m_a_min + 0.4999);
            m_c_min = 0.75 * m_dgat;
            m_c_min = Math.Round(m_c_min + 0.4999);
        }
        /******************************************************************/
        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
		{
            info.AddValue("m_staalkwaliteit", m_staalkwaliteit);
            info.AddValue("m_boutkwaliteit", m_boutkwaliteit);
			info.AddValue("m_dbout", m_dbout);
			info.AddValue("m_dgat", m_dgat);
			info.AddValue("m_bvervangbaar", m_bvervangbaar);
			info.AddValue("m_a", Pitch);
			info.AddValue("m_c", EdgeDistance);
			info.AddValue("m_t", PlateThickness);
			info.AddValue("m_a1", BearingWidth);
			info.AddValue("m_c1", WasherThickness);
			info.AddValue("m_FEd", DesignShearForce);
			info.AddValue("m_FEd_ser", ServiceShearForce);
		}
        /******************************************************************/
		public Module209 Clone()
		{
			// Only the serialized fields are copied. The minimum spacings, the calculator and the
			// results are not carried over, and the copy gets a fresh Res.
			SerializationInfo info = new SerializationInfo(typeof(Module209), new FormatterConverter());
			StreamingContext ctxt = new StreamingContext(StreamingContextStates.Clone);
			GetObjectData(info, ctxt);
			return new Module209(info, ctxt);
		}
		/*******************************************************************************/
		public void EnsureCalculator()
		{
			// The calculator is built only once. A later change to the project's annex code has no
			// effect while this instance exists.
			if (Eurocode == null)
			{
				parent = AppConstants.MainForm;
				AnnexCode L = parent.Project.m_AnnexCode;
				Eurocode = new CalcEngine(Application.StartupPath, L, parent.translator, parent.Profiles);
			}
		}
        /*******************************************************************************/
        public void AppendResults(bool detailed)
        {
            for (int i = 0; i < Eurocode.m_resPacks.Count; i++)
            {
                List<CalcResult> LCR;
                // Norm packs get no header. In the display name, "+" is widened to "+ (stap 2)".
                if (Eurocode.m_resPacks[i].m_art != CalcResult.ArtType.Norm)
                {
                    string s = string.Format("{0}\n_________________________________________",
                    (AppConstants.MainForm.GetDisplayName(Eurocode.m_resPacks[i].m_art)).Replace("+", "+ (stap 2)"));
                    Res.Messages.Add(new NamedKind(""));
                    Res.Messages.Add(new NamedKind(s));
                    Res.Messages.Add(new NamedKind(""));
                }
                if (detailed)
                    LCR = Eurocode.m_resPacks[i].m_stresult;
                else
                    LCR = Eurocode.m_resPacks[i].m_sresult;
                for (int j = 0; j < LCR.Count; j++)
                {
                    string msg = LCR[j].m_msg;
                    ResultInfo t = (ResultInfo)LCR[j].m_info;
                    Res.Messages.Add(new NamedKind(msg, t));
                }
                // Only packs with a positive utilisation produce a warning entry.
                if (Eurocode.m_resPacks[i].m_uc > 0)
                {
                    NamedValue r = new NamedValue(
                        Eurocode.m_resPacks[i].m_msg,
                        Eurocode.m_resPacks[i].m_uc,
                        (ResultInfo)Eurocode.m_resPacks[i].m_info);
                    Res.Warnings.Add(r);
                }
            }
            Eurocode.eliminateCutSectionResults();
        }
        /*******************************************************************************/
        public void RunCheck()
		{
			if (Res == null) return;

			parent = AppConstants.MainForm;
			language = parent.translator;
			Res.Warnings.Clear(); Res.Notes.Clear();
			Res.Messages.Clear();

			EN1993_CalcCheck C = new EN1993_CalcCheck();

			// The detail option is read again on every run, so it picks up the current menu state.
			bOutput_Detailed_Results = AppConstants.MainForm.OptionCheckItem.Checked;

			ComputeMinimumSpacing();

			string input;
			double UCval = 0.0001;

			C.addMessage("» " + language.GetString(44));

			double fy = Eurocode.f_y(Eurocode.DefaultNA, m_staalkwaliteit, PlateThickness);
			// Force is entered in kN and multiplied by 1000 to get N. With FEd = 100, γM0 = 1.0
			// and fy = 235: 0.7∙√(100000/235) ≈ 14.4 mm, so t = 20 gives UC ≈ 0.72.
			double tMin = 0.7 * Math.Sqrt(DesignShearForce * 1000.0 * Eurocode.GammaM0 / fy);

			UCval = tMin / PlateThickness;
			input = string.Format("{0}t ≥ {1}∙√({2}∙1000∙{3}/{4}) = {5:F1} mm",
				(UCval <= 1) ? "OK " : "NOT OK ", 0.7, DesignShearForce, Eurocode.GammaM0, fy, tMin);
			input += string.Format("\n\tUC = {0:F3}", UCval);
			C.addMessage(input,
				(UCval <= 1.0) ? CheckStatus.Ok : CheckStatus.NotOk);

			double Izeis = 2.5 * PlateThickness;
			// With d0 = 42 and t = 20, the limit is 50, so UC = 0.84.
			double UCgat = m_dgat / Izeis;

			input = string.Format("{0}d0 ≤ {1}∙t = {1}∙{2} = {3:F1} mm",
				(UCgat <= 1) ? "OK " : "NOT OK ", 2.5, PlateThickness, Izeis);
			input += string.Format("\n\tUC = {0:F3}", UCgat);
			C.addMessage(input,
				(UCgat <= 1.0) ? CheckStatus.Ok : CheckStatus.NotOk);

			// C.m_uc holds the running maximum. Every later check only raises it.
			C.m_uc = Math.Max(UCval, UCgat);
			C.m_msg = "";
			C.m_info = (C.m_uc > 1) ? CheckStatus.NotOk : CheckStatus.Ok;

			GrossArea = Math.PI / 4 * m_dbout * m_dbout;
			input = string.Format("\tØ {0} mm ⇒ A = {1:F0} mm²", m_dbout, GrossArea);

			double Wel = Math.PI / 32 * m_dbout * m_dbout * m_dbout;
			input += string.Format("\n\tWel = π∙{0}³/32 = {1:F0} mm³", m_dbout, Wel);
			C.addMessage(input);

			C.addMessage("» " + language.GetString(4627));

			double fubbout = Eurocode.bolt_fub(m_boutkwaliteit);
			double fyBout = Eurocode.bolt_fyb(m_boutkwaliteit);

			// The pin is taken as sheared in two planes, so each plane carries half the force.
			double RvEd = DesignShearForce / 2.0;

			double BtE = 0.6 * fubbout * GrossArea / Eurocode.gammaM2;
			input = string.Format("\tFv,Rd = {0}∙{1:F0}∙{2}/{3} = {4:F1} kN",
				0.6, GrossArea, fubbout, Eurocode.gammaM2, BtE / 1000.0);

			// BtE is in N, so it is divided by 1000 to compare it with kN.
			UCval = RvEd / (BtE / 1000.0);
			input += string.Format("\n\tUC = {0:F3}", UCval);
			C.addMessage(input,
				(UCval <= 1.0) ? CheckStatus.Ok : CheckStatus.NotOk);

			C.m_uc = Math.Max(UCval, C.m_uc);

			C.addMessage("");
			C.addMessage("» " + language.GetString(4628));

			double gammaM6ser = 1.0;
			// With the default BearingWidth of 0.5∙t, this equals t.
			double tEff = Math.Min(PlateThickness, 2.0 * BearingWidth);
			double FbEd = DesignShearForce;

			double FbRd = 1.5 * tEff * m_dbout * fy / Eurocode.GammaM0;
			input = string.Format("\tFb,Rd = {0}∙{1}∙{2}∙{3}/{4} = {5:F1} kN",
				1.5, tEff, m_dbout, fy, Eurocode.GammaM0, FbRd / 1000.0);

			UCval = FbEd / (FbRd / 1000.0);
			input += string.Format("\n\tUC = {0:F3}", UCval);
			C.addMessage(input,
				(UCval <= 1.0) ? CheckStatus.Ok : CheckStatus.NotOk);

			C.m_uc = Math.Max(UCval, C.m_uc);

			if (m_bvervangbaar)
			{
				double FbEdSer = ServiceShearForce;
				double FbRdSer = 0.6 * tEff * m_dbout * fy / gammaM6ser;
				input = string.Format("\tFb,Rd,ser = {0}∙{1}∙{2}∙{3}/{4} = {5:F1} kN",
					0.6, tEff, m_dbout, fy, gammaM6ser, FbRdSer / 1000.0);

				UCval = FbEdSer / (FbRdSer / 1000.0);
				input += string.Format("\n\tUC = {0:F3}", UCval);
				C.addMessage(input,
					(UCval <= 1.0) ? CheckStatus.Ok : CheckStatus.NotOk);

				C.m_uc = Math.Max(UCval, C.m_uc);
			}

			C.addMessage("");
			C.addMessage("» " + language.GetString(5518));

			double t = PlateThickness;

			// kN times mm gives kN.mm. MRd is divided by 1000 to turn N.mm into the same unit, so
			// the UC has no dimension.
			double BtM = DesignShearForce / 8.0 *
			(t + 4.0 * WasherThickness + 2.0 * BearingWidth);
			input = string.Format("\tMEd = {0}/8∙({1} + 4∙{2} + 2∙{3}) = {4:F1} kN.mm",
				DesignShearForce, t, WasherThickness, BearingWidth, BtM);
			C.addMessage(input);

			double WB1 = 1.5 * Wel * fyBout /
			Eurocode.GammaM0 / 1000.0;
			input = string.Format("\tMRd = {0}∙{1:F0}∙{2}/{3}/1000 = {4:F1} kN.mm",
				1.5, Wel, fyBout, Eurocode.GammaM0, WB1);

			UCval = BtM / WB1;
			input += string.Format("\n\tUC = {0:F3}", UCval);
			C.addMessage(input,
				(UCval <= 1.0) ? CheckStatus.Ok : CheckStatus.NotOk);

			C.m_uc = Math.Max(UCval, C.m_uc);

			if (m_bvervangbaar)
			{
				double BtMSer = ServiceShearForce / 8.0 *
				(t + 4.0 * WasherThickness + 2.0 * BearingWidth);
				input = string.Format("\tMEd,ser = {0}/8∙({1} + 4∙{2} + 2∙{3}) = {4:F1} kN.mm",
					ServiceShearForce, t, WasherThickness, BearingWidth, BtMSer);
				C.addMessage(input);

				double WB2 = 0.8 * Wel * fyBout / gammaM6ser / 1000.0;
				input = string.Format("\tMRd,ser = {0}∙{1:F0}∙{2}/{3}/1000 = {4:F1} kN.mm",
					0.8, Wel, fyBout, gammaM6ser, WB2);

				UCval = BtMSer / WB2;
				input += string.Format("\n\tUC = {0:F3}", UCval);
				C.addMessage(input,
					(UCval <= 1.0) ? CheckStatus.Ok : CheckStatus.NotOk);

				C.m_uc = Math.Max(UCval, C.m_uc);
			}

            C.addMessage("");
			C.addMessage("» " + language.GetString(5519));

			// This reuses the design shear and bending ratios computed above, squared and summed.
			// The service values are not part of it.
			UCval = Math.Pow(BtM / WB1, 2) + Math.Pow(RvEd / (BtE / 1000.0), 2);

			input = string.Format("\t({0:F1}/{1:F1})² + ({2:F1}/{3:F1})² = {4:F3}",
				BtM, WB1, RvEd, BtE / 1000.0, UCval);

			C.m_uc = Math.Max(UCval, C.m_uc);

			C.addMessage(input,
				(UCval <= 1.0) ? CheckStatus.Ok : CheckStatus.NotOk);

			C.addMessage("");

			#region maximale contactspanning
			if (m_bvervangbaar)
			{
				C.addMessage("» " + language.GetString(5520));

				double E = Eurocode.E_modulus;
				double tc = Math.Min(PlateThickness, 2.0 * BearingWidth);

				// Despite the name, this value is a stress in N/mm². A zero hole clearance or a
				// zero service force makes it zero.
				double MRd = 0.591 * Math.Sqrt(E * ServiceShearForce * 1000.0 *
				(m_dgat - m_dbout) / (m_dbout * m_dbout * tc));

				input = string.Format("\tσh,Ed = {0}∙√({1}∙{2}∙1000∙({3} - {4})/({4}²∙{5})) = {6:F1} N/mm²",
				0.591, E, ServiceShearForce, m_dgat, m_dbout, tc, MRd);
				C.addMessage(input);

				double R = 2.5 * fy / gammaM6ser;

				UCval = MRd / R;
				input = string.Format("\tfh,Rd = {0}∙{1}/{2} = {3:F1} N/mm²",
					2.5, fy, gammaM6ser, R);
				input += string.Format("\n\tUC = {0:F3}", UCval);
				C.m_uc = Math.Max(UCval, C.m_uc);
				C.addMessage(input,
					(UCval <= 1.0) ? CheckStatus.Ok : CheckStatus.NotOk);
                C.addMessage("");
			}
			#endregion

			C.m_msg = "";

			// The overall status is taken from the largest UC of all checks above, including the
			// service checks when the pin is replaceable.
			C.m_info = (C.m_uc > 1) ? CheckStatus.NotOk : CheckStatus.Ok;
			Eurocode.m_resPacks.Add(C);

			AppendResults(bOutput_Detailed_Results);
		}
	}
}
