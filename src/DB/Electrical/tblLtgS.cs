/*
 * Keeps one lighting-fixture record from a single table in private fields and reads and writes it
 * through a Jet64Lib.DBConnection. Seek, First and Next fetch a record from the connection as a
 * flat array of alternating column names and values, and TransferData copies that array into the
 * fields. To change data, callers assign properties, then call AddNew or Edit. Each assignment
 * raises that column's Set flag, and Update sends only the flagged columns to Append or Replace,
 * then reloads the fields from the record the connection returns. Some columns also carry a Nil
 * flag, so a database null can be read and written even though its C# field is non-nullable.
 * Pending assignments and loaded values share the same fields, so any load drops assignments that
 * have not been written yet.
 */
namespace DorleRa.DB.Electrical
{
    /// <summary>
    /// An instance holds one current record at a time, not a collection. Every read replaces the
    /// field values, and every write or read clears the pending-column state.
    /// </summary>
    public class tblLtgS
    {
        /// <summary>
        /// Every public method checks this for null first. With a null connection, the navigation
        /// calls return false, IsEOF returns true, and the write calls do nothing, so the instance
        /// behaves like an empty table.
        /// </summary>
        private Jet64Lib.DBConnection database;
        /// <summary>
        /// Key of the current record. Edit and Delete both find their target by this value, whether
        /// it came from the last load or from the ixLtgS setter.
        /// </summary>
        private int m_ixLtgS;
        private int m_ixLtgSGroup;
        private int m_ixDwgLtg;
        private string m_LF_KEY;
        private string m_sDescription;
        private string m_sShortDescription;
        private string m_MOUNTG;
        private string m_MODEL_1;
        private string m_MODEL_2;
        private string m_MODEL_3;
        private string m_V_P_W;
        private double m_ARM;
        private string m_IES_FILE;
        private double m_dIESRotation;
        private double m_dScaleFactor;
        private double m_dScaleFactor_egress;
        private string m_LOAD_DES1;
        private double m_KVA1;
        private string m_sLamp1;
        private double m_LUM_LAMP1;
        private int m_EGRESS_LUM_LAMP1;
        /// <summary>
        /// Nil flags record that the column held a database null, or that the caller asked to write
        /// null. They are not reset by clearAllFields, so they keep their state across writes and
        /// loads until TransferData sees a value for that column or the property is assigned.
        /// </summary>
        private bool m_EGRESS_LUM_LAMP1Nil;
        private double m_LMP_DEPR1;
        private double m_NO_LAMP1;
        private int m_iNumberOfHeads;
        private string m_BALLAST1;
        private double m_WATTS_LAMP1;
        private string m_LOAD_DES2;
        private bool m_LOAD_DES2Nil;
        private double m_KVA2;
        private bool m_KVA2Nil;
        private string m_sLamp2;
        private bool m_sLamp2Nil;
        private double m_LUM_LAMP2;
        private bool m_LUM_LAMP2Nil;
        private int m_EGRESS_LUM_LAMP2;
        private bool m_EGRESS_LUM_LAMP2Nil;
        private double m_LMP_DEPR2;
        private bool m_LMP_DEPR2Nil;
        private double m_NO_LAMP2;
        private bool m_NO_LAMP2Nil;
        private string m_BALLAST2;
        private bool m_BALLAST2Nil;
        private double m_WATTS_LAMP2;
        private bool m_WATTS_LAMP2Nil;
        private string m_LOAD_DES3;
        private bool m_LOAD_DES3Nil;
        private double m_KVA3;
        private bool m_KVA3Nil;
        private string m_sLamp3;
        private bool m_sLamp3Nil;
        private double m_LUM_LAMP3;
        private bool m_LUM_LAMP3Nil;
        private int m_EGRESS_LUM_LAMP3;
        private bool m_EGRESS_LUM_LAMP3Nil;
        private double m_LMP_DEPR3;
        private bool m_LMP_DEPR3Nil;
        private double m_NO_LAMP3;
        private bool m_NO_LAMP3Nil;
        private string m_BALLAST3;
        private bool m_BALLAST3Nil;
        private double m_WATTS_LAMP3;
        private bool m_WATTS_LAMP3Nil;
        private bool m_bExempt;
        private string m_sSchNote1;
        private string m_sSchNote2;
        private string m_sSchNote3;
        private bool m_bShowInSchedule;
        private double m_dDefaultElev;
        private bool m_dDefaultElevNil;
        private double m_dEnergyWatts;
        private bool m_dEnergyWattsNil;
        private string m_sFixtureType;
        /// <summary>
        /// Together with m_bEdit, this selects the branch Update takes. AddNew and Edit each set
        /// both flags before calling Update, so at most one is true during a write.
        /// </summary>
        private bool m_bAddNew;
        private bool m_bEdit;
        /// <summary>
        /// Key that Edit captures and Update passes to Seek. clearAllFields resets it to zero, so
        /// it is valid only for the duration of one Edit call.
        /// </summary>
        private int m_ixLtgSToEdit;

        /// <summary>
        /// One Set flag per column. It records that the caller assigned the property, or called
        /// that column's SetNil method, since the last load or write. Update sends only flagged
        /// columns, so on Edit the unassigned columns keep their stored values, and on AddNew they
        /// are left for the database to fill.
        /// </summary>
        private bool m_ixLtgSSet;
        private bool m_ixLtgSGroupSet;
        private bool m_ixDwgLtgSet;
        private bool m_LF_KEYSet;
        private bool m_sDescriptionSet;
        private bool m_sShortDescriptionSet;
        private bool m_MOUNTGSet;
        private bool m_MODEL_1Set;
        private bool m_MODEL_2Set;
        private bool m_MODEL_3Set;
        private bool m_V_P_WSet;
        private bool m_ARMSet;
        private bool m_IES_FILESet;
        private bool m_dIESRotationSet;
        private bool m_dScaleFactorSet;
        private bool m_dScaleFactor_egressSet;
        private bool m_LOAD_DES1Set;
        private bool m_KVA1Set;
        private bool m_sLamp1Set;
        private bool m_LUM_LAMP1Set;
        private bool m_EGRESS_LUM_LAMP1Set;
        private bool m_LMP_DEPR1Set;
        private bool m_NO_LAMP1Set;
        private bool m_iNumberOfHeadsSet;
        private bool m_BALLAST1Set;
        private bool m_WATTS_LAMP1Set;
        private bool m_LOAD_DES2Set;
        private bool m_KVA2Set;
        private bool m_sLamp2Set;
        private bool m_LUM_LAMP2Set;
        private bool m_EGRESS_LUM_LAMP2Set;
        private bool m_LMP_DEPR2Set;
        private bool m_NO_LAMP2Set;
        private bool m_BALLAST2Set;
        private bool m_WATTS_LAMP2Set;
        private bool m_LOAD_DES3Set;
        private bool m_KVA3Set;
        private bool m_sLamp3Set;
        private bool m_LUM_LAMP3Set;
        private bool m_EGRESS_LUM_LAMP3Set;
        private bool m_LMP_DEPR3Set;
        private bool m_NO_LAMP3Set;
        private bool m_BALLAST3Set;
        private bool m_WATTS_LAMP3Set;
        private bool m_bExemptSet;
        private bool m_sSchNote1Set;
        private bool m_sSchNote2Set;
        private bool m_sSchNote3Set;
        private bool m_bShowInScheduleSet;
        private bool m_dDefaultElevSet;
        private bool m_dEnergyWattsSet;
        private bool m_sFixtureTypeSet;


        /// <summary>
        /// Starts with zero, false and empty-string values and no pending columns. The Nil flags
        /// keep their default of false, so every getter returns the stored value until a load
        /// reports a null. The constructor does not open the table; the first Seek, First, Next,
        /// Delete or write selects it.
        /// </summary>
        public tblLtgS(Jet64Lib.DBConnection _db)
        {
            this.database = _db;
            m_bAddNew = false;
            m_bEdit = false;
            m_ixLtgSToEdit = 0;
            m_ixLtgS = 0;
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
            m_ARM = 0;
            m_IES_FILE = "";
            m_dIESRotation = 0;
            m_dScaleFactor = 0;
            m_dScaleFactor_egress = 0;
            m_LOAD_DES1 = "";
            m_KVA1 = 0;
            m_sLamp1 = "";
            m_LUM_LAMP1 = 0;
            m_EGRESS_LUM_LAMP1 = 0;
            m_LMP_DEPR1 = 0;
            m_NO_LAMP1 = 0;
            m_iNumberOfHeads = 0;
            m_BALLAST1 = "";
            m_WATTS_LAMP1 = 0;
            m_LOAD_DES2 = "";
            m_KVA2 = 0;
            m_sLamp2 = "";
            m_LUM_LAMP2 = 0;
            m_EGRESS_LUM_LAMP2 = 0;
            m_LMP_DEPR2 = 0;
            m_NO_LAMP2 = 0;
            m_BALLAST2 = "";
            m_WATTS_LAMP2 = 0;
            m_LOAD_DES3 = "";
            m_KVA3 = 0;
            m_sLamp3 = "";
            m_LUM_LAMP3 = 0;
            m_EGRESS_LUM_LAMP3 = 0;
            m_LMP_DEPR3 = 0;
            m_NO_LAMP3 = 0;
            m_BALLAST3 = "";
            m_WATTS_LAMP3 = 0;
            m_bExempt = false;
            m_sSchNote1 = "";
            m_sSchNote2 = "";
            m_sSchNote3 = "";
            m_bShowInSchedule = false;
            m_dDefaultElev = 0;
            m_dEnergyWatts = 0;
            m_sFixtureType = "";
            clearAllFields();
        }

        /// <summary>
        /// Looks up the record whose ixLtgS equals index and, on a match, loads it into the fields.
        /// Loading also clears every Set flag, so assignments made before a Seek are lost. With no
        /// connection or no match, it returns false and leaves the fields and flags unchanged.
        /// </summary>
        public bool Seek(int index)
        {
            if (database != null)
            {
                // Selects the key index on every call, which replaces any index chosen through
                // SetCurrentIndex. The lookup below is therefore always by ixLtgS.
                database.Table("tblLtgS", "ixLtgS");
                // The key is boxed into an object because the connection takes it by ref as
                // object.
                object searchKey = index;
                object tblLtgSRecord;
                if (database.Seek(ref searchKey, out tblLtgSRecord))
                {
                    TransferData(tblLtgSRecord);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Moves to the first record and loads it, returning true. It returns false when the
        /// connection reports no record or when there is no connection. In both false cases the
        /// fields are left as they were.
        /// </summary>
        public bool First()
        {
            if (database != null)
            {
                database.Table("tblLtgS", "ixLtgS");
                object tblLtgSRecord;
                // Top reports success through its return value and hands back the record as a
                // name/value array through the out parameter.
                if (database.Top(out tblLtgSRecord))
                {
                    TransferData(tblLtgSRecord);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Advances by one record and loads it. The IsEOF check comes before the skip, so once the
        /// connection reports end of table, Next returns false without asking it to move. A
        /// successful skip clears pending assignments the same way Seek does.
        /// </summary>
        public bool Next()
        {
            if (database != null && !IsEOF())
            {
                database.Table("tblLtgS", "ixLtgS");
                // A skip count of one, so each call moves exactly one record.
                int intSkip = 1;
                object tblLtgSRecord;
                if (database.Skip(intSkip, out tblLtgSRecord))
                {
                    TransferData(tblLtgSRecord);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// A missing connection counts as end of table, so loops driven by IsEOF stop at once
        /// instead of calling into a null connection.
        /// </summary>
        public bool IsEOF()
        {
            return database == null || database.IsEOF();
        }

        /// <summary>
        /// Closes the table on the connection. The fields keep the last loaded values, and any
        /// raised Set flags stay raised.
        /// </summary>
        public void Close()
        {
            if (database != null)
            {
                database.CloseTable("tblLtgS");
            }
        }

        /// <summary>
        /// Selects a named index on the table. Seek, First, Next, Delete and the AddNew branch of
        /// Update each select ixLtgS again, so the chosen index lasts only until one of those runs.
        /// </summary>
        public void SetCurrentIndex(string sIndex)
        {
            if (database != null)
            {
                database.Table("tblLtgS", sIndex);
            }
        }

        /// <summary>
        /// Writes the columns assigned since the last load as a new record, then loads whatever
        /// record the connection returns. Assign the properties before calling this, because with
        /// nothing assigned Update returns without writing. Example: after LF_KEY = k and KVA1 =
        /// 2.5, the array given to Append is { "LF_KEY", k, "KVA1", 2.5 }.
        /// </summary>
        public void AddNew()
        {
            m_bAddNew = true;
            m_bEdit = false;
            Update();
        }

        /// <summary>
        /// Replaces, in the record whose key equals the current ixLtgS, the columns assigned since
        /// the last load. The usual order is to load with Seek, First or Next, assign properties,
        /// then call Edit. Assigning ixLtgS before Edit changes which record is sought, and because
        /// its Set flag is raised, that key is also written.
        /// </summary>
        public void Edit()
        {
            m_bAddNew = false;
            m_bEdit = true;
            // The key is captured here because Update's own Seek reloads m_ixLtgS and clears this
            // copy. Update reads it before either happens.
            m_ixLtgSToEdit = m_ixLtgS;
            Update();
        }

        /// <summary>
        /// Deletes the record whose key equals the current ixLtgS. Nothing happens when there is no
        /// connection or no record has that key. The deleted record's values stay in the fields
        /// afterwards.
        /// </summary>
        public void Delete()
        {
            if (database != null)
            {
                database.Table("tblLtgS", "ixLtgS");
                // Seek reloads every field from the stored record and clears the Set flags, so any
                // pending assignments are dropped before the delete. It also positions the
                // connection on the record that Delete removes.
                if (Seek(m_ixLtgS))
                {
                    database.Delete();
                }
            }
        }

        /// <summary>
        /// Shared write path for AddNew and Edit. It builds a list alternating column name and
        /// value for every column whose Set flag is raised, hands it to Append or Replace depending
        /// on the mode, and reloads from the record the connection returns.
        /// </summary>
        private void Update()
        {
            // Without a connection, the Set flags and the mode flags are left as they were.
            if (database == null)
            {
                return;
            }
            // Names and values are interleaved, the same layout TransferData reads back. Even
            // positions hold a column name and the following odd position holds its value.
            System.Collections.Generic.IList<object> fieldsAndValues = new System.Collections.Generic.List<object>();
            // Each name string here must equal the string TransferData compares against, or a
            // value written under one spelling would not load back into its field.
            if (m_ixLtgSSet) { fieldsAndValues.Add("ixLtgS"); fieldsAndValues.Add(m_ixLtgS); }
            if (m_ixLtgSGroupSet) { fieldsAndValues.Add("ixLtgSGroup"); fieldsAndValues.Add(m_ixLtgSGroup); }
            if (m_ixDwgLtgSet) { fieldsAndValues.Add("ixDwgLtg"); fieldsAndValues.Add(m_ixDwgLtg); }
            if (m_LF_KEYSet) { fieldsAndValues.Add("LF_KEY"); fieldsAndValues.Add(m_LF_KEY); }
            if (m_sDescriptionSet) { fieldsAndValues.Add("sDescription"); fieldsAndValues.Add(m_sDescription); }
            if (m_sShortDescriptionSet) { fieldsAndValues.Add("sShortDescription"); fieldsAndValues.Add(m_sShortDescription); }
            if (m_MOUNTGSet) { fieldsAndValues.Add("MOUNTG"); fieldsAndValues.Add(m_MOUNTG); }
            if (m_MODEL_1Set) { fieldsAndValues.Add("MODEL_1"); fieldsAndValues.Add(m_MODEL_1); }
            if (m_MODEL_2Set) { fieldsAndValues.Add("MODEL_2"); fieldsAndValues.Add(m_MODEL_2); }
            if (m_MODEL_3Set) { fieldsAndValues.Add("MODEL_3"); fieldsAndValues.Add(m_MODEL_3); }
            if (m_V_P_WSet) { fieldsAndValues.Add("V_P_W"); fieldsAndValues.Add(m_V_P_W); }
            // Doubles are boxed as double, matching the exact `is double` checks in TransferData
            // when the record comes back.
            if (m_ARMSet) { fieldsAndValues.Add("ARM"); fieldsAndValues.Add(m_ARM); }
            if (m_IES_FILESet) { fieldsAndValues.Add("IES_FILE"); fieldsAndValues.Add(m_IES_FILE); }
            if (m_dIESRotationSet) { fieldsAndValues.Add("dIESRotation"); fieldsAndValues.Add(m_dIESRotation); }
            if (m_dScaleFactorSet) { fieldsAndValues.Add("dScaleFactor"); fieldsAndValues.Add(m_dScaleFactor); }
            if (m_dScaleFactor_egressSet) { fieldsAndValues.Add("dScaleFactor_egress"); fieldsAndValues.Add(m_dScaleFactor_egress); }
            if (m_LOAD_DES1Set) { fieldsAndValues.Add("LOAD_DES1"); fieldsAndValues.Add(m_LOAD_DES1); }
            if (m_KVA1Set) { fieldsAndValues.Add("KVA1"); fieldsAndValues.Add(m_KVA1); }
            if (m_sLamp1Set) { fieldsAndValues.Add("sLamp1"); fieldsAndValues.Add(m_sLamp1); }
            if (m_LUM_LAMP1Set) { fieldsAndValues.Add("LUM_LAMP1"); fieldsAndValues.Add(m_LUM_LAMP1); }
            // For nullable columns, the Nil flag chooses a null value over the stored one. SetNil
            // leaves the old value in the field, so only the flag decides what is written.
            // Example: after KVA2 = 1.5 followed by KVA2_SetNil(), the pair written is "KVA2",
            // null.
            if (m_EGRESS_LUM_LAMP1Set) { fieldsAndValues.Add("EGRESS_LUM_LAMP1"); if (m_EGRESS_LUM_LAMP1Nil) { fieldsAndValues.Add(null); } else { fieldsAndValues.Add(m_EGRESS_LUM_LAMP1); } }
            if (m_LMP_DEPR1Set) { fieldsAndValues.Add("LMP_DEPR1"); fieldsAndValues.Add(m_LMP_DEPR1); }
            if (m_NO_LAMP1Set) { fieldsAndValues.Add("NO_LAMP1"); fieldsAndValues.Add(m_NO_LAMP1); }
            if (m_iNumberOfHeadsSet) { fieldsAndValues.Add("iNumberOfHeads"); fieldsAndValues.Add(m_iNumberOfHeads); }
            if (m_BALLAST1Set) { fieldsAndValues.Add("BALLAST1"); fieldsAndValues.Add(m_BALLAST1); }
            if (m_WATTS_LAMP1Set) { fieldsAndValues.Add("WATTS_LAMP1"); fieldsAndValues.Add(m_WATTS_LAMP1); }
            // For string columns, a Nil flag writes null. A C# null assigned through the property
            // with the flag clear also adds null, because the stored reference itself is null.
            if (m_LOAD_DES2Set) { fieldsAndValues.Add("LOAD_DES2"); if (m_LOAD_DES2Nil) { fieldsAndValues.Add(null); } else { fieldsAndValues.Add(m_LOAD_DES2); } }
            if (m_KVA2Set) { fieldsAndValues.Add("KVA2"); if (m_KVA2Nil) { fieldsAndValues.Add(null); } else { fieldsAndValues.Add(m_KVA2); } }
            if (m_sLamp2Set) { fieldsAndValues.Add("sLamp2"); if (m_sLamp2Nil) { fieldsAndValues.Add(null); } else { fieldsAndValues.Add(m_sLamp2); } }
            if (m_LUM_LAMP2Set) { fieldsAndValues.Add("LUM_LAMP2"); if (m_LUM_LAMP2Nil) { fieldsAndValues.Add(null); } else { fieldsAndValues.Add(m_LUM_LAMP2); } }
            if (m_EGRESS_LUM_LAMP2Set) { fieldsAndValues.Add("EGRESS_LUM_LAMP2"); if (m_EGRESS_LUM_LAMP2Nil) { fieldsAndValues.Add(null); } else { fieldsAndValues.Add(m_EGRESS_LUM_LAMP2); } }
            if (m_LMP_DEPR2Set) { fieldsAndValues.Add("LMP_DEPR2"); if (m_LMP_DEPR2Nil) { fieldsAndValues.Add(null); } else { fieldsAndValues.Add(m_LMP_DEPR2); } }
            if (m_NO_LAMP2Set) { fieldsAndValues.Add("NO_LAMP2"); if (m_NO_LAMP2Nil) { fieldsAndValues.Add(null); } else { fieldsAndValues.Add(m_NO_LAMP2); } }
            if (m_BALLAST2Set) { fieldsAndValues.Add("BALLAST2"); if (m_BALLAST2Nil) { fieldsAndValues.Add(null); } else { fieldsAndValues.Add(m_BALLAST2); } }
            if (m_WATTS_LAMP2Set) { fieldsAndValues.Add("WATTS_LAMP2"); if (m_WATTS_LAMP2Nil) { fieldsAndValues.Add(null); } else { fieldsAndValues.Add(m_WATTS_LAMP2); } }
            if (m_LOAD_DES3Set) { fieldsAndValues.Add("LOAD_DES3"); if (m_LOAD_DES3Nil) { fieldsAndValues.Add(null); } else { fieldsAndValues.Add(m_LOAD_DES3); } }
            if (m_KVA3Set) { fieldsAndValues.Add("KVA3"); if (m_KVA3Nil) { fieldsAndValues.Add(null); } else { fieldsAndValues.Add(m_KVA3); } }
            if (m_sLamp3Set) { fieldsAndValues.Add("sLamp3"); if (m_sLamp3Nil) { fieldsAndValues.Add(null); } else { fieldsAndValues.Add(m_sLamp3); } }
            if (m_LUM_LAMP3Set) { fieldsAndValues.Add("LUM_LAMP3"); if (m_LUM_LAMP3Nil) { fieldsAndValues.Add(null); } else { fieldsAndValues.Add(m_LUM_LAMP3); } }
            if (m_EGRESS_LUM_LAMP3Set) { fieldsAndValues.Add("EGRESS_LUM_LAMP3"); if (m_EGRESS_LUM_LAMP3Nil) { fieldsAndValues.Add(null); } else { fieldsAndValues.Add(m_EGRESS_LUM_LAMP3); } }
            if (m_LMP_DEPR3Set) { fieldsAndValues.Add("LMP_DEPR3"); if (m_LMP_DEPR3Nil) { fieldsAndValues.Add(null); } else { fieldsAndValues.Add(m_LMP_DEPR3); } }
            if (m_NO_LAMP3Set) { fieldsAndValues.Add("NO_LAMP3"); if (m_NO_LAMP3Nil) { fieldsAndValues.Add(null); } else { fieldsAndValues.Add(m_NO_LAMP3); } }
            if (m_BALLAST3Set) { fieldsAndValues.Add("BALLAST3"); if (m_BALLAST3Nil) { fieldsAndValues.Add(null); } else { fieldsAndValues.Add(m_BALLAST3); } }
            if (m_WATTS_LAMP3Set) { fieldsAndValues.Add("WATTS_LAMP3"); if (m_WATTS_LAMP3Nil) { fieldsAndValues.Add(null); } else { fieldsAndValues.Add(m_WATTS_LAMP3); } }
            // Booleans are sent as bool. bExempt and bShowInSchedule have no Nil flag, so they
            // always write true or false.
            if (m_bExemptSet) { fieldsAndValues.Add("bExempt"); fieldsAndValues.Add(m_bExempt); }
            if (m_sSchNote1Set) { fieldsAndValues.Add("sSchNote1"); fieldsAndValues.Add(m_sSchNote1); }
            if (m_sSchNote2Set) { fieldsAndValues.Add("sSchNote2"); fieldsAndValues.Add(m_sSchNote2); }
            if (m_sSchNote3Set) { fieldsAndValues.Add("sSchNote3"); fieldsAndValues.Add(m_sSchNote3); }
            if (m_bShowInScheduleSet) { fieldsAndValues.Add("bShowInSchedule"); fieldsAndValues.Add(m_bShowInSchedule); }
            // dDefaultElev and dEnergyWatts follow the same Nil rule as the lamp columns.
            if (m_dDefaultElevSet) { fieldsAndValues.Add("dDefaultElev"); if (m_dDefaultElevNil) { fieldsAndValues.Add(null); } else { fieldsAndValues.Add(m_dDefaultElev); } }
            if (m_dEnergyWattsSet) { fieldsAndValues.Add("dEnergyWatts"); if (m_dEnergyWattsNil) { fieldsAndValues.Add(null); } else { fieldsAndValues.Add(m_dEnergyWatts); } }
            if (m_sFixtureTypeSet) { fieldsAndValues.Add("sFixtureType"); fieldsAndValues.Add(m_sFixtureType); }
            // The count is always even, because every branch adds a name and its value together.
            // Zero means no property was assigned.
            int _countFields = fieldsAndValues.Count;
            // With nothing to write, this returns before the mode flags are reset. That leftover
            // state is harmless here, because AddNew and Edit, the only callers, set both flags
            // again before the next Update.
            if (_countFields == 0)
            {
                return;
            }
            // The list is copied into an array because the connection takes the record as a boxed
            // object. The copy is made before the Seek in the Edit branch, which matters because
            // that Seek overwrites the fields these values came from.
            object[] aFieldsAndValues = new object[_countFields];
            int _iCurrent = 0;
            // Copies in list order, so each name stays directly before its value.
            foreach (object fieldOrValue in fieldsAndValues)
            {
                aFieldsAndValues[_iCurrent] = fieldOrValue;
                _iCurrent = _iCurrent + 1;
            }
            // Perform the database update
            {
                // Boxed into an object variable because Append and Replace both take the record by
                // ref.
                object _fieldsAndValues = aFieldsAndValues;
                {
                    object newRecord;
                    object passedRecord;
                    if (m_bAddNew)
                    {
                        // Append runs only when the table can be selected on ixLtgS. Otherwise
                        // nothing is written, but the flags below are still cleared and the
                        // pending assignments are lost.
                        if (database.Table("tblLtgS", "ixLtgS"))
                        {
                            // The record handed back in newRecord is loaded so the fields hold
                            // whatever values the connection reports for the stored row.
                            database.Append(ref _fieldsAndValues, false, out newRecord);
                            TransferData(newRecord);
                        }
                    }
                    else if (m_bEdit)
                    {
                        // Seek loads the target record and clears the Set flags, overwriting the
                        // pending values in the fields. The write still uses those values because
                        // they were already copied into the array. If the key is not found,
                        // nothing is replaced and the assignments are discarded.
                        if (Seek(m_ixLtgSToEdit))
                        {
                            // Replace writes only the listed columns to the record Seek positioned
                            // on. passedRecord is then loaded so the fields match what the
                            // connection reports.
                            database.Replace(ref _fieldsAndValues, out passedRecord);
                            TransferData(passedRecord);
                        }
                    }
                    // Reached on every path past the empty check, whether or not a write happened.
                    // Each AddNew or Edit therefore acts once, and a failed Table or Seek call is
                    // not retried.
                    m_bAddNew = false;
                    m_bEdit = false;
                    // TransferData already cleared the flags after a successful write. This call
                    // covers the paths where no record came back.
                    clearAllFields();
                }
            }
        }

        /// <summary>
        /// Drops every pending assignment by lowering all Set flags and zeroing the Edit key.
        /// Values and Nil flags are untouched, so getters still return what was last loaded or
        /// assigned, and a later Edit sends nothing unless properties are assigned again.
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
            m_ixLtgSToEdit = 0;
        }

        /// <summary>
        /// Copies a record delivered by the connection into the fields. The record must be an
        /// object[] laid out as name, value, name, value. Names it does not recognise are skipped.
        /// A value whose runtime type differs from the field's type leaves that field as it was.
        /// </summary>
        private void TransferData(object passedRecord)
        {
            // A non-array record, including null, returns before anything is copied. The Set flags
            // are not cleared in that case either, because the clearAllFields call at the end is
            // never reached.
            if (!(passedRecord is object[]))
            {
                return;
            }
            object[] theArray = passedRecord as object[];
            // Steps by two, so _index always points at a name and _index + 1 at its value.
            // Example: { "ixLtgS", 7, "KVA1", 2.5 } runs the loop twice, setting m_ixLtgS to 7 and
            // m_KVA1 to 2.5 and leaving every other field unchanged.
            for (int _index = 0; _index < theArray.Length; _index += 2)
            {
                // A non-string in a name position skips that whole pair; the loop still moves on
                // by two.
                if (theArray[_index] is string)
                {
                    string strFieldName = theArray[_index] as string;
                    // String == is an ordinal, case-sensitive comparison, so the connection must
                    // return column names spelled exactly as written here.
                    if (strFieldName == "ixLtgS")
                    {
                        // Type checks are exact. A boxed int matches only `is int`, so a key
                        // delivered as short, long or decimal leaves m_ixLtgS unchanged.
                        if (theArray[_index + 1] is int)
                        {
                            m_ixLtgS = (int)theArray[_index + 1];
                        }
                    }
                    else if (strFieldName == "ixLtgSGroup")
                    {
                        if (theArray[_index + 1] is int)
                        {
                            m_ixLtgSGroup = (int)theArray[_index + 1];
                        }
                    }
                    else if (strFieldName == "ixDwgLtg")
                    {
                        if (theArray[_index + 1] is int)
                        {
                            m_ixDwgLtg = (int)theArray[_index + 1];
                        }
                    }
                    else if (strFieldName == "LF_KEY")
                    {
                        // A DBNull in a column without a Nil flag fails the `is string` check. The
                        // field then keeps its previous value instead of becoming empty.
                        if (theArray[_index + 1] is string)
                        {
                            m_LF_KEY = (string)theArray[_index + 1];
                        }
                    }
                    else if (strFieldName == "sDescription")
                    {
                        if (theArray[_index + 1] is string)
                        {
                            m_sDescription = (string)theArray[_index + 1];
                        }
                    }
                    else if (strFieldName == "sShortDescription")
                    {
                        if (theArray[_index + 1] is string)
                        {
                            m_sShortDescription = (string)theArray[_index + 1];
                        }
                    }
                    else if (strFieldName == "MOUNTG")
                    {
                        if (theArray[_index + 1] is string)
                        {
                            m_MOUNTG = (string)theArray[_index + 1];
                        }
                    }
                    else if (strFieldName == "MODEL_1")
                    {
                        if (theArray[_index + 1] is string)
                        {
                            m_MODEL_1 = (string)theArray[_index + 1];
                        }
                    }
                    else if (strFieldName == "MODEL_2")
                    {
                        if (theArray[_index + 1] is string)
                        {
                            m_MODEL_2 = (string)theArray[_index + 1];
                        }
                    }
                    else if (strFieldName == "MODEL_3")
                    {
                        if (theArray[_index + 1] is string)
                        {
                            m_MODEL_3 = (string)theArray[_index + 1];
                        }
                    }
                    else if (strFieldName == "V_P_W")
                    {
                        if (theArray[_index + 1] is string)
                        {
                            m_V_P_W = (string)theArray[_index + 1];
                        }
                    }
                    else if (strFieldName == "ARM")
                    {
                        // ARM must arrive as a boxed double. A float or decimal value would fail
                        // the check and leave m_ARM as it was.
                        if (theArray[_index + 1] is double)
                        {
                            m_ARM = (double)theArray[_index + 1];
                        }
                    }
                    else if (strFieldName == "IES_FILE")
                    {
                        if (theArray[_index + 1] is string)
                        {
                            m_IES_FILE = (string)theArray[_index + 1];
                        }
                    }
                    else if (strFieldName == "dIESRotation")
                    {
                        if (theArray[_index + 1] is double)
                        {
                            m_dIESRotation = (double)theArray[_index + 1];
                        }
                    }
                    else if (strFieldName == "dScaleFactor")
                    {
                        if (theArray[_index + 1] is double)
                        {
                            m_dScaleFactor = (double)theArray[_index + 1];
                        }
                    }
                    else if (strFieldName == "dScaleFactor_egress")
                    {
                        if (theArray[_index + 1] is double)
                        {
                            m_dScaleFactor_egress = (double)theArray[_index + 1];
                        }
                    }
                    else if (strFieldName == "LOAD_DES1")
                    {
                        if (theArray[_index + 1] is string)
                        {
                            m_LOAD_DES1 = (string)theArray[_index + 1];
                        }
                    }
                    else if (strFieldName == "KVA1")
                    {
                        // KVA1 has no Nil flag, unlike KVA2 and KVA3, so a DBNull here leaves
                        // m_KVA1 at its earlier value.
                        if (theArray[_index + 1] is double)
                        {
                            m_KVA1 = (double)theArray[_index + 1];
                        }
                    }
                    else if (strFieldName == "sLamp1")
                    {
                        if (theArray[_index + 1] is string)
                        {
                            m_sLamp1 = (string)theArray[_index + 1];
                        }
                    }
                    else if (strFieldName == "LUM_LAMP1")
                    {
                        if (theArray[_index + 1] is double)
                        {
                            m_LUM_LAMP1 = (double)theArray[_index + 1];
                        }
                    }
                    else if (strFieldName == "EGRESS_LUM_LAMP1")
                    {
                        // Nullable columns test for DBNull first. A null sets the Nil flag and
                        // resets the value to zero, and a typed value clears the flag. A value of
                        // any other type changes neither, so a Nil flag from an earlier load
                        // survives.
                        if (theArray[_index + 1] == System.DBNull.Value)
                        {
                            m_EGRESS_LUM_LAMP1Nil = true;
                            m_EGRESS_LUM_LAMP1 = 0;
                        }
                        else if (theArray[_index + 1] is int)
                        {
                            m_EGRESS_LUM_LAMP1Nil = false;
                            m_EGRESS_LUM_LAMP1 = (int)theArray[_index + 1];
                        }
                    }
                    else if (strFieldName == "LMP_DEPR1")
                    {
                        if (theArray[_index + 1] is double)
                        {
                            m_LMP_DEPR1 = (double)theArray[_index + 1];
                        }
                    }
                    else if (strFieldName == "NO_LAMP1")
                    {
                        if (theArray[_index + 1] is double)
                        {
                            m_NO_LAMP1 = (double)theArray[_index + 1];
                        }
                    }
                    else if (strFieldName == "iNumberOfHeads")
                    {
                        // iNumberOfHeads is an int column without a Nil flag, so only a boxed int
                        // replaces the field.
                        if (theArray[_index + 1] is int)
                        {
                            m_iNumberOfHeads = (int)theArray[_index + 1];
                        }
                    }
                    else if (strFieldName == "BALLAST1")
                    {
                        if (theArray[_index + 1] is string)
                        {
                            m_BALLAST1 = (string)theArray[_index + 1];
                        }
                    }
                    else if (strFieldName == "WATTS_LAMP1")
                    {
                        if (theArray[_index + 1] is double)
                        {
                            m_WATTS_LAMP1 = (double)theArray[_index + 1];
                        }
                    }
                    else if (strFieldName == "LOAD_DES2")
                    {
                        // For string columns, a null stores the empty string together with the Nil
                        // flag. The getter returns the empty string in that case as well.
                        if (theArray[_index + 1] == System.DBNull.Value)
                        {
                            m_LOAD_DES2Nil = true;
                            m_LOAD_DES2 = "";
                        }
                        else if (theArray[_index + 1] is string)
                        {
                            m_LOAD_DES2Nil = false;
                            m_LOAD_DES2 = (string)theArray[_index + 1];
                        }
                    }
                    else if (strFieldName == "KVA2")
                    {
                        if (theArray[_index + 1] == System.DBNull.Value)
                        {
                            m_KVA2Nil = true;
                            m_KVA2 = 0;
                        }
                        else if (theArray[_index + 1] is double)
                        {
                            m_KVA2Nil = false;
                            m_KVA2 = (double)theArray[_index + 1];
                        }
                    }
                    else if (strFieldName == "sLamp2")
                    {
                        if (theArray[_index + 1] == System.DBNull.Value)
                        {
                            m_sLamp2Nil = true;
                            m_sLamp2 = "";
                        }
                        else if (theArray[_index + 1] is string)
                        {
                            m_sLamp2Nil = false;
                            m_sLamp2 = (string)theArray[_index + 1];
                        }
                    }
                    else if (strFieldName == "LUM_LAMP2")
                    {
                        if (theArray[_index + 1] == System.DBNull.Value)
                        {
                            m_LUM_LAMP2Nil = true;
                            m_LUM_LAMP2 = 0;
                        }
                        else if (theArray[_index + 1] is double)
                        {
                            m_LUM_LAMP2Nil = false;
                            m_LUM_LAMP2 = (double)theArray[_index + 1];
                        }
                    }
                    else if (strFieldName == "EGRESS_LUM_LAMP2")
                    {
                        // The egress lamp columns hold ints, so the typed branch checks for int,
                        // not double.
                        if (theArray[_index + 1] == System.DBNull.Value)
                        {
                            m_EGRESS_LUM_LAMP2Nil = true;
                            m_EGRESS_LUM_LAMP2 = 0;
                        }
                        else if (theArray[_index + 1] is int)
                        {
                            m_EGRESS_LUM_LAMP2Nil = false;
                            m_EGRESS_LUM_LAMP2 = (int)theArray[_index + 1];
                        }
                    }
                    else if (strFieldName == "LMP_DEPR2")
                    {
                        if (theArray[_index + 1] == System.DBNull.Value)
                        {
                            m_LMP_DEPR2Nil = true;
                            m_LMP_DEPR2 = 0;
                        }
                        else if (theArray[_index + 1] is double)
                        {
                            m_LMP_DEPR2Nil = false;
                            m_LMP_DEPR2 = (double)theArray[_index + 1];
                        }
                    }
                    else if (strFieldName == "NO_LAMP2")
                    {
                        if (theArray[_index + 1] == System.DBNull.Value)
                        {
                            m_NO_LAMP2Nil = true;
                            m_NO_LAMP2 = 0;
                        }
                        else if (theArray[_index + 1] is double)
                        {
                            m_NO_LAMP2Nil = false;
                            m_NO_LAMP2 = (double)theArray[_index + 1];
                        }
                    }
                    else if (strFieldName == "BALLAST2")
                    {
                        if (theArray[_index + 1] == System.DBNull.Value)
                        {
                            m_BALLAST2Nil = true;
                            m_BALLAST2 = "";
                        }
                        else if (theArray[_index + 1] is string)
                        {
                            m_BALLAST2Nil = false;
                            m_BALLAST2 = (string)theArray[_index + 1];
                        }
                    }
                    else if (strFieldName == "WATTS_LAMP2")
                    {
                        if (theArray[_index + 1] == System.DBNull.Value)
                        {
                            m_WATTS_LAMP2Nil = true;
                            m_WATTS_LAMP2 = 0;
                        }
                        else if (theArray[_index + 1] is double)
                        {
                            m_WATTS_LAMP2Nil = false;
                            m_WATTS_LAMP2 = (double)theArray[_index + 1];
                        }
                    }
                    else if (strFieldName == "LOAD_DES3")
                    {
                        // The third lamp set follows the same null rules as the second, column for
                        // column.
                        if (theArray[_index + 1] == System.DBNull.Value)
                        {
                            m_LOAD_DES3Nil = true;
                            m_LOAD_DES3 = "";
                        }
                        else if (theArray[_index + 1] is string)
                        {
                            m_LOAD_DES3Nil = false;
                            m_LOAD_DES3 = (string)theArray[_index + 1];
                        }
                    }
                    else if (strFieldName == "KVA3")
                    {
                        if (theArray[_index + 1] == System.DBNull.Value)
                        {
                            m_KVA3Nil = true;
                            m_KVA3 = 0;
                        }
                        else if (theArray[_index + 1] is double)
                        {
                            m_KVA3Nil = false;
                            m_KVA3 = (double)theArray[_index + 1];
                        }
                    }
                    else if (strFieldName == "sLamp3")
                    {
                        if (theArray[_index + 1] == System.DBNull.Value)
                        {
                            m_sLamp3Nil = true;
                            m_sLamp3 = "";
                        }
                        else if (theArray[_index + 1] is string)
                        {
                            m_sLamp3Nil = false;
                            m_sLamp3 = (string)theArray[_index + 1];
                        }
                    }
                    else if (strFieldName == "LUM_LAMP3")
                    {
                        if (theArray[_index + 1] == System.DBNull.Value)
                        {
                            m_LUM_LAMP3Nil = true;
                            m_LUM_LAMP3 = 0;
                        }
                        else if (theArray[_index + 1] is double)
                        {
                            m_LUM_LAMP3Nil = false;
                            m_LUM_LAMP3 = (double)theArray[_index + 1];
                        }
                    }
                    else if (strFieldName == "EGRESS_LUM_LAMP3")
                    {
                        if (theArray[_index + 1] == System.DBNull.Value)
                        {
                            m_EGRESS_LUM_LAMP3Nil = true;
                            m_EGRESS_LUM_LAMP3 = 0;
                        }
                        else if (theArray[_index + 1] is int)
                        {
                            m_EGRESS_LUM_LAMP3Nil = false;
                            m_EGRESS_LUM_LAMP3 = (int)theArray[_index + 1];
                        }
                    }
                    else if (strFieldName == "LMP_DEPR3")
                    {
                        if (theArray[_index + 1] == System.DBNull.Value)
                        {
                            m_LMP_DEPR3Nil = true;
                            m_LMP_DEPR3 = 0;
                        }
                        else if (theArray[_index + 1] is double)
                        {
                            m_LMP_DEPR3Nil = false;
                            m_LMP_DEPR3 = (double)theArray[_index + 1];
                        }
                    }
                    else if (strFieldName == "NO_LAMP3")
                    {
                        if (theArray[_index + 1] == System.DBNull.Value)
                        {
                            m_NO_LAMP3Nil = true;
                            m_NO_LAMP3 = 0;
                        }
                        else if (theArray[_index + 1] is double)
                        {
                            m_NO_LAMP3Nil = false;
                            m_NO_LAMP3 = (double)theArray[_index + 1];
                        }
                    }
                    else if (strFieldName == "BALLAST3")
                    {
                        if (theArray[_index + 1] == System.DBNull.Value)
                        {
                            m_BALLAST3Nil = true;
                            m_BALLAST3 = "";
                        }
                        else if (theArray[_index + 1] is string)
                        {
                            m_BALLAST3Nil = false;
                            m_BALLAST3 = (string)theArray[_index + 1];
                        }
                    }
                    else if (strFieldName == "WATTS_LAMP3")
                    {
                        if (theArray[_index + 1] == System.DBNull.Value)
                        {
                            m_WATTS_LAMP3Nil = true;
                            m_WATTS_LAMP3 = 0;
                        }
                        else if (theArray[_index + 1] is double)
                        {
                            m_WATTS_LAMP3Nil = false;
                            m_WATTS_LAMP3 = (double)theArray[_index + 1];
                        }
                    }
                    else if (strFieldName == "bExempt")
                    {
                        // Only a boxed bool is accepted. A DBNull or a numeric flag leaves
                        // m_bExempt as it was.
                        if (theArray[_index + 1] is bool)
                        {
                            m_bExempt = (bool)theArray[_index + 1];
                        }
                    }
                    else if (strFieldName == "sSchNote1")
                    {
                        if (theArray[_index + 1] is string)
                        {
                            m_sSchNote1 = (string)theArray[_index + 1];
                        }
                    }
                    else if (strFieldName == "sSchNote2")
                    {
                        if (theArray[_index + 1] is string)
                        {
                            m_sSchNote2 = (string)theArray[_index + 1];
                        }
                    }
                    else if (strFieldName == "sSchNote3")
                    {
                        if (theArray[_index + 1] is string)
                        {
                            m_sSchNote3 = (string)theArray[_index + 1];
                        }
                    }
                    else if (strFieldName == "bShowInSchedule")
                    {
                        if (theArray[_index + 1] is bool)
                        {
                            m_bShowInSchedule = (bool)theArray[_index + 1];
                        }
                    }
                    else if (strFieldName == "dDefaultElev")
                    {
                        // Example: a DBNull here makes dDefaultElev_IsNil() true and dDefaultElev
                        // 0. A later load of 3.0 makes the flag false and the value 3.0.
                        if (theArray[_index + 1] == System.DBNull.Value)
                        {
                            m_dDefaultElevNil = true;
                            m_dDefaultElev = 0;
                        }
                        else if (theArray[_index + 1] is double)
                        {
                            m_dDefaultElevNil = false;
                            m_dDefaultElev = (double)theArray[_index + 1];
                        }
                    }
                    else if (strFieldName == "dEnergyWatts")
                    {
                        // dEnergyWatts has the same null handling as dDefaultElev.
                        if (theArray[_index + 1] == System.DBNull.Value)
                        {
                            m_dEnergyWattsNil = true;
                            m_dEnergyWatts = 0;
                        }
                        else if (theArray[_index + 1] is double)
                        {
                            m_dEnergyWattsNil = false;
                            m_dEnergyWatts = (double)theArray[_index + 1];
                        }
                    }
                    else if (strFieldName == "sFixtureType")
                    {
                        // sFixtureType has no Nil flag, so a DBNull leaves the previous string in
                        // place.
                        if (theArray[_index + 1] is string)
                        {
                            m_sFixtureType = (string)theArray[_index + 1];
                        }
                    }
                }
            }
            // The Set flags are cleared after every load. Assignments made before Seek, First,
            // Next or a write are therefore dropped, and after a successful write no columns
            // remain pending.
            clearAllFields();
        }

        /// <summary>
        /// Assigning the key only marks it for writing; it does not load the record. Edit and
        /// Delete look up whatever value this holds at the time they are called.
        /// </summary>
        public int ixLtgS
        {
            get { return m_ixLtgS; }
            set
            {
                m_ixLtgS = value;
                m_ixLtgSSet = true;
            }
        }

        public int ixLtgSGroup
        {
            get { return m_ixLtgSGroup; }
            set
            {
                m_ixLtgSGroup = value;
                m_ixLtgSGroupSet = true;
            }
        }

        public int ixDwgLtg
        {
            get { return m_ixDwgLtg; }
            set
            {
                m_ixDwgLtg = value;
                m_ixDwgLtgSet = true;
            }
        }

        /// <summary>
        /// Every setter raises its Set flag even when the new value equals the loaded one, so Edit
        /// rewrites that column anyway.
        /// </summary>
        public string LF_KEY
        {
            get { return m_LF_KEY; }
            set
            {
                m_LF_KEY = value;
                m_LF_KEYSet = true;
            }
        }

        public string sDescription
        {
            get { return m_sDescription; }
            set
            {
                m_sDescription = value;
                m_sDescriptionSet = true;
            }
        }

        public string sShortDescription
        {
            get { return m_sShortDescription; }
            set
            {
                m_sShortDescription = value;
                m_sShortDescriptionSet = true;
            }
        }

        public string MOUNTG
        {
            get { return m_MOUNTG; }
            set
            {
                m_MOUNTG = value;
                m_MOUNTGSet = true;
            }
        }

        public string MODEL_1
        {
            get { return m_MODEL_1; }
            set
            {
                m_MODEL_1 = value;
                m_MODEL_1Set = true;
            }
        }

        public string MODEL_2
        {
            get { return m_MODEL_2; }
            set
            {
                m_MODEL_2 = value;
                m_MODEL_2Set = true;
            }
        }

        public string MODEL_3
        {
            get { return m_MODEL_3; }
            set
            {
                m_MODEL_3 = value;
                m_MODEL_3Set = true;
            }
        }

        public string V_P_W
        {
            get { return m_V_P_W; }
            set
            {
                m_V_P_W = value;
                m_V_P_WSet = true;
            }
        }

        /// <summary>
        /// ARM, like the other double columns without a Nil flag, returns zero both for a stored
        /// zero and for a new instance that was never loaded.
        /// </summary>
        public double ARM
        {
            get { return m_ARM; }
            set
            {
                m_ARM = value;
                m_ARMSet = true;
            }
        }

        public string IES_FILE
        {
            get { return m_IES_FILE; }
            set
            {
                m_IES_FILE = value;
                m_IES_FILESet = true;
            }
        }

        public double dIESRotation
        {
            get { return m_dIESRotation; }
            set
            {
                m_dIESRotation = value;
                m_dIESRotationSet = true;
            }
        }

        public double dScaleFactor
        {
            get { return m_dScaleFactor; }
            set
            {
                m_dScaleFactor = value;
                m_dScaleFactorSet = true;
            }
        }

        public double dScaleFactor_egress
        {
            get { return m_dScaleFactor_egress; }
            set
            {
                m_dScaleFactor_egress = value;
                m_dScaleFactor_egressSet = true;
            }
        }

        public string LOAD_DES1
        {
            get { return m_LOAD_DES1; }
            set
            {
                m_LOAD_DES1 = value;
                m_LOAD_DES1Set = true;
            }
        }

        public double KVA1
        {
            get { return m_KVA1; }
            set
            {
                m_KVA1 = value;
                m_KVA1Set = true;
            }
        }

        public string sLamp1
        {
            get { return m_sLamp1; }
            set
            {
                m_sLamp1 = value;
                m_sLamp1Set = true;
            }
        }

        public double LUM_LAMP1
        {
            get { return m_LUM_LAMP1; }
            set
            {
                m_LUM_LAMP1 = value;
                m_LUM_LAMP1Set = true;
            }
        }

        /// <summary>
        /// Returns 0 when the Nil flag is set. Call EGRESS_LUM_LAMP1_IsNil to tell a null column
        /// from a stored zero.
        /// </summary>
        public int EGRESS_LUM_LAMP1
        {
            get
            {
                if (!m_EGRESS_LUM_LAMP1Nil)
                {
                    return m_EGRESS_LUM_LAMP1;
                }
                return 0;
            }
            // Assigning a value marks the column for writing and clears the Nil flag, so the value
            // is written on the next AddNew or Edit.
            set
            {
                m_EGRESS_LUM_LAMP1 = value;
                m_EGRESS_LUM_LAMP1Set = true;
                m_EGRESS_LUM_LAMP1Nil = false;
            }
        }

        public double LMP_DEPR1
        {
            get { return m_LMP_DEPR1; }
            set
            {
                m_LMP_DEPR1 = value;
                m_LMP_DEPR1Set = true;
            }
        }

        public double NO_LAMP1
        {
            get { return m_NO_LAMP1; }
            set
            {
                m_NO_LAMP1 = value;
                m_NO_LAMP1Set = true;
            }
        }

        public int iNumberOfHeads
        {
            get { return m_iNumberOfHeads; }
            set
            {
                m_iNumberOfHeads = value;
                m_iNumberOfHeadsSet = true;
            }
        }

        public string BALLAST1
        {
            get { return m_BALLAST1; }
            set
            {
                m_BALLAST1 = value;
                m_BALLAST1Set = true;
            }
        }

        public double WATTS_LAMP1
        {
            get { return m_WATTS_LAMP1; }
            set
            {
                m_WATTS_LAMP1 = value;
                m_WATTS_LAMP1Set = true;
            }
        }

        /// <summary>
        /// Returns the empty string when the Nil flag is set. Call LOAD_DES2_IsNil to tell a null
        /// column from a stored empty string.
        /// </summary>
        public string LOAD_DES2
        {
            get
            {
                if (!m_LOAD_DES2Nil)
                {
                    return m_LOAD_DES2;
                }
                return "";
            }
            // A C# null assigned here clears the Nil flag and is returned by the getter as null,
            // not as the empty string the Nil path gives.
            set
            {
                m_LOAD_DES2 = value;
                m_LOAD_DES2Set = true;
                m_LOAD_DES2Nil = false;
            }
        }

        /// <summary>
        /// Returns zero for a null column, the same as for a stored zero; KVA2_IsNil tells the two
        /// apart.
        /// </summary>
        public double KVA2
        {
            get
            {
                if (!m_KVA2Nil)
                {
                    return m_KVA2;
                }
                return 0;
            }
            set
            {
                m_KVA2 = value;
                m_KVA2Set = true;
                m_KVA2Nil = false;
            }
        }

        public string sLamp2
        {
            get
            {
                if (!m_sLamp2Nil)
                {
                    return m_sLamp2;
                }
                return "";
            }
            set
            {
                m_sLamp2 = value;
                m_sLamp2Set = true;
                m_sLamp2Nil = false;
            }
        }

        public double LUM_LAMP2
        {
            get
            {
                if (!m_LUM_LAMP2Nil)
                {
                    return m_LUM_LAMP2;
                }
                return 0;
            }
            set
            {
                m_LUM_LAMP2 = value;
                m_LUM_LAMP2Set = true;
                m_LUM_LAMP2Nil = false;
            }
        }

        /// <summary>
        /// Same null rule as EGRESS_LUM_LAMP1, for the second lamp set.
        /// </summary>
        public int EGRESS_LUM_LAMP2
        {
            get
            {
                if (!m_EGRESS_LUM_LAMP2Nil)
                {
                    return m_EGRESS_LUM_LAMP2;
                }
                return 0;
            }
            set
            {
                m_EGRESS_LUM_LAMP2 = value;
                m_EGRESS_LUM_LAMP2Set = true;
                m_EGRESS_LUM_LAMP2Nil = false;
            }
        }

        public double LMP_DEPR2
        {
            get
            {
                if (!m_LMP_DEPR2Nil)
                {
                    return m_LMP_DEPR2;
                }
                return 0;
            }
            set
            {
                m_LMP_DEPR2 = value;
                m_LMP_DEPR2Set = true;
                m_LMP_DEPR2Nil = false;
            }
        }

        public double NO_LAMP2
        {
            get
            {
                if (!m_NO_LAMP2Nil)
                {
                    return m_NO_LAMP2;
                }
                return 0;
            }
            set
            {
                m_NO_LAMP2 = value;
                m_NO_LAMP2Set = true;
                m_NO_LAMP2Nil = false;
            }
        }

        public string BALLAST2
        {
            get
            {
                if (!m_BALLAST2Nil)
                {
                    return m_BALLAST2;
                }
                return "";
            }
            set
            {
                m_BALLAST2 = value;
                m_BALLAST2Set = true;
                m_BALLAST2Nil = false;
            }
        }

        public double WATTS_LAMP2
        {
            get
            {
                if (!m_WATTS_LAMP2Nil)
                {
                    return m_WATTS_LAMP2;
                }
                return 0;
            }
            set
            {
                m_WATTS_LAMP2 = value;
                m_WATTS_LAMP2Set = true;
                m_WATTS_LAMP2Nil = false;
            }
        }

        /// <summary>
        /// Same null rule as LOAD_DES2, for the third lamp set.
        /// </summary>
        public string LOAD_DES3
        {
            get
            {
                if (!m_LOAD_DES3Nil)
                {
                    return m_LOAD_DES3;
                }
                return "";
            }
            set
            {
                m_LOAD_DES3 = value;
                m_LOAD_DES3Set = true;
                m_LOAD_DES3Nil = false;
            }
        }

        public double KVA3
        {
            get
            {
                if (!m_KVA3Nil)
                {
                    return m_KVA3;
                }
                return 0;
            }
            set
            {
                m_KVA3 = value;
                m_KVA3Set = true;
                m_KVA3Nil = false;
            }
        }

        public string sLamp3
        {
            get
            {
                if (!m_sLamp3Nil)
                {
                    return m_sLamp3;
                }
                return "";
            }
            set
            {
                m_sLamp3 = value;
                m_sLamp3Set = true;
                m_sLamp3Nil = false;
            }
        }

        public double LUM_LAMP3
        {
            get
            {
                if (!m_LUM_LAMP3Nil)
                {
                    return m_LUM_LAMP3;
                }
                return 0;
            }
            set
            {
                m_LUM_LAMP3 = value;
                m_LUM_LAMP3Set = true;
                m_LUM_LAMP3Nil = false;
            }
        }

        public int EGRESS_LUM_LAMP3
        {
            get
            {
                if (!m_EGRESS_LUM_LAMP3Nil)
                {
                    return m_EGRESS_LUM_LAMP3;
                }
                return 0;
            }
            set
            {
                m_EGRESS_LUM_LAMP3 = value;
                m_EGRESS_LUM_LAMP3Set = true;
                m_EGRESS_LUM_LAMP3Nil = false;
            }
        }

        public double LMP_DEPR3
        {
            get
            {
                if (!m_LMP_DEPR3Nil)
                {
                    return m_LMP_DEPR3;
                }
                return 0;
            }
            set
            {
                m_LMP_DEPR3 = value;
                m_LMP_DEPR3Set = true;
                m_LMP_DEPR3Nil = false;
            }
        }

        public double NO_LAMP3
        {
            get
            {
                if (!m_NO_LAMP3Nil)
                {
                    return m_NO_LAMP3;
                }
                return 0;
            }
            set
            {
                m_NO_LAMP3 = value;
                m_NO_LAMP3Set = true;
                m_NO_LAMP3Nil = false;
            }
        }

        public string BALLAST3
        {
            get
            {
                if (!m_BALLAST3Nil)
                {
                    return m_BALLAST3;
                }
                return "";
            }
            set
            {
                m_BALLAST3 = value;
                m_BALLAST3Set = true;
                m_BALLAST3Nil = false;
            }
        }

        public double WATTS_LAMP3
        {
            get
            {
                if (!m_WATTS_LAMP3Nil)
                {
                    return m_WATTS_LAMP3;
                }
                return 0;
            }
            set
            {
                m_WATTS_LAMP3 = value;
                m_WATTS_LAMP3Set = true;
                m_WATTS_LAMP3Nil = false;
            }
        }

        /// <summary>
        /// bExempt has no Nil flag. A null read leaves the last value, and a new instance reports
        /// false.
        /// </summary>
        public bool bExempt
        {
            get { return m_bExempt; }
            set
            {
                m_bExempt = value;
                m_bExemptSet = true;
            }
        }

        public string sSchNote1
        {
            get { return m_sSchNote1; }
            set
            {
                m_sSchNote1 = value;
                m_sSchNote1Set = true;
            }
        }

        public string sSchNote2
        {
            get { return m_sSchNote2; }
            set
            {
                m_sSchNote2 = value;
                m_sSchNote2Set = true;
            }
        }

        public string sSchNote3
        {
            get { return m_sSchNote3; }
            set
            {
                m_sSchNote3 = value;
                m_sSchNote3Set = true;
            }
        }

        /// <summary>
        /// Assigning this raises only its own Set flag, so Edit can change the schedule flag
        /// without touching any other column.
        /// </summary>
        public bool bShowInSchedule
        {
            get { return m_bShowInSchedule; }
            set
            {
                m_bShowInSchedule = value;
                m_bShowInScheduleSet = true;
            }
        }

        /// <summary>
        /// Returns zero for a null elevation. dDefaultElev_IsNil tells a null apart from a stored
        /// zero.
        /// </summary>
        public double dDefaultElev
        {
            get
            {
                if (!m_dDefaultElevNil)
                {
                    return m_dDefaultElev;
                }
                return 0;
            }
            set
            {
                m_dDefaultElev = value;
                m_dDefaultElevSet = true;
                m_dDefaultElevNil = false;
            }
        }

        public double dEnergyWatts
        {
            get
            {
                if (!m_dEnergyWattsNil)
                {
                    return m_dEnergyWatts;
                }
                return 0;
            }
            set
            {
                m_dEnergyWatts = value;
                m_dEnergyWattsSet = true;
                m_dEnergyWattsNil = false;
            }
        }

        /// <summary>
        /// Without a Nil flag, this can only write a string value, or a null reference if one is
        /// assigned.
        /// </summary>
        public string sFixtureType
        {
            get { return m_sFixtureType; }
            set
            {
                m_sFixtureType = value;
                m_sFixtureTypeSet = true;
            }
        }


        /// <summary>
        /// Requests a null write on the next AddNew or Edit. The stored int stays in the field, but
        /// the getter now reports 0 and IsNil reports true. A later assignment through the property
        /// cancels the request, and a load replaces the flag with what the database returns.
        /// </summary>
        public void EGRESS_LUM_LAMP1_SetNil()
        {
            m_EGRESS_LUM_LAMP1Set = true;
            m_EGRESS_LUM_LAMP1Nil = true;
        }

        /// <summary>
        /// After this call the getter returns the empty string even though the old text is still
        /// held. Update writes null for LOAD_DES2.
        /// </summary>
        public void LOAD_DES2_SetNil()
        {
            m_LOAD_DES2Set = true;
            m_LOAD_DES2Nil = true;
        }

        /// <summary>
        /// Raises both flags together, so Update includes KVA2 and writes null for it.
        /// </summary>
        public void KVA2_SetNil()
        {
            m_KVA2Set = true;
            m_KVA2Nil = true;
        }

        public void sLamp2_SetNil()
        {
            m_sLamp2Set = true;
            m_sLamp2Nil = true;
        }

        /// <summary>
        /// Same pattern as KVA2_SetNil, for LUM_LAMP2.
        /// </summary>
        public void LUM_LAMP2_SetNil()
        {
            m_LUM_LAMP2Set = true;
            m_LUM_LAMP2Nil = true;
        }

        public void EGRESS_LUM_LAMP2_SetNil()
        {
            m_EGRESS_LUM_LAMP2Set = true;
            m_EGRESS_LUM_LAMP2Nil = true;
        }

        public void LMP_DEPR2_SetNil()
        {
            m_LMP_DEPR2Set = true;
            m_LMP_DEPR2Nil = true;
        }

        public void NO_LAMP2_SetNil()
        {
            m_NO_LAMP2Set = true;
            m_NO_LAMP2Nil = true;
        }

        public void BALLAST2_SetNil()
        {
            m_BALLAST2Set = true;
            m_BALLAST2Nil = true;
        }

        public void WATTS_LAMP2_SetNil()
        {
            m_WATTS_LAMP2Set = true;
            m_WATTS_LAMP2Nil = true;
        }

        /// <summary>
        /// Starts the null write for LOAD_DES3. Any text assigned earlier is no longer returned by
        /// the getter.
        /// </summary>
        public void LOAD_DES3_SetNil()
        {
            m_LOAD_DES3Set = true;
            m_LOAD_DES3Nil = true;
        }

        public void KVA3_SetNil()
        {
            m_KVA3Set = true;
            m_KVA3Nil = true;
        }

        public void sLamp3_SetNil()
        {
            m_sLamp3Set = true;
            m_sLamp3Nil = true;
        }

        public void LUM_LAMP3_SetNil()
        {
            m_LUM_LAMP3Set = true;
            m_LUM_LAMP3Nil = true;
        }

        /// <summary>
        /// The int field keeps its old value, but it is not written while the Nil flag is set.
        /// </summary>
        public void EGRESS_LUM_LAMP3_SetNil()
        {
            m_EGRESS_LUM_LAMP3Set = true;
            m_EGRESS_LUM_LAMP3Nil = true;
        }

        public void LMP_DEPR3_SetNil()
        {
            m_LMP_DEPR3Set = true;
            m_LMP_DEPR3Nil = true;
        }

        public void NO_LAMP3_SetNil()
        {
            m_NO_LAMP3Set = true;
            m_NO_LAMP3Nil = true;
        }

        public void BALLAST3_SetNil()
        {
            m_BALLAST3Set = true;
            m_BALLAST3Nil = true;
        }

        public void WATTS_LAMP3_SetNil()
        {
            m_WATTS_LAMP3Set = true;
            m_WATTS_LAMP3Nil = true;
        }

        /// <summary>
        /// If dDefaultElev is read after this call but before any write, it returns 0 and
        /// dDefaultElev_IsNil returns true, even though no null has been stored yet.
        /// </summary>
        public void dDefaultElev_SetNil()
        {
            m_dDefaultElevSet = true;
            m_dDefaultElevNil = true;
        }

        /// <summary>
        /// The request lasts until a property assignment or the next load overrides the Nil flag;
        /// clearAllFields does not reset it.
        /// </summary>
        public void dEnergyWatts_SetNil()
        {
            m_dEnergyWattsSet = true;
            m_dEnergyWattsNil = true;
        }

        /// <summary>
        /// True after a load that returned DBNull for the column, or after SetNil. False after a
        /// typed load or a property assignment. clearAllFields does not change it.
        /// </summary>
        public bool EGRESS_LUM_LAMP1_IsNil()
        {
            return m_EGRESS_LUM_LAMP1Nil;
        }

        /// <summary>
        /// Lets callers distinguish a null LOAD_DES2 from an empty string, since the getter returns
        /// the empty string for both.
        /// </summary>
        public bool LOAD_DES2_IsNil()
        {
            return m_LOAD_DES2Nil;
        }

        /// <summary>
        /// Reports the flag only. KVA2 itself returns 0 whenever this is true.
        /// </summary>
        public bool KVA2_IsNil()
        {
            return m_KVA2Nil;
        }

        public bool sLamp2_IsNil()
        {
            return m_sLamp2Nil;
        }

        public bool LUM_LAMP2_IsNil()
        {
            return m_LUM_LAMP2Nil;
        }

        public bool EGRESS_LUM_LAMP2_IsNil()
        {
            return m_EGRESS_LUM_LAMP2Nil;
        }

        public bool LMP_DEPR2_IsNil()
        {
            return m_LMP_DEPR2Nil;
        }

        public bool NO_LAMP2_IsNil()
        {
            return m_NO_LAMP2Nil;
        }

        public bool BALLAST2_IsNil()
        {
            return m_BALLAST2Nil;
        }

        public bool WATTS_LAMP2_IsNil()
        {
            return m_WATTS_LAMP2Nil;
        }

        public bool LOAD_DES3_IsNil()
        {
            return m_LOAD_DES3Nil;
        }

        public bool KVA3_IsNil()
        {
            return m_KVA3Nil;
        }

        public bool sLamp3_IsNil()
        {
            return m_sLamp3Nil;
        }

        public bool LUM_LAMP3_IsNil()
        {
            return m_LUM_LAMP3Nil;
        }

        public bool EGRESS_LUM_LAMP3_IsNil()
        {
            return m_EGRESS_LUM_LAMP3Nil;
        }

        public bool LMP_DEPR3_IsNil()
        {
            return m_LMP_DEPR3Nil;
        }

        public bool NO_LAMP3_IsNil()
        {
            return m_NO_LAMP3Nil;
        }

        public bool BALLAST3_IsNil()
        {
            return m_BALLAST3Nil;
        }

        public bool WATTS_LAMP3_IsNil()
        {
            return m_WATTS_LAMP3Nil;
        }

        /// <summary>
        /// A true result may reflect a pending SetNil request rather than the stored record.
        /// </summary>
        public bool dDefaultElev_IsNil()
        {
            return m_dDefaultElevNil;
        }

        /// <summary>
        /// Reports the same flag that Update uses to decide whether dEnergyWatts is written as
        /// null.
        /// </summary>
        public bool dEnergyWatts_IsNil()
        {
            return m_dEnergyWattsNil;
        }
    }
}
