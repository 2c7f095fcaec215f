// Stand-in for the layout persistence of DevExpress XtraGrid views (the vendor's library is not available here):
// a plain XML of each column's visibility, place, width, sorting and grouping, restored by column name.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    public partial class ColumnView
    {
        public void SaveLayoutToXml(string aFileName)
        {
            using (FileStream l = File.Create(aFileName))
                SaveLayoutToStream(l);
        }

        public void RestoreLayoutFromXml(string aFileName)
        {
            using (FileStream l = File.OpenRead(aFileName))
                RestoreLayoutFromStream(l);
        }

        /// <summary>
        /// The XML written here holds only each column's name, visible index, width, sort order,
        /// sort index and group index under a Layout element, unlike XtraGrid's own layout format,
        /// so layout files of the two cannot be read by each other.
        /// </summary>
        public void SaveLayoutToStream(Stream aStream)
        {
            XmlDocument d = new XmlDocument();
            XmlElement r = (XmlElement)d.AppendChild(d.CreateElement("Layout"));
            foreach (GridColumn c in Columns)
            {
                XmlElement e = (XmlElement)r.AppendChild(d.CreateElement("Column"));
                e.SetAttribute("Name", c.Name);
                e.SetAttribute("VisibleIndex", c.VisibleIndex.ToString());
                e.SetAttribute("Width", c.Width.ToString());
                e.SetAttribute("SortOrder", c.SortOrder.ToString());
                e.SetAttribute("SortIndex", c.SortIndex.ToString());
                e.SetAttribute("GroupIndex", c.GroupIndex.ToString());
            }
            d.Save(aStream);
        }

        // Columns the layout does not name keep their place after the named ones.
        public void RestoreLayoutFromStream(Stream aStream)
        {
            XmlDocument d = new XmlDocument();
            d.Load(aStream);
            SortedList<int, GridColumn> _lVisible = new SortedList<int, GridColumn>();
            SortedList<int, GridColumn> _lSorted = new SortedList<int, GridColumn>();
            List<GridColumn> _lOthers = new List<GridColumn>(FVisibleColumns);
            int _lGroupCount = 0;
            foreach (XmlElement e in d.DocumentElement.SelectNodes("Column"))
            {
                GridColumn c = null;
                foreach (GridColumn _lColumn in Columns)
                    if (_lColumn.Name == e.GetAttribute("Name"))
                        c = _lColumn;
                if (c == null)
                    continue;
                _lOthers.Remove(c);
                c.FWidth = int.Parse(e.GetAttribute("Width"));
                c.FSortOrder = (ColumnSortOrder)Enum.Parse(typeof(ColumnSortOrder), e.GetAttribute("SortOrder"));
                int i = int.Parse(e.GetAttribute("VisibleIndex"));
                if (i >= 0)
                    _lVisible[i] = c;
                i = int.Parse(e.GetAttribute("SortIndex"));
                if (i >= 0 && c.FSortOrder != ColumnSortOrder.None)
                    _lSorted[i] = c;
                if (int.Parse(e.GetAttribute("GroupIndex")) >= 0)
                    _lGroupCount++;
            }
            BeginDataUpdate();
            try
            {
                FVisibleColumns.Clear();
                FVisibleColumns.AddRange(_lVisible.Values);
                FVisibleColumns.AddRange(_lOthers);
                FSortColumns.Clear();
                FSortColumns.AddRange(_lSorted.Values);
                FGroupCount = _lGroupCount;
            }
            finally
            {
                EndDataUpdate();
            }
        }
    }
}
