/*
 * Stores: the store this program runs for, read from the settings file (keys StoreID, WebStoreID,
 * StoreName, StoreCountry, StoreDefaultCustomerID, StoreDefaultCustomerStoreID), and the store's
 * current time (UTC moved by HelperMethods.GetTimeZone).
 */
using System;

namespace CustomControls
{
    public static class Stores
    {
        public static int StoreID => HelperMethods.ConvertToInt(HelperMethods.getLocalSettings("StoreID"));
        public static int WebStoreID => HelperMethods.ConvertToInt(HelperMethods.getLocalSettings("WebStoreID"));
        public static string StoreName => HelperMethods.getLocalSettings("StoreName");
        public static string StoreCountry => HelperMethods.getLocalSettings("StoreCountry");
        public static string StoreDefaultCustomerID => HelperMethods.getLocalSettings("StoreDefaultCustomerID");
        public static string StoreDefaultCustomerStoreID => HelperMethods.getLocalSettings("StoreDefaultCustomerStoreID");
        public static DateTime StoreTimeNow => DateTime.UtcNow.ToStoreTime();
    }
}
