/*
 * Builds the group summary, scanned-SQL and selected-SQL reports from scan results and checks what
 * they print. The scan results come from controller replies or, in one test, from a job built by
 * hand. Each report is drawn into a lookup of printed bricks keyed by control name, so tests read
 * printed text, chart series and images rather than the report's data sources. Report options are
 * switched through the real options dialogs. Tests that change an option put it back in a finally
 * block, so later tests and reports start from the usual sections.
 */
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using Quest.Tuning.SQLSvr.Common;
using Quest.Tuning.SQLSvr.Scanner;
using Xunit;
using A = Quest.Tuning.SQLSvr.Scanner.TScannerControllerActions;
using UI = Quest.Tuning.SQLSvr.Scanner.TScannerUIActions;

namespace Scanner.Tests
{
    /// <summary>
    /// The reports built, as the panels build them, from a group whose two source-file jobs the engine scanned.
    /// </summary>
    [Collection("SCANNER_DATA")]
    public class ReportTests : IClassFixture<ControllerFixture>
    {
        /// <summary>
        /// The order fixes each statement's SQLID: the selected-SQL test asks for SQLIDs 1 and 4
        /// and expects the second and fifth statements here.
        /// </summary>
        private static readonly string[] CStatements = { "SELECT a FROM t1;", "SELECT b FROM t2 WHERE c = 1;",
            "UPDATE t SET a = 1 WHERE b IN (SELECT b FROM u);", "DELETE FROM t WHERE a IN (SELECT a FROM v);",
            "DROP TABLE t3;", "CREATE TABLE t4 (a int);", "SELECT (a FROM t5;" };

        /// <summary>
        /// A single fixture serves every test in this class, so each test names its groups
        /// differently ("summary", "sqlreport", "sections").
        /// </summary>
        private readonly ControllerFixture F;

        public ReportTests(ControllerFixture aFixture)
        {
            F = aFixture;
            ControllerFixture.UseDataFolder();
        }

        // Two jobs, scanned: the 7 statements (2 simple, 2 complex, 2 problematic, 1 invalid) and the first 3 of them.
        private Group ScannedGroup(string aName)
        {
            // The files are named after the group, aName + "1.sql" and aName + "2.sql", and later
            // tests check those names against ScanJobs[0].
            Group lGroup = F.InsertFileJobs(F.CreateGroup(aName), ControllerFixture.WriteSource(aName + "1.sql", CStatements),
                ControllerFixture.WriteSource(aName + "2.sql", CStatements.Take(3)));
            // The jobs are scanned one at a time, and each wait ends before the next dispatch, so
            // both jobs' figures are complete when the group is returned.
            foreach (ScanJob lJob in lGroup.ScanJobs)
            {
                // The mark is taken before the dispatch and handed to WaitFor, so a completion
                // that arrives quickly is still counted.
                int lMark = F.Mark();
                F.Dispatch(UI.ScanJob_Scan, TScanMidUIs.JobList, ControllerFixture.Only(lGroup, lJob));
                // The match also checks the job ID, so the completion of the other job cannot end
                // this wait.
                F.WaitFor(lMark, r => r.Action == A.ScanJob_CompleteScan && ((ScanJob)r.Payload).JobID == lJob.JobID, "ScanJob_CompleteScan");
            }
            return lGroup;
        }

        private Group Request(UI aRequest, A aComplete, Group aGroup)
        {
            // Same mark-then-dispatch order as in ScannedGroup; the wait is matched by the
            // completing action and the group's ID, and its payload is the group the report is
            // built from.
            int lMark = F.Mark();
            F.Dispatch(aRequest, TScanMidUIs.GroupList, aGroup);
            return (Group)F.WaitFor(lMark, aComplete, aGroup.GroupID).Payload;
        }

        // The document's bricks by the name of the control that printed them.
        private static ILookup<string, Brick> Document(XtraReport aReport)
        {
            // Pages exist only after CreateDocument, and each call draws the report again, so the
            // current option settings take effect.
            aReport.CreateDocument();
            // A control in a repeated band prints once per row, so its key holds one brick per row
            // in page order; bricks with no XRControl are dropped.
            return aReport.PrintingSystem.Pages.SelectMany(p => p.Bricks).Where(b => b.Control is XRControl).ToLookup(b => ((XRControl)b.Control).Name);
        }

        private static string Text(ILookup<string, Brick> aDocument, string aName)
        {
            // Single throws unless the control printed exactly once, so every use also checks that
            // the control appears only once.
            return aDocument[aName].Single().Text;
        }

        private static Series Series(ILookup<string, Brick> aDocument, string aChart, string aSeries)
        {
            return ((XRChart)aDocument[aChart].Single().Control).GetSeriesByName(aSeries);
        }

        [Fact]
        public void GroupSummaryReportShowsTheGroupsFigures()
        {
            Group lGroup = ScannedGroup("summary");
            // The request carries the group without its jobs, and the report is built from the
            // group in the reply.
            Group lForGroup = Request(UI.GenerateGroupSummaryReport_Request, A.Report_GroupSummary_Complete, (Group)lGroup.CloneWithoutJobs());
            using (frmGroupSummaryReport lReport = new frmGroupSummaryReport(lForGroup))
            {
                ILookup<string, Brick> lDoc = Document(lReport);
                Assert.Equal("summary", Text(lDoc, "tbcGroupNameValue"));
                Assert.Equal(new[] { "2", "2", "0" }, new[] { "tbcJobsTotalValue", "xrJobsCompletedValue", "tbcJobsNotScannedValue" }.Select(n => Text(lDoc, n)));
                // Totals over both jobs: 7 + 3 = 10 statements. Simple is 2 + 2 = 4 and complex is
                // 2 + 1 = 3, because the second file holds one complex statement. Problematic (2)
                // and invalid (1) come from the first file only.
                Assert.Equal(new[] { "10", "4", "3", "2", "1" }, new[] { "tbcSQLTotalValue", "tbcSQLSimpleValue", "tbcSQLComplexValue", "tbcSQLProblematicValue",
                    "tbcSQLInvalidValue" }.Select(n => Text(lDoc, n)));
                Assert.Equal(new[] { "2", "2", "10", "4" }, new[] { "tbcSourceCodeCount", "tbcTextCount", "SourceCodeTotalSQL", "TextSimpleSQL" }.Select(n => Text(lDoc, n)));
                // The per-type pies count the jobs of their type: two text files, no database object.
                Assert.Equal(new[] { 0D, 0D, 2D, 0D }, Series(lDoc, "chtSummary", "serSummary").Points.Select(p => p.Values[0]));
                Assert.True(Series(lDoc, "chtSourceCode", "serSourceCode").Visible);
                Assert.Equal(2D, Series(lDoc, "chtSourceCode", "serSourceCode").Points[0].Values[0]);
                Assert.True(Series(lDoc, "chtDatabase", "serNoData").Visible);
                Assert.Equal(new[] { 2D, 0D, 0D, 0D }, Series(lDoc, "chtJobsStatus", "serJobStatus").Points.Select(p => p.Values[0]));
            }
        }

        // With the default options: the plans drawn in colour.
        [Fact]
        public void JobReportShowsTheJobsSQLWithTheirPlans()
        {
            // Only the first two statements are expected to get plans; the third updates a table
            // named nosuch.
            string[] lStatements = { "SELECT name FROM sys.databases;", "SELECT o.name FROM sys.objects o WHERE o.object_id = 1;", "UPDATE nosuch SET a = 1;" };
            Group lGroup = F.ScannedServerJob("jobreport", lStatements);
            Group lReply = Request(UI.GenerateScannedSQLReport_Request, A.Report_ScannedSQL_Complete, ControllerFixture.Only(lGroup, lGroup.ScanJobs[0]));
            using (frmReportScannedSQLs lReport = new frmReportScannedSQLs())
            {
                lReport.ReportJob = lReply.ScanJobs[0];
                ILookup<string, Brick> lDoc = Document(lReport);
                Assert.EndsWith("jobreport.sql", Text(lDoc, "tbcJobNameValue"));
                Assert.Equal(new[] { "3", "2", "0", "0" }, new[] { "tbcSQLTotalValue", "tbcSQLSimpleValue", "tbcSQLComplexValue", "tbcSQLProblematicValue" }.Select(n => Text(lDoc, n)));
                // Blank label texts are skipped and the trailing semicolons are trimmed before the
                // statements are compared.
                Assert.Equal(lStatements.Select(s => s.TrimEnd(';')), lDoc["lblSQLText"].Select(b => b.Text.Trim()).Where(t => t != ""));
                Assert.Equal(new[] { "SQL 1", "SQL 2", "SQL 3" }, lDoc["lblSQLNameValue"].Select(b => b.Text));
                // Each planned statement keeps its own drawn plan, whole when the pages are drawn.
                Brick[] lPlans = lDoc["picPlan"].Where(b => b.Image != null).ToArray();
                // Two images for three statements: the statement without a plan prints no image.
                Assert.Equal(2, lPlans.Length);
                // The check is for distinct image objects, not only distinct values.
                Assert.NotSame(lPlans[0].Image, lPlans[1].Image);
                Assert.All(lPlans, b => Assert.True(b.Image.Width > 0));
            }
        }

        [Fact]
        public void SelectedSQLReportShowsTheSelectedSQLOnly()
        {
            Group lGroup = ScannedGroup("sqlreport");
            Group lAsk = (Group)lGroup.CloneWithoutJobs();
            // The request job carries only the job ID and the SQLIDs wanted; the reply fills in
            // their text and classification.
            ScanJob lJob = new ScanJob() { JobID = lGroup.ScanJobs[0].JobID };
            lJob.SQLs.Add(new TSQL() { SQLID = 1 });
            lJob.SQLs.Add(new TSQL() { SQLID = 4 });
            lAsk.ScanJobs.Add(lJob);
            Group lReply = Request(UI.GenerateScannedSelectedSQLReport_Request, A.Report_ScannedSelectedSQL_Complete, lAsk);
            using (frmSQLReport lReport = new frmSQLReport())
            {
                lReport.ReportJob = lReply.ScanJobs[0];
                ILookup<string, Brick> lDoc = Document(lReport);
                Assert.EndsWith("sqlreport1.sql", Text(lDoc, "tbcJobNameValue"));
                Assert.Equal(new[] { CStatements[1], CStatements[4] }.Select(s => s.TrimEnd(';')), lDoc["lblSQLText"].Select(b => b.Text.Trim()));
                // SQLIDs are zero-based but names are one-based: SQLID 1 prints as "SQL 2" and
                // SQLID 4 as "SQL 5".
                Assert.Equal(new[] { "SQL 2", "SQL 5" }, lDoc["lblSQLNameValue"].Select(b => b.Text));
                // Only the first line of the classification text is compared.
                Assert.Equal(new[] { "Simple", "Problematic" }, lDoc["lblClassificationValue"].Select(b => b.Text.Split('\n')[0]));
            }
        }

        [Fact]
        public void SQLReportsOfAPARepositoryJobShowEachStatementsOwnRepositoryDetails()
        {
            // The second statement's repository gave no OS user, so its details stay empty.
            ScanJob lJob = new ScanJob() { JobType = TCommonScanJobType.ScanJobType_QuestPARepository };
            // The job is never scanned; both reports read each statement's PARepInfo straight from
            // the job.
            lJob.SQLs.Add(new TSQL() { SQLID = 0, PARepInfo = new TPARepInfo() { InstanceName = "i1", ServerName = "s1", OSUserName = "bob", ProgramName = "app1" } });
            lJob.SQLs.Add(new TSQL() { SQLID = 1, PARepInfo = new TPARepInfo() { InstanceName = "i1", ServerName = "s1", OSUserName = "", ProgramName = "app2" } });
            // The options outlive the dialog, so the finally block turns the repository section
            // off again even when an assertion fails.
            try
            {
                // The repository section, offered for PA repository jobs only, turned on in both reports' options.
                SetOption(new frmSQLReportOption(lJob.JobType), "chkSQLPA", true);
                SetOption(new frmScannedSQLReportOptions(lJob.JobType), "chkSQLPA", true);
                using (frmSQLReport lReport = new frmSQLReport())
                {
                    lReport.ReportJob = lJob;
                    // One value per statement, in SQLID order; the second statement's ProgramName
                    // is "".
                    Assert.Equal(new[] { "app1", "" }, Document(lReport)["tbcPAProgramName"].Select(b => b.Text));
                }
                using (frmReportScannedSQLs lReport = new frmReportScannedSQLs())
                {
                    lReport.ReportJob = lJob;
                    Assert.Equal(new[] { "app1", "" }, Document(lReport)["tbcPAProgramName"].Select(b => b.Text));
                }
            }
            finally
            {
                // The options are reset through a file job's dialog, which still holds the
                // chkSQLPA box.
                SetOption(new frmSQLReportOption(TCommonScanJobType.ScanJobType_File), "chkSQLPA", false);
                SetOption(new frmScannedSQLReportOptions(TCommonScanJobType.ScanJobType_File), "chkSQLPA", false);
            }
        }

        [Fact]
        public void ASectionTurnedOffInTheOptionsIsAbsentNextTime()
        {
            // One summary reply serves both reports, so only the option differs between them.
            Group lSummary = Request(UI.GenerateGroupSummaryReport_Request, A.Report_GroupSummary_Complete, (Group)ScannedGroup("sections").CloneWithoutJobs());
            try
            {
                // With the job-status section off, its job total is absent, while the SQL total
                // (10) still prints.
                SetOption(new frmScannedGroupReportOption(), "chkJobStatus", false);
                using (frmGroupSummaryReport lReport = new frmGroupSummaryReport(lSummary))
                {
                    ILookup<string, Brick> lDoc = Document(lReport);
                    Assert.False(lDoc.Contains("tbcJobsTotalValue"));
                    Assert.Equal("10", Text(lDoc, "tbcSQLTotalValue"));
                }
            }
            finally
            {
                // Restored in the finally block so that the report below, and later tests, get the
                // section back.
                SetOption(new frmScannedGroupReportOption(), "chkJobStatus", true);
            }
            // A new report built after the restore prints the job total again, which shows the
            // setting is read each time a report is built.
            using (frmGroupSummaryReport lReport = new frmGroupSummaryReport(lSummary))
            {
                Assert.Equal("2", Text(Document(lReport), "tbcJobsTotalValue"));
            }
        }

        // Sets a box of a report's options dialog and confirms it as the user does.
        private static void SetOption(System.Windows.Forms.Form aOptions, string aBox, bool aChecked)
        {
            // The dialog is disposed after its OK button is clicked.
            using (aOptions)
            {
                // The form is shown before the controls are searched and the button is clicked, as
                // when the user opens the dialog.
                aOptions.Show();
                ((CheckEdit)aOptions.Controls.Find(aBox, true).Single()).Checked = aChecked;
                ((SimpleButton)aOptions.Controls.Find("btnOk", true).Single()).PerformClick();
            }
        }
    }
}
