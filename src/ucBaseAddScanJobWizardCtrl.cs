using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.Utils;
using Quest.Tuning.Common;
using Quest.Tuning.MessageBox;
using Quest.Tuning.SQLSvr.Business.Common;
using Quest.Tuning.SQLSvr.ConnectionPoolWrapper;

namespace Quest.Tuning.SQLSvr.Common
{
    /// <summary>
    /// The base of the add-job wizard's pages. A job page (BuildJobPage) has a connection chooser on top, shown when the wizard
    /// adds one job type only, a hint shown while no connection is chosen, and its content below, disabled until then. Pages
    /// keep their layout per module in one file of the per-user layout folder.
    /// </summary>
    public partial class ucBaseAddScanJobWizardCtrl : BaseXtraUserControl
    {
        /// <summary>A list entry showing Text and standing for Value.</summary>
        protected class TListItem
        {
            public string Text;
            public object Value;

            public override string ToString()
            {
                return Text;
            }
        }

        protected Panel pnlChooser;
        protected ComboBox cboConnection;
        protected Label lblSelectConnection;
        protected Panel pnlContent;

        public ucBaseAddScanJobWizardCtrl()
        {
            Appearance.BackColor = Color.White;
            Size = new Size(540, 340);
        }

        /// <summary>Styles of the page; the back colour is used.</summary>
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        /// <summary>The module whose layout the page keeps (none: not kept).</summary>
        public TSqlsvrCommon.Layouts CurrentModule { get; set; }

        protected frmAddCommonScanJobWizard Wizard
        {
            get { return FindForm() as frmAddCommonScanJobWizard; }
        }

        /// <summary>The server of the wizard's connection profile, null while none is chosen.</summary>
        protected TScanDBAccessHelper DBHelper
        {
            get { return Wizard == null || string.IsNullOrEmpty(Wizard.GetAddJobConnectionProfile()) ? null : Wizard.DBAccessHelper; }
        }

        protected override void OnLoad(EventArgs e)
        {
            if (Appearance.Options.UseBackColor)
            {
                BackColor = Appearance.BackColor;
            }
            base.OnLoad(e);
        }

        #region job page
        protected void BuildJobPage()
        {
            pnlContent = new Panel() { Name = "pnlContent", Dock = DockStyle.Fill, Size = Size };
            lblSelectConnection = new Label() { Name = "lblSelectConnection", Dock = DockStyle.Top, Height = 24, ForeColor = Color.Firebrick, Visible = false,
                Text = Quest.Tuning.SQLSvr.Scanner.rcScanner.Error_NotSelectConnection, Padding = new Padding(8, 4, 0, 0) };
            pnlChooser = new Panel() { Name = "pnlChooser", Dock = DockStyle.Top, Height = 34, Visible = false };
            cboConnection = NewConnectionChooser(pnlChooser, 8);
            Controls.AddRange(new Control[] { pnlContent, lblSelectConnection, pnlChooser });
        }

        public void SetChooseConnectionVisible(bool aVisible)
        {
            pnlChooser.Visible = aVisible;
        }

        public void EnableUserControl(bool aEnable)
        {
            pnlContent.Enabled = aEnable;
        }

        public void IsLblSelectSchemaVisible(bool aVisible)
        {
            lblSelectConnection.Visible = aVisible;
        }
        #endregion

        #region helpers
        protected static T AddTo<T>(Control aParent, T aControl, int aX, int aY, int aWidth, AnchorStyles aAnchor = AnchorStyles.Top | AnchorStyles.Left) where T : Control
        {
            aControl.Location = new Point(aX, aY);
            aControl.Width = aWidth;
            aControl.Anchor = aAnchor;
            aParent.Controls.Add(aControl);
            return aControl;
        }

        protected static Label AddLabel(Control aParent, string aText, int aX, int aY)
        {
            return AddTo(aParent, new Label() { Text = aText, AutoSize = true }, aX, aY + 3, 10);
        }

        /// <summary>A list of the configured connection profiles, shown by their server and user.</summary>
        protected static ComboBox NewProfileCombo(Control aParent, string aName, int aX, int aY)
        {
            ComboBox lCombo = AddTo(aParent, new ComboBox() { Name = aName, DropDownStyle = ComboBoxStyle.DropDownList }, aX, aY, 300);
            DataTable lProfiles;
            TConnectionManager.RetrieveConnectionProfile(out lProfiles);
            foreach (DataRow lRow in lProfiles.Rows)
            {
                lCombo.Items.Add(new TListItem() { Text = (string)lRow["LookupDisplay"], Value = (string)lRow["ProfileString"] });
            }
            return lCombo;
        }

        /// <summary>A connection chooser whose pick becomes the wizard's connection profile.</summary>
        protected ComboBox NewConnectionChooser(Control aParent, int aY)
        {
            AddLabel(aParent, Quest.Tuning.SQLSvr.Scanner.rcScanner.Connection + ":", 8, aY);
            ComboBox lCombo = NewProfileCombo(aParent, "cboConnection", 110, aY);
            lCombo.SelectedIndexChanged += (s, e) =>
            {
                if (lCombo.SelectedItem != null && Wizard != null)
                {
                    Wizard.SetAddJobConnectionProfile((string)((TListItem)lCombo.SelectedItem).Value);
                }
            };
            return lCombo;
        }

        /// <summary>Fills a list with the server's databases (after aFirst when given) and picks aSelect, else the first.</summary>
        protected static void FillDatabases(ComboBox aCombo, TDBAccessHelper aHelper, string aFirst, string aSelect)
        {
            aCombo.Items.Clear();
            if (aFirst != null)
            {
                aCombo.Items.Add(aFirst);
            }
            if (aHelper != null)
            {
                Try(() => aHelper.GetDatabases().ForEach(d => aCombo.Items.Add(d)));
            }
            aCombo.SelectedIndex = aSelect != null && aCombo.Items.Contains(aSelect) ? aCombo.Items.IndexOf(aSelect) : aCombo.Items.Count > 0 ? 0 : -1;
        }

        /// <summary>
        /// A row to pick files: a path typed and added (it must exist), or files browsed for; each goes to aAdd.
        /// </summary>
        protected static TextBox AddFileChooser(Control aParent, int aY, string aFilter, Action<string> aAdd)
        {
            AddLabel(aParent, "File:", 8, aY);
            TextBox lFile = AddTo(aParent, new TextBox() { Name = "txtFile" }, 40, aY, 300, AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            AnchorStyles lRight = AnchorStyles.Top | AnchorStyles.Right;
            AddTo(aParent, new Button() { Name = "btnAddFile", Text = "Add" }, 348, aY - 1, 84, lRight).Click += (s, e) =>
            {
                if (File.Exists(lFile.Text))
                {
                    aAdd(Path.GetFullPath(lFile.Text));
                    lFile.Clear();
                }
                else
                {
                    ShowMessage.Error(Quest.Tuning.SQLSvr.Scanner.rcScanner.Invalid_File_Path);
                }
            };
            AddTo(aParent, new Button() { Name = "btnBrowse", Text = Quest.Tuning.SQLSvr.Scanner.rcScanner.Browse }, 440, aY - 1, 84, lRight).Click += (s, e) =>
            {
                using (OpenFileDialog lDialog = new OpenFileDialog() { Multiselect = true, Filter = aFilter + "|All files (*.*)|*.*" })
                {
                    if (lDialog.ShowDialog(aParent) == DialogResult.OK)
                    {
                        Array.ForEach(lDialog.FileNames, aAdd);
                    }
                }
            };
            return lFile;
        }

        /// <summary>Runs a server request; a failure is shown and gives false.</summary>
        protected static bool Try(Action aAction)
        {
            try
            {
                aAction();
                return true;
            }
            catch (Exception e) when (e is System.Data.Common.DbException || e is InvalidOperationException || e is ArgumentException || e is System.Net.Sockets.SocketException)
            {
                ShowMessage.Error(e.Message);
                return false;
            }
        }
        #endregion

        #region layout
        protected static string LayoutFileName(TSqlsvrCommon.Layouts aModule)
        {
            return "AddJobWizard" + aModule + ".txt";
        }

        protected string LayoutFile
        {
            get { return Path.Combine(TCommon.DataFolder, "Layouts", LayoutFileName(CurrentModule)); }
        }

        /// <summary>Drops the module's saved wizard layout, so the pages open as designed.</summary>
        public static bool ResetDefaultLayout(TSqlsvrCommon.Layouts aModule)
        {
            SaveLoadLayout.DeleteLayout(LayoutFileName(aModule));
            return true;
        }
        #endregion
    }
}
