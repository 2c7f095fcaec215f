/*
 * Int-backed codes from 0 to 79, with no gaps or repeats, naming the stages of scanner operations:
 * groups, jobs, SQL lists, scans, BMF scripts, reports, temp-table bind-variable requests,
 * aborted-job updates and sending to UIA. Most operations have a family of members for waiting,
 * updating or processing, completion and failure. A single value therefore tells a consumer both
 * the operation and its stage. Every value is explicit, so moving lines does not renumber
 * anything.
 */
namespace Quest.Tuning.SQLSvr.Scanner
{
    public enum TScannerControllerActions : int
    {
        /// <summary>
        /// The group family covers only retrieval stages (0–4); it has no add or delete stages.
        /// </summary>
        ScanGroups_WaitToUpdate = 0,
        ScanGroups_Update = 1,
        ScanGroups_CompleteUpdate = 2,
        ScanGroups_CannotDispatchToRetrieve = 3,
        ScanGroups_CannotbeRetrieved = 4,

        ScanJobs_CannotDelete = 5,
        ScanJobs_WaittoDelete = 6,
        ScanJobs_Delete = 7,
        ScanJobs_CannotDispatchToDelete = 8,
        ScanJobs_CompleteDelete = 9,

        /// <summary>
        /// The stages here are ordered differently from the single-delete block. The dispatch
        /// failure is 10, the first value, whereas in the single-delete block (5–9) it is 8, the
        /// fourth. A stage cannot be found by adding a fixed offset to a family's first value.
        /// </summary>
        ScanJobs_CannotDispatchToDeleteALL = 10,
        ScanJobs_CannotDeleteALL = 11,
        ScanJobs_WaittoDeleteALL = 12,
        ScanJobs_DeleteALL = 13,
        ScanJobs_CompleteDeleteALL = 14,

        ScanJobs_WaitToUpdate = 15,
        ScanJobs_CannotDispatchToRetreve=16,
        ScanJobs_CannotbeRetrieved = 17,
        ScanJobs_Update = 18,
        ScanJobs_CompleteUpdate = 19,

        /// <summary>
        /// Abort completion has this one stage here; the variants that also clear progress are 49
        /// and 50 further down.
        /// </summary>
        ScanJobs_CompleteAbort = 20,

        SQLList_WaitToUpdate = 21,
        SQLList_Update=22,
        SQLList_CompleteUpdate=23,
        SQLList_CannotUpdate=24,

        /// <summary>
        /// Unlike SQLList (21–24), this family has no failure member.
        /// </summary>
        SQLs_WaitToUpdate =25,
        SQLs_Update =26,
        SQLs_CompleteUpdate =27,
        
        ScanJob_CannotScan = 28,
        ScanJob_CannotDispatchToScan = 29,
        ScanJob_WaitToScan = 30,
        ScanJob_Scanning = 31,
        ScanJob_CompleteScan = 32,

        ScanJob_WaitToAdd = 33,
        ScanJob_Add=34,
        ScanJob_CompleteAdd = 35,
        ScanJob_CannotBeAdded = 36,

        CreateBMFScript_Wait = 37,
        CreateBMFScript_Error = 38,
        CreateBMFScript_Processing = 39,

        SQL_Updated =40,
        Plan_Updated =41,
        Alert_Updated =42,
        TempTable_Updated = 43,
        CloseAll_Request = 44,

        Report_ScannedSQL_WaitToGenerate = 45,
        Report_ScannedSQL_Update = 46,
        Report_ScannedSQL_Complete = 47,
        Report_ScannedSQL_CannotGenerate = 48,

        /// <summary>
        /// These mark abort completion together with clearing the aborting-job progress, one for a
        /// scan abort and one for an aborted SQL-list fetch.
        /// </summary>
        ScanJobs_CompleteAbort_ClearAbortingJobProgress=49,
        ScanJobs_CompleteAbortGetSQLList_ClearAbortingJobProgress=50,

        Report_GroupSummary_WaitToGenerate = 51,
        Report_GroupSummary_Update = 52,
        Report_GroupSummary_Complete = 53,
        Report_GroupSummary_CannotGenerate = 54,
        Report_GroupSummary_ForJob_WaitToGenerate = 55,
        Report_GroupSummary_ForJob_Update = 56,
        Report_GroupSummary_ForJob_Complete = 57,
        Report_GroupSummary_ForJob_CannotGenerate = 58,

        Report_ScannedSelectedSQL_WaitToGenerate=59,
        Report_ScannedSelectedSQL_Update=60,
        Report_ScannedSelectedSQL_Complete=61,
        Report_ScannedSelectedSQL_CannotGenerate=62,

        /// <summary>
        /// Both this family and the aborted-job family (68–72) use Wait, Content, Complete, Error
        /// and Invalid. Invalid is last here (67) but second in the aborted-job family (69), so the
        /// two cannot share stage offsets.
        /// </summary>
        ScannerTempTableBindVarReq_Wait =63,
        ScannerTempTableBindVarReq_Content=64,
        ScannerTempTableBindVarReq_Complete=65,
        ScannerTempTableBindVarReq_Error = 66,
        ScannerTempTableBindVarReq_Invalid = 67,
        ScanJob_UpdateAbortedJob_Wait = 68,
        ScanJob_UpdateAbortedJob_Invalid =69,
        ScanJob_UpdateAbortedJob_Content = 70,
        ScanJob_UpdateAbortedJob_Complete = 71,
        ScanJob_UpdateAbortedJob_Error = 72,

        UpdateGroupSummaryStatus =73,
        CheckProgressBar = 74,
        SendToUIA_Wait=75,
        SendToUIA_Error = 76,
        SendToUIA_Processing = 77,
        SendToUIA_Complete = 78,
        /// <summary>
        /// Listed at the end, at 79, instead of with the single-delete stages 5–9.
        /// </summary>
        ScanJobs_DeleteError = 79
    }
}
