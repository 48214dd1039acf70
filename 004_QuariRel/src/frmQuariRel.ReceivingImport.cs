/*
 * Imports a distributor invoice file into the weekly receiving grid and its total boxes, and can
 * also fill the same grid with every transaction detail row. The import handler reads the whole
 * file into memory, then picks a parsing path from the selected distributor's value and the file
 * extension. One path matches each invoice line to purchase order lines in the database and adds
 * grid rows and running totals. Two other paths look each item up through a stored procedure and
 * append reconcile entities to a form-level list, without touching the grid. State kept in
 * form-level members (poName, SkuOriginal, _ReconCileGridEntity) carries over between lines and
 * between imports.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace QuariRel
{
    public partial class frmQuariRel : Form
    {
        /// <summary>
        /// Lets the user pick an invoice file and parses it according to the selected distributor.
        /// Every path starts by clearing the grid and ends by writing the seven total boxes. Only
        /// the first distributor's csv path adds grid rows or totals. The other two csv paths fill
        /// _ReconCileGridEntity instead, so after them the grid is empty and every total shows 0.
        /// </summary>
        private void btnRecEntryImportFileBrowse_Click(object sender, EventArgs e)
        {
            // Totals start at zero on every import and are never carried over from an earlier
            // file.
            int totQty = 0;
            int totSubRem = 0;
            int totSpecRem = 0;
            int totRecdQty = 0;
            int totShort = 0;
            int totDamaged = 0;
            int totOverShip = 0;

            // Single-file dialog that opens at the root of the drive holding the executable, for
            // example C:\ when the program runs from C:\Apps.
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Multiselect = false;
            dlg.InitialDirectory = System.IO.Path.GetPathRoot(Application.ExecutablePath);
            dlg.Title = "Select the Reconcile Invoice File(Item#,Desc,Qty)";
            dlg.ShowReadOnly = false;
            dlg.Filter = "CSV Files|*.csv;*.txt|All Files|*.*";
            // Cancelling returns before the grid is cleared, so the rows from the previous import
            // stay on screen.
            if (dlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            string Path = dlg.FileName;
            if (cmbRecEntryDistributores.SelectedItem == null)
            {
                CustomControls.CustomMessageBox.Show("Please select a correct file or distributor.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Hand,
                    MessageBoxDefaultButton.Button1);
                return;
            }

            // DataSource must be set to null before Rows.Clear, because Windows Forms refuses to
            // clear the Rows collection of a data-bound grid.
            dgvRecEntryWeeklyInv.AllowUserToDeleteRows = true;
            dgvRecEntryWeeklyInv.DataSource = null;
            dgvRecEntryWeeklyInv.Rows.Clear();

            // Each element is one raw line of the file. Fields are later found by a plain split on
            // commas, so a comma inside a quoted field shifts every later index by one.
            string[] ReceviedEntryWeeklyInvSplitterNull = System.IO.File.ReadAllLines(Path);

            string[] ReceviedEntryWeeklyInvSplitter;

            string desc = string.Empty;
            // Declared outside the loops, so they hold the values from the last item lookup until
            // another lookup replaces them.
            int ReorderPointOldQty = 0;
            int RestockLevelOldMinQty = 0;
            int RestockLevelOldMaxQty = 0;

            List<QuariRel.Shared.RestHelperEntity.ReceivingEntry> itmList
                    = new List<QuariRel.Shared.RestHelperEntity.ReceivingEntry>();

            // SelectedItem is unboxed to KeyValuePair<string,string>, so the combo must hold such
            // pairs and must have a selection; unboxing a null selection throws. The pair's Value
            // is compared with fixed distributor name strings.
            if (((KeyValuePair<string, string>)cmbRecEntryDistributores.SelectedItem).Value == "Diamond Comics")
            {
                // The extension is the text after the last dot, lower-cased; for example
                // "D:\inv\Week12.CSV" gives "csv". A path with no dot gives the whole path,
                // because LastIndexOf returns -1 and the substring then starts at 0.
                if (Path.Substring(Path.LastIndexOf('.') + 1).ToLower() == "txt")
                {
                    // The txt layout reads only the tenth line (index 9), so the file must have at
                    // least ten lines or an IndexOutOfRangeException escapes the handler.
                    ReceviedEntryWeeklyInvSplitter = ReceviedEntryWeeklyInvSplitterNull[9].Split(new char[] { ',' });
                }
                else if (Path.Substring(Path.LastIndexOf('.') + 1).ToLower() == "csv")
                {
                    // Starts at index 5, which skips the first five lines. Every later line is
                    // treated as data: field 0 is the received quantity, field 1 the product
                    // number and field 9 the purchase order name.
                    for (int i = 5; i < ReceviedEntryWeeklyInvSplitterNull.GetLength(0); i++)
                    {
                        ReceviedEntryWeeklyInvSplitter = ReceviedEntryWeeklyInvSplitterNull[i].Split(new char[] { ',' });
                        // A line needs at least ten fields. The first shorter line stops the
                        // import with a message, and the first line of the file is assumed to be
                        // the header.
                        if (ReceviedEntryWeeklyInvSplitter.Length > 9)
                        {
                            // Kept in a form-level member, so it still holds the last processed PO
                            // name after this handler returns.
                            poName = RemoveSpecial(ReceviedEntryWeeklyInvSplitter[9]);

                            // Both the order name and the product number go in as parameters, and
                            // the query needs both to match.
                            CustomControls.SQLCtrl ctrl = new CustomControls.SQLCtrl(false, false, 1.00M);
                            ctrl.AddParam(poName, "@name", SqlDbType.NVarChar);
                            ctrl.AddParam(RemoveSpecial(ReceviedEntryWeeklyInvSplitter[1]), "@ProductNumber", SqlDbType.NVarChar);
                            // Returns one row per purchase order line whose order name and SKU
                            // product number match. The two subqueries use Count(Qty), so they
                            // count detail rows with a non-null Qty for the SKU under transaction
                            // types 210 and 203; they do not sum quantities. For example, three
                            // such rows of Qty 2 give 3, not 6. Many attribute columns are
                            // selected, but only Description, QtyOrdered, SubRem, SpecRem, Cost,
                            // CurrentWebPrice, Price1 and Sku are read below.
                            ctrl.ReaderQuery(@"SELECT  sk.*
		                        ,DBO.GetAttribute('skus', sk.Sku, 'Publisher') AS publisher
		                        ,DBO.GetAttribute('skus', sk.Sku, 'Authors') AS author
		                        ,DBO.GetAttribute('skus', sk.Sku, 'Category') AS category
		                        ,DBO.GetAttribute('skus', sk.Sku, 'Brand') AS brand
		                        ,DBO.GetAttribute('skus', sk.Sku, 'Genre') AS genre
		                        ,DBO.GetAttribute('skus', sk.Sku, 'Manufacturer') AS manufacturer
		                        ,DBO.GetAttribute('skus', sk.Sku, 'Writer') AS writer
		                        ,DBO.GetAttribute('skus', sk.Sku, 'Artist') AS artist
		                        ,DBO.GetAttribute('skus', sk.Sku, 'Colorist') AS colorist
		                        ,DBO.GetAttribute('skus', sk.Sku, 'Distributor') AS distributor
		                        ,DBO.GetAttribute('skus', sk.Sku, 'Adult Rating') AS adultrating
		                        ,DBO.GetAttribute('skus', sk.Sku, 'Cover Artist') AS coverartist
		                        ,DBO.GetAttribute('skus', sk.Sku, 'Discount Code') AS discountcode
                                ,DBO.GetAttribute('skus', sk.Sku, 'DoNotDiscount') AS DoNotDiscount
                                ,DBO.GetAttribute('skus', sk.Sku, 'Binding') AS Binding
                                ,DBO.GetAttribute('skus', sk.Sku, 'Edition') AS Edition
                                ,DBO.GetAttribute('skus', sk.Sku, 'Format') AS Format
		                        ,DBO.GetAttribute('skus', sk.Sku, 'FOC Date') AS focdate
		                        ,DBO.GetAttribute('skus', sk.Sku, 'Mature Rating') AS maturerating
		                        ,DBO.GetAttribute('skus', sk.Sku, 'Publishing Group') AS publishinggroup
		                        ,DBO.GetAttribute('skus', sk.Sku, 'Release Date') AS releasedate
		                        ,DBO.GetAttribute('skus', sk.Sku, 'Ship Date') AS shipdate
		                        ,DBO.GetAttribute('skus', sk.Sku, 'Volume Code') AS volumecode
		                        ,DBO.GetAttribute('skus', sk.Sku, 'Series Code') AS series_code
		                        ,DBO.GetAttribute('skus', sk.Sku, 'Variant Type (Comic)') AS variant_type
		                        ,DBO.GetAttribute('skus', sk.Sku, 'Sku_Image') AS sku_image
		                        ,DBO.GetAttribute('skus', sk.Sku, 'Image (High)') AS image_high
		                        ,DBO.GetAttribute('skus', sk.Sku, 'QL Category') AS QLCategory
		                        ,DBO.GetAttribute('skus', sk.Sku, 'Product Type') AS producttype
		                        ,DBO.GetAttribute('skus', sk.Sku, 'Mechanics') AS Mechanics
		                        ,DBO.GetAttribute('skus', sk.Sku, 'Ages') AS ages
		                        ,DBO.GetAttribute('skus', sk.Sku, 'Playtime') AS playtime
		                        ,DBO.GetAttribute('skus', sk.Sku, 'Players') AS players
		                        ,DBO.GetAttribute('skus', sk.Sku, 'Designer') AS designer
		                        ,DBO.GetAttribute('skus', sk.Sku, 'Itemno') AS Itemno
		                        ,DBO.GetAttribute('skus', sk.Sku, 'Itemcode') AS ItemCode
                                , brd.BrandName
                                , ISNULL(brd.BrandID, 0) AS publisherId
                                , 0 AS genreId
                                , 0 AS SubSecId
                                , '' AS SubSecName
                                , 0 AS FamId
                                , '' AS FamName
                                , Seasons.[Season] AS SecName
                                , (SELECT Count(Qty) FROM TransactionDetails td INNER JOIN Transactions t ON td.refRowGuid = t.rowguid
                                    WHERE td.Sku = sk.Sku AND t.TransactionTypeID = 210) AS SubRem
                                ,(SELECT Count(Qty) FROM TransactionDetails td INNER JOIN Transactions t ON td.refRowGuid = t.rowguid
                                    WHERE td.Sku = sk.Sku AND t.TransactionTypeID = 203) AS SpecRem
                                ,iod.QtyOrdered
                                FROM inventoryorders AS i with(nolock)
                                INNER JOIN inventoryorderdetails AS iod with(nolock) ON iod.InventoryOrderID = i.InventoryOrderID AND iod.InventoryOrderStoreID = i.StoreID
                                INNER JOIN Skus AS sk with(nolock) on iod.Sku = sk.Sku
                                LEFT JOIN classes cl WITH(NOLOCK) ON sk.classID = cl.ClassID
                                LEFT JOIN Vendors v WITH(NOLOCK) ON sk.VendorID = v.VendorID
                                LEFT JOIN Seasons WITH(NOLOCK) ON sk.SeasonID = Seasons.SeasonID
                                LEFT JOIN brands brd WITH(NOLOCK) ON brd.BrandID = sk.BrandID
                                where inventoryordername = @name AND sk.ProductNumber = @ProductNumber; ");
                            // With no matching order line, the invoice line adds nothing and shows
                            // no message. With two matching lines, two rows are added, and each
                            // one repeats the same received quantity from field 0. For example, a
                            // received quantity of 4 then adds 8 to totRecdQty.
                            while (ctrl.sqlReader.Read())
                            {
                                // The ordered quantity comes from the database and the received
                                // quantity from field 0 of the file. Short, Damaged and Overship
                                // always start at 0. An empty field becomes 0, but non-numeric
                                // text in field 0 throws a FormatException from Convert.ToInt32.
                                QuariRel.Shared.RestHelperEntity.ReceivingEntry itm = new QuariRel.Shared.RestHelperEntity.ReceivingEntry
                                {
                                    PONumber = poName,
                                    ItemNumber = RemoveSpecial(ReceviedEntryWeeklyInvSplitter[1]),
                                    Description = ctrl.sqlReader["Description"].ToString(),
                                    Qty = Convert.ToInt32(ctrl.sqlReader["QtyOrdered"]),
                                    SubRem = string.IsNullOrWhiteSpace(ctrl.sqlReader["SubRem"].ToString()) ? 0 : Convert.ToInt32(RemoveSpecial(ctrl.sqlReader["SubRem"].ToString())),
                                    SpecRem = string.IsNullOrWhiteSpace(ctrl.sqlReader["SpecRem"].ToString()) ? 0 : Convert.ToInt32(RemoveSpecial(ctrl.sqlReader["SpecRem"].ToString())),
                                    QtyRec = string.IsNullOrWhiteSpace(ReceviedEntryWeeklyInvSplitter[0]) ? 0 : Convert.ToInt32(RemoveSpecial(ReceviedEntryWeeklyInvSplitter[0])),
                                    Short = 0,
                                    Damaged = 0,
                                    Overship = 0,
                                    Cost = "$" + CustomControls.HelperMethods.ConvertToDecimal(
                                        ctrl.sqlReader["Cost"].ToString()).ToString(),
                                    Price = "$" + CustomControls.HelperMethods.ConvertToDecimal(
                                        ctrl.sqlReader["CurrentWebPrice"].ToString()).ToString(),
                                    RMSPrice = "$" + CustomControls.HelperMethods.ConvertToDecimal(
                                        ctrl.sqlReader["Price1"].ToString()).ToString(),
                                    Closed = true,
                                    OrderMore = 0,
                                    Sku = ctrl.sqlReader["Sku"].ToString()
                                };

                                // Collected in the local list only; the list is not read again in
                                // this method.
                                itmList.Add(itm);

                                // Running totals across all rows. For example, rows ordered 3 and
                                // 2 and received 3 and 1 leave totQty at 5 and totRecdQty at 4.
                                totQty += itm.Qty;
                                totSubRem += itm.SubRem;
                                totSpecRem += itm.SpecRem;
                                totRecdQty += itm.QtyRec;
                                totShort += itm.Short;
                                totDamaged += itm.Damaged;
                                totOverShip += itm.Overship;

                                // Each row overwrites the image, so the icon reflects only the
                                // last row processed, not whether any row has SubRem above zero.
                                if (itm.SubRem > 0)
                                {
                                    lblREWISubImage.Image = QuariRel.Properties.Resources.accept_icon;
                                }
                                else
                                {
                                    lblREWISubImage.Image = QuariRel.Properties.Resources.Button_Close_icon;
                                }

                                // Same rule for the SpecRem icon: only the last row decides it.
                                if (itm.SpecRem > 0)
                                {
                                    lblREWISOImage.Image = QuariRel.Properties.Resources.accept_icon;
                                }
                                else
                                {
                                    lblREWISOImage.Image = QuariRel.Properties.Resources.Button_Close_icon;
                                }


                                // Values are passed by position and must follow the grid's column
                                // order: PO, item number, description, ordered, SubRem, SpecRem,
                                // received, short, damaged, overship, cost, web price, Price1,
                                // closed and order-more. The three money cells use the raw column
                                // text with a "$" prefix, while the entity above formats them
                                // through ConvertToDecimal, so the grid and itm can show different
                                // text for the same amount.
                                dgvRecEntryWeeklyInv.Rows.Add(poName,
                                    RemoveSpecial(ReceviedEntryWeeklyInvSplitter[1]),
                                    ctrl.sqlReader["Description"].ToString(),
                                    Convert.ToInt32(ctrl.sqlReader["QtyOrdered"]),
                                    string.IsNullOrWhiteSpace(ctrl.sqlReader["SubRem"].ToString()) ? 0 :
                                        Convert.ToInt32(RemoveSpecial(ctrl.sqlReader["SubRem"].ToString())),
                                    string.IsNullOrWhiteSpace(ctrl.sqlReader["SpecRem"].ToString()) ? 0 :
                                            Convert.ToInt32(RemoveSpecial(ctrl.sqlReader["SpecRem"].ToString())),
                                    string.IsNullOrWhiteSpace(ReceviedEntryWeeklyInvSplitter[0]) ? 0 :
                                        Convert.ToInt32(RemoveSpecial(ReceviedEntryWeeklyInvSplitter[0])),
                                    0,
                                    0,
                                    0,
                                    "$" + ctrl.sqlReader["Cost"].ToString(),
                                    "$" + ctrl.sqlReader["CurrentWebPrice"].ToString(),
                                    "$" + ctrl.sqlReader["Price1"].ToString(),
                                    true,
                                    0);
                            }
                            ctrl.Close();
                            ctrl.Dispose();
                        }
                        else
                        {
                            // Returning here skips writing the totals. Rows already added stay in
                            // the grid, and the total boxes keep their earlier values.
                            CustomControls.CustomMessageBox.Show("Please select a correct file or distributor.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Hand,
                                MessageBoxDefaultButton.Button1);
                            return;
                        }
                    }
                }
            }
            else if (((KeyValuePair<string, string>)cmbRecEntryDistributores.SelectedItem).Value == "Lunar Distribution" &&
                Path.Substring(Path.LastIndexOf('.') + 1).ToLower() == "csv")
            {
                // Scans every line from index 0. Lines with fewer than seven comma fields, and
                // lines containing "PO Number", "Total" or "Cost" anywhere, are skipped as headers
                // or footers. That also skips a data line whose description happens to contain one
                // of those words.
                for (int i = 0; i < ReceviedEntryWeeklyInvSplitterNull.GetLength(0); i++)
                {
                    string sku = string.Empty;

                    if (ReceviedEntryWeeklyInvSplitterNull[i].Split(new char[] { ',' }).Length < 7 ||
                        ReceviedEntryWeeklyInvSplitterNull[i].Contains("PO Number") ||
                        ReceviedEntryWeeklyInvSplitterNull[i].Contains("Total") ||
                        ReceviedEntryWeeklyInvSplitterNull[i].Contains("Cost"))
                        continue;

                    // The filter already passed lines with seven fields, but the next check needs
                    // more than seven. A line with exactly seven fields therefore reaches the
                    // error message.
                    ReceviedEntryWeeklyInvSplitter = ReceviedEntryWeeklyInvSplitterNull[i].Split(new char[] { ',' });

                    if (ReceviedEntryWeeklyInvSplitter.Length > 7)
                    {
                        // The using block disposes the control after each lookup. Parameters are
                        // cleared first so each call carries only this line's item number and
                        // store.
                        using (CustomControls.SQLCtrl sqlCtrl = new CustomControls.SQLCtrl(false, false, 3.00M))
                        {
                            sqlCtrl.Parameters.Clear();
                            // The item is looked up by field 0 of the line, scoped to the current
                            // StoreID.
                            sqlCtrl.AddParam(RemoveSpecial(ReceviedEntryWeeklyInvSplitter[0]),
                                "@ItemNumber", SqlDbType.NVarChar);
                            sqlCtrl.AddParam(CustomControls.Stores.StoreID, "@StoreID", SqlDbType.Int);
                            sqlCtrl.RunProc("db_GetItemDetailsByItemNumber");
                            SkuOriginal = string.Empty;
                            ReorderPointOldQty = 0;
                            RestockLevelOldMinQty = 0;
                            RestockLevelOldMaxQty = 0;

                            // If several rows come back, the last one wins. If no row comes back,
                            // SkuOriginal stays empty and the three level values stay 0.
                            // A level column whose text is not a whole
                            // number throws a FormatException.
                            while (sqlCtrl.sqlReader.Read())
                            {
                                desc = sqlCtrl.sqlReader["Description"].ToString();

                                ReorderPointOldQty = Convert.ToInt32(sqlCtrl.sqlReader["ReorderPointOldQty"].ToString());
                                RestockLevelOldMinQty = Convert.ToInt32(sqlCtrl.sqlReader["RestockLevelOldMinQty"].ToString());
                                RestockLevelOldMaxQty = Convert.ToInt32(sqlCtrl.sqlReader["RestockLevelOldMaxQty"].ToString());
                                SkuOriginal = sqlCtrl.sqlReader["Sku"].ToString();
                            }

                            sqlCtrl.Close();
                        }

                        // The entity takes its item number from field 0, its description from
                        // field 1, its quantity from field 2 (empty becomes 0), its price from
                        // field 3 and its cost from field 5 as raw text. Only Sku and the three
                        // level values come from the database.
                        QuariRel.Shared.RestHelperEntity.ReconCileGridEntity itm = new QuariRel.Shared.RestHelperEntity.ReconCileGridEntity
                        {
                            Sku = SkuOriginal,
                            ItemNumber = ReceviedEntryWeeklyInvSplitter[0],
                            Description = ReceviedEntryWeeklyInvSplitter[1],
                            Qty = string.IsNullOrWhiteSpace(ReceviedEntryWeeklyInvSplitter[2]) ? 0 :
                                                    Convert.ToInt32(RemoveSpecial(ReceviedEntryWeeklyInvSplitter[2])),
                            Cost = ReceviedEntryWeeklyInvSplitter[5],
                            Price = ReceviedEntryWeeklyInvSplitter[3],
                            ReorderPointOldQty = ReorderPointOldQty,
                            RestockLevelOldMinQty = RestockLevelOldMinQty,
                            RestockLevelOldMaxQty = RestockLevelOldMaxQty,
                        };
                        // The list is form-level and this method never clears it, so entries from
                        // repeated imports accumulate.
                        _ReconCileGridEntity.Add(itm);
                    }
                    else
                    {
                        // Shows the message and stops reading; entities added from earlier lines
                        // remain in the list.
                        CustomControls.CustomMessageBox.Show("Please select a correct file or distributor.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Hand,
                            MessageBoxDefaultButton.Button1);

                        break;
                    }
                }
            }
            else if (((KeyValuePair<string, string>)cmbRecEntryDistributores.SelectedItem).Value == "Penguin Random House" &&
                Path.Substring(Path.LastIndexOf('.') + 1).ToLower() == "csv")
            {
                // Uses the same header, footer and field-count filter as the previous distributor,
                // so the same skipping rules apply.
                for (int i = 0; i < ReceviedEntryWeeklyInvSplitterNull.GetLength(0); i++)
                {
                    string sku = string.Empty;

                    if (ReceviedEntryWeeklyInvSplitterNull[i].Split(new char[] { ',' }).Length < 7 ||
                        ReceviedEntryWeeklyInvSplitterNull[i].Contains("PO Number") ||
                        ReceviedEntryWeeklyInvSplitterNull[i].Contains("Total") ||
                        ReceviedEntryWeeklyInvSplitterNull[i].Contains("Cost"))
                        continue;

                    ReceviedEntryWeeklyInvSplitter = ReceviedEntryWeeklyInvSplitterNull[i].Split(new char[] { ',' });

                    if (ReceviedEntryWeeklyInvSplitter.Length > 10)
                    {
                        // Same per-line lookup by field 10 and store. A line with no match gets an
                        // empty Sku and zero level values.
                        SkuOriginal = string.Empty;
                        ReorderPointOldQty = 0;
                        RestockLevelOldMinQty = 0;
                        RestockLevelOldMaxQty = 0;
                        using (CustomControls.SQLCtrl sqlCtrl = new CustomControls.SQLCtrl(false, false, 3.00M))
                        {
                            sqlCtrl.Parameters.Clear();
                            sqlCtrl.AddParam(RemoveSpecial(ReceviedEntryWeeklyInvSplitter[10]),
                                "@ItemNumber", SqlDbType.NVarChar);
                            sqlCtrl.AddParam(CustomControls.Stores.StoreID, "@StoreID", SqlDbType.Int);
                            sqlCtrl.RunProc("db_GetItemDetailsByItemNumber");

                            while (sqlCtrl.sqlReader.Read())
                            {
                                desc = sqlCtrl.sqlReader["Description"].ToString();

                                ReorderPointOldQty = Convert.ToInt32(sqlCtrl.sqlReader["ReorderPointOldQty"].ToString());
                                RestockLevelOldMinQty = Convert.ToInt32(sqlCtrl.sqlReader["RestockLevelOldMinQty"].ToString());
                                RestockLevelOldMaxQty = Convert.ToInt32(sqlCtrl.sqlReader["RestockLevelOldMaxQty"].ToString());
                                SkuOriginal = sqlCtrl.sqlReader["Sku"].ToString();
                            }

                            sqlCtrl.Close();
                        }

                        // In this layout the item number and PO number both come from field 10,
                        // the description from field 3, the quantity from field 9 and the price
                        // from field 5. Field 5 must be numeric text such as "12.99", because
                        // Convert.ToDecimal throws on other text and the exception escapes the handler.
                        QuariRel.Shared.RestHelperEntity.ReconCileGridEntity itm = new QuariRel.Shared.RestHelperEntity.ReconCileGridEntity
                        {
                            Sku = SkuOriginal,
                            ItemNumber = ReceviedEntryWeeklyInvSplitter[10],
                            Description = ReceviedEntryWeeklyInvSplitter[3],
                            Qty = string.IsNullOrWhiteSpace(ReceviedEntryWeeklyInvSplitter[9]) ? 0 :
                                                Convert.ToInt32(RemoveSpecial(ReceviedEntryWeeklyInvSplitter[9])),
                            Cost = Math.Round(Convert.ToDecimal(ReceviedEntryWeeklyInvSplitter[5]) * Convert.ToDecimal(0), 2).ToString(),
                            TotalCost = Math.Round((string.IsNullOrWhiteSpace(ReceviedEntryWeeklyInvSplitter[9]) ? 0 :
                                                Convert.ToInt32(RemoveSpecial(ReceviedEntryWeeklyInvSplitter[9]))) *
                                Convert.ToDecimal(ReceviedEntryWeeklyInvSplitter[5]) * Convert.ToDecimal(0), 2).ToString(),
                            Price = ReceviedEntryWeeklyInvSplitter[5],
                            PONumber = ReceviedEntryWeeklyInvSplitter[10],
                            ReorderPointOldQty = ReorderPointOldQty,
                            RestockLevelOldMinQty = RestockLevelOldMinQty,
                            RestockLevelOldMaxQty = RestockLevelOldMaxQty,
                        };

                        if (string.IsNullOrWhiteSpace(itm.PONumber))
                        {
                            if (!string.IsNullOrWhiteSpace(sku))
                                itm.PONumber = sku;
                        }

                        // Appended to the same accumulating form-level list as the previous
                        // distributor's entries.
                        _ReconCileGridEntity.Add(itm);
                    }
                    else
                    {
                        // Stops at the first line that passes the filter but has no more than
                        // ten fields.
                        CustomControls.CustomMessageBox.Show("Please select a correct file or distributor.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Hand,
                            MessageBoxDefaultButton.Button1);

                        break;
                    }
                }
            }
            else
            {
                // For any other distributor, or a non-csv file for the last two, only the fifth
                // line (index 4) is split. The file must have at least five lines, and the grid
                // and totals stay empty.
                ReceviedEntryWeeklyInvSplitter = ReceviedEntryWeeklyInvSplitterNull[4].Split(new char[] { ',' });
            }

            dgvRecEntryWeeklyInv.AllowUserToAddRows = true;
            dgvRecEntryWeeklyInv.AllowUserToAddRows = false;

            // Writes the totals whichever path ran; every path except the first distributor's csv
            // layout writes zeros.
            txtREWIQty.Text = totQty.ToString();
            txtREWISubRem.Text = totSubRem.ToString();
            txtREWISpecRem.Text = totSpecRem.ToString();
            txtREWIQtyRec.Text = totRecdQty.ToString();
            txtREWIQtyShort.Text = totShort.ToString();
            txtREWIDamaged.Text = totDamaged.ToString();
            txtREWIOverShip.Text = totOverShip.ToString();
        }
        /// <summary>
        /// Fills the grid with every transaction detail row. It returns without touching the grid
        /// when no distributor is selected, but otherwise it does not filter by the chosen
        /// distributor.
        /// </summary>
        private void loadRecievedEntryWeeklyInvoice()
        {
            bool watcher = cmbRecEntryDistributores.SelectedItem != null;
            if (!watcher)
                return;

            Utils.ShowLoader();

            try
            {
                // The grid is assumed unbound here. Rows.Clear throws on a data-bound grid, and
                // that exception would only be logged.
                dgvRecEntryWeeklyInv.Rows.Clear();

                // The connection is built from the shared DBConnections settings rather than from
                // the constructor used by the import handler.
                using (CustomControls.SQLCtrl sqlCtrl = new CustomControls.SQLCtrl(CustomControls.DBConnections.DB_IP, CustomControls.DBConnections.DB_USER, CustomControls.DBConnections.DB_PASS, CustomControls.DBConnections.DB_NAME, false, 9999))
                {
                    int rowCount = 0;
                    // An unfiltered read of the whole table without locks, so it may return rows
                    // that other sessions have not yet committed.
                    sqlCtrl.ReaderQuery("SELECT Sku,Description,AvgCost,Qty, Price  FROM dbo.TransactionDetails with (nolock)");

                    while (sqlCtrl.sqlReader.Read())
                    {
                        dgvRecEntryWeeklyInv.Rows.Add("I:" + sqlCtrl.sqlReader["Sku"].ToString(),
                            sqlCtrl.sqlReader["Sku"].ToString(),
                            sqlCtrl.sqlReader["Description"].ToString(),
                            Math.Round(Convert.ToDouble(sqlCtrl.sqlReader["Qty"]), 0).ToString(),
                            Math.Round(Convert.ToDouble(sqlCtrl.sqlReader["Qty"]), 0).ToString(),
                            Math.Round(Convert.ToDouble(sqlCtrl.sqlReader["Qty"]), 0).ToString(),
                            Math.Round(Convert.ToDouble(sqlCtrl.sqlReader["Qty"]), 0).ToString(),
                            0,
                            0,
                            0,
                            "$ " + Math.Round(Convert.ToDouble(sqlCtrl.sqlReader["Price"]), 3).ToString(),
                            "$ " + Math.Round(Convert.ToDouble(sqlCtrl.sqlReader["Price"]), 3).ToString(),
                            "$ " + Math.Round(Convert.ToDouble(sqlCtrl.sqlReader["Price"]), 3).ToString(),
                            bool.FalseString, 0);

                        // Counts every row added in this load.
                        rowCount++;
                    }

                    dgvRecEntryWeeklyInv.AutoGenerateColumns = false;
                    dgvRecEntryWeeklyInv.AllowUserToAddRows = false;
                    dgvRecEntryWeeklyInv.Text = rowCount.ToString();
                    dgvRecEntryWeeklyInv.Text = "0";

                    // The update button is enabled only when at least one row was loaded. An
                    // exception before this point leaves the button as it was.
                    if (dgvRecEntryWeeklyInv.Rows.Count > 0)
                    {
                        btnREWIUpdate.Enabled = true;
                    }
                    else
                    {
                        btnREWIUpdate.Enabled = false;
                    }

                    // Closing here is followed by disposal at the end of the using block.
                    sqlCtrl.Close();
                }
            }
            catch (Exception ee)
            {
                // Only the exception message is logged; the user sees nothing, and the grid keeps
                // whatever rows were added before the failure.
                CustomControls.HelperMethods.addActionLog("frmQuariRel loadRecievedEntryWeeklyInvoice error " + ee.Message);
            }

            Utils.HideLoader();
        }
        /// <summary>
        /// Changing the distributor does nothing by itself; the selection is read when a file is
        /// imported or the list is loaded.
        /// </summary>
        private void cmbRecEntryDistributores_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Empty label and text box handlers; raising them has no effect.
        /// </summary>
        private void Label32_Click(object sender, EventArgs e)
        {

        }

        private void Label18_Click(object sender, EventArgs e)
        {

        }

        private void Label25_Click(object sender, EventArgs e)
        {

        }

        private void TextBox36_TextChanged(object sender, EventArgs e)
        {
        }

        private void TextBox37_TextChanged(object sender, EventArgs e)
        {

        }

        private void TextBox38_TextChanged(object sender, EventArgs e)
        {

        }
        private void Label7_Click(object sender, EventArgs e)
        {

        }

        private void Label16_Click(object sender, EventArgs e)
        {

        }
    }
}
