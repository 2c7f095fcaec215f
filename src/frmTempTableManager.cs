/*
 * Builds a window for a job's temp tables entirely in code: a job combo, a table list, a script
 * box and a row of buttons. All data work is left to the owner through events. Picking a job
 * clears the list and raises OnListTables, and the owner refills the list through
 * ListTables_Update. Add raises OnAdd with the script. Drop and Modify raise OnInputBindVars with
 * the job's whole table list as it would become. Both keep the form busy until the owner calls
 * AddTable_Complete. FTempTables and the list box rows are filled together, so a list selection
 * index also indexes FTempTables.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Quest.Tuning.Common;
using Quest.Tuning.MessageBox;
using Quest.Tuning.SQLSvr.Business.Common;
using Quest.Tuning.SQLSvr.Common;

namespace Quest.Tuning.SQLSvr.Scanner
{
    /// <summary>
    /// Manages a job's temp tables: lists them (OnListTables), adds or replaces one from its script (OnAdd), modifies or drops
    /// the one picked (OnInputBindVars with the job's new list), drops all (OnDropingAll). The owner answers through the
    /// *_Update and AddTable_Complete methods; an add or modify keeps the buttons off until AddTable_Complete.
    /// </summary>
    public partial class frmTempTableManager : BaseXtraForm
    {
        public enum TempTableModule
        {
            Scanner
        }

        public class OnAddingEventArgs : EventArgs
        {
            public int JobId;
            public string SQLText;
        }

        public class OnDropingAllEventAgrs : EventArgs
        {
            public int JobID;
        }

        public class OnListTablesEventAgrs : EventArgs
        {
            public int JobID;
        }

        public class OnInputBindVarsEventArgs : EventArgs
        {
            public string OwnerID;
            public List<TTempTable> TempTableList;
        }

        public delegate bool TDropingAllHandler(object sender, OnDropingAllEventAgrs e);

        private readonly ComboBox FJobs = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Fill };
        private readonly ListBox FTables = new ListBox() { Name = "lstTempTables", Dock = DockStyle.Fill, IntegralHeight = false };
        private readonly TextBox FScript = new TextBox() { Name = "txtScript", Dock = DockStyle.Fill, Multiline = true, ScrollBars = ScrollBars.Both, WordWrap = false,
            AcceptsReturn = true, Font = new Font("Courier New", 9F) };
        private readonly SplitContainer FSplit = new SplitContainer() { Dock = DockStyle.Fill };
        private readonly FlowLayoutPanel FButtons = new FlowLayoutPanel() { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
        private readonly HelpProvider FHelp = new HelpProvider();
        /// <summary>
        /// Parallel to FTables.Items: entry i is the table shown at row i, which is how a selected
        /// row maps back to its TTempTable.
        /// </summary>
        private List<TTempTable> FTempTables = new List<TTempTable>();
        /// <summary>
        /// Job ids with their display text, in the same order as FJobs.Items, so
        /// FJobs.SelectedIndex indexes this list directly.
        /// </summary>
        private List<KeyValuePair<int, string>> FJobList = new List<KeyValuePair<int, string>>();
        /// <summary>
        /// Null until SetLayout is called; while null, SaveLayout writes nothing on closing.
        /// </summary>
        private string FLayoutFile;
        /// <summary>
        /// Set by SetBusy while a request is with the owner; UpdateButtons then disables every
        /// button but Close.
        /// </summary>
        private bool FBusy;

        public frmTempTableManager(TSqlsvrCommon.Layouts aLayout)
        {
            Text = "Temp Table Manager";
            Size = new Size(720, 480);
            StartPosition = FormStartPosition.CenterParent;
            TableLayoutPanel lTop = new TableLayoutPanel() { Dock = DockStyle.Top, Height = 28, ColumnCount = 2 };
            lTop.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            lTop.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            lTop.Controls.Add(new Label() { Text = "Job:", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 0);
            lTop.Controls.Add(FJobs, 1, 0);
            FSplit.Panel1.Controls.Add(FTables);
            FSplit.Panel1.Controls.Add(new Label() { Text = "Temp tables", Dock = DockStyle.Top, Height = 18 });
            FSplit.Panel2.Controls.Add(FScript);
            FSplit.Panel2.Controls.Add(new Label() { Text = "Script (CREATE TABLE #name ... or SELECT ... INTO #name ...)", Dock = DockStyle.Top, Height = 18 });
            // FButtons flows right to left, so the first button added sits rightmost: left to
            // right the row reads New, Add, Modify, Drop, Drop All, Close.
            AddButton("Close", (s, e) => Close());
            AddButton("Drop All", (s, e) => DropAll());
            // Drop sends the job's list without the selected row; for tables A, B, C with B
            // selected (index 1), the list sent is A, C.
            AddButton("Drop", (s, e) => ChangeTables(FTempTables.Where((t, i) => i != FTables.SelectedIndex)));
            // Modify sends the full list with only the selected entry replaced by a new TTempTable
            // keeping its Id and Name and taking the script box text; for B selected that is A,
            // B', C.
            AddButton("Modify", (s, e) => ChangeTables(FTempTables.Select((t, i) => i != FTables.SelectedIndex ? t : new TTempTable(t.Id, t.Name, FScript.Text))));
            AddButton("Add", (s, e) => AddTable());
            // Setting the index to -1 fires no change when nothing was selected, so the script box
            // is also cleared directly.
            AddButton("New", (s, e) => { FTables.SelectedIndex = -1; FScript.Text = ""; });
            // The control added last is docked first, so lTop and FButtons take the top and bottom
            // edges before FSplit fills the space left.
            Controls.AddRange(new Control[] { FSplit, FButtons, lTop });
            FJobs.SelectedIndexChanged += (s, e) => ListTables();
            // The script comes from the same index in FTempTables, which holds only because both
            // lists are filled and cleared together.
            FTables.SelectedIndexChanged += (s, e) => { FScript.Text = FTables.SelectedIndex < 0 ? "" : FTempTables[FTables.SelectedIndex].FormartedSQL; UpdateButtons(); };
            FScript.TextChanged += (s, e) => UpdateButtons();
            FormClosed += (s, e) => SaveLayout();
            // Starts true so that AddTable_Complete reports no failure unless the owner sets it to
            // false.
            SaveTempTableSuccess = true;
        }

        public event EventHandler<OnAddingEventArgs> OnAdd;
        public event TDropingAllHandler OnDropingAll;
        public event EventHandler<OnListTablesEventAgrs> OnListTables;
        public event EventHandler<OnInputBindVarsEventArgs> OnInputBindVars;

        /// <summary>False once the owner met an error in the add or modify under way.</summary>
        public bool SaveTempTableSuccess { get; set; }

        private int JobID
        {
            // -1 when no job is picked, for instance when Init's aJobID is not in the list and
            // FindIndex gives -1.
            get { return FJobs.SelectedIndex < 0 ? -1 : FJobList[FJobs.SelectedIndex].Key; }
        }

        private void AddButton(string aText, EventHandler aClick)
        {
            // The name drops spaces: "Drop All" becomes btnDropAll.
            Button lButton = new Button() { Name = "btn" + aText.Replace(" ", ""), Text = aText, AutoSize = true };
            lButton.Click += aClick;
            FButtons.Controls.Add(lButton);
        }

        private void UpdateButtons()
        {
            // Buttons are told apart by caption, so renaming a caption in the constructor needs
            // the matching case here; New falls to the default case and Close stays enabled even
            // while busy.
            foreach (Button lButton in FButtons.Controls)
            {
                bool lPicked = FTables.SelectedIndex >= 0;
                switch (lButton.Text)
                {
                    // Whitespace-only script counts as empty.
                    case "Add": lButton.Enabled = !FBusy && FScript.Text.Trim().Length > 0; break;
                    case "Modify": lButton.Enabled = !FBusy && lPicked && FScript.Text.Trim().Length > 0; break;
                    case "Drop": lButton.Enabled = !FBusy && lPicked; break;
                    case "Drop All": lButton.Enabled = !FBusy && FTempTables.Count > 0; break;
                    case "Close": break;
                    default: lButton.Enabled = !FBusy; break;
                }
            }
        }

        private void SetBusy(bool aBusy)
        {
            FBusy = aBusy;
            // The job combo is locked too, so the list cannot be reloaded for another job while a
            // request is out.
            FJobs.Enabled = !aBusy;
            Cursor = aBusy ? Cursors.WaitCursor : Cursors.Default;
            UpdateButtons();
        }

        #region Set up by the owner
        public void InitHelp(TempTableModule aModule)
        {
            FHelp.HelpNamespace = TSqlsvrCommon.GetSqlHelpFile();
            THelpFile.AssignHelpTopic(FHelp, this, HelpTopics.Scanner);
        }

        private static string LayoutFile(TSqlsvrCommon.Layouts aModule, TSqlsvrCommon.TLayoutsSubName aSubName)
        {
            // The result is <DataFolder>\Layouts\<module>_<part>.xml, built from the enum names of
            // both values.
            return Path.Combine(TCommon.DataFolder, "Layouts", aModule + "_" + aSubName + ".xml");
        }

        /// <summary>Takes the window's size and split from the layout kept under the module and part, and keeps them there on closing.</summary>
        public void SetLayout(TSqlsvrCommon.Layouts aModule, TSqlsvrCommon.TLayoutsSubName aSubName)
        {
            FLayoutFile = LayoutFile(aModule, aSubName);
            if (File.Exists(FLayoutFile))
            {
                XElement lLayout = XElement.Load(FLayoutFile);
                // Expects all three attributes as SaveLayout writes them; casting a missing
                // attribute to int throws.
                Size = new Size((int)lLayout.Attribute("Width"), (int)lLayout.Attribute("Height"));
                FSplit.SplitterDistance = (int)lLayout.Attribute("Split");
            }
        }

        private void SaveLayout()
        {
            if (FLayoutFile != null)
            {
                // Creates the Layouts folder if it is not there yet.
                Directory.CreateDirectory(Path.GetDirectoryName(FLayoutFile));
                new XElement("TempTableManager", new XAttribute("Width", Width), new XAttribute("Height", Height), new XAttribute("Split", FSplit.SplitterDistance)).Save(FLayoutFile);
            }
        }

        public static void ResetDefaultLayout(TSqlsvrCommon.Layouts aModule, TSqlsvrCommon.TLayoutsSubName aSubName)
        {
            // File.Delete does not throw when the file is absent.
            File.Delete(LayoutFile(aModule, aSubName));
        }

        /// <summary>The jobs to pick from (the job list's rows: colJobID, colObjectName, colDisplayText), aJobID picked.</summary>
        public void Init(DataTable aJobs, int aJobID)
        {
            // Each entry shows the object name and display text joined by two spaces; colJobID is
            // unboxed directly, so it must hold an int.
            FJobList = aJobs.Rows.Cast<DataRow>().Select(r => new KeyValuePair<int, string>((int)r["colJobID"], r["colObjectName"] + "  " + r["colDisplayText"])).ToList();
            FJobs.Items.Clear();
            FJobList.ForEach(j => FJobs.Items.Add(j.Value));
            // When the index changes, SelectedIndexChanged fires and ListTables lists the picked
            // job's tables.
            FJobs.SelectedIndex = FJobList.FindIndex(j => j.Key == aJobID);
        }
        #endregion

        #region Requests to the owner
        private void ListTables()
        {
            // Clears first, so a job that is not picked (JobID -1) leaves the list empty instead
            // of showing the previous job's tables.
            ClearTempTableList();
            if (JobID != -1)
            {
                OnListTables?.Invoke(this, new OnListTablesEventAgrs() { JobID = JobID });
            }
        }

        private void AddTable()
        {
            // Reset before each request so a failure flagged during an earlier request does not
            // carry over.
            SaveTempTableSuccess = true;
            SetBusy(true);
            OnAdd?.Invoke(this, new OnAddingEventArgs() { JobId = JobID, SQLText = FScript.Text });
        }

        private void ChangeTables(IEnumerable<TTempTable> aTables)
        {
            SaveTempTableSuccess = true;
            SetBusy(true);
            // OwnerID carries the job id as text.
            OnInputBindVars?.Invoke(this, new OnInputBindVarsEventArgs() { OwnerID = JobID.ToString(), TempTableList = aTables.ToList() });
        }

        private void DropAll()
        {
            // Only a Yes answer with a subscriber raises the event; the outcome arrives later
            // through DropAll_Update.
            if (ShowMessage.Question("Drop all temp tables of the job?", Text, "", MessageBoxButtons.YesNo) == DialogResult.Yes && OnDropingAll != null)
            {
                OnDropingAll(this, new OnDropingAllEventAgrs() { JobID = JobID });
            }
        }
        #endregion

        #region Answers of the owner
        public void ListTables_Update(List<TTempTable> aTables)
        {
            ClearTempTableList();
            // Passes an empty message, so nothing is shown and the tables are only appended.
            AddTable_Update(aTables, "");
        }

        public void ClearTempTableList()
        {
            FTempTables.Clear();
            FTables.Items.Clear();
            UpdateButtons();
        }

        /// <summary>Lists aTables too; a message is an error, shown.</summary>
        public void AddTable_Update(List<TTempTable> aTables, string aMessage)
        {
            // The error is shown first, and the tables are appended after it all the same.
            if (!string.IsNullOrEmpty(aMessage))
            {
                ShowMessage.Error(aMessage);
            }
            // A null list adds nothing; a null name lists as an empty row, so rows stay aligned
            // with FTempTables.
            foreach (TTempTable lTable in aTables ?? new List<TTempTable>())
            {
                FTempTables.Add(lTable);
                FTables.Items.Add(lTable.Name ?? "");
            }
            UpdateButtons();
        }

        /// <summary>Ends the add or modify under way; one that the owner saw fail tells the user that the table was not added.</summary>
        public void AddTable_Complete()
        {
            // Busy is cleared before the message, so the buttons come back even after a failure.
            SetBusy(false);
            if (!SaveTempTableSuccess)
            {
                ShowMessage.Error("The temp table was not added: the scan engine refused its script.");
            }
        }

        public void DropAll_Update(string aMessage)
        {
            // A null or empty message means the drop worked and the list and script are cleared;
            // otherwise the list stays as it was and the error is shown.
            if (string.IsNullOrEmpty(aMessage))
            {
                ClearTempTableList();
                FScript.Text = "";
            }
            else
            {
                ShowMessage.Error(aMessage);
            }
        }

        /// <summary>
        /// Asks the values of the tables' bind variables (a row a table and variable); aResult is how the dialog closed.
        /// </summary>
        public List<BindVariables> ShowBindVarWindow(List<TTempTable> aTables, ref DialogResult aResult)
        {
            using (Form lDialog = new Form() { Text = "Bind Variables", Size = new Size(520, 300), StartPosition = FormStartPosition.CenterParent, MinimizeBox = false, MaximizeBox = false })
            using (DataGridView lGrid = new DataGridView() { Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill })
            {
                lGrid.Columns.Add("Table", "Temp Table");
                lGrid.Columns.Add("Id", "Variable");
                lGrid.Columns.Add("DataType", "Data Type");
                lGrid.Columns.Add("Value", "Value");
                // The table and variable columns are read-only; only the data type and value can
                // be edited.
                lGrid.Columns[0].ReadOnly = lGrid.Columns[1].ReadOnly = true;
                foreach (TTempTable lTable in aTables)
                {
                    lTable.BindVariablesList.ForEach(b => lGrid.Rows.Add(lTable.Name, b.Id, b.DataType, b.Value));
                }
                FlowLayoutPanel lButtons = new FlowLayoutPanel() { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
                lButtons.Controls.Add(new Button() { Text = "Cancel", DialogResult = DialogResult.Cancel });
                lButtons.Controls.Add(new Button() { Text = "OK", DialogResult = DialogResult.OK });
                lDialog.Controls.AddRange(new Control[] { lGrid, lButtons });
                // Modal over this form; each button's DialogResult closes the dialog and becomes
                // its result.
                aResult = lDialog.ShowDialog(this);
                // Commits a cell still being edited, so the value typed there is read below.
                lGrid.EndEdit();
                // Rows are returned whichever button closed the dialog, leaving the caller to
                // check aResult; an empty value cell gives a null Value.
                return lGrid.Rows.Cast<DataGridViewRow>().Select(r => new BindVariables() { Id = (string)r.Cells[1].Value,
                    DataType = Convert.ToString(r.Cells[2].Value), Value = r.Cells[3].Value == null ? null : Convert.ToString(r.Cells[3].Value) }).ToList();
            }
        }
        #endregion

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            UpdateButtons();
            // Lists the tables of the job picked by Init once the window is visible.
            ListTables();
        }
    }
}
