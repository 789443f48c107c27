// Stand-in for the Infragistics library (its input masks), which can't be had here:
// reads the mask strings the project uses ("nnn,nnn.nn", "-nnn,nnn", "dd/mm/yyyy", "cccc", "{LOC}...", "{double:4.0}")
// and formats/parses values by them.
using System;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace Infragistics.Win.UltraWinMaskedEdit
{
    internal static class MaskUtil
    {
        internal static string StripTokens(string mask)
        {
            return (mask ?? string.Empty).Replace("{LOC}", string.Empty);
        }

        /// <summary>A mask made of digit places with optional sign, group and decimal marks.</summary>
        internal static bool IsNumeric(string mask)
        {
            string m = StripTokens(mask);
            if (Regex.IsMatch(m, @"^\{(double|number|currency):\-?\d+\.\d+\}$")) return true;
            if (!Regex.IsMatch(m, @"^-?[n#,]+(\.[n#]+)?$")) return false;
            return m.IndexOf('n') >= 0 || m.IndexOf('#') >= 0;
        }

        internal static bool IsDate(string mask)
        {
            string m = StripTokens(mask);
            if (m == "{DATE}" || m == "{date}") return true;
            return m.Length > 0 && Regex.IsMatch(m, @"^[dmMyhs/:\-. ]+$") && Regex.IsMatch(m, "d|m|y");
        }

        /// <summary>Digits before and after the decimal mark, whether the integer part is grouped, whether a sign is allowed.</summary>
        internal static void NumberShape(string mask, out int intDigits, out int decimals, out bool grouped, out bool signed)
        {
            string m = StripTokens(mask);
            Match d = Regex.Match(m, @"^\{(double|number|currency):(\-?)(\d+)\.(\d+)\}$");
            if (d.Success)
            {
                signed = d.Groups[2].Value == "-";
                intDigits = int.Parse(d.Groups[3].Value);
                decimals = int.Parse(d.Groups[4].Value);
                grouped = false;
                return;
            }
            signed = m.StartsWith("-");
            int dot = m.IndexOf('.');
            string ip = dot < 0 ? m : m.Substring(0, dot);
            string fp = dot < 0 ? string.Empty : m.Substring(dot + 1);
            intDigits = CountPlaces(ip);
            decimals = CountPlaces(fp);
            grouped = ip.IndexOf(',') >= 0;
        }

        private static int CountPlaces(string s)
        {
            int n = 0;
            foreach (char c in s) if (c == 'n' || c == '#') n++;
            return n;
        }

        /// <summary>The value as the numeric mask shows it in the current culture: grouped integer part, fixed decimals.</summary>
        internal static string FormatNumber(object value, string mask, CultureInfo culture)
        {
            if (value == null || value is DBNull) return string.Empty;
            decimal number;
            if (!TryToDecimal(value, culture, out number)) return Convert.ToString(value, culture);
            int intDigits, decimals;
            bool grouped, signed;
            NumberShape(mask, out intDigits, out decimals, out grouped, out signed);
            if (!signed) number = Math.Abs(number);
            number = Math.Round(number, decimals, MidpointRounding.AwayFromZero);
            string format = (grouped ? "#,0" : "0") + (decimals > 0 ? "." + new string('0', decimals) : string.Empty);
            return number.ToString(format, culture);
        }

        /// <summary>A number typed in the current culture (group marks ignored), or null when the text holds none.</summary>
        internal static decimal? ParseNumber(string text, CultureInfo culture)
        {
            if (string.IsNullOrWhiteSpace(text)) return null;
            NumberFormatInfo nf = culture.NumberFormat;
            string t = text.Replace(nf.NumberGroupSeparator, string.Empty).Replace(" ", string.Empty).Replace("_", string.Empty);
            decimal v;
            if (decimal.TryParse(t, NumberStyles.Number, culture, out v)) return v;
            return null;
        }

        internal static bool TryToDecimal(object value, CultureInfo culture, out decimal number)
        {
            number = 0;
            if (value is string s)
            {
                decimal? p = ParseNumber(s, culture);
                if (p == null) return false;
                number = p.Value;
                return true;
            }
            try { number = Convert.ToDecimal(value, culture); return true; }
            catch (Exception) { return false; }
        }

        /// <summary>The .NET date format of a date mask: dd, mm (month, or minutes after hh), yyyy, hh, ss.</summary>
        internal static string DateFormat(string mask)
        {
            string m = StripTokens(mask);
            if (m.Length == 0 || m == "{DATE}" || m == "{date}") return "dd/MM/yyyy";
            var sb = new StringBuilder();
            bool afterHour = false;
            for (int i = 0; i < m.Length; i++)
            {
                char c = m[i];
                if (c == 'm') { sb.Append(afterHour ? 'm' : 'M'); continue; }
                if (c == 'h') { afterHour = true; sb.Append('H'); continue; }
                if (c == 'd' || c == 'y') { afterHour = false; sb.Append(c); continue; }
                if (c == 's') { sb.Append('s'); continue; }
                if (c == '/' ) { sb.Append("'/'"); continue; }
                sb.Append(c);
            }
            return sb.ToString();
        }

        /// <summary>The WinForms MaskedTextBox mask of an IG literal mask (digits, letters, any character, escapes).</summary>
        internal static string ToMaskedTextBoxMask(string mask)
        {
            string m = StripTokens(mask);
            if (IsDate(m)) m = m == "{DATE}" || m == "{date}" ? "dd/mm/yyyy" : m;
            var sb = new StringBuilder();
            for (int i = 0; i < m.Length; i++)
            {
                char c = m[i];
                switch (c)
                {
                    case '\\': if (i + 1 < m.Length) { sb.Append('\\').Append(m[++i]); } break;
                    case 'n': case '#': sb.Append('9'); break;
                    case 'd': case 'm': case 'M': case 'y': case 'h': case 's': sb.Append('0'); break;
                    case 'c': sb.Append('C'); break;
                    case 'C': sb.Append('&'); break;
                    case 'a': sb.Append('a'); break;
                    case 'A': sb.Append('A'); break;
                    case '&': sb.Append('&'); break;
                    case '>': case '<': sb.Append(c); break;
                    case '0': case '9': case 'L': case '?': case '$': case '|': case '.': case ',': case ':': case '/': sb.Append('\\').Append(c); break;
                    default: sb.Append(c); break;
                }
            }
            return sb.ToString();
        }
    }
}
