/*
 * Maps a lighting XML document in the ComCheckBuildingSchema namespace onto plain classes for
 * XmlSerializer. Lighting holds exterior zone strings and a list of ActivityUse. Each ActivityUse
 * nests one InteriorLightingSpace with its list of Fixture. ExteriorUse nests an
 * ExteriorLightingSpace that uses the same Fixture class. The element names come only from the
 * attributes, so property names can change without changing the XML.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DorleRa.Elec.Lighting
{
    [XmlRoot(ElementName = "lighting", Namespace = "http://energycode.pnl.gov/ns/ComCheckBuildingSchema")]
    public class Lighting
    {
        [XmlElement(ElementName = "exteriorLightingZone")]
        public string ExteriorLightingZone { get; set; }
        [XmlElement(ElementName = "exteriorLightingZoneType")]
        public string ExteriorLightingZoneType { get; set; }
        /// <summary>
        /// Reads and writes an activityUses wrapper element holding activityUse children. If the
        /// wrapper is missing when reading, the list stays null. When writing, a null list writes
        /// no wrapper.
        /// </summary>
        [XmlArray(ElementName = "activityUses")]
        [XmlArrayItem(ElementName = "activityUse", Type = typeof(ActivityUse))]
        public List<ActivityUse> ActivityUses { get; set; }
    }
    /// <summary>
    /// XmlRoot takes effect only when an ActivityUse is serialized as the top object. Inside
    /// Lighting, its element name comes from the XmlArrayItem on ActivityUses.
    /// </summary>
    [XmlRoot(ElementName = "activityUse",Namespace= "http://energycode.pnl.gov/ns/ComCheckBuildingSchema")]
    public class ActivityUse
    {
        [XmlElement(ElementName = "key")]
        public string Key { get; set; }
        [XmlElement(ElementName = "activityType")]
        public string ActivityType { get; set; }
        [XmlElement(ElementName = "activityDescription")]
        public string ActivityDescription { get; set; }
        [XmlElement(ElementName = "areaDescription")]
        public string AreaDescription { get; set; }
        /// <summary>
        /// These numeric-looking values are strings, so the text is kept exactly as written and
        /// never parsed. An empty or odd value therefore cannot make deserialization fail here.
        /// </summary>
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
        /// The double members here must hold text that parses as an XML double, such as "1200.5",
        /// or Deserialize throws. A missing element leaves the value at 0.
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
        /// Uses the same fixture item name and Fixture class as ExteriorLightingSpace.Fixtures, so
        /// one fixture element shape serves both interior and exterior spaces.
        /// </summary>
        [XmlArrayItem(ElementName = "fixture")]
        [XmlArray(ElementName = "fixtures")]
        public List<Fixture> Fixtures { get; set; }
    }
    [XmlRoot(ElementName = "fixture", Namespace = "http://energycode.pnl.gov/ns/ComCheckBuildingSchema")]
    public class Fixture
    {
        /// <summary>
        /// Here listPosition is read as an int, unlike the string ActivityUse.ListPosition, so
        /// non-integer text fails to deserialize.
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
        /// Fixture wattage is stored as read and is not computed from LampWattage and NumberOfLamps
        /// anywhere in this class.
        /// </summary>
        [XmlElement(ElementName = "fixtureWattage")]
        public double FixtureWattage { get; set; }
        [XmlElement(ElementName = "quantity")]
        public int Quantity { get; set; }
    }
    /// <summary>
    /// XmlRoot lets an ExteriorUse be serialized on its own as an exteriorUse element.
    /// </summary>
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
        /// The element is isTradable while the property is spelled IsTradeable. The value must be
        /// true, false, 1 or 0 to deserialize.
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
        [XmlArrayItem(ElementName = "fixture")]
        [XmlArray(ElementName = "fixtures")]
        public List<Fixture> Fixtures { get; set; }
    }
}
