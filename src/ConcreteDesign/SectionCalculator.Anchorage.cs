using EN1992Library;
using static System.Math;

namespace ConcreteDesign
{
    public partial class SectionCalculator
    {
        public void InitializeProfile()
        {
            // The table is filled only when it is empty, so repeated calls add no duplicate rows.
            // Row order must match CrackChecks index for index.
            if (DeflectionChecks.Count == 0)
            {
                DeflectionChecks.Add(new BondPoint(0, 300, 300, 200));
                DeflectionChecks.Add(new BondPoint(160, 300, 300, 200));
                DeflectionChecks.Add(new BondPoint(200, 300, 250, 150));
                DeflectionChecks.Add(new BondPoint(240, 250, 200, 100));
                DeflectionChecks.Add(new BondPoint(280, 200, 150, 50));
                DeflectionChecks.Add(new BondPoint(320, 150, 100, 0));
                DeflectionChecks.Add(new BondPoint(360, 100, 50, 0));
                DeflectionChecks.Add(new BondPoint(360, 0, 0, 0));
            }
        }
        /// <summary>
        /// Tính hệ số ảnh hưởng của thời gian Kt sử dụng để tính độ võng
        /// Tra bảng Kt
        /// </summary>
        public double InterpolateFactor(double time, double ratio)
        {
            InitializeProfile();

            double result = 0;
            double upper = 0;
            double middle = 0;
            double lower = 0;
            // A negative time returns 0 without a report entry.
            if (time < 0)
            {
                return result;
            }

                    EN1992Library.EN1992_CalcCheck m; 
                    string text;

                    // DeflectionChecks rows are paired by index with CrackChecks, whose X1 gives
                    // the time axis. A time falls in segment u when X1[u] < time <= X1[u+1]. If no
                    // segment matches, upper, middle and lower stay 0.
                    for (int u = 0; u < DeflectionChecks.Count - 1; u++)
                    {
                        if (CrackChecks[u].X1 < time)
                        {
                            if (time <= CrackChecks[u + 1].X1)
                            {
                                upper = ConcreteDesign.Geometry.Interpolate(CrackChecks[u].X1, DeflectionChecks[u].End
                                    , CrackChecks[u + 1].X1, DeflectionChecks[u + 1].End, time);

                                middle = ConcreteDesign.Geometry.Interpolate(CrackChecks[u].X1, DeflectionChecks[u].Normal,
                                    CrackChecks[u + 1].X1, DeflectionChecks[u + 1].Normal, time);

                                lower = ConcreteDesign.Geometry.Interpolate(CrackChecks[u].X1, DeflectionChecks[u].Tangent,
                                    CrackChecks[u + 1].X1, DeflectionChecks[u + 1].Tangent, time);
                            }
                        }
                    }

            // A ratio of 0.4 and above uses the upper column, and below 0.2 the lower one. In
            // between, values are taken between adjacent columns at 0.4, 0.3 and 0.2.
            if (ratio >= 0.4)
            {
                result = upper;
            }
            else if (ratio >= 0.3 && ratio < 0.4)
            {
                result = ConcreteDesign.Geometry.Interpolate(0.4, upper, 0.3, middle, ratio);
            }
            else if (ratio >= 0.2 && ratio < 0.3)
            {
                result = ConcreteDesign.Geometry.Interpolate(0.3, middle, 0.2, lower, ratio);
            }
            else
                result = lower;

            m = new EN1992_CalcCheck(RecordChecks);
            text = string.Format(ResourceText.GetFormat(158234), time, ratio, this.ArrowSign.ToString(), result);
            m.AppendLine(text);
            // Here the entry is added only while recording is on, unlike the other methods.
            if(this.RecordChecks) Checks.Add(m);
            return result;

        }
        
        /// <summary>
        /// Dung de kiểm tra lún của Dầm
        /// </summary>
        public bool CheckSection(double force, double stress, double area, double length, double depth, double time, double ratio, double crackLimit, double factorLimit)
        {
            bool result = true;    
            string text;
            EN1992Library.EN1992_CalcCheck t = new EN1992Library.EN1992_CalcCheck(RecordChecks);

            /// Vì CheckSection gọi WriteCrackWidthReport nên cần tắt log trc khi gọi WriteCrackWidthReport, ok xong xong phải trả log lại
            bool wasRecording = RecordChecks;
            // The first crack width and factor are computed with recording off, so they add no
            // report entries. The branches below compute them again after recording is set back to
            // the caller's state, so only the deciding values are logged.
            SetRecording(false);

            double crackWidth = WriteCrackWidthReport(force, stress, area, length, depth, time, ratio);

            double factor = InterpolateFactor(time, ratio);

            SetRecording(wasRecording);
            Geometry.CrackWidth = crackWidth;
            Geometry.TimeFactor = factor;

            // Differences below 0.01 count as equal and take this branch.
            if (crackLimit < crackWidth || Abs(crackLimit - crackWidth) < 1e-2)
            {
                crackWidth = WriteCrackWidthReport(force, stress, area, length, depth, time, ratio);
                text = string.Format(ResourceText.GetFormat(158406), this.DiameterSign.ToString(), crackLimit, crackWidth);
                t.AppendLine(text);
                result = true;
            }
            else
            {
                bool accepted = false;
                if (crackLimit > crackWidth)
                {
                   
                    // For the time factor the equality tolerance is wider, 0.1.
                    if (factorLimit < factor || Abs(factorLimit - factor) < 1e-1)
                    {
                        factor = InterpolateFactor(time, ratio);
                        text = string.Format(ResourceText.GetFormat(158499), factorLimit, factor);
                        t.AppendLine(text);
                        result = true;
                        accepted = true;
                    }
                }

                // Reached when the factor test fails. Both values are logged as errors and the
                // check returns false.
                if (!accepted)
                {
                    crackWidth = WriteCrackWidthReport(force, stress, area, length, depth, time, ratio);
                    factor = InterpolateFactor(time, ratio);

                    text = string.Format(ResourceText.GetFormat(158584), this.DiameterSign.ToString(), crackLimit, crackWidth);
                    t.AppendLine(text, ChartErrorKind.Error);
                    text = string.Format(ResourceText.GetFormat(158677), factorLimit, factor);
                    t.AppendLine(text, ChartErrorKind.Error);
                    result = false;
                }
            }

            Checks.Add(t);
            return result;
        }




        /// <summary>
        /// Dung de tinh sơ bộ tiết diện
        /// </summary>
        public double ComputeBondStrength(SectionData data, double diameter, CementClass2 cementClass)
        {
            string text;
            EN1992Library.EN1992_CalcCheck check = new EN1992Library.EN1992_CalcCheck(RecordChecks);

            double tensileStrength = data.ShearStress;

            // Recording is off while the reference material is built, so building it adds no
            // report entries.
            bool wasRecording = RecordChecks;
            SetRecording(false);

            var limitValue = 2.7;

            SectionData reference =
                new SectionData(ResourceText.GetFormat(158762),
                    limitValue, this);

            // Tensile strength is capped at that of the reference material built from 2.7.
            if (reference.StrengthMpa > 0) tensileStrength = Min(tensileStrength,
                reference.ShearStress);

            // Recording is set back here to its state before the call.
            SetRecording(wasRecording);


            double eta1 = cementClass == 0 ? 1.0 : 0.7;


            double eta2 = 1.0;
            if (diameter > 32)
            {
                // This applies only above 32. For example, diameter 40 gives (132 - 40) / 100 =
                // 0.92.
                eta2 = (132.0 - diameter) / 100.0;
                text = string.Format(ResourceText.GetFormat(158775), this.DiameterSign.ToString(), diameter, eta2);
                check.AppendLine(text);
            }

            // For example, eta1 = 1, eta2 = 1 and tensile strength 1.0 give 2.25.
            double bondStrength = 2.25 * eta1 * eta2 *
                                                        tensileStrength;
            text = string.Format(ResourceText.GetFormat(158876), eta1, eta2, tensileStrength, bondStrength);
            check.AppendLine(text);
            Checks.Add(check);

            return bondStrength;
        }

        /// <summary>
        /// Dùng để tính sơ bộ diện tích cốt thép
        /// </summary>
        public double ComputeAnchorageLength(SectionData data, double diameter, CementClass2 cementClass, double stress)
        {
            string text;
            EN1992Library.EN1992_CalcCheck check = new EN1992Library.EN1992_CalcCheck(RecordChecks);

            // This call also adds the bond-strength entry to Checks, ahead of this method's own
            // entry.
            double bondStrength = ComputeBondStrength(data, diameter, cementClass);

            // For example, diameter 16, stress 400 and bond strength 2.25 give 4 * 400 / 2.25 ≈
            // 711.1. A bond strength of zero gives infinity.
            double result = diameter / 4.0 * stress / bondStrength;

            text = string.Format(ResourceText.GetFormat(159078), this.DiameterSign.ToString(), diameter, stress, bondStrength, result);
            check.AppendLine(text);
            Checks.Add(check);

            return result;
        }


        /// <summary>
        /// Gọi hàm ComputeCrackWidth có tham số out
        /// </summary>
        public double ComputeCrackWidth(SectionData data, double diameter, CementClass2 cementClass, double stress, Position position,
            double cover, double k, double transverseArea, double minTransverseArea)
        {
            double designLength;
            return ComputeCrackWidth(data, diameter, cementClass, stress, position,
            cover, k, transverseArea, minTransverseArea, out designLength);
        }



        /// <summary>
        /// Dùng để tính chống trượt
        /// </summary>
        public double ComputeCrackWidth(SectionData data, double diameter, CementClass2 cementClass, double stress, Position position,
            double cover, double k, double transverseArea, double minTransverseArea, out double designLength)
        {
            string text;
            EN1992Library.EN1992_CalcCheck check = new EN1992Library.EN1992_CalcCheck(RecordChecks);

            double alpha1 = 1.0;
            //L >= 3d : loại 1, nhận c = 0.7,0
            if (cover > 3 * diameter)
            {
                // The test is strictly greater, so a cover of exactly 3 * diameter keeps 1.0.
                alpha1 = 0.7;
            }

            double alpha2;
            if ((int) position == 0)
            {
                // For example, cover 40 and diameter 16 give 1 - 0.15 * 24 / 16 = 0.775.
                alpha2 = 1.0 - 0.15 * (cover - diameter) / diameter;
                //0.7<cnt<1
                alpha2 = Max(alpha2, 0.7);
                alpha2 = Min(alpha2, 1);
                text = string.Format(ResourceText.GetFormat(159254), this.DiameterSign.ToString(), cover, diameter, alpha2);
            }
            else
            {
                // For example, cover 40 and diameter 16 give 1 + 0.15 * 8 / 16 = 1.075, which is
                // clamped to 1.
                alpha2 = 1.0 - 0.15 * (cover - 3 * diameter) / diameter;
                //0.7<cnt<1
                alpha2 = Max(alpha2, 0.7);
                alpha2 = Min(alpha2, 1);
                text = string.Format(ResourceText.GetFormat(159504), this.DiameterSign.ToString(), cover, diameter, alpha2);
            }

            check.AppendLine(text);
            // This is the number of bar areas by which the transverse area exceeds the minimum. It
            // is negative when the area is below the minimum, which raises alpha3 until the clamp
            // at 1.
            double ckm = (transverseArea - minTransverseArea) / ComputeBarArea(diameter);
            double alpha3 = 1.0 - k * ckm;
            //0.7<cnt<1
            alpha3 = Max(alpha3, 0.7);
            alpha3 = Min(alpha3, 1);
            text = string.Format(ResourceText.GetFormat(159764), k, ckm, alpha3);
            check.AppendLine(text);

            double alpha4 = 1.0;
            double alpha5 = 1.0;


            // This adds the bond-strength and anchorage entries to Checks before this method's
            // entry.
            double basicLength = ComputeAnchorageLength(data, diameter, cementClass, stress);
            // For example, basic length 711.1 and diameter 16 give max(213.3, 160, 100) = 213.3.
            double minLength = Max(0.3 * basicLength, Max(10 * diameter, 100));
            text = string.Format(ResourceText.GetFormat(159873), this.DiameterSign.ToString(), basicLength, diameter, minLength);
            check.AppendLine(text);

            // The product alpha2 * alpha3 * alpha5 is floored at 0.7 again. designLength goes out
            // through the out parameter before the minimum length is applied.
            designLength = alpha1 *
                                                 Max(alpha2 *
                                                     alpha3 * alpha5, 0.7) *
                                                 alpha4 * basicLength;

            // The returned length never falls below minLength. The report uses message 20528 when
            // the minimum governs.
            double result = Max(designLength, minLength);
            text = string.Format(ResourceText.GetFormat(160081), alpha1, alpha2, alpha3, alpha4, alpha5, basicLength, designLength, designLength < minLength ? ResourceText.GetFormat(20528) : ResourceText.GetFormat(20531));
            check.AppendLine(text);
            text = string.Format(ResourceText.GetFormat(160373), this.ArrowSign.ToString(), result);
            check.AppendLine(text);

            Checks.Add(check);

            return result;
        }

        /// <summary>
        /// Dùng làm trung gian để tính chống trượt
        /// </summary>
        public double ComputeBarArea(double diameter)
        {
            // This is the area of a circle. Diameter 16 gives about 201.06.
            return PI * diameter * diameter / 4;
        }


        /// <summary>
        /// Dùng để tính Kh
        /// </summary>
        public double ComputeMinimumReinforcement(SectionData data, Reinforcement reinforcement, double width, double depth, double maxArea)
        {
            string text;
            EN1992Library.EN1992_CalcCheck check = new EN1992Library.EN1992_CalcCheck(RecordChecks);

            double tensileStrength = data.MeanTensileStrength;
            double yieldStrength = reinforcement.Depth; //Cuong do chiu kéo thep

            // For example, tensile strength 2.9, yield 500, width 300 and depth 500 give 0.26 *
            // 2.9 / 500 * 150000 ≈ 226.2. By ratio the area is 0.0013 * 150000 = 195, so 226.2
            // governs.
            double areaByStrength = 0.26 * tensileStrength / yieldStrength * width * depth;

            double areaByRatio = 0.0013 * width * depth;

            double result = Max(areaByStrength, areaByRatio);

            check.AppendLine("");
            text = string.Format(ResourceText.GetFormat(160414), tensileStrength, yieldStrength, width, depth, areaByStrength, areaByRatio);
            check.AppendLine(text);

            check.AppendNote("");

            // The result is capped at 1.2 * maxArea. For example, maxArea 150 caps it at 180.
            if (result >  1.2*  maxArea)
            {
                result = 1.2 * maxArea;
                text = string.Format(ResourceText.GetFormat(160718), maxArea, result);
                check.AppendLine(text);
            }

            Checks.Add(check);
            return result;
        }
        /// <summary>
        /// Hàm này để tính di dời mô men bản
        /// </summary>
        public void ComputeCrackedSectionStress(SectionSolver solver, double inertiaZ, double area, out double height, out double width)
        {
            string text;
            EN1992Library.EN1992_CalcCheck t = new EN1992Library.EN1992_CalcCheck(RecordChecks);

            height = 0.0;      //Chieu cao
            width = 0.0;        //Chieu rong

            // Only a Duration of 0 computes anything. Otherwise both outputs stay 0 and no entry
            // is added to Checks.
            if ((int) Duration == 0)
            {
                double baseInertia = solver.BaseInertia;
                double baseArea = solver.BaseArea;


                double modulus, strength;

                // A positive area uses the distance to LowerBound and the bottom material. A zero
                // or negative area uses EndX and the top material.
                if (area > 0)
                {
                    modulus = (double) baseInertia /
                                                         Abs(
                                                             solver.CentroidX2 -
                                                             solver.LowerBound);
                    strength =
                        ((SectionData)
                            solver.SelectMaterial(
                                SectionSolver.ExtremeKind.Bottom))
                        .MeanTensileStrength;
                }
                else
                {
                    modulus = (double) baseInertia /
                                                         Abs(
                                                             solver.CentroidX2 -
                                                             solver.EndX);
                    strength =
                        ((SectionData)
                            solver.SelectMaterial(
                                SectionSolver.ExtremeKind.Top))
                        .MeanTensileStrength;
                }


                // Magnitudes of inertiaZ up to 1.0 take the else branch, where height stays 0 and
                // width is strength * modulus.
                if (Abs(inertiaZ) > 1.0)
                {
                    double ratio = Abs(area / inertiaZ);
                    t.AppendLine("");
                    text = string.Format(ResourceText.GetFormat(160825), area / 1e+6, inertiaZ / 1000.0, ratio);
                    double factor = ratio * baseArea / modulus;
                    text +=
                        string.Format(ResourceText.GetFormat(160959), ratio, baseArea, modulus, factor);
                    t.AppendLine(text);
                    t.AppendLine(string.Empty);
                    if (inertiaZ > 0)
                    {
                        // A factor of 1 makes the divisor zero. For example, factor 3 gives height
                        // = strength * baseArea / 2 and width = strength * modulus * 1.5.
                        height = strength * baseArea * 1 / (factor - 1);

                        t.AppendLine("");
                        text = string.Format(ResourceText.GetFormat(161099), strength, baseArea, factor, height / 1000.0);
                        t.AppendLine(text);
                        t.AppendLine("");

                        width = strength * modulus * factor / (factor - 1);
                        t.AppendLine("");
                        text = string.Format(ResourceText.GetFormat(161319), strength, modulus, factor, width / 1e+06);
                    }
                    else if (inertiaZ < 0)
                    {
                        height = strength * baseArea * 1 / (factor + 1);
                        t.AppendLine("");
                        text = string.Format(ResourceText.GetFormat(161549), strength, baseArea, factor, height / 1000.0);
                        t.AppendLine(text);
                        t.AppendLine("");
                        width = strength * modulus * factor / (factor + 1);
                        t.AppendLine("");
                        text = string.Format(ResourceText.GetFormat(161769), strength, modulus, factor, width / 1e+6);
                    }

                    t.AppendLine(text);
                    t.AppendLine("");
                }
                else
                {
                    t.AppendLine("");
                    width = strength * modulus;
                    t.AppendLine("");
                    text = string.Format(ResourceText.GetFormat(162001), strength, modulus, width / 1000000);
                }


                // The outputs take the signs of the inputs: height follows inertiaZ and width
                // follows area.
                if (inertiaZ < 0)
                {
                    height = height * -1;
                }

                if (area < 0)
                {
                    width = width * -1;
                }

                Checks.Add(t);
            }
        }
    }
}
