// Stand-in for Jet64Lib, the Jet database engine wrapper, which can't be had here. Written from
// its callers, it does the real work over a database file that System.Data.DataSet reads and
// writes as XML with its schema, so column types, nulls and auto-numbered keys survive.
// Rows go in and out as object[] of alternating column name and value, DBNull.Value for nulls.
using System;
using System.Collections.Generic;
using System.Data;

namespace Jet64Lib
{
    public class DBConnection
    {
        private DataSet _data;
        private string _filePath;
        private DataTable _table;
        // The index column and position of each table selected since it was last closed.
        private readonly Dictionary<string, Cursor> _cursors = new Dictionary<string, Cursor>();

        private class Cursor
        {
            public string Index;
            public int Position;
        }

        /// <summary>Reads the database file; returns a report, or "" when the file can't be read.
        /// The two flags are not used here.</summary>
        public string Open(string filePath, bool flag1, bool flag2)
        {
            Close();
            var data = new DataSet();
            try
            {
                data.ReadXml(filePath, XmlReadMode.ReadSchema);
            }
            catch (Exception)
            {
                return "";
            }
            _data = data;
            _filePath = filePath;
            return "Opened " + filePath + " with " + data.Tables.Count + " tables.";
        }

        public bool IsOpen()
        {
            return _data != null;
        }

        public bool StatusIsOk()
        {
            return _data != null;
        }

        /// <summary>Writes any changes back to the file and closes it.</summary>
        public void Close()
        {
            if (_data != null && _data.HasChanges())
            {
                _data.AcceptChanges();
                _data.WriteXml(_filePath, XmlWriteMode.WriteSchema);
            }
            _data = null;
            _table = null;
            _cursors.Clear();
        }

        /// <summary>Selects a table and the column that orders it and that Seek matches.</summary>
        public bool Table(string tableName, string indexName)
        {
            DataTable table = _data != null && _data.Tables.Contains(tableName) ? _data.Tables[tableName] : null;
            _table = table != null && table.Columns.Contains(indexName) ? table : null;
            if (_table == null)
                return false;
            Cursor cursor;
            if (!_cursors.TryGetValue(tableName, out cursor))
                _cursors[tableName] = cursor = new Cursor();
            cursor.Index = indexName;
            return true;
        }

        public void CloseTable(string tableName)
        {
            _cursors.Remove(tableName);
            if (_table != null && _table.TableName == tableName)
                _table = null;
        }

        public bool Top(out object record)
        {
            return MoveTo(0, out record);
        }

        public bool Skip(int count, out object record)
        {
            return MoveTo(CurrentCursor().Position + count, out record);
        }

        public bool IsEOF()
        {
            return CurrentRow() == null;
        }

        /// <summary>Goes to the row whose index column equals key.</summary>
        public bool Seek(ref object key, out object record)
        {
            record = null;
            if (_table == null)
                return false;
            int position = Rows().Find(key);
            return position >= 0 && MoveTo(position, out record);
        }

        /// <summary>Adds a row from name/value pairs; the key column is numbered when the pairs don't
        /// give it. The flag is not used here.</summary>
        public bool Append(ref object fieldsAndValues, bool flag, out object record)
        {
            record = null;
            if (_table == null)
                return false;
            DataRow row = _table.NewRow();
            SetFields(row, (object[])fieldsAndValues);
            _table.Rows.Add(row);
            record = ToRecord(row);
            return true;
        }

        /// <summary>Sets the name/value pairs on the current row.</summary>
        public bool Replace(ref object fieldsAndValues, out object record)
        {
            record = null;
            DataRow row = CurrentRow();
            if (row == null)
                return false;
            SetFields(row, (object[])fieldsAndValues);
            record = ToRecord(row);
            return true;
        }

        /// <summary>Removes the current row.</summary>
        public bool Delete()
        {
            DataRow row = CurrentRow();
            if (row == null)
                return false;
            row.Delete();
            return true;
        }

        private Cursor CurrentCursor()
        {
            return _cursors[_table.TableName];
        }

        /// <summary>The row at the current table's position, or null at the end or with no table.</summary>
        private DataRow CurrentRow()
        {
            if (_table == null)
                return null;
            DataView rows = Rows();
            int position = CurrentCursor().Position;
            return position < rows.Count ? rows[position].Row : null;
        }

        private DataView Rows()
        {
            return new DataView(_table, null, CurrentCursor().Index, DataViewRowState.CurrentRows);
        }

        private bool MoveTo(int position, out object record)
        {
            record = null;
            if (_table == null)
                return false;
            DataView rows = Rows();
            CurrentCursor().Position = Math.Min(Math.Max(position, 0), rows.Count);
            if (position < 0 || position >= rows.Count)
                return false;
            record = ToRecord(rows[position].Row);
            return true;
        }

        private static void SetFields(DataRow row, object[] fieldsAndValues)
        {
            for (int i = 0; i + 1 < fieldsAndValues.Length; i += 2)
                row[(string)fieldsAndValues[i]] = fieldsAndValues[i + 1] ?? DBNull.Value;
        }

        private static object[] ToRecord(DataRow row)
        {
            var record = new object[row.Table.Columns.Count * 2];
            for (int i = 0; i < row.Table.Columns.Count; i++)
            {
                record[2 * i] = row.Table.Columns[i].ColumnName;
                record[2 * i + 1] = row[i];
            }
            return record;
        }
    }
}
