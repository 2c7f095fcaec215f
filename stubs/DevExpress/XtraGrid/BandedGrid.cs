// Stand-in for DevExpress XtraGrid banded views (the vendor's library is not available here): a banded view
// is a grid view whose shown columns are those of its bands, band after band.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    public partial class GridBandOptions
    {
        public bool ShowCaption { get; set; } = true;
        public bool AllowMove { get; set; } = true;
    }

    public partial class GridBand
    {
        public GridBand()
        {
            Columns = new GridBandColumnCollection(this);
        }

        public string Name { get; set; } = "";
        public string Caption { get; set; } = "";
        public int Width { get; set; } = 75;
        public int MinWidth { get; set; }
        public bool Visible { get; set; } = true;
        public GridBandOptions OptionsBand { get; } = new GridBandOptions();
        public GridBandColumnCollection Columns { get; }
        internal BandedGridView View { get; set; }
    }

    public partial class GridBandColumnCollection : Collection<BandedGridColumn>
    {
        private readonly GridBand FBand;

        internal GridBandColumnCollection(GridBand aBand)
        {
            FBand = aBand;
        }

        protected override void InsertItem(int aIndex, BandedGridColumn aItem)
        {
            aItem.OwnerBand?.Columns.Remove(aItem);
            base.InsertItem(aIndex, aItem);
            aItem.OwnerBand = FBand;
            FBand.View?.OnColumnChanged();
        }

        protected override void RemoveItem(int aIndex)
        {
            this[aIndex].OwnerBand = null;
            base.RemoveItem(aIndex);
        }
    }

    public partial class GridBandCollection : Collection<GridBand>
    {
        private readonly BandedGridView FView;

        internal GridBandCollection(BandedGridView aView)
        {
            FView = aView;
        }

        public void AddRange(GridBand[] aBands)
        {
            foreach (GridBand _lBand in aBands)
                Add(_lBand);
        }

        protected override void InsertItem(int aIndex, GridBand aItem)
        {
            base.InsertItem(aIndex, aItem);
            aItem.View = FView;
            FView.OnColumnChanged();
        }
    }

    public partial class BandedGridColumn : GridColumn
    {
        /// <summary>
        /// RowIndex is only stored in this stub and never read, so a band's columns are shown in
        /// one line, unlike AdvBandedGridView, which places them on rows by their RowIndex.
        /// </summary>
        public int RowIndex { get; set; }
        public GridBand OwnerBand { get; internal set; }
    }

    public partial class BandedGridView : GridView
    {
        public BandedGridView()
        {
            Bands = new GridBandCollection(this);
        }

        public GridBandCollection Bands { get; }

        // Visible columns of the visible bands, each band's in the order of their visible indexes.
        internal override List<GridColumn> GetShownColumns()
        {
            if (Bands.Count == 0)
                return base.GetShownColumns();
            List<GridColumn> l = new List<GridColumn>();
            foreach (GridBand _lBand in Bands)
            {
                if (!_lBand.Visible)
                    continue;
                foreach (GridColumn _lColumn in FVisibleColumns)
                    if (_lBand.Columns.Contains(_lColumn as BandedGridColumn))
                        l.Add(_lColumn);
            }
            return l;
        }
    }

    public partial class AdvBandedGridView : BandedGridView
    {
    }
}
