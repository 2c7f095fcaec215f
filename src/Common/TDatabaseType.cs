namespace Quest.Tuning.Common
{
    /// <summary>
    /// The database server a plan view reads plans of; the panels spell SQL Server both ways.
    /// </summary>
    public enum TDatabaseType
    {
        dbtMSSQL,
        dbtSQLServer = dbtMSSQL
    }
}
