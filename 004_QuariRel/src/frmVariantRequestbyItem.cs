/*
 * Shows a series picker above two customer grids, "available" and "subscribed", and lets staff
 * move customers between them. The series list and both grids are filled from stored procedures
 * through SQLCtrl. Each query opens its own SQLCtrl and disposes it in a finally block without
 * catching, so database errors reach whoever triggered the load. Both grid loaders depend on the
 * combo's items being KeyValuePair<string, string> entries, which LoadSeriesCode sets up. Moves
 * happen only in the grids and are discarded whenever the series changes.
 */
using CrystalDecisions.CrystalReports.Engine;
using CustomControls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
namespace QuariRel
{
    public partial class frmVariantRequestByItem : Form
    {
        #region Form - class initialization and closing
        public frmVariantRequestByItem()
        {
            InitializeComponent();
            // Must run before the two grid loads, because they cast cbFindSeries.SelectedItem. If
            // no series comes back, nothing is selected and both grids are left empty.
            LoadSeriesCode();
            LoadDataGridviewAvailableCustomer();
            LoadSubscribedCustomer();
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// Fills the combo only while it is empty, so calling this again leaves the loaded list
        /// unchanged.
        /// </summary>
        private void LoadSeriesCode()
        {
            if (cbFindSeries.Items.Count == 0)
            {
                Dictionary<string, string> cbFindSeries_options = new Dictionary<string, string>();
                cbFindSeries.Items.Clear();

                SQLCtrl SQLDBGetSeries = new SQLCtrl(DBConnections.DB_IP, DBConnections.DB_USER,
                              DBConnections.DB_PASS, DBConnections.DB_NAME, false, 9999);
                try
                {
                    // The parameters are fixed: no customer (0), an empty search, a null
                    // @IsActive, and the integer value of TransactionType.Subscription as
                    // @StatusTypeId.
                    SQLDBGetSeries.AddParam(0, "@CustomerID", SqlDbType.Int);
                    SQLDBGetSeries.AddParam(string.Empty, "@SearchFor", SqlDbType.NVarChar);
                    SQLDBGetSeries.AddParam(null, "@IsActive", SqlDbType.Bit);
                    SQLDBGetSeries.AddParam(Convert.ToInt32(CustomerInfo.TransactionType.Subscription), "@StatusTypeId", SqlDbType.Int);
                    SQLDBGetSeries.AddParam(string.Empty, "@Category", SqlDbType.NVarChar);
                    SQLDBGetSeries.RunProc("db_GetSeriesList");
                    while (SQLDBGetSeries.sqlReader.Read())
                    {
                        // Keys the entry by SeriesCode and displays it as "Description -
                        // SeriesCode". A repeated SeriesCode makes Dictionary.Add throw
                        // ArgumentException; the finally still disposes the connection.
                        cbFindSeries_options.Add(SQLDBGetSeries.sqlReader["SeriesCode"].ToString(),
                            SQLDBGetSeries.sqlReader["Description"].ToString() + " - " +
                            SQLDBGetSeries.sqlReader["SeriesCode"].ToString());
                    }

                    SQLDBGetSeries.Close();
                }
                finally
                {
                    SQLDBGetSeries?.Dispose();
                }

                // Binding a dictionary makes each item a KeyValuePair, with Value as the display
                // text and Key as the selected value; the grid loaders rely on that item type in
                // their cast.
                cbFindSeries.DataSource = new BindingSource(cbFindSeries_options, null);
                cbFindSeries.DisplayMember = "Value";
                cbFindSeries.ValueMember = "Key";

                // If the procedure returns no rows, the dictionary is empty and nothing is selected.
                if (cbFindSeries_options.Count > 0)
                    cbFindSeries.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// Clears the grid and refills it from db_GetCustomerBySeriesCode for the selected series.
        /// Any failure leaves the grid empty or partly filled and propagates to the caller.
        /// </summary>
        private void LoadDataGridviewAvailableCustomer()
        {
            dataGridViewAvailableCustomer.Rows.Clear();
            if (cbFindSeries.SelectedItem == null) return;
            SQLCtrl SQLGetSeriesLatestDate = new SQLCtrl(DBConnections.DB_IP, DBConnections.DB_USER,
                              DBConnections.DB_PASS, DBConnections.DB_NAME, false, 9999);
            try
            {
                // The SeriesCode key comes from the combo, and the search text is read from
                // tbxFindItem at the moment of the call.
                SQLGetSeriesLatestDate.AddParam(((KeyValuePair<string, string>)cbFindSeries.SelectedItem).Key, "@SeriesCode", SqlDbType.NVarChar);
                SQLGetSeriesLatestDate.AddParam(tbxFindItem.Text, "@SearchText", SqlDbType.NVarChar);
                SQLGetSeriesLatestDate.RunProc("db_GetCustomerBySeriesCode");
                while (SQLGetSeriesLatestDate.sqlReader.Read())
                {
                    // Values fill the columns by position: Account, Customer, Address, Email,
                    // Phone. Customer is built as LastName, then ", ", then FirstName. A NULL
                    // CustomerID makes Convert.ToInt32 throw.
                    dataGridViewAvailableCustomer.Rows.Add(Convert.ToInt32(SQLGetSeriesLatestDate.sqlReader["CustomerID"]),
                        SQLGetSeriesLatestDate.sqlReader["LastName"].ToString()
                        + ", "
                        + SQLGetSeriesLatestDate.sqlReader["FirstName"].ToString(),
                        SQLGetSeriesLatestDate.sqlReader["Address"].ToString(),
                        SQLGetSeriesLatestDate.sqlReader["Email"].ToString(),
                        SQLGetSeriesLatestDate.sqlReader["Phone1"].ToString());
                }
                // The designer already sets AllowUserToAddRows to false, so these two settings
                // repeat the existing state.
                dataGridViewAvailableCustomer.AutoGenerateColumns = false;
                dataGridViewAvailableCustomer.AllowUserToAddRows = false;
                SQLGetSeriesLatestDate.Close();
            }
            finally
            {
                SQLGetSeriesLatestDate?.Dispose();
            }
        }
        /// <summary>
        /// Fills the grid from db_GetSubscritionCustomer, the customers subscribed to the selected
        /// series, with the same search text as LoadDataGridviewAvailableCustomer.
        /// </summary>
        private void LoadSubscribedCustomer()
        {
            dataGridViewSubscribedCustomer.Rows.Clear();
            if (cbFindSeries.SelectedItem == null) return;
            SQLCtrl SQLGetSeriesLatestDate = new SQLCtrl(DBConnections.DB_IP, DBConnections.DB_USER,
                              DBConnections.DB_PASS, DBConnections.DB_NAME, false, 9999);
            try
            {
                SQLGetSeriesLatestDate.AddParam(((KeyValuePair<string, string>)cbFindSeries.SelectedItem).Key, "@SeriesCode", SqlDbType.NVarChar);
                SQLGetSeriesLatestDate.AddParam(tbxFindItem.Text, "@SearchText", SqlDbType.NVarChar);
                SQLGetSeriesLatestDate.RunProc("db_GetSubscritionCustomer");
                while (SQLGetSeriesLatestDate.sqlReader.Read())
                {
                    dataGridViewSubscribedCustomer.Rows.Add(
                        Convert.ToInt32(SQLGetSeriesLatestDate.sqlReader["CustomerID"]),
                        SQLGetSeriesLatestDate.sqlReader["LastName"].ToString()
                        + ", "
                        + SQLGetSeriesLatestDate.sqlReader["FirstName"].ToString(),
                        SQLGetSeriesLatestDate.sqlReader["Address"].ToString(),
                        SQLGetSeriesLatestDate.sqlReader["Email"].ToString(),
                        SQLGetSeriesLatestDate.sqlReader["Phone1"].ToString());
                }
                dataGridViewSubscribedCustomer.AutoGenerateColumns = false;
                dataGridViewSubscribedCustomer.AllowUserToAddRows = false;
                SQLGetSeriesLatestDate.Close();
            }
            finally
            {
                SQLGetSeriesLatestDate?.Dispose();
            }
        }
        #endregion

        #region Events
        /// <summary>
        /// Wired to the combo's SelectedIndexChanged in the designer. Reloading both grids replaces
        /// any rows the user moved for the previous series.
        /// </summary>
        private void SeriesEvent(object sender, EventArgs e)
        {
            LoadDataGridviewAvailableCustomer();
            LoadSubscribedCustomer();
            
        }
        private void btnVRBIForward_Click(object sender, EventArgs e)
        {
            // Counts only whole selected rows. With the default RowHeaderSelect mode, a row that
            // merely has a selected cell counts as zero and falls through to the message.
            // MultiSelect is false, so the count is 0 or 1.
            int selectedRowCount =
                dataGridViewAvailableCustomer.Rows.GetRowCount(DataGridViewElementStates.Selected);
            if (selectedRowCount > 0)
            {
                // Copies the values from CurrentRow by column name into the subscribed grid.
                dataGridViewSubscribedCustomer.Rows.Add(
                    dataGridViewAvailableCustomer.CurrentRow.Cells["ColumnVRBIAccount"].Value,
                    dataGridViewAvailableCustomer.CurrentRow.Cells["ColumnVRBICustomer"].Value,
                    dataGridViewAvailableCustomer.CurrentRow.Cells["ColumnVRBIAddress"].Value,
                    dataGridViewAvailableCustomer.CurrentRow.Cells["ColumnVRBIEmailId"].Value,
                    dataGridViewAvailableCustomer.CurrentRow.Cells["ColumnVRBIPhone"].Value);

                // Reads SelectedRows[0] again on every pass, because each removal shifts row
                // indexes and changes the selection.
                for (int x = 0; x < selectedRowCount;)
                {
                    dataGridViewAvailableCustomer.Rows.RemoveAt(dataGridViewAvailableCustomer.SelectedRows[0].Index);

                    x++;
                }
            }
            else
            {
                CustomMessageBox.Show("Please select atleast one record.", "Info", MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
        }

        private void btnVRBIBackward_Click(object sender, EventArgs e)
        {
            try
            {
                // The row count is taken before the copy loop, so the removal loop deletes exactly
                // the rows that existed when the button was pressed.
                int availableCustomerRows = dataGridViewSubscribedCustomer.Rows.Count;
                if (availableCustomerRows > 0)
                {
                    // Copies every row first and removes them afterwards, because removing rows
                    // inside this foreach would break the enumeration of the same collection.
                    foreach (DataGridViewRow getAvailableCustomersRow in dataGridViewSubscribedCustomer.Rows)
                    {
                        dataGridViewAvailableCustomer.Rows.Add
                        (
                            getAvailableCustomersRow.Cells["ColumnSCAccount"].Value,
                            getAvailableCustomersRow.Cells["ColumnSCCustomer"].Value,
                            getAvailableCustomersRow.Cells["ColumnSCAddress"].Value,
                            getAvailableCustomersRow.Cells["ColumnSCEmailId"].Value,
                            getAvailableCustomersRow.Cells["ColumnSCPhone"].Value
                         );
                    }

                    // Removes the first row n times. For example, with 3 rows, RemoveAt(0) runs
                    // three times and the grid ends empty.
                    for (int i = 0; i < availableCustomerRows;)
                    {

                        dataGridViewSubscribedCustomer.Rows.RemoveAt(0);
                        i++;
                    }
                }
                else
                {
                    CustomMessageBox.Show("No record exits.", "Info", MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }
            }
            catch (Exception ex)
            {
                // If an Add fails partway through, the rows already copied stay in the available
                // grid while the subscribed grid keeps all of its rows. The error is logged under
                // this form and handler name, then shown to the user.
                HelperMethods.addActionLog("frmVariantRequestByItem btnVRBIBackward_Click Error: " + ex.Message);
                CustomMessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK,
                    MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        private void btnVRBISingleBackward_Click(object sender, EventArgs e)
        {
            // Mirrors the forward move in the other direction: the current subscribed row is
            // copied into the available grid, then the selected row is removed.
            int selectedRowCount =
                dataGridViewSubscribedCustomer.Rows.GetRowCount(DataGridViewElementStates.Selected);
            if (selectedRowCount > 0)
            {
                dataGridViewAvailableCustomer.Rows.Add(
                    dataGridViewSubscribedCustomer.CurrentRow.Cells["ColumnSCAccount"].Value,
                    dataGridViewSubscribedCustomer.CurrentRow.Cells["ColumnSCCustomer"].Value,
                    dataGridViewSubscribedCustomer.CurrentRow.Cells["ColumnSCAddress"].Value,
                    dataGridViewSubscribedCustomer.CurrentRow.Cells["ColumnSCEmailId"].Value,
                    dataGridViewSubscribedCustomer.CurrentRow.Cells["ColumnSCPhone"].Value);

                for (int x = 0; x < selectedRowCount;)
                {
                    dataGridViewSubscribedCustomer.Rows.RemoveAt(dataGridViewSubscribedCustomer.SelectedRows[0].Index);

                    x++;
                }
            }
            else
            {
                CustomMessageBox.Show("Please select atleast one record.", "Info", MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
        }

        private void btnVRBICancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Save, Ok and Cancel all just close the form; none of them reads the grids.
        /// </summary>
        private void btnVRBISave_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnVRBIOk_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion
    }
}
