/*
 * Runs the reconcile-invoice screen: filling the distributor lists, importing an invoice file into
 * an editable grid, keeping row totals current as cells are edited, and opening item details for a
 * selected row. The import reads each line using the layout of the chosen distributor. It looks
 * each item up for the current store with a stored procedure and collects the results in the
 * shared _ReconCileGridEntity list. It then builds a DataTable whose column names come from
 * _reconcileColumns. Grid rows and list entries share the same index, which the cell-edit handler
 * relies on when it writes edited quantity and cost back. Both the import and the view button cast
 * the combo's selected item to a string pair, so a bind method must have filled that combo first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using CustomControls;
using System.Linq;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using QuariRel.Shared.RestHelperEntity;

namespace QuariRel
{
    public partial class frmQuariRel : Form
    {
        /// <summary>
        /// View buttion onclick event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReconcileInvoiceView_Click(object sender, EventArgs e)
        {
            // Details need a selected row; its first cell holds the item number that the import
            // wrote into column 0.
            if (this.dgvReconcileInvoice.SelectedRows.Count > 0)
            {
                // The match result is carried out of the using block, so the connection is closed
                // before the modal detail form opens.
                bool goToDetails = false;
                using (SQLCtrl db = new SQLCtrl(DBConnections.DB_IP, DBConnections.DB_USER, DBConnections.DB_PASS, DBConnections.DB_NAME))
                {
                    SqlParameter item = db.AddParam(this.dgvReconcileInvoice.SelectedRows[0].Cells[0].Value.ToString(), "@productNumber", SqlDbType.NVarChar);
                    // The distributor's display value decides which GCID_Data column is compared
                    // with the item number: item_no for two of the supported distributors and
                    // item_code for the other.
                    if (((KeyValuePair<string, string>)this.cmbRecInvDistributores.SelectedItem).Value == "Diamond Comics")
                    {
                        db.ReaderQuery($@"SELECT * FROM GCID_Data
                                        INNER JOIN Skus ON GCID_Data.gcid_sku = Skus.Sku  where item_no = @ProductNumber; ");
                    }
                    else if (((KeyValuePair<string, string>)this.cmbRecInvDistributores.SelectedItem).Value == "Lunar Distribution")
                    {
                        db.ReaderQuery($@"SELECT * FROM GCID_Data
                                        INNER JOIN Skus ON GCID_Data.gcid_sku = Skus.Sku  where item_code = @ProductNumber; ");
                    }
                    else if (((KeyValuePair<string, string>)this.cmbRecInvDistributores.SelectedItem).Value == "Penguin Random House")
                    {
                        db.ReaderQuery($@"SELECT * FROM GCID_Data
                                        INNER JOIN Skus ON GCID_Data.gcid_sku = Skus.Sku  where item_no = @ProductNumber; ");
                    }

                    // Only existence is checked; a single row from the join is enough to open the
                    // details.
                    if (db.sqlReader.Read())
                    {
                        goToDetails = true;
                    }
                    db.Close();
                }

                if (goToDetails)
                {
                    // The detail form gets the item number and distributor name and loads its own
                    // data; the using block disposes it once the modal dialog closes.
                    using (frmComicDetail frmcomicdetail = new frmComicDetail())
                    {
                        frmcomicdetail.LoadItemDetails(this.dgvReconcileInvoice.SelectedRows[0].Cells[0].Value.ToString(), ((KeyValuePair<string, string>)this.cmbRecInvDistributores.SelectedItem).Value);
                        frmcomicdetail.ShowDialog(null);
                    }
                }
                else
                {
                    CustomMessageBox.Show("No matched data exists in the database.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                }
            }
            else
            {
                CustomMessageBox.Show("Please select a row first to see the details", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Open the csv file button.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void reconcileInvoiceOpenFile_Button(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();

            openFileDialog.Multiselect = false;
            // Browsing starts at the root of the drive the application runs from, for example C:\
            // for an executable under C:\Program Files.
            openFileDialog.InitialDirectory = Path.GetPathRoot(System.Windows.Forms.Application.ExecutablePath).ToString();
            openFileDialog.Title = "Select the Reconcile Invoice File(Item#,Desc,Qty)";
            openFileDialog.ShowReadOnly = false;
            openFileDialog.Filter = "CSV Files|*.csv;*.txt|All Files|*.*";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                string _fileName = openFileDialog.FileName;
                dgvReconcileInvoice.AllowUserToDeleteRows = true;
                // The grid is unbound before Rows.Clear, because clearing the rows of a data-bound
                // DataGridView throws.
                dgvReconcileInvoice.DataSource = null;
                dgvReconcileInvoice.Rows.Clear();
                // The whole file is read as text lines, and every branch below splits those lines
                // on commas.
                string[] csvData = File.ReadAllLines(_fileName);
                string[] row;
                string _description = string.Empty;
                // These lookup results are filled inside the per-line loops and read when each
                // entity is built.
                int _oldReorder = 0;
                int _oldRestockLevelMinQty = 0;
                int _oldRestockLevelMaxQty = 0;
                // A new list replaces the previous import; the cell-edit handler later indexes
                // into it by grid row.
                _ReconCileGridEntity = new List<ReconCileGridEntity>();
                #region Diamond Distribution File Import.
                // The branch depends on both the distributor name and the file extension after the
                // last dot, lowercased, so "INV.CSV" counts as "csv".
                if (((KeyValuePair<string, string>)this.cmbRecInvDistributores.SelectedItem).Value == "Diamond Comics" && _fileName.Substring(_fileName.LastIndexOf('.') + 1).ToLower() == "txt")
                {
                    CustomMessageBox.Show("Please select a correct file or distributor.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                }
                else if (((KeyValuePair<string, string>)this.cmbRecInvDistributores.SelectedItem).Value == "Diamond Comics" && _fileName.Substring(_fileName.LastIndexOf('.') + 1).ToLower() == "csv")
                {
                    // Parsing starts at index 4, so the first four lines of the file are never
                    // read as items.
                    for (int i = 4; i < csvData.GetLength(0); i++)
                    {
                        row = csvData[i].Split(',');
                        // A line with seven or fewer fields stops the import with a message;
                        // entities collected before it are still bound and shown.
                        if (row.Length > 7)
                        {
                            // Only lines whose first field is numeric after stripping punctuation
                            // are treated as items; "12" passes, while a heading such as "Qty" is
                            // skipped without a message.
                            if (IsNumeric(RemoveSpecial(row[0])))
                            {
                                // Each item is looked up by item number and the current store; if
                                // the procedure returns several rows, the values from the last row
                                // are kept.
                                using (SQLCtrl db = new SQLCtrl(false, false))
                                {
                                    db.Parameters.Clear();
                                    db.AddParam(RemoveSpecial(row[1]), "@ItemNumber", SqlDbType.NVarChar);
                                    db.AddParam(Stores.StoreID, "@StoreID", SqlDbType.Int);
                                    db.RunProc("db_GetItemDetailsByItemNumber");
                                    _description = string.Empty;
                                    _oldReorder = 0;
                                    _oldRestockLevelMinQty = 0;
                                    _oldRestockLevelMaxQty = 0;
                                    SkuOriginal = string.Empty;
                                    while (db.sqlReader.Read())
                                    {
                                        _description = db.sqlReader["Description"].ToString();
                                        _oldReorder = Convert.ToInt32(db.sqlReader["ReorderPointOldQty"]);
                                        _oldRestockLevelMinQty = Convert.ToInt32(db.sqlReader["RestockLevelOldMinQty"]);
                                        _oldRestockLevelMaxQty = Convert.ToInt32(db.sqlReader["RestockLevelOldMaxQty"]);
                                        // SkuOriginal is a form field rather than a local, and the
                                        // entity built next reads it.
                                        SkuOriginal = db.sqlReader["Sku"].ToString();
                                    }
                                    db.Close();
                                }
                                
                                // Field mapping for this layout: 0 quantity, 1 item number, 2
                                // description (used only when the store record has none), 3 price,
                                // 4 cost, 6 new reorder point, 7 new restock level.
                                var _multiGridEntity = new ReconCileGridEntity
                                {
                                    Sku = SkuOriginal,
                                    ItemNumber = RemoveSpecial(row[1]),
                                    Description = !string.IsNullOrWhiteSpace(_description) ? _description : row[2],
                                    Qty = string.IsNullOrWhiteSpace(row[0]) ? 0 : Convert.ToInt32(RemoveSpecial(row[0])),
                                    Cost = row[4],
                                    Price = row[3],
                                    ReorderPointOldQty = _oldReorder,
                                    ReorderPointNewQty = string.IsNullOrWhiteSpace(row[6]) ? 0 : Convert.ToInt32(RemoveSpecial(row[6])),
                                    RestockLevelOldMinQty = _oldRestockLevelMinQty,
                                    RestockLevelNewMinQty = string.IsNullOrWhiteSpace(row[7]) ? 0 : Convert.ToInt32(RemoveSpecial(row[7])),
                                    RestockLevelOldMaxQty = _oldRestockLevelMaxQty,
                                    RestockLevelNewMaxQty = string.IsNullOrWhiteSpace(row[7]) ? 0 : Convert.ToInt32(RemoveSpecial(row[7])),
                                };
                                _ReconCileGridEntity.Add(_multiGridEntity);
                            }                           
                        }
                        else
                        {
                            CustomMessageBox.Show("Please select a correct file or distributor.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                            break;
                        }
                    }
                    
                }
                #endregion
                #region Lunar Distribution File Import.
                else if (((KeyValuePair<string, string>)this.cmbRecInvDistributores.SelectedItem).Value == "Lunar Distribution" && _fileName.Substring(_fileName.LastIndexOf('.') + 1).ToLower() == "csv")
                {
                    // This layout has no fixed header length, so every line is examined and header
                    // or footer lines are filtered out by their text.
                    for (int i = 0; i < csvData.GetLength(0); i++)
                    {
                        // A line is a candidate when it has at least seven fields and contains
                        // none of "PO Number", "Total" or "Cost"; a candidate with exactly seven
                        // fields then fails the check below and ends the import with a message.
                        if (csvData[i].Split(',').Length >= 7 && !csvData[i].Contains("PO Number") && !csvData[i].Contains("Total") && !csvData[i].Contains("Cost"))
                        {
                            row = csvData[i].Split(',');
                            if (row.Length > 7)
                            {
                                using (SQLCtrl db = new SQLCtrl(false, false))
                                {
                                    db.Parameters.Clear();
                                    _description = string.Empty;
                                    _oldReorder = 0;
                                    _oldRestockLevelMinQty = 0;
                                    _oldRestockLevelMaxQty = 0;
                                    SkuOriginal = string.Empty;
                                    db.AddParam(RemoveSpecial(row[0]), "@ItemNumber", SqlDbType.NVarChar);
                                    db.AddParam(Stores.StoreID, "@StoreID", SqlDbType.Int);
                                    db.RunProc("db_GetItemDetailsByItemNumber");
                                    while (db.sqlReader.Read())
                                    {
                                        _description = db.sqlReader["Description"].ToString();
                                        _oldReorder = Convert.ToInt32(db.sqlReader["ReorderPointOldQty"].ToString());
                                        _oldRestockLevelMinQty = Convert.ToInt32(db.sqlReader["RestockLevelOldMinQty"].ToString());
                                        _oldRestockLevelMaxQty = Convert.ToInt32(db.sqlReader["RestockLevelOldMaxQty"].ToString());
                                        SkuOriginal = db.sqlReader["Sku"].ToString();
                                    }
                                    db.Close();
                                }
                                
                                // Field mapping for this layout: 0 item number, 1 description, 2
                                // quantity, 3 price, 5 cost; the new reorder and restock values
                                // are not set here.
                                var _multiGridEntity = new ReconCileGridEntity
                                {
                                    Sku = SkuOriginal,
                                    ItemNumber = row[0],
                                    Description = row[1],
                                    Qty = string.IsNullOrWhiteSpace(row[2]) ? 0 : Convert.ToInt32(RemoveSpecial(row[2])),
                                    Cost = row[5],
                                    Price = row[3],
                                    ReorderPointOldQty = _oldReorder,
                                    RestockLevelOldMinQty = _oldRestockLevelMinQty,
                                    RestockLevelOldMaxQty = _oldRestockLevelMaxQty,
                                };
                                _ReconCileGridEntity.Add(_multiGridEntity);
                            }
                            else
                            {
                                CustomMessageBox.Show("Please select a correct file or distributor.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                                break;
                            }
                        }
                    }
                }
                #endregion
                #region Penguin Random House File Import.
                else if (((KeyValuePair<string, string>)this.cmbRecInvDistributores.SelectedItem).Value == "Penguin Random House" && _fileName.Substring(_fileName.LastIndexOf('.') + 1).ToLower() == "csv")
                {
                    for (int i = 0; i < csvData.GetLength(0); i++)
                    {
                        // This uses the same candidate filter as the previous layout, so a
                        // seven-field line again ends the import at the inner check.
                        if (csvData[i].Split(',').Length >= 7 && !csvData[i].Contains("PO Number") && !csvData[i].Contains("Total") && !csvData[i].Contains("Cost"))
                        {
                            row = csvData[i].Split(',');
                            if (row.Length > 10)
                            {
                                using (SQLCtrl db = new SQLCtrl(false, false))
                                {
                                    db.Parameters.Clear();
                                    _description = string.Empty;
                                    _oldReorder = 0;
                                    _oldRestockLevelMinQty = 0;
                                    _oldRestockLevelMaxQty = 0;
                                    SkuOriginal = string.Empty;
                                    db.AddParam(RemoveSpecial(row[10]), "@ItemNumber", SqlDbType.NVarChar);
                                    db.AddParam(Stores.StoreID, "@StoreID", SqlDbType.Int);
                                    db.RunProc("db_GetItemDetailsByItemNumber");
                                    while (db.sqlReader.Read())
                                    {
                                        _description = db.sqlReader["Description"].ToString();
                                        _oldReorder = Convert.ToInt32(db.sqlReader["ReorderPointOldQty"].ToString());
                                        _oldRestockLevelMinQty = Convert.ToInt32(db.sqlReader["RestockLevelOldMinQty"].ToString());
                                        _oldRestockLevelMaxQty = Convert.ToInt32(db.sqlReader["RestockLevelOldMaxQty"].ToString());
                                        SkuOriginal = db.sqlReader["Sku"].ToString();
                                    }
                                    db.Close();
                                }
                                
                                // Field mapping for this layout: field 10 fills both the item
                                // number and the PO number, 3 the description, 9 the quantity and
                                // 5 the price.
                                var _multiGridEntity = new ReconCileGridEntity
                                {
                                    Sku = SkuOriginal,
                                    ItemNumber = row[10],
                                    Description = row[3],
                                    Qty = string.IsNullOrWhiteSpace(row[9]) ? 0 : Convert.ToInt32(RemoveSpecial(row[9])),
                                    Cost = Math.Round(Convert.ToDecimal(RemoveSpecial(row[5])) * Convert.ToDecimal(0), 2).ToString(),
                                    TotalCost = Math.Round((string.IsNullOrWhiteSpace(row[9]) ? 0 : Convert.ToInt32(RemoveSpecial(row[9]))) * Convert.ToDecimal(RemoveSpecial(row[5])) * Convert.ToDecimal(0), 2).ToString(),
                                    Price = row[5],
                                    PONumber = row[10],
                                    ReorderPointOldQty = _oldReorder,
                                    RestockLevelOldMinQty = _oldRestockLevelMinQty,
                                    RestockLevelOldMaxQty = _oldRestockLevelMaxQty,
                                };
                                _ReconCileGridEntity.Add(_multiGridEntity);
                            }
                            else
                            {
                                CustomMessageBox.Show("Please select a correct file or distributor.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                                break;
                            }
                        }
                    }
                }
                #endregion
                else
                {
                    CustomMessageBox.Show("Please select a correct file or distributor.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                }

                // The grid's columns come from the comma-separated _reconcileColumns, and their
                // count sets how many cells each row gets.
                int column = _reconcileColumns.Split(',').Length;
                dgvReconcileInvoice.AllowUserToAddRows = true;
                DataTable dataTable = new DataTable();
                for (int i = 0; i < column; i++)
                {
                    if (i == column - 1)
                    {
                        dataTable.Columns.Add(_reconcileColumns.Split(',')[i].ToLower(), typeof(bool));
                    }
                    else
                        dataTable.Columns.Add(_reconcileColumns.Split(',')[i].ToLower(), typeof(string));
                }
                // One DataRow is made per entity in list order, so grid row i shows
                // _ReconCileGridEntity[i].
                for (int i = 0; i < _ReconCileGridEntity.Count; i++)
                {
                    DataRow dataRow = dataTable.NewRow();
                    for (int z = 0; z < column; z++)
                    {
                        // The cell index chooses the property, so the order in _reconcileColumns
                        // must be: item number, description, qty, cost, price, total, PO number,
                        // old reorder, new reorder, old restock min, old restock max, new restock
                        // min, new restock max, sku, accept. The total is qty times cost rounded
                        // to two places: qty 3 and cost "$2.499" become "2.499", then 2.50, then
                        // 7.50.
                        if (z == 0)
                            dataRow[z] = RemoveSpecial(_ReconCileGridEntity[i].ItemNumber);
                        else if (z == 1)
                            dataRow[z] = _ReconCileGridEntity[i].Description;
                        else if (z == 2)
                            dataRow[z] = RemoveSpecial(_ReconCileGridEntity[i].Qty.ToString());
                        else if (z == 3)
                            dataRow[z] = Math.Round(Convert.ToDecimal(RemoveSpecial(_ReconCileGridEntity[i].Cost)), 2).ToString();
                        else if (z == 4)
                            dataRow[z] = Math.Round(Convert.ToDecimal(RemoveSpecial(_ReconCileGridEntity[i].Price)), 2).ToString();
                        else if (z == 5)
                            dataRow[z] = Math.Round(Convert.ToInt32(RemoveSpecial(_ReconCileGridEntity[i].Qty.ToString())) * Math.Round(Convert.ToDecimal(RemoveSpecial(_ReconCileGridEntity[i].Cost)), 2), 2).ToString();
                        else if (z == 6)
                            dataRow[z] = _ReconCileGridEntity[i].PONumber;
                        else if (z == 7)
                            dataRow[z] = RemoveSpecial(_ReconCileGridEntity[i].ReorderPointOldQty.ToString());
                        else if (z == 8)
                            dataRow[z] = RemoveSpecial(_ReconCileGridEntity[i].ReorderPointNewQty.ToString());
                        else if (z == 9)
                            dataRow[z] = RemoveSpecial(_ReconCileGridEntity[i].RestockLevelOldMinQty.ToString());
                        else if (z == 10)
                            dataRow[z] = RemoveSpecial(_ReconCileGridEntity[i].RestockLevelOldMaxQty.ToString());
                        else if (z == 11)
                            dataRow[z] = RemoveSpecial(_ReconCileGridEntity[i].RestockLevelNewMinQty.ToString());
                        else if (z == 12)
                            dataRow[z] = RemoveSpecial(_ReconCileGridEntity[i].RestockLevelNewMaxQty.ToString());
                        else if (z == 13)
                            dataRow[z] = RemoveSpecial(_ReconCileGridEntity[i].Sku.ToString());
                        else if (z == 14)
                            dataRow[z] = _ReconCileGridEntity[i].Accept;
                    }
                    dataTable.Rows.Add(dataRow);
                }
                // Binding replaces any earlier data source; the Sku value stays in the table, but
                // its column is hidden from the user.
                dgvReconcileInvoice.DataSource = dataTable;
                dgvReconcileInvoice.Columns["sku"].Visible = false;

                // Adding rows is switched off once the grid is bound, so no blank new row follows
                // the imported ones and grid indices keep matching list indices.
                dgvReconcileInvoice.AllowUserToAddRows = false;
                // This runs after binding, so the reset sees the newly generated columns.
                this.ResetReconcileInvoiceGridUI();
            }
        }

        /// <summary>
        /// Is number validator
        /// </summary>
        /// <param name="Expression"></param>
        /// <returns></returns>
        public static bool IsNumeric(object Expression)
        {
            // Variable to collect the Return value of the TryParse method.
            bool isNum;

            // Define variable to collect out parameter of the TryParse method. If the conversion fails, the out parameter is zero.
            double retNum;

            // The TryParse method converts a string in a specified style and culture-specific format to its double-precision floating point number equivalent.
            // The TryParse method does not generate an exception if the conversion fails. If the conversion passes, True is returned. If it does not, False is returned.
            isNum = Double.TryParse(Convert.ToString(Expression), System.Globalization.NumberStyles.Any, System.Globalization.NumberFormatInfo.InvariantInfo, out retNum);
            // NumberStyles.Any with invariant formatting accepts signs, surrounding spaces,
            // thousands separators, decimals and exponents, so "1,200" and " 3 " count as numeric;
            // a null Expression converts to an empty string and returns false.
            return isNum;
        }

        /// <summary>
        /// remove speacial code.
        /// </summary>
        /// <param name="evalstr"></param>
        /// <returns></returns>
        public string RemoveSpecial(string evalstr)
        {
            // The result is built one character at a time, keeping only the allowed characters;
            // evalstr must not be null, since its Length is read.
            StringBuilder str = new StringBuilder();

            for (int i = 0; i < evalstr.Length; i++)
            {
                char c = evalstr[i];

                // Each character's code is compared as a number; codes 33 to 47 are the ASCII
                // punctuation from ! to /.
                short ascvalue = Convert.ToInt16(c);

                int intValue = ascvalue;

                // Characters below 33 (including space), above 47 (digits and letters) and the
                // period (46) are kept, so "$1,234.50" becomes "1234.50"; a minus sign is also
                // dropped, so "-3" becomes "3".
                if (intValue < 33 || intValue > 47 || intValue == 46)
                {
                    str.Append(c);
                }
            }

            return str.ToString();
        }

        /// <summary>
        /// Fills the invoice distributor combo with only the three supported distributor entries
        /// from the dictionary returned by Utils.LoadVendorList and selects the first one; if none remain, the
        /// combo is left unbound.
        /// </summary>
        private void BindReconcileInvoice()
        {
            Dictionary<string, string> DictionaryFormats = new Dictionary<string, string>();
            cmbRecInvDistributores.DataSource = null;
            cmbRecInvDistributores.Items.Clear();

            DictionaryFormats = Utils.LoadVendorList();//fill list here
            string Items = string.Empty;
            // The keys to drop are gathered first and removed after the loop, because removing
            // from a Dictionary while enumerating it throws.
            foreach (KeyValuePair<string, string> _objRTOffice in DictionaryFormats)
            {
                if (Convert.ToString(_objRTOffice.Value) != "Diamond Comics" && Convert.ToString(_objRTOffice.Value) != "Lunar Distribution" && Convert.ToString(_objRTOffice.Value) != "Penguin Random House")
                {
                    // Unsupported keys are joined with commas and split again below; for example,
                    // keys "A" and "B" become "A,B".
                    Items = (string.IsNullOrWhiteSpace(Items)) ? _objRTOffice.Key : Items + "," + _objRTOffice.Key;
                }
            }
            if (Items.Length > 0)
            {
                string[] itemArray = Items.Split(',');
                for (int i = 0; i < itemArray.Length; i++)
                    DictionaryFormats.Remove(Convert.ToString(itemArray[i]));
            }
            // SelectedIndex is set only when entries remain, since setting index 0 on an empty
            // combo throws.
            if (DictionaryFormats.Count > 0)
            {
                cmbRecInvDistributores.DataSource = new BindingSource(DictionaryFormats, null);
                cmbRecInvDistributores.DisplayMember = "Value";
                cmbRecInvDistributores.ValueMember = "Key";
                cmbRecInvDistributores.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Reconcile invoice datagrid int value only cell action.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvReconcileInvoice_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Header-row events carry RowIndex -1 and are ignored.
            if (e.RowIndex > -1)
            {
                // Only edits to the column named qty or cost, compared in lowercase, recompute the
                // row.
                if ((dgvReconcileInvoice.Columns[e.ColumnIndex].Name.ToLower() == "qty" || dgvReconcileInvoice.Columns[e.ColumnIndex].Name.ToLower() == "cost") && !string.IsNullOrWhiteSpace(Convert.ToString(dgvReconcileInvoice.Rows[e.RowIndex].Cells[2].Value)) && !string.IsNullOrWhiteSpace(Convert.ToString(dgvReconcileInvoice.Rows[e.RowIndex].Cells[3].Value)))
                {
                    // Cell 5 becomes the quantity in cell 2 times the cost in cell 3, each rounded
                    // to two places; for example, qty "4" and cost "1.255" give 1.26 × 4 = 5.04.
                    dgvReconcileInvoice.Rows[e.RowIndex].Cells[5].Value = Math.Round(Convert.ToInt32(RemoveSpecial(dgvReconcileInvoice.Rows[e.RowIndex].Cells[2].Value.ToString())) * Math.Round(Convert.ToDecimal(RemoveSpecial(dgvReconcileInvoice.Rows[e.RowIndex].Cells[3].Value.ToString())), 2), 2);
                    // The edited values are copied into the list entry at the same index as the
                    // grid row, which holds because the grid was filled in list order with adding
                    // rows turned off.
                    _ReconCileGridEntity[e.RowIndex].Qty = Convert.ToInt32(RemoveSpecial(dgvReconcileInvoice.Rows[e.RowIndex].Cells[2].Value.ToString()));
                    _ReconCileGridEntity[e.RowIndex].Cost = Math.Round(Convert.ToDecimal(RemoveSpecial(dgvReconcileInvoice.Rows[e.RowIndex].Cells[3].Value.ToString())),2).ToString();
                    _ReconCileGridEntity[e.RowIndex].TotalCost = dgvReconcileInvoice.Rows[e.RowIndex].Cells[5].Value.ToString();
                }
                // A ticked or cleared Accept box (the last column) goes to the same list entry.
                else if (e.ColumnIndex == 14)
                    _ReconCileGridEntity[e.RowIndex].Accept = Convert.ToBoolean(dgvReconcileInvoice.Rows[e.RowIndex].Cells[14].Value);
            }
        }

        /// <summary>
        /// Applies the same filtering as BindReconcileInvoice to the entry-screen distributor
        /// combo: only the three supported distributors are kept, and the first is selected.
        /// </summary>
        private void BindReconcileEntryDistributor()
        {
            Dictionary<string, string> DictionaryFormats = new Dictionary<string, string>();
            cmbRecEntryDistributores.DataSource = null;
            cmbRecEntryDistributores.Items.Clear();

            DictionaryFormats = Utils.LoadVendorList();//fill list here
            string Items = string.Empty;
            foreach (KeyValuePair<string, string> _objRTOffice in DictionaryFormats)
            {
                if (Convert.ToString(_objRTOffice.Value) != "Diamond Comics" && Convert.ToString(_objRTOffice.Value) != "Lunar Distribution" && Convert.ToString(_objRTOffice.Value) != "Penguin Random House")
                {
                    Items = (string.IsNullOrWhiteSpace(Items)) ? _objRTOffice.Key : Items + "," + _objRTOffice.Key;
                }
            }
            if (Items.Length > 0)
            {
                string[] itemArray = Items.Split(',');
                for (int i = 0; i < itemArray.Length; i++)
                    DictionaryFormats.Remove(Convert.ToString(itemArray[i]));
            }
            // As above, the combo is bound and its first entry selected only when at least one
            // supported distributor remains.
            if (DictionaryFormats.Count > 0)
            {
                cmbRecEntryDistributores.DataSource = new BindingSource(DictionaryFormats, null);
                cmbRecEntryDistributores.DisplayMember = "Value";
                cmbRecEntryDistributores.ValueMember = "Key";
                cmbRecEntryDistributores.SelectedIndex = 0;
            }
        }

    }
}
