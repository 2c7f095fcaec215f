/*
 * Builds small string dictionaries that report the current scan activity for usage statistics. Two
 * static fields carry the state: the scan job being added and the current SQL classification.
 * Callers must set them before calling the builders, because the builders take no parameters. Each
 * builder maps its field's enum value to a fixed label and returns a dictionary with at most one
 * entry. The dictionary is empty when no label applies. Both builders write begin and end markers
 * to the debug log under the Custom1 category.
 */
using System;
using System.Collections.Generic;
using Quest.Tuning.SQLSvr.Common;

namespace Quest.Tuning.SQLSvr.Scanner
{
    class ScanSQLCustomUsageStatistics : TUsageStatisticsCommon
    {
        /// <summary>
        /// Job read by UsageStatistics_Custom_ScanSQL_Add_Job_Type; while it is null, that builder
        /// returns an empty dictionary.
        /// </summary>
        public static CommonScanJob UsageStatistics_Custom_ScanSQL_Add_Job_Type_CommonScanJob;
        /// <summary>
        /// Classification read by UsageStatistics_Custom_ScanSQL_SQL_Classification; a value
        /// matched by none of its cases produces no entry.
        /// </summary>
        public static Quest.Tuning.SQLSvr.Business.Common.TClassificationType CurrentSQLClassification;

        /// <summary>
        /// Returns a fresh dictionary on every call, holding either nothing or the single "Add Job
        /// Type" entry. The label depends on the job's type and, for file and database-object jobs,
        /// also on its subtype.
        /// </summary>
        public static System.Collections.Generic.IDictionary<string, string> UsageStatistics_Custom_ScanSQL_Add_Job_Type()
        {
            Quest.Tuning.Common.Business.DebugLog.TBaseLogMessage.SendLog(Quest.Tuning.Common.Business.DebugLog.LogCategory.Custom1, "Begin - UsageStatistics_Custom_ScanSQL_Add_Job_Type");

            Dictionary<string, string> FeatureCustomizedData = new Dictionary<string, string>();

            // With no job assigned, the switch is skipped and only the log markers and an empty
            // dictionary result.
            if (UsageStatistics_Custom_ScanSQL_Add_Job_Type_CommonScanJob != null)
            {
                string sAttribute = "Add Job Type";
                string sValue = string.Empty;

                sValue = string.Empty;
                // Job types not listed here leave sValue empty, so nothing is added.
                switch (UsageStatistics_Custom_ScanSQL_Add_Job_Type_CommonScanJob.JobType)
                {
                    case TCommonScanJobType.ScanJobType_File:
                        // Only the Binary and Cobol subtypes of a file job get a label; any other
                        // file subtype adds nothing.
                        if (UsageStatistics_Custom_ScanSQL_Add_Job_Type_CommonScanJob.JobSubType == Business.Common.TCommonScanJobSubType.ScanJobSubType_Binary)
                        {
                            sValue = "Soruce Code - Binary";
                        }
                        else if (UsageStatistics_Custom_ScanSQL_Add_Job_Type_CommonScanJob.JobSubType == Business.Common.TCommonScanJobSubType.ScanJobSubType_Cobol)
                        {
                            sValue = "Soruce Code - Cobol";
                        }
                        break;

                    case TCommonScanJobType.ScanJobType_DatabaseObject:
                        // All three function subtypes share one label; for example, a
                        // TableFunction job yields "Database Objects - Function".
                        if (UsageStatistics_Custom_ScanSQL_Add_Job_Type_CommonScanJob.JobSubType == Business.Common.TCommonScanJobSubType.ScanJobSubType_ScalarFunction ||
                            UsageStatistics_Custom_ScanSQL_Add_Job_Type_CommonScanJob.JobSubType == Business.Common.TCommonScanJobSubType.ScanJobSubType_InlineFunction ||
                            UsageStatistics_Custom_ScanSQL_Add_Job_Type_CommonScanJob.JobSubType == Business.Common.TCommonScanJobSubType.ScanJobSubType_TableFunction)
                        {
                            sValue = "Database Objects - Function";
                        }
                        else if (UsageStatistics_Custom_ScanSQL_Add_Job_Type_CommonScanJob.JobSubType == Business.Common.TCommonScanJobSubType.ScanJobSubType_Procedure)
                        {
                            sValue = "Database Objects - Procedure";
                        }
                        else if (UsageStatistics_Custom_ScanSQL_Add_Job_Type_CommonScanJob.JobSubType == Business.Common.TCommonScanJobSubType.ScanJobSubType_Trigger)
                        {
                            sValue = "Database Objects - Trigger";
                        }
                        else if (UsageStatistics_Custom_ScanSQL_Add_Job_Type_CommonScanJob.JobSubType == Business.Common.TCommonScanJobSubType.ScanJobSubType_View)
                        {
                            sValue = "Database Objects - View";
                        }
                        else if (UsageStatistics_Custom_ScanSQL_Add_Job_Type_CommonScanJob.JobSubType == Business.Common.TCommonScanJobSubType.ScanJobSubType_TraceFile)
                        {
                            sValue = "Database Objects - TraceFile";
                        }
                        else if (UsageStatistics_Custom_ScanSQL_Add_Job_Type_CommonScanJob.JobSubType == Business.Common.TCommonScanJobSubType.ScanJobSubType_TraceTable)
                        {
                            sValue = "Database Objects - TraceTable";
                        }
                        break;

                    // Repository and profiler jobs get their label whatever their subtype is.
                    case TCommonScanJobType.ScanJobType_QuestPARepository:
                        sValue = "Foglight Performance Analysis for SQL Server";
                        break;

                    case TCommonScanJobType.ScanJobType_SQLProfiler:
                        sValue = "SQL Profiler";
                        break;
                }

                // An empty string marks "no label". Because the dictionary is new on each call,
                // this Add runs at most once and cannot hit a duplicate key.
                if (sValue != string.Empty)
                    FeatureCustomizedData.Add(sAttribute, sValue);
            }

            Quest.Tuning.Common.Business.DebugLog.TBaseLogMessage.SendLog(Quest.Tuning.Common.Business.DebugLog.LogCategory.Custom1, "End - UsageStatistics_Custom_ScanSQL_Add_Job_Type");

            return FeatureCustomizedData;
        }//UsageStatistics_Custom_ScanSQL_Add_Job_Type()

        /// <summary>
        /// Returns a fresh dictionary holding at most one "SQL Classification" entry, taken from
        /// the current classification field.
        /// </summary>
        public static System.Collections.Generic.IDictionary<string, string> UsageStatistics_Custom_ScanSQL_SQL_Classification()
        {
            Quest.Tuning.Common.Business.DebugLog.TBaseLogMessage.SendLog(Quest.Tuning.Common.Business.DebugLog.LogCategory.Custom1, "Begin - UsageStatistics_Custom_ScanSQL_SQL_Classification");

            Dictionary<string, string> FeatureCustomizedData = new Dictionary<string, string>();

            string sAttribute = "SQL Classification";
            string sValue = string.Empty;

            // Each of the four handled classifications maps to a label equal to its member name,
            // e.g. Problematic gives "Problematic".
            switch (CurrentSQLClassification)
            {
                case Business.Common.TClassificationType.Complex:
                    sValue = "Complex";
                    break;
                case Business.Common.TClassificationType.Invalid:
                    sValue = "Invalid";
                    break;
                case Business.Common.TClassificationType.Problematic:
                    sValue = "Problematic";
                    break;
                case Business.Common.TClassificationType.Simple:
                    sValue = "Simple";
                    break;
            }

            // Same empty-label check as the job-type builder: an unmatched classification returns
            // an empty dictionary.
            if (sValue != string.Empty)
                FeatureCustomizedData.Add(sAttribute, sValue);

            Quest.Tuning.Common.Business.DebugLog.TBaseLogMessage.SendLog(Quest.Tuning.Common.Business.DebugLog.LogCategory.Custom1, "End - UsageStatistics_Custom_ScanSQL_SQL_Classification");

            return FeatureCustomizedData;
        }//UsageStatistics_Custom_ScanSQL_SQL_Classification()

        public static void Collect_UsageStatistics_Custom_ScanSQL_Add_Job_Type()
        {
        }

        public static void Collect_UsageStatistics_Custom_ScanSQL_SQL_Classification()
        {
        }

    }//class ScanSQLCustomUsageStatistics : TUsageStatisticsCommon
}
