using System.Drawing;
using System.Windows.Forms;

namespace ConcreteDesign
{
	/// <summary>
	/// Lays out the small input dialogs: one row per field (a caption and its control) and an
	/// OK / Cancel pair at the bottom.
	/// </summary>
	internal static class DialogRows
	{
		const int RowHeight = 28;
		const int CaptionWidth = 110;

		/// <summary>Sets the form up as a fixed tool dialog.</summary>
		public static void Begin(Form form)
		{
			form.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			form.StartPosition = FormStartPosition.Manual;
			form.ShowInTaskbar = false;
			form.MinimizeBox = false;
			form.MaximizeBox = false;
			form.ClientSize = new Size(CaptionWidth + 190, 8);
		}

		/// <summary>Adds a row with a caption (empty for none) and the control.</summary>
		public static T Add<T>(Form form, string caption, T control) where T : Control
		{
			int top = form.ClientSize.Height;
			if (caption.Length > 0)
				form.Controls.Add(new Label { Text = caption, Location = new Point(8, top + 4), AutoSize = true });
			control.Location = new Point(caption.Length > 0 ? CaptionWidth : 8, top);
			control.Width = form.ClientSize.Width - control.Left - 8;
			form.Controls.Add(control);
			form.ClientSize = new Size(form.ClientSize.Width, top + RowHeight);
			return control;
		}

		/// <summary>A number box with three decimals and wide limits.</summary>
		public static NumericUpDown Number(Form form, string caption)
		{
			return Add(form, caption, new NumericUpDown { DecimalPlaces = 3, Minimum = -1000000000m, Maximum = 1000000000m, TextAlign = HorizontalAlignment.Right });
		}

		/// <summary>Adds OK and Cancel as accept and cancel buttons.</summary>
		public static void End(Form form)
		{
			int top = form.ClientSize.Height + 4;
			Button ok = new Button { DialogResult = DialogResult.OK, Location = new Point(form.ClientSize.Width - 170, top), Width = 78, Text = "\u2713" };
			Button cancel = new Button { DialogResult = DialogResult.Cancel, Location = new Point(form.ClientSize.Width - 86, top), Width = 78, Text = "\u2715" };
			form.Controls.Add(ok);
			form.Controls.Add(cancel);
			form.AcceptButton = ok;
			form.CancelButton = cancel;
			form.ClientSize = new Size(form.ClientSize.Width, top + 32);
		}

		public static double Get(NumericUpDown box) { return (double)box.Value; }

		/// <summary>Shows value in the box, clamped to its limits.</summary>
		public static void Set(NumericUpDown box, double value)
		{
			decimal v = (decimal)value;
			box.Value = v < box.Minimum ? box.Minimum : v > box.Maximum ? box.Maximum : v;
		}
	}
}
