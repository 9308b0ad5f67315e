using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using EN1993Library;
using ExtendedData;
using ConcreteDesign;
namespace GalveZo
{
    /// <summary>
    /// Holds the inputs and derived rate of one calculation. It serializes through ISerializable,
    /// so the keys written in GetObjectData and read in the serialization constructor must stay
    /// identical.
    /// </summary>
    [Serializable]
    public class Module901 : System.Runtime.Serialization.ISerializable
    {
        public double Load;
        public int SectionCount;
        public int m_width;
        public int m_height;
        public int Clearance;
        public int m_refper;
        public double InterpolatedRate;

        public double Rate1Year;
        public double Rate15Years;
        public double Rate50Years;
        public double Rate100Years;
        


        public CalcEngine Engine = null;
        MainForm parent; 
        public ResultSet Res = null;
        public LanguageStrings language;

        public bool bOutput_Detailed_Results = true;
        public bool bOutput_Cross_Detailed_Results = true;
               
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


        public Module901() { this.InitializeDefaults(); }
        /// <summary>
        /// Several stored keys differ from the field names (m_A, m_n, m_hnd, m_ir). Any failed read
        /// is swallowed, so fields read before the failure keep their values and the rest keep the
        /// values from InitializeDefaults.
        /// </summary>
        public Module901(System.Runtime.Serialization.SerializationInfo ser, System.Runtime.Serialization.StreamingContext ctx)
        {
            this.InitializeDefaults();
            try
            {
                Load = (double)ser.GetValue("m_A", typeof(double));
                SectionCount = (int)ser.GetValue("m_n", typeof(int));
                m_width = (int)ser.GetValue("m_width", typeof(int));
                m_height = (int)ser.GetValue("m_height", typeof(int));
                Clearance = (int)ser.GetValue("m_hnd", typeof(int));
                InterpolatedRate = (double)ser.GetValue("m_ir", typeof(double));
                m_refper = (int)ser.GetValue("m_refper", typeof(int));
            }
            catch { }
            // Res is never serialized, so a deserialized instance always starts with an empty
            // result set.
            Res = new ResultSet();
        }
        public void InitializeDefaults()
        {
            Res = new ResultSet();
            // m_refper and InterpolatedRate are not set here; Calculate overwrites both on every
            // run.
            Load = 500; SectionCount = 3; m_width = 500; m_height = 80; Clearance = 50;
        }
        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext ctxt)
        {
            info.AddValue("m_A", Load); info.AddValue("m_n", SectionCount);
            info.AddValue("m_width", m_width); info.AddValue("m_height", m_height); info.AddValue("m_hnd", Clearance);
            info.AddValue("m_ir", InterpolatedRate); info.AddValue("m_refper", m_refper);
        }
        /// <summary>
        /// Copies by round-tripping through GetObjectData and the serialization constructor.
        /// Engine, parent and the Rate fields are not carried over, and the copy gets a new
        /// ResultSet.
        /// </summary>
        public Module901 Clone()
        {
            var info = new System.Runtime.Serialization.SerializationInfo(typeof(Module901), new System.Runtime.Serialization.FormatterConverter());
            var context = new System.Runtime.Serialization.StreamingContext(System.Runtime.Serialization.StreamingContextStates.Clone);
            GetObjectData(info, context);
            return new Module901(info, context);
        }

        /// <summary>
        /// Builds the engine only once. A later change of the project's annex code is not picked up
        /// while Engine is non-null.
        /// </summary>
        public void EnsureEngine()
        {
            if (Engine == null)
            {
                parent = AppConstants.MainForm;
                AnnexCode code = parent.Project.m_AnnexCode;
                Engine = new CalcEngine(Application.StartupPath, code, parent.translator, parent.Profiles);
            }
        }

        /// <summary>
        /// Each check with a type other than NONE gets its display name framed by blank lines. Only
        /// checks with m_uc &gt; 0 produce a warning.
        /// </summary>
        public void BuildResultLines(bool bc_stresult)
        {
            for (int i = 0; i < Engine.Checks.Count; i++)
            {
                if (Engine.Checks[i].m_art != UNITY_TYPE.NONE)
                {
                    string s = string.Format("{0}", AppConstants.MainForm.GetDisplayName(Engine.Checks[i].m_art).Replace("_", " "));
                    Res.Messages.Add(new NamedKind(""));
                    Res.Messages.Add(new NamedKind(s));
                    Res.Messages.Add(new NamedKind(""));
                }
                List<CalcResult> res = (bc_stresult) ? Engine.Checks[i].m_stresult : Engine.Checks[i].m_sresult;
                int k = 0;
                while (k < res.Count)
                {
                    string str = (string)res[k].m_msg;
                    ResultInfo info = (ResultInfo)res[k].m_info;
                    Res.Messages.Add(new NamedKind(str, info));
                    k++;
                }
                if (Engine.Checks[i].m_uc > 0)
                {
                    NamedValue uc = new NamedValue(Engine.Checks[i].m_msg,Engine.Checks[i].m_uc, (ResultInfo)Engine.Checks[i].m_info);
                    Res.Warnings.Add(uc);
                }
            }
            // Runs after every check has been copied into Res, so it must stay after the loop.
            Engine.Reset();
        }

        public void Calculate()
        {

            if (Res == null) return;
            parent = AppConstants.MainForm;
            language = parent.translator;
            Res.Warnings.Clear();
            Res.Notes.Clear();
            Res.Messages.Clear();

            EN1993_CalcCheck en1993 = new EN1993_CalcCheck();
            bOutput_Detailed_Results = parent.OptionCheckItem.Checked;
            // If parsing fails, the out parameter leaves m_refper at 0, which falls into the final
            // branch and uses Rate1Year.
            bool bb = int.TryParse(parent.Project.m_referentieperiode, out m_refper);
            
            
            Rate1Year = 2.15e-5;
            Rate15Years = 4.06e-5;
            Rate50Years = 5.00e-5;
            Rate100Years = 5.61e-5;
            
            // Piecewise linear interpolation between the 1, 15, 50 and 100 year rates, clamped
            // outside that range. Each segment meets the next one exactly at its breakpoint. For
            // example, m_refper = 30 gives (5.00e-5 − 4.06e-5)/35·15 + 4.06e-5 ≈ 4.46e-5.
            if (m_refper > 100)
            {
                InterpolatedRate = Rate100Years;
            }
            else if (m_refper> 50 )
            {
                InterpolatedRate = ((Rate100Years-Rate50Years)/50) * (m_refper-50)+Rate50Years;
            }
            else if (m_refper > 15)
            {
                InterpolatedRate = ((Rate50Years - Rate15Years) / 35) * (m_refper - 15) + Rate15Years;
            }
            else if (m_refper > 1)
            {
                InterpolatedRate = ((Rate15Years - Rate1Year) / 14) * (m_refper - 1) + Rate1Year;
            }
            else
            {
               InterpolatedRate = Rate1Year;
            }
            
            en1993.AddLine("Calculatie volgens het type " + parent.translator.GetText(180));

            en1993.AddLine(parent.translator.GetText(1754) + " n=");

            en1993.AddLine("Calculatie volgens het type " + parent.translator.GetText(201));

            string s = string.Format(parent.translator.GetText(1750) + " =" + "{0:0.###}", Load);
            en1993.AddLine(s);

            s = string.Format(parent.translator.GetText(1751)   + " =" + "{0:0.###}", SectionCount);
            en1993.AddLine(s);

            s = string.Format(parent.translator.GetText(1752) + " =" + "{0:0.###}", m_width);
            en1993.AddLine(s);

            s = string.Format(parent.translator.GetText(1753) + " =" + "{0:0.###}", m_height);
            en1993.AddLine(s);




            s = string.Format(parent.translator.GetText(1755)  + " =" + "{0:0.###}", m_width*SectionCount);
            en1993.AddLine(s);

            s = string.Format(parent.translator.GetText(1756)  + " =" + "{0:0.###}", Clearance);
            en1993.AddLine(s);


            s = string.Format(parent.translator.GetText(1765)  + " =" + "{0:0.###}", m_refper);
            en1993.AddLine(s);

            s = string.Format(parent.translator.GetText(1757) + " =" + "{0:0.00e+00}", InterpolatedRate);
            en1993.AddLine(s);
            
            en1993.AddLine("Calculatie volgens het type " + parent.translator.GetText(1758));


            // With the defaults (Load 500) and a 50-year period: 500 · 5.00e-5 = 0.025.
            double A1 = Load * InterpolatedRate;
            s = string.Format(
                parent.translator.GetText(1759) + ":=(" + "{0:0.###}" + " *" + "{1}" + "); " +
                "A" + " =" + "{2:0.###} " + "[m\u00b2]   benodigd paalzijdig oppervlak"
               , Load, InterpolatedRate, A1);
            en1993.AddLine(s);
            // Width in mm converted to m, so the default 500 becomes 0.5.
            double b = m_width / 1000.0;
            // Defaults: 700·(0.025/(0.5·3))^(2/3) ≈ 45.7. A SectionCount of 0 yields Infinity (or
            // NaN when A1 is 0) rather than an exception.
            double pddtu = 700 * Math.Pow(A1 / (b * SectionCount), 2.0 / 3.0);

            s = string.Format(
                parent.translator.GetText(1760) + ":=700m(" + "{0}" + ")³" + ")^(2/3)" 
                , 0.7);
            en1993.AddLine(s);


            en1993.AddLine("");
            s = string.Format("Integreren over de hoogte"
                + "\r\n" + "d[tu]" + "=700*(" + "{0}*{1}*{2}/" + "{3}" + ")^(2/3)" + " =" + "{4}"
                , 0.7, A1, b, SectionCount, pddtu);
            en1993.AddLine(s);
            en1993.AddLine(""); 



            // Defaults: 45.7 + 50 = 95.7.
            double d_hb = pddtu + Clearance;
            s = string.Format(parent.translator.GetText(1761)  + " =" + "{0:0.###}", pddtu, Clearance, d_hb);
            en1993.AddLine(s);

            double h2 = d_hb / 100.0;
            s = string.Format(

                parent.translator.GetText(1762)  + " =" +

            "h\u00b2" + " =" + "{0:0.###} " + "[m]", h2);
            en1993.AddLine(s);
            

            en1993.AddLine("");
            en1993.AddLine(parent.translator.GetText(1763));
            en1993.AddLine("");
            double hb2 = 30 + d_hb;
            s = string.Format("h\u00b3" + " =" + "{0:0.###} " + "+30" + " ="+ "{1:0.###} " + "[m]", d_hb, hb2);

            en1993.AddLine(s);
            
            // Clearance cancels out, so this equals 30 + pddtu, about 75.7 with the defaults.
            double hb3 = 30 + d_hb - Clearance;
            s = string.Format(parent.translator.GetText(1764) + "h\u00b3" + " =" + "{0:0.###} " + "+30-" + "{1}" + "=" + "{2:0.###} " + "[m]", d_hb, Clearance, hb3);
            en1993.AddLine(s);
            en1993.AddLine("");

            // hb3 is a double, so this is a floating-point division; 75.7/80 ≈ 0.95. An m_height
            // of 0 gives Infinity.
            double dd1 = hb3 / m_height;

            s = string.Format(
                "n knooppen = h\u00b3 / h = " + "{0:0.###} " + "/" + "{1:0.###} " + "=" + "{2:0.###} " + "{3}" + "[-]" + " benodigd\n1 knoop per {4} [-]", hb3, m_height, dd1, (dd1 > 1 ? "+1" : ""), 1.0, (dd1 > 1 ? Engine.Language.GetText(4506)  : Engine.Language.GetText(4505) ));
            en1993.AddLine(s, dd1 < 1 ? CheckStatus.INFO_OK : CheckStatus.INFO_WARNING);
            en1993.m_msg = parent.translator.GetText(4680) ;
            // Holds the same ratio as dd1. BuildResultLines reports it as a warning whenever it is
            // above zero.
            en1993.m_uc = hb3 / m_height;
            en1993.m_info = dd1 > 1 ? CheckStatus.INFO_WARNING: CheckStatus.INFO_OK;
            Engine.Checks.Add(en1993);
            en1993.AddLine("Calculatie volgens het type " + parent.translator.GetText(1767));

            // Defaults: (0.025/3) / (45.7/1000/0.290)^1.5 · 1000 ≈ 133.
            double sigma = A1 / SectionCount / (Math.Pow((pddtu / 1000 / (0.290)), 1.5)) * 1000;
            s = string.Format(parent.translator.GetText(1766) + "µ = " + "{0}" + "[-]", 0.290);
            en1993.AddLine(s);
            en1993.AddLine("");
            en1993.AddLine("");


            s = string.Format(parent.translator.GetText(1768) +"hb = " + "{2:0.###}" + " mm" + " \r\nmax_sigma =((Mbx hb)/(4 4 I µ (3/2) ((" + "{0:0.###} " + "* " + "{1}" + " * " + "(hb/1000)" + "/" + "(hb-30))^3)^(1/6)" + " = " + "{3:0.###}" + " [kN/m\u00b2]"
                , A1, SectionCount, pddtu, sigma, 0.290, 1.5);

            en1993.AddLine(s);

            en1993.AddLine(""); en1993.AddLine(""); en1993.AddLine("");
            // true selects each check's m_stresult list and false selects m_sresult.
            BuildResultLines(bOutput_Detailed_Results);

        }


    }
}
