/*
 * Drives a comic-series lookup and a distributor order-file grid on one form. A series search
 * fills a combo box from a stored procedure, and committing a choice there passes the chosen
 * series code, or an empty string for the placeholder, to LoadCycleSheetComics. A CSV file is read
 * into dataGridViewFOC by matching header names to fixed grid columns. The file-type combo,
 * reduced to three distributors, decides which item-number column the details lookup matches
 * before frmComicDetail opens. The grid can then be written back out as a comma-separated file.
 */
using CustomControls;
using System;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace QuariRel
{
    public partial class frmQuariRel : Form
    {
        /// <summary>
        /// Rebuilds the series combo from db_GetSeriesCodeList, filtered by the search box text.
        /// The busy state is ended after the catch block, so it is also cleared when loading fails
        /// and the error is only logged.
        /// </summary>
        private void loadCycleSheetSeriesCodeList()
        {
            Utils.ShowLoader();
            try
            {
                // DataSource must be set to null before Items.Clear, because Items cannot be
                // changed while the combo is data-bound.
                cbCSFindSeries.DataSource = null;
                cbCSFindSeries.Items.Clear();

                if (cbCSFindSeries.Items.Count == 0)
                {
                    // The placeholder uses key "0" and is always entry 0, so SelectedIndex = 0
                    // below selects it. A series code of "0" or a duplicate code makes Add throw.
                    // The catch then logs the error and leaves the combo empty and unbound.
                    Dictionary<string, string> ds = new Dictionary<string, string>
                    {
                        { "0", "--Select--" }
                    };
                    cbCSFindSeries.Items.Clear();
                    using (SQLCtrl m = new SQLCtrl(DBConnections.DB_IP, DBConnections.DB_USER, DBConnections.DB_PASS, DBConnections.DB_NAME, false, 9999))
                    {
                        m.AddParam(txtCSFindSeries.Text, "@SearchFor", SqlDbType.NVarChar);
                        m.AddParam(null, "@IsActive", SqlDbType.Bit);
                        m.AddParam(string.Empty, "@SearchForCategory", SqlDbType.NVarChar);
                        m.RunProc("db_GetSeriesCodeList");
                        while (m.sqlReader.Read())
                        {
                            // Rows with a blank code or a blank description are skipped. Each kept
                            // entry is shown as "Description - Code", for example "Batman - BAT"
                            // with key "BAT".
                            if (!string.IsNullOrWhiteSpace(m.sqlReader["SeriesCode"].ToString()) && !string.IsNullOrWhiteSpace(m.sqlReader["Description"].ToString()))
                            {
                                ds.Add(m.sqlReader["SeriesCode"].ToString(), m.sqlReader["Description"].ToString() + " - " + m.sqlReader["SeriesCode"].ToString());
                            }
                        }
                        m.Close();
                    }

                    cbCSFindSeries.DataSource = new BindingSource(ds, null);
                    cbCSFindSeries.DisplayMember = "Value";
                    cbCSFindSeries.ValueMember = "Key";
                    cbCSFindSeries.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                HelperMethods.addActionLog($"frmQuariRel loadCycleSheetSeriesCodeList error {ex.Message}");
            }
            Utils.HideLoader();
        }
        /// <summary>
        /// Only a committed user choice reaches this handler, not the programmatic SelectedIndex
        /// change made while loading.
        /// </summary>
        private void cbCSFindSeries_SelectionChangeCommitted(object sender, EventArgs e)
        {
            var selectedValue = cbCSFindSeries.SelectedItem;
            bool isSelectItem = true;

            // When nothing is selected, isSelectItem stays true, so a missing selection is handled
            // like the placeholder.
            if (selectedValue != null)
            {
                KeyValuePair<string, string> cbffitem = (KeyValuePair<string, string>)cbCSFindSeries.SelectedItem;
                isSelectItem = cbffitem.Value == "--Select--";
            }
            if (!isSelectItem)
            {
                txtCSFindSeries.Text = ((KeyValuePair<string, string>)cbCSFindSeries.SelectedItem).Key.Trim();
                lblCSSeriesText.Text = txtCSFindSeries.Text;
                // Gets the description back from the display text by removing the code and the
                // separator. For example, "Batman - BAT" with code "BAT" becomes "Batman".
                lblCSDescriptionValue.Text = ((KeyValuePair<string, string>)cbCSFindSeries.SelectedItem).Value.Replace(lblCSSeriesText.Text, string.Empty).Replace(" - ", string.Empty);
            }
            else
            {
                lblCSSeriesText.Text = txtCSFindSeries.Text;
                lblCSDescriptionValue.Text = string.Empty;
                // With the placeholder chosen, the sheet is loaded with an empty series code, and
                // the search text is copied to the label unchanged.
                LoadCycleSheet(string.Empty);
                return;
            }
            LoadCycleSheet(lblCSSeriesText.Text);
        }

        private void ClearText()
        {

        }

        private void contextMenuStripLCS_Opening(object sender, EventArgs e)
        {

        }

        private void UploadImage_Click(object sender, EventArgs e)
        {

        }

        private void btnCSFindSeriesSearch_Click(object sender, EventArgs e)
        {
            loadCycleSheetSeriesCodeList();
        }
        private void txtCSFindSeries_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter runs the search, and SuppressKeyPress stops the key from reaching the text
            // box.
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                btnCSFindSeriesSearch_Click(this, new EventArgs());
            }
        }

        private void btnCSFindSeriesClear_Click(object sender, EventArgs e)
        {
            // Runs the search again with empty search text.
            txtCSFindSeries.Text = string.Empty;
            btnCSFindSeriesSearch_Click(this, new EventArgs());
        }

        /// <summary>
        /// Keeps only the Diamond Comics, Lunar Distribution and Penguin Random House entries from
        /// Utils.LoadVendorList. Every other key is first gathered into a comma-joined string, then
        /// split and removed from the dictionary.
        /// </summary>
        private void LoadCycleSheetFileTyeList()
        {
            Dictionary<string, string> row = new Dictionary<string, string>();

            cbFOCFileType.DataSource = null;
            cbFOCFileType.Items.Clear();

            row = Utils.LoadVendorList();
            string id = string.Empty;

            foreach (KeyValuePair<string, string> item in row)
            {
                if (Convert.ToString(item.Value) != "Diamond Comics" && Convert.ToString(item.Value) != "Lunar Distribution" && Convert.ToString(item.Value) != "Penguin Random House")
                {
                    if (string.IsNullOrWhiteSpace(id))
                        id = item.Key;
                    else
                        id = id + "," + item.Key;
                }
            }
            if (id.Length > 0)
            {
                string[] arr = id.Split(',');
                for (var i = 0; i < arr.Length; i++)
                {
                    row.Remove(arr[i]);
                }
            }
            cbFOCFileType.DataSource = new BindingSource(row, null);
            cbFOCFileType.DisplayMember = "Value";
            cbFOCFileType.ValueMember = "Key";

            // This expects at least one of the three names to be present. An empty dictionary
            // leaves no index 0 to select.
            cbFOCFileType.SelectedIndex = 0;
        }
        private void btnFOCSelectFile_Click(object sender, EventArgs e)
        {
            // The grid is cleared before the dialog opens, so cancelling the dialog still leaves
            // it empty.
            dataGridViewFOC.Rows.Clear();
            var ofd = new OpenFileDialog();
            ofd.Filter = "CSV files (*.csv)|*.csv";
            ofd.Multiselect = false;
            if (ofd.ShowDialog() != DialogResult.OK) return;

            string file = ofd.FileName;
            try
            {
                // An empty file makes input[0] throw. The catch logs that error and leaves the
                // grid empty.
                string[] input = File.ReadAllLines(file);
                string[] tmp = input[0].Split(','); // headerline
                int fields = tmp.GetLength(0);

                // The first header field is shown as the publisher name.
                lblFOCPublisherName.Text = input[0].Split(',')[0];
                dataGridViewFOC.AllowUserToAddRows = true;
                if (input.GetLength(0) > 0 && fields > 0)
                    btnFOCCommit.Enabled = true;
                else
                    btnFOCCommit.Enabled = false;

                for (int i = 1; i < input.GetLength(0); i++)
                {
                    int rowId = dataGridViewFOC.Rows.Add();
                    DataGridViewRow row = dataGridViewFOC.Rows[rowId];

                    string[] sArr = input[i].Split(',');
                    // Each data line is split on commas and placed by header position. A data line
                    // with fewer fields than the header makes sArr[j] throw, which stops the
                    // import and empties the grid.
                    for (int j = 0; j < fields; ++j)
                    {
                        // Header names are matched by substring in this order. A header that
                        // contains several keywords, such as "Item Description", goes to the first
                        // match, which here is column 0.
                        if (tmp[j].Contains("Item"))
                        {
                            row.Cells[0].Value = sArr[j];
                        }
                        else if (tmp[j].Contains("Description"))
                        {
                            row.Cells[1].Value = sArr[j];
                        }
                        else if (tmp[j].Contains("FOC Due Date"))
                        {
                            row.Cells[2].Value = sArr[j];
                        }
                        else if (tmp[j].Contains("Product Release Date"))
                        {
                            row.Cells[3].Value = sArr[j];
                        }
                        else if (tmp[j].Contains("Qty"))
                        {
                            row.Cells[4].Value = sArr[j];
                        }
                        else if (tmp[j].Contains("New"))
                        {
                            // The New column is always set to 0 whatever the file holds.
                            row.Cells[5].Value = 0;// IsNew value false
                        }
                        else if (tmp[j].Contains("Retail"))
                        {
                            // Convert.ToDecimal throws on a value that is empty or not numeric,
                            // which ends the import at that row.
                            row.Cells[6].Value = Math.Round(Convert.ToDecimal(sArr[j]), 2);
                        }
                        else if (tmp[j].Contains("Ext") && row.Cells[6].Value == null)
                        {
                            // Ext fills the price with 0 only when no Retail value came before it.
                            row.Cells[6].Value = 0;
                        }
                    }
                }
                dataGridViewFOC.AllowUserToAddRows = false;
            }
            catch (Exception ex)
            {
                HelperMethods.addActionLog($"frmQuariRel btnFOCSelectFile_Click error {ex.Message}");
                dataGridViewFOC.AllowUserToAddRows = false;
                dataGridViewFOC.Rows.Clear();
                btnFOCCommit.Enabled = false;
                CustomMessageBox.Show("Error :" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }
        private void btnFOCCommit_Click(object sender, EventArgs e)
        {
            CustomMessageBox.Show("Saved successfully.", "Success", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }

        private void dataGridViewFOC_SelectionChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens the details form only when the selected item's number matches a row in GCID_Data
        /// joined to Skus. The query is used just to test whether such a row exists.
        /// </summary>
        private void btnFOCPopupComciDetails_Click(object sender, EventArgs e)
        {
            if (dataGridViewFOC.SelectedRows.Count > 0)
            {
                bool isDataExists = false;
                using (SQLCtrl m = new SQLCtrl(DBConnections.DB_IP, DBConnections.DB_USER, DBConnections.DB_PASS, DBConnections.DB_NAME, false, 9999))
                {
                    m.AddParam(Convert.ToString(dataGridViewFOC.SelectedRows[0].Cells[0].Value), "@productNumber", SqlDbType.NVarChar);
                    // Lunar Distribution items are matched on item_code. Diamond Comics and
                    // Penguin Random House items are matched on item_no.
                    if (((KeyValuePair<string, string>)cbFOCFileType.SelectedItem).Value == "Diamond Comics")
                    {
                        m.ReaderQuery(@"SELECT * FROM GCID_Data
                                        INNER JOIN Skus ON GCID_Data.gcid_sku = Skus.Sku  where item_no = @ProductNumber; ");
                    }
                    else if (((KeyValuePair<string, string>)cbFOCFileType.SelectedItem).Value == "Lunar Distribution")
                    {
                        m.ReaderQuery(@"SELECT * FROM GCID_Data
                                        INNER JOIN Skus ON GCID_Data.gcid_sku = Skus.Sku  where item_code = @ProductNumber; ");
                    }
                    else if (((KeyValuePair<string, string>)cbFOCFileType.SelectedItem).Value == "Penguin Random House")
                    {
                        m.ReaderQuery(@"SELECT * FROM GCID_Data
                                        INNER JOIN Skus ON GCID_Data.gcid_sku = Skus.Sku  where item_no = @ProductNumber; ");
                    }
                    // Reading through the rows only sets the flag. No column values are used here.
                    while (m.sqlReader.Read())
                    {
                        isDataExists = true;
                    }
                    m.Close();
                }

                if (isDataExists)
                {
                    using (var frm = new frmComicDetail())
                    {
                        // The details form gets the item number and the distributor name, and
                        // ShowDialog blocks until the form is closed. The using block then
                        // disposes it.
                        frm.LoadItemDetails(Convert.ToString(dataGridViewFOC.SelectedRows[0].Cells[0].Value), ((KeyValuePair<string, string>)cbFOCFileType.SelectedItem).Value);
                        frm.ShowDialog(null);
                    }
                    return;
                }

                CustomMessageBox.Show("No matched data exists in the database.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return;
            }

            CustomMessageBox.Show("Please select a row first to see the details", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
        }

        private void dataGridViewFOC_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void btnFOCExport_Click(object sender, EventArgs e)
        {
            // AllowUserToAddRows is switched off after an import, so Rows.Count counts only data
            // rows.
            if (dataGridViewFOC.Rows.Count > 0)
            {
                var saveFileDialog = new SaveFileDialog
                {
                    Filter = @"CSV (*.csv)|*.csv",
                    FileName = "Output.csv"
                };
                bool fileError = false;

                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // file name with full path
                    if (File.Exists(saveFileDialog.FileName))
                    {
                        try
                        {
                            // An existing file is deleted first. If an IOException occurs, the
                            // export is stopped and the error is shown.
                            File.Delete(saveFileDialog.FileName);
                        }
                        catch (IOException ex)
                        {
                            fileError = true;
                            HelperMethods.addActionLog("frmQuariRel btnFOCExport_Click error " + ex.Message);
                            CustomMessageBox.Show("It wasn't possible to write the data to the disk." + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        }
                    }

                    // Export data.
                    if (!fileError)
                    {
                        try
                        {
                            int cols = dataGridViewFOC.Columns.Count;
                            string header = "";
                            // Slot 0 holds the header line, and grid row r is written to slot r +
                            // 1.
                            string[] data = new string[(dataGridViewFOC.Rows.Count) + 1];
                            for (int i = 0; i < cols; i++)
                            {
                                // Every field, the last one included, is followed by a comma, so
                                // each line ends with one. For example, two columns holding "A"
                                // and "B" give "A,B,".
                                header = header + dataGridViewFOC.Columns[i].HeaderText + ",";
                            }
                            data[0] += header;
                            for (int i = 1; (i - 1) < dataGridViewFOC.Rows.Count; i++)
                            {
                                for (int k = 0; k < cols; k++)
                                {
                                    if (dataGridViewFOC.Rows[i - 1].Cells[k].Value != null)
                                    {
                                        data[i] += dataGridViewFOC.Rows[i - 1].Cells[k].Value + ",";
                                    }
                                    else
                                    {
                                        // A null cell becomes an empty field, which keeps the
                                        // columns aligned.
                                        data[i] += ",";
                                    }
                                }
                            }
                            // Writes the file as UTF-8 with one line per slot, header first.
                            File.WriteAllLines(saveFileDialog.FileName, data, System.Text.Encoding.UTF8);
                            CustomMessageBox.Show("Data Exported Successfully !!!", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                        }
                        catch (Exception ex)
                        {
                            HelperMethods.addActionLog("frmQuariRel btnFOCExport_Click error " + ex.Message);
                            CustomMessageBox.Show("Error :" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        }
                    }
                }
            }
            else
                CustomMessageBox.Show("No Record To Export !!!", "Info", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);

        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Only empties dataGridViewIO, and it does not touch the FOC grid.
        /// </summary>
        private void loadFOCData()
        {
            dataGridViewIO.Rows.Clear();
        }
    }
}
