namespace ConcreteDesign
{
    public partial class BeamDiagramControl : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Each BeginInit and SuspendLayout here must keep its matching EndInit or ResumeLayout
        /// call.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BeamDiagramControl));
            titleEdit = new DevExpress.XtraEditors.TextEdit();
            profileGroup = new DevExpress.XtraEditors.GroupControl();
            themeComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            optionCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            sizeComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            sizeLabel = new DevExpress.XtraEditors.LabelControl();
            hintLabel = new DevExpress.XtraEditors.LabelControl();
            sizeSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            viewComboBox = new DevExpress.XtraEditors.ImageComboBoxEdit();
            imageList = new System.Windows.Forms.ImageList(components);
            levelSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            levelComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            showDetailsCheck = new DevExpress.XtraEditors.CheckEdit();
            boutQualityLabel = new DevExpress.XtraEditors.LabelControl();
            steelQualityLabel = new DevExpress.XtraEditors.LabelControl();
            typeComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            unitComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            Canvas2 = new System.Windows.Forms.PictureBox();
            mainSplit = new System.Windows.Forms.SplitContainer();
            toolTipController = new DevExpress.Utils.ToolTipController(components);
            ((System.ComponentModel.ISupportInitialize)titleEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)profileGroup).BeginInit();
            profileGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)themeComboBox.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)optionCheckEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)sizeComboBox.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)sizeSpinEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)viewComboBox.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)levelSpinEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)levelComboBox.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)showDetailsCheck.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)typeComboBox.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)unitComboBox.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Canvas2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)mainSplit).BeginInit();
            mainSplit.Panel1.SuspendLayout();
            mainSplit.Panel2.SuspendLayout();
            mainSplit.SuspendLayout();
            base.SuspendLayout();
            // 
            // titleEdit
            // 
            titleEdit.Location = new System.Drawing.Point(9, 17);
            titleEdit.Name = ResourceText.GetFormat(194082);
            titleEdit.Size = new System.Drawing.Size(219, 20);
            titleEdit.TabIndex = 61;
            titleEdit.EditValueChanged += new System.EventHandler(OnTitleChanged);
            // 
            // profileGroup
            // 
            profileGroup.Controls.Add(themeComboBox);
            profileGroup.Controls.Add(optionCheckEdit);
            profileGroup.Controls.Add(sizeComboBox);
            profileGroup.Controls.Add(sizeLabel);
            profileGroup.Controls.Add(hintLabel);
            profileGroup.Controls.Add(sizeSpinEdit);
            profileGroup.Controls.Add(viewComboBox);
            profileGroup.Controls.Add(levelSpinEdit);
            profileGroup.Controls.Add(levelComboBox);
            profileGroup.Controls.Add(showDetailsCheck);
            profileGroup.Controls.Add(boutQualityLabel);
            profileGroup.Controls.Add(steelQualityLabel);
            profileGroup.Controls.Add(typeComboBox);
            profileGroup.Controls.Add(unitComboBox);
            profileGroup.Location = new System.Drawing.Point(9, 54);
            profileGroup.Margin = new System.Windows.Forms.Padding(2);
            profileGroup.Name = ResourceText.GetFormat(207669);
            profileGroup.ShowCaption = false;
            profileGroup.Size = new System.Drawing.Size(235, 457);
            profileGroup.TabIndex = 188;
            profileGroup.Text = ResourceText.GetFormat(194150);
            // 
            // themeComboBox
            // 
            themeComboBox.EditValue = ResourceText.GetFormat(322980);
            themeComboBox.Location = new System.Drawing.Point(16, 213);
            themeComboBox.Margin = new System.Windows.Forms.Padding(2);
            themeComboBox.Name = ResourceText.GetFormat(323009);
            themeComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            themeComboBox.Properties.Items.AddRange(new object[] { ResourceText.GetFormat(322980), ResourceText.GetFormat(323068), ResourceText.GetFormat(323075) });
            themeComboBox.Size = new System.Drawing.Size(158, 20);
            themeComboBox.TabIndex = 235;
            themeComboBox.SelectedIndexChanged += new System.EventHandler(OnBeamsReset);
            // 
            // optionCheckEdit
            // 
            optionCheckEdit.Location = new System.Drawing.Point(16, 343);
            optionCheckEdit.Name = ResourceText.GetFormat(323098);
            optionCheckEdit.Properties.Caption = ResourceText.GetFormat(323153);
            optionCheckEdit.Size = new System.Drawing.Size(126, 19);
            optionCheckEdit.TabIndex = 203;
            optionCheckEdit.CheckedChanged += new System.EventHandler(OnSettingsChanged);
            // 
            // sizeComboBox
            // 
            sizeComboBox.AllowHtmlTextInToolTip = DevExpress.Utils.DefaultBoolean.True;
            sizeComboBox.EditValue = ResourceText.GetFormat(273653);
            sizeComboBox.Location = new System.Drawing.Point(179, 286);
            sizeComboBox.Margin = new System.Windows.Forms.Padding(2);
            sizeComboBox.Name = ResourceText.GetFormat(323192);
            sizeComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            sizeComboBox.Properties.Items.AddRange(new object[] { ResourceText.GetFormat(273713), ResourceText.GetFormat(273722), ResourceText.GetFormat(273653), ResourceText.GetFormat(273731), ResourceText.GetFormat(273740), ResourceText.GetFormat(273749) });
            sizeComboBox.Size = new System.Drawing.Size(46, 20);
            sizeComboBox.TabIndex = 209;
            sizeComboBox.EditValueChanged += new System.EventHandler(OnRightBeamValueChanged);
            // 
            // sizeLabel
            // 
            sizeLabel.Location = new System.Drawing.Point(14, 289);
            sizeLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            sizeLabel.Name = ResourceText.GetFormat(323257);
            sizeLabel.Size = new System.Drawing.Size(110, 13);
            sizeLabel.TabIndex = 204;
            sizeLabel.Text = ResourceText.GetFormat(323306);
            // 
            // hintLabel
            // 
            hintLabel.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.TopRight;
            hintLabel.Location = new System.Drawing.Point(14, 315);
            hintLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            hintLabel.Name = ResourceText.GetFormat(317082);
            hintLabel.Size = new System.Drawing.Size(100, 13);
            hintLabel.TabIndex = 190;
            hintLabel.Text = ResourceText.GetFormat(323353);
            // 
            // sizeSpinEdit
            // 
            sizeSpinEdit.EditValue = new decimal(new int[] { 2, 0, 0, 0 });
            sizeSpinEdit.Location = new System.Drawing.Point(139, 286);
            sizeSpinEdit.Name = ResourceText.GetFormat(323398);
            sizeSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            sizeSpinEdit.Properties.MaxValue = new decimal(new int[] { 10, 0, 0, 0 });
            sizeSpinEdit.Properties.MinValue = new decimal(new int[] { 2, 0, 0, 0 });
            sizeSpinEdit.Size = new System.Drawing.Size(35, 20);
            sizeSpinEdit.TabIndex = 205;
            sizeSpinEdit.EditValueChanged += new System.EventHandler(OnRightBeamClick);
            // 
            // viewComboBox
            // 
            viewComboBox.EditValue = 0;
            viewComboBox.Location = new System.Drawing.Point(16, 18);
            viewComboBox.Name = ResourceText.GetFormat(317536);
            viewComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            viewComboBox.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] { new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceText.GetFormat(323451), 0, 0), new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceText.GetFormat(323474), 1, 1), new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceText.GetFormat(323501), 2, 2), new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceText.GetFormat(323528), 3, 3), new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceText.GetFormat(323559), 4, 4), new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceText.GetFormat(323584), 5, 5) });
            viewComboBox.Properties.LargeImages = imageList;
            viewComboBox.Properties.SmallImages = imageList;
            viewComboBox.Size = new System.Drawing.Size(185, 182);
            viewComboBox.TabIndex = 234;
            viewComboBox.SelectedIndexChanged += new System.EventHandler(OnSettingsChanged);
            // 
            // imageList
            // 
            imageList.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject(ResourceText.GetFormat(317581));
            imageList.TransparentColor = System.Drawing.Color.Magenta;
            imageList.Images.SetKeyName(0, ResourceText.GetFormat(323613));
            imageList.Images.SetKeyName(1, ResourceText.GetFormat(323644));
            imageList.Images.SetKeyName(2, ResourceText.GetFormat(323679));
            imageList.Images.SetKeyName(3, ResourceText.GetFormat(323714));
            imageList.Images.SetKeyName(4, ResourceText.GetFormat(323753));
            imageList.Images.SetKeyName(5, ResourceText.GetFormat(323786));
            // 
            // levelSpinEdit
            // 
            levelSpinEdit.EditValue = new decimal(new int[] { 2, 0, 0, 0 });
            levelSpinEdit.Location = new System.Drawing.Point(139, 312);
            levelSpinEdit.Name = ResourceText.GetFormat(323823);
            levelSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            levelSpinEdit.Properties.MaxValue = new decimal(new int[] { 10, 0, 0, 0 });
            levelSpinEdit.Properties.MinValue = new decimal(new int[] { 2, 0, 0, 0 });
            levelSpinEdit.Size = new System.Drawing.Size(35, 20);
            levelSpinEdit.TabIndex = 200;
            levelSpinEdit.EditValueChanged += new System.EventHandler(OnLeftBeamClick);
            // 
            // levelComboBox
            // 
            levelComboBox.AllowHtmlTextInToolTip = DevExpress.Utils.DefaultBoolean.True;
            levelComboBox.EditValue = ResourceText.GetFormat(273653);
            levelComboBox.Location = new System.Drawing.Point(179, 312);
            levelComboBox.Margin = new System.Windows.Forms.Padding(2);
            levelComboBox.Name = ResourceText.GetFormat(323874);
            levelComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            levelComboBox.Properties.Items.AddRange(new object[] { ResourceText.GetFormat(273713), ResourceText.GetFormat(273722), ResourceText.GetFormat(273653), ResourceText.GetFormat(273731), ResourceText.GetFormat(273740), ResourceText.GetFormat(273749) });
            levelComboBox.Size = new System.Drawing.Size(46, 20);
            levelComboBox.TabIndex = 208;
            levelComboBox.EditValueChanged += new System.EventHandler(OnLeftBeamValueChanged);
            // 
            // showDetailsCheck
            // 
            showDetailsCheck.Location = new System.Drawing.Point(16, 368);
            showDetailsCheck.Name = ResourceText.GetFormat(323937);
            showDetailsCheck.Properties.Caption = ResourceText.GetFormat(323984);
            showDetailsCheck.Size = new System.Drawing.Size(142, 19);
            showDetailsCheck.TabIndex = 233;
            showDetailsCheck.CheckedChanged += new System.EventHandler(OnSettingsChanged);
            // 
            // boutQualityLabel
            // 
            boutQualityLabel.Location = new System.Drawing.Point(18, 263);
            boutQualityLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            boutQualityLabel.Name = ResourceText.GetFormat(273821);
            boutQualityLabel.Size = new System.Drawing.Size(61, 13);
            boutQualityLabel.TabIndex = 219;
            boutQualityLabel.Text = ResourceText.GetFormat(273874);
            // 
            // steelQualityLabel
            // 
            steelQualityLabel.Location = new System.Drawing.Point(18, 239);
            steelQualityLabel.Margin = new System.Windows.Forms.Padding(2);
            steelQualityLabel.Name = ResourceText.GetFormat(282148);
            steelQualityLabel.Size = new System.Drawing.Size(49, 13);
            steelQualityLabel.TabIndex = 222;
            steelQualityLabel.Text = ResourceText.GetFormat(282195);
            // 
            // typeComboBox
            // 
            typeComboBox.EditValue = ResourceText.GetFormat(103078);
            typeComboBox.Location = new System.Drawing.Point(114, 237);
            typeComboBox.Margin = new System.Windows.Forms.Padding(2);
            typeComboBox.Name = ResourceText.GetFormat(282216);
            typeComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            typeComboBox.Properties.Items.AddRange(new object[] { ResourceText.GetFormat(103078), ResourceText.GetFormat(103098), ResourceText.GetFormat(103118) });
            typeComboBox.Size = new System.Drawing.Size(60, 20);
            typeComboBox.TabIndex = 221;
            typeComboBox.EditValueChanged += new System.EventHandler(OnSettingsChanged);
            // 
            // unitComboBox
            // 
            unitComboBox.EditValue = ResourceText.GetFormat(114647);
            unitComboBox.Location = new System.Drawing.Point(114, 261);
            unitComboBox.Margin = new System.Windows.Forms.Padding(2);
            unitComboBox.Name = ResourceText.GetFormat(273901);
            unitComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            unitComboBox.Properties.Items.AddRange(new object[] { ResourceText.GetFormat(114633), ResourceText.GetFormat(114640), ResourceText.GetFormat(114668), ResourceText.GetFormat(114647), ResourceText.GetFormat(114675) });
            unitComboBox.Size = new System.Drawing.Size(46, 20);
            unitComboBox.TabIndex = 220;
            unitComboBox.EditValueChanged += new System.EventHandler(OnSettingsChanged);
            // 
            // Canvas2
            // 
            Canvas2.Dock = System.Windows.Forms.DockStyle.Fill;
            Canvas2.Location = new System.Drawing.Point(0, 0);
            Canvas2.Name = ResourceText.GetFormat(322834);
            Canvas2.Size = new System.Drawing.Size(590, 545);
            {
                var superToolTip = new DevExpress.Utils.SuperToolTip();
                {
                    DevExpress.Utils.ToolTipTitleItem titleItem = new DevExpress.Utils.ToolTipTitleItem();
                    titleItem.Text = ResourceText.GetFormat(205277);
                    DevExpress.Utils.ToolTipItem textItem = new DevExpress.Utils.ToolTipItem();
                    textItem.LeftIndent = 6;
                    textItem.Text = ResourceText.GetFormat(205346);
                    superToolTip.Items.Add(titleItem);
                    superToolTip.Items.Add(textItem);
                }
                toolTipController.SetSuperTip(Canvas2, superToolTip);
            }
            Canvas2.TabIndex = 239;
            Canvas2.TabStop = false;
            Canvas2.Paint += new System.Windows.Forms.PaintEventHandler(OnCanvasPaint);
            Canvas2.MouseDown += new System.Windows.Forms.MouseEventHandler(ApplyEditCommand);
            Canvas2.MouseMove += new System.Windows.Forms.MouseEventHandler(OnCanvasMouseMove);
            // 
            // mainSplit
            // 
            mainSplit.Dock = System.Windows.Forms.DockStyle.Fill;
            mainSplit.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            mainSplit.IsSplitterFixed = true;
            mainSplit.Location = new System.Drawing.Point(0, 0);
            mainSplit.Name = ResourceText.GetFormat(176058);
            // 
            // mainSplit.Panel1
            // 
            mainSplit.Panel1.Controls.Add(titleEdit);
            mainSplit.Panel1.Controls.Add(profileGroup);
            // 
            // mainSplit.Panel2
            // 
            mainSplit.Panel2.Controls.Add(Canvas2);
            mainSplit.Size = new System.Drawing.Size(839, 545);
            mainSplit.SplitterDistance = 245;
            mainSplit.TabIndex = 240;
            // 
            // toolTipController
            // 
            toolTipController.AutoPopDelay = ((int)(20000));
            toolTipController.InitialDelay = ((int)(1000));
            toolTipController.ReshowDelay = ((int)(50));
            toolTipController.Rounded = true;
            toolTipController.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
            toolTipController.BeforeShow += new DevExpress.Utils.ToolTipControllerBeforeShowEventHandler(OnToolTipShow);
            // 
            // BeamDiagramControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(mainSplit);
            this.Name = ResourceText.GetFormat(324011);
            this.Size = new System.Drawing.Size(839, 545);
            this.Resize += new System.EventHandler(OnPictureBoxRefresh);
            ((System.ComponentModel.ISupportInitialize)(titleEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(profileGroup)).EndInit();
            profileGroup.ResumeLayout(false);
            profileGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(themeComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(optionCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sizeComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sizeSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(viewComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(levelSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(levelComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(showDetailsCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(typeComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(unitComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(Canvas2)).EndInit();
            mainSplit.Panel1.ResumeLayout(false);
            mainSplit.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(mainSplit)).EndInit();
            mainSplit.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
