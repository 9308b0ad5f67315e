using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.Serialization;
using UtlLibrary;
using EN1992Library;
using ConcreteDesign;

namespace GalveZo
{
	/// <summary>
	/// Punching-shear input for one column. Only the fields written in GetObjectData are saved, and
	/// Clone copies only those. Each key comes from StringTable and must match between
	/// GetObjectData and the restoring constructor.
	/// </summary>
	[Serializable]
	public class Module102 : ISerializable
	{
		private char diam_symbol = 'Ø';
		private char half_symbol = '½';
		private char third_symbol = '⅓';
		private char eighth_symbol = '⅛';
		private char quarter_symbol = '¼';
		private char arrow_up_symbol = '▲';
		private char arrow_down_symbol = '▼';
		private char arrow_symbol='→';

		public ColumnShape m_Doorsnedevorm;
		public ConcreteCover m_BetonRand;
		public ColumnHeadType m_TypeKolomkop;
		public int ColumnWidthY, ControlRadius1Y, ControlRadius2Y, ColumnLoadLengthY;
		public int ColumnWidthZ, ControlRadius1Z, ControlRadius2Z, ColumnLoadLengthZ;
		public int SlabHeight;
		public int SecondaryHeight;
		public int CoverDepth;
		public string m_wapy, ReinforcementLayoutZ;
		public int m_laag;

		public string m_betonkwaliteit;
		public string m_betonstaalsoort;

		public double m_alpha;

		public double ShearForce;
		public double DistributedLoad;
		public double EccentricityY, EccentricityZ;
		// Names the panel uses for the members above (saved keys are unchanged).
		public int m_cy { get { return ColumnWidthY; } set { ColumnWidthY = value; } }
		public int m_r1y { get { return ControlRadius1Y; } set { ControlRadius1Y = value; } }
		public int m_r2y { get { return ControlRadius2Y; } set { ControlRadius2Y = value; } }
		public int m_lhy { get { return ColumnLoadLengthY; } set { ColumnLoadLengthY = value; } }
		public int m_cz { get { return ColumnWidthZ; } set { ColumnWidthZ = value; } }
		public int m_r1z { get { return ControlRadius1Z; } set { ControlRadius1Z = value; } }
		public int m_r2z { get { return ControlRadius2Z; } set { ControlRadius2Z = value; } }
		public int m_lhz { get { return ColumnLoadLengthZ; } set { ColumnLoadLengthZ = value; } }
		public int m_h { get { return SlabHeight; } set { SlabHeight = value; } }
		public int m_hh { get { return SecondaryHeight; } set { SecondaryHeight = value; } }
		public int m_c { get { return CoverDepth; } set { CoverDepth = value; } }
		public string m_wapz { get { return ReinforcementLayoutZ; } set { ReinforcementLayoutZ = value; } }
		public double m_VEd { get { return ShearForce; } set { ShearForce = value; } }
		public double m_ey { get { return EccentricityY; } set { EccentricityY = value; } }
		public double m_ez { get { return EccentricityZ; } set { EccentricityZ = value; } }

		public bool m_bbeta;
		public double m_beta;
		public bool bOutput_Detailed_Results = true;
		public bool bOutput_Cross_Detailed_Results = true;

		private MainForm parent;

		public Material mat_conc = new Material();
		public Material mat_reinf = new Material();

		public SectionCalculator Calculator;
		public SectionCalculator.Section m_punching = new SectionCalculator.Section();

		public ResultSet Res;

		public Module102()
		{
			ResetToDefaults();
		}


		public Module102(SerializationInfo info, StreamingContext context)
		{
			// All-or-nothing: if any key here is missing or has the wrong type, every field is
			// reset to defaults, including those already read.
			try
			{
				m_Doorsnedevorm = (ColumnShape)info.GetValue(StringTable.GetString(205645), typeof(int));
				m_BetonRand = (ConcreteCover)info.GetValue(StringTable.GetString(205676), typeof(int));
				m_TypeKolomkop = (ColumnHeadType)info.GetValue(StringTable.GetString(205699), typeof(int));
				ColumnWidthY = (int)info.GetValue(StringTable.GetString(205728), typeof(int));
				ControlRadius1Y = (int)info.GetValue(StringTable.GetString(205737), typeof(int));
				ControlRadius2Y = (int)info.GetValue(StringTable.GetString(205748), typeof(int));
				ColumnLoadLengthY = (int)info.GetValue(StringTable.GetString(205759), typeof(int));
				ColumnWidthZ = (int)info.GetValue(StringTable.GetString(205770), typeof(int));
				ControlRadius1Z = (int)info.GetValue(StringTable.GetString(205779), typeof(int));
				ControlRadius2Z = (int)info.GetValue(StringTable.GetString(205790), typeof(int));
				ColumnLoadLengthZ = (int)info.GetValue(StringTable.GetString(205801), typeof(int));
				SlabHeight = (int)info.GetValue(StringTable.GetString(200255), typeof(int));
				SecondaryHeight = (int)info.GetValue(StringTable.GetString(205812), typeof(int));
				CoverDepth = (int)info.GetValue(StringTable.GetString(200818), typeof(int));
				m_betonkwaliteit = (string)info.GetValue(StringTable.GetString(200355), typeof(string));
				m_betonstaalsoort = (string)info.GetValue(StringTable.GetString(200388), typeof(string));
				m_wapy = (string)info.GetValue(StringTable.GetString(205836), typeof(string));
				ReinforcementLayoutZ = (string)info.GetValue(StringTable.GetString(205849), typeof(string));
				ShearForce = (double)info.GetValue(StringTable.GetString(205903), typeof(double));
				EccentricityY = (double)info.GetValue(StringTable.GetString(205925), typeof(double));
				EccentricityZ = (double)info.GetValue(StringTable.GetString(205934), typeof(double));
				m_laag = (int)info.GetValue(StringTable.GetString(205862), typeof(int));
			}
			catch
			{
				ResetToDefaults();
			}

			// Read on its own, so data without this key still loads. If the key is absent, the
			// current value is kept.
			try
			{
				DistributedLoad = (double)info.GetValue(StringTable.GetString(205914), typeof(double));
			}
			catch
			{
			}

			// When the key is absent, m_alpha keeps its current value: 90 after a reset, otherwise
			// 0.
			try
			{
				m_alpha = (double)info.GetValue(StringTable.GetString(205821), typeof(double));
			}
			catch
			{
			}

			// The pair falls back together, so m_bbeta and m_beta are never half restored.
			try
			{
				m_bbeta = (bool)info.GetValue(StringTable.GetString(205875), typeof(bool));
				m_beta = (double)info.GetValue(StringTable.GetString(205890), typeof(double));
			}
			catch
			{
				m_bbeta = false;
				m_beta = 1.0;
			}

			// Set last, because the reset path also assigns Res and this must hold in every case.
			Res = new ResultSet();
		}

		public void ResetToDefaults()
		{
 			Res = new ResultSet();

			m_Doorsnedevorm = ColumnShape.RECHTHOEKIG;
			m_BetonRand = ConcreteCover.MONOLIET;
			m_TypeKolomkop = ColumnHeadType.BINNENKOLOM;

			ColumnWidthY = 300;
			ControlRadius1Y = 250;
			ControlRadius2Y = 250;
			ColumnLoadLengthY = 250;

			ColumnWidthZ = 300;
			ControlRadius1Z = 250;
			ControlRadius2Z = 250;
			ColumnLoadLengthZ = 250;

			SlabHeight = 200;
			CoverDepth = 25;
			SecondaryHeight = 100;

			m_betonkwaliteit = "C30/37";
			m_betonstaalsoort = "S500 (A)";

			m_wapy = "7Ø10";
			ReinforcementLayoutZ = "7Ø10";
			m_laag = 0;

			m_alpha = 90.0;
			m_bbeta = false;
			m_beta = 1.0;
			ShearForce = 10.0;

			DistributedLoad = 0.0;
			EccentricityY=EccentricityZ = 0.0;
		}
      
		public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
		{
			info.AddValue(StringTable.GetString(205645), (int)m_Doorsnedevorm);
			info.AddValue(StringTable.GetString(205676), (int)m_BetonRand);
			info.AddValue(StringTable.GetString(205699), (int)m_TypeKolomkop);
			info.AddValue(StringTable.GetString(205728), ColumnWidthY);
			info.AddValue(StringTable.GetString(205737), ControlRadius1Y);
			info.AddValue(StringTable.GetString(205748), ControlRadius2Y);
			info.AddValue(StringTable.GetString(205759), ColumnLoadLengthY);
			info.AddValue(StringTable.GetString(205770), ColumnWidthZ);
			info.AddValue(StringTable.GetString(205779), ControlRadius1Z);
			info.AddValue(StringTable.GetString(205790), ControlRadius2Z);
			info.AddValue(StringTable.GetString(205801), ColumnLoadLengthZ);
			info.AddValue(StringTable.GetString(200255), SlabHeight);
			info.AddValue(StringTable.GetString(205812), SecondaryHeight);
			info.AddValue(StringTable.GetString(200818), CoverDepth);
			info.AddValue(StringTable.GetString(200355), m_betonkwaliteit);
			info.AddValue(StringTable.GetString(200388), m_betonstaalsoort);
			info.AddValue(StringTable.GetString(205821), m_alpha);
			info.AddValue(StringTable.GetString(205836), m_wapy);
			info.AddValue(StringTable.GetString(205849), ReinforcementLayoutZ);
			info.AddValue(StringTable.GetString(205862), m_laag);
			info.AddValue(StringTable.GetString(205875), m_bbeta);
			info.AddValue(StringTable.GetString(205890), m_beta);
			info.AddValue(StringTable.GetString(205903), ShearForce);
			info.AddValue(StringTable.GetString(205914), DistributedLoad);
			info.AddValue(StringTable.GetString(205925), EccentricityY);
			info.AddValue(StringTable.GetString(205934), EccentricityZ);
		}

		/// <summary>
		/// Round-trips through GetObjectData and the restoring constructor. Calculator, the
		/// materials, m_punching and the output flags are not carried over; the copy starts with
		/// fresh ones.
		/// </summary>
		public Module102 Clone()
		{
			SerializationInfo info = new SerializationInfo(typeof(Module102), new FormatterConverter());
			StreamingContext context = new StreamingContext(StreamingContextStates.Clone);
			GetObjectData(info, context);
			Module102 res = new Module102(info, context);
			return res;
		}

		/// <summary>
		/// bStaticCheck picks m_stresult over m_sresult. Every check with m_uc above zero also adds
		/// a warning that carries that value.
		/// </summary>
		private void OutputDetailedResults(bool bStaticCheck)
		{
			for (int i = 0; i < Calculator.Checks.Count; i++)
			{
				List<CalcResult> rr;
				if (bStaticCheck) rr = Calculator.Checks[i].m_stresult;
				else rr = Calculator.Checks[i].m_sresult;
				for (int k = 0; k < rr.Count; k++)
				{
					string msg=rr[k].m_msg;
					ResultInfo info = (ResultInfo)rr[k].m_info;

					Res.Messages.Add (new NamedKind(msg, info));
				}
				if (Calculator.Checks[i].m_uc > 0)
				{
					NamedValue _MessageResult = new NamedValue(Calculator.Checks[i].m_msg, Calculator.Checks[i].m_uc, (ResultInfo)Calculator.Checks[i].m_info);
					Res.Warnings.Add(_MessageResult);
				}
			}
			// The calculator's results are dropped here, so they must already be copied into Res.
			Calculator.DisposeResults ();
		}


		/// <summary>
		/// The enums are cast by their integer value, so each local enum must keep the same member
		/// order as its SectionCalculator counterpart.
		/// </summary>
		private void SetPunchingShearClassProperties()
		{
			m_punching.m_Doorsnedevorm = (SectionCalculator.ArcMode)m_Doorsnedevorm;
			m_punching.m_BetonRand = (SectionCalculator.OutlineKind)m_BetonRand;
			m_punching.m_TypeKolomkop = (SectionCalculator.Combination2)m_TypeKolomkop;
			m_punching.m_cy = ColumnWidthY;
			m_punching.m_r1y = ControlRadius1Y;
			m_punching.m_r2y = ControlRadius2Y;
			m_punching.m_lhy = ColumnLoadLengthY;
			m_punching.m_cz = ColumnWidthZ;
			m_punching.m_r1z = ControlRadius1Z;
			m_punching.m_r2z = ControlRadius2Z;
			m_punching.m_lhz = ColumnLoadLengthZ;
			m_punching.m_h = SlabHeight;
			m_punching.m_hh = SecondaryHeight;
			m_punching.m_c = CoverDepth;
			m_punching.m_betonkwaliteit = m_betonkwaliteit;
			m_punching.m_betonstaalsoort = m_betonstaalsoort;
			m_punching.m_wapy = m_wapy;
			m_punching.m_wapz = ReinforcementLayoutZ;
			m_punching.m_laag = m_laag;
			m_punching.m_alpha = m_alpha;
			m_punching.m_bbeta = m_bbeta;
			m_punching.m_beta = m_beta;
			m_punching.m_VEd = ShearForce;
			m_punching.m_qEd = DistributedLoad;
			m_punching.m_ey = EccentricityY;
			m_punching.m_ez = EccentricityZ;
		}

		public void Calculate()
		{
			// Without Res there is nowhere to put output, so nothing runs.
			if (Res == null) return;

			parent = AppConstants.MainForm;

			Res.Messages.Clear ();
			Res.Notes.Clear ();
			Res.Warnings.Clear ();

			// Created once and reused; Clear and Init below reset it on every run.
			if (Calculator == null) Calculator = new SectionCalculator(parent.translator, parent.Project.m_AnnexCode);

			mat_conc = mat_conc.Create (Material.MaterialType.Rolled, m_betonkwaliteit, 2.7, parent.Project.m_AnnexCode, false);
			// An empty steel grade is replaced by the default and written back to the field.
			if (m_betonstaalsoort.Length == 0) m_betonstaalsoort = CXMProblemData.sBetonstaalsoortEN1992;
			mat_reinf = mat_reinf.Create(Material.MaterialType.Welded, m_betonstaalsoort, parent.Project.m_AnnexCode);

			// m_punching must be filled before RunDesignCheck reads it.
			SetPunchingShearClassProperties();

			Calculator.Clear(true);
			Calculator.Init(parent.Project.m_AnnexCode);
			bool bStaticCheck=false;

			{
				double leng=Calculator.RunDesignCheck(m_punching);
				bStaticCheck=true;
				OutputDetailedResults(bStaticCheck);
			}
		}

		/// <summary>
		/// Reads tokens joined by '+'. "7 10" or "7Ø10" with a space or backslash becomes "7x10",
		/// giving 7 bars of diameter 10. "10-150" means diameter 10 at spacing 150, giving 1000/150
		/// = 6 bars. Tokens with neither x nor - are ignored.
		/// </summary>
		public List<ReinforcementBar> ParseBarSpacings(string sWaarden)
		{
			List<ReinforcementBar> Rebars = new List<ReinforcementBar>();
			string[] sTokens = sWaarden.Replace(diam_symbol.ToString(), "x").Replace (" ","x").Replace(DotNetHelper.Backslash,"x").Split(new char[] { '+' });
			for (int i = 0; i < sTokens.Length; i++)
			{
				if (sTokens[i].Contains("x"))
				{
					string[] swire = sTokens[i].Split(new char[] { 'x' });
					// Doubled separators give more than two parts, and the token is skipped.
					if (swire.Length != 2) continue;
					int n;
					if (int.TryParse(swire[0], out n))
					{
						int dia;
						if (int.TryParse(swire[1], out dia))
						{
							// A diameter outside 6..40 skips only this token.
							if (dia < 6 || dia > 40) continue;
							Rebars.Add (new ReinforcementBar(n, dia));
							continue;
						}
					}
					// A non-numeric count or diameter discards every bar already read and returns
					// an empty list.
					Rebars.Clear();
					break;
				}
				else if (sTokens[i].Contains("-"))
				{
					string[] swire = sTokens[i].Split(new char[] { '-' });
					if (swire.Length != 2) continue;
					int s;
					int dia;
					if (int.TryParse(swire[0], out dia))
					{
						if (int.TryParse (swire[1], out s))
						{
							// A spacing of 50 or less is rejected, which also rules out division
							// by zero.
							if (dia < 6 || dia > 40 || s <= 50) continue;

							// Integer division: 1000/300 = 3. Any spacing above 500 gives 1 and is
							// skipped.
							int n = 1000 / s;
							if (n <= 1) continue;
							Rebars.Add(new ReinforcementBar(n, dia));
							continue;
						}
					}
					Rebars.Clear();
					break;
				}
			}
			return Rebars;
		}

		
	}
}
