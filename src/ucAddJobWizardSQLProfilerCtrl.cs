/*
 * Builds the Profiler page in code with two exclusive sources: trace files picked on disk, or
 * trace tables listed from a database of the wizard's connection. Whichever source is selected
 * becomes jobs when the wizard reads AddGroupJob_TraceFile. Endisable keeps only the selected
 * source's controls usable; it runs at construction and on each radio change. ResetSQlProfile
 * refills the database list for a new connection. Each database pick runs LoadTables, which lists
 * that database's trace tables and keeps each one's DataRow as the entry's value, so the getter
 * can read name and schema from it.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Quest.Tuning.SQLSvr.Business.Common;
using Quest.Tuning.SQLSvr.Common;

namespace Quest.Tuning.SQLSvr.Scanner
{
    /// <summary>
    /// The wizard's SQL Server Profiler page: trace files on disk, or the trace tables (tables with a TextData column) of a
    /// database of the connected server; each becomes a trace job.
    /// </summary>
    public partial class ucAddJobWizardSQLProfilerCtrl : ucBaseAddScanJobWizardCtrl
    {
        private readonly RadioButton rbTraceFiles;
        private readonly RadioButton rbTraceTables;
        private readonly ListBox lstFiles;
        private readonly Panel pnlFiles;
        private readonly ComboBox cboDatabase;
        private readonly CheckedListBox clbTables;

        public ucAddJobWizardSQLProfilerCtrl()
        {
            Name = "ucAddJobWizardSQLProfilerCtrl";
            BuildJobPage();
            AnchorStyles lWide = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            // Both radio buttons sit in pnlContent, so checking one unchecks the other; files are
            // the source at first.
            rbTraceFiles = AddTo(pnlContent, new RadioButton() { Name = "rbTraceFiles", Text = rcScanner.TScanJobSubType_TraceFile, Checked = true }, 8, 6, 200);
            // Holds the file chooser, the list and the Remove button, so one Enabled flag in
            // Endisable covers them all.
            pnlFiles = AddTo(pnlContent, new Panel() { Name = "pnlFiles", Height = 108 }, 0, 28, 536, lWide);
            // lstFiles is assigned below, but this runs only on an Add or Browse click, after
            // construction; a path equal to one already listed is skipped.
            AddFileChooser(pnlFiles, 4, "Trace files (*.trc;*.xml)|*.trc;*.xml", f =>
            {
                if (!lstFiles.Items.Contains(f))
                {
                    lstFiles.Items.Add(f);
                }
            });
            lstFiles = AddTo(pnlFiles, new ListBox() { Name = "lstFiles", SelectionMode = SelectionMode.MultiExtended, Height = 70 }, 8, 34, 424, lWide);
            AddTo(pnlFiles, new Button() { Name = "btnRemoveFiles", Text = "Remove" }, 440, 34, 84, AnchorStyles.Top | AnchorStyles.Right).Click += (s, e) =>
            {
                // Removes the first selected entry each time, since each removal changes the
                // selection this loop reads, until none is left.
                while (lstFiles.SelectedItems.Count > 0)
                {
                    lstFiles.Items.Remove(lstFiles.SelectedItems[0]);
                }
            };
            rbTraceTables = AddTo(pnlContent, new RadioButton() { Name = "rbTraceTables", Text = rcScanner.TScanJobSubType_TraceTable }, 8, 142, 200);
            AddLabel(pnlContent, "Database:", 24, 168);
            cboDatabase = AddTo(pnlContent, new ComboBox() { Name = "cboDatabase", DropDownStyle = ComboBoxStyle.DropDownList }, 90, 168, 200);
            clbTables = AddTo(pnlContent, new CheckedListBox() { Name = "clbTables", CheckOnClick = true, Height = 90 }, 24, 198, 504,
                AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            // One handler serves both buttons, because a change to either changes this one's
            // Checked.
            rbTraceFiles.CheckedChanged += (s, e) => Endisable();
            cboDatabase.SelectedIndexChanged += (s, e) => LoadTables();
            Endisable();
        }

        /// <summary>A trace-file job per file listed, or a trace-table job per table checked, as the page's choice says.</summary>
        public CommonScanGroup AddGroupJob_TraceFile
        {
            get
            {
                CommonScanGroup lGroup = new CommonScanGroup();
                // The parsing database is the wizard's current one, or null when the page isn't on
                // a wizard form.
                string lDatabase = Wizard == null ? null : Wizard.GetAddJobCommonCurrentDatabase();
                if (rbTraceFiles.Checked)
                {
                    foreach (string lFile in lstFiles.Items)
                    {
                        // Splits the full path: C:\Traces\a.trc gives Name a.trc and PathORSchema
                        // C:\Traces.
                        lGroup.CommonScanJobs.Add(new CommonScanJob() { JobType = TCommonScanJobType.ScanJobType_SQLProfiler, JobSubType = TCommonScanJobSubType.ScanJobSubType_TraceFile,
                            Name = Path.GetFileName(lFile), PathORSchema = Path.GetDirectoryName(lFile), ParsingDatabase = lDatabase });
                    }
                }
                else
                {
                    // Only checked tables become jobs; each entry's value is the DataRow that
                    // LoadTables stored.
                    foreach (TListItem lTable in clbTables.CheckedItems)
                    {
                        DataRow lRow = (DataRow)lTable.Value;
                        lGroup.CommonScanJobs.Add(new CommonScanJob() { JobType = TCommonScanJobType.ScanJobType_SQLProfiler, JobSubType = TCommonScanJobSubType.ScanJobSubType_TraceTable,
                            Name = (string)lRow["Name"], PathORSchema = (string)lRow["SchemaName"], DatabaseName = (string)cboDatabase.SelectedItem, ParsingDatabase = lDatabase });
                    }
                }
                return lGroup;
            }
        }

        /// <summary>Only the controls of the chosen source (files or tables) can be used.</summary>
        public void Endisable()
        {
            pnlFiles.Enabled = rbTraceFiles.Checked;
            // The table controls follow the other button, so the two sets of controls are switched
            // together.
            cboDatabase.Enabled = clbTables.Enabled = rbTraceTables.Checked;
        }

        /// <summary>For a new connection: its databases, the default one's trace tables, none checked. The files stay.</summary>
        public void ResetSQlProfile()
        {
            // Cleared first because FillDatabases raises no selection change when no database ends
            // up selected, and then LoadTables would not clear the old tables.
            clbTables.Items.Clear();
            // With no connection chosen the helper is null and the list stays empty; otherwise the
            // wizard's current database is preselected when it is listed.
            FillDatabases(cboDatabase, DBHelper, null, DBHelper == null ? null : Wizard.GetAddJobCommonCurrentDatabase());
        }

        private void LoadTables()
        {
            clbTables.Items.Clear();
            DataTable lObjects = null;
            string lDatabase = (string)cboDatabase.SelectedItem;
            // Short-circuits before any request when there is no connection or no database; if the
            // request fails, Try shows the error and lObjects is not read.
            if (DBHelper != null && lDatabase != null && Try(() => lObjects = DBHelper.GetDatabaseObjects(lDatabase)))
            {
                // Keeps only the rows whose SubType column names the trace-table kind.
                foreach (DataRow lRow in lObjects.Select("SubType = 'ScanJobSubType_TraceTable'"))
                {
                    // Shown as schema.table, e.g. dbo.MyTrace.
                    clbTables.Items.Add(new TListItem() { Text = lRow["SchemaName"] + "." + lRow["Name"], Value = lRow });
                }
            }
        }
    }
}
