/*
 * A fixed dialog of three dropdown lists in which each list is refilled from the one above.
 * Choosing a connection lists its databases, and choosing a database lists its users. Box
 * positions match positions in the connection list and its nested lists because each box is filled
 * in the same order. The Selected properties read back the chosen profile string, and give "" for
 * a database or user marked IsDefault.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Quest.Tuning.Common;

namespace Quest.Tuning.SQLSvr.Common
{
    /// <summary>
    /// Asks which of the jobs' connections, parsing databases and users their statements are analysed under; a default
    /// database or user is given as "".
    /// </summary>
    public partial class frmGetConnectionSchema : BaseXtraForm
    {
        private readonly List<ConnProfileAndDatabases> FConnections;
        private readonly ComboBox FConnection = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Fill };
        private readonly ComboBox FDatabase = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Fill };
        private readonly ComboBox FUser = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Fill };

        public frmGetConnectionSchema(List<ConnProfileAndDatabases> aConnections)
        {
            FConnections = aConnections;
            Text = "Connection for Index Analysis";
            Size = new Size(460, 190);
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            TableLayoutPanel lFields = new TableLayoutPanel() { Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(6) };
            lFields.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            lFields.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            string[] lCaptions = { "Connection:", "Database:", "User:" };
            ComboBox[] lBoxes = { FConnection, FDatabase, FUser };
            for (int i = 0; i < 3; i++)
            {
                lFields.Controls.Add(new Label() { Text = lCaptions[i], AutoSize = true, Anchor = AnchorStyles.Left }, 0, i);
                lFields.Controls.Add(lBoxes[i], 1, i);
            }
            FlowLayoutPanel lButtons = new FlowLayoutPanel() { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            Button lCancel = new Button() { Text = "Cancel", DialogResult = DialogResult.Cancel };
            Button lOK = new Button() { Text = "OK", DialogResult = DialogResult.OK };
            lButtons.Controls.AddRange(new Control[] { lCancel, lOK });
            Controls.AddRange(new Control[] { lFields, lButtons });
            AcceptButton = lOK;
            CancelButton = lCancel;
            // Fill sets SelectedIndex to 0, which raises this event, so filling the connections
            // cascades into the databases and the users. The handlers are wired before the first
            // Fill so that this cascade already runs in the constructor.
            FConnection.SelectedIndexChanged += (s, e) => Fill(FDatabase, Connection.DatabaseAndUsersList.Select(d => d.Database));
            FDatabase.SelectedIndexChanged += (s, e) => Fill(FUser, Database.UserList.Select(u => u.User));
            // A profile with no display string shows its connection string instead.
            Fill(FConnection, aConnections.Select(c => c.ConnProfileStringDisplay ?? c.ConnProfileString));
        }

        private static void Fill(ComboBox aBox, IEnumerable<string> aItems)
        {
            aBox.Items.Clear();
            aBox.Items.AddRange(aItems.Cast<object>().ToArray());
            // Selecting the first item raises SelectedIndexChanged, which drives the cascade. An
            // empty list is left with no selection (-1).
            aBox.SelectedIndex = aBox.Items.Count > 0 ? 0 : -1;
        }

        private ConnProfileAndDatabases Connection
        {
            // Math.Max maps no selection (-1) to the first entry, so the getter reads entry 0
            // rather than index -1. An empty list has no entry 0, and the indexer throws
            // ArgumentOutOfRangeException.
            get { return FConnections[Math.Max(0, FConnection.SelectedIndex)]; }
        }

        private DatabaseAndUsers Database
        {
            get { return Connection.DatabaseAndUsersList[Math.Max(0, FDatabase.SelectedIndex)]; }
        }

        public string SelectedConProfile
        {
            get { return Connection.ConnProfileString; }
        }

        public string SelectedDatabase
        {
            // When the chosen database is the profile's own (IsDefault), this returns "" even
            // though its Database name is set.
            get { return Database.IsDefault ? "" : Database.Database; }
        }

        public string SelectedUser
        {
            get
            {
                // This follows the same -1-to-0 rule as Connection and Database, and a default
                // user yields "".
                DBUser lUser = Database.UserList[Math.Max(0, FUser.SelectedIndex)];
                return lUser.IsDefault ? "" : lUser.User;
            }
        }
    }
}
