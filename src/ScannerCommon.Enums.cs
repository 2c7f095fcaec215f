/*
 * Declares two enumerations for the scanner. TJobProcessing is a short-backed set of codes for
 * operations on jobs, temp tables, SQL entries and groups. TLangTranName_ScannerCommon is an
 * int-backed, gap-free list whose prefixes group its members into scan statuses, job subtypes, job
 * types and group statuses. Neither type has behaviour of its own, so what a value means depends
 * on the code that stores or compares it.
 */
using System.Windows.Forms;
using Quest.Tuning.SQLSvr.Common;
using Quest.Tuning.SQLSvr.Common.Business;
using Quest.Tuning.SQLSvr.ConnectionPoolWrapper;
using Quest.Tuning.Common;

namespace Quest.Tuning.SQLSvr.Scanner
{
    /// <summary>
    /// Backed by short, so every value must fit in -32768 to 32767. The numbering skips ranges such
    /// as 3–6, 8–11 and 36–39, so a new member needs an explicit value that is checked against the
    /// existing ones.
    /// </summary>
    public enum TJobProcessing : short
    {
        /// <summary>
        /// At -1 this sits below every operation code, so it can mark "no operation" without
        /// matching any real member.
        /// </summary>
        None=-1,
        Job_Deleting = 0,
        Job_Scanning = 1,
        Job_WaitingForScan = 2,
        Job_CreatingBMF = 7,
        Job_CreatingBMFCompleted=12,
        Job_ScanCompleted = 13,
        Job_AbortCompleted = 14,
        Job_DeletingAll = 15,
        Job_DeleteFailed=16,
        Job_GettingSQLs=17,
        Job_ListingScanJob=20,
        Job_ChangingUserComment=21,
        Job_SettingParsingUser = 22,
        Job_SettingParsingDatabase = 23,
        Job_SettingConnection = 24,
        Job_AddingJobs = 25,
        Job_AbortingJob=26,
        Job_SettingElimateDubleSQL = 27,
        Job_GeneratingJobReport = 28,
        Job_ReturnJobRequest = 29,
        Job_GeneratingSummaryReport=30,
        Job_CheckJobProgressBarForJob = 31,
        Job_CheckJobProgressBarForSQL = 32,
        Job_CheckEnable_JobToolBarButtons = 33,
        Job_AbortingGetSQLs=34,
        Job_SendToUIA=35,
        
        TempTable_List =40,
        TempTable_Add =41,
        TempTable_Delete =42,
        TempTable_DeleteAll =43,
        TempTable_BindVariable=44,

        SQL_CheckSQLProgressBarForSQL=50,
        /// <summary>
        /// These three take implicit values 51, 52 and 53. A member added after
        /// SQL_GeneratingReport without a value would get 54 and compare equal to
        /// Grp_DeletingGroup.
        /// </summary>
        SQL_AbortingSQL,
        SQL_ListingScannedSQL,
        SQL_GeneratingReport,

        Grp_DeletingGroup = 54,
        Grp_ModifyGroup = 55,
        Grp_ChangeUserComment = 56,
        Grp_GeneratingReport = 57,
        Grp_ListingGroup=58,
        Grp_CheckGroupProgressBarForGroup = 59,
        Grp_CheckGroupProgressBarForJob = 60,
        Grp_CheckGroupProgressBarForSQL = 61
    }

    /// <summary>
    /// Numbered 0 to 49 with no gaps. Its status numbers differ from TScanStatus: WaitingForScan is
    /// 2 here but Job_WaitingForScan is 1 there. Converting between the two must therefore go by
    /// name, because a cast would land on a different member.
    /// </summary>
    public enum TLangTranName_ScannerCommon : int
    {
        TScanStatus_NOTAssigned = 0,
        TScanStatus_New = 1,
        TScanStatus_WaitingForScan = 2,
        TScanStatus_UnableToSetSchema = 3,
        TScanStatus_OpeningFile = 4,
        TScanStatus_OpeningDatabaseObject = 5,
        TScanStatus_OpeningInspector = 6,
        TScanStatus_ScanningSQL = 7,
        TScanStatus_AnalyzingSQL = 8,
        TScanStatus_FinalizingScanResult = 9,
        TScanStatus_Error = 10,
        TScanStatus_FileNotFound = 11,
        TScanStatus_ObjectNotFound = 12,
        TScanStatus_InspectorNotFound = 13,
        TScanStatus_Terminating = 14,
        TScanStatus_Aborted = 15,
        TScanStatus_Completed = 16,
        TScanStatus_Preparing = 17,
        TScanStatus_IOError = 18,
        TScanStatus_Database = 19,
        TScanStatus_OutofResource = 20,
        TScanStatus_OutofMemory = 21,
        TScanStatus_Initializing = 22,
        TScanStatus_JobCompletedNoValidSQLFound = 23,
        TScanStatus_JobBlank = 24,

        /// <summary>
        /// The subtype block starts at 25, directly after TScanStatus_JobBlank = 24, so a status
        /// added at the end of the first block would shift into this range.
        /// </summary>
        TScanJobSubType_NOTAssigned = 25,
        TScanJobSubType_Unknown = 26,
        TScanJobSubType_Default = 27,
        TScanJobSubType_InlineFunction = 28,
        TScanJobSubType_Procedure = 29,
        TScanJobSubType_Rule = 30,
        TScanJobSubType_ScalarFunction = 31,
        TScanJobSubType_TableFunction = 32,
        TScanJobSubType_Trigger = 33,
        TScanJobSubType_View = 34,
        TScanJobSubType_Binary = 35,
        TScanJobSubType_Cobol = 36,
        TScanJobSubType_TraceFile = 37,
        TScanJobSubType_TraceTable = 38,

        /// <summary>
        /// Within the job-type block, NOTAssigned is 42 and sits between types rather than first,
        /// so it is not the lowest value.
        /// </summary>
        TScanJobType_File = 39,           
        TScanJobType_SQLProfiler = 40,
        TScanJobType_QuestPARepository = 41,
        TScanJobType_NOTAssigned = 42,
        TScanJobType_Object = 43,

        /// <summary>
        /// These group statuses keep the same order as the TScanStatus Grp_ members, each 21
        /// higher: GrpWorking is 44 here and Grp_Working is 23 there.
        /// </summary>
        TScanStatus_GrpWorking = 44,
        TScanStatus_GrpWorkingNeedReviewJob = 45,
        TScanStatus_GrpNotCompleted = 46,       
        TScanStatus_GrpWaitForUserErrorAborted = 47,
        TScanStatus_GrpCompletedNoValidSQLFound = 48,
        TScanStatus_GrpCompletedAll = 49


    }
}
