using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using ConcreteDesign;

namespace GalveZo
{
    /// <summary>
    /// Roof purlin or rafter input and calculation. Persisted through ISerializable with fixed key
    /// names.
    /// </summary>
    [Serializable()]
    public class Module303 : ISerializable
    {
        public bool bOutput_Detailed_Results = true;
        public bool bOutput_Cross_Detailed_Results = true;

        /// <summary>
        /// Holds the governing check per check kind across all load combinations, filled by
        /// MergeCheck.
        /// </summary>
        public class BeamStressResult
        {
            public List<BeamStressEntry> Entries;

            public BeamStressResult(){
                Entries=new List<BeamStressEntry>();
            }
        }

        public class BeamStressEntry
        {
            public LoadCase Load;
            public EN1995Library.EN1995_CalcCheck Check;
            public BeamStressEntry()
            {
                Load = new LoadCase();
            }

            /// <summary>
            /// This is 0 while no check has been merged into the entry.
            /// </summary>
            public double UtilizationRatio
            {
                get
                {
                    if (Check != null)
                        return Check.m_uc;
                    else
                        return 0;

                }
            }
        }

        /// <summary>
        /// One design load combination passed to the stress check. After Calculate it holds forces
        /// in N and moments in N·mm.
        /// </summary>
        public class LoadCase
        {
            public int Sequence;
            public double MomentMajor;
            public double MomentMinor;
            public double ShearMajor;
            public double ShearMinor;
            public double Torsion;
            public string Label;
            public En1995Model.LoadDuration Duration;

            public LoadCase() { }
            public LoadCase(int sequence, double momentMajor, double momentMinor, 
                double shearMajor, double shearMinor, double torsion, 
                string label, En1995Model.LoadDuration duration)
            {
                this.Sequence=sequence;
                this.MomentMajor=momentMajor;
                this.MomentMinor=momentMinor;
                this.ShearMajor=shearMajor;
                this.ShearMinor=shearMinor;
                this.Torsion=torsion;
                this.Label=label;
                this.Duration=duration;
            }
        }

        public IProfile m_prof;

        public RoofType m_type_dak;
        
        public int m_dagmaat;
        public int m_opleglengte;

        public double m_dakhelling;
        public double m_dikte_dakbeschot;
        public double m_E_dakbeschot;
        public double m_I_dakbeschot;
        public bool m_bI_dakbeschot;

        public int Spacing;
        public int Length;
        public int Height;
        public int RafterCount;
        public int SlopeLength;

        public bool m_bCheckDeflection;

        public int m_windgebied;
        public int m_terrein;
        public int m_T_ontwerplevensduur;
        public double m_hoogte_boven_maaiveld;

        public int m_sneeuw_zone;
        public int m_sneeuw_klimaatgebied;
        public double SnowAltitude;
        public double SnowLoad;
        public bool UseCustomSnowLoad;

        public double m_eg_pannen;
        public double m_eg_panlat_tengel;
        public double m_eg_dakplaat;
        public double m_eg_plafond;
        public double PermanentLoad;
        public double m_q_muurplaat;

        public double ImposedLoad;
        public double ConcentratedLoad;
        // Names the panel uses for the members above (saved keys are unchanged).
        public int hoh { get { return Spacing; } set { Spacing = value; } }
        public int m_n { get { return RafterCount; } set { RafterCount = value; } }
        public double m_qk { get { return ImposedLoad; } set { ImposedLoad = value; } }
        public double m_Qk { get { return ConcentratedLoad; } set { ConcentratedLoad = value; } }
        public void Evaluate(bool detailed) { Calculate(); }
        public string m_doorbuiging_eis;
        public double Psi0Factor;
        public double Psi2Factor;
        public bool m_bdubbele_buiging;

        public int m_a_designed;
        public int CalcSpacing;

        /// <summary>
        /// This reference is taken from AppConstants.MainForm.CalcEngine when the instance is
        /// constructed. Calculate uses both this field and AppConstants.MainForm.CalcEngine
        /// directly. The flow of checks into the report relies on both naming the same engine.
        /// </summary>
        private En1995Model m_en1995 = En1995Model.Shared();

        private MainForm parent;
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

        public BeamStressResult m_beam_stress_result = new BeamStressResult();
        
        public Module303()
        {
            InitializeDefaults();
        }

        /// <summary>
        /// This is the deserialisation constructor used by file loading and DeepClone. Any key
        /// missing from the first block aborts the rest of that block silently, and the remaining
        /// fields keep their defaults (0, false or null). Keys written later get their own try
        /// blocks with explicit fallbacks, so files without them still load.
        /// </summary>
        public Module303(SerializationInfo info, StreamingContext ctxt)
        {
            try
            {
                m_type_dak = (RoofType)info.GetValue("type_dak", typeof(int));
                m_prof = (IProfile)info.GetValue("prof", typeof(IProfile));

                m_dagmaat = (int)info.GetValue("dagmaat", typeof(int));
                m_opleglengte = (int)info.GetValue("opleglengte", typeof(int));

                RafterCount = (int)info.GetValue("n", typeof(int));
                Length = (int)info.GetValue("l", typeof(int));
                Height = (int)info.GetValue("h", typeof(int));
                Spacing = (int)info.GetValue("hoh", typeof(int));

                m_dikte_dakbeschot = (double)info.GetValue("dikte_dakbeschot", typeof(double));
                m_E_dakbeschot = (double)info.GetValue("E_dakbeschot", typeof(double));
                m_I_dakbeschot = (double)info.GetValue("I_dakbeschot", typeof(double));
                m_bI_dakbeschot = (bool)info.GetValue("bI_dakbeschot", typeof(bool));

                m_T_ontwerplevensduur = (int)info.GetValue("T_ontwerplevensduur", typeof(int));

                m_windgebied = (int)info.GetValue("windgebied", typeof(int));
                m_terrein = (int)info.GetValue("terrein", typeof(int));
                m_hoogte_boven_maaiveld = (double)info.GetValue("hoogte_boven_maaiveld", typeof(double));

                m_sneeuw_klimaatgebied = (int)info.GetValue("sneeuw_klimaatgebied", typeof(int));
                m_sneeuw_zone = (int)info.GetValue("sneeuw_zone", typeof(int));
                SnowAltitude = (double)info.GetValue("sneeuw_A", typeof(double));

                m_eg_pannen = (double)info.GetValue("eg_pannen", typeof(double));
                m_eg_panlat_tengel = (double)info.GetValue("eg_panlat_tengel", typeof(double));
                m_eg_dakplaat = (double)info.GetValue("eg_dakplaat", typeof(double));
                m_eg_plafond = (double)info.GetValue("eg_plafond", typeof(double));
                m_q_muurplaat = (double)info.GetValue("q_muurplaat", typeof(double));
                PermanentLoad = (double)info.GetValue("gk", typeof(double));
                ImposedLoad = (double)info.GetValue("qk", typeof(double));
                ConcentratedLoad = (double)info.GetValue("Qk", typeof(double));
                Psi0Factor = (double)info.GetValue("psi0", typeof(double));
                Psi2Factor = (double)info.GetValue("psi2", typeof(double));
                m_doorbuiging_eis = (string)info.GetValue("doorbuiging_eis", typeof(string));
            }
            catch { }

            // When the key is absent, biaxial bending is on, matching InitializeDefaults.
            try { m_bdubbele_buiging = (bool)info.GetValue("bdubbele_buiging", typeof(bool)); }
            catch { m_bdubbele_buiging = true; }

            try { m_bCheckDeflection = (bool)info.GetValue("bCheckDeflection", typeof(bool)); }
            catch { m_bCheckDeflection = true; }

            // The flag and the value fall back together. If "bsk" is present but "sk" is not, the
            // catch still resets UseCustomSnowLoad to false.
            try
            {
                UseCustomSnowLoad = (bool)info.GetValue("bsk", typeof(bool));
                SnowLoad = (double)info.GetValue("sk", typeof(double));
            }
            catch { UseCustomSnowLoad = false; SnowLoad = 0.0; }  

            // Res is not serialised. It must be recreated here, because Calculate returns without
            // doing anything when Res is null.
            Res = new ResultSet();
        }

        /// <summary>
        /// With these defaults, PermanentLoad, ConcentratedLoad, SnowLoad and m_I_dakbeschot stay 0
        /// until set.
        /// </summary>
        public void InitializeDefaults()
        {
           Res = new ResultSet();

           m_type_dak = RoofType.Pitched;
           m_prof = new IProfile();
           m_prof.m_tf1 = 250.0;
           m_prof.m_b1 = 85.0;
           m_prof.m_h = m_prof.m_tf1;
           m_prof.m_desc = string.Format("{0:0}x{1:0}", m_prof.m_b1, m_prof.m_tf1);
           m_prof.m_shape = 6;
           m_prof.m_materialtype = 2;
           m_prof.m_timber.m_sterkteklasse = En1995Model.StrengthClass.C24;
           m_prof.m_timber.m_materiaal_type = En1995Model.MaterialType.Softwood;
           m_prof.m_timber.m_klimaatklasse = En1995Model.ClimateClass.Class1;
           m_prof.m_timber.m_belastingsduurklasse = En1995Model.LoadDuration.MediumTerm;

           m_dagmaat = 5000;
           m_opleglengte = 75;
           m_dikte_dakbeschot = 18.0;
           m_E_dakbeschot = 5000.0;
           m_bI_dakbeschot = false;
           RafterCount = 3;
           Spacing = 610;
           Length = 4500;
           Height = 3000;
           m_bCheckDeflection = true;

           m_windgebied = 11;
           m_terrein = 11;
           m_T_ontwerplevensduur = 50;
           m_hoogte_boven_maaiveld = 9.0;

           m_sneeuw_klimaatgebied = 5;
           m_sneeuw_zone = 2;
           SnowAltitude = 0.0;
           UseCustomSnowLoad = false;

           m_eg_pannen = 0.4;
           m_eg_panlat_tengel = 0.04;
           // This is computed once from the default thickness: 18 / 1000 × 5.5 = 0.099. Later
           // changes to m_dikte_dakbeschot do not update it.
           m_eg_dakplaat = m_dikte_dakbeschot / 1000.0 * 5.5;
           m_eg_plafond= 0.2;
           m_q_muurplaat = 1.0;

           ImposedLoad = 1.75;
           m_doorbuiging_eis = "l_200";
           Psi0Factor = 0.5;
           Psi2Factor = 0.3;
           m_bdubbele_buiging = true;
        }

        /// <summary>
        /// The key names must stay exactly as the constructor above reads them, including the short
        /// "n", "l", "h" and "hoh". Renaming a property is harmless; renaming a key breaks loading.
        /// m_dakhelling, SlopeLength, CalcSpacing and the result objects are not written. Calculate
        /// derives them again.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            info.AddValue("type_dak", (int)m_type_dak);
            info.AddValue("prof", m_prof);
            info.AddValue("dagmaat", m_dagmaat);
            info.AddValue("opleglengte", m_opleglengte);
            info.AddValue("n", RafterCount);
            info.AddValue("l", Length);
            info.AddValue("h", Height);
            info.AddValue("hoh", Spacing);
            info.AddValue("bCheckDeflection", m_bCheckDeflection);
            info.AddValue("dikte_dakbeschot", m_dikte_dakbeschot);
            info.AddValue("E_dakbeschot", m_E_dakbeschot);
            info.AddValue("I_dakbeschot", m_I_dakbeschot);
            info.AddValue("bI_dakbeschot", m_bI_dakbeschot);

            info.AddValue("windgebied", m_windgebied);
            info.AddValue("terrein", m_terrein);
            info.AddValue("T_ontwerplevensduur", m_T_ontwerplevensduur);
            info.AddValue("hoogte_boven_maaiveld", m_hoogte_boven_maaiveld);

            info.AddValue("sneeuw_klimaatgebied", m_sneeuw_klimaatgebied);
            info.AddValue("sneeuw_zone", m_sneeuw_zone);
            info.AddValue("sneeuw_A", SnowAltitude);
            info.AddValue("bsk", UseCustomSnowLoad);
            info.AddValue("sk", SnowLoad);

            info.AddValue("eg_pannen", m_eg_pannen);
            info.AddValue("eg_panlat_tengel", m_eg_panlat_tengel);
            info.AddValue("eg_dakplaat", m_eg_dakplaat);
            info.AddValue("eg_plafond", m_eg_plafond);
            info.AddValue("q_muurplaat", m_q_muurplaat);
            info.AddValue("gk", PermanentLoad);

            info.AddValue("qk", ImposedLoad);
            info.AddValue("Qk", ConcentratedLoad);
            info.AddValue("doorbuiging_eis", m_doorbuiging_eis);
            info.AddValue("psi0", Psi0Factor);
            info.AddValue("psi2", Psi2Factor);

            info.AddValue("bdubbele_buiging", m_bdubbele_buiging);
        }

        /// <summary>
        /// The clone is a round trip through GetObjectData and the serialisation constructor. It
        /// therefore carries only the saved inputs: it gets a fresh empty ResultSet and beam-stress
        /// result, and derived fields are 0 until Calculate runs.
        /// </summary>
        public Module303 DeepClone()
        {
            Module303 module303_new=null;

            BinaryFormatter formatter = new BinaryFormatter();
            Stream stream = new MemoryStream();
            try
            {
                formatter.Serialize(stream, this);
                long position = stream.Seek(0, SeekOrigin.Begin);
                module303_new = (Module303)formatter.Deserialize(stream);
            }
            finally
            {
                if (stream != null)
                    stream.Dispose();
            }
            return module303_new;
        }

        /// <summary>
        /// Writes every queued check to Res. A check with a kind other than Niets gets a name line
        /// between blank lines; m_stresult is the detailed text and m_sresult the summary. Only
        /// checks with a positive ratio become warnings. m_en1995 is reset at the end, so each call
        /// writes a check at most once.
        /// </summary>
        public void AppendResults(bool bDetailed)
        {
            for (int i = 0; i < m_en1995.Checks.Count; i++)
            {
                List<EN1995Library.CalcResult> results;

                if (m_en1995.Checks[i].m_art != EN1995Library.EnumEN1995Art.Niets)
                {
                    string m_msg = string.Format("  {0}", AppConstants.MainForm.GetDisplayName(m_en1995.Checks[i].m_art).Replace("_", " "));

                    Res.Messages.Add(new NamedKind(""));
                    Res.Messages.Add(new NamedKind(m_msg));
                    Res.Messages.Add(new NamedKind(""));
                }

                if (bDetailed)
                    results = m_en1995.Checks[i].m_stresult;
                else
                    results = m_en1995.Checks[i].m_sresult;

                for (int j = 0; j < results.Count; j++)
                {
                    string m_msg = results[j].m_msg;
                    ResultInfo m_annex = (ResultInfo)results[j].m_info;

                    Res.Messages.Add(new NamedKind(m_msg, m_annex));
                }


                if (m_en1995.Checks[i].m_uc > 0)
                {
                    NamedValue warning = new NamedValue(m_en1995.Checks[i].m_msg, 
                        m_en1995.Checks[i].m_uc, (ResultInfo)m_en1995.Checks[i].m_info);

                    Res.Warnings.Add(warning);
                }
            }
            m_en1995.Reset();
        }

        /// <summary>
        /// Runs the whole check and fills Res. It also changes stored inputs: Height, RafterCount
        /// and Length for flat roofs, and m_T_ontwerplevensduur for pitched roofs.
        /// </summary>
        public void Calculate()
        {
            if (Res == null)
                return;

            AppConstants.MainForm.Calculations.SetAnnex(AppConstants.MainForm.Project.m_AnnexCode);

            parent = AppConstants.MainForm;
            language = parent.translator;

            Res.Warnings.Clear();
            Res.Notes.Clear();
            Res.Messages.Clear();

            EN1995Library.EN1995_CalcCheck calc = new EN1995Library.EN1995_CalcCheck();

            // The detailed/summary choice is read from the menu option on every run, so the
            // field's initial value never reaches the report.
            bOutput_Detailed_Results = AppConstants.MainForm.OptionCheckItem.Checked;

            // A flat roof forces Height to 0, so the pitch is 0°. The pitch is computed before
            // Length is reset below. With Length also 0, Height/Length is 0/0, and the pitch
            // becomes NaN.
            if (m_type_dak == RoofType.Flat)
                Height = 0;


            // For example, with the defaults Height 3000 and Length 4500, the pitch is atan(0.667)
            // = 33.69°. The slope length is sqrt(3000² + 4500²) = 5408 mm.
            m_dakhelling = Math.Atan((double)Height / (double)Length) * (180.0 / Math.PI);
            double ls = Math.Sqrt((double)Height * Height + (double)Length * Length);
            SlopeLength = (int)ls;

            if (m_type_dak == RoofType.Pitched)
                CalcSpacing = (int)(ls / (RafterCount + 1));
            else
            {
                // The flat branch overwrites the user's RafterCount and Length. They are saved
                // that way on the next save. With Spacing 610, Length becomes 2440.
                RafterCount = 4;
                Length = RafterCount * Spacing;
                CalcSpacing = Spacing;
            }

            // The design span adds one bearing length to the clear span. With the defaults, 5000 +
            // 75 = 5075 mm.
            double l = m_dagmaat + m_opleglengte;
            string m_msg = string.Format("Dagmaat ({0:0} mm) + Opleglengte ({1:0} mm) = {2:0} mm", m_dagmaat, m_opleglengte, l);
            calc.AddLine(m_msg);


            En1995Model.StrengthClass m_sterkteklasse_EQ = m_prof.m_timber.m_sterkteklasse;
            En1995Model.MaterialType m_materiaal_type_EQ = m_prof.m_timber.m_materiaal_type;
            En1995Model.ClimateClass m_klimaatklasse_EQ = m_prof.m_timber.m_klimaatklasse;
            // The section is set up once with ShortTerm only to read Iy, Iz and EMean for the
            // deflections. The per-combination duration is applied later in the stress loop.
            En1995Model.LoadDuration m_belastingsduurklasse_EQ = En1995Model.LoadDuration.ShortTerm;
            double h1 = m_prof.h;
            double b = m_prof.m_b1;
            bool bOK_Douglas = AppConstants.MainForm.CalcEngine.SetupSection(m_sterkteklasse_EQ, m_materiaal_type_EQ, m_klimaatklasse_EQ, m_belastingsduurklasse_EQ, h1, b);
            AppConstants.MainForm.CalcEngine.Reset();

            double I_y = parent.CalcEngine.Iy;
            double I_z = parent.CalcEngine.Iz;

            double E_EQ = parent.CalcEngine.EMean * 1000;

            double m_maxdef_loodrecht = 0;
            double m_maxdef_evenwijdig = 0;

            if (m_type_dak == RoofType.Pitched)
            {
                // This numbers the report sections. Because the imposed-load section appears only
                // when ImposedLoad > 0, the later numbers shift by one.
                int dd = 1;

                calc.AddLine("");
                calc.AddLine(string.Format(StringTable.GetString(340347), language.GetText(593), dd++, language.GetText(177)));

                // The symbol loodrecht_symbol tags components taken with cos of the pitch, and
                // evenwijdig_symbol those taken with sin.
                double m_q = PermanentLoad * Math.Cos(m_dakhelling * Math.PI / 180.0);
                m_msg = string.Format("  {0} ({1:0.00}°) x {2:0.00} = {3:0.00} kN/m2", loodrecht_symbol, m_dakhelling, PermanentLoad, m_q);
                calc.AddLine(m_msg);

                double m_q_loodrecht_op_totaal = PermanentLoad * Math.Sin(m_dakhelling * Math.PI / 180.0);
                m_msg = string.Format("  {0} ({1:0.00}°) x {2:0.00} = {3:0.00} kN/m2", evenwijdig_symbol, m_dakhelling, PermanentLoad, m_q_loodrecht_op_totaal);
                calc.AddLine(m_msg);

                // The along-slope load over the whole slope length adds the self-weight of all
                // RafterCount members. That self-weight is taken as m_G / 100 kN/m each (m_G the weight per metre in kg/m),
                // resolved with sin of the pitch.
                double m_q_totaal = SlopeLength / 1000.0 * m_q_loodrecht_op_totaal + RafterCount * m_prof.m_G / 100.0 * Math.Sin(m_dakhelling * Math.PI / 180.0);

                m_msg = string.Format("  {0} {1:0.000} x {2:0.00} + {3} x {4:0.00} x {5:0.00} = {6:0.00} kN/m",
                    evenwijdig_symbol, SlopeLength / 1000.0, m_q_loodrecht_op_totaal, RafterCount, m_prof.m_G / 100.0, m_dakhelling, m_q_totaal);
                calc.AddLine(m_msg);

                // m_q_muurplaat is taken off before sharing over RafterCount. The clamp stops a
                // large m_q_muurplaat from giving a negative load. For example, (2.0 − 1.0) / 3 =
                // 0.33 kN/m, while (0.8 − 1.0) / 3 is clamped to 0. The division is in double, so
                // RafterCount 0 gives Infinity or NaN, not an exception.
                double m_q_totaal_hoh_onder_langsbelasting=(m_q_totaal- m_q_muurplaat)/ RafterCount;
                m_q_totaal_hoh_onder_langsbelasting=Math.Max(m_q_totaal_hoh_onder_langsbelasting, 0.0);
                m_msg = string.Format(StringTable.GetString(340862), evenwijdig_symbol, language.GetText(5223), m_q_totaal, m_q_muurplaat, RafterCount, m_q_totaal_hoh_onder_langsbelasting);
                calc.AddLine(m_msg);

                double m_q_hoh = CalcSpacing / 1000.0 * m_q + m_prof.m_G / 100.0 * Math.Cos(m_dakhelling * Math.PI / 180.0);
                m_msg = string.Format("  {0} {1}.{2:0} + {3}.{4} x {5:0.00} = {6:0.00} kN/m", loodrecht_symbol, language.GetText(5223), CalcSpacing / 1000.0, m_q, m_prof.m_G / 100.0, m_dakhelling, m_q_hoh);
                calc.AddLine(m_msg);

                // M = qL²/8 and V = qL/2 on the span in metres. For example, 1.0 kN/m over 5.075 m
                // gives 3.22 kNm and 2.54 kN.
                double m_moment_hoh = 0.125 * m_q_hoh * Math.Pow(l / 1000.0,2.0);
                m_msg = string.Format(StringTable.GetString(341164), loodrecht_symbol, m_q_hoh, l / 1000.0, m_moment_hoh);

                double m_dwarskracht_hoh = 0.5 * m_q_hoh * l / 1000.0;
                m_msg += string.Format(StringTable.GetString(341294), loodrecht_symbol, m_q_hoh, l / 1000.0, m_dwarskracht_hoh);

                calc.AddLine(m_msg);

                double m_doorbuiging_hoh = 0.013020833333333334 * m_q_hoh * Math.Pow(l, 4.0) / (E_EQ * I_y);
                m_msg = string.Format("  w= 5q/384 x ({0} . {1:0.00}" + evenwijdig_symbol + "{2:0.00}4)/(EI = {3:0}.{4:0.000})"+ wortel_symbol +"= {5} mm",
                    loodrecht_symbol, m_q_hoh, l, E_EQ, I_y, m_doorbuiging_hoh);
                calc.AddLine(m_msg);

                double m_moment_totaal = 0.125 * m_q_totaal_hoh_onder_langsbelasting * Math.Pow(l / 1000.0,2.0);
                m_msg = string.Format(StringTable.GetString(341164), evenwijdig_symbol, m_q_totaal_hoh_onder_langsbelasting, l / 1000.0, m_moment_totaal);

                double m_dwarskracht_totaal = 0.5 * m_q_totaal_hoh_onder_langsbelasting * l / 1000.0;
                m_msg += string.Format(StringTable.GetString(341294), evenwijdig_symbol, m_q_totaal_hoh_onder_langsbelasting, l / 1000.0, m_dwarskracht_totaal);

                calc.AddLine(m_msg);

                // The along-slope deflection bends about the weak axis, so I_z is used here
                // instead of I_y.
                double m_doorbuiging_totaal= 0.013020833333333334 * m_q_totaal_hoh_onder_langsbelasting * Math.Pow(l, 4.0) / (E_EQ * I_z);
                m_msg = string.Format("  w= 5q/384 x ({0} . {1:0.00}" + evenwijdig_symbol + "{2:0.00}4)/(EI = {3:0}.{4:0.000})" + wortel_symbol + "= {5} mm",
                    evenwijdig_symbol, m_q_totaal_hoh_onder_langsbelasting, l, E_EQ, I_z, m_doorbuiging_totaal);

                calc.AddLine(m_msg);

                double m_moment_qk = 0;
                double m_dwarskracht_qk = 0;
                double m_doorbuiging_qk = 0;
                double m_moment_qk_evenwijdig = 0;
                double m_dwarskracht_qk_evenwijdig = 0;
                double m_doorbuiging_qk_evenwijdig = 0;

                if (ImposedLoad > 0)
                {
                    calc.AddLine("");
                    calc.AddLine(string.Format(StringTable.GetString(340347), language.GetText(593), dd++, language.GetText(5213)));
                    m_msg = string.Format("  Hellend Dakoppervlak: {0}, {1} = {2:0.00}°, q;k = {3:0.00} kN/m2)", language.GetText(264), language.GetText(5204), m_dakhelling, ImposedLoad);
                    calc.AddLine(m_msg);

                    double m_q_hoh_qk = CalcSpacing / 1000.0 * ImposedLoad * Math.Cos(m_dakhelling * Math.PI / 180.0);
                    m_msg = string.Format(StringTable.GetString(341689), loodrecht_symbol, CalcSpacing / 1000.0, ImposedLoad, m_dakhelling, m_q_hoh_qk);

                    double m_q_hoh_qk_evenwijdig = CalcSpacing / 1000.0 * ImposedLoad * Math.Sin(m_dakhelling * Math.PI / 180.0);
                    m_msg += string.Format(StringTable.GetString(341816), evenwijdig_symbol, CalcSpacing / 1000.0, ImposedLoad, m_dakhelling, m_q_hoh_qk_evenwijdig);
                    calc.AddLine(m_msg);

                    m_moment_qk = 0.125 * m_q_hoh_qk * Math.Pow(l / 1000.0, 2.0);
                    m_msg = string.Format(StringTable.GetString(341956), loodrecht_symbol, m_q_hoh_qk, l / 1000.0, m_moment_qk);

                    m_dwarskracht_qk = 0.5 * m_q_hoh_qk * l / 1000.0;
                    m_msg += string.Format(StringTable.GetString(342086), loodrecht_symbol, m_q_hoh_qk, l / 1000.0, m_dwarskracht_qk);

                    calc.AddLine(m_msg);

                    m_doorbuiging_qk = 0.013020833333333334 * m_q_hoh_qk * Math.Pow(l, 4.0) / (E_EQ * I_y);
                    m_msg = string.Format("  w = 5q/384 x ({0} x {1:0.00}" + evenwijdig_symbol + "{2:0.00}4)/(E.I = {3:0}.{4:0.000})" + wortel_symbol + "= {5} mm", loodrecht_symbol, m_q_hoh_qk, l, E_EQ, I_y, m_doorbuiging_qk);
                    calc.AddLine(m_msg);

                    if (m_doorbuiging_qk > m_maxdef_loodrecht)
                        m_maxdef_loodrecht = m_doorbuiging_qk;

                    m_moment_qk_evenwijdig = 0.125 * m_q_hoh_qk_evenwijdig * Math.Pow(l / 1000.0, 2.0);
                    m_msg = string.Format(StringTable.GetString(341956), evenwijdig_symbol, m_q_hoh_qk_evenwijdig, l / 1000.0, m_moment_qk_evenwijdig);

                    m_dwarskracht_qk_evenwijdig = 0.5 * m_q_hoh_qk_evenwijdig * l / 1000.0;
                    m_msg += string.Format(StringTable.GetString(342086), evenwijdig_symbol, m_q_hoh_qk_evenwijdig, l / 1000.0, m_dwarskracht_qk_evenwijdig);

                    calc.AddLine(m_msg);

                    m_doorbuiging_qk_evenwijdig = 0.013020833333333334 * m_q_hoh_qk_evenwijdig * Math.Pow(l, 4.0) / (E_EQ * I_z);
                    m_msg = string.Format("  w = 5q/384 x ({0} x {1:0.00}" + evenwijdig_symbol + "{2:0.00}4)/(E.I = {3:0}.{4:0.000})" + wortel_symbol + "= {5} mm", evenwijdig_symbol, m_q_hoh_qk_evenwijdig, l, E_EQ, I_z, m_doorbuiging_qk_evenwijdig);
                    calc.AddLine(m_msg);

                    if (m_doorbuiging_qk_evenwijdig > m_maxdef_evenwijdig)
                        m_maxdef_evenwijdig = m_doorbuiging_qk_evenwijdig;
                }

                calc.AddLine("");
                calc.AddLine(string.Format(StringTable.GetString(342390), language.GetText(593), dd++, language.GetText(5213), language.GetText(5214)));

                double m_I = m_I_dakbeschot;
                double m_EI_dakbeschot = m_E_dakbeschot * m_I / 1e+06;
                // This is the share of the point load taken by one member, clamped to 0..1. With
                // the pitched defaults, 0.37 + 0.8 × 1.352 − 0 = 1.45, which clamps to 1.0. With a
                // flat spacing of 610 it gives 0.858. While m_I_dakbeschot is 0, the EI term drops
                // out.
                double m_spreiding = 0.37 + 0.8 * CalcSpacing / 1000.0 - m_EI_dakbeschot / 50000.0;
                m_spreiding = Math.Max(m_spreiding, 0.0);
                m_spreiding = Math.Min(m_spreiding, 1.0);
                m_msg = string.Format(StringTable.GetString(342425), 0.37, 0.8, CalcSpacing / 1000.0, m_EI_dakbeschot, m_spreiding);
                calc.AddLine(m_msg);

                double m_Q = ConcentratedLoad;
                double m_Q_loodrecht = m_Q * Math.Cos(m_dakhelling * Math.PI / 180.0) * m_spreiding;
                m_msg = string.Format(StringTable.GetString(342715), loodrecht_symbol, m_Q, m_dakhelling, m_spreiding, m_Q_loodrecht);
                double m_Q_evenwijdig = m_Q * Math.Sin(m_dakhelling * Math.PI / 180.0) * m_spreiding;
                m_msg += string.Format(StringTable.GetString(342838), evenwijdig_symbol, m_Q, m_dakhelling, m_spreiding, m_Q_evenwijdig);
                calc.AddLine(m_msg);

                // The point load at midspan gives M = QL/4. For example, 1.5 kN × cos 33.69° × 1.0
                // = 1.25 kN, and 1.25 × 5.075 / 4 = 1.58 kNm.
                double m_moment_Qk = 0.25 * m_Q_loodrecht * l / 1000.0;
                m_msg = string.Format(StringTable.GetString(342974), loodrecht_symbol, m_Q_loodrecht, l / 1000.0, m_moment_Qk);
                // The shear uses the full point load resolved by the pitch. The spread factor is
                // not applied, unlike the moment.
                double m_dwarskracht_Qk = m_Q * Math.Cos(m_dakhelling * Math.PI / 180.0);
                m_msg += string.Format(StringTable.GetString(343097), loodrecht_symbol, m_Q, m_dakhelling, m_dwarskracht_Qk);
                calc.AddLine(m_msg);

                // The factor 0.0208333 is 1/48 for a central point load. The × 1000 turns kN into
                // N, so the result is in mm with l in mm.
                double m_doorbuiging_Qk = 0.020833333333333332 * m_Q_loodrecht * 1000.0 * Math.Pow(l, 3.0) / (E_EQ * I_y);
                m_msg = string.Format(StringTable.GetString(343208), loodrecht_symbol, m_Q_loodrecht, l, E_EQ, I_z, m_doorbuiging_Qk);
                calc.AddLine(m_msg);

                if (m_doorbuiging_Qk > m_maxdef_loodrecht)
                    m_maxdef_loodrecht = m_doorbuiging_Qk;

                double m_moment_Qk_evenwijdig = 0.25 * m_Q_evenwijdig * l / 1000.0;
                m_msg = string.Format(StringTable.GetString(342974), evenwijdig_symbol, m_Q_evenwijdig, l / 1000.0, m_moment_Qk_evenwijdig);
                double m_dwarskracht_Qk_evenwijdig = m_Q * Math.Sin(m_dakhelling * Math.PI / 180.0);
                m_msg += string.Format(StringTable.GetString(343376), evenwijdig_symbol, m_Q, m_dakhelling, m_dwarskracht_Qk_evenwijdig);
                calc.AddLine(m_msg);

                double m_doorbuiging_Qk_evenwijdig = 0.020833333333333332 * m_Q_evenwijdig * 1000.0 * Math.Pow(l, 3.0) / (E_EQ * I_z);
                m_msg = string.Format(StringTable.GetString(343208), evenwijdig_symbol, m_Q_evenwijdig, l, E_EQ, I_z, m_doorbuiging_Qk_evenwijdig);
                calc.AddLine(m_msg);

                if (m_doorbuiging_Qk_evenwijdig > m_maxdef_evenwijdig)
                    m_maxdef_evenwijdig = m_doorbuiging_Qk_evenwijdig;

                calc.AddLine("");
                calc.AddLine(string.Format(StringTable.GetString(340347), language.GetText(593), dd++, language.GetText(5212)));

                double m_sk_EQ = 0;
                double m_ck1 = 0;

                double m_snow_load = SnowLoad;
                // A custom SnowLoad is used unchanged. Otherwise the value is derived from design
                // life, climate area, zone and SnowAltitude.
                if (!UseCustomSnowLoad)
                    m_snow_load = AppConstants.MainForm.Calculations.GetSnowLoad(m_T_ontwerplevensduur, (SnowClimate)m_sneeuw_klimaatgebied, m_sneeuw_zone, SnowAltitude);

                AppConstants.MainForm.Calculations.GetShapeCoefficients(Math.Abs(m_dakhelling), out m_sk_EQ, out m_ck1);

                double m_sk_1 = m_sk_EQ * m_snow_load;
                m_msg = string.Format("  {0:0.00} x {1:0.00} = {2:0.00} kN/m2", m_snow_load, m_sk_EQ, m_sk_1);
                calc.AddLine(m_msg);

                double m_q_hoh_s = CalcSpacing / 1000.0 * m_sk_1 * Math.Cos(m_dakhelling * Math.PI / 180.0);
                m_msg = string.Format(StringTable.GetString(343612), CalcSpacing / 1000.0, m_sk_1, m_dakhelling, m_q_hoh_s);
                calc.AddLine(m_msg);

                // The snow line load already carries one cos factor, so the perpendicular part
                // carries cos² of the pitch. At 33.69° this is 0.692, against 0.832 for the other
                // loads.
                double m_q_hoh_s_loodrecht = m_q_hoh_s * Math.Cos(m_dakhelling * Math.PI / 180.0);
                m_msg = string.Format(StringTable.GetString(343760), loodrecht_symbol, m_q_hoh_s, m_dakhelling, m_q_hoh_s_loodrecht);
                double m_q_hoh_s_evenwijdig = m_q_hoh_s * Math.Sin(m_dakhelling * Math.PI / 180.0);
                m_msg += string.Format(StringTable.GetString(343869), evenwijdig_symbol, m_q_hoh_s, m_dakhelling, m_q_hoh_s_evenwijdig);
                calc.AddLine(m_msg);

                double m_moment_s = 0.125 * m_q_hoh_s_loodrecht * Math.Pow(l / 1000.0, 2.0);
                m_msg = string.Format(StringTable.GetString(341164), loodrecht_symbol, m_q_hoh_s_loodrecht, l / 1000.0, m_moment_s);

                double m_dwarskracht_s = 0.5 * m_q_hoh_s_loodrecht * l / 1000.0;
                m_msg += string.Format(StringTable.GetString(341294), loodrecht_symbol, m_q_hoh_s_loodrecht, l / 1000.0, m_dwarskracht_s);

                calc.AddLine(m_msg);

                double m_doorbuiging_s = 0.013020833333333334 * m_q_hoh_s_loodrecht * Math.Pow(l, 4.0) / (E_EQ * I_y);
                m_msg = string.Format("  w= 5q/384 x ({0} . {1:0.00}" + evenwijdig_symbol + "{2:0.00}4)/(EI = {3:0}.{4:0.000})" + wortel_symbol + "= {5} mm",
                    loodrecht_symbol, m_q_hoh_s_loodrecht, l, E_EQ, I_y, m_doorbuiging_s);
                calc.AddLine(m_msg);

                if (m_doorbuiging_s > m_maxdef_loodrecht)
                    m_maxdef_loodrecht = m_doorbuiging_s;

                double m_moment_s_evenwijdig = 0.125 * m_q_hoh_s_evenwijdig * Math.Pow(l / 1000.0, 2.0);
                m_msg = string.Format(StringTable.GetString(341164), evenwijdig_symbol, m_q_hoh_s_evenwijdig, l / 1000.0, m_moment_s_evenwijdig);

                double m_dwarskracht_s_evenwijdig = 0.5 * m_q_hoh_s_evenwijdig * l / 1000.0;
                m_msg += string.Format(StringTable.GetString(341294), evenwijdig_symbol, m_q_hoh_s_evenwijdig, l / 1000.0, m_dwarskracht_s_evenwijdig);

                calc.AddLine(m_msg);

                double m_doorbuiging_s_evenwijdig = 0.013020833333333334 * m_q_hoh_s_evenwijdig * Math.Pow(l, 4.0) / (E_EQ * I_z);
                m_msg = string.Format("  w= 5q/384 x ({0} . {1:0.00}" + evenwijdig_symbol + "{2:0.00}4)/(EI = {3:0}.{4:0.000})" + wortel_symbol + "= {5} mm",
                    evenwijdig_symbol, m_q_hoh_s_evenwijdig, l, E_EQ, I_z, m_doorbuiging_s_evenwijdig);
                calc.AddLine(m_msg);

                if (m_doorbuiging_s_evenwijdig > m_maxdef_evenwijdig)
                    m_maxdef_evenwijdig = m_doorbuiging_s_evenwijdig;


                // This overwrites the stored design life with the project's reference period.
                // TryParse leaves 0 when the text is not an integer. The snow load above has
                // already used the previous value. The wind pressure below uses the new one, and
                // the next Calculate's snow load will also use it. The flat branch does not do
                // this.
                bool bOK = int.TryParse(AppConstants.MainForm.Project.m_referentieperiode, out m_T_ontwerplevensduur);
                calc.AddLine("");
                calc.AddLine(string.Format(StringTable.GetString(340347), language.GetText(593), dd++, language.GetText(5211)));

                m_msg = string.Format(language.GetText(1034011) + ": {0}", AppConstants.MainForm.Calculations.GetWindAreaName((WindArea)m_windgebied));
                m_msg += string.Format(StringTable.GetString(343990) + language.GetText(1034025) + StringTable.GetString(331127), m_T_ontwerplevensduur, language.GetText(1034024));
                calc.AddLine(m_msg);

                m_msg = string.Format(language.GetText(1034012) + ": {0}", AppConstants.MainForm.Calculations.GetTerrainName((Terrain)m_terrein));
                m_msg += string.Format(StringTable.GetString(343990) + language.GetText(1034013) + StringTable.GetString(331146), m_hoogte_boven_maaiveld);
                calc.AddLine(m_msg);

                double m_v = AppConstants.MainForm.Calculations.GetPeakVelocityPressure(m_hoogte_boven_maaiveld, (WindArea)m_windgebied, (Terrain)m_terrein, 
                    m_T_ontwerplevensduur);

                double m_we = 0;
                
                // Pitches up to 5° use the flat-roof coefficients. Only the largest of zones F, G
                // and H is used, so the governing zone is assumed to act on the whole member.
                if (m_dakhelling > 5.0)
                {
                    PitchedRoofCoefficients pitchedCoefficients = AppConstants.MainForm.Calculations.GetPitchedRoofCoefficients(PitchedRoofType.Duopitch, Math.Abs(m_dakhelling), WindDirection.Perpendicular);
                    m_we = Math.Max(Math.Max(pitchedCoefficients.ZoneF, pitchedCoefficients.ZoneG),
                    pitchedCoefficients.ZoneH);
                }
                else
                {
                    FlatRoofCoefficients flatCoefficients = AppConstants.MainForm.Calculations.GetFlatRoofCoefficients(FlatRoofType.SharpEaves, 0.0, WindDirection.Parallel);
                    m_we = Math.Max(Math.Max(flatCoefficients.ZoneF, flatCoefficients.ZoneG),
                    flatCoefficients.ZoneH);
                }

                // Internal pressure is fixed at −0.3. The net (we − wi)·v therefore adds 0.3·v.
                // For example, we = 0.2 and v = 0.8 give 0.40 kN/m².
                double m_wi = -0.3;

                m_msg = string.Format("  {0:0.00} = {1:0.00} x {0:0.00} x 0.9 x 0.8", m_hoogte_boven_maaiveld, m_v);
                m_msg += string.Format("  we = {0:0.00}", m_we);
                m_msg += string.Format("  wi = {0:0.00}", m_wi);
                calc.AddLine(m_msg);

                double m_q_dakvlak_parallel = (m_we - m_wi) * m_v;
                m_msg = string.Format("  qd = ( {0:0.00} - {1:0.00} x {2:0.00}={3:0.00}  ", m_we, -m_wi, m_v, m_q_dakvlak_parallel);

                // Wind acts only perpendicular to the roof plane. No along-slope wind component is
                // derived, and the wind combination below uses permanent load alone for the
                // parallel direction.
                double m_q_hoh_dakvlak_parallel = CalcSpacing / 1000.0 * m_q_dakvlak_parallel;
                m_msg += string.Format(StringTable.GetString(344328), loodrecht_symbol, CalcSpacing / 1000.0, m_q_dakvlak_parallel, m_q_hoh_dakvlak_parallel);
                calc.AddLine(m_msg);

                double m_moment_w = 0.125 * m_q_hoh_dakvlak_parallel * Math.Pow(l / 1000.0, 2.0);
                m_msg = string.Format(StringTable.GetString(344443), loodrecht_symbol, m_q_hoh_dakvlak_parallel, l / 1000.0, m_moment_w);

                double m_dwarskracht_w = 0.5 * m_q_hoh_dakvlak_parallel * l / 1000.0;
                m_msg += string.Format(StringTable.GetString(344577), loodrecht_symbol, m_q_hoh_dakvlak_parallel, l / 1000.0, m_dwarskracht_w);

                calc.AddLine(m_msg);

                double m_doorbuiging_w = 0.013020833333333334 * m_q_hoh_dakvlak_parallel * Math.Pow(l, 4.0) / (E_EQ * I_y);
                m_msg = string.Format("  w = 5q/384 x ({0} x {1:0.00}" + evenwijdig_symbol + "{2:0.00}4)/(E.Iy = {3:0}.({4:0.000} x 1))"+ wortel_symbol + "= {5} mm", loodrecht_symbol, m_q_hoh_dakvlak_parallel, 
                    l, E_EQ, I_y, m_doorbuiging_w);

                calc.AddLine(m_msg);

                if (m_doorbuiging_w > m_maxdef_loodrecht)
                    m_maxdef_loodrecht = m_doorbuiging_w;

                if (m_bCheckDeflection)
                {
                    double m_psi0_def, m_psi1_def, m_psi2_def;

                    // AnnexCodes on the main form is rebuilt for the project's annex here.
                    // GetLoadFactors below reads the same property whether or not this block ran.
                    // With the deflection check off, it uses whatever instance the main form
                    // already holds.
                    AppConstants.MainForm.AnnexCodes = new AnnexCodeProvider(null, AppConstants.MainForm.Project.m_AnnexCode);
                    AppConstants.MainForm.AnnexCodes.GetCombinationFactors(LoadType2.Roof, out m_psi0_def, out m_psi1_def, out m_psi2_def);
                    calc.AddLine("");
                    calc.AddLine(StringTable.GetString(344889));
                    calc.AddLine(StringTable.GetString(344918));

                    double m_kdef = AppConstants.MainForm.CalcEngine.Kdef;
                    // The limit is 0.004·l = l/250. For l = 5075 this is 20.3 mm.
                    double m_w_lim = 0.004 * l;
                    // The long-term deflection is creep-factored permanent deflection plus the
                    // largest single variable deflection with kdef·ψ2. The variable deflections
                    // are not summed.
                    double m_w_fin = (1.0 + m_kdef) * m_doorbuiging_hoh + (1.0 + m_kdef * m_psi2_def) * m_maxdef_loodrecht;
                    double m_uc_def = m_w_fin / m_w_lim;

                    m_msg = string.Format(StringTable.GetString(344979), m_kdef, m_doorbuiging_hoh, m_psi2_def, m_maxdef_loodrecht, m_w_fin,
                        m_uc_def > 1.0 ? StringTable.GetString(20531) : StringTable.GetString(20528), 0.004, l, m_w_lim);
                    calc.AddLine(m_msg, m_uc_def < 1.0 ? ResultStatus.Ok : ResultStatus.NotOk);

                    m_msg = string.Format(StringTable.GetString(345233), m_uc_def, m_uc_def > 1.0 ? StringTable.GetString(20531) : StringTable.GetString(20528), 1.0,
                        m_uc_def > 1.0 ? AppConstants.MainForm.translator.GetText(4506) : AppConstants.MainForm.translator.GetText(4505));
                    calc.AddLine(m_msg, m_uc_def < 1.0 ? ResultStatus.Ok : ResultStatus.NotOk);

                    calc.m_msg = StringTable.GetString(345348);
                    // calc.m_uc only ever grows, so it ends as the governing deflection ratio of
                    // both directions.
                    calc.m_uc = Math.Max(calc.m_uc, m_uc_def);

                    // Without biaxial bending, the along-slope deflection is not checked. The
                    // stress checks below also get a zero minor moment and torsion.
                    if (m_bdubbele_buiging)
                    {
                        double m_w_fin_evenwijdig = (1.0 + m_kdef) * m_doorbuiging_totaal + (1.0 + m_kdef * m_psi2_def) * m_maxdef_evenwijdig;
                        m_uc_def = m_w_fin_evenwijdig / m_w_lim;

                        m_msg = string.Format(StringTable.GetString(345371), m_kdef, m_doorbuiging_totaal, m_psi2_def, m_maxdef_evenwijdig, m_w_fin_evenwijdig,
                            m_uc_def > 1.0 ? StringTable.GetString(20531) : StringTable.GetString(20528), 0.004, l, m_w_lim);
                        calc.AddLine(m_msg, m_uc_def < 1.0 ? ResultStatus.Ok : ResultStatus.NotOk);

                        m_msg = string.Format(StringTable.GetString(345625), m_uc_def, m_uc_def > 1.0 ? StringTable.GetString(20531) : StringTable.GetString(20528), 1.0,
                            m_uc_def > 1.0 ? AppConstants.MainForm.translator.GetText(4506) : AppConstants.MainForm.translator.GetText(4505));
                        calc.AddLine(m_msg, m_uc_def < 1.0 ? ResultStatus.Ok : ResultStatus.NotOk);

                        calc.m_uc = Math.Max(calc.m_uc, m_uc_def);
                        calc.m_info = calc.m_uc < 1.0 ? ResultStatus.Ok : ResultStatus.NotOk;
                    }
                }

                calc.AddLine(StringTable.GetString(345740));

                double m_normaalkracht = 0;
                double m_extra_belasting = 0;
                double m_factor_1, m_gamma_G, m_factor_3, m_gamma_Q;

                // Only γG and γQ are used. Each combination is permanent plus one variable action
                // (imposed, point, snow or wind); variables are never combined with each other.
                AppConstants.MainForm.AnnexCodes.GetLoadFactors(AppConstants.MainForm.Project.m_gevolgklasse, AppConstants.MainForm.Project.m_NEN8700, out m_factor_1, out m_gamma_G, out m_factor_3, 
                    out m_gamma_Q);

                List<LoadCase> moment = new List<LoadCase>();

                double m_moment_loodrecht, m_moment_evenwijdig, m_dwarskracht_loodrecht, m_dwarskracht_evenwijdig;
                string m_label;

                // The imposed-load combination exists only when ImposedLoad > 0, so the list holds
                // three or four cases. Only this case is MediumTerm; the rest are ShortTerm.
                if (ImposedLoad > 0)
                {
                    m_label = string.Format("  {0} {1}", language.GetText(177), language.GetText(5213));
                    calc.AddLine(m_label);

                    m_moment_loodrecht = m_gamma_G * m_moment_hoh + m_gamma_Q * m_moment_qk;
                    m_msg = string.Format("  {0:0.00} x {1:0.00} + {2:0.00} x {3:0.00} = {4:0.00} kN", m_gamma_G, m_moment_hoh, m_gamma_Q, m_moment_qk, m_moment_loodrecht);

                    m_moment_evenwijdig = m_gamma_G * m_moment_totaal + m_gamma_Q * m_moment_qk_evenwijdig;
                    m_msg += string.Format("  {0:0.00} x {1:0.00} + {2:0.00} x {3:0.00} = {4:0.00} kN", m_gamma_G, m_moment_totaal, m_gamma_Q, m_moment_qk_evenwijdig, m_moment_evenwijdig);

                    calc.AddLine(m_msg);

                    m_dwarskracht_loodrecht = m_gamma_G * m_dwarskracht_hoh + m_gamma_Q * m_dwarskracht_qk;
                    m_msg = string.Format(StringTable.GetString(346064), m_gamma_G, m_dwarskracht_hoh, m_gamma_Q, m_dwarskracht_qk, m_dwarskracht_loodrecht);

                    m_dwarskracht_evenwijdig = m_gamma_G * m_dwarskracht_totaal + m_gamma_Q * m_dwarskracht_qk_evenwijdig;
                    m_msg += string.Format(StringTable.GetString(346194), m_gamma_G, m_dwarskracht_totaal, m_gamma_Q, m_dwarskracht_qk_evenwijdig, m_dwarskracht_evenwijdig);

                    calc.AddLine(m_msg);

                    // The forces are scaled to N (× 1000 from kN) and N·mm (× 1e6 from kNm) before
                    // the engine check.
                    moment.Add(new LoadCase(1, m_normaalkracht * 1000.0, m_dwarskracht_evenwijdig * 1000.0, m_dwarskracht_loodrecht * 1000.0, m_moment_loodrecht * 1e+06, m_moment_evenwijdig * 1e+06, m_label, En1995Model.LoadDuration.MediumTerm));
                }

                m_label = string.Format(StringTable.GetString(346336), language.GetText(177), language.GetText(5213), language.GetText(5214));
                calc.AddLine(m_label);

                m_moment_loodrecht = m_gamma_G * m_moment_hoh + m_gamma_Q * m_moment_Qk;
                m_msg = string.Format("  {0:0.00} x {1:0.00} + {2:0.00} x {3:0.00} = {4:0.00} kN", m_gamma_G, m_moment_hoh, m_gamma_Q, m_moment_Qk, m_moment_loodrecht);

                m_moment_evenwijdig = m_gamma_G * m_moment_totaal + m_gamma_Q * m_moment_Qk_evenwijdig;
                m_msg += string.Format("  {0:0.00} x {1:0.00} + {2:0.00} x {3:0.00} = {4:0.00} kN", m_gamma_G, m_moment_totaal, m_gamma_Q, m_moment_Qk_evenwijdig, m_moment_evenwijdig);

                calc.AddLine(m_msg);

                m_dwarskracht_loodrecht = m_gamma_G * m_dwarskracht_hoh + m_gamma_Q * m_dwarskracht_Qk;
                m_msg = string.Format(StringTable.GetString(346064), m_gamma_G, m_dwarskracht_hoh, m_gamma_Q, m_dwarskracht_Qk, m_dwarskracht_loodrecht);

                m_dwarskracht_evenwijdig = m_gamma_G * m_dwarskracht_totaal + m_gamma_Q * m_dwarskracht_Qk_evenwijdig;
                m_msg += string.Format(StringTable.GetString(346194), m_gamma_G, m_dwarskracht_totaal, m_gamma_Q, m_dwarskracht_Qk_evenwijdig, m_dwarskracht_evenwijdig);

                calc.AddLine(m_msg);

                moment.Add(new LoadCase(1, m_normaalkracht * 1000.0, m_dwarskracht_evenwijdig * 1000.0, m_dwarskracht_loodrecht * 1000.0, m_moment_loodrecht * 1e+06, m_moment_evenwijdig * 1e+06, m_label, En1995Model.LoadDuration.ShortTerm));

                m_label = string.Format("  {0} {1}", language.GetText(177), language.GetText(5212));
                calc.AddLine(m_label);

                m_moment_loodrecht = m_gamma_G * m_moment_hoh + m_gamma_Q * m_moment_s;
                m_msg = string.Format("  {0:0.00} x {1:0.00} + {2:0.00} x {3:0.00} = {4:0.00} kN", m_gamma_G, m_moment_hoh, m_gamma_Q, m_moment_s, m_moment_loodrecht);

                m_moment_evenwijdig = m_gamma_G * m_moment_totaal + m_gamma_Q * m_moment_s_evenwijdig;
                m_msg += string.Format("  {0:0.00} x {1:0.00} + {2:0.00} x {3:0.00} = {4:0.00} kN", m_gamma_G, m_moment_totaal, m_gamma_Q, m_moment_s_evenwijdig, m_moment_evenwijdig);

                calc.AddLine(m_msg);

                m_dwarskracht_loodrecht = m_gamma_G * m_dwarskracht_hoh + m_gamma_Q * m_dwarskracht_s;
                m_msg = string.Format(StringTable.GetString(346064), m_gamma_G, m_dwarskracht_hoh, m_gamma_Q, m_dwarskracht_s, m_dwarskracht_loodrecht);

                m_dwarskracht_evenwijdig = m_gamma_G * m_dwarskracht_totaal + m_gamma_Q * m_dwarskracht_s_evenwijdig;
                m_msg += string.Format(StringTable.GetString(346194), m_gamma_G, m_dwarskracht_totaal, m_gamma_Q, m_dwarskracht_s_evenwijdig, m_dwarskracht_evenwijdig);

                calc.AddLine(m_msg);

                moment.Add(new LoadCase(1, m_normaalkracht * 1000.0, m_dwarskracht_evenwijdig * 1000.0, m_dwarskracht_loodrecht * 1000.0, m_moment_loodrecht * 1e+06, m_moment_evenwijdig * 1e+06, m_label, En1995Model.LoadDuration.ShortTerm));

                m_label = string.Format("  {0} {1}", language.GetText(177), language.GetText(5211));
                calc.AddLine(m_label);

                m_moment_loodrecht = m_gamma_G * m_moment_hoh + m_gamma_Q * m_moment_w;
                m_msg = string.Format("  {0:0.00} x {1:0.00} + {2:0.00} x {3:0.00} = {4:0.00} kN", m_gamma_G, m_moment_hoh, m_gamma_Q, m_moment_w, m_moment_loodrecht);

                m_moment_evenwijdig = m_gamma_G * m_moment_totaal;
                m_msg += string.Format(StringTable.GetString(346363), m_gamma_G, m_moment_totaal, m_moment_evenwijdig);

                calc.AddLine(m_msg);

                m_dwarskracht_loodrecht = m_gamma_G * m_dwarskracht_hoh + m_gamma_Q * m_dwarskracht_w;
                m_msg = string.Format(StringTable.GetString(346064), m_gamma_G, m_dwarskracht_hoh, m_gamma_Q, m_dwarskracht_w, m_dwarskracht_loodrecht);

                m_dwarskracht_evenwijdig = m_gamma_G * m_dwarskracht_totaal;
                m_msg += string.Format(StringTable.GetString(346462), m_gamma_G, m_dwarskracht_totaal, m_dwarskracht_evenwijdig);

                calc.AddLine(m_msg);

                moment.Add(new LoadCase(1, m_normaalkracht * 1000.0, m_dwarskracht_evenwijdig * 1000.0, m_dwarskracht_loodrecht * 1000.0, m_moment_loodrecht * 1e+06, m_moment_evenwijdig * 1e+06, m_label, En1995Model.LoadDuration.ShortTerm));

                // The section-check text is queued first, then AppendResults writes it out and
                // resets m_en1995. The per-combination stress checks below therefore start from a
                // reset engine, and only their own results are merged.
                m_en1995.Checks.Add(calc);

                AppendResults(bOutput_Detailed_Results);

                m_beam_stress_result.Entries.Clear();

                // Each combination sets the section up again with its own load duration, so the
                // strength for that duration class is used. The engine is reset after merging, so
                // the checks of one combination never count towards the next.
                for (int i = 0; i < moment.Count; i++)
                {
                    m_belastingsduurklasse_EQ = moment[i].Duration;
                    AppConstants.MainForm.CalcEngine.SetupSection(m_sterkteklasse_EQ, m_materiaal_type_EQ, m_klimaatklasse_EQ, m_belastingsduurklasse_EQ, h1, b);

                    if (m_bdubbele_buiging)
                        AppConstants.MainForm.CalcEngine.CheckStresses(moment[i].MomentMajor, moment[i].MomentMinor, moment[i].ShearMajor, moment[i].ShearMinor, moment[i].Torsion, m_extra_belasting);
                    else
                        AppConstants.MainForm.CalcEngine.CheckStresses(moment[i].MomentMajor, 0.0, moment[i].ShearMajor, moment[i].ShearMinor, 0.0, m_extra_belasting);

                    for (int j = 0; j < AppConstants.MainForm.CalcEngine.Checks.Count; j++)
                        MergeCheck(moment[i], AppConstants.MainForm.CalcEngine.Checks[j]);

                    AppConstants.MainForm.CalcEngine.Reset();
                }

                // Sorting by m_art groups the report by check kind. The sort is safe here because
                // MergeCheck always sets Check before an entry can be sorted.
                m_beam_stress_result.Entries.Sort(delegate (BeamStressEntry d1, BeamStressEntry d2) { return d1.Check.m_art.CompareTo(d2.Check.m_art); });

                // Only governing entries with a positive ratio reach the report. Each is preceded
                // by a small block naming its combination and load duration, so the reader sees
                // which combination governs that check kind.
                for (int i = 0; i < m_beam_stress_result.Entries.Count; i++)
                {
                    if (m_beam_stress_result.Entries[i].Check.m_uc > 0)
                    {
                        calc = new EN1995Library.EN1995_CalcCheck();
                        calc.AddLine("  " + m_beam_stress_result.Entries[i].Load.Label);
                        m_belastingsduurklasse_EQ = m_beam_stress_result.Entries[i].Load.Duration;
                        m_msg = string.Format(StringTable.GetString(266223), language.GetText(1030003), AppConstants.MainForm.CalcEngine.GetDurationName(m_belastingsduurklasse_EQ));
                        calc.AddLine(m_msg);
                        m_en1995.Checks.Add(calc);
                        m_en1995.Checks.Add(m_beam_stress_result.Entries[i].Check);
                    }
                }
            }
            else
            {
                int dd = 1;

                calc.AddLine("");
                calc.AddLine(string.Format(StringTable.GetString(340347), language.GetText(593), dd++, language.GetText(177)));

                // On a flat roof the loads are not resolved by any angle. Only perpendicular
                // effects exist, so the parallel moment and shear stay 0 in every combination.
                double m_q = PermanentLoad;

                double m_q_hoh = CalcSpacing / 1000.0 * m_q + m_prof.m_G / 100.0;
                m_msg = string.Format("  {0} {1}.{2:0} + {3:0.00} = {4:0.00} kN/m", language.GetText(5223), CalcSpacing / 1000.0, m_q, m_prof.m_G / 100.0, m_q_hoh);
                calc.AddLine(m_msg);

                double m_moment_hoh = 0.125 * m_q_hoh * Math.Pow(l / 1000.0, 2.0);
                m_msg = string.Format("  0.125 x {0:0.00} x {1:0.00}2 = {2:0.00} kNm/m", m_q_hoh, l / 1000.0, m_moment_hoh);

                double m_dwarskracht_hoh = 0.5 * m_q_hoh * l / 1000.0;
                m_msg += string.Format("  0.5 x {0:0.00} x {1:0.00} = {2:0.00} kNm/m", m_q_hoh, l / 1000.0, m_dwarskracht_hoh);

                calc.AddLine(m_msg);

                double m_doorbuiging_hoh = 0.013020833333333334 * m_q_hoh * Math.Pow(l, 4.0) / (E_EQ * I_y);
                m_msg = string.Format("  0.013.. x {0:0.00}x {1:0.00}4)/( {2:0}x{3:0.000}) = {4} mm", m_q_hoh, l, E_EQ, I_y, m_doorbuiging_hoh);

                calc.AddLine(m_msg);

                double m_moment_qk = 0;
                double m_dwarskracht_qk = 0;
                double m_doorbuiging_qk = 0;

                if (ImposedLoad > 0)
                {
                    calc.AddLine("");
                    calc.AddLine(string.Format(StringTable.GetString(340347), language.GetText(593), dd++, language.GetText(5213)));
                    m_msg = string.Format("  Hellend Dakoppervlak: {0}, {1} = {2:0.00}°, q;k = {3:0.00} kN/m2)", language.GetText(264), language.GetText(5204), m_dakhelling, ImposedLoad);
                    calc.AddLine(m_msg);

                    double m_q_hoh_qk = CalcSpacing / 1000.0 * ImposedLoad;
                    m_msg = string.Format(StringTable.GetString(347096), CalcSpacing / 1000.0, ImposedLoad, m_q_hoh_qk);
                    calc.AddLine(m_msg);

                    m_moment_qk = 0.125 * m_q_hoh_qk * Math.Pow(l / 1000.0, 2.0);
                    m_msg = string.Format("  0.125 x {0:0.00} x {1:0.00}2 = {2:0.00} kNm/m", m_q_hoh_qk, l / 1000.0, m_moment_qk);

                    m_dwarskracht_qk = 0.5 * m_q_hoh_qk * l / 1000.0;
                    m_msg += string.Format("  0.5 x {0:0.00} x {1:0.00} = {2:0.00} kNm/m", m_q_hoh_qk, l / 1000.0, m_dwarskracht_qk);

                    calc.AddLine(m_msg);

                    m_doorbuiging_qk = 0.013020833333333334 * m_q_hoh_qk * Math.Pow(l, 4.0) / (E_EQ * I_y);
                    m_msg = string.Format("  0.013.. x {0:0.00}x {1:0.00}4)/( {2:0}x{3:0.000}) = {4} mm", m_q_hoh_qk, l, E_EQ, I_y, m_doorbuiging_qk);

                    calc.AddLine(m_msg);

                    if (m_doorbuiging_qk > m_maxdef_loodrecht)
                        m_maxdef_loodrecht = m_doorbuiging_qk;
                }

                calc.AddLine("");
                calc.AddLine(string.Format(StringTable.GetString(342390), language.GetText(593), dd++, language.GetText(5213), language.GetText(5214)));

                double m_I = m_I_dakbeschot;
                double m_EI_dakbeschot = m_E_dakbeschot * m_I / 1e+06;
                double m_spreiding = 0.37 + 0.8 * CalcSpacing / 1000.0 - m_EI_dakbeschot / 50000.0;
                m_spreiding = Math.Max(m_spreiding, 0.0);
                m_spreiding = Math.Min(m_spreiding, 1.0);
                m_msg = string.Format(StringTable.GetString(342425), 0.37, 0.8, CalcSpacing / 1000.0, m_EI_dakbeschot, m_spreiding);
                calc.AddLine(m_msg);

                double m_Q = ConcentratedLoad;
                double m_Q_verdeeld = m_Q * m_spreiding;
                m_msg = string.Format(StringTable.GetString(347601), m_Q, m_spreiding, m_Q_verdeeld);
                calc.AddLine(m_msg);

                double m_moment_Qk = 0.25 * m_Q_verdeeld * l / 1000.0;
                m_msg = string.Format(StringTable.GetString(347688), m_Q_verdeeld, l / 1000.0, m_moment_Qk);
                double m_dwarskracht_Qk = m_Q;
                m_msg += string.Format(StringTable.GetString(347805), m_dwarskracht_Qk);
                calc.AddLine(m_msg);

                double m_doorbuiging_Qk = 0.020833333333333332 * m_Q_verdeeld * 1000.0 * Math.Pow(l, 3.0) / (E_EQ * I_y);
                m_msg = string.Format(StringTable.GetString(347858), m_Q_verdeeld, l, E_EQ, I_z, m_doorbuiging_Qk);
                calc.AddLine(m_msg);

                if (m_doorbuiging_Qk > m_maxdef_loodrecht)
                    m_maxdef_loodrecht = m_doorbuiging_Qk;

                calc.AddLine("");
                calc.AddLine(string.Format(StringTable.GetString(340347), language.GetText(593), dd++, language.GetText(5212)));

                double m_sk_EQ = 0;
                double m_ck1 = 0;

                double m_snow_load = SnowLoad;
                if (!UseCustomSnowLoad)
                    m_snow_load = AppConstants.MainForm.Calculations.GetSnowLoad(m_T_ontwerplevensduur, (SnowClimate)m_sneeuw_klimaatgebied, m_sneeuw_zone, SnowAltitude);

                AppConstants.MainForm.Calculations.GetShapeCoefficients(Math.Abs(m_dakhelling), out m_sk_EQ, out m_ck1);

                double m_sk_1 = m_sk_EQ * m_snow_load;
                m_msg = string.Format("  {0:0.00} x {1:0.00} = {2:0.00} kN/m2", m_snow_load, m_sk_EQ, m_sk_1);
                calc.AddLine(m_msg);

                double m_q_hoh_s = CalcSpacing / 1000.0 * m_sk_1;
                m_msg = string.Format(StringTable.GetString(348020), CalcSpacing / 1000.0, m_sk_1, m_q_hoh_s);
                calc.AddLine(m_msg);

                double m_q_hoh_s_haak = m_q_hoh_s;

                double m_moment_s = 0.125 * m_q_hoh_s_haak * Math.Pow(l / 1000.0, 2.0);
                m_msg = string.Format("  0.125 x {0:0.00} x {1:0.00}2 = {2:0.00} kNm/m", m_q_hoh_s_haak, l / 1000.0, m_moment_s);

                double m_dwarskracht_s = 0.5 * m_q_hoh_s_haak * l / 1000.0;
                m_msg += string.Format("  0.5 x {0:0.00} x {1:0.00} = {2:0.00} kNm/m", m_q_hoh_s_haak, l / 1000.0, m_dwarskracht_s);

                calc.AddLine(m_msg);

                double m_doorbuiging_s = 0.013020833333333334 * m_q_hoh_s_haak * Math.Pow(l, 4.0) / (E_EQ * I_y);
                m_msg = string.Format("  0.013.. x {0:0.00}x {1:0.00}4)/( {2:0}x{3:0.000}) = {4} mm", m_q_hoh_s_haak, l, E_EQ, I_y, m_doorbuiging_s);

                calc.AddLine(m_msg);

                if (m_doorbuiging_s > m_maxdef_loodrecht)
                    m_maxdef_loodrecht = m_doorbuiging_s;

                calc.AddLine("");
                calc.AddLine(string.Format(StringTable.GetString(340347), language.GetText(593), dd++, language.GetText(5211)));

                m_msg = string.Format(language.GetText(1034011) + ": {0}", AppConstants.MainForm.Calculations.GetWindAreaName((WindArea)m_windgebied));
                m_msg += string.Format(StringTable.GetString(343990) + language.GetText(1034025) + StringTable.GetString(331127), m_T_ontwerplevensduur, language.GetText(1034024));
                calc.AddLine(m_msg);

                m_msg = string.Format(language.GetText(1034012) + ": {0}", AppConstants.MainForm.Calculations.GetTerrainName((Terrain)m_terrein));
                m_msg += string.Format(StringTable.GetString(343990) + language.GetText(1034013) + StringTable.GetString(331146), m_hoogte_boven_maaiveld);
                calc.AddLine(m_msg);

                double m_v = AppConstants.MainForm.Calculations.GetPeakVelocityPressure(m_hoogte_boven_maaiveld, (WindArea)m_windgebied, (Terrain)m_terrein, 
                    m_T_ontwerplevensduur);


                double m_we = 0;
                // Flat roofs always use the sharp-eaves flat-roof coefficients, with the same
                // F/G/H maximum as above.
                FlatRoofCoefficients flatCoefficients = AppConstants.MainForm.Calculations.GetFlatRoofCoefficients(FlatRoofType.SharpEaves, 0.0, WindDirection.Parallel);
                m_we = Math.Max(Math.Max(flatCoefficients.ZoneF, flatCoefficients.ZoneG),
                    flatCoefficients.ZoneH);


                double m_wi = -0.3;

                m_msg = string.Format("  {0:0.00} = {1:0.00} x {0:0.00} x 0.9 x 0.8", m_hoogte_boven_maaiveld, m_v);
                m_msg += string.Format("  we = {0:0.00}", m_we);
                m_msg += string.Format("  wi = {0:0.00}", m_wi);
                calc.AddLine(m_msg);

                double m_q_dakvlak_parallel = (m_we - m_wi) * m_v;
                m_msg = string.Format("  qd = ( {0:0.00} - {1:0.00} x {2:0.00}={3:0.00}  ", m_we, -m_wi, m_v, m_q_dakvlak_parallel);

                double m_q_hoh_dakvlak_parallel = CalcSpacing / 1000.0 * m_q_dakvlak_parallel;
                m_msg += string.Format(StringTable.GetString(348137), CalcSpacing / 1000.0, m_q_dakvlak_parallel, m_q_hoh_dakvlak_parallel);
                calc.AddLine(m_msg);

                double m_moment_w = 0.125 * m_q_hoh_dakvlak_parallel * Math.Pow(l / 1000.0, 2.0);
                m_msg = string.Format("  0.125 x {0:0.00} x {1:0.00}2 = {2:0.00} kNm/m", m_q_hoh_dakvlak_parallel, l / 1000.0, m_moment_w);

                double m_dwarskracht_w = 0.5 * m_q_hoh_dakvlak_parallel * l / 1000.0;
                m_msg += string.Format("  .5 x {0:0.00} x {1:0.00} = {2:0.00} kNm/m", m_q_hoh_dakvlak_parallel, l / 1000.0, m_dwarskracht_w);

                calc.AddLine(m_msg);

                double m_doorbuiging_w = 0.013020833333333334 * m_q_hoh_dakvlak_parallel * Math.Pow(l, 4.0) / (E_EQ * I_y);
                m_msg = string.Format(StringTable.GetString(348505), m_q_hoh_dakvlak_parallel, l, E_EQ, I_y, m_doorbuiging_w);

                calc.AddLine(m_msg);

                if (m_doorbuiging_w > m_maxdef_loodrecht)
                    m_maxdef_loodrecht = m_doorbuiging_w;

                if (m_bCheckDeflection)
                {
                    double m_psi0_def, m_psi1_def, m_psi2_def;

                    AppConstants.MainForm.AnnexCodes = new AnnexCodeProvider(null, AppConstants.MainForm.Project.m_AnnexCode);
                    AppConstants.MainForm.AnnexCodes.GetCombinationFactors(LoadType2.Roof, out m_psi0_def, out m_psi1_def, out m_psi2_def);
                    calc.AddLine("");
                    calc.AddLine(StringTable.GetString(344889));

                    double m_kdef = AppConstants.MainForm.CalcEngine.Kdef;
                    double m_w_lim = 0.004 * l;
                    double m_w_fin = (1.0 + m_kdef) * m_doorbuiging_hoh + (1.0 + m_kdef * m_psi2_def) * m_maxdef_loodrecht;
                    double m_uc_def = m_w_fin / m_w_lim;

                    m_msg = string.Format(StringTable.GetString(344979), m_kdef, m_doorbuiging_hoh, m_psi2_def, m_maxdef_loodrecht, m_w_fin,
                        m_uc_def > 1.0 ? StringTable.GetString(20531) : StringTable.GetString(20528), 0.004, l, m_w_lim);
                    calc.AddLine(m_msg, m_uc_def < 1.0 ? ResultStatus.Ok : ResultStatus.NotOk);

                    m_msg = string.Format(StringTable.GetString(345233), m_uc_def, m_uc_def > 1.0 ? StringTable.GetString(20531) : StringTable.GetString(20528), 1.0,
                        m_uc_def > 1.0 ? AppConstants.MainForm.translator.GetText(4506) : AppConstants.MainForm.translator.GetText(4505));
                    calc.AddLine(m_msg, m_uc_def < 1.0 ? ResultStatus.Ok : ResultStatus.NotOk);

                    calc.m_msg = StringTable.GetString(345348);
                    calc.m_uc = Math.Max(calc.m_uc, m_uc_def);
                    calc.m_info = calc.m_uc > 1.0 ? ResultStatus.NotOk : ResultStatus.Ok;
                }

                calc.AddLine(StringTable.GetString(345740));

                double m_normaalkracht = 0;
                double m_dwarskracht_evenwijdig = 0;
                double m_dwarskracht_loodrecht = 0;
                double m_moment_loodrecht = 0;
                double m_moment_evenwijdig = 0;
                double m_extra_belasting = 0;
                double m_factor_1, m_gamma_G, m_factor_3, m_gamma_Q;

                AppConstants.MainForm.AnnexCodes.GetLoadFactors(AppConstants.MainForm.Project.m_gevolgklasse, AppConstants.MainForm.Project.m_NEN8700, out m_factor_1, out m_gamma_G, out m_factor_3, 
                    out m_gamma_Q);

                List<LoadCase> moment = new List<LoadCase>();
                string m_label;

                if (ImposedLoad > 0)
                {
                    m_label = string.Format("  {0} {1}", language.GetText(177), language.GetText(5213));
                    calc.AddLine(m_label);

                    m_moment_loodrecht = m_gamma_G * m_moment_hoh + m_gamma_Q * m_moment_qk;
                    m_msg = string.Format("  {0:0.00} x {1:0.00} + {2:0.00} x {3:0.00} = {4:0.00} kN", m_gamma_G, m_moment_hoh, m_gamma_Q, m_moment_qk, m_moment_loodrecht);

                    m_dwarskracht_loodrecht = m_gamma_G * m_dwarskracht_hoh + m_gamma_Q * m_dwarskracht_qk;
                    m_msg += string.Format(StringTable.GetString(348673), m_gamma_G, m_dwarskracht_hoh, m_gamma_Q, m_dwarskracht_qk, m_dwarskracht_loodrecht);

                    calc.AddLine(m_msg);

                    moment.Add(new LoadCase(1, m_normaalkracht * 1000.0, m_dwarskracht_evenwijdig * 1000.0, m_dwarskracht_loodrecht * 1000.0, m_moment_loodrecht * 1e+06, m_moment_evenwijdig * 1e+06, m_label, En1995Model.LoadDuration.MediumTerm));
                }

                m_label = string.Format(StringTable.GetString(346336), language.GetText(177), language.GetText(5213), language.GetText(5214));
                calc.AddLine(m_label);

                m_moment_loodrecht = m_gamma_G * m_moment_hoh + m_gamma_Q * m_moment_Qk;
                m_msg = string.Format("  {0:0.00} x {1:0.00} + {2:0.00} x {3:0.00} = {4:0.00} kN", m_gamma_G, m_moment_hoh, m_gamma_Q, m_moment_Qk, m_moment_loodrecht);

                m_dwarskracht_loodrecht = m_gamma_G * m_dwarskracht_hoh + m_gamma_Q * m_dwarskracht_Qk;
                m_msg += string.Format(StringTable.GetString(348673), m_gamma_G, m_dwarskracht_hoh, m_gamma_Q, m_dwarskracht_Qk, m_dwarskracht_loodrecht);

                calc.AddLine(m_msg);

                moment.Add(new LoadCase(1, m_normaalkracht * 1000.0, m_dwarskracht_evenwijdig * 1000.0, m_dwarskracht_loodrecht * 1000.0, m_moment_loodrecht * 1e+06, m_moment_evenwijdig * 1e+06, m_label, En1995Model.LoadDuration.ShortTerm));

                m_label = string.Format("  {0} {1}", language.GetText(177), language.GetText(5212));
                calc.AddLine(m_label);

                m_moment_loodrecht = m_gamma_G * m_moment_hoh + m_gamma_Q * m_moment_s;
                m_msg = string.Format("  {0:0.00} x {1:0.00} + {2:0.00} x {3:0.00} = {4:0.00} kN", m_gamma_G, m_moment_hoh, m_gamma_Q, m_moment_s, m_moment_loodrecht);

                m_dwarskracht_loodrecht = m_gamma_G * m_dwarskracht_hoh + m_gamma_Q * m_dwarskracht_s;
                m_msg += string.Format(StringTable.GetString(348673), m_gamma_G, m_dwarskracht_hoh, m_gamma_Q, m_dwarskracht_s, m_dwarskracht_loodrecht);

                calc.AddLine(m_msg);

                moment.Add(new LoadCase(1, m_normaalkracht * 1000.0, m_dwarskracht_evenwijdig * 1000.0, m_dwarskracht_loodrecht * 1000.0, m_moment_loodrecht * 1e+06, m_moment_evenwijdig * 1e+06, m_label, En1995Model.LoadDuration.ShortTerm));

                m_label = string.Format("  {0} {1}", language.GetText(177), language.GetText(5211));
                calc.AddLine(m_label);

                m_moment_loodrecht = m_gamma_G * m_moment_hoh + m_gamma_Q * m_moment_w;
                m_msg = string.Format("  {0:0.00} x {1:0.00} + {2:0.00} x {3:0.00} = {4:0.00} kN", m_gamma_G, m_moment_hoh, m_gamma_Q, m_moment_w, m_moment_loodrecht);

                m_dwarskracht_loodrecht = m_gamma_G * m_dwarskracht_hoh + m_gamma_Q * m_dwarskracht_w;
                m_msg += string.Format(StringTable.GetString(348673), m_gamma_G, m_dwarskracht_hoh, m_gamma_Q, m_dwarskracht_w, m_dwarskracht_loodrecht);

                calc.AddLine(m_msg);

                moment.Add(new LoadCase(1, m_normaalkracht * 1000.0, m_dwarskracht_evenwijdig * 1000.0, m_dwarskracht_loodrecht * 1000.0, m_moment_loodrecht * 1e+06, m_moment_evenwijdig * 1e+06, m_label, En1995Model.LoadDuration.ShortTerm));

                m_en1995.Checks.Add(calc);

                AppendResults(bOutput_Detailed_Results);

                m_beam_stress_result.Entries.Clear();

                for (int i = 0; i < moment.Count; i++)
                {
                    m_belastingsduurklasse_EQ = moment[i].Duration;
                    AppConstants.MainForm.CalcEngine.SetupSection(m_sterkteklasse_EQ, m_materiaal_type_EQ, m_klimaatklasse_EQ, m_belastingsduurklasse_EQ, h1, b);
                    // Unlike the pitched branch, the full values are always passed here. The minor
                    // terms are 0 anyway.
                    AppConstants.MainForm.CalcEngine.CheckStresses(moment[i].MomentMajor, moment[i].MomentMinor, moment[i].ShearMajor, moment[i].ShearMinor, moment[i].Torsion, m_extra_belasting);

                    for (int j = 0; j < AppConstants.MainForm.CalcEngine.Checks.Count; j++)
                        MergeCheck(moment[i], AppConstants.MainForm.CalcEngine.Checks[j]);

                    AppConstants.MainForm.CalcEngine.Reset();
                }

                m_beam_stress_result.Entries.Sort(delegate (BeamStressEntry d1, BeamStressEntry d2) { return d1.Check.m_art.CompareTo(d2.Check.m_art); });

                for (int i = 0; i < m_beam_stress_result.Entries.Count; i++)
                {
                    if (m_beam_stress_result.Entries[i].Check.m_uc > 0)
                    {
                        calc = new EN1995Library.EN1995_CalcCheck();
                        calc.AddLine("  " + m_beam_stress_result.Entries[i].Load.Label);
                        m_belastingsduurklasse_EQ = m_beam_stress_result.Entries[i].Load.Duration;
                        m_msg = string.Format(StringTable.GetString(266223), language.GetText(1030003), AppConstants.MainForm.CalcEngine.GetDurationName(m_belastingsduurklasse_EQ));
                        calc.AddLine(m_msg);
                        m_en1995.Checks.Add(calc);
                        m_en1995.Checks.Add(m_beam_stress_result.Entries[i].Check);
                    }
                }
            }

            AppendResults(bOutput_Detailed_Results);
        }

        /// <summary>
        /// Keeps one entry per check kind (m_art), holding the load case with the highest
        /// utilisation seen so far. A new kind is appended. An existing kind is overwritten only
        /// when r.m_uc is strictly higher, so on a tie the earlier load case stays. Because entries
        /// are only added when no kind matches, there is never more than one entry per kind.
        /// </summary>
        public void MergeCheck(LoadCase mom, EN1995Library.EN1995_CalcCheck r)
        {
            Boolean bAdd = false;
            int c = -1;

            for (int i = 0; i < m_beam_stress_result.Entries.Count; i++)
            {
                EN1995Library.EN1995_CalcCheck r1 = m_beam_stress_result.Entries[i].Check;

                if (r1.m_art == r.m_art)
                {
                    bAdd = true;

                    // This test runs only after the kinds match. If the stored ratio is equal or
                    // higher, bAdd is already true and c stays -1, so nothing is written.
                    if (r1.m_uc < r.m_uc)
                    {
                        c = i;
                        break;
                    }
                }
            }

            if (!bAdd)
            {
                m_beam_stress_result.Entries.Add(new BeamStressEntry());
                c = m_beam_stress_result.Entries.Count - 1;
            }

            if (c != -1)
            {
                // The entry stores the result of r.DeepClone(), not the engine's own check object.
                // The engine is reset after every load case in Calculate.
                m_beam_stress_result.Entries[c].Check = (EN1995Library.EN1995_CalcCheck)r.DeepClone();
                LoadCase load = m_beam_stress_result.Entries[c].Load;

                // The fields are copied into the entry's own LoadCase rather than sharing mom. A
                // later merge for another kind then cannot change this entry's label or duration.
                load.Sequence = mom.Sequence;
                load.MomentMajor = mom.MomentMajor;
                load.ShearMinor = mom.ShearMinor;
                load.Torsion = mom.Torsion;
                load.MomentMinor = mom.MomentMinor;
                load.ShearMajor = mom.ShearMajor;
                load.Label = mom.Label;
                load.Duration = mom.Duration;

            }
        }
    }
}
