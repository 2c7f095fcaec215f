namespace Quest.Tuning.SQLSvr.Common
{
    /// <summary>
    /// Base of the modules' usage-statistics builders, which keep their state in static members.
    /// </summary>
    public partial class TUsageStatisticsCommon
    {
    }
}
