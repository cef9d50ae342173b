/*
 * Reads and writes rows of the tblLtgS table through a DBConnection, holding one row at a time in
 * private members behind public properties. Seek, First and Next fetch a row as an array of
 * alternating column names and values and pass it to TransferData, which fills the members and
 * clears every pending-write mark. Property setters and the _SetNil methods mark columns as
 * pending; AddNew or Edit then runs Update, which sends only marked columns to Append or Replace,
 * reloads the returned record and clears the marks. Twenty-one nullable columns also carry a Nil
 * flag that makes getters return a default and makes Update write null.
 */
using System;
using System.Collections.Generic;
using Jet64Lib;

namespace DorleRa.DB.Electrical
{
    /// <summary>
    /// Each instance is a cursor plus an edit buffer over one connection. The members mirror
    /// whichever row was last loaded, a Set flag per column records which members were assigned
    /// since then, and a Nil flag per nullable column records a missing value. Loading a row clears
    /// all Set flags, so a read done between assigning properties and calling AddNew or Edit
    /// discards those assignments.
    /// </summary>
    public class tblLtgS
    {
        /// <summary>
        /// Constructor of class tblLtgS, pass it the open database connection.
        /// </summary>
        /// <param name="_db">Open database connection</param>
        public tblLtgS(DBConnection _db)
        {
            // The connection is only stored here, not opened. A null one is accepted and every
            // method tests for it: with null, reads return false, IsEOF returns true, and writes
            // and deletes do nothing.
            database = _db;
            // Neither write mode is active until AddNew or Edit, which each set both flags just
            // before calling Update.
            m_bAddNew = false;
            m_bEdit = false;
            // Only Edit gives this a real key; clearAllFields and every successful load reset it
            // to 0.
            m_ixLtgSToEdit = 0;

            //set the members to sensible defaults
            m_ixLtgS = 0;
            // Integers start at 0, strings at empty and doubles at 0.0, so getters never return
            // null before a first load. The Nil flags are not assigned here and keep the language
            // default false, so a fresh instance reports every nullable column as holding a value.
            m_ixLtgSGroup = 0;
            m_ixDwgLtg = 0;
            m_LF_KEY = "";
            m_sDescription = "";
            m_sShortDescription = "";
            m_MOUNTG = "";
            m_MODEL_1 = "";
            m_MODEL_2 = "";
            m_MODEL_3 = "";
            m_V_P_W = "";
            m_ARM = 0.0;
            m_IES_FILE = "";
            m_dIESRotation = 0.0;
            m_dScaleFactor = 0.0;
            m_dScaleFactor_egress = 0.0;
            m_LOAD_DES1 = "";
            m_KVA1 = 0.0;
            m_sLamp1 = "";
            m_LUM_LAMP1 = 0.0;
            // The Int32 egress lumen columns start at 0, the same value their getters return while
            // nil.
            m_EGRESS_LUM_LAMP1 = 0;
            m_LMP_DEPR1 = 0.0;
            m_NO_LAMP1 = 0.0;
            m_iNumberOfHeads = 0;
            m_BALLAST1 = "";
            m_WATTS_LAMP1 = 0.0;
            m_LOAD_DES2 = "";
            m_KVA2 = 0.0;
            m_sLamp2 = "";
            m_LUM_LAMP2 = 0.0;
            m_EGRESS_LUM_LAMP2 = 0;
            m_LMP_DEPR2 = 0.0;
            m_NO_LAMP2 = 0.0;
            m_BALLAST2 = "";
            m_WATTS_LAMP2 = 0.0;
            m_LOAD_DES3 = "";
            m_KVA3 = 0.0;
            m_sLamp3 = "";
            m_LUM_LAMP3 = 0.0;
            m_EGRESS_LUM_LAMP3 = 0;
            m_LMP_DEPR3 = 0.0;
            m_NO_LAMP3 = 0.0;
            m_BALLAST3 = "";
            m_WATTS_LAMP3 = 0.0;
            // Neither Boolean column has a Nil flag, so a null read from the database later leaves
            // them at their previous value.
            m_bExempt = false;
            m_sSchNote1 = "";
            m_sSchNote2 = "";
            m_sSchNote3 = "";
            m_bShowInSchedule = false;
            m_dDefaultElev = 0.0;
            m_dEnergyWatts = 0.0;
            // The clearAllFields call after these defaults leaves every Set flag false, so AddNew
            // straight after construction, with nothing assigned, builds an empty field list and
            // writes nothing.
            m_sFixtureType = "";

            //clear all fields are set flags
            clearAllFields();
        }//end constructor

        /// <summary>
        /// Seek a particular record by its ixLtgS key.
        /// </summary>
        /// <param name="index">Value of key to seek</param>
        /// <returns>True if found</returns>
        public bool Seek(int index)
        {
            // database.Seek takes the key by reference as an object, so the int index is boxed
            // into this variable before the call.
            object key;
            // Stays null unless Seek finds a match and fills it with the row's name/value array.
            object row = null;

            //check that we have a database connection
            if (database != null)
            {
                // Table is given tblLtgS and the ixLtgS index on every seek, whatever index
                // SetCurrentIndex passed before.
                database.Table("tblLtgS", "ixLtgS");
                key = index;
                // On success the row is loaded and pending Set flags are cleared. On failure
                // nothing is touched, so the members still hold the previous record and pending
                // assignments survive. Example: after Seek(7) succeeds, Seek(99) with no match
                // returns false and ixLtgS still reads 7, so callers must check the result rather
                // than trust the properties.
                if (database.Seek(ref key, ref row))
                {
                    TransferData(ref row);
                    return true;
                }
            }//end if we have a database

            // Reached both when the connection is null and when no row has the key.
            return false;
        }//end Seek

        /// <summary>
        /// Get the first record, ordered by the ixLtgS key.
        /// </summary>
        public bool First()
        {
            // Filled through out by Top and read only when Top returns true.
            object row;

            //check that we have a database connection
            if (database != null)
            {
                database.Table("tblLtgS", "ixLtgS");
                // When Top returns false nothing is loaded and the members keep the values of
                // whatever row was loaded before.
                if (database.Top(out row))
                {
                    // Loading also clears the Set flags, so First discards any assignments not yet
                    // written by AddNew or Edit.
                    TransferData(ref row);
                    return true;
                }
            }//end if we have a database

            return false;
        }//end First

        /// <summary>
        /// Go to next record.
        /// </summary>
        public bool Next()
        {
            // Skip is asked to move exactly one row per call.
            int nRecordsToSkip = 1;
            object row;

            // IsEOF is tested before skipping, so once the cursor is at end of file Next returns
            // false without calling Skip. A typical walk is First, then Next until it returns
            // false.
            if (database != null && !IsEOF())
            {
                database.Table("tblLtgS", "ixLtgS");
                // Skip hands back the row it lands on; when it returns false nothing is loaded and
                // the members still describe the row Next started from.
                if (database.Skip(nRecordsToSkip, out row))
                {
                    TransferData(ref row);
                    return true;
                }
            }//end if we have a database

            // False covers a null connection, end of file and a failed Skip alike.
            return false;
        }//end Next

        /// <summary>
        /// Are we at the end of the file?
        /// </summary>
        /// <returns>true if at end of file</returns>
        public bool IsEOF()
        {
            // A missing connection counts as end of file, so a loop that runs while IsEOF is false
            // never starts.
            if (database == null)
                return true;
            else
                return database.IsEOF();
        }//end IsEOF

        /// <summary>
        /// Close the table
        /// </summary>
        public void Close()
        {
            if (database != null)
            {
                // Only the table is closed; the member values stay readable, and the next Seek,
                // First or Next calls Table again before reading.
                database.CloseTable("tblLtgS");
            }
        }//end Close

        /// <summary>
        /// Set the index to use for the table.
        /// </summary>
        /// <param name="sIndex">Index name</param>
        public void SetCurrentIndex(string sIndex)
        {
            if (database != null)
            {
                // Seek, First, Next and Delete each call Table with ixLtgS themselves, so the
                // index chosen here is not carried into those calls.
                database.Table("tblLtgS", sIndex);
            }
        }//end SetCurrentIndex

        /// <summary>
        /// Add a new record, with the fields you set
        /// </summary>
        public void AddNew()
        {
            // Add mode is set and edit mode cleared so Update takes the Append branch. Only
            // columns assigned since the last load or write are included in the append.
            m_bAddNew = true;
            m_bEdit = false;
            // When at least one column was assigned, Update clears the mode and Set flags
            // afterwards, so each AddNew needs its own round of assignments.
            Update();
        }//end AddNew

        /// <summary>
        /// Edit a record - the record selected using a Seek is the record to edit, fields set will be changed
        /// for that record.
        /// </summary>
        public void Edit()
        {
            // Edit mode is set and add mode cleared so Update takes the Replace branch.
            m_bAddNew = false;
            m_bEdit = true;
            // The key is whatever ixLtgS holds now: the last loaded row's key, or a value the
            // caller assigned, which also marks ixLtgS for writing. Example: after Seek(12),
            // setting sDescription and calling Edit replaces row 12; setting ixLtgS = 30 first
            // would instead seek row 30 and write 30 into its ixLtgS.
            m_ixLtgSToEdit = ixLtgS;
            // Update seeks this key again before replacing, so the row need not still be current
            // when Edit is called.
            Update();
        }//end Edit

        /// <summary>
        /// Delete the record as selected by a Seek
        /// </summary>
        public void Delete()
        {
            if (database != null)
            {
                // Table is called here and again inside Seek, both times with the ixLtgS index.
                database.Table("tblLtgS", "ixLtgS");
                // The key is the loaded ixLtgS, or one the caller assigned. Seek reloads that row
                // into the members and clears all pending Set flags, so unsaved assignments are
                // dropped; if no row matches, nothing is deleted and no result is reported.
                if (Seek(m_ixLtgS))
                {
				    // Deletes the row Seek positioned on. The members still hold its values
				    // afterwards, so reading properties after Delete returns the deleted row's
				    // data.
				    database.Delete();
                }
            }//end if we have a database
        }//end Delete

        /// <summary>
        /// Builds an alternating name/value list from the columns whose Set flag is true and sends
        /// it to Append in add mode or Replace in edit mode. Members with no Set flag are left out
        /// of the list. With no connection or no marked column nothing happens at all, and the
        /// flags stay as they are.
        /// </summary>
        private void Update()
        {
            // Names and values alternate, so the count is twice the number of marked columns,
            // matching the pairs TransferData reads back.
            IList<object> fields = new List<object>();
            object[] arrayFields;
            int nFields;

            if (database != null)
            {
                //set up a list of fields, values to be transferred to the database, depending on which value setters have been used
                if (m_ixLtgSSet)
				{
				    // Each block appends the column name and then the current property value; the
				    // names, not the block order, identify the columns.
				    fields.Add("ixLtgS");
                    fields.Add(ixLtgS);
				}

                // Every non-nullable column follows this shape: included only when its setter ran
                // since the last load or write, with the property value as is, so an assigned null
                // string is sent as null too.
                if (m_ixLtgSGroupSet)
				{
				    fields.Add("ixLtgSGroup");
                    fields.Add(ixLtgSGroup);
				}

                if (m_ixDwgLtgSet)
				{
				    fields.Add("ixDwgLtg");
                    fields.Add(ixDwgLtg);
				}

                if (m_LF_KEYSet)
				{
				    fields.Add("LF_KEY");
                    fields.Add(LF_KEY);
				}

                if (m_sDescriptionSet)
				{
				    fields.Add("sDescription");
                    fields.Add(sDescription);
				}

                if (m_sShortDescriptionSet)
				{
				    fields.Add("sShortDescription");
                    fields.Add(sShortDescription);
				}

                if (m_MOUNTGSet)
				{
				    fields.Add("MOUNTG");
                    fields.Add(MOUNTG);
				}

                if (m_MODEL_1Set)
				{
				    fields.Add("MODEL_1");
                    fields.Add(MODEL_1);
				}

                if (m_MODEL_2Set)
				{
				    fields.Add("MODEL_2");
                    fields.Add(MODEL_2);
				}

                if (m_MODEL_3Set)
				{
				    fields.Add("MODEL_3");
                    fields.Add(MODEL_3);
				}

                if (m_V_P_WSet)
				{
				    fields.Add("V_P_W");
                    fields.Add(V_P_W);
				}

                if (m_ARMSet)
				{
				    fields.Add("ARM");
                    // ARM is boxed as a Double, the same type TransferData expects back for it.
                    fields.Add(ARM);
				}

                if (m_IES_FILESet)
				{
				    fields.Add("IES_FILE");
                    fields.Add(IES_FILE);
				}

                if (m_dIESRotationSet)
				{
				    fields.Add("dIESRotation");
                    fields.Add(dIESRotation);
				}

                if (m_dScaleFactorSet)
				{
				    fields.Add("dScaleFactor");
                    fields.Add(dScaleFactor);
				}

                if (m_dScaleFactor_egressSet)
				{
				    fields.Add("dScaleFactor_egress");
                    fields.Add(dScaleFactor_egress);
				}

                if (m_LOAD_DES1Set)
				{
				    fields.Add("LOAD_DES1");
                    fields.Add(LOAD_DES1);
				}

                if (m_KVA1Set)
				{
				    fields.Add("KVA1");
                    fields.Add(KVA1);
				}

                if (m_sLamp1Set)
				{
				    fields.Add("sLamp1");
                    fields.Add(sLamp1);
				}

                if (m_LUM_LAMP1Set)
				{
				    fields.Add("LUM_LAMP1");
                    fields.Add(LUM_LAMP1);
				}

                if (m_EGRESS_LUM_LAMP1Set)
				{
				    fields.Add("EGRESS_LUM_LAMP1");
                    // A column marked by EGRESS_LUM_LAMP1_SetNil is sent as null rather than the
                    // member value, which SetNil leaves untouched.
                    if (m_EGRESS_LUM_LAMP1Nil)
                        fields.Add(null);
                    else
                        fields.Add(EGRESS_LUM_LAMP1);
				}

                if (m_LMP_DEPR1Set)
				{
				    fields.Add("LMP_DEPR1");
                    fields.Add(LMP_DEPR1);
				}

                if (m_NO_LAMP1Set)
				{
				    fields.Add("NO_LAMP1");
                    fields.Add(NO_LAMP1);
				}

                if (m_iNumberOfHeadsSet)
				{
				    fields.Add("iNumberOfHeads");
                    fields.Add(iNumberOfHeads);
				}

                if (m_BALLAST1Set)
				{
				    fields.Add("BALLAST1");
                    fields.Add(BALLAST1);
				}

                if (m_WATTS_LAMP1Set)
				{
				    fields.Add("WATTS_LAMP1");
                    fields.Add(WATTS_LAMP1);
				}

                if (m_LOAD_DES2Set)
				{
				    fields.Add("LOAD_DES2");
                    // Example: after LOAD_DES2_SetNil the list gains "LOAD_DES2" followed by null;
                    // after LOAD_DES2 = "L4" it gains "LOAD_DES2" and "L4", because the setter
                    // turned the Nil flag off.
                    if (m_LOAD_DES2Nil)
                        fields.Add(null);
                    else
                        fields.Add(LOAD_DES2);
				}

                if (m_KVA2Set)
				{
				    fields.Add("KVA2");
                    // Nil is checked only once the Set flag is true, so a column that merely
                    // loaded as nil is not written back.
                    if (m_KVA2Nil)
                        fields.Add(null);
                    else
                        fields.Add(KVA2);
				}

                if (m_sLamp2Set)
				{
				    fields.Add("sLamp2");
                    if (m_sLamp2Nil)
                        fields.Add(null);
                    else
                        fields.Add(sLamp2);
				}

                if (m_LUM_LAMP2Set)
				{
				    fields.Add("LUM_LAMP2");
                    if (m_LUM_LAMP2Nil)
                        fields.Add(null);
                    else
                        fields.Add(LUM_LAMP2);
				}

                if (m_EGRESS_LUM_LAMP2Set)
				{
				    fields.Add("EGRESS_LUM_LAMP2");
                    if (m_EGRESS_LUM_LAMP2Nil)
                        fields.Add(null);
                    else
                        fields.Add(EGRESS_LUM_LAMP2);
				}

                if (m_LMP_DEPR2Set)
				{
				    fields.Add("LMP_DEPR2");
                    if (m_LMP_DEPR2Nil)
                        fields.Add(null);
                    else
                        fields.Add(LMP_DEPR2);
				}

                if (m_NO_LAMP2Set)
				{
				    fields.Add("NO_LAMP2");
                    if (m_NO_LAMP2Nil)
                        fields.Add(null);
                    else
                        fields.Add(NO_LAMP2);
				}

                if (m_BALLAST2Set)
				{
				    fields.Add("BALLAST2");
                    if (m_BALLAST2Nil)
                        fields.Add(null);
                    else
                        fields.Add(BALLAST2);
				}

                if (m_WATTS_LAMP2Set)
				{
				    fields.Add("WATTS_LAMP2");
                    if (m_WATTS_LAMP2Nil)
                        fields.Add(null);
                    else
                        fields.Add(WATTS_LAMP2);
				}

                if (m_LOAD_DES3Set)
				{
				    fields.Add("LOAD_DES3");
                    if (m_LOAD_DES3Nil)
                        fields.Add(null);
                    else
                        fields.Add(LOAD_DES3);
				}

                if (m_KVA3Set)
				{
				    fields.Add("KVA3");
                    if (m_KVA3Nil)
                        fields.Add(null);
                    else
                        fields.Add(KVA3);
				}

                if (m_sLamp3Set)
				{
				    fields.Add("sLamp3");
                    if (m_sLamp3Nil)
                        fields.Add(null);
                    else
                        fields.Add(sLamp3);
				}

                if (m_LUM_LAMP3Set)
				{
				    fields.Add("LUM_LAMP3");
                    if (m_LUM_LAMP3Nil)
                        fields.Add(null);
                    else
                        fields.Add(LUM_LAMP3);
				}

                if (m_EGRESS_LUM_LAMP3Set)
				{
				    fields.Add("EGRESS_LUM_LAMP3");
                    if (m_EGRESS_LUM_LAMP3Nil)
                        fields.Add(null);
                    else
                        fields.Add(EGRESS_LUM_LAMP3);
				}

                if (m_LMP_DEPR3Set)
				{
				    fields.Add("LMP_DEPR3");
                    if (m_LMP_DEPR3Nil)
                        fields.Add(null);
                    else
                        fields.Add(LMP_DEPR3);
				}

                if (m_NO_LAMP3Set)
				{
				    fields.Add("NO_LAMP3");
                    if (m_NO_LAMP3Nil)
                        fields.Add(null);
                    else
                        fields.Add(NO_LAMP3);
				}

                if (m_BALLAST3Set)
				{
				    fields.Add("BALLAST3");
                    if (m_BALLAST3Nil)
                        fields.Add(null);
                    else
                        fields.Add(BALLAST3);
				}

                if (m_WATTS_LAMP3Set)
				{
				    fields.Add("WATTS_LAMP3");
                    if (m_WATTS_LAMP3Nil)
                        fields.Add(null);
                    else
                        fields.Add(WATTS_LAMP3);
				}

                if (m_bExemptSet)
				{
				    fields.Add("bExempt");
                    // bExempt has no Nil flag, so it is always sent as true or false.
                    fields.Add(bExempt);
				}

                if (m_sSchNote1Set)
				{
				    fields.Add("sSchNote1");
                    fields.Add(sSchNote1);
				}

                if (m_sSchNote2Set)
				{
				    fields.Add("sSchNote2");
                    fields.Add(sSchNote2);
				}

                if (m_sSchNote3Set)
				{
				    fields.Add("sSchNote3");
                    fields.Add(sSchNote3);
				}

                if (m_bShowInScheduleSet)
				{
				    fields.Add("bShowInSchedule");
                    fields.Add(bShowInSchedule);
				}

                if (m_dDefaultElevSet)
				{
				    fields.Add("dDefaultElev");
                    // dDefaultElev is written as null only after dDefaultElev_SetNil; the property
                    // setter always leads to a number being sent.
                    if (m_dDefaultElevNil)
                        fields.Add(null);
                    else
                        fields.Add(dDefaultElev);
				}

                if (m_dEnergyWattsSet)
				{
				    fields.Add("dEnergyWatts");
                    if (m_dEnergyWattsNil)
                        fields.Add(null);
                    else
                        fields.Add(dEnergyWatts);
				}

                if (m_sFixtureTypeSet)
				{
				    fields.Add("sFixtureType");
                    // sFixtureType is the last pair; after this block the list holds every marked
                    // column.
                    fields.Add(sFixtureType);
				}

                // The count is always even, since each block adds exactly two entries. Example:
                // assigning sDescription and calling KVA2_SetNil gives four entries: sDescription,
                // its text, KVA2 and null.
                nFields = fields.Count;
                //if there are no fields set then don't do an append
                if (nFields != 0)
                {
                    // The list is copied into an object array because Append and Replace take the
                    // fields as one object.
                    arrayFields = new object[nFields];

                    Int32 i = 0;
                    // Copies in list order, so each name stays immediately before its value.
                    foreach (object fld in fields)
                    {
                        arrayFields[i] = fld;

                        i++;
                    }//end foreach

                    // Both receive the record the database hands back and are unpacked by
                    // TransferData; they stay null if the call is skipped.
                    object newRecord = null, oldRecord = null;
                    // Append and Replace take the array by reference as an object, hence this
                    // alias.
                    object updateFields = arrayFields;
                    if (m_bAddNew)
                    {
                        // If Table fails, no append happens, yet the flags below are still
                        // cleared, so the assignments are discarded while the members keep the
                        // assigned values.
                        if (database.Table("tblLtgS", "ixLtgS"))
                        {
                            // newRecord receives the record as the database returns it, and
                            // loading it makes the members describe the appended row rather than
                            // only the values assigned.
                            database.Append(ref updateFields, false, ref newRecord);
                            TransferData(ref newRecord);
                        }
                    }
                    else if (m_bEdit)
                    {
                        // Seek loads the target row, overwriting the members and clearing the Set
                        // flags and the edit key, but the array was built first, so the caller's
                        // values survive in updateFields. Moving the array build after this seek
                        // would find no Set flags and write nothing. If Seek fails, no replace
                        // happens and the assignments are discarded below.
                        if (Seek(m_ixLtgSToEdit))
                        {
                            // Replaces the row Seek positioned on using the marked columns.
                            database.Replace(ref updateFields, ref oldRecord);
                            // Whatever record Replace hands back in oldRecord is loaded into the
                            // members.
                            TransferData(ref oldRecord);
                        }
                    }
                    
                    // Modes and Set flags are reset only here, after a write was attempted, so the
                    // next write needs a fresh AddNew or Edit and fresh assignments.
                    m_bAddNew = false;
                    m_bEdit = false;
                    clearAllFields();
                }//end if we have at least one field

            }//end if we have a db connection
        }//end update

        /// <summary>
        /// Marks every field as not set and forgets the key to edit. Nil flags are not touched, so
        /// a field stays nil across loads until a non-null value is read or assigned for it.
        /// </summary>
        private void clearAllFields()
        {
            m_ixLtgSSet = false;
            m_ixLtgSGroupSet = false;
            m_ixDwgLtgSet = false;
            m_LF_KEYSet = false;
            m_sDescriptionSet = false;
            m_sShortDescriptionSet = false;
            m_MOUNTGSet = false;
            m_MODEL_1Set = false;
            m_MODEL_2Set = false;
            m_MODEL_3Set = false;
            m_V_P_WSet = false;
            m_ARMSet = false;
            m_IES_FILESet = false;
            m_dIESRotationSet = false;
            m_dScaleFactorSet = false;
            m_dScaleFactor_egressSet = false;
            m_LOAD_DES1Set = false;
            m_KVA1Set = false;
            m_sLamp1Set = false;
            m_LUM_LAMP1Set = false;
            m_EGRESS_LUM_LAMP1Set = false;
            m_LMP_DEPR1Set = false;
            m_NO_LAMP1Set = false;
            m_iNumberOfHeadsSet = false;
            m_BALLAST1Set = false;
            m_WATTS_LAMP1Set = false;
            m_LOAD_DES2Set = false;
            m_KVA2Set = false;
            m_sLamp2Set = false;
            m_LUM_LAMP2Set = false;
            m_EGRESS_LUM_LAMP2Set = false;
            m_LMP_DEPR2Set = false;
            m_NO_LAMP2Set = false;
            m_BALLAST2Set = false;
            m_WATTS_LAMP2Set = false;
            m_LOAD_DES3Set = false;
            m_KVA3Set = false;
            m_sLamp3Set = false;
            m_LUM_LAMP3Set = false;
            m_EGRESS_LUM_LAMP3Set = false;
            m_LMP_DEPR3Set = false;
            m_NO_LAMP3Set = false;
            m_BALLAST3Set = false;
            m_WATTS_LAMP3Set = false;
            m_bExemptSet = false;
            m_sSchNote1Set = false;
            m_sSchNote2Set = false;
            m_sSchNote3Set = false;
            m_bShowInScheduleSet = false;
            m_dDefaultElevSet = false;
            m_dEnergyWattsSet = false;
            m_sFixtureTypeSet = false;
            // Because TransferData also runs this, any load between Edit and Update resets the key
            // to 0; Edit avoids that by storing the key and calling Update at once.
            m_ixLtgSToEdit = 0;
        }//end clearAllFields

        /// <summary>
        /// Unpacks a record given as an object array of alternating column names and values into
        /// the members. Names it does not know and values of an unexpected type are skipped, so
        /// those members keep whatever they held. Seek, First, Next and Update all pass their rows
        /// through it, and it is the only place members take values from the database.
        /// </summary>
        private void TransferData(ref object passedRecord)
        {
            // Anything that is not an object array, including null, is ignored entirely: no member
            // changes and the Set flags are not cleared.
            if (passedRecord is object[])
            {
                object[] passedRecordArray = passedRecord as object[];
                // i always points at a name slot; its value sits at i + 1.
                int i = 0;

                //pull apart the array, field name is first, then field value. Step through the array
                //pick up the column names then use the associated array entry to set the class members
                while (i < passedRecordArray.Length)
                {
                    // A slot that is not a string is not treated as a name, and its whole pair is
                    // skipped.
                    if (passedRecordArray[i] is String)
                    {
                        String colName = passedRecordArray[i] as String;

                        // The array must have even length, since a known column name in the last
                        // slot would read past the end at i + 1.
                        if (colName == "ixLtgS")
                        {
                            // The type test guards the cast; a value of another type, DBNull
                            // included, leaves the member at its previous value. Example: a null
                            // ixLtgSGroup read after a row with group 5 still reads 5.
                            if (passedRecordArray[i + 1] is Int32)
                                m_ixLtgS = (Int32)passedRecordArray[i + 1];
                        }
                        else if (colName == "ixLtgSGroup")
                        {
                            if (passedRecordArray[i + 1] is Int32)
                                m_ixLtgSGroup = (Int32)passedRecordArray[i + 1];
                        }
                        else if (colName == "ixDwgLtg")
                        {
                            if (passedRecordArray[i + 1] is Int32)
                                m_ixDwgLtg = (Int32)passedRecordArray[i + 1];
                        }
                        else if (colName == "LF_KEY")
                        {
                            if (passedRecordArray[i + 1] is String)
                                m_LF_KEY = (String)passedRecordArray[i + 1];
                        }
                        else if (colName == "sDescription")
                        {
                            if (passedRecordArray[i + 1] is String)
                                m_sDescription = (String)passedRecordArray[i + 1];
                        }
                        else if (colName == "sShortDescription")
                        {
                            if (passedRecordArray[i + 1] is String)
                                m_sShortDescription = (String)passedRecordArray[i + 1];
                        }
                        else if (colName == "MOUNTG")
                        {
                            if (passedRecordArray[i + 1] is String)
                                m_MOUNTG = (String)passedRecordArray[i + 1];
                        }
                        else if (colName == "MODEL_1")
                        {
                            if (passedRecordArray[i + 1] is String)
                                m_MODEL_1 = (String)passedRecordArray[i + 1];
                        }
                        else if (colName == "MODEL_2")
                        {
                            if (passedRecordArray[i + 1] is String)
                                m_MODEL_2 = (String)passedRecordArray[i + 1];
                        }
                        else if (colName == "MODEL_3")
                        {
                            if (passedRecordArray[i + 1] is String)
                                m_MODEL_3 = (String)passedRecordArray[i + 1];
                        }
                        else if (colName == "V_P_W")
                        {
                            if (passedRecordArray[i + 1] is String)
                                m_V_P_W = (String)passedRecordArray[i + 1];
                        }
                        else if (colName == "ARM")
                        {
                            // ARM is taken only as a boxed Double; a boxed integer would fail this
                            // test and be skipped.
                            if (passedRecordArray[i + 1] is Double)
                                m_ARM = (Double)passedRecordArray[i + 1];
                        }
                        else if (colName == "IES_FILE")
                        {
                            if (passedRecordArray[i + 1] is String)
                                m_IES_FILE = (String)passedRecordArray[i + 1];
                        }
                        else if (colName == "dIESRotation")
                        {
                            if (passedRecordArray[i + 1] is Double)
                                m_dIESRotation = (Double)passedRecordArray[i + 1];
                        }
                        else if (colName == "dScaleFactor")
                        {
                            if (passedRecordArray[i + 1] is Double)
                                m_dScaleFactor = (Double)passedRecordArray[i + 1];
                        }
                        else if (colName == "dScaleFactor_egress")
                        {
                            if (passedRecordArray[i + 1] is Double)
                                m_dScaleFactor_egress = (Double)passedRecordArray[i + 1];
                        }
                        else if (colName == "LOAD_DES1")
                        {
                            if (passedRecordArray[i + 1] is String)
                                m_LOAD_DES1 = (String)passedRecordArray[i + 1];
                        }
                        else if (colName == "KVA1")
                        {
                            if (passedRecordArray[i + 1] is Double)
                                m_KVA1 = (Double)passedRecordArray[i + 1];
                        }
                        else if (colName == "sLamp1")
                        {
                            if (passedRecordArray[i + 1] is String)
                                m_sLamp1 = (String)passedRecordArray[i + 1];
                        }
                        else if (colName == "LUM_LAMP1")
                        {
                            if (passedRecordArray[i + 1] is Double)
                                m_LUM_LAMP1 = (Double)passedRecordArray[i + 1];
                        }
                        else if (colName == "EGRESS_LUM_LAMP1")
                        {
                            // DBNull.Value is a single shared instance, so reference equality
                            // finds the database null.
                            if (passedRecordArray[i + 1] == DBNull.Value)
                            {
                                // A null marks the column nil and resets the member, so the getter
                                // and the member both give 0.
                                m_EGRESS_LUM_LAMP1Nil = true;
                                m_EGRESS_LUM_LAMP1 = 0;
                            }
                            else if (passedRecordArray[i + 1] is Int32)
                            {
                                // A real value clears the Nil flag, undoing an earlier null load
                                // or SetNil.
                                m_EGRESS_LUM_LAMP1Nil = false;
                                m_EGRESS_LUM_LAMP1 = (Int32)passedRecordArray[i + 1];
                            }
                        }
                        else if (colName == "LMP_DEPR1")
                        {
                            if (passedRecordArray[i + 1] is Double)
                                m_LMP_DEPR1 = (Double)passedRecordArray[i + 1];
                        }
                        else if (colName == "NO_LAMP1")
                        {
                            if (passedRecordArray[i + 1] is Double)
                                m_NO_LAMP1 = (Double)passedRecordArray[i + 1];
                        }
                        else if (colName == "iNumberOfHeads")
                        {
                            if (passedRecordArray[i + 1] is Int32)
                                m_iNumberOfHeads = (Int32)passedRecordArray[i + 1];
                        }
                        else if (colName == "BALLAST1")
                        {
                            if (passedRecordArray[i + 1] is String)
                                m_BALLAST1 = (String)passedRecordArray[i + 1];
                        }
                        else if (colName == "WATTS_LAMP1")
                        {
                            if (passedRecordArray[i + 1] is Double)
                                m_WATTS_LAMP1 = (Double)passedRecordArray[i + 1];
                        }
                        else if (colName == "LOAD_DES2")
                        {
                            // String nullable columns reset to empty on null and the getter
                            // returns empty as well, so LOAD_DES2_IsNil is the only way to tell a
                            // null from an empty string.
                            if (passedRecordArray[i + 1] == DBNull.Value)
                            {
                                m_LOAD_DES2Nil = true;
                                m_LOAD_DES2 = "";
                            }
                            else if (passedRecordArray[i + 1] is String)
                            {
                                m_LOAD_DES2Nil = false;
                                m_LOAD_DES2 = (String)passedRecordArray[i + 1];
                            }
                        }
                        else if (colName == "KVA2")
                        {
                            // Same null handling for doubles: KVA2 becomes 0.0 and is marked nil.
                            if (passedRecordArray[i + 1] == DBNull.Value)
                            {
                                m_KVA2Nil = true;
                                m_KVA2 = 0.0;
                            }
                            else if (passedRecordArray[i + 1] is Double)
                            {
                                m_KVA2Nil = false;
                                m_KVA2 = (Double)passedRecordArray[i + 1];
                            }
                        }
                        else if (colName == "sLamp2")
                        {
                            if (passedRecordArray[i + 1] == DBNull.Value)
                            {
                                m_sLamp2Nil = true;
                                m_sLamp2 = "";
                            }
                            else if (passedRecordArray[i + 1] is String)
                            {
                                m_sLamp2Nil = false;
                                m_sLamp2 = (String)passedRecordArray[i + 1];
                            }
                        }
                        else if (colName == "LUM_LAMP2")
                        {
                            if (passedRecordArray[i + 1] == DBNull.Value)
                            {
                                m_LUM_LAMP2Nil = true;
                                m_LUM_LAMP2 = 0.0;
                            }
                            else if (passedRecordArray[i + 1] is Double)
                            {
                                m_LUM_LAMP2Nil = false;
                                m_LUM_LAMP2 = (Double)passedRecordArray[i + 1];
                            }
                        }
                        else if (colName == "EGRESS_LUM_LAMP2")
                        {
                            if (passedRecordArray[i + 1] == DBNull.Value)
                            {
                                m_EGRESS_LUM_LAMP2Nil = true;
                                m_EGRESS_LUM_LAMP2 = 0;
                            }
                            else if (passedRecordArray[i + 1] is Int32)
                            {
                                m_EGRESS_LUM_LAMP2Nil = false;
                                m_EGRESS_LUM_LAMP2 = (Int32)passedRecordArray[i + 1];
                            }
                        }
                        else if (colName == "LMP_DEPR2")
                        {
                            if (passedRecordArray[i + 1] == DBNull.Value)
                            {
                                m_LMP_DEPR2Nil = true;
                                m_LMP_DEPR2 = 0.0;
                            }
                            else if (passedRecordArray[i + 1] is Double)
                            {
                                m_LMP_DEPR2Nil = false;
                                m_LMP_DEPR2 = (Double)passedRecordArray[i + 1];
                            }
                        }
                        else if (colName == "NO_LAMP2")
                        {
                            if (passedRecordArray[i + 1] == DBNull.Value)
                            {
                                m_NO_LAMP2Nil = true;
                                m_NO_LAMP2 = 0.0;
                            }
                            else if (passedRecordArray[i + 1] is Double)
                            {
                                m_NO_LAMP2Nil = false;
                                m_NO_LAMP2 = (Double)passedRecordArray[i + 1];
                            }
                        }
                        else if (colName == "BALLAST2")
                        {
                            if (passedRecordArray[i + 1] == DBNull.Value)
                            {
                                m_BALLAST2Nil = true;
                                m_BALLAST2 = "";
                            }
                            else if (passedRecordArray[i + 1] is String)
                            {
                                m_BALLAST2Nil = false;
                                m_BALLAST2 = (String)passedRecordArray[i + 1];
                            }
                        }
                        else if (colName == "WATTS_LAMP2")
                        {
                            if (passedRecordArray[i + 1] == DBNull.Value)
                            {
                                m_WATTS_LAMP2Nil = true;
                                m_WATTS_LAMP2 = 0.0;
                            }
                            else if (passedRecordArray[i + 1] is Double)
                            {
                                m_WATTS_LAMP2Nil = false;
                                m_WATTS_LAMP2 = (Double)passedRecordArray[i + 1];
                            }
                        }
                        else if (colName == "LOAD_DES3")
                        {
                            if (passedRecordArray[i + 1] == DBNull.Value)
                            {
                                m_LOAD_DES3Nil = true;
                                m_LOAD_DES3 = "";
                            }
                            else if (passedRecordArray[i + 1] is String)
                            {
                                m_LOAD_DES3Nil = false;
                                m_LOAD_DES3 = (String)passedRecordArray[i + 1];
                            }
                        }
                        else if (colName == "KVA3")
                        {
                            if (passedRecordArray[i + 1] == DBNull.Value)
                            {
                                m_KVA3Nil = true;
                                m_KVA3 = 0.0;
                            }
                            else if (passedRecordArray[i + 1] is Double)
                            {
                                m_KVA3Nil = false;
                                m_KVA3 = (Double)passedRecordArray[i + 1];
                            }
                        }
                        else if (colName == "sLamp3")
                        {
                            if (passedRecordArray[i + 1] == DBNull.Value)
                            {
                                m_sLamp3Nil = true;
                                m_sLamp3 = "";
                            }
                            else if (passedRecordArray[i + 1] is String)
                            {
                                m_sLamp3Nil = false;
                                m_sLamp3 = (String)passedRecordArray[i + 1];
                            }
                        }
                        else if (colName == "LUM_LAMP3")
                        {
                            if (passedRecordArray[i + 1] == DBNull.Value)
                            {
                                m_LUM_LAMP3Nil = true;
                                m_LUM_LAMP3 = 0.0;
                            }
                            else if (passedRecordArray[i + 1] is Double)
                            {
                                m_LUM_LAMP3Nil = false;
                                m_LUM_LAMP3 = (Double)passedRecordArray[i + 1];
                            }
                        }
                        else if (colName == "EGRESS_LUM_LAMP3")
                        {
                            if (passedRecordArray[i + 1] == DBNull.Value)
                            {
                                m_EGRESS_LUM_LAMP3Nil = true;
                                m_EGRESS_LUM_LAMP3 = 0;
                            }
                            else if (passedRecordArray[i + 1] is Int32)
                            {
                                m_EGRESS_LUM_LAMP3Nil = false;
                                m_EGRESS_LUM_LAMP3 = (Int32)passedRecordArray[i + 1];
                            }
                        }
                        else if (colName == "LMP_DEPR3")
                        {
                            if (passedRecordArray[i + 1] == DBNull.Value)
                            {
                                m_LMP_DEPR3Nil = true;
                                m_LMP_DEPR3 = 0.0;
                            }
                            else if (passedRecordArray[i + 1] is Double)
                            {
                                m_LMP_DEPR3Nil = false;
                                m_LMP_DEPR3 = (Double)passedRecordArray[i + 1];
                            }
                        }
                        else if (colName == "NO_LAMP3")
                        {
                            if (passedRecordArray[i + 1] == DBNull.Value)
                            {
                                m_NO_LAMP3Nil = true;
                                m_NO_LAMP3 = 0.0;
                            }
                            else if (passedRecordArray[i + 1] is Double)
                            {
                                m_NO_LAMP3Nil = false;
                                m_NO_LAMP3 = (Double)passedRecordArray[i + 1];
                            }
                        }
                        else if (colName == "BALLAST3")
                        {
                            if (passedRecordArray[i + 1] == DBNull.Value)
                            {
                                m_BALLAST3Nil = true;
                                m_BALLAST3 = "";
                            }
                            else if (passedRecordArray[i + 1] is String)
                            {
                                m_BALLAST3Nil = false;
                                m_BALLAST3 = (String)passedRecordArray[i + 1];
                            }
                        }
                        else if (colName == "WATTS_LAMP3")
                        {
                            if (passedRecordArray[i + 1] == DBNull.Value)
                            {
                                m_WATTS_LAMP3Nil = true;
                                m_WATTS_LAMP3 = 0.0;
                            }
                            else if (passedRecordArray[i + 1] is Double)
                            {
                                m_WATTS_LAMP3Nil = false;
                                m_WATTS_LAMP3 = (Double)passedRecordArray[i + 1];
                            }
                        }
                        else if (colName == "bExempt")
                        {
                            // Booleans are taken only as Boolean, so a null leaves bExempt
                            // unchanged.
                            if (passedRecordArray[i + 1] is Boolean)
                                m_bExempt = (Boolean)passedRecordArray[i + 1];
                        }
                        else if (colName == "sSchNote1")
                        {
                            if (passedRecordArray[i + 1] is String)
                                m_sSchNote1 = (String)passedRecordArray[i + 1];
                        }
                        else if (colName == "sSchNote2")
                        {
                            if (passedRecordArray[i + 1] is String)
                                m_sSchNote2 = (String)passedRecordArray[i + 1];
                        }
                        else if (colName == "sSchNote3")
                        {
                            if (passedRecordArray[i + 1] is String)
                                m_sSchNote3 = (String)passedRecordArray[i + 1];
                        }
                        else if (colName == "bShowInSchedule")
                        {
                            if (passedRecordArray[i + 1] is Boolean)
                                m_bShowInSchedule = (Boolean)passedRecordArray[i + 1];
                        }
                        else if (colName == "dDefaultElev")
                        {
                            // dDefaultElev and dEnergyWatts are the two nullable columns outside
                            // the lamp 1, 2 and 3 groups.
                            if (passedRecordArray[i + 1] == DBNull.Value)
                            {
                                m_dDefaultElevNil = true;
                                m_dDefaultElev = 0.0;
                            }
                            else if (passedRecordArray[i + 1] is Double)
                            {
                                m_dDefaultElevNil = false;
                                m_dDefaultElev = (Double)passedRecordArray[i + 1];
                            }
                        }
                        else if (colName == "dEnergyWatts")
                        {
                            if (passedRecordArray[i + 1] == DBNull.Value)
                            {
                                m_dEnergyWattsNil = true;
                                m_dEnergyWatts = 0.0;
                            }
                            else if (passedRecordArray[i + 1] is Double)
                            {
                                m_dEnergyWattsNil = false;
                                m_dEnergyWatts = (Double)passedRecordArray[i + 1];
                            }
                        }
                        else if (colName == "sFixtureType")
                        {
                            // sFixtureType is the last name recognised; any other name falls
                            // through every branch.
                            if (passedRecordArray[i + 1] is String)
                                m_sFixtureType = (String)passedRecordArray[i + 1];
                        }
                    }
                    // Advances by a whole pair on every pass, whether or not the name matched.
                    i += 2;
                }
                // Values just loaded are not pending edits, so every Set flag is cleared; without
                // this, a later AddNew or Edit would also write columns assigned before the load.
                clearAllFields();

            }//end if we have an array to unpack
        }//end TransferData
        /// <summary>
        /// Index/Key value for table
        /// </summary>
        public Int32 ixLtgS
        {
            get { return m_ixLtgS; }
            // Besides storing the key, assigning marks ixLtgS for writing and changes which row
            // Edit and Delete seek.
            set { m_ixLtgS = value; m_ixLtgSSet = true; }
        }

        /// <summary>
        /// Index value for light group
        /// </summary>
        public Int32 ixLtgSGroup
        {
            get { return m_ixLtgSGroup; }
            set { m_ixLtgSGroup = value; m_ixLtgSGroupSet = true; }
        }

        /// <summary>
        /// Index for table tblDwgLtg, drawing in which this light resides
        /// </summary>
        public Int32 ixDwgLtg
        {
            get { return m_ixDwgLtg; }
            set { m_ixDwgLtg = value; m_ixDwgLtgSet = true; }
        }

        /// <summary>
        /// Original light fixture key
        /// </summary>
        public String LF_KEY
        {
            get { return m_LF_KEY; }
            // Setters store the value as given, null included; an assigned null is returned by the
            // getter and sent as null by Update.
            set { m_LF_KEY = value; m_LF_KEYSet = true; }
        }

        /// <summary>
        /// Light fixture description
        /// </summary>
        public String sDescription
        {
            get { return m_sDescription; }
            set { m_sDescription = value; m_sDescriptionSet = true; }
        }

        /// <summary>
        /// Description shortened to 50 chars
        /// </summary>
        public String sShortDescription
        {
            // The string is stored as given; no length is applied here.
            get { return m_sShortDescription; }
            set { m_sShortDescription = value; m_sShortDescriptionSet = true; }
        }

        /// <summary>
        /// Description of mounting
        /// </summary>
        public String MOUNTG
        {
            get { return m_MOUNTG; }
            set { m_MOUNTG = value; m_MOUNTGSet = true; }
        }

        /// <summary>
        /// Description of model (circuited?)
        /// </summary>
        public String MODEL_1
        {
            get { return m_MODEL_1; }
            set { m_MODEL_1 = value; m_MODEL_1Set = true; }
        }

        /// <summary>
        /// Description of model (dual circuited?)
        /// </summary>
        public String MODEL_2
        {
            get { return m_MODEL_2; }
            set { m_MODEL_2 = value; m_MODEL_2Set = true; }
        }

        /// <summary>
        /// Description of model (triple circuited?)
        /// </summary>
        public String MODEL_3
        {
            get { return m_MODEL_3; }
            set { m_MODEL_3 = value; m_MODEL_3Set = true; }
        }

        /// <summary>
        /// Description of voltage, phase, wires
        /// </summary>
        public String V_P_W
        {
            get { return m_V_P_W; }
            set { m_V_P_W = value; m_V_P_WSet = true; }
        }

        /// <summary>
        /// Height of pole in feet
        /// </summary>
        public Double ARM
        {
            get { return m_ARM; }
            set { m_ARM = value; m_ARMSet = true; }
        }

        /// <summary>
        /// BLOCK NAME(1,2,3)
        /// </summary>
        public String IES_FILE
        {
            get { return m_IES_FILE; }
            set { m_IES_FILE = value; m_IES_FILESet = true; }
        }

        /// <summary>
        /// Block rotation in radians
        /// </summary>
        public Double dIESRotation
        {
            get { return m_dIESRotation; }
            set { m_dIESRotation = value; m_dIESRotationSet = true; }
        }

        /// <summary>
        /// Block scale
        /// </summary>
        public Double dScaleFactor
        {
            get { return m_dScaleFactor; }
            set { m_dScaleFactor = value; m_dScaleFactorSet = true; }
        }

        /// <summary>
        /// Block scale
        /// </summary>
        public Double dScaleFactor_egress
        {
            get { return m_dScaleFactor_egress; }
            set { m_dScaleFactor_egress = value; m_dScaleFactor_egressSet = true; }
        }

        /// <summary>
        /// Load number in load summary
        /// </summary>
        public String LOAD_DES1
        {
            get { return m_LOAD_DES1; }
            set { m_LOAD_DES1 = value; m_LOAD_DES1Set = true; }
        }

        /// <summary>
        /// Number of KVA for this load
        /// </summary>
        public Double KVA1
        {
            get { return m_KVA1; }
            set { m_KVA1 = value; m_KVA1Set = true; }
        }

        /// <summary>
        /// type of lamp (short hand)
        /// </summary>
        public String sLamp1
        {
            get { return m_sLamp1; }
            set { m_sLamp1 = value; m_sLamp1Set = true; }
        }

        /// <summary>
        /// Intitial lumens form spm column LUM_INITIA at zero hrs burnt
        /// </summary>
        public Double LUM_LAMP1
        {
            get { return m_LUM_LAMP1; }
            set { m_LUM_LAMP1 = value; m_LUM_LAMP1Set = true; }
        }

        /// <summary>
        /// Reads 0 while nil, whatever the member holds.
        /// </summary>
        public Int32 EGRESS_LUM_LAMP1
        {
            get { return (m_EGRESS_LUM_LAMP1Nil == false ? m_EGRESS_LUM_LAMP1 : 0); }
            // Assigning marks the field for the next write and clears the Nil flag, so a value
            // given after EGRESS_LUM_LAMP1_SetNil is written as that value.
            set { m_EGRESS_LUM_LAMP1 = value; m_EGRESS_LUM_LAMP1Set = true; m_EGRESS_LUM_LAMP1Nil = false; }
        }


        /// <summary>
        /// Lamp depreciation factor
        /// </summary>
        public Double LMP_DEPR1
        {
            get { return m_LMP_DEPR1; }
            set { m_LMP_DEPR1 = value; m_LMP_DEPR1Set = true; }
        }

        /// <summary>
        /// Number of lamps for this circuit
        /// </summary>
        public Double NO_LAMP1
        {
            get { return m_NO_LAMP1; }
            set { m_NO_LAMP1 = value; m_NO_LAMP1Set = true; }
        }

        /// <summary>
        /// iNumberOfHeads has no Nil flag: a null from the database leaves the previous count, and
        /// Update always sends a number.
        /// </summary>
        public Int32 iNumberOfHeads
        {
            get { return m_iNumberOfHeads; }
            set { m_iNumberOfHeads = value; m_iNumberOfHeadsSet = true; }
        }

        /// <summary>
        /// Number key of ballast listed in SPM
        /// </summary>
        public String BALLAST1
        {
            get { return m_BALLAST1; }
            set { m_BALLAST1 = value; m_BALLAST1Set = true; }
        }

        /// <summary>
        /// Amount of wattage that lamp uses form SPM given in spm column WATTS
        /// </summary>
        public Double WATTS_LAMP1
        {
            get { return m_WATTS_LAMP1; }
            set { m_WATTS_LAMP1 = value; m_WATTS_LAMP1Set = true; }
        }

        /// <summary>
        /// Load number in load summary
        /// </summary>
        public String LOAD_DES2
        {
            // While nil the getter returns empty even if the member still holds a string from
            // before LOAD_DES2_SetNil.
            get { return (m_LOAD_DES2Nil == false ? m_LOAD_DES2 : ""); }
            set { m_LOAD_DES2 = value; m_LOAD_DES2Set = true; m_LOAD_DES2Nil = false; }
        }

        /// <summary>
        /// Number of KVA for this load
        /// </summary>
        public Double KVA2
        {
            // Example: KVA2 = 3.5 then KVA2_SetNil() leaves the member at 3.5, but the getter
            // returns 0.0 and Update writes null.
            get { return (m_KVA2Nil == false ? m_KVA2 : 0.0); }
            set { m_KVA2 = value; m_KVA2Set = true; m_KVA2Nil = false; }
        }

        /// <summary>
        /// Type of lamp  - short hand
        /// </summary>
        public String sLamp2
        {
            get { return (m_sLamp2Nil == false ? m_sLamp2 : ""); }
            set { m_sLamp2 = value; m_sLamp2Set = true; m_sLamp2Nil = false; }
        }

        /// <summary>
        /// Intitial lumens form spm column LUM_INITIA at zero hrs burnt
        /// </summary>
        public Double LUM_LAMP2
        {
            get { return (m_LUM_LAMP2Nil == false ? m_LUM_LAMP2 : 0.0); }
            set { m_LUM_LAMP2 = value; m_LUM_LAMP2Set = true; m_LUM_LAMP2Nil = false; }
        }

        public Int32 EGRESS_LUM_LAMP2
        {
            // Same masking as the other egress columns: 0 while nil, the stored count otherwise.
            get { return (m_EGRESS_LUM_LAMP2Nil == false ? m_EGRESS_LUM_LAMP2 : 0); }
            set { m_EGRESS_LUM_LAMP2 = value; m_EGRESS_LUM_LAMP2Set = true; m_EGRESS_LUM_LAMP2Nil = false; }
        }

        /// <summary>
        /// Lamp depreciation factor
        /// </summary>
        public Double LMP_DEPR2
        {
            get { return (m_LMP_DEPR2Nil == false ? m_LMP_DEPR2 : 0.0); }
            set { m_LMP_DEPR2 = value; m_LMP_DEPR2Set = true; m_LMP_DEPR2Nil = false; }
        }

        /// <summary>
        /// Number of lamps for this circuit
        /// </summary>
        public Double NO_LAMP2
        {
            get { return (m_NO_LAMP2Nil == false ? m_NO_LAMP2 : 0.0); }
            set { m_NO_LAMP2 = value; m_NO_LAMP2Set = true; m_NO_LAMP2Nil = false; }
        }

        /// <summary>
        /// Number key of ballast listed in SPM
        /// </summary>
        public String BALLAST2
        {
            get { return (m_BALLAST2Nil == false ? m_BALLAST2 : ""); }
            set { m_BALLAST2 = value; m_BALLAST2Set = true; m_BALLAST2Nil = false; }
        }

        /// <summary>
        /// Amount of wattage that lamp uses form SPM given in spm column WATTS
        /// </summary>
        public Double WATTS_LAMP2
        {
            get { return (m_WATTS_LAMP2Nil == false ? m_WATTS_LAMP2 : 0.0); }
            set { m_WATTS_LAMP2 = value; m_WATTS_LAMP2Set = true; m_WATTS_LAMP2Nil = false; }
        }

        /// <summary>
        /// Load number in load summary
        /// </summary>
        public String LOAD_DES3
        {
            get { return (m_LOAD_DES3Nil == false ? m_LOAD_DES3 : ""); }
            // Assigning clears the nil mark, so the value is written as given even if the row
            // loaded LOAD_DES3 as null.
            set { m_LOAD_DES3 = value; m_LOAD_DES3Set = true; m_LOAD_DES3Nil = false; }
        }

        /// <summary>
        /// Number of KVA for this load
        /// </summary>
        public Double KVA3
        {
            get { return (m_KVA3Nil == false ? m_KVA3 : 0.0); }
            set { m_KVA3 = value; m_KVA3Set = true; m_KVA3Nil = false;}
        }

        /// <summary>
        /// Type of lamp  - short hand
        /// </summary>
        public String sLamp3
        {
            get { return (m_sLamp3Nil == false ? m_sLamp3 : ""); }
            set { m_sLamp3 = value; m_sLamp3Set = true; m_sLamp3Nil = false; }
        }

        /// <summary>
        /// Intitial lumens form spm column LUM_INITIA at zero hrs burnt
        /// </summary>
        public Double LUM_LAMP3
        {
            get { return (m_LUM_LAMP3Nil == false ? m_LUM_LAMP3 : 0.0); }
            set { m_LUM_LAMP3 = value; m_LUM_LAMP3Set = true; m_LUM_LAMP3Nil = false; }
        }

        public Int32 EGRESS_LUM_LAMP3
        {
            get { return (m_EGRESS_LUM_LAMP3Nil == false ? m_EGRESS_LUM_LAMP3 : 0); }
            set { m_EGRESS_LUM_LAMP3 = value; m_EGRESS_LUM_LAMP3Set = true; m_EGRESS_LUM_LAMP3Nil = false; }
        }

        /// <summary>
        /// Lamp depreciation factor
        /// </summary>
        public Double LMP_DEPR3
        {
            get { return (m_LMP_DEPR3Nil == false ? m_LMP_DEPR3 : 0.0); }
            set { m_LMP_DEPR3 = value; m_LMP_DEPR3Set = true; m_LMP_DEPR3Nil = false; }
        }

        /// <summary>
        /// Number of lamps for this circuit
        /// </summary>
        public Double NO_LAMP3
        {
            get { return (m_NO_LAMP3Nil == false ? m_NO_LAMP3 : 0.0); }
            set { m_NO_LAMP3 = value; m_NO_LAMP3Set = true; m_NO_LAMP3Nil = false; }
        }

        /// <summary>
        /// Number key of ballast listed in SPM
        /// </summary>
        public String BALLAST3
        {
            get { return (m_BALLAST3Nil == false ? m_BALLAST3 : ""); }
            set { m_BALLAST3 = value; m_BALLAST3Set = true; m_BALLAST3Nil = false; }
        }

        /// <summary>
        /// Amount of wattage that lamp uses form SPM given in spm column WATTS
        /// </summary>
        public Double WATTS_LAMP3
        {
            get { return (m_WATTS_LAMP3Nil == false ? m_WATTS_LAMP3 : 0.0); }
            set { m_WATTS_LAMP3 = value; m_WATTS_LAMP3Set = true; m_WATTS_LAMP3Nil = false; }
        }

        /// <summary>
        /// Exempt from ECA calcs?
        /// </summary>
        public Boolean bExempt
        {
            get { return m_bExempt; }
            set { m_bExempt = value; m_bExemptSet = true; }
        }

        /// <summary>
        /// schedule note 1
        /// </summary>
        public String sSchNote1
        {
            get { return m_sSchNote1; }
            set { m_sSchNote1 = value; m_sSchNote1Set = true; }
        }

        /// <summary>
        /// schedule note 2
        /// </summary>
        public String sSchNote2
        {
            get { return m_sSchNote2; }
            set { m_sSchNote2 = value; m_sSchNote2Set = true; }
        }

        /// <summary>
        /// schedule note 3
        /// </summary>
        public String sSchNote3
        {
            get { return m_sSchNote3; }
            set { m_sSchNote3 = value; m_sSchNote3Set = true; }
        }

        /// <summary>
        /// Show in schedule?
        /// </summary>
        public Boolean bShowInSchedule
        {
            get { return m_bShowInSchedule; }
            set { m_bShowInSchedule = value; m_bShowInScheduleSet = true; }
        }

        /// <summary>
        /// default AFG for this fixture
        /// </summary>
        public Double dDefaultElev
        {
            // The getter masks the member with 0.0 while nil, so a zero elevation and a missing
            // one read the same; dDefaultElev_IsNil separates them.
            get { return (m_dDefaultElevNil == false ? m_dDefaultElev : 0.0); }
            set { m_dDefaultElev = value; m_dDefaultElevSet = true; m_dDefaultElevNil = false; }
        }

        /// <summary>
        /// assumed wattage of lamp, without wattage of ballast
        /// </summary>
        public Double dEnergyWatts
        {
            get { return (m_dEnergyWattsNil == false ? m_dEnergyWatts : 0.0); }
            set { m_dEnergyWatts = value; m_dEnergyWattsSet = true; m_dEnergyWattsNil = false; }
        }

        /// <summary>
        /// Lamp type. T8 or CFL
        /// </summary>
        public String sFixtureType
        {
            get { return m_sFixtureType; }
            set { m_sFixtureType = value; m_sFixtureTypeSet = true; }
        }

        /// <summary>
        /// Mark value as nil (invalid)
        /// </summary>
        public void EGRESS_LUM_LAMP1_SetNil()
        {
            // Marks the column for the next write and as nil; the member value is left as is,
            // since the getter and Update both ignore it while nil.
            m_EGRESS_LUM_LAMP1Set = true;
            m_EGRESS_LUM_LAMP1Nil = true;
        }
        /// <summary>
        /// Mark value as nil (invalid)
        /// </summary>
        public void LOAD_DES2_SetNil()
        {
            // Calling this after assigning LOAD_DES2 wins, because the Nil flag stays true until
            // another assignment or a non-null load.
            m_LOAD_DES2Set = true;
            m_LOAD_DES2Nil = true;
        }
        /// <summary>
        /// Mark value as nil (invalid)
        /// </summary>
        public void KVA2_SetNil()
        {
            m_KVA2Set = true;
            m_KVA2Nil = true;
        }
        /// <summary>
        /// Mark value as nil (invalid)
        /// </summary>
        public void sLamp2_SetNil()
        {
            m_sLamp2Set = true;
            m_sLamp2Nil = true;
        }
        /// <summary>
        /// Mark value as nil (invalid)
        /// </summary>
        public void LUM_LAMP2_SetNil()
        {
            m_LUM_LAMP2Set = true;
            m_LUM_LAMP2Nil = true;
        }
        /// <summary>
        /// Mark value as nil (invalid)
        /// </summary>
        public void EGRESS_LUM_LAMP2_SetNil()
        {
            m_EGRESS_LUM_LAMP2Set = true;
            m_EGRESS_LUM_LAMP2Nil = true;
        }
        /// <summary>
        /// Mark value as nil (invalid)
        /// </summary>
        public void LMP_DEPR2_SetNil()
        {
            m_LMP_DEPR2Set = true;
            m_LMP_DEPR2Nil = true;
        }
        /// <summary>
        /// Mark value as nil (invalid)
        /// </summary>
        public void NO_LAMP2_SetNil()
        {
            m_NO_LAMP2Set = true;
            m_NO_LAMP2Nil = true;
        }
        /// <summary>
        /// Mark value as nil (invalid)
        /// </summary>
        public void BALLAST2_SetNil()
        {
            m_BALLAST2Set = true;
            m_BALLAST2Nil = true;
        }
        /// <summary>
        /// Mark value as nil (invalid)
        /// </summary>
        public void WATTS_LAMP2_SetNil()
        {
            m_WATTS_LAMP2Set = true;
            m_WATTS_LAMP2Nil = true;
        }
        /// <summary>
        /// Mark value as nil (invalid)
        /// </summary>
        public void LOAD_DES3_SetNil()
        {
            m_LOAD_DES3Set = true;
            m_LOAD_DES3Nil = true;
        }
        /// <summary>
        /// Mark value as nil (invalid)
        /// </summary>
        public void KVA3_SetNil()
        {
            m_KVA3Set = true;
            m_KVA3Nil = true;
        }
        /// <summary>
        /// Mark value as nil (invalid)
        /// </summary>
        public void sLamp3_SetNil()
        {
            m_sLamp3Set = true;
            m_sLamp3Nil = true;
        }
        /// <summary>
        /// Mark value as nil (invalid)
        /// </summary>
        public void LUM_LAMP3_SetNil()
        {
            m_LUM_LAMP3Set = true;
            m_LUM_LAMP3Nil = true;
        }
        /// <summary>
        /// Mark value as nil (invalid)
        /// </summary>
        public void EGRESS_LUM_LAMP3_SetNil()
        {
            m_EGRESS_LUM_LAMP3Set = true;
            m_EGRESS_LUM_LAMP3Nil = true;
        }
        /// <summary>
        /// Mark value as nil (invalid)
        /// </summary>
        public void LMP_DEPR3_SetNil()
        {
            m_LMP_DEPR3Set = true;
            m_LMP_DEPR3Nil = true;
        }
        /// <summary>
        /// Mark value as nil (invalid)
        /// </summary>
        public void NO_LAMP3_SetNil()
        {
            m_NO_LAMP3Set = true;
            m_NO_LAMP3Nil = true;
        }
        /// <summary>
        /// Mark value as nil (invalid)
        /// </summary>
        public void BALLAST3_SetNil()
        {
            m_BALLAST3Set = true;
            m_BALLAST3Nil = true;
        }
        /// <summary>
        /// Mark value as nil (invalid)
        /// </summary>
        public void WATTS_LAMP3_SetNil()
        {
            m_WATTS_LAMP3Set = true;
            m_WATTS_LAMP3Nil = true;
        }
        /// <summary>
        /// Mark value as nil (invalid)
        /// </summary>
        public void dDefaultElev_SetNil()
        {
            // The only way to send a null dDefaultElev; assigning the property always sends a
            // number.
            m_dDefaultElevSet = true;
            m_dDefaultElevNil = true;
        }
        /// <summary>
        /// Mark value as nil (invalid)
        /// </summary>
        public void dEnergyWatts_SetNil()
        {
            m_dEnergyWattsSet = true;
            m_dEnergyWattsNil = true;
        }

        /// <summary>
        /// Is this value nil?
        /// </summary>
        /// <returns>True if value is nil</returns>
        public Boolean EGRESS_LUM_LAMP1_IsNil()
        {
            // The result is the Nil flag: true means no value is present.
            return m_EGRESS_LUM_LAMP1Nil;
        }
        /// <summary>
        /// Is this value nil?
        /// </summary>
        /// <returns>True if value is nil</returns>
        public Boolean LOAD_DES2_IsNil()
        {
            // True when LOAD_DES2 is nil, false when it holds a real value.
            return m_LOAD_DES2Nil;
        }
        /// <summary>
        /// Is this value nil?
        /// </summary>
        /// <returns>True if value is nil</returns>
        public Boolean KVA2_IsNil()
        {
            // Reports only the Nil flag, not whether the column is pending; a column loaded as
            // null and never touched is nil but will not be written.
            return m_KVA2Nil;
        }
        /// <summary>
        /// Is this value nil?
        /// </summary>
        /// <returns>True if value is nil</returns>
        public Boolean sLamp2_IsNil()
        {
            return m_sLamp2Nil;
        }
        /// <summary>
        /// Is this value nil?
        /// </summary>
        /// <returns>True if value is nil</returns>
        public Boolean LUM_LAMP2_IsNil()
        {
            return m_LUM_LAMP2Nil;
        }
        /// <summary>
        /// Is this value nil?
        /// </summary>
        /// <returns>True if value is nil</returns>
        public Boolean EGRESS_LUM_LAMP2_IsNil()
        {
            return m_EGRESS_LUM_LAMP2Nil;
        }
        /// <summary>
        /// Is this value nil?
        /// </summary>
        /// <returns>True if value is nil</returns>
        public Boolean LMP_DEPR2_IsNil()
        {
            return m_LMP_DEPR2Nil;
        }
        /// <summary>
        /// Is this value nil?
        /// </summary>
        /// <returns>True if value is nil</returns>
        public Boolean NO_LAMP2_IsNil()
        {
            return m_NO_LAMP2Nil;
        }
        /// <summary>
        /// Is this value nil?
        /// </summary>
        /// <returns>True if value is nil</returns>
        public Boolean BALLAST2_IsNil()
        {
            return m_BALLAST2Nil;
        }
        /// <summary>
        /// Is this value nil?
        /// </summary>
        /// <returns>True if value is nil</returns>
        public Boolean WATTS_LAMP2_IsNil()
        {
            return m_WATTS_LAMP2Nil;
        }
        /// <summary>
        /// Is this value nil?
        /// </summary>
        /// <returns>True if value is nil</returns>
        public Boolean LOAD_DES3_IsNil()
        {
            return m_LOAD_DES3Nil;
        }
        /// <summary>
        /// Is this value nil?
        /// </summary>
        /// <returns>True if value is nil</returns>
        public Boolean KVA3_IsNil()
        {
            // KVA3 reads 0.0 both when nil and when stored as zero; this flag is what tells them
            // apart.
            return m_KVA3Nil;
        }
        /// <summary>
        /// Is this value nil?
        /// </summary>
        /// <returns>True if value is nil</returns>
        public Boolean sLamp3_IsNil()
        {
            return m_sLamp3Nil;
        }
        /// <summary>
        /// Is this value nil?
        /// </summary>
        /// <returns>True if value is nil</returns>
        public Boolean LUM_LAMP3_IsNil()
        {
            return m_LUM_LAMP3Nil;
        }
        /// <summary>
        /// Is this value nil?
        /// </summary>
        /// <returns>True if value is nil</returns>
        public Boolean EGRESS_LUM_LAMP3_IsNil()
        {
            return m_EGRESS_LUM_LAMP3Nil;
        }
        /// <summary>
        /// Is this value nil?
        /// </summary>
        /// <returns>True if value is nil</returns>
        public Boolean LMP_DEPR3_IsNil()
        {
            return m_LMP_DEPR3Nil;
        }
        /// <summary>
        /// Is this value nil?
        /// </summary>
        /// <returns>True if value is nil</returns>
        public Boolean NO_LAMP3_IsNil()
        {
            return m_NO_LAMP3Nil;
        }
        /// <summary>
        /// Is this value nil?
        /// </summary>
        /// <returns>True if value is nil</returns>
        public Boolean BALLAST3_IsNil()
        {
            return m_BALLAST3Nil;
        }
        /// <summary>
        /// Is this value nil?
        /// </summary>
        /// <returns>True if value is nil</returns>
        public Boolean WATTS_LAMP3_IsNil()
        {
            return m_WATTS_LAMP3Nil;
        }
        /// <summary>
        /// Is this value nil?
        /// </summary>
        /// <returns>True if value is nil</returns>
        public Boolean dDefaultElev_IsNil()
        {
            // True when dDefaultElev is nil, false when it holds a value.
            return m_dDefaultElevNil;
        }
        /// <summary>
        /// Is this value nil?
        /// </summary>
        /// <returns>True if value is nil</returns>
        public Boolean dEnergyWatts_IsNil()
        {
            return m_dEnergyWattsNil;
        }


        /// <summary>
        /// Never reassigned after construction; every table call goes through it.
        /// </summary>
        private DBConnection database;
        private Int32 m_ixLtgS;
        private Int32 m_ixLtgSGroup;
        private Int32 m_ixDwgLtg;
        private String m_LF_KEY;
        private String m_sDescription;
        private String m_sShortDescription;
        private String m_MOUNTG;
        private String m_MODEL_1;
        private String m_MODEL_2;
        private String m_MODEL_3;
        private String m_V_P_W;
        private Double m_ARM;
        private String m_IES_FILE;
        private Double m_dIESRotation;
        private Double m_dScaleFactor;
        private Double m_dScaleFactor_egress;
        private String m_LOAD_DES1;
        private Double m_KVA1;
        private String m_sLamp1;
        private Double m_LUM_LAMP1;
        private Int32 m_EGRESS_LUM_LAMP1;
        /// <summary>
        /// Set by EGRESS_LUM_LAMP1_SetNil or a null load, cleared by the setter or a non-null load;
        /// the other Nil flags below follow the same rule for their columns.
        /// </summary>
        private Boolean m_EGRESS_LUM_LAMP1Nil;
        private Double m_LMP_DEPR1;
        private Double m_NO_LAMP1;
        private Int32 m_iNumberOfHeads;
        private String m_BALLAST1;
        private Double m_WATTS_LAMP1;
        private String m_LOAD_DES2;
        private Boolean m_LOAD_DES2Nil;
        private Double m_KVA2;
        private Boolean m_KVA2Nil;
        private String m_sLamp2;
        private Boolean m_sLamp2Nil;
        private Double m_LUM_LAMP2;
        private Boolean m_LUM_LAMP2Nil;
        private Int32 m_EGRESS_LUM_LAMP2;
        private Boolean m_EGRESS_LUM_LAMP2Nil;
        private Double m_LMP_DEPR2;
        private Boolean m_LMP_DEPR2Nil;
        private Double m_NO_LAMP2;
        private Boolean m_NO_LAMP2Nil;
        private String m_BALLAST2;
        private Boolean m_BALLAST2Nil;
        private Double m_WATTS_LAMP2;
        private Boolean m_WATTS_LAMP2Nil;
        private String m_LOAD_DES3;
        private Boolean m_LOAD_DES3Nil;
        private Double m_KVA3;
        private Boolean m_KVA3Nil;
        private String m_sLamp3;
        private Boolean m_sLamp3Nil;
        private Double m_LUM_LAMP3;
        private Boolean m_LUM_LAMP3Nil;
        private Int32 m_EGRESS_LUM_LAMP3;
        private Boolean m_EGRESS_LUM_LAMP3Nil;
        private Double m_LMP_DEPR3;
        private Boolean m_LMP_DEPR3Nil;
        private Double m_NO_LAMP3;
        private Boolean m_NO_LAMP3Nil;
        private String m_BALLAST3;
        private Boolean m_BALLAST3Nil;
        private Double m_WATTS_LAMP3;
        private Boolean m_WATTS_LAMP3Nil;
        private Boolean m_bExempt;
        private String m_sSchNote1;
        private String m_sSchNote2;
        private String m_sSchNote3;
        private Boolean m_bShowInSchedule;
        private Double m_dDefaultElev;
        private Boolean m_dDefaultElevNil;
        private Double m_dEnergyWatts;
        private Boolean m_dEnergyWattsNil;
        private String m_sFixtureType;
        /// <summary>
        /// Mode flags read by Update; AddNew and Edit set exactly one of them just before calling
        /// it.
        /// </summary>
        private Boolean m_bAddNew = false;
        private Boolean m_bEdit = false;
        /// <summary>
        /// Key that Update seeks in edit mode, copied from ixLtgS by Edit.
        /// </summary>
        private int m_ixLtgSToEdit;
        /// <summary>
        /// Set flags, one per column: true once its setter or SetNil ran since the last load or
        /// write, and Update sends exactly the columns whose flag is true.
        /// </summary>
        private Boolean m_ixLtgSSet;
        private Boolean m_ixLtgSGroupSet;
        private Boolean m_ixDwgLtgSet;
        private Boolean m_LF_KEYSet;
        private Boolean m_sDescriptionSet;
        private Boolean m_sShortDescriptionSet;
        private Boolean m_MOUNTGSet;
        private Boolean m_MODEL_1Set;
        private Boolean m_MODEL_2Set;
        private Boolean m_MODEL_3Set;
        private Boolean m_V_P_WSet;
        private Boolean m_ARMSet;
        private Boolean m_IES_FILESet;
        private Boolean m_dIESRotationSet;
        private Boolean m_dScaleFactorSet;
        private Boolean m_dScaleFactor_egressSet;
        private Boolean m_LOAD_DES1Set;
        private Boolean m_KVA1Set;
        private Boolean m_sLamp1Set;
        private Boolean m_LUM_LAMP1Set;
        private Boolean m_EGRESS_LUM_LAMP1Set;
        private Boolean m_LMP_DEPR1Set;
        private Boolean m_NO_LAMP1Set;
        private Boolean m_iNumberOfHeadsSet;
        private Boolean m_BALLAST1Set;
        private Boolean m_WATTS_LAMP1Set;
        private Boolean m_LOAD_DES2Set;
        private Boolean m_KVA2Set;
        private Boolean m_sLamp2Set;
        private Boolean m_LUM_LAMP2Set;
        private Boolean m_EGRESS_LUM_LAMP2Set;
        private Boolean m_LMP_DEPR2Set;
        private Boolean m_NO_LAMP2Set;
        private Boolean m_BALLAST2Set;
        private Boolean m_WATTS_LAMP2Set;
        private Boolean m_LOAD_DES3Set;
        private Boolean m_KVA3Set;
        private Boolean m_sLamp3Set;
        private Boolean m_LUM_LAMP3Set;
        private Boolean m_EGRESS_LUM_LAMP3Set;
        private Boolean m_LMP_DEPR3Set;
        private Boolean m_NO_LAMP3Set;
        private Boolean m_BALLAST3Set;
        private Boolean m_WATTS_LAMP3Set;
        private Boolean m_bExemptSet;
        private Boolean m_sSchNote1Set;
        private Boolean m_sSchNote2Set;
        private Boolean m_sSchNote3Set;
        private Boolean m_bShowInScheduleSet;
        private Boolean m_dDefaultElevSet;
        private Boolean m_dEnergyWattsSet;
        private Boolean m_sFixtureTypeSet;
    }//end class tblLtgS
}//end namespace DorleRa.DB.Electrical
