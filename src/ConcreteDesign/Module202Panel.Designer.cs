namespace ConcreteDesign
{
	partial class Module202Panel
	{
		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraEditors.TextEdit DescriptionEdit;
		private DevExpress.XtraEditors.ComboBoxEdit steelGradeCombo;
		private DevExpress.XtraEditors.LabelControl steelGradeComboLabel;
		private DevExpress.XtraEditors.ComboBoxEdit boltGradeCombo;
		private DevExpress.XtraEditors.LabelControl boltGradeComboLabel;
		private DevExpress.XtraEditors.ComboBoxEdit boltSizeCombo;
		private DevExpress.XtraEditors.LabelControl boltSizeComboLabel;
		private DevExpress.XtraEditors.ComboBoxEdit shearPlaneCombo;
		private DevExpress.XtraEditors.LabelControl shearPlaneComboLabel;
		private DevExpress.XtraEditors.ComboBoxEdit placementCombo;
		private DevExpress.XtraEditors.LabelControl placementComboLabel;
		private DevExpress.XtraEditors.TextEdit thicknessEdit;
		private DevExpress.XtraEditors.LabelControl thicknessEditLabel;
		private DevExpress.XtraEditors.TextEdit edge1Edit;
		private DevExpress.XtraEditors.LabelControl edge1EditLabel;
		private DevExpress.XtraEditors.TextEdit pitch1Edit;
		private DevExpress.XtraEditors.LabelControl pitch1EditLabel;
		private DevExpress.XtraEditors.TextEdit edge2Edit;
		private DevExpress.XtraEditors.LabelControl edge2EditLabel;
		private DevExpress.XtraEditors.TextEdit pitch2Edit;
		private DevExpress.XtraEditors.LabelControl pitch2EditLabel;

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
			this.boltGradeCombo = new DevExpress.XtraEditors.ComboBoxEdit();
			this.boltGradeComboLabel = new DevExpress.XtraEditors.LabelControl();
			this.boltSizeCombo = new DevExpress.XtraEditors.ComboBoxEdit();
			this.boltSizeComboLabel = new DevExpress.XtraEditors.LabelControl();
			this.shearPlaneCombo = new DevExpress.XtraEditors.ComboBoxEdit();
			this.shearPlaneComboLabel = new DevExpress.XtraEditors.LabelControl();
			this.placementCombo = new DevExpress.XtraEditors.ComboBoxEdit();
			this.placementComboLabel = new DevExpress.XtraEditors.LabelControl();
			this.thicknessEdit = new DevExpress.XtraEditors.TextEdit();
			this.thicknessEditLabel = new DevExpress.XtraEditors.LabelControl();
			this.edge1Edit = new DevExpress.XtraEditors.TextEdit();
			this.edge1EditLabel = new DevExpress.XtraEditors.LabelControl();
			this.pitch1Edit = new DevExpress.XtraEditors.TextEdit();
			this.pitch1EditLabel = new DevExpress.XtraEditors.LabelControl();
			this.edge2Edit = new DevExpress.XtraEditors.TextEdit();
			this.edge2EditLabel = new DevExpress.XtraEditors.LabelControl();
			this.pitch2Edit = new DevExpress.XtraEditors.TextEdit();
			this.pitch2EditLabel = new DevExpress.XtraEditors.LabelControl();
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
			// boltGradeComboLabel
			this.boltGradeComboLabel.Location = new System.Drawing.Point(10, 71);
			this.boltGradeComboLabel.Name = "boltGradeComboLabel";
			this.boltGradeComboLabel.Text = "fub";
			this.Controls.Add(this.boltGradeComboLabel);
			// boltGradeCombo
			this.boltGradeCombo.Location = new System.Drawing.Point(130, 68);
			this.boltGradeCombo.Name = "boltGradeCombo";
			this.boltGradeCombo.Size = new System.Drawing.Size(130, 20);
			this.boltGradeCombo.Properties.Items.AddRange(new object[] { "4.6", "5.6", "8.8", "10.9" });
			this.boltGradeCombo.EditValueChanged += new System.EventHandler(this.Input_Changed);
			this.Controls.Add(this.boltGradeCombo);
			// boltSizeComboLabel
			this.boltSizeComboLabel.Location = new System.Drawing.Point(10, 97);
			this.boltSizeComboLabel.Name = "boltSizeComboLabel";
			this.boltSizeComboLabel.Text = "d";
			this.Controls.Add(this.boltSizeComboLabel);
			// boltSizeCombo
			this.boltSizeCombo.Location = new System.Drawing.Point(130, 94);
			this.boltSizeCombo.Name = "boltSizeCombo";
			this.boltSizeCombo.Size = new System.Drawing.Size(130, 20);
			this.boltSizeCombo.Properties.Items.AddRange(new object[] { "M12", "M16", "M20", "M22", "M24", "M27", "M30" });
			this.boltSizeCombo.EditValueChanged += new System.EventHandler(this.Input_Changed);
			this.Controls.Add(this.boltSizeCombo);
			// shearPlaneComboLabel
			this.shearPlaneComboLabel.Location = new System.Drawing.Point(10, 123);
			this.shearPlaneComboLabel.Name = "shearPlaneComboLabel";
			this.shearPlaneComboLabel.Text = "n";
			this.Controls.Add(this.shearPlaneComboLabel);
			// shearPlaneCombo
			this.shearPlaneCombo.Location = new System.Drawing.Point(130, 120);
			this.shearPlaneCombo.Name = "shearPlaneCombo";
			this.shearPlaneCombo.Size = new System.Drawing.Size(130, 20);
			this.shearPlaneCombo.Properties.Items.AddRange(System.Enum.GetNames(typeof(CalcEngine.ShearPlaneKind)));
			this.shearPlaneCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.shearPlaneCombo.EditValueChanged += new System.EventHandler(this.Input_Changed);
			this.Controls.Add(this.shearPlaneCombo);
			// placementComboLabel
			this.placementComboLabel.Location = new System.Drawing.Point(10, 149);
			this.placementComboLabel.Name = "placementComboLabel";
			this.placementComboLabel.Text = "e, p";
			this.Controls.Add(this.placementComboLabel);
			// placementCombo
			this.placementCombo.Location = new System.Drawing.Point(130, 146);
			this.placementCombo.Name = "placementCombo";
			this.placementCombo.Size = new System.Drawing.Size(130, 20);
			this.placementCombo.Properties.Items.AddRange(System.Enum.GetNames(typeof(CalcEngine.BoltPlacementKind)));
			this.placementCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.placementCombo.EditValueChanged += new System.EventHandler(this.Input_Changed);
			this.Controls.Add(this.placementCombo);
			// thicknessEditLabel
			this.thicknessEditLabel.Location = new System.Drawing.Point(10, 175);
			this.thicknessEditLabel.Name = "thicknessEditLabel";
			this.thicknessEditLabel.Text = "t [mm]";
			this.Controls.Add(this.thicknessEditLabel);
			// thicknessEdit
			this.thicknessEdit.Location = new System.Drawing.Point(130, 172);
			this.thicknessEdit.Name = "thicknessEdit";
			this.thicknessEdit.Size = new System.Drawing.Size(130, 20);
			this.thicknessEdit.EditValueChanged += new System.EventHandler(this.Input_Changed);
			this.Controls.Add(this.thicknessEdit);
			// edge1EditLabel
			this.edge1EditLabel.Location = new System.Drawing.Point(10, 201);
			this.edge1EditLabel.Name = "edge1EditLabel";
			this.edge1EditLabel.Text = "e1 [mm]";
			this.Controls.Add(this.edge1EditLabel);
			// edge1Edit
			this.edge1Edit.Location = new System.Drawing.Point(130, 198);
			this.edge1Edit.Name = "edge1Edit";
			this.edge1Edit.Size = new System.Drawing.Size(130, 20);
			this.edge1Edit.EditValueChanged += new System.EventHandler(this.Input_Changed);
			this.Controls.Add(this.edge1Edit);
			// pitch1EditLabel
			this.pitch1EditLabel.Location = new System.Drawing.Point(10, 227);
			this.pitch1EditLabel.Name = "pitch1EditLabel";
			this.pitch1EditLabel.Text = "p1 [mm]";
			this.Controls.Add(this.pitch1EditLabel);
			// pitch1Edit
			this.pitch1Edit.Location = new System.Drawing.Point(130, 224);
			this.pitch1Edit.Name = "pitch1Edit";
			this.pitch1Edit.Size = new System.Drawing.Size(130, 20);
			this.pitch1Edit.EditValueChanged += new System.EventHandler(this.Input_Changed);
			this.Controls.Add(this.pitch1Edit);
			// edge2EditLabel
			this.edge2EditLabel.Location = new System.Drawing.Point(10, 253);
			this.edge2EditLabel.Name = "edge2EditLabel";
			this.edge2EditLabel.Text = "e2 [mm]";
			this.Controls.Add(this.edge2EditLabel);
			// edge2Edit
			this.edge2Edit.Location = new System.Drawing.Point(130, 250);
			this.edge2Edit.Name = "edge2Edit";
			this.edge2Edit.Size = new System.Drawing.Size(130, 20);
			this.edge2Edit.EditValueChanged += new System.EventHandler(this.Input_Changed);
			this.Controls.Add(this.edge2Edit);
			// pitch2EditLabel
			this.pitch2EditLabel.Location = new System.Drawing.Point(10, 279);
			this.pitch2EditLabel.Name = "pitch2EditLabel";
			this.pitch2EditLabel.Text = "p2 [mm]";
			this.Controls.Add(this.pitch2EditLabel);
			// pitch2Edit
			this.pitch2Edit.Location = new System.Drawing.Point(130, 276);
			this.pitch2Edit.Name = "pitch2Edit";
			this.pitch2Edit.Size = new System.Drawing.Size(130, 20);
			this.pitch2Edit.EditValueChanged += new System.EventHandler(this.Input_Changed);
			this.Controls.Add(this.pitch2Edit);
			// Module202Panel
			this.AutoScroll = true;
			this.Name = "Module202Panel";
			this.Size = new System.Drawing.Size(280, 312);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
