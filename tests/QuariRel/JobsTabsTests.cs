/*
 * Jobs on the comic screen's other tabs, run through frmQuariRel as a user runs them, against the
 * SQL Server stand-in: Final Order Cut-Off (load a FOC file, an item's details, export), Receiving
 * Entry (import a weekly invoice against its order lines, totals that follow edits, save with the
 * discrepancy report; a file in another layout is refused), user-defined series groups (add,
 * rename, edit a group's series; another group's name is refused), Reconcile Invoice (import,
 * edit, accept all, save and reload, post; a minimum above the reorder point stops the post; each
 * distributor's line is found by its item number, an unknown item by none; a file of another type
 * is refused, as on Import Invoice) and a Pull Reports export. The file and the modal forms the
 * handlers open are answered by two timers.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CustomControls;
using QuariRel;
using Xunit;

namespace Tests.QuariRel
{
    [Collection("Comic forms")]
    public class JobsTabsTests : IDisposable
    {
        /// <summary>
        /// Field initializers run before the constructor body, so this holds the thread's culture
        /// from before the switch below, and Dispose puts it back; xUnit builds a new instance for
        /// each test, so each test gets its own switch and restore.
        /// </summary>
        private readonly CultureInfo culture = Thread.CurrentThread.CurrentCulture;

        /// <summary>
        /// The en-US culture makes numbers format and parse with a period, which the asserted
        /// strings such as "6.00", "4.0000" and "12.00" rely on.
        /// </summary>
        public JobsTabsTests(ComicDatabase db) => Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture("en-US");

        public void Dispose() => Thread.CurrentThread.CurrentCulture = culture;

        /// <summary>
        /// The lookup searches nested containers. Single throws when the name is missing or found
        /// twice, so a renamed control fails the test here and not at a later assertion.
        /// </summary>
        private static Control Find(Control form, string name) => form.Controls.Find(name, true).Single();
        private static string Text(Control form, string name) => Find(form, name).Text;
        /// <summary>
        /// PerformClick runs the handler synchronously. A modal form or message box the handler
        /// opens blocks this call until a Dialogs timer closes it, because the modal loop keeps
        /// pumping the timers' messages.
        /// </summary>
        private static void Click(Control form, string name) => ((Button)Find(form, name)).PerformClick();

        /// <summary>Runs SQL with name/value parameters; its rows come back as "a|b|c" lines.</summary>
        private static List<string> Sql(string text, params object[] p)
        {
            // The two constructor flags are passed as they stand. The using block disposes the
            // connection object once the rows are read.
            using (var sql = new SQLCtrl(false, false))
            {
                // Arguments alternate as name, value, but AddParam takes the value first: ("@s",
                // "JT7-A") becomes AddParam("JT7-A", "@s"). An odd count throws on p[i + 1].
                for (int i = 0; i < p.Length; i += 2) sql.AddParam(p[i + 1], (string)p[i]);
                // Inserts and deletes go through the reader too; they yield no rows, so the
                // returned list is empty.
                sql.ReaderQuery(text);
                var rows = new List<string>();
                while (sql.sqlReader.Read())
                    rows.Add(string.Join("|", Enumerable.Range(0, sql.sqlReader.FieldCount).Select(c => Convert.ToString(sql.sqlReader[c]))));
                return rows;
            }
        }

        /// <summary>
        /// The product number goes into both item_no and item_code, and the description repeats the
        /// sku. Invoice and FOC files carry the product number, and the screens map it back to this
        /// sku, as the Reconcile tests show with JT9005 becoming JT9E.
        /// </summary>
        private static void Item(string sku, string productNumber)
        {
            Sql("insert into Skus (Sku, Description, ProductNumber) values (@s, @s, @p)", "@s", sku, "@p", productNumber);
            Sql("insert into GCID_Data (gcid_sku, item_no, item_code) values (@s, @p, @p)", "@s", sku, "@p", productNumber);
        }

        private static string CsvFile(params string[] lines)
        {
            // A fresh GUID in the name keeps files from different tests and runs apart.
            string path = Path.Combine(Path.GetTempPath(), "jobstabs-" + Guid.NewGuid().ToString("N") + ".csv");
            File.WriteAllLines(path, lines);
            return path;
        }

        /// <summary>
        /// Show returns at once, unlike ShowDialog, so the test keeps driving the form. The tab is
        /// chosen by caption prefix, and Single fails if no tab or more than one tab matches.
        /// </summary>
        private static frmQuariRel Open(string caption)
        {
            var comic = new frmQuariRel();
            comic.Show();
            var tabs = (TabControl)Find(comic, "tabComic");
            tabs.SelectedTab = tabs.TabPages.Cast<TabPage>().Single(p => p.Text.StartsWith(caption));
            return comic;
        }

        /// <summary>The cell gets a value and the grid fires CellEndEdit, as after typing.</summary>
        private static void Edit(DataGridView grid, int row, string column, object value)
        {
            // Setting Value from code does not raise CellEndEdit, so the handlers that recompute
            // totals would never run. The protected OnCellEndEdit is invoked by reflection to
            // raise it with the column's index and the row.
            grid.Rows[row].Cells[column].Value = value;
            typeof(DataGridView).GetMethod("OnCellEndEdit", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(grid.Columns[column].Index, row) });
        }

        /// <summary>
        /// One timer types Path into a file dialog and notes and closes message boxes; the other hands
        /// each modal form of the module to OnForm and closes it (the first runs meanwhile).
        /// </summary>
        private sealed class Dialogs : IDisposable
        {
            /// <summary>
            /// Texts are recorded in the order the boxes close, and tests compare the whole list,
            /// so an extra or missing box fails.
            /// </summary>
            public readonly List<string> Messages = new List<string>();
            /// <summary>
            /// Path is read on every tick, so a test can change it between clicks to answer a later
            /// dialog with another file.
            /// </summary>
            public string Path;
            public Action<Form> OnForm;
            /// <summary>
            /// These are Windows Forms timers, so they tick on the UI thread, and only while a
            /// message loop runs, such as the modal loop behind a dialog. Both start enabled and
            /// tick every 150 ms.
            /// </summary>
            private readonly System.Windows.Forms.Timer boxes = new System.Windows.Forms.Timer { Interval = 150, Enabled = true };
            private readonly System.Windows.Forms.Timer forms = new System.Windows.Forms.Timer { Interval = 150, Enabled = true };

            public Dialogs()
            {
                const BindingFlags any = BindingFlags.NonPublic | BindingFlags.Instance;
                boxes.Tick += (s, e) =>
                {
                    // Modal keeps only visible modal forms from the System.Windows.Forms assembly
                    // itself, which covers file dialogs and message boxes but not the module's own
                    // forms.
                    foreach (Form box in Modal(typeof(Form)))
                    {
                        // The private field names read here belong to the Windows Forms
                        // implementation in use. The ?. turns a form without an "owner" field into
                        // null, which then fails the FileDialog test and is treated as a message
                        // box.
                        object dialog = box.GetType().GetField("owner", any)?.GetValue(box);
                        // For a file dialog, the name is typed into its file name box and its
                        // open/save button is clicked, so the dialog returns that path. The
                        // continue stops it from also being read as a message box.
                        if (dialog is FileDialog)
                        {
                            ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", any).GetValue(dialog)).Text = Path;
                            ((Button)typeof(FileDialog).GetField("openSaveButton", any).GetValue(dialog)).PerformClick();
                            continue;
                        }
                        // Closing the box ends the MessageBox call in the handler, and the handler
                        // then carries on.
                        Messages.Add((string)box.GetType().GetField("msgbox_text", any).GetValue(box));
                        box.Close();
                    }
                };
                // Only the module's visible modal forms are picked, so the main form opened with
                // Show is skipped. OnForm reads or drives each form before Close ends its
                // ShowDialog.
                forms.Tick += (s, e) => Modal(typeof(frmQuariRel)).ForEach(f => { OnForm?.Invoke(f); f.Close(); });
            }

            /// <summary>
            /// ToList takes a snapshot, so closing forms inside the loops does not change
            /// Application.OpenForms while it is being enumerated.
            /// </summary>
            private static List<Form> Modal(Type from) =>
                Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && f.GetType().Assembly == from.Assembly).ToList();

            /// <summary>
            /// Tests declare Dialogs after the form, so the using blocks dispose it first and the
            /// timers stop before the form goes away.
            /// </summary>
            public void Dispose() { boxes.Dispose(); forms.Dispose(); }
        }

        [Fact]
        public void FinalOrderCutOffLoadsTheFileShowsAnItemsDetailsAndExportsTheGrid()
        {
            Item("JT6-A", "JT6001");
            // The publisher name rides in the header's first cell. Only JT6001 has a sku from
            // Item; JT6002 has none.
            string file = CsvFile("Publisher JT,Item,Description,FOC Due Date,Product Release Date,Qty,New,Retail,Ext",
                "X,JT6001,Hero #1,2024-01-10,2024-02-07,4,Y,3.989,15.96", "X,JT6002,Hero #2,2024-01-17,2024-02-14,2,N,2.5,5");
            string detail = null;
            using (var comic = Open("Final Order CutOff"))
            using (var d = new Dialogs { Path = file, OnForm = f => detail = f.Text + "|" + ((DataGridView)Find(f, "dgvComicDetail")).Rows.Cast<DataGridViewRow>()
                .Single(r => (string)r.Cells[0].Value == "item_no").Cells[1].Value })
            {
                var grid = (DataGridView)Find(comic, "dataGridViewFOC");
                Click(comic, "btnFOCSelectFile");
                Assert.Equal("Publisher JT", Text(comic, "lblFOCPublisherName"));
                // Clearing the selection first leaves row 0 as the only selected row, so the
                // details popup works on JT6001.
                grid.ClearSelection();
                grid.Rows[0].Selected = true;
                Click(comic, "btnFOCPopupComciDetails");
                Assert.Equal("Comic Detail - JT6001|JT6001", detail);
                // The same Dialogs instance answers the export's save dialog, now with a new file
                // name.
                d.Path = file + ".out";
                Click(comic, "btnFOCExport");
                Assert.Equal(new[] { "Data Exported Successfully !!!" }, d.Messages);
            }
            // The export drops the publisher column and writes 0 under New for both Y and N.
            // Retail comes out rounded to two places, so 3.989 becomes 3.99 and 2.5 stays 2.5, and
            // each line ends with an empty column.
            Assert.Equal(new[] { "Item,Description,FOC Due Date,Product Release Date,Qty,New,Retail,",
                "JT6001,Hero #1,2024-01-10,2024-02-07,4,0,3.99,", "JT6002,Hero #2,2024-01-17,2024-02-14,2,0,2.5," }, File.ReadAllLines(file + ".out"));
        }

        [Fact]
        public void ReceivingEntryMatchesTheInvoiceToItsOrderLinesTotalsEditsAndSavesTheDiscrepancies()
        {
            Item("JT7-A", "JT7001");
            Item("JT7-B", "JT7002");
            // The order belongs to store 1 and is found again by its name, which the detail
            // inserts below use to pick up its generated ID.
            Sql("insert into InventoryOrders (StoreID, InventoryOrderName) values (1, @n)", "@n", "JT7PO");
            foreach (var line in new[] { new object[] { "JT7-A", 5 }, new object[] { "JT7-B", 3 } })
                Sql("insert into InventoryOrderDetails (StoreID, InventoryOrderID, InventoryOrderStoreID, Sku, QtyOrdered) " +
                    "select 1, InventoryOrderID, 1, @s, @q from InventoryOrders where InventoryOrderName = @n", "@s", line[0], "@q", line[1], "@n", "JT7PO");
            // Four single-field header lines come first, then the column header. The quantity is
            // in the first column, the item number in the second and the PO in the tenth.
            string file = CsvFile("Invoice", "Account", "Number", "Date", "Qty,Item,Desc,,,,,,,PO", "4,JT7001,A,,,,,,,JT7-PO", "3,JT7002,B,,,,,,,JT7-PO");
            string report = null;
            using (var comic = Open("Receiving Entry"))
            using (new Dialogs { Path = file, OnForm = f => report = Text(f, "lblOSDRCount") })
            {
                var grid = (DataGridView)Find(comic, "dgvRecEntryWeeklyInv");
                Click(comic, "btnRecEntryImportFileBrowse");
                // Qty is the ordered total, 5 + 3 = 8, and QtyRec is the invoiced total, 4 + 3 =
                // 7; nothing is short yet.
                Assert.Equal(new[] { "8", "7", "0" }, new[] { "txtREWIQty", "txtREWIQtyRec", "txtREWIQtyShort" }.Select(t => Text(comic, t)));
                Edit(grid, 0, "ColumnREWIQtyShort", 1);
                Edit(grid, 1, "ColumnREWIDamaged", 2);
                // After the two edits the totals are short 1 and damaged 2, without any further
                // click.
                Assert.Equal(new[] { "1", "2" }, new[] { "txtREWIQtyShort", "txtREWIDamaged" }.Select(t => Text(comic, t)));
                Click(comic, "btnRecEntryWeeklyInvSave");
            }
            // Both lines count as discrepancies: JT7-A is short 1 and JT7-B has 2 damaged.
            Assert.Equal("2 line(s) with discrepancies", report);
            // Each receiving row keeps its own short and damaged figures, and the order line's
            // QtyReceived is updated to the invoiced quantity.
            Assert.Equal(new[] { "JT7-A|4.0000|1.0000|0.0000|4.0000", "JT7-B|3.0000|0.0000|2.0000|3.0000" },
                Sql("select r.Sku, r.QtyReceived, r.QtyShort, r.QtyDamaged, d.QtyReceived from InventoryOrderReceiving r " +
                    "inner join InventoryOrderDetails d on d.InventoryOrderDetailID = r.InventoryOrderDetailID where r.Sku like @s order by r.Sku", "@s", "JT7-%"));
        }

        [Fact]
        public void ReceivingEntryRefusesAnInvoiceOutsideTheDistributorsLayout()
        {
            // Apart from the four header lines, the file has only a "Qty,Item" header and a
            // three-value line, missing the later columns the layout has.
            string file = CsvFile("Invoice", "Account", "Number", "Date", "Qty,Item", "4,JT7001,A");
            using (var comic = Open("Receiving Entry"))
            using (var d = new Dialogs { Path = file })
            {
                Click(comic, "btnRecEntryImportFileBrowse");
                Assert.Equal(new[] { "Please select a correct file or distributor." }, d.Messages);
                Assert.Equal(0, ((DataGridView)Find(comic, "dgvRecEntryWeeklyInv")).Rows.Count);
            }
        }

        [Fact]
        public void SeriesGroupIsAddedRenamedAndGivenEverySeriesMovedIntoIt()
        {
            foreach (string code in new[] { "JT8S", "JT8T" })
                Sql("insert into Series (Id, SeriesCode, SeriesContent) values (@i, @i, @i)", "@i", code);
            // Starting at -1 makes the count assertion fail if the edit form never opens.
            int moved = -1;
            using (var comic = Open("User Defined Series Group"))
            using (var d = new Dialogs { OnForm = f => { Click(f, "btnGSMForwardAll"); moved = ((ListView)Find(f, "ltvSeriesInGroup")).Items.Count; Click(f, "btnGSMOK"); } })
            {
                var groups = (ListView)Find(comic, "ltvUserDefinedSeriesGroup");
                Func<string, ListViewItem> group = name => groups.Items.Cast<ListViewItem>().Single(i => i.SubItems[1].Text == name);
                Find(comic, "txtUsrDefSerGrpName").Text = "JT8 Group";
                Click(comic, "btnUsrDefSerGrpAddGroup");
                // With a group selected, Add renames it ("updated"). After the later deselect, the
                // same button adds a new group. With a group selected and another group's name
                // typed, it refuses.
                group("JT8 Group").Selected = true;
                // Typed with a trailing space, which the group list does not show.
                Find(comic, "txtUsrDefSerGrpName").Text = "JT8 Pulls ";
                Click(comic, "btnUsrDefSerGrpAddGroup");
                group("JT8 Pulls").Selected = true;
                Click(comic, "btnUsrDefSerGrpEditGroup");
                group("JT8 Pulls").Selected = false;
                Find(comic, "txtUsrDefSerGrpName").Text = "JT8 Group";
                Click(comic, "btnUsrDefSerGrpAddGroup");
                group("JT8 Pulls").Selected = true;
                Find(comic, "txtUsrDefSerGrpName").Text = "JT8 Group";
                Click(comic, "btnUsrDefSerGrpAddGroup");
                Assert.Equal(new[] { "User series group added successfully.", "User series group updated successfully.", "Records updated successfully.",
                    "User series group added successfully.", "A series group with this name already exists." }, d.Messages);
            }
            // Forward All moves every series in the table, not only the two inserted here, so the
            // count is compared with the whole table.
            Assert.Equal(Sql("select count(*) from Series"), new[] { moved.ToString() });
            // The stored description keeps the trailing space, so the lookup has to use "JT8 Pulls
            // ".
            Assert.Equal(Sql("select count(*) from UserDefinedSeriesGroupItems i inner join UserDefinedSeriesGroups g on g.Code = i.GroupCode where g.Description = @d", "@d", "JT8 Pulls "), new[] { moved.ToString() });
            // Items are removed before their groups, and then the series, so later tests sharing
            // the database start without these rows.
            Sql("delete from UserDefinedSeriesGroupItems where GroupCode in (select Code from UserDefinedSeriesGroups where Description = @d)", "@d", "JT8 Pulls ");
            Sql("delete from UserDefinedSeriesGroups where Description in (@d, @e)", "@d", "JT8 Pulls ", "@e", "JT8 Group");
            Sql("delete from Series where Id like @s", "@s", "JT8%");
        }

        [Fact]
        public void ReconcileInvoiceIsImportedEditedAcceptedSavedReloadedAndPosted()
        {
            Item("JT9A", "JT9001");
            Item("JT9B", "JT9002");
            // Line one has qty 3 at cost 2.00, and line two has qty 2 at cost 1.50. The last two
            // columns are 2,2 and 1,1.
            string file = CsvFile("Invoice", "Account", "Number", "Qty,Item,Desc,Price,Cost,Ext,RP,RL", "3,JT9001,A,3.99,2.00,6.00,2,2", "2,JT9002,B,2.99,1.50,3.00,1,1");
            string received = null;
            using (var comic = Open("Reconcile Invoice"))
            using (var d = new Dialogs { Path = file, OnForm = f => received = Text(f, "lblReceivingTotals") })
            {
                var grid = (DataGridView)Find(comic, "dgvReconcileInvoice");
                var distributors = (ComboBox)Find(comic, "cmbRecInvDistributores");
                Click(comic, "btnReconcileInvoiceOpenFile");
                // Total cost follows the edit: 4 × 1.50 = 6.00.
                Edit(grid, 1, "qty", "4");
                Assert.Equal("6.00", Convert.ToString(grid.Rows[1].Cells["total cost"].Value));
                Click(comic, "btnReinvoiceAcceptAll");
                Edit(grid, 0, "accept", false);
                Click(comic, "btnReinvoiceSaveChanges");
                // Switching the distributor away and back reloads the grid, so the assertion sees
                // the saved quantity and accept flags.
                distributors.SelectedIndex = 1;
                distributors.SelectedIndex = 0;
                Assert.Equal(new[] { "JT9001|3|False", "JT9002|4|True" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["item #"].Value + "|" + r.Cells["qty"].Value + "|" + r.Cells["accept"].Value));
                Click(comic, "btnReinvoicePost");
                Assert.Equal(new[] { "Record(s) saved successfully." }, d.Messages);
            }
            // Removes the saved reconcile rows for that distributor so a later test does not
            // reload them.
            Sql("delete from ReconcileTempData where DistributorType = @d", "@d", "Diamond Comics");
            // The totals count both lines even though the first is not accepted: qty 3 + 4 = 7,
            // and cost 3 × 2.00 + 4 × 1.50 = 12.00.
            Assert.Equal("Lines: 2    Qty: 7    Total Cost: 12.00", received);
            // On-hand quantities take the invoiced 3 and the edited 4, and the reorder point and
            // maximum come from the file's last two columns.
            Assert.Equal(new[] { "JT9A|3.0000|2.0000|2.0000", "JT9B|4.0000|1.0000|1.0000" },
                Sql("select Sku, QtyOnHand, QtyReorderPoint, QtyMax from Inventory where Sku like @s order by Sku", "@s", "JT9%"));
        }

        [Fact]
        public void ReconcilePostStopsWhenALinesMinimumIsAboveItsReorderPoint()
        {
            Item("JT9C", "JT9003");
            // The last two values are 2 and 5, so this line's minimum of 5 is above its reorder
            // point of 2.
            string file = CsvFile("Invoice", "Account", "Number", "Qty,Item", "3,JT9003,C,3.99,2.00,6.00,2,5");
            string received = null;
            using (var comic = Open("Reconcile Invoice"))
            using (var d = new Dialogs { Path = file, OnForm = f => received = f.Name })
            {
                Click(comic, "btnReconcileInvoiceOpenFile");
                Click(comic, "btnReinvoicePost");
                Assert.Equal(new[] { "Reorder Point should greater than or equal to Minimum Quantity!" }, d.Messages);
            }
            // No module form opened, and no Inventory row was written for the sku.
            Assert.Null(received);
            Assert.Empty(Sql("select Sku from Inventory where Sku = @s", "@s", "JT9C"));
        }

        [Fact]
        public void ReconcileAndInvoiceImportsRefuseAShortFileOfAnotherType()
        {
            // Each entry gives the tab caption, the button that opens the file and the extension
            // given to the file.
            foreach (var tab in new[] { new[] { "Reconcile Invoice", "btnReconcileInvoiceOpenFile", ".xlsx" }, new[] { "Import Invoice", "btnIOImport", ".txt" } })
                using (var comic = Open(tab[0]))
                using (var d = new Dialogs { Path = Path.ChangeExtension(CsvFile("Invoice", "Qty,Item"), tab[2]) })
                {
                    File.WriteAllLines(d.Path, new[] { "Invoice", "Qty,Item" });
                    Click(comic, tab[1]);
                    Assert.Equal(new[] { "Please select a correct file or distributor." }, d.Messages);
                }
        }

        [Fact]
        public void ReconcileFindsEachLinesItemByItsItemNumberAndLeavesAnUnknownItemWithoutSku()
        {
            Item("JT9E", "JT9005");
            // Each distributor's lines follow its own layout: Diamond puts the quantity first, and
            // Lunar puts the item number first. JT9404 has no sku.
            var lines = new Dictionary<string, string[]>
            {
                { "Diamond Comics", new[] { "1,JT9005,E,3.99,2.00,2.00,1,1", "1,JT9404,Z,3.99,2.00,2.00,1,1" } },
                { "Lunar Distribution", new[] { "JT9005,E,1,3.99,x,2.00,y,z" } },
            };
            foreach (var distributor in lines)
                using (var comic = Open("Reconcile Invoice"))
                using (new Dialogs { Path = CsvFile(new[] { "Invoice", "Account", "Number", "Qty,Item" }.Concat(distributor.Value).ToArray()) })
                {
                    var distributors = (ComboBox)Find(comic, "cmbRecInvDistributores");
                    // The combo's items are key/value pairs, and the distributor is chosen by its
                    // value.
                    distributors.SelectedIndex = distributors.Items.Cast<KeyValuePair<string, string>>().ToList().FindIndex(i => i.Value == distributor.Key);
                    Click(comic, "btnReconcileInvoiceOpenFile");
                    // Take trims the expected list to the file's line count, so Lunar, with one
                    // line, expects only "JT9E". The unknown item's sku cell reads as an empty
                    // string.
                    Assert.Equal(new[] { "JT9E", "" }.Take(distributor.Value.Length),
                        ((DataGridView)Find(comic, "dgvReconcileInvoice")).Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells["sku"].Value)));
                }
        }

        [Fact]
        public void PullReportExportWritesTheChosenReportWithItsParameters()
        {
            string file = Path.Combine(Path.GetTempPath(), "jobstabs-" + Guid.NewGuid().ToString("N") + ".xls");
            using (var comic = new frmQuariRel())
            using (var options = new frmOrdersPullReports())
            using (new Dialogs { Path = file })
            {
                comic.Show();
                // The options form is shown without ShowDialog, so the test can set the report and
                // click Export while the timers answer the save dialog.
                options.Show();
                ((ComboBox)Find(options, "cmbReport")).SelectedItem = "Customers By Item";
                Click(options, "btnExport");
            }
            string[] lines = File.ReadAllLines(file);
            // The export's first line names the report by its stored name rather than its display
            // text, and the parameters follow as "@name = value" lines.
            Assert.Equal("Report: CustomerListingByItem", lines[0]);
            Assert.Contains("@storeID = 1", lines);
            Assert.Contains("@NoItemList = 0", lines);
        }
    }
}
