/*
 * Shows one scanned SQL statement in three docked tool windows: its text in the viewer, an HTML
 * information panel and its execution plan. The host drives the control through
 * ExecuteInUIFromUserControl, and a FocusedSQLChanged action passes a TSQL to Return_SQLUpdated,
 * which fills all three panes and keeps it in FSelectSQL. The viewer's toolbar events send that
 * stored SQL back to the host with GroupList as the caller ID. The dock layout and plan
 * preferences are saved on CloseAll_Request, reloaded on BaseUILoaded or LoadLayouts, and their
 * saved files are deleted by ResetDefaultLayout.
 */
using System;
using System.Windows.Forms;
using ActiproSoftware.UIStudio.Dock;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.Drawing;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrintingLinks;
using DevExpress.XtraReports.UI;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Business.DebugLog;
using Quest.Tuning.PreferenceList.HighLighter;
using Quest.Tuning.PreferenceList.HighLighter.UI.ucCollected;
using Quest.Tuning.SQLSvr.Common;
using Quest.Tuning.SQLSvr.Common.CommonCtrls;
using Quest.Tuning.SQLSvr.Common.Hints;
using Quest.Tuning.SQLSvr.Common.Scan;
using Quest.Tuning.SQLSvr.Common.TransformTable;
using Quest.Tuning.SQLSvr.ConnectionPoolWrapper;
using Quest.Tuning.SQLSvr.Scanner.DynamicFilter;
using Quest.Tuning.SQLSvr.Scanner.ScanGroup;
using Quest.Tuning.SQLSvr.Scanner.ScanSQLGroup;
using Quest.Tuning.SQLSvr.Scanner.ScanSetting;
using Quest.Tuning.SQLSvr.Scanner.ScanSummary;
using Quest.Tuning.SQLSvr.Scanner.ScanUIRelation;
using Quest.Tuning.SQLSvr.Scanner.SetScanTargetWizard;

namespace Quest.Tuning.SQLSvr.Scanner
{
    public partial class ucScanSQLDetailMidUI : BaseUserControlMidLvl
    {
        private enum TAction
        {
            AbortGetSQLList,
            GetSQLList,
            SQL_Request,
            GenerateScannedSQLReport,
            SQL_CheckProgressBar
        }

        private enum TActionScope
        {
            AllHighlighted,
            All,
            AllSelected
        }

        private enum TInsideAction
        {
            None,
            LoadDefaultValue
        }

        private enum TSQLListGroupColumn
        {
            Classification,
            ID
        }

        private delegate void delegate_AddItem(object aItem);

        private delegate void delegate_GenerateScannedSQLReport(object aItem);

        private delegate void delegate_GeneralProc();

        /// <summary>
        /// Has the same shape as SetSQLEditorText_sqlEditor, so that method can be passed through
        /// Invoke onto the UI thread.
        /// </summary>
        private delegate void delegate_GeneralProcWithParam(object aItem);

        private delegate void delegate_UpdateAction(TInsideAction aAction);

        private delegate void delegate_UpdateConcurrent(TAction aAction);

        public ucScanSQLDetailMidUI()
        {
            InitializeComponent();
            // The plan control is set up for SQL Server here, before any plan XML can reach it
            // through Return_SQLUpdated.
            ucExplainPlan1.Init(TDatabaseType.dbtSQLServer);
			htmlSQLInformation.InnerHtmlPanel.OnHelpClick += InnerHtmlPanel_OnHelpClick;
        }

        /// <summary>
        /// Dispatches on the runtime enum type of aAction. bObject is read only for
        /// FocusedSQLChanged, where it must be a TSQL. The result is never assigned, so every path
        /// returns null.
        /// </summary>
        public override object ExecuteInUIFromUserControl(object aAction, object bObject)
        {
            TBaseLogMessage.SendLog(LogCategory.Scanner, "ExecuteInUI - ucScanSQLMidUI : Action[" + aAction + "]");

            object result = null;
            
            if (aAction is TScannerControllerActions)
            {
                var vSnapAction = (TScannerControllerActions)aAction;
                switch (vSnapAction)
                {
	                    case TScannerControllerActions.CloseAll_Request:
	                        // Saves the layout while the docked windows still exist, before the
	                        // host closes everything.
	                        SaveLayout();
	                    break;
	            }
            }
            else if (aAction is TScannerMidUIActions)
            {
                var vAction = (TScannerMidUIActions)aAction;
                switch (vAction)
                {
                    case TScannerMidUIActions.BringMidUIToFront:
                        BringToFront();
                        break;
                    case TScannerMidUIActions.BaseUILoaded:
                        LoadLayout();
                        break;
                    case TScannerMidUIActions.LoadLayouts:
                        LoadLayout();
                        break;
                    case TScannerMidUIActions.RestoreLayouts:
                        // Only deletes the saved layout files; the windows now on screen are not
                        // rearranged here.
                        ResetDefaultLayout();
                        break;
                    case TScannerMidUIActions.FocusedSQLChanged:
                        {
                            Return_SQLUpdated(bObject);
                            return result;
                        }
                }
            }
             
            return result;
        }

        /// <summary>
        /// These two file names are shared by SaveLayout, LoadLayout and ResetDefaultLayout, so
        /// renaming one orphans earlier saved layouts.
        /// </summary>
        private const String fileScannerSQLLayout = "ScannerSQLDetailMidUILayout.xml";
        private const String fileScannerSQLPlanLayout = "ScannerSQLDetailMidUIPlan.xml";
        /// <summary>
        /// Only the first LoadLayout call resizes the SQL window; later loads keep whatever width
        /// the restored dock layout gave it.
        /// </summary>
        private Boolean IsFirstLoadLayout = true;
        private readonly TUIActionTime FActionTime = new TUIActionTime();
        /// <summary>
        /// Holds the last SQL received from the host. It stays null until the first
        /// FocusedSQLChanged, and the two send handlers do nothing while it is null.
        /// </summary>
        private TSQL FSelectSQL;

        /// <summary>
        /// Runs after the dock layout is restored, so on the first load its width wins. Integer
        /// division is used: a control 878 wide gives the SQL window 292.
        /// </summary>
        private void SetLayoutByMonitor()
        {
            if (IsFirstLoadLayout)
            {
                tlwSql.Width = this.Width/3;
                IsFirstLoadLayout = false;
            }
            else
            {
                IsFirstLoadLayout = false;
            }
        }

        private void DataSet_AddSQLs(object aItem)
        {
        }

        private void DataSet_ClearSQLs()
        {
        }

        /// <summary>
        /// Casts aSQL to TSQL with no check, so any other type throws InvalidCastException here.
        /// </summary>
        private object Return_SQLUpdated(object aSQL)
        {
            TBaseLogMessage.SendLog(LogCategory.Scanner, "Do Return_SQLUpdated");
            
            TSQL vSQL = (TSQL)aSQL;
            FSelectSQL = (TSQL)aSQL;
             
            // Update SQL information
            if (vSQL.OriginalSQL.SQLText == null)
            {
                // Invoke needs a window handle. Before the handle exists, the text is set directly
                // on the calling thread.
                if (this.IsHandleCreated)
                    this.Invoke(new delegate_GeneralProcWithParam(SetSQLEditorText_sqlEditor), string.Empty);
                else
                    this.SetSQLEditorText_sqlEditor(string.Empty);
            }
            else
            {
                if (this.IsHandleCreated)
                    this.Invoke(new delegate_GeneralProcWithParam(SetSQLEditorText_sqlEditor), vSQL.OriginalSQL.SQLText);
                else
                    this.SetSQLEditorText_sqlEditor(vSQL.OriginalSQL.SQLText);
            }
            // Both branches write to the same viewer, so a non-null converted text replaces the
            // original text set just above.
            if (vSQL.ConvertedSQL.SQLText != null)
            {
                if (this.IsHandleCreated)
                    this.Invoke(new delegate_GeneralProcWithParam(SetSQLEditorText_sqlEditor), vSQL.ConvertedSQL.SQLText);
                else
                    this.SetSQLEditorText_sqlEditor(vSQL.ConvertedSQL.SQLText);
            }

            // Unlike the text, this call is not marshalled through Invoke, so it runs on the
            // caller's thread.
            htmlSQLInformation.UpdateSQLInformation(HTMLFilePrefix.LangTran("HTMLFilenamePrefix_Scanner"), vSQL.SQLInfoToXMLs(HTMLFilePrefix.LangTran("HTMLFilenamePrefix_Scanner")));

            // Update SQL plan
            try
            {
                // A plan that fails to load is only logged as a warning. The text and information
                // panes already updated stay as they are.
                ucExplainPlan1.Xml = vSQL.PlanXML;
            }
            catch (Exception)
            {
                TBaseLogMessage.SendWarning(LogCategory.Scanner,rcScanner.FaileWarning1);
            }
             
            return null;
        }

        private void SetSQLEditorText_sqlEditor(object aSQLText)
        {
            sqlViewer.SQLText = (string)aSQLText;
        }

        /// <summary>
        /// Empties the viewer first, then the plan and the information panel. If the plan Clear
        /// throws, the information panel is not cleared, and the message is appended to the
        /// warning.
        /// </summary>
        private void Clear_SQLInfo()
        {
            // Update SQL information
            if (this.IsHandleCreated)
                this.Invoke(new delegate_GeneralProcWithParam(SetSQLEditorText_sqlEditor), string.Empty);
            else
                this.SetSQLEditorText_sqlEditor(string.Empty);

            // Update SQL plan
            try
            {
                ucExplainPlan1.Clear();
                htmlSQLInformation.Clear(HTMLFilePrefix.LangTran("HTMLFilenamePrefix_Scanner"));
            }
            catch (Exception vE)
            {
                TBaseLogMessage.SendWarning(LogCategory.Scanner, rcScanner.FaileWarning1 + "\n" + vE.Message);
            }
        }

        private void initHelp()
        {
            // Returns in the designer, so the help file is looked up only at run time.
            if (DesignMode)
                return;

            hlpScanSQLDetail.HelpNamespace = TSqlsvrCommon.GetSqlHelpFile();
            // Each tool window and the control inside it get the same topic, so F1 opens the same
            // page whichever one has focus.
            THelpFile.AssignHelpTopic(hlpScanSQLDetail, tlwPlan, HelpTopics.Un_Scanner_Scanning_SQL_Detail_MidLvl);
            THelpFile.AssignHelpTopic(hlpScanSQLDetail, ucExplainPlan1, HelpTopics.Un_Scanner_Scanning_SQL_Detail_MidLvl);
            THelpFile.AssignHelpTopic(hlpScanSQLDetail, tlwSql, HelpTopics.Un_Scanner_Scanning_SQLText_MidLvl);
            THelpFile.AssignHelpTopic(hlpScanSQLDetail, sqlViewer, HelpTopics.Un_Scanner_Scanning_SQLText_MidLvl);
            THelpFile.AssignHelpTopic(hlpScanSQLDetail, tlwSQLInfo, HelpTopics.Un_Scanner_Scanning_SQL_Information_MidLvl);
            THelpFile.AssignHelpTopic(hlpScanSQLDetail, htmlSQLInformation, HelpTopics.Un_Scanner_Scanning_SQL_Information_MidLvl);
        }

        private void ShowExplainPlanHelp()
        {
            // Runs when the plan control raises ShowSSPlanHelp; the handler is attached in the
            // Load handler.
            TSqlsvrCommon.ShowSqlHelpTopic(ucExplainPlan1, 1052);
        }

        private void timerWorking_Tick(object sender, EventArgs e)
        {
        }

        private void sqlViewer_SendToOptimizeSQL(object sender, ItemClickEventArgs e)
        {
            if (FSelectSQL != null)
            {
                // Hands the stored SQL back to the host, tagged with GroupList as the caller.
                BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TScannerMidUIActions.SendSQLToOptimize, TScanMidUIs.GroupList), FSelectSQL);
            }
        }

        private void sqlViewer_SendSQLToPlanControl(object sender, ItemClickEventArgs e)
        {
            if (FSelectSQL != null)
            {
                this.BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TScannerMidUIActions.SendSQLToPlanControl, TScanMidUIs.GroupList), FSelectSQL);
            }
        }

		private void InnerHtmlPanel_OnHelpClick(object sender, EventArgs e)
		{
			// Reacts only to clicks from this control's own information panel. The page comes from
			// the help file that initHelp sets, so it depends on Load having run.
			if (htmlSQLInformation.InnerHtmlPanel == sender)
			{
				Help.ShowHelp(this, hlpScanSQLDetail.HelpNamespace, @"Scan_SQL/View_SQL_Information_Scanner.htm");
			}
		}

        private void SaveLayout()
        {
            // The dock arrangement and the plan preferences go to separate files, and LoadLayout
            // reads both back.
            SaveLoadLayout.SaveDockManager(dockManager1, fileScannerSQLLayout);
            ucExplainPlan1.SavePlanUserPreference(fileScannerSQLPlanLayout);
        }

        /// <summary>
        /// Static, so the layout can be reset without an instance. Failures are logged as errors,
        /// not thrown.
        /// </summary>
        public static void ResetDefaultLayout()
        {
            try
            {
                SaveLoadLayout.DeleteLayout(fileScannerSQLLayout);
                ucExplainPlan.ResetDefaultLayout(fileScannerSQLPlanLayout);
            }
            catch (Exception e)
            {
                TBaseLogMessage.SendError(LogCategory.Scanner, e.ToString());
            }
        }

        public void LoadLayout()
        {
            var vRM = rcLayouts.ResourceManager;
            // Restores the docking first. SetLayoutByMonitor and the plan preferences are applied
            // after it so they act on the restored windows.
            SaveLoadLayout.LoadDockManager(vRM, dockManager1, fileScannerSQLLayout);
            SetLayoutByMonitor();
            ucExplainPlan1.LoadPlanUserPreference(fileScannerSQLPlanLayout);
        }

        private void ucScanSQLDetailMidUI_Load(object sender, EventArgs e)
        {
            // Help topics are assigned once the control loads, and the plan's help request is
            // wired here rather than in the constructor.
            initHelp();
            ucExplainPlan1.ShowSSPlanHelp += ShowExplainPlanHelp;
        }
    }
}
