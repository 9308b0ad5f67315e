using System;
using System.Runtime.Serialization;
using ConcreteDesign;

namespace GalveZo
{
    /// <summary>
    /// Bolted member end (EN 1993-1-8): the bolt-row part of Module207 on its own, under the
    /// names its panel (BoltConnectionEditor) uses. Inputs, checks and saving are Module207's.
    /// </summary>
    [Serializable]
    public class Module206 : Module207
    {
        public Module206()
            : base()
        {
        }

        public Module206(SerializationInfo info, StreamingContext ctxt)
            : base(info, ctxt)
        {
        }

        /// <summary>Bolt pitch along the member (Module207.m_p).</summary>
        public double m_s { get { return m_p; } set { m_p = value; } }

        public bool SuggestBoltLayout(double width, out string bolt, out double w, out double w1, out double p) { return LookupBoltSize(width, out bolt, out w, out w1, out p); }

        public void UpdateResults() { ComputeBoltLayout(); }
    }
}
