/*
 * Loads and saves the layouts of dock managers, bar managers, banded grid views and vertical grids
 * as text files in the Layouts folder. Each public Load method hands Load a callback that applies
 * layout text to its control, and Load feeds it the saved file or else the resource default.
 * Controls that write layouts to streams go through a MemoryStream decoded as UTF-8, and ToStream
 * turns the text back into bytes for restoring. Bar layouts use an XML format built by
 * SaveBarManager and read back by LoadBarManager.
 */
using System;
using System.IO;
using System.Resources;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using ActiproSoftware.UIStudio.Dock;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraVerticalGrid;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// Layouts of dock managers, bars, grids and vertical grids, saved per user in the Layouts
    /// folder of the program's data folder. A layout with no saved file comes from the resource
    /// named like the file without ".xml"; with neither, the control keeps its designed layout.
    /// </summary>
    public static partial class SaveLoadLayout
    {
        static string LayoutFile(string aFileName)
        {
            return Path.Combine(TCommon.DataFolder, "Layouts", aFileName);
        }

        static void Load(ResourceManager aDefaults, string aFileName, Action<string> aApply)
        {
            string lFile = LayoutFile(aFileName);
            if (File.Exists(lFile))
            {
                // Only XmlException is caught, so any other error from reading the file or from
                // the apply callback reaches the caller.
                try
                {
                    aApply(File.ReadAllText(lFile));
                    return;
                }
                catch (XmlException)
                {
                    // An unreadable saved layout falls back to the default.
                }
            }
            // The resource key is the file name without its extension, e.g. "Main.xml" looks up
            // "Main". A missing or empty resource leaves the control as designed.
            string lDefault = aDefaults.GetString(Path.GetFileNameWithoutExtension(aFileName));
            if (!string.IsNullOrEmpty(lDefault))
                aApply(lDefault);
        }

        static void Save(string aFileName, string aLayout)
        {
            string lFile = LayoutFile(aFileName);
            // This creates the Layouts folder on the first save and does nothing if the folder
            // already exists.
            Directory.CreateDirectory(Path.GetDirectoryName(lFile));
            File.WriteAllText(lFile, aLayout);
        }

        // A layout that a control writes to a stream, kept as text.
        static void Save(string aFileName, Action<Stream> aWrite)
        {
            using (MemoryStream s = new MemoryStream())
            {
                aWrite(s);
                // The text is decoded as UTF-8 so that ToStream, which encodes it as UTF-8 again,
                // gives the control back the bytes it wrote.
                Save(aFileName, Encoding.UTF8.GetString(s.ToArray()));
            }
        }

        static Stream ToStream(string aLayout)
        {
            return new MemoryStream(Encoding.UTF8.GetBytes(aLayout));
        }

        public static void DeleteLayout(string aFileName)
        {
            // Once the file is gone, the next Load falls back to the resource default.
            string lFile = LayoutFile(aFileName);
            if (File.Exists(lFile))
                File.Delete(lFile);
        }

        public static void LoadDockManager(ResourceManager aDefaults, DockManager aDockManager, string aFileName)
        {
            Load(aDefaults, aFileName, aDockManager.LoadToolWindowLayoutFromString);
        }

        public static void SaveDockManager(DockManager aDockManager, string aFileName)
        {
            Save(aFileName, aDockManager.SaveToolWindowLayoutToString());
        }

        public static void LoadBandGridView(ResourceManager aDefaults, BandedGridView aView, string aFileName)
        {
            // The stream is disposed once the view has restored from it; the same applies in
            // LoadVGrid.
            Load(aDefaults, aFileName, l => { using (Stream s = ToStream(l)) aView.RestoreLayoutFromStream(s); });
        }

        public static void SaveBandGridView(BandedGridView aView, string aFileName)
        {
            Save(aFileName, aView.SaveLayoutToStream);
        }

        public static void LoadVGrid(ResourceManager aDefaults, VGridControl aGrid, string aFileName)
        {
            Load(aDefaults, aFileName, l => { using (Stream s = ToStream(l)) aGrid.RestoreLayoutFromStream(s); });
        }

        public static void SaveVGrid(VGridControl aGrid, string aFileName)
        {
            Save(aFileName, aGrid.SaveLayoutToStream);
        }

        /// <summary>
        /// A bar layout: per bar its visibility, per link of an item named in the layout how it is
        /// painted (with or without caption) and whether it begins a group.
        /// </summary>
        public static void LoadBarManager(ResourceManager aDefaults, BarManager aBarManager, string aFileName)
        {
            Load(aDefaults, aFileName, l =>
            {
                foreach (XElement lBar in XElement.Parse(l).Elements("Bar"))
                {
                    // Bars are matched by BarName. A bar in the text that the manager lacks is
                    // skipped, and a bar missing from the text keeps its current state.
                    Bar lTarget = aBarManager.Bars.Find(b => b.BarName == (string)lBar.Attribute("Name"));
                    if (lTarget == null)
                        continue;
                    // The explicit bool conversion throws if the Visible attribute is missing, and
                    // that error is not caught by Load.
                    lTarget.Visible = (bool)lBar.Attribute("Visible");
                    foreach (XElement lLink in lBar.Elements("Link"))
                    {
                        // Links are matched by their item's name, and only the first matching link
                        // on the bar is changed.
                        BarItemLink lItemLink = lTarget.ItemLinks.Find(k => k.Item.Name == (string)lLink.Attribute("Item"));
                        if (lItemLink == null)
                            continue;
                        // SaveBarManager stores PaintStyle by its enum name, e.g. "CaptionGlyph",
                        // which Enum.Parse reads back here.
                        lItemLink.PaintStyle = (BarItemPaintStyle)Enum.Parse(typeof(BarItemPaintStyle), (string)lLink.Attribute("PaintStyle"));
                        lItemLink.BeginGroup = (bool)lLink.Attribute("BeginGroup");
                    }
                }
            });
        }

        public static void SaveBarManager(BarManager aBarManager, string aFileName)
        {
            // Load never checks the BarLayout root name; it reads the Bar children of whatever
            // root it is given.
            XElement lRoot = new XElement("BarLayout");
            foreach (Bar lBar in aBarManager.Bars)
            {
                XElement lItem = new XElement("Bar", new XAttribute("Name", lBar.BarName), new XAttribute("Visible", lBar.Visible));
                foreach (BarItemLink lLink in lBar.ItemLinks)
                    lItem.Add(new XElement("Link", new XAttribute("Item", lLink.Item.Name), new XAttribute("PaintStyle", lLink.PaintStyle), new XAttribute("BeginGroup", lLink.BeginGroup)));
                lRoot.Add(lItem);
            }
            Save(aFileName, lRoot.ToString());
        }
    }
}
