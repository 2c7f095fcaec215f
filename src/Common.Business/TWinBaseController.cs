using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Quest.Tuning.Common.Business.DebugLog;

namespace Quest.Tuning.Common.Business
{
    /// <summary>
    /// Base of a module's controller. The UI calls ExecuteInController (synchronous: ProcessUIRequest, whose engine calls
    /// return every reply at once) and ExecuteInController_Dispatcher (queued: ProcessUIRequest_Dispatcher puts work into
    /// the dispatcher queues through ExecuteInDispatcher). Each queue has its own worker threads; every reply of a queued
    /// command, and the CannotBeRetrieved/CannotDispatched replies made here, go to ProcessEngineRequest with the command and
    /// context they belong to. Replies to the UI go through ExecuteInUI, from whichever thread produced them.
    /// </summary>
    public abstract partial class TWinBaseController
    {
        private static readonly Dictionary<TMessageLocation, TWinBaseController> FControllers = new Dictionary<TMessageLocation, TWinBaseController>();

        private readonly TExecuteInUI FExecuteInUI;
        private readonly List<ADispatcher>[] FQueues;
        private readonly int[] FThreadCounts;
        private readonly List<ADispatcher> FRunning = new List<ADispatcher>();
        private readonly object FLock = new object();
        private Func<string, bool> FProfileCheck;
        private TSQLTuningBaseCOMWrapper[] FEngines;

        /// <summary>
        /// Starts aQueueCount queues, queue i with aThreadCounts[i] worker threads (at least one), and registers the
        /// controller under aLocation for ExecuteInControllerImmediately.
        /// </summary>
        protected TWinBaseController(TMessageLocation aLocation, TExecuteInUI aExecuteInUI, int aQueueCount, int[] aThreadCounts)
        {
            FExecuteInUI = aExecuteInUI;
            FQueues = new List<ADispatcher>[aQueueCount];
            FThreadCounts = new int[aQueueCount];
            for (int i = 0; i < aQueueCount; i++)
            {
                FQueues[i] = new List<ADispatcher>();
                FThreadCounts[i] = Math.Max(1, aThreadCounts[i]);
                for (int t = 0; t < FThreadCounts[i]; t++)
                {
                    int lQueue = i;
                    new Thread(() => WorkerLoop(lQueue)) { IsBackground = true, Name = aLocation + " queue " + i + "." + t }.Start();
                }
            }
            lock (FControllers)
            {
                FControllers[aLocation] = this;
            }
        }

        #region Overrides
        public abstract TSQLTuningBaseCOMWrapper[] ProcessCreateActualCOM();
        public abstract object ProcessUIRequest(object aCommand, object aMessage);
        public abstract object ProcessUIRequest_Dispatcher(object aCommand, object aMessage);
        public abstract object ProcessUIRequest_DispatcherLinkup(object aCommand, object aMessage);
        public abstract void ProcessUpdateActiveTab(string aXML);
        public abstract object ProcessControllerRequest(object aCommand, object aMessage);
        public abstract object ProcessBroadcastRequest(object aCommand, object aMessage);
        public abstract string ProcessGetXML(object aCommand, object aMessage, TGetXMLType aGetXMLType);
        public abstract void ProcessGetPreProcInfo(object aCommand, object aMessage, out object aPreCommand, out object aPreMessage);
        public abstract void ProcessHandlePrePrcess(object aCommand, object aMessage, object aMsgRtn);
        protected abstract object ProcessBuildBatchContextToOneContext(object aCommand, List<object> aContextes);
        public abstract void ProcessPauseRequest(object aCommand, object aMessage, object aDispatcherList);
        public abstract void ProcessAbortHandle(object aDispatcherList);
        public abstract void ProcessAbortRequest(object aCommand, object aMessage, object aDispatcherList);
        public abstract void ProcessOnCompleteHandle(ref object aCommand, ref object aMessage, string aXMLReturn, TActionInDispatcher DispatcherAction);
        public abstract void ProcessOnProgressHandle(object aCommand, object aMessage, string aXMLReturn, TActionInDispatcher DispatcherAction);
        public abstract string ProcessEngineRequest(object aCommand, object aMessageSend, string aMessageReturn);
        public abstract int ProcessGetDispatcherQueue(object aCommand, object aContext);
        public abstract int ProcessGetEngineQueue(object aCommand, TSQLTuningBaseCOMWrapper[] aEngineList);
        public abstract void ProcessUsageStatisticsCollection(object aCommand, object aMessage);
        #endregion

        #region UI side
        public object ExecuteInUI(object aAction, object aPayload)
        {
            return FExecuteInUI == null ? null : FExecuteInUI(aAction, aPayload);
        }

        /// <summary>
        /// A synchronous request of the UI (a bare action); errors are thrown to the caller.
        /// </summary>
        public object ExecuteInController(object aCommand, object aMessage)
        {
            return ProcessUIRequest(aCommand, aMessage);
        }

        /// <summary>
        /// A queued request of the UI: aCommand is a TCommandWithCallerID naming the panel the replies go to.
        /// </summary>
        public object ExecuteInController_Dispatcher(object aCommand, object aMessage)
        {
            return ProcessUIRequest_Dispatcher(aCommand, aMessage);
        }
        #endregion

        /// <summary>
        /// Work whose connection profiles fail this check is answered CannotDispatched instead of being queued.
        /// </summary>
        public void SetDispatcherProfileCheckDelegate(Func<string, bool> aProfileCheck)
        {
            FProfileCheck = aProfileCheck;
        }

        private TSQLTuningBaseCOMWrapper Engine(object aCommand)
        {
            lock (FLock)
            {
                if (FEngines == null)
                {
                    FEngines = ProcessCreateActualCOM();
                }
            }
            return FEngines[ProcessGetEngineQueue(aCommand, FEngines)];
        }

        private static string ErrorXML(Exception aException)
        {
            return "<Error><ErrMsg>" + System.Security.SecurityElement.Escape(aException.Message) + "</ErrMsg></Error>";
        }

        /// <summary>
        /// Runs aXML in the engine on this thread and returns every reply; a failure of the engine becomes an Error reply.
        /// </summary>
        public List<string> ExecuteInEngine(object aCommand, object aMessage, string aXML)
        {
            List<string> lReplies = new List<string>();
            TBaseLogMessage.SendLog(LogCategory.Scanner, "ExecuteInEngine: " + aXML);
            try
            {
                Engine(aCommand).Execute(aXML, r => lReplies.Add(r));
            }
            catch (Exception lException)
            {
                TBaseLogMessage.SendException(LogCategory.Scanner, lException);
                lReplies.Add(ErrorXML(lException.InnerException ?? lException));
            }
            return lReplies;
        }

        #region Dispatcher
        public void ExecuteInDispatcher(string[] aConnectionProfiles, object[] aCommands, object[] aContexts, bool aExecImmediately)
        {
            ExecuteInDispatcher(aConnectionProfiles, aCommands, aContexts, aExecImmediately, false, 1);
        }

        /// <summary>
        /// Queues each command with its context. In batch mode the contexts are merged, up to aBatchCount at a time, into one
        /// context (ProcessBuildBatchContextToOneContext) that runs as one command. aExecImmediately puts the work ahead of
        /// waiting work that was not. When a profile fails the check nothing is queued and every item is answered
        /// CannotDispatched; an item that must wait for a free thread is answered CannotBeRetrieved.
        /// </summary>
        public void ExecuteInDispatcher(string[] aConnectionProfiles, object[] aCommands, object[] aContexts, bool aExecImmediately, bool aBatch, int aBatchCount)
        {
            string lBadProfile = aConnectionProfiles.Where(p => !String.IsNullOrEmpty(p)).FirstOrDefault(p => FProfileCheck != null && !FProfileCheck(p));
            if (lBadProfile != null)
            {
                for (int i = 0; i < aCommands.Length; i++)
                {
                    Deliver(aCommands[i], aContexts[i], "<CannotDispatched>" + System.Security.SecurityElement.Escape("The connection profile " + lBadProfile + " cannot be used.") + "</CannotDispatched>");
                }
                return;
            }
            List<ADispatcher> lDispatchers = new List<ADispatcher>();
            for (int i = 0; i < aCommands.Length; i++)
            {
                object lCommand = aCommands[i];
                object lContext = aContexts[i];
                if (aBatch)
                {
                    List<object> lBatch = aContexts.Skip(i).Take(Math.Max(1, aBatchCount)).ToList();
                    object lMerged = ProcessBuildBatchContextToOneContext(lCommand, lBatch);
                    if (lMerged != null)
                    {
                        lContext = lMerged;
                        i += lBatch.Count - 1;
                    }
                }
                lDispatchers.Add(new ADispatcher() { Command = lCommand, Context = lContext, ConnectionProfiles = aConnectionProfiles,
                    Queue = Math.Max(0, Math.Min(FQueues.Length - 1, ProcessGetDispatcherQueue(lCommand, lContext))), Immediately = aExecImmediately });
            }
            foreach (ADispatcher lDispatcher in lDispatchers)
            {
                bool lWaits;
                lock (FLock)
                {
                    lWaits = FRunning.Count(d => d.Queue == lDispatcher.Queue) + FQueues[lDispatcher.Queue].Count >= FThreadCounts[lDispatcher.Queue];
                }
                if (lWaits)
                {
                    Deliver(lDispatcher.Command, lDispatcher.Context, "<CannotBeRetrieved/>");
                }
                lock (FLock)
                {
                    List<ADispatcher> lQueue = FQueues[lDispatcher.Queue];
                    int lIndex = lDispatcher.Immediately ? lQueue.FindIndex(d => !d.Immediately) : -1;
                    lQueue.Insert(lIndex < 0 ? lQueue.Count : lIndex, lDispatcher);
                    Monitor.PulseAll(FLock);
                }
            }
        }

        private void Deliver(object aCommand, object aContext, string aReply)
        {
            try
            {
                if (new TCOMError().loadXML(aReply))
                {
                    TBaseLogMessage.SendLog(LogCategory.Scanner, "Error reply to " + aCommand + ": " + aReply);
                }
                ProcessEngineRequest(aCommand, aContext, aReply);
            }
            catch (Exception lException)
            {
                TBaseLogMessage.SendException(LogCategory.Scanner, lException);
            }
        }

        private void WorkerLoop(int aQueue)
        {
            while (true)
            {
                ADispatcher lDispatcher;
                lock (FLock)
                {
                    while (FQueues[aQueue].Count == 0)
                    {
                        Monitor.Wait(FLock);
                    }
                    lDispatcher = FQueues[aQueue][0];
                    FQueues[aQueue].RemoveAt(0);
                    FRunning.Add(lDispatcher);
                }
                try
                {
                    Run(lDispatcher);
                }
                catch (Exception lException)
                {
                    TBaseLogMessage.SendException(LogCategory.Scanner, lException);
                }
                finally
                {
                    lock (FLock)
                    {
                        FRunning.Remove(lDispatcher);
                    }
                }
            }
        }

        /// <summary>
        /// Runs one dispatcher entry: usage statistics, the pre-step (its replies to ProcessHandlePrePrcess), the command
        /// (each reply to ProcessEngineRequest, progress also to ProcessOnProgressHandle), then ProcessOnCompleteHandle.
        /// </summary>
        private void Run(ADispatcher aDispatcher)
        {
            object lCommand = aDispatcher.Command;
            object lContext = aDispatcher.Context;
            ProcessUsageStatisticsCollection(lCommand, lContext);
            object lPreCommand, lPreMessage;
            ProcessGetPreProcInfo(lCommand, lContext, out lPreCommand, out lPreMessage);
            if (lPreCommand != null)
            {
                string lPreXML = ProcessGetXML(lPreCommand, lPreMessage, TGetXMLType.Normal);
                if (lPreXML != "")
                {
                    ProcessHandlePrePrcess(lPreCommand, lPreMessage, ExecuteInEngine(lPreCommand, lPreMessage, lPreXML));
                }
            }
            string lXML = ProcessGetXML(lCommand, lContext, TGetXMLType.Normal);
            string lLast = "<Complete/>";
            bool lCompleted = lXML == "";
            if (!lCompleted)
            {
                TBaseLogMessage.SendLog(LogCategory.Scanner, "Dispatch: " + lXML);
                try
                {
                    Engine(lCommand).Execute(lXML, r =>
                    {
                        lLast = r;
                        TMessageType lType = TXMLOperator.getMessageType(r);
                        lCompleted = lType == TMessageType.Complete;
                        if (lType == TMessageType.Progress)
                        {
                            ProcessOnProgressHandle(lCommand, lContext, r, aDispatcher.Action);
                        }
                        Deliver(lCommand, lContext, r);
                    });
                }
                catch (Exception lException)
                {
                    TBaseLogMessage.SendException(LogCategory.Scanner, lException);
                    Deliver(lCommand, lContext, ErrorXML(lException.InnerException ?? lException));
                    lCompleted = false;
                }
            }
            if (!lCompleted)
            {
                Deliver(lCommand, lContext, "<Complete/>");
            }
            ProcessOnCompleteHandle(ref lCommand, ref lContext, lLast, aDispatcher.Action);
        }

        /// <summary>
        /// Aborts the work aCommand/aMessage names, stopping at the first running entry it matches.
        /// </summary>
        public void AbortAndReturn(object aCommand, object aMessage)
        {
            Abort(aCommand, aMessage, false);
        }

        /// <summary>
        /// Aborts the work aCommand/aMessage names, in every running entry it matches.
        /// </summary>
        public void AbortAndReturnMultiple(object aCommand, object aMessage)
        {
            Abort(aCommand, aMessage, true);
        }

        /// <summary>
        /// ProcessAbortRequest marks (RemoveInQueue) the queued and the running entries the abort concerns. Marked queued
        /// entries leave their queue and go to ProcessAbortHandle; a marked running one is sent its cancel XML
        /// (ProcessGetXML(its command, aMessage, Cancelling)) on a thread of its own, and the replies go to
        /// ProcessEngineRequest with aCommand/aMessage. When no cancel XML is sent, aCommand/aMessage get a Complete.
        /// </summary>
        private void Abort(object aCommand, object aMessage, bool aMultiple)
        {
            List<ADispatcher> lQueued, lRunning;
            lock (FLock)
            {
                lQueued = FQueues.SelectMany(q => q).ToList();
                lRunning = FRunning.ToList();
            }
            ProcessAbortRequest(aCommand, aMessage, lQueued);
            ProcessAbortRequest(aCommand, aMessage, lRunning);
            List<ADispatcher> lRemoved = new List<ADispatcher>();
            lock (FLock)
            {
                foreach (ADispatcher lDispatcher in lQueued.Where(d => d.Action == TActionInDispatcher.RemoveInQueue))
                {
                    if (FQueues[lDispatcher.Queue].Remove(lDispatcher))
                    {
                        lRemoved.Add(lDispatcher);
                    }
                    else
                    {
                        lRunning.Add(lDispatcher);
                    }
                }
            }
            List<string> lCancels = new List<string>();
            foreach (ADispatcher lDispatcher in lRunning.Where(d => d.Action == TActionInDispatcher.RemoveInQueue))
            {
                string lXML = ProcessGetXML(lDispatcher.Command, aMessage, TGetXMLType.Cancelling);
                if (lXML != "" && !lCancels.Contains(lXML))
                {
                    lCancels.Add(lXML);
                    if (!aMultiple)
                    {
                        break;
                    }
                }
            }
            foreach (string lXML in lCancels)
            {
                ThreadPool.QueueUserWorkItem(s =>
                {
                    foreach (string lReply in ExecuteInEngine(aCommand, aMessage, lXML))
                    {
                        Deliver(aCommand, aMessage, lReply);
                    }
                });
            }
            if (lRemoved.Count > 0)
            {
                ProcessAbortHandle(lRemoved);
            }
            if (lCancels.Count == 0)
            {
                Deliver(aCommand, aMessage, "<Complete/>");
            }
        }

        /// <summary>
        /// True while any work is queued or running.
        /// </summary>
        public bool IsAnyJobInProcessing_BaseController
        {
            get
            {
                lock (FLock)
                {
                    return FRunning.Count > 0 || FQueues.Any(q => q.Count > 0);
                }
            }
        }

        /// <summary>
        /// True when no queued or running work uses any of aConnectionProfiles.
        /// </summary>
        public object TestAllConnectionDone(string[] aConnectionProfiles)
        {
            lock (FLock)
            {
                return !FRunning.Concat(FQueues.SelectMany(q => q)).Any(d => d.ConnectionProfiles.Intersect(aConnectionProfiles).Any());
            }
        }
        #endregion

        /// <summary>
        /// Hands a workflow message to the controller registered for aTarget (its ProcessControllerRequest) and returns its answer.
        /// </summary>
        public object ExecuteInControllerImmediately(TMessageLocation aTarget, WorkflowControllerCommandType aCommand, object aMessage)
        {
            TWinBaseController lController;
            lock (FControllers)
            {
                FControllers.TryGetValue(aTarget, out lController);
            }
            if (lController == null)
            {
                TBaseLogMessage.SendLog(LogCategory.Scanner, "No controller for " + aTarget + " to take " + aCommand);
                return null;
            }
            return lController.ProcessControllerRequest(aCommand, aMessage);
        }
    }
}
