/*
 * CustomExtensions: moving times between UTC (as the database keeps them) and the store's own
 * time, using the store's offset from HelperMethods.GetTimeZone (hours, may be fractional).
 */
using System;

namespace CustomControls
{
    public static class CustomExtensions
    {
        public static DateTime ToStoreTime(this DateTime utc)
        {
            return utc.AddHours((double)HelperMethods.GetTimeZone());
        }

        public static DateTime ToUTCFromStore(this DateTime storeTime)
        {
            return storeTime.AddHours(-(double)HelperMethods.GetTimeZone());
        }
    }
}
