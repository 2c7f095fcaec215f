/*
 * Reacts to group and scan-job notifications and runs the add-job wizard for the scanner tree.
 * CreateNewTask opens the wizard and, on OK, either creates a group through ExecuteInController or
 * focuses the chosen one, then adds the jobs through Action_OnTree. The Return_* handlers keep
 * FGroups, the Group and ScanJob objects held in tree node column 2, and the node texts in step: a
 * waiting notice clears FGroups and shows loading text, updates merge groups or jobs, and a
 * complete notice restores the text. Tree changes go through Invoke, and shared groups, jobs and
 * nodes are locked while they are changed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using Quest.Tuning.SQLSvr.Common;
using Quest.Tuning.Common;

namespace Quest.Tuning.SQLSvr.Scanner
{
	public partial class ucScanGroupListUI : Quest.Tuning.Common.BaseUserControlMidLvl, ScannerBaseUserControl.ISQLScannerStatusBarShowable
	{
    #region Private Methods

    /// <summary>
    /// Shows the wizard modally with aGroup, or with an empty Group when aGroup is not a Group. On
    /// OK the result is applied: a named NewGroup is created through the controller, each wizard
    /// job is recorded in usage statistics, the returned group is inserted into the tree and sent
    /// to the summary and job list panes, and finally the jobs are added and the task pane is shown
    /// expanded.
    /// </summary>
    private void CreateNewTask(object aGroup, TAddJobsType aAddJobsType)
    {
      this.Cursor = Cursors.WaitCursor;
      Group tmpGroup = aGroup as Group;
      if (tmpGroup == null)
        tmpGroup = new Group();

      // A null FGroups means the list was never loaded, so a one-time request is made and the
      // wizard may open before the list arrives.
      if (FGroups == null)
      {
        GetGroupList();
      }
      // The wizard is kept in the frmAddJob field rather than a local so that SetLoadingGroupList
      // and SetLoadGroupListComplete can update it while the dialog is open.
      using (frmAddJob = new frmAddJobWizard(tmpGroup, FGroups, aAddJobsType))
      {
        frmAddJob.CurrentModule = FCurrentModule;
        DialogResult result = frmAddJob.ShowDialog();
        this.Cursor = Cursors.Default;
        if (result == DialogResult.OK)
        {
          try
          {
            this.Cursor = Cursors.WaitCursor;
            CommonScanGroup LAddJobGroup = frmAddJob.AddJobGroup;
            Group LNewGroup = frmAddJob.NewGroup;
            Group LSelectGroup = frmAddJob.SelectedGroup;
            if (ExecuteInController != null)
            {
              // A non-null GroupName on NewGroup marks the choice to create a group; otherwise the
              // wizard's SelectedGroup receives the jobs.
              if (LNewGroup.GroupName != null)
              {
                object o = ExecuteInController(TScannerUIActions.ScanGroup_Add, LNewGroup);
                // The static job property is set and then collected once per job, so three wizard
                // jobs give three collections.
                foreach (CommonScanJob lCommonScanJob in frmAddJob.AddJobGroup.CommonScanJobs)
                {
                  ScanSQLCustomUsageStatistics.UsageStatistics_Custom_ScanSQL_Add_Job_Type_CommonScanJob = lCommonScanJob;
                  ScanSQLCustomUsageStatistics.Collect_UsageStatistics_Custom_ScanSQL_Add_Job_Type();
                }
                // A null result means no group was returned; nothing is inserted and LAddJobGroup
                // keeps the GroupID the wizard gave it.
                if (o != null)
                {
                  Group NewGroup = (Group)o;
                  AddGroup(NewGroup, true);
                  FocusGroup(NewGroup.GroupID);
                  base.BaseUserControlObj
                    .ExecuteInUIToUserControl(new Quest.Tuning.Common.TCommandWithCallerID(TScannerMidUIActions.CreateNewGroup, TScanMidUIs.GroupSummary),
                      NewGroup);
                  base.BaseUserControlObj.ExecuteInUIToUserControl(new Quest.Tuning.Common.TCommandWithCallerID(TScannerMidUIActions.FocusedGroupChanged, TScanMidUIs.JobList),
                            NewGroup);
                  // The jobs passed to Action_OnTree below must carry the ID of the group just
                  // created so they land under it.
                  LAddJobGroup.GroupID = NewGroup.GroupID;
                }
              }
              else
              {
                // The selected group is focused only when it is not already current, which avoids a
                // redundant refresh; the focus change fills the job list with the group's jobs.
                if (!IsCurrentGroup(LSelectGroup.GroupID))
                {
                  // The focus change fills the job list with the selected group's jobs, and the
                  // add-job group is pointed at that group.
                  FocusGroup(LSelectGroup.GroupID);
                  LAddJobGroup.GroupID = LSelectGroup.GroupID;
                }
              }

              // Runs after either branch, so new and existing groups both end with their jobs
              // added and the task pane open.
              Action_OnTree(TAction.Job_AddScanJob, LAddJobGroup);
              navScannerCtrl.ActiveGroup = grpTask;
              if (!grpTask.Expanded)
                grpTask.Expanded = true;
            }
          }
          catch (Exception e)
          {
            // The exception is shown and swallowed, so the cursor reset after the using block
            // still runs.
            Quest.Tuning.MessageBox.ShowMessage.Error(e.Message, MessageBoxButtons.OK);
          }
        }

      }
      this.Cursor = Cursors.Default;
    }
    /// <summary>
    /// Requests the group list at most once per control: the flag is set before the request, so a
    /// later call returns at once even if this request threw.
    /// </summary>
    private void GetGroupList()
    {
      try
      {
        //just use for once
        if (blnGroupListGetted)
          return;
        blnGroupListGetted = true;
        Action_OnTree(TAction.Grp_GetGroupList, null);
      }
      catch (Exception e)
      {
        Quest.Tuning.MessageBox.ShowMessage.Error(e.Message, MessageBoxButtons.OK);
      }
    }

    /// <summary>
    /// Called through Invoke when the list finishes loading. The navigation pane shows tasks when
    /// at least one group exists and the welcome pane otherwise. An open wizard receives the list,
    /// enables the existing-group choice only for a non-empty list, and then gets a proposed new
    /// group name.
    /// </summary>
    private void SetLoadGroupListComplete()
    {
      if (FGroups != null && FGroups.Count != 0)
      {
        navScannerCtrl.ActiveGroup = grpTask;
      }
      else
      {
        navScannerCtrl.ActiveGroup = grpWelcome;
      }

      if (frmAddJob != null)
      {
        frmAddJob.Groups = FGroups;
        if (FGroups != null && FGroups.Count != 0)
        {
          frmAddJob.ExistGroupCheckBoxEnable = true;
        }
        else
        {
          frmAddJob.ExistGroupCheckBoxEnable = false;
        }
        frmAddJob.LoadGroupListComplete();

        frmAddJob.SetNewGroupName();
      }
    }

    /// <summary>
    /// Tells an open wizard that the group list is being reloaded; with no wizard open it does
    /// nothing.
    /// </summary>
    private void SetLoadingGroupList()
    {
      if (frmAddJob != null)
      {
        frmAddJob.LoadingGroupList();
      }
    }

    /// <summary>
    /// Searches only the children of the focused node, so a group node must be focused; the first
    /// job with aJobID is focused and the tree takes input focus.
    /// </summary>
    private void FocusJob(int aJobID)
    {
      TreeListNode FocusedNode = trlNav.FocusedNode;
      foreach (TreeListNode node in FocusedNode.Nodes)
      {
        if (GetJobByTreeNode(node).JobID == aJobID)
        {
          trlNav.SetFocusedNode(node);
          trlNav.Focus();
          break;
        }
      }
    }

    /// <summary>
    /// Copies the comments of the first job in aGroup into the job with the same ID in the stored
    /// group with matching GroupID, stopping at the first matching group; FGroups is locked for the
    /// search.
    /// </summary>
    private void ChangeScanJobUserComment(Group aGroup)
    {
      ScanJob LTmpScanJob;

      lock (FGroups)
      {
        foreach (Group group in FGroups.GroupCollection)
        {
          if (group.GroupID == aGroup.GroupID)
          {
            LTmpScanJob = aGroup.ScanJobs[0];
            group.ScanJobs[LTmpScanJob.ID].Comments = LTmpScanJob.Comments;
            break;
          }
        }
      }
    }
    #endregion

    #region Connector Event Handler
    /// <summary>
    ///コンソールからFGroups取得開始通知を受け取ったときに呼ばれる関数
    /// </summary>
    private object Return_GroupsWaitingUpdate()
    {

      Quest.Tuning.Common.Business.DebugLog.TBaseLogMessage.SendLog((Quest.Tuning.Common.Business.DebugLog.LogCategory)C_ProblematicSQL, "Do Return_GroupsWaitingUpdate");
      // Clearing FGroups makes the next Return_GroupsUpdate treat its groups as the initial load.
      FGroups = null;
      //ノードのオブジェクトを更新します。
      this.Invoke(new LoadingGroupList(SetLoadingGroupList));
      // The scanner node shows the loading text, built from the default node text, until the
      // complete notice restores it.
      this.Invoke(new SetNodeText(SetTextForNode), FScannerNode,
             String.Format(rcScanner.NodeLoading, rcScanner.NodeScannerDefault));
      return null;
    }
    /// <summary>
    ///コンソールからFGroupsを受け取ったときに呼ばれる関数
    /// </summary>
    /// <param name="aGroups"></param>
    private object Return_GroupsUpdate(object aGroups)
    {

      Quest.Tuning.Common.Business.DebugLog.TBaseLogMessage.SendLog((Quest.Tuning.Common.Business.DebugLog.LogCategory)C_ProblematicSQL, "Do Return_GroupsUpdate");
      // The cast throws when aGroups is not a Groups instance.
      Groups LGroups = (Groups)aGroups;
      //ノードの初期化
      if (FGroups == null)
      {
        // On the initial load the received collection itself becomes FGroups and its groups are
        // added with the flag false; later batches are added with the flag true.
        FGroups = LGroups;
        for (int i = 0; i < FGroups.Count; i++)
        {
          AddGroup(FGroups[i], false);
        }
      }
      else
      {
        for (int i = 0; i < LGroups.Count; i++)
        {
          AddGroup(LGroups[i], true);
        }
      }

      // Concurrent table status is updated once per group with a one-element ID list, so a batch
      // of three groups makes three calls.
      for (int i = 0; i < LGroups.Count; i++)
      {
        List<string> LListGroupID = new List<string>();
        LListGroupID.Add(LGroups[i].GroupID);
        UpdateConcurrentTableStatus(LListGroupID, LGroups[i].GroupStatus);
      }
      return null;
    }
    /// <summary>
    /// コンソールからGroupsを取得できない通知を受け取ったときに呼ばれる関数
    /// </summary>
    /// <param name="AErrorObj"></param>
    private object Return_GroupsCannotbeRetrievedUpdate(object AErrorObj)
    {
      // Restores the default scanner node text, then shows the message of the TCOMError in
      // aErrorObj; the cast throws for any other type.
      Quest.Tuning.Common.Business.DebugLog.TBaseLogMessage.SendLog((Quest.Tuning.Common.Business.DebugLog.LogCategory)C_ProblematicSQL, "Do Return_GroupsCannotbeRetrievedUpdate");
      //ノードのオブジェクトを更新します。
      this.Invoke(new SetNodeText(SetTextForNode), FScannerNode, rcScanner.NodeScannerDefault);


      TCOMError LErrorObj = (TCOMError)AErrorObj;

      Quest.Tuning.MessageBox.ShowMessage.Error(LErrorObj.Message, MessageBoxButtons.OK);
      return null;
    }
    /// <summary>
    ///コンソールからFGroups取得停止通知を受け取ったときに呼ばれる関数
    /// </summary>
    private object Return_GroupsCompleteUpdate()
    {
      Quest.Tuning.Common.Business.DebugLog.TBaseLogMessage.SendLog((Quest.Tuning.Common.Business.DebugLog.LogCategory)C_ProblematicSQL, "Do Return_GroupsCompleteUpdate");

      // When no batch arrived since the waiting notice, an empty Groups is used, so the welcome
      // pane is chosen and later batches take the non-initial branch.
      if (FGroups == null)
        FGroups = new Groups();
      this.Invoke(new LoadGroupListComplete(SetLoadGroupListComplete));

      //ノードのオブジェクトを更新します。
      this.Invoke(new SetNodeText(SetTextForNode), FScannerNode, rcScanner.NodeScannerDefault);

      if (FocusNodeGroup != null)
      {
        // The group held in FocusNodeGroup gets tree focus again after the reload.
        this.Invoke(new GroupUpdateHandler(ChangeFocusTreeNode), FocusNodeGroup);


      }

      // On the welcome pane no node type applies, so the status bar uses Unknown; otherwise it
      // follows the focused node.
      if (navScannerCtrl.ActiveGroup == grpWelcome)
        SetStatusText(NodeTypes.Unknown);
      else
        SetStatusText(GetNodeType(trlNav.FocusedNode));

      return null;
    }
    /// <summary>
    ///コンソールからGROUPの状態を受け取ったときに呼ばれる関数
    /// </summary>
    /// <param name="aGroup"></param>
    private void Return_GroupStatusUpdate(Group aGroup)
    {
      // A null group is ignored; otherwise its status, its icon and its concurrent table status
      // are updated.
      if (aGroup == null)
        return;

      UpdateGroupStatus(aGroup);
      UpdateGroupStatusIcon(aGroup);
      List<String> LListGroupID = new List<string>();
      LListGroupID.Add(aGroup.GroupID);
      UpdateConcurrentTableStatus(LListGroupID, aGroup.GroupStatus);
    }
    /// <summary>
    /// コンソールからGROUPのSQLsを取得開始通知を受け取ったときに呼ばれる関数
    /// </summary>
    /// <param name="aGroup"></param>
    private void Return_SQLsUpdateWait(object aGroup)
    {
      Quest.Tuning.Common.Business.DebugLog.TBaseLogMessage.SendLog((Quest.Tuning.Common.Business.DebugLog.LogCategory)C_ProblematicSQL, "Do Return_SQLsUpdate Wait");

      // Finds the job node for the group and clears its SQL children before new SQLs arrive;
      // without a node nothing happens.
      TreeListNode LNode = GetJobNode((Group)aGroup);
      if (LNode == null)
        return;

      this.Invoke(new ClearNodeChildren(ClearNode), LNode);
      Quest.Tuning.Common.Business.DebugLog.TBaseLogMessage.SendLog((Quest.Tuning.Common.Business.DebugLog.LogCategory)C_ProblematicSQL, "GroupListUI do ReturnScanJobsWaitToUpdate end");
    }
    /// <summary>
    /// コンソールからGROUPのSQLsを取得停止通知を受け取ったときに呼ばれる関数
    /// </summary>
    /// <param name="aGroup"></param>

    private void Return_SQLsUpdate(object aGroup)
    {
      Quest.Tuning.Common.Business.DebugLog.TBaseLogMessage.SendLog((Quest.Tuning.Common.Business.DebugLog.LogCategory)C_ProblematicSQL, "Do Return_SQLsUpdate");
      Group LGroup = aGroup as Group;
      // Groups with no jobs and objects that are not a Group are ignored.
      if (LGroup == null || LGroup.ScanJobs.Count == 0)
        return;

      //ノードのオブジェクトを更新します。
      AddSQLNode(LGroup);
    }
    /// <summary>
    /// コンソールからGROUPの取得完了通知を受け取ったときに呼ばれる関数
    /// </summary>
    /// <param name="aGroup"></param>
    private void Return_SQLsUpdateComplete(object aGroup)
    {
      // Uses the first job of the group; its node shows an expand button only when SQL child nodes
      // were added.
      Group LGroup = Group.Parse(aGroup);
      TreeListNode LNode = GetTreeNode(NodeTypes.ScanJob, LGroup.ScanJobs[0]);

      if (LNode != null)
      {
        if (LNode.Nodes.Count > 0)
          LNode.HasChildren = true;
        else
        {
          LNode.HasChildren = false;
        }
      }

    }

    private void ReturnScanJobsWaitToUpdate(object aGroup)
    {
      Quest.Tuning.Common.Business.DebugLog.TBaseLogMessage.SendLog((Quest.Tuning.Common.Business.DebugLog.LogCategory)C_ProblematicSQL, "GroupListUI do ReturnScanJobsWaitToUpdate begin");

      // The group node shows the loading text with the group name and loses its job children until
      // the jobs arrive again.
      TreeListNode LNode = GetTreeNode(NodeTypes.ScanGroup, aGroup);
      if (LNode == null)
        return;

      this.Invoke(new SetNodeText(SetTextForNode), LNode, String.Format(rcScanner.NodeLoading, Group.Parse(aGroup).GroupName));
      this.Invoke(new ClearNodeChildren(ClearNode), LNode);
      Quest.Tuning.Common.Business.DebugLog.TBaseLogMessage.SendLog((Quest.Tuning.Common.Business.DebugLog.LogCategory)C_ProblematicSQL, "GroupListUI do ReturnScanJobsWaitToUpdate end");
    }

    /// <summary>
    /// Merges the received jobs into the stored group: jobs whose ID is already present are left as
    /// they are, new ones get a tree node and are added. Any exception is caught and dropped, so
    /// jobs added before a failure stay.
    /// </summary>
    private void ReturnScanJobsUpdate(object aGroup)
    {
      try
      {
        Quest.Tuning.Common.Business.DebugLog.TBaseLogMessage.SendLog((Quest.Tuning.Common.Business.DebugLog.LogCategory)C_ProblematicSQL, "GroupListUI do ReturnScanJobsUpdate begin");

        Group NewGroup = (Group)aGroup;


        TreeListNode GroupNode = GetTreeNode(NodeTypes.ScanGroup, NewGroup);
        if (GroupNode == null)
          return;
        Group OldGroup = GetGroupByTreeNode(GroupNode);
        foreach (ScanJob job in NewGroup.ScanJobs)
        {
          Object o;
          // The stored group is locked so that the presence check, the node creation and the add
          // happen together for each job.
          lock (OldGroup)
          {

            if (OldGroup.ScanJobs.ContainsKey(job.ID) == false)
            {
                o = job;
              AddScanJobTreeNode(job, GroupNode);
              OldGroup.ScanJobs.Add(o);
            }                                
          }        
        }
        //Added a optional parameter for sending the group information in addition to the combobox control. 
        BaseUserControlObj.ExecuteInUIToUserControl(new Quest.Tuning.Common.TCommandWithCallerID(TScannerControllerActions.CheckProgressBar, TScanMidUIs.GroupSummary), (Group)aGroup);
        // Closes the begin entry logged at the start of the merge.
        Quest.Tuning.Common.Business.DebugLog.TBaseLogMessage.SendLog((Quest.Tuning.Common.Business.DebugLog.LogCategory)C_ProblematicSQL, "GroupListUI do ReturnScanJobsUpdate end");
      }
      catch (Exception)
      {
      }
    }

    /// <summary>
    /// Replaces the loading text on the group node with the plain group name.
    /// </summary>
    private object Return_JobCompleteUpdate(object aGroup)
    {
      Quest.Tuning.Common.Business.DebugLog.TBaseLogMessage.SendLog((Quest.Tuning.Common.Business.DebugLog.LogCategory)C_ProblematicSQL, "Do Return_JobCompleteUpdate");
      //ノードのオブジェクトを更新します。
      TreeListNode LNode = GetTreeNode(NodeTypes.ScanGroup, aGroup);
      this.Invoke(new SetNodeText(SetTextForNode), LNode, Group.Parse(aGroup).GroupName);

      return null;
    }

    /// <summary>
    /// Same merge as ReturnScanJobsUpdate, but the source jobs are CommonScanJob values that are
    /// cloned into ScanJob objects; presence is checked with the source job's ID.
    /// </summary>
    private void ReturnAddScanJobs(object aGroup)
    {

      Quest.Tuning.Common.Business.DebugLog.TBaseLogMessage.SendLog((Quest.Tuning.Common.Business.DebugLog.LogCategory)C_ProblematicSQL, "GroupListUI do ReturnAddScanJobs begin");
      CommonScanGroup LScanJobs = (CommonScanGroup)aGroup;
      //ノードのオブジェクトを更新します。
      TreeListNode GroupNode = GetTreeNode(NodeTypes.ScanGroup, LScanJobs);
      if (GroupNode == null)
        return;

      Group OldGroup = GetGroupByTreeNode(GroupNode);
      foreach (CommonScanJob job in LScanJobs.CommonScanJobs)
      {
        ScanJob AddJob = ScanJob.Clone(job);
        Object o;
        lock (OldGroup)
        {

          if (OldGroup.ScanJobs.ContainsKey(job.ID) == false)
          {
              o = AddJob;
            AddScanJobTreeNode(AddJob, GroupNode);
            OldGroup.ScanJobs.Add(o);
          }
        }        
      }
      Quest.Tuning.Common.Business.DebugLog.TBaseLogMessage.SendLog((Quest.Tuning.Common.Business.DebugLog.LogCategory)C_ProblematicSQL, "GroupListUI do ReturnAddScanJobs end");
    }

    private void ReturnDeleteScanJobs(object aGroup)
    {
      Quest.Tuning.Common.Business.DebugLog.TBaseLogMessage.SendLog((Quest.Tuning.Common.Business.DebugLog.LogCategory)C_ProblematicSQL, "GroupListUI do ReturnDeleteScanJobs begin");

      // Each listed job is removed from the stored group under its lock, then its tree node is
      // deleted through one Invoke per job.
      Group NewGroup = (Group)aGroup;
      //ノードのオブジェクトを更新します。
      TreeListNode GroupNode = GetTreeNode(NodeTypes.ScanGroup, NewGroup);
      if (GroupNode == null)
        return;

      Group OldGroup = GetGroupByTreeNode(GroupNode);

      foreach (ScanJob job in NewGroup.ScanJobs)
      {
        lock (OldGroup)
        {
          OldGroup.ScanJobs.Remove(job);          
        }
        this.Invoke(new DeleteNodeHandler(DeleteTreeNode), GroupNode, job, NodeTypes.ScanJob);
      }

      Quest.Tuning.Common.Business.DebugLog.TBaseLogMessage.SendLog((Quest.Tuning.Common.Business.DebugLog.LogCategory)C_ProblematicSQL, "GroupListUI do ReturnDeleteScanJobs end");
    }

    private void ReturnDeleteAllScanJobs(object aGroup)
    {

      Quest.Tuning.Common.Business.DebugLog.TBaseLogMessage.SendLog((Quest.Tuning.Common.Business.DebugLog.LogCategory)C_ProblematicSQL, "GroupListUI do ReturnDeleteAllScanJobs begin");
      // Clears all jobs of the stored group under its lock and then removes every job node under
      // the group.
      Group NewGroup = (Group)aGroup;

      TreeListNode GroupNode = GetTreeNode(NodeTypes.ScanGroup, NewGroup);
      if (GroupNode == null)
        return;

      Group OldGroup = GetGroupByTreeNode(GroupNode);
      lock (OldGroup)
        OldGroup.ScanJobs.Clear();
      this.Invoke(new ClearNodeChildren(ClearNode), GroupNode);
      Quest.Tuning.Common.Business.DebugLog.TBaseLogMessage.SendLog((Quest.Tuning.Common.Business.DebugLog.LogCategory)C_ProblematicSQL, "GroupListUI do ReturnDeleteAllScanJobs end");
    }

    private void ReturnModifyScanJob(object aScanJob)
    {
      Quest.Tuning.Common.Business.DebugLog.TBaseLogMessage.SendLog((Quest.Tuning.Common.Business.DebugLog.LogCategory)C_ProblematicSQL, "GroupListUI do ReturnModifyScanJob begin");
      ScanJob LModJob = aScanJob as ScanJob;
      if (LModJob == null)
        return;

      // A Group carrying only the job's GroupID is built to locate the group node.
      Group NewGroup = new Group();
      NewGroup.GroupID = LModJob.GroupID;
      TreeListNode GroupNode = GetTreeNode(NodeTypes.ScanGroup, NewGroup);

      if (GroupNode == null)
        return;

      Group OldGroup = GetGroupByTreeNode(GroupNode);

      // Finds the job node by JobID. Blank jobs drop their SQLs and take the new values. Aborted
      // and waiting jobs also get their status and SQLs reset in the stored group. Other statuses
      // replace SQLs and temp tables only when the new lists are non-empty, so an update without
      // SQLs keeps the ones already shown.
      foreach (TreeListNode node in GroupNode.Nodes)
      {
        ScanJob OldJob = GetJobByTreeNode(node);
        if (OldJob != null && OldJob.JobID == LModJob.JobID) //found the mod scanjob, mod the node value.
        {
          switch (LModJob.Status)
          {
            case TScanStatus.Job_Blank:
              lock (node)
              {
                OldJob.SQLs.Clear();
                OldJob.Assign(LModJob);
              }

              Invoke(new ClearNodeChildren(ClearNode), node);
              break;
            case TScanStatus.Job_Aborted:
            case TScanStatus.Job_WaitingForScan:
              lock (OldGroup)
              {
                // The stored group's jobs are indexed by the JobID text, for example job 12 under
                // key "12".
                OldGroup.ScanJobs[OldJob.JobID.ToString()].Status = LModJob.Status;
                OldGroup.ScanJobs[OldJob.JobID.ToString()].SQLs.Clear();
              }

              lock (node)
              {
                ((ScanJob)node.GetValue(2)).SQLs.Clear();
                ((ScanJob)node.GetValue(2)).Assign(LModJob);
              }

              Invoke(new ClearNodeChildren(ClearNode), node);              
              break;
            default:
              lock (OldGroup)
              {
                OldGroup.ScanJobs[LModJob.JobID.ToString()].Assign(LModJob);
                if (LModJob.SQLs.Count > 0)
                  OldGroup.ScanJobs[LModJob.JobID.ToString()].SQLs = LModJob.SQLs;

                if (LModJob.TempTableList.Count > 0)
                {
                  OldGroup.ScanJobs[LModJob.JobID.ToString()].TempTableList = LModJob.TempTableList;
                  //Refresh the temptable flag on tree node
                  ((ScanJob)node.GetValue(2)).HasTempTable = true; 
                }
              }

              lock (node)
              {
                ((ScanJob)node.GetValue(2)).Assign(LModJob);
                if (LModJob.SQLs.Count > 0)
                  ((ScanJob)node.GetValue(2)).SQLs = LModJob.SQLs;

                if (LModJob.TempTableList.Count > 0)
                {
                  ((ScanJob)node.GetValue(2)).TempTableList = LModJob.TempTableList;
                  ((ScanJob)node.GetValue(2)).HasTempTable = true; 
                }
              }
              break;
          }

          // The icon is refreshed for every status, and the loop stops at the first matching job.
          this.Invoke( new delegate_UpdateJobIcon(UpdateJobStatusIcon), LModJob, node);
          break;
        }
      }

      Quest.Tuning.Common.Business.DebugLog.TBaseLogMessage.SendLog((Quest.Tuning.Common.Business.DebugLog.LogCategory)C_ProblematicSQL, "GroupListUI do ReturnModifyScanJob end");
    }

    private void DropAllTempTables(object aScanJob)
    {
      ScanJob LModJob = aScanJob as ScanJob;
      
      if (LModJob == null)
        return;

      Group NewGroup = new Group();
      NewGroup.GroupID = LModJob.GroupID;
      // The job is cleared in two places, in the group node's stored group and in the matching job
      // node, so both copies report no temp tables.
      TreeListNode GroupNode = GetTreeNode(NodeTypes.ScanGroup, NewGroup);
      ((Group)GroupNode.GetValue(2)).ScanJobs[LModJob.JobID.ToString()].TempTableList.Clear();
      ((Group)GroupNode.GetValue(2)).ScanJobs[LModJob.JobID.ToString()].HasTempTable = false;

      foreach (TreeListNode node in GroupNode.Nodes)
      {
        ScanJob OldJob = GetJobByTreeNode(node);
        if (OldJob != null && OldJob.JobID == LModJob.JobID)
        {
          ((ScanJob)node.GetValue(2)).TempTableList.Clear();
          ((ScanJob)node.GetValue(2)).HasTempTable = false;          
        }
      }      
    }
    #endregion


    private void SendSQLToPlanControl(TSQL aSQL)
    {
      // Sends the selected job's SQL to the plan control only when the job's connection profile
      // passes the check.
      ScanJob LScanJob = GetSelectJob();
        
      bool LResult = Quest.Tuning.SQLSvr.ConnectionPoolWrapper.TConnectionManager.CheckConnProfile(LScanJob.ConnectionProfile, new string[] { });
      
      if (!LResult)
          {
          return;
          }

      Quest.Tuning.SQLSvr.Business.Common.WFSSQLTOPlanControl LWFSSQLTOPlanControl = new Quest.Tuning.SQLSvr.Business.Common.WFSSQLTOPlanControl();
      LWFSSQLTOPlanControl.ConnectionProfile = LScanJob.ConnectionProfile;

      LWFSSQLTOPlanControl.SetDatabase = LScanJob.ParsingDatabase;
      LWFSSQLTOPlanControl.SetSchema = LScanJob.ParsingSchema;

      // The converted text is preferred and the original text is used only when the converted text
      // is null or empty.
      if (String.IsNullOrEmpty(aSQL.ConvertedSQL.SQLText))
      {
          LWFSSQLTOPlanControl.SQLText = aSQL.OriginalSQL.SQLText;
      }
      else
      {
          LWFSSQLTOPlanControl.SQLText = aSQL.ConvertedSQL.SQLText;
      }


      

      // Temp table scripts are joined with CRLF, so tables A and B give "A\r\nB"; the separator is
      // added only once the builder holds text.
      if (aSQL.TempTableList != null && aSQL.TempTableList.Count > 0)
      {
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        foreach (Quest.Tuning.SQLSvr.Common.TTempTable LTempTable in aSQL.TempTableList)
        {
          if (!String.IsNullOrEmpty(sb.ToString()))
            sb.Append("\r\n");
          sb.Append(LTempTable.FormartedSQL);
        }
        LWFSSQLTOPlanControl.TempTableScript = sb.ToString();
      }

      if (aSQL.BindVariableList != null && aSQL.BindVariableList.Count > 0)
      {
        LWFSSQLTOPlanControl.BindVarsList = aSQL.BindVariableList;
      }

      // Database object jobs pass their subtype; code-bearing subtypes also get a qualified name,
      // so schema "dbo" and name "GetOrders" give "dbo.GetOrders", while other subtypes pass only
      // the schema.
      if (LScanJob.JobType == TCommonScanJobType.ScanJobType_DatabaseObject)
      {
        LWFSSQLTOPlanControl.SQLFromType = LScanJob.JobSubType.ToString();

        switch (LScanJob.JobSubType)
        {          
          case Quest.Tuning.SQLSvr.Business.Common.TCommonScanJobSubType.ScanJobSubType_Procedure:
          case Quest.Tuning.SQLSvr.Business.Common.TCommonScanJobSubType.ScanJobSubType_View:
          case Quest.Tuning.SQLSvr.Business.Common.TCommonScanJobSubType.ScanJobSubType_Trigger:
          case Quest.Tuning.SQLSvr.Business.Common.TCommonScanJobSubType.ScanJobSubType_ScalarFunction:
          case Quest.Tuning.SQLSvr.Business.Common.TCommonScanJobSubType.ScanJobSubType_TableFunction:
          case Quest.Tuning.SQLSvr.Business.Common.TCommonScanJobSubType.ScanJobSubType_InlineFunction:
            LWFSSQLTOPlanControl.ObjectName = LScanJob.PathORSchema + "." + LScanJob.Name;

            LWFSSQLTOPlanControl.DatabaseSchemaName = LScanJob.PathORSchema;
            LWFSSQLTOPlanControl.DatabaseObjectName = LScanJob.Name;
            break;
          default:
            LWFSSQLTOPlanControl.ObjectName = "";
            LWFSSQLTOPlanControl.DatabaseSchemaName = LScanJob.PathORSchema;
            LWFSSQLTOPlanControl.DatabaseObjectName = "";
            break;
        }
      }

      // The filled request goes to the controller, which runs the plan control action with it.
      ExecuteInController_Dispatcher(TScannerUIActions.ScanJob_DoOptimizeSQLinPlanControl, LWFSSQLTOPlanControl);
    }
  }
}
