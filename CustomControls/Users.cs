/*
 * Users: the signed-in clerk and the cashier on the till, and their permissions, from the settings
 * file: CurrentUserClerkID, CurrentUserClerkStoreID, CurrentCashierID, CurrentCashierStoreID, and
 * ClerkPermissions / CashierPermissions (permission codes separated by commas; * grants all).
 */
using System;

namespace CustomControls
{
    public static class Users
    {
        public static int CurrentUserClerkID => HelperMethods.ConvertToInt(HelperMethods.getLocalSettings("CurrentUserClerkID"));
        public static int CurrentUserClerkStoreID => HelperMethods.ConvertToInt(HelperMethods.getLocalSettings("CurrentUserClerkStoreID"));
        public static int CurrentCashierID => HelperMethods.ConvertToInt(HelperMethods.getLocalSettings("CurrentCashierID"));
        public static int CurrentCashierStoreID => HelperMethods.ConvertToInt(HelperMethods.getLocalSettings("CurrentCashierStoreID"));

        /// <summary>Whether the current user (the cashier on the till screen, else the clerk) holds code.</summary>
        public static bool GetPermission(string code)
        {
            return GetPermission(Defaults.isInPos, code);
        }

        /// <summary>inPos true checks the cashier's permissions, false the clerk's. A blank code is always allowed.</summary>
        public static bool GetPermission(bool inPos, string code)
        {
            if (string.IsNullOrWhiteSpace(code)) return true;
            string granted = HelperMethods.getLocalSettings(inPos ? "CashierPermissions" : "ClerkPermissions");
            foreach (string g in granted.Split(','))
            {
                string t = g.Trim();
                if (t == "*" || string.Equals(t, code.Trim(), StringComparison.OrdinalIgnoreCase)) return true;
            }
            return false;
        }
    }
}
