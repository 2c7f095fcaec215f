/*
 * Routes scanner actions between the controller, this navigation tree and the mid-level panels
 * (group summary, job list, SQL list). ExecuteInUIFromUserControl handles two kinds of action. For
 * controller progress notifications (wait, update, complete, cannot), it updates this control on
 * the UI thread, clears finished entries from the concurrent-action table, and forwards a
 * TCommandWithCallerID to the matching mid panel through BaseUserControlObj. For requests coming
 * from the mid panels, it changes tree focus, edits or deletes groups, or passes the request to
 * the controller through ExecuteInController_Dispatcher. The file also holds the rename-group
 * handler and SendSQLToOptimize, which packs a scanned SQL and its job's connection settings into
 * a WFSSQLToLab request.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Quest.Tuning.Common;
using Quest.Tuning.Preferences;
using Quest.Tuning.SQLSvr.ConnectionPoolWrapper;
using DevExpress.XtraReports.UI;
using Quest.Tuning.SQLSvr.Business.Common;
using Quest.Tuning.SQLSvr.Common;
using Quest.Tuning.SQLSvr.Scanner.DataClasses;
using Quest.Tuning.SQLSvr.Scanner.Reports;
using Quest.Tuning.SQLSvr.Scanner.Resources;
using Quest.Tuning.SQLSvr.Scanner.UI;
using DevExpress.XtraBars.Docking;
using DevExpress.Utils;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Business.DebugLog;

namespace Quest.Tuning.SQLSvr.Scanner
{
	/// <summary>	
	/// The left upper part of the Scanner UI
	/// </summary>
	public partial class ucScanGroupListUI : BaseUserControlMidLvl, ScannerBaseUserControl.ISQLScannerStatusBarShowable
	{
		#region Private Property

		private bool FAllowModifyGroupName = true;
		private bool FInitTree = true;
		private System.Data.DataTable ConnectionProfileDataTable = new System.Data.DataTable();
		private bool FValidNodeChangeEvent = true;
		/// <summary>
		/// Set to false by barBtnRenameGroup_ItemClick before the in-place editor opens.
		/// </summary>
		private bool FAllowBackTheFocuseNode = true;

		#endregion

		#region Constructor
		public ucScanGroupListUI()
		{
			InitializeComponent();
		}

		~ucScanGroupListUI()
		{
		}

		#endregion

		#region public Method

		/// <summary>
		/// Have this control interact with Mid user control
		/// </summary>
		/// <param name="aAction">Action</param>
		/// <param name="bObject">Passed By Action</param>
		/// <returns>Returned By Action</returns>
		public override object ExecuteInUIFromUserControl(object aAction, object bObject)
		{
            // Every incoming action is logged with its value before dispatch, including actions
            // that no case handles.
            TBaseLogMessage.SendLog((LogCategory)C_ProblematicSQL, "ExecuteInUI - ucScanGroupListUI : Action[" + aAction + "]");

			// Stays null for most actions. Only the group-list cases and ModifyOneGroup assign a
			// value the caller can use.
			object result = null;
            // Dispatch is by the runtime type of aAction. An object of any other type matches
            // neither branch, and the method returns null.
            if (aAction is TScannerControllerActions)
			{
                TScannerControllerActions scannerIndex = (TScannerControllerActions)aAction;
				switch (scannerIndex)
				{
                    case TScannerControllerActions.ScanGroups_WaitToUpdate:
						// Called directly, not through Invoke. The forward below only happens
						// while the scanner node is focused, since the group summary is the mid
						// panel shown for that node.
						result = Return_GroupsWaitingUpdate();
						//Judge whether Node type is scanner node, if yes then update mid window
						if (GetNodeType(trlNav.FocusedNode) == NodeTypes.Scanner)
						{
							BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TScannerControllerActions.ScanGroups_WaitToUpdate, TScanMidUIs.GroupSummary), bObject);
						}
						break;
                    case TScannerControllerActions.ScanGroups_Update:
						// Control.Invoke needs a window handle, so the local tree update is
						// skipped before the handle exists. The forward to the group summary below
						// still runs either way.
						if (this.IsHandleCreated == true)
						{
							result = this.Invoke((delegate_UpdateData)Return_GroupsUpdate, bObject);
						}
						BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TScannerControllerActions.ScanGroups_Update, TScanMidUIs.GroupSummary), bObject);
						break;
                    case TScannerControllerActions.ScanGroups_CompleteUpdate:
						// The Grp_GetGroupList entry is removed with a null key argument, because
						// the group list is not tied to one group.
						result = Return_GroupsCompleteUpdate();

						RemoveActionFromConcurrentTable(TAction.Grp_GetGroupList, GetKeysToCheck(TAction.Grp_GetGroupList, null));
						//Judge whether Node type is scanner node, if yes then update mid window
						if (GetNodeType(trlNav.FocusedNode) == NodeTypes.Scanner)
						{
							BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TScannerControllerActions.ScanGroups_CompleteUpdate, TScanMidUIs.GroupSummary), bObject);
						}
						break;
                    // A failed group retrieval is only shown locally. Nothing is forwarded to the
                    // mid panel.
                    case TScannerControllerActions.ScanGroups_CannotbeRetrieved:
						if (this.IsHandleCreated == true)
						{
							result = this.Invoke((delegate_UpdateData)Return_GroupsCannotbeRetrievedUpdate, bObject);
						}
						break;
                    case TScannerControllerActions.ScanJobs_WaitToUpdate:
						if (this.IsHandleCreated == true)
						{
							this.Invoke((delegate_UpdateProc)ReturnScanJobsWaitToUpdate, bObject);
						}
						// NeedToUpdateJobSummaryUI decides from bObject whether the job list panel
						// should hear about this update. The local tree is updated regardless.
						if (NeedToUpdateJobSummaryUI(bObject))
						{
							BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TScannerControllerActions.ScanJobs_WaitToUpdate, TScanMidUIs.JobList), bObject);
						}
						break;
                    case TScannerControllerActions.ScanJobs_Update:
						if (this.IsHandleCreated == true)
						{
							this.Invoke((delegate_UpdateProc)ReturnScanJobsUpdate, bObject);
						}
						if (NeedToUpdateJobSummaryUI(bObject))
						{
							BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TScannerControllerActions.ScanJobs_Update, TScanMidUIs.JobList), bObject);
						}
						break;
                    case TScannerControllerActions.ScanJobs_CompleteUpdate:
						if (this.IsHandleCreated == true)
						{
							this.Invoke((delegate_UpdateData)Return_JobCompleteUpdate, bObject);
						}
						// The direct (Group) cast requires bObject to be a Group here, while the
						// bObject as Group on the next line would pass null for any other type.
						RemoveActionFromConcurrentTable(TAction.Job_GetScanJobList, GetKeysToCheck(TAction.Job_GetScanJobList, (Group)bObject));
						// After the job list for a group finishes loading, the group summary is
						// asked to re-check its progress bar for that group.
						BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TScannerControllerActions.CheckProgressBar, TScanMidUIs.GroupSummary), bObject as Group);
						if (NeedToUpdateJobSummaryUI(bObject))
						{
							BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TScannerControllerActions.ScanJobs_CompleteUpdate, TScanMidUIs.JobList), bObject);
						}
						break;
                    case TScannerControllerActions.ScanJobs_CannotbeRetrieved:
						if (this.IsHandleCreated == true)
						{
							// The failure path reuses Return_JobCompleteUpdate and clears the same
							// pending entry as success. It does not forward a JobList notice.
							this.Invoke((delegate_UpdateData)Return_JobCompleteUpdate, bObject);
						}
						RemoveActionFromConcurrentTable(TAction.Job_GetScanJobList, GetKeysToCheck(TAction.Job_GetScanJobList, (Group)bObject));
						BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TScannerControllerActions.CheckProgressBar, TScanMidUIs.GroupSummary), bObject as Group);
						break;
                    case TScannerControllerActions.ScanJob_WaitToAdd:
						BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TScannerControllerActions.ScanJob_WaitToAdd, TScanMidUIs.JobList), bObject);
						break;
                    case TScannerControllerActions.ScanJob_Add:
						if (this.IsHandleCreated == true)
						{
							this.Invoke((delegate_UpdateProc)ReturnAddScanJobs, bObject);
						}
						BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TScannerControllerActions.ScanJob_Add, TScanMidUIs.JobList), bObject);
						break;
                    case TScannerControllerActions.ScanJob_CompleteAdd:
						// The key for Job_AddScanJob is built from a CommonScanGroup cast here.
						// The CannotBeAdded case below builds it from a Group cast instead.
						RemoveActionFromConcurrentTable(TAction.Job_AddScanJob, GetKeysToCheck(TAction.Job_AddScanJob, (CommonScanGroup)bObject));
						BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TScannerControllerActions.ScanJob_CompleteAdd, TScanMidUIs.JobList), bObject);
						// bObject is forwarded to the progress-bar check unchanged, not converted
						// with as Group as in the other cases.
						BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TScannerControllerActions.CheckProgressBar, TScanMidUIs.GroupSummary), bObject);
						break;
                    case TScannerControllerActions.ScanJob_CannotBeAdded:
						RemoveActionFromConcurrentTable(TAction.Job_AddScanJob, GetKeysToCheck(TAction.Job_AddScanJob, (Group)bObject));
						BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TScannerControllerActions.ScanJob_CannotBeAdded, TScanMidUIs.JobList), bObject);
						BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TScannerControllerActions.CheckProgressBar, TScanMidUIs.GroupSummary), bObject as Group);
						break;
                    case TScannerControllerActions.ScanJobs_WaittoDelete:
						BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TScannerControllerActions.ScanJobs_WaittoDelete, TScanMidUIs.JobList), bObject);
						break;
                    case TScannerControllerActions.ScanJobs_Delete:
						if (this.IsHandleCreated == true)
						{
							this.Invoke((delegate_UpdateProc)ReturnDeleteScanJobs, bObject);
						}
						BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TScannerControllerActions.ScanJobs_Delete, TScanMidUIs.JobList), bObject);
						break;
                    case TScannerControllerActions.ScanJobs_CompleteDelete:
                    case TScannerControllerActions.ScanJobs_CannotDelete:
						// Both outcomes share one forward, passing scannerIndex itself so the job
						// list receives whichever of the two actions arrived.
						BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(scannerIndex, TScanMidUIs.JobList), bObject);
						break;
                    case TScannerControllerActions.ScanJobs_WaittoDeleteALL:
						BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TScannerControllerActions.ScanJobs_WaittoDeleteALL, TScanMidUIs.JobList), bObject);
						break;
                    case TScannerControllerActions.ScanJobs_DeleteALL:
						if (this.IsHandleCreated == true)
						{
							this.Invoke((delegate_UpdateProc)ReturnDeleteAllScanJobs, bObject);
						}
						BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TScannerControllerActions.ScanJobs_DeleteALL, TScanMidUIs.JobList), bObject);
						break;
                    case TScannerControllerActions.ScanJobs_CompleteDeleteALL:
						BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TScannerControllerActions.ScanJobs_CompleteDeleteALL, TScanMidUIs.JobList), bObject);
						break;
					//--GroupSummary Report
                    case TScannerControllerActions.Report_GroupSummary_WaitToGenerate:
						// Each report family follows the same pattern. WaitToGenerate and Update
						// are only forwarded, while Complete and CannotGenerate also remove the
						// pending report action from the concurrent table.
						BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TScannerControllerActions.Report_GroupSummary_WaitToGenerate, TScanMidUIs.GroupSummary), bObject);
						break;
                    case TScannerControllerActions.Report_GroupSummary_Update:
						BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TScannerControllerActions.Report_GroupSummary_Update, TScanMidUIs.GroupSummary), bObject);
						break;
                    case TScannerControllerActions.Report_GroupSummary_Complete:
						// The key comes from GetKeysToCheck with the raw bObject, for both success
						// and failure, so the pending entry is cleared however generation ends.
						RemoveActionFromConcurrentTable(TAction.Grp_GenerateGroupSummaryReport, GetKeysToCheck(TAction.Grp_GenerateGroupSummaryReport, bObject));
						BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TScannerControllerActions.Report_GroupSummary_Complete, TScanMidUIs.GroupSummary), bObject);
						break;
                    case TScannerControllerActions.Report_GroupSummary_CannotGenerate:
						RemoveActionFromConcurrentTable(TAction.Grp_GenerateGroupSummaryReport, GetKeysToCheck(TAction.Grp_GenerateGroupSummaryReport, bObject));
						BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TScannerControllerActions.Report_GroupSummary_CannotGenerate, TScanMidUIs.GroupSummary), bObject);
						break;
					//--Group Summary use for scan job
                    case TScannerControllerActions.Report_GroupSummary_ForJob_WaitToGenerate:
						BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TScannerControllerActions.Report_GroupSummary_ForJob_WaitToGenerate, TScanMidUIs.JobList), bObject);
						break;
                    case TScannerControllerActions.Report_GroupSummary_ForJob_Update:
						BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TScannerControllerActions.Report_GroupSummary_ForJob_Update, TScanMidUIs.JobList), bObject);
						break;
                    case TScannerControllerActions.Report_GroupSummary_ForJob_Complete:
						// Group summary reports requested from the job level are tracked under
						// Job_GenerateGroupSummaryReport and reported to the job list panel, not
						// the group summary panel.
						RemoveActionFromConcurrentTable(TAction.Job_GenerateGroupSummaryReport, GetKeysToCheck(TAction.Job_GenerateGroupSummaryReport, bObject));
						BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TScannerControllerActions.Report_GroupSummary_ForJob_Complete, TScanMidUIs.JobList), bObject);
						break;
                    case TScannerControllerActions.Report_GroupSummary_ForJob_CannotGenerate:
						RemoveActionFromConcurrentTable(TAction.Job_GenerateGroupSummaryReport, GetKeysToCheck(TAction.Job_GenerateGroupSummaryReport, bObject));
						BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TScannerControllerActions.Report_GroupSummary_ForJob_CannotGenerate, TScanMidUIs.JobList), bObject);
						break;
					//--Scanned SQL Report
                    case TScannerControllerActions.Report_ScannedSQL_WaitToGenerate:
						BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TScannerControllerActions.Report_ScannedSQL_WaitToGenerate, TScanMidUIs.JobList), bObject);
						break;
                    case TScannerControllerActions.Report_ScannedSQL_Update:
						BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TScannerControllerActions.Report_ScannedSQL_Update, TScanMidUIs.JobList), bObject);
						break;
                    case TScannerControllerActions.Report_ScannedSQL_Complete:
						// Scanned SQL reports are tracked under Job_GenerateJobReport and
						// forwarded to the job list.
						RemoveActionFromConcurrentTable(TAction.Job_GenerateJobReport, GetKeysToCheck(TAction.Job_GenerateJobReport, bObject));
						BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TScannerControllerActions.Report_ScannedSQL_Complete, TScanMidUIs.JobList), bObject);
						break;
                    case TScannerControllerActions.Report_ScannedSQL_CannotGenerate:
						RemoveActionFromConcurrentTable(TAction.Job_GenerateJobReport, GetKeysToCheck(TAction.Job_GenerateJobReport, bObject));
						BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TScannerControllerActions.Report_ScannedSQL_CannotGenerate, TScanMidUIs.JobList), bObject);
						break;
					//--Selected Squery Report
                    case TScannerControllerActions.Report_ScannedSelectedSQL_WaitToGenerate:
						BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TScannerControllerActions.Report_ScannedSelectedSQL_WaitToGenerate, TScanMidUIs.SQLList), bObject);
						break;
                    case TScannerControllerActions.Report_ScannedSelectedSQL_Update:
						BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TScannerControllerActions.Report_ScannedSelectedSQL_Update, TScanMidUIs.SQLList), bObject);
						break;
                    case TScannerControllerActions.Report_ScannedSelectedSQL_Complete:
						// Selected SQL reports are tracked under SQL_GenerateSQLReport and
						// forwarded to the SQL list panel.
						RemoveActionFromConcurrentTable(TAction.SQL_GenerateSQLReport, GetKeysToCheck(TAction.SQL_GenerateSQLReport, bObject));
						BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TScannerControllerActions.Report_ScannedSelectedSQL_Complete, TScanMidUIs.SQLList), bObject);
						break;
                    case TScannerControllerActions.Report_ScannedSelectedSQL_CannotGenerate:
						RemoveActionFromConcurrentTable(TAction.SQL_GenerateSQLReport, GetKeysToCheck(TAction.SQL_GenerateSQLReport, bObject));
						BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TScannerControllerActions.Report_ScannedSelectedSQL_CannotGenerate, TScanMidUIs.SQLList), bObject);
						break;
                    case TScannerControllerActions.SQLList_WaitToUpdate:
						if (this.IsHandleCreated == true)
						{
							this.Invoke((delegate_UpdateProc)Return_SQLsUpdateWait, bObject);
						}
						BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TScannerControllerActions.SQLList_WaitToUpdate, TScanMidUIs.SQLList), bObject);
						break;
                    case TScannerControllerActions.SQLList_Update:
						// The update is marshalled to the UI thread with
						// delegate_GeneralProcWithObject, then the same object is forwarded to the
						// SQL list.
						this.Invoke((delegate_GeneralProcWithObject)Return_SQLsUpdate, bObject);
						BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TScannerControllerActions.SQLList_Update, TScanMidUIs.SQLList), bObject);
						break;
                    case TScannerControllerActions.SQLList_CompleteUpdate:
						if (this.IsHandleCreated == true)
						{
							this.Invoke((delegate_UpdateProc)Return_SQLsUpdateComplete, bObject);
						}
						BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TScannerControllerActions.SQLList_CompleteUpdate, TScanMidUIs.SQLList), bObject);
						break;
                    case TScannerControllerActions.UpdateGroupSummaryStatus:
						if (this.IsHandleCreated == true)
						{
							// Invoke blocks until Return_GroupStatusUpdate has run on the UI
							// thread, so the tree shows the new status before the group summary is
							// told.
							this.Invoke(new GroupUpdateHandler(this.Return_GroupStatusUpdate), (Group)bObject);
						}
						BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TScannerControllerActions.UpdateGroupSummaryStatus, TScanMidUIs.GroupSummary), (Group)bObject);
						// DoEvents lets queued window messages, including repaints, run before
						// control returns to the caller.
						System.Windows.Forms.Application.DoEvents();
						break;
                    case TScannerControllerActions.ScanJob_UpdateAbortedJob_Complete:
						// The key is built from the group held in FGroups whose GroupID matches
						// bObject, not from bObject itself. The loop stops at the first match, and
						// nothing is removed when no group matches.
						foreach (Group item in FGroups.GroupCollection)
						{
							if (item.GroupID == ((Group)bObject).GroupID)
							{
								RemoveActionFromConcurrentTable(TAction.Job_Abort, GetKeysToCheck(TAction.Job_Abort, item));
								break;
							}
						}
						break;
					default:
						break;
				}
			}
            else if (aAction is TScannerMidUIActions)
			{
                TScannerMidUIActions scannerMidIndex = (TScannerMidUIActions)aAction;
				switch (scannerMidIndex)
				{
                    case TScannerMidUIActions.DobuleClickGroup:
						// When the group list is already loaded, the tree focus moves at once.
						// Otherwise a load is requested and the group is recorded in
						// FocusNodeGroup instead, since the tree has no group nodes yet.
						if (FGroups != null)
						{
							ChangeFocusTreeNode(bObject as Group);
						}
						else
						{
							this.GetGroupList();
							FocusNodeGroup = bObject as Group;
						}
						break;
                    case TScannerMidUIActions.BaseUILoaded:
						//Judge whether Node type is scanner node, if yes then update mid window
						if ((GetNodeType(trlNav.FocusedNode) == NodeTypes.Scanner) && (FGroups == null))
						{
							this.GetGroupList();
						}
						break;
                    case TScannerMidUIActions.RestoreLayouts:
						ResetDefaultLayout();
						break;
                    case TScannerMidUIActions.DeleteGroup:
						// If bObject is not a Groups, nothing is deleted and the summary is not
						// refreshed.
						Groups aGroupsDelete = bObject as Groups;
						object ReturnedDelete = null;
						if (aGroupsDelete != null)
						{
							ReturnedDelete = DeleteGroupProcess(aGroupsDelete.GroupCollection);
						}
						// The group summary is refreshed with the current FGroups only when
						// DeleteGroupProcess returns a non-null value.
						if (ReturnedDelete != null)
						{
							//goto Group Summary page to show info again
							BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TScannerMidUIActions.UpdateGroupSummaryUI, TScanMidUIs.GroupSummary), FGroups);
						}
						break;
                    case TScannerMidUIActions.ModifyOneGroup:
						Group aGroupModify = bObject as Group;
						if (aGroupModify != null)
						{
							// Action_OnTree returns the modified group, or null. The tree node is
							// renamed only when a group list is loaded.
							object ReturnedModify = Action_OnTree(TAction.Grp_ModifyGroup, aGroupModify);
							if ((ReturnedModify != null) && (FGroups != null))
							{
								Group aGroupModified = (Group)ReturnedModify;
								//Update the grouppname
								this.ModifyGroup(aGroupModified);
							}
							if (ReturnedModify != null)
							{
								// The returned group is looked up again by the original GroupID
								// after the modification. If Action_OnTree returned null, the
								// caller gets null.
								result = GetSelectedGroup(aGroupModify.GroupID);
							}
							else
							{
								result = null;
							}
						}
						break;
                    case TScannerMidUIActions.FocusedJobChanged:
						// The cast requires a ScanJob. Only its JobID is used to move the focus.
						ScanJob aScanJob = (ScanJob)bObject;
						FocusJob(aScanJob.JobID);
						break;
                    case TScannerMidUIActions.ScanJobDelete:
                        // Delete requests from the job list are passed to the controller with
                        // bObject as a Group, which is null for any other type.
                        ExecuteInController_Dispatcher(TScannerUIActions.ScanJob_Delete, bObject as Group);
						break;
                    case TScannerMidUIActions.ScanJobDeleteAll:
                        ExecuteInController_Dispatcher(TScannerUIActions.ScanJob_DeleteALL, bObject as Group);
						break;
                    case TScannerMidUIActions.ModifyScanJob:
						// Both this case and DropTempTables use the HandleReturnModifyScanJob
						// delegate type to run a method synchronously on the UI thread.
						this.Invoke(new HandleReturnModifyScanJob(ReturnModifyScanJob), bObject);
						break;
                    case TScannerMidUIActions.DropTempTables:
						this.Invoke(new HandleReturnModifyScanJob(DropAllTempTables), bObject);
						break;
                    case TScannerMidUIActions.GetSQLListForScanComplete:
						// With a handle the work is marshalled to the UI thread. Without one it
						// runs directly on the calling thread, so the request is not dropped.
						if (this.IsHandleCreated == true)
						{
							this.Invoke((delegate_GeneralProcWithObject)GetSQLListForScanComplete, bObject);
						}
						else
						{
							GetSQLListForScanComplete(bObject);
						}
						break;
                    case TScannerMidUIActions.InsertJob:
                        ExecuteInController_Dispatcher(TScannerUIActions.ScanJob_Insert, bObject);
						break;
                    case TScannerMidUIActions.ModifyGroupStatusForWaitUpdate:
						//Update the group status to UI
						FocusNodeGroup = (Group)bObject;
						if (this.IsHandleCreated == true)
						{
							this.Invoke(new GroupUpdateHandler(this.Return_GroupStatusUpdate), (Group)bObject);
						}
						BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TScannerMidUIActions.ModifyGroupStatusForWaitUpdate, TScanMidUIs.GroupSummary), bObject);
						break;
                    case TScannerMidUIActions.ModifyGroupStatus:
						// ModifyGroupStatus and ChangeScanJobUserComment receive null if bObject
						// is not a Group.
						this.ModifyGroupStatus(bObject as Group);
						break;
                    case TScannerMidUIActions.ChangeUserComments:
						ChangeScanJobUserComment(bObject as Group);
						break;
					//--Group Summary Report on Group level
                    case TScannerMidUIActions.GenerateGroupSummaryReport_ForGroup:
                        // Report requests from the mid panels are turned into the controller's
                        // *_Request actions. The later Complete or CannotGenerate notices come
                        // back through the controller branch above.
                        ExecuteInController_Dispatcher(TScannerUIActions.GenerateGroupSummaryReport_Request, bObject);
						break;
                    case TScannerMidUIActions.GenerateGroupSummaryReport_ForJob:
                        ExecuteInController_Dispatcher(TScannerUIActions.GenerateGroupSummaryReport_ForJob_Request, bObject);
						break;
					//--Scanned SQL Report
                    case TScannerMidUIActions.GenerateJobReport_ForJob:
                        ExecuteInController_Dispatcher(TScannerUIActions.GenerateScannedSQLReport_Request, bObject);
						break;
					//--Selected SQL Report
                    case TScannerMidUIActions.GenerateSQLReport_ForSQL:
                        ExecuteInController_Dispatcher(TScannerUIActions.GenerateScannedSelectedSQLReport_Request, bObject);
						break;
                    case TScannerMidUIActions.SetFocusSQLNode:
						Group aGroup = (Group)bObject;
						// Group is cast before Invoke, so a wrong type fails on the calling thread
						// rather than inside the UI-thread call.
						this.Invoke(new delegate_SetFoucsNode(SetFocusSQLNode), aGroup);
						break;
                    case TScannerMidUIActions.SendSQLToOptimize:
						// Both SQL hand-off actions require bObject to be a TSQL.
						SendSQLToOptimize((TSQL)bObject);
						break;
                    case TScannerMidUIActions.SendSQLToPlanControl:
						SendSQLToPlanControl((TSQL)bObject);
						break;

					default:
						break;
				}
			}
			return result;
		}

		/// <summary>
		/// Restore layouts to default values
		/// </summary>
		public static void ResetDefaultLayout()
		{
			// Any exception from the wizard's reset is logged and swallowed, so the RestoreLayouts
			// action never throws from here.
			try
			{
				frmAddJobWizard.ResetDefaultLayout(FCurrentModule);
			}
			catch (Exception e)
			{
                TBaseLogMessage.SendError((LogCategory)C_ProblematicSQL, e.ToString());
			}
		}

		#endregion public Method

		#region Private Event
		private void barBtnRenameGroup_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// The flag is cleared first, even when no node is focused and nothing else happens.
			FAllowBackTheFocuseNode = false;
			DevExpress.XtraTreeList.Nodes.TreeListNode FocusedNode = trlNav.FocusedNode;
			if (FocusedNode != null)
			{
				Group aGroup = GetGroupByTreeNode(FocusedNode);
				// Column 0 is filled with the group's stored name before editing, so the editor
				// opens on the group name rather than whatever the node displays.
				FocusedNode.SetValue(0, aGroup.GroupName);
				// Editing is enabled on both the tree and its first column before ShowEditor,
				// since the editor opens only when both allow it.
				trlNav.OptionsBehavior.Editable = true;
				trlNav.Columns[0].OptionsColumn.AllowEdit = true;
				trlNav.ShowEditor();
			}
		}

        private void SendSQLToOptimize(TSQL aSQL)
        {
            // The connection profile, database and schema all come from the currently selected
            // scan job, not from the SQL.
            ScanJob job = GetSelectJob();

            bool Continue = TConnectionManager.CheckConnProfile(job.ConnectionProfile);

            // If the connection profile check fails, the method returns without sending anything.
            if (!Continue) return;

            WFSSQLToLab sqlToLab = new WFSSQLToLab();
            sqlToLab.ConnectionProfile = job.ConnectionProfile;
            sqlToLab.SetDatabase = job.ParsingDatabase;
            sqlToLab.SetSchema = job.ParsingSchema;
            sqlToLab.HasCursorConvestion = aSQL.CheckSpecialConversion(TConversionType.CursorRepalce);
            System.Text.StringBuilder aSB;
            TSQLText aSQLText = aSQL.ConvertedSQL;
            // The converted SQL text is preferred. The original text is used only when the
            // converted text is null or empty.
            if (string.IsNullOrEmpty(aSQLText.SQLText))
            {
                TSQLText OrigSQLText = aSQL.OriginalSQL;
                sqlToLab.SQLText = OrigSQLText.SQLText;
            }
            else
                sqlToLab.SQLText = aSQL.ConvertedSQL.SQLText;            

            if (aSQL.TempTableList != null && aSQL.TempTableList.Count > 0)
            {
                aSB = new System.Text.StringBuilder();
                foreach (TTempTable item in aSQL.TempTableList)
                {
                    // A separator is added only once the builder already holds text. For temp
                    // tables A and B the script becomes "A\r\nB", with no leading or trailing line
                    // break.
                    if (aSB.ToString() != string.Empty)
                        aSB.Append("\r\n");
                    aSB.Append(item.FormartedSQL);
                }
                sqlToLab.TempTableScript = aSB.ToString();
            }

            // Bind variables are attached only when the list exists and has at least one entry.
            // Otherwise BindVarsList keeps whatever WFSSQLToLab sets by default.
            if (aSQL.BindVariableList != null && aSQL.BindVariableList.Count > 0)
                sqlToLab.BindVarsList = aSQL.BindVariableList;

            // The filled request is handed to the controller as ScanJob_DoOptimizeSQLinSQLab, and
            // nothing is returned to the caller.
            ExecuteInController_Dispatcher(TScannerUIActions.ScanJob_DoOptimizeSQLinSQLab, sqlToLab);
        }
		#endregion
	}
}
