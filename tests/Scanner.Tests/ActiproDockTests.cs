using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ActiproSoftware.UIStudio.Dock;
using Xunit;

namespace Scanner.Tests
{
    public class ActiproDockTests
    {
        [Fact]
        public void ToolWindowsDockInTheirHostAndTheLayoutIsRestored()
        {
            using (Form lForm = new Form { ClientSize = new Size(800, 600) })
            {
                // Built in the order the panel designers run.
                UserControl lHost = new UserControl { Dock = DockStyle.Fill };
                DockManager lManager = new DockManager(new Container());
                ToolWindow lExplorer = new ToolWindow { Key = "tlwExplorer", Text = "Scanner Explorer", DockManager = lManager };
                ToolWindow lJobs = new ToolWindow { Key = "tlwJobs", Text = "Jobs", DockManager = lManager };
                ToolWindowContainer lSide = new ToolWindowContainer { Name = "side", DockManager = lManager };
                Label lPage = new Label { Dock = DockStyle.Fill };
                TreeView lTree = new TreeView { Dock = DockStyle.Fill };
                ((ISupportInitialize)lManager).BeginInit();
                lManager.HostContainerControl = lHost;
                lExplorer.Controls.Add(lTree);
                lSide.Controls.Add(lExplorer);
                lSide.Controls.Add(lJobs);
                lSide.Dock = DockStyle.Left;
                lSide.Size = new Size(204, 600);
                lHost.Controls.Add(lPage);
                lHost.Controls.Add(lSide);
                ((ISupportInitialize)lManager).EndInit();
                lForm.Controls.Add(lHost);
                lForm.Show();
                Application.DoEvents();

                Assert.Same(lHost, lPage.Parent.Parent);
                Assert.Equal(new Rectangle(0, 0, 204, 600), lSide.Bounds);
                Assert.True(lPage.Parent.Left >= 204 && lPage.Parent.Right == 800 && lPage.Width > 500);
                Assert.True(lTree.Visible && lTree.Width > 0);
                Assert.False(lJobs.Visible);
                string lDefault = lManager.SaveToolWindowLayoutToString();

                lJobs.Activate();
                lExplorer.Visible = false;
                lSide.Dock = DockStyle.Right;
                lSide.Width = 300;
                string lChanged = lManager.SaveToolWindowLayoutToString();

                lManager.LoadToolWindowLayoutFromString(lDefault);
                Application.DoEvents();
                Assert.Equal(new Rectangle(0, 0, 204, 600), lSide.Bounds);
                Assert.True(lExplorer.Visible && lTree.Visible);
                Assert.Same(lExplorer, lSide.SelectedToolWindow);

                lManager.LoadToolWindowLayoutFromString(lChanged);
                Application.DoEvents();
                Assert.Equal(new Rectangle(500, 0, 300, 600), lSide.Bounds);
                Assert.Same(lJobs, lSide.SelectedToolWindow);
                Assert.True(lJobs.Visible);
                Assert.False(lExplorer.Visible);
            }
        }
    }
}
