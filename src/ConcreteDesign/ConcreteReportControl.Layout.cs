namespace ConcreteDesign
{
    public partial class ConcreteReportControl : DevExpress.XtraEditors.XtraUserControl
    {
        private void InitializeComponent()
        {
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            this.nLabel = new DevExpress.XtraEditors.LabelControl();
            this.nUnitLabel = new DevExpress.XtraEditors.LabelControl();
            this.infoEdit = new DevExpress.XtraEditors.TextEdit();
            this.mLabel = new DevExpress.XtraEditors.LabelControl();
            this.mUnitLabel = new DevExpress.XtraEditors.LabelControl();
            this.mEdit = new DevExpress.XtraEditors.TextEdit();
            this.vLabel = new DevExpress.XtraEditors.LabelControl();
            this.vUnitLabel = new DevExpress.XtraEditors.LabelControl();
            this.vEdit = new DevExpress.XtraEditors.TextEdit();
            this.tLabel = new DevExpress.XtraEditors.LabelControl();
            this.tUnitLabel = new DevExpress.XtraEditors.LabelControl();
            this.tEdit = new DevExpress.XtraEditors.TextEdit();
            this.nkLabel = new DevExpress.XtraEditors.LabelControl();
            this.nkUnitLabel = new DevExpress.XtraEditors.LabelControl();
            this.nkEdit = new DevExpress.XtraEditors.TextEdit();
            this.mkLabel = new DevExpress.XtraEditors.LabelControl();
            this.mkUnitLabel = new DevExpress.XtraEditors.LabelControl();
            this.mkEdit = new DevExpress.XtraEditors.TextEdit();
            this.DescriptionEdit = new DevExpress.XtraEditors.TextEdit();
            this.MainSplitContainer = new System.Windows.Forms.SplitContainer();
            this.ApplyButton = new DevExpress.XtraEditors.SimpleButton();
            this.ParametersGroup = new DevExpress.XtraEditors.GroupControl();
            this.DetailSplitContainer = new System.Windows.Forms.SplitContainer();
            this.DiagramPictureBox = new System.Windows.Forms.PictureBox();
            this.KappaCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.infoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nkEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mkEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DescriptionEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MainSplitContainer)).BeginInit();
            this.MainSplitContainer.Panel1.SuspendLayout();
            this.MainSplitContainer.Panel2.SuspendLayout();
            this.MainSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ParametersGroup)).BeginInit();
            this.ParametersGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DetailSplitContainer)).BeginInit();
            this.DetailSplitContainer.Panel1.SuspendLayout();
            this.DetailSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DiagramPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.KappaCheckEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // nLabel
            // 
            this.nLabel.Location = new System.Drawing.Point(16, 38);
            this.nLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.nLabel.Name = "nLabel";
            this.nLabel.Size = new System.Drawing.Size(19, 13);
            this.nLabel.TabIndex = 120;
            this.nLabel.Text = "Min";
            // 
            // nUnitLabel
            // 
            this.nUnitLabel.Location = new System.Drawing.Point(99, 38);
            this.nUnitLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.nUnitLabel.Name = "nUnitLabel";
            this.nUnitLabel.Size = new System.Drawing.Size(20, 13);
            this.nUnitLabel.TabIndex = 121;
            this.nUnitLabel.Text = "Max";
            // 
            // infoEdit
            // 
            this.infoEdit.AllowHtmlTextInToolTip = DevExpress.Utils.DefaultBoolean.True;
            this.infoEdit.EditValue = "";
            this.infoEdit.Location = new System.Drawing.Point(53, 35);
            this.infoEdit.Name = "infoEdit";
            this.infoEdit.Size = new System.Drawing.Size(40, 20);
            toolTipTitleItem1.Text = "Min";
            superToolTip1.Items.Add(toolTipTitleItem1);
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "";
            superToolTip1.Items.Add(toolTipItem1);
            this.infoEdit.SuperTip = superToolTip1;
            this.infoEdit.TabIndex = 119;
            this.infoEdit.EditValueChanged += new System.EventHandler(this.OnCloseRequested);
            // 
            // mLabel
            // 
            this.mLabel.Location = new System.Drawing.Point(16, 64);
            this.mLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.mLabel.Name = "mLabel";
            this.mLabel.Size = new System.Drawing.Size(20, 13);
            this.mLabel.TabIndex = 123;
            this.mLabel.Text = "Waste";
            // 
            // mUnitLabel
            // 
            this.mUnitLabel.Location = new System.Drawing.Point(99, 64);
            this.mUnitLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.mUnitLabel.Name = "mUnitLabel";
            this.mUnitLabel.Size = new System.Drawing.Size(28, 13);
            this.mUnitLabel.TabIndex = 124;
            this.mUnitLabel.Text = "Target";
            // 
            // mEdit
            // 
            this.mEdit.AllowHtmlTextInToolTip = DevExpress.Utils.DefaultBoolean.True;
            this.mEdit.EditValue = "";
            this.mEdit.Location = new System.Drawing.Point(53, 61);
            this.mEdit.Name = "mEdit";
            this.mEdit.Size = new System.Drawing.Size(40, 20);
            this.mEdit.TabIndex = 122;
            this.mEdit.EditValueChanged += new System.EventHandler(this.OnCloseRequested);
            // 
            // vLabel
            // 
            this.vLabel.Location = new System.Drawing.Point(16, 90);
            this.vLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.vLabel.Name = "vLabel";
            this.vLabel.Size = new System.Drawing.Size(18, 13);
            this.vLabel.TabIndex = 126;
            this.vLabel.Text = "Rake";
            // 
            // vUnitLabel
            // 
            this.vUnitLabel.Location = new System.Drawing.Point(99, 90);
            this.vUnitLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.vUnitLabel.Name = "vUnitLabel";
            this.vUnitLabel.Size = new System.Drawing.Size(20, 13);
            this.vUnitLabel.TabIndex = 127;
            this.vUnitLabel.Text = "Max";
            // 
            // vEdit
            // 
            this.vEdit.AllowHtmlTextInToolTip = DevExpress.Utils.DefaultBoolean.True;
            this.vEdit.EditValue = "";
            this.vEdit.Location = new System.Drawing.Point(53, 87);
            this.vEdit.Name = "vEdit";
            this.vEdit.Size = new System.Drawing.Size(40, 20);
            this.vEdit.TabIndex = 125;
            this.vEdit.EditValueChanged += new System.EventHandler(this.OnCloseRequested);
            // 
            // tLabel
            // 
            this.tLabel.Location = new System.Drawing.Point(16, 116);
            this.tLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tLabel.Name = "tLabel";
            this.tLabel.Size = new System.Drawing.Size(18, 13);
            this.tLabel.TabIndex = 129;
            this.tLabel.Text = "Lift";
            // 
            // tUnitLabel
            // 
            this.tUnitLabel.Location = new System.Drawing.Point(99, 116);
            this.tUnitLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tUnitLabel.Name = "tUnitLabel";
            this.tUnitLabel.Size = new System.Drawing.Size(28, 13);
            this.tUnitLabel.TabIndex = 130;
            this.tUnitLabel.Text = "Target";
            // 
            // tEdit
            // 
            this.tEdit.AllowHtmlTextInToolTip = DevExpress.Utils.DefaultBoolean.True;
            this.tEdit.EditValue = "";
            this.tEdit.Location = new System.Drawing.Point(53, 113);
            this.tEdit.Name = "tEdit";
            this.tEdit.Size = new System.Drawing.Size(40, 20);
            this.tEdit.TabIndex = 128;
            this.tEdit.EditValueChanged += new System.EventHandler(this.OnCloseRequested);
            // 
            // nkLabel
            // 
            this.nkLabel.Location = new System.Drawing.Point(152, 38);
            this.nkLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.nkLabel.Name = "nkLabel";
            this.nkLabel.Size = new System.Drawing.Size(12, 13);
            this.nkLabel.TabIndex = 132;
            this.nkLabel.Text = "Low";
            // 
            // nkUnitLabel
            // 
            this.nkUnitLabel.Location = new System.Drawing.Point(235, 38);
            this.nkUnitLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.nkUnitLabel.Name = "nkUnitLabel";
            this.nkUnitLabel.Size = new System.Drawing.Size(20, 13);
            this.nkUnitLabel.TabIndex = 133;
            this.nkUnitLabel.Text = "Max";
            // 
            // nkEdit
            // 
            this.nkEdit.AllowHtmlTextInToolTip = DevExpress.Utils.DefaultBoolean.True;
            this.nkEdit.EditValue = "";
            this.nkEdit.Location = new System.Drawing.Point(189, 35);
            this.nkEdit.Name = "nkEdit";
            this.nkEdit.Size = new System.Drawing.Size(40, 20);
            toolTipTitleItem2.Text = "Low";
            superToolTip2.Items.Add(toolTipTitleItem2);
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = "";
            superToolTip2.Items.Add(toolTipItem2);
            this.nkEdit.SuperTip = superToolTip2;
            this.nkEdit.TabIndex = 131;
            this.nkEdit.EditValueChanged += new System.EventHandler(this.OnCloseRequested);
            // 
            // mkLabel
            // 
            this.mkLabel.Location = new System.Drawing.Point(152, 64);
            this.mkLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.mkLabel.Name = "mkLabel";
            this.mkLabel.Size = new System.Drawing.Size(13, 13);
            this.mkLabel.TabIndex = 135;
            this.mkLabel.Text = "Low";
            // 
            // mkUnitLabel
            // 
            this.mkUnitLabel.Location = new System.Drawing.Point(235, 64);
            this.mkUnitLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.mkUnitLabel.Name = "mkUnitLabel";
            this.mkUnitLabel.Size = new System.Drawing.Size(28, 13);
            this.mkUnitLabel.TabIndex = 136;
            this.mkUnitLabel.Text = "Target";
            // 
            // mkEdit
            // 
            this.mkEdit.AllowHtmlTextInToolTip = DevExpress.Utils.DefaultBoolean.True;
            this.mkEdit.EditValue = "";
            this.mkEdit.Location = new System.Drawing.Point(189, 61);
            this.mkEdit.Name = "mkEdit";
            this.mkEdit.Size = new System.Drawing.Size(40, 20);
            this.mkEdit.TabIndex = 134;
            this.mkEdit.EditValueChanged += new System.EventHandler(this.OnCloseRequested);
            // 
            // DescriptionEdit
            // 
            this.DescriptionEdit.Location = new System.Drawing.Point(22, 16);
            this.DescriptionEdit.Name = "DescriptionEdit";
            this.DescriptionEdit.Properties.LookAndFeel.SkinName = "Office 2013";
            this.DescriptionEdit.Size = new System.Drawing.Size(245, 20);
            this.DescriptionEdit.TabIndex = 60;
            this.DescriptionEdit.EditValueChanged += new System.EventHandler(this.OnInputTextChanged);
            // 
            // MainSplitContainer
            // 
            this.MainSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.MainSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.MainSplitContainer.Name = "MainSplitContainer";
            // 
            // MainSplitContainer.Panel1
            // 
            this.MainSplitContainer.Panel1.Controls.Add(this.KappaCheckEdit);
            this.MainSplitContainer.Panel1.Controls.Add(this.ApplyButton);
            this.MainSplitContainer.Panel1.Controls.Add(this.ParametersGroup);
            this.MainSplitContainer.Panel1.Controls.Add(this.DescriptionEdit);
            // 
            // MainSplitContainer.Panel2
            // 
            this.MainSplitContainer.Panel2.Controls.Add(this.DetailSplitContainer);
            this.MainSplitContainer.Size = new System.Drawing.Size(874, 427);
            this.MainSplitContainer.SplitterDistance = 293;
            this.MainSplitContainer.TabIndex = 180;
            // 
            // ApplyButton
            // 
            this.ApplyButton.Location = new System.Drawing.Point(22, 52);
            this.ApplyButton.Name = "ApplyButton";
            this.ApplyButton.Size = new System.Drawing.Size(146, 23);
            this.ApplyButton.TabIndex = 181;
            this.ApplyButton.Text = "simpleButton1";
            this.ApplyButton.Click += new System.EventHandler(this.OnEditProfileClick);
            // 
            // ParametersGroup
            // 
            this.ParametersGroup.Controls.Add(this.infoEdit);
            this.ParametersGroup.Controls.Add(this.vUnitLabel);
            this.ParametersGroup.Controls.Add(this.nUnitLabel);
            this.ParametersGroup.Controls.Add(this.tEdit);
            this.ParametersGroup.Controls.Add(this.nkEdit);
            this.ParametersGroup.Controls.Add(this.mkEdit);
            this.ParametersGroup.Controls.Add(this.tLabel);
            this.ParametersGroup.Controls.Add(this.mUnitLabel);
            this.ParametersGroup.Controls.Add(this.vEdit);
            this.ParametersGroup.Controls.Add(this.nkUnitLabel);
            this.ParametersGroup.Controls.Add(this.mEdit);
            this.ParametersGroup.Controls.Add(this.nLabel);
            this.ParametersGroup.Controls.Add(this.mkUnitLabel);
            this.ParametersGroup.Controls.Add(this.vLabel);
            this.ParametersGroup.Controls.Add(this.nkLabel);
            this.ParametersGroup.Controls.Add(this.mLabel);
            this.ParametersGroup.Controls.Add(this.mkLabel);
            this.ParametersGroup.Controls.Add(this.tUnitLabel);
            this.ParametersGroup.Location = new System.Drawing.Point(8, 97);
            this.ParametersGroup.Name = "ParametersGroup";
            this.ParametersGroup.Size = new System.Drawing.Size(278, 150);
            this.ParametersGroup.TabIndex = 180;
            this.ParametersGroup.Text = "c41e78fc4a7a51937f3b2e53e2260e25a";
            // 
            // DetailSplitContainer
            // 
            this.DetailSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DetailSplitContainer.IsSplitterFixed = true;
            this.DetailSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.DetailSplitContainer.Name = "DetailSplitContainer";
            this.DetailSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // DetailSplitContainer.Panel1
            // 
            this.DetailSplitContainer.Panel1.Controls.Add(this.DiagramPictureBox);
            this.DetailSplitContainer.Size = new System.Drawing.Size(577, 427);
            this.DetailSplitContainer.SplitterDistance = 326;
            this.DetailSplitContainer.TabIndex = 179;
            // 
            // DiagramPictureBox
            // 
            this.DiagramPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DiagramPictureBox.Location = new System.Drawing.Point(0, 0);
            this.DiagramPictureBox.Name = "DiagramPictureBox";
            this.DiagramPictureBox.Size = new System.Drawing.Size(577, 326);
            this.DiagramPictureBox.TabIndex = 178;
            this.DiagramPictureBox.TabStop = false;
            this.DiagramPictureBox.Click += new System.EventHandler(this.OnEditProfileClick);
            this.DiagramPictureBox.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPreviewPaint);
            // 
            // KappaCheckEdit
            // 
            this.KappaCheckEdit.Location = new System.Drawing.Point(22, 254);
            this.KappaCheckEdit.Name = "KappaCheckEdit";
            this.KappaCheckEdit.Properties.Caption = "Nach Preis in Gruppen zusammenfassen";
            this.KappaCheckEdit.Size = new System.Drawing.Size(128, 19);
            this.KappaCheckEdit.TabIndex = 182;
            this.KappaCheckEdit.EditValueChanged += new System.EventHandler(this.OnCloseRequested);
            // 
            // ConcreteReportControl
            //       
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.MainSplitContainer);
            this.Name = "ConcreteReportControl";
            this.Size = new System.Drawing.Size(874, 427);
            this.Load += new System.EventHandler(this.OnLoadFillDock);
            ((System.ComponentModel.ISupportInitialize)(this.infoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nkEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mkEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DescriptionEdit.Properties)).EndInit();
            this.MainSplitContainer.Panel1.ResumeLayout(false);
            this.MainSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MainSplitContainer)).EndInit();
            this.MainSplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ParametersGroup)).EndInit();
            this.ParametersGroup.ResumeLayout(false);
            this.ParametersGroup.PerformLayout();
            this.DetailSplitContainer.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DetailSplitContainer)).EndInit();
            this.DetailSplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DiagramPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.KappaCheckEdit.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
