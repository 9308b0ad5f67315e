using System;
using EN1992Library;





namespace ConcreteDesign
{
	public partial class SectionCalculator
	{
		public double CheckShearResistance(double axialForce, double moment1, double midMoment, double moment2, double effectiveLength, double eccentricity, double curvature, bool secondOrder)
		{
			EN1992_CalcCheck check = new EN1992_CalcCheck(RecordChecks);
			check.AddLine(Messages.GetText(1020105));
			string text = "";


			double smallMoment;
			double largeMoment;
			// On equal magnitudes, moment1 is taken as the larger end moment.
			if (Math.Abs(moment1) < Math.Abs(moment2))
			{
				smallMoment = moment1;
				largeMoment = moment2;
			}
			else
			{
				smallMoment = moment2;
				largeMoment = moment1;
			}


			// The smaller end moment keeps its sign, so in double curvature it reduces the result.
			// The result is floored at 0.4 of the larger moment. Example: 100 and -80 give 60 - 32
			// = 28, which is raised to 40.
			double equivalentMoment = 0.6 * largeMoment + 0.4 * smallMoment;
			equivalentMoment = Math.Max(Math.Abs(equivalentMoment), Math.Abs(0.4 * largeMoment));


			if (Math.Abs(midMoment) > equivalentMoment)
			{
				equivalentMoment = Math.Abs(midMoment);
				text = string.Format(ResourceText.GetFormat(146231),
						Messages.GetText(1020005));
				check.AddLine(text);
				text = string.Format(ResourceText.GetFormat(146373), largeMoment, smallMoment,
						midMoment, equivalentMoment);
			}
			else
			{ 
				text = string.Format(ResourceText.GetFormat(146553));
				check.AddLine(text);
				text = string.Format(ResourceText.GetFormat(146680),
						largeMoment, smallMoment, equivalentMoment);
			}
			check.AddLine(text);


			// The eccentricity is divided by 1000, so N = 1000 and e = 20 add 20 to the moment.
			double firstOrderMoment = equivalentMoment + axialForce * eccentricity / 1000.0;
			text = string.Format(ResourceText.GetFormat(146994),
					equivalentMoment, axialForce, eccentricity, firstOrderMoment);
			check.AddLine(text);
			double secondOrderMoment = 0.0;
			double deflection = 0.0;


			if (secondOrder)
			{
				double factor = 10.0;
				// Example: a curvature of 2e-5 with a length of 4000 gives 2e-5 · 16e6 / 10 = 32,
				// so N = 1000 adds 32 to the moment.
				deflection = curvature * effectiveLength * effectiveLength / factor;
				text = string.Format(ResourceText.GetFormat(147168), curvature,
						effectiveLength, factor, deflection);
				check.AddResultLine(text);
			}
			// This line also runs when secondOrder is false. The deflection is then 0, so a zero
			// second-order moment is still recorded.
			secondOrderMoment = axialForce * deflection / 1000.0;
			text = string.Format(ResourceText.GetFormat(147326), axialForce,
					deflection, secondOrderMoment);
			check.AddResultLine(text);


			// The design moment is the largest of three values: the mid-height moment with second
			// order, the larger end moment plus N·e, and the smaller end moment plus N·e plus half
			// the second-order moment.
			double designMoment = Math.Max(firstOrderMoment + secondOrderMoment,
					Math.Max(Math.Abs(largeMoment) + axialForce * eccentricity / 1000.0,
					Math.Abs(smallMoment + axialForce * eccentricity / 1000.0 + 0.5 * secondOrderMoment)));

			text = string.Format(ResourceText.GetFormat(147478));
			check.AddResultLine(text);


			text = string.Format(ResourceText.GetFormat(147670), firstOrderMoment, secondOrderMoment, largeMoment, smallMoment,
					axialForce, eccentricity);
			check.AddResultLine(text);


			text = string.Format(ResourceText.GetFormat(147940), designMoment);
			check.AddResultLine(text);


			// This guard keeps the eccentricity from being divided by a near-zero axial force.
			if (Math.Abs(axialForce) > 1.0)
			{
				double totalEccentricity = designMoment / axialForce * 1000.0;
				text = string.Format(ResourceText.GetFormat(147977), designMoment, axialForce,
						totalEccentricity);
				check.AddResultLine(text);
			}


			Checks.Add(check);
			return designMoment;
		}




		public double CheckColumnBuckling(SectionSolver section, double slenderness, double axialForce, double creepRatio, bool useBarGyration)
		{
			EN1992_CalcCheck check = new EN1992_CalcCheck(RecordChecks);
			check.AddLine(Messages.GetText(1020104));
			string text = "";
			SectionData concrete = (SectionData)section.SelectMaterial(SectionSolver.ExtremeKind.Default);
			double designStrength = concrete.ConcreteStress;
			double characteristicStrength = concrete.StrengthMpa;


			Reinforcement steel = (Reinforcement)section.SelectPointMaterial(SectionSolver.ExtremeKind.Default);
			double yieldStrength = 434.0;
			if (steel != null)
			{
				yieldStrength = steel.Strain;
			}


			double concreteArea = section.BaseArea;
			// relativeForce is n and mechanicalRatio is ω. The factor 1000 scales the force
			// against area times strength.
			double relativeForce = axialForce * 1000.0 / (concreteArea * designStrength);
			double mechanicalRatio = section.GetSteelArea() * yieldStrength / (concreteArea * designStrength);
			double ultimateForce = 1.0 + mechanicalRatio;
			text = string.Format(ResourceText.GetFormat(148109), mechanicalRatio, ultimateForce);
			check.AddLine(text);


			double balanceForce = 0.4;
			double forceFactor = (ultimateForce - relativeForce) / (ultimateForce - balanceForce);
			// The factor is capped at 1, so forces below the balance value 0.4 never raise the
			// curvature.
			forceFactor = Math.Min(forceFactor, 1.0);
			text = string.Format(ResourceText.GetFormat(148196), ultimateForce, relativeForce, balanceForce, forceFactor);
			check.AddLine(text);


			// Example: a strength of 30 and a slenderness of 60 give 0.35 + 0.15 - 0.4 = 0.1.
			double beta = 0.35 + characteristicStrength / 200.0 - slenderness / 150.0;
			text = string.Format(ResourceText.GetFormat(148420), characteristicStrength, slenderness,
					beta);
			check.AddLine(text);


			double creepFactor = 1.0 + beta * creepRatio;
			// The floor at 1 keeps a negative beta from reducing the curvature.
			creepFactor = Math.Max(creepFactor, 1.0);
			text = string.Format(ResourceText.GetFormat(148580), beta, creepRatio, creepFactor);
			check.AddLine(text);


			double elasticModulus = 210000.0;
			if (steel != null)
			{
				elasticModulus = steel.Pitch;
			}


			double effectiveDepth = section.GetDimension(SectionSolver.BendingDirection.EffectiveDepth);
			// Bar gyration is used only with more than four bars. Otherwise the depth is taken as
			// EndX minus MinBoundB.
			if (useBarGyration && section.Samples.Count > 4)
			{
				double inertiaSum = 0.0;
				double areaSum = 0.0;
				for (int i = 0; i < section.Samples.Count; i++)
				{
					Sample bar = section.Samples[i];
					double barInertia = 3.1415926535897931 * Math.Pow(bar.Diameter, 4.0) / 64.0;
					double barArea = 3.1415926535897931 * Math.Pow(bar.Diameter, 2.0) / 4.0;
					double distance = bar.Y - section.CentroidX2;
					inertiaSum += barInertia + barArea * Math.Pow(distance, 2.0);
					areaSum += barArea;
				}
				double gyrationRadius = Math.Sqrt(inertiaSum / areaSum);
				text = string.Format(ResourceText.GetFormat(148728), inertiaSum, areaSum, gyrationRadius);
				double height = section.EndX - section.LowerBound;
				effectiveDepth = height / 2.0 + gyrationRadius;
				text += string.Format(ResourceText.GetFormat(148864), height, gyrationRadius, effectiveDepth);
				check.AddLine(text);
			}
			else
			{
				effectiveDepth = section.EndX - section.MinBoundB;
			}


			double yieldStrain = yieldStrength / elasticModulus;
			// Example: 434 / 200000 = 0.00217. With a depth of 500 this gives 0.00217 / 225 ≈
			// 9.6e-6.
			double baseCurvature = yieldStrain / (0.45 * effectiveDepth);
			text = string.Format(ResourceText.GetFormat(148996), yieldStrain, effectiveDepth, baseCurvature);
			check.AddLine(text);


			double curvature = forceFactor * creepFactor * baseCurvature;
			text = string.Format(ResourceText.GetFormat(149144), forceFactor, creepFactor, baseCurvature, curvature);
			check.AddLine(text);
			Checks.Add(check);
			return curvature;
		}




		public double CheckBiaxialBending(ArcMode mode, SectionProperties[] directions)
		{
			double utilization = 0d;
			var check = new EN1992_CalcCheck(RecordChecks);
			check.AddLine(Messages.GetText(1020108));
			string text = "";
			double slendernessY = directions[0].TorsionConstant;
			double slendernessZ = directions[1].TorsionConstant;


			// Once a slenderness ratio exceeds 2, result is never set back to true, so the
			// interaction check always follows.
			bool result = true;
			double ratio = slendernessY / slendernessZ;
			text = string.Format(ResourceText.GetFormat(149334), slendernessY, slendernessZ, ratio);
			if (ratio <= 2.0)
			{
				text += ResourceText.GetFormat(149423);
			}
			else
			{
				text += ResourceText.GetFormat(149432);
				result = false;
			}
			ratio = slendernessZ / slendernessY;
			text += string.Format(ResourceText.GetFormat(149441), slendernessZ, slendernessY, ratio);
			if (ratio <= 2.0)
			{
				text += ResourceText.GetFormat(149423);
			}
			else
			{
				text += ResourceText.GetFormat(149432);
				result = false;
			}
			text += ResourceText.GetFormat(149542);
			check.AddLine(text);


			double gyrationY = directions[0].Modulus;
			double gyrationZ = directions[1].Modulus;


			// For a rectangle the radius of gyration is h/√12, so i ≈ 115.5 gives an equivalent
			// depth of 400.
			double equivalentY = gyrationY * Math.Sqrt(12d);
			double equivalentZ = gyrationZ * Math.Sqrt(12d);
			text = string.Format(ResourceText.GetFormat(149567), gyrationY, equivalentY);
			text += string.Format(ResourceText.GetFormat(149682), gyrationZ, equivalentZ);
			check.AddLine(text);


			double eccentricityZ = directions[1].WarpingConstant;
			double eccentricityY = directions[0].WarpingConstant;
			bool slendernessOk = result;
			ratio = eccentricityZ / equivalentZ / (eccentricityY / equivalentY);
			text = string.Format(ResourceText.GetFormat(149809), eccentricityZ, equivalentZ, eccentricityY, equivalentY, ratio);
			if (ratio <= 0.2)
			{
				text += ResourceText.GetFormat(149979);
			}
			else
			{
				text += ResourceText.GetFormat(149992);
				result = false;
			}
			// The biaxial check is skipped when both slenderness ratios are at most 2 and either
			// relative-eccentricity ratio is at most 0.2. In that case the method returns 0.
			if (result)
			{
				text += ResourceText.GetFormat(150005);
				check.AddLine(text);
				check.AddLine("");
				check.AddLine(Messages.GetText(1020012));
				Checks.Add(check);
				return utilization;
			}


			result = slendernessOk;
			ratio = eccentricityY / equivalentY / (eccentricityZ / equivalentZ);
			text += string.Format(ResourceText.GetFormat(150030), eccentricityY, equivalentY, eccentricityZ, equivalentZ, ratio);
			if (ratio <= 0.2)
			{
				text += ResourceText.GetFormat(149979);
			}
			else
			{
				text += ResourceText.GetFormat(149992);
				result = false;
			}
			text += ResourceText.GetFormat(150005);
			check.AddLine(text);
			if (result)
			{
				check.AddLine("");
				check.AddLine(Messages.GetText(1020012));
				Checks.Add(check);
				return utilization;
			}


			check.AddLine("");
			check.AddLine(Messages.GetText(1020013));
			double momentY = directions[0].Area;
			double momentZ = directions[1].Area;
			double resistanceY = directions[0].InertiaY;
			double resistanceZ = directions[1].InertiaY;


			double exponent = 2.0;
			ChartErrorKind status ;
			// The exponent is 2 for ArcMode.On. Otherwise it rises with N/NRd: it is 1 below 0.1,
			// goes from 1 to 1.5 up to 0.7 and from 1.5 to 2 up to 1.0, and is 2 from there on.
			if (mode == ArcMode.On)
			{
				exponent = 2.0;
			}
			else
			{
				double axialForce = directions[0].InertiaZ;
				double axialResistance = directions[0].ShearArea;
				double forceRatio = axialForce / axialResistance;
				if (forceRatio < 0.1)
				{
					exponent = 1.0;
				}
				else if (forceRatio >= 0.1 && forceRatio < 0.7)
				{
					exponent = GeometryUtil.Interpolate(0.1, 1.0, 0.7, 1.5, forceRatio);
				}
				else if (forceRatio >= 0.7 && forceRatio < 1.0)
				{
					exponent = GeometryUtil.Interpolate(0.7, 1.5, 1.0, 2.0, forceRatio);
				}
				else
				{
					exponent = 2.0;
				}


				text = string.Format(ResourceText.GetFormat(150212), axialForce, axialResistance,
						forceRatio, ArrowSign.ToString(), exponent);
				check.AddLine(text);
			}


			utilization = Math.Pow(momentZ / resistanceZ, exponent) +
					Math.Pow(momentY / resistanceY, exponent);


			status = ChartErrorKind.Ok;
			string note = "";
			// Any utilization above 1 marks the check as an error.
			if (utilization > 1.0)
			{
				status = ChartErrorKind.Error;
				note = Messages.GetText(4506);
			}
			text = string.Format(ResourceText.GetFormat(150362), momentZ, resistanceZ,
					exponent, momentY, resistanceY, utilization, (utilization > 1.0) ? ResourceText.GetFormat(20531) : ResourceText.GetFormat(20528), 1.0,
					note);
			check.AddResultLine(text + ResourceText.GetFormat(150734), status);
			check.m_msg = Messages.GetText(1020022);
			check.m_uc = utilization;
			check.m_info = status;
			Checks.Add(check);
			return utilization;
		}




		public double CalculateRequiredReinforcement(SectionData concrete, Reinforcement steel, double width, double effectiveDepth, double moment)
		{
			EN1992_CalcCheck check = new EN1992_CalcCheck(RecordChecks);
			double limitStrain = concrete.LimitStrain;
			double ultimateStrain = concrete.TotalShrinkage;
			double designStrength = concrete.ConcreteStress;
			double yieldStrength = steel.Strain;
			double fillFactor = 1.0 - 0.5 * limitStrain / ultimateStrain;
			// Example: strains of 2.0 and 3.5 give a fill factor of 0.714 and a centroid factor of
			// about 0.376.
			double centroidFactor = (0.5 - 0.5 * limitStrain / ultimateStrain + 0.16666666666666666 * Math.Pow(limitStrain / ultimateStrain, 2.0)) / fillFactor;
			// This is the smaller root of M = α·b·x·fcd·(d − κ·x). If the moment is too large, the
			// square root gets a negative argument and returns NaN. No unit scaling is applied, so
			// the moment must be in width·depth²·strength units.
			double neutralAxis = (effectiveDepth - Math.Sqrt(Math.Pow(effectiveDepth, 2.0) - 4.0 * centroidFactor * moment / (fillFactor * width * designStrength))) / (2.0 * centroidFactor);
			check.AddLine("");
			string text = string.Format(ResourceText.GetFormat(150757), effectiveDepth, centroidFactor, moment,
					fillFactor, width, designStrength, neutralAxis);
			check.AddLine(text);
			check.AddLine("");
			double result = fillFactor * width * neutralAxis * designStrength / yieldStrength;
			text = string.Format(ResourceText.GetFormat(151151), fillFactor, width, neutralAxis, designStrength,
					yieldStrength, result);
			check.AddLine(text);
			Checks.Add(check);
			return result;
		}




		public double CheckBarSpacing(double axialForce, double moment, double height)
		{
			EN1992_CalcCheck check = new EN1992_CalcCheck(RecordChecks);
			string text = "";
			// The minimum eccentricity is h/30 but never below 20. Example: h = 450 gives 15,
			// which is raised to 20, so N = 1000 needs a moment of at least 20.
			double minEccentricity = Math.Max(height / 30.0, 20.0);
			text = string.Format(ResourceText.GetFormat(151429), height, minEccentricity);
			check.AddLine(text);


			if (Math.Abs(axialForce) > 1.0)
			{
				if (Math.Abs(moment / axialForce * 1000.0) < minEccentricity)
				{
					moment = (moment < 0.0 ? -1.0 : 1.0) * minEccentricity * Math.Abs(axialForce) / 1000.0;
					text = string.Format(ResourceText.GetFormat(151573), axialForce, minEccentricity,
							moment);
					check.AddResultLine(text);
				}
			}
			Checks.Add(check);
			return moment;
		}
	}
}
