/*
 * The comic module's order jobs through its own forms, opened as their callers open them, against
 * the SQL Server and web-services stand-ins: batch subscription entry from the Customer Dashboard
 * on to the subscription order screen (date grids, each grid's order view, post), a user defined
 * group in the batch, variant management (customer filter, quantity edit in the maintenance popup,
 * add by item) and the primary distributor of a publisher from the host's menu. A timer drives the
 * modal windows one step each. Test data (customers 9401/9402, series JO*, publishers "Jo *") is
 * removed before and after each test.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CustomControls;
using QuariRel;
using Tests.WebServices;
using Xunit;
using static Tests.QuariRel.ComicDatabase;

namespace Tests.QuariRel
{
    /// <summary>
    /// Sharing the dashboard tests' collection means none of these forms run while those tests have
    /// theirs open.
    /// </summary>
    [Collection("Comic forms")]
    public class JobsOrdersTests : IDisposable
    {
        public JobsOrdersTests() => Cleanup();
        public void Dispose() => Cleanup();

        /// <summary>
        /// Dependent rows come first: attribute values keyed by a transaction rowguid as text,
        /// lines and transactions of both customers, their subscriptions, then group items before
        /// their group and inventory and GCID rows before the Skus they name. 'JO_' matches a
        /// three-letter code such as JOA, and 'Jo %' the seasons "Jo Press" and "Jo Books".
        /// </summary>
        private static void Cleanup() => Sql(@"DELETE FROM AttributeValues WHERE pkey IN (SELECT CAST(rowguid AS nvarchar(50)) FROM Transactions WHERE CustomerID IN (9401, 9402))
            DELETE FROM TransactionDetails WHERE TransactionsRowguid IN (SELECT rowguid FROM Transactions WHERE CustomerID IN (9401, 9402))
            DELETE FROM Transactions WHERE CustomerID IN (9401, 9402)
            DELETE FROM CustomerSeriesCode WHERE CustomerID IN (9401, 9402)
            DELETE FROM Customers WHERE CustomerID IN (9401, 9402)
            DELETE FROM UserDefinedSeriesGroupItems WHERE SeriesCode LIKE 'JO_'
            DELETE FROM UserDefinedSeriesGroups WHERE Description = 'Jo Group'
            DELETE FROM Inventory WHERE Sku LIKE 'JO_-%'
            DELETE FROM GCID_Data WHERE gcid_sku LIKE 'JO_-%'
            DELETE FROM Skus WHERE Sku LIKE 'JO_-%'
            DELETE FROM Series WHERE SeriesCode LIKE 'JO_'
            DELETE FROM Seasons WHERE Season LIKE 'Jo %'");

        /// <summary>
        /// Each value is turned to text as the reader gives it; a database NULL, read as DBNull,
        /// becomes "", which the Jo Books check depends on.
        /// </summary>
        private static List<string> Column(string query)
        {
            using (var sql = new SQLCtrl(false, false))
            {
                sql.ReaderQuery(query);
                var values = new List<string>();
                while (sql.sqlReader.Read()) values.Add(sql.sqlReader[0].ToString());
                return values;
            }
        }

        private static T Get<T>(Control form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        /// <summary>
        /// Each row becomes its named cells joined by single spaces, and a null cell gives an empty
        /// part; for example a variant grid row reads "Vi Variant JOV-1B standard 2".
        /// </summary>
        private static string[] Rows(DataGridView grid, params string[] columns) =>
            grid.Rows.Cast<DataGridViewRow>().Select(r => string.Join(" ", columns.Select(c => r.Cells[c].Value))).ToArray();

        private static object Call(object target, string handler, params object[] args) =>
            target.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, args);

        /// <summary>A step that acts once a window of type T shows; it runs after the tick, so a window it opens gets the next step.</summary>
        private static Func<bool> On<T>(Action<T> act) where T : Form => () =>
        {
            // The last visible window of type T in Application.OpenForms is taken; when none is
            // open the step returns false and is tried again on the next tick.
            T form = Application.OpenForms.OfType<T>().LastOrDefault(f => f.Visible);
            form?.BeginInvoke((Action)(() => act(form)));
            return form != null;
        };

        /// <summary>
        /// Buttons are found by Name here, unlike the caption match of the dashboard tests.
        /// </summary>
        private static void Press(Form form, string button) => Get<Button>(form, button).PerformClick();

        /// <summary>
        /// Runs each step once the one before it has passed, one per timer tick. An error, or 40 s
        /// without the driven call returning, closes the modal windows; disposing then fails the
        /// test unless every step passed.
        /// </summary>
        private sealed class Steps : IDisposable
        {
            /// <summary>
            /// Ticks of 200 ms, so the limit of 200 ticks below comes to the summary's 40 s.
            /// </summary>
            private readonly Timer timer = new Timer { Interval = 200 };
            private readonly int count;
            /// <summary>
            /// next is the index of the step to run; ticks counts the ticks on which no step
            /// passed, over the whole run rather than per step.
            /// </summary>
            private int next, ticks;
            /// <summary>
            /// Only the first failure is kept; any later one is ignored.
            /// </summary>
            private Exception error;

            public Steps(params Func<bool>[] steps)
            {
                count = steps.Length;
                timer.Tick += (s, e) =>
                {
                    try
                    {
                        // A step that finds its window advances next; otherwise, including after
                        // all steps have passed while the driven call has not yet returned, the
                        // tick counts toward the limit.
                        if (next < count && steps[next]()) next++;
                        else if (++ticks > 200) throw new TimeoutException("Still waiting after step " + next);
                    }
                    catch (Exception ex)
                    {
                        error = error ?? ex;
                        // Closing every modal window makes the driven ShowDialog calls return, so
                        // the test reaches Dispose and reports the error instead of hanging.
                        foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) f.Close();
                    }
                };
                // An exception thrown on the UI thread, such as inside a step run through
                // BeginInvoke, reaches this handler rather than the tick's catch.
                Application.ThreadException += Failed;
                timer.Start();
            }

            private void Failed(object sender, System.Threading.ThreadExceptionEventArgs e) => error = error ?? e.Exception;

            public void Dispose()
            {
                // The timer goes first, so no step runs while the results are checked.
                timer.Dispose();
                Application.ThreadException -= Failed;
                Assert.Null(error);
                // Fails when the driven call returned before every step had run.
                Assert.Equal(count, next);
            }
        }

        /// <summary>
        /// Customer 9401 on the dashboard as the host's menu opens it; its Batch Sub Entry moves code
        /// across and saves, then the order screen steps run. Returns the dashboard's series after.
        /// </summary>
        private static string[] BatchEntry(string code, params Func<bool>[] orderScreenSteps)
        {
            // BatchEntry inserts customer 9401 itself, so its callers seed only the series data.
            Sql("INSERT INTO Customers (CustomerID, StoreID, FirstName, LastName, Email) VALUES (9401, 1, 'Jo', 'Batcher', 'jo9401@example.test')");
            using (var dash = new frmCustomerDashboard())
            {
                dash.Reload(true);
                dash.Show();
                var list = Get<ComboBox>(dash, "cbCustomerList");
                list.SelectedItem = list.Items.Cast<TaggedText>().Single(t => (string)t.Tag1 == "jo9401@example.test");
                // The customer's data is loaded explicitly after the selection, before the batch
                // entry opens.
                dash.loadCustomerData();
                // The click opens the batch entry modally; the first step answers it and the
                // remaining steps drive the subscription order screen that follows.
                using (new Steps(new[] { On<frmBatchSubEntry>(batch =>
                    {
                        var available = Get<DataGridView>(batch, "dgvBSEAvailableSeries");
                        // The row whose third cell equals code is made current, through its second
                        // cell, before btnBSEBack moves it across.
                        available.CurrentCell = available.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[2].Value == code).Cells[1];
                        Press(batch, "btnBSEBack");
                        Press(batch, "btnBSEOk");
                    }) }.Concat(orderScreenSteps).ToArray()))
                    dash.btnBatchSubEntry_Click(null, EventArgs.Empty);
                // Read after every driven window has closed, so it shows what the dashboard holds
                // once the batch has been saved.
                return Rows(dash.dataGridViewSubscriptions, "SubColumnSeriesCode");
            }
        }

        /// <summary>
        /// True when the web service lists the given series for jo9401 with status "1".
        /// </summary>
        private static bool WebHas(string series) => WebServicesSetup.Call("api/get-user-subscriptions", new { source = 1 })["data"]
            .Any(s => (string)s["user_email"] == "jo9401@example.test" && (string)s["series_code"] == series && (string)s["status"] == "1");

        [Fact]
        public void BatchEntrySubscribesTheSeriesOnTheWebAndTheOrderScreenPostsItsIssues()
        {
            // JOA-1 has a future FOC date, JOA-2 a past FOC date but a future ship date, JOA-3
            // both dates past; stock is 4 for JOA-1, 2 for JOA-3 and none for JOA-2. The test
            // expects one issue per date grid, in that order.
            Sql(@"INSERT INTO Series (Id, SeriesCode, SeriesContent, Frequency) VALUES ('joa', 'JOA', 'Jo Adventures', 'Monthly')
                INSERT INTO Skus (Sku, Description, Price1) VALUES ('JOA-1', 'Jo Adventures #1', 3.99), ('JOA-2', 'Jo Adventures #2', 3.99), ('JOA-3', 'Jo Adventures #3', 3.99)
                INSERT INTO GCID_Data (gcid_sku, series_code, foc_date, ship_date) VALUES ('JOA-1', 'JOA', '2099-01-10T00:00:00', '2099-02-10T00:00:00'),
                  ('JOA-2', 'JOA', '2000-01-10T00:00:00', '2099-02-10T00:00:00'), ('JOA-3', 'JOA', '2000-01-10T00:00:00', '2000-02-10T00:00:00')
                INSERT INTO Inventory (Sku, StoreID, QtyOnHand) VALUES ('JOA-1', 1, 4), ('JOA-3', 1, 2)");
            // Filled once, with the Skus of the three grids joined as "grid|grid|grid" and each
            // grid's rows joined by commas.
            string grids = null;
            var orders = new List<string>();
            var views = new List<string>();
            // In each date grid the first row's order combo lists the series' open order; picking it
            // opens the order view of that row's issue. The editor is handed to the grid's handler, as
            // Mono's grid begins no edit here.
            Func<bool>[] Pick(string name) => new[] {
                () => !Application.OpenForms.OfType<frmCreateNewOrder>().Any() && On<frmCreateSubscriptionOrder>(screen =>
                {
                    // The ?? keeps the first reading, taken before any order has been picked.
                    grids = grids ?? string.Join("|", new[] { "dgvAvlBefFocDate", "dgvBefArrivalDate", "dgvAvlInStock" }
                        .Select(g => string.Join(",", Get<DataGridView>(screen, g).Rows.Cast<DataGridViewRow>().Select(r => r.Cells[6].Value))));
                    var grid = Get<DataGridView>(screen, name);
                    // Cell 10 of the first row is the order combo.
                    grid.CurrentCell = grid.Rows[0].Cells[10];
                    var combo = new ComboBox();
                    // The cell's BindingSource items are copied into a new ComboBox that is passed
                    // to the handler as the editing control.
                    combo.Items.AddRange(((BindingSource)((DataGridViewComboBoxCell)grid.CurrentCell).DataSource).Cast<object>().ToArray());
                    // The choices are recorded; the test expects "Create New Order" followed by
                    // the customer's transaction number.
                    orders.Add(string.Join(",", combo.Items.Cast<object>()));
                    Call(screen, name + "_EditingControlShowing", grid, new DataGridViewEditingControlShowingEventArgs(combo, grid.DefaultCellStyle));
                    // Index 1 is the second choice, the open order rather than Create New Order.
                    combo.SelectedIndex = 1;
                })(),
                On<frmCreateNewOrder>(orderView =>
                {
                    // The view's PO number and available quantity are recorded, for example "JOA-1
                    // 4" from the seeded stock; closing it lets the next pick run, since that step
                    // waits until no order view is open.
                    views.Add(Get<TextBox>(orderView, "txtCNOPoNumber").Text + " " + Get<TextBox>(orderView, "txtCNOAvailable").Text);
                    orderView.Close();
                }) };
            // Steps run in this order: the batch entry, then a pick and its order view for each of
            // the three grids, then Post on the screen and Yes on its confirmation.
            string[] listed = BatchEntry("JOA", Pick("dgvAvlBefFocDate").Concat(Pick("dgvBefArrivalDate")).Concat(Pick("dgvAvlInStock")).Concat(new[] {
                () => !Application.OpenForms.OfType<frmCreateNewOrder>().Any() && On<frmCreateSubscriptionOrder>(screen => Press(screen, "btnCSOPost"))(),
                On<frmCreateSubscriptionOrderConfirm>(confirm => Press(confirm, "btnYes")) }).ToArray());
            Assert.Contains("JOA", listed);
            Assert.Equal("JOA-1|JOA-2|JOA-3", grids);
            // The customer has exactly one transaction, and its number is the open order offered
            // in all three grids.
            Assert.Equal(Enumerable.Repeat("Create New Order," + Column("SELECT TransactionNumber FROM Transactions WHERE CustomerID = 9401").Single(), 3), orders);
            Assert.Equal(new[] { "JOA-1 4", "JOA-2 0", "JOA-3 2" }, views);
            Assert.Equal(new[] { "joa" }, Column("SELECT _id FROM CustomerSeriesCode WHERE CustomerID = 9401 AND SeriesCode = 'JOA' AND StatusTypeId = 210"));
            Assert.True(WebHas("JOA"));
            // Posting puts every issue, from whichever grid, on the customer's Subscription lines.
            Assert.Equal(new[] { "JOA-1", "JOA-2", "JOA-3" }, Column(@"SELECT d.Sku FROM TransactionDetails d INNER JOIN Transactions t ON t.rowguid = d.TransactionsRowguid
                WHERE t.CustomerID = 9401 AND d.ItemStatus = 'Subscription' ORDER BY d.Sku"));
        }

        [Fact]
        public void BatchEntryOfAGroupSubscribesEachOfItsSeriesLocallyAndSkipsOneAlreadyHeld()
        {
            // The group holds JOB and JOC, and customer 9401 already has JOC.
            Sql(@"INSERT INTO Series (Id, SeriesCode, SeriesContent) VALUES ('job', 'JOB', 'Jo Beta'), ('joc', 'JOC', 'Jo Gamma')
                INSERT INTO UserDefinedSeriesGroups (Description) VALUES ('Jo Group')
                INSERT INTO UserDefinedSeriesGroupItems (GroupCode, SeriesCode) SELECT Code, 'JOB' FROM UserDefinedSeriesGroups WHERE Description = 'Jo Group'
                INSERT INTO UserDefinedSeriesGroupItems (GroupCode, SeriesCode) SELECT Code, 'JOC' FROM UserDefinedSeriesGroups WHERE Description = 'Jo Group'
                INSERT INTO CustomerSeriesCode (_id, SeriesCode, Description, CustomerID, StatusTypeId) VALUES ('joc', 'JOC', 'Jo Gamma', 9401, 210)");
            // The group's Code is passed as the value the available grid shows in its third cell;
            // the order screen that follows is closed without posting.
            BatchEntry(Column("SELECT Code FROM UserDefinedSeriesGroups WHERE Description = 'Jo Group'").Single(), On<frmCreateSubscriptionOrder>(screen => screen.Close()));
            // JOB is added with its series Id as _id, and JOC stays a single row.
            Assert.Equal(new[] { "JOB job", "JOC joc" }, Column("SELECT SeriesCode + ' ' + _id FROM CustomerSeriesCode WHERE CustomerID = 9401 ORDER BY SeriesCode"));
            // The group's series are subscribed in the database only: the web service lists no JOB
            // subscription with status "1".
            Assert.False(WebHas("JOB"));
        }

        [Fact]
        public void VariantManagementFiltersByCustomerAndItsEditPopupSavesANewQuantity()
        {
            // Customer 9402 holds two of JOV-1B, a standard variant with a future FOC date, on
            // transaction 94001.
            Sql(@"INSERT INTO Customers (CustomerID, StoreID, FirstName, LastName, Email) VALUES (9402, 1, 'Vi', 'Variant', 'vi9402@example.test')
                INSERT INTO Skus (Sku, Description, Price1, GCID) VALUES ('JOV-1B', 'Jo Variants #1 Cover B', 4.99, 'jov-1b')
                INSERT INTO GCID_Data (gcid_sku, series_code, foc_date, ship_date, variantType, variantVariantNumber, variantIssueNumber)
                  VALUES ('JOV-1B', 'JOV', '2099-01-10T00:00:00', '2099-02-10T00:00:00', 'standard', 'B', '1')
                INSERT INTO Transactions (rowguid, TransactionNumber, StoreID, TransactionTypeID, CustomerID, CustomerStoreID) VALUES ('94020000-0000-0000-0000-000000000001', 94001, 1, 210, 9402, 1)
                INSERT INTO TransactionDetails (TransactionsRowguid, Sku, Description, Qty) VALUES ('94020000-0000-0000-0000-000000000001', 'JOV-1B', 'Jo Variants #1 Cover B', 2)");
            string[] edited = null;
            using (var variants = new frmVariantManagement())
            {
                variants.Show();
                var customers = Get<ComboBox>(variants, "cbCustomers");
                // The combo's items are KeyValuePair entries keyed by customer id.
                customers.SelectedItem = customers.Items.Cast<KeyValuePair<int, string>>().Single(c => c.Key == 9402);
                var grid = Get<DataGridView>(variants, "dgvVariantMgtMainGrid");
                // Filtering to 9402 leaves just its one variant line.
                Assert.Equal(new[] { "Vi Variant JOV-1B standard 2" }, Rows(grid, "dgvVariantMgtMainGridCustomer", "dgvVariantMgtMainGridSKU", "dgvVariantMgtMainGridType", "dgvVariantMgtMainGridQtyReq"));
                // Three steps: edit and save in the popup, confirm with Yes, then exit the popup
                // once the confirmation has closed; the Edit cell of the first row, clicked
                // through the grid's handler, opens that popup.
                using (new Steps(On<frmVariantMaintancePopup>(popup =>
                    {
                        var lines = Get<DataGridView>(popup, "dgvMVPGrid");
                        edited = Rows(lines, "ColumnVMPSku", "ColumnVMPVariantType", "ColumnVMPQtyOrd");
                        lines.Rows[0].Cells["ColumnVMPQtyOrd"].Value = "5";
                        // Saving brings up the confirmation window that the next step answers.
                        Press(popup, "btnVMPSave");
                    }),
                    On<frmVariantMaintancePopupConfirmation>(confirm => Press(confirm, "btnYes")),
                    () => !Application.OpenForms.OfType<frmVariantMaintancePopupConfirmation>().Any() && On<frmVariantMaintancePopup>(popup => Press(popup, "btnVMPExit"))()))
                    Call(variants, "dgvVariantMgtMainGrid_CellContentClick", grid, new DataGridViewCellEventArgs(grid.Columns["dgvVariantMgtMainGridEdit"].Index, 0));
                // The main grid and the lblQtyReq total must show the new quantity once the popup
                // has closed.
                Assert.Equal(new[] { "JOV-1B 5" }, Rows(grid, "dgvVariantMgtMainGridSKU", "dgvVariantMgtMainGridQtyReq"));
                Assert.Equal("5", Get<Label>(variants, "lblQtyReq").Text);
            }
            // The popup's lines as read before the edit, still with Qty 2.
            Assert.Equal(new[] { "JOV-1B standard 2" }, edited);
            Assert.Equal(new[] { "5" }, Column("SELECT CAST(Qty AS int) FROM TransactionDetails WHERE Sku = 'JOV-1B'"));
        }

        [Fact]
        public void VariantRequestByItemListsAvailableAndSubscribedCustomersAndMovesOneAcross()
        {
            // 9402 is the customer to be moved; 9401 already subscribes to JOA.
            Sql(@"INSERT INTO Customers (CustomerID, StoreID, FirstName, LastName, Email, Address, Phone1) VALUES (9402, 1, 'Vi', 'Variant', 'vi9402@example.test', '9 Jo Road', '555-9402'),
                  (9401, 1, 'Su', 'Subscriber', 'su9401@example.test', '1 Jo Road', '555-9401')
                INSERT INTO CustomerSeriesCode (_id, SeriesCode, CustomerID, StatusTypeId) VALUES ('joa', 'JOA', 9401, 210)
                INSERT INTO Series (Id, SeriesCode, SeriesContent) VALUES ('joa', 'JOA', 'Jo Adventures')");
            string[] columns = { "Account", "Customer", "Address", "EmailId", "Phone" }, available = null, subscribed = null, moved = null;
            // Column names are the prefix plus each field; only rows whose first field starts with
            // 940 are kept, so other customers in the database do not change the result.
            Func<DataGridView, string, string[]> customer = (grid, prefix) => Rows(grid, columns.Select(c => prefix + c).ToArray()).Where(r => r.StartsWith("940")).ToArray();
            using (var variants = new frmVariantManagement())
            using (new Steps(On<frmVariantRequestByItem>(byItem =>
                {
                    var series = Get<ComboBox>(byItem, "cbFindSeries");
                    // Choosing JOA is what both customer grids are read after.
                    series.SelectedItem = series.Items.Cast<KeyValuePair<string, string>>().Single(s => s.Key == "JOA");
                    var from = Get<DataGridView>(byItem, "dataGridViewAvailableCustomer");
                    available = customer(from, "ColumnVRBI");
                    subscribed = customer(Get<DataGridView>(byItem, "dataGridViewSubscribedCustomer"), "ColumnSC");
                    DataGridViewRow row = from.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[0].Value.ToString() == "9402");
                    from.CurrentCell = row.Cells[1];
                    // Both the current cell and the row's Selected flag are set before
                    // btnVRBIForward moves the customer.
                    row.Selected = true;
                    Press(byItem, "btnVRBIForward");
                    moved = customer(Get<DataGridView>(byItem, "dataGridViewSubscribedCustomer"), "ColumnSC");
                    // Closing the window ends the modal call that opened it.
                    byItem.Close();
                })))
                Call(variants, "btnAddByItem_Click", null, EventArgs.Empty);
            // A customer shows as account, "Last, First", address, email and phone.
            string shown = "9402 Variant, Vi 9 Jo Road vi9402@example.test 555-9402", subscriber = "9401 Subscriber, Su 1 Jo Road su9401@example.test 555-9401";
            Assert.Equal(new[] { shown }, available);
            Assert.Equal(new[] { subscriber }, subscribed);
            // The moved customer is listed after the existing subscriber.
            Assert.Equal(new[] { subscriber, shown }, moved);
        }

        [Fact]
        public void PrimaryDistributorSelectionStoresTheVendorChosenForAPublisher()
        {
            // Two seasons serve as the publishers listed in the selection grid.
            Sql("INSERT INTO Seasons (Season) VALUES ('Jo Press'), ('Jo Books')");
            string[] publishers = null;
            using (new Steps(On<frmPrimaryDistributorSelection>(form =>
                {
                    var grid = Get<DataGridView>(form, "dgvPrimaryDistributorSelection");
                    // Only the two test publishers are kept, in grid order.
                    publishers = Rows(grid, "clmManufacturerPublisher").Where(p => p.StartsWith("Jo ")).ToArray();
                    grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["clmManufacturerPublisher"].Value == "Jo Press").Cells["clmPreferredDistributor"];
                    // BeginEdit creates the combo editor for the current cell, which is then read
                    // back as EditingControl.
                    grid.BeginEdit(true);
                    var vendors = (ComboBox)grid.EditingControl;
                    // The vendor is picked by its exact text, and EndEdit commits it to the cell
                    // before Save.
                    vendors.SelectedIndex = vendors.FindStringExact("Lunar Distribution");
                    grid.EndEdit();
                    Press(form, "btnSave");
                })))
                PCMethods.PrimaryDistributorSelection();
            Assert.Equal(new[] { "Jo Books", "Jo Press" }, publishers);
            // Jo Press stores the VendorID of the vendor picked above.
            Assert.Equal(Column("SELECT VendorID FROM Vendors WHERE Vendor = 'Lunar Distribution'"), Column("SELECT PrimaryVendorID FROM Seasons WHERE Season = 'Jo Press'"));
            // Jo Books was left untouched and reads back as an empty string.
            Assert.Equal(new[] { "" }, Column("SELECT PrimaryVendorID FROM Seasons WHERE Season = 'Jo Books'"));
        }
    }
}
