/*
 * Exports lighting data from an electrical database into a COMcheck building XML file. UpdateWeb
 * reads a database path and an XML path from an AutoCAD result buffer, builds a COMcheck object
 * that loads the XML and opens the database, and calls ExportToXml. The export loads room
 * schedules, rooms, fixture schedules, fixture rows and lighting groups into lists. It then turns
 * each room into an activityUse element and each lighting group into an exteriorUse element,
 * grouping fixture rows by schedule into counted fixture entries. Elements already in the file,
 * matched by area description, keep their own values and mostly have only their fixtures node
 * replaced, while new ones are filled from the static lookup tables with keys that continue after
 * the highest existing activityUse key, interior first; the file is saved only if at least one
 * upsert succeeded.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using DorleRa.DB;
using DorleRa.DB.Electrical;
using DorleRa.Utilities;
using DorleRa.Utilities.Lisp;
using DorleRa.Utilities.Xml;
using Jet64Lib;

namespace DorleRa.Elec.Lighting
{
    /// <summary>
    /// Holds one database connection and one loaded XML document for the life of an export; it is
    /// disposable so the connection gets closed, with a finalizer behind it.
    /// </summary>
    internal class COMcheck : IDisposable
    {
        #region Declarations & Constructor

        /// <summary>
        /// Written as the text 3 into exteriorLightingZone, together with
        /// ExteriorLightingZoneTypeOther, whenever the database has at least one lighting group.
        /// </summary>
        private const short ExteriorLightingZoneOther = 3;
        private const string ExteriorLightingZoneTypeOther = "EXT_ZONE_OTHER";
        private const string XmlNs = "http://energycode.pnl.gov/ns/ComCheckBuildingSchema";
        private const string XmlNsXs = "http://www.w3.org/2001/XMLSchema-instance";
        /// <summary>
        /// Label given to the placeholder room schedule and room entries that LoadRoomsFromDb
        /// appends after the database rows.
        /// </summary>
        private const string NoRoomSpecifiedStr = "No Room Specified";
        /// <summary>
        /// Set once the first Dispose call has closed the database, so later calls from using, an
        /// explicit Dispose or the finalizer do nothing.
        /// </summary>
        private bool _disposed;

        public COMcheck(string dbFilePath, string cxlFilePath)
        {
            ActiveUseKey = 0;
            DatabaseFilePath = dbFilePath;
            XmlFilePath = cxlFilePath;
            // The helper is given the path here; whether the file actually loaded is read later
            // through IsXmlLoaded, which the constructor and the XML steps check.
            XmlFileHelper = new XmlHelper(XmlFilePath);
            // Numbering continues after the existing keys: a highest key of 7 gives 8 as the first
            // new key, and a file with no key elements gives -1 + 1 = 0. When the XML did not
            // load, the key stays 0.
            if (IsXmlLoaded) ActiveUseKey = GetHighestActivityUseKeyValue() + 1;
            // Opened last, after the key is known. The return value is not kept, so later code
            // learns of a failed open only through IsDbReady, and the load methods then leave
            // their lists empty.
            OpenDatabase();
        }

        /// <summary>
        /// Runs only if Dispose was never called, because Dispose suppresses finalization; it goes
        /// through the same cleanup path.
        /// </summary>
        ~COMcheck()
        {
            Dispose(false);
        }

        public string DatabaseFilePath { get; set; }
        public string XmlFilePath { get; set; }
        public XmlHelper XmlFileHelper { get; set; }
        /// <summary>
        /// Filled by LoadFixturesFromDb; each group becomes one exteriorUse element.
        /// </summary>
        public List<LtgGroupModel> LightingGroupListDb { get; set; }
        /// <summary>
        /// Filled by LoadRoomsFromDb and searched by IxRoomS to find the schedule description of a
        /// room.
        /// </summary>
        public List<RoomSModel> RoomScheduleListDb { get; set; }
        /// <summary>
        /// Filled by LoadRoomsFromDb; each entry is a candidate activityUse, skipped when no
        /// schedule row shares its IxRoomS.
        /// </summary>
        public List<RoomLModel> RoomListDb { get; set; }
        public List<RoomLModel> RoomListXml { get; set; }

        /// <summary>
        /// Individual fixture rows; grouping them by IxLtgS and counting the rows gives each
        /// fixture's quantity.
        /// </summary>
        private List<LtgLModel> FixtureListDb { get; set; }
        /// <summary>
        /// Fixture schedule rows, searched by IxLtgS to build the Fixture data that all grouped
        /// rows of one type share.
        /// </summary>
        private List<LtgSModel> FixtureScheduleListDb { get; set; }
        private DBConnection DbElec { get; set; }
        /// <summary>
        /// Next key to hand out for new activity and exterior uses, advanced by
        /// GenerateActiveUseKey.
        /// </summary>
        private int ActiveUseKey { get; set; }

        /// <summary>
        /// False before OpenDatabase succeeds and after CloseDatabase sets DbElec to null.
        /// </summary>
        public bool IsDbReady => DbElec != null && DbElec.StatusIsOk();
        /// <summary>
        /// False when the helper is missing or could not load the file.
        /// </summary>
        public bool IsXmlLoaded => XmlFileHelper != null && XmlFileHelper.IsLoaded;

        /// <summary>
        /// Returns true at once when the connection is already open and healthy. It returns false
        /// with no message when the file does not exist, and false with a message box when Open
        /// reports an empty result or the repair marker.
        /// </summary>
        private bool OpenDatabase()
        {
            if (DbElec == null)
            {
                // Created lazily, so an object whose connection was closed can be reopened by
                // calling this again.
                DbElec = new DBConnection();
            }

            if (DbElec.IsOpen() && DbElec.StatusIsOk())
            {
                return true;
            }
            if (!File.Exists(DatabaseFilePath))
            {
                return false;
            }
            var result = DbElec.Open(DatabaseFilePath, false, false);
            // Open reports its outcome as a string rather than a bool; a null or empty string and
            // the literal *REPAIR* are both treated as a failed read.
            if (string.IsNullOrEmpty(result) || result == @"*REPAIR*")
            {
                System.Windows.Forms.MessageBox.Show(@"Database could not be read.", @"DorleRa Electrical");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Closes the connection only if it is open, then drops the reference in either case, so
        /// IsDbReady turns false and a later OpenDatabase starts from a new DBConnection.
        /// </summary>
        private void CloseDatabase()
        {
            if (DbElec == null)
            {
                return;
            }

            if (DbElec.IsOpen())
            {
                DbElec.Close();
            }

            DbElec = null;
        }

        /// <summary>
        /// Takes its arguments from an AutoCAD ResultBuffer: the first value read is the database
        /// path, the second the XML path. Returns true only when the XML loaded and ExportToXml
        /// saved the file. A failed export returns false with no message, while unreadable paths
        /// show one.
        /// </summary>
        public static bool UpdateWeb(ResultBuffer rbArgs)
        {
            var rbI = new ResultBufferIterator(rbArgs);
            // Both reads must succeed; when the first fails, the short-circuit and skips the
            // second.
            if (rbI.GetNext(out string dbFilePath) && rbI.GetNext(out string xmlFilePath))
            {
                // The using disposes the object on every path, also when the export throws.
                using (var comcheck = new COMcheck(dbFilePath, xmlFilePath))
                if (comcheck.IsXmlLoaded && comcheck.ExportToXml())
                {
                    // Closes the database before the message box blocks, so the connection is not
                    // held while the user reads it; the second Dispose from the using block then
                    // returns early on _disposed.
                    comcheck.Dispose();
                    System.Windows.Forms.MessageBox.Show(@"COMcheck export complete.", @"DorleRa Electrical");
                    return true;
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(@"Unable to read paths.", @"DorleRa Electrical");
            }

            return false;
        }

        public void Dispose()
        {
            // Suppresses finalization after cleanup, so the finalizer does not run for an object
            // that is already disposed.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The same cleanup runs for both values of disposing, since the database connection is the
        /// only thing released.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (_disposed)
            {
                return;
            }

            CloseDatabase();
            _disposed = true;
        }

        #endregion Declarations & Constructor

        #region Load Data

        /// <summary>
        /// Keys are the fixture type strings stored in the database. They match LightingType names,
        /// which lets CreateFixture fall back to the entry for the parsed lighting type when the
        /// stored string is not a key.
        /// </summary>
        private static Dictionary<string, string> FixtureTypeConvert = new Dictionary<string, string>
        {
            {"LONG_FLUOR", "Linear Fluorescent"},
            {"COMP_FLUOR", "Compact Fluorescent"},
            {"HID", "HID"},
            {"INCANDESCENT", "Incandescent"},
            {"HALOGEN", "Halogen"},
            {"TRACK_LIGHTING", "Track Lighting"},
            {"LED", "LED"},
            {"INDUCTION", "Induction"}
        };

        /// <summary>
        /// Lamp type written for each lighting type. The TRACK_LIGHTING entry is not reached
        /// through CreateFixture, because GetLightingType turns track lighting into LED.
        /// </summary>
        private static Dictionary<LightingType, string> LampTypeOther = new Dictionary<LightingType, string>
        {
            {LightingType.LONG_FLUOR, "Other"},
            {LightingType.COMP_FLUOR, "Other"},
            {LightingType.HID, "Other"},
            // Note: COMcheck requires axact string for incandescent with other, It doesnt seem to be documented anywhere..
            {LightingType.INCANDESCENT, "Incandescent Other"},
            {LightingType.HALOGEN, "Other"},
            {LightingType.TRACK_LIGHTING, ""},
            {LightingType.LED, "Other"},
            {LightingType.INDUCTION, "Other"}
        };

        /// <summary>
        /// Power density per exterior type, per the unit named in ExteriorTypeUnitLookup under the
        /// same key; it is read only when a new exteriorUse node is built. It is indexed directly,
        /// so an exterior type without an entry throws KeyNotFoundException.
        /// </summary>
        private static Dictionary<ExteriorType, double> ExteriorPowerDensityLookup = new Dictionary<ExteriorType, double>
        {
            { ExteriorType.EXTERIOR_ATM_NIGHT_DEPOSIT, 90.0 },
            { ExteriorType.EXTERIOR_DRIVE_UP_WINDOW, 400.0 },
            { ExteriorType.EXTERIOR_DRIVEWAY, 0.1 },
            { ExteriorType.EXTERIOR_EMERGENCY_SERVICES, 0.5 },
            { ExteriorType.EXTERIOR_ENTRY_CANOPY, 0.4 },
            { ExteriorType.EXTERIOR_SALES_CANOPY, 0.8 },
            { ExteriorType.EXTERIOR_GUARDED_FACILITY, 0.75 },
            { ExteriorType.EXTERIOR_ILLUMINATED_AREA_WALL, 0.15 },
            { ExteriorType.EXTERIOR_ILLUMINATED_LENGTH_WALL, 3.75 },
            { ExteriorType.EXTERIOR_MAIN_ENTRY, 30.0 },
            { ExteriorType.EXTERIOR_OTHER_ENTRY, 20.0 },
            { ExteriorType.EXTERIOR_OUTDOOR_SALES, 0.5 },
            { ExteriorType.EXTERIOR_PARKING_AREA, 0.1 },
            { ExteriorType.EXTERIOR_PARKING_NEAR_24_HOUR_RETAIL, 800.0 },
            { ExteriorType.EXTERIOR_PLAZA_AREA, 0.16 },
            { ExteriorType.EXTERIOR_PEDESTRIAN_TUNNEL, 0.2 },
            { ExteriorType.EXTERIOR_SALES_LOT_STREET_FRONTAGE, 10.0 },
            { ExteriorType.EXTERIOR_SPECIAL_FEATURE, 0.16 },
            { ExteriorType.EXTERIOR_STAIRWAY, 1.0 }
        };

        /// <summary>
        /// Read with TryGetValue, so an activity type without an entry writes a power density of 0
        /// instead of throwing.
        /// </summary>
        public static Dictionary<ActivityType, double> InteriorPowerDensityLookup = new Dictionary<ActivityType, double>()
        {
            { ActivityType.ACTIVITY_COMMON_AUDITORIUM, 0.9 },
            { ActivityType.ACTIVITY_COMMON_THEATER, 2.6 },
            { ActivityType.ACTIVITY_COMMON_LECTURE_HALL, 1.3 },
            { ActivityType.ACTIVITY_COMMON_CONFERENCE_HALL, 1.2 },
            { ActivityType.ACTIVITY_COMMON_CORRIDOR, 0.7 },
            { ActivityType.ACTIVITY_COMMON_DINING_BAR, 1.4 },
            { ActivityType.ACTIVITY_COMMON_DINING_RESTAURANT, 1.4 },
            { ActivityType.ACTIVITY_COMMON_ELECTRICAL_MECHANICAL, 1.1 },
            { ActivityType.ACTIVITY_COMMON_FOOD_PREP, 1.2 },
            { ActivityType.ACTIVITY_COMMON_LOBBY, 1.1 },
            { ActivityType.ACTIVITY_COMMON_LABORATORY_MED, 1.8 },
            { ActivityType.ACTIVITY_COMMON_LOCKER_ROOM, 0.8 },
            { ActivityType.ACTIVITY_COMMON_LOUNGE, 0.8 },
            { ActivityType.ACTIVITY_COMMON_OFFICE_ENCLOSED, 1.1 },
            { ActivityType.ACTIVITY_COMMON_OFFICE_OPEN, 1.0 },
            { ActivityType.ACTIVITY_COMMON_RESTROOM, 1.0 },
            { ActivityType.ACTIVITY_COMMON_SALES, 1.6 },
            { ActivityType.ACTIVITY_COMMON_STAIRS, 0.7 },
            { ActivityType.ACTIVITY_COMMON_STORAGE, 0.8 },
            { ActivityType.ACTIVITY_COMMON_WORKSHOP, 1.6 },
        };

        /// <summary>
        /// Every entry is 1.95 except storage and workshop at 0.75. It is read with TryGetValue, so
        /// a type without an entry writes 0.
        /// </summary>
        public static Dictionary<ActivityType, double> InternalLoadLookup = new Dictionary<ActivityType, double>()
        {
            { ActivityType.ACTIVITY_COMMON_AUDITORIUM, 1.95 },
            { ActivityType.ACTIVITY_COMMON_THEATER, 1.95 },
            { ActivityType.ACTIVITY_COMMON_LECTURE_HALL, 1.95 },
            { ActivityType.ACTIVITY_COMMON_CONFERENCE_HALL, 1.95 },
            { ActivityType.ACTIVITY_COMMON_CORRIDOR, 1.95 },
            { ActivityType.ACTIVITY_COMMON_DINING_BAR, 1.95 },
            { ActivityType.ACTIVITY_COMMON_DINING_RESTAURANT, 1.95 },
            { ActivityType.ACTIVITY_COMMON_ELECTRICAL_MECHANICAL, 1.95 },
            { ActivityType.ACTIVITY_COMMON_FOOD_PREP, 1.95 },
            { ActivityType.ACTIVITY_COMMON_LOBBY, 1.95 },
            { ActivityType.ACTIVITY_COMMON_LABORATORY_MED, 1.95 },
            { ActivityType.ACTIVITY_COMMON_LOCKER_ROOM, 1.95 },
            { ActivityType.ACTIVITY_COMMON_LOUNGE, 1.95 },
            { ActivityType.ACTIVITY_COMMON_OFFICE_ENCLOSED, 1.95 },
            { ActivityType.ACTIVITY_COMMON_OFFICE_OPEN, 1.95 },
            { ActivityType.ACTIVITY_COMMON_RESTROOM, 1.95 },
            { ActivityType.ACTIVITY_COMMON_SALES, 1.95 },
            { ActivityType.ACTIVITY_COMMON_STAIRS, 1.95 },
            { ActivityType.ACTIVITY_COMMON_STORAGE, 0.75 },
            { ActivityType.ACTIVITY_COMMON_WORKSHOP, 0.75 },
        };

        /// <summary>
        /// Unit text for each exterior type, used both as quantityUnits and inside the lighting
        /// space description. It is indexed directly, so every exterior type passed in needs an
        /// entry.
        /// </summary>
        private static Dictionary<ExteriorType, string> ExteriorTypeUnitLookup = new Dictionary<ExteriorType, string>
        {
            { ExteriorType.EXTERIOR_ATM_NIGHT_DEPOSIT, "machines" },
            { ExteriorType.EXTERIOR_DRIVE_UP_WINDOW, "windows or doors" },
            { ExteriorType.EXTERIOR_DRIVEWAY, "ft2" },
            { ExteriorType.EXTERIOR_EMERGENCY_SERVICES, "ft2" },
            { ExteriorType.EXTERIOR_ENTRY_CANOPY, "ft2" },
            { ExteriorType.EXTERIOR_SALES_CANOPY, "ft2" },
            { ExteriorType.EXTERIOR_GUARDED_FACILITY, "ft2" },
            { ExteriorType.EXTERIOR_ILLUMINATED_AREA_WALL, "ft2" },
            { ExteriorType.EXTERIOR_ILLUMINATED_LENGTH_WALL, "ft" },
            { ExteriorType.EXTERIOR_MAIN_ENTRY, "ft of door width" },
            { ExteriorType.EXTERIOR_OTHER_ENTRY, "ft of door width" },
            { ExteriorType.EXTERIOR_OUTDOOR_SALES, "ft2" },
            { ExteriorType.EXTERIOR_PARKING_AREA, "ft2" },
            { ExteriorType.EXTERIOR_PARKING_NEAR_24_HOUR_RETAIL, "main entrys" },
            { ExteriorType.EXTERIOR_PLAZA_AREA, "ft2" },
            { ExteriorType.EXTERIOR_PEDESTRIAN_TUNNEL, "ft2" },
            { ExteriorType.EXTERIOR_SALES_LOT_STREET_FRONTAGE, "ft" },
            { ExteriorType.EXTERIOR_SPECIAL_FEATURE, "ft2" },
            { ExteriorType.EXTERIOR_STAIRWAY, "ft2" }
        };

        /// <summary>
        /// Readable names that FormatExteriorTypeDescription puts into an exteriorLightingSpace
        /// description, such as Special feature area for the type that the export uses.
        /// </summary>
        private static Dictionary<ExteriorType, string> ExteriorTypeDescLookup = new Dictionary<ExteriorType, string>
        {
            { ExteriorType.EXTERIOR_ATM_NIGHT_DEPOSIT, "ATM/Night depository location" },
            { ExteriorType.EXTERIOR_DRIVE_UP_WINDOW, "Drive-up windows/doors" },
            { ExteriorType.EXTERIOR_DRIVEWAY, "Driveway" },
            { ExteriorType.EXTERIOR_EMERGENCY_SERVICES, "Emergency services, loading area" },
            { ExteriorType.EXTERIOR_ENTRY_CANOPY, "Entry canopy" },
            { ExteriorType.EXTERIOR_SALES_CANOPY, "Free standing/attached sales canopy" },
            { ExteriorType.EXTERIOR_GUARDED_FACILITY, "Guarded facility, entrance/inspection area" },
            { ExteriorType.EXTERIOR_ILLUMINATED_AREA_WALL, "Illuminated area of facade wall or surface" },
            { ExteriorType.EXTERIOR_ILLUMINATED_LENGTH_WALL, "Illuminated length of facade wall or surface" },
            { ExteriorType.EXTERIOR_MAIN_ENTRY, "Main entry" },
            { ExteriorType.EXTERIOR_OTHER_ENTRY, "Other door" },
            { ExteriorType.EXTERIOR_OUTDOOR_SALES, "Outdoor sales area/lot" },
            { ExteriorType.EXTERIOR_PARKING_AREA, "Parking area" },
            { ExteriorType.EXTERIOR_PARKING_NEAR_24_HOUR_RETAIL, "Parking near 24-hour retail entrance" },
            { ExteriorType.EXTERIOR_PLAZA_AREA, "Plaza area" },
            { ExteriorType.EXTERIOR_PEDESTRIAN_TUNNEL, "Pedestrian tunnel" },
            { ExteriorType.EXTERIOR_SALES_LOT_STREET_FRONTAGE, "Sales lot street frontage" },
            { ExteriorType.EXTERIOR_SPECIAL_FEATURE, "Special feature area" },
            { ExteriorType.EXTERIOR_STAIRWAY, "Stairway" }
        };

        #endregion Load Data

        #region Fixture Methods

        /// <summary>
        /// Prefers the short description and falls back to the full one only when the short one is
        /// null or empty.
        /// </summary>
        private string GetFixtureDescription(LtgSModel infoLtgS)
        {
            if (string.IsNullOrEmpty(infoLtgS.SShortDescription))
            {
                return infoLtgS.SDescription;
            }
            else
            {
                return infoLtgS.SShortDescription;
            }
        }

        /// <summary>
        /// Counts fixture rows across all rooms that use this schedule entry. FixtureListDb must be
        /// loaded first, or the call throws on a null list.
        /// </summary>
        private int GetFixtureQuantityByType(LtgSModel infoLtgS)
        {
            return FixtureListDb.Count(a => a.IxLtgS == infoLtgS.IxLtgS);
        }

        /// <summary>
        /// The same count limited to one room index, so 4 rows of a type in room 12 and 2 in room
        /// 15 give 4 for room 12.
        /// </summary>
        private int GetFixtureQuantityByTypeAndRoom(LtgSModel infoLtgS, int ixRoomL)
        {
            return FixtureListDb.Count(a => a.IxLtgS == infoLtgS.IxLtgS && a.IxRoomL == ixRoomL);
        }

        /// <summary>
        /// Only the first lamp count is required; the second and third are nullable and count as 0
        /// when missing, so 2, 1 and null give 3.
        /// </summary>
        private int GetNumLampsFromLtgS(LtgSModel infoLtgS)
        {
            int lamps1 = Convert.ToInt32(infoLtgS.NO_LAMP1);
            int lamps2 = Convert.ToInt32(infoLtgS.NO_LAMP2 ?? 0);
            int lamps3 = Convert.ToInt32(infoLtgS.NO_LAMP3 ?? 0);
            return lamps1 + lamps2 + lamps3;
        }

        /// <summary>
        /// Sum of fixture watts and lamp watts; CreateFixture writes only the fixture watts, not
        /// this total.
        /// </summary>
        private double GetTotalWattsFromLtgS(LtgSModel infoLtgS)
        {
            return GetFixtureWattsFromLtgS(infoLtgS) + GetLampWattsFromLtgS(infoLtgS);
        }

        /// <summary>
        /// Multiplies each lamp count by its lamp wattage, with missing second and third values
        /// taken as 0. Example: 2 lamps of 32 W and 1 of 13 W give 64 + 13 = 77 W.
        /// </summary>
        private double GetLampWattsFromLtgS(LtgSModel infoLtgS)
        {
            int lamps1 = Convert.ToInt32(infoLtgS.NO_LAMP1);
            double watts1 = infoLtgS.WATTS_LAMP1 * lamps1;
            int lamps2 = Convert.ToInt32(infoLtgS.NO_LAMP2 ?? 0);
            double watts2 = (infoLtgS.WATTS_LAMP2 ?? 0) * lamps2;
            int lamps3 = Convert.ToInt32(infoLtgS.NO_LAMP3 ?? 0);
            double watts3 = (infoLtgS.WATTS_LAMP3 ?? 0) * lamps3;

            return watts1 + watts2 + watts3;
        }

        /// <summary>
        /// Uses the stored energy watts when present and non-zero; otherwise it converts the summed
        /// kVA of the three loads to volt-amperes and treats them as watts.
        /// </summary>
        private double GetFixtureWattsFromLtgS(LtgSModel infoLtgS)
        {
            var totalWatts = infoLtgS.DEnergyWattsOrDefault;
            // Example of the fallback: energy watts of 0 with kVA values of 0.064, 0.013 and none
            // give (0.064 + 0.013 + 0) * 1000 = 77.
            if (!infoLtgS.DEnergyWatts.HasValue || infoLtgS.DEnergyWatts == 0)
            {
                // Calculate VA to Watts
                totalWatts = (infoLtgS.KVA1 + infoLtgS.KVA2OrDefault + infoLtgS.KVA3OrDefault) * 1000;
            }

            return totalWatts;
        }

        /// <summary>
        /// A null or empty ballast is returned unchanged; otherwise each space becomes an
        /// underscore, so ELECTRONIC RAPID START becomes ELECTRONIC_RAPID_START.
        /// </summary>
        private string GetBallastFromLtgS(LtgSModel infoLtgS)
        {
            var strBallast = infoLtgS.BALLAST1;
            if (string.IsNullOrEmpty(strBallast) == false)
            {
                // COMCheck requires _ instead of space
                strBallast = strBallast.Replace(" ", "_");
            }
            return strBallast;
        }

        #endregion Fixture Methods

        #region Xml Methods

        /// <summary>
        /// Keys that are not numbers count as 0 when the highest key is taken; -1 when there are none.
        /// </summary>
        private int GetHighestActivityUseKeyValue()
        {
            // local-name() lets the XPath match activityUse and key elements in whatever namespace
            // the file puts them.
            var activityUseKeys = XmlFileHelper.GetElementsByXPath("//*[local-name()='activityUse']/*[local-name()='key']");
            int value = 0;
            // Keys 3, 7 and x give 3, 7 and 0, so the result is 7; DefaultIfEmpty supplies -1 only
            // when there is no key element at all.
            var key = activityUseKeys.Select(element => int.TryParse(element.Value, out value) ? value : 0).DefaultIfEmpty(-1).Max();
            return key;
        }

        /// <summary>
        /// Hands out the current value and then increments it, so the first key follows the highest
        /// activity use key already in the file, or is 0 when there is none. Interior uses
        /// are exported before exterior uses, so they share one sequence in that order. A key is
        /// used up on every call, even when an existing node keeps its own key.
        /// </summary>
        private int GenerateActiveUseKey()
        {
            var key = ActiveUseKey;
            ActiveUseKey += 1;
            return key;
        }

        /// <summary>
        /// Averages the input length with the description length of every ActivityType value,
        /// counting the input as one item. An input of 10 characters with descriptions of 20 and 30
        /// gives 60 / 3 = 20.
        /// </summary>
        private double GetAverageActivityTypeDescriptionLength(string input)
        {
            double total = input.Length;
            int count = 1;
            foreach (ActivityType value in Enum.GetValues(typeof(ActivityType)))
            {
                var description = value.GetDescription();
                total += description.Length;
                count++;
            }
            return total / count;
        }

        /// <summary>
        /// Levenshtein form of the activity type match. A type wins only if its distance is below
        /// 70 percent of the average length from GetAverageActivityTypeDescriptionLength; when no
        /// type qualifies, ACTIVITY_INVALID_USE is returned.
        /// </summary>
        private ActivityType FindClosestActivityTypeMatch(string input)
        {
            double averageActivityDescriptionLength = GetAverageActivityTypeDescriptionLength(input);
            // With an average length of 20 the starting bar is 14, so a distance of 14 is rejected
            // and 13 is accepted; each accepted match lowers the bar to its own distance.
            double closestMatch = averageActivityDescriptionLength * 0.70;
            ActivityType currentBestMatch = ActivityType.ACTIVITY_INVALID_USE;

            // Loop our all activity types and find the closest match
            foreach (ActivityType value in Enum.GetValues(typeof(ActivityType)))
            {
                var description = value.GetDescription();
                var levenshteinDescription = DMUtil.LevenshteinDistance(input, description);

                // Test without extra descriptor data: ACTIVITY_COMMON_*
                var types = value.ToString().Replace("ACTIVITY_", "").Replace('_', ' ');
                // The enum name is compared with ACTIVITY_ removed and underscores turned into
                // spaces, so ACTIVITY_COMMON_OFFICE_OPEN becomes COMMON OFFICE OPEN. The smaller
                // of the two distances counts.
                var levenshteinType = DMUtil.LevenshteinDistance(input, types);

                var levenshtein = Math.Min(levenshteinDescription, levenshteinType);
                // Strict less-than keeps the earlier enum value when two types tie.
                if (levenshtein < closestMatch)
                {
                    closestMatch = levenshtein;
                    currentBestMatch = value;
                } // Closest match
            } // Loop through all types

            return currentBestMatch;
        }

        /// <summary>
        /// Jaccard form used for room schedules. It scores the input against each type's
        /// description and its cleaned enum name, keeps the higher score, and picks the highest
        /// score that also beats the length-based threshold; it returns ACTIVITY_INVALID_USE when
        /// nothing does.
        /// </summary>
        private ActivityType FindClosestActivityTypeMatchJaccard(string input)
        {
            // Starts at 0, so the first score above the threshold always wins; later scores must
            // beat it strictly, so ties keep the earlier enum value.
            double bestMatch = 0.0d;
            ActivityType currentBestMatch = ActivityType.ACTIVITY_INVALID_USE;

            // Shorter comparison names like "Sales" use a lower threshold.
            double threshold = input.Length >= 10 ? 0.7 : 0.4;

            // Loop our all activity types and find the closest match
            foreach (ActivityType value in Enum.GetValues(typeof(ActivityType)))
            {
                var description = value.GetDescription();
                var jaccardDescription = DMUtil.CalculateJaccardSimilarity(input, description);

                // Test against enum types
                var types = value.ToString().Replace("ACTIVITY_", "").Replace('_', ' ');
                var jaccardTypes = DMUtil.CalculateJaccardSimilarity(input, types);

                var jaccard = Math.Max(jaccardDescription, jaccardTypes);
                // With the 10-character boundary, Sales (5 characters) needs a score above 0.4,
                // while Open Office Area (16 characters) needs one above 0.7.
                if (jaccard > threshold && jaccard > bestMatch)
                {
                    bestMatch = jaccard;
                    currentBestMatch = value;
                }
            }

            return currentBestMatch;
        }

        /// <summary>
        /// Returns null when the XML is not loaded. Otherwise it returns each non-empty
        /// areaDescription of the activityUse elements once, in document order, dropping duplicates
        /// with an ordinal, case-sensitive comparison.
        /// </summary>
        private List<string> GetRoomNamesFromXml()
        {
            List<string> rooms = null;
            if (XmlFileHelper.IsLoaded)
            {
                rooms = new List<string>();
                var elements = XmlFileHelper.GetElements("activityUse");
                foreach (XElement element in elements)
                {
                    var roomName = XmlFileHelper.GetElementValueByName(element, "areaDescription");
                    if (!string.IsNullOrEmpty(roomName) && !rooms.Contains(roomName))
                    {
                        rooms.Add(roomName);
                    }
                }
            }
            return rooms;
        }

        /// <summary>
        /// Finds the activityUse whose areaDescription child equals the room name. It returns null
        /// when the XML is not loaded or the name is null or empty, and the callers then build a
        /// new node.
        /// </summary>
        private XElement GetActivityUseElementFromXml(string roomName)
        {
            if (IsXmlLoaded && !string.IsNullOrEmpty(roomName))
            {
                return XmlFileHelper.GetParentElementByChildValue("activityUse", "areaDescription", roomName);
            }
            return null;
        }

        private void LoadRoomsFromXml()
        {
            RoomListXml = new List<RoomLModel>();
            if (XmlFileHelper.IsLoaded)
            {
                var elements = XmlFileHelper.GetElements("activityUse");
                foreach (XElement element in elements)
                {
                    var roomName = XmlFileHelper.GetValueByParentAndName(element, "areaDescription");
                    if (string.IsNullOrEmpty(roomName) == false)
                    {
                        var info = new RoomLModel();
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds both room lists from the database on each call; they stay empty when the
        /// database is not ready.
        /// </summary>
        private void LoadRoomsFromDb()
        {
            RoomListDb = new List<RoomLModel>();
            RoomScheduleListDb = new List<RoomSModel>();

            if (IsDbReady)
            {
                var recordset = new tblRoomS(DbElec);
                if (recordset.First())
                {
                    do
                    {
                        var info = new RoomSModel(recordset);
                        RoomScheduleListDb.Add(info);
                    } while (recordset.Next());

                    // The placeholder with index 0 is appended after the rows, but only when the
                    // table returned at least one row.
                    RoomScheduleListDb.Add(new RoomSModel(0, @NoRoomSpecifiedStr));
                }

                var recordsetRoomL = new tblRoomL(DbElec);
                if (recordsetRoomL.First())
                {
                    do
                    {
                        var info = new RoomLModel(recordsetRoomL);
                        RoomListDb.Add(info);
                    } while (recordsetRoomL.Next());

                    // The same rule holds for rooms: the placeholder is added only when tblRoomL
                    // had rows.
                    RoomListDb.Add(new RoomLModel(0, 0, @NoRoomSpecifiedStr));
                }
            }
        }

        /// <summary>
        /// Rooms and fixtures load first because the element builders read those lists, and
        /// interior uses are built before exterior ones, so they take the lower keys. Returns false
        /// without saving when nothing was upserted or the XML is not loaded; otherwise it returns
        /// the result of Save.
        /// </summary>
        private bool ExportToXml()
        {
            if (IsXmlLoaded)
            {
                var success = false;
                LoadRoomsFromDb();
                LoadFixturesFromDb();

                // Export interior activity uses
                if (RoomListDb != null)
                {
                    foreach (RoomLModel l in RoomListDb)
                    {
                        // Every room in RoomListDb is offered; rooms whose builder returns null
                        // are passed over.
                        var intActivityUseElement = CreateActivityUseElement(l);
                        if (intActivityUseElement != null)
                        {
                            // A single successful upsert is enough for the file to be saved, even
                            // if others fail.
                            if (UpsertInteriorUseElement(intActivityUseElement))
                            {
                                success = true;
                            }
                        }
                    }
                }

                // Export exterior uses
                if (LightingGroupListDb != null && LightingGroupListDb.Count > 0)
                {
                    // The zone and zone type are set only when there is at least one lighting
                    // group; with none, those elements stay as the file has them.
                    XmlFileHelper.SetElementByName("exteriorLightingZone", ExteriorLightingZoneOther.ToString());
                    XmlFileHelper.SetElementByName("exteriorLightingZoneType", ExteriorLightingZoneTypeOther);

                    foreach (LtgGroupModel l in LightingGroupListDb)
                    {
                        // A group without a positive index or a name yields null here and is
                        // skipped.
                        var extActivityUseElement = CreateExteriorUseElement(l);
                        if (extActivityUseElement != null)
                        {
                            if (UpsertExteriorUseElement(extActivityUseElement))
                            {
                                success = true;
                            }
                        }
                    }
                }

                if (success)
                {
                    // The result of Save becomes the export result, so a failed write reports
                    // false to UpdateWeb.
                    return XmlFileHelper.Save();
                }
            }
            return false;
        }

        /// <summary>
        /// Cuts the text at the first opening parenthesis and trims, so Canopy (Special feature
        /// area, 120 ft2) becomes Canopy. Text without a parenthesis is only trimmed, and null or
        /// empty gives an empty string.
        /// </summary>
        private string GetExteriorLightingSpaceDescription(string input)
        {
            if (string.IsNullOrEmpty(input))
            {
                return string.Empty;
            }
            // Strip off tail
            var tailIndex = input.IndexOf('(');
            if (tailIndex == -1)
            {
                return input.Trim();
            }
            return input.Substring(0, tailIndex).Trim();
        }

        /// <summary>
        /// Inserts or replaces the element under activityUses, passing areaDescription as the
        /// identifying child; the return value feeds the success flag of ExportToXml.
        /// </summary>
        private bool UpsertInteriorUseElement(XElement newElement)
        {
            return XmlFileHelper.UpsertElement("activityUses", newElement, "areaDescription");
        }

        /// <summary>
        /// Method to handle upserting exterior fixture elements.
        /// </summary>
        /// <param name="newElement"></param>
        /// <returns></returns>
        private bool UpsertExteriorUseElement(XElement newElement)
        {
            try
            {
                // Get parent/container element
                var parentElementName = "exteriorUses";
                var elementQueryName = "exteriorLightingSpace";
                var identifierName = "description";
                // Returns false when the file has no exteriorUses element, so nothing is added in
                // that case.
                var parent = XmlFileHelper.GetElementByName(parentElementName);
                if (parent == null)
                {
                    return false;
                }

                // Get Key identifier value
                var identifierValue = "";
                // elementQueryName is a non-empty constant here, so only the nested branch runs.
                if (string.IsNullOrEmpty(elementQueryName))
                {
                    var child = newElement.ElementWithDefaultNS(identifierName);
                    if (child != null)
                    {
                        identifierValue = child.Value;
                    }
                } else {
                    // The identifying description sits one level down, inside
                    // exteriorLightingSpace, not directly under exteriorUse.
                    var nested = newElement.ElementWithDefaultNS(elementQueryName);
                    if (nested != null)
                    {
                        var child = nested.ElementWithDefaultNS(identifierName);
                        if (child != null)
                        {
                            identifierValue = child.Value;
                        }
                    }
                }
                // An element without a nested description cannot be matched and is not added.
                if (string.IsNullOrEmpty(identifierValue))
                {
                    return false;
                }

                // Clean up the value, removing extra AutoCAD extended data
                identifierValue = GetExteriorLightingSpaceDescription(identifierValue);

                // LINQ Query: http://stackoverflow.com/q/18699069/519775
                var query = parent.Elements().Where(e => e.Name.LocalName == newElement.Name.LocalName).FirstOrDefault(e =>
                {
                    // Each existing sibling with the same local name is compared by its stripped
                    // nested description, so a new Canopy (Special feature area, 150 ft2) replaces
                    // an existing Canopy (Special feature area, 120 ft2).
                    var nest = string.IsNullOrEmpty(elementQueryName) ? e : e.ElementWithDefaultNS(elementQueryName);
                    var child = nest?.ElementWithDefaultNS(identifierName);
                    return child != null && GetExteriorLightingSpaceDescription(child.Value) == identifierValue;
                });
                if (query != null)
                {
                    // Only the first match is replaced; other siblings with the same description
                    // stay.
                    query.ReplaceWith(newElement);
                }
                else
                {
                    // Without a match, the element is appended after the existing children of
                    // exteriorUses.
                    parent.Add(newElement);
                }
                return true;
            }
            catch (Exception)
            {
                // Any exception during lookup or replacement is reported as false rather than
                // stopping the export.
                return false;
            }
        }

        #endregion Xml Methods

        #region Format Methods

        /// <summary>
        /// Whole values print with no decimals and others with two, so 12.0 gives "12" and 12.5
        /// gives "12.50". Formatting uses the invariant culture, so the decimal separator is always
        /// a point.
        /// </summary>
        private string StrFormatDouble(double value)
        {
            return value % 1 == 0 ? ((int)value).ToString() : value.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Unknown strings and TRACK_LIGHTING both become LED. The name match is exact, so HID
        /// stays HID while hid becomes LED.
        /// </summary>
        private LightingType GetLightingType(string lightingTypeString)
        {
            LightingType type;
            // Values: defaults to LED, but not track lighting
            if (!TryParseEnum(lightingTypeString, out type) || type == LightingType.TRACK_LIGHTING)
            {
                type = LightingType.LED;
            }
            return type;
        }

        // See: http://stackoverflow.com/a/8803011
        public static bool TryParseEnum<TEnum>(string value, out TEnum result) where TEnum : struct
        {
            // Enum.IsDefined with a string checks for an exact, case-sensitive member name, so
            // numeric text such as 1 is rejected even if a member has that value.
            if (Enum.IsDefined(typeof(TEnum), value))
            {
                result = (TEnum)Enum.Parse(typeof(TEnum), value);
                return true;
            }

            // default(TEnum) is the zero value of the enum, which the caller may replace, as
            // GetLightingType does.
            result = default(TEnum);
            return false;
        }

        /// <summary>
        /// Returns null when the lighting type has no entry in LampTypeOther.
        /// </summary>
        private string GetLampTypeOther(LightingType lightingType)
        {
            string lampOther;
            LampTypeOther.TryGetValue(lightingType, out lampOther);
            return lampOther;
        }

        #endregion Format Methods

        #region Create Xml Elements

        /// <summary>
        /// Builds an exteriorUse for a lighting group with a positive index and a non-empty name;
        /// any other group gives null.
        /// </summary>
        private XElement CreateExteriorUseElement(LtgGroupModel ltgGroup)
        {
            if (ltgGroup == null)
            {
                return null;
            }

            if (ltgGroup.IxLtgGroup > 0 && !string.IsNullOrEmpty(ltgGroup.Name))
            {
                List<Fixture> fixtures = null;

                // Apply LINQ to our list of fixtures to get current room
                // then group the fixtures by their fixture type
                // and then create a list of fixtures/quantities for them
                var groupFixtures = FixtureListDb.Where(a => a.IxLtgGroup == ltgGroup.IxLtgGroup && a.IExempt != -1).GroupBy(a => a.IxLtgS);

                // Rows with IExempt of -1 are left out, and the rest are grouped by schedule
                // index: 3 rows of schedule 5 and 1 row of schedule 8 give two fixtures with
                // quantities 3 and 1.
                if (groupFixtures != null && groupFixtures.Count() > 0)
                {
                    fixtures = new List<Fixture>();

                    foreach (var fg in groupFixtures)
                    {
                        // The grouping key is cast to int to match the schedule index.
                        int ixLtgS = (int)(fg.Key);
                        var quantity = fg.Count();
                        var ltgSModel = FixtureScheduleListDb.FirstOrDefault(a => a.IxLtgS == ixLtgS);
                        // A group whose schedule row is missing or marked exempt adds no fixture,
                        // so its rows are not counted anywhere.
                        if (ltgSModel != null && !ltgSModel.BExempt)
                        {
                            var fixture = CreateFixture(ltgSModel);
                            if (fixture != null)
                            {
                                // The quantity is the number of fixture rows in the group, not a
                                // value from the schedule row.
                                fixture.Quantity = quantity;
                                fixtures.Add(fixture);
                            }
                        }
                    }
                }

                // A key is taken even when the area description already exists in the file; in
                // that case the existing node keeps its own key.
                var key = GenerateActiveUseKey();
                // Every group is written as a special feature area, so it gets power density 0.16
                // and unit ft2 from the lookups.
                var exteriorType = ExteriorType.EXTERIOR_SPECIAL_FEATURE;
                var areaDescription = ltgGroup.Name;
                // A null group area becomes 0, written as useQuantity 0 and as 0 ft2 in the
                // description.
                var area = ltgGroup.Area ?? 0.0d;
                var isTradable = false;
                return CreateExteriorUseElement(key, exteriorType, areaDescription, area, isTradable, fixtures);
            }

            return null;
        }

        /// <summary>
        /// Maps one schedule row to the Fixture values the XML needs. Lamp wattage is always 0, and
        /// the wattage written is the fixture wattage from GetFixtureWattsFromLtgS.
        /// </summary>
        private Fixture CreateFixture(LtgSModel ltgSModel)
        {
            if (ltgSModel != null)
            {
                Fixture fixture = new Fixture();
                fixture.LampWattage = 0.0;

                LightingType lightingType = GetLightingType(ltgSModel.FixtureType);
                fixture.LightingType = lightingType.ToString();

                // The LF_KEY of the schedule row is written as typeOfFixture.
                fixture.TypeOfFixture = ltgSModel.LF_KEY;
                fixture.Description = GetFixtureDescription(ltgSModel);

                string fixtureTypeStr = "";
                FixtureTypeConvert.TryGetValue(ltgSModel.FixtureType, out fixtureTypeStr);
                // TryGetValue leaves null when the stored string is not a key, and the fallback
                // then uses the parsed lighting type: an unknown string becomes LED, giving
                // fixture type LED and lamp type Other. TRACK_LIGHTING still finds Track Lighting
                // here, though its lighting type is written as LED.
                fixture.FixtureType = fixtureTypeStr ?? FixtureTypeConvert[lightingType.ToString()];

                fixture.LampType = GetLampTypeOther(lightingType);
                fixture.Ballast = GetBallastFromLtgS(ltgSModel);
                // The count sums the three lamp fields; the wattage below leaves lamp watts out.
                fixture.NumberOfLamps = GetNumLampsFromLtgS(ltgSModel);
                fixture.FixtureWattage = GetFixtureWattsFromLtgS(ltgSModel);

                return fixture;
            }
            return null;
        }

        /// <summary>
        /// Returns null for a null or empty list, and callers take that as leaving any existing
        /// fixtures node alone. Each fixture gets a zero-based listPosition from its index, and the
        /// free-text fields are wrapped in CDATA.
        /// </summary>
        private XElement CreateFixtureElement(bool isInterior, List<Fixture> fixtures)
        {
            XElement element = null;
            if (fixtures != null && fixtures.Count > 0)
            {
                // Interior & Exterior have different requirements, but duplicate code so they are both
                // in a single method that duplicates code. This way, it should be easier to manage between
                // the two types.
                if (isInterior)
                {
                    element =
                        new XElement("fixtures",
                            fixtures.Select((fixture, index) =>
                            {
                                var fixtureNode = new XElement("fixture",
                                    new XElement("listPosition", index),
                                    new XElement("lampWattage", fixture.LampWattage),
                                    new XElement("lightingType", fixture.LightingType),
                                    new XElement("typeOfFixture", new XCData(fixture.TypeOfFixture)),
                                    new XElement("description", new XCData(fixture.Description)),
                                    new XElement("fixtureType", new XCData(fixture.FixtureType)), new XElement("lampType", fixture.LampType)
                                    );
                                // Ballast is only written when one is specified
                                if (!string.IsNullOrEmpty(fixture.Ballast))
                                {
                                    fixtureNode.Add(new XElement("ballast", fixture.Ballast));
                                }
                                fixtureNode.Add(
                                    new XElement("numberOfLamps", fixture.NumberOfLamps), new XElement("fixtureWattage", fixture.FixtureWattage),
                                    new XElement("quantity", fixture.Quantity)
                                    );
                                return fixtureNode;
                            })
                            );
                }
                else // Exterior
                {
                    // Unlike the interior form, this form always writes a ballast element, which
                    // is empty when the ballast is null or empty.
                    element =
                        new XElement("fixtures",
                            fixtures.Select((fixture, index) =>
                                new XElement("fixture",
                                    new XElement("listPosition", index),
                                    new XElement("lampWattage", fixture.LampWattage), new XElement("lightingType", fixture.LightingType),
                                    new XElement("typeOfFixture", new XCData(fixture.TypeOfFixture)),
                                    new XElement("description", new XCData(fixture.Description)),
                                    new XElement("fixtureType", new XCData(fixture.FixtureType)), new XElement("lampType", fixture.LampType),
                                    new XElement("ballast", fixture.Ballast),
                                    new XElement("numberOfLamps", fixture.NumberOfLamps), new XElement("fixtureWattage", fixture.FixtureWattage),
                                    new XElement("quantity", fixture.Quantity)
                                    ))
                            );
                }
            }

            return element;
        }

        /// <summary>
        /// Finds an exteriorUse by its areaDescription child. It returns null when the XML is not
        /// loaded or the description is empty, and the caller then builds a new node.
        /// </summary>
        private XElement GetExteriorUseElement(string areaDescription)
        {
            // See if we can find node in XML; if we do then we are updating, else we will add
            if (IsXmlLoaded && !string.IsNullOrEmpty(areaDescription))
            {
                return XmlFileHelper.GetParentElementByChildValue("exteriorUse", "areaDescription", areaDescription);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Holds only the formatted description; the caller adds any fixtures.
        /// </summary>
        private XElement CreateExteriorLightingSpaceElement(ExteriorType exteriorType, string areaDescription, double useQuantity, string quantityUnits)
        {
            var element = new XElement(XNamespace.None + "exteriorLightingSpace",
                                        new XElement("description", new XCData(FormatExteriorTypeDescription(exteriorType, areaDescription, useQuantity, quantityUnits)))
                                        );
            return element;
        }

        /// <summary>
        /// A node that already exists for this area description is reused as it is, so its key,
        /// power density and quantity are not updated; only a missing lighting space is added and
        /// the fixtures node replaced. A new node takes its values from the lookup tables and the
        /// given key.
        /// </summary>
        private XElement CreateExteriorUseElement(int key, ExteriorType exteriorType, string areaDescription, double useQuantity, bool isTradable, List<Fixture> fixtures)
        {
            // Built before the lookup so it can go into either an existing or a new node.
            XElement fixtureElement = CreateFixtureElement(false, fixtures);

            // See if we can find node in XML; if we do then we are updating, else we will add
            XElement useRoomNode = GetExteriorUseElement(areaDescription);

            // Get our unit
            var unitDesc = ExteriorTypeUnitLookup[exteriorType];

            // Create parent activityUse node if it doesn't exist
            if (useRoomNode == null)
            {
                // Create exterior use child
                var powerDensity = ExteriorPowerDensityLookup[exteriorType];
                // useQuantity keeps two decimals through StrFormatDouble while the description
                // floors the same value, so 120.5 is written as 120.50 here and as 120 in the
                // description. isTradable is written as given, which is false from the group
                // overload.
                useRoomNode = new XElement(XNamespace.None + "exteriorUse",
                                                new XElement("key", key),
                                                new XElement("exteriorType", exteriorType.ToString()),
                                                new XElement("areaDescription", new XCData(areaDescription)),
                                                new XElement("powerDensity", powerDensity),
                                                new XElement("useQuantity", StrFormatDouble(useQuantity)),
                                                new XElement("quantityUnits", unitDesc),
                                                new XElement("isTradable", isTradable)
                    );
            }

            // Create exterior lighting space if it doesn't exist
            if (useRoomNode != null)
            {
                // An existing lighting space is reused, so its description is not rewritten for an
                // existing node.
                var spaceNode = XmlFileHelper.GetElementByParentAndName(useRoomNode, "exteriorLightingSpace");
                if (spaceNode == null)
                {
                    spaceNode = CreateExteriorLightingSpaceElement(exteriorType, areaDescription, useQuantity, unitDesc);
                    // Appended after the existing children, so in a new node it follows
                    // isTradable.
                    useRoomNode.Add(spaceNode);
                }

                // With no fixtures, any existing fixtures node is kept unchanged.
                if (spaceNode != null && fixtureElement != null)
                {
                    // See if fixtures node already exists
                    var fixturesNode = XmlFileHelper.GetElementByParentAndName(spaceNode, "fixtures");
                    if (fixturesNode != null)
                    {
                        // Only create a new node if they have at least 1 child
                        fixturesNode.ReplaceWith(fixtureElement);
                    }
                    else
                    {
                        // Doesnt exist, so lets create a new element but do NOT create new node
                        spaceNode.Add(fixtureElement);
                    }
                }
            }

            return useRoomNode;
        }

        /// <summary>
        /// Returns null for a room with no schedule row of the same IxRoomS. Only fixture rows with
        /// IxLtgGroup 0 count here, since rows in a lighting group go to that group's exterior use.
        /// </summary>
        private XElement CreateActivityUseElement(RoomLModel roomL)
        {
            if (roomL == null)
            {
                return null;
            }

            // Matched on IxRoomS; if several schedule rows share it, the first one wins.
            var roomScheduleModel = RoomScheduleListDb.FirstOrDefault(a => a.IxRoomS == roomL.IxRoomS);
            if (roomScheduleModel != null)
            {
                List<Fixture> fixtures = null;

                // Apply LINQ to our list of fixtures to get current room
                // then group the fixtures by their fixture type
                // and then create a list of fixtures/quantities for them
                var groupFixtures = FixtureListDb.Where(a => a.IxRoomL == roomL.IxRoomL && a.IxLtgGroup == 0 && a.IExempt != -1).GroupBy(a => a.IxLtgS);

                // Rows with IExempt of -1 are dropped as for exterior uses; each remaining
                // schedule index becomes one fixture whose quantity is its row count in this room.
                if (groupFixtures != null && groupFixtures.Count() > 0)
                {
                    fixtures = new List<Fixture>();

                    foreach (var fg in groupFixtures)
                    {
                        int ixLtgS = (int)(fg.Key);
                        var quantity = fg.Count();
                        // The first schedule row with this index supplies the fixture data.
                        var ltgSModel = FixtureScheduleListDb.FirstOrDefault(a => a.IxLtgS == ixLtgS);
                        if (ltgSModel != null && !ltgSModel.BExempt)
                        {
                            var fixture = CreateFixture(ltgSModel);
                            if (fixture != null)
                            {
                                fixture.Quantity = quantity;
                                fixtures.Add(fixture);
                            }
                        }
                    }
                }


                // See if we can find node in XML; if we do then we are updating, else we will add
                var roomNode = GetActivityUseElementFromXml(roomL.Number);

                // Create activityUse node if it doesn't exist, else just add it to our existing node
                var key =GenerateActiveUseKey();
                // The activity type comes from the schedule description, not the room number, and
                // is ACTIVITY_INVALID_USE when no type scores above the threshold.
                var activityType = FindClosestActivityTypeMatchJaccard(roomScheduleModel.Description);
                var areaDescription = roomL.Number;
                // Null heights and areas become 0, and values are rounded to two places: 250.456
                // becomes 250.46 and is written as 250.46, while 250.0 is written as 250.
                var ceilingHeight = Math.Round((roomL.CeilingHeight ?? 0.0d), 2);
                var floorArea = Math.Round((roomL.Area ?? 0.0d), 2);
                // Hands the computed values to the overload, which either uses them for a new node
                // or keeps an existing one.
                return CreateActivityUseElement(key, activityType, areaDescription, ceilingHeight, floorArea, fixtures);
            }
            return null;
        }

        /// <summary>
        /// Reached only when an existing activityUse has no interiorLightingSpace. The allowance
        /// and room cavity values are all written as 0, with allowance type ALLOWANCE_NONE.
        /// </summary>
        private XElement CreateInteriorLightingSpaceElement(ActivityType activityType, string areaDescription, double floorArea)
        {
            // We hardcode any allowance types of new buildings (non-existing) because we can't compare to 'standards.cxl'
            double allowanceFloorArea = 0;
            double rcrPerimeter = 0;
            double rcrFloorToWorkplaneHeight = 0;
            double rcrWorkplaneToLuminaireHeight = 0;

            //Create an interiorLightingSpace node
            var spaceElement = new XElement(XNamespace.None + "interiorLightingSpace",
                    new XElement("description", new XCData(CreateInteriorLightingSpaceDescription(areaDescription, activityType, floorArea, "sq.ft."))),
                    new XElement("allowanceType", AllowanceType.ALLOWANCE_NONE),
                    new XElement("allowanceFloorArea", allowanceFloorArea),
                    new XElement("rcrPerimeter", rcrPerimeter), new XElement("rcrFloorToWorkplaneHeight", rcrFloorToWorkplaneHeight),
                    new XElement("rcrWorkplaneToLuminaireHeight", rcrWorkplaneToLuminaireHeight)
            );

            return spaceElement;
        }

        /// <summary>
        /// Looks the room up by area description. An existing activityUse keeps every value it has
        /// and only has its fixtures replaced. A new one is built with the given key, the looked-up
        /// power density and internal load, and an interiorLightingSpace already inside it.
        /// </summary>
        private XElement CreateActivityUseElement(int key, ActivityType activityType, string areaDescription, double ceilingHeight, double floorArea, List<Fixture> fixtures)
        {
            XElement fixtureElement = CreateFixtureElement(true, fixtures);

            // See if we can find node in XML; if we do then we are updating, else we will add
            XElement roomNode = GetActivityUseElementFromXml(areaDescription);

            // Create parent activityUse node if it doesn't exist
            if (roomNode == null)
            {
                var activityDescription = areaDescription; //could have extra descriptors (Level 2); 

                double powerDensity = 0.0d;
                // TryGetValue sets 0 for activity types missing from the table, including
                // ACTIVITY_INVALID_USE when no match was found.
                InteriorPowerDensityLookup.TryGetValue(activityType, out powerDensity);

                var listPosition = 0;

                // uses internal defaults to generic values that are correct for regular Office/Commercial Buildings
                var constructionType = ConstructionType.NON_RESIDENTIAL;

                double internalLoad = 0.0d;
                InternalLoadLookup.TryGetValue(activityType, out internalLoad);

                double allowanceFloorArea = 0.0d;
                double rcrPerimeter = 0.0d;
                double rcrFloorToWorkplaneHeight = 0.0d;
                double rcrWorkplaneToLuminaireHeight = 0.0d;

                // Child order is fixed here: key, activityType, activityDescription,
                // areaDescription, powerDensity, ceilingHeight, internalLoad, listPosition,
                // constructionType, floorArea, then interiorLightingSpace.
                roomNode = new XElement(XNamespace.None + "activityUse",
                                            new XElement("key", key),
                                            new XElement("activityType", activityType.ToString()),
                                            new XElement("activityDescription", new XCData(activityDescription)),
                                            new XElement("areaDescription", new XCData(areaDescription)), new XElement("powerDensity", powerDensity),
                                            new XElement("ceilingHeight", StrFormatDouble(ceilingHeight)),
                                            new XElement("internalLoad", internalLoad), new XElement("listPosition", listPosition),
                                            new XElement("constructionType", constructionType.ToString()), new XElement("floorArea", StrFormatDouble(floorArea)),
                                            new XElement("interiorLightingSpace",
                                                new XElement("description", new XCData(CreateInteriorLightingSpaceDescription(areaDescription, activityType, floorArea, "sq.ft."))),
                                                new XElement("allowanceType", AllowanceType.ALLOWANCE_NONE),
                                                new XElement("allowanceFloorArea", allowanceFloorArea),
                                                new XElement("rcrPerimeter", rcrPerimeter),
                                                new XElement("rcrFloorToWorkplaneHeight", rcrFloorToWorkplaneHeight),
                                                new XElement("rcrWorkplaneToLuminaireHeight", rcrWorkplaneToLuminaireHeight)
                                            )
                        );
            }

            // Create interiorLightingSpace node if it doesn't exist
            if (roomNode != null && fixtureElement != null) {
                // Runs only when there are fixtures to write, so a room with no fixtures leaves
                // any existing fixtures node in place.
                var interiorLightingSpaceNode = XmlFileHelper.GetElementByParentAndName(roomNode, "interiorLightingSpace");
                if (interiorLightingSpaceNode == null) {
                    interiorLightingSpaceNode = CreateInteriorLightingSpaceElement(activityType,
                        areaDescription,
                        floorArea);
                    // Appended after the existing children of the node.
                    roomNode.Add(interiorLightingSpaceNode);
                }

                // See if fixtures node already exists
                var fixturesNode = XmlFileHelper.GetElementByParentAndName(interiorLightingSpaceNode, "fixtures");
                // An existing fixtures node is replaced as a whole, so fixtures no longer in the
                // database do not remain in the file.
                if (fixturesNode != null)
                {
                    // Only create a new node if they have at least 1 child
                    fixturesNode.ReplaceWith(fixtureElement);
                }
                else
                {
                    // Doesnt exist, so lets create a new element but do NOT create new node
                    interiorLightingSpaceNode.Add(fixtureElement);
                }
            }

            return roomNode;
        }

        /// <summary>
        /// Example: room 101 with an area of 250.5 gives 101, then in parentheses the activity
        /// type's description, a comma and 250.50 sq.ft.
        /// </summary>
        private string CreateInteriorLightingSpaceDescription(string areaDescription, ActivityType activityType, double dArea, string unitType)
        {
            var activityDescription = activityType.GetDescription();
            return $"{areaDescription} ({activityDescription}, {StrFormatDouble(dArea)} {unitType})";
        }

        /// <summary>
        /// Example: Canopy with 120.0 and ft2 gives Canopy (120 ft2).
        /// </summary>
        private string CreateExteriorLightingSpaceDescription(string areaDescription, double dArea, string unitType)
        {
            return $"{areaDescription} ({StrFormatDouble(dArea)} {unitType})";
        }

        /// <summary>
        /// With a name the text is Canopy (Special feature area, 120 ft2); with a null or empty
        /// name the type description leads, as in Special feature area (120 ft2).
        /// </summary>
        private string FormatExteriorTypeDescription(ExteriorType exteriorType, string areaDescription, double area, string unitDesc)
        {
            var formatted = "";
            // Math.Floor rather than rounding, so 120.9 shows as 120 and 0.9 as 0.
            var areaFmt = ((int)Math.Floor(area)).ToString();
            var exteriorTypeDesc = ExteriorTypeDescLookup[exteriorType];
            if (string.IsNullOrEmpty(areaDescription))
            {
                formatted = $@"{exteriorTypeDesc} ({areaFmt} {unitDesc})";
            }
            else
            {
                formatted = $@"{areaDescription} ({exteriorTypeDesc}, {areaFmt} {unitDesc})";
            }
            return formatted;
        }
        #endregion Create Xml Elements

        #region Fixtures

        /// <summary>
        /// Rebuilds the schedule, fixture and group lists on each call and leaves them empty when
        /// the database is not ready. It must run before the element builders, which read
        /// FixtureListDb and FixtureScheduleListDb.
        /// </summary>
        private void LoadFixturesFromDb()
        {
            FixtureListDb = new List<LtgLModel>();
            FixtureScheduleListDb = new List<LtgSModel>();
            LightingGroupListDb = new List<LtgGroupModel>();

            if (IsDbReady)
            {
                // Schedules are read first, then fixture rows, then lighting groups; each table is
                // read from First through Next until it runs out.
                var recordsetS = new tblLtgS(DbElec);
                if (recordsetS.First())
                {
                    do
                    {
                        var info = new LtgSModel(recordsetS);
                        FixtureScheduleListDb.Add(info);
                    } while (recordsetS.Next());
                }

                var recordsetL = new tblLtgL(DbElec);
                if (recordsetL.First())
                {
                    do
                    {
                        var info = new LtgLModel(recordsetL);
                        FixtureListDb.Add(info);
                    } while (recordsetL.Next());
                }

                var recordsetG = new tblLtgGroup(DbElec);
                if (recordsetG.First())
                {
                    do
                    {
                        var info = new LtgGroupModel(recordsetG);
                        LightingGroupListDb.Add(info);
                    }
                    while (recordsetG.Next());
                }
            }
        }

        #endregion Fixtures
    }
}
