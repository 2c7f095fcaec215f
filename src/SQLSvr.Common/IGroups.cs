namespace Quest.Tuning.SQLSvr.Common
{
    /// <summary>
    /// A list of scan groups.
    /// </summary>
    public partial interface IGroups
    {
        int Count { get; }
        IGroup GetNewGroup();
        IGroup GetGroup(int Index);
        bool AddGroup(IGroup aGroup);
        bool RemoveGroup(IGroup aGroup);
        IGroup GetaCloneGroupWithoutJobs(int Index);
    }
}
