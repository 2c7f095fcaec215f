// Stand-in for ActiproSoftware UIStudio Dock ToolWindow (the vendor's library is not available here): a panel
// holding its child controls inside a ToolWindowContainer, which shows its title and tab. Visible opens or
// closes it, Activate brings it to front (sliding it out when auto-hidden), State docks or auto-hides it.
using System.Drawing;
using System.Windows.Forms;
using ActiproSoftware.ComponentModel;

namespace ActiproSoftware.UIStudio.Dock
{
    public partial class ToolWindow : Panel
    {
        private DockManager FDockManager;
        private string FTitleBarText;
        private bool FByContainer;
        internal ToolWindowState FState;
        internal bool FOpen = true;

        /// <summary>
        /// CanClose, CanFloat and DockedSize are only stored here; Actipro's ToolWindow uses them
        /// to allow closing and floating and to size the window when docked, while in this stub the
        /// docked size comes from its container.
        /// </summary>
        public DefaultableBoolean CanClose { get; set; }
        public DefaultableBoolean CanFloat { get; set; }
        public Size DockedSize { get; set; }
        public int ImageIndex { get; set; } = -1;
        public string Key { get; set; }

        public DockManager DockManager
        {
            get { return FDockManager; }
            set
            {
                FDockManager?.FToolWindows.Remove(this);
                FDockManager = value;
                value?.FToolWindows.Add(this);
            }
        }

        public string TitleBarText
        {
            get { return FTitleBarText ?? Text; }
            set
            {
                FTitleBarText = value;
                Parent?.Invalidate();
            }
        }

        public ToolWindowState State
        {
            get { return FState; }
            set
            {
                FState = value;
                if (OwnerContainer != null)
                {
                    OwnerContainer.FSlideOut = false;
                    OwnerContainer.Arrange();
                }
            }
        }

        private ToolWindowContainer OwnerContainer
        {
            get { return Parent as ToolWindowContainer; }
        }

        public void Activate()
        {
            if (OwnerContainer == null)
            {
                Visible = true;
            }
            else
            {
                FOpen = true;
                OwnerContainer.FSlideOut = FState == ToolWindowState.AutoHide;
                OwnerContainer.SelectedToolWindow = this;
            }
            Focus();
        }

        internal void SetShown(bool aShown)
        {
            FByContainer = true;
            Visible = aShown;
            FByContainer = false;
        }

        protected override void SetVisibleCore(bool aValue)
        {
            base.SetVisibleCore(aValue);
            if (!FByContainer)
            {
                FOpen = aValue;
                OwnerContainer?.Arrange();
            }
        }

        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            Parent?.Invalidate();
        }

        // Setting Width from code (e.g. a third of the panel) sizes the outermost side-docked container.
        protected override void SetBoundsCore(int x, int y, int aWidth, int aHeight, BoundsSpecified aSpecified)
        {
            if (aSpecified == BoundsSpecified.Width && aWidth != Width && OwnerContainer != null && !OwnerContainer.FLayingOut
                && FDockManager != null && FDockManager.FInitialized)
            {
                DockContainer lOuter = null;
                for (Control l = Parent; l is DockContainer; l = l.Parent)
                {
                    if (l.Dock == DockStyle.Left || l.Dock == DockStyle.Right)
                    {
                        lOuter = (DockContainer)l;
                    }
                }
                if (lOuter != null)
                {
                    lOuter.Width += aWidth - Width;
                }
            }
            base.SetBoundsCore(x, y, aWidth, aHeight, aSpecified);
        }
    }
}
