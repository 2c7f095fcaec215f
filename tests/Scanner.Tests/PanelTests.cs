/*
 * Drives the workspace panels in a shown Form against the controller shared with ControllerTests,
 * as a user would. Rows are selected in the grids, bar items are clicked through reflection once
 * they are enabled, and dialogs are answered by WinForms timers that look through the open forms.
 * The panels are updated asynchronously, so each check waits with Until on a condition instead of
 * reading the grid at once. Some tests then read the stored state back through Mark, Dispatch and
 * WaitFor, to show that the change was saved and not only displayed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business.Concurrent;
using Quest.Tuning.SQLSvr.Business.Common;
using Quest.Tuning.SQLSvr.Common;
using Quest.Tuning.SQLSvr.Scanner;
using Xunit;
using static Scanner.Tests.WinFormsKit;
using A = Quest.Tuning.SQLSvr.Scanner.TScannerControllerActions;

namespace Scanner.Tests
{
    /// <summary>
    /// The group summary and job list panels in the workspace in a Form, over the test run's controller and engine: their
    /// buttons clicked as a user does, confirmations answered Yes.
    /// </summary>
    [Collection("SCANNER_DATA")]
    public class PanelTests : IClassFixture<ControllerFixture>
    {
        // Simple, complex, problematic and invalid on the stand-in server.
        private static readonly string[] CStatements = { "SELECT name FROM sys.databases;", "SELECT name FROM sys.databases WHERE name IN (SELECT name FROM sys.databases);",
            "CREATE TABLE x (a int);", "UPDATE t WHERE a = 1;" };
        /// <summary>
        /// One fixture instance is shared by every test in the class.
        /// </summary>
        private readonly ControllerFixture F;

        public PanelTests(ControllerFixture aFixture)
        {
            F = aFixture;
            // This runs before every test, because xUnit makes a new instance for each one.
            ControllerFixture.UseDataFolder();
        }

        #region Helpers
        /// <summary>The workspace in a Form with the group's jobs listed in the job list, as a double click in the summary opens it.</summary>
        private void InJobList(Group aGroup, Action<ScannerBaseUserControl, ucScanJobMidUI, GridView> aTest)
        {
            // The wait for the group in the summary comes first, so the double-click command names
            // a group the workspace already lists.
            InWorkspace(w =>
            {
                ucScanJobMidUI lJobList = (ucScanJobMidUI)w.Controls.Find("ucScannerJobList", true).Single();
                GridView lView = View(lJobList, "grdScanJobs");
                Until(() => Find(View(w, "grdGroupSummary"), aGroup.GroupID) >= 0, "group in the summary");
                // The command the summary sends on a double click is sent directly, with the group
                // stripped of its jobs.
                w.ExecuteInUIToUserControl(new TCommandWithCallerID(TScannerMidUIActions.DobuleClickGroup, TScanMidUIs.GroupList), aGroup.CloneWithoutJobs());
                // Checking both the row count and the group id keeps rows from a group shown
                // earlier from passing the wait.
                Until(() => lView.RowCount == aGroup.ScanJobs.Count && Jobs(lView).All(j => j.GroupID == aGroup.GroupID), "jobs in the job list");
                aTest(w, lJobList, lView);
            });
        }

        private void InWorkspace(Action<ScannerBaseUserControl> aTest)
        {
            // The timer ticks on the UI thread every 200 ms. A modal dialog runs its own message
            // loop, so the timer still fires while the dialog is open.
            using (System.Windows.Forms.Timer lYes = new System.Windows.Forms.Timer { Interval = 200 })
            {
                ControllerFixture.InWorkspace(w =>
                {
                    // Confirmations are answered Yes.
                    lYes.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f != w.FindForm()).SelectMany(f => f.Controls.OfType<Button>())
                        .Where(b => b.Text.Replace("&", "") == "Yes").ToList().ForEach(b => b.PerformClick());
                    lYes.Start();
                    aTest(w);
                });
            }
        }

        private static GridView View(Control aRoot, string aGrid)
        {
            // The grid is found by name anywhere under the root, and its main view is returned.
            return (GridView)((GridControl)aRoot.Controls.Find(aGrid, true).Single()).MainView;
        }

        private static IEnumerable<ScanJob> Jobs(GridView aView)
        {
            // Rows that are not jobs are skipped.
            return Enumerable.Range(0, aView.RowCount).Select(i => aView.GetRow(i)).OfType<ScanJob>();
        }

        private static int Find(GridView aView, string aGroupID)
        {
            // The row index is returned, or -1 when the group is not listed. Tests use this to
            // wait for a group and to select it.
            return Enumerable.Range(0, aView.RowCount).Where(i => (aView.GetRow(i) as Group)?.GroupID == aGroupID).DefaultIfEmpty(-1).First();
        }

        /// <summary>Focuses the row and makes it the only selected one, as a click on it does.</summary>
        private static void Select(GridView aView, int aRow)
        {
            // The selection is cleared first, so rows selected earlier are not left selected with
            // the new one.
            aView.ClearSelection();
            aView.FocusedRowHandle = aRow;
            aView.SelectRow(aRow);
        }

        /// <summary>Clicks the panel's bar item (a tool bar button or a menu item) once it is enabled.</summary>
        private static void Click(Control aPanel, string aItem)
        {
            // The bar item is read from the panel's private field of that name.
            BarItem lItem = (BarItem)aPanel.GetType().GetField(aItem, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(aPanel);
            // Panels enable their items only after the selection or status reaches them, and a
            // click on a disabled item would do nothing.
            Until(() => lItem.Enabled, aItem + " enabled");
            // The internal PerformClick is called with a null link, as a click on the item does.
            typeof(BarItem).GetMethod("PerformClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(lItem, new object[] { null });
        }

        /// <summary>A new group with a source-file job per file, on the stand-in server.</summary>
        private Group GroupWithFiles(string aName, params IEnumerable<string>[] aFiles)
        {
            // The file names come from the group name, with spaces turned into underscores and the
            // file's index added. The group "panel delete" with two files writes panel_delete0.sql
            // and panel_delete1.sql.
            return F.InsertFileJobs(F.CreateGroup(aName), TCommonScanJobType.ScanJobType_File, TCommonScanJobSubType.ScanJobSubType_Default, ControllerFixture.CServer,
                aFiles.Select((f, i) => ControllerFixture.WriteSource(aName.Replace(' ', '_') + i + ".sql", f)).ToArray());
        }
        #endregion

        [Fact]
        public void Scan_TheRowShowsTheJobsCounts()
        {
            Group lGroup = GroupWithFiles("panel scan", CStatements);
            InJobList(lGroup, (w, p, v) =>
            {
                Select(v, 0);
                Click(p, "btnScanMenu");
                // The status is checked only while the row holds a ScanJob.
                Until(() => v.GetRow(0) is ScanJob && ((ScanJob)v.GetRow(0)).Status == TScanStatus.Job_Completed, "completed scan in the row");
                ScanJob lJob = (ScanJob)v.GetRow(0);
                // Each of the four statements falls into a different class, so each count is 1.
                Assert.Equal(new[] { 1, 1, 1, 1 }, new[] { lJob.SimpleSqlNum, lJob.ComplexSqlNum, lJob.ProblemSqlNum, lJob.InvalidSqlNum });
            });
        }

        [Fact]
        public void AbortAll_StopsTheScan()
        {
            // 300000 lines cycle through the four statements, which gives 75000 of each.
            Group lGroup = GroupWithFiles("panel abort", Enumerable.Range(0, 300000).Select(i => CStatements[i % 4]));
            InJobList(lGroup, (w, p, v) =>
            {
                Select(v, 0);
                Click(p, "btnScanMenu");
                // Waiting for the scanning status means the abort reaches a running scan.
                Until(() => ((ScanJob)v.GetRow(0)).Status == TScanStatus.Job_ScanningSQL, "scanning row");
                Click(p, "btnScanAbort");
                Until(() => ((ScanJob)v.GetRow(0)).Status == TScanStatus.Job_Aborted, "aborted row");
                // A full scan would count 75000 simple statements, so any smaller count shows the
                // scan stopped early.
                Assert.True(((ScanJob)v.GetRow(0)).SimpleSqlNum < 75000);
            });
        }

        [Fact]
        public void Delete_RemovesTheSelectedJob()
        {
            Group lGroup = GroupWithFiles("panel delete", CStatements, CStatements);
            InJobList(lGroup, (w, p, v) =>
            {
                // The second row's name is kept before the delete to check which job is left.
                string lKept = ((ScanJob)v.GetRow(1)).Name;
                Select(v, 0);
                Click(p, "btnDeleteJobs");
                // The delete confirmation is answered Yes by the workspace timer.
                Until(() => v.RowCount == 1, "one row left");
                Assert.Equal(lKept, ((ScanJob)v.GetRow(0)).Name);
            });
        }

        [Fact]
        public void SetUser_ChangesTheJobsParsingUser()
        {
            // A scanned job with a comment: the change clears its results (the warning answered Yes) and keeps the comment.
            Group lGroup = F.ScannedServerJob("panel user", CStatements);
            InJobList(lGroup, (w, p, v) =>
            {
                Select(v, 0);
                // The row is shown before the scan's counts reach it, so the test waits for them.
                Until(() => ((ScanJob)v.GetRow(0)).SimpleSqlNum == 1, "the scan's counts");
                v.FocusedColumn = v.Columns["Comments"];
                v.ShowEditor();
                // The comment is edited through the cell's memo editor, as a user types it.
                MemoExEdit lMemo = (MemoExEdit)v.ActiveEditor;
                lMemo.ShowPopup();
                // The popup's text box is a private field of the editor.
                TextBox lText = (TextBox)typeof(MemoExEdit).GetField("FPopupText", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(lMemo);
                lText.Text = "kept";
                Descendants(lText.Parent).OfType<Button>().Single(b => b.Text == "OK").PerformClick();
                Until(() => ((ScanJob)v.GetRow(0)).Comments == "kept", "the comment");
                // Changing the parsing user clears the job's scan results. The expected row shows
                // the new user, a blank status and zero counts.
                p.QA_SetUserForSelectedJob("postgres");
                ScanJob lJob = (ScanJob)v.GetRow(0);
                Assert.Equal(new object[] { "postgres", TScanStatus.Job_Blank, 0, 0 }, new object[] { lJob.ParsingSchema, lJob.Status, lJob.SimpleSqlNum, lJob.InvalidSqlNum });
            });
            // The engine keeps it: the group's jobs as read again.
            int lMark = F.Mark();
            // The job list is read again from the engine, so the values checked are the stored
            // ones.
            F.Dispatch(TScannerUIActions.ScanJobs_Request, TScanMidUIs.SQLText, lGroup.CloneWithoutJobs());
            Group lRead = (Group)F.WaitFor(lMark, A.ScanJobs_Update, lGroup.GroupID).Payload;
            Assert.Equal(new object[] { "postgres", 0, "kept" }, new object[] { lRead.ScanJobs[0].ParsingSchema, lRead.ScanJobs[0].ComplexSqlNum, lRead.ScanJobs[0].Comments });
        }

        [Fact]
        public void SendToIndexing_AConnectionThatFailsItsCheck_LeavesTheJobsFreeForTheNextAction()
        {
            // The scanned job gives the group SQL to send; the added job's server cannot be reached.
            Group lGroup = F.ScannedServerJob("panel send", CStatements);
            // Only the database name is changed, to one that does not exist, so this job's
            // connection check fails.
            string lBad = ControllerFixture.CServer.Replace("Database=postgres", "Database=panel_send_none");
            // The added job is also put into the local group, so InJobList waits for two rows.
            lGroup.ScanJobs.AddRange(F.InsertFileJobs(lGroup, TCommonScanJobType.ScanJobType_File, TCommonScanJobSubType.ScanJobSubType_Default, lBad,
                ControllerFixture.WriteSource("panel_send_none.sql", CStatements)).ScanJobs);
            InJobList(lGroup, (w, p, v) =>
            {
                Select(v, 0);
                // SelectRow adds the second row to the selection, so both jobs are sent.
                v.SelectRow(1);
                // Two connections: the user picks the one that cannot be reached.
                using (System.Windows.Forms.Timer lPick = new System.Windows.Forms.Timer { Interval = 100 })
                {
                    lPick.Tick += (s, e) => Application.OpenForms.OfType<frmGetConnectionSchema>().ToList().ForEach(f =>
                    {
                        ComboBox lConnection = Descendants(f).OfType<ComboBox>().First();
                        // With two connections, Count - 1 - SelectedIndex switches 0 to 1 and 1 to
                        // 0. Each tick moves to the other entry until the unreachable one is
                        // picked and accepted.
                        lConnection.SelectedIndex = lConnection.Items.Count - 1 - lConnection.SelectedIndex;
                        if (f.SelectedConProfile == lBad)
                            ((Button)f.AcceptButton).PerformClick();
                    });
                    lPick.Start();
                    Click(p, "barBtnSentToOptIdx");
                }
                // After the failed check, each job accepts a new send action, so no action from
                // the failed send is left registered.
                foreach (ScanJob lJob in Jobs(v))
                {
                    Assert.Equal(ConcurrentSearchingRtn.Available, w.Ask(ConcurrentAction.Add, TJobProcessing.Job_SendToUIA, null, lGroup.GroupID, lJob.JobID.ToString()));
                }
            });
        }

        [Fact]
        public void AJobAddedToTheGroupThroughTheWizard_TheJobListShowsBothJobs()
        {
            Group lGroup = GroupWithFiles("panel add to", CStatements);
            string lFile = ControllerFixture.WriteSource("panel_added.sql", CStatements);
            InWorkspace(w =>
            {
                Control lExplorer = w.Controls.Find("ucGroupList", true).Single();
                DevExpress.XtraTreeList.TreeList lTree = Find<DevExpress.XtraTreeList.TreeList>(lExplorer, "trlNav");
                GridView lView = View(w, "grdScanJobs");
                // Column 2 of each explorer node holds its Group.
                Until(() => lTree.Nodes[0].Nodes.Any(n => (n.GetValue(2) as Group)?.GroupID == lGroup.GroupID), "group in the explorer");
                // The group's jobs loaded once, then the root focused, as the user clicks them.
                lTree.FocusedNode = lTree.Nodes[0].Nodes.First(n => (n.GetValue(2) as Group)?.GroupID == lGroup.GroupID);
                Until(() => lView.RowCount == 1, "the group's job in the job list");
                // Focusing the root before opening the wizard means the job list is refreshed only
                // when the added job arrives.
                lTree.FocusedNode = lTree.Nodes[0];
                using (System.Windows.Forms.Timer lWizard = new System.Windows.Forms.Timer { Interval = 200 })
                {
                    // The wizard's pages answered as the user does: the file, then the existing group.
                    lWizard.Tick += (s, e) => Application.OpenForms.OfType<frmAddJobWizard>().ToList().ForEach(f =>
                    {
                        // The timer stops on the first tick that finds the wizard, so the steps
                        // run once.
                        lWizard.Stop();
                        f.OnClickMenuItem(1);
                        f.SetAddJobConnectionProfile(ControllerFixture.CServer);
                        // File type 1 is chosen before the file is added.
                        Find<ComboBox>(f, "cboFileType").SelectedIndex = 1;
                        Find<TextBox>(f, "txtFile").Text = lFile;
                        Find<Button>(f, "btnAddFile").PerformClick();
                        Find<RadioButton>(f, "rbExistGroup").Checked = true;
                        ListBox lGroups = Find<ListBox>(f, "lstGroups");
                        // The existing group is chosen by its name as the list shows it.
                        lGroups.SelectedItem = lGroups.Items.Cast<object>().Single(i => i.ToString() == lGroup.GroupName);
                        Find<Button>(f, "btnFinish").PerformClick();
                    });
                    lWizard.Start();
                    Click(lExplorer, "btnSourceCode");
                }
                Until(() => Jobs(lView).Count() == 2, "both jobs in the job list");
                // OrderBy on a bool puts false first, so the original job comes before the added
                // one whatever the grid's order.
                Assert.Equal(new[] { lGroup.ScanJobs[0].Name, "panel_added.sql" }, Jobs(lView).Select(j => j.Name).OrderBy(n => n == "panel_added.sql"));
            });
        }

        [Fact]
        public void JobDetail_ShowsTheJobsLocation()
        {
            Group lGroup = GroupWithFiles("panel detail", CStatements);
            InJobList(lGroup, (w, p, v) =>
            {
                Select(v, 0);
                DataGridView lDetail = (DataGridView)p.Controls.Find("vgrdControlJobDetail", true).Single();
                Until(() => lDetail.Rows.Count > 0, "job detail");
                // The files written by WriteSource are expected in the data folder, which is what
                // the Location row shows.
                Assert.Equal(ControllerFixture.DataFolder, lDetail.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == "Location:").Cells[1].Value);
            });
        }

        [Fact]
        public void GroupSummaryReport_ReportsTheFocusedJobOnly()
        {
            Group lGroup = GroupWithFiles("panel job summary", CStatements, CStatements);
            InJobList(lGroup, (w, p, v) =>
            {
                // Only the second row is focused and selected.
                Select(v, 1);
                int lMark = F.Mark();
                using (System.Windows.Forms.Timer lAnswer = new System.Windows.Forms.Timer { Interval = 200 })
                {
                    // The report's options are confirmed and its preview closed.
                    lAnswer.Tick += (s, e) => Application.OpenForms.Cast<Form>().ToList().ForEach(f =>
                    {
                        // The options dialog is confirmed, and the preview form, found by type
                        // name, is closed.
                        if (f is frmScannedGroupReportOption)
                            ((Button)f.Controls.Find("btnOk", true).Single()).PerformClick();
                        else if (f.GetType().Name == "ReportPreviewForm")
                            f.Close();
                    });
                    lAnswer.Start();
                    // The report button's private handler is called directly with null arguments.
                    typeof(ucScanJobMidUI).GetMethod("btnGroupSummaryReport_ItemClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(p, new object[] { null, null });
                    Until(() => F.Records(lMark).Any(r => r.Action == A.Report_GroupSummary_ForJob_Complete), "the report");
                }
                Group lSummary = (Group)F.Records(lMark).First(r => r.Action == A.Report_GroupSummary_ForJob_Complete).Payload;
                // The group has two jobs, but the report counts only the focused one.
                Assert.Equal(1, lSummary.TotalNumberOfJobs);
            });
        }

        [Fact]
        public void TwoGroupsInTheSummary_AReportWarnsAndDeleteTakesBothSelectionFollowsTheRows()
        {
            Group lKept = F.CreateGroup("panel group kept");
            Group[] lGone = { F.CreateGroup("panel group gone 1"), F.CreateGroup("panel group gone 2") };
            Group lLast = F.CreateGroup("panel group last");
            InWorkspace(w =>
            {
                // A status bar is added under the workspace, so the selection count can be read.
                PanelControl lStatus = new PanelControl { Dock = DockStyle.Bottom };
                w.Parent.Controls.Add(lStatus);
                w.StartStatusBar(lStatus);
                Control lSummary = w.Controls.Find("ucGroupSummary", true).Single();
                GridView lView = View(lSummary, "grdGroupSummary");
                Until(() => Find(lView, lLast.GroupID) >= 0, "groups in the summary");
                Select(lView, Find(lView, lGone[0].GroupID));
                // SelectRow adds the second group without clearing the first.
                lView.SelectRow(Find(lView, lGone[1].GroupID));
                using (ControllerFixture.MessageBoxes lBoxes = new ControllerFixture.MessageBoxes())
                {
                    Click(lSummary, "btnGroupReport");
                    // The message boxes are captured instead of shown, and the report shows one
                    // warning.
                    Until(() => lBoxes.Texts.Count == 1, "warning");
                    Assert.Contains("one row at a time", lBoxes.Texts[0]);
                }
                // The delete acts on both selected groups, and its confirmation is answered Yes.
                Click(lSummary, "btnDeleteGroup");
                Until(() => Find(lView, lGone[0].GroupID) < 0 && Find(lView, lGone[1].GroupID) < 0, "deleted groups gone from the summary");
                // No group that the user did not pick is left selected, and the status bar says so.
                Assert.Empty(lView.GetSelectedRows());
                Until(() => lStatus.Controls[0].Controls.OfType<StatusStrip>().Single().Items[0].Text.EndsWith(" 0 selected"), "no group selected in the status bar");
                Assert.True(Find(lView, lKept.GroupID) >= 0 && Find(lView, lLast.GroupID) >= 0);
            });
            // The engine's group list as read again.
            int lMark = F.Mark();
            F.Dispatch(TScannerUIActions.ScanGroupDetails_Request, TScanMidUIs.SQLText, null);
            F.WaitFor(lMark, r => r.Action == A.ScanGroups_CompleteUpdate, "group list");
            // The list may arrive in several updates, so the groups of every update are joined.
            List<string> lIDs = F.Records(lMark).Where(r => r.Action == A.ScanGroups_Update).SelectMany(r => ((Groups)r.Payload).GroupCollection).Select(g => g.GroupID).ToList();
            // The engine no longer lists the deleted groups, while the kept group remains.
            Assert.Empty(lIDs.Intersect(lGone.Select(g => g.GroupID)));
            Assert.Contains(lKept.GroupID, lIDs);
        }

        [Fact]
        public void ASliceOfTheJobTypeChart_ShowsItsSubTypes()
        {
            Group lGroup = GroupWithFiles("panel chart", CStatements);
            InWorkspace(w =>
            {
                Control lSummary = w.Controls.Find("ucGroupSummary", true).Single();
                GridView lView = View(lSummary, "grdGroupSummary");
                Until(() => Find(lView, lGroup.GroupID) >= 0, "group in the summary");
                Select(lView, Find(lView, lGroup.GroupID));
                ChartControl lChart = (ChartControl)lSummary.Controls.Find("chtJobofType", true).Single();
                lChart.Refresh();
                // The chart is sampled every 5 pixels, row by row. Point i has x = i*5 % Width and
                // y = i*5 / Width * 5, so for a width of 200, i = 45 gives (25, 5). The first
                // point inside a slice that is not PA Repository is picked.
                Point lSlice = Enumerable.Range(0, lChart.Width * lChart.Height / 25).Select(i => new Point(i * 5 % lChart.Width, i * 5 / lChart.Width * 5))
                    .First(pt => lChart.CalcHitInfo(pt).InSeries && lChart.CalcHitInfo(pt).SeriesPoint.Argument != "PA Repository");
                // The protected OnMouseDown is called through reflection, which gives the chart a
                // left click at that point.
                typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(lChart, new object[] { new MouseEventArgs(MouseButtons.Left, 1, lSlice.X, lSlice.Y, 0) });
                // The back link is shown only after the chart has opened the slice's subtypes.
                Assert.True(lSummary.Controls.Find("hyBackToJobType", true).Single().Visible);
            });
        }
    }
}
