/*
 * Binds the beam-connection panel to a Module210 taken from the focused tree node. The module has
 * a right and a left beam (m_ligger_rechts, m_ligger_links), and each beam carries its own bolt
 * row count and bolt text. LoadModule fills the editors while isInitializing is up, and SaveModule
 * writes them back and marks the project modified. OnSettingsChanged and AfterChange then lay the
 * beams out again and recalculate through MainForm before Canvas2 repaints. When
 * m_bLiggersSymmetrisch is set, the left beam is replaced by a deep copy of the right one and the
 * left editors are disabled.
 */
using System;
using System.Drawing;
using GalveZo;

namespace ConcreteDesign
{
    /// <summary>
    /// The controls InitializeComponent (BeamDiagramControl.Layout.cs) creates, the drawing state of
    /// DrawConnection, and the joining of the panel to the module (Module210) and to MainForm.
    /// </summary>
    public partial class BeamDiagramControl : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// The drawing (DrawConnection) marks its labels and dimensions with the handle names on
        /// the left; ApplyEditCommand edits them under the names on the right.
        /// </summary>
        private static readonly System.Collections.Generic.Dictionary<DragHandle, DragHandle> editHandles = new System.Collections.Generic.Dictionary<DragHandle, DragHandle>
        {
            { DragHandle.MainProfileLabel, DragHandle.Profiel },
            { DragHandle.RightPlateWidth, DragHandle.BPlaatRechts }, { DragHandle.LeftPlateWidth, DragHandle.BPlaatLinks },
            { DragHandle.RightPlateHeight, DragHandle.HPlaatRechts }, { DragHandle.LeftPlateHeight, DragHandle.HPlaatLinks },
            { DragHandle.RightPlateThickness, DragHandle.TPlaatRechts }, { DragHandle.LeftPlateThickness, DragHandle.TPlaatLinks },
            { DragHandle.RightGap, DragHandle.SpleetRechts }, { DragHandle.LeftGap, DragHandle.SpleetLinks },
            { DragHandle.RightProfileLabel, DragHandle.LtypeRechts }, { DragHandle.LeftProfileLabel, DragHandle.LtypeLinks },
            { DragHandle.RightWeldLabel, DragHandle.DeklaagRechts }, { DragHandle.LeftWeldLabel, DragHandle.DeklaagLinks },
            { DragHandle.RightBoltDistance, DragHandle.ShorRechts }, { DragHandle.LeftBoltDistance, DragHandle.ShorLinks },
            { DragHandle.RightTopDistance, DragHandle.UstneeRechts }, { DragHandle.LeftTopDistance, DragHandle.UstneeLinks },
            { DragHandle.RightEdgeDistance, DragHandle.Cl1Rechts }, { DragHandle.LeftEdgeDistance, DragHandle.Cl1Links },
            { DragHandle.RightSpacing1, DragHandle.Cl2Rechts }, { DragHandle.LeftSpacing1, DragHandle.Cl2Links },
            { DragHandle.RightSpacing2, DragHandle.Cl3Rechts }, { DragHandle.LeftSpacing2, DragHandle.Cl3Links },
            { DragHandle.RightSpacing3, DragHandle.Cl4Rechts }, { DragHandle.LeftSpacing3, DragHandle.Cl4Links },
            { DragHandle.RightSpacing4, DragHandle.Cl5Rechts }, { DragHandle.LeftSpacing4, DragHandle.Cl5Links },
            { DragHandle.RightSpacing5, DragHandle.Cl6Rechts }, { DragHandle.LeftSpacing5, DragHandle.Cl6Links },
            { DragHandle.RightSpacing6, DragHandle.Cl7Rechts }, { DragHandle.LeftSpacing6, DragHandle.Cl7Links },
            { DragHandle.RightSpacing7, DragHandle.Cl8Rechts }, { DragHandle.LeftSpacing7, DragHandle.Cl8Links },
            { DragHandle.RightSpacing8, DragHandle.Cl9Rechts }, { DragHandle.LeftSpacing8, DragHandle.Cl9Links },
            { DragHandle.RightSpacing9, DragHandle.Cl10Rechts }, { DragHandle.LeftSpacing9, DragHandle.Cl10Links },
            { DragHandle.RightEndDistance, DragHandle.HwGlobRechts }, { DragHandle.LeftEndDistance, DragHandle.HwGlobLinks },
            { DragHandle.RightShearForce, DragHandle.VerbBoog_Rechts }, { DragHandle.LeftShearForce, DragHandle.VerbBoog_Links },
        };

        /// <summary>The name ApplyEditCommand edits a hovered label under.</summary>
        private static DragHandle EditHandle(DragHandle hovered)
        {
            DragHandle edit;
            // For example, RightSpacing1 maps to Cl2Rechts, while a handle that is not a key, such
            // as Profiel, is returned unchanged.
            return editHandles.TryGetValue(hovered, out edit) ? edit : hovered;
        }

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Shows the calculation's omschrijving; SaveModule does not write it back.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit titleEdit;
        private DevExpress.XtraEditors.GroupControl profileGroup;
        /// <summary>
        /// Its index is m_type_dwarskrachtverbinding; viewComboBox's index is m_type_verbinding.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit themeComboBox;
        /// <summary>
        /// Bound to m_bLiggersSymmetrisch; it also decides whether the left-beam editors are
        /// enabled.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit optionCheckEdit;
        private DevExpress.XtraEditors.ComboBoxEdit sizeComboBox;
        private DevExpress.XtraEditors.LabelControl sizeLabel;
        private DevExpress.XtraEditors.LabelControl hintLabel;
        /// <summary>
        /// Right beam's bolt row count; sizeComboBox holds that beam's bolt text.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit sizeSpinEdit;
        private DevExpress.XtraEditors.ImageComboBoxEdit viewComboBox;
        private System.Windows.Forms.ImageList imageList;
        /// <summary>
        /// Left beam's bolt row count; levelComboBox holds that beam's bolt text.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit levelSpinEdit;
        private DevExpress.XtraEditors.ComboBoxEdit levelComboBox;
        private DevExpress.XtraEditors.CheckEdit showDetailsCheck;
        private DevExpress.XtraEditors.LabelControl boutQualityLabel;
        private DevExpress.XtraEditors.LabelControl steelQualityLabel;
        /// <summary>
        /// Holds m_staalkwaliteit; unitComboBox holds m_boutkwaliteit.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit typeComboBox;
        private DevExpress.XtraEditors.ComboBoxEdit unitComboBox;
        /// <summary>
        /// The drawing surface; every load, save and recalculation invalidates it.
        /// </summary>
        private System.Windows.Forms.PictureBox Canvas2;
        private System.Windows.Forms.SplitContainer mainSplit;
        private DevExpress.Utils.ToolTipController toolTipController;

        /// <summary>The connection shown.</summary>
        public Module210 Model;

        /// <summary>Keeps the tooltip items of the drawing (MainForm sets it when the panel opens).</summary>
        public bool keepTooltipItems;

        /// <summary>True while the controls are filled from the module: handlers then change nothing.</summary>
        private bool isInitializing;

        // Drawing state of DrawConnection and its helpers.
        private ChartPainter Canvas;
        private Graphics graphics;
        private DrawMode mode;
        private double scale, originX, originY, minX, maxX, minY, maxY;
        private float halfWidth, height, innerHalfWidth, innerHeight, symbolLength, totalWidth, overhang;

        public BeamDiagramControl()
        {
            // The flag is up through InitializeComponent, so events raised while initial values
            // are set make no save, recalculation or Modified mark.
            isInitializing = true;
            InitializeComponent();
            isInitializing = false;
        }

        /// <summary>MainForm's load/save call: true writes the controls into the module, false shows the module.</summary>
        public void SetEditMode(bool save)
        {
            if (save)
                SaveModule();
            else
                LoadModule();
            Canvas2.Invalidate();
        }

        // The names the panel's own code uses for the same step.
        private void isUserInput(bool save) { SetEditMode(save); }
        /// <summary>
        /// visualiseerItem only reloads the module into the controls, never saves.
        /// </summary>
        private void measureProfile(bool save) { SetEditMode(save); }
        private void visualiseerItem() { SetEditMode(false); }

        public void RefreshView() { Canvas2.Invalidate(); }
        public void Render(Berekening_Module210 calculation) { PrintProfile(calculation); }
        public void Print(Berekening_Module210 calculation) { PrintProfile(calculation); }
        /// <summary>
        /// The direct cast expects the focused node's Tag to be a Berekening_Module210.
        /// </summary>
        public void PrintForm() { PrintProfile((Berekening_Module210)AppConstants.MainForm.ProjectTree.FocusedNode.Tag); }

        private void LoadModule()
        {
            Berekening_Module210 calculation = AppConstants.MainForm.ProjectTree.FocusedNode.Tag as Berekening_Module210;
            if (calculation == null) return;
            Model = calculation.module;
            // Both beams get SetModule with the current Model on every load, before any control
            // reads them.
            Model.m_ligger_rechts.SetModule(Model);
            Model.m_ligger_links.SetModule(Model);

            isInitializing = true;
            titleEdit.Text = calculation.omschrijving;
            viewComboBox.SelectedIndex = (int)Model.m_type_verbinding;
            themeComboBox.SelectedIndex = (int)Model.m_type_dwarskrachtverbinding;
            typeComboBox.Text = Model.m_staalkwaliteit;
            unitComboBox.Text = Model.m_boutkwaliteit;
            optionCheckEdit.Checked = Model.m_bLiggersSymmetrisch;
            sizeSpinEdit.Value = Model.m_ligger_rechts.m_nboutrijen;
            sizeComboBox.Text = Model.m_ligger_rechts.m_bout;
            levelSpinEdit.Value = Model.m_ligger_links.m_nboutrijen;
            levelComboBox.Text = Model.m_ligger_links.m_bout;
            // The left editors are disabled when the beams are symmetric, because the change
            // handlers then overwrite the left beam with a copy of the right.
            levelSpinEdit.Enabled = levelComboBox.Enabled = !Model.m_bLiggersSymmetrisch;
            isInitializing = false;
        }

        private void SaveModule()
        {
            // A save before any load, or during one, does nothing, and then Modified is not set
            // either.
            if (isInitializing || Model == null) return;
            // Math.Max maps -1 (no selection) to the first enum value.
            Model.m_type_verbinding = (ConnectionType2)Math.Max(viewComboBox.SelectedIndex, 0);
            Model.m_type_dwarskrachtverbinding = (ShearConnectionType)Math.Max(themeComboBox.SelectedIndex, 0);
            Model.m_staalkwaliteit = typeComboBox.Text;
            Model.m_boutkwaliteit = unitComboBox.Text;
            Model.m_bLiggersSymmetrisch = optionCheckEdit.Checked;
            Model.m_ligger_rechts.m_nboutrijen = (int)sizeSpinEdit.Value;
            Model.m_ligger_rechts.m_bout = sizeComboBox.Text;
            Model.m_ligger_links.m_nboutrijen = (int)levelSpinEdit.Value;
            Model.m_ligger_links.m_bout = levelComboBox.Text;
            // Refreshed here too, so toggling the symmetry box takes effect without a reload.
            levelSpinEdit.Enabled = levelComboBox.Enabled = !Model.m_bLiggersSymmetrisch;
            AppConstants.MainForm.Modified = true;
        }

        /// <summary>Before a beam handler changes the module: the controls go into the module first.</summary>
        private void BeforeChange()
        {
            SaveModule();
        }

        /// <summary>After a change of both beams: their left/right copy, recalculation and redraw.</summary>
        private void AfterChange()
        {
            if (isInitializing) return;
            if (Model.m_bLiggersSymmetrisch)
            {
                // The copy replaces the left beam object, so SetModule runs on the new instance;
                // left-beam values typed while symmetric are discarded.
                Model.m_ligger_links = Model.m_ligger_rechts.DeepCopy();
                Model.m_ligger_links.SetModule(Model);
            }
            RecalculateClick(this, EventArgs.Empty);
        }

        /// <summary>Recalculates through MainForm (which renders the report) and redraws.</summary>
        private void RecalculateClick(object sender, EventArgs e)
        {
            // Recalculation is skipped during initialization, but the repaint still happens.
            if (!isInitializing) AppConstants.MainForm.Recalculate();
            Canvas2.Invalidate();
        }

        /// <summary>A connection setting changed: the module takes it, the beams lay out again.</summary>
        private void OnSettingsChanged(object sender, EventArgs e)
        {
            if (isInitializing || Model == null) return;
            SaveModule();
            // The right beam is laid out first so that a symmetric copy takes its updated
            // geometry.
            Model.m_ligger_rechts.UpdateConnectionGeometry();
            if (Model.m_bLiggersSymmetrisch)
                Model.m_ligger_links = Model.m_ligger_rechts.DeepCopy();
            // Runs whether or not the left beam was just copied, so the left beam is always
            // re-linked and laid out again before the recalculation.
            Model.m_ligger_links.SetModule(Model);
            Model.m_ligger_links.UpdateConnectionGeometry();
            RecalculateClick(sender, e);
        }
    }
}
