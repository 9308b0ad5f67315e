using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ConcreteDesign
{
	/// <summary>
	/// Input panel of Module202, bolt spacing (EN 1993-1-8 Table 3.3): bolt, grade, plate thickness and the edge and pitch distances.
	/// </summary>
	public partial class Module202Panel : XtraUserControl
	{
		public GalveZo.Module202 Module;
		/// <summary>True while LoadFromModule fills the editors, so that is not taken as a user edit.</summary>
		bool loading;

		public Module202Panel()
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
		public void Render(GalveZo.Berekening_Module202 calculation)
		{
			WriteReport(calculation);
		}

		public void Print(GalveZo.Berekening_Module202 calculation)
		{
			WriteReport(calculation);
		}

		public void PrintForm()
		{
			WriteReport(AppConstants.MainForm.ProjectTree.FocusedNode.Tag as GalveZo.Berekening_Module202);
		}

		void LoadFromModule()
		{
			var calculation = AppConstants.MainForm.ProjectTree.FocusedNode.Tag as GalveZo.Berekening_Module202;
			if (calculation == null) return;
			Module = calculation.module;
			loading = true;
			DescriptionEdit.Text = calculation.omschrijving;
			steelGradeCombo.Text = Module.m_staalkwaliteit;
			boltGradeCombo.Text = Module.m_boutkwaliteit;
			boltSizeCombo.Text = Module.m_bout;
			shearPlaneCombo.SelectedIndex = (int)Module.ShearPlane;
			placementCombo.SelectedIndex = (int)Module.m_plaatsbout;
			SteelPanelReport.ShowValue(thicknessEdit, Module.Thickness);
			SteelPanelReport.ShowValue(edge1Edit, Module.Edge1Distance);
			SteelPanelReport.ShowValue(pitch1Edit, Module.Pitch1Distance);
			SteelPanelReport.ShowValue(edge2Edit, Module.Edge2Distance);
			SteelPanelReport.ShowValue(pitch2Edit, Module.Pitch2Distance);
			loading = false;
		}

		void SaveToModule()
		{
			var calculation = AppConstants.MainForm.ProjectTree.FocusedNode.Tag as GalveZo.Berekening_Module202;
			if (calculation == null) return;
			Module = calculation.module;
			Module.m_staalkwaliteit = steelGradeCombo.Text;
			Module.m_boutkwaliteit = boltGradeCombo.Text;
			Module.m_bout = boltSizeCombo.Text;
			Module.ShearPlane = (CalcEngine.ShearPlaneKind)shearPlaneCombo.SelectedIndex;
			Module.m_plaatsbout = (CalcEngine.BoltPlacementKind)placementCombo.SelectedIndex;
			Module.Thickness = (int)Math.Round(SteelPanelReport.ReadValue(thicknessEdit, Module.Thickness));
			Module.Edge1Distance = (int)Math.Round(SteelPanelReport.ReadValue(edge1Edit, Module.Edge1Distance));
			Module.Pitch1Distance = (int)Math.Round(SteelPanelReport.ReadValue(pitch1Edit, Module.Pitch1Distance));
			Module.Edge2Distance = (int)Math.Round(SteelPanelReport.ReadValue(edge2Edit, Module.Edge2Distance));
			Module.Pitch2Distance = (int)Math.Round(SteelPanelReport.ReadValue(pitch2Edit, Module.Pitch2Distance));
			Calculate();
		}

		/// <summary>The module's own calculation.</summary>
		void Calculate()
		{
			Module.RunCheck(AppConstants.MainForm.OptionCheckItem.Checked);
		}

		void WriteReport(GalveZo.Berekening_Module202 calculation)
		{
			if (calculation == null) return;
			Module = calculation.module;
			Calculate();
			SteelPanelReport.WriteHeading(calculation);
			SteelPanelReport.WriteInput("fy", Module.m_staalkwaliteit, "");
			SteelPanelReport.WriteInput("fub", Module.m_boutkwaliteit, "");
			SteelPanelReport.WriteInput("d", Module.m_bout, "");
			SteelPanelReport.WriteInput("n", Module.ShearPlane, "");
			SteelPanelReport.WriteInput("e, p", Module.m_plaatsbout, "");
			SteelPanelReport.WriteInput("t", Module.Thickness, "mm");
			SteelPanelReport.WriteInput("e1", Module.Edge1Distance, "mm");
			SteelPanelReport.WriteInput("p1", Module.Pitch1Distance, "mm");
			SteelPanelReport.WriteInput("e2", Module.Edge2Distance, "mm");
			SteelPanelReport.WriteInput("p2", Module.Pitch2Distance, "mm");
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
