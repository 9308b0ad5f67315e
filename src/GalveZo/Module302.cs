namespace GalveZo
{
    using ConcreteDesign;
    using EN1995Library;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Runtime.Serialization;
    using System.Runtime.Serialization.Formatters.Binary;

    [Serializable]
    public class Module302 : ISerializable
    {
        public bool bOutput_Detailed_Results = true;
        public bool bOutput_Cross_Detailed_Results = true;
        private En1995Model m_en1995 = En1995Model.Shared();
        private char diam_symbol = 'Ø';
        private char half_symbol = '½';
        private char third_symbol = '⅓';
        private char eighth_symbol = '⅛';
        private char quarter_symbol = '¼';
        private char arrow_up_symbol = '▲';
        private char arrow_down_symbol = '▼';
        private char arrow_symbol = '→';
        private char loodrecht_symbol = 'Ʇ';
        private char evenwijdig_symbol = '‖';
        private char wortel_symbol = '√';
        public CheckCollection m_beam_stress_result = new CheckCollection();
        public IProfile m_prof;
        public int m_dagmaat;
        public int m_opleglengte;
        public int JoistSpacing;
        public int m_dikte_vloerhout;
        public double SelfWeight;
        public double m_scheiding;
        public bool m_bscheiding_verplaatsbaar;
        public bool m_bCheckDeflection;
        public double m_eg_plafond;
        public double m_overig;
        public double PermanentLoad;
        public double ImposedLoad;
        public double ConcentratedLoad;
        // Names the panel uses for the members above (saved keys are unchanged).
        public int m_hoh { get { return JoistSpacing; } set { JoistSpacing = value; } }
        public double m_eg { get { return SelfWeight; } set { SelfWeight = value; } }
        public double m_gk { get { return PermanentLoad; } set { PermanentLoad = value; } }
        public double m_qk { get { return ImposedLoad; } set { ImposedLoad = value; } }
        public double m_Qk { get { return ConcentratedLoad; } set { ConcentratedLoad = value; } }
        public void Evaluate(bool detailed) { bOutput_Detailed_Results = detailed; RunCheck(); }
        public string m_doorbuiging_eis;
        public double PsiZero;
        public double PsiTwo;
        public ResultSet Res;
        public LanguageStrings language;
        public int m_a_designed;
        private MainForm parent;

        public Module302()
        {
            this.InitializeDefaults();
        }

        /// <summary>
        /// Deserialisation constructor. All values in the first block share one try, so the first
        /// missing or mistyped key leaves it and every later field in that block at its default.
        /// The keys must stay in step with GetObjectData; JoistSpacing is stored under "m_hoh".
        /// </summary>
        public Module302(SerializationInfo info, StreamingContext ctxt)
        {
            try
            {
                this.m_prof = (IProfile) info.GetValue(CalctLib.ProfileString, typeof(IProfile));
                this.m_dagmaat = (int) info.GetValue("m_dagmaat", typeof(int));
                this.m_opleglengte = (int) info.GetValue("m_opleglengte", typeof(int));
                this.JoistSpacing = (int) info.GetValue("m_hoh", typeof(int));
                this.m_dikte_vloerhout = (int) info.GetValue("m_dikte_vloerhout", typeof(int));
                this.SelfWeight = (double) info.GetValue("m_eg", typeof(double));
                this.m_scheiding = (double) info.GetValue("m_scheiding", typeof(double));
                this.m_eg_plafond = (double) info.GetValue("m_eg_plafond", typeof(double));
                this.m_overig = (double) info.GetValue("m_overig", typeof(double));
                this.PermanentLoad = (double) info.GetValue("m_gk", typeof(double));
                this.ImposedLoad = (double) info.GetValue("m_qk", typeof(double));
                this.ConcentratedLoad = (double) info.GetValue("m_Qk", typeof(double));
                this.PsiZero = (double) info.GetValue("m_psi0", typeof(double));
                this.PsiTwo = (double) info.GetValue("m_psi2", typeof(double));
                this.m_doorbuiging_eis = (string) info.GetValue("m_doorbuiging_eis", typeof(string));
            }
            catch
            {
            }
            // Streams without the two flags fall back to a fixed partition and deflection checking
            // switched on.
            try
            {
                this.m_bscheiding_verplaatsbaar = (bool) info.GetValue("m_bscheiding_verplaatsbaar", typeof(bool));
                this.m_bCheckDeflection = (bool) info.GetValue("m_bCheckDeflection", typeof(bool));
            }
            catch
            {
                this.m_bscheiding_verplaatsbaar = false;
                this.m_bCheckDeflection = true;
            }
            // Results are not serialised, so a fresh set is created here.
            this.Res = new ResultSet();
        }

        public void InitializeDefaults()
        {
            this.Res = new ResultSet();
            this.m_prof = new IProfile();
            this.m_prof.m_tf1 = 150.0;
            this.m_prof.m_b1 = 70.0;
            this.m_prof.m_h = this.m_prof.m_tf1;
            this.m_prof.m_desc = $"VL {this.m_prof.m_b1} x {this.m_prof.m_tf1}";
            this.m_prof.m_shape = (int)MaterialType.Wood;
            this.m_prof.m_materialtype = (int)MaterialType.TimberWood;
            this.m_dagmaat = 0x0dac;
            this.m_opleglengte = 0x4b;
            this.JoistSpacing = 610;
            this.m_dikte_vloerhout = 0x12;
            this.SelfWeight = ((double) this.m_dikte_vloerhout) / 1000.0 * 5.5;
            this.m_eg_plafond = 0.0;
            this.ImposedLoad = 1.75;
            this.ConcentratedLoad = 2.0;
            this.m_doorbuiging_eis = "1/500";
            this.PsiZero = 0.5;
            this.PsiTwo = 0.3;
            this.m_bscheiding_verplaatsbaar = false;
            this.m_bCheckDeflection = true;
        }

        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            info.AddValue(CalctLib.ProfileString, this.m_prof);
            info.AddValue("m_dagmaat", this.m_dagmaat);
            info.AddValue("m_opleglengte", this.m_opleglengte);
            info.AddValue("m_hoh", this.JoistSpacing);
            info.AddValue("m_dikte_vloerhout", this.m_dikte_vloerhout);
            info.AddValue("m_eg", this.SelfWeight);
            info.AddValue("m_eg_plafond", this.m_eg_plafond);
            info.AddValue("m_scheiding", this.m_scheiding);
            info.AddValue("m_bscheiding_verplaatsbaar", this.m_bscheiding_verplaatsbaar);
            info.AddValue("m_bCheckDeflection", this.m_bCheckDeflection);
            info.AddValue("m_overig", this.m_overig);
            info.AddValue("m_gk", this.PermanentLoad);
            info.AddValue("m_qk", this.ImposedLoad);
            info.AddValue("m_Qk", this.ConcentratedLoad);
            info.AddValue("m_doorbuiging_eis", this.m_doorbuiging_eis);
            info.AddValue("m_psi0", this.PsiZero);
            info.AddValue("m_psi2", this.PsiTwo);
        }

        /// <summary>
        /// Copies by a BinaryFormatter round trip. Only the values written by GetObjectData carry
        /// over; results and the check collection start fresh in the copy. m_prof must be
        /// serialisable for this to work.
        /// </summary>
        public Module302 DeepCopy()
        {
            Module302 module;
            BinaryFormatter formatter = new BinaryFormatter();
            Stream serializationStream = new MemoryStream();
            try
            {
                formatter.Serialize(serializationStream, this);
                serializationStream.Seek(0L, SeekOrigin.Begin);
                module = (Module302) formatter.Deserialize(serializationStream);
            }
            finally
            {
                if (serializationStream != null)
                {
                    serializationStream.Dispose();
                }
            }
            return module;
        }

        /// <summary>
        /// Moves every calc in the engine into Res and then clears the engine, so calling this
        /// twice does not duplicate output. Calcs with m_art 0 get no heading. Only calcs with a
        /// positive utilisation are added as warnings.
        /// </summary>
        public void AppendResults(bool b_Output_Details)
        {
            for (int i = 0; i < this.m_en1995.Calcs.Count; i++)
            {
                List<CalcResult> list;
                if (this.m_en1995.Calcs[i].m_art != 0)
                {
                    string title = string.Format("{0}", AppConstants.MainForm.GetDisplayName(this.m_en1995.Calcs[i].m_art).Replace("_", " "));
                    this.Res.Messages.Add(new NamedKind(""));
                    this.Res.Messages.Add(new NamedKind(title));
                    this.Res.Messages.Add(new NamedKind(""));
                }
                // The detailed flag selects between the engine's full and short message lists.
                list = b_Output_Details ? this.m_en1995.Calcs[i].m_stresult : this.m_en1995.Calcs[i].m_sresult;
                for (int j = 0; j < list.Count; j++)
                {
                    string msg = list[j].m_msg;
                    ResultInfo info = (ResultInfo) list[j].m_info;
                    this.Res.Messages.Add(new NamedKind(msg, info));
                }
                if (this.m_en1995.Calcs[i].m_uc > 0.0)
                {
                    NamedValue item = new NamedValue(this.m_en1995.Calcs[i].m_msg, this.m_en1995.Calcs[i].m_uc, (ResultInfo) this.m_en1995.Calcs[i].m_info);
                    this.Res.Warnings.Add(item);
                }
            }
            this.m_en1995.ClearCalcs();
        }

        /// <summary>
        /// Recomputes the whole report from the current inputs. Messages, notes and warnings are
        /// cleared first, so a rerun replaces the previous output instead of appending to it.
        /// Without a ResultSet nothing is done.
        /// </summary>
        public void RunCheck()
        {
            if (this.Res == null)
            {
                return;
            }
            this.parent = AppConstants.MainForm;
            this.language = this.parent.translator;
            this.Res.Warnings.Clear();
            this.Res.Notes.Clear();
            this.Res.Messages.Clear();
            EN1995_CalcCheck item = new EN1995_CalcCheck();
            // The span is the clear span plus the bearing length, both in mm.
            double num10 = ((double) this.m_dagmaat) + ((double) this.m_opleglengte);
            string msg = $"Overspanning = {this.m_dagmaat} + 2 * 1/2 * {this.m_opleglengte} = {num10} mm";
            item.AddMessage(msg);
            En1995Model.StrengthClass timber_sterkteklasse = this.m_prof.m_timber.m_sterkteklasse;
            En1995Model.MaterialType m_materiaal_type = this.m_prof.m_timber.m_materiaal_type;
            En1995Model.ClimateClass klimaatklasse = this.m_prof.m_timber.m_klimaatklasse;
            En1995Model.LoadDuration m_bLoadDuration = En1995Model.LoadDuration.QuasiBlijvend;
            double length = this.m_prof.h;
            double width = this.m_prof.m_b1;
            // The engine is initialised with the quasi-permanent duration only to read stiffness
            // values for the deflections. The stress checks later re-initialise it per load case.
            AppConstants.MainForm.CalcEngine.InitialGlue(timber_sterkteklasse, m_materiaal_type, klimaatklasse, m_bLoadDuration, length, width);
            AppConstants.MainForm.CalcEngine.ClearCalcs();
            double modulus_of_elasticity = this.parent.CalcEngine.E_mean;
            double e = this.parent.CalcEngine.E005;
            double torsion_coeff_alpha = this.parent.CalcEngine.Alpha_t * 1000.0;
            double w_var = 0.0;
            int num11 = 1;
            item.AddMessage("");
            msg = $"{this.language.GetWord(0x251)} {num11++}) {this.language.GetWord(0xb5)}";
            item.AddMessage(msg);
            double permanent_loading = this.PermanentLoad;
            // Area load in kN/m² times spacing in m gives a line load in kN/m, which is the same
            // as N/mm. For example, 610 mm at 0.5 kN/m² gives 0.305 kN/m, plus self-weight
            // m_G/100 (the weight per metre in kg/m).
            double design_loading = (((double) this.JoistSpacing) / 1000.0) * permanent_loading;
            design_loading += this.m_prof.m_G / 100.0;
            msg = $"{this.language.GetWord(0x1468)} qG= {((double) this.JoistSpacing) / 1000.0} m * {permanent_loading} + {(this.m_prof.m_G / 100.0)} = {design_loading} kN/m";
            item.AddMessage(msg);
            // The moment uses the span in m (kNm). The deflection below uses the span in mm, so
            // with N/mm loads it comes out in mm.
            double Mw = (0.125 * design_loading) * Math.Pow(num10 / 1000.0, 2.0);
            msg = $"Mw.k= 1/8 * {design_loading} * {(num10 / 1000.0)}^2 = {Mw} kNm";
            double Vw = ((0.5 * design_loading) * num10) / 1000.0;
            msg += $"\t Vw.k= 1/2 * {design_loading} * {(num10 / 1000.0)} = {Vw} kN";
            item.AddMessage(msg);
            double w = ((0.013020833333333334 * design_loading) * Math.Pow(num10, 4.0)) / (torsion_coeff_alpha * modulus_of_elasticity);
            msg = $"w= 5/384 * {design_loading} * {num10}^4 / ({torsion_coeff_alpha} * {modulus_of_elasticity}) = {w} mm";
            item.AddMessage(msg);
            double num13 = 0.0;
            double num14 = 0.0;
            double num15 = 0.0;
            double num17 = this.ImposedLoad;
            // A movable partition is treated as extra imposed load instead of permanent load.
            if (this.m_bscheiding_verplaatsbaar)
            {
                num17 += this.m_scheiding;
            }
            // With no imposed load, this case is skipped. Its moment, shear and deflection stay 0,
            // so it does not affect the variable deflection or the combinations below.
            if (num17 > 0.0)
            {
                item.AddMessage("");
                msg = $"{this.language.GetWord(0x251)} {num11++}) {this.language.GetWord(0x145d)}";
                item.AddMessage(msg);
                double num18 = (((double) this.JoistSpacing) / 1000.0) * num17;
                msg = $"qQ= {((double) this.JoistSpacing) / 1000.0} * {num17} = {num18} kN/m";
                item.AddMessage(msg);
                num13 = (0.125 * num18) * Math.Pow(num10 / 1000.0, 2.0);
                msg = $"Mq.k= 1/8 * {num18} * {(num10 / 1000.0)}^2 = {num13} kNm";
                num14 = ((0.5 * num18) * num10) / 1000.0;
                msg += $"\t Vq.k= 1/2 * {num18} * {(num10 / 1000.0)} = {num14} kN";
                item.AddMessage(msg);
                num15 = ((0.013020833333333334 * num18) * Math.Pow(num10, 4.0)) / (torsion_coeff_alpha * modulus_of_elasticity);
                msg = $"wQ= 5/384 * {num18} * {num10}^4 / ({torsion_coeff_alpha} * {modulus_of_elasticity}) = {num15} mm";
                item.AddMessage(msg);
                if (num15 > w_var)
                {
                    w_var = num15;
                }
            }
            item.AddMessage("");
            msg = $"{this.language.GetWord(0x251)} {num11++}) {this.language.GetWord(0x145d)} {this.language.GetWord(0x145e)} als veranderlijke starte belasting";
            item.AddMessage(msg);
            // Second moment of area of a 1000 mm wide strip of floor boarding, in mm^4.
            double num19 = (1000.0 / 12.0) * Math.Pow((double) this.m_dikte_vloerhout, 3.0);
            double num20 = (7000.0 * num19) / 1000000.0;
            // This is the floor-board reduction factor for the point load, clamped to 0..1. For
            // example, 18 mm boards give I = 1000/12 * 18^3 = 486000 and a stiffness term of 7000
            // * 486000 / 1e6 = 3402. At 610 mm spacing that gives 0.37 + 0.488 - 0.068 = 0.790.
            double num21 = (0.37 + ((0.8 * this.JoistSpacing) / 1000.0)) - (num20 / 50000.0);
            num21 = Math.Max(num21, 0.0);
            num21 = Math.Min(num21, 1.0);
            msg = $"Psi.f= {0.37} + {0.8} * {((double) this.JoistSpacing) / 1000.0} - {num20} / 50000 = {num21}";
            item.AddMessage(msg);
            double q = this.ConcentratedLoad;
            double num23 = q * num21;
            msg = $"qF= {q} * {num21} = {num23} kN";
            item.AddMessage(msg);
            double num24 = ((0.25 * num23) * num10) / 1000.0;
            msg = $"MF.k= 1/4 * {num23} * {(num10 / 1000.0)} = {num24} kNm";
            // The shear for the point load is the full load, not its reduced value.
            double num25 = q;
            msg += $"\t VF.k= {num25}";
            item.AddMessage(msg);
            // Point load at midspan. The factor 1000 converts kN to N so the result is in mm.
            double num26 = (((0.020833333333333332 * num23) * 1000.0) * Math.Pow(num10, 3.0)) / (torsion_coeff_alpha * modulus_of_elasticity);
            msg = $"wF= 1/48 * {num23} * {num10}^3 / ({torsion_coeff_alpha} * {modulus_of_elasticity}) = {num26} mm";
            item.AddMessage(msg);
            if (num26 > w_var)
            {
                w_var = num26;
            }
            if (this.m_bCheckDeflection)
            {
                item.AddMessage("");
                msg = this.language.GetWord(0xa81);
                item.AddMessage(msg);
                double gconst = AppConstants.MainForm.CalcEngine.G_Const;
                // The limit is span/250. For example, a 3600 mm span allows 14.4 mm.
                double num28 = 0.004 * num10;
                // Creep (G_Const) applies in full to the permanent deflection but only through
                // psi2 to the variable one. The variable part is the larger of the imposed and
                // point-load deflections, not their sum.
                double num29 = ((1.0 + gconst) * w) + ((1.0 + (gconst * this.PsiTwo)) * w_var);
                double num31 = num29 / num28;
                msg = $"w.net.fin= (1 + {gconst}) * {w} + (1 + {gconst} * {this.PsiTwo}) * {w_var} = {num29} mm {((num31 > 1.0) ? ">" : "<=")} {0.004} * {num10} = {num28} mm";
                item.AddMessage(msg, (num31 < 1.0) ? ResultStatus.Ok : ResultStatus.NotOk);
                msg = $"{num31} {((num31 > 1.0) ? ">" : "<=")} {1.0} +> {((num31 > 1.0) ? this.parent.translator.GetWord(0x119a) : this.parent.translator.GetWord(0x1199))}";
                item.AddMessage(msg, (num31 < 1.0) ? ResultStatus.Ok : ResultStatus.NotOk);
                item.m_msg = "DBV";
                // The utilisation never drops below a value already stored on this check.
                item.m_uc = Math.Max(item.m_uc, num31);
                item.m_info = (item.m_uc > 1.0) ? ResultStatus.NotOk : ResultStatus.Ok;
            }
            item.AddMessage(this.language.GetWord(0xfdc));
            double num32 = 0.0;
            double num33 = 0.0;
            double num34 = 0.0;
            double num35 = 0.0;
            double num36 = 0.0;
            double num37 = 0.0;
            double factor_a;
            double factor_g;
            double factor_b;
            double factor_q;
            // The partial factors depend on the project's consequence class and standard setting.
            // Only factor_g and factor_q are used below.
            AppConstants.MainForm.SafetyFactors.GetLoadFactors(AppConstants.MainForm.Project.m_gevolgklasse, AppConstants.MainForm.Project.m_NEN8700, out factor_a, out factor_g, out factor_b, out factor_q);
            List<StressRecord> l_results = new List<StressRecord>();
            // The imposed-only combination is added only when there is imposed load. The
            // point-load combination below is always checked.
            if (num17 > 0.0)
            {
                string title = $"{this.language.GetWord(0xb5)} : {this.language.GetWord(0x145d)}";
                item.AddMessage(title);
                num35 = (factor_g * Mw) + (factor_q * num13);
                msg = $"M.d= {factor_g} * {Mw} + {factor_q} * {num13} = {num35} kNm";
                num34 = (factor_g * Vw) + (factor_q * num14);
                msg = msg + $"\t V.d= {factor_g} * {Vw} + {factor_q} * {num14} = {num34} kN";
                item.AddMessage(msg);
                // The factors convert kN to N and kNm to Nmm before the values go to the stress
                // checker.
                l_results.Add(new StressRecord(1, num32 * 1000.0, num33 * 1000.0, num34 * 1000.0, num35 * 1000000.0, num36 * 1000000.0, title, En1995Model.LoadDuration.KortDurend));
            }
            string str5 = $"{this.language.GetWord(0xb5)} : {this.language.GetWord(0x145d)} + {this.language.GetWord(0x145e)} (vloer)";
            item.AddMessage(str5);
            num35 = (factor_g * Mw) + (factor_q * num24);
            msg = $"M.d= {factor_g} * {Mw} + {factor_q} * {num24} = {num35} kNm";
            num34 = (factor_g * Vw) + (factor_q * num25);
            msg = msg + $"\t V.d= {factor_g} * {Vw} + {factor_q} * {num25} = {num34} kN";
            item.AddMessage(msg);
            l_results.Add(new StressRecord(1, num32 * 1000.0, num33 * 1000.0, num34 * 1000.0, num35 * 1000000.0, num36 * 1000000.0, str5, En1995Model.LoadDuration.KortDurend));
            this.m_en1995.Calcs.Add(item);
            // Flushes the deflection part into Res and empties the engine's calc list. The stress
            // loop below relies on starting with an empty list.
            this.AppendResults(this.bOutput_Detailed_Results);
            this.m_beam_stress_result.Checks.Clear();
            for (int i = 0; i < l_results.Count; i++)
            {
                m_bLoadDuration = l_results[i].LoadDurationClass;
                // The engine is re-initialised for each record because its strength values depend
                // on the record's load duration class. This must run before CheckStresses.
                AppConstants.MainForm.CalcEngine.InitialGlue(timber_sterkteklasse, m_materiaal_type, klimaatklasse, m_bLoadDuration, length, width);
                AppConstants.MainForm.CalcEngine.CheckStresses(l_results[i].BendingStress, l_results[i].ShearStress, l_results[i].AxialStress, l_results[i].CompressionStress, l_results[i].Deflection, num37);
                for (int j = 0; j < AppConstants.MainForm.CalcEngine.Calcs.Count; j++)
                {
                    this.MergeGoverningResult(l_results[i], AppConstants.MainForm.CalcEngine.Calcs[j]);
                }
                // Cleared so the next record's checks do not mix with this one's when they are
                // merged.
                AppConstants.MainForm.CalcEngine.ClearCalcs();
            }
            // Sorting by check kind keeps the report order independent of which load case produced
            // each governing result.
            this.m_beam_stress_result.Checks.Sort((x, y) => x.Calc.m_art.CompareTo(y.Calc.m_art));
            for (int k = 0; k < this.m_beam_stress_result.Checks.Count; k++)
            {
                // Only checks with a positive utilisation are reported. Each is preceded by its
                // load-case description and duration class.
                if (this.m_beam_stress_result.Checks[k].Calc.m_uc > 0.0)
                {
                    EN1995_CalcCheck item2 = new EN1995_CalcCheck();
                    item2.AddMessage(this.m_beam_stress_result.Checks[k].Stress.Description);
                    m_bLoadDuration = this.m_beam_stress_result.Checks[k].Stress.LoadDurationClass;
                    msg = $"{this.language.GetWord(0xfb773)} : {AppConstants.MainForm.CalcEngine.LoadDurationText(m_bLoadDuration)}";
                    item2.AddMessage(msg);
                    this.m_en1995.Calcs.Add(item2);
                    this.m_en1995.Calcs.Add(this.m_beam_stress_result.Checks[k].Calc);
                }
            }
            // The menu option is read only here. The first AppendResults above uses whatever value
            // the field held before.
            this.bOutput_Detailed_Results = AppConstants.MainForm.OptionCheckItem.Checked;
            this.AppendResults(this.bOutput_Detailed_Results);
        }

        /// <summary>
        /// Keeps one entry per check kind (m_art). An existing entry is replaced only when the new
        /// utilisation is strictly higher, so on a tie the earlier load case stays. A new entry is
        /// created the first time a kind is seen.
        /// </summary>
        public void MergeGoverningResult(StressRecord result, EN1995_CalcCheck calc_check)
        {
            bool flag = false;
            int num = -1;
            for (int i = 0; i < this.m_beam_stress_result.Checks.Count; i++)
            {
                EN1995_CalcCheck res = this.m_beam_stress_result.Checks[i].Calc;
                if (res.m_art == calc_check.m_art)
                {
                    flag = true;
                    if (res.m_uc < calc_check.m_uc)
                    {
                        num = i;
                        break;
                    }
                }
            }
            if (!flag)
            {
                this.m_beam_stress_result.Checks.Add(new StressCheckEntry());
                num = this.m_beam_stress_result.Checks.Count - 1;
            }
            if (num != -1)
            {
                // A copy is stored because the engine's calc objects are cleared and reused for
                // the next load case.
                this.m_beam_stress_result.Checks[num].Calc = (EN1995_CalcCheck) calc_check.DeepCopy();
                StressRecord result2 = this.m_beam_stress_result.Checks[num].Stress;
                // Fields are copied into the entry's own StressRecord rather than sharing the
                // caller's instance.
                result2.Index = result.Index;
                result2.BendingStress = result.BendingStress;
                result2.CompressionStress = result.CompressionStress;
                result2.Deflection = result.Deflection;
                result2.ShearStress = result.ShearStress;
                result2.AxialStress = result.AxialStress;
                result2.Description = result.Description;
                result2.LoadDurationClass = result.LoadDurationClass;
            }
        }

        public class CheckCollection
        {
            public List<Module302.StressCheckEntry> Checks;

            public CheckCollection()
            {
                this.Checks = new List<Module302.StressCheckEntry>();
            }
        }

        public class StressCheckEntry
        {
            public Module302.StressRecord Stress;
            public EN1995_CalcCheck Calc;

            public StressCheckEntry()
            {
                this.Stress = new Module302.StressRecord();
            }

            /// <summary>
            /// Reads 0 while no calc has been assigned yet.
            /// </summary>
            public double UtilizationRatio
            {
                get
                {
                    if (this.Calc != null)
                    {
                        return this.Calc.m_uc;
                    }
                    return 0.0;
                }
            }
        }

        /// <summary>
        /// Per-load-case input to the stress check and the description shown with its governing
        /// result.
        /// </summary>
        public class StressRecord
        {
            public int Index;
            public double BendingStress;
            public double ShearStress;
            public double AxialStress;
            public double CompressionStress;
            public double Deflection;
            public string Description;
            public En1995Model.LoadDuration LoadDurationClass;

            public StressRecord()
            {
            }

            public StressRecord(int Index, double BendingStress, double ShearStress, double AxialStress, double CompressionStress, double Deflection, string Description, En1995Model.LoadDuration LoadDurationClass)
            {
                this.Index = Index;
                this.BendingStress = BendingStress;
                this.ShearStress = ShearStress;
                this.AxialStress = AxialStress;
                this.CompressionStress = CompressionStress;
                this.Deflection = Deflection;
                this.Description = Description;
                this.LoadDurationClass = LoadDurationClass;
            }
        }
    }
}
