using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ConcreteDesign
{
	/// <summary>
	/// Input panel of Module207, bracing member on a gusset plate (EN 1993-1-8): profile, bolts, spacings, plate, welds and the design force.
	/// </summary>
	public partial class Module207Panel : XtraUserControl
	{
		public GalveZo.Module207 Module;
		/// <summary>True while LoadFromModule fills the editors, so that is not taken as a user edit.</summary>
		bool loading;

		/// <summary>Set by MainForm when it shows this panel (MainForm.7).</summary>
		public bool KeepTooltipItems;

		public Module207Panel()
		{
			InitializeComponent();
			profileEditLabel.Text = AppConstants.MainForm.translator.GetText(58);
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
		public void Render(GalveZo.Berekening_Module207 calculation)
		{
			WriteReport(calculation);
		}

		public void Print(GalveZo.Berekening_Module207 calculation)
		{
			WriteReport(calculation);
		}

		public void PrintForm()
		{
			WriteReport(AppConstants.MainForm.ProjectTree.FocusedNode.Tag as GalveZo.Berekening_Module207);
		}

		void LoadFromModule()
		{
			var calculation = AppConstants.MainForm.ProjectTree.FocusedNode.Tag as GalveZo.Berekening_Module207;
			if (calculation == null) return;
			Module = calculation.module;
			loading = true;
			DescriptionEdit.Text = calculation.omschrijving;
			connectionTypeCombo.SelectedIndex = (int)Module.m_type_verbinding;
			profileEdit.Text = Module.m_prof.Description;
			steelGradeCombo.Text = Module.m_staalkwaliteit;
			doubleCheck.Checked = Module.m_bDubbel;
			SteelPanelReport.ShowValue(boltCountEdit, Module.m_nbout);
			boltSizeCombo.Text = Module.m_bout;
			boltGradeCombo.Text = Module.m_boutkwaliteit;
			SteelPanelReport.ShowValue(edge1Edit, Module.m_e1);
			SteelPanelReport.ShowValue(pitchEdit, Module.m_p);
			SteelPanelReport.ShowValue(gaugeEdit, Module.m_w);
			SteelPanelReport.ShowValue(gauge1Edit, Module.m_w1);
			SteelPanelReport.ShowValue(edge2Edit, Module.m_e2);
			SteelPanelReport.ShowValue(pitch2Edit, Module.m_p2);
			SteelPanelReport.ShowValue(forceEdit, Module.m_FEd);
			SteelPanelReport.ShowValue(plateLengthEdit, Module.m_lschetspl);
			SteelPanelReport.ShowValue(plateHeightEdit, Module.m_hschetspl);
			SteelPanelReport.ShowValue(plateThicknessEdit, Module.m_tschetspl);
			SteelPanelReport.ShowValue(weldEdit, Module.m_a);
			weldCheck.Checked = Module.m_blasberekening;
			deformationCheck.Checked = Module.m_bvervormingscapaciteit;
			SteelPanelReport.ShowValue(obliqueEdit, Module.m_eschuin);
			SteelPanelReport.ShowValue(angleEdit, Module.m_alpha);
			loading = false;
		}

		void SaveToModule()
		{
			var calculation = AppConstants.MainForm.ProjectTree.FocusedNode.Tag as GalveZo.Berekening_Module207;
			if (calculation == null) return;
			Module = calculation.module;
			Module.m_type_verbinding = (ConnectionType)connectionTypeCombo.SelectedIndex;
			Module.m_prof.Description = profileEdit.Text;
			AppConstants.MainForm.SaveProfile(Module.m_prof);
			Module.m_staalkwaliteit = steelGradeCombo.Text;
			Module.m_bDubbel = doubleCheck.Checked;
			Module.m_nbout = (int)Math.Round(SteelPanelReport.ReadValue(boltCountEdit, Module.m_nbout));
			Module.m_bout = boltSizeCombo.Text;
			Module.m_boutkwaliteit = boltGradeCombo.Text;
			Module.m_e1 = SteelPanelReport.ReadValue(edge1Edit, Module.m_e1);
			Module.m_p = SteelPanelReport.ReadValue(pitchEdit, Module.m_p);
			Module.m_w = SteelPanelReport.ReadValue(gaugeEdit, Module.m_w);
			Module.m_w1 = SteelPanelReport.ReadValue(gauge1Edit, Module.m_w1);
			Module.m_e2 = SteelPanelReport.ReadValue(edge2Edit, Module.m_e2);
			Module.m_p2 = SteelPanelReport.ReadValue(pitch2Edit, Module.m_p2);
			Module.m_FEd = SteelPanelReport.ReadValue(forceEdit, Module.m_FEd);
			Module.m_lschetspl = SteelPanelReport.ReadValue(plateLengthEdit, Module.m_lschetspl);
			Module.m_hschetspl = SteelPanelReport.ReadValue(plateHeightEdit, Module.m_hschetspl);
			Module.m_tschetspl = SteelPanelReport.ReadValue(plateThicknessEdit, Module.m_tschetspl);
			Module.m_a = SteelPanelReport.ReadValue(weldEdit, Module.m_a);
			Module.m_blasberekening = weldCheck.Checked;
			Module.m_bvervormingscapaciteit = deformationCheck.Checked;
			Module.m_eschuin = SteelPanelReport.ReadValue(obliqueEdit, Module.m_eschuin);
			Module.m_alpha = SteelPanelReport.ReadValue(angleEdit, Module.m_alpha);
			Calculate();
		}

		/// <summary>The module's own calculation.</summary>
		void Calculate()
		{
			Module.Calculate();
		}

		void WriteReport(GalveZo.Berekening_Module207 calculation)
		{
			if (calculation == null) return;
			Module = calculation.module;
			Calculate();
			SteelPanelReport.WriteHeading(calculation);
			SteelPanelReport.WriteInput("", Module.m_type_verbinding, "");
			SteelPanelReport.WriteInput(AppConstants.MainForm.translator.GetText(58), Module.m_prof.Description, "");
			SteelPanelReport.WriteInput("fy", Module.m_staalkwaliteit, "");
			SteelPanelReport.WriteInput("2x", Module.m_bDubbel, "");
			SteelPanelReport.WriteInput("n", Module.m_nbout, "");
			SteelPanelReport.WriteInput("d", Module.m_bout, "");
			SteelPanelReport.WriteInput("fub", Module.m_boutkwaliteit, "");
			SteelPanelReport.WriteInput("e1", Module.m_e1, "mm");
			SteelPanelReport.WriteInput("p1", Module.m_p, "mm");
			SteelPanelReport.WriteInput("w", Module.m_w, "mm");
			SteelPanelReport.WriteInput("w1", Module.m_w1, "mm");
			SteelPanelReport.WriteInput("e2", Module.m_e2, "mm");
			SteelPanelReport.WriteInput("p2", Module.m_p2, "mm");
			SteelPanelReport.WriteInput("FEd", Module.m_FEd, "kN");
			SteelPanelReport.WriteInput("l", Module.m_lschetspl, "mm");
			SteelPanelReport.WriteInput("h", Module.m_hschetspl, "mm");
			SteelPanelReport.WriteInput("t", Module.m_tschetspl, "mm");
			SteelPanelReport.WriteInput("a", Module.m_a, "mm");
			SteelPanelReport.WriteInput("a", Module.m_blasberekening, "");
			SteelPanelReport.WriteInput("", Module.m_bvervormingscapaciteit, "");
			SteelPanelReport.WriteInput("e", Module.m_eschuin, "mm");
			SteelPanelReport.WriteInput("α", Module.m_alpha, "°");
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
