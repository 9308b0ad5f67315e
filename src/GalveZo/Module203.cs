using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows.Forms;
using EN1993Library;
using ConcreteDesign;

namespace GalveZo
{
    /// <summary>
    /// Bolted end-plate beam-to-column connection (EN 1993-1-8): a column profile with a girder
    /// (Ligger) on the right and, for two-sided joints, one on the left. Each girder works out
    /// its own plate, bolt and bracket layout; the engine rates the joint per side. Only the
    /// fields written in GetObjectData survive saving and cloning.
    /// </summary>
    [Serializable]
    public class Module203 : ISerializable
    {
        public JointType m_type_verbinding;
        public CouplingType m_type_kopplaat;
        public ConstructionType m_type_constructie;
        public ConnectionMethod m_verbinding;
        public ColumnStiffenerType m_kolomschot_boven;
        public ColumnStiffenerType m_kolomschot_onder;
        public WebPlateType m_kolomlijfplaat;

        public IProfile m_prof_kolom;
        public Ligger m_ligger_links;
        public Ligger m_ligger_rechts;

        public string m_materialname;
        public string m_boutkwaliteit;
        public bool m_bLiggersSymmetrisch;
        public bool m_bkolom_afschuinen;
        public int m_lkolom_boven;
        public int m_t_schot;
        public int m_t_opdik;
        public int m_t_afdekplaat;

        public double m_VEdl, m_VEdr;
        public double m_MEdl, m_MEdr;
        public double m_sigma_com_Ed;

        public bool bOutput_Detailed_Results = true;

        public CalcEngine m_en1993;
        public ResultSet Res;
        private MainForm parent;

        /// <summary>Plate thicknesses the end plates and stiffeners are chosen from, in mm.</summary>
        private static readonly double[] PlateThicknesses = { 5, 6, 8, 10, 12, 15, 20, 25, 30, 35, 40, 45, 50, 60, 70, 80, 90, 100 };

        public Module203()
        {
            InitializeDefaults();
        }

        public Module203(SerializationInfo info, StreamingContext ctxt)
        {
            try
            {
                m_type_verbinding = (JointType)info.GetValue("m_type_verbinding", typeof(int));
                m_type_kopplaat = (CouplingType)info.GetValue("m_type_kopplaat", typeof(int));
                m_type_constructie = (ConstructionType)info.GetValue("m_type_constructie", typeof(int));
                m_verbinding = (ConnectionMethod)info.GetValue("m_verbinding", typeof(int));
                m_kolomschot_boven = (ColumnStiffenerType)info.GetValue("m_kolomschot_boven", typeof(int));
                m_kolomschot_onder = (ColumnStiffenerType)info.GetValue("m_kolomschot_onder", typeof(int));
                m_kolomlijfplaat = (WebPlateType)info.GetValue("m_kolomlijfplaat", typeof(int));
                m_prof_kolom = (IProfile)info.GetValue("m_prof_kolom", typeof(IProfile));
                m_ligger_links = (Ligger)info.GetValue("m_ligger_links", typeof(Ligger));
                m_ligger_rechts = (Ligger)info.GetValue("m_ligger_rechts", typeof(Ligger));
                m_materialname = (string)info.GetValue("m_materialname", typeof(string));
                m_boutkwaliteit = (string)info.GetValue("m_boutkwaliteit", typeof(string));
                m_bLiggersSymmetrisch = (bool)info.GetValue("m_bLiggersSymmetrisch", typeof(bool));
                m_bkolom_afschuinen = (bool)info.GetValue("m_bkolom_afschuinen", typeof(bool));
                m_lkolom_boven = (int)info.GetValue("m_lkolom_boven", typeof(int));
                m_t_schot = (int)info.GetValue("m_t_schot", typeof(int));
                m_t_opdik = (int)info.GetValue("m_t_opdik", typeof(int));
                m_t_afdekplaat = (int)info.GetValue("m_t_afdekplaat", typeof(int));
                m_VEdl = (double)info.GetValue("m_VEdl", typeof(double));
                m_VEdr = (double)info.GetValue("m_VEdr", typeof(double));
                m_MEdl = (double)info.GetValue("m_MEdl", typeof(double));
                m_MEdr = (double)info.GetValue("m_MEdr", typeof(double));
                m_sigma_com_Ed = (double)info.GetValue("m_sigma_com_Ed", typeof(double));
            }
            catch
            {
            }
            // The girders keep no back reference in the file.
            if (m_ligger_links != null) m_ligger_links.SetModule(this);
            if (m_ligger_rechts != null) m_ligger_rechts.SetModule(this);
            Res = new ResultSet();
        }

        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            info.AddValue("m_type_verbinding", (int)m_type_verbinding);
            info.AddValue("m_type_kopplaat", (int)m_type_kopplaat);
            info.AddValue("m_type_constructie", (int)m_type_constructie);
            info.AddValue("m_verbinding", (int)m_verbinding);
            info.AddValue("m_kolomschot_boven", (int)m_kolomschot_boven);
            info.AddValue("m_kolomschot_onder", (int)m_kolomschot_onder);
            info.AddValue("m_kolomlijfplaat", (int)m_kolomlijfplaat);
            info.AddValue("m_prof_kolom", m_prof_kolom);
            info.AddValue("m_ligger_links", m_ligger_links);
            info.AddValue("m_ligger_rechts", m_ligger_rechts);
            info.AddValue("m_materialname", m_materialname);
            info.AddValue("m_boutkwaliteit", m_boutkwaliteit);
            info.AddValue("m_bLiggersSymmetrisch", m_bLiggersSymmetrisch);
            info.AddValue("m_bkolom_afschuinen", m_bkolom_afschuinen);
            info.AddValue("m_lkolom_boven", m_lkolom_boven);
            info.AddValue("m_t_schot", m_t_schot);
            info.AddValue("m_t_opdik", m_t_opdik);
            info.AddValue("m_t_afdekplaat", m_t_afdekplaat);
            info.AddValue("m_VEdl", m_VEdl);
            info.AddValue("m_VEdr", m_VEdr);
            info.AddValue("m_MEdl", m_MEdl);
            info.AddValue("m_MEdr", m_MEdr);
            info.AddValue("m_sigma_com_Ed", m_sigma_com_Ed);
        }

        public void InitializeDefaults()
        {
            Res = new ResultSet();
            m_type_verbinding = JointType.OneSided;
            m_type_kopplaat = CouplingType.Extended;
            m_materialname = "S 235";
            m_boutkwaliteit = "8.8";
            m_bLiggersSymmetrisch = true;
            m_bkolom_afschuinen = false;
            m_t_schot = 10;
            m_MEdr = m_MEdl = 50;
            m_VEdr = m_VEdl = 50;

            m_prof_kolom = new IProfile();
            m_prof_kolom.Description = "IPE 330";
            m_prof_kolom.m_materialname = m_materialname;
            AppConstants.MainForm.SaveProfile(m_prof_kolom);

            m_ligger_rechts = NewGirder();
            m_ligger_links = NewGirder();
        }

        private Ligger NewGirder()
        {
            Ligger ligger = new Ligger(this);
            ligger.m_prof = new IProfile();
            ligger.m_prof.Description = "IPE 330";
            ligger.m_prof.m_materialname = m_materialname;
            AppConstants.MainForm.SaveProfile(ligger.m_prof);
            // The layout reads the right girder's bolt data, so the first girder is the right one.
            if (m_ligger_rechts == null) m_ligger_rechts = ligger;
            ligger.Calculate();
            return ligger;
        }

        public Module203 Clone()
        {
            Module203 output;
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter binFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            using (System.IO.Stream stream = new System.IO.MemoryStream())
            {
                binFormatter.Serialize(stream, this);
                stream.Seek(0, System.IO.SeekOrigin.Begin);
                output = (Module203)(binFormatter.Deserialize(stream));
            }
            return output;
        }

        /// <summary>True when the joint has a girder on both sides of the column.</summary>
        public bool IsTwoSided
        {
            get { return m_type_verbinding == JointType.TwoSided || m_type_verbinding == JointType.Continuous || m_type_verbinding == JointType.Splice; }
        }

        /// <summary>Creates the steel engine once, with the project's annex code.</summary>
        public void ReadProfiles()
        {
            if (m_en1993 == null)
            {
                parent = AppConstants.MainForm;
                m_en1993 = new CalcEngine(Application.StartupPath, parent.Project.m_AnnexCode, parent.translator, parent.Profiles);
            }
        }

        /// <summary>Nominal bolt diameter of a bolt size ("M 20" gives 20).</summary>
        public bool GetBoltDiameter(string bolt, out double diameter)
        {
            ReadProfiles();
            double shankArea, stressArea;
            return m_en1993.GetBoltProperties(bolt, out diameter, out shankArea, out stressArea);
        }

        /// <summary>The thinnest stock plate not thinner than t (above the list: up to a multiple of 10 mm).</summary>
        public double RoundPlateThickness(double t)
        {
            foreach (double tp in PlateThicknesses)
            {
                if (tp >= t) return tp;
            }
            return Math.Ceiling(t / 10) * 10;
        }

        /// <summary>After a column change: both girders lay out again against the new column.</summary>
        public void UpdateColumn()
        {
            ReadProfiles();
            m_ligger_rechts.SetModule(this);
            m_ligger_rechts.Calculate();
            if (IsTwoSided)
            {
                m_ligger_links.SetModule(this);
                m_ligger_links.Calculate();
            }
        }

        /// <summary>Column stiffeners are at least as thick as the girder flanges they continue.</summary>
        public void UpdateStiffeners()
        {
            double tf = m_ligger_rechts.m_prof.m_tf1;
            if (IsTwoSided) tf = Math.Max(tf, m_ligger_links.m_prof.m_tf1);
            m_t_schot = Math.Max(m_t_schot, (int)RoundPlateThickness(tf));
        }

        public void Recalculate()
        {
            Calculate();
        }

        /// <summary>
        /// Reads the girders' bolt data, then rates the joint on each loaded side (right = 0, left = 1)
        /// with the engine and moves its checks into Res.
        /// </summary>
        public void Calculate()
        {
            if (Res == null) Res = new ResultSet();
            Res.Warnings.Clear();
            Res.Notes.Clear();
            Res.Messages.Clear();
            ReadProfiles();
            bOutput_Detailed_Results = AppConstants.MainForm.OptionCheckItem.Checked;

            // The layout stays as laid out or edited on the drawing; only the bolt data is read.
            m_ligger_rechts.SetModule(this);
            m_ligger_rechts.ReadBoltData();
            m_en1993.CalculateJoint(this, 0);
            if (IsTwoSided)
            {
                m_ligger_links.SetModule(this);
                m_ligger_links.ReadBoltData();
                m_en1993.CalculateJoint(this, 1);
            }
            AppendResults(bOutput_Detailed_Results);
        }

        /// <summary>
        /// Moves every pending engine check into Res (report lines and, when its unity check is
        /// above 0, the check itself) and clears the engine's list.
        /// </summary>
        public void AppendResults(bool detailed)
        {
            foreach (EN1993_CalcCheck check in m_en1993.Checks)
            {
                List<CalcResult> results = detailed ? check.m_stresult : check.m_sresult;
                foreach (CalcResult result in results)
                {
                    Res.Messages.Add(new NamedKind(result.m_msg, (ResultInfo)result.m_info));
                }
                if (check.m_uc > 0)
                {
                    Res.Warnings.Add(new NamedValue(check.m_msg, check.m_uc, (ResultInfo)check.m_info));
                }
            }
            m_en1993.ClearChecks();
        }
    }
}
