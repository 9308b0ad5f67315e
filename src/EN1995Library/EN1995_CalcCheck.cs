using System;
using System.Collections.Generic;
using ConcreteDesign;

namespace EN1995Library
{
    /// <summary>
    /// Kind of an EN 1995-1-1 verification (EN1995_CalcCheck.m_art), in the order of the clauses
    /// of section 6; reports sort and head their blocks by it (MainForm.GetDisplayName, where the
    /// kinds are called Section01..Section12). Niets (None, EC_NONE_CALC) is a block without a
    /// heading. The order is the report order.
    /// </summary>
    public enum EnumEN1995Art
    {
        Niets,
        /// <summary>6.1.2 tension parallel to the grain.</summary>
        Tension,
        /// <summary>6.1.3 tension perpendicular to the grain.</summary>
        Tension90,
        /// <summary>6.1.4 compression parallel to the grain.</summary>
        Compression,
        /// <summary>6.1.5 compression perpendicular to the grain.</summary>
        Compression90,
        /// <summary>6.1.6 bending.</summary>
        Bending,
        /// <summary>6.1.7 shear.</summary>
        Shear,
        /// <summary>6.1.8 torsion.</summary>
        Torsion,
        /// <summary>6.2.2 compression at an angle to the grain.</summary>
        CompressionAngle,
        /// <summary>6.2.3 combined bending and axial tension.</summary>
        BendingTension,
        /// <summary>6.2.4 combined bending and axial compression.</summary>
        BendingCompression,
        /// <summary>6.3.2 columns.</summary>
        ColumnBuckling,
        /// <summary>6.3.3 lateral torsional buckling of beams.</summary>
        LateralTorsionalBuckling,
        None = Niets, EC_NONE_CALC = Niets,
        Section01 = Tension, Section02 = Tension90, Section03 = Compression, Section04 = Compression90,
        Section05 = Bending, Section06 = Shear, Section07 = Torsion, Section08 = CompressionAngle,
        Section09 = BendingTension, Section10 = BendingCompression, Section11 = ColumnBuckling, Section12 = LateralTorsionalBuckling,
    }

    /// <summary>One line of an EN 1995 check report: the text and its status.</summary>
    [Serializable]
    public class CalcResult
    {
        public string m_msg;
        public ResultInfo m_info;

        public CalcResult(string msg, ResultInfo info)
        {
            m_msg = msg;
            m_info = info;
        }
    }

    /// <summary>
    /// One EN 1995 verification as a report block: headline (m_msg), unity check (m_uc), status
    /// (m_info) and kind (m_art). Plain lines go to the detailed list m_stresult only; result and
    /// message lines, and lines given a status, go to both m_stresult and the short list m_sresult.
    /// </summary>
    [Serializable]
    public class EN1995_CalcCheck
    {
        public string m_msg = "";
        public double m_uc;
        public ResultInfo m_info = ResultInfo.Default;
        public EnumEN1995Art m_art = EnumEN1995Art.Niets;
        public List<CalcResult> m_stresult = new List<CalcResult>();
        public List<CalcResult> m_sresult = new List<CalcResult>();

        public EN1995_CalcCheck()
        {
        }

        public EN1995_CalcCheck(EnumEN1995Art art, string msg)
        {
            m_art = art;
            m_msg = msg;
        }

        /// <summary>A detailed line; with a status other than Default it is a verdict and goes to both lists.</summary>
        public void AddLine(string text, ResultInfo info)
        {
            m_stresult.Add(new CalcResult(text, info));
            if (info != ResultInfo.Default)
                m_sresult.Add(new CalcResult(text, info));
        }
        public void AddLine(string text) => AddLine(text, ResultInfo.Default);

        /// <summary>A result line: in the detailed and in the short list.</summary>
        public void Add_Result(string text, ResultInfo info)
        {
            m_stresult.Add(new CalcResult(text, info));
            m_sresult.Add(new CalcResult(text, info));
        }
        public void Add_Result(string text) => Add_Result(text, ResultInfo.Default);
        public void AddMessage(string text) => Add_Result(text, ResultInfo.Default);
        public void AddMessage(string text, ResultInfo info) => Add_Result(text, info);

        /// <summary>Sets the unity check and the verdict that follows from it (above 1 fails).</summary>
        public void SetUnityCheck(double uc)
        {
            m_uc = uc;
            m_info = uc > 1.0 ? ResultInfo.Fail : ResultInfo.Pass;
        }

        /// <summary>A copy with its own line lists (the engine reuses and clears its checks).</summary>
        public object DeepCopy()
        {
            EN1995_CalcCheck copy = (EN1995_CalcCheck)MemberwiseClone();
            copy.m_stresult = new List<CalcResult>();
            copy.m_sresult = new List<CalcResult>();
            foreach (CalcResult r in m_stresult) copy.m_stresult.Add(new CalcResult(r.m_msg, r.m_info));
            foreach (CalcResult r in m_sresult) copy.m_sresult.Add(new CalcResult(r.m_msg, r.m_info));
            return copy;
        }
        public object DeepClone() => DeepCopy();
    }
}
