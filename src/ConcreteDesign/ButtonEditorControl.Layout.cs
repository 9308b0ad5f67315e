using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Management;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using PdfSharp.Pdf;
using PdfSharp.Drawing;

namespace ConcreteDesign
{
    public partial class ButtonEditorControl : DevExpress.XtraEditors.XtraUserControl
    {
        #region Designer

        /// <summary>
        /// Layout stays suspended until every property is set, so it runs once. Each editor's value
        /// change is wired to OnRefreshRequested.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip angleToolTip = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem angleToolTipTitle = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem angleToolTipItem = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip targetToolTip = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem targetToolTipTitle = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem targetToolTipItem = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip sourceToolTip = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem sourceToolTipTitle = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem sourceToolTipItem = new DevExpress.Utils.ToolTipItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ButtonEditorControl));
            DevExpress.Utils.SuperToolTip previewToolTip = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem previewToolTipTitle = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem previewToolTipItem = new DevExpress.Utils.ToolTipItem();
            this.descriptionEdit = new DevExpress.XtraEditors.TextEdit();
            this.descriptionLabel = new DevExpress.XtraEditors.LabelControl();
            this.headTypeCombo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.materialGroup = new DevExpress.XtraEditors.GroupControl();
            this.qEdEdit = new DevExpress.XtraEditors.TextEdit();
            this.qEdLabel = new DevExpress.XtraEditors.LabelControl();
            this.wapLabel = new DevExpress.XtraEditors.LabelControl();
            this.sideLabel = new DevExpress.XtraEditors.LabelControl();
            this.vEdEdit = new DevExpress.XtraEditors.TextEdit();
            this.betaLabel = new DevExpress.XtraEditors.LabelControl();
            this.ezLabel = new DevExpress.XtraEditors.LabelControl();
            this.heightLabel = new DevExpress.XtraEditors.LabelControl();
            this.ezEdit = new DevExpress.XtraEditors.TextEdit();
            this.lengthLabel = new DevExpress.XtraEditors.LabelControl();
            this.eyEdit = new DevExpress.XtraEditors.TextEdit();
            this.eyLabel = new DevExpress.XtraEditors.LabelControl();
            this.loadGroup = new DevExpress.XtraEditors.GroupControl();
            this.betaCheck = new DevExpress.XtraEditors.CheckEdit();
            this.betaEdit = new DevExpress.XtraEditors.TextEdit();
            this.unitsLabel = new DevExpress.XtraEditors.LabelControl();
            this.alphaEdit = new DevExpress.XtraEditors.SpinEdit();
            this.alphaLabel = new DevExpress.XtraEditors.LabelControl();
            this.targetEdit = new DevExpress.XtraEditors.ButtonEdit();
            this.sourceEdit = new DevExpress.XtraEditors.ButtonEdit();
            this.ratioLabel = new DevExpress.XtraEditors.LabelControl();
            this.layerCombo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.layerLabel = new DevExpress.XtraEditors.LabelControl();
            this.unitLabel = new DevExpress.XtraEditors.LabelControl();
            this.coverEdit = new DevExpress.XtraEditors.TextEdit();
            this.vEdLabel = new DevExpress.XtraEditors.LabelControl();
            this.coverLabel = new DevExpress.XtraEditors.LabelControl();
            this.concreteCoverLabel = new DevExpress.XtraEditors.LabelControl();
            this.concreteQualityCombo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.steelGradeLabel = new DevExpress.XtraEditors.LabelControl();
            this.steelGradeCombo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.reinforcementGroup = new DevExpress.XtraEditors.GroupControl();
            this.bottomLabel = new DevExpress.XtraEditors.LabelControl();
            this.topLabel = new DevExpress.XtraEditors.LabelControl();
            this.crossSectionCombo = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.crossSectionImages = new System.Windows.Forms.ImageList(this.components);
            this.concreteCoverCombo = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.concreteCoverImages = new System.Windows.Forms.ImageList(this.components);
            this.previewBox = new System.Windows.Forms.PictureBox();
            this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.descriptionEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.headTypeCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.materialGroup)).BeginInit();
            this.materialGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.qEdEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vEdEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ezEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eyEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.loadGroup)).BeginInit();
            this.loadGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.betaCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.betaEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.alphaEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.targetEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sourceEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layerCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.coverEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.concreteQualityCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.steelGradeCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reinforcementGroup)).BeginInit();
            this.reinforcementGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.crossSectionCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.concreteCoverCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.previewBox)).BeginInit();
            this.SuspendLayout();
            // 
            // descriptionEdit
            // 
            this.descriptionEdit.Location = new System.Drawing.Point(9, 11);
            this.descriptionEdit.Name = "descriptionEdit";
            this.descriptionEdit.Size = new System.Drawing.Size(229, 20);
            this.descriptionEdit.TabIndex = 61;
            this.descriptionEdit.EditValueChanged += new System.EventHandler(this.OnDescriptionChanged);
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.Location = new System.Drawing.Point(16, 163);
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.Size = new System.Drawing.Size(45, 13);
            this.descriptionLabel.TabIndex = 157;
            this.descriptionLabel.Text = "Language";
            // 
            // headTypeCombo
            // 
            this.headTypeCombo.AllowHtmlTextInToolTip = DevExpress.Utils.DefaultBoolean.False;
            this.headTypeCombo.EditValue = "E";
            this.headTypeCombo.Location = new System.Drawing.Point(16, 182);
            this.headTypeCombo.Name = "headTypeCombo";
            this.headTypeCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.headTypeCombo.Properties.Items.AddRange(new object[] {
            "E",
            "S",
            "C",
            "L",
            "F"});
            this.headTypeCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.headTypeCombo.ShowToolTips = false;
            this.headTypeCombo.Size = new System.Drawing.Size(201, 20);
            this.headTypeCombo.TabIndex = 158;
            this.headTypeCombo.TabStop = false;
            this.headTypeCombo.SelectedIndexChanged += new System.EventHandler(this.OnRefreshAndRepaint);
            this.headTypeCombo.EditValueChanged += new System.EventHandler(this.OnRefreshRequested);
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.materialGroup);
            this.splitContainer.Panel1.Controls.Add(this.loadGroup);
            this.splitContainer.Panel1.Controls.Add(this.reinforcementGroup);
            this.splitContainer.Panel1.Controls.Add(this.descriptionEdit);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.previewBox);
            this.splitContainer.Size = new System.Drawing.Size(874, 661);
            this.splitContainer.SplitterDistance = 244;
            this.splitContainer.TabIndex = 179;
            // 
            // materialGroup
            // 
            this.materialGroup.Controls.Add(this.qEdEdit);
            this.materialGroup.Controls.Add(this.qEdLabel);
            this.materialGroup.Controls.Add(this.wapLabel);
            this.materialGroup.Controls.Add(this.sideLabel);
            this.materialGroup.Controls.Add(this.vEdEdit);
            this.materialGroup.Controls.Add(this.betaLabel);
            this.materialGroup.Controls.Add(this.ezLabel);
            this.materialGroup.Controls.Add(this.heightLabel);
            this.materialGroup.Controls.Add(this.ezEdit);
            this.materialGroup.Controls.Add(this.lengthLabel);
            this.materialGroup.Controls.Add(this.eyEdit);
            this.materialGroup.Controls.Add(this.eyLabel);
            this.materialGroup.Location = new System.Drawing.Point(9, 508);
            this.materialGroup.Margin = new System.Windows.Forms.Padding(2);
            this.materialGroup.Name = "materialGroup";
            this.materialGroup.Size = new System.Drawing.Size(229, 146);
            this.materialGroup.TabIndex = 188;
            this.materialGroup.Text = "Canvas Padding";
            // 
            // qEdEdit
            // 
            this.qEdEdit.AllowHtmlTextInToolTip = DevExpress.Utils.DefaultBoolean.True;
            this.qEdEdit.EditValue = "15";
            this.qEdEdit.Location = new System.Drawing.Point(117, 58);
            this.qEdEdit.Name = "qEdEdit";
            this.qEdEdit.Size = new System.Drawing.Size(40, 20);
            this.qEdEdit.TabIndex = 174;
            this.qEdEdit.EditValueChanged += new System.EventHandler(this.OnRefreshRequested);
            // 
            // qEdLabel
            // 
            this.qEdLabel.Location = new System.Drawing.Point(15, 61);
            this.qEdLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.qEdLabel.Name = "qEdLabel";
            this.qEdLabel.Size = new System.Drawing.Size(18, 13);
            this.qEdLabel.TabIndex = 175;
            this.qEdLabel.Text = "Left";
            // 
            // wapLabel
            // 
            this.wapLabel.Location = new System.Drawing.Point(163, 61);
            this.wapLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.wapLabel.Name = "wapLabel";
            this.wapLabel.Size = new System.Drawing.Size(38, 13);
            this.wapLabel.TabIndex = 176;
            this.wapLabel.Text = "Bottom";
            // 
            // sideLabel
            // 
            this.sideLabel.Location = new System.Drawing.Point(14, 113);
            this.sideLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.sideLabel.Name = "sideLabel";
            this.sideLabel.Size = new System.Drawing.Size(74, 13);
            this.sideLabel.TabIndex = 173;
            this.sideLabel.Text = "Middle Margin";
            // 
            // vEdEdit
            // 
            this.vEdEdit.AllowHtmlTextInToolTip = DevExpress.Utils.DefaultBoolean.True;
            this.vEdEdit.EditValue = "15";
            this.vEdEdit.Location = new System.Drawing.Point(117, 32);
            this.vEdEdit.Name = "vEdEdit";
            this.vEdEdit.Size = new System.Drawing.Size(40, 20);
            this.vEdEdit.TabIndex = 125;
            this.vEdEdit.EditValueChanged += new System.EventHandler(this.OnRefreshRequested);
            // 
            // betaLabel
            // 
            this.betaLabel.Location = new System.Drawing.Point(163, 87);
            this.betaLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.betaLabel.Name = "betaLabel";
            this.betaLabel.Size = new System.Drawing.Size(24, 13);
            this.betaLabel.TabIndex = 172;
            this.betaLabel.Text = "right";
            // 
            // ezLabel
            // 
            this.ezLabel.Location = new System.Drawing.Point(163, 113);
            this.ezLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ezLabel.Name = "ezLabel";
            this.ezLabel.Size = new System.Drawing.Size(24, 13);
            this.ezLabel.TabIndex = 172;
            this.ezLabel.Text = "right";
            // 
            // heightLabel
            // 
            this.heightLabel.Location = new System.Drawing.Point(15, 35);
            this.heightLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.heightLabel.Name = "heightLabel";
            this.heightLabel.Size = new System.Drawing.Size(18, 13);
            this.heightLabel.TabIndex = 126;
            this.heightLabel.Text = "Top";
            // 
            // ezEdit
            // 
            this.ezEdit.AllowHtmlTextInToolTip = DevExpress.Utils.DefaultBoolean.True;
            this.ezEdit.EditValue = "";
            this.ezEdit.Location = new System.Drawing.Point(117, 110);
            this.ezEdit.Name = "ezEdit";
            this.ezEdit.Size = new System.Drawing.Size(40, 20);
            this.ezEdit.TabIndex = 170;
            this.ezEdit.EditValueChanged += new System.EventHandler(this.OnRefreshRequested);
            // 
            // lengthLabel
            // 
            this.lengthLabel.Location = new System.Drawing.Point(163, 35);
            this.lengthLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.lengthLabel.Name = "lengthLabel";
            this.lengthLabel.Size = new System.Drawing.Size(20, 13);
            this.lengthLabel.TabIndex = 127;
            this.lengthLabel.Text = "Right";
            // 
            // eyEdit
            // 
            this.eyEdit.AllowHtmlTextInToolTip = DevExpress.Utils.DefaultBoolean.True;
            this.eyEdit.EditValue = "";
            this.eyEdit.Location = new System.Drawing.Point(117, 84);
            this.eyEdit.Name = "eyEdit";
            this.eyEdit.Size = new System.Drawing.Size(40, 20);
            this.eyEdit.TabIndex = 170;
            this.eyEdit.EditValueChanged += new System.EventHandler(this.OnRefreshRequested);
            // 
            // eyLabel
            // 
            this.eyLabel.Location = new System.Drawing.Point(14, 87);
            this.eyLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.eyLabel.Name = "eyLabel";
            this.eyLabel.Size = new System.Drawing.Size(75, 13);
            this.eyLabel.TabIndex = 171;
            this.eyLabel.Text = "Header Margin";
            // 
            // loadGroup
            // 
            this.loadGroup.Controls.Add(this.betaCheck);
            this.loadGroup.Controls.Add(this.betaEdit);
            this.loadGroup.Controls.Add(this.unitsLabel);
            this.loadGroup.Controls.Add(this.alphaEdit);
            this.loadGroup.Controls.Add(this.alphaLabel);
            this.loadGroup.Controls.Add(this.targetEdit);
            this.loadGroup.Controls.Add(this.sourceEdit);
            this.loadGroup.Controls.Add(this.ratioLabel);
            this.loadGroup.Controls.Add(this.layerCombo);
            this.loadGroup.Controls.Add(this.layerLabel);
            this.loadGroup.Controls.Add(this.unitLabel);
            this.loadGroup.Controls.Add(this.coverEdit);
            this.loadGroup.Controls.Add(this.vEdLabel);
            this.loadGroup.Controls.Add(this.coverLabel);
            this.loadGroup.Controls.Add(this.concreteCoverLabel);
            this.loadGroup.Controls.Add(this.concreteQualityCombo);
            this.loadGroup.Controls.Add(this.steelGradeLabel);
            this.loadGroup.Controls.Add(this.steelGradeCombo);
            this.loadGroup.Location = new System.Drawing.Point(9, 258);
            this.loadGroup.Margin = new System.Windows.Forms.Padding(2);
            this.loadGroup.Name = "loadGroup";
            this.loadGroup.Size = new System.Drawing.Size(229, 246);
            this.loadGroup.TabIndex = 187;
            this.loadGroup.Text = "Advance Config";
            // 
            // betaCheck
            // 
            this.betaCheck.Location = new System.Drawing.Point(13, 214);
            this.betaCheck.Name = "betaCheck";
            this.betaCheck.Properties.Caption = "ShowDebugRef";
            this.betaCheck.Size = new System.Drawing.Size(75, 19);
            this.betaCheck.TabIndex = 181;
            this.betaCheck.EditValueChanged += new System.EventHandler(this.OnRefreshRequested);
            // 
            // betaEdit
            // 
            this.betaEdit.AllowHtmlTextInToolTip = DevExpress.Utils.DefaultBoolean.True;
            this.betaEdit.EditValue = "";
            this.betaEdit.Location = new System.Drawing.Point(117, 214);
            this.betaEdit.Name = "betaEdit";
            this.betaEdit.Size = new System.Drawing.Size(40, 20);
            this.betaEdit.TabIndex = 179;
            this.betaEdit.EditValueChanged += new System.EventHandler(this.OnRefreshRequested);
            // 
            // unitsLabel
            // 
            this.unitsLabel.Location = new System.Drawing.Point(163, 191);
            this.unitsLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.unitsLabel.Name = "unitsLabel";
            this.unitsLabel.Size = new System.Drawing.Size(42, 13);
            this.unitsLabel.TabIndex = 178;
            this.unitsLabel.Text = "(0-90 deg)";
            // 
            // alphaEdit
            // 
            this.alphaEdit.EditValue = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.alphaEdit.Location = new System.Drawing.Point(117, 188);
            this.alphaEdit.Name = "alphaEdit";
            this.alphaEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.alphaEdit.Properties.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.alphaEdit.Properties.MaxValue = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.alphaEdit.Size = new System.Drawing.Size(40, 20);
            angleToolTipTitle.Text = "Set Adjust Angle";
            angleToolTipItem.LeftIndent = 6;
            angleToolTipItem.Text = "Set Adjust Angle";
            angleToolTip.Items.Add(angleToolTipTitle);
            angleToolTip.Items.Add(angleToolTipItem);
            this.alphaEdit.SuperTip = angleToolTip;
            this.alphaEdit.TabIndex = 177;
            this.alphaEdit.EditValueChanged += new System.EventHandler(this.OnRefreshRequested);
            // 
            // alphaLabel
            // 
            this.alphaLabel.Location = new System.Drawing.Point(15, 191);
            this.alphaLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.alphaLabel.Name = "alphaLabel";
            this.alphaLabel.Size = new System.Drawing.Size(96, 13);
            this.alphaLabel.TabIndex = 176;
            this.alphaLabel.Text = "Adjust Angle (bottom)";
            // 
            // targetEdit
            // 
            this.targetEdit.Location = new System.Drawing.Point(117, 110);
            this.targetEdit.Name = "targetEdit";
            this.targetEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.targetEdit.Size = new System.Drawing.Size(106, 20);
            targetToolTipTitle.Text = "Set BG Color";
            targetToolTipItem.LeftIndent = 6;
            targetToolTipItem.Text = "Set BG Color";
            targetToolTip.Items.Add(targetToolTipTitle);
            targetToolTip.Items.Add(targetToolTipItem);
            targetToolTip.MaxWidth = 400;
            this.targetEdit.SuperTip = targetToolTip;
            this.targetEdit.TabIndex = 175;
            this.targetEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnTargetButtonPressed);
            this.targetEdit.EditValueChanged += new System.EventHandler(this.OnRefreshRequested);
            // 
            // sourceEdit
            // 
            this.sourceEdit.Location = new System.Drawing.Point(117, 84);
            this.sourceEdit.Name = "sourceEdit";
            this.sourceEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.sourceEdit.Size = new System.Drawing.Size(106, 20);
            sourceToolTipTitle.Text = "Set BG Color";
            sourceToolTipItem.LeftIndent = 6;
            sourceToolTipItem.Text = "Set BG Color";
            sourceToolTip.Items.Add(sourceToolTipTitle);
            sourceToolTip.Items.Add(sourceToolTipItem);
            sourceToolTip.MaxWidth = 400;
            this.sourceEdit.SuperTip = sourceToolTip;
            this.sourceEdit.TabIndex = 174;
            this.sourceEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnSourceButtonPressed);
            this.sourceEdit.EditValueChanged += new System.EventHandler(this.OnRefreshRequested);
            // 
            // ratioLabel
            // 
            this.ratioLabel.Location = new System.Drawing.Point(14, 139);
            this.ratioLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ratioLabel.Name = "ratioLabel";
            this.ratioLabel.Size = new System.Drawing.Size(35, 13);
            this.ratioLabel.TabIndex = 173;
            this.ratioLabel.Text = "BgColor";
            // 
            // layerCombo
            // 
            this.layerCombo.AllowHtmlTextInToolTip = DevExpress.Utils.DefaultBoolean.False;
            this.layerCombo.EditValue = "none";
            this.layerCombo.Location = new System.Drawing.Point(117, 136);
            this.layerCombo.Name = "layerCombo";
            this.layerCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.layerCombo.Properties.Items.AddRange(new object[] {
            "none",
            "rhombus"});
            this.layerCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.layerCombo.ShowToolTips = false;
            this.layerCombo.Size = new System.Drawing.Size(105, 20);
            this.layerCombo.TabIndex = 172;
            this.layerCombo.TabStop = false;
            this.layerCombo.EditValueChanged += new System.EventHandler(this.OnRefreshRequested);
            // 
            // layerLabel
            // 
            this.layerLabel.Location = new System.Drawing.Point(14, 113);
            this.layerLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.layerLabel.Name = "layerLabel";
            this.layerLabel.Size = new System.Drawing.Size(75, 13);
            this.layerLabel.TabIndex = 170;
            this.layerLabel.Text = "BgMarkerColor";
            // 
            // unitLabel
            // 
            this.unitLabel.Location = new System.Drawing.Point(163, 165);
            this.unitLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.unitLabel.Name = "unitLabel";
            this.unitLabel.Size = new System.Drawing.Size(24, 13);
            this.unitLabel.TabIndex = 169;
            this.unitLabel.Text = "right";
            // 
            // coverEdit
            // 
            this.coverEdit.AllowHtmlTextInToolTip = DevExpress.Utils.DefaultBoolean.True;
            this.coverEdit.EditValue = "";
            this.coverEdit.Location = new System.Drawing.Point(117, 162);
            this.coverEdit.Name = "coverEdit";
            this.coverEdit.Size = new System.Drawing.Size(40, 20);
            this.coverEdit.TabIndex = 167;
            this.coverEdit.EditValueChanged += new System.EventHandler(this.OnRefreshRequested);
            // 
            // vEdLabel
            // 
            this.vEdLabel.Location = new System.Drawing.Point(14, 87);
            this.vEdLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.vEdLabel.Name = "vEdLabel";
            this.vEdLabel.Size = new System.Drawing.Size(76, 13);
            this.vEdLabel.TabIndex = 165;
            this.vEdLabel.Text = "BgImageAlpha";
            // 
            // coverLabel
            // 
            this.coverLabel.Location = new System.Drawing.Point(14, 165);
            this.coverLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.coverLabel.Name = "coverLabel";
            this.coverLabel.Size = new System.Drawing.Size(45, 13);
            this.coverLabel.TabIndex = 168;
            this.coverLabel.Text = "MarkerType";
            // 
            // concreteCoverLabel
            // 
            this.concreteCoverLabel.Location = new System.Drawing.Point(15, 35);
            this.concreteCoverLabel.Name = "concreteCoverLabel";
            this.concreteCoverLabel.Size = new System.Drawing.Size(67, 13);
            this.concreteCoverLabel.TabIndex = 129;
            this.concreteCoverLabel.Text = "BgClearAlpha";
            // 
            // concreteQualityCombo
            // 
            this.concreteQualityCombo.AllowHtmlTextInToolTip = DevExpress.Utils.DefaultBoolean.False;
            this.concreteQualityCombo.EditValue = "Transparent";
            this.concreteQualityCombo.Location = new System.Drawing.Point(117, 32);
            this.concreteQualityCombo.Name = "concreteQualityCombo";
            this.concreteQualityCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.concreteQualityCombo.Properties.Items.AddRange(new object[] {
            "C12/15", "C16/20", "C20/25", "C25/30", "C30/37", "C35/45", "C40/50", "C45/55", "C50/60", "C55/67", "C60/75", "C70/85", "C80/95", "C90/105"});
            this.concreteQualityCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.concreteQualityCombo.ShowToolTips = false;
            this.concreteQualityCombo.Size = new System.Drawing.Size(90, 20);
            this.concreteQualityCombo.TabIndex = 130;
            this.concreteQualityCombo.TabStop = false;
            this.concreteQualityCombo.EditValueChanged += new System.EventHandler(this.OnRefreshRequested);
            // 
            // steelGradeLabel
            // 
            this.steelGradeLabel.Location = new System.Drawing.Point(15, 61);
            this.steelGradeLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.steelGradeLabel.Name = "steelGradeLabel";
            this.steelGradeLabel.Size = new System.Drawing.Size(76, 13);
            this.steelGradeLabel.TabIndex = 128;
            this.steelGradeLabel.Text = "BgChoiceColor";
            // 
            // steelGradeCombo
            // 
            this.steelGradeCombo.AllowDrop = true;
            this.steelGradeCombo.AllowHtmlTextInToolTip = DevExpress.Utils.DefaultBoolean.True;
            this.steelGradeCombo.EditValue = "LightBlue";
            this.steelGradeCombo.Location = new System.Drawing.Point(117, 58);
            this.steelGradeCombo.Name = "steelGradeCombo";
            this.steelGradeCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.steelGradeCombo.Properties.Items.AddRange(new object[] {
            "B500A", "B500B", "B500C"});
            this.steelGradeCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.steelGradeCombo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.steelGradeCombo.Size = new System.Drawing.Size(90, 20);
            this.steelGradeCombo.TabIndex = 127;
            this.steelGradeCombo.EditValueChanged += new System.EventHandler(this.OnRefreshRequested);
            // 
            // reinforcementGroup
            // 
            this.reinforcementGroup.Controls.Add(this.bottomLabel);
            this.reinforcementGroup.Controls.Add(this.topLabel);
            this.reinforcementGroup.Controls.Add(this.crossSectionCombo);
            this.reinforcementGroup.Controls.Add(this.concreteCoverCombo);
            this.reinforcementGroup.Controls.Add(this.headTypeCombo);
            this.reinforcementGroup.Controls.Add(this.descriptionLabel);
            this.reinforcementGroup.Location = new System.Drawing.Point(9, 36);
            this.reinforcementGroup.Margin = new System.Windows.Forms.Padding(2);
            this.reinforcementGroup.Name = "reinforcementGroup";
            this.reinforcementGroup.Size = new System.Drawing.Size(229, 214);
            this.reinforcementGroup.TabIndex = 186;
            this.reinforcementGroup.Text = "General";
            // 
            // bottomLabel
            // 
            this.bottomLabel.Location = new System.Drawing.Point(16, 98);
            this.bottomLabel.Name = "bottomLabel";
            this.bottomLabel.Size = new System.Drawing.Size(29, 13);
            this.bottomLabel.TabIndex = 0;
            this.bottomLabel.Text = "Orient";
            // 
            // topLabel
            // 
            this.topLabel.Location = new System.Drawing.Point(16, 31);
            this.topLabel.Name = "topLabel";
            this.topLabel.Size = new System.Drawing.Size(24, 13);
            this.topLabel.TabIndex = 182;
            this.topLabel.Text = "Paper";
            // 
            // crossSectionCombo
            // 
            this.crossSectionCombo.EditValue = 0;
            this.crossSectionCombo.Location = new System.Drawing.Point(16, 50);
            this.crossSectionCombo.Name = "crossSectionCombo";
            this.crossSectionCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.crossSectionCombo.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("A4 [Portrait]", 0, 0),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Letter", 1, 1)});
            this.crossSectionCombo.Properties.LargeImages = this.crossSectionImages;
            this.crossSectionCombo.Properties.SmallImages = this.crossSectionImages;
            this.crossSectionCombo.Size = new System.Drawing.Size(201, 42);
            this.crossSectionCombo.TabIndex = 0;
            this.crossSectionCombo.EditValueChanged += new System.EventHandler(this.OnRefreshRequested);
            // 
            // crossSectionImages
            // 
            this.crossSectionImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("crossSectionImages.ImageStream")));
            this.crossSectionImages.TransparentColor = System.Drawing.Color.Magenta;
            this.crossSectionImages.Images.SetKeyName(0, "keyboard.gif");
            this.crossSectionImages.Images.SetKeyName(1, "LETTER.BMP");
            // 
            // concreteCoverCombo
            // 
            this.concreteCoverCombo.EditValue = 0;
            this.concreteCoverCombo.Location = new System.Drawing.Point(16, 116);
            this.concreteCoverCombo.Margin = new System.Windows.Forms.Padding(2);
            this.concreteCoverCombo.Name = "concreteCoverCombo";
            this.concreteCoverCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.concreteCoverCombo.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Portrait           rotate = 0", 0, 0),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Landscape rotate = 90", 1, 1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Landscape rotate = -90", 2, 2),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Portrait           rotate = 180", 3, 3),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Landscape rotate = 45", 4, 4),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Portrait           rotate = 0.35", 5, 5),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Portrait           rotate = -0.58", 6, 6),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Portrait           rotate = -0.69", 7, 7),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Portrait           rotate = -0.25", 8, 8),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Portrait           rotate = 0.402", 9, 9),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Portrait           rotate = 45", 10, 10),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Portrait           rotate = -45", 11, 11),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Portrait           rotate = 90", 12, 12),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Portrait           rotate = -90", 13, 13),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Landscape rotate = 180", 14, 14),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Portrait           rotate = 45.3", 15, 15)});
            this.concreteCoverCombo.Properties.LargeImages = this.concreteCoverImages;
            this.concreteCoverCombo.Properties.SmallImages = this.concreteCoverImages;
            this.concreteCoverCombo.ShowToolTips = false;
            this.concreteCoverCombo.Size = new System.Drawing.Size(201, 42);
            this.concreteCoverCombo.TabIndex = 180;
            this.concreteCoverCombo.ToolTip = "OrientationBase on gallery";
            this.concreteCoverCombo.ToolTipTitle = "OrientationBase on gallery";
            this.concreteCoverCombo.EditValueChanged += new System.EventHandler(this.OnRefreshRequested);
            // 
            // concreteCoverImages
            // 
            this.concreteCoverImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("concreteCoverImages.ImageStream")));
            this.concreteCoverImages.TransparentColor = System.Drawing.Color.Transparent;
            this.concreteCoverImages.Images.SetKeyName(0, "portrait");
            this.concreteCoverImages.Images.SetKeyName(1, "Landscape");
            this.concreteCoverImages.Images.SetKeyName(2, "LandscapeR");
            this.concreteCoverImages.Images.SetKeyName(3, "Portrait-180 ");
            this.concreteCoverImages.Images.SetKeyName(4, "Landscape-42");
            this.concreteCoverImages.Images.SetKeyName(5, "Portrait-20");
            this.concreteCoverImages.Images.SetKeyName(6, "portrait-35");
            this.concreteCoverImages.Images.SetKeyName(7, "Portrait-40");
            this.concreteCoverImages.Images.SetKeyName(8, "Portrait-15 ");
            this.concreteCoverImages.Images.SetKeyName(9, "Portrait-23 ");
            this.concreteCoverImages.Images.SetKeyName(10, "Portrait-42 ");
            this.concreteCoverImages.Images.SetKeyName(11, "Portrait-pls42 ");
            this.concreteCoverImages.Images.SetKeyName(12, "Portrait-pls90 ");
            this.concreteCoverImages.Images.SetKeyName(13, "Portrait-min90 ");
            this.concreteCoverImages.Images.SetKeyName(14, "Landscape-180 ");
            this.concreteCoverImages.Images.SetKeyName(15, "Portrait-42.3 ");
            // 
            // previewBox
            // 
            this.previewBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.previewBox.Location = new System.Drawing.Point(0, 0);
            this.previewBox.Name = "previewBox";
            this.previewBox.Size = new System.Drawing.Size(626, 661);
            previewToolTipTitle.Text = "PreView";
            previewToolTipItem.LeftIndent = 6;
            previewToolTipItem.Text = "text = @txt, x = @x, y = @y";
            previewToolTip.Items.Add(previewToolTipTitle);
            previewToolTip.Items.Add(previewToolTipItem);
            this.toolTipController.SetSuperTip(this.previewBox, previewToolTip);
            this.previewBox.TabIndex = 177;
            this.previewBox.TabStop = false;
            this.previewBox.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPreviewPaint);
            this.previewBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.HandleMouseDrag);
            this.previewBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnPreviewMouseMove);
            // 
            // toolTipController
            // 
            this.toolTipController.AutoPopDelay = 20000;
            this.toolTipController.InitialDelay = 1000;
            this.toolTipController.ReshowDelay = 50;
            this.toolTipController.Rounded = true;
            this.toolTipController.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
            this.toolTipController.BeforeShow += new DevExpress.Utils.ToolTipControllerBeforeShowEventHandler(this.OnToolTipShowing);
            // 
            // ButtonEditorControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer);
            this.Name = "ButtonEditorControl";
            this.Size = new System.Drawing.Size(874, 661);
            this.Load += new System.EventHandler(this.OnControlLoad);
            ((System.ComponentModel.ISupportInitialize)(this.descriptionEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.headTypeCombo.Properties)).EndInit();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.materialGroup)).EndInit();
            this.materialGroup.ResumeLayout(false);
            this.materialGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.qEdEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vEdEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ezEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eyEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.loadGroup)).EndInit();
            this.loadGroup.ResumeLayout(false);
            this.loadGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.betaCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.betaEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.alphaEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.targetEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sourceEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layerCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.coverEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.concreteQualityCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.steelGradeCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reinforcementGroup)).EndInit();
            this.reinforcementGroup.ResumeLayout(false);
            this.reinforcementGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.crossSectionCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.concreteCoverCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.previewBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
