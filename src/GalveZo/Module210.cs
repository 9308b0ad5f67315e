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
    /// Bolted shear connection of secondary beams (LiggerD, left and right) to a main girder
    /// (EN 1993-1-8), the twin of Module203 for beam-to-beam joints. Each beam works out its own
    /// plate and bolt layout; the engine rates each side. Only the fields written in
    /// GetObjectData survive saving and cloning.
    /// </summary>
    [Serializable]
    public class Module210 : ISerializable
    {
        public ConnectionType2 m_type_verbinding;
        public ShearConnectionType m_type_dwarskrachtverbinding;
        public IProfile m_prof;
        public LiggerD m_ligger_links;
        public LiggerD m_ligger_rechts;
        public string m_staalkwaliteit;
        public string m_boutkwaliteit;
        public bool m_bLiggersSymmetrisch;
        public double m_VEdl, m_VEdr;

        public bool bOutput_Detailed_Results = true;

        public CalcEngine m_en1993;
        public ResultSet Res;
        private MainForm parent;

        /// <summary>Plate thicknesses the end and fin plates are chosen from, in mm.</summary>
        private static readonly double[] PlateThicknesses = { 5, 6, 8, 10, 12, 15, 20, 25, 30, 35, 40, 45, 50, 60, 70, 80, 90, 100 };

        public Module210()
        {
            InitializeDefaults();
        }

        public Module210(SerializationInfo info, StreamingContext ctxt)
        {
            try
            {
                m_type_verbinding = (ConnectionType2)info.GetValue("m_type_verbinding", typeof(int));
                m_type_dwarskrachtverbinding = (ShearConnectionType)info.GetValue("m_type_dwarskrachtverbinding", typeof(int));
                m_prof = (IProfile)info.GetValue("m_prof", typeof(IProfile));
                m_ligger_links = (LiggerD)info.GetValue("m_ligger_links", typeof(LiggerD));
                m_ligger_rechts = (LiggerD)info.GetValue("m_ligger_rechts", typeof(LiggerD));
                m_staalkwaliteit = (string)info.GetValue("m_staalkwaliteit", typeof(string));
                m_boutkwaliteit = (string)info.GetValue("m_boutkwaliteit", typeof(string));
                m_bLiggersSymmetrisch = (bool)info.GetValue("m_bLiggersSymmetrisch", typeof(bool));
                m_VEdl = (double)info.GetValue("m_VEdl", typeof(double));
                m_VEdr = (double)info.GetValue("m_VEdr", typeof(double));
            }
            catch
            {
            }
            // The beams keep no back reference in the file.
            if (m_ligger_links != null) m_ligger_links.SetModule(this);
            if (m_ligger_rechts != null) m_ligger_rechts.SetModule(this);
            Res = new ResultSet();
        }

        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            info.AddValue("m_type_verbinding", (int)m_type_verbinding);
            info.AddValue("m_type_dwarskrachtverbinding", (int)m_type_dwarskrachtverbinding);
            info.AddValue("m_prof", m_prof);
            info.AddValue("m_ligger_links", m_ligger_links);
            info.AddValue("m_ligger_rechts", m_ligger_rechts);
            info.AddValue("m_staalkwaliteit", m_staalkwaliteit);
            info.AddValue("m_boutkwaliteit", m_boutkwaliteit);
            info.AddValue("m_bLiggersSymmetrisch", m_bLiggersSymmetrisch);
            info.AddValue("m_VEdl", m_VEdl);
            info.AddValue("m_VEdr", m_VEdr);
        }

        public void InitializeDefaults()
        {
            Res = new ResultSet();
            m_type_verbinding = ConnectionType2.CouplingPlates;
            m_type_dwarskrachtverbinding = ShearConnectionType.EndPlate;
            m_staalkwaliteit = "S 235";
            m_boutkwaliteit = "8.8";
            m_bLiggersSymmetrisch = true;
            m_VEdl = m_VEdr = 50;

            m_prof = new IProfile();
            m_prof.Description = "IPE 330";
            AppConstants.MainForm.SaveProfile(m_prof);

            m_ligger_rechts = NewBeam();
            m_ligger_links = NewBeam();
        }

        private LiggerD NewBeam()
        {
            LiggerD ligger = new LiggerD(this);
            ligger.m_prof = new IProfile();
            ligger.m_prof.Description = "IPE 330";
            AppConstants.MainForm.SaveProfile(ligger.m_prof);
            ligger.UpdateConnectionGeometry();
            return ligger;
        }

        public Module210 Clone()
        {
            Module210 output;
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter binFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            using (System.IO.Stream stream = new System.IO.MemoryStream())
            {
                binFormatter.Serialize(stream, this);
                stream.Seek(0, System.IO.SeekOrigin.Begin);
                output = (Module210)(binFormatter.Deserialize(stream));
            }
            return output;
        }

        /// <summary>Creates the steel engine once, with the project's annex code.</summary>
        public void Refreshen1993()
        {
            if (m_en1993 == null)
            {
                parent = AppConstants.MainForm;
                m_en1993 = new CalcEngine(Application.StartupPath, parent.Project.m_AnnexCode, parent.translator, parent.Profiles);
            }
        }

        /// <summary>The thinnest stock plate not thinner than t (above the list: up to a multiple of 10 mm).</summary>
        public double GetPlaatDikte(double t)
        {
            foreach (double tp in PlateThicknesses)
            {
                if (tp >= t) return tp;
            }
            return Math.Ceiling(t / 10) * 10;
        }

        /// <summary>
        /// Reads both beams' bolt data, then rates each side (right = 0, left = 1) with the engine and
        /// moves its checks into Res.
        /// </summary>
        public void Evaluate(bool detailed)
        {
            if (Res == null) Res = new ResultSet();
            Res.Warnings.Clear();
            Res.Notes.Clear();
            Res.Messages.Clear();
            Refreshen1993();
            bOutput_Detailed_Results = detailed;

            // The layout stays as laid out or edited on the drawing; only the bolt data is read.
            m_ligger_rechts.SetModule(this);
            m_ligger_rechts.ComputeBoltGeometry();
            m_en1993.CalculateShearConnection(this, 0);
            m_ligger_links.SetModule(this);
            m_ligger_links.ComputeBoltGeometry();
            m_en1993.CalculateShearConnection(this, 1);
            AppendResults(detailed);
        }

        public void Calculate()
        {
            Evaluate(AppConstants.MainForm.OptionCheckItem.Checked);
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
