// Stand-in for DevExpress.XtraEditors forms, panels, labels and buttons (the vendor's library is not available here): each is the WinForms control that does the same work.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.Utils
{
    public partial class AppearanceObject
    {
        // Puts the styles that are in use on a WinForms control.
        internal void ApplyTo(Control aControl)
        {
            if (Options.UseFont && FFont != null)
                aControl.Font = FFont;
            if (Options.UseForeColor)
                aControl.ForeColor = ForeColor;
            if (Options.UseBackColor && !FBackColor.IsEmpty)
                aControl.BackColor = FBackColor;
        }
    }
}

namespace DevExpress.XtraEditors
{
    public partial class XtraForm : Form
    {
    }

    public partial class XtraUserControl : UserControl
    {
    }

    public partial class PanelControl : Panel, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        /// <summary>
        /// Every style other than NoBorder becomes a single line border here and reads back as
        /// Default, so a value such as Flat or Style3D is not kept; DevExpress keeps the style that
        /// was set.
        /// </summary>
        public new BorderStyles BorderStyle
        {
            get { return base.BorderStyle == System.Windows.Forms.BorderStyle.None ? BorderStyles.NoBorder : BorderStyles.Default; }
            set { base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }

        /// <summary>
        /// Appearance is copied onto the control only when its handle is made, so changes made
        /// after that do not show; DevExpress controls follow appearance changes at any time.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            Appearance.ApplyTo(this);
        }
    }

    public partial class GroupControl : GroupBox, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            Appearance.ApplyTo(this);
        }
    }

    public partial class LabelControl : Label
    {
        public LabelControl()
        {
            AutoSize = true;
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            Appearance.ApplyTo(this);
        }
    }

    public partial class SimpleButton : Button
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            Appearance.ApplyTo(this);
        }
    }

    // A panel that a PopupContainerEdit shows in its drop-down; hidden where it is placed.
    public partial class PopupContainerControl : PanelControl
    {
        public PopupContainerControl()
        {
            Visible = false;
        }

        // Drops the panel down at a point of its parent; closing puts it back, hidden.
        public void Show(Point aPoint)
        {
            Control l = Parent;
            Point _lScreen = l != null ? l.PointToScreen(aPoint) : aPoint;
            ToolStripDropDown _lDrop = new ToolStripDropDown { Padding = Padding.Empty };
            Visible = true;
            Location = Point.Empty;
            _lDrop.Items.Add(new ToolStripControlHost(this) { AutoSize = false, Size = Size, Margin = Padding.Empty, Padding = Padding.Empty });
            _lDrop.Closed += (s, e) =>
            {
                _lDrop.Items.Clear();
                Visible = false;
                if (l != null && !l.IsDisposed)
                    l.Controls.Add(this);
            };
            _lDrop.Show(_lScreen);
        }
    }

    public partial class CheckedListBoxControl : CheckedListBox, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        public new event DevExpress.XtraEditors.Controls.ItemCheckEventHandler ItemCheck;

        protected override void OnItemCheck(System.Windows.Forms.ItemCheckEventArgs e)
        {
            base.OnItemCheck(e);
            ItemCheck?.Invoke(this, new DevExpress.XtraEditors.Controls.ItemCheckEventArgs(e.Index, e.NewValue));
        }
    }
}
