/*
 * Reads and writes rows of the tblLtgGroupBoundary table, with fields ixLtgGroupBoundary,
 * ixLtgGroup, iNumber, dX and dY, through a shared DBConnection. Property setters store a value
 * and flag it as set. AddNew or Edit then runs Update, which sends only the flagged fields as a
 * flat name/value array and copies the record the database returns back into the fields. Seek
 * loads a row by its key, and Edit targets the key current when it is called, so a caller seeks or
 * sets the key first, then assigns fields, then calls Edit.
 */
using Jet64Lib;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorleRa.DB.Electrical
{
    class tblLtgGroupBoundary
    {
        /// <summary>
        /// With a null database, Seek returns false and Update, Delete and Close do nothing.
        /// </summary>
        private DBConnection database;

        private int m_ixLtgGroupBoundary;
        private int m_ixLtgGroup;
        private int m_iNumber;
        private double m_dX;
        private double m_dY;

        private bool m_bAddNew;
        private bool m_bEdit;
        /// <summary>
        /// Key of the row Edit rewrites, captured from m_ixLtgGroupBoundary when Edit is called;
        /// clearAllFields resets it to 0.
        /// </summary>
        private int m_ixLtgGroupBoundaryToEdit;

        /// <summary>
        /// One flag per field; Update writes only the fields whose flag is true.
        /// </summary>
        private bool m_ixLtgGroupBoundarySet;
        private bool m_ixLtgGroupSet;
        private bool m_iNumberSet;
        private bool m_dXSet;
        private bool m_dYSet;

        public tblLtgGroupBoundary(DBConnection _db)
        {
            this.database = _db;
            this.m_bAddNew = false;
            this.m_bEdit = false;
            this.m_ixLtgGroupBoundaryToEdit = 0;
            this.m_ixLtgGroupBoundary = 0;
            this.m_ixLtgGroup = 0;
            this.m_iNumber = 0;
            this.m_dX = 0.0;
            this.m_dY = 0.0;
            // Clearing here makes the zeroed fields count as unset, so an AddNew right after
            // construction writes nothing.
            this.clearAllFields();
        }

        public bool Seek(int index)
        {
            if (this.database != null)
            {
                // Selecting the primary-key index before seeking makes the key match
                // ixLtgGroupBoundary even if SetCurrentIndex chose another index earlier.
                this.database.Table("tblLtgGroupBoundary", "ixLtgGroupBoundary");
                object key = index;
                object record;
                if (this.database.Seek(ref key, out record))
                {
                    // A found row overwrites the fields and clears all set flags, so values
                    // assigned before a Seek are discarded.
                    this.TransferData(ref record);
                    return true;
                }
            }
            return false;
        }

        public void Close()
        {
            if (this.database != null)
            {
                this.database.CloseTable("tblLtgGroupBoundary");
            }
        }

        public void SetCurrentIndex(string sIndex)
        {
            if (this.database != null)
            {
                this.database.Table("tblLtgGroupBoundary", sIndex);
            }
        }

        public void AddNew()
        {
            this.m_bAddNew = true;
            this.m_bEdit = false;
            this.Update();
        }

        public void Edit()
        {
            this.m_bAddNew = false;
            this.m_bEdit = true;
            // The key comes from the current field, which is the last loaded row's key unless the
            // caller has assigned ixLtgGroupBoundary since then.
            this.m_ixLtgGroupBoundaryToEdit = this.m_ixLtgGroupBoundary;
            this.Update();
        }

        public void Delete()
        {
            if (this.database != null)
            {
                this.database.Table("tblLtgGroupBoundary", "ixLtgGroupBoundary");
                // Seek also reloads the fields from the row before it is deleted; nothing is
                // deleted if the key is not found.
                if (this.Seek(this.m_ixLtgGroupBoundary))
                {
                    this.database.Delete();
                }
            }
        }

        private void Update()
        {
            if (this.database != null)
            {
                IList<object> list = new List<object>();
                if (this.m_ixLtgGroupBoundarySet)
                {
                    list.Add("ixLtgGroupBoundary");
                    list.Add(this.m_ixLtgGroupBoundary);
                }
                if (this.m_ixLtgGroupSet)
                {
                    list.Add("ixLtgGroup");
                    list.Add(this.m_ixLtgGroup);
                }
                if (this.m_iNumberSet)
                {
                    list.Add("iNumber");
                    list.Add(this.m_iNumber);
                }
                if (this.m_dXSet)
                {
                    list.Add("dX");
                    list.Add(this.m_dX);
                }
                if (this.m_dYSet)
                {
                    list.Add("dY");
                    list.Add(this.m_dY);
                }
                int count = list.Count;
                // With no flagged fields nothing is written, and the add and edit mode flags stay
                // as they were.
                if (count != 0)
                {
                    // The array alternates names and values in fixed field order, e.g. setting
                    // ixLtgGroup 5 and dX 2.5 gives {"ixLtgGroup", 5, "dX", 2.5}.
                    object[] array = new object[count];
                    int num = 0;
                    foreach (object current in list)
                    {
                        array[num] = current;
                        num++;
                    }
                    object passedRecord = array;
                    if (this.m_bAddNew)
                    {
                        if (this.database.Table("tblLtgGroupBoundary", "ixLtgGroupBoundary"))
                        {
                            object appended;
                            this.database.Append(ref passedRecord, false, out appended);
                            this.TransferData(ref appended);
                        }
                    }
                    else
                    {
                        // The array is already built, so this Seek, which overwrites the fields
                        // and clears the flags, does not change what Replace writes; the returned
                        // record then refills the fields.
                        if (this.m_bEdit && this.Seek(this.m_ixLtgGroupBoundaryToEdit))
                        {
                            object replaced;
                            this.database.Replace(ref passedRecord, out replaced);
                            this.TransferData(ref replaced);
                        }
                    }
                    // The reset runs after either branch, even when the table open or Seek failed,
                    // so pending values are discarded either way.
                    this.m_bAddNew = false;
                    this.m_bEdit = false;
                    this.clearAllFields();
                }
            }
        }

        private void clearAllFields()
        {
            this.m_ixLtgGroupBoundarySet = false;
            this.m_ixLtgGroupSet = false;
            this.m_iNumberSet = false;
            this.m_dXSet = false;
            this.m_dYSet = false;
            this.m_ixLtgGroupBoundaryToEdit = 0;
        }

        private void TransferData(ref object passedRecord)
        {
            if (passedRecord is object[])
            {
                object[] array = passedRecord as object[];
                // Entries are read in pairs, name at i and value at i + 1; a value of another
                // type, such as a long for an int field, is skipped and the field keeps its old
                // value.
                for (int i = 0; i < array.Length; i += 2)
                {
                    if (array[i] is string)
                    {
                        string text = array[i] as string;
                        if (text == "ixLtgGroupBoundary")
                        {
                            if (array[i + 1] is int)
                            {
                                this.m_ixLtgGroupBoundary = (int)array[i + 1];
                            }
                        }
                        else if (text == "ixLtgGroup")
                        {
                            if (array[i + 1] is int)
                            {
                                this.m_ixLtgGroup = (int)array[i + 1];
                            }
                        }
                        else if (text == "iNumber")
                        {
                            if (array[i + 1] is int)
                            {
                                this.m_iNumber = (int)array[i + 1];
                            }
                        }
                        else if (text == "dX")
                        {
                            if (array[i + 1] is double)
                            {
                                this.m_dX = (double)array[i + 1];
                            }
                        }
                        else if (text == "dY")
                        {
                            if (array[i + 1] is double)
                            {
                                this.m_dY = (double)array[i + 1];
                            }
                        }
                    }
                }
                // After a load, later AddNew or Edit calls write only the fields assigned after
                // this point.
                this.clearAllFields();
            }
        }

        /// <summary>
        /// Each setter also marks its field as set, which is what makes Update include it; reading
        /// never changes a flag.
        /// </summary>
        public int ixLtgGroupBoundary
        {
            get
            {
                return this.m_ixLtgGroupBoundary;
            }
            set
            {
                this.m_ixLtgGroupBoundary = value;
                this.m_ixLtgGroupBoundarySet = true;
            }
        }

        public int ixLtgGroup
        {
            get
            {
                return this.m_ixLtgGroup;
            }
            set
            {
                this.m_ixLtgGroup = value;
                this.m_ixLtgGroupSet = true;
            }
        }

        public int iNumber
        {
            get
            {
                return this.m_iNumber;
            }
            set
            {
                this.m_iNumber = value;
                this.m_iNumberSet = true;
            }
        }

        public double dX
        {
            get
            {
                return this.m_dX;
            }
            set
            {
                this.m_dX = value;
                this.m_dXSet = true;
            }
        }

        public double dY
        {
            get
            {
                return this.m_dY;
            }
            set
            {
                this.m_dY = value;
                this.m_dYSet = true;
            }
        }
    }
}
