/*
 * Maps the fillet-weld module's inputs onto editors and back, then runs and reports the module.
 * LoadFromModule copies the module's values into the editors, and SaveToModule copies them back.
 * Text that cannot be read keeps the module's previous value, so a bad entry never zeroes a field.
 * Calculate runs the module twice, and WriteInputs lists the stored values, plus the designed
 * throat, as report lines.
 */
using System;
using DevExpress.XtraEditors;

namespace ConcreteDesign
{
	/// <summary>
	/// Input panel of Module201, fillet weld (EN 1993-1-8 4.5): weld length, width, throat thickness, long-joint kind and the six design forces.
	/// </summary>
	public class WeldParameterEditor : SteelInputPanel<GalveZo.Berekening_Module201, GalveZo.Module201>
	{
		ComboBoxEdit steelGradeCombo, jointLengthCombo;
		TextEdit lengthEdit, widthEdit, throatEdit, forceXEdit, forceYEdit, forceZEdit, momentXEdit, momentYEdit, momentZEdit;

		public WeldParameterEditor()
		{
			// The chosen text is stored unchanged in m_staalkwaliteit and shown back through the
			// combo's Text.
			steelGradeCombo = Row("fy", Combo("S235", "S275", "S355", "S420", "S460"));
			lengthEdit = Number("L [mm]");
			widthEdit = Number("b [mm]");
			throatEdit = Number("a [mm]");
			// Load and save cast SelectedIndex to and from ConnectionLength, so item i must stand
			// for enum value i.
			jointLengthCombo = Row("k", Choice(typeof(ConnectionLength)));
			forceXEdit = Number("Fx,Ed [kN]");
			forceYEdit = Number("Fy,Ed [kN]");
			forceZEdit = Number("Fz,Ed [kN]");
			momentXEdit = Number("Mx,Ed [kNm]");
			momentYEdit = Number("My,Ed [kNm]");
			momentZEdit = Number("Mz,Ed [kNm]");
		}

		protected override GalveZo.Module201 ModuleOf(GalveZo.Berekening_Module201 calculation) { return calculation.module; }

		protected override ResultSet Results { get { return Module.Res; } }

		protected override void LoadFromModule()
		{
			steelGradeCombo.Text = Module.m_staalkwaliteit;
			SteelPanelReport.ShowValue(lengthEdit, Module.Length);
			SteelPanelReport.ShowValue(widthEdit, Module.Width);
			// The "a" editor shows MinDivisions; save and the report use the same field.
			SteelPanelReport.ShowValue(throatEdit, Module.MinDivisions);
			jointLengthCombo.SelectedIndex = (int)Module.m_lange_verbinding;
			SteelPanelReport.ShowValue(forceXEdit, Module.DesignForceX);
			SteelPanelReport.ShowValue(forceYEdit, Module.DesignForceY);
			SteelPanelReport.ShowValue(forceZEdit, Module.DesignForceZ);
			SteelPanelReport.ShowValue(momentXEdit, Module.DesignMomentX);
			SteelPanelReport.ShowValue(momentYEdit, Module.DesignMomentY);
			SteelPanelReport.ShowValue(momentZEdit, Module.DesignMomentZ);
		}

		protected override void SaveToModule()
		{
			Module.m_staalkwaliteit = steelGradeCombo.Text;
			// Length, width and MinDivisions are integers: the parsed number is rounded with
			// Math.Round's default to-even rule, so "4.5" gives 4, "5.5" gives 6 and "abc" keeps
			// the old value.
			Module.Length = (int)Math.Round(SteelPanelReport.ReadValue(lengthEdit, Module.Length));
			Module.Width = (int)Math.Round(SteelPanelReport.ReadValue(widthEdit, Module.Width));
			Module.MinDivisions = (int)Math.Round(SteelPanelReport.ReadValue(throatEdit, Module.MinDivisions));
			Module.m_lange_verbinding = (ConnectionLength)jointLengthCombo.SelectedIndex;
			// Forces and moments stay doubles with no rounding; only unreadable text falls back to
			// the stored value.
			Module.DesignForceX = SteelPanelReport.ReadValue(forceXEdit, Module.DesignForceX);
			Module.DesignForceY = SteelPanelReport.ReadValue(forceYEdit, Module.DesignForceY);
			Module.DesignForceZ = SteelPanelReport.ReadValue(forceZEdit, Module.DesignForceZ);
			Module.DesignMomentX = SteelPanelReport.ReadValue(momentXEdit, Module.DesignMomentX);
			Module.DesignMomentY = SteelPanelReport.ReadValue(momentYEdit, Module.DesignMomentY);
			Module.DesignMomentZ = SteelPanelReport.ReadValue(momentZEdit, Module.DesignMomentZ);
		}

		/// <summary>The quick run searches the throat thickness that passes (m_a_designed); the full run writes the results of the entered one.</summary>
		protected override void Calculate()
		{
			Module.RunCalculation(true);
			// The full run comes second, so its results are the ones left in Module.Res for
			// Results.
			Module.RunCalculation(false);
		}

		protected override void WriteInputs()
		{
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
			// This is the only report line without an editor: it reports m_a_designed as the
			// module holds it.
			SteelPanelReport.WriteInput("a,designed", Module.m_a_designed, "mm");
		}
	}
}
