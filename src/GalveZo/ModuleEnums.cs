namespace ConcreteDesign
{
    // Choices held by the calculation modules. Module fields of these types are saved by value
    // (int), so the order of the first members is fixed; later spellings of one choice are
    // equal-valued members.

    /// <summary>Reference of a member load's depth (IBeamLoad.m_zref, Module204 z reference).</summary>
    public enum LoadDirection { Centroid, Top, Top2, Downward }

    /// <summary>Beam-to-girder connection at the flange (Module210, LiggerD).</summary>
    public enum ConnectionType2 { CouplingPlates, HangingBeam, HangingCouplingPlates, ShortenedCouplingPlates, penaanliggerflens = CouplingPlates, getapptliggerflens = ShortenedCouplingPlates }

    /// <summary>Shear connection at the web (Module210, LiggerD).</summary>
    public enum ShearConnectionType { EndPlate, FinPlate, getapptliggerlijf_nacht, penaanliggerlijf = EndPlate, getapptliggerlijf_dag = FinPlate }

    /// <summary>End plate flush with or extended beyond the beam flange (Module203).</summary>
    public enum CouplingType { Flush, Extended }

    /// <summary>Kind of beam-to-column joint (Module203).</summary>
    public enum JointType { OneSided, TwoSided, ColumnTop, Splice, Shear, Continuous, None, Symmetric = TwoSided, Spliced = Splice, Hinged = Shear, Simple = Shear }

    /// <summary>Beam reinforcement at the joint (Ligger).</summary>
    public enum ReinforcementType { None, Haunch, HaunchWithFlange, Plate, DoubleHaunch }

    /// <summary>Pile type (Module501).</summary>
    public enum PileTypeEnum { StandPaal }

    /// <summary>Position of the column in the slab for punching shear (Module102/106).</summary>
    public enum ConcreteCover
    {
        Interior, EdgeLeft, EdgeTop, EdgeRight, EdgeBottom, CornerLeftTop, CornerTopRight, CornerRightBottom, CornerBottomLeft,
        EdgesLeftRight, EdgesTopBottom, EdgesLeftTopRight, EdgesTopRightBottom, EdgesRightBottomLeft, EdgesBottomLeftTop, AllEdges,
        None = Interior, MONOLIET = Interior,
    }

    /// <summary>Column head of a punching shear check (Module102/106).</summary>
    public enum ColumnHeadType { None, RectangularBlock, RectangularSloped, RoundBlock, RoundSloped, BINNENKOLOM = None }

    /// <summary>Fire resistance of a column (Module1).</summary>
    public enum FireResistanceClass { None }

    /// <summary>Eccentricity case of a column (Module1).</summary>
    public enum EccentricityClass { Zero, GreaterThan10, Biaxial, ExcentrischVerdeeld, L_2OfAfschorting_Max2OfAfschorting, inXenYrichting = Biaxial }

    /// <summary>Layout of column bars (Module1); Standard is 0.</summary>
    public enum ReinforcementLayoutType { Standard, Surrounding, OverDeLengte, VerspreidOverDeDikte, InElkeKant = Surrounding, AllSides = Surrounding }

    /// <summary>Load over the bearing of a lintel (Module402).</summary>
    public enum OverspanType { SingleSpan, Compression }

    /// <summary>Roof of Module303: pitched (rafters at a spacing) or flat (a count of joists). The panel's radio order.</summary>
    public enum RoofType { Pitched, Flat, Rafter = Pitched, RafterCount = Flat }

    /// <summary>Weld kind of Module201.</summary>
    public enum WeldType { HOEKLAS }

    /// <summary>Long-joint kind of Module201 (EN 1993-1-8 4.11).</summary>
    public enum ConnectionLength { GELAST, IS_PLATE }

    /// <summary>Bolt layout of a bracing member end (Module206/207; Module206's combo: corner nut, bolt nut, start plate).</summary>
    public enum ConnectionType { SingleRow, DoubleRow, StartPlate, CornerNut = SingleRow }

    /// <summary>Girders on one or on both sides of the column (Module203, the panel's combo order).</summary>
    public enum ConstructionType { SingleSided, DoubleSided }
}
