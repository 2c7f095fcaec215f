// Stand-in for DevExpress XtraGrid columns (the vendor's library is not available here): a column names the
// field it shows and keeps its place, width, sorting and grouping in its view.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns
{
    public partial class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool AllowFocus { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AllowSize { get; set; } = true;
        public bool FixedWidth { get; set; }
        public bool ShowCaption { get; set; } = true;
        public bool ShowInCustomizationForm { get; set; } = true;
        public DefaultBoolean AllowGroup { get; set; }
        public DefaultBoolean AllowSort { get; set; }
    }

    public partial class GridColumn
    {
        internal ColumnView FView;
        internal int FWidth = 75;
        internal ColumnSortOrder FSortOrder;
        private bool FVisible;
        private int FVisibleIndex = -1;
        private int FGroupIndex = -1;
        private string FCaption = "";

        public string Name { get; set; } = "";
        public string FieldName { get; set; } = "";
        public object Tag { get; set; }
        public int ImageIndex { get; set; } = -1;
        public int MinWidth { get; set; }
        public RepositoryItem ColumnEdit { get; set; }
        public ColumnSortMode SortMode { get; set; }
        public ColumnFilterMode FilterMode { get; set; }
        public UnboundColumnType UnboundType { get; set; }
        public ShowButtonModeEnum ShowButtonMode { get; set; }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();

        public ColumnView View
        {
            get { return FView; }
        }

        public int AbsoluteIndex
        {
            get { return FView == null ? -1 : FView.Columns.IndexOf(this); }
        }

        public string Caption
        {
            get { return FCaption; }
            set { FCaption = value ?? ""; FView?.OnColumnChanged(); }
        }

        public int Width
        {
            get { return FWidth; }
            set { FWidth = value; FView?.OnColumnChanged(); }
        }

        public bool Visible
        {
            get { return FView == null ? FVisible : FView.FVisibleColumns.Contains(this); }
            set
            {
                FVisible = value;
                if (FView != null && value != Visible)
                    FView.SetVisibleIndex(this, value ? FView.FVisibleColumns.Count : -1);
            }
        }

        public int VisibleIndex
        {
            get { return FView == null ? (FVisible ? FVisibleIndex : -1) : FView.FVisibleColumns.IndexOf(this); }
            set
            {
                FVisible = value >= 0;
                FVisibleIndex = value;
                FView?.SetVisibleIndex(this, value);
            }
        }

        public ColumnSortOrder SortOrder
        {
            get { return FSortOrder; }
            set { FSortOrder = value; FView?.SetSortOrder(this, value); }
        }

        /// <summary>
        /// SortIndex can only be read in this stub, unlike XtraGrid, where it can also be set.
        /// </summary>
        public int SortIndex
        {
            get { return FView == null || FSortOrder == ColumnSortOrder.None ? -1 : FView.FSortColumns.IndexOf(this); }
        }

        public int GroupIndex
        {
            get { return FView == null ? FGroupIndex : FView.GetGroupIndex(this); }
            set
            {
                FGroupIndex = value;
                FView?.SetGroupIndex(this, value);
            }
        }

        internal bool IsUnbound
        {
            get { return UnboundType != UnboundColumnType.Bound; }
        }

        // Places the settings made before the column joined a view.
        internal void Attach(ColumnView aView)
        {
            FView = aView;
            if (FVisible)
                aView.SetVisibleIndex(this, FVisibleIndex < 0 ? aView.FVisibleColumns.Count : FVisibleIndex);
            if (FSortOrder != ColumnSortOrder.None)
                aView.SetSortOrder(this, FSortOrder);
            if (FGroupIndex >= 0)
                aView.SetGroupIndex(this, FGroupIndex);
        }

        public override string ToString()
        {
            return FCaption != "" ? FCaption : FieldName;
        }
    }

    public partial class GridColumnCollection : Collection<GridColumn>
    {
        private readonly ColumnView FView;

        public GridColumnCollection(ColumnView aView)
        {
            FView = aView;
        }

        public GridColumn this[string aFieldName]
        {
            get
            {
                foreach (GridColumn _lColumn in this)
                    if (_lColumn.FieldName == aFieldName)
                        return _lColumn;
                return null;
            }
        }

        public void AddRange(GridColumn[] aColumns)
        {
            foreach (GridColumn _lColumn in aColumns)
                Add(_lColumn);
        }

        protected override void InsertItem(int aIndex, GridColumn aItem)
        {
            base.InsertItem(aIndex, aItem);
            aItem.Attach(FView);
            FView.OnColumnChanged();
        }

        protected override void RemoveItem(int aIndex)
        {
            GridColumn l = this[aIndex];
            FView.SetVisibleIndex(l, -1);
            FView.SetSortOrder(l, ColumnSortOrder.None);
            base.RemoveItem(aIndex);
            l.FView = null;
        }
    }

    public partial class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn aColumn, ColumnSortOrder aSortOrder)
        {
            Column = aColumn;
            SortOrder = aSortOrder;
        }

        public GridColumn Column { get; }
        public ColumnSortOrder SortOrder { get; }
    }

    // The sorted columns of a view, grouped ones first.
    public partial class GridColumnSortInfoCollection
    {
        private readonly ColumnView FView;

        internal GridColumnSortInfoCollection(ColumnView aView)
        {
            FView = aView;
        }

        public int GroupCount
        {
            get { return FView.GroupCountCore; }
        }

        public int Count
        {
            get { return FView.FSortColumns.Count; }
        }

        public void AddRange(GridColumnSortInfo[] aInfos)
        {
            foreach (GridColumnSortInfo _lInfo in aInfos)
                _lInfo.Column.SortOrder = _lInfo.SortOrder;
        }

        public void Clear()
        {
            foreach (GridColumn _lColumn in new List<GridColumn>(FView.FSortColumns))
                _lColumn.SortOrder = ColumnSortOrder.None;
        }
    }
}
