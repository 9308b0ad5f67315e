using DevExpress.XtraEditors;

namespace ConcreteDesign
{
	/// <summary>
	/// Input panel of Module209, pin connection (EN 1993-1-8 3.13): pin and hole, plate and spacer dimensions and the design and service shear forces.
	/// </summary>
	public class Module209Panel : SteelInputPanel<GalveZo.Berekening_Module209, GalveZo.Module209>
	{
		ComboBoxEdit steelGradeCombo, pinGradeCombo;
		TextEdit pinDiameterEdit, holeDiameterEdit, pitchEdit, edgeEdit, plateThicknessEdit, bearingWidthEdit, washerEdit, forceEdit, serviceForceEdit;
		CheckEdit replaceableCheck;

		public Module209Panel()
		{
			steelGradeCombo = Row("fy", Combo("S235", "S275", "S355", "S420", "S460"));
			// The pin grades are the bolt grades and are stored in the module's bolt grade field,
			// m_boutkwaliteit.
			pinGradeCombo = Row("fup", Combo("4.6", "5.6", "8.8", "10.9"));
			pinDiameterEdit = Number("d [mm]");
			holeDiameterEdit = Number("d0 [mm]");
			pitchEdit = Number("a [mm]");
			edgeEdit = Number("c [mm]");
			plateThicknessEdit = Number("t [mm]");
			bearingWidthEdit = Number("a1 [mm]");
			washerEdit = Number("c1 [mm]");
			forceEdit = Number("FEd [kN]");
			serviceForceEdit = Number("FEd,ser [kN]");
			// The check has no caption text, and neither does its report line.
			replaceableCheck = Check("");
		}

		protected override GalveZo.Module209 ModuleOf(GalveZo.Berekening_Module209 calculation) { return calculation.module; }

		protected override ResultSet Results { get { return Module.Res; } }

		protected override void LoadFromModule()
		{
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
		}

		protected override void SaveToModule()
		{
			Module.m_staalkwaliteit = steelGradeCombo.Text;
			Module.m_boutkwaliteit = pinGradeCombo.Text;
			// All dimensions and forces are kept as entered, with decimals, unlike Module202,
			// which rounds to whole millimetres.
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
		}

		protected override void Calculate()
		{
			// The check runs on the values saved by SaveToModule, so the fields must be stored
			// first.
			Module.RunCheck();
		}

		protected override void WriteInputs()
		{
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
		}
	}
}
