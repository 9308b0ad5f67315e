using System.Windows.Forms;
using GalveZo;

namespace ConcreteDesign
{
	/// <summary>
	/// Shows the checks of an RC column (Module104) after its section was changed: each check with
	/// its unity value, calculated when opened; OK keeps the change.
	/// </summary>
	public class ResultsForm : Form
	{
		readonly ListBox checks;

		public ResultsForm(MainForm owner, Module104 module)
		{
			DialogRows.Begin(this);
			checks = DialogRows.Add(this, "", new ListBox { Width = 360, Height = 200 });
			DialogRows.End(this);
			Module = module;
			Shown += (s, e) => FillList();
		}

		public Module104 Module { get; }

		void FillList()
		{
			checks.Items.Clear();
			Module.Calculate(false);
			foreach (NamedValue check in Module.Res.Results)
				checks.Items.Add(string.Format("{0}\t{1:0.00}", check.Name, check.Value));
		}
	}
}
