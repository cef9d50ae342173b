/*
 * Serializes a Fixture with XmlSerializer and checks that a Fixture with only Quantity set still
 * writes an empty fixtureWattage element beside quantity 2.
 */
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;
using DorleRa.Elec.Lighting;
using Xunit;

namespace DorleRa.Tests
{
    public class LightingTests
    {
        [Fact]
        public void AnUnsetFixtureWattageIsLeftBlankToBeCalculated()
        {
            var writer = new StringWriter();
            new XmlSerializer(typeof(Fixture)).Serialize(writer, new Fixture { Quantity = 2 });

            var fixture = XElement.Parse(writer.ToString());
            Assert.Equal("", fixture.Elements().Single(e => e.Name.LocalName == "fixtureWattage").Value);
            Assert.Equal("2", fixture.Elements().Single(e => e.Name.LocalName == "quantity").Value);
        }
    }
}
