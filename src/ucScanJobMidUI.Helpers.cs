/*
 * Helper methods for the scan-job control, all driven by the grid view grdViewScanJob and the job
 * list FCurrentJobList that backs it. IsContainSQLs and SelectJob read rows from the grid, either
 * every row or only the selected ones, depending on the action scope. The report methods show
 * modal preview dialogs and then reset FStatusText. GetStatusImageIdx maps a scan status to an
 * icon index, and GetScanJob flattens FCurrentJobList into a DataTable with localized type and
 * location text.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Xml.Serialization;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Menu;
using Quest.Tuning.Common;
using Quest.Tuning.SQLSvr.Common;
using Quest.Tuning.Preferences;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using System.IO;
using Quest.Tuning.SQLSvr.Business.Common;

using DevExpress.XtraGrid.Views.BandedGrid;
using System.Threading;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraCharts;

namespace Quest.Tuning.SQLSvr.Scanner
{
    public partial class ucScanJobMidUI : BaseUserControlMidLvl
    {
        /// <summary>
        /// Returns true as soon as any SQL-count cell in a row in scope parses to a positive
        /// integer. Group scope walks every row in the view; Job and ListOfJobs walk only the
        /// selected row handles; any other scope returns false. When aIsCountValidSQLOnly is true,
        /// the invalid column is ignored. For example, a row with Invalid=3 and the other counts at
        /// 0 returns true only when aIsCountValidSQLOnly is false.
        /// </summary>
        private bool IsContainSQLs(TSqlsvrCommon.TActionScope aActionScope, 
            bool aIsCountValidSQLOnly)
        {

            if (aActionScope == TSqlsvrCommon.TActionScope.Group)
            {
                for (int i = 0; i < grdViewScanJob.RowCount; i++)
                {
                    // The null and empty-string tests come first so Convert.ToInt32 only sees
                    // non-empty text; non-numeric text in a cell would still make it throw
                    // FormatException.
                    if (!aIsCountValidSQLOnly && grdViewScanJob.GetRowCellValue(i, grdcolInvalid_sql) != null &&
                        grdViewScanJob.GetRowCellValue(i, grdcolInvalid_sql).ToString() != "" &&
                        Convert.ToInt32(grdViewScanJob.GetRowCellValue(i, grdcolInvalid_sql).ToString()) > 0)
                    {
                        return true;
                    }
                    if (grdViewScanJob.GetRowCellValue(i, grdcolProblem_sql) != null &&
                        grdViewScanJob.GetRowCellValue(i, grdcolProblem_sql).ToString() != "" &&
                        Convert.ToInt32(grdViewScanJob.GetRowCellValue(i, grdcolProblem_sql).ToString()) > 0)
                    {
                        return true;
                    }
                    if (grdViewScanJob.GetRowCellValue(i, grdcolSimple_sql) != null &&
                        grdViewScanJob.GetRowCellValue(i, grdcolSimple_sql).ToString() != "" &&
                        Convert.ToInt32(grdViewScanJob.GetRowCellValue(i, grdcolSimple_sql).ToString()) > 0)
                    {
                        return true;
                    }
                    if (grdViewScanJob.GetRowCellValue(i, grdcolComplex_sql) != null &&
                        grdViewScanJob.GetRowCellValue(i, grdcolComplex_sql).ToString() != "" &&
                        Convert.ToInt32(grdViewScanJob.GetRowCellValue(i, grdcolComplex_sql).ToString()) > 0)
                    {
                        return true;
                    }
                }
            }
            else if (aActionScope == TSqlsvrCommon.TActionScope.Job || aActionScope == TSqlsvrCommon.TActionScope.ListOfJobs)
            {
                // These are row handles, so they can be passed straight to GetRowCellValue just
                // like the loop index in the Group branch.
                int[] rows = grdViewScanJob.GetSelectedRows();
                if (rows != null)
                {
                    for (int i = 0; i < rows.Length; i++)
                    {
                        if (!aIsCountValidSQLOnly && grdViewScanJob.GetRowCellValue(rows[i], grdcolInvalid_sql) != null &&
                            grdViewScanJob.GetRowCellValue(rows[i], grdcolInvalid_sql).ToString() != "" &&
                            Convert.ToInt32(grdViewScanJob.GetRowCellValue(rows[i], grdcolInvalid_sql).ToString()) > 0)
                        {
                            return true;
                        }
                        if (grdViewScanJob.GetRowCellValue(rows[i], grdcolProblem_sql) != null &&
                            grdViewScanJob.GetRowCellValue(rows[i], grdcolProblem_sql).ToString() != "" &&
                            Convert.ToInt32(grdViewScanJob.GetRowCellValue(rows[i], grdcolProblem_sql).ToString()) > 0)
                        {
                            return true;
                        }
                        if (grdViewScanJob.GetRowCellValue(rows[i], grdcolSimple_sql) != null &&
                            grdViewScanJob.GetRowCellValue(rows[i], grdcolSimple_sql).ToString() != "" &&
                              Convert.ToInt32(grdViewScanJob.GetRowCellValue(rows[i], grdcolSimple_sql).ToString()) > 0)
                        {
                            return true;
                        }
                        if (grdViewScanJob.GetRowCellValue(rows[i], grdcolComplex_sql) != null &&
                            grdViewScanJob.GetRowCellValue(rows[i], grdcolComplex_sql).ToString() != "" &&
                            Convert.ToInt32(grdViewScanJob.GetRowCellValue(rows[i], grdcolComplex_sql).ToString()) > 0)
                        {
                            return true;
                        }
                    }
                }
            }
            // Reached when no counted cell is above zero, when nothing is selected, or when the
            // scope matches neither branch.
            return false;
        }

        /// <summary>
        /// Only deselects rows in the view; FCurrentJobList and the grid data stay unchanged.
        /// </summary>
        private void ClearRowsHighlight()
        {
            grdViewScanJob.ClearSelection();
        }

        /// <summary>
        /// Expects the focused row to be a ScanJob, because its JobType is read right after the
        /// as-cast; the options dialog is built for that job type.
        /// </summary>
        private void CunrrentJobReport()
        {
            ScanJob lScanJob = grdViewScanJob.GetFocusedRow() as ScanJob;

            frmScannedSQLReportOptions frm = new frmScannedSQLReportOptions(lScanJob.JobType);
            // Cancelling the options dialog ends here without dispatching any action.
            if (frm.ShowDialog() == DialogResult.OK)
            {
                Action_OnGrid(TAction.GenerateScannedSQLReport, TSqlsvrCommon.TActionScope.Job);
            }
        }

        /// <summary>
        /// Shows a modal preview for a single job: the group parsed from aGroup must hold at least
        /// one job, and only ScanJobs[0] is reported.
        /// </summary>
        private void GenerateScannedSQLReport(object aGroup)
        {
            frmReportScannedSQLs lfrmReport = new frmReportScannedSQLs();

            Group lSelectedGroup = Group.Parse(aGroup);

            ScanJob lJob = lSelectedGroup.ScanJobs[0];

            lfrmReport.ReportJob = lJob;
            // ShowPreviewDialog blocks until the preview closes, so Dispose below runs only after
            // the user is done with it.
            lfrmReport.ShowPreviewDialog();

            lfrmReport.Dispose();
            FStatusText = string.Empty;
        }

        /// <summary>
        /// Follows the same pattern as GenerateScannedSQLReport, but passes the whole parsed group
        /// to the summary report instead of a single job.
        /// </summary>
        private void GenarateGroupSummaryReport(object aGroupSummary)
        {
            frmGroupSummaryReport frm = new frmGroupSummaryReport(Group.Parse(aGroupSummary));
            frm.ShowPreviewDialog();

            frm.Dispose();
            FStatusText = string.Empty;
        }

        /// <summary>
        /// The list is cleared before RefreshData so the grid reloads from the now-empty source and
        /// shows no rows.
        /// </summary>
        private void ClearAllViews()
        {
            FCurrentJobList.Clear();
            grdViewScanJob.RefreshData();
        }

        /// <summary>
        /// Maps a scan status to an image index. Not-assigned, blank and every error status share
        /// imgidBlank, so errors get no separate icon. Terminating and Aborted share imgIdAborting.
        /// All in-progress states map to imgIdxWorking. Any status not listed falls back to
        /// imgIdxNoImage; for example, Job_ScanningSQL yields imgIdxWorking.
        /// </summary>
        private int GetStatusImageIdx(TScanStatus st)
        {
            int lRetVal = imgIdxNoImage;
            switch (st)
            {
                case TScanStatus.Job_NOTAssigned:
                case TScanStatus.Job_Blank:
                    lRetVal = imgidBlank;
                    break;

                case TScanStatus.Job_WaitingForScan:
                    lRetVal = imgIdxInQueue;
                    break;

                case TScanStatus.Job_Initializing:
                case TScanStatus.Job_Preparing:
                case TScanStatus.Job_ScanningSQL:
                case TScanStatus.Job_AnalyzingSQL:
                case TScanStatus.Job_OpeningFile:
                case TScanStatus.Job_OpeningDatabaseObject:
                case TScanStatus.Job_FinalizingScanResult:
                    lRetVal = imgIdxWorking;
                    break;

                case TScanStatus.Job_ObjectNotFound:
                case TScanStatus.Job_FileNotFound:
                case TScanStatus.Job_OutofMemory:
                case TScanStatus.Job_OutofResource:
                case TScanStatus.Job_Error:
                case TScanStatus.Job_Database:
                case TScanStatus.Job_IOError:
                    lRetVal = imgidBlank;
                    break;

                case TScanStatus.Job_Completed:
                case TScanStatus.Job_CompletedNoValidSQLFound:
                    lRetVal = imgIdxComplete;
                    break;

                case TScanStatus.Job_Terminating:
                    lRetVal = imgIdAborting;
                    break;

                case TScanStatus.Job_Aborted:
                    lRetVal = imgIdAborting;
                    break;

                default:
                    lRetVal = imgIdxNoImage;
                    break;
            }
            return lRetVal;
        }


        /// <summary>
        /// Builds a fresh table with eight columns and one row per job in FCurrentJobList. The
        /// values passed to Rows.Add are positional, so their order must match the column order
        /// declared below.
        /// </summary>
        private DataTable GetScanJob()
        {
            DataTable lDtSource = new DataTable();

            lDtSource.Columns.Add("colJobID", typeof(Int32));
            lDtSource.Columns.Add("colJobSubType", typeof(System.String));
            lDtSource.Columns.Add("colLocation", typeof(System.String));
            lDtSource.Columns.Add("colObjectName", typeof(System.String));
            lDtSource.Columns.Add("colDisplayText", typeof(System.String));
            lDtSource.Columns.Add("colConnectionProfiler", typeof(System.String));
            lDtSource.Columns.Add("colDataBase", typeof(System.String));
            lDtSource.Columns.Add("colScheam", typeof(System.String));

            foreach (ScanJob lJob in FCurrentJobList)
            {
                // Both texts start empty, so a job of type ScanJobType_NOTAssigned, or of a type
                // not handled by the switch, still gets a row, and its display text is formatted
                // with empty parts.
                string lJobTypeText = "";
                string lLocationText = "";
                int lJobID = lJob.JobID;

                string lName = lJob.Name;
                string lLocation = lJob.Location;
                TCommonScanJobType lJobType = lJob.JobType;
                TCommonScanJobSubType lJobSubType = lJob.JobSubType;

                switch (lJobType)
                {
                    case TCommonScanJobType.ScanJobType_NOTAssigned:
                        break;

                    // File and database-object jobs differ only in the path format used; both take
                    // their type text from the localized subtype.
                    case TCommonScanJobType.ScanJobType_File:
                        {
                            lLocationText = string.Format(rcScanner.GroupList_FilePathFormat, lLocation, lName);
                            lJobTypeText = TScanJobSubType_LangTran.Text(lJobSubType,
                                Thread.CurrentThread.CurrentUICulture);
                        }
                        break;

                    case TCommonScanJobType.ScanJobType_DatabaseObject:
                        {
                            lLocationText = string.Format(rcScanner.GroupList_ObjectPathFormat, lLocation, lName);
                            lJobTypeText = TScanJobSubType_LangTran.Text(lJobSubType,
                                Thread.CurrentThread.CurrentUICulture);
                        }
                        break;

                    case TCommonScanJobType.ScanJobType_SQLProfiler:
                        {
                            // For profiler jobs the subtype picks the format. A trace file is
                            // formatted as a file path and a trace table as an object path; any
                            // other subtype leaves lLocationText empty but still gets type text.
                            switch (lJobSubType)
                            {
                                case TCommonScanJobSubType.ScanJobSubType_TraceFile:
                                    lLocationText = string.Format(rcScanner.GroupList_FilePathFormat, lLocation, lName);
                                    break;

                                case TCommonScanJobSubType.ScanJobSubType_TraceTable:
                                    lLocationText = string.Format(rcScanner.GroupList_ObjectPathFormat, lLocation, lName);
                                    break;
                            }

                            lJobTypeText = TScanJobSubType_LangTran.Text(lJobSubType,
                                Thread.CurrentThread.CurrentUICulture);
                        }
                        break;

                    // Repository jobs take their location from the PA database property and their
                    // type text from the job type rather than the subtype.
                    case TCommonScanJobType.ScanJobType_QuestPARepository:
                        lLocationText = lJob.TelsanixPARepo_PADatabase;
                        lJobTypeText = TScanJobType_LangTran.Text(lJobType,
                            Thread.CurrentThread.CurrentUICulture);
                        break;
                }

                // The display text combines the type and location strings through the shared
                // report format.
                string lDisplayText = string.Format(rcScanner.Report_JobTypeFormat, lJobTypeText, lLocationText);
                string lSchem = lJob.ParsingSchema;
                string lDB = lJob.ParsingDatabase;
                string ldbprofile = lJob.ConnectionProfile;
                // colLocation receives the raw lLocation, not the formatted lLocationText; the
                // formatted path appears only inside colDisplayText.
                lDtSource.Rows.Add(lJobID, lJobTypeText, lLocation, lName, lDisplayText, ldbprofile,lDB,lSchem);
            }

            return lDtSource;
        }


        /// <summary>
        /// Replaces the contents of FSelectedJobRows with the rows GetRows returns for ListOfJobs
        /// scope and returns how many there are. Clearing first stops the previous selection from
        /// piling up across calls.
        /// </summary>
        private int SelectJob()
        {
            FSelectedJobRows.Clear();
            FSelectedJobRows.AddRange(TSqlsvrCommon.GetRows<ScanJob>(grdViewScanJob,
                                            TSqlsvrCommon.TActionScope.ListOfJobs, null));
            return FSelectedJobRows.Count;
        }
    }
}
