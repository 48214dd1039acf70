/*
 * Fills a popup with the latest inventory order details for the current series. The constructor
 * runs one stored-procedure lookup before the form is shown, and Load afterwards only changes how
 * the date is displayed. The series, store and calling screen come from shared static state. Only
 * the first returned row is copied into the text boxes and date picker.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CustomControls;
using CommonShare;
using System.Data.SqlClient;
using System.Data.SqlTypes;

namespace QuariRel
{
    public partial class frmCreateNewOrder : CustomForm
    {
        #region ------------------Constructor------------------
        public frmCreateNewOrder()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because the lookup writes into controls that are
            // created there.
            LoadPreviousOrderSeriesDetail();
        }
        #endregion

        #region ------------------Events------------------
        private void frmCreateNewOrder_Load(object sender, EventArgs e)
        {
            dtpCNO.Format = DateTimePickerFormat.Custom;
            // Overrides the designer's Short date format so that the time of the order's timestamp
            // is also visible.
            dtpCNO.CustomFormat = "MM/dd/yyyy hh:mm:ss tt";
        }
        #endregion

        #region ------------Main Subroutine-----------------
        /// <summary>
        /// Loads the previous order series detail.
        /// </summary>
        private void LoadPreviousOrderSeriesDetail()
        {
            try
            {
                int TransactionType = Convert.ToInt32(CommonShare.CustomerInfo.TransactionType.Subscription);
                // This is an exact, case-sensitive string match; any other caller keeps the
                // Subscription type.
                if (CustomerInfo.CallFrom == "SpecialOrders")
                {
                    TransactionType = Convert.ToInt32(CommonShare.CustomerInfo.TransactionType.Special_Order);
                }
                // The using block disposes the connection even when an exception jumps to the
                // catch below.
                using (SQLCtrl sqlCtrl = new SQLCtrl(DBConnections.DB_IP, DBConnections.DB_USER, DBConnections.DB_PASS, DBConnections.DB_NAME, false, 9999))
                {
                    sqlCtrl.AddParam(CommonShare.CustomerInfo.SeriesId, "@Sku", SqlDbType.NVarChar);
                    sqlCtrl.AddParam(CustomControls.Stores.StoreID, "@storeid", SqlDbType.NVarChar);
                    sqlCtrl.AddParam(1, "@ShowAll", SqlDbType.NVarChar);
                    sqlCtrl.AddParam(DBNull.Value, "@InventoryOrderID", SqlDbType.NVarChar);
                    sqlCtrl.AddParam(DBNull.Value, "@InventoryOrderStoreID", SqlDbType.NVarChar);
                    sqlCtrl.AddParam(DBNull.Value, "@ShowMonthlySold", SqlDbType.NVarChar);
                    sqlCtrl.AddParam(TransactionType, "@TransactionTypeID", SqlDbType.Int);
                    sqlCtrl.RunProc("GetInventoryBySku");
                    // If no row is returned, every control keeps its designer default text.
                    if (sqlCtrl.sqlReader.Read())
                    {
                        //collection is not empty
                        txtCNOPoNumber.Text = sqlCtrl.sqlReader["MainSku"].ToString();
                        // A null timestamp becomes an empty string, which Convert.ToDateTime
                        // rejects; the catch below then reports it.
                        dtpCNO.Value = Convert.ToDateTime(sqlCtrl.sqlReader["SysTimeStamp"].ToString());
                        // A null count is shown as "0" instead of an empty box; for example,
                        // DBNull gives "" and so "0", while 5 gives "5".
                        txtCNOOrdered.Text = string.IsNullOrEmpty(sqlCtrl.sqlReader["QtyOnOrder"].ToString()) ? "0" : Convert.ToInt32(sqlCtrl.sqlReader["QtyOnOrder"]).ToString();
                        txtCNOReserved.Text = string.IsNullOrEmpty(sqlCtrl.sqlReader["QtyReceived"].ToString()) ? "0" : Convert.ToInt32(sqlCtrl.sqlReader["QtyReceived"]).ToString();
                        txtCNOAvailable.Text = string.IsNullOrEmpty(sqlCtrl.sqlReader["QtyOnHand"].ToString()) ? "0" : Convert.ToInt32(sqlCtrl.sqlReader["QtyOnHand"]).ToString();
                    }
                    sqlCtrl.Close();
                }
            }
            catch (Exception ex)
            {
                // After the error is logged and shown, the form still opens with any fields filled
                // before the failure.
                HelperMethods.addActionLog("frmCreateNewOrder LoadPreviousOrderSeriesDetail error " + ex.Message);
                CustomMessageBox.Show(ex.Message);
            }
        }
        #endregion
    }
}
