using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using Quest.Tuning.Common;
using Quest.Tuning.SQLSvr.Business.Common;

namespace Quest.Tuning.SQLSvr.Common
{
    /// <summary>
    /// What a wizard page is: the overview, a job page (needs a connection), the page that picks the connection, the group page.
    /// A single-type job page is both Standard and ConnectionPage.
    /// </summary>
    [Flags]
    public enum WizardPageType
    {
        StandardPage = 1,
        Standard = 2,
        ConnectionPage = 4,
        GroupPage = 8
    }

    /// <summary>
    /// One page of the wizard: its header, its name in the page menu, its control and its type.
    /// </summary>
    public struct WizardMenuItem
    {
        public string HeaderCaption;
        public string HeaderDesc;
        public string ItemName;
        public ucBaseAddScanJobWizardCtrl UserControl;
        public WizardPageType PageType;
    }

    /// <summary>
    /// The wizard's button bar: Back, Next, Finish, Cancel.
    /// </summary>
    public partial class ucWizardCommonBtnControl : Panel
    {
        public readonly Button btnBack = new Button() { Name = "btnBack", Text = "< Back" };
        public readonly Button btnNext = new Button() { Name = "btnNext", Text = "Next >" };
        public readonly Button btnFinish = new Button() { Name = "btnFinish", Text = "Finish" };
        public readonly Button btnCancel = new Button() { Name = "btnCancel", Text = "Cancel", DialogResult = DialogResult.Cancel };

        public ucWizardCommonBtnControl()
        {
            Dock = DockStyle.Bottom;
            Height = 42;
            Button[] lButtons = { btnBack, btnNext, btnFinish, btnCancel };
            for (int i = 0; i < lButtons.Length; i++)
            {
                lButtons[i].Size = new Size(80, 26);
                lButtons[i].Anchor = AnchorStyles.Top | AnchorStyles.Right;
                lButtons[i].Location = new Point(Width - 8 - (lButtons.Length - i) * 86 - (i < 2 ? 10 : 0), 8);
                Controls.Add(lButtons[i]);
            }
        }
    }

    /// <summary>
    /// The add-job wizard's frame: a page menu on the left, the page's header above it, the page, and the button bar. The derived
    /// wizard lists its pages in CreateWizardMenuItem and hooks page changes (BeforeClickMenuItem/AfterClickMenuItem) and Finish
    /// (BeforeClickFinish: the dialog closes with OK only when it returns true). Pages share the connection profile and its
    /// DBAccessHelper through the wizard.
    /// </summary>
    public partial class frmAddCommonScanJobWizard : BaseXtraForm
    {
        protected WizardMenuItem[] FWizardMenuItems = new WizardMenuItem[0];
        protected ucWizardCommonBtnControl ucWizardCommonBtnControl1 = new ucWizardCommonBtnControl();
        private readonly Panel pnlMenu = new Panel() { Name = "pnlMenu", Dock = DockStyle.Left, Width = 150, BackColor = Color.FromArgb(228, 236, 247), Padding = new Padding(8, 12, 4, 4) };
        private readonly Panel pnlHeader = new Panel() { Name = "pnlHeader", Dock = DockStyle.Top, Height = 58, BackColor = Color.White };
        private readonly Panel pnlPage = new Panel() { Name = "pnlPage", Dock = DockStyle.Fill, BackColor = Color.White };
        private readonly Label lblHeaderCaption = new Label() { Name = "lblHeaderCaption", Location = new Point(12, 8), AutoSize = true };
        private readonly Label lblHeaderDesc = new Label() { Name = "lblHeaderDesc", Location = new Point(12, 30), Size = new Size(520, 26), Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right };
        private int FCurrentItem = -1;
        private bool FShowFirstPage = true;

        public frmAddCommonScanJobWizard()
        {
            lblHeaderCaption.Font = new Font(Font, FontStyle.Bold);
            pnlHeader.Controls.AddRange(new Control[] { lblHeaderCaption, lblHeaderDesc });
            Controls.AddRange(new Control[] { pnlPage, pnlHeader, pnlMenu, ucWizardCommonBtnControl1 });
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            ucWizardCommonBtnControl1.btnBack.Click += (s, e) => OnClickMenuItem(FCurrentItem - 1);
            ucWizardCommonBtnControl1.btnNext.Click += (s, e) => OnClickMenuItem(FCurrentItem + 1);
            ucWizardCommonBtnControl1.btnFinish.Click += (s, e) =>
            {
                if (BeforeClickFinish())
                {
                    DialogResult = DialogResult.OK;
                }
            };
            BeforeInitializeComponent();
            InitializeComponent();
            CreateWizardMenuItem();
            BuildWizardMenuLink();
            InitializeHeaderContent();
        }

        /// <summary>Styles of the form (stored only).</summary>
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        /// <summary>The server access of the chosen connection profile, shared by the pages.</summary>
        public TScanDBAccessHelper DBAccessHelper { get; set; }

        /// <summary>Whether the wizard opens on its first page (the overview) or on the one after it.</summary>
        public bool IsShowFirstPage
        {
            set { FShowFirstPage = value; }
        }

        #region hooks
        protected virtual void BeforeInitializeComponent()
        {
        }

        protected virtual void InitializeComponent()
        {
        }

        protected virtual void CreateWizardMenuItem()
        {
        }

        public virtual bool BeforeClickMenuItem(int aItemNumber)
        {
            return true;
        }

        public virtual bool AfterClickMenuItem(int aItemNumber)
        {
            return true;
        }

        public virtual bool BeforeClickFinish()
        {
            return true;
        }

        public virtual void SetAddJobConnectionProfile(string aConnProfile)
        {
        }

        public virtual string GetAddJobConnectionProfile()
        {
            return null;
        }

        public virtual string GetAddJobCommonCurrentSchema()
        {
            return string.Empty;
        }

        public virtual string GetAddJobCommonCurrentDatabase()
        {
            return string.Empty;
        }
        #endregion

        #region pages
        public void AddWizardMenuItem(WizardMenuItem aItem)
        {
            Array.Resize(ref FWizardMenuItems, FWizardMenuItems.Length + 1);
            FWizardMenuItems[FWizardMenuItems.Length - 1] = aItem;
        }

        public void DeleteAllWizardMenuItem()
        {
            pnlPage.Controls.Clear();
            pnlMenu.Controls.Clear();
            FWizardMenuItems = new WizardMenuItem[0];
            FCurrentItem = -1;
        }

        /// <summary>The page menu: a link per page, top down.</summary>
        public void BuildWizardMenuLink()
        {
            pnlMenu.Controls.Clear();
            for (int i = FWizardMenuItems.Length - 1; i >= 0; i--)
            {
                int lItem = i;
                LinkLabel lLink = new LinkLabel() { Name = "lnkPage" + i, Text = FWizardMenuItems[i].ItemName, Dock = DockStyle.Top, Height = 24, LinkBehavior = LinkBehavior.HoverUnderline };
                lLink.LinkClicked += (s, e) => OnClickMenuItem(lItem);
                pnlMenu.Controls.Add(lLink);
            }
        }

        /// <summary>Puts the pages into the page area, hidden until their menu item is clicked.</summary>
        public void InitializeHeaderContent()
        {
            foreach (WizardMenuItem lItem in FWizardMenuItems)
            {
                lItem.UserControl.Dock = DockStyle.Fill;
                lItem.UserControl.Visible = false;
                pnlPage.Controls.Add(lItem.UserControl);
            }
            lblHeaderCaption.Text = lblHeaderDesc.Text = "";
        }

        /// <summary>The index of the first page of that type, -1 when there is none.</summary>
        public int GetWizardControlSequence(WizardPageType aPageType)
        {
            return Array.FindIndex(FWizardMenuItems, i => (i.PageType & aPageType) != 0);
        }

        /// <summary>Shows a page: its header, its menu link in bold, Back/Next as far as there are pages.</summary>
        public void OnClickMenuItem(int aItemNumber)
        {
            if (aItemNumber < 0 || aItemNumber >= FWizardMenuItems.Length || !BeforeClickMenuItem(aItemNumber))
            {
                return;
            }
            FCurrentItem = aItemNumber;
            WizardMenuItem lItem = FWizardMenuItems[aItemNumber];
            foreach (WizardMenuItem i in FWizardMenuItems)
            {
                i.UserControl.Visible = i.UserControl == lItem.UserControl;
            }
            foreach (Control lLink in pnlMenu.Controls)
            {
                lLink.Font = new Font(Font, lLink.Name == "lnkPage" + aItemNumber ? FontStyle.Bold : FontStyle.Regular);
            }
            lblHeaderCaption.Text = lItem.HeaderCaption;
            lblHeaderDesc.Text = lItem.HeaderDesc;
            ucWizardCommonBtnControl1.btnBack.Enabled = aItemNumber > 0;
            ucWizardCommonBtnControl1.btnNext.Enabled = aItemNumber < FWizardMenuItems.Length - 1;
            AfterClickMenuItem(aItemNumber);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            OnClickMenuItem(FShowFirstPage || FWizardMenuItems.Length < 2 ? 0 : 1);
        }
        #endregion
    }
}
