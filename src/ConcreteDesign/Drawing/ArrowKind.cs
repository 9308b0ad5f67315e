namespace ConcreteDesign
{
	/// <summary>
	/// Arrow and text style of a dimension line (MainForm.DrawDimensionLine); ArrowStyles is the
	/// same type.
	/// </summary>
	public enum ArrowKind
	{
		None,
		Normal,
		Text2,
		Left2,
		Right2,
		Above,
		Aligned,
		Both,
	}
}
