using System.Collections.Generic;
using System.Windows.Forms;

namespace ConcreteDesign
{
	/// <summary>
	/// Picks a profile name: typed, or chosen from the sizes of the profile groups in GroupIds
	/// (FillList), read from the window's section catalogue.
	/// </summary>
	public class ItemEditorForm : Form
	{
		readonly MainForm owner;
		readonly TextBox name;
		readonly ListBox list;

		/// <summary>Numbers of the profile groups FillList lists.</summary>
		public List<int> GroupIds = new List<int>();

		public ItemEditorForm(MainForm owner, MaterialType tab)
		{
			this.owner = owner;
			DialogRows.Begin(this);
			name = DialogRows.Add(this, "", new TextBox());
			list = DialogRows.Add(this, "", new ListBox { Height = 260 });
			ClientSize = new System.Drawing.Size(ClientSize.Width, list.Bottom + 4);
			DialogRows.End(this);
			list.SelectedIndexChanged += (s, e) => { if (list.SelectedItem != null) name.Text = (string)list.SelectedItem; };
			list.DoubleClick += (s, e) => { if (list.SelectedItem != null) DialogResult = DialogResult.OK; };
		}

		public List<int> SelectedItems { get { return GroupIds; } set { GroupIds = value ?? new List<int>(); } }
		public void RefreshSelection() { FillList(); }

		public string SelectedName
		{
			get { return name.Text; }
			set { name.Text = value; }
		}

		/// <summary>Lists the profile sizes of every group in GroupIds.</summary>
		public void FillList()
		{
			list.Items.Clear();
			SectionCatalog catalog = owner.Profiles;
			if (catalog == null) return;
			foreach (int group in GroupIds)
				if (catalog.LoadGroupProfiles(group))
					foreach (UtlLibrary.Profdata profile in catalog.Profiles)
						list.Items.Add(profile.desc);
		}
	}
}
