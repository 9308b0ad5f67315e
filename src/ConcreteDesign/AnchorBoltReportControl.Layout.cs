// file: EcalLED_ML30_Config.cs
namespace ConcreteDesign {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.Utils;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraPrinting;

    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;

    public partial class AnchorBoltReportControl : DevExpress.XtraEditors.XtraUserControl {
        /// <summary>
        /// Builds the panel with layout suspended until every property is set; most editor changes
        /// route to OnSettingChanged.
        /// </summary>
        private void InitializeComponent(){
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AnchorBoltReportControl));
            DevExpress.Utils.SuperToolTip profileSuperTip = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem profileTipTitle = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem profileTipItem = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip previewSuperTip = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem previewTipTitle = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem previewTipItem = new DevExpress.Utils.ToolTipItem();
            LabelEdit = new DevExpress.XtraEditors.TextEdit();
            splitContainer = new System.Windows.Forms.SplitContainer();
            positionGroup = new DevExpress.XtraEditors.GroupControl();
            positionModeCombo = new DevExpress.XtraEditors.ComboBoxEdit();
            offsetUnitLabel = new DevExpress.XtraEditors.LabelControl();
            xUnitLabel = new DevExpress.XtraEditors.LabelControl();
            yUnitLabel = new DevExpress.XtraEditors.LabelControl();
            ySubLabel = new System.Windows.Forms.Label();
            offsetSubLabel = new System.Windows.Forms.Label();
            xSubLabel = new System.Windows.Forms.Label();
            offsetEdit = new DevExpress.XtraEditors.TextEdit();
            offsetLabel = new System.Windows.Forms.Label();
            xEdit = new DevExpress.XtraEditors.TextEdit();
            xLabel = new DevExpress.XtraEditors.LabelControl();
            yEdit = new DevExpress.XtraEditors.TextEdit();
            yLabel = new System.Windows.Forms.Label();
            detailGroup = new DevExpress.XtraEditors.GroupControl();
            spacingUnitLabel = new DevExpress.XtraEditors.LabelControl();
            spacingLabel = new DevExpress.XtraEditors.LabelControl();
            placementLabel = new DevExpress.XtraEditors.LabelControl();
            placementCombo = new DevExpress.XtraEditors.ComboBoxEdit();
            spacingSubLabel = new System.Windows.Forms.Label();
            spacingEdit = new DevExpress.XtraEditors.TextEdit();
            layoutCombo = new DevExpress.XtraEditors.ImageComboBoxEdit();
            layoutImages = new System.Windows.Forms.ImageList(components);
            countLabel = new DevExpress.XtraEditors.LabelControl();
            countCombo = new DevExpress.XtraEditors.ComboBoxEdit();
            showDetailCheck = new DevExpress.XtraEditors.CheckEdit();
            anchorGroup = new DevExpress.XtraEditors.GroupControl();
            orientationRadio = new DevExpress.XtraEditors.RadioGroup();
            orientationLabel = new DevExpress.XtraEditors.LabelControl();
            secondaryCheck = new DevExpress.XtraEditors.CheckEdit();
            rowCountLabel = new DevExpress.XtraEditors.LabelControl();
            rowCountSpin = new DevExpress.XtraEditors.SpinEdit();
            primaryCheck = new DevExpress.XtraEditors.CheckEdit();
            kindLabel = new DevExpress.XtraEditors.LabelControl();
            sizeLabel = new DevExpress.XtraEditors.LabelControl();
            anchorKindCombo = new DevExpress.XtraEditors.ComboBoxEdit();
            anchorItemCombo = new DevExpress.XtraEditors.ComboBoxEdit();
            sizeCombo = new DevExpress.XtraEditors.ComboBoxEdit();
            typeCombo = new DevExpress.XtraEditors.ImageComboBoxEdit();
            typeImages = new System.Windows.Forms.ImageList(components);
            profileGroup = new DevExpress.XtraEditors.GroupControl();
            heightLabel = new DevExpress.XtraEditors.LabelControl();
            nameLabel = new DevExpress.XtraEditors.LabelControl();
            heightEdit = new DevExpress.XtraEditors.TextEdit();
            heightUnitLabel = new System.Windows.Forms.Label();
            gradeLabel = new DevExpress.XtraEditors.LabelControl();
            gradeCombo = new DevExpress.XtraEditors.ComboBoxEdit();
            profileNameEdit = new DevExpress.XtraEditors.ButtonEdit();
            previewBox = new System.Windows.Forms.PictureBox();
            toolTip = new DevExpress.Utils.ToolTipController(components);
            ((System.ComponentModel.ISupportInitialize)(LabelEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(splitContainer)).BeginInit();
            splitContainer.Panel1.SuspendLayout();
            splitContainer.Panel2.SuspendLayout();
            splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(positionGroup)).BeginInit();
            positionGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(positionModeCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(offsetEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(yEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(detailGroup)).BeginInit();
            detailGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(placementCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(spacingEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(countCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(showDetailCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(anchorGroup)).BeginInit();
            anchorGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(orientationRadio.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(secondaryCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(rowCountSpin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(primaryCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(anchorKindCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(anchorItemCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sizeCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(typeCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(profileGroup)).BeginInit();
            profileGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(heightEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gradeCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(profileNameEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(previewBox)).BeginInit();
            this.SuspendLayout();
            // 
            // LabelEdit
            // 
            this.LabelEdit.Location = new System.Drawing.Point(9, 17);
            this.LabelEdit.Name = ResourceText.GetFormat(194082);
            this.LabelEdit.Size = new System.Drawing.Size(219, 20);
            this.LabelEdit.TabIndex = 61;
            this.LabelEdit.EditValueChanged += new System.EventHandler(this.OnLabelTextChanged);
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer.IsSplitterFixed = true;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Name = ResourceText.GetFormat(176058);
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.positionGroup);
            this.splitContainer.Panel1.Controls.Add(this.detailGroup);
            this.splitContainer.Panel1.Controls.Add(this.anchorGroup);
            this.splitContainer.Panel1.Controls.Add(this.profileGroup);
            this.splitContainer.Panel1.Controls.Add(this.LabelEdit);
            this.splitContainer.Panel2.Controls.Add(this.previewBox);
            this.splitContainer.Size = new System.Drawing.Size(839, 714);
            this.splitContainer.SplitterDistance = 235;
            this.splitContainer.TabIndex = 240;
            // 
            // positionGroup
            // 
            this.positionGroup.Controls.Add(this.positionModeCombo);
            this.positionGroup.Controls.Add(this.offsetUnitLabel);
            this.positionGroup.Controls.Add(this.xUnitLabel);
            this.positionGroup.Controls.Add(this.yUnitLabel);
            this.positionGroup.Controls.Add(this.ySubLabel);
            this.positionGroup.Controls.Add(this.offsetSubLabel);
            this.positionGroup.Controls.Add(this.xSubLabel);
            this.positionGroup.Controls.Add(this.offsetEdit);
            this.positionGroup.Controls.Add(this.offsetLabel);
            this.positionGroup.Controls.Add(this.xEdit);
            this.positionGroup.Controls.Add(this.xLabel);
            this.positionGroup.Controls.Add(this.yEdit);
            this.positionGroup.Controls.Add(this.yLabel);
            this.positionGroup.Location = new System.Drawing.Point(6, 601);
            this.positionGroup.Margin = new System.Windows.Forms.Padding(2);
            this.positionGroup.Name = ResourceText.GetFormat(279731);
            this.positionGroup.Size = new System.Drawing.Size(222, 102);
            this.positionGroup.TabIndex = 65;
            this.positionGroup.Text = ResourceText.GetFormat(196629);
            // 
            // positionModeCombo
            // 
            this.positionModeCombo.AllowHtmlTextInToolTip = DevExpress.Utils.DefaultBoolean.True;
            this.positionModeCombo.EditValue = ResourceText.GetFormat(279762);
            this.positionModeCombo.Location = new System.Drawing.Point(41, 77);
            this.positionModeCombo.Margin = new System.Windows.Forms.Padding(2);
            this.positionModeCombo.Name = ResourceText.GetFormat(279799);
            this.positionModeCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.positionModeCombo.Properties.Items.AddRange(new object[] {
            ResourceText.GetFormat(279858),
            ResourceText.GetFormat(279762)});
            this.positionModeCombo.Size = new System.Drawing.Size(147, 20);
            this.positionModeCombo.TabIndex = 60;
            this.positionModeCombo.EditValueChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // offsetUnitLabel
            // 
            this.offsetUnitLabel.Location = new System.Drawing.Point(198, 31);
            this.offsetUnitLabel.Margin = new System.Windows.Forms.Padding(2);
            this.offsetUnitLabel.Name = ResourceText.GetFormat(181439);
            this.offsetUnitLabel.Size = new System.Drawing.Size(20, 13);
            this.offsetUnitLabel.TabIndex = 131;
            this.offsetUnitLabel.Text = ResourceText.GetFormat(214316);
            // 
            // xUnitLabel
            // 
            this.xUnitLabel.Location = new System.Drawing.Point(89, 32);
            this.xUnitLabel.Margin = new System.Windows.Forms.Padding(2);
            this.xUnitLabel.Name = ResourceText.GetFormat(177787);
            this.xUnitLabel.Size = new System.Drawing.Size(12, 13);
            this.xUnitLabel.TabIndex = 130;
            this.xUnitLabel.Text = ResourceText.GetFormat(214210);
            // 
            // yUnitLabel
            // 
            this.yUnitLabel.Location = new System.Drawing.Point(89, 56);
            this.yUnitLabel.Margin = new System.Windows.Forms.Padding(2);
            this.yUnitLabel.Name = ResourceText.GetFormat(179737);
            this.yUnitLabel.Size = new System.Drawing.Size(12, 13);
            this.yUnitLabel.TabIndex = 129;
            this.yUnitLabel.Text = ResourceText.GetFormat(214210);
            // 
            // ySubLabel
            // 
            this.ySubLabel.AutoSize = true;
            this.ySubLabel.Font = new System.Drawing.Font(ResourceText.GetFormat(32385), 6.25F);
            this.ySubLabel.Location = new System.Drawing.Point(22, 61);
            this.ySubLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.ySubLabel.Name = ResourceText.GetFormat(276352);
            this.ySubLabel.Size = new System.Drawing.Size(16, 11);
            this.ySubLabel.TabIndex = 126;
            this.ySubLabel.Text = ResourceText.GetFormat(224986);
            // 
            // offsetSubLabel
            // 
            this.offsetSubLabel.AutoSize = true;
            this.offsetSubLabel.Font = new System.Drawing.Font(ResourceText.GetFormat(32385), 6.25F);
            this.offsetSubLabel.Location = new System.Drawing.Point(132, 37);
            this.offsetSubLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.offsetSubLabel.Name = ResourceText.GetFormat(276684);
            this.offsetSubLabel.Size = new System.Drawing.Size(16, 11);
            this.offsetSubLabel.TabIndex = 125;
            this.offsetSubLabel.Text = ResourceText.GetFormat(224986);
            // 
            // xSubLabel
            // 
            this.xSubLabel.AutoSize = true;
            this.xSubLabel.Font = new System.Drawing.Font(ResourceText.GetFormat(32385), 6.25F);
            this.xSubLabel.Location = new System.Drawing.Point(22, 37);
            this.xSubLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.xSubLabel.Name = ResourceText.GetFormat(276845);
            this.xSubLabel.Size = new System.Drawing.Size(16, 11);
            this.xSubLabel.TabIndex = 124;
            this.xSubLabel.Text = ResourceText.GetFormat(224986);
            // 
            // offsetEdit
            // 
            this.offsetEdit.Location = new System.Drawing.Point(151, 29);
            this.offsetEdit.Margin = new System.Windows.Forms.Padding(2);
            this.offsetEdit.Name = ResourceText.GetFormat(279891);
            this.offsetEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.offsetEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.offsetEdit.Size = new System.Drawing.Size(43, 20);
            this.offsetEdit.TabIndex = 40;
            this.offsetEdit.EditValueChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // offsetLabel
            // 
            this.offsetLabel.AutoSize = true;
            this.offsetLabel.Location = new System.Drawing.Point(118, 32);
            this.offsetLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.offsetLabel.Name = ResourceText.GetFormat(279914);
            this.offsetLabel.Size = new System.Drawing.Size(15, 13);
            this.offsetLabel.TabIndex = 41;
            this.offsetLabel.Text = ResourceText.GetFormat(1982);
            // 
            // xEdit
            // 
            this.xEdit.Location = new System.Drawing.Point(41, 29);
            this.xEdit.Margin = new System.Windows.Forms.Padding(2);
            this.xEdit.Name = ResourceText.GetFormat(279933);
            this.xEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.xEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.xEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.xEdit.Size = new System.Drawing.Size(43, 20);
            this.xEdit.TabIndex = 32;
            this.xEdit.EditValueChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // xLabel
            // 
            this.xLabel.Location = new System.Drawing.Point(13, 31);
            this.xLabel.Margin = new System.Windows.Forms.Padding(2);
            this.xLabel.Name = ResourceText.GetFormat(279956);
            this.xLabel.Size = new System.Drawing.Size(7, 13);
            this.xLabel.TabIndex = 15;
            this.xLabel.Text = ResourceText.GetFormat(3450);
            // 
            // yEdit
            // 
            this.yEdit.Location = new System.Drawing.Point(41, 53);
            this.yEdit.Margin = new System.Windows.Forms.Padding(2);
            this.yEdit.Name = ResourceText.GetFormat(279973);
            this.yEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.yEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.yEdit.Size = new System.Drawing.Size(43, 20);
            this.yEdit.TabIndex = 29;
            this.yEdit.EditValueChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // yLabel
            // 
            this.yLabel.AutoSize = true;
            this.yLabel.Location = new System.Drawing.Point(10, 56);
            this.yLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.yLabel.Name = ResourceText.GetFormat(279996);
            this.yLabel.Size = new System.Drawing.Size(13, 13);
            this.yLabel.TabIndex = 30;
            this.yLabel.Text = ResourceText.GetFormat(280015);
            // 
            // detailGroup
            // 
            this.detailGroup.Controls.Add(this.spacingUnitLabel);
            this.detailGroup.Controls.Add(this.spacingLabel);
            this.detailGroup.Controls.Add(this.placementLabel);
            this.detailGroup.Controls.Add(this.placementCombo);
            this.detailGroup.Controls.Add(this.spacingSubLabel);
            this.detailGroup.Controls.Add(this.spacingEdit);
            this.detailGroup.Controls.Add(this.layoutCombo);
            this.detailGroup.Controls.Add(this.countLabel);
            this.detailGroup.Controls.Add(this.countCombo);
            this.detailGroup.Controls.Add(this.showDetailCheck);
            this.detailGroup.Location = new System.Drawing.Point(6, 420);
            this.detailGroup.Margin = new System.Windows.Forms.Padding(2);
            this.detailGroup.Name = ResourceText.GetFormat(280018);
            this.detailGroup.Size = new System.Drawing.Size(222, 177);
            this.detailGroup.TabIndex = 64;
            this.detailGroup.Text = ResourceText.GetFormat(280041);
            // 
            // spacingUnitLabel
            // 
            this.spacingUnitLabel.Location = new System.Drawing.Point(96, 128);
            this.spacingUnitLabel.Margin = new System.Windows.Forms.Padding(2);
            this.spacingUnitLabel.Name = ResourceText.GetFormat(272941);
            this.spacingUnitLabel.Size = new System.Drawing.Size(16, 13);
            this.spacingUnitLabel.TabIndex = 128;
            this.spacingUnitLabel.Text = ResourceText.GetFormat(188654);
            // 
            // spacingLabel
            // 
            this.spacingLabel.Location = new System.Drawing.Point(16, 128);
            this.spacingLabel.Margin = new System.Windows.Forms.Padding(2);
            this.spacingLabel.Name = ResourceText.GetFormat(198914);
            this.spacingLabel.Size = new System.Drawing.Size(7, 13);
            this.spacingLabel.TabIndex = 127;
            this.spacingLabel.Text = ResourceText.GetFormat(170377);
            // 
            // placementLabel
            // 
            this.placementLabel.Location = new System.Drawing.Point(11, 54);
            this.placementLabel.Margin = new System.Windows.Forms.Padding(2);
            this.placementLabel.Name = ResourceText.GetFormat(196012);
            this.placementLabel.Size = new System.Drawing.Size(76, 13);
            this.placementLabel.TabIndex = 126;
            this.placementLabel.Text = ResourceText.GetFormat(179315);
            // 
            // placementCombo
            // 
            this.placementCombo.Location = new System.Drawing.Point(124, 51);
            this.placementCombo.Margin = new System.Windows.Forms.Padding(2);
            this.placementCombo.Name = ResourceText.GetFormat(195955);
            this.placementCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.placementCombo.Properties.Items.AddRange(new object[] {
            ResourceText.GetFormat(178915),
            ResourceText.GetFormat(178847),
            ResourceText.GetFormat(178926)});
            this.placementCombo.Size = new System.Drawing.Size(90, 20);
            this.placementCombo.TabIndex = 125;
            this.placementCombo.EditValueChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // spacingSubLabel
            // 
            this.spacingSubLabel.AutoSize = true;
            this.spacingSubLabel.Font = new System.Drawing.Font(ResourceText.GetFormat(32385), 6.25F);
            this.spacingSubLabel.Location = new System.Drawing.Point(27, 132);
            this.spacingSubLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.spacingSubLabel.Name = ResourceText.GetFormat(280052);
            this.spacingSubLabel.Size = new System.Drawing.Size(20, 11);
            this.spacingSubLabel.TabIndex = 124;
            this.spacingSubLabel.Text = ResourceText.GetFormat(280069);
            // 
            // spacingEdit
            // 
            this.spacingEdit.Location = new System.Drawing.Point(58, 125);
            this.spacingEdit.Margin = new System.Windows.Forms.Padding(2);
            this.spacingEdit.Name = ResourceText.GetFormat(280076);
            this.spacingEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.spacingEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.spacingEdit.Size = new System.Drawing.Size(34, 20);
            this.spacingEdit.TabIndex = 34;
            this.spacingEdit.EditValueChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // layoutCombo
            // 
            this.layoutCombo.EditValue = 0;
            this.layoutCombo.Location = new System.Drawing.Point(58, 75);
            this.layoutCombo.Margin = new System.Windows.Forms.Padding(2);
            this.layoutCombo.Name = ResourceText.GetFormat(280101);
            this.layoutCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.layoutCombo.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceText.GetFormat(280148), 0, 0),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceText.GetFormat(280161), 1, 1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceText.GetFormat(280182), 2, 2),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceText.GetFormat(280203), 3, 3),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceText.GetFormat(280226), 4, 4),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceText.GetFormat(280247), 5, 5),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceText.GetFormat(280278), 6, 6),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceText.GetFormat(280311), 7, 7),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceText.GetFormat(280344), 8, 8),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceText.GetFormat(280375), 9, 9),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceText.GetFormat(280410), 10, 10),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceText.GetFormat(280447), 11, 11),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceText.GetFormat(280484), 12, 12),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceText.GetFormat(280521), 13, 13),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceText.GetFormat(280560), 14, 14),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceText.GetFormat(280597), 15, 15)});
            this.layoutCombo.Properties.LargeImages = this.layoutImages;
            this.layoutCombo.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.layoutCombo.ShowToolTips = false;
            this.layoutCombo.Size = new System.Drawing.Size(157, 42);
            this.layoutCombo.TabIndex = 18;
            this.layoutCombo.ToolTip = ResourceText.GetFormat(280624);
            this.layoutCombo.ToolTipTitle = ResourceText.GetFormat(280624);
            this.layoutCombo.EditValueChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // layoutImages
            // 
            this.layoutImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(ResourceText.GetFormat(204584))));
            this.layoutImages.TransparentColor = System.Drawing.Color.Transparent;
            this.layoutImages.Images.SetKeyName(0, ResourceText.GetFormat(204639));
            this.layoutImages.Images.SetKeyName(1, ResourceText.GetFormat(204670));
            this.layoutImages.Images.SetKeyName(2, ResourceText.GetFormat(204699));
            this.layoutImages.Images.SetKeyName(3, ResourceText.GetFormat(204728));
            this.layoutImages.Images.SetKeyName(4, ResourceText.GetFormat(204759));
            this.layoutImages.Images.SetKeyName(5, ResourceText.GetFormat(204788));
            this.layoutImages.Images.SetKeyName(6, ResourceText.GetFormat(204827));
            this.layoutImages.Images.SetKeyName(7, ResourceText.GetFormat(204868));
            this.layoutImages.Images.SetKeyName(8, ResourceText.GetFormat(204909));
            this.layoutImages.Images.SetKeyName(9, ResourceText.GetFormat(204948));
            this.layoutImages.Images.SetKeyName(10, ResourceText.GetFormat(205001));
            this.layoutImages.Images.SetKeyName(11, ResourceText.GetFormat(205056));
            this.layoutImages.Images.SetKeyName(12, ResourceText.GetFormat(205111));
            this.layoutImages.Images.SetKeyName(13, ResourceText.GetFormat(205166));
            this.layoutImages.Images.SetKeyName(14, ResourceText.GetFormat(205207));
            this.layoutImages.Images.SetKeyName(15, ResourceText.GetFormat(205246));
            // 
            // countLabel
            // 
            this.countLabel.Location = new System.Drawing.Point(11, 30);
            this.countLabel.Margin = new System.Windows.Forms.Padding(2);
            this.countLabel.Name = ResourceText.GetFormat(179531);
            this.countLabel.Size = new System.Drawing.Size(91, 13);
            this.countLabel.TabIndex = 15;
            this.countLabel.Text = ResourceText.GetFormat(280677);
            // 
            // countCombo
            // 
            this.countCombo.Location = new System.Drawing.Point(124, 27);
            this.countCombo.Margin = new System.Windows.Forms.Padding(2);
            this.countCombo.Name = ResourceText.GetFormat(177877);
            this.countCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.countCombo.Properties.Items.AddRange(new object[] {
            ResourceText.GetFormat(173938),
            ResourceText.GetFormat(173951),
            ResourceText.GetFormat(173964),
            ResourceText.GetFormat(173977),
            ResourceText.GetFormat(173990),
            ResourceText.GetFormat(174003),
            ResourceText.GetFormat(174016),
            ResourceText.GetFormat(177958)});
            this.countCombo.Size = new System.Drawing.Size(90, 20);
            this.countCombo.TabIndex = 14;
            this.countCombo.EditValueChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // showDetailCheck
            // 
            this.showDetailCheck.Location = new System.Drawing.Point(58, 149);
            this.showDetailCheck.Margin = new System.Windows.Forms.Padding(2);
            this.showDetailCheck.Name = ResourceText.GetFormat(280714);
            this.showDetailCheck.Properties.Caption = ResourceText.GetFormat(278917);
            this.showDetailCheck.Size = new System.Drawing.Size(89, 19);
            this.showDetailCheck.TabIndex = 13;
            this.showDetailCheck.EditValueChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // anchorGroup
            // 
            this.anchorGroup.Controls.Add(this.orientationRadio);
            this.anchorGroup.Controls.Add(this.orientationLabel);
            this.anchorGroup.Controls.Add(this.secondaryCheck);
            this.anchorGroup.Controls.Add(this.rowCountLabel);
            this.anchorGroup.Controls.Add(this.rowCountSpin);
            this.anchorGroup.Controls.Add(this.primaryCheck);
            this.anchorGroup.Controls.Add(this.kindLabel);
            this.anchorGroup.Controls.Add(this.sizeLabel);
            this.anchorGroup.Controls.Add(this.anchorKindCombo);
            this.anchorGroup.Controls.Add(this.anchorItemCombo);
            this.anchorGroup.Controls.Add(this.sizeCombo);
            this.anchorGroup.Controls.Add(this.typeCombo);
            this.anchorGroup.Location = new System.Drawing.Point(7, 150);
            this.anchorGroup.Margin = new System.Windows.Forms.Padding(2);
            this.anchorGroup.Name = ResourceText.GetFormat(280753);
            this.anchorGroup.Size = new System.Drawing.Size(221, 266);
            this.anchorGroup.TabIndex = 63;
            this.anchorGroup.Text = ResourceText.GetFormat(280792);
            // 
            // orientationRadio
            // 
            this.orientationRadio.EditValue = 0;
            this.orientationRadio.Location = new System.Drawing.Point(112, 209);
            this.orientationRadio.Name = ResourceText.GetFormat(280805);
            this.orientationRadio.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.orientationRadio.Properties.Appearance.Options.UseBackColor = true;
            this.orientationRadio.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.orientationRadio.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, ResourceText.GetFormat(280858)),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, ResourceText.GetFormat(280885))});
            this.orientationRadio.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.orientationRadio.Size = new System.Drawing.Size(113, 52);
            this.orientationRadio.TabIndex = 67;
            this.orientationRadio.EditValueChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // orientationLabel
            // 
            this.orientationLabel.Location = new System.Drawing.Point(8, 209);
            this.orientationLabel.Margin = new System.Windows.Forms.Padding(2);
            this.orientationLabel.Name = ResourceText.GetFormat(280910);
            this.orientationLabel.Size = new System.Drawing.Size(92, 26);
            this.orientationLabel.TabIndex = 66;
            this.orientationLabel.Text = ResourceText.GetFormat(280967);
            // 
            // secondaryCheck
            // 
            this.secondaryCheck.Location = new System.Drawing.Point(8, 185);
            this.secondaryCheck.Margin = new System.Windows.Forms.Padding(2);
            this.secondaryCheck.Name = ResourceText.GetFormat(281028);
            this.secondaryCheck.Properties.Caption = ResourceText.GetFormat(281085);
            this.secondaryCheck.Size = new System.Drawing.Size(124, 19);
            this.secondaryCheck.TabIndex = 65;
            this.secondaryCheck.EditValueChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // rowCountLabel
            // 
            this.rowCountLabel.Location = new System.Drawing.Point(9, 154);
            this.rowCountLabel.Margin = new System.Windows.Forms.Padding(2);
            this.rowCountLabel.Name = ResourceText.GetFormat(281122);
            this.rowCountLabel.Size = new System.Drawing.Size(99, 26);
            this.rowCountLabel.TabIndex = 64;
            this.rowCountLabel.Text = ResourceText.GetFormat(281179);
            // 
            // rowCountSpin
            // 
            this.rowCountSpin.EditValue = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.rowCountSpin.Location = new System.Drawing.Point(178, 151);
            this.rowCountSpin.Name = ResourceText.GetFormat(281252);
            this.rowCountSpin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rowCountSpin.Properties.MaxValue = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.rowCountSpin.Properties.MinValue = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.rowCountSpin.Size = new System.Drawing.Size(36, 20);
            this.rowCountSpin.TabIndex = 63;
            this.rowCountSpin.EditValueChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // primaryCheck
            // 
            this.primaryCheck.Location = new System.Drawing.Point(9, 131);
            this.primaryCheck.Margin = new System.Windows.Forms.Padding(2);
            this.primaryCheck.Name = ResourceText.GetFormat(281321);
            this.primaryCheck.Properties.Caption = ResourceText.GetFormat(281378);
            this.primaryCheck.Size = new System.Drawing.Size(124, 19);
            this.primaryCheck.TabIndex = 62;
            this.primaryCheck.EditValueChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // kindLabel
            // 
            this.kindLabel.Location = new System.Drawing.Point(15, 39);
            this.kindLabel.Margin = new System.Windows.Forms.Padding(2);
            this.kindLabel.Name = ResourceText.GetFormat(281415);
            this.kindLabel.Size = new System.Drawing.Size(24, 13);
            this.kindLabel.TabIndex = 60;
            this.kindLabel.Text = ResourceText.GetFormat(197035);
            // 
            // sizeLabel
            // 
            this.sizeLabel.Location = new System.Drawing.Point(15, 65);
            this.sizeLabel.Margin = new System.Windows.Forms.Padding(2);
            this.sizeLabel.Name = ResourceText.GetFormat(281450);
            this.sizeLabel.Size = new System.Drawing.Size(28, 13);
            this.sizeLabel.TabIndex = 61;
            this.sizeLabel.Text = ResourceText.GetFormat(281487);
            // 
            // anchorKindCombo
            // 
            this.anchorKindCombo.AllowHtmlTextInToolTip = DevExpress.Utils.DefaultBoolean.True;
            this.anchorKindCombo.EditValue = ResourceText.GetFormat(281498);
            this.anchorKindCombo.Location = new System.Drawing.Point(57, 36);
            this.anchorKindCombo.Margin = new System.Windows.Forms.Padding(2);
            this.anchorKindCombo.Name = ResourceText.GetFormat(281517);
            this.anchorKindCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.anchorKindCombo.Properties.Items.AddRange(new object[] {
            ResourceText.GetFormat(281562),
            ResourceText.GetFormat(281498),
            ResourceText.GetFormat(281581)});
            this.anchorKindCombo.Size = new System.Drawing.Size(157, 20);
            this.anchorKindCombo.TabIndex = 58;
            this.anchorKindCombo.SelectedIndexChanged += new System.EventHandler(this.AnchorKindSelectionChanged);
            // 
            // anchorItemCombo
            // 
            this.anchorItemCombo.EditValue = ResourceText.GetFormat(114647);
            this.anchorItemCombo.Location = new System.Drawing.Point(111, 62);
            this.anchorItemCombo.Margin = new System.Windows.Forms.Padding(2);
            this.anchorItemCombo.Name = ResourceText.GetFormat(273901);
            this.anchorItemCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.anchorItemCombo.Properties.Items.AddRange(new object[] {
            ResourceText.GetFormat(114633),
            ResourceText.GetFormat(114640),
            ResourceText.GetFormat(114668),
            ResourceText.GetFormat(114647),
            ResourceText.GetFormat(114675)});
            this.anchorItemCombo.Size = new System.Drawing.Size(50, 20);
            this.anchorItemCombo.TabIndex = 55;
            this.anchorItemCombo.EditValueChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // sizeCombo
            // 
            this.sizeCombo.AllowHtmlTextInToolTip = DevExpress.Utils.DefaultBoolean.True;
            this.sizeCombo.EditValue = ResourceText.GetFormat(273653);
            this.sizeCombo.Location = new System.Drawing.Point(57, 62);
            this.sizeCombo.Margin = new System.Windows.Forms.Padding(2);
            this.sizeCombo.Name = ResourceText.GetFormat(273662);
            this.sizeCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.sizeCombo.Properties.Items.AddRange(new object[] {
            ResourceText.GetFormat(273713),
            ResourceText.GetFormat(273722),
            ResourceText.GetFormat(273653),
            ResourceText.GetFormat(273731),
            ResourceText.GetFormat(273740),
            ResourceText.GetFormat(273749),
            ResourceText.GetFormat(273758),
            ResourceText.GetFormat(273767),
            ResourceText.GetFormat(273776),
            ResourceText.GetFormat(273785),
            ResourceText.GetFormat(273794),
            ResourceText.GetFormat(273803),
            ResourceText.GetFormat(273812)});
            this.sizeCombo.Size = new System.Drawing.Size(50, 20);
            this.sizeCombo.TabIndex = 52;
            this.sizeCombo.EditValueChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // typeCombo
            // 
            this.typeCombo.EditValue = 6;
            this.typeCombo.Location = new System.Drawing.Point(57, 88);
            this.typeCombo.Margin = new System.Windows.Forms.Padding(2);
            this.typeCombo.Name = ResourceText.GetFormat(281632);
            this.typeCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.typeCombo.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceText.GetFormat(281691), null, 0),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceText.GetFormat(281708), 6, 1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceText.GetFormat(281725), 9, 2),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceText.GetFormat(281725), 10, 3),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceText.GetFormat(281725), 11, 4),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceText.GetFormat(281708), 12, 5)});
            this.typeCombo.Properties.LargeImages = this.typeImages;
            this.typeCombo.Properties.LookAndFeel.SkinName = ResourceText.GetFormat(272166);
            this.typeCombo.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.typeCombo.ShowToolTips = false;
            this.typeCombo.Size = new System.Drawing.Size(156, 42);
            this.typeCombo.TabIndex = 14;
            this.typeCombo.ToolTip = ResourceText.GetFormat(281742);
            this.typeCombo.ToolTipTitle = ResourceText.GetFormat(281779);
            this.typeCombo.SelectedIndexChanged += new System.EventHandler(this.OnConfigTypeChanged);
            // 
            // typeImages
            // 
            this.typeImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(ResourceText.GetFormat(281814))));
            this.typeImages.TransparentColor = System.Drawing.Color.Transparent;
            this.typeImages.Images.SetKeyName(0, ResourceText.GetFormat(281881));
            this.typeImages.Images.SetKeyName(1, ResourceText.GetFormat(281896));
            this.typeImages.Images.SetKeyName(2, ResourceText.GetFormat(281911));
            this.typeImages.Images.SetKeyName(3, ResourceText.GetFormat(281926));
            this.typeImages.Images.SetKeyName(4, ResourceText.GetFormat(281943));
            this.typeImages.Images.SetKeyName(5, ResourceText.GetFormat(281960));
            // 
            // profileGroup
            // 
            this.profileGroup.Controls.Add(this.heightLabel);
            this.profileGroup.Controls.Add(this.nameLabel);
            this.profileGroup.Controls.Add(this.heightEdit);
            this.profileGroup.Controls.Add(this.heightUnitLabel);
            this.profileGroup.Controls.Add(this.gradeLabel);
            this.profileGroup.Controls.Add(this.gradeCombo);
            this.profileGroup.Controls.Add(this.profileNameEdit);
            this.profileGroup.Location = new System.Drawing.Point(6, 42);
            this.profileGroup.Margin = new System.Windows.Forms.Padding(2);
            this.profileGroup.Name = ResourceText.GetFormat(281977);
            this.profileGroup.Size = new System.Drawing.Size(222, 104);
            this.profileGroup.TabIndex = 62;
            this.profileGroup.Text = ResourceText.GetFormat(282000);
            // 
            // heightLabel
            // 
            this.heightLabel.Location = new System.Drawing.Point(9, 55);
            this.heightLabel.Margin = new System.Windows.Forms.Padding(2);
            this.heightLabel.Name = ResourceText.GetFormat(282011);
            this.heightLabel.Size = new System.Drawing.Size(46, 13);
            this.heightLabel.TabIndex = 59;
            this.heightLabel.Text = ResourceText.GetFormat(282052);
            // 
            // nameLabel
            // 
            this.nameLabel.Location = new System.Drawing.Point(9, 81);
            this.nameLabel.Margin = new System.Windows.Forms.Padding(2);
            this.nameLabel.Name = ResourceText.GetFormat(282071);
            this.nameLabel.Size = new System.Drawing.Size(30, 13);
            this.nameLabel.TabIndex = 58;
            this.nameLabel.Text = ResourceText.GetFormat(282112);
            // 
            // heightEdit
            // 
            this.heightEdit.EditValue = ResourceText.GetFormat(181188);
            this.heightEdit.Location = new System.Drawing.Point(151, 52);
            this.heightEdit.Margin = new System.Windows.Forms.Padding(2);
            this.heightEdit.Name = ResourceText.GetFormat(282127);
            this.heightEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.heightEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.heightEdit.Size = new System.Drawing.Size(34, 20);
            this.heightEdit.TabIndex = 56;
            this.heightEdit.EditValueChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // heightUnitLabel
            // 
            this.heightUnitLabel.AutoSize = true;
            this.heightUnitLabel.Location = new System.Drawing.Point(188, 55);
            this.heightUnitLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.heightUnitLabel.Name = ResourceText.GetFormat(276248);
            this.heightUnitLabel.Size = new System.Drawing.Size(23, 13);
            this.heightUnitLabel.TabIndex = 55;
            this.heightUnitLabel.Text = ResourceText.GetFormat(188654);
            // 
            // gradeLabel
            // 
            this.gradeLabel.Location = new System.Drawing.Point(9, 29);
            this.gradeLabel.Margin = new System.Windows.Forms.Padding(2);
            this.gradeLabel.Name = ResourceText.GetFormat(282148);
            this.gradeLabel.Size = new System.Drawing.Size(49, 13);
            this.gradeLabel.TabIndex = 54;
            this.gradeLabel.Text = ResourceText.GetFormat(282195);
            // 
            // gradeCombo
            // 
            this.gradeCombo.EditValue = ResourceText.GetFormat(103087);
            this.gradeCombo.Location = new System.Drawing.Point(76, 26);
            this.gradeCombo.Margin = new System.Windows.Forms.Padding(2);
            this.gradeCombo.Name = ResourceText.GetFormat(282216);
            this.gradeCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.gradeCombo.Properties.Items.AddRange(new object[] {
            ResourceText.GetFormat(103087),
            ResourceText.GetFormat(103107),
            ResourceText.GetFormat(103127)});
            this.gradeCombo.Size = new System.Drawing.Size(60, 20);
            this.gradeCombo.TabIndex = 53;
            this.gradeCombo.SelectedIndexChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // profileNameEdit
            // 
            this.profileNameEdit.AllowDrop = true;
            this.profileNameEdit.EditValue = ResourceText.GetFormat(282271);
            this.profileNameEdit.Location = new System.Drawing.Point(75, 78);
            this.profileNameEdit.Margin = new System.Windows.Forms.Padding(2);
            this.profileNameEdit.Name = ResourceText.GetFormat(282284);
            this.profileNameEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.profileNameEdit.Size = new System.Drawing.Size(132, 20);
            profileTipTitle.Text = ResourceText.GetFormat(282321);
            profileTipItem.LeftIndent = 6;
            int tp = profileSuperTip.Items.Add(profileTipTitle);
            int tr = profileSuperTip.Items.Add(profileTipItem);
            profileSuperTip.MaxWidth = 500;
            this.profileNameEdit.SuperTip = profileSuperTip;
            this.profileNameEdit.TabIndex = 43;
            this.profileNameEdit.ToolTip = ResourceText.GetFormat(282340);
            this.profileNameEdit.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Hand;
            this.profileNameEdit.EditValueChanged += new System.EventHandler(this.OnSettingChanged);
            this.profileNameEdit.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnSelectionButtonClick);
            // 
            // previewBox
            // 
            this.previewBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.previewBox.Location = new System.Drawing.Point(0, 0);
            this.previewBox.Name = ResourceText.GetFormat(208307);
            this.previewBox.Size = new System.Drawing.Size(600, 714);
            previewTipTitle.Text = ResourceText.GetFormat(205277);
            previewTipItem.LeftIndent = 6;
            previewTipItem.Text = ResourceText.GetFormat(205346);
            int ty = previewSuperTip.Items.Add(previewTipTitle);
            int tz = previewSuperTip.Items.Add(previewTipItem);
            this.toolTip.SetSuperTip(this.previewBox, previewSuperTip);
            this.previewBox.TabIndex = 239;
            this.previewBox.TabStop = false;
            this.previewBox.Paint += new System.Windows.Forms.PaintEventHandler(this.PreviewPaint);
            this.previewBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnCanvasMouseMove);
            this.previewBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PreviewMouseMove);
            // 
            // toolTip
            // 
            this.toolTip.AutoPopDelay = 20000;
            this.toolTip.InitialDelay = 1000;
            this.toolTip.ReshowDelay = 50;
            this.toolTip.Rounded = true;
            this.toolTip.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
            this.toolTip.BeforeShow += new DevExpress.Utils.ToolTipControllerBeforeShowEventHandler(this.OnToolTipShow);
            // 
            // AnchorBoltReportControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer);
            this.Name = ResourceText.GetFormat(282467);
            this.Size = new System.Drawing.Size(839, 714);
            this.Resize += new System.EventHandler(this.OnRedrawRequested);
            ((System.ComponentModel.ISupportInitialize)(this.LabelEdit.Properties)).EndInit();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.positionGroup)).EndInit();
            this.positionGroup.ResumeLayout(false);
            this.positionGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.positionModeCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.offsetEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.yEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.detailGroup)).EndInit();
            this.detailGroup.ResumeLayout(false);
            this.detailGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.placementCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spacingEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.countCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.showDetailCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.anchorGroup)).EndInit();
            this.anchorGroup.ResumeLayout(false);
            this.anchorGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.orientationRadio.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.secondaryCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowCountSpin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.primaryCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.anchorKindCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.anchorItemCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sizeCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.typeCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.profileGroup)).EndInit();
            this.profileGroup.ResumeLayout(false);
            this.profileGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.heightEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gradeCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.profileNameEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.previewBox)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
