using ConcreteDesign;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;

namespace GalveZo
{
    [Serializable]
    public class Cons : ISerializable
    {
        public Double m_hcons = 0;
        public Double m_lcons = 0;
        public Double m_tcons = 0;
        public Double m_tconfl = 0;
        public Double m_bconfl = 0;
		public Double m_ae_consw = 0;
        public Double m_ae_consf = 0;

        public Cons()
        {       
        }

        public Cons(SerializationInfo info, StreamingContext ctxt)
        {
			try
			{
				m_hcons = (Double)info.GetValue("m_hcons", typeof(Double));
				m_lcons = (Double)info.GetValue("m_lcons", typeof(Double));
				m_tcons = (Double)info.GetValue("m_tcons", typeof(Double));
				m_tconfl = (Double)info.GetValue("m_tconfl", typeof(Double));
				m_bconfl = (Double)info.GetValue("m_bconfl", typeof(Double));
				m_ae_consw = (Double)info.GetValue("m_ae_consw", typeof(Double));
				m_ae_consf = (Double)info.GetValue("m_ae_consf", typeof(Double));
			}
			catch
			{
			}
        }

        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            info.AddValue("m_hcons", (Double)m_hcons);
            info.AddValue("m_lcons", (Double)m_lcons);
            info.AddValue("m_tcons", (Double)m_tcons);
            info.AddValue("m_tconfl", (Double)m_tconfl);
            info.AddValue("m_bconfl", (Double)m_bconfl);
            info.AddValue("m_ae_consw", (Double)m_ae_consw);
            info.AddValue("m_ae_consf", (Double)m_ae_consf);
		}

        //Maak deep copy van self
        public Cons Clone()
        {
            // Every field is a Double, so a memberwise copy shares nothing with the source.
            return (Cons)MemberwiseClone();
        }
    }//*****Einde Class Cons ********
}//******** Einde Namespace GalveZo


namespace GalveZo
{
    [Serializable]
    public class Ligger : ISerializable
    {
        public IProfile m_prof;

        public Double BeamLength;
        public ReinforcementType m_liggerversterking_onder;
        public ReinforcementType m_liggerversterking_boven;
        public String m_bout;
        public Double m_tplaat;
        public Double m_hplaat;
        public Double m_bplaat;
        public Double m_shor;
        public Double EdgeDistanceTop;
        public Double EdgeDistance;
        public Double Eccentricity;
        public Double Angle;
        public List<Double> BoltPitches;
        public Int32 m_nboutrijen;
        public Double WeldWeb = 0;
        public Double WeldFlange = 0;

        public Cons c_boven;
        public Cons c_onder;

        public Boolean m_bachterlegplaten = false;
        public Boolean m_bligger_versterking = false;

        public Double m_dbout;
        public Double m_dgat;
        public Double RootRadius;
        public Double TopHeight;
        public Double BottomHeight;
        public Double diam;
        public Double StressArea;
        public Double ShankArea;
        public Double m_p1_min;
        public Double m_p1_max;
        public Double m_e1_min;
        public Double m_e2_min;
        public Double EndRadius;
        public Boolean bBoutafstandenFout = false;

        Module203 module;

        public Ligger(Module203 _module)
        {
            module = _module;
            BoltPitches = new List<Double>();
            m_liggerversterking_onder = ReinforcementType.None;
            m_bligger_versterking = false;
            m_bout = AppConstants.DefaultBolt;
            m_nboutrijen = 2;
            BeamLength = 5000;
            c_boven = new Cons();
            c_onder = new Cons();
        }

		public Ligger(SerializationInfo info, StreamingContext ctxt)
		{
			// A key that fails to read leaves it and every later field at its default, BoltPitches
			// included, which would then be null.
			try
			{
				m_prof = (IProfile)info.GetValue("m_prof", typeof(IProfile));
				m_bout = (String)info.GetValue("m_bout", typeof(String));
				m_tplaat = (Double)info.GetValue("m_tplaat", typeof(Double));
				m_hplaat = (Double)info.GetValue("m_hplaat", typeof(Double));
				m_bplaat = (Double)info.GetValue("m_bplaat", typeof(Double));
				m_shor = (Double)info.GetValue("m_shor", typeof(Double));
				// The stored keys (m_u1, m_u, m_c, m_hoek, ...) differ from the field names;
				// renaming a key stops existing files from loading that value.
				EdgeDistanceTop = (Double)info.GetValue("m_u1", typeof(Double));
				EdgeDistance = (Double)info.GetValue("m_u", typeof(Double));
				BoltPitches = (List<Double>)info.GetValue("m_c", typeof(List<Double>));
				m_nboutrijen = (Int32)info.GetValue("m_nboutrijen", typeof(Int32));
				Angle = (Double)info.GetValue("m_hoek", typeof(Double));
				Eccentricity = (Double)info.GetValue("m_exc", typeof(Double));
				WeldWeb = (Double)info.GetValue("m_ae_w", typeof(Double));
				WeldFlange = (Double)info.GetValue("m_ae_f", typeof(Double));
				m_bachterlegplaten = (Boolean)info.GetValue("m_bachterlegplaten", typeof(Boolean));
				// The enum is written as Int32 and cast back here.
				m_liggerversterking_onder = (ReinforcementType)info.GetValue("m_liggerversterking_onder", typeof(Int32));
				m_liggerversterking_boven = (ReinforcementType)info.GetValue("m_liggerversterking_boven", typeof(Int32));
				c_boven = (Cons)info.GetValue("c_boven", typeof(Cons));
				c_onder = (Cons)info.GetValue("c_onder", typeof(Cons));
			}
			catch
			{
			}

			try
			{
				// Data without m_Lb falls back to 3000, not the 5000 of the normal constructor.
				BeamLength = (Double)info.GetValue("m_Lb", typeof(Double));
			}
			catch
			{
				BeamLength = 3 * 1000;
			}

			try
			{
				m_bligger_versterking = (Boolean)info.GetValue("m_bligger_versterking", typeof(Boolean));
			}
			catch
			{
				m_bligger_versterking = false;
			}
		}

        // Names the connection editor uses for the members below.
        public Double m_Lb { get { return BeamLength; } set { BeamLength = value; } }
        public Double m_u1 { get { return EdgeDistanceTop; } set { EdgeDistanceTop = value; } }
        public List<Double> m_c { get { return BoltPitches; } set { BoltPitches = value; } }
        public Double m_hoek { get { return Angle; } set { Angle = value; } }
        public Double m_ae_w { get { return WeldWeb; } set { WeldWeb = value; } }
        public Double m_ae_f { get { return WeldFlange; } set { WeldFlange = value; } }
        public void AttachTo(Module203 _module) { SetModule(_module); }
        public void SetModel(Module203 _module) { SetModule(_module); }
        public void ApplyModule(Module203 _module) { SetModule(_module); }
        public Double m_exc { get { return Eccentricity; } set { Eccentricity = value; } }
        public void UpdateGeometry() { ComputePlateHeight(); }
        public void RecalculateLayout() { Calculate(); }
        public void ResetDefaults() { Calculate(); }
        public void ResetConsoles() { ComputeBrackets(); }
        public void ApplyReinforcement() { Calculate(); }
        public void UpdateBoltRows() { ComputeBoltPitches(); }
        public void Validate() { ReadBoltData(); }

        public void SetModule(Module203 _module)
        {
            module = _module;
        }

        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            info.AddValue("m_prof", (IProfile)m_prof);
            info.AddValue("m_Lb", (Double)BeamLength);
            info.AddValue("m_liggerversterking_boven", (Int32)m_liggerversterking_boven);
            info.AddValue("m_liggerversterking_onder", (Int32)m_liggerversterking_onder);
            info.AddValue("m_bout", (String)m_bout);
            info.AddValue("m_tplaat", (Double)m_tplaat);
            info.AddValue("m_hplaat", (Double)m_hplaat);
            info.AddValue("m_bplaat", (Double)m_bplaat);
            info.AddValue("m_shor", (Double)m_shor);
            info.AddValue("m_u1", (Double)EdgeDistanceTop);
            info.AddValue("m_u", (Double)EdgeDistance);
            info.AddValue("m_c", (List<Double>)BoltPitches);
            info.AddValue("m_nboutrijen", (Int32)m_nboutrijen);
            info.AddValue("m_hoek", (Double)Angle);
            info.AddValue("m_exc", (Double)Eccentricity);
            info.AddValue("m_ae_w", (Double)WeldWeb);
            info.AddValue("m_ae_f", (Double)WeldFlange);
            info.AddValue("m_bachterlegplaten", (Boolean)m_bachterlegplaten);
            info.AddValue("m_bligger_versterking", (Boolean)m_bligger_versterking);
            info.AddValue("c_boven", (Cons)c_boven);
            info.AddValue("c_onder", (Cons)c_onder);
        }

        //Maak deep copy van self
        public Ligger Clone()
        {
            Ligger ligger;
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            Stream ms = new MemoryStream();
            try
            {
                bf.Serialize(ms, this);
                ms.Seek(0, SeekOrigin.Begin);

                // module is never serialized, so the copy has it null; call SetModule before
                // Calculate or ReadBoltData.
                ligger = (Ligger)bf.Deserialize(ms);
            }
            finally
            {
                if (ms != null)
                {
                    ms.Dispose();
                }
            }

            return ligger;
        }

        /// <summary>
        /// Order matters: the plate thickness feeds the maximum bolt pitch, and the plate height
        /// reads BoltPitches[0], so pitches must exist before the brackets.
        /// </summary>
        public void Calculate()
        {
            // Rounds roughly upward to whole millimetres; tf1 = 10.7 gives 0.46*10.7 + 0.5 = 5.42,
            // so 5.
            WeldFlange = Math.Round(0.46 * m_prof.m_tf1 + 0.5);
            WeldWeb = Math.Round(0.46 * m_prof.m_tw + 0.5);

			UpdatePlateThickness();

            ComputeBoltPitches();

			ComputeBrackets();

            m_shor = ComputeHorizontalSpacing();
            m_bplaat = m_shor + 2 * m_e2_min;
            m_bplaat = Math.Max(m_bplaat, (m_prof.m_b1 + module.m_prof_kolom.m_b1) / 2);
            // The +5 makes this round upward to 10 in most cases; 173 becomes 180.
            m_bplaat = Math.Round((m_bplaat + 5) / 10) * 10;

            EndRadius = (m_bplaat - m_shor) / 2; 
		}

		public void ReadBoltData()
		{
			module.ReadProfiles();

			Boolean b = module.m_en1993.GetBoltProperties(m_bout, out diam, out ShankArea, out StressArea);
			Boolean c = module.m_en1993.GetNutDimensions(m_bout, out RootRadius, out TopHeight, out BottomHeight);

			m_dbout = diam;
			// Hole clearance: +1 for 12, +2 up to 22, +3 above. M20 gives a 22 hole.
			if (diam == 12)
			{
				m_dgat = diam + 1;
			}
			else if (diam > 12 && diam <= 22)
			{
				m_dgat = diam + 2;
			}
			else
			{
				m_dgat = diam + 3;
			}

			m_e1_min = 1.2 * m_dgat;
			// Rounds up to 5. A 22 hole gives e1 = 26.4, so 30, and p1 = 48.4, so 50.
			m_e1_min = Math.Round((m_e1_min + 2.5) / 5) * 5;

			m_p1_min = 2.2 * m_dgat;
			m_p1_min = Math.Round((m_p1_min + 2.5) / 5) * 5;

			double temptage = Math.Min(m_tplaat, module.m_prof_kolom.m_tf1);
			// Uses the thinner of plate and column flange, so m_tplaat must be current first. The
			// result is capped at 200.
			m_p1_max = Math.Min(14 * temptage, 200);
		}

        public Double ComputeHorizontalSpacing()
        {
            // Takes the larger clearance of the column side and the beam side, rounded up to 10;
            // on both sides the nuts are those of this girder's bolts.
            // 2.828 is 2 * 1.414, one weld per side of the web.
            return Math.Round((Math.Max(module.m_prof_kolom.m_tw + 2 * module.m_prof_kolom.m_r2 + RootRadius, m_prof.m_tw + 2.828 * WeldWeb + RootRadius) + 5) / 10) * 10;
        }

		public Double ComputeMaxPlateWidth()
        {
            return Math.Round((Math.Min(module.m_prof_kolom.m_b1, m_bplaat) - 2 * m_e2_min - 5) / 10) * 10;
        }

        public void ComputeBoltPitches()
        {
			ReadBoltData();
			
			BoltPitches.Clear();
			// BoltPitches[0] is the edge-to-first-row distance. The rows add m_nboutrijen - 1
			// pitches and a closing p1_min, giving m_nboutrijen + 1 entries.
			BoltPitches.Add(m_e1_min);

			//bepaal u1
			Double temp2;
			// Candidate row positions from the beam top, in priority order. Only the first
			// m_nboutrijen are sorted and used, so the order of the Add calls decides which rows
			// win.
			List<Double> templol = new List<Double>();
			Int32 index1 = 0;
			Int32 index2 = 0;
			Int32 te = m_nboutrijen;
			if (module.m_type_kopplaat == CouplingType.Flush)
			{
				EdgeDistanceTop = m_prof.m_tf1 + 1.414 * WeldFlange + RootRadius / 2;
				if (Angle > 0 && module.m_bkolom_afschuinen && module.m_type_verbinding == JointType.OneSided ||
					Angle < 0 && module.m_type_verbinding == JointType.OneSided ||
					Angle < 0 && module.m_type_verbinding == JointType.TwoSided)
				{
					// Angle is in degrees. With tplaat 20, TopHeight 16 and 5 degrees, 36 * tan(5)
					// = 3.15 is added to the edge, and its round-up to 5 (5) to the first pitch.
					Double dh_ = Math.Abs((Math.Max(m_tplaat, module.m_prof_kolom.m_tf1) + TopHeight) * Math.Tan(Angle * Math.PI / 180));

					EdgeDistanceTop += dh_;

					dh_ = Math.Round((dh_ + 2.5) / 5) * 5;
					BoltPitches[0] += dh_;
				}
				EdgeDistanceTop = Math.Round((EdgeDistanceTop + 2.5) / 5) * 5;
				templol.Add(EdgeDistanceTop);

				temp2 = m_prof.m_h - m_prof.m_tf1 - 1.414 * WeldFlange - RootRadius / 2;
				// The -2.5 rounds down to 5 so the row stays inside the beam flange and weld.
				temp2 = Math.Round((temp2 - 2.5) / 5) * 5;
				templol.Add(temp2);
				index1 = 0;
				index2 = 1;
			}
			else if (module.m_type_kopplaat == CouplingType.Extended)
			{
				EdgeDistanceTop = 1.414 * WeldFlange + RootRadius / 2;
				EdgeDistanceTop = Math.Round((EdgeDistanceTop + 2.5) / 5) * 5;

				// Negative because the row sits above the top of the beam, on the extended part of
				// the plate.
				EdgeDistanceTop = -EdgeDistanceTop;
				templol.Add(EdgeDistanceTop);
				c_boven.m_hcons = -EdgeDistanceTop + m_e1_min;
				c_boven.m_lcons = 2 * c_boven.m_hcons;

				temp2 = m_prof.m_tf1 + 1.414 * WeldFlange + RootRadius / 2;
				temp2 = Math.Round((temp2 + 2.5) / 5) * 5;
				templol.Add(temp2);

				temp2 = m_prof.m_h - m_prof.m_tf1 - 1.414 * WeldFlange - RootRadius / 2;
				temp2 = Math.Round((temp2 - 2.5) / 5) * 5;
				templol.Add(temp2);

				index1 = 1;
				index2 = 2;
			}

			if (m_liggerversterking_onder == ReinforcementType.Haunch ||
				m_liggerversterking_onder == ReinforcementType.HaunchWithFlange)
			{
				temp2 = m_prof.m_h + c_onder.m_hcons / 2;
				temp2 = Math.Round(temp2 / 5) * 5;
				templol.Add(temp2);
			}

			//eerste stap bepalen
			temp2 = templol[index1] + m_p1_min;
			templol.Add(temp2);

			//bepaal maximale afstand
			Double temp3 = Math.Round(m_p1_max / 5 - 0.5) * 5;

			// Fills gaps wider than 1, 2 or 3 times p1_max with rows stepping up from the lower
			// row by temp3.
			if (templol[index2] - temp2 > 3 * m_p1_max)
			{
				temp2 = templol[index2] - temp3;
				temp2 = Math.Round(temp2 / 5) * 5;
				templol.Add(temp2);
				temp2 = temp2 - temp3;
				temp2 = Math.Round(temp2 / 5) * 5;
				templol.Add(temp2);
				temp2 = temp2 - temp3;
				temp2 = Math.Round(temp2 / 5) * 5;
				templol.Add(temp2);
			}
			else if (templol[index2] - temp2 > 2 * m_p1_max)
			{
				temp2 = templol[index2] - temp3;
				temp2 = Math.Round(temp2 / 5) * 5;
				templol.Add(temp2);
				temp2 = temp2 - temp3;
				temp2 = Math.Round(temp2 / 5) * 5;
				templol.Add(temp2);
			}
			else if (templol[index2] - temp2 > m_p1_max)
			{
				temp2 = templol[index2] - temp3;
				temp2 = Math.Round(temp2 / 5) * 5;
				templol.Add(temp2);
			}

			//bepaal c's
			temp2 = templol[index1] + m_p1_min;
			for (Int32 i = 0; i < 10; i++)
			{
				temp2 = temp2 + m_p1_min;
				temp2 = Math.Round(temp2 / 5) * 5;
				templol.Add(temp2);
			}

			//Sorteer lijst van klein naar hoog
			List<Double> templol2 = new List<Double>();
			// More rows than candidates throws; Flush yields at least 13 candidates.
			for (Int32 i = 0; i < m_nboutrijen; i++)
			{
				templol2.Add(templol[i]);
			}
			templol2.Sort();
			for (Int32 i = 1; i < m_nboutrijen; i++)
			{
				BoltPitches.Add(templol2[i] - templol2[i - 1]);
			}

			BoltPitches.Add(m_p1_min);

			if (te != m_nboutrijen)
			{
				AppConstants.MainForm.RefreshResults(false);
			}
        }

        public void UpdatePlateThickness()
        {
            //controle afmeting plaat
            Double tempsb11 = module.RoundPlateThickness(module.m_prof_kolom.m_tf1);
            m_tplaat = Math.Max(m_tplaat, tempsb11);
        }

        public void ComputeBrackets()
        {
            // Half the beam depth, rounded up to 5. h = 310 gives 155, so 160. Math.Round sends
            // exact halves to the even multiple.
            c_onder.m_hcons = m_prof.m_h / 2;
            c_onder.m_hcons = Math.Round((c_onder.m_hcons + 2.5) / 5) * 5;
            c_onder.m_lcons = 2 * c_onder.m_hcons;

            // The weld-to-row distance u (saved as m_u); the top row position m_u1 set by the
            // bolt layout is kept (negative above the flange of an extended plate).
            EdgeDistance = 1.414 * WeldFlange + RootRadius / 2;
            EdgeDistance = Math.Round((EdgeDistance + 2.5) / 5) * 5;
            c_boven.m_hcons = EdgeDistance + m_e1_min;
            c_boven.m_lcons = 2 * c_boven.m_hcons;

            c_onder.m_tcons = module.RoundPlateThickness(m_prof.m_tw);
            c_onder.m_tconfl = module.RoundPlateThickness(m_prof.m_tf1);
            c_onder.m_bconfl = m_prof.m_b1;
            // Rounds down to 10 apart from exact halves; b1 = 153 gives 150.
            c_onder.m_bconfl = Math.Round((c_onder.m_bconfl - 5) / 10) * 10;

            c_boven.m_tcons = module.RoundPlateThickness(m_prof.m_tw);
            c_boven.m_tconfl = module.RoundPlateThickness(m_prof.m_tf1);
            c_boven.m_bconfl = m_prof.m_b1;
            c_boven.m_bconfl = Math.Round((c_boven.m_bconfl - 5) / 10) * 10;

            ComputePlateHeight();
        }

        public void ComputePlateHeight()
        {
            Double temp2;

			if (m_liggerversterking_onder == ReinforcementType.Haunch)
			{
				// The beam depth is taken along the plate as h / cos(Angle). A negative
				// EdgeDistanceTop adds the extended part.
				temp2 = -EdgeDistanceTop + BoltPitches[0] + m_prof.m_h / Math.Cos(Angle * Math.PI / 180) + c_onder.m_hcons;
			}
			else if (m_liggerversterking_onder == ReinforcementType.HaunchWithFlange)
			{
				temp2 = -EdgeDistanceTop + BoltPitches[0] + m_prof.m_h / Math.Cos(Angle * Math.PI / 180) + c_onder.m_hcons + c_onder.m_tconfl + m_tplaat;
			}
			else
			{
				temp2 = -EdgeDistanceTop + BoltPitches[0] + m_prof.m_h + m_tplaat;
			}

			// Rounds up to 10, so 432 becomes 440.
			temp2 = Math.Round((temp2 + 5) / 10) * 10;
			m_hplaat = temp2;
        }
    }//*****Einde Class Ligger ********
}//******** Einde Namespace GalveZo
