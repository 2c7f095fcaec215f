/*
 * Applies the results that come back for a scan-job grid: jobs deleted, delete failures, jobs
 * added, and whole-group clears. Each Return_ handler updates grid rows through the DataSet_
 * methods and then refreshes button states through UpdateActions. Both calls go through Invoke,
 * and only once the target control's handle exists. UpdateActions works out which toolbar buttons
 * are enabled from FSelectedGroup, the grid's row count, the focused row's status, FCurrentJobList
 * and lookups in the concurrency table. The rest fills the database, schema and connection lookup
 * tables in ScanDataSet and binds them to the grid's lookup editors, and reads two private
 * NavBarControl fields by reflection.
 */
namespace Quest.Tuning.SQLSvr.Scanner
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Linq.Expressions;
    using System.Reflection;
    using System.Windows.Forms;
    using Quest.Tuning.Common;
    using Quest.Tuning.Common.Business.Concurrent;
    using Quest.Tuning.Common.Business.DebugLog;
    using Quest.Tuning.Common.Business.ShowPlan.XMLPlan;
    using Quest.Tuning.Common.Utility;
    using Quest.Tuning.SQLSvr.Business.Common;
    using Quest.Tuning.SQLSvr.Common;
    using Quest.Tuning.SQLSvr.ConnectionPoolWrapper;
    using DevExpress.XtraBars;
	using DevExpress.XtraEditors;
    using Quest.Tuning.MessageBox;
    using DevExpressUtils = DevExpress.Utils;

    public partial class ucScanJobMidUI : BaseUserControlMidLvl
    {
        #region Return methods
        /// <summary>
        /// Do return ScanJobsDelete
        /// </summary>
        /// <returns>ReturnParam</returns>
        private object Return_ScanJobsDelete(object aGrp)
        {
            TBaseLogMessage.SendLog(LogCategory.Scanner, "Do Return_ScanJobsDelete");
            // The deletion is skipped if the grid has no window handle yet. Invoke is synchronous,
            // so the rows are gone before UpdateActions reads the grid's row count below.
            if (grdScanJobs.IsHandleCreated)
            {
                grdScanJobs.Invoke(new delegate_DeleteJob(this.DataSet_ScanJobsDelete), aGrp);
            }
            if (this.IsHandleCreated)
            {
                this.Invoke(new delegate_GeneralProc(this.UpdateActions));
            }
            // Every Return_ handler in this group returns null whatever path it takes.
            return null;
        }
        /// <summary>
        /// Do return ScanJobsCannotDelete
        /// </summary>
        /// <returns>ReturnParam</returns>
        private object Return_ScanJobsCannotDelete(object aError)
        {
            // The argument must be a TScanDeleteJobError; any other type throws
            // InvalidCastException here.
            TScanDeleteJobError errorObj = (TScanDeleteJobError)aError;
            ScanJob job = errorObj.JobFailedtoDelete;
            Group resetGroup = errorObj.JobsNotDeleted;
			// The failed job is looked up again in FCurrentJobList by ID, because its
			// SkipDeleteError flag is read from the list entry and not from the job in the error
			// object.
			ScanJob scanJob = this.FCurrentJobList[job.ID];   
            if (grdScanJobs.IsHandleCreated)
            {
                // Refreshes the failed job's row so it no longer shows as being deleted.
                grdScanJobs.Invoke(new delegate_UpdateJobProcessing(this.DataSet_UpdateScanJobStatus), job);
            }
			// SkipDeleteError is set only by the No answer below, so once the user chooses No,
			// later failures from the same batch end silently.
			if (!scanJob.SkipDeleteError)
			{
				// If other jobs are still waiting to be deleted, the user gets a Yes/No/Cancel
				// choice; if this was the last one, only an OK error is shown.
				if (resetGroup.ScanJobs.Count > 0)
				{
					DialogResult ds = ShowMessage.Error(string.Format(LangTran("Error_Delete"), job.Name, errorObj.Message), MessageBoxButtons.YesNoCancel);
					switch (ds)
					{
						case DialogResult.Yes:
							// Yes sends the remaining jobs to delete again, so a further failure
							// comes back here and prompts again.
							this.ExecuteInController_Dispatcher(TScannerUIActions.ScanJob_Delete, resetGroup);
							break;
						case DialogResult.No:
							// No marks every remaining job to skip error prompts and then goes on
							// deleting them.
							foreach (ScanJob _job in resetGroup.ScanJobs)
							{
								this.FCurrentJobList[_job.ID].SkipDeleteError = true;
							}
							this.ExecuteInController_Dispatcher(TScannerUIActions.ScanJob_Delete, resetGroup);
							break;
						case DialogResult.Cancel:
							// Cancel sends nothing more to the controller and only refreshes the
							// status row of each remaining job.
							foreach (ScanJob _job in resetGroup.ScanJobs)
							{
								if (grdScanJobs.IsHandleCreated)
								{
									grdScanJobs.Invoke(new delegate_UpdateJobProcessing(this.DataSet_UpdateScanJobStatus), _job);
								}
							}
							break;
						default:
							break;
					}
				}
				else
					ShowMessage.Error(string.Format(LangTran("Error_DeleteLast"), job.Name, errorObj.Message), MessageBoxButtons.OK);
			}
            if (this.IsHandleCreated)
            {
                this.Invoke(new delegate_GeneralProc(this.UpdateActions));
            }
            return null;
        }
        /// <summary>
        /// Do return ScanJobWaitToAdd
        /// </summary>
        /// <returns>ReturnParam</returns>
        private object Return_ScanJobWaitToAdd()
        {
            TBaseLogMessage.SendLog(LogCategory.Scanner, "Do Return_ScanJobWaitToAdd");
            // The flag stays set until Return_ScanJobCompleteAdd clears it.
            this.FIsAddingJob = true;

            if (this.IsHandleCreated)
            {
                this.Invoke(new delegate_GeneralProc(this.UpdateActions));
            }
            return null;
        }
        /// <summary>
        /// Do return ScanJobAdd
        /// </summary>
        /// <returns>ReturnParam</returns>
        private object Return_ScanJobAdd(object aGrp)
        {
            TBaseLogMessage.SendLog(LogCategory.Scanner, "Do Return_ScanJobAdd");

            // The argument must be a CommonScanGroup or the cast throws.
            CommonScanGroup cGrp = (CommonScanGroup)aGrp;

            // BeginDataUpdate and EndDataUpdate bracket the row additions so the grid view
            // refreshes once for the whole batch instead of once per job.
            grdViewScanJob.BeginDataUpdate();
            // Collects the added jobs that belong to the group now shown, so they can be sent to
            // scan straight away.
            Group selectedGroupScanJobs = new Group();
            foreach (CommonScanJob cJob in cGrp.CommonScanJobs)
            {
                // Each clone is tied to the incoming group and starts at Job_Blank, whatever
                // status the source job had.
                ScanJob _job = ScanJob.Clone(cJob);
                _job.GroupID = cGrp.GroupID;
                _job.Status = TScanStatus.Job_Blank;

                // Only jobs for the group now on screen reach the grid; clones for any other group
                // are dropped.
                if (grdScanJobs.IsHandleCreated 
                    && cGrp.GroupID == this.FSelectedGroup.GroupID)
                {
                    // The scan request gets a copy without SQL text, while the full job goes into
                    // the dataset.
                    selectedGroupScanJobs.ScanJobs.Add(_job.CloneWithoutSqls());

                    this.DataSet_AddScanJob(_job);

                    // Concurrency keys are the pair [GroupID, JobID]; the auto-scan check below
                    // builds keys the same way.
                    List<string> concurrentKEYS = new List<string>();
                    concurrentKEYS.Add(_job.GroupID);
                    concurrentKEYS.Add(_job.JobID.ToString());
                    this.UpdateConcurrentTableStatus(concurrentKEYS, _job.Status);

                }
            }
            grdViewScanJob.EndDataUpdate();
            // Auto-scan runs only when at least one job was added to the visible grid and the
            // ScanJob parameter is true.
            if (selectedGroupScanJobs.ScanJobs.Count > 0
               && TParaScan.Instance.ScanJob.Value == true)
            {
                if (this.BaseUserControlObj.ExecuteInController == null)
                {
                    // With no controller the method returns here, so UpdateActions at the end is
                    // not called on this path.
                    return null;
                }
                else
                {
                    // The request carries the incoming group's identity, because the new Group was
                    // created empty.
                    selectedGroupScanJobs.GroupID = cGrp.GroupID;
                    selectedGroupScanJobs.GroupName = cGrp.GroupName;
                    selectedGroupScanJobs.Description = cGrp.Description;
                    ScanJobs allScanJobs = selectedGroupScanJobs.ScanJobs;
                    List<string> concurrentKEYS = new List<string>();


                    List<List<string>> concurrentAction = new List<List<string>>();
                    List<TConcurrentSearchingObj> runningActions = new List<TConcurrentSearchingObj>();
                    ConcurrentSearchingRtn concurrentRtn = ConcurrentSearchingRtn.Available;

                    // Builds one [GroupID, JobID] key per job for a single concurrency query.
                    foreach (ScanJob job in allScanJobs)
                    {
                        concurrentKEYS = new List<string>();
                        concurrentKEYS.Add(job.GroupID);
                        concurrentKEYS.Add(job.JobID.ToString());
                        concurrentAction.Add(concurrentKEYS);
                    }
                    // IsActionAllowed fills runningActions with the entries each key matched.
                    concurrentRtn = this.IsActionAllowed(TAction.ScanJob, concurrentAction, ref runningActions);
                    switch (concurrentRtn)
                    {
                        case ConcurrentSearchingRtn.ActionAutoRemove:
                            foreach (TConcurrentSearchingObj actionInfo in runningActions)
                            {
                                if (actionInfo.HitConcurrentRuleRtn == ConcurrentSearchingRtn.ActionIdenticalToActionInfo)//The job is same as queued
                                {
                                    // List.Remove on a list of lists compares by reference, so an
                                    // entry is removed only if Keys is the very same list
                                    // instance.
                                    concurrentAction.Remove(actionInfo.ConcurrentObj.Keys);
                                }
                            }
                            // The scan is dispatched with the full selectedGroupScanJobs group.
                            this.ExecuteInController_Dispatcher(TScannerUIActions.ScanJob_Scan, selectedGroupScanJobs);
                            break;
                        default:
                            // For every other result the same group is dispatched to scan.
                            this.ExecuteInController_Dispatcher(TScannerUIActions.ScanJob_Scan, selectedGroupScanJobs);
                            break;
                    }
                }
            }

            if (this.IsHandleCreated)
            {
                this.Invoke(new delegate_GeneralProc(this.UpdateActions));
            }
            return null;
        }

        private void SetJobListFocusedRow(int RowHandleIndex)
        {
            // Ignores a null view and out-of-range handles; with 3 rows only handles 0, 1 and 2
            // are applied.
            if ((grdViewScanJob != null)
                && (RowHandleIndex >= 0)
                && (grdViewScanJob.RowCount > RowHandleIndex))
            {
                grdViewScanJob.FocusedRowHandle = RowHandleIndex;
                // Clearing the selection leaves the newly focused row as the only highlighted one.
                grdViewScanJob.ClearSelection();
            }
        }

        /// <summary>
        /// Do return ScanJobCompleteAdd
        /// </summary>
        /// <returns>ReturnParam</returns>
        private object Return_ScanJobCompleteAdd()
        {
            TBaseLogMessage.SendLog(LogCategory.Scanner, "Do Return_ScanJobCompleteAdd");
            // Clears the flag set by Return_ScanJobWaitToAdd and takes one off the pending add
            // counter.
            this.FIsAddingJob = false;
            this.FAddJobCounter--;
            if (this.IsHandleCreated)
            {
                this.Invoke(new delegate_GeneralProc(this.UpdateActions));
                // Sorting comes after the button refresh, so the rows just added move to their
                // sorted place.
                this.Invoke(new delegate_GeneralProc(this.SortJobView));
            }
            if (grdScanJobs.IsHandleCreated
                && this.grdViewScanJob.RowCount > 0)
            {
                // Focuses handle RowCount - 1, for example handle 4 when the grid has 5 rows.
                grdScanJobs.Invoke(new delegate_GridViewSelectRow(SetJobListFocusedRow), this.grdViewScanJob.RowCount - 1);
            }
            return null;
        }

        private void SortJobView()
        {
            // An empty BeginSort/EndSort pair makes the view apply its current sort settings
            // again.
            grdViewScanJob.BeginSort();
            grdViewScanJob.EndSort();
        }
        /// <summary>
        /// Has Job In Status
        /// </summary>
        /// <returns>ReturnParam</returns>
        private bool HasJobInStatus(TSqlsvrCommon.TActionScope aActionScope, TScanStatus[] aJobStatus)
        {
            bool rslt = false;
            // Focusedrow checks only the focused grid row. Selectedrows and Entiregroup both scan
            // all of FCurrentJobList in the same way and stop at the first match. Any other scope
            // returns false.
            TScanStatus jobStatus = TScanStatus.Job_NOTAssigned;
            if (aActionScope == TSqlsvrCommon.TActionScope.Focusedrow)
            {
                ScanJob FocuedRowObj = this.grdViewScanJob.GetFocusedRow() as ScanJob;
                jobStatus = FocuedRowObj.Status;
                // Array.IndexOf gives -1 when the status is absent; with aJobStatus {Job_Blank}
                // and a Job_Blank row, the index is 0 and the result is true.
                rslt = Array.IndexOf(aJobStatus, jobStatus) != -1;
            }
            else
            {
                foreach (ScanJob job in this.FCurrentJobList)
                {
                    if (aActionScope == TSqlsvrCommon.TActionScope.Selectedrows)
                    {
                        jobStatus = job.Status;
                        rslt = Array.IndexOf(aJobStatus, jobStatus) != -1;
                        if (rslt)
                            break;
                    }
                    else if (aActionScope == TSqlsvrCommon.TActionScope.Entiregroup)
                    {
                        jobStatus = job.Status;
                        rslt = Array.IndexOf(aJobStatus, jobStatus) != -1;
                        if (rslt)
                            break;
                    }
                }
            }
            return rslt;
        }
        /// <summary>
        /// Do return ScanJobsWaitToDeleteAll
        /// </summary>
        /// <returns>ReturnParam</returns>
        private object Return_ScanJobsWaitToDeleteAll()
        {
            TBaseLogMessage.SendLog(LogCategory.Scanner, "Do Return_ScanJobsWaitToDeleteAll");
            // Refreshes the status row of each job in the selected group before the controller
            // clears it.
            foreach (ScanJob job in this.FSelectedGroup.ScanJobs)
            {
                if (grdScanJobs.IsHandleCreated)
                {
                    grdScanJobs.Invoke(new delegate_UpdateJobProcessing(this.DataSet_UpdateScanJobStatus), job);
                }
            }
            if (this.IsHandleCreated)
            {
                this.Invoke(new delegate_GeneralProc(this.UpdateActions));
            }
            return null;
        }
        /// <summary>
        /// Do return ScanJobsDeleteAll
        /// </summary>
        /// <returns>ReturnParam</returns>
        private object Return_ScanJobsDeleteAll()
        {
            TBaseLogMessage.SendLog(LogCategory.Scanner, "Do Return_ScanJobsDeleteAll");
            if (grdScanJobs.IsHandleCreated)
            {
                // Passes the whole selected group, so all of its jobs are removed from the dataset
                // at once.
                grdScanJobs.Invoke(new delegate_DeleteJob(this.DataSet_ScanJobsDelete), this.FSelectedGroup);
            }
            if (this.IsHandleCreated)
            {
                this.Invoke(new delegate_GeneralProc(this.UpdateActions));
            }
            return null;
        }
        #endregion

        #region Session methods

        private bool IsAnySelectedJob()
        {
            // True whenever FCurrentJobList has any entry, whatever the grid's selection is.
            if (FCurrentJobList.Count > 0)
                return true;
            else
                return false;

        }
        #endregion

        #region private method
        /// <summary>
        /// Touches controls directly, so callers off the UI thread reach it through Invoke as the
        /// Return_ handlers do.
        /// </summary>
        private void UpdateActions()
        {
            // Worked out once and used by both the send-to-optimizer and BMF buttons.
            bool isContainsqlts = this.IsContainSQLs(TSqlsvrCommon.TActionScope.Entiregroup, true);
            // This value is replaced further down, where btnScan is set again from
            // FCurrentJobList.Count; the later assignment decides the final state.
            this.btnScan.Enabled = this.FSelectedGroup != null && this.grdViewScanJob.RowCount > 0;
            this.btnManageAllTempTable.Enabled = this.FSelectedGroup != null && this.grdViewScanJob.RowCount > 0;
            // Abort needs a group whose status is Grp_Working or Grp_WorkingNeedReviewJob, plus at
            // least one row.
            this.btnScanAbort.Enabled = this.FSelectedGroup != null && this.grdViewScanJob.RowCount > 0
                && (this.FSelectedGroup.GroupStatus == TScanStatus.Grp_Working
                    || this.FSelectedGroup.GroupStatus == TScanStatus.Grp_WorkingNeedReviewJob);
            this.barBtnSentToOptIdx.Enabled = isContainsqlts;

            TScanStatus focusedRowStatus = TScanStatus.None;
            // The status cell is null when no row has focus, and the status then stays None.
            if (grdViewScanJob.GetFocusedRowCellValue(grdcolStatus) != null)
            {
                focusedRowStatus = (TScanStatus)grdViewScanJob.GetFocusedRowCellValue(grdcolStatus);
            }
            int imgIdx = this.GetStatusImageIdx(focusedRowStatus);

            // The working and queued image indexes are the statuses for which aborting a single
            // job is allowed, provided a row has focus.
            if (imgIdx == imgIdxWorking || imgIdx == imgIdxInQueue)
            {
                // Single-job abort also needs a focused row object.
                this.btnAbortSelected.Enabled =!(this.grdViewScanJob.GetFocusedRow() == null);
            }
            else
            {
                this.btnAbortSelected.Enabled = false;
                if (this.FSelectedGroup != null)
                {
                    // When the focused job is neither working nor queued, its ScanJob entry is
                    // taken out of the concurrency table.
                    List<List<string>> concurrentKEYS = GetKeyStocheck(TAction.ScanJob, TSqlsvrCommon.TActionScope.Focusedrow);
                    this.RemoveActionFromConcurrentTable(TAction.ScanJob, concurrentKEYS);
                }
            }
            // Overrides the earlier btnScan value; the scan menu follows whatever this gives.
            this.btnScan.Enabled = this.FCurrentJobList.Count > 0;
            this.btnScanMenu.Enabled = this.btnScan.Enabled;
            // Delete depends on the grid's selected rows, not on FCurrentJobList.
            this.btnDeleteJobs.Enabled = this.grdViewScanJob.GetSelectedRows().Length > 0;
            // BMF is enabled only when FCurrentJobList has entries and the group contains SQL.
            this.btnBMFSelected.Enabled = this.IsAnySelectedJob() ? isContainsqlts : false;
            if (this.FSelectedGroup == null)
            {
                // With no group shown, the scanning group is cleared and the progress-bar check
                // and its stored visibility are skipped.
                this.FScanningGroup = null;
                return;
            }

            ConcurrentSearchingRtn concurrentRtn = ConcurrentSearchingRtn.Available;
            List<TConcurrentSearchingObj> runningActions = new List<TConcurrentSearchingObj>();
            List<List<string>> concurrentKEYS_Job_CheckProgressBar = GetKeyStocheck(TAction.Job_CheckProgressBar, TSqlsvrCommon.TActionScope.Selectedrows);
            // HitActionRule means a progress-bar check action is registered for the selected rows'
            // keys, so the working bar is shown; any other result hides it.
            concurrentRtn = this.IsActionAllowed(TAction.Job_CheckProgressBar, concurrentKEYS_Job_CheckProgressBar, ref runningActions);
            if (concurrentRtn == ConcurrentSearchingRtn.HitActionRule)
                ActivateWorkingBar();
            else
                DeactivateWorkingBar();


            ((ScannerBaseUserControl)this.BaseUserControlObj).StoreProgressBarVisibility(ScannerCommon.ToKey(this.FSelectedGroup), this.ProgressBarVisable);
        }
        #endregion

        #region Name auto complete
        /// <summary>
        /// ClearDBSchemaList
        /// </summary>
        private void ClearDBSchemaList()
        {
            // Empties both lookup sources; the editors keep their bindings to these tables.
            this.ScanDataSet.Tables["tblDatabases"].Clear();
            this.ScanDataSet.Tables["tblUser"].Clear();
        }
        /// <summary>
        /// SetDatabaseUIProperties
        /// </summary>
        private void SetDatabaseUIProperties()
        {
            try
            {
                // The editor shows DB_Display and stores DB_Value in the grid cell.
                this.repositoryItemLookUpEdit_Database.DataSource = this.ScanDataSet.Tables["tblDatabases"];
                this.repositoryItemLookUpEdit_Database.DisplayMember = "DB_Display";
                this.repositoryItemLookUpEdit_Database.ValueMember = "DB_Value";

                // PopulateColumns builds editor columns from the bound table, and the column at
                // index 1 is then hidden so the drop-down shows one column.
                this.repositoryItemLookUpEdit_Database.PopulateColumns();
                this.repositoryItemLookUpEdit_Database.Columns[1].Visible = false;
                this.repositoryItemLookUpEdit_Database.ShowHeader = false;

                // NullText is what the editor shows when the cell value is null.
                repositoryItemLookUpEdit_Database.NullText = "<Default>";

            }
            catch (Exception ex)
            {
                // Binding errors are shown to the user and not rethrown, so callers carry on.
                ShowMessage.Error(ex.Message, MessageBoxButtons.OK);
            }

        }

        /// <summary>
        /// SetSchemaUIProperties
        /// </summary>
        private void SetSchemaUIProperties(string strSchema)
        {
            try
            {
                this.repositoryItemLookUpEdit_Schema.DataSource = this.ScanDataSet.Tables["tblUser"];
                this.repositoryItemLookUpEdit_Schema.DisplayMember = "UserName_Display";
                this.repositoryItemLookUpEdit_Schema.ValueMember = "UserName_Value";

                this.repositoryItemLookUpEdit_Schema.PopulateColumns();
                this.repositoryItemLookUpEdit_Schema.Columns[1].Visible = false;
                this.repositoryItemLookUpEdit_Schema.ShowHeader = false;

                repositoryItemLookUpEdit_Schema.NullText = "<Default>";

                // After rebinding, writes strSchema into the focused row's user cell;
                // InitSchemaList passes an empty string when it decides not to restore a user.
                this.grdViewScanJob.SetRowCellValue(this.grdViewScanJob.FocusedRowHandle, this.grdcolUser, strSchema);

            }
            catch (Exception ex)
            {
                ShowMessage.Error(ex.Message, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// SetConnectionUIProperties
        /// </summary>
        private void SetConnectionUIProperties()
        {
            try
            {
                this.repositoryItemLookUpEdit_Connection.DataSource = this.ScanDataSet.Tables["tblConnection"];
                this.repositoryItemLookUpEdit_Connection.DisplayMember = "colLookupDisplay";
                this.repositoryItemLookUpEdit_Connection.ValueMember = "colprofileString";

                // PopulateColumns is not called here, so index 3 must already exist; if it does
                // not, the out-of-range exception is caught and shown.
                this.repositoryItemLookUpEdit_Connection.Columns[3].Visible = false;
                this.repositoryItemLookUpEdit_Connection.ShowHeader = true;

                repositoryItemLookUpEdit_Connection.NullText = "";
            }
            catch (Exception ex)
            {
                ShowMessage.Error(ex.Message, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// InitDatabaseList
        /// </summary>
        private void InitDatabaseList()
        {
            if (this.FSelectedGroup != null)
            {
                try
                {
                    // The wait cursor is put back in the finally block even if a database query
                    // throws.
                    this.Cursor = Cursors.WaitCursor;

                    this.ScanDataSet.Tables["tblDatabases"].Clear();

                    // If the connection check fails, the table stays empty but the editor is still
                    // rebound below.
                    if (this.DBAccessHelper.CheckConnection())
                    {
                        List<string> toadd = this.DBAccessHelper.GetDatabases();
                        //add an default database

                        this.ScanDataSet.Tables["tblDatabases"].Rows.Add(new object[] { rcScanner.Default, string.Empty });


                        // The default entry added above maps to an empty value; each database row
                        // uses its name as both display and value.
                        foreach (string db in toadd)
                        {
                            this.ScanDataSet.Tables["tblDatabases"].Rows.Add(new object[] { db, db });
                        }
                    }
                    SetDatabaseUIProperties();
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// InitSchemaList
        /// </summary>
        private void InitSchemaList(string aDatabase)
        {
            if (this.FSelectedGroup != null)
            {
                this.Cursor = Cursors.WaitCursor;

                // The table is cleared even when the connection check below fails, which leaves
                // the schema list empty without rebinding.
                this.ScanDataSet.Tables["tblUser"].Clear();

                List<string> toadd;
                // Set when SelectedUser is among the users just fetched, meaning it can be
                // restored.
                bool needRestore = false;
                if (this.DBAccessHelper.CheckConnection())
                {
                    #region Refresh all users
                    toadd = this.DBAccessHelper.GetUsers(aDatabase);

                    //add a default user

                    this.ScanDataSet.Tables["tblUser"].Rows.Add(new object[] { rcScanner.Default, string.Empty });


                    foreach (string user in toadd)
                    {
                        this.ScanDataSet.Tables["tblUser"].Rows.Add(new object[] { user, user });
                        if (user == this.SelectedUser)
                        {
                            needRestore = true;
                        }
                    }
                    #endregion
                    #region Refresh combobox, and restore the previous settings.
                    string userOrg = String.Empty;
                    if (this.grdViewScanJob.GetFocusedRowCellValue(this.grdcolUser) != null)
                    {
                        userOrg = this.grdViewScanJob.GetFocusedRowCellValue(this.grdcolUser).ToString();
                    }

                    // A user is restored only if SelectedUser still exists and the focused cell
                    // holds a non-default, non-empty value. For example, SelectedUser "sales"
                    // found with a cell "sales" restores "sales"; an empty cell writes an empty
                    // string.
                    if (needRestore && userOrg != rcScanner.DefaultSchema && userOrg != "")
                    {
                        userOrg = this.SelectedUser;
                    }
                    else
                        userOrg = String.Empty;
                    this.SetSchemaUIProperties(userOrg);
                    #endregion
                }


                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// InitConnectionList
        /// </summary>
        private void InitConnectionList()
        {

            // The table is cleared first, so an early return below leaves no connections and no
            // rebinding.
            this.ScanDataSet.Tables["tblConnection"].Clear();
            DataTable tmpConnectionProfileStr = new DataTable();

            TConnectionManager.RetrieveConnectionProfile(out tmpConnectionProfileStr);
            DataTable dt = this.ScanDataSet.Tables["tblConnection"];

            // A missing result or a missing LookupDisplay column is taken to mean there are no
            // profiles to show.
            if (tmpConnectionProfileStr == null || tmpConnectionProfileStr.Columns["LookupDisplay"] == null)
                return;

            // Each profile row is copied column by column, mapping the source column names to the
            // grid table's columns.
            for (int idx = 0; idx < tmpConnectionProfileStr.Rows.Count; idx++)
            {
                DataRow row = tmpConnectionProfileStr.Rows[idx];
                DataRow rowtmp = dt.NewRow();
                rowtmp[colServer] = row["Server"];
                rowtmp[colUser_Connection] = row["User"];
                rowtmp[colAuthentication] = row["Authentication"];
                rowtmp[colprofileString] = row["ProfileString"];
                rowtmp[colLookupDisplay] = row["LookupDisplay"];
                rowtmp[colDefaultDatabase] = row["ConnectToDatabase"];

                dt.Rows.Add(rowtmp);
            }
            this.SetConnectionUIProperties();
        }

        private void AddConnectionProfileString(object aConnection)
        {
            // A connection is added only if no existing row has exactly the same profile string;
            // the comparison is ordinal and case-sensitive.
            bool bExists = false;

            DataTable tblConnectionInGrid = this.ScanDataSet.Tables["tblConnection"];
            if (tblConnectionInGrid != null)
            {
                foreach (DataRow dr in tblConnectionInGrid.Rows)
                {
                    if (dr[colprofileString].ToString() == (string)aConnection)
                    {
                        bExists = true;
                        break;
                    }
                }
                if (!bExists)
                {
                    ConnectionProfile conn = new ConnectionProfile();
                    // The connection string is parsed back into a profile so its parts can fill
                    // the row.
                    TConnectionManager.ReverseConnectionString((string)aConnection, out conn);
                    // Unlike InitConnectionList, this does not set the default-database column, so
                    // it keeps the column's default value.
                    DataRow row = this.ScanDataSet.Tables["tblConnection"].NewRow();
                    row[colServer] = conn.ServerName;
                    row[colUser_Connection] = conn.LoginName;
                    row[colAuthentication] = conn.AuthMode;
                    row[colprofileString] = conn.ProfileString;
                    row[colLookupDisplay] = conn.LookupDisplay;

                    this.ScanDataSet.Tables["tblConnection"].Rows.Add(row);
                }
            }
        }
        #endregion

        #region NavPaneRefreshing
        private DevExpress.XtraNavBar.ViewInfo.NavBarViewInfo GetViewInfo(DevExpress.XtraNavBar.NavBarControl navBar)
        {
            // Reads a non-public field by name; if the field is absent, GetField returns null and
            // the next line throws NullReferenceException, and a field of another type gives null
            // through 'as'.
            FieldInfo fieldInfo = typeof(DevExpress.XtraNavBar.NavBarControl).GetField("viewInfo", BindingFlags.Instance | BindingFlags.NonPublic);
            return fieldInfo.GetValue(navBar) as DevExpress.XtraNavBar.ViewInfo.NavBarViewInfo;
        }

        private DevExpress.XtraNavBar.ViewInfo.ExplorerBarNavGroupPainter GetGroupPainter(DevExpress.XtraNavBar.NavBarControl navBar)
        {
            // Same reflection pattern for the private group painter, with the same null outcomes.
            FieldInfo fieldInfo = typeof(DevExpress.XtraNavBar.NavBarControl).GetField("groupPainter", BindingFlags.Instance | BindingFlags.NonPublic);
            return fieldInfo.GetValue(navBar) as DevExpress.XtraNavBar.ViewInfo.ExplorerBarNavGroupPainter;
        }
        #endregion
    }

}
