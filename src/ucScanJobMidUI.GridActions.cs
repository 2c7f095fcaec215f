/*
 * Carries out user actions on the scan-job grid and keeps that grid in step with controller
 * callbacks. Action_OnGrid builds lock keys for the chosen jobs and checks them against the
 * concurrency table through IsActionAllowed. It asks before deleting, copies the chosen jobs into
 * Group objects, and hands them to the controller dispatcher or to another user control. The
 * DataSet_ methods change FCurrentJobList, the list behind the grid, and the Return_ handlers call
 * them, mostly by Invoke on the grid's thread. A list reload is a sequence of handlers:
 * Return_ScanJobsWaitToUpdate sets FIsGettingScanJobList and clears the list,
 * Return_ScanJobsUpdate fills it, and Return_ScanJobsCompleteUpdate clears the flag and focuses a
 * row.
 */
using System;
using System.Collections.Generic;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business.DebugLog;
using Quest.Tuning.SQLSvr.Common;
using TActionScope = Quest.Tuning.SQLSvr.Common.TSqlsvrCommon.TActionScope;

namespace Quest.Tuning.SQLSvr.Scanner
{
    public partial class ucScanJobMidUI : BaseUserControlMidLvl
    {
        /// <summary>
        /// Runs one grid action for the given scope. It first commits any pending cell edit so the
        /// keys and jobs read below match what is on screen. It then stops if the concurrency check
        /// reports a clash, or if the user declines a delete. Otherwise it copies the keyed jobs
        /// into a Group, sends that Group on, and finally refreshes action state through
        /// UpdateActions. Actions missing from the first switch, such as CreateBMF or
        /// ShowExplainInfo, skip the check and keep the initial Available result.
        /// </summary>
        private void Action_OnGrid (TAction AGridAction , SQLSvr.Common.TSqlsvrCommon.TActionScope AScope)
        {
            TBaseLogMessage.SendLog(LogCategory.Scanner, "Action_OnGrid: GridAction(" + AGridAction.ToString() + "), Scope(" + AScope.ToString() + ")");

            //'stop editing
            this.grdViewScanJob.CloseEditor();

            //'save contents
            this.grdViewScanJob.UpdateCurrentRow();

            //'concurrent locking
            Quest.Tuning.Common.Business.Concurrent.ConcurrentSearchingRtn CCheckRtn = Quest.Tuning.Common.Business.Concurrent.ConcurrentSearchingRtn.Available;
            List<Quest.Tuning.Common.Business.Concurrent.TConcurrentSearchingObj> CCoveringResult = new List<Quest.Tuning.Common.Business.Concurrent.TConcurrentSearchingObj>();
            // One key per job the action touches; the loop further down reads element 1 of each
            // key as the job ID.
            List<List<string>> ActionKey = GetKeyStocheck(AGridAction, AScope);

            switch (AGridAction)
            {
                case TAction.ScanJob:

                    //' fresh connection string list before selection validation and actual operation
                    this.GetJobConnectionStringsFromUI(TActionScope.ThisJob, true, true);

                    // After the refresh above, the list is fetched again for the actual scope, so
                    // selection checks see the jobs that scope covers.
                    switch (AScope)
                    {
                        //'work on the specified scan job
                        case TActionScope.ThisJob:
                            this.GetJobConnectionStringsFromUI(TActionScope.ThisJob, true, true);
                            break;
                        //'work on all the scan jobs from the specified group
                        case TActionScope.AllJobs:
                            this.GetJobConnectionStringsFromUI(TActionScope.AllJobs, true, true);
                            break;
                        //'work on selected the scan jobs from the specified group
                        case TActionScope.SelectedJobs:
                            this.GetJobConnectionStringsFromUI(TActionScope.SelectedJobs, true, true);
                            break;
                    }
                    // The check runs only after the connection strings are current.
                    // CCoveringResult gets the entries that match existing actions.
                    CCheckRtn = this.IsActionAllowed(TAction.ScanJob, ActionKey, ref CCoveringResult);
                    break;
                case TAction.AbortJob:
                    CCheckRtn = this.IsActionAllowed(TAction.AbortJob, ActionKey, ref CCoveringResult);
                    break;
                case TAction.ReturnJob:
                case TAction.AddJob:
                case TAction.DeleteJob:
                case TAction.DeleteAllJob:
                case TAction.GenerateScannedSQLReport:
                case TAction.GenerateGroupSummaryReport:
                case TAction.GenerateJobSummaryReport:
                case TAction.SendJobToUIA:
                // Each action in this group uses the same check under its own action value.
                CCheckRtn = this.IsActionAllowed(AGridAction, ActionKey, ref CCoveringResult);
                    break;
            }
            switch (CCheckRtn)
            {
                // Another action already covers these jobs in a blocking way, so nothing is
                // dispatched and UpdateActions is not called.
                case Quest.Tuning.Common.Business.Concurrent.ConcurrentSearchingRtn.HitActionRule:
                    return;
                // Keys whose entry matched an identical running action are dropped, so the rest of
                // the method only handles the jobs still free.
                case Quest.Tuning.Common.Business.Concurrent.ConcurrentSearchingRtn.ActionAutoRemove:
                    foreach (Quest.Tuning.Common.Business.Concurrent.TConcurrentSearchingObj cso in CCoveringResult)
                    {
                        if (cso.HitConcurrentRuleRtn == Quest.Tuning.Common.Business.Concurrent.ConcurrentSearchingRtn.ActionIdenticalToActionInfo)
                        {
                            // List.Remove compares List<string> by reference, so an entry goes
                            // only when Keys is the same list instance that ActionKey holds.
                            ActionKey.Remove(cso.ConcurrentObj.Keys);
                        }
                    }
                    break;
                case Quest.Tuning.Common.Business.Concurrent.ConcurrentSearchingRtn.Available:
                    // Deletion needs the user's consent. The dialog header follows the scope: all
                    // jobs, the current job, or the selected ones.
                    if (AGridAction == TAction.DeleteJob || AGridAction == TAction.DeleteAllJob)
                    {
                        string sQuestionDeleteHeader = string.Empty;
                        switch (AScope)
                        {
                            case TActionScope.AllJobs:
                                sQuestionDeleteHeader = rcScanner.DeleteAllJob_Header;
                                break;
                            case TActionScope.ThisJob:
                                sQuestionDeleteHeader = rcScanner.DeleteCurrentJob_Header;
                                break;
                            case TActionScope.SelectedJobs:
                                sQuestionDeleteHeader = rcScanner.DeleteSelectedJob_Header;
                                break;
                        }

                        if ( MessageBox.ShowMessage.Question (rcScanner.DeleteConfirmMsg, 
                            rcScanner.DeleteGridJobCaption, 
                            sQuestionDeleteHeader, 
                            System.Windows.Forms.MessageBoxButtons.YesNo ) != System.Windows.Forms.DialogResult.Yes ) 
                        {
                            // On any answer other than Yes, the action's entry is taken out of the
                            // concurrent table under the name matching the scope. For example, an
                            // AllJobs refusal removes a DeleteAllJob entry and any other scope
                            // removes a DeleteJob entry.
                            if ( AScope == TActionScope.AllJobs ) {
                                this.RemoveActionFromConcurrentTable(TAction.DeleteAllJob, ActionKey);
                                return;
                            }
                            this.RemoveActionFromConcurrentTable(TAction.DeleteJob, ActionKey);
                            return;
                        }
                    }
                    break;

            }


            // Both groups get the same group ID and the same job copies. grpForDeletion is sent
            // only for DeleteJob, while usdGroup can gain an extra job for the group summary
            // report.
            Group usdGroup = new Group();
            Group grpForDeletion = new Group();

            usdGroup.GroupID = FSelectedGroup.GroupID;
            grpForDeletion.GroupID = FSelectedGroup.GroupID;

            List<ScanJob> alstJob = null;
            {
                {
                    ScanJob usdScanJob = null;
                    alstJob = new List<ScanJob>();

                    foreach ( var jobRow in ActionKey )
                    {
                        if (jobRow.Count >= 2)
                        {
                            // A key with fewer than two elements has no job ID and is skipped.
                            // Each copy from GetCopyOfScanJob is the same object in all three
                            // collections.
                            usdScanJob = GetCopyOfScanJob(Convert.ToInt32(jobRow[1]));
                            alstJob.Add(usdScanJob);
                            usdGroup.ScanJobs.Add(usdScanJob);
                            grpForDeletion.ScanJobs.Add(usdScanJob);
                        }
                    }

                    // With no jobs the action ends here. The group summary report and AddJob are
                    // the exceptions, since they can run with an empty job list.
                    if ((usdGroup.ScanJobs.Count <= 0) && AGridAction != TAction.GenerateGroupSummaryReport && AGridAction != TAction.AddJob)
                    {
                        return;
                    }
                }
            }

            // Without a dispatcher nothing is sent, but UpdateActions at the end still runs.
            if (this.BaseUserControlObj.ExecuteInController_Dispatcher != null)
            {
                switch (AGridAction)
                {
                    // UpdateJob, GetSQLInfo and OptimizeSQLInSQLab have no work in this method.
                    // AddJob and ReturnJob have no case, so they also send nothing.
                    case TAction.UpdateJob:
                        break;

                    case TAction.GetSQLInfo:
                        break;

                    case TAction.OptimizeSQLInSQLab:
                        break;

                    case TAction.ScanJob:
                        this.ExecuteInController_Dispatcher( TScannerUIActions.ScanJob_Scan, usdGroup);
                        break;

                    case TAction.SendJobToUIA:

                        // The connection profiles of the selected jobs decide whether the user
                        // must pick the profile, database and user to send with.
                        var alstConnProfile = GetAllConnInfoForSelectedJobs();
                        string sConnProfile, sDatabase, sUser;

                        // The picker opens when there is more than one choice at any level. For
                        // example, one profile with one database but two users opens it; one of
                        // each goes straight to the else branch.
                        if ((alstConnProfile.Count > 1) || (alstConnProfile[0].DatabaseAndUsersList.Count > 1) || (alstConnProfile[0].DatabaseAndUsersList[0].UserList.Count > 1))
                        {
                            using (var frmScm = new SQLSvr.Common.frmGetConnectionSchema(alstConnProfile))
                            {
                                var rtnDailog = frmScm.ShowDialog();
                                // On cancel, each job's Job_SendToUIA progress mark is cleared on
                                // the grid's thread. The lock keys are rebuilt as [GroupID, JobID]
                                // from usdGroup and released, and the method returns without
                                // calling UpdateActions.
                                if (rtnDailog != System.Windows.Forms.DialogResult.OK)
                                {
                                    //'clear the progress info
                                    List<List<string>> lstStoreIndex = new List<List<string>>();
                                    if (this.grdScanJobs.IsHandleCreated)
                                    {
                                        for (int i = 0; i < usdGroup.ScanJobs.Count; ++i)
                                        {
                                            grdScanJobs.Invoke(new delegate_UpdateJobsProcessing(DataSet_RemoveAllJobProgress_JobID), new object[] { usdGroup.ScanJobs[i].JobID, 
                                                                    new TListOfJobProcessing(TJobProcessing.Job_SendToUIA) });

                                            List<string> singleItems = new List<string>();
                                            singleItems.Add(usdGroup.GroupID);
                                            singleItems.Add(usdGroup.ScanJobs[i].JobID.ToString());
                                            lstStoreIndex.Add(singleItems);
                                        }
                                    }
                                    this.RemoveActionFromConcurrentTable(TAction.SendJobToUIA, lstStoreIndex);
                                    return;
                                }

                                sConnProfile = frmScm.SelectedConProfile;
                                sDatabase = frmScm.SelectedDatabase;
                                sUser = frmScm.SelectedUser;
                            }
                        }
                        else //'if there is only one connection string, no conn details window is displayed
                        {
                            //'clear the progress info
                            if (this.grdScanJobs.IsHandleCreated)
                            {
                                for (int i = 0; i < usdGroup.ScanJobs.Count; ++i)
                                {
                                    grdScanJobs.Invoke(new delegate_UpdateJobsProcessing(DataSet_RemoveAllJobProgress_JobID), new object[] { usdGroup.ScanJobs[i].JobID, 
                                                                new TListOfJobProcessing(TJobProcessing.Job_SendToUIA) });
                                }
                            }

                            // With a single choice, a default database or user is passed as an
                            // empty string rather than its name.
                            sConnProfile = alstConnProfile[0].ConnProfileString;
                            sDatabase = alstConnProfile[0].DatabaseAndUsersList[0].IsDefault?"":alstConnProfile[0].DatabaseAndUsersList[0].Database;
                            sUser = alstConnProfile[0].DatabaseAndUsersList[0].UserList[0].IsDefault?"":alstConnProfile[0].DatabaseAndUsersList[0].UserList[0].User;
                        }

                        // Struct_GI carries the group and the chosen connection details to the
                        // indexing step as one argument.
                        Struct_GI gi = new Struct_GI();
                        gi.Group = usdGroup;
                        gi.ConProfile = sConnProfile;
                        gi.Database = sDatabase;
                        gi.User = sUser;

                        // When the connection check fails the progress marks are cleared and the
                        // lock is released before the action ends.
                        var bRtn = SQLSvr.Business.Common.TDBAccessHelper.CheckConnection(sConnProfile);
                        if (!bRtn)
                        {
                            if (this.grdScanJobs.IsHandleCreated)
                            {
                                for (int i = 0; i < usdGroup.ScanJobs.Count; ++i)
                                {
                                    grdScanJobs.Invoke(new delegate_UpdateJobsProcessing(DataSet_RemoveAllJobProgress_JobID), new object[] { usdGroup.ScanJobs[i].JobID, 
                                                                new TListOfJobProcessing(TJobProcessing.Job_SendToUIA) });
                                }
                            }
                            this.RemoveActionFromConcurrentTable(TAction.SendJobToUIA, ActionKey);
                            // Break, not return, so the method still reaches UpdateActions after
                            // the failed connection is handled.
                            break;
                        }

                        //'generate indexing script 
                        this.ExecuteInController_Dispatcher(TScannerUIActions.ScanJob_DoIndexing, gi);
        
                        break;

                    case TAction.CreateBMF:

                        //' get BMF path from user
                        if ( BMFSaveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK ) {
                            // OpenFile on a save dialog creates or truncates the chosen file, and
                            // closing it at once leaves an empty file at that path. Cancelling the
                            // dialog returns before any job changes or UpdateActions.
                            BMFSaveFileDialog.OpenFile().Close();                      
                        }
                        else {  
                            //'cancelled operation
                            return;
                        }

                        // Every job in the group is given the same output file name before the
                        // group is sent.
                        foreach (ScanJob sj in usdGroup.ScanJobs)
                        {
                            sj.Filename = BMFSaveFileDialog.FileName;
                        }
                        this.ExecuteInController_Dispatcher(TScannerUIActions.ScanJob_DoCreateBMFScript, usdGroup);
                        break;

                    case TAction.AbortJob:
                        this.ExecuteInController_Dispatcher(TScannerUIActions.ScanJob_AbortScanning, usdGroup);
          
                        break;

                    // Reports are not sent to the controller. They go to another user control,
                    // with GroupList named as the caller.
                    case TAction.GenerateScannedSQLReport:
                        this.BaseUserControlObj.ExecuteInUIToUserControl( new Quest.Tuning.Common.TCommandWithCallerID(TScannerMidUIActions.GenerateJobReport_ForJob, TScanMidUIs.GroupList ), usdGroup); 
                        break;

                    case TAction.GenerateGroupSummaryReport:
                        // The report applies to the focused job (scope One), which the group-level key does not name.
                        if (grdViewScanJob.GetFocusedRow() is ScanJob)
                            usdGroup.ScanJobs.Add(((ScanJob)grdViewScanJob.GetFocusedRow()).CloneWithoutSqls());
                        this.BaseUserControlObj.ExecuteInUIToUserControl(new Quest.Tuning.Common.TCommandWithCallerID(TScannerMidUIActions.GenerateGroupSummaryReport_ForJob, TScanMidUIs.GroupList ), usdGroup); 
                        break;

                    case TAction.DeleteJob:
                        // DeleteJob sends grpForDeletion, which holds the same job copies as
                        // usdGroup at this point.
                        this.BaseUserControlObj.ExecuteInUIToUserControl(new Quest.Tuning.Common.TCommandWithCallerID(TScannerMidUIActions.ScanJobDelete, TScanMidUIs.GroupList), grpForDeletion);

                        break;
                    case TAction.DeleteAllJob:
                        this.BaseUserControlObj.ExecuteInUIToUserControl(new Quest.Tuning.Common.TCommandWithCallerID(TScannerMidUIActions.ScanJobDeleteAll, TScanMidUIs.GroupList), usdGroup);
                        break;

                    case TAction.ShowExplainInfo:
                        // Shows a popup for the focused job explaining its status. With no focused
                        // ScanJob, nothing is shown.
                        ScanJob job = grdViewScanJob.GetFocusedRow() as ScanJob;
                        if (job != null)
                        {
                            string strError = job.ErrorMessage;
                            TScanStatus status = job.Status;

                            // With no stored message, the listed error statuses get a translated
                            // text looked up by the status name. Other statuses keep the empty
                            // message.
                            if (string.IsNullOrEmpty(strError))
                            {
                                switch (status)
                                {
                                    case TScanStatus.Job_Error:
                                    case TScanStatus.Job_FileNotFound:
                                    case TScanStatus.Job_ObjectNotFound:
                                    case TScanStatus.Job_OutofMemory:
                                    case TScanStatus.Job_OutofResource:
                                    case TScanStatus.Job_Database:
                                    case TScanStatus.Job_IOError:
                                        string sTag = job.Status.ToString();
                                        strError = TLangTran.GetString(sTag);
                                        break;
                                }
                            }
                            else
                            {
                                // A message holding a number is read as a TIOError code, and the
                                // name of that code is translated. For example, "12" becomes the
                                // translation of ((TIOError)12).ToString(). Text that
                                // Convert.ToInt32 cannot parse throws, and the catch puts the
                                // original message back.
                                string srcError = "";
                                try
                                {
                                    srcError = strError;
                                    Common.TIOError CTIOError = (Common.TIOError)Convert.ToInt32(strError);
                                    strError = TLangTran.GetString(CTIOError.ToString());
                                }
                                catch
                                {
                                    strError = srcError;
                                }

                            }

                            // The popup text is the translated status text followed by the
                            // message.
                            menJobExplain.Text = TUserAction_LangTran.Text(status, System.Threading.Thread.CurrentThread.CurrentUICulture, true) + strError;

                            //'display flyout
                            pceJobExplain.Location = UserActionPoint;
                            pceJobExplain.Top += 180;
                            this.menJobExplain.SelectionLength = 0;

                            this.pceJobExplain.ShowPopup();

                            this.menJobExplain.DeselectAll();

                        }
                        break;
                }
            }





            // Action availability is refreshed on the control's thread after every path that did
            // not return early.
            if (this.IsHandleCreated)
            {
                this.Invoke(new delegate_GeneralProc(UpdateActions));
            }
        }

        private void DataSet_ClearScanJobs()
        {
            this.FCurrentJobList.Clear();
        }
        /// <summary>
        /// The display form of the connection profile is filled in before the job is stored, so the
        /// grid shows it from the first render.
        /// </summary>
        private void DataSet_AddScanJob(ScanJob aScanJob)
        {
            aScanJob.ConnectionProfileDisplay = SQLSvr.ConnectionPoolWrapper.TConnectionManager.ReverseConnectionString(aScanJob.ConnectionProfile);
            this.FCurrentJobList.Store(aScanJob);
        }
        private void DataSet_UpdateScanJob(ScanJob aScanJob)
        {
            // Finds the row by ID through the FCurrentJobList indexer and copies the incoming
            // job's values into it.
            this.FCurrentJobList[aScanJob.ID].Update(aScanJob);
        }

        /// <summary>
        /// Merges a progress update into the matching row, and does nothing while the list is
        /// empty. An incoming Job_Completed does not replace an error or Job_Aborted status already
        /// on the row; any other status replaces it. For example, a row in Job_Error that gets
        /// Job_Completed with new progress keeps Job_Error but takes the new progress.
        /// </summary>
        private void DataSet_UpdateScanJobProgress(object aItem)
        {
            ScanJob aScanJob = (ScanJob)aItem;

            if (this.FCurrentJobList.Count > 0)
            {
                ScanJob dtRow = this.FCurrentJobList[aScanJob.ID];
                if (aScanJob.Status != TScanStatus.Job_Completed ||
                    (
                        dtRow.Status != TScanStatus.Job_Error &&
                        dtRow.Status != TScanStatus.Job_FileNotFound &&
                        dtRow.Status != TScanStatus.Job_ObjectNotFound &&
                        dtRow.Status != TScanStatus.Job_UnableToSetSchema &&
                        dtRow.Status != TScanStatus.Job_IOError &&
                        dtRow.Status != TScanStatus.Job_OutofResource &&
                        dtRow.Status != TScanStatus.Job_OutofMemory &&
                        dtRow.Status != TScanStatus.Job_Database &&
                        dtRow.Status != TScanStatus.Job_Aborted
                    )
                   )
                {
                    dtRow.Status = aScanJob.Status;
                    dtRow.StatusSubType = aScanJob.StatusSubType;
                }
                // Progress, error message and start time are copied on every update, whatever
                // happened to the status.
                dtRow.Progress = aScanJob.Progress;
                dtRow.ErrorMessage = aScanJob.ErrorMessage;

                // A negative count means the sender has no value, so the row keeps its count. Zero
                // is still copied.
                if (aScanJob.InvalidSqlNum >= 0)
                {
                    dtRow.InvalidSqlNum = aScanJob.InvalidSqlNum;
                }
                if (aScanJob.ProblemSqlNum >= 0)
                {
                    dtRow.ProblemSqlNum = aScanJob.ProblemSqlNum;
                }
                if (aScanJob.ComplexSqlNum >= 0)
                {
                    dtRow.ComplexSqlNum = aScanJob.ComplexSqlNum;
                }
                if (aScanJob.SimpleSqlNum >= 0)
                {
                    dtRow.SimpleSqlNum = aScanJob.SimpleSqlNum;
                }
                if (aScanJob.JobSize >= 0)
                {
                    dtRow.JobSize = aScanJob.JobSize;
                }
                dtRow.StartScanTime = aScanJob.StartScanTime;
                // A duration equal to TimeSpan.MinValue, compared as text, means none was sent,
                // and the row keeps its old duration.
                if ((aScanJob.DurationScanTime.ToString() != TimeSpan.MinValue.ToString()))
                {
                    dtRow.DurationScanTime = aScanJob.DurationScanTime;
                }
            }
        }

        /// <summary>
        /// Applies only status and error message from a workflow update. The row is looked up by ID
        /// with no empty-list check, unlike DataSet_UpdateScanJobProgress.
        /// </summary>
        private void DataSet_UpdateWorkflowJobProgress(object aItem)
        {
            ScanJob aScanJob = (ScanJob)aItem;
            ScanJob dtRow = this.FCurrentJobList[aScanJob.ID];

            // Don't overwrite error condition with a "completed" status.
            // Also don't overwrite an error condition which has already been
            // reported with a new error condition.
            if (aScanJob.Status != TScanStatus.Job_Completed ||
                (
                    dtRow.Status != TScanStatus.Job_Error &&
                    dtRow.Status != TScanStatus.Job_FileNotFound &&
                    dtRow.Status != TScanStatus.Job_ObjectNotFound &&
                    dtRow.Status != TScanStatus.Job_UnableToSetSchema &&
                    dtRow.Status != TScanStatus.Job_IOError &&
                    dtRow.Status != TScanStatus.Job_OutofResource &&
                    dtRow.Status != TScanStatus.Job_OutofMemory &&
                    dtRow.Status != TScanStatus.Job_Database &&
                    dtRow.Status != TScanStatus.Job_Aborted
                )
               )
            {
                dtRow.Status = aScanJob.Status;
                dtRow.StatusSubType = aScanJob.StatusSubType;
            }

            dtRow.ErrorMessage = aScanJob.ErrorMessage;
        }

        /// <summary>
        /// Besides merging status, this toggles timerGoBackForth: it is on while the incoming
        /// status is Job_Preparing or Job_Terminating and off for anything else. When several jobs
        /// pass through in turn, the last one decides.
        /// </summary>
        private void DataSet_UpdateScanJobStatus(object aItem)
        {
            ScanJob aScanJob = (ScanJob)aItem;
            ScanJob dtRow = this.FCurrentJobList[aScanJob.ID];

            if (aScanJob.Status == TScanStatus.Job_Preparing || aScanJob.Status == TScanStatus.Job_Terminating)
            {
                this.timerGoBackForth.Enabled = true;
            }
            else
            {
                this.timerGoBackForth.Enabled = false;
            }

            // Don't overwrite error condition with a "completed" status.
            // Also don't overwrite an error condition which has already been
            // reported with a new error condition.
            if (aScanJob.Status != TScanStatus.Job_Completed ||
                (
                    dtRow.Status != TScanStatus.Job_Error &&
                    dtRow.Status != TScanStatus.Job_FileNotFound &&
                    dtRow.Status != TScanStatus.Job_ObjectNotFound &&
                    dtRow.Status != TScanStatus.Job_UnableToSetSchema &&
                    dtRow.Status != TScanStatus.Job_IOError &&
                    dtRow.Status != TScanStatus.Job_OutofResource &&
                    dtRow.Status != TScanStatus.Job_OutofMemory &&
                    dtRow.Status != TScanStatus.Job_Database &&
                    dtRow.Status != TScanStatus.Job_Aborted
                )
               )
            {
                dtRow.Status = aScanJob.Status;
                dtRow.StatusSubType = aScanJob.StatusSubType;
            }

            dtRow.ErrorMessage = aScanJob.ErrorMessage;
        }

        /// <summary>
        /// Removes the group's jobs from the grid's list. BeginDeleting and EndDeleting bracket the
        /// removals, and the finally block refreshes the view and ends deleting even if a Remove
        /// throws.
        /// </summary>
        private void DataSet_ScanJobsDelete(object aGrp)
        {
            var aGroup = (Group)aGrp;
            this.grdViewScanJob.BeginDeleting();

            try
            {
                foreach (ScanJob usdScanjob in aGroup.ScanJobs)
                {
                    this.FCurrentJobList.Remove(usdScanjob);
                }
            }
            finally
            {
                this.grdViewScanJob.RefreshData();
                this.grdViewScanJob.EndDeleting();
            }
        }

        /// <summary>
        /// Focuses the row chosen by GetFirstRowIndexByStatus. When no group is selected, or the
        /// group finished with no valid SQL, the first row is focused.
        /// </summary>
        private void GridView_SelectFirstRow (DevExpress.XtraGrid.Views.Grid.GridView gv)
        {
            if ((this.FSelectedGroup != null) && (this.FSelectedGroup.GroupStatus != TScanStatus.Grp_CompletedNoValidSQLFound))
            {
                int iRowIndex = this.GetFirstRowIndexByStatus();
                gv.MoveBy(iRowIndex);
                gv.FocusedRowHandle = iRowIndex;
            }
            else
            {
                gv.MoveFirst();
                gv.FocusedRowHandle = 0;
            }
        }

        /// <summary>
        /// Picks a row to focus by priority: the first error row, then the first aborted row, then
        /// the first not-assigned or blank row, then the first row with no valid SQL, and 0 if none
        /// match. For example, statuses [Completed, Aborted, Error, Error] give 2. Terminating,
        /// Completed, Preparing, Initializing and any status not listed are passed over.
        /// </summary>
        private int GetFirstRowIndexByStatus ()
        {
            int CErrorJob = -1;
            int CAbortedJob = -1;
            int CNotAssigned = -1;
            int CNoSQLFound = -1;

            for ( int i = 0; i < grdViewScanJob.DataRowCount; ++i )
            {
                TScanStatus status = (TScanStatus)grdViewScanJob.GetRowCellValue(i, grdcolStatus);

                switch ( status ) 
                {	
                    case TScanStatus.Job_Terminating:
                        break;
                    case TScanStatus.Job_Completed:
                        break;
                    case TScanStatus.Job_Preparing:
                        break;
                    case TScanStatus.Job_Initializing:
                        break;
                    case TScanStatus.Job_Error:						
                    case TScanStatus.Job_FileNotFound:
                    case TScanStatus.Job_ObjectNotFound:
                    case TScanStatus.Job_OutofMemory:
                    case TScanStatus.Job_OutofResource:
                    case TScanStatus.Job_Database:
                    case TScanStatus.Job_IOError:
                        // Inside the for loop, continue skips to the next row, which has the same
                        // effect here as break, so only the first index of each kind is kept.
                        if ( CErrorJob != -1 ) 
                            continue;
                        CErrorJob = i;
                        break;
                    case TScanStatus.Job_Aborted:
                        if ( CAbortedJob != -1 ) 
                            continue;
                        CAbortedJob = i;
                        break;
                    case TScanStatus.Job_NOTAssigned:
                    case TScanStatus.Job_Blank:
                        if ( CNotAssigned != -1 ) 
                            continue;
                        CNotAssigned = i;
                        break;
                    case TScanStatus.Job_CompletedNoValidSQLFound:
                        if ( CNoSQLFound == -1 ) 
                        {
                            CNoSQLFound = i;
                        }
                        break;
                }
            }

            if ( CErrorJob != -1 ) return CErrorJob;
            if ( CAbortedJob != -1 ) return CAbortedJob;
            if ( CNotAssigned != -1 ) return CNotAssigned;
            if ( CNoSQLFound != -1 ) return CNoSQLFound;

            return 0;
        }

        #region Data update
        
        /// <summary>
        /// First step of a list reload. The flag marks the list as loading, the grid's list is
        /// cleared on its own thread, and actions are refreshed while the list is empty.
        /// </summary>
        private object Return_ScanJobsWaitToUpdate()
        {
            TBaseLogMessage.SendLog(LogCategory.Scanner, "Do Return_ScanJobsWaitToUpdate");

            this.FIsGettingScanJobList = true;
            if (this.grdScanJobs.IsHandleCreated)
            {
                grdScanJobs.Invoke(new delegate_GeneralProc(DataSet_ClearScanJobs));
            }

            if (this.IsHandleCreated)
            {
                this.Invoke(new delegate_GeneralProc(UpdateActions));
            }

            return null;
        }
        /// <summary>
        /// Fills the grid with the jobs the controller sent, inside BeginDataUpdate and
        /// EndDataUpdate so the view redraws once. The group test does not depend on the job, so
        /// either all jobs are added or none are. Each added job's status is also written to the
        /// concurrency table under [GroupID, JobID].
        /// </summary>
        private object Return_ScanJobsUpdate(object aGrp)
        {
            TBaseLogMessage.SendLog(LogCategory.Scanner, "ScannerUI Do Return_ScanJobsUpdate");
 
            // The selection count is reset because the rows it counted are being rebuilt.
            this.FSelectedJobCount = 0;
            this.grdViewScanJob.BeginDataUpdate();

            Group aUDSGroup = (Group)aGrp;
            List<string> storeKey = null;
            foreach (ScanJob usdScanJob in aUDSGroup.ScanJobs)
            {
                if (aUDSGroup.GroupID == this.FSelectedGroup.GroupID)
                {
                    storeKey = new List<string>();
                    storeKey.Add(aUDSGroup.GroupID);
                    storeKey.Add(usdScanJob.JobID.ToString());
                    DataSet_AddScanJob(usdScanJob);

                    //'Update concurrent resource
                    UpdateConcurrentTableStatus(storeKey, usdScanJob.Status);
                }
            }

            this.grdViewScanJob.EndDataUpdate();

            // UpdateActions must run on the control's thread, so it is invoked when this handler
            // runs elsewhere.
            if (this.InvokeRequired)
            {
                this.Invoke(new delegate_GeneralProc(UpdateActions));
            }
            else
            {
                UpdateActions();
            }

            TBaseLogMessage.SendLog(LogCategory.Scanner, "ScannerUI Do Return_ScanJobsUpdate Complete");
            return null;
        }
        /// <summary>
        /// Last step of a reload: loading ends, a row is focused if the list has any, and actions
        /// are refreshed. Unlike the other handlers, this one calls UpdateActions directly.
        /// </summary>
        private object Return_ScanJobsCompleteUpdate()
        {
            TBaseLogMessage.SendLog(LogCategory.Scanner, "Do Return_ScanJobsCompleteUpdate");

            this.FIsGettingScanJobList = false;

            if (this.FCurrentJobList.Count != 0)
            {
                GridView_SelectFirstRow(this.grdViewScanJob); 
            }
            
            UpdateActions();
            
            return null;
        }
        /// <summary>
        /// After deleting every job, the list is emptied on the grid's thread and the view is
        /// redrawn before actions are refreshed.
        /// </summary>
        private object Return_ScanJobsCompleteDeleteAll()
        {
            TBaseLogMessage.SendLog(LogCategory.Scanner, "Do Return_ScanJobsCompleteDeleteAll");

            if (this.grdScanJobs.IsHandleCreated)
            {
                grdScanJobs.Invoke(new delegate_GeneralProc(DataSet_ClearScanJobs));
                this.grdViewScanJob.RefreshData();
            }

            if (this.IsHandleCreated)
            {
                this.Invoke(new delegate_GeneralProc(UpdateActions));
            }

            return null;
        }
        /// <summary>
        /// Handles a scan progress report for one job. A payload that is not a ScanJob is ignored.
        /// The concurrency table is updated for every job, but the grid, chart and card view change
        /// only when the job belongs to the selected group and the grid has a handle.
        /// </summary>
        private object Return_ScanJobScanningProgressUpdate(object aScanJob)
        {
            TBaseLogMessage.SendLog(LogCategory.Scanner, "Do Return_ScanJobScanningProgressUpdate");

            ScanJob CScanJob = aScanJob as ScanJob;
            if (CScanJob == null)
            {
                return null;
            }

             //'update concurrent 
            List<string> storeKey = new List<string>();
            storeKey.Add(CScanJob.GroupID);
            storeKey.Add(CScanJob.JobID.ToString());
            UpdateConcurrentTableStatus(storeKey, CScanJob.Status);


            if (this.grdScanJobs.IsHandleCreated && (this.FSelectedGroup.GroupID == CScanJob.GroupID))
            {
                DataSet_UpdateScanJobProgress(aScanJob);
                //' display pcg only if selected GUI completion data is being updated.
                //' GUI completion data may be updated, if the selected group is equal to the job's group
                BindDataforJobLeveChart();
                // The card view is rebound only when the report is for the job it currently shows.
                if (CScanJob.JobID == CurtentJobID)
                {
                    //'bind data to cardview according to the current jobid.
                    BindDataToCardView();
                }

                UpdateActions();

                if (FCurrentJobList != null)
                {
                    // Redraws just the updated row, turning the job's list position into a grid
                    // row handle.
                    this.grdViewScanJob.RefreshRow(this.grdViewScanJob.GetRowHandle(this.FCurrentJobList.IndexOf(CScanJob)));
                }
            }

            return null;
        }

        /// <summary>
        /// Applies a workflow progress report with no group filter, then refreshes actions.
        /// </summary>
        private object Return_ScanJobWorkflowProgressUpdate(object aScanJob)
        {
            TBaseLogMessage.SendLog(LogCategory.Scanner, "Do Return_ScanJobWorkflowProgressUpdate");
            DataSet_UpdateWorkflowJobProgress(aScanJob);
            UpdateActions();
            return null;
        }
        /// <summary>
        /// Before a deletion, writes each job's current status to the concurrency table under
        /// [GroupID, JobID]. It also pushes that status into the matching grid row on the grid's
        /// thread, which can also switch timerGoBackForth on or off.
        /// </summary>
        private object Return_ScanJobsWaitToDelete(object aGrp)
        {
            TBaseLogMessage.SendLog(LogCategory.Scanner, "Do Return_ScanJobsWaitToDelete");

            Group aUDSGroup = (Group)aGrp;
            List<string> storeKey = null;
            foreach (ScanJob usdScanJob in aUDSGroup.ScanJobs)
            {
                //'update concurrent 
                storeKey = new List<string>();
                storeKey.Add(aUDSGroup.GroupID);
                storeKey.Add(usdScanJob.JobID.ToString());
                UpdateConcurrentTableStatus(storeKey, usdScanJob.Status);

                if (this.grdScanJobs.IsHandleCreated)
                {
                    grdScanJobs.Invoke(new delegate_UpdateJobProcessing(DataSet_UpdateScanJobStatus), new object[] { usdScanJob });
                }
            }
            if (this.IsHandleCreated)
            {
                this.Invoke(new delegate_GeneralProc(UpdateActions));
            }


            return null;
        }
        #endregion
    }
}
