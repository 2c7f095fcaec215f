/*
 * Preference page that copies scan options between the TParaScan singleton and checkboxes and a
 * spin edit inherited from ucPrefBaseScanOpt. LoadSetting fills the controls from the singleton,
 * while SaveSetting writes them back, persists them with SaveValuestoReg and then raises
 * ChangeSQLLevelChartData. Both methods catch any exception, return false and pass the exception
 * text out through aErrMsg rather than throwing.
 */
using DevExpress.XtraEditors;
using Quest.Tuning.SQLSvr.Common;
using System;
using System.ComponentModel;
namespace Quest.Tuning.SQLSvr.Scanner
{
    public class ucPrefScanOpt : ucPrefBaseScanOpt
    {
        public delegate void ChangeChartDataHandler();
        /// <summary>
        /// Raised only by SaveSetting, after the values have been persisted; it has no arguments,
        /// so handlers must read the new settings from TParaScan.
        /// </summary>
        public event ChangeChartDataHandler ChangeSQLLevelChartData;

        private IContainer components;

        public ucPrefScanOpt()
        {
            this.InitializeComponent();
        }
        
        /// <summary>
        /// Returns true with an empty aErrMsg on success; a failure part way through can leave some
        /// controls already updated.
        /// </summary>
        public override bool LoadSetting(out string aErrMsg)
        {
            try
            {
                TParaScan LoadScan = TParaScan.Instance;
                base.SetCheckBox(this.chkScanJob, LoadScan.ScanJob);
                base.SetCheckBox(this.chkSkipComment, LoadScan.SkipComment);
                base.SetCheckBox(this.chkMatchKeyWord, LoadScan.MatchKeyWord);
                base.SetCheckBox(this.chkSkipTables, LoadScan.SkipTables);
                base.SetCheckBox(this.chkCreateTempTable, LoadScan.CreateTempTable);
                base.SetCheckBox(this.chkDataInclude, LoadScan.DataInclude);
                base.SetCheckBox(this.chkOverrideTempTable, LoadScan.OverrideTempTable);
                base.SetCheckBox(this.chkOverrideUserTempTable, LoadScan.OverrideUserTempTable);
                base.SetSpinEdit(this.speNumOfSkipChar, LoadScan.NumOfSkipChar);
                // The data-include and both override-temp-table options are enabled only while
                // create-temp-table is checked, matching the loaded value.
                this.chkDataInclude.Enabled = this.chkCreateTempTable.Checked;
                this.chkOverrideTempTable.Enabled = this.chkCreateTempTable.Checked;
                this.chkOverrideUserTempTable.Enabled = this.chkCreateTempTable.Checked;
                // The skip-character editor is filled through the base class property, not through
                // SetCheckBox or SetSpinEdit.
                base.SkipCharacterEditorValue = TParaScan.Instance.ContinChar;
                aErrMsg = "";
                return true;
            }
            catch (Exception ErrExp)
            {
                aErrMsg = ErrExp.ToString();
                return false;
            }
        }
        
        /// <summary>
        /// Control values are copied into the singleton's setting objects before anything is
        /// persisted.
        /// </summary>
        public override bool SaveSetting(out string aErrMsg)
        {
            try
            {
                TParaScan SaveScan = TParaScan.Instance;
                SaveScan.ScanJob.Value = this.chkScanJob.Checked;
                SaveScan.SkipComment.Value = this.chkSkipComment.Checked;
                SaveScan.MatchKeyWord.Value = this.chkMatchKeyWord.Checked;
                SaveScan.SkipTables.Value = this.chkSkipTables.Checked;
                SaveScan.NumOfSkipChar.Value = this.speNumOfSkipChar.Value;
                SaveScan.CreateTempTable.Value = this.chkCreateTempTable.Checked;
                SaveScan.DataInclude.Value = this.chkDataInclude.Checked;
                SaveScan.OverrideTempTable.Value = this.chkOverrideTempTable.Checked;
                SaveScan.OverrideUserTempTable.Value = this.chkOverrideUserTempTable.Checked;
                // Assigned before SaveValuestoReg runs, together with the other fields.
                TParaScan.Instance.ContinChar = base.SkipCharacterEditorValue;

                SaveScan.SaveValuestoReg();

                aErrMsg = "";

                // change SQL level chart data
                if (ChangeSQLLevelChartData != null)
                {
                    // An exception thrown by a handler lands in the catch below, so SaveSetting
                    // returns false even though the settings were already saved.
                    ChangeSQLLevelChartData();
                }
                return true;
            }
            catch (Exception ErrExp)
            {
                aErrMsg = ErrExp.ToString();
                return false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout and fonts come from the resource file, and the scan option controls are set up by
        /// the base class.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ucPrefScanOpt));
            ((ISupportInitialize)(this.grpContent)).BeginInit();
            ((ISupportInitialize)(this.pnlSpace)).BeginInit();
            this.SuspendLayout();
            // 
            // grpContent
            // 
            resources.ApplyResources(this.grpContent, "grpContent");
            // 
            // pnlSpace
            // 
            this.pnlSpace.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("pnlSpace.Appearance.Font")));
            this.pnlSpace.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.pnlSpace, "pnlSpace");
            // 
            // ucPrefScanOpt
            // 
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ucPrefScanOpt.Appearance.Font")));
            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.Name = "ucPrefScanOpt";
            ((ISupportInitialize)(this.grpContent)).EndInit();
            ((ISupportInitialize)(this.pnlSpace)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
