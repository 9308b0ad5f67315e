using ConcreteDesign;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace GalveZo
{
    [Serializable()]
    public class Module201 : ISerializable
    {
        /// <summary>
        /// These are per-set lists of stress contributions, one entry per nonzero load component.
        /// They are summed into three stresses later.
        /// </summary>
        public class LoadSet
        {
            public List<double> SecondaryValues = new List<double>();
            public List<double> ShearValues = new List<double>();
            public List<double> PrimaryValues = new List<double>();
        }

        public string m_staalkwaliteit;
        public int Length;
        public int Width;
        public int MinDivisions;
        public ConnectionLength m_lange_verbinding;
        public WeldType m_type_las;

        public double DesignForceX;
        public double DesignForceY;
        public double DesignForceZ;
        public double DesignMomentX;
        public double DesignMomentY;
        public double DesignMomentZ;

	    public int m_a_designed;

        public bool bOutput_Detailed_Results = true;
        public bool bOutput_Cross_Detailed_Results = true;

        public CalcEngine calculator;
        public ResultSet Res;

        char diam_symbol = 'Ø';
        char half_symbol = '½';
        char third_symbol = '⅓';
        char eighth_symbol = '⅛';
        char quarter_symbol = '¼';
        char arrow_up_symbol = '▲';
        char arrow_down_symbol = '▼';
        char arrow_symbol = '→';
        char loodrecht_symbol = 'Ʇ';
        char evenwijdig_symbol = '‖';
        char wortel_symbol = '√';

        MainForm parent;

        public Module201()
        {
		    ResetDefaults();
        }
    	
        public Module201(SerializationInfo info, StreamingContext ctxt)
        // deserializeren
        {       
            // Any missing key ends the reads at that point. Fields not yet read keep the values
            // from ResetDefaults.
            ResetDefaults();
            try
            {
                m_staalkwaliteit = (string)info.GetValue("staalkwaliteit", typeof(string));
                Length = (int)info.GetValue("l", typeof(int));
                Width = (int)info.GetValue("b", typeof(int));
                MinDivisions = (int)info.GetValue("a", typeof(int));
                // The stored value is a boxed int, and unboxing it straight to an int-based enum
                // is allowed, so no Enum conversion is needed.
                m_lange_verbinding = (ConnectionLength)info.GetValue("lange_verbinding", typeof(int));
                DesignForceX = (double)info.GetValue("FxEd", typeof(double));
                DesignForceY = (double)info.GetValue("FyEd", typeof(double));
                DesignForceZ = (double)info.GetValue("FzEd", typeof(double));
                DesignMomentX = (double)info.GetValue("MxEd", typeof(double));
                DesignMomentY = (double)info.GetValue("MyEd", typeof(double));
                DesignMomentZ = (double)info.GetValue("MzEd", typeof(double));
                m_type_las = (WeldType)info.GetValue("type_las", typeof(int));
            }
            catch
            {

            }
            Res = new ResultSet();
        }
    	
        public void ResetDefaults()
        {
            Res = new ResultSet();
            m_staalkwaliteit = "S235";
            m_type_las = WeldType.HOEKLAS;
            Length = 200;
            Width = 120;
            MinDivisions = 6;
            m_lange_verbinding = ConnectionLength.GELAST;
        }
    	
        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            // serializeren
            info.AddValue("staalkwaliteit", m_staalkwaliteit);
            info.AddValue("type_las", (int)m_type_las);
            info.AddValue("l", Length);
            info.AddValue("b", Width);
            info.AddValue("a", MinDivisions);
            info.AddValue("lange_verbinding", (int)m_lange_verbinding);
            info.AddValue("FxEd", DesignForceX);
            info.AddValue("FyEd", DesignForceY);
            info.AddValue("FzEd", DesignForceZ);
            info.AddValue("MxEd", DesignMomentX);
            info.AddValue("MyEd", DesignMomentY);
            info.AddValue("MzEd", DesignMomentZ);
        }

        /// <summary>
        /// This goes through GetObjectData, so a clone carries exactly the persisted fields. The
        /// calculator, results, parent and m_a_designed are not copied and start fresh.
        /// </summary>
        public Module201 Clone()
        { // maak een diepe kopie van de huidige belasting
            Module201 lcur = null;
            SerializationInfo info = new SerializationInfo(typeof(Module201), new FormatterConverter());
            StreamingContext context = new StreamingContext(StreamingContextStates.Clone);
            GetObjectData(info, context);
            lcur = new Module201(info, context);
            return lcur;
        }

        public void BuildResults(bool quick)
        {
            for (int q = 0; q < calculator.sessionbuffer.Count; q++)
            {
                // Topic entries get no heading block. Every other entry is set off by blank lines.
                if (calculator.sessionbuffer[q].m_art != K.CALC_PROGRESS.TOPIC)
                {
                    string tegevoegen = string.Format("{0}", AppConstants.MainForm.GetDisplayName(calculator.sessionbuffer[q].m_art).Replace("CALC_PROGRESS_", ""));
                    Res.Messages.Add(new NamedKind(""));
                    Res.Messages.Add(new NamedKind(tegevoegen));
                    Res.Messages.Add(new NamedKind(""));
                }

                // The flag chooses which of the two result lists of each entry goes into the
                // report.
                List<EN1993Library.CalcResult> progress = (quick) ? calculator.sessionbuffer[q].m_stresult : calculator.sessionbuffer[q].m_sresult;

                for (int p = 0; p < progress.Count; p++)
                {
                    string msg = progress[p].m_msg;
                    ResultInfo info = (ResultInfo)progress[p].m_info;
                    Res.Messages.Add(new NamedKind(msg, info));
                }

                // Entries with a positive unity check are also listed as warnings.
                if (calculator.sessionbuffer[q].m_uc > 0)
                {
                    NamedValue tmp = new NamedValue(calculator.sessionbuffer[q].m_msg, calculator.sessionbuffer[q].m_uc, (ResultInfo)calculator.sessionbuffer[q].m_info);
                    Res.Warnings.Add(tmp);
                }
            }

            // The buffer is emptied once it has been copied into Res.
            calculator.ClearCalculation();
        }

	    public void EnsureCalculator()
	    {
		    // The calculator is built once and then reused. It takes its annex code from the
		    // project open at that moment.
		    if (calculator == null)
		    {
                parent = AppConstants.MainForm;
                AnnexCode annexcode = parent.Project.m_AnnexCode;
                calculator = new CalcEngine(Application.StartupPath, annexcode, parent.translator, parent.Profiles);
            }
        }

        public void RunCalculation(bool quick)
        {
            // Without a result set there is nowhere to write, so nothing runs.
            if (Res == null)
            {
                return;
            }

		    parent = AppConstants.MainForm;

            Res.Warnings.Clear();
		    Res.Notes.Clear();
		    Res.Messages.Clear();
		    EnsureCalculator();

		    string check = "WELD_CHECK";
		    string s;
		    EN1993Library.EN1993_CalcCheck lcur = new EN1993Library.EN1993_CalcCheck();

		    // A full run checks only the thickness MinDivisions. A quick run searches 3 to 30 and
		    // stops at the first thickness whose unity check is at most 1.
		    int iPmin = this.MinDivisions;
		    int iPmax = this.MinDivisions;
		    if (quick == true)
		    {
			    iPmin =3;
			    iPmax =30;
		    }

		    for  (int thickness = iPmin; thickness <=  iPmax; thickness++)
		    {
			    // Each trial thickness starts from a cleared calculator.
			    calculator.ClearCalculation();
			    List<LoadSet> STRESS = new List<LoadSet>();
			    STRESS.Add(new LoadSet());
			    STRESS.Add(new LoadSet());

			    lcur.BeginCalc("Deformation verification");

			    // Two thicknesses are taken off the length. For example, 200 - 2 ⋅ 6 = 188.
			    double lcope = Length - 2 * thickness;
			    s = string.Format("L = {0}; t = {1}; cope = {2}", Length, thickness, lcope);
			    lcur.NewLine(s);

			    // This reduction applies only beyond 150 ⋅ t. For example, with L = 1200 and t = 6
			    // the limit is 900, so k = 1.2 - 0.2 ⋅ 1200 / 900 = 0.933.
			    if (m_lange_verbinding == ConnectionLength.GELAST && Length > 150 * thickness)
			    {
				    double k = 1.2 - 0.2 * Length / (150 * thickness);
				    k = Math.Min(k, 1);
				    s = string.Format("k = 1.2 - 0.2 ⋅ {0} / (150 ⋅ {1}) = {2}", Length, thickness, k);
				    s += string.Format("; b<sub>eff</sub> = k ⋅ b = {0} ⋅ {1} = {2}", k, lcope, k * lcope);
				    lcope = lcope * k;
				    lcur.NewLine(s);
			    }
			    else if (m_lange_verbinding == ConnectionLength.IS_PLATE && Length > 1700)
			    { // plaatstaaf

				    // Above 1700 the factor drops below 1 and is floored at 0.6. For example, L =
				    // 3400 gives k = 1.1 - 3.4 / 17 = 0.9, and L = 8500 or more gives 0.6.
				    double k = 1.1 - Length / 1000.0 / 17;
				    k = Math.Min(k, 1);
				    k = Math.Max(k, 0.6);

				    s = string.Format("k = 1.1 - l/1000/17 = {0}", Length / 1000.0, k);
				    s += string.Format("; b<sub>eff</sub> = k ⋅ b = {0} ⋅ {1} = {2}", k, lcope, k * lcope);
				    lcope = lcope * k;
				    lcur.NewLine(s);
			    }

			    // If the effective length is too short, this thickness adds no stresses and no
			    // buffer entry. A thicker weld only shortens lcope further.
			    if (lcope > 30 && lcope > 6 * thickness)
			    {
				    if (Math.Abs(DesignForceX) > 0)
				    {
					    // For example, FxEd = 100 with t = 6 and lcope = 188 gives 100000 ⋅ 1.414
					    // / 4512 = 31.34.
					    double sig = DesignForceX * 1000.0 * Math.Sqrt(2) / (4 * thickness * lcope);
					    STRESS[0].PrimaryValues.Add(sig);
					    STRESS[0].SecondaryValues.Add(sig);
					    STRESS[1].PrimaryValues.Add(sig);
					    STRESS[1].SecondaryValues.Add(sig);
					    lcur.NewLine("");

					    s = string.Format("<strong>Dwarsspanning</strong> (<U>{0}</U>, <U>{1}</U>): {2}<br/> √2 ⋅ {3} / (4 ⋅ {4} ⋅ {5}) = {6}", loodrecht_symbol, evenwijdig_symbol, STRESS[0].PrimaryValues.Count, DesignForceX, thickness, lcope, sig);
					    lcur.NewLine(s);
				    }

				    if (Math.Abs(DesignForceY) > 0)
				    {
					    double sig = DesignForceY * 1000.0 * Math.Sqrt(2) / (4 * thickness * lcope);
					    // The two stress sets take opposite signs for this component. So it adds
					    // to the X term in one set and subtracts from it in the other.
					    STRESS[0].PrimaryValues.Add(-sig);
					    STRESS[0].SecondaryValues.Add(sig);
					    STRESS[1].PrimaryValues.Add(sig);
					    STRESS[1].SecondaryValues.Add(-sig);

					    lcur.NewLine("");

					    s = string.Format("<strong>Langsspanning</strong> (<U>{0}</U>, <U>{1}</U>): <strong>{2}</strong><br/>√2 ⋅ {3} / (4 ⋅ {4} ⋅ {5}) = {6}", loodrecht_symbol, evenwijdig_symbol, STRESS[0].PrimaryValues.Count, DesignForceY, thickness, lcope, sig);
					    lcur.NewLine(s);
				    }

				    if (Math.Abs(DesignForceZ) > 0)
				    {
					    // For example, FzEd = 50 with t = 6 and lcope = 188 gives 50000 / 2256 =
					    // 22.16.
					    double sig = DesignForceZ * 1000.0 / (2 * thickness * lcope);
					    STRESS[0].ShearValues.Add(sig);
					    STRESS[1].ShearValues.Add(sig);

					    s = string.Format("<strong>Afschuifspanning</strong> (<U>{0}</U>): <strong>{1}</strong><br/>{2} / (2 ⋅ {3} ⋅ {4}) = {5}", evenwijdig_symbol, STRESS[0].ShearValues.Count, DesignForceZ, thickness, lcope, sig);
					    lcur.NewLine(s);
				    }

				    if (Math.Abs(DesignMomentX) > 0)
				    {
					    double sig = 2.12 * DesignMomentX * 1000000.0 / (thickness * Math.Pow(lcope, 2));
					    STRESS[0].PrimaryValues.Add(-sig);
					    STRESS[0].SecondaryValues.Add(sig);
					    STRESS[1].PrimaryValues.Add(sig);
					    STRESS[1].SecondaryValues.Add(-sig);

					    s = string.Format("<strong>Moment met omloopse richting</strong> (<U>{0}</U>, <U>{1}</U>): <strong>{2}</strong><br/> √2 ⋅ {3} / (4 ⋅ {4} ⋅ {5}) = {6}", loodrecht_symbol, evenwijdig_symbol, STRESS[0].PrimaryValues.Count, DesignMomentX, thickness, lcope, sig);
					    lcur.NewLine(s);
				    }

				    if (Math.Abs(DesignMomentY) > 0)
				    {
					    // Up to twice the width, the moment is carried as shear over the width.
					    // Beyond that it is carried as bending over the length.
					    if (lcope <= 2 * Width)
					    {
						    double sig = DesignMomentY * 1000000.0 / (2 * thickness * lcope * Width);
						    STRESS[0].ShearValues.Add(sig);
						    STRESS[1].ShearValues.Add(sig);

						    lcur.NewLine(parent.translator.Translate(4781));

						    s = string.Format("<strong>Moment met omloopse richting, schijfachtig</strong> (<U>{0}</U>): <strong>{1}</strong><br/>{2} / (2 ⋅ {3} ⋅ {4} ⋅ {5}) = {6}", evenwijdig_symbol, STRESS[0].ShearValues.Count, DesignMomentY, thickness, lcope, Width, sig);
						    lcur.NewLine(s);
					    }
					    else
					    {
						    double sig = 2.12 * DesignMomentY * 1000000.0 / (thickness * Math.Pow(lcope, 2));
						    STRESS[0].PrimaryValues.Add(sig);
						    STRESS[0].SecondaryValues.Add(sig);
						    STRESS[1].PrimaryValues.Add(sig);
						    STRESS[1].SecondaryValues.Add(sig);

						    lcur.NewLine(parent.translator.Translate(4782));

						    s = string.Format("<strong>Moment met omloopse richting, schaalachtig</strong> (<U>{0}</U>, <U>{1}</U>): <strong>{2}</strong><br/> √2 ⋅ {3} / (4 ⋅ {4} ⋅ {5}) = {6}", loodrecht_symbol, evenwijdig_symbol, STRESS[0].PrimaryValues.Count, DesignMomentY, thickness, lcope, sig);
						    lcur.NewLine(s);
					    }
				    }

				    if (Math.Abs(DesignMomentZ) > 0)
				    {
					    double sig = DesignMomentZ * 1000000.0 / (Math.Sqrt(2) * thickness * lcope * Width);
					    STRESS[0].PrimaryValues.Add(-sig);
					    STRESS[0].SecondaryValues.Add(sig);
					    STRESS[1].PrimaryValues.Add(-sig);
					    STRESS[1].SecondaryValues.Add(sig);

					    s = string.Format("<strong>Moment met evenwijdige richting</strong> (<U>{0}</U>, <U>{1}</U>): <strong>{2}</strong><br/>{3} / (2 ⋅ {4} ⋅ {5} ⋅ {6}) = {7}", loodrecht_symbol, evenwijdig_symbol, STRESS[0].PrimaryValues.Count, DesignMomentZ, thickness, lcope, Width, sig);
					    lcur.NewLine(s);
				    }

                    double maxUC = 0;
                    for (int fieldways = 0; fieldways < STRESS.Count; fieldways++)
				    {
					    double taux = 0.0;
					    double tauz = 0.0;
					    double sigma = 0.0;

					    for (int w = 0; w < STRESS[fieldways].PrimaryValues.Count; w++)
					    {
						    taux += STRESS[fieldways].PrimaryValues[w];
					    }

					    // A blank line and the summation lines are written only where a sum has
					    // more than one term. A single term is already shown above.
					    if (STRESS[fieldways].PrimaryValues.Count > 1 || STRESS[fieldways].SecondaryValues.Count > 1 || STRESS[fieldways].ShearValues.Count > 1)
                        {
						    lcur.NewLine("");
					    }

					    if (STRESS[fieldways].PrimaryValues.Count > 1)
					    {
						    s = string.Format("<strong>τ<sub>{0}</sub> = {0}</strong>", loodrecht_symbol);
						    for (int t = 0; t < STRESS[fieldways].PrimaryValues.Count; t++)
						    {
							    s += string.Format(" +{0} ", STRESS[fieldways].PrimaryValues[t]);
							    if (t == STRESS[fieldways].PrimaryValues.Count - 1)
							    {
								    s += ";";
							    }
							    else
							    {
								    s += ",";
							    }
						    }
						    s += string.Format(" = {0}", taux);

						    lcur.NewLine(s);
					    }

					    for (int w = 0; w < STRESS[fieldways].SecondaryValues.Count; w++)
					    {
						    sigma += STRESS[fieldways].SecondaryValues[w];
					    }

					    if (STRESS[fieldways].SecondaryValues.Count > 1)
					    {
						    s = string.Format("<strong>σ = {0}</strong>", loodrecht_symbol);
						    for (int t = 0; t < STRESS[fieldways].SecondaryValues.Count; t++)
						    {
							    s += string.Format(" +{0} ", STRESS[fieldways].SecondaryValues[t]);
							    if (t == STRESS[fieldways].SecondaryValues.Count - 1)
							    {
								    s += ";";
							    }
							    else
							    {
								    s += ",";
							    }
						    }
						    s += string.Format(" = {0}", sigma);
						    lcur.NewLine(s);
					    }

					    for (int w = 0; w < STRESS[fieldways].ShearValues.Count; w++)
					    {
						    tauz += STRESS[fieldways].ShearValues[w];
					    }

					    if (STRESS[fieldways].ShearValues.Count > 1)
					    {
						    s = string.Format("<strong>τ<sub>{0}</sub> = {0}</strong>", evenwijdig_symbol);
						    for (int t = 0; t < STRESS[fieldways].ShearValues.Count; t++)
						    {
							    s += string.Format(" +{0} ", STRESS[fieldways].ShearValues[t]);
							    if (t == STRESS[fieldways].ShearValues.Count - 1)
							    {
								    s += ";";
							    }
							    else
							    {
								    s += ",";
							    }
						    }
						    s += string.Format(" = {0}", tauz);
						    lcur.NewLine(s);
					    }

					    if (fieldways == 0) calculator.sessionbuffer.Add(lcur);

					    // Without any stress the calculator is not run, and maxUC stays 0 for this
					    // thickness.
					    if (Math.Abs(taux) > 0 || Math.Abs(sigma) > 0 || Math.Abs(tauz) > 0)
					    {
                            // A missing grade falls back to S235, and the fallback is kept in the
                            // field.
                            if (m_staalkwaliteit == null)
                            {
                                m_staalkwaliteit = "S235";
                            }
                            
                            calculator.setMaterial(check, m_staalkwaliteit);                            
                            // Only magnitudes are passed on. The signs matter only while summing
                            // the contributions.
                            calculator.sigmaz_Ed = Math.Abs(taux);
						    calculator.sigma_Ed = Math.Abs(sigma);
						    calculator.tauz_Ed = Math.Abs(tauz);
						    calculator.CalcDesignEffectsOnPlate();

                            if (quick)
						    {
							    // This reads the unity check of the last buffer entry after
							    // CalcDesignEffectsOnPlate has run.
							    maxUC = Math.Max(calculator.sessionbuffer[calculator.sessionbuffer.Count - 1].m_uc, maxUC);
						    }
					    }
				    }

				    // When every force and moment is zero, maxUC stays 0 and the first thickness
				    // tried is accepted. If no thickness passes, m_a_designed keeps its earlier
				    // value.
				    if (maxUC <= 1 && quick == true)
				    {
					    m_a_designed = thickness;
					    break;
				    }
			    }
		    }

		    // The report option is read only after the calculation. Only a full run builds the
		    // report, and a quick run just sets m_a_designed.
		    bOutput_Detailed_Results = AppConstants.MainForm.OptionCheckItem.Checked;
		    if (quick == false)
		    {
			    BuildResults(bOutput_Detailed_Results);
		    }
	    }
    }
}
