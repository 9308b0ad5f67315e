namespace ConcreteDesign
{
	partial class Module209Panel
	{
		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraEditors.TextEdit DescriptionEdit;
		private DevExpress.XtraEditors.ComboBoxEdit steelGradeCombo;
		private DevExpress.XtraEditors.LabelControl steelGradeComboLabel;
		private DevExpress.XtraEditors.ComboBoxEdit pinGradeCombo;
		private DevExpress.XtraEditors.LabelControl pinGradeComboLabel;
		private DevExpress.XtraEditors.TextEdit pinDiameterEdit;
		private DevExpress.XtraEditors.LabelControl pinDiameterEditLabel;
		private DevExpress.XtraEditors.TextEdit holeDiameterEdit;
		private DevExpress.XtraEditors.LabelControl holeDiameterEditLabel;
		private DevExpress.XtraEditors.TextEdit pitchEdit;
		private DevExpress.XtraEditors.LabelControl pitchEditLabel;
		private DevExpress.XtraEditors.TextEdit edgeEdit;
		private DevExpress.XtraEditors.LabelControl edgeEditLabel;
		private DevExpress.XtraEditors.TextEdit plateThicknessEdit;
		private DevExpress.XtraEditors.LabelControl plateThicknessEditLabel;
		private DevExpress.XtraEditors.TextEdit bearingWidthEdit;
		private DevExpress.XtraEditors.LabelControl bearingWidthEditLabel;
		private DevExpress.XtraEditors.TextEdit washerEdit;
		private DevExpress.XtraEditors.LabelControl washerEditLabel;
		private DevExpress.XtraEditors.TextEdit forceEdit;
		private DevExpress.XtraEditors.LabelControl forceEditLabel;
		private DevExpress.XtraEditors.TextEdit serviceForceEdit;
		private DevExpress.XtraEditors.LabelControl serviceForceEditLabel;
		private DevExpress.XtraEditors.CheckEdit replaceableCheck;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.DescriptionEdit = new DevExpress.XtraEditors.TextEdit();
			this.steelGradeCombo = new DevExpress.XtraEditors.ComboBoxEdit();
			this.steelGradeComboLabel = new DevExpress.XtraEditors.LabelControl();
			this.pinGradeCombo = new DevExpress.XtraEditors.ComboBoxEdit();
			this.pinGradeComboLabel = new DevExpress.XtraEditors.LabelControl();
			this.pinDiameterEdit = new DevExpress.XtraEditors.TextEdit();
			this.pinDiameterEditLabel = new DevExpress.XtraEditors.LabelControl();
			this.holeDiameterEdit = new DevExpress.XtraEditors.TextEdit();
			this.holeDiameterEditLabel = new DevExpress.XtraEditors.LabelControl();
			this.pitchEdit = new DevExpress.XtraEditors.TextEdit();
			this.pitchEditLabel = new DevExpress.XtraEditors.LabelControl();
			this.edgeEdit = new DevExpress.XtraEditors.TextEdit();
			this.edgeEditLabel = new DevExpress.XtraEditors.LabelControl();
			this.plateThicknessEdit = new DevExpress.XtraEditors.TextEdit();
			this.plateThicknessEditLabel = new DevExpress.XtraEditors.LabelControl();
			this.bearingWidthEdit = new DevExpress.XtraEditors.TextEdit();
			this.bearingWidthEditLabel = new DevExpress.XtraEditors.LabelControl();
			this.washerEdit = new DevExpress.XtraEditors.TextEdit();
			this.washerEditLabel = new DevExpress.XtraEditors.LabelControl();
			this.forceEdit = new DevExpress.XtraEditors.TextEdit();
			this.forceEditLabel = new DevExpress.XtraEditors.LabelControl();
			this.serviceForceEdit = new DevExpress.XtraEditors.TextEdit();
			this.serviceForceEditLabel = new DevExpress.XtraEditors.LabelControl();
			this.replaceableCheck = new DevExpress.XtraEditors.CheckEdit();
			this.SuspendLayout();
			// DescriptionEdit
			this.DescriptionEdit.Location = new System.Drawing.Point(10, 10);
			this.DescriptionEdit.Name = "DescriptionEdit";
			this.DescriptionEdit.Size = new System.Drawing.Size(250, 20);
			this.DescriptionEdit.EditValueChanged += new System.EventHandler(this.DescriptionEdit_EditValueChanged);
			this.Controls.Add(this.DescriptionEdit);
			// steelGradeComboLabel
			this.steelGradeComboLabel.Location = new System.Drawing.Point(10, 45);
			this.steelGradeComboLabel.Name = "steelGradeComboLabel";
			this.steelGradeComboLabel.Text = "fy";
			this.Controls.Add(this.steelGradeComboLabel);
			// steelGradeCombo
			this.steelGradeCombo.Location = new System.Drawing.Point(130, 42);
			this.steelGradeCombo.Name = "steelGradeCombo";
			this.steelGradeCombo.Size = new System.Drawing.Size(130, 20);
			this.steelGradeCombo.Properties.Items.AddRange(new object[] { "S235", "S275", "S355", "S420", "S460" });
			this.steelGradeCombo.EditValueChanged += new System.EventHandler(this.Input_Changed);
			this.Controls.Add(this.steelGradeCombo);
			// pinGradeComboLabel
			this.pinGradeComboLabel.Location = new System.Drawing.Point(10, 71);
			this.pinGradeComboLabel.Name = "pinGradeComboLabel";
			this.pinGradeComboLabel.Text = "fup";
			this.Controls.Add(this.pinGradeComboLabel);
			// pinGradeCombo
			this.pinGradeCombo.Location = new System.Drawing.Point(130, 68);
			this.pinGradeCombo.Name = "pinGradeCombo";
			this.pinGradeCombo.Size = new System.Drawing.Size(130, 20);
			this.pinGradeCombo.Properties.Items.AddRange(new object[] { "4.6", "5.6", "8.8", "10.9" });
			this.pinGradeCombo.EditValueChanged += new System.EventHandler(this.Input_Changed);
			this.Controls.Add(this.pinGradeCombo);
			// pinDiameterEditLabel
			this.pinDiameterEditLabel.Location = new System.Drawing.Point(10, 97);
			this.pinDiameterEditLabel.Name = "pinDiameterEditLabel";
			this.pinDiameterEditLabel.Text = "d [mm]";
			this.Controls.Add(this.pinDiameterEditLabel);
			// pinDiameterEdit
			this.pinDiameterEdit.Location = new System.Drawing.Point(130, 94);
			this.pinDiameterEdit.Name = "pinDiameterEdit";
			this.pinDiameterEdit.Size = new System.Drawing.Size(130, 20);
			this.pinDiameterEdit.EditValueChanged += new System.EventHandler(this.Input_Changed);
			this.Controls.Add(this.pinDiameterEdit);
			// holeDiameterEditLabel
			this.holeDiameterEditLabel.Location = new System.Drawing.Point(10, 123);
			this.holeDiameterEditLabel.Name = "holeDiameterEditLabel";
			this.holeDiameterEditLabel.Text = "d0 [mm]";
			this.Controls.Add(this.holeDiameterEditLabel);
			// holeDiameterEdit
			this.holeDiameterEdit.Location = new System.Drawing.Point(130, 120);
			this.holeDiameterEdit.Name = "holeDiameterEdit";
			this.holeDiameterEdit.Size = new System.Drawing.Size(130, 20);
			this.holeDiameterEdit.EditValueChanged += new System.EventHandler(this.Input_Changed);
			this.Controls.Add(this.holeDiameterEdit);
			// pitchEditLabel
			this.pitchEditLabel.Location = new System.Drawing.Point(10, 149);
			this.pitchEditLabel.Name = "pitchEditLabel";
			this.pitchEditLabel.Text = "a [mm]";
			this.Controls.Add(this.pitchEditLabel);
			// pitchEdit
			this.pitchEdit.Location = new System.Drawing.Point(130, 146);
			this.pitchEdit.Name = "pitchEdit";
			this.pitchEdit.Size = new System.Drawing.Size(130, 20);
			this.pitchEdit.EditValueChanged += new System.EventHandler(this.Input_Changed);
			this.Controls.Add(this.pitchEdit);
			// edgeEditLabel
			this.edgeEditLabel.Location = new System.Drawing.Point(10, 175);
			this.edgeEditLabel.Name = "edgeEditLabel";
			this.edgeEditLabel.Text = "c [mm]";
			this.Controls.Add(this.edgeEditLabel);
			// edgeEdit
			this.edgeEdit.Location = new System.Drawing.Point(130, 172);
			this.edgeEdit.Name = "edgeEdit";
			this.edgeEdit.Size = new System.Drawing.Size(130, 20);
			this.edgeEdit.EditValueChanged += new System.EventHandler(this.Input_Changed);
			this.Controls.Add(this.edgeEdit);
			// plateThicknessEditLabel
			this.plateThicknessEditLabel.Location = new System.Drawing.Point(10, 201);
			this.plateThicknessEditLabel.Name = "plateThicknessEditLabel";
			this.plateThicknessEditLabel.Text = "t [mm]";
			this.Controls.Add(this.plateThicknessEditLabel);
			// plateThicknessEdit
			this.plateThicknessEdit.Location = new System.Drawing.Point(130, 198);
			this.plateThicknessEdit.Name = "plateThicknessEdit";
			this.plateThicknessEdit.Size = new System.Drawing.Size(130, 20);
			this.plateThicknessEdit.EditValueChanged += new System.EventHandler(this.Input_Changed);
			this.Controls.Add(this.plateThicknessEdit);
			// bearingWidthEditLabel
			this.bearingWidthEditLabel.Location = new System.Drawing.Point(10, 227);
			this.bearingWidthEditLabel.Name = "bearingWidthEditLabel";
			this.bearingWidthEditLabel.Text = "a1 [mm]";
			this.Controls.Add(this.bearingWidthEditLabel);
			// bearingWidthEdit
			this.bearingWidthEdit.Location = new System.Drawing.Point(130, 224);
			this.bearingWidthEdit.Name = "bearingWidthEdit";
			this.bearingWidthEdit.Size = new System.Drawing.Size(130, 20);
			this.bearingWidthEdit.EditValueChanged += new System.EventHandler(this.Input_Changed);
			this.Controls.Add(this.bearingWidthEdit);
			// washerEditLabel
			this.washerEditLabel.Location = new System.Drawing.Point(10, 253);
			this.washerEditLabel.Name = "washerEditLabel";
			this.washerEditLabel.Text = "c1 [mm]";
			this.Controls.Add(this.washerEditLabel);
			// washerEdit
			this.washerEdit.Location = new System.Drawing.Point(130, 250);
			this.washerEdit.Name = "washerEdit";
			this.washerEdit.Size = new System.Drawing.Size(130, 20);
			this.washerEdit.EditValueChanged += new System.EventHandler(this.Input_Changed);
			this.Controls.Add(this.washerEdit);
			// forceEditLabel
			this.forceEditLabel.Location = new System.Drawing.Point(10, 279);
			this.forceEditLabel.Name = "forceEditLabel";
			this.forceEditLabel.Text = "FEd [kN]";
			this.Controls.Add(this.forceEditLabel);
			// forceEdit
			this.forceEdit.Location = new System.Drawing.Point(130, 276);
			this.forceEdit.Name = "forceEdit";
			this.forceEdit.Size = new System.Drawing.Size(130, 20);
			this.forceEdit.EditValueChanged += new System.EventHandler(this.Input_Changed);
			this.Controls.Add(this.forceEdit);
			// serviceForceEditLabel
			this.serviceForceEditLabel.Location = new System.Drawing.Point(10, 305);
			this.serviceForceEditLabel.Name = "serviceForceEditLabel";
			this.serviceForceEditLabel.Text = "FEd,ser [kN]";
			this.Controls.Add(this.serviceForceEditLabel);
			// serviceForceEdit
			this.serviceForceEdit.Location = new System.Drawing.Point(130, 302);
			this.serviceForceEdit.Name = "serviceForceEdit";
			this.serviceForceEdit.Size = new System.Drawing.Size(130, 20);
			this.serviceForceEdit.EditValueChanged += new System.EventHandler(this.Input_Changed);
			this.Controls.Add(this.serviceForceEdit);
			// replaceableCheck
			this.replaceableCheck.Location = new System.Drawing.Point(10, 328);
			this.replaceableCheck.Name = "replaceableCheck";
			this.replaceableCheck.Size = new System.Drawing.Size(250, 20);
			this.replaceableCheck.Text = "";
			this.replaceableCheck.CheckedChanged += new System.EventHandler(this.Input_Changed);
			this.Controls.Add(this.replaceableCheck);
			// Module209Panel
			this.AutoScroll = true;
			this.Name = "Module209Panel";
			this.Size = new System.Drawing.Size(280, 364);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
