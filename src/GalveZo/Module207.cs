using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.Serialization;
using System.Windows.Forms;
using EN1993Library;
using ConcreteDesign;

namespace GalveZo
{ 
    /// <summary>
    /// Gusset-plate connection of a bracing member: it holds the bolt, plate and weld inputs and
    /// turns them into EN 1993-1-8 checks. Only the fields written in GetObjectData survive saving
    /// and cloning.
    /// </summary>
    [Serializable]
    public class Module207 : ISerializable
    {
        public ConnectionType m_type_verbinding;
        public IProfile m_prof;
        public string m_staalkwaliteit;
        public bool m_bDubbel;
        public int m_nbout;
        public string m_bout;
        public string m_boutkwaliteit;
        public double m_e1, m_p, m_w, m_w1;
        public double m_e2, m_p2;
        public double m_FEd;
        public double m_lschetspl;
        public double m_hschetspl;
        public double m_tschetspl;
        public double m_a;
        public bool m_blasberekening;
        public bool m_bvervormingscapaciteit;
        public double m_eschuin;
        public double m_alpha;

        public bool bOutput_Detailed_Results = true;
        public bool bOutput_Cross_Detailed_Results = true;

        public double m_dbout;
        public double m_dgat, Spacing, Height, Height1, diam, TensileArea, GrossArea;

        public double m_p1_min, m_p1_max;
        public double m_e1_min, m_e2_min;
        public double m_p2_min, m_p2_max;
        public double m_r1;
        public bool bBoutafstandenFout = false;

        public CalcEngine m_en1993;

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

        private MainForm parent;

        public ResultSet Res;
        public LanguageStrings language;


        public Module207()
            : base()
        {
            InitializeDefaults();
        }

        /// <summary>
        /// Each try block stands alone. A key missing in the first block leaves the remaining
        /// fields of that block at their defaults and only resets the deformation-capacity flag.
        /// The engine and the parent form are not stored, so they stay null here.
        /// </summary>
        public Module207(SerializationInfo info, StreamingContext ctxt)
        {
            try
            {
                // Stored as an int by GetObjectData, so it is read back as an int and cast to the
                // enum.
                m_type_verbinding = (ConnectionType)info.GetValue("m_type_verbinding", typeof(int));
                m_prof = (IProfile)info.GetValue("Prof", typeof(IProfile));

                
                m_staalkwaliteit = (string)info.GetValue("staalkwaliteit", typeof(string));

                m_bDubbel = (bool)info.GetValue("bDubbel", typeof(bool));

                m_nbout = (int)info.GetValue("nbout", typeof(int));

                m_bout = (string)info.GetValue("bout", typeof(string));

                m_boutkwaliteit = (string)info.GetValue("boutkwaliteit", typeof(string));

                m_e1 = (double)info.GetValue("e1", typeof(double));
                

                m_w = (double)info.GetValue("w", typeof(double));
                m_w1 = (double)info.GetValue("w1", typeof(double));
                m_p = (double)info.GetValue("p", typeof(double));

                m_FEd = (double)info.GetValue("FEd", typeof(double));


                m_lschetspl = (double)info.GetValue("lschetspl", typeof(double));
                m_hschetspl = (double)info.GetValue("hschetspl", typeof(double));
                m_tschetspl = (double)info.GetValue("tschetspl", typeof(double));
                m_eschuin = (double)info.GetValue("eschuin", typeof(double));
                m_alpha = (double)info.GetValue("alpha", typeof(double));
                m_bvervormingscapaciteit = (bool)info.GetValue("bvervormingscapaciteit", typeof(bool));
            }
            catch
            {
                m_bvervormingscapaciteit = false;
            }
            try
            {
                m_e2 = (double)info.GetValue("e2", typeof(double));
                m_p2 = (double)info.GetValue("p2", typeof(double));
            }
            catch
            {
                // m_e1 comes from the first block, so this fallback relies on that block having
                // run before. m_p2 is left at 0 when missing; ComputeBoltLayout later raises it to
                // the minimum.
                m_e2 = m_e1; // dubbel gekoppelde staven 1
            }

            try
            {
                m_a = (double)info.GetValue("a", typeof(double));
                m_blasberekening = (bool)info.GetValue("blasberekening", typeof(bool));

            }
            catch
            {
                m_a = 5;
                m_blasberekening = true;
            }
            // Res is not serialized and must be recreated here, because Calculate returns at once
            // when Res is null.
            Res = new ResultSet();
        }


        public void InitializeDefaults()
        {
            Res = new ResultSet(); 
            m_type_verbinding = ConnectionType.SingleRow;
            m_prof = new IProfile();
            m_prof.Description = "IPE 330";
            m_prof.m_angle = 0;
            AppConstants.MainForm.SaveProfile(m_prof);
            m_bDubbel = false;
            m_staalkwaliteit = "S 235";
            m_boutkwaliteit = "4.6";
            m_bout = "M 16"; 
            m_nbout = 2;
            m_lschetspl = 170; // lengte vd schoor van out element in mm (parallel aan de kant met boutgaten)
            m_hschetspl = 120; // hoogte vd schoor van out element mm (loodrecht aan de kant zonder boutgaten)
            m_tschetspl = 8; // dikte vd schoor van out element in mm  (metalen plaat waaru de spaar in gelast wordt)

            m_a = 5; // gemiddelde dikte van de hoeklasnaden mm
            m_blasberekening = true; // weerstand van de hoeklasnaden meenemen in de berekening

            m_bvervormingscapaciteit = false;
            m_eschuin = 70;
            m_alpha = 35;

            m_FEd = 40;


            double tw = 0;
            if (m_prof.m_shape == 8) tw = m_prof.h;
            else tw = m_prof.m_b1;
            // m_bout, m_w, m_w1 and m_p come from the lookup and overwrite the M 16 set above. A
            // width missing from the table gives the M 12 fallback values.
            bool bExtraRow = LookupBoltSize(tw, out m_bout, out m_w, out m_w1, out m_p);
            if (m_prof.m_shape == 6) m_w = tw / 2; // speciaal geval t.b.v. aansluiten zaadjes op balken

            // m_e1 and m_p2 are still 0 here, so ComputeBoltLayout raises them to their minima.
            // m_e1 is then set to the minimum explicitly, and e2 is set to the same value.
            ComputeBoltLayout();
            m_e1 = m_e1_min;


            m_e2 = m_e1_min;

        }
        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            info.AddValue("m_type_verbinding", (int)m_type_verbinding);
            info.AddValue("Prof", m_prof);
            info.AddValue("staalkwaliteit", m_staalkwaliteit);
            info.AddValue("bDubbel", m_bDubbel);
            info.AddValue("nbout", m_nbout);
            info.AddValue("bout", m_bout);
            info.AddValue("boutkwaliteit", m_boutkwaliteit);
            info.AddValue("e1", m_e1);
            info.AddValue("e2", m_e2);
            info.AddValue("w", m_w);
            info.AddValue("w1", m_w1);
            info.AddValue("p", m_p);
            info.AddValue("p2", m_p2);
            info.AddValue("FEd", m_FEd);
            info.AddValue("lschetspl", m_lschetspl);
            info.AddValue("hschetspl", m_hschetspl);
            info.AddValue("tschetspl", m_tschetspl);
            info.AddValue("bvervormingscapaciteit", m_bvervormingscapaciteit);
            info.AddValue("eschuin", m_eschuin);
            info.AddValue("alpha", m_alpha);
            info.AddValue("a", m_a);
            info.AddValue("blasberekening", m_blasberekening);
        }

        public Module207 Clone()
        {
            Module207 output;
            // Deep copy by a binary round trip through GetObjectData and the deserializing
            // constructor. Only the serialized fields are copied. The minimum and maximum
            // distances and the hole diameter are 0 in the copy until ComputeBoltLayout runs, and
            // the calculator is created again on first use.
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter binFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();

            System.IO.Stream stream = new System.IO.MemoryStream();
            using (stream)
            {
                binFormatter.Serialize(stream, this);
                stream.Seek(0, System.IO.SeekOrigin.Begin);
                output = (Module207)(binFormatter.Deserialize(stream));
            }

            return output;
        }


        public void EnsureCalculator()
        {
            // The engine is built once, with the annex code that holds at that moment. A later
            // change of annex in the project does not reach an existing engine.
            if (m_en1993 == null)
            {
                parent = AppConstants.MainForm;
                AnnexCode annexCode = parent.Project.m_AnnexCode;
                m_en1993 = new CalcEngine(Application.StartupPath, annexCode, parent.translator, parent.Profiles);
            }
        }

        /// <summary>
        /// berekeningen boutafstanden + benodigde oppervlakte lasplaat obv EN1993-1-8 en boutmaat
        /// </summary>
        public void ComputeBoltLayout()
        {
            EnsureCalculator();

            bool readBoutMaatresult_diam = m_en1993.ReadBoltData(m_bout, out diam, out GrossArea, out TensileArea);
            
            bool readBoutMaatresult = m_en1993.ReadNutData(m_bout, out Spacing, out Height, out Height1); // Spacing = moersleutelmaat (Across Flats), Height = kopdikte


            m_dbout = diam; 

            // Hole clearance depends on bolt diameter: d = 12 gives +1 mm, 12 < d <= 22 gives +2
            // mm, and larger bolts get +3 mm. M16 gives an 18 mm hole and M24 a 27 mm hole.
            if (diam == 12)
                m_dgat = diam + 1;  // diameter van het gat
            else
                if ((diam > 12) && (diam <= 22))
                    m_dgat = diam + 2;  // diameter van het gat
                else
                    m_dgat = diam + 3;  // diameter van het gat
            

            // minimale boutafstand e1_min uit Table 3.3 EN1993-1-8
            m_e1_min = 1.2 * m_dgat;
            // Adding 2.5 before rounding to the nearest 5 rounds up, so a minimum is never under
            // the table value: for M16, d0 = 18, 1.2 x 18 = 21.6 mm becomes 25 mm. An exact
            // multiple of 5 lands on a midpoint, where Math.Round's default to-even rule decides:
            // 20 stays 20, but 25 becomes 30.
            m_e1_min = m_e2_min = Math.Round((m_e1_min + 2.5) / 5) * 5; // minimale boutafstand e2 uit Table 3.3 EN1993-1-8, afgerond op 5 mm


            m_p1_min = 2.2 * m_dgat; // minimale boutafstand p1 uit Table 3.3 EN1993-1-8
            m_p1_min = Math.Round((m_p1_min + 2.5) / 5) * 5; // beperkt tot 5de mm
            m_p2_min = 2.4 * m_dgat; // minimale boutafstand p2=p2,0 uit Table 3.3 EN1993-1-8

            m_p2_min = Math.Round((m_p2_min + 2.5) / 5) * 5; // afgerond op 5 mm

            // maximale boutafstand p1 uit Table 3.3 EN1993-1-8
            double t1_k2 = 14.0;
            // The governing thickness is the thinner of the profile flange and the plate. It must
            // be set before the call, since both maxima follow from it.
            double toep_t1 = Math.Min(m_prof.m_tf1, m_tschetspl); // de dikte van de plaat waaraan de boutlijn verbonden is: dat kan de gordel zijn of de lasplaat als we aan een schot verbinden
            m_p1_max = Math.Min(t1_k2 * toep_t1, 200.0);
            // Subtracting 1 before rounding turns this into rounding down to a 5 mm step, so the
            // maximum is never exceeded: t = 8 mm gives 14 x 8 = 112, stored as 110 mm. The 200 mm
            // cap stays 200.
            m_p1_max = Math.Round((m_p1_max + 2.5) / 5 - 1) * 5; // beperkt tot 5de mm
            m_p2_max = m_p1_max; // maximale boutafstand p2=p2,0 uit Table 3.3 EN1993-1-8

            m_e1 = Math.Max(m_e1_min, m_e1); // boutafstand e1 gaat niet voorbij minimum

            // Each spacing is raised to its minimum first and then cut to its maximum. If a thin
            // plate makes the maximum smaller than the minimum, the maximum wins. Only e1, p and
            // p2 are clamped here.
            m_p = Math.Max(m_p1_min, m_p); // boutafstand p1 gaat niet voorbij minimum 
            m_p = Math.Min(m_p1_max, m_p); // boutafstand p1 gaat niet voorbij maximum
            m_p2 = Math.Max(m_p2_min, m_p2); // boutafstand p2 gaat niet voorbij minimum 
            m_p2 = Math.Min(m_p2_max, m_p2); // boutafstand p2 gaat niet voorbij maximum 



        }

        /// <summary>
        /// Only exact matches of the listed widths give true. Any other width, 85 for example,
        /// returns false together with the M 12 defaults set first. w1 is non-zero only for widths
        /// from 110 upward.
        /// </summary>
        public bool LookupBoltSize(double width, out string bolt, out double w, out double w1, out double p)
        {
            bool bBoutmaatGevonden = false;
            bolt = "M 12";
            w = 22;
            w1 = 0;
            p = 40;
            if (width == 40) // M12
            {
                bolt = "M 12";
                w = 22;
                w1 = 0;
                p = 40;
                bBoutmaatGevonden = true;
            }
            else if (width == 45)
            {
                bolt = "M 12";
                w = 25;
                w1 = 0;
                p = 40;
                bBoutmaatGevonden = true;
            }
            else if (width == 50)
            {
                bolt = "M 16";
                w = 28;
                w1 = 0;
                p = 55;
                bBoutmaatGevonden = true;
            }
            else if (width == 55)
            {
                bolt = "M 16";
                w = 30;
                w1 = 0;
                p = 55;
                bBoutmaatGevonden = true;
            }
            else if (width == 60)
            {
                bolt = "M 16";
                w = 30;
                w1 = 0;
                p = 55;
                bBoutmaatGevonden = true;
            }
            else if (width == 65)
            {
                bolt = "M 20";
                w = 32.5;
                w1 = 0;
                p = 70;
                bBoutmaatGevonden = true;
            }
            else if (width == 70)
            {
                bolt = "M 20";
                w = 35;
                w1 = 0;
                p = 70;
                bBoutmaatGevonden = true;
            }
            else if (width == 75)
            {
                bolt = "M 20";
                w = 37.5;
                w1 = 0;
                p = 70;
                bBoutmaatGevonden = true;
            }
            else if (width == 80)
            {
                bolt = "M 20";
                w = 40;
                w1 = 0;
                p = 70;
                bBoutmaatGevonden = true;
            }
            else if (width == 90)
            {
                bolt = "M 20";
                w = 45;
                w1 = 0;
                p = 70;
                bBoutmaatGevonden = true;
            }
            else if (width == 100d)
            {
                bolt = "M 24";
                w = 55;
                w1 = 0;
                p = 80;
                bBoutmaatGevonden = true;
            }
            else if (width == 110)
            {
                bolt = "M 24";
                w = 50;
                w1 = 70;
                p = 80;
                bBoutmaatGevonden = true;
            }
            else if (width == 120)
            {
                bolt = "M 24";
                w = 50;
                w1 = 80;
                p = 80;
                bBoutmaatGevonden = true;
            }
            else if (width == 130)
            {
                bolt = "M 24";
                w = 50;
                w1 = 90;
                p = 80;
                bBoutmaatGevonden = true;
            }
            else if (width == 140)
            {
                bolt = "M 24";
                w = 55;
                w1 = 100;
                p = 80;
                bBoutmaatGevonden = true;
            }
            else if (width == 150)
            {
                bolt = "M 24";
                w = 55;
                w1 = 110;
                p = 80;
                bBoutmaatGevonden = true;
            }
            else if (width == 160)
            {
                bolt = "M 24";
                w = 60;
                w1 = 115;
                p = 80;
                bBoutmaatGevonden = true;
            }
            else if (width == 180)
            {
                bolt = "M 24";
                w = 60;
                w1 = 115;
                p = 80;
                bBoutmaatGevonden = true;
            }
            else if (width == 200)
            {
                bolt = "M 24";
                w = 65;
                w1 = 150;
                p = 80;
                bBoutmaatGevonden = true;
            }

            return bBoutmaatGevonden;
        }

        public void AppendResults(bool detailed)
        {

            // Moves every pending check into Res and then clears the engine's list, so calling
            // this again does not repeat the entries. Checks of the user-text-only kind get no
            // heading. A check enters Warnings only when its unity check is above 0.
            int ib = 0;
            while (ib < m_en1993.Checks.Count())
            {
                List<CalcResult> results;

                if (m_en1993.Checks[ib].m_art != CalcResult.Soort.uitsluitend_gebruikerstekst)
                {
                    string coderitle = string.Format("\r\n[left][b]{0}[/b]", AppConstants.MainForm.GetDisplayName(m_en1993.Checks[ib].m_art).Replace("<","&amp;lt;"));
                    Res.Messages.Add(new NamedKind(""));
                    Res.Messages.Add(new NamedKind(coderitle));
                    Res.Messages.Add(new NamedKind(""));
                }
                results = (detailed) ? m_en1993.Checks[ib].m_stresult : m_en1993.Checks[ib].m_sresult;
                for (int ir = 0; ir < results.Count(); ir++)
                {
                    string r = results[ir].m_msg;
                    ResultInfo info = (ResultInfo)results[ir].m_info;
                    Res.Messages.Add(new NamedKind(r, info));
                }
                if (m_en1993.Checks[ib].m_uc > 0)
                {
                    NamedValue r = new NamedValue(m_en1993.Checks[ib].m_msg, m_en1993.Checks[ib].m_uc, (ResultInfo)m_en1993.Checks[ib].m_info);
                    Res.Warnings.Add(r);
                }
                ib++;
            }

            m_en1993.ClearChecks();
        }

        /// <summary>
        /// berekeningen unity checks obv toetsingsrapporten sterkte plaat, lassen, boutenverbinding 
        /// </summary>
        public void Calculate()
        {

            if (Res == null) return;
            parent = AppConstants.MainForm;
            
            language = parent.translator;
            Res.Warnings.Clear();
            Res.Notes.Clear();
            Res.Messages.Clear();
            // Results are cleared before this test, so any other shape ends with empty results.
            if (!((m_prof.m_shape == 8) || (m_prof.m_shape == 6))) return; // alleen vanbelang voor zaadjes

            string g = "Boutverbinding ";

            EN1993_CalcCheck cin = new EN1993_CalcCheck();


            bOutput_Detailed_Results = AppConstants.MainForm.OptionCheckItem.Checked;


            EnsureCalculator();
            m_en1993.SetSteelGrade(g, m_staalkwaliteit);
            ComputeBoltLayout();  // leest boutmaatgegevens in uit EN1993 ingebouwde boutenversietabel
            m_en1993.BoltSize = m_bout;
            m_en1993.BoltGrade = m_boutkwaliteit;
            m_en1993.ShearPlane = CalcEngine.ShearPlaneKind.Threaded;
            m_en1993.E1 = m_e1;
            m_en1993.E2 = m_w;
            m_en1993.P1 = m_p;

            // Only a double row uses the entered p2. A single row always passes 200 mm.
            if (m_type_verbinding == ConnectionType.SingleRow)
            {
                m_en1993.P2 = 200;
            }
            else
            {
                m_en1993.P2 = m_p2;
            }
            string s;
            // A double member counts twice in every bolt, net-section and gross-section
            // resistance.
            int nd = (m_bDubbel) ? 2 : 1;
            double N = m_en1993.ComputeBoltResistance(cin);
            double NRd1 = nd * N;
            
            bool blijfbalkH = false;
            if (m_prof.m_shape == 6 && m_type_verbinding == ConnectionType.DoubleRow)
            {
                blijfbalkH = true;
            }
            double NnetRd;
            // For shape 6 with a double row the bolt-row resistance is doubled, and two holes are
            // deducted from the gross area below.
            if (blijfbalkH)
                NnetRd = 2 * nd * m_nbout * N;
            else
                NnetRd = nd * m_nbout * N;
            
            bool b_boutgat = true;

            double AnetRd = 0;
            // Start values that the first bearing result always replaces: Anetcalc1 becomes the
            // minimum and Anetcalc2 the maximum of the edge and inner values.
            double Anetcalc1 = 1e10;
            double Anetcalc2 = -1e10;
            double Anetcalc11 = 0;
            double Anetcalc22 = 0;
            // Bearing thickness is the thinner of the plate and the flange, with the flange
            // doubled for a double member. It has to be set before both bearing calls.
            if (m_bDubbel)
                m_en1993.PlateThickness = Math.Min(m_tschetspl, 2*m_prof.m_tf1);
            else
                m_en1993.PlateThickness = Math.Min(m_tschetspl, m_prof.m_tf1);
            
            m_en1993.BoltPlacement = CalcEngine.BoltPlacementKind.EdgeRow; // zie figuur 6.2
            Anetcalc11 = m_en1993.ComputeBearingResistance(cin);
            Anetcalc1 = Math.Min(Anetcalc1, Anetcalc11);
            Anetcalc2 = Math.Max(Anetcalc2, Anetcalc11);  
            
            // An inner-row bearing value exists only when there are at least two bolts. With a
            // single bolt, only the edge value is used.
            if (m_nbout > 1)
            {
                m_en1993.BoltPlacement = CalcEngine.BoltPlacementKind.InnerRow; // zie figuur 6.3
                Anetcalc22 = m_en1993.ComputeBearingResistance(cin); 
                Anetcalc1 = Math.Min(Anetcalc1, Anetcalc22);
                Anetcalc2 = Math.Max(Anetcalc2, Anetcalc22);
            }

            m_en1993.Checks.Add(cin);


            cin = new EN1993_CalcCheck();

            CheckStatus sym;
            string ptxt = "";
            
            cin.AddLine("7.Toetsing lasplaat" + AppConstants.MainForm.translator.GetString(5507));
            // The force is raised by 10% for shape 8 only: 40 kN becomes 44 kN.
            double ganals = (m_prof.m_shape == 8) ? 1.1 : 1;

            double Ned = ganals * m_FEd;
            s = string.Format("Ten gevolge van exentriciteiten en e.g. verschijningseffecten langsdruk (proFEM) wordt de tak der aanwezige normaalkrachten opgedreven met een correctiefactor:" +
                "\t\t\t\tδ = DShape-factor x Ntak = {0:F0} x {1:F0}kN{2,11}]", ganals,  m_FEd, Ned);
            cin.AddLine(s);

            // If the resistance of one bolt, doubled for a double member, is below the larger
            // bearing value, the smallest per-hole value is applied to every hole. Otherwise the
            // edge hole and the inner holes are summed.
            if (NRd1 < Anetcalc2) b_boutgat = false;
            if (!blijfbalkH)
            {
                if (!b_boutgat || m_nbout == 1) // de most simple case
                {
                    AnetRd = m_nbout * Anetcalc1;
                    s = string.Format("Aantal nominaal benodigde boutgaten n = {0} => Die kracht Nn = {0}*A = {0}*{1:F0}mm² =  {2:F0}kN wordt bepalend voor de lasplaatsterkte," + 
                        " dus NnetRd(={0}*A) = {2:F0}kN, verondersteld zonder te toetsen of die lasplaatnetto doorsnede effectief gebruikt wordt.", m_nbout, Anetcalc1 / 1e3, AnetRd / 1e3);    
                }
                else
                {
                    // One edge hole plus n - 1 inner holes. With n = 3, an edge value of 50 kN and
                    // an inner value of 60 kN this gives 50 + 2 x 60 = 170 kN.
                    AnetRd = Anetcalc11 + (m_nbout - 1) * Anetcalc22;
                    s = string.Format("De lasplaatdoorsnede A1(A via gat) = {0:F0}mm² dan A2(A via holte) = {0:F0}(={1}-1)*{2:F0} mm² dus NnetRd = A1+A2=A1 = {3:F0}kN en " +
                        "Wn(t,net) = min(A1,A2) = {2:F0} mm² dus NnetRd = Wn(t,net) = {3:F0}kN. Door ter hoogte van iedere boutlijn de lasplaatnetto doorsnede effectief te controleren wordt " +
                        "de definitie van netto lasplaat doorsnede kondigheid als minimum A1 en A2.", Anetcalc11 / 1e3, m_nbout - 1, Anetcalc22 / 1e3, AnetRd / 1e3);
                }
                s += string.Format("\r\nDie weerstand van NnetRd = {0:F0}kN wordt vergeleken met de weerstand van de rij gaten in bezwijken NnetRd,1 = {1:F0}x{2:F0}kN  = {3:F0}kN.",
                       m_nbout, nd, N / 1e3, NnetRd / 1e3);
            }
            else
            {
                if (!b_boutgat || m_nbout == 1)
                {
                    AnetRd = 2 * m_nbout * Anetcalc1;
                    s = string.Format("Aantal boutgaten per flens n = {0} => NnetRd = 2*{0}*{1:F0}kN = {2:F0}kN", m_nbout, Anetcalc1 / 1e3, AnetRd / 1e3);
                }
                else
                {
                    AnetRd = 2 * (Anetcalc11 + (m_nbout - 1) * Anetcalc22);
                    s = string.Format("De lasplaatdoorsnede per flens A1 = {0:F0}kN en A2 = {1}*{2:F0}kN dus NnetRd = 2*(A1+A2) = {3:F0}kN", Anetcalc11 / 1e3, m_nbout - 1, Anetcalc22 / 1e3, AnetRd / 1e3);
                }
                s += string.Format("\r\nDie weerstand wordt vergeleken met de weerstand van de rij gaten in beide flenzen NnetRd,1 = 2x{0}x{1}x{2:F0}kN  = {3:F0}kN.",
                       m_nbout, nd, N / 1e3, NnetRd / 1e3);
            }
            cin.AddLine(s);
            double NnetRd2 = Math.Min(NnetRd, AnetRd);
            s = string.Format("De weerstand NnetRd van de rij werd minimum {0:F0}/{1:F0} = {2:F0}kN", AnetRd / 1e3, NnetRd / 1e3, NnetRd2 / 1e3);   
            cin.AddLine(s);

   
            // When the force is zero, the unity check keeps this small positive value. Because it
            // is above zero, AppendResults still lists the check under Warnings.
            double et_uc = 0.0001;
            if (System.Math.Abs(Ned) > 0)
            {
                // Resistances are in N and forces in kN, hence the division by 1e3. With Ned = 1.1
                // x 40 = 44 kN and NnetRd2 = 88000 N, the check is 44 / 88 = 0.5.
                et_uc = System.Math.Abs(Ned) / (NnetRd2 / 1e3);
                ptxt = string.Format("Vereiste; Ned = {0:f0}kN", Ned); 
                ptxt = ptxt + string.Format("\r\nvergeleken met; NnetRd2 = {0}{1:f0}kN\r\n=> Unity check [REQ/CONTROL] = {3:0%} {2}",
                    et_uc > 1 ? "{{\\color{red " : "", NnetRd2 / 1000.0, et_uc > 1 ? parent.translator.GetString(5103) : "", et_uc);

                // A unity check of exactly 1 falls into the Exceeded branch.
                if (et_uc < 1)
                {
                    s = string.Format("1. Vereiste: {0:F0}kN  Controle: NnetRd2 = {1:F0}kN  UC = {2:p0} <= 100% {3}",
                        Ned, NnetRd2 / 1e3, et_uc,
                        m_en1993.Translator.GetString(4505)); 

                    sym = CheckStatus.Ok;
                }
                else
                {
                    s = string.Format("2. ERROR Vereiste: {0:F0}kN  Controle: NnetRd2 = {1:F0}kN  UC = {2:p0} > 100% {3}", 
                        Ned, NnetRd2 / 1e3, et_uc,
                        m_en1993.Translator.GetString(4506)); 
                    
                    sym = CheckStatus.Exceeded;
                }
            }
            else
            {
                ptxt = s = string.Format("Weerstand NnetRd2 = {0:f0}kN", NnetRd2 / 1e3); 
                sym = CheckStatus.Ok;
            }

            cin.m_uc = et_uc;

            cin.m_msg = string.Format("{0}{1}", ptxt, "");
            cin.m_info = sym;
            cin.AddLine(s, sym);

            // eind op zelfde plaats als begin formule => lege lijn
            cin.AddLine("");

            

            int ig = ((m_prof.m_shape == 8) ? 5508 : 5509);
            s = string.Format(" {0} - {1} - {2}", AppConstants.MainForm.translator.GetString(ig), 
                AppConstants.MainForm.translator.GetString( ((m_bDubbel) ? 5511 : 5510) ), m_prof.m_desc);
            cin.AddLine(s);
            double Ti = nd * m_prof.A * m_en1993.Fy / m_en1993.GammaM0;
            
            double profTf = m_prof.m_tf1;
            double Anet_glv = 0;
            if (blijfbalkH)
            {
                // Area minus one hole per flange, or two for shape 6 with a double row. With A =
                // 2000, d0 = 18 and tf = 10 this gives 2000 - 180 = 1820, doubled to 3640 for a
                // double member.
                Anet_glv = nd * (m_prof.A - 2 * m_dgat * profTf);
            }
            else
            {
                Anet_glv = nd * (m_prof.A - m_dgat * profTf);  // oppervlakte profiel min boutgat
            }

            
            if (m_bDubbel)
                s = string.Format("Oppervlakte (2 x A) profieltak: Npl,Rd = 2 x {0:F2} x {1:F0} / {2:F2} = {3:F2}kN", m_prof.A, m_en1993.Fy, m_en1993.GammaM0, Ti / 1000d);
            else
                s = string.Format("Oppervlakte (1 x A) profieltak: Npl,Rd = {0:F2} x {1:F0} / {2:F2} = {3:F2}kN", m_prof.A, m_en1993.Fy, m_en1993.GammaM0, Ti / 1000d);
            cin.AddLine(s);
            
            if (!blijfbalkH)
            {
                if (m_nbout > 1)
                {
                    if (m_bDubbel)
                        s = string.Format("AShapeglv = 2 x ({0:F2} - d0 x tf) = 2 x ({0:F2} - {1:F0} x {2:F2}) = {3:F2}", m_prof.A, m_dgat, profTf, Anet_glv);
                    else
                        s = string.Format("AShapeglv = {0:F2} - (d0 x tf) = {0:F2} - ({1:F0} x {2:F2}) = {3:F2}", m_prof.A, m_dgat, profTf, Anet_glv);

                    cin.AddLine(s);
                }
            }
            else
            {
                if (m_nbout > 1)
                {
                    if (m_bDubbel)
                        s = string.Format("AShapeglv = 2 x ({0:F2} - 2 x d0 x tf) = 2 x ({0:F2} - 2 x {1:F0} x {2:F2}) = {3:F2}", m_prof.A, m_dgat, profTf, Anet_glv);
                    else
                        s = string.Format("AShapeglv = {0:F2} - 2 x (d0 x tf) = {0:F2} - 2 x ({1:F0} x {2:F2}) = {3:F2}", m_prof.A, m_dgat, profTf, Anet_glv);
                    cin.AddLine(s);
                }

            }
            
            
            double NnRd1 = Ti;
            if (m_prof.m_shape == 8)
            {
                m_en1993.PlateThickness = profTf;
                double NnRd0 = 0;
                // A single bolt uses the engine with one hole and no net area, scaled by nd.
                // Otherwise the net area from above is passed in. Either result is capped at the
                // gross yield resistance Ti.
                if (m_nbout == 1)
                {
                    NnRd0 = nd * m_en1993.ComputeNetSectionResistance(cin, 1 , 0);
                }
                else
                {
                    NnRd0 = m_en1993.ComputeNetSectionResistance(cin, m_nbout, Anet_glv);
                }
                NnRd1 = Math.Min(NnRd0, Ti) ;
            }

            else
            {
                // Outside shape 8 the net section is taken as 0.9 x Anet x fu / γM2 and then
                // capped at Ti. The deformation-capacity option only changes the status shown, not
                // the value used.
                NnRd1 = 0.9 * Anet_glv * m_en1993.Fu / m_en1993.GammaM2;
                s = string.Format("Vloeilijn/Haringbeen Rd = 0.9 x {0:F2}cm² x fy(KL) / Gamma0 = 0.9 x {0:F2} x {1:F0} / {2:F1} = {3:F2}kN", Anet_glv, m_en1993.Fu, m_en1993.GammaM2, NnRd1 / 1000);
                if (m_bvervormingscapaciteit)
                {
                    if (NnRd1 > Ti)
                    {
                        s = s + string.Format("=>{0} Etotaal = efectief (reductiefactor Ted) +  excentriciteit e0", m_en1993.Translator.GetString(4505));
                        cin.AddLine(s, CheckStatus.Ok);
                    }
                    else
                    {
                        s = s + string.Format("=>{0} Etotaal = efectief (reductiefactor Ted) +  excentriciteit e0", m_en1993.Translator.GetString(4506));
                        cin.AddLine(s, CheckStatus.Exceeded);
                    }
                }
                else
                {
                    s = s + string.Format("\r\nEtotaal = efectief (zie deel 3.8.1) + reductiefactor Ted + excentriciteit e0");
                    cin.AddLine(s);
                }
                NnRd1 = Math.Min(Ti, NnRd1);
            }
            m_en1993.Checks.Add(cin);


            cin = new EN1993_CalcCheck();
            
            if (System.Math.Abs(m_FEd) > 0)
            {

                et_uc = System.Math.Abs(m_FEd) / (NnRd1 / 1e3);
                ptxt = string.Format("Vereiste; FEd = {0:f0}kN", m_FEd);
                ptxt = ptxt + string.Format("\r\nvergeleken met; NnRd1 = {0}{1:f0}kN\r\n=> Unity check[REQ/CONTROL] = {3:0%} {2}",
                    et_uc > 1 ? "{{\\color{red " : "", NnRd1 / 1000.0, et_uc > 1 ? parent.translator.GetString(5103) : "", et_uc);

                if (et_uc < 1)
                {
                    s = string.Format("3. Vereiste: {0:F0}kN  Controle: NnRd1 = {1:F0}kN  UC = {2:p0} <= 100% {3}",
                    m_FEd, NnRd1 / 1e3, et_uc,
                    m_en1993.Translator.GetString(4505));

                    sym = CheckStatus.Ok;
                }
                else
                {
                    s = string.Format("4. ERROR Vereiste: {0:F0}kN  Controle: NnRd1 = {1:F0}kN  UC = {2:p0} > 100% {3}", 
                        m_FEd, NnRd1 / 1e3, et_uc,
                        m_en1993.Translator.GetString(4506)); 
                    
                    sym = CheckStatus.Exceeded;
                }
            }
            else
            {
                ptxt = s = string.Format("Weerstand NnRd1 = {0:f0}kN", NnRd1 / 1e3);
                sym = CheckStatus.Ok;
            }

            cin.m_uc = et_uc;
            cin.m_msg = string.Format("{0}{1}", ptxt, "");
            cin.m_info = sym;
            cin.AddLine(s, sym);
            cin.AddLine("");

            m_en1993.Checks.Add(cin);
            if (m_blasberekening)
            {
                if (System.Math.Abs(Ned) > 0)
                {
                    cin.AddLine("7.Toetsing lasplaat" + AppConstants.MainForm.translator.GetString(5506));

                    // Alpha is in degrees. With FEd = 40 kN and alpha = 35° this gives NEd1 = 32.8
                    // kN and NEd2 = 22.9 kN. The weld forces use m_FEd, without the factor applied
                    // to Ned.
                    double NEd1 = m_FEd * System.Math.Cos(m_alpha * System.Math.PI / 180);
                    double NEd2 = m_FEd * System.Math.Sin(m_alpha * System.Math.PI / 180);
                    s = string.Format("De schoor heeft een hoek alfa = {0:F0}° met de ligger => NEd1 = FEd x cos alfa =  FEd x cos {0:F0}° = {1:F0}kN", m_alpha, NEd1);
                    s = s + string.Format("\r\nDe schoor heeft een hoek alfa = {0:F0}° met de kolom => NEd2 = FEd x sin alfa =  FEd x sin {0:F0}° = {1:F0}kN", m_alpha, NEd2);
                    cin.AddLine(s);

                    
                    double a = m_a; // dikte hoeklasnaden
                    double lbrutto = m_lschetspl - 2*a; // rekenkundige lengte
                    double hbrutto = m_hschetspl-2*a; // rekenkundige hoogte
                    double NEd;
                    double breedte;
                    
                    // The side with the higher stress per unit of weld length governs. Equal
                    // stresses select the height side.
                    if ((NEd1 / (2 * a * lbrutto)) > (NEd2 / (2 * a * hbrutto)))
                    {
                        breedte = m_lschetspl;
                        NEd = NEd1;
                    }
                    else
                    {
                        breedte = m_hschetspl;
                        NEd = NEd2;
                    }
                    double l = breedte - 2*a;
                    s = string.Format("De zwaarste belaste las is aan de {0}mm tekening kant. Er wordt vanuit gegaan dat de lasresultante volledig mee tekenen (breedte= {0}mm) en "+
                        "langsweg lasdiktes uitspel (a = {1}mm) => lengte = {0} - 2*{1} = {2}mm", breedte, a, l);
                    cin.AddLine(s);
                    
                    

                    List<double> sig_wz = new List<double>();
                    // The stress check runs only when the effective weld length exceeds both 30 mm
                    // and 6a. A shorter weld produces no weld check and no message.
                    if ((l > 30) && (l > 6 * a))
                    {

                        double sig_wp;
                        double sig_wp2;
                        

                        if (System.Math.Abs(NEd) > 0)
                        {
                            // The factor 1000 converts kN to N, and the 2 counts one weld on each
                            // side of the plate. With NEd = 32.8 kN, a = 5 and l = 170 - 10 = 160
                            // mm this gives 20.5 N/mm².
                            double sig = NEd * 1000 / (2 * a * l);
                            sig_wz.Add(sig);
                            s = string.Format("Lasspanning {0} = NEd x 1000 / (2 x a x l) = {1:F0} x 1000 / (2 x {2:F0} x {3:F0}) = {4:F0} N/mm²", 
                                evenwijdig_symbol.ToString(), NEd, a, l, sig);
                            cin.AddLine(s);
                        }
                        sig_wp = 0;
                        sig_wp2 = 0;

                        double R1 = 0;
                        foreach (double d in sig_wz) R1 += d;

                        if (sig_wz.Count > 1)
                        {
                            s = string.Format("Totaal {0} = ", evenwijdig_symbol.ToString());
                            for (int i = 0; i < sig_wz.Count; i++)
                            {
                                s = s + string.Format("{0:F0}", sig_wz[i]);
                                if (i == (sig_wz.Count-1)) s = s + "kN";
                                else s = s + " + ";
                            }
                            s = s + string.Format(" => FtEd = {0:F0}", R1);
                            cin.AddLine(s);
                        }
                        // The weld check in the engine runs only when some stress is positive.
                        if (sig_wp > 0 || sig_wp2 > 0 || R1 > 0)
                        {
                            m_en1993.WeldStressX = sig_wp;
                            m_en1993.WeldStressY = sig_wp2;
                            m_en1993.WeldStressSum = R1;
                            m_en1993.CheckWelds();
                        }
                    }
                }
            }

            // Hands all checks collected above over to Res and empties the engine's list.
            AppendResults(bOutput_Detailed_Results);
        }

        
    }
    
}
