namespace Quest.Tuning.SQLSvr.Scanner
{
    public partial class ucScanJobMidUI : Quest.Tuning.Common.BaseUserControlMidLvl
    {
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucScanJobMidUI));
            DevExpress.XtraCharts.SimpleDiagram simpleDiagram1 = new DevExpress.XtraCharts.SimpleDiagram();
            DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.PieSeriesLabel pieSeriesLabel1 = new DevExpress.XtraCharts.PieSeriesLabel();
            DevExpress.XtraCharts.PiePointOptions piePointOptions1 = new DevExpress.XtraCharts.PiePointOptions();
            DevExpress.XtraCharts.PiePointOptions piePointOptions2 = new DevExpress.XtraCharts.PiePointOptions();
            DevExpress.XtraCharts.SeriesPoint seriesPoint1 = new DevExpress.XtraCharts.SeriesPoint("Problermatic", new object[] {
            ((object)(0D))}, 0);
            DevExpress.XtraCharts.SeriesPoint seriesPoint2 = new DevExpress.XtraCharts.SeriesPoint("Complex", new object[] {
            ((object)(1D))}, 1);
            DevExpress.XtraCharts.SeriesPoint seriesPoint3 = new DevExpress.XtraCharts.SeriesPoint("Simple", new object[] {
            ((object)(460D))}, 2);
            DevExpress.XtraCharts.SeriesPoint seriesPoint4 = new DevExpress.XtraCharts.SeriesPoint("Invalid", new object[] {
            ((object)(1D))}, 3);
            DevExpress.XtraCharts.PieSeriesView pieSeriesView4 = new DevExpress.XtraCharts.PieSeriesView(new int[0]);
            DevExpress.XtraCharts.Series series2 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.PieSeriesLabel pieSeriesLabel2 = new DevExpress.XtraCharts.PieSeriesLabel();
            DevExpress.XtraCharts.SeriesPoint seriesPoint5 = new DevExpress.XtraCharts.SeriesPoint("Data", new object[] {
            ((object)(0D))}, 0);
            DevExpress.XtraCharts.PieSeriesView pieSeriesView5 = new DevExpress.XtraCharts.PieSeriesView();
            DevExpress.XtraCharts.PieSeriesLabel pieSeriesLabel7 = new DevExpress.XtraCharts.PieSeriesLabel();
            DevExpress.XtraCharts.PieSeriesView pieSeriesView6 = new DevExpress.XtraCharts.PieSeriesView();
            DevExpress.XtraCharts.ChartTitle chartTitle1 = new DevExpress.XtraCharts.ChartTitle();
            DevExpress.XtraCharts.ChartTitle chartTitle2 = new DevExpress.XtraCharts.ChartTitle();
            this.vgrdcolPAProgramName = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.dockManager1 = new ActiproSoftware.UIStudio.Dock.DockManager(this.components);
            this.ScanDataSet = new System.Data.DataSet();
            this.tblScanJob = new System.Data.DataTable();
            this.colStatus = new System.Data.DataColumn();
            this.colInvalid_sql = new System.Data.DataColumn();
            this.colProblem_sql = new System.Data.DataColumn();
            this.colComplex_sql = new System.Data.DataColumn();
            this.colSimple_sql = new System.Data.DataColumn();
            this.colFile_size = new System.Data.DataColumn();
            this.colStart_time = new System.Data.DataColumn();
            this.colDuration = new System.Data.DataColumn();
            this.colJobSubType = new System.Data.DataColumn();
            this.colObjectOwner = new System.Data.DataColumn();
            this.colObjectName = new System.Data.DataColumn();
            this.colUser = new System.Data.DataColumn();
            this.colComments = new System.Data.DataColumn();
            this.colPAInstanceName = new System.Data.DataColumn();
            this.colPAOSUserName = new System.Data.DataColumn();
            this.colPAProgramName = new System.Data.DataColumn();
            this.colPAHostName = new System.Data.DataColumn();
            this.colPAExecutionStartTime = new System.Data.DataColumn();
            this.colPAExecutionEndTime = new System.Data.DataColumn();
            this.colPAStatistic = new System.Data.DataColumn();
            this.colPARowCount = new System.Data.DataColumn();
            this.colJobID = new System.Data.DataColumn();
            this.colProgress = new System.Data.DataColumn();
            this.colEliDupSql = new System.Data.DataColumn();
            this.colJobType = new System.Data.DataColumn();
            this.colJobProcessing = new System.Data.DataColumn();
            this.colSkipDeleteError = new System.Data.DataColumn();
            this.colDatabase = new System.Data.DataColumn();
            this.colTempTable = new System.Data.DataColumn();
            this.colJobHasTempTable = new System.Data.DataColumn();
            this.colErrorMessage = new System.Data.DataColumn();
            this.colDBName = new System.Data.DataColumn();
            this.colConnectionProfile = new System.Data.DataColumn();
            this.colLocation = new System.Data.DataColumn();
            this.colStatusSubType = new System.Data.DataColumn();
            this.colStatusLocation = new System.Data.DataColumn();
            this.colStatusIconLocation = new System.Data.DataColumn();
            this.colConnectionProfileForPA = new System.Data.DataColumn();
            this.colPADatabase = new System.Data.DataColumn();
            this.colConnectionProfileDisplay = new System.Data.DataColumn();
            this.colTempFileSize = new System.Data.DataColumn();
            this.tblUser = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dtDatabases = new System.Data.DataTable();
            this.colDB_Display = new System.Data.DataColumn();
            this.colDB_Value = new System.Data.DataColumn();
            this.tblConnection = new System.Data.DataTable();
            this.colServer = new System.Data.DataColumn();
            this.colUser_Connection = new System.Data.DataColumn();
            this.colAuthentication = new System.Data.DataColumn();
            this.colprofileString = new System.Data.DataColumn();
            this.colLookupDisplay = new System.Data.DataColumn();
            this.colDefaultDatabase = new System.Data.DataColumn();
            this.tblShowCardViewColumnList = new System.Data.DataTable();
            this.colColumnDisplayName = new System.Data.DataColumn();
            this.colColumnValue = new System.Data.DataColumn();
            this.tlwJobList = new ActiproSoftware.UIStudio.Dock.ToolWindow();
            this.pnlScanJobGrid = new DevExpress.XtraEditors.PanelControl();
            this.pccJobExplain = new DevExpress.XtraEditors.PopupContainerControl();
            this.menJobExplain = new DevExpress.XtraEditors.MemoEdit();
            this.pceJobExplain = new DevExpress.XtraEditors.PopupContainerEdit();
            this.grdScanJobs = new Quest.Tuning.Common.DevExpressGridControl();
            this.grdViewScanJob = new Quest.Tuning.Common.DevExpressAdvBandedGridView();
            this.gridBand2 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.grdcolStatusIcon = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.grdcolObjectName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.grdcolStatus = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.grdcolJobType = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.grdcolSimple_sql = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.grdcolComplex_sql = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.grdcolProblem_sql = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.grdcolInvalid_sql = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.grdcolTemptable = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.grdcolLocation = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.grdcolStart_time = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.grdcolConnectionProfile = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemLookUpEdit_Connection = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.grdcolComments = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemMemoExEdit_Comments = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
            this.grdcolDatabase = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemLookUpEdit_Database = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.grdcolUser = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemLookUpEdit_Schema = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.grdcolElidupSql = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemCheckEdit_EliDupSQL = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.grdcolFile_size = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.grdcolDuration = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.toolTipControllerGrid = new DevExpress.Utils.ToolTipController(this.components);
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.iglActions = new System.Windows.Forms.ImageList(this.components);
            this.timerWorking = new System.Windows.Forms.Timer(this.components);
            this.barManagerJobList = new DevExpress.XtraBars.BarManager(this.components);
            this.barJobList = new DevExpress.XtraBars.Bar();
            this.btnScanMenu = new DevExpress.XtraBars.BarButtonItem();
            this.btnScanAbort = new DevExpress.XtraBars.BarButtonItem();
            this.btnManageAllTempTable = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnSentToOptIdx = new DevExpress.XtraBars.BarButtonItem();
            this.btnJobReport = new DevExpress.XtraBars.BarButtonItem();
            this.btnBMFSelected = new DevExpress.XtraBars.BarButtonItem();
            this.barShowExplain = new DevExpress.XtraBars.BarButtonItem();
            this.barShowError = new DevExpress.XtraBars.BarButtonItem();
            this.barStartScan = new DevExpress.XtraBars.BarButtonItem();
            this.barAborting = new DevExpress.XtraBars.BarButtonItem();
            this.barStartScanforError = new DevExpress.XtraBars.BarButtonItem();
            this.barStartScanforChangeSchema = new DevExpress.XtraBars.BarButtonItem();
            this.btnScanJobs = new DevExpress.XtraBars.BarButtonItem();
            this.btnDeleteJobs = new DevExpress.XtraBars.BarButtonItem();
            this.btnAbortSelected = new DevExpress.XtraBars.BarButtonItem();
            this.repositoryItemMRUEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMRUEdit();
            this.repositoryItemCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemCheckEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemCheckEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemProgressBar_Working = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            this.repositoryItemMarqueeProgressBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar();
            this.BMFSaveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.popBMFMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.popDeleteJobMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.timerGoBackForth = new System.Windows.Forms.Timer(this.components);
            this.hpScanner = new System.Windows.Forms.HelpProvider();
            this.vgrdControlJobDetail = new Quest.Tuning.Common.DevExpressVGridControl();
            this.repVGridUserComment = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
            this.categoryRow1 = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
            this.vgrdcolObjectName = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.vgrdcolPAConnection = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.vgrdcolPADatabase = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.vgrdcolPAInstanceName = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.vgrdcolPAHostName = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.vgrdcolPAOsUserName = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.vgrdcolPAExecutionStartTime = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.vgrdcolPAExecutionEndTime = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.vgrdcolPARowCount = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.categoryRow2 = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
            this.vgrdcolFile_size = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.vgrdcolJobType = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.vgrdcolLocation = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.vgrdcolStatus = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.vgrdcolConnectionProfileDisplay = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.vgrdcolDatabase = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.vgrdcolUser = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.vgrdcolEliDupSql = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.vgrdcolSimple_sql = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.vgrdcolComplex_sql = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.vgrdcolProblem_sql = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.vgrdcolInvalid_sql = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.vgrdcolStart_time = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.vgrdcolDuration = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.vgrdcolTempTable = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.vgrdcolComments = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.toolWindowContainer4 = new ActiproSoftware.UIStudio.Dock.ToolWindowContainer();
            this.pumScanJobsGrid = new DevExpress.XtraBars.PopupMenu(this.components);
            this.tlwSQLClassification = new ActiproSoftware.UIStudio.Dock.ToolWindow();
            this.chtClassification = new DevExpress.XtraCharts.ChartControl();
            this.toolWindowContainer5 = new ActiproSoftware.UIStudio.Dock.ToolWindowContainer();
            this.tlwJobDetail = new ActiproSoftware.UIStudio.Dock.ToolWindow();
            this.panel1 = new System.Windows.Forms.Panel();
            this.devExpressPopupContainerControl1 = new Quest.Tuning.Common.DevExpressPopupContainerControl(this.components);
            this.clbShowCardViewColumn = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.toolWindowContainer1 = new ActiproSoftware.UIStudio.Dock.ToolWindowContainer();
            this.iglJobType = new System.Windows.Forms.ImageList(this.components);
            this.popUserAction = new DevExpress.XtraBars.PopupMenu(this.components);
            this.btnScan = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ScanDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblScanJob)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDatabases)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblConnection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblShowCardViewColumnList)).BeginInit();
            this.tlwJobList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlScanJobGrid)).BeginInit();
            this.pnlScanJobGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pccJobExplain)).BeginInit();
            this.pccJobExplain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.menJobExplain.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdScanJobs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdViewScanJob)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit_Connection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoExEdit_Comments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit_Database)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit_Schema)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit_EliDupSQL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pceJobExplain.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerJobList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMRUEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar_Working)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMarqueeProgressBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popBMFMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popDeleteJobMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vgrdControlJobDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repVGridUserComment)).BeginInit();
            this.toolWindowContainer4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pumScanJobsGrid)).BeginInit();
            this.tlwSQLClassification.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chtClassification)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(simpleDiagram1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesView4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesView5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesLabel7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesView6)).BeginInit();
            this.toolWindowContainer5.SuspendLayout();
            this.tlwJobDetail.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.devExpressPopupContainerControl1)).BeginInit();
            this.devExpressPopupContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.clbShowCardViewColumn)).BeginInit();
            this.toolWindowContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popUserAction)).BeginInit();
            this.SuspendLayout();
            // 
            // vgrdcolPAProgramName
            // 
            this.vgrdcolPAProgramName.Appearance.Options.UseTextOptions = true;
            this.vgrdcolPAProgramName.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.vgrdcolPAProgramName.Name = "vgrdcolPAProgramName";
            this.vgrdcolPAProgramName.OptionsRow.AllowFocus = false;
            this.vgrdcolPAProgramName.Properties.Caption = "Program Name:";
            this.vgrdcolPAProgramName.Properties.FieldName = "TelsanixPARepo_ProgramName";
            this.vgrdcolPAProgramName.Properties.ReadOnly = true;
            // 
            // dockManager1
            // 
            this.dockManager1.DocumentMdiStyle = ActiproSoftware.UIStudio.Dock.DocumentMdiStyle.TopTabbedMdiWithMdiCommands;
            this.dockManager1.HostContainerControl = this;
            this.dockManager1.TabbedMdiTabImagesVisible = true;
            this.dockManager1.ToolWindowsCanClose = false;
            this.dockManager1.ToolWindowsCanFloat = false;
            // 
            // ScanDataSet
            // 
            this.ScanDataSet.DataSetName = "NewDataSet";
            this.ScanDataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.tblScanJob,
            this.tblUser,
            this.dtDatabases,
            this.tblConnection,
            this.tblShowCardViewColumnList});
            // 
            // tblScanJob
            // 
            this.tblScanJob.Columns.AddRange(new System.Data.DataColumn[] {
            this.colStatus,
            this.colInvalid_sql,
            this.colProblem_sql,
            this.colComplex_sql,
            this.colSimple_sql,
            this.colFile_size,
            this.colStart_time,
            this.colDuration,
            this.colJobSubType,
            this.colObjectOwner,
            this.colObjectName,
            this.colUser,
            this.colComments,
            this.colPAInstanceName,
            this.colPAOSUserName,
            this.colPAProgramName,
            this.colPAHostName,
            this.colPAExecutionStartTime,
            this.colPAExecutionEndTime,
            this.colPAStatistic,
            this.colPARowCount,
            this.colJobID,
            this.colProgress,
            this.colEliDupSql,
            this.colJobType,
            this.colJobProcessing,
            this.colSkipDeleteError,
            this.colDatabase,
            this.colTempTable,
            this.colJobHasTempTable,
            this.colErrorMessage,
            this.colDBName,
            this.colConnectionProfile,
            this.colLocation,
            this.colStatusSubType,
            this.colStatusLocation,
            this.colStatusIconLocation,
            this.colConnectionProfileForPA,
            this.colPADatabase,
            this.colConnectionProfileDisplay,
            this.colTempFileSize});
            this.tblScanJob.Constraints.AddRange(new System.Data.Constraint[] {
            new System.Data.UniqueConstraint("Constraint1", new string[] {
                        "colJobID"}, true)});
            this.tblScanJob.MinimumCapacity = 10000;
            this.tblScanJob.PrimaryKey = new System.Data.DataColumn[] {
        this.colJobID};
            this.tblScanJob.TableName = "ScanJob";
            // 
            // colStatus
            // 
            this.colStatus.Caption = "Status";
            this.colStatus.ColumnName = "colStatus";
            this.colStatus.DataType = typeof(short);
            // 
            // colInvalid_sql
            // 
            this.colInvalid_sql.Caption = "Invalid SQL";
            this.colInvalid_sql.ColumnName = "colInvalid_sql";
            this.colInvalid_sql.DataType = typeof(int);
            this.colInvalid_sql.DefaultValue = -1;
            // 
            // colProblem_sql
            // 
            this.colProblem_sql.Caption = "Problem SQL";
            this.colProblem_sql.ColumnName = "colProblem_sql";
            this.colProblem_sql.DataType = typeof(int);
            this.colProblem_sql.DefaultValue = -1;
            // 
            // colComplex_sql
            // 
            this.colComplex_sql.Caption = "Complex SQL";
            this.colComplex_sql.ColumnName = "colComplex_sql";
            this.colComplex_sql.DataType = typeof(int);
            this.colComplex_sql.DefaultValue = -1;
            // 
            // colSimple_sql
            // 
            this.colSimple_sql.Caption = "Simple SQL";
            this.colSimple_sql.ColumnName = "colSimple_sql";
            this.colSimple_sql.DataType = typeof(int);
            this.colSimple_sql.DefaultValue = -1;
            // 
            // colFile_size
            // 
            this.colFile_size.Caption = "File Size";
            this.colFile_size.ColumnName = "colFile_size";
            this.colFile_size.DataType = typeof(int);
            this.colFile_size.DefaultValue = -1;
            // 
            // colStart_time
            // 
            this.colStart_time.Caption = "Start Time";
            this.colStart_time.ColumnName = "colStart_time";
            this.colStart_time.DataType = typeof(System.DateTime);
            // 
            // colDuration
            // 
            this.colDuration.Caption = "Duration";
            this.colDuration.ColumnName = "colDuration";
            this.colDuration.DataType = typeof(System.TimeSpan);
            // 
            // colJobSubType
            // 
            this.colJobSubType.Caption = "Job Type";
            this.colJobSubType.ColumnName = "colJobSubType";
            this.colJobSubType.DataType = typeof(short);
            // 
            // colObjectOwner
            // 
            this.colObjectOwner.Caption = "Path / Object Owner";
            this.colObjectOwner.ColumnName = "colObjectOwner";
            // 
            // colObjectName
            // 
            this.colObjectName.Caption = "File / Object Name";
            this.colObjectName.ColumnName = "colObjectName";
            // 
            // colUser
            // 
            this.colUser.Caption = "ParsingUser";
            this.colUser.ColumnName = "colUser";
            // 
            // colComments
            // 
            this.colComments.Caption = "Comments";
            this.colComments.ColumnName = "colComments";
            // 
            // colPAInstanceName
            // 
            this.colPAInstanceName.ColumnName = "colPAInstanceName";
            // 
            // colPAOSUserName
            // 
            this.colPAOSUserName.ColumnName = "colPAOSUserName";
            // 
            // colPAProgramName
            // 
            this.colPAProgramName.ColumnName = "colPAProgramName";
            // 
            // colPAHostName
            // 
            this.colPAHostName.ColumnName = "colPAHostName";
            // 
            // colPAExecutionStartTime
            // 
            this.colPAExecutionStartTime.ColumnName = "colPAExecutionStartTime";
            this.colPAExecutionStartTime.DataType = typeof(System.DateTime);
            // 
            // colPAExecutionEndTime
            // 
            this.colPAExecutionEndTime.ColumnName = "colPAExecutionEndTime";
            this.colPAExecutionEndTime.DataType = typeof(System.DateTime);
            // 
            // colPAStatistic
            // 
            this.colPAStatistic.ColumnName = "colPAStatistic";
            // 
            // colPARowCount
            // 
            this.colPARowCount.ColumnName = "colPARowCount";
            this.colPARowCount.DataType = typeof(int);
            // 
            // colJobID
            // 
            this.colJobID.AllowDBNull = false;
            this.colJobID.ColumnName = "colJobID";
            this.colJobID.DataType = typeof(int);
            // 
            // colProgress
            // 
            this.colProgress.ColumnName = "colProgress";
            this.colProgress.DataType = typeof(int);
            // 
            // colEliDupSql
            // 
            this.colEliDupSql.ColumnName = "colEliDupSql";
            this.colEliDupSql.DataType = typeof(int);
            // 
            // colJobType
            // 
            this.colJobType.Caption = "Type of Job";
            this.colJobType.ColumnName = "colJobType";
            this.colJobType.DataType = typeof(object);
            // 
            // colJobProcessing
            // 
            this.colJobProcessing.ColumnName = "colJobProcessing";
            this.colJobProcessing.DataType = typeof(object);
            // 
            // colSkipDeleteError
            // 
            this.colSkipDeleteError.Caption = "Skip Delete Error";
            this.colSkipDeleteError.ColumnName = "colSkipDeleteError";
            this.colSkipDeleteError.DataType = typeof(bool);
            // 
            // colDatabase
            // 
            this.colDatabase.Caption = "ParsingDatabase";
            this.colDatabase.ColumnName = "colDatabase";
            // 
            // colTempTable
            // 
            this.colTempTable.ColumnName = "colTempTable";
            this.colTempTable.DataType = typeof(object);
            // 
            // colJobHasTempTable
            // 
            this.colJobHasTempTable.Caption = "Has TempTable";
            this.colJobHasTempTable.ColumnName = "colJobHasTempTable";
            this.colJobHasTempTable.DataType = typeof(bool);
            this.colJobHasTempTable.DefaultValue = false;
            // 
            // colErrorMessage
            // 
            this.colErrorMessage.Caption = "Error Message";
            this.colErrorMessage.ColumnName = "colErrorMessage";
            // 
            // colDBName
            // 
            this.colDBName.ColumnName = "colDBName";
            // 
            // colConnectionProfile
            // 
            this.colConnectionProfile.Caption = "Connection Profile";
            this.colConnectionProfile.ColumnName = "colConnectionProfile";
            // 
            // colLocation
            // 
            this.colLocation.Caption = "Location";
            this.colLocation.ColumnName = "colLocation";
            // 
            // colStatusSubType
            // 
            this.colStatusSubType.Caption = "Status Sub Type";
            this.colStatusSubType.ColumnName = "colStatusSubType";
            this.colStatusSubType.DataType = typeof(short);
            // 
            // colStatusLocation
            // 
            this.colStatusLocation.Caption = "Status Location";
            this.colStatusLocation.ColumnName = "colStatusLocation";
            this.colStatusLocation.DataType = typeof(object);
            // 
            // colStatusIconLocation
            // 
            this.colStatusIconLocation.Caption = "Status Icon Location";
            this.colStatusIconLocation.ColumnName = "colStatusIconLocation";
            this.colStatusIconLocation.DataType = typeof(object);
            // 
            // colConnectionProfileForPA
            // 
            this.colConnectionProfileForPA.Caption = "ConnectionProfileForPA";
            this.colConnectionProfileForPA.ColumnName = "colConnectionProfileForPA";
            // 
            // colPADatabase
            // 
            this.colPADatabase.Caption = "PA Database";
            this.colPADatabase.ColumnName = "colPADatabase";
            // 
            // colConnectionProfileDisplay
            // 
            this.colConnectionProfileDisplay.ColumnName = "colConnectionProfileDisplay";
            // 
            // colTempFileSize
            // 
            this.colTempFileSize.Caption = "File Size";
            this.colTempFileSize.ColumnName = "colTempFile_size";
            this.colTempFileSize.DataType = typeof(int);
            this.colTempFileSize.DefaultValue = -1;
            // 
            // tblUser
            // 
            this.tblUser.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2});
            this.tblUser.TableName = "tblUser";
            // 
            // dataColumn1
            // 
            this.dataColumn1.Caption = "UserName_Display";
            this.dataColumn1.ColumnName = "UserName_Display";
            // 
            // dataColumn2
            // 
            this.dataColumn2.Caption = "UserName_Value";
            this.dataColumn2.ColumnName = "UserName_Value";
            // 
            // dtDatabases
            // 
            this.dtDatabases.Columns.AddRange(new System.Data.DataColumn[] {
            this.colDB_Display,
            this.colDB_Value});
            this.dtDatabases.TableName = "tblDatabases";
            // 
            // colDB_Display
            // 
            this.colDB_Display.ColumnName = "DB_Display";
            // 
            // colDB_Value
            // 
            this.colDB_Value.ColumnName = "DB_Value";
            // 
            // tblConnection
            // 
            this.tblConnection.Columns.AddRange(new System.Data.DataColumn[] {
            this.colServer,
            this.colUser_Connection,
            this.colAuthentication,
            this.colprofileString,
            this.colLookupDisplay,
            this.colDefaultDatabase});
            this.tblConnection.TableName = "tblConnection";
            // 
            // colServer
            // 
            this.colServer.Caption = "Server";
            this.colServer.ColumnName = "colServer";
            // 
            // colUser_Connection
            // 
            this.colUser_Connection.Caption = "User";
            this.colUser_Connection.ColumnName = "colUser_Connection";
            // 
            // colAuthentication
            // 
            this.colAuthentication.Caption = "Authentication";
            this.colAuthentication.ColumnName = "colAuthentication";
            // 
            // colprofileString
            // 
            this.colprofileString.Caption = "profileString";
            this.colprofileString.ColumnName = "colprofileString";
            // 
            // colLookupDisplay
            // 
            this.colLookupDisplay.Caption = "LookupDisplay";
            this.colLookupDisplay.ColumnName = "colLookupDisplay";
            // 
            // colDefaultDatabase
            // 
            this.colDefaultDatabase.Caption = "Database";
            this.colDefaultDatabase.ColumnName = "colDefaultDatabase";
            // 
            // tblShowCardViewColumnList
            // 
            this.tblShowCardViewColumnList.Columns.AddRange(new System.Data.DataColumn[] {
            this.colColumnDisplayName,
            this.colColumnValue});
            this.tblShowCardViewColumnList.TableName = "tblShowCardViewColumnList";
            // 
            // colColumnDisplayName
            // 
            this.colColumnDisplayName.ColumnName = "colColumnDisplayName";
            // 
            // colColumnValue
            // 
            this.colColumnValue.ColumnName = "colColumnValue";
            // 
            // tlwJobList
            // 
            this.tlwJobList.Controls.Add(this.pnlScanJobGrid);
            this.tlwJobList.Controls.Add(this.barDockControlLeft);
            this.tlwJobList.Controls.Add(this.barDockControlRight);
            this.tlwJobList.Controls.Add(this.barDockControlBottom);
            this.tlwJobList.Controls.Add(this.barDockControlTop);
            this.tlwJobList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlwJobList.DockedSize = new System.Drawing.Size(200, 260);
            this.tlwJobList.DockManager = this.dockManager1;
            this.tlwJobList.Key = "tlwJobList";
            this.tlwJobList.Location = new System.Drawing.Point(0, 20);
            this.tlwJobList.Name = "tlwJobList";
            this.tlwJobList.Size = new System.Drawing.Size(1036, 240);
            this.tlwJobList.TabIndex = 54;
            this.tlwJobList.Text = "Job List";
            // 
            // pnlScanJobGrid
            // 
            this.pnlScanJobGrid.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlScanJobGrid.Controls.Add(this.pccJobExplain);
            this.pnlScanJobGrid.Controls.Add(this.grdScanJobs);
            this.pnlScanJobGrid.Controls.Add(this.pceJobExplain);
            this.pnlScanJobGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlScanJobGrid.Location = new System.Drawing.Point(0, 31);
            this.pnlScanJobGrid.Name = "pnlScanJobGrid";
            this.pnlScanJobGrid.Size = new System.Drawing.Size(1036, 209);
            this.pnlScanJobGrid.TabIndex = 46;
            // 
            // pccJobExplain
            // 
            this.pccJobExplain.Controls.Add(this.menJobExplain);
            this.pccJobExplain.Location = new System.Drawing.Point(146, 128);
            this.pccJobExplain.Name = "pccJobExplain";
            this.pccJobExplain.Size = new System.Drawing.Size(260, 227);
            this.pccJobExplain.TabIndex = 1;
            // 
            // menJobExplain
            // 
            this.menJobExplain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.menJobExplain.Location = new System.Drawing.Point(3, 3);
            this.menJobExplain.Name = "menJobExplain";
            this.menJobExplain.Properties.ReadOnly = true;
            this.menJobExplain.Size = new System.Drawing.Size(260, 227);
            this.menJobExplain.TabIndex = 0;
            // 
            // grdScanJobs
            // 
            this.grdScanJobs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdScanJobs.Location = new System.Drawing.Point(0, 0);
            this.grdScanJobs.MainView = this.grdViewScanJob;
            this.grdScanJobs.Name = "grdScanJobs";
            this.grdScanJobs.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemMemoExEdit_Comments,
            this.repositoryItemCheckEdit_EliDupSQL,
            this.repositoryItemLookUpEdit_Database,
            this.repositoryItemLookUpEdit_Schema,
            this.repositoryItemLookUpEdit_Connection,
            this.repositoryItemPictureEdit1});
            this.grdScanJobs.Size = new System.Drawing.Size(1036, 209);
            this.grdScanJobs.TabIndex = 38;
            this.grdScanJobs.ToolTipController = this.toolTipControllerGrid;
            this.grdScanJobs.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdViewScanJob});
            // 
            // grdViewScanJob
            // 
            this.grdViewScanJob.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand2});
            this.grdViewScanJob.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.grdcolStatusIcon,
            this.grdcolJobType,
            this.grdcolLocation,
            this.grdcolObjectName,
            this.grdcolStatus,
            this.grdcolConnectionProfile,
            this.grdcolDatabase,
            this.grdcolUser,
            this.grdcolElidupSql,
            this.grdcolProblem_sql,
            this.grdcolComplex_sql,
            this.grdcolSimple_sql,
            this.grdcolInvalid_sql,
            this.grdcolStart_time,
            this.grdcolComments,
            this.grdcolTemptable,
            this.grdcolFile_size,
            this.grdcolDuration});
            this.grdViewScanJob.CustomizationFormBounds = new System.Drawing.Rectangle(816, 403, 208, 191);
            this.grdViewScanJob.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.CellFocus;
            this.grdViewScanJob.GridControl = this.grdScanJobs;
            this.grdViewScanJob.GroupFormat = "[#image]{1} {2}";
            this.grdViewScanJob.Name = "grdViewScanJob";
            this.grdViewScanJob.OptionsDetail.ShowDetailTabs = false;
            this.grdViewScanJob.OptionsPrint.AutoWidth = false;
            this.grdViewScanJob.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.grdViewScanJob.OptionsSelection.MultiSelect = true;
            this.grdViewScanJob.OptionsView.ShowBands = false;
            this.grdViewScanJob.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.grdViewScanJob_CustomDrawCell);
            this.grdViewScanJob.CustomDrawGroupRow += new DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventHandler(this.grdViewScanJob_CustomDrawGroupRow);
            this.grdViewScanJob.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.grdViewScanJob_CustomRowCellEdit);
            this.grdViewScanJob.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.grdViewScanJob_PopupMenuShowing);
            this.grdViewScanJob.CustomColumnGroup += new DevExpress.XtraGrid.Views.Base.CustomColumnSortEventHandler(this.grdViewScanJob_CustomColumnGroup);
            this.grdViewScanJob.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.grdViewScanJob_SelectionChanged);
            this.grdViewScanJob.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.grdViewScanJob_ShowingEditor);
            this.grdViewScanJob.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.grdViewScanJob_FocusedRowChanged);
            this.grdViewScanJob.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.grdViewScanJob_CellValueChanged);
            this.grdViewScanJob.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.grdViewScanJob_CellValueChanging);
            this.grdViewScanJob.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.grdViewScanJob_CustomUnboundColumnData);
            this.grdViewScanJob.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdViewScanJob_KeyDown);
            this.grdViewScanJob.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grdViewScanJob_MouseDown);
            this.grdViewScanJob.MouseMove += new System.Windows.Forms.MouseEventHandler(this.grdViewScanJob_MouseMove);
            this.grdViewScanJob.DoubleClick += new System.EventHandler(this.grdViewScanJob_DoubleClick);
            this.grdViewScanJob.GotFocus += new System.EventHandler(this.grdViewScanJob_GotFocus);
            this.grdViewScanJob.RowCountChanged += new System.EventHandler(this.grdViewScanJob_RowCountChanged);
            // 
            // gridBand2
            // 
            this.gridBand2.Caption = "Job";
            this.gridBand2.Columns.Add(this.grdcolStatusIcon);
            this.gridBand2.Columns.Add(this.grdcolObjectName);
            this.gridBand2.Columns.Add(this.grdcolStatus);
            this.gridBand2.Columns.Add(this.grdcolJobType);
            this.gridBand2.Columns.Add(this.grdcolSimple_sql);
            this.gridBand2.Columns.Add(this.grdcolComplex_sql);
            this.gridBand2.Columns.Add(this.grdcolProblem_sql);
            this.gridBand2.Columns.Add(this.grdcolInvalid_sql);
            this.gridBand2.Columns.Add(this.grdcolTemptable);
            this.gridBand2.Columns.Add(this.grdcolLocation);
            this.gridBand2.Columns.Add(this.grdcolStart_time);
            this.gridBand2.Columns.Add(this.grdcolConnectionProfile);
            this.gridBand2.Columns.Add(this.grdcolComments);
            this.gridBand2.Columns.Add(this.grdcolDatabase);
            this.gridBand2.Columns.Add(this.grdcolUser);
            this.gridBand2.Columns.Add(this.grdcolElidupSql);
            this.gridBand2.MinWidth = 20;
            this.gridBand2.Name = "gridBand2";
            this.gridBand2.Width = 2626;
            // 
            // grdcolStatusIcon
            // 
            this.grdcolStatusIcon.Caption = "Status Icon";
            this.grdcolStatusIcon.ColumnEdit = this.repositoryItemPictureEdit1;
            this.grdcolStatusIcon.FieldName = "grdcolStatusIcon";
            this.grdcolStatusIcon.ImageIndex = 5;
            this.grdcolStatusIcon.Name = "grdcolStatusIcon";
            this.grdcolStatusIcon.OptionsColumn.AllowEdit = false;
            this.grdcolStatusIcon.OptionsColumn.AllowFocus = false;
            this.grdcolStatusIcon.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.grdcolStatusIcon.OptionsColumn.AllowSize = false;
            this.grdcolStatusIcon.OptionsColumn.FixedWidth = true;
            this.grdcolStatusIcon.OptionsColumn.ReadOnly = true;
            this.grdcolStatusIcon.OptionsColumn.ShowCaption = false;
            this.grdcolStatusIcon.UnboundType = DevExpress.Data.UnboundColumnType.Object;
            this.grdcolStatusIcon.Visible = true;
            this.grdcolStatusIcon.Width = 30;
            // 
            // repositoryItemPictureEdit1
            // 
            this.repositoryItemPictureEdit1.Appearance.Options.UseTextOptions = true;
            this.repositoryItemPictureEdit1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.repositoryItemPictureEdit1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            this.repositoryItemPictureEdit1.NullText = " ";
            // 
            // grdcolObjectName
            // 
            this.grdcolObjectName.Caption = "Name of File/Object";
            this.grdcolObjectName.FieldName = "Name";
            this.grdcolObjectName.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdcolObjectName.Name = "grdcolObjectName";
            this.grdcolObjectName.OptionsColumn.AllowEdit = false;
            this.grdcolObjectName.OptionsColumn.ReadOnly = true;
            this.grdcolObjectName.Visible = true;
            this.grdcolObjectName.Width = 200;
            // 
            // grdcolStatus
            // 
            this.grdcolStatus.Caption = "Status";
            this.grdcolStatus.FieldName = "Status";
            this.grdcolStatus.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdcolStatus.Name = "grdcolStatus";
            this.grdcolStatus.OptionsColumn.AllowEdit = false;
            this.grdcolStatus.OptionsColumn.ReadOnly = true;
            this.grdcolStatus.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            this.grdcolStatus.Visible = true;
            this.grdcolStatus.Width = 359;
            // 
            // grdcolJobType
            // 
            this.grdcolJobType.Caption = "Type of Job";
            this.grdcolJobType.FieldName = "JobType";
            this.grdcolJobType.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdcolJobType.Name = "grdcolJobType";
            this.grdcolJobType.OptionsColumn.AllowEdit = false;
            this.grdcolJobType.OptionsColumn.ReadOnly = true;
            this.grdcolJobType.SortMode = DevExpress.XtraGrid.ColumnSortMode.DisplayText;
            this.grdcolJobType.Visible = true;
            this.grdcolJobType.Width = 133;
            // 
            // grdcolSimple_sql
            // 
            this.grdcolSimple_sql.Caption = "Simple SQL Count";
            this.grdcolSimple_sql.FieldName = "SimpleSqlNum";
            this.grdcolSimple_sql.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdcolSimple_sql.Name = "grdcolSimple_sql";
            this.grdcolSimple_sql.OptionsColumn.AllowEdit = false;
            this.grdcolSimple_sql.OptionsColumn.ReadOnly = true;
            this.grdcolSimple_sql.Visible = true;
            this.grdcolSimple_sql.Width = 147;
            // 
            // grdcolComplex_sql
            // 
            this.grdcolComplex_sql.Caption = "Complex SQL Count";
            this.grdcolComplex_sql.FieldName = "ComplexSqlNum";
            this.grdcolComplex_sql.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdcolComplex_sql.Name = "grdcolComplex_sql";
            this.grdcolComplex_sql.OptionsColumn.AllowEdit = false;
            this.grdcolComplex_sql.OptionsColumn.ReadOnly = true;
            this.grdcolComplex_sql.Visible = true;
            this.grdcolComplex_sql.Width = 200;
            // 
            // grdcolProblem_sql
            // 
            this.grdcolProblem_sql.Caption = "Problematic SQL Count";
            this.grdcolProblem_sql.FieldName = "ProblemSqlNum";
            this.grdcolProblem_sql.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdcolProblem_sql.Name = "grdcolProblem_sql";
            this.grdcolProblem_sql.OptionsColumn.AllowEdit = false;
            this.grdcolProblem_sql.OptionsColumn.ReadOnly = true;
            this.grdcolProblem_sql.Visible = true;
            this.grdcolProblem_sql.Width = 225;
            // 
            // grdcolInvalid_sql
            // 
            this.grdcolInvalid_sql.Caption = "Invalid SQL Count";
            this.grdcolInvalid_sql.FieldName = "InvalidSqlNum";
            this.grdcolInvalid_sql.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdcolInvalid_sql.Name = "grdcolInvalid_sql";
            this.grdcolInvalid_sql.OptionsColumn.AllowEdit = false;
            this.grdcolInvalid_sql.OptionsColumn.ReadOnly = true;
            this.grdcolInvalid_sql.Visible = true;
            this.grdcolInvalid_sql.Width = 183;
            // 
            // grdcolTemptable
            // 
            this.grdcolTemptable.Caption = "Temp Table";
            this.grdcolTemptable.Name = "grdcolTemptable";
            this.grdcolTemptable.Visible = true;
            this.grdcolTemptable.Width = 131;
            // 
            // grdcolLocation
            // 
            this.grdcolLocation.Caption = "Location";
            this.grdcolLocation.FieldName = "Location";
            this.grdcolLocation.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdcolLocation.Name = "grdcolLocation";
            this.grdcolLocation.OptionsColumn.AllowEdit = false;
            this.grdcolLocation.OptionsColumn.ReadOnly = true;
            this.grdcolLocation.Visible = true;
            this.grdcolLocation.Width = 105;
            // 
            // grdcolStart_time
            // 
            this.grdcolStart_time.Caption = "Date Scanned";
            this.grdcolStart_time.FieldName = "StartScanTime";
            this.grdcolStart_time.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdcolStart_time.Name = "grdcolStart_time";
            this.grdcolStart_time.OptionsColumn.AllowEdit = false;
            this.grdcolStart_time.OptionsColumn.ReadOnly = true;
            this.grdcolStart_time.Visible = true;
            this.grdcolStart_time.Width = 213;
            // 
            // grdcolConnectionProfile
            // 
            this.grdcolConnectionProfile.Caption = "Connection";
            this.grdcolConnectionProfile.ColumnEdit = this.repositoryItemLookUpEdit_Connection;
            this.grdcolConnectionProfile.FieldName = "ConnectionProfile";
            this.grdcolConnectionProfile.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdcolConnectionProfile.Name = "grdcolConnectionProfile";
            this.grdcolConnectionProfile.Visible = true;
            this.grdcolConnectionProfile.Width = 200;
            // 
            // repositoryItemLookUpEdit_Connection
            // 
            this.repositoryItemLookUpEdit_Connection.AutoHeight = false;
            this.repositoryItemLookUpEdit_Connection.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit_Connection.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("colServer", "Server"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("colUser_Connection", "User"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("colAuthentication", "Authentication"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("colProfileString", "ProfileString", 20, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("colDefaultDatabase", "Database")});
            this.repositoryItemLookUpEdit_Connection.Name = "repositoryItemLookUpEdit_Connection";
            this.repositoryItemLookUpEdit_Connection.NullText = "";
            this.repositoryItemLookUpEdit_Connection.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.repositoryItemLookUpEdit_Connection_QueryPopUp);
            this.repositoryItemLookUpEdit_Connection.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.repositoryItemLookUpEdit_Connection_EditValueChanging);
            this.repositoryItemLookUpEdit_Connection.Click += new System.EventHandler(this.repositoryItemLookUpEdit_Connection_Click);
            // 
            // grdcolComments
            // 
            this.grdcolComments.Caption = "User Comments";
            this.grdcolComments.ColumnEdit = this.repositoryItemMemoExEdit_Comments;
            this.grdcolComments.FieldName = "Comments";
            this.grdcolComments.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdcolComments.Name = "grdcolComments";
            this.grdcolComments.Visible = true;
            this.grdcolComments.Width = 148;
            // 
            // repositoryItemMemoExEdit_Comments
            // 
            this.repositoryItemMemoExEdit_Comments.AutoHeight = false;
            this.repositoryItemMemoExEdit_Comments.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemMemoExEdit_Comments.Name = "repositoryItemMemoExEdit_Comments";
            this.repositoryItemMemoExEdit_Comments.NullText = "<No Temp Table Created>";
            this.repositoryItemMemoExEdit_Comments.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(this.repositoryItemMemoExEdit_Comments_CloseUp);
            // 
            // grdcolDatabase
            // 
            this.grdcolDatabase.Caption = "Set Database";
            this.grdcolDatabase.ColumnEdit = this.repositoryItemLookUpEdit_Database;
            this.grdcolDatabase.FieldName = "ParsingDatabase";
            this.grdcolDatabase.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdcolDatabase.Name = "grdcolDatabase";
            this.grdcolDatabase.Visible = true;
            this.grdcolDatabase.Width = 131;
            // 
            // repositoryItemLookUpEdit_Database
            // 
            this.repositoryItemLookUpEdit_Database.AutoHeight = false;
            this.repositoryItemLookUpEdit_Database.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit_Database.Name = "repositoryItemLookUpEdit_Database";
            this.repositoryItemLookUpEdit_Database.NullText = "";
            this.repositoryItemLookUpEdit_Database.EditValueChanged += new System.EventHandler(this.repositoryItemLookUpEdit_Database_EditValueChanged);
            this.repositoryItemLookUpEdit_Database.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.repositoryItemLookUpEdit_Database_EditValueChanging);
            this.repositoryItemLookUpEdit_Database.Click += new System.EventHandler(this.repositoryItemLookUpEdit_Database_Click);
            // 
            // grdcolUser
            // 
            this.grdcolUser.Caption = "Set User";
            this.grdcolUser.ColumnEdit = this.repositoryItemLookUpEdit_Schema;
            this.grdcolUser.FieldName = "ParsingSchema";
            this.grdcolUser.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdcolUser.Name = "grdcolUser";
            this.grdcolUser.Visible = true;
            this.grdcolUser.Width = 89;
            // 
            // repositoryItemLookUpEdit_Schema
            // 
            this.repositoryItemLookUpEdit_Schema.AutoHeight = false;
            this.repositoryItemLookUpEdit_Schema.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit_Schema.Name = "repositoryItemLookUpEdit_Schema";
            this.repositoryItemLookUpEdit_Schema.NullText = "";
            this.repositoryItemLookUpEdit_Schema.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.repositoryItemLookUpEdit_Schema_QueryPopUp);
            this.repositoryItemLookUpEdit_Schema.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.repositoryItemLookUpEdit_Schema_EditValueChanging);
            this.repositoryItemLookUpEdit_Schema.Click += new System.EventHandler(this.repositoryItemLookUpEdit_Schema_Click);
            // 
            // grdcolElidupSql
            // 
            this.grdcolElidupSql.Caption = "Eliminate Duplicate SQL";
            this.grdcolElidupSql.ColumnEdit = this.repositoryItemCheckEdit_EliDupSQL;
            this.grdcolElidupSql.FieldName = "EliminSQL";
            this.grdcolElidupSql.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdcolElidupSql.Name = "grdcolElidupSql";
            this.grdcolElidupSql.Visible = true;
            this.grdcolElidupSql.Width = 132;
            // 
            // repositoryItemCheckEdit_EliDupSQL
            // 
            this.repositoryItemCheckEdit_EliDupSQL.AutoHeight = false;
            this.repositoryItemCheckEdit_EliDupSQL.Name = "repositoryItemCheckEdit_EliDupSQL";
            this.repositoryItemCheckEdit_EliDupSQL.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.repositoryItemCheckEdit_EliDupSQL.ValueChecked = 1;
            this.repositoryItemCheckEdit_EliDupSQL.ValueGrayed = -1;
            this.repositoryItemCheckEdit_EliDupSQL.ValueUnchecked = 0;
            this.repositoryItemCheckEdit_EliDupSQL.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.repositoryItemCheckEdit_EliDupSQL_EditValueChanging);
            // 
            // grdcolFile_size
            // 
            this.grdcolFile_size.Caption = "Size of File/Object (KB)";
            this.grdcolFile_size.FieldName = "JobSize";
            this.grdcolFile_size.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdcolFile_size.Name = "grdcolFile_size";
            this.grdcolFile_size.OptionsColumn.AllowEdit = false;
            this.grdcolFile_size.OptionsColumn.ReadOnly = true;
            this.grdcolFile_size.Width = 122;
            // 
            // grdcolDuration
            // 
            this.grdcolDuration.Caption = "Duration of Scan";
            this.grdcolDuration.FieldName = "DurationScanTime";
            this.grdcolDuration.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdcolDuration.Name = "grdcolDuration";
            this.grdcolDuration.OptionsColumn.AllowEdit = false;
            this.grdcolDuration.OptionsColumn.ReadOnly = true;
            this.grdcolDuration.Width = 92;
            // 
            // toolTipControllerGrid
            // 
            this.toolTipControllerGrid.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.toolTipControllerGrid_GetActiveObjectInfo);
            // 
            // pceJobExplain
            // 
            this.pceJobExplain.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pceJobExplain.Location = new System.Drawing.Point(460, 85);
            this.pceJobExplain.Name = "pceJobExplain";
            this.pceJobExplain.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.pceJobExplain.Properties.PopupControl = this.pccJobExplain;
            this.pceJobExplain.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.pceJobExplain.Size = new System.Drawing.Size(240, 20);
            this.pceJobExplain.TabIndex = 39;
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 31);
            this.hpScanner.SetShowHelp(this.barDockControlLeft, true);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 209);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1036, 31);
            this.hpScanner.SetShowHelp(this.barDockControlRight, true);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 209);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 240);
            this.hpScanner.SetShowHelp(this.barDockControlBottom, true);
            this.barDockControlBottom.Size = new System.Drawing.Size(1036, 0);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.hpScanner.SetShowHelp(this.barDockControlTop, true);
            this.barDockControlTop.Size = new System.Drawing.Size(1036, 31);
            // 
            // gridBand1
            // 
            this.gridBand1.Caption = "Job Information";
            this.gridBand1.Name = "gridBand1";
            this.gridBand1.Width = 1458;
            // 
            // iglActions
            // 
            this.iglActions.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("iglActions.ImageStream")));
            this.iglActions.TransparentColor = System.Drawing.Color.Fuchsia;
            this.iglActions.Images.SetKeyName(0, "qso_scanOne.png");
            this.iglActions.Images.SetKeyName(1, "qso_scanAll.png");
            this.iglActions.Images.SetKeyName(2, "qso_scanSelected.png");
            this.iglActions.Images.SetKeyName(3, "qso_scanAbort.png");
            this.iglActions.Images.SetKeyName(4, "qso_BMFCreateFile_Current.png");
            this.iglActions.Images.SetKeyName(5, "qso_BMFCreateFile_All.png");
            this.iglActions.Images.SetKeyName(6, "qso_BMFCreateFile_Selected.png");
            this.iglActions.Images.SetKeyName(7, "qso_deleteJobOne.png");
            this.iglActions.Images.SetKeyName(8, "qso_deleteJobAll.png");
            this.iglActions.Images.SetKeyName(9, "qso_deleteJobSelected.png");
            this.iglActions.Images.SetKeyName(10, "qso_Report16.png");
            this.iglActions.Images.SetKeyName(11, "qso_SummaryReport.png");
            this.iglActions.Images.SetKeyName(12, "qso_Abort.png");
            this.iglActions.Images.SetKeyName(13, "Database Temp Table.png");
            this.iglActions.Images.SetKeyName(14, "qso_print.png");
            this.iglActions.Images.SetKeyName(15, "qso_BMFCreateFile.png");
            this.iglActions.Images.SetKeyName(16, "qso_scan.png");
            this.iglActions.Images.SetKeyName(17, "qso_deleteJob.png");
            this.iglActions.Images.SetKeyName(18, "Temp Table.png");
            this.iglActions.Images.SetKeyName(19, "qso_sendOne.png");
            // 
            // timerWorking
            // 
            this.timerWorking.Tick += new System.EventHandler(this.timerWorking_Tick);
            // 
            // barManagerJobList
            // 
            this.barManagerJobList.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barJobList});
            this.barManagerJobList.DockControls.Add(this.barDockControlTop);
            this.barManagerJobList.DockControls.Add(this.barDockControlBottom);
            this.barManagerJobList.DockControls.Add(this.barDockControlLeft);
            this.barManagerJobList.DockControls.Add(this.barDockControlRight);
            this.barManagerJobList.Form = this.tlwJobList;
            this.barManagerJobList.Images = this.iglActions;
            this.barManagerJobList.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnScanAbort,
            this.btnBMFSelected,
            this.btnManageAllTempTable,
            this.barShowExplain,
            this.barShowError,
            this.barStartScan,
            this.barAborting,
            this.barStartScanforError,
            this.barStartScanforChangeSchema,
            this.btnJobReport,
            this.btnScanJobs,
            this.btnDeleteJobs,
            this.btnAbortSelected,
            this.btnScanMenu,
            this.barBtnSentToOptIdx});
            this.barManagerJobList.MaxItemId = 110;
            this.barManagerJobList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemMRUEdit1,
            this.repositoryItemCheckEdit2,
            this.repositoryItemCheckEdit3,
            this.repositoryItemCheckEdit4,
            this.repositoryItemProgressBar_Working,
            this.repositoryItemMarqueeProgressBar1});
            // 
            // barJobList
            // 
            this.barJobList.BarName = "Job List Toolbar";
            this.barJobList.DockCol = 0;
            this.barJobList.DockRow = 0;
            this.barJobList.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barJobList.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnScanMenu),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnScanAbort),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnManageAllTempTable, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnSentToOptIdx, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnJobReport)});
            this.barJobList.OptionsBar.DisableClose = true;
            this.barJobList.OptionsBar.DrawSizeGrip = true;
            this.barJobList.Text = "Job List Toolbar";
            // 
            // btnScanMenu
            // 
            this.btnScanMenu.Caption = "Scan";
            this.btnScanMenu.Hint = "Scan selected jobs";
            this.btnScanMenu.Id = 107;
            this.btnScanMenu.ImageIndex = 0;
            this.btnScanMenu.Name = "btnScanMenu";
            this.btnScanMenu.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnScanMenu.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnScanSelected_ItemClick);
            // 
            // btnScanAbort
            // 
            this.btnScanAbort.Caption = "Abort All";
            this.btnScanAbort.Hint = "Abort scanning";
            this.btnScanAbort.Id = 36;
            this.btnScanAbort.ImageIndex = 12;
            this.btnScanAbort.Name = "btnScanAbort";
            this.btnScanAbort.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnScanAbort.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnScanAbort_ItemClick);
            // 
            // btnManageAllTempTable
            // 
            this.btnManageAllTempTable.Caption = "Manage Temp Tables";
            this.btnManageAllTempTable.Hint = "Manage temp tables";
            this.btnManageAllTempTable.Id = 92;
            this.btnManageAllTempTable.ImageIndex = 18;
            this.btnManageAllTempTable.Name = "btnManageAllTempTable";
            this.btnManageAllTempTable.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnManageAllTempTable.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnManageAllTempTable_ItemClick);
            // 
            // barBtnSentToOptIdx
            // 
            this.barBtnSentToOptIdx.Caption = "Send to Optimize Indexes";
            this.barBtnSentToOptIdx.Hint = "Send selected jobs to Optimize Indexes";
            this.barBtnSentToOptIdx.Id = 109;
            this.barBtnSentToOptIdx.ImageIndex = 19;
            this.barBtnSentToOptIdx.Name = "barBtnSentToOptIdx";
            this.barBtnSentToOptIdx.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barBtnSentToOptIdx.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnSentToOptIdx_ItemClick);
            // 
            // btnJobReport
            // 
            this.btnJobReport.ActAsDropDown = true;
            this.btnJobReport.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.btnJobReport.Caption = "Generate Scanned Job Report";
            this.btnJobReport.Hint = "Generate report for current job";
            this.btnJobReport.Id = 103;
            this.btnJobReport.ImageIndex = 10;
            this.btnJobReport.Name = "btnJobReport";
            this.btnJobReport.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnJobReport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnScannedJobReport_ItemClick);
            // 
            // btnBMFSelected
            // 
            this.btnBMFSelected.Caption = "Create Benchmark Factory Import File";
            this.btnBMFSelected.Hint = "Create for Selected";
            this.btnBMFSelected.Id = 54;
            this.btnBMFSelected.ImageIndex = 4;
            this.btnBMFSelected.Name = "btnBMFSelected";
            this.btnBMFSelected.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnBMFSelected.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnBMFSelected_ItemClick);
            // 
            // barShowExplain
            // 
            this.barShowExplain.Caption = "Tell me more";
            this.barShowExplain.Id = 94;
            this.barShowExplain.Name = "barShowExplain";
            this.barShowExplain.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInRuntime;
            this.barShowExplain.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barShowExplain_ItemClick);
            // 
            // barShowError
            // 
            this.barShowError.Caption = "Show Error";
            this.barShowError.Id = 95;
            this.barShowError.Name = "barShowError";
            this.barShowError.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInRuntime;
            this.barShowError.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barShowError_ItemClick);
            // 
            // barStartScan
            // 
            this.barStartScan.Caption = "Start scan process ";
            this.barStartScan.Id = 96;
            this.barStartScan.Name = "barStartScan";
            this.barStartScan.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInRuntime;
            this.barStartScan.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barStartScan_ItemClick);
            // 
            // barAborting
            // 
            this.barAborting.Caption = "When Aborting the current process";
            this.barAborting.Id = 97;
            this.barAborting.Name = "barAborting";
            this.barAborting.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInRuntime;
            // 
            // barStartScanforError
            // 
            this.barStartScanforError.Caption = "Start scan process (after resolving error)";
            this.barStartScanforError.Id = 98;
            this.barStartScanforError.Name = "barStartScanforError";
            this.barStartScanforError.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInRuntime;
            this.barStartScanforError.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barStartScanforError_ItemClick);
            // 
            // barStartScanforChangeSchema
            // 
            this.barStartScanforChangeSchema.Caption = "Start scan process (after changing schema)";
            this.barStartScanforChangeSchema.Id = 99;
            this.barStartScanforChangeSchema.Name = "barStartScanforChangeSchema";
            this.barStartScanforChangeSchema.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInRuntime;
            this.barStartScanforChangeSchema.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barStartScanforChangeSchema_ItemClick);
            // 
            // btnScanJobs
            // 
            this.btnScanJobs.Caption = "Scan";
            this.btnScanJobs.Hint = "Scan";
            this.btnScanJobs.Id = 104;
            this.btnScanJobs.ImageIndex = 16;
            this.btnScanJobs.Name = "btnScanJobs";
            this.btnScanJobs.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnScanSelected_ItemClick);
            // 
            // btnDeleteJobs
            // 
            this.btnDeleteJobs.Caption = "Delete";
            this.btnDeleteJobs.Hint = "Delete selected jobs";
            this.btnDeleteJobs.Id = 105;
            this.btnDeleteJobs.ImageIndex = 17;
            this.btnDeleteJobs.Name = "btnDeleteJobs";
            this.btnDeleteJobs.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDeleteSelected_ItemClick);
            // 
            // btnAbortSelected
            // 
            this.btnAbortSelected.Caption = "Abort Selected";
            this.btnAbortSelected.Hint = "Abort selected jobs";
            this.btnAbortSelected.Id = 106;
            this.btnAbortSelected.ImageIndex = 3;
            this.btnAbortSelected.Name = "btnAbortSelected";
            this.btnAbortSelected.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnScanAbortSelected_ItemClick);
            // 
            // repositoryItemMRUEdit1
            // 
            this.repositoryItemMRUEdit1.AutoHeight = false;
            this.repositoryItemMRUEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemMRUEdit1.Name = "repositoryItemMRUEdit1";
            // 
            // repositoryItemCheckEdit2
            // 
            this.repositoryItemCheckEdit2.AutoHeight = false;
            this.repositoryItemCheckEdit2.Name = "repositoryItemCheckEdit2";
            // 
            // repositoryItemCheckEdit3
            // 
            this.repositoryItemCheckEdit3.AutoHeight = false;
            this.repositoryItemCheckEdit3.Name = "repositoryItemCheckEdit3";
            // 
            // repositoryItemCheckEdit4
            // 
            this.repositoryItemCheckEdit4.AutoHeight = false;
            this.repositoryItemCheckEdit4.Name = "repositoryItemCheckEdit4";
            this.repositoryItemCheckEdit4.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.repositoryItemCheckEdit4.ValueGrayed = false;
            // 
            // repositoryItemProgressBar_Working
            // 
            this.repositoryItemProgressBar_Working.Name = "repositoryItemProgressBar_Working";
            this.repositoryItemProgressBar_Working.ProgressViewStyle = DevExpress.XtraEditors.Controls.ProgressViewStyle.Solid;
            // 
            // repositoryItemMarqueeProgressBar1
            // 
            this.repositoryItemMarqueeProgressBar1.Name = "repositoryItemMarqueeProgressBar1";
            // 
            // BMFSaveFileDialog
            // 
            this.BMFSaveFileDialog.Filter = "XML Files (*.xml)|*.xml";
            this.BMFSaveFileDialog.RestoreDirectory = true;
            // 
            // popBMFMenu
            // 
            this.popBMFMenu.Manager = this.barManagerJobList;
            this.popBMFMenu.Name = "popBMFMenu";
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // popDeleteJobMenu
            // 
            this.popDeleteJobMenu.Manager = this.barManagerJobList;
            this.popDeleteJobMenu.Name = "popDeleteJobMenu";
            // 
            // timerGoBackForth
            // 
            this.timerGoBackForth.Tick += new System.EventHandler(this.timerGoBackForth_Tick);
            // 
            // vgrdControlJobDetail
            // 
            this.vgrdControlJobDetail.Appearance.BandBorder.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(184)))), ((int)(((byte)(251)))));
            this.vgrdControlJobDetail.Appearance.BandBorder.Options.UseBackColor = true;
            this.vgrdControlJobDetail.Appearance.Category.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(162)))), ((int)(((byte)(211)))), ((int)(((byte)(253)))));
            this.vgrdControlJobDetail.Appearance.Category.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(184)))), ((int)(((byte)(251)))));
            this.vgrdControlJobDetail.Appearance.Category.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.vgrdControlJobDetail.Appearance.Category.ForeColor = System.Drawing.Color.Black;
            this.vgrdControlJobDetail.Appearance.Category.Options.UseBackColor = true;
            this.vgrdControlJobDetail.Appearance.Category.Options.UseBorderColor = true;
            this.vgrdControlJobDetail.Appearance.Category.Options.UseFont = true;
            this.vgrdControlJobDetail.Appearance.Category.Options.UseForeColor = true;
            this.vgrdControlJobDetail.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.vgrdControlJobDetail.Appearance.FocusedCell.Options.UseForeColor = true;
            this.vgrdControlJobDetail.Appearance.FocusedRecord.ForeColor = System.Drawing.Color.Black;
            this.vgrdControlJobDetail.Appearance.FocusedRecord.Options.UseForeColor = true;
            this.vgrdControlJobDetail.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.vgrdControlJobDetail.Appearance.FocusedRow.Options.UseForeColor = true;
            this.vgrdControlJobDetail.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.vgrdControlJobDetail.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.vgrdControlJobDetail.Appearance.HorzLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(184)))), ((int)(((byte)(251)))));
            this.vgrdControlJobDetail.Appearance.HorzLine.Options.UseBackColor = true;
            this.vgrdControlJobDetail.Appearance.ReadOnlyRecordValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.vgrdControlJobDetail.Appearance.ReadOnlyRecordValue.ForeColor = System.Drawing.Color.Black;
            this.vgrdControlJobDetail.Appearance.ReadOnlyRecordValue.Options.UseFont = true;
            this.vgrdControlJobDetail.Appearance.ReadOnlyRecordValue.Options.UseForeColor = true;
            this.vgrdControlJobDetail.Appearance.ReadOnlyRow.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.vgrdControlJobDetail.Appearance.ReadOnlyRow.ForeColor = System.Drawing.Color.Black;
            this.vgrdControlJobDetail.Appearance.ReadOnlyRow.Options.UseFont = true;
            this.vgrdControlJobDetail.Appearance.ReadOnlyRow.Options.UseForeColor = true;
            this.vgrdControlJobDetail.Appearance.RecordValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(251)))), ((int)(((byte)(255)))));
            this.vgrdControlJobDetail.Appearance.RecordValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.vgrdControlJobDetail.Appearance.RecordValue.ForeColor = System.Drawing.Color.Black;
            this.vgrdControlJobDetail.Appearance.RecordValue.Options.UseBackColor = true;
            this.vgrdControlJobDetail.Appearance.RecordValue.Options.UseFont = true;
            this.vgrdControlJobDetail.Appearance.RecordValue.Options.UseForeColor = true;
            this.vgrdControlJobDetail.Appearance.RowHeaderPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(216)))), ((int)(((byte)(254)))));
            this.vgrdControlJobDetail.Appearance.RowHeaderPanel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(216)))), ((int)(((byte)(254)))));
            this.vgrdControlJobDetail.Appearance.RowHeaderPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.vgrdControlJobDetail.Appearance.RowHeaderPanel.ForeColor = System.Drawing.Color.Black;
            this.vgrdControlJobDetail.Appearance.RowHeaderPanel.Options.UseBackColor = true;
            this.vgrdControlJobDetail.Appearance.RowHeaderPanel.Options.UseBorderColor = true;
            this.vgrdControlJobDetail.Appearance.RowHeaderPanel.Options.UseFont = true;
            this.vgrdControlJobDetail.Appearance.RowHeaderPanel.Options.UseForeColor = true;
            this.vgrdControlJobDetail.Appearance.VertLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(184)))), ((int)(((byte)(251)))));
            this.vgrdControlJobDetail.Appearance.VertLine.Options.UseBackColor = true;
            this.vgrdControlJobDetail.BandsInterval = 20;
            this.vgrdControlJobDetail.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.vgrdControlJobDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vgrdControlJobDetail.LayoutStyle = DevExpress.XtraVerticalGrid.LayoutViewStyle.SingleRecordView;
            this.vgrdControlJobDetail.Location = new System.Drawing.Point(20, 20);
            this.vgrdControlJobDetail.Margin = new System.Windows.Forms.Padding(0);
            this.vgrdControlJobDetail.MinimumSize = new System.Drawing.Size(400, 400);
            this.vgrdControlJobDetail.Name = "vgrdControlJobDetail";
            this.vgrdControlJobDetail.OptionsBehavior.AutoSelectAllInEditor = false;
            this.vgrdControlJobDetail.OptionsBehavior.ResizeHeaderPanel = false;
            this.vgrdControlJobDetail.OptionsBehavior.ResizeRowHeaders = false;
            this.vgrdControlJobDetail.OptionsBehavior.ResizeRowValues = false;
            this.vgrdControlJobDetail.OptionsBehavior.UseDefaultEditorsCollection = false;
            this.vgrdControlJobDetail.OptionsBehavior.UseTabKey = false;
            this.vgrdControlJobDetail.OptionsView.FixRowHeaderPanelWidth = true;
            this.vgrdControlJobDetail.OptionsView.ShowButtons = false;
            this.vgrdControlJobDetail.Padding = new System.Windows.Forms.Padding(40);
            this.vgrdControlJobDetail.RecordWidth = 125;
            this.vgrdControlJobDetail.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repVGridUserComment});
            this.vgrdControlJobDetail.RowHeaderWidth = 75;
            this.vgrdControlJobDetail.Rows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.categoryRow1,
            this.vgrdcolObjectName,
            this.vgrdcolPAConnection,
            this.vgrdcolPADatabase,
            this.vgrdcolPAInstanceName,
            this.vgrdcolPAHostName,
            this.vgrdcolPAOsUserName,
            this.vgrdcolPAProgramName,
            this.vgrdcolPAExecutionStartTime,
            this.vgrdcolPAExecutionEndTime,
            this.vgrdcolPARowCount,
            this.categoryRow2,
            this.vgrdcolFile_size,
            this.vgrdcolJobType,
            this.vgrdcolLocation,
            this.vgrdcolStatus,
            this.vgrdcolConnectionProfileDisplay,
            this.vgrdcolDatabase,
            this.vgrdcolUser,
            this.vgrdcolEliDupSql,
            this.vgrdcolSimple_sql,
            this.vgrdcolComplex_sql,
            this.vgrdcolProblem_sql,
            this.vgrdcolInvalid_sql,
            this.vgrdcolStart_time,
            this.vgrdcolDuration,
            this.vgrdcolTempTable,
            this.vgrdcolComments});
            this.vgrdControlJobDetail.ScrollVisibility = DevExpress.XtraVerticalGrid.ScrollVisibility.Vertical;
            this.vgrdControlJobDetail.ShowButtonMode = DevExpress.XtraVerticalGrid.ShowButtonModeEnum.ShowAlways;
            this.hpScanner.SetShowHelp(this.vgrdControlJobDetail, true);
            this.vgrdControlJobDetail.Size = new System.Drawing.Size(416, 478);
            this.vgrdControlJobDetail.TabIndex = 22;
            this.vgrdControlJobDetail.UseCustomIndentWidth = true;
            this.vgrdControlJobDetail.CustomDrawRowHeaderCell += new DevExpress.XtraVerticalGrid.Events.CustomDrawRowHeaderCellEventHandler(this.vgrdControlJobDetail_CustomDrawRowHeaderCell);
            this.vgrdControlJobDetail.CustomDrawRowValueCell += new DevExpress.XtraVerticalGrid.Events.CustomDrawRowValueCellEventHandler(this.vgrdControlJobDetail_CustomDrawRowValueCell);
            this.vgrdControlJobDetail.MouseUp += new System.Windows.Forms.MouseEventHandler(this.vgrdControlJobDetail_MouseUp);
            // 
            // repVGridUserComment
            // 
            this.repVGridUserComment.AutoHeight = false;
            this.repVGridUserComment.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repVGridUserComment.Name = "repVGridUserComment";
            this.repVGridUserComment.ReadOnly = true;
            // 
            // categoryRow1
            // 
            this.categoryRow1.Name = "categoryRow1";
            this.categoryRow1.Properties.Caption = "Name of File/Object";
            // 
            // vgrdcolObjectName
            // 
            this.vgrdcolObjectName.Name = "vgrdcolObjectName";
            this.vgrdcolObjectName.OptionsRow.AllowFocus = false;
            this.vgrdcolObjectName.Properties.Caption = "Name:";
            this.vgrdcolObjectName.Properties.FieldName = "Name";
            this.vgrdcolObjectName.Properties.ReadOnly = true;
            // 
            // vgrdcolPAConnection
            // 
            this.vgrdcolPAConnection.Appearance.Options.UseTextOptions = true;
            this.vgrdcolPAConnection.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.vgrdcolPAConnection.Name = "vgrdcolPAConnection";
            this.vgrdcolPAConnection.OptionsRow.AllowFocus = false;
            this.vgrdcolPAConnection.Properties.Caption = "Connection of PA Repository:";
            this.vgrdcolPAConnection.Properties.FieldName = "TelsanixPARepo_ConnectionProfileForPA";
            this.vgrdcolPAConnection.Properties.ReadOnly = true;
            // 
            // vgrdcolPADatabase
            // 
            this.vgrdcolPADatabase.Appearance.Options.UseTextOptions = true;
            this.vgrdcolPADatabase.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.vgrdcolPADatabase.Name = "vgrdcolPADatabase";
            this.vgrdcolPADatabase.OptionsRow.AllowFocus = false;
            this.vgrdcolPADatabase.Properties.Caption = "Database of PA Repository:";
            this.vgrdcolPADatabase.Properties.FieldName = "TelsanixPARepo_PADatabase";
            this.vgrdcolPADatabase.Properties.ReadOnly = true;
            // 
            // vgrdcolPAInstanceName
            // 
            this.vgrdcolPAInstanceName.Appearance.Options.UseTextOptions = true;
            this.vgrdcolPAInstanceName.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.vgrdcolPAInstanceName.Name = "vgrdcolPAInstanceName";
            this.vgrdcolPAInstanceName.OptionsRow.AllowFocus = false;
            this.vgrdcolPAInstanceName.Properties.Caption = "Instance Name:";
            this.vgrdcolPAInstanceName.Properties.FieldName = "TelsanixPARepo_InstanceName";
            this.vgrdcolPAInstanceName.Properties.ReadOnly = true;
            // 
            // vgrdcolPAHostName
            // 
            this.vgrdcolPAHostName.Appearance.Options.UseTextOptions = true;
            this.vgrdcolPAHostName.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.vgrdcolPAHostName.Name = "vgrdcolPAHostName";
            this.vgrdcolPAHostName.OptionsRow.AllowFocus = false;
            this.vgrdcolPAHostName.Properties.Caption = "Host Name:";
            this.vgrdcolPAHostName.Properties.FieldName = "TelsanixPARepo_ServerName";
            this.vgrdcolPAHostName.Properties.ReadOnly = true;
            // 
            // vgrdcolPAOsUserName
            // 
            this.vgrdcolPAOsUserName.Appearance.Options.UseTextOptions = true;
            this.vgrdcolPAOsUserName.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.vgrdcolPAOsUserName.Name = "vgrdcolPAOsUserName";
            this.vgrdcolPAOsUserName.OptionsRow.AllowFocus = false;
            this.vgrdcolPAOsUserName.Properties.Caption = "OS User Name:";
            this.vgrdcolPAOsUserName.Properties.FieldName = "TelsanixPARepo_OSUserName";
            this.vgrdcolPAOsUserName.Properties.ReadOnly = true;
            // 
            // vgrdcolPAExecutionStartTime
            // 
            this.vgrdcolPAExecutionStartTime.Appearance.Options.UseTextOptions = true;
            this.vgrdcolPAExecutionStartTime.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.vgrdcolPAExecutionStartTime.Name = "vgrdcolPAExecutionStartTime";
            this.vgrdcolPAExecutionStartTime.OptionsRow.AllowFocus = false;
            this.vgrdcolPAExecutionStartTime.Properties.Caption = "Execution Start Time:";
            this.vgrdcolPAExecutionStartTime.Properties.FieldName = "TelsanixPARepo_StartTime";
            this.vgrdcolPAExecutionStartTime.Properties.Format.FormatString = "G";
            this.vgrdcolPAExecutionStartTime.Properties.Format.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.vgrdcolPAExecutionStartTime.Properties.ReadOnly = true;
            // 
            // vgrdcolPAExecutionEndTime
            // 
            this.vgrdcolPAExecutionEndTime.Appearance.Options.UseTextOptions = true;
            this.vgrdcolPAExecutionEndTime.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.vgrdcolPAExecutionEndTime.Name = "vgrdcolPAExecutionEndTime";
            this.vgrdcolPAExecutionEndTime.OptionsRow.AllowFocus = false;
            this.vgrdcolPAExecutionEndTime.Properties.Caption = "Execution End Time:";
            this.vgrdcolPAExecutionEndTime.Properties.FieldName = "TelsanixPARepo_EndTime";
            this.vgrdcolPAExecutionEndTime.Properties.Format.FormatString = "G";
            this.vgrdcolPAExecutionEndTime.Properties.Format.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.vgrdcolPAExecutionEndTime.Properties.ReadOnly = true;
            this.vgrdcolPAExecutionEndTime.Properties.Value = "<Null>";
            // 
            // vgrdcolPARowCount
            // 
            this.vgrdcolPARowCount.Appearance.Options.UseTextOptions = true;
            this.vgrdcolPARowCount.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.vgrdcolPARowCount.Name = "vgrdcolPARowCount";
            this.vgrdcolPARowCount.OptionsRow.AllowFocus = false;
            this.vgrdcolPARowCount.Properties.Caption = "Record Retrieval:";
            this.vgrdcolPARowCount.Properties.FieldName = "TelsanixPARepo_RowCount";
            this.vgrdcolPARowCount.Properties.ReadOnly = true;
            // 
            // categoryRow2
            // 
            this.categoryRow2.Name = "categoryRow2";
            this.categoryRow2.Properties.Caption = "Detail Information";
            // 
            // vgrdcolFile_size
            // 
            this.vgrdcolFile_size.Appearance.Options.UseTextOptions = true;
            this.vgrdcolFile_size.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.vgrdcolFile_size.Name = "vgrdcolFile_size";
            this.vgrdcolFile_size.OptionsRow.AllowFocus = false;
            this.vgrdcolFile_size.Properties.Caption = "Size of File/Object(KB):";
            this.vgrdcolFile_size.Properties.FieldName = "JobSizeForDisplay";
            this.vgrdcolFile_size.Properties.ReadOnly = true;
            // 
            // vgrdcolJobType
            // 
            this.vgrdcolJobType.Appearance.Options.UseTextOptions = true;
            this.vgrdcolJobType.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.vgrdcolJobType.Name = "vgrdcolJobType";
            this.vgrdcolJobType.OptionsRow.AllowFocus = false;
            this.vgrdcolJobType.Properties.Caption = "Type of Job:";
            this.vgrdcolJobType.Properties.FieldName = "JobType";
            this.vgrdcolJobType.Properties.ReadOnly = true;
            // 
            // vgrdcolLocation
            // 
            this.vgrdcolLocation.Appearance.Options.UseTextOptions = true;
            this.vgrdcolLocation.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.vgrdcolLocation.Name = "vgrdcolLocation";
            this.vgrdcolLocation.OptionsRow.AllowFocus = false;
            this.vgrdcolLocation.Properties.Caption = "Location:";
            this.vgrdcolLocation.Properties.FieldName = "Location";
            this.vgrdcolLocation.Properties.ReadOnly = true;
            // 
            // vgrdcolStatus
            // 
            this.vgrdcolStatus.Appearance.Options.UseTextOptions = true;
            this.vgrdcolStatus.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.vgrdcolStatus.Name = "vgrdcolStatus";
            this.vgrdcolStatus.OptionsRow.AllowFocus = false;
            this.vgrdcolStatus.Properties.Caption = "Status:";
            this.vgrdcolStatus.Properties.FieldName = "Status";
            this.vgrdcolStatus.Properties.ReadOnly = true;
            // 
            // vgrdcolConnectionProfileDisplay
            // 
            this.vgrdcolConnectionProfileDisplay.Appearance.Options.UseTextOptions = true;
            this.vgrdcolConnectionProfileDisplay.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.vgrdcolConnectionProfileDisplay.Name = "vgrdcolConnectionProfileDisplay";
            this.vgrdcolConnectionProfileDisplay.OptionsRow.AllowFocus = false;
            this.vgrdcolConnectionProfileDisplay.Properties.Caption = "Connection:";
            this.vgrdcolConnectionProfileDisplay.Properties.FieldName = "ConnectionProfileDisplay";
            this.vgrdcolConnectionProfileDisplay.Properties.ReadOnly = true;
            // 
            // vgrdcolDatabase
            // 
            this.vgrdcolDatabase.Appearance.Options.UseTextOptions = true;
            this.vgrdcolDatabase.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.vgrdcolDatabase.Name = "vgrdcolDatabase";
            this.vgrdcolDatabase.OptionsRow.AllowFocus = false;
            this.vgrdcolDatabase.Properties.Caption = "Database:";
            this.vgrdcolDatabase.Properties.FieldName = "ParsingDatabase";
            this.vgrdcolDatabase.Properties.ReadOnly = true;
            // 
            // vgrdcolUser
            // 
            this.vgrdcolUser.Appearance.Options.UseTextOptions = true;
            this.vgrdcolUser.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.vgrdcolUser.Name = "vgrdcolUser";
            this.vgrdcolUser.OptionsRow.AllowFocus = false;
            this.vgrdcolUser.Properties.Caption = "User:";
            this.vgrdcolUser.Properties.FieldName = "ParsingSchema";
            this.vgrdcolUser.Properties.ReadOnly = true;
            // 
            // vgrdcolEliDupSql
            // 
            this.vgrdcolEliDupSql.Appearance.Options.UseTextOptions = true;
            this.vgrdcolEliDupSql.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.vgrdcolEliDupSql.Name = "vgrdcolEliDupSql";
            this.vgrdcolEliDupSql.OptionsRow.AllowFocus = false;
            this.vgrdcolEliDupSql.Properties.Caption = "Eliminate Duplicate SQL:";
            this.vgrdcolEliDupSql.Properties.FieldName = "EliminSQL";
            this.vgrdcolEliDupSql.Properties.ReadOnly = true;
            // 
            // vgrdcolSimple_sql
            // 
            this.vgrdcolSimple_sql.Appearance.Options.UseTextOptions = true;
            this.vgrdcolSimple_sql.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.vgrdcolSimple_sql.Name = "vgrdcolSimple_sql";
            this.vgrdcolSimple_sql.OptionsRow.AllowFocus = false;
            this.vgrdcolSimple_sql.Properties.Caption = "Simple SQL Count:";
            this.vgrdcolSimple_sql.Properties.FieldName = "SimpleSqlNum";
            this.vgrdcolSimple_sql.Properties.ReadOnly = true;
            // 
            // vgrdcolComplex_sql
            // 
            this.vgrdcolComplex_sql.Appearance.Options.UseTextOptions = true;
            this.vgrdcolComplex_sql.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.vgrdcolComplex_sql.Name = "vgrdcolComplex_sql";
            this.vgrdcolComplex_sql.OptionsRow.AllowFocus = false;
            this.vgrdcolComplex_sql.Properties.Caption = "Complex SQL Count:";
            this.vgrdcolComplex_sql.Properties.FieldName = "ComplexSqlNum";
            this.vgrdcolComplex_sql.Properties.ReadOnly = true;
            // 
            // vgrdcolProblem_sql
            // 
            this.vgrdcolProblem_sql.Appearance.Options.UseTextOptions = true;
            this.vgrdcolProblem_sql.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.vgrdcolProblem_sql.Name = "vgrdcolProblem_sql";
            this.vgrdcolProblem_sql.OptionsRow.AllowFocus = false;
            this.vgrdcolProblem_sql.Properties.Caption = "Problematic SQL Count:";
            this.vgrdcolProblem_sql.Properties.FieldName = "ProblemSqlNum";
            this.vgrdcolProblem_sql.Properties.ReadOnly = true;
            // 
            // vgrdcolInvalid_sql
            // 
            this.vgrdcolInvalid_sql.Appearance.Options.UseTextOptions = true;
            this.vgrdcolInvalid_sql.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.vgrdcolInvalid_sql.Name = "vgrdcolInvalid_sql";
            this.vgrdcolInvalid_sql.OptionsRow.AllowFocus = false;
            this.vgrdcolInvalid_sql.Properties.Caption = "Invalid SQL Count:";
            this.vgrdcolInvalid_sql.Properties.FieldName = "InvalidSqlNum";
            this.vgrdcolInvalid_sql.Properties.ReadOnly = true;
            // 
            // vgrdcolStart_time
            // 
            this.vgrdcolStart_time.Appearance.Options.UseTextOptions = true;
            this.vgrdcolStart_time.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.vgrdcolStart_time.Name = "vgrdcolStart_time";
            this.vgrdcolStart_time.OptionsRow.AllowFocus = false;
            this.vgrdcolStart_time.Properties.Caption = "Date Scanned:";
            this.vgrdcolStart_time.Properties.FieldName = "StartScanTime";
            this.vgrdcolStart_time.Properties.Format.FormatString = "G";
            this.vgrdcolStart_time.Properties.Format.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.vgrdcolStart_time.Properties.ReadOnly = true;
            this.vgrdcolStart_time.Properties.Value = "<Null>";
            // 
            // vgrdcolDuration
            // 
            this.vgrdcolDuration.Appearance.Options.UseTextOptions = true;
            this.vgrdcolDuration.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.vgrdcolDuration.Name = "vgrdcolDuration";
            this.vgrdcolDuration.OptionsRow.AllowFocus = false;
            this.vgrdcolDuration.Properties.Caption = "Duration of Scan:";
            this.vgrdcolDuration.Properties.FieldName = "DurationScanTime";
            this.vgrdcolDuration.Properties.ReadOnly = true;
            // 
            // vgrdcolTempTable
            // 
            this.vgrdcolTempTable.Appearance.Options.UseTextOptions = true;
            this.vgrdcolTempTable.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.vgrdcolTempTable.Name = "vgrdcolTempTable";
            this.vgrdcolTempTable.Properties.Caption = "Temp Table:";
            this.vgrdcolTempTable.Properties.FieldName = "HasTempTable";
            this.vgrdcolTempTable.Properties.Value = "<Null>";
            // 
            // vgrdcolComments
            // 
            this.vgrdcolComments.Appearance.Options.UseTextOptions = true;
            this.vgrdcolComments.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.vgrdcolComments.Name = "vgrdcolComments";
            this.vgrdcolComments.Properties.Caption = "User Comments:";
            this.vgrdcolComments.Properties.FieldName = "Comments";
            this.vgrdcolComments.Properties.ReadOnly = true;
            this.vgrdcolComments.Properties.RowEdit = this.repVGridUserComment;
            // 
            // toolWindowContainer4
            // 
            this.toolWindowContainer4.Controls.Add(this.tlwJobList);
            this.toolWindowContainer4.Dock = System.Windows.Forms.DockStyle.Top;
            this.toolWindowContainer4.DockManager = this.dockManager1;
            this.toolWindowContainer4.Location = new System.Drawing.Point(0, 0);
            this.toolWindowContainer4.Name = "toolWindowContainer4";
            this.toolWindowContainer4.Size = new System.Drawing.Size(1036, 264);
            this.toolWindowContainer4.TabIndex = 15;
            // 
            // pumScanJobsGrid
            // 
            this.pumScanJobsGrid.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnScanJobs),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnScanAbort),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnAbortSelected),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnDeleteJobs),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnBMFSelected, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnManageAllTempTable, true)});
            this.pumScanJobsGrid.Manager = this.barManagerJobList;
            this.pumScanJobsGrid.Name = "pumScanJobsGrid";
            // 
            // tlwSQLClassification
            // 
            this.tlwSQLClassification.AutoScroll = true;
            this.tlwSQLClassification.AutoScrollMinSize = new System.Drawing.Size(300, 250);
            this.tlwSQLClassification.Controls.Add(this.chtClassification);
            this.tlwSQLClassification.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlwSQLClassification.DockedSize = new System.Drawing.Size(557, 200);
            this.tlwSQLClassification.DockManager = this.dockManager1;
            this.tlwSQLClassification.Key = "tlwSQLClassification";
            this.tlwSQLClassification.Location = new System.Drawing.Point(0, 20);
            this.tlwSQLClassification.Name = "tlwSQLClassification";
            this.tlwSQLClassification.Size = new System.Drawing.Size(557, 256);
            this.tlwSQLClassification.TabIndex = 0;
            this.tlwSQLClassification.Text = "SQL Classification";
            this.tlwSQLClassification.Resize += new System.EventHandler(this.twlSQLClassification_Resize);
            // 
            // chtClassification
            // 
            simpleDiagram1.CustomPanel = null;
            simpleDiagram1.EqualPieSize = false;
            this.chtClassification.Diagram = simpleDiagram1;
            this.chtClassification.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chtClassification.Legend.AlignmentHorizontal = DevExpress.XtraCharts.LegendAlignmentHorizontal.Center;
            this.chtClassification.Legend.AlignmentVertical = DevExpress.XtraCharts.LegendAlignmentVertical.BottomOutside;
            this.chtClassification.Legend.Direction = DevExpress.XtraCharts.LegendDirection.LeftToRight;
            this.chtClassification.Location = new System.Drawing.Point(0, 0);
            this.chtClassification.Name = "chtClassification";
            this.chtClassification.PaletteName = "Palette 1";
            this.chtClassification.PaletteRepository.Add("Palette 1", new DevExpress.XtraCharts.Palette("Palette 1", DevExpress.XtraCharts.PaletteScaleMode.Repeat, new DevExpress.XtraCharts.PaletteEntry[] {
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(0)))), ((int)(((byte)(0))))), System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))))),
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(255)))), ((int)(((byte)(1))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(255)))), ((int)(((byte)(1)))))),
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(179))))), System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(179)))))),
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(177)))), ((int)(((byte)(255))))), System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(177)))), ((int)(((byte)(255)))))),
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(181))))), System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(181)))))),
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.Silver, System.Drawing.Color.Silver),
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(211)))), ((int)(((byte)(230))))), System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(211)))), ((int)(((byte)(230))))))}));
            this.chtClassification.PaletteRepository.Add("paletteNoData", new DevExpress.XtraCharts.Palette("paletteNoData", DevExpress.XtraCharts.PaletteScaleMode.Repeat, new DevExpress.XtraCharts.PaletteEntry[] {
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(214)))), ((int)(((byte)(214))))), System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(214)))), ((int)(((byte)(214))))))}));
            pieSeriesLabel1.Border.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            pieSeriesLabel1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            pieSeriesLabel1.LineVisible = true;
            piePointOptions1.ValueNumericOptions.Format = DevExpress.XtraCharts.NumericFormat.Percent;
            pieSeriesLabel1.PointOptions = piePointOptions1;
            pieSeriesLabel1.Position = DevExpress.XtraCharts.PieSeriesLabelPosition.TwoColumns;
            pieSeriesLabel1.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            series1.Label = pieSeriesLabel1;
            piePointOptions2.PointView = DevExpress.XtraCharts.PointView.Undefined;
            piePointOptions2.ValueNumericOptions.Format = DevExpress.XtraCharts.NumericFormat.Percent;
            series1.LegendPointOptions = piePointOptions2;
            series1.Name = "serClassificatic";
            series1.Points.AddRange(new DevExpress.XtraCharts.SeriesPoint[] {
            seriesPoint1,
            seriesPoint2,
            seriesPoint3,
            seriesPoint4});
            series1.SynchronizePointOptions = false;
            pieSeriesView4.ExplodeMode = DevExpress.XtraCharts.PieExplodeMode.UsePoints;
            pieSeriesView4.RuntimeExploding = false;
            series1.View = pieSeriesView4;
            pieSeriesLabel2.BackColor = System.Drawing.Color.Transparent;
            pieSeriesLabel2.Border.Visible = false;
            pieSeriesLabel2.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            pieSeriesLabel2.LineVisible = false;
            pieSeriesLabel2.Position = DevExpress.XtraCharts.PieSeriesLabelPosition.Inside;
            pieSeriesLabel2.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            series2.Label = pieSeriesLabel2;
            series2.LabelsVisibility = DevExpress.Utils.DefaultBoolean.False;
            series2.Name = "serNoData";
            series2.Points.AddRange(new DevExpress.XtraCharts.SeriesPoint[] {
            seriesPoint5});
            pieSeriesView5.RuntimeExploding = false;
            series2.View = pieSeriesView5;
            series2.Visible = false;
            this.chtClassification.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series1,
        series2};
            pieSeriesLabel7.LineVisible = true;
            this.chtClassification.SeriesTemplate.Label = pieSeriesLabel7;
            pieSeriesView6.RuntimeExploding = false;
            this.chtClassification.SeriesTemplate.View = pieSeriesView6;
            this.chtClassification.Size = new System.Drawing.Size(557, 256);
            this.chtClassification.TabIndex = 0;
            chartTitle1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartTitle1.Text = "Number of SQL by Classification of Selected Job";
            chartTitle2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartTitle2.Text = "(Total Number of SQL:)";
            this.chtClassification.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] {
            chartTitle1,
            chartTitle2});
            this.chtClassification.ObjectHotTracked += new DevExpress.XtraCharts.HotTrackEventHandler(this.chtClassification_ObjectHotTracked);
            this.chtClassification.CustomDrawSeriesPoint += new DevExpress.XtraCharts.CustomDrawSeriesPointEventHandler(this.chtClassification_CustomDrawSeriesPoint);
            this.chtClassification.Paint += new System.Windows.Forms.PaintEventHandler(this.chtClassification_Paint);
            this.chtClassification.MouseLeave += new System.EventHandler(this.chtClassification_MouseLeave);
            // 
            // toolWindowContainer5
            // 
            this.toolWindowContainer5.Controls.Add(this.tlwSQLClassification);
            this.toolWindowContainer5.Dock = System.Windows.Forms.DockStyle.Left;
            this.toolWindowContainer5.DockManager = this.dockManager1;
            this.toolWindowContainer5.Location = new System.Drawing.Point(0, 264);
            this.toolWindowContainer5.Name = "toolWindowContainer5";
            this.toolWindowContainer5.Size = new System.Drawing.Size(561, 276);
            this.toolWindowContainer5.TabIndex = 20;
            // 
            // tlwJobDetail
            // 
            this.tlwJobDetail.AutoScroll = true;
            this.tlwJobDetail.AutoScrollMinSize = new System.Drawing.Size(458, 520);
            this.tlwJobDetail.Controls.Add(this.panel1);
            this.tlwJobDetail.Controls.Add(this.devExpressPopupContainerControl1);
            this.tlwJobDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlwJobDetail.DockedSize = new System.Drawing.Size(475, 276);
            this.tlwJobDetail.DockManager = this.dockManager1;
            this.tlwJobDetail.Key = "tlwJobDetail";
            this.tlwJobDetail.Location = new System.Drawing.Point(0, 20);
            this.tlwJobDetail.Name = "tlwJobDetail";
            this.tlwJobDetail.Size = new System.Drawing.Size(475, 256);
            this.tlwJobDetail.TabIndex = 0;
            this.tlwJobDetail.Text = "Job Detail Information";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.vgrdControlJobDetail);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(20);
            this.panel1.Size = new System.Drawing.Size(458, 520);
            this.panel1.TabIndex = 22;
            // 
            // devExpressPopupContainerControl1
            // 
            this.devExpressPopupContainerControl1.Controls.Add(this.clbShowCardViewColumn);
            this.devExpressPopupContainerControl1.Location = new System.Drawing.Point(239, 18);
            this.devExpressPopupContainerControl1.Name = "devExpressPopupContainerControl1";
            this.devExpressPopupContainerControl1.Size = new System.Drawing.Size(153, 162);
            this.devExpressPopupContainerControl1.TabIndex = 40;
            // 
            // clbShowCardViewColumn
            // 
            this.clbShowCardViewColumn.CheckOnClick = true;
            this.clbShowCardViewColumn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clbShowCardViewColumn.Location = new System.Drawing.Point(0, 0);
            this.clbShowCardViewColumn.Name = "clbShowCardViewColumn";
            this.clbShowCardViewColumn.Size = new System.Drawing.Size(153, 162);
            this.clbShowCardViewColumn.TabIndex = 0;
            this.clbShowCardViewColumn.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.clbShowCradViewColumn_ItemCheck);
            // 
            // toolWindowContainer1
            // 
            this.toolWindowContainer1.Controls.Add(this.tlwJobDetail);
            this.toolWindowContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolWindowContainer1.DockManager = this.dockManager1;
            this.toolWindowContainer1.Location = new System.Drawing.Point(561, 264);
            this.toolWindowContainer1.Name = "toolWindowContainer1";
            this.toolWindowContainer1.Size = new System.Drawing.Size(475, 276);
            this.toolWindowContainer1.TabIndex = 21;
            // 
            // iglJobType
            // 
            this.iglJobType.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("iglJobType.ImageStream")));
            this.iglJobType.TransparentColor = System.Drawing.Color.Transparent;
            this.iglJobType.Images.SetKeyName(0, "qso_scanning-file.png");
            this.iglJobType.Images.SetKeyName(1, "database.png");
            this.iglJobType.Images.SetKeyName(2, "qso_scanning-inspector.png");
            this.iglJobType.Images.SetKeyName(3, "PALogo.png");
            this.iglJobType.Images.SetKeyName(4, "qso_Buffer.png");
            // 
            // popUserAction
            // 
            this.popUserAction.Manager = this.barManagerJobList;
            this.popUserAction.Name = "popUserAction";
            // 
            // btnScan
            // 
            this.btnScan.Caption = "Scan";
            this.btnScan.Hint = "Scan selected jobs";
            this.btnScan.Id = 59;
            this.btnScan.ImageIndex = 0;
            this.btnScan.Name = "btnScan";
            this.btnScan.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            this.btnScan.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnScanSelected_ItemClick);
            // 
            // ucScanJobMidUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.toolWindowContainer1);
            this.Controls.Add(this.toolWindowContainer5);
            this.Controls.Add(this.toolWindowContainer4);
            this.Name = "ucScanJobMidUI";
            this.Size = new System.Drawing.Size(1036, 540);
            this.Load += new System.EventHandler(this.ucScannerUI_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ScanDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblScanJob)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDatabases)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblConnection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblShowCardViewColumnList)).EndInit();
            this.tlwJobList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlScanJobGrid)).EndInit();
            this.pnlScanJobGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pccJobExplain)).EndInit();
            this.pccJobExplain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.menJobExplain.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdScanJobs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdViewScanJob)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit_Connection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoExEdit_Comments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit_Database)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit_Schema)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit_EliDupSQL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pceJobExplain.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerJobList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMRUEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar_Working)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMarqueeProgressBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popBMFMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popDeleteJobMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vgrdControlJobDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repVGridUserComment)).EndInit();
            this.toolWindowContainer4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pumScanJobsGrid)).EndInit();
            this.tlwSQLClassification.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(simpleDiagram1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesView4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesView5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesLabel7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesView6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chtClassification)).EndInit();
            this.toolWindowContainer5.ResumeLayout(false);
            this.tlwJobDetail.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.devExpressPopupContainerControl1)).EndInit();
            this.devExpressPopupContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.clbShowCardViewColumn)).EndInit();
            this.toolWindowContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.popUserAction)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraVerticalGrid.Rows.EditorRow vgrdcolPAProgramName;
        private ActiproSoftware.UIStudio.Dock.DockManager dockManager1;
        private System.Data.DataSet ScanDataSet;
        private System.Data.DataTable tblScanJob;
        private System.Data.DataColumn colStatus;
        private System.Data.DataColumn colInvalid_sql;
        private System.Data.DataColumn colProblem_sql;
        private System.Data.DataColumn colComplex_sql;
        private System.Data.DataColumn colSimple_sql;
        private System.Data.DataColumn colFile_size;
        private System.Data.DataColumn colStart_time;
        private System.Data.DataColumn colDuration;
        private System.Data.DataColumn colJobSubType;
        private System.Data.DataColumn colObjectOwner;
        private System.Data.DataColumn colObjectName;
        private System.Data.DataColumn colUser;
        private System.Data.DataColumn colComments;
        private System.Data.DataColumn colPAInstanceName;
        private System.Data.DataColumn colPAHostName;
        private System.Data.DataColumn colPAExecutionStartTime;
        private System.Data.DataColumn colPAExecutionEndTime;
        private System.Data.DataColumn colPAStatistic;
        private System.Data.DataColumn colPARowCount;
        private System.Data.DataColumn colPAOSUserName;
        private System.Data.DataColumn colPAProgramName;
        private System.Data.DataColumn colJobID;
        private System.Data.DataColumn colEliDupSql;
        private System.Data.DataColumn colJobType;
        private System.Data.DataColumn colDatabase;
        private System.Data.DataColumn colTempTable;
        private System.Data.DataColumn colJobHasTempTable;
        private System.Data.DataColumn colErrorMessage;
        private System.Data.DataColumn colDBName;
        private System.Data.DataColumn colConnectionProfile;
        private System.Data.DataColumn colLocation;
        private System.Data.DataColumn colStatusSubType;
        private System.Data.DataColumn colStatusLocation;
        private System.Data.DataColumn colStatusIconLocation;
        private System.Data.DataColumn colConnectionProfileForPA;
        private System.Data.DataColumn colPADatabase;
        private System.Data.DataTable tblUser;
        private System.Data.DataColumn dataColumn1;
        private System.Data.DataColumn dataColumn2;
        private System.Data.DataTable dtDatabases;
        private System.Data.DataColumn colDB_Display;
        private System.Data.DataColumn colDB_Value;
        private System.Data.DataColumn colSkipDeleteError;
        private System.Data.DataColumn colJobProcessing;
        private System.Data.DataColumn colConnectionProfileDisplay;
        private System.Data.DataColumn colProgress;
        private System.Data.DataColumn colTempFileSize;
        private System.Data.DataTable tblConnection;
        private System.Data.DataColumn colServer;
        private System.Data.DataColumn colUser_Connection;
        private System.Data.DataColumn colAuthentication;
        private System.Data.DataColumn colprofileString;
        private System.Data.DataColumn colLookupDisplay;
        private System.Data.DataColumn colDefaultDatabase;
        private ActiproSoftware.UIStudio.Dock.ToolWindow tlwJobList;
        private Quest.Tuning.Common.DevExpressGridControl grdScanJobs;
        private Quest.Tuning.Common.DevExpressAdvBandedGridView grdViewScanJob;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn grdcolStatus;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn grdcolSimple_sql;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn grdcolComplex_sql;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn grdcolProblem_sql;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn grdcolInvalid_sql;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn grdcolFile_size;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn grdcolStart_time;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn grdcolObjectName;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn grdcolUser;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn grdcolComments;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn grdcolDuration;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn grdcolJobType;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn grdcolLocation;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn grdcolDatabase;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn grdcolConnectionProfile;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn grdcolElidupSql;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn grdcolTemptable;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn grdcolStatusIcon;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        private System.Windows.Forms.ImageList iglActions;
        private System.Windows.Forms.Timer timerWorking;
        private DevExpress.XtraBars.BarManager barManagerJobList;
        private DevExpress.XtraBars.Bar barJobList;
        private DevExpress.XtraBars.BarButtonItem btnScanAbort;
        private DevExpress.XtraBars.BarButtonItem btnManageAllTempTable;
        private DevExpress.XtraBars.BarButtonItem btnBMFSelected;
        private DevExpress.XtraBars.BarButtonItem barShowExplain;
        private DevExpress.XtraBars.BarButtonItem barShowError;
        private DevExpress.XtraBars.BarButtonItem barStartScan;
        private DevExpress.XtraBars.BarButtonItem barAborting;
        private DevExpress.XtraBars.BarButtonItem barStartScanforError;
        private DevExpress.XtraBars.BarButtonItem barStartScanforChangeSchema;
        private DevExpress.XtraBars.BarButtonItem btnJobReport;
        private DevExpress.XtraBars.BarButtonItem btnScanJobs;
        private DevExpress.XtraBars.BarButtonItem btnDeleteJobs;
        private DevExpress.XtraBars.BarButtonItem btnAbortSelected;
        private DevExpress.XtraBars.BarButtonItem barBtnSentToOptIdx;
        private DevExpress.XtraBars.BarButtonItem btnScanMenu;
        private DevExpress.XtraEditors.Repository.RepositoryItemMRUEdit repositoryItemMRUEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit4;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar_Working;
        private DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar repositoryItemMarqueeProgressBar1;
        private System.Windows.Forms.SaveFileDialog BMFSaveFileDialog;
        private DevExpress.XtraBars.PopupMenu popBMFMenu;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.HelpProvider hpScanner;
        private DevExpress.XtraBars.PopupMenu popDeleteJobMenu;
        private System.Windows.Forms.Timer timerGoBackForth;
        private Quest.Tuning.Common.DevExpressVGridControl vgrdControlJobDetail;
        private DevExpress.XtraVerticalGrid.Rows.CategoryRow categoryRow1;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow vgrdcolObjectName;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow vgrdcolPAConnection;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow vgrdcolPADatabase;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow vgrdcolPAInstanceName;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow vgrdcolPAHostName;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow vgrdcolPAOsUserName;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow vgrdcolPAExecutionStartTime;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow vgrdcolPAExecutionEndTime;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow vgrdcolPARowCount;
        private DevExpress.XtraVerticalGrid.Rows.CategoryRow categoryRow2;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow vgrdcolFile_size;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow vgrdcolJobType;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow vgrdcolLocation;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow vgrdcolStatus;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow vgrdcolConnectionProfileDisplay;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow vgrdcolDatabase;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow vgrdcolUser;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow vgrdcolEliDupSql;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow vgrdcolSimple_sql;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow vgrdcolComplex_sql;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow vgrdcolProblem_sql;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow vgrdcolInvalid_sql;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow vgrdcolStart_time;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow vgrdcolDuration;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow vgrdcolTempTable;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow vgrdcolComments;
        private ActiproSoftware.UIStudio.Dock.ToolWindowContainer toolWindowContainer4;
        private DevExpress.XtraBars.PopupMenu pumScanJobsGrid;
        private ActiproSoftware.UIStudio.Dock.ToolWindow tlwSQLClassification;
        private DevExpress.XtraCharts.ChartControl chtClassification;
        private ActiproSoftware.UIStudio.Dock.ToolWindowContainer toolWindowContainer5;
        private ActiproSoftware.UIStudio.Dock.ToolWindow tlwJobDetail;
        private DevExpress.Utils.ToolTipController toolTipControllerGrid;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ImageList iglJobType;
        private DevExpress.XtraEditors.PanelControl pnlScanJobGrid;
        private ActiproSoftware.UIStudio.Dock.ToolWindowContainer toolWindowContainer1;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit repVGridUserComment;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit_Database;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit_Schema;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit_EliDupSQL;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit repositoryItemMemoExEdit_Comments;
        private DevExpress.XtraEditors.PopupContainerControl pccJobExplain;
        private DevExpress.XtraEditors.MemoEdit menJobExplain;
        private DevExpress.XtraEditors.PopupContainerEdit pceJobExplain;
        private DevExpress.XtraEditors.CheckedListBoxControl clbShowCardViewColumn;
        private DevExpress.XtraEditors.PopupContainerControl devExpressPopupContainerControl1;
        private DevExpress.XtraBars.PopupMenu popUserAction;
        private DevExpress.XtraBars.BarButtonItem btnScan;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private System.Data.DataTable tblShowCardViewColumnList;
        private System.Data.DataColumn colColumnDisplayName;
        private System.Data.DataColumn colColumnValue;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit_Connection;
    }
}
