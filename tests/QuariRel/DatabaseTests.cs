/*
 * The comic module's database on the SQL Server stand-in (started by tests/run.sh; the "Comic
 * forms" collection builds it from the Upgrade and CreateSP scripts): Utils.RunDefault runs them
 * again without an error, and the procedures that carry rules give their callers what they read:
 * subscriptions, series codes and groups, licences per computer, reconcile lines saved and
 * loaded, and receiving.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using CustomControls;
using Newtonsoft.Json;
using QuariRel.Shared.RestHelperEntity;
using Xunit;

namespace Tests.QuariRel
{
    /// <summary>
    /// Rows that these tests add use T7 names, T7 codes and customers 7101 to 7103, which keeps
    /// them apart in the collection's shared database.
    /// </summary>
    [Collection("Comic forms")]
    public class DatabaseTests
    {
        /// <summary>Utils is internal to the module, so its start-up step is called by name.</summary>
        private static void RunDefault() =>
            typeof(global::QuariRel.PCMethods).Assembly.GetType("QuariRel.Utils").GetMethod("RunDefault").Invoke(null, null);

        /// <summary>Rows of a procedure (or of SQL text) called with name/value pairs.</summary>
        private static List<Dictionary<string, object>> Rows(string procOrSql, params object[] p)
        {
            using (var sql = new SQLCtrl(false, false))
            {
                // p alternates name and value, while AddParam takes the value first. With an odd
                // count, p[i + 1] would run past the end.
                for (int i = 0; i < p.Length; i += 2) sql.AddParam(p[i + 1], (string)p[i]);
                // Any space marks SQL text, which is run as a query. A bare name is run as a
                // stored procedure. INSERT and DELETE text also goes through here and yields an
                // empty list.
                if (procOrSql.Contains(" ")) sql.ReaderQuery(procOrSql); else sql.RunProc(procOrSql);
                var rows = new List<Dictionary<string, object>>();
                while (sql.sqlReader.Read())
                {
                    var row = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                    // Column names are keyed without regard to case, so "Id" and "ID" find the
                    // same value. A repeated column name keeps its last value.
                    for (int c = 0; c < sql.sqlReader.FieldCount; c++) row[sql.sqlReader.GetName(c)] = sql.sqlReader.GetValue(c);
                    rows.Add(row);
                }
                sql.Close();
                return rows;
            }
        }

        /// <summary>Calls a procedure with name/value pairs and SqlParameters; returns the parameters after the call.</summary>
        private static SqlParameterCollection Call(string proc, params object[] p)
        {
            // Parameters is returned after Close, so callers read output and return values from
            // it. This SQLCtrl is not disposed.
            var sql = new SQLCtrl(false, false);
            for (int i = 0; i < p.Length; i++)
            {
                // A SqlParameter item takes one slot, while a name/value pair takes two, with i++
                // skipping the value. For example, ("@a", 1, Out(...)) adds @a = 1 and then the
                // output parameter.
                if (p[i] is SqlParameter sp) sql.AddParam(sp);
                else sql.AddParam(p[i + 1], (string)p[i++]);
            }
            // RETURN_VALUE is always added last, so every Call can read the procedure's return
            // code.
            sql.AddParam("RETURN_VALUE", SqlDbType.Int, ParameterDirection.ReturnValue);
            sql.RunProc(proc);
            sql.Close();
            return sql.Parameters;
        }

        private static SqlParameter Out(string name, SqlDbType type, int size = 0) =>
            new SqlParameter(name, type) { Direction = ParameterDirection.Output, Size = size };

        private static int SubscriptionExists(string series, int customer) =>
            Convert.ToInt32(Call("db_CheckIfSubscriptionExist", "@SeriesCode", series, "@CustomerID", customer, Out("@IsExist", SqlDbType.Int))["@IsExist"].Value);

        [Fact]
        public void RunDefaultRunsTwiceWithoutAnErrorAndLeavesEachDefaultAttributeTypeOnce()
        {
            RunDefault();
            RunDefault();
            // No row in QuariRelLogs requested from RunDefault is the test's sign that neither run
            // logged a failure.
            Assert.Empty(Rows("SELECT LogID FROM QuariRelLogs WHERE RequestedFrom LIKE 'RunDefault%'"));
            var types = Rows("SELECT [Name], COUNT(*) AS n FROM AttributeTypes WHERE [Table] = 'Skus' GROUP BY [Name]");
            Assert.Contains(types, t => (string)t["Name"] == "Series Code");
            Assert.Contains(types, t => (string)t["Name"] == "FOC Date");
            // A count of 1 for each name shows that the second run added no duplicate attribute
            // type.
            Assert.All(types, t => Assert.Equal(1, Convert.ToInt32(t["n"])));
        }

        [Fact]
        public void SubscriptionIsFoundAfterItsInsertAndGoesWhenTheCustomerLeavesTheSeriesList()
        {
            foreach (int customer in new[] { 7101, 7102 })
                Call("db_InsertCustomerSeriesCode", "@Id", 0, "@_id", "t7-sub", "@IsDelete", false, "@SeriesCode", "T7-SUB", "@Description", "Sub Series",
                    "@Qty", 2, "@StartIssue", 0, "@EndIssue", 0, "@MainCvr", true, "@StdVar", 0, "@CardVar", false, "@EditVar", 0, "@PostSubIssue", 0,
                    "@CustomerID", customer, "@StatusTypeId", 210, "@orderID", 0);
            Assert.Equal(1, SubscriptionExists("T7-SUB", 7101));
            // Customer 7103 was never given the series, so the check gives 0.
            Assert.Equal(0, SubscriptionExists("T7-SUB", 7103));

            // Filters that are not used are sent as DBNull, and the single row is 7101's
            // subscription.
            var sub = Assert.Single(Rows("db_GetSubscriptions", "@CustomerID", 7101, "@CustomerStoreID", 1, "@startdate", DBNull.Value, "@enddate", DBNull.Value,
                "@StoreID", 1, "@SeriesCode", DBNull.Value, "@query", DBNull.Value, "@timezone", DBNull.Value, "@showActiveOnly", false));
            Assert.Equal(2, Convert.ToInt32(sub["Qty"]));
            Assert.Equal("1", sub["MainCvr"].ToString());
            Assert.Equal("0", sub["CardVar"].ToString());
            Assert.True(Guid.TryParse(sub["Id"].ToString(), out _));

            // @CustomerIDs lists the customers who keep the series. With "7102", customer 7101
            // loses the subscription and 7102 keeps it.
            Call("db_deleteSubscriptionByCustomer", "@SeriesCode", "T7-SUB", "@CustomerIDs", "7102");
            Assert.Equal(0, SubscriptionExists("T7-SUB", 7101));
            Assert.Equal(1, SubscriptionExists("T7-SUB", 7102));
        }

        [Fact]
        public void InactiveSeriesLeaveTheActiveListAndAGroupKeepsOnlyTheListedCodes()
        {
            Rows("INSERT INTO Series (Id, SeriesCode, SeriesContent) VALUES ('t7-a', 'T7-SER-A', 'Alpha'), ('t7-b', 'T7-SER-B', 'Beta')");
            Call("db_UpdateSeriesCode", "@_Id", "t7-b", "@IsActive", false);
            // @IsActive true returns only A once B is deactivated, while DBNull returns both
            // codes.
            var active = Rows("db_GetSeriesCodeList", "@SearchFor", "T7-SER", "@IsActive", true, "@SearchForCategory", "");
            Assert.Equal("T7-SER-A", Assert.Single(active)["SeriesCode"]);
            Assert.Equal(2, Rows("db_GetSeriesCodeList", "@SearchFor", "T7-SER", "@IsActive", DBNull.Value, "@SearchForCategory", "").Count);

            // Code 0 creates a new group, whose generated code is then found by its description.
            Call("db_AddUpdateUserDefinedSeriesGroup", "@Code", 0, "@Description", "T7 Group");
            string code = Rows("db_getUserDefinedSeriesGroups").Find(g => (string)g["Description"] == "T7 Group")["Code"].ToString();
            Call("db_AddSeriesToGroup", "@GroupCode", code, "@SeriesCode", "T7-SER-A");
            Call("db_AddSeriesToGroup", "@GroupCode", code, "@SeriesCode", "T7-SER-B");
            // @SeriesCodeIds holds quoted codes. After adding A and B, listing 'T7-SER-A' leaves a
            // single row, whose Id is A's "t7-a".
            Call("db_DeleteSeriesToGroup", "@GroupCode", code, "@SeriesCodeIds", "'T7-SER-A'");
            var kept = Assert.Single(Rows("db_getUserDefinedSeriesAlreadyInGroup", "@GroupCode", code));
            Assert.Equal("t7-a", kept["Id"]);

            // A search by the group's description returns the group as one row, with an empty _Id
            // and the group code in SeriesCode.
            var group = Rows("db_GetSeriesList", "@CustomerID", 0, "@SearchFor", "T7 Group", "@IsActive", DBNull.Value, "@StatusTypeId", 210, "@Category", "");
            Assert.Equal("", Assert.Single(group)["_Id"]);
            Assert.Equal(code, group[0]["SeriesCode"]);
        }

        [Fact]
        public void LicenceIsStoredAndReplacedPerComputer()
        {
            Call("db_UpdateLicenseDetails", "@LicenseNumber", "stored-1", "@ComputerName", "T7-PC1");
            Call("db_UpdateLicenseDetails", "@LicenseNumber", "stored-2", "@ComputerName", "T7-PC2");
            // The third call replaces PC1's licence. PC2's licence stays, and a computer never
            // stored gets no row.
            Call("db_UpdateLicenseDetails", "@LicenseNumber", "stored-3", "@ComputerName", "T7-PC1");
            Assert.Equal("stored-3", Assert.Single(Rows("db_getLicenseDetails", "@ComputerName", "T7-PC1"))["LicenseNumber"]);
            Assert.Equal("stored-2", Assert.Single(Rows("db_getLicenseDetails", "@ComputerName", "T7-PC2"))["LicenseNumber"]);
            Assert.Empty(Rows("db_getLicenseDetails", "@ComputerName", "T7-PC3"));
        }

        [Fact]
        public void CatalogueFileFillsSeriesSkusAndCatalogueRowsOnceEach()
        {
            string file = "[{\"sku\":\"T7-CAT-1\",\"description\":\"Cat #1\",\"series_code\":\"T7CAT\",\"series_name\":\"Cat\",\"price\":3.99,\"item_no\":\"C1\",\"foc_date\":\"2024-10-20\"},"
                + "{\"sku\":\"T7-CAT-2\",\"description\":\"Cat #2\",\"series_code\":\"T7CAT\",\"series_name\":\"Cat\",\"price\":3.99,\"item_no\":\"C2\"}]";
            Call("db_AddUpdateGCIDData", "@json", file, "@Type", "comics");
            // Loading the same file twice still gives one series row, two Skus rather than four,
            // and one catalogue row for C1. The second item has no foc_date.
            Call("db_AddUpdateGCIDData", "@json", file, "@Type", "comics");
            Assert.Equal("Cat", Assert.Single(Rows("SELECT SeriesContent FROM Series WHERE SeriesCode = 'T7CAT'"))["SeriesContent"]);
            Assert.Equal(2, Rows("SELECT Sku FROM Skus WHERE Sku LIKE 'T7-CAT-%'").Count);
            Assert.Equal("2024-10-20", Assert.Single(Rows("SELECT foc_date FROM GCID_Data WHERE item_no = 'C1'"))["foc_date"]);
        }

        [Fact]
        public void ReconcileLinesSavedAsJsonComeBackAsRowsAndASecondSaveReplacesThem()
        {
            // json builds a one-line list, and only Qty differs between the two saves.
            Func<int, string> json = qty => JsonConvert.SerializeObject(new List<ReconCileGridEntity>
            {
                new ReconCileGridEntity { Sku = "T7-REC", ItemNumber = "IT7", Description = "Rec", Qty = qty, Cost = "1.25", Price = "3.99", ReorderPointOldQty = 2, Accept = true }
            });
            Call("db_SaveReconcileTempData", "@DistributorType", "T7 Distributor", "@json", json(4));
            // The second save for the same distributor replaces the first, so a single line with
            // Qty 6 comes back.
            Call("db_SaveReconcileTempData", "@DistributorType", "T7 Distributor", "@json", json(6));
            var line = Assert.Single(Rows("db_GetReconcileTempData", "@DistributorType", "T7 Distributor", "@StoreId", 1));
            Assert.Equal("T7-REC", line["Sku"]);
            Assert.Equal(6, Convert.ToInt32(line["Qty"]));
            // Cost comes back as text and is parsed with the invariant culture, so "1.25" reads
            // the same under any culture.
            Assert.Equal(1.25m, Convert.ToDecimal(line["Cost"].ToString(), System.Globalization.CultureInfo.InvariantCulture));
            Assert.Equal(2, Convert.ToInt32(line["ReorderPointOldQty"].ToString()));
            Assert.True(Convert.ToBoolean(line["Accept"]));
        }

        [Fact]
        public void ReceivingAnOrderLineMovesItsQuantityFromOnOrderToOnHand()
        {
            Rows("INSERT INTO Skus (Sku, Description, Cost) VALUES ('T7-RCV', 'Receivable', 1.5)");
            var order = Call("InsertInventoryOrder", "@InventoryOrderName", "T7-PO", "@StoreID", 1, "@ClerkID", 1, "@ClerkStoreID", 1, "@printTax1", false,
                "@printTax2", false, "@printTax3", false, Out("@InventoryOrderID", SqlDbType.Int));
            Assert.Equal(0, (int)order["RETURN_VALUE"].Value);
            int orderId = (int)order["@InventoryOrderID"].Value;
            // A second order with the same name and store returns 1 instead of 0.
            Assert.Equal(1, (int)Call("InsertInventoryOrder", "@InventoryOrderName", "T7-PO", "@StoreID", 1, Out("@InventoryOrderID", SqlDbType.Int))["RETURN_VALUE"].Value);

            // addLine returns @errmsg. An empty string means the line was added, and an unknown
            // Sku gives a non-empty message.
            Func<string, string> addLine = sku => Call("InsertInventoryOrderItem", "@InventoryOrderID", orderId, "@InventoryOrderStoreID", 1, "@Sku", sku,
                "@OrderForStoreID", 1, "@AddNewLine", false, "@Qty", 5m, "@BottleDeposit", false, Out("@errmsg", SqlDbType.NVarChar, 200))["@errmsg"].Value.ToString();
            Assert.NotEqual("", addLine("T7-NONE"));
            Assert.Equal("", addLine("T7-RCV"));

            // The return value is the new receiving set's id.
            int setId = (int)Call("InsertInventoryOrderReceivingSet", "@InventoryOrderID", orderId, "@InventoryOrderStoreID", 1, "@StoreID", 1, "@Notes", "From Reconcile invoice")["RETURN_VALUE"].Value;
            Assert.True(setId > 0);
            var detail = Rows("SELECT InventoryOrderDetailID FROM InventoryOrderDetails WHERE InventoryOrderID = @id", "@id", orderId)[0]["InventoryOrderDetailID"];
            // The receiving procedure is given its lines through TEMP_ReceiveInventoryOrderItem.
            // The table is emptied first, then one row receiving 3 of the order line is inserted.
            Rows("DELETE FROM TEMP_ReceiveInventoryOrderItem");
            Rows("INSERT TEMP_ReceiveInventoryOrderItem ([Location], InventoryOrderDetailID, StoreID, Qty, ShippingAmount, DutyAmount, MiscAmount) VALUES ('', @d, 1, 3, 0, 0, 0)", "@d", detail);
            Call("ReceiveInventoryOrderItems", "@InventoryOrderReceivingSetID", setId, "@InventoryOrderReceivingSetStoreID", 1, "@ExchangeFactor", 0m,
                "@ShippingWithExchange", false, "@DutyWithExchange", false, "@MiscWithExchange", false);

            // 5 were ordered and 3 received, so on-hand becomes 3 and on-order becomes 5 - 3 = 2.
            var stock = Assert.Single(Rows("SELECT QtyOnHand, QtyOnOrder FROM Inventory WHERE Sku = 'T7-RCV' AND StoreID = 1"));
            Assert.Equal(3m, Convert.ToDecimal(stock["QtyOnHand"]));
            Assert.Equal(2m, Convert.ToDecimal(stock["QtyOnOrder"]));
            // The receiving set records exactly one line with the 3 received.
            var received = Assert.Single(Rows("SELECT Sku, QtyReceived FROM InventoryOrderReceiving WHERE InventoryOrderReceivingSetID = @s", "@s", setId));
            Assert.Equal(3m, Convert.ToDecimal(received["QtyReceived"]));
        }
    }
}
