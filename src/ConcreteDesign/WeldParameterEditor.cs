using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ConcreteDesign
{
	/// <summary>
	/// Input panel of Module201, fillet weld (EN 1993-1-8 4.5): weld length, width, throat thickness, long-joint kind and the six design forces.
	/// </summary>
	public partial class WeldParameterEditor : XtraUserControl
	{
		public GalveZo.Module201 Module;
		/// <summary>True while LoadFromModule fills the editors, so that is not taken as a user edit.</summary>
		bool loading;

		public WeldParameterEditor()
		{
			InitializeComponent();
		}

		/// <summary>True stores the editors into the module and recalculates; false fills the editors from the module.</summary>
		public void SetEditMode(bool store)
		{
			if (store) SaveToModule();
			else LoadFromModule();
		}

		public void RefreshView()
		{
			Invalidate(true);
		}

		/// <summary>Live preview: the module's report into MainForm.Builder.</summary>
		public void Render(GalveZo.Berekening_Module201 calculation)
		{
			WriteReport(calculation);
		}

		public void Print(GalveZo.Berekening_Module201 calculation)
		{
			WriteReport(calculation);
		}

		public void PrintForm()
		{
			WriteReport(AppConstants.MainForm.ProjectTree.FocusedNode.Tag as GalveZo.Berekening_Module201);
		}

		void LoadFromModule()
		{
			var calculation = AppConstants.MainForm.ProjectTree.FocusedNode.Tag as GalveZo.Berekening_Module201;
			if (calculation == null) return;
			Module = calculation.module;
			loading = true;
			DescriptionEdit.Text = calculation.omschrijving;
			steelGradeCombo.Text = Module.m_staalkwaliteit;
			SteelPanelReport.ShowValue(lengthEdit, Module.Length);
			SteelPanelReport.ShowValue(widthEdit, Module.Width);
			SteelPanelReport.ShowValue(throatEdit, Module.MinDivisions);
			jointLengthCombo.SelectedIndex = (int)Module.m_lange_verbinding;
			SteelPanelReport.ShowValue(forceXEdit, Module.DesignForceX);
			SteelPanelReport.ShowValue(forceYEdit, Module.DesignForceY);
			SteelPanelReport.ShowValue(forceZEdit, Module.DesignForceZ);
			SteelPanelReport.ShowValue(momentXEdit, Module.DesignMomentX);
			SteelPanelReport.ShowValue(momentYEdit, Module.DesignMomentY);
			SteelPanelReport.ShowValue(momentZEdit, Module.DesignMomentZ);
			loading = false;
		}

		void SaveToModule()
		{
			var calculation = AppConstants.MainForm.ProjectTree.FocusedNode.Tag as GalveZo.Berekening_Module201;
			if (calculation == null) return;
			Module = calculation.module;
			Module.m_staalkwaliteit = steelGradeCombo.Text;
			Module.Length = (int)Math.Round(SteelPanelReport.ReadValue(lengthEdit, Module.Length));
			Module.Width = (int)Math.Round(SteelPanelReport.ReadValue(widthEdit, Module.Width));
			Module.MinDivisions = (int)Math.Round(SteelPanelReport.ReadValue(throatEdit, Module.MinDivisions));
			Module.m_lange_verbinding = (ConnectionLength)jointLengthCombo.SelectedIndex;
			Module.DesignForceX = SteelPanelReport.ReadValue(forceXEdit, Module.DesignForceX);
			Module.DesignForceY = SteelPanelReport.ReadValue(forceYEdit, Module.DesignForceY);
			Module.DesignForceZ = SteelPanelReport.ReadValue(forceZEdit, Module.DesignForceZ);
			Module.DesignMomentX = SteelPanelReport.ReadValue(momentXEdit, Module.DesignMomentX);
			Module.DesignMomentY = SteelPanelReport.ReadValue(momentYEdit, Module.DesignMomentY);
			Module.DesignMomentZ = SteelPanelReport.ReadValue(momentZEdit, Module.DesignMomentZ);
			Calculate();
		}

		/// <summary>The module's own calculation. The quick run searches the throat thickness that passes (m_a_designed); the full run writes the results of the entered one.</summary>
		void Calculate()
		{
			Module.RunCalculation(true);
			Module.RunCalculation(false);
		}

		void WriteReport(GalveZo.Berekening_Module201 calculation)
		{
			if (calculation == null) return;
			Module = calculation.module;
			Calculate();
			SteelPanelReport.WriteHeading(calculation);
			SteelPanelReport.WriteInput("fy", Module.m_staalkwaliteit, "");
			SteelPanelReport.WriteInput("L", Module.Length, "mm");
			SteelPanelReport.WriteInput("b", Module.Width, "mm");
			SteelPanelReport.WriteInput("a", Module.MinDivisions, "mm");
			SteelPanelReport.WriteInput("k", Module.m_lange_verbinding, "");
			SteelPanelReport.WriteInput("Fx,Ed", Module.DesignForceX, "kN");
			SteelPanelReport.WriteInput("Fy,Ed", Module.DesignForceY, "kN");
			SteelPanelReport.WriteInput("Fz,Ed", Module.DesignForceZ, "kN");
			SteelPanelReport.WriteInput("Mx,Ed", Module.DesignMomentX, "kNm");
			SteelPanelReport.WriteInput("My,Ed", Module.DesignMomentY, "kNm");
			SteelPanelReport.WriteInput("Mz,Ed", Module.DesignMomentZ, "kNm");
			SteelPanelReport.WriteInput("a,designed", Module.m_a_designed, "mm");
			SteelPanelReport.WriteResults(Module.Res);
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
	}
}
