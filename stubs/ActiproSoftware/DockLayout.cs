// Stand-in for ActiproSoftware Docking (the vendor's library is not available here): the tool window layout
// as plain XML (per container: dock side, size, selected window; per window: key, open, state), and the fill
// area in which the dock manager places its host's fill-docked controls.
using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using ActiproSoftware.UIStudio.Dock;

namespace ActiproSoftware.Docking
{
    internal static class TDockLayout
    {
        internal static XElement Save(DockManager aManager)
        {
            XElement lRoot = new XElement("ToolWindowLayout");
            foreach (DockContainer lContainer in aManager.FContainers)
            {
                XElement lItem = new XElement("Container", new XAttribute("Name", lContainer.Name),
                    new XAttribute("Dock", lContainer.Dock), new XAttribute("Size", lContainer.DockedExtent));
                if (lContainer.SelectedToolWindow != null)
                {
                    lItem.Add(new XAttribute("Selected", lContainer.SelectedToolWindow.Key));
                }
                foreach (ToolWindow lWindow in lContainer.Controls.OfType<ToolWindow>())
                {
                    lItem.Add(new XElement("ToolWindow", new XAttribute("Key", lWindow.Key),
                        new XAttribute("Open", lWindow.FOpen), new XAttribute("State", lWindow.FState)));
                }
                lRoot.Add(lItem);
            }
            return lRoot;
        }

        internal static void Load(DockManager aManager, XElement aRoot)
        {
            foreach (XElement lItem in aRoot.Elements("Container"))
            {
                DockContainer lContainer = aManager.FContainers.Find(c => c.Name == (string)lItem.Attribute("Name"));
                if (lContainer == null)
                {
                    continue;
                }
                DockStyle lDock = (DockStyle)Enum.Parse(typeof(DockStyle), (string)lItem.Attribute("Dock"));
                if (DockContainer.IsSide(lContainer) && lDock != DockStyle.Fill && lDock != DockStyle.None)
                {
                    lContainer.Dock = lDock;
                }
                int lIndex = 0;
                foreach (XElement lWindowItem in lItem.Elements("ToolWindow"))
                {
                    ToolWindow lWindow = aManager.FToolWindows.Find(w => w.Key == (string)lWindowItem.Attribute("Key"));
                    if (lWindow == null)
                    {
                        continue;
                    }
                    lWindow.FOpen = (bool)lWindowItem.Attribute("Open");
                    lWindow.FState = (ToolWindowState)Enum.Parse(typeof(ToolWindowState), (string)lWindowItem.Attribute("State"));
                    if (lWindow.Parent != lContainer)
                    {
                        lContainer.Controls.Add(lWindow);
                    }
                    lContainer.Controls.SetChildIndex(lWindow, lIndex++);
                }
                lContainer.FSavedExtent = 0;
                if (DockContainer.IsSide(lContainer))
                {
                    lContainer.Extent = (int)lItem.Attribute("Size");
                }
                if (lContainer is ToolWindowContainer lTools)
                {
                    lTools.FSlideOut = false;
                    lTools.SelectedToolWindow = aManager.FToolWindows.Find(w => w.Key != null && w.Key == (string)lItem.Attribute("Selected"));
                }
            }
        }
    }
}

namespace ActiproSoftware.Docking.WinForms
{
    internal class TDocumentArea : Panel
    {
        public TDocumentArea()
        {
            Dock = DockStyle.Fill;
        }
    }
}
