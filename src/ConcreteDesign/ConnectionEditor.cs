using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using X;
using XC;
using GalveZo;
using SolveTiaApp;
using DevExpress.XtraTreeList.Nodes;

namespace ConcreteDesign {
 public partial class ConnectionEditor : DevExpress.XtraEditors.XtraUserControl {
  public GalveZo.Module203 Model;

  private bool isLoading;
  public ChartPainter Calculator;
  private DrawMode Palette;

  double defaultScale = 1;
  float penWidthThin = 4;
  float penWidthNormal = 8;
  float drawOffsetX = 55;
  float drawScale = 2;
  float drawMargin = 12;
  float drawGap = 8;
  float drawColumnWidth = 40;
  float drawLineWidth = 4;
  float arrowGap = 20f;

  Graphics graphics;
  double boltSpacing;
  double columnHeight;
  double beamSpan;

  double originY;
  double axialLoad;
  double momentLimit;
  double axialLoad2;
  double edgeDistance;


  public int MemberIndex;

  public bool IsEditable=true;
  private System.ComponentModel.IContainer components;
  public DevExpress.XtraEditors.TextEdit ModuleNameEdit;
  private System.Windows.Forms.SplitContainer splitContainer;
  private DevExpress.XtraEditors.ImageComboBoxEdit ConnectionTypeCombo;
  private System.Windows.Forms.ImageList iconList;
  private System.Windows.Forms.PictureBox PreviewBox;
  private DevExpress.XtraEditors.LabelControl ConnectionTypeLabel;
  private DevExpress.XtraEditors.LabelControl ConstructionLabel;
  private DevExpress.XtraEditors.ComboBoxEdit LeftBeamBottomStiffenerCombo;
  private DevExpress.XtraEditors.ComboBoxEdit OrientationCombo;
  private DevExpress.XtraTab.XtraTabControl OptionTabs;
  private DevExpress.XtraTab.XtraTabPage detailsPage;
  private DevExpress.XtraEditors.SpinEdit LeftBoltRowsSpin;
  private DevExpress.XtraTab.XtraTabPage rightBeamPage;
  private DevExpress.XtraEditors.CheckEdit ApplyCheck;
  private DevExpress.XtraEditors.LabelControl BoltQualityLabel;
  private DevExpress.XtraEditors.ComboBoxEdit MaterialNameEdit;
  private DevExpress.XtraEditors.LabelControl DescriptionLabel;
  private DevExpress.XtraEditors.ComboBoxEdit LeftBoltCombo;
  private DevExpress.XtraEditors.ComboBoxEdit RightBoltCombo;
  private DevExpress.XtraEditors.LabelControl RightBoltLabel;
  private DevExpress.XtraEditors.SpinEdit RightBoltRowsSpin;
  private DevExpress.XtraEditors.LabelControl FormatLabel;
  private DevExpress.XtraEditors.ComboBoxEdit RightBeamBottomStiffenerCombo;
  private DevExpress.XtraEditors.ComboBoxEdit BoltQualityCombo;
  private DevExpress.XtraEditors.GroupControl boltGroup;
  private DevExpress.XtraEditors.LabelControl SigmaLabel;
  private DevExpress.XtraEditors.TextEdit HelpTextEdit;
  private DevExpress.XtraEditors.LabelControl SigmaUnitLabel;
  private DevExpress.XtraEditors.CheckEdit LeftBackingPlatesCheck;
  private DevExpress.XtraEditors.CheckEdit OptionCheckB;
  private DevExpress.XtraEditors.ComboBoxEdit AxisCombo;
  private DevExpress.XtraEditors.LabelControl AxisLabel;
  private DevExpress.XtraEditors.ComboBoxEdit ColumnPlateCombo;
  private DevExpress.XtraEditors.LabelControl ColumnPlateLabel;
  private DevExpress.XtraEditors.ComboBoxEdit BottomColumnStiffenerCombo;
  private DevExpress.XtraEditors.LabelControl BottomColumnStiffenerLabel;
  private DevExpress.XtraEditors.LabelControl RangeLabel;
  private DevExpress.XtraEditors.ComboBoxEdit RangeCombo;
  private DevExpress.XtraEditors.LabelControl RangeHintLabel;
  private DevExpress.XtraEditors.ComboBoxEdit RightBeamTopStiffenerCombo2;
  private DevExpress.Utils.ToolTipController toolTips;
  private DevExpress.XtraEditors.ComboBoxEdit ConnectionCombo;
  private DevExpress.XtraEditors.ComboBoxEdit ConstructionCombo;
  private DevExpress.XtraEditors.CheckEdit ChamferedColumnCheck;
  private DevExpress.XtraEditors.CheckEdit LeftBeamStiffenedCheck;
  private DevExpress.XtraEditors.CheckEdit NotesCheck;

  public ConnectionEditor() {
   InitializeComponent();
  }

  public void ShowModule(bool save) {
   if (save)
    SaveModule();
   else
    LoadModule();
   AppConstants.Services.ValueParser.Refresh();
   PreviewBox.Invalidate();
  }

  public void RefreshPreview() {
   PreviewBox.Invalidate();
  }

  void LoadModule() {
   GalveZo.Berekening_Module203 calculation = (GalveZo.Berekening_Module203) AppConstants.MainForm.CalculationTree.FocusedNode.Tag;
   if (calculation == null) return;

   Model = calculation.module;

   // Each beam is linked to this module before its geometry is updated, and that order is kept.
   Model.m_ligger_links.SetModule(Model);
   Model.m_ligger_rechts.SetModule(Model);
   Model.m_ligger_links.UpdateGeometry();
   Model.m_ligger_rechts.UpdateGeometry();

   // SaveModule returns at once while this flag is set, so any save triggered while the controls
   // are being filled cannot write half-loaded values back into the model. It must be cleared at
   // the end of this method, or later edits are never saved.
   isLoading = true;

   ModuleNameEdit.Text = calculation.omschrijving;

   ConnectionTypeCombo.SelectedIndex = (int) Model.m_type_verbinding;
   UpdateSelection();
   // The other inputs SaveModule reads back, so a save after loading keeps the module's values.
   OrientationCombo.SelectedIndex = (int) Model.m_type_kopplaat;
   ConstructionCombo.SelectedIndex = (int) Model.m_type_constructie;
   ConnectionCombo.SelectedIndex = (int) Model.m_verbinding;
   ChamferedColumnCheck.Checked = Model.m_bkolom_afschuinen;
   AxisCombo.SelectedIndex = (int) Model.m_kolomschot_boven;
   BottomColumnStiffenerCombo.SelectedIndex = (int) Model.m_kolomschot_onder;
   ColumnPlateCombo.SelectedIndex = (int) Model.m_kolomlijfplaat;
   BoltQualityCombo.Text = Model.m_boutkwaliteit;
   MaterialNameEdit.Text = Model.m_materialname;
   HelpTextEdit.Text = Model.m_sigma_com_Ed.ToString();
   ApplyCheck.Checked = Model.m_bLiggersSymmetrisch;
   LeftBeamBottomStiffenerCombo.SelectedIndex = (int) Model.m_ligger_links.m_liggerversterking_onder;
   RangeCombo.SelectedIndex = (int) Model.m_ligger_links.m_liggerversterking_boven;
   LeftBoltRowsSpin.Value = Model.m_ligger_links.m_nboutrijen;
   LeftBoltCombo.Text = Model.m_ligger_links.m_bout;
   LeftBackingPlatesCheck.Checked = Model.m_ligger_links.m_bachterlegplaten;
   LeftBeamStiffenedCheck.Checked = Model.m_ligger_links.m_bligger_versterking;
   RightBeamBottomStiffenerCombo.SelectedIndex = (int) Model.m_ligger_rechts.m_liggerversterking_onder;
   RightBeamTopStiffenerCombo2.SelectedIndex = (int) Model.m_ligger_rechts.m_liggerversterking_boven;
   RightBoltRowsSpin.Value = Model.m_ligger_rechts.m_nboutrijen;
   RightBoltCombo.Text = Model.m_ligger_rechts.m_bout;
   OptionCheckB.Checked = Model.m_ligger_rechts.m_bachterlegplaten;
   NotesCheck.Checked = Model.m_ligger_rechts.m_bligger_versterking;

   ConstructionCombo.SelectedIndex = (int) Model.m_type_constructie;
   ConnectionCombo.SelectedIndex = (int) Model.m_verbinding;
   OrientationCombo.SelectedIndex = (int) Model.m_type_kopplaat;
   ChamferedColumnCheck.Checked = Model.m_bkolom_afschuinen;
   AxisCombo.SelectedIndex = (int) Model.m_kolomschot_boven;
   BottomColumnStiffenerCombo.SelectedIndex = (int) Model.m_kolomschot_onder;
   ColumnPlateCombo.SelectedIndex = (int) Model.m_kolomlijfplaat;

   BoltQualityCombo.Text = Model.m_boutkwaliteit;
   MaterialNameEdit.Text = Model.m_materialname;
   // The "0" format rounds to a whole number, so 235.6 is shown as "236".
   HelpTextEdit.Text = string.Format("{0:0}", Model.m_sigma_com_Ed);

   ApplyCheck.Checked = Model.m_bLiggersSymmetrisch;

   LeftBeamBottomStiffenerCombo.SelectedIndex = (int) Model.m_ligger_links.m_liggerversterking_onder;
   RangeCombo.SelectedIndex = (int) Model.m_ligger_links.m_liggerversterking_boven;
   LeftBoltRowsSpin.Text = string.Format("{0:0}", Model.m_ligger_links.m_nboutrijen);
   LeftBoltCombo.Text = Model.m_ligger_links.m_bout;
   LeftBackingPlatesCheck.Checked = Model.m_ligger_links.m_bachterlegplaten;
   LeftBeamStiffenedCheck.Checked = Model.m_ligger_links.m_bligger_versterking;

   RightBeamBottomStiffenerCombo.SelectedIndex = (int) Model.m_ligger_rechts.m_liggerversterking_onder;
   RightBeamTopStiffenerCombo2.SelectedIndex = (int) Model.m_ligger_rechts.m_liggerversterking_boven;
   RightBoltRowsSpin.Text = string.Format("{0:0}", Model.m_ligger_rechts.m_nboutrijen);
   RightBoltCombo.Text = Model.m_ligger_rechts.m_bout;
   OptionCheckB.Checked = Model.m_ligger_rechts.m_bachterlegplaten;
   NotesCheck.Checked = Model.m_ligger_rechts.m_bligger_versterking;

   UpdateDependentEditors();
   UpdateLinkCheckStates();

   // Only a column-top joint offers the chamfered column option.
   ChamferedColumnCheck.Enabled = Model.m_type_verbinding == JointType.ColumnTop;

   // The column web plate and the bottom column stiffener apply to every joint type except Splice.
   ColumnPlateLabel.Enabled =
   BottomColumnStiffenerLabel.Enabled =
   ColumnPlateCombo.Enabled =
   BottomColumnStiffenerCombo.Enabled = Model.m_type_verbinding != JointType.Splice;

   // For ColumnTop, Shear and Splice joints the top column stiffener is always forced to None and
   // its editor is disabled. The same rule is applied in SaveModule.
   if (Model.m_type_verbinding == JointType.ColumnTop ||
    Model.m_type_verbinding == JointType.Shear ||
    Model.m_type_verbinding == JointType.Splice)
   {
    AxisLabel.Enabled = AxisCombo.Enabled = false;
    Model.m_kolomschot_boven = ColumnStiffenerType.None;
   }
   else
    AxisLabel.Enabled = AxisCombo.Enabled = true;

   UpdateVisibility();

   isLoading = false;
  }

  void SaveModule() {
   if (isLoading) return;

   TreeListNode node = AppConstants.MainForm.CalculationTree.FocusedNode;

   GalveZo.Berekening calculation = (GalveZo.Berekening) node.Tag;
   // The kind is checked before the cast to Berekening_Module203, so focusing another kind of
   // calculation returns here instead of throwing InvalidCastException.
   if (calculation == null || calculation.mod != CalcKind.Module203) return;

   GalveZo.Berekening_Module203 moduleCalculation = (GalveZo.Berekening_Module203) node.Tag;
   if (moduleCalculation == null) return;
   Model = moduleCalculation.module;

   // The document is marked modified before any field is written, even if a value read later is
   // rejected.
   AppConstants.MainForm.MarkModified();

   DevExpress.XtraEditors.DXErrorProvider.ErrorType et = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical;

   Model.m_type_verbinding = (JointType) ConnectionTypeCombo.SelectedIndex;
   UpdateSelection();

   Model.m_type_kopplaat = (CouplingType) OrientationCombo.SelectedIndex;
   Model.m_type_constructie = (ConstructionType) ConstructionCombo.SelectedIndex;
   Model.m_verbinding = (ConnectionMethod) ConnectionCombo.SelectedIndex;
   Model.m_bkolom_afschuinen = ChamferedColumnCheck.Checked;
   // A chamfered column sets m_lkolom_boven to zero.
   if (Model.m_bkolom_afschuinen) Model.m_lkolom_boven = 0;
   Model.m_kolomschot_boven = (ColumnStiffenerType) AxisCombo.SelectedIndex;
   Model.m_kolomschot_onder = (ColumnStiffenerType) BottomColumnStiffenerCombo.SelectedIndex;
   Model.m_kolomlijfplaat = (WebPlateType) ColumnPlateCombo.SelectedIndex;
   Model.m_boutkwaliteit = BoltQualityCombo.Text;
   Model.m_materialname = MaterialNameEdit.Text;
   // The one material name is copied to both beam profiles and the column profile, so all three
   // members always share a material.
   Model.m_ligger_links.m_prof.m_materialname = Model.m_ligger_rechts.m_prof.m_materialname = Model.m_prof_kolom.m_materialname = Model.m_materialname;

   Model.m_sigma_com_Ed = AppConstants.MainForm.ReadValue(HelpTextEdit, "", 0, AppConstants.MainForm.MaxValue, true, et);

   /* ligger links */

   Model.m_bLiggersSymmetrisch = ApplyCheck.Checked;

   Model.m_ligger_links.m_liggerversterking_onder = (ReinforcementType) LeftBeamBottomStiffenerCombo.SelectedIndex;
   Model.m_ligger_links.m_liggerversterking_boven = (ReinforcementType) RangeCombo.SelectedIndex;
   Model.m_ligger_links.m_nboutrijen = (int) AppConstants.MainForm.ReadValue(LeftBoltRowsSpin, AppConstants.Services.Strings.Get(296), 2, 10, true, et);
   Model.m_ligger_links.m_bout = LeftBoltCombo.Text;
   // The diameter is taken from the bolt name just stored, so m_dbout always matches m_bout.
   Model.GetBoltDiameter(Model.m_ligger_links.m_bout, out Model.m_ligger_links.m_dbout);
   Model.m_ligger_links.m_bachterlegplaten = LeftBackingPlatesCheck.Checked;
   Model.m_ligger_links.m_bligger_versterking = LeftBeamStiffenedCheck.Checked;
   /* ligger rechts */
   Model.m_ligger_rechts.m_liggerversterking_onder = (ReinforcementType) RightBeamBottomStiffenerCombo.SelectedIndex;
   Model.m_ligger_rechts.m_liggerversterking_boven = (ReinforcementType) RightBeamTopStiffenerCombo2.SelectedIndex;
   Model.m_ligger_rechts.m_nboutrijen = (int) AppConstants.MainForm.ReadValue(RightBoltRowsSpin, AppConstants.Services.Strings.Get(296), 2, 10, false, et);
   Model.m_ligger_rechts.m_bout = RightBoltCombo.Text;
   Model.GetBoltDiameter(Model.m_ligger_rechts.m_bout, out Model.m_ligger_rechts.m_dbout);
   Model.m_ligger_rechts.m_bachterlegplaten = OptionCheckB.Checked;
   Model.m_ligger_rechts.m_bligger_versterking = NotesCheck.Checked;

   // The enable rules are applied again here because the joint type may have changed since the
   // module was loaded.
   ChamferedColumnCheck.Enabled = Model.m_type_verbinding == JointType.ColumnTop;

   ColumnPlateLabel.Enabled =
   BottomColumnStiffenerLabel.Enabled =
   ColumnPlateCombo.Enabled =
   BottomColumnStiffenerCombo.Enabled =
   Model.m_type_verbinding != JointType.Splice;

   if (Model.m_type_verbinding == JointType.ColumnTop ||
    Model.m_type_verbinding == JointType.Shear ||
    Model.m_type_verbinding == JointType.Splice) {
    AxisLabel.Enabled = AxisCombo.Enabled = false;
    Model.m_kolomschot_boven = ColumnStiffenerType.None;
   }
   else
    AxisLabel.Enabled = AxisCombo.Enabled = true;

   // No recalculation starts while the main form reports IsUpdating.
   if (!AppConstants.MainForm.IsUpdating) AppConstants.MainForm.Recalculate();
  }

  void UpdateSelection() {
  }

  public void PrepareModule(GalveZo.Berekening_Module203 calculation) {
   if (calculation == null) return;
   // Nothing is calculated or printed while the main form reports IsUpdating.
   if (AppConstants.MainForm.IsUpdating) return;

   // The module is calculated first, so the report is built from the current inputs.
   calculation.module.Calculate();

   PrintReport(calculation);
  }

 }
}
