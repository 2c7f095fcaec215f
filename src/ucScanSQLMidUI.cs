/*
 * Drives the middle pane of the scanner view: a grid of the focused scan job's scanned SQL
 * statements, plus docked panels for the selected statement's text, execution plan and information
 * page. Commands arrive through ExecuteInUIFromUserControl, which records the focused group and
 * job, asks the controller for the SQL list and marshals returned batches onto the UI thread into
 * the CurrentSQLs binding list. Long-running requests are registered in, and later released from,
 * a shared concurrency registry reached through BaseUserControlObj, keyed by group ID, job ID and
 * sometimes SQL ID. FActionTime timestamps let batches from an older list request be dropped.
 * Focusing a row fetches that statement synchronously and fills the viewers; report, optimize and
 * plan requests go to the group-list pane, and dock, toolbar, grid and plan layouts are saved to
 * and restored from named files.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Threading;

using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraReports.UI;

using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Business.Concurrent;
using Quest.Tuning.Common.Business.DebugLog;
using Quest.Tuning.MessageBox;
using Quest.Tuning.SQLSvr.Common;
using Quest.Tuning.SQLSvr.Common.CommonCtrls;
using Quest.Tuning.SQLSvr.Common.Properties;
using Quest.Tuning.SQLSvr.Business.Common;

using ActiproSoftware.UIStudio.Dock;
using Quest.Tuning.Common.Preference;

namespace Quest.Tuning.SQLSvr.Scanner
{
public partial class ucScanSQLMidUI : AsyncOnSizeChangedBaseUserControlMidLvl
{
	/// <summary>
	/// Delegate shapes used with Control.Invoke so that work started on a caller's thread runs on
	/// the UI thread; each matches the signature of one or more methods below.
	/// </summary>
	private delegate void delegate_GeneralProc();
	private delegate void delegate_GeneralProcWithParam(object aItem);
	private delegate void delegate_UpdateConcurrent(TAction aAction);
	private delegate void delegate_AddItem(object aItem);
	private delegate void delegate_SetFoucsRowBySQLID(Group aGroup);
	private delegate void delegate_GenerateScannedSQLReport(object aItem);
	private delegate void delegate_UpdateAction(TInsideAction aAction);

	/// <summary>
	/// LoadDefaultValue makes UpdateActions reset the selection count and saved row handle before
	/// it recomputes button and progress-bar state.
	/// </summary>
	enum TInsideAction { None, LoadDefaultValue }
	/// <summary>
	/// Local action kinds; IsActionAllowed and RemoveActionFormConCurrent translate each into a
	/// TJobProcessing value for the concurrency registry.
	/// </summary>
	enum TAction { AbortGetSQLList, GetSQLList, SQL_Request, GenerateScannedSQLReport, SQL_CheckProgressBar }
	enum TSQLListGroupColumn { Classification, ID }

	/// <summary>
	/// File names under which SaveLayout stores, and LoadLayout and ResetDefaultLayout look up, the
	/// toolbar, grid, dock and plan layouts.
	/// </summary>
	const string filebarSQLList = "ScannerSQLMidUIBar.xml";
	const string filegridSQLList = "ScannerSQLMidUIGrid.xml";
	const string fileScannerSQLLayout = "ScannerSQLMidUILayout.xml";
	const string fileScannerPlanLayout = "ScannerSQLMidUIPlan.xml";

	/// <summary>
	/// The focused group and job, set from FocusedGroupChanged, FocusedJobChanged or
	/// UpdateSQLListUI; most request-building code returns early or builds nothing while either is
	/// null.
	/// </summary>
	Group FSelectGroup = null;
	/// <summary>
	/// Group whose SQL-list retrieval is being aborted; GetKeys reads its first job to build the
	/// abort key, so it must be set before AbortGetSQLs runs.
	/// </summary>
	Group FAbortGetListGroup;
	ScanJob FSelectJob = null;
	/// <summary>
	/// Statement last loaded into the viewers by Return_SQLUpdated; the send-to-optimize and
	/// send-to-plan handlers forward it.
	/// </summary>
	TSQL FSelectSQL = null;

	BarButtonItem btnShowCaption = null;
	/// <summary>
	/// Rows selected in the grid, rebuilt by SelectSQLRow on every selection change; SqlReport
	/// reads it for the current and selected-only scopes.
	/// </summary>
	List<TSQL> FSelectedSQLRows = new List<TSQL>();
	/// <summary>
	/// Snapshot of the selected statement's bind variables taken when it was loaded, copied back
	/// onto FSelectSQL before it is forwarded elsewhere.
	/// </summary>
	List<BindVariables> FCurrentSQLBindVarList = new List<BindVariables>();
	/// <summary>
	/// Bound to the grid in the Load handler; because it is a BindingList, adds and clears made on
	/// the UI thread show in the grid without rebinding.
	/// </summary>
	BindingList<TSQL> CurrentSQLs = new BindingList<TSQL>();
	int FSelectedSQLCount = 0;
	int FRowHandle = 0;
	/// <summary>
	/// Largest number of decimal digits seen in any plan cost in CurrentSQLs; the cost column
	/// formats every value to this many places so the decimals line up.
	/// </summary>
	int FMaxPlanCostDecimalLength = 0;
	bool FIsHitRow = false;
	int FRowSelectedCount = 0;
	bool IsFirstLoadLayout = true;
	TScanDBAccessHelper fScanDBAccessHelper = null;
	TUIActionTime FActionTime;

	#region Local Properties
	/// <summary>
	/// Created lazily on first read, and on every read its ProfileString is switched to the focused
	/// job's connection profile when the two differ, so callers always get a helper aimed at the
	/// current job.
	/// </summary>
	TScanDBAccessHelper DBAccessHelper
	{
		get
		{
			if (fScanDBAccessHelper == null)
			{
				fScanDBAccessHelper = new TScanDBAccessHelper();
			}
			if (FSelectJob!=null && fScanDBAccessHelper.ProfileString!=FSelectJob.ConnectionProfile)
			{
				fScanDBAccessHelper.ProfileString = FSelectJob.ConnectionProfile;
			}
			return fScanDBAccessHelper;
		}
	}
	bool FProgressBarVisable = false;
	public bool ProgressBarVisable
	{
		get { return FProgressBarVisable; }
	}
	string FJobStatusText = null;
	/// <summary>
	/// While the focused job is in one of the in-progress statuses listed below, rebuilds the text
	/// from the job name and localized status; otherwise returns whatever was last stored, which
	/// the report actions set and DeactivateWorkingBar and GenerateScannedSQLReport clear.
	/// </summary>
	public string JobStatusText
	{
		get
		{
			if (FSelectJob != null)
			{
				var st = FSelectJob.Status;
				if (
					st == TScanStatus.Job_AnalyzingSQL ||
					st == TScanStatus.Job_FinalizingScanResult ||
					st == TScanStatus.Job_Initializing ||
					st == TScanStatus.Job_OpeningDatabaseObject ||
					st == TScanStatus.Job_OpeningFile ||
					st == TScanStatus.Job_Preparing ||
					st == TScanStatus.Job_ScanningSQL ||
					st == TScanStatus.Job_Terminating ||
					st == TScanStatus.Job_WaitingForScan
					)
				{
					FJobStatusText = string.Format(rcScanner.StatusBar_CustomText, FSelectJob.Name, TScanStatus_LangTran.Text(FSelectJob.Status,System.Threading.Thread.CurrentThread.CurrentUICulture));
				}
			}
			return FJobStatusText;
		}
	}

	public int RowSelectedCount
	{
		get { return FRowSelectedCount; }
	}
	#endregion

	#region constructor
	/// <summary>
	/// FActionTime is created before InitializeComponent so that it exists before any
	/// designer-wired handler can fire.
	/// </summary>
	public ucScanSQLMidUI() : base()
	{
		FActionTime = new TUIActionTime();
		InitializeComponent();

		// Runtime-only setup: remaps grid columns to TSQL property names, prepares the plan viewer
		// for SQL Server, attaches the shared grid popup and caption menu, and subscribes to the
		// row-count popup, the information pane's help link and custom font changes.
		if (!this.DesignMode)
		{
			InitFiledName();
			ucExplainPlan1.Init(TDatabaseType.dbtMSSQL);
			AttachCommonPopup();
			btnShowCaption = TCommonPopupActions.ToolBar.AttachShowCaptionMenuItem(barManagerSQLList);
			#region Subscribe Event
			TCommonPopupActions.OnColumnPopupforMultipleRow += new EventHandler(TCommonPopupActions_OnColumnPopupforMultipleRow);
			htmlSQLInformation.InnerHtmlPanel.OnHelpClick += new EventHandler(InnerHtmlPanel_OnHelpClick);
			CustomFontUtil.Subscribe(CustomFontUserType.SQLLayout, grdViewSQLList);

			#endregion
		}
	}
	#endregion

	#region ExecuteInUIFromUserControl
	/// <summary>
	/// Entry point for commands from the controller and other panes, possibly on a non-UI thread.
	/// Controller actions are marshaled onto the UI thread with Invoke only when this control's
	/// handle exists; mid-UI actions update the focused group and job, start or abort list
	/// retrieval, or manage layouts. Every call ends by recomputing toolbar and progress-bar state,
	/// and the method always returns null.
	/// </summary>
	public override object ExecuteInUIFromUserControl(object aAction, object bObject)
	{
		TBaseLogMessage.SendLog(LogCategory.Scanner, "ExecuteInUI - ucScanSQLMidUI : Action[" + aAction + "]");
		object vResult = null;
		List<string> keystocheck;
		List<List<string>> keystocheckList;
		long lCommltenTimeStamp;
		if (aAction is TScannerControllerActions)
		{
			var controllerAction = (TScannerControllerActions)aAction;
			switch (controllerAction)
			{
				case TScannerControllerActions.SQLList_WaitToUpdate:
					if(this.IsHandleCreated)
						( this).Invoke(new delegate_GeneralProc(Return_SQLsUpdateWait));
					break;
				case TScannerControllerActions.SQLList_Update:
					if(this.IsHandleCreated)
						( this).Invoke(new delegate_GeneralProcWithParam(Return_SQLsUpdate), bObject);
					break;
				// The completion batch is processed first, then UpdateActions runs with
				// LoadDefaultValue so the selection count and saved row handle start from zero for
				// the newly listed SQLs.
				case TScannerControllerActions.SQLList_CompleteUpdate:
					if (this.IsHandleCreated)
						( this).Invoke(new delegate_GeneralProcWithParam(Return_SQLsUpdateComplete), bObject);
					if(this.IsHandleCreated)
						Invoke(new delegate_UpdateAction(UpdateActions), TInsideAction.LoadDefaultValue);
					break;
				case TScannerControllerActions.CloseAll_Request:
					SaveLayout();
					break;
				case TScannerControllerActions.Report_ScannedSelectedSQL_Complete:
					if(this.IsHandleCreated)
						( this).Invoke(new delegate_GeneralProc(UpdateActions));
					( this).Invoke(new delegate_GenerateScannedSQLReport(GenerateScannedSQLReport),bObject);
					break;
				case TScannerControllerActions.Report_ScannedSelectedSQL_WaitToGenerate:
					// The reporting status text is stored in FJobStatusText, which the
					// JobStatusText property returns whenever the job is not in an in-progress
					// status.
					FJobStatusText = string.Format(rcScanner.StatusBar_ReportingText, FSelectJob.Name);
					if(this.IsHandleCreated)
						( this).Invoke(new delegate_GeneralProc(UpdateActions));
					break;
				case TScannerControllerActions.Report_ScannedSelectedSQL_Update:
					FJobStatusText = string.Format(rcScanner.StatusBar_ReportingText, FSelectJob.Name);
					if(this.IsHandleCreated)
						( this).Invoke(new delegate_GeneralProc(UpdateActions));
					break;
				case TScannerControllerActions.Report_ScannedSelectedSQL_CannotGenerate:
					FJobStatusText = string.Format(rcScanner.StatusBar_ReportingText, FSelectJob.Name);
					if(this.IsHandleCreated)
						( this).Invoke(new delegate_GeneralProc(UpdateActions));
					break;
				// Releases the abort entry registered by AbortGetSQLs, keyed by the group ID and
				// its first job's ID, matching the key GetKeys built for TAction.AbortGetSQLList.
				case TScannerControllerActions.ScanJobs_CompleteAbortGetSQLList_ClearAbortingJobProgress:
					keystocheck = new List<string>();
					keystocheckList = new List<List<string>>();
					keystocheck.Add(((Group)bObject).GroupID.ToString());
					keystocheck.Add(((Group)bObject).ScanJobs[0].JobID.ToString());
					keystocheckList.Add(keystocheck);
					RemoveActionFormConCurrent(TAction.AbortGetSQLList, keystocheckList);
					break;
			}
		}
		else if (aAction is TScannerMidUIActions)
		{
			var midUIActions = (TScannerMidUIActions)aAction;
			switch (midUIActions)
			{
				// These mid-UI actions are accepted but do nothing here beyond the UpdateActions
				// call at the end of the method.
				case TScannerMidUIActions.UpdateGroupSummaryStatus:
					break;
				case TScannerMidUIActions.ModifyGroupStatusForWaitUpdate:
					break;
				case TScannerMidUIActions.GetSQLListForScanComplete:
					break;
				case TScannerMidUIActions.AddSQLNode:
					break;
				case TScannerMidUIActions.InitSQLList:
					break;
				case TScannerMidUIActions.FocusedGroupChanged:
					FSelectGroup = (Group)bObject;
					break;
				case TScannerMidUIActions.FocusedJobChanged:
					// Changing the focused job immediately clears the grid and viewers and
					// requests that job's SQL list; the group must already have been set by
					// FocusedGroupChanged for the request to be sent.
					FSelectJob = (ScanJob)bObject;
					GetSQLs_InDispatcher();
					break;
				case TScannerMidUIActions.BringMidUIToFront:
					this.BringToFront();
					break;
				case TScannerMidUIActions.BaseUILoaded:
					LoadLayout();
					break;
				case TScannerMidUIActions.LoadLayouts:
					LoadLayout();
					break;
				case TScannerMidUIActions.RestoreLayouts:
					ResetDefaultLayout();
					break;

				case TScannerMidUIActions.AbortGetSQLListForScanningJobs:
					FAbortGetListGroup = (Group)bObject;
					AbortGetSQLs();
					break;
				case TScannerMidUIActions.SetFocusSQLNode:
					this.Invoke(new delegate_SetFoucsRowBySQLID(SetFoucsRow), bObject);
					break;
				case TScannerMidUIActions.UpdateSQLListUI:
					FSelectGroup = (Group)bObject;
					FSelectJob = FSelectGroup.ScanJobs[0];
					// Stamps the supplied group's job with a fresh SQLList_Request time so the
					// staleness check in Return_SQLsUpdate accepts it, then replays the normal
					// clear, add and complete steps directly with the data already in hand instead
					// of asking the controller.
					long lTimeStamp = FActionTime.AddAction(TScannerUIActions.SQLList_Request);
					( (Group)bObject).ScanJobs[FSelectJob.JobID.ToString()].CommandTime = lTimeStamp;
					FRowHandle = 0;
					
					Return_SQLsUpdateWait();
					Return_SQLsUpdate(bObject);
					Return_SQLsUpdateComplete(bObject);

					break;
			}
		}

		// Synchronous Invoke, so this call returns only after the buttons and progress bar reflect
		// the action just handled.
		if(this.IsHandleCreated)
			this.Invoke(new delegate_UpdateAction(UpdateActions), TInsideAction.None);


		return vResult;
	}
	#endregion

	public void AttachCommonPopup()
	{
		TCommonPopupActions.GridView.AttachMenu(barManagerSQLList, pumSqlGrid, grdViewSQLList);
	}

	/// <summary>
	/// Focuses and selects the grid row whose SQL ID equals that of the first SQL of the group's
	/// first job; the loop walks data row handles 0 to DataRowCount - 1 and stops at the first
	/// match, doing nothing when no row matches.
	/// </summary>
	public void SetFoucsRow(Group aGroup)
	{
		if (aGroup == null)
			return;

		int sqlid = aGroup.ScanJobs[0].SQLs[0].SQLID;
		for (int i = 0; i < grdViewSQLList.DataRowCount; i++)
		{
			if (Convert.ToInt32(grdViewSQLList.GetRowCellValue(i, grdcolSQL)) == sqlid)
			{
				grdViewSQLList.FocusedRowHandle = i;
				grdViewSQLList.SelectRow(i);
				return;
			}
		}
	}

	/// <summary>
	/// Clears the list on the grid's UI thread; used as the first step before a new batch of SQLs
	/// arrives.
	/// </summary>
	void Return_SQLsUpdateWait()
	{
		TBaseLogMessage.SendLog(LogCategory.Scanner, "Do Return_SQLsUpdate Wait");
		if(grdSQLList.IsHandleCreated)
			grdSQLList.Invoke(new delegate_GeneralProc(DataSet_ClearSQLs));
	}

	/// <summary>
	/// Replaces the designer's placeholder field names with the TSQL property names the grid binds
	/// to, so cell values and sorting come from the bound TSQL objects.
	/// </summary>
	void InitFiledName()
	{
		grdcolSQL.FieldName = "SQLID";
		grdcolHasConversion.FieldName = "HasConversion";
		grdcolSQLClassification.FieldName = "ClassificationType";
		grdcolCost.FieldName = "SQLRunCost";
		grdcolColumnNumber.FieldName = "Col";
		grdcolLine.FieldName = "Line";
	}

	void SetDataSource(object aDataSource)
	{
		grdSQLList.DataSource = aDataSource;
	}

	/// <summary>
	/// Clears the grid and viewers, then asks the controller for the focused job's SQL list. The
	/// request carries a copy of the job without its SQLs, registers a GetSQLList entry keyed by
	/// group and job ID, and is stamped with a new SQLList_Request time that returned batches must
	/// match. When the registry does not answer Available or no controller is attached, the entry
	/// is released again.
	/// </summary>
	void GetSQLs_InDispatcher()
	{
		DataSet_ClearSQLs();
		Clear_SQLInfo();
		if (FSelectGroup != null && FSelectJob != null)
		{
			var sqlGroup = new Group();
			sqlGroup.GroupID = FSelectGroup.GroupID;
			sqlGroup.GroupName = FSelectGroup.GroupName;
			sqlGroup.ScanJobs.Clear();
			sqlGroup.ScanJobs.Add(FSelectJob.CloneWithoutSqls());

			List<string> keystocheck = new List<string>();
			List<TConcurrentSearchingObj> enList = new List<TConcurrentSearchingObj>();
			ConcurrentSearchingRtn aRtn = ConcurrentSearchingRtn.Available;
			List<List<string>> KeysToCheck = new List<List<string>>();

			keystocheck.Add(sqlGroup.GroupID.ToString());
			keystocheck.Add(FSelectJob.JobID.ToString());
			KeysToCheck.Add(keystocheck);

			aRtn = IsActionAllowed(TAction.GetSQLList, KeysToCheck, ref enList);
			if (aRtn == ConcurrentSearchingRtn.Available && (object)ExecuteInController!=null)
			{
				try
				{
					long lCommltenTimeStamp = FActionTime.AddAction(TScannerUIActions.SQLList_Request);
					TBaseLogMessage.SendLog(LogCategory.Scanner, "Job[" + FSelectJob.JobID + "] GetSQLs Add timestamp : " + lCommltenTimeStamp);
					sqlGroup.ScanJobs[FSelectJob.JobID.ToString()].CommandTime = lCommltenTimeStamp;
					ExecuteInController_Dispatcher(TScannerUIActions.SQLList_Request, sqlGroup);
				}
				catch (Exception ex) { ShowMessage.Error(ex.Message, MessageBoxButtons.OK); }
			}
			else
			{
				RemoveActionFormConCurrent(TAction.GetSQLList, KeysToCheck);
			}
		}
	}

	/// <summary>
	/// Registers the abort for FAbortGetListGroup and sends it to the controller only when the
	/// registry answers HitActionRule; the pending SQLList_Request stamp is cleared first so
	/// batches still arriving for the old request fail the staleness check. Available or
	/// ActionAutoRemove answers just release the entry.
	/// </summary>
	private void AbortGetSQLs()
	{
		if (FAbortGetListGroup != null)
		{
			List<string> strList = new List<string>();
			List<List<string>> KeysToCheck = new List<List<string>>();
			ConcurrentSearchingRtn rst = ConcurrentSearchingRtn.Available;
			List<TConcurrentSearchingObj> enList = new List<TConcurrentSearchingObj>();
			KeysToCheck = GetKeys(TAction.AbortGetSQLList);
			rst = IsActionAllowed(TAction.AbortGetSQLList, KeysToCheck, ref enList);
			switch (rst)
			{
				case ConcurrentSearchingRtn.HitActionRule:
					if (ExecuteInController != null)
					{
						try
						{
							FActionTime.ClearAction(TScannerUIActions.SQLList_Request);
							ExecuteInController_Dispatcher(TScannerUIActions.ScanJob_AbortGetSQLList, FAbortGetListGroup);
						}
						catch (Exception ex) { ShowMessage.Error(ex.Message, MessageBoxButtons.OK); }
					}
					break;
				case ConcurrentSearchingRtn.ActionAutoRemove:
				case ConcurrentSearchingRtn.Available:
					RemoveActionFormConCurrent(TAction.AbortGetSQLList, KeysToCheck);
					break;
			}
		}
	}
	/// <summary>
	/// On the first layout load only, sets the SQL list and SQL text windows to a third of this
	/// control's width each, e.g. 878 pixels wide gives 292; later loads keep the restored widths.
	/// </summary>
	void SetLayoutByMonitor()
	{
		if (IsFirstLoadLayout)
		{
			tlwSqlList.Width = this.Width / 3;
			tlwSql.Width = this.Width / 3;
			IsFirstLoadLayout = false;
		}
		else
			IsFirstLoadLayout = false;
	}
	/// <summary>
	/// Adds a batch of SQLs only when it belongs to the focused group and job and its CommandTime
	/// equals the currently recorded SQLList_Request stamp; a stamp of -1 means none is recorded
	/// and the batch is dropped. This keeps batches from an earlier job selection out of the grid.
	/// </summary>
	void Return_SQLsUpdate(object aGroup)
	{
		TBaseLogMessage.SendLog(LogCategory.Scanner, "Do Return_SQLsUpdate");
		var group = (Group)aGroup;
		if (group == null || group.ScanJobs.Count == 0 || FSelectGroup == null || FSelectJob == null)
			return;
		var job = group.ScanJobs[0];
		long lCommltenTimeStamp = FActionTime.GetActionTimeStamp(TScannerUIActions.SQLList_Request);
		TBaseLogMessage.SendLog(LogCategory.Scanner, "Job[" + job.JobID + "] GetSQL Get timestamp : " + lCommltenTimeStamp);
		if (group.GroupID == FSelectGroup.GroupID && FSelectJob.JobID == job.JobID && lCommltenTimeStamp!=-1 && lCommltenTimeStamp==job.CommandTime)
		{
			if (grdSQLList.IsHandleCreated)
				grdSQLList.Invoke(new delegate_AddItem(DataSet_AddSQLs), job.SQLs);
		}
	}

	/// <summary>
	/// Releases the GetSQLList registry entry keyed by group and first job ID and removes the
	/// timestamp that request carried, closing what GetSQLs_InDispatcher opened.
	/// </summary>
	void Return_SQLsUpdateComplete(object aGroup)
	{
		var group = Group.Parse(aGroup);
		List<List<string>> strList = new List<List<string>>();
		
		strList.Add(new List<string> { group.GroupID, group.ScanJobs[0].JobID.ToString() });
		RemoveActionFormConCurrent(TAction.GetSQLList, strList);

		FActionTime.RemoveAction(TScannerUIActions.SQLList_Request, group.ScanJobs[0].CommandTime);
		TBaseLogMessage.SendLog(LogCategory.Scanner, "Job[" + group.ScanJobs[0].JobID + "] GetSQLs Remove timestamp : " + group.ScanJobs[0].CommandTime);
	}

	/// <summary>
	/// Merges each incoming SQL into an existing equal entry or appends it, and widens
	/// FMaxPlanCostDecimalLength from its cost. Decimal count is the cost's string length minus the
	/// integer part's length minus one for the separator: 12.345 gives 6 - 2 - 1 = 3, while a whole
	/// cost such as 7 gives 1 - 1 - 1 = -1, clamped to 0. Costs of -1 are skipped.
	/// </summary>
	void DataSet_AddSQLs(object aItem)
	{
		if (aItem != null)
		{
			var items = (List<TSQL>)aItem;
			foreach (var item in items)
			{
				if (CurrentSQLs.Contains(item))
				{
					int idx = CurrentSQLs.IndexOf(item);
					CurrentSQLs[idx].Merge(item);
				}
				else
				{
					CurrentSQLs.Add(item);
				}

				if (item.SQLRunCost != -1)
				{
					double cost = item.SQLRunCost;
					int temp = (int)cost;
					int PlanCostDecimalLength = cost.ToString().Length - temp.ToString().Length - 1;
					PlanCostDecimalLength = PlanCostDecimalLength == -1 ? 0 : PlanCostDecimalLength;
					FMaxPlanCostDecimalLength = FMaxPlanCostDecimalLength > PlanCostDecimalLength ? FMaxPlanCostDecimalLength : PlanCostDecimalLength;
				}
			}
		}
	}
	/// <summary>
	/// The decimal width is reset with the list so a new job's costs are formatted only by their
	/// own values.
	/// </summary>
	void DataSet_ClearSQLs()
	{
		CurrentSQLs.Clear();
		FMaxPlanCostDecimalLength = 0;
	}

	/// <summary>
	/// Loads one fetched statement into the viewers: snapshots its bind variables, shows its
	/// original text (empty when there is none), then overwrites it with the converted text when
	/// that exists, so converted SQL wins. Afterwards it refreshes the information page and hands
	/// the plan XML to the plan viewer.
	/// </summary>
	object Return_SQLUpdated(object aSQL)
	{
		TBaseLogMessage.SendLog(LogCategory.Scanner, "Do Return_SQLUpdated");

		FSelectSQL = (TSQL)aSQL;
		FCurrentSQLBindVarList.Clear();
		foreach (BindVariables bv in FSelectSQL.BindVariableList)
		{
			FCurrentSQLBindVarList.Add(bv);
		}

		TSQLText sqlText = FSelectSQL.OriginalSQL;
		if (sqlText.SQLText == null)
		{
			if(this.IsHandleCreated)
				(this).Invoke(new delegate_GeneralProcWithParam(SetSQLEditorText_sqlEditor), string.Empty);
			else SetSQLEditorText_sqlEditor(string.Empty);
		}
		else
		{
			if (this.IsHandleCreated)
				( this).Invoke(new delegate_GeneralProcWithParam(SetSQLEditorText_sqlEditor), FSelectSQL.OriginalSQL.SQLText);
			else SetSQLEditorText_sqlEditor(FSelectSQL.OriginalSQL.SQLText);
		}

		TSQLText sqlText2 = FSelectSQL.ConvertedSQL;
		if (sqlText2.SQLText != null)
		{
			if (this.IsHandleCreated)
				( this).Invoke(new delegate_GeneralProcWithParam(SetSQLEditorText_sqlEditor), FSelectSQL.ConvertedSQL.SQLText);
			else
				SetSQLEditorText_sqlEditor(FSelectSQL.ConvertedSQL.SQLText);
		}

		htmlSQLInformation.UpdateSQLInformation(HTMLFilePrefix.LangTran("HTMLFilenamePrefix_Scanner"),
			FSelectSQL.SQLInfoToXMLs(HTMLFilePrefix.LangTran("HTMLFilenamePrefix_Scanner")));
		ucExplainPlan1.Xml = FSelectSQL.PlanXML;
		return null;
	}

	void SetSQLEditorText_sqlEditor(object aSQLText)
	{
		sqlViewer.SQLText = (string)aSQLText;
	}

	/// <summary>
	/// Empties the text viewer, plan viewer and information page; runs when the job changes or the
	/// focus moves to no data row.
	/// </summary>
	void Clear_SQLInfo()
	{
		if (this.IsHandleCreated)
			( this).Invoke(new delegate_GeneralProcWithParam(SetSQLEditorText_sqlEditor), string.Empty);
		else SetSQLEditorText_sqlEditor(string.Empty);
		ucExplainPlan1.Clear();
		htmlSQLInformation.UpdateSQLInformation(HTMLFilePrefix.LangTran("HTMLFilenamePrefix_Scanner"), TSQL.BlankSQLInformation);
	}

	#region Action
	/// <summary>
	/// Sets the selected count to all data rows or to zero, then refreshes the grid and the toolbar
	/// state.
	/// </summary>
	void Action_SetSelectedForAllSqls(bool aSelected)
	{
		if (aSelected)
			FSelectedSQLCount = grdViewSQLList.DataRowCount;
		else
			FSelectedSQLCount = 0;
		grdViewSQLList.RefreshData();
		if(this.IsHandleCreated)
			Invoke(new delegate_UpdateAction(UpdateActions), TInsideAction.None);
	}
	#endregion

	#region Functions
	void UpdateActions()
	{
		UpdateActions(TInsideAction.None);
	}
	/// <summary>
	/// Recomputes toolbar and progress-bar state. The report button needs a selection array and at
	/// least one data row. With a focused group and job, a registry search keyed by group, job and
	/// a null SQL slot decides the progress bar: HitActionRule starts it, anything else stops it.
	/// The resulting visibility is stored in the base control under the group and job key.
	/// </summary>
	void UpdateActions(TInsideAction aAction)
	{
		switch (aAction)
		{
			case TInsideAction.LoadDefaultValue:
				FSelectedSQLCount = 0;
				FRowHandle = 0;
				break;
		}
		btnReportSelected.Enabled = grdViewSQLList.GetSelectedRows() == null ? false : (grdViewSQLList.DataRowCount > 0 ? true : false);
		if (FSelectGroup != null && FSelectJob != null)
		{
			ConcurrentSearchingRtn rst = ConcurrentSearchingRtn.Available;
			List<TConcurrentSearchingObj> enList = new List<TConcurrentSearchingObj>();
			List<List<string>> keystocheck = GetKeys(TAction.SQL_CheckProgressBar);
			rst = IsActionAllowed(TAction.SQL_CheckProgressBar, keystocheck, ref enList);
			if (rst == ConcurrentSearchingRtn.HitActionRule)
			{
				if (this.IsHandleCreated)
					( this).Invoke(new delegate_GeneralProc(ActivateWorkingBar));
			}
			else if (this.IsHandleCreated)
				( this).Invoke(new delegate_GeneralProc(DeactivateWorkingBar));
			( (ScannerBaseUserControl)BaseUserControlObj).StoreProgressBarVisibility(ScannerCommon.ToKey(FSelectGroup, FSelectJob.JobID), ProgressBarVisable);
		}
	}
	/// <summary>
	/// Shows the report preview for the first job of the finished group, using the plan view type
	/// currently shown in the plan pane, then disposes the form and clears the status text.
	/// </summary>
	void GenerateScannedSQLReport(object aGroup)
	{
		var frmSQLReport = new frmSQLReport();
		frmSQLReport.CurrentPlanViewType = ucExplainPlan1.CurrentViewType;
		Group group = Group.Parse(aGroup);
		ScanJob aJob = group.ScanJobs[0];
		frmSQLReport.ReportJob = aJob;
		frmSQLReport.ShowPreviewDialog();
		frmSQLReport.Dispose();
		FJobStatusText = string.Empty;
	}

	/// <summary>
	/// After the options dialog returns OK, builds a group copy with a new job holding only the SQL
	/// IDs to report. Current and selected-only scopes use FSelectedSQLRows; other scopes read rows
	/// from the grid. The report entry is registered under group and job ID, and the request goes
	/// to the group-list pane only when the registry answers Available and a controller is
	/// attached.
	/// </summary>
	void SqlReport(TSqlsvrCommon.TActionScope aActionScope)
	{
		frmSQLReportOption frmForm = new frmSQLReportOption(FSelectJob.JobType);
		if (frmForm.ShowDialog() == DialogResult.OK)
		{
			List<List<string>> keystocheck = new List<List<string>>();
			ConcurrentSearchingRtn rst = ConcurrentSearchingRtn.Available;
			List<TConcurrentSearchingObj> enList = new List<TConcurrentSearchingObj>();
			Group group = (Group)FSelectGroup.CloneWithoutJobs();
			ScanJob selectedJob = new ScanJob();
			selectedJob.JobID = FSelectJob.JobID;
			selectedJob.SQLs.Clear();
			TSQL sqlID = null;
			List<TSQL> SQLIDRows = null;
			switch (aActionScope)
			{
				case TSqlsvrCommon.TActionScope.ScopeCurrent:
				case TSqlsvrCommon.TActionScope.ScopeSelectOnly:
					SQLIDRows = FSelectedSQLRows;
					break;
				case TSqlsvrCommon.TActionScope.ScopeAll:
					SQLIDRows = new List<TSQL>(TSqlsvrCommon.GetRows<TSQL>(grdViewSQLList, aActionScope, null));
					break;
				default:
					SQLIDRows = new List<TSQL>(TSqlsvrCommon.GetRows<TSQL>(grdViewSQLList, aActionScope, null));
					break;
			}

			foreach (TSQL selSQLID in SQLIDRows)
			{
				sqlID = new TSQL();
				sqlID.SQLID = Convert.ToInt32(selSQLID.SQLID);
				selectedJob.SQLs.Add(sqlID);
			}

			keystocheck = GetKeys(TAction.GenerateScannedSQLReport);
			group.ScanJobs.Add(selectedJob);
			rst = IsActionAllowed(TAction.GenerateScannedSQLReport, keystocheck, ref enList);
			if (ExecuteInController != null && rst == ConcurrentSearchingRtn.Available)
			{
				try
				{
					BaseUserControlObj.ExecuteInUIToUserControl(
						new TCommandWithCallerID(TScannerMidUIActions.GenerateSQLReport_ForSQL, TScanMidUIs.GroupList), group);
				}
				catch (Exception ex) { ShowMessage.Error(ex.Message, MessageBoxButtons.OK); }
			}
		}
	}
	/// <summary>
	/// The progress bar state is exposed through ProgressBarVisable and stored per job by
	/// UpdateActions.
	/// </summary>
	void ActivateWorkingBar()
	{
		timerWorking.Enabled = true;
		FProgressBarVisable = true;
	}
	void DeactivateWorkingBar()
	{
		timerWorking.Enabled = false;
		FProgressBarVisable = false;
		FJobStatusText = string.Empty;
	}
	/// <summary>
	/// Builds one RemoveActionFromConcurrent request per key list for the matching TJobProcessing
	/// value; actions with no case here produce an empty list and the registry is not called.
	/// </summary>
	void RemoveActionFormConCurrent(TAction aTaction, List<List<string>> keystocheck)
	{
		List<TConcurrentSearchingObj> enList = new List<TConcurrentSearchingObj>();
		TConcurrentSearchingObj searchingObj;
		TConcurrentObj concurrentObj;
		switch (aTaction)
		{
			case TAction.AbortGetSQLList:
				foreach (List<string> item in keystocheck)
				{
					concurrentObj = new TConcurrentObj(item, TJobProcessing.Job_AbortingGetSQLs, null);
					searchingObj = new TConcurrentSearchingObj(concurrentObj, ConcurrentAction.RemoveActionFromConcurrent);
					enList.Add(searchingObj);
				}
				break;
			case TAction.GenerateScannedSQLReport:
				foreach (List<string> item in keystocheck)
				{
					concurrentObj = new TConcurrentObj(item, TJobProcessing.SQL_GeneratingReport, null);
					searchingObj = new TConcurrentSearchingObj(concurrentObj, ConcurrentAction.RemoveActionFromConcurrent);
					enList.Add(searchingObj);
				}
				break;

			case TAction.GetSQLList:
				foreach (List<string> item in keystocheck)
				{
					concurrentObj = new TConcurrentObj(item, TJobProcessing.Job_GettingSQLs, null);
					searchingObj = new TConcurrentSearchingObj(concurrentObj, ConcurrentAction.RemoveActionFromConcurrent);
					enList.Add(searchingObj);
				}
				break;
		}
		if (enList.Count > 0)
			BaseUserControlObj.ConcurrentManipulation(ref enList);
	}
	/// <summary>
	/// Counts selected data rows to choose a scope: with 10 rows, 0 selected gives ScopeCurrent, 4
	/// gives ScopeSelectOnly and 10 gives ScopeAll.
	/// </summary>
	private TSqlsvrCommon.TActionScope GetScope()
	{
		int ircnt = 0;
		for (int i = 0; i < grdViewSQLList.DataRowCount; i++)
		{
			if (grdViewSQLList.IsRowSelected(i))
				ircnt += 1;
		}
		if (ircnt == 0)
			return TSqlsvrCommon.TActionScope.ScopeCurrent;
		if (ircnt < grdViewSQLList.DataRowCount)
			return TSqlsvrCommon.TActionScope.ScopeSelectOnly;
		if (ircnt == grdViewSQLList.DataRowCount)
			return TSqlsvrCommon.TActionScope.ScopeAll;
		return TSqlsvrCommon.TActionScope.ScopeCurrent;
	}

	/// <summary>
	/// Builds the registry key lists: group ID and job ID for list retrieval and reports, the abort
	/// group's ID and first job ID for aborts, and group ID, job ID plus a null third slot for the
	/// progress-bar search. SQL_Request has no case and yields an empty list.
	/// </summary>
	private List<List<string>> GetKeys(TAction aTaction)
	{
		List<string> deterministicKeys = new List<string>();
		List<List<string>> keystocheck = new List<List<string>>();
		switch (aTaction)
		{
			case TAction.AbortGetSQLList:
				deterministicKeys = new List<string>();
				deterministicKeys.Add(FAbortGetListGroup.GroupID);
				deterministicKeys.Add(FAbortGetListGroup.ScanJobs[0].JobID.ToString());
				keystocheck.Add(deterministicKeys);
				break;
			case TAction.GetSQLList:
			case TAction.GenerateScannedSQLReport:
				deterministicKeys = new List<string>();
				deterministicKeys.Add(FSelectGroup.GroupID);
				deterministicKeys.Add(FSelectJob.JobID.ToString());
				keystocheck.Add(deterministicKeys);
				break;
			case TAction.SQL_CheckProgressBar:
				deterministicKeys = new List<string>();
				deterministicKeys.Add(FSelectGroup.GroupID);
				deterministicKeys.Add(FSelectJob.JobID.ToString());
				deterministicKeys.Add(null);
				keystocheck.Add(deterministicKeys);
				break;
		}
		return keystocheck;
	}
	/// <summary>
	/// Adds or removes grouping on one column while keeping the same data row focused. A new group
	/// gets the next free group level, e.g. 0 when nothing is grouped; the data source index of the
	/// focused row is captured before the sort and mapped back to a row handle afterwards.
	/// </summary>
	private void GridColumnGroup(GridView aView, int aColumnIndex, bool aIsGroupByThisColumn)
	{
		int aSelectedGridVieRowHandle = aView.GetDataSourceRowIndex(aView.FocusedRowHandle);
		aView.BeginSort();
		if (aIsGroupByThisColumn)
		{
			aView.Columns[aColumnIndex].GroupIndex = aView.SortInfo.GroupCount;
		}
		else
		{
			aView.Columns[aColumnIndex].GroupIndex = -1;
		}
		aView.EndSort();
		aView.ExpandAllGroups();
		aView.FocusedRowHandle = aView.GetRowHandle(aSelectedGridVieRowHandle);
	}

	/// <summary>
	/// Makes the two toolbar check items mutually exclusive by clearing both before checking the
	/// one that matches the grouping.
	/// </summary>
	void CheckButtonStatus(TSQLListGroupColumn aGroupColumn)
	{
		chkSQLListClassification.Checked = false;
		chkSQLListPosition.Checked = false;
		switch (aGroupColumn)
		{
			case TSQLListGroupColumn.Classification:
				chkSQLListClassification.Checked = true;
				break;
			case TSQLListGroupColumn.ID:
				chkSQLListPosition.Checked = true;
				break;
		}
	}
	/// <summary>
	/// Builds a group copy holding a copy of the focused job with only the SQL at the given row
	/// handle; returns null when no job is focused.
	/// </summary>
	Group GetGroupByRowHandle(int aFocusRowHandle)
	{
		if (FSelectJob != null)
		{
			Group group = null;
			group = (Group)FSelectGroup.CloneWithoutJobs();
			ScanJob aJob = FSelectJob.CloneWithoutSqls();
			TSQL aSQL = grdViewSQLList.GetRow(aFocusRowHandle) as TSQL;
			aJob.SQLs.Add(aSQL);
			group.ScanJobs.Add(aJob);
			return group;
		}
		return null;
	}

	/// <summary>
	/// Appends one registry request per key list to aSearchingObjList and returns the registry's
	/// answer. List retrieval, aborts and reports are added to the registry; single-SQL requests
	/// and the progress-bar check only search it, and the progress-bar check uses just the first
	/// key list. An empty key list returns ActionAutoRemove without consulting the registry.
	/// </summary>
	private ConcurrentSearchingRtn IsActionAllowed(TAction aActionWantToPerform, List<List<string>> Keys, ref List<TConcurrentSearchingObj> aSearchingObjList)
	{
		List<string> deterministicKeys = new List<string>();
		TConcurrentObj concurrentObj;
		TConcurrentSearchingObj searchingObj;
		ConcurrentSearchingRtn rst = ConcurrentSearchingRtn.Available;
		if (Keys.Count <= 0)
		{
			rst = ConcurrentSearchingRtn.ActionAutoRemove;
			return rst;
		}
		switch (aActionWantToPerform)
		{
			case TAction.AbortGetSQLList:
				for (int i = 0; i < Keys.Count; i++)
				{
					concurrentObj = new TConcurrentObj(Keys[i], TJobProcessing.Job_AbortingGetSQLs, null);
					searchingObj = new TConcurrentSearchingObj(concurrentObj, ConcurrentAction.AddActionToConcurrent);
					aSearchingObjList.Add(searchingObj);
				}
				rst = BaseUserControlObj.ConcurrentManipulation(ref aSearchingObjList);
				break;
			case TAction.GenerateScannedSQLReport:
				for (int i = 0; i < Keys.Count; i++)
				{
					concurrentObj = new TConcurrentObj(Keys[i], TJobProcessing.SQL_GeneratingReport, null);
					searchingObj = new TConcurrentSearchingObj(concurrentObj, ConcurrentAction.AddActionToConcurrent);
					aSearchingObjList.Add(searchingObj);
				}
				rst = BaseUserControlObj.ConcurrentManipulation(ref aSearchingObjList);
				break;
			case TAction.SQL_Request:
				for (int i = 0; i < Keys.Count; i++)
				{
					concurrentObj = new TConcurrentObj(Keys[i], TJobProcessing.SQL_ListingScannedSQL, null);
					searchingObj = new TConcurrentSearchingObj(concurrentObj, ConcurrentAction.Search);
					aSearchingObjList.Add(searchingObj);
				}
				rst = BaseUserControlObj.ConcurrentManipulation(ref aSearchingObjList);
				break;
			case TAction.GetSQLList:
				for (int i = 0; i < Keys.Count; i++)
				{
					concurrentObj = new TConcurrentObj(Keys[i], TJobProcessing.Job_GettingSQLs, null);
					searchingObj = new TConcurrentSearchingObj(concurrentObj, ConcurrentAction.AddActionToConcurrent);
					aSearchingObjList.Add(searchingObj);
				}
				rst = BaseUserControlObj.ConcurrentManipulation(ref aSearchingObjList);
				break;
			case TAction.SQL_CheckProgressBar:
				concurrentObj = new TConcurrentObj(Keys[0], TJobProcessing.SQL_CheckSQLProgressBarForSQL, null);
				searchingObj = new TConcurrentSearchingObj(concurrentObj, ConcurrentAction.Search);
				aSearchingObjList.Add(searchingObj);
				rst = BaseUserControlObj.ConcurrentManipulation(ref aSearchingObjList);
				break;
		}
		return rst;
	}

	private int SelectSQLRow()
	{
		FSelectedSQLRows.Clear();
		FSelectedSQLRows.AddRange(TSqlsvrCommon.GetRows<TSQL>(grdViewSQLList, TSqlsvrCommon.TActionScope.ScopeSelectOnly, null));
		return FSelectedSQLRows.Count;
	}
	#endregion

	/// <summary>
	/// Group rows and a lost focus give a negative handle and clear the viewers. A data row fetches
	/// its statement only when it differs from the previously focused data source row or the viewer
	/// is empty, which avoids refetching on regrouping. The fetch is a synchronous controller call
	/// keyed by group, job and SQL ID, made only if the registry search answers Available.
	/// </summary>
	private void grdViewSQLList_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
	{
		if (e == null)
			return;
		if (e.FocusedRowHandle < 0)
			Clear_SQLInfo();
		else
		{
			if ((FSelectJob != null) && (grdViewSQLList.PreviousFocusedInfo.DataSourceRowIndexByFocused != grdViewSQLList.GetDataSourceRowIndex(e.FocusedRowHandle) || sqlViewer.SQLText.Length == 0))
			{
				Group group = null;
				group = (Group)FSelectGroup.CloneWithoutJobs();
				TSQL aSQL = grdViewSQLList.GetRow(e.FocusedRowHandle) as TSQL;
				ScanJob aJob = new ScanJob();
				aJob.JobID = FSelectJob.JobID;
				TSQL sqlid = new TSQL();
				sqlid.SQLID = aSQL.SQLID;
				aJob.SQLs.Add(sqlid);
				group.ScanJobs.Clear();
				group.ScanJobs.Add(aJob);
				List<string> DeteministicsKeys = new List<string>();
				List<TConcurrentSearchingObj> enList = new List<TConcurrentSearchingObj>();
				ConcurrentSearchingRtn aRtn = ConcurrentSearchingRtn.Available;
				List<List<string>> KeysToCheck = new List<List<string>>();
				DeteministicsKeys.Add(group.GroupID.ToString());
				DeteministicsKeys.Add(aJob.JobID.ToString());
				DeteministicsKeys.Add(sqlid.SQLID.ToString());
				KeysToCheck.Add(DeteministicsKeys);
				aRtn = IsActionAllowed(TAction.SQL_Request, KeysToCheck, ref enList);
				if (aRtn == ConcurrentSearchingRtn.Available && ExecuteInController != null)
				{
					try
					{
						object oSQL = ExecuteInController(TScannerUIActions.SQL_Request, group);
						if (oSQL != null)
							Return_SQLUpdated(oSQL);
					}
					catch (Exception ex) { ShowMessage.Error(ex.Message, MessageBoxButtons.OK); }
				}
			}
		}
	}

	/// <summary>
	/// The focused row handle is saved before the shared popup opens.
	/// </summary>
	private void grdViewSQLList_ShowGridMenu(object sender, GridMenuEventArgs e)
	{
		grdViewSQLList.Focus();
		
		FRowHandle = grdViewSQLList.FocusedRowHandle;
		TCommonPopupActions.GridView.ShowGridMenu(sender, e, pumSqlGrid, Control.MousePosition,false,false);
	}

	/// <summary>
	/// Owner-draws most cells from the bound TSQL. SQL names are one-based, so SQL ID 0 shows as
	/// name 1. Classification draws its icon at the cell's left edge and the text 18 pixels further
	/// right. Conversion and temp-table cells show an icon 9 pixels left of the cell's middle, e.g.
	/// X=100, width 76 gives 129. Values of -1 in line, column and cost show blank.
	/// </summary>
	private void grdViewSQLList_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
	{
		TSQL aSQL = grdViewSQLList.GetRow(e.RowHandle) as TSQL;
		if (aSQL != null)
		{
			if (e.Column == grdcolSQL)
			{
				int sqlid = Convert.ToInt32(aSQL.SQLID);
				e.DisplayText = String.Empty;
				e.DisplayText = String.Format(rcScanner.SqlName,(sqlid+1).ToString());
			}
			else if (e.Column == grdcolSQLClassification)
			{
				TClassificationType aClassificationType = aSQL.ClassificationType;
				switch (aClassificationType)
				{
					case TClassificationType.Complex:
						e.Graphics.DrawImageUnscaled(iglSQLList.Images[1], e.Bounds.Location);
						break;
					case TClassificationType.Problematic:
						e.Graphics.DrawImageUnscaled(iglSQLList.Images[3], e.Bounds.Location);
						break;
					case TClassificationType.Simple:
						e.Graphics.DrawImageUnscaled(iglSQLList.Images[0], e.Bounds.Location);
						break;
					case TClassificationType.Invalid:
						e.Graphics.DrawImageUnscaled(iglSQLList.Images[2], e.Bounds.Location);
						break;
				}
				e.DisplayText = "";
				Rectangle textRectangle = e.Bounds;
				textRectangle.X += 18;
				textRectangle.Width -= 18;
				StringFormat format = new StringFormat();
				format.LineAlignment = StringAlignment.Center;
				e.Appearance.DrawString(e.Cache, aClassificationType.ToString(), textRectangle, format);
				e.Handled = true;
			}
			else if (e.Column == grdcolHasConversion)
			{
				int imageX = e.Bounds.Location.X + (e.Bounds.Width/2) - 9;
				if (aSQL.HasConversion)
					e.Graphics.DrawImageUnscaled(iglSQLList.Images[5], imageX, e.Bounds.Location.Y);
				e.DisplayText = "";
				e.Handled = true;
			}
			else if (e.Column == grdcolHasTempTable)
			{
				int imageX = e.Bounds.Location.X + (e.Bounds.Width / 2) - 9;
				if (aSQL.HasTempTable)
					e.Graphics.DrawImageUnscaled(iglSQLList.Images[4], imageX, e.Bounds.Location.Y);
				e.DisplayText = "";
				e.Handled = true;
			}
			else if (e.Column == grdcolLine)
			{
				if (aSQL.Line == -1)
				{
					e.DisplayText = string.Empty;
					return;
				}
			}
			else if (e.Column == grdcolColumnNumber)
			{
				if (aSQL.Col == -1)
				{
					e.DisplayText = string.Empty;
					return;
				}
			}
			else if (e.Column == grdcolCost)
			{
				if (aSQL.SQLRunCost == -1)
				{
					e.DisplayText = string.Empty;
				}
				else
				{
					int length = FMaxPlanCostDecimalLength;
					Rectangle textRectangle = e.Bounds;
					StringFormat format = new StringFormat();
					format.LineAlignment = StringAlignment.Center;
					format.Alignment = StringAlignment.Far;
					format.FormatFlags = StringFormatFlags.NoWrap;
					format.Trimming = StringTrimming.EllipsisCharacter;
					// With a widest cost of 3 decimals, a cost of 7 displays as 7.000 and 1.5 as
					// 1.500.
					e.DisplayText = double.Parse(e.CellValue.ToString()).ToString("F" + length.ToString());
				}
			}
		}
	}

	/// <summary>
	/// The handler is removed before it is added so a repeatedly shown editor never carries two
	/// subscriptions.
	/// </summary>
	private void grdViewSQLList_ShownEditor(object sender, EventArgs e)
	{
		CheckEdit editor = (sender as GridView).ActiveEditor as CheckEdit;
		if (editor == null || editor.GetType() != typeof(CheckEdit))
			return;
		editor.MouseUp -= new MouseEventHandler(ActiveEditor_MouseUp);
		editor.MouseUp += new MouseEventHandler(ActiveEditor_MouseUp);
	}

	/// <summary>
	/// Keeps the toolbar check items in step with grouping changes, including ones made from the
	/// grid's own menus.
	/// </summary>
	private void grdViewSQLList_EndGrouping(object sender, EventArgs e)
	{
		if (grdcolSQLClassification.GroupIndex > -1)
		{
			CheckButtonStatus(TSQLListGroupColumn.Classification);
		}
		else
		{
			CheckButtonStatus(TSQLListGroupColumn.ID);
		}
	}

	/// <summary>
	/// A left press records whether it landed in a row. A right press on a row is marked handled
	/// and opens the grid popup directly.
	/// </summary>
	private void grdViewSQLList_MouseDown(object sender, MouseEventArgs e)
	{
		GridHitInfo hitInfo = grdViewSQLList.CalcHitInfo(e.X, e.Y);
		if (e.Button == MouseButtons.Left)
		{
			FIsHitRow = hitInfo.InRow;
		}
		else if (e.Button == MouseButtons.Right)
		{
			if (hitInfo.InRow)
			{
				DevExpress.Utils.DXMouseEventArgs dxArgs = DevExpress.Utils.DXMouseEventArgs.GetMouseArgs(e);
				if (dxArgs != null)
					dxArgs.Handled = true;
				GridMenuEventArgs evgtemp = new GridMenuEventArgs(null, hitInfo);
				grdViewSQLList_ShowGridMenu(grdViewSQLList, evgtemp);
			}
		}
	}

	/// <summary>
	/// Ranks classifications Problematic 4, Complex 3, Simple 2, Invalid 1 and makes a higher rank
	/// sort first in ascending order: Problematic against Simple yields -1. Equal ranks leave
	/// Handled false so the grid's default comparison decides. This applies only when nothing is
	/// grouped or classification is the first group.
	/// </summary>
	private void grdViewSQLList_CustomColumnSort(object sender, CustomColumnSortEventArgs e)
	{
		if (e.Column == grdcolSQLClassification)
		{
			if (grdViewSQLList.GroupedColumns.Count == 0 || grdViewSQLList.GroupedColumns[0] == grdcolSQLClassification)
			{
				// The cast assumes the data source is an IList<TSQL>, indexed by the list-source row
				// indexes.
				IList<TSQL> SQLsourcenode = (IList<TSQL>)grdSQLList.DataSource;
				int[] rowNo = { e.ListSourceRowIndex1, e.ListSourceRowIndex2 };
				int[] resultno = new int[rowNo.Length];
				for (int index = 0; index < rowNo.Length; index++)
				{
					switch (SQLsourcenode[rowNo[index]].ClassificationType)
					{
						case TClassificationType.Problematic:
							resultno[index] = 4;
							break;
						case TClassificationType.Complex:
							resultno[index] = 3;
							break;
						case TClassificationType.Simple:
							resultno[index] = 2;
							break;
						case TClassificationType.Invalid:
							resultno[index] = 1;
							break;
					}
				}
				if (resultno[0] != resultno[1])
				{
					if (resultno[0] > resultno[1])
					{
						e.Handled = true;
						if (e.SortOrder == ColumnSortOrder.Ascending)
							e.Result = -1;
						else if (e.SortOrder == ColumnSortOrder.Descending)
							e.Result = 1;
					}
					else if (resultno[0] < resultno[1])
					{
						e.Handled = true;
						if (e.SortOrder == ColumnSortOrder.Ascending)
							e.Result = 1;
						else if (e.SortOrder == ColumnSortOrder.Descending)
							e.Result = -1;
					}
				}
			}
		}
	}

	private void btnCheckAll_ItemClick(object sender, ItemClickEventArgs e)
	{
		Action_SetSelectedForAllSqls(true);
	}

	private void btnUncheckAll_ItemClick(object sender, ItemClickEventArgs e)
	{
		Action_SetSelectedForAllSqls(false);
	}

	/// <summary>
	/// Starts in classification mode, refreshes the grid on plan-cost preference changes, sets up
	/// help topics and binds CurrentSQLs to the grid.
	/// </summary>
	private void ucScanSQLMidUI_Load(object sender, EventArgs e)
	{
		CheckButtonStatus(TSQLListGroupColumn.Classification);
		Quest.Tuning.Common.Business.TExplainPlan.AddPrefUpdateHandle(new Quest.Tuning.Common.Business.TExplainPlan.PrefUpdate(PlanCostUpdate));
		initHelp();
		grdSQLList.DataSource = CurrentSQLs;
		ucExplainPlan1.ShowSSPlanHelp += ShowExplainPlanHelp;
	}

	void PlanCostUpdate()
	{
		grdSQLList.Refresh();
	}

	private void repositoryItemCheckEdit_Selected_EditValueChanging(object sender, ChangingEventArgs e)
	{
	}

	/// <summary>
	/// A click inside the check editor but outside its checkbox glyph also toggles it, so the whole
	/// cell acts as the checkbox.
	/// </summary>
	void ActiveEditor_MouseUp(object sender, MouseEventArgs e)
	{
		CheckEdit chkEdit = sender as CheckEdit;
		CheckEditViewInfo ei = (CheckEditViewInfo)chkEdit.GetViewInfo();
		Rectangle tinyCheckboxRectangle = ei.CheckInfo.GlyphRect;
		Rectangle controlRectangle = new Rectangle(new Point(0, 0), chkEdit.Size);
		if (!tinyCheckboxRectangle.Contains(e.Location) && controlRectangle.Contains(e.Location))
		{
			chkEdit.Checked = !chkEdit.Checked;
		}
	}

	private void btnReportAll_ItemClick(object sender, ItemClickEventArgs e)
	{
		SqlReport(TSqlsvrCommon.TActionScope.ScopeAll);
	}

	/// <summary>
	/// When every row is selected the report is produced with the all scope; otherwise only the
	/// selected rows are reported.
	/// </summary>
	private void btnReportSelected_ItemClick(object sender, ItemClickEventArgs e)
	{
		if (grdViewSQLList.GetSelectedRows().Length == grdViewSQLList.RowCount)
			btnReportAll_ItemClick(sender, e);
		else
			SqlReport(TSqlsvrCommon.TActionScope.ScopeSelectOnly);
	}

	private void timerWorking_Tick(object sender, EventArgs e)
	{
		repositoryItemProgressBar_Working.ProgressViewStyle = DevExpress.XtraEditors.Controls.ProgressViewStyle.Solid;
	}
	/// <summary>
	/// Checking the classification item adds grouping by classification; the buttons are then set
	/// to classification mode either way.
	/// </summary>
	private void chkSQLListClassification_ItemClick(object sender, ItemClickEventArgs e)
	{
		if (chkSQLListClassification.Checked)
		{
			GridColumnGroup(grdViewSQLList, grdcolSQLClassification.AbsoluteIndex, chkSQLListClassification.Checked);
		}
		CheckButtonStatus(TSQLListGroupColumn.Classification);
	}

	/// <summary>
	/// Checking the numeric item removes classification grouping by passing false, so rows fall
	/// back to their ungrouped order.
	/// </summary>
	private void chkSQLListPosition_ItemClick(object sender, ItemClickEventArgs e)
	{
		if (chkSQLListPosition.Checked)
		{
			GridColumnGroup(grdViewSQLList, grdcolSQLClassification.AbsoluteIndex, !chkSQLListPosition.Checked);
		}
		CheckButtonStatus(TSQLListGroupColumn.ID);
	}
	/// <summary>
	/// Reacts only when the popup item's Tag is this grid's control, switching headers between
	/// multiple-row and single-row layout on the UI thread.
	/// </summary>
	void TCommonPopupActions_OnColumnPopupforMultipleRow(object sender, EventArgs e)
	{
		if (((DevExpress.Utils.Menu.DXMenuCheckItem)sender).Tag == grdViewSQLList.GridControl)
		{
			if (((DevExpress.Utils.Menu.DXMenuCheckItem)sender).Checked)
				Invoke(new TCommonPopupActions.delegate_ModifyRowCountforColumnHeader(TCommonPopupActions.GridView.MultipleRow), grdViewSQLList);
			else
				Invoke(new TCommonPopupActions.delegate_ModifyRowCountforColumnHeader(TCommonPopupActions.GridView.SingleRow), grdViewSQLList);
		}
	}

	void InnerHtmlPanel_OnHelpClick(object sender, EventArgs e)
	{
		if (htmlSQLInformation.InnerHtmlPanel == sender)
		{
			Help.ShowHelp(this, hlpScanSQLMidUI.HelpNamespace, "Scan_SQL/View_SQL_Information_Scanner.htm");
		}
	}
	private void sqlEditor_OnClickOptimizeInSQLabBtn()
	{
	}

	/// <summary>
	/// Restores the bind variables snapshotted at load onto the statement before forwarding it, so
	/// changes made to its list since then are replaced.
	/// </summary>
	private void sqlViewer_SendToOptimizeSQL(object sender, ItemClickEventArgs e)
	{
		if (FSelectSQL != null)
		{
			FSelectSQL.BindVariableList.Clear();
			foreach (BindVariables bv in FCurrentSQLBindVarList)
			{
				FSelectSQL.BindVariableList.Add(bv);
			}
			BaseUserControlObj.ExecuteInUIToUserControl(
						new TCommandWithCallerID(TScannerMidUIActions.SendSQLToOptimize, TScanMidUIs.GroupList), FSelectSQL);
		}
	}

	private void sqlViewer_SendSQLToPlanControl(object sender, ItemClickEventArgs e)
	{
		if (FSelectSQL != null)
		{
			FSelectSQL.BindVariableList.Clear();
			foreach (BindVariables bv in FCurrentSQLBindVarList)
			{
				FSelectSQL.BindVariableList.Add(bv);
			}
			BaseUserControlObj.ExecuteInUIToUserControl(
						new TCommandWithCallerID(TScannerMidUIActions.SendSQLToPlanControl, TScanMidUIs.GroupList), FSelectSQL);
		}
	}

	/// <summary>
	/// Points the help provider at the SQL help file and maps each panel and its inner control to a
	/// topic, so F1 on either opens the same page.
	/// </summary>
	void initHelp()
	{
		if (this.DesignMode)
			return;

		hlpScanSQLMidUI.HelpNamespace = TSqlsvrCommon.GetSqlHelpFile();
		THelpFile.AssignHelpTopic(this.hlpScanSQLMidUI, this.tlwSqlList, HelpTopics.Scan_SQL);
		THelpFile.AssignHelpTopic(this.hlpScanSQLMidUI, this.grdSQLList, HelpTopics.Scan_SQL);
		THelpFile.AssignHelpTopic(this.hlpScanSQLMidUI, this.tlwSQLInfo, HelpTopics.View_SQL_Information_Scanner);
		THelpFile.AssignHelpTopic(this.hlpScanSQLMidUI, this.htmlSQLInformation, HelpTopics.View_SQL_Information_Scanner);
		THelpFile.AssignHelpTopic(this.hlpScanSQLMidUI, this.tlwSql, HelpTopics.View_SQL_Text_Scanner);
		THelpFile.AssignHelpTopic(this.hlpScanSQLMidUI, this.sqlViewer, HelpTopics.View_SQL_Text_Scanner);
		THelpFile.AssignHelpTopic(this.hlpScanSQLMidUI, this.tlwPlan, HelpTopics.View_Execution_Plan_Scanner);
		THelpFile.AssignHelpTopic(this.hlpScanSQLMidUI, this.ucExplainPlan1, HelpTopics.View_Execution_Plan_Scanner);
	}

	void ShowExplainPlanHelp()
	{
		TSqlsvrCommon.ShowSqlHelpTopic(this.ucExplainPlan1, 1052);
	}

	#region grdViewSQLList_SelectionChanged
	/// <summary>
	/// Rebuilds the selected-row list on every change but refreshes the base control's status bar
	/// only when the count changed.
	/// </summary>
	private void grdViewSQLList_SelectionChanged(object sender, SelectionChangedEventArgs e)
	{
		int selectedRowCount = SelectSQLRow();
		if (FRowSelectedCount != selectedRowCount)
		{
			FRowSelectedCount = selectedRowCount;
			if (BaseUserControlObj != null)
			{
				( ( ScannerBaseUserControl ) BaseUserControlObj ).RefreshStatusBar ( );
			}
		}
	}
	#endregion

	private void SaveLayout()
	{
		SaveLoadLayout.SaveDockManager(dockManager1, fileScannerSQLLayout);
		SaveLoadLayout.SaveBarManager(barManagerSQLList, filebarSQLList);
		SaveLoadLayout.SaveBandGridView(grdViewSQLList, filegridSQLList);
		ucExplainPlan1.SavePlanUserPreference(fileScannerPlanLayout);
	}

	public static void ResetDefaultLayout()
	{
		try
		{
			SaveLoadLayout.DeleteLayout(fileScannerSQLLayout);
			SaveLoadLayout.DeleteLayout(filebarSQLList);
			SaveLoadLayout.DeleteLayout(filegridSQLList);

			ucExplainPlan.ResetDefaultLayout(fileScannerPlanLayout);
		}
		catch (Exception ex)
		{
			TBaseLogMessage.SendError(LogCategory.Scanner, ex.ToString());
		}
	}

	/// <summary>
	/// Default layouts come from the rcLayouts resources in the calling assembly and are used when
	/// no saved file exists. The first-load width split runs after the dock layout so it overrides
	/// it. Grid layout restore sits between BeginRestoreLayout and EndRestroeLayout in a
	/// try/finally so the end call runs even when loading throws.
	/// </summary>
	public void LoadLayout()
	{
		System.Resources.ResourceManager resource = new System.Resources.ResourceManager("Quest.Tuning.SQLSvr.Scanner.rcLayouts", 
			System.Reflection.Assembly.GetCallingAssembly());
		SaveLoadLayout.LoadDockManager(resource, dockManager1, fileScannerSQLLayout);
		SetLayoutByMonitor();
		SaveLoadLayout.LoadBarManager(resource, barManagerSQLList, filebarSQLList);
		try
		{
			this.grdViewSQLList.BeginRestoreLayout();
			SaveLoadLayout.LoadBandGridView(resource, grdViewSQLList, filegridSQLList);
		}
		finally
		{
			this.grdViewSQLList.EndRestroeLayout();
		}
		ucExplainPlan1.LoadPlanUserPreference(fileScannerPlanLayout);
		TCommonPopupActions.ToolBar.RefreshShowCaptionState(btnShowCaption, btnReportSelected.Links[0]);
	}

	/// <summary>
	/// Group captions are built from the first data row in the group; cost, line and column values
	/// of -1 show just the caption.
	/// </summary>
	private void grdViewSQLList_CustomDrawGroupRow(object sender, RowObjectCustomDrawEventArgs e)
	{
		GridGroupRowInfo info = (GridGroupRowInfo)e.Info;
		TSQL aSQL = grdViewSQLList.GetRow(grdViewSQLList.GetDataRowHandleByGroupRowHandle(e.RowHandle)) as TSQL;

		if (info == null || aSQL == null)
			return;
		if (info.Column == grdcolCost)
		{
			if (aSQL.SQLRunCost == -1)
			{
				info.GroupText = grdcolCost.Caption + ": ";
			}
			else
			{
				info.GroupText = grdcolCost.Caption + ": " + aSQL.SQLRunCost.ToString();
			}
		}
		if (info.Column == grdcolHasConversion)
		{
			info.GroupText = grdcolHasConversion.Caption + ": " + aSQL.HasConversion.ToString();
		}
		if (info.Column == grdcolHasTempTable)
		{
			info.GroupText = grdcolHasTempTable.Caption + ": " + aSQL.HasTempTable.ToString();
		}
		if (info.Column == grdcolLine)
		{
			if (aSQL.Line == -1)
			{
				info.GroupText = grdcolLine.Caption + ": ";
			}
			else
			{
				info.GroupText = grdcolLine.Caption + ": " + aSQL.Line.ToString();
			}
		}

		if (info.Column == grdcolColumnNumber)
		{
			if (aSQL.Col == -1)
			{
				info.GroupText = grdcolColumnNumber.Caption + ": ";
			}
			else
			{
				info.GroupText = grdcolColumnNumber.Caption + ": " + aSQL.Col.ToString();
			}
		}
	}

	/// <summary>
	/// A left double-click on a data row sends that SQL, wrapped in a copy of its group and job, to
	/// the group-list pane as SetFocusSQLNode.
	/// </summary>
	private void grdViewSQLList_RowClick(object sender, RowClickEventArgs e)
	{
		if (e.Button == MouseButtons.Left && e.Clicks == 2 && grdViewSQLList.FocusedRowHandle >= 0)
		{
			Group group =  GetGroupByRowHandle(e.RowHandle);
			BaseUserControlObj.ExecuteInUIToUserControl(
					new TCommandWithCallerID(TScannerMidUIActions.SetFocusSQLNode, TScanMidUIs.GroupList), group);
		}
	}
}
}
