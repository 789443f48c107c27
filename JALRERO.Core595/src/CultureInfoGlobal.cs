/*
 * Provides two process-wide number-formatting cultures built at type initialization: Vietnamese
 * with dot grouping and comma decimals, and US English with comma grouping and dot decimals, both
 * showing no decimal digits by default.
 */
using System.Globalization;

namespace JALRERO.Core595
{
    public static class CultureInfoGlobal
    {
        public static CultureInfo CultureInfoVN = new System.Globalization.CultureInfo("vi-VN");
        public static CultureInfo CultureInfoEN = new System.Globalization.CultureInfo("en-US");

        /// <summary>
        /// The fields are recreated here, so these tuned instances replace the ones from the
        /// initializers; every caller shares the same mutable objects.
        /// </summary>
        static CultureInfoGlobal()
        {
            CultureInfoVN = new System.Globalization.CultureInfo("vi-VN");
            CultureInfoVN.NumberFormat.PercentDecimalSeparator = ",";
            CultureInfoVN.NumberFormat.PercentGroupSeparator = ".";
            CultureInfoVN.NumberFormat.NumberGroupSeparator = ".";
            // For example, 1234.56 formatted with "N" becomes 1.235.
            CultureInfoVN.NumberFormat.NumberDecimalDigits = 0;
            CultureInfoVN.NumberFormat.NumberDecimalSeparator = ",";

            CultureInfoEN = new System.Globalization.CultureInfo("en-US");
            CultureInfoEN.NumberFormat.PercentDecimalSeparator = ".";
            CultureInfoEN.NumberFormat.PercentGroupSeparator = ",";
            CultureInfoEN.NumberFormat.NumberGroupSeparator = ",";
            CultureInfoEN.NumberFormat.NumberDecimalDigits = 0;
            CultureInfoEN.NumberFormat.NumberDecimalSeparator = ".";
            CultureInfoEN.NumberFormat.CurrencyDecimalSeparator = ".";
        }
    }
}
