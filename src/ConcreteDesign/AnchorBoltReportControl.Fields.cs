/*
 * Binds the anchor-plate panel's editors to a Module211 taken from the focused project-tree node.
 * LoadModule copies module values into the controls, and SaveModule copies them back and then
 * calls UpdateGeometry. OnSettingChanged and UpdateAnchorDetails chain a save, MainForm's
 * Recalculate and a repaint of previewBox. The isLoading flag is up during the constructor and
 * while LoadModule fills the controls, and SaveModule and these handlers return at once while it
 * is set, so filling the editors causes no saves. Module stays null until a focused node holds a
 * Berekening_Module211, and the save paths check for that.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using GalveZo;

namespace ConcreteDesign
{
    /// <summary>
    /// The controls InitializeComponent (AnchorBoltReportControl.Layout.cs) creates, the drawing state
    /// of DrawAnchorPlate, and the joining of the panel to the module (Module211) and MainForm.
    /// </summary>
    public partial class AnchorBoltReportControl : DevExpress.XtraEditors.XtraUserControl
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// LoadModule shows the calculation's omschrijving here, but SaveModule never writes it
        /// back.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit LabelEdit;
        private System.Windows.Forms.SplitContainer splitContainer;
        private DevExpress.XtraEditors.GroupControl positionGroup;
        /// <summary>
        /// Its selected index is the module's statisch_bepaald integer, stored as is.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit positionModeCombo;
        private DevExpress.XtraEditors.LabelControl offsetUnitLabel;
        private DevExpress.XtraEditors.LabelControl xUnitLabel;
        private DevExpress.XtraEditors.LabelControl yUnitLabel;
        private System.Windows.Forms.Label ySubLabel;
        private System.Windows.Forms.Label offsetSubLabel;
        private System.Windows.Forms.Label xSubLabel;
        /// <summary>
        /// Holds BendingMoment; xEdit holds AxialForce2 and yEdit holds ShearForce, whatever their
        /// names suggest.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit offsetEdit;
        private System.Windows.Forms.Label offsetLabel;
        private DevExpress.XtraEditors.TextEdit xEdit;
        private DevExpress.XtraEditors.LabelControl xLabel;
        private DevExpress.XtraEditors.TextEdit yEdit;
        private System.Windows.Forms.Label yLabel;
        private DevExpress.XtraEditors.GroupControl detailGroup;
        private DevExpress.XtraEditors.LabelControl spacingUnitLabel;
        private DevExpress.XtraEditors.LabelControl spacingLabel;
        private DevExpress.XtraEditors.LabelControl placementLabel;
        /// <summary>
        /// Despite its name, bound to the module's BetonstaalSoort text.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit placementCombo;
        private System.Windows.Forms.Label spacingSubLabel;
        /// <summary>
        /// Bound to ConcreteThickness.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit spacingEdit;
        /// <summary>
        /// Its index is the BetonRand enum value.
        /// </summary>
        private DevExpress.XtraEditors.ImageComboBoxEdit layoutCombo;
        private System.Windows.Forms.ImageList layoutImages;
        private DevExpress.XtraEditors.LabelControl countLabel;
        /// <summary>
        /// Despite its name, bound to the module's BetonKwaliteit text.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit countCombo;
        private DevExpress.XtraEditors.CheckEdit showDetailCheck;
        private DevExpress.XtraEditors.GroupControl anchorGroup;
        /// <summary>
        /// Item 0 means bGescheurd is true.
        /// </summary>
        private DevExpress.XtraEditors.RadioGroup orientationRadio;
        private DevExpress.XtraEditors.LabelControl orientationLabel;
        /// <summary>
        /// Bound to bWrijvingsweerstand; primaryCheck is bound to bNormaleGatspeling.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit secondaryCheck;
        private DevExpress.XtraEditors.LabelControl rowCountLabel;
        /// <summary>
        /// Holds aantal_bouten_op_afschuiving, truncated to int on save.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit rowCountSpin;
        private DevExpress.XtraEditors.CheckEdit primaryCheck;
        private DevExpress.XtraEditors.LabelControl kindLabel;
        private DevExpress.XtraEditors.LabelControl sizeLabel;
        private DevExpress.XtraEditors.ComboBoxEdit anchorKindCombo;
        private DevExpress.XtraEditors.ComboBoxEdit anchorItemCombo;
        private DevExpress.XtraEditors.ComboBoxEdit sizeCombo;
        private DevExpress.XtraEditors.ImageComboBoxEdit typeCombo;
        private System.Windows.Forms.ImageList typeImages;
        private DevExpress.XtraEditors.GroupControl profileGroup;
        private DevExpress.XtraEditors.LabelControl heightLabel;
        private DevExpress.XtraEditors.LabelControl nameLabel;
        /// <summary>
        /// Bound to PlateThickness.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit heightEdit;
        private System.Windows.Forms.Label heightUnitLabel;
        private DevExpress.XtraEditors.LabelControl gradeLabel;
        private DevExpress.XtraEditors.ComboBoxEdit gradeCombo;
        private DevExpress.XtraEditors.ButtonEdit profileNameEdit;
        /// <summary>
        /// Every load, save and input change invalidates it, so the sketch is repainted from the
        /// current module.
        /// </summary>
        private System.Windows.Forms.PictureBox previewBox;
        private DevExpress.Utils.ToolTipController toolTip;

        // Captions of an earlier layout that ApplyLocalizedTexts (AnchorBoltReportControl.ClickEdit.cs)
        // still names; this layout creates none of them, and nothing calls that method.
        private DevExpress.XtraEditors.LabelControl labelControlTitle, labelControlHeader, labelControlSubHeader, labelControlReference;
        private DevExpress.XtraEditors.LabelControl laBezAs, laKnaapAs, laMateriaal, c1dw, c2dw, u1dw, u2dw;
        private DevExpress.XtraEditors.LabelControl labelControlNdz, labelControlVdx, labelControlMdy, labelControlZoom, labelControl4;
        private DevExpress.XtraEditors.ImageComboBoxEdit Errors2;
        private DevExpress.XtraEditors.ComboBoxEdit cbwEinddeel;

        /// <summary>The base plate shown.</summary>
        public Module211 Module;

        /// <summary>Keeps the tooltip items of the sketch (MainForm sets it when the panel opens).</summary>
        public bool KeepTooltipItems;

        /// <summary>True while the controls are filled from the module: handlers then change nothing.</summary>
        private bool isLoading;

        // Drawing state of DrawAnchorPlate and DrawDimensions.
        private ChartPainter Canvas;
        private DrawMode Mode;
        /// <summary>
        /// The new modifier hides the Scale member the control inherits, so inside this class Scale
        /// means this field.
        /// </summary>
        private new double Scale;
        private double OriginX, OriginY;
        private double margin;
        /// <summary>Drawn size of an anchor hole: the hole diameter d0 of the module.</summary>
        private double boltRadius { get { return Module.diam; } }
        /// <summary>
        /// Read from MainForm on every access rather than stored, so it always follows MainForm's
        /// current value.
        /// </summary>
        private float ArrowLength { get { return AppConstants.MainForm.ArrowLength; } }

        public AnchorBoltReportControl()
        {
            // The flag stays up through InitializeComponent, so events raised while the designer
            // code sets initial values hit the early returns; Module is still null at this point
            // as well.
            isLoading = true;
            InitializeComponent();
            isLoading = false;
        }

        /// <summary>
        /// The sketch (DrawAnchorPlate) marks its dimensions with the handle names on the left;
        /// the click handler edits them under the names on the right.
        /// </summary>
        private static readonly Dictionary<DragHandle, DragHandle> editHandles = new Dictionary<DragHandle, DragHandle>
        {
            { DragHandle.LeftEdge, DragHandle.LeftEdgeDistance }, { DragHandle.RightEdge, DragHandle.RightEdgeDistance },
            { DragHandle.BottomEdge, DragHandle.BearingEdge1 }, { DragHandle.TopEdge, DragHandle.BearingEdge2 },
            { DragHandle.PlateWidth, DragHandle.BearingLimit }, { DragHandle.RowDistance, DragHandle.FirstRowDistance },
            { DragHandle.ColumnDistance, DragHandle.SecondRowDistance }, { DragHandle.LeftSpacing, DragHandle.LeftRowSpacing },
            { DragHandle.RightSpacing, DragHandle.RightRowSpacing }, { DragHandle.Anchorage, DragHandle.AnchorLength },
            { DragHandle.CenterLine, DragHandle.EndPlateThickness }, { DragHandle.Dimension, DragHandle.BendLength },
        };

        /// <summary>The name the click handler edits a hovered dimension under.</summary>
        private static DragHandle EditHandle(DragHandle hovered)
        {
            DragHandle edit;
            // For example, LeftEdge maps to LeftEdgeDistance, while a handle that is not a key,
            // such as LeftEdgeDistance itself, comes back unchanged.
            return editHandles.TryGetValue(hovered, out edit) ? edit : hovered;
        }

        /// <summary>MainForm's load/save call: true writes the controls into the module, false shows the module.</summary>
        public void SetEditMode(bool save)
        {
            if (save)
                SaveModule();
            else
                LoadModule();
            // Repaints in both directions, so the sketch matches the module after a save as well
            // as after a load.
            previewBox.Invalidate();
        }

        public void RefreshView() { previewBox.Invalidate(); }
        public void Render(Berekening_Module211 calculation) { PrintReport(calculation); }
        public void Print(Berekening_Module211 calculation) { PrintReport(calculation); }
        /// <summary>
        /// The direct cast expects the focused node's Tag to be a Berekening_Module211.
        /// </summary>
        public void PrintForm() { PrintReport((Berekening_Module211)AppConstants.MainForm.ProjectTree.FocusedNode.Tag); }
        private void RedrawPreview() { previewBox.Invalidate(); }
        /// <summary>
        /// Only writes the controls into the module; unlike OnSettingChanged, it does not mark the
        /// project modified, recalculate or repaint.
        /// </summary>
        private void RefreshInputs() { SaveModule(); }

        private void LoadModule()
        {
            // The as cast gives null for any other node type; the method then returns and leaves
            // Module and the controls as they were.
            Berekening_Module211 calculation = AppConstants.MainForm.ProjectTree.FocusedNode.Tag as Berekening_Module211;
            if (calculation == null) return;
            Module = calculation.module;

            // Set only after Module is assigned, so handlers fired by the assignments below return
            // early instead of writing half-filled controls back.
            isLoading = true;
            LabelEdit.Text = calculation.omschrijving;
            profileNameEdit.Text = Module.m_profile;
            gradeCombo.Text = Module.m_staalsoort;
            heightEdit.Text = Module.PlateThickness.ToString(CultureInfo.CurrentCulture);
            anchorKindCombo.SelectedIndex = (int)Module.AnkerType;
            // UpdateAnchorItems fills the grade list from the kind just selected, so the kind is
            // set first and anchorItemCombo.Text only after it.
            UpdateAnchorItems();
            anchorItemCombo.Text = Module.Boutkwaliteit;
            sizeCombo.Text = Module.Anker;
            // Enum values serve directly as list positions, so each combo's item order must match
            // its enum; SaveModule casts back the same way.
            typeCombo.SelectedIndex = (int)Module.ConfigType;
            rowCountSpin.Value = Module.aantal_bouten_op_afschuiving;
            primaryCheck.Checked = Module.bNormaleGatspeling;
            secondaryCheck.Checked = Module.bWrijvingsweerstand;
            // SaveModule maps every index other than 1, including -1 for no selection, back to
            // true.
            orientationRadio.SelectedIndex = Module.bGescheurd ? 0 : 1;
            countCombo.Text = Module.BetonKwaliteit;
            placementCombo.Text = Module.BetonstaalSoort;
            layoutCombo.SelectedIndex = (int)Module.BetonRand;
            spacingEdit.Text = Module.ConcreteThickness.ToString(CultureInfo.CurrentCulture);
            showDetailCheck.Checked = Module.bOutput_Detailed_Results;
            positionModeCombo.SelectedIndex = Module.statisch_bepaald;
            xEdit.Text = Module.AxialForce2.ToString(CultureInfo.CurrentCulture);
            yEdit.Text = Module.ShearForce.ToString(CultureInfo.CurrentCulture);
            offsetEdit.Text = Module.BendingMoment.ToString(CultureInfo.CurrentCulture);
            isLoading = false;
        }

        private void SaveModule()
        {
            // This also covers the direct calls from SetEditMode(true) and RefreshInputs, so a
            // save before any load, or during one, does nothing.
            if (isLoading || Module == null) return;
            Module.m_profile = profileNameEdit.Text;
            Module.m_staalsoort = gradeCombo.Text;
            // If the text is not a number, the module keeps its value; an empty plate-thickness
            // box, for instance, leaves PlateThickness unchanged.
            Module.PlateThickness = ReadNumber(heightEdit, Module.PlateThickness);
            // Math.Max turns -1 (nothing selected) into 0, the first enum value, instead of
            // casting an undefined value.
            Module.AnkerType = (Module211.AnchorType)Math.Max(anchorKindCombo.SelectedIndex, 0);
            Module.Boutkwaliteit = anchorItemCombo.Text;
            Module.Anker = sizeCombo.Text;
            Module.ConfigType = (Module211.ConfigurationType)Math.Max(typeCombo.SelectedIndex, 0);
            Module.aantal_bouten_op_afschuiving = (int)rowCountSpin.Value;
            Module.bNormaleGatspeling = primaryCheck.Checked;
            Module.bWrijvingsweerstand = secondaryCheck.Checked;
            Module.bGescheurd = orientationRadio.SelectedIndex != 1;
            Module.BetonKwaliteit = countCombo.Text;
            Module.BetonstaalSoort = placementCombo.Text;
            Module.BetonRand = (Module211.ConcreteClass)Math.Max(layoutCombo.SelectedIndex, 0);
            Module.ConcreteThickness = ReadNumber(spacingEdit, Module.ConcreteThickness);
            Module.bOutput_Detailed_Results = showDetailCheck.Checked;
            Module.statisch_bepaald = Math.Max(positionModeCombo.SelectedIndex, 0);
            Module.AxialForce2 = ReadNumber(xEdit, Module.AxialForce2);
            Module.ShearForce = ReadNumber(yEdit, Module.ShearForce);
            Module.BendingMoment = ReadNumber(offsetEdit, Module.BendingMoment);
            // Runs after every field is written, so the derived geometry is computed from the new
            // values together.
            Module.UpdateGeometry();
        }

        /// <summary>The number in an editor, or the current value when it holds none.</summary>
        private static double ReadNumber(DevExpress.XtraEditors.TextEdit edit, double current)
        {
            double value;
            // With a culture that uses a decimal comma, "2,5" parses here as 2.5, while "2.5"
            // fails because Float allows no group separators; that text then parses as 2.5 on the
            // invariant try below.
            if (double.TryParse(edit.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out value)) return value;
            if (double.TryParse(edit.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out value)) return value;
            return current;
        }

        /// <summary>An input changed: the module takes it, MainForm recalculates and the sketch is drawn again.</summary>
        private void OnSettingChanged(object sender, EventArgs e)
        {
            // The module is written before Recalculate so the calculation runs on the new input,
            // and the repaint comes last.
            if (isLoading || Module == null) return;
            SaveModule();
            AppConstants.MainForm.Modified = true;
            AppConstants.MainForm.Recalculate();
            previewBox.Invalidate();
        }

        /// <summary>
        /// A second handler name with the same behaviour as OnSettingChanged.
        /// </summary>
        private void OnInputChanged(object sender, EventArgs e) { OnSettingChanged(sender, e); }

        /// <summary>After the anchor kind changed: the module reads the anchor again, then as any input.</summary>
        private void UpdateAnchorDetails(object sender, EventArgs e)
        {
            if (isLoading || Module == null) return;
            Module.UpdateAnchor();
            OnSettingChanged(sender, e);
        }

        /// <summary>The grade list of the anchor kind, as AnchorKindSelectionChanged fills it, without the save.</summary>
        private void UpdateAnchorItems()
        {
            // The previous value is restored rather than cleared, so a call from inside LoadModule
            // keeps loading active for the assignments that follow it.
            bool loading = isLoading;
            isLoading = true;
            AnchorKindSelectionChanged(anchorKindCombo, EventArgs.Empty);
            isLoading = loading;
        }
    }

    /// <summary>Orders the check results with the largest unity check first (the governing one).</summary>
    public class PointAngleComparer : IComparer<NamedValue>
    {
        /// <summary>
        /// One shared instance is enough, because the comparer keeps no state.
        /// </summary>
        public static readonly PointAngleComparer Instance = new PointAngleComparer();
        public static Comparison<NamedValue> AngleOrder;

        public int Compare(NamedValue a, NamedValue b)
        {
            // The arguments are swapped so the sort runs in descending order: Compare(1.2, 0.8)
            // returns 0.8.CompareTo(1.2), which is -1, so 1.2 sorts first.
            return b.Value.CompareTo(a.Value);
        }
    }
}
