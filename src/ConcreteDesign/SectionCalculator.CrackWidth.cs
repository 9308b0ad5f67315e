using System;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using DevExpress.XtraExport;
using DevExpress.XtraGrid.Export;
using EN1992Library;

namespace ConcreteDesign
{
	//////////////////////////////////
	// Класс расчета
	//  
	public partial class SectionCalculator
	{
		/// <summary>
		/// The sign of moment picks the tension side: positive uses samples below CentroidX2,
		/// negative uses samples above it. With moment exactly zero no sample matches, weightSum
		/// stays 0 and centroidY becomes NaN. Returns 0 when there are no samples.
		/// </summary>
		public double ComputeCrackWidth(SectionSolver section,
															double length,
															double moment, //что за момент надо рассчитать - положительный или отрицательный
															double ratioNumerator, 
															double ratioDenominator, 
															Category2 category)
		{
			EN1992_CalcCheck check = new EN1992_CalcCheck(RecordChecks);
			int group = 1;
			double centroidY;
			double armLength;
			double extremeSegmentY;
			double neutralDepth;
			double tensionDepth = 0;

			// The 999999 sentinels let the first sample or segment replace the start value in the
			// min/max searches below.
			if (moment > 0)
			{
				centroidY = 999999;
				extremeSegmentY = 999999;
				armLength = section.CentroidX2 - section.LowerBound;
			}
			else
			{
				centroidY = -999999;
				extremeSegmentY = -999999;
				armLength = section.EndX - section.CentroidX2;
			}
			
			// This must run before Samples[0] is read.
			if (section.Samples.Count==0)
			{
				return 0;
			}
			Reinforcement
			firstReinforcement = (Reinforcement)section.Samples[0].Tag;
			double weightedSum;
			double weightSum;
			double ratio;
			double coverFactor;
			double forceSum;
			double forceSquaredSum;
			double meanForce;
			SectionData
			sectionData;
			double tensileStrength;
			double coefficient;
			double height;
			double strain;
			double bondStrain;
			double maxStrain;
			double widthFactor;
			double forceAtAxis;
			double lowerForce;
			double upperForce;
			double lowerForceAtPosition;
			double upperForceAtPosition;
			double offset;
			double positionY;

			int i;

			//initialisation of max/min
			for (i = 0; i < section.Samples.Count; i++)
			{
				if ((section.Samples[i].Y2 < centroidY)&&(moment > 0))
				{
					centroidY = section.Samples[i].Y2;
					group = section.Samples[i].GroupId;
				}
				else if ((section.Samples[i].Y2 > centroidY) && (moment < 0))
				{
					centroidY = section.Samples[i].Y2;
					group = section.Samples[i].GroupId;
				}
			}

			weightedSum = 0;
			weightSum = 0;

			// Weight-weighted mean Y2 of the tension-side samples. Example: weights 2 and 1 at Y2
			// = 40 and 70 give (80 + 70) / 3 = 50.
			for (i = 0; i < section.Samples.Count; i++)
			{
				if ((section.Samples[i].Y2 < section.CentroidX2) && (moment > 0))
				{
					weightSum += section.Samples[i].Weight;
					weightedSum += section.Samples[i].Weight * section.Samples[i].Y2;
				}
				else if ((section.Samples[i].Y2 > section.CentroidX2) && (moment < 0))
				{
					weightSum += section.Samples[i].Weight;
					weightedSum += section.Samples[i].Weight * section.Samples[i].Y2;
				}
			}
			centroidY = weightedSum / weightSum;
			
			//определяем координату начала растянутой части
			if (moment > 0)
			{
				neutralDepth = section.EndX - section.CentroidX;
				tensionDepth = section.EndX - centroidY;
			}
			else
			{
				neutralDepth = section.CentroidX - section.LowerBound;
				tensionDepth = centroidY - section.LowerBound;
			}

            // The ratio is capped at 2, so 3 / 1 gives 2. A zero denominator with a positive
            // numerator gives +Infinity, which also caps to 2.
            ratio = Math.Min(ratioNumerator / (ratioDenominator), 2);

			coverFactor = GetCoverFactor(category) * ratio;

			forceSum = 0;
			forceSquaredSum = 0;
			meanForce = 0;

			// meanForce is Σ F² / Σ F over the chosen group, which favours larger forces. Forces
			// 10 and 20 give 500 / 30 ≈ 16.67. It stays 0 when the sum is not positive.
			for (i = 0; i < section.Samples.Count; i++)
			{
				if (group == section.Samples[i].GroupId)
				{
					forceSum += section.Samples[i].Force;
					forceSquaredSum += Math.Pow(section.Samples[i].Force, 2);
				}
			}
			if (forceSum > 0)
			{
				meanForce = forceSquaredSum / forceSum;
			}
			double maxStep = 0;

			// Only neighbouring list entries are compared, so the largest X2 gap depends on the
			// order of Samples within the group.
			for (i = 0; i < section.Samples.Count - 1; i++)
			{
				if ((group == section.Samples[i].GroupId)
						&&
						(group == section.Samples[i+1].GroupId))
						
				{						
					maxStep = Math.Max(maxStep, Math.Abs(section.Samples[i].X2 - section.Samples[i + 1].X2));
				}
			}

			//находим армирование
			sectionData = (SectionData)section.Segments[0].Tag;

			for (i = 0; i < section.Segments.Count; i++)
			{
				if ((section.Segments[i].LowerY < extremeSegmentY) && (moment > 0))
				{
					extremeSegmentY = (section.Segments[i].LowerY);
					sectionData = (SectionData)section.Segments[i].Tag;
				}
				else if ((section.Segments[i].UpperY > extremeSegmentY)&& (moment < 0))
				{
					extremeSegmentY = (section.Segments[i].UpperY);
					sectionData = (SectionData)section.Segments[i].Tag;
				}
			}
			tensileStrength = sectionData.MeanTensileStrength;

			coefficient = 0.4;
			height = section.EndX - section.LowerBound;

			strain = ComputeEffectiveStrain(tensileStrength, coefficient, armLength, height, tensionDepth, meanForce, coverFactor);
			bondStrain = ComputeBondStress(maxStep, coverFactor);
			// If both lookups fall outside their tables they return 0. The first reinforcement's
			// Strain then stands in, so the division below never sees zero.
			maxStrain = Math.Max(strain, bondStrain);
			if (Geometry.IsZero(maxStrain))
			{
				maxStrain = firstReinforcement.Strain;
			}

			widthFactor = 1;
			forceAtAxis = 0;
			// Smallest of three limits. With height 500, tensionDepth 450 and neutralDepth 200,
			// the limits are 125, 100 and 250, so the result is 100.
			offset = Math.Min(2.5 * (height - tensionDepth), Math.Min((height - neutralDepth) / 3, height / 2));
			positionY = 0;
			if (moment > 0)
			{
				positionY = section.LowerBound + offset;
			}
			else
			{
				positionY = section.EndX - offset;
			}
			section.ComputeForce(section.CentroidX, out lowerForce, out upperForce);
			section.ComputeForce(positionY, out lowerForceAtPosition, out upperForceAtPosition);
			if (moment > 0)
			{
				forceAtAxis = upperForce;
			}
			else
			{
				forceAtAxis = lowerForce;
			}

			// The check is always added here, whatever RecordChecks holds.
			double crackWidth = coefficient * widthFactor * tensileStrength * forceAtAxis / maxStrain;
			Checks.Add(check);
			return crackWidth;
		}

		/// <summary>
		/// Forward lookup in CrackChecks. Rows are taken as ascending in X1, and Y1 / X2 / Y2 are
		/// the columns for ratio 0.4 / 0.3 / 0.2. A negative position, or one outside the X1 range,
		/// leaves the values at 0.
		/// </summary>
		public double InterpolateCurve(double position, double ratio)
		{
			double result = 0;
			double upperValue = 0;
			double middleValue = 0;
			double lowerValue = 0;

			if (position < 0)
			{
				return result;
			}

			PopulateTable();

			// There is no break, so if X1 values repeat, the last matching interval wins.
			for (int i = 0; i < CrackChecks.Count - 1; i++)
			{
				if (CrackChecks[i].X1 < position)
				{
					if (position <= CrackChecks[i + 1].X1)
					{
						upperValue = Geometry.Interpolate(
							CrackChecks[i].X1,
							CrackChecks[i].Y1,
							CrackChecks[i + 1].X1,
							CrackChecks[i + 1].Y1,
							position);

						middleValue = Geometry.Interpolate(
							CrackChecks[i].X1,
							CrackChecks[i].X2,
							CrackChecks[i + 1].X1,
							CrackChecks[i + 1].X2,
							position);

						lowerValue = Geometry.Interpolate(
							CrackChecks[i].X1,
							CrackChecks[i].Y2,
							CrackChecks[i + 1].X1,
							CrackChecks[i + 1].Y2,
							position);
					}
				}
			}
			// Linear blend between columns. For example, ratio 0.35 lies halfway between the upper
			// and middle values. Ratios of 0.4 and above, or below 0.2, use the end column
			// unchanged.
			if (ratio >= 0.4)
			{
				result = upperValue;
			}
			else if ((ratio >= 0.3) && (ratio < 0.4))
			{
				result = Geometry.Interpolate(0.4, upperValue, 0.3, middleValue, ratio);
			}
			else if ((ratio >= 0.2) && (ratio < 0.3))
			{
				result = Geometry.Interpolate(0.3, middleValue, 0.2, lowerValue, ratio);
			}
			else
			{
				result = lowerValue;
			}
			return result;
		}

        /// <summary>
        /// Inverse lookup. It finds the X1 at which each column equals the computed stress. The
        /// columns are taken as descending, and the interval is (next, current]. A stress outside a
        /// column leaves that value 0.
        /// </summary>
        public double ComputeEffectiveStrain(double tensileStrength, double coefficient, double armLength, double height, double depth, double force, double ratio)
        {
            double result = 0;
            double upperValue = 0;
            double middleValue = 0;
            double lowerValue = 0;
            // This is the same expression as width in WriteCrackWidthReport, so stress is force
            // divided by the width per unit factor.
            double stress = force / (tensileStrength / (2.9) * coefficient * armLength / (2 * (height - depth)));

            PopulateTable();

            int i;
            for (i = 0; i < CrackChecks.Count - 1; i++)
            {
                if (CrackChecks[i].Y1 > stress)
                {
                    if (stress >= CrackChecks[i + 1].Y1)
                    {
                        upperValue = Geometry.Interpolate(
                            CrackChecks[i].Y1,
                            CrackChecks[i].X1,
                            CrackChecks[i + 1].Y1,
                            CrackChecks[i + 1].X1,
                            stress);
                        break;//from the loop
                    }
                }
            }

            for (i = 0; i < CrackChecks.Count - 1; i++)
            {
                if ((CrackChecks[i].X2 > stress) && (stress >= CrackChecks[i + 1].X2))
                {
                    middleValue =Geometry.Interpolate(
                            CrackChecks[i].X2,
                            CrackChecks[i].X1,
                            CrackChecks[i + 1].X2,
                            CrackChecks[i + 1].X1,
                            stress);
                    break;
                }
            }

            for (i = 0; i < CrackChecks.Count - 1; i++)
            {
                if (CrackChecks[i].Y2 > stress)
                {
                    if (stress >= CrackChecks[i + 1].Y2)
                    {
                        lowerValue = Geometry.Interpolate(
                            CrackChecks[i].Y2,
                            CrackChecks[i].X1,
                            CrackChecks[i + 1].Y2,
                            CrackChecks[i + 1].X1,
                            stress);
                        break;
                    }
                }
            }

            if (ratio >= 0.4)
            {
                result = upperValue;
            }
            else if ((ratio >= 0.3) && (ratio < 0.4))
            {
                result = Geometry.Interpolate(0.4, upperValue, 0.3, middleValue, ratio);
            }
            else if ((ratio >= 0.2) && (ratio < 0.3))
            {
                result = Geometry.Interpolate(0.3, middleValue, 0.2, lowerValue, ratio);
            }
            else
            {
                result = lowerValue;
            }
            return result;
        }

        /// <summary>
        /// Same inverse scheme over DeflectionChecks. End / Normal / Tangent are the 0.4 / 0.3 /
        /// 0.2 columns, and Start is returned.
        /// </summary>
        public double ComputeBondStress(double value, double ratio)
        {
            double result = 0;
            double upperValue = 0;
            double middleValue = 0;
            double lowerValue = 0;

            InitializeProfile();

            for (int i = 0; i < DeflectionChecks.Count - 1; i++)
            {
                if (DeflectionChecks[i].End > value)
                {
                    if ( value >= DeflectionChecks[i + 1].End)
                    {
                        upperValue =Geometry.Interpolate(
                            DeflectionChecks[i].End,
                            DeflectionChecks[i].Start,
                            DeflectionChecks[i + 1].End,
                            DeflectionChecks[i + 1].Start,
                            value);
                        break;//from the loop
                    }
                }
            }

            for (int i = 0; i < DeflectionChecks.Count - 1; i++)
            {
                if ((DeflectionChecks[i].Normal > value) && (value >= DeflectionChecks[i + 1].Normal))
                {
                    middleValue =Geometry.Interpolate(
                            DeflectionChecks[i].Normal,
                            DeflectionChecks[i].Start,
                            DeflectionChecks[i + 1].Normal,
                            DeflectionChecks[i + 1].Start,
                            value);
                    break;
                }
            }

            for (int i = 0; i < DeflectionChecks.Count - 1; i++)
            {
                if (DeflectionChecks[i].Tangent > value)
                {
                    if (value>= DeflectionChecks[i + 1].Tangent)
                    {
                        lowerValue =Geometry.Interpolate(
                            DeflectionChecks[i].Tangent,
                            DeflectionChecks[i].Start,
                            DeflectionChecks[i + 1].Tangent,
                            DeflectionChecks[i + 1].Start,
                            value);
                        break;
                    }
                }
            }

            if (ratio >= 0.4)
            {
                result = upperValue;
            }
            else if ((ratio >= 0.3) && (ratio < 0.4))
            {
                result =Geometry.Interpolate(0.4, upperValue, 0.3, middleValue, ratio);
            }
            else if ((ratio >= 0.2) && (ratio < 0.3))
            {
                result = Geometry.Interpolate(0.3, middleValue, 0.2, lowerValue, ratio);
            }
            else
            {
                result = lowerValue;
            }
            return result;
        }

        /// <summary>
        /// Writes the worked lines and returns the width. The check is stored only when
        /// RecordChecks is set. The argument order must match the placeholders in the resource
        /// format.
        /// </summary>
        public double WriteCrackWidthReport(double tensileStrength, double coefficient, double armLength, double height, double depth, double position, double ratio)
		{
			string line;
			EN1992_CalcCheck check = new EN1992_CalcCheck(RecordChecks);
			double factor = InterpolateCurve(position, ratio);

			line =
				String.Format(ResourceText.GetFormat(157400),
					position, ratio, DiameterSign.ToString(), factor, ArrowSign.ToString());
			check.AddLine(line);

			check.AddLine("");

			double width = factor * (tensileStrength / (2.9)) * coefficient * armLength / (2 * (height - depth));

			line =
				String.Format(

					ResourceText.GetFormat(
						157578),
											DiameterSign.ToString(),
					factor,
					tensileStrength,
					coefficient,
					armLength,
					height,
					depth,
					width);
			check.AddLine(line);

			check.AddLine("");

			if (RecordChecks)
			{
				Checks.Add(check);
			}
			return width;
		}

			public double WriteSlabCrackReport(double tensileStrength , double armLength, double height, double depth, double position, double ratio)
		{
			string line;
			EN1992_CalcCheck check = new EN1992_CalcCheck(RecordChecks);
			double factor = InterpolateCurve(position, ratio);

			line =
				String.Format(ResourceText.GetFormat(157400),
					position, ratio, DiameterSign.ToString(), factor, ArrowSign.ToString());
			check.AddLine(line);

			

			// The slab form divides by 8·(height − depth) and takes no coefficient.
			double width = factor * (tensileStrength / (2.9)) * armLength / (8 * (height - depth));

			line =
				String.Format(
					ResourceText.GetFormat(
						157922),
					DiameterSign.ToString(), factor,
					tensileStrength,
					armLength,
					height,
					depth,
					width);
			check.AddLine(line);

			if (RecordChecks)
			{
				Checks.Add(check);
			}
			return width;
		}
    }
}
