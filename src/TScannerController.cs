/*
 * Acts as the single shared controller between the scanner UI and the scan engine, built on
 * TWinBaseController. Requests arrive in one of two ways. ProcessUIRequest handles them
 * synchronously: it wraps a serialised Group in a Command element with attachtoXMLCommand and
 * parses the engine replies. ProcessUIRequest_Dispatcher turns them into dispatcher items through
 * ExecuteDispatchCommand. For queued items, ProcessGetXML supplies the command XML, and
 * ProcessEngineRequest passes each reply to HandleXMLReturn, whose per-action handlers read the
 * message type and post TScannerControllerActions to the UI. Scans get a status-update pre-step
 * and per-job batching, and FJobsDeleted carries delete confirmations across the replies of one
 * delete request.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Collections;
using System.Collections.Generic;
using System.IO;

using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Business.DebugLog;
using Quest.Tuning.Common.ConfigurationOption;
using Quest.Tuning.Common.Options;
using Quest.Tuning.Common.Util;
using Quest.Tuning.SQLSvr.Business.Common;
using Quest.Tuning.SQLSvr.Common;
using Quest.Tuning.SQLSvr.ConnectionPoolWrapper;

using Quest.Tuning.MessageBox;

namespace Quest.Tuning.SQLSvr.Scanner
{
    /// <summary>
    /// Fills in the Process* hooks of TWinBaseController; the private return handlers and dispatch
    /// helpers below are reached through those overrides. Apart from the static singleton
    /// reference, FJobsDeleted is the only field it keeps between calls.
    /// </summary>
    public class TScannerController : TWinBaseController
    {
        private enum StatusType { Idle, Scanning };
        enum TScannerCommandType{Invalid, Groups, Group, ScanJobs,ScanJob,ScanJob_Progress,ScanJob_Complete,SQLs,SQL};

        /// <summary>
        /// Root element name of every command XML built by attachtoXMLCommand; the engine command
        /// name goes in the Name attribute and the Type attribute is set to C_CommandSQLSvr.
        /// </summary>
        const string C_Command = "Command";
        const string C_CommandName = "Name";
        const string C_CommandScanDeleteJobsError = "ScanDeleteJobsError";
        const string C_CommandType = "Type";
        const string C_CommandSQLSvr = "MSSQL";
        const string C_ExceptionMsg = "ExceptionMsg";
        /// <summary>
        /// Single shared instance, created on the first call to getScannerController and returned
        /// to every later caller.
        /// </summary>
        static TScannerController FScannerController = null;
        /// <summary>
        /// Jobs confirmed deleted so far in the current ScanJob_Delete request. It is emptied when
        /// the delete's command XML is built in ProcessGetXML and again on the delete's Complete
        /// message. returnScanJobDelete fills it, and isScanDeleteErrorMessage hands it to a delete
        /// error.
        /// </summary>
        Group FJobsDeleted;
        /// <summary>
        /// Private, so within this class instances come only from getScannerController. The base
        /// receives the scanner message location, the UI callback, a queue count of 3 and one
        /// thread count per queue, read from the scan parameters; ProcessGetDispatcherQueue below
        /// returns queue numbers 0 to 2.
        /// </summary>
        private TScannerController(TExecuteInUI aExecuteInUI)
            : base(TMessageLocation.Scanner, aExecuteInUI, 3, new int[]{TParaScan.Instance.ScanDefaultQueueThreadCount,TParaScan.Instance.InsUpdateJobsQueueThrdCount,TParaScan.Instance.ScanQueueThdCount})
        {
            FJobsDeleted = new Group();
            // Hands the connection manager's profile check to the base dispatcher machinery.
            SetDispatcherProfileCheckDelegate(TConnectionManager.CheckConnProfile);
        }

        ~TScannerController()
        {
        }

        /// <summary>
        /// Lazily creates the singleton. The aExecuteInUI argument is used only on the first call;
        /// later calls return the existing instance and ignore it.
        /// </summary>
        public static TScannerController getScannerController(TExecuteInUI aExecuteInUI)
        {
            if (FScannerController == null)
            {
                FScannerController = new TScannerController(aExecuteInUI);
            }
            return FScannerController;
        }
        /// <summary>
        /// Translates an engine reply for ScanGroupDetails_Request into UI actions for the
        /// requesting control. CannotBeRetrieved and CannotDispatched echo the request's Groups
        /// back as wait and cannot-dispatch notices, Progress is ignored, and Complete posts the
        /// final update. The Error message type doubles as the data channel.
        /// </summary>
        private void returnScanGroups(Object aCallerId, Groups aGroups, string aXML)
        {
            // The message type read from the reply picks the branch; types not listed in the
            // switch post nothing.
            TMessageType _lMsgType = TXMLOperator.getMessageType(aXML);
            switch (_lMsgType)
            {
                case TMessageType.CannotBeRetrieved :   // send back to UI...
                    ExecuteInUI(new TCommandWithCallerID(TScannerControllerActions.ScanGroups_WaitToUpdate, aCallerId), aGroups);
                    break;

                case TMessageType.CannotDispatched :
                    ExecuteInUI(new TCommandWithCallerID(TScannerControllerActions.ScanGroups_CannotDispatchToRetrieve, aCallerId), aGroups);
                    break;

                // An Error-type reply is either a real engine error or a data payload.
                // TSqlsvrCommon.IsErrorMessage returns an exception only for the former, so a null
                // result means aXML is parsed as data instead. Most handlers in this class follow
                // the same split.
                case TMessageType.Error :
                    Exception error = TSqlsvrCommon.IsErrorMessage(aXML);
                    if (error != null)
                    {
                        ExecuteInUI(new TCommandWithCallerID(TScannerControllerActions.ScanGroups_CannotbeRetrieved, aCallerId), error);
                        break;
                    }
                    // Data replies are parsed into a new Groups object; the aGroups passed in is
                    // not updated, so the UI receives a fresh collection.
                    Groups _lGroups = new Groups(aXML);
                    ExecuteInUI(new TCommandWithCallerID(TScannerControllerActions.ScanGroups_Update, aCallerId), _lGroups);
                    break;

                case TMessageType.Progress :
                    break;

                case TMessageType.Complete :
                    ExecuteInUI(new TCommandWithCallerID(TScannerControllerActions.ScanGroups_CompleteUpdate, aCallerId), aGroups);
                    break;
            }
        }
        /// <summary>
        /// Handles replies to ScanJob_Delete. Each data reply names jobs the engine has just
        /// deleted; they are posted to the UI, added to FJobsDeleted and removed from aGroup with
        /// ScanJobs.Remove. Example: a request for jobs A, B and C gets a reply listing A, so
        /// FJobsDeleted becomes {A} and Remove is called on aGroup for A. If a later reply reports
        /// that B failed, the error carries JobsDeleted {A} and JobsNotDeleted holding aGroup's
        /// remaining jobs other than B.
        /// </summary>
        private void returnScanJobDelete(Object aCallerId, Group aGroup, string aXML)
        {
            TMessageType _lMsgType = TXMLOperator.getMessageType(aXML);
            switch (_lMsgType)
            {
                case TMessageType.CannotBeRetrieved:
                    ExecuteInUI(new TCommandWithCallerID(TScannerControllerActions.ScanJobs_WaittoDelete, aCallerId), aGroup);
                    break;
                case TMessageType.CannotDispatched:
                    ExecuteInUI(new TCommandWithCallerID(TScannerControllerActions.ScanJobs_CannotDispatchToDelete, aCallerId), aGroup);
                    break;

                case TMessageType.Error:
                    Exception error = TSqlsvrCommon.IsErrorMessage(aXML);
                    if (error != null)
                    {
                        // For a real engine error the UI receives a TScanDeleteJobError built with
                        // aGroup, which splits the request into jobs already deleted and jobs
                        // still pending. The value is null when aXML does not load as a delete-job
                        // error.
                        ExecuteInUI(new TCommandWithCallerID(TScannerControllerActions.ScanJobs_CannotDelete, aCallerId), isScanDeleteErrorMessage(aXML, aGroup));
                        break;
                    }
                    // Without a generic error, the reply may still be a structured delete-job
                    // error; this lookup passes no group, so the error gets no deleted/not-deleted
                    // split.
                    TScanDeleteJobError _lError = isScanDeleteErrorMessage(aXML);
                    if (_lError != null)
                    {
                        ExecuteInUI(new TCommandWithCallerID(TScannerControllerActions.ScanJobs_DeleteError, aCallerId), _lError);
                        break;
                    }
                    Group _lGroup = new Group(aXML);
                    // A reply listing jobs is a deletion confirmation. The UI is notified with the
                    // reply's own Group first, and the loop afterwards updates the shared tracking
                    // and the request group.
                    if (_lGroup.ScanJobs.Count > 0) 
                    {
                        ExecuteInUI(new TCommandWithCallerID(TScannerControllerActions.ScanJobs_Delete, aCallerId), _lGroup);
                        foreach (ScanJob _lScanJob in _lGroup.ScanJobs)
                        {
                            FJobsDeleted.ScanJobs.Add(_lScanJob);
                            aGroup.ScanJobs.Remove(_lScanJob);
                        }
                    }
                    else
                    {
                        // A reply with no jobs refreshes the group summary, and only when it is
                        // group detail XML; anything else is dropped.
                        if (Group.IsGroupDetailXML(aXML))
                            ExecuteInUI(new TCommandWithCallerID(TScannerControllerActions.UpdateGroupSummaryStatus, aCallerId), _lGroup);
                    }
                    break;
                
                case TMessageType.Progress:
                    break;
                
                case TMessageType.Complete:
                    // The UI gets aGroup after the removals made by the data replies above.
                    ExecuteInUI(new TCommandWithCallerID(TScannerControllerActions.ScanJobs_CompleteDelete, aCallerId), aGroup);
                    // Emptied after the complete notice, so the next delete request starts from no
                    // confirmed jobs.
                    FJobsDeleted.ScanJobs.Clear();
                    break;
            }
        }
        /// <summary>
        /// Handles replies to ScanJob_DeleteALL with the same shape as returnScanJobDelete, with
        /// three differences. Confirmed jobs are neither tracked in FJobsDeleted nor removed from
        /// aGroup. A generic error is passed through as the exception itself. An empty reply
        /// triggers a summary status update without the group-detail check.
        /// </summary>
        private void returnScanJobDeleteALL(Object aCallerId, Group aGroup, string aXML)
        {
            TMessageType _lMsgType = TXMLOperator.getMessageType(aXML);
            switch (_lMsgType)
            {
                case TMessageType.CannotBeRetrieved:
                    ExecuteInUI(new TCommandWithCallerID(TScannerControllerActions.ScanJobs_WaittoDeleteALL, aCallerId), aGroup);
                    break;

                case TMessageType.CannotDispatched:
                    ExecuteInUI(new TCommandWithCallerID(TScannerControllerActions.ScanJobs_CannotDispatchToDeleteALL, aCallerId), aGroup);
                    break;

                case TMessageType.Error:
                    Exception error = TSqlsvrCommon.IsErrorMessage(aXML);
                    if (error != null)
                    {
                        ExecuteInUI(new TCommandWithCallerID(TScannerControllerActions.ScanJobs_CannotDeleteALL, aCallerId), error);
                        break;
                    }
                    TScanDeleteJobError _lError = isScanDeleteErrorMessage(aXML);
                    if (_lError != null)
                    {
                        ExecuteInUI(new TCommandWithCallerID(TScannerControllerActions.ScanJobs_DeleteError, aCallerId),_lError);
                        break;
                    }
                    Group _lGroup = new Group(aXML);
                    if (_lGroup.ScanJobs.Count > 0)
                    {
                        ExecuteInUI(new TCommandWithCallerID(TScannerControllerActions.ScanJobs_DeleteALL, aCallerId), _lGroup);
                    }
                    else
                    {
                        ExecuteInUI(new TCommandWithCallerID(TScannerControllerActions.UpdateGroupSummaryStatus, aCallerId), _lGroup);
                    }
                    break;

                case TMessageType.Progress:
                    break;
                
                case TMessageType.Complete:
                    ExecuteInUI(new TCommandWithCallerID(TScannerControllerActions.ScanJobs_CompleteDeleteALL,aCallerId), aGroup);
                    break;
            }
        }
        /// <summary>
        /// Handles replies to ScanJobs_Request by refreshing the request's own Group in place and
        /// posting that same instance to the UI.
        /// </summary>
        private void returnScanJobsINGroup(Object aCallerId, Group aGroup, string aXML)
        {
            TMessageType _lMsgType = TXMLOperator.getMessageType(aXML);
            switch (_lMsgType)
            {
                case TMessageType.CannotBeRetrieved:
                    ExecuteInUI(new TCommandWithCallerID(TScannerControllerActions.ScanJobs_WaitToUpdate, aCallerId), aGroup);
                    break;
                case TMessageType.CannotDispatched:
                    ExecuteInUI(new TCommandWithCallerID(TScannerControllerActions.ScanGroups_CannotDispatchToRetrieve, aCallerId), aGroup);
                    break;

                case TMessageType.Error:
                    Exception error = TSqlsvrCommon.IsErrorMessage(aXML);
                    if (error != null)
                    {
                        ExecuteInUI(new TCommandWithCallerID(TScannerControllerActions.ScanJobs_CannotDispatchToRetreve, aCallerId), error);
                        break;
                    }
                    // Cleared first, so the refill from the reply starts from an empty job list
                    // instead of adding to the jobs the request carried.
                    aGroup.ScanJobs.Clear();
                    aGroup.FillDatafromXML(aXML);
                    ExecuteInUI(new TCommandWithCallerID(TScannerControllerActions.ScanJobs_Update, aCallerId), aGroup);
                    break;

                case TMessageType.Progress:
                    break;
                
                case TMessageType.Complete:
                    ExecuteInUI(new TCommandWithCallerID(TScannerControllerActions.ScanJobs_CompleteUpdate, aCallerId), aGroup);
                    break;
            }    
        }
        private void returnAbortScan(Object aCallerId, Group aGroup, string aXML)
        {
            
            TBaseLogMessage.SendLog(LogCategory.Scanner, "returnAbortScan: " + aXML);
            TMessageType _lMsgType = TXMLOperator.getMessageType(aXML);
            switch (_lMsgType)
            {
                case TMessageType.Progress:
                case TMessageType.Complete:
                    ExecuteInUI(new TCommandWithCallerID(TScannerControllerActions.ScanJobs_CompleteAbort_ClearAbortingJobProgress, aCallerId), aGroup);
                    break;
            }
        }
        /// <summary>
        /// Handles replies to ScanJob_AbortGetSQLList. Both Progress and Complete post the
        /// clear-aborting-progress action with the request group; every other message type is only
        /// logged.
        /// </summary>
        private void returnAbortGetSQLList(Object aCallerId, Group aGroup, string aXML)
        {

            TBaseLogMessage.SendLog(LogCategory.Scanner, "returnAbortGetSQLList: " + aXML);
            TMessageType _lMsgType = TXMLOperator.getMessageType(aXML);
            switch (_lMsgType)
            {
                case TMessageType.Progress:
                case TMessageType.Complete:
                    ExecuteInUI(new TCommandWithCallerID(TScannerControllerActions.ScanJobs_CompleteAbortGetSQLList_ClearAbortingJobProgress, aCallerId), aGroup);
                    break;
            }
        }

        /// <summary>
        /// Handles replies to ScanJob_Insert, whose request carries a CommonScanGroup rather than a
        /// Group.
        /// </summary>
        private void returnScanJobInsert(Object aCallerId, CommonScanGroup aGroup, string aXML)
        {
            TMessageType _lMsgType = TXMLOperator.getMessageType(aXML);
            switch (_lMsgType)
            {
                case TMessageType.CannotBeRetrieved:
                    ExecuteInUI(new TCommandWithCallerID(TScannerControllerActions.ScanJob_WaitToAdd, aCallerId), aGroup);
                    break;

                case TMessageType.CannotDispatched:
                    // Failure notices send a Group.Clone of the request rather than the
                    // CommonScanGroup itself.
                    ExecuteInUI(new TCommandWithCallerID(TScannerControllerActions.ScanJob_CannotBeAdded, aCallerId), Group.Clone(aGroup));
                    break;

                case TMessageType.Error:
                    Exception error = TSqlsvrCommon.IsErrorMessage(aXML);
                    if (error != null)
                    {
                        ExecuteInUI(new TCommandWithCallerID(TScannerControllerActions.ScanJob_CannotBeAdded, aCallerId), Group.Clone(aGroup));
                        break;
                    }
                    // The reply is parsed twice: as a Group only to count its jobs, and as a
                    // CommonScanGroup for the add notice.
                    Group _lGroup = new Group(aXML);
                    
                    if (_lGroup.ScanJobs.Count > 0)
                    {
                        ExecuteInUI(new TCommandWithCallerID(TScannerControllerActions.ScanJob_Add, aCallerId), new CommonScanGroup(aXML));
                    }
                    else
                    {
                        ExecuteInUI(new TCommandWithCallerID(TScannerControllerActions.UpdateGroupSummaryStatus, aCallerId), _lGroup);
                    }
                    break;

                case TMessageType.Progress:
                    break;

                case TMessageType.Complete:
                    ExecuteInUI(new TCommandWithCallerID(TScannerControllerActions.ScanJob_CompleteAdd, aCallerId), aGroup);
                    break;
            }
        }
        /// <summary>
        /// Handles replies to ScanJob_DoCreateBMFScript with per-job UI notices rather than one for
        /// the group. Each requested job gets a wait notice when the work cannot yet be retrieved,
        /// and each job listed in a data reply gets a processing notice. CannotDispatched, Progress
        /// and Complete post nothing.
        /// </summary>
        private void ReturnCreateBMFScript(Object aCallerId, Group aGroup, string aXML)
        {
            TMessageType _lMsgType = TXMLOperator.getMessageType(aXML);
            switch (_lMsgType)
            {
                case TMessageType.CannotBeRetrieved:
                    foreach (ScanJob _lScanJob in aGroup.ScanJobs)
                    {
                        ExecuteInUI(new TCommandWithCallerID(TScannerControllerActions.CreateBMFScript_Wait, aCallerId), _lScanJob);
                    }
                    break;

                case TMessageType.CannotDispatched:
                    break;

                case TMessageType.Error:
                    Exception error = TSqlsvrCommon.IsErrorMessage(aXML);
                    if (error != null)
                    {
                        ExecuteInUI(new TCommandWithCallerID(TScannerControllerActions.CreateBMFScript_Error, aCallerId), error);
                        break;
                    }
                    Group _lGroup = new Group(aXML);
                    foreach (ScanJob _lScanJob in _lGroup.ScanJobs)
                    {
                        ExecuteInUI(new TCommandWithCallerID(TScannerControllerActions.CreateBMFScript_Processing, aCallerId), _lScanJob);
                    }
                    break;

                case TMessageType.Progress:
                case TMessageType.Complete:
                    // Nothing to be done...
                    break;
            }
        }
        /// <summary>
        /// Reports whether a reply carries STATEMENTS content and collects it into aStatsXML. The
        /// reader walks the document and appends the inner XML of each STATEMENTS element it lands
        /// on; the total is then wrapped in a single STATEMENTS element and logged. Example: a
        /// reply containing &lt;STATEMENTS&gt;&lt;S/&gt;&lt;/STATEMENTS&gt; gives that same element
        /// in aStatsXML and returns true; a reply without one gives an empty string and false.
        /// </summary>
        private bool IsGIxml(string aXML, ref string aStatsXML)
        {
            // Reset first, so a false result always comes with an empty aStatsXML.
            aStatsXML = string.Empty;

            using (StringReader _lreader = new StringReader(aXML))
            {
                using (XmlReader _lXmlReader = XmlReader.Create(_lreader))
                {
                    // The first Read positions the reader on the first node, and the do-while
                    // handles that node before advancing. MoveToContent skips whitespace, comments
                    // and processing instructions to the next content node.
                    _lXmlReader.Read();

                    do
                    {
                        _lXmlReader.MoveToContent();
                        if (_lXmlReader.NodeType == XmlNodeType.Element)
                        {
                            // Only the name check and ReadInnerXml are inside the try; their
                            // failures are logged and the walk continues. A failure in the loop's
                            // own Read propagates to the caller, ReturnDoIndexing.
                            try
                            {
                                string LocalElement = _lXmlReader.Name;
                                switch (LocalElement) 
                                {
                                    case "STATEMENTS":
                                        aStatsXML += _lXmlReader.ReadInnerXml();
                                        break;
                                }
                            }
                            catch (Exception _lex) 
                            {
                                TBaseLogMessage.SendException(LogCategory.Scanner, _lex);
                            }
                        }
                    } while (_lXmlReader.Read());
                }
            }
            if (aStatsXML != string.Empty)
            {
                // The collected fragments are wrapped in one STATEMENTS root so the result is a
                // single element again; it is logged only when non-empty.
                aStatsXML = string.Format("<STATEMENTS>{0}</STATEMENTS>", aStatsXML);
                TBaseLogMessage.SendLog(LogCategory.Scanner, aStatsXML);
            }
            return aStatsXML != string.Empty;
        }

        private string GetFirstParsingUser(string aXML)
        {
            using (StringReader _lreader = new StringReader(aXML))
            {
                using (XmlReader _lXmlReader = XmlReader.Create(_lreader))
                {
                    _lXmlReader.Read();

                    do
                    {
                        _lXmlReader.MoveToContent();
                        if (_lXmlReader.NodeType == XmlNodeType.Element)
                        {
                            try
                            {
                                string LocalElement = _lXmlReader.Name;
                                switch (LocalElement)
                                {
                                    case "PARSINGUSER":
                                        return TXMLOperator.readNodeValue(_lXmlReader);
                                        
                                }
                            }
                            catch (Exception _lex)
                            {
                                TBaseLogMessage.SendException(LogCategory.Scanner, _lex);
                            }
                        }
                    } while (_lXmlReader.Read());
                }
            }
            return string.Empty;
        }
        private bool IsPVTxml(string aXML,ref string aPVTXML)
        {
            using (StringReader _lreader = new StringReader(aXML))
            {
                using (XmlReader _lXmlReader = XmlReader.Create(_lreader))
                {
                    _lXmlReader.Read();

                    do
                    {
                        _lXmlReader.MoveToContent();
                        if (_lXmlReader.NodeType == XmlNodeType.Element)
                        {
                            try
                            {
                                string LocalElement = _lXmlReader.Name;
                                switch (LocalElement)
                                {
                                    case "SQLPointer":
                                        aPVTXML = TXMLOperator.readNodeValue(_lXmlReader);
                                        return true;
                                }
                            }
                            catch (Exception _lex)
                            {
                                TBaseLogMessage.SendException(LogCategory.Scanner, _lex);
                            }
                        }
                    } while (_lXmlReader.Read());
                }
            }
            return false;
        }
        /// <summary>
        /// Handles replies to GenerateScannedSQLReport_Request; failures post the cannot-generate
        /// action with either the group or the exception.
        /// </summary>
        private void ReturnGenerateScannedSQLReport(Object aCallerId, Group aGroup, string aXML)
        {
            TBaseLogMessage.SendLog(LogCategory.Scanner, "ReturnGenerateScannedSQLReport: " + aXML); 

            TMessageType _lMsgType = TXMLOperator.getMessageType(aXML);
            switch (_lMsgType)
            {
                case TMessageType.CannotBeRetrieved:
                    ExecuteInUI(new TCommandWithCallerID(TScannerControllerActions.Report_ScannedSQL_WaitToGenerate, aCallerId), aGroup);
                    break;

                case TMessageType.CannotDispatched:
                    ExecuteInUI(new TCommandWithCallerID(TScannerControllerActions.Report_ScannedSQL_CannotGenerate, aCallerId), aGroup);
                    break;

                case TMessageType.Error:
                    Exception error = TSqlsvrCommon.IsErrorMessage(aXML);
                    if (error != null)
                    {
                        ExecuteInUI(new TCommandWithCallerID(TScannerControllerActions.Report_ScannedSQL_CannotGenerate, aCallerId), error);
                        break;
                    }

                    // The report data is loaded into the request's first job, so the request group
                    // must hold at least one job; that job is then given the group's ID before the
                    // group is posted.
                    aGroup.ScanJobs[0].FillfromXML(aXML);
                    aGroup.ScanJobs[0].GroupID = aGroup.GroupID;
                    ExecuteInUI(new TCommandWithCallerID(TScannerControllerActions.Report_ScannedSQL_Update, aCallerId), aGroup);
                    break;

                case TMessageType.Progress:
                    break;

                case TMessageType.Complete:
                    ExecuteInUI(new TCommandWithCallerID(TScannerControllerActions.Report_ScannedSQL_Complete, aCallerId), aGroup);
                    break;
            }
        }
        
        /// <summary>
        /// Handles replies to ScanJob_UpdateStatus. Only an Error-type reply that is group detail
        /// XML has an effect: it refreshes the group summary in the UI. All other message types,
        /// including Complete, are ignored.
        /// </summary>
        private void returnSetJobStatus(Object aCallerId, Group aGroup, string aXML)
        {
            TBaseLogMessage.SendLog(LogCategory.Scanner, "ReturnTempTableAdd: " + aXML); 

            TMessageType _lMsgType = TXMLOperator.getMessageType(aXML);
            switch (_lMsgType)
            {
                case TMessageType.Error:
                    if (Group.IsGroupDetailXML(aXML))
                    {
                        ExecuteInUI(new TCommandWithCallerID(TScannerControllerActions.UpdateGroupSummaryStatus, aCallerId), new Group(aXML));
                    }                    
                    break;
            }
        }
        

        /// <summary>
        /// Handles replies to both ScanJob_AbortScanning and ScanJob_UpdateAbortedJob.
        /// CannotBeRetrieved and CannotDispatched post wait and invalid notices, and Progress and
        /// Complete both post the completion notice.
        /// </summary>
        private void ReturnUpateAbortedJob(Object aCallerId, Group aGroup, string aXML)
        {
            TBaseLogMessage.SendLog(LogCategory.Scanner, "ReturnUpateAbortedJob " + aXML);
            TMessageType _lMsgType = TXMLOperator.getMessageType(aXML);
            switch (_lMsgType)
            {
                case TMessageType.CannotBeRetrieved:
                    ExecuteInUI(new TCommandWithCallerID(TScannerControllerActions.ScanJob_UpdateAbortedJob_Wait, aCallerId), aGroup);
                    break;

                case TMessageType.CannotDispatched:
                    ExecuteInUI(new TCommandWithCallerID(TScannerControllerActions.ScanJob_UpdateAbortedJob_Invalid, aCallerId), aGroup);
                    break;

                case TMessageType.Error:
                    // Error-type replies are not checked with IsErrorMessage here; the reply is
                    // always parsed as a Group. A group-detail reply with no jobs refreshes the
                    // summary, and any other reply is posted as aborted-job content.
                    Group _lGroup = new Group(aXML);
                    if (Group.IsGroupDetailXML(aXML) && _lGroup.ScanJobs.Count == 0)
                        ExecuteInUI(new TCommandWithCallerID(TScannerControllerActions.UpdateGroupSummaryStatus, aCallerId), _lGroup);
                    else
                        ExecuteInUI(new TCommandWithCallerID(TScannerControllerActions.ScanJob_UpdateAbortedJob_Content, aCallerId), _lGroup);
                    break;

                case TMessageType.Progress:
                case TMessageType.Complete:
                    ExecuteInUI(new TCommandWithCallerID(TScannerControllerActions.ScanJob_UpdateAbortedJob_Complete, aCallerId), aGroup);
                    break;
            }
            
        }
        /// <summary>
        /// Handles replies to ScanTempTableBindVarReq. There is no Progress case, so progress
        /// messages fall through the switch and post nothing.
        /// </summary>
        private void ReturnTempTableAdd(Object aCallerId, Group aGroup, string aXML)
        {
            TBaseLogMessage.SendLog(LogCategory.Scanner, "ReturnTempTableAdd: " + aXML); 

            TMessageType _lMsgType = TXMLOperator.getMessageType(aXML);
            switch (_lMsgType)
            {
                case TMessageType.CannotBeRetrieved:
                    ExecuteInUI(new TCommandWithCallerID(TScannerControllerActions.ScannerTempTableBindVarReq_Wait, aCallerId), aGroup);
                    break;

                case TMessageType.CannotDispatched:
                    ExecuteInUI(new TCommandWithCallerID(TScannerControllerActions.ScannerTempTableBindVarReq_Invalid, aCallerId), aGroup);
                    break;

                case TMessageType.Error:
                    Exception error = TSqlsvrCommon.IsErrorMessage(aXML);
                    if (error != null)
                    {
                        ExecuteInUI(new TCommandWithCallerID(TScannerControllerActions.ScannerTempTableBindVarReq_Error, aCallerId), error);
                        break;
                    }
                    // Data replies are posted as a new Group parsed from the reply; the request
                    // group is left unchanged.
                    ExecuteInUI(new TCommandWithCallerID(TScannerControllerActions.ScannerTempTableBindVarReq_Content, aCallerId), new Group(aXML));
                    break;

                case TMessageType.Complete:
                    ExecuteInUI(new TCommandWithCallerID(TScannerControllerActions.ScannerTempTableBindVarReq_Complete, aCallerId), aGroup);
                    break;
            }    
        }
        /// <summary>
        /// Handles replies to GenerateGroupSummaryReport_Request by filling the request's Group in
        /// place from each data reply and posting it.
        /// </summary>
        private void ReturnGenerateGroupSummaryReport(Object aCallerId, Group aGroupSummary, string aXML)
        {
            TBaseLogMessage.SendLog(LogCategory.Scanner, "ReturnGenerateGroupSummaryReport: " + aXML); 

            TMessageType _lMsgType = TXMLOperator.getMessageType(aXML);
            switch (_lMsgType)
            {
                case TMessageType.CannotBeRetrieved:
                    ExecuteInUI(new TCommandWithCallerID(TScannerControllerActions.Report_GroupSummary_WaitToGenerate, aCallerId), aGroupSummary);
                    break;

                case TMessageType.CannotDispatched:
                    ExecuteInUI(new TCommandWithCallerID(TScannerControllerActions.Report_GroupSummary_CannotGenerate, aCallerId), aGroupSummary);
                    break;

                case TMessageType.Error:
                    Exception error = TSqlsvrCommon.IsErrorMessage(aXML);
                    if (error != null)
                    {
                        ExecuteInUI(new TCommandWithCallerID(TScannerControllerActions.Report_GroupSummary_CannotGenerate, aCallerId), error);
                        break;
                    }
                    
                    aGroupSummary.FillDatafromXML(aXML);
                    ExecuteInUI(new TCommandWithCallerID(TScannerControllerActions.Report_GroupSummary_Update, aCallerId), aGroupSummary);
                    break;

                case TMessageType.Progress:
                    break;

                case TMessageType.Complete:
                    ExecuteInUI(new TCommandWithCallerID(TScannerControllerActions.Report_GroupSummary_Complete, aCallerId), aGroupSummary);
                    break;
            }
        }
        /// <summary>
        /// Same flow as ReturnGenerateGroupSummaryReport, but for
        /// GenerateGroupSummaryReport_ForJob_Request. It posts the _ForJob set of actions, so the
        /// UI receives them separately from the group-wide report, even though attachtoXMLCommand
        /// sends both requests under the same engine command name.
        /// </summary>
        private void ReturnGenerateGroupSummaryReport_ForJob(Object aCallerId, Group aGroupSummary, string aXML)
        {
            TBaseLogMessage.SendLog(LogCategory.Scanner, "ReturnGenerateGroupSummaryReport: " + aXML);

            TMessageType _lMsgType = TXMLOperator.getMessageType(aXML);
            switch (_lMsgType)
            {
                case TMessageType.CannotBeRetrieved:
                    ExecuteInUI(new TCommandWithCallerID(TScannerControllerActions.Report_GroupSummary_ForJob_WaitToGenerate, aCallerId), aGroupSummary);
                    break;

                case TMessageType.CannotDispatched:
                    ExecuteInUI(new TCommandWithCallerID(TScannerControllerActions.Report_GroupSummary_ForJob_CannotGenerate, aCallerId), aGroupSummary);
                    break;

                case TMessageType.Error:
                    Exception error = TSqlsvrCommon.IsErrorMessage(aXML);
                    if (error != null)
                    {
                        ExecuteInUI(new TCommandWithCallerID(TScannerControllerActions.Report_GroupSummary_ForJob_CannotGenerate, aCallerId), error);
                        break;
                    }

                    aGroupSummary.FillDatafromXML(aXML);
                    ExecuteInUI(new TCommandWithCallerID(TScannerControllerActions.Report_GroupSummary_ForJob_Update, aCallerId), aGroupSummary);
                    break;

                case TMessageType.Progress:
                    break;

                case TMessageType.Complete:
                    ExecuteInUI(new TCommandWithCallerID(TScannerControllerActions.Report_GroupSummary_ForJob_Complete, aCallerId), aGroupSummary);
                    break;
            }
        }
        /// <summary>
        /// Handles replies to SQLList_Request, loading the returned SQL list into the request
        /// group's first job.
        /// </summary>
        private void ReturnGetSQLList(Object aCallerId, Group aGroup, string aXML)
        {
            TBaseLogMessage.SendLog(LogCategory.Scanner, "ReturnGetSQLListSQLReport: " + aXML); 

            TMessageType _lMsgType = TXMLOperator.getMessageType(aXML);
            switch (_lMsgType)
            {
                case TMessageType.CannotBeRetrieved:
                    ExecuteInUI(new TCommandWithCallerID(TScannerControllerActions.SQLList_WaitToUpdate, aCallerId), aGroup);
                    break;

                case TMessageType.CannotDispatched:
                    ExecuteInUI(new TCommandWithCallerID(TScannerControllerActions.SQLList_CannotUpdate, aCallerId), aGroup);
                    break;

                case TMessageType.Error:
                    Exception error = TSqlsvrCommon.IsErrorMessage(aXML);
                    if (error != null)
                    {
                        ExecuteInUI(new TCommandWithCallerID(TScannerControllerActions.SQLList_CannotUpdate, aCallerId), error);
                        break;
                    }
                    Group _lGroup = new Group(aXML);
                    // A reply listing jobs is taken as SQL list data for the request's first job:
                    // its SQL list is emptied, refilled from the reply and stamped with the
                    // group's ID, and the request group is posted. A reply without jobs only
                    // refreshes the group summary. The data branch requires the request group to
                    // hold at least one job.
                    if (_lGroup.ScanJobs.Count > 0)
                    {
                        aGroup.ScanJobs[0].SQLs.Clear();
                        aGroup.ScanJobs[0].FillfromXML(aXML);
                        aGroup.ScanJobs[0].GroupID = aGroup.GroupID;
                        _lGroup.ScanJobs[0].CommandTime = aGroup.ScanJobs[0].CommandTime;
                        ExecuteInUI(new TCommandWithCallerID(TScannerControllerActions.SQLList_Update, aCallerId), aGroup);
                    }
                    else
                    {
                        ExecuteInUI(new TCommandWithCallerID(TScannerControllerActions.UpdateGroupSummaryStatus, aCallerId), _lGroup);
                    }
                    break;

                case TMessageType.Progress:
                    break;

                case TMessageType.Complete:
                    ExecuteInUI(new TCommandWithCallerID(TScannerControllerActions.SQLList_CompleteUpdate, aCallerId), aGroup);
                    break;
            }
        }

        /// <summary>
        /// Handles replies to GenerateScannedSelectedSQLReport_Request with the same flow as
        /// ReturnGenerateScannedSQLReport, including the need for at least one job in the request
        /// group.
        /// </summary>
        private void ReturnGenerateScannedSelectedSQLReport(Object aCallerId, Group aGroup, string aXML)
        {
            TBaseLogMessage.SendLog(LogCategory.Scanner, "ReturnGenerateSQLReport: " + aXML); 

            TMessageType _lMsgType = TXMLOperator.getMessageType(aXML);
            switch (_lMsgType)
            {
                case TMessageType.CannotBeRetrieved:
                    ExecuteInUI(new TCommandWithCallerID(TScannerControllerActions.Report_ScannedSelectedSQL_WaitToGenerate, aCallerId), aGroup);
                    break;

                case TMessageType.CannotDispatched:
                    ExecuteInUI(new TCommandWithCallerID(TScannerControllerActions.Report_ScannedSelectedSQL_CannotGenerate, aCallerId), aGroup);
                    break;

                case TMessageType.Error:
                    Exception error = TSqlsvrCommon.IsErrorMessage(aXML);
                    if (error != null)
                    {
                        ExecuteInUI(new TCommandWithCallerID(TScannerControllerActions.Report_ScannedSelectedSQL_CannotGenerate, aCallerId), error);
                        break;
                    }
                    aGroup.ScanJobs[0].FillfromXML(aXML);
                    aGroup.ScanJobs[0].GroupID = aGroup.GroupID;
                    ExecuteInUI(new TCommandWithCallerID(TScannerControllerActions.Report_ScannedSelectedSQL_Update, aCallerId), aGroup);
                    break;

                case TMessageType.Progress:
                    break;

                case TMessageType.Complete:
                    ExecuteInUI(new TCommandWithCallerID(TScannerControllerActions.Report_ScannedSelectedSQL_Complete, aCallerId), aGroup);
                    break;
            }
        }

        /// <summary>
        /// Handles replies to ScanJob_Scan. It keeps the request group's jobs in step with the
        /// engine's per-job results, posts one UI notice per job, and records usage statistics when
        /// the scan completes.
        /// </summary>
        private void returnScanJob(Object aCallerId, Group aGroup, string aXML)
        {
            TBaseLogMessage.SendLog(LogCategory.Scanner, "returnScanJob: " + aXML); 

            TMessageType _lMsgType = TXMLOperator.getMessageType(aXML);
            switch (_lMsgType)
            {
                case TMessageType.CannotBeRetrieved:
                    // When the engine cannot take the work yet, each requested job is reset to
                    // waiting with all four SQL counters at zero and posted on its own, so the UI
                    // shows it as queued again with no results.
                    foreach(ScanJob _lscanjob in aGroup.ScanJobs)
                    {
                        _lscanjob.Status = TScanStatus.Job_WaitingForScan;
                        _lscanjob.SimpleSqlNum = 0;
                        _lscanjob.ProblemSqlNum = 0;
                        _lscanjob.ComplexSqlNum = 0;
                        _lscanjob.InvalidSqlNum = 0;
                        _lscanjob.GroupID = aGroup.GroupID; 
                        ExecuteInUI(new TCommandWithCallerID(TScannerControllerActions.ScanJob_WaitToScan, aCallerId), _lscanjob);
                    }
                    break;

                case TMessageType.CannotDispatched:
                    ExecuteInUI(new TCommandWithCallerID(TScannerControllerActions.ScanJob_CannotDispatchToScan, aCallerId), aGroup);
                    break;

                case TMessageType.Error:
                    Exception error = TSqlsvrCommon.IsErrorMessage(aXML);
                    if (error != null)
                    {
                        ExecuteInUI(new TCommandWithCallerID(TScannerControllerActions.ScanJob_CannotScan, aCallerId), error);
                        break;
                    }
                    Group _lGroup = new Group(aXML);
                    if (_lGroup.ScanJobs.Count > 0)
                    {
                        // Each job in a data reply is given the request's GroupID and copied by
                        // Assign into the request job with the same JobID; the UI receives the
                        // reply job. The request group therefore has to contain every job the
                        // engine reports.
                        foreach (ScanJob _lsj in _lGroup.ScanJobs)
                        {
                            _lsj.GroupID = aGroup.GroupID;
                            // The string indexer on ScanJobs locates the request's job by its
                            // JobID converted to text.
                            aGroup.ScanJobs[_lsj.JobID.ToString()].Assign(_lsj);
                            ExecuteInUI(new TCommandWithCallerID(TScannerControllerActions.ScanJob_Scanning, aCallerId), _lsj);
                        }
                    }
                    else
                    {
                        if (Group.IsGroupDetailXML(aXML))
                            ExecuteInUI(new TCommandWithCallerID(TScannerControllerActions.UpdateGroupSummaryStatus, aCallerId), _lGroup);     
                    }
                    break;

                case TMessageType.Progress:
                    break;

                case TMessageType.Complete:
                    // On completion each request job is posted, then its counters drive the usage
                    // statistics with one classification call per SQL. Example: a job with
                    // SimpleSqlNum 3, ComplexSqlNum 1 and the other two counters at 0 makes four
                    // calls, three as Simple and one as Complex. The counters are whatever was
                    // last stored in aGroup's jobs, for instance by Assign above.
                    foreach (ScanJob _lScanJob in aGroup.ScanJobs)
                    {
                        _lScanJob.GroupID = aGroup.GroupID;
                        ExecuteInUI(new TCommandWithCallerID(TScannerControllerActions.ScanJob_CompleteScan, aCallerId), _lScanJob);

                        for (int i = 0; i < _lScanJob.SimpleSqlNum; i++)
                        {
                            // The classification goes through the static property because the
                            // collect call itself takes no argument, so it is set again before
                            // every call.
                            ScanSQLCustomUsageStatistics.CurrentSQLClassification = TClassificationType.Simple;
                            ScanSQLCustomUsageStatistics.Collect_UsageStatistics_Custom_ScanSQL_SQL_Classification();
                        }

                        for (int i = 0; i < _lScanJob.ComplexSqlNum; i++)
                        {
                            ScanSQLCustomUsageStatistics.CurrentSQLClassification = TClassificationType.Complex;
                            ScanSQLCustomUsageStatistics.Collect_UsageStatistics_Custom_ScanSQL_SQL_Classification();
                        }
                        for (int i = 0; i < _lScanJob.InvalidSqlNum; i++)
                        {
                            ScanSQLCustomUsageStatistics.CurrentSQLClassification = TClassificationType.Invalid;
                            ScanSQLCustomUsageStatistics.Collect_UsageStatistics_Custom_ScanSQL_SQL_Classification();
                        }
                        for (int i = 0; i < _lScanJob.ProblemSqlNum; i++)
                        {
                            ScanSQLCustomUsageStatistics.CurrentSQLClassification = TClassificationType.Problematic;
                            ScanSQLCustomUsageStatistics.Collect_UsageStatistics_Custom_ScanSQL_SQL_Classification();
                        }
                    }

                    break;
            }
        }
        private void returnSQLs(Group aGroup, string aXML)
        {
            aGroup.FillDatafromXML(aXML);
            ExecuteInUI(TScannerControllerActions.SQLs_Update, aGroup);
            ExecuteInUI(TScannerControllerActions.SQLs_CompleteUpdate, aGroup);
        }
        private void returnSQL(string aXML)
        {
            TSQL _lSQL = new TSQL(aXML);
            ExecuteInUI(TScannerControllerActions.SQL_Updated, _lSQL);
        }
        private void returnComplete(int JobRequestID)
        {
        }

        /// <summary>
        /// Queues one dispatcher item with an empty connection profile, the command and the Groups
        /// as context, to run immediately.
        /// </summary>
        private void getScanGroupDetails(Object aCommand , Groups aGroups)
        {
            ExecuteInDispatcher(new string[] { "" }, new object[] { aCommand }, new object[] { aGroups },true);
        }
        /// <summary>
        /// Non-batch dispatch; ScanJob_Delete is one of the actions ExecuteDispatchCommand sends as
        /// a single item with an empty connection profile.
        /// </summary>
        private void DeleteScanJobs(object aCommand, Group aGroup)
        {
            ExecuteDispatchCommand(aGroup, aCommand, false,true);
        }
        /// <summary>
        /// Queues the whole group as one item with an empty profile, to run immediately; replies
        /// come back through returnScanJobDeleteALL.
        /// </summary>
        private void DeleteALLScanJobs(object aCommand, Group aGroup)
        {
            ExecuteInDispatcher(new string[] { "" }, new object[] { aCommand }, new object[] { aGroup },true);
        }
        /// <summary>
        /// Uses the CommonScanGroup overload of ExecuteDispatchCommand in non-batch mode, which
        /// sends the whole group as one item with an empty profile.
        /// </summary>
        private void InsertScanJobs(object aCommand, CommonScanGroup aGroup)
        {
            ExecuteDispatchCommand(aGroup, aCommand, false,true);
        }
        /// <summary>
        /// ScanTempTableBindVarReq falls to the default branch of ExecuteDispatchCommand, so the
        /// item runs on the first job's connection profile and the group needs at least one job.
        /// </summary>
        private void AddTempTable(object aCommand, Group aGroup)
        {
            ExecuteDispatchCommand(aGroup, aCommand, false, true);
        }
        private void DeleteTempTable(object aCommand, Group aGroup)
        {
            ExecuteDispatchCommand(aGroup, aCommand, false, true);
        }
        /// <summary>
        /// Like AddTempTable, this action is not in the empty-profile list, so the first job's
        /// connection profile is used.
        /// </summary>
        private void CreateBMFScript(object aCommand, Group aGroup)
        {
            ExecuteDispatchCommand(aGroup, aCommand, false,true); 
        }

        /// <summary>
        /// Queues one item with an empty profile; replies come back through returnScanJobsINGroup.
        /// </summary>
        private void getScanJobs(Object aCommand , Group aGroup)
        {
            ExecuteInDispatcher(new string[] { "" }, new object[] { aCommand }, new object[] { aGroup },true);
        }
        /// <summary>
        /// Queues one item with an empty profile; replies come back through ReturnGetSQLList.
        /// </summary>
        private void GetSQLList(object aCommand, Group aGroup)
        {
            ExecuteInDispatcher(new string[] { "" }, new object[] { aCommand }, new object[] { aGroup },true);
        }

        /// <summary>
        /// Chooses the base abort routine by job count: zero or one job goes to AbortAndReturn, two
        /// or more to AbortAndReturnMultiple.
        /// </summary>
        private void AbortScan(object aCommand, Group aGroup)
        {
            if (aGroup.ScanJobs.Count <= 1)
            {
                AbortAndReturn(aCommand, aGroup);
            }
            else
            {
                AbortAndReturnMultiple(aCommand, aGroup);
            }
        }
        /// <summary>
        /// Queues the aborted-job update as one item with an empty profile; ProcessAbortHandle also
        /// reaches this through ProcessUIRequest_Dispatcher.
        /// </summary>
        private void UpdateAbortScanGroup(object aCommand, Group aGroup)
        {
            ExecuteInDispatcher(new string[] {""}, new object[] { aCommand }, new object[] { aGroup },true);
        }
        /// <summary>
        /// Uses the single-request abort routine whatever the job count, unlike AbortScan.
        /// </summary>
        private void AbortGetSQLList(object aCommand, Group aGroup)
        {
            AbortAndReturn(aCommand, aGroup);
        }
        private string getSQL(Group aGroup)
        {
            return aGroup.toXML();
        }

        /// <summary>
        /// Turns a Group request into dispatcher items. aBatchMode selects one item for the whole
        /// group or one item per job; within this class only scanScanJob asks for batch mode. The
        /// connection profiles passed alongside decide where each item runs: an empty string for
        /// the actions listed below, the jobs' profiles otherwise.
        /// </summary>
        private void ExecuteDispatchCommand(Group aGroup, object aCommand, bool aBatchMode, bool aExecImmediately)
        {
            // aCommand must be a TCommandWithCallerID whose ActionCommand is a TScannerUIActions;
            // both casts throw otherwise.
            TCommandWithCallerID _lCommand = (TCommandWithCallerID)aCommand;
            TScannerUIActions _lUIAction = (TScannerUIActions)_lCommand.ActionCommand;
            if (!aBatchMode)
            {
                // Non-batch: these six actions run as one item with an empty profile.
                switch (_lUIAction)
                {
                    case TScannerUIActions.ScanJob_Delete:
                    case TScannerUIActions.GenerateScannedSQLReport_Request:
                    case TScannerUIActions.GenerateGroupSummaryReport_Request:
                    case TScannerUIActions.GenerateGroupSummaryReport_ForJob_Request:
                    case TScannerUIActions.GenerateScannedSelectedSQLReport_Request:
                    case TScannerUIActions.ScanJob_UpdateStatus:
                        ExecuteInDispatcher(new string[] { "" }, new object[] { aCommand }, new object[] { aGroup }, aExecImmediately);
                        return;
                    default:
                        // A scan is given the profile array of the whole group plus the trailing
                        // arguments true and 50. Any other action uses only the first job's
                        // profile, so the group needs at least one job.
                        if (_lUIAction == TScannerUIActions.ScanJob_Scan)
                        {
                            ExecuteInDispatcher(aGroup.ConnectionProfileToArray(), new object[] { aCommand }, new object[] { aGroup }, aExecImmediately, true, 50);
                        }
                        else {
                            ExecuteInDispatcher(new string[] { aGroup.ScanJobs[0].ConnectionProfile }, new object[] { aCommand }, new object[] { aGroup }, aExecImmediately);
                        }
                        return;
                }
            }
            List<string> _lConnList = new List<string>();
            ArrayList _lCommands = new ArrayList();
            ArrayList _lContexts = new ArrayList();
            Group _lGroup;
            // Batch: each job is wrapped in its own Group with the parent's GroupID, and the
            // command is repeated once per job. Example: a scan of group G with jobs J1 and J2
            // yields contexts G{J1} and G{J2} and two copies of the command;
            // ProcessBuildBatchContextToOneContext merges such scan contexts back into one group.
            foreach (ScanJob _lScanJob in aGroup.ScanJobs)
            {
                    _lGroup = new Group();
                    _lGroup.GroupID = aGroup.GroupID;
                    _lGroup.ScanJobs.Add(_lScanJob);
                    // The batch empty-profile list has four actions. Unlike the non-batch list it
                    // lacks ScanJob_UpdateStatus and GenerateScannedSelectedSQLReport_Request,
                    // which here take each job's own profile. A scan adds nothing, because its
                    // profiles come from the whole group below.
                    switch (_lUIAction)
                    {
                        case TScannerUIActions.ScanJob_Delete:
                        case TScannerUIActions.GenerateScannedSQLReport_Request:
                        case TScannerUIActions.GenerateGroupSummaryReport_ForJob_Request:
                        case TScannerUIActions.GenerateGroupSummaryReport_Request:
                            _lConnList.Add("");
                            break;
                        default:
                            if (_lUIAction != TScannerUIActions.ScanJob_Scan)
                            {
                                _lConnList.Add(_lScanJob.ConnectionProfile);
                            }
                            break;
                    }
                    _lCommands.Add(aCommand);
                    _lContexts.Add(_lGroup);
            }
            
            // For a scan _lConnList stays empty and the profile array comes from the group, with
            // true and 10 as the trailing arguments instead of the 50 used in the non-batch call.
            if (_lUIAction == TScannerUIActions.ScanJob_Scan)
            {
                ExecuteInDispatcher(aGroup.ConnectionProfileToArray(), _lCommands.ToArray(), _lContexts.ToArray(), aExecImmediately, true, 10);
            }
            else {
                ExecuteInDispatcher(_lConnList.ToArray(), _lCommands.ToArray(), _lContexts.ToArray(), aExecImmediately);
            }
            
            _lConnList = null;
            _lCommands = null;
            _lContexts = null;
            return;
        }

        /// <summary>
        /// CommonScanGroup counterpart. Non-batch sends the whole group as one item with an empty
        /// profile. Batch sends one CloneWithoutJobs copy per job, each holding that single job and
        /// each with an empty profile. Its only caller, InsertScanJobs, uses non-batch mode.
        /// </summary>
        private void ExecuteDispatchCommand(CommonScanGroup aGroup, object aCommand, bool aBatchMode, bool aExecImmediately)
        {
            if (!aBatchMode)
            {
                ExecuteInDispatcher(new string[] { ""}, new object[] { aCommand }, new object[] { aGroup },aExecImmediately);
                return;
            }
            List<string> _lConnList = new List<string>();
            ArrayList _lCommands = new ArrayList();
            ArrayList _lContexts = new ArrayList();
            CommonScanGroup _lGroup;
            foreach (CommonScanJob _lScanJob in aGroup.CommonScanJobs)
            {
                _lGroup = (CommonScanGroup)aGroup.CloneWithoutJobs();
                _lGroup.CommonScanJobs.Add(_lScanJob);
                _lConnList.Add("");
                _lCommands.Add(aCommand);
                _lContexts.Add(_lGroup);
            }
            ExecuteInDispatcher(_lConnList.ToArray(), _lCommands.ToArray(), _lContexts.ToArray(), aExecImmediately);
            _lConnList = null;
            _lCommands = null;
            _lContexts = null;
            return;
        }
        
        /// <summary>
        /// Scans use batch mode without immediate execution, so each job becomes its own queued
        /// dispatcher item.
        /// </summary>
        private void scanScanJob(object aCommand , Group aGroup)
        {
            ExecuteDispatchCommand(aGroup, aCommand, true,false);
        }
        /// <summary>
        /// Status updates go as one immediate item; ScanJob_UpdateStatus is in the non-batch
        /// empty-profile list.
        /// </summary>
        private void scanSetScanJobStatus(object aCommand , Group aGroup)
        {
            ExecuteDispatchCommand(aGroup, aCommand, false,true);
        }
        private string addScanGroup(Group aGroup)
        {
            return aGroup.toXML();
        }

        /// <summary>
        /// Bypasses the dispatcher: the workflow structure goes straight to the controller at the
        /// Engine location as a CreateSQLToLab command.
        /// </summary>
        private void OptimizeSQLinSQLab(WFSSQLToLab aWFStruct)
        {
            ExecuteInControllerImmediately(TMessageLocation.Engine, WorkflowControllerCommandType.CreateSQLToLab, aWFStruct);
        }

        /// <summary>
        /// Bypasses the dispatcher: the structure goes straight to the Engine-location controller
        /// as a CreateSQLToPC command.
        /// </summary>
        private void OptimizeSQLinPlanControl(WFSSQLTOPlanControl wFSSQLTOPlanControl)
        {
            ExecuteInControllerImmediately(TMessageLocation.Engine, WorkflowControllerCommandType.CreateSQLToPC, wFSSQLTOPlanControl);
        }
        /// <summary>
        /// Indexing runs on the connection profile named in the Struct_GI itself rather than on one
        /// taken from a job.
        /// </summary>
        private void DoIndexing(object aobject, Struct_GI aGI)
        {
            ExecuteInDispatcher(new string[] { aGI.ConProfile }, new object[] { aobject }, new object[] { aGI }, true);
        }
        /// <summary>
        /// All four report requests are in the non-batch empty-profile list, so each report is one
        /// immediate item without a connection profile.
        /// </summary>
        private void GenerateReport(object aCommand, Group aGroup)
        {
            ExecuteDispatchCommand(aGroup, aCommand, false,true);
        }
        /// <summary>
        /// Returns a TScanDeleteJobError when aXML loads as one, otherwise null. With a group, the
        /// error also gets the jobs confirmed so far and a job-less clone of the request group
        /// holding its jobs except the failed one. Without a group, neither field is set here.
        /// </summary>
        private TScanDeleteJobError isScanDeleteErrorMessage(string aXML, Group aGroup = null)
        {
            TScanDeleteJobError _lJobError = new TScanDeleteJobError();
            // loadXML returning false means the reply is not a delete-job error, and the method
            // then returns null.
            if (_lJobError.loadXML(aXML))
            {
                if (aGroup != null)
                {
                    // The jobs of the request still held (not yet deleted) other than the failed one are the ones left to retry.
                    _lJobError.JobsDeleted = FJobsDeleted;
                    _lJobError.JobsNotDeleted = (Group)aGroup.CloneWithoutJobs();
                    // FindAll keeps every job of the request that does not compare Equal to the
                    // job the engine reported as failed.
                    _lJobError.JobsNotDeleted.ScanJobs.AddRange(aGroup.ScanJobs.FindAll(j => !j.Equals(_lJobError.JobFailedtoDelete)));
                }
                return _lJobError;
            }
            return null;
        }
        private XmlDocument encodeGetSQLs(ScanJob aScanJob)
        {
            return null;
        }
        private void decodeSQLs(XmlNode aNode)
        {
            
        }
        private void decodeSQL(XmlNode aNode)
        {
        }
        private void decodeScanJob(XmlNode aNode)
        {
            
        }
        private void decodeScanJobs(XmlNode aNode)
        {
        }
        
        
        private void returnScanningStatus(int JobID , string aStatus) 
        {
            ScanJob _lScanJob;
            using (StringReader _lStringReader = new StringReader(aStatus))
            {
                using (XmlReader _lXmlReader = XmlReader.Create(_lStringReader))
                {
                    _lScanJob = new ScanJob();
                    _lScanJob.JobID = JobID;
                    TXMLOperator.gotoNode(_lXmlReader, C_Command);
                }  //xmlreader end
            }  //stringreader end
            ExecuteInUI(TScannerControllerActions.ScanJob_Scanning, _lScanJob);
        }

        private void SaveLayout(string strFileName, Control sender)
        {
            SaveLayout _lSaveLayout = new SaveLayout();
            _lSaveLayout.SaveFormLayout(strFileName, sender);
        }
        private void LoadLayout(string strFileName, Control sender)
        {
            SaveLayout _lSaveLayout = new SaveLayout();
            _lSaveLayout.SaveFormLayout(strFileName,sender);
        }
        /// <summary>
        /// Builds the XML sent to the engine: a Command root whose Name attribute is the engine
        /// command for the UI action and whose Type attribute is MSSQL, with the payload's root
        /// element copied in as its only child. Example: action ScanJobs_Request with payload
        /// &lt;X/&gt; gives &lt;Command Name="ScanGetJobs" Type="MSSQL"&gt;&lt;X
        /// /&gt;&lt;/Command&gt;; an empty payload gives a Command element with no child.
        /// </summary>
        private string attachtoXMLCommand(object aCommand, string aXML)
        {
            string _lStr = "";
            XmlDocument _lDoc = new XmlDocument();
            // A null XmlResolver stops the payload parse from resolving external resources such as
            // DTDs.
            _lDoc.XmlResolver = null;
            // An empty payload is not parsed, leaving the document without a root.
            if (aXML != "") {
                _lDoc.LoadXml(aXML);
            }
            TScannerUIActions _lCommand;
            XmlElement _lCommandEle;
            // The payload's root is kept while a fresh document is built for the command; with no
            // payload DocumentElement is null and nothing is appended later.
            XmlNode _lNode = _lDoc.DocumentElement;
            _lDoc = null;
            _lDoc = new XmlDocument();
            _lCommandEle = _lDoc.CreateElement(C_Command);
            _lDoc.AppendChild(_lCommandEle);

            // aCommand must be the bare TScannerUIActions value, not a TCommandWithCallerID.
            // Actions missing from this switch produce a Command element without a Name attribute.
            _lCommand = (TScannerUIActions)aCommand;
            switch (_lCommand)
            {
                case TScannerUIActions.SQLs_Check:
                    _lCommandEle.SetAttribute(C_CommandName, "ScanCheckSQLs");
                    break;
                case TScannerUIActions.ScanGroup_Add:
                    _lCommandEle.SetAttribute(C_CommandName, "ScanCreateGroup");
                    break;
                case TScannerUIActions.ScanGroup_Modify:
                    _lCommandEle.SetAttribute(C_CommandName, "ScanModifyGroup");
                    break;
                case TScannerUIActions.ScanGroup_Delete:
                    _lCommandEle.SetAttribute(C_CommandName, "ScanDeleteGroup");
                    break;
                case TScannerUIActions.ScanGroupDetails_Request:
                    _lCommandEle.SetAttribute(C_CommandName, "ScanGetGroupDetails");
                    break;
                case TScannerUIActions.ScanJob_Insert:
                    _lCommandEle.SetAttribute(C_CommandName, "ScanAddJobs");
                    break;

                case TScannerUIActions.ScanJob_Update:
                    _lCommandEle.SetAttribute(C_CommandName, "ScanModifyJob");
                    break;
                case TScannerUIActions.ScanJobs_Request:
                    _lCommandEle.SetAttribute(C_CommandName, "ScanGetJobs");
                    break;
                case TScannerUIActions.ScanJob_Delete:
                    _lCommandEle.SetAttribute(C_CommandName, "ScanDeleteJobs");
                    break;
                case TScannerUIActions.ScanJob_DeleteALL:
                    _lCommandEle.SetAttribute(C_CommandName, "ScanDeleteAllJobs");
                    break;
                case TScannerUIActions.ScanJob_Scan:
                    _lCommandEle.SetAttribute(C_CommandName, "ScanScanJob");
                    break;
                case TScannerUIActions.ScanJob_UpdateAbortedJob:
                    _lCommandEle.SetAttribute(C_CommandName, "ScanAbortJob");
                    break;
                case TScannerUIActions.ScanJob_UpdateStatus:
                    _lCommandEle.SetAttribute(C_CommandName, "ScanSetJobStatus");
                    break;
                case TScannerUIActions.SQLList_Request:
                    _lCommandEle.SetAttribute(C_CommandName, "ScanGetSQLList");
                    break;
                case TScannerUIActions.SQL_Request:
                    _lCommandEle.SetAttribute(C_CommandName, "ScanGetSQL");
                    break;
                case TScannerUIActions.ScanJob_DoCreateBMFScript:
                    _lCommandEle.SetAttribute(C_CommandName, "ScanWFSendToBMF");
                    break; 
                case TScannerUIActions.GenerateScannedSQLReport_Request:
                    _lCommandEle.SetAttribute(C_CommandName, "ScanGenerateScannedSQLReport");
                    break;
                // Both summary report requests map to the same engine command name.
                case TScannerUIActions.GenerateGroupSummaryReport_Request:
                case TScannerUIActions.GenerateGroupSummaryReport_ForJob_Request:
                    _lCommandEle.SetAttribute(C_CommandName, "ScanGenerateGroupSummaryReport");
                    break;
                case TScannerUIActions.GenerateScannedSelectedSQLReport_Request:
                    _lCommandEle.SetAttribute(C_CommandName, "ScanGenerateScannedSelectedSQLReport");
                    break;

                case TScannerUIActions.ScanLoadTempTables:
                    _lCommandEle.SetAttribute(C_CommandName, "ScanLoadTempTables");
                    break;
                case TScannerUIActions.ScanTempTableBindVarReq:
                    _lCommandEle.SetAttribute(C_CommandName, "ScanTempTableBindVarReq");
                    break;
                case TScannerUIActions.ScanModifyTempTables:
                    _lCommandEle.SetAttribute(C_CommandName, "ScanModifyTempTables");
                    break;
                case TScannerUIActions.ScanJob_DoIndexing:
                    _lCommandEle.SetAttribute(C_CommandName, "ScanWFSendToGI");
                    break;
            }
            // The Type attribute is set for every action, whether or not a Name was set.
            _lCommandEle.SetAttribute(C_CommandType, C_CommandSQLSvr);
            if (_lNode != null)
            {
                // ImportNode is needed because the node belongs to the payload document; appending
                // a node from another document directly throws.
                _lCommandEle.AppendChild(_lDoc.ImportNode(_lNode, true));
            }
            _lStr = _lDoc.OuterXml;
            return _lStr;
        }
        /// <summary>
        /// Routes an engine reply to the handler for the command's UI action, passing the
        /// requesting control's ID. The sent message is cast to the type that handler expects:
        /// Groups for group details, CommonScanGroup for inserts, Struct_GI for indexing and Group
        /// otherwise. Actions in the final group of cases, and any action not listed, are ignored.
        /// </summary>
        private void HandleXMLReturn(object aCommand, object aMessage, string aXMLReturn)
        {
            TCommandWithCallerID _lCommand = (TCommandWithCallerID)aCommand;
            TScannerUIActions _lUIAction = (TScannerUIActions)_lCommand.ActionCommand;
            switch (_lUIAction)
            {
                case TScannerUIActions.ScanGroupDetails_Request:
                    returnScanGroups(_lCommand.UserControlID, (Groups)aMessage, aXMLReturn);
                    break;
                case TScannerUIActions.ScanJob_Delete:
                    returnScanJobDelete(_lCommand.UserControlID, (Group)aMessage, aXMLReturn);
                    break;
                case TScannerUIActions.ScanJob_DeleteALL:
                    returnScanJobDeleteALL(_lCommand.UserControlID, (Group)aMessage, aXMLReturn);
                    break;
                case TScannerUIActions.ScanJobs_Request:
                    returnScanJobsINGroup(_lCommand.UserControlID, (Group)aMessage, aXMLReturn);
                    break;
                case TScannerUIActions.ScanJob_Scan:
                    returnScanJob(_lCommand.UserControlID, (Group)aMessage, aXMLReturn);
                    break;
                case TScannerUIActions.ScanJob_AbortGetSQLList:
                    returnAbortGetSQLList(_lCommand.UserControlID, (Group)aMessage, aXMLReturn);
                    break;
                case TScannerUIActions.ScanJob_Insert:
                    returnScanJobInsert(_lCommand.UserControlID, (CommonScanGroup)aMessage, aXMLReturn);
                    break;
                case TScannerUIActions.ScanJob_DoCreateBMFScript:
                    ReturnCreateBMFScript(_lCommand.UserControlID, (Group)aMessage, aXMLReturn);
                    break;
                case TScannerUIActions.GenerateScannedSQLReport_Request:
                    ReturnGenerateScannedSQLReport(_lCommand.UserControlID, (Group)aMessage, aXMLReturn);
                    break;
                case TScannerUIActions.SQLList_Request:
                    ReturnGetSQLList(_lCommand.UserControlID, (Group)aMessage, aXMLReturn);
                    break;
                case TScannerUIActions.GenerateGroupSummaryReport_Request:
                    ReturnGenerateGroupSummaryReport(_lCommand.UserControlID, (Group)aMessage, aXMLReturn);
                    break;
                case TScannerUIActions.GenerateGroupSummaryReport_ForJob_Request:
                    ReturnGenerateGroupSummaryReport_ForJob(_lCommand.UserControlID, (Group)aMessage, aXMLReturn);
                    break;
                case TScannerUIActions.GenerateScannedSelectedSQLReport_Request:
                    ReturnGenerateScannedSelectedSQLReport(_lCommand.UserControlID, (Group)aMessage, aXMLReturn);
                    break;
                case TScannerUIActions.ScanTempTableBindVarReq:
                    ReturnTempTableAdd(_lCommand.UserControlID, (Group)aMessage, aXMLReturn);
                    break;
                case TScannerUIActions.ScanJob_UpdateStatus:
                    returnSetJobStatus(_lCommand.UserControlID, (Group)aMessage, aXMLReturn);
                    break;
                // Replies to an abort request and to the follow-up aborted-job update are handled
                // alike.
                case TScannerUIActions.ScanJob_AbortScanning:
                case TScannerUIActions.ScanJob_UpdateAbortedJob:
                    ReturnUpateAbortedJob(_lCommand.UserControlID, (Group)aMessage, aXMLReturn);
                    break;
                case TScannerUIActions.ScanJob_DoIndexing:
                    ReturnDoIndexing((Struct_GI)aMessage, aXMLReturn);
                    break;
                case TScannerUIActions.SQLs_Check:
                case TScannerUIActions.ScanGroup_Add:
                case TScannerUIActions.ScanGroup_Delete:
                case TScannerUIActions.ScanGroup_Modify:
                case TScannerUIActions.ScanJob_Update:
                case TScannerUIActions.ScanJob_DoOptimizeSQLinSQLab:
                case TScannerUIActions.ScanJob_DoOptimizeSQLinPlanControl:
                case TScannerUIActions.SQL_Request:
                case TScannerUIActions.QAITScanner_Open:
                case TScannerUIActions.ScanLoadTempTables:
                case TScannerUIActions.ScanModifyTempTables:
                    break;
            }
        }
        /// <summary>
        /// Handles replies to ScanJob_DoIndexing. Unlike the other handlers, every UI notice goes
        /// to the fixed TScanMidUIs.JobList target instead of a caller ID from the command, and
        /// notices are sent once per job.
        /// </summary>
        private void ReturnDoIndexing(Struct_GI aGI, string aXML)
        {
            TMessageType _lMsgType = TXMLOperator.getMessageType(aXML);
            Group _lGroup;
            switch (_lMsgType)
            {
                case TMessageType.CannotBeRetrieved:
                    foreach (ScanJob _lScanJob in aGI.Group.ScanJobs)
                    {
                        ExecuteInUI(new TCommandWithCallerID(TScannerControllerActions.SendToUIA_Wait, TScanMidUIs.JobList), _lScanJob);
                    }
                    break;

                case TMessageType.CannotDispatched:
                    break;

                case TMessageType.Error:
                    Exception error = TSqlsvrCommon.IsErrorMessage(aXML);
                    if (error != null)
                    {

                        foreach (ScanJob _lScanJob in aGI.Group.ScanJobs)
                        {
                            ExecuteInUI(new TCommandWithCallerID(TScannerControllerActions.SendToUIA_Error, TScanMidUIs.JobList), _lScanJob);
                        }
                        break;
                    }
                    string _lStatsXML = "";
                    // A data reply carrying STATEMENTS content is forwarded to the Indexing
                    // controller as a WFSJobToUIA built from the collected statements and the
                    // Struct_GI's profile, database and user. The method then returns without a UI
                    // notice; otherwise each job in the reply gets a processing notice.
                    if (IsGIxml(aXML, ref _lStatsXML))
                    {
                        WFSJobToUIA _lWFSJobToUIA = new WFSJobToUIA();
                        _lWFSJobToUIA.StatsXML = _lStatsXML;                            
                        _lWFSJobToUIA.ConProfile = aGI.ConProfile;
                        _lWFSJobToUIA.ParsingDatabase = aGI.Database;                          
                        _lWFSJobToUIA.ParsingUser = aGI.User;
                        _lWFSJobToUIA.SourceModule = TBaseCommon.ProductModule.Scanner; 
                        // The hand-off goes to the Indexing controller at once and replaces any UI
                        // notice for this reply.
                        ExecuteInControllerImmediately(TMessageLocation.Indexing, WorkflowControllerCommandType.CreateSQLtoGI, _lWFSJobToUIA);
                        return;
                    }
                    else
                    {
                        _lGroup = new Group(aXML);
                        foreach (ScanJob _lScanJob in _lGroup.ScanJobs)
                        {
                            ExecuteInUI(new TCommandWithCallerID(TScannerControllerActions.SendToUIA_Processing, TScanMidUIs.JobList), _lScanJob);
                        }
                    }
                    break;

                case TMessageType.Progress:
                    break;

                case TMessageType.Complete:
                    foreach (ScanJob _lScanJob in aGI.Group.ScanJobs)
                    {
                        ExecuteInUI(new TCommandWithCallerID(TScannerControllerActions.SendToUIA_Complete, TScanMidUIs.JobList), _lScanJob);
                    }
                    break;
            }
        }
        /// <summary>
        /// Supplies the one engine wrapper this controller talks to, the shared scan engine.
        /// </summary>
        public override TSQLTuningBaseCOMWrapper[] ProcessCreateActualCOM()
        {
            return new TSQLTuningBaseCOMWrapper[] { TScanEng.getScanEng() };
        }

        public override object ProcessUIRequest_DispatcherLinkup(object aCommand, object aMessage)
        {
            return null;
        }

        /// <summary>
        /// Synchronous request path: builds the command XML, runs it in the engine, and turns the
        /// list of reply strings into a result for the caller. CheckConnections is answered by the
        /// base connection test before any XML is built.
        /// </summary>
        public override object ProcessUIRequest(object aCommand, object aMessage)
        {
            TScannerUIActions _lCommand = (TScannerUIActions)aCommand;
            string _lSendXML = "";
            string _lXMLSend = "";
            

            // Every synchronous request is logged with its action name before anything else.
            TBaseLogMessage.SendLog(LogCategory.Scanner, "ProcessUIRequest -- aCommand = " + _lCommand.ToString());
            if (_lCommand == TScannerUIActions.CheckConnections)
                return TestAllConnectionDone((string[])aMessage);

            Group _lGroup = null;
            // Only these actions send their Group as payload, and _lGroup keeps a reference to it
            // for filling in below; every other action sends a Command element without a child.
            switch (_lCommand)
            {
                case TScannerUIActions.SQLs_Check:
                case TScannerUIActions.ScanGroup_Add:
                case TScannerUIActions.ScanGroup_Delete:
                case TScannerUIActions.ScanGroup_Modify:
                case TScannerUIActions.ScanJob_Update:
                case TScannerUIActions.SQLList_Request:
                case TScannerUIActions.SQL_Request:
                    _lGroup = (Group)aMessage;
                    _lSendXML = _lGroup.toXML();
                    break;
                case TScannerUIActions.ScanLoadTempTables:
                case TScannerUIActions.ScanModifyTempTables:
                    _lGroup = (Group)aMessage;
                    _lSendXML = _lGroup.toXML();
                    break;
                default:
                    break;
            }
            // The command XML is built for every remaining action, including those with no
            // payload.
            _lXMLSend = attachtoXMLCommand(aCommand, _lSendXML);
            // ExecuteInEngine returns all reply strings for the request; the checks and results
            // below index into this list.
            List<string> _lReturns = ExecuteInEngine(aCommand, aMessage, _lXMLSend);
            // Any reply recognised as an engine error is thrown, the first one found, before a
            // result is built.
            foreach (string _lReturn in _lReturns)
            {
                Exception error = TSqlsvrCommon.IsErrorMessage(_lReturn);
                if (error != null)
                {
                    throw error;
                }
            }
            switch (_lCommand)
            {
                case TScannerUIActions.ScanGroup_Delete:
                    // Group deletion returns a new Group parsed from the first reply, not the
                    // request group.
                    return new Group(_lReturns[0].ToString());

                // Fills the request group from every reply except the last. Example: three replies
                // fill from the first two; with a single reply the loop does not run and the group
                // is returned unchanged.
                case TScannerUIActions.SQLList_Request:
                    if (_lGroup == null)
                    {
                        _lGroup = new Group();
                    }
                    for (int i = 0; i < _lReturns.Count - 1; i++)
                    {
                        _lGroup.FillDatafromXML(_lReturns[i].ToString());
                    }
                    return _lGroup;
                // Add and Modify fill the request group in place from the first reply and return
                // that same object.
                case TScannerUIActions.ScanGroup_Add:
                case TScannerUIActions.ScanGroup_Modify:
                    if (_lGroup == null)
                    {
                        _lGroup = new Group();
                    }
                    _lGroup.FillDatafromXML(_lReturns[0].ToString());
                    return _lGroup;
                // Needs at least two replies; the result is a list of two Groups built from the
                // first two.
                case TScannerUIActions.ScanJob_Update:
                    return new List<Group>() {new Group(_lReturns[0].ToString()),new Group(_lReturns[1].ToString())};
                // Fills the request group from every reply and returns the first SQL of its first
                // job, so the replies must yield at least one job with one SQL.
                case TScannerUIActions.SQL_Request:
                    foreach (string _lStr in _lReturns)
                    {
                        _lGroup.FillDatafromXML(_lStr);
                    }
                    return _lGroup.ScanJobs[0].SQLs[0];
                // A reply whose Group has an empty GroupID counts as no result: the case breaks
                // and null is returned.
                case TScannerUIActions.SQLs_Check:
                    _lGroup = new Group(_lReturns[0].ToString());
                    if (_lGroup.GroupID != "")
                        return _lGroup;
                    break;
                // ScanJob_Insert is not in the payload switch, so _lGroup is null here and a new
                // Group is filled from the first reply.
                case TScannerUIActions.ScanJob_Insert:
                    if (_lGroup == null)
                    {
                        _lGroup = new Group();
                    }
                    _lGroup.ScanJobs.Clear();
                    _lGroup.FillDatafromXML(_lReturns[0].ToString());
                    return _lGroup;
                // The first reply is scanned in document order for ErrMsg and TempTable elements.
                // An ErrMsg throws an exception with its text, even after tables have been read,
                // and each TempTable subtree becomes one TTempTable.
                case TScannerUIActions.ScanLoadTempTables:
                case TScannerUIActions.ScanModifyTempTables:
                    List<TTempTable> _lstTempTables = new List<TTempTable>();
                    using (StringReader _lsr = new StringReader(_lReturns[0].ToString()))
                    {
                        using (XmlReader _lXmlReader = XmlReader.Create(_lsr))
                        {
                            _lXmlReader.MoveToContent();
                            // MoveToContent puts the reader on the root element and each Read then
                            // advances past it, so the root itself is never matched.
                            while (_lXmlReader.Read())
                            {
                                if (_lXmlReader.NodeType == XmlNodeType.Element)
                                {
                                    if (_lXmlReader.Name == "ErrMsg")
                                    {
                                        throw new Exception(TXMLOperator.readNodeValue(_lXmlReader));
                                    }
                                    else if (_lXmlReader.Name == "TempTable")
                                    {
                                        TTempTable _lTempTable = new TTempTable(TXMLOperator.readNodeTreeString(_lXmlReader));
                                        _lstTempTables.Add(_lTempTable);
                                    }
                                }

                            }//while
                        }//xml reader
                    }
                    return _lstTempTables;
                case TScannerUIActions.ScanJobs_Request:
                    break;
            }
            return null;
        }
        /// <summary>
        /// Queued request path; aCommand must be a TCommandWithCallerID. Each action is routed to
        /// its dispatch helper. The BMF, PlanControl and SQLab hand-offs first record usage
        /// statistics, and the two optimize actions skip the dispatcher entirely. It always returns
        /// null; results arrive later through ProcessEngineRequest.
        /// </summary>
        public override object ProcessUIRequest_Dispatcher(object aCommand, object aMessage)
        {
            TScannerUIActions _lCommand = (TScannerUIActions)((TCommandWithCallerID)aCommand).ActionCommand;
            TBaseLogMessage.SendLog(LogCategory.Scanner, "ProcessUIRequest_Dispatcher -- _Command = " + _lCommand.ToString());
            switch (_lCommand)
            {
                case TScannerUIActions.ScanJob_Scan:
                    scanScanJob(aCommand, (Group)aMessage);
                    break;

                case TScannerUIActions.ScanJob_UpdateStatus:
                    scanSetScanJobStatus(aCommand, (Group)aMessage);
                    break;

                case TScannerUIActions.ScanGroupDetails_Request:
                    getScanGroupDetails(aCommand, (Groups)aMessage);
                    break;

                case TScannerUIActions.ScanJob_Delete:
                    DeleteScanJobs(aCommand, (Group)aMessage);
                    break;

                case TScannerUIActions.ScanJobs_Request:
                    getScanJobs(aCommand, (Group)aMessage);
                    break;

                case TScannerUIActions.ScanJob_AbortScanning:
                    AbortScan(aCommand, (Group)aMessage);
                    break;

                case TScannerUIActions.ScanJob_UpdateAbortedJob:
                    UpdateAbortScanGroup(aCommand, (Group)aMessage);
                    break;
                    
                case TScannerUIActions.ScanJob_DeleteALL:
                    DeleteALLScanJobs(aCommand, (Group)aMessage);
                    break;

                case TScannerUIActions.ScanJob_Insert:
                    InsertScanJobs(aCommand, (CommonScanGroup)aMessage);
                    break;
                
                case TScannerUIActions.ScanJob_DoCreateBMFScript:
                    ProcessUsageStatisticsCollection(aCommand, aMessage);
                    CreateBMFScript(aCommand, (Group)aMessage); 
                    break;
                    
                case TScannerUIActions.ScanJob_DoOptimizeSQLinPlanControl:
                    ProcessUsageStatisticsCollection(aCommand, aMessage);
                    OptimizeSQLinPlanControl((WFSSQLTOPlanControl)aMessage); 
                    break;
                case TScannerUIActions.ScanJob_DoOptimizeSQLinSQLab:
                    ProcessUsageStatisticsCollection(aCommand, aMessage);
                    OptimizeSQLinSQLab((WFSSQLToLab)aMessage);
                    break;
                case TScannerUIActions.ScanJob_DoIndexing:
                    DoIndexing(aCommand, (Struct_GI)aMessage);
                    break;

                case TScannerUIActions.SQLList_Request:
                    GetSQLList(aCommand, (Group)aMessage);
                    break;

                case TScannerUIActions.GenerateScannedSQLReport_Request:
                case TScannerUIActions.GenerateGroupSummaryReport_Request:
                case TScannerUIActions.GenerateGroupSummaryReport_ForJob_Request:
                case TScannerUIActions.GenerateScannedSelectedSQLReport_Request:
                    GenerateReport(aCommand, (Group)aMessage);
                    break;
                case TScannerUIActions.ScanTempTableBindVarReq:
                    AddTempTable(aCommand, (Group)aMessage);
                    break;

                case TScannerUIActions.ScanJob_AbortGetSQLList:
                    AbortGetSQLList(aCommand, (Group)aMessage);
                    break;
            }
            return null;
        }
        /// <summary>
        /// Ignores aXML and asks the WorkSheet controller for the active context tab.
        /// </summary>
        public override void ProcessUpdateActiveTab(string aXML)
        {
            ExecuteInControllerImmediately(TMessageLocation.WorkSheet, WorkflowControllerCommandType.GetActiveContextTab, null);
        }
        /// <summary>
        /// Answers requests from other controllers in the workflow. Only AskToTerminate returns a
        /// value; every other case returns null.
        /// </summary>
        public override object ProcessControllerRequest(object aCommand, object aMessage)
        {
            WorkflowControllerCommandType _lCommand = (WorkflowControllerCommandType)aCommand;
            switch (_lCommand)
            {
                case WorkflowControllerCommandType.AskToCloseControllerAndClearPunchList: //workflow saying you want to close and punch change them
                    ExecuteInUI(TScannerControllerActions.CloseAll_Request, null);
                    break;
                case WorkflowControllerCommandType.AskToTerminate: //do you want to terminate program? usually hitting the X 
                    WFSProgramTerminate _lWFSProgramTerminate = new WFSProgramTerminate();
                    _lWFSProgramTerminate.MessageFrom = TMessageLocation.Scanner;
                    _lWFSProgramTerminate.Message = "";
                    // Termination is refused while the base controller reports any job in
                    // progress.
                    _lWFSProgramTerminate.AllowedToTerminate = !IsAnyJobInProcessing_BaseController;
                    return _lWFSProgramTerminate;
                case WorkflowControllerCommandType.sendToSQLConstruct: //workflow sending sql back to construct for updating
                    // The message is used directly as the XML sent to the engine, and the replies
                    // are discarded.
                    ExecuteInEngine(_lCommand, aMessage, (string)aMessage);
                    break;

                case WorkflowControllerCommandType.CreateScanner: //coming from others modules 
                    ExecuteInControllerImmediately(TMessageLocation.WorkSheet, WorkflowControllerCommandType.GetActiveContextTab, null);   //workflowwindow will do the poppup of main
                    break;

                case WorkflowControllerCommandType.terminateAll://hitting x to exit
                    break;
            }
            return null;
        }

        public override object ProcessBroadcastRequest(object aCommand, object aMessage)
        {
            return null;
        }

        /// <summary>
        /// Supplies the XML for a queued item, keyed by the item's UI action. Most actions
        /// serialise the message and wrap it with attachtoXMLCommand; actions not listed produce an
        /// empty string.
        /// </summary>
        public override string ProcessGetXML(object aCommand, object aMessage, TGetXMLType aGetXMLType)
        {
            string _lSendXML = "";
            TScannerUIActions _lUIAction = (TScannerUIActions)((TCommandWithCallerID)aCommand).ActionCommand;
            switch (_lUIAction)
            {
                case TScannerUIActions.ScanJob_Scan:
                    // Cancelling a queued scan sends the same group under the aborted-job command
                    // (ScanJob_UpdateAbortedJob) instead of the scan command.
                    if (aGetXMLType == TGetXMLType.Cancelling)
                    {
                        _lSendXML = ((Group)aMessage).toXML();
                        _lSendXML = attachtoXMLCommand(TScannerUIActions.ScanJob_UpdateAbortedJob, _lSendXML);
                    }
                    else
                    {
                        _lSendXML = ((Group)aMessage).toXML();
                        _lSendXML = attachtoXMLCommand(TScannerUIActions.ScanJob_Scan, _lSendXML);
                    }
                    break;

                case TScannerUIActions.ScanGroupDetails_Request:
                    _lSendXML = attachtoXMLCommand(_lUIAction, _lSendXML);
                    break;

                case TScannerUIActions.ScanJob_Delete:
                    // The delete tracking is reset when the delete's XML is built, so
                    // returnScanJobDelete collects only jobs confirmed for this request.
                    FJobsDeleted.ScanJobs.Clear();
                    _lSendXML = ((Group)aMessage).toXML();
                    _lSendXML = attachtoXMLCommand(_lUIAction, _lSendXML);
                    break;
                case TScannerUIActions.ScanJob_DeleteALL:
                    _lSendXML = ((Group)aMessage).toXML();
                    _lSendXML = attachtoXMLCommand(_lUIAction, _lSendXML);
                    break;
                case TScannerUIActions.ScanJobs_Request:
                    _lSendXML = ((Group)aMessage).toXML();
                    _lSendXML = attachtoXMLCommand(_lUIAction, _lSendXML);
                    break;

                case TScannerUIActions.ScanJob_Insert:
                    _lSendXML = ((CommonScanGroup)aMessage).toXML();
                    _lSendXML = attachtoXMLCommand(_lUIAction, _lSendXML);
                    break;
                case TScannerUIActions.ScanJob_DoCreateBMFScript:
                    _lSendXML = ((Group)aMessage).toXML();
                    _lSendXML = attachtoXMLCommand(_lUIAction, _lSendXML);
                    break;

                case TScannerUIActions.GenerateScannedSQLReport_Request:
                    _lSendXML = ((Group)aMessage).toXML();
                    _lSendXML = attachtoXMLCommand(_lUIAction, _lSendXML);
                    break;
                case TScannerUIActions.SQLList_Request:
                    _lSendXML = ((Group)aMessage).toXML();
                    _lSendXML = attachtoXMLCommand(_lUIAction, _lSendXML);
                    break;
                case TScannerUIActions.GenerateGroupSummaryReport_Request:
                case TScannerUIActions.GenerateGroupSummaryReport_ForJob_Request:
                    _lSendXML = ((Group)aMessage).toXML();
                    _lSendXML = attachtoXMLCommand(_lUIAction, _lSendXML);
                    break;
                case TScannerUIActions.GenerateScannedSelectedSQLReport_Request:
                    _lSendXML = ((Group)aMessage).toXML();
                    _lSendXML = attachtoXMLCommand(_lUIAction, _lSendXML);
                    break;

                case TScannerUIActions.ScanTempTableBindVarReq:
                    _lSendXML = ((Group)aMessage).toXML();
                    _lSendXML = attachtoXMLCommand(_lUIAction, _lSendXML);
                    break;
                case TScannerUIActions.ScanJob_UpdateStatus:
                    _lSendXML = ((Group)aMessage).toXML();
                    _lSendXML = attachtoXMLCommand(_lUIAction, _lSendXML);
                    break;

                case TScannerUIActions.ScanJob_AbortGetSQLList:
                    // Both branches leave the XML empty, so this action produces no command.
                    if (aGetXMLType == TGetXMLType.Cancelling)
                    {
                        _lSendXML = "";
                    }
                    break;

                case TScannerUIActions.ScanJob_UpdateAbortedJob:
                    _lSendXML = ((Group)aMessage).toXML();
                    _lSendXML = attachtoXMLCommand(_lUIAction, _lSendXML);
                    break;
                case TScannerUIActions.ScanJob_DoIndexing:
                    // The payload is the Group inside the Struct_GI, not the structure itself.
                    _lSendXML = ((Struct_GI)aMessage).Group.toXML();
                    _lSendXML = attachtoXMLCommand(TScannerUIActions.ScanJob_DoIndexing, _lSendXML);
                    break;
            }
            return _lSendXML;
        }
        /// <summary>
        /// Declares a step to run before a scan. It is a ScanJob_UpdateStatus command for the same
        /// caller, whose message is a job-less clone of the scan group holding its jobs, each set
        /// to Job_WaitingForScan. Both outputs are null when the group has no jobs and for every
        /// other action. The initial object values are replaced on every path.
        /// </summary>
        public override void ProcessGetPreProcInfo(object aCommand, object aMessage, out object aPreCommand, out object aPreMessage)
        {
            aPreCommand = new object();
            aPreMessage = new object();
            TScannerUIActions _lCommand;
            TCommandWithCallerID _lTCommandWithCallerID = (TCommandWithCallerID)aCommand;
            _lCommand = (TScannerUIActions)_lTCommandWithCallerID.ActionCommand;
            switch (_lCommand)
            {
                case TScannerUIActions.ScanJob_Scan:
                    aPreCommand = new TCommandWithCallerID(TScannerUIActions.ScanJob_UpdateStatus, ((TCommandWithCallerID)aCommand).UserControlID);
                    Group _lOriGroup = (Group)aMessage;
                    // A scan with no jobs gets no pre-step command or message.
                    if (_lOriGroup.ScanJobs.Count > 0)
                    {
                        Group _lNewGroup = (Group)_lOriGroup.CloneWithoutJobs();
                        foreach (ScanJob _lOriJob in _lOriGroup.ScanJobs)
                        {
                            ScanJob _lNewJob = _lOriJob;
                            _lNewJob.Status = TScanStatus.Job_WaitingForScan;
                            _lNewGroup.ScanJobs.Add(_lNewJob);
                        }
                        aPreMessage = _lNewGroup;
                        return;
                    }
                    else 
                    {
                        aPreCommand = null;
                        aPreMessage = null;
                        return;
                    }
                default:
                    aPreCommand = null;
                    aPreMessage = null;
                    break;
            }
        }

        /// <summary>
        /// Handles the reply to the pre-step set up by ProcessGetPreProcInfo. For
        /// ScanJob_UpdateStatus, a first reply that is group detail XML refreshes the group summary
        /// in the UI; other commands are ignored.
        /// </summary>
        public override void ProcessHandlePrePrcess(object aCommand, object aMessage, object aMsgRtn)
        {
            // The cast happens before the command is checked, so aMsgRtn must be a List<string> on
            // every call; the UpdateStatus case also needs at least one reply.
            List<string> _lMsgRtn = (List<string>)aMsgRtn;
            if (aCommand is TCommandWithCallerID)
            {
                TScannerUIActions _lCommand;
                TCommandWithCallerID _lTCommandWithCallerID = (TCommandWithCallerID)aCommand;
                _lCommand = (TScannerUIActions)_lTCommandWithCallerID.ActionCommand;

                switch (_lCommand)
                {
                    case TScannerUIActions.ScanJob_UpdateStatus:
                        // The Group is parsed before the detail check, so a reply that is not
                        // group detail XML is parsed and then dropped.
                        Group _lUpdatedGroup = new Group(_lMsgRtn[0]);
                        if (Group.IsGroupDetailXML(_lMsgRtn[0]))
                        {
                            ExecuteInUI(new TCommandWithCallerID(TScannerControllerActions.UpdateGroupSummaryStatus, ((TCommandWithCallerID)aCommand).UserControlID), _lUpdatedGroup);

                        }
                        break;
                    default:
                        return;
                }
            }
            else
            {
                return;
            }
        }
        /// <summary>
        /// Merges the per-job contexts created by batch dispatch back into one Group for a scan.
        /// The header comes from the first context that has jobs, and only the first job of each
        /// non-empty context is taken. Example: contexts G{J1}, G{} and G{J2} give G{J1, J2}. The
        /// result is null when no context has jobs or the action is not a scan.
        /// </summary>
        protected override object ProcessBuildBatchContextToOneContext(object aCommand, System.Collections.Generic.List<object> aContextes)
        {
            object _lutputContext = null;
            TScannerUIActions _lUIAction = (TScannerUIActions)((TCommandWithCallerID)aCommand).ActionCommand;
            switch (_lUIAction)
            {
                case TScannerUIActions.ScanJob_Scan:
                    Group _lOriGroup = null;
                    Group _lNewGroup = null;
                    foreach (object _lContext in aContextes)
                    {
                        _lOriGroup = (Group)_lContext;
                        if (_lOriGroup.ScanJobs.Count > 0)
                        {
                            if (_lNewGroup == null)
                        {
                                _lNewGroup = (Group)_lOriGroup.CloneWithoutJobs();
                            }
                            // Batch dispatch builds each scan context with one job, so index 0 is
                            // that context's job.
                            _lNewGroup.ScanJobs.Add(_lOriGroup.ScanJobs[0]);
                        }
                    }
                    _lutputContext = _lNewGroup;
                    break;
                default:
                    _lutputContext = null;
                    break;
            }
            return _lutputContext;
        }
        public override void ProcessPauseRequest(object aCommand, object aMessage, object aDispatcherList)
        {
            
        }
        
        /// <summary>
        /// After an abort, gathers the jobs of all given dispatchers into one group. For a scan, it
        /// queues a ScanJob_UpdateAbortedJob request with that group for the JobList target. The
        /// header is a job-less clone of the first dispatcher's context, and each job's GroupID is
        /// set from its own dispatcher's group.
        /// </summary>
        public override void ProcessAbortHandle(object aDispatcherList)
        {
            List<ADispatcher> _lDispatcherList = aDispatcherList as List<ADispatcher>;
            if (_lDispatcherList != null && _lDispatcherList.Count > 0)
            {
                Group _lScanJobErrorGroup = null;
                TScannerUIActions _lActionCommand = TScannerUIActions.Default;
                Group _lGroup;
                foreach (var v in _lDispatcherList)
                {
                    if (v.Command is TCommandWithCallerID)
                    {
                        // The action is overwritten on every pass, so the last dispatcher's
                        // command decides the switch below.
                        _lActionCommand = (TScannerUIActions)((TCommandWithCallerID)v.Command).ActionCommand;
                    }
                    else
                    {
                        _lActionCommand = (TScannerUIActions)v.Command;
                    }
                    _lGroup = v.Context as Group;
                    // Created once, from the first context; later contexts only add their jobs.
                    _lScanJobErrorGroup = _lScanJobErrorGroup ?? _lGroup.CloneWithoutJobs() as Group;
                    foreach (ScanJob _lScanJob in _lGroup.ScanJobs)
                    {
                        _lScanJob.GroupID = _lGroup.GroupID;
                        _lScanJobErrorGroup.ScanJobs.Add(_lScanJob);
                    }

                }

                switch (_lActionCommand)
                {
                    case TScannerUIActions.ScanJob_Scan:
                        this.ProcessUIRequest_Dispatcher(
                            new TCommandWithCallerID(TScannerUIActions.ScanJob_UpdateAbortedJob, TScanMidUIs.JobList),
                            _lScanJobErrorGroup
                            );
                        break;
                }
            }

        }
        /// <summary>
        /// Marks queued dispatchers for removal when the abort request covers their jobs. A scan
        /// dispatcher is marked when its group has the request's GroupID and contains any requested
        /// job by ID. A SQL list dispatcher is marked when it contains any requested job, whatever
        /// its group. Example: aborting the scan of J2 in group G marks G{J2} but not G{J1} or
        /// H{J2}.
        /// </summary>
        public override void ProcessAbortRequest(object aCommand, object aMessage, object aDispatcherList)
        {
            TScannerUIActions _lCommand = aCommand is TCommandWithCallerID ? (TScannerUIActions)((TCommandWithCallerID)aCommand).ActionCommand : (TScannerUIActions)aCommand;
            List<ADispatcher> _lDispatcherList = (List<ADispatcher>)aDispatcherList;

            switch (_lCommand)
            {
                case TScannerUIActions.ScanJob_AbortScanning:
                    foreach (ADispatcher _dispatcher in _lDispatcherList)
                    {
                    ScanJobs _lscanjobs = ((Group)aMessage).ScanJobs;
                    TScannerUIActions _lDispatcherCommand = _dispatcher.Command is TCommandWithCallerID ? (TScannerUIActions)((TCommandWithCallerID)_dispatcher.Command).ActionCommand : (TScannerUIActions)_dispatcher.Command;
                    // Only scan dispatchers of the same group are candidates; the inner loop marks
                    // the dispatcher when any requested job is found in its context, and further
                    // matches set the same value.
                    if (_lDispatcherCommand == TScannerUIActions.ScanJob_Scan && ((Group)_dispatcher.Context).GroupID == ((Group)aMessage).GroupID)
                    {
                        foreach (ScanJob _lscanjob in _lscanjobs)
                        {
                            if (((Group)_dispatcher.Context).ContainsJob(_lscanjob.ID))
                            {
                                _dispatcher.Action = TActionInDispatcher.RemoveInQueue;
                            }
                        }
                    }
                    }
                    break;

                case TScannerUIActions.ScanJob_AbortGetSQLList:
                    foreach (ADispatcher _dispatcher in _lDispatcherList)
                    {
                    ScanJobs _lscanjobs = ((Group)aMessage).ScanJobs;
                    TScannerUIActions _lDispatcherCommand = _dispatcher.Command is TCommandWithCallerID ? (TScannerUIActions)((TCommandWithCallerID)_dispatcher.Command).ActionCommand : (TScannerUIActions)_dispatcher.Command;
                    // Unlike the scan abort, no GroupID comparison is made here.
                    if (_lDispatcherCommand == TScannerUIActions.SQLList_Request)
                    {
                        foreach (ScanJob _lscanjob in _lscanjobs)
                        {
                            if (((Group)_dispatcher.Context).ContainsJob(_lscanjob.ID))
                            {
                                _dispatcher.Action = TActionInDispatcher.RemoveInQueue;
                            }
                        }
                    }
                    }
                    break;
            }
        }
        
        /// <summary>
        /// Sets both ref arguments to null.
        /// </summary>
        public override void ProcessOnCompleteHandle(ref object aCommand, ref object aMessage, string aXMLReturn, TActionInDispatcher DispatcherAction)
        {
            aCommand = null;
            aMessage = null;
        }

        public override void ProcessOnProgressHandle(object aCommand, object aMessage, string aXMLReturn, TActionInDispatcher DispatcherAction)
        {
            
        }
        
        /// <summary>
        /// Each engine reply for a queued item is handed to HandleXMLReturn together with the
        /// message that was sent; the returned string is always empty.
        /// </summary>
        public override string ProcessEngineRequest(object aCommand, object aMessageSend, string aMessageReturn)
        {
            string retval = "";
            HandleXMLReturn(aCommand, aMessageSend, aMessageReturn);
            return retval;
        }
        /// <summary>
        /// Chooses the dispatcher queue for a command, accepting either a wrapped or a bare action.
        /// It returns 1 for job list, insert and delete-all; 2 for job update, delete, scan and
        /// aborted-job update; and 0 for everything else. The constructor gives the base three
        /// queues with one thread count each.
        /// </summary>
        public override int ProcessGetDispatcherQueue(object aCommand , object aContext )
        {
            TScannerUIActions _lCommand = aCommand is TCommandWithCallerID ? (TScannerUIActions)((TCommandWithCallerID)aCommand).ActionCommand : (TScannerUIActions)aCommand;
            switch(_lCommand)
            {
                case TScannerUIActions.ScanJobs_Request:
                case TScannerUIActions.ScanJob_Insert:
                case TScannerUIActions.ScanJob_DeleteALL:
                    return 1;

                case TScannerUIActions.ScanJob_Update:
		    case TScannerUIActions.ScanJob_Delete:
		    case TScannerUIActions.ScanJob_Scan:
                    case TScannerUIActions.ScanJob_UpdateAbortedJob:
                    return 2;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Reports engine queue 0 for every command.
        /// </summary>
        public override int ProcessGetEngineQueue(object aCommand, TSQLTuningBaseCOMWrapper[] aEngineList)
        {
            return 0;
        }

        /// <summary>
        /// Records usage statistics per action. The two optimize actions count only when a message
        /// is present, and scans record both the main-scan and major-use entries.
        /// </summary>
        public override void ProcessUsageStatisticsCollection(object aCommand, object aMessage)
        {
            var _lCommand = aCommand.ExtractCommand<TScannerUIActions>();
            switch (_lCommand)
            {
                case TScannerUIActions.GenerateGroupSummaryReport_Request:
                    UsageStatistics_Scanner_GroupSummary_Report();
                    break;
                case TScannerUIActions.GenerateScannedSelectedSQLReport_Request:
                    UsageStatistics_Scanner_GroupSQL_Report();
                    break;
                case TScannerUIActions.GenerateScannedSQLReport_Request:
                    UsageStatistics_Scanner_GroupJob_Report();
                    break;
                case TScannerUIActions.ScanJob_Scan:
                    UsageStatistics_Scanner_Main_Scan();
                    UsageStatistics_MajorUse_ScanSQL();
                    break;
                case TScannerUIActions.ScanJob_DoOptimizeSQLinPlanControl:
                    if (aMessage != null)
                        UsageStatistics_Workflow_Scanner_To_PlanControl();
                    break;
                case TScannerUIActions.ScanJob_DoOptimizeSQLinSQLab:
                    if (aMessage != null)
                        UsageStatistics_Workflow_Scanner_To_SQLRewrite();
                    break;
            }
        }


        private void UsageStatistics_Scanner_GroupJob_Report()
        {
        }
        private void UsageStatistics_Scanner_GroupSQL_Report()
        {
        }
        private void UsageStatistics_Workflow_Scanner_To_PlanControl()
        {
        }
        private void UsageStatistics_Workflow_Scanner_To_SQLRewrite()
        {
        }
        private void UsageStatistics_MajorUse_ScanSQL()
        {
        }
        private void UsageStatistics_Scanner_Main_Scan()
        {
        }
        private void UsageStatistics_Scanner_GroupSummary_Report()
        {
        }

        private void UsageStatistics_Scanner_CreateBMFScript()
        {
        }
        /// <summary>
        /// Exposes the base controller's in-progress flag, the same one AskToTerminate uses to
        /// refuse termination.
        /// </summary>
        public bool IsAnyJobInProcessing 
        {
            get {   return IsAnyJobInProcessing_BaseController; }
        }
    } //TScannerController  
}//namespace
