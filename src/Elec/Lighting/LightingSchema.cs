/*
 * Maps a lighting section of a building XML document, in the namespace given on each XmlRoot, onto
 * plain classes for System.Xml.Serialization.XmlSerializer. Lighting holds zone text and a list of
 * activity uses. Each activity use owns an interior lighting space and its fixtures, and each
 * exterior use owns an exterior lighting space built from the same Fixture type. The classes hold
 * no logic: the attributes alone decide element names and nesting, so changing an ElementName
 * changes which XML elements are read or written.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DorleRa.Elec.Lighting
{
    /// <summary>
    /// XmlRoot and its namespace apply only when Lighting is the top-level object given to
    /// XmlSerializer; the same holds for the XmlRoot on each class below.
    /// </summary>
    [XmlRoot(ElementName = "lighting", Namespace = "http://energycode.pnl.gov/ns/ComCheckBuildingSchema")]
    public class Lighting
    {
        [XmlElement(ElementName = "exteriorLightingZone")]
        public string ExteriorLightingZone { get; set; }

        [XmlElement(ElementName = "exteriorLightingZoneType")]
        public string ExteriorLightingZoneType { get; set; }

        /// <summary>
        /// XmlArray with XmlArrayItem reads a wrapper element named activityUses, and each
        /// activityUse child inside it becomes one ActivityUse in the list.
        /// </summary>
        [XmlArray(ElementName = "activityUses"),
          XmlArrayItem(ElementName = "activityUse", Type = typeof(ActivityUse))]
        public List<ActivityUse> ActivityUses { get; set; }
    }

    [XmlRoot(ElementName = "activityUse", Namespace = "http://energycode.pnl.gov/ns/ComCheckBuildingSchema")]
    public class ActivityUse
    {
        /// <summary>
        /// Every value in ActivityUse except the nested space is kept as text, so a malformed
        /// number in powerDensity or floorArea still deserializes and any parsing falls to the code
        /// that reads it.
        /// </summary>
        [XmlElement(ElementName = "key")]
        public string Key { get; set; }

        [XmlElement(ElementName = "activityType")]
        public string ActivityType { get; set; }

        [XmlElement(ElementName = "activityDescription")]
        public string ActivityDescription { get; set; }

        [XmlElement(ElementName = "areaDescription")]
        public string AreaDescription { get; set; }

        [XmlElement(ElementName = "powerDensity")]
        public string PowerDensity { get; set; }

        [XmlElement(ElementName = "ceilingHeight")]
        public string CeilingHeight { get; set; }

        [XmlElement(ElementName = "internalLoad")]
        public string InternalLoad { get; set; }

        [XmlElement(ElementName = "listPosition")]
        public string ListPosition { get; set; }

        [XmlElement(ElementName = "constructionType")]
        public string ConstructionType { get; set; }

        [XmlElement(ElementName = "floorArea")]
        public string FloorArea { get; set; }

        /// <summary>
        /// As a member, this element name, not the XmlRoot on InteriorLightingSpace, names the
        /// nested element.
        /// </summary>
        [XmlElement(ElementName = "interiorLightingSpace")]
        public InteriorLightingSpace InteriorLightingSpace { get; set; }
    }

    [XmlRoot(ElementName = "interiorLightingSpace", Namespace = "http://energycode.pnl.gov/ns/ComCheckBuildingSchema")]
    public class InteriorLightingSpace
    {
        [XmlElement(ElementName = "description")]
        public string Description { get; set; }

        [XmlElement(ElementName = "allowanceType")]
        public string AllowanceType { get; set; }

        /// <summary>
        /// Unlike the string fields above, double fields are parsed as XML numbers: non-numeric
        /// text makes deserialization throw, and a missing element leaves 0.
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
        /// Uses the same wrapper-and-item pattern as ActivityUses, with the Fixture class shared
        /// with exterior spaces.
        /// </summary>
        [XmlArray(ElementName = "fixtures"),
         XmlArrayItem(ElementName = "fixture")]
        public List<Fixture> Fixtures { get; set; }
    }

    [XmlRoot(ElementName = "fixture", Namespace = "http://energycode.pnl.gov/ns/ComCheckBuildingSchema")]
    public class Fixture
    {
        /// <summary>
        /// ListPosition is an int here but a string on ActivityUse, so a non-integer value fails
        /// only inside fixtures.
        /// </summary>
        [XmlElement(ElementName = "listPosition")]
        public int ListPosition { get; set; }

        [XmlElement(ElementName = "lampWattage")]
        public double LampWattage { get; set; }

        [XmlElement(ElementName = "lightingType")]
        public string LightingType { get; set; }

        [XmlElement(ElementName = "typeOfFixture")]
        public string TypeOfFixture { get; set; }

        [XmlElement(ElementName = "description")]
        public string Description { get; set; }

        [XmlElement(ElementName = "fixtureType")]
        public string FixtureType { get; set; }

        [XmlElement(ElementName = "lampType")]
        public string LampType { get; set; }

        [XmlElement(ElementName = "ballast")]
        public string Ballast { get; set; }

        [XmlElement(ElementName = "numberOfLamps")]
        public int NumberOfLamps { get; set; }

        /// <summary>
        /// FixtureWattage is read as given and not computed from LampWattage and NumberOfLamps; for
        /// example, 2 lamps of 32 W with fixtureWattage 58 keep 58.
        /// </summary>
        [XmlElement(ElementName = "fixtureWattage")]
        public double FixtureWattage { get; set; }

        [XmlElement(ElementName = "quantity")]
        public int Quantity { get; set; }
    }

    [XmlRoot(ElementName = "exteriorUse", Namespace = "http://energycode.pnl.gov/ns/ComCheckBuildingSchema")]
    public class ExteriorUse
    {
        [XmlElement(ElementName = "key")]
        public string Key { get; set; }

        [XmlElement(ElementName = "exteriorType")]
        public string ExteriorType { get; set; }

        [XmlElement(ElementName = "powerDensity")]
        public double PowerDensity { get; set; }

        [XmlElement(ElementName = "useQuantity")]
        public double UseQuantity { get; set; }

        [XmlElement(ElementName = "quantityUnits")]
        public string QuantityUnits { get; set; }

        /// <summary>
        /// The element read is isTradable regardless of the property name; as a bool it accepts
        /// true, false, 1 or 0 and throws on other text.
        /// </summary>
        [XmlElement(ElementName = "isTradable")]
        public bool IsTradeable { get; set; }

        [XmlElement(ElementName = "exteriorLightingSpace")]
        public ExteriorLightingSpace ExteriorLightingSpace { get; set; }
    }

    [XmlRoot(ElementName = "exteriorLightingSpace", Namespace = "http://energycode.pnl.gov/ns/ComCheckBuildingSchema")]
    public class ExteriorLightingSpace
    {
        [XmlElement(ElementName = "description")]
        public string Description { get; set; }

        /// <summary>
        /// Same Fixture type and wrapper names as InteriorLightingSpace.Fixtures, so interior and
        /// exterior fixture lists share one shape.
        /// </summary>
        [XmlArray(ElementName = "fixtures"),
         XmlArrayItem(ElementName = "fixture")]
        public List<Fixture> Fixtures { get; set; }
    }
}
