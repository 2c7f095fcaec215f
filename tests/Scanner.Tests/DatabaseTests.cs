/*
 * Exercises the scanner's connection helpers and the controller against a live database server
 * reached through the fixture's connection profile. Each test instance creates its own database
 * and role, fills it with a procedure, a view, a trace table and repository rows, and drops both
 * in Dispose. Scans go through the shared controller: a test takes a Mark, dispatches a request as
 * a panel would, then waits for the completing action among the records after that mark.
 * AddAndScan inserts jobs and collects the added jobs from the ScanJob_Add records. Scan then
 * scans one job and asks for its statement list, because the completed-scan payload carries only
 * the counts.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Windows.Forms;
using Quest.Tuning.SQLSvr.Business.Common;
using Quest.Tuning.SQLSvr.Common;
using Quest.Tuning.SQLSvr.ConnectionPoolWrapper;
using Quest.Tuning.SQLSvr.Scanner;
using Xunit;
using static Scanner.Tests.WinFormsKit;
using A = Quest.Tuning.SQLSvr.Scanner.TScannerControllerActions;
using UI = Quest.Tuning.SQLSvr.Scanner.TScannerUIActions;

namespace Scanner.Tests
{
    /// <summary>
    /// The SQL Server stand-in (stubs/sqlserver/start.sh: PostgreSQL on 127.0.0.1:5432) through the connection helpers and
    /// the controller with the engine; each test makes its own database and database user and drops them.
    /// </summary>
    [Collection("SCANNER_DATA")]
    public class DatabaseTests : IClassFixture<ControllerFixture>, IDisposable
    {
        /// <summary>
        /// The class fixture wraps the one process-wide controller, so every test here shares its
        /// records and its forwarding.
        /// </summary>
        private readonly ControllerFixture F;
        /// <summary>
        /// Ten hex digits from a new Guid keep each test's database distinct from those of other
        /// instances or earlier runs; the letter prefix keeps it a valid unquoted identifier.
        /// </summary>
        private readonly string FDatabase = "scan_" + Guid.NewGuid().ToString("N").Substring(0, 10);
        private readonly string FUser;

        public DatabaseTests(ControllerFixture aFixture)
        {
            F = aFixture;
            // Points SCANNER_DATA at the fixture's folder again for each test instance.
            ControllerFixture.UseDataFolder();
            FUser = FDatabase + "_alice";
            // The database and role are created over the profile's own database (null), since the
            // new database must exist before the next call can connect to it.
            Admin(null, "CREATE DATABASE " + FDatabase, "CREATE ROLE " + FUser);
            // With check_function_bodies off, PostgreSQL accepts the procedure even though its
            // second statement names the missing table nosuch. The schema named after the role
            // holds a table that only that role's search path resolves unqualified. In the trace
            // table, one row has NULL text.
            Admin(FDatabase, "SET check_function_bodies = off", "CREATE SCHEMA " + FUser + " AUTHORIZATION " + FUser,
                "CREATE TABLE " + FUser + ".secrets (id int)", "ALTER TABLE " + FUser + ".secrets OWNER TO " + FUser,
                "CREATE TABLE orders (id int, amount int)", "CREATE VIEW v_orders AS SELECT id FROM orders WHERE amount > 10",
                "CREATE PROCEDURE p_orders() LANGUAGE sql AS $$ UPDATE orders SET amount = 0 WHERE id IN (SELECT id FROM orders);\n DELETE FROM nosuch WHERE id = 1; $$",
                "CREATE TABLE trace1 (RowNumber int, EventClass int, TextData text, ApplicationName text, NTUserName text, ServerName text)",
                "INSERT INTO trace1 VALUES (1, 12, 'SELECT id FROM secrets', 'app1', 'bob', 'srv1'), (2, 12, NULL, NULL, NULL, NULL)",
                "INSERT INTO PA_SQLStatements (InstanceName, ServerName, ProgramName, OSUserName, StartTime, EndTime, SQLText, TotalCPUTime) VALUES"
                + " ('i1', 's1', 'app1', 'bob', '2024-01-01 10:00', '2024-01-01 10:01', 'SELECT amount FROM orders WHERE id = 1', 50),"
                + " ('i1', 's1', 'app1', 'bob', '2024-01-01 11:00', '2024-01-01 11:01', 'DELETE FROM orders WHERE id = 2', 90),"
                + " ('i1', 's1', 'app2', 'ann', '2024-01-01 11:00', '2024-01-01 11:01', 'SELECT 2', 99),"
                + " ('i1', 's1', 'app1', 'bob', '2024-03-01 11:00', '2024-03-01 11:01', 'SELECT 3', 99)");
        }

        public void Dispose()
        {
            // FORCE ends any connections still open to the database, including the controller's,
            // so the drop does not fail. The role is dropped last because it owns objects in that
            // database.
            Admin(null, "DROP DATABASE " + FDatabase + " WITH (FORCE)", "DROP ROLE " + FUser);
        }

        /// <summary>
        /// Statements run in the given order on one connection to aDatabase (null: the profile's
        /// database); the first one that fails throws, and the rest do not run.
        /// </summary>
        private static void Admin(string aDatabase, params string[] aSQL)
        {
            using (DbConnection lConnection = TConnectionManager.OpenConnection(ControllerFixture.CServer, aDatabase))
            {
                foreach (string lSQL in aSQL)
                {
                    DbCommand lCommand = lConnection.CreateCommand();
                    lCommand.CommandText = lSQL;
                    lCommand.ExecuteNonQuery();
                }
            }
        }

        private CommonScanJob Job(TCommonScanJobType aType, TCommonScanJobSubType aSubType, string aName)
        {
            // Every job points at the test database, under schema dbo, through the fixture's
            // profile.
            return new CommonScanJob() { JobType = aType, JobSubType = aSubType, Name = aName, PathORSchema = "dbo", DatabaseName = FDatabase, ConnectionProfile = ControllerFixture.CServer };
        }

        /// <summary>
        /// Adds the jobs to a new group as the wizard does, scans them and returns each scanned job with its statements.
        /// </summary>
        private ScanJob[] AddAndScan(params CommonScanJob[] aJobs)
        {
            Group lGroup = F.CreateGroup(FDatabase);
            CommonScanGroup lAdd = new CommonScanGroup() { GroupID = lGroup.GroupID, GroupName = lGroup.GroupName };
            aJobs.ToList().ForEach(lAdd.CommonScanJobs.Add);
            // The mark must be taken before dispatching, or the records from this insert could
            // fall before it and never be found.
            int lMark = F.Mark();
            F.Dispatch(UI.ScanJob_Insert, TScanMidUIs.GroupList, lAdd);
            F.WaitFor(lMark, A.ScanJob_CompleteAdd, lGroup.GroupID);
            // The insert may be reported in several ScanJob_Add records, so the jobs from all of
            // them are gathered.
            F.Records(lMark).Where(r => r.Action == A.ScanJob_Add).ToList().ForEach(r => lGroup.ScanJobs.AddRange(Group.Clone((CommonScanGroup)r.Payload).ScanJobs));
            return lGroup.ScanJobs.Cast<ScanJob>().Select(j => Scan(lGroup, j)).ToArray();
        }

        private ScanJob Scan(Group aGroup, ScanJob aJob)
        {
            int lMark = F.Mark();
            F.Dispatch(UI.ScanJob_Scan, TScanMidUIs.JobList, ControllerFixture.Only(aGroup, aJob));
            // The jobs of one group share the group ID, so completion is matched on the job ID
            // instead.
            ScanJob lDone = (ScanJob)F.WaitFor(lMark, r => r.Action == A.ScanJob_CompleteScan && ((ScanJob)r.Payload).JobID == aJob.JobID, "ScanJob_CompleteScan").Payload;
            lMark = F.Mark();
            F.Dispatch(UI.SQLList_Request, TScanMidUIs.SQLList, ControllerFixture.Only(aGroup, aJob));
            F.WaitFor(lMark, A.SQLList_CompleteUpdate, aGroup.GroupID);
            // The list request sends one job, so the single update carries that job's statements
            // at ScanJobs[0].
            lDone.SQLs.AddRange(((Group)F.Records(lMark).Single(r => r.Action == A.SQLList_Update).Payload).ScanJobs[0].SQLs);
            // The group ID is set here so that later requests built from this job name the right
            // group.
            lDone.GroupID = aGroup.GroupID;
            return lDone;
        }

        [Fact]
        public void HelperListsDatabasesUsersAndObjectsAndChecksSwitches()
        {
            TScanDBAccessHelper lHelper = new TScanDBAccessHelper() { ProfileString = ControllerFixture.CServer };
            Assert.True(lHelper.CheckConnection());
            Assert.Contains(FDatabase, lHelper.GetDatabases());
            Assert.Contains(FUser, lHelper.GetUsers(FDatabase));
            // Before any switch, the helper reports the profile's database and user, with dbo as
            // the schema.
            Assert.Equal(new[] { "postgres", "postgres", "dbo" }, new[] { lHelper.CurrentDatabase, lHelper.CurrentUser, lHelper.CurrentSchema });
            string lError = "";
            // Short-circuiting means the role switch is tried only after the database switch
            // succeeds.
            Assert.True(lHelper.TryToUseDatabase(FDatabase, ref lError) && lHelper.TryToSetUser(FDatabase, FUser, ref lError));
            Assert.False(lHelper.TryToUseDatabase(FDatabase + "_none", ref lError));
            Assert.Contains(FDatabase + "_none", lError);
            Assert.False(lHelper.TryToSetUser(FDatabase, FUser + "_none", ref lError));
            DataTable lObjects = lHelper.GetDatabaseObjects(FDatabase);
            // The unqualified objects from setup are listed under dbo. pa_sqlstatements is
            // filtered out and the rest sorted, so the check does not depend on row order.
            Assert.Equal(new[] { "dbo.p_orders ScanJobSubType_Procedure", "dbo.trace1 ScanJobSubType_TraceTable", "dbo.v_orders ScanJobSubType_View" },
                lObjects.Rows.Cast<DataRow>().Where(r => (string)r["SchemaName"] == "dbo" && (string)r["Name"] != "pa_sqlstatements")
                .Select(r => r["SchemaName"] + "." + r["Name"] + " " + r["SubType"]).OrderBy(s => s));
            // The reversed profile is user@host; the repository page's combo box finds its entry
            // by this same text.
            Assert.Equal("postgres@127.0.0.1", TConnectionManager.ReverseConnectionString(ControllerFixture.CServer));
            Assert.Equal("postgres", TDBAccessHelper.ExtractTheConnectToDatabase(ControllerFixture.CServer));
        }

        [Fact]
        public void DatabaseObjectJobsGiveTheObjectsStatementsWithCountsAndPlans()
        {
            ScanJob[] lJobs = AddAndScan(Job(TCommonScanJobType.ScanJobType_DatabaseObject, TCommonScanJobSubType.ScanJobSubType_Procedure, "p_orders"),
                Job(TCommonScanJobType.ScanJobType_DatabaseObject, TCommonScanJobSubType.ScanJobSubType_View, "v_orders"),
                Job(TCommonScanJobType.ScanJobType_DatabaseObject, TCommonScanJobSubType.ScanJobSubType_View, "v_none"));
            Assert.Equal(TScanStatus.Job_Completed, lJobs[0].Status);
            // The procedure's UPDATE with a subquery counts as complex and its DELETE on nosuch as
            // invalid. That gives simple 0, complex 1, problem 0 and invalid 1.
            Assert.Equal(new[] { 0, 1, 0, 1 }, new[] { lJobs[0].SimpleSqlNum, lJobs[0].ComplexSqlNum, lJobs[0].ProblemSqlNum, lJobs[0].InvalidSqlNum });
            Assert.Equal(new[] { "UPDATE orders SET amount = 0 WHERE id IN (SELECT id FROM orders)", "DELETE FROM nosuch WHERE id = 1" },
                lJobs[0].SQLs.Select(s => s.OriginalSQL.SQLText.Trim()));
            Assert.Equal(2, lJobs[0].SQLs[1].Line);
            Assert.Equal(1, lJobs[1].SimpleSqlNum);
            // The third job names a view that was never created.
            Assert.Equal(TScanStatus.Job_ObjectNotFound, lJobs[2].Status);

            // A statement is requested as a group holding one job whose single TSQL carries only
            // the SQLID.
            Group lAsk = ControllerFixture.Only(new Group() { GroupID = lJobs[0].GroupID }, lJobs[0]);
            lAsk.ScanJobs[0].SQLs.Add(new TSQL() { SQLID = lJobs[0].SQLs[0].SQLID });
            TSQL lSQL = (TSQL)F.Controller.ExecuteInController(UI.SQL_Request, lAsk);
            // The plan text is the server's EXPLAIN output, which names a sequential scan of
            // orders.
            Assert.Contains("Seq Scan on orders", lSQL.PlanXML);
            // The same request object is reused with the second statement's ID.
            lAsk.ScanJobs[0].SQLs[0].SQLID = lJobs[0].SQLs[1].SQLID;
            lSQL = (TSQL)F.Controller.ExecuteInController(UI.SQL_Request, lAsk);
            Assert.Equal(TClassificationType.Invalid, lSQL.ClassificationType);
            Assert.Contains("nosuch", lSQL.ClassificationReason);
        }

        [Fact]
        public void TraceTableJobParsesAsTheJobsDatabaseUser()
        {
            ScanJob lJob = AddAndScan(Job(TCommonScanJobType.ScanJobType_SQLProfiler, TCommonScanJobSubType.ScanJobSubType_TraceTable, "trace1"))[0];
            // The row with NULL text yields no statement; the other row's unqualified table does
            // not resolve under default parsing, hence one invalid.
            Assert.Equal("SELECT id FROM secrets", lJob.SQLs.Single().OriginalSQL.SQLText);
            Assert.Equal(1, lJob.InvalidSqlNum);

            Group lGroup = new Group() { GroupID = lJob.GroupID };
            ScanJob lChanged = lJob.CloneWithoutSqls();
            // Parsing in the test database with the role's schema makes the unqualified table
            // resolve.
            lChanged.ParsingDatabase = FDatabase;
            lChanged.ParsingSchema = FUser;
            lGroup.ScanJobs.Add(lChanged);
            // The update is applied synchronously before the rescan, which reuses lChanged's job
            // ID.
            F.Controller.ExecuteInController(UI.ScanJob_Update, lGroup);
            lJob = Scan(lGroup, lChanged);
            // After the rescan the one statement is simple and none is invalid.
            Assert.Equal(new[] { 1, 0 }, new[] { lJob.SimpleSqlNum, lJob.InvalidSqlNum });
        }

        [Fact]
        public void PARepositoryJobReadsTheFilteredTopStatements()
        {
            // The job as the wizard's PA page makes it; From shows the wanted row's minute while the picker's value holds seconds.
            ucAddJobWizardQuestPARepository lPage = new ucAddJobWizardQuestPARepository();
            ComboBox lRepository = Find<ComboBox>(lPage, "cboPAConnection");
            // The profile is picked by the same user@host text that ReverseConnectionString
            // produces.
            lRepository.SelectedIndex = lRepository.FindStringExact("postgres@127.0.0.1");
            Find<ComboBox>(lPage, "cboPADatabase").SelectedItem = FDatabase;
            Find<TextBox>(lPage, "txtProgram").Text = "app1";
            DateTimePicker lFrom = Find<DateTimePicker>(lPage, "dtpStartTime"), lTo = Find<DateTimePicker>(lPage, "dtpEndTime");
            lFrom.Checked = lTo.Checked = true;
            // The 37 seconds are dropped: the job's start time keeps only the minute (checked at
            // the end of the test).
            lFrom.Value = new DateTime(2024, 1, 1, 11, 0, 37);
            lTo.Value = new DateTime(2024, 2, 1);
            Find<ComboBox>(lPage, "cboStatistic").SelectedIndex = 2;
            Find<NumericUpDown>(lPage, "nudRowCount").Value = 1;
            // The page builds one job from its controls, and that job goes through the same insert
            // and scan as the wizard's jobs.
            ScanJob lJob = AddAndScan(lPage.AddGroupJob_PARepository.CommonScanJobs.Single())[0];
            // Only the DELETE row passes the program and time filters.
            Assert.Equal("DELETE FROM orders WHERE id = 2", lJob.SQLs.Single().OriginalSQL.SQLText);
            // The row's origin, which the SQL reports print.
            Assert.Equal(new[] { "i1", "s1", "bob", "app1" }, new[] { lJob.SQLs[0].PARepInfo.InstanceName, lJob.SQLs[0].PARepInfo.ServerName,
                lJob.SQLs[0].PARepInfo.OSUserName, lJob.SQLs[0].PARepInfo.ProgramName });
            Assert.Equal(1, lJob.SimpleSqlNum);
            // The start time keeps the picker's minute with the seconds cut to zero.
            Assert.Equal(new DateTime(2024, 1, 1, 11, 0, 0), lJob.TelsanixPARepo_StartTime);
        }

        [Fact]
        public void UnreachableProfileIsReported()
        {
            // The profile names a database that does not exist, so neither check can connect.
            string lBad = ControllerFixture.CServer.Replace("Database=postgres", "Database=" + FDatabase + "_none");
            Assert.False(TConnectionManager.CheckConnProfile(lBad));
            Assert.False(TDBAccessHelper.CheckConnection(lBad));
            Group lGroup = F.CreateGroup(FDatabase);
            // A bare job with ID 1 carries the bad profile.
            lGroup.ScanJobs.Add(new ScanJob() { JobID = 1, ConnectionProfile = lBad });
            int lMark = F.Mark();
            F.Dispatch(UI.ScanJob_Scan, TScanMidUIs.JobList, lGroup);
            // The controller answers with CannotDispatchToScan for the group, and the test waits
            // for that answer.
            F.WaitFor(lMark, A.ScanJob_CannotDispatchToScan, lGroup.GroupID);
        }
    }
}
