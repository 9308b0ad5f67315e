using System;
using System.Collections.Generic;
using ConcreteDesign;

namespace EN1993Library
{
	/// <summary>
	/// One line of a check report: the text and its status.
	/// </summary>
	[Serializable]
	public class CalcResult
	{
		/// <summary>Check kinds: a check of the user's own text lines only (no heading).</summary>
		public static class Soort
		{
			public const ElementKind uitsluitend_gebruikerstekst = ElementKind.None;
		}

		/// <summary>Check kinds: a plain norm check pack (no heading).</summary>
		public static class ArtType
		{
			public const ElementKind Norm = ElementKind.None;
		}

		public string m_msg;
		public ResultInfo m_info;

		public CalcResult(string msg, ResultInfo info)
		{
			m_msg = msg;
			m_info = info;
		}
	}

	// The check kind (m_art) of a record is an ElementKind, named by MainForm.GetDisplayName. The
	// modules name its "no heading" kind (ElementKind.None) each in their own way:
	public static class e_checks_item_art { public const ElementKind e_info = ElementKind.None; }
	public static class eStressType { public const ElementKind cls3 = ElementKind.None; }
	public static class UNITY_TYPE { public const ElementKind NONE = ElementKind.None; }
	public static class ccArt { public const ElementKind empty = ElementKind.None; }
	public static class EurocodeArticle { public const ElementKind None = ElementKind.None; }

	/// <summary>
	/// One EN 1993 check: its report lines, unity check (m_uc), verdict (m_info), headline
	/// (m_msg) and kind (m_art, whose heading MainForm.GetDisplayName gives). m_stresult holds
	/// every line (detailed report), m_sresult the result lines only (short report).
	/// </summary>
	[Serializable]
	public class EN1993_CalcCheck
	{
		public double m_uc;
		public string m_msg = "";
		public ResultInfo m_info = ResultInfo.Default;
		public ElementKind m_art = ElementKind.None;
		public List<CalcResult> m_sresult = new List<CalcResult>();
		public List<CalcResult> m_stresult = new List<CalcResult>();

		/// <summary>Starts the record again under the given name.</summary>
		public void BeginCalc(string name)
		{
			m_sresult.Clear();
			m_stresult.Clear();
			m_uc = 0;
			m_msg = name;
			m_info = ResultInfo.Default;
		}

		/// <summary>A derivation line: detailed report only.</summary>
		public void AddLine(string s)
		{
			m_stresult.Add(new CalcResult(s, ResultInfo.Default));
		}

		/// <summary>A line with a verdict: detailed and short report.</summary>
		public void AddLine(string s, ResultInfo info) => AddResult(s, info);

		/// <summary>A result line: detailed and short report.</summary>
		public void AddResult(string s, ResultInfo info = ResultInfo.Default)
		{
			m_stresult.Add(new CalcResult(s, info));
			m_sresult.Add(new CalcResult(s, info));
		}

		public void addMessage(string s, ResultInfo info = ResultInfo.Default) => AddResult(s, info);
		public void NewLine(string s) => AddLine(s);
		public void AddText(string s) => AddLine(s);

		/// <summary>Raises the unity check to uc and sets the verdict and headline from it.</summary>
		public void SetUnity(double uc, string msg)
		{
			if (uc >= m_uc)
			{
				m_uc = uc;
				m_msg = msg;
			}
			m_info = m_uc > 1.0 ? ResultInfo.Fail : ResultInfo.Pass;
		}
	}
}
