/*
 * Asks before posting from the Create Subscription Order screen. Yes runs that screen's
 * CreateOrder, which puts the ticked issues on the customer's orders and closes it on success;
 * No leaves everything as it was.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace QuariRel
{
    public class frmCreateSubscriptionOrderConfirm : frmConfirm
    {
        public frmCreateSubscriptionOrderConfirm() : base("Post Orders", "Post the ticked issues to the customer's orders?")
        {
        }

        protected override void Confirmed()
        {
            frmCreateSubscriptionOrder orderScreen = Application.OpenForms.OfType<frmCreateSubscriptionOrder>().LastOrDefault();
            // Run once this dialog is gone: Mono does not end the screen's own ShowDialog when
            // CreateOrder closes it while this dialog is still open.
            if (orderScreen != null)
                orderScreen.BeginInvoke((Action)orderScreen.CreateOrder);
        }
    }
}
