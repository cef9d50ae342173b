/*
 * Opens the given database file through a new DBConnection on construction and stores the table
 * name, throwing InvalidOperationException with the open call's report when the connection status
 * is not OK.
 */
using System;
using Jet64Lib;

namespace DorleRa.DB.Utils
{
    public class TableHelper
    {
        // Instance Variables:

        private DBConnection _connection;
        private string _tableName;

        // Constructor:

        public TableHelper(string fileName, string tableName)
        {
            _connection = new DBConnection();
            string strReport = _connection.Open(fileName, false, false);
            if (!_connection.StatusIsOk())
                throw new InvalidOperationException("Failed to open database: " + strReport);

            _tableName = tableName;
        }
    }
}
