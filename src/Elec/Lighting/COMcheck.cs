using Autodesk.AutoCAD.DatabaseServices;
using DorleRa.DB.Electrical;
using DorleRa.Utilities;
using DorleRa.Utilities.Lisp;
using DorleRa.Utilities.Xml;
using Jet64Lib;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;


namespace DorleRa.Elec.Lighting
{
    internal class COMcheck : IDisposable
    {
        public COMcheck(string dbFilePath, string cxlFilePath)
        {
            DatabaseFilePath = dbFilePath;
            XmlFilePath = cxlFilePath;
            StepDescription = "loading xml '" + XmlFilePath + "'";
            XmlFileHelper = new XmlHelper(XmlFilePath);
            // The result is not checked here. The later loads test IsDbReady and find nothing when
            // the database did not open.
            OpenDatabase();
        }

        ~COMcheck()
        {
            // Closes the database when Dispose was never called.
            Dispose(false);
        }

        #region Constants
        private const short ExteriorLightingZoneOther = 3;
        private const string ExteriorLightingZoneTypeOther = "EXT_ZONE_OTHER";
        private const string XmlNs = "http://energycode.pnl.gov/ns/ComCheckBuildingSchema";
        private const string XmlNsXs = "http://www.w3.org/2001/XMLSchema-instance";
        private const string NoRoomSpecifiedStr = "No Room Specified";
        #endregion Constants

        public string DatabaseFilePath { get; set; }
        public string XmlFilePath { get; set; }
        public XmlHelper XmlFileHelper { get; set; }
        public List<LtgGroupModel> LightingGroupListDb { get; set; }
        public List<RoomSModel> RoomScheduleListDb { get; set; }
        public List<RoomLModel> RoomListDb { get; set; }
        public List<RoomLModel> RoomListXml { get; set; }
        private List<LtgLModel> FixtureListDb { get; set; }
        private List<LtgSModel> FixtureScheduleListDb { get; set; }
        public bool IsDbReady { get { return DbElec != null && DbElec.StatusIsOk(); } }
        public bool IsXmlLoaded { get { return XmlFileHelper != null && XmlFileHelper.IsLoaded; } }
        public string ProjectType { get; set; }
        public string BldgUseType { get; set; }
        public bool IsAlteration { get { return ProjectType == "ALTERATION"; } }
        private DBConnection DbElec { get; set; }
        private int RoomPosition { get; set; }
        private string StepDescription { get; set; }


        /// <summary>
        /// Opens the database connections.
        /// </summary>
        /// <returns>true if the database connection was opened successfully, false if not.</returns>
        private bool OpenDatabase()
        {
            StepDescription = "opening database '" + DatabaseFilePath + "'";
            if (DbElec == null)
                DbElec = new Jet64Lib.DBConnection();
            // An already open connection with an OK status is reused as is.
            if (DbElec.IsOpen() && DbElec.StatusIsOk())
                return true;
            else
            {
                if (File.Exists(DatabaseFilePath))
                {
                    String openResult = DbElec.Open(DatabaseFilePath, false, false);
                    // An empty result or '*REPAIR*' counts as unreadable and the user is told. A
                    // missing file returns false without a message.
                    if (String.IsNullOrEmpty(openResult) || openResult == "*REPAIR*")
                    {
                        MessageBox.Show("Database could not be read.", "DorleRa Electrical");
                        return false;
                    }
                    else
                        return true;
                }
                return false;
            }
        }


        /// <summary>
        /// Closes the database connection and commits remianing changes only.
        /// </summary>
        private void CloseDatabase()
        {
            if (DbElec != null)
            {
                if (DbElec.IsOpen())
                    DbElec.Close();
                // Nulling the connection makes IsDbReady false from here on.
                DbElec = null;
            }
        }


        /// <summary>
        /// Write out fixtures and room data to the selected xml file.
        /// </summary>
        /// <param name="rbArgs">The rbArgs.</param>
        /// <returns></returns>
        public static bool UpdateWeb(ResultBuffer rbArgs)
        {
            COMcheck comCheck = null;
            try
            {
                // Expects two strings from the LISP caller: the database path first, then the
                // project file path.
                ResultBufferIterator iterator = new ResultBufferIterator(rbArgs);
                string dbFilePath, cxlFilePath;
                if (iterator.GetNext(out dbFilePath) && iterator.GetNext(out cxlFilePath))
                {
                    comCheck = new COMcheck(dbFilePath, cxlFilePath);
                    if (comCheck.IsXmlLoaded && comCheck.ExportToXml())
                    {
                        // The database is closed before the completion message is shown.
                        comCheck.Dispose();
                        MessageBox.Show("COMcheck export complete.", "DorleRa Electrical");
                        return true;
                    }
                }
                else
                    MessageBox.Show("Unable to read paths.", "DorleRa Electrical");
            }
            catch (Exception)
            {
                string message = "An error occurred. Unable to export to COMcheck.";
                // StepDescription names the last step started, so the message shows where the
                // export stopped.
                if (comCheck != null && !String.IsNullOrEmpty(comCheck.StepDescription))
                    message += "\n\n" + comCheck.StepDescription;
                MessageBox.Show(message, "DorleRa Electrical");
            }
            finally
            {
                // Closes the database on every path; a second Dispose does nothing.
                if (comCheck != null)
                    comCheck.Dispose();
            }
            return false;
        }


        /// <summary>
        /// Disposes of all managed and unmanaged resources being used.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposes of all managed and unmanaged resources being used.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // Repeat calls do nothing. The database is closed whether this runs from Dispose or
            // from the finalizer.
            if (!_disposed)
            {
                CloseDatabase();
                _disposed = true;
            }
        }

        private bool _disposed;


        #region Lookups
        /// <summary>
        /// Keys are the LightingType names as stored in the schedule's FixtureType. Values are the
        /// fixtureType text written to the file.
        /// </summary>
        private static Dictionary<string, string> FixtureTypeConvert = new Dictionary<string, string>
        {
            { "LONG_FLUOR", "Linear Fluorescent" },
            { "COMP_FLUOR", "Compact Fluorescent" },
            { "HID", "HID" },
            { "INCANDESCENT", "Incandescent" },
            { "HALOGEN", "Halogen" },
            { "TRACK_LIGHTING", "Track Lighting" },
            { "LED", "LED" },
            { "INDUCTION", "Induction" }
        };


        private static Dictionary<LightingType, string> LampTypeOther = new Dictionary<LightingType, string>
        {
            { LightingType.LONG_FLUOR, "Other" },
            { LightingType.COMP_FLUOR, "Other" },
            { LightingType.HID, "Other" },
            { LightingType.INCANDESCENT, "Incandescent Other" },
            { LightingType.HALOGEN, "Other" },
            { LightingType.TRACK_LIGHTING, "" },
            { LightingType.LED, "Other" },
            { LightingType.INDUCTION, "Other" }
        };


        /// <summary>
        /// Allowance per unit named in ExteriorTypeUnitLookup, e.g. 0.10 per ft2 of driveway or 90
        /// per ATM. Read by indexer, so every type that can reach a new element needs an entry.
        /// </summary>
        private static Dictionary<ExteriorType, double> ExteriorPowerDensityLookup = new Dictionary<ExteriorType, double>
        {
            { ExteriorType.EXTERIOR_ATM_NIGHT_DEPOSIT, 90.0 },
            { ExteriorType.EXTERIOR_DRIVE_UP_WINDOW, 400.0 },
            { ExteriorType.EXTERIOR_DRIVEWAY, 0.10 },
            { ExteriorType.EXTERIOR_EMERGENCY_SERVICES, 0.50 },
            { ExteriorType.EXTERIOR_ENTRY_CANOPY, 0.40 },
            { ExteriorType.EXTERIOR_SALES_CANOPY, 0.80 },
            { ExteriorType.EXTERIOR_GUARDED_FACILITY, 0.75 },
            { ExteriorType.EXTERIOR_ILLUMINATED_AREA_WALL, 0.15 },
            { ExteriorType.EXTERIOR_ILLUMINATED_LENGTH_WALL, 3.75 },
            { ExteriorType.EXTERIOR_MAIN_ENTRY, 30.0 },
            { ExteriorType.EXTERIOR_OTHER_ENTRY, 20.0 },
            { ExteriorType.EXTERIOR_OUTDOOR_SALES, 0.50 },
            { ExteriorType.EXTERIOR_PARKING_AREA, 0.10 },
            { ExteriorType.EXTERIOR_PARKING_NEAR_24_HOUR_RETAIL, 800.0 },
            { ExteriorType.EXTERIOR_PLAZA_AREA, 0.16 },
            { ExteriorType.EXTERIOR_PEDESTRIAN_TUNNEL, 0.20 },
            { ExteriorType.EXTERIOR_SALES_LOT_STREET_FRONTAGE, 10.0 },
            { ExteriorType.EXTERIOR_SPECIAL_FEATURE, 0.16 },
            { ExteriorType.EXTERIOR_STAIRWAY, 1.0 }
        };


        /// <summary>
        /// Read with TryGetValue, so activity types not listed get 0.
        /// </summary>
        public static Dictionary<ActivityType, double> InteriorPowerDensityLookup = new Dictionary<ActivityType, double>
        {
            { ActivityType.ACTIVITY_AUTO_REPAIR, 0.9 },
            { ActivityType.ACTIVITY_LAW_COURTHOUSE, 1.2 },
            { ActivityType.ACTIVITY_COMMON_CONFERENCE_HALL, 1.2 },
            { ActivityType.ACTIVITY_FOOD_LOUNGE, 1.3 },
            { ActivityType.ACTIVITY_FOOD_CAFETERIA, 1.4 },
            { ActivityType.ACTIVITY_COMMON_DORM, 1.0 },
            { ActivityType.ACTIVITY_GYM_EXERCISE, 1.0 },
            { ActivityType.ACTIVITY_COMMON_HOSPITAL, 1.2 },
            { ActivityType.ACTIVITY_COMMON_HOTEL, 1.0 },
            { ActivityType.ACTIVITY_COMMON_MANUFACTURING, 1.3 },
            { ActivityType.ACTIVITY_COMMON_MOTEL, 1.0 },
            { ActivityType.ACTIVITY_MULTIFAMILY, 0.7 },
            { ActivityType.ACTIVITY_COMMON_OFFICE, 1.0 },
            { ActivityType.ACTIVITY_COMMON_RELIGIOUS, 1.3 }
        };


        /// <summary>
        /// Read with TryGetValue, so activity types not listed get 0.
        /// </summary>
        public static Dictionary<ActivityType, double> InternalLoadLookup = new Dictionary<ActivityType, double>
        {
            { ActivityType.ACTIVITY_AUTO_REPAIR, 1.74 },
            { ActivityType.ACTIVITY_LAW_COURTHOUSE, 1.80 },
            { ActivityType.ACTIVITY_COMMON_CONFERENCE_HALL, 2.40 },
            { ActivityType.ACTIVITY_FOOD_LOUNGE, 1.67 },
            { ActivityType.ACTIVITY_FOOD_CAFETERIA, 1.97 },
            { ActivityType.ACTIVITY_COMMON_DORM, 1.42 },
            { ActivityType.ACTIVITY_GYM_EXERCISE, 2.25 },
            { ActivityType.ACTIVITY_COMMON_HOSPITAL, 2.34 },
            { ActivityType.ACTIVITY_COMMON_HOTEL, 1.62 },
            { ActivityType.ACTIVITY_COMMON_MANUFACTURING, 2.82 },
            { ActivityType.ACTIVITY_COMMON_MOTEL, 1.92 },
            { ActivityType.ACTIVITY_MULTIFAMILY, 1.42 },
            { ActivityType.ACTIVITY_COMMON_OFFICE, 1.70 },
            { ActivityType.ACTIVITY_COMMON_RELIGIOUS, 3.05 }
        };


        /// <summary>
        /// Read by indexer in CreateExteriorUseElement, so a type without an entry throws there.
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
        /// Read by indexer in FormatExteriorTypeDescription, so a type without an entry throws
        /// there.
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
        #endregion Lookups


        #region Db and Xml Lighting Fixture Object Methods
        /// <summary>
        /// Gets the fixture description from LtgSModel.
        /// </summary>
        /// <param name="infoLtgS">The LtgSModel.</param>
        /// <returns></returns>
        private string GetFixtureDescription(LtgSModel infoLtgS)
        {
            // Falls back to the long description when the short one is null, empty or whitespace,
            // so the result can still be null.
            if (String.IsNullOrWhiteSpace(infoLtgS.SShortDescription))
                return infoLtgS.SDescription;
            else
                return infoLtgS.SShortDescription;
        }

        /// <summary>
        /// Gets the number of fixtures from model for the specified fixture schedule item.
        /// </summary>
        /// <param name="infoLtgS">The LtgSModel.</param>
        /// <returns></returns>
        private int GetFixtureQuantityByType(LtgSModel infoLtgS)
        {
            return FixtureListDb.Count(a => a.IxLtgS == infoLtgS.IxLtgS);
        }


        /// <summary>
        /// Gets the quantity of fixtures from model for the specified fixture schedule item and room.
        /// </summary>
        /// <param name="infoLtgS">The LtgSModel.</param>
        /// <param name="ixRoomL">The ixRoomL.</param>
        /// <returns></returns>
        private int GetFixtureQuantityByTypeAndRoom(LtgSModel infoLtgS, int ixRoomL)
        {
            return FixtureListDb.Count(a => a.IxLtgS == infoLtgS.IxLtgS && a.IxRoomL == ixRoomL);
        }


        /// <summary>
        /// Gets the number of lamps from the LtgSModel object.
        /// </summary>
        /// <param name="infoLtgS">The LtgSModel object.</param>
        /// <returns></returns>
        private int GetNumLampsFromLtgS(LtgSModel infoLtgS)
        {
            // Slots 2 and 3 are optional and count as 0 when null, e.g. 2 + null + 1 gives 3.
            int numLamps1 = Convert.ToInt32(infoLtgS.NO_LAMP1);
            int numLamps2 = Convert.ToInt32(infoLtgS.NO_LAMP2 ?? 0);
            int numLamps3 = Convert.ToInt32(infoLtgS.NO_LAMP3 ?? 0);
            return numLamps1 + numLamps2 + numLamps3;
        }


        /// <summary>
        /// Gets the total number of watts from the lamps and RW fixture specified in the LtgSModel.
        /// </summary>
        /// <param name="infoLtgS">The LtgSModel.</param>
        /// <returns></returns>
        private double GetTotalWattsFromLtgS(LtgSModel infoLtgS)
        {
            return GetFixtureWattsFromLtgS(infoLtgS) + GetLampWattsFromLtgS(infoLtgS);
        }


        /// <summary>
        /// Gets the total number of watts from the lamps specified in the LtgSModel.
        /// </summary>
        /// <param name="infoLtgS">The LtgSModel.</param>
        /// <returns></returns>
        private double GetLampWattsFromLtgS(LtgSModel infoLtgS)
        {
            int numLamps1 = Convert.ToInt32(infoLtgS.NO_LAMP1);
            // Example: two 32 W lamps in slot 1 and one 17 W lamp in slot 2 give 64 + 17 = 81 W.
            // Slots 2 and 3 count as 0 when their count or wattage is null.
            double watts1 = infoLtgS.WATTS_LAMP1 * numLamps1;

            int numLamps2 = Convert.ToInt32(infoLtgS.NO_LAMP2 ?? 0);
            double watts2 = (infoLtgS.WATTS_LAMP2 ?? 0) * numLamps2;

            int numLamps3 = Convert.ToInt32(infoLtgS.NO_LAMP3 ?? 0);
            double watts3 = (infoLtgS.WATTS_LAMP3 ?? 0) * numLamps3;

            return watts1 + watts2 + watts3;
        }


        /// <summary>
        /// Gets the total number of watts from the RW fixture specified in the LtgSModel.
        /// </summary>
        /// <param name="infoLtgS">The LtgSModel.</param>
        /// <returns></returns>
        private double GetFixtureWattsFromLtgS(LtgSModel infoLtgS)
        {
            double totalWatts = infoLtgS.DEnergyWattsOrDefault;
            // A null or zero energy wattage falls back to the three kVA ratings summed and times
            // 1000. For example, 0.064 + 0 + 0 kVA gives 64, so volt-amperes are taken as watts.
            if (infoLtgS.DEnergyWatts == null || infoLtgS.DEnergyWatts == 0)
                totalWatts = (infoLtgS.KVA1 + infoLtgS.KVA2OrDefault + infoLtgS.KVA3OrDefault) * 1000; //Convert KVA to watts
            return totalWatts;
        }


        /// <summary>
        /// Gets the ballast from the ltgSModel object, or null if empty.
        /// </summary>
        /// <param name="infoLtgS">The LtgSModel.</param>
        /// <returns></returns>
        private string GetBallastFromLtgS(LtgSModel infoLtgS)
        {
            // Spaces become underscores, e.g. 'A B C' becomes 'A_B_C'. Null and empty values are
            // returned unchanged.
            string ballast = infoLtgS.BALLAST1;
            if (!String.IsNullOrEmpty(ballast))
                ballast = ballast.Replace(" ", "_");
            return ballast;
        }


        /// <summary>
        /// Gets the highest activity use key value.
        /// </summary>
        /// <returns></returns>
        private int GetHighestActivityUseKeyValue()
        {
            var keyElements = XmlFileHelper.GetElementsByXPath("/lighting/activityUses/activityUse/key");
            int result = 0;
            // Keys that do not parse as integers count as 0.
            return keyElements.Select(element => int.TryParse(element.Value, out result) ? result : 0).Max();
        }


        /// <summary>
        /// Generates the room position for listPosition xml node.
        /// </summary>
        /// <returns></returns>
        private int GenerateRoomPosition()
        {
            // Post-increment, so the first call after the reset in ExportToXml returns 0. Interior
            // list positions and exterior keys share this one counter.
            var position = RoomPosition;
            RoomPosition++;
            return position;
        }


        /// <summary>
        /// Gets the average length of the input and of all activity type descriptions.
        /// </summary>
        /// <param name="input">The input.</param>
        /// <returns></returns>
        private double GetAverageActivityTypeDescriptionLength(string input)
        {
            // The input itself is counted in the average. An input of 10 characters with
            // descriptions of 20 and 30 gives (10 + 20 + 30) / 3 = 20.
            int totalLength = input.Length;
            int count = 1;

            // Iterate through each ActivityType.
            foreach (ActivityType activityType in Enum.GetValues(typeof(ActivityType)))
            {
                // Get the description to compare.
                string activityDescription = activityType.GetDescription();
                totalLength += activityDescription.Length;
                count++;
            }

            return (double)totalLength / count;
        }


        /// <summary>
        /// Finds the activity Type with the description closest to the input.
        /// </summary>
        /// <param name="input">The input.</param>
        /// <returns></returns>
        private ActivityType FindClosestActivityTypeMatch(string input)
        {
            const double variance = .7;
            // With an average length of 20, a type is accepted only at an edit distance below 14.
            // Each later type must also beat the best distance so far.
            double minDistance = GetAverageActivityTypeDescriptionLength(input) * variance; // Any match that is less than 70% of the average name length.
            // Returned when no type falls under the threshold.
            ActivityType closestType = ActivityType.ACTIVITY_COMMON_OFFICE;

            // Iterate through each ActivityType.
            foreach (ActivityType activityType in Enum.GetValues(typeof(ActivityType)))
            {
                // Get the description to compare.
                string activityDescription = activityType.GetDescription();

                // Calculate the Levenshtein distance using DMUtil methods.
                int distanceDescription = DMUtil.LevenshteinDistance(input, activityDescription);

                // Also calculate the distance with the enum name itself (cleaned up).
                string activityEnumName = activityType.ToString().Replace("ACTIVITY_", "").Replace('_', ' ');
                // For example, ACTIVITY_COMMON_OFFICE is compared as 'COMMON OFFICE'.
                int distanceEnum = DMUtil.LevenshteinDistance(input, activityEnumName);

                // Select the minimum of the two distances.
                int distance = Math.Min(distanceDescription, distanceEnum);

                // Compare and store the closest match.
                if (distance < minDistance)
                {
                    minDistance = distance;
                    closestType = activityType; // Store the enum, not just the description.
                }
            }

            return closestType;
        }


        /// <summary>
        /// Finds the activity Type with the description closest to the input.
        /// </summary>
        /// <param name="input">The input.</param>
        /// <returns></returns>
        private ActivityType FindClosestActivityTypeMatchJaccard(string input)
        {
            double maxSimilarity = 0.0;
            // Returned when no type passes the threshold.
            ActivityType closestType = ActivityType.ACTIVITY_COMMON_OFFICE;

            const double variance = .7; // 70% match
            // Names under 10 characters need a similarity above 0.4, longer ones above 0.7.
            // Because the test is strict, ties keep the earlier enum value.
            double dVariance = input.Length < 10 ? .4 : variance;

            // Iterate through each ActivityType.
            foreach (ActivityType activityType in Enum.GetValues(typeof(ActivityType)))
            {
                // Get the description to compare.
                string activityDescription = activityType.GetDescription();

                // Calculate the Jaccard similarity for the description.
                double descriptionSimilarity = DMUtil.CalculateJaccardSimilarity(input, activityDescription);

                // Also calculate the Jaccard similarity with the enum name itself (cleaned up).
                string activityEnumName = activityType.ToString().Replace("ACTIVITY_", "").Replace('_', ' ');
                double enumNameSimilarity = DMUtil.CalculateJaccardSimilarity(input, activityEnumName);

                // Select the maximum of the two similarities.
                double similarity = Math.Max(descriptionSimilarity, enumNameSimilarity);

                // Compare and store the closest match.
                if (similarity > dVariance && similarity > maxSimilarity)
                {
                    maxSimilarity = similarity;
                    closestType = activityType; // Store the enum, not just the description.
                }
            }

            return closestType;
        }


        /// <summary>
        /// Gets the room names from XML.
        /// </summary>
        /// <returns></returns>
        private List<string> GetRoomNamesFromXml()
        {
            List<string> result = null;
            if (XmlFileHelper.IsLoaded)
            {
                result = new List<string>();
                var xRoomElements = XmlFileHelper.GetElements("activityUse");
                foreach (var xRoomElement in xRoomElements)
                {
                    string sAreaDesc = XmlFileHelper.GetElementValueByName(xRoomElement, "areaDescription");
                    // Duplicates are dropped with an ordinal, case-sensitive comparison. Null is
                    // returned when the file is not loaded.
                    if (!string.IsNullOrEmpty(sAreaDesc) && !result.Contains(sAreaDesc))
                        result.Add(sAreaDesc);
                }
            }
            return result;
        }


        /// <summary>
        /// Gets the whole bldg use element from XML based on the areaDescription.
        /// </summary>
        /// <param name="roomName">Name of the room.</param>
        /// <returns></returns>
        private XElement GetWholeBldgUseElementFromXml(string roomName)
        {
            // Matched by areaDescription, which this export fills with the room number.
            if (IsXmlLoaded && !string.IsNullOrEmpty(roomName))
                return XmlFileHelper.GetParentElementByChildValue("wholeBldgUse", "areaDescription", roomName);
            return null;
        }


        /// <summary>
        /// Gets the activity use element from XML, based on the areaDescription.
        /// </summary>
        /// <param name="roomName">Name of the room.</param>
        /// <returns></returns>
        private XElement GetActivityUseElementFromXml(string roomName)
        {
            // Matched by areaDescription, which this export fills with the room number.
            if (IsXmlLoaded && !string.IsNullOrEmpty(roomName))
                return XmlFileHelper.GetParentElementByChildValue("activityUse", "areaDescription", roomName);
            return null;
        }


        /// <summary>
        /// Loads the rooms from XML.
        /// </summary>
        private void LoadRoomsFromXml()
        {
            RoomListXml = new List<RoomLModel>();
            if (XmlFileHelper.IsLoaded)
            {
                var xRoomElements = XmlFileHelper.GetElements("activityUse");
                foreach (var xRoomElement in xRoomElements)
                {
                    string sAreaDesc = XmlFileHelper.GetValueByParentAndName(xRoomElement, "areaDescription");
                    if (!string.IsNullOrEmpty(sAreaDesc))
                    {
                        RoomLModel roomItem = new RoomLModel();
                    }
                }
            }
        }


        /// <summary>
        /// Loads the data.
        /// </summary>
        private void LoadRoomsFromDb()
        {
            // Both lists are replaced before the IsDbReady check, so a closed database leaves them
            // empty rather than null.
            StepDescription = "loading rooms from database";
            RoomListDb = new List<RoomLModel>();
            RoomScheduleListDb = new List<RoomSModel>();
            if (IsDbReady)
            {
                tblRoomS tblRoomS = new tblRoomS(DbElec);
                // The id-0 schedule placeholder is added only when the table has rows. With an
                // empty tblRoomS no room, the placeholder included, finds a schedule, so the
                // Create...UseElement methods return null for all of them.
                if (tblRoomS.First())
                {
                    do
                    {
                        var roomScheduleItem = new RoomSModel(tblRoomS);
                        RoomScheduleListDb.Add(roomScheduleItem);
                    }
                    while (tblRoomS.Next());

                    //add generic room with id of 0
                    RoomScheduleListDb.Add(new RoomSModel(0, NoRoomSpecifiedStr));
                }

                //if there are lights with no room id, add a generic room
                if (FixtureListDb.Any(a => a.IxRoomL == 0))
                    RoomListDb.Add(new RoomLModel(0, 0, NoRoomSpecifiedStr));

                // The placeholder room, when added, precedes the real rooms, so it is exported
                // first.
                tblRoomL tblRoomL = new tblRoomL(DbElec);
                if (tblRoomL.First())
                {
                    do
                    {
                        RoomLModel roomItem = new RoomLModel(tblRoomL);
                        RoomListDb.Add(roomItem);
                    } while (tblRoomL.Next());
                }
            }
        }


        #endregion Db and Xml Lighting Fixture Object Methods


        #region Export to Xml


        /// <summary>
        ///Exports to the Xml.
        /// </summary>
        /// <returns></returns>
        private bool ExportToXml()
        {
            //Initialize counter
            RoomPosition = 0;

            // Building info is read before any room is built because IsWholeBldg, called for every
            // room, reads BldgUseType. RoomPosition was reset above, so list positions and
            // exterior keys start at 0 on every export.
            if (IsXmlLoaded)
            {
                bool changesMade = false;

                //Save building data.
                LoadBuildingInfoFromXml();

                //Load the db data
                LoadFixturesFromDb();
                // Must run after LoadFixturesFromDb. It reads FixtureListDb to decide whether to
                // add the placeholder room, and that list is null until the first fixture load.
                LoadRoomsFromDb();

                //Write interior lighting rooms.
                if (RoomListDb != null)
                {
                    foreach (RoomLModel roomLModel in RoomListDb)
                    {
                        StepDescription = "create interior element " + roomLModel.Number;
                        XElement xInteriorLightingSpace = CreateInteriorUseElement(roomLModel);
                        if (xInteriorLightingSpace != null)
                        {
                            StepDescription = "insert interior element " + roomLModel.Number;
                            // Any successful insert or replace marks the file for saving.
                            if (UpsertInteriorUseElement(xInteriorLightingSpace))
                                changesMade = true;
                        }
                    }
                }

                //Write exterior lighting rooms.
                if (LightingGroupListDb != null && LightingGroupListDb.Count > 0)
                {
                    //Set the exterior lighting zone.
                    XmlFileHelper.SetElementByName("exteriorLightingZone", ExteriorLightingZoneOther.ToString());
                    // The zone settings are written only when lighting groups exist. They do not
                    // set changesMade, so they reach the file only if some element below is also
                    // upserted.
                    XmlFileHelper.SetElementByName("exteriorLightingZoneType", ExteriorLightingZoneTypeOther);

                    foreach (LtgGroupModel ltgGroup in LightingGroupListDb)
                    {
                        StepDescription = "create exterior element " + ltgGroup.Name;
                        XElement xExteriorLightingSpace = CreateExteriorUseElement(ltgGroup);
                        if (xExteriorLightingSpace != null)
                        {
                            StepDescription = "update exterior element " + ltgGroup.Name;
                            if (UpsertExteriorUseElement(xExteriorLightingSpace))
                                changesMade = true;
                        }
                    }
                }

                //Save any changes that were made.
                if (changesMade)
                {
                    StepDescription = "saving COMcheck";
                    return XmlFileHelper.Save();
                }
            }
            // Also reached when the file is loaded but nothing was inserted or replaced. A run
            // with no changes saves nothing and UpdateWeb shows no completion message.
            return false;
        }


        /// <summary>
        /// Check XML file for building info and populate a lookup table.
        /// </summary>
        private void LoadBuildingInfoFromXml()
        {
            StepDescription = "loading building info from COMcheck";
            if (IsXmlLoaded)
            {
                //Save the project type.
                var projectTypeElement = XmlFileHelper.GetElementByName("projectType");
                // ProjectType and BldgUseType keep their previous values when their elements are
                // missing.
                if (projectTypeElement != null)
                {
                    ProjectType = projectTypeElement.Value;
                }

                //Save the building use type.
                var bldgUseTypeElement = XmlFileHelper.GetElementByName("bldgUseType");
                if (bldgUseTypeElement != null)
                {
                    BldgUseType = bldgUseTypeElement.Value;
                }
            }
        }


        /// <summary>
        /// Gets the exterior lighting space description.
        /// </summary>
        /// <param name="input">Input Description.</param>
        /// <returns></returns>
        private string GetExteriorLightingSpaceDescription(string input)
        {
            // Handle null or empty input
            if (string.IsNullOrEmpty(input))
            {
                // Null or empty input gives an empty string, and input without '(' is returned
                // trimmed. For example, 'North Lot (Special feature area, 1234 ft2)' gives 'North
                // Lot'.
                return string.Empty;
            }
            // Find the index of the first occurrence of '('
            int index = input.IndexOf('(');

            // Check if the character was found
            if (index == -1)
            {
                // If '(' is not found, return the trimmed input
                return input.Trim();
            }

            // Use the Substring method to extract the portion of the string before the character
            // and trim any trailing whitespace.
            return input.Substring(0, index).Trim();
        }


        /// <summary>
        /// Inserts the new activity use element in XML.
        /// </summary>
        /// <param name="newElement">The new element.</param>
        /// <returns></returns>
        private bool UpsertInteriorUseElement(XElement newElement)
        {
            string keyElementValue = newElement.ElementWithDefaultNS("areaDescription").Value;
            XElement existingElement = null;
            // The container searched follows the building use type, the same rule
            // CreateInteriorUseElement used to pick the element kind.
            if (IsWholeBldg())
                existingElement = XmlFileHelper.GetElementByNameAndAttributeValue("wholeBldgUse", "areaDescription", keyElementValue);
            else
                existingElement = XmlFileHelper.GetElementByNameAndAttributeValue("activityUse", "areaDescription", keyElementValue);
            if (existingElement != null)
            {
                // If the file element has no lighting space, the new one is added whole. LINQ to
                // XML adds a copy because the node still has a parent. Otherwise only the fixtures
                // are swapped, so the description, allowance and alteration fields already in the
                // file stay.
                XElement existingInteriorLightingSpaceElement = existingElement.Element("interiorLightingSpace");
                if (existingInteriorLightingSpaceElement == null)
                {
                    XElement newInteriorLightingSpaceElement = newElement.Element("interiorLightingSpace");
                    if (newInteriorLightingSpaceElement != null)
                    {
                        existingElement.Add(newInteriorLightingSpaceElement);
                        return true;
                    }
                }
                else
                {
                    // When the room now has no fixtures, there is no fixtures element here. The
                    // file's existing fixtures are then kept and false is returned.
                    XElement newFixturesElement = (newElement.Element("interiorLightingSpace")).Element("fixtures");
                    if (newFixturesElement != null)
                    {
                        XElement existingFixturesElement = existingInteriorLightingSpaceElement.Element("fixtures");
                        if (existingFixturesElement != null)
                        {
                            existingFixturesElement.ReplaceWith(newFixturesElement);
                        }
                        else
                        {
                            existingInteriorLightingSpaceElement.Add(newFixturesElement);
                        }                        
                        return true;
                    }                    
                }
            }
            else
            {
                //Check if it's wholeBldg or activityUses.
                if (IsWholeBldg())
                    return XmlFileHelper.UpsertElement("wholeBldgUses", newElement, "areaDescription");
                else
                    return XmlFileHelper.UpsertElement("activityUses", newElement, "areaDescription");
            }
            return false;
        }
            

        /// <summary>
        /// Upserts the exterior use element in XML.
        /// </summary>
        /// <param name="newElement">The new element.</param>
        /// <returns></returns>
        private bool UpsertExteriorUseElement(XElement newElement)
        {
            try
            {
                // Insert into main element
                string mergeIntoElementName = "exteriorUses";

                // the associated element under which the key element resides.
                string nestedElementName = "exteriorLightingSpace";

                //element to validate if matching existing other element.
                string keyElementName = "description";


                // Validate the source element     
                XElement mergeIntoParentElement = XmlFileHelper.GetElementByName(mergeIntoElementName);
                // Without an existing exteriorUses element nothing is written; the container is
                // not created here.
                if (mergeIntoParentElement == null)
                    return false;


                // Validate the key element value to find a matching element.
                string keyElementValue = "";
                if (string.IsNullOrEmpty(nestedElementName))
                {
                    var keyElement = newElement.ElementWithDefaultNS(keyElementName);
                    if (keyElement != null)
                    {
                        keyElementValue = keyElement.Value;
                    }
                }
                else
                {
                    var nestedElement = newElement.ElementWithDefaultNS(nestedElementName);
                    if (nestedElement != null)
                    {
                        var keyElement = nestedElement.ElementWithDefaultNS(keyElementName);
                        if(keyElement != null)
                        {
                            keyElementValue = keyElement.Value;
                        }
                    }
                }
                // A new element without a nested description is skipped, since there is nothing to
                // match it on.
                if (string.IsNullOrEmpty(keyElementValue))
                    return false;
                else
                    keyElementValue = GetExteriorLightingSpaceDescription(keyElementValue);


                // Find a matching element.
                XElement matchingElement = mergeIntoParentElement.Elements()
                .Where(e => e.Name.LocalName == newElement.Name.LocalName)
                .FirstOrDefault(e =>
                {
                    // Candidates were filtered by local name only, ignoring namespace. The
                    // description is read from the nested exteriorLightingSpace.
                    var itemElement = string.IsNullOrEmpty(nestedElementName)
                    ? e
                    : e.ElementWithDefaultNS(nestedElementName);

                    var descElement = itemElement != null
                    ? itemElement.ElementWithDefaultNS(keyElementName)
                    : null;

                    // Only the text before '(' is compared on both sides. An area whose quantity
                    // or type text changed still matches, and its old element is replaced.
                    return descElement != null && GetExteriorLightingSpaceDescription(descElement.Value) == keyElementValue;
                });


                // If match found, replace it; otherwise, add the new element.
                if (matchingElement != null)
                {
                    matchingElement.ReplaceWith(newElement);
                    return true;
                }
                else
                {
                    mergeIntoParentElement.Add(newElement);
                    return true;
                }
            }
            catch (Exception)
            {
                // Any exception while matching or inserting is reported as no change rather than
                // passed up to ExportToXml.
                return false;
            }
        }


        /// <summary>
        /// Formats a double number to string without decimal points if whole number, otherwise with 2 decimal points.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        private string StrFormatDouble(double value)
        {
            // 12.0 gives '12', and 12.345 gives '12.35' because the format string rounds.
            if (value % 1 == 0)
                return ((int)value).ToString();
            else
                return value.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);
        }


        /// <summary>
        /// Gets the lighting type.
        /// </summary>
        /// <param name="lightingTypeString">The lighting type string.</param>
        /// <returns></returns>
        private LightingType GetLightingType(string lightingTypeString)
        {
            LightingType lightingType;
            // Unrecognised names and TRACK_LIGHTING both become LED. The fixtureType text still
            // comes from the raw schedule string, so a track fixture is written with lightingType
            // LED and fixtureType 'Track Lighting'.
            if (!TryParseEnum(lightingTypeString, out lightingType) || lightingType == LightingType.TRACK_LIGHTING)
            {
                lightingType = LightingType.LED;
            }
            return lightingType;
        }


        /// <summary>
        /// Try to parse the given string to an enum.
        /// </summary>
        /// <typeparam name="TEnum"></typeparam>
        /// <param name="value"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        public static bool TryParseEnum<TEnum>(string value, out TEnum result) where TEnum : struct
        {
            // IsDefined matches exact, case-sensitive enum names only. 'led' or a numeric string
            // returns false with default(TEnum), and a null value throws ArgumentNullException.
            if (Enum.IsDefined(typeof(TEnum), value))
            {
                result = (TEnum)Enum.Parse(typeof(TEnum), value);
                return true;
            }
            result = default(TEnum);
            return false;
        }


        /// <summary>
        /// Gets the type of the lamp.
        /// </summary>
        /// <param name="lightingType">Type of the lighting.</param>
        /// <returns></returns>
        private string GetLampTypeOther(LightingType lightingType)
        {
            string result;
            // Returns null for a type without an entry.
            LampTypeOther.TryGetValue(lightingType, out result);
            return result;
        }


        /// <summary>
        /// Creates the exterior use element.
        /// </summary>
        /// <param name="ltgGroup">The LTG  group.</param>
        /// <returns></returns>
        private XElement CreateExteriorUseElement(LtgGroupModel ltgGroup)
        {
            if (ltgGroup == null)
                return null;

            // Groups with a non-positive id or no name produce no element.
            if (ltgGroup.IxLtgGroup > 0 && !string.IsNullOrEmpty(ltgGroup.Name))
            {

                List<Fixture> fixtures = null;
                // Fixtures with IExempt == -1 are left out, and below so are schedule entries with
                // BExempt. The number of fixtures per schedule index becomes that fixture's
                // quantity.
                var lfGroup = from a in FixtureListDb
                              where a.IxLtgGroup == ltgGroup.IxLtgGroup
                              where a.IExempt != -1
                              group a by a.IxLtgS;
                // fixtures stays null when the group has no fixtures. When every entry is exempt
                // it stays empty. In both cases CreateFixtureElement returns null.
                if (lfGroup != null && lfGroup.Count() > 0)
                {
                    fixtures = new List<Fixture>();
                    foreach (var lfGroupItem in lfGroup)
                    {
                        int ixLtgS = (int)lfGroupItem.Key;
                        int iQty = lfGroupItem.Count();
                        var fixture = FixtureScheduleListDb.FirstOrDefault(a => a.IxLtgS == ixLtgS);
                        if (fixture != null && !fixture.BExempt)
                        {
                            var newFixture = CreateFixture(fixture);
                            if (newFixture != null)
                            {
                                newFixture.Quantity = iQty;
                                fixtures.Add(newFixture);
                            }
                        }
                    }
                }

                // A position is drawn for every group that reaches this point, even when the file
                // already holds its element, so exterior keys follow export order.
                int key = GenerateRoomPosition();
                // Every group is exported as a special feature area, with the group's area as the
                // ft2 quantity. A null area becomes 0.
                var exteriorType = ExteriorType.EXTERIOR_SPECIAL_FEATURE;
                var roomName = ltgGroup.Name;
                double useQuantity = ltgGroup.Area ?? 0;
                bool isTradable = false;
                return CreateExteriorUseElement(key, exteriorType, roomName, useQuantity, isTradable, fixtures);
            }
            return null;
        }


        /// <summary>
        /// Create a fixture object.
        /// </summary>
        /// <param name="ltgSModel"></param>
        /// <returns></returns>
        private Fixture CreateFixture(LtgSModel ltgSModel)
        {
            if (ltgSModel != null)
            {
                var fixture = new Fixture() { LampWattage = 0 }; //Not used by control, default to 0.0

                //Parse the FixtureType
                var lightingType = GetLightingType(ltgSModel.FixtureType);
                fixture.LightingType = lightingType.ToString();

                fixture.TypeOfFixture = ltgSModel.LF_KEY;
                fixture.Description = GetFixtureDescription(ltgSModel);


                //fixtureType The following are valid fixture types: -Linear Fluorescent -Compact Fluorescent -HID -Incandescent -Halogen -Track Lighting -LED -Induction                
                string fixtureType = "";
                // Keyed by the raw schedule string, not the parsed LightingType. An unknown string
                // takes the text of the LightingType it was parsed to.
                FixtureTypeConvert.TryGetValue(ltgSModel.FixtureType, out fixtureType);
                fixture.FixtureType = fixtureType ?? FixtureTypeConvert[lightingType.ToString()];
                fixture.LampType = GetLampTypeOther(lightingType);
                fixture.Ballast = GetBallastFromLtgS(ltgSModel);
                fixture.NumberOfLamps = GetNumLampsFromLtgS(ltgSModel);
                fixture.FixtureWattage = GetFixtureWattsFromLtgS(ltgSModel);


                return fixture;
            }
            return null;
        }


        /// <summary>
        /// Create the xml fixture element.
        /// </summary>
        /// <param name="isInterior">interior is true, exterior is false.</param>
        /// <param name="fixtures">List of fixture objects.</param>
        /// <returns></returns>
        private XElement CreateFixtureElement(bool isInterior, List<Fixture> fixtures)
        {
            XElement xFixture = null;


            if (fixtures != null && fixtures.Count > 0)
            {
                // Both branches emit the same child order, with ballast between lampType and
                // numberOfLamps; only the ballast rule differs. listPosition is the 0-based index
                // within this fixtures list.
                if (isInterior)
                {
                    xFixture = new XElement("fixtures",
                               fixtures.Select((fixture, index) =>
                               {
                                   var xDefinition = new XElement("fixture",
                                       new XElement("listPosition", index),
                                       new XElement("lampWattage", fixture.LampWattage),
                                       new XElement("lightingType", fixture.LightingType),
                                       new XElement("typeOfFixture", new XCData(fixture.TypeOfFixture)),
                                       new XElement("description", new XCData(fixture.Description)),
                                       new XElement("fixtureType", new XCData(fixture.FixtureType)),
                                       new XElement("lampType", fixture.LampType));

                                   // Conditionally add the ballast.
                                   if (!String.IsNullOrEmpty(fixture.Ballast) && fixture.LightingType != LightingType.LED.ToString())
                                       xDefinition.Add(new XElement("ballast", fixture.Ballast));

                                   // The interior ballast, added just above, appears only when it
                                   // is non-empty and the type is not LED.
                                   xDefinition.Add(new XElement("numberOfLamps", fixture.NumberOfLamps),
                                                   new XElement("fixtureWattage", fixture.FixtureWattage),
                                                   new XElement("quantity", fixture.Quantity));
                                   return xDefinition;
                               }));
                }
                else
                {
                    xFixture = new XElement("fixtures",
                               fixtures.Select((fixture, index) =>
                               {
                                   // The exterior ballast is written for fluorescent types only. A
                                   // null item in XElement content is ignored, so other types get
                                   // no ballast element.
                                   var xDefinition = new XElement("fixture",
                                       new XElement("listPosition", index),
                                       new XElement("lampWattage", fixture.LampWattage),
                                       new XElement("lightingType", fixture.LightingType),
                                       new XElement("typeOfFixture", new XCData(fixture.TypeOfFixture)),
                                       new XElement("description", new XCData(fixture.Description)),
                                       new XElement("fixtureType", new XCData(fixture.FixtureType)),
                                       new XElement("lampType", fixture.LampType),
                                       IsFixtureFluorescent(fixture) ? new XElement("ballast", fixture.Ballast) : null,
                                       new XElement("numberOfLamps", fixture.NumberOfLamps),
                                       new XElement("fixtureWattage", fixture.FixtureWattage),
                                       new XElement("quantity", fixture.Quantity));
                                   return xDefinition;
                               }));
                }
            }
            return xFixture;
        }


        /// <summary>
        /// Determines whether the fixture's lighting type is fluorescent.
        /// </summary>
        /// <param name="fixture">The fixture.</param>
        /// <returns></returns>
        private bool IsFixtureFluorescent(Fixture fixture)
        {
            // Matches the LONG_FLUOR and COMP_FLUOR names, ignoring case.
            return fixture.LightingType.IndexOf("FLUOR", StringComparison.OrdinalIgnoreCase) >= 0;
        }


        /// <summary>
        /// Gets the exterior use element from XML, based on the areaDescription
        /// </summary>
        /// <param name="areaDescription">The area Description.</param>
        /// <returns></returns>
        private XElement GetExteriorUseElement(string areaDescription)
        {
            // Matched by areaDescription, which for exterior uses holds the lighting group name.
            if (IsXmlLoaded && !string.IsNullOrEmpty(areaDescription))
                return XmlFileHelper.GetParentElementByChildValue("exteriorUse", "areaDescription", areaDescription);
            return null;
        }


        /// <summary>
        /// Creates the exterior lighting space element.
        /// </summary>
        /// <param name="exteriorType">Type of the exterior.</param>
        /// <param name="areaDescription">The area description.</param>
        /// <param name="useQuantity">The use quantity.</param>
        /// <param name="quantityUnits">The quantity units.</param>
        private XElement CreateExteriorLightingSpaceElement(ExteriorType exteriorType, string areaDescription, double useQuantity, string quantityUnits)
        {
            // Built with no namespace, like every element this class creates.
            return new XElement(XNamespace.None + "exteriorLightingSpace",
                   new XElement("description",
                       new XCData(FormatExteriorTypeDescription(exteriorType, areaDescription, useQuantity, quantityUnits))));

        }


        /// <summary>
        /// Creates the xml exterior element.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="exteriorType">Type of the exterior.</param>
        /// <param name="areaDescription">The area description.</param>
        /// <param name="useQuantity">The use quantity.</param>
        /// <param name="isTradable">if set to <c>true</c> [is tradable].</param>
        /// <param name="fixtures">The fixtures.</param>
        /// <returns></returns>
        private XElement CreateExteriorUseElement(int key, ExteriorType exteriorType, string areaDescription, double useQuantity, bool isTradable, List<Fixture> fixtures)
        {
            XElement xFixture = CreateFixtureElement(false, fixtures);

            // When the file already has an exteriorUse with this areaDescription, it is reused.
            // Only its lighting space and fixtures are filled in; the key, type, power density and
            // quantity already in it are kept.
            XElement xExteriorLightingSpace = GetExteriorUseElement(areaDescription);

            // Looked up before checking for an existing element, so every ExteriorType passed here
            // needs an entry in ExteriorTypeUnitLookup even when the element already exists.
            // ExteriorPowerDensityLookup is only read for new elements.
            string quantityUnits = ExteriorTypeUnitLookup[exteriorType];

            // If exterior use element is null, create placeholder.
            if (xExteriorLightingSpace == null)
            {
                double powerDensity = ExteriorPowerDensityLookup[exteriorType];
                xExteriorLightingSpace = new XElement(XNamespace.None + "exteriorUse",
                  new XElement("key", key),
                  new XElement("exteriorType", exteriorType.ToString()),
                  new XElement("areaDescription", new XCData(areaDescription)),
                  new XElement("powerDensity", powerDensity),
                  new XElement("useQuantity", StrFormatDouble(useQuantity)),
                  new XElement("quantityUnits", quantityUnits),
                  new XElement("isTradable", isTradable)
                                                   );
            }

            // Add exterior lighting space element.
            if (xExteriorLightingSpace != null)
            {
                // Check for existing ExteriorLightingSpace element.
                var xExteriorLightingSpaceElement = XmlFileHelper.GetElementByParentAndName(xExteriorLightingSpace, "exteriorLightingSpace");
                if (xExteriorLightingSpaceElement == null)
                {
                    xExteriorLightingSpaceElement = CreateExteriorLightingSpaceElement(exteriorType, areaDescription, useQuantity, quantityUnits);
                    xExteriorLightingSpace.Add(xExteriorLightingSpaceElement);
                }

                // Update or add the fixtures.
                if (xExteriorLightingSpaceElement != null && xFixture != null)
                {
                    // When the group has no countable fixtures, xFixture is null and any fixtures
                    // already in the file are left as they are.
                    var xFixturesElement = XmlFileHelper.GetElementByParentAndName(xExteriorLightingSpaceElement, "fixtures");
                    if (xFixturesElement != null)
                    {
                        xFixturesElement.ReplaceWith(xFixture);
                    }
                    else
                    {
                        xExteriorLightingSpaceElement.Add(xFixture);
                    }
                }
            }
            return xExteriorLightingSpace;
        }


        /// <summary>
        /// Determines whether this instance is whole BLDG.
        /// </summary>
        /// <returns></returns>
        private bool IsWholeBldg()
        {
            // BldgUseType is set only when the file has a bldgUseType element. If that element is
            // missing, it stays null and this call throws. The comparison ignores case.
            return BldgUseType.Equals(BuildingUseType.WHOLE_BLDG.ToString(), StringComparison.InvariantCultureIgnoreCase);
        }


        /// <summary>
        /// Creates the xml interior element.
        /// </summary>
        /// <param name="roomL">The room.</param>
        /// <returns></returns>
        private XElement CreateInteriorUseElement(RoomLModel roomL)
        {
            if (IsWholeBldg())
                return CreateWholeBldgUseElement(roomL);
            else
                return CreateActivityUseElement(roomL);
        }


        private XElement CreateWholeBldgUseElement(RoomLModel roomL)
        {
            if (roomL == null)
                return null;

            //Get the room schedule for this room model.
            XElement xWholeBldgUse = null;
            // A room whose IxRoomS matches no schedule entry produces no element and is skipped by
            // ExportToXml.
            RoomSModel roomS = RoomScheduleListDb.FirstOrDefault(a => a.IxRoomS == roomL.IxRoomS);
            if (roomS != null)
            {
                //Get list of fixtures for this room.
                List<Fixture> fixtures = null;
                // Only fixtures outside any lighting group (IxLtgGroup == 0) count toward a room.
                // Grouped fixtures are exported with their group as exterior lighting. Fixtures
                // with IExempt == -1 are dropped here, and schedule entries with BExempt are
                // dropped below.
                var lfGroup = from a in FixtureListDb
                              where a.IxRoomL == roomL.IxRoomL && a.IxLtgGroup == 0
                              where a.IExempt != -1
                              group a by a.IxLtgS;
                if (lfGroup != null && lfGroup.Count() > 0)
                {
                    fixtures = new List<Fixture>();
                    foreach (var lfGroupItem in lfGroup)
                    {
                        int ixLtgS = (int)lfGroupItem.Key;
                        int iQty = lfGroupItem.Count();
                        var fixture = FixtureScheduleListDb.FirstOrDefault(a => a.IxLtgS == ixLtgS);
                        if (fixture != null && !fixture.BExempt)
                        {
                            var newFixture = CreateFixture(fixture);
                            if (newFixture != null)
                            {
                                newFixture.Quantity = iQty;
                                fixtures.Add(newFixture);
                            }
                        }
                    }
                }

                // The key is the room's database index. listPosition is drawn from the shared
                // counter only when a new element is built.
                int key = (int)roomL.IxRoomL;
                // Every room is written as an office whole-building type, with zero power density
                // and internal load.
                WholeBldgType wholeBldgType = WholeBldgType.WHOLE_BUILDING_OFFICE;
                string roomName = roomL.Number;
                // Nulls become 0 and values are rounded to two places before formatting, e.g.
                // 119.456 becomes 119.46.
                double ceilingHeight = Math.Round(roomL.CeilingHeight ?? 0, 2);
                double floorArea = Math.Round(roomL.Area ?? 0, 2);

                //Check for existing element nd update it.
                xWholeBldgUse = GetWholeBldgUseElementFromXml(roomName);
                // Rooms are matched to file elements by room number through areaDescription. An
                // existing element keeps its own fields and only gains or replaces fixtures below.
                if (xWholeBldgUse == null)
                {
                    double powerDensity = 0;
                    int listPosition = GenerateRoomPosition();
                    double internalLoad = 0;
                    ConstructionType constructionType = ConstructionType.NON_RESIDENTIAL;
                    xWholeBldgUse = new XElement("wholeBldgUse",
                                         new XElement("wholeBldgType", wholeBldgType.ToString()),
                                         new XElement("key", key),
                                         new XElement("areaDescription", new XCData(roomName)),
                                         new XElement("powerDensity", powerDensity),
                                         new XElement("internalLoad", internalLoad),
                                         new XElement("ceilingHeight", StrFormatDouble(ceilingHeight)),
                                         new XElement("listPosition", listPosition),
                                         new XElement("constructionType", constructionType.ToString()),
                                         new XElement("floorArea", StrFormatDouble(floorArea)));
                }

                // Add the fixtures to the Interior Lighting Space.
                if (xWholeBldgUse != null)
                {
                    // Add Interior Lighting Space element to Whole Bldg Use.
                    var xInteriorLightingSpace = XmlFileHelper.GetElementByParentAndName(xWholeBldgUse, "interiorLightingSpace");
                    if (xInteriorLightingSpace == null)
                    {
                        xInteriorLightingSpace = CreateInteriorLightingSpaceElement(wholeBldgType, roomName, floorArea);
                        if (xInteriorLightingSpace != null)
                            xWholeBldgUse.Add(xInteriorLightingSpace);
                    }

                    // Add the fixtures to the Interior Lighting Space.
                    if (xInteriorLightingSpace != null)
                    {
                        var xFixture = CreateFixtureElement(true, fixtures);
                        if (xFixture != null)
                        {
                            var xFixtures = XmlFileHelper.GetElementByParentAndName(xInteriorLightingSpace, "fixtures");
                            if (xFixtures != null)
                            {
                                xFixtures.ReplaceWith(xFixture);
                            }
                            else
                            {
                                xInteriorLightingSpace.Add(xFixture);
                            }
                        }
                    }
                }
            }
            return xWholeBldgUse;
        }

        private XElement CreateActivityUseElement(RoomLModel roomL)
        {
            if (roomL == null)
                return null;

            //Get the room schedule for this room model.
            RoomSModel roomS = RoomScheduleListDb.FirstOrDefault(a => a.IxRoomS == roomL.IxRoomS);
            if (roomS != null)
            {
                //Get list of fixtures for this room.
                List<Fixture> fixtures = null;
                // Same selection as for whole-building uses: ungrouped, non-exempt fixtures in
                // this room, counted per schedule entry.
                var lfGroup = from a in FixtureListDb
                              where a.IxRoomL == roomL.IxRoomL && a.IxLtgGroup == 0
                              where a.IExempt != -1
                              group a by a.IxLtgS;
                if (lfGroup != null && lfGroup.Count() > 0)
                {
                    fixtures = new List<Fixture>();
                    foreach (var lfGroupItem in lfGroup)
                    {
                        int ixLtgS = (int)lfGroupItem.Key;
                        int iQty = lfGroupItem.Count();
                        var fixture = FixtureScheduleListDb.FirstOrDefault(a => a.IxLtgS == ixLtgS);
                        if (fixture != null && !fixture.BExempt)
                        {
                            var newFixture = CreateFixture(fixture);
                            if (newFixture != null)
                            {
                                newFixture.Quantity = iQty;
                                fixtures.Add(newFixture);
                            }
                        }
                    }
                }

                int key = (int)roomL.IxRoomL;
                // The type is guessed from the room schedule's description, not from the room
                // number. The matcher reads its length, so the description must not be null.
                ActivityType activityType = FindClosestActivityTypeMatchJaccard(roomS.Description);
                string roomName = roomL.Number;
                double ceilingHeight = Math.Round(roomL.CeilingHeight ?? 0, 2);
                double floorArea = Math.Round(roomL.Area ?? 0, 2);
                return CreateActivityUseElement(key, activityType, roomName, ceilingHeight, floorArea, fixtures);

            }
            return null;
        }


        /// <summary>
        /// Creates the interior lighting space element.
        /// </summary>
        /// <param name="description">Description of the interior lighting space.</param>
        /// <returns></returns>
        private XElement CreateInteriorLightingSpaceElement(string description)
        {
            XElement xInteriorLightingSpace = null;

            // Returns null for an empty description. The callers pass formatted text, which always
            // contains the parentheses.
            if (!String.IsNullOrEmpty(description))
            {
                double allowanceFloorArea = 0;
                double rcrPerimeter = 0;
                double rcrFloorToWorkplaneHeight = 0;
                double rcrWorkplaneToLuminaireHeight = 0;
                xInteriorLightingSpace = new XElement("interiorLightingSpace",
                                               new XElement("description", new XCData(description)),
                                               new XElement("allowanceType", AllowanceType.ALLOWANCE_NONE.ToString()),
                                               new XElement("allowanceFloorArea", allowanceFloorArea),
                                               new XElement("rcrPerimeter", rcrPerimeter),
                                               new XElement("rcrFloorToWorkplaneHeight", rcrFloorToWorkplaneHeight),
                                               new XElement("rcrWorkplaneToLuminaireHeight", rcrWorkplaneToLuminaireHeight));

                //Add exempt alteration node if it is alteration.
                if (IsAlteration)
                {
                    // Written only when ProjectType is ALTERATION, which LoadBuildingInfoFromXml
                    // must have read first. The counts and wattages start at zero.
                    xInteriorLightingSpace.Add(new XElement("altExemptType", "EXEMPT_NOT_SET"),
                                               new XElement("preAltNumberFixtures", 0),
                                               new XElement("numFixturesAlteredOrAdded", 0),
                                               new XElement("preAltTotalWattage", 0.0),
                                               new XElement("postAltTotalWattage", 0.0));
                }
            }

            return xInteriorLightingSpace;
        }


        /// <summary>
        /// Creates the interior lighting space element.
        /// </summary>
        /// <param name="wholeBldgType">Type of the whole BLDG.</param>
        /// <param name="areaDescription">The area description.</param>
        /// <param name="floorArea">The floor area.</param>
        /// <returns></returns>
        private XElement CreateInteriorLightingSpaceElement(WholeBldgType wholeBldgType, string areaDescription, double floorArea)
        {
            return CreateInteriorLightingSpaceElement(CreateInteriorLightingSpaceDescription(areaDescription, wholeBldgType, floorArea, "sq.ft."));
        }


        /// <summary>
        /// Creates the interior lighting space element.
        /// </summary>
        /// <param name="activityType">Type of the activity.</param>
        /// <param name="areaDescription">The area description.</param>
        /// <param name="floorArea">The floor area.</param>
        /// <returns></returns>
        private XElement CreateInteriorLightingSpaceElement(ActivityType activityType, string areaDescription, double floorArea)
        {
            return CreateInteriorLightingSpaceElement(CreateInteriorLightingSpaceDescription(areaDescription, activityType, floorArea, "sq.ft."));
        }


        /// <summary>
        /// Creates the interior use element.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="activityType">Type of the activity.</param>
        /// <param name="areaDescription">The area description.</param>
        /// <param name="ceilingHeight">The ceiling height.</param>
        /// <param name="floorArea">The floor area.</param>
        /// <param name="fixtures">The fixtures.</param>
        /// <returns></returns>
        private XElement CreateActivityUseElement(int key, ActivityType activityType, string areaDescription, double ceilingHeight, double floorArea, List<Fixture> fixtures)
        {
            // Check for existing activity use.
            XElement xActivityUse = GetActivityUseElementFromXml(areaDescription);
            // An element already in the file is kept as it is apart from its lighting space and
            // fixtures. A changed area or a different guessed type does not update it.
            if (xActivityUse == null)
            {
                // The room number doubles as the activity description of a new element.
                string activityDescription = areaDescription;

                double powerDensity = 0;
                // Activity types missing from the lookup leave 0 as power density, and likewise
                // internal load below.
                InteriorPowerDensityLookup.TryGetValue(activityType, out powerDensity);

                int listPosition = GenerateRoomPosition();

                double internalLoad = 0;
                InternalLoadLookup.TryGetValue(activityType, out internalLoad);

                ConstructionType constructionType = ConstructionType.NON_RESIDENTIAL;
                xActivityUse = new XElement("activityUse",
                               new XElement("key", key),
                               new XElement("activityType", activityType.ToString()),
                               new XElement("activityDescription", new XCData(activityDescription)),
                               new XElement("areaDescription", new XCData(areaDescription)),
                               new XElement("powerDensity", powerDensity),
                               new XElement("ceilingHeight", StrFormatDouble(ceilingHeight)),
                               new XElement("internalLoad", internalLoad),
                               new XElement("listPosition", listPosition),
                               new XElement("constructionType", constructionType.ToString()),
                               new XElement("floorArea", StrFormatDouble(floorArea)));
            }

            // Add the fixtures to the Interior Lighting Space.
            if (xActivityUse != null)
            {
                // Add Interior Lighting Space element to Activity Use.
                var xInteriorLightingSpace = XmlFileHelper.GetElementByParentAndName(xActivityUse, "interiorLightingSpace");
                if (xInteriorLightingSpace == null)
                {
                    xInteriorLightingSpace = CreateInteriorLightingSpaceElement(activityType, areaDescription, floorArea);
                    xActivityUse.Add(xInteriorLightingSpace);
                }

                // Add the fixtures to the Interior Lighting Space.
                if (xInteriorLightingSpace != null)
                {
                    var xFixture = CreateFixtureElement(true, fixtures);
                    if (xFixture != null)
                    {
                        var xFixtures = XmlFileHelper.GetElementByParentAndName(xInteriorLightingSpace, "fixtures");
                        if (xFixtures != null)
                        {
                            xFixtures.ReplaceWith(xFixture);
                        }
                        else
                        {
                            xInteriorLightingSpace.Add(xFixture);
                        }
                    }
                }
            }
            return xActivityUse;
        }


        /// <summary>
        /// Creates the interior lighting space description.
        /// Example: Electric Room (Light Manufacturing, 119 sq.ft.)
        /// </summary>
        /// <param name="areaDescription">The area description.</param>
        /// <param name="wholeBldgType">Type of the whole BLDG.</param>
        /// <param name="dArea">The m area.</param>
        /// <param name="unitType">Type of the unit.</param>
        /// <returns></returns>
        private string CreateInteriorLightingSpaceDescription(string areaDescription, WholeBldgType wholeBldgType, double dArea, string unitType)
        {
            string sWholeBldgType = wholeBldgType.GetDescription();
            // For example, room '101' at 119.5 gives '101 (<type description>, 119.50 sq.ft.)'.
            return string.Format("{0} ({1}, {2} {3})", areaDescription, sWholeBldgType, StrFormatDouble(dArea), unitType);
        }


        /// <summary>
        /// Creates the interior lighting space description.
        /// Example: Electric Room (Light Manufacturing, 119 sq.ft.)
        /// </summary>
        /// <param name="areaDescription">The area description.</param>
        /// <param name="activityType">Type of the activity.</param>
        /// <param name="dArea">The m area.</param>
        /// <param name="unitType">Type of the unit.</param>
        /// <returns></returns>
        private string CreateInteriorLightingSpaceDescription(string areaDescription, ActivityType activityType, double dArea, string unitType)
        {
            string sActivityType = activityType.GetDescription();
            return string.Format("{0} ({1}, {2} {3})", areaDescription, sActivityType, StrFormatDouble(dArea), unitType);
        }



        /// <summary>
        /// Creates the exterior lighting space description.
        /// Example: Illuminated area of facade wall or surface (456 ft2)
        /// </summary>
        /// <param name="areaDescription">The area description.</param>
        /// <param name="dArea">The area.</param>
        /// <param name="unitType">Type of the unit.</param>
        /// <returns></returns>
        private string CreateExteriorLightingSpaceDescription(string areaDescription, double dArea, string unitType)
        {
            return string.Format("{0} ({1} {2})", areaDescription, StrFormatDouble(dArea), unitType);
        }


        /// <summary>
        /// Formats the description of the exterior lighting space item.
        /// </summary>
        /// <param name="exteriorType">One of the exterior types defined in ExteriorType.</param>
        /// <param name="areaDescription">The user defined area description of this area/room.</param>
        /// <param name="area">The area.</param>
        /// <param name="unitDesc">The unit description (I.E. sq.ft.).</param>
        /// <returns>The description.</returns>
        private string FormatExteriorTypeDescription(ExteriorType exteriorType, string areaDescription, double area, string unitDesc)
        {
            string result = "";
            // The quantity is truncated, not rounded. For example, 'North Lot',
            // EXTERIOR_SPECIAL_FEATURE, 1234.7 and 'ft2' give 'North Lot (Special feature area,
            // 1234 ft2)', while useQuantity is written as '1234.70'.
            string sArea = ((int)Math.Floor(area)).ToString();
            // The indexer throws KeyNotFoundException for a type missing from
            // ExteriorTypeDescLookup.
            string type = ExteriorTypeDescLookup[exteriorType];
            if (string.IsNullOrEmpty(areaDescription))
            {
                result = string.Format("{0} ({1} {2})", type, sArea, unitDesc);
            }
            else
            {
                result = string.Format("{0} ({1}, {2} {3})", areaDescription, type, sArea, unitDesc);
            }

            return result;
        }



        /// <summary>
        /// Loads the data.
        /// </summary>
        private void LoadFixturesFromDb()
        {
            // The lists are reset before the IsDbReady check, so a closed database yields empty
            // lists. Lighting groups are what the export writes as exterior uses.
            StepDescription = "loading fixtures from database";
            FixtureListDb = new List<LtgLModel>();
            FixtureScheduleListDb = new List<LtgSModel>();
            LightingGroupListDb = new List<LtgGroupModel>();
            if (IsDbReady)
            {
                tblLtgS tblLtgS = new tblLtgS(DbElec);
                if (tblLtgS.First())
                {
                    do
                    {
                        var fixtureScheduleItem = new LtgSModel(tblLtgS);
                        FixtureScheduleListDb.Add(fixtureScheduleItem);
                    }
                    while (tblLtgS.Next());
                }

                tblLtgL tblLtgL = new tblLtgL(DbElec);
                if (tblLtgL.First())
                {
                    do
                    {
                        LtgLModel fixtureItem = new LtgLModel(tblLtgL);
                        FixtureListDb.Add(fixtureItem);
                    }
                    while (tblLtgL.Next());
                }

                // Load lighting groups - this is the exterior lighting
                tblLtgGroup tblLtgGroup = new tblLtgGroup(DbElec);
                if (tblLtgGroup.First())
                {
                    do
                    {
                        var lightingGroupItem = new LtgGroupModel(tblLtgGroup);
                        LightingGroupListDb.Add(lightingGroupItem);
                    }
                    while (tblLtgGroup.Next());
                }
            }

        }


        #endregion Export to Xml
    }
}
