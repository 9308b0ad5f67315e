namespace ConcreteDesign
{
	public partial class ConcreteCoverForm
	{
		/// <summary>Side of a dimension line its label goes on; Auto lets the position decide.</summary>
		public enum LabelSide
		{
			Auto,
			Left,
			Right,
		}
	}
}
