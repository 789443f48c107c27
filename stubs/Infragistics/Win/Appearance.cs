// Stand-in for the Infragistics library (Infragistics.Win appearances), which can't be had here:
// colours, font, alignment and image of an element, applied to WinForms controls and grid cell styles.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    /// <summary>Font settings of an appearance; "AsString" members take "True"/"False"/"Default".</summary>
    public class FontData
    {
        /// <summary>
        /// Holds the colour, font, alignment, trimming and image settings of an element. Font and
        /// most colour and alignment setters raise Changed, which AppearanceBase passes on. The
        /// internal helpers turn the settings into a Font, an Image, a control's or grid cell
        /// style's colours, or TextRenderer flags. Unset values are skipped, so a control's own
        /// values show through.
        /// </summary>
        internal event EventHandler Changed;
        private string name;
        private float sizeInPoints;
        private DefaultableBoolean bold, italic, underline, strikeout;
        private readonly Dictionary<string, Font> made = new Dictionary<string, Font>();

        public string Name { get { return name; } set { name = value; OnChanged(); } }
        public float SizeInPoints { get { return sizeInPoints; } set { sizeInPoints = value; OnChanged(); } }
        public DefaultableBoolean Bold { get { return bold; } set { bold = value; OnChanged(); } }
        public DefaultableBoolean Italic { get { return italic; } set { italic = value; OnChanged(); } }
        public DefaultableBoolean Underline { get { return underline; } set { underline = value; OnChanged(); } }
        public DefaultableBoolean Strikeout { get { return strikeout; } set { strikeout = value; OnChanged(); } }
        public string BoldAsString { get { return bold.ToString(); } set { Bold = Parse(value); } }
        public string ItalicAsString { get { return italic.ToString(); } set { Italic = Parse(value); } }
        public string UnderlineAsString { get { return underline.ToString(); } set { Underline = Parse(value); } }
        public string StrikeoutAsString { get { return strikeout.ToString(); } set { Strikeout = Parse(value); } }

        public bool ShouldSerialize()
        {
            return name != null || sizeInPoints > 0 || bold != 0 || italic != 0 || underline != 0 || strikeout != 0;
        }

        public void Reset() { name = null; sizeInPoints = 0; bold = italic = underline = strikeout = DefaultableBoolean.Default; OnChanged(); }

        private static DefaultableBoolean Parse(string s)
        {
            DefaultableBoolean v;
            return Enum.TryParse(s, true, out v) ? v : DefaultableBoolean.Default;
        }

        private void OnChanged() { made.Clear(); Changed?.Invoke(this, EventArgs.Empty); }

        /// <summary>The font these settings make from a base font (made once per face, size and style until a setting changes), or the base font when nothing is set.</summary>
        internal Font CreateFont(Font baseFont)
        {
            if (!ShouldSerialize() || baseFont == null) return baseFont;
            FontStyle style = baseFont.Style;
            style = Apply(style, FontStyle.Bold, bold);
            style = Apply(style, FontStyle.Italic, italic);
            style = Apply(style, FontStyle.Underline, underline);
            style = Apply(style, FontStyle.Strikeout, strikeout);
            try
            {
                string face = string.IsNullOrEmpty(name) ? baseFont.FontFamily.Name : name;
                float size = sizeInPoints > 0 ? sizeInPoints : baseFont.SizeInPoints;
                string key = face + "|" + size + "|" + style;
                Font font;
                if (!made.TryGetValue(key, out font)) made[key] = font = new Font(face, size, style, GraphicsUnit.Point);
                return font;
            }
            catch (ArgumentException) { return baseFont; }
        }

        private static FontStyle Apply(FontStyle style, FontStyle flag, DefaultableBoolean v)
        {
            if (v == DefaultableBoolean.True) return style | flag;
            if (v == DefaultableBoolean.False) return style & ~flag;
            return style;
        }
    }

    /// <summary>The settings of an appearance; unset colours are Color.Empty, unset alignments Default.</summary>
    public abstract class AppearanceBase
    {
        /// <summary>Raised when a setting changes, so that controls showing it redraw.</summary>
        internal event EventHandler Changed;
        private readonly FontData fontData = new FontData();
        private Color backColor, backColor2, foreColor, borderColor, borderColor2, backColorDisabled, foreColorDisabled, borderColor3DBase;
        private HAlign textHAlign, imageHAlign;
        private VAlign textVAlign, imageVAlign;
        private object image;
        private Image imageBackground;
        private TextTrimming textTrimming;

        protected AppearanceBase() { fontData.Changed += (s, e) => OnChanged(); }

        public Color BackColor { get { return backColor; } set { backColor = value; OnChanged(); } }
        public Color BackColor2 { get { return backColor2; } set { backColor2 = value; OnChanged(); } }
        public Color ForeColor { get { return foreColor; } set { foreColor = value; OnChanged(); } }
        public Color BorderColor { get { return borderColor; } set { borderColor = value; OnChanged(); } }
        public Color BorderColor2 { get { return borderColor2; } set { borderColor2 = value; OnChanged(); } }
        public Color BorderColor3DBase { get { return borderColor3DBase; } set { borderColor3DBase = value; OnChanged(); } }
        public Color BackColorDisabled { get { return backColorDisabled; } set { backColorDisabled = value; OnChanged(); } }
        /// <summary>
        /// BackColorDisabled2, the alpha settings, AlphaLevel, the gradient settings, the
        /// background image placement and Cursor are plain stored values. They raise no Changed,
        /// and none of the helpers below read them, whereas Infragistics controls paint gradients,
        /// alpha blending and disabled colours from them.
        /// </summary>
        public Color BackColorDisabled2 { get; set; }
        public Color ForeColorDisabled { get { return foreColorDisabled; } set { foreColorDisabled = value; OnChanged(); } }
        public Alpha BackColorAlpha { get; set; }
        public Alpha BorderAlpha { get; set; }
        public Alpha ImageAlpha { get; set; }
        public Alpha ForegroundAlpha { get; set; }
        public Alpha ThemedElementAlpha { get; set; }
        public int AlphaLevel { get; set; }
        public GradientStyle BackGradientStyle { get; set; }
        public GradientAlignment BackGradientAlignment { get; set; }
        public FontData FontData { get { return fontData; } }
        public HAlign TextHAlign { get { return textHAlign; } set { textHAlign = value; OnChanged(); } }
        public VAlign TextVAlign { get { return textVAlign; } set { textVAlign = value; OnChanged(); } }
        public HAlign ImageHAlign { get { return imageHAlign; } set { imageHAlign = value; OnChanged(); } }
        public VAlign ImageVAlign { get { return imageVAlign; } set { imageVAlign = value; OnChanged(); } }
        public string TextHAlignAsString { get { return textHAlign.ToString(); } set { TextHAlign = ParseEnum<HAlign>(value); } }
        public string TextVAlignAsString { get { return textVAlign.ToString(); } set { TextVAlign = ParseEnum<VAlign>(value); } }
        public TextTrimming TextTrimming { get { return textTrimming; } set { textTrimming = value; OnChanged(); } }
        /// <summary>An Image, or an index/key into the owner's image list.</summary>
        public object Image { get { return image; } set { image = value; OnChanged(); } }
        public Image ImageBackground { get { return imageBackground; } set { imageBackground = value; OnChanged(); } }
        public ImageBackgroundStyle ImageBackgroundStyle { get; set; }
        public ImageBackgroundOrigin ImageBackgroundOrigin { get; set; }
        public Cursor Cursor { get; set; }

        public void ResetBackColor() { BackColor = Color.Empty; }
        public void ResetForeColor() { ForeColor = Color.Empty; }
        public void ResetImage() { Image = null; }

        public virtual void Reset()
        {
            backColor = backColor2 = foreColor = borderColor = borderColor2 = backColorDisabled = foreColorDisabled = borderColor3DBase = Color.Empty;
            textHAlign = imageHAlign = HAlign.Default;
            textVAlign = imageVAlign = VAlign.Default;
            image = null; imageBackground = null; textTrimming = TextTrimming.Default;
            fontData.Reset();
        }

        private static T ParseEnum<T>(string s) where T : struct
        {
            T v;
            return Enum.TryParse(s, true, out v) ? v : default(T);
        }

        protected void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }

        /// <summary>The image this appearance shows, resolving an index/key through an image list.</summary>
        internal Image ResolveImage(ImageList imageList)
        {
            if (image is Image img) return img;
            if (imageList != null)
            {
                if (image is int i && i >= 0 && i < imageList.Images.Count) return imageList.Images[i];
                if (image is string k && imageList.Images.ContainsKey(k)) return imageList.Images[k];
            }
            return null;
        }

        /// <summary>Copies the set values onto a WinForms control.</summary>
        internal void ApplyTo(Control control)
        {
            // Only the back colour, fore colour and font reach the control. Alignment, images,
            // border colours and gradients are left out, though Infragistics controls draw all of
            // them.
            if (control == null) return;
            if (!backColor.IsEmpty)
            {
                try { control.BackColor = backColor; }
                catch (ArgumentException) { control.BackColor = Color.FromArgb(255, backColor); }
            }
            if (!foreColor.IsEmpty) control.ForeColor = foreColor;
            if (fontData.ShouldSerialize()) control.Font = fontData.CreateFont(control.Font);
        }

        /// <summary>Copies the set values onto a grid cell style.</summary>
        internal void ApplyTo(DataGridViewCellStyle style, Font baseFont)
        {
            // The grid style gets colours, font and text alignment, but no image, border or
            // gradient, which Infragistics grids would paint.
            if (style == null) return;
            if (!backColor.IsEmpty) style.BackColor = backColor.A == 255 ? backColor : Color.FromArgb(255, backColor);
            if (!foreColor.IsEmpty) style.ForeColor = foreColor;
            if (fontData.ShouldSerialize()) style.Font = fontData.CreateFont(style.Font ?? baseFont);
            if (textHAlign != HAlign.Default || textVAlign != VAlign.Default)
                style.Alignment = ToContentAlignment(textHAlign, textVAlign);
        }

        internal static DataGridViewContentAlignment ToContentAlignment(HAlign h, VAlign v)
        {
            int col = h == HAlign.Center ? 1 : h == HAlign.Right ? 2 : 0;
            int row = v == VAlign.Top ? 0 : v == VAlign.Bottom ? 2 : 1;
            DataGridViewContentAlignment[] all =
            {
                DataGridViewContentAlignment.TopLeft, DataGridViewContentAlignment.TopCenter, DataGridViewContentAlignment.TopRight,
                DataGridViewContentAlignment.MiddleLeft, DataGridViewContentAlignment.MiddleCenter, DataGridViewContentAlignment.MiddleRight,
                DataGridViewContentAlignment.BottomLeft, DataGridViewContentAlignment.BottomCenter, DataGridViewContentAlignment.BottomRight,
            };
            return all[row * 3 + col];
        }

        internal static ContentAlignment ToAlignment(HAlign h, VAlign v, ContentAlignment fallback)
        {
            if (h == HAlign.Default && v == VAlign.Default) return fallback;
            return (ContentAlignment)(int)ToContentAlignment(h, v);
        }

        /// <summary>TextRenderer flags for the text alignment and trimming.</summary>
        internal TextFormatFlags TextFlags(HAlign defaultH, VAlign defaultV, bool wrap)
        {
            HAlign h = textHAlign == HAlign.Default ? defaultH : textHAlign;
            VAlign v = textVAlign == VAlign.Default ? defaultV : textVAlign;
            TextFormatFlags f = wrap ? TextFormatFlags.WordBreak : TextFormatFlags.SingleLine;
            f |= h == HAlign.Center ? TextFormatFlags.HorizontalCenter : h == HAlign.Right ? TextFormatFlags.Right : TextFormatFlags.Left;
            f |= v == VAlign.Middle ? TextFormatFlags.VerticalCenter : v == VAlign.Bottom ? TextFormatFlags.Bottom : TextFormatFlags.Top;
            if (textTrimming == TextTrimming.EllipsisCharacter || textTrimming == TextTrimming.EllipsisWord) f |= TextFormatFlags.EndEllipsis;
            if (textTrimming == TextTrimming.EllipsisPath) f |= TextFormatFlags.PathEllipsis;
            return f;
        }
    }

    /// <summary>An appearance object, as the designers create them.</summary>
    public class Appearance : AppearanceBase
    {
        public Appearance() { }
        public Appearance(string key) { Key = key; }
        public string Key { get; set; }
    }

    /// <summary>Named appearances.</summary>
    public class AppearancesCollection : IEnumerable
    {
        private readonly List<Appearance> items = new List<Appearance>();
        public int Count { get { return items.Count; } }
        public Appearance this[int index] { get { return items[index]; } }
        public Appearance this[string key] { get { return items.Find(a => a.Key == key); } }
        public Appearance Add(string key) { var a = new Appearance(key); items.Add(a); return a; }
        public int Add(Appearance appearance) { items.Add(appearance); return items.Count - 1; }
        public bool Exists(string key) { return items.Exists(a => a.Key == key); }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }
}
