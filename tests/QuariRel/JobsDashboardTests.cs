/*
 * The Customer Dashboard's jobs, run through frmCustomerDashboard as the host's menu opens it
 * (Reload, then shown) against the SQL Server and web-services/mail stand-ins: pick a customer (the
 * combo's last one too), save flags, covers, queued series deletions and voided postings (a second
 * save repeats no deletion); delete all; add a series through its popup (the popups' buttons on
 * their windows); print preview of the list; e-mail the list; post the subscription postings as an
 * order (an item whose product number is not its Sku; a used order name is refused); list the
 * special orders of two ticked states; import a subscriber list twice (unknown members logged, the
 * others subscribed, no issue ordered twice); e-mail the customer's AR payment link.
 * Modal windows are answered by a timer. Test data (customer 9301, series DJA/DJB) is removed
 * before and after each test.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CustomControls;
using Newtonsoft.Json.Linq;
using QuariRel;
using Tests.WebServices;
using Xunit;
using static Tests.QuariRel.ComicDatabase;

namespace Tests.QuariRel
{
    /// <summary>
    /// Tests in one xUnit collection run one after another, so these forms and the shared database
    /// rows are never in use by two tests at once.
    /// </summary>
    [Collection("Comic forms")]
    public class JobsDashboardTests : IDisposable
    {
        /// <summary>
        /// Open picks customer 9301 by this address, which is the Tag1 of its combo item and the
        /// Email the seed stores; the invoice test also expects the mail to go to it.
        /// </summary>
        private const string Email = "dee9301@example.test";

        /// <summary>
        /// xUnit builds a fresh instance for each test and disposes it afterwards, so cleanup runs
        /// on both sides of every test and rows left by a run that stopped midway cannot break the
        /// next one.
        /// </summary>
        public JobsDashboardTests() => Cleanup();
        public void Dispose() => Cleanup();

        /// <summary>
        /// Child rows go before their parents: orders and details naming a DJ Sku, inventory,
        /// attribute values keyed by a transaction's rowguid as text, transaction lines,
        /// transactions, subscriptions, settings and the customer, and the series data last. The
        /// pattern 'DJ_-%' matches DJA-1 and DJB-1, since _ stands for exactly one character.
        /// </summary>
        private static void Cleanup() => Sql(@"DELETE FROM InventoryOrders WHERE InventoryOrderName LIKE 'PO-DJ%' OR InventoryOrderID IN (SELECT InventoryOrderID FROM InventoryOrderDetails WHERE Sku LIKE 'DJ_-%')
            DELETE FROM InventoryOrderDetails WHERE Sku LIKE 'DJ_-%'
            DELETE FROM Inventory WHERE Sku LIKE 'DJ_-%'
            DELETE FROM AttributeValues WHERE pkey IN (SELECT CAST(rowguid AS nvarchar(50)) FROM Transactions WHERE CustomerID = 9301)
            DELETE FROM TransactionDetails WHERE TransactionsRowguid IN (SELECT rowguid FROM Transactions WHERE CustomerID = 9301)
            DELETE FROM Transactions WHERE CustomerID = 9301
            DELETE FROM CustomerSeriesCode WHERE CustomerID = 9301
            DELETE FROM CustomerSettings WHERE CustomerID = 9301
            DELETE FROM Customers WHERE CustomerID = 9301
            DELETE FROM GCID_Data WHERE series_code IN ('DJA', 'DJB')
            DELETE FROM Skus WHERE Sku LIKE 'DJ_-%'
            DELETE FROM Series WHERE SeriesCode IN ('DJA', 'DJB')");

        /// <summary>
        /// Returns the first column of every row, in reader order, as text in the invariant
        /// culture, so a number compares as "1" or "0" whatever the machine's locale.
        /// </summary>
        private static List<string> Column(string query)
        {
            using (var sql = new SQLCtrl(false, false))
            {
                sql.ReaderQuery(query);
                var values = new List<string>();
                while (sql.sqlReader.Read()) values.Add(Convert.ToString(sql.sqlReader[0], CultureInfo.InvariantCulture));
                sql.Close();
                return values;
            }
        }

        /// <summary>Customer 9301 subscribed to DJA and DJB, a subscription posting (DJA-1, 2) and a special order.</summary>
        private static void Seed()
        {
            // MemberID DJ9301 is the member the import test's CSV names. Transaction 93001 holds a
            // Subscription line of DJA-1 with Qty 2, and 93002 an OnSpecialOrder line of DJA-1
            // with Qty 1; only DJB-1 gets a GCID_Data row, with a FOC date far in the future.
            Sql(@"INSERT INTO Customers (CustomerID, StoreID, FirstName, LastName, Email, MemberID) VALUES (9301, 1, 'Dee', 'Dashtest', 'dee9301@example.test', 'DJ9301')
                INSERT INTO Series (Id, SeriesCode, SeriesContent) VALUES ('dja', 'DJA', 'Dj Alpha'), ('djb', 'DJB', 'Dj Beta')
                INSERT INTO Skus (Sku, Description, ProductNumber, Price1) VALUES ('DJA-1', 'Dj Alpha #1', 'DJA-1', 3.99), ('DJB-1', 'Dj Beta #1', 'DJB-1', 3.99)
                INSERT INTO GCID_Data (gcid_sku, series_code, foc_date, variantType) VALUES ('DJB-1', 'DJB', '2099-01-10T00:00:00', 'Main')
                INSERT INTO CustomerSeriesCode (_id, SeriesCode, Description, CustomerID, StatusTypeId) VALUES ('dja', 'DJA', 'Dj Alpha', 9301, 210), ('djb', 'DJB', 'Dj Beta', 9301, 210)
                INSERT INTO Transactions (rowguid, TransactionNumber, StoreID, TransactionTypeID, CustomerID, CustomerStoreID) VALUES ('93010000-0000-0000-0000-000000000001', 93001, 1, 210, 9301, 1), ('93010000-0000-0000-0000-000000000002', 93002, 1, 203, 9301, 1)
                INSERT INTO TransactionDetails (TransactionsRowguid, Sku, Description, Qty, ItemStatus) VALUES ('93010000-0000-0000-0000-000000000001', 'DJA-1', 'Dj Alpha #1', 2, 'Subscription'), ('93010000-0000-0000-0000-000000000002', 'DJA-1', 'Dj Alpha #1', 1, 'OnSpecialOrder')");
        }

        /// <summary>The dashboard as PCMethods.mnuLoadCustomerDashboard_Click makes it (shown, not modal), on customer 9301.</summary>
        private static frmCustomerDashboard Open()
        {
            var dash = new frmCustomerDashboard();
            dash.Reload(true);
            dash.Show();
            var list = Get<ComboBox>(dash, "cbCustomerList");
            // Single fails the test right here unless the combo holds exactly one item with this
            // address.
            list.SelectedItem = list.Items.Cast<TaggedText>().Single(t => (string)t.Tag1 == Email);
            return dash;
        }

        /// <summary>
        /// Find with true searches every nested container, and Single fails the test when the name
        /// is missing or used twice.
        /// </summary>
        private static T Get<T>(Control form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        private static void Click(Control form, string name) => Get<Button>(form, name).PerformClick();

        /// <summary>
        /// Matches by caption rather than by name and takes the first button in depth-first order,
        /// so it works on windows whose button names are not known.
        /// </summary>
        private static void Press(Control form, string text) => All(form).OfType<Button>().First(b => b.Text == text).PerformClick();

        /// <summary>
        /// An exception thrown inside the invoked method arrives wrapped in a
        /// TargetInvocationException; a name with no private instance method makes GetMethod return
        /// null, and the Invoke call then fails.
        /// </summary>
        private static object Call(object target, string method, params object[] args) =>
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, args);

        /// <summary>
        /// Depth-first: each child comes first, then all of its descendants, before the next child.
        /// </summary>
        private static IEnumerable<Control> All(Control parent) => parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));

        /// <summary>
        /// Series codes in the grid's current row order, so a queued deletion shows here before any
        /// save.
        /// </summary>
        private static string[] Codes(frmCustomerDashboard dash) =>
            dash.dataGridViewSubscriptions.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["SubColumnSeriesCode"].Value).ToArray();

        /// <summary>
        /// Answers each modal window once, after the tick, so a window it opens gets its own answer:
        /// through answer when that returns true, a message box with Yes or OK, others by closing.
        /// The window captions are noted.
        /// </summary>
        private static Timer Answer(List<string> seen, Func<Form, bool> answer = null)
        {
            // Holds each answered window with the time of its last answer, so a window that is
            // still closing is not answered a second time.
            var done = new Dictionary<Form, DateTime>();
            // A Windows Forms timer ticks on the UI thread and keeps ticking inside a modal
            // window's message loop, which is how the tests' synchronous clicks get past a
            // ShowDialog call.
            var timer = new Timer { Interval = 150 };
            timer.Tick += (s, e) =>
            {
                // The toolkit's own windows (message boxes, the print preview) are answered again while they stay open.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && (!done.TryGetValue(f, out DateTime at)
                    || (f.GetType().Assembly == typeof(Form).Assembly && at < DateTime.Now.AddSeconds(-1)))).ToList())
                {
                    // The window is marked before its answer is queued, so the next tick, 150 ms
                    // later, does not queue another answer while the first one is still waiting to
                    // run.
                    done[box] = DateTime.Now;
                    box.BeginInvoke((Action)(() =>
                    {
                        // Captions are noted in the order the windows are answered, and that order
                        // is what the tests' seen lists compare.
                        seen.Add(box.Text);
                        // A callback that returns true has dealt with the window itself, so no
                        // default answer follows.
                        if (answer != null && answer(box)) return;
                        // Only a window whose type name contains MessageBox is answered with its
                        // Yes or OK button; every other window, a project form or the print
                        // preview, is closed even when it has an OK button.
                        Button yes = All(box).OfType<Button>().FirstOrDefault(b => b.Text == "Yes" || b.Text == "OK");
                        if (yes != null && box.GetType().Name.Contains("MessageBox")) yes.PerformClick(); else box.Close();
                    }));
                }
            };
            timer.Start();
            return timer;
        }

        [Fact]
        public void SaveStoresFlagsAndCoversDeletesQueuedSeriesAndZeroesVoidedPostingsOnce()
        {
            Seed();
            var seen = new List<string>();
            using (var dash = Open())
            using (Answer(seen))
            {
                // The customer picker reaches the combo's last customer too.
                var list = Get<ComboBox>(dash, "cbCustomerList");
                var last = list.Items.Cast<TaggedText>().Last();
                // FindCustomerSelected gets the item's Tag, 0 and its text; the last combo item is
                // the boundary case the assertion checks.
                Call(dash, "FindCustomerSelected", last.Tag, 0, last.Text);
                Assert.Same(last, list.SelectedItem);
                // Back to customer 9301, by its id and its "Last, First" text, before its data is
                // edited.
                Call(dash, "FindCustomerSelected", 9301, 0, "Dashtest, Dee");
                Get<CheckBox>(dash, "chkBag").Checked = true;
                // The query is lazy, so each Single below reads the grid as it stands at that
                // moment.
                var rows = dash.dataGridViewSubscriptions.Rows.Cast<DataGridViewRow>();
                rows.Single(r => (string)r.Cells["SubColumnSeriesCode"].Value == "DJA").Cells["SubColumnStdVar"].Value = true;
                // DJB is only ticked here; btnDeleteSeries queues it and takes the row off the
                // grid, and the database row goes at save.
                rows.Single(r => (string)r.Cells["SubColumnSeriesCode"].Value == "DJB").Cells["SubColumnDelete"].Value = true;
                Click(dash, "btnDeleteSeries");
                // The first posting row is the seed's DJA-1 Subscription line with Qty 2.
                Get<DataGridView>(dash, "dataGridViewSubPostrings").Rows[0].Cells["ColumnSubPostVoid"].Value = true;
                Click(dash, "btnVoidSubs");
                Click(dash, "btnSave");
                // Exactly one modal window, the Success message of the save, appears across all of
                // these clicks.
                Assert.Equal(new[] { "Success" }, seen);
                Assert.Equal(new[] { "1" }, Column("SELECT BagBoard FROM CustomerSettings WHERE CustomerID = 9301"));
                Assert.Equal(new[] { "DJA" }, Column("SELECT SeriesCode FROM CustomerSeriesCode WHERE CustomerID = 9301 AND StdVar = 1"));
                Assert.Equal(new[] { "DJA" }, Codes(dash));
                // The voided Subscription line drops from 2 to 0 while the special-order line
                // keeps its 1, so ordering by Qty gives "0", "1".
                Assert.Equal(new[] { "0", "1" }, Column("SELECT CAST(Qty AS int) FROM TransactionDetails WHERE Sku = 'DJA-1' ORDER BY Qty"));
                // DJB subscribed again: the next save does not delete it a second time.
                Sql("INSERT INTO CustomerSeriesCode (_id, SeriesCode, CustomerID, StatusTypeId) VALUES ('djb', 'DJB', 9301, 210)");
                // This save must not repeat the deletion queued for the first one, so the DJB row
                // inserted above survives it.
                Click(dash, "btnSave");
                Assert.Equal(new[] { "DJA", "DJB" }, Column("SELECT SeriesCode FROM CustomerSeriesCode WHERE CustomerID = 9301 ORDER BY SeriesCode"));
            }
        }

        [Fact]
        public void DeleteAllSeriesRemovesEverySubscriptionAtSave()
        {
            Seed();
            using (var dash = Open())
            using (Answer(new List<string>()))
            {
                Click(dash, "btnDeleteAllSeries");
                // The grid empties at the click, but the CustomerSeriesCode rows stay until
                // btnSave writes the change.
                Assert.Empty(Codes(dash));
                Click(dash, "btnSave");
                Assert.Empty(Column("SELECT SeriesCode FROM CustomerSeriesCode WHERE CustomerID = 9301"));
            }
        }

        [Fact]
        public void AddSeriesSavesTheSeriesAndTheAddPopupsShowTheirButtons()
        {
            Seed();
            // DJB is unsubscribed first so the add popup has a series left to add.
            Sql("DELETE FROM CustomerSeriesCode WHERE SeriesCode = 'DJB'");
            var seen = new List<string>();
            var onWindow = new List<bool>();
            using (var dash = Open())
            using (Answer(seen, window =>
            {
                // For the special-order popup only the layout is checked: its Add button has to
                // lie within the window's client area. The popup is then closed, and true tells
                // Answer that it is handled.
                if (window is frmPopupAddSpecialOrders special)
                {
                    onWindow.Add(special.ClientRectangle.Contains(Get<Button>(special, "btnAdd").Bounds));
                    special.Close();
                    return true;
                }
                // Any other window falls through to Answer's default handling, such as the Series
                // Added message box.
                if (!(window is frmPopupAddSeries popup)) return false;
                onWindow.Add(popup.ClientRectangle.Contains(Get<Button>(popup, "btnSelect").Bounds));
                var grid = Get<DataGridView>(popup, "dataGridViewAddSeries");
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["ASColumnSeriesCode"].Value == "DJB").Cells["ASColumnSeriesCode"];
                Click(popup, "btnSelect");
                popup.Close();
                return true;
            }))
            {
                // Both popups open modally from these clicks and are handled by the callback above
                // before each click returns.
                Click(dash, "btnAddSeries");
                Click(dash, "btnSpecialOrders");
                Assert.Equal(new[] { true, true }, onWindow);
                // The Series Added box between the two popups is answered with OK by the default
                // path; the first caption is compared exactly as the popup spells it.
                Assert.Equal(new[] { "Add Sereis Search", "Series Added", "Add Special Order" }, seen);
                Assert.Equal(new[] { "DJA", "DJB" }, Codes(dash).OrderBy(c => c));
                // The new subscription row takes the series' Id, 'djb', as its _id.
                Assert.Equal(new[] { "djb" }, Column("SELECT _id FROM CustomerSeriesCode WHERE CustomerID = 9301 AND SeriesCode = 'DJB'"));
                // The web service must list the new subscription too, for this customer's email,
                // with status "0".
                var web = WebServicesSetup.Call("api/get-user-subscriptions", new { source = 1 })["data"];
                Assert.Contains(web, s => (string)s["user_email"] == Email && (string)s["series_code"] == "DJB" && (string)s["status"] == "0");
            }
        }

        [Fact]
        public void PrintSubListCapturesTheWholeGridForThePreview()
        {
            Seed();
            using (var dash = Open())
            using (Answer(new List<string>()))
            {
                var grid = dash.dataGridViewSubscriptions;
                // The height is read before printing and compared afterwards, so whatever the
                // capture does to the grid has to leave its height unchanged.
                int height = grid.Height;
                Click(dash, "btnPrintSubList");
                // The private bmp field holds the capture after the click; the preview window the
                // click opens is closed by Answer.
                var bmp = (System.Drawing.Bitmap)typeof(frmCustomerDashboard).GetField("bmp", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dash);
                Assert.Equal(grid.Size, bmp.Size);
                Assert.Equal(height, grid.Height);
            }
        }

        [Fact]
        public void EmailSubListSendsDirectlyToTheTypedAddressAndRefusesAnAddressWithASpace()
        {
            Seed();
            // The callback reads this each time the address prompt shows, so the test sets it
            // before each click.
            string address = "";
            var seen = new List<string>();
            using (var dash = Open())
            using (Answer(seen, window =>
            {
                // The choice box is recognised by its caption and answered with its Direct button.
                if (window.Text == "Send email directly?") Press(window, "Direct");
                else if (window is global::PosFront.frmEmailAddress prompt) { prompt.txtEmail.Text = address; Press(prompt, "OK"); }
                else return false;
                return true;
            }))
            {
                address = "dj.owner@example.test";
                Click(dash, "btnEmailSubList");
                // Waits for the mail whose text holds this To line and returns that text.
                string mail = WebServicesSetup.WaitForMail("To: " + address);
                Assert.Contains("Subject: Customer Dashboard --- " + Stores.StoreName, mail);
                address = "dj owner@example.test";
                Click(dash, "btnEmailSubList");
                // Each click brings the choice box and then the address prompt; the address with a
                // space is then refused by a message box captioned with the product's short name,
                // which is answered with OK.
                Assert.Equal(new[] { "Send email directly?", "Email Address", "Send email directly?", "Email Address", Defaults.ProductShortName }, seen);
            }
        }

        [Fact]
        public void PostSpecialOrdersOrdersThePostedQuantitiesAndRefusesAUsedOrderName()
        {
            Seed();
            // A PO pattern row is created only when none exists, so the next query always has a
            // row to read.
            Sql("IF NOT EXISTS (SELECT 1 FROM PatternNumbers WHERE Type = 'PO') INSERT INTO PatternNumbers (Type, Prefix, NextNumber, MaxNumber) VALUES ('PO', 'PO', 1, 9999999)");
            // The current prefix and next number are read as "prefix|number" and split, to be put
            // back in the finally block.
            string[] pattern = Column("SELECT Prefix + '|' + CAST(NextNumber AS nvarchar(10)) FROM PatternNumbers WHERE Type = 'PO'").Single().Split('|');
            // With prefix PO-DJ and next number 1 the first name made is PO-DJ1, which the order
            // inserted here already uses, so the first post is refused.
            Sql("UPDATE PatternNumbers SET Prefix = 'PO-DJ', NextNumber = 1 WHERE Type = 'PO' INSERT INTO InventoryOrders (StoreID, InventoryOrderName) VALUES (1, 'PO-DJ1')");
            // A second posting of an item whose product number is not its Sku.
            Sql(@"UPDATE Skus SET ProductNumber = 'JAN-DJB1' WHERE Sku = 'DJB-1'
                INSERT INTO TransactionDetails (TransactionsRowguid, Sku, Description, Qty, ItemStatus) VALUES ('93010000-0000-0000-0000-000000000001', 'DJB-1', 'Dj Beta #1', 3, 'Subscription')");
            var seen = new List<string>();
            try
            {
                using (var dash = Open())
                using (Answer(seen))
                {
                    // The refusal is the only window shown by the first click.
                    Click(dash, "btnPostSpcOrders");
                    Assert.Equal(new[] { "Specified name already used!" }, seen);
                    // This click posts; the query below expects the order to be named PO-DJ2.
                    Click(dash, "btnPostSpcOrders");
                }
            }
            finally
            {
                // The pattern row is shared database state, so it is restored even when an
                // assertion fails; parameters are passed as name and value pairs.
                Sql("UPDATE PatternNumbers SET Prefix = @p, NextNumber = @n WHERE Type = 'PO'", "@p", pattern[0], "@n", int.Parse(pattern[1]));
            }
            // Each ordered line reads "name|Sku|quantity": DJA-1 with its posted Qty 2 and DJB-1
            // with 3, both on PO-DJ2, with DJB-1 ordered under its Sku rather than its product
            // number JAN-DJB1. Only orders with a LastUpdateTime are counted.
            Assert.Equal(new[] { "PO-DJ2|DJA-1|2", "PO-DJ2|DJB-1|3" }, Column("SELECT o.InventoryOrderName + '|' + d.Sku + '|' + CAST(CAST(d.QtyOrdered AS int) AS nvarchar(10)) FROM InventoryOrders o INNER JOIN InventoryOrderDetails d ON d.InventoryOrderID = o.InventoryOrderID WHERE d.Sku LIKE 'DJ_-%' AND o.LastUpdateTime IS NOT NULL ORDER BY d.Sku"));
        }

        [Fact]
        public void SpecialOrderPostingsKeepTheLinesOfEitherTickedState()
        {
            Seed();
            // The special order of 93002 is on order PO-DJ9; 93003 is a finalized special order that was sold.
            Sql(@"INSERT INTO InventoryOrders (StoreID, InventoryOrderName) VALUES (1, 'PO-DJ9')
                INSERT INTO InventoryOrderDetails (StoreID, InventoryOrderID, InventoryOrderStoreID, Sku, TransactionDetailsRowguid)
                  SELECT 1, o.InventoryOrderID, 1, 'DJA-1', td.rowguid FROM InventoryOrders o, TransactionDetails td WHERE o.InventoryOrderName = 'PO-DJ9' AND td.TransactionsRowguid = '93010000-0000-0000-0000-000000000002'
                INSERT INTO Transactions (rowguid, TransactionNumber, StoreID, TransactionTypeID, CustomerID, CustomerStoreID, Finalized, refRowguid) VALUES ('93010000-0000-0000-0000-000000000003', 93003, 1, 203, 9301, 1, 1, '93010000-0000-0000-0000-000000000001')
                INSERT INTO TransactionDetails (TransactionsRowguid, Sku, Description, Qty, ItemStatus) VALUES ('93010000-0000-0000-0000-000000000003', 'DJB-1', 'Dj Beta #1', 1, 'OnSpecialOrder')");
            using (var dash = Open())
            {
                // One chained assignment ticks both state boxes before the postings are loaded
                // again.
                Get<CheckBox>(dash, "chkSpclOrdPostOnOrder").Checked = Get<CheckBox>(dash, "chkSpclOrdPostSold").Checked = true;
                dash.loadSpecialOrderPostings();
                // The third cell holds the transaction number; both lines must be listed, in this
                // order.
                Assert.Equal(new[] { "93002", "93003" }, Get<DataGridView>(dash, "dataGridViewSpecialOrdPosting").Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[2].Value));
            }
        }

        [Fact]
        public void ImportSubscriberListLogsUnknownMembersAndSubscribesTheOthers()
        {
            Seed();
            Sql("DELETE FROM CustomerSeriesCode WHERE SeriesCode = 'DJB'");
            // A fresh directory for each run keeps its CSV, log files and script apart from those
            // of any other run.
            string dir = Path.Combine(Path.GetTempPath(), "djimport" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, "subscribers.csv");
            // Row DJ9301 is the seeded customer, to be subscribed to DJB; DJ0000 matches no
            // customer and is only to be logged.
            File.WriteAllText(file, "MemberID,FirstName,LastName,Email,SeriesCode,SeriesName\nDJ9301,Dee,Dashtest," + Email + ",DJB,Dj Beta\nDJ0000,No,Body,nobody@example.test,DJA,Dj Alpha\n");
            // The error log is written to %temp% and opened with Notepad: a script stands in for it.
            File.WriteAllText(Path.Combine(dir, "notepad.exe"), "#!/bin/sh\n");
            // chmod makes the script executable so it can be started from PATH on a Unix-like
            // system; the call waits until chmod has finished.
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("chmod", "+x notepad.exe") { WorkingDirectory = dir, UseShellExecute = false }).WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            // The directory goes first in PATH so its script is found before any other program of
            // that name.
            Environment.SetEnvironmentVariable("PATH", dir + Path.PathSeparator + path);
            Environment.SetEnvironmentVariable("temp", dir);
            var seen = new List<string>();
            try
            {
                using (var dash = Open())
                using (Answer(seen, window =>
                {
                    // The column-matching window is accepted as it is set up, with Import.
                    if (window is global::PosFront.frmImportMatchColumns) Press(window, "Import");
                    else if (All(window).OfType<Button>().Any(b => b.Text == "Open"))
                    {
                        // In the file dialog the file name box is the one plain, editable
                        // ComboBox; it gets the CSV path before Open is pressed.
                        All(window).OfType<ComboBox>().Single(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                        Press(window, "Open");
                    }
                    else return false;
                    return true;
                }))
                {
                    // The handler is called the way the menu would call it, with a MenuItem as
                    // sender.
                    Call(dash, "importSubscriberList", new MenuItem("Import Subscriber List"), EventArgs.Empty);
                    // A second import of the same list puts no issue on the customer's order twice.
                    Call(dash, "importSubscriberList", new MenuItem("Import Subscriber List"), EventArgs.Empty);
                }
            }
            finally
            {
                // PATH and temp belong to the whole test process, so both are restored even when
                // the import fails.
                Environment.SetEnvironmentVariable("PATH", path);
                Environment.SetEnvironmentVariable("temp", null);
            }
            // The last two windows come from the second import: the Continue? question, answered
            // by the default path, then the Done message.
            Assert.Equal("Continue?", seen[seen.Count - 2]);
            Assert.Equal("Done", seen.Last());
            // Each log file found must hold exactly one line, the one for the DJ0000 member.
            Assert.All(Directory.GetFiles(dir, "*TEMP_DefaultSubscriber*.txt"), log => Assert.Equal(new[] { "Line:2 User does not exist: No Body nobody@example.test" }, File.ReadAllLines(log)));
            // The CSV adds DJB beside the seeded DJA; the unknown member adds nothing.
            Assert.Equal(new[] { "DJA", "DJB" }, Column("SELECT SeriesCode FROM CustomerSeriesCode WHERE CustomerID = 9301 ORDER BY SeriesCode"));
            // DJB-1 is the DJB issue the seed gives a GCID_Data row; after two imports the
            // customer holds it on a single line.
            Assert.Equal(new[] { "DJB-1" }, Column("SELECT d.Sku FROM TransactionDetails d INNER JOIN Transactions t ON t.rowguid = d.TransactionsRowguid WHERE t.CustomerID = 9301 AND d.Sku LIKE 'DJB%'"));
            Directory.Delete(dir, true);
        }

        [Fact]
        public void SendInvoiceMailsTheArPaymentLinkToTheCustomersAddress()
        {
            Seed();
            // The base of the payment link in the mail; it is cleared again once the form has been
            // closed.
            HelperMethods.setLocalSettings("POSSETUP_ARPAYMENT_URL", "https://pay.example.test/ar");
            var seen = new List<string>();
            using (var dash = Open())
            using (Answer(seen))
                Call(dash, "btnSendInvoice_Click", null, EventArgs.Empty);
            HelperMethods.setLocalSettings("POSSETUP_ARPAYMENT_URL", "");
            // No modal window may appear: the mail goes out without a question or a message box.
            Assert.Empty(seen);
            string mail = WebServicesSetup.WaitForMail("Outstanding AR Transactions 9301");
            Assert.Contains("To: " + Email, mail);
            // The link is the configured URL with the customer's rowguid as its InvoiceID value.
            Assert.Contains("https://pay.example.test/ar?InvoiceID=" + Column("SELECT rowguid FROM Customers WHERE CustomerID = 9301").Single(), mail);
        }
    }
}
