/*
 * Wraps the database table tblLtgGroup as a cursor over one record, and supplies a plain model
 * with nullable members that a loaded record can be copied into. Seek, First and Next select the
 * table with its ixLtgGroup index, move the connection, and pass the returned record to
 * TransferData, which fills the private fields and their nil flags. Property setters store a value
 * and mark the column as changed. AddNew or Edit then runs Update, which sends only the marked
 * columns as name/value pairs to Append or Replace and loads the record that comes back. Each load
 * clears the marks, so only assignments made since the last load or write are sent.
 */
using System;
using Jet64Lib;

namespace DorleRa.DB.Electrical
{
    /// <summary>
    /// In-memory copy of a lighting-group record with nullable measures; it holds no connection and
    /// writes nothing back to the table.
    /// </summary>
    public class LtgGroupModel
    {
        #region Fields
        public int IxLtgGroup { get; set; }
        public string Name { get; set; }
        public int Number { get; set; }
        public int? IxRoomL { get; set; }
        public bool SubtractAreaFromRoom { get; set; }
        public double? Area { get; set; }
        public double? Length { get; set; }
        public double? Height { get; set; }
        public double? MountingHeight { get; set; }
        public double? ThrowDistance { get; set; }
        public string IlluminanceCategory { get; set; }
        public double? LightingPowerDensity { get; set; }
        public double? LabelX { get; set; }
        public double? LabelY { get; set; }
        public double? LeaderEndX { get; set; }
        public double? LeaderEndY { get; set; }
        public double? LeaderKinkX { get; set; }
        public double? LeaderKinkY { get; set; }
        #endregion Fields

        /// <summary>
        ///     Construction
        /// </summary>
        public LtgGroupModel()
        {
            // Defaults are zero ids, empty strings, and null for the room link and for every
            // optional measure and coordinate.
            IxLtgGroup = 0;
            Name = string.Empty;
            Number = 0;
            IxRoomL = null;
            SubtractAreaFromRoom = false;
            Area = null;
            Length = null;
            Height = null;
            MountingHeight = null;
            ThrowDistance = null;
            IlluminanceCategory = string.Empty;
            LightingPowerDensity = null;
            LabelX = null;
            LabelY = null;
            LeaderEndX = null;
            LeaderEndY = null;
            LeaderKinkX = null;
            LeaderKinkY = null;
        }

        /// <summary>
        ///     Builds an instance of this class from a 'tblLtgGroup'row.
        /// </summary>
        /// <param name="infoLtgGroup"> 'tblLtgGroup' row instance </param>
        public LtgGroupModel(tblLtgGroup infoLtgGroup)
            : this()
        {
            // Reads through the row's public getters, which return 0 for a nil column. A null room
            // link, area, power density, height, length or mounting height therefore arrives here
            // as 0, not null; the row's _IsNil methods tell the two apart. Members not assigned
            // below keep the defaults set by the chained constructor.
            IxLtgGroup = infoLtgGroup.ixLtgGroup;
            Name = infoLtgGroup.sName;
            Number = infoLtgGroup.iNumber;
            IxRoomL = infoLtgGroup.ixRoomL;
            SubtractAreaFromRoom = infoLtgGroup.bSubtractAreaFromRoom;
            Area = infoLtgGroup.dArea;
            IlluminanceCategory = infoLtgGroup.sIlluminanceCategory;
            LightingPowerDensity = infoLtgGroup.dLightingPowerDensity;
            Height = infoLtgGroup.dHeight;
            Length = infoLtgGroup.dLength;
            MountingHeight = infoLtgGroup.dMountingHeight;
        }
    }
}

namespace DorleRa.DB.Electrical
{
	/// <summary>
	/// Each instance tracks one current record. Its values, nil flags, change marks and add/edit
	/// state are shared by the navigation methods, the write methods and the properties, so calls
	/// on one instance affect each other.
	/// </summary>
	public class tblLtgGroup 
	{
		#region Private Fields
		/// <summary>
		/// Every table call goes through this connection. When it is null, navigation returns
		/// false, IsEOF returns true, and Delete, Close and writes do nothing.
		/// </summary>
		private Jet64Lib.DBConnection database;
		
		/// <summary>
		/// Values of the current record. TransferData loads them from a fetched record, and the
		/// property setters overwrite them.
		/// </summary>
		private int m_ixLtgGroup;
		private string m_sName;
		private int m_iNumber;
		private int m_ixRoomL;
		/// <summary>
		/// Each ...Nil flag records that its column holds database null. While it is set, the
		/// getter returns 0 or an empty string whatever value is stored beside it.
		/// </summary>
		private bool m_ixRoomLNil;
		private bool m_bSubtractAreaFromRoom;
		private double m_dArea;
		private bool m_dAreaNil;
		private double m_dLength;
		private bool m_dLengthNil;
		private double m_dHeight;
		private bool m_dHeightNil;
		private double m_dMountingHeight;
		private bool m_dMountingHeightNil;
		private double m_dThrowDistance;
		private bool m_dThrowDistanceNil;
		private string m_sIlluminanceCategory;
		private bool m_sIlluminanceCategoryNil;
		private double m_dLightingPowerDensity;
		private bool m_dLightingPowerDensityNil;
		private double m_dLabelX;
		private bool m_dLabelXNil;
		private double m_dLabelY;
		private bool m_dLabelYNil;
		private double m_dLeaderEndX;
		private bool m_dLeaderEndXNil;
		private double m_dLeaderEndY;
		private bool m_dLeaderEndYNil;
		private double m_dLeaderKinkX;
		private bool m_dLeaderKinkXNil;
		private double m_dLeaderKinkY;
		private bool m_dLeaderKinkYNil;
		
		// State Fields
		private bool m_bAddNew;
		/// <summary>
		/// m_bAddNew and m_bEdit tell Update whether to append or replace. m_ixLtgGroupToEdit holds
		/// the key that Edit captured for the Replace.
		/// </summary>
		private bool m_bEdit;
		private int m_ixLtgGroupToEdit;

		// Field Update Flags
		private bool m_ixLtgGroupSet;
		/// <summary>
		/// One change mark per column. A property setter or _SetNil sets it, Update reads it to
		/// choose which pairs to send, and clearAllFields resets it after each load or write.
		/// </summary>
		private bool m_sNameSet;
		private bool m_iNumberSet;
		private bool m_ixRoomLSet;
		private bool m_bSubtractAreaFromRoomSet;
		private bool m_dAreaSet;
		private bool m_dLengthSet;
		private bool m_dHeightSet;
		private bool m_dMountingHeightSet;
		private bool m_dThrowDistanceSet;
		private bool m_sIlluminanceCategorySet;
		private bool m_dLightingPowerDensitySet;
		private bool m_dLabelXSet;
		private bool m_dLabelYSet;
		private bool m_dLeaderEndXSet;
		private bool m_dLeaderEndYSet;
		private bool m_dLeaderKinkXSet;
		private bool m_dLeaderKinkYSet;
		#endregion Private Fields
		
		#region Constructor
		/// <summary>
		/// Takes the connection without selecting or opening any table. The nil flags keep their
		/// default false, so a new instance reports no nils until a record is loaded.
		/// </summary>
		public tblLtgGroup(Jet64Lib.DBConnection _db)
		{
			database = _db;
			// State variables
			m_bAddNew						= false;
			m_bEdit							= false;
			m_ixLtgGroupToEdit				= 0;
			// Initialize the field variables
			m_ixLtgGroup					= 0;
			m_sName							= "";
			m_iNumber						= 0;
			m_ixRoomL						= 0;
			m_bSubtractAreaFromRoom			= false;
			m_dArea							= 0.0;
			m_dLength						= 0.0;
			m_dHeight						= 0.0;
			m_dMountingHeight				= 0.0;
			m_dThrowDistance				= 0.0;
			m_sIlluminanceCategory			= "";
			m_dLightingPowerDensity			= 0.0;
			m_dLabelX						= 0.0;
			m_dLabelY						= 0.0;
			m_dLeaderEndX					= 0.0;
			m_dLeaderEndY					= 0.0;
			m_dLeaderKinkX					= 0.0;
			m_dLeaderKinkY					= 0.0;
			
			// Starts with no column marked, so nothing is sent until a setter or _SetNil runs.
			clearAllFields();
		}
		#endregion Constructor
		
		#region Table Navigation Methods
		public bool Seek(int index)
		{
			if (database != null) 
			{
				// Selects the table and the ixLtgGroup index before each seek, so an index chosen
				// through SetCurrentIndex does not apply to Seek.
				database.Table("tblLtgGroup","ixLtgGroup");
				
				// Boxed because the connection takes the key by reference as an object.
				object key = index;
				object result;
				if (database.Seek(ref key,out result))
				{
					// On a hit the fields are overwritten from the found record and all change
					// marks are cleared. On a miss the fields keep the previous record and any
					// pending marks.
					TransferData(ref result);
					return true;
				}
			}
			return false;
		}		
		
		public bool First()
		{
			if (database != null) 
			{
				database.Table("tblLtgGroup","ixLtgGroup");
				
				object result;
				// If the connection returns a first record, it is loaded as in Seek, which also
				// drops any pending change marks.
				if (database.Top(out result))
				{
					TransferData(ref result);
					return true;
				}
			}
			return false;
		}
		
		public bool Next()
		{
			// The end-of-table check comes first, so Next at the end returns false without asking
			// the connection to skip.
			if (database != null && !IsEOF()) 
			{
				database.Table("tblLtgGroup","ixLtgGroup");

				// Moves one record forward from wherever the connection stands, whether that was
				// set by First, Seek or an earlier Next.
				int distance = 1;
				object result;
				if (database.Skip(distance,out result))
				{
					TransferData(ref result);
					return true;
				}
			}
			return false;
		}

		public bool IsEOF()
		{
			// A missing connection counts as the end of the table, which also makes Next return
			// false.
			return (database == null) ? true : database.IsEOF();
		}
		
		public void Close() 
		{
			// Closes only this table on the connection. The instance's fields keep the last loaded
			// record.
			if (database != null) database.CloseTable("tblLtgGroup");
		}
		#endregion Table Navigation Methods

		#region CRUD Methods

		public void SetCurrentIndex(string sIndex)
		{
			// The chosen index lasts only until the next Seek, First, Next, Delete or write,
			// because each of those selects ixLtgGroup again.
			if (database != null) database.Table("tblLtgGroup",sIndex);
		}
		
		public void AddNew() 
		{
			// Columns marked since the last load become the new row, and unmarked columns are not
			// sent. Clearing m_bEdit makes Update take the append branch.
			m_bAddNew = true;
			m_bEdit = false;
			
			Update();
		}
		
		/// <summary>
		/// Captures the current key before Update runs. That key is the loaded one, or whatever was
		/// assigned to ixLtgGroup since. Update seeks it again before replacing, and only the
		/// marked columns change.
		/// </summary>
		public void Edit()
		{
			// Set the flags
			m_bAddNew = false;
			m_bEdit = true;
			
			// Get the right index
			m_ixLtgGroupToEdit = m_ixLtgGroup;
			
			// Add the row if we've got the right flags
			Update();
		}
		
		public void Delete()
		{
			if (database != null) 
			{

				database.Table("tblLtgGroup","ixLtgGroup");
				// Deletes only when the seek for the current key succeeds; a miss deletes nothing.
				// The seek also reloads the fields and clears pending change marks.
				if (this.Seek(m_ixLtgGroup)) database.Delete();
			}
		}		
		
		/// Updates the table according to the passed values
		private void Update()
		{
			// The pairs are collected before any Seek. In the edit branch, Seek runs TransferData,
			// which overwrites the fields and clears the marks; collecting later would send the
			// reloaded values or nothing. With a null connection the whole block is skipped, but
			// the flags below are still reset.
			if (database != null) 
			{
				// Put the passed arguments into a flexible list
				System.Collections.Generic.IList<object> collector = new System.Collections.Generic.List<object>();
				
				// Pairs go in as name then value, in this fixed column order. With only sName and
				// dArea marked, the list is { "sName", name, "dArea", area }, the same shape
				// TransferData reads back.
				if (m_ixLtgGroupSet) 
				{
					collector.Add("ixLtgGroup");
					collector.Add(m_ixLtgGroup);
				}

				if (m_sNameSet) 
				{
					collector.Add("sName");
					collector.Add(m_sName);
				}

				if (m_iNumberSet) 
				{
					collector.Add("iNumber");
					collector.Add(m_iNumber);
				}

				if (m_ixRoomLSet) 
				{
					collector.Add("ixRoomL");
					// A nil flag sends null in place of the number. The setter clears that flag, so
					// a value assigned after a nil was loaded or set goes out as that value.
					collector.Add((m_ixRoomLNil ? null : (object)m_ixRoomL));
				}

				if (m_bSubtractAreaFromRoomSet) 
				{
					collector.Add("bSubtractAreaFromRoom");
					collector.Add(m_bSubtractAreaFromRoom);
				}

				if (m_dAreaSet) 
				{
					collector.Add("dArea");
					collector.Add((m_dAreaNil ? null : (object)m_dArea));
				}

				if (m_dLengthSet) 
				{
					collector.Add("dLength");
					collector.Add((m_dLengthNil ? null : (object)m_dLength));
				}

				if (m_dHeightSet) 
				{
					collector.Add("dHeight");
					collector.Add((m_dHeightNil ? null : (object)m_dHeight));
				}

				if (m_dMountingHeightSet) 
				{
					collector.Add("dMountingHeight");
					collector.Add((m_dMountingHeightNil ? null : (object)m_dMountingHeight));
				}

				if (m_dThrowDistanceSet) 
				{
					collector.Add("dThrowDistance");
					collector.Add((m_dThrowDistanceNil ? null : (object)m_dThrowDistance));
				}

				if (m_sIlluminanceCategorySet) 
				{
					collector.Add("sIlluminanceCategory");
					collector.Add((m_sIlluminanceCategoryNil ? null : (object)m_sIlluminanceCategory));
				}

				if (m_dLightingPowerDensitySet) 
				{
					collector.Add("dLightingPowerDensity");
					collector.Add((m_dLightingPowerDensityNil ? null : (object)m_dLightingPowerDensity));
				}

				if (m_dLabelXSet) 
				{
					collector.Add("dLabelX");
					collector.Add((m_dLabelXNil ? null : (object)m_dLabelX));
				}

				if (m_dLabelYSet) 
				{
					collector.Add("dLabelY");
					collector.Add((m_dLabelYNil ? null : (object)m_dLabelY));
				}

				if (m_dLeaderEndXSet) 
				{
					collector.Add("dLeaderEndX");
					collector.Add((m_dLeaderEndXNil ? null : (object)m_dLeaderEndX));
				}

				if (m_dLeaderEndYSet) 
				{
					collector.Add("dLeaderEndY");
					collector.Add((m_dLeaderEndYNil ? null : (object)m_dLeaderEndY));
				}

				if (m_dLeaderKinkXSet) 
				{
					collector.Add("dLeaderKinkX");
					collector.Add((m_dLeaderKinkXNil ? null : (object)m_dLeaderKinkX));
				}

				if (m_dLeaderKinkYSet) 
				{
					collector.Add("dLeaderKinkY");
					collector.Add((m_dLeaderKinkYNil ? null : (object)m_dLeaderKinkY));
				}

				// An empty list means no column was marked; then no row is appended or replaced.
				int iSize = collector.Count;
			
				// Turn the collection into an array
				if (iSize == 0) return;

				// Copied into a plain array and boxed as object, the form that Append and Replace
				// take by reference.
				object[] arguments = new object[iSize];
				int i = 0;
				foreach (object o in collector)
				{
					arguments[i] = o;
					++i;
				}

				// Pass array to DBObject
				object temp = arguments;

				// Add or edit the row
				if (m_bAddNew) 
				{
					// The append runs only if the table can be selected. The record the call
					// returns is then loaded into the fields, which also clears the marks.
					if (database.Table("tblLtgGroup","ixLtgGroup"))
					{
						object result;
						database.Append(ref temp,false,out result);
						TransferData(ref result);
					}
				} 
				else if (m_bEdit)
				{
					// Replace acts only when the seek finds the captured key. If the key is gone,
					// nothing is written and the reset below drops the marked changes.
					if (Seek(m_ixLtgGroupToEdit))
					{
						object result;
						database.Replace(ref temp,out result);
						TransferData(ref result);
					}
				}
			}
			// After a write attempt, the instance returns to neutral state, so the next AddNew or
			// Edit starts with no marks and no captured key.
			m_bAddNew = false;
			m_bEdit = false;
			clearAllFields();
		}
		
		/// <summary>
		/// Resets only the change marks and the edit key. Values and nil flags stay, so the getters
		/// still show the last loaded or assigned record.
		/// </summary>
		private void clearAllFields()
		{
			m_ixLtgGroupSet					= false;
			m_sNameSet						= false;
			m_iNumberSet					= false;
			m_ixRoomLSet					= false;
			m_bSubtractAreaFromRoomSet		= false;
			m_dAreaSet						= false;
			m_dLengthSet					= false;
			m_dHeightSet					= false;
			m_dMountingHeightSet			= false;
			m_dThrowDistanceSet				= false;
			m_sIlluminanceCategorySet		= false;
			m_dLightingPowerDensitySet		= false;
			m_dLabelXSet					= false;
			m_dLabelYSet					= false;
			m_dLeaderEndXSet				= false;
			m_dLeaderEndYSet				= false;
			m_dLeaderKinkXSet				= false;
			m_dLeaderKinkYSet				= false;
			m_ixLtgGroupToEdit				= 0;
		}

		// This has to be called from the internals only....
		private void TransferData(ref object passedRecord) 
		{
			// Anything but an object array is ignored, leaving the fields and change marks as they
			// were.
			if (!(passedRecord is object[])) return;

			object[] preliminaryResult = passedRecord as object[];

			// Expects an even-length array of name/value pairs. For example, { "ixLtgGroup", 7,
			// "dArea", DBNull.Value } sets the key to 7 and marks dArea nil with value 0. A value
			// of an unexpected type is skipped and its field keeps the old value, and columns
			// absent from the array are left untouched.
			for(int i=0;i<preliminaryResult.Length;i+=2) 
			{
				if (preliminaryResult[i] is string) 
				{
					string sField = preliminaryResult[i] as string;

					if (sField == "ixLtgGroup") 
					{
						// The boxed value must be exactly int; a value boxed as another numeric
						// type fails this test and is ignored.
						if (preliminaryResult[i+1] is int) 
							m_ixLtgGroup = (int)preliminaryResult[i+1];
					} 
					else if (sField == "sName") 
					{
						if (preliminaryResult[i+1] is string) 
							m_sName = (string)preliminaryResult[i+1];
					} 
					else if (sField == "iNumber") 
					{
						if (preliminaryResult[i+1] is int) 
							m_iNumber = (int)preliminaryResult[i+1];
					} 
					else if (sField == "ixRoomL") 
					{
						// DBNull sets the nil flag and zeroes the value, and a real int clears the
						// flag. Every nullable column below follows this pattern with its own
						// type.
						if (preliminaryResult[i+1] == System.DBNull.Value) 
						{
							m_ixRoomLNil	= true;
							m_ixRoomL		= 0;
						}
						else if (preliminaryResult[i+1] is int) 
						{
							m_ixRoomLNil	= false;
							m_ixRoomL		= (int)preliminaryResult[i+1];
						}
					}
					else if (sField == "bSubtractAreaFromRoom") 
					{
						if (preliminaryResult[i+1] is bool) 
							m_bSubtractAreaFromRoom = (bool)preliminaryResult[i+1];
					} 
					else if (sField == "dArea") 
					{
						if (preliminaryResult[i+1] == System.DBNull.Value) 
						{
							m_dAreaNil		= true;
							m_dArea		= 0;
						}
						else if (preliminaryResult[i+1] is double) 
						{
							m_dAreaNil	= false;
							m_dArea		= (double)preliminaryResult[i+1];
						}
					}
					else if (sField == "dLength") 
					{
						if (preliminaryResult[i+1] == System.DBNull.Value) 
						{
							m_dLengthNil		= true;
							m_dLength		= 0;
						}
						else if (preliminaryResult[i+1] is double) 
						{
							m_dLengthNil	= false;
							m_dLength		= (double)preliminaryResult[i+1];
						}
					}
					else if (sField == "dHeight") 
					{
						if (preliminaryResult[i+1] == System.DBNull.Value) 
						{
							m_dHeightNil		= true;
							m_dHeight		= 0;
						}
						else if (preliminaryResult[i+1] is double) 
						{
							m_dHeightNil	= false;
							m_dHeight		= (double)preliminaryResult[i+1];
						}
					}
					else if (sField == "dMountingHeight") 
					{
						if (preliminaryResult[i+1] == System.DBNull.Value) 
						{
							m_dMountingHeightNil		= true;
							m_dMountingHeight		= 0;
						}
						else if (preliminaryResult[i+1] is double) 
						{
							m_dMountingHeightNil	= false;
							m_dMountingHeight		= (double)preliminaryResult[i+1];
						}
					}
					else if (sField == "dThrowDistance") 
					{
						if (preliminaryResult[i+1] == System.DBNull.Value) 
						{
							m_dThrowDistanceNil		= true;
							m_dThrowDistance		= 0;
						}
						else if (preliminaryResult[i+1] is double) 
						{
							m_dThrowDistanceNil	= false;
							m_dThrowDistance		= (double)preliminaryResult[i+1];
						}
					}
					else if (sField == "sIlluminanceCategory") 
					{
						// A nil category is held as an empty string, the same text a stored empty
						// value gives, so only the nil flag separates them.
						if (preliminaryResult[i+1] == System.DBNull.Value) 
						{
							m_sIlluminanceCategoryNil		= true;
							m_sIlluminanceCategory		= "";
						}
						else if (preliminaryResult[i+1] is string) 
						{
							m_sIlluminanceCategoryNil	= false;
							m_sIlluminanceCategory		= (string)preliminaryResult[i+1];
						}
					}
					else if (sField == "dLightingPowerDensity") 
					{
						if (preliminaryResult[i+1] == System.DBNull.Value) 
						{
							m_dLightingPowerDensityNil		= true;
							m_dLightingPowerDensity		= 0;
						}
						else if (preliminaryResult[i+1] is double) 
						{
							m_dLightingPowerDensityNil	= false;
							m_dLightingPowerDensity		= (double)preliminaryResult[i+1];
						}
					}
					else if (sField == "dLabelX") 
					{
						if (preliminaryResult[i+1] == System.DBNull.Value) 
						{
							m_dLabelXNil		= true;
							m_dLabelX		= 0;
						}
						else if (preliminaryResult[i+1] is double) 
						{
							m_dLabelXNil	= false;
							m_dLabelX		= (double)preliminaryResult[i+1];
						}
					}
					else if (sField == "dLabelY") 
					{
						if (preliminaryResult[i+1] == System.DBNull.Value) 
						{
							m_dLabelYNil		= true;
							m_dLabelY		= 0;
						}
						else if (preliminaryResult[i+1] is double) 
						{
							m_dLabelYNil	= false;
							m_dLabelY		= (double)preliminaryResult[i+1];
						}
					}
					else if (sField == "dLeaderEndX") 
					{
						if (preliminaryResult[i+1] == System.DBNull.Value) 
						{
							m_dLeaderEndXNil		= true;
							m_dLeaderEndX		= 0;
						}
						else if (preliminaryResult[i+1] is double) 
						{
							m_dLeaderEndXNil	= false;
							m_dLeaderEndX		= (double)preliminaryResult[i+1];
						}
					}
					else if (sField == "dLeaderEndY") 
					{
						if (preliminaryResult[i+1] == System.DBNull.Value) 
						{
							m_dLeaderEndYNil		= true;
							m_dLeaderEndY		= 0;
						}
						else if (preliminaryResult[i+1] is double) 
						{
							m_dLeaderEndYNil	= false;
							m_dLeaderEndY		= (double)preliminaryResult[i+1];
						}
					}
					else if (sField == "dLeaderKinkX") 
					{
						if (preliminaryResult[i+1] == System.DBNull.Value) 
						{
							m_dLeaderKinkXNil		= true;
							m_dLeaderKinkX		= 0;
						}
						else if (preliminaryResult[i+1] is double) 
						{
							m_dLeaderKinkXNil	= false;
							m_dLeaderKinkX		= (double)preliminaryResult[i+1];
						}
					}
					else if (sField == "dLeaderKinkY") 
					{
						if (preliminaryResult[i+1] == System.DBNull.Value) 
						{
							m_dLeaderKinkYNil		= true;
							m_dLeaderKinkY		= 0;
						}
						else if (preliminaryResult[i+1] is double) 
						{
							m_dLeaderKinkYNil	= false;
							m_dLeaderKinkY		= (double)preliminaryResult[i+1];
						}
					}
				}
			}
			// Clearing here keeps loaded values from being sent back as changes by the next AddNew
			// or Edit.
			clearAllFields();
		}		

		#endregion CRUD Methods

		#region Properties		
		/// <summary>
		/// Assigning the key marks it for writing. Edit also uses this value as the key to seek for
		/// its Replace.
		/// </summary>
		public int ixLtgGroup 
		{
			get 
			{ 
				return m_ixLtgGroup;
			}

			set 
			{
				m_ixLtgGroup = value;
				m_ixLtgGroupSet = true;
			}
		}
		
		public string sName 
		{
			get 
			{ 
				return m_sName;
			}

			set 
			{
				m_sName = value;
				m_sNameSet = true;
			}
		}
		
		public int iNumber 
		{
			get 
			{ 
				return m_iNumber;
			}

			set 
			{
				m_iNumber = value;
				m_iNumberSet = true;
			}
		}
		
		/// <summary>
		/// The setter records the value, marks it for writing and clears the nil flag.
		/// </summary>
		public int ixRoomL 
		{
			get 
			{ 
				// Reads 0 when the column is nil; only ixRoomL_IsNil tells this apart from a
				// stored 0.
				return (m_ixRoomLNil) ? 0 : m_ixRoomL;
			}

			set 
			{
				m_ixRoomL = value;
				m_ixRoomLSet = true;
				m_ixRoomLNil = false;
			}
		}
		
		public bool bSubtractAreaFromRoom 
		{
			get 
			{ 
				return m_bSubtractAreaFromRoom;
			}

			set 
			{
				m_bSubtractAreaFromRoom = value;
				m_bSubtractAreaFromRoomSet = true;
			}
		}
		
		public double dArea 
		{
			get 
			{ 
				// Like every nullable numeric getter below, this one returns 0.0 for a nil column,
				// and its setter marks the column and clears the nil flag.
				return (m_dAreaNil) ? 0.0 : m_dArea;
			}

			set 
			{
				m_dArea = value;
				m_dAreaSet = true;
				m_dAreaNil = false;
			}
		}
		
		public double dLength 
		{
			get 
			{ 
				return (m_dLengthNil) ? 0.0 : m_dLength;
			}

			set 
			{
				m_dLength = value;
				m_dLengthSet = true;
				m_dLengthNil = false;
			}
		}
		
		public double dHeight 
		{
			get 
			{ 
				return (m_dHeightNil) ? 0.0 : m_dHeight;
			}

			set 
			{
				m_dHeight = value;
				m_dHeightSet = true;
				m_dHeightNil = false;
			}
		}
		
		public double dMountingHeight 
		{
			get 
			{ 
				return (m_dMountingHeightNil) ? 0.0 : m_dMountingHeight;
			}

			set 
			{
				m_dMountingHeight = value;
				m_dMountingHeightSet = true;
				m_dMountingHeightNil = false;
			}
		}
		
		public double dThrowDistance 
		{
			get 
			{ 
				return (m_dThrowDistanceNil) ? 0.0 : m_dThrowDistance;
			}

			set 
			{
				m_dThrowDistance = value;
				m_dThrowDistanceSet = true;
				m_dThrowDistanceNil = false;
			}
		}
		
		public string sIlluminanceCategory 
		{
			get 
			{ 
				return (m_sIlluminanceCategoryNil) ? "" : m_sIlluminanceCategory;
			}

			set 
			{
				// Assigning null stores a null reference with the nil flag cleared, so Update
				// sends null, while the getter returns null rather than an empty string.
				m_sIlluminanceCategory = value;
				m_sIlluminanceCategorySet = true;
				m_sIlluminanceCategoryNil = false;
			}
		}
		
		public double dLightingPowerDensity 
		{
			get 
			{ 
				return (m_dLightingPowerDensityNil) ? 0.0 : m_dLightingPowerDensity;
			}

			set 
			{
				m_dLightingPowerDensity = value;
				m_dLightingPowerDensitySet = true;
				m_dLightingPowerDensityNil = false;
			}
		}
		
		public double dLabelX 
		{
			get 
			{ 
				return (m_dLabelXNil) ? 0.0 : m_dLabelX;
			}

			set 
			{
				m_dLabelX = value;
				m_dLabelXSet = true;
				m_dLabelXNil = false;
			}
		}
		
		public double dLabelY 
		{
			get 
			{ 
				return (m_dLabelYNil) ? 0.0 : m_dLabelY;
			}

			set 
			{
				m_dLabelY = value;
				m_dLabelYSet = true;
				m_dLabelYNil = false;
			}
		}
		
		public double dLeaderEndX 
		{
			get 
			{ 
				return (m_dLeaderEndXNil) ? 0.0 : m_dLeaderEndX;
			}

			set 
			{
				m_dLeaderEndX = value;
				m_dLeaderEndXSet = true;
				m_dLeaderEndXNil = false;
			}
		}
		
		public double dLeaderEndY 
		{
			get 
			{ 
				return (m_dLeaderEndYNil) ? 0.0 : m_dLeaderEndY;
			}

			set 
			{
				m_dLeaderEndY = value;
				m_dLeaderEndYSet = true;
				m_dLeaderEndYNil = false;
			}
		}
		
		public double dLeaderKinkX 
		{
			get 
			{ 
				return (m_dLeaderKinkXNil) ? 0.0 : m_dLeaderKinkX;
			}

			set 
			{
				m_dLeaderKinkX = value;
				m_dLeaderKinkXSet = true;
				m_dLeaderKinkXNil = false;
			}
		}
		
		public double dLeaderKinkY 
		{
			get 
			{ 
				return (m_dLeaderKinkYNil) ? 0.0 : m_dLeaderKinkY;
			}

			set 
			{
				m_dLeaderKinkY = value;
				m_dLeaderKinkYSet = true;
				m_dLeaderKinkYNil = false;
			}
		}
							
		/// <summary>
		/// Marks the column to be written as null on the next AddNew or Edit. The stored number is
		/// kept, but the getter now reads 0. A later setter call replaces this with a real value.
		/// </summary>
		public void ixRoomL_SetNil()
		{
			m_ixRoomLSet	= true;
			m_ixRoomLNil	= true;
		}
		/// <summary>
		/// Each _SetNil method below works the same way for its own column.
		/// </summary>
		public void dArea_SetNil()
		{
			m_dAreaSet	= true;
			m_dAreaNil	= true;
		}
		public void dLength_SetNil()
		{
			m_dLengthSet	= true;
			m_dLengthNil	= true;
		}
		public void dHeight_SetNil()
		{
			m_dHeightSet	= true;
			m_dHeightNil	= true;
		}
		public void dMountingHeight_SetNil()
		{
			m_dMountingHeightSet	= true;
			m_dMountingHeightNil	= true;
		}
		public void dThrowDistance_SetNil()
		{
			m_dThrowDistanceSet	= true;
			m_dThrowDistanceNil	= true;
		}
		public void sIlluminanceCategory_SetNil()
		{
			m_sIlluminanceCategorySet	= true;
			m_sIlluminanceCategoryNil	= true;
		}
		public void dLightingPowerDensity_SetNil()
		{
			m_dLightingPowerDensitySet	= true;
			m_dLightingPowerDensityNil	= true;
		}
		public void dLabelX_SetNil()
		{
			m_dLabelXSet	= true;
			m_dLabelXNil	= true;
		}
		public void dLabelY_SetNil()
		{
			m_dLabelYSet	= true;
			m_dLabelYNil	= true;
		}
		public void dLeaderEndX_SetNil()
		{
			m_dLeaderEndXSet	= true;
			m_dLeaderEndXNil	= true;
		}
		public void dLeaderEndY_SetNil()
		{
			m_dLeaderEndYSet	= true;
			m_dLeaderEndYNil	= true;
		}
		public void dLeaderKinkX_SetNil()
		{
			m_dLeaderKinkXSet	= true;
			m_dLeaderKinkXNil	= true;
		}
		public void dLeaderKinkY_SetNil()
		{
			m_dLeaderKinkYSet	= true;
			m_dLeaderKinkYNil	= true;
		}
		/// <summary>
		/// Reports the flag left by the last load, setter or _SetNil. Callers check it to tell a
		/// null column from a stored 0; each _IsNil method below does the same for its column.
		/// </summary>
		public bool ixRoomL_IsNil()
		{
			return m_ixRoomLNil;
		}				

		public bool dArea_IsNil()
		{
			return m_dAreaNil;
		}				

		public bool dLength_IsNil()
		{
			return m_dLengthNil;
		}				

		public bool dHeight_IsNil()
		{
			return m_dHeightNil;
		}				

		public bool dMountingHeight_IsNil()
		{
			return m_dMountingHeightNil;
		}				

		public bool dThrowDistance_IsNil()
		{
			return m_dThrowDistanceNil;
		}				

		public bool sIlluminanceCategory_IsNil()
		{
			return m_sIlluminanceCategoryNil;
		}				

		public bool dLightingPowerDensity_IsNil()
		{
			return m_dLightingPowerDensityNil;
		}				

		public bool dLabelX_IsNil()
		{
			return m_dLabelXNil;
		}				

		public bool dLabelY_IsNil()
		{
			return m_dLabelYNil;
		}				

		public bool dLeaderEndX_IsNil()
		{
			return m_dLeaderEndXNil;
		}				

		public bool dLeaderEndY_IsNil()
		{
			return m_dLeaderEndYNil;
		}				

		public bool dLeaderKinkX_IsNil()
		{
			return m_dLeaderKinkXNil;
		}				

		public bool dLeaderKinkY_IsNil()
		{
			return m_dLeaderKinkYNil;
		}				
		#endregion Properties
	}
}
