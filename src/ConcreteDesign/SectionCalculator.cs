using EN1992Library;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ConcreteDesign
{
    public partial class SectionCalculator
    {
        public double ConcreteArea;
        public double Perimeter;
        private double HydraulicRadius;
        private double TopCover;
        private double BottomCover;
        private double LeftCover;
        private double RightCover;
        public ConcreteDesign.LanguageStrings Messages;
        public ConcreteDesign.AnnexCode Duration;
        private ConcreteDesign.SectionCalculator.Check Combination;
        public double GammaConcrete;
        public double GammaSteel;
        public double Cover;
        private List<ConcreteDesign.SectionCalculator.KFactorPoint> KFactorTable = new List<ConcreteDesign.SectionCalculator.KFactorPoint>();
        public List<EN1992_CalcCheck> Checks = new List<EN1992Library.EN1992_CalcCheck>();
        public ConcreteDesign.SectionCalculator.Results Geometry = new ConcreteDesign.SectionCalculator.Results();
        public bool RecordChecks = true;
        private List<ConcreteDesign.SectionCalculator.BendingCheck> BendingChecks = new List<ConcreteDesign.SectionCalculator.BendingCheck>();
        private List<ConcreteDesign.SectionCalculator.ElementRecord> ShearChecks = new List<ConcreteDesign.SectionCalculator.ElementRecord>();
        private List<ConcreteDesign.SectionCalculator.ElementRecord> TorsionChecks = new List<ConcreteDesign.SectionCalculator.ElementRecord>();
        private List<ConcreteDesign.SectionCalculator.Box> CrackChecks = new List<ConcreteDesign.SectionCalculator.Box>();
        private List<ConcreteDesign.SectionCalculator.BondPoint> DeflectionChecks = new List<ConcreteDesign.SectionCalculator.BondPoint>();
        private char DiameterSign = 'Ø';
        private char HalfSign = '½';
        private char ThirdSign = '⅓';
        private char EighthSign = '⅛';
        private char QuarterSign = '¼';
        public char ArrowSign = '→';

        /// <summary>
        /// The annex is applied through SetAnnex so that Duration is set before any calculation.
        /// </summary>
        public SectionCalculator(ConcreteDesign.LanguageStrings localizer, ConcreteDesign.AnnexCode annex)
        {
            this.Messages = localizer;
            this.SetAnnex(annex);
        } 

        public void ComputeMinimumSteel(ConcreteDesign.SectionSolver section, double inertiaZ, out double minSteel, out double maxSteel)
        {
            EN1992_CalcCheck check;
            check = new EN1992_CalcCheck(this.RecordChecks);
            // Both outputs start at zero. If there is no tension reinforcement, the method returns
            // before any check is added.
            minSteel = (maxSteel = 0d);
            string value = "";
            double area = section.BaseArea;
            var reinforcement = (ConcreteDesign.SectionCalculator.Reinforcement)section.SelectPointMaterial(ConcreteDesign.SectionSolver.ExtremeKind.Tension);
            if (reinforcement == null)
            {
                return;
            }
            // Category3, and any annex not listed, falls to default. Both limits stay zero, yet
            // the empty check is still added.
            switch (this.Duration)
            {
                case ConcreteDesign.AnnexCode.Category1:
                case ConcreteDesign.AnnexCode.Category4:
                    // The minimum comes out as zero for these annexes, while the maximum remains
                    // 4% of the base area.
                    minSteel = 0d * area;
                    value = string.Format(ResourceText.GetFormat(126722), area, minSteel);
                    check.AddLine(value);
                    maxSteel = 0.04 * area;
                    value = string.Format(ResourceText.GetFormat(126831), area, maxSteel);
                    check.AddLine(value);
                    break;
                case ConcreteDesign.AnnexCode.Category6:
                case ConcreteDesign.AnnexCode.Category5:
                case ConcreteDesign.AnnexCode.Category7:
                case ConcreteDesign.AnnexCode.Category8:
                case ConcreteDesign.AnnexCode.Category2:
                    // The minimum is 0.2% and the maximum 4% of the base area. For an area of
                    // 90000 these are 180 and 3600.
                    minSteel = 0.002 * area;
                    value = string.Format(ResourceText.GetFormat(126934), area, minSteel);
                    check.AddLine(value);
                    maxSteel = 0.04 * area;
                    value = string.Format(ResourceText.GetFormat(127082), area, maxSteel);
                    check.AddLine(value);
                    break;
                default:
                    break;
            }
            this.Checks.Add(check);
        } 

        public double LimitSpacing(double thickness)
        {
            EN1992_CalcCheck check;
            check = new EN1992_CalcCheck(this.RecordChecks);
            // Spacing is the smaller of three times the thickness and 400. A thickness of 100
            // gives 300, and anything from 133.3 up gives 400.
            double result = Math.Min(3d * thickness, 400d);
            string value = string.Format(ResourceText.GetFormat(127187), thickness, result);
            check.AddResult(value);
            this.Checks.Add(check);
            return result;
        } 

        public double CalculateTorsionCapacity(ConcreteDesign.SectionCalculator.SectionData data, double width, double height, double topEdge, double bottomEdge, double leftEdge, double rightEdge)
        {
            EN1992_CalcCheck check;
            check = new EN1992_CalcCheck(this.RecordChecks);
            double shearStress = data.ShearStress;
            double area = height * width;
            double perimeter = 2d * height + 2d * width;
            check.AddLine("");
            string text = string.Format(ResourceText.GetFormat(127345), width, height, area);
            text += string.Format(ResourceText.GetFormat(127420), width, height, perimeter);
            check.AddLine(text);
            // Hydraulic radius is gross area over gross perimeter. For 300 x 500 this gives 150000
            // / 1600 = 93.75. It is kept in a field because CalculateShearReinforcement reads it
            // later.
            this.HydraulicRadius = area / perimeter;
            // Each edge gets its own wall thickness: the larger of the hydraulic radius and twice
            // that edge distance. An edge distance of 40 gives max(93.75, 80) = 93.75, and one of
            // 60 gives 120.
            this.TopCover = Math.Max(this.HydraulicRadius, 2d * topEdge);
            this.BottomCover = Math.Max(this.HydraulicRadius, 2d * bottomEdge);
            this.LeftCover = Math.Max(this.HydraulicRadius, 2d * leftEdge);
            this.RightCover = Math.Max(this.HydraulicRadius, 2d * rightEdge);
            text = string.Format(ResourceText.GetFormat(127521), area, perimeter, this.HydraulicRadius);
            check.AddLine(text);
            // The core runs along the wall centre lines, so half of each side's thickness is taken
            // off. With all four sides at 93.75 on 300 x 500, this is 206.25 x 406.25 = 83789 and
            // the core perimeter is 1225.
            double coreArea = (width - this.LeftCover / 2d - this.RightCover / 2d) * (height - this.TopCover / 2d - this.BottomCover / 2d);
            double corePerimeter = 2d * (width - this.LeftCover / 2d - this.RightCover / 2d) + 2d * (height - this.TopCover / 2d - this.BottomCover / 2d);
            // These fields, the hydraulic radius and the four covers, are state for the later
            // methods. Run this method first for the same section. Until then they are zero:
            // CalculateShearReinforcement then returns 0, and CalculateTorsionStrength divides by
            // a zero area.
            this.ConcreteArea = coreArea;
            this.Perimeter = corePerimeter;
            text = string.Format(ResourceText.GetFormat(127606), this.HalfSign);
            check.AddLine(text);
            text = string.Format(ResourceText.GetFormat(127762), this.HalfSign, width, this.LeftCover, this.RightCover, height, this.TopCover, this.BottomCover, coreArea);
            check.AddLine(text);
            // Capacity is 2 x core area x shear stress x hydraulic radius. The note shows it
            // divided by 1,000,000, but the returned value is unscaled.
            double capacity = 2d * coreArea * shearStress * this.HydraulicRadius;
            text = string.Format(ResourceText.GetFormat(127952), coreArea, shearStress, this.HydraulicRadius, capacity / 1000000.0);
            check.AddLine(text);
            // Here the check is stored only when RecordChecks is set. ComputeMinimumSteel and
            // LimitSpacing add theirs either way.
            if (this.RecordChecks)
            {
                this.Checks.Add(check);
            }
            return capacity;
        } 

        public double CalculateShearReinforcement(ConcreteDesign.SectionCalculator.SectionData data, double width, double height, double depth, double theta)
        {
            EN1992_CalcCheck check;
            check = new EN1992_CalcCheck(this.RecordChecks);
            double tan = Math.Tan(theta * 3.1415926535897931 / 180d);
            double sin = Math.Sin(theta * 3.1415926535897931 / 180d);
            double cos = Math.Cos(theta * 3.1415926535897931 / 180d);
            double cot = 1d / tan;
            // Cot theta is held to 1..2.5, or to 1..2 for Category3. Any annex not listed keeps
            // the raw 1/tan. Theta is in degrees: 45 gives cot 1, and 21.8 gives about 2.5.
            switch (this.Duration)
            {
                case ConcreteDesign.AnnexCode.Category1:
                case ConcreteDesign.AnnexCode.Category4:
                    cot = Math.Max(1d, cot);
                    cot = Math.Min(cot, 2.5);
                    break;
                case ConcreteDesign.AnnexCode.Category3:
                    cot = Math.Max(1d, cot);
                    cot = Math.Min(cot, 2d);
                    break;
                case ConcreteDesign.AnnexCode.Category6:
                case ConcreteDesign.AnnexCode.Category5:
                case ConcreteDesign.AnnexCode.Category7:
                case ConcreteDesign.AnnexCode.Category8:
                case ConcreteDesign.AnnexCode.Category2:
                    cot = Math.Max(1d, cot);
                    cot = Math.Min(cot, 2.5);
                    break;
            }
            double strength = data.StrengthMpa;
            double nu = 0d;
            double alphaCw = 0d;
            string value = "";
            switch (this.Duration)
            {
                case ConcreteDesign.AnnexCode.Category1:
                case ConcreteDesign.AnnexCode.Category3:
                case ConcreteDesign.AnnexCode.Category4:
                    strength = data.StrengthMpa;
                    // Strength reduction factor. A strength of 30 gives 0.6 x (1 - 30/250) =
                    // 0.528. It reaches zero at 250 and goes negative above that.
                    nu = 0.6 * (1d - strength / 250d);
                    value = string.Format(ResourceText.GetFormat(128132), strength, nu);
                    alphaCw = 1d;
                    break;
                case ConcreteDesign.AnnexCode.Category6:
                case ConcreteDesign.AnnexCode.Category5:
                case ConcreteDesign.AnnexCode.Category7:
                case ConcreteDesign.AnnexCode.Category8:
                case ConcreteDesign.AnnexCode.Category2:
                    strength = data.StrengthMpa;
                    nu = 0.6 * (1d - strength / 250d);
                    value = string.Format(ResourceText.GetFormat(128132), strength, nu);
                    alphaCw = 1d;
                    break;
            }
            check.AddLine(value);
            double stress = data.ConcreteStress;
            // Sine and cosine are taken from the limited cot, so the cot limits above reach
            // this product. At 45 degrees, sin x cos = 0.5.
            sin = 1d / Math.Sqrt(1d + cot * cot);
            cos = cot * sin;
            double result = 2d * nu * alphaCw * stress * this.ConcreteArea * this.HydraulicRadius * sin * cos;
            check.AddLine("");
            value = string.Format(ResourceText.GetFormat(128322));
            check.AddLine(value);
            value = string.Format(ResourceText.GetFormat(128472), nu, alphaCw, stress, this.ConcreteArea, this.HydraulicRadius, sin, cos, result / 1000000.0);
            check.AddLine(value);
            if (this.RecordChecks)
            {
                this.Checks.Add(check);
            }
            return result;
        } 

        public double CalculateShearForce(ConcreteDesign.SectionCalculator.Reinforcement reinforcement, double width, double height, double theta, double torque, double temperature)
        {
            EN1992_CalcCheck check;
            check = new EN1992_CalcCheck(this.RecordChecks);
            // The core dimensions reuse the covers stored by CalculateTorsionCapacity. Without
            // that call they are the full width and height.
            double coreWidth = width - this.LeftCover / 2d - this.RightCover / 2d;
            double coreHeight = height - this.TopCover / 2d - this.BottomCover / 2d;
            double factor = 1d;
            // Strength is reduced only above 20 degrees. At or below 20 the factor stays 1 and no
            // line is written. The other two factors from the table are not used here.
            if (temperature > 20d)
            {
                ConcreteDesign.CoefficientTable table;
                table = new ConcreteDesign.CoefficientTable(null);
                double factor2;
                double factor3;
                table.GetReductionFactors(reinforcement, temperature, out factor, out factor2, out factor3);
                string value = string.Format(ResourceText.GetFormat(128676), temperature, factor, reinforcement.Strain, reinforcement.Strain * factor);
                check.AddLine(value);
            }
            // The working strength is reinforcement.Strain scaled by the temperature factor. A
            // zero value here makes the division below infinite.
            double strength = reinforcement.Strain * factor;
            double tan = Math.Tan(theta * 3.1415926535897931 / 180d);
            double cot = 1d / tan;
            switch (this.Duration)
            {
                case ConcreteDesign.AnnexCode.Category1:
                case ConcreteDesign.AnnexCode.Category4:
                    cot = Math.Max(1d, cot);
                    cot = Math.Min(cot, 2.5);
                    break;
                case ConcreteDesign.AnnexCode.Category3:
                    cot = Math.Max(1d, cot);
                    cot = Math.Min(cot, 2d);
                    break;
                case ConcreteDesign.AnnexCode.Category6:
                case ConcreteDesign.AnnexCode.Category5:
                case ConcreteDesign.AnnexCode.Category7:
                case ConcreteDesign.AnnexCode.Category8:
                case ConcreteDesign.AnnexCode.Category2:
                    cot = Math.Max(1d, cot);
                    cot = Math.Min(cot, 2.5);
                    break;
            }
            // This uses tan taken from the clamped cot. For theta 45, tan is 1, so
            // torque 30e6 over 2 x 206.25 x 406.25 x 435 gives about 0.41.
            tan = 1d / cot;
            double result = torque * tan / (2d * coreWidth * coreHeight * strength);
            check.AddLine("");
            string text = string.Format(ResourceText.GetFormat(128854), torque / 1000000.0, tan, coreWidth, coreHeight, strength, result);
            check.AddLine(text);
            if (this.RecordChecks)
            {
                this.Checks.Add(check);
            }
            return result;
        } 

        public double CalculateTorsionStrength(ConcreteDesign.SectionCalculator.Reinforcement reinforcement, double width, double height, double theta, double torque, double temperature)
        {
            EN1992_CalcCheck check;
            check = new EN1992_CalcCheck(this.RecordChecks);
            double factor = 1d;
            if (temperature > 20d)
            {
                ConcreteDesign.CoefficientTable table;
                table = new ConcreteDesign.CoefficientTable(null);
                double factor2;
                double factor3;
                table.GetReductionFactors(reinforcement, temperature, out factor, out factor2, out factor3);
                string value = string.Format(ResourceText.GetFormat(128676), temperature, factor, reinforcement.Strain, reinforcement.Strain * factor);
                check.AddLine(value);
            }
            double strength = reinforcement.Strain * factor;
            double tan = Math.Tan(theta * 3.1415926535897931 / 180d);
            double cot = 1d / tan;
            switch (this.Duration)
            {
                case ConcreteDesign.AnnexCode.Category1:
                case ConcreteDesign.AnnexCode.Category4:
                    cot = Math.Max(1d, cot);
                    cot = Math.Min(cot, 2.5);
                    break;
                case ConcreteDesign.AnnexCode.Category3:
                    cot = Math.Max(1d, cot);
                    cot = Math.Min(cot, 2d);
                    break;
                case ConcreteDesign.AnnexCode.Category6:
                case ConcreteDesign.AnnexCode.Category5:
                case ConcreteDesign.AnnexCode.Category7:
                case ConcreteDesign.AnnexCode.Category8:
                case ConcreteDesign.AnnexCode.Category2:
                    cot = Math.Max(1d, cot);
                    cot = Math.Min(cot, 2.5);
                    break;
            }
            // Longitudinal torsion steel is torque x clamped cot x core perimeter / (2 x core area
            // x strength). For a torque of 30e6, cot 1, perimeter 1225, strength 435 and area
            // 83789, this gives about 504.
            double result = torque * cot * this.Perimeter / (strength * 2d * this.ConcreteArea);
            check.AddLine("");
            string text = string.Format(ResourceText.GetFormat(129126), torque / 1000000.0, cot, this.Perimeter, strength, this.ConcreteArea, result);
            check.AddLine(text);
            check.AddLine("");
            if (this.RecordChecks)
            {
                this.Checks.Add(check);
            }
            return result;
        } 

    }

}
