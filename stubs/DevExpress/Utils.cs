// Stand-in for DevExpress.Utils (appearance, text options, format info, SvgImage) and DevExpress.LookAndFeel.
// Style-only: these are plain properties; controls apply Font and the text alignments where that takes a line.
using System;
using System.Drawing;

namespace DevExpress.Utils
{
    /// <summary>
    /// This stub has only None and Numeric, while the DevExpress FormatType also has DateTime and
    /// Custom.
    /// </summary>
    public enum FormatType { None, Numeric }
    /// <summary>
    /// DevExpress HorzAlignment also has Near and Far, and VertAlignment has Top and Bottom;
    /// without them in this stub, ToContentAlignment turns any side that is not Center into left or
    /// top.
    /// </summary>
    public enum HorzAlignment { Default, Center }
    public enum VertAlignment { Default, Center }
    public enum WordWrap { Default, Wrap }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        HorzAlignment h; VertAlignment v;
        internal event EventHandler Changed;
        public HorzAlignment HAlignment { get => h; set { h = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public VertAlignment VAlignment { get => v; set { v = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public WordWrap WordWrap { get; set; }

        internal ContentAlignment ToContentAlignment(ContentAlignment fallback)
        {
            if (h == HorzAlignment.Default && v == VertAlignment.Default) return fallback;
            return v == VertAlignment.Center ? (h == HorzAlignment.Center ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft)
                                             : (h == HorzAlignment.Center ? ContentAlignment.TopCenter : ContentAlignment.TopLeft);
        }
    }

    /// <summary>Font and colour of a control part. Changed tells the owner to re-apply it.</summary>
    public class AppearanceObject
    {
        Font font; Color fore;
        internal event EventHandler Changed;
        public AppearanceObject() { TextOptions.Changed += (s, e) => Changed?.Invoke(this, e); }
        public Font Font { get => font; set { font = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public Color ForeColor { get => fore; set { fore = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
    }

    /// <summary>Display format of a grid column: FormatString is "{0:n0}" or "n0".</summary>
    public class FormatInfo
    {
        FormatType type; string format = "";
        internal event EventHandler Changed;
        public FormatType FormatType { get => type; set { type = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public string FormatString { get => format; set { format = value ?? ""; Changed?.Invoke(this, EventArgs.Empty); } }

        internal string Format(object value)
        {
            if (value == null || value is DBNull) return "";
            if (type == FormatType.None || format.Length == 0) return Convert.ToString(value);
            try { return string.Format(format.Contains("{") ? format : "{0:" + format + "}", value); }
            catch (FormatException) { return Convert.ToString(value); }
        }
    }
}

namespace DevExpress.Utils.Svg
{
    /// <summary>Plain holder: the stand-in draws no SVG.</summary>
    public class SvgImage { }
}

namespace DevExpress.LookAndFeel
{
    public class UserLookAndFeel
    {
        public bool UseDefaultLookAndFeel { get; set; } = true;
    }
}
