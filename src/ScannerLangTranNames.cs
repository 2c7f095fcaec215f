namespace Quest.Tuning.SQLSvr.Scanner
{
    /// <summary>
    /// Keys of rcScanner texts read by name through TLangTran.Text.
    /// </summary>
    public enum ScannerLangTranNames
    {
        PAAnyTime,
        PAConnectionName,
        PADatabaseName,
        PAExecutionEndTime,
        PAExecutionStartTime,
        PAField,
        PAHostName,
        PAInstanceName,
        PAOSUserName,
        PAProgramName,
        PARecordRetrieval,
        PASelectionCriteria,
        PAValue
    }
}
