namespace Quest.Tuning.SQLSvr.Scanner
{
    partial class frmScannedSQLReportOptions
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmScannedSQLReportOptions));
            this.grpSQLDetails = new DevExpress.XtraEditors.GroupControl();
            this.lblImageMode = new DevExpress.XtraEditors.LabelControl();
            this.cmbImageMode = new DevExpress.XtraEditors.ComboBoxEdit();
            this.chkChartSQLClassification = new DevExpress.XtraEditors.CheckEdit();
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
            ((System.ComponentModel.ISupportInitialize)(this.chkChartSQLClassification.Properties)).BeginInit();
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
            this.grpSQLDetails.Controls.Add(this.lblImageMode);
            this.grpSQLDetails.Controls.Add(this.cmbImageMode);
            this.grpSQLDetails.Controls.Add(this.chkChartSQLClassification);
            this.grpSQLDetails.Controls.Add(this.chkSQLPosition);
            this.grpSQLDetails.Controls.Add(this.chkSQLExecutionPlan);
            this.grpSQLDetails.Controls.Add(this.chkSQLPA);
            this.grpSQLDetails.Controls.Add(this.chkSQLTemptable);
            this.grpSQLDetails.Controls.Add(this.chkSQLClassifi);
            this.grpSQLDetails.Controls.Add(this.chkSQLConversion);
            this.grpSQLDetails.Controls.Add(this.chkSQLText);
            this.grpSQLDetails.Location = new System.Drawing.Point(10, 10);
            this.grpSQLDetails.Name = "grpSQLDetails";
            this.grpSQLDetails.Size = new System.Drawing.Size(431, 153);
            this.grpSQLDetails.TabIndex = 1;
            this.grpSQLDetails.Text = "Select the sections to be included in the report";
            // 
            // lblImageMode
            // 
            this.lblImageMode.Location = new System.Drawing.Point(197, 80);
            this.lblImageMode.Name = "lblImageMode";
            this.lblImageMode.Size = new System.Drawing.Size(67, 13);
            this.lblImageMode.TabIndex = 13;
            this.lblImageMode.Text = "Display Mode:";
            // 
            // cmbImageMode
            // 
            this.cmbImageMode.EditValue = "Graphic Mode (Full-range Color)";
            this.cmbImageMode.Location = new System.Drawing.Point(267, 78);
            this.cmbImageMode.Margin = new System.Windows.Forms.Padding(0);
            this.cmbImageMode.Name = "cmbImageMode";
            this.cmbImageMode.Properties.AllowFocused = false;
            this.cmbImageMode.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.cmbImageMode.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbImageMode.Properties.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.cmbImageMode.Properties.Appearance.Options.UseBackColor = true;
            this.cmbImageMode.Properties.Appearance.Options.UseFont = true;
            this.cmbImageMode.Properties.Appearance.Options.UseForeColor = true;
            this.cmbImageMode.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.Transparent;
            this.cmbImageMode.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbImageMode.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(159)))), ((int)(((byte)(198)))));
            this.cmbImageMode.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.cmbImageMode.Properties.AppearanceDisabled.Options.UseFont = true;
            this.cmbImageMode.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.cmbImageMode.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.cmbImageMode.Properties.Items.AddRange(new object[] {
            "Text Only Mode",
            "Graphic Mode (Greyscale)",
            "Graphic Mode (Full-range Color)"});
            this.cmbImageMode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cmbImageMode.Size = new System.Drawing.Size(158, 18);
            this.cmbImageMode.TabIndex = 4;
            // 
            // chkChartSQLClassification
            // 
            this.chkChartSQLClassification.EditValue = true;
            this.chkChartSQLClassification.Location = new System.Drawing.Point(9, 27);
            this.chkChartSQLClassification.Name = "chkChartSQLClassification";
            this.chkChartSQLClassification.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkChartSQLClassification.Properties.Appearance.Options.UseFont = true;
            this.chkChartSQLClassification.Properties.Caption = "Chart for SQL &Classification";
            this.chkChartSQLClassification.Size = new System.Drawing.Size(157, 19);
            this.chkChartSQLClassification.TabIndex = 0;
            // 
            // chkSQLPosition
            // 
            this.chkSQLPosition.EditValue = true;
            this.chkSQLPosition.Location = new System.Drawing.Point(9, 102);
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
            this.chkSQLExecutionPlan.Location = new System.Drawing.Point(177, 52);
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
            this.chkSQLPA.Location = new System.Drawing.Point(9, 127);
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
            this.chkSQLTemptable.Location = new System.Drawing.Point(9, 77);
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
            this.chkSQLClassifi.Location = new System.Drawing.Point(177, 102);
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
            this.chkSQLConversion.Location = new System.Drawing.Point(9, 52);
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
            this.chkSQLText.Location = new System.Drawing.Point(177, 27);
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
            this.pnlBottom.Location = new System.Drawing.Point(10, 162);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(431, 48);
            this.pnlBottom.TabIndex = 17;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(356, 13);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "Cancel";
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(275, 13);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 9;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // frmScannedSQLReportOptions
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(452, 209);
            this.Controls.Add(this.grpSQLDetails);
            this.Controls.Add(this.pnlBottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmScannedSQLReportOptions";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Scanned Job Report Options";
            ((System.ComponentModel.ISupportInitialize)(this.grpSQLDetails)).EndInit();
            this.grpSQLDetails.ResumeLayout(false);
            this.grpSQLDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbImageMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkChartSQLClassification.Properties)).EndInit();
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

        private DevExpress.XtraEditors.GroupControl grpSQLDetails;
        private DevExpress.XtraEditors.CheckEdit chkSQLTemptable;
        private DevExpress.XtraEditors.CheckEdit chkSQLClassifi;
        private DevExpress.XtraEditors.CheckEdit chkSQLConversion;
        private DevExpress.XtraEditors.CheckEdit chkSQLText;
        private DevExpress.XtraEditors.PanelControl pnlBottom;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.CheckEdit chkSQLPA;
        private DevExpress.XtraEditors.CheckEdit chkSQLExecutionPlan;
        private DevExpress.XtraEditors.CheckEdit chkSQLPosition;
        private DevExpress.XtraEditors.CheckEdit chkChartSQLClassification;
        private DevExpress.XtraEditors.LabelControl lblImageMode;
        private DevExpress.XtraEditors.ComboBoxEdit cmbImageMode;
    }
}
