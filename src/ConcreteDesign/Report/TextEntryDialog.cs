using System.Windows.Forms;

namespace ConcreteDesign
{
	/// <summary>Edits one line of text; the text is read back after OK.</summary>
	public class TextEntryDialog : Form
	{
		readonly TextBox box;

		public TextEntryDialog(string text)
		{
			DialogRows.Begin(this);
			box = DialogRows.Add(this, "", new TextBox { Text = text });
			DialogRows.End(this);
		}

		public string ResultText { get { return box.Text; } }

		public string SelectedText { get { return ResultText; } }

		public string Value { get { return ResultText; } set { box.Text = value; } }
	}
}
