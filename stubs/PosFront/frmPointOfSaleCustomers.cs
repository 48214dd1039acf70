/*
 * Stand-in for the host point-of-sale program's customer picker: lists the Customers table and
 * reports the chosen customer through Selected, or Canceled when the window closes without a
 * choice.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CustomControls;

namespace PosFront
{
    public class frmPointOfSaleCustomers : Form
    {
        public delegate void SelectedEventHandler(int customerID, int customerStoreID, string customerName);
        public delegate void CloseEventHandler();

        public event SelectedEventHandler Selected;
        public event CloseEventHandler Canceled;

        /// <summary>"StoreID-CustomerID" of the row to select when the list loads.</summary>
        public string preSelectedCustID;

        private readonly ListView ltvCustomers = new ListView
        {
            View = View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false,
            Location = new Point(10, 10), Size = new Size(460, 300)
        };
        private bool chosen;

        /// <summary>The host's picker option is not modelled by the stand-in.</summary>
        public frmPointOfSaleCustomers(bool option)
        {
            Text = "Customers";
            ClientSize = new Size(480, 360);
            ltvCustomers.Columns.Add("Name", 200);
            ltvCustomers.Columns.Add("Email", 170);
            ltvCustomers.Columns.Add("Customer", 80);
            ltvCustomers.DoubleClick += (s, e) => Choose();
            Button btnSelect = new Button { Text = "Select", Location = new Point(314, 320) };
            Button btnCancel = new Button { Text = "Cancel", Location = new Point(395, 320), DialogResult = DialogResult.Cancel };
            btnSelect.Click += (s, e) => Choose();
            Controls.AddRange(new Control[] { ltvCustomers, btnSelect, btnCancel });
            AcceptButton = btnSelect;
            CancelButton = btnCancel;
        }

        /// <summary>
        /// Fills the list from Customers, sorted by name, and selects preSelectedCustID when set.
        /// The host's reload option is not modelled by the stand-in.
        /// </summary>
        public void Load_CustomerList(bool option)
        {
            ltvCustomers.Items.Clear();
            using (SQLCtrl sql = new SQLCtrl())
            {
                sql.ReaderQuery("SELECT CustomerID, StoreID, FirstName, LastName, Email FROM Customers ORDER BY LastName, FirstName");
                while (sql.sqlReader.Read())
                {
                    string last = sql.sqlReader["LastName"].ToString();
                    string first = sql.sqlReader["FirstName"].ToString();
                    string name = last.Length > 0 && first.Length > 0 ? last + ", " + first : last + first;
                    string key = sql.sqlReader["StoreID"] + "-" + sql.sqlReader["CustomerID"];
                    ListViewItem item = new ListViewItem(new[] { name, sql.sqlReader["Email"].ToString(), key });
                    item.Tag = new[] { Convert.ToInt32(sql.sqlReader["CustomerID"]), Convert.ToInt32(sql.sqlReader["StoreID"]) };
                    ltvCustomers.Items.Add(item);
                    item.Selected = key == preSelectedCustID;
                }
                sql.Close();
            }
        }

        private void Choose()
        {
            if (ltvCustomers.SelectedItems.Count == 0)
                return;
            ListViewItem item = ltvCustomers.SelectedItems[0];
            int[] ids = (int[])item.Tag;
            chosen = true;
            Selected?.Invoke(ids[0], ids[1], item.Text);
            Close();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (!chosen)
                Canceled?.Invoke();
            base.OnFormClosed(e);
        }
    }
}
