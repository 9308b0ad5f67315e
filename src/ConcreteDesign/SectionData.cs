using System;
using System.Linq;


namespace ConcreteDesign
{
	public partial class SectionCalculator
	{
		public partial class SectionData : StressStrainMaterial
		{
			#region private method
			/// <summary>
			/// Derives the concrete properties from a strength class label and records them as one
			/// material check on the calculator. Returns early on a null name or an unparsable
			/// class.
			/// </summary>
			void RunSectionChecks(string name, double ratio,
				Sense sense, SectionCalculator calculator)
			{
				if (name == null) return;
				double strength, cubeStrength;
				// The label has the resource prefix removed and is upper-cased before parsing, so
				// the class comparison ignores case.
				String text = name.Replace(ResourceText.GetFormat(3571), "").ToUpper();
				double utilization = 0;
				StrengthClass = text;
				owner = calculator;
				Checks.Clear();
				String note;
				EN1992Library.EN1992_CalcCheck check = new EN1992Library.EN1992_CalcCheck(calculator.RecordChecks);
				ChartErrorKind info = ChartErrorKind.None;
				check.Init(calculator.RecordChecks);
				// "C30/37" splits into "C30" and "37". The leading letter is dropped from the
				// first part, giving 30 as the cylinder strength and 37 as the cube strength.
				String[] y = text.Split(new char[] { '/' });
				// A parse failure returns after Checks is cleared and StrengthClass is set, but
				// before anything is added to calculator.Checks.
				if (y.Length != 2) return;
				if (!double.TryParse(y[0].Substring(1), out strength)) return;
				if (!double.TryParse(y[1], out cubeStrength)) return;
				StrengthMpa = strength;
				CubeStrength = cubeStrength;
				ReinforcementRatio = ratio;
				UpdateMaterial();
				note = ResourceText.GetFormat(384255);
				check.m_art = CheckKind.Material;
				check.m_msg = note;
				check.m_uc = utilization;
				check.m_info = info;
				// Mean strength is the characteristic strength plus 8. For C30/37 that is 38.
				MeanStrength = (strength + 8.0);
				text = String.Format(ResourceText.GetFormat(384274), strength, MeanStrength, note);
				check.AddLine(text);
				note = "";
				ConcreteDensity = 2400.0;
				// Up to 50 MPa the power law is used: 0.30 * 30^(2/3) is about 2.90. Above 50 MPa
				// the log form uses the mean strength: C60 gives 2.12 * ln(7.8), about 4.35.
				if (strength <= 50.0)
				{
					MeanTensileStrength = 0.30 * Math.Pow(strength, 2.0 / 3.0);
					text = String.Format(ResourceText.GetFormat(384397), strength, MeanTensileStrength, note);
				}
				else
				{
					MeanTensileStrength = 2.12 * Math.Log(1 + (MeanStrength) / 10.0);
					text = String.Format(ResourceText.GetFormat(384559), MeanStrength, MeanTensileStrength, note);
				}
				check.AddLine(text);
				LowerTensileStrength = 0.7 * MeanTensileStrength;
				text = String.Format(ResourceText.GetFormat(384741), MeanTensileStrength, LowerTensileStrength, note);
				check.AddLine(text);
				UpperTensileStrength = 1.3 * MeanTensileStrength;
				text = String.Format(ResourceText.GetFormat(384887), MeanTensileStrength, UpperTensileStrength, note);
				check.AddLine(text);
				// For a mean strength of 38 this is 22 * 3.8^0.3 * 1000, about 32800.
				ElasticModulus2 = 22.0 * Math.Pow((MeanStrength) / 10, 0.3) * 1000;
				text = String.Format(ResourceText.GetFormat(385033), MeanStrength, ElasticModulus2, note);
				check.AddLine(text);
				// For a mean strength of 38 this gives 0.7 * 38^0.31, about 2.16. It is capped at
				// 2.8 and then stored as a strain, so the report line multiplies it back by 1000.
				TensileLimit = 0.7 * Math.Pow(MeanStrength, 0.31);
				TensileLimit = Math.Min(TensileLimit, 2.8);
				TensileLimit /= 1000.0;
				text = String.Format(ResourceText.GetFormat(385205), MeanStrength, TensileLimit * 1000.0, note);
				check.AddLine(text);
				// Classes above 50 MPa get strength-dependent strains. Lower classes use fixed
				// values.
				if (strength > 50.0)
				{
					DryShrinkage = (2.8 + 27.0 * Math.Pow((98 - MeanStrength) / 100.0, 4)) / 1000.0;
					text = String.Format(ResourceText.GetFormat(385359), MeanStrength, DryShrinkage * 1000.0, note);
					check.AddLine(text);
					HighStrengthShrinkage = (2.0 + 0.085 * Math.Pow(strength - 50.0, 0.53)) / 1000.0;
					text = String.Format(ResourceText.GetFormat(385567), strength, HighStrengthShrinkage * 1000.0, note);
					check.AddLine(text);
					BasicShrinkage = (2.6 + 35.0 * Math.Pow((90.0 - StrengthMpa) / 100.0, 4)) / 1000.0;
					text = String.Format(ResourceText.GetFormat(385769), strength, BasicShrinkage * 1000.0, note);
					check.AddLine(text);
					CreepLimit = 1.4 + 23.4 * Math.Pow((90.0 - strength) / 100.0, 4);
					text = String.Format(ResourceText.GetFormat(385977), strength, CreepLimit, note);
					check.AddLine(text);
					LimitStrain = (1.75 + 0.55 * (strength - 50) / 40.0) / 1000.0;
					text = String.Format(ResourceText.GetFormat(386169), strength, LimitStrain * 1000.0, note);
					check.AddLine(text);
					TotalShrinkage = (2.6 + 35.0 * Math.Pow((90.0 - StrengthMpa) / 100.0, 4)) / 1000.0;
					text = String.Format(ResourceText.GetFormat(386363), strength, BasicShrinkage * 1000.0, note);
					check.AddLine(text);
				}
				else
				{
					DryShrinkage = 3.5 / 1000.0;
					text = String.Format(ResourceText.GetFormat(386571), DryShrinkage * 1000.0, note);
					check.AddLine(text);
					HighStrengthShrinkage = 2.0 / 1000.0;
					text = String.Format(ResourceText.GetFormat(386640), HighStrengthShrinkage * 1000.0, note);
					check.AddLine(text);
					BasicShrinkage = 3.5 / 1000.0;
					text = String.Format(ResourceText.GetFormat(386707), BasicShrinkage * 1000.0, note);
					check.AddLine(text);
					CreepLimit = 2.0;
					text = String.Format(ResourceText.GetFormat(386776), CreepLimit, note);
					check.AddLine(text);
					LimitStrain = 1.75 / 1000.0;
					text = String.Format(ResourceText.GetFormat(386811), LimitStrain * 1000.0, note);
					check.AddLine(text);
					TotalShrinkage = 3.5 / 1000.0;
					text = String.Format(ResourceText.GetFormat(386878), TotalShrinkage * 1000.0, note);
					check.AddLine(text);
				}
				ConcreteStress = AxialLoad * StrengthMpa / calculator.GammaConcrete;
				text = String.Format(ResourceText.GetFormat(386947), AxialLoad, strength,
				calculator.GammaConcrete, ConcreteStress);
				check.AddLine(text);
				ShearStress = ShearLoad * LowerTensileStrength / calculator.GammaConcrete;
				text = String.Format(ResourceText.GetFormat(387133), ShearLoad, LowerTensileStrength,
				calculator.GammaConcrete, ShearStress);
				check.AddLine(text);
				calculator.Checks.Add(check);
				AddStressLines(PartKind.Compression, sense);
				AddStressLines(PartKind.Tension, sense);
				AddStressLines(PartKind.Shear, sense);
				AddStressLines(PartKind.Bending, sense);
				Results[0] = ConcreteStress / LimitStrain;
				Results[4] = StrengthMpa / LimitStrain;
				Results[2] = ElasticModulus2;
				Results[3] = ElasticModulus2 / (1 + ReinforcementRatio);
				// SafetyFactor must be computed before Results[5] divides by it.
				ComputeSafetyFactor();
				Results[5] = ElasticModulus2 / SafetyFactor / (1 + ReinforcementRatio);
				Results[6] = ElasticModulus2 / (1 + ReinforcementRatio);
				AddSummaryLines(PartKind.Stiffness);
				AddSummaryLines(PartKind.Creep);

			}
			public class ConditionEntry
			{
				public String Label;
				public LineType Category;
				public double Low;
				public double High;
				public LineWeight Kind;

				/// <summary>
				/// Stores a Low..High band with its label and styling. Nothing here checks that Low
				/// is not above High.
				/// </summary>
				public ConditionEntry(double low, double high, String label,
					LineType category, LineWeight kind)
				{
					this.Label = label;
					this.Category = category;
					this.Low = low;
					this.High = high;
					this.Kind = kind;
				}
			}
			#endregion
		}
	}
}
