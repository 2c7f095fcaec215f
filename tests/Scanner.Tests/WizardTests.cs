/*
 * Each test creates its own database with a schema, table, procedure and view, then opens the
 * add-job wizard for one job type. It fills the controls by name and finishes, then creates or
 * picks the group and inserts the jobs through the controller. The job it checks is taken from the
 * controller's ScanJob_Add record. Dispose drops the database after each test. Finish closes any
 * other form that appears, so a refused Finish fails the test instead of waiting for input.
 */
using System;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Quest.Tuning.SQLSvr.Business.Common;
using Quest.Tuning.SQLSvr.Common;
using Quest.Tuning.SQLSvr.ConnectionPoolWrapper;
using Quest.Tuning.SQLSvr.Scanner;
using Xunit;
using static Scanner.Tests.WinFormsKit;
using A = Quest.Tuning.SQLSvr.Scanner.TScannerControllerActions;

namespace Scanner.Tests
{
    /// <summary>
    /// The add-job wizard driven through its pages in its Form (SQL Server stand-in: stubs/sqlserver/start.sh), then its group of
    /// jobs handed to the controller as the explorer does.
    /// </summary>
    [Collection("SCANNER_DATA")]
    public class WizardTests : IClassFixture<ControllerFixture>, IDisposable
    {
        private readonly ControllerFixture F;
        /// <summary>
        /// Ten hex characters per test instance keep databases apart. The name is joined into SQL
        /// unquoted, so it must stay a plain identifier, which "wiz_" plus hex is.
        /// </summary>
        private readonly string FDatabase = "wiz_" + Guid.NewGuid().ToString("N").Substring(0, 10);

        public WizardTests(ControllerFixture aFixture)
        {
            F = aFixture;
            ControllerFixture.UseDataFolder();
            // The database is created without naming one to connect to; its objects are then
            // created inside it.
            Admin(null, "CREATE DATABASE " + FDatabase);
            Admin(FDatabase, "CREATE SCHEMA sales", "CREATE TABLE sales.orders (id int)",
                "CREATE PROCEDURE sales.p_orders() LANGUAGE sql AS $$ DELETE FROM sales.orders WHERE id IN (SELECT id FROM sales.orders); $$",
                "CREATE VIEW sales.v_orders AS SELECT id FROM sales.orders");
        }

        public void Dispose()
        {
            // xUnit disposes each instance after its test, so every database made in the
            // constructor is dropped here.
            Admin(null, "DROP DATABASE " + FDatabase + " WITH (FORCE)");
        }

        private static void Admin(string aDatabase, params string[] aSQL)
        {
            // All statements run in order on one connection; a failing one throws and stops the
            // rest.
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

        /// <summary>A wizard for one job type, shown on its job page with the stand-in's connection picked.</summary>
        private static frmAddJobWizard Open(Group aCurrent, Groups aGroups, TAddJobsType aType)
        {
            frmAddJobWizard lWizard = new frmAddJobWizard(aCurrent, aGroups, aType) { CurrentModule = TSqlsvrCommon.Layouts.Scanner };
            lWizard.Show();
            Application.DoEvents();
            lWizard.OnClickMenuItem(1);
            lWizard.SetAddJobConnectionProfile(ControllerFixture.CServer);
            return lWizard;
        }

        /// <summary>
        /// Finish, then what the explorer does: the new group created (else the existing one taken) and the jobs inserted through
        /// the controller; returns the jobs added.
        /// </summary>
        private ScanJobs Finish(frmAddJobWizard aWizard)
        {
            // A message the wizard shows (Finish refused) is closed at once, so that the test fails instead of waiting for a click.
            string lMessages = "";
            // A Windows Forms timer ticks on the UI thread, including inside any modal loop the
            // click starts. Every 200 ms it records the title of each form other than the wizard
            // and closes that form.
            using (Timer lCloser = new Timer() { Interval = 200, Enabled = true })
            {
                lCloser.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f != aWizard).ToList().ForEach(f => { lMessages += f.Text + "; "; f.Close(); });
                Find<Button>(aWizard, "btnFinish").PerformClick();
            }
            // DialogResult OK is the sign that Finish was accepted; otherwise the titles of the
            // closed forms explain why.
            Assert.True(aWizard.DialogResult == DialogResult.OK, "Finish refused: " + lMessages);
            // A null new group name means an existing group was chosen. The source-code test types
            // a name and gets a new group from the fixture.
            string lGroupID = aWizard.NewGroup.GroupName != null ? F.CreateGroup(aWizard.NewGroup.GroupName).GroupID : aWizard.SelectedGroup.GroupID;
            aWizard.AddJobGroup.GroupID = lGroupID;
            // The mark is taken before dispatching, so only records after it are waited for and
            // searched.
            int lMark = F.Mark();
            F.Dispatch(TScannerUIActions.ScanJob_Insert, TScanMidUIs.GroupList, aWizard.AddJobGroup);
            F.WaitFor(lMark, A.ScanJob_CompleteAdd, lGroupID);
            aWizard.Close();
            // Exactly one ScanJob_Add record must follow the mark; its payload is cloned into a
            // Group whose jobs are returned.
            return Group.Clone((CommonScanGroup)F.Records(lMark).Single(r => r.Action == A.ScanJob_Add).Payload).ScanJobs;
        }

        [Fact]
        public void SourceCodeFileGoesToANewGroup()
        {
            string lFile = ControllerFixture.WriteSource("wizard.sql", new[] { "SELECT id FROM sales.orders;" });
            frmAddJobWizard lWizard = Open(new Group(), new Groups(), TAddJobsType.SourceCode);
            Find<ComboBox>(lWizard, "cboFileType").SelectedIndex = 1;
            Find<TextBox>(lWizard, "txtFile").Text = lFile;
            Find<Button>(lWizard, "btnAddFile").PerformClick();
            Find<ComboBox>(lWizard, "cboParsingDatabase").SelectedItem = FDatabase;
            // The name is typed with spaces around it; the check below expects them trimmed.
            Find<TextBox>(lWizard, "txtGroupName").Text = " wizard new ";

            CommonScanJob lJob = Finish(lWizard).Cast<CommonScanJob>().Single();
            Assert.Equal("wizard new", lWizard.NewGroup.GroupName);
            // For a file job, PathORSchema holds the file's directory and Name holds its file
            // name.
            Assert.Equal(new object[] { TCommonScanJobType.ScanJobType_File, TCommonScanJobSubType.ScanJobSubType_Binary, "wizard.sql", Path.GetDirectoryName(lFile), FDatabase, ControllerFixture.CServer },
                new object[] { lJob.JobType, lJob.JobSubType, lJob.Name, lJob.PathORSchema, lJob.ParsingDatabase, lJob.ConnectionProfile });
        }

        [Fact]
        public void CheckedDatabaseObjectGoesToTheExistingGroup()
        {
            Group lExisting = F.CreateGroup("wizard existing");
            Groups lGroups = new Groups();
            lGroups.GroupCollection.Add(lExisting);
            // The wizard gets a copy of the existing group without its jobs as the current group,
            // and the group list holding that group.
            frmAddJobWizard lWizard = Open((Group)lExisting.CloneWithoutJobs(), lGroups, TAddJobsType.DatabaseObjects);
            Find<ComboBox>(lWizard, "cboDatabase").SelectedItem = FDatabase;
            ListView lObjects = Find<ListView>(lWizard, "lvObjects");
            // The names are sorted because the list order is not fixed; only the procedure and the
            // view are expected.
            Assert.Equal(new[] { "p_orders", "v_orders" }, lObjects.Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(n => n));
            lObjects.Items.Cast<ListViewItem>().Single(i => i.Text == "p_orders").Checked = true;

            CommonScanJob lJob = Finish(lWizard).Cast<CommonScanJob>().Single();
            // No new group name shows the job went to the selected existing group.
            Assert.Null(lWizard.NewGroup.GroupName);
            Assert.Equal(lExisting.GroupID, lWizard.SelectedGroup.GroupID);
            Assert.Equal(new object[] { TCommonScanJobType.ScanJobType_DatabaseObject, TCommonScanJobSubType.ScanJobSubType_Procedure, "p_orders", "sales", FDatabase, ControllerFixture.CServer },
                new object[] { lJob.JobType, lJob.JobSubType, lJob.Name, lJob.PathORSchema, lJob.DatabaseName, lJob.ConnectionProfile });
        }
    }
}
