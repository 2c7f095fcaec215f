namespace Quest.Tuning.SQLSvr.Common
{
    /// <summary>
    /// A scan group as the panels pass it around.
    /// </summary>
    public partial interface IGroup
    {
        string GroupID { get; set; }
        IGroup CloneWithoutJobs();
    }
}
