/*
 * Lists building activity types, each tagged through System.ComponentModel's Description attribute
 * with a readable label that can be read back by reflection. Every member carries an explicit
 * integer, so its value is set by that number and not by its place in the list.
 */
using System.ComponentModel;

namespace DorleRa.Elec.Lighting
{
    public enum ActivityType
    {
        /// <summary>
        /// The numbers are neither sequential nor sorted, so reordering or inserting members leaves
        /// existing values unchanged. Editing a number changes which member any stored integer from
        /// this enum maps back to.
        /// </summary>
        [Description("Automotive Facility")]
        ACTIVITY_AUTO_REPAIR = 784140485,
        [Description("Court House")]
        ACTIVITY_LAW_COURTHOUSE = 406308032,
        [Description("Convention Center")]
        ACTIVITY_COMMON_CONFERENCE_HALL = 1164202561,
        [Description("Dining: Bar Lounge/Leisure")]
        ACTIVITY_FOOD_LOUNGE = 1161737796,
        [Description("Dining: Cafeteria/Fast Food")]
        ACTIVITY_FOOD_CAFETERIA = 304902180,
        [Description("Dormitory")]
        ACTIVITY_COMMON_DORM = 1101865257,
        [Description("Exercise Center")]
        ACTIVITY_GYM_EXERCISE = 473329801,
        [Description("Hospital")]
        ACTIVITY_COMMON_HOSPITAL = 1103161827,
        [Description("Hotel")]
        ACTIVITY_COMMON_HOTEL = 1068435731,
        [Description("Manufacturing Facility")]
        ACTIVITY_COMMON_MANUFACTURING = 1369068030,
        [Description("Motel")]
        ACTIVITY_COMMON_MOTEL = 746431804,
        [Description("Multifamily")]
        ACTIVITY_MULTIFAMILY = 2017177475,
        [Description("Office")]
        ACTIVITY_COMMON_OFFICE = 71688117,
        [Description("Religious Building")]
        ACTIVITY_COMMON_RELIGIOUS = 1088431874,
        [Description("Penitentiary")]
        ACTIVITY_LAW_PEN = 1225233917,
        [Description("School/University")]
        ACTIVITY_COMMON_SCHOOL = 524177726,
        [Description("Warehouse")]
        ACTIVITY_COMMON_WAREHOUSE = 755182305,
    }
}
