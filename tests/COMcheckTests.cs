/*
 * Runs the export end to end. Each test passes string paths in a ResultBuffer to
 * COMcheckCommands.UpdateWeb, the way the LISP host would, and collects the message boxes shown
 * during the call. It then reads the rewritten building file back with LINQ to XML. Tests that
 * need other inputs first change the database copy through DBConnection and the table classes and
 * close the connection, which writes those changes to the file before the export opens it. Others
 * rewrite one element of the building file instead. Each test instance gets its own SampleFiles.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using DorleRa.DB.Electrical;
using DorleRa.Elec.Lighting;
using DorleRa.Utilities.Lisp;
using Jet64Lib;
using Xunit;

namespace DorleRa.Tests
{
    /// <summary>
    /// The COMcheck export, called through its LISP function as AutoCAD calls it, on copies of the
    /// sample database and building file.
    /// </summary>
    public class COMcheckTests : System.IDisposable
    {
        /// <summary>
        /// MessageBoxes records each box as caption, a colon and a space, then the text, so this
        /// prefix plus the message is what the assertions compare.
        /// </summary>
        private const string Caption = "DorleRa Electrical: ";
        private readonly SampleFiles _files = new SampleFiles();

        public void Dispose()
        {
            _files.Dispose();
        }

        private List<string> Export(out bool result, params string[] paths)
        {
            var rbArgs = new ResultBuffer(paths.Select(p => new TypedValue((int)AdsCode.RTSTR, p)).ToArray());
            // The result goes through a local because an out parameter can't be assigned inside a
            // lambda; the returned list holds every box closed while UpdateWeb ran.
            bool returned = false;
            var shown = MessageBoxes.CloseWhile(() => returned = COMcheckCommands.UpdateWeb(rbArgs));
            result = returned;
            return shown;
        }

        private XElement ExportAndLoad()
        {
            bool result;
            // A successful run must show exactly one box, the completion message; any extra
            // warning box fails this assertion.
            Assert.Equal(new[] { Caption + "COMcheck export complete." }, Export(out result, _files.DatabasePath, _files.CxlPath));
            Assert.True(result);
            // Loaded from disk, so the test sees what UpdateWeb saved.
            return XElement.Load(_files.CxlPath);
        }

        private void SetCxlElement(string name, string value)
        {
            var building = XElement.Load(_files.CxlPath);
            // Single throws when the root has none or more than one direct child of that name, so
            // a misspelt name fails loudly instead of changing nothing.
            building.Elements().Single(e => e.Name.LocalName == name).Value = value;
            building.Save(_files.CxlPath);
        }

        private static IEnumerable<XElement> Named(XElement root, string name)
        {
            // Matching the local name at any depth means the building file's default namespace
            // never has to be spelled out.
            return root.Descendants().Where(e => e.Name.LocalName == name);
        }

        private static XElement Use(XElement root, string kind, string areaDescription)
        {
            // The string cast gives null for a missing areaDescription, so such uses never match;
            // Single throws on zero or duplicate matches.
            return Named(root, kind).Single(e => (string)e.Element("areaDescription") == areaDescription);
        }

        /// <summary>The fixtures of a use as "typeOfFixture qty lamps watts ballast" lines.</summary>
        private static IEnumerable<string> Fixtures(XElement use)
        {
            // A missing ballast element casts to null and is shown as "-", which is how the LED
            // fixtures appear below.
            return Named(use, "fixture").Select(f => string.Join(" ", (string)f.Element("typeOfFixture"),
                (string)f.Element("quantity"), (string)f.Element("numberOfLamps"), (string)f.Element("fixtureWattage"),
                (string)f.Element("ballast") ?? "-"));
        }

        [Fact]
        public void ExportsEachScheduledRoomAndTheLightingGroup()
        {
            var building = ExportAndLoad();

            // Order matters: the unassigned group comes first, then rooms 101 and 102.
            Assert.Equal(new[] { "No Room Specified", "101", "102" },
                Named(building, "activityUse").Select(e => (string)e.Element("areaDescription")));
            // Room 101 also holds an exempt fixture of type A and a fixture of the exempt type X.
            // Type B has no energy wattage, so its 0.055 kVA gives 55 W.
            var office = Use(building, "activityUse", "101");
            // Each line reads type, quantity, lamps, watts and ballast: type A counts 3 even
            // though the room also holds an exempt type A fixture, and no type X line appears.
            Assert.Equal(new[] { "A 3 3 86 ELECTRONIC", "B 2 2 55 ELECTRONIC" }, Fixtures(office));
            // The activity type is matched to the room schedule's description.
            Assert.Equal("ACTIVITY_COMMON_OFFICE", (string)office.Element("activityType"));
            Assert.Equal("ACTIVITY_COMMON_WAREHOUSE", (string)Use(building, "activityUse", "102").Element("activityType"));
            Assert.Equal("Compact fluorescent downlight", Named(office, "description").Last().Value);
            // LED fixtures indoors have no ballast.
            Assert.Equal(new[] { "C 2 1 150 -" }, Fixtures(Use(building, "activityUse", "102")));
            Assert.Equal(new[] { "C 1 1 150 -" }, Fixtures(Use(building, "activityUse", "No Room Specified")));

            var lot = Named(building, "exteriorUse").Single();
            Assert.Equal("North Lot", (string)lot.Element("areaDescription"));
            // The area keeps two decimals here, 1234.70, while the description below shows it cut
            // to whole square feet, 1234.
            Assert.Equal("1234.70", (string)lot.Element("useQuantity"));
            Assert.Equal("North Lot (Special feature area, 1234 ft2)", Named(lot, "description").First().Value);
            Assert.Equal(new[] { "B 2 2 55 ELECTRONIC" }, Fixtures(lot));
            Assert.Equal("3", Named(building, "exteriorLightingZone").Single().Value);
            Assert.Equal("EXT_ZONE_OTHER", Named(building, "exteriorLightingZoneType").Single().Value);
        }

        [Fact]
        public void ASecondRunReplacesTheFixturesRatherThanAddingElements()
        {
            ExportAndLoad();
            var db = new DBConnection();
            db.Open(_files.DatabasePath, false, false);
            var fixture = new tblLtgL(db);
            Assert.True(fixture.Seek(1));
            fixture.Delete();
            // Close writes the deletion to the file before the second export reopens it.
            db.Close();

            var building = ExportAndLoad();

            Assert.Equal(3, Named(building, "activityUse").Count());
            Assert.Single(Named(building, "exteriorUse"));
            // Deleting fixture row 1 takes type A in room 101 from 3 to 2, while the use counts
            // stay 3 and 1, so the second run replaced elements rather than adding them.
            Assert.Equal(new[] { "A 2 3 86 ELECTRONIC", "B 2 2 55 ELECTRONIC" }, Fixtures(Use(building, "activityUse", "101")));
        }

        [Fact]
        public void AFixtureTypeOfAnUnlistedKindIsExportedAsLed()
        {
            var db = new DBConnection();
            db.Open(_files.DatabasePath, false, false);
            var fixtureType = new tblLtgS(db);
            Assert.True(fixtureType.Seek(3));
            // Key 3 is fixture type C, the type used in room 102, now given a kind the export does
            // not list.
            fixtureType.sFixtureType = "OLED";
            fixtureType.Edit();
            db.Close();

            var fixture = Named(Use(ExportAndLoad(), "activityUse", "102"), "fixture").Single();

            Assert.Equal("LED", (string)fixture.Element("lightingType"));
            Assert.Equal("LED", (string)fixture.Element("fixtureType"));
        }

        [Fact]
        public void WholeBuildingUseTypeWritesWholeBuildingUses()
        {
            // Switching the use type makes the same rooms come out as wholeBldgUse elements, still
            // keyed by areaDescription.
            SetCxlElement("bldgUseType", "WHOLE_BLDG");

            var building = ExportAndLoad();

            Assert.Empty(Named(building, "activityUse"));
            var office = Use(building, "wholeBldgUse", "101");
            Assert.Equal("WHOLE_BUILDING_OFFICE", (string)office.Element("wholeBldgType"));
            Assert.Equal(new[] { "A 3 3 86 ELECTRONIC", "B 2 2 55 ELECTRONIC" }, Fixtures(office));
            // The same three uses as in the activity export.
            Assert.Equal(3, Named(building, "wholeBldgUse").Count());
        }

        [Fact]
        public void AlterationProjectsGetTheAlterationFields()
        {
            SetCxlElement("projectType", "ALTERATION");

            var space = Named(Use(ExportAndLoad(), "activityUse", "101"), "interiorLightingSpace").Single();

            // These fields are checked on room 101's single interior lighting space.
            Assert.Equal("EXEMPT_NOT_SET", (string)space.Element("altExemptType"));
            Assert.Equal("0", (string)space.Element("preAltNumberFixtures"));
        }

        [Fact]
        public void OnlyOnePathGivenFailsWithAMessage()
        {
            bool result;
            // With one path the call returns false and shows only this message.
            Assert.Equal(new[] { Caption + "Unable to read paths." }, Export(out result, _files.DatabasePath));
            Assert.False(result);
        }

        [Fact]
        public void AnUnreadableDatabaseFailsWithAMessage()
        {
            // DataSet can't read this text, so DBConnection.Open fails.
            File.WriteAllText(_files.DatabasePath, "not a database");
            string before = File.ReadAllText(_files.CxlPath);

            bool result;
            Assert.Equal(new[] { Caption + "Database could not be read." }, Export(out result, _files.DatabasePath, _files.CxlPath));
            Assert.False(result);
            // A failed export must leave the building file exactly as it was.
            Assert.Equal(before, File.ReadAllText(_files.CxlPath));
        }
    }
}
