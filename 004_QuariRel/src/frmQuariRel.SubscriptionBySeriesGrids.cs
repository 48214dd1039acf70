/*
 * Manages the subscription screen for one comic series using two grids, available customers and
 * subscribed customers, both loaded from stored procedures for the series picked in the series
 * dropdown. Picking a series rebuilds both grids. Pressing Enter in the search box rebuilds only
 * the available grid, and that rebuild leaves out any account already listed in the subscribed
 * grid. The buttons move rows between the grids by copying cell values and then removing the
 * source rows, so both grids must keep the column names the handlers look up. Print draws the
 * subscribed grid into the shared bmp bitmap and opens the preview dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using CommonShare;
using CustomControls;

namespace QuariRel
{
    public partial class frmQuariRel : Form
    {
        /// <summary>
        /// get list of customers available to subscribe to the selected series,
        /// leaving out customers already in the subscribed list
        /// </summary>
        private void loadMSBSAvailableCustomer()
        {
            // BeginWait is paired with EndWait at the end of the method, outside the try, so
            // EndWait still runs after an error has been logged.
            Utils.ShowLoader();
            try
            {
                DataGridViewRowCollection rows = dgvMSBSAvailableCustomer.Rows;
                // The grid is cleared first, so when no series is chosen the grid stays empty.
                rows.Clear();

                string strSeriesCode = string.Empty;

                // The selected item is a KeyValuePair whose Key is the series code, and a blank
                // key counts as no series.
                if ((cbxMSBSFindSeries.SelectedItem != null)
                    && (!String.IsNullOrWhiteSpace(((KeyValuePair<string, string>)cbxMSBSFindSeries.SelectedItem).Key)))
                {
                    string strSubscribedCustomerList = string.Empty;

                    // Builds a comma list of the account ids already in the subscribed grid. For
                    // example, rows 12 and 7 give "12,7", which Split turns into {"12","7"}.
                    foreach (DataGridViewRow dr in dgvMSBSSubscribeCustomer.Rows)
                    {
                        if (String.IsNullOrWhiteSpace(strSubscribedCustomerList))
                        {
                            strSubscribedCustomerList = dr.Cells["ColumnMSBSSCAccount"].Value.ToString();
                        }
                        else
                        {
                            strSubscribedCustomerList += "," + dr.Cells["ColumnMSBSSCAccount"].Value.ToString();
                        }
                    }

                    string[] strSubscribedCustomerArr = strSubscribedCustomerList.Split(',');

                    strSeriesCode = ((KeyValuePair<string, string>)cbxMSBSFindSeries.SelectedItem).Key;

                    //now load list of available customers not subscribed by calling db
                    //db - db_GetCustomerBySeriesCode
                    using (SQLCtrl sqlCtrl = new SQLCtrl(DBConnections.DB_IP,
                            DBConnections.DB_USER, DBConnections.DB_PASS,
                            DBConnections.DB_NAME))
                    {
                        // The current search box text is sent with the series code, so the rows
                        // returned depend on both.
                        sqlCtrl.AddParam(strSeriesCode, "@SeriesCode", SqlDbType.NVarChar);
                        sqlCtrl.AddParam(txtMSBSJumpTo.Text, "@SearchText", SqlDbType.NVarChar);
                        sqlCtrl.RunProc("db_GetCustomerBySeriesCode");

                        while (sqlCtrl.sqlReader.Read())
                        {
                            // The match is done on strings, so CustomerID 7 is read as "7" and is
                            // skipped if the subscribed grid holds account 7.
                            if(!strSubscribedCustomerArr.Contains(sqlCtrl.sqlReader["CustomerID"].ToString()))
                            {
                                dgvMSBSAvailableCustomer.Rows.Add(Convert.ToInt32(sqlCtrl.sqlReader["CustomerID"]),
                                                    sqlCtrl.sqlReader["LastName"].ToString()
                                                    + ", " + sqlCtrl.sqlReader["FirstName"].ToString(),
                                                    sqlCtrl.sqlReader["Address"].ToString(),
                                                    sqlCtrl.sqlReader["Email"].ToString(),
                                                    sqlCtrl.sqlReader["Phone1"].ToString());
                            }
                            
                        }
                        dgvMSBSAvailableCustomer.AutoGenerateColumns = false;
                        // Turning off AllowUserToAddRows keeps the blank new-row placeholder out
                        // of Rows, so later loops that read cell values see only customer rows.
                        dgvMSBSAvailableCustomer.AllowUserToAddRows = false;
                        sqlCtrl.Close();
                    }
                }

            }
            catch (Exception ex)
            {
                // Failures are logged and shown to the user. The grid keeps whatever rows were
                // added before the exception.
                HelperMethods.addActionLog("frmQuariRel loadMSBSAvailableCustomer error " + ex.Message);
                CustomMessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            Utils.HideLoader();
        }

        /// <summary>
        /// get list of customers subscribed to a series
        /// on selection of a series from series dropdown
        /// on subscribe tab
        /// </summary>
        private void loadMSBSSubscribedCustomer()
        {
            Utils.ShowLoader();
            try
            {
                DataGridViewRowCollection rows = dgvMSBSSubscribeCustomer.Rows;
                rows.Clear();
                string strSeriesCode = string.Empty;

                // Uses the same no-series guard as the available-customer loader.
                if ((cbxMSBSFindSeries.SelectedItem != null) 
                    && ( ! String.IsNullOrWhiteSpace(((KeyValuePair<string, string>)cbxMSBSFindSeries.SelectedItem).Key)))
                {
                    strSeriesCode = ((KeyValuePair<string, string>)cbxMSBSFindSeries.SelectedItem).Key;

                    //get subscribed customers with series code
                    //db - db_GetSubscritionCustomer
                    using (SQLCtrl sqlCtrl = new SQLCtrl(DBConnections.DB_IP,
                            DBConnections.DB_USER, DBConnections.DB_PASS,
                            DBConnections.DB_NAME))
                    {
                        sqlCtrl.AddParam(strSeriesCode, "@SeriesCode", SqlDbType.NVarChar);
                        sqlCtrl.RunProc("db_GetSubscritionCustomer");

                        while (sqlCtrl.sqlReader.Read())
                        {
                            // Row layout is the value 1 in the first column, then account, "Last,
                            // First" name, address, email and phone. The move and print handlers
                            // rely on this order and on the column names.
                            int custRowIndex = dgvMSBSSubscribeCustomer.Rows.Add(1,
                                Convert.ToInt32(sqlCtrl.sqlReader["CustomerID"]), sqlCtrl.sqlReader["LastName"].ToString()
                                + ", " + sqlCtrl.sqlReader["FirstName"].ToString(),
                                sqlCtrl.sqlReader["Address"].ToString(),
                                sqlCtrl.sqlReader["Email"].ToString(),
                                sqlCtrl.sqlReader["Phone1"].ToString());
                        }
                        dgvMSBSSubscribeCustomer.AutoGenerateColumns = false;
                        dgvMSBSSubscribeCustomer.AllowUserToAddRows = false;
                        sqlCtrl.Close();
                    }
                }

            }
            catch (Exception ex)
            {
                HelperMethods.addActionLog("frmQuariRel loadMSBSSubscribedCustomer error " + ex.Message);
                CustomMessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            Utils.HideLoader();
        }


        private void cbxMSBSFindSeries_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both grids are rebuilt for the newly chosen series, which discards any moves that
            // have not been saved.
            loadMSBSSubscribedCustomer();
            loadMSBSAvailableCustomer();
        }


        /// <summary>
        /// move customer row from available customer datagrid to subscribe customer datagrid
        /// </summary>
        private void btnMSBSForward_Click(object sender, EventArgs e)
        {
            // Only the number of selected rows decides whether anything moves. With zero selected,
            // the user gets a prompt.
            int checkselectedrowcount =
            this.dgvMSBSAvailableCustomer.Rows.GetRowCount(DataGridViewElementStates.Selected);

            if (checkselectedrowcount > 0)
            {
                // Copies each selected row's cells into the subscribed grid, putting 1 in the first
                // column just as the subscribed loader does.
                foreach (DataGridViewRow dr in dgvMSBSAvailableCustomer.SelectedRows)
                {
                    dgvMSBSSubscribeCustomer.Rows.Add(1, dr.Cells["ColumnMSBSACAccount"].Value,
                        dr.Cells["ColumnMSBSACCustomer"].Value,
                        dr.Cells["ColumnMSBSACAddress"].Value,
                        dr.Cells["ColumnMSBSACEmailId"].Value,
                        dr.Cells["ColumnMSBSACPhone"].Value);
                }

                //remove selected rows from available customers
                int count = 0;
                // Each RemoveAt shifts the remaining selection, so the loop always removes
                // SelectedRows[0]. For example, with 3 rows selected it removes three times.
                do
                {
                    this.dgvMSBSAvailableCustomer.Rows.RemoveAt(this.dgvMSBSAvailableCustomer.SelectedRows[0].Index);

                    count++;
                } while (count < checkselectedrowcount);
            }
            else
            {
                CustomMessageBox.Show("Please select atleast one record.", "Info",
                             MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }


        private void btnMSBSBackward_Click(object sender, EventArgs e)
        {
            try
            {
                // The total is captured before removing rows because Rows.Count drops with each
                // removal.
                int total = this.dgvMSBSSubscribeCustomer.Rows.Count;
                if (total > 0)
                {
                    // Copies every subscribed row, not just the selected ones, into the available
                    // grid. The leading first-column value is dropped because available rows have
                    // no such column.
                    foreach (DataGridViewRow dr in this.dgvMSBSSubscribeCustomer.Rows)
                    {
                        dgvMSBSAvailableCustomer.Rows.Add(dr.Cells["ColumnMSBSSCAccount"].Value,
                            dr.Cells["ColumnMSBSSCCustomer"].Value,
                            dr.Cells["ColumnMSBSSCAddress"].Value,
                            dr.Cells["ColumnMSBSSCEmailId"].Value,
                            dr.Cells["ColumnMSBSSCPhone"].Value);
                    }
                    for (int i = 0;i < total; i++)
                    { 
                        // Removing index 0 a total of total times empties the grid, since each
                        // removal moves the next row up to index 0. For example, total 4 means
                        // four removals.
                        this.dgvMSBSSubscribeCustomer.Rows.RemoveAt(0);
                    }
                }
                else
                {
                    CustomMessageBox.Show("No record exits.", "Info",
                             MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                HelperMethods.addActionLog("frmQuariRel btnMSBSBackward_Click error " + ex.Message);
                // The error is both logged and shown to the user.
                CustomMessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// move customer row from subscribe customer datagrid to available customer datagrid
        /// </summary>
        private void btnMSBSRemove_Click(object sender, EventArgs e)
        {
            int checkselectedrowcounts =
            this.dgvMSBSSubscribeCustomer.Rows.GetRowCount(DataGridViewElementStates.Selected);

            if (checkselectedrowcounts > 0)
            {
                // Does the reverse of the forward move: it copies each selected row's five customer
                // cells and leaves the leading subscribed-only column behind.
                foreach (DataGridViewRow dr in dgvMSBSSubscribeCustomer.SelectedRows)
                {
                    dgvMSBSAvailableCustomer.Rows.Add(dr.Cells["ColumnMSBSSCAccount"].Value,
                        dr.Cells["ColumnMSBSSCCustomer"].Value,
                        dr.Cells["ColumnMSBSSCAddress"].Value,
                        dr.Cells["ColumnMSBSSCEmailId"].Value,
                        dr.Cells["ColumnMSBSSCPhone"].Value);
                }

                //remove selected rows from subscribed customers
                int count = 0;
                do
                {
                    // Always removes SelectedRows[0] because the indices shift after each removal.
                    this.dgvMSBSSubscribeCustomer.Rows.RemoveAt(this.dgvMSBSSubscribeCustomer.SelectedRows[0].Index);

                    count++;
                } while (count < checkselectedrowcounts);
            }
            else
            {
                CustomMessageBox.Show("Please select atleast one record.", "Info",
                             MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void btnMSBSPrint_Click(object sender, EventArgs e)
        {
            if (dgvMSBSSubscribeCustomer.RowCount == 0)
            {
                CustomMessageBox.Show("No record exits.", "Info",
                             MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            int height = dgvMSBSSubscribeCustomer.Height;
            // Resizes the grid to twice the row template height per row so the bitmap covers every
            // row. For example, 10 rows with a 22 px template gives 440 px.
            dgvMSBSSubscribeCustomer.Height = dgvMSBSSubscribeCustomer.RowCount
                * (dgvMSBSSubscribeCustomer.RowTemplate.Height * 2);

            // The bitmap is drawn at the grid's current width and its temporary height.
            if (bmp != null) bmp.Dispose();
            bmp = new Bitmap(this.dgvMSBSSubscribeCustomer.Width, this.dgvMSBSSubscribeCustomer.Height);
            dgvMSBSSubscribeCustomer.DrawToBitmap(bmp, new Rectangle(0, 0, this.dgvMSBSSubscribeCustomer.Width,
                                                                      this.dgvMSBSSubscribeCustomer.Height));
            // Zoom 1 shows the preview at 100 percent.
            MSSprintPreviewDialog.PrintPreviewControl.Zoom = 1;
            // The original height is restored before the dialog opens. The bitmap has already been
            // captured, so the form layout goes back to normal.
            dgvMSBSSubscribeCustomer.Height = height;
            MSSprintPreviewDialog.ShowDialog();
        }


        private void btnMSBSSort_Click(object sender, EventArgs e)
        {
            // The account cells hold Int32 values from the loaders, so the sort is numeric, for
            // example 9 before 10.
            dgvMSBSSubscribeCustomer.Sort(ColumnMSBSSCAccount, ListSortDirection.Ascending);
        }


        /// <summary>
        /// reload available customers with the text entered in search text box when Enter is pressed
        /// </summary>
        private void txtMSBSJumpTo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Stops the Enter key from being passed on to the text box as a key press.
                e.SuppressKeyPress = true;
                // Reuses the search handler, so Enter and the find action behave the same way.
                btnFindSeries_keydown(this, new EventArgs());
            }
        }

        /// <summary>
        /// reload available customers using the search text
        /// </summary>
        private void btnFindSeries_keydown(object sender, EventArgs e)
        {
            // Only the available grid is reloaded, so unsaved moves into the subscribed grid
            // survive a search and those accounts stay excluded.
            loadMSBSAvailableCustomer();
        }
    }
}
