/*
 * Loads a customer's subscription or special-order items from the database into three grids and
 * turns the ticked rows into an order list. Each row is placed by date: FOC date still ahead, ship
 * date still ahead, or otherwise in stock. The constructor fills everything through loadCacheData,
 * which reads rows from a stored procedure, buckets each one, and calls ckecSequencOrder for each
 * placed row to fill its order-type combo with "Create New Order" plus the names of existing
 * orders. The combo handlers store the chosen order in CustomerInfo and open frmCreateNewOrder.
 * CreateOrder later reads every ticked row, marks it as an adjustment when its combo holds
 * anything but "Create New Order", and hands the list to Utils.AddMultipleSubscriptionItems. CustomerInfo is the shared
 * state read throughout: account, store, CallFrom mode and variant flags.
 */
using CommonShare;
using QuariRel.Shared.RestHelperEntity;
using PosFront;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using CustomControls;

namespace QuariRel
{
    public partial class frmCreateSubscriptionOrder : Form
    {
        /// <summary>
        /// Looked up once, when this form is built, by form name among the open forms. It is null
        /// when no form of that name is open at that moment, and CreateOrder refreshes the
        /// dashboard and closes this form only when it is not null.
        /// </summary>
        private frmCustomerDashboard _frmCustomerDashboard =
            (frmCustomerDashboard)Application.OpenForms["frmCustomerDashboard"];

        frmPayment frmpayment = new frmPayment();

        /// <summary>
        /// Builds the controls, the title and the filled grids before the form is shown, so the
        /// data is loaded from the constructor and not from a Load handler.
        /// </summary>
        public frmCreateSubscriptionOrder()
        {
            // Must run first, because the labels, grids and header checkboxes used below are
            // created here.
            InitializeComponent();
            // Pads the designer title with leading spaces so that it sits near the middle of the
            // title bar; this runs before CallFrom is checked.
            centerFormText();
            lblAccNo.Text = CustomerInfo.CustomerAcctNo;
            lblCustName.Text = CustomerInfo.CustomerName;
            // Fills all three grids and their order-type combos. CustomerInfo's account number,
            // store and CallFrom must already be set, because they go straight into the queries.
            loadCacheData();
            // "SpecialOrders" is the one CallFrom value that switches the form into special-order
            // mode; loadCacheData and ckecSequencOrder test the same literal string.
            if (CustomerInfo.CallFrom == "SpecialOrders")
            {
                Text = "Create Special Order";
                this.Refresh();
            }
            Activate();
        }

        /// <summary>
        /// Centres the title by prefixing spaces. It measures the trimmed title and one space in
        /// the form font, works out where the text must start for its middle to sit at half the
        /// form width, and adds spaces until one more would pass that point. Example: a width of
        /// 900 gives halfWidth 450, and a title measuring 200 gives startPos 350. With a 4-pixel
        /// space the loop runs 87 times and stops at paddedWidth 348, because 352 would pass 350.
        /// Adding the starting space gives a prefix of 88 spaces.
        /// </summary>
        private void centerFormText()
        {
            Graphics g = this.CreateGraphics();
            // Width / 2 is integer division done before the conversion to float, so an odd width
            // loses its half pixel; 901 gives 450.
            float halfWidth = this.Width / 2;
            SizeF textSize = g.MeasureString(this.Text.Trim(), this.Font);
            double startPos = halfWidth - textSize.Width / 2f;
            SizeF spaceSize = g.MeasureString(" ", this.Font);
            double spaceWidth = spaceSize.Width;
            string padding = " ";
            double paddedWidth = 0d;
            // Stops before the padding would pass startPos. A title wider than the form gives a
            // negative startPos, so the loop never runs and only the single starting space is
            // added.
            while (paddedWidth + spaceWidth < startPos)
            {
                padding += " ";
                paddedWidth += spaceWidth;
            }
            // Trim removes any earlier padding, so a second call works from the bare title again
            // instead of stacking more spaces.
            this.Text = padding + this.Text.Trim();
        }

        /// <summary>
        /// Fills the order-type combo in column 10 of one grid row. The first choice is always
        /// "Create New Order", followed by the OrderName of each existing order that the procedure
        /// returns for this customer, transaction type and row _Id. _index must be the row's
        /// position in the named grid; loadCacheData keeps that true by using one counter per grid.
        /// The selection is reset to "Create New Order", so a row counts as a new order until the
        /// user picks otherwise.
        /// </summary>
        private void ckecSequencOrder(int _index, string _id, string gridName)
        {
            // The transaction type follows CallFrom the same way loadCacheData does: Subscription
            // by default, Special_Order in special-order mode.
            var _transactionTypeid = Convert.ToInt32(CustomerInfo.TransactionType.Subscription);
            if (CustomerInfo.CallFrom == "SpecialOrders")
            {
                _transactionTypeid = Convert.ToInt32(CustomerInfo.TransactionType.Special_Order);
            }
            ArrayList value = new ArrayList();
            value.Add("Create New Order");
            DataGridViewComboBoxCell cbo = new DataGridViewComboBoxCell();
            // gridName is compared as a literal string, so a caller must pass one of these three
            // grid names exactly.
            if (gridName == "dgvAvlBefFocDate")
            {
                cbo = this.dgvAvlBefFocDate[10, _index] as DataGridViewComboBoxCell;
            }
            else if (gridName == "dgvBefArrivalDate")
            {
                cbo = this.dgvBefArrivalDate[10, _index] as DataGridViewComboBoxCell;
            }
            else if (gridName == "dgvAvlInStock")
            {
                cbo = this.dgvAvlInStock[10, _index] as DataGridViewComboBoxCell;
            }
            // Uses its own SQLCtrl, separate from the one loadCacheData is still reading when it
            // calls here, so each placed row costs one extra procedure call.
            SQLCtrl a = new SQLCtrl(DBConnections.DB_IP, DBConnections.DB_USER, DBConnections.DB_PASS,
            DBConnections.DB_NAME, false, 9999);
            try
            {
                {
                    a.AddParam(CustomerInfo.CustomerAcctNo, "@CustomerID", SqlDbType.Int);
                    a.AddParam(_transactionTypeid, "@StatusType", SqlDbType.Int);
                    a.AddParam(_id, "@_Id", SqlDbType.NVarChar);
                    a.RunProc("db_GetOrderListBySeriesId");
                    // Each returned row adds one order name after the default entry. When no rows
                    // come back, the list holds only "Create New Order".
                    while (a.sqlReader.Read())
                    {
                        value.Add(a.sqlReader["OrderName"].ToString());
                    }
                    // The BindingSource over the list becomes the cell's item source; column 10 in
                    // each grid is the DataGridViewComboBoxColumn built in the designer.
                    cbo.DataSource = new BindingSource(value, null);
                    // value[0] is always "Create New Order", and CreateOrder reads this default as
                    // "not an adjustment".
                    cbo.Value = value[0].ToString();
                    a.Close();
                }
            }
            finally
            {
                // The finally block disposes the SQLCtrl even when the query or the reader throws.
                if (a != null)
                    a.Dispose();
            }
        }

        private void loadCacheData()
        {
            // Resets the header text and name of column 10 in the first grid. CreateOrder reads
            // the combo by index 10 and the other cells by name, so the names must stay equal to
            // the designer's.
            DataGridViewComboBoxColumn cb = ((DataGridViewComboBoxColumn)this.dgvAvlBefFocDate.Columns[10]);
            cb.HeaderText = "";
            cb.Name = "AvlBefFocDateOrdType";
            // Clearing first makes each grid's row indexes start at 0, which the per-grid counters
            // below rely on.
            dgvAvlBefFocDate.Rows.Clear();
            dgvBefArrivalDate.Rows.Clear();
            dgvAvlInStock.Rows.Clear();
            SQLCtrl a = new SQLCtrl(DBConnections.DB_IP, DBConnections.DB_USER, DBConnections.DB_PASS,
            DBConnections.DB_NAME, false, 9999);
            try
            {
                {
                    // One counter per grid. Each is post-incremented when a row is added, so it
                    // passes the index of the row just added; the third in-stock row gets index 2.
                    int _availableBefDateRow = 0,
                    _befAfterDateRow = 0,
                    _availableInStockRow = 0;

                    a.AddParam(CustomerInfo.CustomerAcctNo, "@CustomerID", SqlDbType.Int);

                    if (CustomerInfo.CallFrom == "SpecialOrders")
                    {
                        a.AddParam(Convert.ToInt32(CustomerInfo.TransactionType.Special_Order), "@StatusType", SqlDbType.Int);
                        a.AddParam(0, "@IsOrder", SqlDbType.Int);
                        a.RunProc("db_GetCustomerSeriesCodeDetailsById");
                    }
                    else
                    {
                        a.AddParam(CustomerInfo.StoreID, "@CustomerStoreID", SqlDbType.Int);
                        a.AddParam(Convert.ToInt32(CustomerInfo.TransactionType.Subscription), "@StatusType", SqlDbType.Int);
                        a.RunProc("db_GetSubscriptionBySeriesCodeByCustomer");
                    }

                    // Each row is parsed and placed before the next Read, and ckecSequencOrder
                    // runs its query for that row while this reader stays open.
                    while (a.sqlReader.Read())
                    {
                        var _focDate = string.Empty;
                        DateTime? _focDateVal = null;
                        // foc_date is read as text. An empty or blank value leaves _focDate empty
                        // and _focDateVal null, which rules out the before-FOC grid later.
                        if (!string.IsNullOrWhiteSpace(a.sqlReader["foc_date"].ToString()))
                        {
                            try
                            {
                                // A value containing "T" is treated as ISO-style date-time text
                                // such as yyyy-MM-ddTHH:mm:ss. Replacing the T with a space lets
                                // Convert.ToDateTime read it in the current culture.
                                if (a.sqlReader["foc_date"].ToString().Contains("T"))
                                {
                                    System.DateTime dateTimeVal = Convert.ToDateTime(a.sqlReader["foc_date"].ToString().Replace("T", " "));
                                    // The display string is always MM/dd/yyyy in en-US form, while
                                    // _focDateVal keeps the full value, time included, for the
                                    // comparisons below.
                                    _focDate = dateTimeVal.ToString("MM/dd/yyyy", CultureInfo.CreateSpecificCulture("en-US"));
                                    _focDateVal = Convert.ToDateTime(a.sqlReader["foc_date"].ToString().Replace("T", " "));
                                }
                                else
                                {
                                    DateTime dateValue;
                                    // Without a "T", only exact MM/dd/yyyy text is accepted.
                                    // Anything else fails quietly and leaves the text empty and
                                    // the value null, with no exception thrown.
                                    if (DateTime.TryParseExact(a.sqlReader["foc_date"].ToString(), "MM/dd/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out dateValue))
                                    {
                                        _focDate = dateValue.ToString("MM/dd/yyyy", CultureInfo.CreateSpecificCulture("en-US"));
                                        _focDateVal = dateValue;
                                    }

                                }
                            }
                            catch (Exception ex)
                            {
                                try
                                {
                                    // Only an exception whose message contains this text gets a
                                    // second try, which reads the raw column value with
                                    // Convert.ToDateTime instead of its text. Any other exception
                                    // leaves the text empty and the value null.
                                    if (ex.Message.Contains("String was not recognized as a valid "))
                                    {
                                        var focdateval = Convert.ToDateTime(a.sqlReader["foc_date"]);
                                        focdateval = Convert.ToDateTime(focdateval.ToString());
                                        _focDate = focdateval.ToString("MM/dd/yyyy", CultureInfo.CreateSpecificCulture("en-US"));

                                        focdateval = Convert.ToDateTime(a.sqlReader["foc_date"]);
                                        _focDateVal = Convert.ToDateTime(focdateval.ToString());
                                    }
                                }
                                catch
                                {
                                    // If the retry also throws, both the text and the value are
                                    // cleared, so a half-set pair can't carry into the row.
                                    _focDate = string.Empty;
                                    _focDateVal = null;
                                }
                            }
                        }

                        var _shipDate = string.Empty;
                        DateTime? _shipDateVal = null;
                        // The ship date goes through the same three steps as foc_date: ISO-style
                        // text first, then exact MM/dd/yyyy, then a retry on the raw value.
                        if (!string.IsNullOrWhiteSpace(a.sqlReader["ship_date"].ToString()))
                        {
                            try
                            {
                                if (a.sqlReader["ship_date"].ToString().Contains("T"))
                                {
                                    System.DateTime dateTimeVal = Convert.ToDateTime(a.sqlReader["ship_date"].ToString().Replace("T", " "));
                                    _shipDate = dateTimeVal.ToString("MM/dd/yyyy", CultureInfo.CreateSpecificCulture("en-US"));
                                    _shipDateVal = Convert.ToDateTime(a.sqlReader["ship_date"].ToString().Replace("T", " "));
                                }
                                else
                                {
                                    DateTime dateValue;
                                    if (DateTime.TryParseExact(a.sqlReader["ship_date"].ToString(), "MM/dd/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out dateValue))
                                    {
                                        // Parses the same text a second time for display.
                                        // dateValue from TryParseExact already holds this value,
                                        // and it is what _shipDateVal keeps.
                                        System.DateTime dateTimeVal = DateTime.ParseExact(a.sqlReader["ship_date"].ToString(), "MM/dd/yyyy", CultureInfo.InvariantCulture);
                                        _shipDate = dateTimeVal.ToString("MM/dd/yyyy", CultureInfo.CreateSpecificCulture("en-US"));
                                        _shipDateVal = dateValue;
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                try
                                {
                                    if (ex.Message.Contains("String was not recognized as a valid "))
                                    {
                                        var shipdateval = Convert.ToDateTime(a.sqlReader["ship_date"]);
                                        shipdateval = Convert.ToDateTime(shipdateval.ToString());

                                        _shipDate = shipdateval.ToString("MM/dd/yyyy", CultureInfo.CreateSpecificCulture("en-US"));

                                        shipdateval = Convert.ToDateTime(a.sqlReader["ship_date"]);
                                        _shipDateVal = Convert.ToDateTime(shipdateval.ToString());

                                    }
                                }
                                catch
                                {
                                    _shipDate = string.Empty;
                                    _shipDateVal = null;
                                }
                            }
                        }

                        // In special-order mode every returned row is bucketed, whatever its
                        // variantType; the variant tests in the branches after this one apply only
                        // to subscriptions.
                        if (
                            CustomerInfo.CallFrom == "SpecialOrders"
                            )
                        {
                            // Bucket order is fixed. A FOC date of today or later wins. Only
                            // otherwise is the ship date tested, and only when both fail can the
                            // row go to the in-stock grid. FOC is compared with today's date at
                            // midnight, so a FOC date of today still counts as before FOC.
                            if (_focDateVal.HasValue && _focDateVal >= System.DateTime.Now.Date)
                            {
                                // Ten values fill columns 0 to 9: Id, Qty, _Id, check,
                                // Description, SeriesCode, sku, price, FOC date and ship date.
                                // Column 10, the combo, is filled by ckecSequencOrder right after.
                                // A blank Qty becomes 0 and a blank price becomes 0. Other prices
                                // are rounded to 2 places with Math.Round's default to-even rule,
                                // so 2.345 becomes 2.34.
                                dgvAvlBefFocDate.Rows.Add(
                                    a.sqlReader["Id"].ToString(),
                                    string.IsNullOrWhiteSpace(a.sqlReader["Qty"].ToString()) ? 0 : Convert.ToInt32(a.sqlReader["Qty"].ToString()),
                                    a.sqlReader["_Id"].ToString(),
                                    1,
                                    a.sqlReader["Description"].ToString(),
                                    a.sqlReader["SeriesCode"].ToString(),
                                    a.sqlReader["sku"].ToString(),
                                    string.IsNullOrWhiteSpace(a.sqlReader["price"].ToString()) ? decimal.Zero : Math.Round(Convert.ToDecimal(a.sqlReader["price"].ToString()), 2),
                                    _focDate,
                                    _shipDate
                                    );
                                ckecSequencOrder(_availableBefDateRow++, a.sqlReader["_Id"].ToString(), "dgvAvlBefFocDate");
                            }
                            else if (_shipDateVal.HasValue && System.DateTime.Now.Date <= _shipDateVal)
                            {
                                dgvBefArrivalDate.Rows.Add(
                                    a.sqlReader["Id"].ToString(),
                                    string.IsNullOrWhiteSpace(a.sqlReader["Qty"].ToString()) ? 0 : Convert.ToInt32(a.sqlReader["Qty"].ToString()),
                                    a.sqlReader["_Id"].ToString(),
                                    1,
                                    a.sqlReader["Description"].ToString(),
                                    a.sqlReader["SeriesCode"].ToString(),
                                    a.sqlReader["sku"].ToString(),
                                    string.IsNullOrWhiteSpace(a.sqlReader["price"].ToString()) ? decimal.Zero : Math.Round(Convert.ToDecimal(a.sqlReader["price"].ToString()), 2),
                                    _focDate,
                                    _shipDate
                                    );
                                ckecSequencOrder(_befAfterDateRow++, a.sqlReader["_Id"].ToString(), "dgvBefArrivalDate");
                            }
                            else
                            {
                                // A row goes to the in-stock grid only when QtyOnhand is above 0.
                                // A row with no usable future date and no stock appears in no
                                // grid.
                                if (Convert.ToInt32(a.sqlReader["QtyOnhand"]) > 0)
                                {
                                    dgvAvlInStock.Rows.Add(
                                        a.sqlReader["Id"].ToString(),
                                        string.IsNullOrWhiteSpace(a.sqlReader["Qty"].ToString()) ? 0 : Convert.ToInt32(a.sqlReader["Qty"].ToString()),
                                        a.sqlReader["_Id"].ToString(),
                                        1,
                                        a.sqlReader["Description"].ToString(),
                                        a.sqlReader["SeriesCode"].ToString(),
                                        a.sqlReader["sku"].ToString(),
                                        string.IsNullOrWhiteSpace(a.sqlReader["price"].ToString()) ? decimal.Zero : Math.Round(Convert.ToDecimal(a.sqlReader["price"].ToString()), 2),
                                        _focDate,
                                        _shipDate
                                    );
                                    ckecSequencOrder(_availableInStockRow++, a.sqlReader["_Id"].ToString(), "dgvAvlInStock");
                                }
                            }
                        }
                        else if (a.sqlReader["variantType"].ToString().ToLower() == "main" && CustomerInfo.CallFrom != "SpecialOrders")
                        {
                            if (_focDateVal.HasValue && _focDateVal >= System.DateTime.Now.Date)
                            {
                                dgvAvlBefFocDate.Rows.Add(
                                    a.sqlReader["Id"].ToString(),
                                    string.IsNullOrWhiteSpace(a.sqlReader["Qty"].ToString()) ? 0 : Convert.ToInt32(a.sqlReader["Qty"].ToString()),
                                    a.sqlReader["_Id"].ToString(),
                                    1,
                                    a.sqlReader["Description"].ToString(),
                                    a.sqlReader["SeriesCode"].ToString(),
                                    a.sqlReader["sku"].ToString(),
                                    string.IsNullOrWhiteSpace(a.sqlReader["price"].ToString()) ? decimal.Zero : Math.Round(Convert.ToDecimal(a.sqlReader["price"].ToString()), 2),
                                    _focDate,
                                    _shipDate
                                    );
                                ckecSequencOrder(_availableBefDateRow++, a.sqlReader["_Id"].ToString(), "dgvAvlBefFocDate");
                            }
                            else if (_shipDateVal.HasValue && System.DateTime.Now.Date <= _shipDateVal)
                            {
                                dgvBefArrivalDate.Rows.Add(
                                    a.sqlReader["Id"].ToString(),
                                    string.IsNullOrWhiteSpace(a.sqlReader["Qty"].ToString()) ? 0 : Convert.ToInt32(a.sqlReader["Qty"].ToString()),
                                    a.sqlReader["_Id"].ToString(),
                                    1,
                                    a.sqlReader["Description"].ToString(),
                                    a.sqlReader["SeriesCode"].ToString(),
                                    a.sqlReader["sku"].ToString(),
                                    string.IsNullOrWhiteSpace(a.sqlReader["price"].ToString()) ? decimal.Zero : Math.Round(Convert.ToDecimal(a.sqlReader["price"].ToString()), 2),
                                    _focDate,
                                    _shipDate
                                    );
                                ckecSequencOrder(_befAfterDateRow++, a.sqlReader["_Id"].ToString(), "dgvBefArrivalDate");
                            }
                            else
                            {
                                if (Convert.ToInt32(a.sqlReader["QtyOnhand"]) > 0)
                                {
                                    dgvAvlInStock.Rows.Add(
                                        a.sqlReader["Id"].ToString(),
                                        string.IsNullOrWhiteSpace(a.sqlReader["Qty"].ToString()) ? 0 : Convert.ToInt32(a.sqlReader["Qty"].ToString()),
                                        a.sqlReader["_Id"].ToString(),
                                        1,
                                        a.sqlReader["Description"].ToString(),
                                        a.sqlReader["SeriesCode"].ToString(),
                                        a.sqlReader["sku"].ToString(),
                                        string.IsNullOrWhiteSpace(a.sqlReader["price"].ToString()) ? decimal.Zero : Math.Round(Convert.ToDecimal(a.sqlReader["price"].ToString()), 2),
                                        _focDate,
                                        _shipDate
                                    );
                                    ckecSequencOrder(_availableInStockRow++, a.sqlReader["_Id"].ToString(), "dgvAvlInStock");
                                }
                            }
                        }
                        else if (
                            CustomerInfo.IsStdVar
                              &&

                             a.sqlReader["variantType"].ToString().ToLower() == "standard" && CustomerInfo.CallFrom != "SpecialOrders")
                        {
                            // "standard" variants are listed only when CustomerInfo.IsStdVar is
                            // set; the bucketing inside repeats the main-variant rules exactly.
                            if (_focDateVal.HasValue && _focDateVal >= System.DateTime.Now.Date)
                            {
                                dgvAvlBefFocDate.Rows.Add(
                                    a.sqlReader["Id"].ToString(),
                                    string.IsNullOrWhiteSpace(a.sqlReader["Qty"].ToString()) ? 0 : Convert.ToInt32(a.sqlReader["Qty"].ToString()),
                                    a.sqlReader["_Id"].ToString(),
                                    1,
                                    a.sqlReader["Description"].ToString(),
                                    a.sqlReader["SeriesCode"].ToString(),
                                    a.sqlReader["sku"].ToString(),
                                    string.IsNullOrWhiteSpace(a.sqlReader["price"].ToString()) ? decimal.Zero : Math.Round(Convert.ToDecimal(a.sqlReader["price"].ToString()), 2),
                                    _focDate,
                                    _shipDate
                                    );
                                ckecSequencOrder(_availableBefDateRow++, a.sqlReader["_Id"].ToString(), "dgvAvlBefFocDate");
                            }
                            else if (_shipDateVal.HasValue && System.DateTime.Now.Date <= _shipDateVal)
                            {
                                dgvBefArrivalDate.Rows.Add(
                                    a.sqlReader["Id"].ToString(),
                                    string.IsNullOrWhiteSpace(a.sqlReader["Qty"].ToString()) ? 0 : Convert.ToInt32(a.sqlReader["Qty"].ToString()),
                                    a.sqlReader["_Id"].ToString(),
                                    1,
                                    a.sqlReader["Description"].ToString(),
                                    a.sqlReader["SeriesCode"].ToString(),
                                    a.sqlReader["sku"].ToString(),
                                    string.IsNullOrWhiteSpace(a.sqlReader["price"].ToString()) ? decimal.Zero : Math.Round(Convert.ToDecimal(a.sqlReader["price"].ToString()), 2),
                                    _focDate,
                                    _shipDate
                                    );
                                ckecSequencOrder(_befAfterDateRow++, a.sqlReader["_Id"].ToString(), "dgvBefArrivalDate");
                            }
                            else
                            {
                                if (Convert.ToInt32(a.sqlReader["QtyOnhand"]) > 0)
                                {
                                    dgvAvlInStock.Rows.Add(
                                        a.sqlReader["Id"].ToString(),
                                        string.IsNullOrWhiteSpace(a.sqlReader["Qty"].ToString()) ? 0 : Convert.ToInt32(a.sqlReader["Qty"].ToString()),
                                        a.sqlReader["_Id"].ToString(),
                                        1,
                                        a.sqlReader["Description"].ToString(),
                                        a.sqlReader["SeriesCode"].ToString(),
                                        a.sqlReader["sku"].ToString(),
                                        string.IsNullOrWhiteSpace(a.sqlReader["price"].ToString()) ? decimal.Zero : Math.Round(Convert.ToDecimal(a.sqlReader["price"].ToString()), 2),
                                        _focDate,
                                        _shipDate
                                    );
                                    ckecSequencOrder(_availableInStockRow++, a.sqlReader["_Id"].ToString(), "dgvAvlInStock");
                                }
                            }
                        }
                        else if (
                             CustomerInfo.IsCardVar
                              &&
                              a.sqlReader["variantType"].ToString().ToLower() == "cardstock" && CustomerInfo.CallFrom != "SpecialOrders")
                        {
                            // "cardstock" variants need CustomerInfo.IsCardVar. Any variantType
                            // other than main, standard or cardstock is never listed in
                            // subscription mode.
                            if (_focDateVal.HasValue && _focDateVal >= System.DateTime.Now.Date)
                            {
                                dgvAvlBefFocDate.Rows.Add(
                                a.sqlReader["Id"].ToString(),
                                string.IsNullOrWhiteSpace(a.sqlReader["Qty"].ToString()) ? 0 : Convert.ToInt32(a.sqlReader["Qty"].ToString()),
                                a.sqlReader["_Id"].ToString(),
                                1,
                                a.sqlReader["Description"].ToString(),
                                a.sqlReader["SeriesCode"].ToString(),
                                a.sqlReader["sku"].ToString(),
                                string.IsNullOrWhiteSpace(a.sqlReader["price"].ToString()) ? decimal.Zero : Math.Round(Convert.ToDecimal(a.sqlReader["price"].ToString()), 2),
                                _focDate,
                                _shipDate
                                );
                                ckecSequencOrder(_availableBefDateRow++, a.sqlReader["_Id"].ToString(), "dgvAvlBefFocDate");
                            }
                            else if (_shipDateVal.HasValue && System.DateTime.Now.Date <= _shipDateVal)
                            {
                                dgvBefArrivalDate.Rows.Add(
                                    a.sqlReader["Id"].ToString(),
                                    string.IsNullOrWhiteSpace(a.sqlReader["Qty"].ToString()) ? 0 : Convert.ToInt32(a.sqlReader["Qty"].ToString()),
                                    a.sqlReader["_Id"].ToString(),
                                    1,
                                    a.sqlReader["Description"].ToString(),
                                    a.sqlReader["SeriesCode"].ToString(),
                                    a.sqlReader["sku"].ToString(),
                                    string.IsNullOrWhiteSpace(a.sqlReader["price"].ToString()) ? decimal.Zero : Math.Round(Convert.ToDecimal(a.sqlReader["price"].ToString()), 2),
                                    _focDate,
                                    _shipDate
                                    );
                                ckecSequencOrder(_befAfterDateRow++, a.sqlReader["_Id"].ToString(), "dgvBefArrivalDate");
                            }
                            else
                            {
                                if (Convert.ToInt32(a.sqlReader["QtyOnhand"]) > 0)
                                {
                                    dgvAvlInStock.Rows.Add(
                                        a.sqlReader["Id"].ToString(),
                                        string.IsNullOrWhiteSpace(a.sqlReader["Qty"].ToString()) ? 0 : Convert.ToInt32(a.sqlReader["Qty"].ToString()),
                                        a.sqlReader["_Id"].ToString(),
                                        1,
                                        a.sqlReader["Description"].ToString(),
                                        a.sqlReader["SeriesCode"].ToString(),
                                        a.sqlReader["sku"].ToString(),
                                        string.IsNullOrWhiteSpace(a.sqlReader["price"].ToString()) ? decimal.Zero : Math.Round(Convert.ToDecimal(a.sqlReader["price"].ToString()), 2),
                                        _focDate,
                                        _shipDate
                                    );
                                    ckecSequencOrder(_availableInStockRow++, a.sqlReader["_Id"].ToString(), "dgvAvlInStock");
                                }
                            }
                        }
                    }
                    // The columns come from the designer; with AutoGenerateColumns false, binding
                    // a data source would not add columns of its own.
                    dgvAvlBefFocDate.AutoGenerateColumns = false;
                    dgvBefArrivalDate.AutoGenerateColumns = false;
                    dgvAvlInStock.AutoGenerateColumns = false;

                    dgvAvlBefFocDate.AllowUserToAddRows = false;
                    dgvBefArrivalDate.AllowUserToAddRows = false;
                    dgvAvlInStock.AllowUserToAddRows = false;
                    // The header checkboxes start checked in the designer, matching the ticked
                    // rows. An empty grid gets its header unchecked, which fires that header's
                    // CheckedChanged handler over zero rows.
                    if (dgvAvlBefFocDate.Rows.Count == 0)
                    {
                        ChkAllAvlBefFocDate.Checked = false;
                    }
                    if (dgvBefArrivalDate.Rows.Count == 0)
                    {
                        ChkAlldgvBefArrivalDate.Checked = false;
                    }
                    if (dgvAvlInStock.Rows.Count == 0)
                    {
                        ChkAlldgvAvlInStock.Checked = false;
                    }
                    a.Close();
                }
            }
            finally
            {
                if (a != null)
                    a.Dispose();
            }
        }

        /// <summary>
        /// Only opens frmCreateSubscriptionOrderConfirm as a modal dialog and disposes it
        /// afterwards. The posting work is in the public CreateOrder, which this handler does not
        /// call.
        /// </summary>
        private void btnCSOPost_Click(object sender, EventArgs e)
        {
            using (frmCreateSubscriptionOrderConfirm frm = new frmCreateSubscriptionOrderConfirm())
            {
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Gathers the ticked rows from the three grids, in FOC, arrival and in-stock order, into
        /// SubscriptionItems. The list goes to Utils.AddMultipleSubscriptionItems with the customer's account, store, variant
        /// flags, PostSubIssues and CallFrom. A row counts as ticked when its check cell converts
        /// to true: the 1 set on load and the true set by a header checkbox both do, and a null
        /// value gives false. On success the dashboard reloads its customer data and this form
        /// closes. Any exception is only written to the action log, and the form stays open.
        /// </summary>
        public void CreateOrder()
        {
            List<SubscriptionItems> _subscriptionItems = new List<SubscriptionItems>();
            try
            {
                foreach (DataGridViewRow row in dgvAvlBefFocDate.Rows)
                {
                    // The same cell is read again into IsChecked, so every item added has
                    // IsChecked true.
                    bool _IsChecked = Convert.ToBoolean(row.Cells["AvlBefFocDateChk"].Value);
                    if (_IsChecked)
                    {
                        // IsAdjustOrder is true for any combo value other than "Create New Order",
                        // that is, when the user picked an existing order name. Price, FocDate and
                        // ShipDate go across as display text, such as "2.34" and an MM/dd/yyyy
                        // date.
                        SubscriptionItems _subscription = new SubscriptionItems()
                        {
                            Id = row.Cells["AvlBefFocDateId"].Value.ToString(),
                            Qty = Convert.ToInt32(row.Cells["AvlBefFocDateQty"].Value),
                            _Id = row.Cells["AvlBefFocDate_Id"].Value.ToString(),
                            IsChecked = Convert.ToBoolean(row.Cells["AvlBefFocDateChk"].Value),
                            Description = row.Cells["AvlBefFocDateDescription"].Value.ToString(),
                            SeriesNo = row.Cells["AvlBefFocDateSeriesNo"].Value.ToString(),
                            Sku = row.Cells["AvlBefFocDateSku"].Value.ToString(),
                            Price = row.Cells["AvlBefFocDatePrice"].Value.ToString(),
                            FocDate = row.Cells["AvlBefFocDateFocDate"].Value.ToString(),
                            ShipDate = row.Cells["AvlBefFocDateShipDate"].Value.ToString(),
                            IsAdjustOrder = row.Cells[10].Value.ToString() != "Create New Order"

                        };
                        _subscriptionItems.Add(_subscription);
                    }
                }
                foreach (DataGridViewRow row in dgvBefArrivalDate.Rows)
                {
                    bool _IsChecked = Convert.ToBoolean(row.Cells["dgvBefArrivalDateBlank"].Value);
                    if (_IsChecked)
                    {
                        SubscriptionItems _subscription = new SubscriptionItems()
                        {
                            Id = row.Cells["dgvBefArrivalDateId"].Value.ToString(),
                            Qty = Convert.ToInt32(row.Cells["dgvBefArrivalDateQty"].Value),
                            _Id = row.Cells["dgvBefArrivalDate_Id"].Value.ToString(),
                            IsChecked = Convert.ToBoolean(row.Cells["dgvBefArrivalDateBlank"].Value),
                            Description = row.Cells["dgvBefArrivalDateDescription"].Value.ToString(),
                            SeriesNo = row.Cells["dgvBefArrivalDateSeriesNo"].Value.ToString(),
                            Sku = row.Cells["dgvBefArrivalDateSku"].Value.ToString(),
                            Price = row.Cells["dgvBefArrivalDatePrice"].Value.ToString(),
                            FocDate = row.Cells["dgvBefArrivalDateFocDate"].Value.ToString(),
                            ShipDate = row.Cells["dgvBefArrivalDateShipDate"].Value.ToString(),
                            IsAdjustOrder = row.Cells[10].Value.ToString() != "Create New Order"

                        };
                        _subscriptionItems.Add(_subscription);
                    }
                }
                foreach (DataGridViewRow row in dgvAvlInStock.Rows)
                {
                    bool _IsChecked = Convert.ToBoolean(row.Cells["dgvAvlInStockBlank"].Value);
                    if (_IsChecked)
                    {
                        SubscriptionItems _subscription = new SubscriptionItems()
                        {
                            Id = row.Cells["dgvAvlInStockId"].Value.ToString(),
                            Qty = Convert.ToInt32(row.Cells["dgvAvlInStockQty"].Value),
                            _Id = row.Cells["dgvAvlInStock_Id"].Value.ToString(),
                            IsChecked = Convert.ToBoolean(row.Cells["dgvAvlInStockBlank"].Value),
                            Description = row.Cells["dgvAvlInStockDescription"].Value.ToString(),
                            SeriesNo = row.Cells["dgvAvlInStockSeriesNo"].Value.ToString(),
                            Sku = row.Cells["dgvAvlInStockSku"].Value.ToString(),
                            Price = row.Cells["dgvAvlInStockPrice"].Value.ToString(),
                            FocDate = row.Cells["dgvAvlInStockFocDate"].Value.ToString(),
                            ShipDate = row.Cells["dgvAvlInStockShipDate"].Value.ToString(),
                            IsAdjustOrder = row.Cells[10].Value.ToString() != "Create New Order"

                        };
                        _subscriptionItems.Add(_subscription);
                    }
                }

                // The account number is converted to int here, so a non-numeric CustomerAcctNo
                // throws and ends up only in the action log.
                Utils.AddMultipleSubscriptionItems(_subscriptionItems, Convert.ToInt32(CustomerInfo.CustomerAcctNo), CustomerInfo.StoreID, true, CustomerInfo.IsStdVar, CustomerInfo.IsCardVar, false, 0, 0, CustomerInfo.PostSubIssues, CustomerInfo.CallFrom, false);

                // When no dashboard was open at construction, the list has still been passed on,
                // but nothing is refreshed and this form does not close.
                if (_frmCustomerDashboard != null)
                {
                    _frmCustomerDashboard.loadCustomerData();
                    Close();
                }
            }
            catch (Exception ex)
            {
                // The error is logged with this prefix and no message is shown to the user.
                HelperMethods.addActionLog("frmCreateSubscriptionOrderCreateOrder error " + ex.Message);
            }

        }

        /// <summary>
        /// DataGridView hands out its editing control when a cell enters edit mode. Here only
        /// column 10, the order-type combo, gets a SelectedIndexChanged hook.
        /// </summary>
        private void dgvAvlBefFocDate_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            int iColumn = this.dgvAvlBefFocDate.CurrentCell.ColumnIndex;
            if (iColumn == 10) //Desired Column
            {
                bool isValid = e.Control is ComboBox;
                if (isValid)
                {
                    var cb = e.Control as ComboBox;
                    if (cb != null)
                    {
                        // The grid reuses the same ComboBox editor across edits. Removing the
                        // handler before adding it keeps exactly one subscription, instead of
                        // adding one more on every edit.
                        cb.SelectedIndexChanged -= new EventHandler(cb_SelectedIndexChanged);
                        cb.SelectedIndexChanged += new EventHandler(cb_SelectedIndexChanged);
                    }
                }
            }
        }

        /// <summary>
        /// Picking anything other than "Create New Order" stores the current row's Sku (Cells[6])
        /// through SetSeriesId and the chosen order name through SetorderId, then opens
        /// frmCreateNewOrder as a modal dialog. Both CustomerInfo values are set before that dialog
        /// is constructed. Picking "Create New Order" does nothing here and leaves the row as a new
        /// order for CreateOrder.
        /// </summary>
        void cb_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cb = sender as ComboBox;
            // SelectedItem can be null while the combo's items are being set or cleared, so those
            // events are skipped.
            if (cb.SelectedItem != null)
            {
                if (cb.SelectedItem.ToString() != "Create New Order")
                {
                    CustomerInfo.SetSeriesId(this.dgvAvlBefFocDate.Rows[this.dgvAvlBefFocDate.CurrentCell.RowIndex].Cells[6].Value.ToString());
                    CustomerInfo.SetorderId(cb.SelectedItem.ToString());
                    using (frmCreateNewOrder frm = new frmCreateNewOrder())
                    {
                        frm.ShowDialog();
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same detach-then-attach wiring as the FOC grid, with cb_SelectedIndexChanged1
        /// as the handler.
        /// </summary>
        private void dgvBefArrivalDate_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            int iColumn = this.dgvBefArrivalDate.CurrentCell.ColumnIndex;
            if (iColumn == 10) //Desired Column
            {
                bool isValid = e.Control is ComboBox;
                if (isValid)
                {
                    var cb = e.Control as ComboBox;
                    if (cb != null)
                    {
                        cb.SelectedIndexChanged -= new EventHandler(cb_SelectedIndexChanged1);
                        cb.SelectedIndexChanged += new EventHandler(cb_SelectedIndexChanged1);
                    }
                }
            }
        }

        /// <summary>
        /// Same flow as cb_SelectedIndexChanged: an existing order name sets the series and order
        /// ids in CustomerInfo and opens frmCreateNewOrder as a modal dialog, while "Create New
        /// Order" does nothing.
        /// </summary>
        void cb_SelectedIndexChanged1(object sender, EventArgs e)
        {
            ComboBox cb = sender as ComboBox;
            if (cb.SelectedItem != null)
            {
                if (cb.SelectedItem.ToString() != "Create New Order")
                {
                    CustomerInfo.SetSeriesId(this.dgvBefArrivalDate.Rows[this.dgvBefArrivalDate.CurrentCell.RowIndex].Cells[6].Value.ToString());
                    CustomerInfo.SetorderId(cb.SelectedItem.ToString());
                    using (frmCreateNewOrder frm = new frmCreateNewOrder())
                    {
                        frm.ShowDialog();
                    }
                }
            }

        }

        /// <summary>
        /// Uses the same detach-then-attach wiring as the other grids, with
        /// cb_SelectedIndexChanged2 as the handler.
        /// </summary>
        private void dgvAvlInStock_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            int iColumn = this.dgvAvlInStock.CurrentCell.ColumnIndex;
            if (iColumn == 10) //Desired Column
            {
                bool isValid = e.Control is ComboBox;
                if (isValid)
                {
                    var cb = e.Control as ComboBox;
                    if (cb != null)
                    {
                        cb.SelectedIndexChanged -= new EventHandler(cb_SelectedIndexChanged2);
                        cb.SelectedIndexChanged += new EventHandler(cb_SelectedIndexChanged2);
                    }
                }
            }
        }

        /// <summary>
        /// Same flow as cb_SelectedIndexChanged1: a chosen order name is stored in CustomerInfo
        /// before frmCreateNewOrder opens as a modal dialog.
        /// </summary>
        void cb_SelectedIndexChanged2(object sender, EventArgs e)
        {
            ComboBox cb = sender as ComboBox;
            if (cb.SelectedItem != null)
            {
                if (cb.SelectedItem.ToString() != "Create New Order")
                {
                    CustomerInfo.SetSeriesId(this.dgvAvlInStock.Rows[this.dgvAvlInStock.CurrentCell.RowIndex].Cells[6].Value.ToString());
                    CustomerInfo.SetorderId(cb.SelectedItem.ToString());
                    using (frmCreateNewOrder frm = new frmCreateNewOrder())
                    {
                        frm.ShowDialog();
                    }
                }
            }
        }

        /// <summary>
        /// Sets every row's check cell to the header's state. CreateOrder reads these cells, so
        /// this header puts the whole before-FOC group into the posted order or takes it out.
        /// </summary>
        private void ChkAllAvlBefFocDate_CheckedChanged(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dgvAvlBefFocDate.Rows)
            {
                row.Cells["AvlBefFocDateChk"].Value = ChkAllAvlBefFocDate.Checked;
            }
        }

        /// <summary>
        /// Same toggle for the before-arrival grid, driven by its own header checkbox and its
        /// dgvBefArrivalDateBlank column.
        /// </summary>
        private void ChkAlldgvBefArrivalDate_CheckedChanged(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dgvBefArrivalDate.Rows)
            {
                row.Cells["dgvBefArrivalDateBlank"].Value = ChkAlldgvBefArrivalDate.Checked;
            }
        }

        /// <summary>
        /// Same toggle for the in-stock grid. With no rows, as after loadCacheData unchecks an
        /// empty grid's header, the loop changes nothing.
        /// </summary>
        private void ChkAlldgvAvlInStock_CheckedChanged(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dgvAvlInStock.Rows)
            {
                row.Cells["dgvAvlInStockBlank"].Value = ChkAlldgvAvlInStock.Checked;
            }
        }
    }
}
