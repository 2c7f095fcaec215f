/*
 * Drives the SQL detail panels and the temp-table manager with data that the shared controller
 * fixture scans. The first test scans a two-statement job and asks the controller for each
 * statement by ID. It feeds the text, information and plan into viewer controls on a shown form
 * and checks what they display. The second test focuses the group and its job in the workspace,
 * then opens the temp-table manager twice through its toolbar item. The first session adds a table
 * and has two bad scripts refused; the second checks that the added script remained. Controls are
 * found by name and text, so renaming a designer control breaks these tests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraTreeList;
using Quest.Tuning.Common;
using Quest.Tuning.SQLSvr.Business.Common;
using Quest.Tuning.SQLSvr.Common;
using Quest.Tuning.SQLSvr.Common.CommonCtrls;
using Quest.Tuning.SQLSvr.Scanner;
using Xunit;
using static Scanner.Tests.WinFormsKit;
using A = Quest.Tuning.SQLSvr.Scanner.TScannerControllerActions;
using UI = Quest.Tuning.SQLSvr.Scanner.TScannerUIActions;

namespace Scanner.Tests
{
    /// <summary>
    /// The SQL detail (text, information, plan) of statements that the real controller and engine scanned over the SQL Server
    /// stand-in, and a job's temp tables through the workspace's job list; in forms under Xvfb.
    /// </summary>
    [Collection("SCANNER_DATA")]
    public class SqlDetailTests : IClassFixture<ControllerFixture>
    {
        /// <summary>
        /// The fixture is shared by every test in the class and gives access to the controller and
        /// its scans.
        /// </summary>
        private readonly ControllerFixture F;

        public SqlDetailTests(ControllerFixture aFixture)
        {
            F = aFixture;
            // xUnit builds a new instance for each test, so this runs before every test.
            ControllerFixture.UseDataFolder();
        }

        /// <summary>The statement as the SQL panels ask for it: SQL_Request with the job and the SQL's ID.</summary>
        private TSQL RequestSQL(Group aGroup, int aSQLID)
        {
            // The request group's first job carries a bare TSQL with only the ID set. The
            // controller answers SQL_Request with the full statement.
            Group lAsk = ControllerFixture.Only(aGroup, aGroup.ScanJobs[0]);
            lAsk.ScanJobs[0].SQLs.Add(new TSQL() { SQLID = aSQLID });
            return (TSQL)F.Controller.ExecuteInController(UI.SQL_Request, lAsk);
        }

        [Fact]
        public void SelectedSQLShowsItsTextInformationAndPlan()
        {
            // Statement 0 is a valid join and statement 1 updates a table that does not exist;
            // their IDs follow their order in the job.
            Group lGroup = F.ScannedServerJob("detail", "SELECT o.name, c.name FROM sys.objects o JOIN sys.columns c ON c.object_id = o.object_id;",
                "UPDATE nosuch SET a = @p1;");
            ucSQLViewer lViewer = new ucSQLViewer() { Dock = DockStyle.Top };
            ucHtmlSQLInfo lInfo = new ucHtmlSQLInfo() { Dock = DockStyle.Left };
            ucExplainPlanSS lPlan = new ucExplainPlanSS() { Dock = DockStyle.Fill };
            using (Form lForm = new Form())
            {
                // Docking is laid out from the last control in the collection to the first.
                // lViewer takes the top, lInfo the left, and lPlan fills what remains.
                lForm.Controls.AddRange(new Control[] { lPlan, lInfo, lViewer });
                lForm.Show();
                lPlan.Init(TDatabaseType.dbtMSSQL);
                string lPrefix = HTMLFilePrefix.LangTran("HTMLFilenamePrefix_Scanner");
                foreach (int lSQLID in new[] { 0, 1 })
                {
                    TSQL lSQL = RequestSQL(lGroup, lSQLID);
                    lViewer.SQLText = lSQL.OriginalSQL.SQLText;
                    lInfo.UpdateSQLInformation(lPrefix, lSQL.SQLInfoToXMLs(lPrefix));
                    lPlan.Xml = lSQL.PlanXML;
                    // Lets the controls handle pending messages before their child controls are
                    // read.
                    Application.DoEvents();

                    Assert.Equal(lSQL.OriginalSQL.SQLText, lViewer.Controls.OfType<RichTextBox>().Single().Text);
                    string lInfoText = lInfo.InnerHtmlPanel.Controls.OfType<RichTextBox>().Single().Text;
                    Assert.Contains("Classification: " + lSQL.ClassificationType, lInfoText);
                    // Lines are reported 1-based, so SQL ID 0 must show "Line: 1".
                    Assert.Contains("Line: " + (lSQLID + 1), lInfoText);
                    // The plan tree is flattened so an operator is found at any depth.
                    TreeNode[] lOperators = Flatten(lPlan.Controls.OfType<TreeView>().Single().Nodes).ToArray();
                    if (lSQLID == 0)
                    {
                        Assert.Equal(TClassificationType.Simple, lSQL.ClassificationType);
                        Assert.Contains(lOperators, n => n.Text.StartsWith("Seq Scan [pg_attribute]"));
                    }
                    else
                    {
                        Assert.Equal(TClassificationType.Invalid, lSQL.ClassificationType);
                        // The untyped parameter @p1 is expected to be described as nvarchar(4000).
                        Assert.Contains("@p1: nvarchar(4000)", lInfoText);
                        // An invalid statement has no plan, so the tree must hold exactly one
                        // node, the placeholder text.
                        Assert.Equal(new[] { "No execution plan." }, lOperators.Select(n => n.Text));
                    }
                }
            }
        }

        private static IEnumerable<TreeNode> Flatten(TreeNodeCollection aNodes)
        {
            // Depth-first, each node before its children; recursion depth follows the tree depth.
            return aNodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(Flatten(n.Nodes)));
        }

        [Fact]
        public void TempTableAddedInTheManagerIsListedAfterReopeningAndARefusedScriptIsSaid()
        {
            // The statement uses #t1, which exists only once it is added in the manager.
            Group lGroup = F.ScannedServerJob("temp tables", "SELECT a FROM #t1;");
            ControllerFixture.InWorkspace(lWorkspace =>
            {
                TreeList lTree = (TreeList)lWorkspace.Controls.Find("trlNav", true).Single();
                // Column 2 of a node holds its Group. The test waits for a single root whose
                // children include the scanned group.
                Until(() => lTree.Nodes.Count == 1 && lTree.Nodes[0].Nodes.Any(n => (n.GetValue(2) as Group)?.GroupID == lGroup.GroupID), "the group in the explorer");
                lTree.FocusedNode = lTree.Nodes[0].Nodes.First(n => (n.GetValue(2) as Group)?.GroupID == lGroup.GroupID);
                ColumnView lJobs = (ColumnView)((GridControl)lWorkspace.Controls.Find("grdScanJobs", true).Single()).MainView;
                // After focusing the group, the job grid must show exactly this group's one job
                // before the toolbar is used.
                Until(() => lJobs.RowCount == 1 && (lJobs.GetRow(0) as ScanJob)?.JobID == lGroup.ScanJobs[0].JobID, "the job in the job list");
                // The item is matched by its visible text across every ToolStrip below the
                // workspace, and exactly one must match.
                ToolStripItem lManage = Descendants(lWorkspace).OfType<ToolStrip>().SelectMany(t => t.Items.Cast<ToolStripItem>()).Single(i => i.Text == "Manage Temp Tables");

                const string CScript = "CREATE TABLE #t1 (a int, b varchar(10))";
                // Only #t1 may be listed when the first session ends, because both refused scripts
                // must leave the list unchanged.
                Assert.Equal(new[] { "#t1" }, InManager(lManage, m =>
                {
                    Use(m, "btnAdd", CScript);
                    Until(() => Listed(m).Contains("#t1"), "the added table in the manager");
                    // Scripts that the server refuses, added or put in place of the table's own, are said to be refused and change nothing.
                    using (ControllerFixture.MessageBoxes lBoxes = new ControllerFixture.MessageBoxes())
                    {
                        // Each refusal is expected to show one message box, so the count rises to
                        // 1 here and to 2 after the modify.
                        Use(m, "btnAdd", "CREATE TABLE #t2 (a nosuchtype)");
                        Until(() => lBoxes.Texts.Count == 1, "the refusal of the added script");
                        Assert.Contains("not added", lBoxes.Texts[0]);
                        ((ListBox)m.Controls.Find("lstTempTables", true).Single()).SelectedIndex = 0;
                        // btnModify is used with #t1 selected, trying to replace its script; the
                        // refusal must name the bad type.
                        Use(m, "btnModify", "CREATE TABLE #t1 (a nosuchtype)");
                        Until(() => lBoxes.Texts.Count == 2, "the refusal of the modified script");
                        Assert.Contains("nosuchtype", lBoxes.Texts[1]);
                    }
                }));
                // A second, separate session shows whether the table and its script outlast
                // closing the manager.
                Assert.Equal(new[] { "#t1" }, InManager(lManage, m =>
                {
                    Until(() => Listed(m).Length > 0, "the tables listed on reopening");
                    ((ListBox)m.Controls.Find("lstTempTables", true).Single()).SelectedIndex = 0;
                    // The stored script is compared after Trim, so only surrounding whitespace may
                    // differ.
                    Assert.Equal(CScript, m.Controls.Find("txtScript", true).Single().Text.Trim());
                }));
            });
        }

        /// <summary>Writes the script and clicks the manager's button, once the manager is ready for it.</summary>
        private static void Use(Form aManager, string aButton, string aScript)
        {
            // btnNew being enabled is taken as the sign that the manager can accept the next
            // action.
            Until(() => aManager.Controls.Find("btnNew", true).Single().Enabled, "the manager ready");
            aManager.Controls.Find("txtScript", true).Single().Text = aScript;
            ((Button)aManager.Controls.Find(aButton, true).Single()).PerformClick();
        }

        private static string[] Listed(Form aManager)
        {
            // Items are cast to string, so the list is expected to hold plain strings.
            return ((ListBox)aManager.Controls.Find("lstTempTables", true).Single()).Items.Cast<string>().ToArray();
        }

        /// <summary>Opens the temp-table manager as the job list's toolbar does, uses it and closes it; gives the tables it lists then.</summary>
        private static string[] InManager(ToolStripItem aManage, Action<Form> aUse)
        {
            string[] lListed = null;
            Exception lError = null;
            // The work is queued on the toolbar's UI thread before the click, so it runs while the
            // click is handled. It finds the opened manager, uses it and reads its list there.
            // Results and errors are passed out through the captured locals.
            aManage.Owner.BeginInvoke(new Action(() =>
            {
                Form lManager = null;
                try
                {
                    Until(() => (lManager = Application.OpenForms.OfType<frmTempTableManager>().FirstOrDefault()) != null && lManager.Visible, "the temp-table manager");
                    aUse(lManager);
                    lListed = Listed(lManager);
                }
                catch (Exception e)
                {
                    lError = e;
                }
                // The manager is closed even when aUse threw, so that the click can finish.
                lManager?.Close();
            }));
            // lListed and lError are read only after this returns; the queued delegate sets them.
            aManage.PerformClick();
            if (lError != null)
            {
                // A failure on the UI thread is rethrown here so that the test fails with it.
                throw lError;
            }
            return lListed;
        }
    }
}
