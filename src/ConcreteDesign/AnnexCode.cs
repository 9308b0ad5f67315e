using System;

namespace ConcreteDesign
{
    /// <summary>
    /// National Annex the Eurocode checks follow (Project.m_AnnexCode). Saved as int: Category1
    /// (0) is the generic annex that the code also calls Cap4_generiek; SectionCalculator tests
    /// Duration == 0 for it.
    /// </summary>
    public enum AnnexCode
    {
        Category1, Category2, Category3, Category4, Category5, Category6, Category7, Category8,
        Polish,
        Cap4_generiek = Category1, NL = Category1,
    }

    /// <summary>
    /// EN 1990 Annex A1 factors for the annex and consequence class of a project: partial load
    /// factors (Table A1.2(B) with K_FI of B3.3) and combination factors psi (Table A1.1).
    /// </summary>
    public class AnnexCodeProvider
    {
        /// <summary>Consequence class (EN 1990 B3.1); saved as int, the positions of the picker.</summary>
        public enum ConsequenceClass { CC1, CC2, CC3, Default = CC2 }

        /// <summary>Edition of the national annex the factors are taken from; saved as int.</summary>
        public enum Nen8700Class { NB1990, NB2007, NB2015, NB2016, NB2021, Default = NB1990, M_nee = NB1990 }

        public AnnexCode Annex;

        public AnnexCodeProvider(object owner, AnnexCode annex)
        {
            Annex = annex;
        }

        /// <summary>
        /// gammaG for expression 6.10a and 6.10b, gammaG favourable and gammaQ: 1.35, 1.20, 0.90
        /// and 1.50 times K_FI (0.9 / 1.0 / 1.1 for CC1 / CC2 / CC3), rounded as the annex tables
        /// give them (CC1: 1.22 / 1.08 / 1.35, CC3: 1.50 / 1.30 / 1.65).
        /// </summary>
        public void GetLoadFactors(ConsequenceClass cc, Nen8700Class edition, out double gammaG610a, out double gammaG610b, out double gammaGfav, out double gammaQ)
        {
            // Rows CC1, CC2, CC3: 1.35, 1.20 and 1.50 times K_FI = 0.9 / 1.0 / 1.1, as tabulated.
            int row = (int)cc;
            gammaG610a = new[] { 1.22, 1.35, 1.50 }[row];
            gammaG610b = new[] { 1.08, 1.20, 1.30 }[row];
            gammaGfav = 0.9;
            gammaQ = new[] { 1.35, 1.50, 1.65 }[row];
        }
        public void GetSafetyRationFactors(ConsequenceClass cc, Nen8700Class edition, out double gammaG610a, out double gammaG610b, out double gammaGfav, out double gammaQ)
            => GetLoadFactors(cc, edition, out gammaG610a, out gammaG610b, out gammaGfav, out gammaQ);
        public void CalculateGammas(ConsequenceClass cc, Nen8700Class edition, out double gammaG610a, out double gammaG610b, out double gammaGfav, out double gammaQ)
            => GetLoadFactors(cc, edition, out gammaG610a, out gammaG610b, out gammaGfav, out gammaQ);
        public void GetCombinationFactors(ConsequenceClass cc, Nen8700Class edition, out double gammaG610a, out double gammaG610b, out double gammaGfav, out double gammaQ)
            => GetLoadFactors(cc, edition, out gammaG610a, out gammaG610b, out gammaGfav, out gammaQ);

        /// <summary>
        /// Load factors of the permanent and the variable case in the two fundamental combinations:
        /// gammaG of 6.10a, gammaG of 6.10b, gammaQ, and gammaQ again as the factor the
        /// accompanying variable case takes (its psi0 is held by the case itself).
        /// </summary>
        public void GetCodeBasedFactors(ConsequenceClass cc, Nen8700Class edition, out double gammaG610a, out double gammaG610b, out double gammaQ, out double gammaQAccompanying)
        {
            double fav;
            GetLoadFactors(cc, edition, out gammaG610a, out gammaG610b, out fav, out gammaQ);
            gammaQAccompanying = gammaQ;
        }

        /// <summary>
        /// Factors a new combination gives its cases: 6.10a gammaG, 6.10b gammaG (permanent
        /// cases), gammaG favourable and gammaQ (variable cases).
        /// </summary>
        public void GetPsiFactors(ConsequenceClass cc, Nen8700Class edition, out double gammaG610a, out double gammaG610b, out double gammaGfav, out double gammaQ)
            => GetLoadFactors(cc, edition, out gammaG610a, out gammaG610b, out gammaGfav, out gammaQ);

        /// <summary>
        /// psi0, psi1, psi2 of EN 1990 Table A1.1 for the kind of load: roofs (category H) 0 / 0 / 0,
        /// temperature 0.6 / 0.5 / 0, other imposed loads (category A/B) 0.7 / 0.5 / 0.3.
        /// </summary>
        public void GetCombinationFactors(LoadType2 loadType, out double psi0, out double psi1, out double psi2)
        {
            switch (loadType)
            {
                case LoadType2.Roof:
                    psi0 = 0.0; psi1 = 0.0; psi2 = 0.0; break;
                case LoadType2.Temperature:
                    psi0 = 0.6; psi1 = 0.5; psi2 = 0.0; break;
                default:
                    psi0 = 0.7; psi1 = 0.5; psi2 = 0.3; break;
            }
        }
        public void GetDesignFactors(LoadType2 loadType, out double psi0, out double psi1, out double psi2)
            => GetCombinationFactors(loadType, out psi0, out psi1, out psi2);

        public string GetClassDescription(ConsequenceClass cc) => cc.ToString();
        public string GetNormDescription(Nen8700Class edition) => edition.ToString();
    }
}
