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

        /// <summary>
        /// Builds the whole section for drawing: the outline (Contour1) from the dimensions and, in
        /// Sect, the concrete outline with the bars at their places (corner/base bars, then the
        /// extra bars spread over top/bottom and left/right faces; round: base bars on a circle).
        /// Bar centres lie cover + stirrup + half a bar diameter inside the faces.
        /// </summary>
        public void Totaalprofiel(double marginWidth, double marginHeight)
        {
            UpdateReinforcementLists();
            ComputeSection(marginWidth, marginHeight);
            Sect = new SectionSolver();
            Sect.AddLayer(new Segment(mat_conc, n_Contour1, Contour1));
            bool round = m_doorsnedevorm == ColumnShape.Circular;
            bool wall = m_doorsnedevorm == ColumnShape.wand;
            double h = round ? m_diameter : (wall ? m_wanddikte : Height);
            double b = round ? m_diameter : (wall ? m_wandlengte : Width);
            if (round)
            {
                foreach (ReinforcementBar bar in wapdiam_basis)
                {
                    double r = h / 2 - CoverThickness - m_bgldiam - bar.Diameter / 2.0;
                    for (int i = 0; i < bar.Count; i++)
                    {
                        double phi = 2 * Math.PI * i / bar.Count + Math.PI / 2;
                        Sect.AddBar(bar, r * Math.Cos(phi), -h / 2 + r * Math.Sin(phi), bar.Diameter, mat_reinf, 0);
                    }
                }
                return;
            }
            double a = CoverThickness + m_bgldiam;
            foreach (ReinforcementBar bar in wapdiam_basis)
            {
                double x = b / 2 - a - bar.Diameter / 2.0, y = a + bar.Diameter / 2.0;
                Sect.AddBar(bar, -x, -y, bar.Diameter, mat_reinf, 0);
                Sect.AddBar(bar, x, -y, bar.Diameter, mat_reinf, 0);
                Sect.AddBar(bar, -x, -(h - y), bar.Diameter, mat_reinf, 0);
                Sect.AddBar(bar, x, -(h - y), bar.Diameter, mat_reinf, 0);
            }
            // Extra bars: half of them in each of the two faces, evenly between the corner bars.
            foreach (ReinforcementBar bar in wapdiam_bijlegBO)
            {
                int n = bar.Count / 2;
                double x = b / 2 - a - bar.Diameter / 2.0, y = a + bar.Diameter / 2.0;
                for (int i = 1; i <= n; i++)
                {
                    double xi = -x + 2 * x * i / (n + 1);
                    Sect.AddBar(bar, xi, -y, bar.Diameter, mat_reinf, 1);
                    Sect.AddBar(bar, xi, -(h - y), bar.Diameter, mat_reinf, 1);
                }
            }
            foreach (ReinforcementBar bar in wapdiam_bijlegLR)
            {
                int n = bar.Count / 2;
                double x = b / 2 - a - bar.Diameter / 2.0, y = a + bar.Diameter / 2.0;
                for (int i = 1; i <= n; i++)
                {
                    double yi = -y - (h - 2 * y) * i / (n + 1);
                    Sect.AddBar(bar, -x, yi, bar.Diameter, mat_reinf, 2);
                    Sect.AddBar(bar, x, yi, bar.Diameter, mat_reinf, 2);
                }
            }
        }

        /// <summary>Bounds of a section: its outlines and bars are put in place (SectionSolver.Transform).</summary>
        public void Bepaalgrenzen(SectionSolver section)
        {
            section.Transform();
        }
    }
}
