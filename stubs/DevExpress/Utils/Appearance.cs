// Stand-in for DevExpress.Utils appearances (the vendor's library is not available here): styles are stored and used to draw text.
using System;
using System.Drawing;
using DevExpress.Utils.Drawing;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { Default, True, False }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum WordWrap { Default, Wrap, NoWrap }
    public enum FormatType { None, Numeric, DateTime, Custom }

    public partial class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public partial class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
        public WordWrap WordWrap { get; set; }

        public StringFormat GetStringFormat()
        {
            StringFormat l = new StringFormat();
            l.Alignment = HAlignment == HorzAlignment.Center ? StringAlignment.Center : HAlignment == HorzAlignment.Far ? StringAlignment.Far : StringAlignment.Near;
            l.LineAlignment = VAlignment == VertAlignment.Top ? StringAlignment.Near : VAlignment == VertAlignment.Bottom ? StringAlignment.Far : StringAlignment.Center;
            if (WordWrap != WordWrap.Wrap)
                l.FormatFlags |= StringFormatFlags.NoWrap;
            return l;
        }
    }

    public partial class AppearanceObject
    {
        private Font FFont;
        private Color FForeColor = Color.Empty;
        private Color FBackColor = Color.Empty;

        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
        public Color BorderColor { get; set; }

        public Font Font
        {
            get { return FFont ?? Control_DefaultFont; }
            set { FFont = value; Options.UseFont = value != null; }
        }

        public Color ForeColor
        {
            get { return FForeColor.IsEmpty ? SystemColors.ControlText : FForeColor; }
            set { FForeColor = value; Options.UseForeColor = !value.IsEmpty; }
        }

        public Color BackColor
        {
            get { return FBackColor; }
            set { FBackColor = value; Options.UseBackColor = !value.IsEmpty; }
        }

        private static Font Control_DefaultFont
        {
            get { return System.Windows.Forms.Control.DefaultFont; }
        }

        public void Assign(AppearanceObject a)
        {
            FFont = a.FFont; FForeColor = a.FForeColor; FBackColor = a.FBackColor; BorderColor = a.BorderColor;
            TextOptions.HAlignment = a.TextOptions.HAlignment; TextOptions.VAlignment = a.TextOptions.VAlignment; TextOptions.WordWrap = a.TextOptions.WordWrap;
        }

        public void DrawString(GraphicsCache aCache, string aText, Rectangle aBounds, StringFormat aFormat)
        {
            using (Brush _lBrush = new SolidBrush(ForeColor))
            {
                aCache.Graphics.DrawString(aText, Font, _lBrush, aBounds, aFormat);
            }
        }

        public void DrawString(GraphicsCache aCache, string aText, Rectangle aBounds)
        {
            DrawString(aCache, aText, aBounds, TextOptions.GetStringFormat());
        }
    }

    public partial class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";

        public string GetDisplayText(object aValue)
        {
            if (aValue == null || aValue is DBNull)
                return "";
            // FormatString goes straight to ToString, so only plain specifiers such as n2 take
            // effect; DevExpress's FormatInfo also accepts composite strings such as {0:n2}.
            if (FormatType != FormatType.None && FormatString != "" && aValue is IFormattable)
                return ((IFormattable)aValue).ToString(FormatString, null);
            return aValue.ToString();
        }
    }
}

namespace DevExpress.Utils.Drawing
{
    public partial class GraphicsCache
    {
        public GraphicsCache(Graphics aGraphics)
        {
            Graphics = aGraphics;
        }

        /// <summary>
        /// Only the Graphics is held here; DevExpress's GraphicsCache also keeps the brushes, pens
        /// and fonts it hands out for reuse, so callers of this stub create and free their own
        /// brushes.
        /// </summary>
        public Graphics Graphics { get; }
    }
}
