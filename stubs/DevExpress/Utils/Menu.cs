// Stand-in for DevExpress.Utils.Menu (the vendor's library is not available here): menu items shown as a ContextMenuStrip.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils.Menu
{
    public partial class DXMenuItem
    {
        public DXMenuItem() { }

        public DXMenuItem(string aCaption, EventHandler aClick = null)
        {
            Caption = aCaption;
            if (aClick != null)
                Click += aClick;
        }

        public string Caption { get; set; }
        public object Tag { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public bool BeginGroup { get; set; }

        public event EventHandler Click;

        protected virtual void OnClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
        }

        internal virtual ToolStripItem CreateStripItem()
        {
            ToolStripMenuItem l = new ToolStripMenuItem(Caption);
            l.Enabled = Enabled;
            l.Click += (s, e) => OnClick();
            return l;
        }
    }

    public partial class DXMenuCheckItem : DXMenuItem
    {
        public DXMenuCheckItem() { }

        public DXMenuCheckItem(string aCaption, bool aChecked = false) : base(aCaption)
        {
            Checked = aChecked;
        }

        public bool Checked { get; set; }

        public event EventHandler CheckedChanged;

        protected override void OnClick()
        {
            Checked = !Checked;
            CheckedChanged?.Invoke(this, EventArgs.Empty);
            base.OnClick();
        }

        internal override ToolStripItem CreateStripItem()
        {
            ToolStripMenuItem l = (ToolStripMenuItem)base.CreateStripItem();
            l.Checked = Checked;
            return l;
        }
    }

    public partial class DXPopupMenu : DXMenuItem
    {
        public List<DXMenuItem> Items { get; } = new List<DXMenuItem>();

        /// <summary>
        /// Nested menus are not shown here: a DXPopupMenu placed in Items becomes one plain item
        /// without its own items, unlike DevExpress, which shows it as a sub menu.
        /// </summary>
        public void ShowPopup(Control aControl, Point aPoint)
        {
            ContextMenuStrip l = new ContextMenuStrip();
            foreach (DXMenuItem _lItem in Items)
            {
                if (!_lItem.Visible)
                    continue;
                if (_lItem.BeginGroup && l.Items.Count > 0)
                    l.Items.Add(new ToolStripSeparator());
                l.Items.Add(_lItem.CreateStripItem());
            }
            l.Closed += (s, e) => aControl.BeginInvoke((Action)l.Dispose);
            l.Show(aControl, aPoint);
        }
    }
}
