// Stand-in for DevExpress XtraTreeList (the vendor's library is not available here): a TreeView whose nodes
// hold one value a column and show the values of the visible columns; focus changes, from the user or from
// code, go through BeforeFocusNode (which may refuse) and FocusedNodeChanged, and a node marked HasChildren
// shows its expand button before its children are loaded in BeforeExpand.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public enum HitInfoType { None, Empty, Cell, Column, Button, SelectImage, StateImage }

    public partial class TreeListOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public bool AutoSelectAllInEditor { get; set; } = true;
    }

    public partial class TreeListOptionsView
    {
        /// <summary>
        /// These values are only stored here and never handed to the TreeView; for example,
        /// ShowRoot and ShowButtons do not reach its ShowRootLines and ShowPlusMinus. In
        /// XtraTreeList they show or hide the column headers, the indicator, the grid lines, the
        /// root lines and the expand buttons.
        /// </summary>
        public bool ShowColumns { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
        public bool ShowHorzLines { get; set; } = true;
        public bool ShowVertLines { get; set; } = true;
        public bool ShowRoot { get; set; } = true;
        public bool ShowButtons { get; set; } = true;
    }

    public partial class TreeListAppearanceCollection
    {
        public AppearanceObject Row { get; } = new AppearanceObject();
        /// <summary>
        /// Only Row's font and fore color are used when a node is drawn. In XtraTreeList,
        /// FocusedNode, SelectedRow and HeaderPanel also style the focused node, the selected rows
        /// and the column headers.
        /// </summary>
        public AppearanceObject FocusedNode { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
    }

    public partial class TreeList : TreeView, ISupportInitialize
    {
        private TreeListNode FFocusedNode;
        private object FSelectImageList;
        private ToolTipController FToolTipController;
        private DevExpress.XtraGrid.InplaceEditor FEditor;
        private int FNextId;
        internal bool FSyncSelect;
        internal bool FSyncExpand;

        public TreeList()
        {
            Nodes = new TreeListNodes(this, null);
            Columns = new TreeListColumnCollection(this);
            HideSelection = false;
            DrawMode = TreeViewDrawMode.OwnerDrawText;
        }

        public new TreeListNodes Nodes { get; }
        public TreeListColumnCollection Columns { get; }
        public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();
        public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();
        public TreeListAppearanceCollection Appearance { get; } = new TreeListAppearanceCollection();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        /// <summary>
        /// This only stores the list and hides TreeView.StateImageList, so the StateImageIndex a
        /// node sets shows no image. XtraTreeList draws each node's state image from this list.
        /// </summary>
        public new object StateImageList { get; set; }

        public event BeforeFocusNodeEventHandler BeforeFocusNode;
        public event FocusedNodeChangedEventHandler FocusedNodeChanged;
        public new event BeforeExpandEventHandler BeforeExpand;
        public event CustomDrawNodeCellEventHandler CustomDrawNodeCell;
        public event GetCustomNodeCellEditEventHandler CustomNodeCellEdit;
        public event CancelEventHandler ShowingEditor;
        public event EventHandler ShownEditor;
        public event EventHandler HiddenEditor;

        // The images of the nodes' ImageIndex and SelectImageIndex: an ImageList or an ImageCollection.
        public object SelectImageList
        {
            get { return FSelectImageList; }
            set
            {
                FSelectImageList = value;
                ImageList l = value as ImageList;
                if (value is ImageCollection)
                {
                    l = new ImageList { ImageSize = ((ImageCollection)value).ImageSize };
                    l.Images.AddRange(((ImageCollection)value).Images.ToArray());
                }
                ImageList = l;
            }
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

        public void BeginInit() { }
        public void EndInit() { }

        public TreeListNode AppendNode(object aNodeData, TreeListNode aParentNode)
        {
            bool _lFirst = FFocusedNode == null && Nodes.Count == 0;
            TreeListNode l = new TreeListNode(this, FNextId++, aNodeData as object[] ?? new object[] { aNodeData });
            (aParentNode == null ? Nodes : aParentNode.Nodes).Add(l);
            if (_lFirst)
                ChangeFocus(l, false);
            return l;
        }

        public void DeleteNode(TreeListNode aNode)
        {
            (aNode.ParentNode == null ? Nodes : aNode.ParentNode.Nodes).Remove(aNode);
        }

        #region Focus
        public TreeListNode FocusedNode
        {
            get { return FFocusedNode; }
            set { ChangeFocus(value, false); }
        }

        public void SetFocusedNode(TreeListNode aNode)
        {
            ChangeFocus(aNode, false);
        }

        // Asks BeforeFocusNode (unless forced), then moves the focus and raises FocusedNodeChanged.
        internal void ChangeFocus(TreeListNode aNode, bool aForced)
        {
            if (aNode == FFocusedNode)
                return;
            if (!aForced && !RaiseBeforeFocusNode(aNode))
                return;
            CloseEditor();
            TreeListNode l = FFocusedNode;
            FFocusedNode = aNode;
            FSyncSelect = true;
            try
            {
                SelectedNode = aNode?.ViewNode;
            }
            finally
            {
                FSyncSelect = false;
            }
            FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(l, aNode));
        }

        private bool RaiseBeforeFocusNode(TreeListNode aNode)
        {
            BeforeFocusNodeEventArgs e = new BeforeFocusNodeEventArgs(FFocusedNode, aNode);
            BeforeFocusNode?.Invoke(this, e);
            return e.CanFocus;
        }

        protected override void OnBeforeSelect(TreeViewCancelEventArgs e)
        {
            base.OnBeforeSelect(e);
            if (!FSyncSelect && !e.Cancel && !RaiseBeforeFocusNode(e.Node?.Tag as TreeListNode))
                e.Cancel = true;
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            TreeListNode l = e.Node?.Tag as TreeListNode;
            if (FSyncSelect || l == FFocusedNode)
                return;
            TreeListNode _lOld = FFocusedNode;
            CloseEditor();
            FFocusedNode = l;
            FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(_lOld, l));
        }
        #endregion

        #region Expanding
        internal bool RaiseBeforeExpand(TreeListNode aNode)
        {
            BeforeExpandEventArgs e = new BeforeExpandEventArgs(aNode);
            BeforeExpand?.Invoke(this, e);
            return e.CanExpand;
        }

        protected override void OnBeforeExpand(TreeViewCancelEventArgs e)
        {
            base.OnBeforeExpand(e);
            TreeListNode l = e.Node.Tag as TreeListNode;
            if (!FSyncExpand && l != null && !e.Cancel && !RaiseBeforeExpand(l))
                e.Cancel = true;
        }
        #endregion

        #region Columns and painting
        // The visible columns, left to right.
        internal List<TreeListColumn> GetVisibleColumns()
        {
            List<TreeListColumn> l = new List<TreeListColumn>();
            foreach (TreeListColumn _lColumn in Columns)
                if (_lColumn.Visible)
                    l.Add(_lColumn);
            l.Sort((a, b) => a.VisibleIndex != b.VisibleIndex ? a.VisibleIndex.CompareTo(b.VisibleIndex) : a.AbsoluteIndex.CompareTo(b.AbsoluteIndex));
            return l;
        }

        internal void RefreshTexts()
        {
            Nodes.ForEachNode(n => n.RefreshText());
        }

        protected override void OnDrawNode(DrawTreeNodeEventArgs e)
        {
            TreeListNode n = e.Node.Tag as TreeListNode;
            if (n == null || e.Bounds.IsEmpty)
            {
                e.DrawDefault = true;
                base.OnDrawNode(e);
                return;
            }
            AppearanceObject a = new AppearanceObject();
            if (Appearance.Row.Options.UseFont)
                a.Font = Appearance.Row.Font;
            if (Appearance.Row.Options.UseForeColor)
                a.ForeColor = Appearance.Row.ForeColor;
            List<TreeListColumn> _lColumns = GetVisibleColumns();
            // The event is raised once per node, with the first visible column and the whole node
            // text (all visible values joined). XtraTreeList raises it once per cell, with that
            // cell's column and text.
            CustomDrawNodeCellEventArgs _lArgs = new CustomDrawNodeCellEventArgs(new GraphicsCache(e.Graphics), e.Bounds, a, n, _lColumns.Count > 0 ? _lColumns[0] : null, e.Node.Text);
            CustomDrawNodeCell?.Invoke(this, _lArgs);
            base.OnDrawNode(e);
            if (_lArgs.Handled)
                return;
            bool _lSelected = (e.State & TreeNodeStates.Selected) != 0;
            Size s = TextRenderer.MeasureText(_lArgs.CellText, a.Font);
            Rectangle r = new Rectangle(e.Bounds.X, e.Bounds.Y, Math.Max(e.Bounds.Width, s.Width + 2), e.Bounds.Height);
            e.Graphics.FillRectangle(_lSelected ? SystemBrushes.Highlight : new SolidBrush(BackColor), r);
            TextRenderer.DrawText(e.Graphics, _lArgs.CellText, a.Font, r, _lSelected ? SystemColors.HighlightText : a.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix);
        }
        #endregion

        #region Hit testing
        public TreeListHitInfo CalcHitInfo(Point aPoint)
        {
            TreeListHitInfo l = new TreeListHitInfo { MousePoint = aPoint, HitInfoType = HitInfoType.Empty };
            TreeViewHitTestInfo t = HitTest(aPoint);
            l.Node = t.Node?.Tag as TreeListNode;
            if (l.Node == null)
                return l;
            switch (t.Location)
            {
                case TreeViewHitTestLocations.PlusMinus:
                    l.HitInfoType = HitInfoType.Button;
                    break;
                case TreeViewHitTestLocations.Image:
                    l.HitInfoType = HitInfoType.SelectImage;
                    break;
                case TreeViewHitTestLocations.StateImage:
                    l.HitInfoType = HitInfoType.StateImage;
                    break;
                case TreeViewHitTestLocations.Indent:
                    l.HitInfoType = HitInfoType.Empty;
                    break;
                default:
                    l.HitInfoType = HitInfoType.Cell;
                    List<TreeListColumn> c = GetVisibleColumns();
                    // A hit on a node's text always reports the first visible column, however far
                    // right the point lies. XtraTreeList reports the column under the point.
                    l.Column = c.Count > 0 ? c[0] : null;
                    break;
            }
            return l;
        }
        #endregion

        #region Editing
        public BaseEdit ActiveEditor
        {
            get { return FEditor?.Editor; }
        }

        // Edits the focused node's first column with the repository item CustomNodeCellEdit gives (or the column's).
        public void ShowEditor()
        {
            TreeListNode n = FFocusedNode;
            List<TreeListColumn> _lColumns = GetVisibleColumns();
            // Only the first visible column can be edited here, or the first column when none is
            // visible. XtraTreeList opens the editor on the focused column.
            TreeListColumn c = _lColumns.Count > 0 ? _lColumns[0] : Columns.Count > 0 ? Columns[0] : null;
            if (FEditor != null || n == null || c == null || !OptionsBehavior.Editable || !c.OptionsColumn.AllowEdit || c.OptionsColumn.ReadOnly)
                return;
            CancelEventArgs _lShowing = new CancelEventArgs();
            ShowingEditor?.Invoke(this, _lShowing);
            if (_lShowing.Cancel)
                return;
            GetCustomNodeCellEditEventArgs _lEdit = new GetCustomNodeCellEditEventArgs(n, c, c.ColumnEdit);
            CustomNodeCellEdit?.Invoke(this, _lEdit);
            n.ViewNode.EnsureVisible();
            Rectangle b = n.ViewNode.Bounds;
            b.Width = Math.Max(b.Width + 20, ClientSize.Width - b.X);
            FEditor = new DevExpress.XtraGrid.InplaceEditor(this, _lEdit.RepositoryItem, n.GetValue(c), b, v => n.SetValue(c, v), () => { FEditor = null; HiddenEditor?.Invoke(this, EventArgs.Empty); });
            if (OptionsBehavior.AutoSelectAllInEditor)
                FEditor.Editor.SelectAll();
            ShownEditor?.Invoke(this, EventArgs.Empty);
        }

        public void HideEditor()
        {
            FEditor?.Close(false);
        }

        public void CloseEditor()
        {
            FEditor?.Close(true);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (!e.Handled && e.KeyCode == Keys.F2)
                ShowEditor();
        }
        #endregion

        #region Layout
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
        /// Only each column's name, visible index and width are written, in an XML shape of this
        /// stub's own, not the layout that XtraTreeList's serializer writes.
        /// </summary>
        public void SaveLayoutToStream(Stream aStream)
        {
            XmlDocument d = new XmlDocument();
            XmlElement r = (XmlElement)d.AppendChild(d.CreateElement("Layout"));
            foreach (TreeListColumn c in Columns)
            {
                XmlElement e = (XmlElement)r.AppendChild(d.CreateElement("Column"));
                e.SetAttribute("Name", c.Name);
                e.SetAttribute("VisibleIndex", c.Visible ? c.VisibleIndex.ToString() : "-1");
                e.SetAttribute("Width", c.Width.ToString());
            }
            d.Save(aStream);
        }

        public void RestoreLayoutFromStream(Stream aStream)
        {
            XmlDocument d = new XmlDocument();
            d.Load(aStream);
            foreach (XmlElement e in d.DocumentElement.SelectNodes("Column"))
            {
                foreach (TreeListColumn c in Columns)
                {
                    if (c.Name != e.GetAttribute("Name"))
                        continue;
                    c.Width = int.Parse(e.GetAttribute("Width"));
                    c.VisibleIndex = int.Parse(e.GetAttribute("VisibleIndex"));
                }
            }
            RefreshTexts();
        }
        #endregion
    }

    public partial class TreeListHitInfo
    {
        public Point MousePoint { get; set; }
        public TreeListNode Node { get; set; }
        public TreeListColumn Column { get; set; }
        public HitInfoType HitInfoType { get; set; }
    }

    public partial class BeforeFocusNodeEventArgs : EventArgs
    {
        public BeforeFocusNodeEventArgs(TreeListNode aOldNode, TreeListNode aNode)
        {
            OldNode = aOldNode;
            Node = aNode;
        }

        public TreeListNode OldNode { get; }
        public TreeListNode Node { get; }
        public bool CanFocus { get; set; } = true;
    }

    public partial class FocusedNodeChangedEventArgs : EventArgs
    {
        public FocusedNodeChangedEventArgs(TreeListNode aOldNode, TreeListNode aNode)
        {
            OldNode = aOldNode;
            Node = aNode;
        }

        public TreeListNode OldNode { get; }
        public TreeListNode Node { get; }
    }

    public partial class BeforeExpandEventArgs : EventArgs
    {
        public BeforeExpandEventArgs(TreeListNode aNode)
        {
            Node = aNode;
        }

        public TreeListNode Node { get; }
        public bool CanExpand { get; set; } = true;
    }

    public partial class CustomDrawNodeCellEventArgs : EventArgs
    {
        public CustomDrawNodeCellEventArgs(GraphicsCache aCache, Rectangle aBounds, AppearanceObject aAppearance, TreeListNode aNode, TreeListColumn aColumn, string aCellText)
        {
            Cache = aCache;
            Bounds = aBounds;
            Appearance = aAppearance;
            Node = aNode;
            Column = aColumn;
            CellText = aCellText;
        }

        public GraphicsCache Cache { get; }
        public Graphics Graphics
        {
            get { return Cache.Graphics; }
        }
        public Rectangle Bounds { get; }
        public AppearanceObject Appearance { get; }
        public TreeListNode Node { get; }
        public TreeListColumn Column { get; }
        public string CellText { get; set; }
        public bool Handled { get; set; }
    }

    public partial class GetCustomNodeCellEditEventArgs : EventArgs
    {
        public GetCustomNodeCellEditEventArgs(TreeListNode aNode, TreeListColumn aColumn, RepositoryItem aRepositoryItem)
        {
            Node = aNode;
            Column = aColumn;
            RepositoryItem = aRepositoryItem;
        }

        public TreeListNode Node { get; }
        public TreeListColumn Column { get; }
        public RepositoryItem RepositoryItem { get; set; }
    }

    public delegate void BeforeFocusNodeEventHandler(object sender, BeforeFocusNodeEventArgs e);
    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);
    public delegate void BeforeExpandEventHandler(object sender, BeforeExpandEventArgs e);
    public delegate void CustomDrawNodeCellEventHandler(object sender, CustomDrawNodeCellEventArgs e);
    public delegate void GetCustomNodeCellEditEventHandler(object sender, GetCustomNodeCellEditEventArgs e);
}

namespace DevExpress.XtraTreeList.ViewInfo
{
    // Names the cell a tool tip belongs to, so that the tip changes when the mouse reaches another cell.
    public partial class TreeListCellToolTipInfo
    {
        public TreeListCellToolTipInfo(TreeListNode aNode, TreeListColumn aColumn, object aNormalText)
        {
            Node = aNode;
            Column = aColumn;
            NormalText = aNormalText;
        }

        public TreeListNode Node { get; }
        public TreeListColumn Column { get; }
        public object NormalText { get; }

        public override bool Equals(object a)
        {
            TreeListCellToolTipInfo l = a as TreeListCellToolTipInfo;
            return l != null && l.Node == Node && l.Column == Column;
        }

        public override int GetHashCode()
        {
            return (Node == null ? 0 : Node.GetHashCode()) ^ (Column == null ? 0 : Column.GetHashCode());
        }
    }
}

namespace DevExpress.XtraTreeList.Columns
{
    public partial class TreeListOptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AllowFocus { get; set; } = true;
        /// <summary>
        /// Of these options, only AllowEdit and ReadOnly are read here, in TreeList.ShowEditor. In
        /// XtraTreeList, AllowFocus, AllowSort, AllowSize and ShowInCustomizationForm also govern
        /// focusing, sorting, resizing and the customization form.
        /// </summary>
        public bool AllowSort { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public bool ShowInCustomizationForm { get; set; } = true;
    }

    public partial class TreeListColumn
    {
        private bool FVisible;
        private int FVisibleIndex = -1;
        internal TreeList FTreeList;

        public string Name { get; set; } = "";
        public string Caption { get; set; } = "";
        public string FieldName { get; set; } = "";
        /// <summary>
        /// Width is only stored and written to the saved layout; it never sizes anything on screen,
        /// since a node shows its values as one text. MinWidth, Caption, AppearanceCell and
        /// AppearanceHeader are only stored, whereas XtraTreeList draws column headers and cells
        /// from them.
        /// </summary>
        public int Width { get; set; } = 75;
        public int MinWidth { get; set; }
        public RepositoryItem ColumnEdit { get; set; }
        public TreeListOptionsColumn OptionsColumn { get; } = new TreeListOptionsColumn();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public FormatInfo Format { get; } = new FormatInfo();

        public TreeList TreeList
        {
            get { return FTreeList; }
        }

        public int AbsoluteIndex
        {
            get { return FTreeList == null ? -1 : FTreeList.Columns.IndexOf(this); }
        }

        public bool Visible
        {
            get { return FVisible; }
            set
            {
                if (value && !FVisible && FVisibleIndex < 0)
                    FVisibleIndex = FTreeList == null ? 0 : FTreeList.GetVisibleColumns().Count;
                FVisible = value;
                FTreeList?.RefreshTexts();
            }
        }

        public int VisibleIndex
        {
            get { return FVisible ? FVisibleIndex : -1; }
            set
            {
                FVisibleIndex = value;
                FVisible = value >= 0;
                FTreeList?.RefreshTexts();
            }
        }
    }

    public partial class TreeListColumnCollection : Collection<TreeListColumn>
    {
        private readonly TreeList FTreeList;

        public TreeListColumnCollection(TreeList aTreeList)
        {
            FTreeList = aTreeList;
        }

        public TreeListColumn this[string aFieldName]
        {
            get
            {
                foreach (TreeListColumn _lColumn in this)
                    if (_lColumn.FieldName == aFieldName)
                        return _lColumn;
                return null;
            }
        }

        public void AddRange(TreeListColumn[] aColumns)
        {
            foreach (TreeListColumn _lColumn in aColumns)
                Add(_lColumn);
        }

        protected override void InsertItem(int aIndex, TreeListColumn aItem)
        {
            base.InsertItem(aIndex, aItem);
            aItem.FTreeList = FTreeList;
            FTreeList.RefreshTexts();
        }
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    public partial class TreeListNode
    {
        private object[] FValues;
        private bool FHasChildren;
        private TreeNode FPlaceholder;
        internal TreeListNode FParent;

        internal TreeListNode(TreeList aTreeList, int aId, object[] aValues)
        {
            TreeList = aTreeList;
            Id = aId;
            FValues = aValues;
            ViewNode = new TreeNode { Tag = this };
            Nodes = new TreeListNodes(aTreeList, this);
            RefreshText();
        }

        internal TreeNode ViewNode { get; }
        public TreeList TreeList { get; }
        public int Id { get; }
        public TreeListNodes Nodes { get; }
        public object Tag { get; set; }

        public TreeListNode ParentNode
        {
            get { return FParent; }
        }

        public int Level
        {
            get { return FParent == null ? 0 : FParent.Level + 1; }
        }

        public int ImageIndex
        {
            get { return ViewNode.ImageIndex; }
            set { ViewNode.ImageIndex = value; }
        }

        public int SelectImageIndex
        {
            get { return ViewNode.SelectedImageIndex; }
            set { ViewNode.SelectedImageIndex = value; }
        }

        public int StateImageIndex
        {
            get { return ViewNode.StateImageIndex; }
            set { ViewNode.StateImageIndex = value; }
        }

        // A node marked so shows its expand button while it has no children yet.
        public bool HasChildren
        {
            get { return FHasChildren || Nodes.Count > 0; }
            set { FHasChildren = value; SyncPlaceholder(); }
        }

        public bool Expanded
        {
            get { return ViewNode.IsExpanded; }
            set
            {
                if (value == ViewNode.IsExpanded || (value && (!HasChildren || !TreeList.RaiseBeforeExpand(this))))
                    return;
                TreeList.FSyncExpand = true;
                try
                {
                    if (value)
                        ViewNode.Expand();
                    else
                        ViewNode.Collapse();
                }
                finally
                {
                    TreeList.FSyncExpand = false;
                }
            }
        }

        internal void SyncPlaceholder()
        {
            bool l = FHasChildren && Nodes.Count == 0;
            if (l && FPlaceholder == null)
            {
                FPlaceholder = new TreeNode();
                ViewNode.Nodes.Add(FPlaceholder);
            }
            else if (!l && FPlaceholder != null)
            {
                ViewNode.Nodes.Remove(FPlaceholder);
                FPlaceholder = null;
            }
        }

        public object GetValue(int aColumnIndex)
        {
            return aColumnIndex >= 0 && aColumnIndex < FValues.Length ? FValues[aColumnIndex] : null;
        }

        public object GetValue(TreeListColumn aColumn)
        {
            return GetValue(aColumn.AbsoluteIndex);
        }

        public void SetValue(int aColumnIndex, object aValue)
        {
            if (aColumnIndex < 0)
                return;
            if (aColumnIndex >= FValues.Length)
                Array.Resize(ref FValues, aColumnIndex + 1);
            FValues[aColumnIndex] = aValue;
            RefreshText();
        }

        public void SetValue(TreeListColumn aColumn, object aValue)
        {
            SetValue(aColumn.AbsoluteIndex, aValue);
        }

        public object this[int aColumnIndex]
        {
            get { return GetValue(aColumnIndex); }
            set { SetValue(aColumnIndex, value); }
        }

        public object this[TreeListColumn aColumn]
        {
            get { return GetValue(aColumn); }
            set { SetValue(aColumn, value); }
        }

        internal bool IsIn(TreeListNode aNode)
        {
            for (TreeListNode l = this; l != null; l = l.FParent)
                if (l == aNode)
                    return true;
            return false;
        }

        // The node shows its visible columns' values (its first value while the tree has no visible column).
        internal void RefreshText()
        {
            List<TreeListColumn> c = TreeList.GetVisibleColumns();
            if (c.Count == 0)
            {
                ViewNode.Text = Convert.ToString(GetValue(0));
                return;
            }
            string[] l = new string[c.Count];
            for (int i = 0; i < c.Count; i++)
                l[i] = c[i].Format.GetDisplayText(GetValue(c[i]));
            ViewNode.Text = string.Join("  ", l);
        }
    }

    public partial class TreeListNodes : IEnumerable<TreeListNode>
    {
        private readonly TreeList FTreeList;
        private readonly TreeListNode FOwner;
        private readonly List<TreeListNode> FList = new List<TreeListNode>();

        internal TreeListNodes(TreeList aTreeList, TreeListNode aOwner)
        {
            FTreeList = aTreeList;
            FOwner = aOwner;
        }

        public int Count
        {
            get { return FList.Count; }
        }

        public TreeListNode this[int aIndex]
        {
            get { return FList[aIndex]; }
        }

        public TreeListNode ParentNode
        {
            get { return FOwner; }
        }

        private TreeNodeCollection Items
        {
            get { return FOwner == null ? ((TreeView)FTreeList).Nodes : FOwner.ViewNode.Nodes; }
        }

        internal void Add(TreeListNode aNode)
        {
            aNode.FParent = FOwner;
            FList.Add(aNode);
            Items.Add(aNode.ViewNode);
            FOwner?.SyncPlaceholder();
        }

        public int IndexOf(TreeListNode aNode)
        {
            return FList.IndexOf(aNode);
        }

        // A removed node that held the focus (or held the focused node) hands it to a neighbour or the parent.
        public void Remove(TreeListNode aNode)
        {
            int i = FList.IndexOf(aNode);
            if (i < 0)
                return;
            bool _lFocused = FTreeList.FocusedNode != null && FTreeList.FocusedNode.IsIn(aNode);
            TreeListNode l = i + 1 < FList.Count ? FList[i + 1] : i > 0 ? FList[i - 1] : FOwner;
            FList.RemoveAt(i);
            RemoveItems(new[] { aNode });
            if (_lFocused)
                FTreeList.ChangeFocus(l, true);
        }

        public void Clear()
        {
            bool _lFocused = false;
            foreach (TreeListNode _lNode in FList)
                _lFocused |= FTreeList.FocusedNode != null && FTreeList.FocusedNode.IsIn(_lNode);
            TreeListNode[] l = FList.ToArray();
            FList.Clear();
            RemoveItems(l);
            if (_lFocused)
                FTreeList.ChangeFocus(FOwner, true);
        }

        private void RemoveItems(TreeListNode[] aNodes)
        {
            FTreeList.FSyncSelect = true;
            try
            {
                foreach (TreeListNode _lNode in aNodes)
                {
                    _lNode.FParent = null;
                    Items.Remove(_lNode.ViewNode);
                }
            }
            finally
            {
                FTreeList.FSyncSelect = false;
            }
            FOwner?.SyncPlaceholder();
        }

        internal void ForEachNode(Action<TreeListNode> aAction)
        {
            foreach (TreeListNode _lNode in FList)
            {
                aAction(_lNode);
                _lNode.Nodes.ForEachNode(aAction);
            }
        }

        // Enumerates a copy, so nodes may be removed while looping.
        public IEnumerator<TreeListNode> GetEnumerator()
        {
            return new List<TreeListNode>(FList).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
