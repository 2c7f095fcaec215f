using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Quest.Tuning.SQLSvr.Common;

namespace Quest.Tuning.SQLSvr.Scanner
{
    /// <summary>
    /// The wizard's group page: the jobs go to a new group (its name proposed, free to change; description) or to an existing one.
    /// </summary>
    public partial class ucAddJobWizardGroupCtrl : ucBaseAddScanJobWizardCtrl
    {
        private const string CNewGroupName = "New Group ";
        private readonly RadioButton rbNewGroup;
        private readonly RadioButton rbExistGroup;
        private readonly TextBox txtGroupName;
        private readonly TextBox txtDescription;
        private readonly ListBox lstGroups;
        private readonly Label lblLoading;
        private Groups FGroups;
        private Group FSelectGroup;
        private string FProposedName;
        private bool FIsSettingNewGroupName;

        public ucAddJobWizardGroupCtrl()
        {
            Name = "ucAddJobWizardGroupCtrl";
            rbNewGroup = AddTo(this, new RadioButton() { Name = "rbNewGroup", Text = "Create a new group", Checked = true }, 8, 8, 300);
            AddLabel(this, "Name:", 26, 36);
            txtGroupName = AddTo(this, new TextBox() { Name = "txtGroupName" }, 110, 36, 300);
            AddLabel(this, "Description:", 26, 64);
            txtDescription = AddTo(this, new TextBox() { Name = "txtDescription", Multiline = true, Height = 48 }, 110, 64, 300);
            rbExistGroup = AddTo(this, new RadioButton() { Name = "rbExistGroup", Text = "Add to an existing group" }, 8, 124, 300);
            lstGroups = AddTo(this, new ListBox() { Name = "lstGroups", Height = 120 }, 26, 150, 384, AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left);
            lblLoading = AddTo(this, new Label() { Name = "lblLoading", Text = "Loading the group list...", ForeColor = Color.Gray, AutoSize = true, Visible = false }, 220, 128, 10);
            rbNewGroup.CheckedChanged += (s, e) => lstGroups.Enabled = !(txtGroupName.Enabled = txtDescription.Enabled = rbNewGroup.Checked);
            lstGroups.Enabled = false;
        }

        public Groups Groups
        {
            set
            {
                FGroups = value;
                lstGroups.Items.Clear();
                foreach (Group lGroup in value == null ? Enumerable.Empty<Group>() : value.GroupCollection)
                {
                    lstGroups.Items.Add(new TListItem() { Text = lGroup.GroupName, Value = lGroup });
                }
                SelectGroup = FSelectGroup;
            }
        }

        /// <summary>Whether the jobs may go to an existing group (there is one); when not, a new group it is.</summary>
        public bool ExistGroupCheckBoxEnable
        {
            get { return rbExistGroup.Enabled; }
            set
            {
                rbExistGroup.Enabled = value;
                if (!value)
                {
                    rbNewGroup.Checked = true;
                }
            }
        }

        /// <summary>The existing group chosen (null: none); setting one picks it once the group list holds it.</summary>
        public Group SelectGroup
        {
            get { return lstGroups.SelectedItem == null ? null : (Group)((TListItem)lstGroups.SelectedItem).Value; }
            set
            {
                FSelectGroup = value;
                TListItem lItem = lstGroups.Items.Cast<TListItem>().FirstOrDefault(i => value != null && ((Group)i.Value).GroupID == value.GroupID);
                if (lItem != null)
                {
                    lstGroups.SelectedItem = lItem;
                    rbExistGroup.Checked = true;
                }
            }
        }

        public bool IsCreatingNewGroup
        {
            get { return rbNewGroup.Checked; }
        }

        public bool IsSettingNewGroupName
        {
            get { return FIsSettingNewGroupName; }
        }

        /// <summary>The new group as entered: its name (trimmed, "" when none) and description.</summary>
        public Group NewGroup
        {
            get { return new Group() { GroupName = txtGroupName.Text.Trim(), Description = txtDescription.Text }; }
        }

        /// <summary>True when a group of the list already has the new group's name (case ignored).</summary>
        public bool IsGroupExist
        {
            get { return NameExists(NewGroup.GroupName); }
        }

        /// <summary>Proposes "New Group n", the first n free, unless the user has typed a name of their own.</summary>
        public void SetNewGroupName()
        {
            FIsSettingNewGroupName = true;
            if (txtGroupName.Text == "" || txtGroupName.Text == FProposedName)
            {
                int i = 1;
                while (NameExists(CNewGroupName + i))
                {
                    i++;
                }
                txtGroupName.Text = FProposedName = CNewGroupName + i;
            }
            FIsSettingNewGroupName = false;
        }

        public void LoadingGroupList()
        {
            lblLoading.Visible = true;
            lstGroups.Items.Clear();
        }

        public void LoadGroupListComplete()
        {
            lblLoading.Visible = false;
        }

        private bool NameExists(string aName)
        {
            return FGroups != null && FGroups.GroupCollection.Any(g => string.Equals((g.GroupName ?? "").Trim(), aName, StringComparison.OrdinalIgnoreCase));
        }
    }
}
