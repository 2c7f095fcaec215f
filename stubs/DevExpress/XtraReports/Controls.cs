// Stand-in for DevExpress XtraReports controls (the vendor's library is not available here): report controls in
// 1/100 inch that place themselves as bricks of the document. Before a control is placed its data bindings are
// read from the current row and its BeforePrint is raised (a handler may change it, hide it or cancel); labels
// and table rows grow to their text and push the controls below them down.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using DevExpress.XtraCharts;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    public partial class StylePriority
    {
        public bool UseBorderColor { get; set; } = true;
        public bool UseBackColor { get; set; } = true;
    }

    public partial class XRBinding
    {
        public XRBinding(string aPropertyName, object aDataSource, string aDataMember)
        {
            PropertyName = aPropertyName;
            DataSource = aDataSource;
            DataMember = aDataMember;
        }

        public string PropertyName { get; private set; }
        public object DataSource { get; private set; }
        public string DataMember { get; private set; }
    }

    public partial class XRBindingCollection : Collection<XRBinding>
    {
        public void Add(string aPropertyName, object aDataSource, string aDataMember)
        {
            Add(new XRBinding(aPropertyName, aDataSource, aDataMember));
        }
    }

    public partial class XRControlCollection : Collection<XRControl>
    {
        private readonly XRControl FOwner;

        internal XRControlCollection(XRControl aOwner)
        {
            FOwner = aOwner;
        }

        public void AddRange(XRControl[] aControls)
        {
            foreach (XRControl l in aControls)
                Add(l);
        }

        public void SetChildIndex(XRControl aControl, int aIndex)
        {
            if (Items.Remove(aControl))
                Items.Insert(Math.Min(aIndex, Count), aControl);
        }

        protected override void InsertItem(int aIndex, XRControl aItem)
        {
            aItem.Parent = FOwner;
            base.InsertItem(aIndex, aItem);
        }

        protected override void RemoveItem(int aIndex)
        {
            this[aIndex].Parent = null;
            base.RemoveItem(aIndex);
        }
    }

    /// <summary>The children of one kind of a control (bands of a report, rows of a table, cells of a row).</summary>
    public partial class XRControlList<T> : IEnumerable<T> where T : XRControl
    {
        private readonly XRControl FOwner;

        internal XRControlList(XRControl aOwner)
        {
            FOwner = aOwner;
        }

        public T this[int aIndex] { get { return this.ElementAt(aIndex); } }
        public int Count { get { return FOwner.Controls.OfType<T>().Count(); } }

        public void Add(T aItem)
        {
            FOwner.Controls.Add(aItem);
        }

        public void AddRange(T[] aItems)
        {
            foreach (T l in aItems)
                FOwner.Controls.Add(l);
        }

        public IEnumerator<T> GetEnumerator()
        {
            return FOwner.Controls.OfType<T>().ToList().GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public partial class XRControl : Component
    {
        private static readonly Font DefaultFont = new Font("Times New Roman", 9.75F);
        private Font FFont;
        private BorderSide? FBorders;
        private Rectangle FBounds = new Rectangle(0, 0, 100, 25);

        public XRControl()
        {
            Controls = new XRControlCollection(this);
        }

        public string Name { get; set; }
        public virtual string Text { get; set; } = string.Empty;
        public bool Visible { get; set; } = true;
        public PaddingInfo Padding { get; set; }
        public int BorderWidth { get; set; } = 1;
        public Color BorderColor { get; set; } = Color.Black;
        public Color BackColor { get; set; } = Color.Transparent;
        public Color ForeColor { get; set; } = Color.Black;
        public bool KeepTogether { get; set; }
        public bool CanShrink { get; set; }
        public StylePriority StylePriority { get; } = new StylePriority();
        public XRBindingCollection DataBindings { get; } = new XRBindingCollection();
        public XRControlCollection Controls { get; private set; }
        public XRControl Parent { get; internal set; }

        public event PrintEventHandler BeforePrint;
        public event EventHandler AfterPrint;

        public Point Location { get { return FBounds.Location; } set { FBounds.Location = value; } }
        public Size Size { get { return FBounds.Size; } set { FBounds.Size = value; } }
        public int Left { get { return FBounds.X; } set { FBounds.X = value; } }
        public int Top { get { return FBounds.Y; } set { FBounds.Y = value; } }
        public int Width { get { return FBounds.Width; } set { FBounds.Width = value; } }
        public int Height { get { return FBounds.Height; } set { FBounds.Height = value; } }

        // Font and borders not set on a control come from the control that holds it.
        public Font Font
        {
            get { return FFont ?? (Parent != null ? Parent.Font : DefaultFont); }
            set { FFont = value; }
        }

        public BorderSide Borders
        {
            get { return FBorders ?? (Parent != null ? Parent.Borders : BorderSide.None); }
            set { FBorders = value; }
        }

        /// <summary>The report or detail report band whose rows this control prints.</summary>
        public XtraReportBase Report
        {
            get
            {
                XRControl l = this;
                while (l != null && !(l is XtraReportBase))
                    l = l.Parent;
                return (XtraReportBase)l;
            }
        }

        protected virtual void OnBeforePrint(PrintEventArgs e)
        {
            BeforePrint?.Invoke(this, e);
        }

        protected virtual void OnAfterPrint(EventArgs e)
        {
            AfterPrint?.Invoke(this, e);
        }

        // Reads the bound properties from the current row, then raises BeforePrint; false when the control is not printed.
        internal bool PrepareToPrint()
        {
            if (!Visible)
                return false;
            object lRow = Report?.GetCurrentRow();
            foreach (XRBinding lBinding in DataBindings)
            {
                if (lRow == null)
                    break;
                object lValue = lRow;
                foreach (string lPart in lBinding.DataMember.Split('.'))
                    lValue = lValue == null ? null : TypeDescriptor.GetProperties(lValue)[lPart]?.GetValue(lValue) ?? lValue.GetType().GetField(lPart)?.GetValue(lValue);
                PropertyDescriptor lTarget = TypeDescriptor.GetProperties(this)[lBinding.PropertyName];
                lTarget?.SetValue(this, lTarget.PropertyType == typeof(string) ? Convert.ToString(lValue) : lValue);
            }
            PrintEventArgs e = new PrintEventArgs();
            OnBeforePrint(e);
            return !e.Cancel && Visible;
        }

        internal void Printed()
        {
            OnAfterPrint(EventArgs.Empty);
        }

        internal Brick MakeBrick(int x, int y, int aWidth, int aHeight, string aText)
        {
            return new Brick
            {
                Control = this, Text = aText, Rect = new Rectangle(x, y, aWidth, aHeight), Font = Font, ForeColor = ForeColor, BackColor = BackColor,
                BorderColor = BorderColor, Borders = Borders, BorderWidth = BorderWidth, Padding = Padding
            };
        }

        /// <summary>Places the control with its top left corner at (x, y) of its band and returns the height it takes.</summary>
        internal virtual int Place(int x, int y, List<Brick> aBricks)
        {
            Brick l = MakeBrick(x, y, Width, Height, null);
            aBricks.Add(l);
            l.Rect.Height = Math.Max(Height, PlaceChildren(x, y, aBricks));
            return l.Rect.Height;
        }

        /// <summary>Places the children top to bottom; a child that grows moves the children below it down.</summary>
        internal int PlaceChildren(int x, int y, List<Brick> aBricks)
        {
            int lBottom = 0;
            List<KeyValuePair<int, int>> lShifts = new List<KeyValuePair<int, int>>();
            foreach (XRControl c in Controls.OrderBy(c => c.Top).ToList())
            {
                if (!c.PrepareToPrint())
                    continue;
                int lTop = c.Top + lShifts.Where(s => s.Key <= c.Top).Sum(s => s.Value);
                int h = c.Place(x + c.Left, y + lTop, aBricks);
                if (h > c.Height || (h < c.Height && c.CanShrink))
                    lShifts.Add(new KeyValuePair<int, int>(c.Top + c.Height, h - c.Height));
                lBottom = Math.Max(lBottom, lTop + h);
                c.Printed();
            }
            return lBottom;
        }
    }

    public partial class XRLabel : XRControl
    {
        public bool Multiline { get; set; }

        internal override int Place(int x, int y, List<Brick> aBricks)
        {
            int h = string.IsNullOrEmpty(Text) ? Height : Math.Max(Height, ReportMeasure.Height(Text, Font, Padding, Width));
            aBricks.Add(MakeBrick(x, y, Width, h, Text));
            return h;
        }
    }

    public partial class XRTableCell : XRLabel
    {
        public double Weight { get; set; } = 1;
    }

    public partial class XRTableRow : XRControl
    {
        public XRTableRow()
        {
            Cells = new XRControlList<XRTableCell>(this);
        }

        public XRControlList<XRTableCell> Cells { get; private set; }
        public double Weight { get; set; } = 1;

        // Cells share the width by weight; the row is as high as its tallest cell.
        internal int PlaceRow(int x, int y, int aWidth, int aHeight, List<Brick> aBricks)
        {
            List<XRTableCell> lCells = Cells.Where(c => c.PrepareToPrint()).ToList();
            double lTotal = lCells.Sum(c => c.Weight);
            List<Brick> lInner = new List<Brick>();
            int[] lX = new int[lCells.Count + 1];
            lX[0] = x;
            int h = aHeight;
            for (int i = 0; i < lCells.Count; i++)
            {
                lX[i + 1] = lX[0] + (int)Math.Round(aWidth * lCells.Take(i + 1).Sum(c => c.Weight) / (lTotal > 0 ? lTotal : 1));
                int w = lX[i + 1] - lX[i];
                if (!string.IsNullOrEmpty(lCells[i].Text))
                    h = Math.Max(h, ReportMeasure.Height(lCells[i].Text, lCells[i].Font, lCells[i].Padding, w));
                h = Math.Max(h, lCells[i].PlaceChildren(lX[i], y, lInner));
            }
            for (int i = 0; i < lCells.Count; i++)
            {
                aBricks.Add(lCells[i].MakeBrick(lX[i], y, lX[i + 1] - lX[i], h, lCells[i].Text));
                lCells[i].Printed();
            }
            aBricks.AddRange(lInner);
            return h;
        }
    }

    public partial class XRTable : XRControl, ISupportInitialize
    {
        public XRTable()
        {
            Rows = new XRControlList<XRTableRow>(this);
        }

        public XRControlList<XRTableRow> Rows { get; private set; }

        internal override int Place(int x, int y, List<Brick> aBricks)
        {
            List<XRTableRow> lRows = Rows.Where(r => r.Visible).ToList();
            double lTotal = lRows.Sum(r => r.Weight);
            int lY = y;
            foreach (XRTableRow lRow in lRows)
            {
                if (!lRow.PrepareToPrint())
                    continue;
                lY += lRow.PlaceRow(x, lY, Width, (int)Math.Round(Height * lRow.Weight / (lTotal > 0 ? lTotal : 1)), aBricks);
                lRow.Printed();
            }
            return lY - y;
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public partial class XRPanel : XRControl { }

    public partial class XRPictureBox : XRControl
    {
        public Image Image { get; set; }
        public ImageSizeMode Sizing { get; set; }

        internal override int Place(int x, int y, List<Brick> aBricks)
        {
            Brick l = MakeBrick(x, y, Width, Height, null);
            l.Image = Image;
            l.Sizing = Sizing;
            aBricks.Add(l);
            return Height;
        }
    }

    public partial class XRPageInfo : XRLabel
    {
        public PageInfo PageInfo { get; set; }
        public string Format { get; set; }

        // Page numbers are written once the pages are known.
        internal override int Place(int x, int y, List<Brick> aBricks)
        {
            Brick l = MakeBrick(x, y, Width, Height, null);
            if (PageInfo == PageInfo.DateTime)
                l.Text = string.Format(Format ?? "{0:d}", DateTime.Now);
            else
                l.PageInfoFormat = Format ?? (PageInfo == PageInfo.Number ? "{0}" : "Page {0} of {1}");
            aBricks.Add(l);
            return Height;
        }
    }

    public partial class XRPageBreak : XRControl
    {
        internal override int Place(int x, int y, List<Brick> aBricks)
        {
            aBricks.Add(new Brick { Control = this, PageBreak = true, Rect = new Rectangle(x, y, 0, 0) });
            return 0;
        }
    }

    /// <summary>Prints the bands of another report inline, as high as they come out.</summary>
    public partial class XRSubreport : XRControl
    {
        public XtraReport ReportSource { get; set; }

        internal override int Place(int x, int y, List<Brick> aBricks)
        {
            if (ReportSource == null)
                return Height;
            int h = 0;
            foreach (BandOutput lBand in ReportSource.Flow())
            {
                aBricks.AddRange(lBand.Bricks.Select(b => b.Clone(x, y + h)));
                h += lBand.Height;
            }
            return CanShrink ? h : Math.Max(h, Height);
        }
    }

    public partial class XRChart : XRControl, ISupportInitialize
    {
        private readonly ChartCore FCore = new ChartCore();

        public SeriesCollection Series { get { return FCore.Series; } }
        public Series SeriesTemplate { get { return FCore.Template; } }
        public Legend Legend { get { return FCore.Legend; } }
        public PaletteRepository PaletteRepository { get { return FCore.Palettes; } }
        public Diagram Diagram { get { return FCore.Diagram; } set { FCore.Diagram = value; } }
        public string PaletteName { get { return FCore.PaletteName; } set { FCore.PaletteName = value; } }
        public string AppearanceNameSerializable { get; set; }

        public Series[] SeriesSerializable
        {
            get { return FCore.Series.ToArray(); }
            set { FCore.Series.Clear(); FCore.Series.AddRange(value); }
        }

        public event CustomDrawSeriesPointEventHandler CustomDrawSeriesPoint;

        public Series GetSeriesByName(string aName)
        {
            return FCore.GetSeriesByName(aName);
        }

        // The chart is drawn in 1/100 inch units, at twice that resolution, into the image of its brick.
        internal override int Place(int x, int y, List<Brick> aBricks)
        {
            Bitmap lImage = new Bitmap(Math.Max(1, Width * 2), Math.Max(1, Height * 2));
            lImage.SetResolution(100, 100);
            using (Graphics g = Graphics.FromImage(lImage))
            {
                g.ScaleTransform(2, 2);
                FCore.Draw(g, new RectangleF(0, 0, Width, Height), e => CustomDrawSeriesPoint?.Invoke(this, e));
            }
            Brick l = MakeBrick(x, y, Width, Height, null);
            l.Image = lImage;
            l.Sizing = ImageSizeMode.StretchImage;
            aBricks.Add(l);
            return Height;
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}
