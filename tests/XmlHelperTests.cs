/*
 * Tests XmlHelper on a per-test copy of the building file. It finds elements by name and sets
 * their values. It also covers UpsertElement, which replaces the child under a named parent whose
 * key value matches and appends a new child otherwise. The key can sit inside a named nested
 * element of the child.
 */
using System.Linq;
using System.Xml.Linq;
using DorleRa.Utilities.Xml;
using Xunit;

namespace DorleRa.Tests
{
    /// <summary>
    /// XmlHelper on a copy of the sample building file, whose root declares a default namespace.
    /// </summary>
    public class XmlHelperTests : System.IDisposable
    {
        private readonly SampleFiles _files = new SampleFiles();

        public void Dispose()
        {
            _files.Dispose();
        }

        [Fact]
        public void FindsAndChangesAnElement()
        {
            var xml = new XmlHelper(_files.CxlPath);
            Assert.True(xml.IsLoaded);
            // Both lookups find bldgUseType although the file's elements are in a default
            // namespace.
            Assert.Equal("ACTIVITY", xml.GetElementByName("bldgUseType").Value);
            Assert.Equal("ACTIVITY", xml.GetElementsByNameAndXpath("bldgUseType").Value);
            Assert.True(xml.SetElementByName("exteriorLightingZone", "3"));
            Assert.Equal("3", xml.GetElementValueByName("lighting", "exteriorLightingZone"));
            // Setting a missing element returns false rather than creating it.
            Assert.False(xml.SetElementByName("noSuchElement", "3"));
        }

        [Fact]
        public void UpsertElementReplacesTheKeyedElementOrAddsANewOneAndSaveKeepsThem()
        {
            var xml = new XmlHelper(_files.CxlPath);
            Assert.True(xml.UpsertElement("activityUses", Use("101", "1"), "areaDescription"));
            Assert.True(xml.UpsertElement("activityUses", Use("102", "2"), "areaDescription"));
            // This has the same areaDescription as the first upsert, so it replaces that element
            // in place: the saved order stays 101 then 102, with key 3.
            Assert.True(xml.UpsertElement("activityUses", Use("101", "3"), "areaDescription"));
            // A missing parent returns false and adds nothing.
            Assert.False(xml.UpsertElement("noSuchParent", Use("103", "4"), "areaDescription"));
            Assert.True(xml.Save());

            var reloaded = new XmlHelper(_files.CxlPath);
            var uses = reloaded.GetElementByName("activityUses").Elements()
                .Select(e => reloaded.GetElementValueByName(e, "areaDescription") + "=" + reloaded.GetElementValueByName(e, "key"));
            Assert.Equal(new[] { "101=3", "102=2" }, uses);
        }

        [Fact]
        public void UpsertElementFindsANestedKeyInTheDocumentsNamespace()
        {
            var xml = new XmlHelper(_files.CxlPath);
            XNamespace ns = xml.DefaultNamespace;
            var lot = new XElement(ns + "exteriorUse", new XElement(ns + "exteriorLightingSpace", new XElement(ns + "description", "North Lot")));

            Assert.True(xml.UpsertElement("exteriorUses", lot, "description", "exteriorLightingSpace"));
            // A copy with the same nested description replaces the first, leaving one child.
            Assert.True(xml.UpsertElement("exteriorUses", new XElement(lot), "description", "exteriorLightingSpace"));
            Assert.Single(xml.GetElementByName("exteriorUses").Elements());
        }

        private static XElement Use(string areaDescription, string key)
        {
            // Built with no namespace, unlike the document's own elements, yet the upserts above
            // still match, save and reload.
            return new XElement("activityUse", new XElement("key", key), new XElement("areaDescription", areaDescription));
        }
    }
}
