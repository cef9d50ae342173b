/*!	tblLtgL
* 
* Routines for manipulating the tblLtgL table
* of a Jet 4.0 (MDB) format database using Jet64Lib
*
* NOTES: 
*  Primary index to ...... .ixLtgL
*
*/

using System;
using System.Collections;
using System.Collections.Generic;
using Jet64Lib;

namespace DorleRa.DB.Electrical
{
    /// <summary>
    /// Class definition for access to the tblLtgL table.
    /// </summary>
    public class tblLtgL
    {
        /// <summary>
        /// Database reference for all data access
        /// </summary>
        private Jet64Lib.DBConnection database = null;

        // Table Fields
        private int m_ixLtgL;
        /// <summary>
        /// Each column of the current row lives in one of these members. Nullable columns also have
        /// a paired ...Nil flag. TransferData sets that flag when it reads DBNull, and Update turns
        /// it back into a null value when writing.
        /// </summary>
        private int m_ixLtgS;
        private int m_ixRoomL;
        /// <summary>
        /// When this flag is true, the ixRoomL getter returns 0 whatever m_ixRoomL holds, and
        /// Update writes null for the column. C# starts it false, so a fresh instance treats every
        /// nullable column as holding its value until a read or a SetNil call says otherwise.
        /// </summary>
        private bool m_ixRoomLNil;
        private int m_ixCircuit1;
        private bool m_ixCircuit1Nil;
        private int m_ixCircuit2;
        private bool m_ixCircuit2Nil;
        private int m_ixCircuit3;
        private bool m_ixCircuit3Nil;
        private int m_ixSwitchGroup1;
        private bool m_ixSwitchGroup1Nil;
        private int m_ixSwitchGroup2;
        private bool m_ixSwitchGroup2Nil;
        private int m_ixSwitchGroup3;
        private bool m_ixSwitchGroup3Nil;
        /// <summary>
        /// The phase columns have no Nil companion. A DBNull read for one of them fails the int
        /// test in TransferData, so the member keeps whatever value it had before the read.
        /// </summary>
        private int m_iCircuitPhase1;
        private int m_iCircuitPhase2;
        private int m_iCircuitPhase3;
        private int m_ixJbox;
        private bool m_ixJboxNil;
        private int m_ixLayerSystem;
        private int m_ixLtgGroup;
        private bool m_ixLtgGroupNil;
        private double m_dX;
        private double m_dY;
        private double m_dZ;
        /// <summary>
        /// Booleans are loaded only when the library returns a boxed bool. Any other representation
        /// leaves the previous value in place.
        /// </summary>
        private bool m_bMirrored;
        private double m_dRotation;
        private double m_d3DAngle;
        private double m_d3DDistance;
        private double m_TILT;
        private bool m_TILTNil;
        private double m_ROLL;
        private bool m_ROLLNil;
        /// <summary>
        /// iExempt is a short. TransferData accepts only a boxed short for it, so a value that
        /// arrives as an int is skipped and the member keeps its old value.
        /// </summary>
        private short m_iExempt;
        private bool m_iExemptNil;
        private bool m_bIsEgress;
        private bool m_bIsOutdoor;
        /// <summary>
        /// Starts as an empty string rather than null. Assigning null through the property stores
        /// null here, and Update then writes a null value for sDrawing.
        /// </summary>
        private string m_sDrawing;
        private int m_iAlignmentPointNumber;
        private bool m_bDeleted;

        // Class interface controls 
        private bool m_bAddNew;
        /// <summary>
        /// Mode flags that tell Update whether to append a new row or replace an existing one.
        /// AddNew and Edit set exactly one of them, and Update clears both after it writes.
        /// </summary>
        private bool m_bEdit;
        /// <summary>
        /// Key of the row Edit will replace. Edit copies it from m_ixLtgL just before calling
        /// Update, and clearAllFields sets it back to 0 afterwards.
        /// </summary>
        private int m_ixLtgLToEdit;

        /// <summary>
        /// Set markers record which columns were assigned through a property or a SetNil call since
        /// the last load or write. Update sends only the marked columns, so an unmarked column
        /// keeps its stored value on Edit and takes the table default on AddNew.
        /// </summary>
        private bool m_ixLtgLSet;
        private bool m_ixLtgSSet;
        private bool m_ixRoomLSet;
        private bool m_ixCircuit1Set;
        private bool m_ixCircuit2Set;
        private bool m_ixCircuit3Set;
        private bool m_ixSwitchGroup1Set;
        private bool m_ixSwitchGroup2Set;
        private bool m_ixSwitchGroup3Set;
        private bool m_iCircuitPhase1Set;
        private bool m_iCircuitPhase2Set;
        private bool m_iCircuitPhase3Set;
        private bool m_ixJboxSet;
        private bool m_ixLayerSystemSet;
        private bool m_ixLtgGroupSet;
        private bool m_dXSet;
        private bool m_dYSet;
        private bool m_dZSet;
        private bool m_bMirroredSet;
        private bool m_dRotationSet;
        private bool m_d3DAngleSet;
        private bool m_d3DDistanceSet;
        private bool m_TILTSet;
        private bool m_ROLLSet;
        private bool m_iExemptSet;
        private bool m_bIsEgressSet;
        private bool m_bIsOutdoorSet;
        private bool m_sDrawingSet;
        private bool m_iAlignmentPointNumberSet;
        private bool m_bDeletedSet;


        /// <summary>
            /// Initialize class instance
            /// </summary>
        public tblLtgL(Jet64Lib.DBConnection _db)
        {
            // The connection is shared, not opened here. Every data method checks it for null and
            // becomes a no-op, or returns false, when it is missing.
            database = _db;

            // Neither write mode is active until AddNew or Edit is called.
            m_bAddNew = false;
            m_bEdit = false;
            m_ixLtgLToEdit = 0;

            // Column members start at zero, false or an empty string. The Nil flags are not
            // assigned here and keep the C# default of false.
            m_ixLtgL = 0;
            m_ixLtgS = 0;
            m_ixRoomL = 0;
            m_ixCircuit1 = 0;
            m_ixCircuit2 = 0;
            m_ixCircuit3 = 0;
            m_ixSwitchGroup1 = 0;
            m_ixSwitchGroup2 = 0;
            m_ixSwitchGroup3 = 0;
            m_iCircuitPhase1 = 0;
            m_iCircuitPhase2 = 0;
            m_iCircuitPhase3 = 0;
            m_ixJbox = 0;
            m_ixLayerSystem = 0;
            m_ixLtgGroup = 0;
            m_dX = 0;
            m_dY = 0;
            m_dZ = 0;
            m_bMirrored = false;
            m_dRotation = 0;
            m_d3DAngle = 0;
            m_d3DDistance = 0;
            m_TILT = 0;
            m_ROLL = 0;
            m_iExempt = 0;
            m_bIsEgress = false;
            m_bIsOutdoor = false;
            m_sDrawing = "";
            m_iAlignmentPointNumber = 0;
            m_bDeleted = false;

            // Leaves every Set marker false and m_ixLtgLToEdit at 0, so a new instance has no
            // pending writes.
            clearAllFields();
        }


        /// <summary>
        /// Select index row on the primary index.  Calls TransferData().
        /// </summary>
        public bool Seek(int index)
        {
            // Without a connection the seek is not attempted and the result is false, leaving all
            // members untouched.
            if ((object)database != null)
            {
                object ixValue;
                object result = null;

                // Reselects the table on its primary index before each seek. The key is therefore
                // matched against ixLtgL even if SetCurrentIndex chose another index earlier.
                database.Table("tblLtgL", "ixLtgL");

                // Boxes the int so it can be passed as the ref object parameter the library
                // expects.
                ixValue = index;
                // On success, result holds the found row as alternating name/value entries, which
                // TransferData copies into the members.
                if (database.Seek(ref ixValue, ref result))
                {
                    // Loading also clears all Set markers, so any assignments made before the Seek
                    // are dropped.
                    TransferData(ref result);
                    return true;
                }
            }
            // Reached both when there is no connection and when no row carries the key.
            return false;
        }


        /// <summary>
        /// Moves to first record/row on the primary index.  Calls TransferData().
        /// </summary>
        public bool First()
        {
            // Without a connection First returns false. IsEOF also reports true in that case, so a
            // read loop ends at once.
            if ((object)database != null)
            {
                // Reselects the primary index, so iteration always starts from the lowest ixLtgL
                // order position rather than from a custom index.
                database.Table("tblLtgL", "ixLtgL");

                object result;
                // Top positions on the first row and returns it in the same name/value layout that
                // Seek uses.
                if (database.Top(out result))
                {
                    TransferData(ref result);
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// Moves to next record.  Check IsEOF() to make sure this is valid each time.  Before
        /// this procedure will execute, First() must be called and IsEOF() must return false.
        /// Also calls TransferData().
        /// </summary>
        public bool Next()
        {
            // Both guards must pass: a connection must exist and the cursor must not already be
            // past the end. Otherwise Next returns false without moving.
            if ((object)database != null)
            {
                // Checking EOF first means calling Next after the last row returns false instead
                // of asking the library to skip further.
                if (!IsEOF())
                {
                    // The primary index is selected again on every step. An index chosen with
                    // SetCurrentIndex is therefore replaced before the skip.
                    database.Table("tblLtgL", "ixLtgL");

                    const int skipCount = 1;  // Skip only 1 record

                    object result;
                    // Skip moves forward one row and hands back that row. A false return leaves
                    // the members holding the previous row.
                    if (database.Skip(skipCount, out result))
                    {
                        TransferData(ref result);
                        return true;
                    }
                }
            }
            return false;
        }


        /// <summary>
        /// Determines if the last database call moved past the end of the selected recordset/table.
        /// Should call this after First(), Seek(), or Next() to be sure data is loaded.
        /// </summary>
        /// <returns>True if not valid data, false if data is loaded (can use data now)</returns>
		public bool IsEOF()
		{
            // With no connection there is no data to read, so the answer is true. That makes a
            // while (!IsEOF()) loop end immediately.
            if ((object)database == null)
                return true;

			// Reflects whatever the library recorded for the most recent Top, Seek or Skip on this
			// connection.
			return database.IsEOF();
		}


        /// <summary>
        /// Closes current connection - should call when finished
        /// with this table.
        /// </summary>
        public void Close()
        {
            // Closes only this table by name. The shared connection itself is left open for other
            // wrappers.
            if ((object)database != null)
                database.CloseTable("tblLtgL");
        }


        /// <summary>
        /// Sets the current index to the index specified by the user.  Is not necessary
        /// when using the Primary key.
        /// </summary>
        public void SetCurrentIndex(String sIndex)
        {
            // The chosen index holds only until the next Seek, First, Next, Delete or AddNew call,
            // because each of those passes ixLtgL again.
            if ((object)database != null)
                database.Table("tblLtgL", sIndex);
        }


        // Update controls
        /// <summary>
        /// Sets up the insertion of data into a new record for the table
        /// after all fields have been initialized.
        /// </summary>
        public void AddNew()
        {
            // The write happens immediately, so every column to be stored must already be assigned
            // through the properties before AddNew is called.
            m_bAddNew = true;
            m_bEdit = false;
            Update();
        }
        
        
        /// <summary>
        /// Sets up the update of data into an existing record for the table
        /// after all fields have been initialized.
        /// </summary>
        public void Edit()
        {
            m_bAddNew = false;
            m_bEdit = true;
            // Edit targets the row whose key is currently in ixLtgL. For example, after loading
            // row 42, Edit replaces row 42. If ixLtgL was assigned 57 first, the seek looks for
            // row 57 and also writes 57 into the key column.
            m_ixLtgLToEdit = m_ixLtgL;
            Update();
        }

        /// <summary>
        /// Delete the current record
        /// </summary>
        public void Delete()
        {
            // Without a connection nothing is deleted and no error is raised.
            if ((object)database != null)
            {
                // Seek below selects the same table and index again, so this call only repeats
                // that selection.
                database.Table("tblLtgL", "ixLtgL");


                // Seek reloads the row into the members and clears all Set markers, so any unsaved
                // assignments are discarded. If no row has the current key, nothing is deleted.
                if (Seek(m_ixLtgL))
                {
                    // Deletes the row the Seek just positioned on.
                    database.Delete();
                }
            }
        }


        /// <summary>
        /// Writes the modified fields to the table, as a new record after AddNew()
        /// or into the existing record after Edit().
        /// </summary>
        private void Update()
        {
            // Returning here also skips the reset at the end. The mode flags and Set markers
            // therefore stay as they are.
            if ((object)database == null)
                return;

            // Flat list that alternates a column name with its value. The library receives it in
            // exactly that pair order.
            IList<object> holder = new List<object>();

            // Setup fields to be modified
            if (m_ixLtgLSet)
            {
                // Pairs are added only for columns whose Set marker is raised, so the list can
                // hold anywhere from 0 to 30 pairs.
                holder.Add("ixLtgL");
                holder.Add(m_ixLtgL);
            }
            if (m_ixLtgSSet)
            {
                holder.Add("ixLtgS");
                holder.Add(m_ixLtgS);
            }
            if (m_ixRoomLSet)
            {
                holder.Add("ixRoomL");
                // A nil column is sent as a null value so the stored field becomes empty. Whatever
                // is left in m_ixRoomL is ignored.
                if (m_ixRoomLNil)
                {
                    holder.Add(null);
                }
                else
                {
                    holder.Add(m_ixRoomL);
                }
            }
            // The circuit, switch group, Jbox, group, TILT, ROLL and iExempt blocks follow the
            // same rule: null when the Nil flag is raised, otherwise the member value.
            if (m_ixCircuit1Set)
            {
                holder.Add("ixCircuit1");
                if (m_ixCircuit1Nil)
                {
                    holder.Add(null);
                }
                else
                {
                    holder.Add(m_ixCircuit1);
                }
            }
            if (m_ixCircuit2Set)
            {
                holder.Add("ixCircuit2");
                if (m_ixCircuit2Nil)
                {
                    holder.Add(null);
                }
                else
                {
                    holder.Add(m_ixCircuit2);
                }
            }
            if (m_ixCircuit3Set)
            {
                holder.Add("ixCircuit3");
                if (m_ixCircuit3Nil)
                {
                    holder.Add(null);
                }
                else
                {
                    holder.Add(m_ixCircuit3);
                }
            }
            if (m_ixSwitchGroup1Set)
            {
                holder.Add("ixSwitchGroup1");
                if (m_ixSwitchGroup1Nil)
                {
                    holder.Add(null);
                }
                else
                {
                    holder.Add(m_ixSwitchGroup1);
                }
            }
            if (m_ixSwitchGroup2Set)
            {
                holder.Add("ixSwitchGroup2");
                if (m_ixSwitchGroup2Nil)
                {
                    holder.Add(null);
                }
                else
                {
                    holder.Add(m_ixSwitchGroup2);
                }
            }
            if (m_ixSwitchGroup3Set)
            {
                holder.Add("ixSwitchGroup3");
                if (m_ixSwitchGroup3Nil)
                {
                    holder.Add(null);
                }
                else
                {
                    holder.Add(m_ixSwitchGroup3);
                }
            }
            // Columns without a Nil flag are always written with their member value, so they
            // cannot be set to null through this wrapper.
            if (m_iCircuitPhase1Set)
            {
                holder.Add("iCircuitPhase1");
                holder.Add(m_iCircuitPhase1);
            }
            if (m_iCircuitPhase2Set)
            {
                holder.Add("iCircuitPhase2");
                holder.Add(m_iCircuitPhase2);
            }
            if (m_iCircuitPhase3Set)
            {
                holder.Add("iCircuitPhase3");
                holder.Add(m_iCircuitPhase3);
            }
            if (m_ixJboxSet)
            {
                holder.Add("ixJbox");
                if (m_ixJboxNil)
                {
                    holder.Add(null);
                }
                else
                {
                    holder.Add(m_ixJbox);
                }
            }
            if (m_ixLayerSystemSet)
            {
                holder.Add("ixLayerSystem");
                holder.Add(m_ixLayerSystem);
            }
            if (m_ixLtgGroupSet)
            {
                holder.Add("ixLtgGroup");
                if (m_ixLtgGroupNil)
                {
                    holder.Add(null);
                }
                else
                {
                    holder.Add(m_ixLtgGroup);
                }
            }
            // Coordinates and angles are written as doubles exactly as assigned. No rounding or
            // range check happens here.
            if (m_dXSet)
            {
                holder.Add("dX");
                holder.Add(m_dX);
            }
            if (m_dYSet)
            {
                holder.Add("dY");
                holder.Add(m_dY);
            }
            if (m_dZSet)
            {
                holder.Add("dZ");
                holder.Add(m_dZ);
            }
            if (m_bMirroredSet)
            {
                holder.Add("bMirrored");
                holder.Add(m_bMirrored);
            }
            if (m_dRotationSet)
            {
                holder.Add("dRotation");
                holder.Add(m_dRotation);
            }
            if (m_d3DAngleSet)
            {
                holder.Add("d3DAngle");
                holder.Add(m_d3DAngle);
            }
            if (m_d3DDistanceSet)
            {
                holder.Add("d3DDistance");
                holder.Add(m_d3DDistance);
            }
            if (m_TILTSet)
            {
                holder.Add("TILT");
                if (m_TILTNil)
                {
                    holder.Add(null);
                }
                else
                {
                    holder.Add(m_TILT);
                }
            }
            if (m_ROLLSet)
            {
                holder.Add("ROLL");
                if (m_ROLLNil)
                {
                    holder.Add(null);
                }
                else
                {
                    holder.Add(m_ROLL);
                }
            }
            if (m_iExemptSet)
            {
                holder.Add("iExempt");
                if (m_iExemptNil)
                {
                    holder.Add(null);
                }
                else
                {
                    // Added as a boxed short, matching the type TransferData expects when the row
                    // comes back.
                    holder.Add(m_iExempt);
                }
            }
            if (m_bIsEgressSet)
            {
                holder.Add("bIsEgress");
                holder.Add(m_bIsEgress);
            }
            if (m_bIsOutdoorSet)
            {
                holder.Add("bIsOutdoor");
                holder.Add(m_bIsOutdoor);
            }
            if (m_sDrawingSet)
            {
                holder.Add("sDrawing");
                // May add a null value if sDrawing was assigned null.
                holder.Add(m_sDrawing);
            }
            if (m_iAlignmentPointNumberSet)
            {
                holder.Add("iAlignmentPointNumber");
                holder.Add(m_iAlignmentPointNumber);
            }
            if (m_bDeletedSet)
            {
                holder.Add("bDeleted");
                holder.Add(m_bDeleted);
            }

            // Size is twice the number of marked columns. For example, if only dX = 1.5 was
            // assigned and TILT_SetNil was called, holder is "dX", 1.5, "TILT", null, and size is
            // 4.
            int size = holder.Count;

            // With no marked column nothing is written, and the method returns before the mode
            // flags and markers are reset.
            if (size == 0)
                return;

            // !Must convert holder of objects to an array of objects.
            object[] values = new object[size];
            // Copies the pairs into a plain object array in the same order, since the library
            // takes the values as a single object passed by reference.
            int i = 0;
            // Copy everything into the array;
            foreach (object item in holder)
            {
                values[i] = item;
                ++i;
            }

		    // Separate result slots for the append and replace paths. Each stays null unless the
		    // library fills it.
		    object results = null, results2 = null;
            // The array is boxed as an object so it can be passed to the ref object parameter.
            object arr = values;
            if (m_bAddNew)
            {
                // Selects the table on its primary index. If that selection fails, nothing is
                // appended, but the flags and markers are still reset below.
                if (database.Table("tblLtgL", "ixLtgL"))
                {
                    // Appends a new row built from the name/value pairs. Unlisted columns are left
                    // to the database defaults.
                    database.Append(ref arr, false, ref results);
                    // Loads whatever row data the library returned into the members. A non-array
                    // result leaves the members holding the assigned values.
                    TransferData(ref results);
                }
            }
            else if (m_bEdit)
            {
                // The values array is already built, so Seek reloading the stored row and clearing
                // the markers does not change what gets written. If no row has the key, nothing is
                // replaced.
                if (Seek(m_ixLtgLToEdit))
                {
                    // Replaces only the columns named in the array on the row the Seek positioned
                    // on.
                    database.Replace(ref arr, ref results2);
                    // Refreshes the members from the row the library reports after the replace.
                    TransferData(ref results2);
                }
            }

            // After this reset, a further AddNew or Edit writes only columns assigned again from
            // here on.
            m_bAddNew = false;
            m_bEdit = false;
            // Clears the Set markers and the edit key whether or not the append or replace ran.
            clearAllFields();
        }


        /// <summary>
        /// Clears the modified field indicators.
        /// </summary>
        private void clearAllFields()
        {
            // Only the Set markers and the edit key are reset. Column values and Nil flags stay as
            // they are, so getters keep returning the last loaded or assigned data.
            m_ixLtgLSet = false;
            m_ixLtgSSet = false;
            m_ixRoomLSet = false;
            m_ixCircuit1Set = false;
            m_ixCircuit2Set = false;
            m_ixCircuit3Set = false;
            m_ixSwitchGroup1Set = false;
            m_ixSwitchGroup2Set = false;
            m_ixSwitchGroup3Set = false;
            m_iCircuitPhase1Set = false;
            m_iCircuitPhase2Set = false;
            m_iCircuitPhase3Set = false;
            m_ixJboxSet = false;
            m_ixLayerSystemSet = false;
            m_ixLtgGroupSet = false;
            m_dXSet = false;
            m_dYSet = false;
            m_dZSet = false;
            m_bMirroredSet = false;
            m_dRotationSet = false;
            m_d3DAngleSet = false;
            m_d3DDistanceSet = false;
            m_TILTSet = false;
            m_ROLLSet = false;
            m_iExemptSet = false;
            m_bIsEgressSet = false;
            m_bIsOutdoorSet = false;
            m_sDrawingSet = false;
            m_iAlignmentPointNumberSet = false;
            m_bDeletedSet = false;
            // Edit sets this again each time from m_ixLtgL, so zeroing it here does not affect
            // later edits.
            m_ixLtgLToEdit = 0;

        }


        /// <summary>
        /// Copies a record (object) from our database to the class' wrapper interface.
        /// </summary>
        private void TransferData(ref object passedRecord)
        {
            // Anything other than an object array, including a null left by a failed call, returns
            // at once. In that case the members and markers keep their current state.
            if (!(passedRecord is object[]))
                return;    // no work to do since we have no values

            // Entries are read two at a time: an even position holds the column name and the next
            // position holds its value.
            object[] arrayObjects = passedRecord as object[];
            // Objects are going to come back in field name,value pairs structure
            for (int i = 0; i < arrayObjects.Length; i += 2)
            {
                // Offset is always going to be even, since fields
                // come first followed by value, and array is pairs
                if (arrayObjects[i] is string)
                {
                    // Names are matched with case-sensitive string equality. A name not listed
                    // here, or a non-string entry at an even position, is skipped along with its
                    // value.
                    string name = arrayObjects[i] as string;
                    if (name == "ixLtgL")
                    {
                        // The value is copied only when its boxed type matches the member exactly.
                        // Otherwise the member keeps its previous content.
                        if (arrayObjects[i + 1] is int)
                        {
                            m_ixLtgL = (int)arrayObjects[i + 1];
                        }
                    }
                    else if (name == "ixLtgS")
                    {
                        if (arrayObjects[i + 1] is int)
                        {
                            m_ixLtgS = (int)arrayObjects[i + 1];
                        }
                    }
                    else if (name == "ixRoomL")
                    {
                        // A database null raises the Nil flag and zeroes the value, so the getter
                        // and the stored member both read 0.
                        if (arrayObjects[i + 1] == System.DBNull.Value)
                        {
                            m_ixRoomLNil = true;
                            m_ixRoomL = 0;
                        }
                        else if (arrayObjects[i + 1] is int)
                        {
                            // The Nil flag is cleared only when a real int arrives. A value of any
                            // other type leaves both the flag and the member unchanged.
                            m_ixRoomLNil = false;
                            m_ixRoomL = (int)arrayObjects[i + 1];
                        }
                    }
                    else if (name == "ixCircuit1")
                    {
                        if (arrayObjects[i + 1] == System.DBNull.Value)
                        {
                            m_ixCircuit1Nil = true;
                            m_ixCircuit1 = 0;
                        }
                        else if (arrayObjects[i + 1] is int)
                        {
                            m_ixCircuit1Nil = false;
                            m_ixCircuit1 = (int)arrayObjects[i + 1];
                        }
                    }
                    else if (name == "ixCircuit2")
                    {
                        if (arrayObjects[i + 1] == System.DBNull.Value)
                        {
                            m_ixCircuit2Nil = true;
                            m_ixCircuit2 = 0;
                        }
                        else if (arrayObjects[i + 1] is int)
                        {
                            m_ixCircuit2Nil = false;
                            m_ixCircuit2 = (int)arrayObjects[i + 1];
                        }
                    }
                    else if (name == "ixCircuit3")
                    {
                        if (arrayObjects[i + 1] == System.DBNull.Value)
                        {
                            m_ixCircuit3Nil = true;
                            m_ixCircuit3 = 0;
                        }
                        else if (arrayObjects[i + 1] is int)
                        {
                            m_ixCircuit3Nil = false;
                            m_ixCircuit3 = (int)arrayObjects[i + 1];
                        }
                    }
                    else if (name == "ixSwitchGroup1")
                    {
                        if (arrayObjects[i + 1] == System.DBNull.Value)
                        {
                            m_ixSwitchGroup1Nil = true;
                            m_ixSwitchGroup1 = 0;
                        }
                        else if (arrayObjects[i + 1] is int)
                        {
                            m_ixSwitchGroup1Nil = false;
                            m_ixSwitchGroup1 = (int)arrayObjects[i + 1];
                        }
                    }
                    else if (name == "ixSwitchGroup2")
                    {
                        if (arrayObjects[i + 1] == System.DBNull.Value)
                        {
                            m_ixSwitchGroup2Nil = true;
                            m_ixSwitchGroup2 = 0;
                        }
                        else if (arrayObjects[i + 1] is int)
                        {
                            m_ixSwitchGroup2Nil = false;
                            m_ixSwitchGroup2 = (int)arrayObjects[i + 1];
                        }
                    }
                    else if (name == "ixSwitchGroup3")
                    {
                        if (arrayObjects[i + 1] == System.DBNull.Value)
                        {
                            m_ixSwitchGroup3Nil = true;
                            m_ixSwitchGroup3 = 0;
                        }
                        else if (arrayObjects[i + 1] is int)
                        {
                            m_ixSwitchGroup3Nil = false;
                            m_ixSwitchGroup3 = (int)arrayObjects[i + 1];
                        }
                    }
                    else if (name == "iCircuitPhase1")
                    {
                        // Phase columns accept only a boxed int. A DBNull read leaves the previous
                        // phase in place.
                        if (arrayObjects[i + 1] is int)
                        {
                            m_iCircuitPhase1 = (int)arrayObjects[i + 1];
                        }
                    }
                    else if (name == "iCircuitPhase2")
                    {
                        if (arrayObjects[i + 1] is int)
                        {
                            m_iCircuitPhase2 = (int)arrayObjects[i + 1];
                        }
                    }
                    else if (name == "iCircuitPhase3")
                    {
                        if (arrayObjects[i + 1] is int)
                        {
                            m_iCircuitPhase3 = (int)arrayObjects[i + 1];
                        }
                    }
                    else if (name == "ixJbox")
                    {
                        if (arrayObjects[i + 1] == System.DBNull.Value)
                        {
                            m_ixJboxNil = true;
                            m_ixJbox = 0;
                        }
                        else if (arrayObjects[i + 1] is int)
                        {
                            m_ixJboxNil = false;
                            m_ixJbox = (int)arrayObjects[i + 1];
                        }
                    }
                    else if (name == "ixLayerSystem")
                    {
                        if (arrayObjects[i + 1] is int)
                        {
                            // Same rule as the other non-nullable int columns: copied only when
                            // the value is a boxed int.
                            m_ixLayerSystem = (int)arrayObjects[i + 1];
                        }
                    }
                    else if (name == "ixLtgGroup")
                    {
                        if (arrayObjects[i + 1] == System.DBNull.Value)
                        {
                            m_ixLtgGroupNil = true;
                            m_ixLtgGroup = 0;
                        }
                        else if (arrayObjects[i + 1] is int)
                        {
                            m_ixLtgGroupNil = false;
                            m_ixLtgGroup = (int)arrayObjects[i + 1];
                        }
                    }
                    else if (name == "dX")
                    {
                        // Coordinates accept only a boxed double. A float or decimal value from
                        // the library would be ignored.
                        if (arrayObjects[i + 1] is double)
                        {
                            m_dX = (double)arrayObjects[i + 1];
                        }
                    }
                    else if (name == "dY")
                    {
                        if (arrayObjects[i + 1] is double)
                        {
                            m_dY = (double)arrayObjects[i + 1];
                        }
                    }
                    else if (name == "dZ")
                    {
                        if (arrayObjects[i + 1] is double)
                        {
                            m_dZ = (double)arrayObjects[i + 1];
                        }
                    }
                    else if (name == "bMirrored")
                    {
                        if (arrayObjects[i + 1] is bool)
                        {
                            // Boolean columns are copied only when the value is a boxed bool.
                            m_bMirrored = (bool)arrayObjects[i + 1];
                        }
                    }
                    else if (name == "dRotation")
                    {
                        if (arrayObjects[i + 1] is double)
                        {
                            m_dRotation = (double)arrayObjects[i + 1];
                        }
                    }
                    else if (name == "d3DAngle")
                    {
                        if (arrayObjects[i + 1] is double)
                        {
                            m_d3DAngle = (double)arrayObjects[i + 1];
                        }
                    }
                    else if (name == "d3DDistance")
                    {
                        if (arrayObjects[i + 1] is double)
                        {
                            m_d3DDistance = (double)arrayObjects[i + 1];
                        }
                    }
                    else if (name == "TILT")
                    {
                        // TILT and ROLL follow the same nullable pattern as the index columns, but
                        // they test for double.
                        if (arrayObjects[i + 1] == System.DBNull.Value)
                        {
                            m_TILTNil = true;
                            m_TILT = 0;
                        }
                        else if (arrayObjects[i + 1] is double)
                        {
                            m_TILTNil = false;
                            m_TILT = (double)arrayObjects[i + 1];
                        }
                    }
                    else if (name == "ROLL")
                    {
                        if (arrayObjects[i + 1] == System.DBNull.Value)
                        {
                            m_ROLLNil = true;
                            m_ROLL = 0;
                        }
                        else if (arrayObjects[i + 1] is double)
                        {
                            m_ROLLNil = false;
                            m_ROLL = (double)arrayObjects[i + 1];
                        }
                    }
                    else if (name == "iExempt")
                    {
                        // A DBNull for iExempt raises its Nil flag. A non-null value is accepted
                        // only as a short.
                        if (arrayObjects[i + 1] == System.DBNull.Value)
                        {
                            m_iExemptNil = true;
                            m_iExempt = 0;
                        }
                        else if (arrayObjects[i + 1] is short)
                        {
                            m_iExemptNil = false;
                            m_iExempt = (short)arrayObjects[i + 1];
                        }
                    }
                    else if (name == "bIsEgress")
                    {
                        if (arrayObjects[i + 1] is bool)
                        {
                            m_bIsEgress = (bool)arrayObjects[i + 1];
                        }
                    }
                    else if (name == "bIsOutdoor")
                    {
                        if (arrayObjects[i + 1] is bool)
                        {
                            m_bIsOutdoor = (bool)arrayObjects[i + 1];
                        }
                    }
                    else if (name == "sDrawing")
                    {
                        if (arrayObjects[i + 1] is string)
                        {
                            // A DBNull drawing name is not a string, so it leaves the previous
                            // m_sDrawing in place.
                            m_sDrawing = (string)arrayObjects[i + 1];
                        }
                    }
                    else if (name == "iAlignmentPointNumber")
                    {
                        if (arrayObjects[i + 1] is int)
                        {
                            m_iAlignmentPointNumber = (int)arrayObjects[i + 1];
                        }
                    }
                    else if (name == "bDeleted")
                    {
                        if (arrayObjects[i + 1] is bool)
                        {
                            m_bDeleted = (bool)arrayObjects[i + 1];
                        }
                    }

                }
            }

            // Loaded data counts as unmodified, so the Set markers are cleared here. As a result,
            // any assignment made before a Seek, First, Next or Delete is discarded by the read.
            clearAllFields();
        }


        /* Expose internal fields, use wrapper for all editing
         * and getting of data fields 
         * */
        #region Properties

        // Properties for internal fields
        public int ixLtgL
        {
            // Returns the key from the last read or assignment.
            get { return m_ixLtgL; }
            // Assigning the key marks it for writing and also changes which row Edit and Delete
            // look for.
            set { m_ixLtgL = value; m_ixLtgLSet = true; }
        }

        public int ixLtgS
        {
            get { return m_ixLtgS; }
            set { m_ixLtgS = value; m_ixLtgSSet = true; }
        }

        public int ixRoomL
        {
            // A nil column reads as 0, so use ixRoomL_IsNil to tell a stored 0 from an empty
            // value.
            get { if (!m_ixRoomLNil) return m_ixRoomL; return 0; }
            // The setter marks the column for writing and clears its nil marker.
            set { m_ixRoomL = value; m_ixRoomLSet = true; m_ixRoomLNil = false; }
        }

        public int ixCircuit1
        {
            // Same pattern as ixRoomL: 0 while nil, and assignment clears the nil state and marks
            // the column.
            get { if (!m_ixCircuit1Nil) return m_ixCircuit1; return 0; }
            set { m_ixCircuit1 = value; m_ixCircuit1Set = true; m_ixCircuit1Nil = false; }
        }

        public int ixCircuit2
        {
            get { if (!m_ixCircuit2Nil) return m_ixCircuit2; return 0; }
            set { m_ixCircuit2 = value; m_ixCircuit2Set = true; m_ixCircuit2Nil = false; }
        }

        public int ixCircuit3
        {
            get { if (!m_ixCircuit3Nil) return m_ixCircuit3; return 0; }
            set { m_ixCircuit3 = value; m_ixCircuit3Set = true; m_ixCircuit3Nil = false; }
        }

        public int ixSwitchGroup1
        {
            get { if (!m_ixSwitchGroup1Nil) return m_ixSwitchGroup1; return 0; }
            set { m_ixSwitchGroup1 = value; m_ixSwitchGroup1Set = true; m_ixSwitchGroup1Nil = false; }
        }

        public int ixSwitchGroup2
        {
            get { if (!m_ixSwitchGroup2Nil) return m_ixSwitchGroup2; return 0; }
            set { m_ixSwitchGroup2 = value; m_ixSwitchGroup2Set = true; m_ixSwitchGroup2Nil = false; }
        }

        public int ixSwitchGroup3
        {
            get { if (!m_ixSwitchGroup3Nil) return m_ixSwitchGroup3; return 0; }
            set { m_ixSwitchGroup3 = value; m_ixSwitchGroup3Set = true; m_ixSwitchGroup3Nil = false; }
        }

        public int iCircuitPhase1
        {
            // Phase getters return the member directly. A null in the database never changes them,
            // so they show the last non-null value read or assigned.
            get { return m_iCircuitPhase1; }
            set { m_iCircuitPhase1 = value; m_iCircuitPhase1Set = true; }
        }

        public int iCircuitPhase2
        {
            get { return m_iCircuitPhase2; }
            set { m_iCircuitPhase2 = value; m_iCircuitPhase2Set = true; }
        }

        public int iCircuitPhase3
        {
            get { return m_iCircuitPhase3; }
            set { m_iCircuitPhase3 = value; m_iCircuitPhase3Set = true; }
        }

        public int ixJbox
        {
            get { if (!m_ixJboxNil) return m_ixJbox; return 0; }
            set { m_ixJbox = value; m_ixJboxSet = true; m_ixJboxNil = false; }
        }

        public int ixLayerSystem
        {
            get { return m_ixLayerSystem; }
            set { m_ixLayerSystem = value; m_ixLayerSystemSet = true; }
        }

        public int ixLtgGroup
        {
            get { if (!m_ixLtgGroupNil) return m_ixLtgGroup; return 0; }
            set { m_ixLtgGroup = value; m_ixLtgGroupSet = true; m_ixLtgGroupNil = false; }
        }

        public double dX
        {
            get { return m_dX; }
            // Every coordinate setter marks its column, even when the assigned value equals the
            // one already loaded.
            set { m_dX = value; m_dXSet = true; }
        }

        public double dY
        {
            get { return m_dY; }
            set { m_dY = value; m_dYSet = true; }
        }

        public double dZ
        {
            get { return m_dZ; }
            set { m_dZ = value; m_dZSet = true; }
        }

        public bool bMirrored
        {
            get { return m_bMirrored; }
            set { m_bMirrored = value; m_bMirroredSet = true; }
        }

        public double dRotation
        {
            get { return m_dRotation; }
            set { m_dRotation = value; m_dRotationSet = true; }
        }

        public double d3DAngle
        {
            get { return m_d3DAngle; }
            set { m_d3DAngle = value; m_d3DAngleSet = true; }
        }

        public double d3DDistance
        {
            get { return m_d3DDistance; }
            set { m_d3DDistance = value; m_d3DDistanceSet = true; }
        }

        public double TILT
        {
            // Reads as 0 while nil. Assigning any value, including 0, clears the nil state so
            // Update writes that number.
            get { if (!m_TILTNil) return m_TILT; return 0; }
            set { m_TILT = value; m_TILTSet = true; m_TILTNil = false; }
        }

        public double ROLL
        {
            get { if (!m_ROLLNil) return m_ROLL; return 0; }
            set { m_ROLL = value; m_ROLLSet = true; m_ROLLNil = false; }
        }

        public short iExempt
        {
            // Returns 0 while nil, otherwise the stored short.
            get { if (!m_iExemptNil) return m_iExempt; return 0; }
            set { m_iExempt = value; m_iExemptSet = true; m_iExemptNil = false; }
        }

        public bool bIsEgress
        {
            get { return m_bIsEgress; }
            set { m_bIsEgress = value; m_bIsEgressSet = true; }
        }

        public bool bIsOutdoor
        {
            get { return m_bIsOutdoor; }
            set { m_bIsOutdoor = value; m_bIsOutdoorSet = true; }
        }

        public string sDrawing
        {
            get { return m_sDrawing; }
            // The setter accepts null, and Update then writes a null value for the drawing name.
            set { m_sDrawing = value; m_sDrawingSet = true; }
        }

        public int iAlignmentPointNumber
        {
            get { return m_iAlignmentPointNumber; }
            set { m_iAlignmentPointNumber = value; m_iAlignmentPointNumberSet = true; }
        }

        public bool bDeleted
        {
            get { return m_bDeleted; }
            // Writing bDeleted only changes this flag column. Removing the row itself is done by
            // Delete.
            set { m_bDeleted = value; m_bDeletedSet = true; }
        }

        /// <summary>
        /// Marks the column for writing and flags it as nil. m_ixRoomL is left as it is, but the
        /// getter hides it by returning 0.
        /// </summary>
        public void ixRoomL_SetNil()
        {
            // Without this marker, Update would skip the column and the nil state would never
            // reach the database.
            m_ixRoomLSet = true;
            m_ixRoomLNil = true;
        }

        public void ixCircuit1_SetNil()
        {
            m_ixCircuit1Set = true;
            m_ixCircuit1Nil = true;
        }

        public void ixCircuit2_SetNil()
        {
            m_ixCircuit2Set = true;
            m_ixCircuit2Nil = true;
        }

        public void ixCircuit3_SetNil()
        {
            m_ixCircuit3Set = true;
            m_ixCircuit3Nil = true;
        }

        public void ixSwitchGroup1_SetNil()
        {
            m_ixSwitchGroup1Set = true;
            m_ixSwitchGroup1Nil = true;
        }

        public void ixSwitchGroup2_SetNil()
        {
            m_ixSwitchGroup2Set = true;
            m_ixSwitchGroup2Nil = true;
        }

        public void ixSwitchGroup3_SetNil()
        {
            m_ixSwitchGroup3Set = true;
            m_ixSwitchGroup3Nil = true;
        }

        public void ixJbox_SetNil()
        {
            m_ixJboxSet = true;
            m_ixJboxNil = true;
        }

        public void ixLtgGroup_SetNil()
        {
            m_ixLtgGroupSet = true;
            m_ixLtgGroupNil = true;
        }

        /// <summary>
        /// After TILT_SetNil, a later TILT assignment clears the nil state again, so the last call
        /// before Update decides what is written.
        /// </summary>
        public void TILT_SetNil()
        {
            m_TILTSet = true;
            m_TILTNil = true;
        }

        public void ROLL_SetNil()
        {
            m_ROLLSet = true;
            m_ROLLNil = true;
        }

        /// <summary>
        /// Update sends null for iExempt while this state holds, whatever short was assigned
        /// earlier.
        /// </summary>
        public void iExempt_SetNil()
        {
            m_iExemptSet = true;
            m_iExemptNil = true;
        }


		/// <summary>
		/// The result is the nil marker, so it is true when the column holds no value.
		/// </summary>
		public bool ixRoomL_IsNil()
		{
			return m_ixRoomLNil;
		}

		/// <summary>
		/// Each IsNil method reports the flag from the last read, setter or SetNil call, not a
		/// fresh check against the database.
		/// </summary>
		public bool ixCircuit1_IsNil()
		{
			return m_ixCircuit1Nil;
		}

		public bool ixCircuit2_IsNil()
		{
			return m_ixCircuit2Nil;
		}

		public bool ixCircuit3_IsNil()
		{
			return m_ixCircuit3Nil;
		}

		public bool ixSwitchGroup1_IsNil()
		{
			return m_ixSwitchGroup1Nil;
		}

		public bool ixSwitchGroup2_IsNil()
		{
			return m_ixSwitchGroup2Nil;
		}

		public bool ixSwitchGroup3_IsNil()
		{
			return m_ixSwitchGroup3Nil;
		}

		public bool ixJbox_IsNil()
		{
			// True after a DBNull read or ixJbox_SetNil. False after an int read or any assignment
			// to ixJbox.
			return m_ixJboxNil;
		}

		public bool ixLtgGroup_IsNil()
		{
			return m_ixLtgGroupNil;
		}

		public bool TILT_IsNil()
		{
			// TILT reports nil independently of ROLL. Each has its own flag.
			return m_TILTNil;
		}

		public bool ROLL_IsNil()
		{
			return m_ROLLNil;
		}

		public bool iExempt_IsNil()
		{
			// Only the nullable columns have an IsNil method. The other columns always report
			// their member value.
			return m_iExemptNil;
		}


        #endregion Properties
    }
}
