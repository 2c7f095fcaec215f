namespace Quest.Tuning.SQLSvr.Scanner
{
    partial class ucGuidePage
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
            this.hlpGroupMagage = new System.Windows.Forms.HelpProvider();
            this.SuspendLayout();
            // 
            // ucGuidePage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ucGuidePage";
            this.Size = new System.Drawing.Size(851, 586);
            this.Load += new System.EventHandler(this.ucGuidePage_Load);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.HelpProvider hlpGroupMagage;
    }
}
