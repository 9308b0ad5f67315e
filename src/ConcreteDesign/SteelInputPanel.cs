using System;
using System.Drawing;
using DevExpress.XtraEditors;

namespace ConcreteDesign
{
	/// <summary>
	/// Base of the plain steel input panels (WeldParameterEditor, Module202Panel, Module207Panel,
	/// Module209Panel): the calls MainForm makes on a module panel, the edit handlers, and the
	/// layout of rows (a label and its editor) below the description.
	/// </summary>
	public abstract class SteelInputPanel<TCalculation, TModule> : XtraUserControl where TCalculation : GalveZo.Berekening
	{
		public TModule Module;
		/// <summary>True while LoadFromModule fills the editors, so that is not taken as a user edit.</summary>
		protected bool loading;

		/// <summary>Set by MainForm when it shows the 207 or 209 panel (MainForm.ModulePanels).</summary>
		public bool KeepTooltipItems;

		readonly TextEdit DescriptionEdit = new TextEdit();
		/// <summary>Top of the next row.</summary>
		int rowTop = 42;

		protected SteelInputPanel()
		{
			DescriptionEdit.Location = new Point(10, 10);
			DescriptionEdit.Size = new Size(250, 20);
			DescriptionEdit.EditValueChanged += DescriptionEdit_EditValueChanged;
			Controls.Add(DescriptionEdit);
			AutoScroll = true;
			Name = GetType().Name;
		}

		/// <summary>The module of the calculation.</summary>
		protected abstract TModule ModuleOf(TCalculation calculation);
		protected abstract ResultSet Results { get; }
		/// <summary>Fills the editors from Module.</summary>
		protected abstract void LoadFromModule();
		/// <summary>Stores the editors into Module.</summary>
		protected abstract void SaveToModule();
		/// <summary>The module's own calculation.</summary>
		protected abstract void Calculate();
		/// <summary>The input lines of the report.</summary>
		protected abstract void WriteInputs();

		/// <summary>True stores the editors into the module and recalculates; false fills the editors from the module.</summary>
		public void SetEditMode(bool store)
		{
			var calculation = AppConstants.MainForm.ProjectTree.FocusedNode.Tag as TCalculation;
			if (calculation == null) return;
			Module = ModuleOf(calculation);
			if (store)
			{
				SaveToModule();
				Calculate();
				return;
			}
			loading = true;
			DescriptionEdit.Text = calculation.omschrijving;
			LoadFromModule();
			loading = false;
		}

		public void RefreshView()
		{
			Invalidate(true);
		}

		/// <summary>Live preview: the module's report into MainForm.Builder.</summary>
		public void Render(TCalculation calculation)
		{
			WriteReport(calculation);
		}

		public void Print(TCalculation calculation)
		{
			WriteReport(calculation);
		}

		public void PrintForm()
		{
			WriteReport(AppConstants.MainForm.ProjectTree.FocusedNode.Tag as TCalculation);
		}

		void WriteReport(TCalculation calculation)
		{
			if (calculation == null) return;
			Module = ModuleOf(calculation);
			Calculate();
			SteelPanelReport.WriteHeading(calculation);
			WriteInputs();
			SteelPanelReport.WriteResults(Results);
		}

		void Input_Changed(object sender, EventArgs e)
		{
			if (!loading) AppConstants.MainForm.InputChanged();
		}

		void DescriptionEdit_EditValueChanged(object sender, EventArgs e)
		{
			AppConstants.MainForm.SetNodeText("", DescriptionEdit.Text);
			AppConstants.MainForm.detailsGroup.Text = DescriptionEdit.Text;
			if (!loading) AppConstants.MainForm.Modified = true;
		}

		/// <summary>The next row: the label at the left, the editor beside it; a change of the editor recalculates.</summary>
		protected T Row<T>(string label, T editor) where T : BaseEdit
		{
			Controls.Add(new LabelControl { Location = new Point(10, rowTop + 3), Text = label });
			editor.Location = new Point(130, rowTop);
			editor.Size = new Size(130, 20);
			editor.EditValueChanged += Input_Changed;
			Controls.Add(editor);
			NextRow();
			return editor;
		}

		/// <summary>A row with a number box.</summary>
		protected TextEdit Number(string label)
		{
			return Row(label, new TextEdit());
		}

		/// <summary>A row with a check box that carries its own text.</summary>
		protected CheckEdit Check(string text)
		{
			CheckEdit check = new CheckEdit { Location = new Point(10, rowTop), Size = new Size(250, 20), Text = text };
			check.CheckedChanged += Input_Changed;
			Controls.Add(check);
			NextRow();
			return check;
		}

		void NextRow()
		{
			rowTop += 26;
			Size = new Size(280, rowTop + 10);
		}

		/// <summary>A combo with these items; a value may also be typed.</summary>
		protected static ComboBoxEdit Combo(params object[] items)
		{
			ComboBoxEdit combo = new ComboBoxEdit();
			combo.Properties.Items.AddRange(items);
			return combo;
		}

		/// <summary>
		/// A combo of the values of an enum, chosen from the list only: item i names value i (an
		/// extra spelling of a value, as ConnectionType.CornerNut, is no item of its own).
		/// </summary>
		protected static ComboBoxEdit Choice(Type kind)
		{
			ComboBoxEdit combo = new ComboBoxEdit();
			for (int i = 0; Enum.IsDefined(kind, i); i++) combo.Properties.Items.Add(Enum.GetName(kind, i));
			combo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			return combo;
		}
	}
}
