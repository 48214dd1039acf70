/*
 * The program's web-service jobs against the web-services stand-in and the SQL Server stand-in
 * (both started by tests/run.sh; the database is the comic module's, set up by the "Comic forms"
 * collection): the standard attributes imported at start-up fill the attribute tables once;
 * without a licence the licence-entry form opens and activation is refused; a point-of-sale
 * transaction uploaded as a store order is deleted again, while the web-order sync stops at the
 * missing licence; FastBound items become products once.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CustomControls;
using QuariRel;
using ShoppingCarts;
using ShoppingCarts.FastBound;
using Xunit;

namespace Tests.WebServices
{
    /// <summary>
    /// Runs in the Comic forms collection, which xUnit does not run in parallel with the
    /// collection's other tests, since they share the comic module's database.
    /// </summary>
    [Collection("Comic forms")]
    public class ComicWebServicesTests
    {
        private static List<string> Column(string query, params object[] values)
        {
            var rows = new List<string>();
            using (var sql = new SQLCtrl())
            {
                for (int i = 0; i < values.Length; i++) sql.AddParam(values[i], "@p" + i);
                sql.ReaderQuery(query);
                while (sql.sqlReader.Read()) rows.Add(sql.sqlReader[0].ToString());
            }
            return rows;
        }

        private static void Exec(string statement, params object[] values)
        {
            using (var sql = new SQLCtrl())
            {
                for (int i = 0; i < values.Length; i++) sql.AddParam(values[i], "@p" + i);
                sql.ExecuteNonQuery(statement);
            }
        }

        /// <summary>While the call runs, each modal form that opens is noted and handed to handle, which closes it.</summary>
        private static List<string> WithModalForms(Action call, Action<Form> handle)
        {
            // A Windows Forms timer ticks on the UI thread, and a modal dialog runs its own
            // message loop, so the tick still fires while call is blocked showing the dialog;
            // every 100 ms it records, handles and closes each modal form then open.
            var opened = new List<string>();
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // The modal forms are copied with ToList first because closing one changes
                    // Application.OpenForms while it is being enumerated.
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        opened.Add(form.GetType().Name + ": " + form.Text);
                        handle(form);
                        form.Close();
                    }
                };
                timer.Start();
                call();
            }
            return opened;
        }

        [Fact]
        public void StartUpImportsTheStandardAttributesOnce()
        {
            // Start-up runs twice and no dialog may open; if the second run imported the options
            // again, duplicates would break the expected list of four.
            var opened = WithModalForms(() => { PCMethods.mainEntrance(); PCMethods.mainEntrance(); }, f => { });
            Assert.Empty(opened);
            Assert.Equal(new[] { "APW", "BIW", "FL", "TP" }, Column("SELECT v.OptionAlias FROM AttributeOptionValues v JOIN AttributeTypes t " +
                "ON t.AttributeTypeID = v.AttributeTypeID WHERE t.[Table] = 'Skus' AND t.[Name] IN ('Cover Artist', 'Format') ORDER BY v.OptionAlias"));
            Assert.Equal(new[] { "Cover Artist", "Format" }, Column("SELECT t.[Name] FROM AttributeSets s " +
                "JOIN AttributeGroups g ON g.AttributeSetID = s.AttributeSetID JOIN AttributeGroupAttributes a ON a.AttributeGroupID = g.AttributeGroupID " +
                "JOIN AttributeTypes t ON t.AttributeTypeID = a.AttributeTypeID WHERE s.AttributeSetName = 'Comic' AND g.AttributeGroupName = 'Issue' ORDER BY t.[Name]"));
        }

        [Fact]
        public void WithoutALicenceTheLicenceFormOpensAndActivationIsRefused()
        {
            var messages = new List<string>();
            var opened = WithModalForms(() => PCMethods.mnuCheckForGCIDData_Click(null, EventArgs.Empty), form =>
            {
                // Only the licence form is filled: the key is typed, Activate is clicked and the
                // form's message is recorded before the timer closes the form.
                if (!(form is frmAddLicense)) return;
                form.Controls.Find("txtLicenseKey", true)[0].Text = "ANY-KEY-2";
                ((Button)form.Controls.Find("btnActivate", true)[0]).PerformClick();
                messages.Add(form.Controls.Find("lblMessage", true)[0].Text);
            });
            // Only the type name before the colon is compared, so exactly one modal form, the
            // licence form, must have opened.
            Assert.Equal(new[] { "frmAddLicense" }, opened.Select(o => o.Split(':')[0]));
            Assert.Equal(new[] { "The licence key is not valid." }, messages);
            // No licence row for this computer shows that the refused activation stored nothing.
            Assert.Empty(Column("SELECT LicenseNumber FROM QuariRelLicenses WHERE ComputerName = @p0", HelperMethods.GetComputerName()));
        }

        [Fact]
        public void StoreOrderRoundTripAndTheWebOrderSyncStopsWithoutALicence()
        {
            var guid = Guid.NewGuid();
            // The customer, transaction and detail are linked by 9101 and the transaction's
            // rowguid; 2 × 3.99 gives the 7.98 line total checked below.
            Exec("INSERT INTO Customers (CustomerID, StoreID, FirstName, LastName, Email) VALUES (9101, 1, 'Ada', 'Reader', 'ada@example.com')");
            Exec("INSERT INTO Transactions (rowguid, TransactionNumber, StoreID, TransactionTypeID, CustomerID, CustomerStoreID) VALUES (@p0, 9101, 1, 1, 9101, 1)", guid);
            Exec("INSERT INTO TransactionDetails (TransactionsRowguid, Sku, Description, Qty, Price) VALUES (@p0, 'SRS001-001', 'Harbor Lights #1', 2, 3.99)", guid);
            try
            {
                string id = WCMethods.uploadWooCommerceOrder(guid.ToString(), false, "processing");
                var order = WebServicesSetup.Call("wp-json/wc/v3/orders/" + id);
                Assert.Equal("ada@example.com", (string)order["billing"]["email"]);
                Assert.Equal("SRS001-001", (string)order["line_items"][0]["sku"]);
                Assert.Equal("7.98", (string)order["line_items"][0]["total"]);

                // The web store reports the subscription cancelled; with no licence the sync asks nothing and deletes nothing.
                WebServicesSetup.Call("api/subscribe-product", new { user_email = "ada@example.com", series_code = "SRS001", status = 0, source = 0, order_id = int.Parse(id) });
                PCMethods.mnuCreateOrderForWeb_Click(null, EventArgs.Empty);
                // Call returns null on a refused request, so a non-null reply means the order
                // still exists after the sync.
                Assert.NotNull(WebServicesSetup.Call("wp-json/wc/v3/orders/" + id));

                Assert.True(WCMethods.deleteOrder(int.Parse(id)));
                // After deletion the GET is refused, so Call returns null.
                Assert.Null(WebServicesSetup.Call("wp-json/wc/v3/orders/" + id));
            }
            finally
            {
                // The other comic-module tests expect no customers.
                Exec("DELETE FROM TransactionDetails WHERE TransactionsRowguid = @p0; DELETE FROM Transactions WHERE rowguid = @p0; DELETE FROM Customers WHERE CustomerID = 9101", guid);
            }
        }

        [Fact]
        public void FastBoundItemsBecomeProductsOnce()
        {
            int added = 0;
            // added is passed by ref to both downloads and ends at 1, and Skus holds a single
            // FB1001 row, so the second download does not add the product again.
            FastBoundMethods.downloadFastBoundProducts(false, false, DateTime.Now, ref added, false);
            FastBoundMethods.downloadFastBoundProducts(false, false, DateTime.Now, ref added, false);
            Assert.Equal(1, added);
            Assert.Equal(new[] { "Example Arms M1 9mm" }, Column("SELECT Description FROM Skus WHERE Sku = 'FB1001'"));
        }
    }
}
