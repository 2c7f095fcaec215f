using System;
using System.IO;

namespace Quest.Tuning.Common
{
    public static partial class TCommon
    {
        /// <summary>The folder of the scanner's description page (ScannerDesc.htm): the program's folder, without a trailing separator.</summary>
        public static string GetScannerDescFolder()
        {
            return AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
        }
    }
}
