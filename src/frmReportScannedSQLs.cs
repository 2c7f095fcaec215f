/*
 * Builds a printable DevExpress report for one scan job. The report header holds job details,
 * connection details, user comments, and a classification table with a pie chart, and the detail
 * band prints once per scanned SQL statement. The constructor reads the scanner settings held in
 * TParaScan and hides, removes and shifts the optional detail sections before any data arrives. A
 * caller then assigns ReportJob, which binds the job's SQL list as the data source and fills the
 * header cells, in turn parsing the job's connection profile through ConnectionString. While
 * printing, BeforePrint handlers read the current TSQL row to fill each section, and the plan
 * subreport's AfterPrint handler restacks the sections below it, while page-setup changes made in
 * the printing system are copied back and the document is rebuilt.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Threading;
using System.Reflection;
using System.Resources;
using System.ComponentModel;
using DevExpress.XtraPrinting;
using DevExpress.XtraCharts;
using DevExpress.XtraReports.UI;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.DevExpressCtrls;
using Quest.Tuning.SQLSvr.Common;
using Quest.Tuning.SQLSvr.Business.Common;
using Quest.Tuning.SQLSvr.Common.Shared;
using Quest.Tuning.SQLSvr.ConnectionPoolWrapper;

namespace Quest.Tuning.SQLSvr.Scanner
{
	/// <summary>
	/// The header handler and the chart label handler both read FJob, so ReportJob must be assigned
	/// before the document is created.
	/// </summary>
	public class frmReportScannedSQLs : DevExpressXtraReport
	{
        /// <summary>
        /// Vertical gap, in report units, left between one section's bottom edge and the next
        /// section's top when sections are restacked after the plan subreport prints.
        /// </summary>
        private const int SpaceSeparate = 30;
        private const int ValueSpaceSeparate = 10;
        /// <summary>
        /// Prefix of the report Name, which the constructor completes with the current long date.
        /// </summary>
        private string C_ExportFileName = "Scanned Job Report";
		/// <summary>
		/// Job shown by the report; set only through ReportJob and read later by
		/// ReportHeader_BeforePrint and by the chart label handler.
		/// </summary>
		private ScanJob FJob = null;
        private string FConnectionString = null;
        private TCommonScanJobType FJobType;
        /// <summary>
        /// Image mode read from the scanner settings at construction and handed to the plan
        /// subreport for every row.
        /// </summary>
        private TPlanImageMode ImgMode;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        private XRLabel lblSQLOptimizer;
        private XRLabel lblScannerReport;
        private ReportHeaderBand ReportHeader;
        private XRLabel lblSQLText;
        private XRPageInfo xrPageInfo1;
        private XRLabel lblClassification;
        private XRLabel lblClassificationValue;
        private XRLabel lblSQLPosValue;
        private XRLabel lblConnectionInfo;
        private XRTable tbConnectionInfo;
        private XRTableRow xrTableRow1;
        private XRTableCell tbcUserName;
        private XRTableCell tbcUserNameValue;
        private XRTableRow xrTableRow2;
        private XRTableCell tbcConnectAs;
        private XRTableCell tbcConnectAsValue;
        private XRTableRow xrTableRow4;
        private XRTableCell tbcSchema;
        private XRTableCell tbcSchemaValue;
        private XRTableRow xrTableRow5;
        private XRTableCell tbcHostString;
        private XRTableCell tbcHostStringValue;
        private XRLabel lblUserComments;
        private XRLabel lblUserCommentsValue;
        private XRLabel lblExecutionPlan;
        private XRLabel lblConvertedSQLText;
        private XRLabel lblConvertedSQL;
        private XRLabel lblOriginalSQL;
        private XRLabel lblForSQLSvr;
        private XRLabel lblDateValue;
        private XRLabel xrLabel1;
        private XRTableRow xrTableRow10;
        private XRTableCell tbcDatabse;
        private XRTableCell tbcDatabaseValue;
        private XRPictureBox picSQLOptimizer;
        private XRLabel lblDate;
        private XRPictureBox xrPictureBox1;
        private XRLabel lblTempTable;
        private XRLabel lblTempTableValue;
        private XRLabel lblPAInformation;
        private XRLabel lblQuest;
        private XRLabel lblSqlPosition;
        private XRTable tbPAInformation;
        private XRTableRow xrTableRow11;
        private XRTableCell xrTableCell1;
        private XRTableCell tbcPAInstanceName;
        private XRTableRow xrTableRow12;
        private XRTableCell xrTableCell3;
        private XRTableCell tbcPAHostName;
        private XRTableRow xrTableRow13;
        private XRTableCell xrTableCell5;
        private XRTableCell tbcPAOSUserName;
        private XRTableRow xrTableRow14;
        private XRTableCell xrTableCell7;
        private XRTableCell tbcPAProgramName;
        private XRPageBreak xrPageBreak1;
        private XRPanel panSQLClassification;
        private XRLabel lblNumOfSQLByClassification;
        private XRLabel lblByClassification;
        private XRTable tblClassification;
        private XRTableRow xrTableRow15;
        private XRTableCell tbcSQLClassification;
        private XRTableCell tbcNumOfSQL;
        private XRTableRow xrTableRowSimple;
        private XRTableCell tbcSQLSimpleLabel;
        private XRTableCell tbcSQLSimpleValue;
        private XRTableRow xrTableRowComplex;
        private XRTableCell tbcSQLComplexLabel;
        private XRTableCell tbcSQLComplexValue;
        private XRTableRow xrTableRowProblematic;
        private XRTableCell tbcSQLProblematicLabel;
        private XRTableCell tbcSQLProblematicValue;
        private XRTableRow xrTableRowInvalid;
        private XRTableCell tbcSQLInvalidLabel;
        private XRTableCell tbcSQLInvalidValue;
        private XRTableRow xrTableRow20;
        private XRTableCell tbcSQLTotalLabel;
        private XRTableCell tbcSQLTotalValue;
        private XRTable xrTable1;
        private XRTableRow xrTableRow3;
        private XRTableCell tbcJobTypeKey;
        private XRTableCell tbcJobTypeValue;
        private XRTableRow xrTableRow16;
        private XRTableCell tbcJobNameKey;
        private XRTableCell tbcJobNameValue;
        private XRTableRow xrTableRow9;
        private XRTableCell tbcDuplicateSQLKey;
        private XRTableCell tbcElimatedDuplicateValue;
        private XRTableRow xrTableRow8;
        private XRTableCell tbcScannedKey;
        private XRTableCell tbcScannedValue;
        private XRTableRow xrTableRow7;
        private XRTableCell tbcDurationKey;
        private XRTableCell tbcDurationValue;
        private XRTableRow xrTableRow6;
        private XRTableCell tbcSizeKey;
        private XRTableCell tbcSizeValue;
        private XRTable xrTableForPAName;
        private XRTableRow xrTableRow17;
        private XRTableCell tbcJobConnectionKey;
        private XRTableCell tbcJobConnectionValue;
        private XRTableRow xrTableRow18;
        private XRTableCell tbcPADatabaseKey;
        private XRTableCell tbcPADatabaseValue;
        private XRTableRow xrTableRow19;
        private XRTableCell tbcInstanceNameKey;
        private XRTableCell tbcInstanceNameValue;
        private XRTableRow xrTableRow21;
        private XRTableCell tbcHostNameKey;
        private XRTableCell tbcHostNameValue;
        private XRTableRow xrTableRow22;
        private XRTableCell tbcOSUserNameKey;
        private XRTableCell tbcOSUserNameValue;
        private XRTableRow xrTableRow23;
        private XRTableCell tbcProgramNameKey;
        private XRTableCell tbcProgramNameValue;
        private XRTableRow xrTableRow24;
        private XRTableCell tbcExecutionStartTimeKey;
        private XRTableCell tbcExecutionStartTimeValue;
        private XRTableRow xrTableRow25;
        private XRTableCell tbcExecutionEndTimeKey;
        private XRTableCell tbcExecutionEndTimeValue;
        private XRTableRow xrTableRow26;
        private XRTableCell tbcRecordRetrievalKey;
        private XRTableCell tbcRecordRetrievalValue;
        private TopMarginBand topMarginBand1;
        private BottomMarginBand bottomMarginBand1;
        private XRChart chtClassify;
        private XRSubreport subreportScenarioPlan;
        private XRLabel lblSQLNameValue;
        private XRLabel lblSQLName;

		public frmReportScannedSQLs()
		{
			// Read once before InitializeComponent, so the mode stays fixed for the life of this
			// report even if the setting changes later.
			ImgMode = TParaScan.Instance.ResolutionJobReportImageModeSelectedValue.Value;
            //
			// Required for Windows.Forms Class Composition Designer support
			//
			InitializeComponent();
            // The name is the fixed prefix, a space and today's date in the current culture's long
            // date format.
            Name = C_ExportFileName + " " + DateTime.Now.ToLongDateString();
            PaperKind = PrintingSystem.PageSettings.PaperKind;

            // Must run after InitializeComponent, because it hides, moves and removes the
            // designer-created detail controls according to the settings.
            SetVisibilityAndLocation();

            // Detail_BeforePrint casts ReportSource back to rpExecutionPlan, so the source has to
            // be of this type.
            subreportScenarioPlan.ReportSource = new rpExecutionPlan();
            // Both events route to ChangeReportSettings, which copies the new page setup into the
            // report and regenerates the document.
            PrintingSystem.AfterMarginsChange += new DevExpress.XtraPrinting.MarginsChangeEventHandler(PrintingSystem_AfterMarginsChange);
            PrintingSystem.PageSettingsChanged += new EventHandler(PrintingSystem_PageSettingsChanged);

            // The font setup is skipped while the report is open in the designer.
            if (!DesignMode)
            {
                // Registers these header controls' names in a list shared through the base class
                // before the report-UI font is applied below.
                DevExpressXtraReport.ReportUIComponent_NoCustomFontNeeded.Add(lblQuest.Name);
                DevExpressXtraReport.ReportUIComponent_NoCustomFontNeeded.Add(lblSQLOptimizer.Name);
                DevExpressXtraReport.ReportUIComponent_NoCustomFontNeeded.Add(xrPictureBox1.Name);
                DevExpressXtraReport.ReportUIComponent_NoCustomFontNeeded.Add(lblForSQLSvr.Name);
                DevExpressXtraReport.ReportUIComponent_NoCustomFontNeeded.Add(lblScannerReport.Name);
                DevExpressXtraReport.ReportUIComponent_NoCustomFontNeeded.Add(lblDate.Name);
                DevExpressXtraReport.ReportUIComponent_NoCustomFontNeeded.Add(lblDateValue.Name);

                CustomFontUtil.Subscribe(CustomFontUserType.ReportUI, this);
                // Registers the report with CustomFontUtil and then applies the current report-UI
                // font to it.
                this.UseCustomFont(CustomFontUserType.ReportUI, CustomFontUtil.GetFont(CustomFontUserType.ReportUI));

                // The two SQL text labels take the separate SQL text font; when GetFont returns
                // null they keep the font they already have.
                Font fontSQLText = CustomFontUtil.GetFont(CustomFontUserType.SQLText);
                if (fontSQLText != null)
                {
                    lblSQLText.Font = fontSQLText;
                    lblConvertedSQLText.Font = fontSQLText;
                }
            }
        }

        void PrintingSystem_PageSettingsChanged(object sender, EventArgs e)
        {
            ChangeReportSettings(sender);
        }

        void PrintingSystem_AfterMarginsChange(object sender, MarginsChangeEventArgs e)
        {
            ChangeReportSettings(sender);
        }

        /// <summary>
        /// Assumes sender is a PrintingSystem; the cast yields null for anything else, and the
        /// first use of ps would then throw.
        /// </summary>
        void ChangeReportSettings(object sender)
        {
            PrintingSystem ps = sender as PrintingSystem;
            bool isChanged = false;
            int newWidth, oldWidth;
            Band bandTemp;
            Rectangle rect = ps.PageBounds;

            newWidth = rect.Width - ps.PageMargins.Left - ps.PageMargins.Right;
            oldWidth = PageWidth - base.Margins.Left - base.Margins.Right;

            // isChanged becomes true as soon as any band holds at least one control, so with the
            // designer layout the settings below are copied every time.
            foreach (Band band in this.Report.Bands)
            {
                bandTemp = band;
                foreach (XRControl xrCtrl in bandTemp.Controls)
                {
                    isChanged = true;
                }
            }

            if (isChanged)
            {
                // Margins, paper kind, paper name and orientation are copied from the printing
                // system so the report's own page setup matches what was chosen in the preview.
                base.Margins.Top = ps.PageMargins.Top;
                base.Margins.Bottom = ps.PageMargins.Bottom;
                base.Margins.Left = ps.PageMargins.Left;
                base.Margins.Right = ps.PageMargins.Right;

                base.PaperKind = ps.PageSettings.PaperKind;
                base.PaperName = ps.PageSettings.PaperName;
                base.Landscape = ps.PageSettings.Landscape;

                // Rebuilds the pages with the new setup; the BeforePrint handlers run again during
                // this rebuild.
                base.CreateDocument();
            }
        }

        /// <summary>
        /// Stretches a label across the printable width less a fixed 25; with the designer's 1169
        /// page width and 65 margins that is 1169 - 65 - 65 - 25 = 1014.
        /// </summary>
        private void SyncControlWidthWithPageWidth(XRControl aControl)
        {
            aControl.Width = base.PageWidth - base.Margins.Left - base.Margins.Right - 25;
        }

        /// <summary>
        /// Write-only; splits the connection string into user name, host and authentication mode,
        /// shows them in the connection table, and keeps the raw string in FConnectionString.
        /// </summary>
        public string ConnectionString
        {
            set
            {
                this.FConnectionString = value;

                string strHostString = string.Empty;
                string strUserName = string.Empty;
            
                SQLSvrAuthMode sqlsvrAuthMode = SQLSvrAuthMode.Unknown;
                TConnectionManager.ReverseConnectionString(FConnectionString, out strUserName, out strHostString, out sqlsvrAuthMode);

                tbcHostStringValue.Text = strHostString;
                // The enum member name itself is printed, not a translated caption.
                tbcConnectAsValue.Text = sqlsvrAuthMode.ToString();
                tbcUserNameValue.Text = strUserName;

            }
        }
        /// <summary>
        /// Write-only; must be assigned before the document is generated.
        /// </summary>
        public ScanJob ReportJob
        {
            set
            {
                FJob = value;
                // A job with no SQL statements gets no data source and a hidden detail band, so
                // only the header pages print.
                if (FJob.SQLs.Count == 0)
                {
                    Detail.Visible = false;
                }
                else
                {
                    this.DataSource = FJob.SQLs;
                    // Binds each row's original SQL text to lblSQLText; lblSQLText_BeforePrint
                    // also sets this label's text for the current row.
                    lblSQLText.DataBindings.Add("Text", this.DataSource, "OriginalSQL.SQLText");
                }
                // The header is filled for empty and non-empty jobs alike.
                this.SetReportJobInfo(FJob);
            }
        }

        /// <summary>
        /// Fills every header cell from the job. It covers job type and subtype, database and
        /// schema with localized defaults, the connection table, and a name or location line chosen
        /// by job type. It also fills the duplicate flag, scan time, size, duration and comments.
        /// </summary>
        private void SetReportJobInfo(ScanJob aJobInfo)
        {
            TCommonScanJobType jobType = aJobInfo.JobType;
            FJobType = jobType;
            TCommonScanJobSubType jobSubType = aJobInfo.JobSubType;
            string userName = aJobInfo.ParsingSchema;
            string parsingDatabase = aJobInfo.ParsingDatabase;
            string connectionProfile = aJobInfo.ConnectionProfile;

            tbcJobTypeValue.Text = TScanJobType_LangTran.Text(jobType, Thread.CurrentThread.CurrentUICulture);

            // An assigned subtype is folded into the job type cell through the resource format
            // string, together with the translated type text.
            if (jobSubType != TCommonScanJobSubType.ScanJobSubType_NOTAssigned)
            {
                tbcJobTypeValue.Text = string.Format(rcScanner.Report_JobTypeFormat, tbcJobTypeValue.Text, TScanJobSubType_LangTran.Text(jobSubType, Thread.CurrentThread.CurrentUICulture));
            }

            // Empty or null database and schema values fall back to localized captions from the
            // scanner resources.
            if (string.IsNullOrEmpty(parsingDatabase))
            {
                tbcDatabaseValue.Text = this.LangTran("DefaultDatabase");
            }
            else
            {
                tbcDatabaseValue.Text = parsingDatabase;
            }           
            if (string.IsNullOrEmpty(userName))
            {
                tbcSchemaValue.Text = this.LangTran("DefaultSchema");
            }
            else
            {
               tbcSchemaValue.Text = userName;
            }
            
            // Only a profile that is not the empty string is parsed; otherwise the connection
            // table keeps its designer text.
            if (connectionProfile != string.Empty)
            {
               ConnectionString = connectionProfile;
            }

            switch (jobType)
            {
                // File jobs and trace-file jobs show location and name through the file path
                // format; trace-table and database-object jobs use the object path format.
                case TCommonScanJobType.ScanJobType_File:
                   tbcJobNameValue.Text = string.Format(rcScanner.GroupList_FilePathFormat, aJobInfo.Location, aJobInfo.Name);
                   break;
                case TCommonScanJobType.ScanJobType_SQLProfiler:
                   // A profiler job whose subtype is neither trace file nor trace table leaves the
                   // job name cell unchanged.
                   switch (jobSubType)
                   {
                       case TCommonScanJobSubType.ScanJobSubType_TraceFile:
                           tbcJobNameValue.Text = string.Format(rcScanner.GroupList_FilePathFormat, aJobInfo.Location, aJobInfo.Name);
                           break;
                       case TCommonScanJobSubType.ScanJobSubType_TraceTable:
                           tbcJobNameValue.Text = string.Format(rcScanner.GroupList_ObjectPathFormat, aJobInfo.Location, aJobInfo.Name);
                           break;
                   }
                   break;

                case TCommonScanJobType.ScanJobType_DatabaseObject:
                   tbcJobNameValue.Text = string.Format(rcScanner.GroupList_ObjectPathFormat, aJobInfo.Location, aJobInfo.Name);
                   break;

                // Repository jobs replace the job name line with the nested xrTableForPAName
                // table. That table holds the repository connection, database, filters, time range
                // and retrieval rule.
                case TCommonScanJobType.ScanJobType_QuestPARepository:
                   tbcJobNameKey.Text = rcScanner.TReportPAJobNameCaption;
                   xrTableForPAName.Visible = true;
                   tbcJobNameValue.Text = string.Empty;
                   tbcJobConnectionValue.Text = TConnectionManager.ReverseConnectionString(aJobInfo.TelsanixPARepo_ConnectionProfileForPA);
                   tbcPADatabaseValue.Text = aJobInfo.TelsanixPARepo_PADatabase;
                   // A "%" filter value is shown as "<All>"; the replacement is written back into
                   // the job object itself, not only into the cell.
                   if (aJobInfo.TelsanixPARepo_InstanceName == "%")
                   {
                       aJobInfo.TelsanixPARepo_InstanceName = "<All>";
                   }
                   tbcInstanceNameValue.Text = aJobInfo.TelsanixPARepo_InstanceName;
                   if (aJobInfo.TelsanixPARepo_ServerName == "%")
                   {
                       aJobInfo.TelsanixPARepo_ServerName = "<All>";
                   }
                   tbcHostNameValue.Text = aJobInfo.TelsanixPARepo_ServerName;
                   if (aJobInfo.TelsanixPARepo_OSUserName == "%")
                   {
                       aJobInfo.TelsanixPARepo_OSUserName = "<All>";
                   }
                   tbcOSUserNameValue.Text = aJobInfo.TelsanixPARepo_OSUserName;

                   if (aJobInfo.TelsanixPARepo_ProgramName == "%")
                   {
                       aJobInfo.TelsanixPARepo_ProgramName = "<All>";
                   }
                   tbcProgramNameValue.Text = aJobInfo.TelsanixPARepo_ProgramName;
                   if (aJobInfo.TelsanixPARepo_InstanceName == "%")
                   {
                       aJobInfo.TelsanixPARepo_InstanceName = "<All>";
                   }
                   tbcInstanceNameValue.Text = aJobInfo.TelsanixPARepo_InstanceName;
                   // DateTime.MinValue marks an unset bound and is shown as the resource text for
                   // any time; other values use the default DateTime format.
                   if (aJobInfo.TelsanixPARepo_StartTime != DateTime.MinValue)
                   {
                       tbcExecutionStartTimeValue.Text = aJobInfo.TelsanixPARepo_StartTime.ToString();
                   } else
                   {
                       tbcExecutionStartTimeValue.Text = rcScanner.PAAnyTime;
                   }
                   if (aJobInfo.TelsanixPARepo_EndTime != DateTime.MinValue)
                   {
                       tbcExecutionEndTimeValue.Text = aJobInfo.TelsanixPARepo_EndTime.ToString();
                   } else
                   {
                       tbcExecutionEndTimeValue.Text = rcScanner.PAAnyTime;
                   }
                   // When a statistic is chosen, the text reads "Top", the row count and the
                   // statistic's display text; a row count of 20 gives "Top 20, " followed by that
                   // text. An empty statistic keeps "<All>".
                   string retrieval = "<All>";
                   if (aJobInfo.TelsanixPARepo_Statistic != "")
                   {
                       string sortBy = TSqlsvrCommon.GetPAStatisticDisplayText(aJobInfo.TelsanixPARepo_Statistic);
                       retrieval = string.Format("Top {0}, {1}", aJobInfo.TelsanixPARepo_RowCount, sortBy);
                   }
                   tbcRecordRetrievalValue.Text = retrieval;

                   break;
                // Any other job type shows the bare job name.
                default:
                    tbcJobNameValue.Text = aJobInfo.Name;
                   break;
            }




            int nElimatedDuplicate = 0;
            nElimatedDuplicate = aJobInfo.EliminSQL;
            // Only the value 1 counts as duplicates eliminated; 0 and every other value show the
            // false caption.
            if (nElimatedDuplicate == 1)
            {
                tbcElimatedDuplicateValue.Text = this.LangTran("TElimatedDuplicate_True");
            }
            else
            {
                tbcElimatedDuplicateValue.Text = this.LangTran("TElimatedDuplicate_False");
            }

            // Formatted with the full date-time pattern of the current UI culture rather than the
            // thread's formatting culture.
            tbcScannedValue.Text = aJobInfo.StartScanTime.ToString(Thread.CurrentThread.CurrentUICulture.DateTimeFormat.FullDateTimePattern);
            double dblJobSize = 0;            
            // A size of 0 leaves the designer text in the size cell.
            if (aJobInfo.JobSize != 0)
            {
                dblJobSize = Convert.ToDouble(aJobInfo.JobSize);
                // Below 1024 the size is shown in bytes. Otherwise it is divided by 1024 and
                // rounded by Convert.ToInt32, which rounds halves to even, so 1536 bytes and 2560
                // bytes both give 2, followed by the larger unit.
                if (dblJobSize < 1024)
                {
                    tbcSizeValue.Text = dblJobSize.ToString("N0") + rcScanner.FileUnit_Byte;                    
                }
                else
                {
                    tbcSizeValue.Text = Convert.ToInt32(dblJobSize / 1024).ToString("N0") + rcScanner.FileUnit;
                }
            }
            tbcDurationValue.Text = aJobInfo.DurationScanTime.ToString();

            lblUserCommentsValue.Text = aJobInfo.Comments;
        }

        /// <summary>
        /// Looks up a string in the scanner resources for the current UI culture, creating a new
        /// ResourceManager on every call; a missing key yields the empty string rather than null.
        /// </summary>
        private String LangTran(string aStr)
        {
            ResourceManager rm = new ResourceManager("Quest.Tuning.SQLSvr.Scanner.rcScanner", Assembly.GetExecutingAssembly());
            String strResult = rm.GetString(aStr, Thread.CurrentThread.CurrentUICulture);
            if (strResult != null)
            {
                return strResult;
            }

            return string.Empty;
        }

        /// <summary>
        /// Places aFront just below aCheckControl plus SpaceSeparate when aCheckControl is visible,
        /// otherwise at aDefaultTop, and moves aBehind by the same distance so the pair keeps its
        /// spacing. Example: front at 100, behind at 130 and a visible check control at top 50 with
        /// height 40 give front 120 and behind 150.
        /// </summary>
        private void AddTopBeforePrint(XRControl aCheckControl, XRControl aFront, XRControl aBehind, int aDefaultTop)
        {
            int nTop = aDefaultTop;
            if (aCheckControl.Visible)
            {
                nTop = aCheckControl.Top + aCheckControl.Height + SpaceSeparate;
            }
            int nOffset = aFront.Top;
            aFront.Top = nTop;
            aBehind.Top -= nOffset - aFront.Top;
        }

        /// <summary>
        /// Shifts every still-visible control in aControls by aFront.Top minus aBehind.Top. With
        /// the hidden section's label at top 300 and the label below it at 400, the offset is -100
        /// and the controls move up into the freed space; the same control passed twice gives an
        /// offset of 0.
        /// </summary>
        private void AddTop(List<XRControl> aControls, XRControl aFront, XRControl aBehind)
        {
            int nDiffOffset = aFront.Top - aBehind.Top;
            foreach (XRControl ctrlTemp in aControls)
            {
                if (ctrlTemp.Visible)
                {
                    ctrlTemp.Top += nDiffOffset;
                }
            }
        }


        /// <summary>
        /// Applies the report settings to the optional detail sections, walking them from the
        /// bottom of the band upward. Each section's controls join lstOtherControls before its
        /// check, so when a section is hidden, only the sections below it, already in the list, are
        /// moved up by AddTop.
        /// </summary>
        private void SetVisibilityAndLocation()
        {
            List<XRControl> lstOtherControls = new List<XRControl>();

            // SQL Classification
            if (!TParaScan.Instance.ReportJobChartSQLClassification.Value)
            {
                // The classification panel sits in the report header and is only hidden, never
                // moved or removed.
                panSQLClassification.Visible = false;
            }

            // Output reporting fields per user preference. Moving up displayed controls to fill space associated with hidden controls as necessary.
            // Sorted by the order in the Detail band from the bottom up
            lstOtherControls.Add(tbPAInformation);
            lstOtherControls.Add(lblPAInformation);
            // The repository section prints only when ReportJobSelectedPA and
            // ReportJobSQLPARepository are both true; as the bottom section nothing lies below it,
            // hence the zero-offset call.
            if ((!TParaScan.Instance.ReportJobSQLPARepository.Value && TParaScan.Instance.ReportJobSelectedPA.Value) || !TParaScan.Instance.ReportJobSelectedPA.Value) 
            {
                lblPAInformation.Visible = tbPAInformation.Visible = false;
                AddTop(lstOtherControls, lblPAInformation, lblPAInformation);
            }

            lstOtherControls.Add(lblSQLPosValue);
            lstOtherControls.Add(lblSqlPosition);
            // The position section prints only when ReportJobSelectedPA is false and
            // ReportJobSQLPosition is true, so it and the repository section never print together.
            if ((!TParaScan.Instance.ReportJobSQLPosition.Value && !TParaScan.Instance.ReportJobSelectedPA.Value) || TParaScan.Instance.ReportJobSelectedPA.Value)
            {
                lblSQLPosValue.Visible = lblSqlPosition.Visible = false;
                AddTop(lstOtherControls, lblSqlPosition, lblPAInformation);
            }

            lstOtherControls.Add(lblClassificationValue);
            lstOtherControls.Add(lblClassification);
            if (!TParaScan.Instance.ReportJobSQLClassifi.Value)
            {
                lblClassificationValue.Visible = lblClassification.Visible = false;
                AddTop(lstOtherControls, lblClassification, lblSqlPosition);
            }

            lstOtherControls.Add(lblTempTableValue);
            lstOtherControls.Add(lblTempTable);
            if (!TParaScan.Instance.ReportJobSQLTemptableDependency.Value)
            {
                lblTempTable.Visible = lblTempTableValue.Visible = false;
                AddTop(lstOtherControls, lblTempTable, lblClassification);
            }

            lstOtherControls.Add(subreportScenarioPlan);
            lstOtherControls.Add(lblExecutionPlan);
            if (!TParaScan.Instance.ReportJobSQLExecutionPlan.Value)
            {
                lblExecutionPlan.Visible = subreportScenarioPlan.Visible = false;
                AddTop(lstOtherControls, lblExecutionPlan, lblTempTable);
            }

            lstOtherControls.Add(lblConvertedSQLText);
            lstOtherControls.Add(lblConvertedSQL);
            if (!TParaScan.Instance.ReportJobSQLConversion.Value)
            {
                lblConvertedSQL.Visible = lblConvertedSQLText.Visible = false;
                AddTop(lstOtherControls, lblConvertedSQL, lblExecutionPlan);
            }

            lstOtherControls.Add(lblSQLText);
            lstOtherControls.Add(lblOriginalSQL);
            if (!TParaScan.Instance.ReportJobSQLText.Value)
            {
                lblOriginalSQL.Visible = lblSQLText.Visible = false;
                AddTop(lstOtherControls, lblOriginalSQL, lblConvertedSQL);
            }

            // Hidden controls are taken out of the Detail band, not just left invisible.
            foreach(XRControl ctrlTemp in lstOtherControls)
            {
                if (!ctrlTemp.Visible)
                {
                    Detail.Controls.Remove(ctrlTemp);
                }
            }

            // The position and repository sections exclude each other, so only the setting that
            // matches ReportJobSelectedPA counts when deciding whether any detail section remains.
            bool tryBlockCheck = false;
            if (TParaScan.Instance.ReportJobSelectedPA.Value)
            {
                tryBlockCheck = TParaScan.Instance.ReportJobSQLPARepository.Value;
            } else
            {
                tryBlockCheck = TParaScan.Instance.ReportJobSQLPosition.Value;
            }
            // With no optional section enabled the whole detail band is hidden, leaving only the
            // header pages.
            if (!tryBlockCheck && !TParaScan.Instance.ReportJobSQLClassifi.Value && !TParaScan.Instance.ReportJobSQLTemptableDependency.Value && !TParaScan.Instance.ReportJobSQLExecutionPlan.Value && !TParaScan.Instance.ReportJobSQLConversion.Value && !TParaScan.Instance.ReportJobSQLText.Value)
            { 
                Detail.Visible = false;
            }
            Detail.Height = 0;

        }
        #region Event Handle
        private void frmReportScannedSQLs_BeforePrint(object sender, PrintEventArgs e)
        {
           
        }
       
        private void imgExplainPlan_BeforePrint(object sender, PrintEventArgs e)
        {
         
        }

        private void DetailReport1_DataSourceRowChanged(object sender, DevExpress.XtraReports.UI.DataSourceRowEventArgs e)
        {
        }

        private void PageHeader_BeforePrint(object sender, PrintEventArgs e)
        {
        
        }        

        private void frmReportScannedSQLs_DataSourceRowChanged(object sender, DevExpress.XtraReports.UI.DataSourceRowEventArgs e)
        {

        }

        /// <summary>
        /// Runs once per SQL row before the band prints; a current row that is not a TSQL is
        /// skipped.
        /// </summary>
        private void Detail_BeforePrint(object sender, PrintEventArgs e)
        {            
            TSQL sql = this.Report.GetCurrentRow() as TSQL;
            if (sql == null)
                return;
            // The statement number is SQLID plus one, so SQLID 0 prints as 1 inside the localized
            // "SqlName" format.
            lblSQLNameValue.Text = string.Format(LangTran("SqlName"), (sql.SQLID + 1).ToString());
            // With the plan setting off the subreport is hidden again for each row; otherwise the
            // current row and image mode are handed to the plan subreport before it prints.
            if (!TParaScan.Instance.ReportJobSQLExecutionPlan.Value)
            {
                subreportScenarioPlan.Visible = false;
                return;
            }
            rpExecutionPlan subReportPlan = subreportScenarioPlan.ReportSource as rpExecutionPlan;
            subReportPlan.PassPlan(sql, ImgMode);

        }

        /// <summary>
        /// Shows the converted SQL stretched to the page width with two line breaks appended as
        /// trailing space; a null text prints a fixed English message instead. ConvertedSQL itself
        /// must not be null.
        /// </summary>
        private void lblConvertedSQLText_BeforePrint(object sender, PrintEventArgs e)
        {
            TSQL sql = this.Report.GetCurrentRow() as TSQL;
            if (sql == null)
                return;            
            TSQLText originalSqlText = sql.ConvertedSQL;
            if (originalSqlText.SQLText != null)
            {
                SyncControlWidthWithPageWidth(lblConvertedSQLText);
                lblConvertedSQLText.Text = sql.ConvertedSQL.SQLText + "\r\n\r\n";
            }
            else
            {
                lblConvertedSQLText.Text = "No conversion applied";
            }                   
        }

        /// <summary>
        /// Prints today's date and resizes the label to fit it while keeping its right edge fixed.
        /// A label 200 wide at X 800 whose text measures 149.3 becomes 150 + 5 = 155 wide at X 845,
        /// still ending at 1000, and lblDate moves by the same 45.
        /// </summary>
        private void lblDateValue_BeforePrint(object sender, PrintEventArgs e)
        {
            lblDateValue.Text = DateTime.Now.ToLongDateString();
            // The picture's image only supplies a Graphics surface for measuring the text with the
            // label's font.
            Graphics g = Graphics.FromImage(picSQLOptimizer.Image);
            int nWidth = (int)Math.Ceiling(g.MeasureString(lblDateValue.Text, lblDateValue.Font).Width) + 5;
            Size sz = lblDateValue.Size;
            Point pt = lblDateValue.Location;
            lblDateValue.Size = new Size(nWidth, sz.Height);
            lblDateValue.Location = new Point(pt.X + (sz.Width - nWidth), pt.Y);

            lblDate.Location = new Point(lblDate.Location.X + (sz.Width - nWidth), lblDate.Location.Y);
        }

        /// <summary>
        /// Follows the same width and spacing rules as the converted text, but a null original text
        /// prints nothing.
        /// </summary>
        private void lblSQLText_BeforePrint(object sender, PrintEventArgs e)
        {
            TSQL sql = this.Report.GetCurrentRow() as TSQL;
            if (sql == null)
                return;            
            TSQLText originalSqlText = sql.OriginalSQL;
            if (originalSqlText.SQLText != null)
            {
                SyncControlWidthWithPageWidth(lblSQLText);
                lblSQLText.Text = sql.OriginalSQL.SQLText + "\r\n\r\n";
            }
            else
            {
                lblSQLText.Text = string.Empty;
            }
        }

        private void panSQLClassification_BeforePrint(object sender, PrintEventArgs e)
        {
           
        }

        /// <summary>
        /// Replaces each pie slice label with its share of the job total to two decimals, so 3 of 8
        /// statements gives 37.50%. With a total of 0 or less the default label stays and no
        /// division is done.
        /// </summary>
        private void chtClassify_CustomDrawSeriesPoint(object sender, CustomDrawSeriesPointEventArgs e)
        {
            if (FJob.TotalSQLNum > 0)
            {
                double dblTotal = FJob.TotalSQLNum;
                e.LabelText = string.Format("{0:#0.00%}", e.SeriesPoint.Values[0] / dblTotal);
            }
        }

   
        /// <summary>
        /// Attached to the plan subreport's AfterPrint. Once the subreport has printed at its real
        /// height, the sections below it are restacked, each placed SpaceSeparate below the bottom
        /// of the nearest visible section above.
        /// </summary>
        private void panOrgPlan_AfterPrint(object sender, EventArgs e)
        {

            if (subreportScenarioPlan.Visible)
            {
                int nDefaultTop = 0;

                nDefaultTop = lblTempTable.Top;
                // The temp table label goes right under the subreport; its fallback is its own
                // current top.
                AddTopBeforePrint(subreportScenarioPlan, lblTempTable, lblTempTableValue, nDefaultTop);

                // From here the fallback top is the bottom of the last visible value control,
                // carried down the chain, so hidden sections leave no gap.
                nDefaultTop = subreportScenarioPlan.Top + subreportScenarioPlan.Height + SpaceSeparate;
                AddTopBeforePrint(lblTempTableValue, lblClassification, lblClassificationValue, nDefaultTop);

                if (lblTempTableValue.Visible)
                {
                    nDefaultTop = lblTempTableValue.Top + lblTempTableValue.Height + SpaceSeparate;
                }
                AddTopBeforePrint(lblClassificationValue, lblSqlPosition, lblSQLPosValue, nDefaultTop);

                if (lblClassificationValue.Visible)
                {
                    nDefaultTop = lblClassificationValue.Top + lblClassificationValue.Height + SpaceSeparate;
                }
                AddTopBeforePrint(lblSQLPosValue, lblPAInformation, tbPAInformation, nDefaultTop);
            } 
        }

        /// <summary>
        /// Lists each temp table's formatted SQL on its own line, or prints a fixed English message
        /// when the statement needs none.
        /// </summary>
        private void lblTempTableValue_BeforePrint(object sender, PrintEventArgs e)
        {
            TSQL sql = this.Report.GetCurrentRow() as TSQL;
            if (sql == null)
                return;

            String strTempTableValue = "";
            if (sql.TempTableList.Count != 0)
            {
                foreach (TTempTable item in sql.TempTableList)
                {
                    strTempTableValue += item.FormartedSQL + "\n";
                }
            }
            else
            {
                strTempTableValue = "Does not require any Temp Table";
            }

            this.lblTempTableValue.Text = strTempTableValue;
        }

        /// <summary>
        /// Shows the classification type name, then "\n\r", then the classification reason.
        /// </summary>
        private void lblClassificationValue_BeforePrint(object sender, PrintEventArgs e)
        {
            TSQL sql = this.Report.GetCurrentRow() as TSQL;
            if (sql == null)
                return;
            lblClassificationValue.Text = sql.ClassificationType.ToString();
            lblClassificationValue.Text = lblClassificationValue.Text + "\n\r" + sql.ClassificationReason;

        }

        private void lblSQLPosValue_BeforePrint(object sender, PrintEventArgs e)
        {
            TSQL sql = this.Report.GetCurrentRow() as TSQL;
            if (sql == null)
                return;

            String strSQLPosValue = "";
            if (sql.Line != -1 && sql.Col != -1)
            {
                strSQLPosValue = strSQLPosValue + string.Format("SQL is located at line {0}, column {1}.", sql.Line,
                                    sql.Col);
            }

            this.lblSQLPosValue.Text = strSQLPosValue;
        }

        private void tbPAInformation_BeforePrint(object sender, PrintEventArgs e)
        {
            TSQL sql = this.Report.GetCurrentRow() as TSQL;
            if (sql == null)
                return;

            // The PA cells are filled only when all four fields are non-empty; otherwise they are
            // cleared.
            if (sql.PARepInfo != null && sql.PARepInfo.InstanceName != "" && sql.PARepInfo.OSUserName != "" && sql.PARepInfo.ProgramName != "" && sql.PARepInfo.ServerName != "")
            {
                tbcPAInstanceName.Text = sql.PARepInfo.InstanceName;
                tbcPAHostName.Text = sql.PARepInfo.ServerName;
                tbcPAOSUserName.Text = sql.PARepInfo.OSUserName;
                tbcPAProgramName.Text = sql.PARepInfo.ProgramName;
            }
            else
            {
                // A null PARepInfo also lands here; clearing matters because these cells are
                // reused for every row and would otherwise keep the previous row's values.
                tbcPAInstanceName.Text = string.Empty;
                tbcPAHostName.Text = string.Empty;
                tbcPAOSUserName.Text = string.Empty;
                tbcPAProgramName.Text = string.Empty;
            }
        }

        /// <summary>
        /// Fills the classification table from the job's counters and drives the pie chart; FJob
        /// must already be set.
        /// </summary>
        private void ReportHeader_BeforePrint(object sender, PrintEventArgs e)
        {
            int nProblem = 0;
            int nComplex = 0;
            int nSimple = 0;
            int nInvalid = 0;
            int nTotal = 0;

            nProblem = FJob.ProblemSqlNum;
            nComplex = FJob.ComplexSqlNum;
            nSimple = FJob.SimpleSqlNum;
            nInvalid = FJob.InvalidSqlNum;
            nTotal = FJob.TotalSQLNum;

            // N0 formats with group separators and no decimals in the current culture, so 12345
            // prints as "12,345" under an English culture.
            tbcSQLSimpleValue.Text = nSimple.ToString("N0");
            tbcSQLComplexValue.Text = nComplex.ToString("N0");
            tbcSQLProblematicValue.Text = nProblem.ToString("N0");
            tbcSQLInvalidValue.Text = nInvalid.ToString("N0");
            tbcSQLTotalValue.Text = nTotal.ToString("N0");

            // With no statements the classification series is hidden and the single-point "No
            // Data" series is shown instead. That series uses the no-data palette, hides the
            // legend, and takes its label text from resources.
            if (FJob.TotalSQLNum <= 0)
            {
                chtClassify.Series[0].Visible = false;
                chtClassify.Visible = true;
                chtClassify.PaletteName = rcScanner.ColorNoDataForChart;
                Series series = chtClassify.Series[1];
                chtClassify.Legend.Visible = false;
                series.Label.Visible = true;
                series.PointOptions.Pattern = rcScanner.NoDataforSQLClassfication;
                series.Visible = true;
            }
            else
            {
                // The four points follow the designer order problematic, complex, simple, invalid,
                // so each count must go to the matching index; each point's value array holds one
                // entry, at index 0.
                chtClassify.Series[0].Visible = true;
                chtClassify.Series[1].Visible = false;
                chtClassify.Series[0].Points[0].Values.SetValue(nProblem, 0);
                chtClassify.Series[0].Points[1].Values.SetValue(nComplex, 0);
                chtClassify.Series[0].Points[2].Values.SetValue(nSimple, 0);
                chtClassify.Series[0].Points[3].Values.SetValue(nInvalid, 0);
            }
        }
        #endregion

        /// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only a managed dispose releases the designer component container; the base class
			// handles the rest.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#region Code Generated By XtraReports Designer
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmReportScannedSQLs));
            DevExpress.XtraCharts.SimpleDiagram simpleDiagram1 = new DevExpress.XtraCharts.SimpleDiagram();
            DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.PieSeriesLabel pieSeriesLabel1 = new DevExpress.XtraCharts.PieSeriesLabel();
            DevExpress.XtraCharts.PiePointOptions piePointOptions1 = new DevExpress.XtraCharts.PiePointOptions();
            DevExpress.XtraCharts.PiePointOptions piePointOptions2 = new DevExpress.XtraCharts.PiePointOptions();
            DevExpress.XtraCharts.SeriesPoint seriesPoint1 = new DevExpress.XtraCharts.SeriesPoint("Problematic SQL", new object[] {
            ((object)(0D))}, 2);
            DevExpress.XtraCharts.SeriesPoint seriesPoint2 = new DevExpress.XtraCharts.SeriesPoint("Complex SQL", new object[] {
            ((object)(0D))}, 1);
            DevExpress.XtraCharts.SeriesPoint seriesPoint3 = new DevExpress.XtraCharts.SeriesPoint("Simple SQL", new object[] {
            ((object)(10D))}, 0);
            DevExpress.XtraCharts.SeriesPoint seriesPoint4 = new DevExpress.XtraCharts.SeriesPoint("Invalid SQL", new object[] {
            ((object)(0D))}, 3);
            DevExpress.XtraCharts.PieSeriesView pieSeriesView1 = new DevExpress.XtraCharts.PieSeriesView();
            DevExpress.XtraCharts.Series series2 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.PieSeriesLabel pieSeriesLabel2 = new DevExpress.XtraCharts.PieSeriesLabel();
            DevExpress.XtraCharts.SeriesPoint seriesPoint5 = new DevExpress.XtraCharts.SeriesPoint("No Data", new object[] {
            ((object)(0D))}, 0);
            DevExpress.XtraCharts.PieSeriesView pieSeriesView2 = new DevExpress.XtraCharts.PieSeriesView();
            DevExpress.XtraCharts.PieSeriesLabel pieSeriesLabel3 = new DevExpress.XtraCharts.PieSeriesLabel();
            DevExpress.XtraCharts.PieSeriesView pieSeriesView3 = new DevExpress.XtraCharts.PieSeriesView();
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.lblSQLNameValue = new DevExpress.XtraReports.UI.XRLabel();
            this.lblSQLName = new DevExpress.XtraReports.UI.XRLabel();
            this.subreportScenarioPlan = new DevExpress.XtraReports.UI.XRSubreport();
            this.tbPAInformation = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow11 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.tbcPAInstanceName = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow12 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell3 = new DevExpress.XtraReports.UI.XRTableCell();
            this.tbcPAHostName = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow13 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell5 = new DevExpress.XtraReports.UI.XRTableCell();
            this.tbcPAOSUserName = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow14 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell7 = new DevExpress.XtraReports.UI.XRTableCell();
            this.tbcPAProgramName = new DevExpress.XtraReports.UI.XRTableCell();
            this.lblPAInformation = new DevExpress.XtraReports.UI.XRLabel();
            this.lblConvertedSQLText = new DevExpress.XtraReports.UI.XRLabel();
            this.lblConvertedSQL = new DevExpress.XtraReports.UI.XRLabel();
            this.lblOriginalSQL = new DevExpress.XtraReports.UI.XRLabel();
            this.lblExecutionPlan = new DevExpress.XtraReports.UI.XRLabel();
            this.lblSQLPosValue = new DevExpress.XtraReports.UI.XRLabel();
            this.lblSqlPosition = new DevExpress.XtraReports.UI.XRLabel();
            this.lblClassificationValue = new DevExpress.XtraReports.UI.XRLabel();
            this.lblClassification = new DevExpress.XtraReports.UI.XRLabel();
            this.lblTempTableValue = new DevExpress.XtraReports.UI.XRLabel();
            this.lblTempTable = new DevExpress.XtraReports.UI.XRLabel();
            this.lblSQLText = new DevExpress.XtraReports.UI.XRLabel();
            this.lblScannerReport = new DevExpress.XtraReports.UI.XRLabel();
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.lblSQLOptimizer = new DevExpress.XtraReports.UI.XRLabel();
            this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            this.xrPageInfo1 = new DevExpress.XtraReports.UI.XRPageInfo();
            this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.xrTable1 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow3 = new DevExpress.XtraReports.UI.XRTableRow();
            this.tbcJobTypeKey = new DevExpress.XtraReports.UI.XRTableCell();
            this.tbcJobTypeValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow16 = new DevExpress.XtraReports.UI.XRTableRow();
            this.tbcJobNameKey = new DevExpress.XtraReports.UI.XRTableCell();
            this.tbcJobNameValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableForPAName = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow17 = new DevExpress.XtraReports.UI.XRTableRow();
            this.tbcJobConnectionKey = new DevExpress.XtraReports.UI.XRTableCell();
            this.tbcJobConnectionValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow18 = new DevExpress.XtraReports.UI.XRTableRow();
            this.tbcPADatabaseKey = new DevExpress.XtraReports.UI.XRTableCell();
            this.tbcPADatabaseValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow19 = new DevExpress.XtraReports.UI.XRTableRow();
            this.tbcInstanceNameKey = new DevExpress.XtraReports.UI.XRTableCell();
            this.tbcInstanceNameValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow21 = new DevExpress.XtraReports.UI.XRTableRow();
            this.tbcHostNameKey = new DevExpress.XtraReports.UI.XRTableCell();
            this.tbcHostNameValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow22 = new DevExpress.XtraReports.UI.XRTableRow();
            this.tbcOSUserNameKey = new DevExpress.XtraReports.UI.XRTableCell();
            this.tbcOSUserNameValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow23 = new DevExpress.XtraReports.UI.XRTableRow();
            this.tbcProgramNameKey = new DevExpress.XtraReports.UI.XRTableCell();
            this.tbcProgramNameValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow24 = new DevExpress.XtraReports.UI.XRTableRow();
            this.tbcExecutionStartTimeKey = new DevExpress.XtraReports.UI.XRTableCell();
            this.tbcExecutionStartTimeValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow25 = new DevExpress.XtraReports.UI.XRTableRow();
            this.tbcExecutionEndTimeKey = new DevExpress.XtraReports.UI.XRTableCell();
            this.tbcExecutionEndTimeValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow26 = new DevExpress.XtraReports.UI.XRTableRow();
            this.tbcRecordRetrievalKey = new DevExpress.XtraReports.UI.XRTableCell();
            this.tbcRecordRetrievalValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow9 = new DevExpress.XtraReports.UI.XRTableRow();
            this.tbcDuplicateSQLKey = new DevExpress.XtraReports.UI.XRTableCell();
            this.tbcElimatedDuplicateValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow8 = new DevExpress.XtraReports.UI.XRTableRow();
            this.tbcScannedKey = new DevExpress.XtraReports.UI.XRTableCell();
            this.tbcScannedValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow7 = new DevExpress.XtraReports.UI.XRTableRow();
            this.tbcDurationKey = new DevExpress.XtraReports.UI.XRTableCell();
            this.tbcDurationValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow6 = new DevExpress.XtraReports.UI.XRTableRow();
            this.tbcSizeKey = new DevExpress.XtraReports.UI.XRTableCell();
            this.tbcSizeValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.panSQLClassification = new DevExpress.XtraReports.UI.XRPanel();
            this.chtClassify = new DevExpress.XtraReports.UI.XRChart();
            this.lblNumOfSQLByClassification = new DevExpress.XtraReports.UI.XRLabel();
            this.lblByClassification = new DevExpress.XtraReports.UI.XRLabel();
            this.tblClassification = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow15 = new DevExpress.XtraReports.UI.XRTableRow();
            this.tbcSQLClassification = new DevExpress.XtraReports.UI.XRTableCell();
            this.tbcNumOfSQL = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRowProblematic = new DevExpress.XtraReports.UI.XRTableRow();
            this.tbcSQLProblematicLabel = new DevExpress.XtraReports.UI.XRTableCell();
            this.tbcSQLProblematicValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRowComplex = new DevExpress.XtraReports.UI.XRTableRow();
            this.tbcSQLComplexLabel = new DevExpress.XtraReports.UI.XRTableCell();
            this.tbcSQLComplexValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRowSimple = new DevExpress.XtraReports.UI.XRTableRow();
            this.tbcSQLSimpleLabel = new DevExpress.XtraReports.UI.XRTableCell();
            this.tbcSQLSimpleValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRowInvalid = new DevExpress.XtraReports.UI.XRTableRow();
            this.tbcSQLInvalidLabel = new DevExpress.XtraReports.UI.XRTableCell();
            this.tbcSQLInvalidValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow20 = new DevExpress.XtraReports.UI.XRTableRow();
            this.tbcSQLTotalLabel = new DevExpress.XtraReports.UI.XRTableCell();
            this.tbcSQLTotalValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrPageBreak1 = new DevExpress.XtraReports.UI.XRPageBreak();
            this.lblQuest = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPictureBox1 = new DevExpress.XtraReports.UI.XRPictureBox();
            this.lblDate = new DevExpress.XtraReports.UI.XRLabel();
            this.picSQLOptimizer = new DevExpress.XtraReports.UI.XRPictureBox();
            this.xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblDateValue = new DevExpress.XtraReports.UI.XRLabel();
            this.lblForSQLSvr = new DevExpress.XtraReports.UI.XRLabel();
            this.lblUserCommentsValue = new DevExpress.XtraReports.UI.XRLabel();
            this.lblUserComments = new DevExpress.XtraReports.UI.XRLabel();
            this.tbConnectionInfo = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow1 = new DevExpress.XtraReports.UI.XRTableRow();
            this.tbcUserName = new DevExpress.XtraReports.UI.XRTableCell();
            this.tbcUserNameValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow5 = new DevExpress.XtraReports.UI.XRTableRow();
            this.tbcHostString = new DevExpress.XtraReports.UI.XRTableCell();
            this.tbcHostStringValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow2 = new DevExpress.XtraReports.UI.XRTableRow();
            this.tbcConnectAs = new DevExpress.XtraReports.UI.XRTableCell();
            this.tbcConnectAsValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow10 = new DevExpress.XtraReports.UI.XRTableRow();
            this.tbcDatabse = new DevExpress.XtraReports.UI.XRTableCell();
            this.tbcDatabaseValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow4 = new DevExpress.XtraReports.UI.XRTableRow();
            this.tbcSchema = new DevExpress.XtraReports.UI.XRTableCell();
            this.tbcSchemaValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.lblConnectionInfo = new DevExpress.XtraReports.UI.XRLabel();
            this.topMarginBand1 = new DevExpress.XtraReports.UI.TopMarginBand();
            this.bottomMarginBand1 = new DevExpress.XtraReports.UI.BottomMarginBand();
            ((System.ComponentModel.ISupportInitialize)(this.tbPAInformation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTableForPAName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chtClassify)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(simpleDiagram1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblClassification)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbConnectionInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            resources.ApplyResources(this.Detail, "Detail");
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblSQLNameValue,
            this.lblSQLName,
            this.subreportScenarioPlan,
            this.tbPAInformation,
            this.lblPAInformation,
            this.lblConvertedSQLText,
            this.lblConvertedSQL,
            this.lblOriginalSQL,
            this.lblExecutionPlan,
            this.lblSQLPosValue,
            this.lblSqlPosition,
            this.lblClassificationValue,
            this.lblClassification,
            this.lblTempTableValue,
            this.lblTempTable,
            this.lblSQLText});
            this.Detail.Name = "Detail";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Detail.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.Detail_BeforePrint);
            // 
            // lblSQLNameValue
            // 
            resources.ApplyResources(this.lblSQLNameValue, "lblSQLNameValue");
            this.lblSQLNameValue.KeepTogether = true;
            this.lblSQLNameValue.Name = "lblSQLNameValue";
            this.lblSQLNameValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblSQLNameValue.StylePriority.UseBackColor = false;
            // 
            // lblSQLName
            // 
            resources.ApplyResources(this.lblSQLName, "lblSQLName");
            this.lblSQLName.Multiline = true;
            this.lblSQLName.Name = "lblSQLName";
            this.lblSQLName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblSQLName.StylePriority.UseBackColor = false;
            // 
            // subreportScenarioPlan
            // 
            this.subreportScenarioPlan.CanShrink = true;
            resources.ApplyResources(this.subreportScenarioPlan, "subreportScenarioPlan");
            this.subreportScenarioPlan.Name = "subreportScenarioPlan";
            this.subreportScenarioPlan.AfterPrint += new System.EventHandler(this.panOrgPlan_AfterPrint);
            // 
            // tbPAInformation
            // 
            resources.ApplyResources(this.tbPAInformation, "tbPAInformation");
            this.tbPAInformation.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.tbPAInformation.Name = "tbPAInformation";
            this.tbPAInformation.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            this.tbPAInformation.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow11,
            this.xrTableRow12,
            this.xrTableRow13,
            this.xrTableRow14});
            this.tbPAInformation.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.tbPAInformation_BeforePrint);
            // 
            // xrTableRow11
            // 
            resources.ApplyResources(this.xrTableRow11, "xrTableRow11");
            this.xrTableRow11.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell1,
            this.tbcPAInstanceName});
            this.xrTableRow11.Name = "xrTableRow11";
            this.xrTableRow11.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            this.xrTableRow11.Weight = 0.25;
            // 
            // xrTableCell1
            // 
            resources.ApplyResources(this.xrTableCell1, "xrTableCell1");
            this.xrTableCell1.Name = "xrTableCell1";
            this.xrTableCell1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell1.StylePriority.UseBorderColor = false;
            this.xrTableCell1.Weight = 0.22722400857449088;
            // 
            // tbcPAInstanceName
            // 
            resources.ApplyResources(this.tbcPAInstanceName, "tbcPAInstanceName");
            this.tbcPAInstanceName.Name = "tbcPAInstanceName";
            this.tbcPAInstanceName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcPAInstanceName.StylePriority.UseBorderColor = false;
            this.tbcPAInstanceName.Weight = 0.7727759914255091;
            // 
            // xrTableRow12
            // 
            resources.ApplyResources(this.xrTableRow12, "xrTableRow12");
            this.xrTableRow12.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell3,
            this.tbcPAHostName});
            this.xrTableRow12.Name = "xrTableRow12";
            this.xrTableRow12.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            this.xrTableRow12.Weight = 0.25;
            // 
            // xrTableCell3
            // 
            resources.ApplyResources(this.xrTableCell3, "xrTableCell3");
            this.xrTableCell3.Name = "xrTableCell3";
            this.xrTableCell3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell3.StylePriority.UseBorderColor = false;
            this.xrTableCell3.Weight = 0.22722400857449088;
            // 
            // tbcPAHostName
            // 
            resources.ApplyResources(this.tbcPAHostName, "tbcPAHostName");
            this.tbcPAHostName.Name = "tbcPAHostName";
            this.tbcPAHostName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcPAHostName.StylePriority.UseBorderColor = false;
            this.tbcPAHostName.Weight = 0.7727759914255091;
            // 
            // xrTableRow13
            // 
            resources.ApplyResources(this.xrTableRow13, "xrTableRow13");
            this.xrTableRow13.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell5,
            this.tbcPAOSUserName});
            this.xrTableRow13.Name = "xrTableRow13";
            this.xrTableRow13.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            this.xrTableRow13.Weight = 0.25;
            // 
            // xrTableCell5
            // 
            resources.ApplyResources(this.xrTableCell5, "xrTableCell5");
            this.xrTableCell5.Name = "xrTableCell5";
            this.xrTableCell5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell5.StylePriority.UseBorderColor = false;
            this.xrTableCell5.Weight = 0.22722400857449088;
            // 
            // tbcPAOSUserName
            // 
            resources.ApplyResources(this.tbcPAOSUserName, "tbcPAOSUserName");
            this.tbcPAOSUserName.Name = "tbcPAOSUserName";
            this.tbcPAOSUserName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcPAOSUserName.StylePriority.UseBorderColor = false;
            this.tbcPAOSUserName.Weight = 0.7727759914255091;
            // 
            // xrTableRow14
            // 
            resources.ApplyResources(this.xrTableRow14, "xrTableRow14");
            this.xrTableRow14.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell7,
            this.tbcPAProgramName});
            this.xrTableRow14.Name = "xrTableRow14";
            this.xrTableRow14.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            this.xrTableRow14.Weight = 0.25;
            // 
            // xrTableCell7
            // 
            resources.ApplyResources(this.xrTableCell7, "xrTableCell7");
            this.xrTableCell7.Name = "xrTableCell7";
            this.xrTableCell7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell7.StylePriority.UseBorderColor = false;
            this.xrTableCell7.Weight = 0.22722400857449088;
            // 
            // tbcPAProgramName
            // 
            resources.ApplyResources(this.tbcPAProgramName, "tbcPAProgramName");
            this.tbcPAProgramName.Name = "tbcPAProgramName";
            this.tbcPAProgramName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcPAProgramName.StylePriority.UseBorderColor = false;
            this.tbcPAProgramName.Weight = 0.7727759914255091;
            // 
            // lblPAInformation
            // 
            resources.ApplyResources(this.lblPAInformation, "lblPAInformation");
            this.lblPAInformation.Name = "lblPAInformation";
            this.lblPAInformation.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            // 
            // lblConvertedSQLText
            // 
            resources.ApplyResources(this.lblConvertedSQLText, "lblConvertedSQLText");
            this.lblConvertedSQLText.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.lblConvertedSQLText.Multiline = true;
            this.lblConvertedSQLText.Name = "lblConvertedSQLText";
            this.lblConvertedSQLText.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblConvertedSQLText.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.lblConvertedSQLText_BeforePrint);
            // 
            // lblConvertedSQL
            // 
            resources.ApplyResources(this.lblConvertedSQL, "lblConvertedSQL");
            this.lblConvertedSQL.Name = "lblConvertedSQL";
            this.lblConvertedSQL.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            // 
            // lblOriginalSQL
            // 
            resources.ApplyResources(this.lblOriginalSQL, "lblOriginalSQL");
            this.lblOriginalSQL.Name = "lblOriginalSQL";
            this.lblOriginalSQL.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            // 
            // lblExecutionPlan
            // 
            resources.ApplyResources(this.lblExecutionPlan, "lblExecutionPlan");
            this.lblExecutionPlan.Name = "lblExecutionPlan";
            this.lblExecutionPlan.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            // 
            // lblSQLPosValue
            // 
            resources.ApplyResources(this.lblSQLPosValue, "lblSQLPosValue");
            this.lblSQLPosValue.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.lblSQLPosValue.Multiline = true;
            this.lblSQLPosValue.Name = "lblSQLPosValue";
            this.lblSQLPosValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblSQLPosValue.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.lblSQLPosValue_BeforePrint);
            // 
            // lblSqlPosition
            // 
            resources.ApplyResources(this.lblSqlPosition, "lblSqlPosition");
            this.lblSqlPosition.Name = "lblSqlPosition";
            this.lblSqlPosition.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            // 
            // lblClassificationValue
            // 
            resources.ApplyResources(this.lblClassificationValue, "lblClassificationValue");
            this.lblClassificationValue.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.lblClassificationValue.Multiline = true;
            this.lblClassificationValue.Name = "lblClassificationValue";
            this.lblClassificationValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblClassificationValue.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.lblClassificationValue_BeforePrint);
            // 
            // lblClassification
            // 
            resources.ApplyResources(this.lblClassification, "lblClassification");
            this.lblClassification.Name = "lblClassification";
            this.lblClassification.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            // 
            // lblTempTableValue
            // 
            resources.ApplyResources(this.lblTempTableValue, "lblTempTableValue");
            this.lblTempTableValue.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.lblTempTableValue.Multiline = true;
            this.lblTempTableValue.Name = "lblTempTableValue";
            this.lblTempTableValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblTempTableValue.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.lblTempTableValue_BeforePrint);
            // 
            // lblTempTable
            // 
            resources.ApplyResources(this.lblTempTable, "lblTempTable");
            this.lblTempTable.Name = "lblTempTable";
            this.lblTempTable.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            // 
            // lblSQLText
            // 
            resources.ApplyResources(this.lblSQLText, "lblSQLText");
            this.lblSQLText.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.lblSQLText.Multiline = true;
            this.lblSQLText.Name = "lblSQLText";
            this.lblSQLText.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblSQLText.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.lblSQLText_BeforePrint);
            // 
            // lblScannerReport
            // 
            resources.ApplyResources(this.lblScannerReport, "lblScannerReport");
            this.lblScannerReport.Name = "lblScannerReport";
            this.lblScannerReport.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            // 
            // PageHeader
            // 
            resources.ApplyResources(this.PageHeader, "PageHeader");
            this.PageHeader.Name = "PageHeader";
            this.PageHeader.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.PageHeader.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.PageHeader_BeforePrint);
            // 
            // lblSQLOptimizer
            // 
            resources.ApplyResources(this.lblSQLOptimizer, "lblSQLOptimizer");
            this.lblSQLOptimizer.Name = "lblSQLOptimizer";
            this.lblSQLOptimizer.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            // 
            // PageFooter
            // 
            resources.ApplyResources(this.PageFooter, "PageFooter");
            this.PageFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPageInfo1});
            this.PageFooter.Name = "PageFooter";
            this.PageFooter.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            // 
            // xrPageInfo1
            // 
            resources.ApplyResources(this.xrPageInfo1, "xrPageInfo1");
            this.xrPageInfo1.Name = "xrPageInfo1";
            this.xrPageInfo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            // 
            // ReportHeader
            // 
            resources.ApplyResources(this.ReportHeader, "ReportHeader");
            this.ReportHeader.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrTable1,
            this.panSQLClassification,
            this.xrPageBreak1,
            this.lblQuest,
            this.xrPictureBox1,
            this.lblDate,
            this.picSQLOptimizer,
            this.xrLabel1,
            this.lblDateValue,
            this.lblForSQLSvr,
            this.lblUserCommentsValue,
            this.lblUserComments,
            this.tbConnectionInfo,
            this.lblConnectionInfo,
            this.lblScannerReport,
            this.lblSQLOptimizer});
            this.ReportHeader.Name = "ReportHeader";
            this.ReportHeader.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.ReportHeader.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.ReportHeader_BeforePrint);
            // 
            // xrTable1
            // 
            resources.ApplyResources(this.xrTable1, "xrTable1");
            this.xrTable1.Name = "xrTable1";
            this.xrTable1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            this.xrTable1.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow3,
            this.xrTableRow16,
            this.xrTableRow9,
            this.xrTableRow8,
            this.xrTableRow7,
            this.xrTableRow6});
            // 
            // xrTableRow3
            // 
            this.xrTableRow3.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTableRow3.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.tbcJobTypeKey,
            this.tbcJobTypeValue});
            this.xrTableRow3.Name = "xrTableRow3";
            this.xrTableRow3.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            resources.ApplyResources(this.xrTableRow3, "xrTableRow3");
            this.xrTableRow3.Weight = 0.16666666666666666;
            // 
            // tbcJobTypeKey
            // 
            resources.ApplyResources(this.tbcJobTypeKey, "tbcJobTypeKey");
            this.tbcJobTypeKey.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)
                        | DevExpress.XtraPrinting.BorderSide.Bottom));
            this.tbcJobTypeKey.Name = "tbcJobTypeKey";
            this.tbcJobTypeKey.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcJobTypeKey.StylePriority.UseBorderColor = false;
            this.tbcJobTypeKey.Weight = 0.24115755627009647;
            // 
            // tbcJobTypeValue
            // 
            resources.ApplyResources(this.tbcJobTypeValue, "tbcJobTypeValue");
            this.tbcJobTypeValue.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.tbcJobTypeValue.Name = "tbcJobTypeValue";
            this.tbcJobTypeValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcJobTypeValue.StylePriority.UseBorderColor = false;
            this.tbcJobTypeValue.Weight = 0.7588424437299035;
            // 
            // xrTableRow16
            // 
            this.xrTableRow16.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.tbcJobNameKey,
            this.tbcJobNameValue});
            this.xrTableRow16.Name = "xrTableRow16";
            this.xrTableRow16.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            resources.ApplyResources(this.xrTableRow16, "xrTableRow16");
            this.xrTableRow16.Weight = 0.16666666666666666;
            // 
            // tbcJobNameKey
            // 
            resources.ApplyResources(this.tbcJobNameKey, "tbcJobNameKey");
            this.tbcJobNameKey.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.tbcJobNameKey.Name = "tbcJobNameKey";
            this.tbcJobNameKey.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcJobNameKey.StylePriority.UseBorderColor = false;
            this.tbcJobNameKey.Weight = 0.24115755627009647;
            // 
            // tbcJobNameValue
            // 
            this.tbcJobNameValue.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right)
                        | DevExpress.XtraPrinting.BorderSide.Bottom));
            this.tbcJobNameValue.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrTableForPAName});
            resources.ApplyResources(this.tbcJobNameValue, "tbcJobNameValue");
            this.tbcJobNameValue.Multiline = true;
            this.tbcJobNameValue.Name = "tbcJobNameValue";
            this.tbcJobNameValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcJobNameValue.Weight = 0.7588424437299035;
            // 
            // xrTableForPAName
            // 
            resources.ApplyResources(this.xrTableForPAName, "xrTableForPAName");
            this.xrTableForPAName.Name = "xrTableForPAName";
            this.xrTableForPAName.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            this.xrTableForPAName.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow17,
            this.xrTableRow18,
            this.xrTableRow19,
            this.xrTableRow21,
            this.xrTableRow22,
            this.xrTableRow23,
            this.xrTableRow24,
            this.xrTableRow25,
            this.xrTableRow26});
            // 
            // xrTableRow17
            // 
            this.xrTableRow17.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.tbcJobConnectionKey,
            this.tbcJobConnectionValue});
            this.xrTableRow17.Name = "xrTableRow17";
            this.xrTableRow17.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            resources.ApplyResources(this.xrTableRow17, "xrTableRow17");
            this.xrTableRow17.Weight = 0.10344827586206896;
            // 
            // tbcJobConnectionKey
            // 
            resources.ApplyResources(this.tbcJobConnectionKey, "tbcJobConnectionKey");
            this.tbcJobConnectionKey.Name = "tbcJobConnectionKey";
            this.tbcJobConnectionKey.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcJobConnectionKey.StylePriority.UseBorderColor = false;
            this.tbcJobConnectionKey.Weight = 0.2584745762711864;
            // 
            // tbcJobConnectionValue
            // 
            resources.ApplyResources(this.tbcJobConnectionValue, "tbcJobConnectionValue");
            this.tbcJobConnectionValue.Name = "tbcJobConnectionValue";
            this.tbcJobConnectionValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcJobConnectionValue.StylePriority.UseBorderColor = false;
            this.tbcJobConnectionValue.Weight = 0.7415254237288136;
            // 
            // xrTableRow18
            // 
            this.xrTableRow18.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.tbcPADatabaseKey,
            this.tbcPADatabaseValue});
            this.xrTableRow18.Name = "xrTableRow18";
            this.xrTableRow18.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            resources.ApplyResources(this.xrTableRow18, "xrTableRow18");
            this.xrTableRow18.Weight = 0.11206896551724138;
            // 
            // tbcPADatabaseKey
            // 
            resources.ApplyResources(this.tbcPADatabaseKey, "tbcPADatabaseKey");
            this.tbcPADatabaseKey.Name = "tbcPADatabaseKey";
            this.tbcPADatabaseKey.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcPADatabaseKey.StylePriority.UseBorderColor = false;
            this.tbcPADatabaseKey.Weight = 0.2584745762711864;
            // 
            // tbcPADatabaseValue
            // 
            resources.ApplyResources(this.tbcPADatabaseValue, "tbcPADatabaseValue");
            this.tbcPADatabaseValue.Name = "tbcPADatabaseValue";
            this.tbcPADatabaseValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcPADatabaseValue.StylePriority.UseBorderColor = false;
            this.tbcPADatabaseValue.Weight = 0.7415254237288136;
            // 
            // xrTableRow19
            // 
            this.xrTableRow19.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.tbcInstanceNameKey,
            this.tbcInstanceNameValue});
            this.xrTableRow19.Name = "xrTableRow19";
            this.xrTableRow19.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            resources.ApplyResources(this.xrTableRow19, "xrTableRow19");
            this.xrTableRow19.Weight = 0.11206896551724138;
            // 
            // tbcInstanceNameKey
            // 
            resources.ApplyResources(this.tbcInstanceNameKey, "tbcInstanceNameKey");
            this.tbcInstanceNameKey.Name = "tbcInstanceNameKey";
            this.tbcInstanceNameKey.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcInstanceNameKey.Weight = 0.2584745762711864;
            // 
            // tbcInstanceNameValue
            // 
            resources.ApplyResources(this.tbcInstanceNameValue, "tbcInstanceNameValue");
            this.tbcInstanceNameValue.Name = "tbcInstanceNameValue";
            this.tbcInstanceNameValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcInstanceNameValue.StylePriority.UseBorderColor = false;
            this.tbcInstanceNameValue.Weight = 0.7415254237288136;
            // 
            // xrTableRow21
            // 
            this.xrTableRow21.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.tbcHostNameKey,
            this.tbcHostNameValue});
            this.xrTableRow21.Name = "xrTableRow21";
            this.xrTableRow21.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            resources.ApplyResources(this.xrTableRow21, "xrTableRow21");
            this.xrTableRow21.Weight = 0.11206896551724138;
            // 
            // tbcHostNameKey
            // 
            resources.ApplyResources(this.tbcHostNameKey, "tbcHostNameKey");
            this.tbcHostNameKey.Name = "tbcHostNameKey";
            this.tbcHostNameKey.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcHostNameKey.Weight = 0.2584745762711864;
            // 
            // tbcHostNameValue
            // 
            resources.ApplyResources(this.tbcHostNameValue, "tbcHostNameValue");
            this.tbcHostNameValue.Name = "tbcHostNameValue";
            this.tbcHostNameValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcHostNameValue.StylePriority.UseBorderColor = false;
            this.tbcHostNameValue.Weight = 0.7415254237288136;
            // 
            // xrTableRow22
            // 
            this.xrTableRow22.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.tbcOSUserNameKey,
            this.tbcOSUserNameValue});
            this.xrTableRow22.Name = "xrTableRow22";
            this.xrTableRow22.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            resources.ApplyResources(this.xrTableRow22, "xrTableRow22");
            this.xrTableRow22.Weight = 0.11206896551724138;
            // 
            // tbcOSUserNameKey
            // 
            resources.ApplyResources(this.tbcOSUserNameKey, "tbcOSUserNameKey");
            this.tbcOSUserNameKey.Name = "tbcOSUserNameKey";
            this.tbcOSUserNameKey.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcOSUserNameKey.Weight = 0.2584745762711864;
            // 
            // tbcOSUserNameValue
            // 
            resources.ApplyResources(this.tbcOSUserNameValue, "tbcOSUserNameValue");
            this.tbcOSUserNameValue.Name = "tbcOSUserNameValue";
            this.tbcOSUserNameValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcOSUserNameValue.StylePriority.UseBorderColor = false;
            this.tbcOSUserNameValue.Weight = 0.7415254237288136;
            // 
            // xrTableRow23
            // 
            this.xrTableRow23.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.tbcProgramNameKey,
            this.tbcProgramNameValue});
            this.xrTableRow23.Name = "xrTableRow23";
            this.xrTableRow23.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            resources.ApplyResources(this.xrTableRow23, "xrTableRow23");
            this.xrTableRow23.Weight = 0.11206896551724138;
            // 
            // tbcProgramNameKey
            // 
            resources.ApplyResources(this.tbcProgramNameKey, "tbcProgramNameKey");
            this.tbcProgramNameKey.Name = "tbcProgramNameKey";
            this.tbcProgramNameKey.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcProgramNameKey.Weight = 0.2584745762711864;
            // 
            // tbcProgramNameValue
            // 
            resources.ApplyResources(this.tbcProgramNameValue, "tbcProgramNameValue");
            this.tbcProgramNameValue.Name = "tbcProgramNameValue";
            this.tbcProgramNameValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcProgramNameValue.StylePriority.UseBorderColor = false;
            this.tbcProgramNameValue.Weight = 0.7415254237288136;
            // 
            // xrTableRow24
            // 
            this.xrTableRow24.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.tbcExecutionStartTimeKey,
            this.tbcExecutionStartTimeValue});
            this.xrTableRow24.Name = "xrTableRow24";
            this.xrTableRow24.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            resources.ApplyResources(this.xrTableRow24, "xrTableRow24");
            this.xrTableRow24.Weight = 0.11206896551724138;
            // 
            // tbcExecutionStartTimeKey
            // 
            resources.ApplyResources(this.tbcExecutionStartTimeKey, "tbcExecutionStartTimeKey");
            this.tbcExecutionStartTimeKey.Name = "tbcExecutionStartTimeKey";
            this.tbcExecutionStartTimeKey.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcExecutionStartTimeKey.Weight = 0.2584745762711864;
            // 
            // tbcExecutionStartTimeValue
            // 
            resources.ApplyResources(this.tbcExecutionStartTimeValue, "tbcExecutionStartTimeValue");
            this.tbcExecutionStartTimeValue.Name = "tbcExecutionStartTimeValue";
            this.tbcExecutionStartTimeValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcExecutionStartTimeValue.StylePriority.UseBorderColor = false;
            this.tbcExecutionStartTimeValue.Weight = 0.7415254237288136;
            // 
            // xrTableRow25
            // 
            this.xrTableRow25.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.tbcExecutionEndTimeKey,
            this.tbcExecutionEndTimeValue});
            this.xrTableRow25.Name = "xrTableRow25";
            this.xrTableRow25.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            resources.ApplyResources(this.xrTableRow25, "xrTableRow25");
            this.xrTableRow25.Weight = 0.11206896551724138;
            // 
            // tbcExecutionEndTimeKey
            // 
            resources.ApplyResources(this.tbcExecutionEndTimeKey, "tbcExecutionEndTimeKey");
            this.tbcExecutionEndTimeKey.Name = "tbcExecutionEndTimeKey";
            this.tbcExecutionEndTimeKey.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcExecutionEndTimeKey.Weight = 0.2584745762711864;
            // 
            // tbcExecutionEndTimeValue
            // 
            resources.ApplyResources(this.tbcExecutionEndTimeValue, "tbcExecutionEndTimeValue");
            this.tbcExecutionEndTimeValue.Name = "tbcExecutionEndTimeValue";
            this.tbcExecutionEndTimeValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcExecutionEndTimeValue.StylePriority.UseBorderColor = false;
            this.tbcExecutionEndTimeValue.Weight = 0.7415254237288136;
            // 
            // xrTableRow26
            // 
            this.xrTableRow26.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.tbcRecordRetrievalKey,
            this.tbcRecordRetrievalValue});
            this.xrTableRow26.Name = "xrTableRow26";
            this.xrTableRow26.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            resources.ApplyResources(this.xrTableRow26, "xrTableRow26");
            this.xrTableRow26.Weight = 0.11206896551724138;
            // 
            // tbcRecordRetrievalKey
            // 
            resources.ApplyResources(this.tbcRecordRetrievalKey, "tbcRecordRetrievalKey");
            this.tbcRecordRetrievalKey.Name = "tbcRecordRetrievalKey";
            this.tbcRecordRetrievalKey.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcRecordRetrievalKey.Weight = 0.2584745762711864;
            // 
            // tbcRecordRetrievalValue
            // 
            resources.ApplyResources(this.tbcRecordRetrievalValue, "tbcRecordRetrievalValue");
            this.tbcRecordRetrievalValue.Name = "tbcRecordRetrievalValue";
            this.tbcRecordRetrievalValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcRecordRetrievalValue.StylePriority.UseBorderColor = false;
            this.tbcRecordRetrievalValue.Weight = 0.7415254237288136;
            // 
            // xrTableRow9
            // 
            this.xrTableRow9.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.tbcDuplicateSQLKey,
            this.tbcElimatedDuplicateValue});
            this.xrTableRow9.Name = "xrTableRow9";
            this.xrTableRow9.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            resources.ApplyResources(this.xrTableRow9, "xrTableRow9");
            this.xrTableRow9.Weight = 0.16666666666666666;
            // 
            // tbcDuplicateSQLKey
            // 
            resources.ApplyResources(this.tbcDuplicateSQLKey, "tbcDuplicateSQLKey");
            this.tbcDuplicateSQLKey.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.tbcDuplicateSQLKey.Name = "tbcDuplicateSQLKey";
            this.tbcDuplicateSQLKey.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcDuplicateSQLKey.StylePriority.UseBorderColor = false;
            this.tbcDuplicateSQLKey.Weight = 0.24115755627009647;
            // 
            // tbcElimatedDuplicateValue
            // 
            this.tbcElimatedDuplicateValue.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right)
                        | DevExpress.XtraPrinting.BorderSide.Bottom));
            resources.ApplyResources(this.tbcElimatedDuplicateValue, "tbcElimatedDuplicateValue");
            this.tbcElimatedDuplicateValue.Name = "tbcElimatedDuplicateValue";
            this.tbcElimatedDuplicateValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcElimatedDuplicateValue.StylePriority.UseBorderColor = false;
            this.tbcElimatedDuplicateValue.Weight = 0.7588424437299035;
            // 
            // xrTableRow8
            // 
            this.xrTableRow8.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.tbcScannedKey,
            this.tbcScannedValue});
            this.xrTableRow8.Name = "xrTableRow8";
            this.xrTableRow8.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            resources.ApplyResources(this.xrTableRow8, "xrTableRow8");
            this.xrTableRow8.Weight = 0.16666666666666666;
            // 
            // tbcScannedKey
            // 
            resources.ApplyResources(this.tbcScannedKey, "tbcScannedKey");
            this.tbcScannedKey.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.tbcScannedKey.Name = "tbcScannedKey";
            this.tbcScannedKey.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcScannedKey.StylePriority.UseBorderColor = false;
            this.tbcScannedKey.Weight = 0.24115755627009647;
            // 
            // tbcScannedValue
            // 
            this.tbcScannedValue.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right)
                        | DevExpress.XtraPrinting.BorderSide.Bottom));
            resources.ApplyResources(this.tbcScannedValue, "tbcScannedValue");
            this.tbcScannedValue.Name = "tbcScannedValue";
            this.tbcScannedValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcScannedValue.StylePriority.UseBorderColor = false;
            this.tbcScannedValue.Weight = 0.7588424437299035;
            // 
            // xrTableRow7
            // 
            this.xrTableRow7.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.tbcDurationKey,
            this.tbcDurationValue});
            this.xrTableRow7.Name = "xrTableRow7";
            this.xrTableRow7.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            resources.ApplyResources(this.xrTableRow7, "xrTableRow7");
            this.xrTableRow7.Weight = 0.16666666666666666;
            // 
            // tbcDurationKey
            // 
            resources.ApplyResources(this.tbcDurationKey, "tbcDurationKey");
            this.tbcDurationKey.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.tbcDurationKey.Name = "tbcDurationKey";
            this.tbcDurationKey.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcDurationKey.StylePriority.UseBorderColor = false;
            this.tbcDurationKey.Weight = 0.24115755627009647;
            // 
            // tbcDurationValue
            // 
            this.tbcDurationValue.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right)
                        | DevExpress.XtraPrinting.BorderSide.Bottom));
            resources.ApplyResources(this.tbcDurationValue, "tbcDurationValue");
            this.tbcDurationValue.Name = "tbcDurationValue";
            this.tbcDurationValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcDurationValue.StylePriority.UseBorderColor = false;
            this.tbcDurationValue.Weight = 0.7588424437299035;
            // 
            // xrTableRow6
            // 
            this.xrTableRow6.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.tbcSizeKey,
            this.tbcSizeValue});
            this.xrTableRow6.Name = "xrTableRow6";
            this.xrTableRow6.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            resources.ApplyResources(this.xrTableRow6, "xrTableRow6");
            this.xrTableRow6.Weight = 0.16666666666666666;
            // 
            // tbcSizeKey
            // 
            resources.ApplyResources(this.tbcSizeKey, "tbcSizeKey");
            this.tbcSizeKey.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.tbcSizeKey.Name = "tbcSizeKey";
            this.tbcSizeKey.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcSizeKey.StylePriority.UseBorderColor = false;
            this.tbcSizeKey.Weight = 0.24115755627009647;
            // 
            // tbcSizeValue
            // 
            this.tbcSizeValue.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right)
                        | DevExpress.XtraPrinting.BorderSide.Bottom));
            resources.ApplyResources(this.tbcSizeValue, "tbcSizeValue");
            this.tbcSizeValue.Name = "tbcSizeValue";
            this.tbcSizeValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcSizeValue.StylePriority.UseBorderColor = false;
            this.tbcSizeValue.Weight = 0.7588424437299035;
            // 
            // panSQLClassification
            // 
            this.panSQLClassification.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.chtClassify,
            this.lblNumOfSQLByClassification,
            this.lblByClassification,
            this.tblClassification});
            resources.ApplyResources(this.panSQLClassification, "panSQLClassification");
            this.panSQLClassification.Name = "panSQLClassification";
            this.panSQLClassification.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.panSQLClassification.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.panSQLClassification_BeforePrint);
            // 
            // chtClassify
            // 
            this.chtClassify.AppearanceNameSerializable = "Northern Lights";
            resources.ApplyResources(this.chtClassify, "chtClassify");
            this.chtClassify.Borders = DevExpress.XtraPrinting.BorderSide.None;
            simpleDiagram1.CustomPanel = null;
            simpleDiagram1.EqualPieSize = false;
            this.chtClassify.Diagram = simpleDiagram1;
            this.chtClassify.Legend.AlignmentHorizontal = ((DevExpress.XtraCharts.LegendAlignmentHorizontal)(resources.GetObject("chtClassify.Legend.AlignmentHorizontal")));
            this.chtClassify.Legend.AlignmentVertical = ((DevExpress.XtraCharts.LegendAlignmentVertical)(resources.GetObject("chtClassify.Legend.AlignmentVertical")));
            this.chtClassify.Legend.Direction = DevExpress.XtraCharts.LegendDirection.LeftToRight;
            this.chtClassify.Legend.EquallySpacedItems = false;
            this.chtClassify.Name = "chtClassify";
            this.chtClassify.PaletteName = "palSQLClassification";
            this.chtClassify.PaletteRepository.Add("paletteNoData", new DevExpress.XtraCharts.Palette("paletteNoData", DevExpress.XtraCharts.PaletteScaleMode.Repeat, new DevExpress.XtraCharts.PaletteEntry[] {
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.Silver, System.Drawing.Color.Silver)}));
            this.chtClassify.PaletteRepository.Add("palSQLClassification", new DevExpress.XtraCharts.Palette("palSQLClassification", DevExpress.XtraCharts.PaletteScaleMode.Repeat, new DevExpress.XtraCharts.PaletteEntry[] {
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(0)))), ((int)(((byte)(0))))), System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))))),
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(255)))), ((int)(((byte)(1))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(255)))), ((int)(((byte)(1)))))),
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(179))))), System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(179)))))),
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(177)))), ((int)(((byte)(255))))), System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(177)))), ((int)(((byte)(255))))))}));
            this.chtClassify.PaletteRepository.Add("User Defined", new DevExpress.XtraCharts.Palette("User Defined", DevExpress.XtraCharts.PaletteScaleMode.Repeat, new DevExpress.XtraCharts.PaletteEntry[] {
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(51)))), ((int)(((byte)(51))))), System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))))),
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(255))))), System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))))),
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(103)))), ((int)(((byte)(0))))), System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(103)))), ((int)(((byte)(0)))))),
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128))))), System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))))),
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(140)))), ((int)(((byte)(140))))), System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(140)))), ((int)(((byte)(140))))))}));
            this.chtClassify.PaletteRepository.Add("User Defined1", new DevExpress.XtraCharts.Palette("User Defined1", DevExpress.XtraCharts.PaletteScaleMode.Repeat, new DevExpress.XtraCharts.PaletteEntry[] {
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(179))))), System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(179)))))),
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(255)))), ((int)(((byte)(1))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(255)))), ((int)(((byte)(1)))))),
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(0)))), ((int)(((byte)(0))))), System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))))),
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(177)))), ((int)(((byte)(255))))), System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(177)))), ((int)(((byte)(255)))))),
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(211)))), ((int)(((byte)(236))))), System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(211)))), ((int)(((byte)(236)))))),
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(181))))), System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(181)))))),
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(213)))), ((int)(((byte)(187))))), System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(213)))), ((int)(((byte)(187))))))}));
            pieSeriesLabel1.Border.Color = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            pieSeriesLabel1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            pieSeriesLabel1.LineVisible = true;
            piePointOptions1.PointView = DevExpress.XtraCharts.PointView.ArgumentAndValues;
            piePointOptions1.ValueNumericOptions.Format = DevExpress.XtraCharts.NumericFormat.Percent;
            pieSeriesLabel1.PointOptions = piePointOptions1;
            pieSeriesLabel1.Position = DevExpress.XtraCharts.PieSeriesLabelPosition.TwoColumns;
            pieSeriesLabel1.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            series1.Label = pieSeriesLabel1;
            piePointOptions2.PointView = DevExpress.XtraCharts.PointView.Argument;
            piePointOptions2.ValueNumericOptions.Format = DevExpress.XtraCharts.NumericFormat.Percent;
            series1.LegendPointOptions = piePointOptions2;
            resources.ApplyResources(series1, "series1");
            series1.Points.AddRange(new DevExpress.XtraCharts.SeriesPoint[] {
            seriesPoint1,
            seriesPoint2,
            seriesPoint3,
            seriesPoint4});
            series1.SynchronizePointOptions = false;
            pieSeriesView1.RuntimeExploding = false;
            series1.View = pieSeriesView1;
            pieSeriesLabel2.BackColor = System.Drawing.Color.Transparent;
            pieSeriesLabel2.Border.Visible = false;
            resources.ApplyResources(pieSeriesLabel2, "pieSeriesLabel2");
            pieSeriesLabel2.LineVisible = true;
            pieSeriesLabel2.Position = DevExpress.XtraCharts.PieSeriesLabelPosition.Inside;
            pieSeriesLabel2.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            series2.Label = pieSeriesLabel2;
            resources.ApplyResources(series2, "series2");
            series2.Points.AddRange(new DevExpress.XtraCharts.SeriesPoint[] {
            seriesPoint5});
            pieSeriesView2.ExplodeMode = DevExpress.XtraCharts.PieExplodeMode.All;
            pieSeriesView2.RuntimeExploding = false;
            pieSeriesView2.SizeAsPercentage = 80D;
            series2.View = pieSeriesView2;
            series2.Visible = false;
            this.chtClassify.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series1,
        series2};
            pieSeriesLabel3.LineVisible = true;
            this.chtClassify.SeriesTemplate.Label = pieSeriesLabel3;
            pieSeriesView3.RuntimeExploding = false;
            this.chtClassify.SeriesTemplate.View = pieSeriesView3;
            this.chtClassify.CustomDrawSeriesPoint += new DevExpress.XtraCharts.CustomDrawSeriesPointEventHandler(this.chtClassify_CustomDrawSeriesPoint);
            // 
            // lblNumOfSQLByClassification
            // 
            resources.ApplyResources(this.lblNumOfSQLByClassification, "lblNumOfSQLByClassification");
            this.lblNumOfSQLByClassification.Name = "lblNumOfSQLByClassification";
            this.lblNumOfSQLByClassification.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            // 
            // lblByClassification
            // 
            resources.ApplyResources(this.lblByClassification, "lblByClassification");
            this.lblByClassification.Name = "lblByClassification";
            this.lblByClassification.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblByClassification.StylePriority.UseBackColor = false;
            this.lblByClassification.StylePriority.UseBorderColor = false;
            // 
            // tblClassification
            // 
            this.tblClassification.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.tblClassification.BorderWidth = 1;
            resources.ApplyResources(this.tblClassification, "tblClassification");
            this.tblClassification.Name = "tblClassification";
            this.tblClassification.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            this.tblClassification.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow15,
            this.xrTableRowProblematic,
            this.xrTableRowComplex,
            this.xrTableRowSimple,
            this.xrTableRowInvalid,
            this.xrTableRow20});
            // 
            // xrTableRow15
            // 
            this.xrTableRow15.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.tbcSQLClassification,
            this.tbcNumOfSQL});
            this.xrTableRow15.Name = "xrTableRow15";
            this.xrTableRow15.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            resources.ApplyResources(this.xrTableRow15, "xrTableRow15");
            this.xrTableRow15.Weight = 0.16666666666666666;
            // 
            // tbcSQLClassification
            // 
            resources.ApplyResources(this.tbcSQLClassification, "tbcSQLClassification");
            this.tbcSQLClassification.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)
                        | DevExpress.XtraPrinting.BorderSide.Bottom));
            this.tbcSQLClassification.Name = "tbcSQLClassification";
            this.tbcSQLClassification.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcSQLClassification.StylePriority.UseBackColor = false;
            this.tbcSQLClassification.StylePriority.UseBorderColor = false;
            this.tbcSQLClassification.Weight = 0.5078260869565218;
            // 
            // tbcNumOfSQL
            // 
            resources.ApplyResources(this.tbcNumOfSQL, "tbcNumOfSQL");
            this.tbcNumOfSQL.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.tbcNumOfSQL.Name = "tbcNumOfSQL";
            this.tbcNumOfSQL.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcNumOfSQL.StylePriority.UseBackColor = false;
            this.tbcNumOfSQL.StylePriority.UseBorderColor = false;
            this.tbcNumOfSQL.Weight = 0.49217391304347824;
            // 
            // xrTableRowProblematic
            // 
            this.xrTableRowProblematic.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.tbcSQLProblematicLabel,
            this.tbcSQLProblematicValue});
            this.xrTableRowProblematic.Name = "xrTableRowProblematic";
            this.xrTableRowProblematic.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            resources.ApplyResources(this.xrTableRowProblematic, "xrTableRowProblematic");
            this.xrTableRowProblematic.Weight = 0.16666666666666666;
            // 
            // tbcSQLProblematicLabel
            // 
            resources.ApplyResources(this.tbcSQLProblematicLabel, "tbcSQLProblematicLabel");
            this.tbcSQLProblematicLabel.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.tbcSQLProblematicLabel.Name = "tbcSQLProblematicLabel";
            this.tbcSQLProblematicLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcSQLProblematicLabel.StylePriority.UseBorderColor = false;
            this.tbcSQLProblematicLabel.Weight = 0.5078260869565218;
            // 
            // tbcSQLProblematicValue
            // 
            resources.ApplyResources(this.tbcSQLProblematicValue, "tbcSQLProblematicValue");
            this.tbcSQLProblematicValue.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right)
                        | DevExpress.XtraPrinting.BorderSide.Bottom));
            this.tbcSQLProblematicValue.Name = "tbcSQLProblematicValue";
            this.tbcSQLProblematicValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcSQLProblematicValue.StylePriority.UseBorderColor = false;
            this.tbcSQLProblematicValue.Weight = 0.49217391304347824;
            // 
            // xrTableRowComplex
            // 
            this.xrTableRowComplex.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.tbcSQLComplexLabel,
            this.tbcSQLComplexValue});
            this.xrTableRowComplex.Name = "xrTableRowComplex";
            this.xrTableRowComplex.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            resources.ApplyResources(this.xrTableRowComplex, "xrTableRowComplex");
            this.xrTableRowComplex.Weight = 0.16666666666666666;
            // 
            // tbcSQLComplexLabel
            // 
            resources.ApplyResources(this.tbcSQLComplexLabel, "tbcSQLComplexLabel");
            this.tbcSQLComplexLabel.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.tbcSQLComplexLabel.Name = "tbcSQLComplexLabel";
            this.tbcSQLComplexLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcSQLComplexLabel.StylePriority.UseBorderColor = false;
            this.tbcSQLComplexLabel.Weight = 0.5078260869565218;
            // 
            // tbcSQLComplexValue
            // 
            resources.ApplyResources(this.tbcSQLComplexValue, "tbcSQLComplexValue");
            this.tbcSQLComplexValue.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right)
                        | DevExpress.XtraPrinting.BorderSide.Bottom));
            this.tbcSQLComplexValue.Name = "tbcSQLComplexValue";
            this.tbcSQLComplexValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcSQLComplexValue.StylePriority.UseBorderColor = false;
            this.tbcSQLComplexValue.Weight = 0.49217391304347824;
            // 
            // xrTableRowSimple
            // 
            this.xrTableRowSimple.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.tbcSQLSimpleLabel,
            this.tbcSQLSimpleValue});
            this.xrTableRowSimple.Name = "xrTableRowSimple";
            this.xrTableRowSimple.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            resources.ApplyResources(this.xrTableRowSimple, "xrTableRowSimple");
            this.xrTableRowSimple.Weight = 0.16666666666666666;
            // 
            // tbcSQLSimpleLabel
            // 
            resources.ApplyResources(this.tbcSQLSimpleLabel, "tbcSQLSimpleLabel");
            this.tbcSQLSimpleLabel.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.tbcSQLSimpleLabel.Name = "tbcSQLSimpleLabel";
            this.tbcSQLSimpleLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcSQLSimpleLabel.StylePriority.UseBorderColor = false;
            this.tbcSQLSimpleLabel.Weight = 0.5078260869565218;
            // 
            // tbcSQLSimpleValue
            // 
            resources.ApplyResources(this.tbcSQLSimpleValue, "tbcSQLSimpleValue");
            this.tbcSQLSimpleValue.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right)
                        | DevExpress.XtraPrinting.BorderSide.Bottom));
            this.tbcSQLSimpleValue.Name = "tbcSQLSimpleValue";
            this.tbcSQLSimpleValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcSQLSimpleValue.StylePriority.UseBorderColor = false;
            this.tbcSQLSimpleValue.Weight = 0.49217391304347824;
            // 
            // xrTableRowInvalid
            // 
            this.xrTableRowInvalid.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.tbcSQLInvalidLabel,
            this.tbcSQLInvalidValue});
            this.xrTableRowInvalid.Name = "xrTableRowInvalid";
            this.xrTableRowInvalid.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            resources.ApplyResources(this.xrTableRowInvalid, "xrTableRowInvalid");
            this.xrTableRowInvalid.Weight = 0.16666666666666666;
            // 
            // tbcSQLInvalidLabel
            // 
            resources.ApplyResources(this.tbcSQLInvalidLabel, "tbcSQLInvalidLabel");
            this.tbcSQLInvalidLabel.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.tbcSQLInvalidLabel.Name = "tbcSQLInvalidLabel";
            this.tbcSQLInvalidLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcSQLInvalidLabel.StylePriority.UseBorderColor = false;
            this.tbcSQLInvalidLabel.Weight = 0.5078260869565218;
            // 
            // tbcSQLInvalidValue
            // 
            resources.ApplyResources(this.tbcSQLInvalidValue, "tbcSQLInvalidValue");
            this.tbcSQLInvalidValue.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right)
                        | DevExpress.XtraPrinting.BorderSide.Bottom));
            this.tbcSQLInvalidValue.Name = "tbcSQLInvalidValue";
            this.tbcSQLInvalidValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcSQLInvalidValue.StylePriority.UseBorderColor = false;
            this.tbcSQLInvalidValue.Weight = 0.49217391304347824;
            // 
            // xrTableRow20
            // 
            this.xrTableRow20.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.tbcSQLTotalLabel,
            this.tbcSQLTotalValue});
            this.xrTableRow20.Name = "xrTableRow20";
            this.xrTableRow20.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            resources.ApplyResources(this.xrTableRow20, "xrTableRow20");
            this.xrTableRow20.Weight = 0.16666666666666666;
            // 
            // tbcSQLTotalLabel
            // 
            resources.ApplyResources(this.tbcSQLTotalLabel, "tbcSQLTotalLabel");
            this.tbcSQLTotalLabel.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.tbcSQLTotalLabel.Name = "tbcSQLTotalLabel";
            this.tbcSQLTotalLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcSQLTotalLabel.StylePriority.UseBorderColor = false;
            this.tbcSQLTotalLabel.Weight = 0.5078260869565218;
            // 
            // tbcSQLTotalValue
            // 
            resources.ApplyResources(this.tbcSQLTotalValue, "tbcSQLTotalValue");
            this.tbcSQLTotalValue.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right)
                        | DevExpress.XtraPrinting.BorderSide.Bottom));
            this.tbcSQLTotalValue.Name = "tbcSQLTotalValue";
            this.tbcSQLTotalValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcSQLTotalValue.StylePriority.UseBorderColor = false;
            this.tbcSQLTotalValue.Weight = 0.49217391304347824;
            // 
            // xrPageBreak1
            // 
            resources.ApplyResources(this.xrPageBreak1, "xrPageBreak1");
            this.xrPageBreak1.Name = "xrPageBreak1";
            // 
            // lblQuest
            // 
            resources.ApplyResources(this.lblQuest, "lblQuest");
            this.lblQuest.Name = "lblQuest";
            this.lblQuest.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            // 
            // xrPictureBox1
            // 
            this.xrPictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("xrPictureBox1.Image")));
            resources.ApplyResources(this.xrPictureBox1, "xrPictureBox1");
            this.xrPictureBox1.Name = "xrPictureBox1";
            this.xrPictureBox1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            // 
            // lblDate
            // 
            this.lblDate.Borders = DevExpress.XtraPrinting.BorderSide.None;
            resources.ApplyResources(this.lblDate, "lblDate");
            this.lblDate.Name = "lblDate";
            this.lblDate.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            // 
            // picSQLOptimizer
            // 
            this.picSQLOptimizer.Image = ((System.Drawing.Image)(resources.GetObject("picSQLOptimizer.Image")));
            resources.ApplyResources(this.picSQLOptimizer, "picSQLOptimizer");
            this.picSQLOptimizer.Name = "picSQLOptimizer";
            this.picSQLOptimizer.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.picSQLOptimizer.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
            // 
            // xrLabel1
            // 
            resources.ApplyResources(this.xrLabel1, "xrLabel1");
            this.xrLabel1.Name = "xrLabel1";
            this.xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            // 
            // lblDateValue
            // 
            this.lblDateValue.BorderWidth = 1;
            resources.ApplyResources(this.lblDateValue, "lblDateValue");
            this.lblDateValue.Name = "lblDateValue";
            this.lblDateValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblDateValue.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.lblDateValue_BeforePrint);
            // 
            // lblForSQLSvr
            // 
            resources.ApplyResources(this.lblForSQLSvr, "lblForSQLSvr");
            this.lblForSQLSvr.Name = "lblForSQLSvr";
            this.lblForSQLSvr.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            // 
            // lblUserCommentsValue
            // 
            resources.ApplyResources(this.lblUserCommentsValue, "lblUserCommentsValue");
            this.lblUserCommentsValue.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.lblUserCommentsValue.Multiline = true;
            this.lblUserCommentsValue.Name = "lblUserCommentsValue";
            this.lblUserCommentsValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            // 
            // lblUserComments
            // 
            resources.ApplyResources(this.lblUserComments, "lblUserComments");
            this.lblUserComments.Name = "lblUserComments";
            this.lblUserComments.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            // 
            // tbConnectionInfo
            // 
            this.tbConnectionInfo.Borders = DevExpress.XtraPrinting.BorderSide.All;
            resources.ApplyResources(this.tbConnectionInfo, "tbConnectionInfo");
            this.tbConnectionInfo.Name = "tbConnectionInfo";
            this.tbConnectionInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            this.tbConnectionInfo.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow1,
            this.xrTableRow5,
            this.xrTableRow2,
            this.xrTableRow10,
            this.xrTableRow4});
            // 
            // xrTableRow1
            // 
            this.xrTableRow1.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.tbcUserName,
            this.tbcUserNameValue});
            this.xrTableRow1.Name = "xrTableRow1";
            this.xrTableRow1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            resources.ApplyResources(this.xrTableRow1, "xrTableRow1");
            this.xrTableRow1.Weight = 0.2;
            // 
            // tbcUserName
            // 
            resources.ApplyResources(this.tbcUserName, "tbcUserName");
            this.tbcUserName.Name = "tbcUserName";
            this.tbcUserName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcUserName.Weight = 0.2268266085059978;
            // 
            // tbcUserNameValue
            // 
            resources.ApplyResources(this.tbcUserNameValue, "tbcUserNameValue");
            this.tbcUserNameValue.Name = "tbcUserNameValue";
            this.tbcUserNameValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcUserNameValue.StylePriority.UseBorderColor = false;
            this.tbcUserNameValue.Weight = 0.7731733914940022;
            // 
            // xrTableRow5
            // 
            this.xrTableRow5.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.tbcHostString,
            this.tbcHostStringValue});
            this.xrTableRow5.Name = "xrTableRow5";
            this.xrTableRow5.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            resources.ApplyResources(this.xrTableRow5, "xrTableRow5");
            this.xrTableRow5.Weight = 0.2;
            // 
            // tbcHostString
            // 
            resources.ApplyResources(this.tbcHostString, "tbcHostString");
            this.tbcHostString.Name = "tbcHostString";
            this.tbcHostString.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcHostString.Weight = 0.2268266085059978;
            // 
            // tbcHostStringValue
            // 
            resources.ApplyResources(this.tbcHostStringValue, "tbcHostStringValue");
            this.tbcHostStringValue.Name = "tbcHostStringValue";
            this.tbcHostStringValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcHostStringValue.StylePriority.UseBorderColor = false;
            this.tbcHostStringValue.Weight = 0.7731733914940022;
            // 
            // xrTableRow2
            // 
            this.xrTableRow2.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.tbcConnectAs,
            this.tbcConnectAsValue});
            this.xrTableRow2.Name = "xrTableRow2";
            this.xrTableRow2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            resources.ApplyResources(this.xrTableRow2, "xrTableRow2");
            this.xrTableRow2.Weight = 0.2;
            // 
            // tbcConnectAs
            // 
            resources.ApplyResources(this.tbcConnectAs, "tbcConnectAs");
            this.tbcConnectAs.Name = "tbcConnectAs";
            this.tbcConnectAs.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcConnectAs.Weight = 0.2268266085059978;
            // 
            // tbcConnectAsValue
            // 
            resources.ApplyResources(this.tbcConnectAsValue, "tbcConnectAsValue");
            this.tbcConnectAsValue.Name = "tbcConnectAsValue";
            this.tbcConnectAsValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcConnectAsValue.StylePriority.UseBorderColor = false;
            this.tbcConnectAsValue.Weight = 0.7731733914940022;
            // 
            // xrTableRow10
            // 
            this.xrTableRow10.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.tbcDatabse,
            this.tbcDatabaseValue});
            this.xrTableRow10.Name = "xrTableRow10";
            this.xrTableRow10.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            resources.ApplyResources(this.xrTableRow10, "xrTableRow10");
            this.xrTableRow10.Weight = 0.2;
            // 
            // tbcDatabse
            // 
            resources.ApplyResources(this.tbcDatabse, "tbcDatabse");
            this.tbcDatabse.Name = "tbcDatabse";
            this.tbcDatabse.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcDatabse.Weight = 0.2268266085059978;
            // 
            // tbcDatabaseValue
            // 
            resources.ApplyResources(this.tbcDatabaseValue, "tbcDatabaseValue");
            this.tbcDatabaseValue.Name = "tbcDatabaseValue";
            this.tbcDatabaseValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcDatabaseValue.StylePriority.UseBorderColor = false;
            this.tbcDatabaseValue.Weight = 0.7731733914940022;
            // 
            // xrTableRow4
            // 
            this.xrTableRow4.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.tbcSchema,
            this.tbcSchemaValue});
            this.xrTableRow4.Name = "xrTableRow4";
            this.xrTableRow4.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            resources.ApplyResources(this.xrTableRow4, "xrTableRow4");
            this.xrTableRow4.Weight = 0.2;
            // 
            // tbcSchema
            // 
            resources.ApplyResources(this.tbcSchema, "tbcSchema");
            this.tbcSchema.Name = "tbcSchema";
            this.tbcSchema.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcSchema.Weight = 0.2268266085059978;
            // 
            // tbcSchemaValue
            // 
            resources.ApplyResources(this.tbcSchemaValue, "tbcSchemaValue");
            this.tbcSchemaValue.Name = "tbcSchemaValue";
            this.tbcSchemaValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcSchemaValue.StylePriority.UseBorderColor = false;
            this.tbcSchemaValue.Weight = 0.7731733914940022;
            // 
            // lblConnectionInfo
            // 
            resources.ApplyResources(this.lblConnectionInfo, "lblConnectionInfo");
            this.lblConnectionInfo.Name = "lblConnectionInfo";
            this.lblConnectionInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            // 
            // topMarginBand1
            // 
            resources.ApplyResources(this.topMarginBand1, "topMarginBand1");
            this.topMarginBand1.Name = "topMarginBand1";
            // 
            // bottomMarginBand1
            // 
            resources.ApplyResources(this.bottomMarginBand1, "bottomMarginBand1");
            this.bottomMarginBand1.Name = "bottomMarginBand1";
            // 
            // frmReportScannedSQLs
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.PageHeader,
            this.PageFooter,
            this.ReportHeader,
            this.topMarginBand1,
            this.bottomMarginBand1});
            this.Landscape = true;
            this.Margins = new System.Drawing.Printing.Margins(65, 65, 65, 65);
            this.PageHeight = 827;
            this.PageWidth = 1169;
            this.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.Version = "12.2";
            this.DataSourceRowChanged += new DevExpress.XtraReports.UI.DataSourceRowEventHandler(this.frmReportScannedSQLs_DataSourceRowChanged);
            this.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.frmReportScannedSQLs_BeforePrint);
            this.Controls.SetChildIndex(this.bottomMarginBand1, 0);
            this.Controls.SetChildIndex(this.topMarginBand1, 0);
            this.Controls.SetChildIndex(this.ReportHeader, 0);
            this.Controls.SetChildIndex(this.PageFooter, 0);
            this.Controls.SetChildIndex(this.PageHeader, 0);
            this.Controls.SetChildIndex(this.Detail, 0);
            ((System.ComponentModel.ISupportInitialize)(this.tbPAInformation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTableForPAName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(simpleDiagram1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chtClassify)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblClassification)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbConnectionInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}

        #endregion

    }
}
