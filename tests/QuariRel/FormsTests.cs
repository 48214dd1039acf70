/*
 * The comic module's (004) screens under Xvfb, against the SQL Server stand-in that tests/run.sh
 * starts (port in SQLSERVER_PORT) holding the module's own schema (its Upgrade and CreateSP
 * scripts), one series group and four vendors: every form opens with its controls and without a
 * message box, every resource a designer reads is in the assembly, the comic screen loads each tab
 * chosen by its caption, a Pull Reports preview shows the chosen report with its query, and the
 * received-items popup lists and totals the posted lines.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Resources;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using CustomControls;
using Newtonsoft.Json;
using QuariRel;
using QuariRel.Shared.RestHelperEntity;
using Xunit;

namespace Tests.QuariRel
{
    /// <summary>
    /// Every class in the "Comic forms" collection shares one ComicDatabase, built once before the
    /// first of them runs. DisableParallelization makes the collection's tests run one at a time,
    /// since they all open forms and write to the same database.
    /// </summary>
    [CollectionDefinition("Comic forms", DisableParallelization = true)]
    public class ComicFormsCollection : ICollectionFixture<ComicDatabase> { }

    /// <summary>
    /// Collection fixture. Its constructor stores the connection settings, runs the module's two
    /// schema scripts, and seeds the series group and vendors that the screen tests look for.
    /// </summary>
    public class ComicDatabase
    {
        /// <summary>Runs SQL with name/value parameter pairs.</summary>
        public static void Sql(string text, params object[] p)
        {
            using (var sql = new SQLCtrl(false, false))
            {
                // Parameters come as flat name/value pairs. For example, Sql(q, "@g", guid, "@n",
                // 5) adds @g=guid and @n=5. AddParam takes the value first and the name second. An
                // odd-length list throws when the missing value is read.
                for (int i = 0; i < p.Length; i += 2) sql.AddParam(p[i + 1], (string)p[i]);
                sql.ExecuteNonQuery(text);
            }
        }

        public ComicDatabase()
        {
            string server = "127.0.0.1," + (Environment.GetEnvironmentVariable("SQLSERVER_PORT")
                ?? throw new InvalidOperationException("SQLSERVER_PORT is not set: run the tests with tests/run.sh"));
            // Writes each name/value pair as a local setting before any script runs or any form is
            // created in the tests.
            foreach (var setting in new[] { new[] { "DB_IP", server }, new[] { "DB_USER", "sa" }, new[] { "DB_PASS", "pw" },
                new[] { "DB_NAME", "QuariRel" }, new[] { "StoreID", "1" }, new[] { "WebStoreID", "1" } })
                HelperMethods.setLocalSettings(setting[0], setting[1]);
            // The schema scripts are string resources named "Upgrade" and "CreateSP" in the
            // module's own assembly, reached through frmQuariRel's type.
            var scripts = new ResourceManager("QuariRel.Properties.Resources", typeof(frmQuariRel).Assembly);
            // Upgrade runs first and CreateSP second. Both finish before the stored procedures
            // called below are used.
            new RunSQL(server, "sa", "pw", "QuariRel").RunSQLBatch(scripts.GetString("Upgrade"), "Upgrade");
            new RunSQL(server, "sa", "pw", "QuariRel").RunSQLBatch(scripts.GetString("CreateSP"), "CreateSP");
            using (var sql = new SQLCtrl(server, "sa", "pw", "QuariRel"))
            {
                // Code 0 with the description "Pull List Group";
                // ComicScreenLoadsEachTabByItsCaption later expects this name in
                // ltvUserDefinedSeriesGroup.
                sql.AddParam(0, "@Code", SqlDbType.Int);
                sql.AddParam("Pull List Group", "@Description", SqlDbType.NVarChar);
                sql.RunProc("db_AddUpdateUserDefinedSeriesGroup");
                // Clears the group's parameters so the vendor procedure receives only @json.
                sql.Parameters.Clear();
                // Four vendors go in as one JSON array of _id/name objects. The comic screen test
                // expects its FOC file type list to show only the first three.
                sql.AddParam("[{\"_id\":\"v1\",\"name\":\"Diamond Comics\"},{\"_id\":\"v2\",\"name\":\"Lunar Distribution\"},"
                    + "{\"_id\":\"v3\",\"name\":\"Penguin Random House\"},{\"_id\":\"v4\",\"name\":\"Local Printer\"}]", "@json", SqlDbType.NVarChar);
                sql.RunProc("db_AddUpdateVendor");
            }
        }
    }

    /// <summary>
    /// Joining the collection gives this class the seeded database and keeps it from running
    /// alongside JobsComicTests.
    /// </summary>
    [Collection("Comic forms")]
    public class FormsTests
    {
        /// <summary>
        /// Searches the whole control tree. SingleOrDefault returns null when the name is absent
        /// and throws if two controls share it.
        /// </summary>
        private static Control Find(Form form, string name) => form.Controls.Find(name, true).SingleOrDefault();

        /// <summary>A message box means a load failed: its caption is noted and it is closed, so the test goes on.</summary>
        private static System.Windows.Forms.Timer CloseMessageBoxes(List<string> shown)
        {
            // A WinForms timer ticks on the UI thread whenever messages are pumped, including
            // inside a modal box's own message loop or Application.DoEvents. This is how it can
            // close a box that would otherwise block the test.
            var guard = new System.Windows.Forms.Timer { Interval = 200 };
            guard.Tick += (s, e) =>
            {
                // Only modal forms whose type lives in the System.Windows.Forms assembly are
                // closed, so the module's own windows stay open. ToList takes a copy because
                // closing a form changes Application.OpenForms while it is being enumerated.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.GetType().Assembly == typeof(Form).Assembly).ToList())
                {
                    // The caption is recorded before closing so the test's assertion message can
                    // name it.
                    shown.Add(box.Text);
                    box.Close();
                }
            };
            guard.Start();
            // The caller holds the timer in a using block; disposing it stops the ticks.
            return guard;
        }

        [Fact]
        public void EveryFormOpensWithItsControlsAndNoMessage()
        {
            // Each entry pairs a factory with the control names that must exist once its form is
            // shown. The forms are built one at a time, just before each is shown.
            var forms = new (Func<Form> make, string[] controls)[]
            {
                (() => new frmQuariRel(), new[] { "tabComic", "ltvFinder1", "dgvReconcileInvoice", "pnlMain" }),
                (() => new frmCustomerDashboard(), new[] { "cbCustomerList", "dataGridViewSubscriptions" }),
                (() => new frmBatchSubEntry(null), new[] { "dgvBSEAvailableSeries", "dgvBSESubscribeSeries" }),
                (() => new frmCreateNewOrder(), new[] { "txtCNOPoNumber", "dtpCNO" }),
                (() => new frmCreateSubscriptionOrder(), new[] { "dgvAvlBefFocDate" }),
                (() => new frmGroupSubscriptionMaintenance(""), new[] { "cbxGSMSeriesGroup", "txtGSMJumpTo" }),
                (() => new frmPopupAddSeries(), new[] { "dataGridViewAddSeries", "txtSearchFor" }),
                (() => new frmPrimaryDistributorSelection(), new[] { "btnSave" }),
                (() => new frmVariantMaintancePopup(), new[] { "btnVMPSave" }),
                (() => new frmVariantManagement(), new[] { "btnSearch", "btnAddByItem" }),
                (() => new frmVariantRequestByItem(), new[] { "cbFindSeries", "dataGridViewAvailableCustomer" }),
                (() => new VariantManagementSearchPopUp(), new[] { "btnVMSQuestion" }),
                (() => new frmAddLicense(), new[] { "txtLicenseKey", "btnActivate" }),
                (() => new frmGCIDDataFilter(), new[] { "clbDistributors", "btnDownload" }),
                (() => new frmComicDetail(), new[] { "dgvComicDetail" }),
                (() => new frmOSDReport(), new[] { "dgvOSDR" }),
                (() => new frmReceiving2Popup(), new[] { "dgvReceiving" }),
                (() => new frmOrdersPullReports(), new[] { "cmbReport", "dtpStart", "btnPreview" }),
                (() => new frmCrystalReport(), new[] { "tabReports" }),
                (() => new frmPopupAddSpecialOrders(), new[] { "dgvSpecialOrders", "btnAdd" }),
                (() => new frmAddSeriesConfirm(), new[] { "btnOk" }),
                (() => new frmCreateSubscriptionOrderConfirm(), new[] { "btnYes", "btnNo" }),
                (() => new frmVariantMaintancePopupConfirmation(), new[] { "btnYes", "btnNo" }),
            };
            var shown = new List<string>();
            using (CloseMessageBoxes(shown))
            {
                foreach (var (make, controls) in forms)
                {
                    // make() runs outside the try, so a constructor that throws ends the test with
                    // nothing to close.
                    Form form = make();
                    try
                    {
                        form.Show();
                        // DoEvents lets Load handlers and queued messages run, and lets the guard
                        // timer tick, before the controls are checked.
                        Application.DoEvents();
                        foreach (string name in controls)
                            Assert.True(Find(form, name) != null, form.GetType().Name + " has no " + name);
                        // shown is never cleared between forms. Because any entry fails here, the
                        // test stops at the first form that showed a message.
                        Assert.True(shown.Count == 0, form.GetType().Name + " showed a message: " + string.Join(", ", shown));
                    }
                    finally
                    {
                        // Closing and disposing in finally keeps a failed assertion from leaving a
                        // form open for the next form or test.
                        form.Close();
                        form.Dispose();
                    }
                }
            }
        }

        [Fact]
        public void EveryResourceADesignerReadsIsInTheAssembly()
        {
            // Walks up from the test's output folder to the folder holding PointOfSale.sln. If no
            // ancestor has it, GetDirectoryName eventually returns null and Path.Combine throws.
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "PointOfSale.sln")))
                root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
            int read = 0;
            // Reads only the .cs files directly in 004_QuariRel/src, not its subfolders.
            foreach (string file in Directory.GetFiles(Path.Combine(root, "004_QuariRel", "src"), "*.cs"))
            {
                string code = File.ReadAllText(file);
                // Files with no ComponentResourceManager(typeof(X)) call are skipped. The first
                // match names the class whose resources are checked.
                Match owner = Regex.Match(code, @"ComponentResourceManager\(typeof\((\w+)\)\)");
                if (!owner.Success)
                    continue;
                // With throwOnError true, a class name that is not QuariRel.X in the module
                // assembly fails the test here.
                var resources = new ComponentResourceManager(typeof(frmQuariRel).Assembly.GetType("QuariRel." + owner.Groups[1].Value, true));
                foreach (Match use in Regex.Matches(code, @"resources\.GetObject\(""([^""]+)""\)"))
                {
                    string name = use.Groups[1].Value;
                    // Names ending in ".Icon" must load as an Icon and all others as an Image. A
                    // missing resource comes back as null, which IsAssignableFrom rejects.
                    Assert.IsAssignableFrom(name.EndsWith(".Icon") ? typeof(Icon) : typeof(Image), resources.GetObject(name));
                    read++;
                }
            }
            // Guards against the scan finding nothing at all, such as a wrong folder or a regex
            // that no longer matches.
            Assert.True(read > 0);
        }

        [Fact]
        public void ComicScreenLoadsEachTabByItsCaption()
        {
            var shown = new List<string>();
            using (var comic = new frmQuariRel())
            using (CloseMessageBoxes(shown))
            {
                comic.Show();
                var tabs = (TabControl)Find(comic, "tabComic");
                // Pull Reports opens the report options, which the next test drives.
                foreach (TabPage tab in tabs.TabPages.Cast<TabPage>().Where(p => p.Text != "Pull Reports    "))
                {
                    // Captions end in four spaces and are compared exactly. Selecting the tab runs
                    // its load, and DoEvents gives those handlers and the guard timer a chance to
                    // run before the check.
                    tabs.SelectedTab = tab;
                    Application.DoEvents();
                    Assert.True(shown.Count == 0, tab.Text + " showed a message: " + string.Join(", ", shown));
                }
                // After every tab has loaded, the fixture's group must appear in the list's second
                // column.
                var groups = (ListView)Find(comic, "ltvUserDefinedSeriesGroup");
                Assert.Contains(groups.Items.Cast<ListViewItem>(), i => i.SubItems[1].Text == "Pull List Group");
                // The count label reads "<n> Records", so one group gives "1 Records".
                Assert.Equal(groups.Items.Count + " Records", Find(comic, "lblUsrDefSerGrpCount").Text);
                // The combo's items are KeyValuePair<string, string>. Their sorted values must
                // equal the fixture's first three vendors, so the fourth must be absent.
                Assert.Equal(new[] { "Diamond Comics", "Lunar Distribution", "Penguin Random House" },
                    ((ComboBox)Find(comic, "cbFOCFileType")).Items.Cast<KeyValuePair<string, string>>().Select(v => v.Value).OrderBy(v => v));
            }
        }

        [Fact]
        public void PullReportPreviewShowsTheReportWithTheQueryOfTheChosenReport()
        {
            // Set from the timer's tick, so it stays null if no report window ever opened.
            string shownReport = null;
            using (var comic = new frmQuariRel())
            using (var options = new frmOrdersPullReports())
            using (var guard = new System.Windows.Forms.Timer { Interval = 200 })
            {
                comic.Show();
                options.Show();
                ((ComboBox)Find(options, "cmbReport")).SelectedItem = "Receiving";
                // The report must still be open while PerformClick runs, so it is read and closed
                // from this tick. The tick fires inside the message loop that keeps the click from
                // returning.
                guard.Tick += (s, e) =>
                {
                    foreach (Form report in Application.OpenForms.OfType<frmCrystalReport>().ToList())
                    {
                        // Flattens the report into "Title|Caption:boxes|…". Each tab contributes
                        // its caption and the texts of the TextBoxes on its first child, joined
                        // with no separator.
                        shownReport = report.Text + "|" + string.Join("|", report.Controls.Find("tabReports", true)[0].Controls.Cast<TabPage>()
                            .Select(p => p.Text + ":" + string.Concat(p.Controls[0].Controls.OfType<TextBox>().Select(t => t.Text))));
                        report.Close();
                    }
                };
                guard.Start();
                ((Button)Find(options, "btnPreview")).PerformClick();
            }
            // These checks run after the using block, so the forms and timer are disposed even
            // when no report appeared.
            Assert.NotNull(shownReport);
            Assert.StartsWith("Receiving|", shownReport);
            // Choosing "Receiving" must pass a query that keeps posted lines and the display text
            // "Posted Only".
            Assert.Contains("@Query = (iorr.posted = 1)", shownReport);
            Assert.Contains("@QueryToDisplay = Posted Only", shownReport);
        }

        [Fact]
        public void ReceivedItemsPopupListsThePostedLinesWithTotals()
        {
            // Sets en-US so the totals label writes 7.25 with a period; the finally block restores
            // the previous culture.
            CultureInfo old = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture("en-US");
            try
            {
                // Two receiving lines serialized into the JSON that loadDataBySeries takes.
                string json = JsonConvert.SerializeObject(new[]
                {
                    new ReconCileGridEntity { PONumber = "PO-7", ItemNumber = "JAN241", Sku = "S1", Description = "Issue 1", Qty = 2, Cost = "1.50", TotalCost = "3.00" },
                    new ReconCileGridEntity { PONumber = "PO-7", ItemNumber = "JAN242", Sku = "S2", Description = "Issue 2", Qty = 1, Cost = "4.25", TotalCost = "4.25" },
                });
                using (var popup = new frmReceiving2Popup())
                {
                    // The second argument is the vendor name, which ends up in the window's
                    // caption.
                    popup.loadDataBySeries(json, "Lunar Distribution");
                    Assert.Equal("Received Items - Lunar Distribution", popup.Text);
                    // The item number sits in cell index 1 of each row.
                    Assert.Equal(new[] { "JAN241", "JAN242" }, ((DataGridView)Find(popup, "dgvReceiving")).Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value));
                    // The totals come from the two lines: 2 lines, Qty 2+1=3, and cost
                    // 3.00+4.25=7.25.
                    Assert.Equal("Lines: 2    Qty: 3    Total Cost: 7.25", Find(popup, "lblReceivingTotals").Text);
                }
            }
            finally { Thread.CurrentThread.CurrentCulture = old; }
        }
    }
}
