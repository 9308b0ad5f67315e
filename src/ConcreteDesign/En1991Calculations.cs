using System;

namespace ConcreteDesign
{
    /// <summary>Climatic region of EN 1991-1-3 Annex C (Table C.1), in the order of the roof panel's picker.</summary>
    public enum SnowClimate
    {
        Alpine, CentralEast, Greece, IberianPeninsula, Mediterranean, CentralWest, SwedenFinland, UnitedKingdomIreland,
        Iceland, Norway,
    }

    /// <summary>Wind area of the Dutch national annex to EN 1991-1-4 (stored as 11, 12, 13).</summary>
    public enum WindArea { AreaI = 11, AreaII = 12, AreaIII = 13 }

    /// <summary>
    /// Terrain: the categories of EN 1991-1-4 Table 4.1 (0-4) and the three terrains of the Dutch
    /// annex (stored as 10, 11, 12): coast (category 0), open country (II), built-up (III).
    /// </summary>
    public enum Terrain
    {
        Category0 = 0, CategoryI = 1, CategoryII = 2, CategoryIII = 3, CategoryIV = 4,
        Kust = 10, Onbebouwd = 11, Bebouwd = 12,
    }

    /// <summary>Roof of EN 1991-1-4 7.2.5 (Table 7.4a/b).</summary>
    public enum PitchedRoofType { Duopitch }

    /// <summary>Flat roof edge of EN 1991-1-4 Table 7.2.</summary>
    public enum FlatRoofType { SharpEaves, Parapets }

    /// <summary>Wind perpendicular (theta = 0°) or parallel (theta = 90°) to the ridge.</summary>
    public enum WindDirection { Perpendicular, Parallel }

    /// <summary>External pressure coefficients cpe,10 of zones F, G and H of a flat roof (Table 7.2).</summary>
    public class FlatRoofCoefficients
    {
        public double ZoneF, ZoneG, ZoneH;
    }

    /// <summary>External pressure coefficients cpe,10 of zones F, G and H of a pitched roof (Table 7.4a/b); where the table gives a pressure and a suction value, the pressure value.</summary>
    public class PitchedRoofCoefficients
    {
        public double ZoneF, ZoneG, ZoneH;
    }

    /// <summary>
    /// EN 1991 actions on roofs: characteristic snow load on the ground (1-3 Annex C with the
    /// return period of Annex D), roof shape coefficients (1-3 5.3), peak velocity pressure
    /// (1-4 4.5 with the Dutch annex's wind areas and terrains), external pressure coefficients
    /// (1-4 7.2) and the imposed roof load of category H (1-1 6.3.4, Dutch annex). Loads in kN/m².
    /// </summary>
    public class En1991Calculations
    {
        public AnnexCode Annex;

        /// <summary>Coefficient of variation of the annual maximum snow load (1-3 Annex D).</summary>
        public double SnowVariation = 0.2;

        /// <summary>Air density (kg/m³) of 1-4 4.5(1).</summary>
        public const double AirDensity = 1.25;

        public void SetAnnex(AnnexCode annex) => Annex = annex;

        #region Snow (EN 1991-1-3)

        /// <summary>
        /// sk (kN/m²) at altitude A (m) in the region's zone (zone index 0 is Z = 1) from Table C.1,
        /// for a return period of designLife years (Annex D, D.1; 50 years leaves sk unchanged).
        /// Iceland and Norway have no Annex C relation: NaN.
        /// </summary>
        public double GetSnowLoad(int designLife, SnowClimate region, int zone, double altitude)
        {
            double Z = zone + 1;
            double A = altitude;
            double sk;
            switch (region)
            {
                case SnowClimate.Alpine: sk = (0.642 * Z + 0.009) * (1 + Math.Pow(A / 728.0, 2)); break;
                case SnowClimate.CentralEast: sk = (0.264 * Z - 0.002) * (1 + Math.Pow(A / 256.0, 2)); break;
                case SnowClimate.Greece: sk = (0.420 * Z - 0.030) * (1 + Math.Pow(A / 917.0, 2)); break;
                case SnowClimate.IberianPeninsula: sk = (0.190 * Z - 0.095) * (1 + Math.Pow(A / 524.0, 2)); break;
                case SnowClimate.Mediterranean: sk = (0.498 * Z - 0.209) * (1 + Math.Pow(A / 452.0, 2)); break;
                case SnowClimate.CentralWest: sk = 0.164 * Z - 0.082 + A / 966.0; break;
                case SnowClimate.SwedenFinland: sk = 0.790 * Z + 0.375 + A / 336.0; break;
                case SnowClimate.UnitedKingdomIreland: sk = 0.140 * Z - 0.1 + A / 501.0; break;
                default: return double.NaN;
            }
            return sk * ReturnPeriodFactor(designLife);
        }
        public double GetSk(int designLife, SnowClimate region, int zone, double altitude) => GetSnowLoad(designLife, region, zone, altitude);

        /// <summary>sn / sk of Annex D (D.1) for an annual exceedance probability 1/years.</summary>
        public double ReturnPeriodFactor(int years)
        {
            if (years <= 1) return 1.0;
            double pn = 1.0 / years;
            double v = SnowVariation;
            return (1.0 - Math.Sqrt(6.0) / Math.PI * v * (Math.Log(-Math.Log(1.0 - pn)) + 0.57722)) / (1.0 + 2.5923 * v);
        }

        /// <summary>Exposure coefficient Ce (Table 5.1; 1.0 for normal topography) and thermal coefficient Ct (5.2(8)).</summary>
        public double ExposureCoefficient = 1.0;
        public double ThermalCoefficient = 1.0;

        /// <summary>
        /// For a roof pitch (degrees): the factor mu1 Ce Ct that turns sk into the roof snow load
        /// s of 5.2(3)a (5.7), with mu1 of Table 5.2, and mu2 of Table 5.2.
        /// </summary>
        public void GetShapeCoefficients(double pitch, out double mu1CeCt, out double mu2)
        {
            double a = Math.Abs(pitch);
            double mu1;
            if (a <= 30.0)
            {
                mu1 = 0.8;
                mu2 = 0.8 + 0.8 * a / 30.0;
            }
            else if (a < 60.0)
            {
                mu1 = 0.8 * (60.0 - a) / 30.0;
                mu2 = 1.6;
            }
            else
            {
                mu1 = 0.0;
                mu2 = 1.6;
            }
            mu1CeCt = mu1 * ExposureCoefficient * ThermalCoefficient;
        }

        #endregion

        #region Wind (EN 1991-1-4)

        /// <summary>Fundamental basic wind velocity vb,0 (m/s) of the Dutch wind areas I, II, III (by the picker position).</summary>
        public double GetBasicWindVelocity(WindArea area) => new[] { 29.5, 27.0, 24.5 }[GetIndexNederlandAsWindGebied(area)];

        /// <summary>
        /// Roughness length z0 and minimum height zmin (m): Table 4.1 for the categories 0-IV;
        /// the Dutch terrains (by the picker position) as category 0, II with z0 = 0.2 and III with z0 = 0.5.
        /// </summary>
        public void GetTerrainParameters(Terrain terrain, out double z0, out double zmin)
        {
            if (terrain >= Terrain.Kust)
            {
                int i = GetIndexNederlandAsTerrein(terrain);
                z0 = new[] { 0.005, 0.2, 0.5 }[i];
                zmin = new[] { 1.0, 4.0, 7.0 }[i];
                return;
            }
            int c = Math.Max(0, Math.Min(4, (int)terrain));
            z0 = new[] { 0.003, 0.01, 0.05, 0.3, 1.0 }[c];
            zmin = new[] { 1.0, 1.0, 2.0, 5.0, 10.0 }[c];
        }

        /// <summary>
        /// qp(z) (kN/m²) of 4.5 (4.8): (1 + 7 Iv) 1/2 rho vm², vm = cr c0 vb (4.3), cr = kr ln(z/z0),
        /// kr = 0.19 (z0/0.05)^0.07, Iv = 1/ln(z/z0), z not below zmin; vb = cprob vb,0 with
        /// cprob of 4.2 Note 4 (K = 0.2, n = 0.5) for a return period of designLife years.
        /// </summary>
        public double GetPeakVelocityPressure(double z, WindArea area, Terrain terrain, int designLife)
        {
            double z0, zmin;
            GetTerrainParameters(terrain, out z0, out zmin);
            double ze = Math.Max(z, zmin);
            double kr = 0.19 * Math.Pow(z0 / 0.05, 0.07);
            double lnz = Math.Log(ze / z0);
            double vb = GetBasicWindVelocity(area) * ProbabilityFactor(designLife);
            double vm = kr * lnz * vb;
            double iv = 1.0 / lnz;
            return (1.0 + 7.0 * iv) * 0.5 * AirDensity * vm * vm / 1000.0;
        }
        public double GetWind(double z, WindArea area, Terrain terrain, int designLife) => GetPeakVelocityPressure(z, area, terrain, designLife);

        /// <summary>cprob of 4.2 Note 4 for an annual exceedance probability 1/years (1 at 50 years).</summary>
        public double ProbabilityFactor(int years)
        {
            if (years <= 1) return 1.0;
            double p = 1.0 / years;
            const double K = 0.2, n = 0.5;
            return Math.Pow((1.0 - K * Math.Log(-Math.Log(1.0 - p))) / (1.0 - K * Math.Log(-Math.Log(0.98))), n);
        }

        // Table 7.4a (theta = 0°), pressure values where two are given, and Table 7.4b (theta = 90°):
        // pitch, F, G, H.
        private static readonly double[,] Duopitch0 =
        {
            { 5, 0.0, 0.0, 0.0 }, { 15, 0.2, 0.2, 0.2 }, { 30, 0.7, 0.7, 0.4 }, { 45, 0.7, 0.7, 0.6 }, { 60, 0.7, 0.7, 0.7 }, { 75, 0.8, 0.8, 0.8 },
        };
        private static readonly double[,] Duopitch90 =
        {
            { 5, -1.6, -1.3, -0.7 }, { 15, -1.3, -1.3, -0.6 }, { 30, -1.1, -1.4, -0.8 }, { 45, -1.1, -1.4, -0.9 }, { 60, -1.1, -1.2, -0.8 }, { 75, -1.1, -1.2, -0.8 },
        };
        // Table 7.2 cpe,10: sharp eaves, then parapets at hp/h = 0.025, 0.05, 0.10: hp/h, F, G, H.
        private static readonly double[,] FlatParapets =
        {
            { 0.025, -1.6, -1.1, -0.7 }, { 0.05, -1.4, -0.9, -0.7 }, { 0.10, -1.2, -0.8, -0.7 },
        };

        private static double[] Interpolate(double[,] table, double x)
        {
            int rows = table.GetLength(0);
            double[] r = new double[3];
            int i = 0;
            while (i < rows - 2 && x > table[i + 1, 0]) i++;
            double x0 = table[i, 0], x1 = table[i + 1, 0];
            double t = Math.Max(0.0, Math.Min(1.0, (x - x0) / (x1 - x0)));
            for (int k = 0; k < 3; k++)
                r[k] = table[i, k + 1] + t * (table[i + 1, k + 1] - table[i, k + 1]);
            return r;
        }

        /// <summary>cpe,10 of zones F, G, H of a duopitch roof for the pitch (degrees), interpolated linearly (7.2.5 Note 1).</summary>
        public PitchedRoofCoefficients GetPitchedRoofCoefficients(PitchedRoofType type, double pitch, WindDirection direction)
        {
            double[] v = Interpolate(direction == WindDirection.Perpendicular ? Duopitch0 : Duopitch90, Math.Abs(pitch));
            return new PitchedRoofCoefficients { ZoneF = v[0], ZoneG = v[1], ZoneH = v[2] };
        }

        /// <summary>cpe,10 of zones F, G, H of a flat roof (Table 7.2): sharp eaves, or parapets with hp/h = ratio. The same for both directions.</summary>
        public FlatRoofCoefficients GetFlatRoofCoefficients(FlatRoofType type, double ratio, WindDirection direction)
        {
            if (type == FlatRoofType.SharpEaves)
                return new FlatRoofCoefficients { ZoneF = -1.8, ZoneG = -1.2, ZoneH = -0.7 };
            double[] v = Interpolate(FlatParapets, ratio);
            return new FlatRoofCoefficients { ZoneF = v[0], ZoneG = v[1], ZoneH = v[2] };
        }

        /// <summary>Combo position of a Dutch wind area (I, II, III).</summary>
        public int GetIndexNederlandAsWindGebied(WindArea area) => Math.Max(0, Math.Min(2, (int)area - (int)WindArea.AreaI));

        /// <summary>Combo position of a Dutch terrain (coast, open country, built-up).</summary>
        public int GetIndexNederlandAsTerrein(Terrain terrain) => Math.Max(0, Math.Min(2, (int)terrain - (int)Terrain.Kust));

        private static readonly string[] Roman = { "0", "I", "II", "III", "IV" };

        /// <summary>The wind area as its number (I, II, III).</summary>
        public string GetWindAreaName(WindArea area) => Roman[1 + GetIndexNederlandAsWindGebied(area)];
        public string WindAreaName(WindArea area) => GetWindAreaName(area);

        /// <summary>The terrain as its category of Table 4.1 (the Dutch terrains as 0, II, III).</summary>
        public string GetTerrainName(Terrain terrain)
        {
            if (terrain >= Terrain.Kust)
                return Roman[new[] { 0, 2, 3 }[GetIndexNederlandAsTerrein(terrain)]];
            return Roman[Math.Max(0, Math.Min(4, (int)terrain))];
        }
        public string TerrainName(Terrain terrain) => GetTerrainName(terrain);

        #endregion

        #region Imposed roof load (EN 1991-1-1)

        /// <summary>
        /// Category H roof (Table 6.10, Dutch annex): qk = 1.0 kN/m² up to a pitch of 15°,
        /// falling linearly to 0 at 40°; Qk = 1.5 kN.
        /// </summary>
        public void GetQkAan(double pitch, out double qk, out double Qk)
        {
            double a = Math.Abs(pitch);
            if (a <= 15.0) qk = 1.0;
            else if (a >= 40.0) qk = 0.0;
            else qk = 1.0 * (40.0 - a) / 25.0;
            Qk = 1.5;
        }

        #endregion
    }
}
