using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using ConcreteDesign;
namespace GalveZo
{
	[Serializable]
	public class Module105 : ISerializable
	{
		public string m_betonkwaliteit;
		public string m_betonstaalsoort;
		public double AnchorageLength;
		public double m_diam;
		public double m_sigma_sd;
		public double ConcreteCover;
		public double ProvidedArea;
		public double RequiredArea;

		public int m_aanhechting;
		public int m_staaftype;

		//Voor lijsten met verschillende diameters:
		public bool m_bVerankeringPerDiameter;
		public string m_Diameters;

		private MainForm parent;
		public SectionCalculator Calculator;

		public ResultSet Res;

		public List<BarAnchorage> diamlbd;

		public bool bOutput_Detailed_Results = true;
		public bool bOutput_Cross_Detailed_Results = true;

		public UtlLibrary.Material mat_conc = new UtlLibrary.Material();
		public UtlLibrary.Material mat_reinf = new UtlLibrary.Material();

		private char diam_symbol = 'Ø';
		private char half_symbol = '½';
		private char third_symbol = '⅓';
		private char eighth_symbol = '⅛';
		private char quarter_symbol = '¼';
		private char arrow_up_symbol = '▲';
		private char arrow_down_symbol = '▼';
		private char arrow_symbol = '→';

		public void ResetDefaults()
		{
			Res = new ResultSet();

			m_betonkwaliteit = StringTable.GetString(174003);
			m_betonstaalsoort = StringTable.GetString(178847);
			m_diam = 16;
			m_sigma_sd = 435;
			ConcreteCover = 30.0;
			m_aanhechting = 0;    //0=goede aanhechting, 1=slechte aanhechting
			m_staaftype = 0;      //0=geribt, 1=glad
			ProvidedArea = 0.0;
			RequiredArea = 0.0;
			m_bVerankeringPerDiameter = false;
			m_Diameters = StringTable.GetString(207116);
		}

		public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
		{
			info.AddValue(StringTable.GetString(200355), m_betonkwaliteit);
			info.AddValue(StringTable.GetString(200388), m_betonstaalsoort);
			info.AddValue(StringTable.GetString(207357), m_diam);
			info.AddValue(StringTable.GetString(207370), m_aanhechting);
			info.AddValue(StringTable.GetString(207397), m_staaftype);
			info.AddValue(StringTable.GetString(207420), ConcreteCover);
			info.AddValue(StringTable.GetString(207429), ProvidedArea);
			info.AddValue(StringTable.GetString(207448), RequiredArea);
			info.AddValue(StringTable.GetString(207465), m_bVerankeringPerDiameter);
			info.AddValue(StringTable.GetString(207516), m_Diameters);
		}

		/// <summary>
		/// If any value is missing or of the wrong type, every field falls back to the defaults,
		/// including the ones already read.
		/// </summary>
		public Module105(SerializationInfo info, StreamingContext ctxt)
		{
			//Get the values from info and assign them to the appropriate properties


			try
			{
				m_betonkwaliteit = (string) info.GetValue(StringTable.GetString(200355),
					typeof (string));
				m_betonstaalsoort = (string) info.GetValue(StringTable.GetString(200388),
					typeof (string));
				m_diam = (double) info.GetValue(StringTable.GetString(207357), typeof (double));
				ConcreteCover = (double) info.GetValue(StringTable.GetString(207420), typeof (double));
				m_aanhechting = (int) info.GetValue(StringTable.GetString(207370), typeof (int));
				m_staaftype = (int) info.GetValue(StringTable.GetString(207397), typeof (int));
				ProvidedArea = (double) info.GetValue(StringTable.GetString(207429), typeof (double));
				RequiredArea = (double) info.GetValue(StringTable.GetString(207448), typeof (double));
				m_bVerankeringPerDiameter =
					(bool) info.GetValue(StringTable.GetString(207465), typeof (bool));
				m_Diameters =
					(string) info.GetValue(StringTable.GetString(207516), typeof (string));
			}
			catch
			{
				ResetDefaults();
			}

			// Res is not serialized, so a restored object always starts with an empty result set.
			Res = new ResultSet();
		}
		public Module105()
		{
			ResetDefaults();
		}

		public Module105 DeepCopy()
		{
			var info = new SerializationInfo(typeof(Module105), new FormatterConverter());
			var context = new StreamingContext(StreamingContextStates.Clone);
			// The copy is a round trip through the serialized fields only. m_sigma_sd, Calculator,
			// diamlbd and the results are not carried over.
			GetObjectData(info, context);
			object copy = new Module105(info, context);
			return (Module105)copy;
		}

		public void Calculate()
		{
			if (Res == null)
				return;

			// parent must be set before CalculateBasicAnchorage runs, because that method reads
			// parent.translator.
			parent = AppConstants.MainForm;

			Res.Warnings.Clear();
			Res.Notes.Clear();
			Res.Messages.Clear();

			// The calculator is created once and then reused on later calls.
			if (Calculator == null)
				Calculator = new SectionCalculator(parent.translator,
					parent.Project.m_AnnexCode);
			Calculator.SetActive(false);

			// The steel stress must be updated first, because both anchorage calculations below
			// read m_sigma_sd.
			UpdateSteelStress(); //Reinforcement
			CalculateBasicAnchorage(); //Approximation


				//--Calculation of anchorage length of all diameters in list diamlbd--

			diamlbd = new List<BarAnchorage>();
			if (m_bVerankeringPerDiameter)
			{
					//Convert the string to separate diameters:
				foreach (string dia in m_Diameters.Split(','))
				{
					double _diam;
					// Entries that do not parse with the current culture are skipped without a
					// message. Duplicate diameters are kept.
					if (double.TryParse(dia, out _diam))
					{
						diamlbd.Add(new BarAnchorage(_diam));
					}
				}

					//Check if the diameter m_diam is already included in the list
				var found = false;
				for (var i = 0; i < diamlbd.Count; i++)
				{
					// This is an exact double comparison, so 16 and 16.0001 count as different
					// diameters.
					if (diamlbd[i].Diameter == m_diam)
						found = true;
				}
				if (!found)
					diamlbd.Add(new BarAnchorage(m_diam));

					//Sorteren:
				diamlbd.Sort((first, second) => first.Diameter.CompareTo(second.Diameter));

					//Calculate according to EC2:
				for (var i = 0; i < diamlbd.Count; i++)
				{
					Calculator.SetActive(true); //active; Do not show GUI here...

					var gamma_c = 2.7;

					//Material:
                    var conc_mat_dummy = (SectionCalculator.SectionData)mat_conc.Create(UtlLibrary.Material.MaterialType.Rolled, m_betonkwaliteit,
						gamma_c, AppConstants.MainForm.Project.m_AnnexCode, false);


					var k2 = 0.05;
					double alpha_c = 0;
					double alpha_c_ext = 0;
					double alpha_c_int = 0;

					// Any value other than 0 is treated as poor bond.
					var cond = //0=goede aanhechting, 1=slechte aanhechting
							(m_aanhechting == 0 ? SectionCalculator.CementClass2.good : SectionCalculator.CementClass2.poor);
					// Any value other than 0 is treated as a smooth bar.
					var typebar = //0=geribt, 1=glad
							(m_staaftype == 0 ? SectionCalculator.Position.ribbed : SectionCalculator.Position.smooth);

					// This uses the same inputs as the single-bar approximation, with only the
					// diameter changed. These results are not written to the messages.
					diamlbd[i].AnchorageLength = Calculator.ComputeCrackWidth(conc_mat_dummy, diamlbd[i].Diameter, cond, m_sigma_sd, typebar, ConcreteCover, k2, alpha_c, alpha_c_int,
																											out alpha_c_ext);
				}
			}
		}


		//Approximation for lbd according to formula:
		public void CalculateBasicAnchorage()
		{
			//Approximation:

			Calculator.Checks.Clear();
			//Create your own 'CalcCheck' Object
			var calculation = new EN1992Library.EN1992_CalcCheck(true);
			// Checks are cleared first, so OutputResults reports only this approximation and
			// whatever the calculator adds after it.
			calculation.AddMessage(parent.translator.Translate(1020116)); //Approximation
			Calculator.Checks.Add(calculation);

			Calculator.SetActive(true); //active; Do not show GUI here...

			var gamma_c = 2.7;

			//Material:
            var conc_mat_dummy = (SectionCalculator.SectionData)mat_conc.Create(UtlLibrary.Material.MaterialType.Rolled, m_betonkwaliteit,
				gamma_c, AppConstants.MainForm.Project.m_AnnexCode, false);


			var k2 = 0.05;
			double alpha_c = 0;
			double alpha_c_ext = 0;
			double alpha_c_int = 0;

			var cond = //0=goede aanhechting, 1=slechte aanhechting
					(m_aanhechting == 0 ? SectionCalculator.CementClass2.good : SectionCalculator.CementClass2.poor);
			var typebar = //0=geribt, 1=glad
					(m_staaftype == 0 ? SectionCalculator.Position.ribbed : SectionCalculator.Position.smooth);

			AnchorageLength = Calculator.ComputeCrackWidth(conc_mat_dummy, m_diam, cond, m_sigma_sd, typebar, ConcreteCover, k2, alpha_c, alpha_c_int,
																	   out alpha_c_ext);



			OutputResults(bOutput_Detailed_Results); //Output approximated lbd
		}

		//Output of result from calculation
		private void AddMessage(string text, ResultInfo kind)
		{
			// A chapter heading gets a blank line before it, and every message gets a blank line
			// after it.
			if (text.Contains(StringTable.GetString(796))) //Chapter
			{
				Res.Messages.Add(new NamedKind(""));
			}

			Res.Messages.Add(new NamedKind(text, kind));
			Res.Messages.Add(new NamedKind(""));
		}

		private void AddMessage(string text)
		{
			if (text.Contains(StringTable.GetString(796))) //Chapter
			{
				Res.Messages.Add(new NamedKind(""));
			}

			Res.Messages.Add(new NamedKind(text));
			Res.Messages.Add(new NamedKind(""));
		}

		private void OutputResults(bool detailed)
		{
			for (var j = 0; j < Calculator.Checks.Count; j++)
			{
				// The detailed flag selects the extended result list instead of the short one.
				var msgs = (detailed)
					? Calculator.Checks[j].m_stresult
					: Calculator.Checks[j].m_sresult;

				for (var i = 0; i < msgs.Count; i++)
				{
					var msg = msgs[i].m_msg;
					var info = (ResultInfo)msgs[i].m_info;

					Res.Messages.Add(new NamedKind(msg, info));
				}

				// Only checks with a positive unity check are listed as warnings.
				if (Calculator.Checks[j].m_uc > 0)
				{
					var newaddition = new NamedValue(
						Calculator.Checks[j].m_msg,
						Calculator.Checks[j].m_uc,
						(ResultInfo) Calculator.Checks[j].m_info);
					Res.Warnings.Add(newaddition);
				}
			}

			// This is called after all checks have been copied into Res.
			Calculator.CompleteCalculation(); //Entire calculation should be present here...
		}



		public void UpdateSteelStress()
		{
			//Material:
            var mat_reinforcement = (SectionCalculator.Reinforcement)mat_reinf.Create(UtlLibrary.Material.MaterialType.Welded, m_betonstaalsoort,
				AppConstants.MainForm.Project.m_AnnexCode);

			m_sigma_sd = mat_reinforcement.Strain;

			// The reduction only applies when both areas are positive and more steel is provided
			// than required, so the stress is never raised above the material value. Example: 435
			// × 800 / 1000 = 348.
			if (RequiredArea > 0 && ProvidedArea > 0)
				if (ProvidedArea > RequiredArea)
					m_sigma_sd = mat_reinforcement.Strain * RequiredArea / ProvidedArea; //Catering for smaller As,ben/As,aanw ratio's (8.10)
		}


		#region //subclass

		public class BarAnchorage
		{
			public double Diameter; //Diameter
			public double AnchorageLength; //Anchorage length

			public BarAnchorage(double diameter)
			{
				Diameter = diameter;
				// The value stays 0 until Calculate fills it in.
				AnchorageLength = 0;
			}
		}
		#endregion
	}
}
