/*
 * Two enumerations of building activity types. Each member carries display text through
 * DescriptionAttribute from System.ComponentModel, which can be read by reflection. ActivityType
 * has 17 members with large, non-consecutive values, while ActivityType2009 numbers its 29 members
 * consecutively from 0x00 to 0x1c. Members with the same name hold different numbers in the two
 * enums, so casting an integer from one to the other does not give the member of the same name.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace DorleRa.Elec.Lighting
{
    [SuppressMessage("ReSharper", "InconsistentNaming")]
    public enum ActivityType
    {
        /// <summary>
        /// Values are neither consecutive nor ordered, so they cannot serve as indexes or ranges;
        /// only an exact match selects a member.
        /// </summary>
        [Description("Automotive Facility")] ACTIVITY_AUTO_REPAIR = 784140485,
        [Description("Convention Center")] ACTIVITY_COMMON_CONFERENCE_HALL = 1164202561,
        [Description("Court House")] ACTIVITY_LAW_COURTHOUSE = 406308032,
        [Description("Dining: Bar Lounge/Leisure")] ACTIVITY_FOOD_LOUNGE = 1161737796,
        [Description("Dining: Cafeteria/Fast Food")] ACTIVITY_FOOD_CAFETERIA = 304902180,
        [Description("Dormitory")] ACTIVITY_COMMON_DORM = 1101865257,
        [Description("Exercise Center")] ACTIVITY_GYM_EXERCISE = 473329801,
        [Description("Hospital")] ACTIVITY_COMMON_HOSPITAL = 1103161827,
        [Description("Hotel")] ACTIVITY_COMMON_HOTEL = 1068435731,
        [Description("Manufacturing Facility")] ACTIVITY_COMMON_MANUFACTURING = 1369068030,
        [Description("Motel")] ACTIVITY_COMMON_MOTEL = 746431804,
        [Description("Multifamily")] ACTIVITY_MULTIFAMILY = 2017177475,
        /// <summary>
        /// ACTIVITY_COMMON_OFFICE is 71688117 here but 0x12 in ActivityType2009, which shows why
        /// the two enums cannot be converted by numeric cast.
        /// </summary>
        [Description("Office")] ACTIVITY_COMMON_OFFICE = 71688117,
        [Description("Religious Building")] ACTIVITY_COMMON_RELIGIOUS = 1088431874,
        [Description("Penitentiary")] ACTIVITY_LAW_PEN = 1225233917,
        [Description("School/University")] ACTIVITY_COMMON_SCHOOL = 524177726,
        [Description("Warehouse")] ACTIVITY_COMMON_WAREHOUSE = 755182305
    }

    [SuppressMessage("ReSharper", "InconsistentNaming")]
    public enum ActivityType2009
    {
        /// <summary>
        /// Values start at 0x00 and rise by one per member, so a value also gives the member's
        /// position in this list.
        /// </summary>
        [Description("Automotive Facility")] ACTIVITY_AUTO_REPAIR = 0x00,
        /// <summary>
        /// This comes before Convention Center, the reverse of the order in ActivityType, and its
        /// description text differs from the one used there.
        /// </summary>
        [Description("Courthouse")] ACTIVITY_LAW_COURTHOUSE = 0x01,
        [Description("Convention Center")] ACTIVITY_COMMON_CONFERENCE_HALL = 0x02,
        [Description("Dining: Bar Lounge/Leisure")] ACTIVITY_FOOD_LOUNGE = 0x03,
        [Description("Dining: Cafeteria/Fast Food")] ACTIVITY_FOOD_CAFETERIA = 0x04,
        [Description("Dormitory")] ACTIVITY_COMMON_DORM = 0x05,
        /// <summary>
        /// This is the first of 12 members that have no counterpart in ActivityType.
        /// </summary>
        [Description("Dining: Family")] ACTIVITY_FOOD_FAMILY_RESTAURANT = 0x06,
        [Description("Gymnasium")] ACTIVITY_GYM_EXERCISE = 0x07,
        [Description("Play area")] ACTIVITY_GYM_PLAY = 0x08,
        [Description("Healthcare-Clinic")] ACTIVITY_HOSPITAL_CLINIC = 0x09,
        [Description("Hospital")] ACTIVITY_COMMON_HOSPITAL = 0x0a,
        [Description("Hotel")] ACTIVITY_COMMON_HOTEL = 0x0b,
        [Description("Library")] ACTIVITY_COMMON_LIBRARY = 0x0c,
        [Description("Manufacturing Facility")] ACTIVITY_COMMON_MANUFACTURING = 0x0d,
        [Description("Motel")] ACTIVITY_COMMON_MOTEL = 0x0e,
        [Description("Motion Picture Theater")] ACTIVITY_COMMON_MOVIE = 0x0f,
        [Description("Muti-Family Dwelling")] ACTIVITY_MULTIFAMILY = 0x10,
        [Description("Penitentiary")] ACTIVITY_LAW_PEN = 0x11,
        [Description("Office")] ACTIVITY_COMMON_OFFICE = 0x12,
        [Description("Performing Arts Theater")] ACTIVITY_COMMON_THEATER = 0x13,
        [Description("Police/Fire Station")] ACTIVITY_COMMON_POLICE = 0x14,
        [Description("Post Office")] ACTIVITY_COMMON_POST = 0x15,
        [Description("Religious Building")] ACTIVITY_COMMON_RELIGIOUS = 0x16,
        [Description("School/University")] ACTIVITY_COMMON_SCHOOL = 0x17,
        [Description("Sports Arena")] ACTIVITY_SPORTS_COURT = 0x18,
        [Description("Town Hall")] ACTIVITY_LAW_TOWNHALL = 0x19,
        [Description("Transportation")] ACTIVITY_COMMON_TRANS = 0x1a,
        [Description("Warehouse")] ACTIVITY_COMMON_WAREHOUSE = 0x1b,
        /// <summary>
        /// The last value, 0x1c, follows the other 28 members and has an empty description.
        /// </summary>
        [Description("")] ACTIVITY_INVALID_USE = 0x1c,
    }
}
