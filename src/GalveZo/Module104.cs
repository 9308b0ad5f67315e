using System;
using System.Runtime.Serialization;

using ConcreteDesign;

namespace GalveZo
{
    /// <summary>
    /// RC column (calculation 104): Module1 under the names its panel (AnnexEditorView) uses,
    /// plus the foundation fields that panel edits (foundation column, core bar, support height).
    /// Saved as Module1 is, with those three fields added.
    /// </summary>
    [Serializable]
    public class Module104 : Module1, ISerializable
    {
        public bool m_fundering = false;
        public int m_diam_kernstaaf = 0;
        public int m_h_oplegging = 200;

        public Module104()
            : base()
        {
        }

        public Module104(SerializationInfo info, StreamingContext ctxt)
            : base(info, ctxt)
        {
            try
            {
                m_fundering = info.GetBoolean("m_fundering");
                m_diam_kernstaaf = info.GetInt32("m_diam_kernstaaf");
                m_h_oplegging = info.GetInt32("m_h_oplegging");
            }
            catch
            {
            }
        }

        public new void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            base.GetObjectData(info, ctxt);
            info.AddValue("m_fundering", m_fundering);
            info.AddValue("m_diam_kernstaaf", m_diam_kernstaaf);
            info.AddValue("m_h_oplegging", m_h_oplegging);
        }

        // Names the panel uses for Module1's members.
        public SectionCalculator m_en1992_1_1 { get { return Eurocode2Part1Calc; } set { Eurocode2Part1Calc = value; } }
        public SectionCalculator ConcreteDesign { get { return Eurocode2Part1Calc; } }
        public string ExtraBarsTopBottom { get { return AdditionalBarsTopBottom; } set { AdditionalBarsTopBottom = value; } }
        public string ExtraBarsLeftRight { get { return AdditionalBarsLeftRight; } set { AdditionalBarsLeftRight = value; } }
        public string m_bijlegwap_BO { get { return AdditionalBarsTopBottom; } set { AdditionalBarsTopBottom = value; } }
        public string m_bijlegwap_LR { get { return AdditionalBarsLeftRight; } set { AdditionalBarsLeftRight = value; } }
        public SectionCalculator.Severity FigureX { get { return Figure57X; } set { Figure57X = value; } }
        public SectionCalculator.Severity FigureY { get { return Figure57Y; } set { Figure57Y = value; } }
        public int CoverDepth { get { return CoverThickness; } set { CoverThickness = value; } }
        public int m_h { get { return Height; } set { Height = value; } }
        public int m_b { get { return Width; } set { Width = value; } }
        public int m_c { get { return CoverThickness; } set { CoverThickness = value; } }
        public double m_kruip { get { return CreepCoefficient; } set { CreepCoefficient = value; } }
        public double m_l0_x { get { return L0X; } set { L0X = value; } }
        public double m_l0_y { get { return L0Y; } set { L0Y = value; } }
        public SectionCalculator.Severity m_fig_5_7_x { get { return Figure57X; } set { Figure57X = value; } }
        public SectionCalculator.Severity m_fig_5_7_y { get { return Figure57Y; } set { Figure57Y = value; } }
        public void CaptureWapening() { UpdateReinforcementLists(); }

        /// <summary>
        /// Lowest nominal cover (EN 1992-1-1 4.4.1): c_min = max(c_min,b, c_min,dur, 10 mm) with
        /// c_min,b the stirrup diameter and c_min,dur from the structural and exposure class, plus
        /// the allowance for deviation Δc_dev = 10 mm.
        /// </summary>
        public double MinimumCover()
        {
            double cmin_dur = m_en1992_1_1.FindAmount(AppConstants.MainForm.Project.m_constructieklasse, m_milieuklasse);
            double cmin = Math.Max(Math.Max(m_bgldiam, cmin_dur), 10.0);
            return cmin + 10.0;
        }

        /// <summary>Selects the section shape by its name and rebuilds the section.</summary>
        public void SetEmbeddedNormType(string name)
        {
            m_doorsnedevorm = (ColumnShape)Enum.Parse(typeof(ColumnShape), name, true);
            UpdateReinforcementLists();
            ComputeSection(0, 0);
        }
    }
}
