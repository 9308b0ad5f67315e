using ConcreteDesign;

using System.Collections.Generic;
using System.Runtime.Serialization;

namespace GalveZo
{
    /// <summary>
    /// Header data of one project. GetObjectData writes it and the serialization constructor reads
    /// it back, so both must use the same key and type for every entry.
    /// </summary>
    [System.Serializable]
    public class Project : System.Runtime.Serialization.ISerializable
    {
        public string m_gebruiker;
        public string m_berekeningsnummer;
        public string m_projectnummer;
        public string m_revision;
        public string m_status;
        public string m_projectomschrijving;
        public string m_opdrachtgever;
        public string m_onderdeel;
        public string m_date;

        public double m_sg_kalkzandsteen;

        public string m_page;
        public string m_referentieperiode;


        public AnnexCodeProvider.ConsequenceClass m_gevolgklasse;
        public SectionCalculator.CrackMode m_constructieklasse;
        public AnnexCode m_AnnexCode;


        public AnnexCodeProvider.Nen8700Class m_NEN8700;

        public double m_gammaG135;
        public double m_gammaG120;
        public double m_gammaGgunstig;
        public double m_gammaQ;

        public List<IPdfMerge> m_PdfMerge = new List<IPdfMerge>();

        /// <summary>
        /// Entries read outside a try block are required, and a stream missing one of them fails
        /// the whole read. Entries read inside a try block fall back to defaults, so files written
        /// without them still load.
        /// </summary>
        public Project(SerializationInfo info, StreamingContext context)
        {
            m_gebruiker = (string)info.GetValue(StringTable.GetString(377866), typeof(string));
            m_berekeningsnummer = (string)info.GetValue(StringTable.GetString(377889), typeof(string));
            m_projectnummer = (string)info.GetValue(StringTable.GetString(377928), typeof(string));
            m_revision = (string)info.GetValue(StringTable.GetString(269712), typeof(string));
            m_status = (string)info.GetValue(StringTable.GetString(377959), typeof(string));
            m_projectomschrijving = (string)info.GetValue(StringTable.GetString(377976), typeof(string));
            m_opdrachtgever = (string)info.GetValue(StringTable.GetString(378019), typeof(string));
            m_onderdeel = (string)info.GetValue(StringTable.GetString(378050), typeof(string));
            m_date = (string)info.GetValue(StringTable.GetString(269845), typeof(string));
            m_referentieperiode = (string)info.GetValue(StringTable.GetString(378073), typeof(string));

            // Enums are stored as int, so the cast back relies on their numeric values staying
            // unchanged.
            try
            {
                m_gevolgklasse = (AnnexCodeProvider.ConsequenceClass)info.GetValue(StringTable.GetString(378112), typeof(int));
            }
            catch
            {
                m_gevolgklasse = AnnexCodeProvider.ConsequenceClass.Default;
            }

            // There is no fallback here, so a stream without the crack mode entry cannot be
            // deserialized.
            m_constructieklasse = (SectionCalculator.CrackMode)info.GetValue(StringTable.GetString(378141), typeof(int));

            try
            {
                m_AnnexCode = (AnnexCode)info.GetValue(StringTable.GetString(378180), typeof(int));
            }
            catch
            {
                m_AnnexCode = AnnexCode.Category1;
            }
            
            // If this read fails, m_PdfMerge keeps the empty list from its field initializer.
            try
            {
                m_PdfMerge = (List<IPdfMerge>)info.GetValue(StringTable.GetString(378253), typeof(List<IPdfMerge>));
            }
            catch
            {
            }

            try
            {
                m_page = (string)info.GetValue(StringTable.GetString(378274), typeof(string));
            }
            catch
            {
                m_page = AppConstants.Services.Strings.Get(305);
            }

            // One try block covers all five entries. If any of them fails to read, m_NEN8700
            // becomes Default, the load factors are looked up as for a new project and
            // m_gammaGgunstig becomes 0.9.
            try
            {

                m_NEN8700 = (AnnexCodeProvider.Nen8700Class)info.GetValue(StringTable.GetString(378203), typeof(int));

                m_gammaG135 = (double)info.GetValue(StringTable.GetString(270234), typeof(double));
                m_gammaG120 = (double)info.GetValue(StringTable.GetString(270257), typeof(double));
                m_gammaQ = (double)info.GetValue(StringTable.GetString(270280), typeof(double));

                m_gammaGgunstig = (double)info.GetValue(StringTable.GetString(378222), typeof(double));
            }
            catch
            {
                m_NEN8700 = AnnexCodeProvider.Nen8700Class.Default;
                AnnexCodeProvider stringsB = new AnnexCodeProvider(null, m_AnnexCode);
                stringsB.GetLoadFactors(m_gevolgklasse, m_NEN8700, out m_gammaG135, out m_gammaG120, out m_gammaGgunstig, out m_gammaQ);
                m_gammaGgunstig = 0.9;
            }
        }

        public Project()
        {
            m_page = AppConstants.Services.Strings.Get(305);  
            m_referentieperiode = StringTable.GetString(183156);

            m_gevolgklasse = AnnexCodeProvider.ConsequenceClass.Default;
            m_constructieklasse = SectionCalculator.CrackMode.Channel;

            m_NEN8700 = AnnexCodeProvider.Nen8700Class.Default;

            m_date = string.Format(StringTable.GetString(363705), System.DateTime.Today);
            m_status = StringTable.GetString(364405);
            m_revision = StringTable.GetString(55256);
            m_AnnexCode = AnnexCode.Category1;
            
            // The consequence class, NEN 8700 class and annex code must already be set, because
            // the load factors are looked up from them.
            AnnexCodeProvider stringsB = new AnnexCodeProvider(null, m_AnnexCode);

            stringsB.GetLoadFactors(m_gevolgklasse, m_NEN8700, out m_gammaG135, out m_gammaG120, out m_gammaGgunstig, out m_gammaQ);
        }

        /// <summary>
        /// Every enum is written as int to match the typeof(int) reads in the constructor. Any
        /// entry added later should be read inside a try block so that older files still load.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            info.AddValue(StringTable.GetString(377866), (object)m_gebruiker);
            info.AddValue(StringTable.GetString(377889), (object)m_berekeningsnummer);
            info.AddValue(StringTable.GetString(377928), (object)m_projectnummer);
            info.AddValue(StringTable.GetString(269712), (object)m_revision);
            info.AddValue(StringTable.GetString(377959), (object)m_status);
            info.AddValue(StringTable.GetString(377976), (object)m_projectomschrijving);
            info.AddValue(StringTable.GetString(378019), (object)m_opdrachtgever);
            info.AddValue(StringTable.GetString(378050), (object)m_onderdeel);
            info.AddValue(StringTable.GetString(269845), (object)m_date);
            info.AddValue(StringTable.GetString(378073), (object)m_referentieperiode);
            info.AddValue(StringTable.GetString(378112), (int)m_gevolgklasse);
            info.AddValue(StringTable.GetString(378141), (int)m_constructieklasse);
            info.AddValue(StringTable.GetString(378180), (int)m_AnnexCode);

            info.AddValue(StringTable.GetString(378203), (int)m_NEN8700);
            info.AddValue(StringTable.GetString(270234), m_gammaG135);
            info.AddValue(StringTable.GetString(270257), m_gammaG120);
            info.AddValue(StringTable.GetString(378222), m_gammaGgunstig);
            info.AddValue(StringTable.GetString(270280), m_gammaQ);
            info.AddValue(StringTable.GetString(378253), (object)m_PdfMerge);
            info.AddValue(StringTable.GetString(378274), (object)m_page);
        }
    }
}
