/*
 * Int-backed commands, numbered 0 to 39, for actions on the scanner views. They cover focus
 * changes, job, group and SQL-list updates, layout loading, report generation, sending SQL to
 * other tools, temp-table edits and hiding the web browser.
 */
namespace Quest.Tuning.SQLSvr.Scanner
{
    public enum TScannerMidUIActions : int
    {
        BringMidUIToFront=0,
        FocusedGroupChanged=1,
        FocusedJobChanged = 2,
        FocusedSQLChanged=3,
        InsertJob = 4,
        UpdateJobListUI=5,
        ModifyScanJob =6,
        ChangeUserComments = 7,
        ScanJobDelete =8,
        ScanJobDeleteAll = 9,
        GetGroupList=10,
        UpdateGroupSummaryUI=11,
        ModifyOneGroup = 12,
        ModifyGroupStatus=13,
        CreateNewGroup=14,
        DeleteGroup=15,
        DeleteAllGroups=16,
        DobuleClickGroup=17,
        BaseUILoaded=18,
        RestoreLayouts = 19,
        LoadLayouts=20,
        /// <summary>
        /// The same name is 73 in TScannerControllerActions, so values cannot be cast between the
        /// two enums.
        /// </summary>
        UpdateGroupSummaryStatus=21,
        ModifyGroupStatusForWaitUpdate=22,
        AbortGetSQLListForScanningJobs=23,
        GetSQLListForScanComplete=24,
        AddSQLNode=25,
        SetFocusSQLNode=26,
        InitSQLList=27,
        UpdateSQLListUI = 28,
        UpdateChartData=29,
        GenerateGroupSummaryReport_ForGroup=30,
        GenerateGroupSummaryReport_ForJob=31,
        GenerateJobReport_ForJob = 32,
        GenerateSQLReport_ForSQL=33,
        SendSQLToOptimize=34,
        SendSQLToPlanControl=35,
        AddTempTables=36,
        DropTempTables=37,
        ModifyTempTables=38,
        HideWebBrowser=39
    }
}
