// Stand-in for DevExpress XtraCharts (the vendor's library is not available here): what ChartControl and the
// report's XRChart share. It draws the visible series with System.Drawing (pie slices, or stacked bars by
// argument), their labels (CustomDrawSeriesPoint may change each text), titles and legend, and keeps the drawn
// shapes for hit tests.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace DevExpress.XtraCharts
{
    internal partial class ChartCore
    {
        private class Shape
        {
            public RectangleF Rect;
            public bool IsPie;
            public PointF Center;
            public float Radius, Start, Sweep;
            public ChartHitInfo Info;
        }

        private static readonly Color[] DefaultColors = { Color.RoyalBlue, Color.OrangeRed, Color.ForestGreen, Color.Gold, Color.MediumPurple, Color.Teal, Color.Sienna, Color.HotPink };
        private static readonly Font TitleFont = new Font("Tahoma", 12F);
        private readonly List<Shape> FShapes = new List<Shape>();

        internal readonly SeriesCollection Series = new SeriesCollection();
        internal readonly Series Template = new Series();
        internal readonly Legend Legend = new Legend();
        internal readonly ChartTitleCollection Titles = new ChartTitleCollection();
        internal readonly PaletteRepository Palettes = new PaletteRepository();
        internal Diagram Diagram = new SimpleDiagram();
        internal string PaletteName;

        internal Series GetSeriesByName(string aName)
        {
            return Series.FirstOrDefault(s => s.Name == aName);
        }

        private Color ColorAt(int aIndex)
        {
            Palette l;
            if (PaletteName != null && Palettes.TryGetValue(PaletteName, out l) && l.Entries.Length > 0)
                return l.Entries[aIndex % l.Entries.Length].Color;
            return DefaultColors[aIndex % DefaultColors.Length];
        }

        private bool IsPie(Series aSeries)
        {
            return (aSeries.View ?? Template.View) is PieSeriesView;
        }

        private static double Total(Series aSeries)
        {
            return aSeries.Points.Sum(p => Math.Max(0, p.Values.Length > 0 ? p.Values[0] : 0));
        }

        private static double ValueOf(SeriesPoint aPoint)
        {
            return aPoint.Values.Length > 0 ? aPoint.Values[0] : 0;
        }

        internal ChartHitInfo CalcHitInfo(PointF aPoint)
        {
            for (int i = FShapes.Count - 1; i >= 0; i--)
            {
                Shape l = FShapes[i];
                if (!l.IsPie)
                {
                    if (l.Rect.Contains(aPoint))
                        return l.Info;
                    continue;
                }
                float dx = aPoint.X - l.Center.X, dy = aPoint.Y - l.Center.Y;
                double lAngle = (Math.Atan2(dy, dx) * 180 / Math.PI - l.Start + 720) % 360;
                if (Math.Sqrt(dx * dx + dy * dy) <= l.Radius && lAngle <= l.Sweep)
                    return l.Info;
            }
            return new ChartHitInfo();
        }

        /// <summary>Draws the chart into aBounds (pixels on screen, 1/100 inch in a report).</summary>
        internal void Draw(Graphics g, RectangleF aBounds, Action<CustomDrawSeriesPointEventArgs> aCustomDraw)
        {
            FShapes.Clear();
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.FillRectangle(Brushes.White, aBounds);
            RectangleF r = RectangleF.Inflate(aBounds, -4, -4);
            foreach (ChartTitle lTitle in Titles)
            {
                string lText = (lTitle.Text ?? string.Empty).Replace("\r", string.Empty);
                Font lFont = lTitle.Font ?? TitleFont;
                SizeF lSize = g.MeasureString(lText, lFont, (int)r.Width);
                using (StringFormat lFmt = new StringFormat { Alignment = StringAlignment.Center })
                    g.DrawString(lText, lFont, Brushes.Black, new RectangleF(r.X, r.Y, r.Width, lSize.Height), lFmt);
                r.Y += lSize.Height + 2;
                r.Height -= lSize.Height + 2;
            }
            List<Series> lVisible = Series.Where(s => s.Visible).ToList();
            bool lPie = lVisible.Any(IsPie);
            List<Series> lDrawn = lVisible.Where(s => IsPie(s) == lPie).ToList();
            if (Legend.Visible)
                r = DrawLegend(g, r, LegendItems(lDrawn, lPie));
            if (r.Width < 10 || r.Height < 10)
                return;
            if (lPie)
                for (int i = 0; i < lDrawn.Count; i++)
                    DrawPie(g, new RectangleF(r.X + i * r.Width / lDrawn.Count, r.Y, r.Width / lDrawn.Count, r.Height), lDrawn[i], aCustomDraw);
            else if (lDrawn.Count > 0)
                DrawBars(g, r, lDrawn, aCustomDraw);
        }

        private List<Tuple<Color, string, ChartHitInfo>> LegendItems(List<Series> aSeries, bool aPie)
        {
            List<Tuple<Color, string, ChartHitInfo>> l = new List<Tuple<Color, string, ChartHitInfo>>();
            for (int k = 0; k < aSeries.Count; k++)
            {
                Series s = aSeries[k];
                if (!aPie)
                {
                    l.Add(Tuple.Create(ColorAt(k), s.LegendText ?? s.Name ?? string.Empty, new ChartHitInfo { Series = s, InLegend = true }));
                    continue;
                }
                double lTotal = Total(s);
                for (int i = 0; i < s.Points.Count; i++)
                    l.Add(Tuple.Create(ColorAt(i), s.LegendPointOptions.GetText(s.Points[i], lTotal, true) ?? string.Empty, new ChartHitInfo { Series = s, SeriesPoint = s.Points[i], InLegend = true }));
            }
            if (Legend.Direction == LegendDirection.RightToLeft || Legend.Direction == LegendDirection.BottomToTop)
                l.Reverse();
            return l;
        }

        private RectangleF DrawLegend(Graphics g, RectangleF r, List<Tuple<Color, string, ChartHitInfo>> aItems)
        {
            if (aItems.Count == 0)
                return r;
            Font lFont = SeriesLabelBase.DefaultFont;
            float lLine = lFont.GetHeight(g) + 4, lMark = lLine - 6;
            float[] lWidths = aItems.Select(i => lMark + 6 + g.MeasureString(i.Item2, lFont).Width).ToArray();
            bool lRow = Legend.AlignmentVertical == LegendAlignmentVertical.TopOutside || Legend.AlignmentVertical == LegendAlignmentVertical.BottomOutside;
            // Items in rows (above or below the diagram) or in one column.
            List<List<int>> lRows = new List<List<int>> { new List<int>() };
            float lUsed = 0;
            for (int i = 0; i < aItems.Count; i++)
            {
                if (!lRow || (lUsed + lWidths[i] > r.Width - 8 && lRows[lRows.Count - 1].Count > 0))
                {
                    if (lRows[lRows.Count - 1].Count > 0)
                        lRows.Add(new List<int>());
                    lUsed = 0;
                }
                lRows[lRows.Count - 1].Add(i);
                lUsed += lWidths[i];
            }
            float w = Math.Min(r.Width, lRows.Max(l => l.Sum(i => lWidths[i])) + 8), h = Math.Min(r.Height, lRows.Count * lLine + 6);
            float x = Legend.AlignmentHorizontal == LegendAlignmentHorizontal.Center ? r.X + (r.Width - w) / 2
                : Legend.AlignmentHorizontal <= LegendAlignmentHorizontal.LeftOutside ? r.X : r.Right - w;
            float y = Legend.AlignmentVertical == LegendAlignmentVertical.Center ? r.Y + (r.Height - h) / 2
                : Legend.AlignmentVertical <= LegendAlignmentVertical.TopOutside ? r.Y : r.Bottom - h;
            RectangleF lBox = new RectangleF(x, y, w, h);
            using (SolidBrush lBack = new SolidBrush(Legend.BackColor))
                g.FillRectangle(lBack, lBox);
            if (Legend.Border.Visible)
                using (Pen lPen = new Pen(Legend.Border.Color))
                    g.DrawRectangle(lPen, lBox.X, lBox.Y, lBox.Width, lBox.Height);
            for (int k = 0; k < lRows.Count; k++)
            {
                float lx = x + 4;
                foreach (int i in lRows[k])
                {
                    RectangleF lItem = new RectangleF(lx, y + 3 + k * lLine, lWidths[i], lLine);
                    using (SolidBrush lBrush = new SolidBrush(aItems[i].Item1))
                        g.FillRectangle(lBrush, lItem.X, lItem.Y + 3, lMark, lMark);
                    g.DrawString(aItems[i].Item2, lFont, Brushes.Black, lItem.X + lMark + 3, lItem.Y + 2);
                    FShapes.Add(new Shape { Rect = lItem, Info = aItems[i].Item3 });
                    lx += lWidths[i];
                }
            }
            if (lRow)
                return Legend.AlignmentVertical == LegendAlignmentVertical.TopOutside ? new RectangleF(r.X, r.Y + h + 4, r.Width, r.Height - h - 4) : new RectangleF(r.X, r.Y, r.Width, r.Height - h - 4);
            if (Legend.AlignmentHorizontal == LegendAlignmentHorizontal.LeftOutside)
                return new RectangleF(r.X + w + 4, r.Y, r.Width - w - 4, r.Height);
            return Legend.AlignmentHorizontal == LegendAlignmentHorizontal.RightOutside ? new RectangleF(r.X, r.Y, r.Width - w - 4, r.Height) : r;
        }

        private string LabelText(Series aSeries, SeriesPoint aPoint, double aTotal, Action<CustomDrawSeriesPointEventArgs> aCustomDraw)
        {
            CustomDrawSeriesPointEventArgs l = new CustomDrawSeriesPointEventArgs(aSeries, aPoint, aSeries.PointOptions.GetText(aPoint, aTotal, false));
            aCustomDraw?.Invoke(l);
            return aSeries.Label.Visible ? l.LabelText : null;
        }

        private void DrawLabel(Graphics g, SeriesLabelBase aLabel, string aText, PointF aAt, StringAlignment aAlign, PointF? aLineFrom)
        {
            if (string.IsNullOrEmpty(aText))
                return;
            aText = aText.Replace("\r", string.Empty);
            SizeF lSize = g.MeasureString(aText, aLabel.Font);
            float x = aAlign == StringAlignment.Center ? aAt.X - lSize.Width / 2 : aAlign == StringAlignment.Near ? aAt.X : aAt.X - lSize.Width;
            RectangleF lRect = new RectangleF(x, aAt.Y - lSize.Height / 2, lSize.Width, lSize.Height);
            if (aLineFrom.HasValue && aLabel.LineVisible)
                using (Pen lPen = new Pen(aLabel.LineColor))
                    g.DrawLine(lPen, aLineFrom.Value, aAt);
            if (aLabel.BackColor.A > 0)
                using (SolidBrush lBack = new SolidBrush(aLabel.BackColor))
                    g.FillRectangle(lBack, lRect);
            if (aLabel.Border.Visible)
                using (Pen lPen = new Pen(aLabel.Border.Color))
                    g.DrawRectangle(lPen, lRect.X, lRect.Y, lRect.Width, lRect.Height);
            using (SolidBrush lText = new SolidBrush(aLabel.TextColor))
                g.DrawString(aText, aLabel.Font, lText, lRect.Location);
        }

        private void DrawPie(Graphics g, RectangleF r, Series aSeries, Action<CustomDrawSeriesPointEventArgs> aCustomDraw)
        {
            PieSeriesLabel lLabel = aSeries.Label as PieSeriesLabel;
            bool lInside = lLabel != null && lLabel.Position == PieSeriesLabelPosition.Inside;
            PieSeriesView lView = (aSeries.View ?? Template.View) as PieSeriesView;
            float lRadius = (float)(Math.Min(r.Width, r.Height) / 2 * (aSeries.Label.Visible && !lInside ? 0.62 : 0.9) * lView.SizeAsPercentage / 100);
            PointF c = new PointF(r.X + r.Width / 2, r.Y + r.Height / 2);
            RectangleF lPie = new RectangleF(c.X - lRadius, c.Y - lRadius, 2 * lRadius, 2 * lRadius);
            double lTotal = Total(aSeries);
            if (lTotal <= 0)
            {
                // Nothing to share out (a no-data series): a full disc with the first point's label in its centre.
                using (SolidBrush lBrush = new SolidBrush(ColorAt(0)))
                    g.FillEllipse(lBrush, lPie);
                if (aSeries.Points.Count > 0)
                {
                    FShapes.Add(new Shape { IsPie = true, Center = c, Radius = lRadius, Start = 0, Sweep = 360, Info = new ChartHitInfo { Series = aSeries, SeriesPoint = aSeries.Points[0] } });
                    DrawLabel(g, aSeries.Label, LabelText(aSeries, aSeries.Points[0], lTotal, aCustomDraw), c, StringAlignment.Center, null);
                }
                return;
            }
            float lAngle = -90;
            for (int i = 0; i < aSeries.Points.Count; i++)
            {
                SeriesPoint p = aSeries.Points[i];
                if (ValueOf(p) <= 0)
                    continue;
                float lSweep = (float)(ValueOf(p) / lTotal * 360);
                using (SolidBrush lBrush = new SolidBrush(ColorAt(i)))
                    g.FillPie(lBrush, lPie.X, lPie.Y, lPie.Width, lPie.Height, lAngle, lSweep);
                g.DrawPie(Pens.White, lPie.X, lPie.Y, lPie.Width, lPie.Height, lAngle, lSweep);
                FShapes.Add(new Shape { IsPie = true, Center = c, Radius = lRadius, Start = lAngle, Sweep = lSweep, Info = new ChartHitInfo { Series = aSeries, SeriesPoint = p } });
                double lMid = (lAngle + lSweep / 2) * Math.PI / 180;
                float dx = (float)Math.Cos(lMid), dy = (float)Math.Sin(lMid);
                string lText = LabelText(aSeries, p, lTotal, aCustomDraw);
                if (lInside)
                    DrawLabel(g, aSeries.Label, lText, new PointF(c.X + dx * lRadius * 0.6f, c.Y + dy * lRadius * 0.6f), StringAlignment.Center, null);
                else
                    DrawLabel(g, aSeries.Label, lText, new PointF(c.X + dx * (lRadius + 16), c.Y + dy * (lRadius + 16)), dx >= 0 ? StringAlignment.Near : StringAlignment.Far,
                        new PointF(c.X + dx * lRadius, c.Y + dy * lRadius));
                lAngle += lSweep;
            }
        }

        private void DrawBars(Graphics g, RectangleF r, List<Series> aSeries, Action<CustomDrawSeriesPointEventArgs> aCustomDraw)
        {
            List<string> lArgs = aSeries.SelectMany(s => s.Points.Select(p => p.Argument)).Distinct().ToList();
            if (lArgs.Count == 0)
                return;
            double lMax = lArgs.Max(a => aSeries.Sum(s => s.Points.Where(p => p.Argument == a).Sum(p => Math.Max(0, ValueOf(p)))));
            if (lMax <= 0)
                lMax = 1;
            Font lFont = SeriesLabelBase.DefaultFont;
            float lTextH = lFont.GetHeight(g);
            float lAxis = g.MeasureString(lMax.ToString(), lFont).Width + 6;
            RectangleF lPlot = new RectangleF(r.X + lAxis, r.Y + lTextH / 2, r.Width - lAxis - 4, r.Height - lTextH * 1.5f - 6);
            g.DrawLine(Pens.Gray, lPlot.Left, lPlot.Top, lPlot.Left, lPlot.Bottom);
            g.DrawLine(Pens.Gray, lPlot.Left, lPlot.Bottom, lPlot.Right, lPlot.Bottom);
            g.DrawString(lMax.ToString(), lFont, Brushes.Black, r.X, lPlot.Top - lTextH / 2);
            g.DrawString("0", lFont, Brushes.Black, r.X, lPlot.Bottom - lTextH / 2);
            float lSlot = lPlot.Width / lArgs.Count, lWidth = lSlot * 0.6f;
            using (StringFormat lFmt = new StringFormat { Alignment = StringAlignment.Center })
                for (int a = 0; a < lArgs.Count; a++)
                {
                    float x = lPlot.X + a * lSlot + (lSlot - lWidth) / 2, y = lPlot.Bottom;
                    for (int k = 0; k < aSeries.Count; k++)
                        foreach (SeriesPoint p in aSeries[k].Points.Where(p => p.Argument == lArgs[a] && ValueOf(p) > 0))
                        {
                            float h = (float)(ValueOf(p) / lMax * lPlot.Height);
                            RectangleF lBar = new RectangleF(x, y - h, lWidth, h);
                            using (SolidBrush lBrush = new SolidBrush(ColorAt(k)))
                                g.FillRectangle(lBrush, lBar);
                            FShapes.Add(new Shape { Rect = lBar, Info = new ChartHitInfo { Series = aSeries[k], SeriesPoint = p } });
                            string lText = LabelText(aSeries[k], p, Total(aSeries[k]), aCustomDraw);
                            if (lText != null && h >= lTextH)
                                DrawLabel(g, aSeries[k].Label, lText, new PointF(x + lWidth / 2, y - h / 2), StringAlignment.Center, null);
                            y -= h;
                        }
                    g.DrawString(lArgs[a], lFont, Brushes.Black, new RectangleF(lPlot.X + a * lSlot, lPlot.Bottom + 3, lSlot, lTextH + 2), lFmt);
                }
        }
    }
}
