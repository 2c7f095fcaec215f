// Stand-in for ActiproSoftware UIStudio Dock (the vendor's library is not available here): the dock manager
// of a host control. EndInit places the host's side-docked containers with splitters and moves every other
// child into a fill area; the tool window layout is saved to and restored from a plain XML string.
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using ActiproSoftware.Docking;
using ActiproSoftware.Docking.WinForms;

namespace ActiproSoftware.ComponentModel
{
    public enum DefaultableBoolean
    {
        Default,
        True,
        False
    }
}

namespace ActiproSoftware.UIStudio.Dock
{
    public enum DocumentMdiStyle
    {
        Tabbed = 1,
        TabbedMdi = 2,
        TopTabbedMdiWithMdiCommands = 3
    }

    public enum ToolWindowState
    {
        Docked,
        AutoHide
    }

    public partial class DockManager : Component, ISupportInitialize
    {
        internal readonly List<ToolWindow> FToolWindows = new List<ToolWindow>();
        internal readonly List<DockContainer> FContainers = new List<DockContainer>();
        internal bool FInitialized;

        public DockManager(IContainer aContainer)
        {
            aContainer.Add(this);
        }

        public Control HostContainerControl { get; set; }
        /// <summary>
        /// DocumentMdiStyle, TabbedMdiTabImagesVisible, ToolWindowsCanClose and ToolWindowsCanFloat
        /// are only stored in this stub: the fill area is a plain panel with no document tabs and
        /// windows never float, whereas Actipro's manager uses them for tabbed MDI documents and
        /// floating or closable tool windows.
        /// </summary>
        public DocumentMdiStyle DocumentMdiStyle { get; set; }
        public ImageList ImageList { get; set; }
        public bool TabbedMdiTabImagesVisible { get; set; }
        public bool ToolWindowsCanClose { get; set; }
        public bool ToolWindowsCanFloat { get; set; }

        public IList<ToolWindow> ToolWindows
        {
            get { return FToolWindows.AsReadOnly(); }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            Control lHost = HostContainerControl;
            if (lHost == null || FInitialized)
            {
                return;
            }
            FInitialized = true;
            Panel lFill = new TDocumentArea();
            foreach (Control lChild in lHost.Controls.Cast<Control>().ToList())
            {
                if (!DockContainer.IsSide(lChild))
                {
                    lFill.Controls.Add(lChild);
                }
            }
            lHost.Controls.Add(lFill);
            lFill.BringToFront();
            foreach (DockContainerContainer lStack in FContainers.OfType<DockContainerContainer>())
            {
                lStack.Stack();
            }
            foreach (DockContainer lContainer in FContainers)
            {
                if (lContainer.Parent == lHost || lContainer.Parent is DockContainerContainer)
                {
                    lContainer.AddSplitter();
                }
            }
        }

        public string SaveToolWindowLayoutToString()
        {
            return TDockLayout.Save(this).ToString();
        }

        public void LoadToolWindowLayoutFromString(string aXml)
        {
            TDockLayout.Load(this, XElement.Parse(aXml));
        }
    }
}
