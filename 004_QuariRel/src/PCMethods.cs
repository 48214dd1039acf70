/*
 * Static entry points the host point-of-sale calls at startup and from menu items. mainEntrance
 * runs a fixed sequence of Utils calls and then the web-order sync, while each menu handler opens
 * one modal form or makes one Utils call. UpdateLicenseDetails and PrimaryDistributorSelection
 * surround their dialogs with Utils.ShowLoader and Utils.HideLoader, and their catch blocks also call HideLoader, so HideLoader is
 * reached even when a dialog throws. Failures are logged through HelperMethods.addActionLog and
 * shown in a CustomMessageBox rather than rethrown. The two menu handlers that open forms directly
 * have no catch.
 */
using System;
using System.Windows.Forms;
using CustomControls;

namespace QuariRel
{
    /// <summary>
    /// Abstract and made only of static members, so it is never instantiated and callers use the
    /// methods directly.
    /// </summary>
    public abstract class PCMethods
    {
        public static void mainEntrance()
        {
            // The steps run strictly in order, so an exception in any Utils call skips every later
            // step, including the web-order sync, and lands in the catch below.
            try
            {
                HelperMethods.addErrorLog("quarirel version october 15 2024");
                PosFront.SharedMethods.showNotifier("Checking for database changes.");
                Utils.ShowLoader();
                Utils.RunDefault();
                Utils.ProcessStandardAttribute("AttributeType");
                Utils.ProcessStandardAttribute("AttributeSet");
                Utils.HideLoader();
                Utils.StartArSchedule();
                // Runs last and has its own try/catch, so a sync failure is reported there and
                // never reaches this method's catch.
                RunCronJobForSyncWebOrder();
            }
            catch (Exception ex)
            {
                Utils.HideLoader();
                // Only ex.Message is logged, with no stack trace, and the user is then shown the
                // same text.
                HelperMethods.addActionLog("PCMethods mainEntrance Error: " + ex.Message);
                CustomMessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand,
                    MessageBoxDefaultButton.Button1);
            }
        }

        public static void mnuLoadQuariRel_Click(object sender, EventArgs e)
        {
            Utils.ShowLoader();
            // With no try/catch here, an exception from ShowLoader or the form goes to whatever raised the
            // menu event. The using block disposes the form after ShowDialog returns, because a
            // form shown modally is not disposed when it closes.
            using (var frm = new frmQuariRel())
            {
                frm.ShowDialog();
            }
        }

        public static void mnuLoadCustomerDashboard_Click(object sender, EventArgs e)
        {
            using (var frm = new frmCustomerDashboard())
            {
                frm.ControlBox = true;
                // ControlBox is set and Reload(true) runs before ShowDialog, so the dashboard is
                // already filled and can be closed from the title bar when it appears.
                frm.Reload(true);
                frm.ShowDialog();
            }
        }

        public static void mnuCreateOrderForWeb_Click(object sender, EventArgs e)
        {
            Utils.CreateWooCommerceOrders(true);
        }

        public static void mnuCheckForGCIDData_Click(object sender, EventArgs e)
        {
            UpdateLicenseDetails();
        }

        public static void frmpointofsalecustomers_Selected(int customerID, int storeID, string CustomerName)
        {
        }

        public static void
            ltvInventoryOrders_Received_ReceivedItemsSets_SelectedIndexChanged(int InventoryOrderReceivingSetID,
                int InventoryOrderReceivingSetStoreID)
        {
        }

        /// <summary>
        /// Picks a dialog from the key that GetLicenseFrDB returns. For example, an empty or whitespace key
        /// opens frmAddLicense with no message. A key whose VerifyLicense result has success true opens
        /// frmGCIDDataFilter, and success false opens frmAddLicense showing searchResponse.message.
        /// </summary>
        public static void UpdateLicenseDetails()
        {
            try
            {
                Utils.ShowLoader();
                var licenseKey = Utils.GetLicenseFrDB();
                if (!string.IsNullOrWhiteSpace(licenseKey))
                {
                    QuariRel.Shared.RestHelperEntity.CommonResponse searchResponse = Utils.VerifyLicense(licenseKey);
                    // Only an exact true counts as success, and any other result goes to the
                    // licence entry form.
                    if (searchResponse.success == true)
                    {
                        using (frmGCIDDataFilter frm = new frmGCIDDataFilter())
                        {
                            // In every branch HideLoader is called before the dialog opens and again after
                            // the branches, so each normal path reaches it more than once.
                            Utils.HideLoader();
                            frm.ShowDialog();
                        }
                    }
                    else
                    {
                        Utils.HideLoader();
                        using (frmAddLicense frm = new frmAddLicense())
                        {
                            frm.setMessge(searchResponse.message);
                            frm.ShowDialog();
                        }
                    }
                }
                else
                {
                    Utils.HideLoader();
                    using (frmAddLicense frm = new frmAddLicense())
                    {
                        frm.ShowDialog();
                    }
                }

                Utils.HideLoader();
            }
            catch (Exception ex)
            {
                Utils.HideLoader();
                HelperMethods.addActionLog("PCMethods UpdateLicenseDetails Error: " + ex.Message);
                CustomMessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand,
                    MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Wraps initTimer so that its failure is logged and shown without stopping the caller.
        /// </summary>
        public static void RunCronJobForSyncWebOrder()
        {
            try
            {
                Utils.initTimer();
            }
            catch (Exception ex)
            {
                HelperMethods.addActionLog("PCMethods RunCronJobForSyncWebOrder Error: " + ex.Message);
                CustomMessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand,
                    MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Follows the same ShowLoader, modal dialog and HideLoader sequence as UpdateLicenseDetails, but with no
        /// licence check before the form opens.
        /// </summary>
        public static void PrimaryDistributorSelection()
        {
            try
            {
                Utils.ShowLoader();
                using (var frm = new frmPrimaryDistributorSelection())
                {
                    frm.ShowDialog();
                }

                Utils.HideLoader();
            }
            catch (Exception ex)
            {
                Utils.HideLoader();
                HelperMethods.addActionLog("PCMethods UpdateLicenseDetails Error: " + ex.Message);
                CustomMessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand,
                    MessageBoxDefaultButton.Button1);
            }
        }
    }
}
