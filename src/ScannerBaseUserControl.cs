/*
 * Hosts the scanner screen and coordinates its child panels. The explorer tool window, docked
 * left, holds the group list; five middle panels (group summary, job list, SQL list, SQL detail
 * and guide page) are all docked Fill in the remaining area. Construction registers a fixed table
 * of concurrency rules through the inherited AddConcurrentRule, creates the status bar, and then
 * registers this control under TScanMidUIs.ScannerBaseUI. Commands arrive through ExecuteInUI and
 * go either to one child or, via Action_Broadcast, to five children in turn. The dock layout is
 * loaded, reset and saved under one shared file name. Status bar text is rebuilt by
 * RefreshStatusBar from CurrentSelectedUI and from dictionaries keyed by the group list's
 * upper-level key, and it reaches the status bar only through Invoke once the window handle
 * exists.
 */
using System.Collections.Generic;
using ActiproSoftware.UIStudio.Dock;
using DevExpress.XtraEditors;
using Quest.Tuning.Common;
using Quest.Tuning.SQLSvr.Common;
using System.Windows.Forms;
using Quest.Tuning.Common.Business;
using Quest.Tuning.UIPublic;
using System.Linq;

namespace Quest.Tuning.SQLSvr.Scanner
{
    public partial class ScannerBaseUserControl : BaseUserControl
    {
        #region Constants
        /// <summary>
        /// The one layout file name shared by LoadLayout, ResetDefaultLayout and SaveLayout.
        /// Because all three use it, the reset deletes exactly the file that the save on close
        /// wrote and that the load reads.
        /// </summary>
        const string C_FileScannerExplorerLayout = "ScannerExplorerLayout.xml";
        #endregion

        #region Members
        TScannerController FScannerController;

        /// <summary>
        /// Created in the constructor, but it only gets a host when StartStatusBar passes it a
        /// panel. Every text and progress-bar update reaches it through Invoke, in SetStatusBarText
        /// and SetStatusBarProgressBar.
        /// </summary>
        ucSQLScannerStatusBar FScannerStatusBar;

        #endregion


        #region  Properties
        /// <summary>
        /// This public field picks which middle panel ProgressBarVisible, MakeStatusBarTotalText
        /// and MakeStatusBarCustomText read from. Only GroupSummary, JobList and SQLList produce
        /// values; every other member leaves those results at false or an empty string.
        /// </summary>
        public TScanMidUIs CurrentSelectedUI;


        /// <summary>
        /// Reports the progress-bar state of the panel named by CurrentSelectedUI. RefreshStatusBar
        /// uses it to set the status bar's progress bar, rather than using the per-key visibility
        /// dictionary.
        /// </summary>
        public bool ProgressBarVisible
        {
            get {
                // Starts as false so that any enum value without a case, and every case that only
                // breaks, reports a hidden progress bar.
                bool bVisible = false;
                switch (CurrentSelectedUI)
                {
                    case TScanMidUIs.GroupSummary:
                        // Each child exposes its own ProgressBarVisable property; its spelling
                        // must stay as written to match those controls.
                        bVisible = this.ucGroupSummary.ProgressBarVisable;
                        break;
                    case TScanMidUIs.JobList:
                        bVisible = this.ucScannerJobList.ProgressBarVisable;
                        break;
                    case TScanMidUIs.SQLList:
                        bVisible = this.ucScannerSQLListUI.ProgressBarVisable;
                        break;
                    // These cases set nothing on purpose in effect: the guide page, description,
                    // group list and SQL text views have no progress bar read here, so they fall
                    // back to false.
                    case TScanMidUIs.GuidelinePage:
                        break;
                    case TScanMidUIs.Description:
                        break;
                    case TScanMidUIs.GroupList:
                        break;
                    case TScanMidUIs.SQLText:
                        break;
                }
                return bVisible;
            }
        }
        
        #endregion


        /// <summary>
        /// The base constructor runs first with TMessageLocation.Scanner. After that come rule
        /// registration, status bar creation, designer initialisation and self-registration, in
        /// that order.
        /// </summary>
        public ScannerBaseUserControl()
            : base(TMessageLocation.Scanner)
        {
            // Registers the whole rule table before any child control exists. The rules depend
            // only on enum values, not on the UI.
            AddScannerConcurrentRules();
            FScannerStatusBar = new ucSQLScannerStatusBar();
            // Creates the dock manager, the explorer tool window and every middle panel, and hooks
            // the Load event to ScannerBaseUserControl_Load.
            InitializeComponent();
            // Runs after InitializeComponent, so the child panels already exist when this control
            // is registered under ScannerBaseUI.
            AddUserControlToBase( TScanMidUIs.ScannerBaseUI, this );

            // Fill docking makes the status bar take the whole client area of whichever container
            // StartStatusBar later places it in. The name is set with nameof, so it tracks the
            // field name.
            FScannerStatusBar.Dock = DockStyle.Fill;
            FScannerStatusBar.Name = nameof(FScannerStatusBar);
        }
        ~ScannerBaseUserControl()
        {}

        #region Methods



        #region ExecuteInUI
        /// <summary>
        /// Dispatches on the runtime type of aObject. A TCommandWithCallerID is forwarded to the
        /// one child it names. A TScannerControllerActions value is handled here, and only
        /// CloseAll_Request does anything. Any other type, including null, falls through both
        /// branches untouched. bObject is passed on unchanged as the command's payload.
        /// </summary>
        public override object ExecuteInUI(object aObject, object bObject)
        {
            // No branch assigns this, so every call returns null whatever the command.
            object vResult = null;

            // The is test comes before the cast, so the explicit cast cannot throw. A null aObject
            // fails both tests.
            if (aObject is TCommandWithCallerID)
                ExecuteInUIToUserControl((TCommandWithCallerID)aObject, bObject);
            else if (aObject is TScannerControllerActions)
            {
                // Unboxes the action. The switch below has no default, so actions other than
                // CloseAll_Request are silently ignored.
                TScannerControllerActions lvCommand = (TScannerControllerActions)aObject;
                switch (lvCommand)
                {
                    case TScannerControllerActions.CloseAll_Request:
                        // Saving comes first, so the dock arrangement is written to the layout
                        // file before any child receives the close request through the broadcast.
                        SaveLayout();
                        // Sends the same CloseAll_Request, with the caller's bObject, to the group
                        // list, group summary, job list, SQL list and SQL text children.
                        Action_Broadcast(aObject, bObject);
                        break;
                }
            }

            // Always null, because no branch above writes vResult.
            return vResult;
        }
        #endregion

        #region LoadLayout and default Layout and Save
        /// <summary>
        /// Restores this control's own dock layout first, then asks each broadcast child to load
        /// its own layout. Children therefore load after the explorer docking is in place.
        /// </summary>
        public void LoadLayout()
        {
            // The rcLayouts resource manager is handed to LoadDockManager together with the file
            // name.
            System.Resources.ResourceManager rcLayout = rcLayouts.ResourceManager;
            // Applies the layout stored under C_FileScannerExplorerLayout to dockManager1, which
            // owns the explorer tool window and its container.
            SaveLoadLayout.LoadDockManager(rcLayout, dockManager1, C_FileScannerExplorerLayout);
            // LoadLayouts carries a null payload and goes to the five children listed in
            // Action_Broadcast.
            Action_Broadcast(TScannerMidUIActions.LoadLayouts, null);
        }

        /// <summary>
        /// Deletes the saved explorer layout file and tells the children to restore theirs.
        /// dockManager1 itself is not reloaded here, so the deletion takes effect through the next
        /// LoadLayout call.
        /// </summary>
        public void ResetDefaultLayout()
        {
            SaveLoadLayout.DeleteLayout(C_FileScannerExplorerLayout);
            Action_Broadcast(TScannerMidUIActions.RestoreLayouts, null);
        }

        /// <summary>
        /// Private. Its only caller in this class is the CloseAll_Request branch of ExecuteInUI.
        /// </summary>
        private void SaveLayout()
        {
            // Writes dockManager1's current arrangement under the same file name that LoadLayout
            // reads and ResetDefaultLayout deletes.
            SaveLoadLayout.SaveDockManager(dockManager1, C_FileScannerExplorerLayout);
        }
        #endregion


        #region Broadcast

        /// <summary>
        /// Sends one action to five children by wrapping it in a new TCommandWithCallerID per
        /// target. The order is GroupList, GroupSummary, JobList, SQLList, then SQLText. The guide
        /// page, description and ScannerBaseUI ids are never targeted. The same bObject instance is
        /// passed to every child, so a change one child makes to it is visible to the later ones.
        /// </summary>
        void Action_Broadcast(object aAction, object bObject)
        {
            ExecuteInUIToUserControl(new TCommandWithCallerID(aAction, TScanMidUIs.GroupList), bObject);
            ExecuteInUIToUserControl(new TCommandWithCallerID(aAction, TScanMidUIs.GroupSummary), bObject);
            ExecuteInUIToUserControl(new TCommandWithCallerID(aAction, TScanMidUIs.JobList), bObject);
            ExecuteInUIToUserControl(new TCommandWithCallerID(aAction, TScanMidUIs.SQLList), bObject);
            ExecuteInUIToUserControl(new TCommandWithCallerID(aAction, TScanMidUIs.SQLText), bObject);
        }

        /// <summary>
        /// Asks the five broadcast children to refresh chart data. No payload is passed.
        /// </summary>
        public void ChangeChartData()
        {
            Action_Broadcast( TScannerMidUIActions.UpdateChartData, null );
        }
        #endregion

        #region Scanner Concurrent Rules
        /// <summary>
        /// Builds the concurrency rule table with 34 AddConcurrentRule calls. Each call passes a
        /// main TJobProcessing value, a TScanStatus (Job_Blank for 27 rules, Grp_NotCompleted for
        /// 7), a vSubStatus list of TJobProcessing values and a vDoNothingStatus list of
        /// TScanStatus values. Both lists are typed List&lt;object&gt;, so the two enum types can
        /// share the same parameters. Before each rule both lists are replaced with new instances,
        /// so every rule receives its own list objects.
        /// </summary>
        void AddScannerConcurrentRules()
        {
            TJobProcessing vMainStatus;
            List<object> vSubStatus = new List<object>();
            List<object> vDoNothingStatus = new List<object>();

            // Rule for Job_Deleting: 22 entries in vSubStatus, covering group, job, temp-table and
            // SQL operations, and 9 in-progress job states in vDoNothingStatus, from
            // Job_WaitingForScan through Job_Terminating.
            vMainStatus = TJobProcessing.Job_Deleting;
            vSubStatus.Add(TJobProcessing.Grp_DeletingGroup);
            vSubStatus.Add(TJobProcessing.Grp_ModifyGroup);
            vSubStatus.Add(TJobProcessing.Grp_ChangeUserComment);
            vSubStatus.Add(TJobProcessing.Grp_GeneratingReport);
            vSubStatus.Add(TJobProcessing.Job_Deleting);
            vSubStatus.Add(TJobProcessing.Job_GettingSQLs);
            vSubStatus.Add(TJobProcessing.Job_Scanning);
			vSubStatus.Add(TJobProcessing.Job_GeneratingJobReport);
            vSubStatus.Add(TJobProcessing.Job_WaitingForScan);
            vSubStatus.Add(TJobProcessing.Job_AbortingJob);
            vSubStatus.Add(TJobProcessing.Job_CreatingBMF);
            vSubStatus.Add(TJobProcessing.Job_DeletingAll);
            vSubStatus.Add(TJobProcessing.Job_ChangingUserComment);
            vSubStatus.Add(TJobProcessing.Job_SettingParsingUser);
            vSubStatus.Add(TJobProcessing.Job_SettingParsingDatabase);
            vSubStatus.Add(TJobProcessing.Job_SettingConnection);
            vSubStatus.Add(TJobProcessing.TempTable_Add);
            vSubStatus.Add(TJobProcessing.TempTable_Delete);
            vSubStatus.Add(TJobProcessing.TempTable_List);
            vSubStatus.Add(TJobProcessing.TempTable_BindVariable);
            vSubStatus.Add(TJobProcessing.SQL_GeneratingReport);
            vSubStatus.Add(TJobProcessing.SQL_ListingScannedSQL);
            vDoNothingStatus.Add(TScanStatus.Job_WaitingForScan);
            vDoNothingStatus.Add(TScanStatus.Job_ScanningSQL);
            vDoNothingStatus.Add(TScanStatus.Job_Initializing);
            vDoNothingStatus.Add(TScanStatus.Job_Preparing);
            vDoNothingStatus.Add(TScanStatus.Job_AnalyzingSQL);
            vDoNothingStatus.Add(TScanStatus.Job_FinalizingScanResult);
            vDoNothingStatus.Add(TScanStatus.Job_OpeningDatabaseObject);
            vDoNothingStatus.Add(TScanStatus.Job_OpeningFile);
            vDoNothingStatus.Add(TScanStatus.Job_Terminating);
            // Job_Blank is the second argument here and for most job-level rules. The group-level
            // rules further down pass Grp_NotCompleted instead.
            AddConcurrentRule(vMainStatus, TScanStatus.Job_Blank, vSubStatus, vDoNothingStatus);

            vMainStatus = TJobProcessing.Job_Deleting;
            // New list instances are created here, so the entries added for the next rule do not
            // flow into the lists already handed to the previous call.
            vSubStatus = new List<object>();
            vDoNothingStatus = new List<object>();

            // Rule for Job_DeletingAll. Its 22 vSubStatus entries and 9 vDoNothingStatus entries
            // match the Job_Deleting rule item for item, in the same order.
            vMainStatus = TJobProcessing.Job_DeletingAll;
            vSubStatus.Add(TJobProcessing.Grp_DeletingGroup);
            vSubStatus.Add(TJobProcessing.Grp_ModifyGroup);
            vSubStatus.Add(TJobProcessing.Grp_ChangeUserComment);
            vSubStatus.Add(TJobProcessing.Grp_GeneratingReport);
            vSubStatus.Add(TJobProcessing.Job_Deleting);
            vSubStatus.Add(TJobProcessing.Job_GettingSQLs);
            vSubStatus.Add(TJobProcessing.Job_Scanning);
            vSubStatus.Add(TJobProcessing.Job_GeneratingJobReport);
            vSubStatus.Add(TJobProcessing.Job_WaitingForScan);
            vSubStatus.Add(TJobProcessing.Job_AbortingJob);
            vSubStatus.Add(TJobProcessing.Job_CreatingBMF);
            vSubStatus.Add(TJobProcessing.Job_DeletingAll);
            vSubStatus.Add(TJobProcessing.Job_ChangingUserComment);
            vSubStatus.Add(TJobProcessing.Job_SettingParsingUser);
            vSubStatus.Add(TJobProcessing.Job_SettingParsingDatabase);
            vSubStatus.Add(TJobProcessing.Job_SettingConnection);
            vSubStatus.Add(TJobProcessing.TempTable_Add);
            vSubStatus.Add(TJobProcessing.TempTable_Delete);
            vSubStatus.Add(TJobProcessing.TempTable_List);
            vSubStatus.Add(TJobProcessing.TempTable_BindVariable);
            vSubStatus.Add(TJobProcessing.SQL_GeneratingReport);
            vSubStatus.Add(TJobProcessing.SQL_ListingScannedSQL);
            vDoNothingStatus.Add(TScanStatus.Job_WaitingForScan);
            vDoNothingStatus.Add(TScanStatus.Job_ScanningSQL);
            vDoNothingStatus.Add(TScanStatus.Job_Initializing);
            vDoNothingStatus.Add(TScanStatus.Job_Preparing);
            vDoNothingStatus.Add(TScanStatus.Job_AnalyzingSQL);
            vDoNothingStatus.Add(TScanStatus.Job_FinalizingScanResult);
            vDoNothingStatus.Add(TScanStatus.Job_OpeningDatabaseObject);
            vDoNothingStatus.Add(TScanStatus.Job_OpeningFile);
            vDoNothingStatus.Add(TScanStatus.Job_Terminating);
            AddConcurrentRule(vMainStatus, TScanStatus.Job_Blank, vSubStatus, vDoNothingStatus);


            vMainStatus = TJobProcessing.Job_Deleting;
            vSubStatus = new List<object>();
            vDoNothingStatus = new List<object>();

            // Rule for Job_Scanning with 24 vSubStatus entries. Compared with Job_Deleting, it
            // adds Job_GeneratingSummaryReport, Job_ListingScanJob and Job_AddingJobs and leaves
            // out SQL_ListingScannedSQL.
            vMainStatus = TJobProcessing.Job_Scanning;
            vSubStatus.Add(TJobProcessing.Grp_DeletingGroup);
            vSubStatus.Add(TJobProcessing.Grp_ModifyGroup);
            vSubStatus.Add(TJobProcessing.Grp_ChangeUserComment);
            vSubStatus.Add(TJobProcessing.Grp_GeneratingReport);
            vSubStatus.Add(TJobProcessing.Job_Deleting);
            vSubStatus.Add(TJobProcessing.Job_GettingSQLs);
            vSubStatus.Add(TJobProcessing.Job_Scanning);
            vSubStatus.Add(TJobProcessing.Job_GeneratingSummaryReport);
            vSubStatus.Add(TJobProcessing.Job_WaitingForScan);
            vSubStatus.Add(TJobProcessing.Job_GeneratingJobReport);
            vSubStatus.Add(TJobProcessing.Job_AbortingJob);
            vSubStatus.Add(TJobProcessing.Job_CreatingBMF);
            vSubStatus.Add(TJobProcessing.Job_DeletingAll);
            vSubStatus.Add(TJobProcessing.Job_ListingScanJob);
            vSubStatus.Add(TJobProcessing.Job_AddingJobs);
            vSubStatus.Add(TJobProcessing.Job_SettingParsingDatabase);
            vSubStatus.Add(TJobProcessing.Job_SettingParsingUser);
            vSubStatus.Add(TJobProcessing.Job_ChangingUserComment);
            vSubStatus.Add(TJobProcessing.Job_SettingConnection);
            vSubStatus.Add(TJobProcessing.TempTable_Add);
            vSubStatus.Add(TJobProcessing.TempTable_Delete);
            vSubStatus.Add(TJobProcessing.TempTable_List);
            vSubStatus.Add(TJobProcessing.TempTable_BindVariable);
            vSubStatus.Add(TJobProcessing.SQL_GeneratingReport);
            // This vDoNothingStatus list has 10 entries. It adds Grp_Working and
            // Grp_WorkingNeedReviewJob but, unlike the deleting rules, leaves out Job_Terminating.
            vDoNothingStatus.Add(TScanStatus.Grp_Working);
            vDoNothingStatus.Add(TScanStatus.Grp_WorkingNeedReviewJob);
            vDoNothingStatus.Add(TScanStatus.Job_WaitingForScan);
            vDoNothingStatus.Add(TScanStatus.Job_ScanningSQL);
            vDoNothingStatus.Add(TScanStatus.Job_Initializing);
            vDoNothingStatus.Add(TScanStatus.Job_Preparing);
            vDoNothingStatus.Add(TScanStatus.Job_AnalyzingSQL);
            vDoNothingStatus.Add(TScanStatus.Job_FinalizingScanResult);
            vDoNothingStatus.Add(TScanStatus.Job_OpeningDatabaseObject);
            vDoNothingStatus.Add(TScanStatus.Job_OpeningFile);
            AddConcurrentRule(vMainStatus, TScanStatus.Job_Blank, vSubStatus, vDoNothingStatus);



            vMainStatus = TJobProcessing.Job_Deleting;
            vSubStatus = new List<object>();
            vDoNothingStatus = new List<object>();

            // Rule for Job_SettingConnection: 13 vSubStatus entries and 11 vDoNothingStatus
            // entries, which are the two Grp_ working states plus the same 9 job states as the
            // deleting rules.
            vMainStatus = TJobProcessing.Job_SettingConnection;
            vSubStatus.Add(TJobProcessing.Grp_DeletingGroup);
            vSubStatus.Add(TJobProcessing.Grp_GeneratingReport);
            vSubStatus.Add(TJobProcessing.Job_Deleting);
            vSubStatus.Add(TJobProcessing.Job_DeletingAll);
            vSubStatus.Add(TJobProcessing.Job_Scanning);
            vSubStatus.Add(TJobProcessing.Job_WaitingForScan);
            vSubStatus.Add(TJobProcessing.Job_ListingScanJob);
            vSubStatus.Add(TJobProcessing.Job_AbortingJob);
            vSubStatus.Add(TJobProcessing.Job_GeneratingJobReport);
            vSubStatus.Add(TJobProcessing.Job_SettingParsingDatabase);
            vSubStatus.Add(TJobProcessing.Job_SettingParsingUser);
            vSubStatus.Add(TJobProcessing.Job_SettingConnection);
            vSubStatus.Add(TJobProcessing.SQL_GeneratingReport);
            vDoNothingStatus.Add(TScanStatus.Grp_Working);
            vDoNothingStatus.Add(TScanStatus.Grp_WorkingNeedReviewJob);
            vDoNothingStatus.Add(TScanStatus.Job_WaitingForScan);
            vDoNothingStatus.Add(TScanStatus.Job_ScanningSQL);
            vDoNothingStatus.Add(TScanStatus.Job_Initializing);
            vDoNothingStatus.Add(TScanStatus.Job_Preparing);
            vDoNothingStatus.Add(TScanStatus.Job_AnalyzingSQL);
            vDoNothingStatus.Add(TScanStatus.Job_FinalizingScanResult);
            vDoNothingStatus.Add(TScanStatus.Job_OpeningDatabaseObject);
            vDoNothingStatus.Add(TScanStatus.Job_OpeningFile);
            vDoNothingStatus.Add(TScanStatus.Job_Terminating);
            AddConcurrentRule(vMainStatus, TScanStatus.Job_Blank, vSubStatus, vDoNothingStatus);

            vMainStatus = TJobProcessing.Job_Deleting;
            vSubStatus = new List<object>();
            vDoNothingStatus = new List<object>();

            // Rule for Job_SettingParsingDatabase: the same 13 vSubStatus entries as
            // Job_SettingConnection plus TempTable_Add and TempTable_Delete, giving 15. Its 11
            // vDoNothingStatus entries match Job_SettingConnection's.
            vMainStatus = TJobProcessing.Job_SettingParsingDatabase;
            vSubStatus.Add(TJobProcessing.Grp_DeletingGroup);
            vSubStatus.Add(TJobProcessing.Grp_GeneratingReport);
            vSubStatus.Add(TJobProcessing.Job_Deleting);
            vSubStatus.Add(TJobProcessing.Job_DeletingAll);
            vSubStatus.Add(TJobProcessing.Job_Scanning);
            vSubStatus.Add(TJobProcessing.Job_WaitingForScan);
            vSubStatus.Add(TJobProcessing.Job_AbortingJob);
            vSubStatus.Add(TJobProcessing.Job_ListingScanJob);
            vSubStatus.Add(TJobProcessing.Job_GeneratingJobReport);
            vSubStatus.Add(TJobProcessing.Job_SettingParsingDatabase);
            vSubStatus.Add(TJobProcessing.Job_SettingParsingUser);
            vSubStatus.Add(TJobProcessing.Job_SettingConnection);
            vSubStatus.Add(TJobProcessing.TempTable_Add);
            vSubStatus.Add(TJobProcessing.TempTable_Delete);
            vSubStatus.Add(TJobProcessing.SQL_GeneratingReport);
            vDoNothingStatus.Add(TScanStatus.Grp_Working);
            vDoNothingStatus.Add(TScanStatus.Grp_WorkingNeedReviewJob);
            vDoNothingStatus.Add(TScanStatus.Job_WaitingForScan);
            vDoNothingStatus.Add(TScanStatus.Job_ScanningSQL);
            vDoNothingStatus.Add(TScanStatus.Job_Initializing);
            vDoNothingStatus.Add(TScanStatus.Job_Preparing);
            vDoNothingStatus.Add(TScanStatus.Job_AnalyzingSQL);
            vDoNothingStatus.Add(TScanStatus.Job_FinalizingScanResult);
            vDoNothingStatus.Add(TScanStatus.Job_OpeningDatabaseObject);
            vDoNothingStatus.Add(TScanStatus.Job_OpeningFile);
            vDoNothingStatus.Add(TScanStatus.Job_Terminating);
            AddConcurrentRule(vMainStatus, TScanStatus.Job_Blank, vSubStatus, vDoNothingStatus);

            vMainStatus = TJobProcessing.Job_Deleting;
            vSubStatus = new List<object>();
            vDoNothingStatus = new List<object>();

            // Rule for Job_SettingElimateDubleSQL: the 15 entries of the parsing-database rule
            // plus Job_SettingElimateDubleSQL itself, giving 16. vDoNothingStatus is left empty.
            vMainStatus = TJobProcessing.Job_SettingElimateDubleSQL;
            vSubStatus.Add(TJobProcessing.Grp_DeletingGroup);
            vSubStatus.Add(TJobProcessing.Grp_GeneratingReport);
            vSubStatus.Add(TJobProcessing.Job_Deleting);
            vSubStatus.Add(TJobProcessing.Job_DeletingAll);
            vSubStatus.Add(TJobProcessing.Job_Scanning);
            vSubStatus.Add(TJobProcessing.Job_WaitingForScan);
            vSubStatus.Add(TJobProcessing.Job_AbortingJob);
            vSubStatus.Add(TJobProcessing.Job_ListingScanJob);
            vSubStatus.Add(TJobProcessing.Job_GeneratingJobReport);
            vSubStatus.Add(TJobProcessing.Job_SettingParsingDatabase);
            vSubStatus.Add(TJobProcessing.Job_SettingParsingUser);
            vSubStatus.Add(TJobProcessing.Job_SettingConnection);
            vSubStatus.Add(TJobProcessing.Job_SettingElimateDubleSQL);
            vSubStatus.Add(TJobProcessing.TempTable_Add);
            vSubStatus.Add(TJobProcessing.TempTable_Delete);
            vSubStatus.Add(TJobProcessing.SQL_GeneratingReport);
            AddConcurrentRule(vMainStatus, TScanStatus.Job_Blank, vSubStatus, vDoNothingStatus);

            vMainStatus = TJobProcessing.Job_Deleting;
            vSubStatus = new List<object>();
            vDoNothingStatus = new List<object>();

            // Rule for Job_SettingParsingUser: the same 15 vSubStatus entries as the
            // parsing-database rule. Unlike that rule, its vDoNothingStatus list is passed empty.
            vMainStatus = TJobProcessing.Job_SettingParsingUser;
            vSubStatus.Add(TJobProcessing.Grp_DeletingGroup);
            vSubStatus.Add(TJobProcessing.Grp_GeneratingReport);
            vSubStatus.Add(TJobProcessing.Job_Deleting);
            vSubStatus.Add(TJobProcessing.Job_DeletingAll);
            vSubStatus.Add(TJobProcessing.Job_Scanning);
            vSubStatus.Add(TJobProcessing.Job_WaitingForScan);
            vSubStatus.Add(TJobProcessing.Job_AbortingJob);
            vSubStatus.Add(TJobProcessing.Job_ListingScanJob);
            vSubStatus.Add(TJobProcessing.Job_GeneratingJobReport);
            vSubStatus.Add(TJobProcessing.Job_SettingParsingDatabase);
            vSubStatus.Add(TJobProcessing.Job_SettingParsingUser);
            vSubStatus.Add(TJobProcessing.Job_SettingConnection);
            vSubStatus.Add(TJobProcessing.TempTable_Add);
            vSubStatus.Add(TJobProcessing.TempTable_Delete);
            vSubStatus.Add(TJobProcessing.SQL_GeneratingReport);
            AddConcurrentRule(vMainStatus, TScanStatus.Job_Blank, vSubStatus, vDoNothingStatus);

            vMainStatus = TJobProcessing.Job_Deleting;
            vSubStatus = new List<object>();
            vDoNothingStatus = new List<object>();

            // Rule for Job_ChangingUserComment: 6 vSubStatus entries, including itself and
            // Job_AddingJobs, and an empty vDoNothingStatus.
            vMainStatus = TJobProcessing.Job_ChangingUserComment;
            vSubStatus.Add(TJobProcessing.Grp_DeletingGroup);
            vSubStatus.Add(TJobProcessing.Job_Deleting);
            vSubStatus.Add(TJobProcessing.Job_DeletingAll);
            vSubStatus.Add(TJobProcessing.Job_ListingScanJob);
            vSubStatus.Add(TJobProcessing.Job_AddingJobs);
            vSubStatus.Add(TJobProcessing.Job_ChangingUserComment);
            AddConcurrentRule(vMainStatus, TScanStatus.Job_Blank, vSubStatus, vDoNothingStatus);

            vMainStatus = TJobProcessing.Job_Deleting;
            vSubStatus = new List<object>();
            vDoNothingStatus = new List<object>();

            // Rule for Job_GeneratingJobReport: 6 vSubStatus entries, namely Grp_DeletingGroup,
            // Job_Deleting, Job_Scanning, Job_WaitingForScan, Job_AbortingJob and
            // Job_GeneratingSummaryReport, plus the 9 job states used by the deleting rules.
            vMainStatus = TJobProcessing.Job_GeneratingJobReport;
            vSubStatus.Add(TJobProcessing.Grp_DeletingGroup);
            vSubStatus.Add(TJobProcessing.Job_Deleting);
            vSubStatus.Add(TJobProcessing.Job_Scanning);
            vSubStatus.Add(TJobProcessing.Job_WaitingForScan);
            vSubStatus.Add(TJobProcessing.Job_AbortingJob);
            vSubStatus.Add(TJobProcessing.Job_GeneratingSummaryReport);
            vDoNothingStatus.Add(TScanStatus.Job_WaitingForScan);
            vDoNothingStatus.Add(TScanStatus.Job_ScanningSQL);
            vDoNothingStatus.Add(TScanStatus.Job_Initializing);
            vDoNothingStatus.Add(TScanStatus.Job_Preparing);
            vDoNothingStatus.Add(TScanStatus.Job_AnalyzingSQL);
            vDoNothingStatus.Add(TScanStatus.Job_FinalizingScanResult);
            vDoNothingStatus.Add(TScanStatus.Job_OpeningDatabaseObject);
            vDoNothingStatus.Add(TScanStatus.Job_OpeningFile);
            vDoNothingStatus.Add(TScanStatus.Job_Terminating);
            AddConcurrentRule(vMainStatus, TScanStatus.Job_Blank, vSubStatus, vDoNothingStatus);

            vMainStatus = TJobProcessing.Job_Deleting;
            vSubStatus = new List<object>();
            vDoNothingStatus = new List<object>();


            // Rule for Job_AbortingJob: only Grp_DeletingGroup in vSubStatus and only
            // Job_Terminating in vDoNothingStatus.
            vMainStatus = TJobProcessing.Job_AbortingJob;
            vSubStatus.Add(TJobProcessing.Grp_DeletingGroup);
            vDoNothingStatus.Add(TScanStatus.Job_Terminating);
            AddConcurrentRule(vMainStatus, TScanStatus.Job_Blank, vSubStatus, vDoNothingStatus);

            vMainStatus = TJobProcessing.Job_Deleting;
            vSubStatus = new List<object>();
            vDoNothingStatus = new List<object>();

            // Rule for Job_AddingJobs: a single vSubStatus entry, Grp_DeletingGroup, and an empty
            // vDoNothingStatus.
            vMainStatus = TJobProcessing.Job_AddingJobs;
            vSubStatus.Add(TJobProcessing.Grp_DeletingGroup);
            AddConcurrentRule(vMainStatus, TScanStatus.Job_Blank, vSubStatus, vDoNothingStatus);


            vMainStatus = TJobProcessing.Job_Deleting;
            vSubStatus = new List<object>();
            vDoNothingStatus = new List<object>();

            // Rule for Job_ListingScanJob, shaped like the Job_AddingJobs rule: one vSubStatus
            // entry and no vDoNothingStatus entries.
            vMainStatus = TJobProcessing.Job_ListingScanJob;
            vSubStatus.Add(TJobProcessing.Grp_DeletingGroup);
            AddConcurrentRule(vMainStatus, TScanStatus.Job_Blank, vSubStatus, vDoNothingStatus);

            vMainStatus = TJobProcessing.Job_Deleting;
            vSubStatus = new List<object>();
            vDoNothingStatus = new List<object>();

            // Rule for TempTable_Add: 7 vSubStatus entries, including both TempTable_Add and
            // TempTable_Delete, and the 9 job states used by the deleting rules.
            vMainStatus = TJobProcessing.TempTable_Add;
            vSubStatus.Add(TJobProcessing.Grp_DeletingGroup);
            vSubStatus.Add(TJobProcessing.Job_Deleting);
            vSubStatus.Add(TJobProcessing.Job_Scanning);
            vSubStatus.Add(TJobProcessing.Job_DeletingAll);
            vSubStatus.Add(TJobProcessing.Job_ListingScanJob);
            vSubStatus.Add(TJobProcessing.TempTable_Add);
            vSubStatus.Add(TJobProcessing.TempTable_Delete);
            vDoNothingStatus.Add(TScanStatus.Job_WaitingForScan);
            vDoNothingStatus.Add(TScanStatus.Job_ScanningSQL);
            vDoNothingStatus.Add(TScanStatus.Job_Initializing);
            vDoNothingStatus.Add(TScanStatus.Job_Preparing);
            vDoNothingStatus.Add(TScanStatus.Job_AnalyzingSQL);
            vDoNothingStatus.Add(TScanStatus.Job_FinalizingScanResult);
            vDoNothingStatus.Add(TScanStatus.Job_OpeningDatabaseObject);
            vDoNothingStatus.Add(TScanStatus.Job_OpeningFile);
            vDoNothingStatus.Add(TScanStatus.Job_Terminating);
            AddConcurrentRule(vMainStatus, TScanStatus.Job_Blank, vSubStatus, vDoNothingStatus);

            vMainStatus = TJobProcessing.Job_Deleting;
            vSubStatus = new List<object>();
            vDoNothingStatus = new List<object>();

            // Rule for TempTable_Delete: the same 7 vSubStatus values as TempTable_Add in a
            // different order, and 11 vDoNothingStatus entries, because the two Grp_ working
            // states are added here.
            vMainStatus = TJobProcessing.TempTable_Delete;
            vSubStatus.Add(TJobProcessing.Grp_DeletingGroup);
            vSubStatus.Add(TJobProcessing.Job_Deleting);
            vSubStatus.Add(TJobProcessing.Job_Scanning);
            vSubStatus.Add(TJobProcessing.Job_ListingScanJob);
            vSubStatus.Add(TJobProcessing.Job_DeletingAll);
            vSubStatus.Add(TJobProcessing.TempTable_Add);
            vSubStatus.Add(TJobProcessing.TempTable_Delete);
            vDoNothingStatus.Add(TScanStatus.Grp_Working);
            vDoNothingStatus.Add(TScanStatus.Grp_WorkingNeedReviewJob);
            vDoNothingStatus.Add(TScanStatus.Job_WaitingForScan);
            vDoNothingStatus.Add(TScanStatus.Job_ScanningSQL);
            vDoNothingStatus.Add(TScanStatus.Job_Initializing);
            vDoNothingStatus.Add(TScanStatus.Job_Preparing);
            vDoNothingStatus.Add(TScanStatus.Job_AnalyzingSQL);
            vDoNothingStatus.Add(TScanStatus.Job_FinalizingScanResult);
            vDoNothingStatus.Add(TScanStatus.Job_OpeningDatabaseObject);
            vDoNothingStatus.Add(TScanStatus.Job_OpeningFile);
            vDoNothingStatus.Add(TScanStatus.Job_Terminating);
            AddConcurrentRule(vMainStatus, TScanStatus.Job_Blank, vSubStatus, vDoNothingStatus);

            vMainStatus = TJobProcessing.Job_Deleting;
            vSubStatus = new List<object>();
            vDoNothingStatus = new List<object>();

            // Rule for TempTable_BindVariable: 17 vSubStatus entries. It is the only rule here to
            // list SQL_AbortingSQL alongside job operations.
            vMainStatus = TJobProcessing.TempTable_BindVariable;
            vSubStatus.Add(TJobProcessing.Grp_DeletingGroup);
            vSubStatus.Add(TJobProcessing.Grp_GeneratingReport);
            vSubStatus.Add(TJobProcessing.Job_Deleting);
            vSubStatus.Add(TJobProcessing.Job_GeneratingJobReport);
            vSubStatus.Add(TJobProcessing.Job_Scanning);
            vSubStatus.Add(TJobProcessing.Job_AbortingJob);
            vSubStatus.Add(TJobProcessing.Job_DeletingAll);
            vSubStatus.Add(TJobProcessing.Job_ListingScanJob);
            vSubStatus.Add(TJobProcessing.Job_WaitingForScan);
            vSubStatus.Add(TJobProcessing.Job_SettingParsingDatabase);
            vSubStatus.Add(TJobProcessing.Job_SettingParsingUser);
            vSubStatus.Add(TJobProcessing.Job_ChangingUserComment);
            vSubStatus.Add(TJobProcessing.Job_SettingConnection);
            vSubStatus.Add(TJobProcessing.TempTable_Add);
            vSubStatus.Add(TJobProcessing.TempTable_Delete);
            vSubStatus.Add(TJobProcessing.SQL_GeneratingReport);
            vSubStatus.Add(TJobProcessing.SQL_AbortingSQL);
            // These 18 vDoNothingStatus entries are mostly finished or failed job states, such as
            // Job_Completed, Job_Error and Job_Aborted. Job_Blank appears here as well as being
            // the second argument. Job_WaitingForScan, Job_ScanningSQL and Job_Terminating are not
            // included.
            vDoNothingStatus.Add(TScanStatus.Grp_Working);
            vDoNothingStatus.Add(TScanStatus.Grp_WorkingNeedReviewJob);
            vDoNothingStatus.Add(TScanStatus.Job_Blank);
            vDoNothingStatus.Add(TScanStatus.Job_Initializing);
            vDoNothingStatus.Add(TScanStatus.Job_Preparing);
            vDoNothingStatus.Add(TScanStatus.Job_AnalyzingSQL);
            vDoNothingStatus.Add(TScanStatus.Job_FinalizingScanResult);
            vDoNothingStatus.Add(TScanStatus.Job_OpeningDatabaseObject);
            vDoNothingStatus.Add(TScanStatus.Job_OpeningFile);
            vDoNothingStatus.Add(TScanStatus.Job_Aborted);
            vDoNothingStatus.Add(TScanStatus.Job_Error);
            vDoNothingStatus.Add(TScanStatus.Job_ObjectNotFound);
            vDoNothingStatus.Add(TScanStatus.Job_FileNotFound);
            vDoNothingStatus.Add(TScanStatus.Job_IOError);
            vDoNothingStatus.Add(TScanStatus.Job_OutofMemory);
            vDoNothingStatus.Add(TScanStatus.Job_OutofResource);
            vDoNothingStatus.Add(TScanStatus.Job_CompletedNoValidSQLFound);
            vDoNothingStatus.Add(TScanStatus.Job_Completed);
            AddConcurrentRule(vMainStatus, TScanStatus.Job_Blank, vSubStatus, vDoNothingStatus);




            vMainStatus = TJobProcessing.Job_Deleting;
            vSubStatus = new List<object>();
            vDoNothingStatus = new List<object>();

            // Rule for TempTable_List: 7 vSubStatus entries and an empty vDoNothingStatus.
            vMainStatus = TJobProcessing.TempTable_List;
            vSubStatus.Add(TJobProcessing.Grp_DeletingGroup);
            vSubStatus.Add(TJobProcessing.Job_Deleting);
            vSubStatus.Add(TJobProcessing.Job_Scanning);
            vSubStatus.Add(TJobProcessing.Job_ListingScanJob);
            vSubStatus.Add(TJobProcessing.Job_DeletingAll);
            vSubStatus.Add(TJobProcessing.TempTable_Add);
            vSubStatus.Add(TJobProcessing.TempTable_Delete);
            AddConcurrentRule(vMainStatus, TScanStatus.Job_Blank, vSubStatus, vDoNothingStatus);

            vMainStatus = TJobProcessing.Job_Deleting;
            vSubStatus = new List<object>();
            vDoNothingStatus = new List<object>();

            // Rule for Job_CheckJobProgressBarForJob: 16 vSubStatus entries, with Job_AbortingJob
            // added twice, so 15 distinct values. vDoNothingStatus holds 4 states:
            // Job_Initializing, Job_Preparing, Job_ScanningSQL and Job_WaitingForScan.
            vMainStatus = TJobProcessing.Job_CheckJobProgressBarForJob;
            vSubStatus.Add(TJobProcessing.Job_Deleting);
            vSubStatus.Add(TJobProcessing.Job_DeletingAll);
            vSubStatus.Add(TJobProcessing.Job_AbortingJob);
            vSubStatus.Add(TJobProcessing.Job_AbortingJob);
            vSubStatus.Add(TJobProcessing.Job_AddingJobs);
            vSubStatus.Add(TJobProcessing.Job_GeneratingJobReport);
            vSubStatus.Add(TJobProcessing.Job_GeneratingSummaryReport);
            vSubStatus.Add(TJobProcessing.Job_SettingParsingDatabase);
            vSubStatus.Add(TJobProcessing.Job_SettingParsingUser);
            vSubStatus.Add(TJobProcessing.Job_WaitingForScan);
            vSubStatus.Add(TJobProcessing.Job_Scanning);
            vSubStatus.Add(TJobProcessing.Job_SettingConnection);
            vSubStatus.Add(TJobProcessing.Job_ListingScanJob);
            vSubStatus.Add(TJobProcessing.Job_GettingSQLs);
            vSubStatus.Add(TJobProcessing.Job_CreatingBMF);
            vSubStatus.Add(TJobProcessing.Job_ChangingUserComment);
            vDoNothingStatus.Add(TScanStatus.Job_Initializing);
            vDoNothingStatus.Add(TScanStatus.Job_Preparing);
            vDoNothingStatus.Add(TScanStatus.Job_ScanningSQL);
            vDoNothingStatus.Add(TScanStatus.Job_WaitingForScan);
            AddConcurrentRule(vMainStatus, TScanStatus.Job_Blank, vSubStatus, vDoNothingStatus);



            vMainStatus = TJobProcessing.Job_Deleting;
            vSubStatus = new List<object>();
            vDoNothingStatus = new List<object>();

            // Rule for Job_CheckJobProgressBarForSQL: 12 vSubStatus entries, with Job_AbortingJob
            // again added twice, so 11 distinct values. vDoNothingStatus holds the same 4 states
            // as the job progress-bar rule.
            vMainStatus = TJobProcessing.Job_CheckJobProgressBarForSQL;
            vSubStatus.Add(TJobProcessing.Job_Deleting);
            vSubStatus.Add(TJobProcessing.Job_DeletingAll);
            vSubStatus.Add(TJobProcessing.Job_AbortingJob);
            vSubStatus.Add(TJobProcessing.Job_AbortingJob);
            vSubStatus.Add(TJobProcessing.Job_GeneratingJobReport);
            vSubStatus.Add(TJobProcessing.Job_GeneratingSummaryReport);
            vSubStatus.Add(TJobProcessing.Job_WaitingForScan);
            vSubStatus.Add(TJobProcessing.Job_Scanning);
            vSubStatus.Add(TJobProcessing.Job_SettingConnection);
            vSubStatus.Add(TJobProcessing.Job_ListingScanJob);
            vSubStatus.Add(TJobProcessing.Job_GettingSQLs);
            vSubStatus.Add(TJobProcessing.Job_CreatingBMF);
            vDoNothingStatus.Add(TScanStatus.Job_Initializing);
            vDoNothingStatus.Add(TScanStatus.Job_Preparing);
            vDoNothingStatus.Add(TScanStatus.Job_ScanningSQL);
            vDoNothingStatus.Add(TScanStatus.Job_WaitingForScan);
            AddConcurrentRule(vMainStatus, TScanStatus.Job_Blank, vSubStatus, vDoNothingStatus);


            vMainStatus = TJobProcessing.Job_Deleting;
            vSubStatus = new List<object>();
            vDoNothingStatus = new List<object>();

            // Rule for Job_SendToUIA: 7 vSubStatus entries, 6 of them distinct because
            // Job_AbortingJob repeats. vDoNothingStatus holds only Job_ScanningSQL and
            // Job_WaitingForScan.
            vMainStatus = TJobProcessing.Job_SendToUIA;
            vSubStatus.Add(TJobProcessing.Job_Deleting);
            vSubStatus.Add(TJobProcessing.Job_DeletingAll);
            vSubStatus.Add(TJobProcessing.Job_AbortingJob);
            vSubStatus.Add(TJobProcessing.Job_AbortingJob);
            vSubStatus.Add(TJobProcessing.Job_WaitingForScan);
            vSubStatus.Add(TJobProcessing.Job_Scanning);
            vSubStatus.Add(TJobProcessing.Job_CreatingBMF);
            vDoNothingStatus.Add(TScanStatus.Job_ScanningSQL);
            vDoNothingStatus.Add(TScanStatus.Job_WaitingForScan);
            AddConcurrentRule(vMainStatus, TScanStatus.Job_Blank, vSubStatus, vDoNothingStatus);



            vMainStatus = TJobProcessing.Job_Deleting;
            vSubStatus = new List<object>();
            vDoNothingStatus = new List<object>();

            // Rule for Job_GeneratingSummaryReport: the same 6 vSubStatus values as
            // Job_GeneratingJobReport, with 11 vDoNothingStatus entries that include the two Grp_
            // working states.
            vMainStatus = TJobProcessing.Job_GeneratingSummaryReport;
            vSubStatus.Add(TJobProcessing.Grp_DeletingGroup);
            vSubStatus.Add(TJobProcessing.Job_Deleting);
            vSubStatus.Add(TJobProcessing.Job_Scanning);
            vSubStatus.Add(TJobProcessing.Job_WaitingForScan);
            vSubStatus.Add(TJobProcessing.Job_AbortingJob);
            vSubStatus.Add(TJobProcessing.Job_GeneratingSummaryReport);
            vDoNothingStatus.Add(TScanStatus.Grp_Working);
            vDoNothingStatus.Add(TScanStatus.Grp_WorkingNeedReviewJob);
            vDoNothingStatus.Add(TScanStatus.Job_WaitingForScan);
            vDoNothingStatus.Add(TScanStatus.Job_ScanningSQL);
            vDoNothingStatus.Add(TScanStatus.Job_Initializing);
            vDoNothingStatus.Add(TScanStatus.Job_Preparing);
            vDoNothingStatus.Add(TScanStatus.Job_AnalyzingSQL);
            vDoNothingStatus.Add(TScanStatus.Job_FinalizingScanResult);
            vDoNothingStatus.Add(TScanStatus.Job_OpeningDatabaseObject);
            vDoNothingStatus.Add(TScanStatus.Job_OpeningFile);
            vDoNothingStatus.Add(TScanStatus.Job_Terminating);
            AddConcurrentRule(vMainStatus, TScanStatus.Job_Blank, vSubStatus, vDoNothingStatus);

            vMainStatus = TJobProcessing.Job_Deleting;
            vSubStatus = new List<object>();
            vDoNothingStatus = new List<object>();

            // Rule for Job_CreatingBMF: the same 6 vSubStatus values as the report rules.
            vMainStatus = TJobProcessing.Job_CreatingBMF;
            vSubStatus.Add(TJobProcessing.Grp_DeletingGroup);
            vSubStatus.Add(TJobProcessing.Job_Deleting);
            vSubStatus.Add(TJobProcessing.Job_Scanning);
            vSubStatus.Add(TJobProcessing.Job_WaitingForScan);
            vSubStatus.Add(TJobProcessing.Job_AbortingJob);
            vSubStatus.Add(TJobProcessing.Job_GeneratingSummaryReport);
            // This vDoNothingStatus list has 22 entries but 20 distinct values, because
            // Job_WaitingForScan and Job_Terminating are each added twice. It spans in-progress,
            // finished and error job states, including Job_Blank, Job_NOTAssigned and
            // Job_UnableToSetSchema.
            vDoNothingStatus.Add(TScanStatus.Job_WaitingForScan);
            vDoNothingStatus.Add(TScanStatus.Job_Terminating);
            vDoNothingStatus.Add(TScanStatus.Job_AnalyzingSQL);
            vDoNothingStatus.Add(TScanStatus.Job_Blank);
            vDoNothingStatus.Add(TScanStatus.Job_Aborted);
            vDoNothingStatus.Add(TScanStatus.Job_Completed);
            vDoNothingStatus.Add(TScanStatus.Job_Database);
            vDoNothingStatus.Add(TScanStatus.Job_Error);
            vDoNothingStatus.Add(TScanStatus.Job_FileNotFound);
            vDoNothingStatus.Add(TScanStatus.Job_FinalizingScanResult);
            vDoNothingStatus.Add(TScanStatus.Job_Initializing);
            vDoNothingStatus.Add(TScanStatus.Job_IOError);
            vDoNothingStatus.Add(TScanStatus.Job_NOTAssigned);
            vDoNothingStatus.Add(TScanStatus.Job_OpeningDatabaseObject);
            vDoNothingStatus.Add(TScanStatus.Job_OpeningFile);
            vDoNothingStatus.Add(TScanStatus.Job_OutofMemory);
            vDoNothingStatus.Add(TScanStatus.Job_OutofResource);
            vDoNothingStatus.Add(TScanStatus.Job_Preparing);
            vDoNothingStatus.Add(TScanStatus.Job_ScanningSQL);
            vDoNothingStatus.Add(TScanStatus.Job_Terminating);
            vDoNothingStatus.Add(TScanStatus.Job_UnableToSetSchema);
            vDoNothingStatus.Add(TScanStatus.Job_WaitingForScan);
            AddConcurrentRule(vMainStatus, TScanStatus.Job_Blank, vSubStatus, vDoNothingStatus);

            vMainStatus = TJobProcessing.Job_Deleting;
            vSubStatus = new List<object>();
            vDoNothingStatus = new List<object>();

            // Rule for Grp_ModifyGroup: 6 vSubStatus entries and no vDoNothingStatus entries. This
            // is the first rule registered with Grp_NotCompleted.
            vMainStatus = TJobProcessing.Grp_ModifyGroup;
            vSubStatus.Add(TJobProcessing.Grp_DeletingGroup);
            vSubStatus.Add(TJobProcessing.Grp_ModifyGroup);
            vSubStatus.Add(TJobProcessing.Grp_ChangeUserComment);
            vSubStatus.Add(TJobProcessing.Job_Deleting);
            vSubStatus.Add(TJobProcessing.Job_DeletingAll);
            vSubStatus.Add(TJobProcessing.Job_ListingScanJob);
            AddConcurrentRule(vMainStatus, TScanStatus.Grp_NotCompleted, vSubStatus, vDoNothingStatus);

            vMainStatus = TJobProcessing.Job_Deleting;
            vSubStatus = new List<object>();
            vDoNothingStatus = new List<object>();

            // Rule for Grp_ChangeUserComment: 5 vSubStatus entries and an empty vDoNothingStatus,
            // also with Grp_NotCompleted.
            vMainStatus = TJobProcessing.Grp_ChangeUserComment;
            vSubStatus.Add(TJobProcessing.Grp_DeletingGroup);
            vSubStatus.Add(TJobProcessing.Grp_ChangeUserComment);
            vSubStatus.Add(TJobProcessing.Job_Deleting);
            vSubStatus.Add(TJobProcessing.Job_DeletingAll);
            vSubStatus.Add(TJobProcessing.Job_ListingScanJob);
            AddConcurrentRule(vMainStatus, TScanStatus.Grp_NotCompleted, vSubStatus, vDoNothingStatus);

            vMainStatus = TJobProcessing.Job_Deleting;
            vSubStatus = new List<object>();
            vDoNothingStatus = new List<object>();

            // Rule for Grp_DeletingGroup: 24 vSubStatus entries, the widest group-level list,
            // including Grp_ListingGroup and every temp-table operation. It also has 11
            // vDoNothingStatus entries and uses Grp_NotCompleted.
            vMainStatus = TJobProcessing.Grp_DeletingGroup;
            vSubStatus.Add(TJobProcessing.Grp_DeletingGroup);
            vSubStatus.Add(TJobProcessing.Grp_ModifyGroup);
            vSubStatus.Add(TJobProcessing.Grp_ChangeUserComment);
            vSubStatus.Add(TJobProcessing.Grp_ListingGroup);
            vSubStatus.Add(TJobProcessing.Grp_GeneratingReport);
            vSubStatus.Add(TJobProcessing.Job_AbortingJob);
            vSubStatus.Add(TJobProcessing.Job_Deleting);
            vSubStatus.Add(TJobProcessing.Job_DeletingAll);
            vSubStatus.Add(TJobProcessing.Job_Scanning);
            vSubStatus.Add(TJobProcessing.Job_WaitingForScan);
            vSubStatus.Add(TJobProcessing.Job_GettingSQLs);
            vSubStatus.Add(TJobProcessing.Job_GeneratingJobReport);
            vSubStatus.Add(TJobProcessing.Job_SettingParsingDatabase);
            vSubStatus.Add(TJobProcessing.Job_SettingParsingUser);
            vSubStatus.Add(TJobProcessing.Job_ChangingUserComment);
            vSubStatus.Add(TJobProcessing.Job_SettingConnection);
            vSubStatus.Add(TJobProcessing.Job_ListingScanJob);
            vSubStatus.Add(TJobProcessing.Job_AddingJobs);
            vSubStatus.Add(TJobProcessing.TempTable_Add);
            vSubStatus.Add(TJobProcessing.TempTable_Delete);
            vSubStatus.Add(TJobProcessing.TempTable_List);
            vSubStatus.Add(TJobProcessing.TempTable_BindVariable);
            vSubStatus.Add(TJobProcessing.SQL_GeneratingReport);
            vSubStatus.Add(TJobProcessing.SQL_ListingScannedSQL);
            vDoNothingStatus.Add(TScanStatus.Grp_Working);
            vDoNothingStatus.Add(TScanStatus.Grp_WorkingNeedReviewJob);
            vDoNothingStatus.Add(TScanStatus.Job_WaitingForScan);
            vDoNothingStatus.Add(TScanStatus.Job_ScanningSQL);
            vDoNothingStatus.Add(TScanStatus.Job_Initializing);
            vDoNothingStatus.Add(TScanStatus.Job_Preparing);
            vDoNothingStatus.Add(TScanStatus.Job_AnalyzingSQL);
            vDoNothingStatus.Add(TScanStatus.Job_FinalizingScanResult);
            vDoNothingStatus.Add(TScanStatus.Job_OpeningDatabaseObject);
            vDoNothingStatus.Add(TScanStatus.Job_OpeningFile);
            vDoNothingStatus.Add(TScanStatus.Job_Terminating);
            AddConcurrentRule(vMainStatus, TScanStatus.Grp_NotCompleted, vSubStatus, vDoNothingStatus);

            vMainStatus = TJobProcessing.Job_Deleting;
            vSubStatus = new List<object>();
            vDoNothingStatus = new List<object>();

            // Rule for Grp_GeneratingReport: the same 6 vSubStatus values as the job report rules
            // and 11 vDoNothingStatus entries. Unlike the other Grp_ rules, it is registered with
            // Job_Blank.
            vMainStatus = TJobProcessing.Grp_GeneratingReport;
            vSubStatus.Add(TJobProcessing.Grp_DeletingGroup);
            vSubStatus.Add(TJobProcessing.Job_Deleting);
            vSubStatus.Add(TJobProcessing.Job_Scanning);
            vSubStatus.Add(TJobProcessing.Job_WaitingForScan);
            vSubStatus.Add(TJobProcessing.Job_AbortingJob);
            vSubStatus.Add(TJobProcessing.Job_GeneratingSummaryReport);
            vDoNothingStatus.Add(TScanStatus.Grp_Working);
            vDoNothingStatus.Add(TScanStatus.Grp_WorkingNeedReviewJob);
            vDoNothingStatus.Add(TScanStatus.Job_WaitingForScan);
            vDoNothingStatus.Add(TScanStatus.Job_ScanningSQL);
            vDoNothingStatus.Add(TScanStatus.Job_Initializing);
            vDoNothingStatus.Add(TScanStatus.Job_Preparing);
            vDoNothingStatus.Add(TScanStatus.Job_AnalyzingSQL);
            vDoNothingStatus.Add(TScanStatus.Job_FinalizingScanResult);
            vDoNothingStatus.Add(TScanStatus.Job_OpeningDatabaseObject);
            vDoNothingStatus.Add(TScanStatus.Job_OpeningFile);
            vDoNothingStatus.Add(TScanStatus.Job_Terminating);
            AddConcurrentRule(vMainStatus, TScanStatus.Job_Blank, vSubStatus, vDoNothingStatus);

            vMainStatus = TJobProcessing.Job_Deleting;
            vSubStatus = new List<object>();
            vDoNothingStatus = new List<object>();

            // Rule for Grp_ListingGroup. Both lists are the empty instances created just above, so
            // the rule carries only the main value and Grp_NotCompleted.
            vMainStatus = TJobProcessing.Grp_ListingGroup;
            AddConcurrentRule(vMainStatus, TScanStatus.Grp_NotCompleted, vSubStatus, vDoNothingStatus);

            vMainStatus = TJobProcessing.Job_Deleting;
            vSubStatus = new List<object>();
            vDoNothingStatus = new List<object>();


            // Rule for Grp_CheckGroupProgressBarForGroup: 5 vSubStatus entries and 6
            // vDoNothingStatus entries, with Grp_Working as the only group state among them.
            vMainStatus = TJobProcessing.Grp_CheckGroupProgressBarForGroup;
            vSubStatus.Add(TJobProcessing.Grp_DeletingGroup);
            vSubStatus.Add(TJobProcessing.Grp_ListingGroup);
            vSubStatus.Add(TJobProcessing.Grp_GeneratingReport);
            vSubStatus.Add(TJobProcessing.Job_AddingJobs);
            vSubStatus.Add(TJobProcessing.Job_ListingScanJob);
            vDoNothingStatus.Add(TScanStatus.Grp_Working);
            vDoNothingStatus.Add(TScanStatus.Job_Initializing);
            vDoNothingStatus.Add(TScanStatus.Job_Preparing);
            vDoNothingStatus.Add(TScanStatus.Job_ScanningSQL);
            vDoNothingStatus.Add(TScanStatus.Job_Terminating);
            vDoNothingStatus.Add(TScanStatus.Job_WaitingForScan);
            AddConcurrentRule(vMainStatus, TScanStatus.Grp_NotCompleted, vSubStatus, vDoNothingStatus);


            vMainStatus = TJobProcessing.Job_Deleting;
            vSubStatus = new List<object>();
            vDoNothingStatus = new List<object>();

            // Rule for Grp_CheckGroupProgressBarForJob: Grp_DeletingGroup and Grp_ListingGroup in
            // vSubStatus, and only Grp_Working in vDoNothingStatus.
            vMainStatus = TJobProcessing.Grp_CheckGroupProgressBarForJob;
            vSubStatus.Add(TJobProcessing.Grp_DeletingGroup);
            vSubStatus.Add(TJobProcessing.Grp_ListingGroup);
            vDoNothingStatus.Add(TScanStatus.Grp_Working);
            AddConcurrentRule(vMainStatus, TScanStatus.Grp_NotCompleted, vSubStatus, vDoNothingStatus);

            vMainStatus = TJobProcessing.Job_Deleting;
            vSubStatus = new List<object>();
            vDoNothingStatus = new List<object>();

            // Rule for Grp_CheckGroupProgressBarForSQL: a single vSubStatus entry and an empty
            // vDoNothingStatus.
            vMainStatus = TJobProcessing.Grp_CheckGroupProgressBarForSQL;
            vSubStatus.Add(TJobProcessing.Grp_DeletingGroup);
            AddConcurrentRule(vMainStatus, TScanStatus.Grp_NotCompleted, vSubStatus, vDoNothingStatus);




            vMainStatus = TJobProcessing.Job_Deleting;
            vSubStatus = new List<object>();
            vDoNothingStatus = new List<object>();

            // Rule for Job_GettingSQLs: 5 vSubStatus entries and an empty vDoNothingStatus.
            vMainStatus = TJobProcessing.Job_GettingSQLs;
            vSubStatus.Add(TJobProcessing.Grp_DeletingGroup);
            vSubStatus.Add(TJobProcessing.Job_Deleting);
            vSubStatus.Add(TJobProcessing.Job_DeletingAll);
            vSubStatus.Add(TJobProcessing.Job_Scanning);
            vSubStatus.Add(TJobProcessing.Job_WaitingForScan);
            AddConcurrentRule(vMainStatus, TScanStatus.Job_Blank, vSubStatus, vDoNothingStatus);


            vMainStatus = TJobProcessing.Job_Deleting;
            vSubStatus = new List<object>();
            vDoNothingStatus = new List<object>();

            // Rule for SQL_ListingScannedSQL: Grp_DeletingGroup, Job_Deleting and Job_DeletingAll
            // in vSubStatus, and nothing in vDoNothingStatus.
            vMainStatus = TJobProcessing.SQL_ListingScannedSQL;
            vSubStatus.Add(TJobProcessing.Grp_DeletingGroup);
            vSubStatus.Add(TJobProcessing.Job_Deleting);
            vSubStatus.Add(TJobProcessing.Job_DeletingAll);
            AddConcurrentRule(vMainStatus, TScanStatus.Job_Blank, vSubStatus, vDoNothingStatus);



            vMainStatus = TJobProcessing.Job_Deleting;
            vSubStatus = new List<object>();
            vDoNothingStatus = new List<object>();

            // Rule for Job_AbortingGetSQLs: only Job_GettingSQLs is listed in vSubStatus.
            vMainStatus = TJobProcessing.Job_AbortingGetSQLs;
            vSubStatus.Add(TJobProcessing.Job_GettingSQLs);
            AddConcurrentRule(vMainStatus, TScanStatus.Job_Blank, vSubStatus, vDoNothingStatus);


            vMainStatus = TJobProcessing.Job_Deleting;
            vSubStatus = new List<object>();
            vDoNothingStatus = new List<object>();

            // Rule for SQL_CheckSQLProgressBarForSQL: 4 vSubStatus entries, all SQL-level
            // operations or Job_GettingSQLs, and an empty vDoNothingStatus.
            vMainStatus = TJobProcessing.SQL_CheckSQLProgressBarForSQL;
            vSubStatus.Add(TJobProcessing.Job_GettingSQLs);
            vSubStatus.Add(TJobProcessing.SQL_ListingScannedSQL);
            vSubStatus.Add(TJobProcessing.SQL_GeneratingReport);
            vSubStatus.Add(TJobProcessing.SQL_AbortingSQL);
            AddConcurrentRule(vMainStatus, TScanStatus.Job_Blank, vSubStatus, vDoNothingStatus);

            vMainStatus = TJobProcessing.Job_Deleting;
            vSubStatus = new List<object>();
            vDoNothingStatus = new List<object>();

            // Last rule, for SQL_GeneratingReport: the same 6 vSubStatus values as the job report
            // rules and the 9 job states used by the deleting rules.
            vMainStatus = TJobProcessing.SQL_GeneratingReport;
            vSubStatus.Add(TJobProcessing.Grp_DeletingGroup);
            vSubStatus.Add(TJobProcessing.Job_Deleting);
            vSubStatus.Add(TJobProcessing.Job_Scanning);
            vSubStatus.Add(TJobProcessing.Job_WaitingForScan);
            vSubStatus.Add(TJobProcessing.Job_AbortingJob);
            vSubStatus.Add(TJobProcessing.Job_GeneratingSummaryReport);
            vDoNothingStatus.Add(TScanStatus.Job_WaitingForScan);
            vDoNothingStatus.Add(TScanStatus.Job_ScanningSQL);
            vDoNothingStatus.Add(TScanStatus.Job_Initializing);
            vDoNothingStatus.Add(TScanStatus.Job_Preparing);
            vDoNothingStatus.Add(TScanStatus.Job_AnalyzingSQL);
            vDoNothingStatus.Add(TScanStatus.Job_FinalizingScanResult);
            vDoNothingStatus.Add(TScanStatus.Job_OpeningDatabaseObject);
            vDoNothingStatus.Add(TScanStatus.Job_OpeningFile);
            vDoNothingStatus.Add(TScanStatus.Job_Terminating);
            AddConcurrentRule(vMainStatus, TScanStatus.Job_Blank, vSubStatus, vDoNothingStatus);

        }



        /// <summary>
        /// For Summary Count, will only check the status that are working in displayed when selected
        /// So for those don't want to show in selection , return false
        /// </summary>
        public override bool ConcurrentStatusShouldCompleted(object aStatus)
        {
            // Starts at true, so a null status, and any TScanStatus value not listed below, counts
            // as completed. The unboxing cast expects a boxed TScanStatus; a boxed value of an
            // unrelated type throws InvalidCastException.
            bool bResult = true;
            if (aStatus == null)
                return bResult;
            switch ((TScanStatus)aStatus)
            {

#region Not Completed
                // Example: Job_ScanningSQL hits this group and yields false, while Job_Completed
                // or Grp_NotCompleted reach the default and yield true. Grp_WorkingNeedReviewJob
                // is not listed, so it also yields true, unlike Grp_Working.
                case TScanStatus.Job_WaitingForScan:
                case TScanStatus.Job_UnableToSetSchema:
                case TScanStatus.Job_OpeningFile:
                case TScanStatus.Job_OpeningDatabaseObject:
                case TScanStatus.Job_ScanningSQL:
                case TScanStatus.Job_AnalyzingSQL:
                case TScanStatus.Job_FinalizingScanResult:
                case TScanStatus.Job_Terminating:
                case TScanStatus.Job_Preparing:
                case TScanStatus.Job_Initializing:
                case TScanStatus.Grp_Working:
                    bResult = false;
                    break;
#endregion
                default:
                    bResult = true;
                    break;
            }
            return bResult;
        }
        #endregion

        /// <summary>
        /// Hands the status bar the panel it should be placed in. Nothing in this class calls it,
        /// so the host must do so for the status bar to have a container.
        /// </summary>
        public void StartStatusBar(PanelControl aPanel)
        {
            FScannerStatusBar.On(aPanel);
        }

        private void SetStatusBarText(TStatusBarID LabelID, string aText)
        {
            // Invoke runs the setter synchronously on the thread that owns the handle and blocks
            // the caller until it finishes. Without a handle the update is dropped, not queued;
            // the next RefreshStatusBar after the handle exists repeats it.
            if (IsHandleCreated)
                Invoke(new DelegateForStatusBarString(FScannerStatusBar.SetDisplayText), new object[] { LabelID,  aText });
        }

        private void SetStatusBarProgressBar(bool aBool)
        {
            // Guarded the same way as SetStatusBarText, so progress-bar changes made before the
            // handle exists are lost until the next refresh.
            if ( IsHandleCreated)
                Invoke(new DelegateForStatusBarBool(FScannerStatusBar.SetProgressbarVisible), new object[] { aBool });
        }

        /// <summary>
        /// Get respected total count
        /// </summary>
        private void MakeStatusBarTotalText()
        {
            // The row count always comes from the group list, whichever middle panel is selected.
            // Only the wording and the selected count change with CurrentSelectedUI.
            int iCount = ucGroupList.GridRowCount;//  Group Count For Parent Level 0 Client DB
            int iSelectCount = 0;
            string strGroupText = string.Empty;
            switch (CurrentSelectedUI)
            {
                case TScanMidUIs.GroupSummary:
                    // A count above 1 takes the plural resource string; 0 or 1 takes the singular
                    // one.
                    strGroupText = iCount > 1 ? rcScanner.StatusText_GroupSmmarys : rcScanner.StatusText_GroupSmmary;
                    iSelectCount = this.ucGroupSummary.SelectedScannerGroupCount;
                    break;
                case TScanMidUIs.JobList:
                    strGroupText = iCount > 1 ? rcScanner.StatusText_Jobs : rcScanner.StatusText_Job;
                    // Example: with 3 group-list rows, JobList selected and 2 job rows selected,
                    // the result is StatusBar_TotalText formatted with 3 and StatusText_Jobs,
                    // followed by ", 2" and StatusBar_SelectText.
                    iSelectCount = this.ucScannerJobList.RowSelectedCount;
                    break;
                case TScanMidUIs.SQLList:
                    strGroupText = iCount > 1 ? rcScanner.StatusText_SQLLists : rcScanner.StatusText_SQLList;
                    iSelectCount = this.ucScannerSQLListUI.RowSelectedCount;
                    break;
                case TScanMidUIs.GuidelinePage:
                    break;
                case TScanMidUIs.Description:
                    break;
                case TScanMidUIs.GroupList:
                    break;
                case TScanMidUIs.SQLText:
                    break;
            }

            string strResult = string.Empty;
            // For views without a case that sets strGroupText, the text stays empty and an empty
            // string is still stored below, replacing any earlier total for the same key.
            if (!string.IsNullOrEmpty(strGroupText))
            {
                strResult = string.Format(rcScanner.StatusBar_TotalText, iCount, strGroupText);
                strResult += ", " + iSelectCount + rcScanner.StatusBar_SelectText;
            }
            // The key is the group list's upper-level key list turned into one string by
            // ScannerCommon.KeyToString. Every status dictionary uses the same conversion, so
            // entries for the same level match. The cast requires the group list to implement
            // ISQLScannerStatusBarShowable.
            DictStatusTotalText[ScannerCommon.KeyToString(((ISQLScannerStatusBarShowable)ucGroupList).KeyOfUpperLevelForConcurrentCounting)] = strResult;
        }


        /// <summary>
        /// Get Described Custom Text , Text For Current Highlighted Entry
        /// </summary>
        private void MakeStatusBarCustomText()
        {
            // Each of the three handled panels supplies its own text property: Reporting for the
            // summary, GroupStatusText for the job list and JobStatusText for the SQL list. Other
            // views store an empty string.
            string strResult = string.Empty;
            switch (CurrentSelectedUI)
            {
                case TScanMidUIs.GroupSummary:
                   strResult = this.ucGroupSummary.Reporting;
                    break;
                case TScanMidUIs.JobList:
                    strResult = this.ucScannerJobList.GroupStatusText;
                    break;
                case TScanMidUIs.SQLList:
                    strResult = this.ucScannerSQLListUI.JobStatusText;
                    break;
                case TScanMidUIs.GuidelinePage:
                    break;
                case TScanMidUIs.Description:
                    break;
                case TScanMidUIs.GroupList:
                    break;
                case TScanMidUIs.SQLText:
                    break;
            }
            // Written unconditionally under the current key, so this value replaces whatever was
            // stored there before, including text placed by StoreStatusCustomText.
            DictStatusCustomText[ScannerCommon.KeyToString(((ISQLScannerStatusBarShowable)ucGroupList).KeyOfUpperLevelForConcurrentCounting)] = strResult;
        }


        /// <summary>
        /// For Current Entry, will decide the text that will be show
        /// </summary>
        internal void StoreStatusCustomText(List<string> aKey, string text)
        {
            // After this store, RefreshStatusBar runs MakeStatusBarCustomText, which rewrites the
            // entry for the group list's current key. Text stored under any other key stays in the
            // dictionary.
            DictStatusCustomText[ScannerCommon.KeyToString(aKey)] = text;
            RefreshStatusBar();
        }
        /// <summary>
        /// Its signature matches SetProgressbarVisible so Invoke can marshal that call with a
        /// single bool argument.
        /// </summary>
        private delegate void DelegateForStatusBarBool(bool aVisible);
        /// <summary>
        /// Its signature matches SetDisplayText, which takes the label id and the text to display.
        /// </summary>
        private delegate void DelegateForStatusBarString(TStatusBarID LabelID, string aString);
        /// <summary>
        /// Holds the second-label text, keyed by the KeyToString form of an upper-level key list.
        /// It is filled by MakeStatusBarCustomText and StoreStatusCustomText.
        /// </summary>
        Dictionary<string, string> DictStatusCustomText = new Dictionary<string, string>(0);
        Dictionary<string, string> DictStatusConcurrentText = new Dictionary<string, string>(0);
        /// <summary>
        /// Holds the first-label totals, one entry per key string, written by
        /// MakeStatusBarTotalText.
        /// </summary>
        Dictionary<string, string> DictStatusTotalText = new Dictionary<string, string>(0);
        /// <summary>
        /// Holds one visibility flag per key string, written by StoreProgressBarVisibility.
        /// </summary>
        Dictionary<string, bool> DictStatusProgressBarVisibility = new Dictionary<string, bool>(0);


        /// <summary>
        /// For Current Entry, will decide the progress bar will be according to visible
        /// </summary>
        internal void StoreProgressBarVisibility(List<string> aKey,bool aVisible)
        {
            // An empty key string is not stored, but the status bar is still refreshed below.
            string strKey = ScannerCommon.KeyToString(aKey);
            if (!string.IsNullOrEmpty(strKey))
            {
                DictStatusProgressBarVisibility[strKey] =  aVisible;
            }
            RefreshStatusBar();
        }


        /// <summary>
        /// Make the StatusBar free for UI new UI
        /// </summary>
        internal void UpdateStatusBarAfterUISwitched(BaseUserControlMidLvl aBaseUserControlMidLvl)
        {
            // The switched-to control passed in is not read; the status bar is rebuilt from
            // CurrentSelectedUI and the group list's current key.
            RefreshStatusBar();
        }

        /// <summary>
        /// Will all ways complete the 3 lable
        /// </summary>
        internal void RefreshStatusBar()
        {
            string strTotalText = "";
            string strCustomText = "";
            // Both Make methods run before the lookups below, so the dictionaries hold fresh
            // entries for the current key when they are read.
            MakeStatusBarTotalText();
            MakeStatusBarCustomText();
            // The key expression is the same one the Make methods used, so this lookup finds the
            // total written just above.
            if (DictStatusTotalText.TryGetValue(ScannerCommon.KeyToString(((ISQLScannerStatusBarShowable)ucGroupList).KeyOfUpperLevelForConcurrentCounting), out strTotalText))
            {
                // The total and selection count go to the First label, and the custom text goes to
                // the Second label.
                SetStatusBarText(TStatusBarID.First, strTotalText);
            }
            if (DictStatusCustomText.TryGetValue(ScannerCommon.KeyToString(((ISQLScannerStatusBarShowable)ucGroupList).KeyOfUpperLevelForConcurrentCounting), out strCustomText))
            {
                SetStatusBarText(TStatusBarID.Second, strCustomText);
            }
            else
            {
                SetStatusBarText(TStatusBarID.Second, "");
            }
            // Visibility comes from the selected panel through ProgressBarVisible, not from the
            // per-key visibility dictionary.
            SetStatusBarProgressBar(ProgressBarVisible);
        }




        /// <summary>
        /// Nested contract that the group list is cast to. It supplies the row count used in the
        /// totals and the key list that every status dictionary is keyed by.
        /// </summary>
        public interface ISQLScannerStatusBarShowable
        {
            /// <summary>
            /// Number of grid rows. MakeStatusBarTotalText reads it as the total shown on the first
            /// label.
            /// </summary>
            int GridRowCount
            {
                get;
            }
            /// <summary>
            /// The list form of the current upper-level key. ScannerCommon.KeyToString flattens it
            /// into the string used as the dictionary key.
            /// </summary>
            List<string> KeyOfUpperLevelForConcurrentCounting
            { get; }
        }

        #endregion
    }
}
