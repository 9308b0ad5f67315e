namespace ConcreteDesign
{
	/// <summary>The section properties of the profile editor as formatted texts.</summary>
	public class ReportValues
	{
		private MainForm owner;

		public string ProfileName, Height, Width, FlangeThickness, WebThickness, RootRadius, ToeRadius, Slope;
		public string Modulus, Area, Weight, CentroidX, CentroidY, TorsionalConstant;
		public string InertiaX, InertiaY, ProductOfInertia, PrincipalAngle, InertiaU, InertiaV;
		public string SectionModulusX, SectionModulusY, GyrationRadiusX, GyrationRadiusY, PlasticModulusX, PlasticModulusY;

		public ReportValues(MainForm owner)
		{
			this.owner = owner;
		}
	}

	/// <summary>What the profile editor shows next to the drawing: the last section report.</summary>
	public class HelperInfo
	{
		public ReportValues Values;
	}
}
