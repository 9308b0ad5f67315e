using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GalveZo;

namespace ConcreteDesign
{
    /// <summary>
    /// The rest of the built-up section editor: its view state, the handlers InitializeComponent
    /// wires, and MainForm's panel contract. The four buttons and context items work on the part
    /// selected in the list: add (applyButton, copyItem: the add dialog's title 576), edit
    /// (closeButton, saveItem), copy (helpButton, printItem) and delete (cancelButton, resetItem).
    /// </summary>
    public partial class CalculationReportView
    {
        /// <summary>Canvas tool; the value indexes the tool cursor images.</summary>
        private enum EditTool { Select, EditMat, EditMatPoint, EditMatMirror, EditMatMove, EditMatPoly }

        /// <summary>What the cursor snapped to. DrawMarker draws nothing for None and a smaller blue box for a midpoint.</summary>
        public enum PointState { None, Vertex, Midpoint, Edge }

        // Extent of the section as last drawn (DrawSection), and the one before it.
        private double max_sec_x, max_sec_z, min_sec_x, min_sec_z;
        private double previous_max_x, previous_max_z, previous_min_x, previous_min_z;
        // The view the pan tool starts from: the extent last drawn.
        private double viewOriginX { get { return min_sec_x; } }
        private double viewOriginY { get { return min_sec_z; } }
        private double viewAnchorX { get { return max_sec_x; } }
        private double viewAnchorY { get { return max_sec_z; } }
        /// <summary>Set when a zoom window was dragged: DrawSection then shows originX..anchorX, originY2..anchorY.</summary>
        private bool isZooming;
        /// <summary>The dragged zoom window in pixels.</summary>
        private Rectangle bounds;
        private bool Cross_Section_Temporary_Scale_Change;
        // Half-width and length unit of the dimension arrow heads, in pixels.
        private float markerWidth = 4f;
        private float markerHeight = 2f;
        // Zoom window in real coordinates (DrawDashedBounds).
        private double minX, minY, maxX, maxY;
        /// <summary>Small window that shows the measured distance next to the cursor.</summary>
        private DistanceWindow hostForm = new DistanceWindow();
        private int screenOffsetX, screenOffsetY;
        private double lastDx, lastDy;
        private EditTool oldTool;
        private bool toolEditMat, toolEditRotate, toolPoly;
        /// <summary>True while the editors are filled from the module, so that is not taken as a user edit.</summary>
        private bool suppressChanges;
        private ListBoxControl profileListe { get { return itemListBox; } }
        private DevExpress.Utils.ImageCollection imageCollection1 { get { return largeImages; } }

        private sealed class DistanceWindow : Form
        {
            public Label distanceLabel = new Label();

            public DistanceWindow()
            {
                FormBorderStyle = FormBorderStyle.None;
                ShowInTaskbar = false;
                TopMost = true;
                StartPosition = FormStartPosition.Manual;
                Size = new Size(120, 20);
                distanceLabel.Dock = DockStyle.Fill;
                Controls.Add(distanceLabel);
            }
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct IconInfo
        {
            public bool fIcon;
            public int xHotspot;
            public int yHotspot;
            public IntPtr hbmMask;
            public IntPtr hbmColor;
        }

        [DllImport("user32.dll")]
        private static extern bool GetIconInfo(IntPtr hIcon, ref IconInfo pIconInfo);

        [DllImport("user32.dll")]
        private static extern IntPtr CreateIconIndirect(ref IconInfo icon);

        [DllImport("user32.dll")]
        private static extern bool DestroyIcon(IntPtr hIcon);

        [DllImport("gdi32.dll")]
        private static extern bool DeleteObject(IntPtr hObject);

        #region MainForm panel contract
        /// <summary>True stores the editors into the module and recalculates; false fills the editors from the module.</summary>
        public void SetEditMode(bool store)
        {
            if (store) SaveToModule();
            else LoadFromModule();
        }

        public void RefreshView()
        {
            canvas.Invalidate();
        }

        public void Render(Berekening_Module205 calculation)
        {
            ShowModule(calculation);
        }

        public void Print(Berekening_Module205 calculation)
        {
            ShowModule(calculation);
        }

        public void PrintForm()
        {
            ShowModule(AppConstants.MainForm.ProjectTree.FocusedNode.Tag as Berekening_Module205);
        }

        private void ShowModule(Berekening_Module205 calculation)
        {
            if (calculation == null) return;
            Document = calculation.module;
            Document.Calculate();
            RenderReport(calculation);
            canvas.Invalidate();
        }

        private void LoadFromModule()
        {
            var calculation = AppConstants.MainForm.ProjectTree.FocusedNode.Tag as Berekening_Module205;
            if (calculation == null) return;
            Document = calculation.module;
            // The outlines (cprof) the canvas draws are made by Calculate.
            Document.Calculate();
            suppressChanges = true;
            valueEdit.Text = calculation.omschrijving;
            roundCheck.Checked = Document.bDoorsnedeclassificatie;
            suppressChanges = false;
            UpdateProfiles();
        }

        private void SaveToModule()
        {
            var calculation = AppConstants.MainForm.ProjectTree.FocusedNode.Tag as Berekening_Module205;
            if (calculation == null) return;
            Document = calculation.module;
            Document.bDoorsnedeclassificatie = roundCheck.Checked;
            int si = itemListBox.SelectedIndex;
            if (si >= 0 && si < Document.Centerprof.Count)
            {
                CIProf part = Document.Centerprof[si];
                part.y = (double)firstSpinEdit.Value;
                part.z = (double)secondSpinEdit.Value;
                part.angle = (double)thirdSpinEdit.Value;
            }
            Document.Calculate();
            canvas.Invalidate();
        }
        #endregion

        /// <summary>Fills the part list from the module and selects the current part.</summary>
        private void UpdateProfiles()
        {
            suppressChanges = true;
            itemListBox.Items.Clear();
            for (int i = 0; i < Document.Centerprof.Count; i++)
            {
                itemListBox.Items.Add(Document.Centerprof[i].iprof.m_desc);
            }
            int si = Document.current_prof;
            if (si < 0 || si >= Document.Centerprof.Count) si = Document.Centerprof.Count - 1;
            itemListBox.SelectedIndex = si;
            suppressChanges = false;
            ShowSelectedPart();
            canvas.Invalidate();
        }

        /// <summary>Makes the selected part the current one and shows its name, position and angle.</summary>
        private void ShowSelectedPart()
        {
            if (Document == null) return;
            int si = itemListBox.SelectedIndex;
            Document.current_prof = si;
            bool selected = si >= 0 && si < Document.Centerprof.Count;
            resultGroup.Enabled = selected;
            if (!selected) return;
            CIProf part = Document.Centerprof[si];
            bool old = suppressChanges;
            suppressChanges = true;
            copyEdit.Text = part.iprof.m_desc;
            firstSpinEdit.Value = (decimal)part.y;
            secondSpinEdit.Value = (decimal)part.z;
            thirdSpinEdit.Value = (decimal)part.angle;
            // The first four choices are the right angles 0, 90, 180 and 270; the fifth takes any angle.
            double a = ((part.angle % 360) + 360) % 360;
            int choice = (a % 90 == 0) ? (int)(a / 90) : 4;
            unitRadioGroup.SelectedIndex = choice;
            thirdSpinEdit.Enabled = choice == 4;
            suppressChanges = old;
        }

        private void DeleteProfile()
        {
            int si = profileListe.SelectedIndex;
            if (si == -1) { return; }
            Document.Centerprof.RemoveAt(si);
            Document.current_prof = Math.Min(si, Document.Centerprof.Count - 1);
            UpdateProfiles();
            AppConstants.Services.InputChanged();
        }

        private void OnItemSelected(object sender, EventArgs e)
        {
            if (suppressChanges) return;
            ShowSelectedPart();
            canvas.Invalidate();
        }

        private void OnOptionValueChanged(object sender, EventArgs e)
        {
            if (!suppressChanges) AppConstants.MainForm.InputChanged();
        }

        private void OnUnitChanged(object sender, EventArgs e)
        {
            int choice = unitRadioGroup.SelectedIndex;
            thirdSpinEdit.Enabled = choice == 4;
            if (suppressChanges) return;
            // A right angle is set in the angle editor, whose change stores and recalculates.
            if (choice >= 0 && choice < 4) thirdSpinEdit.Value = 90 * choice;
        }

        /// <summary>Typing a name sets the selected part's profile (looked up in the library by Calculate).</summary>
        private void OnCopyEditValueChanged(object sender, EventArgs e)
        {
            if (suppressChanges || Document == null) return;
            int si = itemListBox.SelectedIndex;
            if (si < 0 || si >= Document.Centerprof.Count) return;
            Document.Centerprof[si].iprof.Description = copyEdit.Text;
            suppressChanges = true;
            itemListBox.Items[si] = copyEdit.Text;
            itemListBox.SelectedIndex = si;
            suppressChanges = false;
            AppConstants.MainForm.InputChanged();
        }

        private void OnCopyEditButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            EditProfile();
        }

        private void OnApplyButtonClick(object sender, EventArgs e)
        {
            AddProfile();
        }

        private void OnCopyItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AddProfile();
        }

        private void OnCloseButtonClick(object sender, EventArgs e)
        {
            EditProfile();
        }

        private void OnSaveItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            EditProfile();
        }

        private void OnHelpButtonClick(object sender, EventArgs e)
        {
            CopyProfile();
        }

        private void OnPrintItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CopyProfile();
        }

        private void OnCancelButtonClick(object sender, EventArgs e)
        {
            DeleteProfile();
        }

        private void OnResetItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DeleteProfile();
        }

        /// <summary>A double click edits the part under the cursor.</summary>
        private void OnCanvasMouseDoubleClick(object sender, MouseEventArgs e)
        {
            SelectProfileUnderCursor();
            EditProfile();
        }

        /// <summary>
        /// Ends what OnCanvasMouseDown started: a dragged zoom window becomes the view, a snapped
        /// move shifts the current part, a measurement closes its distance window.
        /// </summary>
        private void OnCanvasMouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) { return; }
            panActive = false;
            if (isDragMoving)
            {
                isDragMoving = false;
                if (bounds.Width != 0 && bounds.Height != 0)
                {
                    originX = minX;
                    originY2 = minY;
                    anchorX = maxX;
                    anchorY = maxY;
                    isZooming = true;
                }
            }
            if (useAbsoluteCoords)
            {
                useAbsoluteCoords = false;
                if (hasSnapDelta && Document.current_prof >= 0 && Document.current_prof < Document.Centerprof.Count)
                {
                    Document.Centerprof[Document.current_prof].y += snapDeltaX;
                    Document.Centerprof[Document.current_prof].z += snapDeltaY;
                    hasSnapDelta = false;
                    ShowSelectedPart();
                    AppConstants.Services.InputChanged();
                }
            }
            if (showDistance)
            {
                showDistance = false;
                hostForm.Hide();
            }
            canvas.Invalidate();
        }

        private void OnViewLoad(object sender, EventArgs e)
        {
            ApplyLocalizedText();
        }
    }
}
