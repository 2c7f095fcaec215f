using System.Collections.Generic;

namespace Quest.Tuning.SQLSvr.Scanner
{
    /// <summary>
    /// The jobs of a group, also reachable by their key JobID.ToString().
    /// </summary>
    public partial class ScanJobs : List<ScanJob>
    {
        /// <summary>
        /// The job whose JobID.ToString() is aID, or null.
        /// </summary>
        public ScanJob this[string aID]
        {
            get { return Find(j => j.ID == aID); }
        }

        public bool ContainsKey(string aID)
        {
            return Exists(j => j.ID == aID);
        }

        /// <summary>
        /// Adds a ScanJob, or a CommonScanJob made into one.
        /// </summary>
        public void Add(object aJob)
        {
            base.Add(ScanJob.Parse(aJob));
        }
    }
}
