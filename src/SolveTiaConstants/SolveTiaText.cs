namespace SolveTiaConstants
{
    /// <summary>Shared text lookups of the constants library (m_Varia: the general texts).</summary>
    public static class SolveTiaText
    {
        public static ConcreteDesign.LanguageStrings m_Varia = new ConcreteDesign.LanguageStrings();
    }
}
