using System;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using Quest.Tuning.Common;

namespace Quest.Tuning.SQLSvr.Scanner
{
    /// <summary>
    /// Chooses the sections of the group summary report (jobs by status, SQL by classification, jobs and SQL by
    /// job type) and saves them as the TParaScan.ReportGroup* preferences on OK.
    /// </summary>
    public partial class frmScannedGroupReportOption : BaseXtraForm
    {
        public frmScannedGroupReportOption()
        {
            InitializeComponent();
            TParaScan lParaScan = TParaScan.Instance;
            chkJobStatus.Checked = lParaScan.ReportGroupJobStatus.Value;
            chkSQLClassification.Checked = lParaScan.ReportGroupSQLClassification.Value;
            chkJobType.Checked = lParaScan.ReportGroupJobType.Value;
            // A report with no section is not offered: OK follows the boxes.
            foreach (Control lControl in grpGroupSections.Controls)
            {
                if (lControl is CheckEdit)
                {
                    ((CheckEdit)lControl).CheckedChanged += (sender, e) => btnOk.Enabled = IsAtLeastOneSelected();
                }
            }
            btnOk.Enabled = IsAtLeastOneSelected();
        }

        private bool IsAtLeastOneSelected()
        {
            return chkJobStatus.Checked || chkSQLClassification.Checked || chkJobType.Checked;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            TParaScan lParaScan = TParaScan.Instance;
            lParaScan.ReportGroupJobStatus.Value = chkJobStatus.Checked;
            lParaScan.ReportGroupSQLClassification.Value = chkSQLClassification.Checked;
            lParaScan.ReportGroupJobType.Value = chkJobType.Checked;
            lParaScan.SaveGroupReportOptions();
        }
    }
}
