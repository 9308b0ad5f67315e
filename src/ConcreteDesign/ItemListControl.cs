#region Using directives

using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.Utils;
using DevExpress.XtraTab;

#endregion

namespace ConcreteDesign
{
    public partial class ItemListControl : XtraUserControl
    {
        public GalveZo.Module303 Module;

        bool isLoading;

        public ChartPainter Calculator;

        private DrawMode drawMode;

        private Graphics graphics;

        private double firstValue;

        private double originY;

        private IContainer components;

        public TextEdit DescriptionBox;
        private LabelControl DescriptionLabel;
        private TextEdit RoofDimensionBox;
        private LabelControl RoofDimensionLabel;
        private LabelControl DimensionCaptionLabel;
        private GroupControl GeometryGroup;
        private GroupControl LoadGroup;
        private LabelControl SnowCaptionLabel;
        private SimpleButton LoadButton;
        private LabelControl UnitLabelA;
        private LabelControl UnitLabelB;
        private TextEdit LowerLoadBox;
        private LabelControl CharacteristicLabel;
        private LabelControl DesignLoadLabel;
        private ButtonEdit ProfileEdit;
        private Label DeflectionCaption;
        private ComboBoxEdit DeflectionCombo;
        private Label DeflectionHintLabel;
        private TextEdit UpperLoadBox;
        private TextEdit PermanentLoadBox;
        private TextEdit RoofPanelLoadBox;
        private Label PanelLabel;
        private TextEdit BatteningLoadBox;
        private TextEdit TileLoadBox;
        private Label NoteLabelA;
        private Label NoteLabelB;
        private LabelControl FieldLabel1;
        private LabelControl FieldLabel2;
        private LabelControl FieldLabel3;
        private LabelControl FieldLabel4;
        private LabelControl FieldLabel5;
        private LabelControl FieldLabel6;
        private Label SpanLabel;
        private TextEdit CeilingLoadBox;
        private TextEdit SupportLengthBox;
        private LabelControl ExtraLabel1;
        private LabelControl ExtraLabel2;
        private LabelControl ExtraLabel3;
        private LabelControl ExtraLabel4;
        private TextEdit WallPlateLoadBox;
        private ComboBoxEdit WindAreaCombo;
        private LabelControl ComboCaption;
        private TextEdit WindPressureBox;
        private LabelControl ResultLabel;
        private ComboBoxEdit TerrainCombo;
        private TextEdit HeightBox;
        private LabelControl UnitLabelC;
        private LabelControl UnitLabelD;
        private LabelControl UnitLabelE;
        private SimpleButton ConfirmButton;
        private LabelControl ExtraLabel5;
        private LabelControl ExtraLabel6;
        private TextEdit SnowAreaBox;
        private LabelControl SnowAreaLabel;
        private ComboBoxEdit SnowClimateCombo;
        private LabelControl SnowClimateLabel;
        private PictureBox ProfilePicture;
        private LabelControl ProfileLabel;
        private SpinEdit RafterCountSpin;
        private XtraTabControl TabControl;
        private XtraTabPage GeometryPage;
        private XtraTabPage SnowPage;
        private XtraTabPage WindPage;
        private SplitContainer SplitPanel;
        private XtraTabPage ResultPage;
        private Label StatusLabel;
        private ToolTipController ToolTips;
        private CheckEdit CoveringCheck;
        private TextEdit CoveringModulusBox;
        private LabelControl ModulusLabel;
        private LabelControl CoveringLabel;
        private TextEdit CoveringInertiaBox;
        private LabelControl InertiaLabel;
        private LabelControl ModulusHintLabel;
        private TextEdit CoveringThicknessBox;
        private LabelControl ThicknessLabel;
        private LabelControl ThicknessHintLabel;
        private BackgroundWorker Worker;
        private GroupControl AnnexGroup;
        private SimpleButton CalculateButton;
        private ComboBoxEdit SnowZoneCombo;
        private LabelControl SnowZoneLabel;
        private TextEdit SpacingBox;
        private LabelControl SpacingLabel;
        private LabelControl SpacingHintLabel;
        private RadioGroup RoofTypeGroup;
        private CheckEdit DoubleBendCheck;
        private CheckEdit DeflectionCheck;
        private LabelControl CheckLabel;
        private TextEdit SnowLoadBox;
        private LabelControl SnowLoadLabel;
        private CheckBox SnowCheck;

        public ErrorType ErrorStyleError = ErrorType.Critical;

        public ErrorType ErrorStyleWarning = ErrorType.Warning;

        private double scale = 1;

        public bool ShowDetails = true;

        public ItemListControl()
        {
            InitializeComponent();
        }

        #region GUI events

        void OnFormActivated(object sender, EventArgs e)
        {
            // Focus is not moved while the panel is filling its controls from a node.
            if (!isLoading)
                AppConstants.Services.FocusMainForm();
        }

        /// <summary>
        /// Wijziging algemene ontwerpparameters
        /// </summary>
        public void SetCalculationEnabled(bool saved)
        {
            // A saved state only clears the results and skips reloading and recalculating.
            if (saved)
            {
                ClearResults();
                return;
            }
            // The update methods below read Module, so the reload must come first. If the focused
            // node has no tag, the reload returns early and they use whatever Module held before.
            LoadModuleFromNode();
            UpdateWindPressure();
            UpdateSnowLoad();
            UpdateCoveringInertia();
        }

        public void OnLayoutChanged()
        {
        }

        private void UpdateWindPressure()
        {
            double wind = AppConstants.Services.Calculations.GetWind(Module.m_hoogte_boven_maaiveld, (WindArea)Module.m_windgebied, (Terrain)Module.m_terrein, Module.m_T_ontwerplevensduur);
            WindPressureBox.Text = string.Format(StringTable.GetFormat(62100), wind);
        }

        private void UpdateSnowLoad()
        {
            // A computed characteristic snow load is shown only when no custom value is in use;
            // otherwise the entered value stays.
            if (!Module.UseCustomSnowLoad)
            {
                double sk = AppConstants.Services.Calculations.GetSk(Module.m_T_ontwerplevensduur, (SnowClimate)Module.m_sneeuw_klimaatgebied, Module.m_sneeuw_zone, Module.SnowAltitude);
                SnowLoadBox.Text = string.Format(StringTable.GetFormat(62100), sk);
            }
        }

        private void UpdateCoveringInertia()
        {
            if (!Module.m_bI_dakbeschot)
            {
                // Second moment of area of a rectangular strip, width 1000 times thickness cubed
                // over 12. Example: thickness 18 gives 18³ = 5832, / 12 = 486, × 1000 = 486000.
                // This runs only when m_bI_dakbeschot is false; otherwise the box keeps the user's
                // own value.
                double inertia = 1.0 / 12.0 * Math.Pow(Module.m_dikte_dakbeschot, 3) * 1000;
                CoveringInertiaBox.Text = string.Format(StringTable.GetFormat(173927), inertia);
            }
        }

        private void UpdateRoofLoads()
        {
            // The total dead load is the sum of the four component loads. It is stored on Module
            // before it is shown, so later reads see the new total.
            Module.PermanentLoad = Module.m_eg_pannen + Module.m_eg_panlat_tengel + Module.m_eg_dakplaat + Module.m_eg_plafond;
            PermanentLoadBox.Text = string.Format(StringTable.GetFormat(62100), Module.PermanentLoad);
            // Pitch in degrees from rise over run. The casts keep this a floating division even
            // for integral sizes, so Height 1 and Length 2 give atan(0.5) ≈ 26.6°, not 0°. A zero
            // Length gives 90° for a positive Height and NaN when Height is also zero.
            Module.m_dakhelling = Math.Atan(((double)Module.Height / (double)Module.Length)) * 180 / Math.PI;
            // Pitch must be stored before this call, because the imposed and concentrated loads
            // are looked up from it.
            AppConstants.Services.Calculations.GetQkAan(Module.m_dakhelling, out Module.ImposedLoad, out Module.ConcentratedLoad);
            LowerLoadBox.Text = string.Format(StringTable.GetFormat(62100), Module.ConcentratedLoad);
            UpperLoadBox.Text = string.Format(StringTable.GetFormat(62100), Module.ImposedLoad);
        }

        #endregion

        #region Treelist

        /// <summary>
        /// Reageert op gekozen daktype, past enkele GUI elementen daarop aan
        /// </summary>
        private void ApplyRoofTypeVisibility(RoofType roofType)
        {
            // In rafter count mode the count and wall plate load are shown and spacing is hidden.
            // The other mode does the reverse.
            if (roofType == RoofType.Rafter)
            {
                ProfileLabel.Visible = RafterCountSpin.Visible = true;
                SpacingHintLabel.Visible = SpacingBox.Visible = SpacingLabel.Visible = false;
                ExtraLabel3.Visible = ExtraLabel4.Visible = WallPlateLoadBox.Visible = true;
                NoteLabelB.Text = AppConstants.Services.Strings.GetText(5205);
                NoteLabelA.Text = AppConstants.Services.Strings.GetText(5206);
            }
            else
            {
                ProfileLabel.Visible = RafterCountSpin.Visible = false;
                SpacingHintLabel.Visible = SpacingBox.Visible = SpacingLabel.Visible = true;
                // The spacing controls take the screen positions of the hidden profile label and
                // count spinner.
                SpacingHintLabel.Location = ProfileLabel.Location;
                SpacingBox.Location = RafterCountSpin.Location;
                // SpacingBox must be placed first, since the label goes 5 pixels to the right of
                // its new right edge.
                SpacingLabel.Location = new Point(SpacingBox.Location.X + SpacingBox.Size.Width + 5, SpacingHintLabel.Location.Y);
                ExtraLabel3.Visible = ExtraLabel4.Visible = WallPlateLoadBox.Visible = false;

                NoteLabelB.Text = AppConstants.Services.Strings.GetText(5218);
                NoteLabelA.Text = AppConstants.Services.Strings.GetText(5219);
            }
        }

        private void LoadModuleFromNode()
        {
            // The tag must be null or a Berekening_Module303; any other type makes this cast
            // throw.
            GalveZo.Berekening_Module303 node = (GalveZo.Berekening_Module303)AppConstants.Services.TreeList.FocusedNode.Tag; //Roept het tag van de node op wat gekozen is 
            if (node == null)
            {
                return;
            }
            this.Module = node.module;
            ReadRoofType();
            // While this is true, OnFormActivated does not move focus to the main form as the
            // controls are filled. It is reset at the end of this method.
            isLoading = true;
            DescriptionBox.Text = node.omschrijving;
            // The enum value is used directly as the index, so the radio items must stay in the
            // same order as RoofType.
            RoofTypeGroup.SelectedIndex = (int)Module.m_type_dak;
            ApplyRoofTypeVisibility(Module.m_type_dak);
            ProfileEdit.Text = Module.m_prof.Description;
            RoofDimensionBox.Text = string.Format(StringTable.GetFormat(2693), Module.m_dagmaat);
            SupportLengthBox.Text = string.Format(StringTable.GetFormat(2693), Module.m_opleglengte);
            RafterCountSpin.Text = string.Format(StringTable.GetFormat(2693), Module.RafterCount);
            SpacingBox.Text = string.Format(StringTable.GetFormat(2693), Module.Spacing);
            CoveringThicknessBox.Text = string.Format(StringTable.GetFormat(2693), Module.m_dikte_dakbeschot);
            CoveringModulusBox.Text = string.Format(StringTable.GetFormat(2693), Module.m_E_dakbeschot);
            CoveringInertiaBox.Text = string.Format(StringTable.GetFormat(2693), Module.m_I_dakbeschot);
            CoveringCheck.Checked = Module.m_bI_dakbeschot;
            // The inertia box can be edited only when the user supplies their own covering
            // inertia; otherwise UpdateCoveringInertia fills it in.
            CoveringInertiaBox.ReadOnly = !CoveringCheck.Checked;

            CoveringCheck.Checked = Module.m_bI_dakbeschot;
            DeflectionCheck.Checked = Module.m_bCheckDeflection;
            // Deflection settings are enabled only while the deflection check is ticked.
            DeflectionHintLabel.Enabled = DeflectionCombo.Enabled = DeflectionCaption.Enabled = DeflectionCheck.Checked;

            // Wind area and terrain go through a service mapping to get the combo index, unlike
            // the snow combos below.
            WindAreaCombo.SelectedIndex = AppConstants.Services.Calculations.GetIndexNederlandAsWindGebied((WindArea)Module.m_windgebied);

            TerrainCombo.SelectedIndex = AppConstants.Services.Calculations.GetIndexNederlandAsTerrein((Terrain)Module.m_terrein);
            HeightBox.Text = string.Format(StringTable.GetFormat(35501), Module.m_hoogte_boven_maaiveld);

            SnowAreaBox.Text = string.Format(StringTable.GetFormat(62100), Module.SnowAltitude);
            // These stored integers are used directly as indices and must match the combo item
            // order.
            SnowClimateCombo.SelectedIndex = Module.m_sneeuw_klimaatgebied;
            SnowZoneCombo.SelectedIndex = Module.m_sneeuw_zone;
            SnowCheck.Checked = Module.UseCustomSnowLoad;
            SnowLoadBox.Text = string.Format(StringTable.GetFormat(62100), Module.SnowLoad);

            TileLoadBox.Text = string.Format(StringTable.GetFormat(2693), Module.m_eg_pannen);
            BatteningLoadBox.Text = string.Format(StringTable.GetFormat(2693), Module.m_eg_panlat_tengel);
            RoofPanelLoadBox.Text = string.Format(StringTable.GetFormat(2693), Module.m_eg_dakplaat);
            CeilingLoadBox.Text = string.Format(StringTable.GetFormat(2693), Module.m_eg_plafond);

            PermanentLoadBox.Text = string.Format(StringTable.GetFormat(2693), Module.PermanentLoad);
            WallPlateLoadBox.Text = string.Format(StringTable.GetFormat(2693), Module.m_q_muurplaat);

            LowerLoadBox.Text = string.Format(StringTable.GetFormat(62100), Module.ConcentratedLoad);
            UpperLoadBox.Text = string.Format(StringTable.GetFormat(62100), Module.ImposedLoad);
            DoubleBendCheck.Checked = Module.m_bdubbele_buiging;
            // Annex inputs are disabled when the project annex code is 0.
            if (AppConstants.Services.ProjectSettings.m_AnnexCode == 0)
                AnnexGroup.Enabled = false;
            else
                AnnexGroup.Enabled = true;
            isLoading = false;
        }

        #endregion
    }
}
