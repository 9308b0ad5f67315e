using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GalveZo;

namespace ConcreteDesign
{
	/// <summary>
	/// Panel of Module504. The module exists only as a name (no input, no calculation), so the
	/// panel is an empty sheet with the calls MainForm makes; its report is the calculation's title.
	/// </summary>
	public class Module504Panel : XtraUserControl
	{
		private LabelControl titleLabel;
		private Module504 module;

		public Module504Panel()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.titleLabel = new LabelControl();
			this.SuspendLayout();
			this.titleLabel.Location = new Point(8, 8);
			this.titleLabel.AutoSize = true;
			this.Controls.Add(this.titleLabel);
			this.Name = "Module504Panel";
			this.Size = new Size(600, 400);
			this.ResumeLayout(false);
		}

		/// <summary>MainForm.8 calls this when the panel is shown (false) or its input stored (true).</summary>
		public void SetEditMode(bool store)
		{
			if (store) return;
			Berekening_Module504 calculation = AppConstants.MainForm.ProjectTree.FocusedNode.Tag as Berekening_Module504;
			if (calculation == null) return;
			module = calculation.module;
			titleLabel.Text = calculation.omschrijving;
		}

		public void RefreshView()
		{
			Invalidate();
		}

		public void Render(Berekening_Module504 calculation)
		{
			module = calculation.module;
			titleLabel.Text = calculation.omschrijving;
			AppConstants.MainForm.Builder.WriteText(calculation.omschrijving, true);
		}

		public void Print(Berekening_Module504 calculation)
		{
			AppConstants.MainForm.Builder.WriteText(calculation.omschrijving, true);
		}

		public void PrintForm()
		{
			Print((Berekening_Module504)AppConstants.MainForm.ProjectTree.FocusedNode.Tag);
		}
	}
}
