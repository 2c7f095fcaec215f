/*
 * Runs the scanner tree's actions and fills the side panels when a tree node is chosen.
 * Action_OnTree turns the incoming group object into a Group and has GetKeysToCheck build one key
 * list per affected group or job. It then asks IsActionAllowed whether the action may run against
 * the shared concurrent table reached through BaseUserControlObj, and sends a trimmed copy of the
 * group to the controller. When the user cancels a delete, or a group delete finishes,
 * RemoveActionFromConcurrentTable takes those keys back out of the table. LoadInfoToUserControl
 * picks a loader by node type; each loader brings a panel to the front, hands it the focused
 * group, job or SQL, and on a node's first expansion requests its children through Action_OnTree.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;

using ActiproSoftware.Docking;

using Quest.Tuning.Common;
using Quest.Tuning.Common.Business.DebugLog;
using Quest.Tuning.Common.Business.Concurrent;

using Quest.Tuning.SQLSvr.Common;

using Quest.Tuning.MessageBox;


# pragma warning disable 1591

namespace Quest.Tuning.SQLSvr.Scanner
{
    /// <summary>
    /// This is the user control, which displays the scanner tree.
    /// </summary>
    public partial class ucScanGroupListUI : BaseUserControlMidLvl, ScannerBaseUserControl.ISQLScannerStatusBarShowable
    {
        /// <summary>
        /// Builds one Remove request per key list, each tagged with the processing kind that
        /// matches the action, and sends them all to the shared concurrent table in a single call.
        /// For example, deleting two groups gives two key lists and so two Remove entries in one
        /// ConcurrentManipulation call. An action with no case here leaves the table untouched and
        /// returns Available.
        /// </summary>
        private ConcurrentSearchingRtn RemoveActionFromConcurrentTable(TAction aActionWantRemove, List<List<string>> Keys)
        {
            TConcurrentObj concurrentObj = null;
            TConcurrentSearchingObj concurrentSearchingObj = null;

            List<TConcurrentSearchingObj> concurrentSearchingObjs = new List<TConcurrentSearchingObj>();
            // Stays Available unless a case below runs, so callers see success for actions that
            // have nothing to remove.
            ConcurrentSearchingRtn rtn = ConcurrentSearchingRtn.Available;

            TAction Action = aActionWantRemove;
            switch (Action)
            {
                case TAction.Grp_DeleteGroup:
                    {
                        foreach (List<string> key in Keys)
                        {
                            concurrentObj = new TConcurrentObj(key, TJobProcessing.Grp_DeletingGroup, null);
                            concurrentSearchingObj = new TConcurrentSearchingObj(concurrentObj, ConcurrentAction.Remove);
                            concurrentSearchingObjs.Add(concurrentSearchingObj);
                        }

                        rtn = base.BaseUserControlObj.ConcurrentManipulation(ref concurrentSearchingObjs);
                    }
                    break;
                case TAction.Job_AddScanJob:
                    {
                        foreach (List<string> key in Keys)
                        {
                            concurrentObj = new TConcurrentObj(key, TJobProcessing.Job_AddingJobs, null);
                            concurrentSearchingObj = new TConcurrentSearchingObj(concurrentObj, ConcurrentAction.Remove);
                            concurrentSearchingObjs.Add(concurrentSearchingObj);
                        }

                        rtn = base.BaseUserControlObj.ConcurrentManipulation(ref concurrentSearchingObjs);
                    }
                    break;
                case TAction.Job_GetScanJobList:
                    {
                        foreach (List<string> key in Keys)
                        {
                            concurrentObj = new TConcurrentObj(key, TJobProcessing.Job_ListingScanJob, null);
                            concurrentSearchingObj = new TConcurrentSearchingObj(concurrentObj, ConcurrentAction.Remove);
                            concurrentSearchingObjs.Add(concurrentSearchingObj);
                        }

                        rtn = base.BaseUserControlObj.ConcurrentManipulation(ref concurrentSearchingObjs);
                    }
                    break;
                case TAction.Grp_GetGroupList:
                    {
                        // GetKeysToCheck builds exactly one key list, holding a single null, for
                        // the group list action, so only Keys[0] is used; an empty Keys would
                        // throw ArgumentOutOfRangeException here.
                        concurrentObj = new TConcurrentObj(Keys[0], TJobProcessing.Grp_ListingGroup, null);
                        concurrentSearchingObj = new TConcurrentSearchingObj(concurrentObj, ConcurrentAction.Remove);
                        concurrentSearchingObjs.Add(concurrentSearchingObj);

                        rtn = base.BaseUserControlObj.ConcurrentManipulation(ref concurrentSearchingObjs);
                    }
                    break;
                case TAction.Grp_GenerateGroupSummaryReport:
                    {
                        foreach (List<string> key in Keys)
                        {
                            concurrentObj = new TConcurrentObj(key, TJobProcessing.Grp_GeneratingReport, null);
                            concurrentSearchingObj = new TConcurrentSearchingObj(concurrentObj, ConcurrentAction.Remove);
                            concurrentSearchingObjs.Add(concurrentSearchingObj);
                        }

                        rtn = base.BaseUserControlObj.ConcurrentManipulation(ref concurrentSearchingObjs);
                    }
                    break;
                case TAction.Job_GenerateGroupSummaryReport:
                    {
                        foreach (List<string> key in Keys)
                        {
                            concurrentObj = new TConcurrentObj(key, TJobProcessing.Job_GeneratingSummaryReport, null);
                            concurrentSearchingObj = new TConcurrentSearchingObj(concurrentObj, ConcurrentAction.Remove);
                            concurrentSearchingObjs.Add(concurrentSearchingObj);
                        }

                        rtn = base.BaseUserControlObj.ConcurrentManipulation(ref concurrentSearchingObjs);
                    }
                    break;
                case TAction.Job_GenerateJobReport:
                    {
                        foreach (List<string> key in Keys)
                        {
                            concurrentObj = new TConcurrentObj(key, TJobProcessing.Job_GeneratingJobReport, null);
                            concurrentSearchingObj = new TConcurrentSearchingObj(concurrentObj, ConcurrentAction.Remove);
                            concurrentSearchingObjs.Add(concurrentSearchingObj);
                        }

                        rtn = base.BaseUserControlObj.ConcurrentManipulation(ref concurrentSearchingObjs);
                    }
                    break;
                case TAction.SQL_GenerateSQLReport:
                    {
                        foreach (List<string> key in Keys)
                        {
                            concurrentObj = new TConcurrentObj(key, TJobProcessing.SQL_GeneratingReport, null);
                            concurrentSearchingObj = new TConcurrentSearchingObj(concurrentObj, ConcurrentAction.Remove);
                            concurrentSearchingObjs.Add(concurrentSearchingObj);
                        }

                        rtn = base.BaseUserControlObj.ConcurrentManipulation(ref concurrentSearchingObjs);
                    }
                    break;
                case TAction.Job_DeleteScanJob:
                    {
                        foreach (List<string> key in Keys)
                        {
                            concurrentObj = new TConcurrentObj(key, TJobProcessing.Job_Deleting, null);
                            concurrentSearchingObj = new TConcurrentSearchingObj(concurrentObj, ConcurrentAction.Remove);
                            concurrentSearchingObjs.Add(concurrentSearchingObj);
                        }

                        rtn = base.BaseUserControlObj.ConcurrentManipulation(ref concurrentSearchingObjs);
                    }
                    break;
                case TAction.Job_Abort:
                    {
                        foreach (List<string> key in Keys)
                        {
                            concurrentObj = new TConcurrentObj(key, TJobProcessing.Job_AbortingJob, null);
                            concurrentSearchingObj = new TConcurrentSearchingObj(concurrentObj, ConcurrentAction.Remove);
                            concurrentSearchingObjs.Add(concurrentSearchingObj);
                        }
                        rtn = base.BaseUserControlObj.ConcurrentManipulation(ref concurrentSearchingObjs);
                    }
                    break;
            }
            return rtn;
        }

        /// <summary>
        /// Turns an action's target into the key lists used to check and record concurrency:
        /// [GroupID] for group-level actions, [GroupID, JobID] for job-level ones and [null] for
        /// the group list. For example, aborting group "G1" that carries jobs 5 and 7 gives
        /// {["G1","5"],["G1","7"]}. Actions with no case yield an empty bundle.
        /// </summary>
        private List<List<string>> GetKeysToCheck(TAction aAction, Object objGroup)
        {
            List<string> keys = new List<string>();
            List<List<string>> keysBundle = new List<List<string>>();

            Group group = null;
            // A CommonScanGroup is converted by Group.Clone; other input is cast with as. A
            // List<Group> passed for group delete matches neither test and leaves group null,
            // which that case does not read.
            if (objGroup is CommonScanGroup)
            {
                CommonScanGroup currentGroup = objGroup as CommonScanGroup;
                group = Group.Clone(currentGroup);
            }
            else if (objGroup is IGroup ||
                     objGroup is Group)
            {
                group = objGroup as Group;
            }

            switch (aAction)
            {
                // These group-level actions key on the group ID alone, so they need a non-null
                // group.
                case TAction.Grp_ModifyGroup:
                case TAction.Grp_GenerateGroupSummaryReport:
                case TAction.Job_AddScanJob:
                case TAction.Job_GetScanJobList:
                case TAction.Job_GenerateGroupSummaryReport:
                    {
                        keys.Add(group.GroupID);
                        keysBundle.Add(keys);
                    }
                    break;
                case TAction.Grp_DeleteGroup:
                    {
                        // Group delete receives the whole selection as a List<Group>, and each
                        // selected group gets its own key list.
                        List<Group> groups = objGroup as List<Group>;
                        for (int i = 0; i < groups.Count; i++)
                        {
                            keys = new List<string>();
                            keys.Add(groups[i].GroupID);
                            keysBundle.Add(keys);
                        }
                    }
                    break;
                case TAction.Job_DeleteScanJob:
                case TAction.Job_GenerateJobReport:
                case TAction.SQL_GenerateSQLReport:
                    {
                        // Only the first job in ScanJobs is keyed, so these actions expect the
                        // group to carry the target job first.
                        keys = new List<string>();
                        keys.Add(group.GroupID);
                        keys.Add(group.ScanJobs[0].JobID.ToString());
                        keysBundle.Add(keys);
                    }
                    break;
                case TAction.Grp_GetGroupList:
                    {
                        // The group list belongs to no group, so its single key is null.
                        keys.Add(null);
                        keysBundle.Add(keys);
                    }
                    break;
                case TAction.Job_Abort:
                    {
                        // Abort keys every job the group carries, with one [GroupID, JobID] list
                        // per job.
                        foreach (ScanJob scanjob in group.ScanJobs)
                        {
                            keys = new List<string>();
                            keys.Add(group.GroupID);
                            keys.Add(scanjob.JobID.ToString());
                            keysBundle.Add(keys);
                        }
                    }
                    break;
            }

            return keysBundle;

        }

        /// <summary>
        /// Writes a job's status to the shared concurrent table in two requests. The first is an
        /// UpdateJobStatus check. The second is an Update that writes the status, sent only if the
        /// check reports neither that the job key was not found nor that the status would not
        /// change. A status of None is ignored.
        /// </summary>
        private void UpdateConcurrentTableStatus(List<string> akeys, TScanStatus aStatus)
        {
            List<TConcurrentSearchingObj> concurrentSearchingObjs = new List<TConcurrentSearchingObj>();
            ConcurrentSearchingRtn rtn = ConcurrentSearchingRtn.Available;
            TConcurrentSearchingObj s ;
            TConcurrentObj t ;

            if (aStatus == TScanStatus.None) return;

            t = new TConcurrentObj(akeys, null, aStatus);
            s = new TConcurrentSearchingObj(t, ConcurrentAction.UpdateJobStatus);
            concurrentSearchingObjs = new List<TConcurrentSearchingObj>();
            concurrentSearchingObjs.Add(s);

            if (concurrentSearchingObjs.Count <= 0) return;

            // The first call decides whether the second is needed; JobkeyNotFound or
            // StatusWontChange ends the method without writing.
            rtn = base.BaseUserControlObj.ConcurrentManipulation(ref concurrentSearchingObjs);
            if (rtn == ConcurrentSearchingRtn.JobkeyNotFound
                || rtn == ConcurrentSearchingRtn.StatusWontChange)
                return;


            // A fresh object and list are built for the second call, because the first call takes
            // the list by ref and may replace or change it.
            t = new TConcurrentObj(akeys, null, aStatus);
            s = new TConcurrentSearchingObj(t, ConcurrentAction.Update);
            concurrentSearchingObjs = new List<TConcurrentSearchingObj>();
            concurrentSearchingObjs.Add(s);

            rtn = base.BaseUserControlObj.ConcurrentManipulation(ref concurrentSearchingObjs);
        }

        /// <summary>
        /// Receives the scan job whose scan finished. It finds that job's tree node through a probe
        /// group holding only the job, marks the node as having children, and refreshes the panels
        /// only when that same job node is still focused.
        /// </summary>
        private void GetSQLListForScanComplete(Object aScanJob)
        {
            TreeListNode currentNode = null;
            ScanJob focusedScanJob = null;

            // aScanJob must be a ScanJob; the as cast yields null for anything else.
            ScanJob currentScanJob = aScanJob as ScanJob;
            Group _group= new Group();
            _group.GroupID = currentScanJob.GroupID;
            _group.ScanJobs.Add(currentScanJob);

            currentNode = GetJobNode(_group);
            focusedScanJob = GetJobByTreeNode(currentNode);

            Group pGroup = (Group)(GetGroupByTreeNode(currentNode.ParentNode)).CloneWithoutJobs();
            pGroup.ScanJobs.Add(currentScanJob);

            // Setting HasChildren lets the job node be expanded, so its SQL list can be loaded on
            // first expansion.
            currentNode.HasChildren = true;

            // Both the job ID and the node identity are checked, so a scan finishing for a job the
            // user has moved away from does not replace what the panels show.
            if (focusedScanJob != null &&
                currentScanJob.JobID == focusedScanJob.JobID &&
                currentNode == trlNav.FocusedNode)
            {

                // Control.Invoke runs LoadInfoToUserControl on the thread that owns the control
                // and waits for it to finish. The refresh therefore happens on the UI thread,
                // whichever thread calls this method.
                Invoke(new LoadingSQLList(LoadInfoToUserControl), currentNode);
            }
        }

        /// <summary>
        /// True only when the focused tree node is a scan group node whose group ID equals that of
        /// aGroup. A null focus, a null group or any other node type gives false. aGroup must be a
        /// Group or null, because the direct cast throws for other types.
        /// </summary>
        private bool NeedToUpdateJobSummaryUI(Object aGroup)
        {
            TreeListNode currentNode = trlNav.FocusedNode;
            Group _group = (Group)aGroup;

            if (currentNode == null ||
                _group == null ||
                GetNodeType(currentNode) != NodeTypes.ScanGroup)
            {
                return false;
            }

            if (GetGroupByTreeNode(currentNode).GroupID == _group.GroupID)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Entry point for tree actions. It returns the controller's result, or a List&lt;Group&gt;
        /// for group delete, or null when the action is refused, cancelled, has no jobs to act on
        /// or has no case in the final switch. The steps run in a fixed order: convert the input,
        /// build keys, check concurrency, confirm deletes, then call the controller.
        /// </summary>
        private Object Action_OnTree(TAction aTreeAction, object aObjGroup)
        {
            TBaseLogMessage.SendLog((LogCategory)C_ProblematicSQL, "Action_OnTree: aTreeAction(" + aTreeAction.ToString() + ")");

            Object arg = null;
            Group group = null;
            ConcurrentSearchingRtn rtn = ConcurrentSearchingRtn.Available;
            List<TConcurrentSearchingObj> concurrentSearchingObjs = new List<TConcurrentSearchingObj>();

            List<List<string>> keysBundle = null; 
            if (aObjGroup != null)
            {
                //some cae like the new scan jobs createtion, EC will send an altered Scan group ,therefore here 
                //AP convert it back to Group type

                if (aObjGroup is CommonScanGroup)
                {
                    CommonScanGroup currentGroup = aObjGroup as CommonScanGroup;
                    group = Group.Clone(currentGroup);
                }
                else if (aObjGroup is IGroup ||
                         aObjGroup is Group)
                {
                    group = aObjGroup as Group;
                }
            }

            // Group delete keys are built from the raw List<Group>, since group stays null for
            // that input.
            if(aTreeAction == TAction.Grp_DeleteGroup)
            {
                keysBundle = GetKeysToCheck(aTreeAction,aObjGroup);
            }else{
                keysBundle = GetKeysToCheck(aTreeAction,group);
                
            }
            
            // Only these actions are checked against the concurrent table; for all others rtn
            // stays Available and they run without a check.
            switch (aTreeAction)
            {
                case TAction.Grp_DeleteGroup:
                case TAction.Grp_AddGroup:
                case TAction.Grp_GetGroupList:
                case TAction.Grp_ModifyGroup:
                case TAction.Job_AddScanJob:
                case TAction.Job_DeleteScanJob:
                case TAction.Job_ModifyScanJob:
                case TAction.Job_GetScanJobList:
                case TAction.SQL_Request:
                    {
                        rtn = IsActionAllowed(aTreeAction, keysBundle, ref concurrentSearchingObjs);
                    }
                    break;
            }

            switch (rtn)
            {
                // A conflicting action is in progress, so the user is warned and nothing is sent
                // to the controller.
                case ConcurrentSearchingRtn.HitActionRule:
                    {
                        ShowMessage.Warning(rcScanner.CheckConcurrentError_Content, rcScanner.CheckConcurrentError_Head, MessageBoxButtons.OK);
                        return null;
                    }
                // Keys whose action is reported as identical to one already recorded are dropped
                // from keysBundle. A job list request that hits this result is abandoned entirely.
                case ConcurrentSearchingRtn.ActionAutoRemove:
                    {
                        foreach (TConcurrentSearchingObj i in concurrentSearchingObjs)
                        {
                            if (i.HitConcurrentRuleRtn == ConcurrentSearchingRtn.ActionIdenticalToActionInfo)
                            {
                                // List<string> compares by reference, so an entry is removed only
                                // when Keys is the same list instance held in keysBundle.
                                keysBundle.Remove(i.ConcurrentObj.Keys);
                            }
                        }

                        if (aTreeAction == TAction.Job_GetScanJobList)
                        {
                            return null;
                        }
                        break;
                    }
                case ConcurrentSearchingRtn.Available:
                    {
                        // Deletes ask for confirmation only after the concurrency check. On any
                        // answer but Yes, the entries for the cancelled delete are taken back out
                        // of the concurrent table.
                        if (aTreeAction == TAction.Job_DeleteScanJob)
                        {
                            if (ShowMessage.Question(rcScanner.DeleteConfirmMsg, rcScanner.DeleteTreeJobCaption, rcScanner.DeleteCurrentJob_Header, MessageBoxButtons.YesNo)
                                != DialogResult.Yes)
                            {
                                RemoveActionFromConcurrentTable(TAction.Job_DeleteScanJob, keysBundle);
                                return null;
                            }
                        }
                        else if (aTreeAction == TAction.Grp_DeleteGroup)
                        {
                            if (ShowMessage.Question(rcScanner.DeleteConfirmMsg, rcScanner.DeleteGroupCaption, rcScanner.DeleteCurrentGroup_Header, MessageBoxButtons.YesNo)
                                != DialogResult.Yes)
                            {
                                RemoveActionFromConcurrentTable(TAction.Grp_DeleteGroup, keysBundle);
                                return null;
                            }
                        }
                    }
                    break;
            }

            // Each selected group is deleted through its own controller call, using a copy that
            // holds only the ID, name, description and jobs without SQLs. The concurrent entries
            // are removed only after every call has returned.
            if (aTreeAction == TAction.Grp_DeleteGroup)
            {
                List<Group> result = new List<Group>();
                List<Group> groups = aObjGroup as List<Group>;
                Group currentGroup = null;
                foreach (Group g in groups)
                {
                    currentGroup = new Group();
                    currentGroup.GroupID = g.GroupID;
                    currentGroup.GroupName = g.GroupName;
                    currentGroup.Description = g.Description;

                    int i = 0;
                    foreach (ScanJob j in g.ScanJobs)
                    {
                        // A job whose ID is already in the copy is added only if its JobID is -1,
                        // after shifting JobID by the job's position; a duplicate at index 2 gets
                        // JobID 1. Other duplicates are skipped. The shift is also written to the
                        // caller's job object.
                        if (currentGroup.ScanJobs.ContainsKey(j.ID))
                        {
                            if (j.JobID == -1)
                            {
                                j.JobID = j.JobID + i;
                                currentGroup.ScanJobs.Add(j.CloneWithoutSqls());
                            }
                        }
                        else
                        {
                            currentGroup.ScanJobs.Add(j.CloneWithoutSqls());
                        }
                        i++;
                    }

                    arg = ExecuteInController.Invoke(TScannerUIActions.ScanGroup_Delete, currentGroup);
                    result.Add((Group)arg);
                }
                RemoveActionFromConcurrentTable(TAction.Grp_DeleteGroup, keysBundle);
                return result;
            }
            else
            {
                // Every other action uses the same kind of trimmed copy; when group is null, obj
                // stays an empty Group.
                Group obj = new Group();
                if (group != null)
                {
                    obj.GroupID = group.GroupID;
                    obj.GroupName = group.GroupName;
                    obj.Description = group.Description;

                    int i = 0;
                    foreach (ScanJob j in group.ScanJobs)
                    {
                        if (obj.ScanJobs.ContainsKey(j.ID))
                        {
                            if (j.JobID == -1)
                            {
                                j.JobID = j.JobID + i;
                                obj.ScanJobs.Add(j.CloneWithoutSqls());
                            }
                        }
                        else
                        {
                            obj.ScanJobs.Add(j.CloneWithoutSqls());
                        }
                        i++;
                    }
                }

                // Except for the four listed actions, a copy with no jobs ends the action here
                // with null, and nothing is sent to the controller.
                if (obj.ScanJobs.Count <= 0 &&
                    aTreeAction != TAction.Job_GetScanJobList &&
                    aTreeAction != TAction.Grp_ModifyGroup &&
                    aTreeAction != TAction.Job_AddScanJob &&
                    aTreeAction != TAction.Grp_GetGroupList)
                {
                    Object arg1 = null;
                    return arg1; //to disable addjob from controller and screen
                }

                switch (aTreeAction)
                {
                    case TAction.Grp_ModifyGroup:
                        arg = ExecuteInController.Invoke(TScannerUIActions.ScanGroup_Modify, obj);
                        break;
                    case TAction.Job_AddScanJob:
                        // Adding jobs passes the caller's CommonScanGroup itself rather than obj;
                        // input of any other type arrives as null.
                        arg = ExecuteInController_Dispatcher(TScannerUIActions.ScanJob_Insert, aObjGroup as CommonScanGroup);
                        break;
                    case TAction.Job_DeleteScanJob:
                        // The controller's delete result is ignored, and the trimmed copy is
                        // returned instead.
                        ExecuteInController_Dispatcher(TScannerUIActions.ScanJob_Delete, obj);
                        arg = obj;
                        break;
                    case TAction.Job_GetScanJobList:
                        arg = ExecuteInController_Dispatcher(TScannerUIActions.ScanJobs_Request, obj);
                        break;
                    case TAction.Grp_GetGroupList:
                        arg = ExecuteInController_Dispatcher(TScannerUIActions.ScanGroupDetails_Request, null);
                        break;
                    case TAction.SQL_GetSQLList:
                        // The SQL list panel is initialised with the focused group first, then the
                        // controller is asked for the list; this case returns null.
                        BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TScannerMidUIActions.InitSQLList, TScanMidUIs.SQLList), obj);
                        ExecuteInController_Dispatcher(TScannerUIActions.SQLList_Request, obj);
                        break;
                    case TAction.SQL_Request:
                        {
                            try
                            {
                                // SQL_Request sends the untrimmed input. Any exception is shown in
                                // an error box and turned into a null result instead of being
                                // rethrown.
                                arg = ExecuteInController.Invoke(TScannerUIActions.SQL_Request, aObjGroup);
                            }
                            catch (Exception ex)
                            {
                                arg = null;
                                ShowMessage.Error(ex.Message, MessageBoxButtons.OK);
                            }
                        }
                        break;
                }

                return arg;
            }
        }

        /// <summary>
        /// Shows the group summary panel, then asks it to check its progress bar; this is used for
        /// a scanner root node that has children.
        /// </summary>
        private void LoadGroupInfoToUserControl()
        {
            BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TScannerMidUIActions.BringMidUIToFront, TScanMidUIs.GroupSummary), null);

            BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TScannerControllerActions.CheckProgressBar, TScanMidUIs.GroupSummary), null);

        }

        /// <summary>
        /// Shows the job list for a group node and hands it a copy of the group without jobs. The
        /// first expansion fetches the jobs from the controller; later selections resend the group
        /// already held in the tree.
        /// </summary>
        private void LoadJobInfoToUserControl(TreeListNode aCurrentNode)
        {
            Object result = null;

            IGroup grp = ((IGroup)GetGroupByTreeNode(aCurrentNode)).CloneWithoutJobs();

            //load job list
            BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TScannerMidUIActions.BringMidUIToFront, TScanMidUIs.JobList), null);
            BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TScannerMidUIActions.FocusedGroupChanged, TScanMidUIs.JobList), grp);

            // Only the first expansion asks the controller, so reselecting a group does not
            // request its job list again.
            if (this.IsNodeFirstExpand(aCurrentNode))
            {
                result = Action_OnTree(TAction.Job_GetScanJobList, grp);
            }
            else
            {
                this.SendGroupToUpdateJobList(aCurrentNode);
            }
        }

        /// <summary>
        /// Handles a job node. It builds a group copy holding only this job without SQLs, updates
        /// the SQL list panel only if this job is the focused one, and requests the SQL list on
        /// first expansion.
        /// </summary>
        private void LoadSqlInfoToUserControl(TreeListNode aCurrentNode)
        {
            Group group = GetGroupByTreeNode(aCurrentNode.ParentNode);
            ScanJob job = GetJobByTreeNode(aCurrentNode);

            Group FocusedGroup = (Group)group.CloneWithoutJobs();
            FocusedGroup.ScanJobs.Add(job.CloneWithoutSqls());

            //load sql list
            if (GetNodeType(trlNav.FocusedNode) == NodeTypes.ScanJob &&
                GetJobByTreeNode(trlNav.FocusedNode) == job)
            {
                BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TScannerMidUIActions.BringMidUIToFront, TScanMidUIs.SQLList), null);
                BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TScannerMidUIActions.FocusedGroupChanged, TScanMidUIs.SQLList), FocusedGroup);
                BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TScannerMidUIActions.FocusedJobChanged, TScanMidUIs.SQLList), job.CloneWithoutSqls());
            }
            if (this.IsNodeFirstExpand(aCurrentNode))
            {
                Action_OnTree(TAction.SQL_GetSQLList, FocusedGroup);
            }
        }

        /// <summary>
        /// Handles a SQL node, whose parent is a job node and grandparent a group node. It sends a
        /// minimal request that carries only the SQL's ID inside copies of its job and group, then
        /// passes the returned SQL to the SQL text panel.
        /// </summary>
        private void LoadSqlTextInfoToUserControl(TreeListNode aCurrentNode)
        {
            Group group = GetGroupByTreeNode(aCurrentNode.ParentNode.ParentNode);
            ScanJob job = GetJobByTreeNode(aCurrentNode.ParentNode);
            TSQL sql = GetSQLByTreeNode(aCurrentNode);
            TSQL sql1 = new TSQL();
            sql1.SQLID = sql.SQLID;

            ScanJob job1 = job.CloneWithoutSqls();
            job1.SQLs.Add(sql1);

            Group FocusedGroup = (Group)group.CloneWithoutJobs();
            FocusedGroup.ScanJobs.Add(job1);

            //load sqltext
            BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TScannerMidUIActions.BringMidUIToFront, TScanMidUIs.SQLText), null);
            // s is null when the concurrency check refuses the request or the controller call
            // throws; the panel still receives that null.
            TSQL s = (TSQL)Action_OnTree(TAction.SQL_Request, FocusedGroup);
            BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TScannerMidUIActions.FocusedSQLChanged, TScanMidUIs.SQLText), s);


        }

        /// <summary>
        /// Sends the tree's own copy of the group to the job list panel, and does nothing when the
        /// node has no group.
        /// </summary>
        private void SendGroupToUpdateJobList(TreeListNode aNode)
        {
            Group group = GetGroupByTreeNode(aNode);
            if (group == null)
            {
                return;
            }

            BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TScannerMidUIActions.UpdateJobListUI, TScanMidUIs.JobList), group);

        }


        /// <summary>
        /// Handles a job node. It resets the SQL list panel, then fills it with a group holding the
        /// job as stored in the tree, SQLs included. Nothing is sent when either the group or the
        /// job is null.
        /// </summary>
        private void SendGroupToUpdateSQLList(TreeListNode aNode)
        {
            Group group = GetGroupByTreeNode(aNode.ParentNode);
            ScanJob job = GetJobByTreeNode(aNode);
            if (group == null || job == null)
            {
                return;
            }

            Group FocusedGroup = (Group)group.CloneWithoutJobs();
            FocusedGroup.ScanJobs.Add(job);

            BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TScannerMidUIActions.InitSQLList, TScanMidUIs.SQLList), FocusedGroup);
            BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TScannerMidUIActions.UpdateSQLListUI, TScanMidUIs.SQLList), FocusedGroup);

        }

        /// <summary>
        /// Shows the panel that matches the chosen node's type, then updates the status bar and
        /// hides the guideline browser. A scanner root with no children shows the guideline page
        /// instead and leaves it visible. Create-group and unknown nodes load nothing, but still
        /// update the status text and the job flag.
        /// </summary>
        private void LoadInfoToUserControl(TreeListNode aCurrentNode)
        {
            // The wait cursor stays on while the panel loads and is set back to default at the
            // end.
            Cursor = Cursors.WaitCursor;

            Boolean NoNeedtoProcess = false;
            switch (GetNodeType(aCurrentNode))
            {
                case NodeTypes.Scanner:
                    {
                        if (!aCurrentNode.HasChildren)
                        {
                            BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TScannerMidUIActions.BringMidUIToFront, TScanMidUIs.GuidelinePage), null);

                            NoNeedtoProcess = true;
                        }
                        else
                        {
                            LoadGroupInfoToUserControl();
                        }
                    }
                    break;
                case NodeTypes.ScanGroup:
                    {
                        LoadJobInfoToUserControl(aCurrentNode);
                    }
                    break;
                case NodeTypes.ScanJob:
                    {
                        LoadSqlInfoToUserControl(aCurrentNode);
                    }
                    break;
                case NodeTypes.ScanSQL:
                    {
                        FHasLoadSQLInfoToUI = true;
                        LoadSqlTextInfoToUserControl(aCurrentNode);
                    }
                    break;
                case NodeTypes.ScanCreateGroup:
                    break;
                case NodeTypes.Unknown:
                    break;
            }

            SetStatusText(GetNodeType(aCurrentNode));
            if (NoNeedtoProcess == false)
            {
                BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TScannerMidUIActions.HideWebBrowser, TScanMidUIs.GuidelinePage), null);

            }

            // Set for every node type, not only for group or job nodes.
            FHasLoadJobInfoToUI = true;
            Cursor = Cursors.Default;
        }

    }
}
