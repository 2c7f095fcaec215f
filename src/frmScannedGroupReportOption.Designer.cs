namespace Quest.Tuning.SQLSvr.Scanner
{
    partial class frmScannedGroupReportOption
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
            this.grpGroupSections = new DevExpress.XtraEditors.GroupControl();
            this.chkJobStatus = new DevExpress.XtraEditors.CheckEdit();
            this.chkSQLClassification = new DevExpress.XtraEditors.CheckEdit();
            this.chkJobType = new DevExpress.XtraEditors.CheckEdit();
            this.pnlBottom = new DevExpress.XtraEditors.PanelControl();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.grpGroupSections.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkJobStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSQLClassification.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkJobType.Properties)).BeginInit();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpGroupSections
            // 
            this.grpGroupSections.Controls.Add(this.chkJobStatus);
            this.grpGroupSections.Controls.Add(this.chkSQLClassification);
            this.grpGroupSections.Controls.Add(this.chkJobType);
            this.grpGroupSections.Location = new System.Drawing.Point(10, 10);
            this.grpGroupSections.Name = "grpGroupSections";
            this.grpGroupSections.Size = new System.Drawing.Size(330, 110);
            this.grpGroupSections.TabIndex = 0;
            this.grpGroupSections.Text = "Select the sections to be included in the report";
            // 
            // chkJobStatus
            // 
            this.chkJobStatus.Location = new System.Drawing.Point(9, 27);
            this.chkJobStatus.Name = "chkJobStatus";
            this.chkJobStatus.Properties.Caption = "Jobs by &Status";
            this.chkJobStatus.Size = new System.Drawing.Size(300, 19);
            this.chkJobStatus.TabIndex = 1;
            // 
            // chkSQLClassification
            // 
            this.chkSQLClassification.Location = new System.Drawing.Point(9, 52);
            this.chkSQLClassification.Name = "chkSQLClassification";
            this.chkSQLClassification.Properties.Caption = "SQL by &Classification";
            this.chkSQLClassification.Size = new System.Drawing.Size(300, 19);
            this.chkSQLClassification.TabIndex = 2;
            // 
            // chkJobType
            // 
            this.chkJobType.Location = new System.Drawing.Point(9, 77);
            this.chkJobType.Name = "chkJobType";
            this.chkJobType.Properties.Caption = "Jobs and SQL by Job &Type";
            this.chkJobType.Size = new System.Drawing.Size(300, 19);
            this.chkJobType.TabIndex = 3;
            // 
            // pnlBottom
            // 
            this.pnlBottom.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlBottom.Controls.Add(this.btnCancel);
            this.pnlBottom.Controls.Add(this.btnOk);
            this.pnlBottom.Location = new System.Drawing.Point(10, 120);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(330, 48);
            this.pnlBottom.TabIndex = 4;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(255, 13);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(174, 13);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 5;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // frmScannedGroupReportOption
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(350, 168);
            this.Controls.Add(this.grpGroupSections);
            this.Controls.Add(this.pnlBottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmScannedGroupReportOption";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Group Summary Report Options";
            this.grpGroupSections.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkJobStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSQLClassification.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkJobType.Properties)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.GroupControl grpGroupSections;
        private DevExpress.XtraEditors.CheckEdit chkJobStatus;
        private DevExpress.XtraEditors.CheckEdit chkSQLClassification;
        private DevExpress.XtraEditors.CheckEdit chkJobType;
        private DevExpress.XtraEditors.PanelControl pnlBottom;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOk;
    }
}
