/*
 * Checks parts of the scanner UI layer without scanning. These are the concurrency rule that
 * decides whether a job may be deleted, the PA lookup panel's criteria grid, saving and deleting a
 * grid layout, and the scan options page. The rule test works only through Ask on a small
 * BaseUserControl subclass. The panel tests place controls in a shown Form and reach the controls
 * inside them through Descendants.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business.Concurrent;
using Quest.Tuning.SQLSvr.Scanner;
using Xunit;
using static Scanner.Tests.WinFormsKit;

namespace Scanner.Tests
{
    public class FrameworkTests
    {
        /// <summary>A workspace with the job-deleting rule of ScannerBaseUserControl.AddScannerConcurrentRules.</summary>
        class TWorkspace : BaseUserControl
        {
            public TWorkspace() : base(TMessageLocation.Scanner)
            {
                // A delete of a job is refused while the same job has any of the listed actions
                // registered or reports any of the listed statuses.
                AddConcurrentRule(TJobProcessing.Job_Deleting, TScanStatus.Job_Blank,
                    new List<object> { TJobProcessing.Grp_DeletingGroup, TJobProcessing.Job_Deleting, TJobProcessing.Job_WaitingForScan, TJobProcessing.Job_Scanning },
                    new List<object> { TScanStatus.Job_WaitingForScan, TScanStatus.Job_ScanningSQL, TScanStatus.Job_Terminating });
            }

            /// <summary>
            /// Only waiting and scanning count as still running, so once a job moves to any other
            /// status its entry can be cleared.
            /// </summary>
            public override bool ConcurrentStatusShouldCompleted(object aStatus)
            {
                return !Equals(aStatus, TScanStatus.Job_WaitingForScan) && !Equals(aStatus, TScanStatus.Job_ScanningSQL);
            }
        }

        [Fact]
        public void DeletingAJobIsRefusedWhileItIsScannedAndAllowedOnceTheScanEnds()
        {
            TWorkspace lBase = new TWorkspace();
            // The job list queues job 1 of group G for scanning; the engine reports it scanning.
            Assert.Equal(ConcurrentSearchingRtn.Available, lBase.Ask(ConcurrentAction.Add, TJobProcessing.Job_WaitingForScan, null, "G", "1"));
            // The job's status is recorded as scanning.
            lBase.Ask(ConcurrentAction.addOneAction, null, TScanStatus.Job_ScanningSQL, "G", "1");

            Assert.Equal(ConcurrentSearchingRtn.HitActionRule, lBase.Ask(ConcurrentAction.SearchProcessing, TJobProcessing.Job_Deleting, null, "G", "1"));
            // The rule applies per job, so job 2 of the same group is free.
            Assert.Equal(ConcurrentSearchingRtn.Available, lBase.Ask(ConcurrentAction.SearchProcessing, TJobProcessing.Job_Deleting, null, "G", "2"));

            // The queued scan is taken out, but the job still reports scanning.
            lBase.Ask(ConcurrentAction.removeOneAction, TJobProcessing.Job_WaitingForScan, null, "G", "1");
            // The queued action is removed, but the scanning status alone still blocks the delete.
            Assert.Equal(ConcurrentSearchingRtn.HitActionRule, lBase.Ask(ConcurrentAction.Execute, TJobProcessing.Job_Deleting, null, "G", "1"));

            // Completed is not a running status under ConcurrentStatusShouldCompleted, so the
            // update succeeds.
            Assert.Equal(ConcurrentSearchingRtn.Available, lBase.Ask(ConcurrentAction.updateOneAction, null, TScanStatus.Job_Completed, "G", "1"));
            // The delete is now allowed, and the search also registers it, as the next call shows.
            Assert.Equal(ConcurrentSearchingRtn.Available, lBase.Ask(ConcurrentAction.SearchProcessing, TJobProcessing.Job_Deleting, null, "G", "1"));
            // A second delete of the same job is not registered twice.
            Assert.Equal(ConcurrentSearchingRtn.ActionAutoRemove, lBase.Ask(ConcurrentAction.SearchProcessing, TJobProcessing.Job_Deleting, null, "G", "1"));
        }

        [Fact]
        public void ThePALookupPanelShowsAJobsCriteriaInAForm()
        {
            ScanJob lJob = new ScanJob { TelsanixPARepo_InstanceName = "%", TelsanixPARepo_Statistic = "TotalCPUTime", TelsanixPARepo_RowCount = 10 };
            using (Form lForm = new Form())
            {
                ucPAInformationLookupCtrl lPanel = new ucPAInformationLookupCtrl { Dock = DockStyle.Fill };
                lForm.Controls.Add(lPanel);
                // The form is shown before the job is set.
                lForm.Show();
                lPanel.PAInformation = lJob;
                DataTable lRows = (DataTable)Descendants(lPanel).OfType<GridControl>().Single().DataSource;
                // The grid holds nine rows of criteria for the job.
                Assert.Equal(9, lRows.Rows.Count);
                // The instance name % is shown as <All>.
                Assert.Equal("<All>", lRows.Rows[2][1]);
                // The row count and the statistic are combined into one row.
                Assert.Equal("Top 10, Total CPU Time", lRows.Rows[8][1]);
            }
        }

        [Fact]
        public void AGridLayoutIsSavedForTheUserAndGoneOnceDeleted()
        {
            // A new file name each run keeps runs from reading each other's layouts.
            string lFile = "FrameworkTests_" + System.Guid.NewGuid().ToString("N") + ".xml";
            // These are the layout defaults built into the scanner assembly, used when loading.
            System.Resources.ResourceManager lDefaults = new System.Resources.ResourceManager("Quest.Tuning.SQLSvr.Scanner.rcLayouts", typeof(BaseUserControl).Assembly);
            DevExpressAdvBandedGridView lView = new DevExpressAdvBandedGridView();
            GridColumn lColumn = new GridColumn { Name = "colName", FieldName = "Name", Width = 120, Visible = true };
            lView.Columns.Add(lColumn);
            SaveLoadLayout.SaveBandGridView(lView, lFile);
            // The width is changed after saving, so the load must bring back the saved 120.
            lColumn.Width = 40;
            SaveLoadLayout.LoadBandGridView(lDefaults, lView, lFile);
            Assert.Equal(120, lColumn.Width);
            SaveLoadLayout.DeleteLayout(lFile);
            lColumn.Width = 40;
            // With the saved layout deleted, the load leaves the width that was just set.
            SaveLoadLayout.LoadBandGridView(lDefaults, lView, lFile);
            Assert.Equal(40, lColumn.Width);
        }

        [Fact]
        public void TheScanOptionsPageLoadsItsSettingsInAForm()
        {
            using (Form lForm = new Form())
            {
                ucPrefScanOpt lPage = new ucPrefScanOpt { Dock = DockStyle.Fill };
                lForm.Controls.Add(lPage);
                lForm.Show();
                string lError;
                // LoadSetting reports failure through its out message, which becomes the
                // assertion's message.
                Assert.True(lPage.LoadSetting(out lError), lError);
                CheckEdit lCreate = Descendants(lPage).OfType<CheckEdit>().Single(c => c.Text == "Set Auto Create Temp Table on");
                CheckEdit lInclude = Descendants(lPage).OfType<CheckEdit>().Single(c => c.Text == "Set Include Data in Creating Temp Table on");
                lCreate.Checked = false;
                // The include-data option is enabled only while auto create is checked.
                Assert.False(lInclude.Enabled);
                lCreate.Checked = true;
                Assert.True(lInclude.Enabled);
            }
        }
    }
}
