// Stand-in for DevExpress XtraReports reports and bands (the vendor's library is not available here):
// CreateDocument lays the bands out top to bottom (report header once, group headers once, the detail band per
// row of the data source, detail report bands per row of their own data), breaks pages when a page is full and
// at XRPageBreak, adds page header, footer and margin bands to every page and fills the page numbers. The
// pages land in PrintingSystem.Pages. The preview is a WinForms form showing the page images, with print, page
// setup and PNG export (Mono's PrintPreviewDialog and PageSetupDialog refuse to work when no printer is installed).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports
{
    // The program only names this namespace in a using line.
    internal static class NamespaceMarker { }
}

namespace DevExpress.XtraReports.UI
{
    public partial class Band : XRControl
    {
        public Band()
        {
            Height = 0;
        }

        // Lays the band out once (raising BeforePrint); null when it is not printed.
        internal BandOutput Layout()
        {
            if (!PrepareToPrint())
                return null;
            BandOutput l = new BandOutput();
            l.Height = Math.Max(Height, PlaceChildren(0, 0, l.Bricks));
            Printed();
            return l;
        }
    }

    internal class BandOutput
    {
        public readonly List<Brick> Bricks = new List<Brick>();
        public int Height;
    }

    public partial class TopMarginBand : Band { }
    public partial class BottomMarginBand : Band { }
    public partial class ReportHeaderBand : Band { }
    public partial class PageHeaderBand : Band { }
    public partial class PageFooterBand : Band { }
    public partial class GroupHeaderBand : Band { }
    public partial class DetailBand : Band { }

    public partial class DataSourceRowEventArgs : EventArgs
    {
        public DataSourceRowEventArgs(int aCurrentRow, int aRowCount)
        {
            CurrentRow = aCurrentRow;
            RowCount = aRowCount;
        }

        public int CurrentRow { get; private set; }
        public int RowCount { get; private set; }
    }

    public delegate void DataSourceRowEventHandler(object sender, DataSourceRowEventArgs e);

    public partial class XtraReportBase : Band
    {
        private object FCurrentRow;

        public XtraReportBase()
        {
            Bands = new XRControlList<Band>(this);
        }

        public XRControlList<Band> Bands { get; private set; }
        public object DataSource { get; set; }
        public string DataMember { get; set; }

        public event DataSourceRowEventHandler DataSourceRowChanged;

        public object GetCurrentRow()
        {
            return FCurrentRow;
        }

        // The rows: the data source's list, the list a master row holds under DataMember, or one empty row.
        private List<object> GetRows(object aMasterRow)
        {
            object l = DataSource ?? aMasterRow;
            if (DataSource == null && string.IsNullOrEmpty(DataMember))
                return new List<object> { null };
            l = l == null ? null : ListBindingHelper.GetList(l, DataMember ?? string.Empty);
            if (l == null)
                return new List<object>();
            return l is IEnumerable && !(l is string) ? ((IEnumerable)l).Cast<object>().ToList() : new List<object> { l };
        }

        internal void FlowBands(List<BandOutput> aOutput, object aMasterRow)
        {
            List<object> lRows = GetRows(aMasterRow);
            FCurrentRow = lRows.FirstOrDefault();
            // Group headers are laid out once, after the report header and before the first row,
            // whatever the data; in XtraReports a group header with group fields prints again at
            // the start of each group of rows.
            foreach (Band lBand in Bands.Where(b => b is ReportHeaderBand || b is GroupHeaderBand).OrderBy(b => b is GroupHeaderBand))
                Add(aOutput, lBand.Layout());
            for (int i = 0; i < lRows.Count; i++)
            {
                FCurrentRow = lRows[i];
                DataSourceRowChanged?.Invoke(this, new DataSourceRowEventArgs(i, lRows.Count));
                // For each row, only detail bands and detail report bands are laid out, in the
                // order they stand in Bands.
                foreach (Band lBand in Bands)
                {
                    if (lBand is DetailBand)
                        Add(aOutput, lBand.Layout());
                    else if (lBand is DetailReportBand && lBand.PrepareToPrint())
                    {
                        ((DetailReportBand)lBand).FlowBands(aOutput, lRows[i]);
                        lBand.Printed();
                    }
                }
            }
        }

        private static void Add(List<BandOutput> aOutput, BandOutput aBand)
        {
            if (aBand != null)
                aOutput.Add(aBand);
        }
    }

    public partial class DetailReportBand : XtraReportBase { }

    public partial class XtraReport : XtraReportBase, ISupportInitialize
    {
        private PrintingSystem FPrintingSystem;
        private int FDocumentCount;

        public bool Landscape { get; set; }
        public Margins Margins { get; set; } = new Margins(100, 100, 100, 100);
        public int PageWidth { get; set; } = 850;
        public int PageHeight { get; set; } = 1100;
        public PaperKind PaperKind { get; set; } = PaperKind.Letter;
        public string PaperName { get; set; }
        public string Version { get; set; }

        public PrintingSystem PrintingSystem
        {
            get
            {
                if (FPrintingSystem == null)
                {
                    FPrintingSystem = new PrintingSystem();
                    SyncPrintingSystem();
                }
                return FPrintingSystem;
            }
        }

        private void SyncPrintingSystem()
        {
            FPrintingSystem.PageSettings.PaperKind = PaperKind;
            FPrintingSystem.PageSettings.PaperName = PaperName;
            FPrintingSystem.PageSettings.Landscape = Landscape;
            FPrintingSystem.PageMargins = (Margins)Margins.Clone();
            FPrintingSystem.PageBounds = new Rectangle(0, 0, PageWidth, PageHeight);
            FPrintingSystem.DocumentName = Name;
        }

        // The bands laid out one after the other: the body of the document, or the content of a subreport.
        internal List<BandOutput> Flow()
        {
            List<BandOutput> l = new List<BandOutput>();
            if (PrepareToPrint())
            {
                FlowBands(l, null);
                Printed();
            }
            return l;
        }

        /// <summary>Lays the report out into PrintingSystem.Pages.</summary>
        public void CreateDocument()
        {
            FDocumentCount++;
            PrintingSystem.Pages.Clear();
            SyncPrintingSystem();
            List<BandOutput> lFlow = Flow();
            new ReportPaginator(this, PrintingSystem.Pages).Run(lFlow);
        }

        internal int FixedBandHeight<T>() where T : Band
        {
            Band l = Bands.OfType<T>().FirstOrDefault(b => b.Visible);
            return l == null ? 0 : Math.Max(l.Height, l.Controls.Where(c => c.Visible).Select(c => c.Top + c.Height).DefaultIfEmpty(0).Max());
        }

        internal BandOutput LayoutFixedBand<T>() where T : Band
        {
            Band l = Bands.OfType<T>().FirstOrDefault(b => b.Visible);
            return l == null ? null : l.Layout();
        }

        private void EnsureDocument()
        {
            if (PrintingSystem.Pages.Count == 0)
                CreateDocument();
        }

        public void ShowPreviewDialog()
        {
            EnsureDocument();
            using (ReportPreviewForm l = new ReportPreviewForm(this))
                l.ShowDialog();
        }

        public void ShowPreview()
        {
            EnsureDocument();
            new ReportPreviewForm(this).Show();
        }

        public void Print()
        {
            EnsureDocument();
            using (PrintDocument l = PrintingSystem.CreatePrintDocument())
                l.Print();
        }

        // The user's page settings go to the printing system, whose events the report's handlers see, then to
        // the report, which lays itself out again unless a handler already did.
        internal bool PageSetup(IWin32Window aOwner)
        {
            using (PageSetupForm d = new PageSetupForm(PaperKind, Landscape, Margins))
            {
                if (d.ShowDialog(aOwner) != DialogResult.OK)
                    return false;
                int lCount = FDocumentCount;
                PrintingSystem.ChangePageSettings(d.PaperKind, d.PaperSize, d.Landscape, d.Margins, () =>
                {
                    PaperKind = PrintingSystem.PageSettings.PaperKind;
                    PaperName = PrintingSystem.PageSettings.PaperName;
                    Landscape = PrintingSystem.PageSettings.Landscape;
                    PageWidth = PrintingSystem.PageBounds.Width;
                    PageHeight = PrintingSystem.PageBounds.Height;
                    Margins = (Margins)PrintingSystem.PageMargins.Clone();
                });
                if (lCount == FDocumentCount)
                    CreateDocument();
            }
            return true;
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    /// <summary>Puts the laid-out bands on pages between the page header and footer.</summary>
    internal class ReportPaginator
    {
        private class Group
        {
            public readonly List<Brick> Bricks = new List<Brick>();
            public int Top, Bottom;
        }

        private readonly XtraReport FReport;
        private readonly List<XtraPrinting.Page> FPages;
        private readonly int FLeft, FBodyTop, FBodyBottom;
        private XtraPrinting.Page FPage;

        internal ReportPaginator(XtraReport aReport, List<XtraPrinting.Page> aPages)
        {
            FReport = aReport;
            FPages = aPages;
            FLeft = aReport.Margins.Left;
            FBodyTop = aReport.Margins.Top + aReport.FixedBandHeight<PageHeaderBand>();
            FBodyBottom = Math.Max(FBodyTop + 50, aReport.PageHeight - aReport.Margins.Bottom - aReport.FixedBandHeight<PageFooterBand>());
        }

        private void NewPage()
        {
            FPage = new XtraPrinting.Page { PageSize = new Size(FReport.PageWidth, FReport.PageHeight) };
            FPages.Add(FPage);
        }

        // Bricks that overlap vertically go to a page together; a page break stands alone.
        private static List<Group> Groups(List<Brick> aBricks)
        {
            List<Group> l = new List<Group>();
            Group lLast = null;
            foreach (Brick b in aBricks.OrderBy(b => b.Rect.Y))
            {
                if (lLast == null || b.PageBreak || lLast.Bricks[0].PageBreak || b.Rect.Y >= lLast.Bottom)
                {
                    lLast = new Group { Top = b.Rect.Y, Bottom = b.Rect.Bottom };
                    l.Add(lLast);
                }
                lLast.Bricks.Add(b);
                lLast.Bottom = Math.Max(lLast.Bottom, b.Rect.Bottom);
            }
            return l;
        }

        internal void Run(List<BandOutput> aFlow)
        {
            NewPage();
            int y = FBodyTop;
            foreach (BandOutput lBand in aFlow)
            {
                int lOffset = y;
                foreach (Group g in Groups(lBand.Bricks))
                {
                    if (g.Bricks[0].PageBreak)
                    {
                        NewPage();
                        lOffset = FBodyTop - g.Top;
                        continue;
                    }
                    Brick b = g.Bricks[0];
                    XRControl c = b.Control as XRControl;
                    bool lOver = lOffset + g.Bottom > FBodyBottom;
                    if (lOver && g.Bricks.Count == 1 && b.Image == null && !string.IsNullOrEmpty(b.Text) && (c == null || !c.KeepTogether))
                    {
                        lOffset = Split(b, lOffset + g.Top) - g.Bottom;
                        continue;
                    }
                    if (lOver && lOffset + g.Top > FBodyTop)
                    {
                        NewPage();
                        lOffset = FBodyTop - g.Top;
                    }
                    FPage.Bricks.AddRange(g.Bricks.Select(b => b.Clone(FLeft, lOffset)));
                }
                y = lOffset + lBand.Height;
            }
            for (int i = 0; i < FPages.Count; i++)
            {
                FPage = FPages[i];
                AddFixed(FReport.LayoutFixedBand<TopMarginBand>(), 0);
                AddFixed(FReport.LayoutFixedBand<PageHeaderBand>(), FReport.Margins.Top);
                AddFixed(FReport.LayoutFixedBand<PageFooterBand>(), FBodyBottom);
                AddFixed(FReport.LayoutFixedBand<BottomMarginBand>(), FReport.PageHeight - FReport.Margins.Bottom);
                foreach (Brick b in FPage.Bricks.Where(b => b.PageInfoFormat != null))
                    b.Text = string.Format(b.PageInfoFormat, i + 1, FPages.Count);
            }
        }

        // Splits a text too long for the rest of the page at a line or word end, over as many pages as it
        // needs; returns where it ends.
        private int Split(Brick aBrick, int aTop)
        {
            Brick lRest = aBrick.Clone(FLeft, 0);
            lRest.Rect.Y = aTop;
            while (lRest.Rect.Bottom > FBodyBottom)
            {
                int n = ReportMeasure.FitChars(lRest.Text, lRest.Font, lRest.Padding, lRest.Rect.Width, FBodyBottom - lRest.Rect.Y);
                if (n > 0 && n < lRest.Text.Length)
                {
                    Brick lPart = lRest.Clone(0, 0);
                    lPart.Text = lRest.Text.Substring(0, n);
                    lPart.Rect.Height = FBodyBottom - lRest.Rect.Y;
                    FPage.Bricks.Add(lPart);
                    lRest.Text = lRest.Text.Substring(n).TrimStart('\r', '\n');
                    lRest.Rect.Height = ReportMeasure.Height(lRest.Text, lRest.Font, lRest.Padding, lRest.Rect.Width);
                }
                else if (lRest.Rect.Y == FBodyTop)
                    break;
                NewPage();
                lRest.Rect.Y = FBodyTop;
            }
            FPage.Bricks.Add(lRest);
            return lRest.Rect.Bottom;
        }

        private void AddFixed(BandOutput aBand, int y)
        {
            if (aBand != null)
                FPage.Bricks.AddRange(aBand.Bricks.Where(b => !b.PageBreak).Select(b => b.Clone(FLeft, y)));
        }
    }

    internal static class ReportMeasure
    {
        private static readonly Bitmap FBitmap = new Bitmap(1, 1);
        private static Graphics FGraphics;

        // Measured on a 100 dpi image, whose pixels are report units.
        private static SizeF Measure(string aText, Font aFont, int aWidth)
        {
            lock (FBitmap)
            {
                if (FGraphics == null)
                {
                    FBitmap.SetResolution(100, 100);
                    FGraphics = Graphics.FromImage(FBitmap);
                }
                return FGraphics.MeasureString(aText, aFont, aWidth);
            }
        }

        /// <summary>The height (1/100 inch) of a text wrapped in aWidth, padding included.</summary>
        internal static int Height(string aText, Font aFont, PaddingInfo aPadding, int aWidth)
        {
            Rectangle r = aPadding.Deflate(new Rectangle(0, 0, aWidth, 100000));
            return (int)Math.Ceiling(Measure(aText, aFont, r.Width).Height) + 100000 - r.Height;
        }

        /// <summary>How many leading characters fit in aHeight, ending at a line or word end where there is one.</summary>
        internal static int FitChars(string aText, Font aFont, PaddingInfo aPadding, int aWidth, int aHeight)
        {
            int lLow = 0, lHigh = aText.Length;
            while (lLow < lHigh)
            {
                int lMid = (lLow + lHigh + 1) / 2;
                if (Height(aText.Substring(0, lMid), aFont, aPadding, aWidth) <= aHeight)
                    lLow = lMid;
                else
                    lHigh = lMid - 1;
            }
            if (lLow == 0 || lLow == aText.Length)
                return lLow;
            int lBreak = aText.LastIndexOfAny(new[] { '\n', ' ' }, lLow - 1);
            return lBreak > 0 ? lBreak + 1 : lLow;
        }
    }

    internal class ReportPreviewForm : Form
    {
        private readonly XtraReport FReport;
        private readonly FlowLayoutPanel FPages = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, FlowDirection = FlowDirection.TopDown, WrapContents = false, BackColor = Color.Gray };

        internal ReportPreviewForm(XtraReport aReport)
        {
            FReport = aReport;
            Text = aReport.Name;
            Size = new Size(1000, 750);
            StartPosition = FormStartPosition.CenterScreen;
            ToolStrip lBar = new ToolStrip { Dock = DockStyle.Top };
            lBar.Items.Add("Print...", null, (s, e) => PrintPages());
            lBar.Items.Add("Page Setup...", null, (s, e) => { if (FReport.PageSetup(this)) ShowPages(); });
            lBar.Items.Add("Export...", null, (s, e) =>
            {
                using (SaveFileDialog d = new SaveFileDialog { Filter = "PNG image (*.png)|*.png", FileName = FReport.Name + ".png" })
                    if (d.ShowDialog(this) == DialogResult.OK)
                        FReport.PrintingSystem.ExportToImage(d.FileName);
            });
            Controls.Add(FPages);
            Controls.Add(lBar);
            ShowPages();
        }

        private void ShowPages()
        {
            foreach (PictureBox l in FPages.Controls.OfType<PictureBox>().ToList())
            {
                l.Image.Dispose();
                l.Dispose();
            }
            foreach (XtraPrinting.Page lPage in FReport.PrintingSystem.Pages)
                FPages.Controls.Add(new PictureBox { Image = lPage.ToImage(), SizeMode = PictureBoxSizeMode.AutoSize, Margin = new Padding(10) });
        }

        private void PrintPages()
        {
            using (PrintDocument lDoc = FReport.PrintingSystem.CreatePrintDocument())
            using (PrintDialog d = new PrintDialog { Document = lDoc, UseEXDialog = true })
            {
                if (d.ShowDialog(this) != DialogResult.OK)
                    return;
                try
                {
                    lDoc.Print();
                }
                catch (InvalidPrinterException ex)
                {
                    MessageBox.Show(this, ex.Message, Text);
                }
            }
        }

        protected override void Dispose(bool aDisposing)
        {
            if (aDisposing)
                foreach (PictureBox l in FPages.Controls.OfType<PictureBox>())
                    l.Image.Dispose();
            base.Dispose(aDisposing);
        }
    }

    /// <summary>Paper, orientation and margins (1/100 inch) of a report.</summary>
    internal class PageSetupForm : Form
    {
        private static readonly Dictionary<PaperKind, Size> FPapers = new Dictionary<PaperKind, Size>
        {
            { PaperKind.A4, new Size(827, 1169) }, { PaperKind.A3, new Size(1169, 1654) }, { PaperKind.A5, new Size(583, 827) },
            { PaperKind.Letter, new Size(850, 1100) }, { PaperKind.Legal, new Size(850, 1400) }
        };
        private readonly ComboBox FPaper = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 150 };
        private readonly CheckBox FLandscape = new CheckBox { Text = "Landscape", AutoSize = true };
        private readonly NumericUpDown[] FMargins = Enumerable.Range(0, 4).Select(i => new NumericUpDown { Maximum = 500, Width = 60 }).ToArray();

        internal PageSetupForm(PaperKind aPaper, bool aLandscape, Margins aMargins)
        {
            Text = "Page Setup";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            FPaper.Items.AddRange(FPapers.Keys.Cast<object>().ToArray());
            FPaper.SelectedItem = FPapers.ContainsKey(aPaper) ? aPaper : PaperKind.A4;
            FLandscape.Checked = aLandscape;
            int[] lValues = { aMargins.Left, aMargins.Right, aMargins.Top, aMargins.Bottom };
            for (int i = 0; i < 4; i++)
                FMargins[i].Value = lValues[i];
            Button lOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(10, 115) };
            Button lCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(95, 115) };
            AcceptButton = lOk;
            CancelButton = lCancel;
            FPaper.Location = new Point(10, 30);
            FLandscape.Location = new Point(175, 32);
            for (int i = 0; i < 4; i++)
                FMargins[i].Location = new Point(10 + i * 70, 80);
            Controls.Add(new Label { Text = "Paper", AutoSize = true, Location = new Point(10, 10) });
            Controls.Add(new Label { Text = "Margins left, right, top, bottom (1/100 inch)", AutoSize = true, Location = new Point(10, 60) });
            Controls.AddRange(new Control[] { FPaper, FLandscape, lOk, lCancel });
            Controls.AddRange(FMargins);
            ClientSize = new Size(300, 150);
        }

        internal PaperKind PaperKind { get { return (PaperKind)FPaper.SelectedItem; } }
        internal Size PaperSize { get { return FPapers[PaperKind]; } }
        internal bool Landscape { get { return FLandscape.Checked; } }
        internal Margins Margins { get { return new Margins((int)FMargins[0].Value, (int)FMargins[1].Value, (int)FMargins[2].Value, (int)FMargins[3].Value); } }
    }
}
