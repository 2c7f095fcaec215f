/*
 * Keeps the preference values in an XML file in the data folder; a value is read by key, and a
 * missing key falls back to a default. Every read and write takes FLock and loads the file again,
 * so nothing is cached between calls. A write saves the whole document to a temporary file and
 * then puts it in place of the settings file.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Quest.Tuning.Common;
using SSParameterKey = Quest.Tuning.Preferences.TParaBase.SSParameterKey;

namespace Quest.Tuning.SQLSvr.ConnectionPoolWrapper
{
    /// <summary>
    /// The preferences store: Settings.xml in the data folder, &lt;Settings&gt;&lt;Parameter Key="SC_SkipComment"&gt;T&lt;/Parameter&gt;...&lt;/Settings&gt;,
    /// booleans as "T"/"F". A key missing from the file has the default below (the engine uses the same defaults).
    /// </summary>
    public static partial class TConnectionManager
    {
        private const string CSettingsFile = "Settings.xml";
        private static readonly object FLock = new object();

        /// <summary>
        /// Values returned for keys the file lacks; entries here are the text form that the typed
        /// getters parse.
        /// </summary>
        public static readonly Dictionary<SSParameterKey, string> Defaults = new Dictionary<SSParameterKey, string>
        {
            { SSParameterKey.SC_AddJob, "T" },
            { SSParameterKey.SC_ShowAddJobDialog, "T" },
            { SSParameterKey.SC_SkipComment, "T" },
            { SSParameterKey.SC_SkipTables, "F" },
            { SSParameterKey.SC_EnableWholeWordMatching, "T" },
            { SSParameterKey.SC_AutoCreateTempTables, "F" },
            { SSParameterKey.SC_CreateTempTableDataInclude, "F" },
            { SSParameterKey.SC_OverrideTempTables, "F" },
            { SSParameterKey.SC_OverrideUserTempTables, "F" },
            { SSParameterKey.SC_NumSkipChars, "0" },
            { SSParameterKey.SC_ContinCharacter, "" },
            { SSParameterKey.SC_ScannerDefaultQueueThreadCount, "2" },
            { SSParameterKey.SC_InsertUpdateJobsThreadCount, "1" },
            { SSParameterKey.SC_ScanQueueThreadCount, "2" },
            { SSParameterKey.SC_ReportEstSelectedImageMode, "Default" },
            { SSParameterKey.SC_ReportSelectedImageMode, "Default" }
        };

        private static string SettingsFile
        {
            get { return Path.Combine(TCommon.DataFolder, CSettingsFile); }
        }

        /// <summary>
        /// The stored text of a key, else its default; report options missing from Defaults are on ("T").
        /// </summary>
        public static string GetStrParameterValue(SSParameterKey aKey)
        {
            lock (FLock)
            {
                // Only the first entry with the key counts, should the file hold more than one.
                XElement lParameter = Load().Elements("Parameter").FirstOrDefault(p => (string)p.Attribute("Key") == aKey.ToString());
                if (lParameter != null)
                {
                    return lParameter.Value;
                }
            }
            string lDefault;
            // A key absent from both the file and this table reads as "T", so GetBolParameterValue
            // returns true for it.
            return Defaults.TryGetValue(aKey, out lDefault) ? lDefault : "T";
        }

        public static bool GetBolParameterValue(SSParameterKey aKey)
        {
            // Only the exact text "T" is true; "t", "True" or "1" read as false.
            return GetStrParameterValue(aKey) == "T";
        }

        /// <summary>
        /// The stored number; a thread count is at least 1, other numbers 0 when unreadable.
        /// </summary>
        public static int GetIntParameterValue(SSParameterKey aKey)
        {
            int lValue;
            // A failed parse leaves 0, e.g. "abc" gives 0.
            Int32.TryParse(GetStrParameterValue(aKey), out lValue);
            // A thread count of "0" or "abc" becomes 1, so callers always get at least one thread.
            if (aKey.ToString().EndsWith("ThreadCount") && lValue < 1)
            {
                lValue = 1;
            }
            return lValue;
        }

        public static void SetParameterValue(SSParameterKey aKey, string aValue)
        {
            lock (FLock)
            {
                XElement lSettings = Load();
                // Removes every entry with the key, so after the write exactly one remains, added
                // at the end.
                lSettings.Elements("Parameter").Where(p => (string)p.Attribute("Key") == aKey.ToString()).Remove();
                // A null value is stored as ""; it then reads back as "", not as the default.
                lSettings.Add(new XElement("Parameter", new XAttribute("Key", aKey.ToString()), aValue ?? ""));
                string lTemp = SettingsFile + ".tmp";
                // Writing to a temporary file first means the settings file is not left
                // half-written if the save fails.
                lSettings.Save(lTemp);
                if (File.Exists(SettingsFile))
                {
                    // File.Replace needs an existing destination, so a first save moves the
                    // temporary file into place instead.
                    File.Replace(lTemp, SettingsFile, null);
                }
                else
                {
                    File.Move(lTemp, SettingsFile);
                }
            }
        }

        private static XElement Load()
        {
            // With no file, an empty Settings element is returned, so every key reads its default.
            return File.Exists(SettingsFile) ? XElement.Load(SettingsFile) : new XElement("Settings");
        }
    }
}
