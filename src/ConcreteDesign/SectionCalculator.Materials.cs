using System;
using System.Collections.Generic;

namespace ConcreteDesign
{
    public partial class SectionCalculator
    {
        /// <summary>
        /// Concrete of a strength class (EN 1992-1-1 Table 3.1) with its design values and
        /// stress-strain laws.
        /// </summary>
        public partial class SectionData
        {
            public string StrengthClass;
            private SectionCalculator owner;
            /// <summary>The stress-strain laws (parts) of this concrete.</summary>
            public List<SectionPart> Checks = new List<SectionPart>();
            /// <summary>fck and fck,cube (MPa), creep coefficient phi.</summary>
            public double StrengthMpa, CubeStrength, ReinforcementRatio;
            /// <summary>fcm, density, fctm, fctk,0.05, fctk,0.95 (MPa / kg/m3), Ecm (MPa).</summary>
            public double MeanStrength, ConcreteDensity, MeanTensileStrength, LowerTensileStrength, UpperTensileStrength, ElasticModulus2;
            /// <summary>eps_c1, eps_cu1, eps_c2, eps_cu2, n, eps_c3, eps_cu3 of Table 3.1.</summary>
            public double TensileLimit, DryShrinkage, HighStrengthShrinkage, BasicShrinkage, CreepLimit, LimitStrain, TotalShrinkage;
            /// <summary>alpha_cc, fcd, alpha_ct, fctd, gamma_cE.</summary>
            public double AxialLoad, ConcreteStress, ShearLoad, ShearStress, SafetyFactor;
            /// <summary>
            /// Moduli: [0] fcd/eps_c3, [1] unused, [2] Ecm, [3] Ecm/(1+phi), [4] fck/eps_c3,
            /// [5] Ecd,eff = Ecm/gamma_cE/(1+phi) (5.8.7.2), [6] Ecm/(1+phi).
            /// </summary>
            public double[] Results = new double[7];
            private Sense sense = Sense.Linear;

            public double Fck => StrengthMpa;
            protected override List<SectionPart> Laws => Checks;

            public SectionData(string name, double ratio, SectionCalculator calculator)
            {
                RunSectionChecks(name, ratio, Sense.Linear, calculator);
            }

            /// <summary>The start of the compression plateau gives a point of the M-kappa line.</summary>
            protected override List<CurvePointLimit> CreateCurvePointLimits() => new List<CurvePointLimit> { new CurvePointLimit(CurvePointLimitKind.Limit, AngleUnit.Finish) };
            /// <summary>The ultimate compressive strain is checked at the section faces.</summary>
            protected override List<BoundaryLimit> CreateBoundaryLimits() => new List<BoundaryLimit> { new BoundaryLimit(BoundaryLimitKind.Boundary, AngleUnit.Start2) };

            /// <summary>alpha_cc and alpha_ct: 1.0 (3.1.6 recommended values).</summary>
            private void UpdateMaterial()
            {
                AxialLoad = 1.0;
                ShearLoad = 1.0;
            }

            /// <summary>gamma_cE = 1.2 (5.8.6(3)).</summary>
            private void ComputeSafetyFactor()
            {
                SafetyFactor = 1.2;
            }

            /// <summary>
            /// Adds a stress-strain law (compression negative). Compression, Tension, Shear: design
            /// law with fcd, bilinear (3.1.7(2), eps_c3/eps_cu3) for Linear, parabola-rectangle
            /// (3.17, eps_c2/eps_cu2, taken with n = 2) otherwise; Tension adds the linear branch
            /// up to fctd. Bending: service law, Ecm up to fck, and fctm in tension.
            /// </summary>
            private void AddStressLines(PartKind kind, Sense sense)
            {
                this.sense = sense;
                SectionPart part = new SectionPart();
                part.Kind = kind;
                string label = StrengthClass ?? "";
                if (kind == PartKind.Bending)
                {
                    double yield = ElasticModulus2 > 0 ? StrengthMpa / ElasticModulus2 : 0d;
                    double crack = ElasticModulus2 > 0 ? MeanTensileStrength / ElasticModulus2 : 0d;
                    part.Lines.Add(new SectionLine(label, LineType.LowerLimit, -TotalShrinkage, -yield, LineStyle.Limit, 0d, 0d, -StrengthMpa, LineWeight.Normal));
                    part.Lines.Add(new SectionLine(label, LineType.LowerBranch, -yield, 0d, LineStyle.Elastic, 0d, ElasticModulus2, 0d, LineWeight.Normal));
                    part.Lines.Add(new SectionLine(label, LineType.UpperBranch, 0d, crack, LineStyle.Elastic, 0d, ElasticModulus2, 0d, LineWeight.Normal));
                    part.Lines.Add(new SectionLine(label, LineType.UpperLimit, crack, 1d, LineStyle.Limit, 0d, 0d, 0d, LineWeight.None));
                    Checks.Add(part);
                    return;
                }
                double fcd = ConcreteStress;
                if (sense == Sense.Linear)
                {
                    part.Lines.Add(new SectionLine(label, LineType.LowerLimit, -TotalShrinkage, -LimitStrain, LineStyle.Limit, 0d, 0d, -fcd, LineWeight.Normal));
                    part.Lines.Add(new SectionLine(label, LineType.LowerBranch, -LimitStrain, 0d, LineStyle.Elastic, 0d, fcd / LimitStrain, 0d, LineWeight.Normal));
                }
                else
                {
                    // sigma = fcd (2 eps/eps_c2 + eps^2/eps_c2^2) for -eps_c2 <= eps <= 0.
                    double e2 = HighStrengthShrinkage;
                    part.Lines.Add(new SectionLine(label, LineType.LowerLimit, -BasicShrinkage, -e2, LineStyle.Limit, 0d, 0d, -fcd, LineWeight.Normal));
                    part.Lines.Add(new SectionLine(label, LineType.LowerBranch, -e2, 0d, LineStyle.Elastic, fcd / (e2 * e2), 2d * fcd / e2, 0d, LineWeight.Normal));
                }
                if (kind == PartKind.Tension && ElasticModulus2 > 0)
                {
                    double crack = ShearStress / ElasticModulus2;
                    part.Lines.Add(new SectionLine(label, LineType.UpperBranch, 0d, crack, LineStyle.Elastic, 0d, ElasticModulus2, 0d, LineWeight.Normal));
                    part.Lines.Add(new SectionLine(label, LineType.UpperLimit, crack, 1d, LineStyle.Limit, 0d, 0d, 0d, LineWeight.None));
                }
                else
                {
                    part.Lines.Add(new SectionLine(label, LineType.UpperLimit, 0d, 1d, LineStyle.Limit, 0d, 0d, 0d, LineWeight.None));
                }
                Checks.Add(part);
            }

            /// <summary>Adds an elastic law: Stiffness with Ecm, Creep with Ec,eff = Ecm/(1+phi).</summary>
            private void AddSummaryLines(PartKind kind)
            {
                SectionPart part = new SectionPart();
                part.Kind = kind;
                double modulus = kind == PartKind.Creep ? Results[3] : Results[2];
                part.Lines.Add(new SectionLine(StrengthClass ?? "", LineType.LowerBranch, -TotalShrinkage, 1d, LineStyle.Elastic, 0d, modulus, 0d, LineWeight.Normal));
                Checks.Add(part);
            }

            /// <summary>Builds the laws again from the current design values (e.g. a changed fcd).</summary>
            public void Recalculate(StressKind stressKind, LinearityKind linearity)
            {
                Sense shape = linearity == LinearityKind.Linear ? Sense.Linear : Sense.NonLinear;
                Checks.Clear();
                AddStressLines(PartKind.Compression, shape);
                AddStressLines(PartKind.Tension, shape);
                AddStressLines(PartKind.Shear, shape);
                AddStressLines(PartKind.Bending, shape);
                AddSummaryLines(PartKind.Stiffness);
                AddSummaryLines(PartKind.Creep);
            }

            /// <summary>Limit strains: eps_cu3 / eps_cu2 (ultimate), eps_c3 / eps_c2 (plateau), fctm/Ecm (cracking).</summary>
            public override double GetLimit(AngleUnit unit)
            {
                bool linear = sense == Sense.Linear;
                switch (unit)
                {
                    case AngleUnit.Start:
                    case AngleUnit.Start2:
                    case AngleUnit.LowerLimit:
                        return -(linear ? TotalShrinkage : BasicShrinkage);
                    case AngleUnit.Finish:
                    case AngleUnit.Linear:
                        return -(linear ? LimitStrain : HighStrengthShrinkage);
                    case AngleUnit.Bounded:
                        return ElasticModulus2 > 0 ? MeanTensileStrength / ElasticModulus2 : 0d;
                    default:
                        return base.GetLimit(unit);
                }
            }
        }

        public partial class Reinforcement
        {
            /// <summary>
            /// Reads a grade text: fyk is its first number of 200 or more ("B500" gives 500), the
            /// ductility class a lone A, B or C ("(A)", "_B_", "500B"); no class keeps class A.
            /// </summary>
            private void ReadGrade(string text)
            {
                foreach (System.Text.RegularExpressions.Match number in System.Text.RegularExpressions.Regex.Matches(text, @"\d+(\.\d+)?"))
                {
                    double value = double.Parse(number.Value, System.Globalization.CultureInfo.InvariantCulture);
                    if (value >= 200)
                    {
                        Depth = value;
                        break;
                    }
                }
                System.Text.RegularExpressions.Match grade = System.Text.RegularExpressions.Regex.Match(text, @"(?:^|[^A-Z])([ABC])(?:[^A-Z0-9]|$)");
                if (grade.Success)
                    Exposure = grade.Groups[1].Value == "C" ? Direction.Diagonal : (grade.Groups[1].Value == "B" ? Direction.Vertical : Direction.Horizontal);
            }

            /// <summary>The yield strain gives a point of the M-kappa line.</summary>
            protected override List<CurvePointLimit> CreateCurvePointLimits() => new List<CurvePointLimit> { new CurvePointLimit(CurvePointLimitKind.Limit, AngleUnit.Linear) };

            /// <summary>fyd under the name callers use.</summary>
            public double DesignYieldStrength => Strain;
            protected override List<SectionPart> Laws => Checks;

            /// <summary>Limit strains: -/+ eps_ud (ends), -/+ eps_yd (yield).</summary>
            public override double GetLimit(AngleUnit unit)
            {
                switch (unit)
                {
                    case AngleUnit.Start:
                    case AngleUnit.Start2:
                    case AngleUnit.LowerLimit:
                        return -LimitFactor;
                    case AngleUnit.UpperLimit:
                        return LimitFactor;
                    case AngleUnit.Finish:
                        return -ModulusRatio;
                    case AngleUnit.Linear:
                        return ModulusRatio;
                    default:
                        return base.GetLimit(unit);
                }
            }
        }
    }
}
