/*
 * Supplies a fixed set of column type names as static get-only string properties. Each property
 * returns a literal equal to its own name, so callers can use a member instead of typing the
 * string. The properties have no setters and no shared state, and they return the same value on
 * every call.
 */
using System.Collections.Generic;

using JALRERO.Utils;

namespace JALRERO.Utils.Utils
{
    public class ColumTypeW2UI
    {
        public static string Text { get { return "Text"; } }
        public static string Int { get { return "Int"; } }
        public static string Float { get { return "Float"; } }
        public static string Hex { get { return "Hex"; } }
        public static string Money { get { return "Money"; } }
        public static string Currency { get { return "Currency"; } }
        public static string Percent { get { return "Percent"; } }
        public static string Alphanumeric { get { return "Alphanumeric"; } }
        public static string Date { get { return "Date"; } }
        public static string Time { get { return "Time"; } }
        public static string Datetime { get { return "Datetime"; } }
        public static string Color { get { return "Color"; } }
        public static string List { get { return "List"; } }
        public static string Combo { get { return "Combo"; } }
        /// <summary>
        /// Check and Checkbox are separate values, and each has its own distinct string.
        /// </summary>
        public static string Check { get { return "Check"; } }
        public static string Checkbox { get { return "Checkbox"; } }
        public static string Select { get { return "Select"; } }
    }
}
