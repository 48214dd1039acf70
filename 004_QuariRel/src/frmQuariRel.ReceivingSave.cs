/*
 * Receives a weekly distributor invoice shown in a grid. The save handler reads each row's
 * received quantity and looks up its purchase order. In one transaction it creates a receiving set
 * per store, loads per-row quantities and cost shares into a scratch table, runs the receive
 * procedure, and writes short, damaged and over quantities onto the receiving lines. The form
 * fields InventoryOrderID, InventoryOrderStoreID and receivingSets carry state between these
 * steps, so the last purchase order looked up is the one the sets and the closing clerk update
 * use. A details button finds the selected item by distributor before opening its detail form, and
 * the edit handler keeps the per-column total boxes in step with the grid.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using PosFront;
using CustomControls;

namespace QuariRel
{
	public partial class frmQuariRel : Form
	{
		/// <summary>
		/// A grid row's purchase order line, found by PO name (@name) and item number
		/// (@ProductNumber), with the order's id and store.
		/// </summary>
		private const string OrderLineByItemQuery = "select i.InventoryOrderID, i.StoreID, iod.InventoryOrderDetailID, iod.Sku from inventoryorders i inner join inventoryorderdetails iod " +
			"on iod.InventoryOrderID = i.InventoryOrderID AND iod.InventoryOrderStoreID = i.StoreID inner join Skus sk on iod.Sku = sk.Sku where i.inventoryordername = @name AND sk.ProductNumber = @ProductNumber";

		/// <summary>
		/// Works in three passes: it scans the grid to sum prices per store and find the purchase
		/// order, optionally folds every store into the current one, then runs one transaction that
		/// creates and fills a receiving set for each store and finally opens the discrepancy
		/// report for the last set created.
		/// </summary>
		private void btnRecEntryWeeklyInvSave_Click(object sender, EventArgs e)
		{
			if (dgvRecEntryWeeklyInv.Rows.Count == 0)
			{
				CustomMessageBox.Show("Nothing to receive!", "Error", MessageBoxButtons.OK,
					MessageBoxIcon.Error);
			}
			else
			{
				int receivingSetID = 0;
				decimal shippingTotal = 0m;
				decimal dutyTotal = 0m;
				decimal totalExtPrice = 0m;
				decimal MiscTotal = 0m;
				// storeIDs and storeTotals are parallel lists: index k of storeTotals holds the
				// summed grid price for the store ID string at index k of storeIDs.
				ArrayList storeIDs = new ArrayList();
				ArrayList storeTotals = new ArrayList();
				for (int i = 0; i < dgvRecEntryWeeklyInv.Rows.Count; i++)
				{
					decimal ItemQty = HelperMethods.ConvertToDecimal(dgvRecEntryWeeklyInv.Rows[i].Cells["ColumnREWIQtyRec"].Value);
					// Rows with no received quantity add nothing to any store total and trigger no
					// purchase order lookup.
					if (ItemQty == 0m) continue;
					string storeID = Stores.WebStoreID.ToString();
					int storeIndex;
					// This is a linear search for the store. If it runs to storeIDs.Count the
					// store is new, so a zero total is appended and storeIndex then points at that
					// new entry. For example, the first row appends its store at index 0, and
					// later rows for the same store break at 0.
					for (storeIndex = 0; storeIndex < storeIDs.Count; storeIndex++)
					{
						if ((string)storeIDs[storeIndex] == storeID)
							break;
					}
					if (storeIndex == storeIDs.Count)
					{
						storeIDs.Add(storeID);
						storeTotals.Add(0m);
					}
					if (ItemQty != 0m)
					{
						decimal systemPrice = HelperMethods.ConvertToDecimal(dgvRecEntryWeeklyInv.Rows[i].Cells["ColumnREWIRMSPrice"].Value);
						storeTotals[storeIndex] = (decimal)storeTotals[storeIndex] + systemPrice;
					}
					// Every received row re-reads its purchase order by name, so after the loop
					// the two order fields hold the order of the last row with a non-zero
					// quantity.
					SQLCtrl orderSql = new SQLCtrl(false, false, 1);
					orderSql.AddParam(dgvRecEntryWeeklyInv.Rows[i].Cells["ColumnREWIPONumber"].Value, "@name", SqlDbType.NVarChar);
					orderSql.ReaderQuery("select * from inventoryorders with (nolock) where inventoryordername=@name");
					if (orderSql.sqlReader.Read())
					{
						InventoryOrderID = HelperMethods.ConvertToInt(orderSql.sqlReader["InventoryOrderID"]);
						InventoryOrderStoreID = HelperMethods.ConvertToInt(orderSql.sqlReader["StoreID"]);
					}
				}

				bool receiveAllToCurrentStore = false;
				// Any store ID other than the current store means multi-store receiving. The user
				// must confirm by typing; on yes, both lists collapse to the current store alone,
				// with totalExtPrice as its total. The break ends the check at the first foreign
				// store whether or not the user agreed.
				for (int i = 0; i < storeIDs.Count; i++)
				{
					if (HelperMethods.ConvertToInt(storeIDs[i].ToString()) != Stores.WebStoreID)
					{
						if (HelperMethods.confirmByTyping("Multi-Store Receiving detected!\nWould you like to receive all items to\n" + Stores.StoreName + "?", "OtherStores"))
						{
							receiveAllToCurrentStore = true;
							storeIDs.Clear();
							storeTotals.Clear();
							storeIDs.Add(Stores.WebStoreID.ToString());
							storeTotals.Add(totalExtPrice);
						}
						break;
					}
				}

				// Every statement below runs on this one connection and its transaction, which is
				// committed once, after all stores are done.
				SQLCtrl sql = new SQLCtrl(false, false, 10);
				try
				{
					frmRunning.show("Receiving", "Creating PO Receiving Set...\nPlease wait...");
					sql.BeginTransaction();
					for (int s = 0; s < storeIDs.Count; s++)
					{
						int storeID = HelperMethods.ConvertToInt(storeIDs[s].ToString());
						// storeShare is this store's fraction of the extended price, or 1 when
						// that total is zero. Example: store totals 30 and 70 of 100 give shares
						// 0.3 and 0.7, so shipping of 20 splits into 6 and 14.
						decimal storeShare = totalExtPrice != 0m ? (decimal)storeTotals[s] / totalExtPrice : 1m;

						// Parameters stay on sql between calls, so each new statement clears them
						// first.
						sql.Parameters.Clear();
						sql.AddParam(InventoryOrderID, "@InventoryOrderID", SqlDbType.Int);
						sql.AddParam(InventoryOrderStoreID, "@InventoryOrderStoreID", SqlDbType.Int);
						sql.AddParam(storeID, "@StoreID", SqlDbType.Int);
						sql.AddParam(0m, "@ExchangeFactor", SqlDbType.Decimal);
						sql.AddParam(0, "@ShippingWithExchange", SqlDbType.Decimal);
						// A single store takes the whole shipping total without any scaling.
						if (storeIDs.Count == 1)
							sql.AddParam(shippingTotal, "@ShippingTotal", SqlDbType.Decimal);
						else if (totalExtPrice != 0m)
							sql.AddParam(shippingTotal * storeShare, "@ShippingTotal", SqlDbType.Decimal);
						else
							sql.AddParam(0, "@ShippingTotal", SqlDbType.Decimal);
						sql.AddParam(0, "@DutyWithExchange", SqlDbType.Decimal);
						if (totalExtPrice != 0m)
							sql.AddParam(dutyTotal * storeShare, "@DutyTotal", SqlDbType.Decimal);
						else
							sql.AddParam(0, "@DutyTotal", SqlDbType.Decimal);
						sql.AddParam(0, "@MiscWithExchange", SqlDbType.Decimal);
						if (totalExtPrice != 0m)
							sql.AddParam(MiscTotal * storeShare, "@MiscTotal", SqlDbType.Decimal);
						else
							sql.AddParam(0, "@MiscTotal", SqlDbType.Decimal);
						sql.AddParam(Users.CurrentUserClerkID, "@ClerkID", SqlDbType.Int);
						sql.AddParam(Users.CurrentUserClerkStoreID, "@ClerkStoreID", SqlDbType.Int);
						sql.AddParam(0, "@ByTaxRate", SqlDbType.Bit);
						string[] taxParams =
						{
							"@SubtotalTax1Rate", "@ShippingTax1Rate", "@DutyTax1Rate", "@MiscTax1Rate",
							"@SubtotalTax2Rate", "@ShippingTax2Rate", "@DutyTax2Rate", "@MiscTax2Rate",
							"@SubtotalTax3Rate", "@ShippingTax3Rate", "@DutyTax3Rate", "@MiscTax3Rate",
							"@Tax1Amount", "@Tax2Amount", "@Tax3Amount"
						};
						// Each tax rate and amount parameter gets zero multiplied by the share,
						// which stays zero.
						foreach (string taxParam in taxParams)
						{
							sql.AddParam(0m * storeShare, taxParam, SqlDbType.Decimal);
						}
						sql.AddParam("From Reconcile invoice", "@Notes", SqlDbType.NVarChar);
						sql.AddParam("RETURN_VALUE", SqlDbType.Int, ParameterDirection.ReturnValue);
						sql.RunProc("InsertInventoryOrderReceivingSet");
						// The procedure's return value is the new receiving set ID. It keys the
						// receive procedure, the SKU queries below and the discrepancy report.
						receivingSetID = (int)sql.Parameters["RETURN_VALUE"].Value;

						// When folding into the current store, each grid row's order detail is
						// moved. Its QtyOnOrder is taken off the old store, InsertInventoryItem
						// creates the item for the new store, the same quantity is added there,
						// and the detail row is re-pointed to the new store ID.
						if (receiveAllToCurrentStore)
						{
							for (int r = 0; r < dgvRecEntryWeeklyInv.Rows.Count; r++)
							{
								string newStoreID = Stores.WebStoreID.ToString();
								// The row's order line is found by PO name and item number, as the
								// scratch rows below find it.
								int orderDetailID = 0;
								sql.Parameters.Clear();
								sql.AddParam(dgvRecEntryWeeklyInv.Rows[r].Cells["ColumnREWIPONumber"].Value, "@name", SqlDbType.NVarChar);
								sql.AddParam(dgvRecEntryWeeklyInv.Rows[r].Cells["ColumnREWIItemNo"].Value, "@ProductNumber", SqlDbType.NVarChar);
								sql.ReaderQuery(OrderLineByItemQuery);
								if (sql.sqlReader.Read())
								{
									InventoryOrderID = HelperMethods.ConvertToInt(sql.sqlReader["InventoryOrderID"]);
									InventoryOrderStoreID = HelperMethods.ConvertToInt(sql.sqlReader["StoreID"]);
									orderDetailID = HelperMethods.ConvertToInt(sql.sqlReader["InventoryOrderDetailID"]);
								}
								sql.Parameters.Clear();
								sql.AddParam(orderDetailID, "@InventoryOrderDetailID", SqlDbType.Int);
								sql.AddParam(HelperMethods.ConvertToInt(InventoryOrderStoreID), "@StoreID", SqlDbType.Int);
								sql.ReaderQuery("declare @Sku nvarchar(100),@Dim1 varchar(25),@Dim2 varchar(25),@Dim3 varchar(25),@Dim4 varchar(25),@qty decimal(19,4) " +
									"SELECT @sku = Sku, @dim1 = Dim1Alias, @dim2 = Dim2Alias, @dim3 = Dim3Alias, @dim4 = Dim4Alias, @qty=QtyOrdered FROM InventoryOrderDetails " +
									"WHERE InventoryOrderDetailID = @InventoryOrderDetailID AND StoreID = @StoreID " +
									"update inventory set QtyOnOrder=QtyOnOrder-@qty WHERE Sku=@sku AND Dim1Alias = @Dim1 AND Dim2Alias = @Dim2 AND Dim3Alias = @Dim3 AND Dim4Alias = @Dim4 AND StoreID=@StoreID " +
									"EXEC InsertInventoryItem @SKU, @Dim1, @Dim2, @Dim3, @Dim4, " + newStoreID + ", 0 " +
									"update inventory set QtyOnOrder=QtyOnOrder+@qty WHERE Sku=@sku AND Dim1Alias = @Dim1 AND Dim2Alias = @Dim2 AND Dim3Alias = @Dim3 AND Dim4Alias = @Dim4 AND StoreID=" + newStoreID +
									"update InventoryOrderDetails set storeid=" + newStoreID + " where InventoryOrderDetailID = @InventoryOrderDetailID AND StoreID = @StoreID");
							}
						}

						sql.Parameters.Clear();
						string insertSql = "";
						// The scratch table is dropped and rebuilt for every store, so it only
						// ever holds the rows of the set being received. Location is NOT NULL,
						// which is why an empty string is inserted for each row.
						sql.ExecuteNonQuery("if object_id('TEMP_ReceiveInventoryOrderItem') is not null drop table TEMP_ReceiveInventoryOrderItem \r\n" +
							"                    CREATE TABLE [dbo].[TEMP_ReceiveInventoryOrderItem](      \r\n" +
							"                    [Location] nvarchar(100) COLLATE database_default NOT NULL,\r\n" +
							"                    InventoryOrderDetailID int,\r\n" +
							"                    StoreID int,\r\n" +
							"                    Qty decimal(19,8),\r\n" +
							"                    ShippingAmount decimal(19,8),\r\n" +
							"                    DutyAmount decimal(19,8),\r\n" +
							"                    MiscAmount decimal(19,8),\r\n" +
							"                    [rowguid] UNIQUEIDENTIFIER NOT NULL ROWGUIDCOL DEFAULT(newid())\r\n" +
							"                    )");
						for (int r = 0; r < dgvRecEntryWeeklyInv.Rows.Count; r++)
						{
							decimal ItemQty = HelperMethods.ConvertToDecimal(dgvRecEntryWeeklyInv.Rows[r].Cells["ColumnREWIQtyRec"].Value);
							if (ItemQty == 0m) continue;
							// Unless folding, rows are loaded only when the current set's store is
							// the current store.
							if (!receiveAllToCurrentStore && storeID != HelperMethods.ConvertToInt(Stores.WebStoreID)) continue;
							decimal systemPrice = HelperMethods.ConvertToDecimal(dgvRecEntryWeeklyInv.Rows[r].Cells["ColumnREWIRMSPrice"].Value);
							decimal shippingAmount = 0m;
							decimal dutyAmount = 0m;
							decimal miscAmount = 0m;
							// Each row's shipping, duty and misc portion is its price divided by
							// the extended total. Example: a price of 5 out of a total of 50, with
							// shipping of 20, gives a shipping amount of 2.
							if (totalExtPrice != 0m)
							{
								shippingAmount = shippingTotal * (systemPrice / totalExtPrice);
								dutyAmount = dutyTotal * (systemPrice / totalExtPrice);
								miscAmount = MiscTotal * (systemPrice / totalExtPrice);
							}
							// The row's own order line, matched by PO name and item number as the import
							// matched it (InventoryOrderID is the order's id, not the line's); its Sku
							// keys the short, damaged and over update below.
							int orderDetailID = 0;
							using (SQLCtrl lineSql = new SQLCtrl(false, false, 10))
							{
								lineSql.AddParam(dgvRecEntryWeeklyInv.Rows[r].Cells["ColumnREWIPONumber"].Value, "@name", SqlDbType.NVarChar);
								lineSql.AddParam(dgvRecEntryWeeklyInv.Rows[r].Cells["ColumnREWIItemNo"].Value, "@ProductNumber", SqlDbType.NVarChar);
								lineSql.ReaderQuery(OrderLineByItemQuery);
								if (lineSql.sqlReader.Read())
								{
									orderDetailID = HelperMethods.ConvertToInt(lineSql.sqlReader["InventoryOrderDetailID"]);
									dgvRecEntryWeeklyInv.Rows[r].Tag = lineSql.sqlReader["Sku"].ToString();
								}
							}
							insertSql += "\ninsert TEMP_ReceiveInventoryOrderItem ([Location],InventoryOrderDetailID,StoreID,Qty,ShippingAmount,DutyAmount,MiscAmount) values (";
							insertSql = insertSql + "'" + string.Empty.Replace("'", "''") + "',";
							insertSql = insertSql + orderDetailID.ToString() + ",";
							insertSql = insertSql + storeID.ToString() + ",";
							// Values are formatted as en-US strings with thousands separators
							// removed, so SQL reads them as plain decimal literals: 1,234.50
							// becomes 1234.50.
							insertSql = insertSql + HelperMethods.ConvertToDecimalToENUSString(ItemQty).Replace(",", "") + ",";
							insertSql = insertSql + HelperMethods.ConvertToDecimalToENUSString(shippingAmount).Replace(",", "") + ",";
							insertSql = insertSql + HelperMethods.ConvertToDecimalToENUSString(dutyAmount).Replace(",", "") + ",";
							insertSql = insertSql + HelperMethods.ConvertToDecimalToENUSString(miscAmount).Replace(",", "") + ")";
						}
						// All the row inserts accumulated above run together as one batch.
						sql.ExecuteNonQuery(insertSql);

						// This step runs only after the scratch table is filled. The parameters
						// added here stay on sql, so the SKU queries that follow reuse
						// @InventoryOrderReceivingSetID.
						sql.AddParam(receivingSetID, "@InventoryOrderReceivingSetID", SqlDbType.Int);
						sql.AddParam(storeID, "@InventoryOrderReceivingSetStoreID", SqlDbType.Int);
						sql.AddParam(0m, "@ExchangeFactor", SqlDbType.Decimal);
						sql.AddParam(0, "@ShippingWithExchange", SqlDbType.Bit);
						sql.AddParam(0, "@DutyWithExchange", SqlDbType.Bit);
						sql.AddParam(0, "@MiscWithExchange", SqlDbType.Bit);
						sql.RunProc("ReceiveInventoryOrderItems");
						// Each distinct SKU in the new set is passed to
						// SharedMethods.updateInventoryThread.
						sql.ReaderQuery("select distinct SKU from InventoryOrderReceiving WITH(NOLOCK) WHERE InventoryOrderReceivingSetID=@InventoryOrderReceivingSetID");
						while (sql.sqlReader.Read())
							SharedMethods.updateInventoryThread(sql.sqlReader["Sku"].ToString());

						// Each grid row's short, damaged and over values go onto the set's line
						// for the row's Sku (kept in its Tag above). The update runs on sql, inside
						// the transaction, as another connection does not see its uncommitted lines.
						for (int r = 0; r < dgvRecEntryWeeklyInv.Rows.Count; r++)
						{
							sql.Parameters.Clear();
							sql.AddParam(dgvRecEntryWeeklyInv.Rows[r].Tag, "@SKU", SqlDbType.NVarChar);
							sql.AddParam(receivingSetID, "@InventoryOrderReceivingSetID", SqlDbType.Int);
							sql.ExecuteNonQuery("update InventoryOrderReceiving set QtyShort =N'" + HelperMethods.ConvertToDecimal(dgvRecEntryWeeklyInv.Rows[r].Cells["ColumnREWIQtyShort"].Value).ToString() +
								"',QtyDamaged =N'" + HelperMethods.ConvertToDecimal(dgvRecEntryWeeklyInv.Rows[r].Cells["ColumnREWIDamaged"].Value).ToString() +
								"',QtyOver =N'" + HelperMethods.ConvertToDecimal(dgvRecEntryWeeklyInv.Rows[r].Cells["ColumnREWIOverShip"].Value).ToString() +
								"' where InventoryOrderReceivingSetID=@InventoryOrderReceivingSetID AND Sku = @SKU");
						}

						// receivingSets gains one "storeID-setID;" entry per store; for example,
						// store 3 with set 41 appends 3-41;.
						receivingSets = receivingSets + storeID.ToString() + "-" + receivingSetID.ToString() + ";";
					}
					// Once all stores are done, the purchase order from the last lookup is stamped
					// with the current clerk before the commit.
					sql.Parameters.Clear();
					sql.AddParam(InventoryOrderID, "@InventoryOrderID", SqlDbType.Int);
					sql.AddParam(InventoryOrderStoreID, "@StoreID", SqlDbType.Int);
					sql.AddParam(Users.CurrentUserClerkID, "@ClerkID", SqlDbType.Int);
					sql.AddParam(Users.CurrentUserClerkStoreID, "@ClerkStoreID", SqlDbType.Int);
					sql.RunProc("UpdateInventoryOrder_Clerk");
					sql.Commit();
					sql.Close();
					frmRunning.close();
				}
				catch (Exception ex)
				{
					// On any error the transaction is undone, the progress window closes and the
					// message is shown; the form stays open without the report.
					sql.Rollback();
					sql.Close();
					frmRunning.close();
					CustomMessageBox.Show("Error: " + ex.Message, Defaults.ProductShortName, MessageBoxButtons.OK,
						MessageBoxIcon.Error);
					return;
				}
				DialogResult = DialogResult.OK;

				// The report is skipped only when receivingSets is a lone separator, and it shows
				// the last receiving set created.
				if (receivingSets != ";")
				{
					using (frmOSDReport osdReport = new frmOSDReport())
					{
						HelperMethods.re_locate(osdReport, 5, 94);
						osdReport.BindOSDRDataGridView(receivingSetID);
						osdReport.ShowDialog();
					}
				}
			}

		}

		private void dgvRecEntryWeeklyInv_CellContentClick(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Looks up the selected row's item number in GCID_Data joined to Skus, matching item_no or
		/// item_code depending on the distributor chosen in the combo. The detail form opens only
		/// when a row matches.
		/// </summary>
		private void btnRecEntryWeeklyInvDetails_Click(object sender, EventArgs e)
		{
			if (dgvRecEntryWeeklyInv.SelectedRows.Count > 0)
			{
				bool found = false;
				KeyValuePair<string, string> distributor;
				using (SQLCtrl sql = new SQLCtrl(DBConnections.DB_IP, DBConnections.DB_USER, DBConnections.DB_PASS, DBConnections.DB_NAME, false, 9999))
				{
					sql.AddParam(dgvRecEntryWeeklyInv.SelectedRows[0].Cells["ColumnREWIItemNo"].Value.ToString(), "@productNumber", SqlDbType.NVarChar);
					// The combo's selected item is a name-value pair whose Value holds the
					// distributor name compared below. For a name outside the three checked, no
					// query is issued.
					distributor = (KeyValuePair<string, string>)cmbRecEntryDistributores.SelectedItem;
					if (distributor.Value == "Diamond Comics")
					{
						sql.ReaderQuery("SELECT * FROM GCID_Data\r\n                                        INNER JOIN Skus ON GCID_Data.gcid_sku = Skus.Sku  where item_no = @ProductNumber; ");
					}
					else
					{
						distributor = (KeyValuePair<string, string>)cmbRecEntryDistributores.SelectedItem;
						if (distributor.Value == "Lunar Distribution")
						{
							sql.ReaderQuery("SELECT * FROM GCID_Data\r\n                                        INNER JOIN Skus ON GCID_Data.gcid_sku = Skus.Sku  where item_code = @ProductNumber; ");
						}
						else
						{
							distributor = (KeyValuePair<string, string>)cmbRecEntryDistributores.SelectedItem;
							if (distributor.Value == "Penguin Random House")
							{
								sql.ReaderQuery("SELECT * FROM GCID_Data\r\n                                        INNER JOIN Skus ON GCID_Data.gcid_sku = Skus.Sku  where item_no = @ProductNumber; ");
							}
						}
					}
					// A single matching row is enough; its contents are not read here.
					if (sql.sqlReader.Read())
						found = true;
					sql.Close();
				}

				if (found)
				{
					using (frmComicDetail comicDetail = new frmComicDetail())
					{
						// The detail form receives the raw item number and distributor name and
						// loads the item details from them.
						string itemNo = dgvRecEntryWeeklyInv.SelectedRows[0].Cells["ColumnREWIItemNo"].Value.ToString();
						distributor = (KeyValuePair<string, string>)cmbRecEntryDistributores.SelectedItem;
						comicDetail.LoadItemDetails(itemNo, distributor.Value);
						comicDetail.ShowDialog(null);
					}
				}
				else
				{
					CustomMessageBox.Show("No matched data exists in the database.", "Error", MessageBoxButtons.OK,
						MessageBoxIcon.Error);
				}
			}
			else
			{
				CustomMessageBox.Show("Please select a row first to see the details", "Error", MessageBoxButtons.OK,
					MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// A click on a data row copies its description and its received and damaged values into
		/// the side panel; header clicks arrive with row index -1 and are ignored.
		/// </summary>
		private void dgvRecEntryWeeklyInv_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex >= 0)
			{
				DataGridViewRow row = this.dgvRecEntryWeeklyInv.Rows[e.RowIndex];

				lblREWITitle.Text = row.Cells["ColumnREWIItemDesc"].Value.ToString();
				txtREWIRecievedToDate.Text = row.Cells["ColumnREWIQtyRec"].Value.ToString();
				txtREWIDamagedRecToDate.Text = row.Cells["ColumnREWIDamaged"].Value.ToString();
			}
		}

		/// <summary>
		/// After an edit, the column whose header text matches one of the labels below is summed
		/// over all rows into its total box. Convert.ToInt32 counts a null cell as 0.
		/// </summary>
		private void dgvRecEntryWeeklyInv_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex > -1)
			{

				if (dgvRecEntryWeeklyInv.Columns[e.ColumnIndex].HeaderText == "Qty")
				{
					// Example: Qty cells of 2, 3 and an empty cell give a total of 5.
					int qtyTotal = 0;
					foreach (DataGridViewRow row in dgvRecEntryWeeklyInv.Rows)
					{
						qtyTotal = qtyTotal + Convert.ToInt32(row.Cells["ColumnREWIQty"].Value);
					}
					txtREWIQty.Text = qtyTotal.ToString();
				}
				else if (dgvRecEntryWeeklyInv.Columns[e.ColumnIndex].HeaderText == "Sub Rem")
				{
					int qtyTotal = 0;
					foreach (DataGridViewRow row in dgvRecEntryWeeklyInv.Rows)
					{
						qtyTotal = qtyTotal + Convert.ToInt32(row.Cells["ColumnREWISubRem"].Value);
					}
					txtREWISubRem.Text = qtyTotal.ToString();
				}
				else if (dgvRecEntryWeeklyInv.Columns[e.ColumnIndex].HeaderText == "Spec Rem")
				{
					int qtyTotal = 0;
					foreach (DataGridViewRow row in dgvRecEntryWeeklyInv.Rows)
					{
						qtyTotal = qtyTotal + Convert.ToInt32(row.Cells["ColumnREWISpecRem"].Value);
					}
					txtREWISpecRem.Text = qtyTotal.ToString();
				}
				else if (dgvRecEntryWeeklyInv.Columns[e.ColumnIndex].HeaderText == "Qty Rec")
				{
					int qtyTotal = 0;
					foreach (DataGridViewRow row in dgvRecEntryWeeklyInv.Rows)
					{
						qtyTotal = qtyTotal + Convert.ToInt32(row.Cells["ColumnREWIQtyRec"].Value);
					}
					txtREWIQtyRec.Text = qtyTotal.ToString();
				}
				else if (dgvRecEntryWeeklyInv.Columns[e.ColumnIndex].HeaderText == "Qty Short")
				{
					int qtyTotal = 0;
					foreach (DataGridViewRow row in dgvRecEntryWeeklyInv.Rows)
					{
						qtyTotal = qtyTotal + Convert.ToInt32(row.Cells["ColumnREWIQtyShort"].Value);
					}
					txtREWIQtyShort.Text = qtyTotal.ToString();
				}
				else if (dgvRecEntryWeeklyInv.Columns[e.ColumnIndex].HeaderText == "Damaged")
				{
					int qtyTotal = 0;
					foreach (DataGridViewRow row in dgvRecEntryWeeklyInv.Rows)
					{
						qtyTotal = qtyTotal + Convert.ToInt32(row.Cells["ColumnREWIDamaged"].Value);
					}
					txtREWIDamaged.Text = qtyTotal.ToString();
				}
				else if (dgvRecEntryWeeklyInv.Columns[e.ColumnIndex].HeaderText == "Over Ship")
				{
					int qtyTotal = 0;
					foreach (DataGridViewRow row in dgvRecEntryWeeklyInv.Rows)
					{
						qtyTotal = qtyTotal + Convert.ToInt32(row.Cells["ColumnREWIOverShip"].Value);
					}
					txtREWIOverShip.Text = qtyTotal.ToString();
				}
			}
		}
	}
}
