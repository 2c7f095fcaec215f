/*
 * Implements a wizard dialog that gathers scanner jobs from up to four source pages (database
 * objects, profiler traces, source code files and a repository) plus a group page, then checks the
 * user's choices on Finish. The constructors fill the group page from the supplied Groups. For a
 * single job type, the three-argument constructor rebuilds the page list so only that type's page
 * appears, and that page also chooses the connection. SetAddJobConnectionProfile stores the chosen
 * profile, points DBAccessHelper at it and resets every source page. BeforeClickFinish validates
 * the profile and group, merges jobs from all pages with GetSelectedJobToAdd, stamps each job with
 * the profile and decides whether the dialog may close; callers then read AddJobGroup, NewGroup or
 * SelectedGroup.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using Quest.Tuning.MessageBox;
using Quest.Tuning.SQLSvr.Business.Common;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.SQLSvr.Common;
using Quest.Tuning.SQLSvr.ConnectionPoolWrapper;


namespace Quest.Tuning.SQLSvr.Scanner
{
    /// <summary>
    /// This class implements the New add scanner job dialog.
    /// </summary>
    public class frmAddJobWizard : frmAddCommonScanJobWizard
    {
        #region predefined

        /// <summary>
        /// Setting it keeps FGroups and the group page's list in step; it does not change whether
        /// the existing-group check box is enabled, which only the constructors decide from the
        /// group count.
        /// </summary>
        public Groups Groups
        {
            set
            {
                FGroups = value;
                AddJobWizardGroupCtrl.Groups = value;
            }
            get
            {
                return FGroups;
            }
        }

        /// <summary>
        /// Delegates to the group page; the constructors call it only when no current group name
        /// was given and a group list was passed.
        /// </summary>
        public void SetNewGroupName()
        {
            AddJobWizardGroupCtrl.SetNewGroupName();
        }

        /// <summary>
        /// Passes straight through to the group page with no local copy, so reading it reflects
        /// whatever the page currently holds.
        /// </summary>
        public bool ExistGroupCheckBoxEnable
        {
            set
            {
                AddJobWizardGroupCtrl.ExistGroupCheckBoxEnable = value;
            }
            get
            {
                return AddJobWizardGroupCtrl.ExistGroupCheckBoxEnable;
            }
        }

        /// <summary>
        /// Filled by BeforeClickFinish only when the user chose to create a group; otherwise it
        /// stays the empty Group created with the form.
        /// </summary>
        public Group NewGroup
        {
            get
            {
                return FNewGroup;
            }
        }

        /// <summary>
        /// Only its GroupID is set, by BeforeClickFinish, when an existing group was chosen; its
        /// other members keep their defaults.
        /// </summary>
        public Group SelectedGroup
        {
            get
            {
                return FSelectedGroup;
            }
        }
       
        /// <summary>
        /// The setter only stores the value, while SetAddJobConnectionProfile also updates
        /// DBAccessHelper and resets the pages; IsSelectConnection, ChangeWizardPageStatus and the
        /// Get...Current methods all test this value.
        /// </summary>
        public string AddJobConnectionProfile
        {
            set
            {
                FConnProfile = value;
            }

            get
            {
                return FConnProfile;
            }
        }

        /// <summary>
        /// GetAddJobCommonCurrentSchema overwrites this from DBAccessHelper whenever a non-empty
        /// profile is set, so a value assigned here lasts only while no profile exists.
        /// </summary>
        public string AddJobCommonCurrentSchema
        {
            set
            {
                FCurrentSchema = value;
            }

            get
            {
                return FCurrentSchema;
            }
        }

        /// <summary>
        /// GetAddJobCommonCurrentDatabase overwrites this from DBAccessHelper whenever a non-empty
        /// profile is set.
        /// </summary>
        public string AddJobCommonCurrentDatabase
        {
            set
            {
                FCurrentDatabase = value;
            }

            get
            {
                return FCurrentDatabase;
            }
        }

        /// <summary>
        /// GetAddJobCommonCurrentUser overwrites this from DBAccessHelper under the condition that
        /// method tests.
        /// </summary>
        public string AddJobCommonCurrentUser
        {
            set
            {
                FCurrentUser = value;
            }

            get
            {
                return FCurrentUser;
            }
        }
        #endregion

        #region fields

        public JobGroups InspectorGroups = new JobGroups();
        /// <summary>
        /// Result the caller reads after Finish; BeforeClickFinish replaces it with the merged
        /// group returned by GetSelectedJobToAdd.
        /// </summary>
        public CommonScanGroup AddJobGroup = new CommonScanGroup();
       
        /// <summary>
        /// Defaults to all job types; only the three-argument constructor changes it, and
        /// CreateWizardMenuItem and SetAddJobConnectionProfile branch on it.
        /// </summary>
        private TAddJobsType FAddJobType = TAddJobsType.AllJobs;        
        private string FConnProfile;
        private string FCurrentSchema;
        private string FCurrentDatabase;
        private string FCurrentUser;
        private Groups FGroups = new Groups();
        private Group FNewGroup = new Group();
        private Group FSelectedGroup = new Group();

        /// <summary>
        /// Collects the jobs from every source page; the constructors copy the current group's
        /// GroupID into it, and GetSelectedJobToAdd appends to it and returns it.
        /// </summary>
        private CommonScanGroup ReturnGroup = new CommonScanGroup();
        /// <summary>
        /// Per-page job groups, replaced on each GetSelectedJobToAdd call with what the matching
        /// page control exposes.
        /// </summary>
        private CommonScanGroup DatabaseObjectGroup = new CommonScanGroup();
        private CommonScanGroup SourceCodeFileGroup = new CommonScanGroup();
        private CommonScanGroup PARepositoryGroup = new CommonScanGroup();
        private CommonScanGroup SQLProfilerGroup = new CommonScanGroup();
        /// <summary>
        /// True between LoadingGroupList and LoadGroupListComplete; while it is set, Finish with a
        /// new group is refused.
        /// </summary>
        private bool blnIsLoadingGroupList = false;

        // User interface definitions
        ucAddJobWizardDescCtrl AddJobWizardDescCtrl = new ucAddJobWizardDescCtrl();
        /// <summary>
        /// The page controls are created with the form, so they exist before any constructor body
        /// runs and before CreateWizardMenuItem attaches them to pages.
        /// </summary>
        ucAddJobWizardGroupCtrl AddJobWizardGroupCtrl = new ucAddJobWizardGroupCtrl();
        ucAddJobWizardSelectConnectionCtrl AddJobWizardSelectConnectionCtrl = new ucAddJobWizardSelectConnectionCtrl();
        ucAddJobWizardDatabaseObjectsCtrl AddJobWizardDatabaseObjectsCtrl = new ucAddJobWizardDatabaseObjectsCtrl();
        ucAddJobWizardSourceCodeCtrl AddJobWizardSourceCodeCtrl = new ucAddJobWizardSourceCodeCtrl();
        ucAddJobWizardSQLProfilerCtrl AddJobWizardSQLProfilerCtrl = new ucAddJobWizardSQLProfilerCtrl();
        ucAddJobWizardQuestPARepository AddJobWizardQuestPARepository = new ucAddJobWizardQuestPARepository();
        /// <summary>
        /// Layout key that the CurrentModule property forwards to the page controls; None by
        /// default.
        /// </summary>
        private Quest.Tuning.SQLSvr.Common.TSqlsvrCommon.Layouts FCurrentModule = Quest.Tuning.SQLSvr.Common.TSqlsvrCommon.Layouts.None;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Created in InitializeComponent and configured by initHelp from the Shown handler.
        /// </summary>
        private HelpProvider hpScanner;

        #endregion fields

        #region ctor
        /// <summary>
        /// Builds the all-types wizard around a supplied helper; FAddJobType keeps its AllJobs
        /// default, so the page list is not rebuilt here.
        /// </summary>
        public frmAddJobWizard(Group aCurrentGroup, TScanDBAccessHelper aDBAccessHelper, Groups aGroups)
        {
            // Jobs gathered later are returned under the current group's ID.
            ReturnGroup.GroupID = aCurrentGroup.GroupID;
            DBAccessHelper = aDBAccessHelper;
            this.Text = rcScanner.AddScannerJobs;
            // Enter triggers Finish and Esc triggers Cancel on the shared button bar.
            this.AcceptButton = ucWizardCommonBtnControl1.btnFinish;
            this.CancelButton = ucWizardCommonBtnControl1.btnCancel;
            this.ShowInTaskbar = false;

            FGroups = aGroups;
            AddJobWizardGroupCtrl.Groups = aGroups;
            // With no groups the user can only create a new one, so the existing-group option is
            // disabled; null and an empty collection are treated alike.
            if (aGroups == null || aGroups.Count == 0)
            {
                AddJobWizardGroupCtrl.ExistGroupCheckBoxEnable = false;
            }
            else
            {
                AddJobWizardGroupCtrl.ExistGroupCheckBoxEnable = true;
            }

            // A named current group is preselected; otherwise a new name is generated, but only
            // when a group list was passed, so the two-argument overload, which passes null, does
            // neither.
            if (aCurrentGroup.GroupName != null)
            {
                AddJobWizardGroupCtrl.SelectGroup = aCurrentGroup;
            }
            else
            {
                if (aGroups != null)
                    SetNewGroupName();
            }
        }

        /// <summary>
        /// Same as the three-argument helper constructor with no group list, so the existing-group
        /// option starts disabled and no new name is generated.
        /// </summary>
        public frmAddJobWizard(Group aCurrentGroup, TScanDBAccessHelper aDBAccessHelper)
            : this(aCurrentGroup, aDBAccessHelper, null)
        {
        }
        #endregion ctor

        #region setup wizard
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="aCurrentGroup">Current group</param>
        /// <param name="aGroups">All available groups</param>
        /// <param name="aAddJobsType">Select what type of jobs to add</param>

        public frmAddJobWizard(Group aCurrentGroup, Groups aGroups, TAddJobsType aAddJobsType)            
        {
            // This overload creates its own helper instead of receiving one.
            DBAccessHelper = new TScanDBAccessHelper();
            ReturnGroup.GroupID = aCurrentGroup.GroupID;
            this.Text = rcScanner.AddScannerJobs;

            // append shortcuts
            this.AcceptButton = ucWizardCommonBtnControl1.btnFinish;
            this.CancelButton = ucWizardCommonBtnControl1.btnCancel;
            this.ShowInTaskbar = false;

            FGroups = aGroups;
            AddJobWizardGroupCtrl.Groups = aGroups;
            if (aGroups == null || aGroups.Count == 0)
            {
                // need to create a new group if database don't have any group
                AddJobWizardGroupCtrl.ExistGroupCheckBoxEnable = false;
            }
            else
            {
                AddJobWizardGroupCtrl.ExistGroupCheckBoxEnable = true;
            }

            if (aCurrentGroup.GroupName != null)
            {
                AddJobWizardGroupCtrl.SelectGroup = aCurrentGroup;
            }
            else
            {
                if (aGroups != null)
                    SetNewGroupName();
            }

            // Must be set before the rebuild below, so CreateWizardMenuItem sees the chosen type
            // instead of the AllJobs default.
            FAddJobType = aAddJobsType;
            // For a single type the pages are deleted and recreated, leaving the description page,
            // that type's page and the group page; the header is then refreshed to match.
            if (aAddJobsType != TAddJobsType.AllJobs)
            {
                DeleteAllWizardMenuItem();
                CreateWizardMenuItem();
                BuildWizardMenuLink();
                InitializeHeaderContent();
            }
        }
        #endregion setup wizard

        #region private methods

        /// <summary>
        /// True only for a non-null, non-empty profile; a whitespace-only string still counts as
        /// selected.
        /// </summary>
        private bool IsSelectConnection()
        {
            if ((FConnProfile != null) && (FConnProfile != string.Empty))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Runs from the Shown handler, after InitializeComponent has created hpScanner.
        /// </summary>
        private void initHelp()
        {
            hpScanner.HelpNamespace = TSqlsvrCommon.GetSqlHelpFile();
            THelpFile.AssignHelpTopic(hpScanner, this, HelpTopics.SQLScannerAddJobs);
        }

        /// <summary>
        /// Appends the jobs each source page exposes to ReturnGroup in the order database objects,
        /// profiler, source code, repository. A null database-object group is skipped; if any page
        /// throws, the error is shown and whatever was appended so far is still returned.
        /// </summary>
        private CommonScanGroup GetSelectedJobToAdd()
        {
            try
            {
                DatabaseObjectGroup = AddJobWizardDatabaseObjectsCtrl.AddGroupJob_DatabaseObject;
                SQLProfilerGroup = AddJobWizardSQLProfilerCtrl.AddGroupJob_TraceFile;
                SourceCodeFileGroup = AddJobWizardSourceCodeCtrl.AddGroupJob_SourceCodeFile;
                PARepositoryGroup = AddJobWizardQuestPARepository.AddGroupJob_PARepository;

                if (DatabaseObjectGroup != null)
                {
                    for (int i = 0; i < DatabaseObjectGroup.CommonScanJobs.Count; i++)
                    {
                        ReturnGroup.CommonScanJobs.Add(DatabaseObjectGroup.CommonScanJobs[i]);
                    }
                }

                for (int i = 0; i < SQLProfilerGroup.CommonScanJobs.Count; i++)
                {
                    ReturnGroup.CommonScanJobs.Add(SQLProfilerGroup.CommonScanJobs[i]);
                }

                for (int i = 0; i < SourceCodeFileGroup.CommonScanJobs.Count; i++)
                {
                    ReturnGroup.CommonScanJobs.Add(SourceCodeFileGroup.CommonScanJobs[i]);
                }

                for (int i = 0; i < PARepositoryGroup.CommonScanJobs.Count; i++)
                {
                    ReturnGroup.CommonScanJobs.Add(PARepositoryGroup.CommonScanJobs[i]);
                }
            }
            catch (Exception ex)
            {
                ShowMessage.Error(ex.Message, MessageBoxButtons.OK);
            }

            return ReturnGroup;
        }
        #endregion private methods

        #region protected methods
        /// <summary>
        /// Builds the pages in a fixed order: description, the connection page for all types, then
        /// each source page the job type allows, then the group page. The same menuItem variable is
        /// reused, so each block resets caption, description, name, control and page type before
        /// adding.
        /// </summary>
        protected override void CreateWizardMenuItem()
        {
            try
            {
                base.CreateWizardMenuItem();

                // add description page
                WizardMenuItem menuItem = default(WizardMenuItem);
                menuItem.HeaderCaption = rcScanner.OverviewSQLScanner;
                // The description page has no header description.
                menuItem.HeaderDesc = "";
                menuItem.ItemName = rcScanner.Description;
                menuItem.UserControl = AddJobWizardDescCtrl;
                menuItem.PageType = WizardPageType.StandardPage;
                AddWizardMenuItem(menuItem);

                // Only the all-types wizard gets a separate connection page; single-type wizards
                // let the source page choose the connection instead.
                if (FAddJobType == TAddJobsType.AllJobs)
                {
                    // add select connection page
                    menuItem.HeaderCaption = rcScanner.SelectConnection;
                    menuItem.HeaderDesc = rcScanner.ConnectionDescOnAllTypesWizard;

                    menuItem.ItemName = rcScanner.SQLSvrConnection;
                    menuItem.UserControl = AddJobWizardSelectConnectionCtrl;
                    menuItem.PageType = WizardPageType.ConnectionPage;
                    AddWizardMenuItem(menuItem);
                }

                // Example: with DatabaseObjects the page shows its own connection chooser and is
                // flagged Standard | ConnectionPage, so it still passes the Standard test in
                // ChangeWizardPageStatus; with AllJobs the chooser is hidden because the separate
                // connection page supplies the profile.
                if ((FAddJobType == TAddJobsType.DatabaseObjects) || (FAddJobType == TAddJobsType.AllJobs))
                {
                    // add database objects page
                    menuItem.HeaderCaption = rcScanner.SelectDatabaseObjects;
                    menuItem.HeaderDesc = rcScanner.Objects;
                    menuItem.ItemName = rcScanner.DatabaseObjects;
                    menuItem.UserControl = AddJobWizardDatabaseObjectsCtrl;
                    menuItem.PageType = WizardPageType.Standard;

                    if (FAddJobType == TAddJobsType.DatabaseObjects)
                    {
                        AddJobWizardDatabaseObjectsCtrl.SetChooseConnectionVisible(true);
                        menuItem.PageType = WizardPageType.Standard | WizardPageType.ConnectionPage;
                    }
                    else
                    {
                        AddJobWizardDatabaseObjectsCtrl.SetChooseConnectionVisible(false);
                    }
                    AddWizardMenuItem(menuItem);
                }

                // Same pattern as the database-object page, for profiler trace files.
                if ((FAddJobType == TAddJobsType.SQLProfiler) || (FAddJobType == TAddJobsType.AllJobs))
                {
                    // add SQLServer profiler page
                    menuItem.HeaderCaption = rcScanner.SelectSQLSeverProfiler;
                    menuItem.HeaderDesc = rcScanner.SQLSeverProfiler;
                    menuItem.ItemName = rcScanner.SQLProfiler;
                    menuItem.UserControl = AddJobWizardSQLProfilerCtrl;
                    menuItem.PageType = WizardPageType.Standard;

                    if (FAddJobType == TAddJobsType.SQLProfiler)
                    {
                        AddJobWizardSQLProfilerCtrl.SetChooseConnectionVisible(true);
                        menuItem.PageType = WizardPageType.Standard | WizardPageType.ConnectionPage;
                    }
                    else
                    {
                        AddJobWizardSQLProfilerCtrl.SetChooseConnectionVisible(false);
                    }
                    AddWizardMenuItem(menuItem);
                }

                // Same pattern, for source code files.
                if ((FAddJobType == TAddJobsType.SourceCode) || (FAddJobType == TAddJobsType.AllJobs))
                {
                    // add SourceCode files page
                    menuItem.HeaderCaption = rcScanner.SelectSourceCode;
                    menuItem.HeaderDesc = rcScanner.MatchSourceCode;
                    menuItem.ItemName = rcScanner.SourceCode;
                    menuItem.UserControl = AddJobWizardSourceCodeCtrl;
                    menuItem.PageType = WizardPageType.Standard;

                    if (FAddJobType == TAddJobsType.SourceCode)
                    {
                        AddJobWizardSourceCodeCtrl.SetChooseConnectionVisible(true);
                        menuItem.PageType = WizardPageType.Standard | WizardPageType.ConnectionPage;
                    }
                    else
                    {
                        AddJobWizardSourceCodeCtrl.SetChooseConnectionVisible(false);
                    }
                    AddWizardMenuItem(menuItem);
                }

                // Same pattern, for the repository page.
                if ((FAddJobType == TAddJobsType.QuestPARepository) || (FAddJobType == TAddJobsType.AllJobs))
                {
                    // add PA Repository page
                    menuItem.HeaderCaption = rcScanner.SelectQuestPA;
                    menuItem.HeaderDesc = rcScanner.PARepository;
                    menuItem.ItemName = rcScanner.QuestPA;
                    menuItem.UserControl = AddJobWizardQuestPARepository;
                    menuItem.PageType = WizardPageType.Standard;

                    if (FAddJobType == TAddJobsType.QuestPARepository)
                    {
                        AddJobWizardQuestPARepository.SetChooseConnectionVisible(true);
                        menuItem.PageType = WizardPageType.Standard | WizardPageType.ConnectionPage;
                    }
                    else
                    {
                        AddJobWizardQuestPARepository.SetChooseConnectionVisible(false);
                    }
                    AddWizardMenuItem(menuItem);
                }

                // add group page
                menuItem.HeaderCaption = rcScanner.HeaderGroupInfo;
                menuItem.HeaderDesc = rcScanner.HeaderDescGroup;
                menuItem.ItemName = rcScanner.ItemNameGroup;
                menuItem.UserControl = AddJobWizardGroupCtrl;
                menuItem.PageType = WizardPageType.GroupPage;
                AddWizardMenuItem(menuItem);
            }
            catch (Exception ex)
            {
                ShowMessage.Error(ex.Message, MessageBoxButtons.OK);
            }
        }
        #endregion protected methods

        #region overrides

        /// <summary>
        /// Setup IsShowFirstPage when program start.
        /// </summary>
        protected override void BeforeInitializeComponent()
        {
            try
            {
                IsShowFirstPage = TParaScan.Instance.ShowAddJobDesc;
            }
            catch (Exception ex)
            {
                ShowMessage.Error(ex.Message, MessageBoxButtons.OK);
            }
            
        }

        /// <summary>
        /// Returns true only when a profile is set, the group choice is valid and at least one job
        /// was collected. The checks run in that order, and each refusal sets DialogResult to None
        /// so the form stays open, usually after jumping to the page that needs fixing.
        /// </summary>
        public override bool BeforeClickFinish()
        {   
            if (IsSelectConnection())
            {
                try
                {
                    #region create new group
                    if (AddJobWizardGroupCtrl.IsCreatingNewGroup)
                    {
                        // A new group cannot be accepted while the group list is still loading or
                        // a name is still being generated, so Finish waits for both.
                        if (blnIsLoadingGroupList)
                        {
                            ShowMessage.Warning(rcScanner.msgLoadGroupListNotComplete);
                            this.DialogResult = DialogResult.None;
                            return false;
                        }
                        if (AddJobWizardGroupCtrl.IsSettingNewGroupName)
                        {
                            ShowMessage.Warning(rcScanner.msgGeneratingNewGroupName);
                            this.DialogResult = DialogResult.None;
                            return false;
                        }
                        // Only an exactly empty name is rejected here; the wizard switches to the
                        // group page before warning.
                        if (AddJobWizardGroupCtrl.NewGroup.GroupName == String.Empty)
                        {
                            OnClickMenuItem(GetWizardControlSequence(WizardPageType.GroupPage));
                            ShowMessage.Warning(rcScanner.msgNewGroupIsEmpty);
                            this.DialogResult = DialogResult.None;
                            return false;
                        }
                        else
                        {
                            // A name that an existing group already has is rejected.
                            if (AddJobWizardGroupCtrl.IsGroupExist)
                            {
                                OnClickMenuItem(GetWizardControlSequence(WizardPageType.GroupPage));
                                ShowMessage.Warning(rcScanner.GroupNameIsExists);
                                this.DialogResult = DialogResult.None;
                                return false;
                            }
                            else
                            {
                                // Copies the name and description into FNewGroup and stamps the
                                // local time; the caller reads the result through NewGroup.
                                FNewGroup.GroupName = AddJobWizardGroupCtrl.NewGroup.GroupName;
                                FNewGroup.Description = AddJobWizardGroupCtrl.NewGroup.Description;
                                FNewGroup.ModifyDT = System.DateTime.Now;
                            }
                        }
                    }
                    #endregion create new group

                    #region selected group
                    else
                    {                        
                        // An existing group needs a non-null selection with a non-empty GroupID;
                        // only the ID is copied into FSelectedGroup.
                        if ((AddJobWizardGroupCtrl.SelectGroup == null)
                                || (AddJobWizardGroupCtrl.SelectGroup.GroupID == String.Empty))
                        {
                            ShowMessage.Error(rcScanner.msgNeedAGroup);
                            this.DialogResult = DialogResult.None;
                            return false;
                        }

                        FSelectedGroup.GroupID = AddJobWizardGroupCtrl.SelectGroup.GroupID;
                    }
                    #endregion selected group



                    // Merges jobs from every source page control, whether or not its page was
                    // added to this wizard.
                    AddJobGroup = GetSelectedJobToAdd();

                    // With no jobs the wizard returns to the Standard page; the message shown
                    // depends on whether the database-object page reports IsCommonScanJobSelected.
                    if (AddJobGroup.CommonScanJobs.Count <= 0)
                    {
                        OnClickMenuItem(GetWizardControlSequence(WizardPageType.Standard));
                        if (AddJobWizardDatabaseObjectsCtrl.IsCommonScanJobSelected)
                        {
                            ShowMessage.Error(rcScanner.msgNoObjectContain);
                        }
                        else
                            ShowMessage.Error(rcScanner.msgErrorAddJob, rcScanner.NoJobErrTitle, MessageBoxButtons.OK);
                       
                                           
                        this.DialogResult = DialogResult.None;
                        return false;
                    }

                    // assign common scan group connprofile
                    for (int i = 0; i < AddJobGroup.CommonScanJobs.Count; i++)
                    {
                        // Every job gets the wizard's single profile, replacing whatever the pages
                        // set.
                        AddJobGroup.CommonScanJobs[i].ConnectionProfile = FConnProfile;
                    }

                    // connect to db via profile
                    if ((AddJobGroup != null) && (AddJobGroup.CommonScanJobs.Count > 0))
                    {
                        // The scanner module and server version are recorded only if the profile
                        // is already connected; once jobs exist, true is returned either way.
                        bool isConnected = TConnectionManager.IsConnected(new string[] { FConnProfile });
                        if (isConnected)
                        {
                            TConnectionManager.AddModuleVersionPairToList(
                                TBaseCommon.ProductModule.Scanner.ToString(),
                                DBAccessHelper.SQLSvrMajorVersionforDisplay);
                        }
                        
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    // Any exception during validation is shown and Finish is refused.
                    ShowMessage.Error(ex.Message, MessageBoxButtons.OK);
                    return false;
                }
            }
            else
            {
                // Without a profile the wizard moves to the connection page and then shows the
                // error.
                OnClickMenuItem(GetWizardControlSequence(WizardPageType.ConnectionPage));
                
                ShowMessage.Error(rcScanner.Error_NotSelectConnection, rcScanner.NoConnectionSelectTitle,
                                  MessageBoxButtons.OK);
                this.DialogResult = DialogResult.None;
                return false;
            }
        }

        /// <summary>
        /// Refreshes the cached schema from DBAccessHelper whenever a non-empty profile is set, and
        /// maps null to an empty string; with no profile and nothing assigned it returns an empty
        /// string.
        /// </summary>
        public override string GetAddJobCommonCurrentSchema()
        {
            if ((AddJobConnectionProfile != null) && (AddJobConnectionProfile != String.Empty))
            {
                AddJobCommonCurrentSchema = DBAccessHelper.CurrentSchema; 
            }

            if (AddJobCommonCurrentSchema == null)
            {
                return string.Empty;
            }
                
            return AddJobCommonCurrentSchema;
        }

        /// <summary>
        /// Refreshes the cached value from DBAccessHelper.CurrentSchema when the profile is
        /// non-null and either the profile or the cached value is non-empty, then maps null to an
        /// empty string. Example: profile empty and cached value null gives null != empty, so the
        /// refresh still runs.
        /// </summary>
        public string GetAddJobCommonCurrentUser()
        {
            if (AddJobConnectionProfile != null && (AddJobConnectionProfile != String.Empty || AddJobCommonCurrentUser!= String.Empty))
            {
                AddJobCommonCurrentUser = DBAccessHelper.CurrentSchema; 
            }

            if (AddJobCommonCurrentUser == null)
            {
                return string.Empty;
            }
            return AddJobCommonCurrentUser;
        }

        /// <summary>
        /// Refreshes the cached database from DBAccessHelper whenever a non-empty profile is set,
        /// and maps null to an empty string.
        /// </summary>
        public override string GetAddJobCommonCurrentDatabase()
        {
            if ((AddJobConnectionProfile != null) && (AddJobConnectionProfile != String.Empty))
            {
                AddJobCommonCurrentDatabase = DBAccessHelper.CurrentDatabase;
            }

            if (AddJobCommonCurrentDatabase == null)
            {
                return string.Empty;
            }
                            
            return AddJobCommonCurrentDatabase;
        }

        /// <summary>
        /// Updates the source pages' enabled state for the target page before navigation, and never
        /// blocks navigation.
        /// </summary>
        public override bool BeforeClickMenuItem(int aItemNumber)
        {
            ChangeWizardPageStatus(aItemNumber);
            return true;
        }

        /// <summary>
        /// Runs after every page change; only the database-object and profiler pages get Endisable.
        /// </summary>
        public override bool AfterClickMenuItem(int aItemNumber)
        {
            AddJobWizardDatabaseObjectsCtrl.Endisable();
            AddJobWizardSQLProfilerCtrl.Endisable();
            return true;
        }

        /// <summary>
        /// For a target page flagged Standard, enables the source pages when a profile exists, and
        /// otherwise disables them and shows their select-connection or select-schema labels.
        /// Indexes at or past the menu length and pages without the Standard flag leave the
        /// controls as they are; the repository page only has its label toggled.
        /// </summary>
        private void ChangeWizardPageStatus(int aItemNumber)
        {
            bool IsDisable = false;

            if (aItemNumber < FWizardMenuItems.Length)
            {
                WizardMenuItem menu = FWizardMenuItems[aItemNumber];
                WizardPageType menuType = WizardPageType.Standard;
                menuType = menu.PageType;
                if ((menuType & WizardPageType.Standard) != 0)
                {                   
                    if (string.IsNullOrEmpty(GetAddJobConnectionProfile()))
                    { 
                        IsDisable = true;
                    }
                    AddJobWizardDatabaseObjectsCtrl.EnableUserControl(!IsDisable);
                    AddJobWizardDatabaseObjectsCtrl.IsLblSelectConnectionVisible(IsDisable);
                    AddJobWizardSourceCodeCtrl.EnableUserControl(!IsDisable);
                    AddJobWizardSourceCodeCtrl.IsLblSelectSchemaVisible(IsDisable);
                    AddJobWizardSQLProfilerCtrl.EnableUserControl(!IsDisable);
                    AddJobWizardSQLProfilerCtrl.IsLblSelectSchemaVisible(IsDisable);
                    AddJobWizardQuestPARepository.IsLblSelectSchemaVisible(IsDisable);
                  
                }
            }
        }

        /// <summary>
        /// Runs when the connection changes: stores the profile, points DBAccessHelper at it and
        /// resets each source page.
        /// </summary>
        public override void SetAddJobConnectionProfile(string aConnProfile)
        {
            AddJobConnectionProfile = aConnProfile;
            DBAccessHelper.ProfileString = aConnProfile;
            AddJobWizardDatabaseObjectsCtrl.ResetDatabaseObjectCtrl();
            AddJobWizardSQLProfilerCtrl.ResetSQlProfile();
            AddJobWizardSourceCodeCtrl.ResetDBSchaml();            
            AddJobWizardQuestPARepository.ResetDBSchema();

            // Single-type wizards have no separate connection page, so the source page's state is
            // refreshed at once; the all-types wizard refreshes it on the next navigation through
            // BeforeClickMenuItem.
            if (FAddJobType != TAddJobsType.AllJobs)
            {
                ChangeWizardPageStatus(GetWizardControlSequence(WizardPageType.Standard));
                
            }
        }

        public override string GetAddJobConnectionProfile()
        {
            return AddJobConnectionProfile;
        }
        #endregion overrides

        #region loading GroupList
        /// <summary>
        /// Marks the group list as loading, so BeforeClickFinish refuses a new group until
        /// LoadGroupListComplete is called.
        /// </summary>
        public void LoadingGroupList()
        {
            blnIsLoadingGroupList = true;
            AddJobWizardGroupCtrl.LoadingGroupList();
        }

        /// <summary>
        /// The flag is cleared only after the group page finishes its own completion step.
        /// </summary>
        public void LoadGroupListComplete()
        {
            AddJobWizardGroupCtrl.LoadGroupListComplete();
            blnIsLoadingGroupList = false;
        }
        #endregion

        #region Event
        /// <summary>
        /// Saves the database-object page's layout on close; LoadLayout in the Shown handler is its
        /// counterpart.
        /// </summary>
        private void frmAddJobWizard_FormClosing(object sender, EventArgs e)
        {

            AddJobWizardDatabaseObjectsCtrl.SaveLayout();
        }

        private void frmAddJobWizard_Load(object sender, EventArgs e)
        {
            // Replaces the icon loaded by InitializeComponent with the product icon.
            this.Icon = TCommon.GetProductIcon();
        }

        private void frmAddJobWizard_Shown(object sender, EventArgs e)
        {
            // Help is set up on Shown, after hpScanner exists, followed by restoring the
            // database-object layout.
            initHelp();
            AddJobWizardDatabaseObjectsCtrl.LoadLayout();
        }
        #endregion
        #region layout
        /// <summary>
        /// Setting it forwards the layout key to six page controls, leaving out the description
        /// page; at design time only the field changes.
        /// </summary>
        [DefaultValue(TSqlsvrCommon.Layouts.None), Browsable(true), Description("Save layout by the module name, except the module name is None.")]
        [Category("Layout")]
        public TSqlsvrCommon.Layouts CurrentModule
        {
            get { return FCurrentModule; }
            set
            {
                FCurrentModule = value;
                if ( !DesignMode )
                {
                    AddJobWizardDatabaseObjectsCtrl.CurrentModule = FCurrentModule;
                    AddJobWizardSourceCodeCtrl.CurrentModule = FCurrentModule;
                    AddJobWizardSQLProfilerCtrl.CurrentModule = FCurrentModule;
                    AddJobWizardGroupCtrl.CurrentModule = FCurrentModule;
                    AddJobWizardQuestPARepository.CurrentModule = FCurrentModule;
                    AddJobWizardSelectConnectionCtrl.CurrentModule = FCurrentModule;
                }
            }
        }

        /// <summary>
        /// Resets the saved layouts of each page control type for the given module; only the
        /// database-object control's result becomes the return value.
        /// </summary>
        public static bool ResetDefaultLayout(TSqlsvrCommon.Layouts aModule)
        {
			// Call ResetDefaultLayout() for all the user controls used in this dialog.

            ucAddJobWizardSelectConnectionCtrl.ResetDefaultLayout(aModule);
            ucAddJobWizardQuestPARepository.ResetDefaultLayout(aModule);
            ucAddJobWizardGroupCtrl.ResetDefaultLayout(aModule);
            ucAddJobWizardSQLProfilerCtrl.ResetDefaultLayout(aModule);
            ucAddJobWizardSourceCodeCtrl.ResetDefaultLayout(aModule);

            return ucAddJobWizardDatabaseObjectsCtrl.ResetDefaultLayout(aModule);
        }
        #endregion
        #region Windows Form Designer generated code
        /// <summary>
        /// Disposes the designer container only when called with disposing true, then defers to the
        /// base form.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Creates the help provider that initHelp later configures and wires the Shown,
        /// FormClosing and Load handlers.
        /// </summary>
        protected override void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAddJobWizard));
            this.hpScanner = new System.Windows.Forms.HelpProvider();
            this.SuspendLayout();
            this.Appearance.BackColor = Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
			// 
			// Form control
			// 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(707, 449);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmAddQueueJobWizard";
            this.ShowIcon = true;                       
            this.Shown += new System.EventHandler(this.frmAddJobWizard_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmAddJobWizard_FormClosing);
            this.Load += new System.EventHandler(this.frmAddJobWizard_Load);
            this.ResumeLayout(false);
		}
        #endregion
    }
}
