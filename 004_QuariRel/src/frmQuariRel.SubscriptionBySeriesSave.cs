/*
 * Lets staff save, search, print and inspect comic series subscriptions from this popup. Saving
 * walks every customer row in the subscription grid and asks a stored procedure whether that
 * customer already subscribes to the selected series. For each new subscriber it reads the series
 * and the customer, registers the subscription with the online shop, saves it locally and writes
 * the customer's qualifying issues. The account IDs gathered during the walk are then passed to a
 * delete procedure, so the grid acts as the full list of subscribers for that series. Search runs
 * on Enter or on a button click, printing draws a prepared bitmap, and choosing a series fills its
 * code and description labels and checks its information.
 */
#region Using
using CommonShare;
using CustomControls;
using Newtonsoft.Json;
using QuariRel.Shared;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
#endregion Using(s)

namespace QuariRel
{
	public partial class frmQuariRel : Form
	{
		/// <summary>
		/// A loader is shown for the whole run and hidden at the end. Any exception is logged and
		/// shown in a message box rather than rethrown, so the loader is hidden on that path too.
		/// </summary>
		private void btnMSBSSave_Click(object e, EventArgs m)
		{
			Utils.ShowLoader();
			try
			{
				// Collects every grid account, whether new or already subscribed, as text like
				// "12, 57, 90"; the unsubscribe step at the end uses this list.
				string customerIds = string.Empty;
				if (dgvMSBSSubscribeCustomer.Rows.Count > 0)
				{
					// Goes on only when the selected item's value has non-blank text after its
					// first dash, as in "ABC - Title".
					if (!string.IsNullOrWhiteSpace(((KeyValuePair<string, string>)cbxMSBSFindSeries.SelectedItem).Value) && !string.IsNullOrWhiteSpace(((KeyValuePair<string, string>)cbxMSBSFindSeries.SelectedItem).Value.Split('-')[1].Trim()))
					{
						for (int rowIndex = 0; rowIndex < dgvMSBSSubscribeCustomer.Rows.Count; rowIndex++)
						{
							// Each row gets its own connection, and db_CheckIfSubscriptionExist
							// returns its answer through the @IsExist output parameter.
							using (SQLCtrl sq = new SQLCtrl(DBConnections.DB_IP, DBConnections.DB_USER, DBConnections.DB_PASS, DBConnections.DB_NAME))
							{
								sq.AddParam(((KeyValuePair<string, string>)cbxMSBSFindSeries.SelectedItem).Key, "@SeriesCode", SqlDbType.NVarChar);
								sq.AddParam(dgvMSBSSubscribeCustomer.Rows[rowIndex].Cells["ColumnMSBSSCAccount"].Value, "@CustomerID", SqlDbType.Int);
								sq.AddParam("@IsExist", SqlDbType.Int, ParameterDirection.Output);
								sq.RunProc("db_CheckIfSubscriptionExist");

								if (string.IsNullOrWhiteSpace(customerIds))
									customerIds = dgvMSBSSubscribeCustomer.Rows[rowIndex].Cells["ColumnMSBSSCAccount"].Value.ToString();
								else customerIds = customerIds + ", " + dgvMSBSSubscribeCustomer.Rows[rowIndex].Cells["ColumnMSBSSCAccount"].Value;

								// Only customers without an existing subscription to this series
								// are registered; customers who already subscribe are kept only
								// because they appear in customerIds.
								if (Convert.ToInt32(sq.Parameters["@IsExist"].Value) == 0)
								{
									string _IdDesc = string.Empty;
									string descD = string.Empty;
									// Reads the series row's Id and description. If no row
									// matches, both stay empty and are still passed to the local
									// save.
									using (SQLCtrl sqlCtrl = new SQLCtrl(false))
									{
										sqlCtrl.AddParam(((KeyValuePair<string, string>)cbxMSBSFindSeries.SelectedItem).Key, "@SeriesCode", SqlDbType.NVarChar);
										sqlCtrl.ReaderQuery("SELECT se.Id AS _Id\r\n\t\t"
															+ "                                                        ,se.SeriesCode AS SeriesCode\r\n\t\t"
															+ "                                                        ,se.SeriesContent AS [Description]\r\n\t\t"
															+ "                                                        ,se.Publisher\r\n\t\t"
															+ "                                                        ,se.[status] AS Active\r\n\t\t"
															+ "                                                        ,0 AS [Override]\r\n\t\t"
															+ "                                                        ,se.SysTimeStamp AS created_at\r\n\t\t"
															+ "                                                        ,se.categoryName AS product_type\r\n\t\t"
															+ "                                                        FROM Series se WITH (NOLOCK) WHERE se.SeriesCode = @SeriesCode");
										if (sqlCtrl.sqlReader.Read())
										{
											_IdDesc = sqlCtrl.sqlReader["_Id"].ToString();
											descD = sqlCtrl.sqlReader["Description"].ToString();
										}
										sqlCtrl.Close();
										sqlCtrl.Dispose();
									}

									// The customer is looked up by the email in the grid row. If
									// the lookup returns no customer ID, a message is shown and
									// the walk moves on to the next row.
									Shared.RestHelperEntity.CustomerDetailsResponse customerData = Utils.GetCustomerByEmail(dgvMSBSSubscribeCustomer.Rows[rowIndex].Cells["ColumnMSBSSCEmailId"].Value.ToString());

									if (!string.IsNullOrWhiteSpace(customerData.CustomerID))
									{
										// The shop subscription comes first, and the local save
										// and issue list are written only when the shop reports
										// success.
										Shared.RestHelperEntity.WooCommerceSubscriptionResponse webSubscription = Utils.subscriptionProduct(((KeyValuePair<string, string>)cbxMSBSFindSeries.SelectedItem).Key, dgvMSBSSubscribeCustomer.Rows[rowIndex].Cells["ColumnMSBSSCEmailId"].Value.ToString(), Convert.ToInt32(Shared.RestHelperEntity.SubscriptionStatus.Subscription), Convert.ToInt32(Shared.RestHelperEntity.SubscriptionSource.WooPos));
										if (Convert.ToBoolean(webSubscription.success))
										{
											// Saves the subscription with the row's quantity and
											// the customer's variant flags, post-subscription
											// issues and store, along with fixed values for the
											// other numeric arguments.
											Utils.manageSeriesCodes(0, _IdDesc, false, ((KeyValuePair<string, string>)cbxMSBSFindSeries.SelectedItem).Key, descD, Convert.ToInt32(dgvMSBSSubscribeCustomer.Rows[rowIndex].Cells["ColumnMSBSSCQty"].Value.ToString()), 0, 0,
													1, Convert.ToInt32(customerData.StdVarAll), Convert.ToInt32(customerData.CardVarAll), 0, Convert.ToInt32(customerData.PostSubIssues), Convert.ToInt32(customerData.CustomerID), Convert.ToInt32(CustomerInfo.TransactionType.Subscription), Convert.ToInt32(customerData.StoreID), 0);
											List<Shared.RestHelperEntity.SubscriptionItems> subscriptionItems = new List<Shared.RestHelperEntity.SubscriptionItems>();
											// Reads the customer's subscription issues for their
											// store; each row is filtered below before it is added
											// to the list that gets written.
											using (SQLCtrl sqlCtrl = new SQLCtrl(DBConnections.DB_IP, DBConnections.DB_USER, DBConnections.DB_PASS, DBConnections.DB_NAME))
											{
												sqlCtrl.Parameters.Clear();
												sqlCtrl.AddParam(customerData.CustomerID, "@CustomerID", SqlDbType.Int);
												sqlCtrl.AddParam(Convert.ToInt32(customerData.StoreID), "@CustomerStoreID", SqlDbType.Int);
												sqlCtrl.AddParam(Convert.ToInt32(CustomerInfo.TransactionType.Subscription), "@StatusType", SqlDbType.Int);
												sqlCtrl.RunProc("db_GetSubscriptionBySeriesCodeByCustomer");

												while (sqlCtrl.sqlReader.Read())
												{
													string FocDate = string.Empty;
													DateTime? focDate = null;
													// foc_date may arrive as ISO text containing "T" or
													// as MM/dd/yyyy text, and either form becomes an
													// en-US MM/dd/yyyy string plus a DateTime. Text that
													// fits neither form leaves both values empty. If
													// parsing throws a format error, the raw column
													// value is converted instead, and both values are
													// cleared if that also fails.
													if (!string.IsNullOrWhiteSpace(sqlCtrl.sqlReader["foc_date"].ToString()))
													{
														try
														{
															if (sqlCtrl.sqlReader["foc_date"].ToString().Contains("T"))
															{
																FocDate = Convert.ToDateTime(sqlCtrl.sqlReader["foc_date"].ToString().Replace("T", " ")).ToString("MM/dd/yyyy", CultureInfo.CreateSpecificCulture("en-US"));
																focDate = Convert.ToDateTime(sqlCtrl.sqlReader["foc_date"].ToString().Replace("T", " "));
															}
															else
															{
																if (DateTime.TryParseExact(sqlCtrl.sqlReader["foc_date"].ToString(), "MM/dd/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime dt))
																{
																	FocDate = dt.ToString("MM/dd/yyyy", CultureInfo.CreateSpecificCulture("en-US"));
																	focDate = dt;
																}
															}
														}
														catch (Exception ex)
														{
															try
															{
																if (ex.Message.Contains("String was not recognized as a valid "))
																{
																	FocDate = Convert.ToDateTime(Convert.ToDateTime(sqlCtrl.sqlReader["foc_date"]).ToString()).ToString("MM/dd/yyyy", CultureInfo.CreateSpecificCulture("en-US"));
																	focDate = Convert.ToDateTime(Convert.ToDateTime(sqlCtrl.sqlReader["foc_date"]).ToString());
																}
															}
															catch
															{
																FocDate = string.Empty;
																focDate = null;
															}
														}
													}

													string ShipDate = string.Empty;
													DateTime? shipDate = null;
													// ship_date goes through the same parsing and
													// fallback steps as foc_date.
													if (!string.IsNullOrWhiteSpace(sqlCtrl.sqlReader["ship_date"].ToString()))
													{
														try
														{
															if (sqlCtrl.sqlReader["ship_date"].ToString().Contains("T"))
															{
																ShipDate = Convert.ToDateTime(sqlCtrl.sqlReader["ship_date"].ToString().Replace("T", " ")).ToString("MM/dd/yyyy", CultureInfo.CreateSpecificCulture("en-US"));
																shipDate = Convert.ToDateTime(sqlCtrl.sqlReader["ship_date"].ToString().Replace("T", " "));
															}
															else
															{
																if (DateTime.TryParseExact(sqlCtrl.sqlReader["ship_date"].ToString(), "MM/dd/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime dt))
																{
																	ShipDate = DateTime.ParseExact(sqlCtrl.sqlReader["ship_date"].ToString(), "MM/dd/yyyy", CultureInfo.InvariantCulture).ToString("MM/dd/yyyy", CultureInfo.CreateSpecificCulture("en-US"));
																	shipDate = dt;
																}
															}
														}
														catch (Exception ex)
														{
															try
															{
																if (ex.Message.Contains("String was not recognized as a valid "))
																{
																	ShipDate = Convert.ToDateTime(Convert.ToDateTime(sqlCtrl.sqlReader["ship_date"]).ToString()).ToString("MM/dd/yyyy", CultureInfo.CreateSpecificCulture("en-US"));
																	shipDate = Convert.ToDateTime(Convert.ToDateTime(sqlCtrl.sqlReader["ship_date"]).ToString());
																}
															}
															catch
															{
																ShipDate = string.Empty;
																shipDate = null;
															}
														}
													}

													// Main variants always qualify, while standard and
													// cardstock variants qualify only when the
													// customer's matching all-variants flag is set.
													if ((sqlCtrl.sqlReader["variantType"].ToString().ToLower() == "main") || (customerData.StdVarAll && sqlCtrl.sqlReader["variantType"].ToString().ToLower() == "standard") || (customerData.CardVarAll && sqlCtrl.sqlReader["variantType"].ToString().ToLower() == "cardstock"))
													{
														// An issue is kept if its FOC date is today or
														// later, its ship date has not yet passed, or stock
														// is on hand. A missing date counts as not meeting
														// its test, so an issue whose dates have both passed
														// is kept only when QtyOnhand is above zero.
														if ((focDate.HasValue && focDate.GetValueOrDefault() >= DateTime.Now.Date) || (shipDate.HasValue && DateTime.Now.Date <= shipDate.GetValueOrDefault()) || Convert.ToInt32(sqlCtrl.sqlReader["QtyOnhand"]) > 0)
														{
															// A blank price becomes "0" and any other price is
															// rounded to two places, so 3.456 becomes "3.46"; a
															// blank Qty becomes 0.
															Shared.RestHelperEntity.SubscriptionItems fsSubcriptionItem = new Shared.RestHelperEntity.SubscriptionItems
															{
																Id = sqlCtrl.sqlReader["Id"].ToString(),
																_Id = sqlCtrl.sqlReader["_Id"].ToString(),
																IsChecked = true,
																Description = sqlCtrl.sqlReader["Description"].ToString(),
																SeriesNo = sqlCtrl.sqlReader["SeriesCode"].ToString(),
																Sku = sqlCtrl.sqlReader["sku"].ToString(),
																Price = string.IsNullOrWhiteSpace(sqlCtrl.sqlReader["price"].ToString()) ? "0" : Math.Round(Convert.ToDecimal(sqlCtrl.sqlReader["price"].ToString()), 2).ToString(),
																FocDate = FocDate,
																ShipDate = ShipDate,
																IsAdjustOrder = false,
																Qty = string.IsNullOrWhiteSpace(sqlCtrl.sqlReader["Qty"].ToString()) ? 0 : Convert.ToInt32(sqlCtrl.sqlReader["Qty"].ToString()),
															};
															subscriptionItems.Add(fsSubcriptionItem);
														}
													}
												}
												sqlCtrl.Close();
												sqlCtrl.Dispose();
											}
											// Writes all kept issues at once for this customer and
											// store under the "Subscription" label.
											Utils.AddMultipleSubscriptionItems(subscriptionItems, Convert.ToInt32(customerData.CustomerID), Convert.ToInt32(customerData.StoreID), true, customerData.StdVarAll, customerData.CardVarAll, false, 0, 0, customerData.PostSubIssues, "Subscription", false);
										}
										else
										{
											// When the shop call fails with the message "User Not
											// Found", the failure is only logged; any other
											// failure shows a retry message. In both cases nothing
											// is saved locally for this customer.
											if (webSubscription.message == "User Not Found")
											{
												HelperMethods.addActionLog("btnBSEOk_Click User Not Found" + webSubscription.ToString());
											}
											else
											{
												CustomMessageBox.Show("Something went wrong. Please try again.", "Invalid", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
											}
										}
									}
									else
										CustomMessageBox.Show("Customer details not found.", "Info", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
								}
								sq.Close();
							}
						}
					}
					else
					{
						CustomMessageBox.Show("Please select a series from drop-down.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
					}
				}
				else
				{
					CustomMessageBox.Show("No record exits.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
				}
				// Runs after the row walk even when the grid was empty or no series was chosen, so
				// customerIds can be empty at this point.
				using (SQLCtrl sqlCtrl = new SQLCtrl(DBConnections.DB_IP, DBConnections.DB_USER, DBConnections.DB_PASS, DBConnections.DB_NAME))
				{
					sqlCtrl.AddParam(((KeyValuePair<string, string>)cbxMSBSFindSeries.SelectedItem).Key, "@SeriesCode", SqlDbType.NVarChar);
					sqlCtrl.AddParam(customerIds, "@CustomerIDs", SqlDbType.NVarChar);
					sqlCtrl.RunProc("db_deleteSubscriptionByCustomer");
					sqlCtrl.Close();
				}
			}
			catch (Exception sc)
			{
				Utils.HideLoader();
				HelperMethods.addActionLog("frmQuariRel btnMSBSSave_Click error " + sc.Message);
				CustomMessageBox.Show(sc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
			}
			Utils.HideLoader();
		}

		private void btnMSBSsearch_Click(object e, EventArgs m)
		{
			loadMSBSAvailableCustomer();
		}

		private void txtMSBSsearch_KeyDown(object e, KeyEventArgs m)
		{
			// Enter is marked as suppressed so the text box does not process the key itself, and
			// it then triggers the search.
			bool IsEnterKey = m.KeyCode == Keys.Return;
			if (IsEnterKey)
			{
				m.SuppressKeyPress = true;
			}
			if (IsEnterKey)
				btnMSBSsearch_Click(this, new EventArgs());
		}

		private void txtMSBSsearch_TextChanged(object e, EventArgs m)
		{
			// Clears the jump-to box, then runs the search again.
			txtMSBSJumpTo.Text = string.Empty;
			btnMSBSsearch_Click(this, new EventArgs());
		}

		private void pdocQuariRel_PrintPage(object e, PrintPageEventArgs m)
		{
			// Draws bmp at the page's top-left corner, so bmp must already hold the image before
			// printing starts.
			m.Graphics.DrawImage(bmp, 0, 0);
		}

		private void cbCSFindSeries_SelectedIndexChanged(object e, EventArgs m)
		{
			// A null selection or the "0" placeholder clears both labels and passes an empty code
			// to CheckSeriesInformation.
			if (cbCSFindSeries.SelectedValue != null && cbCSFindSeries.SelectedValue != (object)"0")
			{
				lblCSSeriesText.Text = ((KeyValuePair<string, string>)cbCSFindSeries.SelectedItem).Key.Trim();
				// The description is the item's text with the series code and " - " removed; for
				// example, "ABC - Title" with the code "ABC" gives "Title".
				lblCSDescriptionValue.Text = ((KeyValuePair<string, string>)cbCSFindSeries.SelectedItem).Value.Replace(lblCSSeriesText.Text, string.Empty).Replace(" - ", string.Empty);

			}
			else
			{
				lblCSSeriesText.Text = string.Empty;
				lblCSDescriptionValue.Text = string.Empty;
			}
			LoadCycleSheet(cbCSFindSeries.SelectedValue == null || cbCSFindSeries.SelectedValue == (object)"0" ? string.Empty : cbCSFindSeries.SelectedValue.ToString());
		}
	}
}
