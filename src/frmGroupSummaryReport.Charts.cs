/*
 * Fills the group summary report's text cells and charts from the FGroupSummary totals.
 * initDatabaseData, initSQLProfilerData and initSourceCodeData each write their counts as text,
 * then read the job-count cell back to choose between a chart filled with data points and a chart
 * showing only a "no data" series. ShowNoDataChart does that switch by changing the palette,
 * legend, no-data series and chart size. initPAData and initSummaryData fill the remaining
 * sections. The CustomDrawSeriesPoint handlers turn each point label into a percentage of the
 * matching total, and SetVisibilityAndLocation hides detail sections according to the scan
 * preferences.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing.Printing;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraCharts;
using DevExpress.XtraReports.UI;

using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.SQLSvr.Common;
using Quest.Tuning.SQLSvr.Business;
using Quest.Tuning.SQLSvr.Business.Collectors;
using Quest.Tuning.SQLSvr.Scanner;
using Quest.Tuning.SQLSvr.Scanner.ASTFramework;
using Quest.Tuning.Preferences;
using Quest.Tuning.Preferences.Schema;
using Quest.Tuning.MessageBox;
using Quest.Tuning.Common.DevExpressCtrls;

namespace Quest.Tuning.SQLSvr.Scanner
{
    public partial class frmGroupSummaryReport : DevExpressXtraReport
    {
        /// <summary>
        /// Fills the database-object section: object counts per kind, the SQL classification counts
        /// per kind, the totals row, and then the chart for the section.
        /// </summary>
        private void initDatabaseData()
        {
            // "N0" formats with group separators and no decimals under the current culture, so
            // 1234 becomes "1,234" under an en-US culture.
            this.tbcInlineFunctionCount.Text = FGroupSummary.DBObjectInlineFunctionCount.ToString("N0");
            this.tbcProceduresCount.Text = FGroupSummary.DBObjectProcedureCount.ToString("N0");
            this.tbcScalarCounts.Text = FGroupSummary.DBObjectScalarCount.ToString("N0");
            this.tbcTablesFunctionCount.Text = FGroupSummary.DBObjectTableCount.ToString("N0");
            this.tbcTriggersCount.Text = FGroupSummary.DBObjectTriggerCount.ToString("N0");
            this.tbcViewsCount.Text = FGroupSummary.DBObjectViewCount.ToString("N0");

            // This total comes from getJobTypeCountByGeneralType, not from adding up the six
            // counts above. The chart check below parses this cell's text, so this cell must be
            // filled before that check runs.
            this.tbcDatabaseObjectsCount.Text = this.getJobTypeCountByGeneralType(TCommonScanJobType.ScanJobType_DatabaseObject).ToString("N0");

            // Each object kind has a row of four classification counts (problematic, complex,
            // simple, invalid) from its SQLDetails, and a separate total taken from its own
            // TotalSQLCount property.
            this.InlineProblematicSQL.Text = FGroupSummary.DBObjectInlineFunctionSQLDetails.ProblematicSQL.ToString("N0");
            this.InlineComplexSQL.Text = FGroupSummary.DBObjectInlineFunctionSQLDetails.ComplexSQL.ToString("N0");
            this.InlineSimpleSQL.Text = FGroupSummary.DBObjectInlineFunctionSQLDetails.SimpleSQL.ToString("N0");
            this.InlineInvliadSQL.Text = FGroupSummary.DBObjectInlineFunctionSQLDetails.InvalidSQL.ToString("N0");
            this.InlineTotalSQL.Text = FGroupSummary.DBObjectInlineFunctionTotalSQLCount.ToString();

            this.ProceduresProblematicSQL.Text = FGroupSummary.DBObjectProcedureSQLDetails.ProblematicSQL.ToString("N0");
            this.ProceduresComplexSQL.Text = FGroupSummary.DBObjectProcedureSQLDetails.ComplexSQL.ToString("N0");
            this.ProceduresSimpleSQL.Text = FGroupSummary.DBObjectProcedureSQLDetails.SimpleSQL.ToString("N0");
            this.ProceduresInvliadSQL.Text = FGroupSummary.DBObjectProcedureSQLDetails.InvalidSQL.ToString("N0");
            this.ProceduresTotalSQL.Text = FGroupSummary.DBObjectProcedureTotalSQLCount.ToString("N0");

            this.ScalarProblematicSQL.Text = FGroupSummary.DBObjectScalarSQLDetails.ProblematicSQL.ToString("N0");
            this.ScalarComplexSQL.Text = FGroupSummary.DBObjectScalarSQLDetails.ComplexSQL.ToString("N0");
            this.ScalarSimpleSQL.Text = FGroupSummary.DBObjectScalarSQLDetails.SimpleSQL.ToString("N0");
            this.ScalarInvliadSQL.Text = FGroupSummary.DBObjectScalarSQLDetails.InvalidSQL.ToString("N0");
            this.ScalarTotalSQL.Text = FGroupSummary.DBObjectScalarTotalSQLCount.ToString();

            this.TableProblematicSQL.Text = FGroupSummary.DBObjectTableSQLDetails.ProblematicSQL.ToString("N0");
            this.TableComplexSQL.Text = FGroupSummary.DBObjectTableSQLDetails.ComplexSQL.ToString("N0");
            this.TableSimpleSQL.Text = FGroupSummary.DBObjectTableSQLDetails.SimpleSQL.ToString("N0");
            this.TableInvliadSQL.Text = FGroupSummary.DBObjectTableSQLDetails.InvalidSQL.ToString("N0");
            this.TableTotalSQL.Text = FGroupSummary.DBObjectTableTotalSQLCount.ToString();

            this.TriggersProblematicSQL.Text = FGroupSummary.DBObjectTriggerSQLDetails.ProblematicSQL.ToString("N0");
            this.TriggersComplexSQL.Text = FGroupSummary.DBObjectTriggerSQLDetails.ComplexSQL.ToString("N0");
            this.TriggersSimpleSQL.Text = FGroupSummary.DBObjectTriggerSQLDetails.SimpleSQL.ToString("N0");
            this.TriggersInvliadSQL.Text = FGroupSummary.DBObjectTriggerSQLDetails.InvalidSQL.ToString("N0");
            this.TriggersTotalSQL.Text = FGroupSummary.DBObjectTriggerTotalSQLCount.ToString();

            this.ViewsProblematicSQL.Text = FGroupSummary.DBObjectViewSQLDetails.ProblematicSQL.ToString("N0");
            this.ViewsComplexSQL.Text = FGroupSummary.DBObjectViewSQLDetails.ComplexSQL.ToString("N0");
            this.ViewsSimpleSQL.Text = FGroupSummary.DBObjectViewSQLDetails.SimpleSQL.ToString("N0");
            this.ViewsInvliadSQL.Text = FGroupSummary.DBObjectViewSQLDetails.InvalidSQL.ToString("N0");
            this.ViewsTotalSQL.Text = FGroupSummary.DBObjectViewTotalSQLCount.ToString("N0");

            // The bottom row uses FGroupSummary's own database-wide totals. These values are not
            // computed here from the rows above.
            this.DatabaseProblematicSQL.Text = FGroupSummary.TotalNumberofDatabaseProblematicSQL.ToString("N0");
            this.DatabaseComplexSQL.Text = FGroupSummary.TotalNumberofDatabaseComplexSQL.ToString("N0");
            this.DatabaseSimpleSQL.Text = FGroupSummary.TotalNumberofDatabaseSimpleSQL.ToString("N0");
            this.DatabaseInvliadSQL.Text = FGroupSummary.TotalNumberofDatabaseInvalidSQL.ToString("N0");
            this.DatabaseTotalSQL.Text = FGroupSummary.TotalNumberofDatabaseTotalSQL.ToString("N0");


            
            // GetSeriesByName looks the series up by the name it was given on the chart. Every
            // point assignment below depends on it being found.
            Series serdatabase = chtDatabase.GetSeriesByName("serJobType");
            int iCount = 0;
            // NumberStyles.Any allows group separators, and a null provider uses the current
            // culture. The "N0" text written above therefore parses back, so "1,234" gives 1234.
            // Text that can't be parsed, zero, or a negative count all lead to the no-data
            // display.
            if (!int.TryParse(this.tbcDatabaseObjectsCount.Text, System.Globalization.NumberStyles.Any, null, out iCount) 
                || iCount <= 0
                )
            {
                // The data series is hidden and the chart switches to the no-data palette and
                // label. The early return leaves the existing point values unchanged.
                serdatabase.Visible = false;
                ShowNoDataChart(chtDatabase, rcScanner.ColorNoDataForChart, false);
                return;
            }

            // The series must already hold at least six points. Index 0 is inline functions, then
            // procedures, scalar functions, tables, triggers and views. These indices must stay in
            // step with the point order on the series.
            serdatabase.Visible = true;
            ShowNoDataChart(chtDatabase, rcScanner.ColorforDatabaseObjectsChart, true);

            //Database Objects Chart
            serdatabase.Points[0].Values[0] = Convert.ToDouble(FGroupSummary.DBObjectInlineFunctionCount);
            serdatabase.Points[1].Values[0] = Convert.ToDouble(FGroupSummary.DBObjectProcedureCount);
            serdatabase.Points[2].Values[0] = Convert.ToDouble(FGroupSummary.DBObjectScalarCount);
            serdatabase.Points[3].Values[0] = Convert.ToDouble(FGroupSummary.DBObjectTableCount);
            serdatabase.Points[4].Values[0] = Convert.ToDouble(FGroupSummary.DBObjectTriggerCount);
            serdatabase.Points[5].Values[0] = Convert.ToDouble(FGroupSummary.DBObjectViewCount);
        }

        /// <summary>
        /// Uses the same pattern as initDatabaseData for the trace-file and trace-table sources:
        /// text cells first, then a data or no-data chart decided by the SQL Profiler job count.
        /// </summary>
        private void initSQLProfilerData()
        {
            this.tbcTraceFilesCount.Text = FGroupSummary.TraceFileCount.ToString("N0");
            this.tbcTraceTablesCount.Text = FGroupSummary.TraceTableCount.ToString("N0");
            this.tbcSQLProfilerCount.Text = getJobTypeCountByGeneralType(TCommonScanJobType.ScanJobType_SQLProfiler).ToString("N0");

            this.TraceFileProblematicSQL.Text = FGroupSummary.TraceFileSQLDetails.ProblematicSQL.ToString("N0");
            this.TraceFileComplexSQL.Text = FGroupSummary.TraceFileSQLDetails.ComplexSQL.ToString("N0");
            this.TraceFileSimpleSQL.Text = FGroupSummary.TraceFileSQLDetails.SimpleSQL.ToString("N0");
            this.TraceFileInvliadSQL.Text = FGroupSummary.TraceFileSQLDetails.InvalidSQL.ToString("N0");
            this.TraceFileTotalSQL.Text = FGroupSummary.TraceFileTotalSQLCount.ToString("N0");

            this.TraceTableProblematicSQL.Text = FGroupSummary.TraceTableSQLDetails.ProblematicSQL.ToString("N0");
            this.TraceTableComplexSQL.Text = FGroupSummary.TraceTableSQLDetails.ComplexSQL.ToString("N0");
            this.TraceTableSimpleSQL.Text = FGroupSummary.TraceTableSQLDetails.SimpleSQL.ToString("N0");
            this.TraceTableInvliadSQL.Text = FGroupSummary.TraceTableSQLDetails.InvalidSQL.ToString("N0");
            this.TraceTableTotalSQL.Text = FGroupSummary.TraceTableTotalSQLCount.ToString("N0");

            this.SQLProfilerPorblematicSQL.Text = FGroupSummary.TotalNumberofSQLProfilerProblematicSQL.ToString("N0");
            this.SQLProfilerComplexSQL.Text = FGroupSummary.TotalNumberofSQLProfilerComplexSQL.ToString("N0");
            this.SQLProfilerSimpleSQL.Text = FGroupSummary.TotalNumberofSQLProfilerSimpleSQL.ToString("N0");
            this.SQLProfilerInvliadSQL.Text = FGroupSummary.TotalNumberofSQLProfilerInvalidSQL.ToString("N0");
            this.SQLProfilerTotalSQL.Text = FGroupSummary.TotalNumberofSQLProfilerTotalSQL.ToString("N0");

            // The series name "serSQLProfiler" must match the chart's series. Otherwise the
            // visibility and point assignments below have no series to act on.
            Series serSQLprofiler = chtSQLProfiler.GetSeriesByName("serSQLProfiler");
            int iCount = 0;
            // The job count is parsed back from the "N0" text, as in initDatabaseData. A count of
            // zero or below, or text that can't be parsed, hides the series.
            if (!int.TryParse(this.tbcSQLProfilerCount.Text, System.Globalization.NumberStyles.Any, null, out iCount)
                || iCount <= 0
                )
            {
                serSQLprofiler.Visible = false;
                ShowNoDataChart(chtSQLProfiler, rcScanner.ColorNoDataForChart, false);
                return;
            }

            serSQLprofiler.Visible = true;
            ShowNoDataChart(chtSQLProfiler, rcScanner.ColorSQLProfilerforChart, true);

            //SQL Profiler Chart
            serSQLprofiler.Points[0].Values[0] = FGroupSummary.TraceFileCount;
            // Point 0 holds the trace-file count and point 1 the trace-table count. Both are
            // assigned straight into the double values array.
            serSQLprofiler.Points[1].Values[0] = FGroupSummary.TraceTableCount;
        }

        /// <summary>
        /// Fills the source-code section for text and COBOL files, and switches the chart to data
        /// or no-data from the file job count.
        /// </summary>
        private void initSourceCodeData()
        {
            this.tbcTextCount.Text = FGroupSummary.TextFileCount.ToString("N0");
            this.tbcCobolCount.Text = FGroupSummary.CobolFileCount.ToString("N0");
            // This cell is read back by the check below, so it has to be filled before that check.
            this.tbcSourceCodeCount.Text = this.getJobTypeCountByGeneralType(TCommonScanJobType.ScanJobType_File).ToString("N0");

            this.TextProblematicSQL.Text = FGroupSummary.TextFileSQLDetails.ProblematicSQL.ToString("N0");
            this.TextComplexSQL.Text = FGroupSummary.TextFileSQLDetails.ComplexSQL.ToString("N0");
            this.TextSimpleSQL.Text = FGroupSummary.TextFileSQLDetails.SimpleSQL.ToString("N0");
            this.TextInvliadSQL.Text = FGroupSummary.TextFileSQLDetails.InvalidSQL.ToString("N0");
            this.TextTotalSQL.Text = FGroupSummary.TextFileTotalSQLCount.ToString("N0");

            this.CobolProblematicSQL.Text = FGroupSummary.CobolFileSQLDetails.ProblematicSQL.ToString("N0");
            this.CobolComplexSQL.Text = FGroupSummary.CobolFileSQLDetails.ComplexSQL.ToString("N0");
            this.CobolSimpleSQL.Text = FGroupSummary.CobolFileSQLDetails.SimpleSQL.ToString("N0");
            this.CobolInvliadSQL.Text = FGroupSummary.CobolFileSQLDetails.InvalidSQL.ToString("N0");
            this.CobolTotalSQL.Text = FGroupSummary.CobolFileTotalSQLCount.ToString("N0");

            this.SourceCodeProblematicSQL.Text = FGroupSummary.TotalNumberofSourceCodeProblematicSQL.ToString("N0");
            this.SourceCodeComplexSQL.Text = FGroupSummary.TotalNumberofSourceCodeComplexSQL.ToString("N0");
            this.SourceCodeSimpleSQL.Text = FGroupSummary.TotalNumberofSourceCodeSimpleSQL.ToString("N0");
            this.SourceCodeInvliadSQL.Text = FGroupSummary.TotalNumberofSourceCodeInvalidSQL.ToString("N0");
            this.SourceCodeTotalSQL.Text = FGroupSummary.TotalNumberofSourceCodeTotalSQL.ToString("N0");

            Series serSourceCode = chtSourceCode.GetSeriesByName("serSourceCode");
            Series serNoData = chtSourceCode.GetSeriesByName("serNoData");

            int iCount = 0;
            // The same check as the other sections: a count of zero or below, or text that can't
            // be parsed, gives the no-data chart and skips the point assignments.
            if (!int.TryParse(this.tbcSourceCodeCount.Text, System.Globalization.NumberStyles.Any, null, out iCount) 
                || iCount <= 0
               )
            {
                serSourceCode.Visible = false;
                ShowNoDataChart(this.chtSourceCode, rcScanner.ColorNoDataForChart, false);
                return;
            }

            serSourceCode.Visible = true;
            ShowNoDataChart(this.chtSourceCode, rcScanner.ColorSourceCodeforChart, true);

            //Source Code Chart
            serSourceCode.Points[0].Values[0] = FGroupSummary.TextFileCount;
            // Point 0 takes the text-file count and point 1 the COBOL-file count. The series needs
            // at least two points.
            serSourceCode.Points[1].Values[0] = FGroupSummary.CobolFileCount;
        }

        /// <summary>
        /// Switches a chart between its data display (showLegend true) and its no-data display
        /// (showLegend false). The chart must contain a series named "serNoData". The size changes
        /// are relative to the current size, so each call changes the chart's dimensions again.
        /// </summary>
        private void ShowNoDataChart(XRChart SourceChart, string paletteName, bool showLegend)
        {
            // The palette name comes from the rcScanner resources passed in: a no-data palette or
            // a palette for that section.
            SourceChart.PaletteName = paletteName;
            Series serNoData = SourceChart.GetSeriesByName("serNoData");
            if (!showLegend)
            {
                 // chtDatabase is first reset to 192 so that it always ends at 132 high after the
                 // cut below. Other charts shrink from their current height, so one 200 high
                 // becomes 140, and the width loses 20.
                 if ((this.chtDatabase == SourceChart))
                {
                    SourceChart.Height = 192;
                }
                 SourceChart.Height = SourceChart.Height - 60;
                 SourceChart.Width = SourceChart.Width - 20;
            }
            else
            {
                // The data display only adds 10 to the height and leaves the width unchanged.
                SourceChart.Height = SourceChart.Height + 10;
            }
            // The no-data series shows its label pattern from the rcScanner resource text instead
            // of a value.
            serNoData.PointOptions.Pattern = rcScanner.NoDataforChart;

            // The legend and the no-data series are always toggled in opposite directions, so only
            // one of them is visible.
            SourceChart.Legend.Visible = showLegend;
            serNoData.Label.Visible = !showLegend;

            serNoData.Visible = !showLegend;
        }

        /// <summary>
        /// Fills the PA row from FGroupSummary. This section has no chart and no no-data switch.
        /// </summary>
        private void initPAData()
        {
            this.tbcPACount.Text = FGroupSummary.PAJobCount.ToString();
            this.PAProblematicSQL.Text = FGroupSummary.PAJobSQLDetails.ProblematicSQL.ToString("N0");
            this.PAComplexSQL.Text = FGroupSummary.PAJobSQLDetails.ComplexSQL.ToString("N0");
            this.PASimpleSQL.Text = FGroupSummary.PAJobSQLDetails.SimpleSQL.ToString("N0");
            this.PAInvliadSQL.Text = FGroupSummary.PAJobSQLDetails.InvalidSQL.ToString("N0");
            this.PATotalSQL.Text = FGroupSummary.PAJobTotalSQLCount.ToString("N0");
        }

        /// <summary>
        /// Fills the overall totals row and the summary chart. It decides between data and no data
        /// from FGroupSummary.TotalNumberOfJobType directly, not from parsed cell text.
        /// </summary>
        private void initSummaryData()
        {
            this.tbcTotalJobsCount.Text = FGroupSummary.TotalNumberOfJobType.ToString("N0");

            this.ProblematicTotalSQL.Text = FGroupSummary.ProblematicSQLCount.ToString("N0");
            this.ComplexTotalSQL.Text = FGroupSummary.ComplexSQLCount.ToString("N0");
            this.SimpleTotalSQL.Text = FGroupSummary.SimpleSQLCount.ToString("N0");
            this.InvliadTotalSQL.Text = FGroupSummary.InvalidSQLCount.ToString("N0");
            this.JobTypeTotalSQL.Text = FGroupSummary.TotalNumberOfSQL.ToString("N0");

            Series serPie;

            // This branch sets up the no-data display inline instead of calling ShowNoDataChart,
            // so the summary chart's size is left unchanged.
            if (0 >= FGroupSummary.TotalNumberOfJobType)
            {
                // The first series of the chart is hidden, the chart itself is kept visible, and
                // the "serNoData" series is shown with the resource pattern as its only label.
                this.chtSummary.Series[0].Visible = false;
                this.chtSummary.Visible = true;
                chtSummary.PaletteName = rcScanner.ColorNoDataForChart;
                Series noData1 = chtSummary.GetSeriesByName("serNoData");
                chtSummary.Legend.Visible = false;
                noData1.Label.Visible = true;
                noData1.Visible = true;
                noData1.PointOptions.Pattern = rcScanner.NoDataforChart;
            }
            else
            {
                // The first series is made visible again and "serSummary" gets one point per
                // general job type. Index 0 is database objects, 1 SQL Profiler, 2 files and 3 the
                // PA repository, so the series needs at least four points.
                this.chtSummary.Series[0].Visible = true;
                serPie = chtSummary.GetSeriesByName("serSummary");           
                serPie.Points[0].Values[0] = getJobTypeCountByGeneralType(TCommonScanJobType.ScanJobType_DatabaseObject);
                serPie.Points[1].Values[0] = getJobTypeCountByGeneralType(TCommonScanJobType.ScanJobType_SQLProfiler);
                serPie.Points[2].Values[0] = getJobTypeCountByGeneralType(TCommonScanJobType.ScanJobType_File);
                serPie.Points[3].Values[0] = getJobTypeCountByGeneralType(TCommonScanJobType.ScanJobType_QuestPARepository);
            }                 
        }

        #region 聚合图表中的 图表Labels显示 Percentage形式

        private void ghPA_BeforePrint(object sender, PrintEventArgs e)
        {
        }

        /// <summary>
        /// Replaces each point label with its share of the database-object job count. For example,
        /// 3 of 12 gives 0.25, formatted by "#0.00%" as "25.00%".
        /// </summary>
        private void chtDatabase_CustomDrawSeriesPoint(object sender, CustomDrawSeriesPointEventArgs e)
        {
            // The total is the same job count shown in tbcDatabaseObjectsCount, not the sum of the
            // points. The percentages therefore add up to 100% only when those two agree.
            double total = this.getJobTypeCountByGeneralType(TCommonScanJobType.ScanJobType_DatabaseObject);
            // With a total of zero, the label keeps its default text so that no division by zero
            // takes place.
            if (total > 0)
            {
                e.LabelText = string.Format("{0:#0.00%}", e.SeriesPoint.Values[0] / total);
            }
        }

        /// <summary>
        /// Uses the same percentage labelling as the database chart, but measured against the SQL
        /// Profiler job count.
        /// </summary>
        private void chtSQLProfiler_CustomDrawSeriesPoint(object sender, CustomDrawSeriesPointEventArgs e)
        {
            double total = this.getJobTypeCountByGeneralType(TCommonScanJobType.ScanJobType_SQLProfiler);
            if (total > 0)
            {
                e.LabelText = string.Format("{0:#0.00%}", e.SeriesPoint.Values[0] / total);
            }
        }

        /// <summary>
        /// Uses the same percentage labelling, measured against the file job count that is also
        /// shown in tbcSourceCodeCount.
        /// </summary>
        private void chtSourceCode_CustomDrawSeriesPoint(object sender, CustomDrawSeriesPointEventArgs e)
        {
            double total = this.getJobTypeCountByGeneralType(TCommonScanJobType.ScanJobType_File);
            if (total > 0)
            {
                e.LabelText = string.Format("{0:#0.00%}", e.SeriesPoint.Values[0] / total);
            }
        }

        /// <summary>
        /// Summary-chart labels are shares of FGroupSummary.TotalNumberOfJobType. With four
        /// job-type points adding up to that total, the labels add up to 100%.
        /// </summary>
        private void chtSummary_CustomDrawSeriesPoint(object sender, CustomDrawSeriesPointEventArgs e)
        {            
            double total = FGroupSummary.TotalNumberOfJobType;
            if (total > 0)
            {
                e.LabelText = string.Format("{0:#0.00%}", e.SeriesPoint.Values[0] / total);
            }
        }

        /// <summary>
        /// Classification-chart labels are shares of FGroupSummary.TotalNumberOfSQL. A total of
        /// zero leaves the default labels.
        /// </summary>
        private void chtClassify_CustomDrawSeriesPoint(object sender, CustomDrawSeriesPointEventArgs e)
        {
            double total = FGroupSummary.TotalNumberOfSQL;
            if (total > 0)
            {
                e.LabelText = string.Format("{0:#0.00%}", e.SeriesPoint.Values[0] / total);
            }
        }

        /// <summary>
        /// Job-status labels are shares of FGroupSummary.TotalNumberOfJobs. A total of zero or
        /// below keeps the default label text.
        /// </summary>
        private void chtJobsStatus_CustomDrawSeriesPoint(object sender, CustomDrawSeriesPointEventArgs e)
        {
            double total = FGroupSummary.TotalNumberOfJobs;
            if (total > 0)
            {
                e.LabelText = string.Format("{0:#0.00%}", e.SeriesPoint.Values[0] / total);
            }
        }
        #endregion 

        /// <summary>
        /// Hides the job-type, SQL-classification and job-status detail sections when the matching
        /// TParaScan preference is false. When a preference is true, the section's visibility is
        /// left as it already is.
        /// </summary>
        private void SetVisibilityAndLocation()
        {
            List<XRControl> ctrlList = new List<XRControl>();
            ctrlList.Add(this.detailrptJobType);
            // Each section is checked on its own, so any mix of the three can end up hidden.
            if (false == TParaScan.Instance.ReportGroupJobType.Value)
            {
                this.detailrptJobType.Visible = false;
            }

            ctrlList.Add(this.detailrptSQLs);
            if (false == TParaScan.Instance.ReportGroupSQLClassification.Value)
            {
                this.detailrptSQLs.Visible = false;
            }

            ctrlList.Add(this.detailrptJobs);
            if (false == TParaScan.Instance.ReportGroupJobStatus.Value)
            {
                this.detailrptJobs.Visible = false;
            }
        }

        /// <summary>
        /// Follows the standard dispose pattern. The components container is disposed only on an
        /// explicit dispose and only if it exists, and the base report is disposed in every case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
