namespace Quest.Tuning.SQLSvr.Common
{
    /// <summary>
    /// The kind of a scan job. The names are written as the Job element's JobType attribute and read back with Enum.Parse.
    /// Its sub-type, TCommonScanJobSubType, is in src/SQLSvr.Business.Common/TCommonScanJobSubType.cs.
    /// </summary>
    public enum TCommonScanJobType
    {
        ScanJobType_NOTAssigned,
        ScanJobType_File,
        ScanJobType_DatabaseObject,
        ScanJobType_SQLProfiler,
        ScanJobType_QuestPARepository
    }
}
