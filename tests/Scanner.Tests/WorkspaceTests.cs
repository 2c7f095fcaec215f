/*
 * Tests that the scanner workspace, hosted in a form, shows the engine's groups and reacts to UI
 * commands, using a shared controller fixture. Each test creates data through the fixture and
 * opens a workspace. It then polls with Until until a control shows that data, and waits for the
 * controller's job queue to drain before the workspace closes. ExplorerHolds and SummaryHolds are
 * the conditions being polled. The layout test builds the main window itself and routes controller
 * replies to it through ControllerFixture.Forward.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraTreeList;
using Quest.Tuning.Common;
using Quest.Tuning.SQLSvr.Scanner;
using Xunit;
using static Scanner.Tests.WinFormsKit;

// Mono's WinForms shares one X connection between threads: test classes that show controls must not run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Scanner.Tests
{
    /// <summary>
    /// The workspace in a Form, as the program hosts it, over the test run's controller (its UI actions forwarded to the
    /// workspace).
    /// </summary>
    [Collection("SCANNER_DATA")]
    public class WorkspaceTests : IClassFixture<ControllerFixture>
    {
        private readonly ControllerFixture FFixture;

        public WorkspaceTests(ControllerFixture aFixture)
        {
            FFixture = aFixture;
        }

        /// <summary>
        /// Wraps the fixture's workspace helper so that each test body is followed by a wait for
        /// the controller to finish its queued jobs.
        /// </summary>
        private void InWorkspace(Action<ScannerBaseUserControl> aTest)
        {
            ControllerFixture.InWorkspace(w =>
            {
                aTest(w);
                // The replies still queued belong to this workspace, not to the next test's.
                Until(() => !FFixture.Controller.IsAnyJobInProcessing, "end of the queued requests");
            });
        }

        private static bool ExplorerHolds(TreeList aTree, string aGroupID)
        {
            // True only when the tree has exactly one root and one of that root's children holds,
            // in column 2, a Group with this ID; values that are not Groups become null through
            // the as cast and never match.
            return aTree.Nodes.Count == 1 && aTree.Nodes[0].Nodes.Any(n => (n.GetValue(2) as Group)?.GroupID == aGroupID);
        }

        private static bool SummaryHolds(ColumnView aView, string aGroupID)
        {
            // Checks every row index from 0 to RowCount - 1; rows that are not Groups give null
            // and never match.
            return Enumerable.Range(0, aView.RowCount).Any(i => (aView.GetRow(i) as Group)?.GroupID == aGroupID);
        }

        [Fact]
        public void BaseUILoaded_TheExplorerListsTheEnginesGroups()
        {
            Group lGroup = FFixture.CreateGroup("listed by the explorer");
            InWorkspace(w =>
            {
                TreeList lTree = Find<TreeList>(w, "trlNav");
                Until(() => ExplorerHolds(lTree, lGroup.GroupID), "group node in the explorer");
                // The node is looked up again by ID, because ExplorerHolds only proves that it
                // exists.
                Assert.Equal("listed by the explorer", ((Group)lTree.Nodes[0].Nodes.First(n => (n.GetValue(2) as Group)?.GroupID == lGroup.GroupID).GetValue(2)).GroupName);
            });
        }

        [Fact]
        public void ResetLayoutInTheMainWindow_ShowsTheDefaultLayoutAtOnce()
        {
            // Loads the main form type by name from the scanner assembly; the true argument lets
            // Activator use a non-public constructor.
            using (Form lMain = (Form)Activator.CreateInstance(typeof(ScannerBaseUserControl).Assembly.GetType("Quest.Tuning.SQLSvr.Scanner.frmScannerMain"), true))
            {
                ScannerBaseUserControl lWorkspace = lMain.Controls.OfType<ScannerBaseUserControl>().Single();
                // Sends controller replies to this workspace's UI until the finally block resets
                // Forward to null.
                ControllerFixture.Forward = lWorkspace.ExecuteInUI;
                try
                {
                    lMain.Show();
                    Control lExplorer = lWorkspace.Controls["toolWindowContainer2"];
                    // Treats 204 as the default explorer width and waits until the first layout
                    // has applied it.
                    Until(() => lExplorer.Width == 204, "the default width of the explorer");
                    // As the user drags the explorer's splitter.
                    lExplorer.Width = 420;
                    lMain.MainMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == "Reset Layout").PerformClick();
                    // Checked without polling, so the reset must take effect within the click
                    // itself.
                    Assert.Equal(204, lExplorer.Width);
                    Until(() => !FFixture.Controller.IsAnyJobInProcessing, "end of the queued requests");
                }
                finally
                {
                    ControllerFixture.Forward = null;
                }
            }
        }

        [Fact]
        public void ANewGroup_ReachesTheSummary()
        {
            Group lOld = FFixture.CreateGroup("before");
            InWorkspace(w =>
            {
                ColumnView lView = (ColumnView)Find<GridControl>(w, "grdGroupSummary").MainView;
                Until(() => SummaryHolds(lView, lOld.GroupID), "group list in the summary");
                // What the explorer does once the add-job wizard named a new group.
                Group lNew = (Group)w.ExecuteInController(TScannerUIActions.ScanGroup_Add, new Group() { GroupName = "new in the summary" });
                // Notifies the summary through the mid-UI command, with GroupSummary as the caller
                // ID.
                w.ExecuteInUIToUserControl(new TCommandWithCallerID(TScannerMidUIActions.CreateNewGroup, TScanMidUIs.GroupSummary), lNew);
                Until(() => SummaryHolds(lView, lNew.GroupID), "new group in the summary grid");
            });
        }
    }
}
