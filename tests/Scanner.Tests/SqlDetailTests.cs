using System.IO;
using System.Linq;
using System.Windows.Forms;
using Quest.Tuning.Common;
using Quest.Tuning.SQLSvr.Business.Common;
using Quest.Tuning.SQLSvr.Common;
using Quest.Tuning.SQLSvr.Common.CommonCtrls;
using Quest.Tuning.SQLSvr.Scanner;
using Xunit;
using A = Quest.Tuning.SQLSvr.Scanner.TScannerControllerActions;
using UI = Quest.Tuning.SQLSvr.Scanner.TScannerUIActions;

namespace Scanner.Tests
{
    /// <summary>
    /// The SQL detail (text, information, plan) of statements that the real controller and engine scanned over the SQL Server
    /// stand-in, shown in a form under Xvfb.
    /// </summary>
    [Collection("SCANNER_DATA")]
    public class SqlDetailTests : IClassFixture<ControllerFixture>
    {
        private const string CServer = "Host=127.0.0.1;Port=5432;Username=postgres;Password=postgres;Database=postgres";
        private readonly ControllerFixture F;

        public SqlDetailTests(ControllerFixture aFixture)
        {
            F = aFixture;
            ControllerFixture.UseDataFolder();
        }

        /// <summary>A scanned source-file job whose statements the stand-in server explains.</summary>
        private Group ScannedJob(string aName, params string[] aStatements)
        {
            Group lGroup = F.CreateGroup(aName);
            CommonScanGroup lAdd = new CommonScanGroup() { GroupID = lGroup.GroupID, GroupName = aName };
            string lFile = ControllerFixture.WriteSource(aName + ".sql", aStatements);
            lAdd.CommonScanJobs.Add(new CommonScanJob() { JobType = TCommonScanJobType.ScanJobType_File, JobSubType = TCommonScanJobSubType.ScanJobSubType_Default,
                Name = Path.GetFileName(lFile), PathORSchema = Path.GetDirectoryName(lFile), ConnectionProfile = CServer });
            int lMark = F.Mark();
            F.Dispatch(UI.ScanJob_Insert, TScanMidUIs.GroupList, lAdd);
            F.WaitFor(lMark, A.ScanJob_CompleteAdd, lGroup.GroupID);
            lGroup.ScanJobs.AddRange(Group.Clone((CommonScanGroup)F.Records(lMark).Single(r => r.Action == A.ScanJob_Add).Payload).ScanJobs);
            lMark = F.Mark();
            F.Dispatch(UI.ScanJob_Scan, TScanMidUIs.JobList, ControllerFixture.Only(lGroup, lGroup.ScanJobs[0]));
            F.WaitFor(lMark, A.ScanJob_CompleteScan, lGroup.GroupID);
            return lGroup;
        }

        /// <summary>The statement as the SQL panels ask for it: SQL_Request with the job and the SQL's ID.</summary>
        private TSQL RequestSQL(Group aGroup, int aSQLID)
        {
            Group lAsk = ControllerFixture.Only(aGroup, aGroup.ScanJobs[0]);
            lAsk.ScanJobs[0].SQLs.Add(new TSQL() { SQLID = aSQLID });
            return (TSQL)F.Controller.ExecuteInController(UI.SQL_Request, lAsk);
        }

        [Fact]
        public void SelectedSQLShowsItsTextInformationAndPlan()
        {
            Group lGroup = ScannedJob("detail", "SELECT o.name, c.name FROM sys.objects o JOIN sys.columns c ON c.object_id = o.object_id;",
                "UPDATE nosuch SET a = @p1;");
            ucSQLViewer lViewer = new ucSQLViewer() { Dock = DockStyle.Top };
            ucHtmlSQLInfo lInfo = new ucHtmlSQLInfo() { Dock = DockStyle.Left };
            ucExplainPlanSS lPlan = new ucExplainPlanSS() { Dock = DockStyle.Fill };
            using (Form lForm = new Form())
            {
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
                    Application.DoEvents();

                    Assert.Equal(lSQL.OriginalSQL.SQLText, lViewer.Controls.OfType<RichTextBox>().Single().Text);
                    string lInfoText = lInfo.InnerHtmlPanel.Controls.OfType<RichTextBox>().Single().Text;
                    Assert.Contains("Classification: " + lSQL.ClassificationType, lInfoText);
                    Assert.Contains("Line: " + (lSQLID + 1), lInfoText);
                    TreeNode[] lOperators = Flatten(lPlan.Controls.OfType<TreeView>().Single().Nodes).ToArray();
                    if (lSQLID == 0)
                    {
                        Assert.Equal(TClassificationType.Simple, lSQL.ClassificationType);
                        Assert.Contains(lOperators, n => n.Text.StartsWith("Seq Scan [pg_attribute]"));
                    }
                    else
                    {
                        Assert.Equal(TClassificationType.Invalid, lSQL.ClassificationType);
                        Assert.Contains("@p1: nvarchar(4000)", lInfoText);
                        Assert.Equal(new[] { "No execution plan." }, lOperators.Select(n => n.Text));
                    }
                }
            }
        }

        private static System.Collections.Generic.IEnumerable<TreeNode> Flatten(TreeNodeCollection aNodes)
        {
            return aNodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(Flatten(n.Nodes)));
        }
    }
}
