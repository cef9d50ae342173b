/*
 * Mirrors one row of the tblLtgL table in private fields and moves it to and from a
 * Jet64Lib.DBConnection as flat arrays that alternate column names and values. Seek, First and
 * Next position the connection and pass the returned array to TransferData, which copies each
 * recognised, correctly typed value into its field. Property setters store a value and raise a
 * per-column Set flag. AddNew or Edit then runs Update, which packs only the flagged columns,
 * appends or replaces the row, and reloads what the connection returns. Twelve columns also carry
 * a Nil flag that stands for a database null. Every load and every write attempt clears all Set
 * flags, so assignments must come after the last navigation call and before AddNew or Edit.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DorleRa.DB.Electrical
{
    /// <summary>
    /// One instance holds a single current row. Values stay in the fields after a load or write, so
    /// the properties show what the connection returned, or the assigned values when no write was
    /// made.
    /// </summary>
    public class tblLtgL
    {
        /// <summary>
        /// Shared by all methods. When it is null, navigation returns false, IsEOF returns true,
        /// and the write, delete, index and close methods do nothing.
        /// </summary>
        private Jet64Lib.DBConnection database;
        private int m_ixLtgL;
        private int m_ixLtgS;
        private int m_ixRoomL;
        /// <summary>
        /// Paired with m_ixRoomL, as each Nil flag is paired with its value field. While it is true
        /// the column stands for a database null, the getter returns 0, and Update sends null for
        /// the column.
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
        private bool m_bMirrored;
        private double m_dRotation;
        private double m_d3DAngle;
        private double m_d3DDistance;
        private double m_TILT;
        private bool m_TILTNil;
        private double m_ROLL;
        private bool m_ROLLNil;
        private short m_iExempt;
        private bool m_iExemptNil;
        private bool m_bIsEgress;
        private bool m_bIsOutdoor;
        private string m_sDrawing;
        private int m_iAlignmentPointNumber;
        private bool m_bDeleted;
        /// <summary>
        /// m_bAddNew and m_bEdit choose the branch Update takes. AddNew or Edit sets both just
        /// before calling Update, and Update resets them after a write attempt.
        /// </summary>
        private bool m_bAddNew;
        private bool m_bEdit;
        /// <summary>
        /// Key of the row Edit will replace. It is captured from m_ixLtgL when Edit starts, and
        /// clearAllFields puts it back to 0.
        /// </summary>
        private int m_ixLtgLToEdit;
        /// <summary>
        /// The Set flags mark columns assigned since the last load or write. Update sends only
        /// flagged columns, so on Edit an unassigned column is not part of the written record. Each
        /// setter and each _SetNil method raises its flag.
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
        /// Zeroes every value and empties sDrawing. The Nil flags keep the C# default of false, so
        /// a new object reports no null columns and every getter returns 0, false or an empty
        /// string.
        /// </summary>
        public tblLtgL(Jet64Lib.DBConnection _db)
        {
            database = _db;
            m_bAddNew = false;
            m_bEdit = false;
            m_ixLtgLToEdit = 0;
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
            // Starts with no column marked as assigned, so calling AddNew immediately, with no
            // assignments, writes nothing.
            clearAllFields();
        }
        /// <summary>
        /// Looks up the row whose ixLtgL equals index and loads it. It returns false, leaving the
        /// fields unchanged, when there is no connection or the connection's Seek reports no match.
        /// </summary>
        public bool Seek(int index)
        {
            if (database != null)
            {
                // The table and the ixLtgL index are passed again on every call, which replaces
                // any index chosen through SetCurrentIndex.
                database.Table("tblLtgL", "ixLtgL");
                // Boxed because the connection's Seek takes the key as a ref object.
                object vIndex = index;
                object passedRecord;
                if (database.Seek(ref vIndex, out passedRecord))
                {
                    // TransferData overwrites the fields with the found row and then clears every
                    // Set flag. Values assigned before a Seek are therefore not written by a later
                    // AddNew or Edit.
                    TransferData(ref passedRecord);
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Moves to the row the connection's Top returns and loads it. It returns false when there
        /// is no connection or Top fails.
        /// </summary>
        public bool First()
        {
            if (database != null)
            {
                database.Table("tblLtgL", "ixLtgL");
                object passedRecord;
                if (database.Top(out passedRecord))
                {
                    TransferData(ref passedRecord);
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Advances one row and loads it. At end of table it returns false without calling Skip,
        /// because IsEOF is checked before the table is selected again.
        /// </summary>
        public bool Next()
        {
            if (database != null)
            {
                if (!IsEOF())
                {
                    database.Table("tblLtgL", "ixLtgL");
                    int skipPos = 1;
                    object passedRecord;
                    // A skip count of 1 moves one row forward. The returned record is loaded only
                    // when Skip reports success.
                    if (database.Skip(skipPos, out passedRecord))
                    {
                        TransferData(ref passedRecord);
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// With no connection this reports end of table, so a loop that stops on IsEOF does not run
        /// at all.
        /// </summary>
        public bool IsEOF()
        {
            if (database != null)
            {
                return database.IsEOF();
            }
            return true;
        }
        /// <summary>
        /// Closes the table by name on the connection. The object keeps its field values, and they
        /// can still be read through the properties.
        /// </summary>
        public void Close()
        {
            if (database != null)
            {
                database.CloseTable("tblLtgL");
            }
        }
        /// <summary>
        /// Passes an index name to the connection. Seek, First, Next, Delete, AddNew and Edit all
        /// pass "ixLtgL" again, so the index chosen here lasts only until one of them runs.
        /// </summary>
        public void SetCurrentIndex(string sIndex)
        {
            if (database != null)
            {
                database.Table("tblLtgL", sIndex);
            }
        }
        /// <summary>
        /// Inserts a row built from the columns assigned since the last load. For example, after
        /// ixLtgS = 4 and dX = 2.5, Update sends ["ixLtgS", 4, "dX", 2.5] and no other columns,
        /// then loads the row the connection returns.
        /// </summary>
        public void AddNew()
        {
            m_bAddNew = true;
            m_bEdit = false;
            Update();
        }
        /// <summary>
        /// Replaces the row whose key is the current ixLtgL value. The key is read from the field,
        /// so if ixLtgL was assigned after the load, say from 5 to 9, the row located is 9 and its
        /// ixLtgL column is written as 9.
        /// </summary>
        public void Edit()
        {
            m_bAddNew = false;
            m_bEdit = true;
            m_ixLtgLToEdit = m_ixLtgL;
            Update();
        }
        /// <summary>
        /// Calls the connection's Delete on the row whose key matches the current ixLtgL value.
        /// Nothing happens when no row has that key.
        /// </summary>
        public void Delete()
        {
            if (database != null)
            {
                database.Table("tblLtgL", "ixLtgL");

                // The seek also reloads the fields from that row and clears any pending Set flags,
                // so assignments made before Delete are discarded.
                if (Seek(m_ixLtgL))
                {
                    database.Delete();
                }
            }
        }
        /// <summary>
        /// Shared write path for AddNew and Edit. It packs the flagged columns, writes them through
        /// the connection and reloads the result. It does nothing when there is no connection.
        /// </summary>
        private void Update()
        {
            if (database == null)
            {
                return;
            }

            // Flat list that alternates column name and value, in this fixed column order rather
            // than in assignment order. For example, assigning dX = 1.5 and then calling
            // ixJbox_SetNil gives ["ixJbox", null, "dX", 1.5].
            IList<object> record = new List<object>();
            if (m_ixLtgLSet)
            {
                record.Add("ixLtgL");
                record.Add(m_ixLtgL);
            }
            if (m_ixLtgSSet)
            {
                record.Add("ixLtgS");
                record.Add(m_ixLtgS);
            }
            if (m_ixRoomLSet)
            {
                record.Add("ixRoomL");
                // A Nil column is sent as a C# null. The column name is still included, so the
                // column is part of the write.
                if (m_ixRoomLNil)
                {
                    record.Add(null);
                }
                else
                {
                    record.Add(m_ixRoomL);
                }
            }
            if (m_ixCircuit1Set)
            {
                record.Add("ixCircuit1");
                if (m_ixCircuit1Nil)
                {
                    record.Add(null);
                }
                else
                {
                    record.Add(m_ixCircuit1);
                }
            }
            if (m_ixCircuit2Set)
            {
                record.Add("ixCircuit2");
                if (m_ixCircuit2Nil)
                {
                    record.Add(null);
                }
                else
                {
                    record.Add(m_ixCircuit2);
                }
            }
            if (m_ixCircuit3Set)
            {
                record.Add("ixCircuit3");
                if (m_ixCircuit3Nil)
                {
                    record.Add(null);
                }
                else
                {
                    record.Add(m_ixCircuit3);
                }
            }
            if (m_ixSwitchGroup1Set)
            {
                record.Add("ixSwitchGroup1");
                if (m_ixSwitchGroup1Nil)
                {
                    record.Add(null);
                }
                else
                {
                    record.Add(m_ixSwitchGroup1);
                }
            }
            if (m_ixSwitchGroup2Set)
            {
                record.Add("ixSwitchGroup2");
                if (m_ixSwitchGroup2Nil)
                {
                    record.Add(null);
                }
                else
                {
                    record.Add(m_ixSwitchGroup2);
                }
            }
            if (m_ixSwitchGroup3Set)
            {
                record.Add("ixSwitchGroup3");
                if (m_ixSwitchGroup3Nil)
                {
                    record.Add(null);
                }
                else
                {
                    record.Add(m_ixSwitchGroup3);
                }
            }
            if (m_iCircuitPhase1Set)
            {
                record.Add("iCircuitPhase1");
                record.Add(m_iCircuitPhase1);
            }
            if (m_iCircuitPhase2Set)
            {
                record.Add("iCircuitPhase2");
                record.Add(m_iCircuitPhase2);
            }
            if (m_iCircuitPhase3Set)
            {
                record.Add("iCircuitPhase3");
                record.Add(m_iCircuitPhase3);
            }
            if (m_ixJboxSet)
            {
                record.Add("ixJbox");
                if (m_ixJboxNil)
                {
                    record.Add(null);
                }
                else
                {
                    record.Add(m_ixJbox);
                }
            }
            if (m_ixLayerSystemSet)
            {
                record.Add("ixLayerSystem");
                record.Add(m_ixLayerSystem);
            }
            if (m_ixLtgGroupSet)
            {
                record.Add("ixLtgGroup");
                if (m_ixLtgGroupNil)
                {
                    record.Add(null);
                }
                else
                {
                    record.Add(m_ixLtgGroup);
                }
            }
            if (m_dXSet)
            {
                record.Add("dX");
                record.Add(m_dX);
            }
            if (m_dYSet)
            {
                record.Add("dY");
                record.Add(m_dY);
            }
            if (m_dZSet)
            {
                record.Add("dZ");
                record.Add(m_dZ);
            }
            if (m_bMirroredSet)
            {
                record.Add("bMirrored");
                record.Add(m_bMirrored);
            }
            if (m_dRotationSet)
            {
                record.Add("dRotation");
                record.Add(m_dRotation);
            }
            if (m_d3DAngleSet)
            {
                record.Add("d3DAngle");
                record.Add(m_d3DAngle);
            }
            if (m_d3DDistanceSet)
            {
                record.Add("d3DDistance");
                record.Add(m_d3DDistance);
            }
            if (m_TILTSet)
            {
                record.Add("TILT");
                if (m_TILTNil)
                {
                    record.Add(null);
                }
                else
                {
                    record.Add(m_TILT);
                }
            }
            if (m_ROLLSet)
            {
                record.Add("ROLL");
                if (m_ROLLNil)
                {
                    record.Add(null);
                }
                else
                {
                    record.Add(m_ROLL);
                }
            }
            // iExempt is boxed as a short here, which matches the short test TransferData applies
            // when reading it back.
            if (m_iExemptSet)
            {
                record.Add("iExempt");
                if (m_iExemptNil)
                {
                    record.Add(null);
                }
                else
                {
                    record.Add(m_iExempt);
                }
            }
            if (m_bIsEgressSet)
            {
                record.Add("bIsEgress");
                record.Add(m_bIsEgress);
            }
            if (m_bIsOutdoorSet)
            {
                record.Add("bIsOutdoor");
                record.Add(m_bIsOutdoor);
            }
            if (m_sDrawingSet)
            {
                record.Add("sDrawing");
                record.Add(m_sDrawing);
            }
            if (m_iAlignmentPointNumberSet)
            {
                record.Add("iAlignmentPointNumber");
                record.Add(m_iAlignmentPointNumber);
            }
            if (m_bDeletedSet)
            {
                record.Add("bDeleted");
                record.Add(m_bDeleted);
            }

            // With no assigned columns there is nothing to write. Update then returns before the
            // mode flags and m_ixLtgLToEdit are reset, and the next AddNew or Edit sets them
            // again.
            int count = record.Count;
            bool FoundData = true;
            if (count == 0)
            {
                FoundData = false;
            }
            if (!FoundData)
            {
                return;
            }
            // The connection takes a single object, so the list is copied into an array of the
            // same length with each name and value pair kept adjacent.
            object[] recordData = new object[count];
            int index = 0;
            foreach (object obj in record)
            {
                recordData[index] = obj;
                index++;
            }

            // Boxed as object because Append and Replace take the record by ref.
            object passedRecord = recordData;
            {
                {
                    object buffer;
                    if (m_bAddNew)
                    {
                        // Append runs only when the table call reports success. Otherwise nothing
                        // is written, and the pending columns are still cleared below.
                        if (database.Table("tblLtgL", "ixLtgL"))
                        {
                            database.Append(ref passedRecord, false, out buffer);
                            // Loads the row the connection returns from the append. If that row
                            // carries its ixLtgL, the field now holds the new row's key, and a
                            // following Edit or Delete targets that row.
                            TransferData(ref buffer);
                        }
                    }
                    else if (m_bEdit)
                    {
                        // The record was built before this Seek because the Seek's TransferData
                        // overwrites the fields and clears every Set flag. The packed array keeps
                        // the new values, and Replace writes them over the located row.
                        if (Seek(m_ixLtgLToEdit))
                        {
                            database.Replace(ref passedRecord, out buffer);
                            TransferData(ref buffer);
                        }
                    }
                    // Reached whether or not the write happened, so a failed Table or Seek still
                    // drops all pending assignments.
                    m_bAddNew = false;
                    m_bEdit = false;
                    clearAllFields();
                }
            }
        }
        /// <summary>
        /// Resets only the Set flags and the edit key. Values and Nil flags stay as they are, which
        /// keeps the last loaded row readable. Because loaded values are not flagged, calling
        /// AddNew right after a load writes nothing unless columns are assigned again.
        /// </summary>
        private void clearAllFields()
        {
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
            m_ixLtgLToEdit = 0;
        }

        /// <summary>
        /// Unpacks a name and value array from the connection into the fields. It expects whole
        /// pairs and reads each value at the position after its name. Unknown names are ignored, as
        /// are values whose type differs from the type the field holds.
        /// </summary>
        private void TransferData(ref object passedRecord)
        {
            // Anything other than an object array is ignored, and in that case the Set flags are
            // not cleared here.
            if (!(passedRecord is object[]))
            {
                return;
            }
            object[] recordData = passedRecord as object[];

            for (int i = 0; i < recordData.Length; i += 2)
            {
                // A non-string at a name position skips that pair. Fields whose names are absent
                // from the array keep their previous values.
                if (recordData[i] is string)
                {
                    string fieldName = recordData[i] as string;

                    if (fieldName == "ixLtgL")
                    {
                        // Only an exact boxed int is taken. A boxed long or short for this column
                        // leaves m_ixLtgL unchanged, because an unboxing type test does not
                        // convert between numeric types.
                        if (recordData[i + 1] is int)
                        {
                            m_ixLtgL = (int)recordData[i + 1];
                        }
                    }
                    else if (fieldName == "ixLtgS")
                    {
                        if (recordData[i + 1] is int)
                        {
                            m_ixLtgS = (int)recordData[i + 1];
                        }
                    }
                    else if (fieldName == "ixRoomL")
                    {
                        // A database null sets the Nil flag and zeroes the value. A real value
                        // clears the flag, as assigning the property does.
                        if (recordData[i + 1] == System.DBNull.Value)
                        {
                            m_ixRoomLNil = true;
                            m_ixRoomL = 0;
                        }
                        else if (recordData[i + 1] is int)
                        {
                            m_ixRoomLNil = false;
                            m_ixRoomL = (int)recordData[i + 1];
                        }
                    }
                    else if (fieldName == "ixCircuit1")
                    {
                        if (recordData[i + 1] == System.DBNull.Value)
                        {
                            m_ixCircuit1Nil = true;
                            m_ixCircuit1 = 0;
                        }
                        else if (recordData[i + 1] is int)
                        {
                            m_ixCircuit1Nil = false;
                            m_ixCircuit1 = (int)recordData[i + 1];
                        }
                    }
                    else if (fieldName == "ixCircuit2")
                    {
                        if (recordData[i + 1] == System.DBNull.Value)
                        {
                            m_ixCircuit2Nil = true;
                            m_ixCircuit2 = 0;
                        }
                        else if (recordData[i + 1] is int)
                        {
                            m_ixCircuit2Nil = false;
                            m_ixCircuit2 = (int)recordData[i + 1];
                        }
                    }
                    else if (fieldName == "ixCircuit3")
                    {
                        if (recordData[i + 1] == System.DBNull.Value)
                        {
                            m_ixCircuit3Nil = true;
                            m_ixCircuit3 = 0;
                        }
                        else if (recordData[i + 1] is int)
                        {
                            m_ixCircuit3Nil = false;
                            m_ixCircuit3 = (int)recordData[i + 1];
                        }
                    }
                    else if (fieldName == "ixSwitchGroup1")
                    {
                        if (recordData[i + 1] == System.DBNull.Value)
                        {
                            m_ixSwitchGroup1Nil = true;
                            m_ixSwitchGroup1 = 0;
                        }
                        else if (recordData[i + 1] is int)
                        {
                            m_ixSwitchGroup1Nil = false;
                            m_ixSwitchGroup1 = (int)recordData[i + 1];
                        }
                    }
                    else if (fieldName == "ixSwitchGroup2")
                    {
                        if (recordData[i + 1] == System.DBNull.Value)
                        {
                            m_ixSwitchGroup2Nil = true;
                            m_ixSwitchGroup2 = 0;
                        }
                        else if (recordData[i + 1] is int)
                        {
                            m_ixSwitchGroup2Nil = false;
                            m_ixSwitchGroup2 = (int)recordData[i + 1];
                        }
                    }
                    else if (fieldName == "ixSwitchGroup3")
                    {
                        if (recordData[i + 1] == System.DBNull.Value)
                        {
                            m_ixSwitchGroup3Nil = true;
                            m_ixSwitchGroup3 = 0;
                        }
                        else if (recordData[i + 1] is int)
                        {
                            m_ixSwitchGroup3Nil = false;
                            m_ixSwitchGroup3 = (int)recordData[i + 1];
                        }
                    }
                    else if (fieldName == "iCircuitPhase1")
                    {
                        if (recordData[i + 1] is int)
                        {
                            m_iCircuitPhase1 = (int)recordData[i + 1];
                        }
                    }
                    else if (fieldName == "iCircuitPhase2")
                    {
                        if (recordData[i + 1] is int)
                        {
                            m_iCircuitPhase2 = (int)recordData[i + 1];
                        }
                    }
                    else if (fieldName == "iCircuitPhase3")
                    {
                        if (recordData[i + 1] is int)
                        {
                            m_iCircuitPhase3 = (int)recordData[i + 1];
                        }
                    }
                    else if (fieldName == "ixJbox")
                    {
                        if (recordData[i + 1] == System.DBNull.Value)
                        {
                            m_ixJboxNil = true;
                            m_ixJbox = 0;
                        }
                        else if (recordData[i + 1] is int)
                        {
                            m_ixJboxNil = false;
                            m_ixJbox = (int)recordData[i + 1];
                        }
                    }
                    else if (fieldName == "ixLayerSystem")
                    {
                        if (recordData[i + 1] is int)
                        {
                            m_ixLayerSystem = (int)recordData[i + 1];
                        }
                    }
                    else if (fieldName == "ixLtgGroup")
                    {
                        if (recordData[i + 1] == System.DBNull.Value)
                        {
                            m_ixLtgGroupNil = true;
                            m_ixLtgGroup = 0;
                        }
                        else if (recordData[i + 1] is int)
                        {
                            m_ixLtgGroupNil = false;
                            m_ixLtgGroup = (int)recordData[i + 1];
                        }
                    }
                    else if (fieldName == "dX")
                    {
                        // Doubles work the same way: a value arriving as a boxed float fails the
                        // double test, so m_dX keeps its earlier value.
                        if (recordData[i + 1] is double)
                        {
                            m_dX = (double)recordData[i + 1];
                        }
                    }
                    else if (fieldName == "dY")
                    {
                        if (recordData[i + 1] is double)
                        {
                            m_dY = (double)recordData[i + 1];
                        }
                    }
                    else if (fieldName == "dZ")
                    {
                        if (recordData[i + 1] is double)
                        {
                            m_dZ = (double)recordData[i + 1];
                        }
                    }
                    else if (fieldName == "bMirrored")
                    {
                        if (recordData[i + 1] is bool)
                        {
                            m_bMirrored = (bool)recordData[i + 1];
                        }
                    }
                    else if (fieldName == "dRotation")
                    {
                        if (recordData[i + 1] is double)
                        {
                            m_dRotation = (double)recordData[i + 1];
                        }
                    }
                    else if (fieldName == "d3DAngle")
                    {
                        if (recordData[i + 1] is double)
                        {
                            m_d3DAngle = (double)recordData[i + 1];
                        }
                    }
                    else if (fieldName == "d3DDistance")
                    {
                        if (recordData[i + 1] is double)
                        {
                            m_d3DDistance = (double)recordData[i + 1];
                        }
                    }
                    else if (fieldName == "TILT")
                    {
                        // A null sets the TILT Nil flag and zeroes TILT, and a double clears the
                        // flag. A C# null, as opposed to DBNull, matches neither test and leaves
                        // both unchanged; the same holds for every Nil column.
                        if (recordData[i + 1] == System.DBNull.Value)
                        {
                            m_TILTNil = true;
                            m_TILT = 0;
                        }
                        else if (recordData[i + 1] is double)
                        {
                            m_TILTNil = false;
                            m_TILT = (double)recordData[i + 1];
                        }
                    }
                    else if (fieldName == "ROLL")
                    {
                        if (recordData[i + 1] == System.DBNull.Value)
                        {
                            m_ROLLNil = true;
                            m_ROLL = 0;
                        }
                        else if (recordData[i + 1] is double)
                        {
                            m_ROLLNil = false;
                            m_ROLL = (double)recordData[i + 1];
                        }
                    }
                    else if (fieldName == "iExempt")
                    {
                        // iExempt is the only short column. A DBNull marks it Nil, and a value is
                        // taken only when boxed as a short, so an int 3 leaves both m_iExempt and
                        // its Nil flag as they were.
                        if (recordData[i + 1] == System.DBNull.Value)
                        {
                            m_iExemptNil = true;
                            m_iExempt = 0;
                        }
                        else if (recordData[i + 1] is short)
                        {
                            m_iExemptNil = false;
                            m_iExempt = (short)recordData[i + 1];
                        }
                    }
                    else if (fieldName == "bIsEgress")
                    {
                        if (recordData[i + 1] is bool)
                        {
                            m_bIsEgress = (bool)recordData[i + 1];
                        }
                    }
                    else if (fieldName == "bIsOutdoor")
                    {
                        if (recordData[i + 1] is bool)
                        {
                            m_bIsOutdoor = (bool)recordData[i + 1];
                        }
                    }
                    else if (fieldName == "sDrawing")
                    {
                        // A DBNull for sDrawing fails the string test, so the previous drawing
                        // text stays and is not turned into null or an empty string.
                        if (recordData[i + 1] is string)
                        {
                            m_sDrawing = (string)recordData[i + 1];
                        }
                    }
                    else if (fieldName == "iAlignmentPointNumber")
                    {
                        if (recordData[i + 1] is int)
                        {
                            m_iAlignmentPointNumber = (int)recordData[i + 1];
                        }
                    }
                    else if (fieldName == "bDeleted")
                    {
                        if (recordData[i + 1] is bool)
                        {
                            m_bDeleted = (bool)recordData[i + 1];
                        }
                    }
                }
            }
            // Clearing here makes freshly loaded values count as unassigned, which is why Seek,
            // First and Next discard pending assignments.
            clearAllFields();
        }

        /// <summary>
        /// Also the key that Edit and Delete use to find the row, since both read m_ixLtgL.
        /// </summary>
        public int ixLtgL
        {
            get { return m_ixLtgL; }
            set { m_ixLtgL = value; m_ixLtgLSet = true; }
        }
        public int ixLtgS
        {
            get { return m_ixLtgS; }
            set { m_ixLtgS = value; m_ixLtgSSet = true; }
        }
        public int ixRoomL
        {
            get {
                // While the Nil flag is set the getter returns 0 whatever m_ixRoomL holds, so 0
                // cannot tell a null from a real zero; ixRoomL_IsNil does.
                if (m_ixRoomLNil)
                {
                    return 0;
                }
                return m_ixRoomL;
            }
            // Assigning a value clears the Nil flag, as a load of a value from the database does.
            set { m_ixRoomL = value; m_ixRoomLSet = true; m_ixRoomLNil = false; }
        }
        public int ixCircuit1
        {
            get {
                if (m_ixCircuit1Nil)
                {
                    return 0;
                }
                return m_ixCircuit1;
            }
            set { m_ixCircuit1 = value; m_ixCircuit1Set = true; m_ixCircuit1Nil = false; }
        }
        public int ixCircuit2
        {
            get {
                if (m_ixCircuit2Nil)
                {
                    return 0;
                }
                return m_ixCircuit2;
            }
            set { m_ixCircuit2 = value; m_ixCircuit2Set = true; m_ixCircuit2Nil = false; }
        }
        public int ixCircuit3
        {
            get {
                if (m_ixCircuit3Nil)
                {
                    return 0;
                }
                return m_ixCircuit3;
            }
            set { m_ixCircuit3 = value; m_ixCircuit3Set = true; m_ixCircuit3Nil = false; }
        }
        public int ixSwitchGroup1
        {
            get {
                if (m_ixSwitchGroup1Nil)
                {
                    return 0;
                }
                return m_ixSwitchGroup1;
            }
            set { m_ixSwitchGroup1 = value; m_ixSwitchGroup1Set = true; m_ixSwitchGroup1Nil = false; }
        }
        public int ixSwitchGroup2
        {
            get {
                if (m_ixSwitchGroup2Nil)
                {
                    return 0;
                }
                return m_ixSwitchGroup2;
            }
            set { m_ixSwitchGroup2 = value; m_ixSwitchGroup2Set = true; m_ixSwitchGroup2Nil = false; }
        }
        public int ixSwitchGroup3
        {
            get {
                if (m_ixSwitchGroup3Nil)
                {
                    return 0;
                }
                return m_ixSwitchGroup3;
            }
            set { m_ixSwitchGroup3 = value; m_ixSwitchGroup3Set = true; m_ixSwitchGroup3Nil = false; }
        }
        /// <summary>
        /// The phase columns, ixLtgS and ixLayerSystem have no Nil flag. They are always sent as a
        /// number once assigned, and a DBNull loaded for them leaves the old value.
        /// </summary>
        public int iCircuitPhase1
        {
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
            // The Nil check is needed because ixJbox_SetNil does not clear the value. After ixJbox
            // = 7 and then ixJbox_SetNil, m_ixJbox is still 7, but this getter returns 0.
            get {
                if (m_ixJboxNil)
                {
                    return 0;
                }
                return m_ixJbox;
            }
            set { m_ixJbox = value; m_ixJboxSet = true; m_ixJboxNil = false; }
        }
        public int ixLayerSystem
        {
            get { return m_ixLayerSystem; }
            set { m_ixLayerSystem = value; m_ixLayerSystemSet = true; }
        }
        public int ixLtgGroup
        {
            get {
                if (m_ixLtgGroupNil)
                {
                    return 0;
                }
                return m_ixLtgGroup;
            }
            set { m_ixLtgGroup = value; m_ixLtgGroupSet = true; m_ixLtgGroupNil = false; }
        }
        /// <summary>
        /// Coordinates and angles are sent and loaded as doubles; no range or unit check is made.
        /// </summary>
        public double dX
        {
            get { return m_dX; }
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
        /// <summary>
        /// bMirrored, like the other bool columns, is loaded only from a boxed bool. A numeric
        /// value stored for it leaves the field unchanged.
        /// </summary>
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
        /// <summary>
        /// TILT and ROLL are the double columns that can be null, and their getters return 0.0
        /// while Nil.
        /// </summary>
        public double TILT
        {
            get {
                if (m_TILTNil)
                {
                    return 0;
                }
                return m_TILT;
            }
            set { m_TILT = value; m_TILTSet = true; m_TILTNil = false; }
        }
        public double ROLL
        {
            get {
                if (m_ROLLNil)
                {
                    return 0;
                }
                return m_ROLL;
            }
            set { m_ROLL = value; m_ROLLSet = true; m_ROLLNil = false; }
        }
        /// <summary>
        /// Stored as a short, so a caller holding an int must cast it, and values outside -32768 to
        /// 32767 do not fit.
        /// </summary>
        public short iExempt
        {
            get {
                if (m_iExemptNil)
                {
                    return 0;
                }
                return m_iExempt;
            }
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
        /// <summary>
        /// There is no null check: assigning null marks the column, and Update sends that null as
        /// the value.
        /// </summary>
        public string sDrawing
        {
            get { return m_sDrawing; }
            set { m_sDrawing = value; m_sDrawingSet = true; }
        }
        public int iAlignmentPointNumber
        {
            get { return m_iAlignmentPointNumber; }
            set { m_iAlignmentPointNumber = value; m_iAlignmentPointNumberSet = true; }
        }
        /// <summary>
        /// Only a column value. It takes effect through AddNew or Edit, while Delete() is the
        /// method that calls the connection's Delete.
        /// </summary>
        public bool bDeleted
        {
            get { return m_bDeleted; }
            set { m_bDeleted = value; m_bDeletedSet = true; }
        }
        /// <summary>
        /// Marks the column as both assigned and null, so the next AddNew or Edit sends null for
        /// it. The stored int is left as it was and is hidden by the getter.
        /// </summary>
        public void ixRoomL_SetNil()
        {
            m_ixRoomLSet = true; m_ixRoomLNil = true;
        }
        public void ixCircuit1_SetNil()
        {
            m_ixCircuit1Set = true; m_ixCircuit1Nil = true;
        }
        public void ixCircuit2_SetNil()
        {
            m_ixCircuit2Set = true; m_ixCircuit2Nil = true;
        }
        public void ixCircuit3_SetNil()
        {
            m_ixCircuit3Set = true; m_ixCircuit3Nil = true;
        }
        public void ixSwitchGroup1_SetNil()
        {
            m_ixSwitchGroup1Set = true; m_ixSwitchGroup1Nil = true;
        }
        public void ixSwitchGroup2_SetNil()
        {
            m_ixSwitchGroup2Set = true; m_ixSwitchGroup2Nil = true;
        }
        public void ixSwitchGroup3_SetNil()
        {
            m_ixSwitchGroup3Set = true; m_ixSwitchGroup3Nil = true;
        }
        public void ixJbox_SetNil()
        {
            m_ixJboxSet = true; m_ixJboxNil = true;
        }
        public void ixLtgGroup_SetNil()
        {
            m_ixLtgGroupSet = true; m_ixLtgGroupNil = true;
        }
        public void TILT_SetNil()
        {
            m_TILTSet = true; m_TILTNil = true;
        }
        public void ROLL_SetNil()
        {
            m_ROLLSet = true; m_ROLLNil = true;
        }
        /// <summary>
        /// Works the same way for the short column. Assigning iExempt afterwards clears the Nil
        /// flag again.
        /// </summary>
        public void iExempt_SetNil()
        {
            m_iExemptSet = true; m_iExemptNil = true;
        }
        /// <summary>
        /// Reports the Nil flag as left by the last load, _SetNil call or setter. A new object
        /// reports false until a null is loaded or set.
        /// </summary>
        public bool ixRoomL_IsNil()
        {
            return m_ixRoomLNil;
        }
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
            return m_ixJboxNil;
        }
        public bool ixLtgGroup_IsNil()
        {
            return m_ixLtgGroupNil;
        }
        /// <summary>
        /// TILT_IsNil and ROLL_IsNil are the public way to tell a null angle from an angle of
        /// exactly 0.0.
        /// </summary>
        public bool TILT_IsNil()
        {
            return m_TILTNil;
        }
        public bool ROLL_IsNil()
        {
            return m_ROLLNil;
        }
        /// <summary>
        /// Like the other Nil queries, this returns its flag without touching the connection.
        /// </summary>
        public bool iExempt_IsNil()
        {
            return m_iExemptNil;
        }
    }
}
