/*
 * Builds a printable report of the SQL statements found by one scan job, using DevExpress
 * XtraReports, with the job and its connection in the report header and one detail band per
 * statement. The constructor creates the designer controls, then reads the TParaScan report
 * options and removes the sections they turn off, moving the remaining sections up to close the
 * gaps. It also attaches an rpExecutionPlan subreport and re-renders the report when the page
 * settings or margins change. The caller then assigns ReportJob, which binds the job's SQL list as
 * the data source and fills the header cells. While the document is generated, BeforePrint
 * handlers read the current TSQL row and fill each label for it. The subreport's AfterPrint
 * handler then moves the controls under the plan to fit the plan's printed height.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Data;
using System.Resources;
using System.Threading;
using DevExpress.XtraReports.UI;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.DevExpressCtrls;
using Quest.Tuning.SQLSvr.Business.Common;
using Quest.Tuning.SQLSvr.Common;
using DevExpress.XtraPrinting;
using Quest.Tuning.SQLSvr.ConnectionPoolWrapper;
using DevExpress.XtraReports;
using System.Drawing.Printing;
using System.Reflection;

namespace Quest.Tuning.SQLSvr.Scanner
{
    /// <summary>
    /// Implements Efficient SQL Report
    /// </summary>

    public class frmSQLReport : DevExpressXtraReport
    {
        public PanlViewType CurrentPlanViewType
        {
            get 
            { 
                return FCurrentPlanViewType; 
            }
            set 
            { 
                FCurrentPlanViewType = value; 
            }
        }

        /// <summary>
        /// The order of steps matters here. ImgMode is read before InitializeComponent, and
        /// SetVisibilityAndLocation runs after it because it moves and removes the controls that
        /// InitializeComponent creates.
        /// </summary>
        public frmSQLReport()
        {
            C_ExportFileName = "Scanned SQL Report";

            // The image mode is read once per report instance. Changing the option later does not
            // affect this report; Detail_BeforePrint hands this stored value to every plan.
            ImgMode = TParaScan.Instance.ResolutionSQLReportImageModeSelectedValue.Value;
            InitializeComponent();

            // The report name is the export base name, a space, and the long date string for the
            // current culture at construction time.
            this.Name = C_ExportFileName + " " + DateTime.Now.ToLongDateString();
            // This replaces the A4 set in InitializeComponent with the paper kind the printing
            // system currently has, so the first rendering matches the active page setup.
            PaperKind = PrintingSystem.PageSettings.PaperKind; 

            this.SetVisibilityAndLocation();

            // Detail_BeforePrint casts ReportSource back to rpExecutionPlan with "as". If a
            // different report type is assigned here, that cast yields null there.
            this.subreportScenarioPlan.ReportSource = new rpExecutionPlan();

            // Both events lead to ChangeReportSettings, which copies the printing system's page
            // setup into the report and re-renders it.
            PrintingSystem.AfterMarginsChange += new MarginsChangeEventHandler(PrintingSystem_AfterMarginsChange);
            PrintingSystem.PageSettingsChanged += new EventHandler(PrintingSystem_PageSettingsChanged);

            //change font in CHT
            if (!DesignMode && this.GetService(typeof(System.ComponentModel.Design.IDesignerHost)) == null && LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {
                // This block is skipped at design time. The entries are added to a static list
                // shared by all instances of the base class, and they must equal the Name values
                // given to the header controls in InitializeComponent.
                DevExpressXtraReport.ReportUIComponent_NoCustomFontNeeded.Add("lblQuest");
                DevExpressXtraReport.ReportUIComponent_NoCustomFontNeeded.Add("lblSQLOptimizer");
                DevExpressXtraReport.ReportUIComponent_NoCustomFontNeeded.Add("xrPictureBox1");
                DevExpressXtraReport.ReportUIComponent_NoCustomFontNeeded.Add("lblForSQLSvr");
                DevExpressXtraReport.ReportUIComponent_NoCustomFontNeeded.Add("lblScannerReport");
                DevExpressXtraReport.ReportUIComponent_NoCustomFontNeeded.Add("lblDate");
                DevExpressXtraReport.ReportUIComponent_NoCustomFontNeeded.Add("lblDateValue");

                CustomFontUtil.Subscribe(CustomFontUserType.BasicFont, this);
                this.UseCustomFont(CustomFontUserType.BasicFont, CustomFontUtil.GetFont(CustomFontUserType.BasicFont));
                // The two SQL text labels get a separate configured font. When none is configured
                // (null), they keep the basic font applied just above.
                Font cht_scanner_report = CustomFontUtil.GetFont(CustomFontUserType.SQLReportScannerCustomFont);
                if (cht_scanner_report != null)
                {
                    this.lblSQLText.Font = cht_scanner_report;
                    this.lblConvertedSQLText.Font = cht_scanner_report;
                }
            }
        }


        /// <summary>
        /// This property is write-only. It splits the connection string through
        /// TConnectionManager.ReverseConnectionString into user name, host string and
        /// authentication mode, and writes all three to the connection table. The local initial
        /// values are placeholders only, since an out argument is always assigned by the callee.
        /// </summary>
        public string ConnectionString
        {
            set
            {
                FConnectionString = value;

                string hostString = string.Empty;
                SQLSvrAuthMode connectAs = SQLSvrAuthMode.SQLSvrAuthWindows;
                string userName = string.Empty;
                TConnectionManager.ReverseConnectionString(FConnectionString, out userName, out hostString, out connectAs);

                this.tbcHostStringValue.Text = hostString;
                this.tbcConnectAsValue.Text = connectAs.ToString();
                this.tbcUserNameValue.Text = userName;
            }
        }

        /// <summary>
        /// The job and its SQLs list must not be null. With zero statements the whole detail band
        /// is hidden, so only the header with the job information prints. Otherwise each TSQL in
        /// the list becomes one detail row, which the BeforePrint handlers read through
        /// GetCurrentRow.
        /// </summary>
        public ScanJob ReportJob
        {
            set
            {
                FJob = value;
                if (FJob.SQLs.Count == 0)
                    this.dtlSQLAndPlan.Visible = false;
                else
                {
                    this.DataSource = FJob.SQLs;
                    // This binds the label to the nested path OriginalSQL.SQLText of each row.
                    // lblSQLText_BeforePrint then replaces the text with the same SQL plus two
                    // trailing line breaks.
                    this.lblSQLText.DataBindings.Add("Text", DataSource, "OriginalSQL.SQLText");
                }
                SetReportJobInfo(FJob);
            }
        }

        private void PrintingSystem_PageSettingsChanged(object sender, EventArgs e)
        {
            ChangeReportSettings(sender);
        }

        private void PrintingSystem_AfterMarginsChange(object sender, MarginsChangeEventArgs e)
        {
            ChangeReportSettings(sender);
        }

        /// <summary>
        /// The sender must be the PrintingSystem, because the handlers pass on the sender they
        /// receive. Any other object makes ps null, and the first use of ps fails.
        /// </summary>
        private void ChangeReportSettings(object sender)
        {
            DevExpress.XtraPrinting.PrintingSystem ps = sender as DevExpress.XtraPrinting.PrintingSystem;
            bool showCellsAnyway = false;
            int oldpageBounds;
            int newpageBounds;
            newpageBounds = ps.PageBounds.Width - ps.PageMargins.Left - ps.PageMargins.Right;
            oldpageBounds = base.PageWidth - Margins.Left - Margins.Right;

            // The flag becomes true as soon as any band holds at least one control. Which control
            // it is does not matter.
            foreach (System.Object obj in Report.Bands)
            {
                Band band = (Band)obj;
                foreach (System.Object obj2 in band.Controls)
                {
                    XRControl ctrl = (XRControl)obj2;
                    showCellsAnyway = true;
                }
            }


            if (showCellsAnyway)
            {
                // The report takes over the margins, paper kind, paper name and orientation from
                // the printing system. It is then rebuilt, so width-dependent handlers such as
                // SyncControlWidthWithPageWidth run again against the new settings.
                Margins.Top = ps.PageMargins.Top;
                Margins.Bottom = ps.PageMargins.Bottom;
                Margins.Left = ps.PageMargins.Left;
                Margins.Right = ps.PageMargins.Right;
                PaperKind = ps.PageSettings.PaperKind;
                PaperName = ps.PageSettings.PaperName;
                Landscape = ps.PageSettings.Landscape;
                base.CreateDocument();
            }
        }

        /// <summary>
        /// This fills every header cell from the job. It also writes "&lt;All&gt;" back into the PA
        /// repository filter fields of aJobInfo, so the job object is changed by the call.
        /// </summary>
        private void SetReportJobInfo(ScanJob aJobInfo)
        {

            TCommonScanJobType jobtype = aJobInfo.JobType;
            FJobType = jobtype;
            TCommonScanJobSubType jobsubtype = aJobInfo.JobSubType;
            String schema = aJobInfo.ParsingSchema;
            String database = aJobInfo.ParsingDatabase;
            String connectionString = aJobInfo.ConnectionProfile;

            // The job type and subtype texts are localized for the current UI culture. A subtype
            // is appended only when one is assigned, using the Report_JobTypeFormat resource with
            // the type as the first argument and the subtype as the second.
            tbcJobTypeValue.Text = TScanJobType_LangTran.Text(jobtype, Thread.CurrentThread.CurrentUICulture);
            if (jobsubtype != TCommonScanJobSubType.ScanJobSubType_NOTAssigned)
            {
                tbcJobTypeValue.Text = string.Format(rcScanner.Report_JobTypeFormat, tbcJobTypeValue.Text, //Location/Object
                                                     TScanJobSubType_LangTran.Text(jobsubtype, Thread.CurrentThread.CurrentUICulture)); //Object/Schema
            }

            // A null or empty database or schema is shown as the localized default text, not as a
            // blank cell.
            if (String.IsNullOrEmpty(database))
                tbcDatabaseValue.Text = LangTran("DefaultDatabase");
            else
                tbcDatabaseValue.Text = database;

            if (String.IsNullOrEmpty(schema))
                tbcSchemaValue.Text = LangTran("DefaultSchema");
            else
                tbcSchemaValue.Text = schema;
            
                        
            // Going through the ConnectionString property fills the user, host and authentication
            // cells as a side effect.
            if (connectionString != String.Empty)
            {
                ConnectionString = connectionString;
            }

            // The job type decides what the job name cell shows. File and trace-file jobs use the
            // file path format, trace-table and database-object jobs use the object path format,
            // and other types show the bare name.
            switch (jobtype)
            {
                case TCommonScanJobType.ScanJobType_File:
                    tbcJobNameValue.Text = String.Format(rcScanner.GroupList_FilePathFormat, 
                                                         aJobInfo.Location, //File path.
                                                         aJobInfo.Name); //File name.   ;
                    break;
                case TCommonScanJobType.ScanJobType_SQLProfiler:
                    {
                        // For profiler subtypes other than trace file and trace table,
                        // tbcJobNameValue keeps the text it already had.
                        switch (jobsubtype)
                        {
                            case TCommonScanJobSubType.ScanJobSubType_TraceFile:
                                tbcJobNameValue.Text = String.Format(rcScanner.GroupList_FilePathFormat,
                                                                     aJobInfo.Location, //File path.
                                                                     aJobInfo.Name); //File name.   ;
                                break;
                            case TCommonScanJobSubType.ScanJobSubType_TraceTable:
                                tbcJobNameValue.Text = String.Format(rcScanner.GroupList_ObjectPathFormat,
                                                                     aJobInfo.Location, //Object path.
                                                                     aJobInfo.Name); // Object name.   ;
                                break;
                        }
                        
                    }
                break;

                case TCommonScanJobType.ScanJobType_DatabaseObject:
                    tbcJobNameValue.Text = String.Format(rcScanner.GroupList_ObjectPathFormat,
                                                     aJobInfo.Location, //Object path.
                                                     aJobInfo.Name); // Object name.   ;
                    break;


                // xrTableForPAName is a child of tbcJobNameValue in InitializeComponent. Showing
                // it and clearing the cell's own text therefore replaces the job name with the
                // nested table of PA repository settings.
                case TCommonScanJobType.ScanJobType_QuestPARepository:
                    tbcJobNameKey.Text = rcScanner.TReportPAJobNameCaption;
                    xrTableForPAName.Visible = true; 
                    tbcJobNameValue.Text = string.Empty;
                                        
                    //connection 
                    this.tbcJobConnectionValue.Text = TConnectionManager.ReverseConnectionString(aJobInfo.TelsanixPARepo_ConnectionProfileForPA);

                    //PA Database
                    this.tbcPADatabaseValue.Text = aJobInfo.TelsanixPARepo_PADatabase;

                    //Instance Name
                    if(aJobInfo.TelsanixPARepo_InstanceName == "%")
                        aJobInfo.TelsanixPARepo_InstanceName = "<All>";
                    this.tbcInstanceNameValue.Text = aJobInfo.TelsanixPARepo_InstanceName;

                    //Host Name
                    if(aJobInfo.TelsanixPARepo_ServerName == "%")
                        aJobInfo.TelsanixPARepo_ServerName = "<All>";
                    this.tbcHostNameValue.Text = aJobInfo.TelsanixPARepo_ServerName;

                    //OS User Name
                    if(aJobInfo.TelsanixPARepo_OSUserName == "%")
                        aJobInfo.TelsanixPARepo_OSUserName = "<All>";
                    this.tbcOSUserNameValue.Text = aJobInfo.TelsanixPARepo_OSUserName;

                    //Program Name
                    if (aJobInfo.TelsanixPARepo_ProgramName == "%")
                        aJobInfo.TelsanixPARepo_ProgramName = "<All>";
                    this.tbcProgramNameValue.Text = aJobInfo.TelsanixPARepo_ProgramName;

                    //Instance Name
                    if(aJobInfo.TelsanixPARepo_InstanceName == "%")
                        aJobInfo.TelsanixPARepo_InstanceName = "<All>";
                    this.tbcInstanceNameValue.Text = aJobInfo.TelsanixPARepo_InstanceName;

                    //Execution Start Time
                    if(aJobInfo.TelsanixPARepo_StartTime != DateTime.MinValue)
                        this.tbcExecutionStartTimeValue.Text =  aJobInfo.TelsanixPARepo_StartTime.ToString();
                    else
                        this.tbcExecutionStartTimeValue.Text = rcScanner.PAAnyTime;
                    

                    //Execution End Time
                    if(aJobInfo.TelsanixPARepo_EndTime != DateTime.MinValue)
                        this.tbcExecutionEndTimeValue.Text = aJobInfo.TelsanixPARepo_EndTime.ToString();
                    else
                        this.tbcExecutionEndTimeValue.Text = rcScanner.PAAnyTime;
                    
                    // With no statistic, record retrieval reads "<All>". With RowCount 50, for
                    // example, it reads "Top 50, " followed by the display text that
                    // GetPAStatisticDisplayText returns for the statistic.
                    string RecordRetrieval = "<All>";
                    
                    if(aJobInfo.TelsanixPARepo_Statistic != "")
                    {
                        string sStatistic = TSqlsvrCommon.GetPAStatisticDisplayText(aJobInfo.TelsanixPARepo_Statistic);
                        RecordRetrieval = "Top " + aJobInfo.TelsanixPARepo_RowCount.ToString() + ", " + sStatistic;
                    }

                    this.tbcRecordRetrievalValue.Text = RecordRetrieval; 
                    break;

                default:
                    tbcJobNameValue.Text = aJobInfo.Name;
                    break;
            }

            // Only the value 1 counts as duplicates eliminated. Zero or any other value gives the
            // False text.
            int elimatedDuplicate = 0;
            elimatedDuplicate = aJobInfo.EliminSQL;
            if (elimatedDuplicate == 1)
            {
                tbcElimatedDuplicateValue.Text = LangTran("TElimatedDuplicate_True");
            }
            else
            {
                tbcElimatedDuplicateValue.Text = LangTran("TElimatedDuplicate_False");
            }
            tbcScannedValue.Text = aJobInfo.StartScanTime.ToString(Thread.CurrentThread.CurrentUICulture.DateTimeFormat.FullDateTimePattern);
            double jobsize = 0;
            // A job size of 0 leaves the size cell with its designer text. Sizes under 1024 are
            // shown in bytes. Larger sizes are divided by 1024 and rounded by Convert.ToInt32,
            // which rounds halves to even: 1536 gives 2 and 2560 also gives 2.
            if (aJobInfo.JobSize != 0)
            {
                jobsize = Convert.ToDouble(aJobInfo.JobSize);
                if (jobsize / 1024 < 1)
                {
                    tbcSizeValue.Text = jobsize.ToString("N0") + rcScanner.FileUnit_Byte;
                }
                else
                {
                    tbcSizeValue.Text = (Convert.ToInt32(jobsize / 1024)).ToString("N0") + rcScanner.FileUnit;
                }
            }

            tbcDurationValue.Text = aJobInfo.DurationScanTime.ToString();
        }

        /// <summary>
        /// Each call creates a new ResourceManager over the rcScanner resources of this assembly. A
        /// missing key gives an empty string rather than null.
        /// </summary>
        private string LangTran(string aStr)
        {
            ResourceManager rm = new ResourceManager("Quest.Tuning.SQLSvr.Scanner.rcScanner", Assembly.GetExecutingAssembly());
            string ret = rm.GetString(aStr, Thread.CurrentThread.CurrentUICulture);
            return ret == null ? string.Empty : ret;
        }

        /// <summary>
        /// This places aFront one SpaceSeparate below the bottom of aCheckControl when that control
        /// is visible, and at aDefaultTop when it is not. aBehind moves by the same amount so the
        /// pair keeps its spacing. For example, a check control at Top 100 with Height 50 gives
        /// 180; a front at 200 moves to 180, and a behind at 230 moves to 210.
        /// </summary>
        private void AddTopBeforePrint(XRControl aCheckControl, XRControl aFront, XRControl aBehind, int aDefaultTop)
        {
            int iTop = aDefaultTop;
            if (aCheckControl.Visible)
            {
                iTop = aCheckControl.Top + aCheckControl.Height + SpaceSeparate;
            }
            int originalTop = aFront.Top;
            aFront.Top = iTop;
            aBehind.Top -= (originalTop - aFront.Top);
        }

        // For make incorrect parent control (PAInformation Table) 
        private void AddTop(List<XRControl> aControls, XRControl aFront, XRControl aBehind)
        {
            // The shift is the distance from aBehind up to aFront, and it is applied only to the
            // visible controls in the list. The caller hides the section first, so its own pair is
            // skipped. When aFront and aBehind are the same control the shift is zero. For
            // example, with lblSqlPosition at Top 40 and lblPAInformation at Top 100, every
            // visible listed control moves up by 60.
            int iTop = aFront.Top - aBehind.Top;
            foreach (XRControl xrc in aControls)
            {
                if (xrc.Visible)
                {
                    xrc.Top += iTop;
                }
            }
        }

        /// <summary>
        /// The sections are handled in a fixed order, and the list grows as each pair is added.
        /// Each AddTop call therefore moves only the sections handled before it into the space of
        /// the hidden one. Reordering these blocks changes which controls move.
        /// </summary>
        private void SetVisibilityAndLocation()
        {
            List<XRControl> XRControlList = new List<XRControl>();

            XRControlList.Add(tbPAInformation);
            XRControlList.Add(lblPAInformation);
            // This hides the PA section unless both the PA repository and selected PA options are
            // on. Together with the next condition, which hides the position section whenever PA
            // is selected, at most one of the two sections can print.
            if (!TParaScan.Instance.ReportSQLSQLPARepository.Value && TParaScan.Instance.ReportSQLSelectedPA.Value
                || !TParaScan.Instance.ReportSQLSelectedPA.Value)
            {
                lblPAInformation.Visible = tbPAInformation.Visible = false;
                this.AddTop(XRControlList, lblPAInformation, lblPAInformation);
            }

            XRControlList.Add(lblSQLPosValue);
            XRControlList.Add(lblSqlPosition);
            if (!TParaScan.Instance.ReportSQLSQLPosition.Value && !TParaScan.Instance.ReportSQLSelectedPA.Value
                || TParaScan.Instance.ReportSQLSelectedPA.Value)
            {
                lblSQLPosValue.Visible = lblSqlPosition.Visible = false;
                this.AddTop(XRControlList, lblSqlPosition, lblPAInformation);
            }

            XRControlList.Add(lblClassificationValue);
            XRControlList.Add(lblClassification);
            if (!TParaScan.Instance.ReportSQLSQLClassifi.Value)
            {
                lblClassificationValue.Visible = lblClassification.Visible = false;
                this.AddTop(XRControlList, lblClassification, lblSqlPosition);
            }

            XRControlList.Add(lblTempTableValue);
            XRControlList.Add(lblTempTable);
            if (!TParaScan.Instance.ReportSQLSQLTemptableDependency.Value)
            {                
                lblTempTable.Visible = lblTempTableValue.Visible = false;
                this.AddTop(XRControlList, lblTempTable, lblClassification);
            }

            XRControlList.Add(subreportScenarioPlan);
            XRControlList.Add(lblExecutionPlan);
            if (!TParaScan.Instance.ReportSQLSQLExecutionPlan.Value)
            {
                lblExecutionPlan.Visible = subreportScenarioPlan.Visible = false;
                this.AddTop(XRControlList, lblExecutionPlan, lblTempTable);
            }

            XRControlList.Add(lblConvertedSQLText);
            XRControlList.Add(lblConvertedSQL);
            if (!TParaScan.Instance.ReportSQLSQLConversion.Value)
            {
                lblConvertedSQL.Visible = lblConvertedSQLText.Visible = false;
                this.AddTop(XRControlList, lblConvertedSQL, lblExecutionPlan);
            }

            XRControlList.Add(lblSQLText);
            XRControlList.Add(lblOriginalSQL);
            if (!TParaScan.Instance.ReportSQLSQLText.Value)
            {
                lblOriginalSQL.Visible = lblSQLText.Visible = false;
                this.AddTop(XRControlList, lblOriginalSQL, lblConvertedSQL);
            }

            // Remove all invisible controls
            foreach (XRControl xrc in XRControlList)
            {
                if (!xrc.Visible)
                {
                    this.dtlSQLAndPlan.Controls.Remove(xrc);
                }
            }

            //Sync dtlSQLAndPlan Height
            this.dtlSQLAndPlan.Height = 0;
        }

        /// <summary>
        /// The label is fitted to the printable width minus 25. With the designer's A4 landscape
        /// width of 1169 and margins of 65 and 65, that gives 1014.
        /// </summary>
        private void SyncControlWidthWithPageWidth(XRControl aControl)
        {
            aControl.Width = PageWidth - Margins.Left - Margins.Right - 25;
        }

        private void frmReportScannedSQLs_BeforePrint(object sender, PrintEventArgs e)
        {

        }

        private void imgExplainPlan_BeforePrint(object sender, PrintEventArgs e)
        {

        }


        private void DetailReport1_DataSourceRowChanged(object sender, DataSourceRowEventArgs e)
        {

        }

        private void PageHeader_BeforePrint(object sender, PrintEventArgs e)
        {

        }

        private void frmReportScannedSQLs_DataSourceRowChanged(object sender, DataSourceRowEventArgs e)
        {

        }

        /// <summary>
        /// This runs once per detail row. When the plan option is off, the subreport stays hidden
        /// and gets no plan. Otherwise the current TSQL and the image mode chosen at construction
        /// go to the rpExecutionPlan created in the constructor.
        /// </summary>
        private void Detail_BeforePrint(object sender, PrintEventArgs e)
        {
            if (!TParaScan.Instance.ReportSQLSQLExecutionPlan.Value)
            {
                this.subreportScenarioPlan.Visible = false;
                return;
            }

            TSQL sql = (TSQL)GetCurrentRow();
            if (sql == null)
                return;
            rpExecutionPlan subReport = subreportScenarioPlan.ReportSource as rpExecutionPlan;
            subReport.PassPlan(sql, ImgMode);
            
        }

        private void lblSQLNameValue_BeforePrint(object sender, PrintEventArgs e)
        {
            TSQL sql= (TSQL)GetCurrentRow();
            if (sql == null)
                return;
            // SQLID is shown one higher, so a statement with SQLID 0 prints as 1 in the "SqlName"
            // resource format.
            this.lblSQLNameValue.Text = String.Format(LangTran("SqlName"), (sql.SQLID + 1).ToString());
        }

        private void lblConvertedSQLText_BeforePrint(object sender, PrintEventArgs e)
        {
            TSQL sql = (TSQL)GetCurrentRow();
            if (sql == null)
                return;

            // The width is reset for each row, so a page width changed through
            // ChangeReportSettings takes effect when the document is rebuilt.
            this.SyncControlWidthWithPageWidth(this.lblConvertedSQLText);
            TSQLText convSQL = sql.ConvertedSQL;
            if (convSQL.SQLText != null)
                this.lblConvertedSQLText.Text = sql.ConvertedSQL.SQLText + "\r\n\r\n";//Make some spaces between SQLs
            else
                this.lblConvertedSQLText.Text = "No conversion applied";
        }

        /// <summary>
        /// The date label is resized to fit its text while its right edge stays in place. For
        /// example, a width of 200 with text measuring 150.2 becomes ceil(150.2) + 5 = 156, and X
        /// moves right by 44. Running it again with the same text moves nothing, because the width
        /// already equals the measured width.
        /// </summary>
        private void lblDateValue_BeforePrint(object sender, PrintEventArgs e)
        {
            this.lblDateValue.Text = System.DateTime.Now.ToLongDateString();

            // Setting of Date which is located in PageHeader.
            Graphics g = Graphics.FromImage(this.picSQLOptimizer.Image);
            int iDateValueWidth = (int)System.Math.Ceiling(g.MeasureString(this.lblDateValue.Text, this.lblDateValue.Font).Width) + 5; // "+ 5" To give buffer for Border width 1
            Size szDateValue = lblDateValue.Size;
            Point poDateValue = lblDateValue.Location;
            lblDateValue.Size = new Size(iDateValueWidth, szDateValue.Height);
            lblDateValue.Location = new Point(poDateValue.X + (szDateValue.Width - iDateValueWidth), poDateValue.Y);

            // Setting of Date Label which is located in PageHeader.
            this.lblDate.Location = new Point(this.lblDate.Location.X + (szDateValue.Width - iDateValueWidth), this.lblDate.Location.Y);
        }

        private void lblSQLText_BeforePrint(object sender, PrintEventArgs e)
        {
            TSQL sql = (TSQL)GetCurrentRow();
            if (sql == null)
                return;
            this.SyncControlWidthWithPageWidth(lblSQLText);
            TSQLText originalSQL = sql.OriginalSQL;
            if (originalSQL.SQLText != null)
                this.lblSQLText.Text = sql.OriginalSQL.SQLText +"\r\n\r\n";//Make some spaces between SQLs
            else
                this.lblSQLText.Text = string.Empty;
        }

        /// <summary>
        /// This runs after the plan subreport prints, since that subreport can shrink. It re-stacks
        /// the sections below it in a chain: temp table under the plan, classification under the
        /// temp table value, position under the classification value, and the PA table under the
        /// position value. Each step falls back to the previous default when the control above it
        /// is not visible. The new Top values are stored on the shared controls, so they carry over
        /// to the rows printed after.
        /// </summary>
        private void panOrgPlan_AfterPrint(object sender, EventArgs e)
        {
            if (this.subreportScenarioPlan.Visible)
            {
                int defaultTop = 0;
                defaultTop = lblTempTable.Top;
                this.AddTopBeforePrint(subreportScenarioPlan, lblTempTable, lblTempTableValue, defaultTop);
                defaultTop = subreportScenarioPlan.Top + subreportScenarioPlan.Height + SpaceSeparate;
                this.AddTopBeforePrint(lblTempTableValue, lblClassification, lblClassificationValue, defaultTop);
                if (lblTempTableValue.Visible)
                {
                    defaultTop = lblTempTableValue.Top + lblTempTableValue.Height + SpaceSeparate;
                }
                this.AddTopBeforePrint(lblClassificationValue, lblSqlPosition, lblSQLPosValue, defaultTop);
                if (lblClassificationValue.Visible)
                {
                    defaultTop = lblClassificationValue.Top + lblClassificationValue.Height + SpaceSeparate;
                }
                this.AddTopBeforePrint(lblSQLPosValue, lblPAInformation, tbPAInformation, defaultTop);
            }
        
        }

        /// <summary>
        /// Each temp table's formatted SQL goes on its own line. With an empty list, a fixed
        /// message is shown instead of a blank cell.
        /// </summary>
        private void lblTempTableValue_BeforePrint(object sender, PrintEventArgs e)
        {
            TSQL sql = (TSQL)GetCurrentRow();
            if (sql == null)
                return;

            string vTempValue = "";
            if (sql.TempTableList.Count != 0)
            {
                foreach (TTempTable vTemp in sql.TempTableList)
                {
                    vTempValue += vTemp.FormartedSQL + "\n";
                }
            }
            else
            {
                vTempValue = "Does not require any Temp Table";
            }
            this.lblTempTableValue.Text = vTempValue;
        }

        private void lblClassificationValue_BeforePrint(object sender, PrintEventArgs e)
        {
            TSQL sql = (TSQL)GetCurrentRow();
            if (sql == null)
                return;

            // The classification type and the reason are joined by "\n\r" into one multiline
            // label.
            this.lblClassificationValue.Text = sql.ClassificationType.ToString();
            this.lblClassificationValue.Text += "\n\r" + sql.ClassificationReason;
        }

        private void lblSQLPosValue_BeforePrint(object sender, PrintEventArgs e)
        {
            TSQL sql = (TSQL)GetCurrentRow();
            if (sql == null)
                return;

            string vSQLPos = "";
            if (sql.Line != -1 &&
                 sql.Col != -1)
            {
                vSQLPos += string.Format("SQL is located at line {0}, column {1}.", sql.Line, sql.Col);
            }
            this.lblSQLPosValue.Text = vSQLPos;
        }

        private void tbPAInformation_BeforePrint(object sender, PrintEventArgs e)
        {
            // The cells are written for every row, in both branches, so values from the previous
            // SQL never remain in the PA table.
            TSQL sql = (TSQL)GetCurrentRow();
            if (sql == null)
                return;

            // Repository details are written only when all four fields are non-empty. Otherwise
            // the cells are cleared.
            if (sql.PARepInfo != null
                && sql.PARepInfo.InstanceName != "" 
                && sql.PARepInfo.OSUserName != "" 
                && sql.PARepInfo.ProgramName != "" 
                && sql.PARepInfo.ServerName != "")
            {
                this.tbcPAInstanceName.Text = sql.PARepInfo.InstanceName;
                this.tbcPAHostName.Text = sql.PARepInfo.ServerName;
                this.tbcPAOSUserName.Text = sql.PARepInfo.OSUserName;
                this.tbcPAProgramName.Text = sql.PARepInfo.ProgramName;
            }
            else
            {
                this.tbcPAInstanceName.Text = string.Empty;
                this.tbcPAHostName.Text = string.Empty;
                this.tbcPAOSUserName.Text = string.Empty;
                this.tbcPAProgramName.Text = string.Empty;
            }
        }
        #region Declaration

        /// <summary>
        /// This is the gap, in report units, that AddTopBeforePrint and panOrgPlan_AfterPrint leave
        /// between stacked sections.
        /// </summary>
        private const int SpaceSeparate = 30;
        private const int ValueSpaceSeparate = 10;
        /// <summary>
        /// The constructor sets this base text, and it forms the start of the report Name.
        /// </summary>
        private string C_ExportFileName;
        /// <summary>
        /// This holds the job assigned through ReportJob, whose SQLs list is the report's data
        /// source.
        /// </summary>
        private ScanJob FJob;
        private string FConnectionString;
        private TCommonScanJobType FJobType;
        private PanlViewType FCurrentPlanViewType;
        /// <summary>
        /// This is the plan image mode captured in the constructor and passed with every plan to
        /// the subreport.
        /// </summary>
        private TPlanImageMode ImgMode;
        #endregion

        #region NuDesigner Code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSQLReport));
            this.dtlSQLAndPlan = new DevExpress.XtraReports.UI.DetailBand();
            this.lblSQLName = new DevExpress.XtraReports.UI.XRLabel();
            this.lblSQLNameValue = new DevExpress.XtraReports.UI.XRLabel();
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
            this.lblConnectionInfo = new DevExpress.XtraReports.UI.XRLabel();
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
            this.lblForSQLSvr = new DevExpress.XtraReports.UI.XRLabel();
            this.lblDateValue = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            this.picSQLOptimizer = new DevExpress.XtraReports.UI.XRPictureBox();
            this.lblDate = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPictureBox1 = new DevExpress.XtraReports.UI.XRPictureBox();
            this.lblQuest = new DevExpress.XtraReports.UI.XRLabel();
            this.DetailReport = new DevExpress.XtraReports.UI.DetailReportBand();
            this.Detail1 = new DevExpress.XtraReports.UI.DetailBand();
            this.topMarginBand1 = new DevExpress.XtraReports.UI.TopMarginBand();
            this.bottomMarginBand1 = new DevExpress.XtraReports.UI.BottomMarginBand();
            ((System.ComponentModel.ISupportInitialize)(this.tbPAInformation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTableForPAName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbConnectionInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // dtlSQLAndPlan
            // 
            this.dtlSQLAndPlan.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblSQLName,
            this.lblSQLNameValue,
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
            resources.ApplyResources(this.dtlSQLAndPlan, "dtlSQLAndPlan");
            this.dtlSQLAndPlan.Name = "dtlSQLAndPlan";
            this.dtlSQLAndPlan.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.dtlSQLAndPlan.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.Detail_BeforePrint);
            // 
            // lblSQLName
            // 
            resources.ApplyResources(this.lblSQLName, "lblSQLName");
            this.lblSQLName.Multiline = true;
            this.lblSQLName.Name = "lblSQLName";
            this.lblSQLName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblSQLName.StylePriority.UseBackColor = false;
            this.lblSQLName.StylePriority.UseBorderColor = false;
            // 
            // lblSQLNameValue
            // 
            resources.ApplyResources(this.lblSQLNameValue, "lblSQLNameValue");
            this.lblSQLNameValue.KeepTogether = true;
            this.lblSQLNameValue.Name = "lblSQLNameValue";
            this.lblSQLNameValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblSQLNameValue.StylePriority.UseBackColor = false;
            this.lblSQLNameValue.StylePriority.UseBorderColor = false;
            this.lblSQLNameValue.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.lblSQLNameValue_BeforePrint);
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
            this.tbPAInformation.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)
                        | DevExpress.XtraPrinting.BorderSide.Right)));
            this.tbPAInformation.Name = "tbPAInformation";
            this.tbPAInformation.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            this.tbPAInformation.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow11,
            this.xrTableRow12,
            this.xrTableRow13,
            this.xrTableRow14});
            this.tbPAInformation.StylePriority.UseBorderColor = false;
            this.tbPAInformation.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.tbPAInformation_BeforePrint);
            // 
            // xrTableRow11
            // 
            this.xrTableRow11.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell1,
            this.tbcPAInstanceName});
            resources.ApplyResources(this.xrTableRow11, "xrTableRow11");
            this.xrTableRow11.Name = "xrTableRow11";
            this.xrTableRow11.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            this.xrTableRow11.Weight = 0.25D;
            // 
            // xrTableCell1
            // 
            resources.ApplyResources(this.xrTableCell1, "xrTableCell1");
            this.xrTableCell1.Name = "xrTableCell1";
            this.xrTableCell1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell1.StylePriority.UseBorderColor = false;
            this.xrTableCell1.Weight = 0.22722400857449088D;
            // 
            // tbcPAInstanceName
            // 
            resources.ApplyResources(this.tbcPAInstanceName, "tbcPAInstanceName");
            this.tbcPAInstanceName.Name = "tbcPAInstanceName";
            this.tbcPAInstanceName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcPAInstanceName.StylePriority.UseBorderColor = false;
            this.tbcPAInstanceName.Weight = 0.77277599142550912D;
            // 
            // xrTableRow12
            // 
            this.xrTableRow12.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell3,
            this.tbcPAHostName});
            resources.ApplyResources(this.xrTableRow12, "xrTableRow12");
            this.xrTableRow12.Name = "xrTableRow12";
            this.xrTableRow12.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            this.xrTableRow12.Weight = 0.25D;
            // 
            // xrTableCell3
            // 
            resources.ApplyResources(this.xrTableCell3, "xrTableCell3");
            this.xrTableCell3.Name = "xrTableCell3";
            this.xrTableCell3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell3.StylePriority.UseBorderColor = false;
            this.xrTableCell3.Weight = 0.22722400857449088D;
            // 
            // tbcPAHostName
            // 
            resources.ApplyResources(this.tbcPAHostName, "tbcPAHostName");
            this.tbcPAHostName.Name = "tbcPAHostName";
            this.tbcPAHostName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcPAHostName.StylePriority.UseBorderColor = false;
            this.tbcPAHostName.Weight = 0.77277599142550912D;
            // 
            // xrTableRow13
            // 
            this.xrTableRow13.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell5,
            this.tbcPAOSUserName});
            resources.ApplyResources(this.xrTableRow13, "xrTableRow13");
            this.xrTableRow13.Name = "xrTableRow13";
            this.xrTableRow13.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            this.xrTableRow13.Weight = 0.25D;
            // 
            // xrTableCell5
            // 
            resources.ApplyResources(this.xrTableCell5, "xrTableCell5");
            this.xrTableCell5.Name = "xrTableCell5";
            this.xrTableCell5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell5.StylePriority.UseBorderColor = false;
            this.xrTableCell5.Weight = 0.22722400857449088D;
            // 
            // tbcPAOSUserName
            // 
            resources.ApplyResources(this.tbcPAOSUserName, "tbcPAOSUserName");
            this.tbcPAOSUserName.Name = "tbcPAOSUserName";
            this.tbcPAOSUserName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcPAOSUserName.StylePriority.UseBorderColor = false;
            this.tbcPAOSUserName.Weight = 0.77277599142550912D;
            // 
            // xrTableRow14
            // 
            this.xrTableRow14.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell7,
            this.tbcPAProgramName});
            resources.ApplyResources(this.xrTableRow14, "xrTableRow14");
            this.xrTableRow14.Name = "xrTableRow14";
            this.xrTableRow14.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            this.xrTableRow14.Weight = 0.25D;
            // 
            // xrTableCell7
            // 
            resources.ApplyResources(this.xrTableCell7, "xrTableCell7");
            this.xrTableCell7.Name = "xrTableCell7";
            this.xrTableCell7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell7.StylePriority.UseBorderColor = false;
            this.xrTableCell7.Weight = 0.22722400857449088D;
            // 
            // tbcPAProgramName
            // 
            resources.ApplyResources(this.tbcPAProgramName, "tbcPAProgramName");
            this.tbcPAProgramName.Name = "tbcPAProgramName";
            this.tbcPAProgramName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcPAProgramName.StylePriority.UseBorderColor = false;
            this.tbcPAProgramName.Weight = 0.77277599142550912D;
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
            this.lblConvertedSQLText.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)
                        | DevExpress.XtraPrinting.BorderSide.Right)));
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
            this.lblSQLPosValue.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)
                        | DevExpress.XtraPrinting.BorderSide.Right)));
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
            this.lblClassificationValue.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)
                        | DevExpress.XtraPrinting.BorderSide.Right)));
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
            this.lblTempTableValue.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)
                        | DevExpress.XtraPrinting.BorderSide.Right)));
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
            this.lblSQLText.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)
                        | DevExpress.XtraPrinting.BorderSide.Right)));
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
            this.PageFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPageInfo1});
            resources.ApplyResources(this.PageFooter, "PageFooter");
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
            this.ReportHeader.BorderColor = System.Drawing.Color.Black;
            this.ReportHeader.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)
                        | DevExpress.XtraPrinting.BorderSide.Right)
                        | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrTable1,
            this.lblConnectionInfo,
            this.lblSQLOptimizer,
            this.lblScannerReport,
            this.tbConnectionInfo,
            this.lblForSQLSvr,
            this.lblDateValue,
            this.xrLabel1,
            this.picSQLOptimizer,
            this.lblDate,
            this.xrPictureBox1,
            this.lblQuest});
            resources.ApplyResources(this.ReportHeader, "ReportHeader");
            this.ReportHeader.Name = "ReportHeader";
            this.ReportHeader.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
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
            this.xrTableRow3.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.tbcJobTypeKey,
            this.tbcJobTypeValue});
            this.xrTableRow3.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)
                        | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrTableRow3.Name = "xrTableRow3";
            this.xrTableRow3.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            resources.ApplyResources(this.xrTableRow3, "xrTableRow3");
            this.xrTableRow3.Weight = 0.16666666666666666D;
            // 
            // tbcJobTypeKey
            // 
            resources.ApplyResources(this.tbcJobTypeKey, "tbcJobTypeKey");
            this.tbcJobTypeKey.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right)
                        | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.tbcJobTypeKey.Name = "tbcJobTypeKey";
            this.tbcJobTypeKey.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcJobTypeKey.StylePriority.UseBorderColor = false;
            this.tbcJobTypeKey.Weight = 0.2411575562700965D;
            // 
            // tbcJobTypeValue
            // 
            resources.ApplyResources(this.tbcJobTypeValue, "tbcJobTypeValue");
            this.tbcJobTypeValue.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)
                        | DevExpress.XtraPrinting.BorderSide.Right)));
            this.tbcJobTypeValue.Name = "tbcJobTypeValue";
            this.tbcJobTypeValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcJobTypeValue.StylePriority.UseBorderColor = false;
            this.tbcJobTypeValue.Weight = 0.75884244372990344D;
            // 
            // xrTableRow16
            // 
            this.xrTableRow16.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.tbcJobNameKey,
            this.tbcJobNameValue});
            this.xrTableRow16.Name = "xrTableRow16";
            this.xrTableRow16.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            resources.ApplyResources(this.xrTableRow16, "xrTableRow16");
            this.xrTableRow16.Weight = 0.16666666666666666D;
            // 
            // tbcJobNameKey
            // 
            resources.ApplyResources(this.tbcJobNameKey, "tbcJobNameKey");
            this.tbcJobNameKey.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom)
                        | DevExpress.XtraPrinting.BorderSide.Right)));
            this.tbcJobNameKey.Name = "tbcJobNameKey";
            this.tbcJobNameKey.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcJobNameKey.StylePriority.UseBorderColor = false;
            this.tbcJobNameKey.Weight = 0.2411575562700965D;
            // 
            // tbcJobNameValue
            // 
            resources.ApplyResources(this.tbcJobNameValue, "tbcJobNameValue");
            this.tbcJobNameValue.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)
                        | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.tbcJobNameValue.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrTableForPAName});
            this.tbcJobNameValue.Multiline = true;
            this.tbcJobNameValue.Name = "tbcJobNameValue";
            this.tbcJobNameValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcJobNameValue.Weight = 0.75884244372990344D;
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
            this.xrTableRow17.Weight = 0.10344827586206896D;
            // 
            // tbcJobConnectionKey
            // 
            resources.ApplyResources(this.tbcJobConnectionKey, "tbcJobConnectionKey");
            this.tbcJobConnectionKey.Name = "tbcJobConnectionKey";
            this.tbcJobConnectionKey.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcJobConnectionKey.Weight = 0.25847457627118642D;
            // 
            // tbcJobConnectionValue
            // 
            resources.ApplyResources(this.tbcJobConnectionValue, "tbcJobConnectionValue");
            this.tbcJobConnectionValue.Name = "tbcJobConnectionValue";
            this.tbcJobConnectionValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcJobConnectionValue.StylePriority.UseBorderColor = false;
            this.tbcJobConnectionValue.Weight = 0.74152542372881358D;
            // 
            // xrTableRow18
            // 
            this.xrTableRow18.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.tbcPADatabaseKey,
            this.tbcPADatabaseValue});
            this.xrTableRow18.Name = "xrTableRow18";
            this.xrTableRow18.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            resources.ApplyResources(this.xrTableRow18, "xrTableRow18");
            this.xrTableRow18.Weight = 0.11206896551724138D;
            // 
            // tbcPADatabaseKey
            // 
            resources.ApplyResources(this.tbcPADatabaseKey, "tbcPADatabaseKey");
            this.tbcPADatabaseKey.Name = "tbcPADatabaseKey";
            this.tbcPADatabaseKey.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcPADatabaseKey.Weight = 0.25847457627118642D;
            // 
            // tbcPADatabaseValue
            // 
            resources.ApplyResources(this.tbcPADatabaseValue, "tbcPADatabaseValue");
            this.tbcPADatabaseValue.Name = "tbcPADatabaseValue";
            this.tbcPADatabaseValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcPADatabaseValue.StylePriority.UseBorderColor = false;
            this.tbcPADatabaseValue.Weight = 0.74152542372881358D;
            // 
            // xrTableRow19
            // 
            this.xrTableRow19.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.tbcInstanceNameKey,
            this.tbcInstanceNameValue});
            this.xrTableRow19.Name = "xrTableRow19";
            this.xrTableRow19.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            resources.ApplyResources(this.xrTableRow19, "xrTableRow19");
            this.xrTableRow19.Weight = 0.11206896551724138D;
            // 
            // tbcInstanceNameKey
            // 
            resources.ApplyResources(this.tbcInstanceNameKey, "tbcInstanceNameKey");
            this.tbcInstanceNameKey.Name = "tbcInstanceNameKey";
            this.tbcInstanceNameKey.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcInstanceNameKey.Weight = 0.25847457627118642D;
            // 
            // tbcInstanceNameValue
            // 
            resources.ApplyResources(this.tbcInstanceNameValue, "tbcInstanceNameValue");
            this.tbcInstanceNameValue.Name = "tbcInstanceNameValue";
            this.tbcInstanceNameValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcInstanceNameValue.Weight = 0.74152542372881358D;
            // 
            // xrTableRow21
            // 
            this.xrTableRow21.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.tbcHostNameKey,
            this.tbcHostNameValue});
            this.xrTableRow21.Name = "xrTableRow21";
            this.xrTableRow21.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            resources.ApplyResources(this.xrTableRow21, "xrTableRow21");
            this.xrTableRow21.Weight = 0.11206896551724138D;
            // 
            // tbcHostNameKey
            // 
            resources.ApplyResources(this.tbcHostNameKey, "tbcHostNameKey");
            this.tbcHostNameKey.Name = "tbcHostNameKey";
            this.tbcHostNameKey.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcHostNameKey.Weight = 0.25847457627118642D;
            // 
            // tbcHostNameValue
            // 
            resources.ApplyResources(this.tbcHostNameValue, "tbcHostNameValue");
            this.tbcHostNameValue.Name = "tbcHostNameValue";
            this.tbcHostNameValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcHostNameValue.Weight = 0.74152542372881358D;
            // 
            // xrTableRow22
            // 
            this.xrTableRow22.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.tbcOSUserNameKey,
            this.tbcOSUserNameValue});
            this.xrTableRow22.Name = "xrTableRow22";
            this.xrTableRow22.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            resources.ApplyResources(this.xrTableRow22, "xrTableRow22");
            this.xrTableRow22.Weight = 0.11206896551724138D;
            // 
            // tbcOSUserNameKey
            // 
            resources.ApplyResources(this.tbcOSUserNameKey, "tbcOSUserNameKey");
            this.tbcOSUserNameKey.Name = "tbcOSUserNameKey";
            this.tbcOSUserNameKey.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcOSUserNameKey.Weight = 0.25847457627118642D;
            // 
            // tbcOSUserNameValue
            // 
            resources.ApplyResources(this.tbcOSUserNameValue, "tbcOSUserNameValue");
            this.tbcOSUserNameValue.Name = "tbcOSUserNameValue";
            this.tbcOSUserNameValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcOSUserNameValue.Weight = 0.74152542372881358D;
            // 
            // xrTableRow23
            // 
            this.xrTableRow23.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.tbcProgramNameKey,
            this.tbcProgramNameValue});
            this.xrTableRow23.Name = "xrTableRow23";
            this.xrTableRow23.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            resources.ApplyResources(this.xrTableRow23, "xrTableRow23");
            this.xrTableRow23.Weight = 0.11206896551724138D;
            // 
            // tbcProgramNameKey
            // 
            resources.ApplyResources(this.tbcProgramNameKey, "tbcProgramNameKey");
            this.tbcProgramNameKey.Name = "tbcProgramNameKey";
            this.tbcProgramNameKey.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcProgramNameKey.Weight = 0.25847457627118642D;
            // 
            // tbcProgramNameValue
            // 
            resources.ApplyResources(this.tbcProgramNameValue, "tbcProgramNameValue");
            this.tbcProgramNameValue.Name = "tbcProgramNameValue";
            this.tbcProgramNameValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcProgramNameValue.Weight = 0.74152542372881358D;
            // 
            // xrTableRow24
            // 
            this.xrTableRow24.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.tbcExecutionStartTimeKey,
            this.tbcExecutionStartTimeValue});
            this.xrTableRow24.Name = "xrTableRow24";
            this.xrTableRow24.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            resources.ApplyResources(this.xrTableRow24, "xrTableRow24");
            this.xrTableRow24.Weight = 0.11206896551724138D;
            // 
            // tbcExecutionStartTimeKey
            // 
            resources.ApplyResources(this.tbcExecutionStartTimeKey, "tbcExecutionStartTimeKey");
            this.tbcExecutionStartTimeKey.Name = "tbcExecutionStartTimeKey";
            this.tbcExecutionStartTimeKey.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcExecutionStartTimeKey.Weight = 0.25847457627118642D;
            // 
            // tbcExecutionStartTimeValue
            // 
            resources.ApplyResources(this.tbcExecutionStartTimeValue, "tbcExecutionStartTimeValue");
            this.tbcExecutionStartTimeValue.Name = "tbcExecutionStartTimeValue";
            this.tbcExecutionStartTimeValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcExecutionStartTimeValue.Weight = 0.74152542372881358D;
            // 
            // xrTableRow25
            // 
            this.xrTableRow25.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.tbcExecutionEndTimeKey,
            this.tbcExecutionEndTimeValue});
            this.xrTableRow25.Name = "xrTableRow25";
            this.xrTableRow25.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            resources.ApplyResources(this.xrTableRow25, "xrTableRow25");
            this.xrTableRow25.Weight = 0.11206896551724138D;
            // 
            // tbcExecutionEndTimeKey
            // 
            resources.ApplyResources(this.tbcExecutionEndTimeKey, "tbcExecutionEndTimeKey");
            this.tbcExecutionEndTimeKey.Name = "tbcExecutionEndTimeKey";
            this.tbcExecutionEndTimeKey.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcExecutionEndTimeKey.Weight = 0.25847457627118642D;
            // 
            // tbcExecutionEndTimeValue
            // 
            resources.ApplyResources(this.tbcExecutionEndTimeValue, "tbcExecutionEndTimeValue");
            this.tbcExecutionEndTimeValue.Name = "tbcExecutionEndTimeValue";
            this.tbcExecutionEndTimeValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcExecutionEndTimeValue.Weight = 0.74152542372881358D;
            // 
            // xrTableRow26
            // 
            this.xrTableRow26.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.tbcRecordRetrievalKey,
            this.tbcRecordRetrievalValue});
            this.xrTableRow26.Name = "xrTableRow26";
            this.xrTableRow26.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            resources.ApplyResources(this.xrTableRow26, "xrTableRow26");
            this.xrTableRow26.Weight = 0.11206896551724138D;
            // 
            // tbcRecordRetrievalKey
            // 
            resources.ApplyResources(this.tbcRecordRetrievalKey, "tbcRecordRetrievalKey");
            this.tbcRecordRetrievalKey.Name = "tbcRecordRetrievalKey";
            this.tbcRecordRetrievalKey.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcRecordRetrievalKey.Weight = 0.25847457627118642D;
            // 
            // tbcRecordRetrievalValue
            // 
            resources.ApplyResources(this.tbcRecordRetrievalValue, "tbcRecordRetrievalValue");
            this.tbcRecordRetrievalValue.Name = "tbcRecordRetrievalValue";
            this.tbcRecordRetrievalValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcRecordRetrievalValue.Weight = 0.74152542372881358D;
            // 
            // xrTableRow9
            // 
            this.xrTableRow9.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.tbcDuplicateSQLKey,
            this.tbcElimatedDuplicateValue});
            this.xrTableRow9.Name = "xrTableRow9";
            this.xrTableRow9.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            resources.ApplyResources(this.xrTableRow9, "xrTableRow9");
            this.xrTableRow9.Weight = 0.16666666666666666D;
            // 
            // tbcDuplicateSQLKey
            // 
            resources.ApplyResources(this.tbcDuplicateSQLKey, "tbcDuplicateSQLKey");
            this.tbcDuplicateSQLKey.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom)
                        | DevExpress.XtraPrinting.BorderSide.Right)));
            this.tbcDuplicateSQLKey.Name = "tbcDuplicateSQLKey";
            this.tbcDuplicateSQLKey.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcDuplicateSQLKey.StylePriority.UseBorderColor = false;
            this.tbcDuplicateSQLKey.Weight = 0.2411575562700965D;
            // 
            // tbcElimatedDuplicateValue
            // 
            resources.ApplyResources(this.tbcElimatedDuplicateValue, "tbcElimatedDuplicateValue");
            this.tbcElimatedDuplicateValue.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)
                        | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.tbcElimatedDuplicateValue.Name = "tbcElimatedDuplicateValue";
            this.tbcElimatedDuplicateValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcElimatedDuplicateValue.StylePriority.UseBorderColor = false;
            this.tbcElimatedDuplicateValue.Weight = 0.75884244372990344D;
            // 
            // xrTableRow8
            // 
            this.xrTableRow8.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.tbcScannedKey,
            this.tbcScannedValue});
            this.xrTableRow8.Name = "xrTableRow8";
            this.xrTableRow8.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            resources.ApplyResources(this.xrTableRow8, "xrTableRow8");
            this.xrTableRow8.Weight = 0.16666666666666666D;
            // 
            // tbcScannedKey
            // 
            resources.ApplyResources(this.tbcScannedKey, "tbcScannedKey");
            this.tbcScannedKey.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom)
                        | DevExpress.XtraPrinting.BorderSide.Right)));
            this.tbcScannedKey.Name = "tbcScannedKey";
            this.tbcScannedKey.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcScannedKey.StylePriority.UseBorderColor = false;
            this.tbcScannedKey.Weight = 0.2411575562700965D;
            // 
            // tbcScannedValue
            // 
            resources.ApplyResources(this.tbcScannedValue, "tbcScannedValue");
            this.tbcScannedValue.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)
                        | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.tbcScannedValue.Name = "tbcScannedValue";
            this.tbcScannedValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcScannedValue.StylePriority.UseBorderColor = false;
            this.tbcScannedValue.Weight = 0.75884244372990344D;
            // 
            // xrTableRow7
            // 
            this.xrTableRow7.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.tbcDurationKey,
            this.tbcDurationValue});
            this.xrTableRow7.Name = "xrTableRow7";
            this.xrTableRow7.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            resources.ApplyResources(this.xrTableRow7, "xrTableRow7");
            this.xrTableRow7.Weight = 0.16666666666666666D;
            // 
            // tbcDurationKey
            // 
            resources.ApplyResources(this.tbcDurationKey, "tbcDurationKey");
            this.tbcDurationKey.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom)
                        | DevExpress.XtraPrinting.BorderSide.Right)));
            this.tbcDurationKey.Name = "tbcDurationKey";
            this.tbcDurationKey.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcDurationKey.StylePriority.UseBorderColor = false;
            this.tbcDurationKey.Weight = 0.2411575562700965D;
            // 
            // tbcDurationValue
            // 
            resources.ApplyResources(this.tbcDurationValue, "tbcDurationValue");
            this.tbcDurationValue.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)
                        | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.tbcDurationValue.Name = "tbcDurationValue";
            this.tbcDurationValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcDurationValue.StylePriority.UseBorderColor = false;
            this.tbcDurationValue.Weight = 0.75884244372990344D;
            // 
            // xrTableRow6
            // 
            this.xrTableRow6.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.tbcSizeKey,
            this.tbcSizeValue});
            this.xrTableRow6.Name = "xrTableRow6";
            this.xrTableRow6.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            resources.ApplyResources(this.xrTableRow6, "xrTableRow6");
            this.xrTableRow6.Weight = 0.16666666666666666D;
            // 
            // tbcSizeKey
            // 
            resources.ApplyResources(this.tbcSizeKey, "tbcSizeKey");
            this.tbcSizeKey.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom)
                        | DevExpress.XtraPrinting.BorderSide.Right)));
            this.tbcSizeKey.Name = "tbcSizeKey";
            this.tbcSizeKey.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcSizeKey.StylePriority.UseBorderColor = false;
            this.tbcSizeKey.Weight = 0.2411575562700965D;
            // 
            // tbcSizeValue
            // 
            resources.ApplyResources(this.tbcSizeValue, "tbcSizeValue");
            this.tbcSizeValue.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)
                        | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.tbcSizeValue.Name = "tbcSizeValue";
            this.tbcSizeValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcSizeValue.Weight = 0.75884244372990344D;
            // 
            // lblConnectionInfo
            // 
            resources.ApplyResources(this.lblConnectionInfo, "lblConnectionInfo");
            this.lblConnectionInfo.Name = "lblConnectionInfo";
            this.lblConnectionInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            // 
            // tbConnectionInfo
            // 
            resources.ApplyResources(this.tbConnectionInfo, "tbConnectionInfo");
            this.tbConnectionInfo.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)
                        | DevExpress.XtraPrinting.BorderSide.Right)));
            this.tbConnectionInfo.Name = "tbConnectionInfo";
            this.tbConnectionInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            this.tbConnectionInfo.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow1,
            this.xrTableRow5,
            this.xrTableRow2,
            this.xrTableRow10,
            this.xrTableRow4});
            this.tbConnectionInfo.StylePriority.UseBorderColor = false;
            // 
            // xrTableRow1
            // 
            this.xrTableRow1.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.tbcUserName,
            this.tbcUserNameValue});
            resources.ApplyResources(this.xrTableRow1, "xrTableRow1");
            this.xrTableRow1.Name = "xrTableRow1";
            this.xrTableRow1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            this.xrTableRow1.Weight = 0.2D;
            // 
            // tbcUserName
            // 
            resources.ApplyResources(this.tbcUserName, "tbcUserName");
            this.tbcUserName.Name = "tbcUserName";
            this.tbcUserName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcUserName.StylePriority.UseBorderColor = false;
            this.tbcUserName.Weight = 0.2268266085059978D;
            // 
            // tbcUserNameValue
            // 
            resources.ApplyResources(this.tbcUserNameValue, "tbcUserNameValue");
            this.tbcUserNameValue.Name = "tbcUserNameValue";
            this.tbcUserNameValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcUserNameValue.StylePriority.UseBorderColor = false;
            this.tbcUserNameValue.Weight = 0.77317339149400216D;
            // 
            // xrTableRow5
            // 
            this.xrTableRow5.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.tbcHostString,
            this.tbcHostStringValue});
            resources.ApplyResources(this.xrTableRow5, "xrTableRow5");
            this.xrTableRow5.Name = "xrTableRow5";
            this.xrTableRow5.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            this.xrTableRow5.Weight = 0.2D;
            // 
            // tbcHostString
            // 
            resources.ApplyResources(this.tbcHostString, "tbcHostString");
            this.tbcHostString.Name = "tbcHostString";
            this.tbcHostString.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcHostString.StylePriority.UseBorderColor = false;
            this.tbcHostString.Weight = 0.2268266085059978D;
            // 
            // tbcHostStringValue
            // 
            resources.ApplyResources(this.tbcHostStringValue, "tbcHostStringValue");
            this.tbcHostStringValue.Name = "tbcHostStringValue";
            this.tbcHostStringValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcHostStringValue.StylePriority.UseBorderColor = false;
            this.tbcHostStringValue.Weight = 0.77317339149400216D;
            // 
            // xrTableRow2
            // 
            this.xrTableRow2.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.tbcConnectAs,
            this.tbcConnectAsValue});
            resources.ApplyResources(this.xrTableRow2, "xrTableRow2");
            this.xrTableRow2.Name = "xrTableRow2";
            this.xrTableRow2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            this.xrTableRow2.Weight = 0.2D;
            // 
            // tbcConnectAs
            // 
            resources.ApplyResources(this.tbcConnectAs, "tbcConnectAs");
            this.tbcConnectAs.Name = "tbcConnectAs";
            this.tbcConnectAs.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcConnectAs.StylePriority.UseBorderColor = false;
            this.tbcConnectAs.Weight = 0.2268266085059978D;
            // 
            // tbcConnectAsValue
            // 
            resources.ApplyResources(this.tbcConnectAsValue, "tbcConnectAsValue");
            this.tbcConnectAsValue.Name = "tbcConnectAsValue";
            this.tbcConnectAsValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcConnectAsValue.StylePriority.UseBorderColor = false;
            this.tbcConnectAsValue.Weight = 0.77317339149400216D;
            // 
            // xrTableRow10
            // 
            this.xrTableRow10.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.tbcDatabse,
            this.tbcDatabaseValue});
            resources.ApplyResources(this.xrTableRow10, "xrTableRow10");
            this.xrTableRow10.Name = "xrTableRow10";
            this.xrTableRow10.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            this.xrTableRow10.Weight = 0.2D;
            // 
            // tbcDatabse
            // 
            resources.ApplyResources(this.tbcDatabse, "tbcDatabse");
            this.tbcDatabse.Name = "tbcDatabse";
            this.tbcDatabse.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcDatabse.StylePriority.UseBorderColor = false;
            this.tbcDatabse.Weight = 0.2268266085059978D;
            // 
            // tbcDatabaseValue
            // 
            resources.ApplyResources(this.tbcDatabaseValue, "tbcDatabaseValue");
            this.tbcDatabaseValue.Name = "tbcDatabaseValue";
            this.tbcDatabaseValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcDatabaseValue.StylePriority.UseBorderColor = false;
            this.tbcDatabaseValue.Weight = 0.77317339149400216D;
            // 
            // xrTableRow4
            // 
            this.xrTableRow4.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.tbcSchema,
            this.tbcSchemaValue});
            resources.ApplyResources(this.xrTableRow4, "xrTableRow4");
            this.xrTableRow4.Name = "xrTableRow4";
            this.xrTableRow4.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            this.xrTableRow4.Weight = 0.2D;
            // 
            // tbcSchema
            // 
            resources.ApplyResources(this.tbcSchema, "tbcSchema");
            this.tbcSchema.Name = "tbcSchema";
            this.tbcSchema.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcSchema.StylePriority.UseBorderColor = false;
            this.tbcSchema.Weight = 0.2268266085059978D;
            // 
            // tbcSchemaValue
            // 
            resources.ApplyResources(this.tbcSchemaValue, "tbcSchemaValue");
            this.tbcSchemaValue.Name = "tbcSchemaValue";
            this.tbcSchemaValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tbcSchemaValue.StylePriority.UseBorderColor = false;
            this.tbcSchemaValue.Weight = 0.77317339149400216D;
            // 
            // lblForSQLSvr
            // 
            resources.ApplyResources(this.lblForSQLSvr, "lblForSQLSvr");
            this.lblForSQLSvr.Name = "lblForSQLSvr";
            this.lblForSQLSvr.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            // 
            // lblDateValue
            // 
            resources.ApplyResources(this.lblDateValue, "lblDateValue");
            this.lblDateValue.BorderWidth = 1;
            this.lblDateValue.Name = "lblDateValue";
            this.lblDateValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblDateValue.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.lblDateValue_BeforePrint);
            // 
            // xrLabel1
            // 
            resources.ApplyResources(this.xrLabel1, "xrLabel1");
            this.xrLabel1.Name = "xrLabel1";
            this.xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            // 
            // picSQLOptimizer
            // 
            this.picSQLOptimizer.Image = ((System.Drawing.Image)(resources.GetObject("picSQLOptimizer.Image")));
            resources.ApplyResources(this.picSQLOptimizer, "picSQLOptimizer");
            this.picSQLOptimizer.Name = "picSQLOptimizer";
            this.picSQLOptimizer.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.picSQLOptimizer.Sizing = DevExpress.XtraPrinting.ImageSizeMode.Squeeze;
            // 
            // lblDate
            // 
            this.lblDate.Borders = DevExpress.XtraPrinting.BorderSide.None;
            resources.ApplyResources(this.lblDate, "lblDate");
            this.lblDate.Name = "lblDate";
            this.lblDate.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            // 
            // xrPictureBox1
            // 
            this.xrPictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("xrPictureBox1.Image")));
            resources.ApplyResources(this.xrPictureBox1, "xrPictureBox1");
            this.xrPictureBox1.Name = "xrPictureBox1";
            this.xrPictureBox1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            // 
            // lblQuest
            // 
            this.lblQuest.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lblQuest, "lblQuest");
            this.lblQuest.Name = "lblQuest";
            this.lblQuest.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            // 
            // DetailReport
            // 
            this.DetailReport.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail1});
            resources.ApplyResources(this.DetailReport, "DetailReport");
            this.DetailReport.Name = "DetailReport";
            // 
            // Detail1
            // 
            resources.ApplyResources(this.Detail1, "Detail1");
            this.Detail1.Name = "Detail1";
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
            // frmSQLReport
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.dtlSQLAndPlan,
            this.PageHeader,
            this.PageFooter,
            this.ReportHeader,
            this.topMarginBand1,
            this.bottomMarginBand1});
            this.Landscape = true;
            this.Margins = new System.Drawing.Printing.Margins(65, 65, 100, 100);
            this.PageHeight = 827;
            this.PageWidth = 1169;
            this.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.Version = "12.2";
            this.DataSourceRowChanged += new DevExpress.XtraReports.UI.DataSourceRowEventHandler(this.frmReportScannedSQLs_DataSourceRowChanged);
            this.BeforePrint += new System.Drawing.Printing.PrintEventHandler(frmReportScannedSQLs_BeforePrint);
            ((System.ComponentModel.ISupportInitialize)(this.tbPAInformation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTableForPAName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbConnectionInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// This detail band prints once per TSQL in the data source. Some of its controls may have
        /// been removed by SetVisibilityAndLocation.
        /// </summary>
        private DevExpress.XtraReports.UI.DetailBand dtlSQLAndPlan;
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        private DevExpress.XtraReports.UI.XRLabel lblSQLOptimizer;
        private DevExpress.XtraReports.UI.XRLabel lblScannerReport;
        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
        private DevExpress.XtraReports.UI.DetailReportBand DetailReport;
        private DevExpress.XtraReports.UI.DetailBand Detail1;
        private DevExpress.XtraReports.UI.XRLabel lblSQLText;
        private DevExpress.XtraReports.UI.XRPageInfo xrPageInfo1;
        private DevExpress.XtraReports.UI.XRLabel lblClassification;
        private DevExpress.XtraReports.UI.XRLabel lblClassificationValue;
        private DevExpress.XtraReports.UI.XRLabel lblSQLPosValue;
        private DevExpress.XtraReports.UI.XRTable tbConnectionInfo;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow1;
        private DevExpress.XtraReports.UI.XRTableCell tbcUserName;
        private DevExpress.XtraReports.UI.XRTableCell tbcUserNameValue;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow2;
        private DevExpress.XtraReports.UI.XRTableCell tbcConnectAs;
        private DevExpress.XtraReports.UI.XRTableCell tbcConnectAsValue;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow4;
        private DevExpress.XtraReports.UI.XRTableCell tbcSchema;
        private DevExpress.XtraReports.UI.XRTableCell tbcSchemaValue;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow5;
        private DevExpress.XtraReports.UI.XRTableCell tbcHostString;
        private DevExpress.XtraReports.UI.XRTableCell tbcHostStringValue;
        private DevExpress.XtraReports.UI.XRLabel lblExecutionPlan;
        private DevExpress.XtraReports.UI.XRLabel lblConvertedSQLText;
        private DevExpress.XtraReports.UI.XRLabel lblConvertedSQL;
        private DevExpress.XtraReports.UI.XRLabel lblOriginalSQL;
        private DevExpress.XtraReports.UI.XRLabel lblForSQLSvr;
        /// <summary>
        /// This label is resized and moved at print time by lblDateValue_BeforePrint, together with
        /// lblDate.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel lblDateValue;
        private DevExpress.XtraReports.UI.XRLabel xrLabel1;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow10;
        private DevExpress.XtraReports.UI.XRTableCell tbcDatabse;
        private DevExpress.XtraReports.UI.XRTableCell tbcDatabaseValue;
        /// <summary>
        /// Besides being shown in the header, its image provides the Graphics used to measure the
        /// date text.
        /// </summary>
        private DevExpress.XtraReports.UI.XRPictureBox picSQLOptimizer;
        private DevExpress.XtraReports.UI.XRLabel lblDate;
        private DevExpress.XtraReports.UI.XRPictureBox xrPictureBox1;
        private DevExpress.XtraReports.UI.XRLabel lblTempTable;
        private DevExpress.XtraReports.UI.XRLabel lblTempTableValue;
        private DevExpress.XtraReports.UI.XRLabel lblPAInformation;
        private DevExpress.XtraReports.UI.XRLabel lblQuest;
        private DevExpress.XtraReports.UI.XRLabel lblSqlPosition;
        private DevExpress.XtraReports.UI.XRTable tbPAInformation;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow11;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell1;
        private DevExpress.XtraReports.UI.XRTableCell tbcPAInstanceName;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow12;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell3;
        private DevExpress.XtraReports.UI.XRTableCell tbcPAHostName;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow13;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell5;
        private DevExpress.XtraReports.UI.XRTableCell tbcPAOSUserName;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow14;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell7;
        private DevExpress.XtraReports.UI.XRTableCell tbcPAProgramName;
        private DevExpress.XtraReports.UI.XRLabel lblConnectionInfo;
        private DevExpress.XtraReports.UI.XRTable xrTable1;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow3;
        private DevExpress.XtraReports.UI.XRTableCell tbcJobTypeKey;
        private DevExpress.XtraReports.UI.XRTableCell tbcJobTypeValue;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow16;
        private DevExpress.XtraReports.UI.XRTableCell tbcJobNameKey;
        private DevExpress.XtraReports.UI.XRTableCell tbcJobNameValue;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow9;
        private DevExpress.XtraReports.UI.XRTableCell tbcDuplicateSQLKey;
        private DevExpress.XtraReports.UI.XRTableCell tbcElimatedDuplicateValue;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow8;
        private DevExpress.XtraReports.UI.XRTableCell tbcScannedKey;
        private DevExpress.XtraReports.UI.XRTableCell tbcScannedValue;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow7;
        private DevExpress.XtraReports.UI.XRTableCell tbcDurationKey;
        private DevExpress.XtraReports.UI.XRTableCell tbcDurationValue;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow6;
        private DevExpress.XtraReports.UI.XRTableCell tbcSizeKey;
        private DevExpress.XtraReports.UI.XRTableCell tbcSizeValue;
        /// <summary>
        /// This table is nested in tbcJobNameValue and is made visible only for PA repository jobs.
        /// </summary>
        private DevExpress.XtraReports.UI.XRTable xrTableForPAName;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow17;
        private DevExpress.XtraReports.UI.XRTableCell tbcJobConnectionKey;
        private DevExpress.XtraReports.UI.XRTableCell tbcJobConnectionValue;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow18;
        private DevExpress.XtraReports.UI.XRTableCell tbcPADatabaseKey;
        private DevExpress.XtraReports.UI.XRTableCell tbcPADatabaseValue;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow19;
        private DevExpress.XtraReports.UI.XRTableCell tbcInstanceNameKey;
        private DevExpress.XtraReports.UI.XRTableCell tbcInstanceNameValue;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow21;
        private DevExpress.XtraReports.UI.XRTableCell tbcHostNameKey;
        private DevExpress.XtraReports.UI.XRTableCell tbcHostNameValue;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow22;
        private DevExpress.XtraReports.UI.XRTableCell tbcOSUserNameKey;
        private DevExpress.XtraReports.UI.XRTableCell tbcOSUserNameValue;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow23;
        private DevExpress.XtraReports.UI.XRTableCell tbcProgramNameKey;
        private DevExpress.XtraReports.UI.XRTableCell tbcProgramNameValue;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow24;
        private DevExpress.XtraReports.UI.XRTableCell tbcExecutionStartTimeKey;
        private DevExpress.XtraReports.UI.XRTableCell tbcExecutionStartTimeValue;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow25;
        private DevExpress.XtraReports.UI.XRTableCell tbcExecutionEndTimeKey;
        private DevExpress.XtraReports.UI.XRTableCell tbcExecutionEndTimeValue;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow26;
        private DevExpress.XtraReports.UI.XRTableCell tbcRecordRetrievalKey;
        private DevExpress.XtraReports.UI.XRTableCell tbcRecordRetrievalValue;
        private DevExpress.XtraReports.UI.TopMarginBand topMarginBand1;
        private DevExpress.XtraReports.UI.BottomMarginBand bottomMarginBand1;
        /// <summary>
        /// This subreport's source is replaced in the constructor with an rpExecutionPlan. Its
        /// AfterPrint handler re-stacks the sections below it.
        /// </summary>
        private DevExpress.XtraReports.UI.XRSubreport subreportScenarioPlan;
        private DevExpress.XtraReports.UI.XRLabel lblSQLName;
        private DevExpress.XtraReports.UI.XRLabel lblSQLNameValue;

        #endregion
    }
}
