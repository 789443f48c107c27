/*
 * Sets up Infragistics UltraGrid columns for money, percentages, coefficients, identifiers, phone
 * numbers, years and dates by setting each column's display format, input mask, value range,
 * alignment and style. Numeric formats start as a '#' pattern from GetStringFormatNumber, which
 * FormatTienHeSo turns into a format string and a matching mask after SetMacDinhTien applies
 * shared mask and alignment settings. The other Format helpers are presets over that path. The
 * date helpers share FixCoumnDateTime for alignment and mask modes. SetColumnByCauHinhCotGrid maps
 * a column configuration's type code onto these helpers.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;

namespace JALRERO.Frm.Utils
{
    public static partial class UIGridColumn
    {
        /// <summary>
        /// Attaches a value list to the named column of the given band, and only when the lookup
        /// returns a column. Otherwise it does nothing, so a missing column never raises an error
        /// here. The lookup runs twice: once for the check and once for the assignment.
        /// </summary>
        public static void CheckColumn_And_SetData(this UltraGrid ultraGrid, string nameCloumn, Infragistics.Win.ValueList valueList, int band = 0)
        {
            if (ultraGrid.CheckUltraGridColumn(band, nameCloumn) != null)
            {
                ultraGrid.CheckUltraGridColumn(band, nameCloumn).ValueList = valueList;
            }
        }

        public static void CheckColumn_And_SetDataCombox(UltraGrid ultraGrid, string nameCloumn, List<object> valueList, int band = 0)
        {
        }

        /// <summary>
        /// Same as the ValueList overload, but it uses an UltraCombo as the column's dropdown
        /// source.
        /// </summary>
        public static void CheckColumn_And_SetData(this UltraGrid ultraGrid, string nameCloumn, UltraCombo ultraCombo, int band = 0)
        {
            if (ultraGrid.CheckUltraGridColumn(band, nameCloumn) != null)
            {
                ultraGrid.CheckUltraGridColumn(band, nameCloumn).ValueList = ultraCombo;
            }
        }

        /// <summary>
        /// Builds a .NET custom numeric pattern with doDaiTuNhien integer '#' digits grouped by
        /// thousands, plus doDaiThapPhan decimal digits after a point. For example, (4, 2) gives
        /// "#,###.##" and (15, 0) gives "###,###,###,###,###". An integer length of 0 or less still
        /// yields a single "#". A decimal length of 0 or less adds no point.
        /// </summary>
        public static string GetStringFormatNumber(int doDaiTuNhien = 1, int doDaiThapPhan = 0)
        {
            string result = "#";
            // The seed "#" already accounts for one digit, so the loop adds only the remaining
            // ones.
            doDaiTuNhien--;
            while (doDaiTuNhien > 0)
            {
                // Commas are left out of the count, so a comma goes in front each time three
                // digits have built up. This groups the digits from the right, as thousands
                // grouping needs.
                if (result.Count(x => x != ',') % 3 == 0)
                {
                    result = "," + result;
                }
                result = "#" + result;
                doDaiTuNhien--;
            }

            if (doDaiThapPhan > 0)
            {
                result = result + ".";
            }
            while (doDaiThapPhan > 0)
            {
                result = result + "#";
                doDaiThapPhan--;
            }
            return result;
        }

        /// <summary>
        /// Applies the mask and alignment settings shared by every numeric column. An argument of
        /// -1 means "no limit" and leaves that bound unset.
        /// </summary>
        private static void SetMacDinhTien(ref UltraGridColumn column, double maxValue, double minValue)
        {
            column.MaskDataMode = MaskMode.IncludeLiterals;
            column.MaskDisplayMode = MaskMode.IncludeBoth;
            column.MaskClipMode = MaskMode.IncludeLiterals;
            // This is true whenever maxValue is not -1. FormatTien and FormatTienThapPhan pass -1,
            // so they get no upper bound, while percentages get 100 and coefficients get 10.
            if (Math.Abs(maxValue - -1) > 0)
            {
                column.MaxValue = maxValue;
            }
            // When minValue is not -1, the minimum is set to zero and not to minValue.
            // FormatTienHeSo passes 0, so every column formatted through it gets a minimum of
            // zero.
            if (Math.Abs(minValue - -1) > 0)
            {
                column.MinValue = 0;
            }
            // The prompt '_' marks empty positions while editing. The pad ' ' fills empty
            // positions outside editing.
            column.PadChar = ' ';
            column.PromptChar = '_';
            column.CellMultiLine = DefaultableBoolean.False;
            column.CellAppearance.TextHAlign = HAlign.Right;
            column.CellAppearance.TextVAlign = VAlign.Middle;
        }

        /// <summary>
        /// Builds the numeric pattern, applies the shared mask settings, and then sets the display
        /// format and input mask from that one pattern, so display and entry always agree on digit
        /// counts.
        /// </summary>
        public static void FormatTienHeSo(this UltraGridColumn ultraGridColumn, int doDaiTuNhien = 1, int doDaiThapPhan = 0, double maxValue = -1)
        {
            string fm2 = GetStringFormatNumber(doDaiTuNhien, doDaiThapPhan);
            SetMacDinhTien(ref ultraGridColumn, maxValue, 0);
            // Uses the three .NET format sections positive;negative;zero. For (4, 2) this is
            // "#,###.##;-#,###.##;0", so a zero shows as "0" and not as an empty string, which the
            // '#' pattern alone would give.
            ultraGridColumn.Format = fm2 + ";-" + fm2 + ";0";
            // Swaps each '#' for the mask digit 'n' and puts a leading '-' in front so a sign can
            // be typed. For (4, 2) the mask is "-n,nnn.nn".
            ultraGridColumn.MaskInput = "-" + fm2.Replace('#', 'n').Replace('0', 'n');
        }

        /// <summary>Money: whole numbers grouped by thousands.</summary>
        public static void FormatTien(this UltraGridColumn ultraGridColumn)
        {
            // Gives up to 15 integer digits and no decimals. The default maxValue of -1 leaves no
            // upper bound.
            ultraGridColumn.FormatTienHeSo(15, 0);
        }

        /// <summary>Percentage: up to 100.</summary>
        public static void FormatPhanTram(this UltraGridColumn ultraGridColumn, int doDaiTuNhien = 3, int doDaiThapPhan = 0)
        {
            // The upper bound is fixed at 100. The default (3, 0) gives the pattern "###" and the
            // mask "-nnn".
            ultraGridColumn.FormatTienHeSo(doDaiTuNhien, doDaiThapPhan, 100);
        }

        public static void FormatTienThapPhan(this UltraGridColumn ultraGridColumn)
        {
            // Gives 15 integer digits and 3 decimals, with no upper bound:
            // "###,###,###,###,###.###".
            ultraGridColumn.FormatTienHeSo(15, 3);
        }

        /// <summary>
        /// The upper bound is fixed at 10. The defaults (2, 4) give "##.####" and the mask
        /// "-nn.nnnn".
        /// </summary>
        public static void FormatHeSo(this UltraGridColumn ultraGridColumn, int doDaiTuNhien = 2, int doDaiThapPhan = 4)
        {
            ultraGridColumn.FormatTienHeSo(doDaiTuNhien, doDaiThapPhan, 10);
        }

        /// <summary>
        /// Clears any numeric format so the value is shown through the fixed "##-##" mask. With
        /// MaskDataMode IncludeLiterals, the dash is stored with the value.
        /// </summary>
        public static void FormatMobile(this UltraGridColumn ultraGridColumn)
        {
            ultraGridColumn.Format = "";
            ultraGridColumn.MaskDataMode = MaskMode.IncludeLiterals;
            ultraGridColumn.MaskDisplayMode = MaskMode.IncludeBoth;
            ultraGridColumn.PadChar = ' ';
            ultraGridColumn.MaskInput = "##-##";
            ultraGridColumn.MaskClipMode = MaskMode.IncludeLiterals;
            ultraGridColumn.CellAppearance.TextHAlign = HAlign.Right;
        }

        /// <summary>
        /// The mask allows 15 characters but MaxLength caps the value at 10. With MaskDataMode Raw,
        /// the stored value carries only the typed characters and no literals or prompts.
        /// </summary>
        public static void FormatSoSoJALRERO(this UltraGridColumn column)
        {
            column.MaskDisplayMode = MaskMode.IncludeBoth;
            column.PadChar = ' ';
            column.MaskInput = "###############";
            column.MaskClipMode = MaskMode.IncludeLiterals;
            column.MaskDataMode = MaskMode.Raw;
            column.CellAppearance.TextHAlign = HAlign.Right;
            column.PromptChar = '_';
            column.MaxLength = 10;
            column.Format = "##############";
        }

        /// <summary>
        /// Has the same settings as FormatSoSoJALRERO except the prompt character, which is left at
        /// the column's existing setting.
        /// </summary>
        public static void FormatSoSoBaoHiem(this UltraGridColumn ultraGridColumn)
        {
            ultraGridColumn.MaskDataMode = MaskMode.Raw;
            ultraGridColumn.MaskDisplayMode = MaskMode.IncludeBoth;
            ultraGridColumn.PadChar = ' ';
            ultraGridColumn.MaskInput = "###############";
            ultraGridColumn.MaskClipMode = MaskMode.IncludeLiterals;
            ultraGridColumn.CellAppearance.TextHAlign = HAlign.Right;
            ultraGridColumn.MaxLength = 10;
            ultraGridColumn.Format = "##############";
        }

        /// <summary>
        /// Uses a non-negative integer spin style with a 19-position mask and a MaxLength of 20.
        /// IncludeBoth in both data and display modes keeps literals and prompt characters in the
        /// value.
        /// </summary>
        public static void FormatCMND(this UltraGridColumn ultraGridColumn)
        {
            ultraGridColumn.MaskDataMode = MaskMode.IncludeBoth;
            ultraGridColumn.MaskDisplayMode = MaskMode.IncludeBoth;
            ultraGridColumn.PadChar = ' ';
            ultraGridColumn.MaxLength = 20;
            ultraGridColumn.Style = ColumnStyle.IntegerNonNegativeWithSpin;
            ultraGridColumn.Format = "";
            ultraGridColumn.MaskInput = "!******************";
            ultraGridColumn.MaskClipMode = MaskMode.IncludeLiterals;
            ultraGridColumn.CellAppearance.TextHAlign = HAlign.Right;
        }

        /// <summary>
        /// Shared tail for the date columns. It sets the 1900-01-01 floor, centring and
        /// literal-including mask modes, but sets no Format or MaskInput, so callers must set those
        /// themselves. SetColumnByCauHinhCotGrid sets them before the call.
        /// </summary>
        public static void FixCoumnDateTime(this UltraGridColumn ultraGridColumn)
        {
            ultraGridColumn.MinValue = new System.DateTime(1900, 1, 1);
            ultraGridColumn.CellAppearance.TextHAlign = HAlign.Center;
            ultraGridColumn.CellAppearance.TextVAlign = VAlign.Middle;
            ultraGridColumn.ShowCalculatingText = DefaultableBoolean.False;
            ultraGridColumn.MaskDisplayMode = MaskMode.IncludeLiterals;
            ultraGridColumn.MaskDataMode = MaskMode.IncludeLiterals;
            ultraGridColumn.MaskClipMode = MaskMode.IncludeLiterals;
            ultraGridColumn.PadChar = ' ';
        }

        public static void FixColumnDate(this UltraGridColumn ultraGridColumn)
        {
            ultraGridColumn.MinValue = new System.DateTime(1900, 1, 1);
            // The ceiling is computed from the clock when this method runs and is not refreshed
            // afterwards. A column set up today accepts dates up to ten years from today.
            ultraGridColumn.MaxValue = DateTime.Now.AddYears(10);
            // In the .NET format string "MM" means month and "mm" means minutes, so the display
            // format and the lowercase mask are written differently even though both describe
            // day/month/year.
            ultraGridColumn.Format = "dd/MM/yyyy";
            ultraGridColumn.MaskInput = "dd/mm/yyyy";
            ultraGridColumn.CellAppearance.TextHAlign = HAlign.Center;
            ultraGridColumn.CellAppearance.TextVAlign = VAlign.Middle;
            ultraGridColumn.ShowCalculatingText = DefaultableBoolean.True;
            ultraGridColumn.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.OnCellActivate;
            // Uses the "vi-VI" culture to format the column's values.
            ultraGridColumn.FormatInfo = System.Globalization.CultureInfo.CreateSpecificCulture("vi-VI");
            ultraGridColumn.MaskDisplayMode = MaskMode.IncludeLiterals;
            ultraGridColumn.MaskDataMode = MaskMode.IncludeLiterals;
            ultraGridColumn.MaskClipMode = MaskMode.IncludeLiterals;
        }

        public static void FixColumnDateTime(this UltraGridColumn ultraGridColumn)
        {
            ultraGridColumn.MinValue = new System.DateTime(1900, 1, 1);
            ultraGridColumn.MaxValue = DateTime.Now.AddYears(10);
            // Uses 24-hour "HH" for display. The mask uses lowercase "hh:mm:ss" for the time part.
            ultraGridColumn.Format = "dd/MM/yyyy HH:mm:ss";
            ultraGridColumn.MaskInput = "dd/mm/yyyy hh:mm:ss";
            ultraGridColumn.CellAppearance.TextHAlign = HAlign.Center;
            ultraGridColumn.CellAppearance.TextVAlign = VAlign.Middle;
            ultraGridColumn.ShowCalculatingText = DefaultableBoolean.True;
            ultraGridColumn.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.OnCellActivate;
            ultraGridColumn.FormatInfo = System.Globalization.CultureInfo.CreateSpecificCulture("vi-VI");
            ultraGridColumn.MaskDisplayMode = MaskMode.IncludeLiterals;
            ultraGridColumn.MaskClipMode = MaskMode.IncludeLiterals;
            ultraGridColumn.MaskDataMode = MaskMode.IncludeLiterals;
        }

        public static void FixColumnMonthYear(this UltraGridColumn ultraGridColumn)
        {
            ultraGridColumn.MinValue = new System.DateTime(1900, 1, 1);
            ultraGridColumn.MaxValue = DateTime.Now.AddYears(10);
            ultraGridColumn.Format = "MM/yyyy";
            ultraGridColumn.MaskInput = "mm/yyyy";
            ultraGridColumn.FormatInfo = System.Globalization.CultureInfo.CreateSpecificCulture("vi-VI");
            // Called after the range and culture are set. It sets MinValue again to the same 1900
            // date and leaves MaxValue, Format and MaskInput as they are.
            ultraGridColumn.FixCoumnDateTime();
            // Set after FixCoumnDateTime so the dropdown button shows only on the active cell.
            ultraGridColumn.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.OnCellActivate;
        }

        public static void FixColumnYear(this UltraGridColumn ultraGridColumn)
        {
            ultraGridColumn.CellAppearance.TextHAlign = HAlign.Right;
            // The range is a plain year number and not a DateTime, from 1900 up to the current
            // year at the time of the call. Later years are rejected.
            ultraGridColumn.MinValue = 1900;
            ultraGridColumn.MaxValue = DateTime.Now.Year;
            ultraGridColumn.Format = "";
            ultraGridColumn.MaskInput = "yyyy";
            ultraGridColumn.FormatInfo = System.Globalization.CultureInfo.CreateSpecificCulture("vi-VI");
            ultraGridColumn.PadChar = ' ';
            ultraGridColumn.MaskDataMode = MaskMode.IncludeBoth;
            ultraGridColumn.MaskDisplayMode = MaskMode.IncludeBoth;
            ultraGridColumn.MaskClipMode = MaskMode.IncludeLiterals;
        }

        /// <summary>
        /// Casts the configuration's LoaiCot code to ELoaiGridColumn and applies the matching
        /// preset. Only the Default, Int, Button and Double cases read further fields from the
        /// configuration. Unknown codes, ParentGroup and TyLeDong leave the column unchanged.
        /// </summary>
        public static void SetColumnByCauHinhCotGrid(this UltraGridColumn ultraGridColumn, CauHinhCotGrid cauHinhCotInfo)
        {
            JALRERO.Enum.ELoaiGridColumn loaiCauHinhCot;
            switch (loaiCauHinhCot = (JALRERO.Enum.ELoaiGridColumn)cauHinhCotInfo.LoaiCot)
            {
                case JALRERO.Enum.ELoaiGridColumn.ParentGroup:
                case JALRERO.Enum.ELoaiGridColumn.TyLeDong:
                    break;
                case JALRERO.Enum.ELoaiGridColumn.Default:
                    ultraGridColumn.Style = ColumnStyle.Default;
                    // Length and value limits come straight from the configuration record, with no
                    // defaults filled in.
                    ultraGridColumn.MaxLength = cauHinhCotInfo.Maxleng;
                    ultraGridColumn.MinLength = cauHinhCotInfo.MinLength;
                    ultraGridColumn.MinValue = cauHinhCotInfo.MinValue;
                    ultraGridColumn.MaxValue = cauHinhCotInfo.MaxValue;
                    break;
                case JALRERO.Enum.ELoaiGridColumn.Tien:
                    ultraGridColumn.FormatTien();
                    break;
                case JALRERO.Enum.ELoaiGridColumn.Int:
                    ultraGridColumn.Style = ColumnStyle.IntegerPositive;
                    ultraGridColumn.MaxValue = cauHinhCotInfo.MaxValue;
                    ultraGridColumn.MinValue = cauHinhCotInfo.MinValue;
                    break;
                case JALRERO.Enum.ELoaiGridColumn.Date:
                    // Format and mask must be set before FixCoumnDateTime, because that helper
                    // sets only alignment, mask modes and the floor.
                    ultraGridColumn.Format = "dd/MM/yyyy";
                    ultraGridColumn.MaskInput = "dd/mm/yyyy";
                    ultraGridColumn.FixCoumnDateTime();
                    ultraGridColumn.MinValue = new System.DateTime(1900, 1, 1);
                    break;
                case JALRERO.Enum.ELoaiGridColumn.DateTime:
                    ultraGridColumn.Format = "dd/MM/yyyy HH:mm:ss";
                    ultraGridColumn.MaskInput = "dd/mm/yyyy hh:mm:ss";
                    ultraGridColumn.FixCoumnDateTime();
                    ultraGridColumn.MinValue = new System.DateTime(1900, 1, 1);
                    break;
                case JALRERO.Enum.ELoaiGridColumn.DateSelect:
                    // The Date style adds a calendar dropdown on top of the same day/month/year
                    // mask as the plain Date case.
                    ultraGridColumn.Style = ColumnStyle.Date;
                    ultraGridColumn.Format = "dd/MM/yyyy";
                    ultraGridColumn.MaskInput = "dd/mm/yyyy";
                    ultraGridColumn.FixCoumnDateTime();
                    ultraGridColumn.MinValue = new System.DateTime(1900, 1, 1);
                    break;
                case JALRERO.Enum.ELoaiGridColumn.ButtonEdit:
                    ultraGridColumn.Style = ColumnStyle.Button;
                    // Clears any image so the button shows the cell text. NoEdit stops typing in
                    // the cell while the button can still be clicked.
                    ultraGridColumn.CellButtonAppearance.Image = null;
                    ultraGridColumn.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.OnCellActivate;
                    ultraGridColumn.CellActivation = Activation.NoEdit;
                    break;
                case JALRERO.Enum.ELoaiGridColumn.Button:
                    ultraGridColumn.Style = ColumnStyle.Button;
                    ultraGridColumn.CellButtonAppearance.Image = null;
                    // Unlike ButtonEdit, the button is drawn on every row. The configuration's Tag
                    // is copied onto the column for later use by whoever handles the button.
                    ultraGridColumn.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
                    ultraGridColumn.CellActivation = Activation.NoEdit;
                    ultraGridColumn.CellButtonAppearance.ImageHAlign = HAlign.Center;
                    ultraGridColumn.CellButtonAppearance.ImageVAlign = VAlign.Middle;
                    ultraGridColumn.Tag = cauHinhCotInfo.Tag;
                    break;
                case JALRERO.Enum.ELoaiGridColumn.CheckBox:
                    ultraGridColumn.Style = ColumnStyle.CheckBox;
                    break;
                case JALRERO.Enum.ELoaiGridColumn.Url:
                    ultraGridColumn.Style = ColumnStyle.URL;
                    ultraGridColumn.CellButtonAppearance.Image = null;
                    ultraGridColumn.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
                    ultraGridColumn.CellActivation = Activation.NoEdit;
                    break;
                case JALRERO.Enum.ELoaiGridColumn.Year:
                    ultraGridColumn.FixColumnYear();
                    break;
                case JALRERO.Enum.ELoaiGridColumn.MonthYear:
                    ultraGridColumn.FixColumnMonthYear();
                    break;
                case JALRERO.Enum.ELoaiGridColumn.NgayThangNamGioPhut:
                    // Puts the time first and the date second, as in "14:30 25/12/2024". The mask
                    // follows the same order.
                    ultraGridColumn.Format = "HH:mm dd/MM/yyyy";
                    ultraGridColumn.MaskInput = "hh:mm dd/mm/yyyy";
                    ultraGridColumn.FixCoumnDateTime();
                    ultraGridColumn.MinValue = new System.DateTime(1900, 1, 1);
                    break;
                case JALRERO.Enum.ELoaiGridColumn.ThangNamDangText:
                    // Stored as text with literals, so the slash is kept. The mask "nn/nnnn" takes
                    // two digits of month and four of year.
                    ultraGridColumn.MaxLength = 10;
                    ultraGridColumn.Format = "M/yyyy";
                    ultraGridColumn.MaskInput = "nn/nnnn";
                    ultraGridColumn.MaskClipMode = MaskMode.IncludeLiterals;
                    ultraGridColumn.MaskDisplayMode = MaskMode.IncludeLiterals;
                    ultraGridColumn.MaskDataMode = MaskMode.IncludeLiterals;
                    ultraGridColumn.PadChar = ' ';
                    ultraGridColumn.CellAppearance.TextHAlign = HAlign.Right;
                    ultraGridColumn.CellAppearance.TextVAlign = VAlign.Middle;
                    break;
                case JALRERO.Enum.ELoaiGridColumn.SoTheDRAROLOR:
                    ultraGridColumn.MaxLength = 15;
                    ultraGridColumn.CellAppearance.TextHAlign = HAlign.Right;
                    ultraGridColumn.CellAppearance.TextVAlign = VAlign.Middle;
                    break;
                case JALRERO.Enum.ELoaiGridColumn.SoDT:
                    // FormatMobile already aligns the text to the right. Only the vertical
                    // centring is new here.
                    ultraGridColumn.FormatMobile();
                    ultraGridColumn.CellAppearance.TextHAlign = HAlign.Right;
                    ultraGridColumn.CellAppearance.TextVAlign = VAlign.Middle;
                    break;
                case JALRERO.Enum.ELoaiGridColumn.HeSo:
                    ultraGridColumn.FormatHeSo();
                    break;
                case JALRERO.Enum.ELoaiGridColumn.TienHeSo:
                    // This maps to money with three decimals: 15 integer digits, no upper bound,
                    // minimum zero.
                    ultraGridColumn.FormatTienThapPhan();
                    break;
                case JALRERO.Enum.ELoaiGridColumn.SoSoJALRERO:
                    ultraGridColumn.FormatSoSoJALRERO();
                    ultraGridColumn.CellAppearance.TextHAlign = HAlign.Right;
                    ultraGridColumn.CellAppearance.TextVAlign = VAlign.Middle;
                    break;
                case JALRERO.Enum.ELoaiGridColumn.PhanTramCoHeSo:
                    // Percentage with three decimals, "###.###", capped at 100. PhanTram below
                    // uses the same cap with whole numbers only.
                    ultraGridColumn.FormatPhanTram(3, 3);
                    break;
                case JALRERO.Enum.ELoaiGridColumn.PhanTram:
                    ultraGridColumn.FormatPhanTram(3, 0);
                    break;
                case JALRERO.Enum.ELoaiGridColumn.HeSo_2_2:
                    // Coefficient "##.##" capped at 10, narrower than the four-decimal default of
                    // HeSo.
                    ultraGridColumn.FormatHeSo(2, 2);
                    break;
                case JALRERO.Enum.ELoaiGridColumn.Double:
                    ultraGridColumn.Style = ColumnStyle.DoubleNonNegativeWithSpin;
                    // With Nullable.Nothing, an emptied cell is stored as a null value. The range
                    // comes from the configuration.
                    ultraGridColumn.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;
                    ultraGridColumn.MaxValue = cauHinhCotInfo.MaxValue;
                    ultraGridColumn.MinValue = cauHinhCotInfo.MinValue;
                    break;
                default:
                    // Unmatched codes return without touching the column.
                    return;
            }
        }
    }
}
