/*
 * A DevExpress WinForms user control that shows scan jobs in a grid and reads connection details
 * from the job that has focus. The constructor runs the designer setup first. Outside design mode
 * it then builds three popups in code (temp tables, scanning errors, PA information) and adds each
 * to Controls. It also attaches a show-caption menu item and appends a group summary report item
 * to the grid's popup menu. SelectedDB, SelectedSchema and SelectedUser read the focused row and
 * fall back to DBAccessHelper. Reading DBAccessHelper creates the helper if needed and moves it to
 * the focused job's connection profile.
 */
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
using Quest.Tuning.SQLSvr.Business.Common;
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
        /// <summary>
        /// Image indices for job states, with -1 meaning no image. Index 5 has no named constant
        /// here.
        /// </summary>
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
        /// The helper is created on first read and then reused. Each read also copies the focused
        /// job's ConnectionProfile into it, so callers always query through that job's connection.
        /// </summary>
        private TScanDBAccessHelper DBAccessHelper
        {
            get
            {
                if (fScanDBAccessHelper == null)
                {
                    fScanDBAccessHelper = new TScanDBAccessHelper();
                }

                // DevExpress gives negative handles when there is no focused data row. In that
                // case the profile is not synced, and the helper keeps the profile of the last job
                // that had focus.
                if (grdViewScanJob.FocusedRowHandle >= 0)
                {
                    ScanJob job = grdViewScanJob.GetRow(grdViewScanJob.FocusedRowHandle) as ScanJob;
                    string currentConnectionProfile = job.ConnectionProfile;
                    // The profile is assigned only when it differs, so reading the property while
                    // focus stays on one job leaves the helper untouched.
                    if (fScanDBAccessHelper.ProfileString != currentConnectionProfile)
                    {
                        fScanDBAccessHelper.ProfileString = currentConnectionProfile;
                    }
                }
                return fScanDBAccessHelper;
            }
        }

        /// <summary>
        /// Returns the focused row's database cell as text. A null cell, an empty value, or
        /// rcScanner.DefaultDatabase falls back to the helper's CurrentDatabase. For example, a row
        /// showing the default label resolves to that job's real current database, because reading
        /// DBAccessHelper first syncs the profile.
        /// </summary>
        private string SelectedDB
        {
            get
            {
                string resultDB = "";
                if (grdViewScanJob.GetFocusedRowCellValue(grdcolDatabase) != null)
                {
                    resultDB = grdViewScanJob.GetFocusedRowCellValue(grdcolDatabase).ToString();
                }
                if (resultDB == "" || resultDB == rcScanner.DefaultDatabase)
                {
                    resultDB = DBAccessHelper.CurrentDatabase;
                }

                return resultDB;
            }
        }

        /// <summary>
        /// Reads the grdcolUser cell, not a separate schema column. An empty value or
        /// rcScanner.DefaultSchema is replaced by the helper's CurrentSchema.
        /// </summary>
        private string SelectedSchema
        {
            get
            {
                string resultSchema = "";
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
        
        /// <summary>
        /// Reads the same grdcolUser cell and tests it against the same DefaultSchema value as
        /// SelectedSchema. Only the fallback differs: here it is the helper's CurrentUser.
        /// </summary>
        private string SelectedUser
        {
            get
            {
                string resultUser = "";
                if (grdViewScanJob.GetFocusedRowCellValue(grdcolUser) != null)
                {
                    resultUser = grdViewScanJob.GetFocusedRowCellValue(grdcolUser).ToString();
                }
                if (resultUser == "" || resultUser == rcScanner.DefaultSchema)
                {
                    resultUser = DBAccessHelper.CurrentUser;
                }
                return resultUser;
            }
        }

        /// <summary>
        /// Returns -1 when the focused handle is negative; otherwise it returns the JobID of the
        /// focused ScanJob.
        /// </summary>
        private int CurtentJobID
        {
            get
            {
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

        /// <summary>
        /// Starts false and is exposed read-only through ProgressBarVisable.
        /// </summary>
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

        /// <summary>
        /// When the selected group is Grp_Working or Grp_WorkingNeedReviewJob, this rebuilds
        /// FStatusText from the group name and "Working". In any other state it returns whatever
        /// FStatusText last held, which is null until something assigns it.
        /// </summary>
        public string GroupStatusText
        {
            get
            {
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

        #endregion Designer fields

        /// <summary>
        /// InitializeComponent has to run first, because the init methods below use
        /// designer-created members such as grdcolObjectName, barManagerJobList and
        /// pumScanJobsGrid.
        /// </summary>
        public ucScanJobMidUI()
        {
            InitializeComponent();

            if (!DesignMode)
            {
                InitTempTablePopupControl();
                InitScanningErrorContainerCtrl();
                InitPAInformationPopupControl();
                // The returned item is kept in btnShowCaption, so the show-caption toggle stays
                // reachable after it is attached to barManagerJobList.
                btnShowCaption = TCommonPopupActions.ToolBar.AttachShowCaptionMenuItem(barManagerJobList);
                // The handler is attached to an event reached through the TCommonPopupActions type
                // rather than through an instance, so it can be raised from outside this control.
                TCommonPopupActions.OnColumnPopupforMultipleRow += new EventHandler(TCommonPopupActions_OnColumnPopupforMultipleRow);
                InitShowCardViewColumnList();
                CustomFontUtil.Subscribe(CustomFontUserType.Grid, grdViewScanJob);
                // The group summary report for the job has a handler but no button in the designer.
                BarButtonItem lGroupSummaryReport = new BarButtonItem() { Caption = "Generate Group Summary Report", Manager = barManagerJobList };
                // Manager is set in the initializer, so the item already belongs to
                // barManagerJobList when the popup menu receives it.
                lGroupSummaryReport.ItemClick += new ItemClickEventHandler(btnGroupSummaryReport_ItemClick);
                pumScanJobsGrid.AddItem(lGroupSummaryReport);
            }
        }

        #region Dispose

        /// <summary>
        /// Releases unmanaged resources and performs other cleanup operations before the
        /// <see cref="ucScanJobMidUI"/> is reclaimed by garbage collection.
        /// </summary>
        ~ucScanJobMidUI()
        {
            // A finalizer runs on the finalizer thread, so only child controls whose handles are
            // not bound to another thread are disposed here. The log lines bracket that work.
            TBaseLogMessage.SendLog(LogCategory.Scanner, "Begin: ~ScannerUI");

            // Disposing a control removes it from its parent's Controls, so the loop walks a copy
            // taken before any member is disposed.
            Control[] children = new Control[Controls.Count];
            Controls.CopyTo(children, 0);
            foreach (Control c in children)
            {
                if (!c.InvokeRequired)
                {
                    c.Dispose();
                }
            }

            TBaseLogMessage.SendLog(LogCategory.Scanner, "Done: ~ScannerUI");
        }

        #endregion Dispose
        

		/// <summary>
		/// Returns at once in design mode. Otherwise it points hpScanner at the SQL help file and
		/// links six controls to topics.
		/// </summary>
		private void initHelp()
		{
			// If we are in the design environment
			if (DesignMode)
				return ;

			this.hpScanner.HelpNamespace = TSqlsvrCommon.GetSqlHelpFile();
			THelpFile.AssignHelpTopic(this.hpScanner, grdScanJobs, HelpTopics.Scanner);
			THelpFile.AssignHelpTopic(this.hpScanner, tlwJobList, HelpTopics.Scanner);
			// The classification grid is the only control here given the ScannerClassification
			// topic; the others all use the general Scanner topic.
			THelpFile.AssignHelpTopic(this.hpScanner, tlwSQLClassification, HelpTopics.ScannerClassification);
            THelpFile.AssignHelpTopic(this.hpScanner, tlwJobDetail, HelpTopics.Scanner);
			THelpFile.AssignHelpTopic(this.hpScanner, vgrdControlJobDetail, HelpTopics.Scanner);
			THelpFile.AssignHelpTopic(this.hpScanner, this.panel1, HelpTopics.Scanner);
		}

        #region TempTableManager

        /// <summary>
        /// Holds a temp table manager form. Nothing in the methods shown here assigns it.
        /// </summary>
        private frmTempTableManager FfrmTempTableManager;  

        /// <summary>
        /// Builds the temp table popup: a fixed-size container holding a lookup control, wrapped in
        /// a repository editor that can later be bound to a grid cell. The try/finally makes sure
        /// the End log line is written even if setup throws.
        /// </summary>
        private void InitTempTablePopupControl()
        {
            TBaseLogMessage.SendLog(LogCategory.Scanner, "Begin: InitTempTablePopupControl");
            try
            {
                this.popTmpTabLookup = new DevExpress.XtraEditors.PopupContainerControl();
                
                //pop is not in any container, so need to set width and height
                this.popTmpTabLookup.Width = 300;
                this.popTmpTabLookup.Height = 200;
                // The container is added to this control's Controls. It is not docked anywhere, so
                // the width and height set above decide its popup size.
                this.Controls.Add(popTmpTabLookup);

                //init control
                this.ucTmpTabLookupCtrl = new ucTempTableLookupCtrl();
                // These six switches turn off the inspector, optimize, queue, lab and
                // save-to-repository actions of the embedded SQL editor. The popup therefore only
                // displays SQL.
                ucTmpTabLookupCtrl.SQLTextEditor.ShowOpenInSQLInspectorMenuItem = false;
                ucTmpTabLookupCtrl.SQLTextEditor.ShowOptimizeBatchMenuItem = false;
                ucTmpTabLookupCtrl.SQLTextEditor.ShowOptimizeGroupMenuItem = false;
                ucTmpTabLookupCtrl.SQLTextEditor.ShowOptimizeInQueueBtn = false;
                ucTmpTabLookupCtrl.SQLTextEditor.ShowOptimizeInSQLabBtn = false;
                ucTmpTabLookupCtrl.SQLTextEditor.ShowSavetoRepositoryBtn = false;


                this.popTmpTabLookup.Controls.Add(this.ucTmpTabLookupCtrl);
                this.ucTmpTabLookupCtrl.Dock = System.Windows.Forms.DockStyle.Fill;

                // The repository item wires the popup to three handlers. QueryPopUp can cancel the
                // opening, QueryResultValue supplies the value when the popup closes, and
                // QueryDisplayText supplies the cell text. NullText is shown when the value is
                // null.
                this.FPopupContainerTempTable = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
                this.FPopupContainerTempTable.PopupControl = this.popTmpTabLookup;
                this.FPopupContainerTempTable.QueryPopUp += new System.ComponentModel.CancelEventHandler(FPopupContainerTempTable_QueryPopUp);
                // The placeholder text goes through LangTran, so it follows the current
                // translation.
                this.FPopupContainerTempTable.NullText = LangTran("HasTempTableList");

                this.FPopupContainerTempTable.QueryResultValue += new DevExpress.XtraEditors.Controls.QueryResultValueEventHandler(FPopupContainerTempTable_QueryResultValue);
                this.FPopupContainerTempTable.QueryDisplayText += new DevExpress.XtraEditors.Controls.QueryDisplayTextEventHandler(FPopupContainerTempTable_QueryDisplayText);
            }
            finally
            {
                TBaseLogMessage.SendLog(LogCategory.Scanner, "End: InitTempTablePopupControl");
            }
        }

        #endregion

        /// <summary>
        /// Builds the PA information popup, with a fixed size of 300 by 180, in the same way as the
        /// temp table popup. The try/finally again brackets the work with Begin and End log lines.
        /// </summary>
        private void InitPAInformationPopupControl()
        {
            TBaseLogMessage.SendLog(LogCategory.Scanner, "Begin: InitPAInformationPopupControl");
            try
            {
                this.popPAInforLookup = new DevExpress.XtraEditors.PopupContainerControl();

                //pop is not in any container, so need to set width and height
                this.popPAInforLookup.Width = 300;
                this.popPAInforLookup.Height = 180;
                this.Controls.Add(popPAInforLookup);

                //init control
                this.ucPAInforLookupCtrl = new ucPAInformationLookupCtrl();
                this.popPAInforLookup.Controls.Add(this.ucPAInforLookupCtrl);
                this.ucPAInforLookupCtrl.Dock = System.Windows.Forms.DockStyle.Fill;

                // DevExpress opens an in-place popup editor only in a column that allows editing.
                // grdcolObjectName is therefore made editable and not read-only, so its popup can
                // drop down.
                grdcolObjectName.OptionsColumn.AllowEdit = true;
                grdcolObjectName.OptionsColumn.ReadOnly = false;

                this.FpopupContainerPAInformation = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
                this.FpopupContainerPAInformation.PopupControl = this.popPAInforLookup;
                // Its QueryPopUp handler can cancel opening, so the popup appears only when that
                // handler allows it.
                this.FpopupContainerPAInformation.QueryPopUp += new System.ComponentModel.CancelEventHandler(FpopupContainerPAInformation_QueryPopUp);
                // The placeholder is translated for the current thread's UI culture at the time
                // the control is built. A culture change made later does not update it.
                this.FpopupContainerPAInformation.NullText = TLangTran.Text(ScannerLangTranNames.PASelectionCriteria,
                    System.Threading.Thread.CurrentThread.CurrentUICulture);
            }
            finally
            {
                TBaseLogMessage.SendLog(LogCategory.Scanner, "End: InitPAInformationPopupControl");
            }
        }

        /// <summary>
        /// Builds the scanning error popup: a read-only memo inside an auto-sized container, shown
        /// through a hidden PopupContainerEdit. Unlike the other two init methods, it writes no log
        /// lines.
        /// </summary>
        private void InitScanningErrorContainerCtrl()
        {
            this.popContainerCtrlScanningError = new DevExpress.XtraEditors.PopupContainerControl();
            // AutoSize takes the place of the fixed width and height the other popups set, so the
            // container's size comes from its content.
            this.popContainerCtrlScanningError.AutoSize = true;

            this.memScanningErrorMessage = new DevExpress.XtraEditors.MemoEdit();
            // The memo is read-only, so error text can be selected and copied but not changed.
            this.memScanningErrorMessage.Properties.ReadOnly = true;

            this.popContainerCtrlScanningError.Controls.Add(this.memScanningErrorMessage);
            this.memScanningErrorMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Controls.Add(popContainerCtrlScanningError);

            // The edit is added to Controls but kept invisible. It exists to own the popup link to
            // popContainerCtrlScanningError.
            this.popEditScanningError = new DevExpress.XtraEditors.PopupContainerEdit();
            this.Controls.Add(popEditScanningError);
            this.popEditScanningError.Properties.PopupControl = popContainerCtrlScanningError;
            this.popEditScanningError.Visible = false;
        }

    }
}
