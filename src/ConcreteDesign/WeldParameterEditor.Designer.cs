namespace ConcreteDesign
{
	partial class WeldParameterEditor
	{
		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraEditors.TextEdit DescriptionEdit;
		private DevExpress.XtraEditors.ComboBoxEdit steelGradeCombo;
		private DevExpress.XtraEditors.LabelControl steelGradeComboLabel;
		private DevExpress.XtraEditors.TextEdit lengthEdit;
		private DevExpress.XtraEditors.LabelControl lengthEditLabel;
		private DevExpress.XtraEditors.TextEdit widthEdit;
		private DevExpress.XtraEditors.LabelControl widthEditLabel;
		private DevExpress.XtraEditors.TextEdit throatEdit;
		private DevExpress.XtraEditors.LabelControl throatEditLabel;
		private DevExpress.XtraEditors.ComboBoxEdit jointLengthCombo;
		private DevExpress.XtraEditors.LabelControl jointLengthComboLabel;
		private DevExpress.XtraEditors.TextEdit forceXEdit;
		private DevExpress.XtraEditors.LabelControl forceXEditLabel;
		private DevExpress.XtraEditors.TextEdit forceYEdit;
		private DevExpress.XtraEditors.LabelControl forceYEditLabel;
		private DevExpress.XtraEditors.TextEdit forceZEdit;
		private DevExpress.XtraEditors.LabelControl forceZEditLabel;
		private DevExpress.XtraEditors.TextEdit momentXEdit;
		private DevExpress.XtraEditors.LabelControl momentXEditLabel;
		private DevExpress.XtraEditors.TextEdit momentYEdit;
		private DevExpress.XtraEditors.LabelControl momentYEditLabel;
		private DevExpress.XtraEditors.TextEdit momentZEdit;
		private DevExpress.XtraEditors.LabelControl momentZEditLabel;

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
			this.lengthEdit = new DevExpress.XtraEditors.TextEdit();
			this.lengthEditLabel = new DevExpress.XtraEditors.LabelControl();
			this.widthEdit = new DevExpress.XtraEditors.TextEdit();
			this.widthEditLabel = new DevExpress.XtraEditors.LabelControl();
			this.throatEdit = new DevExpress.XtraEditors.TextEdit();
			this.throatEditLabel = new DevExpress.XtraEditors.LabelControl();
			this.jointLengthCombo = new DevExpress.XtraEditors.ComboBoxEdit();
			this.jointLengthComboLabel = new DevExpress.XtraEditors.LabelControl();
			this.forceXEdit = new DevExpress.XtraEditors.TextEdit();
			this.forceXEditLabel = new DevExpress.XtraEditors.LabelControl();
			this.forceYEdit = new DevExpress.XtraEditors.TextEdit();
			this.forceYEditLabel = new DevExpress.XtraEditors.LabelControl();
			this.forceZEdit = new DevExpress.XtraEditors.TextEdit();
			this.forceZEditLabel = new DevExpress.XtraEditors.LabelControl();
			this.momentXEdit = new DevExpress.XtraEditors.TextEdit();
			this.momentXEditLabel = new DevExpress.XtraEditors.LabelControl();
			this.momentYEdit = new DevExpress.XtraEditors.TextEdit();
			this.momentYEditLabel = new DevExpress.XtraEditors.LabelControl();
			this.momentZEdit = new DevExpress.XtraEditors.TextEdit();
			this.momentZEditLabel = new DevExpress.XtraEditors.LabelControl();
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
			// lengthEditLabel
			this.lengthEditLabel.Location = new System.Drawing.Point(10, 71);
			this.lengthEditLabel.Name = "lengthEditLabel";
			this.lengthEditLabel.Text = "L [mm]";
			this.Controls.Add(this.lengthEditLabel);
			// lengthEdit
			this.lengthEdit.Location = new System.Drawing.Point(130, 68);
			this.lengthEdit.Name = "lengthEdit";
			this.lengthEdit.Size = new System.Drawing.Size(130, 20);
			this.lengthEdit.EditValueChanged += new System.EventHandler(this.Input_Changed);
			this.Controls.Add(this.lengthEdit);
			// widthEditLabel
			this.widthEditLabel.Location = new System.Drawing.Point(10, 97);
			this.widthEditLabel.Name = "widthEditLabel";
			this.widthEditLabel.Text = "b [mm]";
			this.Controls.Add(this.widthEditLabel);
			// widthEdit
			this.widthEdit.Location = new System.Drawing.Point(130, 94);
			this.widthEdit.Name = "widthEdit";
			this.widthEdit.Size = new System.Drawing.Size(130, 20);
			this.widthEdit.EditValueChanged += new System.EventHandler(this.Input_Changed);
			this.Controls.Add(this.widthEdit);
			// throatEditLabel
			this.throatEditLabel.Location = new System.Drawing.Point(10, 123);
			this.throatEditLabel.Name = "throatEditLabel";
			this.throatEditLabel.Text = "a [mm]";
			this.Controls.Add(this.throatEditLabel);
			// throatEdit
			this.throatEdit.Location = new System.Drawing.Point(130, 120);
			this.throatEdit.Name = "throatEdit";
			this.throatEdit.Size = new System.Drawing.Size(130, 20);
			this.throatEdit.EditValueChanged += new System.EventHandler(this.Input_Changed);
			this.Controls.Add(this.throatEdit);
			// jointLengthComboLabel
			this.jointLengthComboLabel.Location = new System.Drawing.Point(10, 149);
			this.jointLengthComboLabel.Name = "jointLengthComboLabel";
			this.jointLengthComboLabel.Text = "k";
			this.Controls.Add(this.jointLengthComboLabel);
			// jointLengthCombo
			this.jointLengthCombo.Location = new System.Drawing.Point(130, 146);
			this.jointLengthCombo.Name = "jointLengthCombo";
			this.jointLengthCombo.Size = new System.Drawing.Size(130, 20);
			this.jointLengthCombo.Properties.Items.AddRange(System.Enum.GetNames(typeof(ConnectionLength)));
			this.jointLengthCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.jointLengthCombo.EditValueChanged += new System.EventHandler(this.Input_Changed);
			this.Controls.Add(this.jointLengthCombo);
			// forceXEditLabel
			this.forceXEditLabel.Location = new System.Drawing.Point(10, 175);
			this.forceXEditLabel.Name = "forceXEditLabel";
			this.forceXEditLabel.Text = "Fx,Ed [kN]";
			this.Controls.Add(this.forceXEditLabel);
			// forceXEdit
			this.forceXEdit.Location = new System.Drawing.Point(130, 172);
			this.forceXEdit.Name = "forceXEdit";
			this.forceXEdit.Size = new System.Drawing.Size(130, 20);
			this.forceXEdit.EditValueChanged += new System.EventHandler(this.Input_Changed);
			this.Controls.Add(this.forceXEdit);
			// forceYEditLabel
			this.forceYEditLabel.Location = new System.Drawing.Point(10, 201);
			this.forceYEditLabel.Name = "forceYEditLabel";
			this.forceYEditLabel.Text = "Fy,Ed [kN]";
			this.Controls.Add(this.forceYEditLabel);
			// forceYEdit
			this.forceYEdit.Location = new System.Drawing.Point(130, 198);
			this.forceYEdit.Name = "forceYEdit";
			this.forceYEdit.Size = new System.Drawing.Size(130, 20);
			this.forceYEdit.EditValueChanged += new System.EventHandler(this.Input_Changed);
			this.Controls.Add(this.forceYEdit);
			// forceZEditLabel
			this.forceZEditLabel.Location = new System.Drawing.Point(10, 227);
			this.forceZEditLabel.Name = "forceZEditLabel";
			this.forceZEditLabel.Text = "Fz,Ed [kN]";
			this.Controls.Add(this.forceZEditLabel);
			// forceZEdit
			this.forceZEdit.Location = new System.Drawing.Point(130, 224);
			this.forceZEdit.Name = "forceZEdit";
			this.forceZEdit.Size = new System.Drawing.Size(130, 20);
			this.forceZEdit.EditValueChanged += new System.EventHandler(this.Input_Changed);
			this.Controls.Add(this.forceZEdit);
			// momentXEditLabel
			this.momentXEditLabel.Location = new System.Drawing.Point(10, 253);
			this.momentXEditLabel.Name = "momentXEditLabel";
			this.momentXEditLabel.Text = "Mx,Ed [kNm]";
			this.Controls.Add(this.momentXEditLabel);
			// momentXEdit
			this.momentXEdit.Location = new System.Drawing.Point(130, 250);
			this.momentXEdit.Name = "momentXEdit";
			this.momentXEdit.Size = new System.Drawing.Size(130, 20);
			this.momentXEdit.EditValueChanged += new System.EventHandler(this.Input_Changed);
			this.Controls.Add(this.momentXEdit);
			// momentYEditLabel
			this.momentYEditLabel.Location = new System.Drawing.Point(10, 279);
			this.momentYEditLabel.Name = "momentYEditLabel";
			this.momentYEditLabel.Text = "My,Ed [kNm]";
			this.Controls.Add(this.momentYEditLabel);
			// momentYEdit
			this.momentYEdit.Location = new System.Drawing.Point(130, 276);
			this.momentYEdit.Name = "momentYEdit";
			this.momentYEdit.Size = new System.Drawing.Size(130, 20);
			this.momentYEdit.EditValueChanged += new System.EventHandler(this.Input_Changed);
			this.Controls.Add(this.momentYEdit);
			// momentZEditLabel
			this.momentZEditLabel.Location = new System.Drawing.Point(10, 305);
			this.momentZEditLabel.Name = "momentZEditLabel";
			this.momentZEditLabel.Text = "Mz,Ed [kNm]";
			this.Controls.Add(this.momentZEditLabel);
			// momentZEdit
			this.momentZEdit.Location = new System.Drawing.Point(130, 302);
			this.momentZEdit.Name = "momentZEdit";
			this.momentZEdit.Size = new System.Drawing.Size(130, 20);
			this.momentZEdit.EditValueChanged += new System.EventHandler(this.Input_Changed);
			this.Controls.Add(this.momentZEdit);
			// WeldParameterEditor
			this.AutoScroll = true;
			this.Name = "WeldParameterEditor";
			this.Size = new System.Drawing.Size(280, 338);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
