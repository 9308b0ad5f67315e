namespace GalveZo
{
    /// <summary>Defaults of the problem data: the reinforcing steel grade of EN 1992.</summary>
    internal static class CXMProblemData
    {
        public const string sBetonstaalsoortEN1992 = "B500B";
    }

    /// <summary>Path and text helpers.</summary>
    internal static class DotNetHelper
    {
        public const string Backslash = "\\";
    }

    /// <summary>Keys shared by the calculation library: the saved profile of a module.</summary>
    internal static class CalctLib
    {
        public const string ProfileString = "m_prof";
    }
}
