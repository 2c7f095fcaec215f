using Quest.Tuning.SQLSvr.Scanner;

namespace Quest.Tuning.SQLSvr.Common
{
    public partial class CommonScanJob
    {
        /// <summary>The job's size as the job list shows it: bytes under 1 KB, else KB; empty while unknown.</summary>
        public string JobSizeForDisplay
        {
            get { return FJobSize < 0 ? "" : FJobSize < 1024 ? FJobSize.ToString("N0") + rcScanner.FileUnit_Byte : (FJobSize / 1024).ToString("N0") + rcScanner.FileUnit; }
        }
    }
}
