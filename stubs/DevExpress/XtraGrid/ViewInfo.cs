// Stand-in for DevExpress XtraGrid view infos and hit infos (the vendor's library is not available here):
// what lies under a point of the grid and where a cell is drawn, read from the grid control.
using System;
using System.Drawing;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public enum GridHitTest { None, Column, RowCell, Row, RowIndicator, EmptyRow }

    public partial class GridHitInfo
    {
        public Point HitPoint { get; set; }
        public GridView View { get; set; }
        public GridColumn Column { get; set; }
        public int RowHandle { get; set; } = GridControl.InvalidRowHandle;
        public GridHitTest HitTest { get; set; }

        public bool InRow
        {
            get { return HitTest == GridHitTest.RowCell || HitTest == GridHitTest.Row || HitTest == GridHitTest.RowIndicator; }
        }

        public bool InRowCell
        {
            get { return HitTest == GridHitTest.RowCell; }
        }

        public bool InColumn
        {
            get { return HitTest == GridHitTest.Column; }
        }

        public bool InGroupRow
        {
            get { return InRow && View != null && View.IsGroupRowHandle(RowHandle); }
        }
    }

    public partial class GridCellInfo
    {
        public GridCellInfo(int aRowHandle, GridColumn aColumn, Rectangle aBounds)
        {
            RowHandle = aRowHandle;
            Column = aColumn;
            Bounds = aBounds;
        }

        public int RowHandle { get; }
        public GridColumn Column { get; }
        public Rectangle Bounds { get; }
    }

    public partial class GridViewInfo
    {
        public GridViewInfo(GridView aView)
        {
            View = aView;
        }

        public GridView View { get; }

        public GridCellInfo GetGridCellInfo(int aRowHandle, GridColumn aColumn)
        {
            return new GridCellInfo(aRowHandle, aColumn, View.GetCellBounds(aRowHandle, aColumn));
        }

        public GridCellInfo GetGridCellInfo(GridHitInfo aHitInfo)
        {
            return GetGridCellInfo(aHitInfo.RowHandle, aHitInfo.Column);
        }
    }

    // The group row being drawn: its column and value, and the caption a CustomDrawGroupRow handler may change.
    public partial class GridGroupRowInfo
    {
        public GridGroupRowInfo(GridColumn aColumn, object aEditValue, int aRowHandle, int aLevel, string aGroupText)
        {
            Column = aColumn;
            EditValue = aEditValue;
            RowHandle = aRowHandle;
            Level = aLevel;
            GroupText = aGroupText;
        }

        public GridColumn Column { get; }
        public object EditValue { get; }
        public int RowHandle { get; }
        public int Level { get; }
        public string GroupText { get; set; }
    }
}
