/*
 * Maps a bracing-member-on-gusset-plate calculation onto input rows built on the generic
 * SteelInputPanel base. The constructor creates combos, number boxes and check boxes. The
 * overrides take the Module207 out of its calculation and copy every value between boxes and
 * module in both directions. They also save the edited profile through the main form, run the
 * module's Calculate, and list all inputs in the report through SteelPanelReport, with the
 * module's Res as the result set.
 */
using System;
using DevExpress.XtraEditors;

namespace ConcreteDesign
{
	/// <summary>
	/// Input panel of Module207, bracing member on a gusset plate (EN 1993-1-8): profile, bolts, spacings, plate, welds and the design force.
	/// </summary>
	public class Module207Panel : SteelInputPanel<GalveZo.Berekening_Module207, GalveZo.Module207>
	{
		ComboBoxEdit connectionTypeCombo, steelGradeCombo, boltSizeCombo, boltGradeCombo;
		TextEdit profileEdit, boltCountEdit, edge1Edit, pitchEdit, gaugeEdit, gauge1Edit, edge2Edit, pitch2Edit, forceEdit;
		TextEdit plateLengthEdit, plateHeightEdit, plateThicknessEdit, weldEdit, obliqueEdit, angleEdit;
		CheckEdit doubleCheck, weldCheck, deformationCheck;

		public Module207Panel()
		{
			// Connection types come from the ConnectionType enum; LoadFromModule and SaveToModule
			// match them by combo position.
			connectionTypeCombo = Row("", Choice(typeof(ConnectionType)));
			// The profile row caption comes from the translator, and WriteInputs uses the same
			// text, so screen and report agree.
			profileEdit = Number(AppConstants.MainForm.translator.GetText(58));
			steelGradeCombo = Row("fy", Combo("S 235", "S 275", "S 355", "S 420", "S 460"));
			doubleCheck = Check("2x");
			boltCountEdit = Number("n");
			boltSizeCombo = Row("d", Combo("M 12", "M 16", "M 20", "M 22", "M 24", "M 27", "M 30"));
			boltGradeCombo = Row("fub", Combo("4.6", "5.6", "8.8", "10.9"));
			edge1Edit = Number("e1 [mm]");
			pitchEdit = Number("p1 [mm]");
			gaugeEdit = Number("w [mm]");
			gauge1Edit = Number("w1 [mm]");
			edge2Edit = Number("e2 [mm]");
			pitch2Edit = Number("p2 [mm]");
			forceEdit = Number("FEd [kN]");
			plateLengthEdit = Number("l [mm]");
			plateHeightEdit = Number("h [mm]");
			plateThicknessEdit = Number("t [mm]");
			weldEdit = Number("a [mm]");
			weldCheck = Check("a");
			deformationCheck = Check("");
			obliqueEdit = Number("e [mm]");
			angleEdit = Number("α [°]");
		}

		protected override GalveZo.Module207 ModuleOf(GalveZo.Berekening_Module207 calculation) { return calculation.module; }

		protected override ResultSet Results { get { return Module.Res; } }

		protected override void LoadFromModule()
		{
			connectionTypeCombo.SelectedIndex = (int)Module.m_type_verbinding;
			// Only the profile's description is shown; the profile object itself stays in the
			// module.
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
		}

		protected override void SaveToModule()
		{
			Module.m_type_verbinding = (ConnectionType)connectionTypeCombo.SelectedIndex;
			// The description is written into the existing profile object before the main form
			// saves that profile, so SaveProfile sees the new text.
			Module.m_prof.Description = profileEdit.Text;
			AppConstants.MainForm.SaveProfile(Module.m_prof);
			Module.m_staalkwaliteit = steelGradeCombo.Text;
			Module.m_bDubbel = doubleCheck.Checked;
			// The bolt count is the only value rounded: 3.5 becomes 4 and 2.5 becomes 2 under
			// banker's rounding. Distances, force, plate sizes, weld and angle are stored as read.
			Module.m_nbout = (int)Math.Round(SteelPanelReport.ReadValue(boltCountEdit, Module.m_nbout));
			Module.m_bout = boltSizeCombo.Text;
			Module.m_boutkwaliteit = boltGradeCombo.Text;
			// ReadValue receives each field's current module value together with its box.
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
		}

		protected override void Calculate()
		{
			// Unlike the bolt-spacing panel, this calculation takes no option from the main form.
			Module.Calculate();
		}

		protected override void WriteInputs()
		{
			// The connection type and the last flag are written with empty labels, as their rows
			// have empty captions.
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
			// Two inputs share the label "a": the weld size in mm above and the m_blasberekening
			// flag here.
			SteelPanelReport.WriteInput("a", Module.m_blasberekening, "");
			SteelPanelReport.WriteInput("", Module.m_bvervormingscapaciteit, "");
			SteelPanelReport.WriteInput("e", Module.m_eschuin, "mm");
			// The angle is written with a degree sign as its unit, matching its row caption.
			SteelPanelReport.WriteInput("α", Module.m_alpha, "°");
		}
	}
}
