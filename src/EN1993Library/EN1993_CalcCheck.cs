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
		/// <summary>Kind of a check that holds only the user's own text lines (no heading).</summary>
		public enum Soort { uitsluitend_gebruikerstekst, berekening }

		/// <summary>Kind of a check pack: Norm packs carry no heading.</summary>
		public enum ArtType { Norm, Pen, Pen_Plaat }

		public string m_msg;
		public ResultInfo m_info;

		public CalcResult(string msg, ResultInfo info)
		{
			m_msg = msg;
			m_info = info;
		}
	}

	/// <summary>Kinds of the member checks of the engine (EN 1993-1-1 clause 6).</summary>
	public enum e_checks_item_art
	{
		e_info,
		e_material,
		e_classification,
		e_cross_section,
		e_shear,
		e_flexural_buckling,
		e_lateral_torsional_buckling,
		e_interaction,
		e_bolt_spacing,
		e_bolt_shear,
		e_bolt_bearing,
		e_net_section,
		e_weld,
		e_T_stub_alpha,
	}

	/// <summary>Cross-section class of a classified section (EN 1993-1-1 Table 5.2).</summary>
	public enum eStressType { cls0, cls1, cls2, cls3, cls4 }

	/// <summary>Kind of a unity check; NONE is a check without a heading.</summary>
	public enum UNITY_TYPE { NONE, STRENGTH, STABILITY, CONNECTION }

	/// <summary>Kind of a masonry check; empty is a check without a heading.</summary>
	public enum ccArt { empty, masonry_wall }

	/// <summary>Article a check verifies; None is a check without a heading.</summary>
	public enum EurocodeArticle { None, EN_1993_1_1_6_2, EN_1993_1_1_6_3 }

	/// <summary>
	/// Kind (m_art) of a check record. The modules compare it with the kind enums of their own
	/// families (e_checks_item_art, eStressType, UNITY_TYPE, ccArt, EurocodeArticle,
	/// CalcResult.Soort/ArtType, K.CALC_PROGRESS). The default, set on records the modules make
	/// themselves, equals the 0 member of every family (their "no heading" kinds).
	/// </summary>
	[Serializable]
	public struct CheckArt : IEquatable<CheckArt>
	{
		private readonly Enum kind;

		public CheckArt(Enum kind)
		{
			this.kind = kind;
		}

		/// <summary>The kind as an enum value; e_info for the default.</summary>
		public Enum Value => kind ?? e_checks_item_art.e_info;

		public bool Equals(CheckArt other)
		{
			int a = kind == null ? 0 : Convert.ToInt32(kind);
			int b = other.kind == null ? 0 : Convert.ToInt32(other.kind);
			if (a != b) return false;
			return kind == null || other.kind == null || kind.GetType() == other.kind.GetType();
		}

		public override bool Equals(object obj) => obj is CheckArt && Equals((CheckArt)obj);
		public override int GetHashCode() => kind == null ? 0 : Convert.ToInt32(kind);
		public override string ToString() => Value.ToString();

		public static bool operator ==(CheckArt a, CheckArt b) => a.Equals(b);
		public static bool operator !=(CheckArt a, CheckArt b) => !a.Equals(b);

		public static implicit operator Enum(CheckArt a) => a.Value;
		public static implicit operator CheckArt(e_checks_item_art k) => new CheckArt(k);
		public static implicit operator CheckArt(eStressType k) => new CheckArt(k);
		public static implicit operator CheckArt(UNITY_TYPE k) => new CheckArt(k);
		public static implicit operator CheckArt(ccArt k) => new CheckArt(k);
		public static implicit operator CheckArt(EurocodeArticle k) => new CheckArt(k);
		public static implicit operator CheckArt(CalcResult.Soort k) => new CheckArt(k);
		public static implicit operator CheckArt(CalcResult.ArtType k) => new CheckArt(k);
		public static implicit operator CheckArt(K.CALC_PROGRESS k) => new CheckArt(k);
	}

	/// <summary>
	/// One EN 1993 check: its report lines, unity check (m_uc), verdict (m_info), headline
	/// (m_msg) and kind (m_art). m_stresult holds every line (detailed report), m_sresult the
	/// result lines only (short report).
	/// </summary>
	[Serializable]
	public class EN1993_CalcCheck
	{
		public double m_uc;
		public string m_msg = "";
		public ResultInfo m_info = ResultInfo.Default;
		public CheckArt m_art;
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
		public void AddLine(string s, ResultInfo info = ResultInfo.Default)
		{
			m_stresult.Add(new CalcResult(s, info));
		}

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
