/*
 * Computes shear resistances of a concrete section, with every coefficient chosen by the annex
 * category in Duration. The methods return the concrete-only resistance, the strength reduction
 * factor ν, the stirrup resistance capped by strut crushing, the stirrup area needed per unit
 * length, and the strut capacity on its own. Each method except GetReductionFactor builds its own
 * D record, appends formatted lines to it, and adds it to Checks only when RecordChecks is true.
 * GetReductionFactor writes into the record the caller passes in. The methods share Duration,
 * GammaConcrete, RecordChecks and Checks.
 */
using System;

namespace ConcreteDesign
{
    using D = EN1992Library.EN1992_CalcCheck;

	public partial class SectionCalculator
	{
		//Получить 𝑉𝑅𝑑,c без поперечной арматуры
		//param bw - Ширина сечения
		//param d - Статическая высота сечения
		public double CalculateCrackWidth(SectionData strength, double bw, double d,
			double Asw, double sigma_Ncp, double N_Ed)
		{
			double retCRDc;

			string s;

			var ec = new D(RecordChecks);//Расчетная ячейка для отображения текста на панели
			// K1 grows as d shrinks and is capped at 2.0. For d=450, 1+sqrt(0.444)=1.667; for any
			// d up to 200 the cap gives 2.0.
			double K1 = Math.Min(1.0 + Math.Sqrt(200.0 / d), 2.0);

			ec.AddLine("");
			s = string.Format("  Для обычного бетона: d= {0} мм -> K1= {1:F3} ", d, K1);
			ec.AddLine(s);
			ec.AddLine("");

			double fck = strength.StrengthMpa;

			double CRk_c = 0;
			double C_k1 = 0;
			// Category5 uses the smaller pair of factors. A Duration outside the listed cases
			// leaves both factors at zero, so only vMin can then contribute.
			switch(Duration)
			{
				case AnnexCode.Category1:
				case AnnexCode.Category2:
				case AnnexCode.Category3:
				case AnnexCode.Category4:
				case AnnexCode.Category6:
				case AnnexCode.Category7:
				case AnnexCode.Category8:
					C_k1 = 0.18 / GammaConcrete;
					CRk_c = 0.15;
					break;
				case AnnexCode.Category5:
					C_k1 = 0.15 / GammaConcrete;
					CRk_c = 0.12;
					break;
			}

			double af_4 = 0;    //Коэффициент учитывающий влияние сечения на сопротивление при сдвиге
			s = "";
			// The axial term is nonzero only when N_Ed is positive and sigma_Ncp is negative, and
			// it is capped at 0.2·ConcreteStress. For example, sigma_Ncp=-300 and N_Ed=100 give 3,
			// which stays below a cap of 4 when ConcreteStress is 20.
			if(N_Ed > 0)
			{
				if(sigma_Ncp < 0)
				{
                    af_4 = Math.Min(-sigma_Ncp / N_Ed, 0.2 * strength.ConcreteStress);

					s = string.Format("  σ_Ncp= -({0:F3}/{1:F3})= {2:F3} МПа  ",
						-sigma_Ncp, N_Ed, af_4);
					ec.AddLine(s);
				}
			}

			// The ratio is capped at 0.02. For example, Asw=900, bw=300 and d=450 give
			// 900/135000=0.00667.
			double K_asosa = Math.Min(Asw / (bw*d), 0.02);

			s = string.Format("  𝐴_𝑠𝑤= {0} мм²  𝑏_𝑤= {1} мм d= {2} мм ->ρ= {3} ",
				Asw, bw, d, K_asosa);
			ec.AddLine(s);

			//Формула (NA.11)
			double retVRd = (C_k1*K1*Math.Pow(100.0 * K_asosa * fck, 1.0/3.0) + CRk_c * af_4) * bw * d;

			s = string.Format("  For(NA.11):");
			ec.AddLine(s);
			s = string.Format("  ({0}*{1}*(100*{2}*{3}MPa)^(1/3)+{4}*{5})*{6}*{7}= {8:F3} kN",
				C_k1, K1, K_asosa, fck, CRk_c, af_4, bw, d, retVRd / 1000.0);
			ec.AddLine(s);

			//Нижняя граница
			double vMin = 0;

			// This switch sets both vMin and s. The line is written once after the switch, and in
			// the 600–800 branch that line is the interpolation result.
			switch(Duration)
			{
				case AnnexCode.Category1:
				case AnnexCode.Category2:
				case AnnexCode.Category3:
				case AnnexCode.Category4:
				case AnnexCode.Category6:
				case AnnexCode.Category7:
				case AnnexCode.Category8:
					// For fck=30 and K1=1.667: 0.035·2.152·5.477=0.413 MPa.
					vMin = 0.035 * Math.Pow(K1, 1.5) * Math.Sqrt(fck);
					s = string.Format("  0.035*{0:F3}^1.5*sqrt({1})={2:F3}",
						K1, fck, vMin);
					break;
				case AnnexCode.Category5:
					// Category5 uses a deeper-section factor of 0.0525 below 600 mm and 0.0375
					// above 800 mm. Between those depths the value is taken from
					// Geometry.Interpolate using the two end values.
					if (d < 600)
					{
						vMin = 0.0525 * Math.Pow(K1, 1.5) * Math.Sqrt(fck);

						s = string.Format("  d< 600 -> 0.0525*{0:F3}^1.5*sqrt({1})= {2:F3}",
							K1, fck, vMin);
					}
					else if (d > 800)
					{
						vMin = 0.0375 * Math.Pow(K1, 1.5) * Math.Sqrt(fck);

						s = string.Format("  d> 800 -> 0.0375*{0:F3}^1.5*sqrt({1})= {2:F3}",
							K1, fck, vMin);
					}
					else// 600<=d<=800
					{
						double v_min_1 = 0.0525 * Math.Pow(K1, 1.5) * Math.Sqrt(fck);

						s = string.Format("  0.0525*{0:F3}^1.5*sqrt({1})= {2:F3}",
							K1, fck, v_min_1);
						ec.AddLine(s);

						double v_min_2 = 0.0375 * Math.Pow(K1, 1.5) * Math.Sqrt(fck);

						s = string.Format("  0.0375*{0:F3}^1.5*sqrt({1})= {2:F3}",
							K1, fck, v_min_2);
						ec.AddLine(s);

						vMin = Geometry.Interpolate(600, v_min_1, 800, v_min_2, d);//Интерполяция

						s = string.Format("  Интерполяция-> {0:F3} МПа", vMin);
					}
					break;
			}
			ec.AddLine(s);


			// The minimum-based resistance acts as a floor. With the numbers above, 0.413·135000
			// gives 55.7 kN, so the larger value of 73.3 kN is returned.
			retCRDc = (vMin + CRk_c * af_4)*bw*d;

			s = string.Format("  For(NA.7N): ({0}+{1}*{2:F3})*{3:F3}*{4}= {5:F3}kN",
				vMin, CRk_c, af_4, bw, d, retCRDc / 1000.0);
			ec.AddLine(s);

			double retMax = Math.Max(retVRd, retCRDc);
			if(RecordChecks == true)
				Checks.Add(ec);
			return retMax;
		}

		//Коэффициент ν
		public double GetReductionFactor(SectionData strength, D ec)
		{
			// Category2 with fck up to 70 uses a fixed 0.5 and formats no text, so an empty line
			// is written. Category3, and any unlisted value, leaves nu at 0.
			string s = "";
			double nu = 0;
			double fck = strength.StrengthMpa;

			switch(Duration)
			{
				case AnnexCode.Category1:
				case AnnexCode.Category5:
				case AnnexCode.Category4:
					// For fck=30 this gives 0.6·(1−0.12)=0.528.
					nu = 0.6 * (1.0 - fck / 250.0);
					s = string.Format(ResourceText.GetFormat(128132), fck, nu);
					break;
				case AnnexCode.Category2:
					if (fck <= 70)
					{
						nu = 0.5;
					}
					else
					{
						nu = 0.6 * (1.0 - fck / 250.0);
						s = string.Format(ResourceText.GetFormat(128132), fck, nu);
					}
					break;
				case AnnexCode.Category6:
				case AnnexCode.Category7:
				case AnnexCode.Category8:
					nu = 0.6 * (1.0 - fck / 250.0);
					s = string.Format(ResourceText.GetFormat(128132), fck, nu);
					break;
			}
			ec.AddLine(s);
			return nu;
		}

		//Несущая способность поперечной арматуры, ограниченная прочностью сжатого подкоса
		public double CalculateReinforcementStress(SectionData strength, Reinforcement reinforcement,
			double bw, double z, double theta, double Asw, double sw, double VEd,
			double temperature, out double VRdMax)
		{
			string s;

			var ec = new D(RecordChecks);//Расчетная ячейка для отображения текста на панели
			double kTemp = 1.0;

			// Above 20 °C the stirrup strength is scaled by the kTemp factor from the coefficient
			// table. The other two coefficients are read but not used here.
			if (temperature > 20)
			{
				var table = new CoefficientTable((LanguageStrings)null);
				double k2, k3;
				table.GetCoefficients(reinforcement, temperature, out kTemp, out k2, out k3);
				s = string.Format(ResourceText.GetFormat(128676), temperature, kTemp,
					reinforcement.Strain, reinforcement.Strain * kTemp);
				ec.AddLine(s);
			}

			double fywd = reinforcement.Strain * kTemp;
			// theta is given in degrees. At theta=0 the cotangent is infinite and the clamp
			// reduces it to the upper limit.
			double tanTetta = Math.Tan(theta * Math.PI / 180.0);
			double cotTetta = 1.0 / tanTetta;

			switch(Duration)
			{
				case AnnexCode.Category1:
				case AnnexCode.Category5:
				case AnnexCode.Category2:
				case AnnexCode.Category4:
					// The cotangent is clamped to [1, 2.5], or to [1, 2.0] for Category3. For
					// example, theta=45° gives 1 and theta=21.8° gives 2.5. Unlisted categories
					// keep the value unclamped.
					cotTetta = Math.Max(1.0, cotTetta);
					cotTetta = Math.Min(cotTetta, 2.5);
					break;
				case AnnexCode.Category3:
					cotTetta = Math.Max(1.0, cotTetta);
					cotTetta = Math.Min(cotTetta, 2.0);
					break;
				case AnnexCode.Category6:
				case AnnexCode.Category7:
				case AnnexCode.Category8:
					cotTetta = Math.Max(1.0, cotTetta);
					cotTetta = Math.Min(cotTetta, 2.5);
					break;
			}

			double VRds = 0;
			// A zero or negative spacing leaves VRds at 0. For example, Asw=157, sw=200, z=405,
			// fywd=435 and cot 2.5 give 345.7 kN.
			if (sw > 0)
				VRds = Asw / sw * z * fywd * cotTetta;

			ec.AddLine("");
			s = string.Format(ResourceText.GetFormat(153969), Asw, sw, z, fywd, cotTetta, VRds / 1000.0);
			ec.AddLine(s);
			ec.AddLine("");

			double fck = strength.StrengthMpa;
			double nu = 0;
			double alphaCw = 0;
			s = "";

			switch(Duration)
			{
				case AnnexCode.Category1:
				case AnnexCode.Category5:
				case AnnexCode.Category3:
				case AnnexCode.Category4:
					fck = strength.StrengthMpa;
					nu = 0.6 * (1.0 - fck / 250.0);
					s = string.Format(ResourceText.GetFormat(128132), fck, nu);
					alphaCw = 1.0;
					break;
				case AnnexCode.Category2:
					fck = strength.StrengthMpa;
					if (fck <= 70)
					{
						nu = 0.5;
					}
					else
					{
						nu = 0.6 * (1.0 - fck / 250.0);
						s = string.Format(ResourceText.GetFormat(128132), fck, nu);
					}
					alphaCw = 1.0;
					break;
				case AnnexCode.Category6:
				case AnnexCode.Category7:
				case AnnexCode.Category8:
					fck = strength.StrengthMpa;
					nu = 0.6 * (1.0 - fck / 250.0);
					s = string.Format(ResourceText.GetFormat(128132), fck, nu);
					alphaCw = 1.0;
					break;
			}
			ec.AddLine(s);

			double nu1 = nu;
			double fcd = strength.ConcreteStress;
			double sigmaSw = 0;

			// This is the stirrup stress under VEd, scaled from fywd by the utilisation and capped
			// at fywd. When VRds is 0 it stays 0, so the branch below is taken.
			if (VRds > 0)
				sigmaSw = Math.Min(Math.Abs(VEd) / VRds * fywd, fywd);

			// Below 0.8·reinforcement.Depth, ν is replaced by 0.6 up to C60. Above that it is
			// 0.9−fck/200 with a floor of 0.5: fck=70 gives 0.55, and fck=90 would give 0.45,
			// which is raised to 0.5.
			if (sigmaSw < 0.8 * reinforcement.Depth)
			{
				if (fck <= 60)
				{
					nu1 = 0.6;
				}
				else
				{
					nu1 = 0.9 - fck / 200.0;
					nu1 = Math.Max(nu1, 0.5);
					s = string.Format(ResourceText.GetFormat(154221), fck, nu1);
					ec.AddLine(s);
				}
			}

			// tan is recomputed from the clamped cotangent, so the denominator matches the angle
			// actually used.
			tanTetta = 1.0 / cotTetta;
			// For example, bw=300, z=405, nu1=0.6, fcd=20, cot 2.5 and tan 0.4 give 1,458,000/2.9,
			// which is about 502.8 kN.
			VRdMax = alphaCw * bw * z * nu1 * fcd / (cotTetta + tanTetta);

			ec.AddLine("");
			s = string.Format(ResourceText.GetFormat(154393));
			ec.AddLine(s);
			s = string.Format(ResourceText.GetFormat(154537),
				alphaCw, bw, z, nu1, fcd, cotTetta, tanTetta, VRdMax / 1000.0);
			ec.AddLine(s);

			// The returned stirrup resistance is capped by strut crushing, while the uncapped
			// VRdMax is also passed back through the out parameter.
			VRds = Math.Min(VRds, VRdMax);

			if(RecordChecks == true)
				Checks.Add(ec);
			return VRds;
		}

		//Требуемая площадь поперечной арматуры на единицу длины
		public double CalculateSteelStress(Reinforcement reinforcement, double z, double theta,
			double VEd, double temperature)
		{
			string s;

			var ec = new D(RecordChecks);//Расчетная ячейка для отображения текста на панели
			double kTemp = 1.0;

			if (temperature > 20)
			{
				var table = new CoefficientTable((LanguageStrings)null);
				double k2, k3;
				table.GetCoefficients(reinforcement, temperature, out kTemp, out k2, out k3);
				s = string.Format(ResourceText.GetFormat(128676), temperature, kTemp,
					reinforcement.Strain, reinforcement.Strain * kTemp);
				ec.AddLine(s);
			}

			double fywd = reinforcement.Strain * kTemp;
			double tanTetta = Math.Tan(theta * Math.PI / 180.0);
			double cotTetta = 1.0 / tanTetta;

			switch(Duration)
			{
				case AnnexCode.Category1:
				case AnnexCode.Category5:
				case AnnexCode.Category2:
				case AnnexCode.Category4:
					cotTetta = Math.Max(1.0, cotTetta);
					cotTetta = Math.Min(cotTetta, 2.5);
					break;
				case AnnexCode.Category3:
					cotTetta = Math.Max(1.0, cotTetta);
					cotTetta = Math.Min(cotTetta, 2.0);
					break;
				case AnnexCode.Category6:
				case AnnexCode.Category7:
				case AnnexCode.Category8:
					cotTetta = Math.Max(1.0, cotTetta);
					cotTetta = Math.Min(cotTetta, 2.5);
					break;
			}

			// Dividing VEd by fywd·z·cot gives the area per unit length in mm²/mm. For example,
			// 200000/(435·405·2.5) gives 0.454. The sign of VEd carries through to the result.
			double AswPerS = VEd / (fywd * z * cotTetta);

			ec.AddLine("");
			s = string.Format(ResourceText.GetFormat(154745), VEd / 1000.0, fywd, z, cotTetta, AswPerS);
			ec.AddLine(s);

			if(RecordChecks == true)
				Checks.Add(ec);
			return AswPerS;
		}

		//Прочность сжатого подкоса 𝑉𝑅𝑑,max
		public double CalculateShearResistance(SectionData strength, double bw, double z, double theta)
		{
			string s;

			var ec = new D(RecordChecks);//Расчетная ячейка для отображения текста на панели
			double VRdMax;
			double tanTetta = Math.Tan(theta * Math.PI / 180.0);
			double cotTetta = 1.0 / tanTetta;

			switch(Duration)
			{
				case AnnexCode.Category1:
				case AnnexCode.Category5:
				case AnnexCode.Category2:
				case AnnexCode.Category4:
					cotTetta = Math.Max(1.0, cotTetta);
					cotTetta = Math.Min(cotTetta, 2.5);
					break;
				case AnnexCode.Category3:
					cotTetta = Math.Max(1.0, cotTetta);
					cotTetta = Math.Min(cotTetta, 2.0);
					break;
				case AnnexCode.Category6:
				case AnnexCode.Category7:
				case AnnexCode.Category8:
					cotTetta = Math.Max(1.0, cotTetta);
					cotTetta = Math.Min(cotTetta, 2.5);
					break;
			}

			double fck = strength.StrengthMpa;
			double nu = 0;
			double alphaCw = 0;
			s = "";

			switch(Duration)
			{
				case AnnexCode.Category1:
				case AnnexCode.Category5:
				case AnnexCode.Category3:
				case AnnexCode.Category4:
					fck = strength.StrengthMpa;
					nu = 0.6 * (1.0 - fck / 250.0);
					s = string.Format(ResourceText.GetFormat(128132), fck, nu);
					alphaCw = 1.0;
					break;
				case AnnexCode.Category2:
					fck = strength.StrengthMpa;
					if (fck <= 70)
					{
						nu = 0.5;
					}
					else
					{
						nu = 0.6 * (1.0 - fck / 250.0);
						s = string.Format(ResourceText.GetFormat(128132), fck, nu);
					}
					alphaCw = 1.0;
					break;
				case AnnexCode.Category6:
				case AnnexCode.Category7:
				case AnnexCode.Category8:
					fck = strength.StrengthMpa;
					nu = 0.6 * (1.0 - fck / 250.0);
					s = string.Format(ResourceText.GetFormat(128132), fck, nu);
					alphaCw = 1.0;
					break;
			}
			ec.AddLine(s);

			double nu1 = nu;
			double fcd = strength.ConcreteStress;

			// Unlike CalculateReinforcementStress, no stirrup-stress condition is checked here.
			// The ν1 rule is always applied, so any fck up to 60 uses 0.6.
			if (fck <= 60)
			{
				nu1 = 0.6;
			}
			else
			{
				nu1 = 0.9 - fck / 200.0;
				nu1 = Math.Max(nu1, 0.5);
				s = string.Format(ResourceText.GetFormat(154221), fck, nu1);
				ec.AddLine(s);
			}

			tanTetta = 1.0 / cotTetta;
			VRdMax = alphaCw * bw * z * nu1 * fcd / (cotTetta + tanTetta);

			ec.AddLine("");
			s = string.Format(ResourceText.GetFormat(154393));
			ec.AddLine(s);
			s = string.Format(ResourceText.GetFormat(154991),
				alphaCw, bw, z, nu1, fcd, cotTetta, tanTetta, VRdMax / 1000.0);
			ec.AddLine(s);

			if(RecordChecks == true)
				Checks.Add(ec);
			return VRdMax;
		}
	}
}
