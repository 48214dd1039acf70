/*
 * Stand-in for the host point-of-sale program's SharedMethods: the few shared helpers that the
 * comic module calls (supervisor check, transaction type names, notifier, splash flag and the
 * inventory refresh).
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CustomControls;

namespace PosFront
{
    public static class SharedMethods
    {
        /// <summary>The host shows its splash screen at start while this is true.</summary>
        public static bool showSplashScreen = true;

        private static readonly Dictionary<int, string> transactionTypeNames = new Dictionary<int, string>
        {
            { 1, "Invoice" }, { 3, "Payment" }, { 7, "Void" }, { 201, "Layaway" }, { 202, "Quotation" },
            { 203, "Special Order" }, { 210, "Subscription" }, { 220, "Web Order" }, { 221, "Work Order" }
        };

        /// <summary>
        /// True when the current user (the cashier in the till screen, else the clerk) holds the
        /// permission. Otherwise the host asks a supervisor to log in; the stand-in asks the user
        /// to confirm instead.
        /// </summary>
        public static bool askSupervisor(string permissionCode, bool isInPos, string actionName)
        {
            if (Users.GetPermission(isInPos, permissionCode))
                return true;
            return MessageBox.Show("Supervisor approval is needed for: " + actionName, "Supervisor",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        /// <summary>The display name of a transaction type, or its number when it has none.</summary>
        public static string getTransactionTypeName(int transactionTypeID)
        {
            string name;
            return transactionTypeNames.TryGetValue(transactionTypeID, out name) ? name : transactionTypeID.ToString();
        }

        /// <summary>
        /// Shows the message for three seconds in a small window at the bottom right of the
        /// screen; without a running message loop it only writes it to the action log.
        /// </summary>
        public static void showNotifier(string message)
        {
            HelperMethods.addActionLog("Notifier: " + message);
            if (!Application.MessageLoop)
                return;
            Form notifier = new Form
            {
                FormBorderStyle = FormBorderStyle.FixedToolWindow,
                ShowInTaskbar = false,
                TopMost = true,
                StartPosition = FormStartPosition.Manual,
                Size = new Size(300, 90),
                Text = "Notice"
            };
            notifier.Controls.Add(new Label { Text = message, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            notifier.Location = new Point(area.Right - notifier.Width - 10, area.Bottom - notifier.Height - 10);
            Timer timer = new Timer { Interval = 3000 };
            timer.Tick += (s, e) => { timer.Dispose(); notifier.Close(); };
            notifier.Show();
            timer.Start();
        }

        /// <summary>
        /// The host recalculates a SKU's stock in the background after a sale or receipt; the
        /// stand-in keeps no stock figures of its own, so it only records the request.
        /// </summary>
        public static void updateInventoryThread(string sku)
        {
            HelperMethods.addActionLog("Inventory update requested for " + sku);
        }
    }
}
