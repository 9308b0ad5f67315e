using System.ComponentModel;

namespace ConcreteDesign
{
    /// <summary>
    /// Data model for crosssection properties exposed in the UI's property grid.
    /// Holds dimensions, geometric properties (Y and Z axes), principal axes
    /// properties and some derived material/structural quantities.
    /// </summary>
    public class SectionProperties
    {
        // Категории/группы свойств, отображаемые в PropertyGrid
        private const string dimensionsProperty = "Afmetingen";
        /// <summary>
        /// Category strings are matched by text: properties sharing a constant land in one group,
        /// so editing a value regroups or splits them in the grid.
        /// </summary>
        private const string propertiesPropertty = "Eigenschappen";
        private const string propertiesPropertyYAxis = "Eigenschappen Y-as";
        private const string propertiesPropertyZAxis = "Eigenschappen Z-as";
        /// <summary>
        /// Holds values about the principal axes, which need not coincide with Y and Z, so they are
        /// kept apart from the per-axis groups.
        /// </summary>
        private const string propertiesPropertyMainAxis = "Eigenschappen Hoofdassen";

        // Габариты сечения
        [DisplayName("ymax")] // max Y
        [Category(dimensionsProperty)] // grouping in PropertyGrid (dimensions group)
        public string MaxY { get; set; }

        /// <summary>
        /// All values are strings, so units, rounding and number format come from whoever fills
        /// them. Nothing here checks or parses them, and an unset property shows as an empty cell.
        /// </summary>
        [DisplayName("ymin")] // min Y
        [Category(dimensionsProperty)]
        public string MinY { get; set; }

        [DisplayName("zmax")]
        [Category(dimensionsProperty)]
        public string MaxZ { get; set; }

        [DisplayName("zmin")]
        [Category(dimensionsProperty)]
        public string MinZ { get; set; }

        // Общие параметры (group "Eigenschappen")
        [DisplayName("Oppervlak")] // Area
        [Category(propertiesPropertty)]
        public string Area { get; set; }

        [DisplayName("Verfoppervlak")] // paint/coating area
        [Category(propertiesPropertty)]
        public string PaintedArea { get; set; }

        /// <summary>
        /// The display name fixes the exposure case, unclad and heated on four sides, so a value
        /// computed for another case would be shown under a wrong label.
        /// </summary>
        [DisplayName("Profielfactor Am/V 'onbekleed - vierzijdig verhit'")]
        [Category(propertiesPropertty)]
        public string ProfileFactor { get; set; }

        [DisplayName("Gewicht")] // weight
        [Category(propertiesPropertty)]
        public string Weight { get; set; }

        /// <summary>
        /// Grouping follows the axis in the name, so CentroidZ sits under the Z-axis group while
        /// CentroidY sits under the Y-axis group.
        /// </summary>
        [DisplayName("Zwaartelijn Z-as")] // gravity line Z-axis
        [Category(propertiesPropertyZAxis)]
        public string CentroidZ { get; set; }

        [DisplayName("Zwaartelijn Y-as")] // gravity line Y-axis
        [Category(propertiesPropertyYAxis)]
        public string CentroidY { get; set; }

        [DisplayName("Statisch moment Y-as")] // first moment Y
        [Category(propertiesPropertyYAxis)]
        public string StaticMomentY { get; set; }

        [DisplayName("Statisch moment Z-as")] // first moment Z
        [Category(propertiesPropertyZAxis)]
        public string StaticMomentZ { get; set; }

        [DisplayName("Oppervlaktetraagheidsmoment Y-as")] // second moment Y
        [Category(propertiesPropertyYAxis)]
        public string AreaMomentOfInertiaY { get; set; }

        [DisplayName("Oppervlaktetraagheidsmoment Z-as")] // second moment Z
        [Category(propertiesPropertyZAxis)]
        public string AreaMomentOfInertiaZ { get; set; }

        [DisplayName("Traagheidsstraal Y-as")] // radius of gyration Y
        [Category(propertiesPropertyYAxis)]
        public string RadiusOfGyrationY { get; set; }

        [DisplayName("Traagheidsstraal Z-as")] // radius of gyration Z
        [Category(propertiesPropertyZAxis)]
        public string RadiusOfGyrationZ { get; set; }

        // Свойства для осей главного направления (principal axes)
        [DisplayName("Centrifugaalmoment")] // product of inertia
        [Category(propertiesPropertyMainAxis)]
        public string ProductOfInertia { get; set; }

        [DisplayName("Hoek hoofdtraagheidsassen")] // principal axes angle
        [Category(propertiesPropertyMainAxis)]
        public string PrincipalAxisAngle { get; set; }

        /// <summary>
        /// The display name is what the user sees, while code binds to the property name, so
        /// renaming one does not change the other.
        /// </summary>
        [DisplayName("Maximaal oppervlaktetraagheidsmoment")] // Imax
        [Category(propertiesPropertyMainAxis)]
        public string MaxPrincipalInertia { get; set; } //Oppervlaktetraagheidsmoment Imax

        [DisplayName("Minimaal opervlaktetraagheidsmoment")] // Imin
        [Category(propertiesPropertyMainAxis)]
        public string MinPrincipalInertia { get; set; }//Oppervlaktetraagheidsmoment Imin

        [DisplayName("Minimale traagheidsstraal")]
        [Category(propertiesPropertyMainAxis)]
        public string MinRadiusOfGyration { get; set; }

        [DisplayName("Maximale traagheidsstraal")]
        [Category(propertiesPropertyMainAxis)]
        public string MaxRadiusOfGyration { get; set; }

        [DisplayName("Elastisch weerstandsmoment Y-as")] // elastic section modulus
        [Category(propertiesPropertyYAxis)]
        public string ElasticSectionModulusY { get; set; }

        [DisplayName("Elastisch weerstandsmoment Z-as")]
        [Category(propertiesPropertyZAxis)]
        public string ElasticSectionModulusZ { get; set; }

        /// <summary>
        /// Declaration order does not set grid order: PropertyGrid sorts alphabetically within each
        /// category by default, so listing Z before Y here has no visible effect.
        /// </summary>
        [DisplayName("Plastisch weerstandsmoment Z-as")] // plastic section modulus
        [Category(propertiesPropertyZAxis)]
        public string PlasticSectionModulusZ { get; set; }

        [DisplayName("Plastisch weerstandsmoment Y-as")]
        [Category(propertiesPropertyYAxis)]
        public string PlasticSectionModulusY { get; set; }

        [DisplayName("Halveringslijn z-as")] // bisector line Z-axis
        [Category(propertiesPropertyZAxis)]
        public string BisectorLineZ { get; set; }

        [DisplayName("Halveringslijn y-as")] // bisector line Y-axis
        [Category(propertiesPropertyYAxis)]
        public string BisectorLineY { get; set; }

        // Дополнительные производные свойства
        [DisplayName("Verhouding weerstandsmomenten plastisch-elastisch z-as")] // plastic-to-elastic ratio Z
        [Category(propertiesPropertyZAxis)]
        public string PlasticElasticRatioZ { get; set; } //Plastic-to-elastic section factor

        [DisplayName("Verhouding weerstandsmomenten plastisch-elastisch y-as")] // plastic-to-elastic ratio Y
        [Category(propertiesPropertyYAxis)]
        public string PlasticElasticRatioY { get; set; }

        [DisplayName("Elastisch moment Y-as")]
        [Category(propertiesPropertyYAxis)]
        public string ElasticMomentY { get; set; }

        [DisplayName("Elastisch moment Z-as")]
        [Category(propertiesPropertyZAxis)]
        public string ElasticMomentZ { get; set; }

        [DisplayName("Plastisch moment Z-as")]
        [Category(propertiesPropertyZAxis)]
        public string PlasticMomentZ { get; set; }

        [DisplayName("Plastisch moment Y-as")]
        [Category(propertiesPropertyYAxis)]
        public string PlasticMomentY { get; set; }

        /// <summary>
        /// Axial quantities belong to no single axis, so they go to the general group with Area and
        /// Weight.
        /// </summary>
        [DisplayName("Opneembare normaalkracht")] // axial force capacity
        [Category(propertiesPropertty)]
        public string AxialForceCapacity { get; set; }

        [DisplayName("Buigstijfheid Y-as")] // bending stiffness Y
        [Category(propertiesPropertyYAxis)]
        public string BendingStiffnessY { get; set; }

        [DisplayName("Buigstijfheid Z-as")] // bending stiffness Z
        [Category(propertiesPropertyZAxis)]
        public string BendingStiffnessZ { get; set; }

        [DisplayName("Rekstijfheid")] // axial stiffness
        [Category(propertiesPropertty)]
        public string AxialStiffness { get; set; }
    }
}
