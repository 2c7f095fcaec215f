/*
 * Builds the source-code page in code. Files gathered through the shared file chooser fill a list
 * view, and each row carries its file kind in Tag and its label in the second column. The
 * file-type list sets that kind on newly added files and, when changed, on the selected rows.
 * ResetDBSchaml refills the parsing database list with a default entry first, and each database
 * pick runs LoadSchemas to list that database's users after a default entry. When the wizard reads
 * AddGroupJob_SourceCodeFile, every listed file becomes one job sharing the chosen database and
 * schema, with a default entry sent as an empty string.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Quest.Tuning.SQLSvr.Business.Common;
using Quest.Tuning.SQLSvr.Common;

namespace Quest.Tuning.SQLSvr.Scanner
{
    /// <summary>
    /// The wizard's source code page: files on disk, each with its kind (text, binary, COBOL), and the database and user
    /// (schema) their SQL is parsed in on the connected server; each file becomes a source-code job.
    /// </summary>
    public partial class ucAddJobWizardSourceCodeCtrl : ucBaseAddScanJobWizardCtrl
    {
        /// <summary>
        /// Order of the file-type list; index 0, the default kind, is preselected and so given to
        /// each new file until the pick is changed.
        /// </summary>
        private static readonly TCommonScanJobSubType[] CSubTypes = { TCommonScanJobSubType.ScanJobSubType_Default, TCommonScanJobSubType.ScanJobSubType_Binary,
            TCommonScanJobSubType.ScanJobSubType_Cobol };
        private readonly ListView lvFiles;
        private readonly ComboBox cboFileType;
        private readonly ComboBox cboParsingDatabase;
        private readonly ComboBox cboParsingSchema;

        public ucAddJobWizardSourceCodeCtrl()
        {
            Name = "ucAddJobWizardSourceCodeCtrl";
            BuildJobPage();
            // Each file picked or typed goes to AddFile, which skips paths already listed.
            AddFileChooser(pnlContent, 8, "Source files (*.sql;*.txt;*.cbl;*.cob)|*.sql;*.txt;*.cbl;*.cob", AddFile);
            lvFiles = AddTo(pnlContent, new ListView() { Name = "lvFiles", View = View.Details, FullRowSelect = true, Height = 140 }, 8, 38, 424,
                AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            lvFiles.Columns.Add("File", 300);
            // This second column is SubItems[1], which SetFileType writes.
            lvFiles.Columns.Add("Type", 100);
            AnchorStyles lRight = AnchorStyles.Top | AnchorStyles.Right;
            AddTo(pnlContent, new Button() { Name = "btnRemoveFiles", Text = "Remove" }, 440, 38, 84, lRight).Click += (s, e) =>
            {
                foreach (ListViewItem lItem in lvFiles.SelectedItems)
                {
                    lvFiles.Items.Remove(lItem);
                }
            };
            AddTo(pnlContent, new Label() { Text = "File type:", AutoSize = true }, 440, 74, 84, lRight);
            cboFileType = AddTo(pnlContent, new ComboBox() { Name = "cboFileType", DropDownStyle = ComboBoxStyle.DropDownList }, 440, 92, 84, lRight);
            foreach (TCommonScanJobSubType lSubType in CSubTypes)
            {
                // The label is the resource named T plus the kind's enum name, e.g.
                // TScanJobSubType_Binary.
                cboFileType.Items.Add(new TListItem() { Text = rcScanner.ResourceManager.GetString("T" + lSubType), Value = lSubType });
            }
            // Set before the handler below is attached, so this initial pick retypes no rows.
            cboFileType.SelectedIndex = 0;
            // Retypes only the selected rows; unselected rows keep their kind.
            cboFileType.SelectedIndexChanged += (s, e) =>
            {
                foreach (ListViewItem lItem in lvFiles.SelectedItems)
                {
                    SetFileType(lItem);
                }
            };
            AnchorStyles lBottom = AnchorStyles.Bottom | AnchorStyles.Left;
            AddTo(pnlContent, new Label() { Text = "Parsing database:", AutoSize = true }, 8, 195, 110, lBottom);
            // Entry 0 is the default-database entry that ResetDBSchaml puts first; the getter
            // sends it as an empty string.
            cboParsingDatabase = AddTo(pnlContent, new ComboBox() { Name = "cboParsingDatabase", DropDownStyle = ComboBoxStyle.DropDownList }, 130, 192, 200, lBottom);
            AddTo(pnlContent, new Label() { Text = "Parsing schema:", AutoSize = true }, 8, 225, 110, lBottom);
            cboParsingSchema = AddTo(pnlContent, new ComboBox() { Name = "cboParsingSchema", DropDownStyle = ComboBoxStyle.DropDownList }, 130, 222, 200, lBottom);
            // Each database pick refreshes the schema list for that database.
            cboParsingDatabase.SelectedIndexChanged += (s, e) => LoadSchemas();
        }

        /// <summary>A source-code job per file listed, parsed in the database and schema chosen (empty: the login's defaults).</summary>
        public CommonScanGroup AddGroupJob_SourceCodeFile
        {
            get
            {
                CommonScanGroup lGroup = new CommonScanGroup();
                foreach (ListViewItem lItem in lvFiles.Items)
                {
                    // Tag holds the kind SetFileType stored; the path splits into file name and
                    // directory, e.g. C:\src\a.sql gives a.sql and C:\src.
                    lGroup.CommonScanJobs.Add(new CommonScanJob() { JobType = TCommonScanJobType.ScanJobType_File, JobSubType = (TCommonScanJobSubType)lItem.Tag,
                        Name = Path.GetFileName(lItem.Text), PathORSchema = Path.GetDirectoryName(lItem.Text),
                        ParsingDatabase = cboParsingDatabase.SelectedIndex > 0 ? (string)cboParsingDatabase.SelectedItem : "",
                        ParsingSchema = cboParsingSchema.SelectedIndex > 0 ? (string)cboParsingSchema.SelectedItem : "" });
                }
                return lGroup;
            }
        }

        /// <summary>For a new connection: its databases and users to parse in, the defaults picked. The files stay.</summary>
        public void ResetDBSchaml()
        {
            // With aSelect null the default entry at index 0 is picked, which runs LoadSchemas
            // when the index changes; a null DBHelper leaves only that entry.
            FillDatabases(cboParsingDatabase, DBHelper, rcScanner.DefaultDatabase, null);
        }

        private void LoadSchemas()
        {
            // Rebuilt on each database pick with the default-schema entry at index 0, which the
            // getter turns into an empty string.
            cboParsingSchema.Items.Clear();
            cboParsingSchema.Items.Add(rcScanner.DefaultSchema);
            cboParsingSchema.SelectedIndex = 0;
            // The default-database entry is passed as an empty string, as in the job.
            string lDatabase = cboParsingDatabase.SelectedIndex > 0 ? (string)cboParsingDatabase.SelectedItem : "";
            if (DBHelper != null)
            {
                // A failed request is shown by Try and leaves only the default entry.
                Try(() => DBHelper.GetUsers(lDatabase).ForEach(u => cboParsingSchema.Items.Add(u)));
            }
        }

        private void SetFileType(ListViewItem aItem)
        {
            TListItem lType = (TListItem)cboFileType.SelectedItem;
            // Uses the current file-type pick for both the kind in Tag and the label in the Type
            // column.
            aItem.Tag = lType.Value;
            aItem.SubItems[1].Text = lType.Text;
        }

        private void AddFile(string aFile)
        {
            // The full path is the item key, so a path already listed is not added twice.
            if (!lvFiles.Items.ContainsKey(aFile))
            {
                ListViewItem lItem = lvFiles.Items.Add(aFile, aFile, -1);
                // Adds the Type column's subitem so SetFileType can write SubItems[1].
                lItem.SubItems.Add("");
                SetFileType(lItem);
            }
        }
    }
}
