/*
 * Imports catalogue data from a web service, one requested type at a time. For each type it posts
 * a JSON request and reads the item list that comes back. Items marked new are synced straight
 * away, and the rest are held and synced after them. Once every type is done, it shows a notifier,
 * pushes the database to the cloud and exits the application. Any exception is logged twice, and a
 * deadlock message reruns the import once for the types not yet finished.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Net.Http;
using System.Windows.Forms;
using System.Drawing;
using Newtonsoft.Json;


using CommonShare;
using CustomControls;
using PosFront;

using Microsoft.Win32;
using System.Timers;
using CrystalDecisions.Shared;

using System.Data.SqlTypes;

using System.Runtime.InteropServices.ComTypes;
using ShoppingCarts;
using System.Diagnostics.SymbolStore;
using Font = System.Drawing.Font;
using System.Drawing.Imaging;
using QuariRel.Shared;
using CrystalDecisions.CrystalReports.Engine;
using System.Net.NetworkInformation;
using System.Net.Http.Headers;

namespace QuariRel
{
    static partial class Utils
    {
        private static readonly string GCIDAPIUrl = HelperMethods.getLocalSettings("GCIDAPIUrl");

        private static readonly string WooCommerceUrl = HelperMethods.getLocalSettings("WooCommerceUrl");
        private static string imageBaseURL;

        /// <summary>
        /// Set to "0" before every type, so no value from an earlier type carries into the next
        /// request.
        /// </summary>
        private static string _release_id;

        /// <summary>
        /// Emptied before every type, like the release id, so each request starts from the same
        /// baseline.
        /// </summary>
        private static string _request_date;

        private static System.Timers.Timer webOrderTimer;

        private static string _sampleLicenseKey;

        private static frmPayment _frmpayment;

        private static List<QuariRel.Shared.RestHelperEntity.CategoryDetail> categoryListdata;

        private static System.Windows.Forms.Timer arScheduleTimer;

        private static List<Schedule> _AllSchedules;

        private static bool _retryingAfterDeadlock;

        #region RESTful Web API to get Data from QuariRel 23/10/2021
        public static void SyncDataIntoDbFromAPI(Boolean doOverriding, string firstSetting, string secondSetting, string thirdSetting, string fourthSetting, string id)
        {

            int doneCount = 0;
            try
            {
                // A blank id requests nothing, skips the cloud push and restart, and still shows
                // the success notifier.
                if (String.IsNullOrWhiteSpace(id))
                {
                }
                else if (id != ",")
                {
                    string[] _ids;


                    // Each comma-separated entry becomes one request, so "a,b" makes two calls,
                    // one with type "a" and one with type "b".
                    _ids = id.Split(',');

                    foreach (string type in _ids)
                    {
                        _release_id = "0";
                        _request_date = string.Empty;

                        GetJsonData data = new GetJsonData();


                        data.previous_release_id = _release_id;
                        data.previous_request_date = _request_date;
                        data.license_key = CustomerInfo.licenseKey;
                        data.type = type;



                        string jsonData;

                        jsonData = JsonConvert.SerializeObject(data);


                        var httpContent = new StringContent(jsonData, Encoding.UTF8, "application/json");



                        // Runs the call on the thread pool and blocks this thread until it
                        // finishes, so the types are fetched strictly one after another.
                        Task<string> response = Task.Run(() => ApiGetItemList(httpContent));
                        response.Wait();



                        // A null body skips this type without raising an error, and the loop moves
                        // on to the next one.
                        if (response != null && response.Result != null)
                        {
                            var resItemList = JsonConvert.DeserializeObject<ItemListResponse>(response.Result.ToString());

                            if (resItemList.data.Count > 0)
                            {
                                List<ItemList> syncItemList = new List<ItemList>();
                                foreach (var item in resItemList.data)
                                {
                                    // Records which requested type delivered the item, and fills
                                    // in the item's own type only when the service left it blank.
                                    item.requestFiletype = type;
                                    if (String.IsNullOrWhiteSpace(item.type))
                                    {
                                        item.type = type;
                                    }
                                    // New items are synced at once, and the rest are queued in
                                    // arrival order. For example, [update A, new B, update C] is
                                    // applied as B, then A, then C.
                                    if (item.release_type == "new")
                                    {
                                        SyncDataFromAPI(item, firstSetting, secondSetting, thirdSetting, fourthSetting);
                                    }
                                    else
                                        syncItemList.Add(item);
                                }

                                if (syncItemList.Count > 0)
                                {
                                    foreach (ItemList item in syncItemList)
                                    {
                                        SyncDataFromAPI(item, firstSetting, secondSetting, thirdSetting, fourthSetting);
                                    }
                                }
                            }
                        }
                        doneCount++;
                    }
                }

                #region show success message 11/03/2021
                PosFront.SharedMethods.showNotifier("Data imported successfully.");
                #endregion

                // The cloud push and restart happen only when at least one type was requested,
                // which matches the same test used above.
                if (!String.IsNullOrWhiteSpace(id) && id != ",")
                {
                    CommonShare.CSMethods.repushDatabaseToCloud("");

                    CustomMessageBox.Show("The data has been successfully imported.  However, the program must restart to reload the data.", "Succeed", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    // Runs only after the user dismisses the message box, so the restart notice is
                    // always seen first.
                    Defaults.ApplicationExit(true);
                }
            }
            catch (Exception ex)
            {
                #region write exeption to log file 11/03/2021
                // The error goes both to the action log and to the sync-result log, tagged as
                // coming from the main block.
                HelperMethods.addActionLog("Utils SyncDataIntoDbFromAPI Error: " + ex.Message);
                #endregion

                LogAPIData(System.DateTime.Now, false, (ex as Exception).Message, "Main try catch block");

                #region skip deadline error 28/04/2022
                // On a deadlock the method calls itself once more for the types not yet finished.
                // The return keeps the error box from showing for the failed attempt.
                if (ex.Message.Contains("was deadlocked on lock resources with another process") && !_retryingAfterDeadlock)
                {
                    string retryIds = (doneCount > 0 && doneCount < id.Split(',').Length) ? string.Join(",", id.Split(',').Skip(doneCount)) : id;
                    _retryingAfterDeadlock = true;
                    try
                    {
                        SyncDataIntoDbFromAPI(doOverriding, firstSetting, secondSetting, thirdSetting, fourthSetting, retryIds);
                    }
                    finally
                    {
                        _retryingAfterDeadlock = false;
                    }
                    return;
                }
                #endregion

                // Any other failure is shown to the user, and no cloud push or restart follows.
                CustomMessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }



        #endregion

    }
}
