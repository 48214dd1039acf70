/*
 * Runs the comic maintenance screen against SQL Server stored procedures through SQLCtrl. Search
 * text, the active/inactive radio buttons and the category combo feed LoadMaintainSeriesGridView,
 * which refills dgvSM with each series' active flag twice, and btnSMGridSave_Click sends only the
 * rows whose two copies differ before reloading. Authorised-return files are read as
 * semicolon-separated text into dgvAR, and from there btnARSave_Click inserts each row and
 * btnARCommit_Click writes the grid back out as comma-separated text. LoadMSBSSeriesCodeList fills
 * a series picker from the same list procedure. LoadCategoryList must bind CbxSMCategory before
 * the grid loads, since the grid casts its selected item.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CustomControls;
using PosFront;
using CommonShare;

namespace QuariRel
{
    public partial class frmQuariRel : Form
    {

        #region MetaData

        /// <summary>
        /// Rebuilds dgvSM from db_GetSeriesCodeList using the current filter controls; every
        /// failure is logged and leaves the grid as far as it got.
        /// </summary>
        private void LoadMaintainSeriesGridView()
        {
            Utils.ShowLoader();
            try
            {

                #region Get Category List

                // Maps the radio buttons to the three-state filter: Inactive only gives false,
                // Active only gives true, and any other choice, such as the override button,
                // leaves null.
                bool @Active = rbSMInactiveOnly.Checked;


                bool? IsActive = null;
                string Category = String.Empty;
                if (@Active)
                {
                    IsActive = false;
                }
                else if (rbSMActiveOnly.Checked)
                    IsActive = true;

                // Assumes LoadCategoryList has bound the combo to KeyValuePair items; with nothing
                // selected the cast throws and the catch below logs it.
                KeyValuePair<string, string> item = (KeyValuePair<string, string>)CbxSMCategory.SelectedItem;

                // Picking the "All Category" entry sends an empty string, so the procedure gets no
                // category filter.
                if (item.Value.ToString() != "All Category")
                {
                    item = (KeyValuePair<string, string>)CbxSMCategory.SelectedItem;
                    Category = item.Value.ToString();
                }

                dgvSM.Rows.Clear();

                #endregion

                using (SQLCtrl sqlCtrl = new SQLCtrl(DBConnections.DB_IP, DBConnections.DB_USER, DBConnections.DB_PASS, DBConnections.DB_NAME, false, 1))
                {
                    sqlCtrl.AddParam(txtFindSearch.Text, "@SearchFor", SqlDbType.NVarChar);
                    sqlCtrl.AddParam(IsActive, "@IsActive", SqlDbType.Bit);
                    sqlCtrl.AddParam(Category, "@SearchForCategory", SqlDbType.NVarChar);
                    sqlCtrl.RunProc("db_GetSeriesCodeList");

                    while (sqlCtrl.sqlReader.Read())
                    {
                        // Rows with a blank series code or description are skipped.
                        if (!String.IsNullOrWhiteSpace(sqlCtrl.sqlReader["SeriesCode"].ToString())  && !String.IsNullOrWhiteSpace(sqlCtrl.sqlReader["Description"].ToString()))
                        {

                            // Active is added twice: the first copy feeds the editable column and
                            // the second feeds SMActiveColumnOld, which btnSMGridSave_Click
                            // compares against to find changed rows.
                            dgvSM.Rows.Add(sqlCtrl.sqlReader["_Id"].ToString(),
                            sqlCtrl.sqlReader["SeriesCode"].ToString(),
                            Utils.HtmlToText(sqlCtrl.sqlReader["Description"].ToString()),
                            sqlCtrl.sqlReader["Publisher"].ToString(),
                            sqlCtrl.sqlReader["product_type"].ToString(),
                            (String.IsNullOrWhiteSpace(sqlCtrl.sqlReader["Frequency"].ToString()) ? String.Empty : sqlCtrl.sqlReader["Frequency"].ToString()),
                            Convert.ToBoolean(sqlCtrl.sqlReader["Active"]),
                            Convert.ToBoolean(sqlCtrl.sqlReader["Active"]),
                            Convert.ToBoolean(sqlCtrl.sqlReader["Override"]));
                        }
                    }

                    dgvSM.AutoGenerateColumns = false;
                    dgvSM.AllowUserToAddRows = false;

                    sqlCtrl.Close();
                }
            }
            catch (Exception ex)
            {
                CustomControls.HelperMethods.addActionLog("frmQuariRel LoadMaintainSeriesGridView error " + ex.Message);
            }

            // Cleared whether or not the load failed.
            SharedMethods.showSplashScreen = false;
            Utils.HideLoader();
        }


        /// <summary>
        /// Fills CbxSMCategory with an "All Category" entry under key "0" at index 0, followed by
        /// the top-level categories.
        /// </summary>
        private void LoadCategoryList()
        {

            SQLCtrl sqlCtrl = new SQLCtrl(DBConnections.DB_IP, DBConnections.DB_USER, DBConnections.DB_PASS, DBConnections.DB_NAME, false);
            Dictionary<string, string> categoryItems = new Dictionary<string, string>();
            try
            {
                Dictionary<string, string> allCategorys = new Dictionary<string, string>();
                // Added first so SelectedIndex 0 below lands on the no-filter entry that
                // LoadMaintainSeriesGridView looks for.
                allCategorys.Add("0", "All Category");
                using (sqlCtrl)
                {

                    sqlCtrl.Parameters.Clear();
                    sqlCtrl.RunProc("db_GetCategoryList");

                    while (sqlCtrl.sqlReader.Read())
                    {
                        // Rows with a blank category are ignored, and only rows with a blank
                        // ParentClassID are added, so child categories never appear. A category
                        // key seen twice makes Add throw, and then the combo is not rebound.
                        if (String.IsNullOrWhiteSpace(sqlCtrl.sqlReader["category"].ToString()))
                        {

                        }
                        else if (String.IsNullOrWhiteSpace(sqlCtrl.sqlReader["ParentClassID"].ToString()))
                        {
                            allCategorys.Add(sqlCtrl.sqlReader["category"].ToString(), sqlCtrl.sqlReader["categoryName"].ToString());
                        }
                    }
                    sqlCtrl.Close();
                }

                // Keeps the first entry for each key, in insertion order, and copies the result
                // into the dictionary that is bound.
                var distinctItems = allCategorys.GroupBy(x => x.Key).Select(y => y.First());
                categoryItems = distinctItems.ToDictionary(i => i.Key, i => i.Value);

                // The DataSource is cleared before Items.Clear because WinForms refuses to modify
                // Items while a data source is bound.
                CbxSMCategory.DataSource = null;
                CbxSMCategory.Items.Clear();
                CbxSMCategory.DataSource = new BindingSource(categoryItems, null);
                CbxSMCategory.DisplayMember = "Value";
                CbxSMCategory.ValueMember = "Key";
                CbxSMCategory.SelectedIndex = 0;

            }
            catch (Exception ex)
            {
                HelperMethods.addActionLog("Utils loadCategoryList Error: " + ex.Message);
            }
        }

        /// <summary>
        /// Writes back only the active flags the user changed, then reloads the grid so the
        /// old-value column matches the database again.
        /// </summary>
        private void btnSMGridSave_Click(object sender, EventArgs e)
        {
            Utils.ShowLoader();
            try
            {
                // One connection is reused for every changed row, so parameters are cleared before
                // each call.
                using (SQLCtrl sqlCtrl = new SQLCtrl(DBConnections.DB_IP, DBConnections.DB_USER, DBConnections.DB_PASS, DBConnections.DB_NAME, false))
                {
                    for (int i = 0; i < dgvSM.Rows.Count; i++)
                    {
                        // A row counts as changed when its checkbox differs from the copy loaded
                        // beside it; for example, true against an old value of false sends
                        // @IsActive = true.
                        if (Convert.ToBoolean(dgvSM.Rows[i].Cells["SMActiveColumn"].Value) != Convert.ToBoolean(dgvSM.Rows[i].Cells["SMActiveColumnOld"].Value))
                        {
                            sqlCtrl.Parameters.Clear();

                            sqlCtrl.AddParam(dgvSM.Rows[i].Cells["SM_IdColumn"].Value, "@_Id", SqlDbType.NVarChar);
                            sqlCtrl.AddParam(Convert.ToBoolean(dgvSM.Rows[i].Cells["SMActiveColumn"].Value), "@IsActive", SqlDbType.Bit);
                            sqlCtrl.RunProc("db_UpdateSeriesCode");
                        }
                    }

                    sqlCtrl.Close();

                    // The reload refreshes SMActiveColumnOld, so a second save with no further
                    // edits sends nothing.
                    LoadMaintainSeriesGridView();

                    CustomMessageBox.Show("Records updated successfully.", "Success", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                }
            }
            catch (Exception ex)
            {
                Utils.HideLoader();
                HelperMethods.addActionLog("frmQuariRel btnSMGridSave_Click error " + ex.Message);
                CustomMessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
            Utils.HideLoader();

        }

        /// <summary>
        /// Each radio-button click reloads the grid with the new active filter.
        /// </summary>
        private void rbSMInactiveOnly_Click(object sender, EventArgs e)
        {
            LoadMaintainSeriesGridView();
        }

        private void rbSMActiveOnly_Click(object sender, EventArgs e)
        {
            LoadMaintainSeriesGridView();
        }


        private void rbSMActiveOverride_Click(object sender, EventArgs e)
        {
            LoadMaintainSeriesGridView();
        }

        /// <summary>
        /// Enter reruns the search; suppressing the key press stops the control from also handling
        /// the Enter itself.
        /// </summary>
        private void txtFindSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                txtFindSearch_TextChanged(this, new EventArgs());
            }
        }



        /// <summary>
        /// Reloads the grid from the database on every change of the search text.
        /// </summary>
        private void txtFindSearch_TextChanged(object sender, EventArgs e)
        {
            LoadMaintainSeriesGridView();
        }

        #endregion

        #region Authorized Return

        /// <summary>
        /// Only empties dgvAR; any error is logged.
        /// </summary>
        private void BindAuthorizedReturnGridView()
        {
            try
            {
                dgvAR.Rows.Clear();
            }
            catch (Exception ex)
            {
                HelperMethods.addActionLog("frmQuariRel BindAuthorizedReturnGridView error " + ex.Message);
            }
        }

        private void btnARImport_Click(object sender, EventArgs e)
        {
            try
            {
                dgvAR.Rows.Clear();
                OpenFileDialog ofd = new OpenFileDialog();
                // Every file is read as plain text lines.
                ofd.Filter = "CSV files (*.csv)|*.csv";
                ofd.Multiselect = false;

                if (ofd.ShowDialog() == DialogResult.OK)
                {

                    string filePath = ofd.FileName;
                    try
                    {
                        string[] stkData = File.ReadAllLines(filePath);

                        var valueLine = stkData[1].Split(';');
                        int headCNT = valueLine.GetLength(0);
                        // Kept as text in the label and parsed again by btnARSave_Click as the
                        // return date.
                        lblARReturnDateText.Text = stkData[0].Split(';')[0];
                        dgvAR.AllowUserToAddRows = true;

                        if (stkData.GetLength(0) > 0 && headCNT > 0)
                        {
                            btnARSave.Enabled = true;
                            btnARCommit.Enabled = true;
                        }

                        for (int i = 2; i < stkData.GetLength(0); i++)
                        {
                            int rid = dgvAR.Rows.Add();
                            DataGridViewRow myrow = dgvAR.Rows[rid];
                            valueLine = stkData[i].Split(';');
                            for (int x = 0; x < headCNT; x++) myrow.Cells[x].Value = valueLine[x];
                        }
                        dgvAR.AllowUserToAddRows = false;
                    }
                    catch (Exception ex)
                    {
                        HelperMethods.addActionLog("frmQuariRel btnARImport_Click error " + ex.Message);
                        CustomMessageBox.Show("Error is " + ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        // After the error is shown the grid is emptied and Save and Commit are
                        // turned off; the error is rethrown, so the outer catch logs it a second
                        // time.
                        dgvAR.AllowUserToAddRows = false;
                        dgvAR.Rows.Clear();
                        btnARSave.Enabled = btnARCommit.Enabled = false;
                        throw;
                    }
                }
            }
            catch (Exception ex)
            {
                HelperMethods.addActionLog("frmQuariRel btnARImport_Click error " + ex.Message);
            }
        }

        private void dgvAR_CellContentClick(object sender, EventArgs e)
        {
        }

        private void dgvAR_CellValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Inserts each dgvAR row through db_InsertAutorizedReturnsData, opening a new connection
        /// for every row.
        /// </summary>
        private void btnARSave_Click(object sender, EventArgs e)
        {
            try
            {
                int RowsCount = dgvAR.Rows.Count;

                if (RowsCount > 0)
                {
                    // The first row that fails ends the loop, and rows already inserted stay in
                    // the database.
                    foreach (DataGridViewRow m in dgvAR.Rows)

                    {
                        using (SQLCtrl sqlCtrl = new SQLCtrl(DBConnections.DB_IP, DBConnections.DB_USER, DBConnections.DB_PASS, DBConnections.DB_NAME, false))
                        {

                            sqlCtrl.AddParam(m.Cells["ColumnARPoNumber"].Value, "@PONumber", SqlDbType.NVarChar);
                            // Swaps the first two slash-separated parts before parsing, so text
                            // a/b/c is parsed as b/a/c under the current culture. A value with
                            // fewer than three parts throws.
                            sqlCtrl.AddParam(Convert.ToDateTime(m.Cells["ColumnARInvoiceDate"].Value.ToString().Split('/')[1] + "/" + m.Cells["ColumnARInvoiceDate"].Value.ToString().Split('/')[0] + "/" + m.Cells["ColumnARInvoiceDate"].Value.ToString().Split('/')[2]), "@InvoiceDate", SqlDbType.DateTime);
                            sqlCtrl.AddParam(m.Cells["ColumnARSTKNumber"].Value, "@STKNumber", SqlDbType.NVarChar);
                            sqlCtrl.AddParam(m.Cells["ColumnARDiamondNumber"].Value, "@DiamondNumber", SqlDbType.NVarChar);
                            sqlCtrl.AddParam(m.Cells["ColumnARQtyAllow"].Value, "@QtyAllow", SqlDbType.Int);
                            sqlCtrl.AddParam(m.Cells["ColumnARReturnQty"].Value, "@ReturnQty", SqlDbType.Int);
                            sqlCtrl.AddParam(m.Cells["ColumnARQtyRTD"].Value, "@QtyRTD", SqlDbType.Int);
                            sqlCtrl.AddParam(m.Cells["ColumnAROnHand"].Value, "@QtyOnHand", SqlDbType.Int);
                            sqlCtrl.AddParam(m.Cells["ColumnARCommitQty"].Value, "@CommitQty", SqlDbType.Int);
                            sqlCtrl.AddParam(m.Cells["ColumnARQtyAvaialable"].Value, "@QtyAvaialable", SqlDbType.Int);
                            sqlCtrl.AddParam(m.Cells["ColumnARStrippedCover"].Value, "@StrippedCover", SqlDbType.Bit);
                            sqlCtrl.AddParam(m.Cells["ColumnARTitle"].Value, "@Name", SqlDbType.NVarChar);
                            // Every row gets the same return date, taken from the label that the
                            // import filled.
                            sqlCtrl.AddParam(Convert.ToDateTime(lblARReturnDateText.Text), "@ReturnDate", SqlDbType.DateTime);
                            sqlCtrl.RunProc("db_InsertAutorizedReturnsData");
                            sqlCtrl.Close();
                        }
                    }
                    // Shown only after every row has been inserted.
                    CustomMessageBox.Show("Record updated successfully.", "Success", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                }
                else
                {
                    CustomMessageBox.Show("No record exits.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }


            }
            catch (Exception ex)
            {
                HelperMethods.addActionLog("frmQuariRel btnARSave_Click error " + ex.Message);
                CustomMessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Writes dgvAR to a comma-separated file chosen by the user, with a header row first.
        /// </summary>
        private void btnARCommit_Click(object sender, EventArgs e)
        {
            if (dgvAR.Rows.Count > 0)
            {

                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Filter = "CSV (*.csv)|*.csv";
                // The default name holds the year, then the day, then the month without padding,
                // then the time.
                sfd.FileName = "AuthorizedReturn_" + DateTime.Now.ToString("yyyy-dd-M--HH-mm-ss") + ".csv";

                bool fileError = false;

                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    // An existing file is deleted first; an IOException here sets fileError, which
                    // skips writing.
                    if (File.Exists(sfd.FileName))
                    {
                        try
                        {
                            File.Delete(sfd.FileName);
                        }
                        catch (IOException ex)
                        {
                            fileError = true;
                            HelperMethods.addActionLog("frmQuariRel btnARCommit_Click " + @" sfd.ShowDialog() == DialogResult.OK error " + ex.Message);
                            CustomMessageBox.Show("It wasn't possible to write the data to the disk." + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        }
                    }
                    if (!fileError)
                    {
                        try
                        {
                            int columnCount = dgvAR.Columns.Count;
                            string columnHeaderText = "";
                            // One slot per grid row plus one for the header, which is why row i of
                            // the file holds grid row i - 1.
                            string[] outputCsv = new string[dgvAR.Rows.Count + 1];

                            for (int i = 0; i < columnCount; i++)
                            {
                                // Every header and value is followed by a comma, so each line ends
                                // with a trailing comma.
                                columnHeaderText += dgvAR.Columns[i].HeaderText.ToString() + ",";
                            }

                            outputCsv[0] += columnHeaderText;

                            for (int i = 1; (i - 1) < dgvAR.Rows.Count; i++)
                            {
                                for (int j = 0; j < columnCount; j++)
                                {
                                    // A cell with no value throws here, and the catch below
                                    // reports the error without writing the file.
                                    outputCsv[i] += CsvField(dgvAR.Rows[i - 1].Cells[j].Value.ToString()) + ",";
                                }
                            }

                            File.WriteAllLines(sfd.FileName, outputCsv, Encoding.UTF8);
                            CustomMessageBox.Show("Data Exported Successfully !!!", "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                        }
                        catch (Exception ex)
                        {
                            HelperMethods.addActionLog("frmQuariRel btnARCommit_Click " + @" (!fileError) error " + ex.Message);
                            CustomMessageBox.Show("Error :" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        }
                    }
                }
            }
            else
            {
                CustomMessageBox.Show("No Record To Export !!!", "Info", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }


        private static string CsvField(string value)
        {
            if (value.IndexOfAny(new[] { ',', '"', '\r', '\n' }) >= 0)
                return "\"" + value.Replace("\"", "\"\"") + "\"";
            return value;
        }

        #endregion

        #region MISC

        /// <summary>
        /// Fills the cbxMSBSFindSeries picker with series matching txtMSBSsearch, then opens its
        /// drop-down.
        /// </summary>
        private void LoadMSBSSeriesCodeList()
        {
            Utils.ShowLoader();
            try
            {
                cbxMSBSFindSeries.DataSource = null;
                cbxMSBSFindSeries.Items.Clear();
                // Always true right after Clear, so the body runs on every call.
                if (cbxMSBSFindSeries.Items.Count == 0)
                {
                    cbxMSBSFindSeries.Items.Clear();

                    Dictionary<String, String> seriesItems = new Dictionary<String, String>();
                    // The placeholder sits at key "0" so that SelectedIndex 0 shows it.
                    seriesItems.Add("0", "--Select--");

                    using (SQLCtrl sqlCtrl = new SQLCtrl(DBConnections.DB_IP, DBConnections.DB_USER, DBConnections.DB_PASS, DBConnections.DB_NAME, false))
                    {
                        // Same procedure as the maintenance grid, but with no active or category
                        // filter.
                        sqlCtrl.AddParam((txtMSBSsearch.Text), "@SearchFor", SqlDbType.NVarChar);
                        sqlCtrl.AddParam(null, "@IsActive", SqlDbType.Bit);
                        sqlCtrl.AddParam(String.Empty, "@SearchForCategory", SqlDbType.NVarChar);
                        sqlCtrl.RunProc("db_GetSeriesCodeList");

                        while (sqlCtrl.sqlReader.Read())
                        {
                            // Keyed by SeriesCode and shown as "Description - SeriesCode"; a
                            // series code returned twice makes Add throw, which leaves the picker
                            // empty and unbound.
                            if (!String.IsNullOrWhiteSpace(sqlCtrl.sqlReader["SeriesCode"].ToString()) && !String.IsNullOrWhiteSpace(sqlCtrl.sqlReader["Description"].ToString()))
                            {
                                seriesItems.Add(sqlCtrl.sqlReader["SeriesCode"].ToString(),
                                sqlCtrl.sqlReader["Description"].ToString() + " - " + sqlCtrl.sqlReader["SeriesCode"].ToString());
                            }
                        }

                        sqlCtrl.Close();

                        cbxMSBSFindSeries.DataSource = new BindingSource(seriesItems, null);
                        cbxMSBSFindSeries.DisplayMember = "Value";
                        cbxMSBSFindSeries.ValueMember = "Key";

                        cbxMSBSFindSeries.SelectedIndex = 0;

                        // Opens the list straight away so the user can pick from the matches.
                        cbxMSBSFindSeries.DroppedDown = true;
                    }
                }
            }
            catch (Exception ex)
            {
                HelperMethods.addActionLog("frmQuariRel loadMSBSSeriesCodeList error " + ex.Message);
            }
            Utils.HideLoader();
        }

        #endregion
    }
}
