// Stand-in for DevExpress XtraCharts (the vendor's library is not available here): series, points, labels,
// views, palettes, legend and titles of a chart. ChartCore.cs draws them.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
    /// <summary>
    /// A pattern here only has the exact tokens {A} and {V} replaced, so a token with a format such
    /// as {V:P0} stays in the text as written; DevExpress patterns apply such format specifiers.
    /// </summary>
    public enum LegendAlignmentHorizontal { Left, LeftOutside, Center, Right, RightOutside }
    public enum LegendAlignmentVertical { Top, TopOutside, Center, Bottom, BottomOutside }
    public enum LegendDirection { TopToBottom, BottomToTop, LeftToRight, RightToLeft }
    public enum NumericFormat { General, Number, Percent }
    public enum PaletteScaleMode { Repeat, Extrapolate }
    public enum PieExplodeMode { None, All, UsePoints }
    public enum PieSeriesLabelPosition { Inside, Outside, TwoColumns }
    public enum PointView { Undefined, Argument, Values, ArgumentAndValues }

    public class SeriesPoint
    {
        public SeriesPoint(string aArgument, object[] aValues) : this(aArgument, aValues, 0) { }

        public SeriesPoint(string aArgument, object[] aValues, int aId)
        {
            Argument = aArgument;
            Values = Array.ConvertAll(aValues, v => Convert.ToDouble(v));
            Id = aId;
        }

        public string Argument { get; set; }
        public double[] Values { get; set; }
        public int Id { get; set; }
    }

    public partial class SeriesPointCollection : Collection<SeriesPoint>
    {
        public void AddRange(SeriesPoint[] aPoints)
        {
            foreach (SeriesPoint l in aPoints)
                Add(l);
        }
    }

    public partial class NumericOptions
    {
        public NumericFormat Format { get; set; }
        public int Precision { get; set; } = 2;
    }

    public partial class PointOptions
    {
        public string Pattern { get; set; }
        public PointView PointView { get; set; }
        public NumericOptions ValueNumericOptions { get; } = new NumericOptions();

        internal string ValueText(double aValue, double aTotal)
        {
            if (ValueNumericOptions.Format == NumericFormat.Percent)
                return (aTotal == 0 ? 0 : aValue / aTotal).ToString("P" + ValueNumericOptions.Precision);
            return ValueNumericOptions.Format == NumericFormat.Number ? aValue.ToString("N" + ValueNumericOptions.Precision) : aValue.ToString();
        }

        // The text of a point in a label or the legend; aLegend makes Undefined read as the argument.
        internal string GetText(SeriesPoint aPoint, double aTotal, bool aLegend)
        {
            string lValue = ValueText(aPoint.Values.Length > 0 ? aPoint.Values[0] : 0, aTotal);
            if (!string.IsNullOrEmpty(Pattern))
                return Pattern.Replace("{A}", aPoint.Argument).Replace("{V}", lValue);
            switch (PointView)
            {
                case PointView.Argument: return aPoint.Argument;
                case PointView.ArgumentAndValues: return aPoint.Argument + ": " + lValue;
                case PointView.Values: return lValue;
                default: return aLegend ? aPoint.Argument : lValue;
            }
        }
    }

    public partial class PiePointOptions : PointOptions { }

    public partial class BorderBase
    {
        public Color Color { get; set; } = Color.Gray;
        public bool Visible { get; set; } = true;
    }

    public abstract partial class SeriesLabelBase : ISupportInitialize
    {
        internal static readonly Font DefaultFont = new Font("Tahoma", 8.25F);
        private Font FFont;

        public bool Visible { get; set; } = true;
        public Font Font { get { return FFont ?? DefaultFont; } set { FFont = value; } }
        public Color TextColor { get; set; } = Color.Black;
        public Color BackColor { get; set; } = Color.White;
        public Color LineColor { get; set; } = Color.Gray;
        public bool LineVisible { get; set; }
        public BorderBase Border { get; } = new BorderBase();
        public PointOptions PointOptions { get; set; } = new PointOptions();

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public partial class PieSeriesLabel : SeriesLabelBase
    {
        public PieSeriesLabelPosition Position { get; set; } = PieSeriesLabelPosition.Outside;
    }

    public partial class StackedBarSeriesLabel : SeriesLabelBase { }

    public abstract partial class SeriesViewBase : ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public partial class PieSeriesView : SeriesViewBase
    {
        public PieSeriesView() { }
        /// <summary>
        /// The exploded point IDs are ignored in this stub, so no point is exploded; in DevExpress
        /// this constructor explodes the points with those IDs.
        /// </summary>
        public PieSeriesView(int[] aExplodedPointIds) { }

        public bool RuntimeExploding { get; set; }
        public PieExplodeMode ExplodeMode { get; set; }
        public double SizeAsPercentage { get; set; } = 100;
    }

    public partial class StackedBarSeriesView : SeriesViewBase { }

    public partial class Series : ISupportInitialize
    {
        private SeriesLabelBase FLabel = new PieSeriesLabel();

        public string Name { get; set; }
        public SeriesPointCollection Points { get; } = new SeriesPointCollection();
        public SeriesViewBase View { get; set; }
        public bool Visible { get; set; } = true;
        public PointOptions LegendPointOptions { get; set; } = new PointOptions();
        public bool SynchronizePointOptions { get; set; } = true;
        public string LegendText { get; set; }
        public object DataSource { get; set; }
        public string ArgumentDataMember { get; set; }
        public string ValueDataMembersSerializable { get; set; }

        public SeriesLabelBase Label
        {
            get { return FLabel; }
            set { FLabel = value ?? new PieSeriesLabel(); }
        }

        // The label's point options: the pattern and view of the point labels.
        public PointOptions PointOptions
        {
            get { return FLabel.PointOptions; }
            set { FLabel.PointOptions = value; }
        }

        /// <summary>
        /// This stub never reports Default, and setting Default leaves the current label visibility
        /// unchanged; in DevExpress the property keeps Default as its own value.
        /// </summary>
        public DefaultBoolean LabelsVisibility
        {
            get { return FLabel.Visible ? DefaultBoolean.True : DefaultBoolean.False; }
            set { if (value != DefaultBoolean.Default) FLabel.Visible = value == DefaultBoolean.True; }
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public partial class SeriesCollection : Collection<Series>
    {
        public void AddRange(Series[] aSeries)
        {
            foreach (Series l in aSeries)
                Add(l);
        }
    }

    public abstract partial class Diagram : ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public partial class SimpleDiagram : Diagram
    {
        public object CustomPanel { get; set; }
        public bool EqualPieSize { get; set; } = true;
    }

    public partial class Legend
    {
        public bool Visible { get; set; } = true;
        public LegendAlignmentHorizontal AlignmentHorizontal { get; set; } = LegendAlignmentHorizontal.RightOutside;
        public LegendAlignmentVertical AlignmentVertical { get; set; } = LegendAlignmentVertical.Top;
        public LegendDirection Direction { get; set; }
        public bool EquallySpacedItems { get; set; } = true;
        public BorderBase Border { get; } = new BorderBase();
        public Color BackColor { get; set; } = Color.White;
    }

    public partial class ChartTitle
    {
        public string Text { get; set; }
        public Font Font { get; set; }
    }

    public partial class ChartTitleCollection : Collection<ChartTitle>
    {
        public void AddRange(ChartTitle[] aTitles)
        {
            foreach (ChartTitle l in aTitles)
                Add(l);
        }
    }

    public partial class PaletteEntry
    {
        public PaletteEntry(Color aColor, Color aColor2)
        {
            Color = aColor;
            Color2 = aColor2;
        }

        public Color Color { get; set; }
        public Color Color2 { get; set; }
    }

    public partial class Palette
    {
        public Palette(string aName, PaletteScaleMode aScaleMode, PaletteEntry[] aEntries)
        {
            Name = aName;
            ScaleMode = aScaleMode;
            Entries = aEntries;
        }

        public string Name { get; private set; }
        public PaletteScaleMode ScaleMode { get; private set; }
        public PaletteEntry[] Entries { get; private set; }
    }

    public partial class PaletteRepository : Dictionary<string, Palette> { }

    public partial class CustomDrawSeriesPointEventArgs : EventArgs
    {
        public CustomDrawSeriesPointEventArgs(Series aSeries, SeriesPoint aPoint, string aLabelText)
        {
            Series = aSeries;
            SeriesPoint = aPoint;
            LabelText = aLabelText;
        }

        public Series Series { get; private set; }
        public SeriesPoint SeriesPoint { get; private set; }
        public string LabelText { get; set; }
    }

    public delegate void CustomDrawSeriesPointEventHandler(object sender, CustomDrawSeriesPointEventArgs e);

    public partial class ChartHitInfo
    {
        public bool InSeries { get { return Series != null && !InLegend; } }
        public bool InLegend { get; internal set; }
        public Series Series { get; internal set; }
        public SeriesPoint SeriesPoint { get; internal set; }
    }

    public partial class HotTrackEventArgs : EventArgs
    {
        public HotTrackEventArgs(object aObject, object aAdditionalObject, ChartHitInfo aHitInfo)
        {
            Object = aObject;
            AdditionalObject = aAdditionalObject;
            HitInfo = aHitInfo;
        }

        public object Object { get; private set; }
        public object AdditionalObject { get; private set; }
        public ChartHitInfo HitInfo { get; private set; }
    }

    public delegate void HotTrackEventHandler(object sender, HotTrackEventArgs e);
}
