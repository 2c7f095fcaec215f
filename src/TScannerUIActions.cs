/*
 * Int-backed requests, numbered 0 to 30, for actions on scan groups, jobs, SQL lists, reports,
 * temp tables and connections.
 */
namespace Quest.Tuning.SQLSvr.Scanner
{
    public enum TScannerUIActions : int
    {
        ScanGroupDetails_Request =0,
        SQLs_Check=1,

        ScanGroup_Add=2,
        ScanGroup_Delete=3,
        ScanGroup_Modify=4,

        ScanJobs_Request=5,
        ScanJob_Insert=6,
        ScanJob_Update=7,
        ScanJob_Delete=8,
        ScanJob_DeleteALL = 9,
        ScanJob_Scan=10,
        ScanJob_AbortScanning=11,
        ScanJob_AbortGetSQLList=12,
        ScanJob_UpdateAbortedJob = 13,
        ScanJob_DoCreateBMFScript=14,
        ScanJob_DoOptimizeSQLinSQLab=15,
        ScanJob_DoOptimizeSQLinPlanControl=16,
        ScanJob_DoIndexing=17,
        ScanJob_UpdateStatus=18,

        SQLList_Request =19,
        SQL_Request=20,

        QAITScanner_Open=21,

        GenerateScannedSQLReport_Request=22,
        GenerateGroupSummaryReport_Request=23,
        GenerateGroupSummaryReport_ForJob_Request=24,
        GenerateScannedSelectedSQLReport_Request=25,

        ScanLoadTempTables=26,
        ScanModifyTempTables=27,
        ScanTempTableBindVarReq=28,
        
        CheckConnections =29,
        /// <summary>
        /// Default is the highest value, not zero, so default(TScannerUIActions) is
        /// ScanGroupDetails_Request rather than this member.
        /// </summary>
        Default =30
    }
}
