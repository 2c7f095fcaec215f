/*
 * Holds the scanner's preference values in one shared instance. Each value is loaded from the
 * connection manager's parameter store when the type is first used, and written back as text when
 * a Save method is called. Boolean options are wrapped in ChkProp objects and the skip count in a
 * SpeProp. The getters hand out those objects, so a caller changes a value in memory through them
 * and must then call the matching Save method (SaveValuestoReg, SaveJobReportOptions,
 * SaveSQLReportOptions or SaveGroupReportOptions) to persist it. Booleans are stored as "T" or
 * "F", and the two plan image modes as enum names. The three thread counts are only read, and
 * ShowAddJobDesc is the one option persisted the moment it changes.
 */
using System;
using System.Collections.Generic;
using Quest.Tuning.Preferences;
using Quest.Tuning.SQLSvr.ConnectionPoolWrapper;
using SSParameterKey = Quest.Tuning.Preferences.TParaBase.SSParameterKey;

namespace Quest.Tuning.SQLSvr.Scanner
{
    using Common = Quest.Tuning.Common;
    /// <summary>
    /// Sealed, with a private constructor, so the static Instance field is the only object of this
    /// type and every caller sees the same in-memory option values.
    /// </summary>
    internal sealed class TParaScan
    {
        private const string cScanner = "Scanner";
        
        // 'Scanner' node options
        private const string cScanJob = "Auto Scan when Job added";

        // 'Scanner' options
        private const string cSkipComment = "set Skip SQL within Comments on";
        private const string cSkipTables = "set Skip SQL does not access any table on";
        private const string cMatchWordforFirstKeyword = "Whole word matching for the first SQL keyword";
        private const string cCreateTempTable = "Set Auto Create Temp Table on";
        private const string cDataInclude = "Set Include Data in Creating Temp Table on";
        private const string cOverrideTempTable = "Set Override Previously Scanner Temp Table on";
        private const string cOverrideUserTempTable = "Set Override User-Defined Temp Table on";
        /// <summary>
        /// Passed as the name of the SpeProp that holds the skip count, rather than of a ChkProp
        /// like most of the constants above.
        /// </summary>
        private const string cNumOfSkipChar = "Number of characters to skip at the beginning every line when scanning files";
        private const string cContinChar = "Skip end of line continuation character";
        private const string cShowAddJobDesc = "ShowAddJobDesc";

        /// <summary>
        /// Backs ShowAddJobDesc, whose setter writes straight to SC_ShowAddJobDialog.
        /// SaveValuestoReg never writes this option.
        /// </summary>
        private Preferences.TParaBase.ChkProp FShowAddJobDesc;
        private Preferences.TParaBase.ChkProp FScanJob;
        private Preferences.TParaBase.ChkProp FSkipComment;
        private Preferences.TParaBase.ChkProp FSkipTables;
        private Preferences.TParaBase.ChkProp FCreateTempTable;
        private Preferences.TParaBase.ChkProp FDataInclude;
        private Preferences.TParaBase.ChkProp FOverrideTempTable;
        private Preferences.TParaBase.ChkProp FOverrideUserTempTable;
        private Preferences.TParaBase.ChkProp FMatchKeyWord;
        /// <summary>
        /// Count read from SC_NumSkipChars. SaveValuestoReg writes its Value back as text with
        /// Convert.ToString.
        /// </summary>
        private Preferences.TParaBase.SpeProp FNumOfSkipChar;
        /// <summary>
        /// Kept as a plain string with no property wrapper. The ContinChar setter changes only this
        /// field, and SaveValuestoReg later persists it to SC_ContinCharacter.
        /// </summary>
        private string FContinChar;

        // 'Threading' options
        private const string CONST_SCAN_QUEUE_THREAD_COUNT = "Thread Count in Scan Queue";
        private const string CONST_INS_UPDATE_JOB_Q_THD_CNT = "Thread Count in Insert/Update Jobs Queue";
        private const string CONST_DEF_Q_COUNT = "Thread Count in Scanner Default Queue";

        /// <summary>
        /// Thread counts captured once by the constructor. Nothing in this class writes them back
        /// or rereads them, so these fields keep the values that were stored when the instance was
        /// built.
        /// </summary>
        private int FScanQueueThdCount;
        private int FInsUpdateJobsQueueThdCnt;
        private int FScannerDefQueueThdCnt;

        private const string cNumOfPlanCost = "Top N SQL by plan cost";

        // Job Scanner tree node options
        private const string cReportJobSQLText = "Scanned SQL Report - SQL Text";
        private const string cReportJobSQLExecutionPlan = "Scanned SQL Report - SQL Execution Plan";
        private const string cReportJobSQLClassifi = "Scanned SQL Report - SQL Classification";
        private const string cReportJobSQLConversion = "Scanned SQL Report - SQL Conversion";
        private const string cReportJobSQLTemptable = "Scanned SQL Report - SQL TempTable Dependency";
        private const string cReportJobSQLPosition = "Scanned SQL Report - SQL Position";
        private const string cReportJobSQLPARepository = "Scanned SQL Report - SQL PA Repository";
        private const string cReportJobChartSQLClassification = "Scanned SQL Report - Chart for SQL Classification";
        private const string cReportJobSQLSelectedPA = "Scanned SQL Report - Is Selected PA";
        /// <summary>
        /// Name of the radio option for the job report's plan image mode. Its stored setting is a
        /// TPlanImageMode name, not "T" or "F".
        /// </summary>
        private const string cResolutionJobReportImageModeSelectedValue = "Resolution Job Report - Image Mode Selected Value";
       
        // Job Scanner options
        private Preferences.TParaBase.ChkProp FReportJobSQLText;
        /// <summary>
        /// Job report flags. They are loaded from the SC_ReportEst* keys and written only by
        /// SaveJobReportOptions; each ChkProp is handed out by reference through its property.
        /// </summary>
        private Preferences.TParaBase.ChkProp FReportJobSQLClassifi;
        private Preferences.TParaBase.ChkProp FReportJobSQLConversion;
        private Preferences.TParaBase.ChkProp FReportJobSQLExecutionPlan;
        private Preferences.TParaBase.ChkProp FReportJobSQLTemptable;
        private Preferences.TParaBase.ChkProp FReportJobSQLPosition;
        private Preferences.TParaBase.ChkProp FReportJobSQLPARepository;
        private Preferences.TParaBase.ChkProp FReportJobSelectedPA;
        private Preferences.TParaBase.ChkProp FReportJobChartSQLClassification;
        /// <summary>
        /// Built in the constructor from the text under SC_ReportEstSelectedImageMode.
        /// SaveJobReportOptions turns its Value back into an enum name.
        /// </summary>
        private Preferences.TParaBase.RadProp_Generic<Common.TPlanImageMode> FResolutionJobReportImageModeSelectedValue;

        // SQL Scanner tree node options
        private const string cReportSQLSQLText = "SQL Report - SQL Text";
        private const string cReportSQLSQLExecutionPlan = "SQL Report - SQL Execution Plan";
        private const string cReportSQLSQLClassifi = "SQL Report - SQL Classification";
        private const string cReportSQLSQLConversion = "SQL Report - SQL Conversion";
        private const string cReportSQLSQLTemptable = "SQL Report - SQL TempTable Dependency";
        private const string cReportSQLSQLPosition = "SQL Report - SQL Position";
        private const string cReportSQLSQLPARepository = "SQL Report - SQL PA Repository";
        private const string cReportSQLSQLSelectedPA = "SQL Report - Is Selected PA";
        private const string cResolutionSQLReportImageModeSelectedValue = "Resolution SQL Report - Image Mode Selected Value";
        
        // SQL Scanner options
        private Preferences.TParaBase.ChkProp FReportSQLSQLText;
        /// <summary>
        /// SQL report flags. Their keys are the SC_Report* names without Est, and
        /// SaveSQLReportOptions is the only method that writes them.
        /// </summary>
        private Preferences.TParaBase.ChkProp FReportSQLSQLClassifi;
        private Preferences.TParaBase.ChkProp FReportSQLSQLConversion;
        private Preferences.TParaBase.ChkProp FReportSQLSQLExecutionPlan;
        private Preferences.TParaBase.ChkProp FReportSQLSQLTemptable;
        private Preferences.TParaBase.ChkProp FReportSQLSQLPosition;
        private Preferences.TParaBase.ChkProp FReportSQLSQLPARepository;
        private Preferences.TParaBase.ChkProp FReportSQLSelectedPA;
        /// <summary>
        /// Built from the text under SC_ReportSelectedImageMode with the same matching rules as the
        /// job report mode.
        /// </summary>
        private Preferences.TParaBase.RadProp_Generic<Common.TPlanImageMode> FResolutionSQLReportImageModeSelectedValue;

        // Scanner Group Report tree node options
        private const string cReportGroupJobStatus = "Scanned Group Report - Chart for Job Status";
        private const string cReportGroupSQLClassification = "Scanned Group Report - Chart for SQL Classification";
        private const string cReportGroupJobType = "Scanned Group Report - Chart for Job Type";

        // Scanner Group Report options
        private Preferences.TParaBase.ChkProp FReportGroupJobStatus;
        /// <summary>
        /// With FReportGroupJobStatus above, these come from the SC_ReportGroup* keys and are
        /// persisted only by SaveGroupReportOptions.
        /// </summary>
        private Preferences.TParaBase.ChkProp FReportGroupSQLClassification;
        private Preferences.TParaBase.ChkProp FReportGroupJobType;

        // Scanner
        public static readonly TParaScan Instance = new TParaScan();

        /// <summary>
        /// Runs once, when the static Instance initializer first touches the type, and reads every
        /// option from TConnectionManager in turn. If any read throws, the exception surfaces as a
        /// TypeInitializationException, and later uses of the type fail the same way.
        /// </summary>
        private TParaScan()
        {
            // Each ChkProp pairs a name constant with the boolean the connection manager returns
            // for the matching key; the same pairing repeats for every checkbox option below.
            FScanJob = new Preferences.TParaBase.ChkProp(cScanJob, TConnectionManager.GetBolParameterValue(SSParameterKey.SC_AddJob));
            // ShowAddJobDesc is loaded like the others but is later written by its own setter
            // rather than by a Save method.
            FShowAddJobDesc = new Preferences.TParaBase.ChkProp(cShowAddJobDesc, TConnectionManager.GetBolParameterValue(SSParameterKey.SC_ShowAddJobDialog));
            FSkipComment = new Preferences.TParaBase.ChkProp(cSkipComment, TConnectionManager.GetBolParameterValue(SSParameterKey.SC_SkipComment));
            FSkipTables = new Preferences.TParaBase.ChkProp(cSkipTables, TConnectionManager.GetBolParameterValue(SSParameterKey.SC_SkipTables));
            FCreateTempTable = new Preferences.TParaBase.ChkProp(cCreateTempTable, TConnectionManager.GetBolParameterValue(SSParameterKey.SC_AutoCreateTempTables));
            FDataInclude = new Preferences.TParaBase.ChkProp(cDataInclude, TConnectionManager.GetBolParameterValue(SSParameterKey.SC_CreateTempTableDataInclude));
            FOverrideTempTable = new Preferences.TParaBase.ChkProp(cOverrideTempTable, TConnectionManager.GetBolParameterValue(SSParameterKey.SC_OverrideTempTables));
            FOverrideUserTempTable = new Preferences.TParaBase.ChkProp(cOverrideUserTempTable, TConnectionManager.GetBolParameterValue(SSParameterKey.SC_OverrideUserTempTables));
            // The stored count is passed together with the decimals 0, 9 and 1, built with
            // Convert.ToDecimal.
            FNumOfSkipChar = new Preferences.TParaBase.SpeProp(cNumOfSkipChar, TConnectionManager.GetIntParameterValue(SSParameterKey.SC_NumSkipChars), Convert.ToDecimal(0), Convert.ToDecimal(9), Convert.ToDecimal(1));
            FMatchKeyWord = new Preferences.TParaBase.ChkProp(cMatchWordforFirstKeyword, TConnectionManager.GetBolParameterValue(SSParameterKey.SC_EnableWholeWordMatching));
            // Read as a string rather than a boolean, and kept without a wrapper object.
            FContinChar = TConnectionManager.GetStrParameterValue(SSParameterKey.SC_ContinCharacter);

            // The queue thread counts come straight from the integer getter; no bounds are applied
            // to them here.
            FScanQueueThdCount = TConnectionManager.GetIntParameterValue(SSParameterKey.SC_ScanQueueThreadCount);
            FInsUpdateJobsQueueThdCnt = TConnectionManager.GetIntParameterValue(SSParameterKey.SC_InsertUpdateJobsThreadCount);
            FScannerDefQueueThdCnt = TConnectionManager.GetIntParameterValue(SSParameterKey.SC_ScannerDefaultQueueThreadCount);
            
            // Job Scanner
            FReportJobSQLClassifi = new Preferences.TParaBase.ChkProp(cReportJobSQLClassifi, TConnectionManager.GetBolParameterValue(SSParameterKey.SC_ReportEstClassification));
            // The job report flags are loaded in a different order from their declarations; order
            // does not matter because each read is independent.
            FReportJobSQLConversion = new Preferences.TParaBase.ChkProp(cReportJobSQLConversion, TConnectionManager.GetBolParameterValue(SSParameterKey.SC_ReportEstConversion));
            FReportJobSQLExecutionPlan = new Preferences.TParaBase.ChkProp(cReportJobSQLExecutionPlan, TConnectionManager.GetBolParameterValue(SSParameterKey.SC_ReportEstExecutionPlan));
            FReportJobSQLPosition = new Preferences.TParaBase.ChkProp(cReportJobSQLPosition, TConnectionManager.GetBolParameterValue(SSParameterKey.SC_ReportEstPosition));
            FReportJobSQLPARepository = new Preferences.TParaBase.ChkProp(cReportJobSQLPARepository, TConnectionManager.GetBolParameterValue(SSParameterKey.SC_ReportEstPARepository));
            FReportJobSQLTemptable = new Preferences.TParaBase.ChkProp(cReportJobSQLTemptable, TConnectionManager.GetBolParameterValue(SSParameterKey.SC_ReportEstTempTable));
            FReportJobSQLText = new Preferences.TParaBase.ChkProp(cReportJobSQLText, TConnectionManager.GetBolParameterValue(SSParameterKey.SC_ReportEstSql));
            FReportJobChartSQLClassification = new Preferences.TParaBase.ChkProp(cReportJobChartSQLClassification, TConnectionManager.GetBolParameterValue(SSParameterKey.SC_ReportEstSqlPieClassification));
            FReportJobSelectedPA = new Preferences.TParaBase.ChkProp(cReportJobSQLSelectedPA, TConnectionManager.GetBolParameterValue(SSParameterKey.SC_ReportEstSelectedPA));
            // The job report image mode is stored as text and matched against the enum member
            // names below.
            string strJob = TConnectionManager.GetStrParameterValue(SSParameterKey.SC_ReportEstSelectedImageMode);
            // The comparison uses string ==, so it is exact and case-sensitive. For example, a
            // stored "Graph" selects Graph, while "graph" or null matches none of the branches.
            if (strJob == Common.TPlanImageMode.Both.ToString())
            {
                FResolutionJobReportImageModeSelectedValue = new Preferences.TParaBase.RadProp_Generic<Quest.Tuning.Common.TPlanImageMode>(
                    cResolutionJobReportImageModeSelectedValue, Common.TPlanImageMode.Both);
            }
            else if (strJob == Common.TPlanImageMode.Graph.ToString())
            {
                FResolutionJobReportImageModeSelectedValue = new Preferences.TParaBase.RadProp_Generic<Quest.Tuning.Common.TPlanImageMode>(
                    cResolutionJobReportImageModeSelectedValue, Common.TPlanImageMode.Graph);
            }
            else if (strJob == Common.TPlanImageMode.Raw.ToString())
            {
                FResolutionJobReportImageModeSelectedValue = new Preferences.TParaBase.RadProp_Generic<Quest.Tuning.Common.TPlanImageMode>(
                    cResolutionJobReportImageModeSelectedValue, Common.TPlanImageMode.Raw);
            }
            else
            {
                // Any text not equal to the Both, Graph or Raw name lands here, including the
                // Default name itself, and the option starts as Default.
                FResolutionJobReportImageModeSelectedValue = new Preferences.TParaBase.RadProp_Generic<Quest.Tuning.Common.TPlanImageMode>(
                    cResolutionJobReportImageModeSelectedValue, Common.TPlanImageMode.Default);
            }

            // SQL report flags are read from the keys that lack the Est part; for example,
            // SC_ReportClassification pairs with the job report's SC_ReportEstClassification.
            FReportSQLSQLClassifi = new Preferences.TParaBase.ChkProp(cReportSQLSQLClassifi, TConnectionManager.GetBolParameterValue(SSParameterKey.SC_ReportClassification));
            FReportSQLSQLConversion = new Preferences.TParaBase.ChkProp(cReportSQLSQLConversion, TConnectionManager.GetBolParameterValue(SSParameterKey.SC_ReportConversion));
            FReportSQLSQLExecutionPlan = new Preferences.TParaBase.ChkProp(cReportSQLSQLExecutionPlan, TConnectionManager.GetBolParameterValue(SSParameterKey.SC_ReportExecutionPlan));
            FReportSQLSQLPosition = new Preferences.TParaBase.ChkProp(cReportSQLSQLPosition, TConnectionManager.GetBolParameterValue(SSParameterKey.SC_ReportPosition));
            FReportSQLSQLPARepository = new Preferences.TParaBase.ChkProp(cReportSQLSQLPARepository, TConnectionManager.GetBolParameterValue(SSParameterKey.SC_ReportPARepository));
            FReportSQLSQLTemptable = new Preferences.TParaBase.ChkProp(cReportSQLSQLTemptable, TConnectionManager.GetBolParameterValue(SSParameterKey.SC_ReportTempTable));
            FReportSQLSQLText = new Preferences.TParaBase.ChkProp(cReportSQLSQLText, TConnectionManager.GetBolParameterValue(SSParameterKey.SC_ReportSql));
            FReportSQLSelectedPA = new Preferences.TParaBase.ChkProp(cReportSQLSQLSelectedPA, TConnectionManager.GetBolParameterValue(SSParameterKey.SC_ReportSelectSQLSelectedPA));
            // Same parsing as the job report mode above, but reading SC_ReportSelectedImageMode
            // into the SQL report's radio option.
            string str = TConnectionManager.GetStrParameterValue(SSParameterKey.SC_ReportSelectedImageMode);

            // Exact, case-sensitive match against the enum names, as in the job report branch.
            if (str == Common.TPlanImageMode.Both.ToString())
            {
                FResolutionSQLReportImageModeSelectedValue = new Preferences.TParaBase.RadProp_Generic<Quest.Tuning.Common.TPlanImageMode>(
                    cResolutionSQLReportImageModeSelectedValue, Common.TPlanImageMode.Both);
            }
            else if (str == Common.TPlanImageMode.Graph.ToString())
            {
                FResolutionSQLReportImageModeSelectedValue = new Preferences.TParaBase.RadProp_Generic<Quest.Tuning.Common.TPlanImageMode>(
                    cResolutionSQLReportImageModeSelectedValue, Common.TPlanImageMode.Graph);
            }
            else if (str == Common.TPlanImageMode.Raw.ToString())
            {
                FResolutionSQLReportImageModeSelectedValue = new Preferences.TParaBase.RadProp_Generic<Quest.Tuning.Common.TPlanImageMode>(
                    cResolutionSQLReportImageModeSelectedValue, Common.TPlanImageMode.Raw);
            }
            else
            {
                // Unrecognised or missing text falls back to Default for the SQL report as well.
                FResolutionSQLReportImageModeSelectedValue = new Preferences.TParaBase.RadProp_Generic<Quest.Tuning.Common.TPlanImageMode>(
                    cResolutionSQLReportImageModeSelectedValue, Common.TPlanImageMode.Default);
            }

            // Group Report
            FReportGroupJobStatus = new Preferences.TParaBase.ChkProp(cReportGroupJobStatus, TConnectionManager.GetBolParameterValue(SSParameterKey.SC_ReportGroupJobStatus));
            // The group report options have only checkbox flags, so no text parsing is needed
            // here.
            FReportGroupSQLClassification = new Preferences.TParaBase.ChkProp(cReportGroupSQLClassification, TConnectionManager.GetBolParameterValue(SSParameterKey.SC_ReportGroupSQLClassification));
            FReportGroupJobType = new Preferences.TParaBase.ChkProp(cReportGroupJobType, TConnectionManager.GetBolParameterValue(SSParameterKey.SC_ReportGroupJobType));


        }

        /// <summary>
        /// The three thread counts have getters only. Each returns the integer the constructor
        /// captured, so callers cannot change them through this class.
        /// </summary>
        public int ScanQueueThdCount
        {
            get { return FScanQueueThdCount; }
        }

        /// <summary>
        /// Returns FScannerDefQueueThdCnt, which was read from SC_ScannerDefaultQueueThreadCount.
        /// </summary>
        public int ScanDefaultQueueThreadCount
        {
            get { return FScannerDefQueueThdCnt; }
        }
        /// <summary>
        /// Returns FInsUpdateJobsQueueThdCnt, which was read from SC_InsertUpdateJobsThreadCount.
        /// </summary>
        public int InsUpdateJobsQueueThrdCount
        {
            get { return FInsUpdateJobsQueueThdCnt; }
        }

        /// <summary>
        /// A plain bool over FShowAddJobDesc. It is the only property here that persists on
        /// assignment instead of waiting for a Save method.
        /// </summary>
        public bool ShowAddJobDesc
        {
            get { return FShowAddJobDesc.Value; }
            set
            {
                // Equal values are skipped, so no store write happens when nothing changed. For
                // example, assigning true while Value is already true does nothing.
                if (FShowAddJobDesc.Value != value)
                {
                    FShowAddJobDesc.Value = value;
                    // The flag is stored as "T" for true and "F" for false, the same text the Save
                    // methods write for every boolean.
                    if (value == true)
                        TConnectionManager.SetParameterValue(SSParameterKey.SC_ShowAddJobDialog, "T");
                    else
                        TConnectionManager.SetParameterValue(SSParameterKey.SC_ShowAddJobDialog, "F");
                }
            }
        }
        /// <summary>
        /// Returns the shared ChkProp itself, so a caller that sets its Value changes this
        /// instance's state. SaveValuestoReg writes it to SC_AddJob.
        /// </summary>
        public Preferences.TParaBase.ChkProp ScanJob
        {
            get
            {
                return FScanJob;
            }
        }
        /// <summary>
        /// Persisted to SC_SkipComment by SaveValuestoReg.
        /// </summary>
        public Preferences.TParaBase.ChkProp SkipComment
        {
            get
            {
                return FSkipComment;
            }
        }
        /// <summary>
        /// Persisted to SC_SkipTables by SaveValuestoReg.
        /// </summary>
        public Preferences.TParaBase.ChkProp SkipTables
        {
            get
            {
                return FSkipTables;
            }
        }
        /// <summary>
        /// This flag also gates SaveValuestoReg: while its Value is false, the three temp table
        /// options below are not written at all.
        /// </summary>
        public Preferences.TParaBase.ChkProp CreateTempTable
        {
            get
            {
                return FCreateTempTable;
            }
        }
        /// <summary>
        /// Written to SC_CreateTempTableDataInclude only while CreateTempTable is on; a change made
        /// while it is off stays in memory only.
        /// </summary>
        public Preferences.TParaBase.ChkProp DataInclude
        {
            get
            {
                return FDataInclude;
            }
        }
        /// <summary>
        /// Written to SC_OverrideTempTables under the same CreateTempTable condition as
        /// DataInclude.
        /// </summary>
        public Preferences.TParaBase.ChkProp OverrideTempTable
        {
            get
            {
                return FOverrideTempTable;
            }
        }
        /// <summary>
        /// Written to SC_OverrideUserTempTables under the same CreateTempTable condition.
        /// </summary>
        public Preferences.TParaBase.ChkProp OverrideUserTempTable
        {
            get
            {
                return FOverrideUserTempTable;
            }
        }

        /// <summary>
        /// Returns the SpeProp for the skip count. A change to its Value reaches the store only
        /// through SaveValuestoReg.
        /// </summary>
        public Preferences.TParaBase.SpeProp NumOfSkipChar
        {
            get {
                return FNumOfSkipChar;
            }
        }
        /// <summary>
        /// Persisted to SC_EnableWholeWordMatching by SaveValuestoReg.
        /// </summary>
        public Preferences.TParaBase.ChkProp MatchKeyWord
        {
            get
            {
                return FMatchKeyWord;
            }
        }
        /// <summary>
        /// The only string option. Reads and writes here touch only the in-memory field.
        /// </summary>
        public string ContinChar
        {
            get { return FContinChar; }
            set
            {
                // Assigns only on change. Unlike ShowAddJobDesc it does not touch the store, so
                // the new text is kept in memory until SaveValuestoReg writes it.
                if (FContinChar != value)
                {
                    FContinChar = value;
                }
            }
        }

        /// <summary>
        /// The job report properties below hand out their ChkProp objects; SaveJobReportOptions
        /// persists them to the SC_ReportEst* keys.
        /// </summary>
        public Preferences.TParaBase.ChkProp ReportJobSQLText
        {
            get
            {
                return FReportJobSQLText;
            }
        }
        public Preferences.TParaBase.ChkProp ReportJobSQLExecutionPlan
        {
            get
            {
                return FReportJobSQLExecutionPlan;
            }
        }
        public Preferences.TParaBase.ChkProp ReportJobSQLClassifi
        {
            get
            {
                return FReportJobSQLClassifi;
            }
        }
        public Preferences.TParaBase.ChkProp ReportJobSQLConversion
        {
            get
            {
                return FReportJobSQLConversion;
            }
        }
        /// <summary>
        /// Exposes FReportJobSQLTemptable under a longer name; it maps to SC_ReportEstTempTable.
        /// </summary>
        public Preferences.TParaBase.ChkProp ReportJobSQLTemptableDependency
        {
            get
            {
                return FReportJobSQLTemptable;
            }
        }
        public Preferences.TParaBase.ChkProp ReportJobSQLPosition
        {
            get
            {
                return FReportJobSQLPosition;
            }
        }
        public Preferences.TParaBase.ChkProp ReportJobSQLPARepository
        {
            get
            {
                return FReportJobSQLPARepository;
            }
        }
        public Preferences.TParaBase.ChkProp ReportJobChartSQLClassification
        {
            get
            {
                return FReportJobChartSQLClassification;
            }
        }
        /// <summary>
        /// Persisted to SC_ReportEstSelectedPA.
        /// </summary>
        public Preferences.TParaBase.ChkProp ReportJobSelectedPA
        {
            get
            {
                return FReportJobSelectedPA;
            }
        }
        /// <summary>
        /// Radio option for the job report's plan image mode. Its Value is the TPlanImageMode
        /// chosen in the constructor, or whatever a caller later sets.
        /// </summary>
        public Preferences.TParaBase.RadProp_Generic<Common.TPlanImageMode> ResolutionJobReportImageModeSelectedValue
        {
            get
            {
                return FResolutionJobReportImageModeSelectedValue;
            }
        }

        /// <summary>
        /// The SQL report properties below mirror the job report ones but are saved by
        /// SaveSQLReportOptions to keys without Est.
        /// </summary>
        public Preferences.TParaBase.ChkProp ReportSQLSQLText
        {
            get
            {
                return FReportSQLSQLText;
            }
        }
        public Preferences.TParaBase.ChkProp ReportSQLSQLExecutionPlan
        {
            get
            {
                return FReportSQLSQLExecutionPlan;
            }
        }
        public Preferences.TParaBase.ChkProp ReportSQLSQLClassifi
        {
            get
            {
                return FReportSQLSQLClassifi;
            }
        }
        public Preferences.TParaBase.ChkProp ReportSQLSQLConversion
        {
            get
            {
                return FReportSQLSQLConversion;
            }
        }
        /// <summary>
        /// Exposes FReportSQLSQLTemptable under a longer name; it maps to SC_ReportTempTable.
        /// </summary>
        public Preferences.TParaBase.ChkProp ReportSQLSQLTemptableDependency
        {
            get
            {
                return FReportSQLSQLTemptable;
            }
        }
        public Preferences.TParaBase.ChkProp ReportSQLSQLPosition
        {
            get
            {
                return FReportSQLSQLPosition;
            }
        }
        public Preferences.TParaBase.ChkProp ReportSQLSQLPARepository
        {
            get
            {
                return FReportSQLSQLPARepository;
            }
        }
        /// <summary>
        /// Persisted to SC_ReportSelectSQLSelectedPA, whose key name differs in pattern from its
        /// job report counterpart.
        /// </summary>
        public Preferences.TParaBase.ChkProp ReportSQLSelectedPA
        {
            get
            {
                return FReportSQLSelectedPA;
            }
        }
        /// <summary>
        /// Radio option for the SQL report's plan image mode, saved by SaveSQLReportOptions.
        /// </summary>
        public Preferences.TParaBase.RadProp_Generic<Common.TPlanImageMode> ResolutionSQLReportImageModeSelectedValue
        {
            get
            {
                return FResolutionSQLReportImageModeSelectedValue;
            }
        }
        /// <summary>
        /// The group report properties below are saved by SaveGroupReportOptions to the
        /// SC_ReportGroup* keys.
        /// </summary>
        public Preferences.TParaBase.ChkProp ReportGroupJobStatus
        {
            get
            {
                return FReportGroupJobStatus;
            }
        }
        public Preferences.TParaBase.ChkProp ReportGroupSQLClassification
        {
            get
            {
                return FReportGroupSQLClassification;
            }
        }
        
        public Preferences.TParaBase.ChkProp ReportGroupJobType
        {
            get
            {
                return FReportGroupJobType;
            }
        }


        /// <summary>
        /// Writes the general scanner options in a fixed order, each with its own SetParameterValue
        /// call. It does not write ShowAddJobDesc, the thread counts or any report option, which
        /// are handled elsewhere.
        /// </summary>
        public void SaveValuestoReg()
        {
            // Every boolean becomes "T" or "F", the text the constructor reads back through
            // GetBolParameterValue.
            if (FScanJob.Value)
            {
                TConnectionManager.SetParameterValue(SSParameterKey.SC_AddJob, "T");
            }
            else
            { 
                TConnectionManager.SetParameterValue(SSParameterKey.SC_AddJob, "F"); 
            }
            
            if (FSkipComment.Value)
            {
                TConnectionManager.SetParameterValue(SSParameterKey.SC_SkipComment,"T");
            }
            else
            {
                TConnectionManager.SetParameterValue(SSParameterKey.SC_SkipComment, "F");
            }

            if (FSkipTables.Value)
            {
                TConnectionManager.SetParameterValue(SSParameterKey.SC_SkipTables, "T");
            }
            else
            {
                TConnectionManager.SetParameterValue(SSParameterKey.SC_SkipTables, "F");
            }

            if (FCreateTempTable.Value)
            {
                TConnectionManager.SetParameterValue(SSParameterKey.SC_AutoCreateTempTables, "T");
            }
            else
            {
                TConnectionManager.SetParameterValue(SSParameterKey.SC_AutoCreateTempTables, "F");
            }
            // The temp table options are nested under the auto-create flag. With CreateTempTable
            // false, the stored data-include and override settings keep whatever they held before,
            // even if the in-memory values differ.
            if (FCreateTempTable.Value)
            {
                if (FDataInclude.Value)
                {
                    TConnectionManager.SetParameterValue(SSParameterKey.SC_CreateTempTableDataInclude, "T");
                }
                else
                {
                    TConnectionManager.SetParameterValue(SSParameterKey.SC_CreateTempTableDataInclude, "F");
                }
                if (FOverrideTempTable.Value)
                {
                    TConnectionManager.SetParameterValue(SSParameterKey.SC_OverrideTempTables, "T");
                }
                else
                {
                    TConnectionManager.SetParameterValue(SSParameterKey.SC_OverrideTempTables, "F");
                }
                if (FOverrideUserTempTable.Value)
                {
                    TConnectionManager.SetParameterValue(SSParameterKey.SC_OverrideUserTempTables, "T");
                }
                else
                {
                    TConnectionManager.SetParameterValue(SSParameterKey.SC_OverrideUserTempTables, "F");
                }
            }

            // The count is converted with Convert.ToString, so a Value of 3 is stored as the text
            // "3".
            TConnectionManager.SetParameterValue(SSParameterKey.SC_NumSkipChars, Convert.ToString(FNumOfSkipChar.Value));
            if (FMatchKeyWord.Value)
            {
                TConnectionManager.SetParameterValue(SSParameterKey.SC_EnableWholeWordMatching, "T");
            }
            else
            {
                TConnectionManager.SetParameterValue(SSParameterKey.SC_EnableWholeWordMatching, "F");
            }
            
            // The continuation text is written as the setter last left it, or as loaded if it was
            // never changed.
            TConnectionManager.SetParameterValue(SSParameterKey.SC_ContinCharacter, Convert.ToString(FContinChar));
        }

        //Reporting-Scanner Job
        public void SaveJobReportOptions()
        {
            // Writes each job report flag under its SC_ReportEst* key as "T" or "F", then writes
            // the image mode as an enum name.
            if (FReportJobSQLClassifi.Value == true)
            {
                TConnectionManager.SetParameterValue(SSParameterKey.SC_ReportEstClassification, "T");
            }
            else
            {
                TConnectionManager.SetParameterValue(SSParameterKey.SC_ReportEstClassification, "F");
            }
            if (FReportJobSQLConversion.Value == true)
            {
                TConnectionManager.SetParameterValue(SSParameterKey.SC_ReportEstConversion, "T");
            }
            else
            {
                TConnectionManager.SetParameterValue(SSParameterKey.SC_ReportEstConversion, "F");
            }
            if (FReportJobSQLExecutionPlan.Value == true)
            {
                TConnectionManager.SetParameterValue(SSParameterKey.SC_ReportEstExecutionPlan, "T");
            }
            else
            {
                TConnectionManager.SetParameterValue(SSParameterKey.SC_ReportEstExecutionPlan, "F");
            }
            if (FReportJobSQLPosition.Value == true)
            {
                TConnectionManager.SetParameterValue(SSParameterKey.SC_ReportEstPosition, "T");
            }
            else
            {
                TConnectionManager.SetParameterValue(SSParameterKey.SC_ReportEstPosition, "F");
            }
            if (FReportJobSQLPARepository.Value == true)
            {
                TConnectionManager.SetParameterValue(SSParameterKey.SC_ReportEstPARepository, "T");
            }
            else
            {
                TConnectionManager.SetParameterValue(SSParameterKey.SC_ReportEstPARepository, "F");
            }
            if (FReportJobSQLTemptable.Value == true)
            {
                TConnectionManager.SetParameterValue(SSParameterKey.SC_ReportEstTempTable, "T");
            }
            else
            {
                TConnectionManager.SetParameterValue(SSParameterKey.SC_ReportEstTempTable, "F");
            } 
            // The SQL text flag goes to SC_ReportEstSql. Only its own Value decides what is
            // written.
            if (FReportJobSQLText.Value == true)
            {
                TConnectionManager.SetParameterValue(SSParameterKey.SC_ReportEstSql, "T");
            }
            else
            {
                TConnectionManager.SetParameterValue(SSParameterKey.SC_ReportEstSql, "F");
            }
            // The chart flag goes to SC_ReportEstSqlPieClassification.
            if (FReportJobChartSQLClassification.Value == true)
            {
                TConnectionManager.SetParameterValue(SSParameterKey.SC_ReportEstSqlPieClassification, "T");
            }
            else
            {
                TConnectionManager.SetParameterValue(SSParameterKey.SC_ReportEstSqlPieClassification, "F");
            }
            if (FReportJobSelectedPA.Value == true)
            {
                TConnectionManager.SetParameterValue(SSParameterKey.SC_ReportEstSelectedPA, "T");
            }
            else
            {
                TConnectionManager.SetParameterValue(SSParameterKey.SC_ReportEstSelectedPA, "F");
            }

            // Only Both and Graph are written under their own names; every other Value goes to the
            // last branch.
            if (FResolutionJobReportImageModeSelectedValue.Value == Common.TPlanImageMode.Both)
            {
                TConnectionManager.SetParameterValue(SSParameterKey.SC_ReportEstSelectedImageMode, Common.TPlanImageMode.Both.ToString());
            }
            else if (FResolutionJobReportImageModeSelectedValue.Value == Common.TPlanImageMode.Graph)
            {
                TConnectionManager.SetParameterValue(SSParameterKey.SC_ReportEstSelectedImageMode, Common.TPlanImageMode.Graph.ToString());
            }
            else
            {
                // Raw and Default both end up here and are stored as "Raw". So a mode that loaded
                // as Default reads back as Raw after a save and a fresh load.
                TConnectionManager.SetParameterValue(SSParameterKey.SC_ReportEstSelectedImageMode, Common.TPlanImageMode.Raw.ToString());
            }
        }

        //Reporting-Scanner SQL
        public void SaveSQLReportOptions()
        {
            // Writes the SQL report flags to the keys without Est as "T" or "F", then writes the
            // SQL report image mode.
            if (FReportSQLSQLClassifi.Value == true)
            {
                TConnectionManager.SetParameterValue(SSParameterKey.SC_ReportClassification, "T");
            }
            else
            {
                TConnectionManager.SetParameterValue(SSParameterKey.SC_ReportClassification, "F");
            }
            if (FReportSQLSQLConversion.Value == true)
            {
                TConnectionManager.SetParameterValue(SSParameterKey.SC_ReportConversion, "T");
            }
            else
            {
                TConnectionManager.SetParameterValue(SSParameterKey.SC_ReportConversion, "F");
            }
            if (FReportSQLSQLExecutionPlan.Value == true)
            {
                TConnectionManager.SetParameterValue(SSParameterKey.SC_ReportExecutionPlan, "T");
            }
            else
            {
                TConnectionManager.SetParameterValue(SSParameterKey.SC_ReportExecutionPlan, "F");
            }
            if (FReportSQLSQLPosition.Value == true)
            {
                TConnectionManager.SetParameterValue(SSParameterKey.SC_ReportPosition, "T");
            }
            else
            {
                TConnectionManager.SetParameterValue(SSParameterKey.SC_ReportPosition, "F");
            }
            if (FReportSQLSQLPARepository.Value == true)
            {
                TConnectionManager.SetParameterValue(SSParameterKey.SC_ReportPARepository, "T");
            }
            else
            {
                TConnectionManager.SetParameterValue(SSParameterKey.SC_ReportPARepository, "F");
            }
            if (FReportSQLSQLTemptable.Value == true)
            {
                TConnectionManager.SetParameterValue(SSParameterKey.SC_ReportTempTable, "T");
            }
            else
            {
                TConnectionManager.SetParameterValue(SSParameterKey.SC_ReportTempTable, "F");
            }
            if (FReportSQLSQLText.Value == true)
            {
                TConnectionManager.SetParameterValue(SSParameterKey.SC_ReportSql, "T");
            }
            else
            {
                TConnectionManager.SetParameterValue(SSParameterKey.SC_ReportSql, "F");
            }
            if (FReportSQLSelectedPA.Value == true)
            {
                TConnectionManager.SetParameterValue(SSParameterKey.SC_ReportSelectSQLSelectedPA, "T");
            }
            else
            {
                TConnectionManager.SetParameterValue(SSParameterKey.SC_ReportSelectSQLSelectedPA, "F");
            }
            // Same mapping as the job report mode: Both and Graph keep their names, and everything
            // else is written as Raw.
            if (FResolutionSQLReportImageModeSelectedValue.Value == Common.TPlanImageMode.Both)
            {
                TConnectionManager.SetParameterValue(SSParameterKey.SC_ReportSelectedImageMode, Common.TPlanImageMode.Both.ToString());
            }
            else if (FResolutionSQLReportImageModeSelectedValue.Value == Common.TPlanImageMode.Graph)
            {
                TConnectionManager.SetParameterValue(SSParameterKey.SC_ReportSelectedImageMode, Common.TPlanImageMode.Graph.ToString());
            }
            else
            {
                // Default also reaches this branch, so it is stored as "Raw" here too.
                TConnectionManager.SetParameterValue(SSParameterKey.SC_ReportSelectedImageMode, Common.TPlanImageMode.Raw.ToString());
            }
        }

        //Reporting-Scanner Group Report
        public void SaveGroupReportOptions()
        {
            // Writes the three group report chart flags as "T" or "F". No other option is touched.
            if (FReportGroupJobStatus.Value == true)
            {
                TConnectionManager.SetParameterValue(SSParameterKey.SC_ReportGroupJobStatus, "T");
            }
            else
            {
                TConnectionManager.SetParameterValue(SSParameterKey.SC_ReportGroupJobStatus, "F");
            }
            if (FReportGroupSQLClassification.Value == true)
            {
                TConnectionManager.SetParameterValue(SSParameterKey.SC_ReportGroupSQLClassification, "T");
            }
            else
            {
                TConnectionManager.SetParameterValue(SSParameterKey.SC_ReportGroupSQLClassification, "F");
            }
            // This is the last group flag. After it, all three SC_ReportGroup* keys match the
            // in-memory values.
            if (FReportGroupJobType.Value == true)
            {
                TConnectionManager.SetParameterValue(SSParameterKey.SC_ReportGroupJobType, "T");
            }
            else
            {
                TConnectionManager.SetParameterValue(SSParameterKey.SC_ReportGroupJobType, "F");
            }
        }


    }
}
