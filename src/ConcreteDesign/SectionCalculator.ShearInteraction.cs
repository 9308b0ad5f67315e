using System;
using EN1992Library;

namespace ConcreteDesign
{
	public partial class SectionCalculator
	{
		public double CalculateShearResistance(double shearForce, double moment, double shearCapacity, double momentCapacity)
		{
			string text;
			EN1992_CalcCheck check = new EN1992_CalcCheck(this.RecordChecks);
			// Linear interaction of moment and shear, and a value above 1.0 fails. For example, M
			// = 120e6 and MRd = 200e6 give 0.6, and V = 50e3 and VRd = 100e3 give 0.5, so the
			// ratio is 1.1 and is flagged as Error. A zero capacity gives infinity or NaN rather
			// than an exception.
			double ratio = moment / momentCapacity + shearForce / shearCapacity;
			text = string.Format(StringTable.GetFormat(155181), new object[]
			{
				moment / 1E+06,
				momentCapacity / 1E+06,
				shearForce / 1000.0,
				shearCapacity / 1000.0,
				ratio,
				(ratio > 1.0) ? StringTable.GetFormat(20531) : StringTable.GetFormat(20528),
				1.0
			});
			check.AddLine("");
			check.AddLine(text, (ratio > 1.0) ? ChartErrorKind.Error : ChartErrorKind.None);
			check.AddLine("");
			text = string.Format(StringTable.GetFormat(155471), ratio, (ratio > 1.0) ? StringTable.GetFormat(20531) : StringTable.GetFormat(20528), 1.0);
			check.m_msg = text;
			check.m_info = ((ratio > 1.0) ? ChartErrorKind.Error : ChartErrorKind.None);
			check.m_uc = ratio;
			if (this.RecordChecks)
			{
				this.Checks.Add(check);
			}
			return ratio;
		}

		/// <summary>
		/// Same ratio as CalculateShearResistance, but it logs with no error kind and leaves m_msg,
		/// m_info and m_uc unset.
		/// </summary>
		public double CalculateShearResistanceSimple(double shearForce, double moment, double shearCapacity, double momentCapacity)
		{
			string text;
			EN1992_CalcCheck check = new EN1992_CalcCheck(this.RecordChecks);
			double ratio = moment / momentCapacity + shearForce / shearCapacity;
			text = string.Format(StringTable.GetFormat(155590), new object[]
			{
				moment / 1E+06,
				momentCapacity / 1E+06,
				shearForce / 1000.0,
				shearCapacity / 1000.0,
				ratio,
				(ratio > 1.0) ? StringTable.GetFormat(20531) : StringTable.GetFormat(20528),
				1.0
			});
			check.AddLine("");
			check.AddLine(text);
			check.AddLine("");
			if (this.RecordChecks)
			{
				this.Checks.Add(check);
			}
			return ratio;
		}

		public double CalculateStrutForce(double shearForce, double strutAngle, double linkAngle)
		{
			string msg;
			EN1992_CalcCheck check = new EN1992_CalcCheck(this.RecordChecks);
			double cotStrut = 1.0 / Math.Tan(strutAngle * 3.1415926535897931 / 180.0);
			double cotLink = 0.0;
			// Tan of 90° converted with a floating pi is huge but not infinite, so the cotangent
			// is forced to exactly zero here.
			if (Geometry.NotEqual(linkAngle, 90.0))
			{
				cotLink = 1.0 / Math.Tan(linkAngle * 3.1415926535897931 / 180.0);
			}
			// For example, V = 100e3 with a 45° strut (cot 1) and 90° links (cot 0) gives 0.5 *
			// 100e3 * 1 = 50e3. A strut angle of zero makes the cotangent infinite.
			double force = 0.5 * shearForce * (cotStrut - cotLink);
			msg = string.Format(StringTable.GetFormat(155872), new object[]
			{
				shearForce / 1000.0,
				cotStrut,
				cotLink,
				force / 1000.0
			});
			check.AddLine(msg);
			if (this.RecordChecks)
			{
				this.Checks.Add(check);
			}
			return force;
		}

		public double CalculateMinimumCapacity(SectionCalculator.SectionData section, SectionCalculator.Reinforcement reinforcement, SectionCalculator.BondCondition bondCondition, double interfaceArea, double normalForce, double lengthFactor, double shearForce, double temperature)
		{
			string msg;
			EN1992_CalcCheck check = new EN1992_CalcCheck(this.RecordChecks);
			double reduction = 1.0;
			// The steel value is reduced only above 20°. At or below 20° the reduction stays 1.0,
			// and the other two coefficients are discarded.
			if (temperature > 20.0)
			{
				new CoefficientTable((LanguageStrings)null).GetCoefficients(reinforcement, temperature, out reduction, out double factor2, out double factor3);
				msg = string.Format(StringTable.GetFormat(128676), new object[]
				{
					temperature,
					reduction,
					reinforcement.Strain,
					reinforcement.Strain * reduction
				});
				check.AddLine(msg);
			}
			double steelValue = reinforcement.Strain * reduction;
			double cohesion = 0.0;
			double friction = 0.0;
			// Any other bond condition leaves cohesion and friction at zero, so the capacity
			// reduces to zero.
			if (bondCondition == SectionCalculator.BondCondition.Steel)
			{
				cohesion = 0.025;
				friction = 0.5;
			}
			else if (bondCondition == SectionCalculator.BondCondition.Concrete)
			{
				cohesion = 0.2;
				friction = 0.6;
			}
			else if (bondCondition == SectionCalculator.BondCondition.Timber)
			{
				cohesion = 0.4;
				friction = 0.7;
			}
			else if (bondCondition == SectionCalculator.BondCondition.Composite)
			{
				cohesion = 0.5;
				friction = 0.9;
			}
			double area = interfaceArea;
			// The parameter itself is rescaled, so the log and every later use see the divided
			// force. A lengthFactor of zero gives infinity.
			normalForce /= lengthFactor;
			double ratio = normalForce / area;
			msg = string.Format(StringTable.GetFormat(156080), normalForce, area, ratio);
			double strength = section.StrengthMpa;
			double nu = 0.0;
			// Durations not listed here leave nu at zero, which makes the limit zero and caps the
			// result at zero.
			switch (this.Duration)
			{
			case AnnexCode.Category1:
			case AnnexCode.Category5:
			case AnnexCode.Category4:
				strength = section.StrengthMpa;
				// For example, strength 30 gives 0.6 * (1 - 30/250) = 0.528.
				nu = 0.6 * (1.0 - strength / 250.0);
				msg += string.Format(StringTable.GetFormat(156201), strength, nu);
				break;
			case AnnexCode.Category2:
				strength = section.StrengthMpa;
				// Category2 uses a flat 0.5 up to 70 and the strength-dependent formula above it.
				if (strength <= 70.0)
				{
					nu = 0.5;
					msg += string.Format(StringTable.GetFormat(156395), nu);
				}
				else
				{
					nu = 0.6 * (1.0 - strength / 250.0);
					msg += string.Format(StringTable.GetFormat(156201), strength, nu);
				}
				break;
			}
			check.AddLine(msg);
			check.AddLine("");
			double capacity = cohesion * section.ShearStress + ratio * steelValue * friction;
			double limit = 0.5 * nu * section.ConcreteStress;
			msg = string.Format(StringTable.GetFormat(156428), new object[0]);
			check.AddLine(msg);
			msg = string.Format(StringTable.GetFormat(156558), new object[]
			{
				cohesion,
				section.ShearStress,
				ratio,
				steelValue,
				friction,
				capacity
			});
			check.AddLine(msg);
			// This only picks which message to log, and the Math.Min below sets the returned
			// value.
			if (capacity <= limit)
			{
				msg = string.Format(StringTable.GetFormat(156794), 0.5, nu, section.ConcreteStress, limit);
			}
			else
			{
				msg = string.Format(StringTable.GetFormat(156968), 0.5, nu, section.ConcreteStress, limit);
			}
			check.AddLine(msg);
			// The returned capacity never exceeds 0.5 * nu * ConcreteStress.
			double result = Math.Min(capacity, limit);
			if (this.RecordChecks)
			{
				this.Checks.Add(check);
			}
			return result;
		}

		public double CalculateStressRatio(double value, double area, double strength, double force)
		{
			string msg;
			EN1992_CalcCheck check = new EN1992_CalcCheck(this.RecordChecks);
			double ratio = value * force / (strength * area);
			msg = string.Format(StringTable.GetFormat(157200), new object[]
			{
				value,
				force,
				strength,
				area,
				ratio
			});
			check.AddLine(msg);
			if (this.RecordChecks)
			{
				this.Checks.Add(check);
			}
			return ratio;
		}

		/// <summary>
		/// Any exposure not matched below keeps the default 0.3.
		/// </summary>
		public double GetCoverFactor(SectionCalculator.Category2 exposure)
		{
			double result = 0.3;
			if (this.Duration == AnnexCode.Category1)
			{
				if (exposure == SectionCalculator.Category2.Size00 || exposure == SectionCalculator.Category2.Size01)
				{
					result = 0.4;
				}
				else if (exposure == SectionCalculator.Category2.Size02 || exposure == SectionCalculator.Category2.Size03 || exposure == SectionCalculator.Category2.Size04)
				{
					result = 0.3;
				}
				else if (exposure == SectionCalculator.Category2.Size05 || exposure == SectionCalculator.Category2.Size06 || exposure == SectionCalculator.Category2.Size07 || exposure == SectionCalculator.Category2.Size08 || exposure == SectionCalculator.Category2.Size09 || exposure == SectionCalculator.Category2.Size10)
				{
					result = 0.2;
				}
			}
			else if (this.Duration == AnnexCode.Category3)
			{
				if (exposure == SectionCalculator.Category2.Size00 || exposure == SectionCalculator.Category2.Size01)
				{
					result = 0.4;
				}
				else if (exposure == SectionCalculator.Category2.Size02 || exposure == SectionCalculator.Category2.Size03 || exposure == SectionCalculator.Category2.Size04)
				{
					result = 0.3;
				}
				else if (exposure == SectionCalculator.Category2.Size05 || exposure == SectionCalculator.Category2.Size06 || exposure == SectionCalculator.Category2.Size07 || exposure == SectionCalculator.Category2.Size08 || exposure == SectionCalculator.Category2.Size09 || exposure == SectionCalculator.Category2.Size10)
				{
					result = 0.3;
				}
			}
			else if (exposure == SectionCalculator.Category2.Size00 || exposure == SectionCalculator.Category2.Size01)
			{
				result = 0.4;
			}
			else if (exposure == SectionCalculator.Category2.Size02 || exposure == SectionCalculator.Category2.Size03 || exposure == SectionCalculator.Category2.Size04)
			{
				result = 0.3;
			}
			else if (exposure == SectionCalculator.Category2.Size05 || exposure == SectionCalculator.Category2.Size06 || exposure == SectionCalculator.Category2.Size08 || exposure == SectionCalculator.Category2.Size09 || exposure == SectionCalculator.Category2.Size10)
			{
				result = 0.3;
			}
			return result;
		}

		public void PopulateTable()
		{
			// The table is filled only when empty, so repeated calls add no duplicates. Rows go in
			// ascending order of the first value, up to 1000.
			if (this.CrackChecks.Count == 0)
			{
				this.CrackChecks.Add(new SectionCalculator.Box(0.0, 40.0, 32.0, 25.0));
				this.CrackChecks.Add(new SectionCalculator.Box(160.0, 40.0, 32.0, 25.0));
				this.CrackChecks.Add(new SectionCalculator.Box(200.0, 32.0, 25.0, 16.0));
				this.CrackChecks.Add(new SectionCalculator.Box(240.0, 20.0, 16.0, 12.0));
				this.CrackChecks.Add(new SectionCalculator.Box(280.0, 16.0, 12.0, 8.0));
				this.CrackChecks.Add(new SectionCalculator.Box(320.0, 12.0, 10.0, 6.0));
				this.CrackChecks.Add(new SectionCalculator.Box(360.0, 10.0, 8.0, 5.0));
				this.CrackChecks.Add(new SectionCalculator.Box(400.0, 8.0, 6.0, 4.0));
				this.CrackChecks.Add(new SectionCalculator.Box(450.0, 6.0, 5.0, 0.0));
				this.CrackChecks.Add(new SectionCalculator.Box(1000.0, 6.0, 5.0, 0.0));
			}
		}
	}
}
