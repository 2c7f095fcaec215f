/*
 * Manages scan groups in two places that must stay in step: the in-memory list FGroups and the
 * navigation tree trlNav, where group nodes sit under the root node FScannerNode and job and SQL
 * nodes sit below them. Each tree node carries its Group or ScanJob at value index 2, and
 * GetGroupByTreeNode reads it back. Renames and deletions first go to the controller through
 * Action_OnTree. FGroups is then updated under a lock on FGroups, and tree changes are marshalled
 * to the UI thread with Invoke. InitNavTree creates FScannerNode, so it has to run before groups
 * can be added or focused. IsActionAllowed turns an action and its keys into concurrency search
 * objects and asks BaseUserControlObj.ConcurrentManipulation whether the action may proceed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ActiproSoftware.UIStudio.Dock;
using ActiproSoftware.UIStudio;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Business.Concurrent;
using Quest.Tuning.Common.UI;
using Quest.Tuning.Common.Utility;
using Quest.Tuning.SQLSvr.Common;
using Quest.Tuning.SQLSvr.Common.Business.QueryScanner;
using Quest.Tuning.SQLSvr.Business.Common;
using Quest.Tuning.SQLSvr.Common.UI;
using Quest.Tuning.SQLSvr.Common.UI.ScanGrpSummary;
using Quest.Tuning.SQLSvr.Common.UI.QuerySQLList;
using Quest.Tuning.SQLSvr.Common.UI.ScanSQLAnalysis;
using Quest.Tuning.SQLSvr.Common.UI.ScanJobSummary;

using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

using Quest.Tuning.SQLSvr.Scanner;

namespace Quest.Tuning.SQLSvr.Scanner
{
    public partial class ucScanGroupListUI : BaseUserControlMidLvl, ScannerBaseUserControl.ISQLScannerStatusBarShowable
    {

        #region "Private Routines"
        /// <summary>
        /// Adds one SQL node per statement of the group's first scan job, under that job's tree
        /// node. Each statement is also appended to the ScanJob attached to the job node. Returns
        /// at once when GetJobNode finds no node, so nothing is added and no SQL is appended. Only
        /// aGroup.ScanJobs[0] is read; any other jobs in the group are ignored here.
        /// </summary>
        private void AddSQLNode(Group aGroup)
        {
            TreeListNode jobNode = GetJobNode(aGroup);
            if (jobNode == null)
            {
                return;
            }
            ScanJob job = aGroup.ScanJobs[0];
            // The SQLs are read from aGroup's job but appended to the ScanJob stored on the tree
            // node, which is the object later found by GetSelectJob.
            ScanJob jobCont = GetJobByTreeNode(jobNode);
            foreach (TSQL sql in job.SQLs)
            {
                // Each classification selects one of four icons, tested in this order: both temp
                // table and conversion, temp table only, conversion only, neither. The caption is
                // one-based, so SQLID 0 shows as "SQL 1". Invoke runs AddNode on the UI thread and
                // waits for it to finish.
                switch (sql.ClassificationType)
                {
                    case TClassificationType.Problematic:
                        if (sql.HasTempTable && sql.HasConversion)
                        {
                            this.Invoke(new AddNodeHandler(AddNode), "SQL " + (sql.SQLID + 1), jobNode, NodeTypes.ScanSQL, sql, C_ProblematicSQL_HasTempTableAndConversion);
                        }
                        else if (sql.HasTempTable)
                        {
                            this.Invoke(new AddNodeHandler(AddNode), "SQL " + (sql.SQLID + 1), jobNode, NodeTypes.ScanSQL, sql, C_ProblematicSQL_HasTempTable);
                        }
                        else if (sql.HasConversion)
                        {
                            this.Invoke(new AddNodeHandler(AddNode), "SQL " + (sql.SQLID + 1), jobNode, NodeTypes.ScanSQL, sql, C_ProblematicSQL_HasConversion);
                        }
                        else
                        {
                            this.Invoke(new AddNodeHandler(AddNode), "SQL " + (sql.SQLID + 1), jobNode, NodeTypes.ScanSQL, sql, C_ProblematicSQL);
                        }
                        break;
                    case TClassificationType.Complex:
                        if (sql.HasTempTable && sql.HasConversion)
                        {
                            this.Invoke(new AddNodeHandler(AddNode), "SQL " + (sql.SQLID + 1), jobNode, NodeTypes.ScanSQL, sql, C_ComplexSQL_HasTempTableAndConversion);
                        }
                        else if (sql.HasTempTable)
                        {
                            this.Invoke(new AddNodeHandler(AddNode), "SQL " + (sql.SQLID + 1), jobNode, NodeTypes.ScanSQL, sql, C_ComplexSQL_HasTempTable);
                        }
                        else if (sql.HasConversion)
                        {
                            this.Invoke(new AddNodeHandler(AddNode), "SQL " + (sql.SQLID + 1), jobNode, NodeTypes.ScanSQL, sql, C_ComplexSQL_HasConversion);
                        }
                        else
                        {
                            this.Invoke(new AddNodeHandler(AddNode), "SQL " + (sql.SQLID + 1), jobNode, NodeTypes.ScanSQL, sql, C_ComplexSQL);
                        }
                        break;
                    case TClassificationType.Simple:
                        if (sql.HasTempTable && sql.HasConversion)
                        {
                            this.Invoke(new AddNodeHandler(AddNode), "SQL " + (sql.SQLID + 1), jobNode, NodeTypes.ScanSQL, sql, C_SimpleSQL_HasTempTableAndConversion);
                        }
                        else if (sql.HasTempTable)
                        {
                            this.Invoke(new AddNodeHandler(AddNode), "SQL " + (sql.SQLID + 1), jobNode, NodeTypes.ScanSQL, sql, C_SimpleSQL_HasTempTable);
                        }
                        else if (sql.HasConversion)
                        {
                            this.Invoke(new AddNodeHandler(AddNode), "SQL " + (sql.SQLID + 1), jobNode, NodeTypes.ScanSQL, sql, C_SimpleSQL_HasConversion);
                        }
                        else
                        {
                            this.Invoke(new AddNodeHandler(AddNode), "SQL " + (sql.SQLID + 1), jobNode, NodeTypes.ScanSQL, sql, C_SimpleSQL);
                        }
                        break;
                    case TClassificationType.Invalid:
                        if (sql.HasTempTable && sql.HasConversion)
                        {
                            this.Invoke(new AddNodeHandler(AddNode), "SQL " + (sql.SQLID + 1), jobNode, NodeTypes.ScanSQL, sql, C_InvalidSQ_HasTempTableAndConversion);
                        }
                        else if (sql.HasTempTable)
                        {
                            this.Invoke(new AddNodeHandler(AddNode), "SQL " + (sql.SQLID + 1), jobNode, NodeTypes.ScanSQL, sql, C_InvalidSQ_HasTempTable);
                        }
                        else if (sql.HasConversion)
                        {
                            this.Invoke(new AddNodeHandler(AddNode), "SQL " + (sql.SQLID + 1), jobNode, NodeTypes.ScanSQL, sql, C_InvalidSQ_HasConversion);
                        }
                        else
                        {
                            this.Invoke(new AddNodeHandler(AddNode), "SQL " + (sql.SQLID + 1), jobNode, NodeTypes.ScanSQL, sql, C_InvalidSQL);
                        }
                        break;
                    // Any other classification gets no tree node, but it still reaches the append
                    // below.
                    default:
                        break;
                }
                // Every statement is appended whatever its classification. The append is done
                // under the job object's lock, so it is serialised with any other code that locks
                // the same ScanJob.
                lock (jobCont)
                {
                    jobCont.SQLs.Add(sql);
                }
            }
        }

        /// <summary>
        /// The name the group already has is never a conflict, so confirming an unchanged name
        /// passes. Any other name conflicts if any group in FGroups has exactly that string,
        /// compared case-sensitively; the loop returns at the first match.
        /// </summary>
        private bool IsSameGroupNameExisted(string groupName, Group focusNodeGroup)
        {
            if (groupName == focusNodeGroup.GroupName)
                return false;
            else
            {
                foreach (Group group in FGroups.GroupCollection)
                {
                    if (group.GroupName == groupName)
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Runs when an in-place edit of a group caption ends; sender is the TextEdit editor, and a
        /// null sender returns false without touching the tree. The typed name is used only when
        /// FAllowModifyGroupName is set. In that case the name is checked for duplicates, sent to
        /// the controller as Grp_ModifyGroup, and on success written to FGroups, the node and the
        /// group summary view. Returns true only when the controller returned a modified group.
        /// </summary>
        private bool ModifyGroupName(object sender, object para)
        {
            bool IsChanged = false;
            if (sender == null)
            {
                return IsChanged;
            }
            TreeListNode node = trlNav.FocusedNode;
            Group newGroup = null;	
            if (FAllowModifyGroupName)
            {
                string groupName = ((TextEdit)sender).Text;
                if (node != null)
                {
                    Group group = GetGroupByTreeNode(node);
                    // The edit is applied to the object from CloneWithoutJobs, not to the group
                    // held by the node. ModifyGroup later copies fields into the stored group by
                    // matching GroupID.
                    newGroup = (Group)group.CloneWithoutJobs();

                    if (IsSameGroupNameExisted(groupName, newGroup))
                    {
                        // On a duplicate, groupName has not been assigned to newGroup, so
                        // ModifyGroup redraws the node with the name newGroup got from the clone.
                        Quest.Tuning.MessageBox.ShowMessage.Error(rcScanner.GroupNameIsExists, MessageBoxButtons.OK);
                        ModifyGroup(newGroup);
                    }
                    else
                    {
                        newGroup.GroupName = groupName;

                        // A null result from the controller falls through to ModifyGroup(newGroup)
                        // below, and IsChanged stays false.
                        Object rtnObj = Action_OnTree(TAction.Grp_ModifyGroup, newGroup);
                        if (rtnObj != null)
                        {
                            Group modifiedGroup = (Group)rtnObj;
                            ModifyGroup(modifiedGroup);
                            // After ModifyGroup has merged the change, the group summary view is
                            // refreshed with the stored group looked up by ID, not with the
                            // controller's object.
                            this.BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TScannerControllerActions.UpdateGroupSummaryStatus, TScanMidUIs.GroupSummary), this.GetSelectedGroup(modifiedGroup.GroupID));

                            IsChanged = true;
                        }
                        else
                        {
                            ModifyGroup(newGroup);
                        }
                    }
                }

                // The flag covers one edit only; it must be set again before the next edit's text
                // is accepted.
                FAllowModifyGroupName = false;
            }
            else if (node != null)
            {
                Group group = GetGroupByTreeNode(node);
                trlNav.Invoke(new delegate_ModifyNodeHandler(ModifiedTreeNode), node, group, NodeTypes.ScanGroup);
            }
            // Column 0 is editable only while a rename is open. Whichever branch ran, editing is
            // switched off, the editor is hidden, FEditor is cleared and focus goes back to the
            // last focused node.
            if (trlNav.Columns[0].OptionsColumn.AllowEdit)
            {
                trlNav.Columns[0].OptionsColumn.AllowEdit = false;
                trlNav.HideEditor();
                FEditor = null;
                BackToLastFocuseNode();
            }
            return IsChanged;
        }

        /// <summary>
        /// Linear search of FGroups by GroupID that returns the first match, or null when no group
        /// has that ID. It does not take the FGroups lock.
        /// </summary>
        private Group GetSelectedGroup(string GroupID)
        {
            Group group = null;
            foreach (Group grp in FGroups.GroupCollection)
            {
                if (grp.GroupID == GroupID)
                {
                    group = grp;
                    break;
                }
            }
            return group;
        }

        /// <summary>
        /// Maps the focused node to its group by walking up the Scanner &gt; Group &gt; Job &gt;
        /// SQL tree. A group node gives itself, a job node gives its parent and an SQL node gives
        /// its grandparent. Scanner, create-group and unknown nodes give null.
        /// </summary>
        private Group GetSelectedGroup()
        {
            TreeListNode node = trlNav.FocusedNode;
            Group thisGroup = null;
            switch (GetNodeType(node))
            {
                case NodeTypes.ScanGroup:
                    thisGroup = GetGroupByTreeNode(node);
                    break;
                case NodeTypes.ScanJob:
                    thisGroup = GetGroupByTreeNode(node.ParentNode);
                    break;
                case NodeTypes.ScanSQL:
                    thisGroup = GetGroupByTreeNode(node.ParentNode.ParentNode);
                    break;
                case NodeTypes.ScanCreateGroup:
                    break;
                case NodeTypes.Scanner:
                    break;
                case NodeTypes.Unknown:
                    break;
            }
            return thisGroup;
        }

        /// <summary>
        /// Same walk as the group lookup, one level lower: a job node gives itself and an SQL node
        /// gives its parent. Group, scanner, create-group and unknown nodes give null.
        /// </summary>
        private ScanJob GetSelectJob()
        {
            ScanJob aJob = null;
            TreeListNode node = trlNav.FocusedNode;
            switch (GetNodeType(node))
            {
                case NodeTypes.ScanJob:
                    aJob = GetJobByTreeNode(node);
                    break;
                case NodeTypes.ScanSQL:
                    aJob = GetJobByTreeNode(node.ParentNode);
                    break;
                case NodeTypes.ScanCreateGroup:
                    break;
                case NodeTypes.Scanner:
                    break;
                case NodeTypes.ScanGroup:
                    break;
                case NodeTypes.Unknown:
                    break;
            }
            return aJob;
        }

        /// <summary>
        /// True only when the focused node is itself a group node with this ID. Focus on one of its
        /// jobs or SQLs returns false, because GetGroupByTreeNode returns null for any node that is
        /// not a group node.
        /// </summary>
        private bool IsCurrentGroup(string aGroupID)
        {
            if (aGroupID == null)
                return false;
            
            Group curGroup = GetGroupByTreeNode(trlNav.FocusedNode);
            if (curGroup != null && curGroup.GroupID == aGroupID)
                return true;

            return false;
        }

        /// <summary>
        /// Searches only the direct children of FScannerNode and focuses the first group whose ID
        /// matches. When no group matches, focus is left unchanged.
        /// </summary>
        private void FocusGroup(string aGroupID)
        {
            foreach (TreeListNode node in FScannerNode.Nodes)
            {
                if (node != null)
                {
                    Group group = GetGroupByTreeNode(node);
                    if (group != null && group.GroupID == aGroupID)
                    {
                        trlNav.FocusedNode = node;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// When aAddToFGroups is true, the group is registered and forced to Grp_NotCompleted
        /// before its icon is chosen, so a newly added group shows the not-completed icon. The tree
        /// node is added only when the control's handle exists, because Invoke needs a window
        /// handle. Without a handle, only FGroups changes.
        /// </summary>
        private void AddGroup(Group grp, bool aAddToFGroups)
        {
            if (aAddToFGroups)
            {
                FGroups.AddGroup(grp);
                grp.GroupStatus = TScanStatus.Grp_NotCompleted;
            }
            if (this.IsHandleCreated)
            {
                string caption = grp.GroupName;
                int IconIndex = GetStatusImageIndex(grp.GroupStatus);
                this.Invoke(new AddNodeHandler(AddNode), caption, FScannerNode, NodeTypes.ScanGroup, grp, IconIndex);
            }
        }

        /// <summary>
        /// Copies only GroupStatus into the stored group with the same ID, then swaps aGroup for a
        /// job-less clone of the stored group. That way the node is redrawn with the stored name
        /// and other fields. When no ID matches, the caller's object is used as it is.
        /// </summary>
        private void ModifyGroupStatus(Group aGroup)
        {
            lock (FGroups)
            {
                foreach (Group grp in FGroups.GroupCollection)
                {
                    if (aGroup.GroupID == grp.GroupID)
                    {
                        grp.GroupStatus = aGroup.GroupStatus;
                        aGroup = (Group)grp.CloneWithoutJobs();
                        break;
                    }
                }
            }
            // Both UI updates run through Invoke after the lock on FGroups is released, so the UI
            // thread is not waited on while FGroups is held.
            trlNav.Invoke(new delegate_ModifyNodeHandler(ModifiedTreeNode), this.GetTreeNode(NodeTypes.ScanGroup, aGroup), aGroup, NodeTypes.ScanGroup);
            this.Invoke(new GroupUpdateHandler(UpdateGroupStatusIcon), aGroup);
        }

        /// <summary>
        /// Merges modifiedGroup into the stored group with the same ID. Null name and description
        /// leave the stored values in place, and a status of Grp_NotCompleted is never copied. The
        /// tree node is then redrawn from modifiedGroup itself, not from the merged stored group.
        /// </summary>
        private void ModifyGroup(Group modifiedGroup)
        {
            lock (FGroups)
            {
                foreach (Group grp in FGroups.GroupCollection)
                {
                    if (grp.GroupID == modifiedGroup.GroupID)
                    {
                        if (modifiedGroup.GroupName != null)
                        {
                            grp.GroupName = modifiedGroup.GroupName;
                        }
                        if (modifiedGroup.Description != null)
                        {
                            grp.Description = modifiedGroup.Description;
                        }
                        if (modifiedGroup.ModifyDT != null)
                        {
                            grp.ModifyDT = modifiedGroup.ModifyDT;
                        }
                        if (modifiedGroup.GroupStatus != TScanStatus.Grp_NotCompleted)
                        {
                            grp.GroupStatus = modifiedGroup.GroupStatus;
                        }
                        break;
                    }
                }
            }
            trlNav.Invoke(new delegate_ModifyNodeHandler(ModifiedTreeNode), this.GetTreeNode(NodeTypes.ScanGroup, modifiedGroup), modifiedGroup, NodeTypes.ScanGroup);
        }

        /// <summary>
        /// Removes the group with the same ID from FGroups, then hands the tree removal to
        /// DeleteTreeNode. It passes the top-level Scanner node found by scanning trlNav.Nodes, or
        /// null if no such node exists. A null deletedGroup does nothing.
        /// </summary>
        private void DeleteGroup(Group deletedGroup)
        {
            if (deletedGroup != null)
            {
                foreach (Group grp in FGroups.GroupCollection)
                {
                    if (grp.GroupID == deletedGroup.GroupID)
                    {
                        // The loop ends right after Remove, so enumeration never continues over a
                        // collection that has just changed.
                        FGroups.GroupCollection.Remove(grp);
                        break;
                    }
                }
                {
                    TreeListNode focusedNode = null;
                    {
                        foreach (TreeListNode tmpnode in trlNav.Nodes)
                        {
                            NodeTypes nodetype = GetNodeType(tmpnode);
                            if (nodetype == NodeTypes.Scanner)
                            {
                                focusedNode = tmpnode;
                                break;
                            }
                        }
                        trlNav.Invoke(new DeleteNodeHandler(DeleteTreeNode), focusedNode, deletedGroup, NodeTypes.ScanGroup);
                    }
                }
            }
        }

        /// <summary>
        /// Asks the controller to delete the listed groups. An empty list or a missing
        /// ExecuteInController returns null without any call. The controller's result is the list
        /// of groups actually deleted, and only those are removed locally. For example, if two
        /// groups are sent and one comes back, one node is removed. On a null result, focus returns
        /// to the last focused node.
        /// </summary>
        private object DeleteGroupProcess(System.Collections.Generic.List<Group> aGroupList)
        {
            object objRtn = null;
            if (aGroupList.Count > 0)
            {
                if (this.ExecuteInController != null)
                {
                    objRtn = this.Action_OnTree(TAction.Grp_DeleteGroup, aGroupList);
                    if (objRtn != null)
                    {
                        // FValidNodeChangeEvent is set before the nodes are removed, so it is
                        // already set when the removals change the tree.
                        FValidNodeChangeEvent = true;
                        List<Group> colTmp = (List<Group>)objRtn;
                        foreach (Group grp in colTmp)
                        {
                            this.DeleteGroup(grp);
                        }
                    }
                    else
                    {
                        this.BackToLastFocuseNode();
                    }

                }

            }
            return objRtn;
        }
        #endregion

        #region "Other Support Routines"
        /// <summary>
        /// Returns null for any node that is not a group node, and also when the value at index 2
        /// is not a Group.
        /// </summary>
        private Group GetGroupByTreeNode(TreeListNode aNode)
        {
            if (GetNodeType(aNode) != NodeTypes.ScanGroup)
            {
                return null;
            }
            Group grp = aNode.GetValue(2) as Group;
            return grp;
        }
        /// <summary>
        /// Overwrites every summary field of the stored group with the same ID, under the lock on
        /// FGroups. Unlike ModifyGroup, this copies null names and descriptions and any status
        /// without filtering. The first match is updated and the loop stops; no match changes
        /// nothing. The tree is not touched.
        /// </summary>
        private void UpdateGroupStatus(Group aGroup)
        {
            lock (FGroups)
            {
                for (int idx = 0; idx < FGroups.Count; idx++)
                {
                    if (FGroups[idx].GroupID == aGroup.GroupID)
                    {
                        FGroups[idx].GroupName = aGroup.GroupName;
                        FGroups[idx].GroupStatus = aGroup.GroupStatus;

                        FGroups[idx].Description = aGroup.Description;
                        FGroups[idx].ModifyDT = aGroup.ModifyDT;

                        FGroups[idx].JobsAborted = aGroup.JobsAborted;
                        FGroups[idx].JobsCompleted = aGroup.JobsCompleted;
                        FGroups[idx].JobsFileObjectNotFound = aGroup.JobsFileObjectNotFound;
                        FGroups[idx].JobsNotScanned = aGroup.JobsNotScanned;
                        FGroups[idx].JobsWithError = aGroup.JobsWithError;

                        FGroups[idx].SimpleSQLCount = aGroup.SimpleSQLCount;
                        FGroups[idx].InvalidSQLCount = aGroup.InvalidSQLCount;
                        FGroups[idx].ProblematicSQLCount = aGroup.ProblematicSQLCount;
                        FGroups[idx].ComplexSQLCount = aGroup.ComplexSQLCount;


                        FGroups[idx].DBObjectDefaultCount = aGroup.DBObjectDefaultCount;
                        FGroups[idx].DBObjectInlineFunctionCount = aGroup.DBObjectInlineFunctionCount;
                        FGroups[idx].DBObjectProcedureCount = aGroup.DBObjectProcedureCount;
                        FGroups[idx].DBObjectRuleCount = aGroup.DBObjectRuleCount;
                        FGroups[idx].DBObjectScalarCount = aGroup.DBObjectScalarCount;
                        FGroups[idx].DBObjectTableCount = aGroup.DBObjectTableCount;
                        FGroups[idx].DBObjectTriggerCount = aGroup.DBObjectTriggerCount;
                        FGroups[idx].DBObjectViewCount = aGroup.DBObjectViewCount;


                        FGroups[idx].CobolFileCount= aGroup.CobolFileCount;
                        FGroups[idx].PAJobCount = aGroup.PAJobCount;
                        FGroups[idx].TraceFileCount = aGroup.TraceFileCount;
                        FGroups[idx].TraceTableCount = aGroup.TraceTableCount;

                        FGroups[idx].TotalNumberOfJobs = aGroup.TotalNumberOfJobs;
                        FGroups[idx].TotalNumberOfSQL = aGroup.TotalNumberOfSQL;

                        FGroups[idx].TextFileCount = aGroup.TextFileCount;

                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Sets both the normal and the selected image, so the status icon stays the same when the
        /// node is selected. A group with no tree node is ignored.
        /// </summary>
        private void UpdateGroupStatusIcon(Group aGroup)
        {
            TreeListNode node = this.GetTreeNode(NodeTypes.ScanGroup, aGroup);
            if (node != null)
            {
                int iconidx = GetStatusImageIndex(aGroup.GroupStatus);
                node.ImageIndex = iconidx;
                node.SelectImageIndex = iconidx;
            }
        }

        private void UpdateJobStatusIcon(ScanJob aJob, TreeListNode aJobNode)
        {
            // Job icons depend on both the job status and the job type, unlike group icons, which
            // depend on status only.
            int IconIndex = GetStatusImageIndex(aJob.Status, aJob.JobType);
            aJobNode.ImageIndex = IconIndex;
            aJobNode.SelectImageIndex = IconIndex;
        }

        /// <summary>
        /// Builds the root of the navigation tree. FLastSelectedNode starts at the root, so
        /// BackToLastFocuseNode has a target before anything is selected.
        /// </summary>
        private void InitNavTree()
        {

            // FInitTree is true only while the root is created and focus is cleared. Focus is set
            // to the root after the flag is reset, so that last focus change happens with
            // FInitTree false.
            FInitTree = true;
            // The root has no parent, an empty string as its value and image index 1. Group nodes
            // are later added under it through FScannerNode.
            FScannerNode = AddNode("Scanner", null, NodeTypes.Scanner, "", 1);
            trlNav.FocusedNode = null;
            FLastSelectedNode = FScannerNode;
            FHasLoadJobInfoToUI = true;
            FHasLoadSQLInfoToUI = true;
            FInitTree = false;
            trlNav.FocusedNode = FScannerNode;
        }

        /// <summary>
        /// Shows a hint with a title and a small WindLogo icon at the given screen point.
        /// ImageIndex -1 means no image from an image list is shown.
        /// </summary>
        private void ToolTipShowHint(DevExpress.Utils.ToolTipController aToolControl, string aToolTip, string aTitle, System.Drawing.Point aScreenPoint)
        {
            DevExpress.Utils.ToolTipControllerShowEventArgs ss = aToolControl.CreateShowArgs();

            ss.ToolTip = aToolTip;
            ss.Title = aTitle;
            ss.IconType = DevExpress.Utils.ToolTipIconType.WindLogo;
            ss.IconSize = DevExpress.Utils.ToolTipIconSize.Small;
            ss.ImageIndex = -1;

            aToolControl.ShowHint(ss, aScreenPoint);
        }

        /// <summary>
        /// Builds one TConcurrentSearchingObj per key list, each tagged with the processing kind
        /// for the action. The whole batch goes to ConcurrentManipulation in one call, and its
        /// verdict is returned. For example, Grp_DeleteGroup with three key lists submits three
        /// Grp_DeletingGroup search objects. Any action not listed returns Available with an empty
        /// list.
        /// </summary>
        private ConcurrentSearchingRtn IsActionAllowed(TAction aActionWantToPerform, List<List<string>> Keys, ref List<TConcurrentSearchingObj> aSearchingObjList)
        {
            // The caller's list is always replaced, so anything passed in is discarded, and the
            // caller receives whatever ConcurrentManipulation leaves in the list.
            aSearchingObjList = new List<TConcurrentSearchingObj>();

            TConcurrentObj tmpObj;
            TConcurrentSearchingObj tmpSearchingObj;
            ConcurrentSearchingRtn actionResult = ConcurrentSearchingRtn.Available;	
            switch (aActionWantToPerform)
            {
                case TAction.Grp_DeleteGroup:
                    {
                        for (int i = 0; i < Keys.Count; i++)
                        {
                            tmpObj = new TConcurrentObj(Keys[i], TJobProcessing.Grp_DeletingGroup, null);
                            tmpSearchingObj = new TConcurrentSearchingObj(tmpObj, ConcurrentAction.SearchProcessing);
                            aSearchingObjList.Add(tmpSearchingObj);
                        }
                        actionResult = BaseUserControlObj.ConcurrentManipulation(ref aSearchingObjList);
                        break;
                    }
                case TAction.Grp_GetGroupList:
                    {
                        // Listing groups uses only Keys[0], so Keys must hold at least one entry.
                        // Any further entries are ignored.
                        tmpObj = new TConcurrentObj(Keys[0], TJobProcessing.Grp_ListingGroup, null);
                        tmpSearchingObj = new TConcurrentSearchingObj(tmpObj, ConcurrentAction.SearchProcessing);
                        aSearchingObjList.Add(tmpSearchingObj);
                        actionResult = BaseUserControlObj.ConcurrentManipulation(ref aSearchingObjList);

                        break;
                    }
                case TAction.Grp_ModifyGroup:
                    {
                        for (int i = 0; i < Keys.Count; i++)
                        {
                            // Group modification and SQL_Request register their objects with
                            // ConcurrentAction.Update. Every other listed action uses
                            // SearchProcessing.
                            tmpObj = new TConcurrentObj(Keys[i], TJobProcessing.Grp_ModifyGroup, null);
                            tmpSearchingObj = new TConcurrentSearchingObj(tmpObj, ConcurrentAction.Update);
                            aSearchingObjList.Add(tmpSearchingObj);
                        }
                        actionResult = BaseUserControlObj.ConcurrentManipulation(ref aSearchingObjList);

                        break;
                    }
                case TAction.Job_DeleteScanJob:
                    {
                        for (int i = 0; i < Keys.Count; i++)
                        {
                            tmpObj = new TConcurrentObj(Keys[i], TJobProcessing.Job_Deleting, null);
                            tmpSearchingObj = new TConcurrentSearchingObj(tmpObj, ConcurrentAction.SearchProcessing);
                            aSearchingObjList.Add(tmpSearchingObj);
                        }
                        actionResult = BaseUserControlObj.ConcurrentManipulation(ref aSearchingObjList);
                        break;
                    }
                case TAction.Job_AddScanJob:
                    {
                        for (int i = 0; i < Keys.Count; i++)
                        {
                            tmpObj = new TConcurrentObj(Keys[i], TJobProcessing.Job_AddingJobs, null);
                            tmpSearchingObj = new TConcurrentSearchingObj(tmpObj, ConcurrentAction.SearchProcessing);
                            aSearchingObjList.Add(tmpSearchingObj);
                        }
                        actionResult = BaseUserControlObj.ConcurrentManipulation(ref aSearchingObjList);

                        break;
                    }
                case TAction.Job_GetScanJobList:
                    {
                        for (int i = 0; i < Keys.Count; i++)
                        {
                            tmpObj = new TConcurrentObj(Keys[i], TJobProcessing.Job_ListingScanJob, null);
                            tmpSearchingObj = new TConcurrentSearchingObj(tmpObj, ConcurrentAction.SearchProcessing);
                            aSearchingObjList.Add(tmpSearchingObj);
                        }
                        actionResult = BaseUserControlObj.ConcurrentManipulation(ref aSearchingObjList);

                        break;
                    }
                case TAction.SQL_Request:
                    {
                        for (int i = 0; i < Keys.Count; i++)
                        {
                            tmpObj = new TConcurrentObj(Keys[i], TJobProcessing.SQL_ListingScannedSQL, null);
                            tmpSearchingObj = new TConcurrentSearchingObj(tmpObj, ConcurrentAction.Update);
                            aSearchingObjList.Add(tmpSearchingObj);
                        }
                        actionResult = BaseUserControlObj.ConcurrentManipulation(ref aSearchingObjList);

                        break;
                    }
                default:
                    break;
            }
            return actionResult;
        }
        #endregion
    }
}
