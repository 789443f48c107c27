/*
 * Extension helpers that convert between strings, nullable numbers, nullable dates and enum
 * descriptions. Every method is static and keeps no state, so calls can come in any order. The
 * parsers share one rule: empty or unparsable text gives null instead of throwing. The formatting
 * and numeric helpers turn null into an empty string or zero. Dates are written with a
 * day/month/year pattern built by hand, so the output does not follow the current culture's date
 * format.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace JALRERO.Core595
{
    public static class UltilsSupportCore
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DateTime? ConvertStringToDateVN(this string input)
        {
            // Built on every call; with DateTimeStyles.NoCurrentDateDefault a time-only string
            // gets the minimum date rather than today's date.
            CultureInfo dateCultureInfo = CultureInfo.CreateSpecificCulture("vi-VN");
            if (string.IsNullOrEmpty(input))
            {
                return null;
            }

            if (DateTime.TryParse(input, dateCultureInfo, DateTimeStyles.NoCurrentDateDefault, out DateTime result))
            {
                return result;
            }
            else
            {
                return null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetDescription(this System.Enum value)
        {
            // Looks up the enum field named by ToString and reads its DescriptionAttribute; a
            // member without one falls back to its name.
            DescriptionAttribute attribute = value.GetType()
                .GetField(value.ToString())
                .GetCustomAttribute(typeof(DescriptionAttribute)) as DescriptionAttribute;

            return attribute?.Description ?? value.ToString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ConvertDateToStringVN(this DateTime? input)
        {
            if (!input.HasValue)
            {
                return "";
            }

            DateTime ngayThang = input.Value;
            // Pads each part by hand: Day 5 and Month 3 give "05/03/", and the year is padded to
            // four digits.
            return ngayThang.Day.ToString("00") + "/" + ngayThang.Month.ToString("00") + "/" + ngayThang.Year.ToString("0000");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ConvertDateToStringEU(this DateTime? input)
        {
            if (!input.HasValue)
            {
                return "";
            }

            DateTime ngayThang = input.Value;
            // Same day/month/year text as ConvertDateToStringVN followed by a 24-hour time, since
            // Hour runs from 0 to 23.
            return ngayThang.Day.ToString("00") + "/" + ngayThang.Month.ToString("00") + "/" + ngayThang.Year.ToString("0000") + " " + ngayThang.Hour.ToString("00") + ":" + ngayThang.Minute.ToString("00") + ":" + ngayThang.Second.ToString("00");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int DoubleValue(this int? giatri)
        {
            if (giatri.HasValue)
            {
                return giatri.Value;
            }

            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double DoubleValue(this double? giatri)
        {
            if (giatri.HasValue)
            {
                return giatri.Value;
            }

            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static float DoubleValue(this float? giatri)
        {
            if (giatri.HasValue)
            {
                return giatri.Value;
            }

            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double? ConvertStringToDoubleEN(this string input)
        {
            if (string.IsNullOrEmpty(input))
            {
                return null;
            }

            double newresult = 0;

            // NumberStyles.Any also accepts grouping separators, exponents, parentheses and
            // currency symbols, not just a plain number; text that still fails gives null.
            if (double.TryParse(input, NumberStyles.Any, CultureInfoGlobal.CultureInfoEN, out newresult))
            {
                return newresult;
            }
            else
            {
                return null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int? StringToInt(this string giatri)
        {
            int? ketqua = null;

            int tmp = 0;

            // Uses the current culture and the integer number style, so null, "12.5" or
            // out-of-range text all leave the result null.
            if (int.TryParse(giatri, out tmp))
            {
                ketqua = tmp;
            }

            return ketqua;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DateTime? ConvertStringDateTimeVNToDateVN(this string input)
        {
            CultureInfo.CreateSpecificCulture("vi-VN");
            if (string.IsNullOrEmpty(input))
            {
                return null;
            }

            // Unlike ConvertStringToDateVN this uses DateTimeStyles.None, so a time-only string is
            // given today's date.
            if (!DateTime.TryParse(input, CultureInfoGlobal.CultureInfoVN, DateTimeStyles.None, out DateTime newResult))
            {
                return null;
            }

            return newResult;
        }
    }
}
