// Stand-in for ActiproSoftware UIStudio Dock containers (the vendor's library is not available here): a
// ToolWindowContainer is a panel docked on its side with its size, painting the title bar of its selected
// tool window and a tab per open window; a DockContainerContainer stacks its containers with splitters.
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ActiproSoftware.UIStudio.Dock
{
    public abstract partial class DockContainer : Panel
    {
        private DockManager FDockManager;
        internal Splitter FSplitter;
        internal int FSavedExtent;
        internal bool FShown = true;

        public DockManager DockManager
        {
            get { return FDockManager; }
            set
            {
                FDockManager?.FContainers.Remove(this);
                FDockManager = value;
                value?.FContainers.Add(this);
            }
        }

        public virtual ToolWindow SelectedToolWindow { get; set; }

        internal static bool IsSide(Control aControl)
        {
            return aControl is DockContainer && aControl.Dock != DockStyle.Fill && aControl.Dock != DockStyle.None;
        }

        internal int Extent
        {
            get { return Dock == DockStyle.Left || Dock == DockStyle.Right ? Width : Height; }
            set
            {
                if (Dock == DockStyle.Left || Dock == DockStyle.Right)
                {
                    Width = value;
                }
                else
                {
                    Height = value;
                }
            }
        }

        internal int DockedExtent
        {
            get { return FSavedExtent != 0 ? FSavedExtent : Extent; }
        }

        internal virtual void Arrange()
        {
        }

        internal void AddSplitter()
        {
            if (!IsSide(this))
            {
                return;
            }
            int lIndex = Parent.Controls.GetChildIndex(this);
            FSplitter = new Splitter { Dock = Dock };
            Parent.Controls.Add(FSplitter);
            Parent.Controls.SetChildIndex(FSplitter, lIndex);
            SetShown(FShown);
        }

        internal void SetShown(bool aShown)
        {
            FShown = aShown;
            Visible = aShown;
            if (FSplitter != null)
            {
                FSplitter.Visible = aShown && FSavedExtent == 0;
            }
            (Parent as DockContainer)?.Arrange();
        }

        protected override void OnDockChanged(System.EventArgs e)
        {
            base.OnDockChanged(e);
            if (FSplitter != null && IsSide(this))
            {
                FSplitter.Dock = Dock;
            }
        }
    }

    public partial class ToolWindowContainer : DockContainer
    {
        private const int C_Bar = 20;
        private ToolWindow FSelected;
        internal bool FSlideOut;
        internal bool FLayingOut;

        public ToolWindowContainer()
        {
            ResizeRedraw = true;
        }

        public override ToolWindow SelectedToolWindow
        {
            get { return FSelected; }
            set
            {
                FSelected = value;
                Arrange();
            }
        }

        private List<ToolWindow> OpenWindows
        {
            get { return Controls.OfType<ToolWindow>().Where(w => w.FOpen).ToList(); }
        }

        // Shows the selected open window, collapses to a strip when all open windows auto-hide.
        internal override void Arrange()
        {
            List<ToolWindow> lOpen = OpenWindows;
            if (!lOpen.Contains(FSelected))
            {
                FSelected = lOpen.FirstOrDefault();
            }
            bool lCollapse = lOpen.Count > 0 && !FSlideOut && IsSide(this)
                && lOpen.All(w => w.FState == ToolWindowState.AutoHide);
            // Auto-hide here shrinks the container itself to a 20-pixel strip in its own dock
            // position, whereas in Actipro's dock manager auto-hidden windows become tabs along
            // the host's edge and slide out over the other content.
            if (lCollapse && FSavedExtent == 0)
            {
                FSavedExtent = Extent;
                Extent = C_Bar;
            }
            else if (!lCollapse && FSavedExtent != 0)
            {
                Extent = FSavedExtent;
                FSavedExtent = 0;
            }
            foreach (ToolWindow lWindow in Controls.OfType<ToolWindow>())
            {
                lWindow.SetShown(!lCollapse && lWindow == FSelected);
            }
            SetShown(lOpen.Count > 0);
            PerformLayout();
            Invalidate();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            Arrange();
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            Arrange();
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            int lTabs = OpenWindows.Count > 1 ? C_Bar : 0;
            Rectangle lArea = new Rectangle(0, C_Bar, Width, System.Math.Max(0, Height - C_Bar - lTabs));
            FLayingOut = true;
            foreach (ToolWindow lWindow in Controls.OfType<ToolWindow>())
            {
                lWindow.Bounds = lArea;
            }
            FLayingOut = false;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            List<ToolWindow> lOpen = OpenWindows;
            if (FSelected == null)
            {
                return;
            }
            if (FSavedExtent != 0)
            {
                DrawItem(e.Graphics, ClientRectangle, FSelected, FSelected.TitleBarText, SystemColors.InactiveCaption);
                return;
            }
            // Only the image and text are painted here, without the close and auto-hide buttons
            // that Actipro's tool window title bars offer.
            DrawItem(e.Graphics, new Rectangle(0, 0, Width, C_Bar), FSelected, FSelected.TitleBarText, SystemColors.ActiveCaption);
            for (int i = 0; lOpen.Count > 1 && i < lOpen.Count; i++)
            {
                DrawItem(e.Graphics, TabRect(i, lOpen.Count), lOpen[i], lOpen[i].Text,
                    lOpen[i] == FSelected ? SystemColors.Window : SystemColors.Control);
            }
        }

        private Rectangle TabRect(int aIndex, int aCount)
        {
            return new Rectangle(aIndex * Width / aCount, Height - C_Bar, Width / aCount, C_Bar);
        }

        private void DrawItem(Graphics aGraphics, Rectangle aRect, ToolWindow aWindow, string aText, Color aBack)
        {
            using (Brush lBack = new SolidBrush(aBack))
            {
                aGraphics.FillRectangle(lBack, aRect);
            }
            aGraphics.DrawRectangle(SystemPens.ControlDark, aRect.X, aRect.Y, aRect.Width - 1, aRect.Height - 1);
            ImageList lImages = DockManager?.ImageList;
            int lX = aRect.X + 2;
            if (lImages != null && aWindow.ImageIndex >= 0 && aWindow.ImageIndex < lImages.Images.Count)
            {
                aGraphics.DrawImage(lImages.Images[aWindow.ImageIndex], lX, aRect.Y + 2, 16, 16);
                lX += 18;
            }
            using (StringFormat lFormat = new StringFormat { LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter })
            {
                if (aRect.Height > aRect.Width)
                {
                    lFormat.FormatFlags = StringFormatFlags.DirectionVertical;
                }
                aGraphics.DrawString(aText, Font, SystemBrushes.ControlText, new RectangleF(lX, aRect.Y, aRect.Right - lX, aRect.Height), lFormat);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            List<ToolWindow> lOpen = OpenWindows;
            if (FSavedExtent != 0)
            {
                FSelected?.Activate();
            }
            else if (lOpen.Count > 1 && e.Y >= Height - C_Bar)
            {
                lOpen[System.Math.Min(e.X * lOpen.Count / System.Math.Max(1, Width), lOpen.Count - 1)].Activate();
            }
        }

        protected override void OnLeave(System.EventArgs e)
        {
            base.OnLeave(e);
            if (FSlideOut)
            {
                FSlideOut = false;
                Arrange();
            }
        }
    }

    public partial class DockContainerContainer : DockContainer
    {
        public Orientation Orientation { get; set; }

        // Stacks the containers in the order added (top to bottom when Vertical), the last one filling.
        internal void Stack()
        {
            List<Control> lItems = Controls.Cast<Control>().ToList();
            for (int i = 0; i < lItems.Count; i++)
            {
                lItems[i].Dock = i == lItems.Count - 1 ? DockStyle.Fill
                    : Orientation == Orientation.Vertical ? DockStyle.Top : DockStyle.Left;
                lItems[i].BringToFront();
            }
        }

        internal override void Arrange()
        {
            SetShown(Controls.OfType<DockContainer>().Any(c => c.FShown));
        }
    }
}
