/*
 * Event handlers for the roof item panel write the form fields into the module held by the project
 * tree's focused node, then ask the main form to recompute. SaveModuleToNode is the shared step:
 * most handlers call it first, refresh a wind, snow or load display, and then call InputChanged.
 * The isLoading flag stops that write-back while it is set. SaveModuleToNode also sets the flag
 * itself while it refreshes the displays derived from the fields. Render calculates a module
 * before building its roof report, and Print and PrintForm both go through Render.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.DXErrorProvider;

namespace ConcreteDesign
{
    public partial class ItemListControl : DevExpress.XtraEditors.XtraUserControl
    {
        public void RefreshView() { ProfilePicture.Invalidate(); }
        /// <summary>
        /// Calculate runs before BuildRoofReport, so the report reads results that match the
        /// module's current inputs.
        /// </summary>
        public void Render(GalveZo.Berekening_Module303 calculation) { calculation.module.Calculate(); BuildRoofReport(calculation); }
        public void Print(GalveZo.Berekening_Module303 calculation) { Render(calculation); }
        /// <summary>
        /// Prints the calculation stored in the Tag of the focused tree node.
        /// </summary>
        public void PrintForm() { Print(AppConstants.MainForm.ProjectTree.FocusedNode.Tag as GalveZo.Berekening_Module303); }

        [Serializable]
        private sealed class SortComparer
        {
            /// <summary>
            /// Compare sorts in descending order. For ratios 0.8 and 1.2, Compare(0.8, 1.2) gives
            /// 1.2.CompareTo(0.8) = 1, so the 1.2 item is placed first.
            /// </summary>
            public static readonly SortComparer Instance = new SortComparer();
            public static Comparison<NamedValue> ItemComparison;

            /// <summary>
            /// Arguments are swapped, so the largest ratio (the governing check) comes first.
            /// </summary>
            internal int Compare(NamedValue first, NamedValue second) => second.Value.CompareTo(first.Value);
        }

        /// <summary>
        /// The input changed: the fields are written into the module, and the old results give way
        /// to a new calculation.
        /// </summary>
        private void ClearResults()
        {
            // After the fields are saved, the picture is invalidated so it redraws from the
            // updated module.
            SaveModuleToNode();
            ProfilePicture.Invalidate();
        }

        /// <summary>
        /// Shows the roof type's own inputs for the module just read.
        /// </summary>
        private void ReadRoofType()
        {
            ApplyRoofTypeVisibility(Module.m_type_dak);
        }

        /// <summary>
        /// Writes the fields into the focused node's module. MainForm's preview build calls this
        /// (through SetCalculationEnabled) before it renders, so it starts no calculation itself.
        /// </summary>
        private void SaveModuleToNode()
        {
            // Returns early while loading and when no node is focused, so that filling the fields
            // from code never writes partial values back.
            if (isLoading || AppConstants.MainForm.ProjectTree.FocusedNode == null)
                return;
            GalveZo.Berekening_Module303 node = AppConstants.MainForm.ProjectTree.FocusedNode.Tag as GalveZo.Berekening_Module303;
            if (node == null)
                return;
            // Module is re-pointed to the focused node's module, so every write below, and every
            // later reader of Module, works on that node's object.
            Module = node.module;
            MainForm main = AppConstants.MainForm;
            ErrorType errorType = ErrorType.Critical;

            // Casts the radio group index straight to RoofType, so the group's item order has to
            // match the enum's order.
            Module.m_type_dak = (RoofType)RoofTypeGroup.SelectedIndex;
            Module.m_dagmaat = (int)main.ValidateRange(RoofDimensionBox, RoofDimensionLabel.Text, 0, main.UpperBound, true, errorType);
            Module.m_opleglengte = (int)main.ValidateRange(SupportLengthBox, ExtraLabel1.Text, 0, main.UpperBound, false, errorType);
            // Only one of the two is stored, depending on the roof type, and each has a minimum of
            // 1. The other one keeps whatever value it had before.
            if (Module.m_type_dak == RoofType.Rafter)
                Module.RafterCount = (int)main.ValidateRange(RafterCountSpin, ProfileLabel.Text, 1, main.UpperBound, false, errorType);
            else
                Module.Spacing = (int)main.ValidateRange(SpacingBox, SpacingHintLabel.Text, 1, main.UpperBound, false, errorType);
            Module.m_dikte_dakbeschot = main.ValidateRange(CoveringThicknessBox, ThicknessLabel.Text, 0, main.UpperBound, false, errorType);
            Module.m_E_dakbeschot = main.ValidateRange(CoveringModulusBox, ModulusLabel.Text, 0, main.UpperBound, false, errorType);
            Module.m_bI_dakbeschot = CoveringCheck.Checked;
            // When the box is unchecked, the inertia is derived from the thickness as t³/12 ×
            // 1000. For example, t = 18 gives 5832 / 12 × 1000 = 486000.
            if (Module.m_bI_dakbeschot)
                Module.m_I_dakbeschot = main.ValidateRange(CoveringInertiaBox, InertiaLabel.Text, 0, main.UpperBound, false, errorType);
            else
                Module.m_I_dakbeschot = 1.0 / 12.0 * Math.Pow(Module.m_dikte_dakbeschot, 3) * 1000;
            Module.m_bCheckDeflection = DeflectionCheck.Checked;
            Module.m_bdubbele_buiging = DoubleBendCheck.Checked;

            // The combo index maps back onto the enum values the module stores (11..13, 10..12).
            Module.m_windgebied = (int)WindArea.AreaI + Math.Max(0, WindAreaCombo.SelectedIndex);
            Module.m_terrein = (int)Terrain.Kust + Math.Max(0, TerrainCombo.SelectedIndex);
            Module.m_hoogte_boven_maaiveld = main.ValidateRange(HeightBox, UnitLabelC.Text, 0, main.UpperBound, false, errorType);

            // Snow altitude is the only field here whose lower limit is main.LowerBound rather
            // than 0.
            Module.SnowAltitude = main.ValidateRange(SnowAreaBox, SnowAreaLabel.Text, main.LowerBound, main.UpperBound, false, errorType);
            Module.m_sneeuw_klimaatgebied = Math.Max(0, SnowClimateCombo.SelectedIndex);
            Module.m_sneeuw_zone = Math.Max(0, SnowZoneCombo.SelectedIndex);
            Module.UseCustomSnowLoad = SnowCheck.Checked;
            // The custom snow load is read only while the box is checked; otherwise SnowLoad keeps
            // its earlier value.
            if (Module.UseCustomSnowLoad)
                Module.SnowLoad = main.ValidateRange(SnowLoadBox, SnowLoadLabel.Text, 0, main.UpperBound, false, errorType);

            Module.m_eg_pannen = main.ValidateRange(TileLoadBox, FieldLabel1.Text, 0, main.UpperBound, false, errorType);
            Module.m_eg_panlat_tengel = main.ValidateRange(BatteningLoadBox, FieldLabel3.Text, 0, main.UpperBound, false, errorType);
            Module.m_eg_dakplaat = main.ValidateRange(RoofPanelLoadBox, FieldLabel4.Text, 0, main.UpperBound, false, errorType);
            Module.m_eg_plafond = main.ValidateRange(CeilingLoadBox, FieldLabel5.Text, 0, main.UpperBound, false, errorType);
            // The wall plate load is stored only for rafter roofs.
            if (Module.m_type_dak == RoofType.Rafter)
                Module.m_q_muurplaat = main.ValidateRange(WallPlateLoadBox, ExtraLabel3.Text, 0, main.UpperBound, false, errorType);

            // The flag is set around the display refresh so that change events it triggers return
            // early instead of re-entering this method. It is cleared afterwards.
            isLoading = true;
            UpdateRoofLoads();
            UpdateTextEditState();
            // Keeps the inertia box editable only when the user supplies the inertia, which
            // matches the choice made above.
            CoveringInertiaBox.ReadOnly = !CoveringCheck.Checked;
            isLoading = false;

        }

        private void OnDescriptionChanged(object sender, EventArgs e)
        {
            // Ignored while loading. Otherwise it renames the node, updates the group caption and
            // marks the project modified.
            if (isLoading)
                return;
            AppConstants.MainForm.RenameSelectedNode("", DescriptionBox.Text);
            AppConstants.MainForm.detailsGroup.Text = DescriptionBox.Text;
            AppConstants.MainForm.Modified = true;
        }

        /// <summary>Stores the fields; the dead load total and imposed loads follow from them.</summary>
        private void OnLoadButtonClick(object sender, EventArgs e)
        {
            SaveModuleToNode();
            AppConstants.MainForm.InputChanged();
        }

        private void OnProfileEditMouseClick(object sender, MouseEventArgs e)
        {
            // EditProfile works on Module.m_prof; the box caption is refreshed from it before the
            // fields are saved.
            AppConstants.MainForm.EditProfile(Module.m_prof, false);
            ProfileEdit.Text = Module.m_prof.Description;
            SaveModuleToNode();
            AppConstants.MainForm.InputChanged();
        }

        private void OnFieldLabelClick(object sender, EventArgs e)
        {
            SaveModuleToNode();
            AppConstants.MainForm.InputChanged();
        }

        /// <summary>Wind page: stores the inputs and shows the peak velocity pressure.</summary>
        private void OnConfirmButtonClick(object sender, EventArgs e)
        {
            SaveModuleToNode();
            // UpdateWindPressure runs after the save so that it reads the new wind inputs.
            UpdateWindPressure();
            AppConstants.MainForm.InputChanged();
        }

        /// <summary>Snow page: stores the inputs and shows the characteristic snow load.</summary>
        private void OnCalculateButtonClick(object sender, EventArgs e)
        {
            SaveModuleToNode();
            UpdateSnowLoad();
            AppConstants.MainForm.InputChanged();
        }

        private void OnProfilePicturePaint(object sender, PaintEventArgs e)
        {
            // Nothing is painted until a module has been assigned.
            if (Module == null)
                return;
            DrawSection(e.Graphics, 1, 1, ProfilePicture.Size.Width, ProfilePicture.Size.Height, DrawMode.Active);
        }

        private void OnProfilePictureMouseMove(object sender, MouseEventArgs e)
        {
            // Records the pointer position on the main form for each move and forces a repaint of
            // the section drawing.
            AppConstants.MainForm.MouseX = e.X;
            AppConstants.MainForm.MouseY = e.Y;
            ProfilePicture.Invalidate();
        }

        /// <summary>
        /// A hovered dimension label prompts at the pointer for its value and writes it into the
        /// module.
        /// </summary>
        private void OnProfilePictureMouseDown(object sender, MouseEventArgs e)
        {
            MainForm main = AppConstants.MainForm;
            // A HoveredLabel of 0 means no dimension label is under the pointer, so the click does
            // nothing.
            if ((int)main.HoveredLabel == 0 || Module == null)
                return;
            System.Drawing.Point cursor = MousePosition;
            // The dialog is placed at the screen cursor position (MousePosition), not at the
            // event's client coordinates.
            main.PromptDialog = new InputDialog(cursor.X, cursor.Y);
            // The prompted value is truncated to int, so 3600.7 becomes 3600. Any other hovered
            // label changes nothing but still goes through the reload below.
            if (main.HoveredLabel == DragHandle.Length)
                Module.Length = (int)main.PromptPositiveDouble(Module.Length);
            else if (main.HoveredLabel == DragHandle.Height)
                Module.Height = (int)main.PromptPositiveDouble(Module.Height);
            else if (main.HoveredLabel == DragHandle.Spacing)
                Module.Spacing = (int)main.PromptPositiveDouble(Module.Spacing);
            // Reloads the fields from the module so the boxes show the prompted value before the
            // loads are refreshed and the input is reported.
            LoadModuleFromNode();
            UpdateRoofLoads();
            ProfilePicture.Invalidate();
            main.InputChanged();
        }
    }
}
