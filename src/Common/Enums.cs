namespace Quest.Tuning.Common
{
    /// <summary>
    /// Called by a controller (from any thread) to hand an action and its payload to the UI.
    /// </summary>
    public delegate object TExecuteInUI(object aAction, object aPayload);

    /// <summary>
    /// The module a controller serves; controllers register under it for ExecuteInControllerImmediately.
    /// </summary>
    public enum TMessageLocation
    {
        Scanner,
        Engine,
        Indexing,
        WorkSheet
    }

    /// <summary>
    /// The kind of an engine reply, told by its root element (TXMLOperator.getMessageType).
    /// Error covers both error and data replies.
    /// </summary>
    public enum TMessageType
    {
        Error,
        Progress,
        Complete,
        CannotBeRetrieved,
        CannotDispatched
    }

    /// <summary>
    /// What ProcessGetXML is asked for: the command itself, or the XML that cancels it while it runs.
    /// </summary>
    public enum TGetXMLType
    {
        Normal,
        Cancelling
    }

    /// <summary>
    /// What becomes of a dispatcher entry: it runs (None) or is taken out of its queue.
    /// </summary>
    public enum TActionInDispatcher
    {
        None,
        RemoveInQueue
    }

    /// <summary>
    /// Messages between the controllers of the program's modules.
    /// </summary>
    public enum WorkflowControllerCommandType
    {
        AskToCloseControllerAndClearPunchList,
        AskToTerminate,
        CreateSQLToLab,
        CreateSQLToPC,
        CreateSQLtoGI,
        CreateScanner,
        GetActiveContextTab,
        sendToSQLConstruct,
        terminateAll
    }

    /// <summary>
    /// How an execution plan is shown in reports; stored by name in the preferences.
    /// </summary>
    public enum TPlanImageMode
    {
        Default,
        Both,
        Graph,
        Raw
    }
}
