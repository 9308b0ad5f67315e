using System;
using System.Collections.Generic;
using EN1992Library;

namespace ConcreteDesign
{
    /// <summary>
    /// EN 1992-1-2 (fire): reduction factors of reinforcing steel at elevated temperature
    /// (Table 3.2a) and temperatures in a section exposed to the standard fire, by Wickstroem's
    /// method for one or two heated faces.
    /// </summary>
    public class CoefficientTable
    {
        /// <summary>Faces of a section exposed to fire.</summary>
        [Flags]
        public enum SideEnum { None = 0, Top = 1, Bottom = 2, Left = 4, Right = 8 }

        /// <summary>Required fire resistance (picker position, saved as int).</summary>
        public enum brandwerendheidEnum { geen, R30, R60, R90, R120, R180, R240, NVT = geen, None = geen }

        /// <summary>Kind of member whose temperature profile applies (picker position).</summary>
        public enum brandwerendheidFigureEnum { Slab, Beam, Column }

        /// <summary>Fire data of a member: the resistance asked and the kind of member.</summary>
        public class FigureData
        {
            public brandwerendheidEnum Resistance;
            public brandwerendheidFigureEnum Figure;
        }

        public LanguageStrings Messages;
        public List<EN1992_CalcCheck> Checks = new List<EN1992_CalcCheck>();

        // Table 3.2a: temperature (deg C) and, per class, f_sy,theta/f_yk, f_sp,theta/f_yk,
        // E_s,theta/E_s. Hot rolled, then cold worked.
        private static readonly double[] Temperatures = { 20, 100, 200, 300, 400, 500, 600, 700, 800, 900, 1000, 1100, 1200 };
        private static readonly double[] HotYield = { 1, 1, 1, 1, 1, 0.78, 0.47, 0.23, 0.11, 0.06, 0.04, 0.02, 0 };
        private static readonly double[] HotProportional = { 1, 1, 0.81, 0.61, 0.42, 0.36, 0.18, 0.07, 0.05, 0.04, 0.02, 0.01, 0 };
        private static readonly double[] HotModulus = { 1, 1, 0.9, 0.8, 0.7, 0.6, 0.31, 0.13, 0.09, 0.07, 0.04, 0.02, 0 };
        private static readonly double[] ColdYield = { 1, 1, 1, 1, 0.94, 0.67, 0.40, 0.12, 0.11, 0.08, 0.05, 0.03, 0 };
        private static readonly double[] ColdProportional = { 1, 0.96, 0.92, 0.81, 0.63, 0.44, 0.26, 0.08, 0.06, 0.05, 0.03, 0.02, 0 };
        private static readonly double[] ColdModulus = { 1, 1, 0.87, 0.72, 0.56, 0.40, 0.24, 0.08, 0.06, 0.05, 0.03, 0.02, 0 };

        public CoefficientTable(LanguageStrings messages)
        {
            Messages = messages;
        }

        public void ClearChecks() => Checks.Clear();
        public void ResetInfo() => Checks.Clear();

        /// <summary>
        /// k_s(theta), k_p(theta), k_E(theta) of Table 3.2a, linearly interpolated. Ductility
        /// class A bars (Direction.Horizontal) take the cold worked column, others hot rolled.
        /// </summary>
        public void GetReductionFactors(SectionCalculator.Reinforcement reinforcement, double temperature, out double strength, out double proportional, out double modulus)
        {
            bool cold = reinforcement != null && reinforcement.Exposure == SectionCalculator.Direction.Horizontal;
            strength = Lookup(cold ? ColdYield : HotYield, temperature);
            proportional = Lookup(cold ? ColdProportional : HotProportional, temperature);
            modulus = Lookup(cold ? ColdModulus : HotModulus, temperature);
        }
        public void GetCoefficients(SectionCalculator.Reinforcement reinforcement, double temperature, out double strength, out double proportional, out double modulus)
            => GetReductionFactors(reinforcement, temperature, out strength, out proportional, out modulus);

        private static double Lookup(double[] values, double temperature)
        {
            if (temperature <= Temperatures[0]) return values[0];
            for (int i = 1; i < Temperatures.Length; i++)
            {
                if (temperature <= Temperatures[i])
                {
                    double r = (temperature - Temperatures[i - 1]) / (Temperatures[i] - Temperatures[i - 1]);
                    return values[i - 1] + r * (values[i] - values[i - 1]);
                }
            }
            return values[values.Length - 1];
        }

        /// <summary>Gas temperature of the standard fire (EN 1991-1-2 (3.4)), t in minutes.</summary>
        public static double StandardFireTemperature(double minutes)
        {
            return 20.0 + 345.0 * Math.Log10(8.0 * minutes + 1.0);
        }

        /// <summary>
        /// Temperature (deg C) of a point at distances x and y (mm) from two heated faces after a
        /// standard fire of a duration between lower and upper; position (0..1) picks the duration
        /// between the two. Wickstroem: eta_w = 1 - 0.0616 t^-0.88, eta_x = 0.18 ln(t/x^2) - 0.81
        /// (t in h, x in m, not below 0), theta = theta_f (eta_w (eta_x + eta_y - 2 eta_x eta_y)
        /// + eta_x eta_y). A distance of 999999 or more means no heated face on that side.
        /// </summary>
        public double CalculateCapacity(ForceModel.Interval lower, ForceModel.Interval upper, double position, double x, double y)
        {
            double minutes = (int)lower + position * ((int)upper - (int)lower);
            if (minutes <= 0d) return 20d;
            double hours = minutes / 60.0;
            double etaW = 1.0 - 0.0616 * Math.Pow(hours, -0.88);
            double etaX = Eta(hours, x), etaY = Eta(hours, y);
            double eta = etaW * (etaX + etaY - 2.0 * etaX * etaY) + etaX * etaY;
            return Math.Max(20d, 20d + eta * (StandardFireTemperature(minutes) - 20d));
        }

        private static double Eta(double hours, double distance)
        {
            if (distance >= 999999.0) return 0d;
            double x = Math.Max(distance, 1.0) / 1000.0;
            return Math.Max(0d, Math.Min(1d, 0.18 * Math.Log(hours / (x * x)) - 0.81));
        }

        /// <summary>The fire duration in minutes as report text.</summary>
        public string Format(ForceModel.Interval duration) => ((int)duration).ToString();
        public string FormatAngle(ForceModel.Interval duration) => Format(duration);
    }

    /// <summary>Fire exposure of a section: the heated faces and the standard fire durations.</summary>
    public class ForceModel
    {
        /// <summary>Faces of the section heated by the fire.</summary>
        [Flags]
        public enum LoadFlags { None = 0, Left = 1, Right = 2, Top = 4, Bottom = 8 }

        /// <summary>Standard fire duration in minutes.</summary>
        public enum Interval { R0 = 0, R30 = 30, R60 = 60, R90 = 90, R120 = 120, R180 = 180, R240 = 240 }
    }
}
