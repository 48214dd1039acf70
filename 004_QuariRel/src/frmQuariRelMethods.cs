/*
 * Runs the reconcile tab and the user-defined series group tab of the form. Importing reads a
 * distributor CSV into a list of reconcile entities. A stored procedure looks up each item number
 * for its stored description, SKU and old reorder and restock quantities. That list is then copied
 * into a DataTable whose columns come from _reconcileColumns, and the table is bound to
 * dataGridViewIO. Exporting writes whatever that grid holds to a CSV file, and the details button
 * opens frmComicDetail for the selected row once a GCID match is confirmed.
 * LoadExistingUsrDfnSerGrp fills the series group list, and selecting a group loads its series
 * into a second list and switches the add button into update mode.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using CustomControls;


namespace QuariRel
{
    public partial class frmQuariRel : Form
    {

        #region File Import

        #region  Import Methods

        /// <summary>
        /// Builds the reconcile grid from a chosen file. Only the CSV branch adds entities, so for
        /// .txt and other extensions the message is shown, _ReconCileGridEntity stays empty and
        /// the grid is bound with its columns but no rows.
        /// </summary>
        private void btnIOImport_Click(object sender, EventArgs e)
        {
            OpenFileDialog OPF_Dialog = new OpenFileDialog();
            
            OPF_Dialog.Multiselect = false;
            // Browsing starts at the drive root of the running executable, for example C:\ when
            // the program runs from C:\Apps.
            OPF_Dialog.InitialDirectory = Path.GetPathRoot(Application.ExecutablePath);
            OPF_Dialog.Title = "Select the Reconcile Invoice File(Item#,Desc,Qty)";
            OPF_Dialog.ShowReadOnly = false;
            OPF_Dialog.Filter = "CSV Files|*.csv;*.txt|All Files|*.*";
            if (OPF_Dialog.ShowDialog() == DialogResult.OK)
            {
                string FilePath = OPF_Dialog.FileName;
                dataGridViewIO.AllowUserToDeleteRows = true;

                // The grid is unbound before Rows.Clear because a DataGridView that is bound to a
                // data source does not allow its rows to be cleared directly.
                dataGridViewIO.DataSource = null;
                dataGridViewIO.Rows.Clear();
                int ReorderPointOldQty = 0, RestockLevelOldMinQty = 0, RestockLevelOldMaxQty = 0;

                string ItemDesc = string.Empty;
                string[] lines = File.ReadAllLines(FilePath);
                string[] items;
                // A fresh list is made for each import, so rows from an earlier import never reach
                // the new grid.
                _ReconCileGridEntity = new List<Shared.RestHelperEntity.ReconCileGridEntity>();

                #region Check extension type
                // The extension is the text after the last dot, compared in lower case, so
                // "INV.CSV" takes the CSV branch.
                if (FilePath.Substring(FilePath.LastIndexOf('.') + 1).ToLower() == "txt")
                { 
                    CustomMessageBox.Show("Please select a correct file or distributor.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
                else if (FilePath.Substring(FilePath.LastIndexOf('.') + 1).ToLower() == "csv")
                { 
                    #region Save lines into collection
                    // Reading starts at index 4, so the first four lines of the file are never
                    // parsed.
                    for (int loop = 4; loop < lines.GetLength(0); loop++)
                    {
                        items = lines[loop].Split(',');
                        // Lines with eight or more fields are parsed. A shorter line shows the
                        // message and stops the loop, but rows already collected are still put
                        // into the grid.
                        if (items.Length > 7)
                        {
                            // Field 0 is the quantity. Lines where it is not numeric after
                            // RemoveSpecial, such as a headings line, are skipped rather than
                            // reported.
                            if (!IsNumeric(RemoveSpecial(items[0])))
                                continue;


                            #region using (SQLCtrl SQL = new SQLCtrl(false, false, 3))
                            // Field 1 is the item number, looked up for the current store. If the
                            // procedure returns several rows, the values from the last row read
                            // are kept.
                            using (SQLCtrl SQL = new SQLCtrl(false, false, 3))
                            {
                                ItemDesc = string.Empty;
                                ReorderPointOldQty = 0;
                                RestockLevelOldMinQty = 0;
                                RestockLevelOldMaxQty = 0;
                                SkuOriginal = string.Empty;
                                SQL.Parameters.Clear();
                                SQL.AddParam(RemoveSpecial(items[1]), "@ItemNumber", SqlDbType.NVarChar);
                                SQL.AddParam(Stores.StoreID, "@StoreID", SqlDbType.Int);
                                SQL.RunProc("db_GetItemDetailsByItemNumber");
                                while (SQL.sqlReader.Read())
                                {
                                    ItemDesc = SQL.sqlReader["Description"].ToString();
                                    ReorderPointOldQty = Convert.ToInt32(SQL.sqlReader["ReorderPointOldQty"]);
                                    RestockLevelOldMinQty = Convert.ToInt32(SQL.sqlReader["RestockLevelOldMinQty"]);
                                    RestockLevelOldMaxQty = Convert.ToInt32(SQL.sqlReader["RestockLevelOldMaxQty"]);
                                    SkuOriginal = SQL.sqlReader["Sku"].ToString();
                                }
                                SQL.Close();
                            }
                            #endregion

                            // Fields map to the entity as follows: 1 is the item number, 2 is the
                            // description (used only when the database gave none), 3 is the price,
                            // 4 is the cost, 6 is the new reorder point and 7 is the new restock
                            // level. An empty quantity or level field becomes 0, while other
                            // non-numeric text there throws from Convert.ToInt32.
                            Shared.RestHelperEntity.ReconCileGridEntity _reconcileGrid = new Shared.RestHelperEntity.ReconCileGridEntity()
                            {
                                Sku = SkuOriginal,
                                ItemNumber = RemoveSpecial(items[1]),
                                Description = !string.IsNullOrWhiteSpace(ItemDesc)? ItemDesc:items[2],
                                Qty = String.IsNullOrWhiteSpace(items[0]) ? 0 : Convert.ToInt32(RemoveSpecial(items[0])),
                                Cost = items[4],
                                Price = items[3],
                                ReorderPointOldQty = (ReorderPointOldQty),
                                ReorderPointNewQty = String.IsNullOrWhiteSpace(items[6]) ? 0 : Convert.ToInt32(RemoveSpecial(items[6])),
                                RestockLevelOldMinQty = (RestockLevelOldMinQty),
                                RestockLevelNewMinQty = String.IsNullOrWhiteSpace(items[7]) ? 0 : Convert.ToInt32(RemoveSpecial(items[7])),
                                RestockLevelOldMaxQty = (RestockLevelOldMaxQty),
                                RestockLevelNewMaxQty = String.IsNullOrWhiteSpace(items[7]) ? 0 : Convert.ToInt32(RemoveSpecial(items[7]))
                            };
                            _ReconCileGridEntity.Add(_reconcileGrid);
                        }
                        else
                        {
                            CustomMessageBox.Show("Please select a correct file or distributor.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                            break;
                        }
                        
                    }
                    #endregion
                }
                else
                {  
                    CustomMessageBox.Show("Please select a correct file or distributor.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
                #endregion
                
                #region Add File data to Grid
                // The comma list in _reconcileColumns fixes the table layout. Its names are
                // lower-cased, its last entry becomes a bool column and all others are strings.
                // With fifteen names, that bool column is the one index 14 fills with Accept.
                int ColumnCount = _reconcileColumns.Split(',').Length;
                dataGridViewIO.AllowUserToAddRows = true;


                #region Columns

                var dt = new DataTable();

                for (int loop = 0; loop < ColumnCount; loop++)
                {
                    if (loop == ColumnCount - 1)
                    {
                        dt.Columns.Add(_reconcileColumns.Split(',')[loop].ToLower(), typeof(bool));
                    }
                    else
                        dt.Columns.Add(_reconcileColumns.Split(',')[loop].ToLower(), typeof(string));
                }
                #endregion

                #region Rows

                // Each entity becomes one row, filled by column position. The order of names in
                // _reconcileColumns must therefore match indexes 0 to 14 below, and any column
                // past 14 is left unset.
                for (int ListIndex = 0; ListIndex < _ReconCileGridEntity.Count; ListIndex++)
                {
                    var r = dt.NewRow();
                    // Cost and price are rounded to two decimals, and column 5 is quantity times
                    // the rounded cost, rounded again. For quantity 4 and cost "2.499", column 3
                    // shows 2.50 and column 5 shows 10.00.
                    for (int loop = 0; loop < ColumnCount; loop++)
                    {
                        
                        if (loop == 0) r[loop] = RemoveSpecial(_ReconCileGridEntity[ListIndex].ItemNumber);
                        else if ( loop == 1) r[loop] = _ReconCileGridEntity[ListIndex].Description;
                        else if (loop == 2) r[loop] = RemoveSpecial(_ReconCileGridEntity[ListIndex].Qty.ToString());
                        else if (loop == 3) r[loop] = Math.Round(Convert.ToDecimal(RemoveSpecial(_ReconCileGridEntity[ListIndex].Cost)), 2).ToString();
                        else if (loop == 4) r[loop] = Math.Round(Convert.ToDecimal(RemoveSpecial(_ReconCileGridEntity[ListIndex].Price)), 2).ToString();
                        else if (loop == 5) r[loop] = Math.Round((Convert.ToInt32(RemoveSpecial(_ReconCileGridEntity[ListIndex].Qty.ToString())) * Math.Round(Convert.ToDecimal(RemoveSpecial(_ReconCileGridEntity[ListIndex].Cost)), 2)), 2).ToString();
                        else if (loop == 6) r[loop] = _ReconCileGridEntity[ListIndex].PONumber;
                        else if (loop == 7) r[loop] = RemoveSpecial(_ReconCileGridEntity[ListIndex].ReorderPointOldQty.ToString());
                        else if (loop == 8) r[loop] = RemoveSpecial(_ReconCileGridEntity[ListIndex].ReorderPointNewQty.ToString());
                        else if (loop == 9) r[loop] = RemoveSpecial(_ReconCileGridEntity[ListIndex].RestockLevelOldMinQty.ToString());
                        else if (loop == 10) r[loop] = RemoveSpecial(_ReconCileGridEntity[ListIndex].RestockLevelOldMaxQty.ToString());
                        else if (loop == 11) r[loop] = RemoveSpecial(_ReconCileGridEntity[ListIndex].RestockLevelNewMinQty.ToString());
                        else if (loop == 12) r[loop] = RemoveSpecial(_ReconCileGridEntity[ListIndex].RestockLevelNewMaxQty.ToString());
                        else if (loop == 13) r[loop] = RemoveSpecial(_ReconCileGridEntity[ListIndex].Sku.ToString());
                        else if (loop == 14) r[loop] = _ReconCileGridEntity[ListIndex].Accept;
                        
                    }
                    dt.Rows.Add(r);
                }

                #endregion

                dataGridViewIO.DataSource = dt;

                #endregion

                // New-row mode is switched off once the table is bound, so the grid ends without a
                // blank placeholder row. Rows.Count then equals the number of imported rows, which
                // is the count that export uses.
                dataGridViewIO.AllowUserToAddRows = false;
            }
        }

        /// <summary>
        /// These handlers are attached to controls but contain no code, so clicking them has no
        /// effect.
        /// </summary>
        private void btnIOSaveLayout_Click(object sender, EventArgs e)
        {

        }

        private void btnIOLoadLayout_Click(object sender, EventArgs e)
        {

        }

        private void multiImportToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Writes the grid to a user-chosen CSV file. The first line holds the column header texts,
        /// then there is one line per grid row. Every value is followed by a comma, so each line
        /// ends with one.
        /// </summary>
        private void btnIOExport_Click(object sender, EventArgs e)
        {
            if (dataGridViewIO.Rows.Count > 0)
            {
                SaveFileDialog SF_DialogSave = new SaveFileDialog();

                SF_DialogSave.Filter = "CSV (*.csv)|*.csv";
                SF_DialogSave.FileName = "Output.csv";
                bool fileError = false;
                if (SF_DialogSave.ShowDialog() == DialogResult.OK)
                {
                    // An existing file is deleted first. If deleting raises an IOException, for
                    // example because the file is open in another program, fileError makes the
                    // write step be skipped after the user sees the error.
                    if (File.Exists(SF_DialogSave.FileName))
                    {
                        try
                        {
                            File.Delete(SF_DialogSave.FileName);
                        }
                        catch (IOException ex)
                        {
                            fileError = true;
                            HelperMethods.addActionLog("frmQuariRel btnIOExport_Click error " + ex.Message);
                            CustomMessageBox.Show("It wasn't possible to write the data to the disk." + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        }
                    }
                    if (!fileError)
                    {
                        try
                        {
                            int columnCount = dataGridViewIO.Columns.Count;
                            string columnNames = "";
                            // Slot 0 holds the header and slot i holds grid row i - 1, so three
                            // grid rows fill a four-line file.
                            string[] outPutCsv = new string[dataGridViewIO.Rows.Count + 1];
                            for (int i = 0; i < columnCount; i++)
                            {
                                columnNames += dataGridViewIO.Columns[i].HeaderText.ToString() + ",";
                            }
                            outPutCsv[0] += columnNames;

                            for (int i = 1; (i - 1) < dataGridViewIO.Rows.Count; i++)
                            {
                                for (int j = 0; j < columnCount; j++)
                                {
                                    // Null cells are written as empty fields, so every line keeps
                                    // the same number of commas as the header.
                                    if (dataGridViewIO.Rows[i - 1].Cells[j].Value != null)
                                        outPutCsv[i] += CsvField(dataGridViewIO.Rows[i - 1].Cells[j].Value.ToString()) + ",";
                                    else
                                        outPutCsv[i] += "" + ",";
                                }
                            }
                            // Encoding.UTF8 makes File.WriteAllLines start the file with a UTF-8
                            // byte-order mark.
                            File.WriteAllLines(SF_DialogSave.FileName, outPutCsv, Encoding.UTF8);
                            CustomMessageBox.Show("Data Exported Successfully !!!", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                        }
                        catch (Exception ex)
                        {
                            HelperMethods.addActionLog("frmQuariRel btnIOExport_Click error " + ex.Message);
                            CustomMessageBox.Show("Error :" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        }
                    }
                }
            }
            else
                CustomMessageBox.Show("No Record To Export !!!", "Info", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            return;
        }

        /// <summary>
        /// Shows item details for the first selected row, using that row's first cell as the item
        /// number.
        /// </summary>
        private void btnIOViewKeysScanned_Click(object sender, EventArgs e)
        {
            if (dataGridViewIO.SelectedRows.Count > 0)
            {
                bool found = false;
                using (SQLCtrl SQL = new SQLCtrl(DBConnections.DB_IP, DBConnections.DB_USER, DBConnections.DB_PASS, DBConnections.DB_NAME, false, 9999))
                {
                    #region GCID Check
                    // The item number is passed as a parameter. The query only confirms that some
                    // GCID record joined to a SKU has this item_no, and found becomes true as soon
                    // as one row is read.
                    SQL.AddParam(dataGridViewIO.SelectedRows[0].Cells[0].Value.ToString(), "@productNumber", SqlDbType.NVarChar);
                    SQL.ReaderQuery(@"SELECT * FROM GCID_Data
                                        INNER JOIN Skus ON GCID_Data.gcid_sku = Skus.Sku  where item_no = @ProductNumber; ");
                    while (SQL.sqlReader.Read())
                    {
                        found = true;
                    }
                    SQL.Close();
                    #endregion
                }
                // frmComicDetail gets its data through LoadItemDetails before ShowDialog, and the
                // using block disposes it once the modal dialog closes.
                if (found)
                {
                    using (frmComicDetail frm = new frmComicDetail())
                    {
                        frm.LoadItemDetails(dataGridViewIO.SelectedRows[0].Cells[0].Value.ToString(), "");
                        frm.ShowDialog();
                    }
                }
                else
                {
                    CustomMessageBox.Show("No matched data exists in the database.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
            }
            else
                CustomMessageBox.Show("Please select a row first to see the details", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
        }

      

        #endregion

        #region User Defined Series Group
        /// <summary>
        /// Refills the group list from db_getUserDefinedSeriesGroups. It clears the list first, so
        /// calling it again after groups change leaves no duplicates.
        /// </summary>
        private void LoadExistingUsrDfnSerGrp()
        {
            ltvUserDefinedSeriesGroup.Items.Clear();
            ltvUserDefinedSeriesGroup.GridLines = false;
            // Grid lines, column sorting and painting are paused while items are added. The rows
            // therefore keep the procedure's order, and the list redraws once at EndUpdate.
            ltvUserDefinedSeriesGroup.BeginUpdate();
            ltvUserDefinedSeriesGroup.ColumnSorterOff();
            using (SQLCtrl SQL = new SQLCtrl(DBConnections.DB_IP, DBConnections.DB_USER, DBConnections.DB_PASS, DBConnections.DB_NAME, false, 1))
            {
                SQL.RunProc("db_getUserDefinedSeriesGroups");
                while (SQL.sqlReader.Read())
                {
                    var mrItm = new ListViewItem();
                    // Column 0 holds the group Code, which the selection handler later passes as
                    // @GroupCode. Column 1 holds the description.
                    mrItm.Text = SQL.sqlReader["Code"].ToString();
                    mrItm.SubItems.Add(Utils.HtmlToText(SQL.sqlReader["Description"].ToString()));
                    ltvUserDefinedSeriesGroup.Items.Add(mrItm);
                }
                SQL.Close();
            }
            ltvUserDefinedSeriesGroup.GridLines = true;
            ltvUserDefinedSeriesGroup.ColumnSorterOn();
            ltvUserDefinedSeriesGroup.EndUpdate();
            // Shows the number of loaded groups, for example "12 Records".
            lblUsrDefSerGrpCount.Text = ltvUserDefinedSeriesGroup.Items.Count.ToString() + " Records";
        }
        private void ltvUserDefinedSeriesGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The first branch runs only while a group is selected. The name box gets the group's
            // description column, while the lookup below uses the Code held in the item text.
            if (ltvUserDefinedSeriesGroup.SelectedItem != null)
            {
                txtUsrDefSerGrpName.Text = ltvUserDefinedSeriesGroup.SelectedItems[0].SubItems[1].Text;
                ListViewItem lstItem;
                ltvUsrDefSeriesInGroup.Items.Clear();
                ltvUsrDefSeriesInGroup.GridLines = false;
                ltvUsrDefSeriesInGroup.BeginUpdate();
                using (SQLCtrl SQL = new SQLCtrl(DBConnections.DB_IP, DBConnections.DB_USER, DBConnections.DB_PASS, DBConnections.DB_NAME, false, 1))
                {
                    // Series are fetched by group code, not by description, so two groups with the
                    // same description still load separately.
                    SQL.AddParam(ltvUserDefinedSeriesGroup.SelectedItem.Text, "@GroupCode", SqlDbType.NVarChar);
                    SQL.RunProc("db_getUserDefinedSeriesAlreadyInGroup");
                    while (SQL.sqlReader.Read())
                    {
                        lstItem = new ListViewItem();
                        // In this list the description goes in column 0 and the series code in
                        // column 1, the reverse of the group list's layout.
                        lstItem.Text = SQL.sqlReader["Description"].ToString();
                        lstItem.SubItems.Add(Utils.HtmlToText(SQL.sqlReader["SeriesCode"].ToString()));
                        ltvUsrDefSeriesInGroup.Items.Add(lstItem);
                    }
                    SQL.Close();
                }
                ltvUsrDefSeriesInGroup.GridLines = true;
                ltvUsrDefSeriesInGroup.EndUpdate();
                lblUserDefSeriesInGroup.Visible = true;
                ltvUsrDefSeriesInGroup.Visible = true;
                // The button caption tells the user which mode is active: with a group selected it
                // reads Update Group.
                btnUsrDefSerGrpAddGroup.Text = "Update Group";
            }
            else
            {
                txtUsrDefSerGrpName.Text = "";
                lblUserDefSeriesInGroup.Visible = false;
                ltvUsrDefSeriesInGroup.Visible = false;
                // With no group selected the editing state resets: selectedCode goes back to 0,
                // the series list is hidden and the button returns to adding a new group.
                selectedCode = 0;
                btnUsrDefSerGrpAddGroup.Text = "Add New Group";
            }
            
        }

        #endregion

        #endregion
    }
}
