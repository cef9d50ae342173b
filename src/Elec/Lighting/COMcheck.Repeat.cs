/*
 * Exports lighting data from an electrical project database into a COMcheck XML building file.
 * Each room becomes an interior use element and each lighting group becomes an exterior use
 * element. UpdateWeb reads the two file paths, and the constructor loads the XML through XmlHelper
 * and opens the database. ExportToXml then reads building info from the XML, loads the fixture,
 * schedule, group and room tables into in-memory lists, builds XElements from them and merges each
 * one into the document with an upsert step. The file is saved only when at least one merge
 * reports a change, and StepDescription is updated before each stage so that an error message can
 * name the stage that failed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.IO;
using System.Windows.Forms;

using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

using DorleRa.DB.Electrical;
using DorleRa.Utilities;
using DorleRa.Utilities.Lisp;
using DorleRa.Utilities.Xml;

namespace DorleRa.Elec.Lighting
{
    /// <summary>
    /// Interfaces with COMcheck.
    /// </summary>
    internal class COMcheck : IDisposable{
        // constants used
        private const short ExteriorLightingZoneOther = 3;
        /// <summary>
        /// Written, together with the zone number declared just above, into the
        /// exteriorLightingZone and exteriorLightingZoneType elements whenever at least one
        /// lighting group was loaded.
        /// </summary>
        private const string ExteriorLightingZoneTypeOther = "EXT_ZONE_OTHER";
        private const string XmlNs = "http://energycode.pnl.gov/ns/ComCheckBuildingSchema";
        private const string XmlNsXs = "http://www.w3.org/2001/XMLSchema-instance";
        /// <summary>
        /// Name given to the placeholder room and placeholder room-schedule entry, which collect
        /// fixtures whose room index is 0.
        /// </summary>
        private const string NoRoomSpecifiedStr = "No Room Specified";
        /// <summary>
        /// Set once by Dispose(bool), so the database is closed at most once, whether Dispose or
        /// the finalizer gets there first.
        /// </summary>
        private bool _disposed = false;

        /// <summary>
        /// Dictionary delcarations to translate values.
        /// </summary>
        #region dictionaries
        // dictionary used for the LIGHTING TYPE column to ...
        private static Dictionary<string, string> FixtureTypeConvert = new Dictionary<string, string>() {
            {"LONG_FLUOR" , "Linear Fluorescent" },
            {"COMP_FLUOR", "Compact Fluorescent"},
            {"HID", "HID"},
            {"INCANDESCENT", "Incandescent"},
            {"HALOGEN", "Halogen"},
            {"TRACK_LIGHTING", "Track Lighting"},
            {"LED", "LED"},
            {"INDUCTION", "Induction" },
        };
        // dictionary used for the lighting type for ...
        private static Dictionary<LightingType, string> LampTypeOther = new Dictionary<LightingType, string>(){
            {LightingType.LONG_FLUOR, "Other"},
            {LightingType.COMP_FLUOR, "Other"},
            {LightingType.HID, "Other"},
            {LightingType.INCANDESCENT, "Incandescent Other"},
            {LightingType.HALOGEN, "Other"},
            {LightingType.TRACK_LIGHTING, ""},
            {LightingType.LED, "Other"},
            {LightingType.INDUCTION, "Other" }
        };
        // dictionary for exterior lighting power density lookup
        private static Dictionary<ExteriorType, double> ExteriorPowerDensityLookup = new Dictionary<ExteriorType, double>(){
            {ExteriorType.EXTERIOR_ATM_NIGHT_DEPOSIT, 90.0},
            {ExteriorType.EXTERIOR_DRIVE_UP_WINDOW, 400.0},
            {ExteriorType.EXTERIOR_DRIVEWAY, 0.1},
            {ExteriorType.EXTERIOR_EMERGENCY_SERVICES, 0.50},
            {ExteriorType.EXTERIOR_ENTRY_CANOPY, 0.40},
            {ExteriorType.EXTERIOR_SALES_CANOPY, 0.80},
            {ExteriorType.EXTERIOR_GUARDED_FACILITY, 0.75},
            {ExteriorType.EXTERIOR_ILLUMINATED_AREA_WALL, 0.15},
            {ExteriorType.EXTERIOR_ILLUMINATED_LENGTH_WALL, 3.75},
            {ExteriorType.EXTERIOR_MAIN_ENTRY, 30.0},
            {ExteriorType.EXTERIOR_OTHER_ENTRY, 20.0},
            {ExteriorType.EXTERIOR_OUTDOOR_SALES, 0.50},
            {ExteriorType.EXTERIOR_PARKING_AREA, 0.10},
            {ExteriorType.EXTERIOR_PARKING_NEAR_24_HOUR_RETAIL, 800.0},
            {ExteriorType.EXTERIOR_PLAZA_AREA, 0.16},
            {ExteriorType.EXTERIOR_PEDESTRIAN_TUNNEL, 0.20},
            {ExteriorType.EXTERIOR_SALES_LOT_STREET_FRONTAGE, 10.0},
            {ExteriorType.EXTERIOR_SPECIAL_FEATURE, 0.16},
            {ExteriorType.EXTERIOR_STAIRWAY, 1.0}
        };
        // dictionary for modifying internal power density based upon activity type
        public static Dictionary<ActivityType, double> InteriorPowerDensityLookup = new Dictionary<ActivityType,double>(){
            {ActivityType.ACTIVITY_AUTO_REPAIR, 0.9},
            {ActivityType.ACTIVITY_LAW_COURTHOUSE, 1.2},
            {ActivityType.ACTIVITY_COMMON_CONFERENCE_HALL, 1.2},
            {ActivityType.ACTIVITY_FOOD_LOUNGE, 1.3},
            {ActivityType.ACTIVITY_FOOD_CAFETERIA, 1.4},
            {ActivityType.ACTIVITY_COMMON_DORM, 1.0},
            {ActivityType.ACTIVITY_GYM_EXERCISE, 1.0},
            {ActivityType.ACTIVITY_COMMON_HOSPITAL, 1.2},
            {ActivityType.ACTIVITY_COMMON_HOTEL, 1.0},
            {ActivityType.ACTIVITY_COMMON_MANUFACTURING, 1.3},
            {ActivityType.ACTIVITY_COMMON_MOTEL, 1.0},
            {ActivityType.ACTIVITY_MULTIFAMILY, 0.70},
            {ActivityType.ACTIVITY_COMMON_OFFICE, 1.0},
            {ActivityType.ACTIVITY_COMMON_RELIGIOUS, 1.3}
        };
        // dictionary for interior load by activity type
        public static Dictionary<ActivityType, double> InternalLoadLookup = new Dictionary<ActivityType,double>(){
            {ActivityType.ACTIVITY_AUTO_REPAIR, 1.74},
            {ActivityType.ACTIVITY_LAW_COURTHOUSE, 1.8},
            {ActivityType.ACTIVITY_COMMON_CONFERENCE_HALL, 2.4},
            {ActivityType.ACTIVITY_FOOD_LOUNGE, 1.67},
            {ActivityType.ACTIVITY_FOOD_CAFETERIA, 1.97},
            {ActivityType.ACTIVITY_COMMON_DORM, 1.42},
            {ActivityType.ACTIVITY_GYM_EXERCISE, 2.25},
            {ActivityType.ACTIVITY_COMMON_HOSPITAL, 2.34},
            {ActivityType.ACTIVITY_COMMON_HOTEL, 1.62},
            {ActivityType.ACTIVITY_COMMON_MANUFACTURING, 2.82},
            {ActivityType.ACTIVITY_COMMON_MOTEL, 1.92},
            {ActivityType.ACTIVITY_MULTIFAMILY, 1.42},
            {ActivityType.ACTIVITY_COMMON_OFFICE, 1.7},
            {ActivityType.ACTIVITY_COMMON_RELIGIOUS, 3.05}
        };
        // dictionary that looks up common exterior types for unit
        private static Dictionary<ExteriorType, string> ExteriorTypeUnitLookup = new Dictionary<ExteriorType, string>() {
            {ExteriorType.EXTERIOR_ATM_NIGHT_DEPOSIT, "machines"},
            {ExteriorType.EXTERIOR_DRIVE_UP_WINDOW, "windows or doors"},
            {ExteriorType.EXTERIOR_DRIVEWAY, "ft2"},
            {ExteriorType.EXTERIOR_EMERGENCY_SERVICES, "ft2"},
            {ExteriorType.EXTERIOR_ENTRY_CANOPY, "ft2"},
            {ExteriorType.EXTERIOR_SALES_CANOPY, "ft2"},
            {ExteriorType.EXTERIOR_GUARDED_FACILITY, "ft2"},
            {ExteriorType.EXTERIOR_ILLUMINATED_AREA_WALL, "ft2"},
            {ExteriorType.EXTERIOR_ILLUMINATED_LENGTH_WALL, "ft"},
            {ExteriorType.EXTERIOR_MAIN_ENTRY, "ft of door width"},
            {ExteriorType.EXTERIOR_OTHER_ENTRY, "ft of door width"},
            {ExteriorType.EXTERIOR_OUTDOOR_SALES, "ft2"},
            {ExteriorType.EXTERIOR_PARKING_AREA, "ft2"},
            {ExteriorType.EXTERIOR_PARKING_NEAR_24_HOUR_RETAIL, "main entrys"},
            {ExteriorType.EXTERIOR_PLAZA_AREA, "ft2"},
            {ExteriorType.EXTERIOR_PEDESTRIAN_TUNNEL, "ft2"},
            {ExteriorType.EXTERIOR_SALES_LOT_STREET_FRONTAGE, "ft"},
            {ExteriorType.EXTERIOR_SPECIAL_FEATURE, "ft2"},
            {ExteriorType.EXTERIOR_STAIRWAY, "ft2"}
        };
        // dictionary that links up the exterior description for room
        private static Dictionary<ExteriorType, string> ExteriorTypeDescLookup = new Dictionary<ExteriorType, string>() {
                {ExteriorType.EXTERIOR_ATM_NIGHT_DEPOSIT, "ATM/Night depository location"},
                {ExteriorType.EXTERIOR_DRIVE_UP_WINDOW, "Drive-up windows/doors"},
                {ExteriorType.EXTERIOR_DRIVEWAY, "Driveway"},
                {ExteriorType.EXTERIOR_EMERGENCY_SERVICES, "Emergency services, loading area"},
                {ExteriorType.EXTERIOR_ENTRY_CANOPY, "Entry canopy"},
                {ExteriorType.EXTERIOR_SALES_CANOPY, "Free standing/attached sales canopy"},
                {ExteriorType.EXTERIOR_GUARDED_FACILITY, "Guarded facility, entrance/inspection area"},
                {ExteriorType.EXTERIOR_ILLUMINATED_AREA_WALL, "Illuminated area of facade wall or surface"},
                {ExteriorType.EXTERIOR_ILLUMINATED_LENGTH_WALL, "Illuminated length of facade wall or surface"},
                {ExteriorType.EXTERIOR_MAIN_ENTRY, "Main entry"},
                {ExteriorType.EXTERIOR_OTHER_ENTRY, "Other door"},
                {ExteriorType.EXTERIOR_OUTDOOR_SALES, "Outdoor sales area/lot"},
                {ExteriorType.EXTERIOR_PARKING_AREA, "Parking area"},
                {ExteriorType.EXTERIOR_PARKING_NEAR_24_HOUR_RETAIL, "Parking near 24-hour retail entrance"},
                {ExteriorType.EXTERIOR_PLAZA_AREA, "Plaza area"},
                {ExteriorType.EXTERIOR_PEDESTRIAN_TUNNEL, "Pedestrian tunnel"},
                {ExteriorType.EXTERIOR_SALES_LOT_STREET_FRONTAGE, "Sales lot street frontage"},
                {ExteriorType.EXTERIOR_SPECIAL_FEATURE, "Special feature area"},
                {ExteriorType.EXTERIOR_STAIRWAY, "Stairway"}
        };
        #endregion
        /// <summary>
        /// Public variables.
        /// </summary>
        #region Public Fields
            public COMcheck(string dbFilePath, string cxlFilePath){
                // The paths are stored before anything is loaded because StepDescription and
                // OpenDatabase read them. The result of OpenDatabase is not kept here. Later
                // stages check IsDbReady instead, and when it is false the loaders leave their
                // lists empty. Whether the XML loaded is reported separately by IsXmlLoaded.
                DatabaseFilePath = dbFilePath;
                XmlFilePath = cxlFilePath;
                StepDescription = "loading xml '" + XmlFilePath + "'";
                XmlFileHelper = new XmlHelper(XmlFilePath);
                OpenDatabase();
            }
            /// <summary>
            /// Runs only when Dispose was never called, because Dispose suppresses finalization. It
            /// closes the connection through the same guarded Dispose(bool) path.
            /// </summary>
            ~COMcheck(){
                Dispose(false);
            }
            public string DatabaseFilePath { get; set; }
            public string XmlFilePath { get; set; }
            public XmlHelper XmlFileHelper { get; set; }
            /// <summary>
            /// Filled by LoadFixturesFromDb with one entry per lighting group row. Each group with
            /// a positive index and a non-empty name becomes one exterior use.
            /// </summary>
            public List<LtgGroupModel> LightingGroupListDb { get; set; }
            /// <summary>
            /// Room schedule rows followed by the "No Room Specified" entry. Rooms are linked to
            /// these rows by IxRoomS so that their activity description can be found.
            /// </summary>
            public List<RoomSModel> RoomScheduleListDb { get; set; }
            /// <summary>
            /// Rooms to export, rebuilt on every LoadRoomsFromDb call. It starts with a placeholder
            /// room when some fixtures have no room.
            /// </summary>
            public List<RoomLModel> RoomListDb { get; set; }
            public List<RoomLModel> RoomListXml { get; set; }
            /// <summary>
            /// All fixture instances. Each row counts as one unit when fixtures are grouped by
            /// schedule index to get quantities.
            /// </summary>
            private List<LtgLModel> FixtureListDb { get; set; }
            /// <summary>
            /// Fixture schedule (type) rows, looked up by IxLtgS to fill Fixture data.
            /// </summary>
            private List<LtgSModel> FixtureScheduleListDb { get; set; }
            /// <summary>
            /// False when no connection object exists, as after CloseDatabase; otherwise it defers
            /// to the connection's own status.
            /// </summary>
            public bool IsDbReady{
                get { return DbElec != null ? DbElec.StatusIsOk() : false; }
            }
            public bool IsXmlLoaded{
                get { return XmlFileHelper != null ? XmlFileHelper.IsLoaded : false; }
            }

            /// <summary>
            /// Copied from the XML projectType element by LoadBuildingInfoFromXml. It stays null
            /// when that element is absent.
            /// </summary>
            public string ProjectType { get; set; }

            /// <summary>
            /// Copied from the bldgUseType element. IsWholeBldg compares it with WHOLE_BLDG to
            /// choose between wholeBldgUse and activityUse elements.
            /// </summary>
            public string BldgUseType { get; set; }

            /// <summary>
            /// An exact, case-sensitive match. When it is true, every interior lighting space
            /// created during the export gets the extra alteration fields.
            /// </summary>
            public bool IsAlteration {
                get { return ProjectType == "ALTERATION"; }
            }
        #endregion
        /// <summary>
        /// Private properties.
        /// </summary>
        #region private properties
            private Jet64Lib.DBConnection DbElec { get; set; }
            /// <summary>
            /// Counter handed out by GenerateRoomPosition. ExportToXml resets it to 0, so positions
            /// and exterior keys restart for each export.
            /// </summary>
            private int RoomPosition { get; set; }
            /// <summary>
            /// Text naming the current stage. UpdateWeb appends it to the error message it shows
            /// when an exception escapes.
            /// </summary>
            private string StepDescription { get; set; }
        #endregion
        /// <summary>
        /// Opens the active databasse.
        /// </summary>
        /// <returns>success</returns>
        private bool OpenDatabase() {
            // The step is set first, so an exception thrown by the connection is reported as the
            // open stage.
            StepDescription = "opening database '" + DatabaseFilePath + "'";
            if (DbElec == null) {
                DbElec = new Jet64Lib.DBConnection();
            }
            // An existing open and healthy connection is reused and the method returns early, so
            // repeated calls never reopen the file.
            if (DbElec.IsOpen() && DbElec.StatusIsOk()) return true;
            // A database file that does not exist gives false without any message to the user.
            if (!File.Exists(DatabaseFilePath)) return false;
            // Open returns a message string. An empty string or the "*REPAIR*" marker counts as
            // failure and is shown to the user; any other text counts as success.
            string msg = DbElec.Open(DatabaseFilePath, false, false);
            if (string.IsNullOrEmpty(msg) || msg == "*REPAIR*") {
                MessageBox.Show("Database could not be read.", "DorleRa Electrical");
                return false;
            }
            return true;
        }
        /// <summary>
        /// Closes the active database.
        /// </summary>
        private void CloseDatabase() {
            // Setting DbElec to null makes IsDbReady false from then on and lets a later
            // OpenDatabase create a fresh connection.
            if (DbElec == null) return;
            if (DbElec.IsOpen()) DbElec.Close();
            DbElec = null;
        }
        /// <summary>
        /// Exports the lighting from the database to the COMcheck xml.
        /// </summary>
        /// <param name="rbArgs">the database filepath followed by the xml filepath</param>
        /// <returns>success</returns>
        public static bool UpdateWeb(ResultBuffer rbArgs) {
            // Declared outside the try so that both the catch, which reads StepDescription, and
            // the finally, which disposes, can reach the instance.
            COMcheck comcheck = null;
            try {
                ResultBufferIterator rbi = new ResultBufferIterator(rbArgs);
                string dbPath, xmlPath;
                // The buffer must hold two strings, the database path first and the XML path
                // second. Anything else takes the "Unable to read paths" branch.
                if (rbi.GetNext<string>(out dbPath) && rbi.GetNext<string>(out xmlPath)) {
                    comcheck = new COMcheck(dbPath, xmlPath);
                    // The export runs only when the XML loaded. If it did not load, or ExportToXml
                    // returns false, control falls through to the final return false without
                    // showing a message.
                    if (comcheck.IsXmlLoaded && comcheck.ExportToXml()) {
                        comcheck.Dispose();
                        MessageBox.Show("COMcheck export complete.", "DorleRa Electrical");
                        return true;
                    }
                } else {
                    MessageBox.Show("Unable to read paths.", "DorleRa Electrical");
                }
            } catch(Exception) {
                string errMsg = "An error occurred. Unable to export to COMcheck.";
                // StepDescription is appended only when the constructor finished, because comcheck
                // is still null if the constructor throws.
                if (comcheck != null && !string.IsNullOrEmpty(comcheck.StepDescription)) {
                    errMsg += "\n\n" + comcheck.StepDescription;
                }
                MessageBox.Show(errMsg, "DorleRa Electrical");
            } finally {
                // Closes the database on every path; a second Dispose does nothing.
                if (comcheck != null) comcheck.Dispose();
            }
            return false;
        }
        /// <summary>
        /// Dispose function.
        /// </summary>
        public void Dispose() {
            // Releases the database and then keeps the finalizer from repeating the work.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Dispose helper function. Releases unmanaged resources.
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing) {
            // The disposing flag does not change the work, since both paths only close the
            // database. The _disposed guard turns repeated calls into no-ops.
            if (!_disposed) {
                CloseDatabase();
                _disposed = true;
            }
        }

        #region Private Fields
        /// <summary>
        /// Lighting Information Gathering.
        /// </summary>
        /// <param name="infoLtgS"></param>
        /// <returns></returns>
        private string GetFixtureDescription(LtgSModel infoLtgS) {
            
            // The short description wins unless it is null, empty or only whitespace; in that case
            // the full description is returned, whatever it holds.
            if(string.IsNullOrWhiteSpace(infoLtgS.SShortDescription)) return infoLtgS.SDescription;
            else return infoLtgS.SShortDescription;
        }
        private int GetFixtureQuantityByType(LtgSModel infoLtgS) {
            int count = FixtureListDb.Count(a => a.IxLtgS == infoLtgS.IxLtgS);
            return count;
        }
        private int GetFixtureQuantityByTypeAndRoom(LtgSModel infoLtgS, int ixRoomL) {
            int count = FixtureListDb.Count(a => a.IxLtgS == infoLtgS.IxLtgS && a.IxRoomL == ixRoomL);
            return count;
        }
        /// <summary>
        /// Adds up the lamp counts of the three lamp positions, treating a missing second or third
        /// count as 0. For example 2, 1 and null give 3. The result becomes numberOfLamps.
        /// </summary>
        private int GetNumLampsFromLtgS(LtgSModel infoLtgS) {
            int numLamps = Convert.ToInt32(infoLtgS.NO_LAMP1);
            numLamps += Convert.ToInt32(infoLtgS.NO_LAMP2 ?? 0);
            numLamps += Convert.ToInt32(infoLtgS.NO_LAMP3 ?? 0);
            return numLamps;
        }
        private double GetTotalWattsFromLtgS(LtgSModel infoLtgS) {
            double watts = GetFixtureWattsFromLtgS(infoLtgS);
            watts += GetLampWattsFromLtgS(infoLtgS);
            return watts;
        }
        private double GetLampWattsFromLtgS(LtgSModel infoLtgS) {
            int numLamps1 = Convert.ToInt32(infoLtgS.NO_LAMP1);
            double watts = infoLtgS.WATTS_LAMP1 * numLamps1;
            int numLamps2 = Convert.ToInt32(infoLtgS.NO_LAMP2 ?? 0);
            double watts2 = (infoLtgS.WATTS_LAMP2 ?? 0) * numLamps2;
            int numLamps3 = Convert.ToInt32(infoLtgS.NO_LAMP3 ?? 0);
            double watts3 = (infoLtgS.WATTS_LAMP3 ?? 0) * numLamps3;
            watts += watts2 + watts3;
            return watts;
        }
        private double GetFixtureWattsFromLtgS(LtgSModel infoLtgS) {
            // Uses the recorded energy wattage unless DEnergyWatts is missing or 0. In that case
            // it falls back to KVA1 plus the OrDefault forms of the second and third kVA values,
            // times 1000, so a KVA1 of 0.05 with no other values gives about 50 watts. The result
            // becomes fixtureWattage.
            double watts = infoLtgS.DEnergyWattsOrDefault;
            if (!infoLtgS.DEnergyWatts.HasValue || infoLtgS.DEnergyWatts == 0) {
                watts = (infoLtgS.KVA1 + infoLtgS.KVA2OrDefault + infoLtgS.KVA3OrDefault) * 1000;
            }
            return watts;
        }
        private string GetBallastFromLtgS(LtgSModel infoLtgS) {
            // Only the first ballast is read. Spaces become underscores, so "A B" is written as
            // "A_B", and a null or empty name is returned unchanged.
            string ballast = infoLtgS.BALLAST1;
            if (!string.IsNullOrEmpty(ballast)) ballast = ballast.Replace(" ", "_");
            return ballast;
        }
        /// <summary>
        /// Interior use helper functions.
        /// </summary>
        private int GetHighestActivityUseKeyValue() {
            IEnumerable<XElement> keys = XmlFileHelper.GetElementsByXPath("/lighting/activityUses/activityUse/key");
            int result = 0;
            int highestKey = keys.Select(element => int.TryParse(element.Value, out result) ? result : 0).Max();
            return highestKey;
        }
        private int GenerateRoomPosition() {
            // Returns the current counter and then advances it, so the first call after the reset
            // in ExportToXml gives 0 and the next gives 1. New activity uses, new whole-building
            // uses and all exterior uses draw from this one sequence.
            int key = RoomPosition;
            RoomPosition++;
            return key;
        }
        private double GetAverageActivityTypeDescriptionLength(string input) {
            int totalLength = input.Length;
            int typeCount = 1;
            foreach (ActivityType type in Enum.GetValues(typeof(ActivityType))) {
                string description = type.GetDescription();
                totalLength += description.Length;
                typeCount++;
            }
            return (double)totalLength / typeCount;
        }
        private ActivityType FindClosestActivityTypeMatch(string input) {
            double avgLength = GetAverageActivityTypeDescriptionLength(input);
            double minDistance = avgLength * 0.70;
            ActivityType closest = ActivityType.ACTIVITY_COMMON_OFFICE;
            foreach (ActivityType type in Enum.GetValues(typeof(ActivityType))) {
                string description = type.GetDescription();
                int distEnum = DMUtil.LevenshteinDistance(input, description);
                string name = type.ToString().Replace("ACTIVITY_", "").Replace('_', ' ');
                int distStr = DMUtil.LevenshteinDistance(input, name);
                int dist = Math.Min(distEnum, distStr);
                if (dist < minDistance) {
                    minDistance = dist;
                    closest = type;
                }
            }
            return closest;
        }
        // jaccard similarity is much better at match percentages versus leventshtein distance
        private ActivityType FindClosestActivityTypeMatchJaccard(string input) {
            // Compares the input with each ActivityType's description and with its spaced name,
            // both through DMUtil's Jaccard similarity. The spaced name drops ACTIVITY_ and turns
            // underscores into spaces, so ACTIVITY_COMMON_OFFICE is compared as "COMMON OFFICE".
            // The higher of the two scores counts for that type.
            double maxSimilarity = 0;
            ActivityType closest = ActivityType.ACTIVITY_COMMON_OFFICE;
            // Inputs shorter than 10 characters need a similarity above 0.40; longer inputs need
            // one above 0.70.
            double threshold = (input.Length < 10) ? 0.40 : 0.70;
            foreach (ActivityType type in Enum.GetValues(typeof(ActivityType))) {
                string description = type.GetDescription();
                double simEnum = DMUtil.CalculateJaccardSimilarity(input, description);
                string name = type.ToString().Replace("ACTIVITY_", "").Replace('_', ' ');
                double simStr = DMUtil.CalculateJaccardSimilarity(input, name);
                double maxSim = Math.Max(simEnum, simStr);
                // Because the test is strictly greater, the earliest type in enum order wins a
                // tie. When no type clears the threshold, the initial ACTIVITY_COMMON_OFFICE is
                // returned.
                if (maxSim > threshold && maxSim > maxSimilarity) {
                    maxSimilarity = maxSim;
                    closest = type;
                }
            }
            return closest;
        }
        // retrieves room names from XML
        // the purpose is to find names that arent being used in COMcheck
        private List<string> GetRoomNamesFromXml() {
            List<string> list = null;
            if (XmlFileHelper.IsLoaded) {
                list = new List<string>();
                foreach (XElement element in XmlFileHelper.GetElements("activityUse")) {
                    string roomName = XmlFileHelper.GetElementValueByName(element, "areaDescription");
                    if (!string.IsNullOrEmpty(roomName) && !list.Contains(roomName)) {
                        list.Add(roomName);
                    }
                }
            }
            return list;
        }
        // returns the wholeBldgUse element from xml if exists with areaDescription equal to roomName
        private XElement GetWholeBldgUseElementFromXml(string roomName) {
            // Gives null when the XML is not loaded or the name is empty. Otherwise it returns the
            // wholeBldgUse element that XmlHelper finds with an areaDescription child equal to the
            // room number.
            if (IsXmlLoaded && !string.IsNullOrEmpty(roomName)) {
                return XmlFileHelper.GetParentElementByChildValue("wholeBldgUse", "areaDescription", roomName);
            }
            return null;
        }
        // returns the activityUse element from xml if exists with areaDescription equal to roomName
        private XElement GetActivityUseElementFromXml(string roomName) {
            // Same lookup as above, but for activityUse elements. CreateActivityUseElement uses it
            // to decide between reusing an element and creating a new one.
            if (IsXmlLoaded && !string.IsNullOrEmpty(roomName)) {
                return XmlFileHelper.GetParentElementByChildValue("activityUse", "areaDescription", roomName);
            }
            return null;
        }
        // loads all rooms from the xml (for alteration projects)
        private void LoadRoomsFromXml() {
            RoomListXml = new List<RoomLModel>();
            if (XmlFileHelper.IsLoaded) {
                foreach (XElement element in XmlFileHelper.GetElements("activityUse")) {
                    string name = XmlFileHelper.GetValueByParentAndName(element, "areaDescription");
                    if (!string.IsNullOrEmpty(name)) {
                        RoomLModel room = new RoomLModel();
                    }
                }
            }
        }
        /// <summary>
        /// Database related functionality.
        /// </summary>
        private void LoadRoomsFromDb() {
            // Must run after LoadFixturesFromDb, because the check for fixtures without a room
            // reads FixtureListDb. Both lists are recreated, so repeated exports never pile up
            // rows.
            StepDescription = "loading rooms from database";
            RoomListDb = new List<RoomLModel>();
            RoomScheduleListDb = new List<RoomSModel>();
            if (IsDbReady) {
                tblRoomS tblRoomS = new tblRoomS(DbElec);
                if (tblRoomS.First()) {
                    do {
                        RoomSModel infoRoomS = new RoomSModel(tblRoomS);
                        RoomScheduleListDb.Add(infoRoomS);
                    } while (tblRoomS.Next());
                    // The placeholder schedule entry goes after the real rows, and only when the
                    // schedule table has at least one row.
                    RoomScheduleListDb.Add(new RoomSModel(0, NoRoomSpecifiedStr));
                }
                // The placeholder room is added first in the list, and only when some fixture has
                // room index 0, so those fixtures are still exported under "No Room Specified".
                if (FixtureListDb.Any(a => a.IxRoomL == 0)){
                    RoomListDb.Add(new RoomLModel(0, 0, NoRoomSpecifiedStr));
                }
                // Each room row becomes one RoomLModel. Rooms are exported in table order, after
                // any placeholder.
                tblRoomL tblRoomL = new tblRoomL(DbElec);
                if (tblRoomL.First()) {
                    do {
                        RoomLModel infoRoomL = new RoomLModel(tblRoomL);
                        RoomListDb.Add(infoRoomL);
                    } while (tblRoomL.Next());
                }
            }
        }
        /// <summary>
        /// the main filling function of this wrapper class
        /// </summary>
        /// <returns></returns>

        private bool ExportToXml() {
            // Resets the shared counter so that listPosition values and exterior keys start at 0
            // for this export.
            RoomPosition = 0;
            if (IsXmlLoaded) {
                bool saveXml = false;
                // Building info must be read first, because IsWholeBldg and IsAlteration depend on
                // it while interior elements are built.
                LoadBuildingInfoFromXml();

                // update whole bldg uses/activity uses
                LoadFixturesFromDb();
                // Rooms load after fixtures, since LoadRoomsFromDb checks the fixtures for room
                // index 0.
                LoadRoomsFromDb();
                if (RoomListDb != null) {
                    // Each room yields at most one interior element. A null result, for example
                    // from a room with no schedule entry, skips that room. saveXml turns true as
                    // soon as any upsert reports a change.
                    foreach (RoomLModel infoRoomL in RoomListDb) {
                        StepDescription = "create interior element " + infoRoomL.Number;
                        XElement useElementFromDb = CreateInteriorUseElement(infoRoomL);
                        if (useElementFromDb != null) {
                            StepDescription = "insert interior element " + infoRoomL.Number;
                            if (UpsertInteriorUseElement(useElementFromDb)) {
                                saveXml = true;
                            }
                        }
                    }
                }
                // create exterior uses
                if (LightingGroupListDb != null && LightingGroupListDb.Count > 0) {
                    // The lighting zone is set to the "other" values before any exterior use is
                    // merged. These edits reach the file only if some upsert succeeds, because
                    // saving depends on saveXml.
                    XmlFileHelper.SetElementByName("exteriorLightingZone", (ExteriorLightingZoneOther).ToString());
                    XmlFileHelper.SetElementByName("exteriorLightingZoneType", ExteriorLightingZoneTypeOther);
                    // Groups are processed in table order, and each one takes a key from the
                    // shared counter.
                    foreach (LtgGroupModel ltgGroup in LightingGroupListDb) {
                        StepDescription = "create exterior element " + ltgGroup.Name;
                        XElement ltgGroupElement = CreateExteriorUseElement(ltgGroup);
                        if (ltgGroupElement != null) {
                            StepDescription = "update exterior element " + ltgGroup.Name;
                            if (UpsertExteriorUseElement(ltgGroupElement)) {
                                saveXml = true;
                            }
                        }
                    }
                }

                // Returns the result of XmlHelper's save. When nothing changed, the file is not
                // written and the method returns false, just as when the XML is not loaded.
                if (saveXml) {
                    StepDescription = "saving COMcheck";
                    return XmlFileHelper.Save();
                }
            }
            return false;
        }
        private void LoadBuildingInfoFromXml() {
            // An element that is absent leaves the previous property value in place, which is null
            // on a fresh instance.
            StepDescription = "loading building info from COMcheck";
            if (IsXmlLoaded) {
                XElement projectType = XmlFileHelper.GetElementByName("projectType");
                if (projectType != null) {
                    ProjectType = projectType.Value;
                }
                XElement bldgUseType = XmlFileHelper.GetElementByName("bldgUseType");
                if (bldgUseType != null) {
                    BldgUseType = bldgUseType.Value;
                }
            }
        }
        private string GetExteriorLightingSpaceDescription(string input) {
            // Strips the parenthesized suffix that FormatExteriorTypeDescription adds, so "Lot A
            // (Special feature area, 100 ft2)" becomes "Lot A". Text without "(" is only trimmed,
            // and null or empty input gives an empty string. Exterior spaces can therefore be
            // matched by name even after their quantity text changed.
            if (string.IsNullOrEmpty(input)) {
                return string.Empty;
            }
            int parIdx = input.IndexOf('(');
            if (parIdx == -1) {
                return input.Trim();
            }
            return input.Substring(0, parIdx).Trim();
        }
        private bool UpsertInteriorUseElement(XElement newElement) {
            // The match key is the new element's areaDescription, which is the room number set by
            // the element builders.
            string searchValue = newElement.ElementWithDefaultNS("areaDescription").Value;
            XElement useElement = null;
            // IsWholeBldg picks the element name to search for, the same choice
            // CreateInteriorUseElement made when it built the element.
            if(IsWholeBldg()) {
                useElement = XmlFileHelper.GetElementByNameAndAttributeValue("wholeBldgUse", "areaDescription", searchValue);
            } else {
                useElement = XmlFileHelper.GetElementByNameAndAttributeValue("activityUse", "areaDescription", searchValue);
            }
            // For an existing element, a missing lighting space is attached from the new element;
            // otherwise only the fixtures list is swapped in or added. The method reports true
            // only when something was attached, so a new element without fixtures, matched to an
            // element that already has a space, reports no change.
            if (useElement != null) {
                XElement lightingSpaceElement = useElement.Element("interiorLightingSpace");
                if(lightingSpaceElement == null) {
                    XElement newLightingSpaceElement = newElement.Element("interiorLightingSpace");
                    if (newLightingSpaceElement != null) {
                        useElement.Add(newLightingSpaceElement);
                        return true;
                    }
                } else {
                    // find fixtures under lightingSpaceElement and replace otherwise add
                    XElement newFixtures = newElement.Element("interiorLightingSpace").Element("fixtures");
                    if (newFixtures != null) {
                        // check if fixtures already exists
                        XElement fixtures = lightingSpaceElement.Element("fixtures");
                        if (fixtures != null) {
                            fixtures.ReplaceWith(newFixtures);
                        } else {
                            lightingSpaceElement.Add(newFixtures);
                        }
                        return true;
                    }
                }
            } else {
                // With no existing element, XmlHelper inserts the new one under wholeBldgUses or
                // activityUses, keyed by areaDescription, and its result becomes the return value.
                if(IsWholeBldg()) {
                    return XmlFileHelper.UpsertElement("wholeBldgUses", newElement, "areaDescription");
                } else {
                    return XmlFileHelper.UpsertElement("activityUses", newElement, "areaDescription");
                }
            }
            return false;
        }
        // inserts exteriorUse into exteriorUses (outermost element identifier was automatically filled in)
        // or if already exists in exteriorUses, then it compares and replaces
        private bool UpsertExteriorUseElement(XElement newElement) {
            try {
                // Exterior uses are matched by the description inside their exteriorLightingSpace
                // child, not by areaDescription.
                string sNameParent = "exteriorUses";
                string sElementNameChild = "exteriorLightingSpace";
                string sElementKeyValue = "description";
                XElement parentParentElement = XmlFileHelper.GetElementByName(sNameParent);
                // Makes no change and returns false when the document has no exteriorUses element.
                if (parentParentElement == null) { return false; }
                string sXmlValueKey = "";
                if (string.IsNullOrEmpty(sElementNameChild)) {
                    // we are searching ourselves for value
                    XElement tempElement = newElement.ElementWithDefaultNS(sElementKeyValue);
                    if (tempElement != null) { sXmlValueKey = tempElement.Value; }
                } else {
                    // search child
                    XElement tempElement = newElement.ElementWithDefaultNS(sElementNameChild);
                    if (tempElement != null) {
                        XElement tempElement2 = tempElement.ElementWithDefaultNS(sElementKeyValue);
                        if (tempElement2 != null) { sXmlValueKey = tempElement2.Value; }
                    }
                }
                // A new element whose lighting space has no description cannot be matched, so it
                // returns false.
                if (string.IsNullOrEmpty(sXmlValueKey)) { return false; }

                // basically we are comparing two strings with area descriptions, and ignore the Area stuff afterwards 
                // seeing if they match based upon the localname of first element
                sXmlValueKey = GetExteriorLightingSpaceDescription(sXmlValueKey);

                //check each childnode of parentParent element
                IEnumerable<XElement> parentElementsAll = parentParentElement.Elements().Where(e => e.Name.LocalName == newElement.Name.LocalName);  //remember children are actually children of exteriorUses
                XElement elementMatch = parentElementsAll.FirstOrDefault(e=>{
                    XElement exteriorLightingSpaceElement = string.IsNullOrEmpty(sElementNameChild) ? e : e.ElementWithDefaultNS(sElementNameChild);
                    XElement exteriorLightingSpaceElementDescription = exteriorLightingSpaceElement != null ? exteriorLightingSpaceElement.ElementWithDefaultNS(sElementKeyValue) : null;
                    return exteriorLightingSpaceElementDescription != null && GetExteriorLightingSpaceDescription(exteriorLightingSpaceElementDescription.Value) == sXmlValueKey;
                });                

                //decide update/add
                if (elementMatch != null) {
                    elementMatch.ReplaceWith(newElement);
                } else {
                    parentParentElement.Add(newElement);
                }
                return true;
            } catch(Exception){
                return false;
            }
        }
        /// <summary>
        /// Formatting helper functions.
        /// </summary>
        private string StrFormatDouble(double value) {
            // Whole numbers print without decimals, and other values print with exactly two
            // decimals in invariant culture, so the separator is always a period. 12.0 gives "12"
            // and 12.5 gives "12.50". A negative fraction such as -2.5 leaves a nonzero remainder
            // and prints as "-2.50".
            double f = value % 1;
            if (f == 0) {
                return ((int)value).ToString();
            } else {
                return value.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);
            }
        }
        private LightingType GetLightingType(string lightingTypeString){
            LightingType lightingType;
            // Schedule text that is not an exact, case-sensitive LightingType name falls back to
            // LED. TRACK_LIGHTING is also turned into LED, so the result is never TRACK_LIGHTING.
            if (!TryParseEnum(lightingTypeString, out lightingType)) {
                lightingType = LightingType.LED;
            } else {
                if(lightingType == LightingType.TRACK_LIGHTING) {
                    // if track then we should override it to LED
                    lightingType = LightingType.LED;
                }
            }
            return lightingType;
        }

        public static bool TryParseEnum<TEnum>(string value, out TEnum result) where TEnum : struct {
            // Enum.IsDefined with a string accepts only an exact, case-sensitive member name.
            // Differently cased names or numeric text fail and leave the enum's default value in
            // result.
            if (Enum.IsDefined(typeof(TEnum), value)) {
                result = (TEnum)Enum.Parse(typeof(TEnum), value);
                return true;
            }
            result = default(TEnum);
            return false;
        }
        private string GetLampTypeOther(LightingType lightingType) {
            string value;
            // A key that is not in the table leaves value null. INCANDESCENT maps to "Incandescent
            // Other", and the other types reached through GetLightingType map to "Other".
            LampTypeOther.TryGetValue(lightingType, out value);
            return value;
        }

        // exterior use functions

        private XElement CreateExteriorUseElement(LtgGroupModel ltgGroup) {
            // Only groups with a positive index and a non-empty name become exterior uses; all
            // others give null, and ExportToXml skips them.
            if (ltgGroup == null) {
                return null;
            }
            if (ltgGroup.IxLtgGroup > 0 && !string.IsNullOrEmpty(ltgGroup.Name)) {
                // create fixtures
                List<Fixture> fixtures = null;
                // Takes the fixtures in this group from any room, leaves out those whose IExempt
                // is -1, and groups the rest by schedule index. Each schedule type becomes one
                // Fixture whose quantity is the row count, so four fixtures of schedule 5 in the
                // group give one entry with quantity 4.
                var groups = FixtureListDb.Where(a => a.IxLtgGroup == ltgGroup.IxLtgGroup && (a.IExempt != -1 || a.IExempt == null)).GroupBy(a => a.IxLtgS);
                if (groups != null && groups.Count() > 0) {
                    fixtures = new List<Fixture>();
                    foreach (var group in groups) {
                        int ixLtgS = (int)group.Key;
                        int qty = group.Count();
                        // add some validation
                        // must have fixture type (else other calculations wont work)
                        var fixtureSchedule = FixtureScheduleListDb.FirstOrDefault(a=>a.IxLtgS == ixLtgS);
                        // Schedule types that are absent from the schedule list or flagged BExempt
                        // are dropped, so the list can end up empty but not null.
                        if (fixtureSchedule != null && !fixtureSchedule.BExempt) {
                            Fixture fixture = CreateFixture(fixtureSchedule);
                            if (fixture != null) {
                                fixture.Quantity = qty;
                                fixtures.Add(fixture);
                            }
                        }
                    }
                }
                // A key is drawn from the shared counter every time, even when an existing
                // exteriorUse is reused later and the key is not written.
                int key = GenerateRoomPosition();
                // Every group is exported as a special feature area, measured by the group's area
                // in that type's unit (ft2). A missing area counts as 0, and the use is never
                // tradable.
                ExteriorType exteriorType = ExteriorType.EXTERIOR_SPECIAL_FEATURE;
                string areaDescription = ltgGroup.Name;
                double useQuantity = ltgGroup.Area ?? 0;
                bool isTradable = false;

                return CreateExteriorUseElement(key, exteriorType, areaDescription, useQuantity, isTradable, fixtures);
            } else {
                return null;
            }
        }

        /// <summary>
        /// Only gathers fixture information which is common to both interior & exterior
        /// </summary>
        /// <returns></returns>
        private Fixture CreateFixture(LtgSModel ltgSModel) {
            // Quantity is not set here. Callers set it afterwards to the count of matching fixture
            // rows, so interior and exterior uses can share this builder.
            if(ltgSModel == null) {
                return null;
            }

            // LampWattage is a deprecated element - we should just save this as zero (COMcheck v3.2)
            Fixture fixture = new Fixture();
            fixture.LampWattage = 0;  

            // lightingType
            LightingType lightingType = GetLightingType(ltgSModel.FixtureType);
            // The written lightingType is the enum member name. Later checks, such as the "LED"
            // comparison and IsFixtureFluorescent, test this text.
            fixture.LightingType = lightingType.ToString();

            // typeOfFixture
            fixture.TypeOfFixture = ltgSModel.LF_KEY;

            // description
            fixture.Description = GetFixtureDescription(ltgSModel);

            // fixtureType
            string fixtureType = "";
            // The lookup uses the raw schedule FixtureType, not the mapped LightingType. A
            // TRACK_LIGHTING schedule therefore gets lightingType LED but fixtureType "Track
            // Lighting". An unknown FixtureType takes the text of the mapped LightingType.
            FixtureTypeConvert.TryGetValue(ltgSModel.FixtureType, out fixtureType);
            fixture.FixtureType = fixtureType ?? FixtureTypeConvert[lightingType.ToString()];

            // lampType
            fixture.LampType = GetLampTypeOther(lightingType);

            // ballast
            fixture.Ballast = GetBallastFromLtgS(ltgSModel);

            // numberOfLamps
            fixture.NumberOfLamps = GetNumLampsFromLtgS(ltgSModel);

            // fixtureWattage
            fixture.FixtureWattage = GetFixtureWattsFromLtgS(ltgSModel);

            // The Fixture carries everything CreateFixtureElement writes, apart from the
            // listPosition it assigns.
            return fixture;            
        }
        
        private XElement CreateFixtureElement(bool isInterior, List<Fixture> fixtures) {
            // Gives null for a null or empty list. Callers take null to mean that any existing
            // fixtures element stays as it is.
            XElement fixturesElement = null;
            if (fixtures != null && fixtures.Count > 0) {
                // listPosition is the zero-based index in list order. Interior fixtures get a
                // ballast element only when a ballast name exists and the lighting type text is
                // not "LED".
                if (isInterior) {
                    fixturesElement = new XElement("fixtures",
                                                   fixtures.Select((fixture, index) => {
                                                       var fixtureElem = new XElement("fixture",
                                                           new XElement("listPosition", index),
                                                           new XElement("lampWattage", fixture.LampWattage),
                                                           new XElement("lightingType", fixture.LightingType),
                                                           new XElement("typeOfFixture", new XCData(fixture.TypeOfFixture)),
                                                           new XElement("description", new XCData(fixture.Description)),
                                                           new XElement("fixtureType", new XCData(fixture.FixtureType)),
                                                           new XElement("lampType", fixture.LampType)
                                                       );

                                                       // Add ballast only if LightingType is not LED
                                                       if (!string.IsNullOrEmpty(fixture.Ballast) && fixture.LightingType != "LED") {
                                                           fixtureElem.Add(new XElement("ballast", fixture.Ballast));
                                                       }
                                                       fixtureElem.Add(
                                                           new XElement("numberOfLamps", fixture.NumberOfLamps),
                                                           new XElement("fixtureWattage", fixture.FixtureWattage),
                                                           new XElement("quantity", fixture.Quantity)
                                                       );

                                                       return fixtureElem;
                                                   })
                                               );
                } else {
                    // Exterior fixtures get a ballast element only for fluorescent lighting types,
                    // even when the ballast value is empty. The null passed for other types is
                    // skipped by the XElement constructor.
                    fixturesElement = new XElement("fixtures",
                                                     fixtures.Select((fixture, index) =>
                                                                     new XElement("fixture",
                                                                         new XElement("listPosition", index),
                                                                         new XElement("lampWattage", fixture.LampWattage),
                                                                         new XElement("lightingType", fixture.LightingType),
                                                                         new XElement("typeOfFixture", new XCData(fixture.TypeOfFixture)),
                                                                         new XElement("description", new XCData(fixture.Description)),
                                                                         new XElement("fixtureType", new XCData(fixture.FixtureType)),
                                                                         new XElement("lampType", fixture.LampType),
                                                                         //Don't include ballast node, if it's not fluourescent
                                                                         (IsFixtureFluorescent(fixture)) ? new XElement("ballast", fixture.Ballast) : null,
                                                                         new XElement("numberOfLamps", fixture.NumberOfLamps),
                                                                         new XElement("fixtureWattage", fixture.FixtureWattage),
                                                                         new XElement("quantity", fixture.Quantity)
                                                                    )));
                }
            }
            return fixturesElement;
        }

        private bool IsFixtureFluorescent(Fixture fixture)
        {
            // A case-insensitive substring test on the lighting type text, true for names such as
            // LONG_FLUOR and COMP_FLUOR.
            return fixture.LightingType.IndexOf("FLUOR", StringComparison.OrdinalIgnoreCase) >= 0;
        }

        private XElement GetExteriorUseElement(string areaDescription) {
            // Looks up an existing exteriorUse through its areaDescription child, which for
            // lighting groups is the group name. Gives null when the XML is not loaded or the name
            // is empty.
            if (IsXmlLoaded && !string.IsNullOrEmpty(areaDescription)) {
                return XmlFileHelper.GetParentElementByChildValue("exteriorUse", "areaDescription", areaDescription);
            } else {
                return null;
            }
        }

        private XElement CreateExteriorLightingSpaceElement(ExteriorType exteriorType, string areaDescription, double useQuantity, string quantityUnits) {
            // The formatted description is wrapped in CDATA, so characters taken from the group
            // name need no escaping.
            XElement element = new XElement("exteriorLightingSpace",
                                    new XElement("description", 
                                        new XCData(FormatExteriorTypeDescription(exteriorType, areaDescription, useQuantity, quantityUnits))
                                    )
                                );
            return element;
        }

        private XElement CreateExteriorUseElement(int key, ExteriorType exteriorType, string areaDescription, double useQuantity, bool isTradable, List<Fixture> fixtures) {
            // Built first. It is null when there are no fixtures, and in that case any fixtures
            // already in the document are kept.
            XElement fixtureElement = CreateFixtureElement(false, fixtures);
            XElement element = GetExteriorUseElement(areaDescription);            
            // The indexer needs the type to exist in the unit table. The power-density table is
            // read only when a new element has to be created.
            string quantityUnits = ExteriorTypeUnitLookup[exteriorType];
            // An exteriorUse already in the document is reused and edited in place. Otherwise a
            // new one is built from the key, the type name, the area description in CDATA, the
            // type's power density, the formatted quantity, the units and the tradable flag.
            if (element == null) {
                double powerDensity = ExteriorPowerDensityLookup[exteriorType];
                
                // create exterior use
                element = new XElement("exteriorUse",
                                new XElement("key", key),
                                new XElement("exteriorType", exteriorType.ToString()),
                                new XElement("areaDescription", new XCData(areaDescription)),
                                new XElement("powerDensity", powerDensity),
                                new XElement("useQuantity", StrFormatDouble(useQuantity)),
                                new XElement("quantityUnits", quantityUnits),
                                new XElement("isTradable", isTradable)
                            );
            }
            if (element != null) {                 
                // check between exteriorUse and exteriorLightingSpace if fixtures exist already
                XElement lightingSpaceElement = XmlFileHelper.GetElementByParentAndName(element, "exteriorLightingSpace");
                // A missing lighting space is created with the formatted description, such as "Lot
                // A (Special feature area, 150 ft2)", and attached.
                if(lightingSpaceElement == null) {
                    lightingSpaceElement = CreateExteriorLightingSpaceElement(exteriorType, areaDescription, useQuantity, quantityUnits);
                    element.Add(lightingSpaceElement);
                }
                if (lightingSpaceElement != null) {
                    // check fixtures
                    if (fixtureElement != null) {
                        // check if fixtures already exists
                        XElement fixtures = XmlFileHelper.GetElementByParentAndName(lightingSpaceElement, "fixtures");
                        // Existing fixtures are replaced as a whole rather than merged, so
                        // fixtures removed from the database also disappear from the file.
                        if(fixtures != null) {
                            fixtures.ReplaceWith(fixtureElement);
                        } else {
                            lightingSpaceElement.Add(fixtureElement);
                        }                        
                    }
                }

            }
            return element;
        }
        
        private bool IsWholeBldg(){
            // A case-insensitive comparison with the WHOLE_BLDG member name. BldgUseType comes
            // from LoadBuildingInfoFromXml.
            return BldgUseType.Equals(BuildingUseType.WHOLE_BLDG.ToString(), StringComparison.InvariantCultureIgnoreCase);
        }

        private XElement CreateInteriorUseElement(RoomLModel roomL) {
            // Whole-building projects get wholeBldgUse elements and all other projects get
            // activityUse elements. UpsertInteriorUseElement makes the same choice when it merges.
            if (IsWholeBldg()) {
                return CreateWholeBldgUseElement(roomL);
            } else {
                return CreateActivityUseElement(roomL);
            }
        }
        private XElement CreateWholeBldgUseElement(RoomLModel roomL) {
            if (roomL == null) {
                return null;
            }
            XElement useElement = null;
            // The room's schedule entry is found by IxRoomS. A room without one returns null and
            // is not exported.
            RoomSModel activityType = RoomScheduleListDb.FirstOrDefault(a => a.IxRoomS == roomL.IxRoomS);
            if (activityType != null) {
                /* no rooms in COMcheck DB == COMcheck error
                   don't import any fixtures unless tagged to room
                   there cant be a typeName and number with repeating fixtures
                */

                // create fixtures
                List<Fixture> fixtures = null;
                // Takes only the fixtures in this room that belong to no lighting group
                // (IxLtgGroup 0), because grouped fixtures go to exterior uses, and leaves out
                // those whose IExempt is -1. Each schedule type with a schedule row that is
                // present and not exempt becomes one Fixture, whose quantity is the number of
                // matching rows.
                var groups = FixtureListDb.Where(a => a.IxRoomL == roomL.IxRoomL && a.IxLtgGroup == 0 && (a.IExempt != -1 || a.IExempt == null)).GroupBy(a => a.IxLtgS);
                if (groups != null && groups.Count() > 0) {
                    fixtures = new List<Fixture>();
                    foreach (var group in groups) {
                        int ixLtgS = (int)group.Key;
                        int qty = group.Count();
                        // add some validation
                        // must have fixture type (else other calculations wont work)
                        var fixtureSchedule = FixtureScheduleListDb.FirstOrDefault(a=>a.IxLtgS == ixLtgS);
                        if (fixtureSchedule != null && !fixtureSchedule.BExempt) {
                            Fixture fixture = CreateFixture(fixtureSchedule);
                            if (fixture != null) {
                                fixture.Quantity = qty;
                                fixtures.Add(fixture);
                            }
                        }
                    }
                }

                // The room index becomes the key, and the use type is fixed to office for every
                // room.
                int ix = (int)roomL.IxRoomL;

                WholeBldgType wholeBldgType = WholeBldgType.WHOLE_BUILDING_OFFICE;

                string areaDescription = roomL.Number;
                // A missing height or area counts as 0. Both are rounded to two decimals before
                // formatting, so an area of 250.456 is written as 250.46.
                double ceilingHeight = Math.Round(roomL.CeilingHeight ?? 0, 2);
                double floorArea = Math.Round(roomL.Area ?? 0, 2);
                useElement = GetWholeBldgUseElementFromXml(areaDescription);

                // A wholeBldgUse already tied to this room number is reused. Only a new one takes
                // a list position from the shared counter, and it gets zero power density and zero
                // internal load.
                if (useElement == null) {
                    double powerDensity = 0.0;
                    int position = GenerateRoomPosition();
                    double internalLoad = 0.0;
                    ConstructionType constructionType = ConstructionType.NON_RESIDENTIAL;
                    useElement = new XElement("wholeBldgUse",
                        new XElement("wholeBldgType", wholeBldgType.ToString()), 
                        new XElement("key", ix), 
                        new XElement("areaDescription", new XCData(areaDescription)),
                        new XElement("powerDensity", powerDensity), 
                        new XElement("internalLoad", internalLoad), 
                        new XElement("ceilingHeight", StrFormatDouble(ceilingHeight)), 
                        new XElement("listPosition", position),
                        new XElement("constructionType", constructionType.ToString()), 
                        new XElement("floorArea", StrFormatDouble(floorArea))
                        );
                }
                if (useElement != null) {
                    // add space if not already added/exists
                    XElement elementSpace = XmlFileHelper.GetElementByParentAndName(useElement, "interiorLightingSpace");
                    // The lighting space is created only when missing. Its description follows the
                    // "101 (type description, 250.46 sq.ft.)" pattern.
                    if (elementSpace == null) {
                        elementSpace = CreateInteriorLightingSpaceElement(wholeBldgType, areaDescription, floorArea);
                        if (elementSpace != null) {
                            useElement.Add(elementSpace);
                        }
                    }
                    if (elementSpace != null) {
                        // add fixtures if applicable
                        XElement elementFixtures = CreateFixtureElement(true, fixtures);
                        if (elementFixtures != null) {
                            // check if fixtures already exists
                            XElement fixturesExist = XmlFileHelper.GetElementByParentAndName(elementSpace, "fixtures");
                            // An existing fixtures element is replaced whole. When the room has no
                            // qualifying fixtures, elementFixtures is null and the current
                            // fixtures stay.
                            if (fixturesExist != null) {
                                fixturesExist.ReplaceWith(elementFixtures);
                            } else {
                                elementSpace.Add(elementFixtures);
                            }
                        }
                    }
                }
            }
            return useElement;
        }

        // affected by xml
        private XElement CreateActivityUseElement(RoomLModel roomL) {
            if (roomL == null) {
                return null;
            }
            XElement useElement = null;
            // Same schedule lookup as in the whole-building case; a room without a schedule entry
            // is not exported.
            RoomSModel activityType = RoomScheduleListDb.FirstOrDefault(a => a.IxRoomS == roomL.IxRoomS);
            if (activityType != null) {
                /* no rooms in COMcheck DB == COMcheck error
                   don't import any fixtures unless tagged to room
                   there cant be a typeName and number with repeating fixtures
                */

                // create fixtures
                List<Fixture> fixtures = null;
                // Same fixture selection as for whole-building uses: fixtures in this room, in no
                // lighting group, and without IExempt -1.
                var groups = FixtureListDb.Where(a => a.IxRoomL == roomL.IxRoomL && a.IxLtgGroup == 0 && (a.IExempt != -1 || a.IExempt == null)).GroupBy(a => a.IxLtgS);
                if (groups != null && groups.Count() > 0) {
                    fixtures = new List<Fixture>();
                    foreach (var group in groups) {
                        int ixLtgS = (int)group.Key;
                        int qty = group.Count();
                        // add some validation
                        // must have fixture type (else other calculations wont work)
                        var fixtureSchedule = FixtureScheduleListDb.FirstOrDefault(a=>a.IxLtgS == ixLtgS);
                        if (fixtureSchedule != null && !fixtureSchedule.BExempt) {
                            Fixture fixture = CreateFixture(fixtureSchedule);
                            if (fixture != null) {
                                fixture.Quantity = qty;
                                fixtures.Add(fixture);
                            }
                        }
                    }
                }

                int ix = (int)roomL.IxRoomL;

                // COMcheck DB validation
                ActivityType typeName = FindClosestActivityTypeMatchJaccard(activityType.Description);

                // The room number becomes the areaDescription, which UpsertInteriorUseElement
                // later uses as the match key.
                string areaDescription = roomL.Number;
                double ceilingHeight = Math.Round(roomL.CeilingHeight ?? 0, 2);
                double floorArea = Math.Round(roomL.Area ?? 0, 2);
                return CreateActivityUseElement(ix, typeName, areaDescription, ceilingHeight, floorArea, fixtures);
            } else {
                return null;
            }
        }
        private XElement CreateInteriorLightingSpaceElement(string description) {
            XElement element = null;
            // An empty description gives null, so no lighting space is created. Otherwise the
            // space gets no allowance and zero rcr values.
            if (!string.IsNullOrEmpty(description)) {
                double allowFloorArea = 0;
                double rcrPerimeter = 0;
                double rcrHeightFloorToWorkplane = 0;
                double rcrHeightWorkplaneToLum = 0;
                element = new XElement("interiorLightingSpace",
                                          new XElement("description", new XCData(description)),
                                          new XElement("allowanceType", AllowanceType.ALLOWANCE_NONE.ToString()),
                                          new XElement("allowanceFloorArea", allowFloorArea),
                                          new XElement("rcrPerimeter", rcrPerimeter),
                                          new XElement("rcrFloorToWorkplaneHeight", rcrHeightFloorToWorkplane),
                                          new XElement("rcrWorkplaneToLuminaireHeight", rcrHeightWorkplaneToLum)
                                      );
                // For alteration projects, the alteration fields are added with zero counts and
                // wattages and the EXEMPT_NOT_SET state.
                if (IsAlteration) {
                    int preAltNumFixtures = 0; // per building
                    int numFixturesAltered = 0;  // per room
                    double preAltTotalWatts = 0.0; // per building
                    double postAltTotalWatts = 0.0; // per room
                    element.Add(
                        new XElement("altExemptType", "EXEMPT_NOT_SET"),
                        new XElement("preAltNumberFixtures", preAltNumFixtures),
                        new XElement("numFixturesAlteredOrAdded", numFixturesAltered),
                        new XElement("preAltTotalWattage", preAltTotalWatts),
                        new XElement("postAltTotalWattage", postAltTotalWatts)
                    );
                }
            }
            return element;
        }
        private XElement CreateInteriorLightingSpaceElement(WholeBldgType wholeBldgType, string areaDescription, double floorArea) {
            // Describes the space with the whole-building type's description text and the sq.ft.
            // unit.
            return CreateInteriorLightingSpaceElement(CreateInteriorLightingSpaceDescription(areaDescription, wholeBldgType, floorArea, "sq.ft."));
        }
        private XElement CreateInteriorLightingSpaceElement(ActivityType activityType, string areaDescription, double floorArea) {
            // Describes the space with the activity type's description text and the sq.ft. unit.
            return CreateInteriorLightingSpaceElement(CreateInteriorLightingSpaceDescription(areaDescription, activityType, floorArea, "sq.ft."));
        }

        private XElement CreateActivityUseElement(int key, ActivityType activityType, string areaDescription, double ceilingHeight, double floorArea, List<Fixture> fixtures) {
            // An activityUse already tied to this room number is reused and edited in place.
            XElement useElement = GetActivityUseElementFromXml(areaDescription);
            if (useElement == null) {                
                // The activity description repeats the room number rather than the schedule text.
                string activityDescription = areaDescription; // always want to put this area description in
                double powerDensity = 0.0;
                // Power density and internal load come from the activity lookups. TryGetValue
                // leaves 0 for a type that is missing from either table.
                InteriorPowerDensityLookup.TryGetValue(activityType, out powerDensity);
                // Only a newly created activityUse takes a list position from the shared counter.
                int position = GenerateRoomPosition();
                double internalLoad = 0.0;
                InternalLoadLookup.TryGetValue(activityType, out internalLoad);                
                ConstructionType constructionType = ConstructionType.NON_RESIDENTIAL;
                useElement = new XElement("activityUse",
                                        new XElement("key", key), 
                                        new XElement("activityType", activityType.ToString()), 
                                        new XElement("activityDescription", new XCData(activityDescription)), 
                                        new XElement("areaDescription", new XCData(areaDescription)),
                                        new XElement("powerDensity", powerDensity), 
                                        new XElement("ceilingHeight", StrFormatDouble(ceilingHeight)), 
                                        new XElement("internalLoad", internalLoad), 
                                        new XElement("listPosition", position),
                                        new XElement("constructionType", constructionType.ToString()), 
                                        new XElement("floorArea", StrFormatDouble(floorArea))
                                        );
            }
            if (useElement != null) {
                // add space if not already added/exists
                XElement elementSpace = XmlFileHelper.GetElementByParentAndName(useElement, "interiorLightingSpace");
                // The lighting space is created only when missing, with a description built from
                // the activity type and the floor area.
                if (elementSpace == null) {
                    elementSpace = CreateInteriorLightingSpaceElement(activityType, areaDescription, floorArea);
                    useElement.Add(elementSpace);
                }
                if (elementSpace != null) {
                    // add fixtures if applicable
                    XElement elementFixtures = CreateFixtureElement(true, fixtures);
                    if (elementFixtures != null) {
                        // check if fixtures already exists
                        XElement fixturesExist = XmlFileHelper.GetElementByParentAndName(elementSpace, "fixtures");
                        // An existing fixtures element is replaced whole. When the room has no
                        // qualifying fixtures, elementFixtures is null and the current fixtures
                        // stay.
                        if (fixturesExist != null) {
                            fixturesExist.ReplaceWith(elementFixtures);
                        } else {
                            elementSpace.Add(elementFixtures);
                        }
                    }
                }
            }
            return useElement;
        }

        /// <summary>
        /// These are used to format description appended to 'areaDescription' element
        /// </summary>
        /// <param name="areaDescription"></param>
        /// <param name="wholeBldgType"></param>
        /// <param name="dArea"></param>
        /// <param name="unitType"></param>
        /// <returns></returns>
        private string CreateInteriorLightingSpaceDescription(string areaDescription, WholeBldgType wholeBldgType, double dArea, string unitType) {            
            string description = wholeBldgType.GetDescription();
            // Produces "area (type description, area unit)". For example room "101" with an area
            // of 250.5 gives "101 (<type description>, 250.50 sq.ft.)".
            return string.Format("{0} ({1}, {2} {3})", areaDescription, description, StrFormatDouble(dArea), unitType);
        }

        private string CreateInteriorLightingSpaceDescription(string areaDescription, ActivityType activityType, double dArea, string unitType) {
            string description = activityType.GetDescription();
            // Same pattern as the whole-building overload, but with the activity type's
            // description text.
            return string.Format("{0} ({1}, {2} {3})", areaDescription, description, StrFormatDouble(dArea), unitType);
        }

        private string CreateExteriorLightingSpaceDescription(string areaDescription, double dArea, string unitType) {
            return string.Format("{0} ({1} {2})", areaDescription, StrFormatDouble(dArea), unitType);
        }
        // new function for the exterior types
        private string FormatExteriorTypeDescription(ExteriorType exteriorType, string areaDescription, double area, string unitDesc){            
            string desc = "";
            // just chopping off the decimal.. maybe perhaps we should round.. 4.6 becomes 4.. same thing
            string areaStr = ((int)Math.Floor(area)).ToString();
            // The type text comes from the description table, and its indexer needs the type to be
            // present. Without an area description the type text leads, as in "Special feature
            // area (150 ft2)". With one, the area description leads and the type text moves inside
            // the parentheses, where GetExteriorLightingSpaceDescription later strips it.
            string descKeyName = ExteriorTypeDescLookup[exteriorType];
            if (string.IsNullOrEmpty(areaDescription)) {
                desc = string.Format("{0} ({1} {2})", descKeyName, areaStr, unitDesc);
            } else {
                desc = string.Format("{0} ({1}, {2} {3})", areaDescription, descKeyName, areaStr, unitDesc);
            }
            return desc;
        }
        /// <summary>
        /// Loads all data from the fixture schedule and lighting fixture database tables.
        /// </summary>
        private void LoadFixturesFromDb() {
            // All three lists are recreated empty on each call. When IsDbReady is false they stay
            // empty, and the later stages then produce no elements.
            StepDescription = "loading fixtures from database";
            FixtureListDb = new List<LtgLModel>();
            FixtureScheduleListDb = new List<LtgSModel>();
            LightingGroupListDb = new List<LtgGroupModel>();
            if (IsDbReady) {
                // Each table is walked with First/Next and gives one model per row. Loading only
                // reads the tables; the lists are linked later by IxLtgS, IxRoomL and IxLtgGroup.
                tblLtgS tblLtgS = new tblLtgS(DbElec);
                if (tblLtgS.First()) {
                    do {
                        LtgSModel infoLtgS = new LtgSModel(tblLtgS);
                        FixtureScheduleListDb.Add(infoLtgS);
                    } while (tblLtgS.Next());
                }
                tblLtgL tblLtgL = new tblLtgL(DbElec);
                if (tblLtgL.First()) {
                    do {
                        LtgLModel infoLtgL = new LtgLModel(tblLtgL);
                        FixtureListDb.Add(infoLtgL);
                    } while (tblLtgL.Next());
                }

                tblLtgGroup tblLtgGrp = new tblLtgGroup(DbElec);
                if (tblLtgGrp.First()) {
                    do {
                        LtgGroupModel ltgGrp = new LtgGroupModel(tblLtgGrp);
                        LightingGroupListDb.Add(ltgGrp);
                    } while (tblLtgGrp.Next());
                }
            }
        }
        #endregion
    }
}
