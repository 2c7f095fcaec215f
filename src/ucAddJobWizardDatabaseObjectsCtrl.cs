/*
 * Lets the user pick a database on the current connection, filter its objects by schema and check
 * the ones to scan. The checked objects then become database-object jobs. LoadObjects fetches a
 * database's objects into FObjects once and adds a Checked column. ListObjects shows the rows of
 * the picked schema, with each list item tagged by its row. KeepChecks copies the list's checks
 * back into that column before the list is rebuilt and before jobs are read, so checks made under
 * one schema survive switching to another.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Quest.Tuning.SQLSvr.Business.Common;
using Quest.Tuning.SQLSvr.Common;

namespace Quest.Tuning.SQLSvr.Scanner
{
    /// <summary>
    /// The wizard's database objects page: the connected server's databases, a database's schemas and its procedures, functions,
    /// triggers and views; every object checked becomes a database-object job.
    /// </summary>
    public partial class ucAddJobWizardDatabaseObjectsCtrl : ucBaseAddScanJobWizardCtrl
    {
        /// <summary>
        /// Always item 0 of the schema combo, meaning no schema filter.
        /// </summary>
        private const string CAllSchemas = "<All Schemas>";
        private readonly ComboBox cboDatabase;
        private readonly ComboBox cboSchema;
        private readonly ListView lvObjects;
        /// <summary>
        /// Null until a database's objects load; a failed or skipped load sets it back to null.
        /// </summary>
        private DataTable FObjects;

        public ucAddJobWizardDatabaseObjectsCtrl()
        {
            Name = "ucAddJobWizardDatabaseObjectsCtrl";
            BuildJobPage();
            AddLabel(pnlContent, "Database:", 8, 8);
            cboDatabase = AddTo(pnlContent, new ComboBox() { Name = "cboDatabase", DropDownStyle = ComboBoxStyle.DropDownList }, 70, 8, 160);
            AddLabel(pnlContent, "Schema:", 245, 8);
            cboSchema = AddTo(pnlContent, new ComboBox() { Name = "cboSchema", DropDownStyle = ComboBoxStyle.DropDownList }, 300, 8, 160);
            lvObjects = AddTo(pnlContent, new ListView() { Name = "lvObjects", View = View.Details, CheckBoxes = true, FullRowSelect = true, Height = 294 }, 8, 38, 520,
                AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            lvObjects.Columns.Add("Name", 200);
            lvObjects.Columns.Add("Schema", 120);
            lvObjects.Columns.Add("Type", 160);
            cboDatabase.SelectedIndexChanged += (s, e) => LoadObjects();
            cboSchema.SelectedIndexChanged += (s, e) => ListObjects();
        }

        /// <summary>A job for each checked object, in its database and schema.</summary>
        public CommonScanGroup AddGroupJob_DatabaseObject
        {
            get
            {
                CommonScanGroup lGroup = new CommonScanGroup();
                KeepChecks();
                // With no objects loaded, the group comes back empty.
                foreach (DataRow lRow in FObjects == null ? new DataRow[0] : FObjects.Select("Checked = true"))
                {
                    // The SubType text must name a TCommonScanJobSubType member or Enum.Parse
                    // throws; both database fields take the database picked in the combo.
                    lGroup.CommonScanJobs.Add(new CommonScanJob() { JobType = TCommonScanJobType.ScanJobType_DatabaseObject,
                        JobSubType = (TCommonScanJobSubType)Enum.Parse(typeof(TCommonScanJobSubType), (string)lRow["SubType"]),
                        Name = (string)lRow["Name"], PathORSchema = (string)lRow["SchemaName"], DatabaseName = (string)cboDatabase.SelectedItem,
                        ParsingDatabase = (string)cboDatabase.SelectedItem });
                }
                return lGroup;
            }
        }

        /// <summary>True once a database's objects are listed, whether or not any is checked.</summary>
        public bool IsCommonScanJobSelected
        {
            get { return FObjects != null; }
        }

        public void IsLblSelectConnectionVisible(bool aVisible)
        {
            IsLblSelectSchemaVisible(aVisible);
        }

        /// <summary>Schemas and objects can be picked once a database is.</summary>
        public void Endisable()
        {
            cboSchema.Enabled = lvObjects.Enabled = FObjects != null;
        }

        /// <summary>For a new connection: its databases, its default one picked; nothing checked.</summary>
        public void ResetDatabaseObjectCtrl()
        {
            FObjects = null;
            cboSchema.Items.Clear();
            lvObjects.Items.Clear();
            // With no DBHelper, no default database is asked of the wizard.
            FillDatabases(cboDatabase, DBHelper, null, DBHelper == null ? null : Wizard.GetAddJobCommonCurrentDatabase());
            Endisable();
        }

        private void LoadObjects()
        {
            DataTable lObjects = null;
            string lDatabase = (string)cboDatabase.SelectedItem;
            // Try runs the fetch and reports whether it succeeded; on failure lObjects stays null,
            // and FObjects is cleared below.
            if (DBHelper != null && lDatabase != null && Try(() => lObjects = DBHelper.GetDatabaseObjects(lDatabase)))
            {
                // Trace-table rows are dropped so they never reach the list or the jobs; Select
                // returns an array, so removing rows inside the loop is not disturbed.
                foreach (DataRow lRow in lObjects.Select("SubType = 'ScanJobSubType_TraceTable'"))
                {
                    lObjects.Rows.Remove(lRow);
                }
                // Every row starts unchecked, so loading another database discards the earlier
                // checks.
                lObjects.Columns.Add("Checked", typeof(bool));
                foreach (DataRow lRow in lObjects.Rows)
                {
                    lRow["Checked"] = false;
                }
            }
            FObjects = lObjects;
            cboSchema.Items.Clear();
            cboSchema.Items.Add(CAllSchemas);
            if (FObjects != null)
            {
                // Lists each schema once, in order of first appearance.
                cboSchema.Items.AddRange(FObjects.Rows.Cast<DataRow>().Select(r => (object)(string)r["SchemaName"]).Distinct().ToArray());
            }
            // Clear leaves the index at -1, so picking 0 always fires ListObjects and lists every
            // schema.
            cboSchema.SelectedIndex = 0;
            Endisable();
        }

        /// <summary>The checks of the objects listed, kept with the objects while the list shows another schema.</summary>
        private void KeepChecks()
        {
            foreach (ListViewItem lItem in lvObjects.Items)
            {
                ((DataRow)lItem.Tag)["Checked"] = lItem.Checked;
            }
        }

        private void ListObjects()
        {
            // Saves the checks shown into their rows before the items go.
            KeepChecks();
            lvObjects.BeginUpdate();
            lvObjects.Items.Clear();
            foreach (DataRow lRow in FObjects == null ? new DataRow[0] : FObjects.Select())
            {
                // Index 0 (all schemas) or no pick lists every row; otherwise only rows of the
                // chosen schema are listed.
                if (cboSchema.SelectedIndex <= 0 || (string)lRow["SchemaName"] == (string)cboSchema.SelectedItem)
                {
                    // Type shows the resource string named "T" plus the subtype, or the raw
                    // subtype when that resource is missing.
                    ListViewItem lItem = new ListViewItem(new[] { (string)lRow["Name"], (string)lRow["SchemaName"],
                        rcScanner.ResourceManager.GetString("T" + lRow["SubType"]) ?? (string)lRow["SubType"] }) { Tag = lRow, Checked = (bool)lRow["Checked"] };
                    lvObjects.Items.Add(lItem);
                }
            }
            lvObjects.EndUpdate();
        }

        #region layout
        /// <summary>The object list's column widths, as saved for the module.</summary>
        public void LoadLayout()
        {
            if (CurrentModule != TSqlsvrCommon.Layouts.None && File.Exists(LayoutFile))
            {
                // Reads the comma-separated widths SaveLayout writes; an entry that is not a
                // number reads as 0 and leaves its column's width as it is.
                int[] lWidths = File.ReadAllText(LayoutFile).Split(',').Select(w => { int i; return int.TryParse(w, out i) ? i : 0; }).ToArray();
                // Widths beyond the column count, or columns beyond the saved widths, are skipped.
                for (int i = 0; i < lWidths.Length && i < lvObjects.Columns.Count; i++)
                {
                    if (lWidths[i] > 0)
                    {
                        lvObjects.Columns[i].Width = lWidths[i];
                    }
                }
            }
        }

        public void SaveLayout()
        {
            if (CurrentModule != TSqlsvrCommon.Layouts.None)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(LayoutFile));
                // With the default widths the file holds 200,120,160.
                File.WriteAllText(LayoutFile, string.Join(",", lvObjects.Columns.Cast<ColumnHeader>().Select(c => c.Width)));
            }
        }
        #endregion
    }
}
