using System;
using System.Collections.Generic;
using System.Globalization;
using EN1992Library;

namespace ConcreteDesign
{
    /// <summary>
    /// Members of the EN 1992-1-1 calculator that its parts and callers use: annex and recording
    /// switches, report-list resets, material factories, the bar-layer reader of the punching
    /// check, perimeter length/area/W1, and the creep coefficient of Annex B.
    /// </summary>
    public partial class SectionCalculator
    {
        private bool FoundationWall;
        private bool AxialCurvature;

        /// <summary>gamma_c under the name callers use.</summary>
        public double GammaC => GammaConcrete;

        /// <summary>Sets the annex and the partial factors of the persistent design situation.</summary>
        public void SetAnnex(AnnexCode annex)
        {
            Duration = annex;
            Combination = Check.Persistent;
            ApplyCombinationFactors();
        }
        public void SetAnnexSettings(AnnexCode annex) => SetAnnex(annex);

        /// <summary>Switches the keeping of report lines on or off.</summary>
        public void SetRecording(bool record)
        {
            RecordChecks = record;
        }
        public void SetActive(bool record) => SetRecording(record);

        /// <summary>Clears the report and sets recording.</summary>
        public void Init(bool record)
        {
            Checks.Clear();
            SetRecording(record);
        }
        public void init(bool record) => Init(record);
        /// <summary>Clears the report and sets the annex.</summary>
        public void Init(AnnexCode annex)
        {
            Checks.Clear();
            SetAnnex(annex);
        }
        public void Clear(bool record) => Init(record);
        public void Reset(bool record) => Init(record);
        public void ClearChecks() => Checks.Clear();
        public void ClearCSList() => Checks.Clear();
        public void DisposeResults() => Checks.Clear();
        public void DeleteStandardResults() => Checks.Clear();
        public void ResetInfo() => Checks.Clear();

        /// <summary>
        /// Removes the checks of earlier calculations; with keepCustom the free-calculation checks
        /// (CheckCustomCalc) stay, so their lines can still be filled.
        /// </summary>
        public void CleanLoadCalcList(bool keepCustom)
        {
            Checks.RemoveAll(c => !(keepCustom && c.m_art == CheckKind.Custom));
        }

        /// <summary>Ends a calculation: recording goes back on for the next one.</summary>
        public void CompleteCalculation()
        {
            SetRecording(true);
        }

        /// <summary>Marks the member as a foundation wall (cast against the soil).</summary>
        public void SetFoundationWall(bool foundationWall)
        {
            FoundationWall = foundationWall;
        }

        /// <summary>Whether the moment-curvature line starts at the given axial force.</summary>
        public void set_kappa_axial(bool atAxialForce)
        {
            AxialCurvature = atAxialForce;
        }

        public double GetBarArea(double diameter) => ComputeBarArea(diameter);

        /// <summary>V/T interaction without shear reinforcement (6.31): VEd/VRd,c + TEd/TRd,c.</summary>
        public double CheckShearTorsion(double shearForce, double torque, double shearResistance, double torsionResistance)
            => CalculateShearResistance(shearForce, torque, shearResistance, torsionResistance);
        /// <summary>V/T interaction of the concrete struts (6.29): VEd/VRd,max + TEd/TRd,max.</summary>
        public double CheckShearTorsionReinforced(double shearForce, double torque, double shearResistance, double torsionResistance)
            => CalculateShearResistance(shearForce, torque, shearResistance, torsionResistance);

        /// <summary>Text of the joint kind of the precast joint check (as CheckSection reports it).</summary>
        public string DescribeJointKind(ActionCategory category)
        {
            switch (category)
            {
                case ActionCategory.Initial: return StringTable.GetFormat(136464);
                case ActionCategory.Elastic: return StringTable.GetFormat(136535);
                case ActionCategory.Plastic: return StringTable.GetFormat(136584);
                case ActionCategory.Failed: return StringTable.GetFormat(136657);
                default: return "";
            }
        }
        /// <summary>Name of the joint type (None: no partially loaded area enhancement).</summary>
        public string DescribeJointType(Rating rating) => rating.ToString();

        /// <summary>Concrete of a strength class ("C30/37") with creep coefficient ratio.</summary>
        public SectionData GetSectionData(string grade, double ratio) => new SectionData(grade, ratio, this);
        /// <summary>Reinforcing steel of a grade.</summary>
        public Reinforcement GetReinforcement(string grade) => new Reinforcement(grade, this);

        /// <summary>"C30/37" gives fck 30 and fck,cube 37; an unreadable class gives 0 and 0.</summary>
        public void ParseGrade(string grade, out double strength, out double cubeStrength)
        {
            strength = cubeStrength = 0d;
            if (grade == null) return;
            string[] parts = grade.ToUpper().Split('/');
            if (parts.Length != 2 || parts[0].Length < 2) return;
            if (!double.TryParse(parts[0].Substring(1), NumberStyles.Float, CultureInfo.InvariantCulture, out strength)) strength = 0d;
            if (!double.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out cubeStrength)) cubeStrength = 0d;
        }
        public void GetLimits(string grade, out double strength, out double cubeStrength) => ParseGrade(grade, out strength, out cubeStrength);

        /// <summary>
        /// Minimum shear reinforcement Asw,min/s = rho_w,min bw with rho_w,min = 0.08 sqrt(fck)/fyk
        /// (9.5N), in mm2/mm.
        /// </summary>
        public double CalculateCapacity(SectionData concrete, Reinforcement reinforcement, double width)
        {
            double ratio = reinforcement.Depth > 0 ? 0.08 * Math.Sqrt(concrete.StrengthMpa) / reinforcement.Depth : 0d;
            return ratio * width;
        }

        #region punching: bar layers and perimeters
        /// <summary>
        /// Reads a reinforcement text per 1000 mm strip, tokens joined by '+': "10-150" is
        /// diameter 10 at spacing 150 (1000/150 bars), "7x10" (or "7 10", "7Ø10") is 7 bars of
        /// diameter 10. Diameters outside 6..40 and spacings of 50 or less are skipped; an
        /// unreadable number gives an empty list.
        /// </summary>
        public List<LabelItem> CollectLayers(string text)
        {
            List<LabelItem> layers = new List<LabelItem>();
            if (string.IsNullOrEmpty(text)) return layers;
            string[] tokens = text.Replace(DiameterSign.ToString(), "x").Replace(" ", "x").Replace("\\", "x").Split('+');
            foreach (string raw in tokens)
            {
                string token = raw.Trim('x');
                if (token.Length == 0) continue;
                bool spacing = token.Contains("-");
                string[] parts = token.Split(spacing ? '-' : 'x');
                if (parts.Length != 2) continue;
                int first, second;
                if (!int.TryParse(parts[0], out first) || !int.TryParse(parts[1], out second))
                {
                    layers.Clear();
                    break;
                }
                int count = spacing ? 0 : first, diameter = spacing ? first : second;
                if (diameter < 6 || diameter > 40) continue;
                if (spacing)
                {
                    if (second <= 50) continue;
                    layers.Add(new LabelItem(1000.0 / second, diameter));
                }
                else layers.Add(new LabelItem(count, diameter));
            }
            return layers;
        }

        /// <summary>Bar area of the layers, mm2 per 1000 mm strip.</summary>
        public double SumLayerArea(List<LabelItem> layers)
        {
            double area = 0d;
            foreach (LabelItem layer in layers) area += layer.Count * ComputeBarArea(layer.Diameter);
            return area;
        }

        /// <summary>Thickness of the layer: the largest bar diameter in it (bars lie side by side).</summary>
        public double SumLayerDepth(List<LabelItem> layers)
        {
            double depth = 0d;
            foreach (LabelItem layer in layers) depth = Math.Max(depth, layer.Diameter);
            return depth;
        }

        /// <summary>Length of a perimeter polyline.</summary>
        public double GetLayerDepth(List<ContourPoint> points)
        {
            double length = 0d;
            if (points == null) return 0d;
            for (int i = 1; i < points.Count; i++)
                length += Math.Sqrt(Math.Pow(points[i].X2 - points[i - 1].X2, 2) + Math.Pow(points[i].Y2 - points[i - 1].Y2, 2));
            return length;
        }

        /// <summary>Area enclosed by a perimeter (an open one is closed by its chord), mm2.</summary>
        public double GetLayerWidth(List<ContourPoint> points)
        {
            double area = 0d;
            if (points == null || points.Count < 3) return 0d;
            for (int i = 0; i < points.Count; i++)
            {
                ContourPoint a = points[i], b = points[(i + 1) % points.Count];
                area += a.X2 * b.Y2 - b.X2 * a.Y2;
            }
            return Math.Abs(area) / 2d;
        }

        /// <summary>
        /// Centroid of the control perimeter (CentroidX, CentroidZ) and W1 = integral of |e| dl
        /// about the centroidal axes (6.40): ModulusX for an eccentricity along X, ModulusY along Y.
        /// </summary>
        public void UpdateLayerStatus(Section section)
        {
            List<ContourPoint> points = section.ControlPerimeter;
            double length = GetLayerDepth(points);
            double sx = 0d, sy = 0d;
            if (points == null || length <= 0d)
            {
                section.CentroidX = section.CentroidZ = section.ModulusX = section.ModulusY = 0d;
                return;
            }
            for (int i = 1; i < points.Count; i++)
            {
                double dl = Math.Sqrt(Math.Pow(points[i].X2 - points[i - 1].X2, 2) + Math.Pow(points[i].Y2 - points[i - 1].Y2, 2));
                sx += dl * (points[i].X2 + points[i - 1].X2) / 2d;
                sy += dl * (points[i].Y2 + points[i - 1].Y2) / 2d;
            }
            section.CentroidX = sx / length;
            section.CentroidZ = sy / length;
            double wx = 0d, wy = 0d;
            for (int i = 1; i < points.Count; i++)
            {
                double dl = Math.Sqrt(Math.Pow(points[i].X2 - points[i - 1].X2, 2) + Math.Pow(points[i].Y2 - points[i - 1].Y2, 2));
                wx += AbsoluteIntegral(points[i - 1].X2 - section.CentroidX, points[i].X2 - section.CentroidX, dl);
                wy += AbsoluteIntegral(points[i - 1].Y2 - section.CentroidZ, points[i].Y2 - section.CentroidZ, dl);
            }
            section.ModulusX = wx;
            section.ModulusY = wy;
        }

        /// <summary>Integral of |e| along a straight piece of length dl where e runs from a to b.</summary>
        private static double AbsoluteIntegral(double a, double b, double dl)
        {
            if (a * b >= 0d) return dl * Math.Abs(a + b) / 2d;
            double t = Math.Abs(a) / (Math.Abs(a) + Math.Abs(b));
            return dl * (t * Math.Abs(a) + (1d - t) * Math.Abs(b)) / 2d;
        }

        /// <summary>
        /// Distance from the loaded area of the perimeter whose length is uout (6.54), found by
        /// bisection on the offset of the control perimeter.
        /// </summary>
        public double ComputeBondLength(Section section, double outerLength)
        {
            bool withCover = section.ExtraCoverMode != 0;
            double low = 0.001, high = Math.Max(outerLength, 1d);
            List<ContourPoint> contour;
            BuildOutline(section, withCover, low, false, out contour);
            if (GetLayerDepth(contour) >= outerLength) return 0d;
            for (int i = 0; i < 60; i++)
            {
                double mid = (low + high) / 2d;
                BuildOutline(section, withCover, mid, false, out contour);
                if (GetLayerDepth(contour) < outerLength) low = mid;
                else high = mid;
            }
            return (low + high) / 2d;
        }
        #endregion

        #region creep, EN 1992-1-1 Annex B
        /// <summary>
        /// Creep coefficient phi(t,t0) of Annex B: phi0 = phi_RH beta(fcm) beta(t0) (B.2-B.5),
        /// t0 adjusted for the cement class (B.9, alpha -1 / 0 / 1 for S / N / R), times
        /// beta_c(t,t0) = ((t - t0)/(beta_H + t - t0))^0.3 (B.7, B.8). h0 in mm, RH in %, ages in
        /// days. Returns 0 for a concrete without strength.
        /// </summary>
        public double CalculateCreep(SectionData concrete, double notionalSize, double humidity, double loadingAge, Axis cement, double age)
        {
            double fcm = concrete == null ? 0d : concrete.StrengthMpa + 8.0;
            if (fcm <= 8.0 || notionalSize <= 0d || loadingAge <= 0d || age <= loadingAge) return 0d;
            double alpha1 = Math.Pow(35.0 / fcm, 0.7), alpha2 = Math.Pow(35.0 / fcm, 0.2), alpha3 = Math.Pow(35.0 / fcm, 0.5);
            double rhTerm = (1.0 - humidity / 100.0) / (0.1 * Math.Pow(notionalSize, 1.0 / 3.0));
            double phiRH = fcm <= 35.0 ? 1.0 + rhTerm : (1.0 + rhTerm * alpha1) * alpha2;
            double betaFcm = 16.8 / Math.Sqrt(fcm);
            double alpha = (int)cement - 1;
            double t0 = Math.Max(loadingAge * Math.Pow(9.0 / (2.0 + Math.Pow(loadingAge, 1.2)) + 1.0, alpha), 0.5);
            double betaT0 = 1.0 / (0.1 + Math.Pow(t0, 0.20));
            double phi0 = phiRH * betaFcm * betaT0;
            double betaH = fcm <= 35.0
                ? Math.Min(1.5 * (1.0 + Math.Pow(0.012 * humidity, 18)) * notionalSize + 250.0, 1500.0)
                : Math.Min(1.5 * (1.0 + Math.Pow(0.012 * humidity, 18)) * notionalSize + 250.0 * alpha3, 1500.0 * alpha3);
            double duration = age - loadingAge;
            double betaC = Math.Pow(duration / (betaH + duration), 0.3);
            return phi0 * betaC;
        }
        public double Fi0(UtlLibrary.Material concrete, double notionalSize, double humidity, double loadingAge, Axis cement, double age)
            => CalculateCreep(concrete as SectionData, notionalSize, humidity, loadingAge, cement, age);
        #endregion
    }
}
