// Stand-in for the Infragistics library (Infragistics.Win.UltraWinEditors text editors), which can't be had here:
// text, check and option editors over the WinForms TextBox, CheckBox and RadioButton.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinEditors
{
    /// <summary>An editor whose inner control is a TextBox (or a MaskedTextBox).</summary>
    public abstract class TextEditorControlBase : EditorButtonControlBase
    {
        protected TextEditorControlBase(TextBoxBase box)
        {
            TextBox = box;
            box.AutoSize = false;
            box.TextChanged += (s, e) => { if (!syncing) { base.Text = box.Text; OnInnerTextChanged(); } };
            HostControl(box);
        }

        private bool syncing;
        /// <summary>The inner text box.</summary>
        protected TextBoxBase TextBox { get; private set; }

        public override string Text
        {
            get { return TextBox.Text; }
            set
            {
                syncing = true;
                try { TextBox.Text = value ?? string.Empty; base.Text = TextBox.Text; }
                finally { syncing = false; }
                OnInnerTextChanged();
            }
        }

        /// <summary>Called after the text changes, by the user or by code; raises ValueChanged.</summary>
        protected virtual void OnInnerTextChanged() { OnValueChanged(EventArgs.Empty); }

        public event EventHandler ValueChanged;
        protected virtual void OnValueChanged(EventArgs e) { ValueChanged?.Invoke(this, e); }

        public virtual object Value { get { return Text; } set { Text = value == null || value is DBNull ? string.Empty : Convert.ToString(value); } }
        public bool ReadOnly { get { return TextBox.ReadOnly; } set { TextBox.ReadOnly = value; } }
        public int MaxLength { get { return TextBox.MaxLength; } set { TextBox.MaxLength = value; } }
        /// <summary>
        /// In this stub, NullText and NullTextAppearance are stored but never shown. Infragistics
        /// shows NullText in an editor whose value is empty.
        /// </summary>
        public string NullText { get; set; }
        public AppearanceBase NullTextAppearance { get; set; }
        /// <summary>
        /// In this stub, ShowOverflowIndicator and AlwaysInEditMode are stored and have no effect.
        /// </summary>
        public bool ShowOverflowIndicator { get; set; }
        public bool AlwaysInEditMode { get; set; }
        public string SelectedText { get { return TextBox.SelectedText; } set { TextBox.SelectedText = value; } }
        public int SelectionStart { get { return TextBox.SelectionStart; } set { TextBox.SelectionStart = value; } }
        public int SelectionLength { get { return TextBox.SelectionLength; } set { TextBox.SelectionLength = value; } }
        public int TextLength { get { return TextBox.TextLength; } }
        public void SelectAll() { TextBox.SelectAll(); }
        public void Clear() { Text = string.Empty; }
        public HAlign TextHAlign
        {
            get { return Appearance.TextHAlign; }
            set { Appearance.TextHAlign = value; }
        }

        public override bool AutoSize { get { return base.AutoSize; } set { base.AutoSize = value; } }

        protected override void OnAppearanceChanged()
        {
            base.OnAppearanceChanged();
            if (TextBox is TextBox tb)
                tb.TextAlign = Appearance.TextHAlign == HAlign.Center ? HorizontalAlignment.Center
                    : Appearance.TextHAlign == HAlign.Right ? HorizontalAlignment.Right : HorizontalAlignment.Left;
        }

        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); TextBox.Font = Font; }
        protected override void OnBackColorChanged(EventArgs e) { base.OnBackColorChanged(e); if (BackColor.A == 255) TextBox.BackColor = BackColor; }
        protected override void OnForeColorChanged(EventArgs e) { base.OnForeColorChanged(e); TextBox.ForeColor = ForeColor; }
    }

    /// <summary>A text box with editor buttons.</summary>
    public class UltraTextEditor : TextEditorControlBase
    {
        public UltraTextEditor() : base(new TextBox { BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D }) { }

        private TextBox Box { get { return (TextBox)TextBox; } }
        public bool Multiline { get { return Box.Multiline; } set { Box.Multiline = value; } }
        public char PasswordChar { get { return Box.PasswordChar; } set { Box.PasswordChar = value; } }
        public ScrollBars Scrollbars { get { return Box.ScrollBars; } set { Box.ScrollBars = value; } }
        public bool AcceptsReturn { get { return Box.AcceptsReturn; } set { Box.AcceptsReturn = value; } }
        public bool AcceptsTab { get { return Box.AcceptsTab; } set { Box.AcceptsTab = value; } }
        public CharacterCasing CharacterCasing { get { return Box.CharacterCasing; } set { Box.CharacterCasing = value; } }
        /// <summary>The space around the text box: Width on the left and right, Height above and below.</summary>
        public new Size Padding
        {
            get { return new Size(base.Padding.Left, base.Padding.Top); }
            set { base.Padding = new System.Windows.Forms.Padding(value.Width, value.Height, value.Width, value.Height); }
        }

        /// <summary>Raised when one of the editor's buttons is clicked inside a grid cell that uses it as its editor.</summary>
        public event EditorButtonEventHandler ButtonClick;
        internal void OnButtonClick(EditorButtonEventArgs e) { ButtonClick?.Invoke(this, e); }
    }

    /// <summary>A check box.</summary>
    public class UltraCheckEditor : UltraControlBase
    {
        private readonly CheckBox box = new CheckBox { AutoSize = false };
        private AppearanceBase appearance;

        public UltraCheckEditor()
        {
            HostControl(box);
            box.CheckedChanged += (s, e) => { CheckedChanged?.Invoke(this, e); CheckedValueChanged?.Invoke(this, e); };
            box.CheckStateChanged += (s, e) => CheckStateChanged?.Invoke(this, e);
        }

        public override string Text { get { return box.Text; } set { box.Text = value; base.Text = value; } }
        public bool Checked { get { return box.Checked; } set { box.Checked = value; } }
        public CheckState CheckState { get { return box.CheckState; } set { box.CheckState = value; } }
        public bool ThreeState { get { return box.ThreeState; } set { box.ThreeState = value; } }
        public object Value { get { return box.Checked; } set { box.Checked = value != null && !(value is DBNull) && Convert.ToBoolean(value); } }
        public Color BackColorInternal { get { return BackColor; } set { if (!value.IsEmpty) BackColor = value; } }
        public ContentAlignment CheckAlign { get { return box.CheckAlign; } set { box.CheckAlign = value; } }
        public AppearanceBase Appearance
        {
            get { return appearance ?? (Appearance = new Appearance()); }
            set { appearance = value; if (value != null) { value.ApplyTo(box); value.Changed += (s, e) => value.ApplyTo(box); } }
        }
        public event EventHandler CheckedChanged;
        public event EventHandler CheckedValueChanged;
        public event EventHandler CheckStateChanged;
    }


    /// <summary>A group of radio buttons made from value list items.</summary>
    public class UltraOptionSet : UltraControlBase
    {
        private readonly ValueList valueList = new ValueList();
        private readonly FlowLayoutPanel panel = new FlowLayoutPanel { FlowDirection = FlowDirection.LeftToRight, WrapContents = true, AutoScroll = false };
        private int checkedIndex = -1;
        private bool building;
        private AppearanceBase appearance;

        public UltraOptionSet()
        {
            HostControl(panel);
            valueList.ValueListItems.Changed += (s, e) => Rebuild();
        }

        public ValueListItemsCollection Items { get { return valueList.ValueListItems; } }
        /// <summary>
        /// In this stub, the item spacings are read only when Rebuild runs after the items change,
        /// so setting them afterwards moves nothing until the items change again; Infragistics lays
        /// the items out anew. Half of each spacing goes on each side of an item: a horizontal
        /// spacing of 10 gives left and right margins of 3 + 5 = 8.
        /// </summary>
        public int ItemSpacingHorizontal { get; set; }
        public int ItemSpacingVertical { get; set; }
        /// <summary>
        /// In this stub, BorderStyle is stored but no border is drawn, unlike Infragistics.
        /// </summary>
        public UIElementBorderStyle BorderStyle { get; set; }
        public Color BackColorInternal { get { return BackColor; } set { if (!value.IsEmpty) BackColor = value; } }
        public AppearanceBase Appearance
        {
            get { return appearance ?? (Appearance = new Appearance()); }
            set { appearance = value; value?.ApplyTo(panel); }
        }
        /// <summary>
        /// In this stub, ItemAppearance is never applied to the radio buttons, unlike Infragistics,
        /// which styles each item with it.
        /// </summary>
        public AppearanceBase ItemAppearance { get; set; }

        public event EventHandler ValueChanged;

        public int CheckedIndex
        {
            get { return checkedIndex; }
            set
            {
                // The designers set CheckedIndex before adding the items: an index past the items waits for them.
                if (value < -1) value = -1;
                if (checkedIndex == value) return;
                checkedIndex = value;
                building = true;
                for (int i = 0; i < panel.Controls.Count; i++) ((RadioButton)panel.Controls[i]).Checked = i == value;
                building = false;
                ValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public ValueListItem CheckedItem
        {
            get { return checkedIndex < 0 || checkedIndex >= Items.Count ? null : Items[checkedIndex]; }
            set { CheckedIndex = value == null ? -1 : Items.IndexOf(value); }
        }

        public object Value
        {
            get { return CheckedItem == null ? null : CheckedItem.DataValue; }
            set { CheckedIndex = Items.IndexOfValue(value); }
        }

        private void Rebuild()
        {
            building = true;
            panel.SuspendLayout();
            panel.Controls.Clear();
            for (int i = 0; i < Items.Count; i++)
            {
                var rb = new RadioButton
                {
                    Text = Items[i].DisplayText,
                    AutoSize = true,
                    Tag = i,
                    Checked = i == checkedIndex,
                    Margin = new Padding(3 + ItemSpacingHorizontal / 2, 2 + ItemSpacingVertical / 2, 3 + ItemSpacingHorizontal / 2, 2 + ItemSpacingVertical / 2),
                };
                rb.CheckedChanged += (s, e) =>
                {
                    var r = (RadioButton)s;
                    if (!building && r.Checked) CheckedIndex = (int)r.Tag;
                };
                panel.Controls.Add(rb);
            }
            panel.ResumeLayout();
            building = false;
        }
    }
}
