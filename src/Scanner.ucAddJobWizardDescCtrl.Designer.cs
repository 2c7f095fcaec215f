namespace Quest.Tuning.SQLSvr.Scanner
{
    partial class ucAddJobWizardDescCtrl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucAddJobWizardDescCtrl));
            this.chkShowDescAsFirstPage = new DevExpress.XtraEditors.CheckEdit();
            this.edtAddJobDesc = new DevExpress.XtraEditors.MemoEdit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowDescAsFirstPage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtAddJobDesc.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // chkShowDescAsFirstPage
            // 
            resources.ApplyResources(this.chkShowDescAsFirstPage, "chkShowDescAsFirstPage");
            this.chkShowDescAsFirstPage.Name = "chkShowDescAsFirstPage";
            this.chkShowDescAsFirstPage.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("chkShowDescAsFirstPage.Properties.Appearance.Font")));
            this.chkShowDescAsFirstPage.Properties.Appearance.Options.UseFont = true;
            this.chkShowDescAsFirstPage.Properties.Caption = resources.GetString("chkShowDescAsFirstPage.Properties.Caption");
            this.chkShowDescAsFirstPage.CheckStateChanged += new System.EventHandler(this.chkShowDescAsFirstPage_CheckStateChanged);
            // 
            // edtAddJobDesc
            // 
            resources.ApplyResources(this.edtAddJobDesc, "edtAddJobDesc");
            this.edtAddJobDesc.Name = "edtAddJobDesc";
            this.edtAddJobDesc.Properties.AllowFocused = false;
            this.edtAddJobDesc.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("edtAddJobDesc.Properties.Appearance.BackColor")));
            this.edtAddJobDesc.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("edtAddJobDesc.Properties.Appearance.Font")));
            this.edtAddJobDesc.Properties.Appearance.Options.UseBackColor = true;
            this.edtAddJobDesc.Properties.Appearance.Options.UseFont = true;
            this.edtAddJobDesc.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.edtAddJobDesc.Properties.ReadOnly = true;
            this.edtAddJobDesc.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.edtAddJobDesc.TabStop = false;
            // 
            // ucAddJobWizardDescCtrl
            // 
            this.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("ucAddJobWizardDescCtrl.Appearance.BackColor")));
            this.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.chkShowDescAsFirstPage);
            this.Controls.Add(this.edtAddJobDesc);
            this.Name = "ucAddJobWizardDescCtrl";
            ((System.ComponentModel.ISupportInitialize)(this.chkShowDescAsFirstPage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtAddJobDesc.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.CheckEdit chkShowDescAsFirstPage;
        private DevExpress.XtraEditors.MemoEdit edtAddJobDesc;
    }
}
