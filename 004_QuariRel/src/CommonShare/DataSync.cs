/*
 * State of the cloud copy of the store database (the database DB_NAME on CLOUD_IP).
 */
using System;
using CustomControls;

namespace CommonShare
{
    public static class DataSync
    {
        /// <summary>
        /// True when the cloud copy holds no data yet: it has no customer rows, or not even the
        /// Customers table.
        /// </summary>
        public static bool CloudDatabaseIsBlank()
        {
            try
            {
                using (SQLCtrl sql = new SQLCtrl(true))
                {
                    sql.ReaderQuery("SELECT COUNT(*) FROM Customers");
                    bool blank = !sql.sqlReader.Read() || Convert.ToInt32(sql.sqlReader[0]) == 0;
                    sql.Close();
                    return blank;
                }
            }
            catch (System.Data.SqlClient.SqlException)
            {
                return true;
            }
        }
    }
}
