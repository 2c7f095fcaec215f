using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Quest.Tuning.SQLSvr.Scanner
{
    /// <summary>
    /// The workspace's status bar: three texts (TStatusBarID) and a running-work progress bar. The
    /// workspace calls it on the UI thread (through its own Invoke) and places it with On.
    /// </summary>
    public partial class ucSQLScannerStatusBar : UserControl
    {
        private readonly StatusStrip FStrip = new StatusStrip { Dock = DockStyle.Fill, SizingGrip = false };
        private readonly ToolStripStatusLabel[] FLabels = new ToolStripStatusLabel[3];
        private readonly ToolStripProgressBar FProgressBar = new ToolStripProgressBar { Style = ProgressBarStyle.Marquee, Visible = false };

        public ucSQLScannerStatusBar()
        {
            for (int i = 0; i < FLabels.Length; i++)
            {
                FLabels[i] = new ToolStripStatusLabel { TextAlign = System.Drawing.ContentAlignment.MiddleLeft };
                FStrip.Items.Add(FLabels[i]);
            }
            // The first text takes the room left, so the others and the bar sit at the right.
            FLabels[(int)TStatusBarID.First].Spring = true;
            FStrip.Items.Add(FProgressBar);
            Controls.Add(FStrip);
            Height = FStrip.Height;
        }

        /// <summary>
        /// Places the status bar in aPanel, filling it.
        /// </summary>
        public void On(PanelControl aPanel)
        {
            aPanel.Controls.Add(this);
        }

        public void SetDisplayText(TStatusBarID aLabelID, string aText)
        {
            FLabels[(int)aLabelID].Text = aText;
        }

        public void SetProgressbarVisible(bool aVisible)
        {
            FProgressBar.Visible = aVisible;
        }
    }
}
