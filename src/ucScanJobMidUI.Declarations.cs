/*
 * Declares the shared types for the scan-job control's partial class: a typed list of
 * job-processing entries, a set of delegate signatures, enums for UI actions, translation keys and
 * SQL-list views, and the layout module the control belongs to. Nothing here runs on its own, and
 * the other parts of the partial class use these declarations. Only one delegate is public, so
 * code outside the class can supply a handler that takes a scan job and a scanner-controller
 * action.
 */
#region Using directives

using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using DevExpress.XtraGrid.Columns;

using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.BarCode;
using DevExpress.XtraReports.UI;

using Quest.Tuning.BMFWrapper;
using Quest.Tuning.Common;
using Quest.Tuning.Common.JobMGR;
using Quest.Tuning.SQLSvr.Common;
using Quest.Tuning.SQLSvr.Common.JobMGR;
using Quest.Tuning.SQLSvr.ConnectionPoolWrapper;
using Quest.Tuning.Importer_SQLSvr;
using Quest.Tuning.Preferences;
using Quest.Tuning.SQLSvr.Business.Common;
using Quest.Tuning.QueryOptimizer.SQLAnalysis;

using Quest.Tuning.SQLSvr.JobMGR;
#endregion

namespace Quest.Tuning.SQLSvr.Scanner
{
	public partial class ucScanJobMidUI : BaseUserControlMidLvl
	{
		/// <summary>
		/// Closes the generic base over TJobProcessing so that a list of processing entries can be
		/// passed as one typed argument, as delegate_UpdateJobsProcessing does.
		/// </summary>
		private class TListOfJobProcessing : TListOfElement<TJobProcessing>
		{
			public TListOfJobProcessing()
				: base()
			{
			}
			/// <summary>
			/// Takes entries through params, so callers can pass one entry, several entries or an
			/// array to seed the list, and the base class does the construction.
			/// </summary>
			public TListOfJobProcessing(params TJobProcessing[] aElement)
				: base(aElement)
			{
			}
		}

		private delegate void delegate_UpdateJob(Object aItem);
		private delegate void delegate_DeleteJob(Object aItem);
		/// <summary>
		/// Pairs an action with a scope from TSqlsvrCommon, so one signature says both what to do
		/// and how widely to apply it.
		/// </summary>
		private delegate void delegate_ActionOnGrid(TAction tAction, TSqlsvrCommon.TActionScope tActionScope);
		private delegate void delegate_AddItem(ScanJob aItem);
		private delegate void delegate_UpdateItem(Graphics aItem);
		private delegate void delegate_GeneralProc();
		/// <summary>
		/// Returns Object, so callers must cast the result to the type they expect.
		/// </summary>
		private delegate Object delegate_GeneralProcWithReturnObj();
		private delegate void delegate_GeneralProcSendTune(ScanJob aJob);
		public delegate void delegate_GeneralProcWithControllerActionPara(ScanJob aJob, TScannerControllerActions aControllerAction);
		private delegate void delegate_GeneralProcWithParam(Object aItem);

		private delegate void delegate_GenerateGroupSummaryReport(Object aItem);
		private delegate void delegate_GenerateScannedSQLReport(Object aItem);

		private delegate Object delegate_UpdateJobWithReturnObj(Object aItem);
		private delegate void delegate_UpdateJobProcessing(Object aItem);
		private delegate void delegate_UpdateJobsProcessing(Object aItem, TListOfJobProcessing aJobProcessing);

		private delegate void delegate_GridViewSelectFirstRow(DevExpress.XtraGrid.Views.Grid.GridView gv);
		private delegate void delegate_GridViewSelectRow(int RowHandle);

		/// <summary>
		/// Passes the temp tables together with an error message string, so one call can carry both
		/// a result and failure text.
		/// </summary>
		private delegate void delegate_AddTempTable(List<TTempTable> TempTabeList, string strErrMsg);

		/// <summary>
		/// NotAssign comes first, so it is the value zero and the default of any TAction field that
		/// is never set.
		/// </summary>
		private enum TAction
		{
			NotAssign,
			AddUpdateDeleteGroup,
			ReturnJob,
			ChangeJobUserComment,

			AddJob,
			DeleteJob,
			DeleteAllJob,
			ScanJob,
			AbortJob,
			UpdateJob,
			CreateBMF,

			GetSQLInfo,
			OptimizeSQLInSQLab,

			GenerateScannedSQLReport,

			GetSQLList,

			SetSchema,
			SetDatabase,
			SetConnection,
			ChangeElimSQL,

			GenerateGroupSummaryReport,

			AbortGetSQLList,

			GenerateScanJobReport,

			Job_CheckProgressBar,
			CheckEnable_JobToolBarButton,

			GenerateJobSummaryReport,

			AbortSQL,
			TempTable_Add,
			TempTable_List,
			ShowExplainInfo,
			SendJobToUIA
		}

		/// <summary>
		/// Keys for translated scanner UI text, grouped by prefix into classification, conversion,
		/// defaults and error messages.
		/// </summary>
		private enum TLangTranName_ScannerUI
		{
			Classification_CTBNum,
			Classification_FullIdx,

			Classification_NestedInit,
			Classification_NestedNoSize,
			Classification_NestedRow,
			Classification_NestedSize,

			Classification_NoPlan,

			Classification_PTBNum,

			Classification_STBNum,

			Classification_TBInit,
			Classification_TBNoSize,
			Classification_TBRow,
			Classification_TBSize,

			ClassificationText,

			ConversionCOBOL,
			ConversionDate,
			ConversionExPara,
			ConversionIndicator,
			ConversionPackage,
			ConversionPLSQL,

			DefaultSchema,
			DefaultUser,
            DefaultDatabase,

			Error,
			Error_ChangeEliSqlWarning,
			Error_ChangeParsingSchemaWarning,
			Error_ChangeDatabaseWarning,
			Error_ChangeConnectionWarning,
			Error_ConcurrentAction,
			Error_ChangeGroupFailed,
			Error_Delete,
			Error_DeleteLast,

			Invalid_File_Path,

			SqlName,
			Warning
		}

		/// <summary>
		/// Classification has the value zero and ID has the value one.
		/// </summary>
		private enum TSQLListView
		{
			Classification,
			ID
		}

		/// <summary>
		/// Static and readonly, so every instance of this control shares this module value, and it
		/// cannot change after the type is initialized.
		/// </summary>
		private static readonly TSqlsvrCommon.Layouts FCurrentModule = TSqlsvrCommon.Layouts.SQLScanner;
	}
}
