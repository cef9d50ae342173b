using System.Collections.Generic;

using System.Xml.Serialization;
using System;

namespace DorleRa.Elec.Lighting
{
    /// <summary>
    /// The namespace on XmlRoot applies only when this type is the document root. Nested types take
    /// the namespace of the element that contains them.
    /// </summary>
    [XmlRoot(ElementName = "lighting", Namespace = "http://energycode.pnl.gov/ns/ComCheckBuildingSchema")]
    public class Lighting
    {
        /// <summary>
        /// Lighting Power Allowance for exterior lighting zones. Value is "Exterior_Lighting_Zone_#" where # is 1-5.
        /// </summary>
        [XmlElement(ElementName = "exteriorLightingZone")]
        public string ExteriorLightingZone { get; set; }

        /// <summary>
        /// Exterior Lighting Zone(1-7). Value is "EL_Zone#_Type" where # is 1-7.
        /// </summary>
        [XmlElement(ElementName = "exteriorLightingZoneType")]
        public string ExteriorLightingZoneType { get; set; }

        /// <summary>
        /// Interior lighting power allowance space-by-space method list
        /// </summary>
        [XmlArray(ElementName = "activityUses")]
        [XmlArrayItem(ElementName = "activityUse", Type = typeof(ActivityUse))]
        public List<ActivityUse> ActivityUses { get; set; }
    }

    [XmlRoot(ElementName = "activityUse", Namespace = "http://energycode.pnl.gov/ns/ComCheckBuildingSchema")]
    public class ActivityUse
    {
        /// <summary>
        /// Arbitrary name you select to describe the activity use.
        /// </summary>
        [XmlElement(ElementName = "key")]
        public string Key { get; set; }

        /// <summary>
        /// Activity type.
        /// </summary>
        [XmlElement(ElementName = "activityType")]
        public string ActivityType { get; set; }

        /// <summary>
        /// Activity description. Activity and area values must come from the codes's building area type choices.
        /// </summary>
        [XmlElement(ElementName = "activityDescription")]
        public string ActivityDescription { get; set; }

        /// <summary>
        /// Area description. Activity and area values must come from the codes's building area type choices.
        /// </summary>
        [XmlElement(ElementName = "areaDescription")]
        public string AreaDescription { get; set; }

        /// <summary>
        /// Lighting Power Density (LPD) allowance for interior lighting (watts per square foot).
        /// </summary>
        [XmlElement(ElementName = "powerDensity")]
        public string PowerDensity { get; set; }

        /// <summary>
        /// Ceiling height (feet).
        /// </summary>
        [XmlElement(ElementName = "ceilingHeight")]
        public string CeilingHeight { get; set; }

        /// <summary>
        /// Internal load.
        /// </summary>
        [XmlElement(ElementName = "internalLoad")]
        public string InternalLoad { get; set; }

        /// <summary>
        /// List position.
        /// </summary>
        [XmlElement(ElementName = "listPosition")]
        public string ListPosition { get; set; }

        /// <summary>
        /// Construction type for the area.
        /// </summary>
        [XmlElement(ElementName = "constructionType")]
        public string ConstructionType { get; set; }

        /// <summary>
        /// Floor area of the zone. 
        /// </summary>
        [XmlElement(ElementName = "floorArea")]
        public string FloorArea { get; set; }

        /// <summary>
        /// When null, the interiorLightingSpace element is left out of the output.
        /// </summary>
        [XmlElement(ElementName = "interiorLightingSpace")]
        public InteriorLightingSpace InteriorLightingSpace { get; set; }

    }

    [XmlRoot(ElementName = "interiorLightingSpace", Namespace = "http://energycode.pnl.gov/ns/ComCheckBuildingSchema")]
    public class InteriorLightingSpace
    {
        /// <summary>
        /// Interior Lighting Space description. 
        /// </summary>
        [XmlElement(ElementName = "description")]
        public string Description { get; set; }

        [XmlElement(ElementName = "allowanceType")]
        public string AllowanceType { get; set; }

        /// <summary>
        /// The allowance and room-cavity values are doubles, so they are always written, with 0
        /// when unset. A missing value cannot be told apart from zero in the output.
        /// </summary>
        [XmlElement(ElementName = "allowanceFloorArea")]
        public double AllowanceFloorArea { get; set; }

        [XmlElement(ElementName = "rcrPerimeter")]
        public double RcrPerimeter { get; set; }

        [XmlElement(ElementName = "rcrFloorToWorkplaneHeight")]
        public double RcrFloorToWorkplaneHeight { get; set; }

        [XmlElement(ElementName = "rcrWorkplaneToLuminaireHeight")]
        public double RcrWorkplaneToLuminaireHeight { get; set; }

        /// <summary>
        /// List of fixtures. Multiple fixtures if multiple types of fixtures are to be used.
        /// </summary>
        [XmlArray(ElementName = "fixtures")]
        [XmlArrayItem(ElementName = "fixture")]
        public List<Fixture> Fixtures { get; set; }
    }

    [XmlRoot(ElementName = "fixture", Namespace = "http://energycode.pnl.gov/ns/ComCheckBuildingSchema")]
    public class Fixture
    {
        /// <summary>
        /// Numeric fixture fields are value types and are always serialized, so unset counts and
        /// lamp wattages go out as 0. The fixture wattage is nullable, so an unset one is left
        /// blank to be calculated.
        /// </summary>
        [XmlElement(ElementName = "listPosition")]
        public int ListPosition { get; set; }

        [XmlElement(ElementName = "lampWattage")]
        public double LampWattage { get; set; }

        [XmlElement(ElementName = "lightingType")]
        public string LightingType { get; set; }

        [XmlElement(ElementName = "typeOfFixture")]
        public string TypeOfFixture { get; set; }

        /// <summary>
        /// Lamp description.
        /// </summary>
        [XmlElement(ElementName = "description")]
        public string Description { get; set; }

        /// <summary>
        /// Fixture type.
        /// </summary>
        [XmlElement(ElementName = "fixtureType")]
        public string FixtureType { get; set; }

        /// <summary>
        /// Lamp type.
        /// </summary>
        [XmlElement(ElementName = "lampType")]
        public string LampType { get; set; }

        /// <summary>
        /// Ballast used for fixture
        /// </summary>
        [XmlElement(ElementName = "ballast")]
        public string Ballast { get; set; }

        [XmlElement(ElementName = "numberOfLamps")]
        public int NumberOfLamps { get; set; }

        /// <summary>
        /// Fixture wattage (calculated if blank)
        /// </summary>
        [XmlElement(ElementName = "fixtureWattage")]
        public double? FixtureWattage { get; set; }

        /// <summary>
        /// Quantity of fixtures.
        /// </summary>
        [XmlElement(ElementName = "quantity")]
        public int Quantity { get; set; }
    }

    [XmlRoot(ElementName = "exteriorUse", Namespace = "http://energycode.pnl.gov/ns/ComCheckBuildingSchema")]
    public class ExteriorUse
    {
        /// <summary>
        /// Arbitrary name you select to describe the exterior use.
        /// </summary>
        [XmlElement(ElementName = "key")]
        public string Key { get; set; }

        /// <summary>
        /// Activity or area for exterior use
        /// </summary>
        [XmlElement(ElementName = "exteriorType")]
        public string ExteriorType { get; set; }

        /// <summary>
        /// Power density allowance (with proper units) for this exterior use. Power density allowances may be found in the applicable building code.
        /// </summary>
        [XmlElement(ElementName = "powerDensity")]
        public double PowerDensity { get; set; }

        /// <summary>
        /// Measured value of use quantity (e.g., area or length etc.) based ont the selected quantity units for exterior use.
        /// </summary>
        [XmlElement(ElementName = "useQuantity")]
        public double UseQuantity { get; set; }

        /// <summary>
        /// Type of quantity used for exterior use
        /// </summary>
        [XmlElement(ElementName = "quantityUnits")]
        public string QuantityUnits { get; set; }

        /// <summary>
        /// Set to 'true' if the power is to be traded to other exterior uses.
        /// </summary>
        [XmlElement(ElementName = "isTradable")]
        public bool IsTradeable { get; set; }

        [XmlElement(ElementName = "exteriorLightingSpace")]
        public ExteriorLightingSpace ExteriorLightingSpace { get; set; }
    }

    [XmlRoot(ElementName = "exteriorLightingSpace", Namespace = "http://energycode.pnl.gov/ns/ComCheckBuildingSchema")]
    public class ExteriorLightingSpace
    {
        /// <summary>
        /// Exterior Lighting Space description.
        /// </summary>
        [XmlElement(ElementName = "description")]
        public string Description { get; set; }

        /// <summary>
        /// Reuses the same Fixture type as interior spaces, so both lists produce identical fixture
        /// elements.
        /// </summary>
        [XmlArray(ElementName = "fixtures")]
        [XmlArrayItem(ElementName = "fixture")]
        public List<Fixture> Fixtures { get; set; }
    }
}
