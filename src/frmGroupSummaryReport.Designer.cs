using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Reflection;
using DevExpress.XtraCharts;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

// Namespaces the report files import but use nothing from.
namespace Quest.Tuning.SQLSvr.Business.Collectors { }
namespace Quest.Tuning.SQLSvr.Scanner.ASTFramework { }
namespace Quest.Tuning.Preferences.Schema { }
namespace Quest.Tuning.SQLSvr.Common.Shared { }

namespace Quest.Tuning.SQLSvr.Scanner
{
    partial class frmGroupSummaryReport
    {
        // The report's width inside the margins of an A4 landscape page (1/100 inch).
        private const int CWidth = 1039;
        private static readonly Font CSectionFont = new Font("Tahoma", 11F, FontStyle.Bold);
        private static readonly Font CHeadFont = new Font("Tahoma", 9F, FontStyle.Bold);

        #region Designer generated code
        private void InitializeComponent()
        {
            // Every band and control field gets its control, named after the field.
            foreach (FieldInfo lField in typeof(frmGroupSummaryReport).GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
            {
                if (typeof(XRControl).IsAssignableFrom(lField.FieldType))
                {
                    XRControl lControl = (XRControl)Activator.CreateInstance(lField.FieldType);
                    lControl.Name = lField.Name;
                    lField.SetValue(this, lControl);
                }
            }
            this.components = new System.ComponentModel.Container();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // ReportHeader
            // 
            this.picSQLOptimizer.Image = Logo(Color.SteelBlue);
            this.picSQLOptimizer.Sizing = ImageSizeMode.StretchImage;
            Place(this.picSQLOptimizer, 0, 0, 48, 48);
            Label(this.lblSQLOptimizer, "SQL Optimizer", 58, 0, 400, 28, new Font("Tahoma", 16F, FontStyle.Bold));
            Label(this.lblForSQLSvr, "for SQL Server", 58, 28, 400, 20, new Font("Tahoma", 10F));
            this.xrPictureBox2.Image = Logo(Color.LightSteelBlue);
            this.xrPictureBox2.Sizing = ImageSizeMode.StretchImage;
            Place(this.xrPictureBox2, CWidth - 48, 0, 48, 48);
            Label(this.lblGroupReportTitle, "Scanner Group Summary Report", 0, 62, 600, 30, new Font("Tahoma", 14F, FontStyle.Bold));
            Label(this.lblDate, "Date:", CWidth - 250, 70, 50, 22, null);
            Label(this.lblDateValue, "", CWidth - 200, 70, 200, 22, null);
            this.ReportHeader.Controls.AddRange(new XRControl[] { this.picSQLOptimizer, this.lblSQLOptimizer, this.lblForSQLSvr, this.xrPictureBox2,
                this.lblGroupReportTitle, this.lblDate, this.lblDateValue });
            this.ReportHeader.Height = 110;
            this.ReportHeader.BeforePrint += new PrintEventHandler(this.ReportHeader_BeforePrint);
            this.PageHeader.Height = 10;
            this.Detail.Height = 0;
            // 
            // detailrptGroup: the group's name, dates and comments
            // 
            Label(this.lblGruopInfo, "Group Information", 0, 10, 500, 26, CSectionFont);
            Table(this.tblGroupInfo, 0, 40, 600, 100,
                Row(this.xrTableRow1, this.tbcGroupNameJobLabel, "Group Name", this.tbcGroupNameValue),
                Row(this.xrTableRow2, this.tbcModifiedDateLabel, "Modified", this.tbcModifiedDateValue),
                Row(this.xrTableRow7, this.tbcFirstScannedLable, "First Scanned", this.tbcFirstScannedValue),
                Row(this.xrTableRow11, this.tbcLastScannedLable, "Last Scanned", this.tbcLastScannedValue));
            Label(this.lblUserCommentsLabel, "User Comments", 0, 150, 300, 22, CHeadFont);
            Label(this.lblUserCommentValue, "", 0, 172, CWidth, 22, null);
            this.dtlGroupInfo.Controls.AddRange(new XRControl[] { this.lblGruopInfo, this.tblGroupInfo, this.lblUserCommentsLabel, this.lblUserCommentValue });
            this.dtlGroupInfo.BeforePrint += new PrintEventHandler(this.dtlGroupInfo_BeforePrint);
            this.detailrptGroup.Bands.Add(this.dtlGroupInfo);
            // 
            // detailrptJobs: jobs by status
            // 
            // Each section's title is in its panel, so that it goes to a new page with the section.
            Label(this.lblJobsStatus, "Jobs by Status", 0, 0, 500, 26, CSectionFont);
            Label(this.lblNumOfJobsByStatus, "Number of jobs by status", 0, 30, 450, 22, null);
            Table(this.tblJobStatus, 0, 55, 450, 150,
                Row(this.xrTableRow25, this.tbcJobStatus, "Job Status", this.tbcNumofJobs, "Number of Jobs"),
                Row(this.xrTableRow3, this.tbcJobsCompletedLable, "Completed", this.xrJobsCompletedValue),
                Row(this.xrTableRow5, this.tbcJobsNotScannedLabel, "Not Scanned", this.tbcJobsNotScannedValue),
                Row(this.xrTableRow6, this.tbcJobsAbortLabel, "Aborted", this.tbcJobsAbortValue),
                Row(this.xrTableRow14, this.tbcJobsErrorLabel, "Error", this.tbcJobsErrorValue),
                Row(this.xrTableRow24, this.tbcTotalJobsLabel, "Total", this.tbcJobsTotalValue));
            Pie(this.chtJobsStatus, 500, 30, 500, 260, "palJobStatus", new[] { Color.ForestGreen, Color.Orange, Color.Firebrick, Color.SteelBlue },
                "serJobStatus", "Completed", "Aborted", "Error", "Not Scanned");
            this.chtJobsStatus.CustomDrawSeriesPoint += new CustomDrawSeriesPointEventHandler(this.chtJobsStatus_CustomDrawSeriesPoint);
            Place(this.panNoofJobImproved, 0, 10, CWidth, 290);
            this.panNoofJobImproved.Controls.AddRange(new XRControl[] { this.lblJobsStatus, this.lblNumOfJobsByStatus, this.tblJobStatus, this.chtJobsStatus });
            this.dtlJobsStatus.Controls.Add(this.panNoofJobImproved);
            this.dtlJobsStatus.BeforePrint += new PrintEventHandler(this.dtlJobsStatus_BeforePrint);
            this.detailrptJobs.Bands.Add(this.dtlJobsStatus);
            // 
            // detailrptSQLs: SQL by classification
            // 
            Label(this.lblByClassification, "SQL by Classification", 0, 0, 500, 26, CSectionFont);
            Label(this.lblNumOfSQLByClassification, "Number of SQL statements by classification", 0, 30, 450, 22, null);
            Table(this.tblClassification, 0, 55, 450, 150,
                Row(this.xrTableRow15, this.tbcSQLClassification, "Classification", this.tbcNumOfSQL, "Number of SQL"),
                Row(this.xrTableRow16, this.tbcSQLSimpleLabel, "Simple", this.tbcSQLSimpleValue),
                Row(this.xrTableRow17, this.tbcSQLComplexLabel, "Complex", this.tbcSQLComplexValue),
                Row(this.xrTableRow18, this.tbcSQLProblematicLabel, "Problematic", this.tbcSQLProblematicValue),
                Row(this.xrTableRow19, this.tbcSQLInvalidLabel, "Invalid", this.tbcSQLInvalidValue),
                Row(this.xrTableRow20, this.tbcSQLTotalLabel, "Total", this.tbcSQLTotalValue));
            Pie(this.chtClassify, 500, 30, 500, 260, "palSQLClassification", new[] { Color.Firebrick, Color.Orange, Color.ForestGreen, Color.Gray },
                "serClassification", "Problematic", "Complex", "Simple", "Invalid");
            this.chtClassify.CustomDrawSeriesPoint += new CustomDrawSeriesPointEventHandler(this.chtClassify_CustomDrawSeriesPoint);
            Place(this.xrPanel1, 0, 10, CWidth, 290);
            this.xrPanel1.Controls.AddRange(new XRControl[] { this.lblByClassification, this.lblNumOfSQLByClassification, this.tblClassification, this.chtClassify });
            this.detailSQLClassification.Controls.Add(this.xrPanel1);
            this.detailSQLClassification.BeforePrint += new PrintEventHandler(this.detailSQLClassification_BeforePrint);
            this.detailrptSQLs.Bands.Add(this.detailSQLClassification);
            // 
            // detailrptJobType: jobs and SQL per job type; GroupHeader5 holds the column heads
            // 
            Label(this.lblPA, "Jobs and SQL by Job Type", 0, 10, 500, 26, CSectionFont);
            Table(this.xrTable7, 0, 40, CWidth, 30, TypeRow(this.xrTableRow22, this.xrTableCell9, "Job Type", this.xrTableCell24, this.xrTableCell26,
                this.xrTableCell27, this.xrTableCell28, this.xrTableCell29, this.xrTableCell46));
            this.xrTableCell24.Text = "Jobs";
            this.xrTableCell26.Text = "Problematic SQL";
            this.xrTableCell27.Text = "Complex SQL";
            this.xrTableCell28.Text = "Simple SQL";
            this.xrTableCell29.Text = "Invalid SQL";
            this.xrTableCell46.Text = "Total SQL";
            this.xrTable7.Font = CHeadFont;
            this.GroupHeader5.Controls.AddRange(new XRControl[] { this.lblPA, this.xrTable7 });
            Table(this.xrTable4, 0, 0, CWidth, 25, TypeRow(this.xrTableRow12, this.xrTableCell11, "Database Objects", this.tbcDatabaseObjectsCount,
                this.DatabaseProblematicSQL, this.DatabaseComplexSQL, this.DatabaseSimpleSQL, this.DatabaseInvliadSQL, this.DatabaseTotalSQL));
            Table(this.xrTable11, 0, 25, CWidth, 150,
                TypeRow(this.xrTableRow49, this.xrTableCell47, "    Inline Functions", this.tbcInlineFunctionCount, this.InlineProblematicSQL, this.InlineComplexSQL,
                    this.InlineSimpleSQL, this.InlineInvliadSQL, this.InlineTotalSQL),
                TypeRow(this.xrTableRow50, this.xrTableCell49, "    Procedures", this.tbcProceduresCount, this.ProceduresProblematicSQL, this.ProceduresComplexSQL,
                    this.ProceduresSimpleSQL, this.ProceduresInvliadSQL, this.ProceduresTotalSQL),
                TypeRow(this.xrTableRow51, this.xrTableCell51, "    Scalar Functions", this.tbcScalarCounts, this.ScalarProblematicSQL, this.ScalarComplexSQL,
                    this.ScalarSimpleSQL, this.ScalarInvliadSQL, this.ScalarTotalSQL),
                TypeRow(this.xrTableRow52, this.xrTableCell53, "    Table Functions", this.tbcTablesFunctionCount, this.TableProblematicSQL, this.TableComplexSQL,
                    this.TableSimpleSQL, this.TableInvliadSQL, this.TableTotalSQL),
                TypeRow(this.xrTableRow53, this.xrTableCell55, "    Triggers", this.tbcTriggersCount, this.TriggersProblematicSQL, this.TriggersComplexSQL,
                    this.TriggersSimpleSQL, this.TriggersInvliadSQL, this.TriggersTotalSQL),
                TypeRow(this.xrTableRow54, this.xrTableCell57, "    Views", this.tbcViewsCount, this.ViewsProblematicSQL, this.ViewsComplexSQL,
                    this.ViewsSimpleSQL, this.ViewsInvliadSQL, this.ViewsTotalSQL));
            Table(this.xrTable2, 0, 175, CWidth, 25, TypeRow(this.xrTableRow4, this.xrTableCell1, "SQL Profiler", this.tbcSQLProfilerCount,
                this.SQLProfilerPorblematicSQL, this.SQLProfilerComplexSQL, this.SQLProfilerSimpleSQL, this.SQLProfilerInvliadSQL, this.SQLProfilerTotalSQL));
            Table(this.xrTable5, 0, 200, CWidth, 50,
                TypeRow(this.xrTableRow13, this.xrTableCell12, "    Trace Files", this.tbcTraceFilesCount, this.TraceFileProblematicSQL, this.TraceFileComplexSQL,
                    this.TraceFileSimpleSQL, this.TraceFileInvliadSQL, this.TraceFileTotalSQL),
                TypeRow(this.xrTableRow21, this.xrTableCell14, "    Trace Tables", this.tbcTraceTablesCount, this.TraceTableProblematicSQL, this.TraceTableComplexSQL,
                    this.TraceTableSimpleSQL, this.TraceTableInvliadSQL, this.TraceTableTotalSQL));
            Table(this.xrTable1, 0, 250, CWidth, 25, TypeRow(this.xrTableRow8, this.xrTableCell2, "Source Code", this.tbcSourceCodeCount,
                this.SourceCodeProblematicSQL, this.SourceCodeComplexSQL, this.SourceCodeSimpleSQL, this.SourceCodeInvliadSQL, this.SourceCodeTotalSQL));
            Table(this.xrTable3, 0, 275, CWidth, 50,
                TypeRow(this.xrTableRow9, this.xrTableCell3, "    Text Files", this.tbcTextCount, this.TextProblematicSQL, this.TextComplexSQL,
                    this.TextSimpleSQL, this.TextInvliadSQL, this.TextTotalSQL),
                TypeRow(this.xrTableRow10, this.xrTableCell8, "    COBOL Files", this.tbcCobolCount, this.CobolProblematicSQL, this.CobolComplexSQL,
                    this.CobolSimpleSQL, this.CobolInvliadSQL, this.CobolTotalSQL));
            Table(this.xrTable12, 0, 325, CWidth, 50,
                TypeRow(this.xrTableRow59, this.xrTableCell67, "PA Repository", this.tbcPACount, this.PAProblematicSQL, this.PAComplexSQL,
                    this.PASimpleSQL, this.PAInvliadSQL, this.PATotalSQL),
                TypeRow(this.xrTableRow60, this.xrTableCell69, "Total", this.tbcTotalJobsCount, this.ProblematicTotalSQL, this.ComplexTotalSQL,
                    this.SimpleTotalSQL, this.InvliadTotalSQL, this.JobTypeTotalSQL));
            this.xrTable4.Font = this.xrTable2.Font = this.xrTable1.Font = this.xrTable12.Font = CHeadFont;
            // The database objects' rows stay together; the other tables may go to the next page on their own.
            Place(this.xrPanel2, 0, 0, CWidth, 175);
            this.xrPanel2.Controls.AddRange(new XRControl[] { this.xrTable4, this.xrTable11 });
            // The four pies side by side under their captions.
            const int lPieWidth = 250, lPieGap = (CWidth - 4 * lPieWidth) / 3;
            Table(this.xrTable8, 0, 0, lPieWidth, 25, Row(this.xrTableRow44, this.xrTableCell40, "Database Objects"));
            Table(this.xrTable9, lPieWidth + lPieGap, 0, lPieWidth, 25, Row(this.xrTableRow46, this.xrTableCell42, "SQL Profiler"));
            Table(this.xrTable6, 2 * (lPieWidth + lPieGap), 0, CWidth - 2 * (lPieWidth + lPieGap), 25,
                Row(this.xrTableRow33, this.xrTableCell5, "Source Code", this.xrTableCell7, "Jobs by Type"));
            this.xrTableCell5.Weight = this.xrTableCell7.Weight = 1;
            this.xrTable8.Font = this.xrTable9.Font = this.xrTable6.Font = CHeadFont;
            this.xrTable8.Borders = this.xrTable9.Borders = this.xrTable6.Borders = BorderSide.None;
            Pie(this.chtDatabase, 0, 30, lPieWidth, 192, rcScanner.ColorforDatabaseObjectsChart,
                new[] { Color.SteelBlue, Color.CadetBlue, Color.LightSkyBlue, Color.MediumPurple, Color.Plum, Color.Teal },
                "serJobType", "Inline Functions", "Procedures", "Scalar Functions", "Table Functions", "Triggers", "Views");
            Pie(this.chtSQLProfiler, lPieWidth + lPieGap, 30, lPieWidth, 192, rcScanner.ColorSQLProfilerforChart, new[] { Color.DarkOrange, Color.Gold },
                "serSQLProfiler", "Trace Files", "Trace Tables");
            Pie(this.chtSourceCode, 2 * (lPieWidth + lPieGap), 30, lPieWidth, 192, rcScanner.ColorSourceCodeforChart, new[] { Color.SeaGreen, Color.YellowGreen },
                "serSourceCode", "Text Files", "COBOL Files");
            Pie(this.chtSummary, 3 * (lPieWidth + lPieGap), 30, lPieWidth, 192, "palSummary", new[] { Color.SteelBlue, Color.DarkOrange, Color.SeaGreen, Color.Firebrick },
                "serSummary", "Database Objects", "SQL Profiler", "Source Code", "PA Repository");
            this.chtDatabase.CustomDrawSeriesPoint += new CustomDrawSeriesPointEventHandler(this.chtDatabase_CustomDrawSeriesPoint);
            this.chtSQLProfiler.CustomDrawSeriesPoint += new CustomDrawSeriesPointEventHandler(this.chtSQLProfiler_CustomDrawSeriesPoint);
            this.chtSourceCode.CustomDrawSeriesPoint += new CustomDrawSeriesPointEventHandler(this.chtSourceCode_CustomDrawSeriesPoint);
            this.chtSummary.CustomDrawSeriesPoint += new CustomDrawSeriesPointEventHandler(this.chtSummary_CustomDrawSeriesPoint);
            Place(this.panPA, 0, 395, CWidth, 240);
            this.panPA.Controls.AddRange(new XRControl[] { this.xrTable8, this.xrTable9, this.xrTable6, this.chtDatabase, this.chtSQLProfiler, this.chtSourceCode, this.chtSummary });
            this.ghPA.Controls.AddRange(new XRControl[] { this.xrPanel2, this.xrTable2, this.xrTable5, this.xrTable1, this.xrTable3, this.xrTable12, this.panPA });
            this.ghPA.BeforePrint += new PrintEventHandler(this.ghPA_BeforePrint);
            this.detailrptJobType.Bands.AddRange(new Band[] { this.GroupHeader5, this.ghPA });
            this.detailrptJobType.BeforePrint += new PrintEventHandler(this.detailrptJobType_BeforePrint);
            // 
            // PageFooter
            // 
            this.xrPageInfo1.PageInfo = PageInfo.NumberOfTotal;
            this.xrPageInfo1.Format = "Page {0} of {1}";
            Place(this.xrPageInfo1, CWidth - 150, 5, 150, 20);
            this.PageFooter.Controls.Add(this.xrPageInfo1);
            this.PageFooter.Height = 30;
            this.topMarginBand1.Height = 65;
            this.bottomMarginBand1.Height = 65;
            // 
            // frmGroupSummaryReport
            // 
            this.Bands.AddRange(new Band[] { this.topMarginBand1, this.ReportHeader, this.PageHeader, this.Detail, this.detailrptGroup, this.detailrptJobs,
                this.detailrptSQLs, this.detailrptJobType, this.PageFooter, this.bottomMarginBand1 });
            this.Font = new Font("Tahoma", 9F);
            this.Landscape = true;
            this.Margins = new Margins(65, 65, 65, 65);
            this.PageWidth = 1169;
            this.PageHeight = 827;
            this.PaperKind = PaperKind.A4;
            this.Version = "12.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
        #endregion

        private static Bitmap Logo(Color aColor)
        {
            Bitmap l = new Bitmap(48, 48);
            using (Graphics g = Graphics.FromImage(l))
            using (SolidBrush lBrush = new SolidBrush(aColor))
            {
                g.FillEllipse(lBrush, 2, 2, 44, 44);
            }
            return l;
        }

        private static void Place(XRControl aControl, int x, int y, int aWidth, int aHeight)
        {
            aControl.Location = new Point(x, y);
            aControl.Size = new Size(aWidth, aHeight);
        }

        private static void Label(XRLabel aLabel, string aText, int x, int y, int aWidth, int aHeight, Font aFont)
        {
            Place(aLabel, x, y, aWidth, aHeight);
            aLabel.Text = aText;
            aLabel.Multiline = true;
            aLabel.Padding = new PaddingInfo(2, 2, 2, 0, 100F);
            if (aFont != null)
                aLabel.Font = aFont;
        }

        private static void Table(XRTable aTable, int x, int y, int aWidth, int aHeight, params XRTableRow[] aRows)
        {
            Place(aTable, x, y, aWidth, aHeight);
            aTable.Borders = BorderSide.All;
            aTable.Rows.AddRange(aRows);
        }

        // A row of caption and value cells: pairs of a cell and its text (a value cell's text follows it or is left out).
        private static XRTableRow Row(XRTableRow aRow, params object[] aCells)
        {
            for (int i = 0; i < aCells.Length; i++)
            {
                XRTableCell lCell = (XRTableCell)aCells[i];
                if (i + 1 < aCells.Length && aCells[i + 1] is string)
                    lCell.Text = (string)aCells[++i];
                lCell.Padding = new PaddingInfo(4, 4, 2, 0, 100F);
                aRow.Cells.Add(lCell);
            }
            return aRow;
        }

        // A job-type row: its caption and the jobs, problematic, complex, simple, invalid and total SQL cells.
        private static XRTableRow TypeRow(XRTableRow aRow, XRTableCell aCaption, string aText, params XRTableCell[] aValues)
        {
            Row(aRow, aCaption, aText);
            aCaption.Weight = 2.2;
            foreach (XRTableCell lCell in aValues)
                Row(aRow, lCell);
            return aRow;
        }

        // A pie of the named points with its palette, and the "serNoData" series that shows the no-data text instead.
        private static void Pie(XRChart aChart, int x, int y, int aWidth, int aHeight, string aPalette, Color[] aColors, string aSeries, params string[] aPoints)
        {
            Place(aChart, x, y, aWidth, aHeight);
            aChart.Borders = BorderSide.None;
            aChart.Diagram = new SimpleDiagram { EqualPieSize = false };
            aChart.Legend.AlignmentHorizontal = LegendAlignmentHorizontal.Center;
            aChart.Legend.AlignmentVertical = LegendAlignmentVertical.BottomOutside;
            aChart.Legend.Direction = LegendDirection.LeftToRight;
            aChart.Legend.Border.Visible = false;
            aChart.PaletteRepository.Add(aPalette, new Palette(aPalette, PaletteScaleMode.Repeat, Array.ConvertAll(aColors, c => new PaletteEntry(c, c))));
            aChart.PaletteRepository.Add(rcScanner.ColorNoDataForChart, new Palette(rcScanner.ColorNoDataForChart, PaletteScaleMode.Repeat,
                new[] { new PaletteEntry(Color.LightGray, Color.LightGray) }));
            aChart.PaletteName = aPalette;
            Series lData = new Series { Name = aSeries, View = new PieSeriesView(), SynchronizePointOptions = false };
            lData.Label = new PieSeriesLabel { Position = aWidth >= 400 ? PieSeriesLabelPosition.TwoColumns : PieSeriesLabelPosition.Inside, LineVisible = true, BackColor = Color.Transparent };
            lData.PointOptions = new PiePointOptions { PointView = PointView.Values };
            lData.PointOptions.ValueNumericOptions.Format = NumericFormat.Percent;
            lData.LegendPointOptions = new PiePointOptions { PointView = PointView.Argument };
            for (int i = 0; i < aPoints.Length; i++)
                lData.Points.Add(new SeriesPoint(aPoints[i], new object[] { 0D }, i));
            Series lNoData = new Series { Name = "serNoData", View = new PieSeriesView(), Visible = false };
            lNoData.Label = new PieSeriesLabel { Position = PieSeriesLabelPosition.Inside, BackColor = Color.Transparent };
            lNoData.Label.Border.Visible = false;
            lNoData.Points.Add(new SeriesPoint("No Data", new object[] { 0D }, 0));
            aChart.SeriesSerializable = new[] { lData, lNoData };
        }
    }
}
