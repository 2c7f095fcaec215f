using System;
using System.Globalization;
using System.IO;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// Conversions shared by the model and the engine replies, and the program's data folder.
    /// </summary>
    public static partial class TCommon
    {
        private const string CDateFormat = "yyyy-MM-dd HH:mm:ss.fff";
        private static readonly DateTime CDelphiMinDateTime = new DateTime(1899, 12, 30);

        /// <summary>
        /// The folder holding the settings, the engine's repository and the log: SCANNER_DATA if set,
        /// else ApplicationData/Scanner. It is created when missing.
        /// </summary>
        public static string DataFolder
        {
            get
            {
                string lFolder = Environment.GetEnvironmentVariable("SCANNER_DATA");
                if (String.IsNullOrEmpty(lFolder))
                {
                    lFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Scanner");
                }
                Directory.CreateDirectory(lFolder);
                return lFolder;
            }
        }

        /// <summary>
        /// True for the zero date of Delphi (1899-12-30), which the engine may write for "no date".
        /// </summary>
        public static bool IsDelphiMinDateTime(DateTime aDateTime)
        {
            return aDateTime == CDelphiMinDateTime;
        }

        public static string DateTimeToStrWithConversion(DateTime aDateTime)
        {
            return aDateTime.ToString(CDateFormat, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Reads a date written by DateTimeToStrWithConversion (other invariant forms too); MinValue when it cannot be read.
        /// </summary>
        public static DateTime StrToDateTimeWithConversion(string aText)
        {
            DateTime lResult;
            if (DateTime.TryParseExact(aText, CDateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out lResult)
                || DateTime.TryParse(aText, CultureInfo.InvariantCulture, DateTimeStyles.None, out lResult))
            {
                return lResult;
            }
            return DateTime.MinValue;
        }

        /// <summary>
        /// Reads a number written in the invariant culture; 0 when it cannot be read.
        /// </summary>
        public static double TryParseDoubleWithConversion(string aText)
        {
            double lResult;
            return Double.TryParse(aText, NumberStyles.Float, CultureInfo.InvariantCulture, out lResult) ? lResult : 0;
        }
    }
}
