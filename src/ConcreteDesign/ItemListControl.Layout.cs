namespace ConcreteDesign
{
    public partial class ItemListControl : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Builds every control; layout stays suspended until all properties are set.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip superToolTip13 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem13 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip14 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem14 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem13 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip15 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem15 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem14 = new DevExpress.Utils.ToolTipItem();
            this.DescriptionBox = new DevExpress.XtraEditors.TextEdit();
            this.DescriptionLabel = new DevExpress.XtraEditors.LabelControl();
            this.RoofDimensionBox = new DevExpress.XtraEditors.TextEdit();
            this.RoofDimensionLabel = new DevExpress.XtraEditors.LabelControl();
            this.DimensionCaptionLabel = new DevExpress.XtraEditors.LabelControl();
            this.GeometryGroup = new DevExpress.XtraEditors.GroupControl();
            this.SpacingBox = new DevExpress.XtraEditors.TextEdit();
            this.SpacingLabel = new DevExpress.XtraEditors.LabelControl();
            this.SpacingHintLabel = new DevExpress.XtraEditors.LabelControl();
            this.RoofTypeGroup = new DevExpress.XtraEditors.RadioGroup();
            this.CoveringCheck = new DevExpress.XtraEditors.CheckEdit();
            this.CoveringModulusBox = new DevExpress.XtraEditors.TextEdit();
            this.ModulusLabel = new DevExpress.XtraEditors.LabelControl();
            this.CoveringLabel = new DevExpress.XtraEditors.LabelControl();
            this.CoveringInertiaBox = new DevExpress.XtraEditors.TextEdit();
            this.InertiaLabel = new DevExpress.XtraEditors.LabelControl();
            this.ModulusHintLabel = new DevExpress.XtraEditors.LabelControl();
            this.CoveringThicknessBox = new DevExpress.XtraEditors.TextEdit();
            this.ThicknessLabel = new DevExpress.XtraEditors.LabelControl();
            this.ThicknessHintLabel = new DevExpress.XtraEditors.LabelControl();
            this.RafterCountSpin = new DevExpress.XtraEditors.SpinEdit();
            this.ProfileLabel = new DevExpress.XtraEditors.LabelControl();
            this.SupportLengthBox = new DevExpress.XtraEditors.TextEdit();
            this.ExtraLabel1 = new DevExpress.XtraEditors.LabelControl();
            this.ExtraLabel2 = new DevExpress.XtraEditors.LabelControl();
            this.DesignLoadLabel = new DevExpress.XtraEditors.LabelControl();
            this.LoadButton = new DevExpress.XtraEditors.SimpleButton();
            this.ProfileEdit = new DevExpress.XtraEditors.ButtonEdit();
            this.LoadGroup = new DevExpress.XtraEditors.GroupControl();
            this.TabControl = new DevExpress.XtraTab.XtraTabControl();
            this.GeometryPage = new DevExpress.XtraTab.XtraTabPage();
            this.FieldLabel6 = new DevExpress.XtraEditors.LabelControl();
            this.NoteLabelB = new System.Windows.Forms.Label();
            this.SpanLabel = new System.Windows.Forms.Label();
            this.PermanentLoadBox = new DevExpress.XtraEditors.TextEdit();
            this.FieldLabel4 = new DevExpress.XtraEditors.LabelControl();
            this.CeilingLoadBox = new DevExpress.XtraEditors.TextEdit();
            this.FieldLabel5 = new DevExpress.XtraEditors.LabelControl();
            this.NoteLabelA = new System.Windows.Forms.Label();
            this.FieldLabel3 = new DevExpress.XtraEditors.LabelControl();
            this.RoofPanelLoadBox = new DevExpress.XtraEditors.TextEdit();
            this.FieldLabel1 = new DevExpress.XtraEditors.LabelControl();
            this.TileLoadBox = new DevExpress.XtraEditors.TextEdit();
            this.BatteningLoadBox = new DevExpress.XtraEditors.TextEdit();
            this.SnowCaptionLabel = new DevExpress.XtraEditors.LabelControl();
            this.PanelLabel = new System.Windows.Forms.Label();
            this.ResultPage = new DevExpress.XtraTab.XtraTabPage();
            this.StatusLabel = new System.Windows.Forms.Label();
            this.CharacteristicLabel = new DevExpress.XtraEditors.LabelControl();
            this.FieldLabel2 = new DevExpress.XtraEditors.LabelControl();
            this.UpperLoadBox = new DevExpress.XtraEditors.TextEdit();
            this.LowerLoadBox = new DevExpress.XtraEditors.TextEdit();
            this.UnitLabelB = new DevExpress.XtraEditors.LabelControl();
            this.UnitLabelA = new DevExpress.XtraEditors.LabelControl();
            this.SnowPage = new DevExpress.XtraTab.XtraTabPage();
            this.WindAreaCombo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ComboCaption = new DevExpress.XtraEditors.LabelControl();
            this.ExtraLabel5 = new DevExpress.XtraEditors.LabelControl();
            this.WindPressureBox = new DevExpress.XtraEditors.TextEdit();
            this.ConfirmButton = new DevExpress.XtraEditors.SimpleButton();
            this.ResultLabel = new DevExpress.XtraEditors.LabelControl();
            this.UnitLabelE = new DevExpress.XtraEditors.LabelControl();
            this.TerrainCombo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.UnitLabelD = new DevExpress.XtraEditors.LabelControl();
            this.HeightBox = new DevExpress.XtraEditors.TextEdit();
            this.UnitLabelC = new DevExpress.XtraEditors.LabelControl();
            this.WindPage = new DevExpress.XtraTab.XtraTabPage();
            this.SnowCheck = new System.Windows.Forms.CheckBox();
            this.CheckLabel = new DevExpress.XtraEditors.LabelControl();
            this.AnnexGroup = new DevExpress.XtraEditors.GroupControl();
            this.CalculateButton = new DevExpress.XtraEditors.SimpleButton();
            this.SnowAreaBox = new DevExpress.XtraEditors.TextEdit();
            this.SnowZoneCombo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.SnowZoneLabel = new DevExpress.XtraEditors.LabelControl();
            this.SnowAreaLabel = new DevExpress.XtraEditors.LabelControl();
            this.SnowClimateCombo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ExtraLabel6 = new DevExpress.XtraEditors.LabelControl();
            this.SnowClimateLabel = new DevExpress.XtraEditors.LabelControl();
            this.SnowLoadBox = new DevExpress.XtraEditors.TextEdit();
            this.SnowLoadLabel = new DevExpress.XtraEditors.LabelControl();
            this.WallPlateLoadBox = new DevExpress.XtraEditors.TextEdit();
            this.ExtraLabel3 = new DevExpress.XtraEditors.LabelControl();
            this.ExtraLabel4 = new DevExpress.XtraEditors.LabelControl();
            this.DeflectionCaption = new System.Windows.Forms.Label();
            this.DeflectionCombo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.DeflectionHintLabel = new System.Windows.Forms.Label();
            this.ProfilePicture = new System.Windows.Forms.PictureBox();
            this.SplitPanel = new System.Windows.Forms.SplitContainer();
            this.DeflectionCheck = new DevExpress.XtraEditors.CheckEdit();
            this.DoubleBendCheck = new DevExpress.XtraEditors.CheckEdit();
            this.ToolTips = new DevExpress.Utils.ToolTipController(this.components);
            this.Worker = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.DescriptionBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RoofDimensionBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GeometryGroup)).BeginInit();
            this.GeometryGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SpacingBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RoofTypeGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CoveringCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CoveringModulusBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CoveringInertiaBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CoveringThicknessBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RafterCountSpin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SupportLengthBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProfileEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LoadGroup)).BeginInit();
            this.LoadGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TabControl)).BeginInit();
            this.TabControl.SuspendLayout();
            this.GeometryPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PermanentLoadBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CeilingLoadBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RoofPanelLoadBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TileLoadBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BatteningLoadBox.Properties)).BeginInit();
            this.ResultPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UpperLoadBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LowerLoadBox.Properties)).BeginInit();
            this.SnowPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.WindAreaCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WindPressureBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TerrainCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HeightBox.Properties)).BeginInit();
            this.WindPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AnnexGroup)).BeginInit();
            this.AnnexGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SnowAreaBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SnowZoneCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SnowClimateCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SnowLoadBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WallPlateLoadBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DeflectionCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProfilePicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel)).BeginInit();
            this.SplitPanel.Panel1.SuspendLayout();
            this.SplitPanel.Panel2.SuspendLayout();
            this.SplitPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DeflectionCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DoubleBendCheck.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // DescriptionBox
            // 
            this.DescriptionBox.Location = new System.Drawing.Point(9, 17);
            this.DescriptionBox.Name = ResourceText.GetFormat(194082);
            this.DescriptionBox.Size = new System.Drawing.Size(245, 20);
            this.DescriptionBox.TabIndex = 0;
            this.DescriptionBox.EditValueChanged += new System.EventHandler(this.OnDescriptionChanged);
            // 
            // DescriptionLabel
            // 
            this.DescriptionLabel.Location = new System.Drawing.Point(111, 139);
            this.DescriptionLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.DescriptionLabel.Name = ResourceText.GetFormat(331350);
            this.DescriptionLabel.Size = new System.Drawing.Size(21, 13);
            this.DescriptionLabel.TabIndex = 132;
            this.DescriptionLabel.Text = ResourceText.GetFormat(331381);
            // 
            // RoofDimensionBox
            // 
            this.RoofDimensionBox.Location = new System.Drawing.Point(108, 78);
            this.RoofDimensionBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.RoofDimensionBox.Name = ResourceText.GetFormat(331390);
            this.RoofDimensionBox.Properties.Appearance.Options.UseTextOptions = true;
            this.RoofDimensionBox.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.RoofDimensionBox.Size = new System.Drawing.Size(41, 20);
            this.RoofDimensionBox.TabIndex = 2;
            this.RoofDimensionBox.EditValueChanged += new System.EventHandler(this.OnFormActivated);
            // 
            // RoofDimensionLabel
            // 
            this.RoofDimensionLabel.Location = new System.Drawing.Point(11, 81);
            this.RoofDimensionLabel.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.RoofDimensionLabel.Name = ResourceText.GetFormat(331423);
            this.RoofDimensionLabel.Size = new System.Drawing.Size(43, 13);
            this.RoofDimensionLabel.TabIndex = 183;
            this.RoofDimensionLabel.Text = ResourceText.GetFormat(331464);
            // 
            // DimensionCaptionLabel
            // 
            this.DimensionCaptionLabel.Location = new System.Drawing.Point(153, 81);
            this.DimensionCaptionLabel.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.DimensionCaptionLabel.Name = ResourceText.GetFormat(272941);
            this.DimensionCaptionLabel.Size = new System.Drawing.Size(16, 13);
            this.DimensionCaptionLabel.TabIndex = 184;
            this.DimensionCaptionLabel.Text = ResourceText.GetFormat(188654);
            // 
            // GeometryGroup
            // 
            this.GeometryGroup.Controls.Add(this.SpacingBox);
            this.GeometryGroup.Controls.Add(this.SpacingLabel);
            this.GeometryGroup.Controls.Add(this.SpacingHintLabel);
            this.GeometryGroup.Controls.Add(this.RoofTypeGroup);
            this.GeometryGroup.Controls.Add(this.CoveringCheck);
            this.GeometryGroup.Controls.Add(this.CoveringModulusBox);
            this.GeometryGroup.Controls.Add(this.ModulusLabel);
            this.GeometryGroup.Controls.Add(this.CoveringLabel);
            this.GeometryGroup.Controls.Add(this.CoveringInertiaBox);
            this.GeometryGroup.Controls.Add(this.InertiaLabel);
            this.GeometryGroup.Controls.Add(this.ModulusHintLabel);
            this.GeometryGroup.Controls.Add(this.CoveringThicknessBox);
            this.GeometryGroup.Controls.Add(this.ThicknessLabel);
            this.GeometryGroup.Controls.Add(this.ThicknessHintLabel);
            this.GeometryGroup.Controls.Add(this.RafterCountSpin);
            this.GeometryGroup.Controls.Add(this.ProfileLabel);
            this.GeometryGroup.Controls.Add(this.SupportLengthBox);
            this.GeometryGroup.Controls.Add(this.ExtraLabel1);
            this.GeometryGroup.Controls.Add(this.ExtraLabel2);
            this.GeometryGroup.Controls.Add(this.DesignLoadLabel);
            this.GeometryGroup.Controls.Add(this.LoadButton);
            this.GeometryGroup.Controls.Add(this.ProfileEdit);
            this.GeometryGroup.Controls.Add(this.RoofDimensionBox);
            this.GeometryGroup.Controls.Add(this.RoofDimensionLabel);
            this.GeometryGroup.Controls.Add(this.DimensionCaptionLabel);
            this.GeometryGroup.Location = new System.Drawing.Point(9, 54);
            this.GeometryGroup.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.GeometryGroup.Name = ResourceText.GetFormat(207669);
            this.GeometryGroup.Size = new System.Drawing.Size(330, 233);
            this.GeometryGroup.TabIndex = 188;
            this.GeometryGroup.Text = ResourceText.GetFormat(331479);
            // 
            // SpacingBox
            // 
            this.SpacingBox.Location = new System.Drawing.Point(243, 127);
            this.SpacingBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.SpacingBox.Name = ResourceText.GetFormat(331494);
            this.SpacingBox.Properties.Appearance.Options.UseTextOptions = true;
            this.SpacingBox.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.SpacingBox.Size = new System.Drawing.Size(41, 20);
            this.SpacingBox.TabIndex = 6;
            this.SpacingBox.EditValueChanged += new System.EventHandler(this.OnFormActivated);
            // 
            // SpacingLabel
            // 
            this.SpacingLabel.Location = new System.Drawing.Point(294, 130);
            this.SpacingLabel.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.SpacingLabel.Name = ResourceText.GetFormat(331519);
            this.SpacingLabel.Size = new System.Drawing.Size(16, 13);
            this.SpacingLabel.TabIndex = 213;
            this.SpacingLabel.Text = ResourceText.GetFormat(188654);
            // 
            // SpacingHintLabel
            // 
            this.SpacingHintLabel.Location = new System.Drawing.Point(154, 130);
            this.SpacingHintLabel.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.SpacingHintLabel.Name = ResourceText.GetFormat(331558);
            this.SpacingHintLabel.Size = new System.Drawing.Size(70, 13);
            this.SpacingHintLabel.TabIndex = 211;
            this.SpacingHintLabel.Text = ResourceText.GetFormat(331591);
            // 
            // RoofTypeGroup
            // 
            this.RoofTypeGroup.EditValue = 1;
            this.RoofTypeGroup.Location = new System.Drawing.Point(108, 23);
            this.RoofTypeGroup.Name = ResourceText.GetFormat(331618);
            this.RoofTypeGroup.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.RoofTypeGroup.Properties.Appearance.Options.UseBackColor = true;
            this.RoofTypeGroup.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.RoofTypeGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, ResourceText.GetFormat(331655)),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, ResourceText.GetFormat(331672))});
            this.RoofTypeGroup.Size = new System.Drawing.Size(202, 26);
            this.RoofTypeGroup.TabIndex = 0;
            this.RoofTypeGroup.SelectedIndexChanged += new System.EventHandler(this.OnResetDefaults);
            // 
            // CoveringCheck
            // 
            this.CoveringCheck.Location = new System.Drawing.Point(11, 176);
            this.CoveringCheck.Name = ResourceText.GetFormat(331693);
            this.CoveringCheck.Properties.Caption = ResourceText.GetFormat(331728);
            this.CoveringCheck.Size = new System.Drawing.Size(20, 19);
            this.CoveringCheck.TabIndex = 8;
            this.CoveringCheck.CheckedChanged += new System.EventHandler(this.OnFormActivated);
            // 
            // CoveringModulusBox
            // 
            this.CoveringModulusBox.Location = new System.Drawing.Point(108, 200);
            this.CoveringModulusBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.CoveringModulusBox.Name = ResourceText.GetFormat(331738);
            this.CoveringModulusBox.Properties.Appearance.Options.UseTextOptions = true;
            this.CoveringModulusBox.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.CoveringModulusBox.Size = new System.Drawing.Size(81, 20);
            this.CoveringModulusBox.TabIndex = 7;
            this.CoveringModulusBox.EditValueChanged += new System.EventHandler(this.OnFormActivated);
            // 
            // ModulusLabel
            // 
            this.ModulusLabel.Location = new System.Drawing.Point(11, 203);
            this.ModulusLabel.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.ModulusLabel.Name = ResourceText.GetFormat(331781);
            this.ModulusLabel.Size = new System.Drawing.Size(64, 13);
            this.ModulusLabel.TabIndex = 207;
            this.ModulusLabel.Text = ResourceText.GetFormat(331832);
            // 
            // CoveringLabel
            // 
            this.CoveringLabel.Location = new System.Drawing.Point(193, 203);
            this.CoveringLabel.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.CoveringLabel.Name = ResourceText.GetFormat(177729);
            this.CoveringLabel.Size = new System.Drawing.Size(33, 13);
            this.CoveringLabel.TabIndex = 208;
            this.CoveringLabel.Text = ResourceText.GetFormat(176288);
            // 
            // CoveringInertiaBox
            // 
            this.CoveringInertiaBox.Location = new System.Drawing.Point(108, 176);
            this.CoveringInertiaBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.CoveringInertiaBox.Name = ResourceText.GetFormat(331857);
            this.CoveringInertiaBox.Properties.Appearance.Options.UseTextOptions = true;
            this.CoveringInertiaBox.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.CoveringInertiaBox.Size = new System.Drawing.Size(81, 20);
            this.CoveringInertiaBox.TabIndex = 6;
            this.CoveringInertiaBox.EditValueChanged += new System.EventHandler(this.OnFormActivated);
            // 
            // InertiaLabel
            // 
            this.InertiaLabel.Location = new System.Drawing.Point(31, 179);
            this.InertiaLabel.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.InertiaLabel.Name = ResourceText.GetFormat(177600);
            this.InertiaLabel.Size = new System.Drawing.Size(62, 13);
            this.InertiaLabel.TabIndex = 204;
            this.InertiaLabel.Text = ResourceText.GetFormat(331900);
            // 
            // ModulusHintLabel
            // 
            this.ModulusHintLabel.Location = new System.Drawing.Point(193, 179);
            this.ModulusHintLabel.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.ModulusHintLabel.Name = ResourceText.GetFormat(177650);
            this.ModulusHintLabel.Size = new System.Drawing.Size(22, 13);
            this.ModulusHintLabel.TabIndex = 205;
            this.ModulusHintLabel.Text = ResourceText.GetFormat(331925);
            // 
            // CoveringThicknessBox
            // 
            this.CoveringThicknessBox.Location = new System.Drawing.Point(108, 152);
            this.CoveringThicknessBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.CoveringThicknessBox.Name = ResourceText.GetFormat(331932);
            this.CoveringThicknessBox.Properties.Appearance.Options.UseTextOptions = true;
            this.CoveringThicknessBox.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.CoveringThicknessBox.Size = new System.Drawing.Size(41, 20);
            this.CoveringThicknessBox.TabIndex = 5;
            this.CoveringThicknessBox.EditValueChanged += new System.EventHandler(this.OnFormActivated);
            // 
            // ThicknessLabel
            // 
            this.ThicknessLabel.Location = new System.Drawing.Point(11, 155);
            this.ThicknessLabel.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.ThicknessLabel.Name = ResourceText.GetFormat(331983);
            this.ThicknessLabel.Size = new System.Drawing.Size(82, 13);
            this.ThicknessLabel.TabIndex = 201;
            this.ThicknessLabel.Text = ResourceText.GetFormat(332042);
            // 
            // ThicknessHintLabel
            // 
            this.ThicknessHintLabel.Location = new System.Drawing.Point(153, 155);
            this.ThicknessHintLabel.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.ThicknessHintLabel.Name = ResourceText.GetFormat(177787);
            this.ThicknessHintLabel.Size = new System.Drawing.Size(16, 13);
            this.ThicknessHintLabel.TabIndex = 202;
            this.ThicknessHintLabel.Text = ResourceText.GetFormat(188654);
            // 
            // RafterCountSpin
            // 
            this.RafterCountSpin.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.RafterCountSpin.Location = new System.Drawing.Point(108, 127);
            this.RafterCountSpin.Name = ResourceText.GetFormat(332075);
            this.RafterCountSpin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.RafterCountSpin.Properties.MaxValue = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.RafterCountSpin.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.RafterCountSpin.Size = new System.Drawing.Size(41, 20);
            this.RafterCountSpin.TabIndex = 4;
            this.RafterCountSpin.EditValueChanged += new System.EventHandler(this.OnFormActivated);
            // 
            // ProfileLabel
            // 
            this.ProfileLabel.Location = new System.Drawing.Point(11, 130);
            this.ProfileLabel.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.ProfileLabel.Name = ResourceText.GetFormat(332106);
            this.ProfileLabel.Size = new System.Drawing.Size(82, 13);
            this.ProfileLabel.TabIndex = 198;
            this.ProfileLabel.Text = ResourceText.GetFormat(332145);
            // 
            // SupportLengthBox
            // 
            this.SupportLengthBox.Location = new System.Drawing.Point(108, 102);
            this.SupportLengthBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.SupportLengthBox.Name = ResourceText.GetFormat(332178);
            this.SupportLengthBox.Properties.Appearance.Options.UseTextOptions = true;
            this.SupportLengthBox.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.SupportLengthBox.Size = new System.Drawing.Size(41, 20);
            this.SupportLengthBox.TabIndex = 3;
            this.SupportLengthBox.EditValueChanged += new System.EventHandler(this.OnFormActivated);
            // 
            // ExtraLabel1
            // 
            this.ExtraLabel1.Location = new System.Drawing.Point(11, 105);
            this.ExtraLabel1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.ExtraLabel1.Name = ResourceText.GetFormat(332219);
            this.ExtraLabel1.Size = new System.Drawing.Size(58, 13);
            this.ExtraLabel1.TabIndex = 196;
            this.ExtraLabel1.Text = ResourceText.GetFormat(332268);
            // 
            // ExtraLabel2
            // 
            this.ExtraLabel2.Location = new System.Drawing.Point(153, 105);
            this.ExtraLabel2.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.ExtraLabel2.Name = ResourceText.GetFormat(198914);
            this.ExtraLabel2.Size = new System.Drawing.Size(16, 13);
            this.ExtraLabel2.TabIndex = 197;
            this.ExtraLabel2.Text = ResourceText.GetFormat(188654);
            // 
            // DesignLoadLabel
            // 
            this.DesignLoadLabel.Location = new System.Drawing.Point(11, 57);
            this.DesignLoadLabel.Name = ResourceText.GetFormat(282071);
            this.DesignLoadLabel.Size = new System.Drawing.Size(30, 13);
            this.DesignLoadLabel.TabIndex = 191;
            this.DesignLoadLabel.Text = ResourceText.GetFormat(282112);
            // 
            // LoadButton
            // 
            this.LoadButton.Location = new System.Drawing.Point(209, 52);
            this.LoadButton.Name = ResourceText.GetFormat(332291);
            this.LoadButton.Size = new System.Drawing.Size(75, 23);
            this.LoadButton.TabIndex = 194;
            this.LoadButton.Text = ResourceText.GetFormat(332330);
            this.LoadButton.Visible = false;
            this.LoadButton.Click += new System.EventHandler(this.OnLoadButtonClick);
            // 
            // ProfileEdit
            // 
            this.ProfileEdit.AllowDrop = true;
            this.ProfileEdit.AllowHtmlTextInToolTip = DevExpress.Utils.DefaultBoolean.True;
            this.ProfileEdit.EditValue = ResourceText.GetFormat(324897);
            this.ProfileEdit.Location = new System.Drawing.Point(108, 54);
            this.ProfileEdit.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.ProfileEdit.Name = ResourceText.GetFormat(317049);
            this.ProfileEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ProfileEdit.Size = new System.Drawing.Size(81, 20);
            this.ProfileEdit.TabIndex = 1;
            this.ProfileEdit.ToolTip = ResourceText.GetFormat(282340);
            this.ProfileEdit.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Hand;
            this.ProfileEdit.EditValueChanged += new System.EventHandler(this.OnFormActivated);
            this.ProfileEdit.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnProfileEditMouseClick);
            // 
            // LoadGroup
            // 
            this.LoadGroup.Controls.Add(this.TabControl);
            this.LoadGroup.Controls.Add(this.WallPlateLoadBox);
            this.LoadGroup.Controls.Add(this.ExtraLabel3);
            this.LoadGroup.Controls.Add(this.ExtraLabel4);
            this.LoadGroup.Location = new System.Drawing.Point(9, 291);
            this.LoadGroup.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.LoadGroup.Name = ResourceText.GetFormat(203704);
            this.LoadGroup.Size = new System.Drawing.Size(330, 253);
            this.LoadGroup.TabIndex = 189;
            this.LoadGroup.Text = ResourceText.GetFormat(196629);
            // 
            // TabControl
            // 
            this.TabControl.Location = new System.Drawing.Point(12, 23);
            this.TabControl.Name = ResourceText.GetFormat(177334);
            this.TabControl.SelectedTabPage = this.GeometryPage;
            this.TabControl.Size = new System.Drawing.Size(311, 193);
            this.TabControl.TabIndex = 1;
            this.TabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.GeometryPage,
            this.ResultPage,
            this.SnowPage,
            this.WindPage});
            // 
            // GeometryPage
            // 
            this.GeometryPage.Controls.Add(this.FieldLabel6);
            this.GeometryPage.Controls.Add(this.NoteLabelB);
            this.GeometryPage.Controls.Add(this.SpanLabel);
            this.GeometryPage.Controls.Add(this.PermanentLoadBox);
            this.GeometryPage.Controls.Add(this.FieldLabel4);
            this.GeometryPage.Controls.Add(this.CeilingLoadBox);
            this.GeometryPage.Controls.Add(this.FieldLabel5);
            this.GeometryPage.Controls.Add(this.NoteLabelA);
            this.GeometryPage.Controls.Add(this.FieldLabel3);
            this.GeometryPage.Controls.Add(this.RoofPanelLoadBox);
            this.GeometryPage.Controls.Add(this.DescriptionLabel);
            this.GeometryPage.Controls.Add(this.FieldLabel1);
            this.GeometryPage.Controls.Add(this.TileLoadBox);
            this.GeometryPage.Controls.Add(this.BatteningLoadBox);
            this.GeometryPage.Controls.Add(this.SnowCaptionLabel);
            this.GeometryPage.Controls.Add(this.PanelLabel);
            this.GeometryPage.Name = ResourceText.GetFormat(332345);
            this.GeometryPage.Size = new System.Drawing.Size(305, 165);
            this.GeometryPage.Text = ResourceText.GetFormat(332378);
            // 
            // FieldLabel6
            // 
            this.FieldLabel6.Location = new System.Drawing.Point(209, 113);
            this.FieldLabel6.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.FieldLabel6.Name = ResourceText.GetFormat(186505);
            this.FieldLabel6.Size = new System.Drawing.Size(30, 13);
            this.FieldLabel6.TabIndex = 234;
            this.FieldLabel6.Text = ResourceText.GetFormat(332397);
            // 
            // NoteLabelB
            // 
            this.NoteLabelB.AutoSize = true;
            this.NoteLabelB.Location = new System.Drawing.Point(12, 34);
            this.NoteLabelB.Name = ResourceText.GetFormat(332408);
            this.NoteLabelB.Size = new System.Drawing.Size(66, 13);
            this.NoteLabelB.TabIndex = 190;
            this.NoteLabelB.Text = ResourceText.GetFormat(332439);
            // 
            // SpanLabel
            // 
            this.SpanLabel.AutoSize = true;
            this.SpanLabel.Location = new System.Drawing.Point(12, 112);
            this.SpanLabel.Name = ResourceText.GetFormat(332462);
            this.SpanLabel.Size = new System.Drawing.Size(66, 13);
            this.SpanLabel.TabIndex = 232;
            this.SpanLabel.Text = ResourceText.GetFormat(332489);
            // 
            // PermanentLoadBox
            // 
            this.PermanentLoadBox.Location = new System.Drawing.Point(153, 136);
            this.PermanentLoadBox.Name = ResourceText.GetFormat(332514);
            this.PermanentLoadBox.Properties.Appearance.Options.UseTextOptions = true;
            this.PermanentLoadBox.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.PermanentLoadBox.Properties.ReadOnly = true;
            this.PermanentLoadBox.Size = new System.Drawing.Size(50, 20);
            this.PermanentLoadBox.TabIndex = 4;
            // 
            // FieldLabel4
            // 
            this.FieldLabel4.Location = new System.Drawing.Point(209, 87);
            this.FieldLabel4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.FieldLabel4.Name = ResourceText.GetFormat(179737);
            this.FieldLabel4.Size = new System.Drawing.Size(30, 13);
            this.FieldLabel4.TabIndex = 229;
            this.FieldLabel4.Text = ResourceText.GetFormat(332397);
            // 
            // CeilingLoadBox
            // 
            this.CeilingLoadBox.Location = new System.Drawing.Point(153, 110);
            this.CeilingLoadBox.Name = ResourceText.GetFormat(332537);
            this.CeilingLoadBox.Properties.Appearance.Options.UseTextOptions = true;
            this.CeilingLoadBox.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.CeilingLoadBox.Size = new System.Drawing.Size(50, 20);
            this.CeilingLoadBox.TabIndex = 3;
            this.CeilingLoadBox.EditValueChanged += new System.EventHandler(this.OnFormActivated);
            // 
            // FieldLabel5
            // 
            this.FieldLabel5.Location = new System.Drawing.Point(209, 61);
            this.FieldLabel5.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.FieldLabel5.Name = ResourceText.GetFormat(49451);
            this.FieldLabel5.Size = new System.Drawing.Size(30, 13);
            this.FieldLabel5.TabIndex = 228;
            this.FieldLabel5.Text = ResourceText.GetFormat(332397);
            // 
            // NoteLabelA
            // 
            this.NoteLabelA.AutoSize = true;
            this.NoteLabelA.Location = new System.Drawing.Point(12, 61);
            this.NoteLabelA.Name = ResourceText.GetFormat(332576);
            this.NoteLabelA.Size = new System.Drawing.Size(104, 13);
            this.NoteLabelA.TabIndex = 195;
            this.NoteLabelA.Text = ResourceText.GetFormat(332615);
            // 
            // FieldLabel3
            // 
            this.FieldLabel3.Location = new System.Drawing.Point(209, 139);
            this.FieldLabel3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.FieldLabel3.Name = ResourceText.GetFormat(181439);
            this.FieldLabel3.Size = new System.Drawing.Size(30, 13);
            this.FieldLabel3.TabIndex = 230;
            this.FieldLabel3.Text = ResourceText.GetFormat(332397);
            // 
            // RoofPanelLoadBox
            // 
            this.RoofPanelLoadBox.Location = new System.Drawing.Point(153, 84);
            this.RoofPanelLoadBox.Name = ResourceText.GetFormat(332656);
            this.RoofPanelLoadBox.Properties.Appearance.Options.UseTextOptions = true;
            this.RoofPanelLoadBox.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.RoofPanelLoadBox.Size = new System.Drawing.Size(50, 20);
            this.RoofPanelLoadBox.TabIndex = 2;
            this.RoofPanelLoadBox.EditValueChanged += new System.EventHandler(this.OnFormActivated);
            // 
            // FieldLabel1
            // 
            this.FieldLabel1.Location = new System.Drawing.Point(209, 35);
            this.FieldLabel1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.FieldLabel1.Name = ResourceText.GetFormat(192646);
            this.FieldLabel1.Size = new System.Drawing.Size(30, 13);
            this.FieldLabel1.TabIndex = 227;
            this.FieldLabel1.Text = ResourceText.GetFormat(332397);
            this.FieldLabel1.Click += new System.EventHandler(this.OnFieldLabelClick);
            // 
            // TileLoadBox
            // 
            this.TileLoadBox.Location = new System.Drawing.Point(153, 32);
            this.TileLoadBox.Name = ResourceText.GetFormat(332697);
            this.TileLoadBox.Properties.Appearance.Options.UseTextOptions = true;
            this.TileLoadBox.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.TileLoadBox.Size = new System.Drawing.Size(50, 20);
            this.TileLoadBox.TabIndex = 0;
            this.TileLoadBox.EditValueChanged += new System.EventHandler(this.OnFormActivated);
            // 
            // BatteningLoadBox
            // 
            this.BatteningLoadBox.Location = new System.Drawing.Point(153, 58);
            this.BatteningLoadBox.Name = ResourceText.GetFormat(332734);
            this.BatteningLoadBox.Properties.Appearance.Options.UseTextOptions = true;
            this.BatteningLoadBox.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.BatteningLoadBox.Size = new System.Drawing.Size(50, 20);
            this.BatteningLoadBox.TabIndex = 1;
            this.BatteningLoadBox.EditValueChanged += new System.EventHandler(this.OnFormActivated);
            // 
            // SnowCaptionLabel
            // 
            this.SnowCaptionLabel.Location = new System.Drawing.Point(10, 33);
            this.SnowCaptionLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.SnowCaptionLabel.Name = ResourceText.GetFormat(188910);
            this.SnowCaptionLabel.Size = new System.Drawing.Size(0, 13);
            this.SnowCaptionLabel.TabIndex = 138;
            // 
            // PanelLabel
            // 
            this.PanelLabel.AutoSize = true;
            this.PanelLabel.Location = new System.Drawing.Point(12, 86);
            this.PanelLabel.Name = ResourceText.GetFormat(332785);
            this.PanelLabel.Size = new System.Drawing.Size(67, 13);
            this.PanelLabel.TabIndex = 200;
            this.PanelLabel.Text = ResourceText.GetFormat(332814);
            // 
            // ResultPage
            // 
            this.ResultPage.Controls.Add(this.StatusLabel);
            this.ResultPage.Controls.Add(this.CharacteristicLabel);
            this.ResultPage.Controls.Add(this.FieldLabel2);
            this.ResultPage.Controls.Add(this.UpperLoadBox);
            this.ResultPage.Controls.Add(this.LowerLoadBox);
            this.ResultPage.Controls.Add(this.UnitLabelB);
            this.ResultPage.Controls.Add(this.UnitLabelA);
            this.ResultPage.Name = ResourceText.GetFormat(332839);
            this.ResultPage.Size = new System.Drawing.Size(305, 165);
            this.ResultPage.Text = ResourceText.GetFormat(332888);
            // 
            // StatusLabel
            // 
            this.StatusLabel.AutoSize = true;
            this.StatusLabel.Location = new System.Drawing.Point(15, 42);
            this.StatusLabel.Name = ResourceText.GetFormat(332913);
            this.StatusLabel.Size = new System.Drawing.Size(115, 13);
            this.StatusLabel.TabIndex = 196;
            this.StatusLabel.Text = ResourceText.GetFormat(332950);
            // 
            // CharacteristicLabel
            // 
            this.CharacteristicLabel.Location = new System.Drawing.Point(138, 43);
            this.CharacteristicLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.CharacteristicLabel.Name = ResourceText.GetFormat(188846);
            this.CharacteristicLabel.Size = new System.Drawing.Size(11, 13);
            this.CharacteristicLabel.TabIndex = 141;
            this.CharacteristicLabel.Text = ResourceText.GetFormat(332997);
            // 
            // FieldLabel2
            // 
            this.FieldLabel2.Location = new System.Drawing.Point(212, 42);
            this.FieldLabel2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.FieldLabel2.Name = ResourceText.GetFormat(183621);
            this.FieldLabel2.Size = new System.Drawing.Size(30, 13);
            this.FieldLabel2.TabIndex = 231;
            this.FieldLabel2.Text = ResourceText.GetFormat(332397);
            // 
            // UpperLoadBox
            // 
            this.UpperLoadBox.Location = new System.Drawing.Point(155, 39);
            this.UpperLoadBox.Name = ResourceText.GetFormat(333002);
            this.UpperLoadBox.Properties.Appearance.Options.UseTextOptions = true;
            this.UpperLoadBox.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.UpperLoadBox.Properties.ReadOnly = true;
            this.UpperLoadBox.Size = new System.Drawing.Size(50, 20);
            this.UpperLoadBox.TabIndex = 214;
            // 
            // LowerLoadBox
            // 
            this.LowerLoadBox.AllowHtmlTextInToolTip = DevExpress.Utils.DefaultBoolean.True;
            this.LowerLoadBox.EditValue = ResourceText.GetFormat(55256);
            this.LowerLoadBox.Location = new System.Drawing.Point(155, 65);
            this.LowerLoadBox.Name = ResourceText.GetFormat(333025);
            this.LowerLoadBox.Properties.Appearance.Options.UseTextOptions = true;
            this.LowerLoadBox.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.LowerLoadBox.Properties.ReadOnly = true;
            this.LowerLoadBox.Size = new System.Drawing.Size(51, 20);
            this.LowerLoadBox.TabIndex = 144;
            // 
            // UnitLabelB
            // 
            this.UnitLabelB.Location = new System.Drawing.Point(212, 68);
            this.UnitLabelB.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.UnitLabelB.Name = ResourceText.GetFormat(193661);
            this.UnitLabelB.Size = new System.Drawing.Size(12, 13);
            this.UnitLabelB.TabIndex = 146;
            this.UnitLabelB.Text = ResourceText.GetFormat(214210);
            // 
            // UnitLabelA
            // 
            this.UnitLabelA.Location = new System.Drawing.Point(137, 68);
            this.UnitLabelA.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.UnitLabelA.Name = ResourceText.GetFormat(188819);
            this.UnitLabelA.Size = new System.Drawing.Size(13, 13);
            this.UnitLabelA.TabIndex = 145;
            this.UnitLabelA.Text = ResourceText.GetFormat(330038);
            // 
            // SnowPage
            // 
            this.SnowPage.Controls.Add(this.WindAreaCombo);
            this.SnowPage.Controls.Add(this.ComboCaption);
            this.SnowPage.Controls.Add(this.ExtraLabel5);
            this.SnowPage.Controls.Add(this.WindPressureBox);
            this.SnowPage.Controls.Add(this.ConfirmButton);
            this.SnowPage.Controls.Add(this.ResultLabel);
            this.SnowPage.Controls.Add(this.UnitLabelE);
            this.SnowPage.Controls.Add(this.TerrainCombo);
            this.SnowPage.Controls.Add(this.UnitLabelD);
            this.SnowPage.Controls.Add(this.HeightBox);
            this.SnowPage.Controls.Add(this.UnitLabelC);
            this.SnowPage.Name = ResourceText.GetFormat(333050);
            this.SnowPage.Size = new System.Drawing.Size(305, 165);
            this.SnowPage.Text = ResourceText.GetFormat(333087);
            // 
            // WindAreaCombo
            // 
            this.WindAreaCombo.EditValue = ResourceText.GetFormat(170357);
            this.WindAreaCombo.Location = new System.Drawing.Point(126, 29);
            this.WindAreaCombo.Name = ResourceText.GetFormat(333096);
            this.WindAreaCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.WindAreaCombo.Properties.Items.AddRange(new object[] {
            ResourceText.GetFormat(170357),
            ResourceText.GetFormat(170360),
            ResourceText.GetFormat(170365)});
            this.WindAreaCombo.Size = new System.Drawing.Size(44, 20);
            this.WindAreaCombo.TabIndex = 0;
            this.WindAreaCombo.EditValueChanged += new System.EventHandler(this.OnFormActivated);
            // 
            // ComboCaption
            // 
            this.ComboCaption.Location = new System.Drawing.Point(12, 32);
            this.ComboCaption.Name = ResourceText.GetFormat(333143);
            this.ComboCaption.Size = new System.Drawing.Size(56, 13);
            this.ComboCaption.TabIndex = 107;
            this.ComboCaption.Text = ResourceText.GetFormat(190519);
            // 
            // ExtraLabel5
            // 
            this.ExtraLabel5.Location = new System.Drawing.Point(12, 110);
            this.ExtraLabel5.Name = ResourceText.GetFormat(333190);
            this.ExtraLabel5.Size = new System.Drawing.Size(45, 13);
            this.ExtraLabel5.TabIndex = 113;
            this.ExtraLabel5.Text = ResourceText.GetFormat(333233);
            // 
            // WindPressureBox
            // 
            this.WindPressureBox.Location = new System.Drawing.Point(194, 107);
            this.WindPressureBox.Name = ResourceText.GetFormat(333250);
            this.WindPressureBox.Properties.Appearance.Options.UseTextOptions = true;
            this.WindPressureBox.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.WindPressureBox.Properties.ReadOnly = true;
            this.WindPressureBox.Size = new System.Drawing.Size(44, 20);
            this.WindPressureBox.TabIndex = 105;
            // 
            // ConfirmButton
            // 
            this.ConfirmButton.Location = new System.Drawing.Point(176, 29);
            this.ConfirmButton.Name = ResourceText.GetFormat(333285);
            this.ConfirmButton.Size = new System.Drawing.Size(23, 20);
            toolTipTitleItem13.Text = ResourceText.GetFormat(333332);
            superToolTip13.Items.Add(toolTipTitleItem13);
            this.ConfirmButton.SuperTip = superToolTip13;
            this.ConfirmButton.TabIndex = 114;
            this.ConfirmButton.Text = ResourceText.GetFormat(274527);
            this.ConfirmButton.Click += new System.EventHandler(this.OnConfirmButtonClick);
            // 
            // ResultLabel
            // 
            this.ResultLabel.Location = new System.Drawing.Point(244, 110);
            this.ResultLabel.Name = ResourceText.GetFormat(176259);
            this.ResultLabel.Size = new System.Drawing.Size(30, 13);
            this.ResultLabel.TabIndex = 106;
            this.ResultLabel.Text = ResourceText.GetFormat(332397);
            // 
            // UnitLabelE
            // 
            this.UnitLabelE.Location = new System.Drawing.Point(244, 84);
            this.UnitLabelE.Name = ResourceText.GetFormat(199086);
            this.UnitLabelE.Size = new System.Drawing.Size(8, 13);
            this.UnitLabelE.TabIndex = 110;
            this.UnitLabelE.Text = ResourceText.GetFormat(333403);
            // 
            // TerrainCombo
            // 
            this.TerrainCombo.EditValue = ResourceText.GetFormat(333406);
            this.TerrainCombo.Location = new System.Drawing.Point(126, 55);
            this.TerrainCombo.Name = ResourceText.GetFormat(333445);
            this.TerrainCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.TerrainCombo.Properties.Items.AddRange(new object[] {
            ResourceText.GetFormat(333506),
            ResourceText.GetFormat(333406),
            ResourceText.GetFormat(333561)});
            this.TerrainCombo.Size = new System.Drawing.Size(166, 20);
            this.TerrainCombo.TabIndex = 111;
            this.TerrainCombo.EditValueChanged += new System.EventHandler(this.OnFormActivated);
            // 
            // UnitLabelD
            // 
            this.UnitLabelD.Location = new System.Drawing.Point(12, 58);
            this.UnitLabelD.Name = ResourceText.GetFormat(333598);
            this.UnitLabelD.Size = new System.Drawing.Size(79, 13);
            this.UnitLabelD.TabIndex = 112;
            this.UnitLabelD.Text = ResourceText.GetFormat(333657);
            // 
            // HeightBox
            // 
            this.HeightBox.Location = new System.Drawing.Point(194, 81);
            this.HeightBox.Name = ResourceText.GetFormat(333690);
            this.HeightBox.Properties.Appearance.Options.UseTextOptions = true;
            this.HeightBox.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.HeightBox.Size = new System.Drawing.Size(44, 20);
            this.HeightBox.TabIndex = 108;
            this.HeightBox.EditValueChanged += new System.EventHandler(this.OnFormActivated);
            // 
            // UnitLabelC
            // 
            this.UnitLabelC.Location = new System.Drawing.Point(12, 84);
            this.UnitLabelC.Name = ResourceText.GetFormat(333751);
            this.UnitLabelC.Size = new System.Drawing.Size(113, 13);
            this.UnitLabelC.TabIndex = 109;
            this.UnitLabelC.Text = ResourceText.GetFormat(333820);
            // 
            // WindPage
            // 
            this.WindPage.Controls.Add(this.SnowCheck);
            this.WindPage.Controls.Add(this.CheckLabel);
            this.WindPage.Controls.Add(this.AnnexGroup);
            this.WindPage.Controls.Add(this.SnowLoadBox);
            this.WindPage.Controls.Add(this.SnowLoadLabel);
            this.WindPage.Name = ResourceText.GetFormat(333863);
            this.WindPage.Size = new System.Drawing.Size(305, 165);
            this.WindPage.Text = ResourceText.GetFormat(333896);
            // 
            // SnowCheck
            // 
            this.SnowCheck.AutoSize = true;
            this.SnowCheck.Location = new System.Drawing.Point(111, 114);
            this.SnowCheck.Name = ResourceText.GetFormat(333909);
            this.SnowCheck.Size = new System.Drawing.Size(15, 14);
            this.SnowCheck.TabIndex = 135;
            this.SnowCheck.UseVisualStyleBackColor = true;
            this.SnowCheck.CheckedChanged += new System.EventHandler(this.OnFormActivated);
            // 
            // CheckLabel
            // 
            this.CheckLabel.Location = new System.Drawing.Point(18, 115);
            this.CheckLabel.Name = ResourceText.GetFormat(333958);
            this.CheckLabel.Size = new System.Drawing.Size(81, 13);
            this.CheckLabel.TabIndex = 134;
            this.CheckLabel.Text = ResourceText.GetFormat(334015);
            // 
            // AnnexGroup
            // 
            this.AnnexGroup.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.AnnexGroup.Appearance.BackColor2 = System.Drawing.Color.Transparent;
            this.AnnexGroup.Appearance.BorderColor = System.Drawing.Color.Transparent;
            this.AnnexGroup.Appearance.Options.UseBackColor = true;
            this.AnnexGroup.Appearance.Options.UseBorderColor = true;
            this.AnnexGroup.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.AnnexGroup.Controls.Add(this.CalculateButton);
            this.AnnexGroup.Controls.Add(this.SnowAreaBox);
            this.AnnexGroup.Controls.Add(this.SnowZoneCombo);
            this.AnnexGroup.Controls.Add(this.SnowZoneLabel);
            this.AnnexGroup.Controls.Add(this.SnowAreaLabel);
            this.AnnexGroup.Controls.Add(this.SnowClimateCombo);
            this.AnnexGroup.Controls.Add(this.ExtraLabel6);
            this.AnnexGroup.Controls.Add(this.SnowClimateLabel);
            this.AnnexGroup.Location = new System.Drawing.Point(11, 16);
            this.AnnexGroup.Name = ResourceText.GetFormat(334046);
            this.AnnexGroup.ShowCaption = false;
            this.AnnexGroup.Size = new System.Drawing.Size(286, 92);
            this.AnnexGroup.TabIndex = 133;
            this.AnnexGroup.Text = ResourceText.GetFormat(334085);
            // 
            // CalculateButton
            // 
            this.CalculateButton.Location = new System.Drawing.Point(171, 18);
            this.CalculateButton.Name = ResourceText.GetFormat(334112);
            this.CalculateButton.Size = new System.Drawing.Size(23, 20);
            this.CalculateButton.TabIndex = 131;
            this.CalculateButton.Text = ResourceText.GetFormat(274527);
            this.CalculateButton.Click += new System.EventHandler(this.OnCalculateButtonClick);
            // 
            // SnowAreaBox
            // 
            this.SnowAreaBox.EditValue = ResourceText.GetFormat(55256);
            this.SnowAreaBox.Location = new System.Drawing.Point(121, 70);
            this.SnowAreaBox.Name = ResourceText.GetFormat(208238);
            this.SnowAreaBox.Properties.Appearance.Options.UseTextOptions = true;
            this.SnowAreaBox.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.SnowAreaBox.Size = new System.Drawing.Size(44, 20);
            this.SnowAreaBox.TabIndex = 127;
            this.SnowAreaBox.EditValueChanged += new System.EventHandler(this.OnFormActivated);
            // 
            // SnowZoneCombo
            // 
            this.SnowZoneCombo.EditValue = ResourceText.GetFormat(35959);
            this.SnowZoneCombo.Location = new System.Drawing.Point(121, 18);
            this.SnowZoneCombo.Name = ResourceText.GetFormat(334147);
            this.SnowZoneCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.SnowZoneCombo.Properties.Items.AddRange(new object[] {
            ResourceText.GetFormat(33779),
            ResourceText.GetFormat(35956),
            ResourceText.GetFormat(35959),
            ResourceText.GetFormat(183808),
            ResourceText.GetFormat(46092)});
            this.SnowZoneCombo.Size = new System.Drawing.Size(44, 20);
            this.SnowZoneCombo.TabIndex = 125;
            this.SnowZoneCombo.EditValueChanged += new System.EventHandler(this.OnFormActivated);
            // 
            // SnowZoneLabel
            // 
            this.SnowZoneLabel.Location = new System.Drawing.Point(7, 21);
            this.SnowZoneLabel.Name = ResourceText.GetFormat(334182);
            this.SnowZoneLabel.Size = new System.Drawing.Size(24, 13);
            this.SnowZoneLabel.TabIndex = 126;
            this.SnowZoneLabel.Text = ResourceText.GetFormat(334217);
            // 
            // SnowAreaLabel
            // 
            this.SnowAreaLabel.Location = new System.Drawing.Point(7, 73);
            this.SnowAreaLabel.Name = ResourceText.GetFormat(183428);
            this.SnowAreaLabel.Size = new System.Drawing.Size(7, 13);
            this.SnowAreaLabel.TabIndex = 129;
            this.SnowAreaLabel.Text = ResourceText.GetFormat(3441);
            // 
            // SnowClimateCombo
            // 
            this.SnowClimateCombo.EditValue = ResourceText.GetFormat(334226);
            this.SnowClimateCombo.Location = new System.Drawing.Point(121, 44);
            this.SnowClimateCombo.Name = ResourceText.GetFormat(334253);
            this.SnowClimateCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.SnowClimateCombo.Properties.Items.AddRange(new object[] {
            ResourceText.GetFormat(334306),
            ResourceText.GetFormat(334329),
            ResourceText.GetFormat(334356),
            ResourceText.GetFormat(334379),
            ResourceText.GetFormat(334422),
            ResourceText.GetFormat(334226),
            ResourceText.GetFormat(334465),
            ResourceText.GetFormat(334478),
            ResourceText.GetFormat(334493),
            ResourceText.GetFormat(334532)});
            this.SnowClimateCombo.Size = new System.Drawing.Size(157, 20);
            this.SnowClimateCombo.TabIndex = 128;
            this.SnowClimateCombo.EditValueChanged += new System.EventHandler(this.OnFormActivated);
            // 
            // ExtraLabel6
            // 
            this.ExtraLabel6.Location = new System.Drawing.Point(171, 75);
            this.ExtraLabel6.Name = ResourceText.GetFormat(177758);
            this.ExtraLabel6.Size = new System.Drawing.Size(8, 13);
            this.ExtraLabel6.TabIndex = 130;
            this.ExtraLabel6.Text = ResourceText.GetFormat(333403);
            // 
            // SnowClimateLabel
            // 
            this.SnowClimateLabel.Location = new System.Drawing.Point(7, 47);
            this.SnowClimateLabel.Name = ResourceText.GetFormat(334563);
            this.SnowClimateLabel.Size = new System.Drawing.Size(66, 13);
            this.SnowClimateLabel.TabIndex = 127;
            this.SnowClimateLabel.Text = ResourceText.GetFormat(334616);
            // 
            // SnowLoadBox
            // 
            this.SnowLoadBox.Enabled = false;
            this.SnowLoadBox.Location = new System.Drawing.Point(132, 112);
            this.SnowLoadBox.Name = ResourceText.GetFormat(334643);
            this.SnowLoadBox.Properties.Appearance.Options.UseTextOptions = true;
            this.SnowLoadBox.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.SnowLoadBox.Size = new System.Drawing.Size(44, 20);
            this.SnowLoadBox.TabIndex = 132;
            this.SnowLoadBox.EditValueChanged += new System.EventHandler(this.OnFormActivated);
            // 
            // SnowLoadLabel
            // 
            this.SnowLoadLabel.Location = new System.Drawing.Point(182, 115);
            this.SnowLoadLabel.Name = ResourceText.GetFormat(183817);
            this.SnowLoadLabel.Size = new System.Drawing.Size(30, 13);
            this.SnowLoadLabel.TabIndex = 133;
            this.SnowLoadLabel.Text = ResourceText.GetFormat(332397);
            // 
            // WallPlateLoadBox
            // 
            this.WallPlateLoadBox.Location = new System.Drawing.Point(166, 222);
            this.WallPlateLoadBox.Name = ResourceText.GetFormat(334692);
            this.WallPlateLoadBox.Properties.Appearance.Options.UseTextOptions = true;
            this.WallPlateLoadBox.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.WallPlateLoadBox.Size = new System.Drawing.Size(50, 20);
            toolTipTitleItem14.Text = ResourceText.GetFormat(331223);
            toolTipItem13.LeftIndent = 6;
            toolTipItem13.Text = ResourceText.GetFormat(334733);
            superToolTip14.Items.Add(toolTipTitleItem14);
            superToolTip14.Items.Add(toolTipItem13);
            this.WallPlateLoadBox.SuperTip = superToolTip14;
            this.WallPlateLoadBox.TabIndex = 0;
            this.WallPlateLoadBox.EditValueChanged += new System.EventHandler(this.OnFormActivated);
            // 
            // ExtraLabel3
            // 
            this.ExtraLabel3.Location = new System.Drawing.Point(28, 225);
            this.ExtraLabel3.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.ExtraLabel3.Name = ResourceText.GetFormat(335063);
            this.ExtraLabel3.Size = new System.Drawing.Size(14, 13);
            this.ExtraLabel3.TabIndex = 201;
            this.ExtraLabel3.Text = ResourceText.GetFormat(335112);
            // 
            // ExtraLabel4
            // 
            this.ExtraLabel4.Location = new System.Drawing.Point(222, 225);
            this.ExtraLabel4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ExtraLabel4.Name = ResourceText.GetFormat(335119);
            this.ExtraLabel4.Size = new System.Drawing.Size(24, 13);
            this.ExtraLabel4.TabIndex = 236;
            this.ExtraLabel4.Text = ResourceText.GetFormat(335176);
            // 
            // DeflectionCaption
            // 
            this.DeflectionCaption.AutoSize = true;
            this.DeflectionCaption.Location = new System.Drawing.Point(272, 571);
            this.DeflectionCaption.Name = ResourceText.GetFormat(335185);
            this.DeflectionCaption.Size = new System.Drawing.Size(21, 13);
            this.DeflectionCaption.TabIndex = 226;
            this.DeflectionCaption.Text = ResourceText.GetFormat(335200);
            // 
            // DeflectionCombo
            // 
            this.DeflectionCombo.EditValue = ResourceText.GetFormat(335207);
            this.DeflectionCombo.Location = new System.Drawing.Point(204, 568);
            this.DeflectionCombo.Name = ResourceText.GetFormat(335218);
            this.DeflectionCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.DeflectionCombo.Properties.Items.AddRange(new object[] {
            ResourceText.GetFormat(335207),
            ResourceText.GetFormat(335275),
            ResourceText.GetFormat(335286)});
            this.DeflectionCombo.Size = new System.Drawing.Size(62, 20);
            this.DeflectionCombo.TabIndex = 1;
            // 
            // DeflectionHintLabel
            // 
            this.DeflectionHintLabel.AutoSize = true;
            this.DeflectionHintLabel.Location = new System.Drawing.Point(17, 571);
            this.DeflectionHintLabel.Name = ResourceText.GetFormat(335297);
            this.DeflectionHintLabel.Size = new System.Drawing.Size(181, 13);
            this.DeflectionHintLabel.TabIndex = 224;
            this.DeflectionHintLabel.Text = ResourceText.GetFormat(335356);
            // 
            // ProfilePicture
            // 
            this.ProfilePicture.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ProfilePicture.Location = new System.Drawing.Point(0, 0);
            this.ProfilePicture.Name = ResourceText.GetFormat(335425);
            this.ProfilePicture.Size = new System.Drawing.Size(486, 638);
            toolTipTitleItem15.Text = ResourceText.GetFormat(205277);
            toolTipItem14.LeftIndent = 6;
            toolTipItem14.Text = ResourceText.GetFormat(205346);
            superToolTip15.Items.Add(toolTipTitleItem15);
            superToolTip15.Items.Add(toolTipItem14);
            this.ToolTips.SetSuperTip(this.ProfilePicture, superToolTip15);
            this.ProfilePicture.TabIndex = 239;
            this.ProfilePicture.TabStop = false;
            this.ProfilePicture.Paint += new System.Windows.Forms.PaintEventHandler(this.OnProfilePicturePaint);
            this.ProfilePicture.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnProfilePictureMouseDown);
            this.ProfilePicture.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnProfilePictureMouseMove);
            // 
            // SplitPanel
            // 
            this.SplitPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SplitPanel.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.SplitPanel.IsSplitterFixed = true;
            this.SplitPanel.Location = new System.Drawing.Point(0, 0);
            this.SplitPanel.Name = ResourceText.GetFormat(176058);
            // 
            // SplitPanel.Panel1
            // 
            this.SplitPanel.Panel1.Controls.Add(this.DeflectionCheck);
            this.SplitPanel.Panel1.Controls.Add(this.DoubleBendCheck);
            this.SplitPanel.Panel1.Controls.Add(this.DeflectionCaption);
            this.SplitPanel.Panel1.Controls.Add(this.DescriptionBox);
            this.SplitPanel.Panel1.Controls.Add(this.DeflectionHintLabel);
            this.SplitPanel.Panel1.Controls.Add(this.GeometryGroup);
            this.SplitPanel.Panel1.Controls.Add(this.DeflectionCombo);
            this.SplitPanel.Panel1.Controls.Add(this.LoadGroup);
            // 
            // SplitPanel.Panel2
            // 
            this.SplitPanel.Panel2.Controls.Add(this.ProfilePicture);
            this.SplitPanel.Size = new System.Drawing.Size(839, 638);
            this.SplitPanel.SplitterDistance = 349;
            this.SplitPanel.TabIndex = 240;
            // 
            // DeflectionCheck
            // 
            this.DeflectionCheck.Location = new System.Drawing.Point(18, 549);
            this.DeflectionCheck.Name = ResourceText.GetFormat(335476);
            this.DeflectionCheck.Properties.Caption = ResourceText.GetFormat(335527);
            this.DeflectionCheck.Size = new System.Drawing.Size(147, 19);
            this.DeflectionCheck.TabIndex = 227;
            this.DeflectionCheck.EditValueChanged += new System.EventHandler(this.OnFormActivated);
            // 
            // DoubleBendCheck
            // 
            this.DoubleBendCheck.Location = new System.Drawing.Point(20, 594);
            this.DoubleBendCheck.Name = ResourceText.GetFormat(193573);
            this.DoubleBendCheck.Properties.Caption = ResourceText.GetFormat(335560);
            this.DoubleBendCheck.Size = new System.Drawing.Size(312, 19);
            this.DoubleBendCheck.TabIndex = 2;
            this.DoubleBendCheck.EditValueChanged += new System.EventHandler(this.OnFormActivated);
            // 
            // ToolTips
            // 
            this.ToolTips.AutoPopDelay = 20000;
            this.ToolTips.InitialDelay = 1000;
            this.ToolTips.ReshowDelay = 50;
            this.ToolTips.Rounded = true;
            this.ToolTips.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
            this.ToolTips.BeforeShow += new DevExpress.Utils.ToolTipControllerBeforeShowEventHandler(this.OnToolTipShow);
            // 
            // ItemListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.SplitPanel);
            this.Name = ResourceText.GetFormat(335619);
            this.Size = new System.Drawing.Size(839, 638);
            this.Resize += new System.EventHandler(this.OnPictureRefresh);
            ((System.ComponentModel.ISupportInitialize)(this.DescriptionBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RoofDimensionBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GeometryGroup)).EndInit();
            this.GeometryGroup.ResumeLayout(false);
            this.GeometryGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SpacingBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RoofTypeGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CoveringCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CoveringModulusBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CoveringInertiaBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CoveringThicknessBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RafterCountSpin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SupportLengthBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProfileEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LoadGroup)).EndInit();
            this.LoadGroup.ResumeLayout(false);
            this.LoadGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TabControl)).EndInit();
            this.TabControl.ResumeLayout(false);
            this.GeometryPage.ResumeLayout(false);
            this.GeometryPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PermanentLoadBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CeilingLoadBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RoofPanelLoadBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TileLoadBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BatteningLoadBox.Properties)).EndInit();
            this.ResultPage.ResumeLayout(false);
            this.ResultPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UpperLoadBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LowerLoadBox.Properties)).EndInit();
            this.SnowPage.ResumeLayout(false);
            this.SnowPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.WindAreaCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WindPressureBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TerrainCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HeightBox.Properties)).EndInit();
            this.WindPage.ResumeLayout(false);
            this.WindPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AnnexGroup)).EndInit();
            this.AnnexGroup.ResumeLayout(false);
            this.AnnexGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SnowAreaBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SnowZoneCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SnowClimateCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SnowLoadBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WallPlateLoadBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DeflectionCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProfilePicture)).EndInit();
            this.SplitPanel.Panel1.ResumeLayout(false);
            this.SplitPanel.Panel1.PerformLayout();
            this.SplitPanel.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel)).EndInit();
            this.SplitPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DeflectionCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DoubleBendCheck.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
