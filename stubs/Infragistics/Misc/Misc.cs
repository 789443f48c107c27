// Stand-in for the Infragistics library (Infragistics.Win.Misc), which can't be had here:
// label, button, panel, group boxes, splitter and flow layout manager, as thin WinForms controls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.Misc
{
    public enum GroupBoxViewStyle { Default = 0, Rectangular, Office2003, Office2007, XP, VisualStudio2005, Vista }
    public enum GroupBoxHeaderPosition { Default = 0, TopOnBorder, TopInsideBorder, TopOutsideBorder, BottomOnBorder, BottomInsideBorder, BottomOutsideBorder, LeftOnBorder, LeftInsideBorder, LeftOutsideBorder, RightOnBorder, RightInsideBorder, RightOutsideBorder, Left }
    public enum GroupBoxCaptionAlignment { Default = 0, Near, Center, Far }
    public enum GroupBoxBorderStyle { Default = 0, None, Rectangular3D, RectangularInset, RectangularSolid, RectangularDouble, HeaderDouble, HeaderSolid, Rounded }
    public enum CollapseUIType { Default = 0, None, CollapseButton, CollapseBar }
    public enum ButtonStyle { Default = 0, Flat, Button, Button3D, Borderless, PopupBorderless }

    /// <summary>Base of label and button: an appearance painted by the control.</summary>
    public abstract class ControlBase : UltraControlBase
    {
        private AppearanceBase appearance;

        public AppearanceBase Appearance
        {
            get { if (appearance == null) Appearance = new Appearance(); return appearance; }
            set
            {
                if (appearance != null) appearance.Changed -= AppearanceChanged;
                appearance = value;
                if (appearance != null) appearance.Changed += AppearanceChanged;
                OnAppearanceChanged();
            }
        }

        /// <summary>
        /// HotTrackAppearance is stored only and never used when painting, unlike Infragistics,
        /// which applies it while the mouse is over the control.
        /// </summary>
        public AppearanceBase HotTrackAppearance { get; set; }
        /// <summary>The back colour the designer sets beside the appearance.</summary>
        public Color BackColorInternal { get { return BackColor; } set { if (!value.IsEmpty) BackColor = value; } }
        public Size ImageSize { get; set; }
        public ImageList ImageList { get; set; }
        /// <summary>
        /// ImageTransparentColor is stored only and images are drawn as they are, unlike
        /// Infragistics, which draws that colour transparent.
        /// </summary>
        public Color ImageTransparentColor { get; set; }

        private void AppearanceChanged(object sender, EventArgs e) { OnAppearanceChanged(); }
        protected virtual void OnAppearanceChanged() { Invalidate(); }

        protected Color EffectiveForeColor
        {
            get
            {
                if (!Enabled) return appearance != null && !appearance.ForeColorDisabled.IsEmpty ? appearance.ForeColorDisabled : SystemColors.GrayText;
                return appearance != null && !appearance.ForeColor.IsEmpty ? appearance.ForeColor : ForeColor;
            }
        }

        protected Font EffectiveFont { get { return appearance == null ? Font : appearance.FontData.CreateFont(Font); } }
        protected Image EffectiveImage { get { return appearance == null ? null : appearance.ResolveImage(ImageList); } }

        protected void PaintBackground(Graphics g)
        {
            if (appearance != null && !appearance.BackColor.IsEmpty)
                using (var b = new SolidBrush(Enabled || appearance.BackColorDisabled.IsEmpty ? appearance.BackColor : appearance.BackColorDisabled))
                    g.FillRectangle(b, ClientRectangle);
            if (appearance != null && appearance.ImageBackground != null)
                g.DrawImage(appearance.ImageBackground, ClientRectangle);
        }

        /// <summary>Draws the image and text inside a rectangle by the appearance's alignments.</summary>
        protected void PaintContent(Graphics g, Rectangle rect, bool wrap, HAlign defaultH, VAlign defaultV)
        {
            Image img = EffectiveImage;
            AppearanceBase a = appearance ?? new Appearance();
            if (img != null)
            {
                Size s = ImageSize.IsEmpty ? img.Size : ImageSize;
                HAlign ih = a.ImageHAlign == HAlign.Default ? (string.IsNullOrEmpty(Text) ? defaultH : HAlign.Left) : a.ImageHAlign;
                VAlign iv = a.ImageVAlign == VAlign.Default ? VAlign.Middle : a.ImageVAlign;
                int x = ih == HAlign.Center ? rect.X + (rect.Width - s.Width) / 2 : ih == HAlign.Right ? rect.Right - s.Width : rect.X;
                int y = iv == VAlign.Top ? rect.Y : iv == VAlign.Bottom ? rect.Bottom - s.Height : rect.Y + (rect.Height - s.Height) / 2;
                g.DrawImage(img, new Rectangle(x, y, s.Width, s.Height));
                if (ih == HAlign.Left && !string.IsNullOrEmpty(Text)) { rect.X += s.Width + 2; rect.Width -= s.Width + 2; }
                else if (ih == HAlign.Right && !string.IsNullOrEmpty(Text)) rect.Width -= s.Width + 2;
            }
            TextRenderer.DrawText(g, Text, EffectiveFont, rect, EffectiveForeColor, a.TextFlags(defaultH, defaultV, wrap) | TextFormatFlags.NoPrefix);
        }

        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); }
        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); Invalidate(); }
    }

    /// <summary>A label painting its text and image with its appearance.</summary>
    public class UltraLabel : ControlBase
    {
        private bool wrapText = true;

        public UltraLabel()
        {
            SetStyle(ControlStyles.Selectable, false);
            TabStop = false;
        }

        public bool WrapText { get { return wrapText; } set { wrapText = value; Invalidate(); } }
        /// <summary>
        /// BorderStyleOuter and BorderStyleInner are stored only, and the label draws a border only
        /// when Appearance.BorderColor is set, unlike Infragistics, which draws these border
        /// styles.
        /// </summary>
        public UIElementBorderStyle BorderStyleOuter { get; set; }
        public UIElementBorderStyle BorderStyleInner { get; set; }

        public override bool AutoSize
        {
            get { return base.AutoSize; }
            set { base.AutoSize = value; if (value) Size = PreferredSize; }
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            Size t = TextRenderer.MeasureText(Text ?? string.Empty, EffectiveFont);
            Image img = EffectiveImage;
            if (img != null) t = new Size(t.Width + (ImageSize.IsEmpty ? img.Width : ImageSize.Width) + 2, Math.Max(t.Height, img.Height));
            return new Size(t.Width + Padding.Horizontal + 2, t.Height + Padding.Vertical + 2);
        }

        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); if (AutoSize) Size = PreferredSize; }
        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); if (AutoSize) Size = PreferredSize; }
        protected override void OnAppearanceChanged() { base.OnAppearanceChanged(); if (AutoSize) Size = PreferredSize; }

        protected override void OnPaint(PaintEventArgs e)
        {
            PaintBackground(e.Graphics);
            Rectangle r = ClientRectangle;
            r = new Rectangle(r.X + Padding.Left, r.Y + Padding.Top, r.Width - Padding.Horizontal, r.Height - Padding.Vertical);
            PaintContent(e.Graphics, r, wrapText && !AutoSize, HAlign.Left, VAlign.Top);
            if (Appearance.BorderColor != Color.Empty)
                ControlPaint.DrawBorder(e.Graphics, ClientRectangle, Appearance.BorderColor, ButtonBorderStyle.Solid);
            base.OnPaint(e);
        }
    }

    /// <summary>Base of push buttons.</summary>
    public abstract class UltraButtonBase : ControlBase
    {
        /// <summary>
        /// ButtonStyle is stored only and the button is always drawn by the system ButtonRenderer,
        /// unlike Infragistics, which draws each button style.
        /// </summary>
        public UIElementButtonStyle ButtonStyle { get; set; }
        public bool ShowFocusRect { get; set; } = true;
        public bool ShowOutline { get; set; } = true;
        public bool AcceptsFocus { get { return GetStyle(ControlStyles.Selectable); } set { SetStyle(ControlStyles.Selectable, value); } }
        /// <summary>
        /// The auto-repeat settings are stored only and no repeated clicks are raised, unlike
        /// Infragistics, where holding the button down repeats Click when AutoRepeat is on.
        /// </summary>
        public int AutoRepeatDelay { get; set; }
        public int AutoRepeatInterval { get; set; }
        public bool AutoRepeat { get; set; }

        public void PerformClick()
        {
            if (Visible && Enabled) OnClick(EventArgs.Empty);
        }
    }

    /// <summary>A push button usable as a form's accept or cancel button.</summary>
    public class UltraButton : UltraButtonBase, IButtonControl
    {
        private bool isDefault, pressed, hot;

        public UltraButton()
        {
            SetStyle(ControlStyles.Selectable | ControlStyles.StandardClick, true);
            SetStyle(ControlStyles.StandardDoubleClick, false);
        }

        protected override Size DefaultSize { get { return new Size(75, 23); } }

        public DialogResult DialogResult { get; set; }

        public void NotifyDefault(bool value) { isDefault = value; Invalidate(); }

        void IButtonControl.PerformClick() { PerformClick(); }

        /// <summary>Sets the form's DialogResult, as a WinForms button does, then raises Click.</summary>
        protected override void OnClick(EventArgs e)
        {
            Form form = FindForm();
            if (form != null && DialogResult != DialogResult.None) form.DialogResult = DialogResult;
            base.OnClick(e);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            if (!e.Handled && (e.KeyCode == Keys.Space || e.KeyCode == Keys.Enter)) { e.Handled = true; PerformClick(); }
        }

        protected override void OnMouseDown(MouseEventArgs e) { base.OnMouseDown(e); if (e.Button == MouseButtons.Left) { pressed = true; Invalidate(); } }
        protected override void OnMouseUp(MouseEventArgs e) { base.OnMouseUp(e); pressed = false; Invalidate(); }
        protected override void OnMouseEnter(EventArgs e) { base.OnMouseEnter(e); hot = true; Invalidate(); }
        protected override void OnMouseLeave(EventArgs e) { base.OnMouseLeave(e); hot = false; pressed = false; Invalidate(); }
        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Invalidate(); }
        protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); Invalidate(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            var state = !Enabled ? System.Windows.Forms.VisualStyles.PushButtonState.Disabled
                : pressed ? System.Windows.Forms.VisualStyles.PushButtonState.Pressed
                : hot ? System.Windows.Forms.VisualStyles.PushButtonState.Hot
                : isDefault ? System.Windows.Forms.VisualStyles.PushButtonState.Default
                : System.Windows.Forms.VisualStyles.PushButtonState.Normal;
            ButtonRenderer.DrawButton(e.Graphics, ClientRectangle, state);
            PaintBackgroundInset(e.Graphics);
            Rectangle r = Rectangle.Inflate(ClientRectangle, -4, -3);
            PaintContent(e.Graphics, r, false, HAlign.Center, VAlign.Middle);
            if (Focused && ShowFocusRect) ControlPaint.DrawFocusRectangle(e.Graphics, Rectangle.Inflate(ClientRectangle, -3, -3));
            base.OnPaint(e);
        }

        private void PaintBackgroundInset(Graphics g)
        {
            AppearanceBase a = Appearance;
            if (!a.BackColor.IsEmpty && a.BackColor.A > 0)
                using (var b = new SolidBrush(a.BackColor)) g.FillRectangle(b, Rectangle.Inflate(ClientRectangle, -2, -2));
        }
    }

    /// <summary>The inner area of an UltraPanel, holding its child controls.</summary>
    public class UltraPanelClientArea : Panel
    {
    }

    /// <summary>A panel whose children sit in its ClientArea.</summary>
    public class UltraPanel : UltraControlBase
    {
        private readonly UltraPanelClientArea clientArea = new UltraPanelClientArea { Dock = DockStyle.Fill };
        private AppearanceBase appearance;
        private UIElementBorderStyle borderStyle;

        public UltraPanel()
        {
            Controls.Add(clientArea);
            SetStyle(ControlStyles.Selectable, false);
        }

        protected override Size DefaultSize { get { return new Size(200, 100); } }

        public UltraPanelClientArea ClientArea { get { return clientArea; } }

        public AppearanceBase Appearance
        {
            get { if (appearance == null) Appearance = new Appearance(); return appearance; }
            set
            {
                if (appearance != null) appearance.Changed -= AppearanceChanged;
                appearance = value;
                if (appearance != null) { appearance.Changed += AppearanceChanged; AppearanceChanged(this, EventArgs.Empty); }
            }
        }

        private void AppearanceChanged(object sender, EventArgs e)
        {
            appearance.ApplyTo(this);
            appearance.ApplyTo(clientArea);
            clientArea.BackgroundImage = appearance.ImageBackground;
        }

        /// <summary>
        /// Any border style but None and Default becomes a single-line frame on the client area,
        /// unlike Infragistics, which draws each border style.
        /// </summary>
        public UIElementBorderStyle BorderStyle
        {
            get { return borderStyle; }
            set
            {
                borderStyle = value;
                clientArea.BorderStyle = value == UIElementBorderStyle.None || value == UIElementBorderStyle.Default
                    ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        public bool AutoScroll { get { return clientArea.AutoScroll; } set { clientArea.AutoScroll = value; } }
        public Size AutoScrollMinSize { get { return clientArea.AutoScrollMinSize; } set { clientArea.AutoScrollMinSize = value; } }
        public Size AutoScrollMargin { get { return clientArea.AutoScrollMargin; } set { clientArea.AutoScrollMargin = value; } }
        public void ScrollControlIntoView(Control control) { clientArea.ScrollControlIntoView(control); }
    }

    /// <summary>Padding inside a group box, settable member by member.</summary>
    public class GroupBoxContentPadding
    {
        internal event EventHandler Changed;
        private int left, top, right, bottom;
        public int Left { get { return left; } set { left = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public int Top { get { return top; } set { top = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public int Right { get { return right; } set { right = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public int Bottom { get { return bottom; } set { bottom = value; Changed?.Invoke(this, EventArgs.Empty); } }
    }

    /// <summary>A framed box with a caption; children are laid out inside the frame.</summary>
    public class UltraGroupBox : UltraControlBase
    {
        private AppearanceBase appearance, headerAppearance, contentAreaAppearance;
        private readonly GroupBoxContentPadding contentPadding = new GroupBoxContentPadding();

        public UltraGroupBox()
        {
            SetStyle(ControlStyles.Selectable, false);
            SetStyle(ControlStyles.ContainerControl, true);
            contentPadding.Changed += (s, e) => PerformLayout();
        }

        protected override Size DefaultSize { get { return new Size(200, 110); } }

        /// <summary>
        /// ViewStyle and HeaderPosition are stored only, and the caption is always drawn at the top
        /// on the frame, unlike Infragistics, which places and styles the header by them. Of the
        /// BorderStyle values, only None changes how the frame is drawn.
        /// </summary>
        public GroupBoxViewStyle ViewStyle { get; set; }
        public GroupBoxHeaderPosition HeaderPosition { get; set; }
        public GroupBoxCaptionAlignment CaptionAlignment { get; set; }
        public GroupBoxBorderStyle BorderStyle { get; set; }
        public GroupBoxContentPadding ContentPadding { get { return contentPadding; } }
        public AppearanceBase Appearance { get { return appearance ?? (appearance = Hook(new Appearance())); } set { appearance = Hook(value); Invalidate(); } }
        public AppearanceBase HeaderAppearance { get { return headerAppearance ?? (headerAppearance = Hook(new Appearance())); } set { headerAppearance = Hook(value); Invalidate(); } }
        public AppearanceBase ContentAreaAppearance { get { return contentAreaAppearance ?? (contentAreaAppearance = Hook(new Appearance())); } set { contentAreaAppearance = Hook(value); Invalidate(); } }

        private AppearanceBase Hook(AppearanceBase a)
        {
            if (a != null) a.Changed += (s, e) => Invalidate();
            return a;
        }

        protected int HeaderHeight { get { return string.IsNullOrEmpty(Text) ? 4 : HeaderFont.Height + 4; } }
        private Font HeaderFont { get { return headerAppearance == null ? Font : headerAppearance.FontData.CreateFont(Font); } }

        public override Rectangle DisplayRectangle
        {
            get
            {
                Rectangle r = ClientRectangle;
                int top = HeaderHeight;
                return new Rectangle(r.X + 3 + contentPadding.Left, r.Y + top + contentPadding.Top,
                    Math.Max(0, r.Width - 6 - contentPadding.Left - contentPadding.Right),
                    Math.Max(0, r.Height - top - 3 - contentPadding.Top - contentPadding.Bottom));
            }
        }

        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); PerformLayout(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            AppearanceBase a = appearance ?? new Appearance();
            if (!a.BackColor.IsEmpty) using (var b = new SolidBrush(a.BackColor)) g.FillRectangle(b, ClientRectangle);
            if (contentAreaAppearance != null && !contentAreaAppearance.BackColor.IsEmpty)
                using (var b = new SolidBrush(contentAreaAppearance.BackColor)) g.FillRectangle(b, DisplayRectangle);
            int h = HeaderHeight;
            Rectangle frame = new Rectangle(0, h / 2, Width - 1, Height - h / 2 - 1);
            Color border = a.BorderColor.IsEmpty ? SystemColors.ControlDark : a.BorderColor;
            if (BorderStyle != GroupBoxBorderStyle.None)
                using (var p = new Pen(border)) g.DrawRectangle(p, frame);
            if (!string.IsNullOrEmpty(Text))
            {
                AppearanceBase ha = headerAppearance ?? new Appearance();
                Color fore = !ha.ForeColor.IsEmpty ? ha.ForeColor : !a.ForeColor.IsEmpty ? a.ForeColor : ForeColor;
                Size ts = TextRenderer.MeasureText(Text, HeaderFont);
                int x = CaptionAlignment == GroupBoxCaptionAlignment.Center ? (Width - ts.Width) / 2
                    : CaptionAlignment == GroupBoxCaptionAlignment.Far ? Width - ts.Width - 8 : 8;
                Rectangle tr = new Rectangle(x, 0, ts.Width, ts.Height);
                Color back = !ha.BackColor.IsEmpty ? ha.BackColor : !a.BackColor.IsEmpty ? a.BackColor : BackColor;
                using (var b = new SolidBrush(back)) g.FillRectangle(b, tr);
                TextRenderer.DrawText(g, Text, HeaderFont, tr, Enabled ? fore : SystemColors.GrayText, TextFormatFlags.NoPrefix);
            }
            base.OnPaint(e);
        }
    }

    /// <summary>The content panel of an UltraExpandableGroupBox.</summary>
    public class UltraExpandableGroupBoxPanel : Panel, ISupportInitialize
    {
        public UltraExpandableGroupBoxPanel() { Dock = DockStyle.Fill; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class ExpandableGroupBoxBorders
    {
        public Color TopColor { get; set; }
        public Color BottomColor { get; set; }
        public Color LeftColor { get; set; }
        public Color RightColor { get; set; }
    }

    /// <summary>A group box whose caption folds its content away and back.</summary>
    public class UltraExpandableGroupBox : UltraGroupBox
    {
        private bool expanded = true;
        private Size expandedSize;

        public UltraExpandableGroupBox()
        {
            Cursor = Cursors.Default;
        }

        public ExpandableGroupBoxBorders Borders { get; } = new ExpandableGroupBoxBorders();
        public bool SupportThemes { get; set; } = true;
        public Size ExpandedSize { get { return expandedSize.IsEmpty ? Size : expandedSize; } set { expandedSize = value; if (expanded && !Initializing) Size = value; } }

        public UltraExpandableGroupBoxPanel Panel
        {
            get
            {
                foreach (Control c in Controls) if (c is UltraExpandableGroupBoxPanel p) return p;
                var panel = new UltraExpandableGroupBoxPanel();
                Controls.Add(panel);
                return panel;
            }
        }

        public event EventHandler ExpandedStateChanged;
        public event CancelEventHandler ExpandedStateChanging;

        public bool Expanded
        {
            get { return expanded; }
            set
            {
                if (expanded == value) return;
                var c = new CancelEventArgs();
                ExpandedStateChanging?.Invoke(this, c);
                if (c.Cancel) return;
                if (!value) expandedSize = Size;
                expanded = value;
                foreach (Control child in Controls) child.Visible = value;
                Height = value ? ExpandedSize.Height : HeaderHeight + 2;
                ExpandedStateChanged?.Invoke(this, EventArgs.Empty);
                Invalidate();
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Y <= HeaderHeight) Expanded = !Expanded;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            string glyph = expanded ? "▲" : "▼";
            TextRenderer.DrawText(e.Graphics, glyph, Font, new Rectangle(Width - 20, 0, 18, HeaderHeight), ForeColor, TextFormatFlags.HorizontalCenter);
        }
    }

    /// <summary>A splitter with the designer's settings; the WinForms Splitter does the resizing.</summary>
    public class UltraSplitter : Splitter, ISupportInitialize
    {
        /// <summary>
        /// These settings are stored only, and this splitter has no collapse button and draws as
        /// the WinForms Splitter does, unlike Infragistics, which can show a collapse button or bar
        /// by CollapseUIType.
        /// </summary>
        public AppearanceBase Appearance { get; set; }
        public AppearanceBase ButtonAppearance { get; set; }
        public new UIElementBorderStyle BorderStyle { get; set; }
        public CollapseUIType CollapseUIType { get; set; }
        public int RestoreExtent { get; set; }
        public DefaultableBoolean UseHotTracking { get; set; }
        public DefaultableBoolean UseFlatMode { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
        public bool UseAppStyling { get; set; }
        public UIElementButtonStyle ButtonStyle { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>Lays the controls of its container out in a flow; with no container set it does nothing.</summary>
    public class UltraFlowLayoutManager : Component, ISupportInitialize
    {
        private Control container;
        public UltraFlowLayoutManager() { }
        public UltraFlowLayoutManager(IContainer container) { container?.Add(this); }

        public Control ContainerControl
        {
            get { return container; }
            set
            {
                if (container != null) container.Layout -= OnLayout;
                container = value;
                if (container != null) { container.Layout += OnLayout; container.PerformLayout(); }
            }
        }

        public int HorizontalGap { get; set; } = 5;
        public int VerticalGap { get; set; } = 5;
        public bool WrapItems { get; set; } = true;
        public Orientation Orientation { get; set; } = Orientation.Horizontal;

        private void OnLayout(object sender, LayoutEventArgs e)
        {
            Rectangle area = container.DisplayRectangle;
            int x = area.X + HorizontalGap, y = area.Y + VerticalGap, lineMax = 0;
            for (int i = container.Controls.Count - 1; i >= 0; i--)
            {
                Control c = container.Controls[i];
                if (!c.Visible) continue;
                if (Orientation == Orientation.Horizontal)
                {
                    if (WrapItems && x + c.Width > area.Right && x > area.X + HorizontalGap) { x = area.X + HorizontalGap; y += lineMax + VerticalGap; lineMax = 0; }
                    c.Location = new Point(x, y);
                    x += c.Width + HorizontalGap; lineMax = Math.Max(lineMax, c.Height);
                }
                else
                {
                    if (WrapItems && y + c.Height > area.Bottom && y > area.Y + VerticalGap) { y = area.Y + VerticalGap; x += lineMax + HorizontalGap; lineMax = 0; }
                    c.Location = new Point(x, y);
                    y += c.Height + VerticalGap; lineMax = Math.Max(lineMax, c.Width);
                }
            }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace Infragistics.Win.Misc
{
    /// <summary>Result of UltraValidator.Validate.</summary>
    public class Validation
    {
        public bool IsValid { get; internal set; } = true;
    }

    /// <summary>A component validating the controls given conditions; with no condition set, every control is valid.</summary>
    public class UltraValidator : System.ComponentModel.Component
    {
        public UltraValidator() { }
        public UltraValidator(System.ComponentModel.IContainer container) { container?.Add(this); }

        /// <summary>
        /// Validate always returns a valid result and ignores both arguments, so it shows no
        /// message and moves no focus, unlike Infragistics, which checks each control's validation
        /// settings.
        /// </summary>
        public Validation Validate(bool showMessageBox, bool setFocusToFirstInvalidControl) => new Validation();
    }
}
