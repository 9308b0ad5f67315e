namespace ConcreteDesign
{
    /// <summary>
    /// Status of an EN 1992 check or report line (EN1992_CalcCheck.m_info, CalcResult.m_info).
    /// Callers cast it to ResultInfo, so the shared meanings keep ResultInfo's ordinals.
    /// </summary>
    public enum ChartErrorKind
    {
        None = 0, Ok = 1, Passed = 1, Error = 2, Failed = 2, Warning = 3, Info = 4,
        General = 6, Data = 7, Result = 8,
    }

    /// <summary>Kind of an EN 1992 check (EN1992_CalcCheck.m_art).</summary>
    public enum CheckKind { Calculation, Material, Custom }
}
