// Stand-in for the Infragistics library (Infragistics.Win.UltraWinMaskedEdit), which can't be had here:
// a masked editor that formats numbers and dates by the project's input masks.
using System;
using System.Globalization;
using Infragistics.Win.UltraWinEditors;

namespace Infragistics.Win.UltraWinMaskedEdit
{
    public enum MaskMode { Raw = 0, IncludeLiterals, IncludePromptChars, IncludeBoth, IncludeLiteralsWithPadding }
    public enum EditAsType { UseSpecifiedMask = 0, String, Integer, Double, Currency, Date, Time, DateTime }
    public enum MaskedEditTabNavigation { NextControl = 0, NextSection }
    public enum AutoFillDate { None = 0, Month, MonthAndYear }

    public class UltraMaskedEdit : UltraWinEditorMaskedControlBase
    {
        public UltraMaskedEdit() { MaskInput = string.Empty; }

        private EditAsType editAs;
        /// <summary>The kind of value edited; changing it re-applies the mask.</summary>
        public EditAsType EditAs { get { return editAs; } set { editAs = value; MaskInput = MaskInput; } }
        public AutoFillDate AutoFillDate { get; set; }
        public int NonAutoSizeHeight { get; set; }
        public string InputMask { get { return MaskInput; } set { MaskInput = value; } }

        protected override bool EditsNumbers { get { return EditAs == EditAsType.Integer || EditAs == EditAsType.Double || EditAs == EditAsType.Currency; } }

        protected override string DefaultMask { get { return EditAs == EditAsType.Date ? "dd/mm/yyyy" : string.Empty; } }

        /// <summary>The text shown, with literals (and prompts) as DisplayMode asks.</summary>
        public override string Text { get { return TextFor(DisplayMode == MaskMode.Raw ? MaskMode.IncludeLiterals : DisplayMode); } set { base.Text = value; } }

        /// <summary>
        /// String: the text as DataMode asks; numbers: Double/Integer; dates: DateTime. Setting formats the value by the mask.
        /// </summary>
        public override object Value
        {
            get
            {
                if (MaskUtil.IsDate(EffectiveMask) || EditAs == EditAsType.Date)
                {
                    if (IsEmptyInput) return null;
                    DateTime d;
                    return DateTime.TryParseExact(Box.Text, MaskUtil.DateFormat(EffectiveMask), CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out d) ? (object)d : null;
                }
                if (IsNumericMask && EditAs != EditAsType.String)
                {
                    decimal? n = NumberValue;
                    if (n == null) return null;
                    if (EditAs == EditAsType.Integer) return (int)n.Value;
                    if (EditAs == EditAsType.Currency) return n.Value;
                    return (double)n.Value;
                }
                return TextFor(DataMode);
            }
            set
            {
                if (IsNumericMask) { SetNumber(value); return; }
                if (value is DateTime d && MaskUtil.IsDate(EffectiveMask)) { base.Text = d.ToString(MaskUtil.DateFormat(EffectiveMask), CultureInfo.InvariantCulture); return; }
                base.Text = value == null || value is DBNull ? string.Empty : Convert.ToString(value, Culture);
            }
        }
    }
}
