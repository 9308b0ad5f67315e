using System;
using System.Collections.Generic;
using EN1995Library;

namespace ConcreteDesign
{
    /// <summary>
    /// EN 1995-1-1 timber engine (TimberCalculator is the same class). Holds the selected strength
    /// class (EN 338 / EN 14080), material, service class and load-duration class with the
    /// factors that follow from them (kmod Table 3.1, kdef Table 3.2, gamma_M Table 2.3, kh 3.2-3.4),
    /// a section, and the checks of the last run (Checks, also called Calcs and m_Calcs).
    /// Units: forces N, moments Nmm, lengths mm, strengths N/mm², moduli kN/mm², density kg/m³.
    /// </summary>
    public partial class En1995Model
    {
        /// <summary>Strength classes: EN 338 softwood (C) and hardwood (D), EN 14080 glulam (GL h/c). Saved as int.</summary>
        public enum StrengthClass
        {
            C14, C16, C18, C20, C22, C24, C27, C30, C35, C40, C45, C50,
            D18, D24, D30, D35, D40, D50, D60, D70,
            GL20h, GL22h, GL24h, GL26h, GL28h, GL30h, GL32h,
            GL20c, GL22c, GL24c, GL26c, GL28c, GL30c, GL32c,
        }

        /// <summary>Material of EN 1995-1-1 Table 3.1, in the order of the profile editor's list. Saved as int.</summary>
        public enum MaterialType
        {
            SolidTimber, GlulamTimber, Lvl, Plywood, Osb, Particleboard, HardFibreboard, MediumFibreboard, Mdf, SoftFibreboard,
            Softwood = SolidTimber, EC_C14 = SolidTimber,
        }

        /// <summary>Service class 1-3 (EN 1995-1-1 2.3.1.3); printed one-based.</summary>
        public enum ClimateClass { Class1, Class2, Class3 }

        /// <summary>Load-duration class (EN 1995-1-1 Table 2.1); tables are indexed by its value.</summary>
        public enum LoadDuration
        {
            Permanent, LongTerm, MediumTerm, ShortTerm, Instantaneous,
            QuasiBlijvend = Permanent, KortDurend = ShortTerm, EC_MEDIUM_TERM = MediumTerm,
        }

        /// <summary>Beam type of EN 1995-1-1 Table 6.1.</summary>
        public enum SupportType { SimplySupported, Cantilever }

        /// <summary>Where the load acts over the depth (EN 1995-1-1 6.3.3(3)).</summary>
        public enum LoadPosition { Centroid, CompressionEdge, TensionEdge }

        /// <summary>Characteristic values of one strength class (strengths N/mm², moduli kN/mm², density kg/m³).</summary>
        public class StrengthClassInfo
        {
            public StrengthClass Name;
            public double Fmk, Ft0k, Ft90k, Fc0k, Fc90k, Fvk;
            public double E0Mean, E005, E90Mean, E9005, GMean, G05;
            public double DensityChar, DensityMean;

            /// <summary>Mean density, the one for self-weight.</summary>
            public double Density => DensityMean;
            public double MeanModulus => E0Mean;
            public string grade_name => Name.ToString();
        }

        /// <summary>
        /// Design strengths for one load-duration class: kmod (a range where the material type
        /// covers several panel grades; the lowest is used) and fm,d ... fv,d.
        /// </summary>
        public class ElementResult
        {
            public LoadDuration Duration;
            public double KmodMin, KmodMax;
            public double Fmd, Ft0d, Ft90d, Fc0d, Fc90d, Fvd;

            public double RangeMin => KmodMin;
            public double RangeMax => KmodMax;
            public double KmodLow => KmodMin;
            public double KmodHigh => KmodMax;
            public double Factor1 => Fmd;
            public double Factor2 => Ft0d;
            public double Factor3 => Ft90d;
            public double Factor4 => Fc0d;
            public double Factor5 => Fc90d;
            public double Factor6 => Fvd;
            public double DesignBending => Fmd;
            public double DesignTension => Ft0d;
            public double DesignTension90 => Ft90d;
            public double DesignCompression => Fc0d;
            public double DesignCompression90 => Fc90d;
            public double DesignShear => Fvd;
        }

        // EN 338 / EN 14080 characteristic values, one row per StrengthClass in enum order:
        // fm,k ft,0,k ft,90,k fc,0,k fc,90,k fv,k | E0,mean E0,05 E90,mean E90,05 Gmean G05 | rho_k rho_mean.
        // EN 338 gives no E90,05 and G05 (0 below): they are taken in proportion E0,05 / E0,mean.
        private static readonly double[,] ClassTable =
        {
            { 14, 8, 0.4, 16, 2.0, 3.0,   7.0, 4.7, 0.23, 0, 0.44, 0,   290, 350 },
            { 16, 10, 0.4, 17, 2.2, 3.2,  8.0, 5.4, 0.27, 0, 0.50, 0,   310, 370 },
            { 18, 11, 0.4, 18, 2.2, 3.4,  9.0, 6.0, 0.30, 0, 0.56, 0,   320, 380 },
            { 20, 12, 0.4, 19, 2.3, 3.6,  9.5, 6.4, 0.32, 0, 0.59, 0,   330, 390 },
            { 22, 13, 0.4, 20, 2.4, 3.8,  10.0, 6.7, 0.33, 0, 0.63, 0,  340, 410 },
            { 24, 14, 0.4, 21, 2.5, 4.0,  11.0, 7.4, 0.37, 0, 0.69, 0,  350, 420 },
            { 27, 16, 0.4, 22, 2.6, 4.0,  11.5, 7.7, 0.38, 0, 0.72, 0,  370, 450 },
            { 30, 18, 0.4, 23, 2.7, 4.0,  12.0, 8.0, 0.40, 0, 0.75, 0,  380, 460 },
            { 35, 21, 0.4, 25, 2.8, 4.0,  13.0, 8.7, 0.43, 0, 0.81, 0,  400, 480 },
            { 40, 24, 0.4, 26, 2.9, 4.0,  14.0, 9.4, 0.47, 0, 0.88, 0,  420, 500 },
            { 45, 27, 0.4, 27, 3.1, 4.0,  15.0, 10.0, 0.50, 0, 0.94, 0, 440, 520 },
            { 50, 30, 0.4, 29, 3.2, 4.0,  16.0, 10.7, 0.53, 0, 1.00, 0, 460, 550 },
            { 18, 11, 0.6, 18, 7.5, 3.4,  10.0, 8.4, 0.67, 0, 0.63, 0,  475, 570 },
            { 24, 14, 0.6, 21, 7.8, 4.0,  11.0, 9.2, 0.73, 0, 0.69, 0,  485, 580 },
            { 30, 18, 0.6, 23, 8.0, 4.0,  11.0, 9.2, 0.73, 0, 0.69, 0,  530, 640 },
            { 35, 21, 0.6, 25, 8.1, 4.0,  12.0, 10.1, 0.80, 0, 0.75, 0, 540, 650 },
            { 40, 24, 0.6, 26, 8.3, 4.0,  13.0, 10.9, 0.86, 0, 0.81, 0, 550, 660 },
            { 50, 30, 0.6, 29, 9.3, 4.0,  14.0, 11.8, 0.93, 0, 0.88, 0, 620, 750 },
            { 60, 36, 0.6, 32, 10.5, 4.5, 17.0, 14.3, 1.13, 0, 1.06, 0, 700, 840 },
            { 70, 42, 0.6, 34, 13.5, 5.0, 20.0, 16.8, 1.33, 0, 1.25, 0, 900, 1080 },
            { 20, 16.0, 0.5, 20, 2.5, 3.5, 8.4, 7.0, 0.30, 0.25, 0.65, 0.54,  340, 370 },
            { 22, 17.6, 0.5, 22, 2.5, 3.5, 10.5, 8.8, 0.30, 0.25, 0.65, 0.54, 370, 410 },
            { 24, 19.2, 0.5, 24, 2.5, 3.5, 11.5, 9.6, 0.30, 0.25, 0.65, 0.54, 385, 420 },
            { 26, 20.8, 0.5, 26, 2.5, 3.5, 12.1, 10.1, 0.30, 0.25, 0.65, 0.54, 405, 445 },
            { 28, 22.3, 0.5, 28, 2.5, 3.5, 12.6, 10.5, 0.30, 0.25, 0.65, 0.54, 425, 460 },
            { 30, 24.0, 0.5, 30, 2.5, 3.5, 13.6, 11.3, 0.30, 0.25, 0.65, 0.54, 430, 480 },
            { 32, 25.6, 0.5, 32, 2.5, 3.5, 14.2, 11.8, 0.30, 0.25, 0.65, 0.54, 440, 490 },
            { 20, 15.0, 0.5, 18.5, 2.5, 3.5, 10.4, 8.6, 0.30, 0.25, 0.65, 0.54, 355, 390 },
            { 22, 16.0, 0.5, 20.0, 2.5, 3.5, 10.4, 8.6, 0.30, 0.25, 0.65, 0.54, 355, 390 },
            { 24, 17.0, 0.5, 21.5, 2.5, 3.5, 11.0, 9.1, 0.30, 0.25, 0.65, 0.54, 365, 400 },
            { 26, 19.0, 0.5, 23.5, 2.5, 3.5, 12.0, 10.0, 0.30, 0.25, 0.65, 0.54, 385, 420 },
            { 28, 19.5, 0.5, 24.0, 2.5, 3.5, 12.5, 10.4, 0.30, 0.25, 0.65, 0.54, 390, 420 },
            { 30, 19.5, 0.5, 24.5, 2.5, 3.5, 13.0, 10.8, 0.30, 0.25, 0.65, 0.54, 390, 430 },
            { 32, 19.5, 0.5, 24.5, 2.5, 3.5, 13.5, 11.2, 0.30, 0.25, 0.65, 0.54, 400, 440 },
        };

        // EN 1995-1-1 Table 3.1: kmod per panel grade of a material, [grade][service class][load duration];
        // NaN where the grade may not be used in that service class.
        private static readonly double N_ = double.NaN;
        private static readonly double[] KmodTimber12 = { 0.60, 0.70, 0.80, 0.90, 1.10 };
        private static readonly double[] KmodTimber3 = { 0.50, 0.55, 0.65, 0.70, 0.90 };
        private static readonly double[] KmodPanelA = { 0.30, 0.45, 0.65, 0.85, 1.10 };
        private static readonly double[] KmodPanelB = { 0.40, 0.50, 0.70, 0.90, 1.10 };
        private static readonly double[] KmodPanelC = { 0.30, 0.40, 0.55, 0.70, 0.90 };
        private static readonly double[] KmodPanelD = { 0.20, 0.30, 0.45, 0.60, 0.80 };
        private static readonly double[] KmodFibreM = { 0.20, 0.40, 0.60, 0.80, 1.10 };
        private static readonly double[] KmodFibreM2 = { N_, N_, N_, 0.45, 0.80 };
        private static readonly double[] KmodNone = { N_, N_, N_, N_, N_ };

        private static double[][][] KmodGrades(MaterialType material)
        {
            switch (material)
            {
                case MaterialType.SolidTimber:
                case MaterialType.GlulamTimber:
                case MaterialType.Lvl:
                case MaterialType.Plywood:
                    return new[] { new[] { KmodTimber12, KmodTimber12, KmodTimber3 } };
                case MaterialType.Osb: // OSB/2; OSB/3 and OSB/4
                    return new[] { new[] { KmodPanelA, KmodNone, KmodNone }, new[] { KmodPanelB, KmodPanelC, KmodNone } };
                case MaterialType.Particleboard: // P4; P5; P6; P7
                    return new[] { new[] { KmodPanelA, KmodNone, KmodNone }, new[] { KmodPanelA, KmodPanelD, KmodNone },
                        new[] { KmodPanelB, KmodNone, KmodNone }, new[] { KmodPanelB, KmodPanelC, KmodNone } };
                case MaterialType.HardFibreboard: // HB.LA; HB.HLA1/2
                    return new[] { new[] { KmodPanelA, KmodNone, KmodNone }, new[] { KmodPanelA, KmodPanelD, KmodNone } };
                case MaterialType.MediumFibreboard: // MBH.LA1/2; MBH.HLS1/2
                case MaterialType.Mdf: // MDF.LA; MDF.HLS
                    return new[] { new[] { KmodFibreM, KmodNone, KmodNone }, new[] { KmodFibreM, KmodFibreM2, KmodNone } };
                default: // soft fibreboard is not in Table 3.1
                    return new[] { new[] { KmodNone, KmodNone, KmodNone } };
            }
        }

        // EN 1995-1-1 Table 3.2: kdef per grade and service class (NaN: not to be used there).
        private static double[][] KdefGrades(MaterialType material)
        {
            switch (material)
            {
                case MaterialType.SolidTimber:
                case MaterialType.GlulamTimber:
                case MaterialType.Lvl:
                    return new[] { new[] { 0.60, 0.80, 2.00 } };
                case MaterialType.Plywood:
                    return new[] { new[] { 0.80, 1.00, 2.50 } };
                case MaterialType.Osb:
                    return new[] { new[] { 2.25, N_, N_ }, new[] { 1.50, 2.25, N_ } };
                case MaterialType.Particleboard:
                    return new[] { new[] { 2.25, N_, N_ }, new[] { 2.25, 3.00, N_ }, new[] { 1.50, N_, N_ }, new[] { 1.50, 2.25, N_ } };
                case MaterialType.HardFibreboard:
                    return new[] { new[] { 2.25, N_, N_ }, new[] { 2.25, 3.00, N_ } };
                case MaterialType.MediumFibreboard:
                    return new[] { new[] { 3.00, N_, N_ }, new[] { 3.00, 4.00, N_ } };
                case MaterialType.Mdf:
                    return new[] { new[] { 2.25, N_, N_ }, new[] { 2.25, 3.00, N_ } };
                default:
                    return new[] { new[] { N_, N_, N_ } };
            }
        }

        /// <summary>EN 1995-1-1 Table 2.3, partial factor gamma_M of the material.</summary>
        public static double GetGammaM(MaterialType material)
        {
            switch (material)
            {
                case MaterialType.SolidTimber: return 1.3;
                case MaterialType.GlulamTimber: return 1.25;
                case MaterialType.Lvl:
                case MaterialType.Plywood:
                case MaterialType.Osb: return 1.2;
                default: return 1.3;
            }
        }

        /// <summary>Lowest and highest kmod over the grades of the material allowed in the service class (NaN if none).</summary>
        public static void GetKmodRange(MaterialType material, ClimateClass climate, LoadDuration duration, out double kmodMin, out double kmodMax)
        {
            kmodMin = double.NaN;
            kmodMax = double.NaN;
            foreach (double[][] grade in KmodGrades(material))
            {
                double k = grade[(int)climate][(int)duration];
                if (double.IsNaN(k)) continue;
                if (double.IsNaN(kmodMin) || k < kmodMin) kmodMin = k;
                if (double.IsNaN(kmodMax) || k > kmodMax) kmodMax = k;
            }
        }

        /// <summary>kdef of Table 3.2; over several panel grades the highest one allowed (NaN if none).</summary>
        public static double GetKdef(MaterialType material, ClimateClass climate)
        {
            double kdef = double.NaN;
            foreach (double[] grade in KdefGrades(material))
            {
                double k = grade[(int)climate];
                if (!double.IsNaN(k) && (double.IsNaN(kdef) || k > kdef)) kdef = k;
            }
            return kdef;
        }

        private static readonly StrengthClassInfo[] Classes = BuildClasses();

        private static StrengthClassInfo[] BuildClasses()
        {
            int n = ClassTable.GetLength(0);
            StrengthClassInfo[] list = new StrengthClassInfo[n];
            for (int i = 0; i < n; i++)
            {
                StrengthClassInfo c = new StrengthClassInfo();
                c.Name = (StrengthClass)i;
                c.Fmk = ClassTable[i, 0]; c.Ft0k = ClassTable[i, 1]; c.Ft90k = ClassTable[i, 2];
                c.Fc0k = ClassTable[i, 3]; c.Fc90k = ClassTable[i, 4]; c.Fvk = ClassTable[i, 5];
                c.E0Mean = ClassTable[i, 6]; c.E005 = ClassTable[i, 7]; c.E90Mean = ClassTable[i, 8];
                c.GMean = ClassTable[i, 10];
                double ratio = c.E005 / c.E0Mean;
                c.E9005 = ClassTable[i, 9] > 0 ? ClassTable[i, 9] : c.E90Mean * ratio;
                c.G05 = ClassTable[i, 11] > 0 ? ClassTable[i, 11] : c.GMean * ratio;
                c.DensityChar = ClassTable[i, 12]; c.DensityMean = ClassTable[i, 13];
                list[i] = c;
            }
            return list;
        }

        #region State

        public string StartupPath;
        public AnnexCode Annex;
        public LanguageStrings Language;
        public SectionCatalog Catalog;

        /// <summary>The checks of the current run; Calcs and m_Calcs are the same list.</summary>
        public List<EN1995_CalcCheck> Checks = new List<EN1995_CalcCheck>();
        public List<EN1995_CalcCheck> Calcs => Checks;
        public List<EN1995_CalcCheck> m_Calcs => Checks;

        /// <summary>All strength classes in enum order (the wood-grade picker lists their names).</summary>
        public StrengthClassInfo[] grade_Wood => Classes;

        public StrengthClass CurrentClass = StrengthClass.C24;
        public MaterialType CurrentMaterial = MaterialType.SolidTimber;
        public ClimateClass CurrentClimate = ClimateClass.Class1;
        public LoadDuration CurrentDuration = LoadDuration.MediumTerm;
        /// <summary>Depth h and width b the size factor is taken from (mm).</summary>
        public double MaterialHeight, MaterialWidth;

        /// <summary>kmod, kdef, gamma_M, kh (depth h) and kh for the width b (bending about z).</summary>
        public double m_kmod, m_kmodMax, m_kdef, m_gamaM, m_kh = 1.0, m_khz = 1.0, m_kht = 1.0;
        /// <summary>Design strengths for the current duration (N/mm²).</summary>
        public double m_fmyd, m_fmzd, m_ft0d, m_ft90d, m_fc0d, m_fc90d, m_fvd;

        /// <summary>Section: depth h, width b (mm), area (mm²), second moments (mm⁴), moduli (mm³), torsion constant (mm⁴).</summary>
        public double m_h, m_b, m_A, m_Iy, m_Iz, m_Wy, m_Wz, m_Itor, m_Wtor;
        public SectionData m_section;

        #endregion

        public En1995Model(string startupPath, AnnexCode annex, LanguageStrings language, SectionCatalog catalog)
        {
            StartupPath = startupPath;
            Annex = annex;
            Language = language;
            Catalog = catalog;
            Calculate();
        }

        public void Set_Annex(AnnexCode annex) => Annex = annex;

        /// <summary>The main window's engine, made on first use (the timber modules share it).</summary>
        public static En1995Model Shared()
        {
            MainForm f = AppConstants.MainForm;
            if (f.CalcEngine == null)
                f.CalcEngine = new En1995Model(System.Windows.Forms.Application.StartupPath, f.Project.m_AnnexCode, f.translator, f.Profiles);
            return f.CalcEngine;
        }

        #region Characteristic values of the selected class

        public StrengthClassInfo ClassInfo => Classes[(int)CurrentClass];

        public double Fmk => ClassInfo.Fmk;
        public double Ft0k => ClassInfo.Ft0k;
        public double Ft90k => ClassInfo.Ft90k;
        public double Fc0k => ClassInfo.Fc0k;
        public double Fc90k => ClassInfo.Fc90k;
        public double Fvk => ClassInfo.Fvk;
        public double E0Mean => ClassInfo.E0Mean;
        public double E0Char => ClassInfo.E005;
        public double E90Mean => ClassInfo.E90Mean;
        public double E90Char => ClassInfo.E9005;
        public double GMean => ClassInfo.GMean;
        public double GChar => ClassInfo.G05;
        public double DensityChar => ClassInfo.DensityChar;
        public double DensityMean => ClassInfo.DensityMean;

        public double m_fmk => Fmk;
        public double BendingStrength => Fmk;
        public double TensionStrength => Ft0k;
        public double TensionStrength90 => Ft90k;
        public double CompressionStrength => Fc0k;
        public double CompressionStrength90 => Fc90k;
        public double ShearStrength => Fvk;
        public double Factor1 => Fmk;
        public double Factor2 => Ft0k;
        public double Factor3 => Ft90k;
        public double Factor4 => Fc0k;
        public double Factor5 => Fc90k;
        public double Factor6 => Fvk;
        public double E_mean => E0Mean;
        public double EMean => E0Mean;
        public double E005 => E0Char;
        public double ModulusMean => E0Mean;
        public double ModulusMeanCross => E0Char;
        public double InstantStiffness => E0Mean;
        public double InstantStiffness05 => E0Char;
        public double ModulusCharacteristic => GMean;
        public double ModulusCharacteristicCross => GChar;
        public double ShearStiffness => GMean;
        public double ShearStiffness05 => GChar;
        public double ShearModulus => E90Mean;
        public double ShearModulusCross => E90Char;
        public double SectionArea => E90Mean;
        public double SectionModulus => E90Char;
        public double StrengthParallel => DensityChar;
        public double StrengthPerpendicular => DensityMean;

        public double Kdef => m_kdef;
        public double G_Const => m_kdef;
        public double GammaM => m_gamaM;
        public double MaterialFactor => m_gamaM;
        public double Kh => m_kh;
        public double SizeFactor => m_kh;
        public bool HasKh => m_kh > 1.0;
        public bool HasSizeFactor => HasKh;

        public double Iy => m_Iy;
        public double Iz => m_Iz;
        public double Alpha_t => m_Iy;

        #endregion

        #region Names

        public string StrengthClassName(StrengthClass sc) => sc.ToString();
        public string GetStrengthClassName(StrengthClass sc) => StrengthClassName(sc);
        public string GetStrengthClassText(StrengthClass sc) => StrengthClassName(sc);
        public string GetBetonType(StrengthClass sc) => StrengthClassName(sc);

        private static readonly string[] MaterialStandards =
        {
            "EN 14081-1", "EN 14080", "EN 14374", "EN 636", "EN 300", "EN 312", "EN 622-2", "EN 622-3", "EN 622-5", "EN 622-4",
        };

        /// <summary>The material by its product standard (the material column of EN 1995-1-1 Table 3.1).</summary>
        public string MaterialName(MaterialType material) => MaterialStandards[(int)material];
        public string GetMaterialName(MaterialType material) => MaterialName(material);
        public string MaterialTypeName(MaterialType material) => MaterialName(material);
        public string GetStaalType(MaterialType material) => MaterialName(material);
        public string GetDisplayName(MaterialType material) => MaterialName(material);

        private static readonly string[] DurationNames =
        {
            nameof(LoadDuration.Permanent), nameof(LoadDuration.LongTerm), nameof(LoadDuration.MediumTerm),
            nameof(LoadDuration.ShortTerm), nameof(LoadDuration.Instantaneous),
        };

        public string DurationName(LoadDuration duration) => DurationNames[(int)duration];
        public string LoadDurationName(LoadDuration duration) => DurationName(duration);
        public string GetLoadDurationName(LoadDuration duration) => DurationName(duration);
        public string GetDurationName(LoadDuration duration) => DurationName(duration);
        public string LoadDurationText(LoadDuration duration) => DurationName(duration);
        public string GetBelastingsduurType(LoadDuration duration) => DurationName(duration);

        /// <summary>The class written as in EN 338 / EN 14080 (e.g. C24, GL28h), or null.</summary>
        public StrengthClassInfo FindStrengthClass(string text)
        {
            if (text == null) return null;
            string t = text.Trim();
            foreach (StrengthClassInfo c in Classes)
            {
                if (string.Equals(c.Name.ToString(), t, StringComparison.OrdinalIgnoreCase))
                    return c;
            }
            return null;
        }

        /// <summary>The strength class of a name; a name that is no EN 338 / EN 14080 class gives C24, the program's default class.</summary>
        public StrengthClass GetStrengthClassFromText(string text)
        {
            StrengthClassInfo c = FindStrengthClass(text);
            return c != null ? c.Name : StrengthClass.C24;
        }
        public StrengthClass GetStrengthClass(string text) => GetStrengthClassFromText(text);
        public StrengthClass Find_Species_WOOD__TIMBER_ONLY_ACCORDING_TO_EN_338(string text) => GetStrengthClassFromText(text);

        #endregion

        #region Material and section

        /// <summary>
        /// Selects class, material, service class and duration and works out the factors; h and b
        /// set the size factor only (the section stays as set). False when the material may not be
        /// used in the service class for this duration (Table 3.1 has no kmod).
        /// </summary>
        public bool SelectMaterial(StrengthClass sc, MaterialType material, ClimateClass climate, LoadDuration duration, double h, double b)
        {
            CurrentClass = sc;
            CurrentMaterial = material;
            CurrentClimate = climate;
            CurrentDuration = duration;
            MaterialHeight = h;
            MaterialWidth = b;
            Calculate();
            return !double.IsNaN(m_kmod);
        }
        public bool SetMaterial(StrengthClass sc, MaterialType material, ClimateClass climate, LoadDuration duration, double b, double h) => SelectMaterial(sc, material, climate, duration, h, b);
        public bool Select_Wood_Species(StrengthClass sc, MaterialType material, ClimateClass climate, LoadDuration duration, double b, double h) => SelectMaterial(sc, material, climate, duration, h, b);

        /// <summary>As SelectMaterial, and the section becomes the rectangle h x b.</summary>
        public bool SetupSection(StrengthClass sc, MaterialType material, ClimateClass climate, LoadDuration duration, double h, double b)
        {
            SetRectangle(h, b);
            return SelectMaterial(sc, material, climate, duration, h, b);
        }
        public bool InitialGlue(StrengthClass sc, MaterialType material, ClimateClass climate, LoadDuration duration, double h, double b) => SetupSection(sc, material, climate, duration, h, b);
        public bool Initialize(StrengthClass sc, MaterialType material, ClimateClass climate, LoadDuration duration, double h, double b) => SetupSection(sc, material, climate, duration, h, b);
        public bool CheckSection(StrengthClass sc, MaterialType material, ClimateClass climate, LoadDuration duration, double h, double b) => SetupSection(sc, material, climate, duration, h, b);
        public bool Calculate(StrengthClass sc, MaterialType material, ClimateClass climate, LoadDuration duration, double h, double b) => SetupSection(sc, material, climate, duration, h, b);

        /// <summary>The section of a profile: its height and its width (equivalent width when not rectangular).</summary>
        public void SetSection(SectionData section)
        {
            m_section = section;
            double b = section.Shape == SectionShape.Rectangular ? section.Width : section.EquivalentWidth;
            SetRectangle(section.Height, b);
        }
        public void Add_Cross(SectionData section) => SetSection(section);

        /// <summary>Properties of the rectangle h x b; St Venant torsion constant and modulus for the shorter side.</summary>
        public void SetRectangle(double h, double b)
        {
            m_h = h;
            m_b = b;
            m_A = b * h;
            m_Iy = b * h * h * h / 12.0;
            m_Iz = h * b * b * b / 12.0;
            m_Wy = b * h * h / 6.0;
            m_Wz = h * b * b / 6.0;
            double lo = Math.Min(h, b), hi = Math.Max(h, b);
            m_Itor = hi > 0 ? hi * lo * lo * lo / 3.0 * (1.0 - 0.63 * lo / hi) : 0.0;
            m_Wtor = hi > 0 ? hi * lo * lo / (3.0 + 1.8 * lo / hi) : 0.0;
        }

        /// <summary>
        /// Size factor kh for depth (or width) d: solid timber with rho_k up to 700 kg/m³ 3.2(3)
        /// min((150/d)^0.2, 1.3); glulam 3.3(3) min((600/d)^0.1, 1.1); LVL 3.4(3) min((300/d)^0.12, 1.2); else 1.
        /// </summary>
        public double GetSizeFactor(double d)
        {
            if (d <= 0) return 1.0;
            switch (CurrentMaterial)
            {
                case MaterialType.SolidTimber:
                    if (ClassInfo.DensityChar > 700 || d >= 150) return 1.0;
                    return Math.Min(Math.Pow(150.0 / d, 0.2), 1.3);
                case MaterialType.GlulamTimber:
                    return d >= 600 ? 1.0 : Math.Min(Math.Pow(600.0 / d, 0.1), 1.1);
                case MaterialType.Lvl:
                    return d >= 300 ? 1.0 : Math.Min(Math.Pow(300.0 / d, 0.12), 1.2);
                default:
                    return 1.0;
            }
        }

        /// <summary>Works out kmod, kdef, gamma_M, kh and the design strengths of the current selection.</summary>
        public void Calculate()
        {
            GetKmodRange(CurrentMaterial, CurrentClimate, CurrentDuration, out m_kmod, out m_kmodMax);
            m_kdef = GetKdef(CurrentMaterial, CurrentClimate);
            m_gamaM = GetGammaM(CurrentMaterial);
            m_kh = GetSizeFactor(MaterialHeight);
            m_khz = GetSizeFactor(MaterialWidth);
            // 3.2(3) / 3.3(3): for tension the largest cross-section dimension.
            m_kht = GetSizeFactor(Math.Max(MaterialHeight, MaterialWidth));
            ElementResult r = DesignValues(CurrentDuration, 1.0, 1.0);
            m_fmyd = r.Fmd;
            m_fmzd = m_kmod * m_khz * Fmk / m_gamaM;
            m_ft0d = r.Ft0d;
            m_ft90d = r.Ft90d;
            m_fc0d = r.Fc0d;
            m_fc90d = r.Fc90d;
            m_fvd = r.Fvd;
        }
        public void PrepareTable() => Calculate();

        /// <summary>Works out the factors again and empties the check list (after a report has taken its checks).</summary>
        public void Get_Controller_OOP()
        {
            Calculate();
            Checks.Clear();
        }

        /// <summary>
        /// f_d = kmod kh f_k / gamma_M for one duration (kh for bending on h, for tension on the
        /// largest side), times ksys (6.6) when given; the shear strength times kcr (6.1.7(2)) when given.
        /// </summary>
        private ElementResult DesignValues(LoadDuration duration, double ksys, double kcr)
        {
            ElementResult r = new ElementResult();
            r.Duration = duration;
            GetKmodRange(CurrentMaterial, CurrentClimate, duration, out r.KmodMin, out r.KmodMax);
            double f = r.KmodMin * ksys / GetGammaM(CurrentMaterial);
            r.Fmd = f * m_kh * Fmk;
            r.Ft0d = f * m_kht * Ft0k;
            r.Ft90d = f * Ft90k;
            r.Fc0d = f * Fc0k;
            r.Fc90d = f * Fc90k;
            r.Fvd = r.KmodMin / GetGammaM(CurrentMaterial) * kcr * Fvk;
            return r;
        }

        /// <summary>
        /// Design strengths for every load-duration class (list index = LoadDuration value) of
        /// the given class, material, service class and section h x b. ksys and kcr multiply as in
        /// 6.6 and 6.1.7(2); 0 leaves them out. The engine keeps the given selection.
        /// </summary>
        public List<ElementResult> GetRows(StrengthClass sc, MaterialType material, ClimateClass climate, double h, double b, double ksys, double kcr)
        {
            SelectMaterial(sc, material, climate, CurrentDuration, h, b);
            List<ElementResult> rows = new List<ElementResult>();
            foreach (LoadDuration d in new[] { LoadDuration.Permanent, LoadDuration.LongTerm, LoadDuration.MediumTerm, LoadDuration.ShortTerm, LoadDuration.Instantaneous })
                rows.Add(DesignValues(d, ksys > 0 ? ksys : 1.0, kcr > 0 ? kcr : 1.0));
            return rows;
        }
        public List<ElementResult> ComputeResults(StrengthClass sc, MaterialType material, ClimateClass climate, double h, double b, double ksys, double kcr) => GetRows(sc, material, climate, h, b, ksys, kcr);
        public List<ElementResult> GetResults(StrengthClass sc, MaterialType material, ClimateClass climate, double h, double b, double ksys, double kcr) => GetRows(sc, material, climate, h, b, ksys, kcr);

        /// <summary>Empties the check list.</summary>
        public void Reset() => Checks.Clear();
        public void ResetResults() => Reset();
        public void ClearCalcs() => Reset();
        public void ClearChecks() => Reset();

        #endregion
    }
}
