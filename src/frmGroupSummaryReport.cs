/*
 * Builds a printable summary report for one scan group. The constructor stores the Group in
 * FGroupSummary, runs the designer setup, names the report, calls SetVisibilityAndLocation and,
 * outside the designer, applies the group-summary custom font. Each band has a BeforePrint handler
 * that copies values from FGroupSummary into its table cells and chart points just before that
 * band renders. The group-info, job-status and SQL-classification handlers show a "no data" series
 * instead of the real one when the matching total is zero or less. getJobTypeCountByGeneralType
 * adds up the per-category item counts for one general job type.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Xml.Serialization;
using DevExpress.XtraCharts;
using DevExpress.XtraReports.UI;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.DevExpressCtrls;
using Quest.Tuning.SQLSvr.Common;
using Quest.Tuning.SQLSvr.Scanner;

namespace Quest.Tuning.SQLSvr.Scanner
{
    public partial class frmGroupSummaryReport : DevExpressXtraReport
    {

        private const int SpaceSeparate = 30; //space between title and data
        /// <summary>
        /// Field initializers run before the constructor body, so this resource text is already set
        /// when the constructor builds Name from it.
        /// </summary>
        private string C_ExportFileName = rcScanner.ExportFileName;
        /// <summary>
        /// Single data source for every BeforePrint handler, assigned once in the constructor. The
        /// handlers read it without checking it, so a Group must be supplied before the report
        /// prints.
        /// </summary>
        private Group FGroupSummary;

        /// <summary>
        /// Container the designer-generated setup uses for owned components.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The band, table, cell, label and chart fields below are controls that
        /// InitializeComponent creates. The handlers in this file reach them by field, and the
        /// constructor names some of them by string.
        /// </summary>
        private DetailBand Detail;
        private PageHeaderBand PageHeader;
        private PageFooterBand PageFooter;
        private XRTable tblGroupInfo;
        private XRTableRow xrTableRow1;
        private XRTableCell tbcGroupNameJobLabel;
        private XRTableCell tbcGroupNameValue;
        private XRTableRow xrTableRow2;
        private XRTableCell tbcModifiedDateLabel;
        private XRTableCell tbcModifiedDateValue;
        private XRLabel lblUserCommentsLabel;
        private XRLabel lblUserCommentValue;
        private XRLabel lblGruopInfo;
        private DetailReportBand detailrptGroup;
        private DetailBand dtlGroupInfo;
        private XRPanel xrPanel1;
        private XRLabel lblNumOfSQLByClassification;
        private XRLabel lblByClassification;
        /// <summary>
        /// SQL classification chart. Its first series needs at least four points, in the order
        /// problematic, complex, simple, invalid, and the chart also needs a series named
        /// "serNoData". The classification handler indexes and looks these up directly.
        /// </summary>
        private XRChart chtClassify;
        private XRTable tblClassification;
        private XRTableRow xrTableRow15;
        private XRTableCell tbcSQLClassification;
        private XRTableCell tbcNumOfSQL;
        private XRTableRow xrTableRow16;
        private XRTableCell tbcSQLSimpleLabel;
        private XRTableCell tbcSQLSimpleValue;
        private XRTableRow xrTableRow17;
        private XRTableCell tbcSQLComplexLabel;
        private XRTableCell tbcSQLComplexValue;
        private XRTableRow xrTableRow18;
        private XRTableCell tbcSQLProblematicLabel;
        private XRTableCell tbcSQLProblematicValue;
        private XRTableRow xrTableRow19;
        private XRTableCell tbcSQLInvalidLabel;
        private XRTableCell tbcSQLInvalidValue;
        private XRTableRow xrTableRow20;
        private XRTableCell tbcSQLTotalLabel;
        private XRTableCell tbcSQLTotalValue;
        private DetailReportBand detailrptSQLs;
        private DetailBand detailSQLClassification;
        private XRTableRow xrTableRow7;
        private XRTableCell tbcFirstScannedLable;
        private XRTableCell tbcFirstScannedValue;
        private XRPageInfo xrPageInfo1;
        private ReportHeaderBand ReportHeader;
        private XRLabel lblForSQLSvr;
        private XRLabel lblGroupReportTitle;
        private XRLabel lblSQLOptimizer;
        private XRLabel lblDate;
        private XRLabel lblDateValue;
        private DetailReportBand detailrptJobs;
        private DetailBand dtlJobsStatus;
        private XRPanel panNoofJobImproved;
        private XRLabel lblNumOfJobsByStatus;
        private XRTable tblJobStatus;
        private XRTableRow xrTableRow25;
        private XRTableCell tbcJobStatus;
        private XRTableCell tbcNumofJobs;
        private XRTableRow xrTableRow3;
        private XRTableCell tbcJobsCompletedLable;
        private XRTableCell xrJobsCompletedValue;
        private XRTableRow xrTableRow5;
        private XRTableCell tbcJobsNotScannedLabel;
        private XRTableCell tbcJobsNotScannedValue;
        private XRTableRow xrTableRow6;
        private XRTableCell tbcJobsAbortLabel;
        private XRTableCell tbcJobsAbortValue;
        private XRTableRow xrTableRow14;
        private XRTableCell tbcJobsErrorLabel;
        private XRTableCell tbcJobsErrorValue;
        private XRTableRow xrTableRow24;
        private XRTableCell tbcTotalJobsLabel;
        private XRTableCell tbcJobsTotalValue;
        private XRLabel lblJobsStatus;
        private XRTableRow xrTableRow11;
        private XRTableCell tbcLastScannedLable;
        private XRTableCell tbcLastScannedValue;
        private XRPictureBox xrPictureBox2;
        private DetailReportBand detailrptJobType;
        private DetailBand ghPA;
        private XRPanel xrPanel2;
        private XRTable xrTable6;
        private XRTableRow xrTableRow33;
        private XRTableCell xrTableCell5;
        private XRTableCell xrTableCell7;
        private XRTable xrTable12;
        private XRTableRow xrTableRow59;
        private XRTableCell xrTableCell67;
        private XRTableCell tbcPACount;
        private XRTableRow xrTableRow60;
        private XRTableCell xrTableCell69;
        private XRTableCell tbcTotalJobsCount;
        private XRTable xrTable11;
        private XRTableRow xrTableRow49;
        private XRTableCell xrTableCell47;
        private XRTableCell tbcInlineFunctionCount;
        private XRTableRow xrTableRow50;
        private XRTableCell xrTableCell49;
        private XRTableCell tbcProceduresCount;
        private XRTableRow xrTableRow51;
        private XRTableCell xrTableCell51;
        private XRTableCell tbcScalarCounts;
        private XRTableRow xrTableRow52;
        private XRTableCell xrTableCell53;
        private XRTableCell tbcTablesFunctionCount;
        private XRTableRow xrTableRow53;
        private XRTableCell xrTableCell55;
        private XRTableCell tbcTriggersCount;
        private XRTableRow xrTableRow54;
        private XRTableCell xrTableCell57;
        private XRTableCell tbcViewsCount;
        private XRTable xrTable8;
        private XRTableRow xrTableRow44;
        private XRTableCell xrTableCell40;
        private XRTable xrTable9;
        private XRTableRow xrTableRow46;
        private XRTableCell xrTableCell42;
        private XRTable xrTable3;
        private XRTableRow xrTableRow9;
        private XRTableCell xrTableCell3;
        private XRTableCell TextTotalSQL;
        private XRTableRow xrTableRow10;
        private XRTableCell xrTableCell8;
        private XRTableCell CobolTotalSQL;
        private XRTable xrTable2;
        private XRTableRow xrTableRow4;
        private XRTableCell xrTableCell1;
        private XRTableCell SQLProfilerTotalSQL;
        private XRTable xrTable1;
        private XRTableRow xrTableRow8;
        private XRTableCell xrTableCell2;
        private XRTableCell tbcSourceCodeCount;
        private XRTable xrTable5;
        private XRTableRow xrTableRow13;
        private XRTableCell xrTableCell12;
        private XRTableCell tbcTraceFilesCount;
        private XRTableRow xrTableRow21;
        private XRTableCell xrTableCell14;
        private XRTableCell tbcTraceTablesCount;
        private XRTable xrTable4;
        private XRTableRow xrTableRow12;
        private XRTableCell xrTableCell11;
        private XRTableCell tbcDatabaseObjectsCount;
        private XRTable xrTable7;
        private XRTableRow xrTableRow22;
        private XRTableCell xrTableCell9;
        /// <summary>
        /// Job status chart. Its first series needs at least four points, in the order completed,
        /// aborted, error, not scanned, plus a series named "serNoData" for the empty case.
        /// </summary>
        private XRChart chtJobsStatus;
        private XRTableCell InlineProblematicSQL;
        private XRTableCell ProceduresProblematicSQL;
        private XRTableCell ScalarProblematicSQL;
        private XRTableCell TableProblematicSQL;
        private XRTableCell TriggersProblematicSQL;
        private XRTableCell ViewsProblematicSQL;
        private XRTableCell InlineComplexSQL;
        private XRTableCell InlineSimpleSQL;
        private XRTableCell ProceduresComplexSQL;
        private XRTableCell ScalarComplexSQL;
        private XRTableCell TableComplexSQL;
        private XRTableCell TriggersComplexSQL;
        private XRTableCell ViewsComplexSQL;
        private XRTableCell xrTableCell24;
        private XRTableCell xrTableCell26;
        private XRTableCell xrTableCell27;
        private XRTableCell xrTableCell28;
        private XRTableCell xrTableCell29;
        private XRTableCell InlineInvliadSQL;
        private XRTableCell ProceduresSimpleSQL;
        private XRTableCell ProceduresInvliadSQL;
        private XRTableCell ScalarSimpleSQL;
        private XRTableCell ScalarInvliadSQL;
        private XRTableCell TableSimpleSQL;
        private XRTableCell TableInvliadSQL;
        private XRTableCell TriggersSimpleSQL;
        private XRTableCell TriggersInvliadSQL;
        private XRTableCell ViewsSimpleSQL;
        private XRTableCell ViewsInvliadSQL;
        private XRTableCell DatabaseComplexSQL;
        private XRTableCell DatabaseInvliadSQL;
        private XRTableCell DatabaseSimpleSQL;
        private XRTableCell DatabaseTotalSQL;
        private XRTableCell InlineTotalSQL;
        private XRTableCell ProceduresTotalSQL;
        private XRTableCell ScalarTotalSQL;
        private XRTableCell TableTotalSQL;
        private XRTableCell TriggersTotalSQL;
        private XRTableCell ViewsTotalSQL;
        private XRTableCell xrTableCell46;
        private XRTableCell DatabaseProblematicSQL;
        private XRTableCell TraceFileProblematicSQL;
        private XRTableCell TraceFileSimpleSQL;
        private XRTableCell TraceFileInvliadSQL;
        private XRTableCell TraceFileTotalSQL;
        private XRTableCell TraceTableProblematicSQL;
        private XRTableCell TraceTableSimpleSQL;
        private XRTableCell TraceTableInvliadSQL;
        private XRTableCell TraceTableTotalSQL;
        private XRTableCell TraceFileComplexSQL;
        private XRTableCell TraceTableComplexSQL;
        private XRTableCell tbcSQLProfilerCount;
        private XRTableCell SQLProfilerPorblematicSQL;
        private XRTableCell SQLProfilerComplexSQL;
        private XRTableCell SQLProfilerSimpleSQL;
        private XRTableCell SQLProfilerInvliadSQL;
        private XRTableCell tbcTextCount;
        private XRTableCell TextProblematicSQL;
        private XRTableCell TextComplexSQL;
        private XRTableCell TextSimpleSQL;
        private XRTableCell TextInvliadSQL;
        private XRTableCell tbcCobolCount;
        private XRTableCell CobolProblematicSQL;
        private XRTableCell CobolComplexSQL;
        private XRTableCell CobolSimpleSQL;
        private XRTableCell CobolInvliadSQL;
        private XRTableCell SourceCodeProblematicSQL;
        private XRTableCell SourceCodeComplexSQL;
        private XRTableCell SourceCodeSimpleSQL;
        private XRTableCell SourceCodeInvliadSQL;
        private XRTableCell SourceCodeTotalSQL;
        private XRTableCell PAProblematicSQL;
        private XRTableCell PAComplexSQL;
        private XRTableCell PASimpleSQL;
        private XRTableCell PAInvliadSQL;
        private XRTableCell PATotalSQL;
        private XRTableCell ProblematicTotalSQL;
        private XRTableCell ComplexTotalSQL;
        private XRTableCell SimpleTotalSQL;
        private XRTableCell InvliadTotalSQL;
        private XRTableCell JobTypeTotalSQL;
        private GroupHeaderBand GroupHeader5;
        private XRPanel panPA;
        private XRChart chtDatabase;
        private XRChart chtSQLProfiler;
        private XRChart chtSummary;
        private XRChart chtSourceCode;
        private XRLabel lblPA;
        private XRPictureBox picSQLOptimizer;
        private TopMarginBand topMarginBand1;
        private BottomMarginBand bottomMarginBand1;


        /// <summary>
        /// Takes the group whose figures the report prints. Every later handler reads this one
        /// object rather than a bound data source.
        /// </summary>
        public frmGroupSummaryReport( Group aGroupSummary )
        {
            // Set before InitializeComponent and the other setup calls, so the group is in place
            // before any further initialization runs.
            FGroupSummary = aGroupSummary;
            InitializeComponent();
            // Report name is the export-name resource, a space, then today's long date formatted
            // in the current culture at construction time.
            Name = C_ExportFileName + " " + DateTime.Now.ToLongDateString();
            SetVisibilityAndLocation();

            //Load fonts for Non-Latin languages
            if (!DesignMode)
            {
                // Controls named here keep their own font when the custom font is applied. The
                // strings must exactly match the control names: product title, logo, report title
                // and date labels.
                ReportUIComponent_NoCustomFontNeeded.Add("lblSQLOptimizer");
                ReportUIComponent_NoCustomFontNeeded.Add("xrPictureBox2");
                ReportUIComponent_NoCustomFontNeeded.Add("lblForSQLSvr");
                ReportUIComponent_NoCustomFontNeeded.Add("lblGroupReportTitle");
                ReportUIComponent_NoCustomFontNeeded.Add("lblDate");
                ReportUIComponent_NoCustomFontNeeded.Add("lblDateValue");
                // Subscribes the report to the group-summary font and then applies the current
                // font at once, so it is already in effect when the report is first shown.
                CustomFontUtil.Subscribe(CustomFontUserType.GroupSummaryReport, this);
                UseCustomFont(CustomFontUserType.GroupSummaryReport, CustomFontUtil.GetFont(CustomFontUserType.GroupSummaryReport));
            }
        }

        /// <summary>
        /// Sets the header date and resizes its label to fit the text while keeping the label's
        /// right edge fixed. The caption label moves by the same amount so it stays beside the
        /// value.
        /// </summary>
        private void ReportHeader_BeforePrint( object sender, PrintEventArgs e )
        {
            // The date is taken at print time, not at construction, so it can differ from the date
            // in the report's Name.
            lblDateValue.Text = DateTime.Now.ToLongDateString();

            //Calcuate the right position for Label lblDateValue
            int StrLen;
            // The logo's image supplies a Graphics object only for measuring text, so the picture
            // box must hold an image.
            using (Graphics g = Graphics.FromImage( picSQLOptimizer.Image ))
            {
                // Width is the measured text width rounded up plus 5 units of padding. For
                // example, a measured 120.3 becomes 121 + 5 = 126.
                StrLen = (int) Math.Ceiling( g.MeasureString( lblDateValue.Text, lblDateValue.Font ).Width ) + 5;
            }
            Size DateValueSize = lblDateValue.Size;
            Point DateValueLocation = lblDateValue.Location;
            // Only the width changes; the original height is kept.
            lblDateValue.Size = new Size( StrLen, DateValueSize.Height );
            // Shifts the left edge by the old width minus the new width. With a width of 200 and
            // StrLen 126, the label moves 74 to the right and its right edge stays where it was.
            // If the text is wider than the label, the difference is negative and the label moves
            // left.
            lblDateValue.Location = new Point( DateValueLocation.X + ( DateValueSize.Width - StrLen ), DateValueLocation.Y );
            // Moves the caption by the same 74 so the gap between caption and value stays the
            // same.
            lblDate.Location = new Point( lblDate.Location.X + ( DateValueSize.Width - StrLen ), lblDate.Location.Y );

        }

        /// <summary>
        /// Fills the group name, modified date, scan dates and description cells each time the
        /// group info band prints.
        /// </summary>
        private void dtlGroupInfo_BeforePrint( object sender, PrintEventArgs e )
        {
            tbcGroupNameValue.Text = FGroupSummary.GroupName;
            // The date is formatted with the current culture's default date and time pattern.
            tbcModifiedDateValue.Text = FGroupSummary.ModifyDT.ToString();
            // A first-scan date equal to either the Delphi minimum date or DateTime.MinValue
            // counts as "never scanned". In that case both date cells show the not-scanned text.
            // The last-scan date is not checked separately.
            if (!TCommon.IsDelphiMinDateTime( FGroupSummary.FirstScannedDate ) && ( FGroupSummary.FirstScannedDate != DateTime.MinValue ))
            {
                tbcFirstScannedValue.Text = FGroupSummary.FirstScannedDate.ToString();
                tbcLastScannedValue.Text = FGroupSummary.LastScannedDate.ToString();
            }
            else
            {
                tbcFirstScannedValue.Text = rcScanner.NoJobScanned;
                tbcLastScannedValue.Text = rcScanner.NoJobScanned;
            }
            lblUserCommentValue.Text = FGroupSummary.Description;
        }

        /// <summary>
        /// Writes the four job status counts and the total, then either fills the chart or switches
        /// it to its no-data display.
        /// </summary>
        private void dtlJobsStatus_BeforePrint( object sender, PrintEventArgs e )
        {
            // "N0" adds group separators and no decimals, so 1234 prints as "1,234" under an
            // English culture.
            xrJobsCompletedValue.Text = FGroupSummary.JobsCompleted.ToString( "N0" );
            tbcJobsAbortValue.Text = FGroupSummary.JobsAborted.ToString( "N0" );
            tbcJobsErrorValue.Text = FGroupSummary.JobsWithError.ToString( "N0" );
            tbcJobsNotScannedValue.Text = FGroupSummary.JobsNotScanned.ToString( "N0" );
            tbcJobsTotalValue.Text = FGroupSummary.TotalNumberOfJobs.ToString( "N0" );
            // The test uses the stored TotalNumberOfJobs, not the sum of the four counts. For
            // example, a total of 0 shows the no-data chart even if a status count is nonzero.
            if (FGroupSummary.TotalNumberOfJobs <= 0)
            {
                // For an empty group, the real series is hidden and the named "serNoData" series
                // shows a resource message as its label. The chart gets the no-data palette and
                // the legend is turned off.
                chtJobsStatus.Series[ 0 ].Visible = false;
                chtJobsStatus.Visible = true;
                chtJobsStatus.PaletteName = rcScanner.ColorNoDataForChart;
                Series NoData = chtJobsStatus.GetSeriesByName( "serNoData" );
                chtJobsStatus.Legend.Visible = false;
                NoData.Label.Visible = true;
                NoData.Visible = true;
                NoData.PointOptions.Pattern = rcScanner.NoDataforChart;
            }
            else
            {
                chtJobsStatus.Series[ 0 ].Visible = true;
                // Point indexes 0 to 3 must follow the designer's point order: completed, aborted,
                // error, not scanned. Only each point's first value is replaced.
                chtJobsStatus.Series[ 0 ].Points[ 0 ].Values[ 0 ] = FGroupSummary.JobsCompleted;
                chtJobsStatus.Series[ 0 ].Points[ 1 ].Values[ 0 ] = FGroupSummary.JobsAborted;
                chtJobsStatus.Series[ 0 ].Points[ 2 ].Values[ 0 ] = FGroupSummary.JobsWithError;
                chtJobsStatus.Series[ 0 ].Points[ 3 ].Values[ 0 ] = FGroupSummary.JobsNotScanned;
            }
        }

        /// <summary>
        /// Same pattern as the job status band, but for SQL counts by classification, with its own
        /// no-data message.
        /// </summary>
        private void detailSQLClassification_BeforePrint( object sender, PrintEventArgs e )
        {
            tbcSQLProblematicValue.Text = FGroupSummary.ProblematicSQLCount.ToString( "N0" );
            tbcSQLComplexValue.Text = FGroupSummary.ComplexSQLCount.ToString( "N0" );
            tbcSQLSimpleValue.Text = FGroupSummary.SimpleSQLCount.ToString( "N0" );
            tbcSQLInvalidValue.Text = FGroupSummary.InvalidSQLCount.ToString( "N0" );
            tbcSQLTotalValue.Text = FGroupSummary.TotalNumberOfSQL.ToString( "N0" );
            // Empty is decided by TotalNumberOfSQL being zero or less, not by the four category
            // counts.
            if (FGroupSummary.TotalNumberOfSQL <= 0)
            {
                chtClassify.Series[ 0 ].Visible = false;
                chtClassify.Visible = true;
                chtClassify.PaletteName = rcScanner.ColorNoDataForChart;
                Series NoData = chtClassify.GetSeriesByName( "serNoData" );
                chtClassify.Legend.Visible = false;
                NoData.Label.Visible = true;
                NoData.Visible = true;
                // Uses the classification-specific no-data message rather than the generic one
                // used by the job status chart.
                NoData.PointOptions.Pattern = rcScanner.NoDataforSQLClassfication;
            }
            else
            {
                chtClassify.Series[ 0 ].Visible = true;
                // Point order is problematic, complex, simple, invalid, matching the table rows
                // above.
                chtClassify.Series[ 0 ].Points[ 0 ].Values[ 0 ] = FGroupSummary.ProblematicSQLCount;
                chtClassify.Series[ 0 ].Points[ 1 ].Values[ 0 ] = FGroupSummary.ComplexSQLCount;
                chtClassify.Series[ 0 ].Points[ 2 ].Values[ 0 ] = FGroupSummary.SimpleSQLCount;
                chtClassify.Series[ 0 ].Points[ 3 ].Values[ 0 ] = FGroupSummary.InvalidSQLCount;
            }
        }

        /// <summary>
        /// Runs five fill routines in a fixed order each time the job type band prints: summary,
        /// database objects, profiler, source code, then the repository job section.
        /// </summary>
        private void detailrptJobType_BeforePrint( object sender, PrintEventArgs e )
        {
            initSummaryData();
            initDatabaseData();
            initSQLProfilerData();
            initSourceCodeData();
            initPAData();
        }

        /// <summary>
        /// Returns the item count for one general job type by adding its sub-category counts from
        /// FGroupSummary. The result is a double, so the integer counts are widened before they are
        /// returned.
        /// </summary>
        private double getJobTypeCountByGeneralType( TCommonScanJobType jobType )
        {
            double total = 0;
            switch (jobType)
            {
                // Database objects add six counts. For example, inline 2, procedures 5, scalar 1,
                // table 0, trigger 3 and view 4 total 15.
                case TCommonScanJobType.ScanJobType_DatabaseObject:
                    total = FGroupSummary.DBObjectInlineFunctionCount;
                    total += FGroupSummary.DBObjectProcedureCount + FGroupSummary.DBObjectScalarCount;
                    total += FGroupSummary.DBObjectTableCount + FGroupSummary.DBObjectTriggerCount;
                    total += FGroupSummary.DBObjectViewCount;
                    break;

                case TCommonScanJobType.ScanJobType_SQLProfiler:
                    // Profiler jobs combine trace files and trace tables.
                    total = FGroupSummary.TraceFileCount + FGroupSummary.TraceTableCount;
                    break;

                case TCommonScanJobType.ScanJobType_File:
                    // File jobs combine text files and COBOL files.
                    total = FGroupSummary.TextFileCount + FGroupSummary.CobolFileCount;
                    break;

                case TCommonScanJobType.ScanJobType_QuestPARepository:
                    total = FGroupSummary.PAJobCount;
                    break;
            }

            return total;
        }
    }
}
