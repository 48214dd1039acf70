/*
 * The comic screen's first five tabs through its own handlers, against the SQL and web stand-ins:
 * subscriptions tab, Series Maintenance, Authorized Returns (and a file without its header line or
 * with a short line), Maintain Subscription By Series, Cycle Sheet. A timer answers modal windows
 * as a user would.
 * The test data (series JCA/JCB, customers 9101/9102) is removed before and after each test.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CustomControls;
using QuariRel;
using Xunit;
using static Tests.QuariRel.ComicDatabase;

namespace Tests.QuariRel
{
    /// <summary>
    /// Shares ComicDatabase with FormsTests and runs one test at a time with it.
    /// </summary>
    [Collection("Comic forms")]
    public class JobsComicTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so Cleanup runs before each test (clearing
        /// leftovers from an aborted run) and after it.
        /// </summary>
        public JobsComicTests() => Cleanup();
        public void Dispose() => Cleanup();

        /// <summary>
        /// Subquery giving the rowguids of every transaction belonging to the two test customers.
        /// </summary>
        private const string Ours = "(SELECT rowguid FROM Transactions WHERE CustomerID IN (9101, 9102))";

        /// <summary>
        /// Deletes rows that point at others before the rows they point at: details, links and
        /// attributes before transactions; customer links and settings before customers; GCID rows
        /// and skus before series. 'JC_-%' matches JCA-1 and the like, because _ stands for any one
        /// character.
        /// </summary>
        private static void Cleanup() => Sql("DELETE FROM TransactionDetails WHERE TransactionsRowguid IN " + Ours + " DELETE FROM RowGuidLink WHERE refRowguid IN " + Ours
            + " DELETE FROM AttributeValues WHERE pkey LIKE 'JC_-%' OR pkey IN (SELECT CAST(rowguid AS nvarchar(50)) FROM Transactions WHERE CustomerID IN (9101, 9102))"
            + " DELETE FROM Transactions WHERE CustomerID IN (9101, 9102) DELETE FROM CustomerSeriesCode WHERE CustomerID IN (9101, 9102) OR SeriesCode = 'JCA'"
            + " DELETE FROM CustomerSettings WHERE CustomerID IN (9101, 9102) DELETE FROM Customers WHERE CustomerID IN (9101, 9102)"
            + " DELETE FROM GCID_Data WHERE series_code = 'JCA' DELETE FROM Skus WHERE Sku LIKE 'JC_-%' DELETE FROM Series WHERE SeriesCode IN ('JCA', 'JCB')"
            + " DELETE FROM AuthorizedReturns WHERE PONumber = 'PO-JC'");

        /// <summary>Each row of the query as its values joined by spaces (dates without a time as yyyy-MM-dd).</summary>
        private static List<string> Column(string query)
        {
            using (var sql = new SQLCtrl(false, false))
            {
                // Each row becomes one string with its values joined by spaces. For example, STK1,
                // midnight 18 Dec 2030, 2 and true give "STK1 2030-12-18 2 True". A date with a
                // time uses the round-trip "o" format, and numbers use the invariant culture.
                sql.ReaderQuery(query);
                var values = new List<string>();
                while (sql.sqlReader.Read())
                    values.Add(string.Join(" ", Enumerable.Range(0, sql.sqlReader.FieldCount).Select(c => sql.sqlReader[c]).Select(v => v is DateTime d
                        ? d.ToString(d.TimeOfDay == TimeSpan.Zero ? "yyyy-MM-dd" : "o") : Convert.ToString(v, CultureInfo.InvariantCulture))));
                // The reader is closed before the list is returned.
                sql.Close();
                return values;
            }
        }

        /// <summary>Series JCA (two issues with future FOC dates) and inactive JCB; customers 9101 and 9102.</summary>
        private static void Seed()
        {
            // JCA has status 1 and JCB status 0. JCA's two issues have FOC dates in 2099, so they
            // stay in the future.
            Sql(@"INSERT INTO Series (Id, SeriesCode, SeriesContent, categoryName, status) VALUES ('jca', 'JCA', 'Jc Tales', 'Comics', 1), ('jcb', 'JCB', 'Jc Rangers', 'Comics', 0)
                INSERT INTO Skus (Sku, Description, ProductNumber, Price1) VALUES ('JCA-1', 'Jc Tales #1', 'P1', 3.99), ('JCA-2', 'Jc Tales #2', 'P2', 4.99)
                INSERT INTO GCID_Data (gcid_sku, series_code, foc_date, variantIssueNumber) VALUES ('JCA-1', 'JCA', '2099-01-10T00:00:00', '1'), ('JCA-2', 'JCA', '2099-02-10T00:00:00', '2')
                INSERT INTO Customers (CustomerID, StoreID, FirstName, LastName, Email) VALUES (9101, 1, 'Ann', 'Jcreader', 'ann9101@example.test'), (9102, 1, 'Bob', 'Jcbuyer', 'bob9102@example.test')
                INSERT INTO CustomerSettings (CustomerID, StoreID) VALUES (9101, 1), (9102, 1)");
            using (var sql = new SQLCtrl(false, false))
            {
                // The "Series Code" attribute ties both skus to series JCA.
                HelperMethods.saveAttribute(sql, "Skus", "JCA-1", "Series Code", "JCA");
                HelperMethods.saveAttribute(sql, "Skus", "JCA-2", "Series Code", "JCA");
            }
        }

        /// <summary>A transaction of the type for the customer with one line; returns its rowguid.</summary>
        private static string Transaction(int type, int customer, string sku, int number)
        {
            Guid guid = Guid.NewGuid();
            // Each transaction has store 1, is finalized, and has one line for the sku with Qty 2
            // at 3.99. The number argument becomes its TransactionNumber.
            Sql(@"INSERT INTO Transactions (rowguid, TransactionNumber, StoreID, TransactionTypeID, CustomerID, CustomerStoreID, TransactionTotal, Finalized) VALUES (@g, @n, 1, @t, @c, 1, 3.99, 1)
                INSERT INTO TransactionDetails (TransactionsRowguid, Sku, Description, Qty, Price) VALUES (@g, @s, @s, 2, 3.99)", "@g", guid, "@n", number, "@t", type, "@c", customer, "@s", sku);
            return guid.ToString();
        }

        /// <summary>
        /// Single throws when the name is missing or duplicated, and the cast throws on a different
        /// control type, so a wrong name fails the test here.
        /// </summary>
        private static T Get<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        private static void Click(Form form, string name) => Get<Button>(form, name).PerformClick();

        /// <summary>
        /// column is an index into SubItems, where 0 is the item's own text.
        /// </summary>
        private static string[] Texts(Form form, string list, int column) =>
            Get<ListView>(form, list).Items.Cast<ListViewItem>().Select(i => i.SubItems[column].Text).ToArray();

        /// <summary>
        /// Convert.ToString turns a null cell value into "".
        /// </summary>
        private static string[] Cells(Form form, string grid, string column) =>
            Get<DataGridView>(form, grid).Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[column].Value)).ToArray();

        /// <summary>
        /// Captions must match exactly, including any trailing spaces; Single throws if no tab has
        /// the caption.
        /// </summary>
        private static void ShowTab(Form form, string caption)
        {
            var tabs = Get<TabControl>(form, "tabComic");
            tabs.SelectedTab = tabs.TabPages.Cast<TabPage>().Single(p => p.Text == caption);
        }

        /// <summary>
        /// Depth-first: each child control, then all its descendants.
        /// </summary>
        private static IEnumerable<Control> All(Control parent) => parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));

        /// <summary>
        /// Answers each modal window as a user would: a message box with Yes or OK (its caption is
        /// noted), any other window through answer, or by closing it.
        /// </summary>
        private static System.Windows.Forms.Timer Answer(List<string> seen, Action<Form> answer = null)
        {
            // Ticks on the UI thread while a modal window's own loop pumps messages, so it can
            // answer windows opened by a click that has not yet returned.
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // A copy is taken because answering a window changes Application.OpenForms.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    // Message boxes are recognized by a type name containing "MessageBox". Their
                    // captions go into seen, which the tests compare against values such as
                    // "Success", "Info" or "Error".
                    if (box.GetType().Name.Contains("MessageBox"))
                    {
                        seen.Add(box.Text);
                        // Pressing Yes or OK accepts confirmations; a box with neither button is
                        // simply closed.
                        Button yes = All(box).OfType<Button>().FirstOrDefault(b => b.Text == "Yes" || b.Text == "OK");
                        if (yes != null) yes.PerformClick(); else box.Close();
                    }
                    else if (answer != null) answer(box);
                    else box.Close();
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>Types the path into a file dialog's name box and presses its Open or Save button.</summary>
        private static void ChooseFile(Form dialog, string path)
        {
            // The file name box is taken to be the only control whose exact type is ComboBox with
            // DropDown style. Single fails if the dialog has none or several. The Open button
            // serves load dialogs and the Save button serves save dialogs.
            All(dialog).OfType<ComboBox>().Single(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            All(dialog).OfType<Button>().Single(b => b.Text == "Open" || b.Text == "Save").PerformClick();
        }

        [Fact]
        public void SubscriptionsTabListsIssuesSubscriptionsOfTheSeriesAndCustomerAndTheirTransactions()
        {
            Seed();
            // Type 210 transactions are subscriptions, one for each customer, and the type 1
            // transaction is 9101's invoice. The numbers 91001 to 91003 are what the lists show.
            string subscription = Transaction(210, 9101, "JCA-1", 91001);
            Transaction(210, 9102, "JCA-1", 91002);
            string invoice = Transaction(1, 9101, "JCA-1", 91003);
            // This link ties the invoice to 9101's subscription, and it is what should make 91003
            // appear in the transaction list.
            Sql("INSERT INTO RowGuidLink (invoiceRowguid, refRowguid, LinkTable) VALUES (@i, @s, 'Subscription')", "@i", new Guid(invoice), "@s", new Guid(subscription));
            // Gives each type 210 transaction of the two customers a SubscriptionSeriesCode
            // attribute of JCA.
            using (var sql = new SQLCtrl(false, false))
                foreach (string guid in Column("SELECT rowguid FROM Transactions WHERE TransactionTypeID = 210 AND CustomerID IN (9101, 9102)"))
                    HelperMethods.saveAttribute(sql, "Transactions", guid, "SubscriptionSeriesCode", "JCA");
            var seen = new List<string>();
            var details = new List<string>();
            using (var comic = new frmQuariRel())
            using (Answer(seen, window =>
            {
                // The customer picker is answered by choosing the row whose third column is
                // "1-9101" and pressing Select. Any other modal window is the item details list:
                // its rows are recorded as "text=value" before it is closed.
                if (window is global::PosFront.frmPointOfSaleCustomers picker)
                {
                    All(picker).OfType<ListView>().Single().Items.Cast<ListViewItem>().Single(i => i.SubItems[2].Text == "1-9101").Selected = true;
                    All(picker).OfType<Button>().Single(b => b.Text == "Select").PerformClick();
                }
                else
                {
                    details.AddRange(All(window).OfType<ListView>().Single().Items.Cast<ListViewItem>().Select(i => i.Text + "=" + i.SubItems[1].Text));
                    window.Close();
                }
            }))
            {
                comic.Show();
                // Selecting JCA in the series list fills ltvIssues with its two skus.
                Get<ListView>(comic, "ltvSeries").Items.Cast<ListViewItem>().Single(i => i.Text == "JCA").Selected = true;
                Assert.Equal(new[] { "JCA-1", "JCA-2" }, Texts(comic, "ltvIssues", 0).OrderBy(s => s));
                // The date range runs from yesterday to tomorrow, which includes today.
                Get<DateTimePicker>(comic, "dtpFrom").Value = DateTime.Today.AddDays(-1);
                Get<DateTimePicker>(comic, "dtpTo").Value = DateTime.Today.AddDays(1);
                Get<TextBox>(comic, "txtSeriesCode").Text = "JCA";
                // No customer is chosen yet, so both customers' subscriptions are listed. The sort
                // below puts the blank total row last.
                Click(comic, "btnSearchSubscriptions");
                // Two rows get a total line, which is no subscription: no transactions are listed for it.
                Assert.Equal(new[] { "91001", "91002", "" }, Texts(comic, "ltvSubsription", 2).OrderBy(s => s.Length == 0).ThenBy(s => s));
                Assert.Empty(Texts(comic, "ltvTransactionList", 2));
                // OnMouseDown is protected, so it is invoked through reflection. The window it
                // opens is answered above with customer 9101.
                typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(Get<ComboBox>(comic, "cbxCustomerName"), new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
                // The combo shows the picked customer as "Last, First".
                Assert.Equal("Jcreader, Ann", Get<ComboBox>(comic, "cbxCustomerName").Text);
                Click(comic, "btnSearchSubscriptions");
                Assert.Equal(new[] { "91001" }, Texts(comic, "ltvSubsription", 2));
                // Only the invoice linked to 9101's subscription is listed.
                Assert.Equal(new[] { "91003" }, Texts(comic, "ltvTransactionList", 2));
                // The details window is answered by the callback, which fills details.
                Click(comic, "btnItemDetails");
                Assert.Contains("Transaction #=91003", details);
                Click(comic, "btnViewTransaction");
                // The invoice window is found among the open forms after the click returns, so it
                // is not modal. Its TransactionGUID must be the linked invoice's rowguid.
                var shown = Application.OpenForms.OfType<global::PosFront.frmPointOfSalePrintInvoice>().Single();
                Assert.Equal(invoice, shown.TransactionGUID);
                shown.Close();
            }
        }

        [Fact]
        public void SeriesMaintenanceFiltersTheSeriesAndSavesOnlyTheChangedActiveFlags()
        {
            Seed();
            // The timestamp is read before the save; it is compared at the end to show that JCA's
            // row was not rewritten.
            string stamp = Column("SELECT SysTimeStamp FROM Series WHERE SeriesCode = 'JCA'").Single();
            var seen = new List<string>();
            using (var comic = new frmQuariRel())
            using (Answer(seen))
            {
                comic.Show();
                ShowTab(comic, "Series Maintenance    ");
                // Both seeded series' contents begin with "Jc ".
                Get<TextBox>(comic, "txtFindSearch").Text = "Jc ";
                Get<RadioButton>(comic, "rbSMInactiveOnly").PerformClick();
                // With inactive-only selected, only JCB (status 0) remains.
                Assert.Equal(new[] { "JCB" }, Cells(comic, "dgvSM", "SMSeriesCodeColumn"));
                Get<RadioButton>(comic, "rbSMActiveOverride").PerformClick();
                Assert.Equal(new[] { "JCA", "JCB" }, Cells(comic, "dgvSM", "SMSeriesCodeColumn"));
                // Row 1 is JCB, per the order asserted above. It is the only row whose active flag
                // changes.
                Get<DataGridView>(comic, "dgvSM").Rows[1].Cells["SMActiveColumn"].Value = true;
                Click(comic, "btnSMGridSave");
                Assert.Equal(new[] { "Success" }, seen);
                // After the save, the Old column holds the saved flags, so a second save finds
                // nothing changed.
                Assert.Equal(new[] { "True", "True" }, Cells(comic, "dgvSM", "SMActiveColumnOld"));
            }
            Assert.Equal("1", Column("SELECT CAST(status AS int) FROM Series WHERE SeriesCode = 'JCB'").Single());
            // An unchanged SysTimeStamp shows that the unchanged JCA row was not written.
            Assert.Equal(stamp, Column("SELECT SysTimeStamp FROM Series WHERE SeriesCode = 'JCA'").Single());
        }

        [Fact]
        public void AuthorizedReturnsImportsTheFileSavesEachRowAndExportsTheGrid()
        {
            CultureInfo old = Thread.CurrentThread.CurrentCulture;
            // Sets en-US for the import and export; the finally block restores the previous
            // culture.
            Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture("en-US");
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "jc-returns-" + Guid.NewGuid().ToString("N"))).FullName;
            string file = Path.Combine(dir, "returns.csv"), export = Path.Combine(dir, "export.csv");
            // The first line holds the return date and a label, the second the twelve
            // semicolon-separated column names. Each data row has a day/month/year invoice date.
            File.WriteAllLines(file, new[] { "12/22/2030;Returns", "PO;Date;STK;Item;Title;Allow;Return;RTD;OnHand;Commit;Avail;Stripped",
                "PO-JC;18/12/2030;STK1;JCA-1;Jc Tales #1;5;2;1;3;0;3;True", "PO-JC;17/11/2030;STK2;JCA-2;Jc Tales #2;4;1;0;2;0;2;False" });
            var seen = new List<string>();
            // The dialog callback reads next every time it runs: first the file to import, then
            // the export path.
            string next = file;
            try
            {
                using (var comic = new frmQuariRel())
                using (Answer(seen, dialog => ChooseFile(dialog, next)))
                {
                    comic.Show();
                    ShowTab(comic, "Authorized Returns    ");
                    Click(comic, "btnARImport");
                    // The label shows the first field of the file's first line as written.
                    Assert.Equal("12/22/2030", Get<Label>(comic, "lblARReturnDateText").Text);
                    Assert.Equal(new[] { "STK1", "STK2" }, Cells(comic, "dgvAR", "ColumnARSTKNumber"));
                    Click(comic, "btnARSave");
                    // Changed before Commit so the save dialog that Commit opens receives the
                    // export path.
                    next = export;
                    Click(comic, "btnARCommit");
                    // One "Success" from Save and one "Info" from Commit, in that order.
                    Assert.Equal(new[] { "Success", "Info" }, seen);
                }
                // The file's dates are day/month/year; the return date is the first line's.
                Assert.Equal(new[] { "STK1 2030-12-18 2 True", "STK2 2030-11-17 1 False" },
                    Column("SELECT STKNumber, InvoiceDate, ReturnQty, StrippedCover FROM AuthorizedReturns WHERE PONumber = 'PO-JC' AND ReturnDate = '2030-12-22' ORDER BY STKNumber"));
                // The export holds a header plus two rows, so 3 lines. Every line ends with a
                // comma, so splitting the twelve column names gives 13 parts.
                string[] lines = File.ReadAllLines(export);
                // The invoice date is written back in the file's own day/month/year text.
                Assert.Equal("PO-JC,18/12/2030,STK1,JCA-1,Jc Tales #1,5,2,1,3,0,3,True,", lines[1]);
                Assert.Equal(new[] { 3, 13 }, new[] { lines.Length, lines[0].Split(',').Length });
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = old;
                // Removes the folder with both CSV files.
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void ReturnsFileWithoutItsHeaderLineOrWithAShortLineShowsAnErrorAndLeavesSaveOff()
        {
            string file = Path.GetTempFileName();
            try
            {
                // Two bad files: one with only the date line, and one whose data line has a single
                // field under a three-column header.
                foreach (string text in new[] { "12/22/2030;Returns\n", "12/22/2030;Returns\nItem;Title;Qty\nJCA-1\n" })
                {
                    File.WriteAllText(file, text);
                    // Each case gets its own seen list and form, so the single "Error" is checked
                    // per file.
                    var seen = new List<string>();
                    using (var comic = new frmQuariRel())
                    using (Answer(seen, dialog => ChooseFile(dialog, file)))
                    {
                        comic.Show();
                        ShowTab(comic, "Authorized Returns    ");
                        Click(comic, "btnARImport");
                        Assert.Equal(new[] { "Error" }, seen);
                        Assert.Empty(Get<DataGridView>(comic, "dgvAR").Rows);
                        // A failed import leaves the grid empty and Save disabled.
                        Assert.False(Get<Button>(comic, "btnARSave").Enabled);
                    }
                }
            }
            finally { File.Delete(file); }
        }

        [Fact]
        public void SubscriptionBySeriesSavesTheMovedCustomersDeletesTheRemovedOneAndPrintsTheList()
        {
            Seed();
            var seen = new List<string>();
            using (var comic = new frmQuariRel())
            using (Answer(seen))
            {
                comic.Show();
                ShowTab(comic, "Maintain Subscription By Series    ");
                var series = Get<ComboBox>(comic, "cbxMSBSFindSeries");
                // The combo's items are KeyValuePair<string, string> keyed by series code; the
                // index of key JCA selects that series.
                series.SelectedIndex = series.Items.Cast<KeyValuePair<string, string>>().ToList().FindIndex(i => i.Key == "JCA");
                var available = Get<DataGridView>(comic, "dgvMSBSAvailableCustomer");
                var subscribed = Get<DataGridView>(comic, "dgvMSBSSubscribeCustomer");
                // Selects exactly the rows whose account column holds one of the accounts, then
                // presses the button.
                void Move(DataGridView grid, string column, string button, params int[] accounts)
                {
                    var rows = grid.Rows.Cast<DataGridViewRow>().Where(r => accounts.Contains(Convert.ToInt32(r.Cells[column].Value))).ToList();
                    // rows[0] throws if no account matched. Setting CurrentCell selects that cell,
                    // so the selection is cleared before the wanted rows are selected.
                    grid.CurrentCell = rows[0].Cells[column];
                    grid.ClearSelection();
                    rows.ForEach(r => r.Selected = true);
                    Click(comic, button);
                }
                // JCA subscribers are the CustomerSeriesCode rows with StatusTypeId 210.
                const string subscribers = "SELECT CustomerID FROM CustomerSeriesCode WHERE SeriesCode = 'JCA' AND StatusTypeId = 210 ORDER BY CustomerID";
                // Both customers move in one click.
                Move(available, "ColumnMSBSACAccount", "btnMSBSForward", 9101, 9102);
                Click(comic, "btnMSBSSave");
                Assert.Equal(new[] { "9101", "9102" }, Column(subscribers));
                // Moving 9102 back and saving must delete its subscription row.
                Move(subscribed, "ColumnMSBSSCAccount", "btnMSBSRemove", 9102);
                Click(comic, "btnMSBSSave");
                // None of the saves showed a message box.
                Assert.Empty(seen);
                Assert.Equal(new[] { "9101" }, Column(subscribers));
                // The qualifying issues were written to the subscriber's order.
                Assert.Equal(new[] { "JCA-1", "JCA-2" }, Column("SELECT td.Sku FROM TransactionDetails td INNER JOIN Transactions t ON t.rowguid = td.TransactionsRowguid WHERE t.CustomerID = 9101 AND t.TransactionTypeID = 210 ORDER BY td.Sku"));
                // Print draws the subscribed grid into the form's private bmp field, which is read
                // through reflection.
                Click(comic, "btnMSBSPrint");
                var picture = (Bitmap)comic.GetType().GetField("bmp", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(comic);
                Assert.Equal(subscribed.Width, picture.Width);
                // The private pdocQuariRel_PrintPage handler is called with a null sender, empty
                // bounds and no page settings. It draws into a blank bitmap the size of bmp.
                using (var page = new Bitmap(picture.Width, picture.Height))
                {
                    using (Graphics g = Graphics.FromImage(page))
                        comic.GetType().GetMethod("pdocQuariRel_PrintPage", BindingFlags.Instance | BindingFlags.NonPublic)
                            .Invoke(comic, new object[] { null, new PrintPageEventArgs(g, Rectangle.Empty, Rectangle.Empty, null) });
                    // Compares the pixels on the diagonal from 0 to min(width, height) - 1; a
                    // 300×120 image compares 120 pixels.
                    Assert.All(Enumerable.Range(0, Math.Min(page.Width, page.Height)), i => Assert.Equal(picture.GetPixel(i, i), page.GetPixel(i, i)));
                }
            }
        }

        [Fact]
        public void CycleSheetDrawsOneSheetPerIssueWithItsSubscriptionAndSales()
        {
            Seed();
            // Customer 9101 subscribes to JCA with Qty 3.
            Sql("INSERT INTO CustomerSeriesCode (SeriesCode, Qty, CustomerID, StatusTypeId) VALUES ('JCA', 3, 9101, 210)");
            // An invoice for 9102 with one JCA-1 line of Qty 2 supplies that issue's sales.
            Transaction(1, 9102, "JCA-1", 91004);
            using (var comic = new frmQuariRel())
            {
                comic.Show();
                // The tab opens with the search box empty: the picked series gives the code and description.
                ShowTab(comic, "Cycle Sheet    ");
                var series = Get<ComboBox>(comic, "cbCSFindSeries");
                series.SelectedIndex = series.Items.Cast<KeyValuePair<string, string>>().ToList().FindIndex(i => i.Key == "JCA");
                Assert.Equal(new[] { "JCA", "Jc Tales" }, new[] { "lblCSSeriesText", "lblCSDescriptionValue" }.Select(n => Get<Label>(comic, n).Text));
                Assert.Equal(10, Get<Panel>(comic, "pnlMain").Controls.OfType<Panel>().Count());
                // The first sheet is JCA-1, with the subscription quantity 3 and the invoice's Qty
                // 2 as rack sales.
                Assert.Equal(new[] { "JCA-1", "3", "2", "100 %" }, new[] { "lblItemNumberValue0", "lblSubQtyValue0", "lblRackSalesValue0", "lblTotalSalesPercentValue0" }
                    .Select(n => Get<Label>(comic, n).Text));
                // JCA-2 has the same subscription quantity and no sales.
                Assert.Equal(new[] { "JCA-2", "3", "0" }, new[] { "lblItemNumberValue1", "lblSubQtyValue1", "lblRackSalesValue1" }.Select(n => Get<Label>(comic, n).Text));
            }
        }
    }
}
