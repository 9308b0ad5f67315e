/*
 * Maps a bolt-spacing check onto input rows built on the generic SteelInputPanel base. The
 * constructor creates the combos and number boxes. The overrides take the Module202 out of its
 * calculation, copy values between boxes and module in both directions, run the module's check,
 * and list the inputs in the report through SteelPanelReport, with the module's Res as the result
 * set.
 */
using System;
using DevExpress.XtraEditors;

namespace ConcreteDesign
{
	/// <summary>
	/// Input panel of Module202, bolt spacing (EN 1993-1-8 Table 3.3): bolt, grade, plate thickness and the edge and pitch distances.
	/// </summary>
	public class Module202Panel : SteelInputPanel<GalveZo.Berekening_Module202, GalveZo.Module202>
	{
		ComboBoxEdit steelGradeCombo, boltGradeCombo, boltSizeCombo, shearPlaneCombo, placementCombo;
		TextEdit thicknessEdit, edge1Edit, pitch1Edit, edge2Edit, pitch2Edit;

		public Module202Panel()
		{
			steelGradeCombo = Row("fy", Combo("S235", "S275", "S355", "S420", "S460"));
			boltGradeCombo = Row("fub", Combo("4.6", "5.6", "8.8", "10.9"));
			boltSizeCombo = Row("d", Combo("M12", "M16", "M20", "M22", "M24", "M27", "M30"));
			// Built from the enum type; LoadFromModule and SaveToModule treat combo position i as
			// enum value i.
			shearPlaneCombo = Row("n", Choice(typeof(CalcEngine.ShearPlaneKind)));
			placementCombo = Row("e, p", Choice(typeof(CalcEngine.BoltPlacementKind)));
			thicknessEdit = Number("t [mm]");
			edge1Edit = Number("e1 [mm]");
			pitch1Edit = Number("p1 [mm]");
			edge2Edit = Number("e2 [mm]");
			pitch2Edit = Number("p2 [mm]");
		}

		protected override GalveZo.Module202 ModuleOf(GalveZo.Berekening_Module202 calculation) { return calculation.module; }

		protected override ResultSet Results { get { return Module.Res; } }

		protected override void LoadFromModule()
		{
			steelGradeCombo.Text = Module.m_staalkwaliteit;
			boltGradeCombo.Text = Module.m_boutkwaliteit;
			boltSizeCombo.Text = Module.m_bout;
			// Enum values become combo indices here and are cast back in SaveToModule.
			shearPlaneCombo.SelectedIndex = (int)Module.ShearPlane;
			placementCombo.SelectedIndex = (int)Module.m_plaatsbout;
			SteelPanelReport.ShowValue(thicknessEdit, Module.Thickness);
			SteelPanelReport.ShowValue(edge1Edit, Module.Edge1Distance);
			SteelPanelReport.ShowValue(pitch1Edit, Module.Pitch1Distance);
			SteelPanelReport.ShowValue(edge2Edit, Module.Edge2Distance);
			SteelPanelReport.ShowValue(pitch2Edit, Module.Pitch2Distance);
		}

		protected override void SaveToModule()
		{
			Module.m_staalkwaliteit = steelGradeCombo.Text;
			Module.m_boutkwaliteit = boltGradeCombo.Text;
			Module.m_bout = boltSizeCombo.Text;
			Module.ShearPlane = (CalcEngine.ShearPlaneKind)shearPlaneCombo.SelectedIndex;
			Module.m_plaatsbout = (CalcEngine.BoltPlacementKind)placementCombo.SelectedIndex;
			// Distances are stored as whole millimetres. Math.Round uses banker's rounding, so
			// 12.5 becomes 12 and 13.5 becomes 14.
			Module.Thickness = (int)Math.Round(SteelPanelReport.ReadValue(thicknessEdit, Module.Thickness));
			Module.Edge1Distance = (int)Math.Round(SteelPanelReport.ReadValue(edge1Edit, Module.Edge1Distance));
			Module.Pitch1Distance = (int)Math.Round(SteelPanelReport.ReadValue(pitch1Edit, Module.Pitch1Distance));
			Module.Edge2Distance = (int)Math.Round(SteelPanelReport.ReadValue(edge2Edit, Module.Edge2Distance));
			Module.Pitch2Distance = (int)Math.Round(SteelPanelReport.ReadValue(pitch2Edit, Module.Pitch2Distance));
		}

		protected override void Calculate()
		{
			// The check receives the current state of the main form's OptionCheckItem, so toggling
			// it affects the next calculation.
			Module.RunCheck(AppConstants.MainForm.OptionCheckItem.Checked);
		}

		protected override void WriteInputs()
		{
			// Report labels repeat the row captions without units; the units are passed separately
			// for the thickness and distances.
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
		}
	}
}
