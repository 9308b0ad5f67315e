using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;

using ConcreteDesign;


namespace GalveZo
{
    /// <summary>
    /// Saving and loading go only through GetObjectData and the deserialization constructor. A
    /// field missing from either is not persisted and not cloned.
    /// </summary>
    [Serializable()]
    public class Module1 : ISerializable
    {
        public ProfileShape m_shape;

        public ColumnShape m_doorsnedevorm;

        public int Height;

        public int Width;

        public int m_diameter;
        public int m_wanddikte;
        public int m_wandlengte;

        public int m_lengte;

        public string m_betonkwaliteit;
        public string m_betonstaalsoort;
        public Double CreepCoefficient;
        public bool m_bkruip_calculated = false;

        public SectionCalculator.Axis m_cement;
        public int m_rel_vochtigheid;
        public double NotionalSize = 0;
        public double LoadingAge;

        public SectionCalculator.Category2 m_milieuklasse;
        public string m_milieuklassen;
        public double m_korrel;

        public bool m_prefab;

        public bool m_nabewerkt = false;

        public string m_basiswap;
        public string m_basiswap_rond;
        public string AdditionalBarsTopBottom;
        public string AdditionalBarsLeftRight;

        //Wapeningsopstelling.
        public ReinforcementLayoutType m_wapening;


        public int CoverThickness;
        public int m_bgldiam;

        //Brandwerendheid... elementenbrandwerendheid
        public FireResistanceClass m_brandwerendheid;

        public EccentricityClass m_excentriciteit;
        public SectionCalculator.ElementKind m_column_scheme;
        public SectionCalculator.Severity Figure57X;
        public SectionCalculator.Severity Figure57Y;

        //Druk. effectief lengtes ... doorbuiging
        public bool m_bmanual_l0_x = false;
        public bool m_bmanual_l0_y = false;
        public double L0X = 0;
        public double L0Y = 0;
        public bool m_bmanual_l0_x_brand = false;
        public bool m_bmanual_l0_y_brand = false;
        public double m_l0_x_brand = 0;
        public double m_l0_y_brand = 0;

        public double m_theta_M1_x = 0;
        public double m_theta_M2_x = 0;
        public double m_theta_M1_y = 0;
        public double m_theta_M2_y = 0;

        public List<ICase> m_case = new List<ICase>();
        public List<ICombination> m_combination = new List<ICombination>();

        public int current_case = 0;
        public int current_combination = 0;
        public int current_combination_case = 0;

        public bool bOutput_Detailed_Results = true;
        public bool bOutput_Cross_Detailed_Results = true;


        //Voegberekening
        public bool m_voegberekening = false;
        public double m_nominale_voegdikte;
        public string m_betonkwaliteit_voeg;
        public string m_betonkwaliteit_oplegging;
        public SectionCalculator.Rating m_type_voeg;
        public SectionCalculator.ActionCategory m_soort_voeg;

        public double m_randafstand_stekwapening;
        //Stekwapening
        public string m_stekwapening;
        public string m_betonstaalsoort_stekwapening;

        private MainForm parent;

        public AnnexCodeProvider Eurocode0Calc;
        public SectionCalculator Eurocode2Part1Calc;
        public CoefficientTable Eurocode2Part2Calc;

        //internal temporaries
        private double m_Asben = 0;
        private double m_Asmax = 0;
        private double m_ucmax = 0;

        public ResultSet Res;

        private int ipar = 0;

        public SectionSolver Sect = new SectionSolver();
        public SectionSolver Sect90 = new SectionSolver();


        public SectionSolver Sect_fire = new SectionSolver();
        public SectionSolver Sect_fire90 = new SectionSolver();

        public SectionSolver Sect_joint = new SectionSolver();

        public UtlLibrary.Material mat_conc = new UtlLibrary.Material();
        public UtlLibrary.Material mat_joint = new UtlLibrary.Material();

        public UtlLibrary.Material mat_reinf = new UtlLibrary.Material();

        public UtlLibrary.CProfdata cprofdata;
        // Contourpunten en aantal contourpunten
        public ContourPoint[] Contour1;
        public int n_Contour1;

        // Contourpunten en aantal contourpunten
        public ContourPoint[] Contour1_fire;
        public int n_Contour1_fire;

        private CoefficientTable.FigureData m_figure;
        public double a_left;
        public double a_bottom;

        private char diam_symbol = '\u00D8';
        private char half_symbol = '\u00bd';
        private char third_symbol = '\u2153';
        private char eighth_symbol = '\u215B';
        private char quarter_symbol = '\u00BC';

        private char arrow_up_symbol = '\u25b2';
        private char arrow_down_symbol = '\u25bc';
        private char arrow_symbol = '\u2192';

        public List<WapResult> wap_results = new List<WapResult>();

        private SectionCalculator.SectionProperties[] biaxial = new SectionCalculator.SectionProperties[2];

        public List<ReinforcementBar> wapdiam_basis = new List<ReinforcementBar>();
        public List<ReinforcementBar> wapdiam_bijlegBO = new List<ReinforcementBar>();
        public List<ReinforcementBar> wapdiam_bijlegLR = new List<ReinforcementBar>();
        public List<ReinforcementBar> wapdiam_stekwap = new List<ReinforcementBar>();

        /// <summary>
        /// Default model. It relies on AppConstants.MainForm.Project for the annex code and load
        /// factors.
        /// </summary>
        public Module1()
        {
            ResetToDefaults();
        }

        /// <summary>
        /// Deserialization constructor. The stored keys keep their own names ("m_h", "m_b",
        /// "m_kruip", "m_c", "m_h0", "m_t0", "m_bijlegwap_BO", ...) independent of the field names.
        /// Renaming a key here or in GetObjectData makes existing files unreadable. Enums are read
        /// as int and cast back, so enum member values must stay stable.
        /// </summary>
        public Module1(SerializationInfo info, StreamingContext ctxt)
        {
            //Serialize from the stored bytes for opening a previously saved file)
            try
            {
                m_doorsnedevorm = (ColumnShape)info.GetValue("m_doorsnedevorm", typeof(int));
                Height = (int)info.GetValue("m_h", typeof(int));
                Width = (int)info.GetValue("m_b", typeof(int));
                m_diameter = (int)info.GetValue("m_diameter", typeof(int));
                m_wanddikte = (int)info.GetValue("m_wanddikte", typeof(int));
                m_wandlengte = (int)info.GetValue("m_wandlengte", typeof(int));
                m_lengte = (int)info.GetValue("m_lengte", typeof(int));

                m_betonkwaliteit = (String)info.GetValue("m_betonkwaliteit", typeof(String));
                m_betonstaalsoort = ((string)info.GetValue("m_betonstaalsoort", typeof(string)));

                CreepCoefficient = (Double)info.GetValue("m_kruip", typeof(Double));

                m_milieuklasse = (SectionCalculator.Category2)info.GetValue("m_milieuklasse", typeof(int));
                // A file without this key still loads, with an empty class list.
                try
                {
                    m_milieuklassen = (string)info.GetValue("m_milieuklassen", typeof(string));
                }
                catch
                {
                    m_milieuklassen = "";
                }

                m_korrel = (Double)info.GetValue("m_korrel", typeof(Double));

                m_prefab = (bool)info.GetValue("m_prefab", typeof(bool));

                m_nabewerkt = (bool)info.GetValue("m_nabewerkt", typeof(bool));

                m_wapening = (ReinforcementLayoutType)info.GetValue("m_wapening", typeof(int));

                m_basiswap = (string)info.GetValue("m_basiswap", typeof(string));
                m_basiswap_rond = (string)info.GetValue("m_basiswap_rond", typeof(string));
                AdditionalBarsTopBottom = (string)info.GetValue("m_bijlegwap_BO", typeof(string));
                AdditionalBarsLeftRight = (string)info.GetValue("m_bijlegwap_LR", typeof(string));

                CoverThickness = (Int32)info.GetValue("m_c", typeof(Int32));
                m_bgldiam = (Int32)info.GetValue("m_bgldiam", typeof(Int32));

                m_brandwerendheid = (FireResistanceClass)info.GetValue("m_brandwerendheid", typeof(int));

                m_excentriciteit = (EccentricityClass)info.GetValue("m_excentriciteit", typeof(int));
                m_column_scheme = (SectionCalculator.ElementKind)info.GetValue("m_column_scheme", typeof(int));
                Figure57X = (SectionCalculator.Severity)info.GetValue("m_fig_5_7_x", typeof(int));
                Figure57Y = (SectionCalculator.Severity)info.GetValue("m_fig_5_7_y", typeof(int));
                // The four effective-length values are read as one group. If any of them is
                // absent, all four fall back to automatic mode with zero length, even the ones
                // already read.
                try
                {
                    m_bmanual_l0_x = (bool)info.GetValue("m_bmanual_l0_x", typeof(bool));
                    m_bmanual_l0_y = (bool)info.GetValue("m_bmanual_l0_y", typeof(bool));
                    L0X = (double)info.GetValue("m_l0_x", typeof(double));
                    L0Y = (double)info.GetValue("m_l0_y", typeof(double));

                }
                catch
                {
                    m_bmanual_l0_x = false;
                    m_bmanual_l0_y = false;
                    L0X = 0;
                    L0Y = 0;
                }
                try
                {
                    m_bmanual_l0_x_brand = (bool)info.GetValue("m_bmanual_l0_x_brand", typeof(bool));
                    m_bmanual_l0_y_brand = (bool)info.GetValue("m_bmanual_l0_y_brand", typeof(bool));
                    m_l0_x_brand = (double)info.GetValue("m_l0_x_brand", typeof(double));
                    m_l0_y_brand = (double)info.GetValue("m_l0_y_brand", typeof(double));

                }
                catch
                {
                    m_bmanual_l0_x_brand = false;
                    m_bmanual_l0_y_brand = false;
                    m_l0_x_brand = 0;
                    m_l0_y_brand = 0;
                }



                m_theta_M1_x = (double)info.GetValue("m_theta_M1_x", typeof(double));
                m_theta_M2_x = (double)info.GetValue("m_theta_M2_x", typeof(double));
                m_theta_M1_y = (double)info.GetValue("m_theta_M1_y", typeof(double));
                m_theta_M2_y = (double)info.GetValue("m_theta_M2_y", typeof(double));

                m_voegberekening = (bool)info.GetValue("m_voegberekening", typeof(bool));
                m_nominale_voegdikte = (double)info.GetValue("m_nominale_voegdikte", typeof(double));
                m_betonkwaliteit_voeg = (String)info.GetValue("m_betonkwaliteit_voeg", typeof(string));
                m_betonkwaliteit_oplegging = (String)info.GetValue("m_betonkwaliteit_oplegging", typeof(string));
                m_type_voeg = (SectionCalculator.Rating)info.GetValue("m_type_voeg", typeof(int));
                m_soort_voeg = (SectionCalculator.ActionCategory)info.GetValue("m_soort_voeg", typeof(int));

                m_randafstand_stekwapening = (double)info.GetValue("m_randafstand_stekwapening", typeof(double));
                m_stekwapening = (String)info.GetValue("m_stekwapening", typeof(string));
                m_betonstaalsoort_stekwapening = (string)info.GetValue("m_betonstaalsoort_stekwapening", typeof(string));

                m_case = (List<ICase>)info.GetValue("m_case", typeof(List<ICase>));
                current_case = (int)info.GetValue("current_case", typeof(int));
                m_combination = (List<ICombination>)info.GetValue("m_combination", typeof(List<ICombination>));
                current_combination = (int)info.GetValue("current_combination", typeof(int));

                // If any creep input is missing, only humidity, loading age and notional size get
                // defaults. m_cement and m_bkruip_calculated keep whatever they held at that
                // moment.
                try
                {
                    m_rel_vochtigheid = (int)info.GetValue("m_rel_vochtigheid", typeof(int));
                    NotionalSize = (double)info.GetValue("m_h0", typeof(double));
                    LoadingAge = (double)info.GetValue("m_t0", typeof(double));
                    m_cement = (SectionCalculator.Axis)info.GetValue("m_cement", typeof(int));
                    m_bkruip_calculated = (bool)info.GetValue("m_bkruip_calculated", typeof(bool));
                }
                catch
                {
                    m_rel_vochtigheid = 50;
                    LoadingAge = 28;
                    NotionalSize = 0;
                }
            }
            catch
            {
                // Any other missing or mistyped entry abandons the read and falls back to the
                // default model.
                ResetToDefaults();
            }

            // The parsed bar lists are never saved, so they are rebuilt from the restored text
            // fields after every load.
            UpdateReinforcementLists();

            //To be sure...
            Res = new ResultSet();
            // Res and Eurocode0Calc are not part of the stored data. Res must be non-null, or
            // InitializeCalculation does nothing. Like ResetToDefaults, this needs
            // AppConstants.MainForm.Project to exist.
            Eurocode0Calc = new AnnexCodeProvider(null, AppConstants.MainForm.Project.m_AnnexCode);
        }

        public void ResetToDefaults()
        {
            Res = new ResultSet();
            Eurocode0Calc = new AnnexCodeProvider(null, AppConstants.MainForm.Project.m_AnnexCode);

            m_shape = ProfileShape.Rectangle;

            m_doorsnedevorm = ColumnShape.Rectangular;

            Height = 350;

            Width = 350;

            m_diameter = 400;
            m_wanddikte = 200;
            m_wandlengte = 1000;

            m_lengte = 3500;

            m_betonkwaliteit = "C28/35 | MC0.70 ";
            m_betonstaalsoort = "B500 - Staal S500";
            // The starter bar steel starts as a copy of the main steel grade.
            m_betonstaalsoort_stekwapening = m_betonstaalsoort;
            CreepCoefficient = 3.2;
            m_bkruip_calculated = false;

            m_rel_vochtigheid = 50;
            LoadingAge = 28;
            NotionalSize = 0;
            m_cement = SectionCalculator.Axis.Weak;

            m_milieuklasse = SectionCalculator.Category2.Size01;
            m_milieuklassen = "";
            m_korrel = 31.5;

            m_prefab = true;

            m_nabewerkt = false;

            CoverThickness = 25;
            m_bgldiam = 10;

            m_basiswap = "4Ø16+Ø12+++";
            m_basiswap_rond = "8Ø12++";
            AdditionalBarsTopBottom = "3Ø12+Ø8+++";
            AdditionalBarsLeftRight = "";

            m_wapening = ReinforcementLayoutType.Standard;

            m_brandwerendheid = FireResistanceClass.None;

            m_excentriciteit = EccentricityClass.GreaterThan10;

            Figure57X =
            Figure57Y = default(SectionCalculator.Severity);

            m_bmanual_l0_x = m_bmanual_l0_y = false;
            L0Y = L0X = 0;

            m_bmanual_l0_x_brand = m_bmanual_l0_y_brand = false;
            m_l0_y_brand = m_l0_x_brand = 0;



            m_theta_M1_x = 0;
            m_theta_M2_x = 0;

            m_theta_M1_y = 0;
            m_theta_M2_y = 0;


            // Cases and combinations are appended to the existing lists, not replacing them.
            ICase tCase = new ICase();
            tCase.m_nr = 1;
            tCase.m_desc = "Ondertussenwaarde";
            tCase.m_loadtype = LoadType2.PointLoad;
            tCase.m_N = 10;
            m_case.Add(tCase);

            tCase = new ICase();
            tCase.m_nr = 2;
            tCase.m_desc = "Bovenwaarde";
            tCase.m_loadtype = LoadType2.DistributedLoad;
            m_case.Add(tCase);

            Double ggU, ggG, ggQ, psi0;

            // The default combination factors follow the project's consequence class and the
            // setting passed with it, so defaults differ between projects.
            Eurocode0Calc.GetCodeBasedFactors(AppConstants.MainForm.Project.m_gevolgklasse, AppConstants.MainForm.Project.m_NEN8700, out ggU, out ggG, out ggQ, out psi0);

            ICombination tComb = new ICombination();
            tComb.m_nr = 1;
            tComb.m_desc = "Ondertussenwaarde";
            tComb.m_comtype = CombinationType.UGT_Trans;
            // Slots 0 and 1 are indexed directly, so a new ICombination must already contain at
            // least two case entries.
            tComb.m_cases[0].m_nr = 1;
            tComb.m_cases[0].m_loadfactor = ggU;
            tComb.m_cases[0].m_psi = 1;
            tComb.m_cases[1].m_nr = 2;
            tComb.m_cases[1].m_loadfactor = psi0;
            tComb.m_cases[1].m_psi = .5f;
            m_combination.Add(tComb);

            tComb = new ICombination();
            tComb.m_nr = 2;
            tComb.m_desc = "Bovenwaarde";
            tComb.m_comtype = CombinationType.UGT_Trans;
            tComb.m_cases[0].m_nr = 1;
            tComb.m_cases[0].m_loadfactor = ggG;
            tComb.m_cases[0].m_psi = 1;
            tComb.m_cases[1].m_nr = 2;
            tComb.m_cases[1].m_loadfactor = psi0;
            tComb.m_cases[1].m_psi = 1;
            m_combination.Add(tComb);

            tComb = new ICombination();
            tComb.m_nr = 3;
            tComb.m_desc = "Overgangscombinatie";
            tComb.m_comtype = CombinationType.OverGang;
            tComb.m_cases[0].m_nr = 1;
            tComb.m_cases[0].m_loadfactor = 1;
            tComb.m_cases[0].m_psi = 1;
            tComb.m_cases[1].m_nr = 2;
            tComb.m_cases[1].m_loadfactor = 1;
            tComb.m_cases[1].m_psi = 1;
            m_combination.Add(tComb);

            tComb = new ICombination();
            tComb.m_nr = 4;
            tComb.m_desc = "";
            tComb.m_comtype = CombinationType.DUWA;
            tComb.m_cases[0].m_nr = 1;
            tComb.m_cases[0].m_loadfactor = 1;
            tComb.m_cases[0].m_psi = 1;
            tComb.m_cases[1].m_nr = 2;
            tComb.m_cases[1].m_loadfactor = 1;
            tComb.m_cases[1].m_psi = 0.6;
            m_combination.Add(tComb);


            // Defaults switch the joint check on, while the field itself starts off.
            m_voegberekening = true;
            m_nominale_voegdikte = 30;
            m_betonkwaliteit_voeg = "C28/35 | MC0.70 ";
            m_betonkwaliteit_oplegging = "C28/35 | MC0.70 ";
            m_type_voeg = SectionCalculator.Rating.Minor;
            m_soort_voeg = SectionCalculator.ActionCategory.Initial;

            m_randafstand_stekwapening = 75;
            m_stekwapening = "";

            UpdateReinforcementLists();
        }

        /// <summary>
        /// Writes exactly the keys read back by the deserialization constructor. Calculators,
        /// materials, contours, parsed bar lists, results, m_shape, current_combination_case and
        /// the output flags are not stored.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        //Serialize the structure (when saving info to the file)
        {
            info.AddValue("m_doorsnedevorm", (int)m_doorsnedevorm);
            info.AddValue("m_h", Height);
            info.AddValue("m_b", Width);
            info.AddValue("m_diameter", m_diameter);
            info.AddValue("m_wanddikte", m_wanddikte);
            info.AddValue("m_wandlengte", m_wandlengte);

            info.AddValue("m_lengte", m_lengte);

            info.AddValue("m_betonkwaliteit", m_betonkwaliteit);
            info.AddValue("m_betonstaalsoort", m_betonstaalsoort);
            info.AddValue("m_kruip", CreepCoefficient);
            info.AddValue("m_bkruip_calculated", m_bkruip_calculated);
            info.AddValue("m_rel_vochtigheid", m_rel_vochtigheid);
            info.AddValue("m_h0", NotionalSize);
            info.AddValue("m_t0", LoadingAge);
            info.AddValue("m_cement", (int)m_cement);

            info.AddValue("m_milieuklasse", (int)m_milieuklasse);
            info.AddValue("m_milieuklassen", m_milieuklassen);
            info.AddValue("m_korrel", m_korrel);

            info.AddValue("m_prefab", m_prefab);

            info.AddValue("m_nabewerkt", m_nabewerkt);
            info.AddValue("m_wapening", (int)m_wapening);

            info.AddValue("m_basiswap", m_basiswap);
            info.AddValue("m_basiswap_rond", m_basiswap_rond);
            info.AddValue("m_bijlegwap_BO", AdditionalBarsTopBottom);
            info.AddValue("m_bijlegwap_LR", AdditionalBarsLeftRight);
            info.AddValue("m_c", CoverThickness);
            info.AddValue("m_bgldiam", m_bgldiam);

            info.AddValue("m_brandwerendheid", (int)m_brandwerendheid);

            info.AddValue("m_excentriciteit", (int)m_excentriciteit);
            info.AddValue("m_column_scheme", (int)m_column_scheme);

            info.AddValue("m_fig_5_7_x", (int)Figure57X);
            info.AddValue("m_fig_5_7_y", (int)Figure57Y);
            info.AddValue("m_bmanual_l0_x", m_bmanual_l0_x);
            info.AddValue("m_bmanual_l0_y", m_bmanual_l0_y);
            info.AddValue("m_l0_x", L0X);
            info.AddValue("m_l0_y", L0Y);
            info.AddValue("m_bmanual_l0_x_brand", m_bmanual_l0_x_brand);
            info.AddValue("m_bmanual_l0_y_brand", m_bmanual_l0_y_brand);
            info.AddValue("m_l0_x_brand", m_l0_x_brand);
            info.AddValue("m_l0_y_brand", m_l0_y_brand);
            info.AddValue("m_theta_M1_x", m_theta_M1_x);
            info.AddValue("m_theta_M2_x", m_theta_M2_x);
            info.AddValue("m_theta_M1_y", m_theta_M1_y);
            info.AddValue("m_theta_M2_y", m_theta_M2_y);

            info.AddValue("m_voegberekening", m_voegberekening);
            info.AddValue("m_nominale_voegdikte", m_nominale_voegdikte);
            info.AddValue("m_betonkwaliteit_voeg", m_betonkwaliteit_voeg);
            info.AddValue("m_betonkwaliteit_oplegging", m_betonkwaliteit_oplegging);
            info.AddValue("m_type_voeg", (int)m_type_voeg);
            info.AddValue("m_soort_voeg", (int)m_soort_voeg);

            info.AddValue("m_randafstand_stekwapening", m_randafstand_stekwapening);
            info.AddValue("m_stekwapening", m_stekwapening);
            info.AddValue("m_betonstaalsoort_stekwapening", m_betonstaalsoort_stekwapening);

            // The case and combination lists are stored whole through the formatter, so their
            // element types must be serializable as well.
            info.AddValue("m_case", m_case);
            info.AddValue("current_case", current_case);
            info.AddValue("m_combination", m_combination);
            info.AddValue("current_combination", current_combination);
        }

        /// <summary>
        /// Deep copy by a binary round trip through GetObjectData and the deserialization
        /// constructor. The clone therefore holds only the saved fields. Its results are fresh, its
        /// calculators are null until InitializeCalculation, and its contours are empty until
        /// ComputeSection.
        /// </summary>
        public Module1 DeepClone()
        {
            Module1 tclone = null;
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new
                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            System.IO.Stream stream = new MemoryStream();
            using (stream)
            {
                formatter.Serialize(stream, this);
                stream.Seek(0, SeekOrigin.Begin);
                tclone = (Module1)formatter.Deserialize(stream);
            }
            return tclone;
        }

        private void OutResult(string txt, ResultInfo info)
        {
            // Text containing "zzz" gets an extra blank line before it. Every message is followed
            // by one blank line.
            if (txt.Contains("zzz"))
            {
                Res.Messages.Add(new NamedKind(""));
            }
            Res.Messages.Add(new NamedKind(txt, info));
            Res.Messages.Add(new NamedKind(""));
        }

        private void OutResult(string txt)
        {
            if (txt.Contains("zzz"))
            {
                Res.Messages.Add(new NamedKind(""));
            }
            Res.Messages.Add(new NamedKind(txt));
            Res.Messages.Add(new NamedKind(""));
        }

        /// <summary>
        /// Needs InitializeCalculation to have created both calculators first.
        /// </summary>
        private void USRFromCalculationResults(bool isFireCalc)
        {

            //EN1992_1_1
            int i = 0;
            while (i < Eurocode2Part1Calc.Checks.Count)
            {

                // The same checks hold two result lists: the fire list when isFireCalc is set,
                // otherwise the standard one.
                List<EN1992Library.CalcResult> gresults = (isFireCalc ? Eurocode2Part1Calc.Checks[i].m_stresult : Eurocode2Part1Calc.Checks[i].m_sresult);
                int i2 = 0;
                while (i2 < gresults.Count)
                {
                    String txt = gresults[i2].m_msg;
                    ResultInfo info = (ResultInfo)gresults[i2].m_info;
                    Res.Messages.Add(new NamedKind(txt, info));
                    i2 += 1;
                }


                // Only checks with a positive unity check are listed as warnings. Their messages
                // are copied either way.
                if (Eurocode2Part1Calc.Checks[i].m_uc > 0)
                {
                    NamedValue tuc = new NamedValue(Eurocode2Part1Calc.Checks[i].m_msg, Eurocode2Part1Calc.Checks[i].m_uc, (ResultInfo)Eurocode2Part1Calc.Checks[i].m_info);
                    Res.Warnings.Add(tuc);
                }
                i += 1;
            }


            //EN1992_1_2
            int i2f = 0;
            while (i2f < Eurocode2Part2Calc.Checks.Count)
            {
                List<EN1992Library.CalcResult> gresults = (isFireCalc ? Eurocode2Part2Calc.Checks[i2f].m_stresult : Eurocode2Part2Calc.Checks[i2f].m_sresult);
                for (int i3 = 0; i3 < gresults.Count; i3++)
                {
                    String txt = gresults[i3].m_msg;
                    ResultInfo info = (ResultInfo)gresults[i3].m_info;
                    Res.Messages.Add(new NamedKind(txt, info));
                }

                if (Eurocode2Part2Calc.Checks[i2f].m_uc > 0)
                {
                    NamedValue tuc = new NamedValue(Eurocode2Part2Calc.Checks[i2f].m_msg, Eurocode2Part2Calc.Checks[i2f].m_uc, (ResultInfo)Eurocode2Part2Calc.Checks[i2f].m_info);
                    Res.Warnings.Add(tuc);
                }
                i2f += 1;
            }


            // The results are cleared after copying, so the next calculation starts empty. This
            // must stay after both loops, or the second code's results would be lost.
            Eurocode2Part1Calc.ResetInfo();
            Eurocode2Part2Calc.ResetInfo();
        }

        public void InitializeCalculation(MainForm parent, Boolean reinitLibraries)
        {

            // Without a result set there is nowhere to report, so nothing is prepared.
            if (Res == null)
                return;

            this.parent = parent;

            Res.Warnings.Clear();
            Res.Notes.Clear();
            Res.Messages.Clear();

            // Calculators are created once and then reused across calculations; only their info is
            // reset between runs.
            if (this.Eurocode2Part1Calc == null)
            {
                Eurocode2Part1Calc = new SectionCalculator(parent.translator, parent.Project.m_AnnexCode);
            }

            if (this.Eurocode2Part2Calc == null)
            {
                Eurocode2Part2Calc = new CoefficientTable(parent.translator);
            }

            mat_conc = mat_conc.Create(UtlLibrary.Material.MaterialType.Rolled, this.m_betonkwaliteit, CreepCoefficient, parent.Project.m_AnnexCode, false);
            // The joint material is created with the main concrete's creep coefficient. It uses
            // the mat_conc instance created on the line above, so that line must come first.
            mat_joint = mat_conc.Create(UtlLibrary.Material.MaterialType.Rolled, this.m_betonkwaliteit_voeg, CreepCoefficient, parent.Project.m_AnnexCode, false);


            // An empty steel grade is written back to the field as the default. It is then also
            // saved with the model.
            if (this.m_betonstaalsoort.Length == 0)
            {
                m_betonstaalsoort = "B500 - Staal S500";

            }

            mat_reinf = mat_reinf.Create(UtlLibrary.Material.MaterialType.Welded, this.m_betonstaalsoort, parent.Project.m_AnnexCode);

            // Initialised last, after all materials exist.
            Eurocode2Part1Calc.init(false);
        }

        /// <summary>
        /// The column check (EN 1992-1-1 5.8, nominal curvature method) for every combination and
        /// both directions: N_Ed from the cases' axial forces, l0 from Figure 5.7 (or the manual
        /// value), imperfection e_i = l0/400 with at least e0 = max(h/30, 20 mm), second-order
        /// effects when λ exceeds λ_lim = 20 A B C / √n, the design moment by the engine, and the
        /// resistance M_Rd at N_Ed of the reinforced section (rectangular stress block). A biaxial
        /// column is also checked with (M_Edx/M_Rdx)^a + (M_Edy/M_Rdy)^a ≤ 1 (5.8.9).
        /// </summary>
        public void Calculate(bool detailed)
        {
            InitializeCalculation(AppConstants.MainForm, false);
            if (Res == null)
                return;
            bOutput_Detailed_Results = detailed;
            UpdateReinforcementLists();
            ComputeSection(0, 0);
            m_ucmax = 0;

            SectionCalculator.SectionData concrete = (SectionCalculator.SectionData)mat_conc;
            SectionCalculator.Reinforcement steel = (SectionCalculator.Reinforcement)mat_reinf;
            double fck = concrete.StrengthMpa;
            double fcd = concrete.ConcreteStress;
            double fyd = steel.Strain;
            double Es = steel.Pitch;
            double Ecm = mat_conc.ElasticModulus;

            bool round = m_doorsnedevorm == ColumnShape.Circular;
            bool wall = m_doorsnedevorm == ColumnShape.wand;
            // Section sizes per direction: x bends over the height, y over the width. A round
            // section is taken as the square of equal area.
            double hx = round ? m_diameter * Math.Sqrt(Math.PI) / 2 : (wall ? m_wanddikte : Height);
            double hy = round ? hx : (wall ? m_wandlengte : Width);
            double Ac = hx * hy;

            double barDiameter = MaxBarDiameter(round ? m_basiswap_rond : m_basiswap);
            double asBase = BarArea(round ? m_basiswap_rond : m_basiswap);
            double asTopBottom = BarArea(AdditionalBarsTopBottom);
            double asLeftRight = BarArea(AdditionalBarsLeftRight);
            double As = asBase + asTopBottom + asLeftRight;
            double d2 = CoverThickness + m_bgldiam + barDiameter / 2;
            // Reinforcement in each face for bending in x and in y.
            double asFaceX = asBase / 2 + asTopBottom / 2;
            double asFaceY = asBase / 2 + asLeftRight / 2;

            double omega = As * fyd / (Ac * fcd);
            double NRd = Ac * fcd + As * fyd;

            for (int ic = 0; ic < m_combination.Count; ic++)
            {
                ICombination combination = m_combination[ic];
                // Design forces: the cases' values times load factor and ψ.
                double NEd = 0;
                double[] Mx = new double[3], My = new double[3];
                foreach (ICombinationCases cc in combination.m_cases)
                {
                    ICase lc = m_case.Find(c => c.m_nr == cc.m_nr);
                    if (lc == null) continue;
                    double f = cc.m_loadfactor * cc.m_psi;
                    NEd += f * lc.m_N;
                    Mx[0] += f * lc.m_Mx_top; Mx[1] += f * lc.m_Mx_centre; Mx[2] += f * lc.m_Mx_bottom;
                    My[0] += f * lc.m_My_top; My[1] += f * lc.m_My_centre; My[2] += f * lc.m_My_bottom;
                }
                if (NEd <= 0)
                    continue;

                double MEdx = DesignMoment(NEd, Mx, hx, hy, Ac, omega, fck, fcd, fyd, Es, Ecm, d2, Figure57X, L0X, m_bmanual_l0_x, m_theta_M1_x, m_theta_M2_x);
                double MEdy = DesignMoment(NEd, My, hy, hx, Ac, omega, fck, fcd, fyd, Es, Ecm, d2, Figure57Y, L0Y, m_bmanual_l0_y, m_theta_M1_y, m_theta_M2_y);
                double MRdx = MomentResistance(NEd * 1000, hy, hx, d2, asFaceX, fcd, fyd, Es) / 1e6;
                double MRdy = MomentResistance(NEd * 1000, hx, hy, d2, asFaceY, fcd, fyd, Es) / 1e6;

                double ucx = (MRdx > 0) ? MEdx / MRdx : NEd * 1000 / NRd + 99;
                double ucy = (MRdy > 0) ? MEdy / MRdy : NEd * 1000 / NRd + 99;
                double uc = Math.Max(ucx, ucy);
                if (m_excentriciteit == EccentricityClass.Biaxial && MRdx > 0 && MRdy > 0)
                {
                    // Exponent a: 2 for round sections, else 1.0 / 1.5 / 2.0 at N_Ed/N_Rd = 0.1 /
                    // 0.7 / 1.0, linear between.
                    double nr = NEd * 1000 / NRd;
                    double a = round ? 2.0 : (nr <= 0.1 ? 1.0 : (nr <= 0.7 ? 1.0 + (nr - 0.1) / 0.6 * 0.5 : Math.Min(1.5 + (nr - 0.7) / 0.3 * 0.5, 2.0)));
                    uc = Math.Max(uc, Math.Pow(ucx, a) + Math.Pow(ucy, a));
                }
                m_ucmax = Math.Max(m_ucmax, uc);
                Res.Warnings.Add(new NamedValue(combination.m_desc, uc, uc <= 1.0 ? ResultInfo.Pass : ResultInfo.Fail));
                // Two short lines, so neither is wrapped on the page.
                Res.Messages.Add(new NamedKind(string.Format("{0}: N_Ed = {1:0.0} kN; UC = {2:0.000}", combination.m_desc, NEd, uc), uc <= 1.0 ? ResultInfo.Pass : ResultInfo.Fail));
                OutResult(string.Format("M_Ed,x = {0:0.0} kNm, M_Rd,x = {1:0.0} kNm; M_Ed,y = {2:0.0} kNm, M_Rd,y = {3:0.0} kNm", MEdx, MRdx, MEdy, MRdy));
            }
            USRFromCalculationResults(detailed);
        }

        /// <summary>
        /// Design moment (kNm) in one direction of section depth h (width b) from the first-order
        /// moments M (top, centre, bottom): l0 from Figure 5.7, slenderness, imperfection and,
        /// above λ_lim, the nominal curvature 1/r = Kr Kφ (fyd/Es)/(0.45 d); the engine forms the
        /// equivalent first-order moment and adds the second-order moment.
        /// </summary>
        private double DesignMoment(double NEd, double[] M, double h, double b, double Ac, double omega, double fck, double fcd, double fyd, double Es, double Ecm, double d2,
            SectionCalculator.Severity figure, double manualL0, bool bManual, double theta1, double theta2)
        {
            double l = m_lengte;
            double Ic = b * h * h * h / 12;
            double i = Math.Sqrt(Ic / Ac);
            double l0;
            if (bManual)
            {
                l0 = manualL0;
            }
            else
            {
                double k1 = theta1 * Ecm * Ic / l, k2 = theta2 * Ecm * Ic / l;
                switch (figure)
                {
                    case SectionCalculator.Severity.Minor: l0 = 2 * l; break;
                    case SectionCalculator.Severity.Moderate: l0 = 0.7 * l; break;
                    case SectionCalculator.Severity.Major: l0 = 0.5 * l; break;
                    case SectionCalculator.Severity.Severe:
                        l0 = 0.5 * l * Math.Sqrt((1 + k1 / (0.45 + k1)) * (1 + k2 / (0.45 + k2)));
                        break;
                    case SectionCalculator.Severity.Extreme:
                        l0 = l * Math.Max(Math.Sqrt(1 + 10 * k1 * k2 / Math.Max(k1 + k2, 1e-12)), (1 + k1 / (1 + k1)) * (1 + k2 / (1 + k2)));
                        break;
                    default: l0 = l; break;
                }
            }
            double lambda = l0 / i;
            double n = NEd * 1000 / (Ac * fcd);
            // C = 1.7 - rm with rm = M01/M02 of the end moments (|M02| ≥ |M01|); 0.7 without
            // end moments or when the centre moment governs.
            double m01 = Math.Abs(M[0]) < Math.Abs(M[2]) ? M[0] : M[2];
            double m02 = Math.Abs(M[0]) < Math.Abs(M[2]) ? M[2] : M[0];
            double C = (Math.Abs(m02) > 1e-9 && Math.Abs(M[1]) <= Math.Abs(m02)) ? 1.7 - m01 / m02 : 0.7;
            double lambdaLim = 20 * 0.7 * Math.Sqrt(1 + 2 * omega) * C / Math.Sqrt(Math.Max(n, 1e-6));
            double ei = Math.Max(l0 / 400, Math.Max(h / 30, 20));
            bool secondOrder = lambda > lambdaLim;

            double d = h - d2;
            double nu = 1 + omega;
            double Kr = Math.Min((nu - n) / (nu - 0.4), 1.0);
            double beta = 0.35 + fck / 200 - lambda / 150;
            double Kphi = Math.Max(1 + beta * CreepCoefficient, 1.0);
            double curvature = Math.Max(Kr, 0) * Kphi * (fyd / Es) / (0.45 * d);
            return Eurocode2Part1Calc.CheckShearResistance(NEd, M[0], M[1], M[2], l0, ei, curvature, secondOrder);
        }

        /// <summary>
        /// Moment resistance (Nmm) at axial force N (N, compression positive) of a b x h section
        /// with As in each face at d2 from its edge: rectangular stress block 0.8x at fcd, steel
        /// strain from εcu3 = 3.5 ‰ limited to ±fyd, x found by bisection. 0 when N exceeds the
        /// squash load.
        /// </summary>
        private static double MomentResistance(double N, double b, double h, double d2, double As, double fcd, double fyd, double Es)
        {
            double d = h - d2;
            if (N >= b * h * fcd + 2 * As * fyd) return 0;
            Func<double, double, double> sigma = (x, y) => Math.Max(-fyd, Math.Min(fyd, Es * 0.0035 * (x - y) / x));
            Func<double, double> force = x => Math.Min(0.8 * x, h) * b * fcd + As * sigma(x, d2) + As * sigma(x, d);
            double lo = 1e-6, hi = 1000 * h;
            if (force(lo) > N) return 0;
            for (int it = 0; it < 200; it++)
            {
                double mid = (lo + hi) / 2;
                if (force(mid) > N) hi = mid; else lo = mid;
            }
            double xn = (lo + hi) / 2;
            double a = Math.Min(0.8 * xn, h);
            return a * b * fcd * (h / 2 - a / 2) + As * sigma(xn, d2) * (h / 2 - d2) - As * sigma(xn, d) * (d - h / 2);
        }

        /// <summary>Total area (mm²) of a bar text such as "4Ø16+2Ø12" (the format ParseBarDiameters reads).</summary>
        private static double BarArea(string txt)
        {
            double area = 0;
            foreach (int[] bar in BarGroups(txt)) area += bar[0] * Math.PI * bar[1] * bar[1] / 4;
            return area;
        }

        /// <summary>Largest bar diameter (mm) of a bar text.</summary>
        private static double MaxBarDiameter(string txt)
        {
            double diameter = 0;
            foreach (int[] bar in BarGroups(txt)) diameter = Math.Max(diameter, bar[1]);
            return diameter;
        }

        private static IEnumerable<int[]> BarGroups(string txt)
        {
            if (string.IsNullOrEmpty(txt)) yield break;
            foreach (string part in txt.Replace("+++", "").Replace("Ø", "x").Replace("D", "x").Split('+'))
            {
                string[] t = part.Split('x');
                int cnt, diam;
                if (t.Length == 2 && int.TryParse(t[0], out cnt) && int.TryParse(t[1], out diam) && diam >= 6 && diam <= 40)
                    yield return new int[] { cnt, diam };
            }
        }

        public void ComputeSection(Double MarginWidth, Double MarginHeight)
        {
            double h = 0, b = 0,
              c = 0, e = 0, g = 0, f = 0,
              ge = 0, gf = 0, fg = 0, eg = 0;

            // Shape value 0 uses Height and Width. A circular shape uses only the diameter and
            // leaves b at 0. Any other shape leaves h and b at 0 and m_shape as it was.
            if ((int)m_doorsnedevorm == 0)
            {
                m_shape = ProfileShape.Rectangle;
                h = Height;
                b = Width;
            }
            else if (m_doorsnedevorm == ColumnShape.Circular)
            {
                m_shape = ProfileShape.Round;
                h = m_diameter;
            }

            switch (m_shape)
            {
                case ProfileShape.Rectangle:
                    eg = 0.0f;
                    fg = 0.0f;
                    gf = 0.0f;
                    ge = 0.0f;
                    f = 0.0f;
                    g = 0.0f;
                    e = 0.0f;
                    c = 0.0f;
                    break;
                case ProfileShape.Corner2:
                    eg = 0.0f;
                    fg = 0.0f;
                    gf = 0.0f;
                    ge = 0.0f;
                    e = 0.0f;
                    c = 0.0f;
                    break;
                case ProfileShape.Corner1:
                    eg = 0.0f;
                    fg = 0.0f;
                    gf = 0.0f;
                    ge = 0.0f;
                    f = 0.0f;
                    g = 0.0f;
                    break;
                case ProfileShape.Corner3:
                    eg = 0.0f;
                    fg = 0.0f;
                    f = 0.0f;
                    g = 0.0f;
                    e = 0.0f;
                    c = 0.0f;
                    break;
                case ProfileShape.Corner4:
                    gf = 0.0f;
                    ge = 0.0f;
                    f = 0.0f;
                    g = 0.0f;
                    e = 0.0f;
                    c = 0.0f;
                    break;
                case ProfileShape.Corners12:
                    eg = 0.0f;
                    fg = 0.0f;
                    gf = 0.0f;
                    ge = 0.0f;
                    break;
                case ProfileShape.Corners34:
                    f = 0.0f;
                    g = 0.0f;
                    e = 0.0f;
                    c = 0.0f;
                    break;
                case ProfileShape.Corners23:
                    eg = 0.0f;
                    fg = 0.0f;
                    e = 0.0f;
                    c = 0.0f;
                    break;
                case ProfileShape.Corners14:
                    gf = 0.0f;
                    ge = 0.0f;
                    f = 0.0f;
                    g = 0.0f;
                    break;
                case ProfileShape.Corner2Mirrored:
                    eg = 0.0f;
                    fg = 0.0f;
                    gf = 0.0f;
                    ge = 0.0f;
                    e = 0.0f;
                    c = 0.0f;
                    f = -f;
                    break;
                case ProfileShape.Corner1Mirrored:
                    eg = 0.0f;
                    fg = 0.0f;
                    gf = 0.0f;
                    ge = 0.0f;
                    f = 0.0f;
                    g = 0.0f;
                    e = -e;
                    break;
                case ProfileShape.Corner3Mirrored:
                    eg = 0.0f;
                    fg = 0.0f;
                    f = 0.0f;
                    g = 0.0f;
                    e = 0.0f;
                    c = 0.0f;
                    gf = -gf;
                    break;
                case ProfileShape.Corner4Mirrored:
                    gf = 0.0f;
                    ge = 0.0f;
                    f = 0.0f;
                    g = 0.0f;
                    e = 0.0f;
                    c = 0.0f;
                    eg = -eg;
                    break;
                case ProfileShape.Corners12Mirrored:
                    eg = 0.0f;
                    fg = 0.0f;
                    gf = 0.0f;
                    ge = 0.0f;
                    e = -e;
                    f = -f;
                    break;
                case ProfileShape.Corners34Mirrored:
                    f = 0.0f;
                    g = 0.0f;
                    e = 0.0f;
                    c = 0.0f;
                    gf = -gf;
                    eg = -eg;
                    break;
                case ProfileShape.Corners23Mirrored:
                    eg = 0.0f;
                    fg = 0.0f;
                    e = 0.0f;
                    c = 0.0f;
                    f = -f;
                    gf = -gf;
                    break;
                case ProfileShape.Corners14Mirrored:
                    gf = 0.0f;
                    ge = 0.0f;
                    f = 0.0f;
                    g = 0.0f;
                    e = -e;
                    eg = -eg;
                    break;
                case ProfileShape.AllCornersMirrored:
                    e = -e;
                    f = -f;
                    gf = -gf;
                    eg = -eg;
                    break;
                case ProfileShape.Round:
                    eg = 0.0f;
                    fg = 0.0f;
                    gf = 0.0f;
                    ge = 0.0f;
                    f = 0.0f;
                    g = 0.0f;
                    e = 0.0f;
                    c = 0.0f;
                    break;
            }

            Boolean fire_sect = false;
            // The outline is only reduced when both margins are positive. Each side loses one
            // margin, e.g. a 350 × 350 section with 30 mm margins becomes 290 × 290.
            if (MarginWidth > 0.0f && MarginHeight > 0.0f)
            {
                fire_sect = true;
                h -= 2.0f * MarginHeight;
                b -= 2.0f * MarginWidth;
            }

            // cprofdata is replaced on every call, so data taken from an earlier call is not
            // updated.
            cprofdata = new UtlLibrary.CProfdata("", h, b, c, e, g, f, ge, gf, fg, eg);

            if (!fire_sect)
            {
                Contour1 = cprofdata.Contour;
                n_Contour1 = cprofdata.n_Contour;
            }
            else
            {
                Contour1_fire = cprofdata.Contour;
                n_Contour1_fire = cprofdata.n_Contour;

                for (int ip = 0; ip < n_Contour1_fire; ip++)
                {
                    // The reduced outline is moved down by one height margin.
                    Contour1_fire[ip].y -= MarginHeight;
                }
            }

            if (m_shape == ProfileShape.Round)
            {
                SectionCatalog line = new SectionCatalog("");
                Int32 n_ext = 0;
                Arc[] exts = null;
                Int32 n_contour2 = 0;
                ContourPoint[] pol_contour2 = null;
                Boolean ok = line.BuildSectionOutline(SectionShape.Round, h, 0d, 0d, 0d,
                  0d, 0d, 0d, 0d, 0d, 360d, ref pol_contour2, ref n_contour2, ref exts, ref n_ext);

                for (int ip = 0; ip < n_contour2; ip++)
                {
                    // The circular outline replaces the CProfdata contour and is moved down by
                    // half its height: for a 400 diameter, every y drops by 200.
                    pol_contour2[ip].y -= h / 2.0f;
                }

                if (!fire_sect)
                {
                    Contour1 = pol_contour2;
                    n_Contour1 = n_contour2;
                }
                else
                {
                    Contour1_fire = pol_contour2;
                    n_Contour1_fire = n_contour2;

                    // The fire shift is applied after the half-height shift, so both offsets add
                    // up.
                    for (int ip = 0; ip < n_Contour1_fire; ip++)
                    {
                        Contour1_fire[ip].y -= MarginHeight;
                    }
                }
            }

            if (fire_sect)
            {
                // After a fire outline has been built, this call rebuilds the full section without
                // margins. When it returns, cprofdata, Contour1 and m_shape describe the unreduced
                // section, and the fire outline is kept only in Contour1_fire. Work that needs the
                // fire profile data must therefore use the contour arrays, not cprofdata.
                ComputeSection(0, 0);
            }
        }







        public List<ReinforcementBar> ParseBarDiameters(string txt)
        {
            List<ReinforcementBar> tlist = new List<ReinforcementBar>();
            // The "+++" tail is removed, then Ø and D both become the count/diameter separator x,
            // and '+' splits the groups. For example, "4Ø16+2Ø12+++" becomes "4x16+2x12", which
            // gives two bars: 4 × 16 and 2 × 12.
            string[] tparts = txt.Replace("+++", "").Replace("Ø", "x").Replace("D", "x").Split('+');
            for (int i = 0; i < tparts.Length; i++)
            {
                if (tparts[i].Contains("x"))
                {
                    string[] tpart = tparts[i].Split('x');
                    if (tpart.Length == 2 && tpart[0].Length > 0)
                    {
                        int cnt; int diam;
                        if (int.TryParse(tpart[0], out cnt) && int.TryParse(tpart[1], out diam))
                        {
                            // A diameter outside 6..40 is skipped without any error, while the
                            // rest of the text is still accepted. Groups with no x, or with more
                            // than one x, are also skipped.
                            if (diam >= 6 && diam <= 40)
                            {
                                tlist.Add(new ReinforcementBar(cnt, diam));
                            }
                        }
                        else
                        {
                            // All or nothing: if any group with exactly one x has a count or
                            // diameter that is not an integer, every bar parsed so far is dropped
                            // and an empty list is returned.
                            tlist.Clear(); break;
                        }
                    }
                }
            }
            return tlist;
        }


        public void UpdateReinforcementLists()
        {
            wapdiam_basis.Clear();
            wapdiam_bijlegBO.Clear();
            wapdiam_bijlegLR.Clear();
            wapdiam_stekwap.Clear();

            // The base bars come from the rectangular text or the circular text, depending on the
            // shape. Any other shape keeps an empty base list.
            if ((int)m_doorsnedevorm == 0)
            {
                wapdiam_basis = ParseBarDiameters(m_basiswap);
            }
            else if (m_doorsnedevorm == ColumnShape.Circular)
            {
                wapdiam_basis = ParseBarDiameters(m_basiswap_rond);
            }

            // A length above 1 skips empty and one-character texts. The lists cleared above then
            // stay empty.
            if (AdditionalBarsTopBottom.Length > 1)
                wapdiam_bijlegBO = ParseBarDiameters(AdditionalBarsTopBottom);

            if ((int)m_doorsnedevorm == 0)
            {
                // Left/right bars are only used for rectangular sections, and are parsed only in
                // layout value 0.
                if ((int)m_wapening == 0)
                {
                    if (AdditionalBarsLeftRight.Length > 1)
                        wapdiam_bijlegLR = ParseBarDiameters(AdditionalBarsLeftRight);
                }
                else if (m_wapening == ReinforcementLayoutType.Surrounding)
                {
                    if (AdditionalBarsTopBottom.Length > 1)
                    {
                        wapdiam_bijlegBO = ParseBarDiameters(AdditionalBarsTopBottom);
                        for (int rnr = 0; rnr < wapdiam_bijlegBO.Count; rnr++)
                        {
                            wapdiam_bijlegBO[rnr].BarCount /= 2;
                        }
                        // In the surrounding layout, the top/bottom text is parsed again and each
                        // entry's BarCount is halved. The left/right list is then the very same
                        // list object, not a copy. Both sides share these halved entries, and
                        // editing or clearing one list changes the other.
                        wapdiam_bijlegLR = wapdiam_bijlegBO;
                    }
                }
            }

            // Starter bars are parsed only for precast elements.
            if (m_prefab && m_stekwapening.Length > 1)
                wapdiam_stekwap = ParseBarDiameters(m_stekwapening);
        }

        public class WapResult
        {
            public string basiswapText;
            public string bijlegwapText;
            public string ucText;
            public WapResult(string _basiswap, string _bijlegwap, string _uc)
            {
                this.basiswap = _basiswap;
                this.bijlegwap = _bijlegwap;
                this.uc = _uc;
            }
            public string basiswap
            {
                get { return basiswapText; }
                set { basiswapText = value; }
            }
            public string bijlegwap
            {
                get { return bijlegwapText; }
                set { bijlegwapText = value; }
            }
            public string uc
            {
                get { return ucText; }
                set { ucText = value; }
            }
        }

        private class BarSpec
        {
            public int BarDiameter;
            public double BarArea, BarSpacing;
            public BarSpec(int BarDiameter, double BarArea, double BarSpacing)
            {
                this.BarDiameter = BarDiameter; this.BarArea = BarArea; this.BarSpacing = BarSpacing;
            }
        }
    }
}
