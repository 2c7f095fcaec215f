using DevExpress.XtraGrid.Views.BandedGrid;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// The program's banded grid view: a layout restore bracketed into one data update, and the
    /// data row that was focused before the current focus change.
    /// </summary>
    public partial class DevExpressAdvBandedGridView : AdvBandedGridView
    {
        public partial class TPreviousFocusedInfo
        {
            /// <summary>Data source index of the row focused before the change being handled; -1 for none.</summary>
            public int DataSourceRowIndexByFocused = -1;
        }

        public TPreviousFocusedInfo PreviousFocusedInfo { get; } = new TPreviousFocusedInfo();

        public void BeginRestoreLayout()
        {
            BeginDataUpdate();
        }

        public void EndRestroeLayout()
        {
            EndDataUpdate();
        }

        protected override void RaiseFocusedRowChanged(int aPrevFocusedRowHandle, int aFocusedRowHandle)
        {
            base.RaiseFocusedRowChanged(aPrevFocusedRowHandle, aFocusedRowHandle);
            PreviousFocusedInfo.DataSourceRowIndexByFocused = GetDataSourceRowIndex(aFocusedRowHandle);
        }
    }
}
