/*
 * HelperMethods: the program's shared helpers. This part: the settings file (Settings.ini,
 * key=value lines beside the program), the action and error logs (ActionLog.txt, ErrorLog.txt
 * beside the program), the computer name, the store's time zone and the translation of texts
 * (Language.ini beside the program, original=translation lines).
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace CustomControls
{
    public static partial class HelperMethods
    {
        private static readonly object fileLock = new object();

        internal static string ProgramFolder => AppDomain.CurrentDomain.BaseDirectory;

        internal static string SettingsFile => Path.Combine(ProgramFolder, "Settings.ini");

        /// <summary>The value saved under key (keys ignore case), or "" when there is none.</summary>
        public static string getLocalSettings(string key)
        {
            string value;
            return ReadKeyValueFile(SettingsFile).TryGetValue(key, out value) ? value : "";
        }

        /// <summary>Saves key=value in the settings file, replacing an earlier value of the key.</summary>
        public static void setLocalSettings(string key, string value)
        {
            lock (fileLock)
            {
                var lines = new List<string>(File.Exists(SettingsFile) ? File.ReadAllLines(SettingsFile) : new string[0]);
                string entry = key + "=" + (value ?? "").Replace("\r", "").Replace("\n", " ");
                int at = lines.FindIndex(l => SettingKey(l) != null && string.Equals(SettingKey(l), key, StringComparison.OrdinalIgnoreCase));
                if (at >= 0) lines[at] = entry; else lines.Add(entry);
                File.WriteAllLines(SettingsFile, lines);
            }
        }

        private static Dictionary<string, string> ReadKeyValueFile(string file)
        {
            var settings = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            lock (fileLock)
            {
                if (!File.Exists(file)) return settings;
                foreach (string line in File.ReadAllLines(file))
                {
                    string key = SettingKey(line);
                    if (key != null) settings[key] = line.Substring(line.IndexOf('=') + 1).Trim();
                }
            }
            return settings;
        }

        /// <summary>The key of a key=value line; null for blank, comment (#, ;) and other lines.</summary>
        private static string SettingKey(string line)
        {
            string t = line.Trim();
            int eq = t.IndexOf('=');
            if (eq <= 0 || t.StartsWith("#") || t.StartsWith(";")) return null;
            return t.Substring(0, eq).Trim();
        }

        /// <summary>The text in the language set up in Language.ini; the text itself when it has no entry there.</summary>
        public static string TranslateString(string text)
        {
            string translated;
            return text != null && ReadKeyValueFile(Path.Combine(ProgramFolder, "Language.ini")).TryGetValue(text, out translated)
                && translated.Length > 0 ? translated : text;
        }

        public static string GetComputerName()
        {
            return Environment.MachineName;
        }

        /// <summary>The store's offset from UTC in hours: setting TimeZone, else this computer's offset now.</summary>
        public static decimal GetTimeZone()
        {
            string setting = getLocalSettings("TimeZone");
            if (setting.Length > 0) return ConvertToDecimal(setting);
            return (decimal)TimeZoneInfo.Local.GetUtcOffset(DateTime.UtcNow).TotalHours;
        }

        public static void addActionLog(string message)
        {
            WriteLog("ActionLog.txt", message);
        }

        public static void addErrorLog(string message)
        {
            WriteLog("ErrorLog.txt", message);
        }

        private static void WriteLog(string file, string message)
        {
            lock (fileLock)
            {
                File.AppendAllText(Path.Combine(ProgramFolder, file),
                    DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "  " + message + Environment.NewLine);
            }
        }
    }
}
