// Stand-in for DevExpress.XtraBars (the vendor's library is not available here): bars become ToolStrips in their dock controls, popup menus ContextMenuStrips; a click raises ItemClick.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }
    public enum BarItemPaintStyle { Standard, Caption, CaptionInMenu, CaptionGlyph }
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }
    public enum BarButtonStyle { Default, Check, DropDown, CheckDropDown }
    public enum BarLinkUserDefines { None, Caption, Glyph, PaintStyle, Width }

    public partial class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem aItem, BarItemLink aLink)
        {
            Item = aItem;
            Link = aLink;
        }

        public BarItem Item { get; }
        public BarItemLink Link { get; }
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public abstract partial class BarItem : Component
    {
        private string FCaption = "";
        private bool FEnabled = true;
        private BarItemVisibility FVisibility;
        private string FHint = "";
        private int FImageIndex = -1;
        private BarItemPaintStyle FPaintStyle;

        public string Name { get; set; } = "";
        public int Id { get; set; }
        public string Description { get; set; } = "";
        public BorderStyles Border { get; set; }
        public BarManager Manager { get; set; }
        public List<BarItemLink> Links { get; } = new List<BarItemLink>();

        public event ItemClickEventHandler ItemClick;

        public string Caption { get { return FCaption; } set { FCaption = value ?? ""; Update(); } }
        public bool Enabled { get { return FEnabled; } set { FEnabled = value; Update(); } }
        public BarItemVisibility Visibility { get { return FVisibility; } set { FVisibility = value; Update(); } }
        public string Hint { get { return FHint; } set { FHint = value ?? ""; Update(); } }
        public int ImageIndex { get { return FImageIndex; } set { FImageIndex = value; Update(); } }
        public BarItemPaintStyle PaintStyle { get { return FPaintStyle; } set { FPaintStyle = value; Update(); } }

        public Image Image
        {
            get
            {
                object l = Manager?.Images;
                if (FImageIndex < 0 || l == null)
                    return null;
                if (l is ImageList && FImageIndex < ((ImageList)l).Images.Count)
                    return ((ImageList)l).Images[FImageIndex];
                if (l is DevExpress.Utils.ImageCollection && FImageIndex < ((DevExpress.Utils.ImageCollection)l).Images.Count)
                    return ((DevExpress.Utils.ImageCollection)l).Images[FImageIndex];
                return null;
            }
        }

        // Raises ItemClick as a click on the link does.
        internal void PerformClick(BarItemLink aLink = null)
        {
            if (FEnabled)
                OnClick(aLink ?? (Links.Count > 0 ? Links[0] : null));
        }

        protected virtual void OnClick(BarItemLink aLink)
        {
            ItemClick?.Invoke(this, new ItemClickEventArgs(this, aLink));
        }

        internal void Update()
        {
            foreach (BarItemLink _lLink in Links)
                _lLink.UpdateStripItem();
        }

        internal virtual ToolStripItem CreateStripItem(BarItemLink aLink, bool aInMenu)
        {
            ToolStripItem l = aInMenu ? new ToolStripMenuItem() : (ToolStripItem)new ToolStripButton();
            l.Click += (s, e) => PerformClick(aLink);
            return l;
        }

        internal virtual void UpdateStripItem(ToolStripItem aStripItem, BarItemLink aLink, bool aInMenu)
        {
            aStripItem.Text = FCaption;
            aStripItem.Enabled = FEnabled;
            aStripItem.Visible = FVisibility != BarItemVisibility.Never && FVisibility != BarItemVisibility.OnlyInCustomizing;
            aStripItem.ToolTipText = FHint;
            aStripItem.Image = Image;
            BarItemPaintStyle l = aLink.PaintStyle != BarItemPaintStyle.Standard ? aLink.PaintStyle : FPaintStyle;
            bool _lText = aInMenu || Image == null || l == BarItemPaintStyle.Caption || l == BarItemPaintStyle.CaptionGlyph;
            aStripItem.DisplayStyle = !_lText ? ToolStripItemDisplayStyle.Image : Image == null || l == BarItemPaintStyle.Caption ? ToolStripItemDisplayStyle.Text : ToolStripItemDisplayStyle.ImageAndText;
        }
    }

    public partial class BarButtonItem : BarItem
    {
        /// <summary>
        /// ButtonStyle and ActAsDropDown change nothing in this stub; in DevExpress a Check style
        /// button stays down after a click, and a drop down style shows a drop down.
        /// </summary>
        public BarButtonStyle ButtonStyle { get; set; }
        public bool ActAsDropDown { get; set; }
    }

    public partial class BarCheckItem : BarItem
    {
        private bool FChecked;

        public event ItemClickEventHandler CheckedChanged;

        public bool Checked
        {
            get { return FChecked; }
            set
            {
                if (FChecked == value)
                    return;
                FChecked = value;
                Update();
                CheckedChanged?.Invoke(this, new ItemClickEventArgs(this, null));
            }
        }

        protected override void OnClick(BarItemLink aLink)
        {
            Checked = !Checked;
            base.OnClick(aLink);
        }

        internal override void UpdateStripItem(ToolStripItem aStripItem, BarItemLink aLink, bool aInMenu)
        {
            base.UpdateStripItem(aStripItem, aLink, aInMenu);
            if (aStripItem is ToolStripButton)
                ((ToolStripButton)aStripItem).Checked = FChecked;
            else
                ((ToolStripMenuItem)aStripItem).Checked = FChecked;
        }
    }

    // A sub menu: its links drop down from it.
    public partial class BarSubItem : BarItem
    {
        public BarSubItem()
        {
            LinksPersistInfo = new LinksInfo(this);
        }

        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public LinksInfo LinksPersistInfo { get; }

        public BarItemLink AddItem(BarItem aItem)
        {
            return ItemLinks.Add(this, aItem, false);
        }

        internal override ToolStripItem CreateStripItem(BarItemLink aLink, bool aInMenu)
        {
            ToolStripDropDownItem l = aInMenu ? new ToolStripMenuItem() : (ToolStripDropDownItem)new ToolStripDropDownButton();
            l.DropDownItems.Add(new ToolStripSeparator());
            l.DropDownOpening += (s, e) =>
            {
                l.DropDownItems.Clear();
                ItemLinks.FillStripItems(l.DropDownItems, true);
            };
            return l;
        }
    }

    public partial class BarItemLink
    {
        private BarItemPaintStyle FPaintStyle;
        private ToolStripItem FStripItem;
        private bool FInMenu;
        private bool FBeginGroup;

        internal BarItemLink(object aOwner, BarItem aItem, bool aBeginGroup)
        {
            Owner = aOwner;
            Item = aItem;
            FBeginGroup = aBeginGroup;
        }

        internal object Owner { get; }
        public BarItem Item { get; }

        public bool BeginGroup
        {
            get { return FBeginGroup; }
            set { FBeginGroup = value; Bar?.Rebuild(); }
        }

        public Bar Bar
        {
            get { return Owner as Bar; }
        }

        public BarItemPaintStyle PaintStyle
        {
            get { return FPaintStyle; }
            set { FPaintStyle = value; UpdateStripItem(); }
        }

        internal ToolStripItem CreateStripItem(bool aInMenu)
        {
            FInMenu = aInMenu;
            FStripItem = Item.CreateStripItem(this, aInMenu);
            UpdateStripItem();
            return FStripItem;
        }

        internal void UpdateStripItem()
        {
            if (FStripItem != null && !FStripItem.IsDisposed)
                Item.UpdateStripItem(FStripItem, this, FInMenu);
        }
    }

    public partial class BarItemLinkCollection : List<BarItemLink>
    {
        internal event EventHandler Changed;

        internal BarItemLink Add(object aOwner, BarItem aItem, bool aBeginGroup)
        {
            BarItemLink l = new BarItemLink(aOwner, aItem, aBeginGroup);
            Add(l);
            aItem.Links.Add(l);
            Changed?.Invoke(this, EventArgs.Empty);
            return l;
        }

        public new void Clear()
        {
            foreach (BarItemLink _lLink in this)
                _lLink.Item.Links.Remove(_lLink);
            base.Clear();
            Changed?.Invoke(this, EventArgs.Empty);
        }

        internal void FillStripItems(ToolStripItemCollection aItems, bool aInMenu)
        {
            foreach (BarItemLink _lLink in this)
            {
                if (_lLink.BeginGroup && aItems.Count > 0)
                    aItems.Add(new ToolStripSeparator());
                aItems.Add(_lLink.CreateStripItem(aInMenu));
            }
        }
    }

    public partial class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem aItem) : this(aItem, false) { }

        public LinkPersistInfo(BarItem aItem, bool aBeginGroup)
        {
            Item = aItem;
            BeginGroup = aBeginGroup;
        }

        /// <summary>
        /// In this stub aUserDefine is ignored and PaintStyle is always kept; DevExpress applies
        /// only the link values that aUserDefine names.
        /// </summary>
        public LinkPersistInfo(BarLinkUserDefines aUserDefine, BarItem aItem, BarItemPaintStyle aPaintStyle) : this(aItem, false)
        {
            PaintStyle = aPaintStyle;
        }

        /// <summary>
        /// aUserDefine, aCaption, aVisible, aShowCaption, aWidth and aGlyph are ignored here, and
        /// only aBeginGroup and aPaintStyle reach the link; DevExpress applies the values that
        /// aUserDefine names.
        /// </summary>
        public LinkPersistInfo(BarLinkUserDefines aUserDefine, BarItem aItem, string aCaption, bool aBeginGroup, bool aVisible, bool aShowCaption, int aWidth, Image aGlyph, BarItemPaintStyle aPaintStyle) : this(aItem, aBeginGroup)
        {
            PaintStyle = aPaintStyle;
        }

        public BarItem Item { get; }
        public bool BeginGroup { get; }
        public BarItemPaintStyle PaintStyle { get; }
    }

    // The links that a designer lists; adding them adds the links.
    public partial class LinksInfo : List<LinkPersistInfo>
    {
        private readonly object FOwner;

        internal LinksInfo(object aOwner)
        {
            FOwner = aOwner;
        }

        public void AddRange(LinkPersistInfo[] aInfos)
        {
            base.AddRange(aInfos);
            BarItemLinkCollection l = FOwner is Bar ? ((Bar)FOwner).ItemLinks : FOwner is PopupMenu ? ((PopupMenu)FOwner).ItemLinks : ((BarSubItem)FOwner).ItemLinks;
            foreach (LinkPersistInfo _lInfo in aInfos)
                l.Add(FOwner, _lInfo.Item, _lInfo.BeginGroup).PaintStyle = _lInfo.PaintStyle;
        }
    }

    public partial class OptionsBar
    {
        public bool DisableClose { get; set; }
        public bool DrawSizeGrip { get; set; }
    }

    // A tool bar: a ToolStrip in the manager's dock control of its side.
    public partial class Bar
    {
        private ToolStrip FStrip;

        public Bar()
        {
            LinksPersistInfo = new LinksInfo(this);
            ItemLinks.Changed += (s, e) => Rebuild();
        }

        public string BarName { get; set; } = "";
        public string Text { get; set; } = "";
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get; set; } = BarDockStyle.Top;
        private bool FVisible = true;
        public OptionsBar OptionsBar { get; } = new OptionsBar();
        public LinksInfo LinksPersistInfo { get; }
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public BarManager Manager { get; internal set; }

        public bool Visible
        {
            get { return FVisible; }
            set
            {
                FVisible = value;
                if (FStrip != null)
                    FStrip.Visible = value;
            }
        }

        internal void CreateStrip(Control aParent)
        {
            if (FStrip != null)
                return;
            FStrip = new ToolStrip { Text = Text, GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle == BarDockStyle.Bottom ? System.Windows.Forms.DockStyle.Bottom : System.Windows.Forms.DockStyle.Top, Visible = Visible };
            Rebuild();
            aParent.Controls.Add(FStrip);
            FStrip.BringToFront();
        }

        internal void Rebuild()
        {
            if (FStrip == null)
                return;
            FStrip.Items.Clear();
            ItemLinks.FillStripItems(FStrip.Items, false);
        }
    }

    // The place of a side's bars; grows to the height of its ToolStrips.
    public partial class BarDockControl : Panel
    {
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            FitToStrips();
            e.Control.SizeChanged += (s, a) => FitToStrips();
        }

        // A strip added while the panel was hidden counted as hidden: fit again once shown.
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            FitToStrips();
        }

        private void FitToStrips()
        {
            int l = 0;
            foreach (Control _lControl in Controls)
                l += _lControl.Visible ? _lControl.Height : 0;
            if (Dock == DockStyle.Left || Dock == DockStyle.Right)
                Width = l;
            else
                Height = l;
        }
    }

    public partial class BarManager : Component, ISupportInitialize
    {
        public BarManager() { }

        public BarManager(IContainer aContainer)
        {
            aContainer.Add(this);
        }

        public List<Bar> Bars { get; } = new List<Bar>();
        public List<BarDockControl> DockControls { get; } = new List<BarDockControl>();
        public List<BarItem> Items { get; } = new BarItems();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public Control Form { get; set; }
        public object Images { get; set; }
        public int MaxItemId { get; set; }

        public void BeginInit() { }

        public void EndInit()
        {
            foreach (BarItem _lItem in Items)
            {
                _lItem.Manager = this;
                _lItem.Update();
            }
            foreach (Bar _lBar in Bars)
            {
                _lBar.Manager = this;
                // Only Bottom bars go to the bottom dock control; every other dock style, Left and
                // Right included, goes to the top one in this stub. DockRow and DockCol are
                // ignored. DevExpress docks a bar on its own side.
                Control l = DockControls.Find(d => d.Dock == (_lBar.DockStyle == BarDockStyle.Bottom ? DockStyle.Bottom : DockStyle.Top)) ?? Form;
                if (l != null)
                    _lBar.CreateStrip(l);
            }
        }

        // A right click on the control opens the menu.
        public void SetPopupContextMenu(Control aControl, PopupMenu aMenu)
        {
            aControl.MouseUp += (s, e) =>
            {
                if (e.Button == MouseButtons.Right)
                    aMenu.ShowPopup(Control.MousePosition);
            };
        }

        private class BarItems : List<BarItem>
        {
        }
    }

    public partial class PopupMenu : Component, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        private ContextMenuStrip FStrip;

        public PopupMenu()
        {
            LinksPersistInfo = new LinksInfo(this);
        }

        public PopupMenu(IContainer aContainer) : this()
        {
            aContainer.Add(this);
        }

        public string Name { get; set; } = "";
        public BarManager Manager { get; set; }
        public LinksInfo LinksPersistInfo { get; }
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();

        public event EventHandler CloseUp;

        public bool Visible
        {
            get { return FStrip != null && FStrip.Visible; }
        }

        public BarItemLink AddItem(BarItem aItem)
        {
            if (aItem.Manager == null)
                aItem.Manager = Manager;
            return ItemLinks.Add(this, aItem, false);
        }

        public void ClearLinks()
        {
            ItemLinks.Clear();
        }

        public void ShowPopup(Point aScreenPoint)
        {
            HidePopup();
            FStrip = new ContextMenuStrip();
            ItemLinks.FillStripItems(FStrip.Items, true);
            ContextMenuStrip l = FStrip;
            // WinForms closes the menu before it raises the clicked item's Click: CloseUp comes after ItemClick.
            l.Closed += (s, e) =>
            {
                if (Manager?.Form != null && Manager.Form.IsHandleCreated)
                    Manager.Form.BeginInvoke((Action)(() => { CloseUp?.Invoke(this, EventArgs.Empty); l.Dispose(); }));
                else
                    CloseUp?.Invoke(this, EventArgs.Empty);
            };
            l.Show(aScreenPoint);
        }

        private void HidePopup()
        {
            if (FStrip != null && FStrip.Visible)
                FStrip.Close();
        }
    }
}

namespace DevExpress.XtraBars.Docking
{
    // src/ only names this namespace in a using line.
    public enum DockingStyle { Float, Top, Bottom, Left, Right, Fill }
}

namespace DevExpress.XtraBars.Utils
{
    // src/ only names this namespace in a using line.
    internal static class BarUtils
    {
    }
}
