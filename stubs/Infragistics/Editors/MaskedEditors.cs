// Stand-in for the Infragistics library (Infragistics.Win.UltraWinEditors masked editors), which can't be had here:
// numeric and date editors over a WinForms MaskedTextBox that apply the project's input masks.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinMaskedEdit;

namespace Infragistics.Win.UltraWinEditors
{
    public enum NumericType { Integer = 0, Double, Decimal }
    public enum SpinButtonDisplayStyle { None = 0, OnRight, OnLeft }

    /// <summary>An editor that applies an input mask: numeric masks format the number on leaving, others become a MaskedTextBox mask.</summary>
    public abstract class UltraWinEditorMaskedControlBase : TextEditorControlBase
    {
        private string maskInput = string.Empty;
        private object lastValue;
        private bool nullable = true;

        protected UltraWinEditorMaskedControlBase() : base(new MaskedTextBox { BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D, HidePromptOnLeave = true })
        {
            Box.KeyPress += (s, e) => FilterNumericKey(e);
            Box.Leave += (s, e) => Reformat();
        }

        protected MaskedTextBox Box { get { return (MaskedTextBox)TextBox; } }
        protected CultureInfo Culture { get { return FormatProvider as CultureInfo ?? CultureInfo.CurrentCulture; } }

        public IFormatProvider FormatProvider { get; set; }
        public string FormatString { get; set; }
        public MaskMode DataMode { get; set; }
        public MaskMode DisplayMode { get; set; }
        public MaskMode ClipMode { get; set; }
        /// <summary>The prompt shown in empty places; one the text box refuses (such as a space) leaves its default.</summary>
        public char PromptChar
        {
            get { return Box.PromptChar; }
            set
            {
                if (value == '\0') return;
                try { Box.PromptChar = value; }
                catch (ArgumentException) { }
            }
        }
        public bool Nullable { get { return nullable; } set { nullable = value; } }
        public SpinButtonDisplayStyle SpinButtonDisplayStyle { get; set; }
        public bool AutoSelect { get; set; }
        public MaskedEditTabNavigation TabNavigation { get; set; }

        /// <summary>The mask; an empty mask gives the editor's default.</summary>
        public string MaskInput
        {
            get { return maskInput; }
            set
            {
                object v = Value;
                maskInput = value ?? string.Empty;
                Box.Mask = IsNumericMask ? string.Empty : MaskUtil.ToMaskedTextBoxMask(EffectiveMask);
                Value = v;
            }
        }

        /// <summary>The mask in force (MaskInput or the editor's default).</summary>
        protected string EffectiveMask { get { return string.IsNullOrEmpty(maskInput) ? DefaultMask : maskInput; } }
        protected abstract string DefaultMask { get; }
        /// <summary>
        /// A number mask: digit places with a sign, group or decimal mark, or plain digit places on an editor of numbers.
        /// Plain digit places on a text editor ("nnnn") keep the digits as typed, leading zeros included.
        /// </summary>
        protected bool IsNumericMask
        {
            get
            {
                string m = EffectiveMask;
                if (!MaskUtil.IsNumeric(m)) return false;
                return EditsNumbers || m.IndexOfAny(new[] { ',', '.', '-', '{' }) >= 0;
            }
        }

        /// <summary>Whether the editor's value is a number (numeric editors) rather than text.</summary>
        protected virtual bool EditsNumbers { get { return true; } }

        /// <summary>Raises ValueChanged only when the typed value really changes.</summary>
        protected override void OnInnerTextChanged()
        {
            object v = Value;
            if (!Equals(v, lastValue)) { lastValue = v; OnValueChanged(EventArgs.Empty); }
        }

        /// <summary>Typing into a numeric mask: digits, one decimal mark (if the mask has decimals), a sign (if it allows one).</summary>
        private void FilterNumericKey(KeyPressEventArgs e)
        {
            if (!IsNumericMask || char.IsControl(e.KeyChar)) return;
            int intDigits, decimals; bool grouped, signed;
            MaskUtil.NumberShape(EffectiveMask, out intDigits, out decimals, out grouped, out signed);
            string dec = Culture.NumberFormat.NumberDecimalSeparator;
            if (char.IsDigit(e.KeyChar)) return;
            if (decimals > 0 && e.KeyChar.ToString() == dec && Box.Text.IndexOf(dec, StringComparison.Ordinal) < 0) return;
            if (signed && e.KeyChar == '-' && Box.SelectionStart == 0 && !Box.Text.StartsWith("-")) return;
            e.Handled = true;
        }

        private void Reformat()
        {
            if (IsNumericMask) Value = Value;
        }

        /// <summary>The number in the box, or null.</summary>
        protected decimal? NumberValue { get { return MaskUtil.ParseNumber(Box.Text, Culture); } }

        protected void SetNumber(object value)
        {
            Text = value == null || value is DBNull ? string.Empty : MaskUtil.FormatNumber(value, EffectiveMask, Culture);
        }

        /// <summary>The text without literals and prompts (literal masks) as the data modes ask.</summary>
        protected string TextFor(MaskMode mode)
        {
            if (IsNumericMask || Box.Mask.Length == 0) return mode == MaskMode.Raw && IsNumericMask ? Box.Text.Replace(Culture.NumberFormat.NumberGroupSeparator, string.Empty) : Box.Text;
            Box.TextMaskFormat = mode == MaskMode.Raw ? MaskFormat.ExcludePromptAndLiterals
                : mode == MaskMode.IncludePromptChars ? MaskFormat.IncludePrompt
                : mode == MaskMode.IncludeBoth ? MaskFormat.IncludePromptAndLiterals
                : MaskFormat.IncludeLiterals;
            string t = Box.Text;
            Box.TextMaskFormat = MaskFormat.IncludeLiterals;
            return t;
        }

        /// <summary>Whether the user typed nothing (prompts and literals only).</summary>
        protected bool IsEmptyInput
        {
            get
            {
                if (IsNumericMask || Box.Mask.Length == 0) return string.IsNullOrWhiteSpace(Box.Text);
                Box.TextMaskFormat = MaskFormat.ExcludePromptAndLiterals;
                bool empty = string.IsNullOrWhiteSpace(Box.Text);
                Box.TextMaskFormat = MaskFormat.IncludeLiterals;
                return empty;
            }
        }
    }

    public abstract class UltraNumericEditorBase : UltraWinEditorMaskedControlBase
    {
        /// <summary>A number editor is not nullable unless told so: empty reads as 0.</summary>
        protected UltraNumericEditorBase() { Nullable = false; }

        public NumericType NumericType { get; set; }
        public object MinValue { get; set; }
        public object MaxValue { get; set; }

        protected override string DefaultMask { get { return NumericType == NumericType.Integer ? "-nnnnnnnnn" : "-nnnnnnnnn.nn"; } }

        /// <summary>The number typed (Int32, Double or Decimal by NumericType, kept within MinValue/MaxValue), or null/0 when empty.</summary>
        public override object Value
        {
            get
            {
                decimal? n = NumberValue;
                if (n == null) return Nullable ? null : Convert(0m);
                decimal v = n.Value;
                decimal bound;
                if (MinValue != null && MaskUtil.TryToDecimal(MinValue, Culture, out bound) && v < bound) v = bound;
                if (MaxValue != null && MaskUtil.TryToDecimal(MaxValue, Culture, out bound) && v > bound) v = bound;
                return Convert(v);
            }
            set { SetNumber(value); }
        }

        private object Convert(decimal v)
        {
            switch (NumericType)
            {
                case NumericType.Double: return (double)v;
                case NumericType.Decimal: return v;
                default: return (int)Math.Round(v, MidpointRounding.AwayFromZero);
            }
        }
    }

    /// <summary>A number editor.</summary>
    public class UltraNumericEditor : UltraNumericEditorBase
    {
        public UltraNumericEditor() { Appearance.TextHAlign = HAlign.Right; MaskInput = string.Empty; }
        public new string NullText { get; set; }
    }

    /// <summary>A date (and time) editor with a drop-down calendar.</summary>
    public class UltraDateTimeEditor : UltraWinEditorMaskedControlBase
    {
        private readonly MonthCalendar calendar = new MonthCalendar { MaxSelectionCount = 1 };
        private readonly DropDownEditorButton dropButton = new DropDownEditorButton("DropDown");

        public UltraDateTimeEditor()
        {
            MaskInput = string.Empty;
            dropButton.Control = calendar;
            ButtonsRight.Add(dropButton);
            calendar.DateSelected += (s, e) => { Value = e.Start.Date; CloseEditorButtonDropDowns(); };
        }

        protected override string DefaultMask { get { return "dd/mm/yyyy"; } }

        public DateTime MinDate { get; set; } = DateTime.MinValue;
        public DateTime MaxDate { get; set; } = DateTime.MaxValue;
        public DropDownButtonDisplayStyle DropDownButtonDisplayStyle { get; set; }

        private string DateFormat { get { return MaskUtil.DateFormat(EffectiveMask); } }

        /// <summary>The date typed, or null when nothing (or no valid date) is typed.</summary>
        public override object Value
        {
            get
            {
                if (IsEmptyInput) return null;
                DateTime d;
                if (DateTime.TryParseExact(Box.Text, DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out d)) return d;
                return null;
            }
            set
            {
                if (value == null || value is DBNull || (value is string e && e.Trim().Length == 0)) { Text = string.Empty; return; }
                DateTime d;
                if (value is DateTime dt) d = dt;
                else if (!DateTime.TryParseExact(value.ToString(), DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out d))
                    d = System.Convert.ToDateTime(value, Culture);
                Text = d.ToString(DateFormat, CultureInfo.InvariantCulture);
            }
        }

        public DateTime DateTime
        {
            get { object v = Value; return v == null ? DateTime.Today : (DateTime)v; }
            set { Value = value; }
        }

        public DateTime? DateValue { get { return (DateTime?)Value; } }
    }

    public enum DropDownButtonDisplayStyle { Default = 0, Always, Never, OnMouseEnter }
}
