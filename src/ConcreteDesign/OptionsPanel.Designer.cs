namespace ConcreteDesign
{
    public partial class OptionsPanel : DevExpress.XtraEditors.XtraUserControl
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip superToolTip = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem = new DevExpress.Utils.ToolTipItem();
            this.descriptionEdit = new DevExpress.XtraEditors.TextEdit();
            this.inputGroup = new DevExpress.XtraEditors.GroupControl();
            this.ffRdLabel = new DevExpress.XtraEditors.LabelControl();
            this.climateGradeCombo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.woodGradeCombo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.detailCombo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.connectionCombo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.climateLabel = new DevExpress.XtraEditors.LabelControl();
            this.woodLabel = new DevExpress.XtraEditors.LabelControl();
            this.detailLabel = new DevExpress.XtraEditors.LabelControl();
            this.tLabel = new DevExpress.XtraEditors.LabelControl();
            this.tUnitLabel = new DevExpress.XtraEditors.LabelControl();
            this.labelShowHidden = new DevExpress.XtraEditors.LabelControl();
            this.sLabel = new DevExpress.XtraEditors.LabelControl();
            this.titleLabel = new DevExpress.XtraEditors.LabelControl();
            this.gradeLabel = new DevExpress.XtraEditors.LabelControl();
            this.hs1UnitLabel = new DevExpress.XtraEditors.LabelControl();
            this.bs2Label = new DevExpress.XtraEditors.LabelControl();
            this.hs2Edit = new DevExpress.XtraEditors.TextEdit();
            this.hs2Label = new DevExpress.XtraEditors.LabelControl();
            this.bs2Edit = new DevExpress.XtraEditors.TextEdit();
            this.bs2UnitLabel = new DevExpress.XtraEditors.LabelControl();
            this.hs1Edit = new DevExpress.XtraEditors.TextEdit();
            this.hs1UnitLabel2 = new DevExpress.XtraEditors.LabelControl();
            this.bs1Edit = new DevExpress.XtraEditors.TextEdit();
            this.bs1Label = new DevExpress.XtraEditors.LabelControl();
            this.tEdit = new DevExpress.XtraEditors.TextEdit();
            this.hs1Label = new DevExpress.XtraEditors.LabelControl();
            this.nEdit = new DevExpress.XtraEditors.TextEdit();
            this.labelConfirmDelete = new DevExpress.XtraEditors.LabelControl();
            this.sEdit = new DevExpress.XtraEditors.TextEdit();
            this.labelPageSize = new DevExpress.XtraEditors.LabelControl();
            this.ffRdEdit = new DevExpress.XtraEditors.TextEdit();
            this.connectionLabel = new DevExpress.XtraEditors.LabelControl();
            this.extraEdit = new DevExpress.XtraEditors.TextEdit();
            this.extraLabel = new DevExpress.XtraEditors.LabelControl();
            this.drawingBox = new System.Windows.Forms.PictureBox();
            this.splitPane = new System.Windows.Forms.SplitContainer();
            this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.descriptionEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.climateGradeCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.woodGradeCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.detailCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.connectionCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hs2Edit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs2Edit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hs1Edit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs1Edit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ffRdEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.extraEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.drawingBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitPane)).BeginInit();
            this.splitPane.Panel1.SuspendLayout();
            this.splitPane.Panel2.SuspendLayout();
            this.splitPane.SuspendLayout();
            this.SuspendLayout();
            // 
            // descriptionEdit
            // 
            this.descriptionEdit.Location = new System.Drawing.Point(9, 17);
            this.descriptionEdit.Name = ResourceText.GetFormat(194082);
            this.descriptionEdit.Size = new System.Drawing.Size(192, 20);
            this.descriptionEdit.TabIndex = 61;
            this.descriptionEdit.EditValueChanged += new System.EventHandler(this.OnInputTextChanged);
            // 
            // inputGroup
            // 
            this.inputGroup.Controls.Add(this.ffRdLabel);
            this.inputGroup.Controls.Add(this.climateGradeCombo);
            this.inputGroup.Controls.Add(this.woodGradeCombo);
            this.inputGroup.Controls.Add(this.detailCombo);
            this.inputGroup.Controls.Add(this.connectionCombo);
            this.inputGroup.Controls.Add(this.climateLabel);
            this.inputGroup.Controls.Add(this.woodLabel);
            this.inputGroup.Controls.Add(this.detailLabel);
            this.inputGroup.Controls.Add(this.tLabel);
            this.inputGroup.Controls.Add(this.tUnitLabel);
            this.inputGroup.Controls.Add(this.labelShowHidden);
            this.inputGroup.Controls.Add(this.sLabel);
            this.inputGroup.Controls.Add(this.titleLabel);
            this.inputGroup.Controls.Add(this.gradeLabel);
            this.inputGroup.Controls.Add(this.hs1UnitLabel);
            this.inputGroup.Controls.Add(this.bs2Label);
            this.inputGroup.Controls.Add(this.hs2Edit);
            this.inputGroup.Controls.Add(this.hs2Label);
            this.inputGroup.Controls.Add(this.bs2Edit);
            this.inputGroup.Controls.Add(this.bs2UnitLabel);
            this.inputGroup.Controls.Add(this.hs1Edit);
            this.inputGroup.Controls.Add(this.hs1UnitLabel2);
            this.inputGroup.Controls.Add(this.bs1Edit);
            this.inputGroup.Controls.Add(this.bs1Label);
            this.inputGroup.Controls.Add(this.tEdit);
            this.inputGroup.Controls.Add(this.hs1Label);
            this.inputGroup.Controls.Add(this.nEdit);
            this.inputGroup.Controls.Add(this.labelConfirmDelete);
            this.inputGroup.Controls.Add(this.sEdit);
            this.inputGroup.Controls.Add(this.labelPageSize);
            this.inputGroup.Controls.Add(this.ffRdEdit);
            this.inputGroup.Controls.Add(this.connectionLabel);
            this.inputGroup.Controls.Add(this.extraEdit);
            this.inputGroup.Controls.Add(this.extraLabel);
            this.inputGroup.Location = new System.Drawing.Point(9, 54);
            this.inputGroup.Margin = new System.Windows.Forms.Padding(2);
            this.inputGroup.Name = ResourceText.GetFormat(207669);
            this.inputGroup.ShowCaption = false;
            this.inputGroup.Size = new System.Drawing.Size(212, 342);
            this.inputGroup.TabIndex = 188;
            this.inputGroup.Text = ResourceText.GetFormat(194150);
            this.inputGroup.Paint += new System.Windows.Forms.PaintEventHandler(this.OnOverlayPaint);
            // 
            // ffRdLabel
            // 
            this.ffRdLabel.Location = new System.Drawing.Point(406, 42);
            this.ffRdLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ffRdLabel.Name = ResourceText.GetFormat(379004);
            this.ffRdLabel.Size = new System.Drawing.Size(112, 13);
            this.ffRdLabel.TabIndex = 245;
            this.ffRdLabel.Text = ResourceText.GetFormat(379039);
            this.ffRdLabel.Click += new System.EventHandler(this.OnDoubleClick);
            // 
            // climateGradeCombo
            // 
            this.climateGradeCombo.AllowHtmlTextInToolTip = DevExpress.Utils.DefaultBoolean.False;
            this.climateGradeCombo.EditValue = ResourceText.GetFormat(33779);
            this.climateGradeCombo.Location = new System.Drawing.Point(134, 316);
            this.climateGradeCombo.Name = ResourceText.GetFormat(379084);
            this.climateGradeCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.climateGradeCombo.Properties.Items.AddRange(new object[] {
            ResourceText.GetFormat(177932),
            ResourceText.GetFormat(177945),
            ResourceText.GetFormat(173938),
            ResourceText.GetFormat(173951),
            ResourceText.GetFormat(204483),
            ResourceText.GetFormat(173964),
            ResourceText.GetFormat(173977),
            ResourceText.GetFormat(173990),
            ResourceText.GetFormat(174003),
            ResourceText.GetFormat(174016),
            ResourceText.GetFormat(174029),
            ResourceText.GetFormat(177958),
            ResourceText.GetFormat(158762),
            ResourceText.GetFormat(177971),
            ResourceText.GetFormat(177984),
            ResourceText.GetFormat(177997)});
            this.climateGradeCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.climateGradeCombo.ShowToolTips = false;
            this.climateGradeCombo.Size = new System.Drawing.Size(73, 20);
            this.climateGradeCombo.TabIndex = 17;
            this.climateGradeCombo.TabStop = false;
            this.climateGradeCombo.SelectedIndexChanged += new System.EventHandler(this.OnVisibleChanged);
            // 
            // woodGradeCombo
            // 
            this.woodGradeCombo.AllowHtmlTextInToolTip = DevExpress.Utils.DefaultBoolean.False;
            this.woodGradeCombo.EditValue = ResourceText.GetFormat(379135);
            this.woodGradeCombo.Location = new System.Drawing.Point(134, 291);
            this.woodGradeCombo.Name = ResourceText.GetFormat(379142);
            this.woodGradeCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.woodGradeCombo.Properties.Items.AddRange(new object[] {
            ResourceText.GetFormat(176413),
            ResourceText.GetFormat(379187),
            ResourceText.GetFormat(176357),
            ResourceText.GetFormat(176420),
            ResourceText.GetFormat(379194),
            ResourceText.GetFormat(379135),
            ResourceText.GetFormat(379201),
            ResourceText.GetFormat(379208),
            ResourceText.GetFormat(379215)});
            this.woodGradeCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.woodGradeCombo.ShowToolTips = false;
            this.woodGradeCombo.Size = new System.Drawing.Size(73, 20);
            this.woodGradeCombo.TabIndex = 17;
            this.woodGradeCombo.TabStop = false;
            this.woodGradeCombo.SelectedIndexChanged += new System.EventHandler(this.OnVisibleChanged);
            // 
            // detailCombo
            // 
            this.detailCombo.AllowHtmlTextInToolTip = DevExpress.Utils.DefaultBoolean.False;
            this.detailCombo.EditValue = ResourceText.GetFormat(379222);
            this.detailCombo.Location = new System.Drawing.Point(134, 265);
            this.detailCombo.Name = ResourceText.GetFormat(379235);
            this.detailCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.detailCombo.Properties.Items.AddRange(new object[] {
            ResourceText.GetFormat(177932),
            ResourceText.GetFormat(177945),
            ResourceText.GetFormat(173938),
            ResourceText.GetFormat(173951),
            ResourceText.GetFormat(204483),
            ResourceText.GetFormat(173964),
            ResourceText.GetFormat(173977),
            ResourceText.GetFormat(173990),
            ResourceText.GetFormat(174003),
            ResourceText.GetFormat(174016),
            ResourceText.GetFormat(174029),
            ResourceText.GetFormat(177958),
            ResourceText.GetFormat(158762),
            ResourceText.GetFormat(177971),
            ResourceText.GetFormat(177984),
            ResourceText.GetFormat(177997)});
            this.detailCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.detailCombo.ShowToolTips = false;
            this.detailCombo.Size = new System.Drawing.Size(73, 20);
            this.detailCombo.TabIndex = 16;
            this.detailCombo.TabStop = false;
            this.detailCombo.SelectedIndexChanged += new System.EventHandler(this.OnVisibleChanged);
            // 
            // connectionCombo
            // 
            this.connectionCombo.AllowHtmlTextInToolTip = DevExpress.Utils.DefaultBoolean.False;
            this.connectionCombo.EditValue = ResourceText.GetFormat(379268);
            this.connectionCombo.Location = new System.Drawing.Point(134, 5);
            this.connectionCombo.Name = ResourceText.GetFormat(379283);
            this.connectionCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.connectionCombo.Properties.Items.AddRange(new object[] {
            ResourceText.GetFormat(177932),
            ResourceText.GetFormat(177945),
            ResourceText.GetFormat(173938),
            ResourceText.GetFormat(173951),
            ResourceText.GetFormat(204483),
            ResourceText.GetFormat(173964),
            ResourceText.GetFormat(173977),
            ResourceText.GetFormat(173990),
            ResourceText.GetFormat(174003),
            ResourceText.GetFormat(174016),
            ResourceText.GetFormat(174029),
            ResourceText.GetFormat(177958),
            ResourceText.GetFormat(158762),
            ResourceText.GetFormat(177971),
            ResourceText.GetFormat(177984),
            ResourceText.GetFormat(177997)});
            this.connectionCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.connectionCombo.ShowToolTips = false;
            this.connectionCombo.Size = new System.Drawing.Size(73, 20);
            this.connectionCombo.TabIndex = 4;
            this.connectionCombo.TabStop = false;
            this.connectionCombo.SelectedIndexChanged += new System.EventHandler(this.OnVisibleChanged);
            // 
            // climateLabel
            // 
            this.climateLabel.Location = new System.Drawing.Point(187, 242);
            this.climateLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.climateLabel.Name = ResourceText.GetFormat(379322);
            this.climateLabel.Size = new System.Drawing.Size(16, 13);
            this.climateLabel.TabIndex = 243;
            this.climateLabel.Text = ResourceText.GetFormat(188654);
            this.climateLabel.Click += new System.EventHandler(this.OnLeave);
            // 
            // woodLabel
            // 
            this.woodLabel.Location = new System.Drawing.Point(187, 216);
            this.woodLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.woodLabel.Name = ResourceText.GetFormat(379361);
            this.woodLabel.Size = new System.Drawing.Size(16, 13);
            this.woodLabel.TabIndex = 243;
            this.woodLabel.Text = ResourceText.GetFormat(188654);
            this.woodLabel.Click += new System.EventHandler(this.OnLeave);
            // 
            // detailLabel
            // 
            this.detailLabel.Location = new System.Drawing.Point(187, 190);
            this.detailLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.detailLabel.Name = ResourceText.GetFormat(379400);
            this.detailLabel.Size = new System.Drawing.Size(16, 13);
            this.detailLabel.TabIndex = 243;
            this.detailLabel.Text = ResourceText.GetFormat(188654);
            this.detailLabel.Click += new System.EventHandler(this.OnLeave);
            // 
            // tLabel
            // 
            this.tLabel.Location = new System.Drawing.Point(187, 164);
            this.tLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tLabel.Name = ResourceText.GetFormat(379439);
            this.tLabel.Size = new System.Drawing.Size(16, 13);
            this.tLabel.TabIndex = 243;
            this.tLabel.Text = ResourceText.GetFormat(188654);
            this.tLabel.Click += new System.EventHandler(this.OnLeave);
            // 
            // tUnitLabel
            // 
            this.tUnitLabel.Location = new System.Drawing.Point(187, 138);
            this.tUnitLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tUnitLabel.Name = ResourceText.GetFormat(379478);
            this.tUnitLabel.Size = new System.Drawing.Size(16, 13);
            this.tUnitLabel.TabIndex = 243;
            this.tUnitLabel.Text = ResourceText.GetFormat(188654);
            this.tUnitLabel.Click += new System.EventHandler(this.OnLeave);
            // 
            // labelShowHidden
            // 
            this.labelShowHidden.Location = new System.Drawing.Point(187, 112);
            this.labelShowHidden.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelShowHidden.Name = ResourceText.GetFormat(379513);
            this.labelShowHidden.Size = new System.Drawing.Size(24, 13);
            this.labelShowHidden.TabIndex = 243;
            this.labelShowHidden.Text = ResourceText.GetFormat(379548);
            this.labelShowHidden.Click += new System.EventHandler(this.OnLeave);
            // 
            // sLabel
            // 
            this.sLabel.Location = new System.Drawing.Point(187, 86);
            this.sLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.sLabel.Name = ResourceText.GetFormat(379561);
            this.sLabel.Size = new System.Drawing.Size(16, 13);
            this.sLabel.TabIndex = 243;
            this.sLabel.Text = ResourceText.GetFormat(188654);
            this.sLabel.Click += new System.EventHandler(this.OnLeave);
            // 
            // titleLabel
            // 
            this.titleLabel.Location = new System.Drawing.Point(187, 60);
            this.titleLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.titleLabel.Name = ResourceText.GetFormat(379596);
            this.titleLabel.Size = new System.Drawing.Size(12, 13);
            this.titleLabel.TabIndex = 243;
            this.titleLabel.Text = ResourceText.GetFormat(214210);
            // 
            // gradeLabel
            // 
            this.gradeLabel.Location = new System.Drawing.Point(14, 317);
            this.gradeLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gradeLabel.Name = ResourceText.GetFormat(379633);
            this.gradeLabel.Size = new System.Drawing.Size(63, 13);
            this.gradeLabel.TabIndex = 241;
            this.gradeLabel.Text = ResourceText.GetFormat(176607);
            this.gradeLabel.Click += new System.EventHandler(this.OnValidated);
            // 
            // hs1UnitLabel
            // 
            this.hs1UnitLabel.Location = new System.Drawing.Point(14, 294);
            this.hs1UnitLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.hs1UnitLabel.Name = ResourceText.GetFormat(379684);
            this.hs1UnitLabel.Size = new System.Drawing.Size(64, 13);
            this.hs1UnitLabel.TabIndex = 241;
            this.hs1UnitLabel.Text = ResourceText.GetFormat(379729);
            this.hs1UnitLabel.Click += new System.EventHandler(this.OnValidated);
            // 
            // bs2Label
            // 
            this.bs2Label.Location = new System.Drawing.Point(14, 268);
            this.bs2Label.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.bs2Label.Name = ResourceText.GetFormat(379756);
            this.bs2Label.Size = new System.Drawing.Size(99, 13);
            this.bs2Label.TabIndex = 241;
            this.bs2Label.Text = ResourceText.GetFormat(379789);
            this.bs2Label.Click += new System.EventHandler(this.OnValidated);
            // 
            // hs2Edit
            // 
            this.hs2Edit.Location = new System.Drawing.Point(135, 239);
            this.hs2Edit.Name = ResourceText.GetFormat(379832);
            this.hs2Edit.Size = new System.Drawing.Size(46, 20);
            this.hs2Edit.TabIndex = 15;
            this.hs2Edit.EditValueChanged += new System.EventHandler(this.OnResizeEnd);
            // 
            // hs2Label
            // 
            this.hs2Label.Location = new System.Drawing.Point(14, 242);
            this.hs2Label.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.hs2Label.Name = ResourceText.GetFormat(379857);
            this.hs2Label.Size = new System.Drawing.Size(65, 13);
            this.hs2Label.TabIndex = 241;
            this.hs2Label.Text = ResourceText.GetFormat(379890);
            this.hs2Label.Click += new System.EventHandler(this.OnValidated);
            // 
            // bs2Edit
            // 
            this.bs2Edit.Location = new System.Drawing.Point(135, 213);
            this.bs2Edit.Name = ResourceText.GetFormat(379917);
            this.bs2Edit.Size = new System.Drawing.Size(46, 20);
            this.bs2Edit.TabIndex = 14;
            this.bs2Edit.EditValueChanged += new System.EventHandler(this.OnResizeEnd);
            // 
            // bs2UnitLabel
            // 
            this.bs2UnitLabel.Location = new System.Drawing.Point(14, 216);
            this.bs2UnitLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.bs2UnitLabel.Name = ResourceText.GetFormat(379942);
            this.bs2UnitLabel.Size = new System.Drawing.Size(51, 13);
            this.bs2UnitLabel.TabIndex = 241;
            this.bs2UnitLabel.Text = ResourceText.GetFormat(379975);
            this.bs2UnitLabel.Click += new System.EventHandler(this.OnValidated);
            // 
            // hs1Edit
            // 
            this.hs1Edit.Location = new System.Drawing.Point(135, 187);
            this.hs1Edit.Name = ResourceText.GetFormat(379998);
            this.hs1Edit.Size = new System.Drawing.Size(46, 20);
            this.hs1Edit.TabIndex = 13;
            this.hs1Edit.EditValueChanged += new System.EventHandler(this.OnResizeEnd);
            // 
            // hs1UnitLabel2
            // 
            this.hs1UnitLabel2.Location = new System.Drawing.Point(14, 190);
            this.hs1UnitLabel2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.hs1UnitLabel2.Name = ResourceText.GetFormat(380023);
            this.hs1UnitLabel2.Size = new System.Drawing.Size(57, 13);
            this.hs1UnitLabel2.TabIndex = 241;
            this.hs1UnitLabel2.Text = ResourceText.GetFormat(380056);
            this.hs1UnitLabel2.Click += new System.EventHandler(this.OnValidated);
            // 
            // bs1Edit
            // 
            this.bs1Edit.Location = new System.Drawing.Point(135, 161);
            this.bs1Edit.Name = ResourceText.GetFormat(380083);
            this.bs1Edit.Size = new System.Drawing.Size(46, 20);
            this.bs1Edit.TabIndex = 12;
            this.bs1Edit.EditValueChanged += new System.EventHandler(this.OnResizeEnd);
            // 
            // bs1Label
            // 
            this.bs1Label.Location = new System.Drawing.Point(14, 164);
            this.bs1Label.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.bs1Label.Name = ResourceText.GetFormat(380108);
            this.bs1Label.Size = new System.Drawing.Size(43, 13);
            this.bs1Label.TabIndex = 241;
            this.bs1Label.Text = ResourceText.GetFormat(380141);
            this.bs1Label.Click += new System.EventHandler(this.OnValidated);
            // 
            // tEdit
            // 
            this.tEdit.Location = new System.Drawing.Point(135, 135);
            this.tEdit.Name = ResourceText.GetFormat(380164);
            this.tEdit.Size = new System.Drawing.Size(46, 20);
            this.tEdit.TabIndex = 8;
            this.tEdit.EditValueChanged += new System.EventHandler(this.OnResizeEnd);
            // 
            // hs1Label
            // 
            this.hs1Label.Location = new System.Drawing.Point(14, 138);
            this.hs1Label.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.hs1Label.Name = ResourceText.GetFormat(380185);
            this.hs1Label.Size = new System.Drawing.Size(71, 13);
            this.hs1Label.TabIndex = 241;
            this.hs1Label.Text = ResourceText.GetFormat(380214);
            this.hs1Label.Click += new System.EventHandler(this.OnValidated);
            // 
            // nEdit
            // 
            this.nEdit.Location = new System.Drawing.Point(135, 109);
            this.nEdit.Name = ResourceText.GetFormat(380245);
            this.nEdit.Size = new System.Drawing.Size(46, 20);
            this.nEdit.TabIndex = 7;
            this.nEdit.EditValueChanged += new System.EventHandler(this.OnResizeEnd);
            // 
            // labelConfirmDelete
            // 
            this.labelConfirmDelete.Location = new System.Drawing.Point(14, 112);
            this.labelConfirmDelete.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelConfirmDelete.Name = ResourceText.GetFormat(380266);
            this.labelConfirmDelete.Size = new System.Drawing.Size(111, 13);
            this.labelConfirmDelete.TabIndex = 241;
            this.labelConfirmDelete.Text = ResourceText.GetFormat(380295);
            this.labelConfirmDelete.Click += new System.EventHandler(this.OnValidated);
            // 
            // sEdit
            // 
            this.sEdit.Location = new System.Drawing.Point(135, 83);
            this.sEdit.Name = ResourceText.GetFormat(380344);
            this.sEdit.Size = new System.Drawing.Size(46, 20);
            this.sEdit.TabIndex = 6;
            this.sEdit.EditValueChanged += new System.EventHandler(this.OnResizeEnd);
            // 
            // labelPageSize
            // 
            this.labelPageSize.Location = new System.Drawing.Point(14, 86);
            this.labelPageSize.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelPageSize.Name = ResourceText.GetFormat(380365);
            this.labelPageSize.Size = new System.Drawing.Size(111, 13);
            this.labelPageSize.TabIndex = 241;
            this.labelPageSize.Text = ResourceText.GetFormat(380394);
            this.labelPageSize.Click += new System.EventHandler(this.OnValidated);
            // 
            // ffRdEdit
            // 
            this.ffRdEdit.Location = new System.Drawing.Point(135, 57);
            this.ffRdEdit.Name = ResourceText.GetFormat(380439);
            this.ffRdEdit.Size = new System.Drawing.Size(46, 20);
            this.ffRdEdit.TabIndex = 5;
            this.ffRdEdit.ToolTip = ResourceText.GetFormat(380462);
            this.ffRdEdit.EditValueChanged += new System.EventHandler(this.OnResizeEnd);
            // 
            // connectionLabel
            // 
            this.connectionLabel.Location = new System.Drawing.Point(14, 60);
            this.connectionLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.connectionLabel.Name = ResourceText.GetFormat(380471);
            this.connectionLabel.Size = new System.Drawing.Size(96, 13);
            this.connectionLabel.TabIndex = 241;
            this.connectionLabel.Text = ResourceText.GetFormat(380502);
            this.connectionLabel.Click += new System.EventHandler(this.OnValidated);
            // 
            // extraEdit
            // 
            this.extraEdit.EditValue = "";
            this.extraEdit.Location = new System.Drawing.Point(135, 31);
            this.extraEdit.Name = ResourceText.GetFormat(380537);
            this.extraEdit.Size = new System.Drawing.Size(73, 20);
            this.extraEdit.TabIndex = 3;
            this.extraEdit.EditValueChanged += new System.EventHandler(this.OnRecalcRequested);
            // 
            // extraLabel
            // 
            this.extraLabel.Location = new System.Drawing.Point(14, 34);
            this.extraLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.extraLabel.Name = ResourceText.GetFormat(380572);
            this.extraLabel.Size = new System.Drawing.Size(85, 13);
            this.extraLabel.TabIndex = 238;
            this.extraLabel.Text = ResourceText.GetFormat(380615);
            this.extraLabel.Click += new System.EventHandler(this.OnTextChanged);
            // 
            // drawingBox
            // 
            this.drawingBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.drawingBox.Location = new System.Drawing.Point(0, 0);
            this.drawingBox.Name = ResourceText.GetFormat(208307);
            this.drawingBox.Size = new System.Drawing.Size(595, 545);
            toolTipTitleItem.Text = ResourceText.GetFormat(205277);
            toolTipItem.LeftIndent = 6;
            toolTipItem.Text = ResourceText.GetFormat(205346);
            superToolTip.Items.Add(toolTipTitleItem);
            superToolTip.Items.Add(toolTipItem);
            this.toolTipController.SetSuperTip(this.drawingBox, superToolTip);
            this.drawingBox.TabIndex = 239;
            this.drawingBox.TabStop = false;
            this.drawingBox.Click += new System.EventHandler(this.OnLostFocus);
            this.drawingBox.Paint += new System.Windows.Forms.PaintEventHandler(this.OnCanvasPaint);
            this.drawingBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnCanvasMouseMove);
            this.drawingBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnCanvasMouseDown);
            // 
            // splitPane
            // 
            this.splitPane.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitPane.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitPane.IsSplitterFixed = true;
            this.splitPane.Location = new System.Drawing.Point(0, 0);
            this.splitPane.Name = ResourceText.GetFormat(176058);
            // 
            // splitPane.Panel1
            // 
            this.splitPane.Panel1.Controls.Add(this.descriptionEdit);
            this.splitPane.Panel1.Controls.Add(this.inputGroup);
            this.splitPane.Panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.OnBackgroundPaint);
            // 
            // splitPane.Panel2
            // 
            this.splitPane.Panel2.Controls.Add(this.drawingBox);
            this.splitPane.Size = new System.Drawing.Size(839, 545);
            this.splitPane.SplitterDistance = 240;
            this.splitPane.TabIndex = 240;
            this.splitPane.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.OnSplitterMoved);
            // 
            // toolTipController
            // 
            this.toolTipController.AutoPopDelay = 20000;
            this.toolTipController.InitialDelay = 1000;
            this.toolTipController.ReshowDelay = 50;
            this.toolTipController.Rounded = true;
            this.toolTipController.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
            this.toolTipController.BeforeShow += new DevExpress.Utils.ToolTipControllerBeforeShowEventHandler(this.OnToolTipShow);
            // 
            // OptionsPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitPane);
            this.Name = ResourceText.GetFormat(380650);
            this.Size = new System.Drawing.Size(839, 545);
            this.Resize += new System.EventHandler(this.OnRefreshRequested);
            ((System.ComponentModel.ISupportInitialize)(this.descriptionEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.climateGradeCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.woodGradeCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.detailCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.connectionCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hs2Edit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs2Edit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hs1Edit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs1Edit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ffRdEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.extraEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.drawingBox)).EndInit();
            this.splitPane.Panel1.ResumeLayout(false);
            this.splitPane.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitPane)).EndInit();
            this.splitPane.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
