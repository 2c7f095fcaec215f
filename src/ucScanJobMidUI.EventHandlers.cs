/*
 * Event handling and helpers for a job-level scan view: a grid of scan jobs, a pie chart that
 * classifies the focused job's SQL, a vertical detail grid, and entries in a shared concurrency
 * table. Changing a job's connection goes through several stages in order. First the concurrency
 * table is checked, then the controller runs SQLs_Check and ScanJob_Update, and the returned job
 * is pushed to the GroupList control, the dataset and FCurrentJobList. BindDataforJobLeveChart
 * stores the SQL total in totalSQLClassification, and chtClassification_CustomDrawSeriesPoint
 * divides by that total, so the chart must be bound before its labels are drawn. When the focused
 * job's status maps to the working or queued image, chtClassification_Paint draws a scanning text
 * at ScanningLabelPoint, which twlSQLClassification_Resize recomputes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Quest.Tuning.Common;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraCharts;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Business.Concurrent;
using Quest.Tuning.SQLSvr.Common;
using DevExpress.XtraGrid.Views.BandedGrid.ViewInfo;
using Quest.Tuning.Preferences;
using Quest.Tuning.SQLSvr.ConnectionPoolWrapper;


namespace Quest.Tuning.SQLSvr.Scanner
{
    /// <summary>
    /// Report Title: 4.1.3.1.1.1	Job summary report 
    /// </summary>
    public partial class ucScanJobMidUI : BaseUserControlMidLvl
    {
        #region Property

        /// <summary>
        /// Represent the selected temp tables' display name.
        /// </summary>
        public string TempTableDisplayText
        {
            // Builds a parenthesised, comma-separated list of the lookup control's temp table
            // names, for example tables T1 and T2 give "(T1, T2)".
            get
            {
                StringBuilder FReturnValue = new StringBuilder();
                // i counts the names appended so far, so the separator goes between names and
                // never after the last one.
                int i = 0;

                // With no temp tables the result is an empty string, without parentheses.
                if (ucTmpTabLookupCtrl.TempTables.Count > 0)
                {
                    FReturnValue.Append("(");

                    foreach (TTempTable aTmpTable in ucTmpTabLookupCtrl.TempTables)
                    {
                        i++;
                        FReturnValue.Append(aTmpTable.Name);

                        // With three tables, i is 1 and 2 for the first two names, so ", " is
                        // added after each of them; at i = 3 nothing follows the last name.
                        if (i < ucTmpTabLookupCtrl.TempTables.Count) FReturnValue.Append(", ");
                    }

                    FReturnValue.Append(")");
                }

                return FReturnValue.ToString();
            }
        }

        #endregion

        #region Event Handler

        /// <summary>
        /// Runs before the connection lookup's value is committed. Setting e.Cancel keeps the old
        /// value, and every path that fails or stops sets it. The method builds a one-job group
        /// holding a copy of the focused job with the new connection profile, and sends that group
        /// to the controller.
        /// </summary>
        private void repositoryItemLookUpEdit_Connection_EditValueChanging(object sender, ChangingEventArgs e)
        {
            // Without a focused job there is nothing to change, so the edit is rejected.
            ScanJob aJob = grdViewScanJob.GetFocusedRow() as ScanJob;
            if (aJob == null)
            {
                e.Cancel = true;
                return;
            }

            //get edit value as new job connection profile
            Group aGroup = (Group)FSelectedGroup.CloneWithoutJobs();
            // The group is cloned without jobs so that the only job the controller receives is the
            // changed copy.
            int aJobId = aJob.JobID;
            ScanJob aNewJob = GetCopyOfScanJob(aJobId);
            // The copy gets the grid job's JobID explicitly, so the controller and the concurrency
            // key refer to the same job as the grid row.
            aNewJob.JobID = aJobId;
            aNewJob.ConnectionProfile = e.NewValue.ToString();

            // The parsing database and schema belonged to the previous connection and are cleared
            // on the copy; the matching grid cells are cleared after the update.
            aNewJob.ParsingDatabase = string.Empty;
            aNewJob.ParsingSchema = string.Empty;

            aGroup.ScanJobs.Add(aNewJob);

            // The key has the form [GroupID, JobID], the same job-level form that GetKeyStocheck
            // builds, and it is the only key in Keys.
            List<string> aKey = new List<string>();
            List<TConcurrentSearchingObj> aSearchingRtn = new List<TConcurrentSearchingObj>();
            ConcurrentSearchingRtn aExecutingRtn = ConcurrentSearchingRtn.Available;
            List<List<string>> Keys = new List<List<string>>();
            aKey.Add(aGroup.GroupID.ToString());
            aKey.Add(aNewJob.JobID.ToString());
            Keys.Add(aKey);

            //if all target can be SetDatabase
            aExecutingRtn = IsActionAllowed(TAction.SetDatabase, Keys, ref aSearchingRtn);
            // The change goes ahead only when the concurrency table reports SetDatabase as
            // available for this job; any other result rejects the edit.
            if (aExecutingRtn == ConcurrentSearchingRtn.Available)
            {
                // Without a controller delegate the new connection cannot be applied, so the edit
                // is rejected.
                if (this.ExecuteInController != null)
                {
                    try
                    {
                        Group aGroupInController = null;
                        object obj;

                        //verify SQL works in new Instance/DB
                        aGroupInController = (Group)ExecuteInController(TScannerUIActions.SQLs_Check, aGroup);
                        // The warning is asked only when the SQL check returns a group with an ID
                        // and at least one job, and the grid selection contains SQLs. Answering No
                        // rejects the edit; answering Yes goes on to the update.
                        if ((aGroupInController != null) && (aGroupInController.GroupID != null) && (aGroupInController.ScanJobs.Count > 0))
                        {
                            if (IsContainSQLs(TSqlsvrCommon.TActionScope.SelectScope, false))
                            {
                                if (MessageBox.ShowMessage.Warning(LangTran(TLangTranName_ScannerUI.Error_ChangeConnectionWarning.ToString()), MessageBoxButtons.YesNo) == DialogResult.No)
                                {
                                    e.Cancel = true;
                                    return;
                                }
                            }
                        }

                        //update Job
                        obj = ExecuteInController(TScannerUIActions.ScanJob_Update, aGroup);
                        // A null result from ScanJob_Update means nothing was applied, so the edit
                        // is rejected and the grid keeps the old profile.
                        if (obj == null)
                        {
                            e.Cancel = true;
                        }
                        else
                        {
                            // The update result is a list of groups. A group either carries the
                            // updated job as its first job or carries no jobs.
                            List<Group> aGroupList = (List<Group>)obj;
                            foreach (Group SourceGroup in aGroupList)
                            {
                                //load runtime data from Dictionary
                                if (SourceGroup.ScanJobs.Count > 0)
                                {
                                    // Only the first job of each returned group is used.
                                    ScanJob SourceJob = SourceGroup.ScanJobs[0];
                                    // The updated job is propagated in a fixed order: the
                                    // GroupList control, then the dataset row, then the display
                                    // name in FCurrentJobList, and last the enabled actions.
                                    BaseUserControlObj.ExecuteInUIToUserControl( new TCommandWithCallerID(TScannerMidUIActions.ModifyScanJob, TScanMidUIs.GroupList), SourceJob);
                                    DataSet_UpdateScanJob(SourceJob);
                                    // FCurrentJobList is indexed by the job's ID.
                                    // ReverseConnectionString turns the stored profile back into
                                    // the name shown in the grid.
                                    FCurrentJobList[SourceJob.ID].ConnectionProfileDisplay
                                        = TConnectionManager.ReverseConnectionString(SourceJob.ConnectionProfile);//update profile name to UI;
                                    UpdateActions();
                                }
                                else
                                {
                                    // A returned group without jobs refreshes only its summary
                                    // status in the GroupList control.
                                    BaseUserControlObj.ExecuteInUIToUserControl
                                        (new TCommandWithCallerID(TScannerControllerActions.UpdateGroupSummaryStatus, TScanMidUIs.GroupList), SourceGroup);
                                }
                            }
                        }
                        //reset database/schema after change database/connection
                        grdViewScanJob.SetRowCellValue(grdViewScanJob.FocusedRowHandle, grdcolDatabase, string.Empty);
                        // The database and user cells of the focused row are emptied, in line with
                        // the cleared ParsingDatabase and ParsingSchema of the copy.
                        grdViewScanJob.SetRowCellValue(grdViewScanJob.FocusedRowHandle, grdcolUser, string.Empty);
                    }
                    catch (Exception)
                    {
                        // Any exception from the controller or the UI calls is swallowed, and the
                        // edit is rejected.
                        e.Cancel = true;
                        return;
                    }
                }
                else
                {
                    e.Cancel = true;
                    return;
                }

            }
            else
            {
                e.Cancel = true;
                return;
            }

        }

        /// <summary>
        /// Custom draw the pie chart.
        /// </summary>
        private void chtClassification_CustomDrawSeriesPoint(object sender, CustomDrawSeriesPointEventArgs e)
        {
            // The no-data placeholder series keeps its own pattern. Each other point is labelled
            // with its value and its share of totalSQLClassification, for example 5 of a total of
            // 20 formats as "25.00%".
            if (e.Series != SerSQLNoData)
            {
                e.Series.Label.Visible = true;
                e.LabelText = string.Format(rcScanner.ToolTipInfoForSQLClassficationChart, e.SeriesPoint.Values[0],
                                            string.Format("{0:#0.00%}", e.SeriesPoint.Values[0]/Convert.ToDouble(totalSQLClassification)));
            }
        }

        private void chtClassification_ObjectHotTracked(object sender, HotTrackEventArgs e)
        {
        }

        private void chtClassification_MouseLeave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Binding the data for the chart by group / Job
        /// </summary>
        private void BindDataforJobLeveChart()
        {
            // The total and the placeholder state are reset on each bind so counts from the
            // previously focused job don't carry over.
            totalSQLClassification = 0;
            SerSQLNoData.Visible = false;
            SerSQLNoData.Label.Visible = false;
            chtClassification.Legend.Visible = true;
            chtClassification.PaletteName = rcScanner.ColorClassificationforChart;

            // Any negative row handle becomes -1, and the later check on selectedIndex treats it
            // as "no job", leaving the point values as they were.
            int selectedIndex = grdViewScanJob.FocusedRowHandle;
            if (grdViewScanJob.FocusedRowHandle < 0)
            {
                selectedIndex = -1;
            }
                
            ScanJob CurrentScanJob = grdViewScanJob.GetRow(selectedIndex) as ScanJob;
                
            if (selectedIndex >= 0 && CurrentScanJob != null)
            {
                // The four points are in a fixed order: 0 problem, 1 complex, 2 simple, 3 invalid.
                // Counts of zero or less are written as 0 and left out of the total. For example,
                // counts of 3, 0, 7 and -1 give point values 3, 0, 7, 0 and a total of 10.
                if (CurrentScanJob.ProblemSqlNum > 0)
                {
                    chtClassification.Series[0].Points[0].Values[0] = CurrentScanJob.ProblemSqlNum;
                    totalSQLClassification = totalSQLClassification + CurrentScanJob.ProblemSqlNum;
                }
                else
                {
                    chtClassification.Series[0].Points[0].Values[0] = 0;
                }
                if (CurrentScanJob.ComplexSqlNum > 0)
                {
                    chtClassification.Series[0].Points[1].Values[0] = CurrentScanJob.ComplexSqlNum;
                    totalSQLClassification = totalSQLClassification + CurrentScanJob.ComplexSqlNum;
                }
                else
                {
                    chtClassification.Series[0].Points[1].Values[0] = 0;
                }
                if (CurrentScanJob.SimpleSqlNum > 0)
                {
                    chtClassification.Series[0].Points[2].Values[0] = CurrentScanJob.SimpleSqlNum;
                    totalSQLClassification = totalSQLClassification + CurrentScanJob.SimpleSqlNum;
                }
                else
                {
                    chtClassification.Series[0].Points[2].Values[0] = 0;
                }
                if (CurrentScanJob.InvalidSqlNum > 0)
                {
                    chtClassification.Series[0].Points[3].Values[0] = CurrentScanJob.InvalidSqlNum;
                    totalSQLClassification = totalSQLClassification + CurrentScanJob.InvalidSqlNum;
                }
                else
                {
                    chtClassification.Series[0].Points[3].Values[0] = 0;
                }
            }
            chtClassification.Titles[0].Text = rcScanner.JobSummaryChartForSQLTitle;
            // The subtitle shows the total summed above.
            chtClassification.Titles[1].Text = string.Format(rcScanner.GroupSummarySQLTotal, totalSQLClassification.ToString());
                    
            // With no SQL counted, the classification series and legend are hidden, the no-data
            // palette is used, and the placeholder series is shown instead.
            if (totalSQLClassification <= 0)
            {
                chtClassification.Series[0].Visible = false;
                chtClassification.PaletteName = rcScanner.ColorNoDataForChart;
                SerSQLNoData.Visible = true;
                chtClassification.Legend.Visible = false;
                // When there is no focused job, the status is None.
                TScanStatus aStatus = TScanStatus.None;
                if (CurrentScanJob != null)
                {
                    aStatus = CurrentScanJob.Status;
                }
                int imageIndex = GetStatusImageIdx(aStatus);
                // For the working and queued icons, the no-data text stays hidden because
                // chtClassification_Paint draws the scanning text over the chart.
                if (imageIndex != imgIdxWorking && imageIndex != imgIdxInQueue)
                {
                    SerSQLNoData.Label.Visible = true;
                    SerSQLNoData.PointOptions.Pattern = rcScanner.NoDataforSQLClassfication;
                }
            }
            else
            {
                chtClassification.Series[0].Visible = true;
            }

            // The chart is refreshed so the new point values, titles and visibility take effect.
            chtClassification.RefreshData();
        }

        /// <summary>
        /// A double click on a job row drills into the job's SQL list; a double click on blank space does nothing.
        /// </summary>
        private void grdViewScanJob_DoubleClick(object sender, EventArgs e)
        {
            // Only a double click that FIsHitRow marks as being on a row drills in; a click on
            // blank space is ignored.
            if (FIsHitRow)
            {
                // Negative handles are not job rows, so nothing is sent for them.
                if (grdViewScanJob.FocusedRowHandle < 0)
                {
                    return;
                }

                this.Cursor = Cursors.WaitCursor;
                // A fresh ScanJob carrying only the JobID is sent, not the grid's own object.
                ScanJob aFocusedRow = new ScanJob();
                ScanJob aGridFocusedRow = grdViewScanJob.GetFocusedRow() as ScanJob;

                aFocusedRow.JobID = aGridFocusedRow.JobID;

                // The GroupList control receives FocusedJobChanged with that job; the wait cursor
                // is shown only while this call runs.
                BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TScannerMidUIActions.FocusedJobChanged, TScanMidUIs.GroupList), aFocusedRow);

                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Opens a cell's editor only where the job allows it.
        /// </summary>
        private void grdViewScanJob_ShowingEditor(object sender, CancelEventArgs e)
        {
            // With no focused row, the editor opens normally.
            ScanJob aCurrentRow = grdViewScanJob.GetFocusedRow() as ScanJob;
            if (aCurrentRow != null)
            {
                GridColumn aColumn = grdViewScanJob.FocusedColumn;
                // The temp table cell opens only for jobs that have temp tables.
                if (aColumn == grdcolTemptable)
                {
                    if (!aCurrentRow.HasTempTable)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
                else if ((aColumn == grdcolObjectName) && (aCurrentRow.JobType != TCommonScanJobType.ScanJobType_QuestPARepository))
                {
                    // The object name cell opens only for ScanJobType_QuestPARepository jobs. All
                    // other columns are not affected here.
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Fills the "Status Icon" column.
        /// </summary>
        private void grdViewScanJob_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            // Supplies values only for the status icon column. The status is mapped to an image
            // index, and the index is mapped to a resource image.
            ScanJob aJob = grdViewScanJob.GetRow(e.RowHandle) as ScanJob;

            if (e.Column == grdcolStatusIcon)
            {
                TScanStatus aStatus = aJob.Status;
                int imageIndex = GetStatusImageIdx(aStatus);
                Image aIcon = null;

                // An index with no case leaves aIcon null, so e.Value is not set for that cell.
                switch (imageIndex)
                {
                    case imgIdxInQueue:
                        aIcon = rcScanner.qso_JobsQueue;
                        break;
                    case imgIdxAbort:
                        aIcon = rcScanner.qso_removeJobQueue;
                        break;
                    case imgIdxComplete:
                        aIcon = rcScanner.qso_completed;
                        break;
                    case imgIdxWorking:
                        aIcon = rcScanner.qso_working;
                        break;
                    case imgIdxError:
                        aIcon = rcScanner.qso_error;
                        break;
                    case imgidBlank:
                        aIcon = rcScanner.qso_review;
                        break;
                    case imgIdAborting:
                        aIcon = rcScanner.qso_aborting;
                        break;
                }

                if (aIcon != null)
                {
                    // The column holds the icon as GIF-encoded bytes rather than as an Image.
                    e.Value = ByteImageConverter.ToByteArray(aIcon, System.Drawing.Imaging.ImageFormat.Gif);
                }
            }
        }

        /// <summary>
        /// get keys for concurrent table mapping
        /// key[0],GroupID,key[1],JobID
        /// Support group/job level action mapping as well as SQL level.
        /// </summary>
        private List<List<string>> GetKeyStocheck(TAction AGridAction, TSqlsvrCommon.TActionScope AScope)
        {
            // Builds concurrency-table keys. AddJob and GenerateGroupSummaryReport give a single
            // [GroupID] key, and Job_CheckProgressBar gives [GroupID, null]. Every other action
            // gives one [GroupID, JobID] key per job that GetRows returns for AScope, for example
            // jobs 4 and 9 give [[GroupID,"4"],[GroupID,"9"]]. When no job matches, the list is
            // empty.
            List<string> key = new List<string>();
            List<List<string>> Keys = new List<List<string>>();

            switch (AGridAction)
            {
                case TAction.AddJob:
                    {
                        key = new List<string> { FSelectedGroup.GroupID };
                        Keys.Add(key);
                        break;
                    }
                case TAction.Job_CheckProgressBar:
                    {
                        key = new List<string> { FSelectedGroup.GroupID, null };
                        Keys.Add(key);
                        break;
                    }

                    //Generate grp sum report
                case TAction.GenerateGroupSummaryReport:
                    {
                        key = new List<string> { FSelectedGroup.GroupID };
                        Keys.Add(key);
                        break;
                    }

                default:
                    {
                        List<ScanJob> SelectedScanJobList = TSqlsvrCommon.GetRows<ScanJob>(grdViewScanJob, AScope, null);
                        foreach (ScanJob SelectedScanJob in SelectedScanJobList)
                        {
                            key = new List<string> { FSelectedGroup.GroupID, SelectedScanJob.JobID.ToString() };
                            Keys.Add(key);
                        }
                        break;
                    }
            }
            return Keys;
        }

        /// <summary>
        /// Removes the action from concurrent table.
        /// </summary>
        /// <param name="aActionWantRemove">A action want remove.</param>
        /// <param name="Keys">The keys.</param>
        private ConcurrentSearchingRtn RemoveActionFromConcurrentTable(TAction aActionWantRemove, List<List<string>> Keys)
        {
            TConcurrentObj tConcurrentObj = null;
            TConcurrentSearchingObj tConcurrentSearchingObj = null;
            List<TConcurrentSearchingObj> SearchingObjList = new List<TConcurrentSearchingObj>();
            ConcurrentSearchingRtn CurrentConcurrentAction = ConcurrentSearchingRtn.Available;
            // Each listed action maps to one processing value, for example DeleteJob to
            // Job_Deleting and ScanJob to Job_WaitingForScan. One removeOneAction entry is built
            // per key, and all entries go to ConcurrentManipulation in a single call whose result
            // is returned. For actions not listed, no call is made and Available is returned. For
            // a listed action with empty Keys, ConcurrentManipulation is still called, with an
            // empty list.
            switch (aActionWantRemove)
            {
                case TAction.DeleteJob:
                    {
                        foreach (List<string> aKey in Keys)
                        {
                            tConcurrentObj = new TConcurrentObj(aKey, TJobProcessing.Job_Deleting, null);
                            tConcurrentSearchingObj = new TConcurrentSearchingObj(tConcurrentObj, ConcurrentAction.removeOneAction);
                            SearchingObjList.Add(tConcurrentSearchingObj);
                        }
                        CurrentConcurrentAction = BaseUserControlObj.ConcurrentManipulation(ref SearchingObjList);
                        break;
                    }
                case TAction.DeleteAllJob:
                    {
                        foreach (List<string> aKey in Keys)
                        {
                            tConcurrentObj = new TConcurrentObj(aKey, TJobProcessing.Job_DeletingAll, null);
                            tConcurrentSearchingObj = new TConcurrentSearchingObj(tConcurrentObj, ConcurrentAction.removeOneAction);
                            SearchingObjList.Add(tConcurrentSearchingObj);
                        }
                        CurrentConcurrentAction = BaseUserControlObj.ConcurrentManipulation(ref SearchingObjList);
                        break;
                    }
                case TAction.AbortJob:
                    {
                        foreach (List<string> aKey in Keys)
                        {
                            tConcurrentObj = new TConcurrentObj(aKey, TJobProcessing.Job_AbortingJob, null);
                            tConcurrentSearchingObj = new TConcurrentSearchingObj(tConcurrentObj, ConcurrentAction.removeOneAction);
                            SearchingObjList.Add(tConcurrentSearchingObj);
                        }
                        CurrentConcurrentAction = BaseUserControlObj.ConcurrentManipulation(ref SearchingObjList);
                        break;
                    }
                case TAction.ScanJob:
                    {
                        foreach (List<string> aKey in Keys)
                        {
                            tConcurrentObj = new TConcurrentObj(aKey, TJobProcessing.Job_WaitingForScan, null);
                            tConcurrentSearchingObj = new TConcurrentSearchingObj(tConcurrentObj, ConcurrentAction.removeOneAction);
                            SearchingObjList.Add(tConcurrentSearchingObj);
                        }
                        CurrentConcurrentAction = BaseUserControlObj.ConcurrentManipulation(ref SearchingObjList);
                        break;
                    }
                case TAction.SendJobToUIA:
                    {
                        foreach (List<string> aKey in Keys)
                        {
                            tConcurrentObj = new TConcurrentObj(aKey, TJobProcessing.Job_SendToUIA, null);
                            tConcurrentSearchingObj = new TConcurrentSearchingObj(tConcurrentObj, ConcurrentAction.removeOneAction);
                            SearchingObjList.Add(tConcurrentSearchingObj);
                        }
                        CurrentConcurrentAction = BaseUserControlObj.ConcurrentManipulation(ref SearchingObjList);
                        break;
                    }
                case TAction.TempTable_Add:
                    {
                        foreach (List<string> aKey in Keys)
                        {
                            tConcurrentObj = new TConcurrentObj(aKey, TJobProcessing.TempTable_Add, null);
                            tConcurrentSearchingObj = new TConcurrentSearchingObj(tConcurrentObj, ConcurrentAction.removeOneAction);
                            SearchingObjList.Add(tConcurrentSearchingObj);
                        }
                        CurrentConcurrentAction = BaseUserControlObj.ConcurrentManipulation(ref SearchingObjList);
                        break;
                    }
            }
            return CurrentConcurrentAction;
        }

        /// <summary>
        /// Handles the Click event of the barShowExplain control.
        /// </summary>
        private void barShowExplain_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Both the explain item and the show-error item run ShowExplainInfo on the selected
            // jobs.
            Action_OnGrid(TAction.ShowExplainInfo, TSqlsvrCommon.TActionScope.SelectScope);
        }

        /// <summary>
        /// Handles the ItemClick event of the barStartScanforChangeSchema control.
        /// </summary>
        private void barStartScanforChangeSchema_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The schema-change, error and plain start-scan items all run the same ScanJob action
            // on the selection.
            Action_OnGrid(TAction.ScanJob, TSqlsvrCommon.TActionScope.SelectScope);
        }

        /// <summary>
        /// Handles the ItemClick event of the barStartScanforError control.
        /// </summary>
        private void barStartScanforError_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Action_OnGrid(TAction.ScanJob, TSqlsvrCommon.TActionScope.SelectScope);
        }

        /// <summary>
        /// Handles the ItemClick event of the barStartScan control.
        /// </summary>
        private void barStartScan_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Action_OnGrid(TAction.ScanJob, TSqlsvrCommon.TActionScope.SelectScope);
        }

        /// <summary>
        /// ShowError
        /// </summary>
        private void barShowError_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Action_OnGrid(TAction.ShowExplainInfo, TSqlsvrCommon.TActionScope.SelectScope);
        }

        /// <summary>
        /// Changes the mouse pointer to a hand on the status icon and status cells of a job that holds scan error information.
        /// </summary>
        private void grdViewScanJob_MouseMove(object sender, MouseEventArgs e)
        {
            // The hit test uses the pointer position to find the row and column under the mouse.
            GridView aView = sender as GridView;
            GridHitInfo aHitInfo = aView.CalcHitInfo(e.X, e.Y);
            ScanJob aCurrentRow = grdViewScanJob.GetRow(aHitInfo.RowHandle) as ScanJob;

            // Away from any job row, a hand cursor is turned back to the default; other cursors,
            // such as the wait cursor, are left as they are.
            if (aCurrentRow == null)
            {
                if (this.Cursor == Cursors.Hand)
                {
                    this.Cursor = Cursors.Default;
                }
                return;
            }

            GridColumn column = aHitInfo.Column;
            // The hand cursor is shown only over the status text or status icon cells, and only
            // for the statuses listed below; every other status and column gets the default
            // cursor.
            if ((column == grdcolStatus) || (column == grdcolStatusIcon))
            {
                TScanStatus curScanStatus = aCurrentRow.Status; 

                switch (curScanStatus)
                {
                    case TScanStatus.Job_NOTAssigned:
                    case TScanStatus.Job_Blank:
                    case TScanStatus.Job_Error:
                    case TScanStatus.Job_FileNotFound:
                    case TScanStatus.Job_ObjectNotFound:
                    case TScanStatus.Job_Terminating:
                    case TScanStatus.Job_Aborted:
                    case TScanStatus.Job_OutofMemory:
                    case TScanStatus.Job_OutofResource:
                    case TScanStatus.Job_Database:
                    case TScanStatus.Job_IOError:
                    case TScanStatus.Job_CompletedNoValidSQLFound:
                        this.Cursor = Cursors.Hand;
                        break;
                    default:
                        this.Cursor = Cursors.Default;
                        break;
                }
            }
            else
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// update the Concurrent table - job status
        /// </summary>
        /// <param name="aStatus"></param>
        private void UpdateConcurrentTableStatus(List<string> akeys, TScanStatus aStatus)
        {
            // A status of None is ignored and the table is left unchanged.
            if (aStatus == TScanStatus.None) return;

            #region Status update

            //Updating status 
            ConcurrentSearchingRtn ESMRtn = ConcurrentSearchingRtn.Available;
            List<TConcurrentSearchingObj> SearchStatusObjList;

            // The entry is first updated in place with the new status and no processing action.
            // When the update does not return Available, the same entry is added as new instead,
            // and the result of the add is not checked.
            TConcurrentObj aTConcurrentObjAdd = new TConcurrentObj(akeys, null, aStatus);
            TConcurrentSearchingObj ESMStatusObj = new TConcurrentSearchingObj(aTConcurrentObjAdd, ConcurrentAction.updateOneAction);
            SearchStatusObjList = new List<TConcurrentSearchingObj>();
            SearchStatusObjList.Add(ESMStatusObj);

            // The list was just given one entry, so this branch always runs.
            if (SearchStatusObjList.Count > 0)
            {
                ESMRtn = BaseUserControlObj.ConcurrentManipulation(ref SearchStatusObjList);

                if (ESMRtn != ConcurrentSearchingRtn.Available)
                {
                    aTConcurrentObjAdd = new TConcurrentObj(akeys, null, aStatus);
                    ESMStatusObj = new TConcurrentSearchingObj(aTConcurrentObjAdd, ConcurrentAction.addOneAction);
                    SearchStatusObjList = new List<TConcurrentSearchingObj>();
                    SearchStatusObjList.Add(ESMStatusObj);
                    ESMRtn = BaseUserControlObj.ConcurrentManipulation(ref SearchStatusObjList);
                }
            }

            #endregion
        }

        ///<summary>
        /// Recalculates the position of the scanning label.
        ///</summary>
        private void twlSQLClassification_Resize(object sender, EventArgs e)
        {
            // The scanning label sits 30 pixels left of the horizontal centre and at the vertical
            // centre, for example a 400 by 300 chart gives (170, 150).
            ScanningLabelPoint = new Point(chtClassification.Bounds.Width / 2 - 30, 
                chtClassification.Bounds.Height / 2);
        }

        /// <summary>
        /// Draw string.
        /// </summary>
        /// <param name="formGraphics">formGraphics.</param>
        public void DrawString(Graphics formGraphics)
        {
            // The brush is disposed after the single draw call. The text uses the placeholder
            // label's font and drawFormat.
            using (SolidBrush drawBrush = new SolidBrush(Color.Black))
            {
                formGraphics.DrawString(rcScanner.JobScanning, SerSQLNoData.Label.Font, drawBrush,
                    ScanningLabelPoint.X, ScanningLabelPoint.Y, drawFormat);
            }
        }

        /// <summary>
        /// Hidden the popup when focus another row.
        /// </summary>
        private void grdViewScanJob_GotFocus(object sender, EventArgs e)
        {
            // Closes the job explain popup so it doesn't stay open over another row.
            pceJobExplain.ClosePopup();
        }

        /// <summary>
        /// chtClassification_Paint
        /// </summary>
        private void chtClassification_Paint(object sender, PaintEventArgs e)
        {
            TScanStatus aCurrentScanStatus = TScanStatus.None;
            // The focused row's status cell decides the state; a null cell is treated as None.
            if (grdViewScanJob.GetFocusedRowCellValue(grdcolStatus) != null)
            {
                aCurrentScanStatus = (TScanStatus)grdViewScanJob.GetFocusedRowCellValue(grdcolStatus);
            }
                
            int currentStatusImageIdx = GetStatusImageIdx(aCurrentScanStatus);

            // The scanning text is drawn only for the working and queued image indexes, the same
            // ones for which BindDataforJobLeveChart hides the no-data label.
            if (currentStatusImageIdx == imgIdxWorking || currentStatusImageIdx == imgIdxInQueue)
            {
                // Invoke runs DrawString on the control's thread with the paint event's Graphics,
                // and it waits for the draw to finish before the paint handler returns.
                this.Invoke(new delegate_UpdateItem(DrawString), new object[] {e.Graphics});
            }
        }

        #region Card panel

        /// <summary>
        /// Bind the source to controls.
        /// </summary>
        private ScanJobs GetCardViewdataSource(ScanJob aJob)
        {
            // Returns a collection holding either nothing or one display copy of the job. Text
            // substitutions are made on the copy, so the job in the grid keeps its own values.
            ScanJobs aScanJobs = new ScanJobs();

            if (aJob != null)
            {
                // The copy is cloned without SQLs and then assigned from aJob.
                ScanJob aScanJob = aJob.CloneWithoutSqls();
                aScanJob.Assign(aJob);

                // An empty or null database or schema is shown as the translated default text.
                aScanJob.ParsingDatabase = string.IsNullOrEmpty(aJob.ParsingDatabase) ? LangTran("DefaultDatabase") : aJob.ParsingDatabase;
                aScanJob.ParsingSchema = string.IsNullOrEmpty(aJob.ParsingSchema) ? LangTran("DefaultSchema") : aJob.ParsingSchema;
                aScanJob.HasTempTable = aJob.HasTempTable;

                // The repository rows of the detail grid are shown only for repository jobs and
                // are hidden for every other job type.
                if (aJob.JobType == TCommonScanJobType.ScanJobType_QuestPARepository)
                {
                    SetVGridRowVisible(true);
                    //  format connection name
                    aScanJob.TelsanixPARepo_ConnectionProfileForPA = TConnectionManager.ReverseConnectionString(aScanJob.TelsanixPARepo_ConnectionProfileForPA);

                    // Only a value that is exactly "%" becomes "<All>", for example "%abc" is
                    // shown unchanged.
                    if (aScanJob.TelsanixPARepo_InstanceName.Equals("%"))
                    {
                        aScanJob.TelsanixPARepo_InstanceName = "<All>";
                    }

                    if (aScanJob.TelsanixPARepo_ServerName.Equals("%"))
                    {
                        aScanJob.TelsanixPARepo_ServerName = "<All>";
                    }

                    if (aScanJob.TelsanixPARepo_OSUserName.Equals("%"))
                    {
                        aScanJob.TelsanixPARepo_OSUserName = "<All>";
                    }

                    if (aScanJob.TelsanixPARepo_ProgramName.Equals("%"))
                    {
                        aScanJob.TelsanixPARepo_ProgramName = "<All>";
                    }
                }
                else
                {
                    SetVGridRowVisible(false);
                }

                aScanJobs.Add(aScanJob);
            }

            return aScanJobs;
        }

        /// <summary>
        /// bind the source to controls of card panel.
        /// </summary>
        private void BindDataToCardView()
        {
            // The detail grid shows the focused job. When there is no valid focused row it gets an
            // empty collection, so it shows nothing.
            ScanJob aCurrentRow = grdViewScanJob.GetFocusedRow() as ScanJob;

            if ((grdViewScanJob.FocusedRowHandle >= 0) && (aCurrentRow != null))
            {
                // load temp table
                if (aCurrentRow.HasTempTable)
                {
                    string aerrcode = string.Empty;
                    ScanJob aCopyOfScanJob = GetCopyOfScanJob(CurtentJobID);
                    List<TTempTable> aTempTempList = (List<TTempTable>)HandleTempTableFunc(TScannerUIActions.ScanLoadTempTables, aCopyOfScanJob, CurtentJobID, ref aerrcode);

                    if (aerrcode == string.Empty)
                    {
                        ucTmpTabLookupCtrl.TempTables = aTempTempList;
                    }
                }

                // The data source is replaced between BeginDataUpdate and EndDataUpdate, so the
                // grid takes the new data in one update.
                vgrdControlJobDetail.BeginDataUpdate();
                vgrdControlJobDetail.DataSource = GetCardViewdataSource(aCurrentRow);
                vgrdControlJobDetail.EndDataUpdate();
            }
            else
            {
                vgrdControlJobDetail.BeginDataUpdate();
                vgrdControlJobDetail.DataSource = GetCardViewdataSource(null);
                vgrdControlJobDetail.EndDataUpdate();
            }

            vgrdControlJobDetail.Refresh();
        }

        /// <summary>
        /// bind the source to controls of card panel.
        /// </summary>
        /// <param name="aListTable">TempTable object.</param>
        private void BindDataToCardView(object aListTable)
        {
            // This overload takes a temp table list that was already loaded instead of loading it.
            ScanJob aCurrentRow = grdViewScanJob.GetFocusedRow() as ScanJob;

            if (grdViewScanJob.FocusedRowHandle >= 0)
            {
                //load temp table
                if (aCurrentRow.HasTempTable)
                {
                    // The argument is converted with "as", so an object that is not a List of
                    // TTempTable sets TempTables to null.
                    ucTmpTabLookupCtrl.TempTables = (aListTable as List<TTempTable>);
                }

                vgrdControlJobDetail.BeginDataUpdate();
                vgrdControlJobDetail.DataSource = GetCardViewdataSource(aCurrentRow);
                vgrdControlJobDetail.EndDataUpdate();
            }
            else
            {
                vgrdControlJobDetail.BeginDataUpdate();
                vgrdControlJobDetail.DataSource = GetCardViewdataSource(null);
                vgrdControlJobDetail.EndDataUpdate();
            }
			// The detail grid is refreshed after either branch so the new source is displayed.
			vgrdControlJobDetail.Refresh();
        }

        #endregion

        #endregion

    }
}
