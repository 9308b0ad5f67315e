/*
 * A dialog for editing a multi-line note: one vertically scrolling text box, laid out by
 * DialogRows, with its text read and written through NoteText.
 */
using System.Windows.Forms;

namespace ConcreteDesign
{
	/// <summary>Edits a note (several lines of text).</summary>
	public class InputValidator : Form
	{
		readonly TextBox box;

		public InputValidator()
		{
			DialogRows.Begin(this);
			// AcceptsReturn makes Enter add a new line in the note instead of pressing the form's
			// accept button.
			box = DialogRows.Add(this, "", new TextBox { Multiline = true, Height = 120, ScrollBars = ScrollBars.Vertical, AcceptsReturn = true });
			ClientSize = new System.Drawing.Size(ClientSize.Width, box.Bottom + 4);
			DialogRows.End(this);
			StartPosition = FormStartPosition.CenterParent;
		}

		public string NoteText
		{
			get { return box.Text; }
			set { box.Text = value; }
		}
	}
}
