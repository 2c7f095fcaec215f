using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Xunit;

namespace Scanner.Tests
{
    public class DevExpressEditorsBarsTests
    {
        [Fact]
        public void ClickOnABarButtonReachesItsItemClickUntilTheItemIsDisabled()
        {
            using (Form lForm = new Form { ClientSize = new Size(300, 200) })
            {
                // Set up as the panels' designers do.
                BarManager lManager = new BarManager(new Container());
                BarDockControl lTop = new BarDockControl { Dock = DockStyle.Top };
                Bar lBar = new Bar { BarName = "Tools", DockStyle = BarDockStyle.Top };
                BarButtonItem lDelete = new BarButtonItem { Caption = "Delete", Hint = "Delete selected groups", Id = 0 };
                BarButtonItem lReport = new BarButtonItem { Caption = "Report", Id = 1 };
                ((ISupportInitialize)lManager).BeginInit();
                lForm.Controls.Add(lTop);
                lManager.Bars.AddRange(new[] { lBar });
                lManager.DockControls.Add(lTop);
                lManager.Form = lForm;
                lManager.Items.AddRange(new BarItem[] { lDelete, lReport });
                lBar.LinksPersistInfo.AddRange(new[] { new LinkPersistInfo(lDelete, true), new LinkPersistInfo(lReport) });
                List<string> lClicks = new List<string>();
                lDelete.ItemClick += (s, e) => lClicks.Add(e.Item.Caption);
                ((ISupportInitialize)lManager).EndInit();
                lForm.Show();
                Application.DoEvents();

                ToolStrip lStrip = lTop.Controls.OfType<ToolStrip>().Single();
                ToolStripItem lButton = lStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == "Delete");
                Assert.Equal("Delete selected groups", lButton.ToolTipText);
                lButton.PerformClick();
                Assert.Equal(new[] { "Delete" }, lClicks);

                lDelete.Enabled = false;
                Assert.False(lButton.Enabled);
                lButton.PerformClick();
                Assert.Single(lClicks);
            }
        }
    }
}
