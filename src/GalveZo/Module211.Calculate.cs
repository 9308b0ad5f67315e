using System;
using System.Windows.Forms;
using ConcreteDesign;

namespace GalveZo
{
    /// <summary>
    /// Entry points of the base-plate calculation (the other parts hold the checks themselves),
    /// the plate's load-spread geometry and the one report-line adder the parts call under
    /// several names.
    /// </summary>
    public partial class Module211
    {
        /// <summary>
        /// Sets up the engines and materials, brings the derived geometry up to date, checks the
        /// model and runs the checks: pure compression (no moment) or the general case
        /// with the stress distribution, plate, anchors and shear. UC_Max is the largest unity
        /// check found.
        /// </summary>
        public void Calculate(bool detailed)
        {
            if (Res == null) Res = new ResultSet();
            Res.Warnings.Clear();
            Res.Notes.Clear();
            Res.Messages.Clear();
            bOutput_Detailed_Results = detailed;
            bOutput = true;
            UC_DrukBeton = UC_Splijten = UC_Voetplaat = UC_TrekAnker = UC_UittrekkenAnker = 0;
            UC_BetonkegelbreukAnker = UC_ZijdelingsUitbreken = UC_Afschuiving = UC_Max = 0;

            InitializeCalculation();
            UpdateAnchor();
            UpdateDerivedValues();
            if (!bCheckModel()) return;
            ComputeConcreteStrength();

            if (Math.Abs(DesignMoment) < 1.0 && AxialForce > 1.0)
            {
                CalculateCompressionJoint();
            }
            else
            {
                RunShearDesign();
                if (typespanningsverdeling != StressDistribution.Uniform)
                {
                    CalculateFlexuralCapacity();
                }
            }

            UC_Max = Math.Max(Math.Max(Math.Max(UC_DrukBeton, UC_Splijten), Math.Max(UC_Voetplaat, UC_TrekAnker)),
                Math.Max(Math.Max(UC_UittrekkenAnker, UC_BetonkegelbreukAnker), Math.Max(UC_ZijdelingsUitbreken, UC_Afschuiving)));
        }

        /// <summary>Runs the calculation again with the last detail setting.</summary>
        public void Recalculate()
        {
            Calculate(bOutput_Detailed_Results);
        }

        /// <summary>Brings the plate, edge and profile values derived from the input up to date.</summary>
        public void UpdateGeometry()
        {
            UpdateDerivedValues();
        }

        /// <summary>
        /// Reads the anchor: hole diameter d0 = d + clearance (EN 1090-2 Table 11; normal holes
        /// +1 up to M14, +2 up to M24, +3 above; oversize holes +3, +4, +6 (M24), +8 above).
        /// </summary>
        public void UpdateAnchor()
        {
            InitializeCalculation();
            double d = Code.GetNominalDiameter(Anker);
            double clearance;
            if (bNormaleGatspeling)
                clearance = (d <= 14) ? 1 : ((d <= 24) ? 2 : 3);
            else
                clearance = (d <= 14) ? 3 : ((d <= 22) ? 4 : ((d <= 24) ? 6 : 8));
            diam = d + clearance;
        }

        /// <summary>True when the column profile is found in the library (its dimensions are known).</summary>
        public bool IsValid()
        {
            UpdateDerivedValues();
            return ProfileHeight > 0 && FlangeThickness > 0;
        }

        /// <summary>
        /// Engines, texts and materials of the calculation: concrete and reinforcing steel from
        /// their grades, the plate's yield strength from its grade and thickness.
        /// </summary>
        private void InitializeCalculation()
        {
            parent = AppConstants.MainForm;
            language = parent.translator;
            if (Code == null)
            {
                Code = new CalcEngine(Application.StartupPath, parent.Project.m_AnnexCode, parent.translator, parent.Profiles);
            }
            if (ConcreteDesignCodeInstance == null)
            {
                ConcreteDesignCodeInstance = new SectionCalculator(parent.translator, parent.Project.m_AnnexCode);
            }
            UtlLibrary.Material factory = new UtlLibrary.Material();
            m_Beton = (SectionCalculator.SectionData)factory.Create(UtlLibrary.Material.MaterialType.Rolled, BetonKwaliteit, 0, parent.Project.m_AnnexCode, false);
            m_BetonStaal = (SectionCalculator.Reinforcement)factory.Create(UtlLibrary.Material.MaterialType.Welded, BetonstaalSoort, parent.Project.m_AnnexCode);
            YieldStrength = Code.GetPlateStrength(StringTable.Get(126071), m_staalsoort, PlateThickness);
        }

        /// <summary>
        /// Area the bearing load spreads to (EN 1992-1-1 6.7, EN 1993-1-8 6.2.5): the loaded
        /// area b1 x d1 (StartWidth x Depth1) grows to b2 x d2 with b2 at most 3 b1, at most
        /// b1 + h of the foundation, and within the concrete edges on each side that has one.
        /// DepthFactor = sqrt(Ac1 / Ac0) (at most 3), the joint strength
        /// fjd = βj DepthFactor fcd with βj = 2/3 and the bearing width
        /// c = t sqrt(fy / (3 fjd)) follow from it.
        /// </summary>
        private void CalculatePlateGeometry()
        {
            // Free concrete beyond the loaded area on each side: the plate's edge distance plus
            // the part of the plate outside the loaded area. A side without an edge is unlimited.
            double spreadB = double.MaxValue;
            double outsideB = Math.Max((PlateDepth - StartWidth) / 2, 0);
            if (bLinks) spreadB = Math.Min(spreadB, LeftEdgeDistance + outsideB);
            if (bRechts) spreadB = Math.Min(spreadB, RightEdgeDistance + outsideB);
            double spreadD = double.MaxValue;
            double outsideD = Math.Max((BearingLimit - Depth1) / 2, 0);
            if (bOnder) spreadD = Math.Min(spreadD, BearingEdge1 + outsideD);
            if (bBoven) spreadD = Math.Min(spreadD, BearingEdge2 + outsideD);

            EndWidth = Math.Min(Math.Min(3 * StartWidth, StartWidth + ConcreteThickness), StartWidth + 2 * spreadB);
            Depth2 = Math.Min(Math.Min(3 * Depth1, Depth1 + ConcreteThickness), Depth1 + 2 * spreadD);

            RefArea0 = StartWidth * Depth1;
            ConcreteArea = EndWidth * Depth2;
            DepthFactor = (RefArea0 > 0) ? Math.Min(Math.Sqrt(ConcreteArea / RefArea0), 3.0) : 1.0;
            BondStrength = 2.0 / 3.0 * ConcreteDesignStrength * DepthFactor;
            // Additional bearing width around the profile (EN 1993-1-8 6.2.5(4)).
            if (BondStrength > 0)
                CompressionZone = PlateThickness * Math.Sqrt(YieldStrength / (3.0 * BondStrength));
        }

        /// <summary>Adds a report line (only while bOutput is set).</summary>
        private void AddReportLine(string text, ResultInfo kind = ResultInfo.Default)
        {
            if (bOutput) Res.Messages.Add(new NamedKind(text, kind));
        }

        // The names the parts use for AddReportLine.
        private void WriteReport(string text, ResultInfo kind = ResultInfo.Default) { AddReportLine(text, kind); }
        private void AddOutput(string text, ResultInfo kind = ResultInfo.Default) { AddReportLine(text, kind); }
        private void AddToReport(string text, ResultInfo kind = ResultInfo.Default) { AddReportLine(text, kind); }
        private void Note(string text, ResultInfo kind = ResultInfo.Default) { AddReportLine(text, kind); }
        private void calcLog(string text, ResultInfo kind = ResultInfo.Default) { AddReportLine(text, kind); }
        private void AddLine(string text, ResultInfo kind = ResultInfo.Default) { AddReportLine(text, kind); }
    }
}
