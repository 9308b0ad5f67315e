using System.Drawing;
using System.Windows.Forms;

namespace ConcreteDesign
{
	/// <summary>
	/// Prompt for the number behind a clicked drawing label, opened at the given screen point.
	/// Value keeps what the caller set when the dialog is cancelled.
	/// </summary>
	public class InputDialog : Form
	{
		readonly NumericUpDown box;

		public InputDialog(int x, int y)
		{
			DialogRows.Begin(this);
			box = DialogRows.Number(this, "");
			DialogRows.End(this);
			Location = new Point(x, y);
		}

		public double Value
		{
			get { return DialogRows.Get(box); }
			set { DialogRows.Set(box, value); }
		}

		/// <summary>Step of the up and down buttons.</summary>
		public void SetIncrement(double step) { box.Increment = (decimal)step; }

		protected override void OnShown(System.EventArgs e)
		{
			base.OnShown(e);
			box.Select(0, box.Text.Length);
			box.Focus();
		}
	}
}
