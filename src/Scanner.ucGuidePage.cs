/*
 * Guide page that shows an HTML description file in a WebBrowser built on demand. On load it
 * registers itself with its grandparent control, sets up help and shows the page. Later, mid-level
 * UI actions either bring it forward and re-navigate, or dispose of the browser. Pressing F1
 * inside the browser opens a help topic.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Quest.Tuning.Common;
using Quest.Tuning.SQLSvr.Common;

namespace Quest.Tuning.SQLSvr.Scanner
{
    public partial class ucGuidePage : BaseUserControlMidLvl
    {
        private const string LocalURL = "\\ScannerDesc.htm";

        private WebBrowser FWebBrowser;

        public ucGuidePage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only TScannerMidUIActions values are acted on; other actions are ignored, and the result
        /// is always null.
        /// </summary>
        public override object ExecuteInUIFromUserControl(object aAction, object bObject)
        {
            if (aAction is TScannerMidUIActions)
            {
                switch ((TScannerMidUIActions)aAction)
                {
                    case TScannerMidUIActions.BringMidUIToFront:
                        this.BringToFront();
                        ShowDesc(); 
                        break;

                    case TScannerMidUIActions.HideWebBrowser:
                        HideDesc();
                        break;
                }
            }
            return null;
        }

        private void ucGuidePage_Load(object sender, EventArgs e)
        {
            // At design time no parent chain exists, so registration and navigation are skipped.
            if (DesignMode)
                return;

            // The cast throws if the grandparent is not a ScannerBaseUserControl.
            BaseUserControlObj = (ScannerBaseUserControl)this.Parent.Parent;
            AddUserControlToBase(TScanMidUIs.GuidelinePage, this);

            InitHelp();
            ShowDesc();
        }

        private void InitHelp()
        {
            hlpGroupMagage.HelpNamespace = TSqlsvrCommon.GetSqlHelpFile();
            THelpFile.AssignHelpTopic(hlpGroupMagage, this, HelpTopics.ucGuidePage);
        }

        private void DisplayHelp(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                TSqlsvrCommon.ShowSqlHelpTopic(this, 1038);
            }
        }

        /// <summary>
        /// The browser is created only when none exists, so the key handler is attached once per
        /// browser instance. Every call navigates again to the description file in the scanner
        /// description folder.
        /// </summary>
        private void ShowDesc()
        {
            if (FWebBrowser == null)
            {
                this.FWebBrowser = new WebBrowser();
                this.FWebBrowser.Dock = DockStyle.Fill;
                this.FWebBrowser.Location = new System.Drawing.Point(0, 0);
                this.FWebBrowser.MinimumSize = new System.Drawing.Size(20, 20);
                this.FWebBrowser.Name = "FWebBrowser";
                this.FWebBrowser.Size = new System.Drawing.Size(851, 541);
                this.FWebBrowser.TabIndex = 0;
                this.FWebBrowser.IsWebBrowserContextMenuEnabled = false;

                this.Controls.Add(this.FWebBrowser);
                this.FWebBrowser.PreviewKeyDown += DisplayHelp;
            }

            FWebBrowser.Navigate(TCommon.GetScannerDescFolder() + LocalURL);
        }

        private void HideDesc()
        {
            // A browser whose Document is still null is kept. After disposal, the next ShowDesc
            // builds a new one.
            if (FWebBrowser != null && FWebBrowser.Document != null)
            {
                this.Controls.Remove(this.FWebBrowser);
                FWebBrowser.Dispose();
                FWebBrowser = null;
            }
        }
    }
}
