/*
 * Lists a larger set of 29 building activity types, each with a Description label. All 17 member
 * names of ActivityType reappear here, some with different label text. No member has an explicit
 * value, so the compiler numbers them from zero in declaration order.
 */
using System.ComponentModel;

namespace DorleRa.Elec.Lighting
{
    public enum ActivityType2009
    {
        /// <summary>
        /// Implicit numbering makes ACTIVITY_AUTO_REPAIR 0 and ACTIVITY_COMMON_DORM 5. Inserting a
        /// member above another shifts every later value by one.
        /// </summary>
        [Description("Automotive Facility")]
        ACTIVITY_AUTO_REPAIR,
        /// <summary>
        /// This member shares its name with ActivityType.ACTIVITY_LAW_COURTHOUSE but not its value,
        /// which is 1 here and 406308032 there. An integer cast between the two enums therefore
        /// does not carry the meaning across, while matching by name does.
        /// </summary>
        [Description("Courthouse")]
        ACTIVITY_LAW_COURTHOUSE,
        [Description("Convention Center")]
        ACTIVITY_COMMON_CONFERENCE_HALL,
        [Description("Dining: Bar Lounge/Leisure")]
        ACTIVITY_FOOD_LOUNGE,
        [Description("Dining: Cafeteria/Fast Food")]
        ACTIVITY_FOOD_CAFETERIA,
        [Description("Dormitory")]
        ACTIVITY_COMMON_DORM,
        [Description("Dining: Family")]
        ACTIVITY_FOOD_FAMILY_RESTAURANT,
        [Description("Gymnasium")]
        ACTIVITY_GYM_EXERCISE,
        [Description("Play area")]
        ACTIVITY_GYM_PLAY,
        [Description("Healthcare-Clinic")]
        ACTIVITY_HOSPITAL_CLINIC,
        [Description("Hospital")]
        ACTIVITY_COMMON_HOSPITAL,
        [Description("Hotel")]
        ACTIVITY_COMMON_HOTEL,
        [Description("Library")]
        ACTIVITY_COMMON_LIBRARY,
        [Description("Manufacturing Facility")]
        ACTIVITY_COMMON_MANUFACTURING,
        [Description("Motel")]
        ACTIVITY_COMMON_MOTEL,
        [Description("Motion Picture Theater")]
        ACTIVITY_COMMON_MOVIE,
        [Description("Muti-Family Dwelling")]
        ACTIVITY_MULTIFAMILY,
        [Description("Penitentiary")]
        ACTIVITY_LAW_PEN,
        [Description("Office")]
        ACTIVITY_COMMON_OFFICE,
        [Description("Performing Arts Theater")]
        ACTIVITY_COMMON_THEATER,
        [Description("Police/Fire Station")]
        ACTIVITY_COMMON_POLICE,
        [Description("Post Office")]
        ACTIVITY_COMMON_POST,
        [Description("Religious Building")]
        ACTIVITY_COMMON_RELIGIOUS,
        [Description("School/University")]
        ACTIVITY_COMMON_SCHOOL,
        [Description("Sports Arena")]
        ACTIVITY_SPORTS_COURT,
        [Description("Town Hall")]
        ACTIVITY_LAW_TOWNHALL,
        [Description("Transportation")]
        ACTIVITY_COMMON_TRANS,
        [Description("Warehouse")]
        ACTIVITY_COMMON_WAREHOUSE,
        /// <summary>
        /// Last member, with value 28, and the only one whose Description is empty.
        /// </summary>
        [Description("")]
        ACTIVITY_INVALID_USE,
    }
}
