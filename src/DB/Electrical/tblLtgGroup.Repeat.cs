using System;
using System.Collections;
using System.Collections.Generic;
using Jet64Lib;

namespace DorleRa.DB.Electrical
{
	// *********************************************************************
	// Logic for [tblLtgGroup] table.
	// *********************************************************************
	public class tblLtgGroup
    {
		// *********************************************************************
		// Class Constructor. Initializes new instance of the [tblLtgGroup] class.
		// *********************************************************************
		public tblLtgGroup(DBConnection _db)
        {
			// Only the mode flags, the edit key and the field values are set here. Each Nil flag
			// keeps its default of false, so a new instance reports every field as non-nil.
			database = _db;
			m_bAddNew = false;
			m_bEdit = false;
			m_ixLtgGroupToEdit = 0;

			m_ixLtgGroup = 0;
			m_sName = "";
			m_iNumber = 0;
			m_ixRoomL = 0;
			m_bSubtractAreaFromRoom = false;
			m_dArea = 0;
			m_dLength = 0;
			m_dHeight = 0;
			m_dMountingHeight = 0;
			m_dThrowDistance = 0;
			m_sIlluminanceCategory = "";
			m_dLightingPowerDensity = 0;
			m_dLabelX = 0;
			m_dLabelY = 0;
			m_dLeaderEndX = 0;
			m_dLeaderEndY = 0;
			m_dLeaderKinkX = 0;
			m_dLeaderKinkY = 0;

			// Clears every "Set" flag so that a fresh instance writes nothing until a caller
			// assigns a field.
			clearAllFields();
		}

		/// <summary>
		/// Go to the specific parameter.
		/// </summary>
		/// <param name="index">The index you want to seek.</param>
		/// <returns>False if not found</returns>
		public bool Seek(Int32 index)
        {
			if(database != null)
            {
				// Reselects the table and the primary index on every call, because the connection
				// may have been switched to another table or index in the meantime.
				database.Table("tblLtgGroup", "ixLtgGroup");

				object arrParams = (Int32)index;
				object record = null;

                // The key goes in as a boxed Int32 and the matching record comes back through the
                // same out parameter.
                if(database.Seek(ref arrParams, ref record) == true)
                {
					// Call method to gets data.
					TransferData(ref record);
					// TransferData overwrites all loaded members and clears every "Set" flag. Any
					// field assigned before a Seek is therefore lost, so position first and assign
					// afterwards.
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Start getting record.
		/// </summary>
		/// <returns>a recordset first line</returns>
		public bool First()
        {
			if(database != null)
            {
				// Change to table and index.
				database.Table("tblLtgGroup", m_sCurrentIndex);

				// Get a record.
				if(database.Top(out object record) == true)
                {
					// Call method for gets data.
					TransferData(ref record);
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Getting next record.
		/// </summary>
		/// <returns>a recordset next line</returns>
		public bool Next()
        {
			// The EOF test comes before the table is reselected, so a cursor already past the last
			// record never skips further.
			if((database != null) && (!IsEOF()))
            {
				// Change to table and index.
				database.Table("tblLtgGroup", m_sCurrentIndex);

				// Getting a record.
				Int32 iOffset = 1;
				// Advances one record from the current position in whatever order the index was
				// selected.
				if(database.Skip(iOffset, out object record) == true)
				    {
					// Call method for gets data.
					TransferData(ref record);
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Look if you have reached the last record.
		/// </summary>
		/// <returns>False if not at the end</returns>
		public bool IsEOF()
        {
			// A missing connection also counts as end of data, so loops driven by IsEOF end at
			// once without a database.
			return ((database == null) || (database.IsEOF() == true));
		}

		/// <summary>
		/// Close a built-in table (free memory).
		/// </summary>
		public void Close()
        {
			if(database != null)
            {
				database.CloseTable("tblLtgGroup");
			}
		}

	    /// <summary>
		/// Set index to current view.
		/// </summary>
		/// <param name="sIndex">new table index</param>
		public void SetCurrentIndex(string sIndex)
        {
			if(database != null)
            {
				// Changes the ordering used by First and Next. Seek, Delete and AddNew always
				// switch back to "ixLtgGroup".
				database.Table("tblLtgGroup", sIndex);
				m_sCurrentIndex = sIndex;
			}
		}

		/// <summary>
		/// Adds a new register.
		/// </summary>
		public void AddNew()
        {
			m_bAddNew = true;
			m_bEdit = false;
			// Only fields flagged as set are written. Fields left unset are not sent with the new
			// record.
			Update();
		}

		/// <summary>
		/// Change an existing record.
		/// </summary>
		public void Edit()
        {
			m_bAddNew = false;
			m_bEdit = true;
			// The record to replace is taken from whatever m_ixLtgGroup holds at this moment,
			// which is normally the record last read. If ixLtgGroup is assigned before Edit, that
			// new value is used as the search key.
			m_ixLtgGroupToEdit = m_ixLtgGroup;
			Update();
		}

		/// <summary>
		/// Delete a record.
		/// </summary>
		public void Delete()
        {
			if(database != null)
            {
				database.Table("tblLtgGroup", "ixLtgGroup");
                // A successful Seek reloads every member from the record before it is removed, so
                // the values read afterwards are those of the deleted row.
                if(Seek(m_ixLtgGroup) == true)
                {
					database.Delete();
				}
			}
		}

		// *********************************************************************
		// Update member data in table.
		// *********************************************************************
		private void Update()
        {
			// Without a connection nothing is written, and the mode and "Set" flags are left as
			// they were.
			if(database == null)
				return;

			// Collect the fields that were set.
			IList<object> fields = new List<object>();

			// The list alternates column name and value, for example setting only sName and dArea
			// gives ["sName", name, "dArea", 12.5], four entries.
			if(m_ixLtgGroupSet == true) 
            {
				fields.Add("ixLtgGroup");
				fields.Add(m_ixLtgGroup);
			}
			
            if(m_sNameSet == true) 
            {
				fields.Add("sName");
				fields.Add(m_sName);
			}
			
            if(m_iNumberSet == true) 
            {
				fields.Add("iNumber");
				fields.Add(m_iNumber);
			}
			
            // For a nullable column, a nil flag writes null instead of the stored number, so a
            // cleared field can be told apart from a real zero.
            if(m_ixRoomLSet == true) 
            {
			    fields.Add("ixRoomL");
			    if(m_ixRoomLNil == true) 
                {
				    fields.Add(null);
			    }
                else
                { 
					fields.Add(m_ixRoomL);
				}
			}
			
			if(m_bSubtractAreaFromRoomSet == true)
			{
				fields.Add("bSubtractAreaFromRoom");
				fields.Add(m_bSubtractAreaFromRoom);
			}
			
            if(m_dAreaSet == true) 
			{
			    fields.Add("dArea");
			    if(m_dAreaNil == true) 
                {
				    fields.Add(null);
			    }
                else
                { 
					fields.Add(m_dArea);
				}
			}
			
            if(m_dLengthSet == true) 
			{
			    fields.Add("dLength");
			    if(m_dLengthNil == true) 
                {
				    fields.Add(null);
			    }
                else
                { 
					fields.Add(m_dLength);
				}
			}
			
            if(m_dHeightSet == true) 
			{
			    fields.Add("dHeight");
			    if(m_dHeightNil == true) 
                {
				    fields.Add(null);
			    }
                else
                { 
					fields.Add(m_dHeight);
				}
			}
			
            if(m_dMountingHeightSet == true) 
			{
			    fields.Add("dMountingHeight");
			    if(m_dMountingHeightNil == true) 
                {
				    fields.Add(null);
			    }
                else
                { 
					fields.Add(m_dMountingHeight);
				}
			}
			
            if(m_dThrowDistanceSet == true) 
			{
			    fields.Add("dThrowDistance");
			    if(m_dThrowDistanceNil == true) 
                {
				    fields.Add(null);
			    }
                else
                { 
					fields.Add(m_dThrowDistance);
				}
			}
			
            if(m_sIlluminanceCategorySet == true) 
			{
			    fields.Add("sIlluminanceCategory");
			    if(m_sIlluminanceCategoryNil == true) 
                {
				    fields.Add(null);
			    }
                else
                { 
					fields.Add(m_sIlluminanceCategory);
				}
			}
			
            if(m_dLightingPowerDensitySet == true) 
			{
			    fields.Add("dLightingPowerDensity");
			    if(m_dLightingPowerDensityNil == true) 
                {
				    fields.Add(null);
			    }
                else
                { 
					fields.Add(m_dLightingPowerDensity);
				}
			}
			
			if(m_dLabelXSet == true)
			{
			    fields.Add("dLabelX");
			    if(m_dLabelXNil == true) 
                {
				    fields.Add(null);
			    }
                else
                { 
					fields.Add(m_dLabelX);
				}
			}
			
            if(m_dLabelYSet == true) 
			{
			    fields.Add("dLabelY");
			    if(m_dLabelYNil == true) 
                {
				    fields.Add(null);
			    }
                else
                { 
					fields.Add(m_dLabelY);
				}
			}
			
            if(m_dLeaderEndXSet == true) 
			{
			    fields.Add("dLeaderEndX");
			    if(m_dLeaderEndXNil == true) 
                {
				    fields.Add(null);
			    }
                else
                { 
					fields.Add(m_dLeaderEndX);
				}
			}
			
            if(m_dLeaderEndYSet == true) 
			{
			    fields.Add("dLeaderEndY");
			    if(m_dLeaderEndYNil == true) 
                {
				    fields.Add(null);
			    }
                else
                { 
					fields.Add(m_dLeaderEndY);
				}
			}
			
            if(m_dLeaderKinkXSet == true) 
			{
			    fields.Add("dLeaderKinkX");
			    if(m_dLeaderKinkXNil == true) 
                {
				    fields.Add(null);
			    }
                else
                { 
					fields.Add(m_dLeaderKinkX);
				}
			}
			
            if(m_dLeaderKinkYSet == true) 
			{
			    fields.Add("dLeaderKinkY");
			    if(m_dLeaderKinkYNil == true) 
                {
				    fields.Add(null);
			    }
                else
                { 
					fields.Add(m_dLeaderKinkY);
				}
			}
			

			// Get count of table fields.
			int iSize = fields.Count;
			// With no field flagged as set there is nothing to send, and the method returns before
			// touching the table or resetting any flag.
			if(iSize == 0)
			{
				return;
			}

			// The pair list is copied to a plain object[] before any Seek below. The Seek's
			// TransferData clears the "Set" flags, but the values to write are already captured.
			object[] arrParams = new object[iSize];

			// Transform list to array.
			int i = 0;
			foreach(object obj in fields)
			{
				arrParams[i] = obj;
				i++;
			}

			object arrParams1;
            object arrParams2 = null;
			{
				arrParams1 = arrParams;

				if(m_bAddNew == true)
				{
                    if(database.Table("tblLtgGroup", "ixLtgGroup") == true)
					{
                        // Append hands back the stored record in arrParams2. Loading it makes any
                        // value the database assigned, such as the index, readable right away.
                        database.Append(ref arrParams1, false, ref arrParams2);
                        TransferData(ref arrParams2);
					}
				}
                else if(m_bEdit == true)
                {
					// Must use the saved key, because m_ixLtgGroup may have been reassigned by the
					// caller. The Seek also positions the cursor that Replace acts on.
					if(Seek(m_ixLtgGroupToEdit) == true)
					{
                        database.Replace(ref arrParams1, ref arrParams2);
                        // Reloads the members from the record as stored after the replace.
                        TransferData(ref arrParams2);
					}
				}

				// Clear field data.
				m_bAddNew = false;
				m_bEdit = false;
				clearAllFields();
			}
		}

		/// <summary>
		/// Reset the field set flags.
		/// </summary>
		private void clearAllFields()
        {
			// Only the "Set" flags and the edit key are reset. Field values and Nil flags keep
			// what was last loaded or assigned.
			m_ixLtgGroupSet = false;
			m_sNameSet = false;
			m_iNumberSet = false;
			m_ixRoomLSet = false;
			m_bSubtractAreaFromRoomSet = false;
			m_dAreaSet = false;
			m_dLengthSet = false;
			m_dHeightSet = false;
			m_dMountingHeightSet = false;
			m_dThrowDistanceSet = false;
			m_sIlluminanceCategorySet = false;
			m_dLightingPowerDensitySet = false;
			m_dLabelXSet = false;
			m_dLabelYSet = false;
			m_dLeaderEndXSet = false;
			m_dLeaderEndYSet = false;
			m_dLeaderKinkXSet = false;
			m_dLeaderKinkYSet = false;
			m_ixLtgGroupToEdit = 0;
		}

		/// <summary>
		/// TransferData from _Record.
		/// </summary>
		/// <param name="passedRecord">ADO record</param>
		private void TransferData(ref object passedRecord)
        {
			// Check to veriy passed data is Array
            if(!(passedRecord is object[]))
            {
				// Anything other than an object array leaves every member and every "Set" flag
				// untouched.
				return;
			}

			object[] recordData = passedRecord as object[];

			// The record is read as name/value pairs, so j steps by two and the value is always at
			// j + 1.
			for(int j = 0; j < recordData.Length; j += 2)
            {
				// Not object is not allowed member name
				if(!(recordData[j] is string)) 
                {
					// A non-string in a name slot skips that whole pair.
					continue;
				}

				string sMemberName = recordData[j] as string;

				if(sMemberName == "ixLtgGroup")
                {
					// Check return data type for ixLtgGroup
					if(recordData[j + 1] is Int32)
                    {
						// A value of an unexpected type is ignored, and the member keeps its
						// earlier value.
						m_ixLtgGroup = (Int32)recordData[j + 1];
					}
				}
                else if(sMemberName == "sName")
				{
					// Check return data type for sName
					if(recordData[j + 1] is string)
                    {
						m_sName = (string)recordData[j + 1];
					}
				}
                else if(sMemberName == "iNumber")
				{
					// Check return data type for iNumber
					if(recordData[j + 1] is Int32)
                    {
						m_iNumber = (Int32)recordData[j + 1];
					}
				}
                else if(sMemberName == "ixRoomL")
				{
					// Check null for ixRoomL
					if(recordData[j + 1] == DBNull.Value)
                    {
						// DBNull marks the field nil and zeroes the stored number, so the getter
						// and the nil checker agree.
						m_ixRoomLNil = true;
						m_ixRoomL = 0;
					}
                    else if(recordData[j + 1] is Int32)
                    {
						// Check return data type for ixRoomL
						m_ixRoomLNil = false;
						// A typed value clears the nil flag, as assigning the property does.
						m_ixRoomL = (Int32)recordData[j + 1];
					}
				}
                else if(sMemberName == "bSubtractAreaFromRoom")
				{
					// Check return data type for bSubtractAreaFromRoom
					if(recordData[j + 1] is bool)
					{
						m_bSubtractAreaFromRoom = (bool)recordData[j + 1];
					}
				}
                else if(sMemberName == "dArea")
				{
					// Check null for dArea
					if(recordData[j + 1] == DBNull.Value)
                    {
						m_dAreaNil = true;
						m_dArea = 0;
					}
                    else if(recordData[j + 1] is double)
                    {
						// Check return data type for dArea
						m_dAreaNil = false;
						m_dArea = (double)recordData[j + 1];
					}
				}
                else if(sMemberName == "dLength")
				{
					// Check null for dLength
					if(recordData[j + 1] == DBNull.Value)
                    {
						m_dLengthNil = true;
						m_dLength = 0;
					}
                    else if(recordData[j + 1] is double)
                    {
						// Check return data type for dLength
						m_dLengthNil = false;
						m_dLength = (double)recordData[j + 1];
					}
				}
                else if(sMemberName == "dHeight")
				{
					// Check null for dHeight
					if(recordData[j + 1] == DBNull.Value)
                    {
						m_dHeightNil = true;
						m_dHeight = 0;
					}
                    else if(recordData[j + 1] is double)
                    {
						// Check return data type for dHeight
						m_dHeightNil = false;
						m_dHeight = (double)recordData[j + 1];
					}
				}
                else if(sMemberName == "dMountingHeight")
				{
					// Check null for dMountingHeight
					if(recordData[j + 1] == DBNull.Value)
                    {
						m_dMountingHeightNil = true;
						m_dMountingHeight = 0;
					}
                    else if(recordData[j + 1] is double)
                    {
						// Check return data type for dMountingHeight
						m_dMountingHeightNil = false;
						m_dMountingHeight = (double)recordData[j + 1];
					}
				}
                else if(sMemberName == "dThrowDistance")
				{
					// Check null for dThrowDistance
					if(recordData[j + 1] == DBNull.Value)
                    {
						m_dThrowDistanceNil = true;
						m_dThrowDistance = 0;
					}
                    else if(recordData[j + 1] is double)
                    {
						// Check return data type for dThrowDistance
						m_dThrowDistanceNil = false;
						m_dThrowDistance = (double)recordData[j + 1];
					}
				}
                else if(sMemberName == "sIlluminanceCategory")
				{
					// Check null for sIlluminanceCategory
					if(recordData[j + 1] == DBNull.Value)
                    {
						m_sIlluminanceCategoryNil = true;
						m_sIlluminanceCategory = "";
					}
                    else if(recordData[j + 1] is string)
                    {
						// Check return data type for sIlluminanceCategory
						m_sIlluminanceCategoryNil = false;
						m_sIlluminanceCategory = (string)recordData[j + 1];
					}
				}
                else if(sMemberName == "dLightingPowerDensity")
				{
					// Check null for dLightingPowerDensity
					if(recordData[j + 1] == DBNull.Value)
                    {
						m_dLightingPowerDensityNil = true;
						m_dLightingPowerDensity = 0;
					}
                    else if(recordData[j + 1] is double)
                    {
						// Check return data type for dLightingPowerDensity
						m_dLightingPowerDensityNil = false;
						m_dLightingPowerDensity = (double)recordData[j + 1];
					}
				}
                else if(sMemberName == "dLabelX")
				{
					// Check null for dLabelX
					if(recordData[j + 1] == DBNull.Value)
                    {
						m_dLabelXNil = true;
						m_dLabelX = 0;
					}
                    else if(recordData[j + 1] is double)
                    {
						// Check return data type for dLabelX
						m_dLabelXNil = false;
						m_dLabelX = (double)recordData[j + 1];
					}
				}
                else if(sMemberName == "dLabelY")
				{
					// Check null for dLabelY
					if(recordData[j + 1] == DBNull.Value)
                    {
						m_dLabelYNil = true;
						m_dLabelY = 0;
					}
                    else if(recordData[j + 1] is double)
                    {
						// Check return data type for dLabelY
						m_dLabelYNil = false;
						m_dLabelY = (double)recordData[j + 1];
					}
				}
                else if(sMemberName == "dLeaderEndX")
				{
					// Check null for dLeaderEndX
					if(recordData[j + 1] == DBNull.Value)
                    {
						m_dLeaderEndXNil = true;
						m_dLeaderEndX = 0;
					}
                    else if(recordData[j + 1] is double)
                    {
						// Check return data type for dLeaderEndX
						m_dLeaderEndXNil = false;
						m_dLeaderEndX = (double)recordData[j + 1];
					}
				}
                else if(sMemberName == "dLeaderEndY")
				{
					// Check null for dLeaderEndY
					if(recordData[j + 1] == DBNull.Value)
                    {
						m_dLeaderEndYNil = true;
						m_dLeaderEndY = 0;
					}
                    else if(recordData[j + 1] is double)
                    {
						// Check return data type for dLeaderEndY
						m_dLeaderEndYNil = false;
						m_dLeaderEndY = (double)recordData[j + 1];
					}
				}
                else if(sMemberName == "dLeaderKinkX")
				{
					// Check null for dLeaderKinkX
					if(recordData[j + 1] == DBNull.Value)
                    {
						m_dLeaderKinkXNil = true;
						m_dLeaderKinkX = 0;
					}
                    else if(recordData[j + 1] is double)
                    {
						// Check return data type for dLeaderKinkX
						m_dLeaderKinkXNil = false;
						m_dLeaderKinkX = (double)recordData[j + 1];
					}
				}
                else if(sMemberName == "dLeaderKinkY")
				{
					// Check null for dLeaderKinkY
					if(recordData[j + 1] == DBNull.Value)
                    {
						m_dLeaderKinkYNil = true;
						m_dLeaderKinkY = 0;
					}
                    else if(recordData[j + 1] is double)
                    {
						// Check return data type for dLeaderKinkY
						m_dLeaderKinkYNil = false;
						m_dLeaderKinkY = (double)recordData[j + 1];
					}
				}
			}
			// Loaded values must not count as edits, or the next AddNew or Edit would write them
			// all back.
			clearAllFields();
		}

	    #region Members
		/// <summary>
		/// Referense to database.
		/// </summary>
		Jet64Lib.DBConnection database;
		private string m_sCurrentIndex = "ixLtgGroup";

		// Define global variables for member fields.

		// Field [ixLtgGroup]
		private int m_ixLtgGroup;

		// Field [sName]
		private string m_sName;

		// Field [iNumber]
		private int m_iNumber;

		// Field [ixRoomL]
		private int m_ixRoomL;
		/// <summary>
		/// A nil flag is true when the column holds database null. In that case the getter returns
		/// 0 and Update writes null.
		/// </summary>
		private bool m_ixRoomLNil;

		// Field [bSubtractAreaFromRoom]
		private bool m_bSubtractAreaFromRoom;

		// Field [dArea]
		private double m_dArea;
		private bool m_dAreaNil;

		// Field [dLength]
		private double m_dLength;
		private bool m_dLengthNil;

		// Field [dHeight]
		private double m_dHeight;
		private bool m_dHeightNil;

		// Field [dMountingHeight]
		private double m_dMountingHeight;
		private bool m_dMountingHeightNil;

		// Field [dThrowDistance]
		private double m_dThrowDistance;
		private bool m_dThrowDistanceNil;

		// Field [sIlluminanceCategory]
		private string m_sIlluminanceCategory;
		private bool m_sIlluminanceCategoryNil;

		// Field [dLightingPowerDensity]
		private double m_dLightingPowerDensity;
		private bool m_dLightingPowerDensityNil;

		// Field [dLabelX]
		private double m_dLabelX;
		private bool m_dLabelXNil;

		// Field [dLabelY]
		private double m_dLabelY;
		private bool m_dLabelYNil;

		// Field [dLeaderEndX]
		private double m_dLeaderEndX;
		private bool m_dLeaderEndXNil;

		// Field [dLeaderEndY]
		private double m_dLeaderEndY;
		private bool m_dLeaderEndYNil;

		// Field [dLeaderKinkX]
		private double m_dLeaderKinkX;
		private bool m_dLeaderKinkXNil;

		// Field [dLeaderKinkY]
		private double m_dLeaderKinkY;
		private bool m_dLeaderKinkYNil;

		/// <summary>
		/// AddNew and Edit each set one of these two flags just before Update, and Update clears
		/// both afterwards.
		/// </summary>
		private bool m_bAddNew;

		private bool m_bEdit;

		// Define class member field return values.
		private int m_ixLtgGroupToEdit;

		/// <summary>
		/// A field is written by Update only when its "Set" flag is true. Setters and the SetNil
		/// methods raise the flags, and clearAllFields lowers them.
		/// </summary>
		private bool m_ixLtgGroupSet;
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
		#endregion

        #region attributes
    	/// <summary>
		/// Field: [ixLtgGroup]
		/// </summary>
		public int ixLtgGroup
        {
			set
            {
				// Assigning marks the column for the next write, even when the value is unchanged.
				m_ixLtgGroupSet = true;
			    m_ixLtgGroup = value;
			}
			get  
            {
			    return m_ixLtgGroup;
			}
		}

		/// <summary>
		/// Field: [sName]
		/// </summary>
		public string sName
        {
		    set 
            {
				m_sNameSet = true;
			    m_sName = value;
			}
			get 
            {
			    return m_sName;
			}
		}

		/// <summary>
		/// Field: [iNumber]
		/// </summary>
		public int iNumber
        {
			set
            {
				m_iNumberSet = true;
			    m_iNumber = value;
			}
			get  
            {
			    return m_iNumber;
			}
		}

		/// <summary>
		/// Field: [ixRoomL]
		/// </summary>
		public int ixRoomL
        {
		    set 
            {
				m_ixRoomLSet = true;
				m_ixRoomLNil = false;
			    m_ixRoomL = value;
			}
			get 
            {
				// A nil column reads as 0, so a caller must use ixRoomL_IsNil to tell null apart
				// from a stored zero.
				if(m_ixRoomLNil == false) 
                {
					return m_ixRoomL;
				}
				else 
                {
					return 0;
				}
			}
		}

		/// <summary>
		/// Field: [bSubtractAreaFromRoom]
		/// </summary>
		public bool bSubtractAreaFromRoom
        {
		    set 
            {
				m_bSubtractAreaFromRoomSet = true;
			    m_bSubtractAreaFromRoom = value;
			}
			get 
            {
			    return m_bSubtractAreaFromRoom;
			}
		}

		/// <summary>
		/// Field: [dArea]
		/// </summary>
		public double dArea
        {
		    set 
            {
				m_dAreaSet = true;
				m_dAreaNil = false;
			    m_dArea = value;
			}
			get 
            {
				if(m_dAreaNil == false) 
                {
					return m_dArea;
				}
				else 
                {
					return 0;
				}
			}
		}

		/// <summary>
		/// Field: [dLength]
		/// </summary>
		public double dLength
        {
		    set 
            {
				m_dLengthSet = true;
				m_dLengthNil = false;
			    m_dLength = value;
			}
			get 
            {
				if(m_dLengthNil == false) 
                {
					return m_dLength;
				}
				else 
                {
					return 0;
				}
			}
		}

		/// <summary>
		/// Field: [dHeight]
		/// </summary>
		public double dHeight
        {
		    set 
            {
				m_dHeightSet = true;
				m_dHeightNil = false;
			    m_dHeight = value;
			}
			get 
            {
				if(m_dHeightNil == false) 
                {
					return m_dHeight;
				}
				else 
                {
					return 0;
				}
			}
		}

		/// <summary>
		/// Field: [dMountingHeight]
		/// </summary>
		public double dMountingHeight
        {
		    set 
            {
				m_dMountingHeightSet = true;
				m_dMountingHeightNil = false;
			    m_dMountingHeight = value;
			}
			get 
            {
				if(m_dMountingHeightNil == false) 
                {
					return m_dMountingHeight;
				}
				else 
                {
					return 0;
				}
			}
		}

		/// <summary>
		/// Field: [dThrowDistance]
		/// </summary>
		public double dThrowDistance
        {
		    set 
            {
				m_dThrowDistanceSet = true;
				m_dThrowDistanceNil = false;
			    m_dThrowDistance = value;
			}
			get 
            {
				if(m_dThrowDistanceNil == false) 
                {
					return m_dThrowDistance;
				}
				else 
                {
					return 0;
				}
			}
		}

		/// <summary>
		/// Field: [sIlluminanceCategory]
		/// </summary>
		public string sIlluminanceCategory
        {
		    set 
            {
				m_sIlluminanceCategorySet = true;
				m_sIlluminanceCategoryNil = false;
			    m_sIlluminanceCategory = value;
			}
			get 
            {
				// A nil category reads as an empty string rather than null.
				if(m_sIlluminanceCategoryNil == false) 
                {
					return m_sIlluminanceCategory;
				}
				else 
                {
					return "";
				}
			}
		}

		/// <summary>
		/// Field: [dLightingPowerDensity]
		/// </summary>
		public double dLightingPowerDensity
        {
		    set 
            {
				m_dLightingPowerDensitySet = true;
				m_dLightingPowerDensityNil = false;
			    m_dLightingPowerDensity = value;
			}
			get 
            {
				if(m_dLightingPowerDensityNil == false) 
                {
					return m_dLightingPowerDensity;
				}
				else 
                {
					return 0;
				}
			}
		}

		/// <summary>
		/// Field: [dLabelX]
		/// </summary>
		public double dLabelX
        {
		    set 
            {
				m_dLabelXSet = true;
				m_dLabelXNil = false;
			    m_dLabelX = value;
			}
			get 
            {
				if(m_dLabelXNil == false) 
                {
					return m_dLabelX;
				}
				else 
                {
					return 0;
				}
			}
		}

		/// <summary>
		/// Field: [dLabelY]
		/// </summary>
		public double dLabelY
        {
		    set 
            {
				m_dLabelYSet = true;
				m_dLabelYNil = false;
			    m_dLabelY = value;
			}
			get 
            {
				if(m_dLabelYNil == false) 
                {
					return m_dLabelY;
				}
				else 
                {
					return 0;
				}
			}
		}

		/// <summary>
		/// Field: [dLeaderEndX]
		/// </summary>
		public double dLeaderEndX
        {
		    set 
            {
				m_dLeaderEndXSet = true;
				m_dLeaderEndXNil = false;
			    m_dLeaderEndX = value;
			}
			get 
            {
				if(m_dLeaderEndXNil == false) 
                {
					return m_dLeaderEndX;
				}
				else 
                {
					return 0;
				}
			}
		}

		/// <summary>
		/// Field: [dLeaderEndY]
		/// </summary>
		public double dLeaderEndY
        {
		    set 
            {
				m_dLeaderEndYSet = true;
				m_dLeaderEndYNil = false;
			    m_dLeaderEndY = value;
			}
			get 
            {
				if(m_dLeaderEndYNil == false) 
                {
					return m_dLeaderEndY;
				}
				else 
                {
					return 0;
				}
			}
		}

		/// <summary>
		/// Field: [dLeaderKinkX]
		/// </summary>
		public double dLeaderKinkX
        {
		    set 
            {
				m_dLeaderKinkXSet = true;
				m_dLeaderKinkXNil = false;
			    m_dLeaderKinkX = value;
			}
			get 
            {
				if(m_dLeaderKinkXNil == false) 
                {
					return m_dLeaderKinkX;
				}
				else 
                {
					return 0;
				}
			}
		}

		/// <summary>
		/// Field: [dLeaderKinkY]
		/// </summary>
		public double dLeaderKinkY
        {
		    set 
            {
				m_dLeaderKinkYSet = true;
				m_dLeaderKinkYNil = false;
			    m_dLeaderKinkY = value;
			}
			get 
            {
				if(m_dLeaderKinkYNil == false) 
                {
					return m_dLeaderKinkY;
				}
				else 
                {
					return 0;
				}
			}
        }
        #endregion

        #region Nil setters

        /// <summary>
        /// Sets field [ixRoomL] to nil value.
        /// </summary>
        public void ixRoomL_SetNil()
        {
            // Marks the column both as set and as nil, so the next Update writes null for it.
            m_ixRoomLSet = true;
			m_ixRoomLNil = true;
        }

        /// <summary>
        /// Sets field [dArea] to nil value.
        /// </summary>
        public void dArea_SetNil()
        {
            m_dAreaSet = true;
			m_dAreaNil = true;
        }

        /// <summary>
        /// Sets field [dLength] to nil value.
        /// </summary>
        public void dLength_SetNil()
        {
            m_dLengthSet = true;
			m_dLengthNil = true;
        }

        /// <summary>
        /// Sets field [dHeight] to nil value.
        /// </summary>
        public void dHeight_SetNil()
        {
            m_dHeightSet = true;
			m_dHeightNil = true;
        }

        /// <summary>
        /// Sets field [dMountingHeight] to nil value.
        /// </summary>
        public void dMountingHeight_SetNil()
        {
            m_dMountingHeightSet = true;
			m_dMountingHeightNil = true;
        }

        /// <summary>
        /// Sets field [dThrowDistance] to nil value.
        /// </summary>
        public void dThrowDistance_SetNil()
        {
            m_dThrowDistanceSet = true;
			m_dThrowDistanceNil = true;
        }

        /// <summary>
        /// Sets field [sIlluminanceCategory] to nil value.
        /// </summary>
        public void sIlluminanceCategory_SetNil()
        {
            m_sIlluminanceCategorySet = true;
			m_sIlluminanceCategoryNil = true;
        }

        /// <summary>
        /// Sets field [dLightingPowerDensity] to nil value.
        /// </summary>
        public void dLightingPowerDensity_SetNil()
        {
            m_dLightingPowerDensitySet = true;
			m_dLightingPowerDensityNil = true;
        }

        /// <summary>
        /// Sets field [dLabelX] to nil value.
        /// </summary>
        public void dLabelX_SetNil()
        {
            m_dLabelXSet = true;
			m_dLabelXNil = true;
        }

        /// <summary>
        /// Sets field [dLabelY] to nil value.
        /// </summary>
        public void dLabelY_SetNil()
        {
            m_dLabelYSet = true;
			m_dLabelYNil = true;
        }

        /// <summary>
        /// Sets field [dLeaderEndX] to nil value.
        /// </summary>
        public void dLeaderEndX_SetNil()
        {
            m_dLeaderEndXSet = true;
			m_dLeaderEndXNil = true;
        }

        /// <summary>
        /// Sets field [dLeaderEndY] to nil value.
        /// </summary>
        public void dLeaderEndY_SetNil()
        {
            m_dLeaderEndYSet = true;
			m_dLeaderEndYNil = true;
        }

        /// <summary>
        /// Sets field [dLeaderKinkX] to nil value.
        /// </summary>
        public void dLeaderKinkX_SetNil()
        {
            m_dLeaderKinkXSet = true;
			m_dLeaderKinkXNil = true;
        }

        /// <summary>
        /// Sets field [dLeaderKinkY] to nil value.
        /// </summary>
        public void dLeaderKinkY_SetNil()
        {
            m_dLeaderKinkYSet = true;
			m_dLeaderKinkYNil = true;
        }

        #endregion

        #region Nil checkers

        /// <summary>
        /// Check field [ixRoomL] for nil.
        /// returns true if field has nil value.
        /// </summary>
        public bool ixRoomL_IsNil()
        {
            // Returns the nil flag as it is. The flag is true after a null was loaded or SetNil
            // was called.
            return !(m_ixRoomLNil == false);
        }

        /// <summary>
        /// Check field [dArea] for nil.
        /// returns true if field has nil value.
        /// </summary>
        public bool dArea_IsNil()
        {
            return !(m_dAreaNil == false);
        }

        /// <summary>
        /// Check field [dLength] for nil.
        /// returns true if field has nil value.
        /// </summary>
        public bool dLength_IsNil()
        {
            return !(m_dLengthNil == false);
        }

        /// <summary>
        /// Check field [dHeight] for nil.
        /// returns true if field has nil value.
        /// </summary>
        public bool dHeight_IsNil()
        {
            return !(m_dHeightNil == false);
        }

        /// <summary>
        /// Check field [dMountingHeight] for nil.
        /// returns true if field has nil value.
        /// </summary>
        public bool dMountingHeight_IsNil()
        {
            return !(m_dMountingHeightNil == false);
        }

        /// <summary>
        /// Check field [dThrowDistance] for nil.
        /// returns true if field has nil value.
        /// </summary>
        public bool dThrowDistance_IsNil()
        {
            return !(m_dThrowDistanceNil == false);
        }

        /// <summary>
        /// Check field [sIlluminanceCategory] for nil.
        /// returns true if field has nil value.
        /// </summary>
        public bool sIlluminanceCategory_IsNil()
        {
            return !(m_sIlluminanceCategoryNil == false);
        }

        /// <summary>
        /// Check field [dLightingPowerDensity] for nil.
        /// returns true if field has nil value.
        /// </summary>
        public bool dLightingPowerDensity_IsNil()
        {
            return !(m_dLightingPowerDensityNil == false);
        }

        /// <summary>
        /// Check field [dLabelX] for nil.
        /// returns true if field has nil value.
        /// </summary>
        public bool dLabelX_IsNil()
        {
            return !(m_dLabelXNil == false);
        }

        /// <summary>
        /// Check field [dLabelY] for nil.
        /// returns true if field has nil value.
        /// </summary>
        public bool dLabelY_IsNil()
        {
            return !(m_dLabelYNil == false);
        }

        /// <summary>
        /// Check field [dLeaderEndX] for nil.
        /// returns true if field has nil value.
        /// </summary>
        public bool dLeaderEndX_IsNil()
        {
            return !(m_dLeaderEndXNil == false);
        }

        /// <summary>
        /// Check field [dLeaderEndY] for nil.
        /// returns true if field has nil value.
        /// </summary>
        public bool dLeaderEndY_IsNil()
        {
            return !(m_dLeaderEndYNil == false);
        }

        /// <summary>
        /// Check field [dLeaderKinkX] for nil.
        /// returns true if field has nil value.
        /// </summary>
        public bool dLeaderKinkX_IsNil()
        {
            return !(m_dLeaderKinkXNil == false);
        }

        /// <summary>
        /// Check field [dLeaderKinkY] for nil.
        /// returns true if field has nil value.
        /// </summary>
        public bool dLeaderKinkY_IsNil()
        {
            return !(m_dLeaderKinkYNil == false);
        }
        #endregion
    }
}
