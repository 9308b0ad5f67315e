namespace ConcreteDesign
{
	partial class Module207Panel
	{
		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraEditors.TextEdit DescriptionEdit;
		private DevExpress.XtraEditors.ComboBoxEdit connectionTypeCombo;
		private DevExpress.XtraEditors.LabelControl connectionTypeComboLabel;
		private DevExpress.XtraEditors.TextEdit profileEdit;
		private DevExpress.XtraEditors.LabelControl profileEditLabel;
		private DevExpress.XtraEditors.ComboBoxEdit steelGradeCombo;
		private DevExpress.XtraEditors.LabelControl steelGradeComboLabel;
		private DevExpress.XtraEditors.CheckEdit doubleCheck;
		private DevExpress.XtraEditors.TextEdit boltCountEdit;
		private DevExpress.XtraEditors.LabelControl boltCountEditLabel;
		private DevExpress.XtraEditors.ComboBoxEdit boltSizeCombo;
		private DevExpress.XtraEditors.LabelControl boltSizeComboLabel;
		private DevExpress.XtraEditors.ComboBoxEdit boltGradeCombo;
		private DevExpress.XtraEditors.LabelControl boltGradeComboLabel;
		private DevExpress.XtraEditors.TextEdit edge1Edit;
		private DevExpress.XtraEditors.LabelControl edge1EditLabel;
		private DevExpress.XtraEditors.TextEdit pitchEdit;
		private DevExpress.XtraEditors.LabelControl pitchEditLabel;
		private DevExpress.XtraEditors.TextEdit gaugeEdit;
		private DevExpress.XtraEditors.LabelControl gaugeEditLabel;
		private DevExpress.XtraEditors.TextEdit gauge1Edit;
		private DevExpress.XtraEditors.LabelControl gauge1EditLabel;
		private DevExpress.XtraEditors.TextEdit edge2Edit;
		private DevExpress.XtraEditors.LabelControl edge2EditLabel;
		private DevExpress.XtraEditors.TextEdit pitch2Edit;
		private DevExpress.XtraEditors.LabelControl pitch2EditLabel;
		private DevExpress.XtraEditors.TextEdit forceEdit;
		private DevExpress.XtraEditors.LabelControl forceEditLabel;
		private DevExpress.XtraEditors.TextEdit plateLengthEdit;
		private DevExpress.XtraEditors.LabelControl plateLengthEditLabel;
		private DevExpress.XtraEditors.TextEdit plateHeightEdit;
		private DevExpress.XtraEditors.LabelControl plateHeightEditLabel;
		private DevExpress.XtraEditors.TextEdit plateThicknessEdit;
		private DevExpress.XtraEditors.LabelControl plateThicknessEditLabel;
		private DevExpress.XtraEditors.TextEdit weldEdit;
		private DevExpress.XtraEditors.LabelControl weldEditLabel;
		private DevExpress.XtraEditors.CheckEdit weldCheck;
		private DevExpress.XtraEditors.CheckEdit deformationCheck;
		private DevExpress.XtraEditors.TextEdit obliqueEdit;
		private DevExpress.XtraEditors.LabelControl obliqueEditLabel;
		private DevExpress.XtraEditors.TextEdit angleEdit;
		private DevExpress.XtraEditors.LabelControl angleEditLabel;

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
			this.connectionTypeCombo = new DevExpress.XtraEditors.ComboBoxEdit();
			this.connectionTypeComboLabel = new DevExpress.XtraEditors.LabelControl();
			this.profileEdit = new DevExpress.XtraEditors.TextEdit();
			this.profileEditLabel = new DevExpress.XtraEditors.LabelControl();
			this.steelGradeCombo = new DevExpress.XtraEditors.ComboBoxEdit();
			this.steelGradeComboLabel = new DevExpress.XtraEditors.LabelControl();
			this.doubleCheck = new DevExpress.XtraEditors.CheckEdit();
			this.boltCountEdit = new DevExpress.XtraEditors.TextEdit();
			this.boltCountEditLabel = new DevExpress.XtraEditors.LabelControl();
			this.boltSizeCombo = new DevExpress.XtraEditors.ComboBoxEdit();
			this.boltSizeComboLabel = new DevExpress.XtraEditors.LabelControl();
			this.boltGradeCombo = new DevExpress.XtraEditors.ComboBoxEdit();
			this.boltGradeComboLabel = new DevExpress.XtraEditors.LabelControl();
			this.edge1Edit = new DevExpress.XtraEditors.TextEdit();
			this.edge1EditLabel = new DevExpress.XtraEditors.LabelControl();
			this.pitchEdit = new DevExpress.XtraEditors.TextEdit();
			this.pitchEditLabel = new DevExpress.XtraEditors.LabelControl();
			this.gaugeEdit = new DevExpress.XtraEditors.TextEdit();
			this.gaugeEditLabel = new DevExpress.XtraEditors.LabelControl();
			this.gauge1Edit = new DevExpress.XtraEditors.TextEdit();
			this.gauge1EditLabel = new DevExpress.XtraEditors.LabelControl();
			this.edge2Edit = new DevExpress.XtraEditors.TextEdit();
			this.edge2EditLabel = new DevExpress.XtraEditors.LabelControl();
			this.pitch2Edit = new DevExpress.XtraEditors.TextEdit();
			this.pitch2EditLabel = new DevExpress.XtraEditors.LabelControl();
			this.forceEdit = new DevExpress.XtraEditors.TextEdit();
			this.forceEditLabel = new DevExpress.XtraEditors.LabelControl();
			this.plateLengthEdit = new DevExpress.XtraEditors.TextEdit();
			this.plateLengthEditLabel = new DevExpress.XtraEditors.LabelControl();
			this.plateHeightEdit = new DevExpress.XtraEditors.TextEdit();
			this.plateHeightEditLabel = new DevExpress.XtraEditors.LabelControl();
			this.plateThicknessEdit = new DevExpress.XtraEditors.TextEdit();
			this.plateThicknessEditLabel = new DevExpress.XtraEditors.LabelControl();
			this.weldEdit = new DevExpress.XtraEditors.TextEdit();
			this.weldEditLabel = new DevExpress.XtraEditors.LabelControl();
			this.weldCheck = new DevExpress.XtraEditors.CheckEdit();
			this.deformationCheck = new DevExpress.XtraEditors.CheckEdit();
			this.obliqueEdit = new DevExpress.XtraEditors.TextEdit();
			this.obliqueEditLabel = new DevExpress.XtraEditors.LabelControl();
			this.angleEdit = new DevExpress.XtraEditors.TextEdit();
			this.angleEditLabel = new DevExpress.XtraEditors.LabelControl();
			this.SuspendLayout();
			// DescriptionEdit
			this.DescriptionEdit.Location = new System.Drawing.Point(10, 10);
			this.DescriptionEdit.Name = "DescriptionEdit";
			this.DescriptionEdit.Size = new System.Drawing.Size(250, 20);
			this.DescriptionEdit.EditValueChanged += new System.EventHandler(this.DescriptionEdit_EditValueChanged);
			this.Controls.Add(this.DescriptionEdit);
			// connectionTypeComboLabel
			this.connectionTypeComboLabel.Location = new System.Drawing.Point(10, 45);
			this.connectionTypeComboLabel.Name = "connectionTypeComboLabel";
			this.connectionTypeComboLabel.Text = "";
			this.Controls.Add(this.connectionTypeComboLabel);
			// connectionTypeCombo
			this.connectionTypeCombo.Location = new System.Drawing.Point(130, 42);
			this.connectionTypeCombo.Name = "connectionTypeCombo";
			this.connectionTypeCombo.Size = new System.Drawing.Size(130, 20);
			this.connectionTypeCombo.Properties.Items.AddRange(System.Enum.GetNames(typeof(ConnectionType)));
			this.connectionTypeCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.connectionTypeCombo.EditValueChanged += new System.EventHandler(this.Input_Changed);
			this.Controls.Add(this.connectionTypeCombo);
			// profileEditLabel
			this.profileEditLabel.Location = new System.Drawing.Point(10, 71);
			this.profileEditLabel.Name = "profileEditLabel";
			this.profileEditLabel.Text = "";
			this.Controls.Add(this.profileEditLabel);
			// profileEdit
			this.profileEdit.Location = new System.Drawing.Point(130, 68);
			this.profileEdit.Name = "profileEdit";
			this.profileEdit.Size = new System.Drawing.Size(130, 20);
			this.profileEdit.EditValueChanged += new System.EventHandler(this.Input_Changed);
			this.Controls.Add(this.profileEdit);
			// steelGradeComboLabel
			this.steelGradeComboLabel.Location = new System.Drawing.Point(10, 97);
			this.steelGradeComboLabel.Name = "steelGradeComboLabel";
			this.steelGradeComboLabel.Text = "fy";
			this.Controls.Add(this.steelGradeComboLabel);
			// steelGradeCombo
			this.steelGradeCombo.Location = new System.Drawing.Point(130, 94);
			this.steelGradeCombo.Name = "steelGradeCombo";
			this.steelGradeCombo.Size = new System.Drawing.Size(130, 20);
			this.steelGradeCombo.Properties.Items.AddRange(new object[] { "S 235", "S 275", "S 355", "S 420", "S 460" });
			this.steelGradeCombo.EditValueChanged += new System.EventHandler(this.Input_Changed);
			this.Controls.Add(this.steelGradeCombo);
			// doubleCheck
			this.doubleCheck.Location = new System.Drawing.Point(10, 120);
			this.doubleCheck.Name = "doubleCheck";
			this.doubleCheck.Size = new System.Drawing.Size(250, 20);
			this.doubleCheck.Text = "2x";
			this.doubleCheck.CheckedChanged += new System.EventHandler(this.Input_Changed);
			this.Controls.Add(this.doubleCheck);
			// boltCountEditLabel
			this.boltCountEditLabel.Location = new System.Drawing.Point(10, 149);
			this.boltCountEditLabel.Name = "boltCountEditLabel";
			this.boltCountEditLabel.Text = "n";
			this.Controls.Add(this.boltCountEditLabel);
			// boltCountEdit
			this.boltCountEdit.Location = new System.Drawing.Point(130, 146);
			this.boltCountEdit.Name = "boltCountEdit";
			this.boltCountEdit.Size = new System.Drawing.Size(130, 20);
			this.boltCountEdit.EditValueChanged += new System.EventHandler(this.Input_Changed);
			this.Controls.Add(this.boltCountEdit);
			// boltSizeComboLabel
			this.boltSizeComboLabel.Location = new System.Drawing.Point(10, 175);
			this.boltSizeComboLabel.Name = "boltSizeComboLabel";
			this.boltSizeComboLabel.Text = "d";
			this.Controls.Add(this.boltSizeComboLabel);
			// boltSizeCombo
			this.boltSizeCombo.Location = new System.Drawing.Point(130, 172);
			this.boltSizeCombo.Name = "boltSizeCombo";
			this.boltSizeCombo.Size = new System.Drawing.Size(130, 20);
			this.boltSizeCombo.Properties.Items.AddRange(new object[] { "M 12", "M 16", "M 20", "M 22", "M 24", "M 27", "M 30" });
			this.boltSizeCombo.EditValueChanged += new System.EventHandler(this.Input_Changed);
			this.Controls.Add(this.boltSizeCombo);
			// boltGradeComboLabel
			this.boltGradeComboLabel.Location = new System.Drawing.Point(10, 201);
			this.boltGradeComboLabel.Name = "boltGradeComboLabel";
			this.boltGradeComboLabel.Text = "fub";
			this.Controls.Add(this.boltGradeComboLabel);
			// boltGradeCombo
			this.boltGradeCombo.Location = new System.Drawing.Point(130, 198);
			this.boltGradeCombo.Name = "boltGradeCombo";
			this.boltGradeCombo.Size = new System.Drawing.Size(130, 20);
			this.boltGradeCombo.Properties.Items.AddRange(new object[] { "4.6", "5.6", "8.8", "10.9" });
			this.boltGradeCombo.EditValueChanged += new System.EventHandler(this.Input_Changed);
			this.Controls.Add(this.boltGradeCombo);
			// edge1EditLabel
			this.edge1EditLabel.Location = new System.Drawing.Point(10, 227);
			this.edge1EditLabel.Name = "edge1EditLabel";
			this.edge1EditLabel.Text = "e1 [mm]";
			this.Controls.Add(this.edge1EditLabel);
			// edge1Edit
			this.edge1Edit.Location = new System.Drawing.Point(130, 224);
			this.edge1Edit.Name = "edge1Edit";
			this.edge1Edit.Size = new System.Drawing.Size(130, 20);
			this.edge1Edit.EditValueChanged += new System.EventHandler(this.Input_Changed);
			this.Controls.Add(this.edge1Edit);
			// pitchEditLabel
			this.pitchEditLabel.Location = new System.Drawing.Point(10, 253);
			this.pitchEditLabel.Name = "pitchEditLabel";
			this.pitchEditLabel.Text = "p1 [mm]";
			this.Controls.Add(this.pitchEditLabel);
			// pitchEdit
			this.pitchEdit.Location = new System.Drawing.Point(130, 250);
			this.pitchEdit.Name = "pitchEdit";
			this.pitchEdit.Size = new System.Drawing.Size(130, 20);
			this.pitchEdit.EditValueChanged += new System.EventHandler(this.Input_Changed);
			this.Controls.Add(this.pitchEdit);
			// gaugeEditLabel
			this.gaugeEditLabel.Location = new System.Drawing.Point(10, 279);
			this.gaugeEditLabel.Name = "gaugeEditLabel";
			this.gaugeEditLabel.Text = "w [mm]";
			this.Controls.Add(this.gaugeEditLabel);
			// gaugeEdit
			this.gaugeEdit.Location = new System.Drawing.Point(130, 276);
			this.gaugeEdit.Name = "gaugeEdit";
			this.gaugeEdit.Size = new System.Drawing.Size(130, 20);
			this.gaugeEdit.EditValueChanged += new System.EventHandler(this.Input_Changed);
			this.Controls.Add(this.gaugeEdit);
			// gauge1EditLabel
			this.gauge1EditLabel.Location = new System.Drawing.Point(10, 305);
			this.gauge1EditLabel.Name = "gauge1EditLabel";
			this.gauge1EditLabel.Text = "w1 [mm]";
			this.Controls.Add(this.gauge1EditLabel);
			// gauge1Edit
			this.gauge1Edit.Location = new System.Drawing.Point(130, 302);
			this.gauge1Edit.Name = "gauge1Edit";
			this.gauge1Edit.Size = new System.Drawing.Size(130, 20);
			this.gauge1Edit.EditValueChanged += new System.EventHandler(this.Input_Changed);
			this.Controls.Add(this.gauge1Edit);
			// edge2EditLabel
			this.edge2EditLabel.Location = new System.Drawing.Point(10, 331);
			this.edge2EditLabel.Name = "edge2EditLabel";
			this.edge2EditLabel.Text = "e2 [mm]";
			this.Controls.Add(this.edge2EditLabel);
			// edge2Edit
			this.edge2Edit.Location = new System.Drawing.Point(130, 328);
			this.edge2Edit.Name = "edge2Edit";
			this.edge2Edit.Size = new System.Drawing.Size(130, 20);
			this.edge2Edit.EditValueChanged += new System.EventHandler(this.Input_Changed);
			this.Controls.Add(this.edge2Edit);
			// pitch2EditLabel
			this.pitch2EditLabel.Location = new System.Drawing.Point(10, 357);
			this.pitch2EditLabel.Name = "pitch2EditLabel";
			this.pitch2EditLabel.Text = "p2 [mm]";
			this.Controls.Add(this.pitch2EditLabel);
			// pitch2Edit
			this.pitch2Edit.Location = new System.Drawing.Point(130, 354);
			this.pitch2Edit.Name = "pitch2Edit";
			this.pitch2Edit.Size = new System.Drawing.Size(130, 20);
			this.pitch2Edit.EditValueChanged += new System.EventHandler(this.Input_Changed);
			this.Controls.Add(this.pitch2Edit);
			// forceEditLabel
			this.forceEditLabel.Location = new System.Drawing.Point(10, 383);
			this.forceEditLabel.Name = "forceEditLabel";
			this.forceEditLabel.Text = "FEd [kN]";
			this.Controls.Add(this.forceEditLabel);
			// forceEdit
			this.forceEdit.Location = new System.Drawing.Point(130, 380);
			this.forceEdit.Name = "forceEdit";
			this.forceEdit.Size = new System.Drawing.Size(130, 20);
			this.forceEdit.EditValueChanged += new System.EventHandler(this.Input_Changed);
			this.Controls.Add(this.forceEdit);
			// plateLengthEditLabel
			this.plateLengthEditLabel.Location = new System.Drawing.Point(10, 409);
			this.plateLengthEditLabel.Name = "plateLengthEditLabel";
			this.plateLengthEditLabel.Text = "l [mm]";
			this.Controls.Add(this.plateLengthEditLabel);
			// plateLengthEdit
			this.plateLengthEdit.Location = new System.Drawing.Point(130, 406);
			this.plateLengthEdit.Name = "plateLengthEdit";
			this.plateLengthEdit.Size = new System.Drawing.Size(130, 20);
			this.plateLengthEdit.EditValueChanged += new System.EventHandler(this.Input_Changed);
			this.Controls.Add(this.plateLengthEdit);
			// plateHeightEditLabel
			this.plateHeightEditLabel.Location = new System.Drawing.Point(10, 435);
			this.plateHeightEditLabel.Name = "plateHeightEditLabel";
			this.plateHeightEditLabel.Text = "h [mm]";
			this.Controls.Add(this.plateHeightEditLabel);
			// plateHeightEdit
			this.plateHeightEdit.Location = new System.Drawing.Point(130, 432);
			this.plateHeightEdit.Name = "plateHeightEdit";
			this.plateHeightEdit.Size = new System.Drawing.Size(130, 20);
			this.plateHeightEdit.EditValueChanged += new System.EventHandler(this.Input_Changed);
			this.Controls.Add(this.plateHeightEdit);
			// plateThicknessEditLabel
			this.plateThicknessEditLabel.Location = new System.Drawing.Point(10, 461);
			this.plateThicknessEditLabel.Name = "plateThicknessEditLabel";
			this.plateThicknessEditLabel.Text = "t [mm]";
			this.Controls.Add(this.plateThicknessEditLabel);
			// plateThicknessEdit
			this.plateThicknessEdit.Location = new System.Drawing.Point(130, 458);
			this.plateThicknessEdit.Name = "plateThicknessEdit";
			this.plateThicknessEdit.Size = new System.Drawing.Size(130, 20);
			this.plateThicknessEdit.EditValueChanged += new System.EventHandler(this.Input_Changed);
			this.Controls.Add(this.plateThicknessEdit);
			// weldEditLabel
			this.weldEditLabel.Location = new System.Drawing.Point(10, 487);
			this.weldEditLabel.Name = "weldEditLabel";
			this.weldEditLabel.Text = "a [mm]";
			this.Controls.Add(this.weldEditLabel);
			// weldEdit
			this.weldEdit.Location = new System.Drawing.Point(130, 484);
			this.weldEdit.Name = "weldEdit";
			this.weldEdit.Size = new System.Drawing.Size(130, 20);
			this.weldEdit.EditValueChanged += new System.EventHandler(this.Input_Changed);
			this.Controls.Add(this.weldEdit);
			// weldCheck
			this.weldCheck.Location = new System.Drawing.Point(10, 510);
			this.weldCheck.Name = "weldCheck";
			this.weldCheck.Size = new System.Drawing.Size(250, 20);
			this.weldCheck.Text = "a";
			this.weldCheck.CheckedChanged += new System.EventHandler(this.Input_Changed);
			this.Controls.Add(this.weldCheck);
			// deformationCheck
			this.deformationCheck.Location = new System.Drawing.Point(10, 536);
			this.deformationCheck.Name = "deformationCheck";
			this.deformationCheck.Size = new System.Drawing.Size(250, 20);
			this.deformationCheck.Text = "";
			this.deformationCheck.CheckedChanged += new System.EventHandler(this.Input_Changed);
			this.Controls.Add(this.deformationCheck);
			// obliqueEditLabel
			this.obliqueEditLabel.Location = new System.Drawing.Point(10, 565);
			this.obliqueEditLabel.Name = "obliqueEditLabel";
			this.obliqueEditLabel.Text = "e [mm]";
			this.Controls.Add(this.obliqueEditLabel);
			// obliqueEdit
			this.obliqueEdit.Location = new System.Drawing.Point(130, 562);
			this.obliqueEdit.Name = "obliqueEdit";
			this.obliqueEdit.Size = new System.Drawing.Size(130, 20);
			this.obliqueEdit.EditValueChanged += new System.EventHandler(this.Input_Changed);
			this.Controls.Add(this.obliqueEdit);
			// angleEditLabel
			this.angleEditLabel.Location = new System.Drawing.Point(10, 591);
			this.angleEditLabel.Name = "angleEditLabel";
			this.angleEditLabel.Text = "α [°]";
			this.Controls.Add(this.angleEditLabel);
			// angleEdit
			this.angleEdit.Location = new System.Drawing.Point(130, 588);
			this.angleEdit.Name = "angleEdit";
			this.angleEdit.Size = new System.Drawing.Size(130, 20);
			this.angleEdit.EditValueChanged += new System.EventHandler(this.Input_Changed);
			this.Controls.Add(this.angleEdit);
			// Module207Panel
			this.AutoScroll = true;
			this.Name = "Module207Panel";
			this.Size = new System.Drawing.Size(280, 624);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
