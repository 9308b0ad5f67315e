using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Windows.Forms;
using ConcreteDesign;

namespace GalveZo
{
    [Serializable]
    public class Module202 : ISerializable
    {
        public string m_staalkwaliteit;

        public string m_boutkwaliteit;

        public string m_bout;

        public CalcEngine.ShearPlaneKind ShearPlane;

        public CalcEngine.BoltPlacementKind m_plaatsbout;

        public int Thickness;

        public int Edge1Distance;

        public int Pitch1Distance;

        public int Edge2Distance;

        public int Pitch2Distance;

        private MainForm parent;

        public CalcEngine Calculator;

        public ResultSet Res;

        public bool bOutput_Detailed_Results = true;

        public bool bOutput_Cross_Detailed_Results = true;

        //Define custom symbols.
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

        /// <summary>
        /// Initializes a new instance of the <see cref="Module202"/> class.
        /// </summary>
        public Module202()
        {
            this.ResetDefaults();
        }

        public Module202(SerializationInfo info, StreamingContext ctxt)
        {
            // Any read failure is swallowed. Fields read before the failure keep their values, and
            // the rest keep the ResetDefaults values.
            this.ResetDefaults();
            try
            {
                this.m_staalkwaliteit = (string)info.GetValue("m_staalkwaliteit", typeof(string));

                this.m_boutkwaliteit = (string)info.GetValue("m_boutkwaliteit", typeof(string));

                this.m_bout = (string)info.GetValue("m_bout", typeof(string));

                // Stored under the key "m_afschuifvlak", not the field name. Enums are saved as
                // int, so renumbering ShearPlaneKind or BoltPlacementKind changes how saved files
                // load.
                this.ShearPlane = (CalcEngine.ShearPlaneKind)info.GetValue("m_afschuifvlak", typeof(int));

                this.m_plaatsbout = (CalcEngine.BoltPlacementKind)info.GetValue("m_plaatsbout", typeof(int));

                this.Thickness = (int)info.GetValue("m_t", typeof(int));

                this.Edge1Distance = (int)info.GetValue("m_e1", typeof(int));

                this.Pitch1Distance = (int)info.GetValue("m_p1", typeof(int));

                this.Edge2Distance = (int)info.GetValue("m_e2", typeof(int));

                this.Pitch2Distance = (int)info.GetValue("m_p2", typeof(int));
            }
            catch
            {
                // ignored
            }

            // Created even after a failed read, so RunCheck does not return early on a loaded
            // module.
            this.Res = new ResultSet();
        }


        public void ResetDefaults()
        {
            Res = new ResultSet();

            m_staalkwaliteit = "S235";
            m_boutkwaliteit = "8.8";
            m_bout = "M12";
            Thickness = 20;
            ShearPlane = CalcEngine.ShearPlaneKind.n;
            m_plaatsbout = CalcEngine.BoltPlacementKind.minimale_waarden;
            Edge1Distance = 30;
            Pitch1Distance = 80;
            Edge2Distance = 25;
            Pitch2Distance = 60;
            
        }


        /// <summary>
        /// These keys must match the deserialization constructor exactly, or saved settings will
        /// not load back.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            info.AddValue("m_staalkwaliteit", m_staalkwaliteit);
            info.AddValue("m_boutkwaliteit", m_boutkwaliteit);
            info.AddValue("m_bout", m_bout);
            info.AddValue("m_afschuifvlak", (int)ShearPlane);
            info.AddValue("m_plaatsbout", (int)m_plaatsbout);
            info.AddValue("m_t", Thickness);
            info.AddValue("m_e1", Edge1Distance);
            info.AddValue("m_p1", Pitch1Distance);
            info.AddValue("m_e2", Edge2Distance);
            info.AddValue("m_p2", Pitch2Distance);
        }


        /// <summary>
        /// Clone of the saved settings (deep copy)
        /// </summary>
        /// <returns></returns>
        public Module202 CloneDeep()
        {
            // The constructor runs ResetDefaults, so the copy gets its own empty ResultSet.
            // Calculator is not copied, and the output flags take their initial true values.
            Module202 obj = new Module202();
            obj.m_staalkwaliteit = m_staalkwaliteit;
            obj.m_boutkwaliteit = m_boutkwaliteit;
            obj.m_bout = m_bout;
            obj.ShearPlane = ShearPlane;
            obj.m_plaatsbout = m_plaatsbout;
            obj.Thickness = Thickness;
            obj.Edge1Distance = Edge1Distance;
            obj.Pitch1Distance = Pitch1Distance;
            obj.Edge2Distance = Edge2Distance;
            obj.Pitch2Distance = Pitch2Distance;
            return obj;
        }


        /// <summary>
        /// Calculator must already exist. Each table entry adds a blank line, a header and a blank
        /// line, then its result lines.
        /// </summary>
        public void FillReport(bool bOutput_Detailed_Results)
        {
            int iT = 0;
            while (iT < Calculator.m_Table_2X.Count)
            {
                // The Replace closes the bold after the text before " - ", so only that part is
                // bold.
                string field = string.Format("<b>{0}</b>", AppConstants.MainForm.GetDisplayName(Calculator.m_Table_2X[iT].m_art).Replace(" - ", "</b> - "));
                Res.Messages.Add(new NamedKind(""));
                Res.Messages.Add(new NamedKind(field));
                Res.Messages.Add(new NamedKind(""));

                // Detailed output takes m_stresult and short output takes m_sresult from the same
                // entry.
                List<EN1993Library.CalcResult> cr = (bOutput_Detailed_Results) ? Calculator.m_Table_2X[iT].m_stresult : Calculator.m_Table_2X[iT].m_sresult;
                int iR = 0;
                while (iR < cr.Count)
                {
                    string msg = cr[iR].m_msg;
                    ResultInfo parameters = (ResultInfo)cr[iR].m_info;

                    Res.Messages.Add(new NamedKind(msg, parameters));
                    iR++;
                }


                // Only entries with a utilisation above zero go into Warnings.
                if (Calculator.m_Table_2X[iT].m_uc > 0)
                {
                    NamedValue TUC = new NamedValue(Calculator.m_Table_2X[iT].m_msg, Calculator.m_Table_2X[iT].m_uc, (ResultInfo)Calculator.m_Table_2X[iT].m_info);
                    Res.Warnings.Add(TUC);
                }

                iT++;
            }

            //Clear all EN1993_15_Table_2X_Gathered_Information
            Calculator.Clear_all_EN1993_15_Table_2X_Gathered_Information();
        }


        /// <summary>
        /// Creates the calculator when it does not exist yet.
        /// </summary>
        public void EnsureCalculator()
        {
            // Built only once, so the annex code is read at creation and later project changes do
            // not reach an existing calculator.
            if (Calculator == null)
            {
                parent = AppConstants.MainForm;

                AnnexCode annex = parent.Project.m_AnnexCode;

                Calculator = new CalcEngine(Application.StartupPath, annex, parent.translator, parent.Profiles);
            }
        }



        /// <summary>
        /// This is the main calculation of the boutverbinding.
        /// </summary>
        public void RunCheck(bool bOutput_Detailed_Results)
        {
            if (Res == null)
            {
                return;
            }

            parent = AppConstants.MainForm;

            // Cleared first so repeated runs do not add onto the previous report.
            Res.Warnings.Clear();
            Res.Notes.Clear();
            Res.Messages.Clear();

            EnsureCalculator();

            string msg = "N/n0.1.1";

            EN1993Library.EN1993_CalcCheck hi_2X = new EN1993Library.EN1993_CalcCheck();

            // Cleared before the inputs are set, so this run's table holds only hi_2X.
            Calculator.Clear_all_EN1993_15_Table_2X_Gathered_Information();
            Calculator.SetName_StaalKwaliteit(msg, m_staalkwaliteit);


            Calculator.StaalKwaliteit = m_bout;

            Calculator.StaalKwaliteit2 = m_boutkwaliteit;
            Calculator.EN_3_Afschuifvlak = ShearPlane;
            Calculator.EN_3_Hoofs_e1_e2_p1_p2 = m_plaatsbout;

            Calculator.EN_3_e_1 = Edge1Distance;

            Calculator.EN_3_e_2 = Edge2Distance;

            Calculator.EN_3_p_1 = Pitch1Distance;

            Calculator.EN_3_p_2 = Pitch2Distance;

            Calculator.EN_3_Plaattotaal_t = Thickness;

            double e_1_min = Calculator.Get_Boutverbinding_e1_in_mm(hi_2X);
            double e_2_min = Calculator.Get_Boutverbinding_e2_in_mm(hi_2X);
            double p_1_min = Calculator.Get_Boutverbinding_p1_in_mm(hi_2X);
            double p_2_min = Calculator.Get_Boutverbinding_p2_in_mm(hi_2X);

            double dboutopening;
            bool nboutbreedte = Calculator.Get_Snijdende_min_max_waarde(m_bout, out dboutopening, out _, out _);

            double w, wb, A;
            bool ab = Calculator.Get_Boutkwaliteit_fub_fyb_As(m_bout, out w, out wb, out A);

            double dd5;
            // Hole size from bolt size: exactly 12 adds 1, above 12 up to 22 adds 2, anything else
            // adds 3. For example, 16 gives 18 and 24 gives 27.
            if (dboutopening == 12)
                dd5 = dboutopening + 1;
            else if (dboutopening > 12 && dboutopening <= 22)
                dd5 = dboutopening + 2;
            else
                dd5 = dboutopening + 3;

            // With dd5 = 13, (15.6 + 2.5) / 5 = 3.62 rounds to 4. Math.Round sends .5 to the even
            // value.
            double wa = Math.Round((1.2 * dd5 + 2.5) / 5);

            // With dd5 = 13, (28.6 + 2.5) / 5 = 6.22 rounds to 6.
            double t_resultaat = Math.Round((2.2 * dd5 + 2.5) / 5);

            // 14 times the thickness, capped at 200. A thickness of 20 gives 200, and 10 gives
            // 140.
            double dt_raai_ui_max = Math.Min(14 * Thickness, 200);
            


            // Added after the Get_ calls have filled hi_2X, so FillReport sees it.
            Calculator.m_Table_2X.Add(hi_2X);
            FillReport(bOutput_Detailed_Results);
        }
    }
}
