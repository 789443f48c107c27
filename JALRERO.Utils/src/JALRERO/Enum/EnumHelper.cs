/*
 * Turns enum values into display data: a member's Description attribute text (or its name when
 * there is none), its integer value, and name/value tables for binding. GetEnumListModels and
 * GetDescriptionForBindNoSort walk Enum.GetValues and call GetDescription for each member,
 * building one EnumListModel per member. GetEnumForBind instead returns a Hashtable keyed by
 * integer text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace JALRERO.Enum
{
    public static class EnumHelper
    {
        /// <summary>
        /// These hold the property names of EnumListModel as text and are set once in the static
        /// constructor.
        /// </summary>
        public static string UnitShortModel_ValueString;
        public static string UnitShortModel_ValueInt;
        public static string UnitShortModel_Name;
        static EnumHelper()
        {
            UnitShortModel_ValueString = "ValueString";
            UnitShortModel_ValueInt = "ValueInt";
            UnitShortModel_Name = "Name";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static String GetDescription<TEnum>(this TEnum value)
        {
            // A combined flags value or an undefined value has no single field, so lookup fails
            // and the ToString text is returned; an undefined 5 yields "5".
            FieldInfo fi = value.GetType().GetField(value.ToString());
            if (fi == null)
            {
                return value.ToString();
            }
            DescriptionAttribute[] attributes = (DescriptionAttribute[])fi.GetCustomAttributes(typeof(DescriptionAttribute), false);

            if (attributes.Length == 0)
            {
                return value.ToString();
            }

            return attributes[0].Description;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int Cast<TEnum>(this TEnum value)
        {
            // Unboxing to int succeeds only for enums whose underlying type is int; a long or byte
            // enum throws InvalidCastException here.
            return (int)System.Enum.ToObject(value.GetType(), value);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Hashtable GetEnumForBind(Type enumeration)
        {
            // GetNames and GetValues list members in the same order, so index i pairs each name
            // with its value.
            string[] names = System.Enum.GetNames(enumeration);
            Array values = System.Enum.GetValues(enumeration);

            Hashtable hashtable = new Hashtable();
            for (int i = 0; i < names.Length; i++)
            {
                // Two names sharing a value, such as Red = 1 and Crimson = 1, give key "1" twice
                // and Add throws; values beyond int range overflow in ToInt32.
                hashtable.Add(Convert.ToInt32(values.GetValue(i)).ToString(CultureInfo.InvariantCulture),
                    names[i]);
            }
            return hashtable;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<EnumListModel> GetEnumListModels<TEnum>()
        {
            // A non-enum type gives null, not an empty list.
            if (!typeof(TEnum).IsEnum) return null;
            return System.Enum.GetValues(typeof(TEnum)).Cast<TEnum>().Select(e => new EnumListModel()
            {
                Name = e.ToString(),
                ValueInt = Convert.ToInt32(e),
                ValueString = GetDescription<TEnum>(e),
            }).ToList();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<EnumListModel> GetDescriptionForBindNoSort<TEnum>(TEnum enumValue)
        {
            if (!typeof(TEnum).IsEnum) return null;
            // Order is the GetValues order, ascending by unsigned value, with no re-sorting.
            return System.Enum.GetValues(typeof(TEnum)).Cast<TEnum>().Select(e => new EnumListModel()
            {
                Name = e.ToString(),
                ValueInt = Convert.ToInt32(e),
                ValueString = GetDescription<TEnum>(e),
            }).ToList();
        }
    }
    /// <summary>
    /// One row per enum member: identifier, integer value, and description text.
    /// </summary>
    public class EnumListModel
    {
        private string _Name;
        private string _ValueString;
        private int _ValueInt;
        public string Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _Name; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _Name = value; }
        }
        public string ValueString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _ValueString; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _ValueString = value; }
        }
        public int ValueInt
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _ValueInt; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _ValueInt = value; }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public EnumListModel()
        {
        }
    }
}
