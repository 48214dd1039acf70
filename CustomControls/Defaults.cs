/*
 * Defaults: program-wide state. The host sets MainForm and isInPos while it runs; the product
 * names, the theme and the numbered feature switches come from the settings file.
 */
using System.Windows.Forms;

namespace CustomControls
{
    public static class Defaults
    {
        /// <summary>The host's main window, used as owner of dialogs.</summary>
        public static Form MainForm { get; set; }

        /// <summary>True while the host is on its point-of-sale (till) screen.</summary>
        public static bool isInPos { get; set; }

        public static bool isRemoteDesktop => SystemInformation.TerminalServerSession;

        /// <summary>Setting LightTheme; light unless it is set to false.</summary>
        public static bool LightTheme => !bool.FalseString.Equals(HelperMethods.getLocalSettings("LightTheme"), System.StringComparison.OrdinalIgnoreCase);

        public static string ProductShortName => Setting("ProductShortName", Application.ProductName);

        public static string ProductCompanyShortName => Setting("ProductCompanyShortName", Application.CompanyName);

        /// <summary>Feature switch number n (setting Switch&lt;n&gt; = true/false/1/0); defaultValue when unset.</summary>
        public static bool Switch(int n, bool defaultValue)
        {
            string v = HelperMethods.getLocalSettings("Switch" + n);
            if (v == "1") return true;
            if (v == "0") return false;
            bool b;
            return bool.TryParse(v, out b) ? b : defaultValue;
        }

        /// <summary>Ends the program; with restart true it is started again.</summary>
        public static void ApplicationExit(bool restart)
        {
            if (restart) Application.Restart();
            else Application.Exit();
        }

        private static string Setting(string key, string fallback)
        {
            string v = HelperMethods.getLocalSettings(key);
            return v.Length > 0 ? v : fallback;
        }
    }
}
