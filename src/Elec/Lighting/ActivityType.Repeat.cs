/*
 * Defines two sets of building activity categories, each mapping fixed integer codes to display
 * text held in System.ComponentModel Description attributes, which callers can read at runtime
 * through reflection. The first enum mixes space-level entries, most of them tagged "Common Space
 * Types", with a few whole-building ones. The second lists building kinds such as courthouse,
 * hotel and warehouse. Both enums end with an invalid marker at code 27.
 */
using System.ComponentModel;

namespace DorleRa.Elec.Lighting
{
    /// <summary>
    /// Members carry explicit values from 0 to 27 with no gaps, so every number in that range maps
    /// back to exactly one member. A new member needs its own number, and placing it before
    /// ACTIVITY_INVALID_USE would mean moving that marker off 27.
    /// </summary>
    public enum ActivityType
    {
        /// <summary>
        /// Several member names appear in both enums with different values. For example,
        /// ACTIVITY_COMMON_DORM is 3 here and 5 in ActivityType2009, so converting between the two
        /// enums must go by name, not by casting the integer.
        /// </summary>
        [Description("Automotive: Service/repair")]ACTIVITY_AUTO_REPAIR = 0,
        [Description("Bank/Office: Banking Activity Area ")]ACTIVITY_BANK_ACTIVITY = 1,
        [Description("Common Space Types: For auditorium")]ACTIVITY_COMMON_AUDITORIUM = 2,
        [Description("Dormitory: Living quarters")]ACTIVITY_COMMON_DORM = 3,
        [Description("Common Space Types: For performing arts theater")]ACTIVITY_COMMON_THEATER = 4,
        [Description("Common Space Types: Classroom / Lecture / Training")]ACTIVITY_COMMON_LECTURE_HALL = 5,
        [Description("Common Space Types: Conference / Meeting / Multipurpose")]ACTIVITY_COMMON_CONFERENCE_HALL = 6,
        [Description("Common Space Types: Corridor / Transition")]ACTIVITY_COMMON_CORRIDOR = 7,
        [Description("Common Space Types: Bar/lounge/leisure dining")]ACTIVITY_COMMON_DINING_BAR = 8,
        [Description("Common Space Types: Family dining area")]ACTIVITY_COMMON_DINING_RESTAURANT = 9,
        [Description("Common Space Types: Electrical/mechanical")]ACTIVITY_COMMON_ELECTRICAL_MECHANICAL = 10,
        [Description("Common Space Types: Food preparation")]ACTIVITY_COMMON_FOOD_PREP = 11,
        /// <summary>
        /// The same member name has the value 15 in ActivityType2009.
        /// </summary>
        [Description("Muti-Family Dwelling") ] ACTIVITY_MULTI_FAMILY = 12,
        [Description("Common Space Types: Library")]ACTIVITY_COMMON_LIBRARY = 13,
        [Description("Common Space Types: Lobby")]ACTIVITY_COMMON_LOBBY = 14,
        [Description("Common Space Types: Laboratory for medical/industrial/research")]ACTIVITY_COMMON_LABORATORY_MED = 15,
        [Description("Common Space Types: Locker room")]ACTIVITY_COMMON_LOCKER_ROOM = 16,
        [Description("Common Space Types: Lounge recreation")]ACTIVITY_COMMON_LOUNGE = 17,
        [Description("Common Space Types: Office - Enclosed")]ACTIVITY_COMMON_OFFICE_ENCLOSED = 18,
        [Description("Common Space Types: Office - Open plan")]ACTIVITY_COMMON_OFFICE_OPEN = 19,
        [Description("Common Space Types: Restroom")]ACTIVITY_COMMON_RESTROOM = 20,
        /// <summary>
        /// Description text is only what a display shows. Wording that differs from the member
        /// name, as here, has no effect on the stored value.
        /// </summary>
        [Description("Parking Garage")] ACTIVITY_PARKING_GARAGE_AREA = 21,
        [Description("Common Space Types: Sales area")]ACTIVITY_COMMON_SALES = 22,
        [Description("Common Space Types: Stairway")]ACTIVITY_COMMON_STAIRS = 23,
        [Description("Common Space Types: Storage")]ACTIVITY_COMMON_STORAGE = 24,
        [Description("Common Space Types: Workshop")]ACTIVITY_COMMON_WORKSHOP = 25,
        [Description("Common Space Types: Hospital")]ACTIVITY_COMMON_HOSPITAL = 26,
        /// <summary>
        /// Both enums put their invalid marker at 27, so a numeric check against 27 treats either
        /// enum alike, although the members belong to distinct types.
        /// </summary>
        [Description("")]ACTIVITY_INVALID_USE = 27 /**< designates a invalid ID, in the range of the enum */ 
    };

    /// <summary>
    /// Of the names shared with ActivityType, only ACTIVITY_AUTO_REPAIR at 0 and
    /// ACTIVITY_INVALID_USE at 27 also share a value. The rest, such as ACTIVITY_COMMON_LIBRARY (13
    /// there, 11 here), do not.
    /// </summary>
    public enum ActivityType2009
    {
        [Description("Automotive Facility")]ACTIVITY_AUTO_REPAIR = 0,
        [Description("Courthouse")]ACTIVITY_LAW_COURTHOUSE = 1,
        [Description("Convention Center")]ACTIVITY_COMMON_CONFERENCE_HALL = 2,
        [Description("Dining: Bar Lounge/Leisure")]ACTIVITY_FOOD_LOUNGE = 3,
        [Description("Dining: Cafeteria/Fast Food")]ACTIVITY_FOOD_CAFETERIA = 4,
        [Description("Dormitory")]ACTIVITY_COMMON_DORM = 5,
        [Description("Dining: Family")]ACTIVITY_FOOD_FAMILY_RESTAURANT = 6,
        [Description("Gymnasium")]ACTIVITY_GYM_PLAY = 7,
        [Description("Healthcare-Clinic")]ACTIVITY_HOSPITAL_CLINIC = 8,
        [Description("Hospital")]ACTIVITY_COMMON_HOSPITAL = 9,
        [Description("Hotel")]ACTIVITY_COMMON_HOTEL = 10,
        [Description("Library")]ACTIVITY_COMMON_LIBRARY = 11,
        [Description("Manufacturing Facility")]ACTIVITY_COMMON_MANUFACTURING = 12,
        [Description("Motel")]ACTIVITY_COMMON_MOTEL = 13,
        [Description("Motion Picture Theater")]ACTIVITY_COMMON_MOVIE = 14,
        [Description("Muti-Family Dwelling") ] ACTIVITY_MULTI_FAMILY = 15,
        [Description("Penitentiary")]ACTIVITY_LAW_PEN = 16,
        [Description("Office")]ACTIVITY_COMMON_OFFICE = 17,
        [Description("Performing Arts Theater")]ACTIVITY_COMMON_THEATER = 18,
        [Description("Police/Fire Station")]ACTIVITY_COMMON_POLICE = 19,
        [Description("Post Office")]ACTIVITY_COMMON_POST = 20,
        [Description("Religious Building")]ACTIVITY_COMMON_RELIGIOUS = 21,
        [Description("School/University")]ACTIVITY_COMMON_SCHOOL = 22,
        [Description("Sports Arena")]ACTIVITY_SPORTS_COURT = 23,
        [Description("Town Hall")]ACTIVITY_LAW_TOWNHALL = 24,
        [Description("Transportation")]ACTIVITY_COMMON_TRANS = 25,
        [Description("Warehouse")]ACTIVITY_COMMON_WAREHOUSE = 26,
        [Description("")]ACTIVITY_INVALID_USE = 27 /**< designates a invalid ID, in the range of the enum */
    }
}
