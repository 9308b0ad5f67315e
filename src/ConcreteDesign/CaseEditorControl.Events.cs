using System;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using System.Drawing;
using GalveZo;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils;

namespace ConcreteDesign {
    public partial class CaseEditorControl : DevExpress.XtraEditors.XtraUserControl {
        private void OnCancelEdit(object sender, EventArgs e) {
            // Edits made while the control is loading must not mark the document as changed.
            if (isLoading) return;
            AppConstants.MainForm.MarkChanged();
            AppConstants.MainForm.InputChanged();
        }
        private void OnTitleEditChanged(object sender, EventArgs e) {
            AppConstants.MainForm.UpdateTitle("", DescriptionEdit.Text);
            AppConstants.MainForm.detailsGroup.Text = DescriptionEdit.Text;
            AppConstants.MainForm.MarkChanged();
        }

        public void LocalizeTexts() {
            Translator translator = AppConstants.MainForm.translator;
            LabelMzEd.Text = translator.GetString(522);
            CasesLabel.Text = translator.GetString(58);
            GroupDimensions.Text = translator.GetString(79);
            GroupMaterial.Text = translator.GetString(1100);
            CaseTypeItem.Caption = translator.GetString(1015);
            EditItemShape.Caption = translator.GetString(284);
            AddLoadButton.Caption = translator.GetString(31);
            ButtonTwentyThree.Caption = translator.GetString(91);
            ButtonEighteenth.Caption = translator.GetString(1011);
            ButtonNineteenth.Caption = translator.GetString(1013);
            ButtonSeventeenth.Caption = translator.GetString(1012);
            LoadSelectedProfile();
        }

        private void OnModuleSelected(object sender, EventArgs e) {
            this.Dock = DockStyle.Fill;
            TreeListNode focusedNode = AppConstants.MainForm.ProjectTree.FocusedNode;
            Berekening calculation = (Berekening)focusedNode.Tag;
            // Only Standard module calculations are shown here; for any other kind, Module keeps
            // its previous value.
            if (calculation == null || calculation.mod != ModuleKind.Standard) return;
            Berekening_Module301 moduleCalculation = (Berekening_Module301)focusedNode.Tag;
            if (moduleCalculation == null) return;
            Module = moduleCalculation.module;
            LocalizeTexts();
        }
        private void OnProfileClick(object sender, MouseEventArgs e) {
            AppConstants.MainForm.EditProfile(Module.m_prof, false);
            ButtonEditDescription.Text = Module.m_prof.Description;
            LoadSelectedProfile();
        }
        private void OnDiagramMouseDown(object sender, MouseEventArgs e) {
            AppConstants.MainForm.SetDrawingTarget(DiagramBox, MainForm.ItemKind.Item25);
            // In add mode, a press adds a load only when a beam was found near the cursor.
            if (AppConstants.MainForm.AddRequested) {
                if (AppConstants.MainForm.DefaultBeam != -1) {
                    AppConstants.MainForm.AddBeamLoad();
                    DiagramBox.Invalidate();
                }
            }
        }
        private void OnDiagramMouseUp(object sender, MouseEventArgs e) {
            // Outside add mode, releasing the mouse edits the selected load.
            if (!AppConstants.MainForm.AddRequested) {
                if (AppConstants.MainForm.SelectedLoad != -1) {
                    AppConstants.MainForm.EditBeamLoad();
                    DiagramBox.Invalidate();
                }
            }
        }
        private void OnDiagramMouseMove(object sender, MouseEventArgs e) {
            if (AppConstants.MainForm.Scale > 0) {
                // Screen pixels become model units by subtracting the origin and dividing by the
                // scale. For example, e.X 250, OriginX 50 and Scale 20 give 10. Y is negated
                // because screen Y grows downward. A scale of zero or less leaves Position and
                // Depth unchanged.
                AppConstants.MainForm.Position = (((float)e.X - AppConstants.MainForm.OriginX) / AppConstants.MainForm.Scale);
                AppConstants.MainForm.Depth = -((((float)e.Y - AppConstants.MainForm.OriginY)) / AppConstants.MainForm.Scale);
            }
            if (AppConstants.MainForm.AddRequested) {
                AppConstants.MainForm.FindNearestBeam();
            }
            else {
                // Loads are hit-tested first; the nearest beam is looked up only when no load is
                // under the cursor.
                if (!AppConstants.MainForm.TryHitLoad(e.X, e.Y))
                {
                    AppConstants.MainForm.FindNearestBeam();
                }
            }
            BarButtonItem addLoadButton = this.AddLoadButton;
            BarButtonItem removeButton = this.ButtonTwentyThree;
            bool hasSelection = AppConstants.MainForm.SelectedLoad != -1;
            removeButton.Enabled = hasSelection;
            addLoadButton.Enabled = hasSelection;
            DiagramBox.Invalidate();
        }
        private void OnDiagramPaint(object sender, PaintEventArgs e) {
            Graphics g = e.Graphics;
            float w = DiagramBox.Size.Width;
            float h = DiagramBox.Size.Height;
            AppConstants.MainForm.DrawDiagram(g, 1, 1, w, h, DrawMode.Active, Orientation2.Horizontal2);
        }
        private void OnAddLoadClick(object sender, ItemClickEventArgs e) {
            AppConstants.MainForm.SetDrawingTarget(DiagramBox, MainForm.ItemKind.Item5);
            // Each add button sets the drawing item kind and the load category before it switches
            // to add mode.
            AppConstants.MainForm.CurrentLoadCategory = MainForm.Grade.Grade1;
            AppConstants.MainForm.AddRequested = true;
        }
        private void OnAddSupportClick(object sender, ItemClickEventArgs e) {
            AppConstants.MainForm.SetDrawingTarget(DiagramBox, MainForm.ItemKind.Item8);
            AppConstants.MainForm.CurrentLoadCategory = MainForm.Grade.Grade0;
            AppConstants.MainForm.AddRequested = true;
        }
        private void OnAddForceClick(object sender, ItemClickEventArgs e) {
            AppConstants.MainForm.SetDrawingTarget(DiagramBox, MainForm.ItemKind.Item7);
            AppConstants.MainForm.CurrentLoadCategory = MainForm.Grade.Grade2;
            AppConstants.MainForm.AddRequested = true;
        }
        private void OnEditCasePressed(object sender, ButtonPressedEventArgs e) {
            int columnHandle = CasesView.FocusedColumn.ColumnHandle;
            int rowHandle = CasesView.FocusedRowHandle;
            string cellValue = (string)CasesView.GetRowCellValue(rowHandle, CasesView.Columns[columnHandle]);
            // The first three grid columns hold no case, so column handle 3 maps to m_cases[0];
            // for example, handle 5 edits m_cases[2]. A negative row handle (no data row) is
            // ignored.
            if (columnHandle > 2) {
                if (rowHandle > -1) {
                    BindingList<GalveZo.ICombination> combinations = (BindingList<GalveZo.ICombination>)CasesGrid.DataSource;
                    int caseIndex = columnHandle - 3;
                    LoadType2 loadType = LoadType2.Default2;
                    // The load type is found by matching the case number m_nr, not by position in
                    // ICase. If several cases match, the last one wins; if none matches, Default2
                    // is kept.
                    for (int i = 0; i < Module.m_frame.ICase.Count; i++) {
                        if (combinations[rowHandle].m_cases[caseIndex].m_nr == Module.m_frame.ICase[i].m_nr) {
                            loadType = Module.m_frame.ICase[i].m_loadtype;
                        }
                    }
                    AppConstants.MainForm.CombinationDialog.SetValues(combinations[rowHandle].m_comtype, loadType, combinations[rowHandle].m_cases[caseIndex].m_psi, combinations[rowHandle].m_cases[caseIndex].m_loadfactor);
                    Point location = Control.MousePosition;
                    // The dialog is centred horizontally on the cursor and then clamped to a 5 px
                    // margin inside the virtual screen, which spans all monitors. With a width of
                    // 400, cursor X 100 and a screen from 0 to 1920: 100 - 200 = -100, raised to
                    // 5, and min(5, 1515) leaves 5. Y stays at the cursor.
                    location.X = location.X - AppConstants.MainForm.CombinationDialog.Width / 2;
                    location.X = Math.Max(location.X, SystemInformation.VirtualScreen.X + 5);
                    location.X = Math.Min(location.X, SystemInformation.VirtualScreen.X + SystemInformation.VirtualScreen.Width - 5 - AppConstants.MainForm.CombinationDialog.Width);
                    AppConstants.MainForm.CombinationDialog.Location = location;
                    DialogResult dialogResult = AppConstants.MainForm.CombinationDialog.ShowDialog();
                    if (dialogResult != DialogResult.OK) return;
                    combinations[rowHandle].m_cases[columnHandle - 3].m_psi = AppConstants.MainForm.CombinationDialog.Psi;
                    combinations[rowHandle].m_cases[columnHandle - 3].m_loadfactor = AppConstants.MainForm.CombinationDialog.LoadFactor;
                    AppConstants.MainForm.MarkChanged();
                }
            }
        }
        private void OnCaseTypeChanged(object sender, EventArgs e) {
            RepositoryItemComboBox comboBox = CaseTypeItem.Edit as RepositoryItemComboBox;
            string selectedText = CaseTypeItem.EditValue.ToString();
            // The item's position in the combo becomes SelectedCase, which is then used as an
            // index into Frame.ICase. If captions repeat, the first match wins.
            for (int i = 0; i < comboBox.Items.Count; i++) {
                if (comboBox.Items[i].ToString() == selectedText) {
                    AppConstants.MainForm.SelectedCase = i;
                    SyncLoadTypeEditor();
                    break;
                }
            }
            DiagramBox.Invalidate();
        }

        private void SyncLoadTypeEditor() {
            if (AppConstants.MainForm.SelectedCase != -1) {
                int loadTypeIndex = (int)AppConstants.MainForm.Frame.ICase[AppConstants.MainForm.SelectedCase].m_loadtype;
                RepositoryItemComboBox comboBox = EditItemShape.Edit as RepositoryItemComboBox;
                EditItemShape.EditValue = comboBox.Items[loadTypeIndex];
            }
        }

        private void OnLoadTypeChanged(object sender, EventArgs e) {
            if (AppConstants.MainForm.SelectedCase != -1) {
                RepositoryItemComboBox comboBox = EditItemShape.Edit as RepositoryItemComboBox;
                string selectedText = EditItemShape.EditValue.ToString();
                for (int i = 0; i < comboBox.Items.Count; i++) {
                    if (comboBox.Items[i].ToString() == selectedText) {
                        AppConstants.MainForm.Frame.ICase[AppConstants.MainForm.SelectedCase].m_loadtype = (LoadType2)i;
                        break;
                    }
                }
            }
            DiagramBox.Invalidate();
        }

        private void OnRemoveClick(object sender, ItemClickEventArgs e) {
            RemoveSelectedLoad();	
        }

        private void RemoveSelectedLoad() {
            // The Delete key and the remove button share this path, and it acts only outside add
            // mode and only when a load is selected.
            if (!AppConstants.MainForm.AddRequested && AppConstants.MainForm.SelectedLoad != -1) {
                GalveZo.ICase selectedCase = AppConstants.MainForm.Frame.ICase[AppConstants.MainForm.SelectedCase];
                // An index past the end of the load list removes nothing, but the diagram is still
                // redrawn and the document still marked changed.
                if (AppConstants.MainForm.SelectedLoad < selectedCase.IBeamLoad.Count) {
                    selectedCase.IBeamLoad.RemoveAt(AppConstants.MainForm.SelectedLoad);
                }
                DiagramBox.Invalidate();
                AppConstants.MainForm.MarkChanged();
            }	
        }

        private void OnRemovePointClick(object sender, ItemClickEventArgs e) {
            if (!AppConstants.MainForm.AddRequested && AppConstants.MainForm.SelectedLoad != -1) {
                AppConstants.MainForm.EditBeamLoad();
                DiagramBox.Invalidate();
                AppConstants.MainForm.MarkChanged();
            }
        }
        private void OnEditorKeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Delete) {
                RemoveSelectedLoad();
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
