using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using Xunit;

namespace Scanner.Tests
{
    public class DevExpressReportsChartsTests
    {
        public class Item
        {
            public string Name { get; set; }
            public int Count { get; set; }
        }

        private class PaintableChart : ChartControl
        {
            public void PaintTo(Graphics g)
            {
                OnPaint(new PaintEventArgs(g, ClientRectangle));
            }
        }

        private static List<string> Texts(XtraReport aReport, XRControl aControl)
        {
            return aReport.PrintingSystem.Pages.SelectMany(p => p.Bricks).Where(b => b.Control == aControl).Select(b => b.Text).ToList();
        }

        private static Series PieSeries(string aName, params double[] aValues)
        {
            Series l = new Series { Name = aName, View = new PieSeriesView() };
            l.Points.AddRange(aValues.Select((v, i) => new SeriesPoint("P" + i, new object[] { v })).ToArray());
            return l;
        }

        [Fact]
        public void DetailBandPrintsEachRowWithBeforePrintChanges()
        {
            List<Item> lItems = new List<Item> { new Item { Name = "alpha", Count = 1 }, new Item { Name = "beta", Count = 0 }, new Item { Name = "gamma", Count = 3 } };
            XtraReport lReport = new XtraReport { DataSource = lItems };
            XRLabel lName = new XRLabel { Location = new Point(0, 0), Size = new Size(300, 25) };
            XRLabel lCount = new XRLabel { Location = new Point(0, 30), Size = new Size(300, 25) };
            lName.DataBindings.Add("Text", lItems, "Name");
            lName.BeforePrint += (s, e) => lName.Text = lName.Text.ToUpper();
            lCount.BeforePrint += (s, e) =>
            {
                Item lRow = (Item)lReport.GetCurrentRow();
                lCount.Text = lRow.Count + " found";
                e.Cancel = lRow.Count == 0;
            };
            DetailBand lDetail = new DetailBand();
            lDetail.Controls.AddRange(new XRControl[] { lName, lCount });
            XRChart lChart = new XRChart { Size = new Size(300, 200) };
            lChart.Series.Add(PieSeries("pie", 2, 3));
            int lDrawn = 0;
            lChart.CustomDrawSeriesPoint += (s, e) => lDrawn++;
            ReportHeaderBand lHeader = new ReportHeaderBand();
            lHeader.Controls.Add(lChart);
            lReport.Bands.AddRange(new Band[] { lDetail, lHeader });

            lReport.CreateDocument();

            Assert.Single(lReport.PrintingSystem.Pages);
            Assert.Equal(new[] { "ALPHA", "BETA", "GAMMA" }, Texts(lReport, lName));
            Assert.Equal(new[] { "1 found", "3 found" }, Texts(lReport, lCount));
            List<Brick> lRows = lReport.PrintingSystem.Pages[0].Bricks.Where(b => b.Control == lName).ToList();
            Brick lChartBrick = lReport.PrintingSystem.Pages[0].Bricks.Single(b => b.Control == lChart);
            Assert.True(lRows[0].Rect.Y >= lChartBrick.Rect.Bottom && lRows[1].Rect.Y > lRows[0].Rect.Y && lRows[2].Rect.Y > lRows[1].Rect.Y);
            Assert.NotNull(lChartBrick.Image);
            Assert.Equal(2, lDrawn);
        }

        [Fact]
        public void FullPagesBreakAndFooterNumbersThePages()
        {
            List<Item> lItems = Enumerable.Range(1, 60).Select(i => new Item { Name = "row " + i }).ToList();
            XtraReport lReport = new XtraReport { DataSource = lItems, Margins = new Margins(50, 50, 50, 50), PageWidth = 850, PageHeight = 1100 };
            XRLabel lName = new XRLabel { Size = new Size(300, 25) };
            lName.DataBindings.Add("Text", lItems, "Name");
            DetailBand lDetail = new DetailBand();
            lDetail.Controls.Add(lName);
            XRPageInfo lPageInfo = new XRPageInfo { Size = new Size(200, 25) };
            PageFooterBand lFooter = new PageFooterBand();
            lFooter.Controls.Add(lPageInfo);
            lReport.Bands.AddRange(new Band[] { lDetail, lFooter });

            lReport.CreateDocument();

            List<Page> lPages = lReport.PrintingSystem.Pages;
            Assert.Equal(2, lPages.Count);
            Assert.Equal(lItems.Select(i => i.Name), Texts(lReport, lName));
            Assert.All(lPages.SelectMany(p => p.Bricks).Where(b => b.Control == lName), b => Assert.True(b.Rect.Bottom <= 1100 - 50 - 25));
            Assert.Equal(new[] { "Page 1 of 2", "Page 2 of 2" }, Texts(lReport, lPageInfo));
        }

        [Fact]
        public void ChartControlDrawsPieSlicesAndFindsThemUnderTheMouse()
        {
            PaintableChart lChart = new PaintableChart { Size = new Size(300, 300) };
            lChart.Legend.Visible = false;
            lChart.PaletteRepository.Add("two", new Palette("two", PaletteScaleMode.Repeat, new[] { new PaletteEntry(Color.Red, Color.Red), new PaletteEntry(Color.Blue, Color.Blue) }));
            lChart.PaletteName = "two";
            Series lSeries = PieSeries("pie", 1, 3);
            lSeries.Label.Visible = false;
            lChart.Series.Add(lSeries);
            List<string> lLabels = new List<string>();
            lChart.CustomDrawSeriesPoint += (s, e) => lLabels.Add(e.SeriesPoint.Argument);

            using (Bitmap lImage = new Bitmap(300, 300))
            {
                using (Graphics g = Graphics.FromImage(lImage))
                    lChart.PaintTo(g);
                // The first quarter (value 1 of 4) runs clockwise from 12 o'clock, the rest is the second point.
                Assert.Equal(Color.Red.ToArgb(), lImage.GetPixel(180, 110).ToArgb());
                Assert.Equal(Color.Blue.ToArgb(), lImage.GetPixel(110, 190).ToArgb());
            }
            Assert.Equal(new[] { "P0", "P1" }, lLabels);
            ChartHitInfo lHit = lChart.CalcHitInfo(new Point(180, 110));
            Assert.True(lHit.InSeries);
            Assert.Same(lSeries.Points[0], lHit.SeriesPoint);
        }
    }
}
