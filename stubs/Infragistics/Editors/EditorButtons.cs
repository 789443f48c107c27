// Stand-in for the Infragistics library (Infragistics.Win.UltraWinEditors editor buttons), which can't be had here:
// buttons shown at the sides of an editor, as WinForms buttons; a drop-down button drops its control down.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinEditors
{
    public class EditorButtonAppearances
    {
        public AppearanceBase Appearance { get; set; } = new Appearance();
        public AppearanceBase HotTrackAppearance { get; set; } = new Appearance();
        public AppearanceBase PressedAppearance { get; set; } = new Appearance();
    }

    public abstract class EditorButtonBase : KeyedSubObjectBase
    {
        private AppearanceBase appearance;
        private bool visible = true;
        private int width;
        private string text;
        internal event EventHandler Changed;

        protected EditorButtonBase() { }
        protected EditorButtonBase(string key) { Key = key; }

        public AppearanceBase Appearance { get { return appearance ?? (appearance = new Appearance()); } set { appearance = value; OnChanged(); } }
        /// <summary>
        /// In this stub, PressedAppearance and HotTrackAppearance are stored but never drawn.
        /// Infragistics uses them while the button is pressed or under the mouse.
        /// </summary>
        public AppearanceBase PressedAppearance { get; set; }
        public AppearanceBase HotTrackAppearance { get; set; }
        public EditorButtonAppearances AppearancesSmall { get; } = new EditorButtonAppearances();
        public bool Visible { get { return visible; } set { visible = value; OnChanged(); } }
        /// <summary>
        /// Enabled is kept here but never passed to the WinForms button that AddButtons builds, so
        /// a disabled button still clicks in this stub, unlike Infragistics.
        /// </summary>
        public bool Enabled { get; set; } = true;
        public int Width { get { return width; } set { width = value; OnChanged(); } }
        public string Text { get { return text; } set { text = value; OnChanged(); } }
        /// <summary>The editor showing the button.</summary>
        public EditorButtonControlBase Editor { get; internal set; }
        protected void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }
    }

    public class EditorButton : EditorButtonBase
    {
        public EditorButton() { }
        public EditorButton(string key) : base(key) { }
        /// <summary>
        /// In this stub, ButtonStyle is stored but never read, here and on the editor; Infragistics
        /// draws buttons in the chosen style.
        /// </summary>
        public UIElementButtonStyle ButtonStyle { get; set; }
    }

    /// <summary>A button that drops its Control down under the editor.</summary>
    public class DropDownEditorButton : EditorButtonBase
    {
        public DropDownEditorButton() { }
        public DropDownEditorButton(string key) : base(key) { }
        public Control Control { get; set; }
        internal ToolStripDropDown DropDown;

        public bool IsDroppedDown { get { return DropDown != null && DropDown.Visible; } }

        public void CloseUp() { if (DropDown != null) DropDown.Close(); }
    }

    public class EditorButtonsCollection : KeyedSubObjectsCollectionBase, IEnumerable<EditorButtonBase>
    {
        private readonly EditorButtonControlBase owner;
        internal EditorButtonsCollection(EditorButtonControlBase owner) { this.owner = owner; }
        internal event EventHandler Changed;

        public EditorButtonBase this[int index] { get { return (EditorButtonBase)GetItem(index); } }
        public EditorButtonBase this[string key] { get { return (EditorButtonBase)GetItem(key); } }
        public int Add(EditorButtonBase button)
        {
            button.Editor = owner;
            button.Changed += OnItemChanged;
            int i = InternalAdd(button);
            OnItemChanged(this, EventArgs.Empty);
            return i;
        }
        public void AddRange(EditorButtonBase[] buttons) { foreach (var b in buttons) Add(b); }
        public void Remove(EditorButtonBase button) { button.Changed -= OnItemChanged; InternalRemove(button); OnItemChanged(this, EventArgs.Empty); }
        public void RemoveAt(int index) { Remove(this[index]); }
        public void Clear() { foreach (EditorButtonBase b in InnerList) b.Changed -= OnItemChanged; InternalClear(); OnItemChanged(this, EventArgs.Empty); }
        IEnumerator<EditorButtonBase> IEnumerable<EditorButtonBase>.GetEnumerator() { foreach (EditorButtonBase b in InnerList) yield return b; }
        private void OnItemChanged(object sender, EventArgs e) { Changed?.Invoke(this, EventArgs.Empty); }
    }

    public class EditorButtonEventArgs : EventArgs
    {
        public EditorButtonEventArgs(EditorButtonBase button, object context) { Button = button; Context = context; }
        public EditorButtonBase Button { get; private set; }
        public object Context { get; private set; }
    }

    public delegate void EditorButtonEventHandler(object sender, EditorButtonEventArgs e);

    public class BeforeEditorButtonDropDownEventArgs : EditorButtonEventArgs
    {
        public BeforeEditorButtonDropDownEventArgs(EditorButtonBase button, object context) : base(button, context) { }
        public bool Cancel { get; set; }
    }

    public delegate void BeforeEditorButtonDropDownEventHandler(object sender, BeforeEditorButtonDropDownEventArgs e);

    /// <summary>An editor with button strips at its sides; the inner control fills the rest.</summary>
    public abstract class EditorButtonControlBase : UltraControlBase
    {
        private readonly EditorButtonsCollection buttonsLeft, buttonsRight;
        private readonly List<Control> buttonControls = new List<Control>();
        private AppearanceBase appearance;

        protected EditorButtonControlBase()
        {
            buttonsLeft = new EditorButtonsCollection(this);
            buttonsRight = new EditorButtonsCollection(this);
            buttonsLeft.Changed += (s, e) => LayoutButtons();
            buttonsRight.Changed += (s, e) => LayoutButtons();
        }

        public EditorButtonsCollection ButtonsLeft { get { return buttonsLeft; } }
        public EditorButtonsCollection ButtonsRight { get { return buttonsRight; } }
        public ShowInkButton ShowInkButton { get; set; }
        public UIElementButtonStyle ButtonStyle { get; set; }

        public AppearanceBase Appearance
        {
            get { return appearance ?? (appearance = NewAppearance()); }
            set { appearance = value; HookAppearance(); OnAppearanceChanged(); }
        }

        private AppearanceBase NewAppearance() { appearance = new Appearance(); HookAppearance(); return appearance; }
        private void HookAppearance() { if (appearance != null) { appearance.Changed -= AppearanceChanged; appearance.Changed += AppearanceChanged; } }
        private void AppearanceChanged(object sender, EventArgs e) { OnAppearanceChanged(); }
        /// <summary>Shows the appearance on the inner control.</summary>
        protected virtual void OnAppearanceChanged()
        {
            if (appearance == null) return;
            appearance.ApplyTo(this);
            if (HostedControl != null) appearance.ApplyTo(HostedControl);
        }

        public event EditorButtonEventHandler EditorButtonClick;
        public event BeforeEditorButtonDropDownEventHandler BeforeEditorButtonDropDown;
        public event EditorButtonEventHandler AfterEditorButtonCloseUp;

        protected virtual void OnEditorButtonClick(EditorButtonEventArgs e) { EditorButtonClick?.Invoke(this, e); }

        /// <summary>Clicks a button: drop-down buttons drop their control down, others raise EditorButtonClick.</summary>
        public void PerformEditorButtonClick(EditorButtonBase button)
        {
            if (button is DropDownEditorButton dd && dd.Control != null)
            {
                var before = new BeforeEditorButtonDropDownEventArgs(button, null);
                BeforeEditorButtonDropDown?.Invoke(this, before);
                if (before.Cancel) return;
                ShowDropDown(dd);
                return;
            }
            OnEditorButtonClick(new EditorButtonEventArgs(button, null));
        }

        private void ShowDropDown(DropDownEditorButton dd)
        {
            if (dd.DropDown == null)
            {
                var host = new ToolStripControlHost(dd.Control) { AutoSize = false, Margin = Padding.Empty, Padding = Padding.Empty };
                dd.DropDown = new ToolStripDropDown { Padding = Padding.Empty };
                dd.DropDown.Items.Add(host);
                dd.DropDown.Closed += (s, e) => AfterEditorButtonCloseUp?.Invoke(this, new EditorButtonEventArgs(dd, null));
            }
            var h = (ToolStripControlHost)dd.DropDown.Items[0];
            h.Size = new Size(Math.Max(Width, dd.Control.Width), Math.Max(dd.Control.Height, 150));
            dd.DropDown.Show(this, new Point(0, Height));
        }

        public void CloseEditorButtonDropDowns()
        {
            foreach (EditorButtonBase b in buttonsLeft) (b as DropDownEditorButton)?.CloseUp();
            foreach (EditorButtonBase b in buttonsRight) (b as DropDownEditorButton)?.CloseUp();
        }

        /// <summary>Rebuilds the WinForms buttons of both strips.</summary>
        private void LayoutButtons()
        {
            SuspendLayout();
            foreach (Control c in buttonControls) { Controls.Remove(c); c.Dispose(); }
            buttonControls.Clear();
            AddButtons(buttonsRight, DockStyle.Right);
            AddButtons(buttonsLeft, DockStyle.Left);
            if (HostedControl != null) HostedControl.BringToFront();
            ResumeLayout(true);
        }

        private static Bitmap dropArrow;
        /// <summary>The small down arrow of drop-down buttons (drawn, so that it shows in any font).</summary>
        private static Bitmap DropArrow
        {
            get
            {
                if (dropArrow != null) return dropArrow;
                dropArrow = new Bitmap(9, 5);
                using (Graphics g = Graphics.FromImage(dropArrow))
                    g.FillPolygon(Brushes.Black, new[] { new Point(0, 0), new Point(9, 0), new Point(4, 5) });
                return dropArrow;
            }
        }

        /// <summary>
        /// This stub shows each visible button as a real WinForms Button docked to its side, and
        /// removes and rebuilds these buttons on every change to either collection. Infragistics
        /// draws editor buttons as parts of the editor itself, not as child controls.
        /// </summary>
        private void AddButtons(EditorButtonsCollection buttons, DockStyle dock)
        {
            for (int i = buttons.Count - 1; i >= 0; i--)
            {
                EditorButtonBase b = buttons[i];
                if (!b.Visible) continue;
                var btn = new Button
                {
                    Dock = dock,
                    Text = b is DropDownEditorButton ? string.Empty : b.Text,
                    Image = b is DropDownEditorButton ? DropArrow : null,
                    Width = b.Width > 0 ? b.Width : 22,
                    TabStop = false,
                    Tag = b,
                    FlatStyle = FlatStyle.System,
                };
                Image img = b.Appearance.ResolveImage(null);
                if (img != null) btn.Image = img;
                if (btn.Image != null) btn.FlatStyle = FlatStyle.Standard;
                if (dock == DockStyle.Left) btn.Dock = DockStyle.Left;
                btn.Click += (s, e) => PerformEditorButtonClick((EditorButtonBase)((Control)s).Tag);
                buttonControls.Add(btn);
                Controls.Add(btn);
            }
        }
    }
}
