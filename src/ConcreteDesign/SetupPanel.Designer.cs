namespace ConcreteDesign
{
    partial class SetupPanel
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txtHead = new DevExpress.XtraEditors.TextEdit();
            this.lblNomor = new DevExpress.XtraEditors.LabelControl();
            this.txtColSpace = new DevExpress.XtraEditors.TextEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.grpHeader = new DevExpress.XtraEditors.GroupControl();
            this.txtLineWidth = new DevExpress.XtraEditors.TextEdit();
            this.txtTitleX = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.txtSize = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.btnColor = new DevExpress.XtraEditors.SimpleButton();
            this.btnFont = new DevExpress.XtraEditors.ButtonEdit();
            this.grpPage = new DevExpress.XtraEditors.GroupControl();
            this.chkLineAfterRow = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl25 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl24 = new System.Windows.Forms.Label();
            this.txtPaperWeight = new DevExpress.XtraEditors.TextEdit();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl23 = new System.Windows.Forms.Label();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl21 = new System.Windows.Forms.Label();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl19 = new System.Windows.Forms.Label();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl22 = new System.Windows.Forms.Label();
            this.lblTengahBalik = new DevExpress.XtraEditors.LabelControl();
            this.txtRightMargin = new DevExpress.XtraEditors.TextEdit();
            this.lblHub = new DevExpress.XtraEditors.LabelControl();
            this.txtLeftMargin = new DevExpress.XtraEditors.TextEdit();
            this.labelControl18 = new System.Windows.Forms.Label();
            this.labelControl9 = new System.Windows.Forms.Label();
            this.lblJumlah = new DevExpress.XtraEditors.LabelControl();
            this.txtEmployeeQty = new DevExpress.XtraEditors.TextEdit();
            this.cboPrintType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cntPaperWeight = new DevExpress.XtraEditors.TextEdit();
            this.txtBottomMargin = new DevExpress.XtraEditors.TextEdit();
            this.txtTopMargin = new DevExpress.XtraEditors.TextEdit();
            this.lblOrientation = new System.Windows.Forms.Label();
            this.labelControl17 = new System.Windows.Forms.Label();
            this.labelControl3a = new System.Windows.Forms.Label();
            this.txtPaperSize1 = new DevExpress.XtraEditors.TextEdit();
            this.txtPaperSize0 = new DevExpress.XtraEditors.TextEdit();
            this.labelControla = new System.Windows.Forms.Label();
            this.labelControl3b = new System.Windows.Forms.Label();
            this.pnlOutput = new System.Windows.Forms.SplitContainer();
            this.picOutput = new System.Windows.Forms.PictureBox();
            this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
            this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.chkFitToWidth = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHead.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtColSpace.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpHeader)).BeginInit();
            this.grpHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtLineWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitleX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnFont.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpPage)).BeginInit();
            this.grpPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkLineAfterRow.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPaperWeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRightMargin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLeftMargin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmployeeQty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboPrintType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cntPaperWeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBottomMargin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTopMargin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPaperSize1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPaperSize0.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlOutput)).BeginInit();
            this.pnlOutput.Panel1.SuspendLayout();
            this.pnlOutput.Panel2.SuspendLayout();
            this.pnlOutput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picOutput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFitToWidth.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // txtHead
            // 
            this.txtHead.Location = new System.Drawing.Point(10, 14);
            this.txtHead.Name = "txtHead";
            this.txtHead.Size = new System.Drawing.Size(245, 20);
            this.txtHead.TabIndex = 61;
            this.txtHead.EditValueChanged += new System.EventHandler(this.txtHead_EditValueChanged);
            // 
            // lblNomor
            // 
            this.lblNomor.Location = new System.Drawing.Point(138, 172);
            this.lblNomor.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.lblNomor.Name = "lblNomor";
            this.lblNomor.Size = new System.Drawing.Size(11, 13);
            this.lblNomor.TabIndex = 132;
            this.lblNomor.Text = "lbl";
            // 
            // txtColSpace
            // 
            this.txtColSpace.Location = new System.Drawing.Point(142, 98);
            this.txtColSpace.Margin = new System.Windows.Forms.Padding(2);
            this.txtColSpace.Name = "txtColSpace";
            this.txtColSpace.Properties.Appearance.Options.UseTextOptions = true;
            this.txtColSpace.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtColSpace.Size = new System.Drawing.Size(41, 20);
            this.txtColSpace.TabIndex = 3;
            this.txtColSpace.EditValueChanged += new System.EventHandler(this.Settings_EditValueChanged);
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(15, 101);
            this.labelControl10.Margin = new System.Windows.Forms.Padding(2);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(70, 13);
            this.labelControl10.TabIndex = 177;
            this.labelControl10.Text = "Jarak Kolom";
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(187, 101);
            this.labelControl11.Margin = new System.Windows.Forms.Padding(2);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(16, 13);
            this.labelControl11.TabIndex = 178;
            this.labelControl11.Text = "Inch";
            // 
            // grpHeader
            // 
            this.grpHeader.Controls.Add(this.txtLineWidth);
            this.grpHeader.Controls.Add(this.txtTitleX);
            this.grpHeader.Controls.Add(this.labelControl2);
            this.grpHeader.Controls.Add(this.labelControl3);
            this.grpHeader.Controls.Add(this.labelControl15);
            this.grpHeader.Controls.Add(this.labelControl4);
            this.grpHeader.Controls.Add(this.txtSize);
            this.grpHeader.Controls.Add(this.labelControl1);
            this.grpHeader.Controls.Add(this.labelControl16);
            this.grpHeader.Controls.Add(this.labelControl12);
            this.grpHeader.Controls.Add(this.btnColor);
            this.grpHeader.Controls.Add(this.btnFont);
            this.grpHeader.Controls.Add(this.labelControl11);
            this.grpHeader.Controls.Add(this.labelControl10);
            this.grpHeader.Controls.Add(this.txtColSpace);
            this.grpHeader.Location = new System.Drawing.Point(10, 60);
            this.grpHeader.Margin = new System.Windows.Forms.Padding(2);
            this.grpHeader.Name = "grpHeader";
            this.grpHeader.Size = new System.Drawing.Size(293, 152);
            this.grpHeader.TabIndex = 188;
            this.grpHeader.Text = "Pengaturan Header";
            // 
            // txtLineWidth
            // 
            this.txtLineWidth.Location = new System.Drawing.Point(142, 74);
            this.txtLineWidth.Margin = new System.Windows.Forms.Padding(2);
            this.txtLineWidth.Name = "txtLineWidth";
            this.txtLineWidth.Properties.Appearance.Options.UseTextOptions = true;
            this.txtLineWidth.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtLineWidth.Size = new System.Drawing.Size(41, 20);
            this.txtLineWidth.TabIndex = 2;
            this.txtLineWidth.EditValueChanged += new System.EventHandler(this.Settings_EditValueChanged);
            // 
            // txtTitleX
            // 
            this.txtTitleX.Location = new System.Drawing.Point(142, 122);
            this.txtTitleX.Margin = new System.Windows.Forms.Padding(2);
            this.txtTitleX.Name = "txtTitleX";
            this.txtTitleX.Properties.Appearance.Options.UseTextOptions = true;
            this.txtTitleX.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtTitleX.Size = new System.Drawing.Size(41, 20);
            this.txtTitleX.TabIndex = 4;
            this.txtTitleX.EditValueChanged += new System.EventHandler(this.Settings_EditValueChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(15, 77);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(2);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(58, 13);
            this.labelControl2.TabIndex = 245;
            this.labelControl2.Text = "Line Width";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(15, 125);
            this.labelControl3.Margin = new System.Windows.Forms.Padding(2);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(73, 13);
            this.labelControl3.TabIndex = 204;
            this.labelControl3.Text = "Title X Space";
            // 
            // labelControl15
            // 
            this.labelControl15.Location = new System.Drawing.Point(187, 77);
            this.labelControl15.Margin = new System.Windows.Forms.Padding(2);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(16, 13);
            this.labelControl15.TabIndex = 246;
            this.labelControl15.Text = "Inch";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(187, 125);
            this.labelControl4.Margin = new System.Windows.Forms.Padding(2);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(16, 13);
            this.labelControl4.TabIndex = 205;
            this.labelControl4.Text = "Inch";
            // 
            // txtSize
            // 
            this.txtSize.Location = new System.Drawing.Point(142, 50);
            this.txtSize.Margin = new System.Windows.Forms.Padding(2);
            this.txtSize.Name = "txtSize";
            this.txtSize.Properties.Appearance.Options.UseTextOptions = true;
            this.txtSize.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtSize.Size = new System.Drawing.Size(41, 20);
            this.txtSize.TabIndex = 1;
            this.txtSize.EditValueChanged += new System.EventHandler(this.Settings_EditValueChanged);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(15, 53);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(2);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(43, 13);
            this.labelControl1.TabIndex = 243;
            this.labelControl1.Text = "Size (pt)";
            // 
            // labelControl16
            // 
            this.labelControl16.Location = new System.Drawing.Point(15, 29);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(30, 13);
            this.labelControl16.TabIndex = 191;
            this.labelControl16.Text = "Font : ";
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(187, 53);
            this.labelControl12.Margin = new System.Windows.Forms.Padding(2);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(16, 13);
            this.labelControl12.TabIndex = 244;
            this.labelControl12.Text = "Inch";
            // 
            // btnColor
            // 
            this.btnColor.Location = new System.Drawing.Point(213, 24);
            this.btnColor.Name = "btnColor";
            this.btnColor.Size = new System.Drawing.Size(75, 23);
            this.btnColor.TabIndex = 194;
            this.btnColor.Text = "Warna";
            this.btnColor.Visible = false;
            this.btnColor.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // btnFont
            // 
            this.btnFont.AllowDrop = true;
            this.btnFont.AllowHtmlTextInToolTip = DevExpress.Utils.DefaultBoolean.True;
            this.btnFont.EditValue = "Segoe Condensed, 7pt";
            this.btnFont.Location = new System.Drawing.Point(92, 26);
            this.btnFont.Margin = new System.Windows.Forms.Padding(2);
            this.btnFont.Name = "btnFont";
            this.btnFont.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btnFont.Size = new System.Drawing.Size(91, 20);
            this.btnFont.TabIndex = 0;
            this.btnFont.ToolTip = "Untuk Pilihan Huruf [Nama ,Ukuran]";
            this.btnFont.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Hand;
            this.btnFont.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnFont_MouseClick);
            // 
            // grpPage
            // 
            this.grpPage.Controls.Add(this.chkFitToWidth);
            this.grpPage.Controls.Add(this.chkLineAfterRow);
            this.grpPage.Controls.Add(this.labelControl25);
            this.grpPage.Controls.Add(this.labelControl24);
            this.grpPage.Controls.Add(this.txtPaperWeight);
            this.grpPage.Controls.Add(this.labelControl13);
            this.grpPage.Controls.Add(this.labelControl20);
            this.grpPage.Controls.Add(this.labelControl7);
            this.grpPage.Controls.Add(this.labelControl23);
            this.grpPage.Controls.Add(this.labelControl8);
            this.grpPage.Controls.Add(this.labelControl21);
            this.grpPage.Controls.Add(this.labelControl6);
            this.grpPage.Controls.Add(this.labelControl19);
            this.grpPage.Controls.Add(this.labelControl5);
            this.grpPage.Controls.Add(this.labelControl22);
            this.grpPage.Controls.Add(this.lblTengahBalik);
            this.grpPage.Controls.Add(this.txtRightMargin);
            this.grpPage.Controls.Add(this.lblHub);
            this.grpPage.Controls.Add(this.txtLeftMargin);
            this.grpPage.Controls.Add(this.labelControl18);
            this.grpPage.Controls.Add(this.labelControl9);
            this.grpPage.Controls.Add(this.lblJumlah);
            this.grpPage.Controls.Add(this.txtEmployeeQty);
            this.grpPage.Controls.Add(this.cboPrintType);
            this.grpPage.Controls.Add(this.cntPaperWeight);
            this.grpPage.Controls.Add(this.txtBottomMargin);
            this.grpPage.Controls.Add(this.txtTopMargin);
            this.grpPage.Controls.Add(this.lblOrientation);
            this.grpPage.Controls.Add(this.labelControl17);
            this.grpPage.Controls.Add(this.lblNomor);
            this.grpPage.Controls.Add(this.labelControl3a);
            this.grpPage.Controls.Add(this.txtPaperSize1);
            this.grpPage.Controls.Add(this.txtPaperSize0);
            this.grpPage.Controls.Add(this.labelControla);
            this.grpPage.Controls.Add(this.labelControl3b);
            this.grpPage.Location = new System.Drawing.Point(10, 216);
            this.grpPage.Margin = new System.Windows.Forms.Padding(2);
            this.grpPage.Name = "grpPage";
            this.grpPage.Size = new System.Drawing.Size(293, 364);
            this.grpPage.TabIndex = 189;
            this.grpPage.Text = "Pengaturan Halaman";
            // 
            // chkLineAfterRow
            // 
            this.chkLineAfterRow.Location = new System.Drawing.Point(14, 321);
            this.chkLineAfterRow.Name = "chkLineAfterRow";
            this.chkLineAfterRow.Properties.Caption = "Garis Setiap Baris";
            this.chkLineAfterRow.Size = new System.Drawing.Size(274, 19);
            this.chkLineAfterRow.TabIndex = 14;
            this.chkLineAfterRow.EditValueChanged += new System.EventHandler(this.Settings_EditValueChanged);
            // 
            // labelControl25
            // 
            this.labelControl25.Location = new System.Drawing.Point(213, 120);
            this.labelControl25.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl25.Name = "labelControl25";
            this.labelControl25.Size = new System.Drawing.Size(30, 13);
            this.labelControl25.TabIndex = 237;
            this.labelControl25.Text = "Gram";
            // 
            // labelControl24
            // 
            this.labelControl24.AutoSize = true;
            this.labelControl24.Location = new System.Drawing.Point(16, 120);
            this.labelControl24.Name = "labelControl24";
            this.labelControl24.Size = new System.Drawing.Size(66, 13);
            this.labelControl24.TabIndex = 236;
            this.labelControl24.Text = "Berat Kertas";
            // 
            // txtPaperWeight
            // 
            this.txtPaperWeight.Location = new System.Drawing.Point(167, 117);
            this.txtPaperWeight.Name = "txtPaperWeight";
            this.txtPaperWeight.Properties.Appearance.Options.UseTextOptions = true;
            this.txtPaperWeight.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtPaperWeight.Size = new System.Drawing.Size(40, 20);
            this.txtPaperWeight.TabIndex = 2;
            this.txtPaperWeight.EditValueChanged += new System.EventHandler(this.Settings_EditValueChanged);
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(213, 198);
            this.labelControl13.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(30, 13);
            this.labelControl13.TabIndex = 231;
            this.labelControl13.Text = "Gram";
            // 
            // labelControl20
            // 
            this.labelControl20.Location = new System.Drawing.Point(14, 66);
            this.labelControl20.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl20.Name = "labelControl20";
            this.labelControl20.Size = new System.Drawing.Size(0, 13);
            this.labelControl20.TabIndex = 138;
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(213, 172);
            this.labelControl7.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(30, 13);
            this.labelControl7.TabIndex = 230;
            this.labelControl7.Text = "Gram";
            // 
            // labelControl23
            // 
            this.labelControl23.AutoSize = true;
            this.labelControl23.Location = new System.Drawing.Point(16, 37);
            this.labelControl23.Name = "labelControl23";
            this.labelControl23.Size = new System.Drawing.Size(96, 13);
            this.labelControl23.TabIndex = 197;
            this.labelControl23.Text = "Top Margin (Inch)";
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(213, 146);
            this.labelControl8.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(30, 13);
            this.labelControl8.TabIndex = 229;
            this.labelControl8.Text = "Gram";
            // 
            // labelControl21
            // 
            this.labelControl21.AutoSize = true;
            this.labelControl21.Location = new System.Drawing.Point(16, 94);
            this.labelControl21.Name = "labelControl21";
            this.labelControl21.Size = new System.Drawing.Size(79, 13);
            this.labelControl21.TabIndex = 190;
            this.labelControl21.Text = "Left Margin (Inch)";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(213, 94);
            this.labelControl6.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(30, 13);
            this.labelControl6.TabIndex = 228;
            this.labelControl6.Text = "Gram";
            // 
            // labelControl19
            // 
            this.labelControl19.AutoSize = true;
            this.labelControl19.Location = new System.Drawing.Point(16, 67);
            this.labelControl19.Name = "labelControl19";
            this.labelControl19.Size = new System.Drawing.Size(145, 13);
            this.labelControl19.TabIndex = 195;
            this.labelControl19.Text = "Right Margin (Inch)         : ";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(213, 68);
            this.labelControl5.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(30, 13);
            this.labelControl5.TabIndex = 227;
            this.labelControl5.Text = "Gram";
            this.labelControl5.Click += new System.EventHandler(this.labelControl5_Click);
            // 
            // labelControl22
            // 
            this.labelControl22.AutoSize = true;
            this.labelControl22.Location = new System.Drawing.Point(16, 198);
            this.labelControl22.Name = "labelControl22";
            this.labelControl22.Size = new System.Drawing.Size(115, 13);
            this.labelControl22.TabIndex = 196;
            this.labelControl22.Text = "Kertas Tandatangan :";
            // 
            // lblTengahBalik
            // 
            this.lblTengahBalik.Location = new System.Drawing.Point(138, 224);
            this.lblTengahBalik.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.lblTengahBalik.Name = "lblTengahBalik";
            this.lblTengahBalik.Size = new System.Drawing.Size(13, 13);
            this.lblTengahBalik.TabIndex = 7;
            this.lblTengahBalik.Text = "lbl:";
            // 
            // txtRightMargin
            // 
            this.txtRightMargin.Location = new System.Drawing.Point(167, 65);
            this.txtRightMargin.Name = "txtRightMargin";
            this.txtRightMargin.Properties.Appearance.Options.UseTextOptions = true;
            this.txtRightMargin.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtRightMargin.Size = new System.Drawing.Size(40, 20);
            this.txtRightMargin.TabIndex = 0;
            this.txtRightMargin.EditValueChanged += new System.EventHandler(this.Settings_EditValueChanged);
            // 
            // lblHub
            // 
            this.lblHub.Location = new System.Drawing.Point(139, 199);
            this.lblHub.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.lblHub.Name = "lblHub";
            this.lblHub.Size = new System.Drawing.Size(11, 13);
            this.lblHub.TabIndex = 8;
            this.lblHub.Text = "lbl:";
            // 
            // txtLeftMargin
            // 
            this.txtLeftMargin.Location = new System.Drawing.Point(167, 91);
            this.txtLeftMargin.Name = "txtLeftMargin";
            this.txtLeftMargin.Properties.Appearance.Options.UseTextOptions = true;
            this.txtLeftMargin.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtLeftMargin.Size = new System.Drawing.Size(40, 20);
            this.txtLeftMargin.TabIndex = 1;
            this.txtLeftMargin.EditValueChanged += new System.EventHandler(this.Settings_EditValueChanged);
            // 
            // labelControl18
            // 
            this.labelControl18.AutoSize = true;
            this.labelControl18.Location = new System.Drawing.Point(267, 298);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Size = new System.Drawing.Size(21, 13);
            this.labelControl18.TabIndex = 226;
            this.labelControl18.Text = "CM:";
            // 
            // labelControl9
            // 
            this.labelControl9.AutoSize = true;
            this.labelControl9.Location = new System.Drawing.Point(16, 145);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(37, 13);
            this.labelControl9.TabIndex = 200;
            this.labelControl9.Text = "Orang";
            // 
            // lblJumlah
            // 
            this.lblJumlah.Location = new System.Drawing.Point(213, 224);
            this.lblJumlah.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.lblJumlah.Name = "lblJumlah";
            this.lblJumlah.Size = new System.Drawing.Size(12, 13);
            this.lblJumlah.TabIndex = 146;
            this.lblJumlah.Text = "lbl:";
            // 
            // txtEmployeeQty
            // 
            this.txtEmployeeQty.Location = new System.Drawing.Point(167, 143);
            this.txtEmployeeQty.Name = "txtEmployeeQty";
            this.txtEmployeeQty.Properties.Appearance.Options.UseTextOptions = true;
            this.txtEmployeeQty.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtEmployeeQty.Size = new System.Drawing.Size(40, 20);
            this.txtEmployeeQty.TabIndex = 3;
            this.txtEmployeeQty.EditValueChanged += new System.EventHandler(this.Settings_EditValueChanged);
            // 
            // cboPrintType
            // 
            this.cboPrintType.EditValue = "Normal";
            this.cboPrintType.Location = new System.Drawing.Point(199, 295);
            this.cboPrintType.Name = "cboPrintType";
            this.cboPrintType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboPrintType.Properties.Items.AddRange(new object[] {
            "Normal",
            "Karbon",
            "Road"});
            this.cboPrintType.Size = new System.Drawing.Size(62, 20);
            this.cboPrintType.TabIndex = 13;
            this.cboPrintType.EditValueChanged += new System.EventHandler(this.Settings_EditValueChanged);
            // 
            // cntPaperWeight
            // 
            this.cntPaperWeight.Location = new System.Drawing.Point(167, 169);
            this.cntPaperWeight.Name = "cntPaperWeight";
            this.cntPaperWeight.Properties.Appearance.Options.UseTextOptions = true;
            this.cntPaperWeight.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.cntPaperWeight.Properties.ReadOnly = true;
            this.cntPaperWeight.Size = new System.Drawing.Size(40, 20);
            this.cntPaperWeight.TabIndex = 4;
            // 
            // txtBottomMargin
            // 
            this.txtBottomMargin.AllowHtmlTextInToolTip = DevExpress.Utils.DefaultBoolean.True;
            this.txtBottomMargin.EditValue = "0";
            this.txtBottomMargin.Location = new System.Drawing.Point(167, 221);
            this.txtBottomMargin.Name = "txtBottomMargin";
            this.txtBottomMargin.Properties.Appearance.Options.UseTextOptions = true;
            this.txtBottomMargin.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtBottomMargin.Size = new System.Drawing.Size(40, 20);
            this.txtBottomMargin.TabIndex = 6;
            this.txtBottomMargin.EditValueChanged += new System.EventHandler(this.Settings_EditValueChanged);
            // 
            // txtTopMargin
            // 
            this.txtTopMargin.Location = new System.Drawing.Point(167, 195);
            this.txtTopMargin.Name = "txtTopMargin";
            this.txtTopMargin.Properties.Appearance.Options.UseTextOptions = true;
            this.txtTopMargin.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtTopMargin.Size = new System.Drawing.Size(40, 20);
            this.txtTopMargin.TabIndex = 5;
            this.txtTopMargin.EditValueChanged += new System.EventHandler(this.Settings_EditValueChanged);
            // 
            // lblOrientation
            // 
            this.lblOrientation.AutoSize = true;
            this.lblOrientation.Location = new System.Drawing.Point(12, 298);
            this.lblOrientation.Name = "lblOrientation";
            this.lblOrientation.Size = new System.Drawing.Size(181, 13);
            this.lblOrientation.TabIndex = 224;
            this.lblOrientation.Text = "Orientation (The Compacted Font):";
            // 
            // labelControl17
            // 
            this.labelControl17.AutoSize = true;
            this.labelControl17.Location = new System.Drawing.Point(139, 250);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(15, 13);
            this.labelControl17.TabIndex = 10;
            this.labelControl17.Text = "mm";
            // 
            // labelControl3a
            // 
            this.labelControl3a.AutoSize = true;
            this.labelControl3a.Font = new System.Drawing.Font("Segoe Condensed", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl3a.Location = new System.Drawing.Point(153, 263);
            this.labelControl3a.Name = "labelControl3a";
            this.labelControl3a.Size = new System.Drawing.Size(9, 10);
            this.labelControl3a.TabIndex = 11;
            this.labelControl3a.Text = "X";
            // 
            // txtPaperSize1
            // 
            this.txtPaperSize1.AllowDrop = true;
            this.txtPaperSize1.Location = new System.Drawing.Point(239, 247);
            this.txtPaperSize1.Name = "txtPaperSize1";
            this.txtPaperSize1.Properties.Appearance.Options.UseTextOptions = true;
            this.txtPaperSize1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtPaperSize1.Size = new System.Drawing.Size(40, 20);
            this.txtPaperSize1.TabIndex = 223;
            this.txtPaperSize1.EditValueChanged += new System.EventHandler(this.Settings_EditValueChanged);
            // 
            // txtPaperSize0
            // 
            this.txtPaperSize0.Location = new System.Drawing.Point(167, 247);
            this.txtPaperSize0.Name = "txtPaperSize0";
            this.txtPaperSize0.Properties.Appearance.Options.UseTextOptions = true;
            this.txtPaperSize0.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtPaperSize0.Size = new System.Drawing.Size(40, 20);
            this.txtPaperSize0.TabIndex = 220;
            this.txtPaperSize0.EditValueChanged += new System.EventHandler(this.Settings_EditValueChanged);
            // 
            // labelControla
            // 
            this.labelControla.AutoSize = true;
            this.labelControla.Font = new System.Drawing.Font("Segoe Condensed", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControla.Location = new System.Drawing.Point(226, 263);
            this.labelControla.Name = "labelControla";
            this.labelControla.Size = new System.Drawing.Size(9, 10);
            this.labelControla.TabIndex = 222;
            this.labelControla.Text = "Y";
            // 
            // labelControl3b
            // 
            this.labelControl3b.AutoSize = true;
            this.labelControl3b.Location = new System.Drawing.Point(212, 250);
            this.labelControl3b.Name = "labelControl3";
            this.labelControl3b.Size = new System.Drawing.Size(15, 13);
            this.labelControl3b.TabIndex = 221;
            this.labelControl3b.Text = "mm";
            // 
            // pnlOutput
            // 
            this.pnlOutput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlOutput.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.pnlOutput.IsSplitterFixed = true;
            this.pnlOutput.Location = new System.Drawing.Point(0, 0);
            this.pnlOutput.Name = "pnlOutput";
            // 
            // pnlOutput.Panel1
            // 
            this.pnlOutput.Panel1.Controls.Add(this.txtHead);
            this.pnlOutput.Panel1.Controls.Add(this.grpPage);
            this.pnlOutput.Panel1.Controls.Add(this.grpHeader);
            // 
            // pnlOutput.Panel2
            // 
            this.pnlOutput.Panel2.Controls.Add(this.picOutput);
            this.pnlOutput.Size = new System.Drawing.Size(1004, 603);
            this.pnlOutput.SplitterDistance = 311;
            this.pnlOutput.TabIndex = 190;
            // 
            // picOutput
            // 
            this.picOutput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picOutput.Location = new System.Drawing.Point(0, 0);
            this.picOutput.Name = "picOutput";
            this.picOutput.Size = new System.Drawing.Size(689, 603);
            this.picOutput.TabIndex = 240;
            this.picOutput.TabStop = false;
            this.picOutput.Paint += new System.Windows.Forms.PaintEventHandler(this.picOutput_Paint);
            this.picOutput.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picOutput_MouseDown);
            this.picOutput.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picOutput_MouseMove);
            // 
            // toolTipController
            // 
            this.toolTipController.AutoPopDelay = 20000;
            this.toolTipController.InitialDelay = 1000;
            this.toolTipController.ReshowDelay = 50;
            this.toolTipController.Rounded = true;
            this.toolTipController.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
            this.toolTipController.BeforeShow += new DevExpress.Utils.ToolTipControllerBeforeShowEventHandler(this.toolTipController_BeforeShow);
            // 
            // chkFitToWidth
            // 
            this.chkFitToWidth.Location = new System.Drawing.Point(14, 276);
            this.chkFitToWidth.Name = "chkFitToWidth";
            this.chkFitToWidth.Properties.Caption = "Fit To Page Width";
            this.chkFitToWidth.Size = new System.Drawing.Size(147, 19);
            this.chkFitToWidth.TabIndex = 12;
            this.chkFitToWidth.EditValueChanged += new System.EventHandler(this.Settings_EditValueChanged);
            // 
            // SetupPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlOutput);
            this.Name = "PDFViewer";
            this.Size = new System.Drawing.Size(1004, 603);
            this.Resize += new System.EventHandler(this.SetupPanel_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.txtHead.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtColSpace.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpHeader)).EndInit();
            this.grpHeader.ResumeLayout(false);
            this.grpHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtLineWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitleX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnFont.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpPage)).EndInit();
            this.grpPage.ResumeLayout(false);
            this.grpPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkLineAfterRow.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPaperWeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRightMargin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLeftMargin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmployeeQty.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboPrintType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cntPaperWeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBottomMargin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTopMargin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPaperSize1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPaperSize0.Properties)).EndInit();
            this.pnlOutput.Panel1.ResumeLayout(false);
            this.pnlOutput.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlOutput)).EndInit();
            this.pnlOutput.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picOutput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFitToWidth.Properties)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
