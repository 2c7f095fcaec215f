/*
 * Declares three int-backed enumerations. TUserAction is implicitly numbered and pairs user-action
 * names with explain names for group and job outcomes. TScanStatus holds explicit job and group
 * status codes, and TScanStatusSubType holds detail codes mostly in the 100s. None of them carries
 * behaviour here, so meaning depends on the code that switches on or stores them.
 */
using Quest.Tuning.Common;
using Quest.Tuning.SQLSvr.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.SQLSvr.Business.Common;
using Quest.Tuning.MessageBox;
using Quest.Tuning.SQLSvr.ConnectionPoolWrapper;
using System.Windows.Forms;

namespace Quest.Tuning.SQLSvr.Scanner
{
    /// <summary>
    /// No member has an explicit value, so numbering follows declaration order from 0:
    /// TUserAction_GrpNotCompleted is 0 and TExplain_JobObjectNotFound is 27. Inserting or
    /// reordering a member renumbers every member after it.
    /// </summary>
    public enum TUserAction : int
    {       
        TUserAction_GrpNotCompleted,
        TUserAction_GrpNoValidSQLFound,
        TUserAction_GrpWaitForUserErrorAborted,
        TUserAction_GrpWorkingNeedReviewJob,

        TUserAction_JobAborted,
        TUserAction_JobBlank,
        TUserAction_JobCompletedNoValidSQLFound,
        TUserAction_JobError,
        TUserAction_JobFileNotFound,
        TUserAction_JobObjectNotFound,
        TUserAction_JobTerminating,
        TUserAction_OtherError,

        TUserAction_JobOutofMemory,
        TUserAction_JobOutofResource,
        TUserAction_JobDatabase,
        TUserAction_JobIOError,

        TUserAction_ShowExplain,
        TUserAction_ShowError,

        /// <summary>
        /// Explain members exist only for the four group outcomes and the first six job outcomes.
        /// Terminating, OtherError and the memory, resource, database and IO cases have none.
        /// </summary>
        TExplain_GrpNotCompleted,
        TExplain_GrpNoValidSQLFound,
        TExplain_GrpWaitForUserErrorAborted,
        TExplain_GrpWorkingNeedReviewJob,

        TExplain_JobAborted,
        TExplain_JobBlank,
        TExplain_JobCompletedNoValidSQLFound,
        TExplain_JobError,
        TExplain_JobFileNotFound,
        TExplain_JobObjectNotFound
    }

    /// <summary>
    /// Values 5 and 12 are unused, and Job_NOTAssigned is -1, so the job codes are not contiguous.
    /// </summary>
    public enum TScanStatus : int
    {
        Job_NOTAssigned = -1,
        Job_Blank = 0,
        Job_WaitingForScan = 1,
        Job_UnableToSetSchema = 2,
        Job_OpeningFile = 3,
        Job_OpeningDatabaseObject = 4,
        Job_ScanningSQL = 6,
        Job_AnalyzingSQL = 7,
        Job_FinalizingScanResult = 8,
        Job_Error = 9,
        Job_FileNotFound = 10,
        Job_ObjectNotFound = 11,
        Job_Terminating = 13,
        Job_Aborted = 14,
        Job_Completed = 15,
        Job_Preparing = 16,
        Job_OutofMemory = 17,
        Job_OutofResource = 18,
        Job_Database = 19,
        Job_IOError = 20,
        Job_Initializing = 21,
        Job_CompletedNoValidSQLFound = 22,
        Grp_Working = 23,
        Grp_WorkingNeedReviewJob = 24,
        Grp_NotCompleted = 25,
        Grp_WaitForUserErrorAborted = 26,
        Grp_CompletedNoValidSQLFound = 27,
        Grp_CompletedAll = 28,
        /// <summary>
        /// None and ShowError come after the group statuses, so None is not zero;
        /// default(TScanStatus) is Job_Blank.
        /// </summary>
        None = 29,
        ShowError = 30,
    }

    /// <summary>
    /// Declaration order differs from numeric order: Database is 105 but listed last, after
    /// FileNotFound 106 through InspectorNotFound 108.
    /// </summary>
    public enum TScanStatusSubType : int
    {
        NOTAssigned = -1,
        Unknown = 0,
        IO = 101,
        NOTFound = 102,
        OutofMEM = 103,
        OutofResource = 104,
        FileNotFound = 106,
        ObjectNotFound = 107,
        InspectorNotFound = 108,
        Database = 105,
    }
}
