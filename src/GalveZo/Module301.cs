/*
 * Holds the input for a single timber member check (profile, two buckling lengths and four design
 * actions) and runs it through the calculation engine kept on the main form. A new instance builds
 * a default two-span frame with load cases and combinations. Deserialization restores the saved
 * values and frame, and falls back to those defaults when reading fails. RunCheck turns the
 * profile into section data, sets section and material on the engine and runs cross-section,
 * buckling and lateral torsional buckling checks. CollectResults then copies the engine's messages
 * and utilisations into Res and empties the engine's check list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.Serialization;
using System.Runtime.CompilerServices;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using EN1995Library;

namespace GalveZo
{
    [Serializable]
    public class Module301 : ISerializable
    {
        #region Fields
        /// <summary>
        /// Profile whose section and timber settings feed RunCheck; a negative m_A makes RunCheck
        /// return before any check is run.
        /// </summary>
        public IProfile m_prof;
        public bool bCantileverL;
        public bool bCantileverR;
        /// <summary>
        /// Buckling length passed to CheckBuckling, and as L_e to CheckLateralTorsionalBuckling
        /// together with LateralBucklingLengthZ.
        /// </summary>
        public int m_Lcry;
        public int LateralBucklingLengthZ;
        /// <summary>
        /// The four design actions are scaled in RunCheck before use: forces by 1000 and moments by
        /// 1,000,000, so 2.5 becomes 2500 and 2500000 respectively.
        /// </summary>
        public double DesignAxialForce;
        public double DesignShearForce;
        public double DesignMomentY;
        public double DesignMomentZ;
        // Names the panel uses for the members above (saved keys are unchanged).
        public int m_Lcrz { get { return LateralBucklingLengthZ; } set { LateralBucklingLengthZ = value; } }
        public double m_NEd { get { return DesignAxialForce; } set { DesignAxialForce = value; } }
        public double m_VEd { get { return DesignShearForce; } set { DesignShearForce = value; } }
        public double m_MyEd { get { return DesignMomentY; } set { DesignMomentY = value; } }
        public double m_MzEd { get { return DesignMomentZ; } set { DesignMomentZ = value; } }
        public int current_case;
        public int current_combination;
        private ConcreteDesign.MainForm parent;

        /// <summary>
        /// Spans used by BuildDefaultFrame, which appends to this list; it is not part of the
        /// serialized data.
        /// </summary>
        public List<Double> m_span = new List<Double>();
        /// <summary>
        /// Filled by CollectResults; created fresh by both constructors and never saved, so results
        /// never survive a reload.
        /// </summary>
        public ConcreteDesign.ResultSet Res;


        public IFrame2d m_frame = new IFrame2d();
        public bool bOutput_Detailed_Results = true;
        public bool bOutput_Cross_Detailed_Results = true;
        private char diam_symbol = 'Ø';
        private char half_symbol = '½';
        private char third_symbol = '⅓';
        private char eighth_symbol = '⅛';
        private char quarter_symbol = '¼';
        private char arrow_up_symbol = '▲';
        private char arrow_down_symbol = '▼';
        private char arrow_symbol = '→';

        #endregion

        #region Constructors

        /// <summary>
        /// InitDefaults reaches GetLoadFactors on MainForm.AnnexProvider, so that provider must
        /// already exist when this constructor runs.
        /// </summary>
        public Module301()
        {
            this.Res = new ConcreteDesign.ResultSet();
            m_prof = new IProfile();
            InitDefaults();
        }

        #endregion

        #region Serialization

        /// <summary>
        /// Uses the same keys GetObjectData writes; each key and type must match there or the read
        /// throws and the catch below takes over.
        /// </summary>
        public Module301(SerializationInfo info, StreamingContext ctxt)
        {
            try
            {

                DesignAxialForce = (double)info.GetValue(ConcreteDesign.StringTable.Get(227765), typeof(double));
                DesignShearForce = (double)info.GetValue(ConcreteDesign.StringTable.Get(205903), typeof(double));
                DesignMomentY = (double)info.GetValue(ConcreteDesign.StringTable.Get(359854), typeof(double));
                DesignMomentZ = (double)info.GetValue(ConcreteDesign.StringTable.Get(359867), typeof(double));
                m_Lcry = (int)info.GetValue(ConcreteDesign.StringTable.Get(368504), typeof(int));
                LateralBucklingLengthZ = (int)info.GetValue(ConcreteDesign.StringTable.Get(368517), typeof(int));
                m_prof = (IProfile)info.GetValue(ConcreteDesign.StringTable.Get(321676), typeof(IProfile));
            }
            catch
            {
                // If any of the seven reads throws, the profile is replaced and a default frame is
                // built; values read before the failing one are kept.
                m_prof = new IProfile();
                InitDefaults();
            }

            // The frame is read in its own block, so a failing frame read does not discard the
            // values already read above.
            try
            {
                m_frame = (IFrame2d)info.GetValue(ConcreteDesign.StringTable.Get(368530), typeof(IFrame2d));
            }
            catch
            {
                InitDefaults();
            }
            // Creates the annex provider and the calculation engine if they are missing, since
            // RunCheck and the default cases depend on them.
            if (ConcreteDesign.AppConstants.MainForm.AnnexProvider == null)
            {
                ConcreteDesign.AppConstants.MainForm.AnnexProvider = new ConcreteDesign.AnnexCodeProvider(null, ConcreteDesign.AppConstants.MainForm.Project.m_AnnexCode);
            }
            if (ConcreteDesign.AppConstants.MainForm.CalcEngine == null)
            {
                ConcreteDesign.AppConstants.MainForm.CalcEngine = new ConcreteDesign.En1995Model(Application.StartupPath, ConcreteDesign.AnnexCode.Category1, ConcreteDesign.AppConstants.MainForm.translator, ConcreteDesign.AppConstants.MainForm.Profiles);

            }
            Res = new ConcreteDesign.ResultSet();
        }




        #endregion

        #region Methods


        /// <summary>
        /// With spans 5000 and 1000 this gives nodes 1, 2 and 3 at x = 0, 5000 and 6000, beam 1
        /// from node 1 to 2 and beam 2 from node 2 to 3.
        /// </summary>
        private void BuildDefaultFrame()
        {
            m_span.Add(5000);
            m_span.Add(1000);

            bCantileverL = false;
            bCantileverR = true;

            int nrn = 0;
            int nrb = 0;

            double currentX = 0.0;
            INode temp = new INode();
            temp.m_nr = ++nrn;
            temp.m_x = 0.0;
            temp.m_z = 0.0;
            // Only the first node can get both restraints, and only when the left end is not a
            // cantilever; here bCantileverL is false, so node 1 gets them.
            if (!bCantileverL)
            {
                temp.m_xres = ConcreteDesign.StringTable.Get(3441);
                temp.m_zres = ConcreteDesign.StringTable.Get(3441);
            }

            m_frame.INodes.Add(temp);

            for (int i = 0; i < m_span.Count; i++)
            {
                currentX += m_span[i];
                temp = new INode();
                temp.m_nr = ++nrn;
                temp.m_x = currentX;
                temp.m_z = 0.0;
                // With bCantileverR set to true above, nodes 2 and 3 get no vertical restraint.
                if (!bCantileverR)
                {
                    temp.m_zres = ConcreteDesign.StringTable.Get(3441);
                }
                m_frame.INodes.Add(temp);

                IBeam temp2 = new IBeam();
                temp2.m_nr = ++nrb;
                temp2.m_prof = 1;
                // Node numbers start at 1 and node 1 lies at x = 0, so span i runs from node i + 1
                // to node i + 2.
                temp2.m_from = i + 1;
                temp2.m_to = i + 2;
                temp2.m_type = 1;
                m_frame.IBeam.Add(temp2);
            }

            // The beams above all set m_prof to 1; one profile is added to the frame here.
            m_frame.IProfile.Add(new IProfile());
        }

        /// <summary>
        /// Adds two load cases (only case 1 carries beam loads) and four combinations that each
        /// reference cases 1 and 2.
        /// </summary>
        private void BuildDefaultCases()
        {
            ICase lc = new ICase();
            lc.m_nr = 1;
            lc.m_desc = ConcreteDesign.StringTable.Get(362179);
            lc.m_loadtype = ConcreteDesign.LoadType2.PointLoad;
            lc.m_N = 10;
            IBeamLoad l = new IBeamLoad(1, 1, 2, 2, 100, 2300, 0, false, 0, ConcreteDesign.LoadDirection.Downward);
            lc.IBeamLoad.Add(l);
            l = new IBeamLoad(1, 2, 23, 23, 100, 2300, 0, false, 0, ConcreteDesign.LoadDirection.Downward);
            lc.IBeamLoad.Add(l);
            m_frame.ICase.Add(lc);

            lc = new ICase();
            lc.m_nr = 2;
            lc.m_desc = ConcreteDesign.StringTable.Get(363680);
            lc.m_loadtype = ConcreteDesign.LoadType2.DistributedLoad;
            m_frame.ICase.Add(lc);

            double A0;
            double A1;
            double A2;
            double A3;
            // Factors come from the project's settings through the annex provider; A0, A1 and A3
            // are used below, and A2 is not.
            ConcreteDesign.AppConstants.MainForm.AnnexProvider.GetLoadFactors(ConcreteDesign.AppConstants.MainForm.Project.m_gevolgklasse, ConcreteDesign.AppConstants.MainForm.Project.m_NEN8700, out A0, out A1, out A2, out A3);

            ICombination c = new ICombination();
            c.m_nr = 1;
            c.m_desc = ConcreteDesign.StringTable.Get(200170);
            c.m_comtype = ConcreteDesign.CombinationType.Fundamental;
            // Writes to m_cases[0] and m_cases[1] directly, so a new ICombination must already
            // hold at least two entries.
            c.m_cases[0].m_nr = 1;
            c.m_cases[0].m_loadfactor = A0;
            c.m_cases[0].m_psi = 1.0;
            c.m_cases[1].m_nr = 2;
            c.m_cases[1].m_loadfactor = A3;
            // Case 2 enters combination 1 with factor A3 and psi 0.5, while combination 2 uses A1
            // for case 1 and full psi for both cases.
            c.m_cases[1].m_psi = 0.5;
            m_frame.ICombination.Add(c);

            c = new ICombination();
            c.m_nr = 2;
            c.m_desc = ConcreteDesign.StringTable.Get(200185);
            c.m_comtype = ConcreteDesign.CombinationType.Fundamental;
            c.m_cases[0].m_nr = 1;
            c.m_cases[0].m_loadfactor = A1;
            c.m_cases[0].m_psi = 1.0;
            c.m_cases[1].m_nr = 2;
            c.m_cases[1].m_loadfactor = A3;
            c.m_cases[1].m_psi = 1.0;
            m_frame.ICombination.Add(c);

            c = new ICombination();
            c.m_nr = 3;
            c.m_desc = ConcreteDesign.StringTable.Get(200200);
            // The characteristic combination takes both cases with factor 1.0 and psi 1.0.
            c.m_comtype = ConcreteDesign.CombinationType.Characteristic;
            c.m_cases[0].m_nr = 1;
            c.m_cases[0].m_loadfactor = 1.0;
            c.m_cases[0].m_psi = 1.0;
            c.m_cases[1].m_nr = 2;
            c.m_cases[1].m_loadfactor = 1.0;
            c.m_cases[1].m_psi = 1.0;
            m_frame.ICombination.Add(c);

            c = new ICombination();
            c.m_nr = 4;
            c.m_desc = "";
            // Quasi-permanent combination: unit factors, with psi 0.6 on case 2.
            c.m_comtype = ConcreteDesign.CombinationType.QuasiPermanent;
            c.m_cases[0].m_nr = 1;
            c.m_cases[0].m_loadfactor = 1.0;
            c.m_cases[0].m_psi = 1.0;
            c.m_cases[1].m_nr = 2;
            c.m_cases[1].m_loadfactor = 1.0;
            c.m_cases[1].m_psi = 0.6;
            m_frame.ICombination.Add(c);
        }

        /// <summary>
        /// The frame is built before the cases and combinations that are added to it.
        /// </summary>
        public void InitDefaults()
        {
            BuildDefaultFrame();
            BuildDefaultCases();
        }







        /// <summary>
        /// Writes the seven values and the frame under the keys the deserializing constructor
        /// reads; spans, cantilever flags and Res are not written.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            info.AddValue(ConcreteDesign.StringTable.Get(321676), this.m_prof);
            info.AddValue(ConcreteDesign.StringTable.Get(368504), this.m_Lcry);
            info.AddValue(ConcreteDesign.StringTable.Get(368517), this.LateralBucklingLengthZ);

            info.AddValue(ConcreteDesign.StringTable.Get(227765), (double)this.DesignAxialForce);
            info.AddValue(ConcreteDesign.StringTable.Get(205903), (double)this.DesignShearForce);
            info.AddValue(ConcreteDesign.StringTable.Get(359854), (double)this.DesignMomentY);
            info.AddValue(ConcreteDesign.StringTable.Get(359867), (double)this.DesignMomentZ);
            info.AddValue(ConcreteDesign.StringTable.Get(368530), this.m_frame);


        }


        /// <summary>
        /// Copies either the stability result list (m_stresult) or the other list (m_sresult) of
        /// every engine check into Res.Messages. Each check with a positive utilisation also
        /// becomes a warning.
        /// </summary>
        private void CollectResults(bool showStabilityResults)
        {

            ConcreteDesign.En1995Model temp = ConcreteDesign.AppConstants.MainForm.CalcEngine;
            for (int i = 0; i < temp.Checks.Count; i++)
            {

                List<CalcResult> rl = (showStabilityResults ? temp.Checks[i].m_stresult : temp.Checks[i].m_sresult);
                for (int j = 0; j < rl.Count; j++)
                {
                    string a1 = rl[j].m_msg;
                    ConcreteDesign.ResultInfo a2 = (ConcreteDesign.ResultInfo)rl[j].m_info;
                    Res.Messages.Add(new ConcreteDesign.NamedKind(a1, a2));
                }
                // Checks with m_uc of zero or less add only their messages and no warning.
                if (temp.Checks[i].m_uc > 0)
                {
                    ConcreteDesign.NamedValue temp6 = new ConcreteDesign.NamedValue(temp.Checks[i].m_msg, temp.Checks[i].m_uc, (ConcreteDesign.ResultInfo)temp.Checks[i].m_info);
                    Res.Warnings.Add(temp6);
                }
            }

            // Emptying the engine's checks keeps the next RunCheck from reporting these results
            // again.
            temp.ClearChecks();


        }

        /// <summary>
        /// Does nothing when Res is null, and leaves cleared results when m_A is negative, because
        /// the lists are emptied before that test.
        /// </summary>
        public void RunCheck()
        {
            if (Res == null)
                return;
            parent = ConcreteDesign.AppConstants.MainForm;



            ConcreteDesign.En1995Model temp = ConcreteDesign.AppConstants.MainForm.CalcEngine;
            Res.Warnings.Clear();
            Res.Notes.Clear();
            Res.Messages.Clear();

            // Creates the shared engine on first use and stores it on the main form, so later
            // calls reuse it.
            if (temp == null)
            {
                temp = ConcreteDesign.AppConstants.MainForm.CalcEngine = new ConcreteDesign.En1995Model(Application.StartupPath, ConcreteDesign.AnnexCode.Category1, parent.translator, parent.Profiles);
            }
            if (m_prof.m_A < 0)
                return;
            ConcreteDesign.SectionData cse = parent.ToRecord(m_prof);
            // A timber section typed as "b x h" (custom shape) keeps b in m_b1 and h in m_tf1, as SyncModuleData parses it.
            if (cse.Shape == ConcreteDesign.SectionShape.Custom) { cse.Shape = ConcreteDesign.SectionShape.Rectangular; cse.Height = m_prof.m_tf1; }
            temp.SetSection(cse);
            // A rectangular section uses its real width and any other shape its equivalent width;
            // both are passed with the height to SetMaterial.
            double m_b = cse.Shape == ConcreteDesign.SectionShape.Rectangular ? cse.Width : cse.EquivalentWidth;
            double m_h = cse.Height;
            ConcreteDesign.En1995Model.StrengthClass strengthClass = m_prof.m_timber.m_sterkteklasse;
            ConcreteDesign.En1995Model.MaterialType materialType = m_prof.m_timber.m_materiaal_type;
            ConcreteDesign.En1995Model.LoadDuration loadDuration = m_prof.m_timber.m_belastingsduurklasse;
            ConcreteDesign.En1995Model.ClimateClass climateClass = m_prof.m_timber.m_klimaatklasse;
            bool c = temp.SetMaterial(strengthClass, materialType, climateClass, loadDuration, m_b, m_h);

            // The same scaled actions go to all three checks; the cross-section check gets the
            // shear force and both moments.
            double A_m = temp.CheckCrossSection(DesignAxialForce * 1000, 0, DesignShearForce * 1000, DesignMomentY * 1000000, DesignMomentZ * 1000000, 0);
            double A_uk = temp.CheckBuckling(DesignAxialForce * 1000, DesignMomentY * 1000000, DesignMomentZ * 1000000, m_Lcry, LateralBucklingLengthZ, 0);
            double L_e = m_Lcry;
            // The lateral torsional check runs with a simply supported member and the load at the
            // centroid, whatever the frame's supports are.
            double A_uc = temp.CheckLateralTorsionalBuckling(DesignAxialForce * 1000, DesignMomentY * 1000000, L_e, LateralBucklingLengthZ, ConcreteDesign.En1995Model.SupportType.SimplySupported, ConcreteDesign.En1995Model.LoadPosition.Centroid);

            // The option item on the main form decides whether the stability lists or the other
            // result lists are collected.
            bool showStabilityResults = ConcreteDesign.AppConstants.MainForm.OptionCheckItem.Checked;
            CollectResults(showStabilityResults);
        }


        #endregion
    }
}
