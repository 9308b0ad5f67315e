using System;
using System.Collections.Generic;

namespace ConcreteDesign
{
    /// <summary>Which stress-strain law of a material a part holds.</summary>
    public enum PartKind { Main, Secondary, Compression, Tension, Shear, Bending, Bond, Stiffness, Creep }

    /// <summary>Linear: bilinear/elastic-plastic branches; NonLinear: curved or hardening branches.</summary>
    public enum Sense { Linear, NonLinear }

    /// <summary>Limit state a concrete law is built for.</summary>
    public enum StressKind { Ultimate, Service }

    /// <summary>Shape of the compression branch of a concrete law.</summary>
    public enum LinearityKind { Linear, NonLinear }

    /// <summary>Place of a branch in a stress-strain law, in ascending strain.</summary>
    public enum LineType { LowerLimit, LowerBranch, UpperBranch, UpperTransition, UpperLimit }

    /// <summary>Elastic branch or limit (plastic/ultimate) branch.</summary>
    public enum LineStyle { Elastic, Limit }

    /// <summary>Whether a branch is drawn in the material diagram.</summary>
    public enum LineWeight { None, Normal }

    /// <summary>
    /// One branch of a stress-strain law: sigma = A eps^2 + B eps + C for From &lt;= eps &lt;= To
    /// (compression negative).
    /// </summary>
    public class SectionLine
    {
        public string Label;
        public LineType Type;
        public double From, To;
        public LineStyle Style;
        public double A, B, C;
        public LineWeight Weight;

        public SectionLine(string label, LineType type, double from, double to, LineStyle style, double a, double b, double c, LineWeight weight)
        {
            Label = label;
            Type = type;
            From = from;
            To = to;
            Style = style;
            A = a;
            B = b;
            C = c;
            Weight = weight;
        }

        public bool Contains(double strain) => strain >= From - 1e-12 && strain <= To + 1e-12;
        public double Stress(double strain) => A * strain * strain + B * strain + C;
    }

    /// <summary>A stress-strain law of a material: its kind and its branches.</summary>
    public class SectionPart
    {
        public PartKind Kind;
        public List<SectionLine> Lines = new List<SectionLine>();

        /// <summary>Stress at a strain; false (and 0) outside the branches.</summary>
        public bool TryGetStress(double strain, out double stress)
        {
            foreach (SectionLine line in Lines)
            {
                if (line.Contains(strain))
                {
                    stress = line.Stress(strain);
                    return true;
                }
            }
            stress = 0d;
            return false;
        }
        public double MinStrain => Lines.Count == 0 ? 0d : Lines[0].From;
        public double MaxStrain => Lines.Count == 0 ? 0d : Lines[Lines.Count - 1].To;
    }

    /// <summary>
    /// Fire reduction of reinforcing steel at a temperature (EN 1992-1-2 Table 3.2a): ratios of
    /// the tensile and compressive strength and of the modulus.
    /// </summary>
    public class Projector
    {
        private readonly CoefficientTable table;

        public Projector(LanguageStrings messages)
        {
            table = new CoefficientTable(messages);
        }

        public void Project(SectionCalculator.Reinforcement reinforcement, double temperature, out double upperRatio, out double lowerRatio, out double stiffnessRatio)
        {
            double proportional;
            table.GetReductionFactors(reinforcement, temperature, out upperRatio, out proportional, out stiffnessRatio);
            lowerRatio = upperRatio;
        }
    }
}
