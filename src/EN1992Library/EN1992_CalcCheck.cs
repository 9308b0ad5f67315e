using System;
using System.Collections.Generic;
using ConcreteDesign;

namespace EN1992Library
{
    /// <summary>
    /// One line of an EN 1992 check report: the text and its status.
    /// </summary>
    [Serializable]
    public class CalcResult
    {
        public string m_msg;
        public ChartErrorKind m_info;

        public CalcResult(string msg, ChartErrorKind info)
        {
            m_msg = msg;
            m_info = info;
        }
    }

    /// <summary>
    /// One EN 1992 verification as a report block: headline (m_msg), unity check (m_uc), status
    /// (m_info) and kind (m_art). Lines are kept only while recording: detailed lines in
    /// m_stresult, result and message lines in both m_stresult and the short list m_sresult.
    /// </summary>
    [Serializable]
    public class EN1992_CalcCheck
    {
        public string m_msg = "";
        public double m_uc;
        public ChartErrorKind m_info = ChartErrorKind.None;
        public CheckKind m_art = CheckKind.Calculation;
        public List<CalcResult> m_stresult = new List<CalcResult>();
        public List<CalcResult> m_sresult = new List<CalcResult>();
        private bool recording;

        public EN1992_CalcCheck(bool record)
        {
            recording = record;
        }

        /// <summary>Clears the lines and sets whether detailed lines are kept.</summary>
        public void Init(bool record)
        {
            m_stresult.Clear();
            m_sresult.Clear();
            m_msg = "";
            m_uc = 0d;
            m_info = ChartErrorKind.None;
            recording = record;
        }
        public void Initialize(bool record) => Init(record);

        /// <summary>Switches the keeping of detailed lines on or off (off during iterations).</summary>
        public void SetRecording(bool record)
        {
            recording = record;
        }

        /// <summary>A detailed calculation line, kept only while recording.</summary>
        public void AddLine(string text, ChartErrorKind info)
        {
            if (recording) m_stresult.Add(new CalcResult(text, info));
        }
        public void AddLine(string text) => AddLine(text, ChartErrorKind.None);
        public void Addlines(string text) => AddLine(text, ChartErrorKind.None);
        public void AppendLine(string text) => AddLine(text, ChartErrorKind.None);
        public void AppendLine(string text, ChartErrorKind info) => AddLine(text, info);
        public void AddText(string text) => AddLine(text, ChartErrorKind.None);
        public void AppendNote(string text) => AddLine(text, ChartErrorKind.None);

        /// <summary>A result line: in the detailed and the short list, while recording.</summary>
        public void AddResultLine(string text, ChartErrorKind info)
        {
            if (!recording) return;
            m_stresult.Add(new CalcResult(text, info));
            m_sresult.Add(new CalcResult(text, info));
        }
        public void AddResultLine(string text) => AddResultLine(text, ChartErrorKind.None);
        public void AddResult(string text) => AddResultLine(text, ChartErrorKind.None);
        public void AddMessage(string text) => AddResultLine(text, ChartErrorKind.None);
        public void AddMessage(string text, ChartErrorKind info) => AddResultLine(text, info);

        /// <summary>Sets the verdict of the check and adds it as a result line.</summary>
        public void SetResult(string text, ChartErrorKind info)
        {
            m_msg = text;
            m_info = info;
            AddResultLine(text, info);
        }

        /// <summary>Marks this check as a free calculation (e.g. creep) with the given headline.</summary>
        public void CheckCustomCalc(string title)
        {
            m_art = CheckKind.Custom;
            m_msg = title;
            recording = true;
        }
    }
}
