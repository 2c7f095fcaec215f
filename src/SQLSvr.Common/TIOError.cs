namespace Quest.Tuning.SQLSvr.Common
{
    /// <summary>The system's I/O error codes a scan may fail with; each name is its message's resource key.</summary>
    public enum TIOError
    {
        FileNotFound = 2,
        PathNotFound = 3,
        AccessDenied = 5,
        SharingViolation = 32,
        LockViolation = 33,
        DiskFull = 112
    }
}
