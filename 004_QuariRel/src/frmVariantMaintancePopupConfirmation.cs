/*
 * Asks before saving the Variant Maintenance quantities. Yes runs the open variant popup's
 * UpdateVariantSubscription, which stores the changed quantities, adds new issues to the
 * customer's subscription or special orders and reloads the dashboard; No saves nothing.
 */
using System.Linq;
using System.Windows.Forms;

namespace QuariRel
{
    public class frmVariantMaintancePopupConfirmation : frmConfirm
    {
        public frmVariantMaintancePopupConfirmation() : base("Save Variants",
            "Save the changed quantities? Issues with a new quantity are added to the customer's orders.")
        {
        }

        protected override void Confirmed()
        {
            frmVariantMaintancePopup variantPopup = Application.OpenForms.OfType<frmVariantMaintancePopup>().LastOrDefault();
            if (variantPopup != null)
                variantPopup.UpdateVariantSubscription();
        }
    }
}
