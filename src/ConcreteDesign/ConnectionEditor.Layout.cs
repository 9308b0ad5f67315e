namespace ConcreteDesign {
    public partial class ConnectionEditor : DevExpress.XtraEditors.XtraUserControl {
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip helpSuperTip = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem helpTitleItem = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem helpItem = new DevExpress.Utils.ToolTipItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConnectionEditor));
            DevExpress.Utils.SuperToolTip previewSuperTip = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem previewTitleItem = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem previewItem = new DevExpress.Utils.ToolTipItem();
            this.ModuleNameEdit = new DevExpress.XtraEditors.TextEdit();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.boltGroup = new DevExpress.XtraEditors.GroupControl();
            this.ChamferedColumnCheck = new DevExpress.XtraEditors.CheckEdit();
            this.ConnectionCombo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ConstructionCombo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ColumnPlateCombo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ColumnPlateLabel = new DevExpress.XtraEditors.LabelControl();
            this.BottomColumnStiffenerCombo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.BottomColumnStiffenerLabel = new DevExpress.XtraEditors.LabelControl();
            this.AxisCombo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.AxisLabel = new DevExpress.XtraEditors.LabelControl();
            this.SigmaLabel = new DevExpress.XtraEditors.LabelControl();
            this.HelpTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.SigmaUnitLabel = new DevExpress.XtraEditors.LabelControl();
            this.ConnectionTypeCombo = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.iconList = new System.Windows.Forms.ImageList(this.components);
            this.DescriptionLabel = new DevExpress.XtraEditors.LabelControl();
            this.BoltQualityLabel = new DevExpress.XtraEditors.LabelControl();
            this.MaterialNameEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.BoltQualityCombo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.OrientationCombo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.OptionTabs = new DevExpress.XtraTab.XtraTabControl();
            this.detailsPage = new DevExpress.XtraTab.XtraTabPage();
            this.LeftBeamStiffenedCheck = new DevExpress.XtraEditors.CheckEdit();
            this.RangeLabel = new DevExpress.XtraEditors.LabelControl();
            this.RangeCombo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.LeftBackingPlatesCheck = new DevExpress.XtraEditors.CheckEdit();
            this.ConnectionTypeLabel = new DevExpress.XtraEditors.LabelControl();
            this.LeftBoltRowsSpin = new DevExpress.XtraEditors.SpinEdit();
            this.ConstructionLabel = new DevExpress.XtraEditors.LabelControl();
            this.LeftBeamBottomStiffenerCombo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.LeftBoltCombo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.rightBeamPage = new DevExpress.XtraTab.XtraTabPage();
            this.NotesCheck = new DevExpress.XtraEditors.CheckEdit();
            this.RangeHintLabel = new DevExpress.XtraEditors.LabelControl();
            this.RightBeamTopStiffenerCombo2 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.OptionCheckB = new DevExpress.XtraEditors.CheckEdit();
            this.RightBoltCombo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.RightBoltLabel = new DevExpress.XtraEditors.LabelControl();
            this.RightBoltRowsSpin = new DevExpress.XtraEditors.SpinEdit();
            this.FormatLabel = new DevExpress.XtraEditors.LabelControl();
            this.RightBeamBottomStiffenerCombo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ApplyCheck = new DevExpress.XtraEditors.CheckEdit();
            this.PreviewBox = new System.Windows.Forms.PictureBox();
            this.toolTips = new DevExpress.Utils.ToolTipController(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ModuleNameEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.boltGroup)).BeginInit();
            this.boltGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ChamferedColumnCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ConnectionCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ConstructionCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ColumnPlateCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomColumnStiffenerCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AxisCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HelpTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ConnectionTypeCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaterialNameEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BoltQualityCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OrientationCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OptionTabs)).BeginInit();
            this.OptionTabs.SuspendLayout();
            this.detailsPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LeftBeamStiffenedCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RangeCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftBackingPlatesCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftBoltRowsSpin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftBeamBottomStiffenerCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftBoltCombo.Properties)).BeginInit();
            this.rightBeamPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NotesCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightBeamTopStiffenerCombo2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OptionCheckB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightBoltCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightBoltRowsSpin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightBeamBottomStiffenerCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ApplyCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PreviewBox)).BeginInit();
            this.SuspendLayout();
            // 
            // ModuleNameEdit
            // 
            this.ModuleNameEdit.Location = new System.Drawing.Point(9, 11);
            this.ModuleNameEdit.Name = ResourceText.GetFormat(194082);
            this.ModuleNameEdit.Size = new System.Drawing.Size(214, 20);
            this.ModuleNameEdit.TabIndex = 61;
            this.ModuleNameEdit.EditValueChanged += new System.EventHandler(this.OnSourceTextChanged);
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Name = ResourceText.GetFormat(176058);
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.boltGroup);
            this.splitContainer.Panel1.Controls.Add(this.OptionTabs);
            this.splitContainer.Panel1.Controls.Add(this.ModuleNameEdit);
            this.splitContainer.Panel1.Controls.Add(this.ApplyCheck);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.PreviewBox);
            this.splitContainer.Size = new System.Drawing.Size(874, 657);
            this.splitContainer.SplitterDistance = 230;
            this.splitContainer.TabIndex = 179;
            // 
            // boltGroup
            // 
            this.boltGroup.Controls.Add(this.ChamferedColumnCheck);
            this.boltGroup.Controls.Add(this.ConnectionCombo);
            this.boltGroup.Controls.Add(this.ConstructionCombo);
            this.boltGroup.Controls.Add(this.ColumnPlateCombo);
            this.boltGroup.Controls.Add(this.ColumnPlateLabel);
            this.boltGroup.Controls.Add(this.BottomColumnStiffenerCombo);
            this.boltGroup.Controls.Add(this.BottomColumnStiffenerLabel);
            this.boltGroup.Controls.Add(this.AxisCombo);
            this.boltGroup.Controls.Add(this.AxisLabel);
            this.boltGroup.Controls.Add(this.SigmaLabel);
            this.boltGroup.Controls.Add(this.HelpTextEdit);
            this.boltGroup.Controls.Add(this.SigmaUnitLabel);
            this.boltGroup.Controls.Add(this.ConnectionTypeCombo);
            this.boltGroup.Controls.Add(this.DescriptionLabel);
            this.boltGroup.Controls.Add(this.BoltQualityLabel);
            this.boltGroup.Controls.Add(this.MaterialNameEdit);
            this.boltGroup.Controls.Add(this.BoltQualityCombo);
            this.boltGroup.Controls.Add(this.OrientationCombo);
            this.boltGroup.Location = new System.Drawing.Point(10, 37);
            this.boltGroup.Name = ResourceText.GetFormat(349459);
            this.boltGroup.ShowCaption = false;
            this.boltGroup.Size = new System.Drawing.Size(213, 377);
            this.boltGroup.TabIndex = 212;
            this.boltGroup.Text = ResourceText.GetFormat(334085);
            // 
            // ChamferedColumnCheck
            // 
            this.ChamferedColumnCheck.Location = new System.Drawing.Point(8, 344);
            this.ChamferedColumnCheck.Name = ResourceText.GetFormat(349500);
            this.ChamferedColumnCheck.Properties.Caption = ResourceText.GetFormat(349553);
            this.ChamferedColumnCheck.Size = new System.Drawing.Size(126, 19);
            this.ChamferedColumnCheck.TabIndex = 223;
            this.ChamferedColumnCheck.EditValueChanged += new System.EventHandler(this.HandleFullRefresh);
            // 
            // ConnectionCombo
            // 
            this.ConnectionCombo.EditValue = ResourceText.GetFormat(349586);
            this.ConnectionCombo.Location = new System.Drawing.Point(8, 137);
            this.ConnectionCombo.Name = ResourceText.GetFormat(349599);
            this.ConnectionCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ConnectionCombo.Properties.Items.AddRange(new object[] {
            ResourceText.GetFormat(349586),
            ResourceText.GetFormat(349652)});
            this.ConnectionCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.ConnectionCombo.Size = new System.Drawing.Size(194, 20);
            this.ConnectionCombo.TabIndex = 222;
            this.ConnectionCombo.SelectedIndexChanged += new System.EventHandler(this.HandleConnectionTypeChanged);
            // 
            // ConstructionCombo
            // 
            this.ConstructionCombo.EditValue = ResourceText.GetFormat(349665);
            this.ConstructionCombo.Location = new System.Drawing.Point(12, 13);
            this.ConstructionCombo.Name = ResourceText.GetFormat(349688);
            this.ConstructionCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ConstructionCombo.Properties.Items.AddRange(new object[] {
            ResourceText.GetFormat(349665),
            ResourceText.GetFormat(349757)});
            this.ConstructionCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.ConstructionCombo.Size = new System.Drawing.Size(190, 20);
            this.ConstructionCombo.TabIndex = 221;
            this.ConstructionCombo.SelectedIndexChanged += new System.EventHandler(this.OnViewChanged);
            // 
            // ColumnPlateCombo
            // 
            this.ColumnPlateCombo.EditValue = ResourceText.GetFormat(349776);
            this.ColumnPlateCombo.Location = new System.Drawing.Point(122, 268);
            this.ColumnPlateCombo.Name = ResourceText.GetFormat(349785);
            this.ColumnPlateCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ColumnPlateCombo.Properties.Items.AddRange(new object[] {
            ResourceText.GetFormat(349776),
            ResourceText.GetFormat(349840),
            ResourceText.GetFormat(349851)});
            this.ColumnPlateCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.ColumnPlateCombo.Size = new System.Drawing.Size(80, 20);
            this.ColumnPlateCombo.TabIndex = 220;
            this.ColumnPlateCombo.SelectedIndexChanged += new System.EventHandler(this.OnViewChanged);
            // 
            // ColumnPlateLabel
            // 
            this.ColumnPlateLabel.Location = new System.Drawing.Point(10, 271);
            this.ColumnPlateLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ColumnPlateLabel.Name = ResourceText.GetFormat(349864);
            this.ColumnPlateLabel.Size = new System.Drawing.Size(63, 13);
            this.ColumnPlateLabel.TabIndex = 219;
            this.ColumnPlateLabel.Text = ResourceText.GetFormat(349919);
            // 
            // BottomColumnStiffenerCombo
            // 
            this.BottomColumnStiffenerCombo.EditValue = ResourceText.GetFormat(349776);
            this.BottomColumnStiffenerCombo.Location = new System.Drawing.Point(122, 242);
            this.BottomColumnStiffenerCombo.Name = ResourceText.GetFormat(349948);
            this.BottomColumnStiffenerCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.BottomColumnStiffenerCombo.Properties.Items.AddRange(new object[] {
            ResourceText.GetFormat(349776),
            ResourceText.GetFormat(350007),
            ResourceText.GetFormat(350024)});
            this.BottomColumnStiffenerCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.BottomColumnStiffenerCombo.Size = new System.Drawing.Size(80, 20);
            this.BottomColumnStiffenerCombo.TabIndex = 218;
            this.BottomColumnStiffenerCombo.SelectedIndexChanged += new System.EventHandler(this.OnViewChanged);
            // 
            // BottomColumnStiffenerLabel
            // 
            this.BottomColumnStiffenerLabel.Location = new System.Drawing.Point(10, 245);
            this.BottomColumnStiffenerLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BottomColumnStiffenerLabel.Name = ResourceText.GetFormat(350041);
            this.BottomColumnStiffenerLabel.Size = new System.Drawing.Size(85, 13);
            this.BottomColumnStiffenerLabel.TabIndex = 217;
            this.BottomColumnStiffenerLabel.Text = ResourceText.GetFormat(350100);
            // 
            // AxisCombo
            // 
            this.AxisCombo.EditValue = ResourceText.GetFormat(349776);
            this.AxisCombo.Location = new System.Drawing.Point(122, 216);
            this.AxisCombo.Name = ResourceText.GetFormat(350133);
            this.AxisCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.AxisCombo.Properties.Items.AddRange(new object[] {
            ResourceText.GetFormat(349776),
            ResourceText.GetFormat(350007),
            ResourceText.GetFormat(350024)});
            this.AxisCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.AxisCombo.Size = new System.Drawing.Size(80, 20);
            this.AxisCombo.TabIndex = 216;
            this.AxisCombo.SelectedIndexChanged += new System.EventHandler(this.OnViewChanged);
            // 
            // AxisLabel
            // 
            this.AxisLabel.Location = new System.Drawing.Point(10, 219);
            this.AxisLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.AxisLabel.Name = ResourceText.GetFormat(350192);
            this.AxisLabel.Size = new System.Drawing.Size(87, 13);
            this.AxisLabel.TabIndex = 215;
            this.AxisLabel.Text = ResourceText.GetFormat(350251);
            // 
            // SigmaLabel
            // 
            this.SigmaLabel.Location = new System.Drawing.Point(169, 321);
            this.SigmaLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.SigmaLabel.Name = ResourceText.GetFormat(186505);
            this.SigmaLabel.Size = new System.Drawing.Size(33, 13);
            this.SigmaLabel.TabIndex = 214;
            this.SigmaLabel.Text = ResourceText.GetFormat(176288);
            // 
            // HelpTextEdit
            // 
            this.HelpTextEdit.EditValue = ResourceText.GetFormat(55256);
            this.HelpTextEdit.Location = new System.Drawing.Point(122, 318);
            this.HelpTextEdit.Name = ResourceText.GetFormat(350284);
            this.HelpTextEdit.Size = new System.Drawing.Size(44, 20);
            helpTitleItem.Text = ResourceText.GetFormat(60709);
            helpItem.LeftIndent = 6;
            helpItem.Text = ResourceText.GetFormat(60709);
            helpSuperTip.Items.Add(helpTitleItem);
            helpSuperTip.Items.Add(helpItem);
            this.HelpTextEdit.SuperTip = helpSuperTip;
            this.HelpTextEdit.TabIndex = 213;
            this.HelpTextEdit.EditValueChanged += new System.EventHandler(this.OnViewChanged);
            // 
            // SigmaUnitLabel
            // 
            this.SigmaUnitLabel.Location = new System.Drawing.Point(10, 321);
            this.SigmaUnitLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.SigmaUnitLabel.Name = ResourceText.GetFormat(350327);
            this.SigmaUnitLabel.Size = new System.Drawing.Size(44, 13);
            this.SigmaUnitLabel.TabIndex = 212;
            this.SigmaUnitLabel.Text = ResourceText.GetFormat(350378);
            // 
            // ConnectionTypeCombo
            // 
            this.ConnectionTypeCombo.EditValue = 0;
            this.ConnectionTypeCombo.Location = new System.Drawing.Point(10, 39);
            this.ConnectionTypeCombo.Name = ResourceText.GetFormat(317536);
            this.ConnectionTypeCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ConnectionTypeCombo.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("自己", 0, 0),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("剑士", ResourceText.GetFormat(33779), 2),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("法师", 2, 1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("刺客", ResourceText.GetFormat(35959), 3),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("猎人", 4, 4),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("骑士", 5, 5),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("商人", 6, 6)});
            this.ConnectionTypeCombo.Properties.LargeImages = this.iconList;
            this.ConnectionTypeCombo.Properties.SmallImages = this.iconList;
            this.ConnectionTypeCombo.Size = new System.Drawing.Size(107, 92);
            this.ConnectionTypeCombo.TabIndex = 181;
            this.ConnectionTypeCombo.SelectedIndexChanged += new System.EventHandler(this.HandleShapeChanged);
            this.ConnectionTypeCombo.EditValueChanged += new System.EventHandler(this.OnViewChanged);
            // 
            // iconList
            // 
            this.iconList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(ResourceText.GetFormat(317581))));
            this.iconList.TransparentColor = System.Drawing.Color.Magenta;
            this.iconList.Images.SetKeyName(0, ResourceText.GetFormat(317654));
            this.iconList.Images.SetKeyName(1, ResourceText.GetFormat(317671));
            this.iconList.Images.SetKeyName(2, ResourceText.GetFormat(317690));
            this.iconList.Images.SetKeyName(3, ResourceText.GetFormat(317703));
            this.iconList.Images.SetKeyName(4, ResourceText.GetFormat(317716));
            this.iconList.Images.SetKeyName(5, ResourceText.GetFormat(350395));
            this.iconList.Images.SetKeyName(6, ResourceText.GetFormat(350418));
            // 
            // DescriptionLabel
            // 
            this.DescriptionLabel.Location = new System.Drawing.Point(10, 296);
            this.DescriptionLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.DescriptionLabel.Name = ResourceText.GetFormat(273821);
            this.DescriptionLabel.Size = new System.Drawing.Size(61, 13);
            this.DescriptionLabel.TabIndex = 207;
            this.DescriptionLabel.Text = ResourceText.GetFormat(273874);
            // 
            // BoltQualityLabel
            // 
            this.BoltQualityLabel.Location = new System.Drawing.Point(10, 194);
            this.BoltQualityLabel.Margin = new System.Windows.Forms.Padding(2);
            this.BoltQualityLabel.Name = ResourceText.GetFormat(282148);
            this.BoltQualityLabel.Size = new System.Drawing.Size(49, 13);
            this.BoltQualityLabel.TabIndex = 211;
            this.BoltQualityLabel.Text = ResourceText.GetFormat(282195);
            // 
            // MaterialNameEdit
            // 
            this.MaterialNameEdit.EditValue = ResourceText.GetFormat(103078);
            this.MaterialNameEdit.Location = new System.Drawing.Point(122, 191);
            this.MaterialNameEdit.Margin = new System.Windows.Forms.Padding(2);
            this.MaterialNameEdit.Name = ResourceText.GetFormat(282216);
            this.MaterialNameEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.MaterialNameEdit.Properties.Items.AddRange(new object[] {
            ResourceText.GetFormat(103078),
            ResourceText.GetFormat(103098),
            ResourceText.GetFormat(103118)});
            this.MaterialNameEdit.Size = new System.Drawing.Size(60, 20);
            this.MaterialNameEdit.TabIndex = 210;
            this.MaterialNameEdit.SelectedIndexChanged += new System.EventHandler(this.OnViewChanged);
            // 
            // BoltQualityCombo
            // 
            this.BoltQualityCombo.EditValue = ResourceText.GetFormat(114647);
            this.BoltQualityCombo.Location = new System.Drawing.Point(122, 293);
            this.BoltQualityCombo.Margin = new System.Windows.Forms.Padding(2);
            this.BoltQualityCombo.Name = ResourceText.GetFormat(273901);
            this.BoltQualityCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.BoltQualityCombo.Properties.Items.AddRange(new object[] {
            ResourceText.GetFormat(114633),
            ResourceText.GetFormat(114640),
            ResourceText.GetFormat(114668),
            ResourceText.GetFormat(114647),
            ResourceText.GetFormat(114675)});
            this.BoltQualityCombo.Size = new System.Drawing.Size(46, 20);
            this.BoltQualityCombo.TabIndex = 209;
            this.BoltQualityCombo.EditValueChanged += new System.EventHandler(this.OnViewChanged);
            // 
            // OrientationCombo
            // 
            this.OrientationCombo.EditValue = ResourceText.GetFormat(322980);
            this.OrientationCombo.Location = new System.Drawing.Point(8, 163);
            this.OrientationCombo.Name = ResourceText.GetFormat(350445);
            this.OrientationCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.OrientationCombo.Properties.Items.AddRange(new object[] {
            ResourceText.GetFormat(322980),
            ResourceText.GetFormat(350488)});
            this.OrientationCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.OrientationCombo.Size = new System.Drawing.Size(194, 20);
            this.OrientationCombo.TabIndex = 192;
            this.OrientationCombo.SelectedIndexChanged += new System.EventHandler(this.HandleConnectionTypeChanged2);
            // 
            // OptionTabs
            // 
            this.OptionTabs.HeaderButtonsShowMode = DevExpress.XtraTab.TabButtonShowMode.Never;
            this.OptionTabs.Location = new System.Drawing.Point(4, 445);
            this.OptionTabs.Name = ResourceText.GetFormat(177334);
            this.OptionTabs.SelectedTabPage = this.detailsPage;
            this.OptionTabs.Size = new System.Drawing.Size(224, 212);
            this.OptionTabs.TabIndex = 1;
            this.OptionTabs.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.detailsPage,
            this.rightBeamPage});
            // 
            // detailsPage
            // 
            this.detailsPage.Controls.Add(this.LeftBeamStiffenedCheck);
            this.detailsPage.Controls.Add(this.RangeLabel);
            this.detailsPage.Controls.Add(this.RangeCombo);
            this.detailsPage.Controls.Add(this.LeftBackingPlatesCheck);
            this.detailsPage.Controls.Add(this.ConnectionTypeLabel);
            this.detailsPage.Controls.Add(this.LeftBoltRowsSpin);
            this.detailsPage.Controls.Add(this.ConstructionLabel);
            this.detailsPage.Controls.Add(this.LeftBeamBottomStiffenerCombo);
            this.detailsPage.Controls.Add(this.LeftBoltCombo);
            this.detailsPage.Name = ResourceText.GetFormat(60362);
            this.detailsPage.Size = new System.Drawing.Size(218, 184);
            this.detailsPage.Text = ResourceText.GetFormat(350541);
            // 
            // LeftBeamStiffenedCheck
            // 
            this.LeftBeamStiffenedCheck.Location = new System.Drawing.Point(12, 161);
            this.LeftBeamStiffenedCheck.Name = ResourceText.GetFormat(350566);
            this.LeftBeamStiffenedCheck.Properties.Caption = ResourceText.GetFormat(350633);
            this.LeftBeamStiffenedCheck.Size = new System.Drawing.Size(126, 19);
            this.LeftBeamStiffenedCheck.TabIndex = 212;
            this.LeftBeamStiffenedCheck.CheckedChanged += new System.EventHandler(this.HandleLeftGirderChanged);
            // 
            // RangeLabel
            // 
            this.RangeLabel.Location = new System.Drawing.Point(12, 49);
            this.RangeLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.RangeLabel.Name = ResourceText.GetFormat(350668);
            this.RangeLabel.Size = new System.Drawing.Size(71, 13);
            this.RangeLabel.TabIndex = 211;
            this.RangeLabel.Text = ResourceText.GetFormat(350735);
            // 
            // RangeCombo
            // 
            this.RangeCombo.EditValue = ResourceText.GetFormat(349776);
            this.RangeCombo.Location = new System.Drawing.Point(12, 67);
            this.RangeCombo.Name = ResourceText.GetFormat(350762);
            this.RangeCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.RangeCombo.Properties.Items.AddRange(new object[] {
            ResourceText.GetFormat(349776),
            ResourceText.GetFormat(350849),
            ResourceText.GetFormat(350890)});
            this.RangeCombo.Size = new System.Drawing.Size(195, 20);
            this.RangeCombo.TabIndex = 210;
            this.RangeCombo.EditValueChanged += new System.EventHandler(this.HandleLinkReinforcementChanged);
            // 
            // LeftBackingPlatesCheck
            // 
            this.LeftBackingPlatesCheck.Location = new System.Drawing.Point(12, 136);
            this.LeftBackingPlatesCheck.Name = ResourceText.GetFormat(350925);
            this.LeftBackingPlatesCheck.Properties.Caption = ResourceText.GetFormat(350988);
            this.LeftBackingPlatesCheck.Size = new System.Drawing.Size(126, 19);
            this.LeftBackingPlatesCheck.TabIndex = 209;
            this.LeftBackingPlatesCheck.CheckedChanged += new System.EventHandler(this.HandleLeftGirderChanged);
            // 
            // ConnectionTypeLabel
            // 
            this.ConnectionTypeLabel.Location = new System.Drawing.Point(12, 22);
            this.ConnectionTypeLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ConnectionTypeLabel.Name = ResourceText.GetFormat(317082);
            this.ConnectionTypeLabel.Size = new System.Drawing.Size(77, 13);
            this.ConnectionTypeLabel.TabIndex = 190;
            this.ConnectionTypeLabel.Text = ResourceText.GetFormat(351019);
            // 
            // LeftBoltRowsSpin
            // 
            this.LeftBoltRowsSpin.EditValue = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.LeftBoltRowsSpin.Location = new System.Drawing.Point(104, 19);
            this.LeftBoltRowsSpin.Name = ResourceText.GetFormat(323823);
            this.LeftBoltRowsSpin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.LeftBoltRowsSpin.Properties.MaxValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.LeftBoltRowsSpin.Properties.MinValue = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.LeftBoltRowsSpin.Size = new System.Drawing.Size(35, 20);
            this.LeftBoltRowsSpin.TabIndex = 200;
            this.LeftBoltRowsSpin.EditValueChanged += new System.EventHandler(this.HandleLeftLinkChanged);
            // 
            // ConstructionLabel
            // 
            this.ConstructionLabel.Location = new System.Drawing.Point(12, 92);
            this.ConstructionLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ConstructionLabel.Name = ResourceText.GetFormat(351052);
            this.ConstructionLabel.Size = new System.Drawing.Size(69, 13);
            this.ConstructionLabel.TabIndex = 194;
            this.ConstructionLabel.Text = ResourceText.GetFormat(351119);
            // 
            // LeftBeamBottomStiffenerCombo
            // 
            this.LeftBeamBottomStiffenerCombo.EditValue = ResourceText.GetFormat(349776);
            this.LeftBeamBottomStiffenerCombo.Location = new System.Drawing.Point(12, 110);
            this.LeftBeamBottomStiffenerCombo.Name = ResourceText.GetFormat(351146);
            this.LeftBeamBottomStiffenerCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.LeftBeamBottomStiffenerCombo.Properties.Items.AddRange(new object[] {
            ResourceText.GetFormat(349776),
            ResourceText.GetFormat(350849),
            ResourceText.GetFormat(350890)});
            this.LeftBeamBottomStiffenerCombo.Size = new System.Drawing.Size(195, 20);
            this.LeftBeamBottomStiffenerCombo.TabIndex = 193;
            this.LeftBeamBottomStiffenerCombo.EditValueChanged += new System.EventHandler(this.HandleLeftGirderChanged);
            // 
            // LeftBoltCombo
            // 
            this.LeftBoltCombo.AllowHtmlTextInToolTip = DevExpress.Utils.DefaultBoolean.True;
            this.LeftBoltCombo.EditValue = ResourceText.GetFormat(273653);
            this.LeftBoltCombo.Location = new System.Drawing.Point(157, 19);
            this.LeftBoltCombo.Margin = new System.Windows.Forms.Padding(2);
            this.LeftBoltCombo.Name = ResourceText.GetFormat(323874);
            this.LeftBoltCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.LeftBoltCombo.Properties.Items.AddRange(new object[] {
            ResourceText.GetFormat(273713),
            ResourceText.GetFormat(273722),
            ResourceText.GetFormat(273653),
            ResourceText.GetFormat(273731),
            ResourceText.GetFormat(273740),
            ResourceText.GetFormat(273749),
            ResourceText.GetFormat(273767),
            ResourceText.GetFormat(273785)});
            this.LeftBoltCombo.Size = new System.Drawing.Size(50, 20);
            this.LeftBoltCombo.TabIndex = 208;
            this.LeftBoltCombo.EditValueChanged += new System.EventHandler(this.HandleRightLinkChanged);
            // 
            // rightBeamPage
            // 
            this.rightBeamPage.Controls.Add(this.NotesCheck);
            this.rightBeamPage.Controls.Add(this.RangeHintLabel);
            this.rightBeamPage.Controls.Add(this.RightBeamTopStiffenerCombo2);
            this.rightBeamPage.Controls.Add(this.OptionCheckB);
            this.rightBeamPage.Controls.Add(this.RightBoltCombo);
            this.rightBeamPage.Controls.Add(this.RightBoltLabel);
            this.rightBeamPage.Controls.Add(this.RightBoltRowsSpin);
            this.rightBeamPage.Controls.Add(this.FormatLabel);
            this.rightBeamPage.Controls.Add(this.RightBeamBottomStiffenerCombo);
            this.rightBeamPage.Name = ResourceText.GetFormat(60387);
            this.rightBeamPage.Size = new System.Drawing.Size(218, 184);
            this.rightBeamPage.Text = ResourceText.GetFormat(351233);
            // 
            // NotesCheck
            // 
            this.NotesCheck.Location = new System.Drawing.Point(12, 161);
            this.NotesCheck.Name = ResourceText.GetFormat(351260);
            this.NotesCheck.Properties.Caption = ResourceText.GetFormat(350633);
            this.NotesCheck.Size = new System.Drawing.Size(126, 19);
            this.NotesCheck.TabIndex = 213;
            this.NotesCheck.CheckedChanged += new System.EventHandler(this.HandleRightGirderChanged);
            // 
            // RangeHintLabel
            // 
            this.RangeHintLabel.Location = new System.Drawing.Point(12, 49);
            this.RangeHintLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.RangeHintLabel.Name = ResourceText.GetFormat(351329);
            this.RangeHintLabel.Size = new System.Drawing.Size(71, 13);
            this.RangeHintLabel.TabIndex = 212;
            this.RangeHintLabel.Text = ResourceText.GetFormat(350735);
            // 
            // RightBeamTopStiffenerCombo2
            // 
            this.RightBeamTopStiffenerCombo2.EditValue = ResourceText.GetFormat(349776);
            this.RightBeamTopStiffenerCombo2.Location = new System.Drawing.Point(12, 67);
            this.RightBeamTopStiffenerCombo2.Name = ResourceText.GetFormat(351398);
            this.RightBeamTopStiffenerCombo2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.RightBeamTopStiffenerCombo2.Properties.Items.AddRange(new object[] {
            ResourceText.GetFormat(349776),
            ResourceText.GetFormat(350849),
            ResourceText.GetFormat(350890)});
            this.RightBeamTopStiffenerCombo2.Size = new System.Drawing.Size(195, 20);
            this.RightBeamTopStiffenerCombo2.TabIndex = 211;
            this.RightBeamTopStiffenerCombo2.EditValueChanged += new System.EventHandler(this.HandleTopStiffenerChanged);
            // 
            // OptionCheckB
            // 
            this.OptionCheckB.Location = new System.Drawing.Point(12, 136);
            this.OptionCheckB.Name = ResourceText.GetFormat(351487);
            this.OptionCheckB.Properties.Caption = ResourceText.GetFormat(350988);
            this.OptionCheckB.Size = new System.Drawing.Size(126, 19);
            this.OptionCheckB.TabIndex = 210;
            this.OptionCheckB.CheckedChanged += new System.EventHandler(this.HandleRightGirderChanged);
            // 
            // RightBoltCombo
            // 
            this.RightBoltCombo.AllowHtmlTextInToolTip = DevExpress.Utils.DefaultBoolean.True;
            this.RightBoltCombo.EditValue = ResourceText.GetFormat(273653);
            this.RightBoltCombo.Location = new System.Drawing.Point(157, 19);
            this.RightBoltCombo.Margin = new System.Windows.Forms.Padding(2);
            this.RightBoltCombo.Name = ResourceText.GetFormat(323192);
            this.RightBoltCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.RightBoltCombo.Properties.Items.AddRange(new object[] {
            ResourceText.GetFormat(273713),
            ResourceText.GetFormat(273722),
            ResourceText.GetFormat(273653),
            ResourceText.GetFormat(273731),
            ResourceText.GetFormat(273740),
            ResourceText.GetFormat(273749),
            ResourceText.GetFormat(273767),
            ResourceText.GetFormat(273785)});
            this.RightBoltCombo.Size = new System.Drawing.Size(50, 20);
            this.RightBoltCombo.TabIndex = 209;
            this.RightBoltCombo.EditValueChanged += new System.EventHandler(this.HandleRightGirderConfirmed);
            // 
            // RightBoltLabel
            // 
            this.RightBoltLabel.Location = new System.Drawing.Point(12, 22);
            this.RightBoltLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.RightBoltLabel.Name = ResourceText.GetFormat(323257);
            this.RightBoltLabel.Size = new System.Drawing.Size(77, 13);
            this.RightBoltLabel.TabIndex = 204;
            this.RightBoltLabel.Text = ResourceText.GetFormat(351019);
            // 
            // RightBoltRowsSpin
            // 
            this.RightBoltRowsSpin.EditValue = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.RightBoltRowsSpin.Location = new System.Drawing.Point(104, 19);
            this.RightBoltRowsSpin.Name = ResourceText.GetFormat(323398);
            this.RightBoltRowsSpin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.RightBoltRowsSpin.Properties.MaxValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.RightBoltRowsSpin.Properties.MinValue = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.RightBoltRowsSpin.Size = new System.Drawing.Size(35, 20);
            this.RightBoltRowsSpin.TabIndex = 205;
            this.RightBoltRowsSpin.EditValueChanged += new System.EventHandler(this.HandleRightGirderEdited);
            // 
            // FormatLabel
            // 
            this.FormatLabel.Location = new System.Drawing.Point(12, 92);
            this.FormatLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.FormatLabel.Name = ResourceText.GetFormat(351552);
            this.FormatLabel.Size = new System.Drawing.Size(69, 13);
            this.FormatLabel.TabIndex = 203;
            this.FormatLabel.Text = ResourceText.GetFormat(351119);
            // 
            // RightBeamBottomStiffenerCombo
            // 
            this.RightBeamBottomStiffenerCombo.EditValue = ResourceText.GetFormat(349776);
            this.RightBeamBottomStiffenerCombo.Location = new System.Drawing.Point(12, 110);
            this.RightBeamBottomStiffenerCombo.Name = ResourceText.GetFormat(351621);
            this.RightBeamBottomStiffenerCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.RightBeamBottomStiffenerCombo.Properties.Items.AddRange(new object[] {
            ResourceText.GetFormat(349776),
            ResourceText.GetFormat(350849),
            ResourceText.GetFormat(350890)});
            this.RightBeamBottomStiffenerCombo.Size = new System.Drawing.Size(195, 20);
            this.RightBeamBottomStiffenerCombo.TabIndex = 202;
            this.RightBeamBottomStiffenerCombo.EditValueChanged += new System.EventHandler(this.HandleRightGirderChanged);
            // 
            // ApplyCheck
            // 
            this.ApplyCheck.Location = new System.Drawing.Point(4, 420);
            this.ApplyCheck.Name = ResourceText.GetFormat(323098);
            this.ApplyCheck.Properties.Caption = ResourceText.GetFormat(323153);
            this.ApplyCheck.Size = new System.Drawing.Size(126, 19);
            this.ApplyCheck.TabIndex = 201;
            this.ApplyCheck.EditValueChanged += new System.EventHandler(this.OnViewChanged);
            // 
            // PreviewBox
            // 
            this.PreviewBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PreviewBox.Location = new System.Drawing.Point(0, 0);
            this.PreviewBox.Name = ResourceText.GetFormat(208307);
            this.PreviewBox.Size = new System.Drawing.Size(640, 657);
            previewTitleItem.Text = ResourceText.GetFormat(205277);
            previewItem.LeftIndent = 6;
            previewItem.Text = ResourceText.GetFormat(205346);
            previewSuperTip.Items.Add(previewTitleItem);
            previewSuperTip.Items.Add(previewItem);
            this.toolTips.SetSuperTip(this.PreviewBox, previewSuperTip);
            this.PreviewBox.TabIndex = 177;
            this.PreviewBox.TabStop = false;
            this.PreviewBox.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPreviewPaint);
            this.PreviewBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.HandleMouseDown);
            this.PreviewBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnPreviewMouseMove);
            // 
            // toolTips
            // 
            this.toolTips.AutoPopDelay = 20000;
            this.toolTips.InitialDelay = 1000;
            this.toolTips.ReshowDelay = 50;
            this.toolTips.Rounded = true;
            this.toolTips.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
            this.toolTips.BeforeShow += new DevExpress.Utils.ToolTipControllerBeforeShowEventHandler(this.HandleToolTipShowing);
            // 
            // ConnectionEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer);
            this.Name = ResourceText.GetFormat(351710);
            this.Size = new System.Drawing.Size(874, 657);
            this.Load += new System.EventHandler(this.OnLoad);
            ((System.ComponentModel.ISupportInitialize)(this.ModuleNameEdit.Properties)).EndInit();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.boltGroup)).EndInit();
            this.boltGroup.ResumeLayout(false);
            this.boltGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ChamferedColumnCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ConnectionCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ConstructionCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ColumnPlateCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomColumnStiffenerCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AxisCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HelpTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ConnectionTypeCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaterialNameEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BoltQualityCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OrientationCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OptionTabs)).EndInit();
            this.OptionTabs.ResumeLayout(false);
            this.detailsPage.ResumeLayout(false);
            this.detailsPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LeftBeamStiffenedCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RangeCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftBackingPlatesCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftBoltRowsSpin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftBeamBottomStiffenerCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftBoltCombo.Properties)).EndInit();
            this.rightBeamPage.ResumeLayout(false);
            this.rightBeamPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NotesCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightBeamTopStiffenerCombo2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OptionCheckB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightBoltCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightBoltRowsSpin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightBeamBottomStiffenerCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ApplyCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PreviewBox)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
