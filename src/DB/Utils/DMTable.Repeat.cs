/*
 * Wraps a DBConnection for one table and index name. Seek and Delete first pass the stored table
 * and index names to the connection's Table call, then seek an integer key, and Delete removes a
 * record only when that seek succeeds. When the connection is null, each operation does nothing:
 * Seek reports false and IsEOF reports true.
 */
using Jet64Lib;



namespace DorleRa.DB.Utils
{
    #region DMTable
    public class DMTable
    {
        #region Member
        private DBConnection _database = null;
        private string _tableName = null;
        private string _indexName = null;
        #endregion
        #region Constructor
        public DMTable(DBConnection db, string tableName, string tableIndexName)
        {
            _database = db;
            _tableName = tableName;
            _indexName = tableIndexName;
        }
        #endregion
        #region Public member
        public string TableName
        {
            get
            {
                return _tableName;
            }
        }
        public string IndexName
        {
            get
            {
                return _indexName;
            }
        }
        #endregion
        #region public functions
        /// <summary>
        /// Returns false with seekReturn left null when there is no connection or the connection's
        /// Seek fails.
        /// </summary>
        public bool Seek(int index, out object seekReturn)
        {
            seekReturn = null;
            if (_database != null)
            {
                _database.Table(TableName, IndexName);
                // The connection's Seek takes the key by ref as an object, so the int is boxed
                // into a local first.
                object i = index;
                if (_database.Seek(ref i, ref seekReturn))
                {
                    return true;
                }
            }
            return false;
        }
        public bool IsEOF()
        {
            if (_database != null)
            {
                return _database.IsEOF();
            }
            return true;
        }
        public void Close()
        {
            if (_database != null)
            {
                _database.CloseTable(TableName);
            }
        }
        /// <summary>
        /// The stored _indexName is not changed, so the next Seek or Delete passes IndexName to
        /// Table again in place of sIndex.
        /// </summary>
        public void SetCurrentIndex(string sIndex)
        {
            if (_database != null)
            {
                _database.Table(TableName, sIndex);
            }
        }
        public void Delete(int ixDelete)
        {
            if (_database != null)
            {
                _database.Table(TableName, IndexName);
                object seekReturn;
                // Delete runs only after a successful seek on ixDelete, so a key that is not found
                // deletes nothing.
                if (Seek(ixDelete, out seekReturn))
                    _database.Delete();
            }
        }
        #endregion
    }
    #endregion
}
