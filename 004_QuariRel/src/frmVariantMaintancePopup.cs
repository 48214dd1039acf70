/*
 * Loads one customer's variant cover orders for a series into an editable grid and writes changed
 * quantities back. A caller first runs loadSelectedData, which stores the customer, store, series
 * and cover-type flags in static fields and fills the grid. The grid keeps each row's transaction
 * rowguid and an untouched copy of the quantity in hidden columns. UpdateVariantSubscription later
 * compares each edited quantity with that copy. It then either updates the existing detail row
 * through a stored procedure or collects new subscription or special-order items for batch
 * creation. Afterwards it clears the series state and reloads the open customer dashboard.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using CustomControls;
using System.Globalization;
using PosFront;
using Newtonsoft.Json;

namespace QuariRel
{
    public partial class frmVariantMaintancePopup : Form
    {
        /// <summary>
        /// Static, so shared by every instance of the popup; set during the save loop from a
        /// transaction lookup and cleared again by the save's finally block and by Exit.
        /// </summary>
        private static  string _TransactionRowId = string.Empty;
        /// <summary>
        /// Set by loadSelectedData and read by the save; because the save clears it in its finally
        /// block, loadSelectedData must run again before a second save or the lookup and any new
        /// items get an empty series code.
        /// </summary>
        private static string _SeriesCode = string.Empty;
        /// <summary>
        /// Customer and store ids copied from loadSelectedData; being static they keep their values
        /// after the popup closes, and they feed every lookup and insert in the save.
        /// </summary>
        private static int _customerId = 0;
        private static int _CustomerStoreID = 0;
        /// <summary>
        /// Cover-type filters chosen by the caller for main covers, standard variants and cardstock
        /// variants; incentive variants pass the filter regardless. The standard and cardstock
        /// flags are also handed on when new items are created.
        /// </summary>
        private static bool _MainCvr = true;
        private static bool _StdVar = false;
        private static bool _CardVar = false;
        /// <summary>
        /// Handed to the item-creation utilities as the post-subscription-issues flag; nothing in
        /// this class assigns it, so it keeps its initial false.
        /// </summary>
        private static bool _PostSubIssues = false;

        #region variables

        /// <summary>
        /// Looked up by form name once, when this popup is constructed; it is null if no dashboard
        /// is open at that moment, and the save then skips the refresh.
        /// </summary>
        private frmCustomerDashboard _frmCustomerDashboard=(frmCustomerDashboard)Application.OpenForms["frmCustomerDashboard"];
        #endregion


        public frmVariantMaintancePopup()
        {
            InitializeComponent();
        }

        #region Events
        /// <summary>
        /// Fills the customer label from the shared customer info when the form is first shown; the
        /// series label is set separately by loadSelectedData.
        /// </summary>
        private void frmVariantMaintancePopup_Load(object sender, EventArgs e)
        {
            lblVMPCustomerValue.Text = CustomerInfo.CustomerName;
        }

        /// <summary>
        /// Must be called before the save, since it stores the arguments that
        /// UpdateVariantSubscription reads. With callFrom "Variant Management" and a non-blank row
        /// id it reads that one transaction detail row; otherwise it runs the by-series procedure
        /// for the customer and store with the subscription status. Each reader row then has its
        /// dates normalised and is added to the grid only if its cover type passes the flags.
        /// Database errors are not caught here and reach the caller after the control is disposed.
        /// </summary>
        public void loadSelectedData(string _transactionRowId, int customerId, int CustomerStoreID, string seriesCode, string Description, bool MainCvr, bool StdVar, bool CardVar,string callFrom)
        {
            Utils.ShowLoader();
            _SeriesCode = seriesCode;
            _customerId = customerId;
            _CustomerStoreID = CustomerStoreID;
            _MainCvr = MainCvr;
            _StdVar = StdVar;
            _CardVar = CardVar;
            // Shown as code, dash, description, so series 136113 with description Batman reads
            // "136113 - Batman".
            lblVMPSeriesValue.Text = _SeriesCode + " - "+ Description;
            var sqlControl1 = new SQLCtrl(false, false, 2);
            try
            {
                // Clearing first makes a repeat call replace the rows rather than append to them.
                dgvMVPGrid.Rows.Clear();
                sqlControl1.Parameters.Clear();
                if (callFrom== "Variant Management")
                {
                    if (!string.IsNullOrWhiteSpace(_transactionRowId))
                    {
                        // The string must be a valid Guid or this constructor throws
                        // FormatException before any query runs. The SELECT aliases the columns
                        // the grid loop reads, and the trailing * brings in the rest, including
                        // variantType, which the loop reads but the explicit list does not name.
                        sqlControl1.AddParam(new Guid(_transactionRowId), "@rowguid", SqlDbType.UniqueIdentifier);
                        sqlControl1.ReaderQuery("SELECT td.rowguid, sk.GCID as _id,gd.series_code AS SeriesCode\r\n" +
                                           ", gd.foc_date\r\n" +
                                           ", gd.ship_date\r\n" +
                                           ", gd.variantVariantNumber AS VariantNumber\r\n" +
                                           ", gd.variantIssueNumber AS variantIssueNumber\r\n" +
                                           ", gd.variantPrintNumber AS variantPrintNumber\r\n" +
                                           ", gd.variant_sequence AS variant_sequence\r\n" +
                                           ", sk.Sku\r\n" +
                                           ", sk.Description\r\n" +
                                           ", td.Qty\r\n" +
                                           ", sk.Price1 as price\r\n" +
                                           ", *FROM TransactionDetails td WITH(NOLOCK)\r\n" +
                                           @"LEFT JOIN Skus sk WITH(NOLOCK) ON td.Sku = sk.Sku
                                            LEFT JOIN GCID_Data gd WITH(NOLOCK) ON sk.Sku = gd.gcid_sku
                                            where td.rowguid = @rowGuid");
                    }
                    else
                    {
                        // Status type is the subscription transaction type cast to its integer
                        // value; the same four parameters are sent in the non-Variant-Management
                        // branch below.
                        sqlControl1.AddParam(customerId, "@CustomerID", SqlDbType.Int);
                        sqlControl1.AddParam(CustomerStoreID, "@CustomerStoreID", SqlDbType.Int);
                        sqlControl1.AddParam(Convert.ToInt32(CustomerInfo.TransactionType.Subscription), "@StatusType", SqlDbType.Int);
                        sqlControl1.AddParam(_SeriesCode, "@SeriesCode", SqlDbType.NVarChar);
                        sqlControl1.RunProc("db_GetSubscriptionProductsBySeries");
                    }
                   
                }
                else
                {
                    sqlControl1.AddParam(customerId, "@CustomerID", SqlDbType.Int);
                    sqlControl1.AddParam(CustomerStoreID, "@CustomerStoreID", SqlDbType.Int);
                    sqlControl1.AddParam(Convert.ToInt32(CustomerInfo.TransactionType.Subscription), "@StatusType", SqlDbType.Int);
                    sqlControl1.AddParam(_SeriesCode, "@SeriesCode", SqlDbType.NVarChar);
                    sqlControl1.RunProc("db_GetSubscriptionProductsBySeries");
                }

                // Each row's foc and ship dates are turned into MM/dd/yyyy strings for the hidden
                // date columns; a value that cannot be parsed leaves an empty string rather than
                // stopping the load.
                while (sqlControl1.sqlReader.Read())
                {
                    var formatted_foc_date = string.Empty;
                    DateTime? dtFoc_date = null;
                    if (!string.IsNullOrWhiteSpace(sqlControl1.sqlReader["foc_date"].ToString()))
                    {
                        try
                        {
                            // A value containing "T" is treated as an ISO-style timestamp:
                            // replacing the T with a space lets Convert.ToDateTime parse it with
                            // the current culture. Any other text must match MM/dd/yyyy exactly,
                            // and TryParseExact does not throw, so a mismatch just leaves the date
                            // empty and the catch below is reached only from this T branch.
                            if (sqlControl1.sqlReader["foc_date"].ToString().Contains("T"))
                            {
                                formatted_foc_date = Convert.ToDateTime(sqlControl1.sqlReader["foc_date"].ToString().Replace("T", " ")).ToString("MM/dd/yyyy", CultureInfo.CreateSpecificCulture("en-US"));
                                dtFoc_date = Convert.ToDateTime(sqlControl1.sqlReader["foc_date"].ToString().Replace("T", " "));
                            }
                            else
                            {
                                if (DateTime.TryParseExact(sqlControl1.sqlReader["foc_date"].ToString(), "MM/dd/yyyy", CultureInfo.InvariantCulture,DateTimeStyles.None, out DateTime dFoc_date))
                                {
                                    formatted_foc_date = dFoc_date.ToString("MM/dd/yyyy", CultureInfo.CreateSpecificCulture("en-US"));
                                    dtFoc_date=dFoc_date;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            try {
                                // Only a failure whose message carries the FormatException wording
                                // gets a second try, reading the raw column value through
                                // Convert.ToDateTime and re-formatting it; any other exception, or
                                // a failure here, leaves the date empty and null.
                                if (ex.Message.Contains("String was not recognized as a valid "))
                                {
                                    DateTime formatted_focDate = Convert.ToDateTime(sqlControl1.sqlReader["foc_date"]);
                                    formatted_focDate = Convert.ToDateTime(formatted_focDate.ToString());
                                    formatted_foc_date = formatted_focDate.ToString("MM/dd/yyyy", CultureInfo.CreateSpecificCulture("en-US"));
                                    formatted_focDate = Convert.ToDateTime(sqlControl1.sqlReader["foc_date"]);
                                    dtFoc_date= Convert.ToDateTime(formatted_focDate.ToString());
                                }
                            }
                            catch { formatted_foc_date=string.Empty; dtFoc_date = null; }
                        }
                    }
                    // The ship date goes through the same three steps as the foc date: ISO-style
                    // text, then exact MM/dd/yyyy, then the raw value as a fallback.
                    var formatted_ship_date = string.Empty;
                    DateTime? dtShip_date = null;
                    if (!string.IsNullOrWhiteSpace(sqlControl1.sqlReader["ship_date"].ToString()))
                    {
                        try
                        {
                            if (sqlControl1.sqlReader["ship_date"].ToString().Contains("T"))
                            {
                                formatted_ship_date = Convert.ToDateTime(sqlControl1.sqlReader["ship_date"].ToString().Replace("T", " ")).ToString("MM/dd/yyyy", CultureInfo.CreateSpecificCulture("en-US"));
                                dtShip_date = Convert.ToDateTime(sqlControl1.sqlReader["ship_date"].ToString().Replace("T", " "));
                            }
                            else
                            {
                                if (DateTime.TryParseExact(sqlControl1.sqlReader["ship_date"].ToString(), "MM/dd/yyyy", CultureInfo.InvariantCulture,DateTimeStyles.None, out DateTime dShip_date))
                                {
                                    // Parses the same text again with ParseExact; it cannot fail
                                    // because TryParseExact just accepted it, so the result equals
                                    // dShip_date.
                                    var formattedString = DateTime.ParseExact(sqlControl1.sqlReader["ship_date"].ToString(), "MM/dd/yyyy", CultureInfo.InvariantCulture).ToString("MM/dd/yyyy", CultureInfo.CreateSpecificCulture("en-US"));
                                    formatted_ship_date = formattedString;
                                    dtShip_date = dShip_date;
                                }
                            }
                        }                      
                        catch (Exception ex){
                            try {
                                if (ex.Message.Contains("String was not recognized as a valid "))
                                {
                                    DateTime formatted_shipDate = Convert.ToDateTime(sqlControl1.sqlReader["ship_date"]);
                                    formatted_shipDate = Convert.ToDateTime(formatted_shipDate.ToString());
                                    formatted_ship_date = formatted_shipDate.ToString("MM/dd/yyyy", CultureInfo.CreateSpecificCulture("en-US"));
                                    formatted_shipDate = Convert.ToDateTime(sqlControl1.sqlReader["ship_date"]);
                                    dtShip_date = Convert.ToDateTime(formatted_shipDate.ToString()); 
                                }
                            }
                            catch { formatted_ship_date = string.Empty; dtShip_date = null; }
                        }
                    
                    }

                    // A main cover row is kept only when main covers are wanted. Every other
                    // combination falls to the else branch, and a main row that lands there while
                    // main covers are off matches none of its tests and is dropped.
                    if (MainCvr && sqlControl1.sqlReader["variantType"].ToString().ToLower()== "main")
                    {
                        // Qty is read with Convert.ToInt32, so a NULL quantity throws
                        // InvalidCastException and ends the load with only the rows added so far.
                        var dtQty = Convert.ToInt32(sqlControl1.sqlReader["Qty"]);
                        if (dtQty > 0)
                        {
                            // Values follow the designer's column order: rowguid into the hidden
                            // Id column, _id into the hidden _Id column, then variant number, a
                            // type shown as "Main", sku, description and issue number. Qty fills
                            // three columns: Qty Req for display, the hidden Old Qty Ord kept as
                            // the baseline, and the editable Qty Ord compared against it on save.
                            // Price is rounded to two places, so 3.999 becomes 4.00, and a blank
                            // price becomes 0.
                            dgvMVPGrid.Rows.Add(new object[]
                            {
                                sqlControl1.sqlReader["rowguid"].ToString(),
                            sqlControl1.sqlReader["_id"].ToString(),
                            sqlControl1.sqlReader["VariantNumber"].ToString(),
                            sqlControl1.sqlReader["variantType"].ToString().ToLower()=="main"?"Main":sqlControl1.sqlReader["VariantNumber"].ToString(),
                            sqlControl1.sqlReader["Sku"].ToString(),
                            sqlControl1.sqlReader["Description"].ToString(),
                            Convert.ToInt32(sqlControl1.sqlReader["variantIssueNumber"]),
                            Convert.ToInt32(sqlControl1.sqlReader["Qty"]),
                            Convert.ToInt32(sqlControl1.sqlReader["Qty"]),
                            Convert.ToInt32(sqlControl1.sqlReader["Qty"]),
                            string.IsNullOrWhiteSpace(sqlControl1.sqlReader["price"].ToString()) ? 0:Math.Round(Convert.ToDecimal(sqlControl1.sqlReader["price"].ToString()),2),
                            formatted_foc_date,
                            formatted_ship_date
                            });
                        }
                        else
                        {
                            // A zero or negative quantity is still listed while the ship date lies
                            // after the current UTC time, so a variant not yet shipped can still
                            // be ordered. A row with a blank ship date, or one already passed, is
                            // left out.
                            if (!string.IsNullOrWhiteSpace(sqlControl1.sqlReader["ship_date"].ToString()) && HelperMethods.ConvertToDateTime(sqlControl1.sqlReader["ship_date"].ToString()) > DateTime.UtcNow)
                            {
                                dgvMVPGrid.Rows.Add(new object[]
                                {
                                     sqlControl1.sqlReader["rowguid"].ToString(),
                                sqlControl1.sqlReader["_id"].ToString(),
                                sqlControl1.sqlReader["VariantNumber"].ToString(),
                                sqlControl1.sqlReader["variantType"].ToString().ToLower()=="main"?"Main":sqlControl1.sqlReader["VariantNumber"].ToString(),
                                sqlControl1.sqlReader["Sku"].ToString(),
                                sqlControl1.sqlReader["Description"].ToString(),
                                Convert.ToInt32(sqlControl1.sqlReader["variantIssueNumber"]),
                                Convert.ToInt32(sqlControl1.sqlReader["Qty"]),
                                Convert.ToInt32(sqlControl1.sqlReader["Qty"]),
                                Convert.ToInt32(sqlControl1.sqlReader["Qty"]),
                                string.IsNullOrWhiteSpace(sqlControl1.sqlReader["price"].ToString()) ? 0:Math.Round(Convert.ToDecimal(sqlControl1.sqlReader["price"].ToString()),2),
                                formatted_foc_date,
                                formatted_ship_date
                                });
                            }
                        }
                       
                    }
                    else
                    {
                        // Standard and cardstock variants need their flags, while incentive
                        // variants are listed whatever the flags say. Here the raw variantType
                        // text is shown in the type column instead of a fixed label.
                        if ((StdVar && sqlControl1.sqlReader["variantType"].ToString().ToLower()=="standard") || (CardVar && sqlControl1.sqlReader["variantType"].ToString().ToLower()=="cardstock") || sqlControl1.sqlReader["variantType"].ToString().ToLower() == "incentive")
                        {
                            var dtQty = Convert.ToInt32(sqlControl1.sqlReader["Qty"]);
                            if (dtQty>0)
                            {
                                dgvMVPGrid.Rows.Add(new object[]
                                {
                                     sqlControl1.sqlReader["rowguid"].ToString(),
                                 sqlControl1.sqlReader["_id"].ToString(),
                                 sqlControl1.sqlReader["VariantNumber"].ToString(),
                                 sqlControl1.sqlReader["variantType"].ToString(),
                                 sqlControl1.sqlReader["Sku"].ToString(),
                                 sqlControl1.sqlReader["Description"].ToString(),
                                 Convert.ToInt32(sqlControl1.sqlReader["variantIssueNumber"]),
                                 Convert.ToInt32(sqlControl1.sqlReader["Qty"]),
                                 Convert.ToInt32(sqlControl1.sqlReader["Qty"]),
                                 Convert.ToInt32(sqlControl1.sqlReader["Qty"]),
                                 string.IsNullOrWhiteSpace(sqlControl1.sqlReader["price"].ToString()) ? 0 : Math.Round(Convert.ToDecimal(sqlControl1.sqlReader["price"].ToString()),2),
                                 formatted_foc_date,
                                formatted_ship_date
                                });
                            }
                            else
                            {
                                // The same future-ship-date rule as for main covers decides
                                // whether an unordered variant row is shown.
                                if (!string.IsNullOrWhiteSpace(sqlControl1.sqlReader["ship_date"].ToString()) && HelperMethods.ConvertToDateTime(sqlControl1.sqlReader["ship_date"].ToString()) > DateTime.UtcNow)
                                {
                                    dgvMVPGrid.Rows.Add(new object[]
                                    {
                                        sqlControl1.sqlReader["rowguid"].ToString(),
                                    sqlControl1.sqlReader["_id"].ToString(),
                                    sqlControl1.sqlReader["VariantNumber"].ToString(),
                                    sqlControl1.sqlReader["variantType"].ToString(),
                                    sqlControl1.sqlReader["Sku"].ToString(),
                                    sqlControl1.sqlReader["Description"].ToString(),
                                    Convert.ToInt32(sqlControl1.sqlReader["variantIssueNumber"]),
                                    Convert.ToInt32(sqlControl1.sqlReader["Qty"]),
                                    Convert.ToInt32(sqlControl1.sqlReader["Qty"]),
                                    Convert.ToInt32(sqlControl1.sqlReader["Qty"]),
                                    string.IsNullOrWhiteSpace(sqlControl1.sqlReader["price"].ToString()) ? 0 : Math.Round(Convert.ToDecimal(sqlControl1.sqlReader["price"].ToString()),2),
                                    formatted_foc_date,
                                    formatted_ship_date
                                    });
                                }
                            }
                            
                        }
                    }
                }

                // Closes the reader before the finally block disposes the control; the dispose
                // also runs if reading throws.
                sqlControl1.Close();
            }
            finally
            {
                sqlControl1.Dispose();
            }

            Utils.HideLoader();
        }

        /// <summary>
        /// Opens the confirmation dialog modally at position 5, 94 and disposes it once the dialog
        /// returns; the save itself is not run in this handler.
        /// </summary>
        private void btnVMPSave_Click(object sender, EventArgs e)
        {
            var frmIssuesToCreate = new frmVariantMaintancePopupConfirmation();
            try
            {
                var loc_x = 5; var loc_y = 94;
                // The do/while(false) body runs exactly once.
                do
                {
                    HelperMethods.re_locate(frmIssuesToCreate, loc_x, loc_y);
                    frmIssuesToCreate.ShowDialog();
                } while (false);


            }
            finally
            {
                if (frmIssuesToCreate != null)
                    frmIssuesToCreate.Dispose();
            }
        }

        /// <summary>
        /// Public so it can be run from outside this form. For each grid row whose Qty Ord differs
        /// from the hidden Old Qty Ord, a positive quantity without a rowguid becomes a new
        /// subscription item if the customer already has a transaction for the series, and a
        /// special order if not. Any changed row with a rowguid, including one set to zero, has its
        /// stored quantity replaced through db_UpdateSubscriptionQty. New items are created in two
        /// batches after the loop. Errors are logged and shown.
        /// </summary>
        public void UpdateVariantSubscription()
        {
            var sqlControl2 = new SQLCtrl(false, false, 2);
            var saveCompleted = false;
            // New items are gathered here and sent in one call per list after every row has been
            // examined, while quantity updates are written row by row inside the loop.
            var subItemList= new List<QuariRel.Shared.RestHelperEntity.SubscriptionItems>();
            var specialOrdersList = new List<QuariRel.Shared.RestHelperEntity.SubscriptionItems>();
            try
            {
                foreach (DataGridViewRow selectedRow in dgvMVPGrid.Rows)
                {
                    // Edited cells hold text, while untouched ones hold the loaded int.
                    // Convert.ToInt32 handles both, turns a null cell into 0 and throws
                    // FormatException on non-numeric text, which jumps to the catch with earlier
                    // rows already written. Old 2 and new 2 is skipped; old 2 and new 5 is
                    // processed.
                    if (Convert.ToInt32(selectedRow.Cells["ColumnVMPOldQtyOrd"].Value) != Convert.ToInt32(selectedRow.Cells["ColumnVMPQtyOrd"].Value))
                    {
                        if (Convert.ToInt32(selectedRow.Cells["ColumnVMPQtyOrd"].Value) > 0)
                        {
                            // A blank rowguid means the row has no transaction detail yet, so
                            // there is nothing to update in place and a new item is needed.
                            if (string.IsNullOrWhiteSpace(Convert.ToString(selectedRow.Cells["ColumnVMPVariantId"].Value)))
                            {
                                // Looks up a transaction for this customer whose
                                // SubscriptionSeriesCode attribute equals the series, and only the
                                // first returned rowguid is read. The query repeats for each such
                                // row, and a value found once stays in the static field until the
                                // finally block clears it.
                                using (var sqlControl3 = new SQLCtrl(false, false, 9999))
                                {
                                sqlControl3.Parameters.Clear();
                                sqlControl3.AddParam(_SeriesCode, "@SeriesCode", SqlDbType.NVarChar);
                                sqlControl3.AddParam(_customerId, "@CustomerID", SqlDbType.Int);
                                sqlControl3.ReaderQuery("select Rowguid from Transactions WITH (NOLOCK) where DBO.GetAttribute('Transactions',rowguid,'SubscriptionSeriesCode')= @SeriesCode AND CustomerID = @CustomerID");
                                if (sqlControl3.sqlReader.Read())
                                {
                                    _TransactionRowId = sqlControl3.sqlReader["Rowguid"].ToString();
                                }
                                sqlControl3.Close();  
                                }
                                if(!string.IsNullOrWhiteSpace(_TransactionRowId))
                                {
                                    // The customer already has a transaction for the series, so
                                    // the row becomes a subscription item with an empty Id and the
                                    // _Id from the hidden column. Its Price is the unit price
                                    // times the quantity, rounded to two places: 3.99 with
                                    // quantity 3 gives 11.97.
                                    var subItem = new QuariRel.Shared.RestHelperEntity.SubscriptionItems
                                    {
                                        Id = string.Empty,
                                        _Id = selectedRow.Cells["ColumnVMPVariant_Id"].Value.ToString(),
                                        IsChecked = true,
                                        Description = selectedRow.Cells["ColumnVMPLastItem"].Value.ToString(),
                                        SeriesNo = _SeriesCode,
                                        Sku = selectedRow.Cells["ColumnVMPSku"].Value.ToString(),
                                        Price = string.IsNullOrWhiteSpace(selectedRow.Cells["ColumnVMPPrice"].Value.ToString()) ? "0" : (Math.Round(Convert.ToDecimal(selectedRow.Cells["ColumnVMPPrice"].Value.ToString()) * Convert.ToInt32(selectedRow.Cells["ColumnVMPQtyOrd"].Value.ToString()),2)).ToString(),
                                        FocDate = selectedRow.Cells["ColumnVMPFocDate"].Value.ToString(),
                                        ShipDate = selectedRow.Cells["ColumnVMPShipDate"].Value.ToString(),                                       
                                        IsAdjustOrder=false,
                                        Qty=string.IsNullOrWhiteSpace(selectedRow.Cells["ColumnVMPQtyOrd"].Value.ToString()) ?0:Convert.ToInt32(selectedRow.Cells["ColumnVMPQtyOrd"].Value.ToString()),                               
                                    };
                                    subItemList.Add(subItem);
                                }
                                else
                                {
                                    // No transaction was found, so the item is written at once
                                    // through AddSpecialOrderItem with the special-order
                                    // transaction type and the cover flags converted to 0 or 1. It
                                    // is also queued for the special-orders batch below.
                                    Utils.manageSeriesCodes(0, selectedRow.Cells["ColumnVMPVariant_Id"].Value.ToString(),false, _SeriesCode, selectedRow.Cells["ColumnVMPLastItem"].Value.ToString(), string.IsNullOrWhiteSpace(selectedRow.Cells["ColumnVMPQtyOrd"].Value.ToString()) ? 0 : Convert.ToInt32(selectedRow.Cells["ColumnVMPQtyOrd"].Value.ToString()), 0, 0, 1, Convert.ToInt32(_StdVar), Convert.ToInt32(_CardVar), 0, Convert.ToInt32(_PostSubIssues), Convert.ToInt32(_customerId), Convert.ToInt32(CustomerInfo.TransactionType.Special_Order), Convert.ToInt32(_CustomerStoreID), 0);
                                    // Unlike the subscription item, Price here is the unit price
                                    // rounded to two places and is not multiplied by the quantity,
                                    // so 3.99 with quantity 3 stays 3.99.
                                    var specialOrder = new QuariRel.Shared.RestHelperEntity.SubscriptionItems
                                    {
                                        Id = string.Empty,
                                        _Id = selectedRow.Cells["ColumnVMPVariant_Id"].Value.ToString(),
                                        IsChecked = true,
                                        Description = selectedRow.Cells["ColumnVMPLastItem"].Value.ToString(),
                                        SeriesNo = _SeriesCode,
                                        Sku = selectedRow.Cells["ColumnVMPSku"].Value.ToString(),
                                        Price = string.IsNullOrWhiteSpace(selectedRow.Cells["ColumnVMPPrice"].Value.ToString()) ? "0" : (Math.Round(Convert.ToDecimal(selectedRow.Cells["ColumnVMPPrice"].Value.ToString()),2)).ToString(),
                                        FocDate = selectedRow.Cells["ColumnVMPFocDate"].Value.ToString(),
                                        ShipDate = selectedRow.Cells["ColumnVMPShipDate"].Value.ToString(),                                       
                                        IsAdjustOrder=false,
                                        Qty=string.IsNullOrWhiteSpace(selectedRow.Cells["ColumnVMPQtyOrd"].Value.ToString()) ?0:Convert.ToInt32(selectedRow.Cells["ColumnVMPQtyOrd"].Value.ToString()),                              
                                    };
                                    specialOrdersList.Add(specialOrder);

                                }

                            }
                            else
                            {
                                // Replaces the stored quantity of the existing detail row named by
                                // the grid's rowguid with the new positive quantity.
                                if (!string.IsNullOrWhiteSpace(Convert.ToString(selectedRow.Cells["ColumnVMPVariantId"].Value)))
                                {
                                    {
                                        sqlControl2.Parameters.Clear();
                                        sqlControl2.AddParam(selectedRow.Cells["ColumnVMPVariantId"].Value, "@rowGuid", SqlDbType.NVarChar);
                                        sqlControl2.AddParam(Convert.ToInt32(selectedRow.Cells["ColumnVMPQtyOrd"].Value), "@Qty", SqlDbType.Int);
                                        sqlControl2.RunProc("db_UpdateSubscriptionQty");
                                    }
                                }
                            }
                        }
                        else
                        {
                            // A quantity lowered to zero or below is written the same way when the
                            // row has a rowguid. A row with neither a rowguid nor a positive
                            // quantity is skipped, since nothing exists to change.
                            if (!string.IsNullOrWhiteSpace(Convert.ToString(selectedRow.Cells["ColumnVMPVariantId"].Value)))
                            {
                                {
                                    sqlControl2.Parameters.Clear();
                                    sqlControl2.AddParam(selectedRow.Cells["ColumnVMPVariantId"].Value, "@rowGuid", SqlDbType.NVarChar);
                                    sqlControl2.AddParam(Convert.ToInt32(selectedRow.Cells["ColumnVMPQtyOrd"].Value), "@Qty", SqlDbType.Int);
                                    sqlControl2.RunProc("db_UpdateSubscriptionQty");
                                }
                            }
                        }
                    }
                }
                // Subscription items go out in one call labelled "Subscription"; the special-order
                // list uses the same arguments but the "SpecialOrders" label.
                if (subItemList.Count > 0)
                {
                    Utils.AddMultipleSubscriptionItems(subItemList,Convert.ToInt32(_customerId),_CustomerStoreID,true,_StdVar,_CardVar,false,0,0,_PostSubIssues,"Subscription",false);
                }
                if (specialOrdersList.Count > 0)
                {
                    Utils.AddMultipleSubscriptionItems(specialOrdersList, Convert.ToInt32(_customerId), _CustomerStoreID, true, _StdVar, _CardVar, false, 0, 0, _PostSubIssues, "SpecialOrders", false);
                }
                saveCompleted = true;
            }
            catch(Exception ex) { HelperMethods.addActionLog("frmVariantMaintancePopup UpdateVariantSubscription Error: " + ex.Message);
                CustomMessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
            finally
            {
                // Runs after both success and a caught error. It clears the transaction and series
                // state, reloads the dashboard so its figures match the database, and shows the
                // success notifier only when the save completed without error.
                sqlControl2.Dispose();
                _TransactionRowId =string.Empty; 
                _SeriesCode=string.Empty;
                if (_frmCustomerDashboard != null)
                {
                    _frmCustomerDashboard.loadCustomerData();
                }
                if (saveCompleted)
                {
                    SharedMethods.showNotifier("Data updated successfully.");
                }
            }
        }
        /// <summary>
        /// Clears the transaction and series state before closing; the customer, store and flag
        /// fields keep their values until the next loadSelectedData.
        /// </summary>
        private void btnVMPExit_Click(object sender, EventArgs e)
        {
            _TransactionRowId = string.Empty;
            _SeriesCode = string.Empty;
            Close();
        }
        #endregion
    }
}
