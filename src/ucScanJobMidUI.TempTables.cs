/*
 * Runs the scan job panel's temporary table workflow, plus grid, popup, timer and test hooks for
 * the same control. Each temp table request from the manager form works on a fresh copy of the job
 * from GetCopyOfScanJob and goes to HandleTempTableFunc with a TScannerUIActions code. Failures
 * come back through the message string and go straight to the form. UpdateTempTableStatus reacts
 * to the controller's bind variable request actions, and ModifyBindVarAndTempTable submits edited
 * bind values. FfrmTempTableManager and its SaveTempTableSuccess flag carry state between those
 * calls, and SQL list callbacks are matched against request times in FActionTime before the action
 * buttons are refreshed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;

using Quest.Tuning.Common;
using Quest.Tuning.SQLSvr.Common;
using Quest.Tuning.Common.Business;
using DebugLog = Quest.Tuning.Common.Business.DebugLog;
using Quest.Tuning.Common.Business.Concurrent;
using Quest.Tuning.MessageBox;

using ActiproSoftware.UIStudio.Dock;

using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using System.Text.RegularExpressions;
using DevExpress.XtraLayout;
using Quest.Tuning.SQLSvr.Business.Common;
using Quest.Tuning.SQLSvr.Scanner;
using DevExpress.XtraGrid.Views.Base;
using Quest.Tuning.Preferences;

namespace Quest.Tuning.SQLSvr.Scanner
{
    public partial class ucScanJobMidUI : BaseUserControlMidLvl
    {
        #region TempTable Process
        /// <summary>
        /// Fills the manager form with the job's current temp tables. The message string is not
        /// shown here, so a failed load leaves the form's list as it was.
        /// </summary>
        private void frmTempTabManager_OnListTables(Object sender, frmTempTableManager.OnListTablesEventAgrs e)
        {
            frmTempTableManager tempTableForm = (frmTempTableManager)sender;
            string MsgStr = "";

            // The request runs on a copy of the job, so the job held by this control is not
            // changed just by listing.
            ScanJob previewJob = GetCopyOfScanJob(e.JobID);
            // The result comes back as object and is cast to a list; the cast assumes the load
            // action always returns a List<TTempTable> or null.
            List<TTempTable> tempTableList = (List<TTempTable>)HandleTempTableFunc(TScannerUIActions.ScanLoadTempTables, previewJob, e.JobID, ref MsgStr);

            // A null result means nothing came back, so the form keeps whatever list it already
            // shows.
            if (tempTableList != null)
            {
                tempTableForm.ListTables_Update(tempTableList);
            }

            tempTableForm = null;
        }

        /// <summary>
        /// Starts adding one table from the SQL text typed in the manager form. Success is not
        /// reported here: the form is only told of a failure found at once, and the normal path
        /// finishes through the bind variable actions in UpdateTempTableStatus.
        /// </summary>
        private void frmTempTabManager_OnAdd(Object sender, frmTempTableManager.OnAddingEventArgs e)
        {
            string MsgStr = "";
            frmTempTableManager tempTableForm = (frmTempTableManager)sender;

            // The new table has id -1 and an empty second argument; only e.SQLText comes from the
            // user.
            TTempTable tempTable = new TTempTable(-1, "", e.SQLText);
            ScanJob previewJob = GetCopyOfScanJob(e.JobId);

            // The copy's list is reduced to the single new table, so the bind variable request
            // covers only that table and none that already exist.
            previewJob.TempTableList.Clear();
            previewJob.TempTableList.Add(tempTable);
            HandleTempTableFunc(TScannerUIActions.ScanTempTableBindVarReq, previewJob, e.JobId, ref MsgStr);

            // A non-empty message means the request was refused straight away, so the form gets
            // the text and is released with AddTable_Complete instead of waiting.
            if (MsgStr != "")
            {
                tempTableForm.AddTable_Update(null, MsgStr);
                tempTableForm.AddTable_Complete();
                tempTableForm = null;
            }
        }

        /// <summary>
        /// Asks for every temp table of the job to be dropped, and returns true when no message
        /// came back, false otherwise.
        /// </summary>
        private bool frmTempTabManager_OnDropingAll(Object sender, frmTempTableManager.OnDropingAllEventAgrs e)
        {
            string MsgStr = "";
            frmTempTableManager tempTableForm = (frmTempTableManager)sender;

            ScanJob previewJob = GetCopyOfScanJob(e.JobID);
            previewJob.TempTableList.Clear(); // Modify scan job to drop all

            HandleTempTableFunc(TScannerUIActions.ScanModifyTempTables, previewJob, e.JobID, ref MsgStr);
            // The form is always told the outcome, with an empty string on success.
            tempTableForm.DropAll_Update(MsgStr);
            tempTableForm = null;

            if (string.IsNullOrEmpty(MsgStr))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Drives the manager form through the controller's bind variable request states. Nothing
        /// happens when the form is not open. For an added table to show up, Wait must arrive
        /// before Complete, because Wait is the only case that sets SaveTempTableSuccess to true.
        /// </summary>
        public void UpdateTempTableStatus(ScanJob aJob, TScannerControllerActions aAction)
        {
            switch (aAction)
            {
                // Wait marks the pending save as good but leaves the form busy; the list refresh
                // is left to Complete.
                case TScannerControllerActions.ScannerTempTableBindVarReq_Wait:
                    if (FfrmTempTableManager != null)
                    {
                        FfrmTempTableManager.SaveTempTableSuccess = true;
                    }
                    break;

                // Error and Invalid both mark the save as failed and release the form at once.
                case TScannerControllerActions.ScannerTempTableBindVarReq_Error:
                    if (FfrmTempTableManager != null)
                    {
                        FfrmTempTableManager.SaveTempTableSuccess = false;
                        FfrmTempTableManager.AddTable_Complete();
                    }
                    break;

                case TScannerControllerActions.ScannerTempTableBindVarReq_Invalid:
                    if (FfrmTempTableManager != null)
                    {
                        FfrmTempTableManager.SaveTempTableSuccess = false;
                        FfrmTempTableManager.AddTable_Complete();
                    }
                    break;

                // Complete always releases the form. The list is only replaced when the flag is
                // still true, whatever value it was left at before.
                case TScannerControllerActions.ScannerTempTableBindVarReq_Complete:
                    if (FfrmTempTableManager != null)
                    {
                        // The form's list is cleared first so that the job's full table list
                        // replaces it rather than being appended to it.
                        if (FfrmTempTableManager.SaveTempTableSuccess)
                        {
                            FfrmTempTableManager.ClearTempTableList();
                            FfrmTempTableManager.AddTable_Update(aJob.TempTableList, "");
                        }
                        FfrmTempTableManager.AddTable_Complete();
                    }
                    break;

                // Content is accepted but needs no change on the form.
                case TScannerControllerActions.ScannerTempTableBindVarReq_Content:
                    break;
            } //case
        }

        /// <summary>
        /// Lets the user fill in bind variable values for the job's temp tables, then submits the
        /// whole table list as a modify request. FfrmTempTableManager must be set before this runs,
        /// as it is used without a null check on every path.
        /// </summary>
        public void ModifyBindVarAndTempTable(object aScanJob)
        {
            string MsgStr = String.Empty;
            List<BindVariables> filledListBindVars = null;

            ScanJob previewJob = (ScanJob)aScanJob;

            System.Windows.Forms.DialogResult ResultOfDlg = System.Windows.Forms.DialogResult.OK;

            // The dialog is only shown when some table has bind variables. Otherwise ResultOfDlg
            // keeps its OK default and the tables are submitted unchanged.
            if (IncludeBindVars(previewJob)) filledListBindVars = FfrmTempTableManager.ShowBindVarWindow(previewJob.TempTableList, ref ResultOfDlg);

            // user cancelled the dialog, don't execute the rest
            if (!(ResultOfDlg == System.Windows.Forms.DialogResult.OK))
            {
                FfrmTempTableManager.AddTable_Complete();
                return;
            }

            // Edited values are copied only when both the job's table list and the dialog's
            // returned list are non-empty; otherwise the tables go out as they are.
            if (previewJob.TempTableList != null && previewJob.TempTableList.Count > 0 && filledListBindVars != null && filledListBindVars.Count > 0)
            {
                // iterate over all the bind vars returned from the dialog
                foreach (BindVariables editedBindVar in filledListBindVars)
                {
                    //iterate over all jobs, which ones are includes
                    foreach (TTempTable temptable in previewJob.TempTableList)
                    {
                        // iterate over bind variables, which ones are included
                        if (temptable.BindVariablesList != null && temptable.BindVariablesList.Count > 0)
                        {
                            // Variables are matched by Id across all tables, so when two tables
                            // hold a variable with the same Id, both get the edited value and
                            // type.
                            foreach (BindVariables bindVar in temptable.BindVariablesList)
                            {
                                // get the edited one
                                if (editedBindVar.Id == bindVar.Id)
                                {
                                    // The value is only reassigned when the edited value is a
                                    // different object; equal values in separate objects are still
                                    // copied.
                                    if (!ReferenceEquals(editedBindVar.Value, bindVar.Value))
                                    {
                                        bindVar.Value = editedBindVar.Value;
                                    }

                                    if (bindVar.DataType != editedBindVar.DataType)
                                    {
                                        bindVar.DataType = editedBindVar.DataType;
                                    }
                                }
                            } //foreach bindvariable
                        } // if bindvariablelist is not empty
                    } // foreach jobs
                } // foreach editedBindVar
            }

            // A fresh copy of the job is taken so that all of its other settings come from the
            // current job. Only its table list is swapped for the edited one.
            ScanJob previewJob1 = GetCopyOfScanJob(previewJob.JobID);
            previewJob1.TempTableList.Clear();
            previewJob1.TempTableList.AddRange(previewJob.TempTableList);

            // ScanModifyTempTables sends the full edited table list, the same action the drop-all
            // handler uses with an empty list.
            HandleTempTableFunc(TScannerUIActions.ScanModifyTempTables, previewJob1, previewJob.JobID, ref MsgStr);
            // A refused list leaves the job's tables as they were; the manager shows why and is usable again.
            if (MsgStr != "")
            {
                FfrmTempTableManager.AddTable_Update(null, MsgStr);
                FfrmTempTableManager.AddTable_Complete();
            }
        }

        /// <summary>
        /// Returns true as soon as one table has at least one bind variable. A null table list, an
        /// empty list, or tables whose bind lists are all null or empty give false.
        /// </summary>
        private bool IncludeBindVars(ScanJob aJob)
        {
            if (aJob.TempTableList!= null)
            {
                foreach (TTempTable temptable in aJob.TempTableList)
                {
                    if (temptable.BindVariablesList != null && temptable.BindVariablesList.Count > 0)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Reloads the job grid from a group sent as object. Anything that is null or not a Group
        /// is ignored.
        /// </summary>
        private void UpdateJobListUI(object aGroup)
        {
            if (aGroup==null || !(aGroup is Group))
            {
                return;
            }

            Group group = (Group)aGroup;

            // FIsGettingScanJobList stays true during the reload and the selected count is reset.
            // They go back only after EndDataUpdate, so handlers that fire while rows are added
            // can tell it is a bulk load.
            FIsGettingScanJobList = true;
            FSelectedJobCount = 0;

            // BeginDataUpdate and EndDataUpdate batch the row additions so the grid redraws once
            // rather than once per job.
            grdViewScanJob.BeginDataUpdate();
            List<string> cIds = null;

            foreach (ScanJob scanJob in group.ScanJobs)
            {
                // The group id check does not change inside the loop, so either every job of the
                // group is added or none are. FSelectedGroup must be non-null when the group has
                // jobs.
                if (group.GroupID == FSelectedGroup.GroupID)
                {
                    // The concurrency status key is the pair [GroupID, JobID], the same shape
                    // IsActionAllowed receives in the comments editor below.
                    cIds = new List<string>();
                    cIds.Add(group.GroupID);
                    cIds.Add(scanJob.JobID.ToString());
                    DataSet_AddScanJob(scanJob);
                    UpdateConcurrentTableStatus(cIds, scanJob.Status);
                }
            }

            grdViewScanJob.EndDataUpdate();
            FIsGettingScanJobList = false;
            // The first row is only selected when the grid has rows after the load; UpdateActions
            // runs either way so the toolbar matches the new contents.
            if (grdViewScanJob.RowCount != 0)
            {
                GridView_SelectFirstRow(grdViewScanJob);
            }
            UpdateActions();
        }

        /// <summary>
        /// Update Card Data Source to Real Jobs, not contain filter effect
        /// </summary>
        private void UpdateCardView(ScanJob aJob)
        {
            // The cached job is looked up by aJob.ID, a different property from the JobID used for
            // the other calls.
            ScanJob temp = FCurrentJobList[aJob.ID];
            // HasTempTable is true only for a non-null list with at least one table; a null list
            // and an empty list both give false.
            temp.HasTempTable = (aJob.TempTableList != null && aJob.TempTableList.Count > 0);
            ReturnUpdateTempTable(aJob.JobID, aJob.TempTableList);

            // BindDataToCardView goes through Invoke with the table list as its one argument, so
            // the card view is updated on the control's thread even when this runs from a
            // controller callback.
            Invoke(new delegate_GeneralProcWithObject(BindDataToCardView), new object[] {aJob.TempTableList});
        }
        #endregion

        /// <summary>
        /// Opens the temp table manager from the toolbar, unless TSqlsvrCommon.WarningSingleOnly
        /// returns true for the current grid selection.
        /// </summary>
        private void btnManageAllTempTable_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (TSqlsvrCommon.WarningSingleOnly(grdViewScanJob, rcScanner.TScanJob_ProcessJob))
            {
                return;
            }

            // The wait cursor covers the time ShowTempTableManager takes, and the cursor is set
            // back to default after it returns.
            this.Cursor = Cursors.WaitCursor;
            ShowTempTableManager();
            this.Cursor = Cursors.Default;
        }

        private void FTempTableManagerRowButton_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            ShowTempTableManager();
        }

        /// <summary>
        /// Only the button at index 1 of the popup editor opens the manager; a click on any other
        /// button of the same editor does nothing.
        /// </summary>
        private void FPopupContainerTempTable_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            ButtonEdit be = (ButtonEdit)sender;
            int buttonIndex = be.Properties.Buttons.IndexOf(e.Button);

            if (buttonIndex !=1)
            {
                return;
            }
            ShowTempTableManager();
        }

        /// <summary>
        /// Setting the result to null means closing the popup never writes a value back into the
        /// grid cell.
        /// </summary>
        private void FPopupContainerTempTable_QueryResultValue(object sender, DevExpress.XtraEditors.Controls.QueryResultValueEventArgs e)
        {
            e.Value = null;
        }

        /// <summary>
        /// Before the temp table popup opens, loads the focused job's tables into the lookup
        /// control. On a load message it shows a warning and keeps the lookup's previous tables.
        /// The finally block restores the cursor on every path, including the early return.
        /// </summary>
        private void FPopupContainerTempTable_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                string errorMsg = "";
                ScanJob job = GetCopyOfScanJob(CurtentJobID);
                List<TTempTable> tempList = (List<TTempTable>)HandleTempTableFunc(TScannerUIActions.ScanLoadTempTables, job, CurtentJobID, ref errorMsg);
                if (errorMsg != "")
                {
                    ShowMessage.Warning(errorMsg, MessageBoxButtons.OK);
                    return;
                }
                // The lookup control receives the list exactly as returned, including null.
                ucTmpTabLookupCtrl.TempTables = tempList;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// The cell always shows the same translated text, whatever the job's tables are.
        /// </summary>
        private void FPopupContainerTempTable_QueryDisplayText(object sender, DevExpress.XtraEditors.Controls.QueryDisplayTextEventArgs e)
        {
            e.DisplayText = LangTran("HasTempTableList");
        }

        /// <summary>
        /// Fills the PA information popup from the focused job.
        /// </summary>
        private void FpopupContainerPAInformation_QueryPopUp(object sender, CancelEventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            {
                // A negative handle means no data row has focus, so the cursor is reset and the
                // popup gets no new data.
                if (grdViewScanJob.FocusedRowHandle < 0)
                {
                    this.Cursor = Cursors.Default;
                    return;
                }

                ScanJob dr = grdViewScanJob.GetFocusedRow() as ScanJob;

                // A new ScanJob is built with only the name, id and TelsanixPARepo_ fields copied,
                // so the lookup control receives its own object rather than the grid row.
                ScanJob rowScanJob = new ScanJob();
                rowScanJob.Name = dr.Name;
                rowScanJob.JobID = dr.JobID;
                rowScanJob.TelsanixPARepo_InstanceName = dr.TelsanixPARepo_InstanceName;
                rowScanJob.TelsanixPARepo_OSUserName = dr.TelsanixPARepo_OSUserName;
                rowScanJob.TelsanixPARepo_ServerName = dr.TelsanixPARepo_ServerName;
                rowScanJob.TelsanixPARepo_ProgramName = dr.TelsanixPARepo_ProgramName;
                rowScanJob.TelsanixPARepo_StartTime = dr.TelsanixPARepo_StartTime;
                rowScanJob.TelsanixPARepo_EndTime = dr.TelsanixPARepo_EndTime;

                rowScanJob.TelsanixPARepo_Statistic = dr.TelsanixPARepo_Statistic;

                rowScanJob.TelsanixPARepo_ConnectionProfileForPA = dr.TelsanixPARepo_ConnectionProfileForPA;

                rowScanJob.TelsanixPARepo_RowCount = dr.TelsanixPARepo_RowCount;

                rowScanJob.TelsanixPARepo_PADatabase = dr.TelsanixPARepo_PADatabase;
               
                ucPAInforLookupCtrl.PAInformation = rowScanJob;

                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Drives the grid's flashing text. Each tick flips changeColor and redraws the grid, so
        /// the drawing code can alternate between the two looks.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // The two states get different periods: the state with changeColor true lasts 1000 ms,
            // and the other lasts C_TextFlashingTimerInterval.
            changeColor = !changeColor;

            if (changeColor)
            {
                timer1.Interval = 1000;
            }
            else
            {
                timer1.Interval = C_TextFlashingTimerInterval;
            }

            grdViewScanJob.Invalidate();
        }

        /// <summary>
        /// Animates the progress value of jobs that are preparing or terminating, so their progress
        /// bars sweep instead of standing still.
        /// </summary>
        private void timerGoBackForth_Tick(object sender, EventArgs e)
        {
            if (FCurrentJobList.Count > default(Int32))
            {
                foreach (ScanJob scanJob in FCurrentJobList)
                {
                    if (scanJob.Status == TScanStatus.Job_Terminating || scanJob.Status == TScanStatus.Job_Preparing)
                    {
                        int pro = scanJob.Progress;

                        // The value wraps after 14. For example, 13 becomes 14, and 14 becomes 0
                        // because 15 is over the limit, so the bar cycles through 15 positions.
                        if ((pro + 1) > 14)
                        {
                            pro = 0;
                        }
                        else
                        {
                            pro++;
                        }

                        scanJob.Progress = pro;
                    }
                }
            }
        }

        /// <summary>
        /// For those Scan Job that are working.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timerWorking_Tick(object sender, EventArgs e)
        {
            // Sets the working progress bar style back to Solid on every tick.
            repositoryItemProgressBar_Working.ProgressViewStyle = DevExpress.XtraEditors.Controls.ProgressViewStyle.Solid;
        }

        /// <summary>
        /// Finishes setup when the control loads, and does nothing in the designer.
        /// </summary>
        private void ucScannerUI_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                // focus job
                if (IsHandleCreated)
                {
                    // Invoke needs a window handle; without one Control.Invoke throws, so the
                    // action refresh is skipped until a handle exists.
                    Invoke(new delegate_GeneralProc(UpdateActions));
                }

                UpdateInfoWindow();
                initHelp();

                // timer1 starts last and drives the flashing through timer1_Tick.
                timer1.Enabled = true;
            }
        }

        #region "QA Interface"
        /// <summary>
        /// The QA methods drive the docking windows and editors by name for automated tests. An
        /// unknown window name is silently ignored.
        /// </summary>
        public void QA_ActivateDockingWindow(string aName)
        {
            ToolWindow toolWindow = QA_GetToolWindowByName(aName);

            if (toolWindow == null)
            {
                return;
            }

            toolWindow.Activate();
        }

        public void QA_SetDockingWindowAutoHide(string aName)
        {
            ToolWindow toolWindow = QA_GetToolWindowByName(aName);

            if (toolWindow == null)
            {
                return;
            }

            toolWindow.State = ToolWindowState.AutoHide;
        }

        public void QA_SetDockingWindowDockable(string aName)
        {
            ToolWindow toolWindow = QA_GetToolWindowByName(aName);

            if (toolWindow == null)
            {
                return;
            }

            toolWindow.State = ToolWindowState.Docked;
        }

        /// <summary>
        /// Simulates picking a database: the click handler prepares the list, then the changing
        /// handler is called directly with the requested value as the new value and Cancel set to
        /// false.
        /// </summary>
        public void QA_SetDatabaseForSelectedJod(string aDataBase)
        {
            repositoryItemLookUpEdit_Database_Click(null, null);

            ChangingEventArgs ev = new ChangingEventArgs(repositoryItemLookUpEdit_Database, aDataBase, false);

            repositoryItemLookUpEdit_Database_EditValueChanging(repositoryItemLookUpEdit_Database, ev);
        }

        public void QA_SetConnectionForSelectedConnection(string aConnection)
        {
            repositoryItemLookUpEdit_Connection_Click(null, null);

            ChangingEventArgs ev = new ChangingEventArgs(repositoryItemLookUpEdit_Connection, aConnection, false);

            repositoryItemLookUpEdit_Connection_EditValueChanging(repositoryItemLookUpEdit_Connection, ev);
        }

        public void QA_SetUserForSelectedJob(string aUserName)
        {
            repositoryItemLookUpEdit_Schema_Click(null, null);

            ChangingEventArgs ev = new ChangingEventArgs(repositoryItemLookUpEdit_Schema, aUserName, false);

            repositoryItemLookUpEdit_Schema_EditValueChanging(repositoryItemLookUpEdit_Schema, ev);
        }

        /// <summary>
        /// Returns the first tool window whose Name matches exactly, with case counted, or null
        /// when none does.
        /// </summary>
        private ToolWindow QA_GetToolWindowByName(string aName)
        {
            foreach (ToolWindow toolWindow in dockManager1.ToolWindows)
            {
                if (toolWindow.Name == aName)
                {
                    return toolWindow;
                }
            }
            return null;
        }
        #endregion

        #region Return Functions

        /// <summary>
        /// Handles the final answer to an SQL list request. Only the group's first job is looked
        /// at, and a null or empty group is ignored.
        /// </summary>
        private void Return_SQLsUpdateComplete(object aGroup)
        {
            DebugLog.TBaseLogMessage.SendLog(DebugLog.LogCategory.Scanner, "Do Return_SQLsUpdate Complete");
            Group group = (Group)aGroup;

            if (group == null || group.ScanJobs.Count == 0)
            {
                return;
            }

            // RemoveAction returns false when FActionTime has no SQLList_Request entry for this
            // command time, so the answer is dropped. Otherwise the entry is removed, and a second
            // answer with the same time is dropped too.
            if (!FActionTime.RemoveAction(TScannerUIActions.SQLList_Request, group.ScanJobs[0].CommandTime))
            {
                return;
            }

            ScanJob job = group.ScanJobs[0];
            ScanJob focusJob = grdViewScanJob.GetFocusedRow() as ScanJob;
            // The actions are only refreshed when the answer is for the job that has focus in the
            // grid. BeginInvoke queues the refresh on the UI thread without waiting for it.
            if (focusJob != null && focusJob.JobID == job.JobID) 
            { 
                this.BeginInvoke(new delegate_GeneralProc(UpdateActions));
            }
        }

        /// <summary>
        /// Handles an interim SQL list update. It refreshes the actions only when the stored
        /// request time matches the first job's command time, and it does not remove the stored
        /// entry.
        /// </summary>
        private void Return_SQLsUpdate(object aGroup)
        {
            DebugLog.TBaseLogMessage.SendLog(DebugLog.LogCategory.Scanner, "Do Return_SQLsUpdate");
            Group group = (Group)aGroup;

            if (group == null || group.ScanJobs.Count == 0)
            {
                return;
            }

            ScanJob job = group.ScanJobs[0];
            long timeStamp = FActionTime.GetActionTimeStamp(TScannerUIActions.SQLList_Request);

            DebugLog.TBaseLogMessage.SendLog(DebugLog.LogCategory.Scanner, "Group time stamp : " + timeStamp.ToString());

            // -1 means no SQL list request time is stored, so no update is taken as current.
            if (timeStamp != -1L && timeStamp == group.ScanJobs[0].CommandTime)
            {
                if (IsHandleCreated)
                {
                    Invoke(new delegate_GeneralProc(UpdateActions));
                }
            }
        }

        /// <summary>
        /// the same business with Complete and UI gets too many events with none-ui thread calling lock ui
        /// </summary>
        private void Return_SQLsUpdateWait()
        {
            // Refreshes the actions on the UI thread for every wait event, with no time stamp
            // check.
            DebugLog.TBaseLogMessage.SendLog(DebugLog.LogCategory.Scanner, "Do Return_SQLsUpdate Wait");

            if (IsHandleCreated)
            {
                Invoke(new delegate_GeneralProc(UpdateActions));
            }
        }
        #endregion

        #region Actions
        /// <summary>
        /// Collects the connection profile of each job in the chosen scope. For example, with TAll
        /// and three jobs on profiles A, A and B, the result is [A, A, B]: duplicates are kept and
        /// order follows the list.
        /// </summary>
        private string[] GetJobConnectionStringsFromUI(TSqlsvrCommon.TActionScope aSelectAction, bool aIncludeScanConnection, bool aIncludeExecutionConnection)
        {
            List<string> connections = new List<string>();

            switch (aSelectAction)
            {
                // TAll reads every job in FCurrentJobList, including jobs the grid does not show.
                case TSqlsvrCommon.TActionScope.TAll:
                    if (aIncludeScanConnection)
                    {
                        foreach (ScanJob trcJob in FCurrentJobList)
                        {
                            connections.Add(trcJob.ConnectionProfile);
                        }
                    }
                    break;

                // Both selection scopes read only the grid's selected rows; each selected row is
                // cast to ScanJob and its profile is read directly.
                case TSqlsvrCommon.TActionScope.TSelectedParentRowsAndTheirChildren:
                case TSqlsvrCommon.TActionScope.TCurrentSelectedJob:
                    if (aIncludeScanConnection)
                    {
                        foreach (int index in grdViewScanJob.GetSelectedRows())
                        {
                            ScanJob job = grdViewScanJob.GetRow(index) as ScanJob;
                            connections.Add(job.ConnectionProfile);
                        }
                    }
                    break;

                // Any other scope gives an empty array, and so does aIncludeScanConnection being
                // false; aIncludeExecutionConnection is not read.
                default:
                    connections.ToArray();
                    break;
            }
            return connections.ToArray();
        }
        #endregion

        #region Misc. Functions
        /// <summary>
        /// Get Database, User Lists of All Jobs, the count of this table is the count of Scan Jobs.
        /// </summary>
        private List<ConnProfileAndDatabases> GetAllConnInfoForSelectedJobs()
        {
            // Builds a three level tree of connection profile, database and user from the selected
            // grid rows. The result has one entry per distinct ConnectionProfile, and within each
            // entry one per distinct database and user. An empty database or schema becomes a
            // "<Default>" entry with IsDefault set.
            ScanJob tempScanJob;
            List<ConnProfileAndDatabases> allConnectionList = new List<ConnProfileAndDatabases>();

            foreach (int focusedIndex in grdViewScanJob.GetSelectedRows())
            {
                // A row that cannot be read, or is not a ScanJob, is skipped rather than stopping
                // the whole scan.
                try
                {
                    tempScanJob = grdViewScanJob.GetRow(focusedIndex) as ScanJob;
                }
                catch
                {
                    tempScanJob = null;
                }

                if (tempScanJob != null)
                {
                    // The first job seeds the tree with its profile, database and user. This
                    // builds the same three nodes as the !connExists branch further down.
                    if (allConnectionList.Count == 0)
                    {
                        DBUser tempDBUser = new DBUser();
                        bool valueIsNullOrEmpty = String.IsNullOrEmpty(tempScanJob.ParsingSchema);
                        tempDBUser.User = valueIsNullOrEmpty ? "<Default>" : tempScanJob.ParsingSchema;
                        tempDBUser.IsDefault = valueIsNullOrEmpty;

                        DatabaseAndUsers tempDatabaseAndUsers = new DatabaseAndUsers();
                        valueIsNullOrEmpty = String.IsNullOrEmpty(tempScanJob.ParsingDatabase);
                        tempDatabaseAndUsers.Database = valueIsNullOrEmpty ? "<Default>" : tempScanJob.ParsingDatabase;
                        tempDatabaseAndUsers.IsDefault = valueIsNullOrEmpty;
                        tempDatabaseAndUsers.UserList = new List<DBUser>();
                        tempDatabaseAndUsers.UserList.Add(tempDBUser);

                        ConnProfileAndDatabases tempConnProfileAndDatabases = new ConnProfileAndDatabases();
                        tempConnProfileAndDatabases.DatabaseAndUsersList = new List<DatabaseAndUsers>();
                        tempConnProfileAndDatabases.ConnProfileString = tempScanJob.ConnectionProfile;
                        tempConnProfileAndDatabases.ConnProfileStringDisplay = tempScanJob.ConnectionProfileDisplay;
                        tempConnProfileAndDatabases.DatabaseAndUsersList.Add(tempDatabaseAndUsers);

                        allConnectionList.Add(tempConnProfileAndDatabases);
                    }
                    else
                    {
                        bool connExists = false;
                        bool databaseExists = false;
                        bool userExists = false;

                        foreach (ConnProfileAndDatabases tempConnProfileAndDatabases in allConnectionList)
                        {
                            if (tempScanJob.ConnectionProfile == tempConnProfileAndDatabases.ConnProfileString)
                            {
                                connExists = true;
                                foreach (DatabaseAndUsers tempDatabaseAndUsers in tempConnProfileAndDatabases.DatabaseAndUsersList)
                                {
                                    // A default entry only matches a job with an empty database,
                                    // and a named entry only matches a job with that exact name.
                                    // So a job whose database is literally "<Default>" does not
                                    // join the default entry.
                                    if ((!tempDatabaseAndUsers.IsDefault && tempScanJob.ParsingDatabase == tempDatabaseAndUsers.Database)
                                        || (String.IsNullOrEmpty(tempScanJob.ParsingDatabase) && tempDatabaseAndUsers.IsDefault))
                                    {
                                        databaseExists = true;
                                        foreach (DBUser tempDbUser in tempDatabaseAndUsers.UserList)
                                        {
                                            // Users are matched the same way as databases, with
                                            // default entries matching only an empty schema.
                                            if ((!tempDbUser.IsDefault && tempDbUser.User == tempScanJob.ParsingSchema)
                                                    || (String.IsNullOrEmpty(tempScanJob.ParsingSchema) && tempDbUser.IsDefault))
                                            {
                                                userExists = true;
                                                break;
                                            }
                                        } //foreach tempDbUser

                                        if (userExists)
                                        {
                                            break;
                                        }
                                        else
                                        {
                                            // The database is already known but this user is not,
                                            // so the user is added under that database. Example:
                                            // jobs (A, db1, u1) then (A, db1, u2) give A, db1,
                                            // [u1, u2].
                                            DBUser tempDBUser = new DBUser();
                                            bool valueIsNullOrEmpty = String.IsNullOrEmpty(tempScanJob.ParsingSchema);
                                            tempDBUser.User = valueIsNullOrEmpty ? "<Default>" : tempScanJob.ParsingSchema;
                                            tempDBUser.IsDefault = valueIsNullOrEmpty;
                                            tempDatabaseAndUsers.UserList.Add(tempDBUser);
                                        }
                                        // Leaves the database loop after the first matching
                                        // database, whether a user was found or added.
                                        break;
                                    }
                                }

                                if (databaseExists)
                                {
                                    break;
                                }
                                else
                                {
                                    // The profile is known but the database is not, so a new
                                    // database node with this job's user is added under it.
                                    // Example: (A, db1, u1) then (A, "", "") give A with db1 [u1]
                                    // and <Default> [<Default>].
                                    DBUser tempDBUser = new DBUser();
                                    bool valueIsNullOrEmpty = String.IsNullOrEmpty(tempScanJob.ParsingSchema);
                                    tempDBUser.User = valueIsNullOrEmpty ? "<Default>" : tempScanJob.ParsingSchema;
                                    tempDBUser.IsDefault = valueIsNullOrEmpty;

                                    DatabaseAndUsers tempDatabaseAndUsers = new DatabaseAndUsers();
                                    valueIsNullOrEmpty = String.IsNullOrEmpty(tempScanJob.ParsingDatabase);
                                    tempDatabaseAndUsers.Database = valueIsNullOrEmpty ? "<Default>" : tempScanJob.ParsingDatabase;
                                    tempDatabaseAndUsers.IsDefault = valueIsNullOrEmpty;
                                    tempDatabaseAndUsers.UserList = new List<DBUser>();
                                    tempDatabaseAndUsers.UserList.Add(tempDBUser);

                                    tempConnProfileAndDatabases.DatabaseAndUsersList.Add(tempDatabaseAndUsers);
                                }
                                // Stops after the first matching profile; profiles in the list are
                                // unique, so no later entry could match.
                                break;
                            }
                        }

                        // No profile matched, so a whole new branch is added for this job.
                        if (!connExists)
                        {
                            DBUser tempDBUser = new DBUser();
                            bool valueIsNullOrEmpty = String.IsNullOrEmpty(tempScanJob.ParsingSchema);
                            tempDBUser.User = valueIsNullOrEmpty ? "<Default>" : tempScanJob.ParsingSchema;
                            tempDBUser.IsDefault = valueIsNullOrEmpty;

                            DatabaseAndUsers tempDatabaseAndUsers = new DatabaseAndUsers();
                            valueIsNullOrEmpty = String.IsNullOrEmpty(tempScanJob.ParsingDatabase);
                            tempDatabaseAndUsers.Database = valueIsNullOrEmpty ? "<Default>" : tempScanJob.ParsingDatabase;
                            tempDatabaseAndUsers.IsDefault = valueIsNullOrEmpty;
                            tempDatabaseAndUsers.UserList = new List<DBUser>();
                            tempDatabaseAndUsers.UserList.Add(tempDBUser);

                            ConnProfileAndDatabases tempConnProfileAndDatabases = new ConnProfileAndDatabases();
                            tempConnProfileAndDatabases.DatabaseAndUsersList = new List<DatabaseAndUsers>();
                            tempConnProfileAndDatabases.ConnProfileString = tempScanJob.ConnectionProfile;
                            tempConnProfileAndDatabases.ConnProfileStringDisplay = tempScanJob.ConnectionProfileDisplay;
                            tempConnProfileAndDatabases.DatabaseAndUsersList.Add(tempDatabaseAndUsers);

                            allConnectionList.Add(tempConnProfileAndDatabases);
                        }
                    }
                }
            }

            return allConnectionList;
        }
        #endregion

        /// <summary>
        /// Saves an edited job comment when the memo popup closes. The value is only accepted after
        /// the concurrency check and the controller update both succeed. Any other close, a refused
        /// check, a null result or an exception rejects it. When no row has focus, AcceptValue is
        /// left as the editor set it.
        /// </summary>
        private void repositoryItemMemoExEdit_Comments_CloseUp(object sender, CloseUpEventArgs e)
        {
            if (e.CloseMode == PopupCloseMode.Normal)
            {
                // The update is sent as a copy of the selected group with no jobs except a copy of
                // the focused job, so only that job's comment is sent to the controller.
                Group group = (Group)FSelectedGroup.CloneWithoutJobs();
                ScanJob tempJob = null;
                ScanJob focusedJob = grdViewScanJob.GetFocusedRow() as ScanJob;

                if (focusedJob != null)
                {
                    int jobId = focusedJob.JobID;
                    tempJob = GetCopyOfScanJob(jobId);

                    // A null editor value is stored as an empty string, and the grid row is later
                    // updated with the same rule.
                    tempJob.Comments = e.Value == null ? "" : e.Value.ToString();
                    tempJob.JobID = jobId;
                    group.ScanJobs.Add(tempJob);

                    List<string> cIds = new List<string>();
                    List<TConcurrentSearchingObj> concurrentSearchingObjs = new List<TConcurrentSearchingObj>();
                    ConcurrentSearchingRtn concurrentSearchingRtn = ConcurrentSearchingRtn.Available;

                    List<List<string>> selectJobsIDs = new List<List<string>>();
                    cIds.Add(group.GroupID.ToString());
                    cIds.Add(tempJob.JobID.ToString());
                    selectJobsIDs.Add(cIds);
                    // IsActionAllowed takes a list of [GroupID, JobID] pairs, here just one, and
                    // the comment is only saved when the answer is Available.
                    concurrentSearchingRtn = IsActionAllowed(TAction.ChangeJobUserComment, selectJobsIDs, ref concurrentSearchingObjs);

                    // ExecuteInController can be null, and in that case the edit is rejected the
                    // same way as a refused concurrency check.
                    if (concurrentSearchingRtn == ConcurrentSearchingRtn.Available && ExecuteInController != null)
                    {
                        try
                        {
                            object aResult = ExecuteInController(TScannerUIActions.ScanJob_Update, group);

                            if (aResult == null)
                            {
                                e.AcceptValue = false;
                            }
                            else
                            {
                                List<Group> groupList = (List<Group>)aResult;
                                foreach (Group aReturnGroup in groupList)
                                {
                                    // Groups that come back with jobs carry the updated comment:
                                    // it is passed on to the group list, the row and card view are
                                    // updated, and the value is accepted. Groups without jobs only
                                    // get their summary status refreshed.
                                    if (aReturnGroup.ScanJobs.Count > 0)
                                    {
                                        ScanJob aReturnJob = aReturnGroup.ScanJobs[0];
                                        BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TScannerMidUIActions.ChangeUserComments, TScanMidUIs.GroupList), aReturnGroup);
                                        e.AcceptValue = true;
                                        focusedJob.Comments = e.Value == null ? "" : e.Value.ToString();

                                        Invoke(new delegate_GeneralProc(BindDataToCardView));

                                        if (IsHandleCreated)
                                        {
                                            Invoke(new delegate_GeneralProc(UpdateActions));
                                        }
                                    }
                                    else
                                    {
                                        BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TScannerControllerActions.UpdateGroupSummaryStatus, TScanMidUIs.GroupList), aReturnGroup);
                                    }
                                } //foreach
                            }
                        }
                        catch (Exception aException)
                        {
                            // Errors from the controller call are shown to the user, and the grid
                            // keeps its old comment.
                            ShowMessage.Error(aException.Message, MessageBoxButtons.OK);
                            e.AcceptValue = false;
                        }
                    }
                    else
                    {
                        e.AcceptValue = false;
                        return;
                    }
                }

            }
            else
            {
                e.AcceptValue = false;
            }
        }

        /// <summary>
        /// Swallows the arrow keys, Keys.Left through Keys.Down, while the pumScanJobsGrid menu is
        /// visible, so the grid does not move its focus under the open menu.
        /// </summary>
        private void grdViewScanJob_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue >= 37 && e.KeyValue <= 40 && pumScanJobsGrid.Visible)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// A click and a popup of the connection editor both rebuild the connection list, so it is
        /// current whichever way the editor is opened; QA_SetConnectionForSelectedConnection relies
        /// on the click handler for this.
        /// </summary>
        private void repositoryItemLookUpEdit_Connection_Click(object sender, EventArgs e)
        {
            InitConnectionList();
        }

        private void repositoryItemLookUpEdit_Connection_QueryPopUp(object sender, CancelEventArgs e)
        {
            InitConnectionList();
        }

    } //class
}
