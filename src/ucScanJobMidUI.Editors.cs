/*
 * Handles the scan-job grid's mouse clicks and in-cell editors. A left click on a database,
 * connection or user cell loads that column's choices. A click on a status cell builds a popup of
 * actions for the job's status, and a right click goes to the context-menu handler. Edits of
 * database, parsing schema and duplicate-SQL elimination share one path: copy the job into a
 * job-less clone of the selected group, pass the concurrency check, warn if SQL exists, send
 * ScanJob_Update, then push results to the group list and data set. Temp-table requests run under
 * the same concurrency check.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Business.Concurrent;
using Quest.Tuning.MessageBox;
using Quest.Tuning.SQLSvr.Business.Common;
using Quest.Tuning.SQLSvr.Common;
using TSqlsvrCommon =Quest.Tuning.SQLSvr.Common.TSqlsvrCommon;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;

#endregion

namespace Quest.Tuning.SQLSvr.Scanner
{
    public partial class ucScanJobMidUI : BaseUserControlMidLvl
    {
        #region Private methods

        /// <summary>
        /// Runs on every mouse press on the grid, before the grid does its own handling, so it can
        /// prepare lookup lists and menus for the cell that was hit.
        /// </summary>
        private void grdViewScanJob_MouseDown(object sender, MouseEventArgs e)
        {
            // Any open scanning-error popup is closed first, whatever button or cell is hit, so it
            // never stays open over a new action.
            popEditScanningError.ClosePopup();
            var hinfo = grdViewScanJob.CalcHitInfo(e.X, e.Y);

            if (e.Button == MouseButtons.Left)
            {
                if (hinfo.InRow)
                {
                    // FIsHitRow is a field, so it keeps the last left click's result; only a left
                    // press sets it, and the status-menu branch below reads it.
                    FIsHitRow = true;
                }
                else
                {
                    FIsHitRow = false;
                }

                if (hinfo.Column == grdcolDatabase)
                {
                    if (hinfo.InRow)
                    {
                        // The row is focused before the list is built, so the lookup editor that
                        // opens next lists databases for the clicked job and not the previously
                        // focused one.
                        grdViewScanJob.FocusedRowHandle = hinfo.RowHandle;
                        InitDatabaseList();
                    }
                }
                else if (hinfo.Column == grdcolConnectionProfile)
                {
                    if (hinfo.InRow)
                    {
                        // Unlike the database and user columns, the connection list is loaded
                        // without moving focus to the clicked row.
                        InitConnectionList();
                    }
                }
                else if ((hinfo.Column == grdcolUser))
                {
                    if (hinfo.InRow)
                    {
                        grdViewScanJob.FocusedRowHandle = hinfo.RowHandle;
                        // The schema list depends on a live connection; when the check fails,
                        // nothing is loaded and the editor keeps whatever list it had.
                        if (DBAccessHelper.CheckConnection())
                        {
                            InitSchemaList(SelectedDB);
                        }
                    }
                }
                else if (hinfo.Column == grdcolTemptable)
                {
                }
                else if (hinfo.Column == grdcolStatus || hinfo.Column == grdcolStatusIcon)
                {
                    // Both the links and the item links are cleared, so items added for a previous
                    // status do not carry over into this menu.
                    popUserAction.ClearLinks();
                    popUserAction.ItemLinks.Clear();
                    if (FIsHitRow)
                    {
                        // A hit on a row that is not a ScanJob, such as a group row, gives no
                        // job, so no menu is shown.
                        var job = grdViewScanJob.GetRow(hinfo.RowHandle) as ScanJob;
                        if (job == null) return;

                        // This default offset is replaced once the grid's view info is available.
                        // Example: a click at (100, 300) gives (120, 150).
                        UserActionPoint = new Point(e.X + 20, e.Y - 150);
                        var vi = grdViewScanJob.GetViewInfo() as GridViewInfo;
                        Rectangle bound = new Rectangle(0, 0, 0, 0);
                        if (vi != null)
                        {
                            if (hinfo.Column == grdcolStatus)
                            {
                                bound = vi.GetGridCellInfo(hinfo.RowHandle, grdcolStatus).Bounds;
                            }
                            else if (hinfo.Column == grdcolStatusIcon)
                            {
                                bound = vi.GetGridCellInfo(hinfo.RowHandle, grdcolStatusIcon).Bounds;
                            }
                            // Whichever status column was hit, the final bounds come from the hit
                            // info itself, which is the clicked cell.
                            bound = vi.GetGridCellInfo(hinfo).Bounds;
                            // A cell scrolled partly off the left edge has a negative X, so X is
                            // clamped to 0. Example: bounds at (-30, 400) give a point of (0,
                            // 219), that is 181 pixels above the cell's top.
                            if (bound.X < 0)
                            {
                                UserActionPoint = new Point(0, bound.Y - 181);
                            }
                            else
                            {
                                UserActionPoint = new Point(bound.X, bound.Y - 181);
                            }
                        }

                        var status = job.Status;

                        // btn is the localized action text for the job's current status. It
                        // becomes the caption of whichever start or abort item the switch below
                        // adds.
                        string btn = TUserAction_LangTran.Text(status, Thread.CurrentThread.CurrentUICulture, false);
                        // Each handled status adds one or two items. Any status not listed adds
                        // none, and then the item count check below keeps the popup from showing.
                        switch (status)
                        {
                            case TScanStatus.Job_NOTAssigned:
                            case TScanStatus.Job_Blank:
                                barStartScan.Caption = btn;
                                barShowExplain.Caption = TUserAction_LangTran.Text(
                                    TScanStatus.None, Thread.CurrentThread.CurrentUICulture, false);
                                popUserAction.AddItem(barStartScan);
                                popUserAction.AddItem(barShowExplain);
                                break;
                            case TScanStatus.Job_Aborted:
                                barStartScan.Caption = btn;
                                barShowExplain.Caption = TUserAction_LangTran.Text(
                                    TScanStatus.None, Thread.CurrentThread.CurrentUICulture, false);
                                popUserAction.AddItem(barStartScan);
                                popUserAction.AddItem(barShowExplain);
                                break;
                            // Error statuses swap the explain item for a show-error item and use
                            // the rescan-after-error item for the start action.
                            case TScanStatus.Job_Error:
                                barShowError.Caption = TUserAction_LangTran.Text(
                                    TScanStatus.ShowError, Thread.CurrentThread.CurrentUICulture, false);
                                barStartScanforError.Caption = btn;
                                popUserAction.AddItem(barShowError);
                                popUserAction.AddItem(barStartScanforError);
                                break;
                            case TScanStatus.Job_FileNotFound:
                            case TScanStatus.Job_ObjectNotFound:
                            case TScanStatus.Job_OutofMemory:
                            case TScanStatus.Job_OutofResource:
                            case TScanStatus.Job_Database:
                            case TScanStatus.Job_IOError:
                                barShowError.Caption =
                                    TUserAction_LangTran.Text(TScanStatus.ShowError,
                                                              Thread.CurrentThread.CurrentUICulture, false);
                                barStartScanforError.Caption = btn;
                                popUserAction.AddItem(barShowError);
                                popUserAction.AddItem(barStartScanforError);
                                break;
                            // A completed job with no valid SQL is offered a rescan item meant for
                            // changing the schema, plus the explain item.
                            case TScanStatus.Job_CompletedNoValidSQLFound:
                                barStartScanforChangeSchema.Caption = btn;
                                barShowExplain.Caption = TUserAction_LangTran.Text(
                                    TScanStatus.None, Thread.CurrentThread.CurrentUICulture, false);
                                popUserAction.AddItem(barStartScanforChangeSchema);
                                popUserAction.AddItem(barShowExplain);
                                break;
                            // While a job is terminating, the only item is the aborting entry,
                            // captioned with that status's text.
                            case TScanStatus.Job_Terminating:
                                barAborting.Caption = btn;
                                popUserAction.AddItem(barAborting);
                                break;
                        }

                        if (popUserAction.ItemLinks.Count > 0)
                        {
                            // The popup opens at the current screen mouse position;
                            // UserActionPoint is not used for this call.
                            popUserAction.ShowPopup(MousePosition);
                        }
                    }
                }
            }
            else if (e.Button == MouseButtons.Right)
            {
                if (hinfo.InRow)
                {
                    // The press is marked handled so the grid does not run its own right-click
                    // processing. The menu handler is then called directly with hit info for the
                    // pressed row and no menu.
                    var hiInfo = DevExpress.Utils.DXMouseEventArgs.GetMouseArgs(e);
                    if (hiInfo != null) hiInfo.Handled = true;
                    var pmea = new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs(null, hinfo);
                    grdViewScanJob_PopupMenuShowing(grdViewScanJob, pmea);
                }
            }
        }

        /// <summary>
        /// Lets a click anywhere in the check editor, not only on its box, toggle it. A press
        /// inside the glyph is left to the editor itself, so it is not toggled twice.
        /// </summary>
        private void ActiveEditor_MouseUp(object sender, MouseEventArgs e)
        {
            CheckEdit edit = sender as CheckEdit;
            var vinfo = edit.GetViewInfo() as CheckEditViewInfo;
            Rectangle rect = vinfo.CheckInfo.GlyphRect;
            Rectangle clientRect = new Rectangle(new Point(0, 0), edit.Size);
            if (!rect.Contains(e.Location) && clientRect.Contains(e.Location))
                edit.Checked = !edit.Checked;
        }

        private void repositoryItemLookUpEdit_Database_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Validates and applies a new database for the focused job. Every exit except the success
        /// return sets e.Cancel, so the grid keeps the old value whenever a step fails or the user
        /// says no.
        /// </summary>
        private void repositoryItemLookUpEdit_Database_EditValueChanging(object sender, ChangingEventArgs e)
        {
            var job = grdViewScanJob.GetFocusedRow() as ScanJob;
            if (job != null)
            {
                string errormessage = "";
                string newdatabase;

                if (DBAccessHelper.CheckConnection())
                {
                    // An empty choice or the default entry means the connection's current database,
                    // so the database check still has a name to test.
                    newdatabase = e.NewValue.ToString() == string.Empty || e.NewValue.ToString() == LangTran(TLangTranName_ScannerUI.DefaultDatabase.ToString()) ? DBAccessHelper.CurrentDatabase : e.NewValue.ToString();
                    // The database is tried on the live connection before anything is sent to the
                    // controller. If the server rejects it, its message is shown and the edit is
                    // cancelled.
                    if (!DBAccessHelper.TryToUseDatabase(newdatabase, ref errormessage))
                    {
                        ShowMessage.Error(errormessage, MessageBoxButtons.OK);
                        e.Cancel = true;
                        return;
                    }
                }

                // The update is sent as a clone of the selected group without its jobs, holding
                // only a copy of this one job with the new value. That way the shown job is not
                // changed before the controller accepts it.
                Group oCurrentGroup = FSelectedGroup.CloneWithoutJobs() as Group;
                var oCurrentScan = GetCopyOfScanJob(job.JobID);

                // The localized default entry is stored as an empty ParsingDatabase, while any
                // other choice is stored by name.
                if (e.NewValue.ToString() == LangTran(TLangTranName_ScannerUI.DefaultDatabase.ToString()))
                    oCurrentScan.ParsingDatabase = string.Empty;
                else
                    oCurrentScan.ParsingDatabase = e.NewValue.ToString();
                oCurrentScan.JobID = job.JobID;
                oCurrentGroup.ScanJobs.Add(oCurrentScan);

                List<string> oNewValue = new List<string>(); //for concurrent checking
                var aNameOfObjectWithConflictActionofSame = new List<TConcurrentSearchingObj>();
                ConcurrentSearchingRtn oAllowed = ConcurrentSearchingRtn.Available; //for concurrent checking
                List<List<string>> aNameOfObject = new List<List<string>>();

                oNewValue.Add(oCurrentGroup.GroupID.ToString());
                oNewValue.Add(oCurrentScan.JobID.ToString());
                aNameOfObject.Add(oNewValue);
                // The group and job IDs form one entry for the concurrency check; anything other
                // than Available, or no controller callback, falls through to the cancel at the
                // end.
                oAllowed = IsActionAllowed(TAction.SetDatabase, aNameOfObject,
                                           ref aNameOfObjectWithConflictActionofSame);

                if (oAllowed == ConcurrentSearchingRtn.Available && ExecuteInController != null)
                {
                    try
                    {
                        Group p = null;
                        p = ExecuteInController(TScannerUIActions.SQLs_Check, oCurrentGroup) as Group;
                        // The user is warned only when the controller returns a group with jobs
                        // and SQL is present in the select scope. Answering No cancels the change.
                        if (p != null && p.GroupID != null && p.ScanJobs.Count > 0 && IsContainSQLs(TSqlsvrCommon.TActionScope.SelectScope, false)
                            && ShowMessage.Warning(
                                LangTran(TLangTranName_ScannerUI.Error_ChangeDatabaseWarning.ToString()),
                                MessageBoxButtons.YesNo) == DialogResult.No)
                        {
                            e.Cancel = true;
                            return;
                        }

                        List<Group> result = ExecuteInController(TScannerUIActions.ScanJob_Update, oCurrentGroup) as List<Group>;
                        if (result != null)
                        {
                            // Each returned group with jobs has its first job sent to the group
                            // list, written to the data set and used to refresh actions. A group
                            // with no jobs only has its summary status refreshed.
                            foreach (Group g in result)
                            {
                                if (g.ScanJobs.Count > 0)
                                {
                                    ScanJob sj = g.ScanJobs[0];
                                    BaseUserControlObj.ExecuteInUIToUserControl(
                                        new TCommandWithCallerID(TScannerMidUIActions.ModifyScanJob, TScanMidUIs.GroupList),
                                        sj);
                                    DataSet_UpdateScanJob(sj);
                                    UpdateActions();
                                }
                                else
                                {
                                    BaseUserControlObj.ExecuteInUIToUserControl(
                                        new TCommandWithCallerID(TScannerControllerActions.UpdateGroupSummaryStatus,
                                                                 TScanMidUIs.GroupList), g);
                                }
                            }
                            // The locally cached job is kept in step with the accepted value, so
                            // later copies of this job carry the new database.
                            FCurrentJobList[oCurrentScan.ID].ParsingDatabase = oCurrentScan.ParsingDatabase;

                            // we need to clear the user value, when the database if changed.
                            grdViewScanJob.SetRowCellValue(grdViewScanJob.FocusedRowHandle,
                                                           grdcolUser, string.Empty);
                        }
                        else
                        {
                            // A null update result means the controller did not accept the change,
                            // so the edit is rolled back.
                            e.Cancel = true;
                        }
                    }
                    catch (Exception ex)
                    {
                        ShowMessage.Error(ex.Message, MessageBoxButtons.OK);
                        e.Cancel = true;
                    }
                    return; // success to change database
                }
            }

            // Reached when no job is focused, the concurrency check fails or there is no
            // controller callback.
            e.Cancel = true;
            // canceled the changing
        }

        private void repositoryItemLookUpEdit_Database_EditValueChanged(object sender, EventArgs e)
        {
        }

        private void repositoryItemLookUpEdit_Schema_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Same flow as the database edit, for the parsing schema. It also checks that the schema
        /// can be set as the user for the job's parsing database before the update is sent.
        /// </summary>
        private void repositoryItemLookUpEdit_Schema_EditValueChanging(object sender, ChangingEventArgs e)
        {
            var job = grdViewScanJob.GetFocusedRow() as ScanJob;
            if (job != null)
            {
                Group oCurrentGroup = FSelectedGroup.CloneWithoutJobs() as Group;
                var copyjob = GetCopyOfScanJob(job.JobID);

                // The localized default-schema entry is stored as an empty ParsingSchema.
                if (e.NewValue.ToString() == LangTran(TLangTranName_ScannerUI.DefaultSchema.ToString()))
                    copyjob.ParsingSchema = string.Empty;
                else
                    copyjob.ParsingSchema = e.NewValue.ToString();
                copyjob.JobID = job.JobID;

                oCurrentGroup.ScanJobs.Add(copyjob);

                List<string> oNewValue = new List<string>(); //for concurrent checking
                var aNameOfObjectWithConflictActionofSame = new List<TConcurrentSearchingObj>();
                ConcurrentSearchingRtn oAllowed = ConcurrentSearchingRtn.Available; //for concurrent checking
                List<List<string>> aNameOfObject = new List<List<string>>();

                oNewValue.Add(oCurrentGroup.GroupID.ToString());
                oNewValue.Add(copyjob.JobID.ToString());
                aNameOfObject.Add(oNewValue);
                oAllowed = IsActionAllowed(TAction.SetSchema, aNameOfObject, ref aNameOfObjectWithConflictActionofSame);

                if (oAllowed == ConcurrentSearchingRtn.Available && ExecuteInController != null)
                {
                    try
                    {
                        Group p = null;
                        p = ExecuteInController(TScannerUIActions.SQLs_Check, oCurrentGroup) as Group;
                        if (p != null && p.GroupID != null && p.ScanJobs.Count > 0 && IsContainSQLs(TSqlsvrCommon.TActionScope.SelectScope, false)
                            && ShowMessage.Warning(
                                LangTran(TLangTranName_ScannerUI.Error_ChangeParsingSchemaWarning.ToString()),
                                MessageBoxButtons.YesNo) == DialogResult.No)
                        {
                            e.Cancel = true;
                            return;
                        }
                        string s = string.Empty;
                        // This runs after the warning and before ScanJob_Update, so a schema the
                        // server refuses cancels the edit with nothing sent to the controller.
                        if (!DBAccessHelper.TryToSetUser(copyjob.ParsingDatabase, copyjob.ParsingSchema, ref s))
                        {
                            ShowMessage.Error(s, MessageBoxButtons.OK);
                            e.Cancel = true;
                            return;
                        };
                        List<Group> result = ExecuteInController(TScannerUIActions.ScanJob_Update, oCurrentGroup) as List<Group>;
                        if (result != null)
                        {
                            foreach (Group g in result)
                            {
                                if (g.ScanJobs.Count > 0)
                                {
                                    ScanJob sj = g.ScanJobs[0];
                                    BaseUserControlObj.ExecuteInUIToUserControl(
                                        new TCommandWithCallerID(TScannerMidUIActions.ModifyScanJob, TScanMidUIs.GroupList),
                                        sj);
                                    DataSet_UpdateScanJob(sj);
                                    UpdateActions();
                                }
                                else
                                {
                                    BaseUserControlObj.ExecuteInUIToUserControl(
                                        new TCommandWithCallerID(TScannerControllerActions.UpdateGroupSummaryStatus, TScanMidUIs.GroupList), g);
                                }
                            }
                            // Keeps the cached job's schema in step, as the database handler does
                            // for its value.
                            FCurrentJobList[copyjob.ID].ParsingSchema = copyjob.ParsingSchema;
                        }
                        else
                        {
                            e.Cancel = true;
                        }
                    }
                    catch (Exception ex)
                    {
                        ShowMessage.Error(ex.Message, MessageBoxButtons.OK);
                        e.Cancel = true;
                    }
                    return; // success to change schema
                }
            }
            e.Cancel = true;
            // canceled the changing
        }

        /// <summary>
        /// Same flow for the duplicate-SQL elimination setting, taken from the check editor's new
        /// value as an int.
        /// </summary>
        private void repositoryItemCheckEdit_EliDupSQL_EditValueChanging(object sender, ChangingEventArgs e)
        {
            var job = grdViewScanJob.GetFocusedRow() as ScanJob;
            if (job != null)
            {
                int jobid = job.JobID;
                var oscanjob = GetCopyOfScanJob(jobid);
                oscanjob.EliminSQL = (int)e.NewValue;
                oscanjob.JobID = jobid;

                Group oCurrentGroup = FSelectedGroup.CloneWithoutJobs() as Group;
                oCurrentGroup.ScanJobs.Add(oscanjob);


                List<string> oNewValue = new List<string>(); //for concurrent checking
                var aNameOfObjectWithConflictActionofSame = new List<TConcurrentSearchingObj>();
                ConcurrentSearchingRtn oAllowed = ConcurrentSearchingRtn.Available; //for concurrent checking
                List<List<string>> aNameOfObject = new List<List<string>>();

                oNewValue.Add(oCurrentGroup.GroupID.ToString());
                oNewValue.Add(oscanjob.JobID.ToString());
                aNameOfObject.Add(oNewValue);
                oAllowed = IsActionAllowed(TAction.ChangeElimSQL, aNameOfObject,
                                           ref aNameOfObjectWithConflictActionofSame);
                if (oAllowed == ConcurrentSearchingRtn.Available && ExecuteInController != null)
                {
                    try
                    {
                        Group p = null;
                        p = ExecuteInController(TScannerUIActions.SQLs_Check, oCurrentGroup) as Group;
                        if (p != null && p.GroupID != null && p.ScanJobs.Count > 0 && IsContainSQLs(TSqlsvrCommon.TActionScope.SelectScope, false)
                            && ShowMessage.Warning(
                                LangTran(TLangTranName_ScannerUI.Error_ChangeEliSqlWarning.ToString()),
                                MessageBoxButtons.YesNo) == DialogResult.No)
                        {
                            e.Cancel = true;
                            return;
                        }

                        // Removing and adding the copy leaves a single instance of it at the end
                        // of the group's job list before the update is sent.
                        oCurrentGroup.ScanJobs.Remove(oscanjob);
                        oCurrentGroup.ScanJobs.Add(oscanjob);

                        List<Group> result = ExecuteInController(TScannerUIActions.ScanJob_Update, oCurrentGroup) as List<Group>;
                        if (result != null)
                        {
                            foreach (Group g in result)
                            {
                                if (g.ScanJobs.Count > 0)
                                {
                                    ScanJob sj = g.ScanJobs[0];
                                    BaseUserControlObj.ExecuteInUIToUserControl(
                                        new TCommandWithCallerID(TScannerMidUIActions.ModifyScanJob, TScanMidUIs.GroupList),
                                        sj);
                                    DataSet_UpdateScanJob(sj);
                                    UpdateActions();
                                }
                                else
                                {
                                    BaseUserControlObj.ExecuteInUIToUserControl(
                                        new TCommandWithCallerID(TScannerControllerActions.UpdateGroupSummaryStatus, TScanMidUIs.GroupList), g);
                                }
                            }
                        }
                        else
                        {
                            e.Cancel = true;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Unlike the database and schema handlers, an exception here shows its
                        // message but does not set e.Cancel, so the new value stays in the editor.
                        ShowMessage.Error(ex.Message, MessageBoxButtons.OK);
                    }
                    return;
                }
            }
            // No focused job, a failed concurrency check or no controller callback cancels the
            // change.
            e.Cancel = true;
        }

        private void repositoryItemLookUpEdit_Schema_QueryPopUp(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// Opens the temp-table manager modally for the first selected row's job, with a wait
        /// cursor that the finally block always restores.
        /// </summary>
        private void ShowTempTableManager()
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                // The form is held in a field while the dialog is open, so HandleTempTableFunc can
                // read its save result; the using block disposes it when the dialog closes.
                using (FfrmTempTableManager = new frmTempTableManager(TSqlsvrCommon.Layouts.ScannerTempTableManager))
                {
                    FfrmTempTableManager.InitHelp(frmTempTableManager.TempTableModule.Scanner);
                    FfrmTempTableManager.SetLayout(FCurrentModule,
                                                   TSqlsvrCommon.TLayoutsSubName.TempTableWindow);
                    // Only the first selected row is used; the selection must hold a ScanJob row
                    // here.
                    var job = grdViewScanJob.GetRow(grdViewScanJob.GetSelectedRows()[0]) as ScanJob;
                    int jobid = job.JobID;
                    FfrmTempTableManager.Init(GetScanJob(), jobid);


                    // The manager's add, drop-all, list and bind-variable events are routed to
                    // this control's handlers before the dialog is shown.
                    FfrmTempTableManager.OnAdd +=
                        frmTempTabManager_OnAdd;
                    FfrmTempTableManager.OnDropingAll +=
                        frmTempTabManager_OnDropingAll;
                    FfrmTempTableManager.OnListTables +=
                        frmTempTabManager_OnListTables;
                    FfrmTempTableManager.OnInputBindVars +=
                        FfrmTempTableManager_onInputBindVars;
                    FfrmTempTableManager.Owner = this.FindForm();
                    FfrmTempTableManager.ShowDialog();
                    // The field is cleared once the dialog returns, so it does not point at a form
                    // the using block is about to dispose.
                    FfrmTempTableManager = null;
                }
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        #endregion

        #region Temp table events

        //support the bindvars of temptable with different connection and context
        //This handles embeded queries of temp tables

        private object HandleTempTableFunc(TScannerUIActions aAction, object aScanJob, int aJobID,
                                           ref string Error)
        {
            // Returns the controller's result, or null when no job is found, for bind-variable
            // requests, after a failed concurrency check or on error. Errors during the controller
            // call go back through Error; other errors are shown in a message box.
            object rtn = null;
            TAction oAction = TAction.NotAssign;
            var currentRow = grdViewScanJob.FocusedRowHandle;
            try
            {
                // A negative focused handle marks a group row in the grid, so it is mapped to a
                // data row before the job is read.
                if (grdViewScanJob.FocusedRowHandle < 0)
                {
                    currentRow = grdViewScanJob.GetDataRowHandleByGroupRowHandle(grdViewScanJob.FocusedRowHandle);
                }

                var job = grdViewScanJob.GetRow(currentRow) as ScanJob;
                if (job != null)
                {
                    // Only these two requests map to a concurrency action. Any other request, such
                    // as ScanModifyTempTables, is checked as TAction.NotAssign.
                    switch (aAction)
                    {
                        case TScannerUIActions.ScanTempTableBindVarReq:
                            oAction = TAction.TempTable_Add;
                            break;
                        case TScannerUIActions.ScanLoadTempTables:
                            oAction = TAction.TempTable_List;
                            break;
                    }

                    Group oCurrentGroup = FSelectedGroup.CloneWithoutJobs() as Group;
                    var oScanJob = (aScanJob as ScanJob);
                    // The passed job object itself is given the caller's job ID and placed in the
                    // group clone sent to the controller.
                    oScanJob.JobID = aJobID;

                    List<string> oNewValue = new List<string>(); //for concurrent checking
                    var aNameOfObjectWithConflictActionofSame = new List<TConcurrentSearchingObj>();
                    ConcurrentSearchingRtn oAllowed = ConcurrentSearchingRtn.Available; //for concurrent checking
                    List<List<string>> aNameOfObject = new List<List<string>>();

                    oNewValue.Add(oCurrentGroup.GroupID.ToString());
                    oNewValue.Add(oScanJob.JobID.ToString());
                    aNameOfObject.Add(oNewValue);
                    oAllowed = IsActionAllowed(oAction, aNameOfObject,
                                               ref aNameOfObjectWithConflictActionofSame);

                    oCurrentGroup.ScanJobs.Add(oScanJob);

                    if (oAllowed == ConcurrentSearchingRtn.Available)
                    {
                        try
                        {
                            if (aAction == TScannerUIActions.ScanTempTableBindVarReq)
                            {
                                //need to execute the call in Dispatcher;
                                ExecuteInController_Dispatcher(aAction, oCurrentGroup);
                            }
                            else
                            {
                                // Non-bind-variable requests run synchronously, and their result
                                // is what the method returns.
                                rtn = ExecuteInController(aAction, oCurrentGroup);
                                // this is looking very hard coded, but okay for now, have to come up with a better
                                // method to do this
                                if (aAction == TScannerUIActions.ScanModifyTempTables)
                                {
                                    // we need to update the temp table status in the job.
                                    // first a waiting column
                                    this.Invoke(new delegate_GeneralProcWithControllerActionPara(UpdateTempTableStatus),
                                                oCurrentGroup.ScanJobs[0],
                                                TScannerControllerActions.ScannerTempTableBindVarReq_Wait);

                                    // then completed column
                                    this.Invoke(new delegate_GeneralProcWithControllerActionPara(UpdateTempTableStatus),
                                                oCurrentGroup.ScanJobs[0],
                                                TScannerControllerActions.ScannerTempTableBindVarReq_Complete);

                                    // the we need to make sure the card view is updated with the latest changes.
                                    if (FfrmTempTableManager.SaveTempTableSuccess)
                                    {
                                        // The card view is refreshed only when the open temp-table
                                        // manager reports a successful save.
                                        this.Invoke(
                                            new delegate_GeneralProcSendTune(UpdateCardView),
                                            oCurrentGroup.ScanJobs[0]);
                                    }

                                    // The modified job is always sent on to the group list,
                                    // whether or not the save succeeded.
                                    BaseUserControlObj.ExecuteInUIToUserControl(
                                        new TCommandWithCallerID(TScannerMidUIActions.ModifyScanJob, TScanMidUIs.GroupList),
                                        oCurrentGroup.ScanJobs[0]);
                                }
                            }
                            return rtn;
                        }
                        catch (Exception ex)
                        {
                            // general error
                            Error = ex.Message;
                            // The caller gets the error text through Error, and rtn may still be
                            // null here.
                            return rtn;
                        }
                    }
                    else
                    {
                        //failed at concurrent checking
                        RemoveActionFromConcurrentTable(oAction, aNameOfObject);
                        // After a refused check, the action's entry is taken out of the
                        // concurrency table and Error gets the concurrency message.
                        Error = rcScanner.CheckConcurrentError_Content;
                    }
                    return rtn;
                }
            }
            catch (Exception ex)
            {
                ShowMessage.Error(ex.Message, MessageBoxButtons.OK);
            }
            return rtn;
        }
        #endregion

        /// <summary>
        /// Applies bind variables entered in the temp-table manager. The job ID comes from the
        /// event's OwnerID, and a copy of that job gets the event's temp-table list.
        /// </summary>
        void FfrmTempTableManager_onInputBindVars(object sender, frmTempTableManager.OnInputBindVarsEventArgs e)
        {
            int jobID = -1;
            // TryParse writes its result into jobID, so only a parsed value of -1 skips the
            // update.
            int.TryParse(e.OwnerID, out jobID);
            if (jobID != -1)
            {
                ScanJob aScanJob = GetCopyOfScanJob(jobID);
                aScanJob.JobID = jobID;
                // The copy's existing list is emptied before the event's list replaces it. Then
                // the job is passed to ModifyBindVarAndTempTable.
                aScanJob.TempTableList.Clear();
                aScanJob.TempTableList = e.TempTableList;
                ModifyBindVarAndTempTable(aScanJob);
            }
        }
    }
}
