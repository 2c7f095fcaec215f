/*
 * Shows a grid of scan groups bound to a shared Groups collection, with two charts that break down
 * the focused group's job statuses and SQL classification counts. Data enters through
 * ScanGroups_Add, which stores the collection and binds the grid. UpdateGroupSummaryUI then merges
 * updates, refreshes the grid and rebuilds the charts through BindDataForChart. BindDataForChart
 * falls back to HideSeries when no group is focused or when a chart's counts add up to zero.
 * Toolbar and report requests go through Action_OnGrid and IsActionAllowed, and FReporting and
 * FProgressBarVisable track report and working-bar state. Layout is saved to and loaded from three
 * named files, and ResetDefaultLayout deletes them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Resources;
using System.Windows.Forms;

using DevExpress.XtraBars;
using DevExpress.XtraPrinting;
using DevExpress.XtraLayout;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Links;
using DevExpress.XtraVerticalGrid.Rows;
using DevExpress.XtraReports.UI;
using DevExpress.XtraCharts;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Business.Concurrent;
using Quest.Tuning.Common.Business.DebugLog;
using Quest.Tuning.Common.Business.Preferences;
using Quest.Tuning.Common.Business.Database;
using Quest.Tuning.SQLSvr.Common;
using Quest.Tuning.SQLSvr.Common.Business;
using Quest.Tuning.SQLSvr.Business.Common.Database;
using Quest.Tuning.SQLSvr.Business.Common.Database.QueryProfiler;
using Quest.Tuning.SQLSvr.Business.Common.Database.PDASystemCatalogs;
using DevExpress.XtraGrid.Views.BandedGrid;

namespace Quest.Tuning.SQLSvr.Scanner
{
    public partial class ucScanGroupSummaryUI : BaseUserControlMidLvl
    {
        /// <summary>
        /// SaveLayout, LoadLayout and the static ResetDefaultLayout all use these three file names.
        /// Changing one here changes which file each of those methods writes, reads or deletes.
        /// </summary>
        private const string fileGroupSummaryLayout = "GroupSummaryLayout.xml";
        private const string filebarGroupListBar = "GroupSummaryBar.xml";
        private const string fileGroupListGrid = "GroupListGrid.xml";
        private const int imgIdxNoImage = -1;
        private const int imgIdxBlank = 1;
        private const int imgIdxError = 2;
        private const int imgIdxWorking = 3;
        private const int imgIdxComplete = 4;
        private const int imgIdxNoComplete = 5;

        /// <summary>
        /// Assigned only in ScanGroups_Add. UpdateGroupSummaryUI and the delete-all branch of
        /// Action_OnGrid dereference it, so ScanGroups_Add must run before them.
        /// </summary>
        private Groups FGroups;
        private List<Group> FSelectedScannerGroup = new List<Group>();
        private bool FIsHaveError;
        private int FSelectedScannerGroupCount;
        private string FGroupId = "";
        private string FOldGroupName = "";
        private bool FIsSummaryOfJobType = true;
        private bool FIsHitRow;
        private BarButtonItem btnShowCaption;
        private Point UserActionPoint = new Point();
        private SeriesPoint SeletctedPoint;
        private Point ScanningLabelPointforSQL = new Point();
        private Point ScanningLabelPointforJobStatus = new Point();
        private StringFormat drawFormat = new StringFormat();
        /// <summary>
        /// Read through Reporting. Cleared when a report preview form has been disposed and when
        /// the working bar is deactivated.
        /// </summary>
        private string FReporting;
        /// <summary>
        /// Kept in step with timerWorking.Enabled by ActivateWorkingBar and DeactivateWorkingBar,
        /// and exposed read-only as ProgressBarVisable.
        /// </summary>
        private bool FProgressBarVisable;


        /// <summary>
        /// InitializeComponent must run first because every later step touches designer-created
        /// controls. The column field names are set here, before any data source is attached, so
        /// the first binding already maps columns to Group properties. The control also subscribes
        /// to a static event on TCommonPopupActions.
        /// </summary>
        public ucScanGroupSummaryUI()
        {
            InitializeComponent();
            InitGroupSummaryFieldName();
            btnShowCaption = TCommonPopupActions.ToolBar.AttachShowCaptionMenuItem(barManager1);
            TCommonPopupActions.OnColumnPopupforMultipleRow += new System.EventHandler(TCommonPopupActions_OnColumnPopupforMultipleRow);
            CustomFontUtil.Subscribe(CustomFontUserType.Tuning, grdViewGroupSummary);
            // The grid menu's select all / unselect all: the designer hides them and wires no handler.
            btnSelectAll.Visibility = btnUnSelectAll.Visibility = BarItemVisibility.Always;
            btnSelectAll.ItemClick += new ItemClickEventHandler(btnSelectAll_ItemClick);
            btnUnSelectAll.ItemClick += new ItemClickEventHandler(btnUnSelectAll_ItemClick);
        }


        #region Property
        /// <summary>
        /// Each series property looks up its series by name on every read instead of caching it, so
        /// it always reflects the chart's current series collection.
        /// </summary>
        private Series SerSummaryOfJobType
        {
            get { return this.chtJobofType.GetSeriesByName("serSummaryJobType"); }

        }

        private Series SerDatabaseObject
        {
            get { return this.chtJobofType.GetSeriesByName("serDatabaseObject"); }
        }

        private Series SerSQLProfiler
        {
            get { return this.chtJobofType.GetSeriesByName("serSQLProfiler"); }
        }

        private Series SerSourceCode
        {
            get { return this.chtJobofType.GetSeriesByName("serSourceCode"); }
        }

        private Series SerPARepository
        {
            get { return this.chtJobofType.GetSeriesByName("serPARepository"); }
        }

        private Series SerJobTypeNoData
        {
            get { return this.chtJobofType.GetSeriesByName("serNoData"); }
        }

        /// <summary>
        /// chtJobStatus and chtSQL each hold a series named "serNoData". The same name resolves
        /// separately per chart, which is why these two properties and SerJobTypeNoData go to
        /// different charts.
        /// </summary>
        private Series SerJobStatusNoData
        {
            get { return this.chtJobStatus.GetSeriesByName("serNoData"); }
        }

        private Series SerSQLNoData
        {
            get { return this.chtSQL.GetSeriesByName("serNoData"); }
        }

        public bool ProgressBarVisable
        {
            get { return FProgressBarVisable; }
        }

        public string Reporting
        {
            get { return FReporting; }
        }

        public int SelectedScannerGroupCount
        {
            get { return FSelectedScannerGroupCount; }
        }


        #endregion

        #region Method

        /// <summary>
        /// Pushes the group's new state into the dataset first, then re-evaluates which actions are
        /// enabled, so the action state sees the updated group.
        /// </summary>
        private void UpdateGroupStatus(Group aGroup)
        {
            DataSet_GroupUpdate(aGroup);
            UpdateActions();

        }

        /// <summary>
        /// The argument is converted with Group.Parse before the preview form is built. After
        /// ShowPreviewDialog returns, the form is disposed and FReporting is cleared, so Reporting
        /// reads empty only once the preview call has finished.
        /// </summary>
        private void GenarateGroupSummaryReport(Object aGroupSummary)
        {
            frmGroupSummaryReport ReportPreviewForm = new frmGroupSummaryReport(Group.Parse(aGroupSummary));
            ReportPreviewForm.ShowPreviewDialog();
            ReportPreviewForm.Dispose();
            FReporting = string.Empty;
        }

        /// <summary>
        /// The timer and the visibility flag are always switched together. Only the deactivate path
        /// also clears FReporting.
        /// </summary>
        private void ActivateWorkingBar()
        {
            timerWorking.Enabled = true;
            FProgressBarVisable = true;
        }

        private void DeactivateWorkingBar()
        {
            timerWorking.Enabled = false;
            FProgressBarVisable = false;
            FReporting = string.Empty;
        }

        /// <summary>
        /// Yields null when the focused handle does not reach a row, or when the row is not a
        /// Group, because of the "as" cast. Callers must check for null.
        /// </summary>
        private Group CurrentGroupRow
        {
            get { return grdViewGroupSummary.GetRow(grdViewGroupSummary.FocusedRowHandle) as Group; }
        }

        /// <summary>
        /// The hard cast throws InvalidCastException if the argument is not a Groups. The grid is
        /// rebound before UpdateGroupSummaryUI, so the refresh and chart rebuild run against the
        /// new collection.
        /// </summary>
        private void ScanGroups_Add(object aGroups)
        {
            FGroups = (Groups)aGroups;

            SetGroupSummaryDataSource();
            UpdateGroupSummaryUI(FGroups);
        }

        /// <summary>
        /// Merges the given groups into FGroups, refreshes the grid, rebuilds the charts from the
        /// focused row and marks that row modified. UpdateActions is marshalled with Invoke, which
        /// waits for the UI thread. It is skipped while no window handle exists, because Invoke
        /// throws InvalidOperationException in that state.
        /// </summary>
        private void UpdateGroupSummaryUI(Groups aGroups)
        {
            FGroups.AddOrUpdateGroup(aGroups);

            grdViewGroupSummary.RefreshData();

            initSerSummaryOfJobType();
            // Must follow RefreshData so the chart values come from the refreshed focused row.
            BindDataForChart();
            grdViewGroupSummary.SetFocusedRowModified();
            if (IsHandleCreated == true)
            {
                Invoke(new delegate_GeneralProc(UpdateActions));
            }
        }

        /// <summary>
        /// Same sequence as the collection overload, but merges a single group into FGroups.
        /// </summary>
        private void UpdateGroupSummaryUI(Group aGroup)
        {
            FGroups.AddOrUpdateGroup(aGroup);

            grdViewGroupSummary.RefreshData();

            initSerSummaryOfJobType();
            BindDataForChart();
            grdViewGroupSummary.SetFocusedRowModified();
            if (IsHandleCreated == true)
            {
                Invoke(new delegate_GeneralProc(UpdateActions));
            }
        }

        /// <summary>
        /// Each FieldName must match a Group property name for the grid to show its value. The
        /// status icon column instead uses its own control name as its field name.
        /// </summary>
        private void InitGroupSummaryFieldName()
        {
            grdcolGroupId.FieldName = "GroupID";
            grdcolGroupName.FieldName = "GroupName";
            grdcolStatus.FieldName = "GroupStatus";
            grdcolStatusIcon.FieldName = grdcolStatusIcon.Name;
            grdcolJobsNotScanned.FieldName = "JobsNotScanned";
            grdcolJobsCompleted.FieldName = "JobsCompleted";
            grdcolJobsAborted.FieldName = "JobsAborted";
            grdcolJobsWithError.FieldName = "JobsWithError";
            grdcolProblematicSQLCount.FieldName = "ProblematicSQLCount";
            grdcolComplexSQLCount.FieldName = "ComplexSQLCount";
            grdcolSimpleSQLCount.FieldName = "SimpleSQLCount";
            grdcolInvalidSQLCount.FieldName = "InvalidSQLCount";
            grdcolGroupModified.FieldName = "ModifyDT";
            grdcolUserComment.FieldName = "Description";
            grdcolFirstScannedDate.FieldName = "FirstScannedDate";
            grdcolLastScannedDate.FieldName = "LastScannedDate";
            grdcolTotalNumberOfJobs.FieldName = "TotalNumberOfJobs";
            grdcolTotalNumberOfSQL.FieldName = "TotalNumberOfSQL";
        }

        private void SetGroupSummaryDataSource()
        {
            // BeginUpdate/EndUpdate batch the data source swap into a single grid update.
            grdGroupSummary.BeginUpdate();
            grdGroupSummary.DataSource = FGroups.GroupCollection;
            grdGroupSummary.EndUpdate();
        }

        /// <summary>
        /// Deferred: nothing is read from the grid until the caller enumerates, so the IDs reflect
        /// the rows in the chosen scope at that moment.
        /// </summary>
        public IEnumerable<String> YieldGroupIDsByScope(TSqlsvrCommon.TActionScope aScope)
        {
            foreach (Group grp in YieldGroupByScope(aScope))
            {
                yield return grp.GroupID;
            }
        }

        /// <summary>
        /// Row selection by scope (all, checked or selected) is done by TSqlsvrCommon.GetRows on
        /// this view, with null as its third argument.
        /// </summary>
        public IEnumerable<Group> YieldGroupByScope(TSqlsvrCommon.TActionScope aScope)
        {
            return TSqlsvrCommon.GetRows<Group>(grdViewGroupSummary, aScope, null);
        }

        /// <summary>
        /// Counts by walking the whole enumeration. For example, three checked rows with scope
        /// Checked return 3, and an empty scope returns 0.
        /// </summary>
        public int YieldSelectRowCount(TSqlsvrCommon.TActionScope aScope)
        {
            int index = 0;

            foreach (Group ab in YieldGroupByScope(aScope))
            {
                index++;
            }
            return index;
        }

        /// <summary>
        /// Fills four fixed points per chart from the focused group. SQL points 0–3 are
        /// Problematic, Complex, Simple and Invalid, and job status points 0–3 are NotScanned,
        /// Aborted, Completed and WithError. Each series therefore needs at least four points in
        /// that order. A count of -1 sets its point to 0 and adds nothing to the total. For
        /// example, SQL counts 2, -1, 3, 0 give points 2, 0, 3, 0 and a total of 5, so the SQL
        /// chart is shown.
        /// </summary>
        private void BindDataForChart()
        {

            Group currentScanGroup = null;
            // Only non-negative handles are read as data rows here. Otherwise currentScanGroup
            // stays null and both charts switch to their no-data view.
            if (grdViewGroupSummary.FocusedRowHandle >= 0)
            {
                currentScanGroup = grdViewGroupSummary.GetRow(grdViewGroupSummary.FocusedRowHandle) as Group;
            }

            int totalJobCount = 0;

            int totalSQLCount = 0;

            // The no-data series start hidden on every rebuild. HideSeries turns them back on only
            // for a chart that ends up with nothing to show.
            SerJobStatusNoData.Visible = false;
            SerSQLNoData.Visible = false;

            if (currentScanGroup != null)
            {

                if (currentScanGroup.ProblematicSQLCount != -1)
                {
                    chtSQL.Series[0].Points[0].Values[0] = Convert.ToDouble(currentScanGroup.ProblematicSQLCount);
                    totalSQLCount += Convert.ToInt32(currentScanGroup.ProblematicSQLCount);
                }
                else
                {
                    chtSQL.Series[0].Points[0].Values[0] = 0;
                }
                if (currentScanGroup.ComplexSQLCount != -1)
                {
                    chtSQL.Series[0].Points[1].Values[0] = Convert.ToDouble(currentScanGroup.ComplexSQLCount);
                    totalSQLCount += Convert.ToInt32(currentScanGroup.ComplexSQLCount);
                }
                else
                {
                    chtSQL.Series[0].Points[1].Values[0] = 0;
                }
                if (currentScanGroup.SimpleSQLCount != -1)
                {
                    chtSQL.Series[0].Points[2].Values[0] = Convert.ToDouble(currentScanGroup.SimpleSQLCount);
                    totalSQLCount += Convert.ToInt32(currentScanGroup.SimpleSQLCount);
                }
                else
                {
                    chtSQL.Series[0].Points[2].Values[0] = 0;
                }
                if (currentScanGroup.InvalidSQLCount != -1)
                {
                    chtSQL.Series[0].Points[3].Values[0] = Convert.ToDouble(currentScanGroup.InvalidSQLCount);
                    totalSQLCount += Convert.ToInt32(currentScanGroup.InvalidSQLCount);
                }
                else
                {
                    chtSQL.Series[0].Points[3].Values[0] = 0;
                }

                // populate data for Job status

                if (currentScanGroup.JobsNotScanned != -1)
                {
                    chtJobStatus.Series[0].Points[0].Values[0] = Convert.ToDouble(currentScanGroup.JobsNotScanned);
                    totalJobCount += Convert.ToInt32(currentScanGroup.JobsNotScanned);
                }
                else
                {
                    chtJobStatus.Series[0].Points[0].Values[0] = 0;
                }
                if (currentScanGroup.JobsAborted != -1)
                {
                    chtJobStatus.Series[0].Points[1].Values[0] = Convert.ToDouble(currentScanGroup.JobsAborted);
                    totalJobCount += Convert.ToInt32(currentScanGroup.JobsAborted);
                }
                else
                {
                    chtJobStatus.Series[0].Points[1].Values[0] = 0;
                }

                if (currentScanGroup.JobsCompleted != -1)
                {
                    chtJobStatus.Series[0].Points[2].Values[0] = Convert.ToDouble(currentScanGroup.JobsCompleted);
                    totalJobCount += Convert.ToInt32(currentScanGroup.JobsCompleted);
                }
                else
                {
                    chtJobStatus.Series[0].Points[2].Values[0] = 0;
                }

                if (currentScanGroup.JobsWithError != -1)
                {
                    chtJobStatus.Series[0].Points[3].Values[0] = Convert.ToDouble(currentScanGroup.JobsWithError);
                    totalJobCount += Convert.ToInt32(currentScanGroup.JobsWithError);
                }
                else
                {
                    chtJobStatus.Series[0].Points[3].Values[0] = 0;
                }

                // A zero total, including when every count is -1, switches the job status chart to
                // its no-data palette and series. A non-zero total restores the normal palette and
                // legend.
                if (totalJobCount != 0)
                {
                    this.chtJobStatus.PaletteName = rcScanner.ColorJobStatusForChart;
                    this.chtJobStatus.Legend.Visible = true;
                    this.chtJobStatus.Series[0].Visible = true;
                }
                else
                {
                    this.chtJobStatus.Series[0].Visible = false;
                    HideSeries(chtJobStatus.Name);
                }
                if (totalSQLCount != 0)
                {
                    this.chtSQL.PaletteName = rcScanner.ColorSQLForChart;
                    this.chtSQL.Legend.Visible = true;
                    this.chtSQL.Series[0].Visible = true;
                }
                else
                {
                    HideSeries(chtSQL.Name);
                }
            }
            else
            {
                // No focused group: null selects HideSeries' branch that switches both charts at
                // once.
                HideSeries(null);
            }

            // Both charts are redrawn and then have their data refreshed, so the point values set
            // above appear.
            chtSQL.Refresh();
            chtJobStatus.Refresh();
            chtJobStatus.RefreshData();
            chtSQL.RefreshData();
        }

        /// <summary>
        /// Writes the dock, bar and grid layouts under the same names that LoadLayout reads and
        /// ResetDefaultLayout deletes.
        /// </summary>
        private void SaveLayout()
        {
            SaveLoadLayout.SaveDockManager(dockManager1, fileGroupSummaryLayout);
            SaveLoadLayout.SaveBarManager(barManager1, filebarGroupListBar);
            SaveLoadLayout.SaveBandGridView(grdViewGroupSummary, fileGroupListGrid);
        }

        /// <summary>
        /// Each load call receives the rcLayouts resource manager together with the file name.
        /// </summary>
        public void LoadLayout()
        {
            ResourceManager UIRes = rcLayouts.ResourceManager;
            SaveLoadLayout.LoadDockManager(UIRes, dockManager1, fileGroupSummaryLayout);
            SaveLoadLayout.LoadBarManager(UIRes, barManager1, filebarGroupListBar);
            // The finally block makes EndRestroeLayout pair with BeginRestoreLayout even when
            // loading the grid layout throws.
            try
            {
                grdViewGroupSummary.BeginRestoreLayout();
                SaveLoadLayout.LoadBandGridView(UIRes, grdViewGroupSummary, fileGroupListGrid);
            }
            finally
            {
                grdViewGroupSummary.EndRestroeLayout();
            }

            // Runs after the bar layout has loaded, so the show-caption button takes its state
            // from the restored delete-button link.
            TCommonPopupActions.ToolBar.RefreshShowCaptionState(btnShowCaption, btnDeleteGroup.Links[0]);
        }

        /// <summary>
        /// Static, so it can run without an instance. An exception is logged, not rethrown. If one
        /// delete throws, the deletes after it in this block are not attempted.
        /// </summary>
        public static void ResetDefaultLayout()
        {
            try
            {
                SaveLoadLayout.DeleteLayout(fileGroupSummaryLayout);
                SaveLoadLayout.DeleteLayout(filebarGroupListBar);
                SaveLoadLayout.DeleteLayout(fileGroupListGrid);
            }
            catch (Exception ex)
            {
                TBaseLogMessage.SendError(LogCategory.Scanner, ex.ToString());
            }
        }

        /// <summary>
        /// hiddenObj is a chart Name. chtJobStatus's name switches only that chart, chtSQL's name
        /// switches only that chart, and null or any other value switches both. While the focused
        /// group is working (Grp_Working or Grp_WorkingNeedReviewJob), the no-data label is hidden
        /// and its pattern is left unchanged. Otherwise the label shows the resource message.
        /// </summary>
        private void HideSeries(string hiddenObj)
        {
            Group currentScanGroup = grdViewGroupSummary.GetRow(grdViewGroupSummary.FocusedRowHandle) as Group;

            // Stays None when no Group is focused, and None counts as not working, so the no-data
            // message is shown.
            TScanStatus status = TScanStatus.None;
            if (currentScanGroup != null)
            {
                status = currentScanGroup.GroupStatus;
            }

            // string.Equals returns false for a null argument, which is how null reaches the
            // both-charts branch.
            if (chtJobStatus.Name.Equals(hiddenObj))
            {
                // Hides every series in the job status chart, including the no-data one, which is
                // then made visible again just below.
                foreach (Series ser in chtJobStatus.Series)
                {
                    ser.Visible = false;
                }
                chtJobStatus.PaletteName = rcScanner.ColorNoDataForChart;
                SerJobStatusNoData.Visible = true;
                SerJobStatusNoData.Label.Visible = true;

                if (status != TScanStatus.Grp_Working && status != TScanStatus.Grp_WorkingNeedReviewJob)
                {
                    SerJobStatusNoData.PointOptions.Pattern = rcScanner.NoDataforChart;
                }
                else
                {
                    SerJobStatusNoData.Label.Visible = false;
                }
                chtJobStatus.Legend.Visible = false;
            }
            else if (chtSQL.Name.Equals(hiddenObj))
            {
                // Unlike the job status branch, only the first series of the SQL chart is hidden
                // here.
                this.chtSQL.Series[0].Visible = false;
                this.chtSQL.PaletteName = rcScanner.ColorNoDataForChart;
                SerSQLNoData.Visible = true;
                SerSQLNoData.Label.Visible = true;

                if (status != TScanStatus.Grp_Working && status != TScanStatus.Grp_WorkingNeedReviewJob)
                {
                    SerSQLNoData.PointOptions.Pattern = rcScanner.NoDataforSQLClassfication;
                }
                else
                {
                    SerSQLNoData.Label.Visible = false;
                }
                chtSQL.Legend.Visible = false;
            }
            else
            {
                chtJobStatus.PaletteName = rcScanner.ColorNoDataForChart;
                chtSQL.PaletteName = rcScanner.ColorNoDataForChart;
                this.chtJobStatus.Series[0].Visible = false;
                this.chtSQL.Series[0].Visible = false;

                SerJobStatusNoData.Visible = true;
                SerJobStatusNoData.Label.Visible = true;
                chtJobStatus.Legend.Visible = false;

                SerSQLNoData.Visible = true;
                SerSQLNoData.Label.Visible = true;
                chtSQL.Legend.Visible = false;

                if (status != TScanStatus.Grp_Working && status != TScanStatus.Grp_WorkingNeedReviewJob)
                {
                    SerJobStatusNoData.PointOptions.Pattern = rcScanner.NoDataforChart;

                    SerSQLNoData.PointOptions.Pattern = rcScanner.NoDataforSQLClassfication;
                }
                else
                {
                    SerJobStatusNoData.Label.Visible = false;

                    SerSQLNoData.Label.Visible = false;
                }
            }

        }

        /// <summary>
        /// Detaches the grid and both charts from their data so nothing stays bound to the previous
        /// groups.
        /// </summary>
        private void Clear_GroupsDetails()
        {
            grdGroupSummary.DataSource = null;
            chtJobStatus.DataSource = null;
            chtJobStatus.DataSource = null;
            chtSQL.DataSource = null;
        }
        /// <summary>
        /// Invoke waits until the UI thread has detached the data sources before returning.
        /// </summary>
        private void ReturnGroupsWaitToUpdate()
        {
            Invoke(new delegate_GeneralProc(Clear_GroupsDetails));
        }

        #endregion

        #region Event

        /// <summary>
        /// Only ScanGroup_Delete does work. Every action ends by refreshing action state when a
        /// handle exists.
        /// </summary>
        void Action_OnGrid(TScannerUIActions AGridAction, TSqlsvrCommon.TActionScope aScope)
        {
            switch (AGridAction)
            {
                case TScannerUIActions.ScanGroup_Delete:
                    {
                        Groups aGrpToDel = new Groups();

                        // For All, the shared FGroups object itself is sent, not a copy. Checked
                        // and Selected collect the matching rows into a new Groups. Any other
                        // scope sends the empty Groups created above.
                        switch (aScope)
                        {
                            case TSqlsvrCommon.TActionScope.All:
                                aGrpToDel = FGroups;
                                break;
                            case TSqlsvrCommon.TActionScope.Checked:
                            case TSqlsvrCommon.TActionScope.Selected:
                                {
                                    foreach (Group grp in YieldGroupByScope(aScope))
                                    {
                                        aGrpToDel.AddGroup(grp);
                                    }
                                }
                                break;
                        }

                        // The delete is routed as a DeleteGroup command tagged with the GroupList
                        // caller rather than applied to FGroups here.
                        BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID
                         (
                                   TScannerMidUIActions.DeleteGroup, TScanMidUIs.GroupList),
                                   aGrpToDel
                               );
                    }
                    break;
            }
            if (IsHandleCreated == true)
            {
                Invoke(new delegate_GeneralProc(UpdateActions));
            }
        }


        /// <summary>
        /// Replaces the caller's list first, so the caller always gets a fresh list through the ref
        /// parameter. ConcurrentManipulation receives that list by ref as well. An action with no
        /// case here returns a new ConcurrentSearchingRtn without consulting
        /// ConcurrentManipulation.
        /// </summary>
        private ConcurrentSearchingRtn IsActionAllowed(TAction aActionWantToPerform, List<List<string>> Keys, ref List<TConcurrentSearchingObj> aSearchingObjList)
        {
            aSearchingObjList = new List<TConcurrentSearchingObj>();
            ConcurrentSearchingRtn ConSearchingRtn = new ConcurrentSearchingRtn();
            switch (aActionWantToPerform)
            {
                case TAction.Grp_GenerateGroupSummaryReport_Request:
                    {
                        // The report request builds one Single search object per key list. For
                        // example, three selected groups give three entries checked in a single
                        // call.
                        for (int i = 0; i < Keys.Count; i++)
                        {
                            TConcurrentObj concurrentObj = new TConcurrentObj(Keys[i], TJobProcessing.Grp_GeneratingReport, null);
                            TConcurrentSearchingObj searchingObj = new TConcurrentSearchingObj(concurrentObj, ConcurrentAction.Single);
                            aSearchingObjList.Add(searchingObj);
                        }
                        ConSearchingRtn = BaseUserControlObj.ConcurrentManipulation(ref aSearchingObjList);
                    }
                    break;

                case TAction.Grp_CheckProgressBar:
                    {
                        // Only Keys[0] is used, so Keys must hold at least one entry, or
                        // ArgumentOutOfRangeException is thrown.
                        TConcurrentObj concurrentObj = new TConcurrentObj(Keys[0], TJobProcessing.Grp_CheckGroupProgressBarForGroup, null);
                        TConcurrentSearchingObj searchingObj = new TConcurrentSearchingObj(concurrentObj, ConcurrentAction.HasKeyWithScheme);
                        aSearchingObjList.Add(searchingObj);
                        ConSearchingRtn = BaseUserControlObj.ConcurrentManipulation(ref aSearchingObjList);
                    }
                    break;
            }

            return ConSearchingRtn;
        }

        #endregion
    }
}
