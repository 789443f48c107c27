/*
 * Reflection- and serialization-based helpers for copying, comparing and change detection of
 * objects. Compare walks public properties recursively and handles lists element by element. It
 * treats lstTypesSystem types, primitives, enums and Guid as leaves, compared by trimmed,
 * lower-cased text. PublicInstancePropertiesCompare is a flat check using Equals, with an option
 * to treat null as the default value. HasChange compares JSON text. CloneObject deep-copies
 * through BinaryFormatter, except for empty collections, which are recreated.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Collections;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using System.Web.Script.Serialization;
using System.Data;

namespace System
{

    public static class ObjectUtil
    {
        /// <summary>
        /// Leaf types for IsSimpleType; values of these types are compared as text in Compare
        /// instead of being walked property by property.
        /// </summary>
        public static readonly List<Type> lstTypesSystem = new List<Type>() { typeof(string), typeof(string), typeof(int), typeof(int?), typeof(int), typeof(int?), typeof(ulong), typeof(ulong?), typeof(double?), typeof(double), typeof(float?), typeof(float), typeof(bool), typeof(bool?), typeof(bool?), typeof(bool), typeof(decimal), typeof(decimal), typeof(decimal?), typeof(byte), typeof(DateTime), typeof(DateTime?) };
        /// <summary>
        /// Outcome of one property check in Compare, which turns it into a bool at the end: true
        /// only for Giong.
        /// </summary>
        public enum ECheck
        {
            Khac = 1,
            Giong = 2,
        }
        /// <summary>
        /// Matches the name case-sensitively among public instance properties only, so a static or
        /// non-public property gives false.
        /// </summary>
        public static bool HasProperty(this Type type, string name)
        {
            return type.GetProperties(BindingFlags.Public | BindingFlags.Instance).Any(p => p.Name == name);
        }

        private static bool IsSimpleType(Type t)
        {
            return lstTypesSystem.Contains(t) || t.IsPrimitive || t.IsEnum || t == typeof(Guid);
        }

        /// <summary>
        /// Deep-copies obj. An empty collection is not serialized: either a type name containing
        /// List with IList Count 0, or a readable Count property equal to 0. It is replaced by a
        /// fresh instance of the same runtime type, which needs a public parameterless constructor.
        /// </summary>
        public static T CloneObject<T>(this T obj)
        {
            if (obj.GetType().Name.Contains("List") && (obj as IList).Count == 0)
            {
                obj = (T)Activator.CreateInstance(obj.GetType());
                return obj;
            }
            var prop = obj.GetType().GetProperty("Count");
            if (prop != null && prop.CanRead)
            {
                // The cast assumes Count is an int; a Count of another type throws
                // InvalidCastException.
                int val = (int)prop.GetValue(obj, null);
                if (val == 0)
                {
                    obj = (T)Activator.CreateInstance(obj.GetType());
                    return obj;
                }
            }
            using (MemoryStream m = new MemoryStream())
            {
                // BinaryFormatter needs everything reachable from obj to be serializable,
                // otherwise Serialize throws SerializationException.
                BinaryFormatter b = new BinaryFormatter(null, new StreamingContext(StreamingContextStates.Clone));
                b.Serialize(m, obj);
                // Rewind so Deserialize reads from the start of what was just written.
                m.Seek(0, SeekOrigin.Begin);
                return (T)b.Deserialize(m);
            }
        }

        /// <summary>
        /// Returns true when both objects match, skipping property names in ignore. For a non-list
        /// object, each public property is checked and the first mismatch ends the loop. An object
        /// whose full type name contains List is cast to IList and compared by Count, then element
        /// by element.
        /// </summary>
        public static bool Compare<T>(this T object1, T object2, params string[] ignore)
        {
            var result = ECheck.Giong;//Giống nhau
            //Get the type of the object
            if (!object1.GetType().FullName.Contains("List"))
            {
                //get all properties not ignored and get their values in both objects if exist
                foreach (var prop in object1.GetType().GetProperties().Where(c => ignore != null && ignore.All(d => d != c.Name)))
                {
                    var check = ECheck.Giong;//Giống nhau
                    // The property is looked up by name on object2's runtime type, so the two
                    // objects may be of different types that share property names.
                    var prop2 = object2.GetType().GetProperty(prop.Name);

                    var valueObject1 = prop.GetValue(object1, null);
                    var valueObject2 = prop2.GetValue(object2, null);
                    if (valueObject1 != null && valueObject2 != null)
                    {
                        if (IsSimpleType(valueObject1.GetType()))
                        {
                            // Leaf values match as text ignoring case and surrounding spaces, so "
                            // Abc" and "abc" count as equal.
                            check = valueObject1.ToString().Trim().ToLower().Equals(valueObject2.ToString().Trim().ToLower()) ? ECheck.Giong : ECheck.Khac;
                        }
                        else
                        {
                            // Nested objects recurse with no ignore list, so ignored names apply
                            // only at the top level.
                            check = Compare(valueObject1, valueObject2) ? ECheck.Giong : ECheck.Khac;
                        }
                    }
                    else if (valueObject1 == null && valueObject2 == null)
                    {
                        check = ECheck.Giong;
                    }
                    else
                    {
                        // Exactly one side is null here, and the other side's type decides the
                        // outcome. Null equals an empty string, and null equals a number whose
                        // text is "0": null vs 0 gives Giong, null vs 5 gives Khac.
                        var type = (valueObject1 ?? valueObject2).GetType();
                        if (type == typeof(string))
                        {
                            var obj1 = (string)valueObject1;
                            var obj2 = (string)valueObject2;
                            if (string.IsNullOrEmpty(obj1) && string.IsNullOrEmpty(obj2))
                                check = ECheck.Giong;
                            else check = ECheck.Khac;
                        }
                        else if (type == typeof(int) || type == typeof(double) || type == typeof(float) || type == typeof(decimal))
                        {
                            if (valueObject1 == null)
                            {
                                if (valueObject2.ToString().Equals("0"))
                                    check = ECheck.Giong;
                                else check = ECheck.Khac;
                            }
                            else
                            {
                                if (valueObject1.ToString().Equals("0"))
                                    check = ECheck.Giong;
                                else check = ECheck.Khac;
                            }
                        }
                        else
                        {
                            // Any other type with only one side null is a mismatch.
                            check = ECheck.Khac;
                        }
                    }
                    if (check == ECheck.Khac)
                    {
                        result = ECheck.Khac;
                        break;
                    }
                }
            }
            else
            {
                var list1 = (IList)object1;
                var list2 = (IList)object2;
                if (list1.Count == list2.Count)
                {
                    if (list1.Count > 0)
                    {
                        // When the first element is itself a list, every element pair is compared
                        // through Compare, one nesting level at a time.
                        if (list1[0].GetType().Name.Contains("List"))//check mảng 2 chiều
                        {
                            for (int i = 0; i < list1.Count; i++)
                            if (!Compare(list1[i], list2[i]))
                            {
                                result = ECheck.Khac;
                                return result == ECheck.Giong;
                            }
                        }
                        else
                        {
                            for (int i = 0; i < list1.Count; i++)
                            {
                                // A non-null leaf element uses object.Equals, so unlike property
                                // values, strings here are case-sensitive and an int 1 differs
                                // from a long 1. Other elements recurse through Compare.
                                if (list1[i] != null && IsSimpleType(list1[i].GetType()) ? !Equals(list1[i], list2[i]) : !Compare(list1[i], list2[i]))
                                {
                                    result = ECheck.Khac;
                                    return result == ECheck.Giong;
                                }
                            }
                        }
                    }
                }
                else
                {
                    result = ECheck.Khac;
                    return result == ECheck.Giong;
                }
            }
            return result == ECheck.Giong;
        }

        /// <summary>
        /// Flat comparison of the public instance properties of typeof(T), not the runtime type,
        /// using Equals with no recursion. With nullEqDefault, a null is replaced by the default of
        /// the underlying property type, so for an int? property null equals 0. Two null arguments
        /// are equal; exactly one null is not.
        /// </summary>
        public static bool PublicInstancePropertiesCompare<T>(T self, T to, bool nullEqDefault = false, params string[] ignore) where T : class
        {
            if (self != null && to != null)
            {
                Type type = typeof(T);

                List<string> ignoreList = new List<string>(ignore);
                foreach (System.Reflection.PropertyInfo pi in type.GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance))
                {
                    if (!ignoreList.Contains(pi.Name))
                    {
                        object selfValue = type.GetProperty(pi.Name).GetValue(self, null);
                        object toValue = type.GetProperty(pi.Name).GetValue(to, null);

                        if (nullEqDefault)
                        {
                            Type t = Nullable.GetUnderlyingType(pi.PropertyType) ?? pi.PropertyType;

                            if (selfValue == null)
                                selfValue = GetDefaultValue(t);

                            if (toValue == null)
                                toValue = GetDefaultValue(t);
                        }

                        // Reference-equal values, including both null, pass; otherwise a null
                        // selfValue or a false Equals is a difference.
                        if (selfValue != toValue && (selfValue == null || !selfValue.Equals(toValue)))
                        {
                            return false;
                        }
                    }
                }
                return true;
            }
            return self == to;
        }

        /// <summary>
        /// A value type gets a new zeroed instance (0, false, DateTime.MinValue); a reference type
        /// gets null.
        /// </summary>
        public static object GetDefaultValue(Type t)
        {
            if (t.IsValueType)
            {
                return Activator.CreateInstance(t);
            }

            return null;
        }

        /// <summary>
        /// Reports a change when the JavaScriptSerializer JSON text of the two objects differs, so
        /// objects of different types can still compare as unchanged.
        /// </summary>
        public static bool HasChange<T, Tr>(T obj, Tr obj2)
        {
            var ser = new JavaScriptSerializer();
            var s1 = ser.Serialize(obj);
            var s2 = ser.Serialize(obj2);

            return !s1.Equals(s2);

        }
    }
}
