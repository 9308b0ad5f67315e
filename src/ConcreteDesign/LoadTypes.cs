namespace ConcreteDesign
{
	/// <summary>
	/// Kind of a load case (ICase.m_loadtype). The value is the position in the load-type list of
	/// AnnexEditorView (LoadTypeEditor, texts 270-282) and is saved as such: keep this order.
	/// Equal values are other names of the same kind.
	/// </summary>
	public enum LoadType2
	{
		PointLoad = 0, Permanent = 0, Default2 = 0,
		LineLoad = 1, DistributedLoad = 1,
		PartialLineLoad = 2,
		TriangleLoad = 3,
		TrapezoidLoad = 4,
		Moment = 5,
		AxialForce = 6,
		Torsion = 7,
		Temperature = 8,
		Settlement = 9,
		Prestress = 10,
		Custom = 11,
		Roof = 12
	}

	/// <summary>
	/// Kind of a load combination (ICombination.m_comtype). The value is the position in the
	/// combination-type list of AnnexEditorView (CombinationTypeEditor, texts 5225-5227):
	/// fundamental (ULS), characteristic, quasi-permanent; Type3 is not in that list.
	/// </summary>
	public enum CombinationType
	{
		Type1 = 0, Fundamental = 0, UGT_Trans = 0,
		Type2 = 1, Characteristic = 1, OverGang = 1,
		Type4 = 2, QuasiPermanent = 2, DUWA = 2,
		Type3 = 3
	}
}
