/*
 * Receives scanner progress notifications and requests from sibling panels, and turns them into
 * updates of the scan-job grid, the shared table of in-flight actions and the toolbar state.
 * ExecuteInUIFromUserControl is the single entry point. Controller notifications often arrive off
 * the UI thread, so each grid update goes through Invoke to a Return_ or Update method, and the
 * control's own return value is passed back to the caller. Many cases also forward the job or
 * group to the group-list or SQL-list panels through BaseUserControlObj. FSelectedGroup is the
 * shared state most cases check first. The rest of the file persists the dock, bar, grid and
 * detail layouts, and wires toolbar buttons to Action_OnGrid.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business.DebugLog;
using Quest.Tuning.SQLSvr.Common;
using ActiproSoftware.UIStudio.Dock;
using Quest.Tuning.Common.Business;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.Utils;
using DevExpress.XtraCharts;
using DevExpress.Data;
using DevExpress.XtraReports.UI;
using Quest.Tuning.Preferences;
using Quest.Tuning.MessageBox;
using System.Diagnostics;
using System.Resources;
using DevExpress.XtraPrinting;

namespace Quest.Tuning.SQLSvr.Scanner
{
    public partial class ucScanJobMidUI : BaseUserControlMidLvl
    {
        /// <summary>
        /// Dispatches on the runtime type of aAction: TScannerControllerActions come from the scan
        /// controller, and TScannerMidUIActions come from sibling panels. Any other type falls
        /// through and returns null. The result is whatever the Invoked Return_ method returned for
        /// the last row it updated, or null when nothing was invoked or the control has no window
        /// handle.
        /// </summary>
        public override object ExecuteInUIFromUserControl(object aAction, object bObject)
        {
            // Every incoming action is logged before dispatch, including ones the switches ignore.
            TBaseLogMessage.SendLog(LogCategory.Scanner, "ExecuteInUI - ucScanJobMidUI : Action[" + aAction + "]");
            object lReturn = null;
            // A key in the concurrent action table is a two-item list holding the group ID and
            // then the job ID as text. lActionIDList batches such keys so that
            // RemoveActionFromConcurrentTable can clear several jobs in one call.
            System.Collections.Generic.List<string> lActionID = new System.Collections.Generic.List<string>();
            System.Collections.Generic.List<System.Collections.Generic.List<string>> lActionIDList = new System.Collections.Generic.List<System.Collections.Generic.List<string>>();
            // The as-cast leaves lGroup null when the payload is a ScanJob or another type, so
            // only cases whose payload is a Group read it.
            Group lGroup = bObject as Group;

            if (aAction is TScannerControllerActions)
            {
                TScannerControllerActions lAction = (TScannerControllerActions)aAction;

                switch (lAction)
                {
                    // Each job of the aborted group has its progress row redrawn on the UI thread
                    // and is then pushed to the group list, so both views show the final state.
                    // The IsHandleCreated check skips Invoke, which needs a window handle, but the
                    // group list is still updated.
                    case TScannerControllerActions.ScanJobs_CompleteAbort:
                        foreach (ScanJob lJob in lGroup.ScanJobs)
                        {
                            if (this.IsHandleCreated)
                                lReturn = this.Invoke(new delegate_UpdateJobWithReturnObj(Return_ScanJobScanningProgressUpdate), new object[] { lJob });

                            BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TScannerMidUIActions.ModifyScanJob, TScanMidUIs.GroupList), lJob);
                        }

                        // The toolbar is refreshed once, after all jobs, rather than once per job.
                        if (this.IsHandleCreated)
                            this.Invoke(new delegate_GeneralProc(UpdateActions));

                        break;
                    case TScannerControllerActions.ScanJobs_CompleteAbort_ClearAbortingJobProgress:
                        // The status of each job is written into its table entry first, and only
                        // afterwards are all AbortJob entries removed in one batch. For example,
                        // group "G1" with jobs 3 and 5 yields the keys ["G1","3"] and ["G1","5"].
                        foreach (ScanJob lJob in lGroup.ScanJobs)
                        {
                            lActionID = new System.Collections.Generic.List<string>();
                            lActionID.Add(lGroup.GroupID);
                            lActionID.Add(lJob.JobID.ToString());
                            lActionIDList.Add(lActionID);
                            UpdateConcurrentTableStatus(lActionID, lJob.Status);
                        }

                        RemoveActionFromConcurrentTable(TAction.AbortJob, lActionIDList);

                        if (this.IsHandleCreated)
                            this.Invoke(new delegate_GeneralProc(UpdateActions));
                        break;
                    // The Wait, Update and Complete notifications bracket a refresh of the job
                    // list, and each one is handed to its own Return_ method on the UI thread.
                    case TScannerControllerActions.ScanJobs_WaitToUpdate:
                        if (this.IsHandleCreated)
                            lReturn = this.Invoke(new delegate_GeneralProcWithReturnObj(Return_ScanJobsWaitToUpdate));
                        break;
                    case TScannerControllerActions.ScanJobs_Update:
                        // FSelectedGroup is replaced before the UI thread runs, so later cases
                        // that compare GroupID against it see this group.
                        FSelectedGroup = lGroup;

                        if (this.IsHandleCreated)
                            lReturn = this.Invoke(new delegate_UpdateJobWithReturnObj(Return_ScanJobsUpdate), new object[] { bObject });

                        break;
                    case TScannerControllerActions.ScanJobs_CompleteUpdate:
                        if (this.IsHandleCreated)
                            lReturn = this.Invoke(new delegate_GeneralProcWithReturnObj(Return_ScanJobsCompleteUpdate));
                        break;
                    // The waiting job's row is redrawn and then sent to the group list. After that
                    // the SQL list is re-initialised for FSelectedGroup, the group currently
                    // selected, which is not taken from the job itself.
                    case TScannerControllerActions.ScanJob_WaitToScan:
                        if (this.IsHandleCreated)
                            lReturn = this.Invoke(new delegate_UpdateJobWithReturnObj(Return_ScanJobScanningProgressUpdate), new object[] { bObject });

                        BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TScannerMidUIActions.ModifyScanJob, TScanMidUIs.GroupList), bObject);

                        BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TScannerMidUIActions.InitSQLList, TScanMidUIs.SQLList), FSelectedGroup);

                        // Pumps pending window messages so the repaints show while the scan is
                        // still running.
                        Application.DoEvents();
                        break;
                    case TScannerControllerActions.ScanJob_Scanning:
                        if (this.IsHandleCreated)
                            lReturn = this.Invoke(new delegate_UpdateJobWithReturnObj(Return_ScanJobScanningProgressUpdate), new object[] { bObject });
                        BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TScannerMidUIActions.ModifyScanJob, TScanMidUIs.GroupList), bObject);

                        Application.DoEvents();
                        break;
                    // When jobs cannot be dispatched, each one is reset to Job_Blank before being
                    // redrawn and forwarded. Its ScanJob entry in the action table is then
                    // cleared. The toolbar refresh after the block runs even when the payload is
                    // not a Group.
                    case TScannerControllerActions.ScanJob_CannotDispatchToScan:
                        if (lGroup != null)
                        {
                            foreach (ScanJob x in lGroup.ScanJobs)
                            {
                                x.Status = TScanStatus.Job_Blank;
                                if (this.IsHandleCreated)
                                    lReturn = this.Invoke(new delegate_UpdateJobWithReturnObj(Return_ScanJobScanningProgressUpdate), new object[] { x });
                                BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TScannerMidUIActions.ModifyScanJob, TScanMidUIs.GroupList), x);
                                lActionID = new System.Collections.Generic.List<string>();
                                lActionID.Add(x.GroupID);
                                lActionID.Add(x.JobID.ToString());
                                lActionIDList.Add(lActionID);
                                RemoveActionFromConcurrentTable(TAction.ScanJob, lActionIDList);
                            }
                        }

                        if (this.IsHandleCreated)
                            this.Invoke(new delegate_GeneralProc(UpdateActions));
                        break;

                    // A failed scan and a finished scan share one path: redraw the row, clear the
                    // job's ScanJob entry, and forward the job to the group list.
                    case TScannerControllerActions.ScanJob_CannotScan:
                    case TScannerControllerActions.ScanJob_CompleteScan:
                        if (this.IsHandleCreated)
                            lReturn = this.Invoke(new delegate_UpdateJobWithReturnObj(Return_ScanJobScanningProgressUpdate), new object[] { bObject });


                        // The row refresh above has already run when a payload that is not a
                        // ScanJob returns here. Its result is dropped, and both the table cleanup
                        // and the toolbar refresh are skipped.
                        if (!(bObject is ScanJob))
                            return null;

                        lActionID = new System.Collections.Generic.List<string>();
                        lActionID.Add((bObject as ScanJob).GroupID);
                        lActionID.Add((bObject as ScanJob).JobID.ToString());
                        lActionIDList.Add(lActionID);
                        RemoveActionFromConcurrentTable(TAction.ScanJob, lActionIDList);

                        BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TScannerMidUIActions.ModifyScanJob, TScanMidUIs.GroupList), bObject);

                        // Only a finished scan asks the group list to fetch the job's SQL list;
                        // CannotScan stops after the job update.
                        if (lAction == TScannerControllerActions.ScanJob_CompleteScan)
                        { 
                            BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TScannerMidUIActions.GetSQLListForScanComplete, TScanMidUIs.GroupList), bObject);
                        }


                        if (this.IsHandleCreated)
                            this.Invoke(new delegate_GeneralProc(UpdateActions));
                        break;


                    // Both outcomes of SendToUIA only clear the job's SendJobToUIA entry. No grid
                    // or toolbar refresh happens here.
                    case TScannerControllerActions.SendToUIA_Error:
                    case TScannerControllerActions.SendToUIA_Complete:
                        lActionID = new System.Collections.Generic.List<string>();
                        lActionID.Add((bObject as ScanJob).GroupID);
                        lActionID.Add((bObject as ScanJob).JobID.ToString());
                        lActionIDList.Add(lActionID);
                        RemoveActionFromConcurrentTable(TAction.SendJobToUIA, lActionIDList);
                        break;

                    // Two nested ifs without braces: the row update runs only when a group is
                    // selected, the payload's group matches it, and a handle exists.
                    case TScannerControllerActions.ScanJobs_WaittoDelete:
                        if ((FSelectedGroup != null) && (Group.Parse(bObject).GroupID == FSelectedGroup.GroupID))
                        if (this.IsHandleCreated)
                            lReturn = this.Invoke(new delegate_UpdateJobWithReturnObj(Return_ScanJobsWaitToDelete), new object[] { bObject });

                        break;
                    case TScannerControllerActions.ScanJobs_Delete:
                        // The DeleteJob entries of every job in the payload group are cleared
                        // whether or not that group is selected. Only the grid refresh below
                        // depends on the selection.
                        if (bObject != null)
                        {
                            lActionIDList = new System.Collections.Generic.List<System.Collections.Generic.List<string>>();
                            foreach (ScanJob lScanJob in lGroup.ScanJobs)
                            {
                                lActionID = new System.Collections.Generic.List<string>();
                                lActionID.Add(lGroup.GroupID.ToString());
                                lActionID.Add(lScanJob.JobID.ToString());
                                lActionIDList.Add(lActionID);
                            }
                            RemoveActionFromConcurrentTable(TAction.DeleteJob, lActionIDList);
                        }
                        if ((FSelectedGroup != null) && (Group.Parse(bObject).GroupID == FSelectedGroup.GroupID))
                        if (this.IsHandleCreated)
                            lReturn = this.Invoke(new delegate_UpdateJobWithReturnObj(Return_ScanJobsDelete), new object[] { bObject });

                        break;
                    // Deletion has finished, so only the toolbar state needs recomputing.
                    case TScannerControllerActions.ScanJobs_CompleteDelete:
                        if (this.IsHandleCreated)
                            this.Invoke(new delegate_GeneralProc(UpdateActions));
                        break;
                    case TScannerControllerActions.ScanJobs_CannotDelete:
                        // A delete error is ignored unless the group of the jobs left undeleted is
                        // the selected group.
                        if (((TScanDeleteJobError)bObject).JobsNotDeleted.GroupID != FSelectedGroup.GroupID)
                            return null;

                        if (this.IsHandleCreated)
                            lReturn = this.Invoke(new delegate_UpdateJobWithReturnObj(Return_ScanJobsCannotDelete), new object[] { bObject });
                        break;
                    // Delete-all mirrors single delete, but its removed entries are filed under
                    // DeleteAllJob, and the grid refresh has no selected-group check.
                    case TScannerControllerActions.ScanJobs_WaittoDeleteALL:
                        if (this.IsHandleCreated)
                            lReturn = this.Invoke(new delegate_GeneralProcWithReturnObj(Return_ScanJobsWaitToDeleteAll));
                        break;
                    case TScannerControllerActions.ScanJobs_DeleteALL:
                        if (bObject != null)
                        {
                            lActionIDList = new System.Collections.Generic.List<System.Collections.Generic.List<string>>();
                            foreach (ScanJob lScanJob in lGroup.ScanJobs)
                            {
                                lActionID = new System.Collections.Generic.List<string>();
                                lActionID.Add(lGroup.GroupID.ToString());
                                lActionID.Add(lScanJob.JobID.ToString());
                                lActionIDList.Add(lActionID);
                            }
                            RemoveActionFromConcurrentTable(TAction.DeleteAllJob, lActionIDList);
                        }
                        if (this.IsHandleCreated)
                            lReturn = this.Invoke(new delegate_GeneralProcWithReturnObj(Return_ScanJobsDeleteAll));
                        break;
                    case TScannerControllerActions.ScanJobs_CompleteDeleteALL:
                        if (this.IsHandleCreated)
                            lReturn = this.Invoke(new delegate_GeneralProcWithReturnObj(Return_ScanJobsCompleteDeleteAll));
                        break;
                    case TScannerControllerActions.ScanJob_WaitToAdd:
                        // Add notifications for a group other than the selected one return null,
                        // because the grid shows only the selected group's jobs.
                        if (((CommonScanGroup)bObject).GroupID != FSelectedGroup.GroupID)
                            return null;

                        if (this.IsHandleCreated)
                            lReturn = this.Invoke(new delegate_GeneralProcWithReturnObj(Return_ScanJobWaitToAdd));
                        break;
                    case TScannerControllerActions.ScanJob_Add:
                        if (((CommonScanGroup)bObject).GroupID != FSelectedGroup.GroupID)
                            return null;

                        if (this.IsHandleCreated)
                            lReturn = this.Invoke(new delegate_UpdateJobWithReturnObj(Return_ScanJobAdd), new object[] { bObject });
                        break;
                    case TScannerControllerActions.ScanJob_CompleteAdd:
                    // A completed add and a rejected add end the add-wait state in the same way.
                    case TScannerControllerActions.ScanJob_CannotBeAdded:
                        if (Group.Parse(bObject).GroupID != FSelectedGroup.GroupID)
                            return null;

                        if (this.IsHandleCreated)
                            lReturn = this.Invoke(new delegate_GeneralProcWithReturnObj(Return_ScanJobCompleteAdd));
                        break;


                    // Unlike most cases, these Invokes have no IsHandleCreated guard. The toolbar
                    // is refreshed before the report is built.
                    case TScannerControllerActions.Report_ScannedSQL_Complete:
                        this.Invoke(new delegate_GeneralProc(UpdateActions));
                        this.Invoke(new delegate_GenerateScannedSQLReport(GenerateScannedSQLReport), new object[] { bObject });
                        break;
                    case TScannerControllerActions.Report_ScannedSQL_WaitToGenerate:
                    case TScannerControllerActions.Report_ScannedSQL_Update:
                    case TScannerControllerActions.Report_ScannedSQL_CannotGenerate:
                        // The status bar names the first job of the group, so a group with no jobs
                        // leaves FStatusText unchanged. For example, a group whose first job is
                        // "Job A" gets StatusBar_ReportingText formatted with "Job A".
                        if (bObject != null)
                            if (Group.Parse(bObject).ScanJobs.Count > 0)
                                FStatusText = String.Format(rcScanner.StatusBar_ReportingText, Group.Parse(bObject).ScanJobs[0].Name);

                        if (this.IsHandleCreated)
                            this.Invoke(new delegate_GeneralProc(UpdateActions));
                        break;

                    // The group-summary report is built before the toolbar refresh, which is the
                    // reverse of the scanned-SQL order above.
                    case TScannerControllerActions.Report_GroupSummary_ForJob_Complete:
                        this.Invoke(new delegate_GenerateGroupSummaryReport(GenarateGroupSummaryReport), new object[] { bObject });
                        this.Invoke(new delegate_GeneralProc(UpdateActions));
                        break;
                    case TScannerControllerActions.Report_GroupSummary_ForJob_WaitToGenerate:
                    case TScannerControllerActions.Report_GroupSummary_ForJob_Update:
                    case TScannerControllerActions.Report_GroupSummary_ForJob_CannotGenerate:
                        // The group-summary status text names the group itself rather than one of
                        // its jobs.
                        if (bObject != null)
                            FStatusText = String.Format(rcScanner.StatusBar_ReportingText, Group.Parse(bObject).GroupName);

                        if (this.IsHandleCreated)
                            this.Invoke(new delegate_GeneralProc(UpdateActions));
                        break;

                    // Both script stages redraw the job's workflow progress; no table entry is
                    // touched.
                    case TScannerControllerActions.CreateBMFScript_Wait:
                    case TScannerControllerActions.CreateBMFScript_Processing:
                        if (this.IsHandleCreated)
                            lReturn = this.Invoke(new delegate_UpdateJobWithReturnObj(Return_ScanJobWorkflowProgressUpdate), new object[] { bObject });
                        break;

                    // The layouts are written before closing so that the next LoadLayout restores
                    // them.
                    case TScannerControllerActions.CloseAll_Request:
                        SaveLayout();
                        break;

                    // The first job and the action value are both passed, so UpdateTempTableStatus
                    // can tell Wait, Error and Invalid apart. Error, below, has no group check and
                    // passes no job.
                    case TScannerControllerActions.ScannerTempTableBindVarReq_Wait:
                        if (lGroup.GroupID != FSelectedGroup.GroupID)
                            return null;

                        this.Invoke(new delegate_GeneralProcWithControllerActionPara(UpdateTempTableStatus), new object[] { lGroup.ScanJobs[0], aAction });
                        break;
                    case TScannerControllerActions.ScannerTempTableBindVarReq_Error:
                        this.Invoke(new delegate_GeneralProcWithControllerActionPara(UpdateTempTableStatus), new object[] { null, aAction });
                        break;
                    // The UI shows the invalid state only for the selected group, but the
                    // TempTable_Add entry keyed by the group's first job is cleared for any group.
                    case TScannerControllerActions.ScannerTempTableBindVarReq_Invalid:
                        if (lGroup.GroupID == FSelectedGroup.GroupID)
                            this.Invoke(new delegate_GeneralProcWithControllerActionPara(UpdateTempTableStatus), new object[] { lGroup.ScanJobs[0], aAction });

                        lActionID = new System.Collections.Generic.List<string>();
                        lActionIDList = new System.Collections.Generic.List<System.Collections.Generic.List<string>>();
                        lActionID.Add(lGroup.GroupID.ToString());
                        lActionID.Add(lGroup.ScanJobs[0].JobID.ToString());
                        lActionIDList.Add(lActionID);
                        RemoveActionFromConcurrentTable(TAction.TempTable_Add, lActionIDList);
                        break;
                    // A completed request for another group returns before its TempTable_Add entry
                    // is cleared. For the selected group, the entry is removed, and bind variables
                    // and temp tables are applied to its first job only if the temp table manager
                    // reports a successful save.
                    case TScannerControllerActions.ScannerTempTableBindVarReq_Complete:
                        if (lGroup.GroupID != FSelectedGroup.GroupID)
                            return null;

                        lActionID = new System.Collections.Generic.List<string>();
                        lActionIDList = new System.Collections.Generic.List<System.Collections.Generic.List<string>>();
                        lActionID.Add(lGroup.GroupID.ToString());
                        lActionID.Add(lGroup.ScanJobs[0].JobID.ToString());
                        lActionIDList.Add(lActionID);
                        RemoveActionFromConcurrentTable(TAction.TempTable_Add, lActionIDList);

                        if (FfrmTempTableManager.SaveTempTableSuccess)
                            this.Invoke(new delegate_GeneralProcSendTune(ModifyBindVarAndTempTable), new object[] { FSelectedGroup.ScanJobs[0] });
                        break;

                    // When the IDs match, the incoming group object replaces the selected one, so
                    // later reads see its content.
                    case TScannerControllerActions.ScannerTempTableBindVarReq_Content:
                        if (lGroup.GroupID != FSelectedGroup.GroupID)
                            return null;

                        FSelectedGroup = lGroup;

                        break;
                    // Modify time and status are copied into the selected group only when the
                    // incoming group is newer or its status differs. The two fields are written
                    // under a lock on the group object, and the group list is notified in every
                    // case.
                    case TScannerControllerActions.UpdateGroupSummaryStatus:
                        if (FSelectedGroup.GroupID == lGroup.GroupID)
                        {
                            if (lGroup.ModifyDT > FSelectedGroup.ModifyDT || FSelectedGroup.GroupStatus != lGroup.GroupStatus)
                            {
                                lock (FSelectedGroup)
                                {
                                    FSelectedGroup.ModifyDT = lGroup.ModifyDT;
                                    FSelectedGroup.GroupStatus = lGroup.GroupStatus;
                                }
                            }
                        }

                        BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(aAction, TScanMidUIs.GroupList), lGroup);
                        break;

                    #region Aborting
                    // Entries are collected for every job and then cleared in a single ScanJob
                    // removal.
                    case TScannerControllerActions.ScanJob_UpdateAbortedJob_Wait:
                        foreach (ScanJob lScanJob in lGroup.ScanJobs)
                        {
                            lActionID = new System.Collections.Generic.List<string>();
                            lActionID.Add(lGroup.GroupID);
                            lActionID.Add(lScanJob.JobID.ToString());
                            lActionIDList.Add(lActionID);
                        }
                        RemoveActionFromConcurrentTable(TAction.ScanJob, lActionIDList);

                        if (this.IsHandleCreated)
                            this.Invoke(new delegate_GeneralProc(UpdateActions));
                        break;
                    // The aborted jobs' final state is redrawn and forwarded one job at a time,
                    // followed by a single toolbar refresh.
                    case TScannerControllerActions.ScanJob_UpdateAbortedJob_Content:
                        foreach (ScanJob lScanJob in lGroup.ScanJobs)
                        {
                            if (this.IsHandleCreated)
                                lReturn = this.Invoke(new delegate_UpdateJobWithReturnObj(Return_ScanJobScanningProgressUpdate), new object[] { lScanJob });

                            BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TScannerMidUIActions.ModifyScanJob, TScanMidUIs.GroupList), lScanJob);
                        }

                        if (this.IsHandleCreated)
                            this.Invoke(new delegate_GeneralProc(UpdateActions));

                        break;
                    // Completion is forwarded to the group list under the controller action
                    // itself, not as ModifyScanJob.
                    case TScannerControllerActions.ScanJob_UpdateAbortedJob_Complete:
                        BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TScannerControllerActions.ScanJob_UpdateAbortedJob_Complete, TScanMidUIs.GroupList), bObject);

                        if (this.IsHandleCreated)
                            this.Invoke(new delegate_GeneralProc(UpdateActions));
                        break;
                    #endregion
                    default:
                        break;
                }

            }
            else if (aAction is TScannerMidUIActions)
            {
                TScannerMidUIActions lAction = (TScannerMidUIActions)aAction;

                switch (lAction)
                {
                    // These two requests are accepted without doing anything in this panel.
                    case TScannerMidUIActions.UpdateGroupSummaryStatus:
                        break;
                    case TScannerMidUIActions.ModifyGroupStatusForWaitUpdate:
                        break;
                    case TScannerMidUIActions.BringMidUIToFront:
                        this.BringToFront();
                        break;
                    case TScannerMidUIActions.UpdateJobListUI:
                        // The selected group becomes a copy without jobs, and the grid is bound to
                        // a new empty list. The list then stays empty until UpdateJobListUI fills
                        // it, which runs directly or through Invoke depending on the calling
                        // thread.
                        FSelectedGroup = (Group)(lGroup.CloneWithoutJobs());
                        FCurrentJobList = new ScanJobs();
                        grdScanJobs.DataSource = FCurrentJobList;

                        if (this.InvokeRequired)
                            this.Invoke(new delegate_GeneralProcWithParam(UpdateJobListUI), new object[] { bObject });
                        else
                            UpdateJobListUI(bObject);
                        break;
                    case TScannerMidUIActions.FocusedGroupChanged:
                        // Unlike UpdateJobListUI, this keeps the group object itself rather than a
                        // copy, and only clears the grid.
                        FSelectedGroup = lGroup;
                        FCurrentJobList = new ScanJobs();
                        grdScanJobs.DataSource = FCurrentJobList;
                        break;
                    case TScannerMidUIActions.BaseUILoaded:
                        // The connection list is filled first, and the guideline page is then
                        // brought to the front.
                        InitConnectionList();
                        BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TScannerMidUIActions.BringMidUIToFront, TScanMidUIs.GuidelinePage), null);
                        break;
                    case TScannerMidUIActions.LoadLayouts:
                        LoadLayout();
                        // A loaded detail layout shows every row: the focused job's type sets the PA rows again.
                        BindDataToCardView();
                        break;
                    case TScannerMidUIActions.RestoreLayouts:
                        ResetDefaultLayout();
                        break;
                    case TScannerMidUIActions.AbortGetSQLListForScanningJobs:
                        // An abort is requested only while a group is scanning, and it covers all
                        // jobs through Action_OnGrid on the UI thread.
                        if (FScanningGroup != null)
                            this.Invoke(new delegate_ActionOnGrid(Action_OnGrid), new object[] { TAction.AbortGetSQLList, TSqlsvrCommon.TActionScope.AllJobs });
                        break;
                    default:
                        break;
                }
            }

            return lReturn;
        }


        #region Avamar

        #region Layouts

        //
        // Load dock, grid, band group layout from xml files
        //
        public void LoadLayout()
        {
            System.Resources.ResourceManager lrs = rcLayouts.ResourceManager;
            SaveLoadLayout.LoadDockManager(lrs, this.dockManager1, fileScannerLayout);
            SaveLoadLayout.LoadBarManager(lrs, this.barManagerJobList, filebarJobList);

            // The try/finally ensures the grid view leaves layout-restore mode even if loading
            // throws.
            try
            {
                grdViewScanJob.BeginRestoreLayout();
                SaveLoadLayout.LoadBandGridView(lrs, this.grdViewScanJob, filegridScanJob);
            }
            finally
            {
                grdViewScanJob.EndRestroeLayout();
            }


            SaveLoadLayout.LoadVGrid(lrs, this.vgrdControlJobDetail, filecardViewScanJob);
            // After the bar layout loads, the show-caption button is synced with the first link of
            // the scan menu.
            TCommonPopupActions.ToolBar.RefreshShowCaptionState(btnShowCaption, btnScanMenu.Links[0]);
        }

        //
        // Save all layouts
        //
        private void SaveLayout()
        {
            SaveLoadLayout.SaveDockManager(this.dockManager1, fileScannerLayout);
            SaveLoadLayout.SaveBarManager(this.barManagerJobList, filebarJobList);
            SaveLoadLayout.SaveBandGridView(this.grdViewScanJob, filegridScanJob);
            SaveLoadLayout.SaveVGrid(this.vgrdControlJobDetail, filecardViewScanJob);
        }

        //
        // Delete all saved layout
        //
        public static void ResetDefaultLayout()
        {
            try
            {
                frmTempTableManager.ResetDefaultLayout(FCurrentModule, TSqlsvrCommon.TLayoutsSubName.TempTableWindow);

                SaveLoadLayout.DeleteLayout(fileScannerLayout);
                SaveLoadLayout.DeleteLayout(filebarJobList);
                SaveLoadLayout.DeleteLayout(filegridScanJob);
                SaveLoadLayout.DeleteLayout(filecardViewScanJob);
            }
            catch (Exception ex)
            {
                TBaseLogMessage.SendError(LogCategory.Scanner, ex.ToString());
            }
        }

        #endregion

        /// <summary>
        /// The shared grid popup menu is attached to the job grid view through the job-list bar
        /// manager.
        /// </summary>
        public void AttachCommonPopup()
        {
            TCommonPopupActions.GridView.AttachMenu(this.barManagerJobList, pumScanJobsGrid, grdViewScanJob);
        }

        #endregion Avamar

        /// <summary>
        /// Stores whether this panel's tab is selected in FIsTabSelected.
        /// </summary>
        public void IsTabSelected(Boolean aIsSelected)
        {
            FIsTabSelected = aIsSelected;
        }

        #region user action

        /// <summary>
        /// Each toolbar handler below maps a button to one action and one scope on Action_OnGrid.
        /// For example, Abort uses AllJobs, and Abort Selected uses Selected.
        /// </summary>
        private void btnScanSelected_ItemClick(object sender, ItemClickEventArgs e)
        {
            Action_OnGrid(TAction.ScanJob, TSqlsvrCommon.TActionScope.Selected);
        }

        private void btnScanAbort_ItemClick(object sender, ItemClickEventArgs e)
        {
            Action_OnGrid(TAction.AbortJob, TSqlsvrCommon.TActionScope.AllJobs);
        }

        private void btnScanAbortSelected_ItemClick(object sender, ItemClickEventArgs e)
        {
            Action_OnGrid(TAction.AbortJob, TSqlsvrCommon.TActionScope.Selected);
        }

        private void btnAddJob_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

        private void btnDeleteSelected_ItemClick(object sender, ItemClickEventArgs e)
        {
            Action_OnGrid(TAction.DeleteJob, TSqlsvrCommon.TActionScope.Selected);
        }

        private void btnBMFCurrent_ItemClick(object sender, ItemClickEventArgs e)
        {
            Action_OnGrid(TAction.CreateBMF, TSqlsvrCommon.TActionScope.CurrentJob);
        }

        private void btnBMFAll_ItemClick(object sender, ItemClickEventArgs e)
        {
            Action_OnGrid(TAction.CreateBMF, TSqlsvrCommon.TActionScope.AllJobs);
        }

        private void btnBMFSelected_ItemClick(object sender, ItemClickEventArgs e)
        {
            Action_OnGrid(TAction.CreateBMF, TSqlsvrCommon.TActionScope.Selected);
        }

        /// <summary>
        /// The check-all and uncheck-all buttons set the selected flag of every job to true or to
        /// false.
        /// </summary>
        private void btnCheckAll_ItemClick(object sender, ItemClickEventArgs e)
        {
            Action_SetSelectedForAllJobs(true);
        }

        private void btnUncheckAll_ItemClick(object sender, ItemClickEventArgs e)
        {
            Action_SetSelectedForAllJobs(false);
        }
        private void btnScannedJobReport_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The report is built only when the selection check does not warn; a true result from
            // WarningSingleOnly stops here.
            if (TSqlsvrCommon.WarningSingleOnly(grdViewScanJob, rcScanner.TScanJob_ProcessJob))
                return;
            CunrrentJobReport();
        }

        #endregion user action
    }
}
