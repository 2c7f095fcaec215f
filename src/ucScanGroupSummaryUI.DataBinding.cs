/*
 * Keeps the group-summary grid, its action buttons and the job-type chart in step with the group
 * collection held in FGroups. Group update events merge into FGroups, refresh the grid, and
 * re-check the buttons and working bar on the UI thread through Invoke. They then redraw either
 * the top-level summary series or the breakdown for the selected chart point. The chart has two
 * levels: initSerSummaryOfJobType plots four general totals from getJobTypeCountByGeneralType, and
 * initSerSubOfJobType plots one general type's breakdown, picked by its label text through
 * StringToGroupStatus. Both levels fall back to a no-data series when the total is zero or less.
 * Concurrency checks build key lists and pass them to the base control's concurrency table, either
 * to decide the working bar or to remove report-generation entries.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Business.Concurrent;
using Quest.Tuning.MessageBox;
using Quest.Tuning.SQLSvr.Common;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraCharts;

namespace Quest.Tuning.SQLSvr.Scanner
{
    /// <summary>
    /// This control is used to show the job type and job statistics for a selected group.
    /// </summary>
    public partial class ucScanGroupSummaryUI : BaseUserControlMidLvl
    {
        /// <summary>
        /// This method is used to check for those actions caller wants to remove from concurrent table
        /// </summary>
        /// <param name="tActionIDWantRemove"></param>
        /// <param name="Keys"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        private ConcurrentSearchingRtn RemoveActionFromConcurrentTable(TAction aActionWantRemove, List<List<string>> Keys)
        {
            // vRtn starts as Available, so any action other than the report request returns
            // Available without touching the concurrency table.
            TConcurrentObj vTempConcurrObj = null;
            TConcurrentSearchingObj vCurConcurrSearchObj = null;
            List<TConcurrentSearchingObj> vCurConcurrents = new List<TConcurrentSearchingObj>();

            ConcurrentSearchingRtn vRtn = ConcurrentSearchingRtn.Available;
            switch (aActionWantRemove)
            {
                case TAction.Grp_GenerateGroupSummaryReport_Request:
                    // Builds one Remove search object per key, each tagged with
                    // Grp_GeneratingReport, so a request with three keys sends three removal
                    // entries in a single call.
                    foreach (List<string> Key in Keys)
                    {
                        vTempConcurrObj = new TConcurrentObj(Key, TJobProcessing.Grp_GeneratingReport, null);
                        vCurConcurrSearchObj = new TConcurrentSearchingObj(vTempConcurrObj, ConcurrentAction.Remove);

                        vCurConcurrents.Add(vCurConcurrSearchObj);
                    }
                    // The list goes to the base control by ref, and its result becomes this
                    // method's return value.
                    vRtn = BaseUserControlObj.ConcurrentManipulation(ref vCurConcurrents);
                    break;
                default:

                    break;
            }
            return vRtn;
        }

        /// <summary>
        /// To get the row of group with Given Group ID
        /// </summary>
        /// <param name="aGroupId"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        private Group getGroupByGroupId(string groupId)
        {
            // Returns what CloneWithoutJobs gives for the first group whose GroupID matches
            // exactly. It returns null when FGroups is null or no group matches.
            if (FGroups != null)
            {
                foreach (Group aGroup in FGroups.GroupCollection)
                {
                    if (aGroup.GroupID.Equals(groupId))
                        return (Group)aGroup.CloneWithoutJobs();
                }
            }
            return null;
        }

        private void UpdateUserCommentAndGroupName(Group aGroup)
        {
            if (aGroup == null)
                return;
    
            // Only the stored entry that IndexOf finds gets name, description and modify time
            // copied. Other fields such as status are left as stored, and nothing happens when no
            // entry matches.
            if (FGroups.GroupCollection.Contains(aGroup))
            {
                int vIndex = FGroups.GroupCollection.IndexOf(aGroup);
                Group vG = FGroups.GroupCollection[vIndex];
                vG.GroupName = aGroup.GroupName;
                vG.Description = aGroup.Description;
                vG.ModifyDT = aGroup.ModifyDT;
            }
        }


        #region Event-Binding methods

        /// <summary>
        /// This method is used to set Value of Bar's Item when user update the status of group.
        /// </summary>
        /// <param name="aObject"></param>
        /// <remarks></remarks>
        private void DataSet_GroupUpdate(Group aGroup)
        {
            // Null events are ignored before anything is merged or redrawn.
            if (aGroup == null)
                return;
            // The merge happens first, so the grid refresh and chart rebuild below read the
            // updated group.
            FGroups.AddOrUpdateGroup(aGroup);
            // UpdateActions runs through Invoke, which blocks until the UI thread has run it, and
            // only once the window handle exists; before that, the buttons are not re-evaluated
            // here.
            if (IsHandleCreated)
                this.Invoke(new delegate_GeneralProc(UpdateActions));
            grdViewGroupSummary.RefreshData();

            // FIsSummaryOfJobType picks the redraw: the top-level summary, or the breakdown of the
            // chart point held in SeletctedPoint.
            if (FIsSummaryOfJobType)
                initSerSummaryOfJobType();

            else
            {
                if (SeletctedPoint != null)
                {
                    // The point's Argument label gives the general type. Its value is recomputed
                    // from the incoming aGroup, then the breakdown for that label is redrawn,
                    // which reads the focused grid row rather than aGroup.
                    TCommonScanJobType JobType = StringToGroupStatus(SeletctedPoint.Argument.ToString());
                    SeletctedPoint.Values[0] = getJobTypeCountByGeneralType(JobType, aGroup);
                    initSerSubOfJobType(SeletctedPoint.Argument.ToString());
                }
            }
            // BindDataForChart runs on both branches, after the job-type chart has been updated.
            BindDataForChart();
        }

        private void DataSet_GroupAdd(Group aGroup)
        {
            FGroups.AddOrUpdateGroup(aGroup);
        }

        /// <summary>
        /// This method is used to set Value of Bar's Item when user update the status of group.
        /// </summary>
        /// <remarks></remarks>
        private void UpdateActions()
        {
            // The focused group is read once at the start and used at the end to key the stored
            // progress-bar state.
            Group grpRowODR = CurrentGroupRow;

            // Both buttons follow the same rule: enabled when GetSelectedRows returns an array and
            // the view has at least one row.
            btnGroupReport.Enabled = (grdViewGroupSummary.GetSelectedRows() != null) && grdViewGroupSummary.RowCount > 0;
            btnDeleteGroup.Enabled = (grdViewGroupSummary.GetSelectedRows() != null) && grdViewGroupSummary.RowCount > 0;
            ConcurrentSearchingRtn vRtn = ConcurrentSearchingRtn.Available;
            List<TConcurrentSearchingObj> vCurrentConcurrents = new List<TConcurrentSearchingObj>();
            // For the progress-bar check, GetKeyStocheck returns one key list holding a single
            // null entry.
            List<List<String>> Keys = GetKeyStocheck(TAction.Grp_CheckProgressBar);
            vRtn = IsActionAllowed(TAction.Grp_CheckProgressBar, Keys, ref vCurrentConcurrents);
            // HitActionRule means a matching entry is in the concurrency table, so the working bar
            // is activated; any other result deactivates it. Both run on the UI thread once the
            // handle exists.
            if (vRtn == ConcurrentSearchingRtn.HitActionRule)
            {
                if (IsHandleCreated)
                    this.Invoke(new delegate_GeneralProc(ActivateWorkingBar));
            }
            else
            {
               
                if (IsHandleCreated)
                    this.Invoke(new delegate_GeneralProc(DeactivateWorkingBar));
            }
            if (grpRowODR != null)
            {
                // A bare Group with only ID and name is built so that ScannerCommon.ToKey can
                // derive the key under which the current ProgressBarVisable value is stored with
                // the base control.
                Group vGroup = new Group();
                vGroup.GroupID = grpRowODR.GroupID;
                vGroup.GroupName = grpRowODR.GroupName;

                ((ScannerBaseUserControl)BaseUserControlObj).StoreProgressBarVisibility(ScannerCommon.ToKey(vGroup), ProgressBarVisable);
            }
        }

        #endregion


        /// <summary>
        /// To chick "Group Name" is same with the others "Group Name" in the collection.
        /// </summary>
        /// <param name="aGroup"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        private Boolean IsSameGroupNameExisted(String groupName, Group aGroup)
        {
            // Returns false when the group's own current name equals the candidate, so keeping a
            // name is never a clash. Otherwise it returns true if any group in FGroups has exactly
            // that name (case-sensitive ==). Example: renaming "Sales" to "Sales" gives false;
            // renaming it to "HR" while another group is "HR" gives true.
            if (aGroup.GroupName.Equals(groupName))
                return false;
            foreach (Group grpTemp in FGroups.GroupCollection)
            {
                if (grpTemp.GroupName == groupName)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// This method is used to show the message that tell user can't use the same "Group Name" which is existed in your Database.
        /// </summary>
        /// <remarks></remarks>
        private void checkGroupName()
        {
            // Runs only when the name-clash flag FIsHaveError is set and FGroupId names the edited
            // group.
            if (FIsHaveError && !string.IsNullOrEmpty(FGroupId))
            {
                grdViewGroupSummary.Focus();
                // The row handle comes from a linear scan of the group-ID column; -1 means no row
                // matched.
                int vRowHandel = getChangeRowhandle(FGroupId);
                // The name column is made focusable first, so the editor can open on that cell.
                // The order is: focus the grid, select the cell, open the editor, then show the
                // warning.
                grdcolGroupName.OptionsColumn.AllowFocus = true;
                grdViewGroupSummary.FocusedColumn = grdcolGroupName;
                grdViewGroupSummary.SelectCell(vRowHandel, grdViewGroupSummary.FocusedColumn);
                grdViewGroupSummary.ShowEditor();
                ShowMessage.Warning(rcScanner.GroupNameIsExists, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// This method is used to find the row of group with Given Group ID in the base data grid
        /// Return -1 when no data
        /// </summary>
        /// <param name="aGroupId"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        private int getChangeRowhandle(string groupId)
        {
            // Walks handles 0 to RowCount-1, compares each group-ID cell with Equals, and returns
            // the first match.
            for (int i = 0; i < grdViewGroupSummary.RowCount; i++)
            {
                if (grdViewGroupSummary.GetRowCellValue(i, grdcolGroupId).Equals(groupId))
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// This method sets the default chart which will be shown in the MDI-Child Window. 
        /// It gets the row focussed
        /// </summary>
        /// <remarks></remarks>
        private void initJobTypeTable()
        {
            // All series are made visible before values are written, so a previous no-data state
            // is undone when the group has jobs.
            Group vCurrentGroup = CurrentGroupRow;
            if (vCurrentGroup != null)
            {
                foreach (Series aSeries in chtJobofType.Series)
                {
                    aSeries.Visible = true;
                }

                // Each series writes into one category point: series 0 to 6 into point 0 (database
                // objects), 7 and 8 into point 1 (trace), 9 and 10 into point 2 (files), and 11
                // and 12 into point 3 (PA). This stacks related counts in one column.
                chtJobofType.Series[0].DataSource = vCurrentGroup;
                chtJobofType.Series[0].Points[0].Values[0] = Convert.ToDouble(vCurrentGroup.DBObjectDefaultCount);

                chtJobofType.Series[1].DataSource = vCurrentGroup;
                chtJobofType.Series[1].Points[0].Values[0] = Convert.ToDouble(vCurrentGroup.DBObjectInlineFunctionCount);

                chtJobofType.Series[2].DataSource = vCurrentGroup;
                chtJobofType.Series[2].Points[0].Values[0] = Convert.ToDouble(vCurrentGroup.DBObjectProcedureCount);


                chtJobofType.Series[3].DataSource = vCurrentGroup;
                chtJobofType.Series[3].Points[0].Values[0] = Convert.ToDouble(vCurrentGroup.DBObjectScalarCount);


                chtJobofType.Series[4].DataSource = vCurrentGroup;
                chtJobofType.Series[4].Points[0].Values[0] = Convert.ToDouble(vCurrentGroup.DBObjectTableCount);

              
                chtJobofType.Series[5].DataSource = vCurrentGroup;
                chtJobofType.Series[5].Points[0].Values[0] = Convert.ToDouble(vCurrentGroup.DBObjectTriggerCount);

                chtJobofType.Series[6].DataSource = vCurrentGroup;
                chtJobofType.Series[6].Points[0].Values[0] = Convert.ToDouble(vCurrentGroup.DBObjectViewCount);

                chtJobofType.Series[7].DataSource = vCurrentGroup;
                chtJobofType.Series[7].Points[1].Values[0] = Convert.ToDouble(vCurrentGroup.TraceFileCount);

                chtJobofType.Series[8].DataSource = vCurrentGroup;
                chtJobofType.Series[8].Points[1].Values[0] = Convert.ToDouble(vCurrentGroup.TraceTableCount);

                chtJobofType.Series[9].DataSource = vCurrentGroup;
                chtJobofType.Series[9].Points[2].Values[0] = Convert.ToDouble(vCurrentGroup.TextFileCount);

                chtJobofType.Series[10].DataSource = vCurrentGroup;
                chtJobofType.Series[10].Points[2].Values[0] = Convert.ToDouble(vCurrentGroup.CobolFileCount);

                chtJobofType.Series[11].DataSource = vCurrentGroup;
                chtJobofType.Series[11].Points[3].Values[0] = Convert.ToDouble(vCurrentGroup.PAJobCount);

                chtJobofType.Series[12].DataSource = vCurrentGroup;
                chtJobofType.Series[12].Points[3].Values[0] = Convert.ToDouble(vCurrentGroup.PAJobTotalSQLCount);
                // Series 12 (PAJobTotalSQLCount) gets its value but is kept hidden here and again
                // after both branches.
                chtJobofType.Series[12].Visible = false;

                if (Convert.ToDouble(vCurrentGroup.TotalNumberOfJobs.ToString()) <= 0)
                {
                    foreach (Series aSeries in chtJobofType.Series)
                    {
                        aSeries.Visible = false;
                    }
                    chtJobofType.Titles[0].Text = rcScanner.GroupSummaryChartForJobOfType_NoData;
                }

                
            }
            else
            {
                // With no focused group, every series is hidden and the no-data title is shown.
                foreach (Series aSeries in chtJobofType.Series)
                {
                    aSeries.Visible = false;
                }
                chtJobofType.Titles[0].Text = rcScanner.GroupSummaryChartForJobOfType_NoData;
            }
            chtJobofType.Series[12].Visible = false;
            chtJobofType.Refresh();
            chtJobofType.RefreshData();

        }

        /// <summary>
        /// This method is used to get the number of Job's Type in the "Group-level" by "General Job Type".
        /// </summary>
        /// <param name="jobType"></param>
        /// <param name="aGroupRow"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        private Double getJobTypeCountByGeneralType(TCommonScanJobType jobType, Group grpRow)
        {
            // Returns 0 for a null group, and for any job type outside the four cases, including
            // the (TCommonScanJobType)(-1) value from StringToGroupStatus.
            Double vJobTypeCount = 0;
            if (grpRow == null)
                return vJobTypeCount;
            switch (jobType)
            {
                // The database-object total is the sum of six counts: inline function, procedure,
                // scalar, table, trigger and view. DBObjectDefaultCount is not added, although
                // initJobTypeTable plots it. Example: 2 procedures + 3 tables + 1 view gives 6.
                case TCommonScanJobType.ScanJobType_DatabaseObject:
                    vJobTypeCount = Convert.ToDouble(grpRow.DBObjectInlineFunctionCount);
                    vJobTypeCount += Convert.ToDouble(grpRow.DBObjectProcedureCount) + Convert.ToDouble(grpRow.DBObjectScalarCount);
                    vJobTypeCount += Convert.ToDouble(grpRow.DBObjectTableCount.ToString()) + Convert.ToDouble(grpRow.DBObjectTriggerCount);

                    vJobTypeCount += Convert.ToDouble(grpRow.DBObjectViewCount);
                    break;
                // SQL profiler sums trace files and trace tables, and file jobs sum text and COBOL
                // files. The PA case below counts only PAJobCount, not PAJobTotalSQLCount.
                case TCommonScanJobType.ScanJobType_SQLProfiler:
                    vJobTypeCount = Convert.ToDouble(grpRow.TraceFileCount) + Convert.ToDouble(grpRow.TraceTableCount);

                    break;
                case TCommonScanJobType.ScanJobType_File:
                    vJobTypeCount = Convert.ToDouble(grpRow.TextFileCount) + Convert.ToDouble(grpRow.CobolFileCount);

                    break;
                case TCommonScanJobType.ScanJobType_QuestPARepository:
                    vJobTypeCount = Convert.ToDouble(grpRow.PAJobCount);

                    break;
            }

            return vJobTypeCount;
        }

        /// <summary>
        /// This method is used to bind data for "Group-level - Summary of jobType" chart
        /// </summary>
        /// <remarks></remarks>
        private void initSerSummaryOfJobType()
        {
            // Every breakdown series and the back link are hidden first, so the summary view
            // starts from a known state whichever branch follows.
            SerDatabaseObject.Visible = false;
            SerSourceCode.Visible = false;
            SerSQLProfiler.Visible = false;
            SerPARepository.Visible = false;
            SerJobTypeNoData.Visible = false;
            chtJobofType.Legend.Visible = true;

            hyBackToJobType.Visible = false;

            Group vGroup = CurrentGroupRow;
            chtJobofType.PaletteName = rcScanner.ColorDataBaseChart;
            chtJobofType.Titles[0].Text = rcScanner.GroupSummaryChartForJobType;
            // A null group or a total of zero or less gives a title with "Jobs" and 0, the no-data
            // palette and series, and no legend. hySubView copies hyBackToJobType, which was just
            // set false, so both links end up hidden.
            if (vGroup == null || Convert.ToDouble(vGroup.TotalNumberOfJobs) <= 0)
            {

                chtJobofType.Titles[0].Text += "\n\r\r" + string.Format(rcScanner.GroupSummaryJobType, "Jobs", 0);
                
                chtJobofType.PaletteName = rcScanner.ColorNoDataForChart;
                SerSummaryOfJobType.Visible = false;
                SerJobTypeNoData.Visible = true;
                SerJobTypeNoData.Label.Visible = true;
                chtJobofType.Legend.Visible = false;
                hySubView.Visible = hyBackToJobType.Visible;

                SerJobTypeNoData.PointOptions.Pattern = rcScanner.NoDataforChart;
                return;
            }

            // Otherwise the title carries the group's total, and the sub-view link is shown
            // because the back link is hidden.
            chtJobofType.Titles[0].Text += "\n\r\r" + string.Format(rcScanner.GroupSummaryJobType, "Jobs", vGroup.TotalNumberOfJobs.ToString());

            hySubView.Visible = !hyBackToJobType.Visible;
            SerSummaryOfJobType.Visible = true;

            SerSummaryOfJobType.DataSource = vGroup;
            // The point order is fixed: 0 database object, 1 SQL profiler, 2 file, 3 PA
            // repository. The group-update handler later maps a selected point's Argument text
            // back through StringToGroupStatus, so each point's label decides which breakdown
            // opens.
            SerSummaryOfJobType.Points[0].Values[0] = getJobTypeCountByGeneralType(TCommonScanJobType.ScanJobType_DatabaseObject, vGroup);
            SerSummaryOfJobType.Points[1].Values[0] = getJobTypeCountByGeneralType(TCommonScanJobType.ScanJobType_SQLProfiler, vGroup);
            SerSummaryOfJobType.Points[2].Values[0] = getJobTypeCountByGeneralType(TCommonScanJobType.ScanJobType_File, vGroup);
            SerSummaryOfJobType.Points[3].Values[0] = getJobTypeCountByGeneralType(TCommonScanJobType.ScanJobType_QuestPARepository, vGroup);

            chtJobofType.RefreshData();
        }

        /// <summary>
        /// This method is used to show the chart based on "Summary of jobType"/"Database Object"/"Source Code"/"SQL Profiler"/"PA Repository".
        /// </summary>
        /// <param name="strGeneralType">"Database Object", "PA Repository", "Source Code" or "SQL Profiler"</param>
        /// <remarks></remarks>
        private void initSerSubOfJobType(string strGeneralType)
        {
            // Entering the breakdown shows the back link, hides the sub-view link and hides the
            // summary series.
            hyBackToJobType.Visible = true;
            hyBackToJobType.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            hySubView.Visible = !hyBackToJobType.Visible;
            SerSummaryOfJobType.Visible = false;

            // Only SerDatabaseObject's points are zeroed here; the other breakdown series keep
            // their earlier values until their case overwrites them.
            foreach (SeriesPoint p in SerDatabaseObject.Points)
            {
                p.Values[0] = 0;
            }

            // The focused row is read straight from the grid. With no Group row, the method stops
            // after hiding the summary and leaves the title unchanged.
            Group vCurrentGroup = grdViewGroupSummary.GetRow(grdViewGroupSummary.FocusedRowHandle) as Group;
            if (vCurrentGroup == null)
                return;

            // An unknown label maps to (TCommonScanJobType)(-1) and matches no case, so only the
            // final RefreshData runs.
            TCommonScanJobType vJobType = StringToGroupStatus(strGeneralType);
            switch (vJobType)
            {
                case TCommonScanJobType.ScanJobType_DatabaseObject:
                    double vTotalJob = getJobTypeCountByGeneralType(TCommonScanJobType.ScanJobType_DatabaseObject, vCurrentGroup);

                    chtJobofType.Titles[0].Text = rcScanner.GroupSummaryChartForJobType;
                    chtJobofType.Titles[0].Text += "\n\r\r" + string.Format(rcScanner.GroupSummaryJobType, "Database Objects", vTotalJob.ToString());

                    // A zero total shows the no-data placeholder and returns early, which skips
                    // the final RefreshData. The title was already set with the 0 total.
                    if (vTotalJob <= 0)
                    {
                        ShowNoDataChart(SerDatabaseObject);
                        return;
                    }
                    SerJobTypeNoData.Visible = false;
                    chtJobofType.Legend.Visible = true;
                    chtJobofType.PaletteName = rcScanner.ColorforDatabaseObjectsChart;
                    // Only this case assigns a DataSource; the other breakdown series just get
                    // their point values written.
                    SerDatabaseObject.DataSource = vCurrentGroup;
                    SerDatabaseObject.Visible = true;
                    SerDatabaseObject.Points[0].Values[0] = Convert.ToDouble(vCurrentGroup.DBObjectInlineFunctionCount);
                    SerDatabaseObject.Points[1].Values[0] = Convert.ToDouble(vCurrentGroup.DBObjectProcedureCount);
                    SerDatabaseObject.Points[2].Values[0] = Convert.ToDouble(vCurrentGroup.DBObjectScalarCount);
                    SerDatabaseObject.Points[3].Values[0] = Convert.ToDouble(vCurrentGroup.DBObjectTableCount);
                    SerDatabaseObject.Points[4].Values[0] = Convert.ToDouble(vCurrentGroup.DBObjectTriggerCount);
                    SerDatabaseObject.Points[5].Values[0] = Convert.ToDouble(vCurrentGroup.DBObjectViewCount);

                    break;
                case TCommonScanJobType.ScanJobType_SQLProfiler:
                    // Example: TraceFileCount 4 and TraceTableCount 0 give a total of 4, a title
                    // showing "SQL Profiler" with 4, and points 4 and 0.
                    double vSQLProfilerTotalJob = getJobTypeCountByGeneralType(TCommonScanJobType.ScanJobType_SQLProfiler, vCurrentGroup);

                    chtJobofType.Titles[0].Text = rcScanner.GroupSummaryChartForJobType;
                    chtJobofType.Titles[0].Text += "\n\r\r" + string.Format(rcScanner.GroupSummaryJobType, "SQL Profiler", vSQLProfilerTotalJob.ToString());

                    if (vSQLProfilerTotalJob <= 0)
                    {
                        ShowNoDataChart(SerSQLProfiler);
                        return;
                    }
                    SerJobTypeNoData.Visible = false;
                    chtJobofType.Legend.Visible = true;
                    chtJobofType.PaletteName = rcScanner.ColorSQLProfilerforChart;
                    SerSQLProfiler.Visible = true;
                    SerSQLProfiler.Points[0].Values[0] = Convert.ToDouble(vCurrentGroup.TraceFileCount);
                    SerSQLProfiler.Points[1].Values[0] = Convert.ToDouble(vCurrentGroup.TraceTableCount);
                    break;

                case TCommonScanJobType.ScanJobType_File:
                    double vSourceCodeTotalJob = getJobTypeCountByGeneralType(TCommonScanJobType.ScanJobType_File, vCurrentGroup);

                    chtJobofType.Titles[0].Text = rcScanner.GroupSummaryChartForJobType;
                    chtJobofType.Titles[0].Text += "\n\r\r" + string.Format(rcScanner.GroupSummaryJobType, "Source Code", vSourceCodeTotalJob.ToString());

                    if (vSourceCodeTotalJob <= 0)
                    {
                        ShowNoDataChart(SerSourceCode);
                        return;
                    }
                    SerJobTypeNoData.Visible = false;
                    chtJobofType.Legend.Visible = true;
                    chtJobofType.PaletteName = rcScanner.ColorSourceCodeforChart;
                    SerSourceCode.Visible = true;
                    SerSourceCode.Points[0].Values[0] = Convert.ToDouble(vCurrentGroup.TextFileCount);
                    SerSourceCode.Points[1].Values[0] = Convert.ToDouble(vCurrentGroup.CobolFileCount);
                    break;

                case TCommonScanJobType.ScanJobType_QuestPARepository:
                    double vPARepTotalJob = getJobTypeCountByGeneralType(TCommonScanJobType.ScanJobType_QuestPARepository, vCurrentGroup);

                    chtJobofType.Titles[0].Text = rcScanner.GroupSummaryChartForJobType;
                    chtJobofType.Titles[0].Text += "\n\r\r" + string.Format(rcScanner.GroupSummaryJobType, "PA Repository", vPARepTotalJob.ToString());

                    if (vPARepTotalJob <= 0)
                    {
                        ShowNoDataChart(SerPARepository);
                        return;
                    }
                    SerJobTypeNoData.Visible = false;
                    chtJobofType.Legend.Visible = true;
                    chtJobofType.PaletteName = rcScanner.ColorPAforChart;
                    SerPARepository.Visible = true;
                    SerPARepository.Points[0].Values[0] = Convert.ToDouble(vCurrentGroup.PAJobCount);
                    break;

            }

            chtJobofType.RefreshData();

        }

        /// <summary>
        /// Swaps to the no-data palette, hides the given breakdown series and shows the placeholder
        /// series with its label. The legend is hidden because only the placeholder would be
        /// listed. No refresh is done here.
        /// </summary>
        private void ShowNoDataChart(Series aSourceSeries)
        {
            chtJobofType.PaletteName = rcScanner.ColorNoDataForChart;
            aSourceSeries.Visible = false;
            SerJobTypeNoData.Visible = true;
            SerJobTypeNoData.Label.Visible = true;
            chtJobofType.Legend.Visible = false;

            SerJobTypeNoData.PointOptions.Pattern = rcScanner.NoDataforChart;
        }

        #region Display Page

        /// <summary>
        /// This method is used to update the status of group when the current item is changed.
        /// </summary>
        /// <param name="bObject"></param>
        /// <remarks></remarks>
        private void updateGroupStatusByWaitForUpdate(Object bObject)
        {
            // A status-only merge: the matching stored group gets just GroupStatus copied, and the
            // grid refreshes only when a match exists.
            if (bObject == null)
                return;
            Group aGroup = (Group)bObject;

            if (FGroups.GroupCollection.Contains(aGroup))
            {
                int vIndex = FGroups.GroupCollection.IndexOf(aGroup);
                Group vG = FGroups.GroupCollection[vIndex];
                vG.GroupStatus = aGroup.GroupStatus;
                grdViewGroupSummary.RefreshData();
            }

        }
        #endregion

        /// <summary>
        /// This method is used to clear the Series Value.
        /// </summary>
        /// <param name="series"></param>
        /// <remarks></remarks>
        private void clearSeriesPointValue(Series series)
        {
            // Sets Values[0] of every point to 0 and leaves the points themselves in place.
            foreach (SeriesPoint p in series.Points)
            {
                p.Values[0] = 0;
            }
        }

        /// <summary>
        /// This function is used to get Selected Group from the table
        /// This funciton will get all the Row in the Table.
        /// </summary>
        /// <param name="GridView"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        private int SetSelectedScannerGroup()
        {
            // The list is cleared and refilled with the selected rows (the status bar's selected count).
            FSelectedScannerGroup.Clear();
            // Only rows in the Selected scope are added. The returned count is the number selected
            // after the refill, and 0 when nothing is selected.
            FSelectedScannerGroup.AddRange(TSqlsvrCommon.GetRows<Group>(grdViewGroupSummary, TSqlsvrCommon.TActionScope.Selected, null));
            return FSelectedScannerGroup.Count;
        }

        /// <summary>
        /// This function is used to filling for the action caller wants to check for those actions that current are in concurrencies table
        /// It means the current caller wants to check for available action, or any action in concurrencies table
        /// </summary>
        /// <param name="aGridAction"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        private List<List<string>> GetKeyStocheck(TAction aGridAction)
        {
            // Only Grp_CheckProgressBar yields a key: one inner list holding a single null, so
            // Keys.Count is 1. Any other action returns an empty outer list, and the null is
            // passed on as-is.
            List<string> temp = new List<string>();
            List<List<string>> Keys = new List<List<string>>();
            switch (aGridAction)
            {
                case (TAction.Grp_CheckProgressBar):
                    temp.Add(null);
                    Keys.Add(temp);
                    break;
                default:
                    // Does nothing
                    break;
            }
            return Keys;
        }

        /// <summary>
        /// draw a string on the chart
        /// </summary>
        /// <param name="formGraphics">Graphics param</param>
        /// <param name="ScanningLabelPoint">point</param>
        /// <remarks></remarks>
        public void DrawString(Graphics formGraphics, System.Drawing.Point ScanningLabelPoint)
        {
            // Draws the JobScanning text in black at the given point, using the no-data label's
            // font and the drawFormat field. The brush is disposed right after the draw call.
            SolidBrush drawbrush = new SolidBrush(System.Drawing.Color.Black);
            formGraphics.DrawString(rcScanner.JobScanning, SerJobTypeNoData.Label.Font, drawbrush, ScanningLabelPoint.X, ScanningLabelPoint.Y, drawFormat);
            drawbrush.Dispose();
        }

        #region Display-related methods



        /// <summary>
        /// This method is used to convert the string to serial number.
        /// </summary>
        /// <param name="aJobType"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public static TCommonScanJobType StringToGroupStatus(string aJobType)
        {
            // Matches the four chart labels exactly and case-sensitively. Any other text gives
            // (TCommonScanJobType)(-1), which the switches in this class treat as no type, giving
            // zero counts or no breakdown.
            switch (aJobType)
            {
                case "Database Object":
                    return TCommonScanJobType.ScanJobType_DatabaseObject;

                case "PA Repository":
                    return TCommonScanJobType.ScanJobType_QuestPARepository;


                case "Source Code":
                    return TCommonScanJobType.ScanJobType_File;

                case "SQL Profiler":
                    return TCommonScanJobType.ScanJobType_SQLProfiler;

            }
            return (TCommonScanJobType)(-1);
        }

        /// <summary>
        /// To conver a number into a formatted string which contains ThoundSeparator
        /// </summary>
        /// <param name="aValue"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public static string GetFormartNumber(int aValue)
        {
            // Negative values print as "0". Others use N0 with current-culture group separators,
            // for example 1234567 gives "1,234,567" under en-US.
            if (aValue < 0)
                return "0";
            return aValue.ToString("N0");
        }
        #endregion
        /// <summary>
        /// This method is used to do iniHelp stuff
        /// </summary>
        private void iniHelp()
        {
            // Help setup is skipped in the designer. At runtime every listed control maps to the
            // edit-group-data topic except the SQL statistics control, which maps to the SQL scan
            // topic.
            if (DesignMode)
                return;
            hlpGroupSummary.HelpNamespace = TSqlsvrCommon.GetSqlHelpFile();
            THelpFile.AssignHelpTopic(hlpGroupSummary, tlwGroupList, HelpTopics.Scanner_EditGroupData);
            THelpFile.AssignHelpTopic(hlpGroupSummary, grdGroupSummary, HelpTopics.Scanner_EditGroupData);
            THelpFile.AssignHelpTopic(hlpGroupSummary, tlwJobStatics, HelpTopics.Scanner_EditGroupData);
            THelpFile.AssignHelpTopic(hlpGroupSummary, tlwJobType, HelpTopics.Scanner_EditGroupData);
            THelpFile.AssignHelpTopic(hlpGroupSummary, tlwSQLStatistics, HelpTopics.Scanner_ScanSQLPlus);
        }

        public void AttachCommonPopup()
        {
            // The shared grid popup menu popGroupGridMenu is attached to the summary grid view
            // through barManager1.
            TCommonPopupActions.GridView.AttachMenu(barManager1, popGroupGridMenu, grdViewGroupSummary);
        }
    }
}
