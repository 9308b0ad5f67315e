using System;
using System.Runtime.Serialization;
using EN1992Library;
using ConcreteDesign;
using System.Collections.Generic;

namespace GalveZo
{
    /// <summary>
    /// Holds the profile and design forces of one section. Only the profile, the six force values
    /// and m_bMNkappa are persisted; results and check objects are rebuilt at run time.
    /// </summary>
    [Serializable()]
    public class Module101 : ISerializable
    {
        #region ============ Data

        //
        // Input and output parameters
        //
        public IProfile m_prof = null;					// The profile currently checked
        public double AxialForceEd=0.0;
        public double MomentEd = 0.0;
        public double ShearEd = 0.0;
        public double TorsionEd = 0.0;
        public double MomentK = 0.0;
        public double AxialForceK = 0.0;
        public bool m_bMNkappa = false;
        private MainForm parent = null;

		//
        // en-1992-1-1
        // 
        public SectionCalculator PrimaryEc2Check = null;
        // Names the panel uses for the members above (saved keys are unchanged).
        public double m_NEd { get { return AxialForceEd; } set { AxialForceEd = value; } }
        public double m_MEd { get { return MomentEd; } set { MomentEd = value; } }
        public double m_VEd { get { return ShearEd; } set { ShearEd = value; } }
        public double m_TEd { get { return TorsionEd; } set { TorsionEd = value; } }
        public double m_Nk { get { return AxialForceK; } set { AxialForceK = value; } }
        public double m_Mk { get { return MomentK; } set { MomentK = value; } }
        public SectionCalculator m_en1992_1_1 { get { return PrimaryEc2Check; } set { PrimaryEc2Check = value; } }

        //
        // en-1992-1-2
        // 
        public CoefficientTable SecondaryEc2Check = null;

        //
        // Object that holds all result functionality
        // 
        public ResultSet Res;

        //
        // Switches for outputting results
        //
        public bool bOutput_Detailed_Results = true;
        public bool bOutput_Cross_Detailed_Results = true;

        //
        //	The section used in check
        //
        public SectionSolver Sect = new SectionSolver();

        //    
        //	Symbols used when outputting superscripts
        //
        private char diam_symbol = (char)216;      // Ø
        //
        // most commonly used fractions
        //
        private char half_symbol = (char)189;      // ...½
        private char third_symbol = (char)8531;    // ...⅓
        private char eighth_symbol = (char)8539;   // ...⅛
        private char quarter_symbol = (char)188;   // ...¼
        //
        // Arrow up, down and to the right
        // 
        private char arrow_up_symbol = (char)9650; // ...▲
        private char arrow_down_symbol = (char)9660; // ...▼
        private char arrow_symbol = (char)8594;    // ...→

        #endregion ============ Data

        #region ============ Interface

        //
        //	Constructor
        //
        public Module101()
        {
            this.InitializeDefaults();
        }

        //
        //	Constructor (called when deserializing)
        //
        public Module101(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext ctxt)
        {
            // If any of these values cannot be read, the profile is replaced by a fresh default
            // one. Forces read before the failure keep their values and the rest stay 0.0.
            try
            {
                m_prof = (IProfile)info.GetValue(StringTable.Get(321676), typeof(IProfile));
                AxialForceEd = (double)info.GetValue(StringTable.Get(227765), typeof(double));
                MomentEd = (double)info.GetValue(StringTable.Get(368545), typeof(double));
                TorsionEd = (double)info.GetValue(StringTable.Get(205903), typeof(double));
                ShearEd = (double)info.GetValue(StringTable.Get(368556), typeof(double));
                AxialForceK = (double)info.GetValue(StringTable.Get(368567), typeof(double));
                MomentK = (double)info.GetValue(StringTable.Get(368576), typeof(double));
            }
            catch { this.InitializeDefaults(); }

            // Read on its own so that data without this entry still loads, with false as the
            // default.
            try { m_bMNkappa = (bool)info.GetValue(StringTable.Get(368585), typeof(bool)); } catch { m_bMNkappa = false; } ;

            // Results are never serialized, so a loaded object always starts with an empty
            // ResultSet.
            Res = new ResultSet();
        }

        /// <summary>
        ///	Init the object 
        /// </summary>
        public void InitializeDefaults()
        {
            Res = new ResultSet();
            m_prof = new IProfile();
            m_prof.Description = AppConstants.MainForm.translator.GetText(447);
        }

        //
        //	Required implementation of ISerializable
        //
        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext ctxt)
        {

            // The keys must match the ones read in the deserializing constructor, or values fall
            // back to defaults on load.
            info.AddValue(StringTable.Get(321676), m_prof);
            info.AddValue(StringTable.Get(227765), AxialForceEd);
            info.AddValue(StringTable.Get(368545), MomentEd);
            info.AddValue(StringTable.Get(205903), TorsionEd);
            info.AddValue(StringTable.Get(368556), ShearEd);
            info.AddValue(StringTable.Get(368567), AxialForceK);
            info.AddValue(StringTable.Get(368576), MomentK);
            info.AddValue(StringTable.Get(368585), m_bMNkappa);

        }

        //
        //	Deep quick copy of this object
        //
        public Module101 DeepCopy()
        {
            // The copy holds only serialized data: PrimaryEc2Check and SecondaryEc2Check are null
            // in it and its results are empty.
            Module101 copy = null;
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter cSer = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            using (System.IO.Stream stm = new System.IO.MemoryStream())
            {
                cSer.Serialize(stm, this);
                // The stream must be rewound before reading, or Deserialize starts at the end.
                long n = stm.Seek(0, System.IO.SeekOrigin.Begin);
                copy = (Module101)cSer.Deserialize(stm);
            }
            return copy;
        }

        //-----------------------------------------------------------------------------------------	
        //   Add to result
        private void addout(string msg, ResultInfo info)
        {
            // A message containing this text gets a blank line before it. Every message is
            // followed by a blank line.
            if (msg.Contains(StringTable.Get(796)))
                Res.Messages.Add(new NamedKind(""));

            Res.Messages.Add(new NamedKind(msg, info));
            Res.Messages.Add(new NamedKind(""));
        }
        //-----------------------------------------------------------------------------------------	
        //   Add to result
        private void addout(string msg)
        {
            if (msg.Contains(StringTable.Get(796)))
                Res.Messages.Add(new NamedKind(""));

            Res.Messages.Add(new NamedKind(msg));
            Res.Messages.Add(new NamedKind(""));
        }
        //----------------------------------------------------------------------------
        //
        //	Collect the messages and warnings of all checks
        //
        public void CollectResults(bool use_st_results)
        {
            // Both check objects must exist, so ResetCalculation has to run first.
            for (int i = 0; i < PrimaryEc2Check.Checks.Count; i++)
            {
                var check = PrimaryEc2Check.Checks[i];
                // use_st_results chooses which of the two result lists of each check is reported.
                List<CalcResult> lines = use_st_results ? check.m_stresult : check.m_sresult;

                foreach (CalcResult line in lines)
                    Res.Messages.Add(new NamedKind(line.m_msg, (ResultInfo)line.m_info));

                // Only checks with a positive m_uc become warnings.
                if (check.m_uc > 0.0)
                    Res.Warnings.Add(new NamedValue(check.m_msg, check.m_uc, (ResultInfo)check.m_info));
            }

            for (int i = 0; i < SecondaryEc2Check.Checks.Count; i++)
            {
                var check = SecondaryEc2Check.Checks[i];
                List<CalcResult> lines = use_st_results ? check.m_stresult : check.m_sresult;

                foreach (CalcResult line in lines)
                    Res.Messages.Add(new NamedKind(line.m_msg, (ResultInfo)line.m_info));

                if (check.m_uc > 0.0)
                    Res.Warnings.Add(new NamedValue(check.m_msg, check.m_uc, (ResultInfo)check.m_info));
            }

            // Clearing afterwards keeps a second call from adding the same messages again.
            PrimaryEc2Check.ClearChecks();
            SecondaryEc2Check.ClearChecks();
        }
        //----------------------------------------------------------------------------
        //
        //	Prepare a new calculation
        //
        public void ResetCalculation()
        {
            //
            //	No sense in calculating if nothing has been inserted
            // 
            if (Res == null)
                return;

			// The check objects are created once and reused on later resets.
			parent = AppConstants.MainForm;

			Res.Warnings.Clear();
            Res.Notes.Clear();
            Res.Messages.Clear();

            //
            //	If objects are not yet defined then lets define them
            //	That is the reason why we check each one individually
            //
            if (PrimaryEc2Check == null)
                PrimaryEc2Check = new SectionCalculator(parent.translator, parent.Project.m_AnnexCode);

            if (SecondaryEc2Check == null)
                SecondaryEc2Check = new CoefficientTable(parent.translator);

            // The form's section is rebuilt from m_prof on every reset.
            CopyProfileToSection();

		}
        //---------------------------------------------
        //
        //	Set the section to be used in check
        //
        public void CopyProfileToSection()
        {
            //
            //  get an easier handle to the profile (the main beam element)
            //  
            ConcreteCoverForm _prof = AppConstants.MainForm.CurrentProfile;

            _prof.displayText = m_prof.m_desc;
            _prof.SectionArea = m_prof.A;
            _prof.Weight = m_prof.G;
            _prof.Density = m_prof.m_gew;
            _prof.ElasticModulus = m_prof.E;
            _prof.Inertia = m_prof.m_I;
            _prof.TopSectionModulus = m_prof.m_Wy_el1;
            _prof.BottomSectionModulus = m_prof.m_Wy_el2;
            _prof.baseAngle = m_prof.m_angle;                                      // angle of beam element

            _prof.plotType = (SectionShape)m_prof.m_shape;               // shape
            _prof.ActiveTab = (MaterialType)m_prof.m_materialtype;             // The type of material
            _prof.SelectedProduct = m_prof.m_materialname;                        // The name of material

            _prof.ProfileHeight = m_prof.m_h;
            _prof.Width1 = m_prof.m_b1;
            _prof.Width2 = m_prof.m_b2;
            _prof.FlangeThickness1 = m_prof.m_tf1;
            _prof.FlangeThickness2 = m_prof.m_tf2;
            _prof.WebThickness = m_prof.m_tw;
            _prof.Radius1 = m_prof.m_r1;
            _prof.Radius2 = m_prof.m_r2;
            _prof.Slope = m_prof.m_slope1;

            _prof.Axis = m_prof.m_process;

            // Copies are handed over so edits in the form do not change m_prof's own concrete and
            // timber data.
            _prof.ConcreteProfile = (IProfileConcrete)m_prof.m_concrete.DeepCopy();
            _prof.TimberProfile = (IProfileTimber)m_prof.m_timber.DeepCopy();

            // The form now matches the stored profile, so it is marked unchanged.
            _prof.IsDirty = false;

            //
            //	Select from where material shall be retrieved
            //
            _prof.ActiveTab = MaterialType.MATERIAL_TYPE_CONCRETE;

            //   
            //	Pass on the section data to the section object
            //
            _prof.BuildSectionContours(0.0, 0.0, AppConstants.MainForm.Project.m_AnnexCode);

            //
            //	Get pointer to profiles concrete section's data
            //
            SectionSolver sect = _prof.TopLoads;

            //
            //	Create pointer to list used by proc. to store info abt. longitudinal reinf.
            //
            List<BarGroupEntry> grps = new List<BarGroupEntry>();

            IProfileConcrete con = m_prof.m_concrete;

            double lstren = con.m_bgldiam;
            double parsedDiam = 0.0;
            double parsedOther;

            // A diameter parsed from m_wap overrides m_bgldiam.
            if (_prof.TryParseRange(con.m_wap, out parsedDiam, out parsedOther))
                lstren = parsedDiam;

            // This writes into m_prof's own concrete data, truncated to an integer, e.g. 12.5
            // becomes 12. lstren keeps 12.5.
            con.m_bgldiam = (int)lstren;

            //
            //	Levels of the top and bottom reinforcement
            //
            double topLevel = 0.0;
            double bottomLevel = 0.0;

            // Levels are negative, measured down from the top face. With cover 30 and distribution
            // bar 8, the top level is -38. With h 500, the bottom level is -500 + 30 + 8 = -462.
            if (sect.Mode == CoverMode.Layered)
            {
                if (con.m_laag_hoofdwapening_boven == 1)
                    topLevel = -con.m_c_boven;
                else
                    topLevel = -con.m_c_boven - con.m_diameter_verdeelwapening_boven;

                if (con.m_laag_hoofdwapening_onder == 1)
                    bottomLevel = -con.m_h + con.m_c_onder;
                else
                    bottomLevel = -con.m_h + con.m_c_onder + con.m_diameter_verdeelwapening_onder;
            }
            else
            {
                // Here the bar diameter is added to the cover instead, e.g. cover 30 and diameter
                // 16 give -46.
                topLevel = -con.m_c_boven - lstren;
                bottomLevel = -con.m_h + con.m_c_onder + lstren;
            }

            grps.Add(new BarGroupEntry(con.m_wap_boven, topLevel, BarPosition.Top, BarKind.Longitudinal));
            grps.Add(new BarGroupEntry(con.m_wap_onder, bottomLevel, BarPosition.Bottom, BarKind.Longitudinal));

            List<ReinforcementBar> bars;

            //
            //	Second layer at the top
            //
            if (con.m_bwap_boven2de)
            {
                bars = _prof.ParseBarGroups(con.m_wap_boven);
                double maxTop = 0.0;
                for (int i = 0; i < bars.Count; i++)
                    maxTop = Math.Max(maxTop, bars[i].Diameter);

                // The second layer sits below the first by half its largest bar plus the spacing,
                // e.g. -38 - 20/2 - 25 = -73. If no bars parse, maxTop stays 0.
                grps.Add(new BarGroupEntry(con.m_wap_boven2de, topLevel - maxTop / 2.0 - con.m_afst_boven2de, BarPosition.Top, BarKind.Longitudinal));
            }

            //
            //	Second layer at the bottom
            //
            if (con.m_bwap_onder2de)
            {
                bars = _prof.ParseBarGroups(con.m_wap_onder);
                double maxBottom = 0.0;
                for (int i = 0; i < bars.Count; i++)
                    maxBottom = Math.Max(maxBottom, bars[i].Diameter);

                // Mirrors the top case, moving upward from the bottom level.
                grps.Add(new BarGroupEntry(con.m_wap_onder2de, bottomLevel + maxBottom / 2.0 + con.m_afst_onder2de, BarPosition.Bottom, BarKind.Longitudinal));
            }

            // The section calculator is assigned before the layers are built from grps.
            sect.SetSectionCalculator(PrimaryEc2Check);
            _prof.BuildLayers(sect, grps);

            sect = _prof.TopLoads;
            sect.SetUseMoment(false);
            // The axial force is scaled by 1000, e.g. 250 becomes 250000.
            sect.Set_N(AxialForceEd * 1000.0);

            // Switched off only for this curvature calculation and switched back on right after,
            // so later checks run with it enabled.
            PrimaryEc2Check.set_kappa_axial(false);

			double[] mnd = sect.CalculateMomentCapacities(SectionSolver.BendingDirection.Curvature_Starts_at_this_Axial_Force);

			PrimaryEc2Check.set_kappa_axial(true);
        }
        #endregion ============ Interface

    }
}
