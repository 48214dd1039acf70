/*
 * HelperMethods, database: whether a server answers, the next transaction number to propose,
 * attributes (the SetAttribute procedure), the AR payment link of a customer, the attribute
 * columns the report query builder offers for a table, and whether a transaction has reached
 * the cloud copy of the database.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace CustomControls
{
    public static partial class HelperMethods
    {
        /// <summary>Whether a connection to the database opens within five seconds (a blank user means the store login).</summary>
        public static bool isDatabaseAvailable(string ip, string user, string pass, string db)
        {
            if (string.IsNullOrWhiteSpace(ip)) return false;
            if (string.IsNullOrEmpty(user)) { user = DBConnections.DB_USER; pass = DBConnections.DB_PASS; }
            var builder = new SqlConnectionStringBuilder(SQLCtrl.ConnectionString(ip, user, pass, db)) { ConnectTimeout = 5 };
            try
            {
                using (var conn = new SqlConnection(builder.ConnectionString))
                {
                    conn.Open();
                    return true;
                }
            }
            catch (Exception ex)
            {
                addErrorLog("isDatabaseAvailable " + ip + ": " + ex.Message);
                return false;
            }
        }

        /// <summary>One more than the highest transaction number of the store and till (1 for the first).</summary>
        public static int getNextTransactionNumber(bool cloud, int storeID, int tillNumber)
        {
            using (var sql = new SQLCtrl(cloud, false))
            {
                sql.AddParam(storeID, "@StoreID", SqlDbType.Int);
                sql.AddParam(tillNumber, "@TillNumber", SqlDbType.Int);
                sql.ReaderQuery("SELECT ISNULL(MAX(TransactionNumber), 0) + 1 AS NextNumber FROM Transactions WITH (NOLOCK) WHERE StoreID = @StoreID AND TillNumber = @TillNumber");
                int next = sql.sqlReader.Read() ? ConvertToInt(sql.sqlReader["NextNumber"]) : 1;
                sql.Close();
                return next;
            }
        }

        /// <summary>Saves an attribute of a row (table, key, attribute name) through the SetAttribute procedure.</summary>
        public static void saveAttribute(SQLCtrl sql, string table, string pkey, string name, string value)
        {
            sql.Parameters.Clear();
            sql.AddParam(table, "@table", SqlDbType.NVarChar);
            sql.AddParam(pkey, "@pkey", SqlDbType.NVarChar);
            sql.AddParam(name, "@name", SqlDbType.NVarChar);
            sql.AddParam(value, "@value", SqlDbType.NVarChar);
            sql.RunProc("SetAttribute");
        }

        /// <summary>
        /// The AR payment link of the customer named by controlNumber ("storeID-customerID"): the URL
        /// from setting POSSETUP_ARPAYMENT_URL, else the store's 'AR Payment URL' attribute, followed by
        /// ?InvoiceID= and the customer's rowguid. "" when no URL is set up or the customer is unknown.
        /// With copyToClipboard the link is also put on the clipboard.
        /// </summary>
        public static string getPaymentLink(string controlNumber, bool copyToClipboard)
        {
            int dash = controlNumber == null ? -1 : controlNumber.IndexOf('-');
            if (dash <= 0) return "";
            int storeID = ConvertToInt(controlNumber.Substring(0, dash));
            int customerID = ConvertToInt(controlNumber.Substring(dash + 1));
            string url = getLocalSettings("POSSETUP_ARPAYMENT_URL");
            string rowguid = "";
            using (var sql = new SQLCtrl())
            {
                sql.AddParam(storeID, "@storeID", SqlDbType.Int);
                if (url.Length == 0)
                {
                    sql.ReaderQuery("SELECT dbo.GetAttribute('Stores', @storeID, 'AR Payment URL') AS ARPaymentURL");
                    if (sql.sqlReader.Read()) url = sql.sqlReader["ARPaymentURL"].ToString();
                }
                sql.AddParam(customerID, "@customerID", SqlDbType.Int);
                sql.ReaderQuery("SELECT rowguid FROM Customers WITH (NOLOCK) WHERE CustomerID = @customerID AND StoreID = @storeID");
                if (sql.sqlReader.Read()) rowguid = sql.sqlReader["rowguid"].ToString();
                sql.Close();
            }
            if (url.Length == 0 || rowguid.Length == 0) return "";
            string link = (url.Contains("InvoiceID") ? url : url + "?InvoiceID=") + rowguid;
            if (copyToClipboard) Clipboard.SetDataObject(link, true, 3, 300);
            return link;
        }

        /// <summary>
        /// Adds to columns one query-builder entry {name, SQL expression, type "C", value-list query} per
        /// attribute type defined for table: the value is dbo.GetAttribute(table, alias.key, name),
        /// where the key is Sku for Skus and rowguid for other tables.
        /// </summary>
        public static void getQueryColumnList(string table, string alias, List<string[]> columns)
        {
            string key = string.Equals(table, "Skus", StringComparison.OrdinalIgnoreCase) ? "Sku" : "rowguid";
            using (var sql = new SQLCtrl())
            {
                sql.AddParam(table, "@table", SqlDbType.NVarChar);
                sql.ReaderQuery("SELECT AttributeTypeID, [Name] FROM AttributeTypes WITH (NOLOCK) WHERE [Table] = @table ORDER BY [Name]");
                while (sql.sqlReader.Read())
                {
                    string name = sql.sqlReader["Name"].ToString();
                    string quoted = "'" + name.Replace("'", "''") + "'";
                    columns.Add(new[]
                    {
                        name,
                        "dbo.GetAttribute('" + table.Replace("'", "''") + "', " + alias + "." + key + ", " + quoted + ")",
                        "C",
                        "select distinct AttributeValue as QueryColumn from AttributeValues with (nolock) where AttributeTypeID = " +
                            ConvertToInt(sql.sqlReader["AttributeTypeID"]) + " order by AttributeValue"
                    });
                }
                sql.Close();
            }
        }

        /// <summary>
        /// Whether the transaction (rowguid) is on the cloud copy of the database. True when no cloud
        /// server is set up; otherwise, when it is not there yet or the cloud cannot be reached, the
        /// user is told and the answer is false.
        /// </summary>
        public static bool isTransactionSyncDone(string rowguid)
        {
            if (string.IsNullOrWhiteSpace(DBConnections.CLOUD_IP)) return true;
            bool found = false;
            try
            {
                using (var sql = new SQLCtrl(true, false))
                {
                    sql.AddParam(rowguid, "@rowguid", SqlDbType.NVarChar);
                    sql.ReaderQuery("SELECT 1 AS Found FROM Transactions WITH (NOLOCK) WHERE rowguid = @rowguid");
                    found = sql.sqlReader.Read();
                    sql.Close();
                }
            }
            catch (Exception ex)
            {
                addErrorLog("isTransactionSyncDone " + rowguid + ": " + ex.Message);
            }
            if (!found)
                CustomMessageBox.Show("This transaction has not been synchronized yet. Please try again in a few minutes.",
                    Defaults.ProductShortName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return found;
        }
    }
}
