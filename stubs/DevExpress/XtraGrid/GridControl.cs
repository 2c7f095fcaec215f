// Stand-in for DevExpress XtraGrid's GridControl (the vendor's library is not available here):
// a DataGridView that shows the rows of its main view and hands mouse, key and paint work to it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public enum ColumnSortMode { Default, Value, DisplayText, Custom }
    public enum ColumnFilterMode { Value, DisplayText }

    public partial class ControlNavigator
    {
        public string Name { get; set; }
    }

    public partial class GridControl : DataGridView
    {
        public const int InvalidRowHandle = int.MinValue;

        private object FDataSource;
        private string FDataMember = "";
        private IBindingList FBoundList;
        private BaseView FMainView;
        private ToolTipController FToolTipController;
        private int FLockUpdate;
        internal bool FSyncing;
        private bool FSelectionChanged;

        /// <summary>
        /// These settings make the DataGridView base act as a read-only grid that selects whole
        /// rows; unlike XtraGrid, whose GridControl is not a DataGridView, this stub keeps all of
        /// DataGridView's own members reachable.
        /// </summary>
        public GridControl()
        {
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            AutoGenerateColumns = false;
            ReadOnly = true;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            BackgroundColor = SystemColors.Window;
            RowHeadersWidth = 24;
        }

        public List<BaseView> ViewCollection { get; } = new List<BaseView>();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public ControlNavigator EmbeddedNavigator { get; } = new ControlNavigator();

        public BaseView MainView
        {
            get { return FMainView; }
            set
            {
                FMainView = value;
                if (value != null)
                {
                    if (!ViewCollection.Contains(value))
                        ViewCollection.Add(value);
                    value.GridControl = this;
                    (value as ColumnView)?.OnDataSourceChanged();
                }
            }
        }

        public new object DataSource
        {
            get { return FDataSource; }
            set
            {
                if (FBoundList != null)
                    FBoundList.ListChanged -= BoundList_ListChanged;
                FDataSource = value;
                FBoundList = GetList() as IBindingList;
                if (FBoundList != null)
                    FBoundList.ListChanged += BoundList_ListChanged;
                View?.OnDataSourceChanged();
            }
        }

        public new string DataMember
        {
            get { return FDataMember; }
            set { FDataMember = value ?? ""; DataSource = FDataSource; }
        }

        public ToolTipController ToolTipController
        {
            get { return FToolTipController; }
            set
            {
                FToolTipController?.Detach(this);
                FToolTipController = value;
                value?.Attach(this);
            }
        }

        internal GridView View
        {
            get { return FMainView as GridView; }
        }

        internal bool IsUpdateLocked
        {
            get { return FLockUpdate > 0; }
        }

        // The rows the data source holds: a DataTable gives its DataRowViews, a DataSet the table DataMember names.
        internal IList GetList()
        {
            object l = FDataSource;
            if (l is System.Data.DataSet && FDataMember != "")
                l = ((System.Data.DataSet)l).Tables[FDataMember];
            if (l is IListSource)
                l = ((IListSource)l).GetList();
            return l as IList;
        }

        private void BoundList_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType != ListChangedType.PropertyDescriptorChanged)
                View?.OnListChanged();
        }

        public void BeginUpdate()
        {
            FLockUpdate++;
        }

        public void EndUpdate()
        {
            if (FLockUpdate > 0 && --FLockUpdate == 0)
                View?.RefreshData();
        }

        /// <summary>
        /// This stub only gives the main view, and only for a point inside the client area, unlike
        /// XtraGrid, which also gives the detail views shown under master rows.
        /// </summary>
        public BaseView GetViewAt(Point aPoint)
        {
            return ClientRectangle.Contains(aPoint) ? FMainView : null;
        }

        #region Handing the control's work to the view
        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);
            if (!e.Handled && View != null && e.RowIndex >= 0 && e.ColumnIndex >= 0)
                View.PaintCell(e);
        }

        protected override void OnCurrentCellChanged(EventArgs e)
        {
            base.OnCurrentCellChanged(e);
            if (!FSyncing && View != null && CurrentCell != null)
                View.OnGridCurrentCell(CurrentCell.RowIndex, CurrentCell.ColumnIndex);
        }

        // The rows the user selects reach the view once the press or key that selected them is handled.
        protected override void OnSelectionChanged(EventArgs e)
        {
            base.OnSelectionChanged(e);
            FSelectionChanged |= !FSyncing;
        }

        private void TakeSelection()
        {
            if (FSelectionChanged)
            {
                FSelectionChanged = false;
                View?.OnGridSelection();
            }
        }

        // The cell the control makes current by itself (when it is bound, shown or entered) is not the user's choice: the view's focus is put back.
        private void Quietly(System.Action aBase)
        {
            bool l = FSyncing;
            FSyncing = true;
            try
            {
                aBase();
            }
            finally
            {
                FSyncing = l;
            }
            View?.SyncFocusAndSelection();
        }

        protected override void OnHandleCreated(EventArgs e) { Quietly(() => base.OnHandleCreated(e)); }
        protected override void OnBindingContextChanged(EventArgs e) { Quietly(() => base.OnBindingContextChanged(e)); }
        protected override void OnVisibleChanged(EventArgs e) { Quietly(() => base.OnVisibleChanged(e)); }
        protected override void OnEnter(EventArgs e) { Quietly(() => base.OnEnter(e)); }

        protected override void OnColumnWidthChanged(DataGridViewColumnEventArgs e)
        {
            base.OnColumnWidthChanged(e);
            if (!FSyncing && e.Column.Tag is DevExpress.XtraGrid.Columns.GridColumn)
                ((DevExpress.XtraGrid.Columns.GridColumn)e.Column.Tag).FWidth = e.Column.Width;
        }

        protected override void OnColumnHeaderMouseClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnColumnHeaderMouseClick(e);
            if (e.Button == MouseButtons.Left && View != null && e.ColumnIndex >= 0)
                View.ToggleSort((DevExpress.XtraGrid.Columns.GridColumn)Columns[e.ColumnIndex].Tag);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (View == null)
            {
                base.OnMouseDown(e);
            }
            else if (View.HandleMouseDown(e))
            {
                base.OnMouseDown(e);
                TakeSelection();
                View.AfterMouseDown(e);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            TakeSelection();
            View?.RaiseMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            TakeSelection();
            View?.RaiseMouseUp(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (View != null && !View.HandleKeyDown(e))
                return;
            base.OnKeyDown(e);
            TakeSelection();
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            View?.OnGridDoubleClick();
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            View?.RaiseClick();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            View?.RaiseGotFocus();
        }

        protected override void OnScroll(ScrollEventArgs e)
        {
            base.OnScroll(e);
            View?.CloseEditor();
        }
        #endregion
    }
}
