// Stand-in for DevExpress.XtraEditors: XtraForm, SimpleButton, LabelControl, GroupControl, TextEdit, MemoEdit,
// CheckEdit, StyleController and the Mask namespace, each built on the matching System.Windows.Forms control.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum ImageAlignToText { Default, TopCenter }
    public enum LabelAutoSizeMode { Default, None }

    public class FormIconOptions
    {
        readonly Form owner; Icon icon;
        internal FormIconOptions(Form owner) { this.owner = owner; }
        public Icon Icon { get => icon; set { icon = value; if (value != null) owner.Icon = value; } }
        public Image Image { get; set; }
    }

    public class XtraForm : Form
    {
        public XtraForm() { IconOptions = new FormIconOptions(this); }
        public FormIconOptions IconOptions { get; }
    }

    public class SimpleButtonImageOptions
    {
        public ImageAlignToText ImageToTextAlignment { get; set; }
        public SvgImage SvgImage { get; set; }
    }

    public class SimpleButton : Button
    {
        public SimpleButton()
        {
            Appearance.Changed += (s, e) => { if (Appearance.Font != null) Font = Appearance.Font; };
        }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        /// <summary>
        /// ImageOptions is only stored in this stub and the SVG image is never drawn, whereas the
        /// DevExpress button shows it with the text.
        /// </summary>
        public SimpleButtonImageOptions ImageOptions { get; } = new SimpleButtonImageOptions();
    }

    public class LabelControl : Label
    {
        LabelAutoSizeMode mode;
        public LabelControl()
        {
            AutoSize = true;
            Appearance.Changed += (s, e) =>
            {
                if (Appearance.Font != null) Font = Appearance.Font;
                TextAlign = Appearance.TextOptions.ToContentAlignment(ContentAlignment.TopLeft);
            };
        }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public LabelAutoSizeMode AutoSizeMode { get => mode; set { mode = value; AutoSize = value != LabelAutoSizeMode.None; } }
    }

    /// <summary>
    /// A captioned panel: Text is drawn in a caption bar of its own height. Only while a child is docked do the
    /// children go below it (Padding): under Mono an Anchor = None child would move by that inset.
    /// </summary>
    public class GroupControl : Panel, ISupportInitialize
    {
        public GroupControl() { ResizeRedraw = true; }
        int CaptionHeight => Font.Height + 4;
        public override string Text { get => base.Text; set { base.Text = value; Invalidate(); } }
        protected override void OnLayout(LayoutEventArgs e)
        {
            bool docked = false;
            foreach (Control c in Controls) docked |= c.Dock != DockStyle.None;
            Padding = docked ? new Padding(2, CaptionHeight + 2, 2, 2) : Padding.Empty;
            base.OnLayout(e);
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var bar = new Rectangle(0, 0, Width - 1, CaptionHeight);
            e.Graphics.FillRectangle(SystemBrushes.ControlLight, bar);
            e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1);
            TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(6, 0, Width - 12, bar.Height), ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
        }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>Holds an appearance shared by editors that name it in their StyleController property.</summary>
    public class StyleController : Component, ISupportInitialize
    {
        public StyleController() { }
        public StyleController(IContainer container) { container?.Add(this); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>
    /// A TextBox whose EditValue is an object: setting it shows value.ToString(); typing sets it to the text.
    /// Properties.Mask.MaskType = Numeric lets only digits be typed.
    /// </summary>
    public class TextEdit : TextBox
    {
        object editValue; bool setting; StyleController style;

        public TextEdit()
        {
            Properties = new RepositoryItemTextEdit();
            Properties.Appearance.Changed += (s, e) => ApplyStyle();
        }

        public RepositoryItemTextEdit Properties { get; }

        public object EditValue
        {
            get => editValue;
            set
            {
                editValue = value;
                setting = true;
                try { Text = value == null ? "" : value.ToString(); } finally { setting = false; }
            }
        }

        public StyleController StyleController
        {
            get => style;
            set
            {
                if (style != null) style.Appearance.Changed -= OnStyleChanged;
                style = value;
                if (style != null) style.Appearance.Changed += OnStyleChanged;
                ApplyStyle();
            }
        }

        void OnStyleChanged(object sender, EventArgs e) => ApplyStyle();

        /// <summary>
        /// Only the font and horizontal alignment are applied here. Other appearance settings, such
        /// as colors, have no effect, unlike in DevExpress editors.
        /// </summary>
        void ApplyStyle()
        {
            var own = Properties.Appearance; var sc = style?.Appearance;
            var font = own.Font ?? sc?.Font;
            if (font != null) Font = font;
            var h = own.TextOptions.HAlignment != HorzAlignment.Default ? own.TextOptions.HAlignment : sc?.TextOptions.HAlignment ?? HorzAlignment.Default;
            TextAlign = h == HorzAlignment.Center ? HorizontalAlignment.Center : HorizontalAlignment.Left;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (!setting) editValue = Text;
            base.OnTextChanged(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // The numeric mask here only filters typed keys and ignores EditMask. A minus sign or
            // decimal separator is refused and pasted text passes unchecked, while DevExpress
            // numeric masks accept them where EditMask allows.
            if (Properties.Mask.MaskType == MaskType.Numeric && !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
                e.Handled = true;
            base.OnKeyPress(e);
        }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit()
        {
            Multiline = true;
            AcceptsReturn = true;
            ScrollBars = ScrollBars.Vertical;
        }
    }

    /// <summary>A CheckBox whose text is Properties.Caption.</summary>
    public class CheckEdit : CheckBox
    {
        public CheckEdit() { Properties = new RepositoryItemCheckEdit(this); }
        public RepositoryItemCheckEdit Properties { get; }
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, Numeric }

    public class MaskProperties
    {
        public string EditMask { get; set; } = "";
        public MaskType MaskType { get; set; }
    }
}
