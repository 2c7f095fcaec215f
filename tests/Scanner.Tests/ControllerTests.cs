/*
 * Checks the scanner controller end to end through its UI entry points, each test working on a
 * group of its own. Most tests follow one pattern: take a Mark, Dispatch an action with a caller
 * id, WaitFor the action that completes it, then read Records(mark) for the updates in between.
 * Taking the mark first means a record left by an earlier test or scan is never matched. Some
 * tests call the controller synchronously with ExecuteInController. Others feed hand-written
 * engine replies to ProcessEngineRequest, which checks how replies are routed without running a
 * scan. The class shares its data folder and settings with the other SCANNER_DATA tests, so a
 * preference a test turns off is turned back on in a finally block.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Regex = System.Text.RegularExpressions.Regex;
using Quest.Tuning.Common;
using Quest.Tuning.SQLSvr.Business.Common;
using Quest.Tuning.SQLSvr.Common;
using Quest.Tuning.SQLSvr.ConnectionPoolWrapper;
using Quest.Tuning.SQLSvr.Scanner;
using SSParameterKey = Quest.Tuning.Preferences.TParaBase.SSParameterKey;
using Xunit;
using A = Quest.Tuning.SQLSvr.Scanner.TScannerControllerActions;
using UI = Quest.Tuning.SQLSvr.Scanner.TScannerUIActions;

namespace Scanner.Tests
{
    /// <summary>
    /// The controller with the engine stand-in, driven through its UI entry points; each test makes its own group.
    /// </summary>
    [Collection("SCANNER_DATA")]
    public class ControllerTests : IClassFixture<ControllerFixture>
    {
        /// <summary>
        /// The tests expect these seven statements to count as 2 simple, 2 complex, 2 problematic
        /// and 1 invalid, and the unbalanced parenthesis in the last one makes it the invalid one.
        /// Each statement is written on its own line, so the statement at index i is reported on
        /// line i + 1.
        /// </summary>
        private static readonly string[] CStatements = { "SELECT a FROM t1;", "SELECT b FROM t2 WHERE c = 1;",
            "UPDATE t SET a = 1 WHERE b IN (SELECT b FROM u);", "DELETE FROM t WHERE a IN (SELECT a FROM v);",
            "DROP TABLE t3;", "CREATE TABLE t4 (a int);", "SELECT (a FROM t5;" };

        /// <summary>
        /// One fixture instance is shared by every test in the class, so groups made by one test
        /// stay in the repository for the others.
        /// </summary>
        private readonly ControllerFixture F;

        public ControllerTests(ControllerFixture aFixture)
        {
            F = aFixture;
            // xUnit builds a new instance for each test, so this call runs before every test, not
            // once per class.
            ControllerFixture.UseDataFolder();
        }

        /// <summary>
        /// Only narrows the group to the given jobs, and the method returns the CompleteScan
        /// payload of the last job only. When several jobs are scanned, earlier jobs may still be
        /// running when it returns, which is why ScanOfManyJobsRunsInBatchesOfTen waits for all of
        /// them separately.
        /// </summary>
        private ScanJob Scan(Group aGroup, params ScanJob[] aJobs)
        {
            int lMark = F.Mark();
            F.Dispatch(UI.ScanJob_Scan, TScanMidUIs.JobList, ControllerFixture.Only(aGroup, aJobs));
            return (ScanJob)F.WaitFor(lMark, r => r.Action == A.ScanJob_CompleteScan && ((ScanJob)r.Payload).JobID == aJobs.Last().JobID, "ScanJob_CompleteScan").Payload;
        }

        private Group ScannedGroup(string aName)
        {
            // The group holds one file job over CStatements and is scanned once, so its SQL list
            // is ready for the tests that read it.
            Group lGroup = F.InsertFileJobs(F.CreateGroup(aName), ControllerFixture.WriteSource(aName + ".sql", CStatements));
            Scan(lGroup, lGroup.ScanJobs[0]);
            return lGroup;
        }

        /// <summary>
        /// The SQL an aborted big scan kept would slow every later save of the shared repository: the group goes once its test is done.
        /// </summary>
        private void DeleteBigGroup(Group aGroup)
        {
            // The delete runs synchronously, so the group is gone before the next test starts.
            F.Controller.ExecuteInController(UI.ScanGroup_Delete, aGroup);
        }

        private static string BigSource(string aName)
        {
            // Each of the 400000 lines is the same complex UPDATE with its own value, so the scan
            // runs long enough for an abort to reach it while it is still running.
            return ControllerFixture.WriteSource(aName + ".sql", Enumerable.Range(0, 400000).Select(i => "UPDATE t SET a = " + i + " WHERE b IN (SELECT b FROM u);"));
        }

        [Fact]
        public void CreatedGroupIsListed()
        {
            Group lGroup = F.CreateGroup("created");
            int lMark = F.Mark();
            F.Dispatch(UI.ScanGroupDetails_Request, TScanMidUIs.GroupList, null);
            F.WaitFor(lMark, r => r.Action == A.ScanGroups_CompleteUpdate, "ScanGroups_CompleteUpdate");
            // Single expects exactly one group-list update after the mark, so the whole list
            // arrives in one record.
            Groups lGroups = (Groups)F.Records(lMark).Single(r => r.Action == A.ScanGroups_Update).Payload;
            Assert.Equal("created", lGroups.GroupCollection.Single(g => g.GroupID == lGroup.GroupID).GroupName);
        }

        [Fact]
        public void InsertedJobIsInTheJobList()
        {
            Group lGroup = F.InsertFileJobs(F.CreateGroup("insert"), ControllerFixture.WriteSource("insert.sql", CStatements));
            // The insert gives the job an id, which the later request must return unchanged.
            Assert.True(lGroup.ScanJobs[0].JobID >= 0);
            int lMark = F.Mark();
            // The request carries the group without its jobs, so any job in the reply comes from
            // the controller, not from the request.
            F.Dispatch(UI.ScanJobs_Request, TScanMidUIs.GroupList, lGroup.CloneWithoutJobs());
            F.WaitFor(lMark, A.ScanJobs_CompleteUpdate, lGroup.GroupID);
            // Single fails if the listing repeats or adds a job, since the group holds exactly
            // one.
            ScanJob lListed = ((Group)F.Records(lMark).Single(r => r.Action == A.ScanJobs_Update).Payload).ScanJobs.Single();
            Assert.Equal(lGroup.ScanJobs[0].JobID, lListed.JobID);
            Assert.Equal("insert.sql", lListed.Name);
            Assert.Equal(TCommonScanJobType.ScanJobType_File, lListed.JobType);
        }

        [Fact]
        public void ScanReportsScanningThenCompleteWithTheCounts()
        {
            Group lGroup = F.InsertFileJobs(F.CreateGroup("scan"), ControllerFixture.WriteSource("scan.sql", CStatements));
            int lMark = F.Mark();
            ScanJob lJob = Scan(lGroup, lGroup.ScanJobs[0]);

            // Only records about this job are kept, in the order they arrived, so the order of its
            // actions can be checked.
            var lJobActions = F.Records(lMark).Where(r => r.Payload is ScanJob && ((ScanJob)r.Payload).JobID == lJob.JobID).Select(r => r.Action).ToList();
            Assert.Contains(A.ScanJob_Scanning, lJobActions);
            // IndexOf returns the first occurrence, so this checks that the first Scanning report
            // arrives before the completion.
            Assert.True(lJobActions.IndexOf(A.ScanJob_Scanning) < lJobActions.IndexOf(A.ScanJob_CompleteScan));
            Assert.Equal(TScanStatus.Job_Completed, lJob.Status);
            // 2 + 2 + 2 + 1 = 7, matching the group's TotalNumberOfSQL below, so the invalid
            // statement counts towards the group's total.
            Assert.Equal(new[] { 2, 2, 2, 1 }, new[] { lJob.SimpleSqlNum, lJob.ComplexSqlNum, lJob.ProblemSqlNum, lJob.InvalidSqlNum });
            // Last is used because the group summary may be updated more than once while the scan
            // runs, and only the final update has the finished counts.
            Group lSummary = (Group)F.Records(lMark).Last(r => r.Action == A.UpdateGroupSummaryStatus).Payload;
            Assert.Equal(7, lSummary.TotalNumberOfSQL);
            Assert.Equal(1, lSummary.JobsCompleted);
            Assert.Equal(1, lSummary.TextFileCount);
        }

        [Fact]
        public void SQLListAndOneSQLOfAScannedJob()
        {
            Group lGroup = ScannedGroup("sqls");
            int lMark = F.Mark();
            F.Dispatch(UI.SQLList_Request, TScanMidUIs.SQLList, ControllerFixture.Only(lGroup, lGroup.ScanJobs[0]));
            F.WaitFor(lMark, A.SQLList_CompleteUpdate, lGroup.GroupID);
            Group lList = (Group)F.Records(lMark).Single(r => r.Action == A.SQLList_Update).Payload;
            // The list keeps file order, drops each trailing semicolon and still includes the
            // invalid statement.
            Assert.Equal(CStatements.Select(s => s.TrimEnd(';')), lList.ScanJobs[0].SQLs.Select(s => s.OriginalSQL.SQLText));

            Group lAsk = ControllerFixture.Only(lGroup, lGroup.ScanJobs[0]);
            // A single SQL is requested by adding a TSQL that carries only the SQLID of the third
            // listed statement.
            lAsk.ScanJobs[0].SQLs.Add(new TSQL() { SQLID = lList.ScanJobs[0].SQLs[2].SQLID });
            TSQL lSQL = (TSQL)F.Controller.ExecuteInController(UI.SQL_Request, lAsk);
            Assert.Equal(CStatements[2].TrimEnd(';'), lSQL.OriginalSQL.SQLText);
            Assert.Equal(TClassificationType.Complex, lSQL.ClassificationType);
            // The UPDATE is the third line of the source, and line numbers start at 1.
            Assert.Equal(3, lSQL.Line);
        }

        private List<TSQL> SQLList(Group aGroup)
        {
            int lMark = F.Mark();
            F.Dispatch(UI.SQLList_Request, TScanMidUIs.SQLList, ControllerFixture.Only(aGroup, aGroup.ScanJobs[0]));
            // The list is complete, so no record of it comes in a later test.
            F.WaitFor(lMark, A.SQLList_CompleteUpdate, aGroup.GroupID);
            // By this point the list update has already been recorded, so this WaitFor finds the
            // stored record rather than waiting for a new one.
            return ((Group)F.WaitFor(lMark, A.SQLList_Update, aGroup.GroupID).Payload).ScanJobs[0].SQLs;
        }

        private string[] SQLTexts(Group aGroup)
        {
            return SQLList(aGroup).Select(s => s.OriginalSQL.SQLText).ToArray();
        }

        [Fact]
        public void StatementsWithOnlyLineBreaksBetweenThemAreScannedOneByOne()
        {
            // The file mixes a blank line, statements without semicolons, leading spaces and two
            // statements joined by a host-code placeholder.
            Group lGroup = F.InsertFileJobs(F.CreateGroup("lines"), ControllerFixture.WriteSource("lines.sql", new[] { "SELECT a FROM t1", "",
                "UPDATE t SET a = 1 WHERE b IN (SELECT b FROM u)", "  DROP TABLE t3;", "SELECT c FROM t6 WHERE d = ? SELECT e FROM t7;" }));
            Scan(lGroup, lGroup.ScanJobs[0]);
            List<TSQL> lSQLs = SQLList(lGroup);
            // Text that SQL Server's parser does not read (a host-code '?') stays one statement.
            Assert.Equal(new[] { "SELECT a FROM t1", "UPDATE t SET a = 1 WHERE b IN (SELECT b FROM u)", "DROP TABLE t3", "SELECT c FROM t6 WHERE d = ? SELECT e FROM t7" },
                lSQLs.Select(s => s.OriginalSQL.SQLText));
            Assert.Equal(new[] { 1, 3, 4, 5 }, lSQLs.Select(s => s.Line));
            Assert.Equal(new[] { TClassificationType.Simple, TClassificationType.Complex, TClassificationType.Problematic }, lSQLs.Take(3).Select(s => s.ClassificationType).ToArray());
        }

        [Fact]
        public void TraceFileJobGivesTheStatementsOfSqlEvents()
        {
            // The XML trace holds a batch event with two statements, an Audit Logout event and an
            // RPC event.
            Group lGroup = F.InsertFileJobs(F.CreateGroup("trace"), TCommonScanJobType.ScanJobType_SQLProfiler, TCommonScanJobSubType.ScanJobSubType_TraceFile, null,
                ControllerFixture.WriteSource("trace.xml", new[] { "<?xml version=\"1.0\"?>", "<TraceData xmlns=\"http://tempuri.org/TracePersistence.xsd\"><Events>",
                "<Event id=\"12\" name=\"SQL:BatchCompleted\"><Column id=\"1\" name=\"TextData\">SELECT a FROM t WHERE b &lt; 3; DELETE FROM t</Column></Event>",
                "<Event id=\"15\" name=\"Audit Logout\"><Column id=\"1\" name=\"TextData\">SELECT x FROM y</Column></Event>",
                "<Event id=\"10\" name=\"RPC:Completed\"><Column id=\"1\" name=\"TextData\">exec sp_executesql N'SELECT 1'</Column></Event>", "</Events></TraceData>" }));
            ScanJob lJob = Scan(lGroup, lGroup.ScanJobs[0]);
            // Three statements are counted, so the Audit Logout event's text is not taken as SQL.
            Assert.Equal(new[] { 2, 0, 1, 0 }, new[] { lJob.SimpleSqlNum, lJob.ComplexSqlNum, lJob.ProblemSqlNum, lJob.InvalidSqlNum });
            // The batch text is split at the semicolon and its escaped less-than sign is read back
            // as '<'. The RPC text is kept whole.
            Assert.Equal(new[] { "SELECT a FROM t WHERE b < 3", "DELETE FROM t", "exec sp_executesql N'SELECT 1'" }, SQLTexts(lGroup));
        }

        [Fact]
        public void ScanSkipsCommentsAndDuplicatesAsTheOptionsSay()
        {
            // The second statement differs from the first only in case and spacing, and it runs
            // over two lines.
            Group lGroup = F.InsertFileJobs(F.CreateGroup("options"), ControllerFixture.WriteSource("options.sql", new[] { "-- SELECT a FROM hidden", "SELECT a FROM t;", "select  a", "FROM t;" }));
            Scan(lGroup, lGroup.ScanJobs[0]);
            // By default the comment line is skipped. The two-line statement keeps its line break,
            // and both spellings of the same query are listed.
            Assert.Equal(new[] { "SELECT a FROM t", "select  a\nFROM t" }, SQLTexts(lGroup));

            // The job list's "eliminate duplicate SQL" box.
            Group lEliminate = ControllerFixture.Only(lGroup, lGroup.ScanJobs[0]);
            // EliminSQL is the job's duplicate flag. With it set, the two spellings that differ
            // only in case and whitespace count as one statement.
            lEliminate.ScanJobs[0].EliminSQL = 1;
            F.Controller.ExecuteInController(UI.ScanJob_Update, lEliminate);
            // The same job is scanned again, so its earlier SQL list is replaced.
            Scan(lGroup, lGroup.ScanJobs[0]);
            Assert.Equal(new[] { "SELECT a FROM t" }, SQLTexts(lGroup));

            // With SC_SkipComment off, the commented statement, which is the first line of the
            // file, becomes the first listed statement.
            TConnectionManager.SetParameterValue(SSParameterKey.SC_SkipComment, "F");
            try
            {
                Scan(lGroup, lGroup.ScanJobs[0]);
                Assert.Equal("SELECT a FROM hidden", SQLTexts(lGroup)[0]);
            }
            finally
            {
                // The setting is shared with later tests, and PreferencesAreKeptInTheSettingsFile
                // expects it to be on, so it is restored even when an assertion fails.
                TConnectionManager.SetParameterValue(SSParameterKey.SC_SkipComment, "T");
            }
        }

        [Fact]
        public void DeletedJobLeavesTheGroup()
        {
            Group lGroup = ScannedGroup("delete");
            int lMark = F.Mark();
            F.Dispatch(UI.ScanJob_Delete, TScanMidUIs.JobList, ControllerFixture.Only(lGroup, lGroup.ScanJobs[0]));
            // The CompleteDelete payload is the group's jobs that remain, which is none here.
            Group lLeft = (Group)F.WaitFor(lMark, A.ScanJobs_CompleteDelete, lGroup.GroupID).Payload;
            // The ScanJobs_Delete record names the one job that was removed.
            Assert.Equal(lGroup.ScanJobs[0].JobID, ((Group)F.Records(lMark).Single(r => r.Action == A.ScanJobs_Delete).Payload).ScanJobs.Single().JobID);
            Assert.Empty(lLeft.ScanJobs);

            lMark = F.Mark();
            // Reading the job list again shows the delete was stored and not only reported.
            F.Dispatch(UI.ScanJobs_Request, TScanMidUIs.GroupList, lGroup.CloneWithoutJobs());
            Assert.Empty(((Group)F.WaitFor(lMark, A.ScanJobs_Update, lGroup.GroupID).Payload).ScanJobs);
        }

        [Fact]
        public void AbortStopsALongScan()
        {
            Group lGroup = F.InsertFileJobs(F.CreateGroup("abort"), BigSource("abort"));
            ScanJob lJob = lGroup.ScanJobs[0];
            int lMark = F.Mark();
            F.Dispatch(UI.ScanJob_Scan, TScanMidUIs.JobList, ControllerFixture.Only(lGroup, lJob));
            // Waiting for ScanningSQL makes sure the abort reaches a running scan rather than a
            // job still waiting in the queue.
            F.WaitFor(lMark, r => r.Action == A.ScanJob_Scanning && ((ScanJob)r.Payload).Status == TScanStatus.Job_ScanningSQL, "ScanJob_Scanning");

            F.Dispatch(UI.ScanJob_AbortScanning, TScanMidUIs.JobList, ControllerFixture.Only(lGroup, lJob));
            ScanJob lDone = (ScanJob)F.WaitFor(lMark, r => r.Action == A.ScanJob_CompleteScan && ((ScanJob)r.Payload).JobID == lJob.JobID, "ScanJob_CompleteScan").Payload;
            Assert.Equal(TScanStatus.Job_Aborted, lDone.Status);
            // With 400000 complex statements in the file, any smaller count shows the scan stopped
            // early.
            Assert.True(lDone.ComplexSqlNum < 400000);
            // The group is deleted only after the controller has finished updating the aborted
            // job.
            F.WaitFor(lMark, A.ScanJob_UpdateAbortedJob_Complete, lGroup.GroupID);
            DeleteBigGroup(lGroup);
        }

        [Fact]
        public void RepliesAreRoutedByMessageType()
        {
            // The group is built in memory only and never stored, so every record below comes from
            // the replies.
            Group lGroup = new Group() { GroupID = "routing" };
            // The command holds the action and its caller, and the replies are routed by both.
            object lCommand = new TCommandWithCallerID(UI.ScanJobs_Request, TScanMidUIs.GroupList);
            int lMark = F.Mark();
            foreach (string lReply in new[] { "<CannotBeRetrieved/>", "<Progress Percent=\"5\"/>", "<Group><GroupID>routing</GroupID><Job><ID>7</ID><Name><![CDATA[a &amp; b]]></Name></Job></Group>",
                "<Error><ErrMsg>it failed</ErrMsg></Error>", "<CannotDispatched>no</CannotDispatched>", "<Complete/>" })
            {
                F.Controller.ProcessEngineRequest(lCommand, lGroup, lReply);
            }
            var lRecords = F.Records(lMark);
            // Six replies give five records. One of the first two replies produces no record, and
            // the error and cannot-dispatch replies are reported under different actions.
            Assert.Equal(new[] { A.ScanJobs_WaitToUpdate, A.ScanJobs_Update, A.ScanJobs_CannotDispatchToRetreve, A.ScanGroups_CannotDispatchToRetrieve, A.ScanJobs_CompleteUpdate },
                lRecords.Select(r => r.Action).ToArray());
            // Every record goes back to the caller named in the command.
            Assert.All(lRecords, r => Assert.Equal(TScanMidUIs.GroupList, r.Caller));
            // The name is expected with its entity decoded, even though XML leaves &amp; unchanged
            // inside CDATA.
            Assert.Equal("a & b", ((Group)lRecords[1].Payload).ScanJobs["7"].Name);
            Assert.Equal("it failed", ((Exception)lRecords[2].Payload).Message);
            // The completion returns the caller's own group object, not a copy.
            Assert.Same(lGroup, lRecords[4].Payload);
        }

        [Fact]
        public void DeleteErrorReachesTheCallerWithTheJobsLeft()
        {
            Group lGroup = new Group() { GroupID = "delete error" };
            lGroup.ScanJobs.Add(new ScanJob() { JobID = 5 });
            lGroup.ScanJobs.Add(new ScanJob() { JobID = 6 });
            int lMark = F.Mark();
            // The error reply names job 5 as the one that could not be deleted.
            F.Controller.ProcessEngineRequest(new TCommandWithCallerID(UI.ScanJob_Delete, TScanMidUIs.JobList), lGroup,
                "<Error><ErrMsg>in use</ErrMsg><Job><ID>5</ID><Name><![CDATA[a.sql]]></Name></Job></Error>");
            TUIRecord lRecord = F.Records(lMark).Single();
            Assert.Equal(A.ScanJobs_CannotDelete, lRecord.Action);
            Assert.Equal(TScanMidUIs.JobList, lRecord.Caller);
            TScanDeleteJobError lError = (TScanDeleteJobError)lRecord.Payload;
            Assert.Equal("in use", lError.Message);
            Assert.Equal("a.sql", lError.JobFailedtoDelete.Name);
            // JobsNotDeleted holds the request's other jobs, so job 6 is reported as left in
            // place.
            Assert.Equal(6, lError.JobsNotDeleted.ScanJobs.Single().JobID);
        }

        [Fact]
        public void WorkGoesToTheQueueOfItsAction()
        {
            // Each action has its own dispatcher queue: inserts go to 1, scans to 2 and SQL lists
            // to 0.
            Assert.Equal(1, F.Controller.ProcessGetDispatcherQueue(new TCommandWithCallerID(UI.ScanJob_Insert, TScanMidUIs.GroupList), null));
            Assert.Equal(2, F.Controller.ProcessGetDispatcherQueue(new TCommandWithCallerID(UI.ScanJob_Scan, TScanMidUIs.JobList), null));
            Assert.Equal(0, F.Controller.ProcessGetDispatcherQueue(new TCommandWithCallerID(UI.SQLList_Request, TScanMidUIs.SQLList), null));

            // Two large sources and one small one, so the small job's scan has to wait behind the
            // large ones.
            Group lGroup = F.InsertFileJobs(F.CreateGroup("queues"), BigSource("queue1"), BigSource("queue2"), ControllerFixture.WriteSource("queue3.sql", CStatements));
            int lMark = F.Mark();
            for (int i = 0; i < 3; i++)
            {
                F.Dispatch(UI.ScanJob_Scan, TScanMidUIs.JobList, ControllerFixture.Only(lGroup, lGroup.ScanJobs[i]));
            }
            // The third job is reported waiting while the two large scans run.
            ScanJob lWaiting = (ScanJob)F.WaitFor(lMark, A.ScanJob_WaitToScan, lGroup.GroupID).Payload;
            Assert.Equal(lGroup.ScanJobs[2].JobID, lWaiting.JobID);

            int lListMark = F.Mark();
            F.Dispatch(UI.ScanJobs_Request, TScanMidUIs.GroupList, lGroup.CloneWithoutJobs());
            // A job-list request on another queue completes while the scans are still running.
            F.WaitFor(lListMark, A.ScanJobs_CompleteUpdate, lGroup.GroupID);
            // Meanwhile no scan of this group has completed, so the list did not wait behind the
            // scans.
            Assert.DoesNotContain(F.Records(lMark), r => r.Action == A.ScanJob_CompleteScan && ControllerFixture.GroupIDOf(r.Payload) == lGroup.GroupID);

            // A single abort names all three jobs.
            F.Dispatch(UI.ScanJob_AbortScanning, TScanMidUIs.JobList, ControllerFixture.Only(lGroup, lGroup.ScanJobs.ToArray()));
            F.WaitFor(lMark, r => r.Action == A.ScanJob_CompleteScan && ((ScanJob)r.Payload).JobID == lGroup.ScanJobs[1].JobID, "second ScanJob_CompleteScan");
            // The waiting job is taken out of the queue and reported through an aborted-job update
            // that holds only that job.
            F.WaitFor(lMark, r => r.Action == A.ScanJob_UpdateAbortedJob_Content && ((Group)r.Payload).ScanJobs.Count == 1
                && ((Group)r.Payload).ScanJobs[0].JobID == lWaiting.JobID, "the dequeued job's update");
            // The dequeued job never started, so it never reports a completed scan.
            Assert.DoesNotContain(F.Records(lMark), r => r.Action == A.ScanJob_CompleteScan && ((ScanJob)r.Payload).JobID == lWaiting.JobID);
            DeleteBigGroup(lGroup);
        }

        [Fact]
        public void ScanOfManyJobsRunsInBatchesOfTen()
        {
            string lFile = ControllerFixture.WriteSource("batch.sql", CStatements);
            // The same file is inserted twelve times, so the group has twelve jobs.
            Group lGroup = F.InsertFileJobs(F.CreateGroup("batch"), Enumerable.Repeat(lFile, 12).ToArray());
            ScanJob[] lJobs = lGroup.ScanJobs.ToArray();
            int lMark = F.Mark();
            Scan(lGroup, lJobs);
            // Scan only waits for the last job, so this waits until all twelve completions are
            // recorded.
            F.WaitFor(lMark, r => F.Records(lMark).Count(x => x.Action == A.ScanJob_CompleteScan && ControllerFixture.GroupIDOf(x.Payload) == lGroup.GroupID) == 12, "12 ScanJob_CompleteScan");

            // The controller log has one dispatch line for each scan command sent to the engine.
            // Only lines for this group are kept.
            var lScans = File.ReadAllLines(Path.Combine(ControllerFixture.DataFolder, "Scanner.log"))
                .Where(l => l.Contains("Dispatch: <Command Name=\"ScanScanJob\"") && l.Contains("<GroupID><![CDATA[" + lGroup.GroupID + "]]>"));
            // The pattern matches <Job> and <Job with attributes but not <JobID, so the count per
            // line is the number of jobs in that command. Twelve jobs are sent as 10 then 2, and
            // sorting the counts leaves their log order unchecked.
            Assert.Equal(new[] { 10, 2 }, lScans.Select(l => Regex.Matches(l, "<Job[ >]").Count).OrderByDescending(n => n));
            // Each job reports 2 simple statements, like a single scan of CStatements.
            Assert.All(lJobs, j => Assert.Contains(F.Records(lMark), r => r.Action == A.ScanJob_CompleteScan && ((ScanJob)r.Payload).JobID == j.JobID
                && ((ScanJob)r.Payload).SimpleSqlNum == 2));
        }

        [Fact]
        public void PreferencesAreKeptInTheSettingsFile()
        {
            // Comment skipping is on here, as ScanSkipsCommentsAndDuplicatesAsTheOptionsSay leaves
            // it.
            Assert.True(TConnectionManager.GetBolParameterValue(SSParameterKey.SC_SkipComment));
            TConnectionManager.SetParameterValue(SSParameterKey.SC_ReportSql, "F");
            TConnectionManager.SetParameterValue(SSParameterKey.SC_ScanQueueThreadCount, "0");
            Assert.False(TConnectionManager.GetBolParameterValue(SSParameterKey.SC_ReportSql));
            // The thread count is written as 0 but read back as 1.
            Assert.Equal(1, TConnectionManager.GetIntParameterValue(SSParameterKey.SC_ScanQueueThreadCount));
            // Settings.xml already holds the new value, so it is written when it is set.
            Assert.Equal("F", XElement.Load(Path.Combine(ControllerFixture.DataFolder, "Settings.xml")).Elements("Parameter")
                .Single(p => (string)p.Attribute("Key") == "SC_ReportSql").Value);
            // SC_ReportSql is turned back on for the tests that follow.
            TConnectionManager.SetParameterValue(SSParameterKey.SC_ReportSql, "T");
            Assert.True(TConnectionManager.GetBolParameterValue(SSParameterKey.SC_ReportSql));
        }

        [Fact]
        public void ErrorsReachTheCaller()
        {
            Group lGroup = F.CreateGroup("errors");
            // The request names a job id that does not exist in the group.
            Group lMissing = new Group() { GroupID = lGroup.GroupID };
            lMissing.ScanJobs.Add(new ScanJob() { JobID = 999999 });
            int lMark = F.Mark();
            F.Dispatch(UI.SQLList_Request, TScanMidUIs.SQLList, lMissing);
            // The list still completes after the error, so callers waiting for the completion are
            // not left hanging.
            F.WaitFor(lMark, A.SQLList_CompleteUpdate, lGroup.GroupID);
            TUIRecord lError = F.Records(lMark).Single(r => r.Action == A.SQLList_CannotUpdate);
            Assert.Equal(TScanMidUIs.SQLList, lError.Caller);
            // The error message names the missing job id.
            Assert.Contains("999999", ((Exception)lError.Payload).Message);

            Group lBadProfile = F.InsertFileJobs(lGroup, ControllerFixture.WriteSource("errors.sql", CStatements));
            // A connection profile that does not exist makes the scan fail before it is dispatched
            // to the engine.
            lBadProfile.ScanJobs[0].ConnectionProfile = "NoSuchProfile";
            lMark = F.Mark();
            F.Dispatch(UI.ScanJob_Scan, TScanMidUIs.JobList, lBadProfile);
            Assert.Equal(TScanMidUIs.JobList, F.WaitFor(lMark, A.ScanJob_CannotDispatchToScan, lGroup.GroupID).Caller);

            // A delete run synchronously in the controller throws instead of sending an error
            // record.
            Assert.ThrowsAny<Exception>(() => F.Controller.ExecuteInController(UI.ScanGroup_Delete, new Group() { GroupID = "no such group" }));
        }
    }
}
