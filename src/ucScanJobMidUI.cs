using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.Data;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.SQLSvr.Common;
using Quest.Tuning.MessageBox;
using System.Threading;
using Quest.Tuning.Common.Business.DebugLog;
using System.Text.RegularExpressions;

namespace Quest.Tuning.SQLSvr.Scanner
{
    public partial class ucScanJobMidUI : BaseUserControlMidLvl 
    {
        
        private const string fileScannerLayout = "ScannerJobLayout.xml";
		private const string filebarJobList = "ScannerJobBar.xml";
		private const string filegridScanJob = "ScannerJobGrid.xml";
		private const string filecardViewScanJob = "ScannerJobDetailView.xml";

        private const int C_TextFlashingTimerInterval = 3000;
        private const int imgIdxNoImage = -1;
        private const int imgIdxOpening = 0;
        private const int imgIdxInQueue = 1;
        private const int imgIdxComplete = 2;
        private const int imgIdxAbort = 3;
        private const int imgIdxError = 4;
        private const int imgIdxWorking = 6;
        private const int imgIdAborting = 7;
		private const int imgidBlank = 8;

        private ScanJobs FCurrentJobList = new ScanJobs();
        private List<ScanJob> FSelectedJobRows = new List<ScanJob>();

        private Group FSelectedGroup = null;
        private TScanDBAccessHelper fScanDBAccessHelper = null;
        /// <summary>
        /// Lazily creates one shared helper, then retargets it on every read to the focused job's
        /// connection profile. Callers therefore always get a helper pointed at the current row's
        /// server, not the one that was focused when it was created.
        /// </summary>
        private TScanDBAccessHelper DBAccessHelper
        {
            get
            {
                if (fScanDBAccessHelper == null)
                {
                    fScanDBAccessHelper = new TScanDBAccessHelper();
                }

                // A negative FocusedRowHandle means no data row has focus. The helper then keeps
                // whatever profile it held from the last focused job, or none if it was just
                // created.
                if (grdViewScanJob.FocusedRowHandle >= 0)
                {
                    // Assumes every grid row is a ScanJob. Any other row object makes "as" yield
                    // null, and the next line throws.
                    ScanJob job = grdViewScanJob.GetRow(grdViewScanJob.FocusedRowHandle) as ScanJob;
                    string currentConnectionProfile = job.ConnectionProfile;
                    // Reassigns the profile only when the focused job's profile differs, so
                    // repeated reads for the same job leave the helper's connection setting
                    // untouched.
                    if (fScanDBAccessHelper.ProfileString != currentConnectionProfile)
                    {
                        fScanDBAccessHelper.ProfileString = currentConnectionProfile;
                    }
                }
                return fScanDBAccessHelper;
            }
        }

        private string SelectedDB
        {
            get
            {
                string resultDB = "";
                // The cell is read twice, once for the null test and once for the value. A null
                // cell leaves resultDB empty, which then takes the fallback below.
                if (grdViewScanJob.GetFocusedRowCellValue(grdcolDatabase) != null)
                {
                    resultDB = grdViewScanJob.GetFocusedRowCellValue(grdcolDatabase).ToString();
                }
                // An empty cell and the placeholder rcScanner.DefaultDatabase are treated alike.
                // Both fall back to the helper's current database for the focused job's profile.
                if (resultDB == "" || resultDB == rcScanner.DefaultDatabase)
                {
                    resultDB = DBAccessHelper.CurrentDatabase;
                }

                return resultDB;
            }
        }

        private string SelectedSchema
        {
            get
            {
                string resultSchema = "";
                // The schema comes from the same grdcolUser column that SelectedUser reads. Only
                // the fallback differs: CurrentSchema here, CurrentUser there.
                if (grdViewScanJob.GetFocusedRowCellValue(grdcolUser) != null)
                {
                    resultSchema = grdViewScanJob.GetFocusedRowCellValue(grdcolUser).ToString();
                }

                if (resultSchema == "" || resultSchema == rcScanner.DefaultSchema)
                {
                    resultSchema = DBAccessHelper.CurrentSchema;
                }

                return resultSchema;
            }
        }
        
        private string SelectedUser
        {
            get
            {
                string resultUser = "";
                if (grdViewScanJob.GetFocusedRowCellValue(grdcolUser) != null)
                {
                    resultUser = grdViewScanJob.GetFocusedRowCellValue(grdcolUser).ToString();
                }
                // This compares against DefaultSchema, not a user placeholder, because the column
                // holds the schema. A row showing the default schema therefore resolves to the
                // helper's CurrentUser.
                if (resultUser == "" || resultUser == rcScanner.DefaultSchema)
                {
                    resultUser = DBAccessHelper.CurrentUser;
                }
                return resultUser;
            }
        }

        private int CurtentJobID
        {
            get
            {
                // Returns -1 when no data row is focused, so callers must treat -1 as "no job".
                // The "as ScanJob" cast below throws if the focused row is not a ScanJob.
                if (grdViewScanJob.FocusedRowHandle < 0)
                {
                    return -1;
                }
                ScanJob job = grdViewScanJob.GetFocusedRow() as ScanJob;
                return job.JobID;
            }
        }

        private TUIActionTime FActionTime = new TUIActionTime();

        private Point UserActionPoint = new Point();

        private Point ScanningLabelPoint = new Point();

        private StringFormat drawFormat = new StringFormat();

        private bool FIsGettingScanJobList = false;
        private bool FIsAddingJob = false;

        private bool FIsTabSelected = false;

        private int FAddJobCounter = 0;

        private int totalSQLClassification = 0;

        private int FRowSelectedCount;

        private RepositoryItemPopupContainerEdit FPopupContainerTempTable = null;

        private RepositoryItemPopupContainerEdit FpopupContainerPAInformation = null;

		//  Show caption flag
        private DevExpress.XtraBars.BarButtonItem btnShowCaption;

		private MemoEdit memScanningErrorMessage;

        private ucTempTableLookupCtrl ucTmpTabLookupCtrl;
        private DevExpress.XtraEditors.PopupContainerControl popTmpTabLookup; // popup container

        private DevExpress.XtraEditors.PopupContainerEdit popEditScanningError;
        private DevExpress.XtraEditors.PopupContainerControl popContainerCtrlScanningError;

        private ucPAInformationLookupCtrl ucPAInforLookupCtrl;
        private DevExpress.XtraEditors.PopupContainerControl popPAInforLookup; // popup container

        /// <summary>
        /// Chart Series for SQL Classification.
        /// </summary>
        DevExpress.XtraCharts.Series SerSQLNoData { get { return chtClassification.GetSeriesByName("serNoData"); } }

        bool FProgressBarVisable = false;
        /// <summary>
        /// hide/show progressbar on toolcaptionbar
        /// </summary>
        public bool ProgressBarVisable
        {
            get { return FProgressBarVisable; }
        }

		private bool FIsHitRow = false;	

		private string FStatusText = null;

		private bool changeColor = true;

		private Group FScanningGroup = null;

		private int FSelectedJobCount = 0;

        public string GroupStatusText
        {
            get
            {
                // The text is rebuilt only while the selected group is working. Otherwise the last
                // stored FStatusText is returned, and that stays null until a working group has
                // been seen.
                if (FSelectedGroup != null && (FSelectedGroup.GroupStatus == TScanStatus.Grp_Working ||
                    FSelectedGroup.GroupStatus == TScanStatus.Grp_WorkingNeedReviewJob))
                {
					FStatusText = string.Format(rcScanner.StatusBar_CustomText, FSelectedGroup.GroupName, "Working");
                }                

                return FStatusText;                         
            }
        }

        public int RowSelectedCount
        {
            get { return FRowSelectedCount; }
        }      

        #region Designer fields

        private System.ComponentModel.IContainer components;
        private ActiproSoftware.UIStudio.Dock.DockManager dockManager1;
        private ActiproSoftware.UIStudio.Dock.ToolWindow tlwJobList;
        private DevExpress.XtraEditors.PanelControl pnlScanJobGrid;
        private DevExpressGridControl grdScanJobs;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit_Database;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit_Schema;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit_EliDupSQL;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit repositoryItemMemoExEdit_Comments;
        private System.Windows.Forms.ImageList iglActions;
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
        private System.Data.DataColumn colPAOSUserName;
        private System.Data.DataColumn colPAProgramName;
        private System.Data.DataColumn colPAHostName;
        private System.Data.DataColumn colPAExecutionStartTime;
        private System.Data.DataColumn colPAExecutionEndTime;
        private System.Data.DataColumn colPAStatistic;
        private System.Data.DataColumn colPARowCount;
        private System.Data.DataColumn colJobID;
        private System.Data.DataColumn colProgress;
        private System.Data.DataColumn colEliDupSql;
        private System.Data.DataColumn colJobType;
        private System.Data.DataColumn colJobProcessing;
        private System.Data.DataColumn colSkipDeleteError;
        private System.Data.DataColumn colDatabase;
        private System.Data.DataColumn colTempTable;
        private System.Data.DataColumn colJobHasTempTable;
        private System.Data.DataColumn colErrorMessage;
        private System.Data.DataTable tblUser;
        private System.Data.DataColumn dataColumn1;
        private System.Data.DataColumn dataColumn2;
        private System.Data.DataTable dtDatabases;
        private System.Data.DataColumn colDB_Display;
        private System.Data.DataColumn colDB_Value;
        private System.Windows.Forms.Timer timerWorking;
        private System.Windows.Forms.HelpProvider hpScanner;
        private System.Windows.Forms.SaveFileDialog BMFSaveFileDialog;
        private DevExpress.XtraBars.PopupMenu popBMFMenu;
        private System.Windows.Forms.Timer timer1;
        private DevExpress.XtraBars.PopupMenu popDeleteJobMenu;
        private System.Windows.Forms.Timer timerGoBackForth;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarManager barManagerJobList;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar_Working;
        private DevExpress.XtraBars.Bar barJobList;
        private DevExpress.XtraBars.BarButtonItem btnScanAbort;
        private DevExpress.XtraBars.BarButtonItem btnManageAllTempTable;
        private DevExpress.XtraBars.BarButtonItem btnBMFSelected;
        private DevExpress.XtraEditors.Repository.RepositoryItemMRUEdit repositoryItemMRUEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit4;
        private ActiproSoftware.UIStudio.Dock.ToolWindowContainer toolWindowContainer4;
        private DevExpress.XtraBars.PopupMenu pumScanJobsGrid;
        private System.Data.DataColumn colDBName;
        private System.Data.DataColumn colConnectionProfile;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit_Connection;
        private System.Data.DataTable tblConnection;
        private System.Data.DataColumn colServer;
        private System.Data.DataColumn colUser_Connection;
        private System.Data.DataColumn colAuthentication;
        private System.Data.DataColumn colprofileString;
        private System.Data.DataColumn colLookupDisplay;
        private ActiproSoftware.UIStudio.Dock.ToolWindow tlwSQLClassification;
        private ActiproSoftware.UIStudio.Dock.ToolWindowContainer toolWindowContainer5;
        private DevExpress.XtraCharts.ChartControl chtClassification;
        private System.Data.DataColumn colLocation;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private DevExpress.XtraBars.PopupMenu popUserAction;
        private DevExpress.XtraBars.BarButtonItem barShowExplain;
        private DevExpress.XtraBars.BarButtonItem barShowError;
        private DevExpress.XtraBars.BarButtonItem barStartScan;
        private DevExpress.XtraBars.BarButtonItem barAborting;
        private DevExpress.XtraBars.BarButtonItem barStartScanforError;
        private DevExpress.XtraBars.BarButtonItem barStartScanforChangeSchema;
        private DevExpress.XtraEditors.MemoEdit menJobExplain;
        private DevExpress.XtraEditors.PopupContainerEdit pceJobExplain;
        private DevExpress.XtraEditors.PopupContainerControl pccJobExplain;
        private System.Data.DataColumn colStatusSubType;
        private System.Data.DataColumn colStatusLocation;
        private System.Data.DataColumn colStatusIconLocation;
        private DevExpress.XtraBars.BarButtonItem btnJobReport;
        private System.Windows.Forms.ImageList iglJobType;
        private ActiproSoftware.UIStudio.Dock.ToolWindowContainer toolWindowContainer1;
        private ActiproSoftware.UIStudio.Dock.ToolWindow tlwJobDetail;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        private DevExpressAdvBandedGridView grdViewScanJob;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn grdcolJobType;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn grdcolLocation;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn grdcolObjectName;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn grdcolFile_size;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn grdcolStatus;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn grdcolConnectionProfile;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn grdcolDatabase;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn grdcolUser;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn grdcolElidupSql;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn grdcolProblem_sql;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn grdcolComplex_sql;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn grdcolSimple_sql;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn grdcolInvalid_sql;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn grdcolStart_time;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn grdcolDuration;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn grdcolComments;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn grdcolTemptable;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn grdcolStatusIcon;
        private System.Data.DataColumn colConnectionProfileForPA;
        private DevExpressPopupContainerControl devExpressPopupContainerControl1;
        private DevExpress.XtraEditors.CheckedListBoxControl clbShowCardViewColumn;
        private System.Data.DataTable tblShowCardViewColumnList;
        private System.Data.DataColumn colColumnDisplayName;
        private System.Data.DataColumn colColumnValue;
        private System.Data.DataColumn colPADatabase;
        private System.Data.DataColumn colConnectionProfileDisplay;
        private DevExpressVGridControl vgrdControlJobDetail;
        private DevExpress.XtraVerticalGrid.Rows.CategoryRow categoryRow1;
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
        private DevExpress.XtraVerticalGrid.Rows.EditorRow vgrdcolProblem_sql;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow vgrdcolComplex_sql;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow vgrdcolSimple_sql;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow vgrdcolInvalid_sql;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow vgrdcolStart_time;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow vgrdcolDuration;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow vgrdcolComments;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow vgrdcolObjectName;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit repVGridUserComment;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow vgrdcolTempTable;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow vgrdcolPAProgramName;
        private DevExpress.XtraBars.BarButtonItem btnScanJobs;
        private DevExpress.XtraBars.BarButtonItem btnDeleteJobs;
        private DevExpress.XtraBars.BarButtonItem btnAbortSelected;
        private DevExpress.XtraBars.BarButtonItem btnScan;
        private DevExpress.XtraBars.BarButtonItem btnScanMenu;
        private System.Data.DataColumn colTempFileSize;
        private DevExpress.Utils.ToolTipController toolTipControllerGrid;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
        private DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar repositoryItemMarqueeProgressBar1;
        private DevExpress.XtraBars.BarButtonItem barBtnSentToOptIdx;
        private System.Data.DataColumn colDefaultDatabase;

        #endregion Designer fields

        public ucScanJobMidUI()
        {
            InitializeComponent();

            // Popup setup, event hookups and font subscription are skipped in the designer. They
            // create runtime controls and attach to shared static events.
            if (!DesignMode)
            {
                // These run after InitializeComponent because they add controls to this.Controls
                // and reference designer-created grid columns and the bar manager.
                InitTempTablePopupControl();
                InitScanningErrorContainerCtrl();
                InitPAInformationPopupControl();
                btnShowCaption = TCommonPopupActions.ToolBar.AttachShowCaptionMenuItem(barManagerJobList);
                // This subscribes to a static event, so the static publisher keeps a reference to
                // this instance for as long as the subscription stays.
                TCommonPopupActions.OnColumnPopupforMultipleRow += new EventHandler(TCommonPopupActions_OnColumnPopupforMultipleRow);
                InitShowCardViewColumnList();
                CustomFontUtil.Subscribe(CustomFontUserType.Grid, grdViewScanJob);
            }
        }

        #region Dispose

        /// <summary>
        /// Releases unmanaged resources and performs other cleanup operations before the
        /// <see cref="ucScanJobMidUI"/> is reclaimed by garbage collection.
        /// </summary>
        ~ucScanJobMidUI()
        {
            // A finalizer runs on the finalizer thread, so disposing child controls here touches
            // window handles outside the UI thread. The log lines bracket that work.
            TBaseLogMessage.SendLog(LogCategory.Debugging, "Begin: ~ScannerUI");

            // Disposing a control removes it from its parent's Controls. Enumerating Controls
            // while disposing its members can therefore change the collection during the loop.
            foreach (Control c in Controls)
            {
                c.Dispose();
            }

            TBaseLogMessage.SendLog(LogCategory.Debugging, "Done: ~ScannerUI");
        }

        #endregion Dispose
        

		private void initHelp()
		{
			// If we are in the design environment
			if (DesignMode)
				return ;

			// The namespace must be set before topics are assigned, because each topic refers to a
			// page inside this help file.
			this.hpScanner.HelpNamespace = TSqlsvrCommon.GetSqlHelpFile();
			THelpFile.AssignHelpTopic(this.hpScanner, grdScanJobs, HelpTopics.Scanner);
			THelpFile.AssignHelpTopic(this.hpScanner, tlwJobList, HelpTopics.Scanner);
			THelpFile.AssignHelpTopic(this.hpScanner, tlwSQLClassification, HelpTopics.ScannerClassification);
            THelpFile.AssignHelpTopic(this.hpScanner, tlwJobDetail, HelpTopics.Scanner);
			// The job detail grid and the panel share the Scanner topic. Only the classification
			// window maps to ScannerClassification.
			THelpFile.AssignHelpTopic(this.hpScanner, vgrdControlJobDetail, HelpTopics.Scanner);
			THelpFile.AssignHelpTopic(this.hpScanner, this.panel1, HelpTopics.Scanner);
		}

        #region TempTableManager

        private frmTempTableManager FfrmTempTableManager;  

        private void InitTempTablePopupControl()
        {
            TBaseLogMessage.SendLog(LogCategory.Debugging, "Begin: InitTempTablePopupControl");
            try
            {
                // The popup control is created in code rather than by the designer. It is attached
                // to the temp-table repository editor below.
                this.popTmpTabLookup = new DevExpress.XtraEditors.PopupContainerControl();
                
                //pop is not in any container, so need to set width and height
                this.popTmpTabLookup.Width = 300;
                // Because nothing docks or lays out the popup, it needs an explicit 300x200 size,
                // or it would open at its default size.
                this.popTmpTabLookup.Height = 200;
                // Adding the popup to this control's Controls ties its lifetime and handle to this
                // control. Being added is also what lets it be parented for display.
                this.Controls.Add(popTmpTabLookup);

                //init control
                this.ucTmpTabLookupCtrl = new ucTempTableLookupCtrl();
                // These switches hide the optimize, SQL Inspector and repository actions in the
                // embedded SQL editor, so the temp-table popup only shows SQL and cannot start
                // jobs from inside a grid cell.
                ucTmpTabLookupCtrl.SQLTextEditor.ShowOpenInSQLInspectorMenuItem = false;
                ucTmpTabLookupCtrl.SQLTextEditor.ShowOptimizeBatchMenuItem = false;
                ucTmpTabLookupCtrl.SQLTextEditor.ShowOptimizeGroupMenuItem = false;
                ucTmpTabLookupCtrl.SQLTextEditor.ShowOptimizeInQueueBtn = false;
                ucTmpTabLookupCtrl.SQLTextEditor.ShowOptimizeInSQLabBtn = false;
                ucTmpTabLookupCtrl.SQLTextEditor.ShowSavetoRepositoryBtn = false;


                this.popTmpTabLookup.Controls.Add(this.ucTmpTabLookupCtrl);
                // Docking is set after the control is added, so it fills the 300x200 popup.
                this.ucTmpTabLookupCtrl.Dock = System.Windows.Forms.DockStyle.Fill;

                this.FPopupContainerTempTable = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
                // The repository item only wraps the shared popup. Every grid cell that uses this
                // editor opens the same popTmpTabLookup instance.
                this.FPopupContainerTempTable.PopupControl = this.popTmpTabLookup;
                // QueryPopUp can cancel opening. QueryResultValue and QueryDisplayText map between
                // the popup's contents and the cell's stored value and text.
                this.FPopupContainerTempTable.QueryPopUp += new System.ComponentModel.CancelEventHandler(FPopupContainerTempTable_QueryPopUp);
                // NullText is what shows in a cell with no value. Here that is the translated "has
                // temp table list" prompt.
                this.FPopupContainerTempTable.NullText = LangTran("HasTempTableList");

                this.FPopupContainerTempTable.QueryResultValue += new DevExpress.XtraEditors.Controls.QueryResultValueEventHandler(FPopupContainerTempTable_QueryResultValue);
                this.FPopupContainerTempTable.QueryDisplayText += new DevExpress.XtraEditors.Controls.QueryDisplayTextEventHandler(FPopupContainerTempTable_QueryDisplayText);
            }
            finally
            {
                TBaseLogMessage.SendLog(LogCategory.Debugging, "End: InitTempTablePopupControl");
            }
        }

        #endregion

        private void InitPAInformationPopupControl()
        {
            TBaseLogMessage.SendLog(LogCategory.Debugging, "Begin: InitPAInformationPopupControl");
            try
            {
                this.popPAInforLookup = new DevExpress.XtraEditors.PopupContainerControl();

                //pop is not in any container, so need to set width and height
                this.popPAInforLookup.Width = 300;
                // This has the same fixed sizing as the temp-table popup, but is 180 high instead
                // of 200.
                this.popPAInforLookup.Height = 180;
                this.Controls.Add(popPAInforLookup);

                //init control
                this.ucPAInforLookupCtrl = new ucPAInformationLookupCtrl();
                this.popPAInforLookup.Controls.Add(this.ucPAInforLookupCtrl);
                this.ucPAInforLookupCtrl.Dock = System.Windows.Forms.DockStyle.Fill;

                // The object name column is made editable here so that the popup editor can open
                // in it. A read-only column would not let its in-place editor drop down.
                grdcolObjectName.OptionsColumn.AllowEdit = true;
                grdcolObjectName.OptionsColumn.ReadOnly = false;

                this.FpopupContainerPAInformation = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
                this.FpopupContainerPAInformation.PopupControl = this.popPAInforLookup;
                this.FpopupContainerPAInformation.QueryPopUp += new System.ComponentModel.CancelEventHandler(FpopupContainerPAInformation_QueryPopUp);
                // This is translated with the current UI culture at construction time. A later
                // culture change is not reflected in this NullText.
                this.FpopupContainerPAInformation.NullText = TLangTran.Text(ScannerLangTranNames.PASelectionCriteria,
                    System.Threading.Thread.CurrentThread.CurrentUICulture);
            }
            finally
            {
                TBaseLogMessage.SendLog(LogCategory.Debugging, "End: InitPAInformationPopupControl");
            }
        }

        private void InitScanningErrorContainerCtrl()
        {
            this.popContainerCtrlScanningError = new DevExpress.XtraEditors.PopupContainerControl();
            // AutoSize lets the error popup size itself from its contents, unlike the two lookup
            // popups, which have fixed sizes.
            this.popContainerCtrlScanningError.AutoSize = true;

            this.memScanningErrorMessage = new DevExpress.XtraEditors.MemoEdit();
            // The memo is read-only, so the error text can be selected and copied but not edited.
            this.memScanningErrorMessage.Properties.ReadOnly = true;

            this.popContainerCtrlScanningError.Controls.Add(this.memScanningErrorMessage);
            this.memScanningErrorMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Controls.Add(popContainerCtrlScanningError);

            this.popEditScanningError = new DevExpress.XtraEditors.PopupContainerEdit();
            // This hidden PopupContainerEdit hosts the error popup. It is never shown itself and
            // only serves to open popContainerCtrlScanningError.
            this.Controls.Add(popEditScanningError);
            this.popEditScanningError.Properties.PopupControl = popContainerCtrlScanningError;
            this.popEditScanningError.Visible = false;
        }

        #region language translate

        /// <summary>                                     ///SQLOPT-30031 - CR10585  
        /// Gets the translated language string by key.
        /// </summary>
        private static String LangTran(string key)
        {
            // This uses the calling thread's UI culture, so call it on the UI thread to get the
            // user's language.
            return TLangTran.Text(key, Thread.CurrentThread.CurrentUICulture);
        }

        #endregion

    }
}
