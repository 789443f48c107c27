// Stand-in for the Infragistics library (Infragistics.Win.UltraControlBase), which can't be had here:
// the base of the stand-in's controls: a WinForms control that may host one inner WinForms control doing the work.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    public abstract class UltraControlBase : Control, ISupportInitialize
    {
        private UIElement mainElement;
        private bool initializing;

        protected UltraControlBase()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        /// <summary>
        /// These styling settings are only stored in this stub, and this class does nothing with
        /// them, whereas Infragistics uses app styling, OS themes, flat mode, text rendering mode
        /// and style sets when it paints the control.
        /// </summary>
        public bool UseAppStyling { get; set; } = true;
        public DefaultableBoolean UseOsThemes { get; set; }
        public DefaultableBoolean UseFlatMode { get; set; }
        public TextRenderingMode TextRenderingMode { get; set; }
        public string StyleSetName { get; set; }
        public string StyleLibraryName { get; set; }

        /// <summary>The element covering the control; hit tests start here.</summary>
        public UIElement MainUIElement { get { return mainElement ?? (mainElement = CreateMainUIElement()); } }

        protected virtual UIElement CreateMainUIElement() { return new ControlUIElementBase(this, this); }

        public event UIElementEventHandler MouseEnterElement;
        public event UIElementEventHandler MouseLeaveElement;
        protected virtual void OnMouseEnterElement(UIElementEventArgs e) { MouseEnterElement?.Invoke(this, e); }
        protected virtual void OnMouseLeaveElement(UIElementEventArgs e) { MouseLeaveElement?.Invoke(this, e); }

        /// <summary>True between BeginInit and EndInit.</summary>
        protected bool Initializing { get { return initializing; } }
        public virtual void BeginInit() { initializing = true; }
        public virtual void EndInit() { initializing = false; OnEndInit(); }
        protected virtual void OnEndInit() { }

        /// <summary>The inner WinForms control that does the work, if any.</summary>
        protected Control HostedControl { get; private set; }

        /// <summary>Fills the control with an inner control and passes its keyboard and mouse events on as this control's.</summary>
        protected void HostControl(Control inner)
        {
            HostedControl = inner;
            inner.Dock = DockStyle.Fill;
            inner.KeyDown += (s, e) => OnKeyDown(e);
            inner.KeyUp += (s, e) => OnKeyUp(e);
            inner.KeyPress += (s, e) => OnKeyPress(e);
            inner.Click += (s, e) => OnClick(e);
            inner.DoubleClick += (s, e) => OnDoubleClick(e);
            inner.MouseClick += (s, e) => OnMouseClick(Translate(inner, e));
            inner.MouseDoubleClick += (s, e) => OnMouseDoubleClick(Translate(inner, e));
            inner.MouseDown += (s, e) => OnMouseDown(Translate(inner, e));
            inner.MouseUp += (s, e) => OnMouseUp(Translate(inner, e));
            inner.MouseMove += (s, e) => OnMouseMove(Translate(inner, e));
            inner.MouseEnter += (s, e) => OnMouseEnter(e);
            inner.MouseLeave += (s, e) => OnMouseLeave(e);
            inner.MouseHover += (s, e) => OnMouseHover(e);
            inner.GotFocus += (s, e) => OnGotFocus(e);
            inner.LostFocus += (s, e) => OnLostFocus(e);
            inner.PreviewKeyDown += (s, e) => OnPreviewKeyDown(e);
            Controls.Add(inner);
        }

        private MouseEventArgs Translate(Control inner, MouseEventArgs e)
        {
            Point p = PointToClient(inner.PointToScreen(e.Location));
            return new MouseEventArgs(e.Button, e.Clicks, p.X, p.Y, e.Delta);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (HostedControl != null && HostedControl.CanFocus && !HostedControl.Focused && HostedControl.Parent == this)
                HostedControl.Focus();
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            Invalidate();
        }

        protected override Size DefaultSize { get { return new Size(100, 21); } }
    }
}
