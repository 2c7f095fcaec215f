// Stand-in for DevExpress XtraGrid's GridView (the vendor's library is not available here): shows its rows
// and group rows in the grid control's DataGridView, paints them through the custom-draw events, sorts and
// groups from the column headers and their menu, and edits cells with the columns' repository items.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>
    /// Imitates the vendor's GridView on a WinForms DataGridView that holds one row for each shown
    /// row, and PaintCell draws every cell from the view's data. Group rows come from runs of equal
    /// values in the grouped columns. SyncGrid and SyncFocusAndSelection copy the columns, row
    /// count, focus and selection onto the control while FSyncing is set.
    /// </summary>
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }
    public enum GridMenuType { User, Column, Group, Row, Summary }

    public partial class GridOptionsView
    {
        /// <summary>
        /// Of these options, this stub's GridView reads only ShowIndicator, ShowHorzLines and
        /// ShowVertLines; the rest are kept but change nothing. In the vendor's grid,
        /// ShowGroupPanel shows the group panel above the rows, and ColumnAutoWidth stretches the
        /// columns to fill the view's width.
        /// </summary>
        public bool ShowBands { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowHorzLines { get; set; } = true;
        public bool ShowVertLines { get; set; } = true;
        public bool ColumnAutoWidth { get; set; } = true;
        public GridAnimationType AnimationType { get; set; }
    }

    public partial class GridOptionsSelection
    {
        public bool MultiSelect { get; set; }
        /// <summary>
        /// EnableAppearanceFocusedCell is not read here, so the focused cell is painted like the
        /// rest of its row. The vendor's grid gives the focused cell its own appearance while this
        /// option is on.
        /// </summary>
        public bool EnableAppearanceFocusedCell { get; set; } = true;
    }

    public partial class GridOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public bool AutoSelectAllInEditor { get; set; } = true;
        public bool AutoExpandAllGroups { get; set; }
    }

    public partial class GridOptionsCustomization
    {
        public bool AllowSort { get; set; } = true;
        /// <summary>
        /// AllowFilter is not read, and this stub has no filtering; the vendor's grid shows filter
        /// buttons in the column headers while it is on.
        /// </summary>
        public bool AllowFilter { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
    }

    public partial class GridOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
    }

    public partial class GridOptionsDetail
    {
        public bool ShowDetailTabs { get; set; } = true;
    }

    public partial class GridOptionsPrint
    {
        public bool AutoWidth { get; set; } = true;
    }

    public partial class GridViewAppearances
    {
        public AppearanceObject Row { get; } = new AppearanceObject();
        /// <summary>
        /// EvenRow and OddRow are merged into every data row here whenever their Use options are
        /// set. The vendor's grid applies them only when the view's EnableAppearanceEvenRow or
        /// EnableAppearanceOddRow option is on.
        /// </summary>
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
        public AppearanceObject OddRow { get; } = new AppearanceObject();
        /// <summary>
        /// FocusedRow, SelectedRow and HeaderPanel are not read by this stub's painting, which
        /// colours the focused and selected rows with the system highlight colours. The vendor's
        /// grid paints those rows and the headers with these appearances.
        /// </summary>
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject GroupRow { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
    }

    public partial class GridView : ColumnView
    {
        // A group row: the rows FirstRow..LastRow (data row handles) share the value of Column.
        internal sealed class GroupRowData
        {
            public int Level;
            public GridColumn Column;
            public object Value;
            public int FirstRow;
            public int LastRow;
            public string Key;
        }

        internal readonly List<GroupRowData> FGroups = new List<GroupRowData>();
        private readonly List<int> FShown = new List<int>();
        private readonly Dictionary<int, int> FShownIndex = new Dictionary<int, int>();
        private readonly HashSet<string> FToggledGroups = new HashSet<string>();
        private InplaceEditor FEditor;
        private int FPressedRowHandle;

        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridOptionsDetail OptionsDetail { get; } = new GridOptionsDetail();
        public GridOptionsPrint OptionsPrint { get; } = new GridOptionsPrint();
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        /// <summary>
        /// This stub's group rows drop the [#image] tag and always pass an empty string for {2}.
        /// The vendor's grid draws the group image there and fills {2} with the group summary text.
        /// </summary>
        public string GroupFormat { get; set; } = "{0}: [#image]{1} {2}";
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public Rectangle CustomizationFormBounds { get; set; }

        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event RowObjectCustomDrawEventHandler CustomDrawGroupRow;
        public event CustomColumnSortEventHandler CustomColumnGroup;
        public event CustomRowCellEditEventHandler CustomRowCellEdit;
        public event CancelEventHandler ShowingEditor;
        public event EventHandler ShownEditor;
        public event EventHandler HiddenEditor;
        public event GridMenuEventHandler ShowGridMenu;
        public event PopupMenuShowingEventHandler PopupMenuShowing;
        public event RowClickEventHandler RowClick;
        public event EventHandler EndGrouping;

        internal override bool IsMultiSelect
        {
            get { return OptionsSelection.MultiSelect; }
        }

        public override int RowCount
        {
            get { EnsureData(); return FShown.Count; }
        }

        #region Group rows
        internal override bool IsGroupRow(int aRowHandle)
        {
            return aRowHandle < 0 && aRowHandle != GridControl.InvalidRowHandle && -aRowHandle - 1 < FGroups.Count;
        }

        internal override int FirstDataRow(int aRowHandle)
        {
            return IsGroupRow(aRowHandle) ? FGroups[-aRowHandle - 1].FirstRow : aRowHandle;
        }

        public int GetDataRowHandleByGroupRowHandle(int aRowHandle)
        {
            return FirstDataRow(aRowHandle);
        }

        public bool IsGroupRowHandle(int aRowHandle)
        {
            return IsGroupRow(aRowHandle);
        }

        public override int GetVisibleIndex(int aRowHandle)
        {
            EnsureData();
            int l;
            return FShownIndex.TryGetValue(aRowHandle, out l) ? l : -1;
        }

        public override int GetVisibleRowHandle(int aVisibleIndex)
        {
            EnsureData();
            return aVisibleIndex >= 0 && aVisibleIndex < FShown.Count ? FShown[aVisibleIndex] : GridControl.InvalidRowHandle;
        }

        // Lays out the shown rows: each group row, then (if expanded) its sub-groups or data rows.
        internal override void BuildShownRows()
        {
            FGroups.Clear();
            FShown.Clear();
            AddGroupRows(0, 0, FDataRows.Count, "", true);
            FShownIndex.Clear();
            for (int i = 0; i < FShown.Count; i++)
                FShownIndex[FShown[i]] = i;
        }

        private void AddGroupRows(int aLevel, int aFrom, int aTo, string aKey, bool aShown)
        {
            if (aLevel >= GroupCountCore)
            {
                if (aShown)
                    for (int i = aFrom; i < aTo; i++)
                        FShown.Add(i);
                return;
            }
            GridColumn _lColumn = FSortColumns[aLevel];
            int s = aFrom;
            while (s < aTo)
            {
                int e = s + 1;
                while (e < aTo && SameGroup(_lColumn, FDataRows[s], FDataRows[e]))
                    e++;
                object v = GetListValue(FDataRows[s], _lColumn);
                GroupRowData g = new GroupRowData { Level = aLevel, Column = _lColumn, Value = v, FirstRow = s, LastRow = e - 1, Key = aKey + "\u0001" + GetDisplayText(_lColumn, v) };
                FGroups.Add(g);
                if (aShown)
                    FShown.Add(-FGroups.Count);
                AddGroupRows(aLevel + 1, s, e, g.Key, aShown && IsExpanded(g));
                s = e;
            }
        }

        private bool SameGroup(GridColumn aColumn, int a, int b)
        {
            CustomColumnSortEventArgs e = new CustomColumnSortEventArgs(aColumn, a, b, GetListValue(a, aColumn), GetListValue(b, aColumn), FList[a], FList[b], aColumn.FSortOrder);
            CustomColumnGroup?.Invoke(this, e);
            return e.Handled ? e.Result == 0 : CompareBy(aColumn, a, b) == 0;
        }

        private bool IsExpanded(GroupRowData aGroup)
        {
            return OptionsBehavior.AutoExpandAllGroups != FToggledGroups.Contains(aGroup.Key);
        }

        public bool GetRowExpanded(int aRowHandle)
        {
            return IsGroupRow(aRowHandle) && IsExpanded(FGroups[-aRowHandle - 1]);
        }

        public void SetRowExpanded(int aRowHandle, bool aExpanded)
        {
            if (!IsGroupRow(aRowHandle) || GetRowExpanded(aRowHandle) == aExpanded)
                return;
            string l = FGroups[-aRowHandle - 1].Key;
            if (!FToggledGroups.Remove(l))
                FToggledGroups.Add(l);
            BuildShownRows();
            SyncGrid();
        }

        public void ExpandAllGroups()
        {
            SetAllExpanded(true);
        }

        public void CollapseAllGroups()
        {
            SetAllExpanded(false);
        }

        private void SetAllExpanded(bool aExpanded)
        {
            FToggledGroups.Clear();
            if (aExpanded != OptionsBehavior.AutoExpandAllGroups)
                foreach (GroupRowData _lGroup in FGroups)
                    FToggledGroups.Add(_lGroup.Key);
            BuildShownRows();
            SyncGrid();
        }

        internal override void MakeRowVisible(int aRowHandle)
        {
            bool l = false;
            foreach (GroupRowData _lGroup in FGroups)
            {
                if (aRowHandle >= _lGroup.FirstRow && aRowHandle <= _lGroup.LastRow && !IsExpanded(_lGroup))
                {
                    if (!FToggledGroups.Remove(_lGroup.Key))
                        FToggledGroups.Add(_lGroup.Key);
                    l = true;
                }
            }
            if (l)
            {
                BuildShownRows();
                SyncGrid();
            }
        }

        internal override void OnGroupingChanged()
        {
            EndGrouping?.Invoke(this, EventArgs.Empty);
        }

        // Sorting from a column header: the column becomes the only sorted one besides the grouped ones.
        internal void ToggleSort(GridColumn aColumn)
        {
            if (aColumn == null || !OptionsCustomization.AllowSort || aColumn.OptionsColumn.AllowSort == DefaultBoolean.False)
                return;
            ColumnSortOrder l = aColumn.SortOrder == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
            BeginSort();
            if (aColumn.GroupIndex < 0)
                foreach (GridColumn _lColumn in FSortColumns.GetRange(GroupCountCore, FSortColumns.Count - GroupCountCore))
                    _lColumn.SortOrder = ColumnSortOrder.None;
            aColumn.SortOrder = l;
            EndSort();
        }
        #endregion

        #region The grid control's rows
        // The columns shown, left to right.
        internal virtual List<GridColumn> GetShownColumns()
        {
            return new List<GridColumn>(FVisibleColumns);
        }

        internal override void SyncGrid()
        {
            GridControl g = GridControl;
            if (g == null || g.MainView != this || FLock > 0)
                return;
            g.FSyncing = true;
            try
            {
                List<GridColumn> _lColumns = GetShownColumns();
                bool _lSame = _lColumns.Count == g.Columns.Count;
                for (int i = 0; _lSame && i < _lColumns.Count; i++)
                    _lSame = g.Columns[i].Tag == _lColumns[i];
                if (!_lSame)
                {
                    g.Rows.Clear();
                    g.Columns.Clear();
                    foreach (GridColumn _lColumn in _lColumns)
                        g.Columns.Add(new DataGridViewTextBoxColumn { Tag = _lColumn, SortMode = DataGridViewColumnSortMode.Programmatic });
                }
                foreach (DataGridViewColumn _lGridColumn in g.Columns)
                {
                    GridColumn c = (GridColumn)_lGridColumn.Tag;
                    _lGridColumn.Name = c.Name;
                    _lGridColumn.HeaderText = c.OptionsColumn.ShowCaption ? c.Caption : "";
                    _lGridColumn.Width = Math.Max(c.Width, Math.Max(c.MinWidth, 5));
                    _lGridColumn.Resizable = c.OptionsColumn.AllowSize && !c.OptionsColumn.FixedWidth ? DataGridViewTriState.True : DataGridViewTriState.False;
                    _lGridColumn.HeaderCell.SortGlyphDirection = c.SortOrder == ColumnSortOrder.Ascending ? SortOrder.Ascending : c.SortOrder == ColumnSortOrder.Descending ? SortOrder.Descending : SortOrder.None;
                }
                g.RowHeadersVisible = OptionsView.ShowIndicator;
                g.MultiSelect = OptionsSelection.MultiSelect;
                int n = g.Columns.Count == 0 ? 0 : FShown.Count;
                if (g.RowCount > n)
                    g.Rows.Clear();
                if (g.RowCount < n)
                    g.Rows.Add(n - g.RowCount);
                SyncFocusAndSelection();
            }
            finally
            {
                g.FSyncing = false;
            }
            g.Invalidate();
        }

        // Puts the view's focused and selected rows on the grid control.
        internal override void SyncFocusAndSelection()
        {
            GridControl g = GridControl;
            if (g == null || g.MainView != this || g.RowCount != FShown.Count || g.Columns.Count == 0)
                return;
            bool _lSyncing = g.FSyncing;
            g.FSyncing = true;
            try
            {
                int i = GetVisibleIndex(FFocusedRowHandle);
                int c = FocusedColumn == null ? -1 : GetShownColumns().IndexOf(FocusedColumn);
                if (i >= 0 && (g.CurrentCell == null || g.CurrentCell.RowIndex != i))
                    g.CurrentCell = g.Rows[i].Cells[Math.Max(c, 0)];
                for (int r = 0; r < FShown.Count; r++)
                {
                    bool l = IsRowSelected(FShown[r]) || (r == i && FShown[r] < 0);
                    if (g.Rows[r].Selected != l)
                        g.Rows[r].Selected = l;
                }
            }
            finally
            {
                g.FSyncing = _lSyncing;
            }
            g.Invalidate();
        }

        internal void OnGridCurrentCell(int aRow, int aColumn)
        {
            int h = GetVisibleRowHandle(aRow);
            if (aColumn >= 0 && aColumn < GridControl.Columns.Count)
                FocusedColumn = (GridColumn)GridControl.Columns[aColumn].Tag;
            if (h != FFocusedRowHandle && IsValidRowHandle(h))
                ChangeFocusedRow(h, false, false);
        }

        internal void OnGridSelection()
        {
            if (!IsMultiSelect)
                return;
            HashSet<int> l = new HashSet<int>();
            foreach (DataGridViewRow _lRow in GridControl.SelectedRows)
            {
                int h = GetVisibleRowHandle(_lRow.Index);
                if (h >= 0)
                    l.Add(GetDataSourceRowIndex(h));
            }
            if (l.SetEquals(FSelected))
                return;
            FSelected.Clear();
            FSelected.UnionWith(l);
            RaiseSelectionChanged();
            GridControl.Invalidate();
        }
        #endregion

        #region Mouse and keys
        // The view's MouseDown comes first; a handler that sets Handled keeps the grid from acting on the press.
        internal bool HandleMouseDown(MouseEventArgs e)
        {
            DXMouseEventArgs l = new DXMouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta);
            // A press elsewhere in the grid ends the open editor first, before the view's handlers refill lists.
            CloseEditor();
            RaiseMouseDown(l);
            if (l.Handled)
                return false;
            GridHitInfo _lHit = CalcHitInfo(e.Location);
            FPressedRowHandle = FFocusedRowHandle;
            if (e.Button == MouseButtons.Left && _lHit.InRow && _lHit.RowHandle != FFocusedRowHandle && !RaiseBeforeLeaveRow())
                return false;
            if (e.Button == MouseButtons.Right)
            {
                if (_lHit.HitTest == GridHitTest.Column)
                    ShowMenu(CreateColumnMenu(_lHit.Column), _lHit, GridMenuType.Column, e.Location);
                else if (_lHit.InRow)
                    ShowMenu(null, _lHit, GridMenuType.Row, e.Location);
                return false;
            }
            return true;
        }

        internal void AfterMouseDown(MouseEventArgs e)
        {
            GridHitInfo l = CalcHitInfo(e.Location);
            if (!l.InRow)
                return;
            if (e.Button == MouseButtons.Left && l.HitTest == GridHitTest.RowCell && l.RowHandle == FPressedRowHandle && e.Clicks == 1)
                ShowEditor();
            if (IsGroupRow(l.RowHandle) && e.Button == MouseButtons.Left && (e.Clicks == 2 || e.X < GroupIndent(l.RowHandle) + 16))
                SetRowExpanded(l.RowHandle, !GetRowExpanded(l.RowHandle));
            RowClick?.Invoke(this, new RowClickEventArgs(e, l.RowHandle));
        }

        internal bool HandleKeyDown(KeyEventArgs e)
        {
            RaiseKeyDown(e);
            if (e.Handled)
                return false;
            if ((e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.PageUp || e.KeyCode == Keys.PageDown || e.KeyCode == Keys.Home || e.KeyCode == Keys.End) && !RaiseBeforeLeaveRow())
                return false;
            // Only F2 opens the editor from the keyboard in this stub. The vendor's grid also
            // opens it when Enter is pressed on a data cell or a character key is typed.
            if (e.KeyCode == Keys.F2)
                ShowEditor();
            if (IsGroupRow(FFocusedRowHandle) && (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right || e.KeyCode == Keys.Enter))
            {
                SetRowExpanded(FFocusedRowHandle, e.KeyCode == Keys.Enter ? !GetRowExpanded(FFocusedRowHandle) : e.KeyCode == Keys.Right);
                return false;
            }
            return true;
        }

        internal void OnGridDoubleClick()
        {
            RaiseDoubleClick();
        }

        private GridViewMenu CreateColumnMenu(GridColumn aColumn)
        {
            GridViewMenu l = new GridViewMenu(this);
            if (!OptionsMenu.EnableColumnMenu || aColumn == null)
                return l;
            bool _lSort = OptionsCustomization.AllowSort && aColumn.OptionsColumn.AllowSort != DefaultBoolean.False;
            l.Items.Add(new DXMenuItem("Sort Ascending", (s, e) => aColumn.SortOrder = ColumnSortOrder.Ascending) { Enabled = _lSort });
            l.Items.Add(new DXMenuItem("Sort Descending", (s, e) => aColumn.SortOrder = ColumnSortOrder.Descending) { Enabled = _lSort });
            l.Items.Add(new DXMenuItem("Clear Sorting", (s, e) => aColumn.SortOrder = ColumnSortOrder.None) { Enabled = _lSort && aColumn.SortOrder != ColumnSortOrder.None && aColumn.GroupIndex < 0 });
            if (OptionsCustomization.AllowGroup && aColumn.OptionsColumn.AllowGroup != DefaultBoolean.False)
            {
                if (aColumn.GroupIndex < 0)
                    l.Items.Add(new DXMenuItem("Group By This Column", (s, e) => aColumn.GroupIndex = GroupCountCore) { BeginGroup = true });
                else
                    l.Items.Add(new DXMenuItem("UnGroup", (s, e) => aColumn.GroupIndex = -1) { BeginGroup = true });
                l.Items.Add(new DXMenuItem("Full Expand", (s, e) => ExpandAllGroups()) { Enabled = GroupCountCore > 0 });
                l.Items.Add(new DXMenuItem("Full Collapse", (s, e) => CollapseAllGroups()) { Enabled = GroupCountCore > 0 });
            }
            return l;
        }

        private void ShowMenu(GridViewMenu aMenu, GridHitInfo aHit, GridMenuType aType, Point aPoint)
        {
            GridMenuEventArgs l = new GridMenuEventArgs(aMenu, aHit) { MenuType = aType, Point = aPoint };
            ShowGridMenu?.Invoke(this, l);
            PopupMenuShowing?.Invoke(this, l);
            if (l.Allow && l.Menu != null && l.Menu.Items.Count > 0)
                l.Menu.ShowPopup(GridControl, aPoint);
        }
        #endregion

        #region Hit testing
        public GridHitInfo CalcHitInfo(int aX, int aY)
        {
            return CalcHitInfo(new Point(aX, aY));
        }

        public GridHitInfo CalcHitInfo(Point aPoint)
        {
            GridHitInfo l = new GridHitInfo { HitPoint = aPoint, View = this };
            GridControl g = GridControl;
            if (g == null || !g.ClientRectangle.Contains(aPoint))
                return l;
            DataGridView.HitTestInfo t = g.HitTest(aPoint.X, aPoint.Y);
            GridColumn c = t.ColumnIndex >= 0 && t.ColumnIndex < g.Columns.Count ? (GridColumn)g.Columns[t.ColumnIndex].Tag : null;
            int h = t.RowIndex >= 0 ? GetVisibleRowHandle(t.RowIndex) : GridControl.InvalidRowHandle;
            if (t.Type == DataGridViewHitTestType.Cell)
            {
                l.RowHandle = h;
                l.Column = IsGroupRow(h) ? null : c;
                l.HitTest = IsGroupRow(h) ? GridHitTest.Row : GridHitTest.RowCell;
            }
            else if (t.Type == DataGridViewHitTestType.ColumnHeader)
            {
                l.Column = c;
                l.HitTest = GridHitTest.Column;
            }
            else if (t.Type == DataGridViewHitTestType.RowHeader)
            {
                l.RowHandle = h;
                l.HitTest = GridHitTest.RowIndicator;
            }
            else
            {
                l.HitTest = GridHitTest.EmptyRow;
            }
            return l;
        }

        public object GetViewInfo()
        {
            return new GridViewInfo(this);
        }

        // The cell's rectangle on the grid control; empty when it is not shown.
        internal Rectangle GetCellBounds(int aRowHandle, GridColumn aColumn)
        {
            GridControl g = GridControl;
            int r = GetVisibleIndex(aRowHandle);
            int c = g == null || aColumn == null ? -1 : GetShownColumns().IndexOf(aColumn);
            if (r < 0 || c < 0 || r >= g.RowCount || c >= g.Columns.Count)
                return Rectangle.Empty;
            return g.GetCellDisplayRectangle(c, r, false);
        }
        #endregion

        #region Painting
        private int GroupIndent(int aRowHandle)
        {
            GridControl g = GridControl;
            return (g.RowHeadersVisible ? g.RowHeadersWidth : 0) - g.HorizontalScrollingOffset + FGroups[-aRowHandle - 1].Level * 16;
        }

        internal void PaintCell(DataGridViewCellPaintingEventArgs e)
        {
            e.Handled = true;
            EnsureData();
            if (e.RowIndex >= FShown.Count)
                return;
            GridControl g = GridControl;
            int h = GetVisibleRowHandle(e.RowIndex);
            GridColumn c = (GridColumn)g.Columns[e.ColumnIndex].Tag;
            Graphics _lGraphics = e.Graphics;
            Rectangle b = e.CellBounds;
            bool _lFocused = h == FFocusedRowHandle;
            bool _lSelected = IsRowSelected(h) || _lFocused;
            AppearanceObject a = new AppearanceObject();
            Merge(a, Appearance.Row);
            if (IsGroupRow(h))
            {
                Merge(a, Appearance.GroupRow);
                PaintGroupRow(e, h, a, _lSelected);
                return;
            }
            Merge(a, e.RowIndex % 2 == 0 ? Appearance.EvenRow : Appearance.OddRow);
            Merge(a, c.AppearanceCell);
            if (_lSelected)
            {
                // The focused row of a grid without focus is drawn inactive: dark text on grey.
                bool _lActive = g.Focused || !_lFocused;
                a.BackColor = _lActive ? SystemColors.Highlight : SystemColors.ControlDark;
                a.ForeColor = _lActive ? SystemColors.HighlightText : SystemColors.ControlText;
            }
            using (Brush _lBrush = new SolidBrush(a.BackColor.IsEmpty ? SystemColors.Window : a.BackColor))
                _lGraphics.FillRectangle(_lBrush, b);
            object v = GetRowCellValue(h, c);
            RowCellCustomDrawEventArgs _lArgs = new RowCellCustomDrawEventArgs(new GraphicsCache(_lGraphics), b, a, h, c, v, GetDisplayText(c, v));
            CustomDrawCell?.Invoke(this, _lArgs);
            // Text too close in lightness to the selection's background (grey text on a focused row) is drawn in black or white, whichever shows on it.
            if (_lSelected && Math.Abs(Lightness(a.ForeColor) - Lightness(a.BackColor)) < 0.4)
                a.ForeColor = Lightness(a.BackColor) > 0.5 ? Color.Black : Color.White;
            if (!_lArgs.Handled)
            {
                Rectangle r = Rectangle.Inflate(b, -2, 0);
                if (v is Image)
                    DrawImageCentred(_lGraphics, (Image)v, b);
                // A picture editor's cell shows image bytes (the status icons' GIF) as their image.
                else if (v is byte[] && c.ColumnEdit is RepositoryItemPictureEdit)
                    using (Image _lImage = Image.FromStream(new System.IO.MemoryStream((byte[])v)))
                        DrawImageCentred(_lGraphics, _lImage, b);
                else if (c.ColumnEdit is RepositoryItemCheckEdit)
                    ControlPaint.DrawCheckBox(_lGraphics, b.X + (b.Width - 13) / 2, b.Y + (b.Height - 13) / 2, 13, 13, Equals(Convert.ToString(v), Convert.ToString(((RepositoryItemCheckEdit)c.ColumnEdit).ValueChecked)) ? ButtonState.Checked | ButtonState.Flat : ButtonState.Flat);
                else
                    a.DrawString(_lArgs.Cache, _lArgs.DisplayText ?? "", r, a.TextOptions.GetStringFormat());
            }
            using (Pen _lPen = new Pen(SystemColors.ControlLight))
            {
                if (OptionsView.ShowHorzLines)
                    _lGraphics.DrawLine(_lPen, b.Left, b.Bottom - 1, b.Right - 1, b.Bottom - 1);
                if (OptionsView.ShowVertLines)
                    _lGraphics.DrawLine(_lPen, b.Right - 1, b.Top, b.Right - 1, b.Bottom - 1);
            }
        }

        private static void DrawImageCentred(Graphics aGraphics, Image aImage, Rectangle aBounds)
        {
            aGraphics.DrawImage(aImage, aBounds.X + (aBounds.Width - aImage.Width) / 2, aBounds.Y + (aBounds.Height - aImage.Height) / 2, aImage.Width, aImage.Height);
        }

        private static double Lightness(Color aColor)
        {
            return (0.299 * aColor.R + 0.587 * aColor.G + 0.114 * aColor.B) / 255;
        }

        // Each cell of a group row paints its slice of the one row-wide caption.
        private void PaintGroupRow(DataGridViewCellPaintingEventArgs e, int aRowHandle, AppearanceObject aAppearance, bool aSelected)
        {
            GroupRowData _lGroup = FGroups[-aRowHandle - 1];
            Graphics _lGraphics = e.Graphics;
            Rectangle b = e.CellBounds;
            if (aSelected)
            {
                aAppearance.BackColor = SystemColors.Highlight;
                aAppearance.ForeColor = SystemColors.HighlightText;
            }
            using (Brush _lBrush = new SolidBrush(aAppearance.BackColor.IsEmpty ? SystemColors.Control : aAppearance.BackColor))
                _lGraphics.FillRectangle(_lBrush, b);
            string _lText = GroupFormat.Replace("[#image]", "");
            _lText = string.Format(_lText, _lGroup.Column.Caption, GetDisplayText(_lGroup.Column, _lGroup.Value), "").Trim();
            GridGroupRowInfo _lInfo = new GridGroupRowInfo(_lGroup.Column, _lGroup.Value ?? "", aRowHandle, _lGroup.Level, _lText);
            int x = GroupIndent(aRowHandle);
            Rectangle r = new Rectangle(x, b.Y, Math.Max(GridControl.ClientSize.Width - x, 0), b.Height);
            RowObjectCustomDrawEventArgs _lArgs = new RowObjectCustomDrawEventArgs(new GraphicsCache(_lGraphics), r, aAppearance, aRowHandle, _lInfo);
            CustomDrawGroupRow?.Invoke(this, _lArgs);
            if (_lArgs.Handled)
                return;
            Region _lClip = _lGraphics.Clip;
            _lGraphics.SetClip(b, CombineMode.Intersect);
            Rectangle _lGlyph = new Rectangle(x + 4, b.Y + (b.Height - 9) / 2, 9, 9);
            _lGraphics.DrawRectangle(SystemPens.ControlDarkDark, _lGlyph);
            _lGraphics.DrawLine(SystemPens.ControlText, _lGlyph.Left + 2, _lGlyph.Top + 4, _lGlyph.Right - 2, _lGlyph.Top + 4);
            if (!GetRowExpanded(aRowHandle))
                _lGraphics.DrawLine(SystemPens.ControlText, _lGlyph.Left + 4, _lGlyph.Top + 2, _lGlyph.Left + 4, _lGlyph.Bottom - 2);
            aAppearance.DrawString(_lArgs.Cache, _lInfo.GroupText ?? "", new Rectangle(x + 18, b.Y, r.Width, b.Height), new StringFormat { LineAlignment = StringAlignment.Center, FormatFlags = StringFormatFlags.NoWrap });
            _lGraphics.Clip = _lClip;
        }

        private static void Merge(AppearanceObject aTo, AppearanceObject aFrom)
        {
            if (aFrom.Options.UseFont)
                aTo.Font = aFrom.Font;
            if (aFrom.Options.UseForeColor)
                aTo.ForeColor = aFrom.ForeColor;
            if (aFrom.Options.UseBackColor)
                aTo.BackColor = aFrom.BackColor;
            if (aFrom.Options.UseTextOptions)
            {
                aTo.TextOptions.HAlignment = aFrom.TextOptions.HAlignment;
                aTo.TextOptions.VAlignment = aFrom.TextOptions.VAlignment;
                aTo.TextOptions.WordWrap = aFrom.TextOptions.WordWrap;
            }
        }
        #endregion

        #region Editing
        public BaseEdit ActiveEditor
        {
            get { return FEditor?.Editor; }
        }

        // Opens the focused cell's editor: the column's repository item, or the one CustomRowCellEdit gives for the row.
        public void ShowEditor()
        {
            GridColumn c = FocusedColumn;
            int h = FFocusedRowHandle;
            if (FEditor != null || c == null || h < 0 || !OptionsBehavior.Editable || !c.OptionsColumn.AllowEdit || c.OptionsColumn.ReadOnly || GridControl == null)
                return;
            Rectangle b = GetCellBounds(h, c);
            if (b.IsEmpty)
                return;
            CancelEventArgs _lShowing = new CancelEventArgs();
            ShowingEditor?.Invoke(this, _lShowing);
            if (_lShowing.Cancel)
                return;
            // The item that CustomRowCellEdit gives is used only for the open editor here, while
            // cells are always painted with the column's ColumnEdit. In the vendor's grid, the
            // item this event assigns also paints the cell.
            CustomRowCellEditEventArgs _lEdit = new CustomRowCellEditEventArgs(h, c, c.ColumnEdit);
            CustomRowCellEdit?.Invoke(this, _lEdit);
            FEditor = new InplaceEditor(GridControl, _lEdit.RepositoryItem, GetRowCellValue(h, c), b, v => SetRowCellValue(h, c, v), () => { FEditor = null; HiddenEditor?.Invoke(this, EventArgs.Empty); });
            FEditor.Editor.EditValueChanged += (s, e) => RaiseCellValueChanging(h, c, ((BaseEdit)s).EditValue);
            if (OptionsBehavior.AutoSelectAllInEditor)
                FEditor.Editor.SelectAll();
            ShownEditor?.Invoke(this, EventArgs.Empty);
        }

        public override void CloseEditor()
        {
            FEditor?.Close(true);
        }

        public void HideEditor()
        {
            FEditor?.Close(false);
        }

        /// <summary>
        /// Here this only closes the open editor and repaints. The vendor's method also validates
        /// the focused row and saves its values to the data source.
        /// </summary>
        public void UpdateCurrentRow()
        {
            CloseEditor();
            RefreshRow(FFocusedRowHandle);
        }

        /// <summary>
        /// This stub only repaints the focused row. The vendor's method marks the row as modified,
        /// so it is validated when the focus leaves it.
        /// </summary>
        public void SetFocusedRowModified()
        {
            RefreshRow(FFocusedRowHandle);
        }
        #endregion
    }

    public partial class GridMenuEventArgs : PopupMenuShowingEventArgs
    {
        public GridMenuEventArgs(GridViewMenu aMenu, GridHitInfo aHitInfo) : base(aMenu, aHitInfo) { }
    }

    public partial class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(GridViewMenu aMenu, GridHitInfo aHitInfo)
        {
            Menu = aMenu;
            HitInfo = aHitInfo;
            Point = aHitInfo == null ? Point.Empty : aHitInfo.HitPoint;
            MenuType = aHitInfo != null && aHitInfo.HitTest == GridHitTest.Column ? GridMenuType.Column : GridMenuType.Row;
        }

        public GridViewMenu Menu { get; set; }
        public GridHitInfo HitInfo { get; }
        public GridMenuType MenuType { get; set; }
        public Point Point { get; set; }
        public bool Allow { get; set; } = true;
    }

    public partial class RowClickEventArgs : MouseEventArgs
    {
        public RowClickEventArgs(MouseEventArgs aArgs, int aRowHandle) : base(aArgs.Button, aArgs.Clicks, aArgs.X, aArgs.Y, aArgs.Delta)
        {
            RowHandle = aRowHandle;
        }

        public int RowHandle { get; }
        public bool Handled { get; set; }
    }

    public partial class CustomRowCellEditEventArgs : EventArgs
    {
        public CustomRowCellEditEventArgs(int aRowHandle, GridColumn aColumn, RepositoryItem aRepositoryItem)
        {
            RowHandle = aRowHandle;
            Column = aColumn;
            RepositoryItem = aRepositoryItem;
        }

        public int RowHandle { get; }
        public GridColumn Column { get; }
        public RepositoryItem RepositoryItem { get; set; }
    }

    public delegate void GridMenuEventHandler(object sender, GridMenuEventArgs e);
    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);
    public delegate void RowClickEventHandler(object sender, RowClickEventArgs e);
    public delegate void CustomRowCellEditEventHandler(object sender, CustomRowCellEditEventArgs e);
}

namespace DevExpress.XtraGrid.Menu
{
    // The menu a grid view shows over a column header.
    public partial class GridViewMenu : DXPopupMenu
    {
        public GridViewMenu(DevExpress.XtraGrid.Views.Grid.GridView aView)
        {
            View = aView;
        }

        public DevExpress.XtraGrid.Views.Grid.GridView View { get; }
    }
}
