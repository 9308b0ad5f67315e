namespace ConcreteDesign
{
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using System.ComponentModel;
    using System.Windows.Forms;
    using GalveZo;

    public partial class ConcreteReportControl : XtraUserControl
    {
        public GalveZo.Module101 CurrentModule;
        private bool isLoading;
        private double savedValueOne;
        private double savedValueTwo;
        private double savedValueThree;
        private IContainer components;
        private LabelControl nLabel;
        private LabelControl nUnitLabel;
        private TextEdit infoEdit;
        private LabelControl mLabel;
        private LabelControl mUnitLabel;
        private TextEdit mEdit;
        private LabelControl vLabel;
        private LabelControl vUnitLabel;
        private TextEdit vEdit;
        private LabelControl tLabel;
        private LabelControl tUnitLabel;
        private TextEdit tEdit;
        private LabelControl nkLabel;
        private LabelControl nkUnitLabel;
        private TextEdit nkEdit;
        private LabelControl mkLabel;
        private LabelControl mkUnitLabel;
        private TextEdit mkEdit;
        public TextEdit DescriptionEdit;
        private SplitContainer MainSplitContainer;
        private PictureBox DiagramPictureBox;
        private GroupControl ParametersGroup;
        private SimpleButton ApplyButton;
        private SplitContainer DetailSplitContainer;
        private CheckEdit KappaCheckEdit;
        private InputValidator validator = new InputValidator();
        public DevExpress.XtraEditors.DXErrorProvider.ErrorType InformationErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical;
        public DevExpress.XtraEditors.DXErrorProvider.ErrorType CriticalErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Warning;

        public ConcreteReportControl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// True writes the boxes into the module, false fills the boxes from the module. The
        /// diagram is redrawn in both cases.
        /// </summary>
        public void SetEditingState(bool save)
        {
            if (save)
            {
                this.SaveModuleValues();
            }
            else
            {
                this.LoadModuleValues();
            }
            this.RedrawDiagram();
        }

        public void RedrawDiagram()
        {
            // Invalidate only queues a repaint, so the diagram is drawn on the next paint pass.
            this.DiagramPictureBox.Invalidate();
        }

        private void LoadModuleValues()
        {
            Berekening_Module101 tag = AppConstants.MainForm.ProjectTree.FocusedNode.Tag as Berekening_Module101;
            if (tag != null)
            {
                this.RefreshLabels();
                // CurrentModule must be taken from the focused calculation before any box is
                // filled, because every box reads from it.
                this.CurrentModule = tag.module;
                string str = this.CurrentModule.m_prof.m_concrete?.m_betonkwaliteit;
                // isLoading stays true only while the boxes below are filled from the module, and
                // it is cleared again once the kappa box is set.
                this.isLoading = true;
                this.DescriptionEdit.Text = tag.omschrijving;
                this.infoEdit.Text = string.Format(StringTable.GetString(0xa8d), this.CurrentModule.AxialForceEd);
                this.mEdit.Text = string.Format(StringTable.GetString(0xa8d), this.CurrentModule.MomentEd);
                this.vEdit.Text = string.Format(StringTable.GetString(0xa8d), this.CurrentModule.TorsionEd);
                this.tEdit.Text = string.Format(StringTable.GetString(0xa8d), this.CurrentModule.ShearEd);
                this.nkEdit.Text = string.Format(StringTable.GetString(0xa8d), this.CurrentModule.AxialForceK);
                this.mkEdit.Text = string.Format(StringTable.GetString(0xa8d), this.CurrentModule.MomentK);
                this.KappaCheckEdit.Checked = this.CurrentModule.m_bMNkappa;
                this.isLoading = false;
            }
        }

        private void SaveModuleValues()
        {
            DevExpress.XtraTreeList.Nodes.TreeListNode focusedNode = AppConstants.MainForm.ProjectTree.FocusedNode;
            GalveZo.Berekening tag = (GalveZo.Berekening) focusedNode.Tag;
            // The kind is checked before casting to Berekening_Module101, so a calculation of
            // another kind is left untouched.
            if ((tag != null) && (tag.mod == CalcKind.Module101))
            {
                GalveZo.Berekening_Module101 module = (GalveZo.Berekening_Module101) focusedNode.Tag;
                if (module != null)
                {
                    this.CurrentModule = module.module;
                    DevExpress.XtraEditors.DXErrorProvider.ErrorType critical = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical;
                    // Each box is checked against the same MinimumValue to MaximumValue range. The
                    // value ValidateDouble returns is what gets written to the module.
                    this.CurrentModule.AxialForceEd = AppConstants.MainForm.ValidateDouble(this.infoEdit, StringTable.GetString(0x364a9), AppConstants.MainForm.MinimumValue, AppConstants.MainForm.MaximumValue, false, critical);
                    this.CurrentModule.MomentEd = AppConstants.MainForm.ValidateDouble(this.mEdit, StringTable.GetString(0x441ff), AppConstants.MainForm.MinimumValue, AppConstants.MainForm.MaximumValue, false, critical);
                    this.CurrentModule.TorsionEd = AppConstants.MainForm.ValidateDouble(this.vEdit, StringTable.GetString(0x31856), AppConstants.MainForm.MinimumValue, AppConstants.MainForm.MaximumValue, false, critical);
                    this.CurrentModule.ShearEd = AppConstants.MainForm.ValidateDouble(this.tEdit, StringTable.GetString(0x5a2dc), AppConstants.MainForm.MinimumValue, AppConstants.MainForm.MaximumValue, false, critical);
                    this.CurrentModule.AxialForceK = AppConstants.MainForm.ValidateDouble(this.nkEdit, StringTable.GetString(0x5a2e3), AppConstants.MainForm.MinimumValue, AppConstants.MainForm.MaximumValue, false, critical);
                    this.CurrentModule.MomentK = AppConstants.MainForm.ValidateDouble(this.mkEdit, StringTable.GetString(0x5a2e8), AppConstants.MainForm.MinimumValue, AppConstants.MainForm.MaximumValue, false, critical);
                    this.CurrentModule.m_bMNkappa = this.KappaCheckEdit.Checked;
                    // Saving during a project load does not flag the project as modified.
                    if (!AppConstants.MainForm.IsLoadingProject)
                    {
                        AppConstants.MainForm.MarkModified();
                    }
                }
            }
        }

        public void ShowModule(Berekening_Module101 calculation)
        {
            // A null calculation, or any call made while a project is loading, leaves the report
            // as it is.
            if ((calculation != null) && !AppConstants.MainForm.IsLoadingProject)
            {
                // The calculation is reset before printing, so the report never shows results from
                // before the reset.
                calculation.module.ResetCalculation();
                this.PrintSectionReport(calculation);
            }
        }

        // The calls MainForm makes on every module panel.
        public void RefreshView() => this.RedrawDiagram();
        public void Render(Berekening_Module101 calculation) => this.ShowModule(calculation);
        public void Print(Berekening_Module101 calculation) => this.ShowModule(calculation);
        public void PrintForm() => this.ShowModule(AppConstants.MainForm.ProjectTree.FocusedNode?.Tag as Berekening_Module101);
    }
}
