/*
 * Defines the fixed vocabularies a lighting calculation picks from: lamp technology, residential
 * versus non-residential construction, project scope, and whether interior lighting is judged per
 * activity area or for the whole building. The activity, whole-building and exterior enums list
 * the selectable space and feature kinds. Each of their members carries a System.ComponentModel
 * Description whose text can be read through reflection as a label. Every enum except IECC_2021
 * takes implicit values counting from zero in declaration order, so inserting, removing or
 * reordering members changes the integer behind later names. One member name can appear in several
 * enums with different integers, so conversion between them must go by name, not by number.
 */
using System;
using System.ComponentModel;

namespace DorleRa.Elec.Lighting
{
    /// <summary>
    /// Values run from LONG_FLUOR = 0 to INDUCTION = 7, and a LightingType field that is never
    /// assigned holds LONG_FLUOR, since the default of any enum is 0.
    /// </summary>
    public enum LightingType
    {
        LONG_FLUOR,
        COMP_FLUOR,
        HID,
        INCANDESCENT,
        HALOGEN,
        TRACK_LIGHTING,
        LED,
        /// <summary>
        /// Adding a member after INDUCTION keeps earlier values unchanged, while inserting one
        /// elsewhere shifts every later value by one.
        /// </summary>
        INDUCTION

    };


    /// <summary>
    /// RESIDENTIAL is 0 and NON_RESIDENTIAL is 1, so an unassigned ConstructionType reads as
    /// RESIDENTIAL rather than as no choice.
    /// </summary>
    public enum ConstructionType
    {
        RESIDENTIAL,
        NON_RESIDENTIAL
    };

    /// <summary>
    /// NEW_CONSTRUCTION = 0, ADDITION = 1 and ALTERATIONS = 2, so the default value is
    /// NEW_CONSTRUCTION.
    /// </summary>
    public enum ProjectType
    {
        NEW_CONSTRUCTION,
        ADDITION ,
        ALTERATIONS
    }


    /// <summary>
    /// ACTIVITY = 0 and WHOLE_BLDG = 1, so the default is ACTIVITY. These declarations do not tie
    /// this choice to the activity or whole-building enums, so any pairing depends on the code that
    /// uses them.
    /// </summary>
    public enum BuildingUseType
    {
        ACTIVITY,
        WHOLE_BLDG  
    }

    /// <summary>
    /// Values defined by table 9.5.2.2.1.1 in Lighting Guide.
    /// Mapped by DO calculation code 
    /// DO options is a Map&lt;String, List&lt;String&gt;&gt;, 
    /// where key is project type, 
    /// value is building type options
    /// </summary>
    public enum ActivityType2012
    { 
        //DO's Building Activities, Activity Description
        [Description("Automotive: Service/repair")]
        ACTIVITY_AUTO_REPAIR,
        /// <summary>
        /// The description text ends with a space, so comparing a label against this text character
        /// for character must include it.
        /// </summary>
        [Description("Bank/Office: Banking Activity Area ")]
        ACTIVITY_BANK_ACTIVITY,
        [Description("Common Space Types: For auditorium")]
        ACTIVITY_COMMON_AUDITORIUM,
        [Description("Dormitory: Living quarters")]
        ACTIVITY_COMMON_DORM,
        [Description("Common Space Types: For performing arts theater")]
        ACTIVITY_COMMON_THEATER,
        [Description("Common Space Types: Classroom / Lecture / Training")]
        ACTIVITY_COMMON_LECTURE_HALL,
        [Description("Common Space Types: Conference / Meeting / Multipurpose")]
        ACTIVITY_COMMON_CONFERENCE_HALL,
        [Description("Common Space Types: Corridor / Transition")]
        ACTIVITY_COMMON_CORRIDOR,
        [Description("Common Space Types: Bar/lounge/leisure dining")]
        ACTIVITY_COMMON_DINING_BAR,
        [Description("Common Space Types: Family dining area")]
        ACTIVITY_COMMON_DINING_RESTAURANT,
        [Description("Common Space Types: Electrical/mechanical")]
        ACTIVITY_COMMON_ELECTRICAL_MECHANICAL,
        [Description("Common Space Types: Food preparation")]
        ACTIVITY_COMMON_FOOD_PREP,
        [Description("Muti-Family Dwelling")]
        ACTIVITY_MULTI_FAMILY,
        [Description("Common Space Types: Library")]
        ACTIVITY_COMMON_LIBRARY,
        [Description("Common Space Types: Lobby")]
        ACTIVITY_COMMON_LOBBY,
        [Description("Common Space Types: Laboratory for medical/industrial/research")]
        ACTIVITY_COMMON_LABORATORY_MED,
        [Description("Common Space Types: Locker room")]
        ACTIVITY_COMMON_LOCKER_ROOM,
        [Description("Common Space Types: Lounge recreation")]
        ACTIVITY_COMMON_LOUNGE,
        [Description("Common Space Types: Office - Enclosed")]
        ACTIVITY_COMMON_OFFICE_ENCLOSED,
        [Description("Common Space Types: Office - Open plan")]
        ACTIVITY_COMMON_OFFICE_OPEN,
        [Description("Common Space Types: Restroom")]
        ACTIVITY_COMMON_RESTROOM,
        [Description("Parking Garage")]
        ACTIVITY_PARKING_GARAGE_AREA,
        [Description("Common Space Types: Sales area")]
        ACTIVITY_COMMON_SALES,
        [Description("Common Space Types: Stairway")]
        ACTIVITY_COMMON_STAIRS,
        [Description("Common Space Types: Storage")]
        ACTIVITY_COMMON_STORAGE,
        [Description("Common Space Types: Workshop")]
        ACTIVITY_COMMON_WORKSHOP,
        [Description("Common Space Types: Hospital")]
        ACTIVITY_COMMON_HOSPITAL,
        /// <summary>
        /// As the last of 28 members this has value 27, not 0. An unassigned ActivityType2012
        /// therefore reads as ACTIVITY_AUTO_REPAIR, and code that wants this marker has to set it
        /// explicitly.
        /// </summary>
        [Description("")]
        ACTIVITY_INVALID_USE
    }


	/// <summary>
	/// Values defined by Table 9.5.2.2.1.2 in Lighting Guide
	/// </summary>
	public enum ActivityType2021
    {
        //DO's Building Activities, Activity Description
        [Description("Automotive: Vehicular Maintenance Area")]
        ACTIVITY_AUTO_REPAIR,	
        [Description("Common Space Types: Audience Seating Area - Other")]
        ACTIVITY_COMMON_AUDIENCE_AREA_OTHER	,
        [Description("Common Space Types: Auditorium Seating Area")]
        ACTIVITY_COMMON_AUDIENCE_AREA,	
        [Description("Common Space Types: Classroom/Lecture/Training")]
        ACTIVITY_COMMON_LECTURE_HALL,	
        [Description("Common Space Types: Computer Room")]
        ACTIVITY_COMMON_COMPUTER_ROOM,	
        [Description("Common Space Types: Copy/Print Room")]
        ACTIVITY_COMMON_COPY_PRINT_ROOM	,
        [Description("Common Space Types: Dining Area - General")]
        ACTIVITY_COMMON_DINING_GENERAL,	
        [Description("Common Space Types: Dining Area - Family Restaurant")]
        ACTIVITY_COMMON_DINING_RESTAURANT,	
        [Description("Common Space Types: Dining Area - Cafeteria/Fast Food")]
        ACTIVITY_COMMON_DINING_CAFETERIA_FAST_FOOR,
        [Description("Common Space Types: Guest Room")]
        ACTIVITY_COMMON_GUEST_ROOM,	
        [Description("Common Space Types: General Seating Area")]
        ACTIVITY_COMMON_GENERAL_SEATING_AREA	,
        [Description("Common Space Types: Food Preparation")]
        ACTIVITY_COMMON_FOOD_PREP				,
        [Description("Common Space Types: Laboratory For Classrooms")]
        ACTIVITY_COMMON_LABORATORY_CLASSROOM	,
        [Description("Common Space Types: Laundry/Washing Area")]
        ACTIVITY_COMMON_LAUNDRY_WASH_AREA		,
        [Description("Common Space Types: Loading Dock")]
        ACTIVITY_COMMON_LOADING_DOCK			,
        [Description("Common Space Types: Lounge/Breakroom")]
        ACTIVITY_COMMON_LOUNGE					,
        /// <summary>
        /// ACTIVITY_COMMON_OFFICE_OPEN is 16 here but 19 in ActivityType2012, where 16 is
        /// ACTIVITY_COMMON_LOCKER_ROOM. Casting an int between the two enums therefore changes the
        /// meaning, while Enum.Parse on the name keeps it.
        /// </summary>
        [Description("Common Space Types: Office - Open Plan")]
        ACTIVITY_COMMON_OFFICE_OPEN				,
        [Description("Common Space Types: Office - Enclosed")]
        ACTIVITY_COMMON_OFFICE_ENCLOSED			,
        [Description("Common Space Types: Restrooms")]
        ACTIVITY_COMMON_RESTROOM				,
        [Description("Common Space Types: Stairwell")]
        ACTIVITY_COMMON_STAIRS					,
        [Description("Common Space Types: Storage")]
        ACTIVITY_COMMON_STORAGE					,
        [Description("Common Space Types: Workshop")]
        ACTIVITY_COMMON_WORKSHOP				,
        [Description("Convention Center: Exhibit Space")]
        ACTIVITY_CONVENTION_EXHIBIT_SPACE		,
        [Description("Courthouse/Police Station/Penitentiary: Courtroom")]
        ACTIVITY_LAW_COURTROOM					,
        [Description("Hotel: Hotel Lobby")]
        ACTIVITY_HOTEL_LOBBY					,
        [Description("Gymnasium/Fitness Center: Exercise Area")]
        ACTIVITY_GYM_EXERCISE					,
        [Description("Gymnasium/Fitness Center: Gymnasium Audience/Seating Area")]
        ACTIVITY_GYM_GYM_AUDIENCE				,
        [Description("Healthcare Facility: Patient Room")]
        ACTIVITY_HOSPITAL_PATIENT				,
        [Description("Healthcare Facility: Exam/Treatment")]
        ACTIVITY_HOSPITAL_EXAM					,
        [Description("Healthcare Facility: Operating Room")]
        ACTIVITY_HOSPITAL_OPERATION				,
        [Description("Library: Reading Area")]
        ACTIVITY_LIBRARY_READING				,
        [Description("Manufacturing: Detailed Manufacturing")]
        ACTIVITY_MANUFACTURING_DETAILED			,
        [Description("Motion Picture Theater: Audience/Seating Area")]
        ACTIVITY_MOVIE_SEATING					,
        [Description("Motion Picture Theater: Lobby")]
        ACTIVITY_MOVIE_LOBBY					,
        [Description("Museum: General Exhibition")]
        ACTIVITY_MUSEUM_GENERAL_EXHIBITION		,
        [Description("Parking Garage: Garage Area")]
        ACTIVITY_PARKING_GARAGE_AREA			,
        [Description("Performing Arts Theater: Audience/Seating Area")]
        ACTIVITY_THEATER_AUDIENCE				,
        [Description("Performing Arts Theater: Lobby")]
        ACTIVITY_THEATER_LOBBY					,
        [Description("Post Office: Sorting Area")]
        ACTIVITY_POST_SORTING					,
        [Description("Religious Buildings: Audience/Seating Area")]
        ACTIVITY_RELIGIOUS_AUDIENCE				,
        /// <summary>
        /// ACTIVITY_RETAIL_SALES is the last of 41 members, with value 40. This enum has no
        /// invalid-use member, so its default, 0, is the real ACTIVITY_AUTO_REPAIR choice.
        /// </summary>
        [Description("Retail: Sales Area")]
        ACTIVITY_RETAIL_SALES
    }

    /// <summary>
    ///  Values defined by Table 9.5.2.2.1.3
    /// </summary>
    public enum WholeBldgType
    {
        //DO's Facility, Facility Description
        [Description("Office")]
        WHOLE_BUILDING_OFFICE

    }


    /// <summary>
    /// Values defined by 9.5.2.2.2 Exterior Lighting
    /// </summary>
    public enum ExteriorType
    { 
        //DO's Exterior Feature (activity), Exterior Feature Description
        [Description("ATM/Night depository location")]
        EXTERIOR_ATM_NIGHT_DEPOSIT,
        /// <summary>
        /// Exterior members count from EXTERIOR_ATM_NIGHT_DEPOSIT = 0, so this one is 1 and
        /// EXTERIOR_STAIRWAY is 18. An unassigned ExteriorType reads as the ATM/night depository
        /// feature.
        /// </summary>
        [Description("Drive-up windows/doors")]
        EXTERIOR_DRIVE_UP_WINDOW,
        [Description("Driveway")]
        EXTERIOR_DRIVEWAY,
        [Description("Emergency services, loading area")]
        EXTERIOR_EMERGENCY_SERVICES,
        [Description("Entry canopy")]
        EXTERIOR_ENTRY_CANOPY,
        [Description("Free standing/attached sales canopy")]
        EXTERIOR_SALES_CANOPY,
        [Description("Guarded facility, entrance/inspection area")]
        EXTERIOR_GUARDED_FACILITY,
        [Description("Illuminated area of facade wall or surface")]
        EXTERIOR_ILLUMINATED_AREA_WALL,
        [Description("Illuminated length of facade wall or surface")]
        EXTERIOR_ILLUMINATED_LENGTH_WALL,
        [Description("Main entry")]
        EXTERIOR_MAIN_ENTRY,
        [Description("Other door (not main entry)")]
        EXTERIOR_OTHER_ENTRY,
        [Description("Outdoor sales area/lot")]
        EXTERIOR_OUTDOOR_SALES,
        [Description("Parking area")]
        EXTERIOR_PARKING_AREA,
        [Description("Parking near 24-hour retail entrance")]
        EXTERIOR_PARKING_NEAR_24_HOUR_RETAIL,
        [Description("Plaza area")]
        EXTERIOR_PLAZA_AREA,
        [Description("Pedestrian tunnel")]
        EXTERIOR_PEDESTRIAN_TUNNEL,
        [Description("Sales lot street frontage")]
        EXTERIOR_SALES_LOT_STREET_FRONTAGE,
        [Description("Special feature area")]
        EXTERIOR_SPECIAL_FEATURE,
        [Description("Stairway")]
        EXTERIOR_STAIRWAY
    }

    /// <summary>
    /// 2021 IECC Lighting Guide
    /// 9.5.2.3.1.1
    /// </summary>
    public enum IECC_2021 {
        /// <summary>
        /// Every member here has an explicit value, so members can be reordered or inserted without
        /// shifting the others. Each new member needs a value not already used, because two names
        /// sharing a value compare equal and ToString may return either name. No value is 0, so
        /// default(IECC_2021) is not a named member: Enum.IsDefined returns false for it and
        /// ToString yields "0".
        /// </summary>
        [Description("Bank")]
        ACTIVITY_BANK_ACTIVITY = 1018574931,    // Bank
        /// <summary>
        /// Names shared with ActivityType2012, such as ACTIVITY_AUTO_REPAIR and
        /// ACTIVITY_BANK_ACTIVITY, carry unrelated integers here (784140485 and 1018574931 against
        /// 0 and 1). A value cast from one enum to the other lands on no named member, while
        /// matching by name works.
        /// </summary>
        [Description("Automotive Facility")]
        ACTIVITY_AUTO_REPAIR = 784140485, // From 2012
        /// <summary>
        /// The same name has the label "Conference / Meeting / Multipurpose" in ActivityType2012,
        /// so Description text cannot be used to match members across the two enums.
        /// </summary>
        [Description("Convention Center")]
        ACTIVITY_COMMON_CONFERENCE_HALL = 1164202561, 
        [Description("Court House")]
        ACTIVITY_LAW_COURTHOUSE = 406308032,
        [Description("Dining: Bar Lounge/Leisure")]
        ACTIVITY_FOOD_LOUNGE =1161737796,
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

        //DO Values - these are not listed in table 9.5.2.3.1.1.
        [Description("Penitentiary")]
		ACTIVITY_LAW_PEN = 1225233917,
        [Description("School/University")]
		ACTIVITY_COMMON_SCHOOL = 524177726,
        [Description("Warehouse")]
		ACTIVITY_COMMON_WAREHOUSE = 755182305
	}

    /// <summary>
    /// Its only member, ALLOWANCE_NONE, has value 0 and is also the default, so every named
    /// AllowanceType value equals ALLOWANCE_NONE.
    /// </summary>
    public enum AllowanceType
    {
        ALLOWANCE_NONE
    }

}
