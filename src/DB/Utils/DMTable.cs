/*
 * Wraps a database connection around one named table and a default index, so callers can look up,
 * delete and close records by integer key. Each lookup reselects the table on that index before
 * searching, and a missing connection makes every operation a no-op or a failure result.
 */
using Jet64Lib;

namespace DorleRa.DB.Utils
{
    public class DMTable
    {
        private DBConnection _database;
        private string _tableName;
        private string _indexName;
        public string TableName
        {
            get { return _tableName; }
        }
        public string IndexName
        {
            get { return _indexName; }
        }
        public DMTable(DBConnection db,string tableName,string tableIndexName)
        {
            _database = db;
            _tableName = tableName;
            _indexName = tableIndexName;
        }

        /// <summary>
        /// The int key is boxed into an object because the connection's Seek takes it by reference;
        /// false means no connection or no match.
        /// </summary>
        public bool Seek(int index, out object seekReturn)
        {
            seekReturn = null;
            if(_database !=null)
            {
                _database.Table(TableName , IndexName);  
                object seekObject = index;
                if(_database.Seek(ref seekObject,out seekReturn))
                {
                    return true ;   
                }
            }
            return false;
        }
        public bool IsEOF()
        {
            // A missing connection counts as end of file.
            return _database == null|| _database.IsEOF();
        }
        public void Close()
        {
            if (_database != null)
            {
                _database.CloseTable(TableName);
            }
        }
        /// <summary>
        /// The stored index name stays unchanged, so the next Seek or Delete switches back to it.
        /// </summary>
        public void SetCurrentIndex(string sIndex)
        {
            if(_database != null)
            {
                _database.Table(TableName, sIndex);
            }
        }
        /// <summary>
        /// The delete runs only after a successful Seek, so a missing key deletes nothing.
        /// </summary>
        public void Delete(int ixDelete)
        {
            if(_database !=null)
            {
                _database.Table(TableName, IndexName);
                object seekReturn;
                if(Seek(ixDelete,out seekReturn))
                {
                    _database.Delete();
                }
            }
        }
    }
}
