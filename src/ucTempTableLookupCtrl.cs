/*
 * A user control that lists temp tables by name in a fixed-width left pane and shows the picked
 * table's formatted SQL in a viewer filling the right pane. Assigning TempTables rebuilds the list
 * and selects the first entry, which raises the selection handler that loads that table's script.
 * The handler and the setter share FTempTables, whose order matches the list items index for index
 * at assignment.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Quest.Tuning.SQLSvr.Common;

namespace Quest.Tuning.SQLSvr.Scanner
{
    /// <summary>
    /// A job's temp tables: their names, and the script of the one picked (SQLTextEditor).
    /// </summary>
    public partial class ucTempTableLookupCtrl : UserControl
    {
        private readonly ListBox FNames = new ListBox() { Dock = DockStyle.Fill, IntegralHeight = false };
        private List<TTempTable> FTempTables = new List<TTempTable>();

        public ucTempTableLookupCtrl()
        {
            SplitContainer lSplit = new SplitContainer() { Dock = DockStyle.Fill, FixedPanel = FixedPanel.Panel1, SplitterDistance = 90 };
            SQLTextEditor.Dock = DockStyle.Fill;
            lSplit.Panel1.Controls.Add(FNames);
            lSplit.Panel2.Controls.Add(SQLTextEditor);
            Controls.Add(lSplit);
            FNames.SelectedIndexChanged += (s, e) => SQLTextEditor.SQLText = FNames.SelectedIndex < 0 ? "" : FTempTables[FNames.SelectedIndex].FormartedSQL;
        }

        public ucSQLViewer SQLTextEditor { get; } = new ucSQLViewer();

        /// <summary>
        /// The tables shown (null shows none); the first is picked.
        /// </summary>
        public List<TTempTable> TempTables
        {
            get { return FTempTables; }
            set
            {
                FTempTables = value ?? new List<TTempTable>();
                FNames.Items.Clear();
                FTempTables.ForEach(t => FNames.Items.Add(t.Name ?? ""));
                FNames.SelectedIndex = FTempTables.Count > 0 ? 0 : -1;
                // Setting -1 when nothing was selected raises no change event, so the viewer is
                // cleared here explicitly.
                if (FTempTables.Count == 0)
                {
                    SQLTextEditor.SQLText = "";
                }
            }
        }
    }
}
