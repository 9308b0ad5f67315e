using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using ConcreteDesign;

namespace GalveZo
{
    [Serializable]
    public class LiggerD : ISerializable
    {
        public IProfile m_prof;
        public string m_bout;

        public double m_tplaat;
        public double m_hplaat;
        public double m_bplaat;
        public double m_shor;

        public double ShearEdgeDistance;
        public List<double> BoltSpacings;

        public int m_nboutrijen;
        public double WebWeldSize;
        public double FlangeWeldSize;

        public double m_spleet;

        public double m_dbout;
        public double m_dgat;
        public double StraightDepth;
        public double SectionHeight;
        public double InnerHeight;
        public double diam;
        public double TensileStressArea;
        public double BoltArea;

        public double m_p1_min;
        public double m_p1_max;
        public double m_e1_min;
        public double m_e2_min;

        public double SideMargin;

        public bool bBoutafstandenFout;

        /// <summary>
        /// Not serialized; set again through SetModule after deserializing or copying.
        /// </summary>
        Module210 module; // back reference

        public LiggerD(Module210 _module)
        {
            this.module = _module;
            BoltSpacings = new List<double>();
            m_bout = "M12";
            m_nboutrijen = 3;
            m_spleet = 10;
        }

        /// <summary>
        /// Restores only the keys that GetObjectData writes, so the key names must stay in step
        /// with it. module is not restored and must be set through SetModule before any
        /// computation. If a key is missing, that field and every later one keep their defaults, so
        /// BoltSpacings can stay null.
        /// </summary>
        public LiggerD(SerializationInfo info, StreamingContext ctxt)
        {
            try
            {
                m_prof = (IProfile)info.GetValue("m_prof", typeof(IProfile));
                m_bout = (string)info.GetValue("m_bout", typeof(string));

                m_tplaat = (double)info.GetValue("m_tplaat", typeof(double));
                m_hplaat = (double)info.GetValue("m_hplaat", typeof(double));
                m_bplaat = (double)info.GetValue("m_bplaat", typeof(double));
                m_shor = (double)info.GetValue("m_shor", typeof(double));

                ShearEdgeDistance = (double)info.GetValue("m_u1", typeof(double));
                BoltSpacings = (List<double>)info.GetValue("m_c", typeof(List<double>));

                m_nboutrijen = (int)info.GetValue("m_nboutrijen", typeof(int));
                WebWeldSize = (double)info.GetValue("m_ae_w", typeof(double));
                FlangeWeldSize = (double)info.GetValue("m_ae_f", typeof(double));

                m_spleet = (double)info.GetValue("m_spleet", typeof(double));
            }
            catch
            {
            }
        }

        // Names the beam diagram panel uses for the members below.
        public void Exe(Module210 _module) { SetModule(_module); }
        public LiggerD Duplicate() { return DeepCopy(); }
        public void RefreshText() { UpdateConnectionGeometry(); }
        public void ResetValue() { ComputeBoltSpacings(); }
        public void IsChanged() { ComputeBoltGeometry(); }

        public void SetModule(Module210 _module)
        {
            this.module = _module;
        }

        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            info.AddValue("m_prof", m_prof);
            info.AddValue("m_bout", m_bout);

            info.AddValue("m_tplaat", (double)m_tplaat);
            info.AddValue("m_hplaat", (double)m_hplaat);
            info.AddValue("m_bplaat", (double)m_bplaat);
            info.AddValue("m_shor", (double)m_shor);

            info.AddValue("m_u1", (double)ShearEdgeDistance);
            info.AddValue("m_c", BoltSpacings);

            info.AddValue("m_nboutrijen", m_nboutrijen);
            info.AddValue("m_ae_w", (double)WebWeldSize);
            info.AddValue("m_ae_f", (double)FlangeWeldSize);

            info.AddValue("m_spleet", (double)m_spleet);
        }

        /// <summary>
        /// The copy goes through the same serialization, so it has no module. Derived values such
        /// as m_dgat, m_e1_min or StraightDepth come back as zero until they are recomputed.
        /// </summary>
        public LiggerD DeepCopy()
        {
            LiggerD other = null;

            BinaryFormatter bf = new BinaryFormatter();
            using (Stream stream = new MemoryStream())
            {
                bf.Serialize(stream, this);
                stream.Seek(0, SeekOrigin.Begin);
                other = (LiggerD)bf.Deserialize(stream);
            }

            return other;
        }

        public void UpdateConnectionGeometry()
        {
            // The added 0.5 pushes rounding upward: a 10 mm flange gives 4.6 + 0.5 = 5.1, so 5.
            FlangeWeldSize = Math.Round(0.46 * m_prof.m_tf1 + 0.5);
            WebWeldSize = Math.Round(0.46 * m_prof.m_tw + 0.5);

            // Order matters. Weld sizes feed ShearEdgeDistance and the clear width, plate
            // thickness feeds m_p1_max, and ComputeBoltSpacings sets StraightDepth and m_e1_min,
            // which are used below.
            UpdatePlateThickness();
            ComputeBoltSpacings();

            m_shor = ComputeClearWidth();

            m_bplaat = m_shor + 2 * m_e1_min;
            // Adding 5 before rounding to 10 mostly rounds up, with midpoint-to-even rounding. For
            // example, 97 gives 100, 85 gives 90 and 90 gives 100, but 80 stays 80.
            m_bplaat = Math.Round((m_bplaat + 5) / 10) * 10;

            SideMargin = (m_bplaat - m_shor) / 2;

            ComputePlateHeight();
        }

        public void ComputeBoltGeometry()
        {
            module.Refreshen1993();

            module.m_en1993.DefineerParameters(m_bout, out diam, out BoltArea, out TensileStressArea);
            bool bin = module.m_en1993.DefineerPlaatafmetingenBout(m_bout, out StraightDepth, out SectionHeight, out InnerHeight);

            m_dbout = diam;
            // Hole clearance is +1 for a diameter of exactly 12, +2 above 12 up to 22, and +3
            // otherwise, including below 12.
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
            // Adding 2.5 before rounding to 5 mostly rounds up. A 13 mm hole gives 15.6 here and
            // 20 after rounding.
            m_e1_min = Math.Round((m_e1_min + 2.5) / 5) * 5;

            m_p1_min = 2.2 * m_dgat;
            m_p1_min = Math.Round((m_p1_min + 2.5) / 5) * 5;

            // Reads m_tplaat, so UpdatePlateThickness must run first.
            double tmin = Math.Min(m_tplaat, module.m_prof.m_tf1);
            m_p1_max = Math.Min(14 * tmin, 200);
        }

        public double ComputeClearWidth()
        {
            double shor = 0;
            if (module.m_type_verbinding == ConnectionType2.penaanliggerflens || module.m_type_verbinding == ConnectionType2.getapptliggerflens)
            {
                shor = m_prof.m_tw + 2 * 1.414 * WebWeldSize + StraightDepth;
            }
            else
            {
                // The other beam's StraightDepth must already be computed; the larger of both
                // clearances is used.
                shor = module.m_prof.m_tw + 2 * module.m_prof.m_r2 + module.m_ligger_rechts.StraightDepth;
                shor = Math.Max(shor, m_prof.m_tw + 2 * 1.414 * WebWeldSize + StraightDepth);
            }

            shor = Math.Round((shor + 5) / 10) * 10;

            return shor;
        }

        public double ComputeAvailableWidth()
        {
            return Math.Round((Math.Min(module.m_prof.m_b1, m_bplaat) - 2 * m_e2_min - 5) / 10) * 10;
        }

        public void ComputeBoltSpacings()
        {
            ComputeBoltGeometry();
            BoltSpacings.Clear();

            BoltSpacings.Add(m_e1_min);

            double uplaatmax;

            List<double> y = new List<double>();

            int idx = 0;

            int nbplaats = m_nboutrijen;

            // Rounded to the nearest 5, midpoint-to-even. p1_min 30 gives 37.5, then 7.5 rounds to
            // 8, so the result is 40.
            double p1hc_max = 1.25 * m_p1_min;
            p1hc_max = Math.Round((p1hc_max) / 5.0) * 5.0;

            // One of these shear connection types must be set; otherwise y stays empty and y[idx]
            // throws.
            if (module.m_type_dwarskrachtverbinding == ShearConnectionType.penaanliggerlijf)
            {
                ShearEdgeDistance = m_prof.m_tf1 + 1.414 * FlangeWeldSize + StraightDepth / 2;
                ShearEdgeDistance = Math.Round((ShearEdgeDistance + 2.5) / 5) * 5;
                y.Add(ShearEdgeDistance);
            }
            else if (module.m_type_dwarskrachtverbinding == ShearConnectionType.getapptliggerlijf_dag || module.m_type_dwarskrachtverbinding == ShearConnectionType.getapptliggerlijf_nacht)
            {
                ShearEdgeDistance = m_prof.m_tf1 + m_prof.m_r2 + m_e1_min;
                ShearEdgeDistance = Math.Round((ShearEdgeDistance + 2.5) / 5) * 5;
                y.Add(ShearEdgeDistance);
            }

            uplaatmax = y[idx];

            // Only eleven candidate row positions exist, so m_nboutrijen above 11 makes the loop
            // below index past y.
            for (int i = 0; i < 10; i++)
            {
                uplaatmax = uplaatmax + p1hc_max;
                y.Add(uplaatmax);
            }

            List<double> Get_b = new List<double>();

            for (int i = 0; i < m_nboutrijen; i++)
            {
                Get_b.Add(y[i]);
            }

            Get_b.Sort();

            // BoltSpacings ends up as end distance, m_nboutrijen - 1 row gaps, then end distance.
            // A 12 mm bolt with three rows gives 20, 40, 40, 20.
            for (int i = 1; i < m_nboutrijen; i++)
            {
                BoltSpacings.Add(Get_b[i] - Get_b[i - 1]);
            }

            BoltSpacings.Add(m_e1_min);

            if (nbplaats != m_nboutrijen)
            {
                AppConstants.Services.SetBoltRowsValid(false);
            }
        }

        public void UpdatePlateThickness()
        {
            bool bVersterkt_ondersnijdingstaal = false;

            if (module.m_type_verbinding == ConnectionType2.penaanliggerflens || module.m_type_verbinding == ConnectionType2.getapptliggerflens)
            {
                bVersterkt_ondersnijdingstaal = true;
            }

            double tmin = 0;
            if (module.m_type_dwarskrachtverbinding == ShearConnectionType.penaanliggerlijf)
            {
                tmin = module.GetPlaatDikte(bVersterkt_ondersnijdingstaal ? module.m_prof.m_tw : module.m_prof.m_tf1);
            }
            else if (module.m_type_dwarskrachtverbinding == ShearConnectionType.getapptliggerlijf_dag)
            {
                tmin = module.GetPlaatDikte(m_prof.m_tw);
            }

            // Thickness only grows here. A type with no rule leaves tmin at 0 and the thickness
            // unchanged.
            m_tplaat = Math.Max(m_tplaat, tmin);
        }

        public void ComputePlateHeight()
        {
            double ytotaal = 0;

            // Needs m_nboutrijen + 1 entries, as ComputeBoltSpacings leaves them.
            for (int i = 0; i < m_nboutrijen + 1; i++)
            {
                ytotaal = ytotaal + BoltSpacings[i];
            }

            m_hplaat = ytotaal;
        }
    }
}
