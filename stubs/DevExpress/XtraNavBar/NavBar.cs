// Stand-in for DevExpress XtraNavBar (the vendor's library is not available here): group headers stacked as buttons; the active, expanded group's container fills the rest.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraNavBar
{
    public partial class NavBarGroupEventArgs : EventArgs
    {
        public NavBarGroupEventArgs(NavBarGroup aGroup)
        {
            Group = aGroup;
        }

        public NavBarGroup Group { get; }
    }

    public delegate void NavBarGroupEventHandler(object sender, NavBarGroupEventArgs e);

    public partial class NavBarGroupControlContainer : Panel
    {
    }

    public partial class NavBarGroup : Component
    {
        private bool FExpanded;
        private string FCaption = "";

        public NavBarGroup() { }

        public NavBarGroup(string aCaption)
        {
            FCaption = aCaption;
        }

        internal NavBarControl NavBar { get; set; }
        internal Button Header { get; } = new Button { FlatStyle = FlatStyle.Flat, TextAlign = ContentAlignment.MiddleLeft, Height = 24 };

        public string Name { get; set; } = "";
        public NavBarGroupControlContainer ControlContainer { get; set; }

        public string Caption
        {
            get { return FCaption; }
            set { FCaption = value ?? ""; Header.Text = FCaption; }
        }

        public bool Expanded
        {
            get { return FExpanded; }
            set
            {
                if (FExpanded == value)
                    return;
                FExpanded = value;
                NavBar?.OnGroupExpandedChanged(this);
            }
        }
    }

    public partial class NavBarGroupCollection : List<NavBarGroup>
    {
        private readonly NavBarControl FNavBar;

        internal NavBarGroupCollection(NavBarControl aNavBar)
        {
            FNavBar = aNavBar;
        }

        public new void Add(NavBarGroup aGroup)
        {
            base.Add(aGroup);
            FNavBar.Attach(aGroup);
        }

        public void AddRange(NavBarGroup[] aGroups)
        {
            foreach (NavBarGroup _lGroup in aGroups)
                Add(_lGroup);
        }
    }

    public partial class NavBarControl : Panel, ISupportInitialize
    {
        private NavBarGroup FActiveGroup;
        private bool FPlacing;

        public NavBarControl()
        {
            Groups = new NavBarGroupCollection(this);
        }

        public NavBarGroupCollection Groups { get; }

        public event NavBarGroupEventHandler ActiveGroupChanged;
        public event NavBarGroupEventHandler GroupExpanded;

        public NavBarGroup ActiveGroup
        {
            get { return FActiveGroup; }
            set
            {
                if (FActiveGroup == value)
                    return;
                FActiveGroup = value;
                PerformLayout();
                if (value != null)
                    ActiveGroupChanged?.Invoke(this, new NavBarGroupEventArgs(value));
            }
        }

        internal void Attach(NavBarGroup aGroup)
        {
            aGroup.NavBar = this;
            aGroup.Header.Text = aGroup.Caption;
            aGroup.Header.Click += (s, e) =>
            {
                ActiveGroup = aGroup;
                aGroup.Expanded = true;
            };
            Controls.Add(aGroup.Header);
            if (FActiveGroup == null)
                FActiveGroup = aGroup;
            PerformLayout();
        }

        internal void OnGroupExpandedChanged(NavBarGroup aGroup)
        {
            PerformLayout();
            if (aGroup.Expanded)
                GroupExpanded?.Invoke(this, new NavBarGroupEventArgs(aGroup));
        }

        // Headers in order; the container of the active group, when expanded, takes the height left.
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            if (FPlacing)
                return;
            FPlacing = true;
            try { PlaceGroups(); }
            finally { FPlacing = false; }
        }

        private void PlaceGroups()
        {
            int _lHeaders = 0;
            foreach (NavBarGroup _lGroup in Groups)
                _lHeaders += _lGroup.Header.Height;
            int l = 0;
            foreach (NavBarGroup _lGroup in Groups)
            {
                _lGroup.Header.SetBounds(0, l, ClientSize.Width, _lGroup.Header.Height);
                l += _lGroup.Header.Height;
                NavBarGroupControlContainer _lContainer = _lGroup.ControlContainer;
                if (_lContainer == null)
                    continue;
                bool _lShown = _lGroup == FActiveGroup && _lGroup.Expanded;
                _lContainer.Visible = _lShown;
                if (_lShown)
                {
                    int _lHeight = Math.Max(0, ClientSize.Height - _lHeaders);
                    _lContainer.SetBounds(0, l, ClientSize.Width, _lHeight);
                    l += _lHeight;
                }
            }
        }

        public void BeginInit() { }

        public void EndInit()
        {
            PerformLayout();
        }
    }
}

namespace DevExpress.XtraNavBar.ViewInfo
{
    public partial class NavBarViewInfo
    {
    }

    public partial class ExplorerBarNavGroupPainter
    {
    }
}
