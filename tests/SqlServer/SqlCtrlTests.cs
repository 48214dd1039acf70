/*
 * CustomControls.SQLCtrl and RunSQL, used as the program uses them, against the SQL Server
 * stand-in (started by tests/run.sh; its port is in SQLSERVER_PORT): a parameterised query read by
 * column name, a stored procedure created by a script with GO and called with RunProc, the
 * receiving batch of frmQuariRel.ReceivingSave (DECLARE, SELECT @v =, EXEC, UPDATE), a rolled-back
 * transaction and a SQL error.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using CustomControls;
using Xunit;

namespace Tests.SqlServer
{
    /// <summary>
    /// Built once by xUnit for the whole class through IClassFixture and shared by all its tests,
    /// so the tables are recreated only when the class starts, not before each test. The tests
    /// avoid each other's changes: the receiving test only adds a store 2 row, and the transaction
    /// test uses store 5 and rolls back, so store 1 keeps its two COMIC rows whatever the test
    /// order.
    /// </summary>
    public class SqlServerFixture
    {
        /// <summary>
        /// Uses the SqlClient "host,port" form; a missing SQLSERVER_PORT throws while the fixture
        /// is built, which fails every test in the class before any query runs.
        /// </summary>
        public readonly string Server = "localhost," + (Environment.GetEnvironmentVariable("SQLSERVER_PORT")
            ?? throw new InvalidOperationException("SQLSERVER_PORT is not set: run the tests with tests/run.sh"));

        public SqlServerFixture()
        {
            // Seeds COMIC-1 with 10 on order and COMIC-2 with 0 at store 1, and order detail 7
            // ordering 4 of COMIC-1 there; the Dim aliases default to empty strings, which the
            // receiving batch's equality tests then match. T-SQL requires CREATE PROCEDURE to be
            // the first statement of its batch, which is why each one follows a GO.
            new RunSQL(Server, "sa", "pw", "pos").RunSQLBatch(@"
IF OBJECT_ID('dbo.SqlTestInventory') IS NOT NULL DROP TABLE dbo.SqlTestInventory
CREATE TABLE dbo.SqlTestInventory (Sku nvarchar(100) NOT NULL, Dim1Alias varchar(25) NOT NULL DEFAULT '', Dim2Alias varchar(25) NOT NULL DEFAULT '',
  Dim3Alias varchar(25) NOT NULL DEFAULT '', Dim4Alias varchar(25) NOT NULL DEFAULT '', StoreID int NOT NULL, QtyOnOrder decimal(19,4) NOT NULL DEFAULT 0)
IF OBJECT_ID('dbo.SqlTestOrderDetails') IS NOT NULL DROP TABLE dbo.SqlTestOrderDetails
CREATE TABLE dbo.SqlTestOrderDetails (InventoryOrderDetailID int NOT NULL, StoreID int NOT NULL, Sku nvarchar(100) NOT NULL, Dim1Alias varchar(25) NOT NULL DEFAULT '',
  Dim2Alias varchar(25) NOT NULL DEFAULT '', Dim3Alias varchar(25) NOT NULL DEFAULT '', Dim4Alias varchar(25) NOT NULL DEFAULT '', QtyOrdered decimal(19,4) NOT NULL)
INSERT dbo.SqlTestInventory (Sku, StoreID, QtyOnOrder) VALUES (N'COMIC-1', 1, 10), (N'COMIC-2', 1, 0)
INSERT dbo.SqlTestOrderDetails (InventoryOrderDetailID, StoreID, Sku, QtyOrdered) VALUES (7, 1, N'COMIC-1', 4)
GO
IF OBJECT_ID('dbo.SqlTestInsertItem') IS NOT NULL DROP PROCEDURE dbo.SqlTestInsertItem
GO
CREATE PROCEDURE dbo.SqlTestInsertItem @Sku nvarchar(100), @Dim1 varchar(25), @Dim2 varchar(25), @Dim3 varchar(25), @Dim4 varchar(25), @StoreID int, @Qty decimal(19,4)
AS
BEGIN
  SET NOCOUNT ON
  IF NOT EXISTS (SELECT * FROM SqlTestInventory WITH (NOLOCK) WHERE Sku = @Sku AND StoreID = @StoreID)
    INSERT SqlTestInventory (Sku, Dim1Alias, Dim2Alias, Dim3Alias, Dim4Alias, StoreID, QtyOnOrder) VALUES (@Sku, @Dim1, @Dim2, @Dim3, @Dim4, @StoreID, @Qty)
END
GO
IF OBJECT_ID('dbo.SqlTestNextNumber') IS NOT NULL DROP PROCEDURE dbo.SqlTestNextNumber
GO
CREATE PROCEDURE dbo.SqlTestNextNumber @Prefix nvarchar(20), @NewSku nvarchar(50) = NULL OUTPUT
AS
BEGIN
  DECLARE @n int
  SELECT @n = COUNT(*) FROM [dbo].[SqlTestInventory] WITH (NOLOCK) WHERE Sku LIKE @Prefix + '%' AND StoreID = 1
  SET @NewSku = @Prefix + '-' + CONVERT(nvarchar(10), @n + 1)
  SELECT Sku, QtyOnOrder FROM SqlTestInventory WHERE Sku LIKE @Prefix + '%' AND StoreID = 1 ORDER BY Sku
  RETURN @n
END
", "SqlTest");
        }

        public SQLCtrl Open() => new SQLCtrl(Server, "sa", "pw", "pos", false, 1);
    }

    public class SqlCtrlTests : IClassFixture<SqlServerFixture>
    {
        readonly SqlServerFixture db;

        public SqlCtrlTests(SqlServerFixture fixture)
        {
            db = fixture;
        }

        /// <summary>
        /// Reads the quantity on order for one Sku and store through its own SQLCtrl and returns -1
        /// when no row matches, which the rollback test uses to show a row is absent.
        /// </summary>
        decimal QtyOnOrder(string sku, int store)
        {
            using (var sql = db.Open())
            {
                sql.AddParam(sku, "@Sku", SqlDbType.NVarChar);
                sql.AddParam(store, "@StoreID", SqlDbType.Int);
                sql.ReaderQuery("select QtyOnOrder from SqlTestInventory with (nolock) where Sku = @Sku and StoreID = @StoreID");
                return sql.sqlReader.Read() ? Convert.ToDecimal(sql.sqlReader["QtyOnOrder"]) : -1;
            }
        }

        [Fact]
        public void ParameterisedQueryIsReadByColumnNameAndComparesTextWithoutCase()
        {
            using (var sql = db.Open())
            {
                // The lower-case value finds the upper-case row only because the comparison
                // follows the column's collation, which the test expects to ignore case; the row
                // comes back in its stored case, COMIC-2.
                sql.AddParam("comic-2", "@Sku", SqlDbType.NVarChar);
                sql.ReaderQuery("SELECT i.Sku, ISNULL(i.QtyOnOrder, 0) AS Qty, i.StoreID FROM [dbo].[SqlTestInventory] i WITH (NOLOCK) WHERE i.Sku = @Sku");
                Assert.True(sql.sqlReader.Read());
                Assert.Equal("COMIC-2", sql.sqlReader["Sku"].ToString());
                Assert.Equal(0m, Convert.ToDecimal(sql.sqlReader["Qty"]));
                Assert.Equal(1, (int)sql.sqlReader["StoreID"]);
                Assert.False(sql.sqlReader.Read());
            }
        }

        [Fact]
        public void ProcedureFromScriptReturnsRowsOutputParameterAndReturnValue()
        {
            using (var sql = db.Open())
            {
                // Only @Prefix is supplied, since @NewSku has a NULL default in the procedure;
                // with the seed rows the first result row, ordered by Sku, is COMIC-1.
                sql.AddParam("COMIC", "@Prefix", SqlDbType.NVarChar);
                Assert.True(sql.RunProc("SqlTestNextNumber"));
                Assert.True(sql.sqlReader.Read());
                Assert.Equal("COMIC-1", sql.sqlReader["Sku"].ToString());

                // The first call's parameters stay on the SQLCtrl, so they are cleared before the
                // second call's set is built.
                sql.Parameters.Clear();
                sql.AddParam("COMIC", "@Prefix", SqlDbType.NVarChar);
                sql.AddParam(null, "@NewSku", SqlDbType.NVarChar, ParameterDirection.Output);
                // SqlClient needs a Size on a variable-length output parameter whose value is
                // null, or the call is rejected.
                sql.Parameters["@NewSku"].Size = 200;
                sql.AddParam("RETURN_VALUE", SqlDbType.Int, ParameterDirection.ReturnValue);
                Assert.True(sql.RunProc("[dbo].[SqlTestNextNumber]"));
                // Two store 1 rows start with COMIC, so @n is 2: the output is COMIC-(2+1) =
                // COMIC-3 and the return value is 2. The bracketed, schema-qualified name is
                // accepted too.
                Assert.Equal("COMIC-3", sql.Parameters["@NewSku"].Value);
                Assert.Equal(2, sql.Parameters["RETURN_VALUE"].Value);
            }
        }

        [Fact]
        public void ReceivingBatchMovesTheOrderedQuantityToTheNewStore()
        {
            // The new store is spliced into the batch as literal text, while the detail ID and the
            // old store are parameters.
            string newStoreID = "2";
            using (var sql = db.Open())
            {
                sql.AddParam(7, "@InventoryOrderDetailID", SqlDbType.Int);
                sql.AddParam(1, "@StoreID", SqlDbType.Int);
                // Trace: detail 7 gives COMIC-1 and 4; store 1 drops from 10 to 6;
                // SqlTestInsertItem adds a store 2 row with 0 because none exists; that row rises
                // to 4; then detail 7 moves to store 2. The variables must be filled first, and
                // the insert must come before the second update, which would otherwise match no
                // row.
                sql.ReaderQuery("declare @Sku nvarchar(100),@Dim1 varchar(25),@Dim2 varchar(25),@Dim3 varchar(25),@Dim4 varchar(25),@qty decimal(19,4) " +
                    "SELECT @sku = Sku, @dim1 = Dim1Alias, @dim2 = Dim2Alias, @dim3 = Dim3Alias, @dim4 = Dim4Alias, @qty=QtyOrdered FROM SqlTestOrderDetails " +
                    "WHERE InventoryOrderDetailID = @InventoryOrderDetailID AND StoreID = @StoreID " +
                    "update SqlTestInventory set QtyOnOrder=QtyOnOrder-@qty WHERE Sku=@sku AND Dim1Alias = @Dim1 AND Dim2Alias = @Dim2 AND Dim3Alias = @Dim3 AND Dim4Alias = @Dim4 AND StoreID=@StoreID " +
                    "EXEC SqlTestInsertItem @SKU, @Dim1, @Dim2, @Dim3, @Dim4, " + newStoreID + ", 0 " +
                    "update SqlTestInventory set QtyOnOrder=QtyOnOrder+@qty WHERE Sku=@sku AND Dim1Alias = @Dim1 AND Dim2Alias = @Dim2 AND Dim3Alias = @Dim3 AND Dim4Alias = @Dim4 AND StoreID=" + newStoreID +
                    "update SqlTestOrderDetails set storeid=" + newStoreID + " where InventoryOrderDetailID = @InventoryOrderDetailID AND StoreID = @StoreID");
                // The batch only assigns variables and updates, so it returns no rows to read.
                Assert.False(sql.sqlReader.Read());
            }
            Assert.Equal(6m, QtyOnOrder("COMIC-1", 1));
            Assert.Equal(4m, QtyOnOrder("COMIC-1", 2));
            using (var sql = db.Open())
            {
                sql.ReaderQuery("select StoreID from SqlTestOrderDetails where InventoryOrderDetailID = 7");
                Assert.True(sql.sqlReader.Read());
                Assert.Equal(2, sql.sqlReader["StoreID"]);
            }
        }

        [Fact]
        public void RolledBackTransactionLeavesNoRows()
        {
            using (var sql = db.Open())
            {
                // The insert and the read run inside the transaction, so the read sees the new row
                // before Rollback discards it.
                sql.BeginTransaction();
                sql.AddParam("TX-1", "@Sku", SqlDbType.NVarChar);
                Assert.Equal(1, sql.ExecuteNonQuery("INSERT SqlTestInventory (Sku, StoreID) VALUES (@Sku, 5)"));
                sql.ReaderQuery("select QtyOnOrder from SqlTestInventory where Sku = @Sku");
                Assert.True(sql.sqlReader.Read());
                sql.Rollback();
            }
            // QtyOnOrder opens a new SQLCtrl after the rollback; -1 means no TX-1 row exists at
            // store 5.
            Assert.Equal(-1m, QtyOnOrder("TX-1", 5));
        }

        [Fact]
        public void SqlErrorSurfacesAsSqlException()
        {
            using (var sql = db.Open())
            {
                // Both ReaderQuery and RunProc let the server's SqlException reach the caller with
                // its error number.
                var e = Assert.Throws<SqlException>(() => sql.ReaderQuery("select * from SqlTestNoSuchTable with (nolock)"));
                Assert.Equal(208, e.Number);
                e = Assert.Throws<SqlException>(() => sql.RunProc("SqlTestNoSuchProc"));
                Assert.Equal(2812, e.Number);
            }
        }
    }
}
