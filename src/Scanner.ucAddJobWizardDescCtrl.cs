/*
 * Wizard page showing a read-only job description next to a check box that mirrors the shared
 * ShowAddJobDesc scan setting.
 */
using DevExpress.XtraEditors;
using Quest.Tuning.SQLSvr.Common;
using System;

namespace Quest.Tuning.SQLSvr.Scanner
{
    public partial class ucAddJobWizardDescCtrl : ucBaseAddScanJobWizardCtrl
    {
        public ucAddJobWizardDescCtrl()
        {
            InitializeComponent();
            chkShowDescAsFirstPage.Checked = TParaScan.Instance.ShowAddJobDesc;
        }

        #region Events
        private void chkShowDescAsFirstPage_CheckStateChanged(object sender, EventArgs e)
        {
            // Writes the choice straight back to the shared setting.
            TParaScan.Instance.ShowAddJobDesc = chkShowDescAsFirstPage.Checked;
        }
        #endregion
    }
}
