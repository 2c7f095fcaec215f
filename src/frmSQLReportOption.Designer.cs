using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Quest.Tuning.SQLSvr.Scanner
{
    public class frmSQLReportOption : Quest.Tuning.Common.BaseXtraForm
    {
        private bool blnIsPAJob;
        #region Controls

        private System.ComponentModel.IContainer components = null;

        private GroupControl grpSQLDetails;
        private CheckEdit chkSQLTemptable;
        private CheckEdit chkSQLClassifi;
        private CheckEdit chkSQLConversion;
        private CheckEdit chkSQLText;
        private PanelControl pnlBottom;
        private SimpleButton btnCancel;
        private SimpleButton btnOk;
        private CheckEdit chkSQLPA;
        private CheckEdit chkSQLExecutionPlan;
        private CheckEdit chkSQLPosition;
        private LabelControl lblImageMode;
        private ComboBoxEdit cmbImageMode;
        #endregion
        
        #region Constructor

        public frmSQLReportOption(Quest.Tuning.SQLSvr.Common.TCommonScanJobType aJobType)
        {
            InitializeComponent();

            if (aJobType != Quest.Tuning.SQLSvr.Common.TCommonScanJobType.ScanJobType_QuestPARepository)
                blnIsPAJob = false;
            else
                blnIsPAJob = true;

            string lstrErrMsg;
            LoadOptions(out lstrErrMsg);

            chkSQLPosition.Enabled = !blnIsPAJob;
            chkSQLPA.Enabled = blnIsPAJob;
            cmbImageMode.Enabled = chkSQLExecutionPlan.Checked;
            if (!blnIsPAJob)
                chkSQLPA.Checked = false;
            else
                chkSQLPosition.Checked = false;

            AddEventForCheckEdit(grpSQLDetails.Controls);
            btnOk.Enabled = IsAtLeastOneSelected(grpSQLDetails.Controls);
        }

        #endregion

        #region LoadOptions()

        private bool LoadOptions(out string aErrMsg)
        {
            aErrMsg = "";
            try
            {
                TParaScan lclsPara = TParaScan.Instance;
                SetCheckBox(chkSQLClassifi,        TParaScan.Instance.ReportSQLSQLClassifi        );
                SetCheckBox(chkSQLConversion,      TParaScan.Instance.ReportSQLSQLConversion      );
                SetCheckBox(chkSQLExecutionPlan,   TParaScan.Instance.ReportSQLSQLExecutionPlan   );
                SetCheckBox(chkSQLPosition,        TParaScan.Instance.ReportSQLSQLPosition        );
                SetCheckBox(chkSQLPA,              TParaScan.Instance.ReportSQLSQLPARepository    );
                SetCheckBox(chkSQLTemptable,       TParaScan.Instance.ReportSQLSQLTemptableDependency);
                SetCheckBox(chkSQLText,            TParaScan.Instance.ReportSQLSQLText            );
                SetImageModeDisplayText();
            }
            catch (System.Exception lclsException)
            {
                aErrMsg = lclsException.ToString();
                return false;
            }
            return true;
        }
        private void SetImageModeDisplayText()
        {
            if (TParaScan.Instance.ResolutionSQLReportImageModeSelectedValue.Value == Quest.Tuning.Common.TPlanImageMode.Graph)
                cmbImageMode.EditValue = "Graphic Mode (Greyscale)";
            else if (TParaScan.Instance.ResolutionSQLReportImageModeSelectedValue.Value == Quest.Tuning.Common.TPlanImageMode.Both)
                cmbImageMode.EditValue = "Graphic Mode (Full-range Color)";
            else if (TParaScan.Instance.ResolutionSQLReportImageModeSelectedValue.Value == Quest.Tuning.Common.TPlanImageMode.Raw)
                cmbImageMode.EditValue = "Text Only Mode";
        }

        private void SaveImageMode()
        {
            if (cmbImageMode.Text == "Graphic Mode (Greyscale)")
                TParaScan.Instance.ResolutionSQLReportImageModeSelectedValue.Value = Quest.Tuning.Common.TPlanImageMode.Graph;
            else if (cmbImageMode.Text == "Graphic Mode (Full-range Color)")
                TParaScan.Instance.ResolutionSQLReportImageModeSelectedValue.Value = Quest.Tuning.Common.TPlanImageMode.Both;
            else if (cmbImageMode.Text == "Text Only Mode")
                TParaScan.Instance.ResolutionSQLReportImageModeSelectedValue.Value = Quest.Tuning.Common.TPlanImageMode.Raw;
        }

        #endregion

        #region SetOptions()

        private bool SetOptions(out string aErrMsg)
        {
            Quest.Tuning.Common.Business.DebugLog.TBaseLogMessage.
                SendLog(Quest.Tuning.Common.Business.DebugLog.LogCategory.Scanner, "Scanner - SQL Report Options : Set options.");
            try
            {
                TParaScan.Instance.ReportSQLSQLClassifi.Value = chkSQLClassifi.Checked;
                TParaScan.Instance.ReportSQLSQLConversion.Value = chkSQLConversion.Checked;
                TParaScan.Instance.ReportSQLSQLExecutionPlan.Value = chkSQLExecutionPlan.Checked;

                if (chkSQLPosition.Enabled)
                    TParaScan.Instance.ReportSQLSQLPosition.Value = chkSQLPosition.Checked;

                if (chkSQLPA.Enabled)
                    TParaScan.Instance.ReportSQLSQLPARepository.Value = chkSQLPA.Checked;

                TParaScan.Instance.ReportSQLSQLTemptableDependency.Value = chkSQLTemptable.Checked;
                TParaScan.Instance.ReportSQLSQLText.Value = chkSQLText.Checked;
                TParaScan.Instance.ReportSQLSelectedPA.Value = chkSQLPA.Enabled;
                SaveImageMode();
                aErrMsg = "";
                return true;
            }
            catch (System.Exception lclsException)
            {
                Quest.Tuning.Common.Business.DebugLog.TBaseLogMessage.
                    SendException(Quest.Tuning.Common.Business.DebugLog.LogCategory.Scanner, lclsException);
                aErrMsg = lclsException.Message;
                return false;
            }
        }
        
        #endregion

        #region SetCheckBox()

        private void SetCheckBox(CheckEdit aCheckBox, Quest.Tuning.Preferences.TParaBase.ChkProp aProperty)
        {
            try
            {
                aCheckBox.Checked = aProperty.Value;
            }
            catch (System.Exception lclsException)
            {
                Quest.Tuning.Common.Business.DebugLog.TBaseLogMessage.SendException(Quest.Tuning.Common.Business.DebugLog.LogCategory.Scanner, lclsException);
                throw;
            }
        }
        #endregion

        #region IsAtLeastOneSelected()

        private bool IsAtLeastOneSelected(global::System.Windows.Forms.Control.ControlCollection alstControl)
        {
            foreach (Control lobj in alstControl)
            {
                if (lobj is CheckEdit)
                {
                    if ((lobj as CheckEdit).Enabled && (lobj as CheckEdit).Checked)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        #endregion

        #region btnOk_Click()

        private void btnOk_Click(object sender, System.EventArgs e)
        {
            string lstrErrMsg = "";
            if (IsAtLeastOneSelected(grpSQLDetails.Controls))
            {
                SetOptions(out lstrErrMsg);
                TParaScan.Instance.SaveSQLReportOptions();
            }
        }

        #endregion
        #region Control Events

        private void AddEventForCheckEdit(global::System.Windows.Forms.Control.ControlCollection alstControl)
        {
            foreach (Control lobj in alstControl)
            {
                CheckEdit lchkBox = lobj as CheckEdit;
                if (lchkBox != null && lchkBox.Enabled)
                {
                    lchkBox.CheckedChanged += (sender, e) => btnOk.Enabled = IsAtLeastOneSelected(alstControl);
                }
            }   
        }

        private void chkSQLExecutionPlan_CheckedChanged(object sender, System.EventArgs e)
        {
            cmbImageMode.Enabled = chkSQLExecutionPlan.Checked;
        }
        #endregion
        #region Dispose()

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region InitializeComponent()
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSQLReportOption));
            this.grpSQLDetails = new DevExpress.XtraEditors.GroupControl();
            this.cmbImageMode = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblImageMode = new DevExpress.XtraEditors.LabelControl();
            this.chkSQLPosition = new DevExpress.XtraEditors.CheckEdit();
            this.chkSQLExecutionPlan = new DevExpress.XtraEditors.CheckEdit();
            this.chkSQLPA = new DevExpress.XtraEditors.CheckEdit();
            this.chkSQLTemptable = new DevExpress.XtraEditors.CheckEdit();
            this.chkSQLClassifi = new DevExpress.XtraEditors.CheckEdit();
            this.chkSQLConversion = new DevExpress.XtraEditors.CheckEdit();
            this.chkSQLText = new DevExpress.XtraEditors.CheckEdit();
            this.pnlBottom = new DevExpress.XtraEditors.PanelControl();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.grpSQLDetails)).BeginInit();
            this.grpSQLDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbImageMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSQLPosition.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSQLExecutionPlan.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSQLPA.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSQLTemptable.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSQLClassifi.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSQLConversion.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSQLText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).BeginInit();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpSQLDetails
            // 
            this.grpSQLDetails.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpSQLDetails.Appearance.Options.UseFont = true;
            this.grpSQLDetails.Controls.Add(this.cmbImageMode);
            this.grpSQLDetails.Controls.Add(this.lblImageMode);
            this.grpSQLDetails.Controls.Add(this.chkSQLPosition);
            this.grpSQLDetails.Controls.Add(this.chkSQLExecutionPlan);
            this.grpSQLDetails.Controls.Add(this.chkSQLPA);
            this.grpSQLDetails.Controls.Add(this.chkSQLTemptable);
            this.grpSQLDetails.Controls.Add(this.chkSQLClassifi);
            this.grpSQLDetails.Controls.Add(this.chkSQLConversion);
            this.grpSQLDetails.Controls.Add(this.chkSQLText);
            this.grpSQLDetails.Location = new System.Drawing.Point(10, 10);
            this.grpSQLDetails.Name = "grpSQLDetails";
            this.grpSQLDetails.Size = new System.Drawing.Size(409, 128);
            this.grpSQLDetails.TabIndex = 1;
            this.grpSQLDetails.Text = "Select the sections to be included in the report";
            // 
            // cmbImageMode
            // 
            this.cmbImageMode.EditValue = "Graphic Mode (Full-range Color)";
            this.cmbImageMode.Location = new System.Drawing.Point(99, 79);
            this.cmbImageMode.Margin = new System.Windows.Forms.Padding(0);
            this.cmbImageMode.Name = "cmbImageMode";
            this.cmbImageMode.Properties.AllowFocused = false;
            this.cmbImageMode.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.cmbImageMode.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbImageMode.Properties.Appearance.ForeColor = global::System.Drawing.Color.Blue;
            this.cmbImageMode.Properties.Appearance.Options.UseBackColor = true;
            this.cmbImageMode.Properties.Appearance.Options.UseFont = true;
            this.cmbImageMode.Properties.Appearance.Options.UseForeColor = true;
            this.cmbImageMode.Properties.AppearanceDisabled.BackColor = global::System.Drawing.Color.Transparent;
            this.cmbImageMode.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbImageMode.Properties.AppearanceDisabled.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(159)))), ((int)(((byte)(198)))));
            this.cmbImageMode.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.cmbImageMode.Properties.AppearanceDisabled.Options.UseFont = true;
            this.cmbImageMode.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.cmbImageMode.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.cmbImageMode.Properties.Items.AddRange(new object[] {
            "Text Only Mode",
            "Graphic Mode (Greyscale)",
            "Graphic Mode (Full-range Color)"});
            this.cmbImageMode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbImageMode.Size = new System.Drawing.Size(163, 18);
            this.cmbImageMode.TabIndex = 4;
            // 
            // lblImageMode
            // 
            this.lblImageMode.Location = new System.Drawing.Point(29, 81);
            this.lblImageMode.Name = "lblImageMode";
            this.lblImageMode.Size = new System.Drawing.Size(67, 13);
            this.lblImageMode.TabIndex = 11;
            this.lblImageMode.Text = "Display Mode:";
            // 
            // chkSQLPosition
            // 
            this.chkSQLPosition.EditValue = true;
            this.chkSQLPosition.Location = new System.Drawing.Point(262, 78);
            this.chkSQLPosition.Name = "chkSQLPosition";
            this.chkSQLPosition.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSQLPosition.Properties.Appearance.Options.UseFont = true;
            this.chkSQLPosition.Properties.Caption = "SQL &Position";
            this.chkSQLPosition.Size = new System.Drawing.Size(120, 19);
            this.chkSQLPosition.TabIndex = 6;
            // 
            // chkSQLExecutionPlan
            // 
            this.chkSQLExecutionPlan.EditValue = true;
            this.chkSQLExecutionPlan.Location = new System.Drawing.Point(9, 53);
            this.chkSQLExecutionPlan.Name = "chkSQLExecutionPlan";
            this.chkSQLExecutionPlan.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSQLExecutionPlan.Properties.Appearance.Options.UseFont = true;
            this.chkSQLExecutionPlan.Properties.Caption = "&Execution Plan";
            this.chkSQLExecutionPlan.Size = new System.Drawing.Size(120, 19);
            this.chkSQLExecutionPlan.TabIndex = 3;
            this.chkSQLExecutionPlan.CheckedChanged += new System.EventHandler(this.chkSQLExecutionPlan_CheckedChanged);
            // 
            // chkSQLPA
            // 
            this.chkSQLPA.EditValue = true;
            this.chkSQLPA.Location = new System.Drawing.Point(262, 103);
            this.chkSQLPA.Name = "chkSQLPA";
            this.chkSQLPA.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSQLPA.Properties.Appearance.Options.UseFont = true;
            this.chkSQLPA.Properties.Caption = "PA &Repository";
            this.chkSQLPA.Size = new System.Drawing.Size(120, 19);
            this.chkSQLPA.TabIndex = 8;
            // 
            // chkSQLTemptable
            // 
            this.chkSQLTemptable.EditValue = true;
            this.chkSQLTemptable.Location = new System.Drawing.Point(262, 53);
            this.chkSQLTemptable.Name = "chkSQLTemptable";
            this.chkSQLTemptable.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSQLTemptable.Properties.Appearance.Options.UseFont = true;
            this.chkSQLTemptable.Properties.Caption = "Temp Table &Dependency";
            this.chkSQLTemptable.Size = new System.Drawing.Size(140, 19);
            this.chkSQLTemptable.TabIndex = 5;
            // 
            // chkSQLClassifi
            // 
            this.chkSQLClassifi.EditValue = true;
            this.chkSQLClassifi.Location = new System.Drawing.Point(9, 103);
            this.chkSQLClassifi.Name = "chkSQLClassifi";
            this.chkSQLClassifi.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSQLClassifi.Properties.Appearance.Options.UseFont = true;
            this.chkSQLClassifi.Properties.Caption = "SQL Classi&fication";
            this.chkSQLClassifi.Size = new System.Drawing.Size(120, 19);
            this.chkSQLClassifi.TabIndex = 7;
            // 
            // chkSQLConversion
            // 
            this.chkSQLConversion.EditValue = true;
            this.chkSQLConversion.Location = new System.Drawing.Point(262, 28);
            this.chkSQLConversion.Name = "chkSQLConversion";
            this.chkSQLConversion.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSQLConversion.Properties.Appearance.Options.UseFont = true;
            this.chkSQLConversion.Properties.Caption = "SQL Con&version";
            this.chkSQLConversion.Size = new System.Drawing.Size(120, 19);
            this.chkSQLConversion.TabIndex = 2;
            // 
            // chkSQLText
            // 
            this.chkSQLText.EditValue = true;
            this.chkSQLText.Location = new System.Drawing.Point(9, 28);
            this.chkSQLText.Name = "chkSQLText";
            this.chkSQLText.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSQLText.Properties.Appearance.Options.UseFont = true;
            this.chkSQLText.Properties.Caption = "SQL &Text";
            this.chkSQLText.Size = new System.Drawing.Size(120, 19);
            this.chkSQLText.TabIndex = 1;
            // 
            // pnlBottom
            // 
            this.pnlBottom.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlBottom.Controls.Add(this.btnCancel);
            this.pnlBottom.Controls.Add(this.btnOk);
            this.pnlBottom.Location = new System.Drawing.Point(10, 138);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(409, 48);
            this.pnlBottom.TabIndex = 17;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Appearance.Options.UseFont = true;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(334, 13);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "Cancel";
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOk.Appearance.Options.UseFont = true;
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(253, 13);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 9;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // frmSQLReportOption
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(429, 186);
            this.Controls.Add(this.grpSQLDetails);
            this.Controls.Add(this.pnlBottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSQLReportOption";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Selected SQLs Report Options";
            ((System.ComponentModel.ISupportInitialize)(this.grpSQLDetails)).EndInit();
            this.grpSQLDetails.ResumeLayout(false);
            this.grpSQLDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbImageMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSQLPosition.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSQLExecutionPlan.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSQLPA.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSQLTemptable.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSQLClassifi.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSQLConversion.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSQLText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
