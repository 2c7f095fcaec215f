/*
 * Lets the user pick which sections a scanned job report includes and how execution plans are
 * shown, backed by the shared TParaScan.Instance settings. The constructor loads the stored flags
 * into the checkboxes, then enables either the SQL Position or the PA Repository checkbox
 * depending on the job type and clears the other. Each enabled checkbox gets a handler that keeps
 * OK enabled only while at least one enabled checkbox is ticked. OK writes the choices back
 * through SetOptions and persists them with SaveJobReportOptions.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using Quest.Tuning.Common;
using Quest.Tuning.Preferences;
using Quest.Tuning.SQLSvr.Common;
using Quest.Tuning.Common.Business.DebugLog;

namespace Quest.Tuning.SQLSvr.Scanner
{
    public partial class frmScannedSQLReportOptions : BaseXtraForm
    {
        #region ---> Declaration <------------------------------

        /// <summary>
        /// True only for ScanJobType_QuestPARepository jobs; decides whether chkSQLPA or
        /// chkSQLPosition is the usable checkbox.
        /// </summary>
        private bool blnIsPAJob;

        #endregion ---> Declaration <------------------------------

        #region ---> Constructor <------------------------------

        public frmScannedSQLReportOptions(TCommonScanJobType aJobType)
        {
            InitializeComponent();

            if (aJobType == TCommonScanJobType.ScanJobType_QuestPARepository)
                blnIsPAJob = true;
            else
                blnIsPAJob = false;

            string strErrMsg;
            // Loading runs before the enable and clear steps below, so the stored value of the
            // checkbox that doesn't apply to this job type is overridden on screen.
            LoadOptions(out strErrMsg);

            chkSQLPosition.Enabled=!blnIsPAJob;
            chkSQLPA.Enabled = blnIsPAJob;
            cmbImageMode.Enabled = chkSQLExecutionPlan.Checked;

            // The disabled checkbox is cleared only on screen; SetOptions skips disabled
            // checkboxes, so its stored value is not overwritten.
            if (!blnIsPAJob)
            {
                chkSQLPA.Checked = false;
            }
            else
            {
                chkSQLPosition.Checked = false;
            }

            // Handlers are attached only to checkboxes enabled at this moment, so this must follow
            // the Enabled assignments above.
            AddEventForCheckEdit(grpSQLDetails.Controls);
            btnOk.Enabled = IsAtLeastOneSelected(grpSQLDetails.Controls);
        }

        #endregion ---> Constructor <------------------------------

        #region ---> Private Methods <------------------------------
        /// <summary>
        /// Any exception, logged and rethrown by SetCheckBox, is caught here and reported as false
        /// with the full exception text in aErrMsg.
        /// </summary>
        private bool LoadOptions(out string aErrMsg)
        {
            aErrMsg = "";

            try
            {
                TParaScan paraScan = TParaScan.Instance;

                SetCheckBox(chkSQLClassifi, paraScan.ReportJobSQLClassifi);

                SetCheckBox(chkSQLConversion, paraScan.ReportJobSQLConversion);

                SetCheckBox(chkSQLExecutionPlan, paraScan.ReportJobSQLExecutionPlan);

                SetCheckBox(chkSQLPosition, paraScan.ReportJobSQLPosition);

                SetCheckBox(chkSQLPA, paraScan.ReportJobSQLPARepository);

                SetCheckBox(chkSQLTemptable, paraScan.ReportJobSQLTemptableDependency);

                SetCheckBox(chkSQLText, paraScan.ReportJobSQLText);

                SetCheckBox(chkChartSQLClassification, paraScan.ReportJobChartSQLClassification);

                SetImageModeDisplayText();

                return true;
            }
            catch (Exception ex)
            {
                aErrMsg = ex.ToString();
                return false;
            }
        }

        private void SetImageModeDisplayText()
        {
            // Graph shows as greyscale, Both as full-range color, Raw as text only; any other
            // value leaves the designer default of full-range color.
            if (TParaScan.Instance.ResolutionJobReportImageModeSelectedValue.Value == TPlanImageMode.Graph)
                cmbImageMode.EditValue = "Graphic Mode (Greyscale)";
            else if (TParaScan.Instance.ResolutionJobReportImageModeSelectedValue.Value == TPlanImageMode.Both)
                cmbImageMode.EditValue = "Graphic Mode (Full-range Color)";
            else if (TParaScan.Instance.ResolutionJobReportImageModeSelectedValue.Value == TPlanImageMode.Raw)
                cmbImageMode.EditValue = "Text Only Mode";
        }

        private void SaveImageMode()
        {
            // The combo's text editor is hidden, so its text is one of the three list items; text
            // matching none of them leaves the stored mode unchanged.
            if (cmbImageMode.Text == "Graphic Mode (Greyscale)")
                TParaScan.Instance.ResolutionJobReportImageModeSelectedValue.Value = TPlanImageMode.Graph;
            else if (cmbImageMode.Text == "Graphic Mode (Full-range Color)")
                TParaScan.Instance.ResolutionJobReportImageModeSelectedValue.Value = TPlanImageMode.Both;
            else if (cmbImageMode.Text == "Text Only Mode")
                TParaScan.Instance.ResolutionJobReportImageModeSelectedValue.Value = TPlanImageMode.Raw;
        }

        private bool SetOptions(out string aErrMsg)
        {
            TBaseLogMessage.SendLog(LogCategory.Scanner, "Scanner - Scanned SQL Report Options : Set options.");
            try
            {
                TParaScan paraScan = TParaScan.Instance;

                paraScan.ReportJobSQLClassifi.Value = chkSQLClassifi.Checked;

                paraScan.ReportJobSQLConversion.Value = chkSQLConversion.Checked;

                paraScan.ReportJobSQLExecutionPlan.Value = chkSQLExecutionPlan.Checked;

                // Only the checkbox that applies to this job type is written, so the other type's
                // stored setting survives.
                if(chkSQLPosition.Enabled)
                    paraScan.ReportJobSQLPosition.Value = chkSQLPosition.Checked;

                if(chkSQLPA.Enabled)
                    paraScan.ReportJobSQLPARepository.Value = chkSQLPA.Checked;

                paraScan.ReportJobSQLTemptableDependency.Value = chkSQLTemptable.Checked;

                paraScan.ReportJobSQLText.Value = chkSQLText.Checked;

                paraScan.ReportJobChartSQLClassification.Value = chkChartSQLClassification.Checked;

                // Records whether this was a PA job, since chkSQLPA is enabled only for PA jobs.
                paraScan.ReportJobSelectedPA.Value = chkSQLPA.Enabled;

                SaveImageMode();

                aErrMsg = "";
                return true;
            }
            catch (System.Exception ex) 
            {
                TBaseLogMessage.SendException(LogCategory.Scanner, ex);
                aErrMsg = ex.Message;
                return false;
            }
        }

        private void SetCheckBox(CheckEdit aCheckBox, TParaBase.ChkProp aProperty)
        {
            try
            {
                aCheckBox.Checked = aProperty.Value;
            }
            catch (System.Exception ex)
            {
                TBaseLogMessage.SendException(LogCategory.Scanner, ex);
                throw;
            }
        }

        /// <summary>
        /// Looks only at direct children and ignores disabled checkboxes. Example: for a non-PA job
        /// where only PA Repository was stored as ticked, that box is disabled and cleared, so this
        /// returns false and OK starts disabled.
        /// </summary>
        private bool IsAtLeastOneSelected(System.Windows.Forms.Control.ControlCollection alstControl)
        {
            foreach (Control ctrl in alstControl)
            {
                if (ctrl is CheckEdit && ctrl.Enabled)
                {
                    CheckEdit checkctrl = (CheckEdit)ctrl;
                    if (checkctrl.Checked == true) return true;
                }
            }
            
            return false;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            string strErrorMsg="";
            
            // btnOk's DialogResult closes the dialog either way; this check only decides whether
            // the choices are written into TParaScan and then saved.
            if (IsAtLeastOneSelected(grpSQLDetails.Controls))
            {
                //Defect [TPT-930] The SetOption method should not be called unless the IsAtLeastOneSelected method returns true....
                SetOptions(out strErrorMsg);
                TParaScan.Instance.SaveJobReportOptions();
            }
        }

        private void AddEventForCheckEdit(System.Windows.Forms.Control.ControlCollection alstControl)
        {
            foreach (Control ctrl in alstControl)
            {
                var checkctrl = ctrl as CheckEdit;
                if (checkctrl != null && checkctrl.Enabled)
                {
                    var buttoncheckctrl = checkctrl;
                    // The lambda captures the collection, so every change rechecks all enabled
                    // checkboxes in the group.
                    buttoncheckctrl.CheckedChanged += (sender, e) => btnOk.Enabled = IsAtLeastOneSelected(alstControl);
                }
            }
        }

        private void chkSQLExecutionPlan_CheckedChanged(object sender, EventArgs e)
        {
            // The display mode only matters when execution plans are included, so the combo
            // follows this checkbox.
            cmbImageMode.Enabled = chkSQLExecutionPlan.Checked;
        }

        #endregion ---> Private Methods <------------------------------
    }
}
