using System;
using System.Data;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using DevExpress.XtraEditors;
using EN1993Library;
using ConcreteDesign;


namespace GalveZo
{
    [Serializable()]
    public class Module501
        : ISerializable
    {
        public string m_weergaves_sondering;
        public PileTypeEnum m_paaltype;
        private MainForm parent;
        public ResultSet Res;
        public bool bOutput_Detailed_Results = true;

        public bool bOutput_Cross_Detailed_Results = true;

        private char diam_symbol = '\x00D8';
        private char half_symbol = '\x00BD';
        private char third_symbol = '\x2153';
        private char eighth_symbol = '\x215B';
        private char quarter_symbol = '\x00BC';
        private char arrow_up_symbol = '\x25B2';
        private char arrow_down_symbol = '\x25BC';
        private char arrow_symbol = '\x2192';
        private char loodrecht_symbol = '\x01B6';
        private char evenwijdig_symbol = '\x2016';
        private char wortel_symbol = '\x221A';

        public Module501()
        {
            this.ResetToDefaults();
        }

        /// <summary>
        /// Deserialization constructor. If either value cannot be read, both fields fall back to
        /// their defaults, even one that was already read.
        /// </summary>
        public Module501(SerializationInfo info, StreamingContext ctxt)
        {
            try
            {
                this.m_weergaves_sondering = (string)info.GetValue("Lbl_Naam", typeof(string));
                // The pile type is stored as an int by GetObjectData, so it is cast back to the
                // enum here.
                this.m_paaltype = (PileTypeEnum)info.GetValue("paaltype", typeof(int));
            }
            catch
            {
                this.ResetToDefaults();
            }
            // Results are never serialized, so a restored module always starts with an empty
            // ResultSet.
            this.Res = new ResultSet();
        }

        public void ResetToDefaults()
        {
            this.Res = new ResultSet();
            this.m_weergaves_sondering = "S1";
            this.m_paaltype = PileTypeEnum.StandPaal;
        }

        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            // These key names must match those read in the deserialization constructor.
            info.AddValue("Lbl_Naam", this.m_weergaves_sondering);
            info.AddValue("paaltype", (int)this.m_paaltype);
        }

        public Module501 DeepClone()
        {
            Module501 result = new Module501();
            result.m_weergaves_sondering = this.m_weergaves_sondering;
            result.m_paaltype = this.m_paaltype;
            // A copy shares settings only and starts with no results.
            result.Res = new ResultSet();
            return result;
        }

        public void ResetResults()
        {
            // With no ResultSet, the detailed-output option is not synced either.
            if (this.Res == null)
            {
                return;
            }
            this.parent = AppConstants.MainForm;
            this.Res.Warnings.Clear();
            this.Res.Notes.Clear();
            this.Res.Messages.Clear();
            EN1993_CalcCheck cp = new EN1993_CalcCheck();
            this.bOutput_Detailed_Results = (AppConstants.MainForm.OptionCheckItem.Checked);
        }
    }
}
