namespace Quest.Tuning.SQLSvr.ConnectionPoolWrapper
{
    /// <summary>
    /// How a connection profile logs in, as TConnectionManager.ReverseConnectionString reads it from the connection string.
    /// </summary>
    public enum SQLSvrAuthMode
    {
        Unknown,
        SQLSvrAuthWindows,
        SQLSvrAuthSQLServer
    }
}
