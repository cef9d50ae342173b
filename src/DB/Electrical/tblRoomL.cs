using System;

// Jet64 Database Module Wrapper
using Jet64Lib;

namespace DorleRa.DB.Electrical
{
	/// <summary>
	/// Model class for the tblRoomL table.
	/// </summary>
	public class RoomLModel
	{
		/// <summary>Holds the primary key ixRoomL.</summary>
		public long IxRoomL { get; set; }
		
		/// <summary>Holds the foreign key ixRoomS.</summary>
		public long IxRoomS { get; set; }
		
		/// <summary>Holds the foreign key ixFloor.</summary>
		public long IxFloor { get; set; }
		
		/// <summary>Holds the sNumber.</summary>
		public string Number { get; set; }
		
		/// <summary>Holds the sDescription.</summary>
		public string Description { get; set; }
		
		/// <summary>Holds the dCeilingHeight.</summary>
		public double? CeilingHeight { get; set; }
		
		/// <summary>Holds the sDesignNote.</summary>
		public string DesignNote { get; set; }
		
		/// <summary>Holds the dFootCandles.</summary>
		public double? FootCandles { get; set; }
		
		/// <summary>Holds the dCeilingReflection.</summary>
		public double? CeilingReflection { get; set; }
		
		/// <summary>Holds the dWallReflection.</summary>
		public double? WallReflection { get; set; }
		
		/// <summary>Holds the dFloorReflection.</summary>
		public double? FloorReflection { get; set; }
		
		/// <summary>Holds the dPerimeter.</summary>
		public double? Perimeter { get; set; }
		
		/// <summary>Holds the dDirtDepreciation.</summary>
		public double? DirtDepreciation { get; set; }
		
		/// <summary>Holds the dLabelX.</summary>
		public double? LabelX { get; set; }
		
		/// <summary>Holds the dLabelY.</summary>
		public double? LabelY { get; set; }
		
		/// <summary>Holds the dLeaderEndX.</summary>
		public double? LeaderEndX { get; set; }
		
		/// <summary>Holds the dLeaderEndY.</summary>
		public double? LeaderEndY { get; set; }
		
		/// <summary>Holds the dLeaderKinkX.</summary>
		public double? LeaderKinkX { get; set; }
		
		/// <summary>Holds the dLeaderKinkY.</summary>
		public double? LeaderKinkY { get; set; }
		
		/// <summary>Holds the dArea.</summary>
		public double? Area { get; set; }
		
		/// <summary>Holds the dWorkspaceHeight.</summary>
		public double? WorkspaceHeight { get; set; }
		
		/// <summary>Holds the ixHVACRoomL.</summary>
		public long IxHVACRoomL { get; set; }
		
		/// <summary>Holds the ixPlumbRoomL.</summary>
		public long IxPlumbRoomL { get; set; }

        /// <summary>Initialize with emply values.</summary>
        public RoomLModel() {
            // Key and link fields start at 0 and text fields at an empty string, so a new instance
            // carries no nulls in those members.
            IxRoomL = 0;
            IxRoomS = 0;
            IxFloor = 0;
            Number = "";
            Description = "";
            // Optional measurements start as null, meaning no value has been entered yet.
            CeilingHeight = null;
            DesignNote = "";
            FootCandles = null;
            CeilingReflection = null;
            WallReflection = null;
            FloorReflection = null;
            // Perimeter and Area start at 0.0 rather than null because their table columns have no
            // nil form; tblRoomL keeps no nil flag for dPerimeter or dArea.
            Perimeter = 0.0;
            DirtDepreciation = null;
            LabelX = null;
            LabelY = null;
            LeaderEndX = null;
            LeaderEndY = null;
            LeaderKinkX = null;
            LeaderKinkY = null;
            Area = 0.0;
            WorkspaceHeight = null;
            IxHVACRoomL = 0;
            IxPlumbRoomL = 0;
        }

        /// <summary>Constructor that initializes this with a record in the database.
        /// </summary>
        /// <param name="infoRoomL">tblRoomL instance from a record in database.</param>
        public RoomLModel(tblRoomL infoRoomL)
            : this() {
            // The int columns widen to long here. A nil value read from the table arrives as 0 or
            // 0.0 through the tblRoomL getters, so this model cannot tell a stored zero from a nil
            // column.
            IxRoomL = infoRoomL.ixRoomL;
            IxRoomS = infoRoomL.ixRoomS;
            IxFloor = infoRoomL.ixFloor;
            Number = infoRoomL.sNumber;
            Description = infoRoomL.sDescription;
            CeilingHeight = infoRoomL.dCeilingHeight;
            FootCandles = infoRoomL.dFootCandles;
            CeilingReflection = infoRoomL.dCeilingReflection;
            WallReflection = infoRoomL.dWallReflection;
            FloorReflection = infoRoomL.dFloorReflection;
            Perimeter = infoRoomL.dPerimeter;
            DirtDepreciation = infoRoomL.dDirtDepreciation;
            LabelX = infoRoomL.dLabelX;
            LabelY = infoRoomL.dLabelY;
            LeaderEndX = infoRoomL.dLeaderEndX;
            LeaderEndY = infoRoomL.dLeaderEndY;
            LeaderKinkX = infoRoomL.dLeaderKinkX;
            LeaderKinkY = infoRoomL.dLeaderKinkY;
            Area = infoRoomL.dArea;
            WorkspaceHeight = infoRoomL.dWorkspaceHeight;
            DesignNote = infoRoomL.sDesignNote;
            IxHVACRoomL = infoRoomL.ixHVACRoomL;
            IxPlumbRoomL = infoRoomL.ixPlumbRoomL;
        }

        /// <summary>Convenience constructor containing 3 basic fields.</summary>
        /// <param name="ixRoomL">The primary key.</param>
        /// <param name="ixRoomS">The foreign key.</param>
        /// <param name="number">The room number.</param>
        public RoomLModel(int ixRoomL, int ixRoomS, string number)
            : this() {
            // Only the key, parent key and number are filled; every other member keeps the empty
            // values from the default constructor.
            Number = number;
            IxRoomL = ixRoomL;
            IxRoomS = ixRoomS;
        }

        /// <summary>The number displayed when this model instance is rendered.</summary>
        public override string ToString() {
            // Lists and combo boxes show this text, so an empty room number shows as a blank
            // entry.
            return Number;
        }
	}
	
	
	/// <summary>
	/// Row access wrapper for the tblRoomL table.
	/// </summary>
	public class tblRoomL
	{
		/// <summary>
		/// A null connection turns every database call in this class into a no-op that returns
		/// false or does nothing.
		/// </summary>
		private Jet64Lib.DBConnection database;
		
		//Fields Data
		private int m_ixRoomL;
		private int m_ixRoomS;
		private int m_ixFloor;
		private string m_sNumber;
		private string m_sDescription;
		private bool m_sDescriptionNil;
		private double m_dCeilingHeight;
		private bool m_dCeilingHeightNil;
		private string m_sDesignNote;
		private bool m_sDesignNoteNil;
		private double m_dFootCandles;
		private bool m_dFootCandlesNil;
		private double m_dCeilingReflection;
		private bool m_dCeilingReflectionNil;
		private double m_dWallReflection;
		private bool m_dWallReflectionNil;
		private double m_dFloorReflection;
		private bool m_dFloorReflectionNil;
		private double m_dPerimeter;
		private double m_dDirtDepreciation;
		private bool m_dDirtDepreciationNil;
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
		private double m_dArea;
		private double m_dWorkspaceHeight;
		private bool m_dWorkspaceHeightNil;
		private int m_ixHVACRoomL;
		private bool m_ixHVACRoomLNil;
		private int m_ixPlumbRoomL;
		private bool m_ixPlumbRoomLNil;
		//Fields State
		private bool m_bAddNew;
		private bool m_bEdit;
		/// <summary>
		/// This holds the key of the row being edited. Update seeks this saved value instead of
		/// m_ixRoomL because the seek reloads the row and overwrites m_ixRoomL.
		/// </summary>
		private int m_ixRoomLToEdit;
		/// <summary>
		/// Each Set flag marks a field assigned since the last load or write. Update sends only
		/// flagged fields, so unflagged columns keep their stored values on edit and take table
		/// defaults on add.
		/// </summary>
		private bool m_ixRoomLSet;
		private bool m_ixRoomSSet;
		private bool m_ixFloorSet;
		private bool m_sNumberSet;
		private bool m_sDescriptionSet;
		private bool m_dCeilingHeightSet;
		private bool m_sDesignNoteSet;
		private bool m_dFootCandlesSet;
		private bool m_dCeilingReflectionSet;
		private bool m_dWallReflectionSet;
		private bool m_dFloorReflectionSet;
		private bool m_dPerimeterSet;
		private bool m_dDirtDepreciationSet;
		private bool m_dLabelXSet;
		private bool m_dLabelYSet;
		private bool m_dLeaderEndXSet;
		private bool m_dLeaderEndYSet;
		private bool m_dLeaderKinkXSet;
		private bool m_dLeaderKinkYSet;
		private bool m_dAreaSet;
		private bool m_dWorkspaceHeightSet;
		private bool m_ixHVACRoomLSet;
		private bool m_ixPlumbRoomLSet;
		
		/// <summary>
		/// Default constructor:  pass in a DB connection to the database containing tblRoomL.
		/// </summary>
		/// <param name="_db"></param>
		public tblRoomL(Jet64Lib.DBConnection _db)
		{
			database = _db;
			
			// Initialization or reset of internal state fields
			m_bAddNew = false;
			m_bEdit = false;
			m_ixRoomLToEdit = 0;
			
			//Initialize all fields to empty types
			m_ixRoomL = 0;
			m_ixRoomS = 0;
			m_ixFloor = 0;
			m_sNumber = "";
			m_sDescription = "";
			m_dCeilingHeight = 0.0;
			m_sDesignNote = "";
			m_dFootCandles = 0.0;
			m_dCeilingReflection = 0.0;
			m_dWallReflection = 0.0;
			m_dFloorReflection = 0.0;
			m_dPerimeter = 0.0;
			m_dDirtDepreciation = 0.0;
			m_dLabelX = 0.0;
			m_dLabelY = 0.0;
			m_dLeaderEndX = 0.0;
			m_dLeaderEndY = 0.0;
			m_dLeaderKinkX = 0.0;
			m_dLeaderKinkY = 0.0;
			m_dArea = 0.0;
			m_dWorkspaceHeight = 0.0;
			m_ixHVACRoomL = 0;
			m_ixPlumbRoomL = 0;
			
			// Starting with every Set flag cleared means no field is written until a caller
			// assigns it.
			clearAllFields();
		}
		
		/// <summary>
		/// Searches the database for the given row, and transfers data to this object if found.
		/// </summary>
		/// <param name="index">The value of the indexed field.</param>
		public Boolean Seek(int index)
		{
			if (null != this.database)
			{
				// Selecting the table also makes ixRoomL the active index, which replaces any
				// index chosen through SetCurrentIndex.
				database.Table("tblRoomL", "ixRoomL");
				object objIndex = index;

                object objResult = null;

				if (database.Seek(ref objIndex, out objResult))
				{
					// A successful seek loads the row into this object and clears every pending
					// Set flag, so assignments made before a Seek are lost.
					TransferData( ref objResult );
					return true;
				}
			}
			return false;
		}
		
		
		/// <summary>
		/// Navigates the DB module to the first record, and transfers data to this object.
		/// </summary>
		public Boolean First()
		{
			if (null != this.database)
			{
				database.Table("tblRoomL", "ixRoomL");

                object objResult;

                // Top moves the cursor to the first record in the active index order and returns
                // that record.
                if (database.Top(out objResult))
				{
					TransferData( ref objResult );
					return true;
				}
			}
			return false;
		}
		
		/// <summary>
		/// Navigates the DB module to the next record, and transfers data to this object.
		/// </summary>
		public Boolean Next()
		{
			// The EOF check comes first, so Next returns false without touching the cursor once it
			// has passed the last record.
			if ((null != this.database) && (false == this.IsEOF()))
			{
				database.Table("tblRoomL", "ixRoomL");
				// One record is skipped per call, which moves the cursor forward by exactly one
				// row.
				int iCount = 1;

                object objResult;

                if ( database.Skip( iCount, out objResult ))
				{
					TransferData( ref objResult );
					return true;
				}
			}
			return false;
		}
		
		/// <summary>
		/// Tests whether we're at the end of the underlying DB module cursor.
		/// </summary>
		public Boolean IsEOF()
		{
			return ((null == this.database) || (database.IsEOF()));
		}
		
		/// <summary>
		/// Close the Jet recordset containing data for this object. Call when done using this object.
		/// </summary>
		public void Close()
		{
			if (null != this.database)
			{
				database.CloseTable("tblRoomL");
			}
		}
		
		/// <summary>
		/// Sets the index to be used in the Jet recordset.  Defaults to "ixRoomL".
		/// </summary>
		public void SetCurrentIndex(String sIndex)
		{
			if (null != this.database)
			{
				// The chosen index holds only until the next call that selects the table with
				// ixRoomL, which Seek, First, Next, Delete and AddNew all do.
				database.Table("tblRoomL", sIndex);
			}
		}
		
		/// <summary>
		/// Prepares this database row model for an add-new.  Note that the fields
		/// should have already been assigned with your new-record data.
		/// </summary>
		public void AddNew()
		{
			// Assign the new row's fields before calling this, because Update writes at once and
			// sends only the fields assigned since the last load.
			m_bAddNew = true;
			m_bEdit = false;
			Update();
		}
		
		/// <summary>
		/// Prepares this database row model for an edit.  You should first transfer
		/// an existing row's data to this model, then modify any fields (except primary key).
		/// </summary>
		public void Edit()
		{
			m_bAddNew = false;
			m_bEdit = true;
			// The key must be saved before Update runs, because the seek inside Update reloads the
			// row and replaces the loaded values.
			m_ixRoomLToEdit = m_ixRoomL;  // save off the primary key
			Update();
		}
		
		/// <summary>
		/// Deletes the row corresponding to the primary key already loaded.
		/// </summary>
		public void Delete()
		{
			if (null != this.database)
			{
				database.Table("tblRoomL", "ixRoomL");
				// The seek reloads the row and clears any pending field assignments before the
				// delete.
				if (Seek(m_ixRoomL))
				{
					database.Delete();
				}
			}
		}
		
		
		/// <summary>
		/// Adds a new record or change the current record.
		/// </summary>
		private void Update()
		{
			if (null != this.database)
			{
				// The list alternates column name and value, for example "sNumber", "101",
				// "dArea", 250.0. Only flagged fields are added, in the fixed order below.
				System.Collections.Generic.IList<Object> dataList = new System.Collections.Generic.List<Object>();
				
				// A flagged ixRoomL is sent like any other field, so an edit that assigns it
				// writes the new key into the row found by the saved key.
				if (m_ixRoomLSet == true)
				{
					dataList.Add("ixRoomL");
					dataList.Add(m_ixRoomL);
				}
				if (m_ixRoomSSet == true)
				{
					dataList.Add("ixRoomS");
					dataList.Add(m_ixRoomS);
				}
				if (m_ixFloorSet == true)
				{
					dataList.Add("ixFloor");
					dataList.Add(m_ixFloor);
				}
				if (m_sNumberSet == true)
				{
					dataList.Add("sNumber");
					dataList.Add(m_sNumber);
				}
				if (m_sDescriptionSet == true)
				{
					dataList.Add("sDescription");
					// A nil field sends a null value, which the wrapper stores as an empty column.
					// The stored string is ignored in that case.
					if (m_sDescriptionNil == true)
					{
						dataList.Add(null);
					}
					else
					{
						dataList.Add(m_sDescription);
					}
				}
				if (m_dCeilingHeightSet == true)
				{
					dataList.Add("dCeilingHeight");
					if (m_dCeilingHeightNil == true)
					{
						dataList.Add(null);
					}
					else
					{
						dataList.Add(m_dCeilingHeight);
					}
				}
				if (m_sDesignNoteSet == true)
				{
					dataList.Add("sDesignNote");
					if (m_sDesignNoteNil == true)
					{
						dataList.Add(null);
					}
					else
					{
						dataList.Add(m_sDesignNote);
					}
				}
				if (m_dFootCandlesSet == true)
				{
					dataList.Add("dFootCandles");
					if (m_dFootCandlesNil == true)
					{
						dataList.Add(null);
					}
					else
					{
						dataList.Add(m_dFootCandles);
					}
				}
				if (m_dCeilingReflectionSet == true)
				{
					dataList.Add("dCeilingReflection");
					if (m_dCeilingReflectionNil == true)
					{
						dataList.Add(null);
					}
					else
					{
						dataList.Add(m_dCeilingReflection);
					}
				}
				if (m_dWallReflectionSet == true)
				{
					dataList.Add("dWallReflection");
					if (m_dWallReflectionNil == true)
					{
						dataList.Add(null);
					}
					else
					{
						dataList.Add(m_dWallReflection);
					}
				}
				if (m_dFloorReflectionSet == true)
				{
					dataList.Add("dFloorReflection");
					if (m_dFloorReflectionNil == true)
					{
						dataList.Add(null);
					}
					else
					{
						dataList.Add(m_dFloorReflection);
					}
				}
				// dPerimeter has no nil flag, so it is always written as a number when flagged.
				if (m_dPerimeterSet == true)
				{
					dataList.Add("dPerimeter");
					dataList.Add(m_dPerimeter);
				}
				if (m_dDirtDepreciationSet == true)
				{
					dataList.Add("dDirtDepreciation");
					if (m_dDirtDepreciationNil == true)
					{
						dataList.Add(null);
					}
					else
					{
						dataList.Add(m_dDirtDepreciation);
					}
				}
				if (m_dLabelXSet == true)
				{
					dataList.Add("dLabelX");
					if (m_dLabelXNil == true)
					{
						dataList.Add(null);
					}
					else
					{
						dataList.Add(m_dLabelX);
					}
				}
				if (m_dLabelYSet == true)
				{
					dataList.Add("dLabelY");
					if (m_dLabelYNil == true)
					{
						dataList.Add(null);
					}
					else
					{
						dataList.Add(m_dLabelY);
					}
				}
				if (m_dLeaderEndXSet == true)
				{
					dataList.Add("dLeaderEndX");
					if (m_dLeaderEndXNil == true)
					{
						dataList.Add(null);
					}
					else
					{
						dataList.Add(m_dLeaderEndX);
					}
				}
				if (m_dLeaderEndYSet == true)
				{
					dataList.Add("dLeaderEndY");
					if (m_dLeaderEndYNil == true)
					{
						dataList.Add(null);
					}
					else
					{
						dataList.Add(m_dLeaderEndY);
					}
				}
				if (m_dLeaderKinkXSet == true)
				{
					dataList.Add("dLeaderKinkX");
					if (m_dLeaderKinkXNil == true)
					{
						dataList.Add(null);
					}
					else
					{
						dataList.Add(m_dLeaderKinkX);
					}
				}
				if (m_dLeaderKinkYSet == true)
				{
					dataList.Add("dLeaderKinkY");
					if (m_dLeaderKinkYNil == true)
					{
						dataList.Add(null);
					}
					else
					{
						dataList.Add(m_dLeaderKinkY);
					}
				}
				// dArea has no nil flag, so it is always written as a number when flagged.
				if (m_dAreaSet == true)
				{
					dataList.Add("dArea");
					dataList.Add(m_dArea);
				}
				if (m_dWorkspaceHeightSet == true)
				{
					dataList.Add("dWorkspaceHeight");
					if (m_dWorkspaceHeightNil == true)
					{
						dataList.Add(null);
					}
					else
					{
						dataList.Add(m_dWorkspaceHeight);
					}
				}
				if (m_ixHVACRoomLSet == true)
				{
					dataList.Add("ixHVACRoomL");
					if (m_ixHVACRoomLNil == true)
					{
						dataList.Add(null);
					}
					else
					{
						dataList.Add(m_ixHVACRoomL);
					}
				}
				if (m_ixPlumbRoomLSet == true)
				{
					dataList.Add("ixPlumbRoomL");
					if (m_ixPlumbRoomLNil == true)
					{
						dataList.Add(null);
					}
					else
					{
						dataList.Add(m_ixPlumbRoomL);
					}
				}
				
				int iCount = dataList.Count;
				Boolean b = true;
				// When no field was flagged, nothing is written and the mode flags are not reset.
				if (iCount <= 0)
					b = false;
					
				if (b)
				{
					// The wrapper takes a plain object array boxed as object, so the list is
					// copied into an array.
					object[] values = new object[iCount];
					int i = 0;
					foreach (Object o in dataList)
					{
						values[i] = o;
						i++;
					}
                    
                    object fieldValues = values;
					
					if (m_bAddNew == true)
					{
						// Append runs only when the table can be selected; otherwise the new row
						// is silently not written.
						if (database.Table("tblRoomL", "ixRoomL"))
						{
							object objResult = null;
							// The appended record comes back in objResult, and loading it gives
							// this object the key the database assigned.
							database.Append( ref fieldValues, false, out objResult );

                            TransferData( ref objResult );
						}
					}
					else if (m_bEdit)
					{
						// The field list is built before this seek because the seek loads the
						// stored row and clears every Set flag. Building the list afterward would
						// send nothing.
						if (Seek(m_ixRoomLToEdit))
						{
							object objResult = null;
							// Replace writes the flagged columns into the record the seek just
							// positioned on. The returned record is then loaded so this object
							// reflects what was stored.
							database.Replace( ref fieldValues, out objResult );

                            TransferData( ref objResult );
						}
					}
					
					// The mode flags are reset here, so each AddNew or Edit call writes at most
					// once.
					m_bAddNew = false;
					m_bEdit = false;
					// TransferData has usually cleared the flags already; this call also covers
					// the case where the table or seek step failed and nothing was loaded.
					this.clearAllFields();  // Clear the outstanding-set table after the update
				}  // if (b)
			}  // if (null != this.database)
		}
		
		//  A convenience method to clear all "SET" Boolean switches
		private void clearAllFields()
		{
			m_ixRoomLSet = false;
			m_ixRoomSSet = false;
			m_ixFloorSet = false;
			m_sNumberSet = false;
			m_sDescriptionSet = false;
			m_dCeilingHeightSet = false;
			m_sDesignNoteSet = false;
			m_dFootCandlesSet = false;
			m_dCeilingReflectionSet = false;
			m_dWallReflectionSet = false;
			m_dFloorReflectionSet = false;
			m_dPerimeterSet = false;
			m_dDirtDepreciationSet = false;
			m_dLabelXSet = false;
			m_dLabelYSet = false;
			m_dLeaderEndXSet = false;
			m_dLeaderEndYSet = false;
			m_dLeaderKinkXSet = false;
			m_dLeaderKinkYSet = false;
			m_dAreaSet = false;
			m_dWorkspaceHeightSet = false;
			m_ixHVACRoomLSet = false;
			m_ixPlumbRoomLSet = false;
			// Clearing the saved key ties it to a single Edit call.
			m_ixRoomLToEdit = 0;
		}
		
		/// <summary>
		/// Moves the data in the record object [].  Used by Seek, First, Next, etc
		/// </summary>
		/// <param name="passedRecord"></param>
		private void TransferData(ref object passedRecord)
		{
			// Anything that is not an object array is ignored, which leaves every field and Set
			// flag unchanged.
			if (passedRecord is object[])
			{
				object[] record = passedRecord as object[];
				
				// The record is a flat array of name and value pairs, for example "ixRoomL", 12,
				// "sNumber", "101". The loop steps by two, so an odd-length array would read past
				// its end on the last name.
				for (int i = 0; i < record.Length; i = i+2)
				{
					// Entries whose name slot is not a string are skipped, and unknown column
					// names fall through every branch without effect.
					if (record[i] is System.String)
					{
						string fieldname = record[i] as string;
						if (fieldname == "ixRoomL")
						{
							// A value of any other type leaves the field's previous value in
							// place, because there is no else branch.
							if (record[i+1] is System.Int32)
							{
								m_ixRoomL = (int) record[i+1];
							}
						}
						else if (fieldname == "ixRoomS")
						{
							if (record[i+1] is System.Int32)
							{
								m_ixRoomS = (int) record[i+1];
							}
						}
						else if (fieldname == "ixFloor")
						{
							if (record[i+1] is System.Int32)
							{
								m_ixFloor = (int) record[i+1];
							}
						}
						else if (fieldname == "sNumber")
						{
							if (record[i+1] is System.String)
							{
								m_sNumber = (string) record[i+1];
							}
						}
						else if (fieldname == "sDescription")
						{
							// DBNull sets the nil flag and resets the stored value, so the getter
							// returns an empty string or zero for that column.
							if (record[i+1] == System.DBNull.Value)
							{
								m_sDescriptionNil = true;
								m_sDescription = "";
							}
							else if (record[i+1] is System.String)
							{
								m_sDescriptionNil = false;
								m_sDescription = (string) record[i+1];
							}
						}
						else if (fieldname == "dCeilingHeight")
						{
							if (record[i+1] == System.DBNull.Value)
							{
								m_dCeilingHeightNil = true;
								m_dCeilingHeight = 0.0;
							}
							else if (record[i+1] is System.Double)
							{
								m_dCeilingHeightNil = false;
								m_dCeilingHeight = (double) record[i+1];
							}
						}
						else if (fieldname == "sDesignNote")
						{
							if (record[i+1] == System.DBNull.Value)
							{
								m_sDesignNoteNil = true;
								m_sDesignNote = "";
							}
							else if (record[i+1] is System.String)
							{
								m_sDesignNoteNil = false;
								m_sDesignNote = (string) record[i+1];
							}
						}
						else if (fieldname == "dFootCandles")
						{
							if (record[i+1] == System.DBNull.Value)
							{
								m_dFootCandlesNil = true;
								m_dFootCandles = 0.0;
							}
							else if (record[i+1] is System.Double)
							{
								m_dFootCandlesNil = false;
								m_dFootCandles = (double) record[i+1];
							}
						}
						else if (fieldname == "dCeilingReflection")
						{
							if (record[i+1] == System.DBNull.Value)
							{
								m_dCeilingReflectionNil = true;
								m_dCeilingReflection = 0.0;
							}
							else if (record[i+1] is System.Double)
							{
								m_dCeilingReflectionNil = false;
								m_dCeilingReflection = (double) record[i+1];
							}
						}
						else if (fieldname == "dWallReflection")
						{
							if (record[i+1] == System.DBNull.Value)
							{
								m_dWallReflectionNil = true;
								m_dWallReflection = 0.0;
							}
							else if (record[i+1] is System.Double)
							{
								m_dWallReflectionNil = false;
								m_dWallReflection = (double) record[i+1];
							}
						}
						else if (fieldname == "dFloorReflection")
						{
							if (record[i+1] == System.DBNull.Value)
							{
								m_dFloorReflectionNil = true;
								m_dFloorReflection = 0.0;
							}
							else if (record[i+1] is System.Double)
							{
								m_dFloorReflectionNil = false;
								m_dFloorReflection = (double) record[i+1];
							}
						}
						else if (fieldname == "dPerimeter")
						{
							// The column has no nil flag. A DBNull value fails the type test and
							// leaves the previous number in place.
							if (record[i+1] is System.Double)
							{
								m_dPerimeter = (double) record[i+1];
							}
						}
						else if (fieldname == "dDirtDepreciation")
						{
							if (record[i+1] == System.DBNull.Value)
							{
								m_dDirtDepreciationNil = true;
								m_dDirtDepreciation = 0.0;
							}
							else if (record[i+1] is System.Double)
							{
								m_dDirtDepreciationNil = false;
								m_dDirtDepreciation = (double) record[i+1];
							}
						}
						else if (fieldname == "dLabelX")
						{
							if (record[i+1] == System.DBNull.Value)
							{
								m_dLabelXNil = true;
								m_dLabelX = 0.0;
							}
							else if (record[i+1] is System.Double)
							{
								m_dLabelXNil = false;
								m_dLabelX = (double) record[i+1];
							}
						}
						else if (fieldname == "dLabelY")
						{
							if (record[i+1] == System.DBNull.Value)
							{
								m_dLabelYNil = true;
								m_dLabelY = 0.0;
							}
							else if (record[i+1] is System.Double)
							{
								m_dLabelYNil = false;
								m_dLabelY = (double) record[i+1];
							}
						}
						else if (fieldname == "dLeaderEndX")
						{
							if (record[i+1] == System.DBNull.Value)
							{
								m_dLeaderEndXNil = true;
								m_dLeaderEndX = 0.0;
							}
							else if (record[i+1] is System.Double)
							{
								m_dLeaderEndXNil = false;
								m_dLeaderEndX = (double) record[i+1];
							}
						}
						else if (fieldname == "dLeaderEndY")
						{
							if (record[i+1] == System.DBNull.Value)
							{
								m_dLeaderEndYNil = true;
								m_dLeaderEndY = 0.0;
							}
							else if (record[i+1] is System.Double)
							{
								m_dLeaderEndYNil = false;
								m_dLeaderEndY = (double) record[i+1];
							}
						}
						else if (fieldname == "dLeaderKinkX")
						{
							if (record[i+1] == System.DBNull.Value)
							{
								m_dLeaderKinkXNil = true;
								m_dLeaderKinkX = 0.0;
							}
							else if (record[i+1] is System.Double)
							{
								m_dLeaderKinkXNil = false;
								m_dLeaderKinkX = (double) record[i+1];
							}
						}
						else if (fieldname == "dLeaderKinkY")
						{
							if (record[i+1] == System.DBNull.Value)
							{
								m_dLeaderKinkYNil = true;
								m_dLeaderKinkY = 0.0;
							}
							else if (record[i+1] is System.Double)
							{
								m_dLeaderKinkYNil = false;
								m_dLeaderKinkY = (double) record[i+1];
							}
						}
						else if (fieldname == "dArea")
						{
							// The column has no nil flag. A DBNull value fails the type test and
							// leaves the previous number in place.
							if (record[i+1] is System.Double)
							{
								m_dArea = (double) record[i+1];
							}
						}
						else if (fieldname == "dWorkspaceHeight")
						{
							if (record[i+1] == System.DBNull.Value)
							{
								m_dWorkspaceHeightNil = true;
								m_dWorkspaceHeight = 0.0;
							}
							else if (record[i+1] is System.Double)
							{
								m_dWorkspaceHeightNil = false;
								m_dWorkspaceHeight = (double) record[i+1];
							}
						}
						else if (fieldname == "ixHVACRoomL")
						{
							if (record[i+1] == System.DBNull.Value)
							{
								m_ixHVACRoomLNil = true;
								m_ixHVACRoomL = 0;
							}
							else if (record[i+1] is System.Int32)
							{
								m_ixHVACRoomLNil = false;
								m_ixHVACRoomL = (int) record[i+1];
							}
						}
						else if (fieldname == "ixPlumbRoomL")
						{
							if (record[i+1] == System.DBNull.Value)
							{
								m_ixPlumbRoomLNil = true;
								m_ixPlumbRoomL = 0;
							}
							else if (record[i+1] is System.Int32)
							{
								m_ixPlumbRoomLNil = false;
								m_ixPlumbRoomL = (int) record[i+1];
							}
						}
					}
				}
				
				// Loading a record ends any pending edit, so later writes send only fields
				// assigned after this load.
				clearAllFields();
			}
		}
		

		#region Public Fields
		/// <summary>
		/// [Primary index] Field type Long, maxlen 255. Field ixRoomL.
		/// </summary>
		public int ixRoomL
		{
			set
			{
				// Assigning marks the field for the next AddNew or Edit, even when the value is
				// unchanged.
				m_ixRoomL = value;
				m_ixRoomLSet = true;
			}
			get
			{
				return m_ixRoomL;
			}
		}
		/// <summary>
		/// Field type Long, maxlen 255. [FK]. Field ixRoomS.
		/// </summary>
		public int ixRoomS
		{
			set
			{
				m_ixRoomS = value;
				m_ixRoomSSet = true;
			}
			get
			{
				return m_ixRoomS;
			}
		}
		/// <summary>
		/// Field type Long, maxlen 255. [FK]. Field ixFloor.
		/// </summary>
		public int ixFloor
		{
			set
			{
				m_ixFloor = value;
				m_ixFloorSet = true;
			}
			get
			{
				return m_ixFloor;
			}
		}
		/// <summary>
		/// Field type Text, maxlen 1000. Field sNumber.
		/// </summary>
		public string sNumber
		{
			set
			{
				m_sNumber = value;
				m_sNumberSet = true;
			}
			get
			{
				return m_sNumber;
			}
		}
		/// <summary>
		/// Field type Text, maxlen 1000. Field sDescription.
		/// </summary>
		public string sDescription
		{
			set
			{
				m_sDescription = value;
				m_sDescriptionSet = true;
				m_sDescriptionNil = false;
			}
			get
			{
				// A nil column reads as an empty string, so callers must check the nil flag to
				// tell it apart from stored empty text.
				if (m_sDescriptionNil == false)
					return m_sDescription;
				else
					return "";		// Of type String
			}
		}
		/// <summary>
		/// Field type Single, maxlen 255. Field dCeilingHeight.
		/// </summary>
		public double dCeilingHeight
		{
			set
			{
				m_dCeilingHeight = value;
				m_dCeilingHeightSet = true;
				m_dCeilingHeightNil = false;
			}
			get
			{
				// A nil column reads as 0.0, so a stored zero and a nil column look the same
				// through this getter.
				if (m_dCeilingHeightNil == false)
					return m_dCeilingHeight;
				else
					return 0.0;		// Of type Double
			}
		}
		/// <summary>
		/// Field type Text, maxlen 3000. Field sDesignNote.
		/// </summary>
		public string sDesignNote
		{
			set
			{
				m_sDesignNote = value;
				m_sDesignNoteSet = true;
				m_sDesignNoteNil = false;
			}
			get
			{
				if (m_sDesignNoteNil == false)
					return m_sDesignNote;
				else
					return "";		// Of type String
			}
		}
		/// <summary>
		/// Field type Single, maxlen 255. Field dFootCandles.
		/// </summary>
		public double dFootCandles
		{
			set
			{
				m_dFootCandles = value;
				m_dFootCandlesSet = true;
				m_dFootCandlesNil = false;
			}
			get
			{
				if (m_dFootCandlesNil == false)
					return m_dFootCandles;
				else
					return 0.0;		// Of type Double
			}
		}
		/// <summary>
		/// Field type Single, maxlen 255. Field dCeilingReflection.
		/// </summary>
		public double dCeilingReflection
		{
			set
			{
				m_dCeilingReflection = value;
				m_dCeilingReflectionSet = true;
				m_dCeilingReflectionNil = false;
			}
			get
			{
				if (m_dCeilingReflectionNil == false)
					return m_dCeilingReflection;
				else
					return 0.0;		// Of type Double
			}
		}
		/// <summary>
		/// Field type Single, maxlen 255. Field dWallReflection.
		/// </summary>
		public double dWallReflection
		{
			set
			{
				m_dWallReflection = value;
				m_dWallReflectionSet = true;
				m_dWallReflectionNil = false;
			}
			get
			{
				if (m_dWallReflectionNil == false)
					return m_dWallReflection;
				else
					return 0.0;		// Of type Double
			}
		}
		/// <summary>
		/// Field type Single, maxlen 255. Field dFloorReflection.
		/// </summary>
		public double dFloorReflection
		{
			set
			{
				m_dFloorReflection = value;
				m_dFloorReflectionSet = true;
				m_dFloorReflectionNil = false;
			}
			get
			{
				if (m_dFloorReflectionNil == false)
					return m_dFloorReflection;
				else
					return 0.0;		// Of type Double
			}
		}
		/// <summary>
		/// Field type Single, maxlen 255. Field dPerimeter.
		/// </summary>
		public double dPerimeter
		{
			set
			{
				m_dPerimeter = value;
				m_dPerimeterSet = true;
			}
			get
			{
				// dPerimeter has no nil flag, so this getter returns the stored number or the last
				// loaded one.
				return m_dPerimeter;
			}
		}
		/// <summary>
		/// Field type Single, maxlen 255. Field dDirtDepreciation.
		/// </summary>
		public double dDirtDepreciation
		{
			set
			{
				m_dDirtDepreciation = value;
				m_dDirtDepreciationSet = true;
				m_dDirtDepreciationNil = false;
			}
			get
			{
				if (m_dDirtDepreciationNil == false)
					return m_dDirtDepreciation;
				else
					return 0.0;		// Of type Double
			}
		}
		/// <summary>
		/// Field type Single, maxlen 255. Field dLabelX.
		/// </summary>
		public double dLabelX
		{
			set
			{
				m_dLabelX = value;
				m_dLabelXSet = true;
				m_dLabelXNil = false;
			}
			get
			{
				if (m_dLabelXNil == false)
					return m_dLabelX;
				else
					return 0.0;		// Of type Double
			}
		}
		/// <summary>
		/// Field type Single, maxlen 255. Field dLabelY.
		/// </summary>
		public double dLabelY
		{
			set
			{
				m_dLabelY = value;
				m_dLabelYSet = true;
				m_dLabelYNil = false;
			}
			get
			{
				if (m_dLabelYNil == false)
					return m_dLabelY;
				else
					return 0.0;		// Of type Double
			}
		}
		/// <summary>
		/// Field type Single, maxlen 255. Field dLeaderEndX.
		/// </summary>
		public double dLeaderEndX
		{
			set
			{
				m_dLeaderEndX = value;
				m_dLeaderEndXSet = true;
				m_dLeaderEndXNil = false;
			}
			get
			{
				if (m_dLeaderEndXNil == false)
					return m_dLeaderEndX;
				else
					return 0.0;		// Of type Double
			}
		}
		/// <summary>
		/// Field type Single, maxlen 255. Field dLeaderEndY.
		/// </summary>
		public double dLeaderEndY
		{
			set
			{
				m_dLeaderEndY = value;
				m_dLeaderEndYSet = true;
				m_dLeaderEndYNil = false;
			}
			get
			{
				if (m_dLeaderEndYNil == false)
					return m_dLeaderEndY;
				else
					return 0.0;		// Of type Double
			}
		}
		/// <summary>
		/// Field type Single, maxlen 255. Field dLeaderKinkX.
		/// </summary>
		public double dLeaderKinkX
		{
			set
			{
				m_dLeaderKinkX = value;
				m_dLeaderKinkXSet = true;
				m_dLeaderKinkXNil = false;
			}
			get
			{
				if (m_dLeaderKinkXNil == false)
					return m_dLeaderKinkX;
				else
					return 0.0;		// Of type Double
			}
		}
		/// <summary>
		/// Field type Single, maxlen 255. Field dLeaderKinkY.
		/// </summary>
		public double dLeaderKinkY
		{
			set
			{
				m_dLeaderKinkY = value;
				m_dLeaderKinkYSet = true;
				m_dLeaderKinkYNil = false;
			}
			get
			{
				if (m_dLeaderKinkYNil == false)
					return m_dLeaderKinkY;
				else
					return 0.0;		// Of type Double
			}
		}
		/// <summary>
		/// Field type Single, maxlen 255. Field dArea.
		/// </summary>
		public double dArea
		{
			set
			{
				m_dArea = value;
				m_dAreaSet = true;
			}
			get
			{
				return m_dArea;
			}
		}
		/// <summary>
		/// Field type Single, maxlen 255. Field dWorkspaceHeight.
		/// </summary>
		public double dWorkspaceHeight
		{
			set
			{
				m_dWorkspaceHeight = value;
				m_dWorkspaceHeightSet = true;
				m_dWorkspaceHeightNil = false;
			}
			get
			{
				if (m_dWorkspaceHeightNil == false)
					return m_dWorkspaceHeight;
				else
					return 0.0;		// Of type Double
			}
		}
		/// <summary>
		/// Field type Long, maxlen 255. Field ixHVACRoomL.
		/// </summary>
		public int ixHVACRoomL
		{
			set
			{
				m_ixHVACRoomL = value;
				m_ixHVACRoomLSet = true;
				m_ixHVACRoomLNil = false;
			}
			get
			{
				// A nil link reads as 0, the same value an unlinked record carries in RoomLModel.
				if (m_ixHVACRoomLNil == false)
					return m_ixHVACRoomL;
				else
					return 0;		// Of type Long
			}
		}
		/// <summary>
		/// Field type Long, maxlen 255. Field ixPlumbRoomL.
		/// </summary>
		public int ixPlumbRoomL
		{
			set
			{
				m_ixPlumbRoomL = value;
				m_ixPlumbRoomLSet = true;
				m_ixPlumbRoomLNil = false;
			}
			get
			{
				if (m_ixPlumbRoomLNil == false)
					return m_ixPlumbRoomL;
				else
					return 0;		// Of type Long
			}
		}
		#endregion
		
		#region Convenience Methods
		/// <summary>
		/// Sets the sDescription field to null.
		/// </summary>
		public void sDescription_SetNil()
		{
			// The field is flagged as well, so the next AddNew or Edit writes a null for this
			// column.
			m_sDescriptionSet = true;
			m_sDescriptionNil = true;
		}
		/// <summary>
		/// Sets the dCeilingHeight field to null.
		/// </summary>
		public void dCeilingHeight_SetNil()
		{
			m_dCeilingHeightSet = true;
			m_dCeilingHeightNil = true;
		}
		/// <summary>
		/// Sets the sDesignNote field to null.
		/// </summary>
		public void sDesignNote_SetNil()
		{
			m_sDesignNoteSet = true;
			m_sDesignNoteNil = true;
		}
		/// <summary>
		/// Sets the dFootCandles field to null.
		/// </summary>
		public void dFootCandles_SetNil()
		{
			m_dFootCandlesSet = true;
			m_dFootCandlesNil = true;
		}
		/// <summary>
		/// Sets the dCeilingReflection field to null.
		/// </summary>
		public void dCeilingReflection_SetNil()
		{
			m_dCeilingReflectionSet = true;
			m_dCeilingReflectionNil = true;
		}
		/// <summary>
		/// Sets the dWallReflection field to null.
		/// </summary>
		public void dWallReflection_SetNil()
		{
			m_dWallReflectionSet = true;
			m_dWallReflectionNil = true;
		}
		/// <summary>
		/// Sets the dFloorReflection field to null.
		/// </summary>
		public void dFloorReflection_SetNil()
		{
			m_dFloorReflectionSet = true;
			m_dFloorReflectionNil = true;
		}
		/// <summary>
		/// Sets the dDirtDepreciation field to null.
		/// </summary>
		public void dDirtDepreciation_SetNil()
		{
			m_dDirtDepreciationSet = true;
			m_dDirtDepreciationNil = true;
		}
		/// <summary>
		/// Sets the dLabelX field to null.
		/// </summary>
		public void dLabelX_SetNil()
		{
			m_dLabelXSet = true;
			m_dLabelXNil = true;
		}
		/// <summary>
		/// Sets the dLabelY field to null.
		/// </summary>
		public void dLabelY_SetNil()
		{
			m_dLabelYSet = true;
			m_dLabelYNil = true;
		}
		/// <summary>
		/// Sets the dLeaderEndX field to null.
		/// </summary>
		public void dLeaderEndX_SetNil()
		{
			m_dLeaderEndXSet = true;
			m_dLeaderEndXNil = true;
		}
		/// <summary>
		/// Sets the dLeaderEndY field to null.
		/// </summary>
		public void dLeaderEndY_SetNil()
		{
			m_dLeaderEndYSet = true;
			m_dLeaderEndYNil = true;
		}
		/// <summary>
		/// Sets the dLeaderKinkX field to null.
		/// </summary>
		public void dLeaderKinkX_SetNil()
		{
			m_dLeaderKinkXSet = true;
			m_dLeaderKinkXNil = true;
		}
		/// <summary>
		/// Sets the dLeaderKinkY field to null.
		/// </summary>
		public void dLeaderKinkY_SetNil()
		{
			m_dLeaderKinkYSet = true;
			m_dLeaderKinkYNil = true;
		}
		/// <summary>
		/// Sets the dWorkspaceHeight field to null.
		/// </summary>
		public void dWorkspaceHeight_SetNil()
		{
			m_dWorkspaceHeightSet = true;
			m_dWorkspaceHeightNil = true;
		}
		/// <summary>
		/// Sets the ixHVACRoomL field to null.
		/// </summary>
		public void ixHVACRoomL_SetNil()
		{
			// Flagging the field makes the next AddNew or Edit write a null link.
			m_ixHVACRoomLSet = true;
			m_ixHVACRoomLNil = true;
		}
		/// <summary>
		/// Sets the ixPlumbRoomL field to null.
		/// </summary>
		public void ixPlumbRoomL_SetNil()
		{
			m_ixPlumbRoomLSet = true;
			m_ixPlumbRoomLNil = true;
		}
		#endregion
		#region NIL Test Methods
		/// <summary>
		/// Returns TRUE if the sDescription field is set to nil.
		/// </summary>
		public bool sDescription_IsNil()
		{
			return (m_sDescriptionNil == true);
		}
		/// <summary>
		/// Returns TRUE if the dCeilingHeight field is set to nil.
		/// </summary>
		public bool dCeilingHeight_IsNil()
		{
			return (m_dCeilingHeightNil == true);
		}
		/// <summary>
		/// Returns TRUE if the sDesignNote field is set to nil.
		/// </summary>
		public bool sDesignNote_IsNil()
		{
			return (m_sDesignNoteNil == true);
		}
		/// <summary>
		/// Returns TRUE if the dFootCandles field is set to nil.
		/// </summary>
		public bool dFootCandles_IsNil()
		{
			return (m_dFootCandlesNil == true);
		}
		/// <summary>
		/// Returns TRUE if the dCeilingReflection field is set to nil.
		/// </summary>
		public bool dCeilingReflection_IsNil()
		{
			return (m_dCeilingReflectionNil == true);
		}
		/// <summary>
		/// Returns TRUE if the dWallReflection field is set to nil.
		/// </summary>
		public bool dWallReflection_IsNil()
		{
			return (m_dWallReflectionNil == true);
		}
		/// <summary>
		/// Returns TRUE if the dFloorReflection field is set to nil.
		/// </summary>
		public bool dFloorReflection_IsNil()
		{
			return (m_dFloorReflectionNil == true);
		}
		/// <summary>
		/// Returns TRUE if the dDirtDepreciation field is set to nil.
		/// </summary>
		public bool dDirtDepreciation_IsNil()
		{
			return (m_dDirtDepreciationNil == true);
		}
		/// <summary>
		/// Returns TRUE if the dLabelX field is set to nil.
		/// </summary>
		public bool dLabelX_IsNil()
		{
			return (m_dLabelXNil == true);
		}
		/// <summary>
		/// Returns TRUE if the dLabelY field is set to nil.
		/// </summary>
		public bool dLabelY_IsNil()
		{
			return (m_dLabelYNil == true);
		}
		/// <summary>
		/// Returns TRUE if the dLeaderEndX field is set to nil.
		/// </summary>
		public bool dLeaderEndX_IsNil()
		{
			return (m_dLeaderEndXNil == true);
		}
		/// <summary>
		/// Returns TRUE if the dLeaderEndY field is set to nil.
		/// </summary>
		public bool dLeaderEndY_IsNil()
		{
			return (m_dLeaderEndYNil == true);
		}
		/// <summary>
		/// Returns TRUE if the dLeaderKinkX field is set to nil.
		/// </summary>
		public bool dLeaderKinkX_IsNil()
		{
			return (m_dLeaderKinkXNil == true);
		}
		/// <summary>
		/// Returns TRUE if the dLeaderKinkY field is set to nil.
		/// </summary>
		public bool dLeaderKinkY_IsNil()
		{
			return (m_dLeaderKinkYNil == true);
		}
		/// <summary>
		/// Returns TRUE if the dWorkspaceHeight field is set to nil.
		/// </summary>
		public bool dWorkspaceHeight_IsNil()
		{
			return (m_dWorkspaceHeightNil == true);
		}
		/// <summary>
		/// Returns TRUE if the ixHVACRoomL field is set to nil.
		/// </summary>
		public bool ixHVACRoomL_IsNil()
		{
			return (m_ixHVACRoomLNil == true);
		}
		/// <summary>
		/// Returns TRUE if the ixPlumbRoomL field is set to nil.
		/// </summary>
		public bool ixPlumbRoomL_IsNil()
		{
			return (m_ixPlumbRoomLNil == true);
		}
		#endregion
	}
	
}
