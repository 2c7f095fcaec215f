// Stand-in for DevExpress.Utils components (the vendor's library is not available here): image collection, tool tips, mouse args.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    [Serializable]
    public partial class ImageCollectionStreamer
    {
        public List<Image> Images = new List<Image>();
    }

    public partial class ImageCollection : Component, ISupportInitialize
    {
        public ImageCollection() { }

        public ImageCollection(IContainer aContainer)
        {
            aContainer.Add(this);
        }

        public List<Image> Images { get; } = new List<Image>();
        public Size ImageSize { get; set; } = new Size(16, 16);

        public ImageCollectionStreamer ImageStream
        {
            get
            {
                ImageCollectionStreamer l = new ImageCollectionStreamer();
                l.Images.AddRange(Images);
                return l;
            }
            set
            {
                Images.Clear();
                if (value != null)
                    Images.AddRange(value.Images);
            }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public partial class DXMouseEventArgs : MouseEventArgs
    {
        public DXMouseEventArgs(MouseButtons aButton, int aClicks, int aX, int aY, int aDelta) : base(aButton, aClicks, aX, aY, aDelta) { }

        public bool Handled { get; set; }

        /// <summary>
        /// For a MouseEventArgs that is not a DXMouseEventArgs this stub gives null, unlike
        /// DevExpress, which wraps it in a new DXMouseEventArgs.
        /// </summary>
        public static DXMouseEventArgs GetMouseArgs(MouseEventArgs a)
        {
            return a as DXMouseEventArgs;
        }
    }

    public enum ToolTipIconType { None, Information, Warning, Error, WindLogo }
    public enum ToolTipIconSize { Small, Large }

    public partial class ToolTipControlInfo
    {
        public ToolTipControlInfo(object aObject, string aText)
        {
            Object = aObject;
            Text = aText;
        }

        public object Object { get; set; }
        public string Text { get; set; }
    }

    public partial class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs
    {
        public ToolTipControllerGetActiveObjectInfoEventArgs(Control aControl, Point aPosition)
        {
            SelectedControl = aControl;
            ControlMousePosition = aPosition;
        }

        public Control SelectedControl { get; }
        public Point ControlMousePosition { get; }
        public ToolTipControlInfo Info { get; set; }
    }

    public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);

    public partial class ToolTipControllerShowEventArgs : EventArgs
    {
        public string ToolTip { get; set; }
        public string Title { get; set; }
        public ToolTipIconType IconType { get; set; }
        public ToolTipIconSize IconSize { get; set; }
        public int ImageIndex { get; set; } = -1;
    }

    // Shows the text that GetActiveObjectInfo gives for the point under the mouse of each control it is attached to.
    public partial class ToolTipController : Component
    {
        private readonly ToolTip FToolTip = new ToolTip();
        private Control FControl;
        private object FShownObject;

        public ToolTipController() { }

        public ToolTipController(IContainer aContainer)
        {
            aContainer.Add(this);
        }

        public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;

        internal void Attach(Control aControl)
        {
            aControl.MouseMove += Control_MouseMove;
            aControl.MouseLeave += (s, e) => HideHint();
        }

        internal void Detach(Control aControl)
        {
            aControl.MouseMove -= Control_MouseMove;
        }

        private void Control_MouseMove(object sender, MouseEventArgs e)
        {
            FControl = (Control)sender;
            ToolTipControllerGetActiveObjectInfoEventArgs l = new ToolTipControllerGetActiveObjectInfoEventArgs(FControl, e.Location);
            GetActiveObjectInfo?.Invoke(this, l);
            if (l.Info == null || string.IsNullOrEmpty(l.Info.Text))
            {
                HideHint();
            }
            else if (!Equals(l.Info.Object, FShownObject))
            {
                FShownObject = l.Info.Object;
                FToolTip.ToolTipTitle = "";
                FToolTip.Show(l.Info.Text, FControl, e.X + 12, e.Y + 18);
            }
        }

        public ToolTipControllerShowEventArgs CreateShowArgs()
        {
            return new ToolTipControllerShowEventArgs();
        }

        public void ShowHint(ToolTipControllerShowEventArgs aArgs, Point aScreenPoint)
        {
            Control l = FControl ?? Form.ActiveForm;
            if (l == null)
                return;
            FShownObject = null;
            FToolTip.ToolTipTitle = aArgs.Title ?? "";
            // Every icon type other than None shows the information icon here, and IconSize and
            // ImageIndex are ignored; DevExpress shows the icon that was chosen.
            FToolTip.ToolTipIcon = aArgs.IconType == ToolTipIconType.None ? ToolTipIcon.None : ToolTipIcon.Info;
            FToolTip.Show(aArgs.ToolTip, l, l.PointToClient(aScreenPoint));
        }

        private void HideHint()
        {
            FShownObject = null;
            if (FControl != null)
                FToolTip.Hide(FControl);
        }
    }
}
