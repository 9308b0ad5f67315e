namespace ConcreteDesign
{
	partial class Module103Panel
	{
		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraEditors.TextEdit descriptionEdit;
		private DevExpress.XtraEditors.GroupControl inputGroup;
		private DevExpress.XtraEditors.LabelControl concreteLabel;
		private DevExpress.XtraEditors.ComboBoxEdit concreteCombo;
		private DevExpress.XtraEditors.LabelControl cementLabel;
		private DevExpress.XtraEditors.ComboBoxEdit cementCombo;
		private DevExpress.XtraEditors.LabelControl humidityLabel;
		private DevExpress.XtraEditors.SpinEdit humidityEdit;
		private DevExpress.XtraEditors.LabelControl notionalSizeLabel;
		private DevExpress.XtraEditors.SpinEdit notionalSizeEdit;
		private DevExpress.XtraEditors.LabelControl loadingAgeLabel;
		private DevExpress.XtraEditors.SpinEdit loadingAgeEdit;
		private DevExpress.XtraEditors.LabelControl resultLabel;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.descriptionEdit = new DevExpress.XtraEditors.TextEdit();
			this.inputGroup = new DevExpress.XtraEditors.GroupControl();
			this.concreteLabel = new DevExpress.XtraEditors.LabelControl();
			this.concreteCombo = new DevExpress.XtraEditors.ComboBoxEdit();
			this.cementLabel = new DevExpress.XtraEditors.LabelControl();
			this.cementCombo = new DevExpress.XtraEditors.ComboBoxEdit();
			this.humidityLabel = new DevExpress.XtraEditors.LabelControl();
			this.humidityEdit = new DevExpress.XtraEditors.SpinEdit();
			this.notionalSizeLabel = new DevExpress.XtraEditors.LabelControl();
			this.notionalSizeEdit = new DevExpress.XtraEditors.SpinEdit();
			this.loadingAgeLabel = new DevExpress.XtraEditors.LabelControl();
			this.loadingAgeEdit = new DevExpress.XtraEditors.SpinEdit();
			this.resultLabel = new DevExpress.XtraEditors.LabelControl();
			this.inputGroup.SuspendLayout();
			this.SuspendLayout();
			// descriptionEdit
			this.descriptionEdit.Location = new System.Drawing.Point(9, 11);
			this.descriptionEdit.Name = "descriptionEdit";
			this.descriptionEdit.Size = new System.Drawing.Size(229, 20);
			this.descriptionEdit.EditValueChanged += new System.EventHandler(this.OnDescriptionChanged);
			// concrete grade (EN 1992-1-1 Table 3.1)
			this.concreteLabel.Location = new System.Drawing.Point(10, 30);
			this.concreteLabel.Text = "fck";
			this.concreteCombo.Location = new System.Drawing.Point(120, 27);
			this.concreteCombo.Size = new System.Drawing.Size(100, 20);
			this.concreteCombo.Properties.Items.AddRange(new object[] { "C12/15", "C16/20", "C20/25", "C25/30", "C30/37", "C35/45", "C40/50", "C45/55", "C50/60", "C55/67", "C60/75", "C70/85", "C80/95", "C90/105" });
			this.concreteCombo.EditValueChanged += new System.EventHandler(this.OnInputChanged);
			// cement class S, N, R (the order of SectionCalculator.Axis)
			this.cementLabel.Location = new System.Drawing.Point(10, 56);
			this.cementLabel.Text = "S / N / R";
			this.cementCombo.Location = new System.Drawing.Point(120, 53);
			this.cementCombo.Size = new System.Drawing.Size(100, 20);
			this.cementCombo.Properties.Items.AddRange(new object[] { "S", "N", "R" });
			this.cementCombo.EditValueChanged += new System.EventHandler(this.OnInputChanged);
			// relative humidity
			this.humidityLabel.Location = new System.Drawing.Point(10, 82);
			this.humidityLabel.Text = "RH [%]";
			this.humidityEdit.Location = new System.Drawing.Point(120, 79);
			this.humidityEdit.Size = new System.Drawing.Size(100, 20);
			this.humidityEdit.Properties.MinValue = 0m;
			this.humidityEdit.Properties.MaxValue = 100m;
			this.humidityEdit.EditValueChanged += new System.EventHandler(this.OnInputChanged);
			// notional size
			this.notionalSizeLabel.Location = new System.Drawing.Point(10, 108);
			this.notionalSizeLabel.Text = "h0 [mm]";
			this.notionalSizeEdit.Location = new System.Drawing.Point(120, 105);
			this.notionalSizeEdit.Size = new System.Drawing.Size(100, 20);
			this.notionalSizeEdit.Properties.MinValue = 1m;
			this.notionalSizeEdit.Properties.MaxValue = 100000m;
			this.notionalSizeEdit.EditValueChanged += new System.EventHandler(this.OnInputChanged);
			// age at loading
			this.loadingAgeLabel.Location = new System.Drawing.Point(10, 134);
			this.loadingAgeLabel.Text = "t0 [d]";
			this.loadingAgeEdit.Location = new System.Drawing.Point(120, 131);
			this.loadingAgeEdit.Size = new System.Drawing.Size(100, 20);
			this.loadingAgeEdit.Properties.MinValue = 1m;
			this.loadingAgeEdit.Properties.MaxValue = 100000m;
			this.loadingAgeEdit.EditValueChanged += new System.EventHandler(this.OnInputChanged);
			// result
			this.resultLabel.Location = new System.Drawing.Point(10, 166);
			this.resultLabel.AutoSize = true;
			// inputGroup
			this.inputGroup.Location = new System.Drawing.Point(9, 40);
			this.inputGroup.Size = new System.Drawing.Size(240, 195);
			this.inputGroup.Controls.Add(this.concreteLabel);
			this.inputGroup.Controls.Add(this.concreteCombo);
			this.inputGroup.Controls.Add(this.cementLabel);
			this.inputGroup.Controls.Add(this.cementCombo);
			this.inputGroup.Controls.Add(this.humidityLabel);
			this.inputGroup.Controls.Add(this.humidityEdit);
			this.inputGroup.Controls.Add(this.notionalSizeLabel);
			this.inputGroup.Controls.Add(this.notionalSizeEdit);
			this.inputGroup.Controls.Add(this.loadingAgeLabel);
			this.inputGroup.Controls.Add(this.loadingAgeEdit);
			this.inputGroup.Controls.Add(this.resultLabel);
			// Module103Panel
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.inputGroup);
			this.Controls.Add(this.descriptionEdit);
			this.Name = "Module103Panel";
			this.Size = new System.Drawing.Size(260, 250);
			this.Dock = System.Windows.Forms.DockStyle.Fill;
			this.inputGroup.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
