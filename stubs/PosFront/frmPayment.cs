/*
 * Stand-in for the host point-of-sale program's payment window: only the fields that the comic
 * module reads when it saves an order (change due, notes, PO number, expiry date).
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PosFront
{
    public class frmPayment : Form
    {
        public decimal ChangeDue;
        public TextBox txtInternalNotes = new TextBox();
        public TextBox txtInvoiceNotes = new TextBox();
        public TextBox txtPONumber = new TextBox();
        public DateTimePicker dtpTransactionExpiryDate = new DateTimePicker();

        public frmPayment()
        {
            Text = "Payment";
            ClientSize = new Size(330, 150);
            AddRow(0, "Internal notes", txtInternalNotes);
            AddRow(1, "Invoice notes", txtInvoiceNotes);
            AddRow(2, "PO number", txtPONumber);
            AddRow(3, "Expires", dtpTransactionExpiryDate);
        }

        private void AddRow(int row, string caption, Control control)
        {
            Controls.Add(new Label { Text = caption, Location = new Point(10, 13 + row * 32), AutoSize = true });
            control.Location = new Point(110, 10 + row * 32);
            control.Width = 200;
            Controls.Add(control);
        }
    }
}
