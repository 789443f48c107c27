/*
 * Extension methods that set up Infragistics UltraGrid columns for particular kinds of data:
 * grouped numbers, coefficients, phone and document numbers, dates, month-year and year values.
 * Numeric columns flow through GetStringFormatNumber, which builds a pattern. FormatTienHeSo turns
 * that pattern into both a display Format and a MaskInput, and FixTextAlignReverseNumber then
 * applies mask modes, limits and right alignment. Date-like columns set their own Format and
 * MaskInput first and then share FixCoumnDateTime for alignment and mask modes.
 * SetColumnByCauHinhCotGrid maps a configured column-type code onto one of these helpers. Each
 * configuring method mutates the column it receives, so a later call overwrites properties set by
 * an earlier one.
 */
using System;
using System.Linq;

namespace JALRERO.SignOffline.Utils
{
    public static partial class UIGridColumn
    {

        /// <summary>
        /// Builds a .NET custom numeric pattern of '#' placeholders with a comma every three
        /// integer digits and an optional fractional part. For example, (4, 0) gives "#,###", (2,
        /// 4) gives "##.####" and (15, 3) gives "###,###,###,###,###.###". The result never
        /// contains '0', and it always has at least one '#'.
        /// </summary>
        public static string GetStringFormatNumber(int doDaiTuNhien = 1, int doDaiThapPhan = 0)
        {
            string format;

            format = "#";
            // The pre-decrement means the single '#' above already counts as one digit, so
            // doDaiTuNhien of 1, 0 or any negative value skips the loop and leaves "#". For a
            // value of 4, the loop runs 3 times.
            while (--doDaiTuNhien > 0)
            {
                // Commas are excluded from the count so that grouping follows digits only. When
                // the digits already placed reach 3, 6, 9 and so on, a comma is prepended before
                // the next '#', producing "#,###" rather than "####".
                if ((format.Count(c => c != ',')) % 3 == 0)
                    format = "," + format;

                format = "#" + format;
            }

            // Zero or a negative decimal length yields no point at all, so the column shows whole
            // numbers only.
            if (doDaiThapPhan > 0)
            {
                format = format + ".";
                // Post-decrement appends exactly doDaiThapPhan '#' characters. For example, 3
                // gives ".###".
                while (doDaiThapPhan-- > 0)
                    format = format + "#";
            }

            return format;
        }

        /// <summary>
        /// Applies the mask modes, limits and alignment shared by the numeric formats. The column
        /// is a reference type, so the ref parameter only lets the method reassign the caller's
        /// variable, which it never does. The value -1 acts as a "leave unset" marker for both
        /// limits.
        /// </summary>
        private static void FixTextAlignReverseNumber(ref Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn, double maxValue, double minValue)
        {
            // Literals stay in the stored value, display shows both prompts and literals, and
            // clipboard copies include literals.
            ultraGridColumn.MaskDataMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;
            ultraGridColumn.MaskClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            // When maxValue is -1, which is the FormatTienHeSo default, the column keeps whatever
            // MaxValue it already had.
            if (maxValue != -1)
                ultraGridColumn.MaxValue = maxValue;
            // FormatTienHeSo always passes 0 here, so every column it configures gets a minimum of
            // 0.
            if (minValue != -1)
                ultraGridColumn.MinValue = 0;
            ultraGridColumn.PadChar = ' ';
            ultraGridColumn.PromptChar = '_';
            ultraGridColumn.CellMultiLine = Infragistics.Win.DefaultableBoolean.False;
            // Numbers are right-aligned so that digits line up by place value.
            ultraGridColumn.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            ultraGridColumn.CellAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
        }

        /// <summary>
        /// Formats a money or coefficient column from digit counts. Negative values display in
        /// parentheses through the second format section, and the same pattern becomes the input
        /// mask. For example, (2, 4, 10) gives Format "##.####;(##.####)", MaskInput "cnn.nnnn",
        /// MaxValue 10 and MinValue 0.
        /// </summary>
        public static void FormatTienHeSo(this Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn, int doDaiTuNhien = 1, int doDaiThapPhan = 0, double maxValue = -1)
        {
            string format = GetStringFormatNumber(doDaiTuNhien, doDaiThapPhan);
            // In a .NET custom format, the part after ';' applies to negative numbers and drops
            // the minus sign, so -5 shows as "(5)".
            ultraGridColumn.Format = format + ";(" + format + ")";
            // Each digit placeholder becomes 'n' while commas and the point stay in place. The
            // replacement of '0' never matches, because the pattern contains no zeros.
            ultraGridColumn.MaskInput = "c" + format.Replace("#", "n").Replace("0", "n");
            // The 0 passed as minValue is not -1, so the minimum is set to 0.
            FixTextAlignReverseNumber(ref ultraGridColumn, maxValue, 0);
        }

        /// <summary>
        /// Configures a wide decimal column with 15 integer digits and 3 decimals: Format
        /// "###,###,###,###,###.###" with no MaxValue set.
        /// </summary>
        public static void FormatTienThapPhan(this Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn)
        {
            ultraGridColumn.FormatTienHeSo(doDaiTuNhien: 15, doDaiThapPhan: 3);
        }

        /// <summary>
        /// Configures a coefficient column capped at 10. The default (2, 4) allows values such as
        /// 9.1234 and shows them as "##.####".
        /// </summary>
        public static void FormatHeSo(this Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn, int doDaiTuNhien = 2,  int doDaiThapPhan = 4)
        {
            ultraGridColumn.FormatTienHeSo(doDaiTuNhien: doDaiTuNhien, doDaiThapPhan: doDaiThapPhan, maxValue: 10);
        }
        /// <summary>
        /// Configures a right-aligned integer spin column with a grouped phone-style mask. Format
        /// "0" shows the bare integer without grouping when the cell is not being edited.
        /// </summary>
        public static void FormatMobile(this Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn)
        {
            ultraGridColumn.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            ultraGridColumn.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.IntegerWithSpin;
            ultraGridColumn.Format = "0";
            ultraGridColumn.MaskDataMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            // The doubled backslashes in the C# literal reach the mask as single backslashes
            // before each parenthesis.
            ultraGridColumn.MaskInput = "cnnn \\(nnn\\) nnn-nnnn";
            ultraGridColumn.PadChar = ' ';
            ultraGridColumn.MaskClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;
        }

        /// <summary>
        /// Configures a dotted number column. The Format and MaskInput strings are used as they
        /// stand.
        /// </summary>
        public static void FormatSoSoJALRERO(this Infragistics.Win.UltraWinGrid.UltraGridColumn column)
        {
            column.MaxLength = 10;
            column.Format = "SO_SO_FORMAT";
            column.MaskInput = "nnn.nnn.nnn.nn";
            column.PadChar = ' ';
            column.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right; 
            // Raw data mode stores only the typed characters without the dots, while display mode
            // still shows the dots and prompts.
            column.MaskDataMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            column.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;
            column.MaskClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            column.PromptChar = '_';
        }

        /// <summary>
        /// Configures a dashed number column in the same way as FormatSoSoJALRERO: raw stored
        /// value, literals shown, and right alignment.
        /// </summary>
        public static void FormatSoSoBaoHiem(this Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn)
        {
            ultraGridColumn.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            ultraGridColumn.Format = "SO_SO_BAO_HIEM_FORMAT";
            ultraGridColumn.MaskInput = "n-nnnn-nnn-nnn";
            ultraGridColumn.PadChar = ' ';
            ultraGridColumn.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;
            ultraGridColumn.MaskDataMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            ultraGridColumn.MaskClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn.MaxLength = 10;
        }

        /// <summary>
        /// Configures a right-aligned integer spin column that accepts up to 15 digits through the
        /// mask, with MaxLength 20.
        /// </summary>
        public static void FormatCMND(this Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn)
        {
            ultraGridColumn.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            ultraGridColumn.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.IntegerWithSpin;
            ultraGridColumn.Format = "0";
            ultraGridColumn.MaskInput = "nnnnnnnnnnnnnnn";
            ultraGridColumn.PadChar = ' ';
            // Unlike the dashed and dotted formats, the stored value here includes both literals
            // and prompt characters.
            ultraGridColumn.MaskDataMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;
            ultraGridColumn.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;
            ultraGridColumn.MaskClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn.MaxLength = 20;
        }

        /// <summary>
        /// Applies the alignment and mask modes shared by date-like columns. It sets no Format or
        /// MaskInput, so callers assign those themselves, as FixColumnMonthYear and the Date case
        /// of SetColumnByCauHinhCotGrid do.
        /// </summary>
        public static void FixCoumnDateTime(this Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn)
        {
            ultraGridColumn.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            ultraGridColumn.MaskClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn.MaskDataMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn.ShowCalculatingText = Infragistics.Win.DefaultableBoolean.False;
            ultraGridColumn.PadChar = ' ';
            ultraGridColumn.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn.CellAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
        }

        /// <summary>
        /// Configures a full date column with vi-VN culture and a day/month/year mask. It repeats
        /// the FixCoumnDateTime settings inline, but sets ShowCalculatingText to True where that
        /// helper sets False.
        /// </summary>
        public static void FixColumnDate(this Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn)
        {
            ultraGridColumn.Format = "dd/MM/yyyy";
            ultraGridColumn.FormatInfo = System.Globalization.CultureInfo.CreateSpecificCulture("vi-VN");
            ultraGridColumn.MaskInput = "{LOC}dd/mm/yyyy";
            ultraGridColumn.ShowCalculatingText = Infragistics.Win.DefaultableBoolean.True;
            ultraGridColumn.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.OnCellActivate;
            ultraGridColumn.MaskClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn.MaskDataMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            ultraGridColumn.CellAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
        }

        /// <summary>
        /// Configures a month/year column. ButtonDisplayStyle is set after FixCoumnDateTime, which
        /// leaves that property untouched, so the column's button shows once a cell is activated.
        /// </summary>
        public static void FixColumnMonthYear(this Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn)
        {
            ultraGridColumn.Format = "MM/yyyy";
            ultraGridColumn.FormatInfo = System.Globalization.CultureInfo.CreateSpecificCulture("vi-VN");
            ultraGridColumn.MaskInput = "{LOC}mmyyyy";
            ultraGridColumn.FixCoumnDateTime();
            ultraGridColumn.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.OnCellActivate;
        }

        /// <summary>
        /// Configures a four-digit year column bounded by a minimum and the current year.
        /// </summary>
        public static void FixColumnYear(this Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn)
        {
            ultraGridColumn.Format = "0";
            ultraGridColumn.MinValue = "MIN_YEAR";
            // The year is read once, when this method runs, so a grid configured before a year
            // change keeps the earlier upper bound until it is configured again.
            ultraGridColumn.MaxValue = DateTime.Now.Year;
            ultraGridColumn.FormatInfo = System.Globalization.CultureInfo.CreateSpecificCulture("vi-VN");
            ultraGridColumn.MaskInput = "nnnn";
            ultraGridColumn.PadChar = ' ';
            ultraGridColumn.MaskDataMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;
            ultraGridColumn.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;
            ultraGridColumn.MaskClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
        }

        /// <summary>
        /// Applies the configured column type by casting LoaiCot to ELoaiGridColumn and switching
        /// on it. A code that matches no case leaves the column unchanged, since the switch has no
        /// default branch.
        /// </summary>
        public static void SetColumnByCauHinhCotGrid(this Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn, CauHinhCotGrid cauHinhCotInfo)
        {
            JALRERO.Enum.ELoaiGridColumn loaiCot = (JALRERO.Enum.ELoaiGridColumn)cauHinhCotInfo.LoaiCot;
            switch (loaiCot)
            {
                // Nullable.Nothing lets an empty double cell be stored as nothing instead of
                // raising a conversion error.
                case JALRERO.Enum.ELoaiGridColumn.Double:
                    ultraGridColumn.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DoubleWithSpin;
                    ultraGridColumn.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;
                    break;
                case JALRERO.Enum.ELoaiGridColumn.PhanTram:
                    ultraGridColumn.FormatPhanTram(doDaiTuNhien: 3, doDaiThapPhan: 0);
                    break;
                case JALRERO.Enum.ELoaiGridColumn.PhanTramCoHeSo:
                    ultraGridColumn.FormatPhanTram(doDaiTuNhien: 3, doDaiThapPhan: 3);
                    break;
                // This uses the same pattern as FixColumnDate but goes through FixCoumnDateTime,
                // so no vi-VN FormatInfo is set and ShowCalculatingText becomes False.
                case JALRERO.Enum.ELoaiGridColumn.Date:
                    ultraGridColumn.Format = "dd/MM/yyyy";
                    ultraGridColumn.MaskInput = "{LOC}dd/mm/yyyy";
                    ultraGridColumn.FixCoumnDateTime();
                    break;
                case JALRERO.Enum.ELoaiGridColumn.ThangNamDangText:
                    ultraGridColumn.MaxLength = 10;
                    ultraGridColumn.Format = "THANG_NAM_FORMAT";
                    ultraGridColumn.MaskInput = "THANG_NAM_MASK";
                    ultraGridColumn.MaskClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
                    ultraGridColumn.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
                    ultraGridColumn.MaskDataMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
                    ultraGridColumn.PadChar = ' ';
                    ultraGridColumn.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
                    ultraGridColumn.CellAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
                    break;
                // Button and ButtonEdit differ only in ButtonDisplayStyle: Always here, and
                // OnCellActivate below. ActivateOnly lets the cell be activated without its text
                // being edited.
                case JALRERO.Enum.ELoaiGridColumn.Button:
                    ultraGridColumn.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
                    ultraGridColumn.CellButtonAppearance.Image = null;
                    ultraGridColumn.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
                    ultraGridColumn.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
                    break;
                case JALRERO.Enum.ELoaiGridColumn.HeSo:
                    ultraGridColumn.FormatHeSo();
                    break;
                case JALRERO.Enum.ELoaiGridColumn.ButtonEdit:
                    ultraGridColumn.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
                    ultraGridColumn.CellButtonAppearance.Image = null;
                    ultraGridColumn.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.OnCellActivate;
                    ultraGridColumn.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
                    break;
                case JALRERO.Enum.ELoaiGridColumn.MonthYear:
                    ultraGridColumn.FixColumnMonthYear();
                    break;
                // FormatSoSoJALRERO already right-aligns the column, so this case only adds
                // vertical centring.
                case JALRERO.Enum.ELoaiGridColumn.SoSoJALRERO:
                    ultraGridColumn.FormatSoSoJALRERO();
                    ultraGridColumn.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
                    ultraGridColumn.CellAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
                    break;
                case JALRERO.Enum.ELoaiGridColumn.Year:
                    ultraGridColumn.FixColumnYear();
                    break;
                case JALRERO.Enum.ELoaiGridColumn.SoTheDRAROLOR:
                    ultraGridColumn.MaxLength = 15;
                    ultraGridColumn.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
                    ultraGridColumn.CellAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
                    break;
                // Gives "##.##" with MaxValue 10, instead of the "##.####" produced by the HeSo
                // case.
                case JALRERO.Enum.ELoaiGridColumn.HeSo_2_2:
                    ultraGridColumn.FormatHeSo(2, 2);
                    break;
                case JALRERO.Enum.ELoaiGridColumn.CheckBox:
                    ultraGridColumn.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    break;
                // Resets only Style, so masks or formats left from an earlier configuration remain
                // on the column.
                case JALRERO.Enum.ELoaiGridColumn.Default:
                    ultraGridColumn.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
                    break;
                case JALRERO.Enum.ELoaiGridColumn.Int:
                    ultraGridColumn.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.IntegerNonNegative;
                    break;
                case JALRERO.Enum.ELoaiGridColumn.Url:
                    ultraGridColumn.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.URL;
                    ultraGridColumn.CellButtonAppearance.Image = null;
                    ultraGridColumn.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
                    ultraGridColumn.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
                    break;
                // TienHeSo maps to the 15-digit, 3-decimal format rather than to FormatTienHeSo's
                // own defaults.
                case JALRERO.Enum.ELoaiGridColumn.TienHeSo:
                    ultraGridColumn.FormatTienThapPhan();
                    break;
                case JALRERO.Enum.ELoaiGridColumn.Tien:
                    ultraGridColumn.FormatTien();
                    break;
            }
        }



    }
}
