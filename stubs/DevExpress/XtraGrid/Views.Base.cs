// Stand-in for DevExpress XtraGrid base views (the vendor's library is not available here): a column view
// reads the rows of its grid's DataSource, sorts and groups them by its columns, and keeps the focused and
// selected rows; row handles are data rows in shown order (0, 1, ...) and group rows (-1, -2, ...).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>
    /// Imitates the vendor's base views. BeginInit, BeginDataUpdate, BeginSort and BeginDeleting
    /// each raise one lock count, and RefreshData waits until the matching End call brings the
    /// count back to zero. A refresh finds the focused and selected rows again by their row
    /// objects, so they follow a row whose position changed. A list change reported while the grid
    /// control has a handle is posted with BeginInvoke and applied once, or sooner when any reader
    /// calls EnsureData.
    /// </summary>
    public enum GridAnimationType { Default, AnimateAllContent, AnimateFocusedItem, NeverAnimate }
    public enum ShowButtonModeEnum { Default, ShowAlways, ShowForFocusedRow, ShowForFocusedCell, ShowOnlyInEditor }

    public partial class BaseView : Component, ISupportInitialize
    {
        private GridControl FGridControl;
        internal int FLock;

        public string Name { get; set; } = "";
        public object Images { get; set; }
        public BorderStyles BorderStyle { get; set; }

        public virtual GridControl GridControl
        {
            get { return FGridControl; }
            set { FGridControl = value; }
        }

        public event KeyEventHandler KeyDown;
        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseMove;
        public event MouseEventHandler MouseUp;
        public event EventHandler Click;
        public event EventHandler DoubleClick;
        public event EventHandler GotFocus;

        internal void RaiseKeyDown(KeyEventArgs e) { KeyDown?.Invoke(this, e); }
        internal void RaiseMouseDown(MouseEventArgs e) { MouseDown?.Invoke(this, e); }
        internal void RaiseMouseMove(MouseEventArgs e) { MouseMove?.Invoke(this, e); }
        internal void RaiseMouseUp(MouseEventArgs e) { MouseUp?.Invoke(this, e); }
        internal void RaiseClick() { Click?.Invoke(this, EventArgs.Empty); }
        internal void RaiseDoubleClick() { DoubleClick?.Invoke(this, EventArgs.Empty); }
        internal void RaiseGotFocus() { GotFocus?.Invoke(this, EventArgs.Empty); }

        public void BeginInit()
        {
            FLock++;
        }

        public void EndInit()
        {
            EndLock();
        }

        public void BeginDataUpdate() { FLock++; }
        public void EndDataUpdate() { EndLock(); }

        internal void EndLock()
        {
            if (FLock > 0 && --FLock == 0)
                RefreshData();
        }

        public virtual void RefreshData() { }

        public void Focus()
        {
            FGridControl?.Focus();
        }

        public void Invalidate()
        {
            FGridControl?.Invalidate();
        }
    }

    public partial class ColumnView : BaseView
    {
        internal readonly List<GridColumn> FVisibleColumns = new List<GridColumn>();
        internal readonly List<GridColumn> FSortColumns = new List<GridColumn>();
        internal int FGroupCount;
        internal IList FList;
        internal List<int> FDataRows = new List<int>();
        private int[] FHandleOfList = new int[0];
        internal int FFocusedRowHandle = GridControl.InvalidRowHandle;
        private GridColumn FFocusedColumn;
        internal readonly HashSet<int> FSelected = new HashSet<int>();
        private object[] FRows = new object[0];
        private bool FRefreshPending;

        public ColumnView()
        {
            Columns = new GridColumnCollection(this);
            SortInfo = new GridColumnSortInfoCollection(this);
        }

        public GridColumnCollection Columns { get; }
        public GridColumnSortInfoCollection SortInfo { get; }

        public event CustomColumnDataEventHandler CustomUnboundColumnData;
        public event CustomColumnSortEventHandler CustomColumnSort;
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event FocusedColumnChangedEventHandler FocusedColumnChanged;
        public event SelectionChangedEventHandler SelectionChanged;
        public event CellValueChangedEventHandler CellValueChanged;
        public event CellValueChangedEventHandler CellValueChanging;
        public event RowAllowEventHandler BeforeLeaveRow;
        public event EventHandler RowCountChanged;

        #region Rows
        public int DataRowCount
        {
            get { EnsureData(); return FDataRows.Count; }
        }

        public virtual int RowCount
        {
            get { EnsureData(); return FDataRows.Count; }
        }

        public bool IsValidRowHandle(int aRowHandle)
        {
            EnsureData();
            return aRowHandle >= 0 ? aRowHandle < FDataRows.Count : IsGroupRow(aRowHandle);
        }

        internal virtual bool IsGroupRow(int aRowHandle)
        {
            return false;
        }

        // A group row gives its first data row.
        internal virtual int FirstDataRow(int aRowHandle)
        {
            return aRowHandle;
        }

        public int GetDataSourceRowIndex(int aRowHandle)
        {
            EnsureData();
            aRowHandle = FirstDataRow(aRowHandle);
            return aRowHandle >= 0 && aRowHandle < FDataRows.Count ? FDataRows[aRowHandle] : GridControl.InvalidRowHandle;
        }

        public int GetRowHandle(int aDataSourceIndex)
        {
            EnsureData();
            return aDataSourceIndex >= 0 && aDataSourceIndex < FHandleOfList.Length ? FHandleOfList[aDataSourceIndex] : GridControl.InvalidRowHandle;
        }

        public object GetRow(int aRowHandle)
        {
            int l = GetDataSourceRowIndex(aRowHandle);
            return l >= 0 && FList != null && l < FList.Count ? FList[l] : null;
        }

        public object GetFocusedRow()
        {
            return GetRow(FFocusedRowHandle);
        }

        public System.Data.DataRow GetDataRow(int aRowHandle)
        {
            return (GetRow(aRowHandle) as System.Data.DataRowView)?.Row;
        }

        public object GetRowCellValue(int aRowHandle, GridColumn aColumn)
        {
            int l = GetDataSourceRowIndex(aRowHandle);
            return l < 0 || aColumn == null ? null : GetListValue(l, aColumn);
        }

        public object GetRowCellValue(int aRowHandle, string aFieldName)
        {
            return GetRowCellValue(aRowHandle, ColumnOf(aFieldName));
        }

        public object GetFocusedRowCellValue(GridColumn aColumn)
        {
            return GetRowCellValue(FFocusedRowHandle, aColumn);
        }

        public object GetFocusedRowCellValue(string aFieldName)
        {
            return GetRowCellValue(FFocusedRowHandle, aFieldName);
        }

        public void SetRowCellValue(int aRowHandle, GridColumn aColumn, object aValue)
        {
            int l = GetDataSourceRowIndex(aRowHandle);
            if (l < 0 || aColumn == null)
                return;
            object _lRow = FList[l];
            if (aColumn.IsUnbound)
            {
                CustomUnboundColumnData?.Invoke(this, new CustomColumnDataEventArgs(aColumn, l, aRowHandle, _lRow, false, aValue));
            }
            else
            {
                PropertyDescriptor _lProp = TypeDescriptor.GetProperties(_lRow)[aColumn.FieldName];
                if (_lProp == null || _lProp.IsReadOnly)
                    return;
                _lProp.SetValue(_lRow, aValue is DBNull || aValue == null || _lProp.PropertyType.IsInstanceOfType(aValue) ? aValue : Convert.ChangeType(aValue, Nullable.GetUnderlyingType(_lProp.PropertyType) ?? _lProp.PropertyType));
            }
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(aRowHandle, aColumn, aValue));
            RefreshRow(aRowHandle);
        }

        public void SetRowCellValue(int aRowHandle, string aFieldName, object aValue)
        {
            SetRowCellValue(aRowHandle, ColumnOf(aFieldName), aValue);
        }

        public void SetFocusedRowCellValue(GridColumn aColumn, object aValue)
        {
            SetRowCellValue(FFocusedRowHandle, aColumn, aValue);
        }

        public void SetFocusedRowCellValue(string aFieldName, object aValue)
        {
            SetRowCellValue(FFocusedRowHandle, aFieldName, aValue);
        }

        internal void RaiseCellValueChanging(int aRowHandle, GridColumn aColumn, object aValue)
        {
            CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(aRowHandle, aColumn, aValue));
        }

        private GridColumn ColumnOf(string aFieldName)
        {
            return Columns[aFieldName] ?? new GridColumn { FieldName = aFieldName };
        }

        // The value of a column in a row of the data source: bound columns read the row's property, unbound ones ask CustomUnboundColumnData.
        internal object GetListValue(int aListIndex, GridColumn aColumn)
        {
            object _lRow = FList[aListIndex];
            if (aColumn.IsUnbound)
            {
                CustomColumnDataEventArgs l = new CustomColumnDataEventArgs(aColumn, aListIndex, GetRowHandle(aListIndex), _lRow, true, null);
                CustomUnboundColumnData?.Invoke(this, l);
                return l.Value;
            }
            PropertyDescriptor _lProp = _lRow == null ? null : TypeDescriptor.GetProperties(_lRow)[aColumn.FieldName];
            return _lProp?.GetValue(_lRow);
        }

        public string GetRowCellDisplayText(int aRowHandle, GridColumn aColumn)
        {
            return GetDisplayText(aColumn, GetRowCellValue(aRowHandle, aColumn));
        }

        internal string GetDisplayText(GridColumn aColumn, object aValue)
        {
            if (aColumn.ColumnEdit != null)
                return aColumn.ColumnEdit.GetDisplayText(aValue);
            return aColumn.DisplayFormat.GetDisplayText(aValue);
        }
        #endregion

        #region Building the shown rows
        internal void OnDataSourceChanged()
        {
            FSelected.Clear();
            if (Columns.Count == 0 && GridControl != null)
            {
                IList l = GridControl.GetList();
                PropertyDescriptorCollection _lProps = l is ITypedList ? ((ITypedList)l).GetItemProperties(null) : l != null && l.Count > 0 ? TypeDescriptor.GetProperties(l[0]) : null;
                if (_lProps != null)
                    foreach (PropertyDescriptor _lProp in _lProps)
                        Columns.Add(new GridColumn { FieldName = _lProp.Name, Caption = _lProp.DisplayName, Name = "col" + _lProp.Name, Visible = true });
            }
            RefreshData();
        }

        internal void OnColumnChanged()
        {
            if (FLock == 0)
                SyncGrid();
        }

        // A data source that reports many changes in a row is read again once, when the view is next used or painted.
        internal void OnListChanged()
        {
            if (GridControl == null || !GridControl.IsHandleCreated)
            {
                RefreshData();
            }
            else if (!FRefreshPending)
            {
                FRefreshPending = true;
                GridControl.BeginInvoke((System.Action)EnsureData);
            }
        }

        internal void EnsureData()
        {
            if (FRefreshPending)
                RefreshData();
        }

        public override void RefreshData()
        {
            if (FLock > 0 || GridControl == null || GridControl.IsUpdateLocked)
                return;
            FRefreshPending = false;
            int _lFocusedSource = GetDataSourceRowIndex(FFocusedRowHandle);
            bool _lFocusedGroup = FFocusedRowHandle < 0 && FFocusedRowHandle != GridControl.InvalidRowHandle;
            int _lOldCount = RowCount;
            // The selected and focused rows are found again by their row objects, not by their old positions.
            HashSet<object> _lSelectedRows = new HashSet<object>(FSelected.Where(s => s < FRows.Length).Select(s => FRows[s]));
            object _lFocusedRow = _lFocusedSource >= 0 && _lFocusedSource < FRows.Length ? FRows[_lFocusedSource] : null;
            FList = GridControl.GetList();
            int n = FList == null ? 0 : FList.Count;
            List<int> l = new List<int>(n);
            FRows = new object[n];
            FSelected.Clear();
            for (int i = 0; i < n; i++)
            {
                l.Add(i);
                FRows[i] = FList[i] is System.Data.DataRowView ? ((System.Data.DataRowView)FList[i]).Row : FList[i];
                if (_lSelectedRows.Contains(FRows[i]))
                    FSelected.Add(i);
                if (_lFocusedRow != null && Equals(FRows[i], _lFocusedRow))
                    _lFocusedSource = i;
            }
            // While sorting, a row's handle is its index in the data source (unbound column handlers read rows by handle).
            FDataRows = new List<int>(l);
            FHandleOfList = l.ToArray();
            if (FSortColumns.Count > 0)
                l.Sort(CompareRows);
            FDataRows = l;
            for (int i = 0; i < n; i++)
                FHandleOfList[l[i]] = i;
            BuildShownRows();
            int _lFocus = FFocusedRowHandle;
            if (_lFocusedSource >= 0 && _lFocusedSource < n && !_lFocusedGroup)
                _lFocus = FHandleOfList[_lFocusedSource];
            if (!IsValidRowHandle(_lFocus))
                _lFocus = RowCount == 0 ? GridControl.InvalidRowHandle : GetVisibleRowHandle(Math.Min(Math.Max(GetVisibleIndex(FFocusedRowHandle), 0), RowCount - 1));
            SyncGrid();
            if (_lFocus != FFocusedRowHandle)
                ChangeFocusedRow(_lFocus, false, FSelected.Count == 0 && _lSelectedRows.Count == 0);
            if (FSelected.Count < _lSelectedRows.Count)
                RaiseSelectionChanged();
            if (_lOldCount != RowCount)
                RowCountChanged?.Invoke(this, EventArgs.Empty);
        }

        internal virtual void BuildShownRows() { }

        internal virtual void SyncGrid() { }

        /// <summary>
        /// In this stub the whole grid control is invalidated, not only the given row, unlike the
        /// vendor's view, which repaints just that row.
        /// </summary>
        public void RefreshRow(int aRowHandle)
        {
            GridControl?.Invalidate();
        }

        public virtual int GetVisibleIndex(int aRowHandle)
        {
            return aRowHandle >= 0 && aRowHandle < FDataRows.Count ? aRowHandle : -1;
        }

        public virtual int GetVisibleRowHandle(int aVisibleIndex)
        {
            return aVisibleIndex >= 0 && aVisibleIndex < FDataRows.Count ? aVisibleIndex : GridControl.InvalidRowHandle;
        }

        private int CompareRows(int a, int b)
        {
            for (int i = 0; i < FSortColumns.Count; i++)
            {
                int l = CompareBy(FSortColumns[i], a, b);
                if (l != 0)
                    return l;
            }
            return a.CompareTo(b);
        }

        // Compares two rows of the data source by a column, as its SortMode and SortOrder say.
        internal int CompareBy(GridColumn aColumn, int a, int b)
        {
            object v1 = GetListValue(a, aColumn);
            object v2 = GetListValue(b, aColumn);
            if (aColumn.SortMode == ColumnSortMode.Custom)
            {
                CustomColumnSortEventArgs e = new CustomColumnSortEventArgs(aColumn, a, b, v1, v2, FList[a], FList[b], aColumn.FSortOrder);
                CustomColumnSort?.Invoke(this, e);
                if (e.Handled)
                    return e.Result;
            }
            int l = aColumn.SortMode == ColumnSortMode.DisplayText
                ? string.Compare(GetDisplayText(aColumn, v1), GetDisplayText(aColumn, v2), StringComparison.CurrentCulture)
                : CompareValues(v1, v2);
            return aColumn.FSortOrder == ColumnSortOrder.Descending ? -l : l;
        }

        internal static int CompareValues(object a, object b)
        {
            if (a is DBNull)
                a = null;
            if (b is DBNull)
                b = null;
            if (a == null || b == null)
                return a == null ? (b == null ? 0 : -1) : 1;
            if (a is IComparable && a.GetType() == b.GetType())
                return ((IComparable)a).CompareTo(b);
            return string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCulture);
        }
        #endregion

        #region Column order, sorting and grouping
        internal int GroupCountCore
        {
            get { return Math.Min(FGroupCount, FSortColumns.Count); }
        }

        internal void SetVisibleIndex(GridColumn aColumn, int aIndex)
        {
            FVisibleColumns.Remove(aColumn);
            if (aIndex >= 0)
                FVisibleColumns.Insert(Math.Min(aIndex, FVisibleColumns.Count), aColumn);
            OnColumnChanged();
        }

        internal void SetSortOrder(GridColumn aColumn, ColumnSortOrder aOrder)
        {
            int i = FSortColumns.IndexOf(aColumn);
            if (aOrder == ColumnSortOrder.None && i >= 0)
            {
                if (i < GroupCountCore)
                    FGroupCount--;
                FSortColumns.RemoveAt(i);
            }
            else if (aOrder != ColumnSortOrder.None && i < 0)
            {
                FSortColumns.Add(aColumn);
            }
            RefreshData();
        }

        internal int GetGroupIndex(GridColumn aColumn)
        {
            int i = FSortColumns.IndexOf(aColumn);
            return i < GroupCountCore ? i : -1;
        }

        internal void SetGroupIndex(GridColumn aColumn, int aIndex)
        {
            int _lOld = GetGroupIndex(aColumn);
            FGroupCount = GroupCountCore;
            int i = FSortColumns.IndexOf(aColumn);
            if (i >= 0)
            {
                FSortColumns.RemoveAt(i);
                if (_lOld >= 0)
                    FGroupCount--;
            }
            if (aIndex >= 0)
            {
                FSortColumns.Insert(Math.Min(aIndex, FGroupCount), aColumn);
                FGroupCount++;
                if (aColumn.FSortOrder == ColumnSortOrder.None)
                    aColumn.FSortOrder = ColumnSortOrder.Ascending;
            }
            else if (_lOld >= 0)
            {
                aColumn.FSortOrder = ColumnSortOrder.None;
            }
            else if (i >= 0)
            {
                FSortColumns.Insert(i, aColumn);
            }
            RefreshData();
            if (_lOld != GetGroupIndex(aColumn))
                OnGroupingChanged();
        }

        internal virtual void OnGroupingChanged() { }

        public int GroupCount
        {
            get { return GroupCountCore; }
            set { FGroupCount = value; RefreshData(); }
        }

        public ReadOnlyCollection<GridColumn> GroupedColumns
        {
            get { return FSortColumns.GetRange(0, GroupCountCore).AsReadOnly(); }
        }

        public void BeginSort() { FLock++; }
        public void EndSort() { EndLock(); }
        public void BeginDeleting() { FLock++; }
        public void EndDeleting() { EndLock(); }
        #endregion

        #region Focus and selection
        public int FocusedRowHandle
        {
            get { EnsureData(); return FFocusedRowHandle; }
            set
            {
                if (IsValidRowHandle(value) && value != FFocusedRowHandle && RaiseBeforeLeaveRow())
                    ChangeFocusedRow(value, true, true);
            }
        }

        public GridColumn FocusedColumn
        {
            get { return FFocusedColumn; }
            set
            {
                if (value == FFocusedColumn || (value != null && !value.OptionsColumn.AllowFocus))
                    return;
                GridColumn l = FFocusedColumn;
                FFocusedColumn = value;
                CloseEditor();
                FocusedColumnChanged?.Invoke(this, new FocusedColumnChangedEventArgs(l, value));
            }
        }

        internal bool RaiseBeforeLeaveRow()
        {
            if (!IsValidRowHandle(FFocusedRowHandle))
                return true;
            RowAllowEventArgs l = new RowAllowEventArgs(FFocusedRowHandle);
            BeforeLeaveRow?.Invoke(this, l);
            return l.Allow;
        }

        // Moves the focus; moved from code it also makes the focused row the only selected one, as the vendor's view does.
        internal void ChangeFocusedRow(int aRowHandle, bool aShow, bool aSelect)
        {
            int l = FFocusedRowHandle;
            CloseEditor();
            FFocusedRowHandle = aRowHandle;
            if (aShow)
                MakeRowVisible(aRowHandle);
            if (aSelect)
            {
                FSelected.Clear();
                if (aRowHandle >= 0)
                    FSelected.Add(GetDataSourceRowIndex(aRowHandle));
            }
            SyncFocusAndSelection();
            RaiseFocusedRowChanged(l, aRowHandle);
            if (aSelect)
                RaiseSelectionChanged();
        }

        // Views derived in the program override this to note the focus before and after the handlers run.
        protected virtual void RaiseFocusedRowChanged(int aPrevFocusedRowHandle, int aFocusedRowHandle)
        {
            FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(aPrevFocusedRowHandle, aFocusedRowHandle));
        }

        internal virtual void MakeRowVisible(int aRowHandle) { }

        internal virtual void SyncFocusAndSelection() { }

        internal void RaiseSelectionChanged()
        {
            SelectionChanged?.Invoke(this, new SelectionChangedEventArgs());
        }

        internal virtual bool IsMultiSelect
        {
            get { return false; }
        }

        public bool IsRowSelected(int aRowHandle)
        {
            if (!IsMultiSelect)
                return aRowHandle == FFocusedRowHandle && IsValidRowHandle(aRowHandle);
            return aRowHandle >= 0 && FSelected.Contains(GetDataSourceRowIndex(aRowHandle));
        }

        public int[] GetSelectedRows()
        {
            EnsureData();
            List<int> l = new List<int>();
            for (int i = 0; i < FDataRows.Count; i++)
                if (IsRowSelected(i))
                    l.Add(i);
            if (!IsMultiSelect && FFocusedRowHandle < 0 && IsValidRowHandle(FFocusedRowHandle))
                l.Add(FFocusedRowHandle);
            return l.ToArray();
        }

        public void SelectRow(int aRowHandle)
        {
            if (aRowHandle >= 0 && IsMultiSelect && FSelected.Add(GetDataSourceRowIndex(aRowHandle)))
            {
                SyncFocusAndSelection();
                RaiseSelectionChanged();
            }
        }

        public void UnselectRow(int aRowHandle)
        {
            if (aRowHandle >= 0 && FSelected.Remove(GetDataSourceRowIndex(aRowHandle)))
            {
                SyncFocusAndSelection();
                RaiseSelectionChanged();
            }
        }

        public void ClearSelection()
        {
            if (FSelected.Count == 0)
                return;
            FSelected.Clear();
            SyncFocusAndSelection();
            RaiseSelectionChanged();
        }

        public void SelectCell(int aRowHandle, GridColumn aColumn)
        {
            FocusedRowHandle = aRowHandle;
            FocusedColumn = aColumn;
            SelectRow(aRowHandle);
        }

        public void MoveBy(int aDelta)
        {
            if (RowCount > 0)
                FocusedRowHandle = GetVisibleRowHandle(Math.Min(Math.Max(GetVisibleIndex(FFocusedRowHandle) + aDelta, 0), RowCount - 1));
        }

        public void MoveFirst()
        {
            if (RowCount > 0)
                FocusedRowHandle = GetVisibleRowHandle(0);
        }
        #endregion

        public virtual void CloseEditor() { }
    }

    public partial class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int aPrevFocusedRowHandle, int aFocusedRowHandle)
        {
            PrevFocusedRowHandle = aPrevFocusedRowHandle;
            FocusedRowHandle = aFocusedRowHandle;
        }

        public int PrevFocusedRowHandle { get; }
        public int FocusedRowHandle { get; }
    }

    public partial class FocusedColumnChangedEventArgs : EventArgs
    {
        public FocusedColumnChangedEventArgs(GridColumn aPrevFocusedColumn, GridColumn aFocusedColumn)
        {
            PrevFocusedColumn = aPrevFocusedColumn;
            FocusedColumn = aFocusedColumn;
        }

        public GridColumn PrevFocusedColumn { get; }
        public GridColumn FocusedColumn { get; }
    }

    public partial class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int aRowHandle, GridColumn aColumn, object aValue)
        {
            RowHandle = aRowHandle;
            Column = aColumn;
            Value = aValue;
        }

        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object Value { get; }
    }

    public partial class CustomColumnDataEventArgs : EventArgs
    {
        public CustomColumnDataEventArgs(GridColumn aColumn, int aListSourceRowIndex, int aRowHandle, object aRow, bool aIsGetData, object aValue)
        {
            Column = aColumn;
            ListSourceRowIndex = aListSourceRowIndex;
            RowHandle = aRowHandle;
            Row = aRow;
            IsGetData = aIsGetData;
            Value = aValue;
        }

        public GridColumn Column { get; }
        public int ListSourceRowIndex { get; }
        public int RowHandle { get; }
        public object Row { get; }
        public bool IsGetData { get; }
        public bool IsSetData
        {
            get { return !IsGetData; }
        }
        public object Value { get; set; }
    }

    public partial class CustomColumnSortEventArgs : EventArgs
    {
        public CustomColumnSortEventArgs(GridColumn aColumn, int aListSourceRowIndex1, int aListSourceRowIndex2, object aValue1, object aValue2, object aRowObject1, object aRowObject2, ColumnSortOrder aSortOrder)
        {
            Column = aColumn;
            ListSourceRowIndex1 = aListSourceRowIndex1;
            ListSourceRowIndex2 = aListSourceRowIndex2;
            Value1 = aValue1;
            Value2 = aValue2;
            RowObject1 = aRowObject1;
            RowObject2 = aRowObject2;
            SortOrder = aSortOrder;
        }

        public GridColumn Column { get; }
        public int ListSourceRowIndex1 { get; }
        public int ListSourceRowIndex2 { get; }
        public object Value1 { get; }
        public object Value2 { get; }
        public object RowObject1 { get; }
        public object RowObject2 { get; }
        public ColumnSortOrder SortOrder { get; }
        public bool Handled { get; set; }
        public int Result { get; set; }
    }

    public partial class RowAllowEventArgs : EventArgs
    {
        public RowAllowEventArgs(int aRowHandle)
        {
            RowHandle = aRowHandle;
        }

        public int RowHandle { get; }
        public bool Allow { get; set; } = true;
    }

    public partial class CustomDrawEventArgs : EventArgs
    {
        public CustomDrawEventArgs(GraphicsCache aCache, Rectangle aBounds, AppearanceObject aAppearance)
        {
            Cache = aCache;
            Bounds = aBounds;
            Appearance = aAppearance;
        }

        public GraphicsCache Cache { get; }
        public Graphics Graphics
        {
            get { return Cache.Graphics; }
        }
        public Rectangle Bounds { get; }
        public AppearanceObject Appearance { get; }
        public bool Handled { get; set; }
    }

    public partial class RowCellCustomDrawEventArgs : CustomDrawEventArgs
    {
        public RowCellCustomDrawEventArgs(GraphicsCache aCache, Rectangle aBounds, AppearanceObject aAppearance, int aRowHandle, GridColumn aColumn, object aCellValue, string aDisplayText)
            : base(aCache, aBounds, aAppearance)
        {
            RowHandle = aRowHandle;
            Column = aColumn;
            CellValue = aCellValue;
            DisplayText = aDisplayText;
        }

        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object CellValue { get; }
        public string DisplayText { get; set; }
    }

    public partial class RowObjectCustomDrawEventArgs : CustomDrawEventArgs
    {
        public RowObjectCustomDrawEventArgs(GraphicsCache aCache, Rectangle aBounds, AppearanceObject aAppearance, int aRowHandle, object aInfo)
            : base(aCache, aBounds, aAppearance)
        {
            RowHandle = aRowHandle;
            Info = aInfo;
        }

        public int RowHandle { get; }
        public object Info { get; }
    }

    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);
    public delegate void FocusedColumnChangedEventHandler(object sender, FocusedColumnChangedEventArgs e);
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);
    public delegate void CustomColumnDataEventHandler(object sender, CustomColumnDataEventArgs e);
    public delegate void CustomColumnSortEventHandler(object sender, CustomColumnSortEventArgs e);
    public delegate void RowAllowEventHandler(object sender, RowAllowEventArgs e);
    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);
    public delegate void RowObjectCustomDrawEventHandler(object sender, RowObjectCustomDrawEventArgs e);
}
