using System;

namespace ConcreteDesign
{
    /// <summary>
    /// EN 1996-1-1 masonry values: unit strength fb, mortar strength fm, K, alpha and beta of
    /// 3.6.1.2 for fk = K fb^alpha fm^beta, the partial factor gamma_M (2.4.3) and the design
    /// strength fd = fk / gamma_M. The last computed values stay on the object: Wp (fk), Xp
    /// (E = KE fk, 3.7.2), Uitkraging (fd) and Ev (slenderness limit lambda_c of 6.1.2.2(2)).
    /// The index lists are the orders of the wall panels' pickers.
    /// </summary>
    public class MasonryFormulas
    {
        /// <summary>Mortar of the bed joints: general purpose, thin layer (0.5-3 mm), lightweight (800-1300 kg/m³).</summary>
        public enum JointGeometry { mortargeneral, mortarthin, mortarlight }

        /// <summary>Category of manufacturing control of the units (EN 1996-1-1 3.1.1).</summary>
        public enum StoneCategory { I, II }

        private enum UnitMaterial { Clay, CalciumSilicate, AggregateConcrete, AutoclavedAeratedConcrete, ManufacturedStone, NaturalStone }

        /// <summary>Normalised mean compressive strengths fb of the units (N/mm²), picker order.</summary>
        public readonly double[] StoneTypes = { 5, 7.5, 10, 12, 15, 16, 20, 25, 28, 30, 36, 40, 50 };

        /// <summary>Mortars: strength class fm (N/mm², EN 998-2 M class) and kind, picker order.</summary>
        public readonly double[] JointTypes = { 2.5, 5, 10, 15, 20, 10, 5 };
        private readonly JointGeometry[] jointKinds =
        {
            JointGeometry.mortargeneral, JointGeometry.mortargeneral, JointGeometry.mortargeneral, JointGeometry.mortargeneral,
            JointGeometry.mortargeneral, JointGeometry.mortarthin, JointGeometry.mortarlight,
        };

        /// <summary>Unit material and group (Table 3.1), picker order; the first two are clay.</summary>
        public readonly string[] Perforations =
        {
            "EN 771-1 G1", "EN 771-1 G2", "EN 771-2 G1", "EN 771-2 G2", "EN 771-3 G1", "EN 771-3 G2",
            "EN 771-4 G1", "EN 771-5 G1", "EN 771-6 G1",
        };
        private static readonly UnitMaterial[] perforationMaterial =
        {
            UnitMaterial.Clay, UnitMaterial.Clay, UnitMaterial.CalciumSilicate, UnitMaterial.CalciumSilicate,
            UnitMaterial.AggregateConcrete, UnitMaterial.AggregateConcrete, UnitMaterial.AutoclavedAeratedConcrete,
            UnitMaterial.ManufacturedStone, UnitMaterial.NaturalStone,
        };
        private static readonly int[] perforationGroup = { 1, 2, 1, 2, 1, 2, 1, 1, 1 };

        /// <summary>KE of 3.7.2(2) (E = KE fk) and lambda_c of 6.1.2.2(2), recommended values.</summary>
        public const double ModulusFactorKE = 1000.0;
        public const double SlendernessLimit = 15.0;

        public AnnexCode Annex;
        public double Wp, Xp, Uitkraging, Ev = SlendernessLimit;

        public void SetAnnexCode(AnnexCode annex) => Annex = annex;

        #region Names and lookups

        private static int Clamp(int index, int length) => Math.Max(0, Math.Min(index, length - 1));

        public string StoneTypeName(int index) => string.Format("fb {0}", StoneTypes[Clamp(index, StoneTypes.Length)]);
        public string GetStoneType(int index) => StoneTypeName(index);
        public string GetC3txt(int index) => StoneTypeName(index);

        /// <summary>The mortar as its EN 998-2 designation: M class and G, T or L.</summary>
        public string JointTypeName(int index)
        {
            int i = Clamp(index, JointTypes.Length);
            return string.Format("M{0} {1}", JointTypes[i], JointDetail(i));
        }
        public string GetJointType(int index) => JointTypeName(index);
        public string GetC4txt(int index) => JointTypeName(index);

        /// <summary>The kind letter of the mortar: G general purpose, T thin layer, L lightweight.</summary>
        public string JointDetail(int index)
        {
            switch (GetJointGeometry(index))
            {
                case JointGeometry.mortarthin: return "T";
                case JointGeometry.mortarlight: return "L";
                default: return "G";
            }
        }

        public JointGeometry GetJointGeometry(int index) => jointKinds[Clamp(index, jointKinds.Length)];
        public JointGeometry GetMortarType(int index) => GetJointGeometry(index);

        public string PerforationName(int index) => Perforations[Clamp(index, Perforations.Length)];
        public string GetPerforation(int index) => PerforationName(index);
        public string GetPerforationTxt(int index) => PerforationName(index);

        /// <summary>fb (N/mm²) of a unit name of StoneTypeName.</summary>
        public double GetStoneStrength(string stone)
        {
            for (int i = 0; i < StoneTypes.Length; i++)
                if (StoneTypeName(i) == stone) return StoneTypes[i];
            return double.NaN;
        }
        public double GetMasonryC3(string stone) => GetStoneStrength(stone);

        /// <summary>fm (N/mm²) of a mortar name of JointTypeName.</summary>
        public double GetJointStrength(string joint)
        {
            for (int i = 0; i < JointTypes.Length; i++)
                if (JointTypeName(i) == joint) return JointTypes[i];
            return double.NaN;
        }
        public double GetC4(string joint) => GetJointStrength(joint);

        private static int PerforationIndex(string perforation) => Array.IndexOf(new MasonryFormulas().Perforations, perforation);

        #endregion

        #region EN 1996-1-1 3.6.1.2

        /// <summary>
        /// K of Table 3.3 for the unit material and group and the mortar (NaN where the table
        /// gives none).
        /// </summary>
        public double GetFub(string perforation, JointGeometry mortar)
        {
            int i = PerforationIndex(perforation);
            if (i < 0) return double.NaN;
            int group = perforationGroup[i];
            switch (perforationMaterial[i])
            {
                case UnitMaterial.Clay:
                    if (mortar == JointGeometry.mortarthin) return group == 1 ? 0.75 : 0.70;
                    if (mortar == JointGeometry.mortarlight) return group == 1 ? 0.40 : 0.30;
                    return group == 1 ? 0.55 : 0.45;
                case UnitMaterial.CalciumSilicate:
                    if (mortar == JointGeometry.mortarlight) return double.NaN;
                    if (mortar == JointGeometry.mortarthin) return group == 1 ? 0.80 : 0.65;
                    return group == 1 ? 0.55 : 0.45;
                case UnitMaterial.AggregateConcrete:
                    if (mortar == JointGeometry.mortarthin) return group == 1 ? 0.80 : 0.76;
                    if (mortar == JointGeometry.mortarlight) return 0.45;
                    return group == 1 ? 0.55 : 0.52;
                case UnitMaterial.AutoclavedAeratedConcrete:
                    if (mortar == JointGeometry.mortarthin) return 0.80;
                    if (mortar == JointGeometry.mortarlight) return 0.45;
                    return 0.55;
                case UnitMaterial.ManufacturedStone:
                    if (mortar == JointGeometry.mortarlight) return double.NaN;
                    return mortar == JointGeometry.mortarthin ? 0.75 : 0.45;
                default:
                    return mortar == JointGeometry.mortargeneral ? 0.45 : double.NaN;
            }
        }
        public double GetMasonryC1(string perforation, JointGeometry mortar) => GetFub(perforation, mortar);

        /// <summary>
        /// Exponent alpha of fb: 0.7 with general purpose and lightweight mortar (3.2); with thin
        /// layer mortar 0.85 (3.3), but 0.7 for clay units of Group 2 and 3 (3.4).
        /// </summary>
        public double GetFwd(string perforation, JointGeometry mortar)
        {
            if (mortar != JointGeometry.mortarthin) return 0.7;
            int i = PerforationIndex(perforation);
            bool clayGroup23 = i >= 0 && perforationMaterial[i] == UnitMaterial.Clay && perforationGroup[i] > 1;
            return clayGroup23 ? 0.7 : 0.85;
        }
        public double GetMasonryC2x(string perforation, JointGeometry mortar) => GetFwd(perforation, mortar);

        /// <summary>Exponent beta of fm: 0.3 with general purpose and lightweight mortar (3.2), 0 with thin layer mortar (3.3, 3.4).</summary>
        public double GetFactor(string perforation, JointGeometry mortar) => mortar == JointGeometry.mortarthin ? 0.0 : 0.3;
        public double GetMasonryC2z(string perforation, JointGeometry mortar) => GetFactor(perforation, mortar);

        /// <summary>
        /// fk = K fb^alpha fm^beta (3.1), with fm not above 20 N/mm² nor 2 fb (3.6.1.2(1)).
        /// Keeps fk as Wp and E = KE fk as Xp.
        /// </summary>
        public double GetDesignStrength(double K, double fb, double fm, double alpha, double beta)
        {
            double fmUsed = Math.Min(fm, Math.Min(20.0, 2.0 * fb));
            double fk = K * Math.Pow(fb, alpha) * Math.Pow(fmUsed, beta);
            Wp = fk;
            Xp = ModulusFactorKE * fk;
            return fk;
        }
        public double GetMasonryTensileStrength(double K, double fb, double fm, double alpha, double beta) => GetDesignStrength(K, fb, fm, alpha, beta);

        #endregion

        #region EN 1996-1-1 2.4.3

        /// <summary>
        /// gamma_M of 2.4.3 (recommended values, class of execution 2): 1.7 for units of
        /// category I, 2.2 for category II; times K_FI of the consequence class (EN 1990 B3.3:
        /// 0.9 / 1.0 / 1.1) as the differentiation of the resistance side.
        /// </summary>
        public double GetGammaM(StoneCategory category, AnnexCodeProvider.ConsequenceClass consequence)
        {
            double gamma = category == StoneCategory.I ? 1.7 : 2.2;
            double kfi = consequence == AnnexCodeProvider.ConsequenceClass.CC1 ? 0.9 : (consequence == AnnexCodeProvider.ConsequenceClass.CC3 ? 1.1 : 1.0);
            return gamma * kfi;
        }

        /// <summary>eta = 1 / gamma_M, the factor from characteristic to design strength.</summary>
        public double GetReductionFactor(StoneCategory category, AnnexCodeProvider.ConsequenceClass consequence) => 1.0 / GetGammaM(category, consequence);
        public double GetWallC5(StoneCategory category, AnnexCodeProvider.ConsequenceClass consequence) => GetReductionFactor(category, consequence);

        /// <summary>fd = eta fk; kept as Uitkraging (the design strength the wall check uses).</summary>
        public double GetModifiedStrength(double fk, double eta)
        {
            Uitkraging = fk * eta;
            return Uitkraging;
        }
        public double GetMasonryDT(double fk, double eta) => GetModifiedStrength(fk, eta);

        #endregion
    }
}
