using System;
using System.Windows.Forms;

namespace ConcreteDesign
{
	/// <summary>
	/// Input of one beam load of the 2-D frame: beam, load case, kind, values at start and end,
	/// distance from the beam start, length, angle, depth and its reference. After OK,
	/// BeamLength holds the length of the chosen beam.
	/// </summary>
	public class BeamLoadDialog : Form
	{
		readonly MainForm owner;
		readonly ComboBox beam;
		readonly ComboBox kind;
		readonly NumericUpDown load1;
		readonly NumericUpDown load2;
		readonly NumericUpDown distance;
		readonly NumericUpDown length;
		readonly CheckBox customLength;
		readonly NumericUpDown angle;
		readonly NumericUpDown depth;
		readonly ComboBox depthReference;

		/// <summary>The load case the load goes to.</summary>
		public readonly ComboBox CaseCombo;

		/// <summary>Set while an existing load is edited.</summary>
		public bool EditMode;

		/// <summary>Length of the chosen beam, set when the dialog closes with OK.</summary>
		public double BeamLength;

		public BeamLoadDialog(MainForm owner)
		{
			this.owner = owner;
			DialogRows.Begin(this);
			beam = DialogRows.Add(this, "#", new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList });
			CaseCombo = DialogRows.Add(this, "LC", new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList });
			kind = DialogRows.Add(this, "", new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList });
			load1 = DialogRows.Number(this, "F1");
			load2 = DialogRows.Number(this, "F2");
			distance = DialogRows.Number(this, "a");
			length = DialogRows.Number(this, "L");
			customLength = DialogRows.Add(this, "", new CheckBox { Text = "L" });
			angle = DialogRows.Number(this, "\u03b1 [\u00b0]");
			depth = DialogRows.Number(this, "z");
			depthReference = DialogRows.Add(this, "", new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList });
			DialogRows.End(this);
			StartPosition = FormStartPosition.CenterParent;
			foreach (object value in Enum.GetValues(typeof(LoadKind2))) kind.Items.Add(value);
			foreach (object value in Enum.GetValues(typeof(LoadDirection))) depthReference.Items.Add(value);
		}

		/// <summary>Fills the beam and case lists from the frame; keeps the choices set before.</summary>
		protected override void OnLoad(EventArgs e)
		{
			// Clearing the items resets the selection, so indices set before the dialog loaded are
			// read first and set again once the lists are filled.
			int beamIndex = BeamIndex, caseIndex = CaseIndex;
			beam.Items.Clear();
			for (int i = 0; i < owner.Frame.IBeam.Count; i++) beam.Items.Add(owner.Frame.IBeam[i].m_nr);
			CaseCombo.Items.Clear();
			// Load cases are listed by number from 1, so list index i is case i + 1.
			for (int i = 0; i < owner.Frame.ICase.Count; i++) CaseCombo.Items.Add(i + 1);
			BeamIndex = beamIndex;
			CaseIndex = caseIndex;
			base.OnLoad(e);
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			// BeamLength is updated only on OK with a beam chosen. Otherwise it keeps its previous
			// value.
			if (DialogResult == DialogResult.OK && BeamIndex >= 0)
			{
				// Beams name their end nodes by number. If either node is not found, BeamLength is
				// left unchanged.
				int n1 = owner.FindNodeIndex(owner.Frame.IBeam[BeamIndex].m_from), n2 = owner.FindNodeIndex(owner.Frame.IBeam[BeamIndex].m_to);
				if (n1 != -1 && n2 != -1)
				{
					double dx = owner.Frame.INodes[n2].m_x - owner.Frame.INodes[n1].m_x, dz = owner.Frame.INodes[n2].m_z - owner.Frame.INodes[n1].m_z;
					// Straight-line distance in the x-z plane; dx 3 and dz 4 give 5.
					BeamLength = Math.Sqrt(dx * dx + dz * dz);
				}
			}
			base.OnFormClosing(e);
		}

		int selectedBeam = -1;
		int selectedCase = -1;

		public int BeamIndex
		{
			// Before the lists are filled, the stored index is returned, so callers can set it
			// before showing the dialog.
			get { return beam.Items.Count > 0 ? beam.SelectedIndex : selectedBeam; }
			// An index beyond the current items is only stored and is applied once OnLoad fills
			// the list.
			set { selectedBeam = value; if (value < beam.Items.Count) beam.SelectedIndex = value; }
		}

		public int CaseIndex
		{
			get { return CaseCombo.Items.Count > 0 ? CaseCombo.SelectedIndex : selectedCase; }
			set { selectedCase = value; if (value < CaseCombo.Items.Count) CaseCombo.SelectedIndex = value; }
		}

		public void SetLoadKind(LoadKind2 value) { kind.SelectedItem = value; }

		public LoadKind2 LoadKind { get { return (LoadKind2)kind.SelectedItem; } }

		public double Load1 { get { return DialogRows.Get(load1); } set { DialogRows.Set(load1, value); } }

		public double Load2 { get { return DialogRows.Get(load2); } set { DialogRows.Set(load2, value); } }

		public double Distance { get { return DialogRows.Get(distance); } set { DialogRows.Set(distance, value); } }

		public double Length { get { return DialogRows.Get(length); } set { DialogRows.Set(length, value); } }

		public bool CustomLength { get { return customLength.Checked; } set { customLength.Checked = value; } }

		public double Angle { get { return DialogRows.Get(angle); } set { DialogRows.Set(angle, value); } }

		public double Depth { get { return DialogRows.Get(depth); } set { DialogRows.Set(depth, value); } }

		public LoadDirection DepthReference
		{
			get { return (LoadDirection)depthReference.SelectedItem; }
			set { depthReference.SelectedItem = value; }
		}
	}
}
