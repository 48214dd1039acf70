/*
 * Loads picker data from stored procedures, toggles the wait cursor, emails a customer a link for
 * paying their outstanding AR balance, and works out the next AR billing date. The payment-link
 * path takes its URL from local settings or the store attribute. It finds the customer from a
 * "store-customer" id and checks the balance. It puts the link on the clipboard and reads it back,
 * then emails it. For scheduling, StartArSchedule starts a Windows Forms timer that calls
 * GetStoreArSchedule. That method rebuilds the shared _AllSchedules list, which GetNextSchedule
 * reads through AllSchedules; AllSchedules fills in defaults when the list is still null.
 */
using CustomControls;
using QuariRel.Shared.RestHelperEntity;
using PosFront;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace QuariRel
{
    static partial class Utils
    {
        /// <summary>
        /// Returns category code to name, with "0" mapped to "All Category" first; rows with a
        /// blank category are skipped. On any failure the error is logged and an empty dictionary
        /// comes back, because categories is assigned only after the reader finishes. A
        /// repeated code, including "0" from the procedure, makes catList.Add throw, so the whole
        /// result is empty.
        /// </summary>
        public static Dictionary<string, string> LoadCategoryList()
        {
            // The connection is created outside the try, so an exception from this constructor
            // reaches the caller instead of being logged.
            SQLCtrl sql = new SQLCtrl(DBConnections.DB_IP, DBConnections.DB_USER, DBConnections.DB_PASS, DBConnections.DB_NAME);
            Dictionary<string, string> categories = new Dictionary<string, string>();

            try
            {
                Dictionary<string, string> catList = new Dictionary<string, string>();
                catList.Add("0", "All Category");
                // The using block disposes the connection even when reading throws, after which
                // the catch logs the message.
                using (sql)
                {
                    sql.Parameters.Clear();
                    sql.RunProc("db_GetCategoryList");
                    while (sql.sqlReader.Read())
                    {
                        if (!string.IsNullOrWhiteSpace(sql.sqlReader["category"].ToString())) catList.Add(sql.sqlReader["category"].ToString(), sql.sqlReader["categoryName"].ToString());
                    }
                    sql.Close();
                }
                // GroupBy keeps the last pair for each key and copies the pairs into a fresh
                // dictionary that the method returns.
                categories = catList.GroupBy(t => t.Key).Select(g => g.Last()).ToDictionary(t => t.Key, t => t.Value);

                categories = categories.GroupBy(t => t.Key).Select(g => g.Last()).ToDictionary(t => t.Key, t => t.Value);
            }
            catch (Exception ex)
            {
                HelperMethods.addActionLog("Utils loadCategoryList Error: " + ex.Message);
            }
            return categories;
        }

        /// <summary>
        /// Returns VendorID to Vendor name and skips rows with a blank id. Pairs are added straight
        /// into the returned dictionary. If a repeated VendorID makes Add throw, the error is
        /// logged and the vendors read before it are still returned.
        /// </summary>
        public static Dictionary<string, string> LoadVendorList()
        {
            SQLCtrl sql = new SQLCtrl(DBConnections.DB_IP, DBConnections.DB_USER, DBConnections.DB_PASS, DBConnections.DB_NAME);
            Dictionary<string, string> vendors = new Dictionary<string, string>();

            try
            {
                using (sql)
                {
                    sql.Parameters.Clear();
                    sql.RunProc("db_getVendors");
                    while (sql.sqlReader.Read())
                    {
                        if (!string.IsNullOrWhiteSpace(sql.sqlReader["VendorID"].ToString()))
                            vendors.Add(sql.sqlReader["VendorID"].ToString(), sql.sqlReader["Vendor"].ToString());
                    }
                    sql.Close();
                }
            }
            catch (Exception ex)
            {
                HelperMethods.addActionLog("Utils loadCategoryList Error: " + ex.Message);
            }
            return vendors;
        }

        /// <summary>
        /// Cursor.Current changes only while the UI thread is busy; Windows Forms restores the
        /// cursor once messages are processed again, so the wait cursor shows only during blocking
        /// work.
        /// </summary>
        public static void ShowLoader()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
            }
            catch (Exception ex)
            {
                HelperMethods.addActionLog("Utils showLoader Error: " + ex.Message);
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Resets the cursor to the default arrow; any exception is logged and not rethrown.
        /// </summary>
        public static void HideLoader()
        {
            try
            {
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                HelperMethods.addActionLog("Utils showLoader Error: " + ex.Message);
            }
        }

        /// <summary>
        /// Builds a Key/Value list for a combo box. The type must be exactly "Vendor" or "Seasons"
        /// (case-sensitive); any other value runs no procedure and returns an empty list. On
        /// failure the error is logged and the items read so far are returned.
        /// </summary>
        public static List<CommonComboBoxClass> LoadComboList(string type)
        {
            List<CommonComboBoxClass> sList = new List<CommonComboBoxClass>();
            SQLCtrl sql = new SQLCtrl(DBConnections.DB_IP, DBConnections.DB_USER, DBConnections.DB_PASS, DBConnections.DB_NAME);
            try
            {
                using (sql)
                {
                    sql.Parameters.Clear();
                    if (type == "Vendor")
                    {
                        sql.RunProc("db_getVendors");
                        while (sql.sqlReader.Read())
                        {
                            CommonComboBoxClass sqlCombo = new CommonComboBoxClass
                            {
                                Value = sql.sqlReader["Vendor"].ToString(),
                                Key = sql.sqlReader["VendorID"].ToString()
                            };
                            sList.Add(sqlCombo);
                        }
                    }
                    else if (type == "Seasons")
                    {
                        sql.RunProc("db_getSeasons");
                        while (sql.sqlReader.Read())
                        {
                            CommonComboBoxClass sqlCombo = new CommonComboBoxClass
                            {
                                Value = sql.sqlReader["Season"].ToString(),
                                Key = sql.sqlReader["SeasonID"].ToString()
                            };
                            sList.Add(sqlCombo);
                        }
                    }
                    sql.Close();
                }
            }
            catch (Exception ex)
            {
                HelperMethods.addActionLog("Utils loadCategoryList Error: " + ex.Message);
            }
            return sList;
        }

        public static void SendArPaymentLink(string Id)
        {
            // The locally stored URL takes priority; the database is queried only when that
            // setting is empty.
            string url = HelperMethods.getLocalSettings("POSSETUP_ARPAYMENT_URL");
            if (url.Length == 0)
            {
                using (SQLCtrl sql = new SQLCtrl())
                {
                    sql.AddParam(Stores.StoreID, "@storeID", System.Data.SqlDbType.Int);
                    // Reads the store's "AR Payment URL" attribute through the dbo.getAttribute
                    // SQL function, keyed by the current store id.
                    sql.ReaderQuery("select dbo.getAttribute('Stores', @storeID,'AR Payment URL') as ARPaymentURL");
                    if (sql.sqlReader.Read())
                        url = sql.sqlReader["ARPaymentURL"].ToString();
                    sql.Close();
                }
            }
            // When neither source gives a URL, the user is told to contact support and nothing is
            // sent.
            if (url.Length == 0)
            {
                CustomMessageBox.Show("Please contact " + Defaults.ProductCompanyShortName + " support to setup payment link!", "Not setup", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                return;
            }
            string storeGUID = string.Empty;
            string ar = string.Empty;
            string customerId = "0";
            string storeId = "0";
            string emailAddress = string.Empty;
            // Id is split at the first hyphen into store id and customer id, e.g. "12-345" gives
            // storeId "12" and customerId "345". With no hyphen, or one at index 0, both stay "0".
            if (Id.IndexOf('-') > 0)
            {
                customerId = Id.Substring(Id.IndexOf('-') + 1);
                storeId = Id.Substring(0, Id.IndexOf('-'));
            }
            using (SQLCtrl sql = new SQLCtrl())
            {
                sql.AddParam(customerId, "@customerID", SqlDbType.Int);
                sql.AddParam(storeId, "@storeID", SqlDbType.Int);
                sql.ReaderQuery("select Email, AR, rowguid FROM Customers WHERE CustomerID = @customerID AND StoreID = @storeID");

                // The customer row supplies the balance, its rowguid (held in storeGUID) and the
                // email address. If no row matches, all three stay empty.
                if (sql.sqlReader.Read())
                {
                    ar = sql.sqlReader["AR"].ToString();
                    storeGUID = sql.sqlReader["rowguid"].ToString();
                    emailAddress = sql.sqlReader["Email"].ToString();
                }
                sql.Close();
            }

            // A balance that converts to zero stops here with a message, so no link is sent for
            // settled accounts.
            if (HelperMethods.ConvertToDecimal(ar) == 0m)
            {
                CustomMessageBox.Show("This customer has already been paid off all transactions.", "Cannot apply payment", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                return;
            }

            // If the URL has no "InvoiceID" text, "?InvoiceID=" is appended so the customer's
            // rowguid becomes that query value, e.g. "pay.aspx" becomes
            // "pay.aspx?InvoiceID=<rowguid>". If the configured URL already names InvoiceID, the
            // rowguid is appended straight to it, so that URL has to end just where the value
            // belongs.
            if (!url.Contains("InvoiceID"))
                url += "?InvoiceID=";

            try
            {
                // Copies the link to the clipboard so it stays there after the app exits, retrying
                // 3 times 300 ms apart. A failure is shown and the method ends without sending.
                Clipboard.SetDataObject(url + storeGUID, true, 3, 300);
            }
            catch (Exception ex)
            {
                CustomMessageBox.Show("Failed to copy data to clipboard!\n" + ex.Message, "Clipboard Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return;
            }

            // Declares a IDataObject.
            IDataObject iData;

            // Declares a string.
            string sData = string.Empty;

            // Retrieves the data from the clipboard.
            iData = Clipboard.GetDataObject();

            // Determines whether the data is in a format you can use.
            if (iData.GetDataPresent(DataFormats.Text))
            {
                // Yes it is.
                sData = (string)iData.GetData(DataFormats.Text);
            }
            else
            {
                // No it is not.
                CustomMessageBox.Show("Could not retrieve data off the clipboard.\n", "Clipboard Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            } 
            // The emailed link is the text read back from the clipboard; if that text is blank,
            // the method ends without a message.
            if (string.IsNullOrWhiteSpace(sData))
                return;
            // The address is trimmed and lowercased before the check and the send.
            emailAddress = emailAddress.Trim().ToLowerInvariant();
            if (!Regex.IsMatch(emailAddress, @"(\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*)"))
            {
                CustomMessageBox.Show("Invalid Email Address!", Defaults.ProductShortName, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return;
            }

            HelperMethods.setLocalSettings("EmailCCto", "");
            // The subject carries the product name, customer id and store name, e.g. customer
            // "345" gives "... Outstanding AR Transactions 345 --- <store>".
            string subject = Defaults.ProductShortName + " Outstanding AR Transactions " + customerId + " --- " + Stores.StoreName;
            string body = "Click on the payment link to pays the AR <a href='"+sData + "'> "+sData+"</a>\r\n\r\n";
            HelperMethods.addErrorLog(body);

            // A failed send is reported through a notifier instead of a message box.
            if (!HelperMethods.SendStoreEmailDirectly(emailAddress, subject, body, null))
            {
                SharedMethods.showNotifier("Failed to send emails to " + emailAddress);
            }

        }

        public static void StartArSchedule()
        {
            SetArScheduleTimer();
        }

        public static void SetArScheduleTimer()
        {
            // The timer fires every 100,000 ms (100 seconds), so the first check happens one
            // interval after the start, not right away. Tick runs on the UI thread, so the
            // database work in GetStoreArSchedule runs there too.
            arScheduleTimer = new Timer();
            arScheduleTimer.Tick += new EventHandler(CheckArSchedule);
            arScheduleTimer.Interval = (1000) * 100;
            arScheduleTimer.Start();
        }

        private static void CheckArSchedule(object myObject, EventArgs myEventArgs)
        {
            GetStoreArSchedule();
        }

        /// <summary>
        /// Resets _AllSchedules to null and finds the store's Defaults rowguid by store name. It
        /// then reads the AR schedule row from db_GetARSchedule. Only an ARPattern of "Daily" with
        /// an ARDailyPattern of "Every" or "Every Weekday" refills the list. In every other case
        /// the list stays null, and AllSchedules supplies its defaults when GetNextSchedule reads
        /// it.
        /// </summary>
        public static void GetStoreArSchedule()
        {
            string date = "";

            var today = DateTime.Now;
            DateTime? from = today.AddDays(-365);
            _AllSchedules = null;
            using (SQLCtrl sql = new SQLCtrl())
            {
                sql.AddParam(Stores.StoreName, "@storeName");
                sql.ReaderQuery("SELECT rowguid FROM Defaults WITH (NOLOCK) WHERE StoreCompanyName=@storeName");
                if (sql.sqlReader.Read())
                    date = sql.sqlReader["rowguid"].ToString();
                sql.Parameters.Clear();
                // A missing rowguid falls back to Guid.Empty, because new Guid on an empty string
                // would throw. A non-GUID value would still throw from the Guid constructor.
                if (string.IsNullOrWhiteSpace(date))
                    date = Guid.Empty.ToString();
                sql.AddParam(new Guid(date), "@rowGuid", SqlDbType.UniqueIdentifier);
                sql.RunProc("db_GetARSchedule");
                if (sql.sqlReader.Read())
                {

                    if (!string.IsNullOrWhiteSpace(sql.sqlReader["ARStartDate"].ToString()))
                        from = Convert.ToDateTime(sql.sqlReader["ARStartDate"]).ToStoreTime();

                    if(!string.IsNullOrWhiteSpace(sql.sqlReader["ARPattern"].ToString()))
                    {
                        string pattern = sql.sqlReader["ARPattern"].ToString();
                        string day = string.Empty;


                        // When a daily pattern is set but ARDailyEvery is blank, day defaults to
                        // "Sunday".
                        if (!string.IsNullOrWhiteSpace(sql.sqlReader["ARDailyPattern"].ToString()))
                        {
                            if (!string.IsNullOrWhiteSpace(sql.sqlReader["ARDailyEvery"].ToString()))
                                day = sql.sqlReader["ARDailyEvery"].ToString();
                            else
                                day = "Sunday";
                        }
                        string week = string.Empty;
                        if (!string.IsNullOrWhiteSpace(sql.sqlReader["ARWeeklyEvery"].ToString()))
                            week = sql.sqlReader["ARWeeklyEvery"].ToString();

                        string weekdays = string.Empty;

                        // Each weekly flag is compared with the text "1". Set flags are joined in
                        // Sunday-to-Saturday order, e.g. Monday and Friday set gives
                        // "Monday,Friday".
                        if (sql.sqlReader["ARWeeklySunday"].ToString() == "1")
                        {
                            if (string.IsNullOrWhiteSpace(weekdays))
                                weekdays = "Sunday";
                            else
                                weekdays += ",Sunday";
                        }

                        if (sql.sqlReader["ARWeeklyMonday"].ToString() == "1")
                        {
                            if (string.IsNullOrWhiteSpace(weekdays))
                                weekdays = "Monday";
                            else
                                weekdays += ",Monday";
                        }


                        if (sql.sqlReader["ARWeeklyTuesday"].ToString() == "1")
                        {
                            if (string.IsNullOrWhiteSpace(weekdays))
                                weekdays = "Tuesday";
                            else
                                weekdays += ",Tuesday";
                        }


                        if (sql.sqlReader["ARWeeklyWednesday"].ToString() == "1")
                        {
                            if (string.IsNullOrWhiteSpace(weekdays))
                                weekdays = "Wednesday";
                            else
                                weekdays += ",Wednesday";
                        }

                        if (sql.sqlReader["ARWeeklyThursday"].ToString() == "1")
                        {
                            if (string.IsNullOrWhiteSpace(weekdays))
                                weekdays = "Thursday";
                            else
                                weekdays += ",Thursday";
                        }

                        if (sql.sqlReader["ARWeeklyFriday"].ToString() == "1")
                        {
                            if (string.IsNullOrWhiteSpace(weekdays))
                                weekdays = "Friday";
                            else
                                weekdays += ",Friday";
                        }
                        if (sql.sqlReader["ARWeeklySaturday"].ToString() == "1")
                        {
                            if (string.IsNullOrWhiteSpace(weekdays))
                                weekdays = "Saturday";
                            else
                                weekdays += ",Saturday";
                        }
                        if (sql.sqlReader["ARPattern"].ToString() == "Daily")
                        {
                            if (!string.IsNullOrWhiteSpace(sql.sqlReader["ARDailyPattern"].ToString()))
                            {
                                if (sql.sqlReader["ARDailyPattern"].ToString() == "Every")
                                {
                                    // The list was reset to null above, so this check passes here.
                                    // It adds day-of-week schedules for Sunday through Saturday.
                                    if (_AllSchedules == null)
                                    {
                                        _AllSchedules = new List<Schedule>();

                                        Schedule sunday = new Schedule(DayOfWeek.Sunday);
                                        Schedule monday = new Schedule(DayOfWeek.Monday);
                                        Schedule tuesday = new Schedule(DayOfWeek.Tuesday);
                                        Schedule wednesday = new Schedule(DayOfWeek.Wednesday);
                                        Schedule thursday = new Schedule(DayOfWeek.Thursday);
                                        Schedule friday = new Schedule(DayOfWeek.Friday);
                                        Schedule saturday = new Schedule(DayOfWeek.Saturday);

                                        _AllSchedules.AddRange(new[] { sunday, monday, tuesday, wednesday, thursday, friday, saturday });
                                    }
                                }
                                else if (sql.sqlReader["ARDailyPattern"].ToString() == "Every Weekday")
                                {
                                    // "Every Weekday" fills the list with Monday through Friday
                                    // schedules.
                                    if (_AllSchedules == null)
                                    {
                                        _AllSchedules = new List<Schedule>();

                                        Schedule monday = new Schedule(DayOfWeek.Monday);
                                        Schedule tuesday = new Schedule(DayOfWeek.Tuesday);
                                        Schedule wednesday = new Schedule(DayOfWeek.Wednesday);
                                        Schedule thursday = new Schedule(DayOfWeek.Thursday);
                                        Schedule friday = new Schedule(DayOfWeek.Friday);

                                        _AllSchedules.AddRange(new[] { monday, tuesday, wednesday, thursday, friday });
                                    }
                                }

                            }
                        }
                    }
                }

                sql.Close();
            }
            // The next date is measured from today's midnight. It uses whatever list AllSchedules
            // yields, including its defaults when nothing was filled above.
            var schedule = GetNextSchedule(DateTime.Today);
            date = schedule.ToString();
        }

        /// <summary>
        /// Shared lazily built schedule list. When GetStoreArSchedule leaves it null, the first
        /// read fills it with month days 1, 15 and 29 plus Monday, Wednesday and Friday. It then
        /// stays set until GetStoreArSchedule resets it again.
        /// </summary>
        public static List<Schedule> AllSchedules
        {
            get
            {
                if (_AllSchedules == null)
                {
                    _AllSchedules = new List<Schedule>();

                    Schedule monthlyOne = new Schedule(1);
                    Schedule monthlyOne_2 = new Schedule(15);
                    Schedule monthlyOne_3 = new Schedule(29);

                    Schedule mon = new Schedule(DayOfWeek.Monday);
                    Schedule wed = new Schedule(DayOfWeek.Wednesday);
                    Schedule fri = new Schedule(DayOfWeek.Friday);

                    _AllSchedules.AddRange(new[] { monthlyOne, monthlyOne_2, monthlyOne_3, mon, wed, fri });
                }

                return _AllSchedules;
            }
        }


        /// <summary>
        /// Returns the earlier of the next monthly and next weekly dates on or after from, or null
        /// when the list has neither kind. Entries with MonthDay above zero count as monthly, and
        /// entries with DayOfWeek zero or more count as weekly.
        /// </summary>
        public static DateTime? GetNextSchedule(DateTime from)
        {
            // Days on or after from.Day sort first, nearest first, then past days in ascending
            // order. With from on the 20th and days 1, 15 and 29, the differences are -19, -5 and
            // 9, so day 29 is chosen. With no monthly entries, the DefaultIfEmpty fallback is also
            // empty, so the result is null.
            var monthlyPattern = AllSchedules
                .Where(c => c.MonthDay > 0)
                .OrderBy(c => c.MonthDay - from.Day < 0)
                .ThenBy(c => c.MonthDay - from.Day)
                .DefaultIfEmpty(AllSchedules.Where(c => c.MonthDay > 0).OrderByDescending(c => c.MonthDay).FirstOrDefault())
                .FirstOrDefault();

            // Entries with a non-negative difference sort first (false before true), then by size.
            // This picks the nearest day from today onward this week, otherwise the earliest day
            // of next week. From Thursday (4) with Monday, Wednesday and Friday, the differences
            // are -3, -1 and 1, so Friday is chosen.
            var weekPattern = AllSchedules
                .Where(c => c.DayOfWeek >= 0)
                .Select(m => new { Model = m, Diff = (int)m.DayOfWeek - (int)from.DayOfWeek })
                .OrderBy(m => m.Diff < 0)
                .ThenBy(m => m.Diff)
                .FirstOrDefault();

            DateTime? monthlyDate = null;
            DateTime? weeklyDate = null;

            if (monthlyPattern != null)
            {
                int diff = monthlyPattern.MonthDay - from.Day;

                {
                    // A negative difference moves to the first of the next month and then forward
                    // to the month day, e.g. the 20th with day 1 becomes the 1st of the next month.
                    if (diff < 0)
                        monthlyDate = from.AddDays(1 - from.Day).AddMonths(1).AddDays(monthlyPattern.MonthDay - 1);
                    else
                        monthlyDate = from.AddDays(diff);
                }
            }

            if (weekPattern != null)
            {
                // A negative difference wraps by 7, e.g. from Saturday (6) with Monday the
                // difference is -5, so 7 - 5 = 2 days later is Monday. A zero difference returns
                // from itself.
                weeklyDate = from.AddDays(weekPattern.Diff < 0 ? 7 - Math.Abs(weekPattern.Diff) : weekPattern.Diff);
            }

            if (!monthlyDate.HasValue && !weeklyDate.HasValue)
                return null;

            // When the two dates are equal, the weekly date is returned.
            if (monthlyDate < weeklyDate)
                return monthlyDate;
            else return weeklyDate;
        }


        /// <summary>
        /// Returns true when any Skus row has this exact Sku with non-blank text, and null is
        /// looked up as an empty string. There is no try block here, so database exceptions reach
        /// the caller.
        /// </summary>
        public static bool CheckSku(string sku)
        {
            bool isexist = false;
        
                using (SQLCtrl sql = new SQLCtrl())
                {
                sql.AddParam(sku ?? string.Empty, "@sku");
                sql.ReaderQuery("SELECT Sku from Skus WHERE Sku = @sku;");
                while (sql.sqlReader.Read())
                {
                    if (!string.IsNullOrWhiteSpace(sql.sqlReader["Sku"].ToString()))
                    {
                        isexist = true;
                    }
                }
                sql.Close();
                }
          
            return isexist;
        }

    }
}
