namespace Quest.Tuning.SQLSvr.Scanner
{
    public partial class ScanJobs
    {
        /// <summary>Puts aJob in the place of the job with its key, or adds it.</summary>
        public void Store(ScanJob aJob)
        {
            int lIndex = FindIndex(j => j.ID == aJob.ID);
            if (lIndex < 0)
                base.Add(aJob);
            else
                this[lIndex] = aJob;
        }
    }
}
