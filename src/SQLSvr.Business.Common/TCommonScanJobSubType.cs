namespace Quest.Tuning.SQLSvr.Business.Common
{
    /// <summary>
    /// The kind within a job type, written as the Job element's SubType attribute. Source files: Default (text), Binary, Cobol.
    /// Database objects: Default, InlineFunction, Procedure, Rule, ScalarFunction, TableFunction, Trigger, View.
    /// SQL Profiler: TraceFile, TraceTable. PA repository: WorkloadRepository.
    /// </summary>
    public enum TCommonScanJobSubType
    {
        ScanJobSubType_NOTAssigned,
        ScanJobSubType_Unknown,
        ScanJobSubType_Default,
        ScanJobSubType_InlineFunction,
        ScanJobSubType_Procedure,
        ScanJobSubType_Rule,
        ScanJobSubType_ScalarFunction,
        ScanJobSubType_TableFunction,
        ScanJobSubType_Trigger,
        ScanJobSubType_View,
        ScanJobSubType_Binary,
        ScanJobSubType_Cobol,
        ScanJobSubType_TraceFile,
        ScanJobSubType_TraceTable,
        ScanJobSubType_WorkloadRepository
    }
}
