// Stand-in for DevExpress XtraLayout (the vendor's library is not available here): each layout item puts its control, after its caption, at the item's bounds.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraLayout
{
    public abstract partial class BaseLayoutItem : Component, ISupportInitialize
    {
        public string Name { get; set; } = "";
        public string Text { get; set; } = "";
        public Point Location { get; set; }
        public Size Size { get; set; }

        // Puts the item's control (and caption) on the layout control, shifted by aOffset.
        internal virtual void Place(LayoutControl aOwner, Point aOffset) { }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public partial class LayoutControlItem : BaseLayoutItem
    {
        private Label FCaption;

        public Control Control { get; set; }

        internal override void Place(LayoutControl aOwner, Point aOffset)
        {
            if (Control == null)
                return;
            Rectangle l = new Rectangle(Location.X + aOffset.X, Location.Y + aOffset.Y, Size.Width, Size.Height);
            if (l.Width == 0 || l.Height == 0)
                l.Size = Control.Size;
            if (Text != "")
            {
                if (FCaption == null)
                {
                    FCaption = new Label { AutoSize = false, TextAlign = ContentAlignment.MiddleLeft };
                    aOwner.Controls.Add(FCaption);
                }
                int _lWidth = TextRenderer.MeasureText(Text, aOwner.Font).Width;
                FCaption.Text = Text;
                FCaption.SetBounds(l.X, l.Y, _lWidth, Math.Min(l.Height, 20));
                l.X += _lWidth + 5;
                l.Width = Math.Max(0, l.Width - _lWidth - 5);
            }
            if (Control.Parent != aOwner)
                aOwner.Controls.Add(Control);
            Control.Bounds = l;
        }
    }

    public partial class EmptySpaceItem : BaseLayoutItem
    {
    }

    public partial class LayoutGroupItemCollection : List<BaseLayoutItem>
    {
    }

    public partial class LayoutControlGroup : BaseLayoutItem
    {
        public LayoutGroupItemCollection Items { get; } = new LayoutGroupItemCollection();

        internal override void Place(LayoutControl aOwner, Point aOffset)
        {
            Point l = new Point(aOffset.X + Location.X, aOffset.Y + Location.Y);
            foreach (BaseLayoutItem _lItem in Items)
                _lItem.Place(aOwner, l);
        }
    }

    public partial class LayoutControl : Panel, ISupportInitialize
    {
        private int FInit;
        private bool FPlacing;

        public LayoutControlGroup Root { get; set; }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            if (FInit > 0 || Root == null || FPlacing)
                return;
            FPlacing = true;
            try { Root.Place(this, Point.Empty); }
            finally { FPlacing = false; }
        }

        public void BeginInit()
        {
            FInit++;
        }

        public void EndInit()
        {
            FInit--;
            PerformLayout();
        }
    }
}
