using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ConcreteDesign
{
	/// <summary>
	/// Asked before a part is added to a built-up section (CalculationReportView.AddProfile): which
	/// kind of part, a steel plate (mmatStahlblech) or a custom section (SectionTab). ActiveTab
	/// gives the choice.
	/// </summary>
	public class NewProfileDialog : XtraForm
	{
		private RadioGroup kindGroup;
		private SimpleButton okButton;
		private SimpleButton cancelButton;

		public NewProfileDialog()
		{
			kindGroup = new RadioGroup();
			okButton = new SimpleButton();
			cancelButton = new SimpleButton();
			SuspendLayout();
			kindGroup.Location = new Point(12, 12);
			kindGroup.Size = new Size(200, 60);
			// ActiveTab reads the choice by index, so this order (plate at 0, section at 1) must
			// stay as it is.
			kindGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
				new DevExpress.XtraEditors.Controls.RadioGroupItem(MaterialType.mmatStahlblech, AppConstants.MainForm.translator.GetText(4507)),
				new DevExpress.XtraEditors.Controls.RadioGroupItem(MaterialType.SectionTab, AppConstants.MainForm.translator.GetText(58))});
			// The steel plate is preselected.
			kindGroup.SelectedIndex = 0;
			okButton.Location = new Point(12, 84);
			okButton.Size = new Size(95, 23);
			okButton.Text = AppConstants.MainForm.translator.GetText(570);
			okButton.DialogResult = DialogResult.OK;
			cancelButton.Location = new Point(117, 84);
			cancelButton.Size = new Size(95, 23);
			cancelButton.Text = AppConstants.MainForm.translator.GetText(31);
			cancelButton.DialogResult = DialogResult.Cancel;
			// Enter closes with OK and Escape closes with Cancel.
			AcceptButton = okButton;
			CancelButton = cancelButton;
			ClientSize = new Size(224, 119);
			Controls.Add(kindGroup);
			Controls.Add(okButton);
			Controls.Add(cancelButton);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = AppConstants.MainForm.translator.GetText(576);
			ResumeLayout(false);
		}

		/// <summary>The chosen kind of part.</summary>
		public MaterialType ActiveTab
		{
			// Every index other than 1, including -1 for no selection, counts as a steel plate.
			get { return kindGroup.SelectedIndex == 1 ? MaterialType.SectionTab : MaterialType.mmatStahlblech; }
		}
	}
}
