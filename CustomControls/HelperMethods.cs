/*
 * HelperMethods: the program's shared helpers: the settings file (Settings.ini, key=value lines,
 * beside the program), the action and error logs (ActionLog.txt, ErrorLog.txt beside the program).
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
            return ReadSettings().TryGetValue(key, out value) ? value : "";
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

        private static Dictionary<string, string> ReadSettings()
        {
            var settings = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            lock (fileLock)
            {
                if (!File.Exists(SettingsFile)) return settings;
                foreach (string line in File.ReadAllLines(SettingsFile))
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
