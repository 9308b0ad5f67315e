namespace ConcreteDesign
{
	partial class MatrixView
	{
		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraEditors.TextEdit descriptionEdit;
		private DevExpress.XtraEditors.GroupControl inputGroup;
		private DevExpress.XtraEditors.LabelControl concreteLabel;
		private DevExpress.XtraEditors.ComboBoxEdit concreteCombo;
		private DevExpress.XtraEditors.LabelControl steelLabel;
		private DevExpress.XtraEditors.ComboBoxEdit steelCombo;
		private DevExpress.XtraEditors.LabelControl diameterLabel;
		private DevExpress.XtraEditors.SpinEdit diameterEdit;
		private DevExpress.XtraEditors.LabelControl coverLabel;
		private DevExpress.XtraEditors.SpinEdit coverEdit;
		private DevExpress.XtraEditors.LabelControl bondLabel;
		private DevExpress.XtraEditors.ComboBoxEdit bondCombo;
		private DevExpress.XtraEditors.LabelControl barTypeLabel;
		private DevExpress.XtraEditors.ComboBoxEdit barTypeCombo;
		private DevExpress.XtraEditors.LabelControl requiredAreaLabel;
		private DevExpress.XtraEditors.SpinEdit requiredAreaEdit;
		private DevExpress.XtraEditors.LabelControl providedAreaLabel;
		private DevExpress.XtraEditors.SpinEdit providedAreaEdit;
		private DevExpress.XtraEditors.CheckEdit perDiameterCheck;
		private DevExpress.XtraEditors.TextEdit diametersEdit;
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
			this.steelLabel = new DevExpress.XtraEditors.LabelControl();
			this.steelCombo = new DevExpress.XtraEditors.ComboBoxEdit();
			this.diameterLabel = new DevExpress.XtraEditors.LabelControl();
			this.diameterEdit = new DevExpress.XtraEditors.SpinEdit();
			this.coverLabel = new DevExpress.XtraEditors.LabelControl();
			this.coverEdit = new DevExpress.XtraEditors.SpinEdit();
			this.bondLabel = new DevExpress.XtraEditors.LabelControl();
			this.bondCombo = new DevExpress.XtraEditors.ComboBoxEdit();
			this.barTypeLabel = new DevExpress.XtraEditors.LabelControl();
			this.barTypeCombo = new DevExpress.XtraEditors.ComboBoxEdit();
			this.requiredAreaLabel = new DevExpress.XtraEditors.LabelControl();
			this.requiredAreaEdit = new DevExpress.XtraEditors.SpinEdit();
			this.providedAreaLabel = new DevExpress.XtraEditors.LabelControl();
			this.providedAreaEdit = new DevExpress.XtraEditors.SpinEdit();
			this.perDiameterCheck = new DevExpress.XtraEditors.CheckEdit();
			this.diametersEdit = new DevExpress.XtraEditors.TextEdit();
			this.resultLabel = new DevExpress.XtraEditors.LabelControl();
			this.inputGroup.SuspendLayout();
			this.SuspendLayout();
			this.descriptionEdit.Location = new System.Drawing.Point(9, 11);
			this.descriptionEdit.Name = "descriptionEdit";
			this.descriptionEdit.Size = new System.Drawing.Size(229, 20);
			this.descriptionEdit.EditValueChanged += new System.EventHandler(this.OnDescriptionChanged);
			this.concreteLabel.Location = new System.Drawing.Point(10, 33);
			this.concreteLabel.Text = "fck";
			this.inputGroup.Controls.Add(this.concreteLabel);
			this.concreteCombo.Location = new System.Drawing.Point(120, 30);
			this.concreteCombo.Size = new System.Drawing.Size(110, 20);
			this.concreteCombo.Properties.Items.AddRange(new object[] { "C12/15", "C16/20", "C20/25", "C25/30", "C30/37", "C35/45", "C40/50", "C45/55", "C50/60", "C55/67", "C60/75", "C70/85", "C80/95", "C90/105" });
			this.concreteCombo.EditValueChanged += new System.EventHandler(this.OnInputChanged);
			this.inputGroup.Controls.Add(this.concreteCombo);
			this.steelLabel.Location = new System.Drawing.Point(10, 59);
			this.steelLabel.Text = "fyk";
			this.inputGroup.Controls.Add(this.steelLabel);
			this.steelCombo.Location = new System.Drawing.Point(120, 56);
			this.steelCombo.Size = new System.Drawing.Size(110, 20);
			this.steelCombo.Properties.Items.AddRange(new object[] { "B500A", "B500B", "B500C" });
			this.steelCombo.EditValueChanged += new System.EventHandler(this.OnInputChanged);
			this.inputGroup.Controls.Add(this.steelCombo);
			this.diameterLabel.Location = new System.Drawing.Point(10, 85);
			this.diameterLabel.Text = "\u00D8 [mm]";
			this.inputGroup.Controls.Add(this.diameterLabel);
			this.diameterEdit.Location = new System.Drawing.Point(120, 82);
			this.diameterEdit.Size = new System.Drawing.Size(110, 20);
			this.diameterEdit.Properties.MinValue = 6m;
			this.diameterEdit.Properties.MaxValue = 50m;
			this.diameterEdit.EditValueChanged += new System.EventHandler(this.OnInputChanged);
			this.inputGroup.Controls.Add(this.diameterEdit);
			this.coverLabel.Location = new System.Drawing.Point(10, 111);
			this.coverLabel.Text = "c [mm]";
			this.inputGroup.Controls.Add(this.coverLabel);
			this.coverEdit.Location = new System.Drawing.Point(120, 108);
			this.coverEdit.Size = new System.Drawing.Size(110, 20);
			this.coverEdit.Properties.MinValue = 0m;
			this.coverEdit.Properties.MaxValue = 200m;
			this.coverEdit.EditValueChanged += new System.EventHandler(this.OnInputChanged);
			this.inputGroup.Controls.Add(this.coverEdit);
			this.bondLabel.Location = new System.Drawing.Point(10, 137);
			this.bondLabel.Text = "\u03B71";
			this.inputGroup.Controls.Add(this.bondLabel);
			this.bondCombo.Location = new System.Drawing.Point(120, 134);
			this.bondCombo.Size = new System.Drawing.Size(110, 20);
			this.bondCombo.Properties.Items.AddRange(new object[] { "\u03B71 = 1.0", "\u03B71 = 0.7" });
			this.bondCombo.EditValueChanged += new System.EventHandler(this.OnInputChanged);
			this.inputGroup.Controls.Add(this.bondCombo);
			this.barTypeLabel.Location = new System.Drawing.Point(10, 163);
			this.barTypeLabel.Text = "\u00D8";
			this.inputGroup.Controls.Add(this.barTypeLabel);
			this.barTypeCombo.Location = new System.Drawing.Point(120, 160);
			this.barTypeCombo.Size = new System.Drawing.Size(110, 20);
			this.barTypeCombo.Properties.Items.AddRange(new object[] { "\u00D8", "O" });
			this.barTypeCombo.EditValueChanged += new System.EventHandler(this.OnInputChanged);
			this.inputGroup.Controls.Add(this.barTypeCombo);
			this.requiredAreaLabel.Location = new System.Drawing.Point(10, 189);
			this.requiredAreaLabel.Text = "As,req [mm\u00B2]";
			this.inputGroup.Controls.Add(this.requiredAreaLabel);
			this.requiredAreaEdit.Location = new System.Drawing.Point(120, 186);
			this.requiredAreaEdit.Size = new System.Drawing.Size(110, 20);
			this.requiredAreaEdit.Properties.MinValue = 0m;
			this.requiredAreaEdit.Properties.MaxValue = 1000000m;
			this.requiredAreaEdit.EditValueChanged += new System.EventHandler(this.OnInputChanged);
			this.inputGroup.Controls.Add(this.requiredAreaEdit);
			this.providedAreaLabel.Location = new System.Drawing.Point(10, 215);
			this.providedAreaLabel.Text = "As,prov [mm\u00B2]";
			this.inputGroup.Controls.Add(this.providedAreaLabel);
			this.providedAreaEdit.Location = new System.Drawing.Point(120, 212);
			this.providedAreaEdit.Size = new System.Drawing.Size(110, 20);
			this.providedAreaEdit.Properties.MinValue = 0m;
			this.providedAreaEdit.Properties.MaxValue = 1000000m;
			this.providedAreaEdit.EditValueChanged += new System.EventHandler(this.OnInputChanged);
			this.inputGroup.Controls.Add(this.providedAreaEdit);
			this.perDiameterCheck.Location = new System.Drawing.Point(10, 238);
			this.perDiameterCheck.Size = new System.Drawing.Size(100, 20);
			this.perDiameterCheck.Text = "\u00D8, \u00D8, ...";
			this.perDiameterCheck.EditValueChanged += new System.EventHandler(this.OnInputChanged);
			this.inputGroup.Controls.Add(this.perDiameterCheck);
			this.diametersEdit.Location = new System.Drawing.Point(120, 238);
			this.diametersEdit.Size = new System.Drawing.Size(110, 20);
			this.diametersEdit.EditValueChanged += new System.EventHandler(this.OnInputChanged);
			this.inputGroup.Controls.Add(this.diametersEdit);
			this.resultLabel.Location = new System.Drawing.Point(10, 270);
			this.resultLabel.AutoSize = true;
			this.inputGroup.Controls.Add(this.resultLabel);
			this.inputGroup.Location = new System.Drawing.Point(9, 40);
			this.inputGroup.Size = new System.Drawing.Size(250, 308);
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.inputGroup);
			this.Controls.Add(this.descriptionEdit);
			this.Name = "MatrixView";
			this.Size = new System.Drawing.Size(270, 358);
			this.Dock = System.Windows.Forms.DockStyle.Fill;
			this.inputGroup.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
