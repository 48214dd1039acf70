/*
 * Lets staff pick a preferred distributor for each publisher and writes the choices to the
 * database. On load the grid is rebuilt from two lookups: the rows come from the "Seasons" lookup
 * sorted by name, and the distributor dropdown offers the "Vendor" lookup. Save walks the grid
 * rows and stores each row that has a distributor chosen through a stored procedure, then closes
 * the form; a failed save is shown and the form stays open.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CustomControls;
using QuariRel.Shared;

namespace QuariRel
{
    public partial class frmPrimaryDistributorSelection : Form
    {
        public frmPrimaryDistributorSelection()
        {
            InitializeComponent();
        }
        private void frmPrimaryDistributorSelection_Load(object sender, EventArgs e)
        {
            LoadGrid();
        }
        private void LoadGrid()
        {
            // Unbinding first lets Rows.Clear run, since it throws while the grid is data-bound.
            dgvPrimaryDistributorSelection.DataSource = null;
            dgvPrimaryDistributorSelection.Rows.Clear();
            var publishersData = Utils.LoadComboList("Seasons");
            var vendorsData = Utils.LoadComboList("Vendor");
            DataGridViewComboBoxColumn ComboCellForVendors
                   = (DataGridViewComboBoxColumn)dgvPrimaryDistributorSelection.Columns["clmPreferredDistributor"];
            ComboCellForVendors.DisplayMember = "Value";  // The value records will show in UI Combobox Lbl\Name
            ComboCellForVendors.ValueMember = "Key";  //The key records will be selected(Selected Item) when the Loop(Recursion)
            ComboCellForVendors.DataSource = vendorsData;
            // Rows are anonymous objects named after the columns' DataPropertyName, ordered by
            // name, so publishers appear alphabetically.
            this.dgvPrimaryDistributorSelection.DataSource = publishersData.OrderBy(x => x.Value).Select(t => new { clmManufacturerId = t.Key, clmManufacturerPublisher = t.Value }).ToList();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                CustomControls.frmRunning.show("Loading", "Saving primary distributor for selected manufacturer...");
                foreach (DataGridViewRow row in dgvPrimaryDistributorSelection.Rows)
                {
                    // Rows with no distributor chosen are skipped, and this form leaves their
                    // stored value untouched.
                    var isPreferredDistributorNotNull = row.Cells["clmPreferredDistributor"].Value != null;
                    if (isPreferredDistributorNotNull)
                    {
                        // Each row opens and closes its own connection, so rows saved before a
                        // failure stay saved.
                        using (var tmpConnection = new SQLCtrl(false, false, decimal.One))
                        {
                            tmpConnection.Parameters.Clear();
                            tmpConnection.AddParam(row.Cells["clmManufacturerId"].Value, "@SeasonId", System.Data.SqlDbType.Int);
                            // The cell holds the vendor's key (.NET) or, under Mono, its shown name; both give the key.
                            tmpConnection.AddParam(((System.Collections.IList)clmPreferredDistributor.DataSource).Cast<CommonComboBoxClass>().First(v => Equals(v.Key, row.Cells["clmPreferredDistributor"].Value) || Equals(v.Value, row.Cells["clmPreferredDistributor"].Value)).Key, "@VendorId", System.Data.SqlDbType.Int);
                            tmpConnection.RunProc("db_UpdatePrimaryDistributor");
                            tmpConnection.Close();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure logs and shows the message and ends the loop, so later rows are not
                // saved; the form stays open with the choices for another try.
                HelperMethods.addActionLog("frmPrimaryDistributorSelection btnSave_Click Error: " + ex.Message);
                frmRunning.close();
                CustomMessageBox.Show("Error: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            frmRunning.close();
            this.Close();
        }
    }
}
