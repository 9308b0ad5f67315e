using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ConcreteDesign
{
	/// <summary>
	/// Input panel of Module209, pin connection (EN 1993-1-8 3.13): pin and hole, plate and spacer dimensions and the design and service shear forces.
	/// </summary>
	public partial class Module209Panel : XtraUserControl
	{
		public GalveZo.Module209 Module;
		/// <summary>True while LoadFromModule fills the editors, so that is not taken as a user edit.</summary>
		bool loading;

		/// <summary>Set by MainForm when it shows this panel (MainForm.7).</summary>
		public bool KeepTooltipItems;

		public Module209Panel()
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
		public void Render(GalveZo.Berekening_Module209 calculation)
		{
			WriteReport(calculation);
		}

		public void Print(GalveZo.Berekening_Module209 calculation)
		{
			WriteReport(calculation);
		}

		public void PrintForm()
		{
			WriteReport(AppConstants.MainForm.ProjectTree.FocusedNode.Tag as GalveZo.Berekening_Module209);
		}

		void LoadFromModule()
		{
			var calculation = AppConstants.MainForm.ProjectTree.FocusedNode.Tag as GalveZo.Berekening_Module209;
			if (calculation == null) return;
			Module = calculation.module;
			loading = true;
			DescriptionEdit.Text = calculation.omschrijving;
			steelGradeCombo.Text = Module.m_staalkwaliteit;
			pinGradeCombo.Text = Module.m_boutkwaliteit;
			SteelPanelReport.ShowValue(pinDiameterEdit, Module.m_dbout);
			SteelPanelReport.ShowValue(holeDiameterEdit, Module.m_dgat);
			SteelPanelReport.ShowValue(pitchEdit, Module.Pitch);
			SteelPanelReport.ShowValue(edgeEdit, Module.EdgeDistance);
			SteelPanelReport.ShowValue(plateThicknessEdit, Module.PlateThickness);
			SteelPanelReport.ShowValue(bearingWidthEdit, Module.BearingWidth);
			SteelPanelReport.ShowValue(washerEdit, Module.WasherThickness);
			SteelPanelReport.ShowValue(forceEdit, Module.DesignShearForce);
			SteelPanelReport.ShowValue(serviceForceEdit, Module.ServiceShearForce);
			replaceableCheck.Checked = Module.m_bvervangbaar;
			loading = false;
		}

		void SaveToModule()
		{
			var calculation = AppConstants.MainForm.ProjectTree.FocusedNode.Tag as GalveZo.Berekening_Module209;
			if (calculation == null) return;
			Module = calculation.module;
			Module.m_staalkwaliteit = steelGradeCombo.Text;
			Module.m_boutkwaliteit = pinGradeCombo.Text;
			Module.m_dbout = SteelPanelReport.ReadValue(pinDiameterEdit, Module.m_dbout);
			Module.m_dgat = SteelPanelReport.ReadValue(holeDiameterEdit, Module.m_dgat);
			Module.Pitch = SteelPanelReport.ReadValue(pitchEdit, Module.Pitch);
			Module.EdgeDistance = SteelPanelReport.ReadValue(edgeEdit, Module.EdgeDistance);
			Module.PlateThickness = SteelPanelReport.ReadValue(plateThicknessEdit, Module.PlateThickness);
			Module.BearingWidth = SteelPanelReport.ReadValue(bearingWidthEdit, Module.BearingWidth);
			Module.WasherThickness = SteelPanelReport.ReadValue(washerEdit, Module.WasherThickness);
			Module.DesignShearForce = SteelPanelReport.ReadValue(forceEdit, Module.DesignShearForce);
			Module.ServiceShearForce = SteelPanelReport.ReadValue(serviceForceEdit, Module.ServiceShearForce);
			Module.m_bvervangbaar = replaceableCheck.Checked;
			Calculate();
		}

		/// <summary>The module's own calculation.</summary>
		void Calculate()
		{
			Module.RunCheck();
		}

		void WriteReport(GalveZo.Berekening_Module209 calculation)
		{
			if (calculation == null) return;
			Module = calculation.module;
			Calculate();
			SteelPanelReport.WriteHeading(calculation);
			SteelPanelReport.WriteInput("fy", Module.m_staalkwaliteit, "");
			SteelPanelReport.WriteInput("fup", Module.m_boutkwaliteit, "");
			SteelPanelReport.WriteInput("d", Module.m_dbout, "mm");
			SteelPanelReport.WriteInput("d0", Module.m_dgat, "mm");
			SteelPanelReport.WriteInput("a", Module.Pitch, "mm");
			SteelPanelReport.WriteInput("c", Module.EdgeDistance, "mm");
			SteelPanelReport.WriteInput("t", Module.PlateThickness, "mm");
			SteelPanelReport.WriteInput("a1", Module.BearingWidth, "mm");
			SteelPanelReport.WriteInput("c1", Module.WasherThickness, "mm");
			SteelPanelReport.WriteInput("FEd", Module.DesignShearForce, "kN");
			SteelPanelReport.WriteInput("FEd,ser", Module.ServiceShearForce, "kN");
			SteelPanelReport.WriteInput("", Module.m_bvervangbaar, "");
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
