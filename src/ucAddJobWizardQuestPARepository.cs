/*
 * Builds the PA repository page in code and turns its state into at most one job when the wizard
 * reads AddGroupJob_PARepository. Picking a repository copies that profile into FPAHelper, a
 * connection helper kept apart from the wizard's own, and refills the database list from it. The
 * getter adds a job only while a database is selected. The four filter boxes, the two optional
 * time pickers and the statistic and row-count controls are read only at that moment, through
 * Filter and ShownMinute. ResetDBSchema clears the repository pick, which through the same handler
 * empties the database list and so drops the job.
 */
using System;
using System.Windows.Forms;
using Quest.Tuning.SQLSvr.Business.Common;
using Quest.Tuning.SQLSvr.Common;

namespace Quest.Tuning.SQLSvr.Scanner
{
    /// <summary>
    /// The wizard's PA repository page: the repository's connection and database, the statements to take (instance, server,
    /// OS user and program, % for all; a time range) and how many (all, or the top rows by a statistic): one PA job.
    /// </summary>
    public partial class ucAddJobWizardQuestPARepository : ucBaseAddScanJobWizardCtrl
    {
        /// <summary>
        /// Values stored as the job's statistic; the list entries follow this order after the
        /// &lt;All&gt; entry at index 0, so index 1 is Executions.
        /// </summary>
        private static readonly string[] CStatistics = { "Executions", "TotalCPUTime", "TotalDuration", "TotalLogicalReads" };
        /// <summary>
        /// Holds the repository's profile string apart from the wizard's connection; the repository
        /// selection handler sets it and the job copies it.
        /// </summary>
        private readonly TDBAccessHelper FPAHelper = new TDBAccessHelper();
        private readonly ComboBox cboPAConnection;
        private readonly ComboBox cboPADatabase;
        /// <summary>
        /// Indexed 0 Instance, 1 Server, 2 OS user, 3 Program, the order the getter's Filter calls
        /// rely on.
        /// </summary>
        private readonly TextBox[] FFilters = new TextBox[4];
        private readonly DateTimePicker dtpStartTime;
        private readonly DateTimePicker dtpEndTime;
        private readonly ComboBox cboStatistic;
        private readonly NumericUpDown nudRowCount;

        public ucAddJobWizardQuestPARepository()
        {
            Name = "ucAddJobWizardQuestPARepository";
            BuildJobPage();
            AddLabel(pnlContent, "Repository:", 8, 8);
            cboPAConnection = NewProfileCombo(pnlContent, "cboPAConnection", 110, 8);
            AddLabel(pnlContent, "Database:", 8, 38);
            cboPADatabase = AddTo(pnlContent, new ComboBox() { Name = "cboPADatabase", DropDownStyle = ComboBoxStyle.DropDownList }, 110, 38, 200);
            string[] lFilters = { "Instance", "Server", "OS user", "Program" };
            for (int i = 0; i < FFilters.Length; i++)
            {
                // Two columns of two rows: i % 2 picks the column and i / 2 the row, so for i = 3
                // the label sits at x 278, y 102 and its box at x 380.
                AddLabel(pnlContent, lFilters[i] + ":", 8 + i % 2 * 270, 72 + i / 2 * 30);
                // Each box starts as %, the match-all value; the name drops spaces, so OS user
                // gives txtOSUser.
                FFilters[i] = AddTo(pnlContent, new TextBox() { Name = "txt" + lFilters[i].Replace(" ", ""), Text = "%" }, 110 + i % 2 * 270, 72 + i / 2 * 30, 150);
            }
            AddLabel(pnlContent, "From:", 8, 136);
            // Left unchecked, the picker sets no bound, and ShownMinute turns it into
            // DateTime.MinValue.
            dtpStartTime = AddTo(pnlContent, new DateTimePicker() { Name = "dtpStartTime", ShowCheckBox = true, Checked = false, Format = DateTimePickerFormat.Custom,
                CustomFormat = "yyyy-MM-dd HH:mm" }, 110, 136, 150);
            AddLabel(pnlContent, "To:", 278, 136);
            dtpEndTime = AddTo(pnlContent, new DateTimePicker() { Name = "dtpEndTime", ShowCheckBox = true, Checked = false, Format = DateTimePickerFormat.Custom,
                CustomFormat = "yyyy-MM-dd HH:mm" }, 380, 136, 150);
            AddLabel(pnlContent, "Statements:", 8, 170);
            cboStatistic = AddTo(pnlContent, new ComboBox() { Name = "cboStatistic", DropDownStyle = ComboBoxStyle.DropDownList }, 110, 170, 150);
            // The empty value marks all statements; the getter turns it into a row count of -1.
            cboStatistic.Items.Add(new TListItem() { Text = "<All>", Value = "" });
            foreach (string lStatistic in CStatistics)
            {
                cboStatistic.Items.Add(new TListItem() { Text = "Top by " + TSqlsvrCommon.GetPAStatisticDisplayText(lStatistic), Value = lStatistic });
            }
            cboStatistic.SelectedIndex = 0;
            AddLabel(pnlContent, "Rows:", 278, 170);
            // Disabled at first because the <All> entry is selected.
            nudRowCount = AddTo(pnlContent, new NumericUpDown() { Name = "nudRowCount", Minimum = 1, Maximum = 1000000, Value = 100, Enabled = false }, 380, 170, 80);
            cboStatistic.SelectedIndexChanged += (s, e) => nudRowCount.Enabled = cboStatistic.SelectedIndex > 0;
            cboPAConnection.SelectedIndexChanged += (s, e) =>
            {
                TListItem lItem = (TListItem)cboPAConnection.SelectedItem;
                // SelectedItem is null after ResetDBSchema sets index -1; the profile is then
                // cleared and, with no helper passed, the database list stays empty, so no job is
                // built.
                FPAHelper.ProfileString = lItem == null ? null : (string)lItem.Value;
                // Selects the database named in the profile's connection string when the server
                // lists it, else the first one.
                FillDatabases(cboPADatabase, lItem == null ? null : FPAHelper, null, TDBAccessHelper.ExtractTheConnectToDatabase(FPAHelper.ProfileString));
            };
        }

        /// <summary>The PA job of the repository and criteria chosen; no job while no repository database is.</summary>
        public CommonScanGroup AddGroupJob_PARepository
        {
            get
            {
                CommonScanGroup lGroup = new CommonScanGroup();
                // Without a selected database the group is returned empty.
                if (cboPADatabase.SelectedItem != null)
                {
                    // The constructor selects index 0 and the list is drop-down only, so there is
                    // a selected item to cast.
                    string lStatistic = (string)((TListItem)cboStatistic.SelectedItem).Value;
                    // Name and database are the same selected name; RowCount is -1 for <All>, else
                    // the spin box value, e.g. Top by TotalCPUTime with 100 gives 100.
                    lGroup.CommonScanJobs.Add(new CommonScanJob() { JobType = TCommonScanJobType.ScanJobType_QuestPARepository,
                        JobSubType = TCommonScanJobSubType.ScanJobSubType_WorkloadRepository, Name = (string)cboPADatabase.SelectedItem,
                        TelsanixPARepo_ConnectionProfileForPA = FPAHelper.ProfileString, TelsanixPARepo_PADatabase = (string)cboPADatabase.SelectedItem,
                        TelsanixPARepo_InstanceName = Filter(0), TelsanixPARepo_ServerName = Filter(1), TelsanixPARepo_OSUserName = Filter(2), TelsanixPARepo_ProgramName = Filter(3),
                        TelsanixPARepo_StartTime = ShownMinute(dtpStartTime), TelsanixPARepo_EndTime = ShownMinute(dtpEndTime),
                        TelsanixPARepo_Statistic = lStatistic, TelsanixPARepo_RowCount = lStatistic == "" ? -1 : (int)nudRowCount.Value });
                }
                return lGroup;
            }
        }

        /// <summary>For a new scan connection: no repository chosen (no PA job) until the user picks one.</summary>
        public void ResetDBSchema()
        {
            // When a repository was selected, this fires the selection handler, which clears
            // FPAHelper's profile and the database list.
            cboPAConnection.SelectedIndex = -1;
        }

        /// <summary>The minute a checked picker shows (its seconds and below dropped); none while unchecked.</summary>
        private static DateTime ShownMinute(DateTimePicker aPicker)
        {
            // Subtracts the ticks past the whole minute: 10:15:42.5 loses 42.5 seconds of ticks
            // and gives 10:15:00.
            return aPicker.Checked ? aPicker.Value.AddTicks(-(aPicker.Value.Ticks % TimeSpan.TicksPerMinute)) : DateTime.MinValue;
        }

        private string Filter(int aIndex)
        {
            // Trims the box, and blank or only spaces gives %; so " srv1 " gives srv1 and an empty
            // box gives %.
            return FFilters[aIndex].Text.Trim() == "" ? "%" : FFilters[aIndex].Text.Trim();
        }
    }
}
