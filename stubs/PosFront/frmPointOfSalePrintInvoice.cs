/*
 * Stand-in for the host point-of-sale program's invoice window: shows one transaction, found by
 * its rowguid, with its lines from TransactionDetails, as plain text.
 */
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using CustomControls;

namespace PosFront
{
    public class frmPointOfSalePrintInvoice : Form
    {
        public string TransactionGUID;

        private readonly TextBox txtInvoice = new TextBox
        {
            Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill,
            Font = new Font(FontFamily.GenericMonospace, 9F)
        };

        public frmPointOfSalePrintInvoice()
        {
            Text = "Invoice";
            ClientSize = new Size(600, 500);
            Controls.Add(txtInvoice);
        }

        /// <summary>
        /// Reads the transaction and its lines into the window. The host's print, e-mail and
        /// in-POS options are not modelled by the stand-in.
        /// </summary>
        public void LoadInvoice(bool print, bool email, bool isInPos)
        {
            StringBuilder text = new StringBuilder();
            using (SQLCtrl sql = new SQLCtrl())
            {
                sql.AddParam(new System.Guid(TransactionGUID), "@rowguid", SqlDbType.UniqueIdentifier);
                sql.ReaderQuery("SELECT TransactionNumber, TransactionTypeID, CustomerID, CustomerStoreID FROM Transactions WHERE rowguid = @rowguid");
                if (sql.sqlReader.Read())
                {
                    text.AppendLine(SharedMethods.getTransactionTypeName(System.Convert.ToInt32(sql.sqlReader["TransactionTypeID"]))
                        + " " + sql.sqlReader["TransactionNumber"]);
                    text.AppendLine("Customer " + sql.sqlReader["CustomerStoreID"] + "-" + sql.sqlReader["CustomerID"]);
                    text.AppendLine();
                }
                sql.ReaderQuery("SELECT Sku, Description, Qty, Price FROM TransactionDetails WHERE TransactionsRowguid = @rowguid");
                while (sql.sqlReader.Read())
                {
                    text.AppendLine(string.Format("{0,-16} {1,-32} {2,6} {3,10}", sql.sqlReader["Sku"], sql.sqlReader["Description"],
                        sql.sqlReader["Qty"], sql.sqlReader["Price"]));
                }
                sql.Close();
            }
            txtInvoice.Text = text.ToString();
        }
    }
}
