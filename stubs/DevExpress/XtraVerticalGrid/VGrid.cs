// Stand-in for DevExpress XtraVerticalGrid (the vendor's library is not available here): a DataGridView of one line a row, the row's caption beside the focused record's value.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.XtraVerticalGrid.Rows;

namespace DevExpress.XtraVerticalGrid
{
    /// <summary>
    /// Adding a row, setting a row's Visible, and setting DataSource or FocusedRecord each rebuild
    /// every grid line through RefreshRows, unless a BeginDataUpdate is still open. The grid's
    /// custom-draw events are raised from cell painting, with a fresh appearance copied from the
    /// cell style.
    /// </summary>
    public enum LayoutViewStyle { BandsView, SingleRecordView, MultiRecordView }
    public enum ScrollVisibility { Never, Horizontal, Vertical, Both, Auto }
    public enum ShowButtonModeEnum { ShowAlways, ShowForFocusedRow, ShowForFocusedCell, ShowForFocusedRecord, ShowOnlyInEditor }

    public partial class VGridAppearanceCollection
    {
        public AppearanceObject BandBorder { get; } = new AppearanceObject();
        public AppearanceObject Category { get; } = new AppearanceObject();
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
        public AppearanceObject FocusedRecord { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();
        public AppearanceObject HorzLine { get; } = new AppearanceObject();
        public AppearanceObject VertLine { get; } = new AppearanceObject();
        public AppearanceObject ReadOnlyRecordValue { get; } = new AppearanceObject();
        public AppearanceObject ReadOnlyRow { get; } = new AppearanceObject();
        public AppearanceObject RecordValue { get; } = new AppearanceObject();
        public AppearanceObject RowHeaderPanel { get; } = new AppearanceObject();
    }

    public partial class VGridOptionsBehavior
    {
        public bool AutoSelectAllInEditor { get; set; } = true;
        public bool ResizeHeaderPanel { get; set; } = true;
        public bool ResizeRowHeaders { get; set; } = true;
        public bool ResizeRowValues { get; set; } = true;
        public bool UseDefaultEditorsCollection { get; set; } = true;
        public bool UseTabKey { get; set; } = true;
    }

    public partial class VGridOptionsView
    {
        public bool FixRowHeaderPanelWidth { get; set; }
        public bool ShowButtons { get; set; } = true;
    }

    public partial class VGridRows : List<BaseRow>
    {
        private readonly VGridControl FGrid;

        internal VGridRows(VGridControl aGrid)
        {
            FGrid = aGrid;
        }

        public void AddRange(BaseRow[] aRows)
        {
            foreach (BaseRow _lRow in aRows)
                Add(_lRow);
        }

        public new void Add(BaseRow aRow)
        {
            base.Add(aRow);
            aRow.Grid = FGrid;
            FGrid.RefreshRows();
        }
    }

    public partial class VGridControl : DataGridView
    {
        private object FDataSource;
        private int FUpdating;
        private int FFocusedRecord;
        private int FRowHeaderWidth = 100;
        private readonly List<BaseRow> FShown = new List<BaseRow>();

        public VGridControl()
        {
            Rows = new VGridRows(this);
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            RowHeadersVisible = false;
            ColumnHeadersVisible = false;
            // In this stub the grid is read-only and opens no in-place editor, so RowEdit only
            // formats the shown text. In DevExpress the user edits values in place through the
            // row's editor.
            ReadOnly = true;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            BackgroundColor = SystemColors.Window;
            AutoGenerateColumns = false;
            Columns.Add(new DataGridViewTextBoxColumn { Name = "Caption", Width = FRowHeaderWidth, SortMode = DataGridViewColumnSortMode.NotSortable });
            Columns.Add(new DataGridViewTextBoxColumn { Name = "Value", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill, SortMode = DataGridViewColumnSortMode.NotSortable });
        }

        public VGridAppearanceCollection Appearance { get; } = new VGridAppearanceCollection();
        public VGridOptionsBehavior OptionsBehavior { get; } = new VGridOptionsBehavior();
        public VGridOptionsView OptionsView { get; } = new VGridOptionsView();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public new VGridRows Rows { get; }
        public new BorderStyles BorderStyle { get; set; }
        /// <summary>
        /// LayoutStyle, ScrollVisibility, ShowButtonMode, BandsInterval, RecordWidth,
        /// UseCustomIndentWidth, BorderStyle, RepositoryItems, OptionsBehavior and OptionsView are
        /// only stored in this stub and change nothing on screen. In DevExpress they shape the
        /// layout, scrolling and editors.
        /// </summary>
        public LayoutViewStyle LayoutStyle { get; set; }
        public ScrollVisibility ScrollVisibility { get; set; }
        public ShowButtonModeEnum ShowButtonMode { get; set; }
        public int BandsInterval { get; set; }
        public int RecordWidth { get; set; } = 100;
        public bool UseCustomIndentWidth { get; set; }

        public event CustomDrawRowHeaderCellEventHandler CustomDrawRowHeaderCell;
        public event CustomDrawRowValueCellEventHandler CustomDrawRowValueCell;

        public int RowHeaderWidth
        {
            get { return FRowHeaderWidth; }
            set { FRowHeaderWidth = value; Columns[0].Width = value; }
        }

        public new object DataSource
        {
            get { return FDataSource; }
            set { FDataSource = value; FFocusedRecord = 0; RefreshRows(); }
        }

        public int FocusedRecord
        {
            get { return FFocusedRecord; }
            set { FFocusedRecord = value; RefreshRows(); }
        }

        private int RecordCount
        {
            get { IList l = List; return l == null ? 0 : l.Count; }
        }

        private IList List
        {
            get { return FDataSource == null ? null : ListBindingHelper.GetList(FDataSource) as IList; }
        }

        public void BeginDataUpdate()
        {
            FUpdating++;
        }

        public void EndDataUpdate()
        {
            if (FUpdating > 0)
                FUpdating--;
            RefreshRows();
        }

        // The value that a row shows for the focused record.
        private object GetCellValue(BaseRow aRow, int aRecord)
        {
            string l = aRow.Properties.FieldName;
            IList _lList = List;
            if (string.IsNullOrEmpty(l) || _lList == null || aRecord < 0 || aRecord >= _lList.Count)
                return string.IsNullOrEmpty(l) ? aRow.Properties.Value : null;
            PropertyDescriptor _lProp = ListBindingHelper.GetListItemProperties(FDataSource).Find(l, true);
            return _lProp == null ? null : _lProp.GetValue(_lList[aRecord]);
        }

        internal void RefreshRows()
        {
            if (FUpdating > 0)
                return;
            base.Rows.Clear();
            FShown.Clear();
            bool _lHasRecord = FFocusedRecord < RecordCount;
            // Rows are listed flat in list order, and a CategoryRow here has no child rows and
            // cannot collapse. In DevExpress, categories nest their child rows and expand or
            // collapse.
            foreach (BaseRow _lRow in Rows)
            {
                if (!_lRow.Visible)
                    continue;
                string l = "";
                if (_lRow is EditorRow && _lHasRecord)
                {
                    object _lValue = GetCellValue(_lRow, FFocusedRecord);
                    l = _lRow.Properties.RowEdit != null ? _lRow.Properties.RowEdit.GetDisplayText(_lValue) : _lRow.Properties.Format.GetDisplayText(_lValue);
                }
                int _lIndex = base.Rows.Add(_lRow.Properties.Caption, l);
                FShown.Add(_lRow);
                StyleRow(base.Rows[_lIndex], _lRow);
            }
        }

        private void StyleRow(DataGridViewRow aGridRow, BaseRow aRow)
        {
            AppearanceObject _lHeader = aRow is CategoryRow ? Appearance.Category : Appearance.RowHeaderPanel;
            AppearanceObject _lValue = aRow is CategoryRow ? Appearance.Category : aRow.Properties.ReadOnly ? Appearance.ReadOnlyRecordValue : Appearance.RecordValue;
            Style(aGridRow.Cells[0].Style, _lHeader);
            Style(aGridRow.Cells[1].Style, _lValue);
            Style(aGridRow.Cells[1].Style, aRow.Appearance);
        }

        private static void Style(DataGridViewCellStyle aStyle, AppearanceObject aAppearance)
        {
            if (aAppearance.Options.UseFont)
                aStyle.Font = aAppearance.Font;
            if (aAppearance.Options.UseForeColor)
                aStyle.ForeColor = aAppearance.ForeColor;
            if (aAppearance.Options.UseBackColor && !aAppearance.BackColor.IsEmpty)
                aStyle.BackColor = aAppearance.BackColor;
            if (aAppearance.Options.UseTextOptions && aAppearance.TextOptions.HAlignment != HorzAlignment.Default)
                aStyle.Alignment = aAppearance.TextOptions.HAlignment == HorzAlignment.Center ? DataGridViewContentAlignment.MiddleCenter : aAppearance.TextOptions.HAlignment == HorzAlignment.Far ? DataGridViewContentAlignment.MiddleRight : DataGridViewContentAlignment.MiddleLeft;
        }

        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);
            if (e.RowIndex < 0 || e.RowIndex >= FShown.Count || e.ColumnIndex < 0)
                return;
            BaseRow l = FShown[e.RowIndex];
            AppearanceObject _lAppearance = new AppearanceObject();
            _lAppearance.Font = e.CellStyle.Font;
            _lAppearance.ForeColor = e.CellStyle.ForeColor;
            _lAppearance.BackColor = e.CellStyle.BackColor;
            CustomDrawRowCellEventArgs _lArgs;
            if (e.ColumnIndex == 0 && CustomDrawRowHeaderCell != null)
            {
                CustomDrawRowHeaderCellEventArgs _lHeader = new CustomDrawRowHeaderCellEventArgs(e.Graphics, e.CellBounds, _lAppearance, l, Convert.ToString(e.FormattedValue));
                CustomDrawRowHeaderCell(this, _lHeader);
                _lArgs = _lHeader;
            }
            else if (e.ColumnIndex == 1 && CustomDrawRowValueCell != null)
            {
                CustomDrawRowValueCellEventArgs _lValue = new CustomDrawRowValueCellEventArgs(e.Graphics, e.CellBounds, _lAppearance, l, GetCellValue(l, FFocusedRecord), Convert.ToString(e.FormattedValue));
                CustomDrawRowValueCell(this, _lValue);
                _lArgs = _lValue;
            }
            else
                return;
            if (!_lArgs.Handled)
            {
                // Draws the cell with the appearance and text the handler left.
                e.PaintBackground(e.ClipBounds, (e.State & DataGridViewElementStates.Selected) != 0);
                string _lText = _lArgs is CustomDrawRowHeaderCellEventArgs ? ((CustomDrawRowHeaderCellEventArgs)_lArgs).Caption : ((CustomDrawRowValueCellEventArgs)_lArgs).CellText;
                _lAppearance.DrawString(_lArgs.Cache, _lText, Rectangle.Inflate(e.CellBounds, -2, 0), new StringFormat { LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap });
            }
            e.Handled = true;
        }

        // The layout is the rows' visibility and the header width.
        public void SaveLayoutToStream(Stream aStream)
        {
            // This stub writes its own small XML with only the header width and each row's Name
            // and Visible. DevExpress layouts use the library's own serialization format and store
            // much more, so a layout saved by one cannot be read by the other.
            XmlDocument l = new XmlDocument();
            XmlElement _lRoot = l.CreateElement("VGridControl");
            _lRoot.SetAttribute("RowHeaderWidth", RowHeaderWidth.ToString());
            l.AppendChild(_lRoot);
            foreach (BaseRow _lRow in Rows)
            {
                XmlElement _lElement = l.CreateElement("Row");
                _lElement.SetAttribute("Name", _lRow.Name);
                _lElement.SetAttribute("Visible", _lRow.Visible.ToString());
                _lRoot.AppendChild(_lElement);
            }
            l.Save(aStream);
        }

        public void RestoreLayoutFromStream(Stream aStream)
        {
            XmlDocument l = new XmlDocument();
            l.Load(aStream);
            XmlElement _lRoot = l.DocumentElement;
            if (_lRoot == null || _lRoot.Name != "VGridControl")
                return;
            int _lWidth;
            if (int.TryParse(_lRoot.GetAttribute("RowHeaderWidth"), out _lWidth) && _lWidth > 0)
                RowHeaderWidth = _lWidth;
            BeginDataUpdate();
            foreach (XmlElement _lElement in _lRoot.SelectNodes("Row"))
            {
                BaseRow _lRow = Rows.Find(r => r.Name == _lElement.GetAttribute("Name"));
                if (_lRow != null)
                    _lRow.Visible = _lElement.GetAttribute("Visible") != bool.FalseString;
            }
            EndDataUpdate();
        }
    }
}

namespace DevExpress.XtraVerticalGrid.Rows
{
    public partial class VGridOptionsRow
    {
        public bool AllowFocus { get; set; } = true;
    }

    public partial class RowProperties
    {
        public string Caption { get; set; } = "";
        public string FieldName { get; set; } = "";
        public bool ReadOnly { get; set; }
        public object Value { get; set; }
        public FormatInfo Format { get; } = new FormatInfo();
        public RepositoryItem RowEdit { get; set; }
    }

    public abstract partial class BaseRow
    {
        private bool FVisible = true;

        public string Name { get; set; } = "";
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public VGridOptionsRow OptionsRow { get; } = new VGridOptionsRow();
        public RowProperties Properties { get; } = new RowProperties();
        public VGridControl Grid { get; internal set; }

        public bool Visible
        {
            get { return FVisible; }
            set { FVisible = value; Grid?.RefreshRows(); }
        }
    }

    public partial class CategoryRow : BaseRow
    {
    }

    public partial class EditorRow : BaseRow
    {
    }
}

namespace DevExpress.XtraVerticalGrid.Events
{
    public abstract partial class CustomDrawRowCellEventArgs : EventArgs
    {
        protected CustomDrawRowCellEventArgs(Graphics aGraphics, Rectangle aBounds, AppearanceObject aAppearance, BaseRow aRow)
        {
            Cache = new GraphicsCache(aGraphics);
            Bounds = aBounds;
            Appearance = aAppearance;
            Row = aRow;
        }

        public GraphicsCache Cache { get; }
        public Graphics Graphics { get { return Cache.Graphics; } }
        public Rectangle Bounds { get; }
        public AppearanceObject Appearance { get; }
        public BaseRow Row { get; }
        public bool Handled { get; set; }
    }

    public partial class CustomDrawRowHeaderCellEventArgs : CustomDrawRowCellEventArgs
    {
        public CustomDrawRowHeaderCellEventArgs(Graphics aGraphics, Rectangle aBounds, AppearanceObject aAppearance, BaseRow aRow, string aCaption) : base(aGraphics, aBounds, aAppearance, aRow)
        {
            Caption = aCaption;
        }

        public string Caption { get; set; }
    }

    public delegate void CustomDrawRowHeaderCellEventHandler(object sender, CustomDrawRowHeaderCellEventArgs e);

    public partial class CustomDrawRowValueCellEventArgs : CustomDrawRowCellEventArgs
    {
        public CustomDrawRowValueCellEventArgs(Graphics aGraphics, Rectangle aBounds, AppearanceObject aAppearance, BaseRow aRow, object aCellValue, string aCellText) : base(aGraphics, aBounds, aAppearance, aRow)
        {
            CellValue = aCellValue;
            CellText = aCellText;
        }

        public object CellValue { get; }
        public string CellText { get; set; }
    }

    public delegate void CustomDrawRowValueCellEventHandler(object sender, CustomDrawRowValueCellEventArgs e);
}

namespace DevExpress.XtraVerticalGrid.Links
{
    // src/ only names this namespace in a using line.
    internal static class VGridLinks
    {
    }
}
