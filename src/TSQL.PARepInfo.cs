namespace Quest.Tuning.SQLSvr.Common
{
    /// <summary>
    /// Where a statement of a trace or PA repository came from, as the SQL reports print it.
    /// </summary>
    public partial class TPARepInfo
    {
        public string InstanceName { get; set; }
        public string ServerName { get; set; }
        public string OSUserName { get; set; }
        public string ProgramName { get; set; }
    }

    public partial class TSQL
    {
        /// <summary>
        /// Null when the statement's SQL element names none of InstanceName, ServerName, OSUserName and ProgramName.
        /// </summary>
        public TPARepInfo PARepInfo { get; set; }
    }
}
