/*
 * Turns scanner enum values into localized display text by mapping each value to a resource key
 * name and reading that key from the scanner's embedded resources for a given culture. Each Text
 * method returns an empty string when no culture is passed, picks a key with a switch over the
 * enum, and returns an empty string when the lookup finds nothing, except TLangTran.Text, which
 * passes the lookup result straight back. Job types and sub-types read from the rcScannerCommon
 * resources, while statuses, user actions and general names read from rcScanner. Several enum
 * values share one key, so they show the same text.
 */
using System.Text;
using Quest.Tuning.SQLSvr.Common;
using Quest.Tuning.SQLSvr.Business.Common;
using System.Globalization;
using System.Resources;
using System.Reflection;



namespace Quest.Tuning.SQLSvr.Scanner
{
    public static class TScanJobType_LangTran
    {
        /// <summary>
        /// Builds a new ResourceManager over the embedded rcScannerCommon resources on every call,
        /// then returns the text for the job type in aCI; for example ScanJobType_File reads the
        /// key named TScanJobType_File.
        /// </summary>
        public static string Text(TCommonScanJobType aST, CultureInfo aCI)
        {
            System.Resources.ResourceManager rm = new System.Resources.ResourceManager("Quest.Tuning.SQLSvr.Scanner.rcScannerCommon", System.Reflection.Assembly.GetExecutingAssembly());
            // A null culture returns an empty string before any lookup, even though the resource
            // manager has already been created.
            if (aCI == null) return "";

            string lKey = "";

            switch (aST)
            {
                case TCommonScanJobType.ScanJobType_NOTAssigned:
                    lKey = TLangTranName_ScannerCommon.TScanJobType_NOTAssigned.ToString();
                    break;

                case TCommonScanJobType.ScanJobType_File:
                    lKey = TLangTranName_ScannerCommon.TScanJobType_File.ToString();
                    break;

                // Database objects map to a key named TScanJobType_Object rather than one
                // repeating the enum member's name.
                case TCommonScanJobType.ScanJobType_DatabaseObject:
                    lKey = TLangTranName_ScannerCommon.TScanJobType_Object.ToString();
                    break;

                case TCommonScanJobType.ScanJobType_SQLProfiler:
                    lKey = TLangTranName_ScannerCommon.TScanJobType_SQLProfiler.ToString();
                    break;

                case TCommonScanJobType.ScanJobType_QuestPARepository:
                    lKey = TLangTranName_ScannerCommon.TScanJobType_QuestPARepository.ToString();
                    break;
            }
            // GetString falls back through the culture's parent cultures to the neutral resources
            // before giving null, which is turned into an empty string below.
            string lStr = rm.GetString(lKey, aCI);

            if (lStr != null)
                return lStr;

            return "";
        }
    }


    public static class TScanJobSubType_LangTran
    {
        /// <summary>
        /// Same lookup pattern as the job-type method, over the sub-type enum and the same
        /// rcScannerCommon resources.
        /// </summary>
        public static string Text(TCommonScanJobSubType aST, CultureInfo aCI)
        {
            System.Resources.ResourceManager rm = new System.Resources.ResourceManager("Quest.Tuning.SQLSvr.Scanner.rcScannerCommon", System.Reflection.Assembly.GetExecutingAssembly());
            if (aCI == null) return "";

            string lKey = "";

            switch (aST)
            {
                // The unassigned sub-type reuses the job-type key TScanJobType_NOTAssigned, so it
                // shows the same text as an unassigned job type.
                case TCommonScanJobSubType.ScanJobSubType_NOTAssigned:
                    lKey = TLangTranName_ScannerCommon.TScanJobType_NOTAssigned.ToString();
                    break;

                case TCommonScanJobSubType.ScanJobSubType_Unknown:
                    lKey = TLangTranName_ScannerCommon.TScanJobSubType_Unknown.ToString();
                    break;

                case TCommonScanJobSubType.ScanJobSubType_Default:
                    lKey = TLangTranName_ScannerCommon.TScanJobSubType_Default.ToString();
                    break;

                case TCommonScanJobSubType.ScanJobSubType_InlineFunction:
                    lKey = TLangTranName_ScannerCommon.TScanJobSubType_InlineFunction.ToString();
                    break;

                case TCommonScanJobSubType.ScanJobSubType_Procedure:
                    lKey = TLangTranName_ScannerCommon.TScanJobSubType_Procedure.ToString();
                    break;

                case TCommonScanJobSubType.ScanJobSubType_Rule:
                    lKey = TLangTranName_ScannerCommon.TScanJobSubType_Rule.ToString();
                    break;

                case TCommonScanJobSubType.ScanJobSubType_ScalarFunction:
                    lKey = TLangTranName_ScannerCommon.TScanJobSubType_ScalarFunction.ToString();
                    break;

                case TCommonScanJobSubType.ScanJobSubType_TableFunction:
                    lKey = TLangTranName_ScannerCommon.TScanJobSubType_TableFunction.ToString();
                    break;

                case TCommonScanJobSubType.ScanJobSubType_Trigger:
                    lKey = TLangTranName_ScannerCommon.TScanJobSubType_Trigger.ToString();
                    break;

                case TCommonScanJobSubType.ScanJobSubType_View:
                    lKey = TLangTranName_ScannerCommon.TScanJobSubType_View.ToString();
                    break;

                case TCommonScanJobSubType.ScanJobSubType_Binary:
                    lKey = TLangTranName_ScannerCommon.TScanJobSubType_Binary.ToString();
                    break;

                case TCommonScanJobSubType.ScanJobSubType_Cobol:
                    lKey = TLangTranName_ScannerCommon.TScanJobSubType_Cobol.ToString();
                    break;

                case TCommonScanJobSubType.ScanJobSubType_TraceTable:
                    lKey = TLangTranName_ScannerCommon.TScanJobSubType_TraceTable.ToString();
                    break;

                // Workload repository sub-types read the TScanJobSubType_TraceTable key, so they
                // display the same text as trace tables.
                case TCommonScanJobSubType.ScanJobSubType_WorkloadRepository:
                    lKey = TLangTranName_ScannerCommon.TScanJobSubType_TraceTable.ToString();
                    break;
            }
            // Lookup and empty-string fallback work as in the job-type method.
            string lStr = rm.GetString(lKey, aCI);

            if (lStr != null)
                return lStr;

            return "";
        }
    }

    /// <summary>
    /// Covers job-level statuses, prefixed Job_, and group-level ones, prefixed Grp_, in a single
    /// switch.
    /// </summary>
    public static class TScanStatus_LangTran
    {
        /// <summary>
        /// Uses the shared rcScanner.ResourceManager instead of building one, and looks up key
        /// names taken from TLangTranName_ScannerCommon in it for the given culture.
        /// </summary>
        public static string Text(TScanStatus aST, CultureInfo aCI)
        {
            System.Resources.ResourceManager rm = rcScanner.ResourceManager;
            if (aCI == null) return "";
            string lKey = "";

            switch (aST)
            {
                // Each case maps one status to its own TScanStatus_ key except where noted;
                // statuses without a case, such as None, leave lKey as it was set above.
                case TScanStatus.Job_NOTAssigned:
                    lKey = TLangTranName_ScannerCommon.TScanStatus_NOTAssigned.ToString();
                    break;
                case TScanStatus.Job_Blank:
                    lKey = TLangTranName_ScannerCommon.TScanStatus_JobBlank.ToString();
                    break;
                case TScanStatus.Job_WaitingForScan:
                    lKey = TLangTranName_ScannerCommon.TScanStatus_WaitingForScan.ToString();
                    break;
                case TScanStatus.Job_Initializing:
                    lKey = TLangTranName_ScannerCommon.TScanStatus_Initializing.ToString();
                    break;
                case TScanStatus.Job_UnableToSetSchema:
                    lKey = TLangTranName_ScannerCommon.TScanStatus_UnableToSetSchema.ToString();
                    break;
                case TScanStatus.Job_OpeningFile:
                    lKey = TLangTranName_ScannerCommon.TScanStatus_OpeningFile.ToString();
                    break;
                case TScanStatus.Job_OpeningDatabaseObject:
                    lKey = TLangTranName_ScannerCommon.TScanStatus_OpeningDatabaseObject.ToString();
                    break;
                case TScanStatus.Job_ScanningSQL:
                    lKey = TLangTranName_ScannerCommon.TScanStatus_ScanningSQL.ToString();
                    break;
                case TScanStatus.Job_AnalyzingSQL:
                    lKey = TLangTranName_ScannerCommon.TScanStatus_AnalyzingSQL.ToString();
                    break;
                case TScanStatus.Job_FinalizingScanResult:
                    lKey = TLangTranName_ScannerCommon.TScanStatus_FinalizingScanResult.ToString();
                    break;
                case TScanStatus.Job_Error:
                    lKey = TLangTranName_ScannerCommon.TScanStatus_Error.ToString();
                    break;
                case TScanStatus.Job_FileNotFound:
                    lKey = TLangTranName_ScannerCommon.TScanStatus_FileNotFound.ToString();
                    break;
                case TScanStatus.Job_ObjectNotFound:
                    lKey = TLangTranName_ScannerCommon.TScanStatus_ObjectNotFound.ToString();
                    break;
                case TScanStatus.Job_Terminating:
                    lKey = TLangTranName_ScannerCommon.TScanStatus_Terminating.ToString();
                    break;
                case TScanStatus.Job_Aborted:
                    lKey = TLangTranName_ScannerCommon.TScanStatus_Aborted.ToString();
                    break;
                case TScanStatus.Job_Completed:
                    lKey = TLangTranName_ScannerCommon.TScanStatus_Completed.ToString();
                    break;
                case TScanStatus.Job_Preparing:
                    lKey = TLangTranName_ScannerCommon.TScanStatus_Preparing.ToString();
                    break;
                case TScanStatus.Job_OutofMemory:
                    lKey = TLangTranName_ScannerCommon.TScanStatus_OutofMemory.ToString();
                    break;
                case TScanStatus.Job_OutofResource:
                    lKey = TLangTranName_ScannerCommon.TScanStatus_OutofResource.ToString();
                    break;
                // I/O errors and database failures share the TScanStatus_IOError key and so
                // display the same text.
                case TScanStatus.Job_IOError:
                case TScanStatus.Job_Database:
                    lKey = TLangTranName_ScannerCommon.TScanStatus_IOError.ToString();
                    break;
                case TScanStatus.Job_CompletedNoValidSQLFound:
                    lKey = TLangTranName_ScannerCommon.TScanStatus_JobCompletedNoValidSQLFound.ToString();
                    break;
                case TScanStatus.Grp_Working:
                    lKey = TLangTranName_ScannerCommon.TScanStatus_GrpWorking.ToString();
                    break;
                case TScanStatus.Grp_WorkingNeedReviewJob:
                    lKey = TLangTranName_ScannerCommon.TScanStatus_GrpWorkingNeedReviewJob.ToString();
                    break;
                case TScanStatus.Grp_NotCompleted:
                    lKey = TLangTranName_ScannerCommon.TScanStatus_GrpNotCompleted.ToString();
                    break;
                case TScanStatus.Grp_WaitForUserErrorAborted:
                    lKey = TLangTranName_ScannerCommon.TScanStatus_GrpWaitForUserErrorAborted.ToString();
                    break;
                case TScanStatus.Grp_CompletedAll:
                    lKey = TLangTranName_ScannerCommon.TScanStatus_GrpCompletedAll.ToString();
                    break;
                case TScanStatus.Grp_CompletedNoValidSQLFound:
                    lKey = TLangTranName_ScannerCommon.TScanStatus_GrpCompletedNoValidSQLFound.ToString();
                    break;
            }
            string lRes = rm.GetString(lKey, aCI);

            if (lRes != null)
                return lRes;

            return "";
        }
    }


    public static class TUserAction_LangTran
    {
        /// <summary>
        /// Returns the suggested user action for a status, or its explanation when TExplain is
        /// true; both key sets come from TUserAction and are read from a new rcScanner
        /// ResourceManager.
        /// </summary>
        public static string Text(TScanStatus aST, CultureInfo aCI, bool TExplain)
        {
            System.Resources.ResourceManager rm = new System.Resources.ResourceManager("Quest.Tuning.SQLSvr.Scanner.rcScanner", System.Reflection.Assembly.GetExecutingAssembly());
            if (aCI == null) return "";

            string lKey = "";

            // In this branch every status gets a key: listed ones map to their own action, None
            // maps to TUserAction_ShowExplain, and any other, such as Job_Completed, falls to
            // TUserAction_ShowError.
            if (TExplain == false) // not explain
            {
                switch (aST)
                {
                    // Unassigned and blank jobs share the blank-job action.
                    case TScanStatus.Job_NOTAssigned:
                    case TScanStatus.Job_Blank:
                        lKey = TUserAction.TUserAction_JobBlank.ToString();
                        break;

                    case TScanStatus.Job_Aborted:
                        lKey = TUserAction.TUserAction_JobAborted.ToString();
                        break;

                    case TScanStatus.Job_Error:
                        lKey = TUserAction.TUserAction_JobError.ToString();
                        break;

                    case TScanStatus.Job_FileNotFound:
                        lKey = TUserAction.TUserAction_JobFileNotFound.ToString();
                        break;

                    case TScanStatus.Job_ObjectNotFound:
                        lKey = TUserAction.TUserAction_JobObjectNotFound.ToString();
                        break;

                    case TScanStatus.Job_OutofMemory:
                        lKey = TUserAction.TUserAction_JobOutofMemory.ToString();
                        break;

                    case TScanStatus.Job_OutofResource:
                        lKey = TUserAction.TUserAction_JobOutofResource.ToString();
                        break;

                    case TScanStatus.Job_Database:
                        lKey = TUserAction.TUserAction_JobDatabase.ToString();
                        break;

                    case TScanStatus.Job_IOError:
                        lKey = TUserAction.TUserAction_JobIOError.ToString();
                        break;

                    case TScanStatus.Job_Terminating:
                        lKey = TUserAction.TUserAction_JobTerminating.ToString();
                        break;

                    case TScanStatus.Grp_NotCompleted:
                        lKey = TUserAction.TUserAction_GrpNotCompleted.ToString();
                        break;

                    case TScanStatus.Job_CompletedNoValidSQLFound:
                        lKey = TUserAction.TUserAction_JobCompletedNoValidSQLFound.ToString();
                        break;

                    case TScanStatus.Grp_WorkingNeedReviewJob:
                        lKey = TUserAction.TUserAction_GrpWorkingNeedReviewJob.ToString();
                        break;



                    case TScanStatus.Grp_WaitForUserErrorAborted:
                        lKey = TUserAction.TUserAction_GrpWaitForUserErrorAborted.ToString();
                        break;

                    case TScanStatus.Grp_CompletedNoValidSQLFound:
                        lKey = TUserAction.TUserAction_GrpNoValidSQLFound.ToString();
                        break;

                    // None is the one status whose action is to show the explanation, keyed
                    // TUserAction_ShowExplain.
                    case TScanStatus.None:
                        lKey = TUserAction.TUserAction_ShowExplain.ToString();
                        break;

                    default:
                        lKey = TUserAction.TUserAction_ShowError.ToString();
                        break;
                }
            }
            else  //TExplain == true   show explain
            {
                // This switch has no default, so a status without a case here, such as
                // Job_Completed or None, keeps lKey as set above.
                switch (aST)
                {
                    // As in the action branch, unassigned and blank jobs share one explanation.
                    case TScanStatus.Job_NOTAssigned:
                    case TScanStatus.Job_Blank:
                        lKey = TUserAction.TExplain_JobBlank.ToString();
                        break;

                    case TScanStatus.Job_Aborted:
                        lKey = TUserAction.TExplain_JobAborted.ToString();
                        break;

                    case TScanStatus.Job_Error:
                        lKey = TUserAction.TExplain_JobError.ToString();
                        break;

                    // Missing files, memory or resource exhaustion, database failures and I/O
                    // errors all share the TExplain_JobFileNotFound explanation, while the action
                    // branch gives each its own key.
                    case TScanStatus.Job_FileNotFound:
                    case TScanStatus.Job_OutofMemory:
                    case TScanStatus.Job_OutofResource:
                    case TScanStatus.Job_Database:
                    case TScanStatus.Job_IOError:
                        lKey = TUserAction.TExplain_JobFileNotFound.ToString();
                        break;

                    case TScanStatus.Job_ObjectNotFound:
                        lKey = TUserAction.TExplain_JobObjectNotFound.ToString();
                        break;

                    case TScanStatus.Job_CompletedNoValidSQLFound:
                        lKey = TUserAction.TExplain_JobCompletedNoValidSQLFound.ToString();
                        break;

                    case TScanStatus.Grp_WorkingNeedReviewJob:
                        lKey = TUserAction.TExplain_GrpWorkingNeedReviewJob.ToString();
                        break;

                   

                    case TScanStatus.Grp_WaitForUserErrorAborted:
                        lKey = TUserAction.TExplain_GrpWaitForUserErrorAborted.ToString();
                        break;

                    case TScanStatus.Grp_NotCompleted:
                        lKey = TUserAction.TExplain_GrpNotCompleted.ToString();
                        break;

                    case TScanStatus.Grp_CompletedNoValidSQLFound:
                        lKey = TUserAction.TExplain_GrpNoValidSQLFound.ToString();
                        break;
                }
            }
            // Both branches share this lookup, so a key missing from the resources for aCI and its
            // fallback cultures yields an empty string.
            string lRes = rm.GetString(lKey, aCI);

            if (lRes != null)
                return lRes;

            return "";
        }
    }


    public static class TLangTran
    {
        /// <summary>
        /// Unlike the other Text methods, a missing resource is not turned into an empty string:
        /// whatever ResourceManager.GetString returns for the enum member's name is passed back, so
        /// callers may receive null.
        /// </summary>
        public static string Text(ScannerLangTranNames aLangTranName, CultureInfo aCI)
        {
            System.Resources.ResourceManager rm = new System.Resources.ResourceManager("Quest.Tuning.SQLSvr.Scanner.rcScanner", System.Reflection.Assembly.GetExecutingAssembly());
            if (aCI == null) return "";

            return rm.GetString(aLangTranName.ToString(), aCI);
        }

        /// <summary>
        /// Takes any key name directly and looks it up in rcScanner, returning string.Empty when
        /// the key is not found; a null name makes ResourceManager.GetString throw
        /// ArgumentNullException.
        /// </summary>
        public static string GetString(string strName)
        {
            ResourceManager rm = new ResourceManager("Quest.Tuning.SQLSvr.Scanner.rcScanner", Assembly.GetExecutingAssembly());
            // The culture comes from the calling thread, so the same key can give different text
            // on threads set to different UI cultures.
            string strResult = rm.GetString(strName, System.Threading.Thread.CurrentThread.CurrentUICulture);
            if (strResult != null)
                return strResult;

            return string.Empty;
        }
    }
}
