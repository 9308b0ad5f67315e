using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ConcreteDesign
{
	/// <summary>
	/// Picks the exposure classes of EN 1992-1-1 Table 4.1 (X0, XC, XD, XS, XF, XA); the classes
	/// in the text given are ticked at the start.
	/// </summary>
	public class ExposurePickerForm : Form
	{
		static readonly string[] Classes =
		{
			"X0", "XC1", "XC2", "XC3", "XC4", "XD1", "XD2", "XD3", "XS1", "XS2", "XS3",
			"XF1", "XF2", "XF3", "XF4", "XA1", "XA2", "XA3",
		};

		readonly CheckedListBox list;

		public ExposurePickerForm(string current)
		{
			DialogRows.Begin(this);
			list = DialogRows.Add(this, "", new CheckedListBox { CheckOnClick = true, Height = 240 });
			ClientSize = new System.Drawing.Size(ClientSize.Width, list.Bottom + 4);
			DialogRows.End(this);
			List<string> given = new List<string>((current ?? "").ToUpperInvariant().Split(new[] { ',', ';', ' ', '/', '+' }, StringSplitOptions.RemoveEmptyEntries));
			foreach (string c in Classes)
				list.Items.Add(c, given.Contains(c));
		}

		/// <summary>The ticked classes, separated by ", "; setting it ticks the classes a text names.</summary>
		public string Value
		{
			get { return SelectedText; }
			set
			{
				List<string> given = new List<string>((value ?? "").ToUpperInvariant().Split(new[] { ',', ';', ' ', '/', '+' }, StringSplitOptions.RemoveEmptyEntries));
				for (int i = 0; i < list.Items.Count; i++) list.SetItemChecked(i, given.Contains((string)list.Items[i]));
			}
		}

		public string SelectedText
		{
			get
			{
				List<string> picked = new List<string>();
				foreach (object item in list.CheckedItems) picked.Add((string)item);
				return string.Join(", ", picked.ToArray());
			}
		}
	}
}
