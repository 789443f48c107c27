/*
 * Copies property values from one object to another by reflection, matching properties either by
 * identical name or through a dictionary that pairs a property name on one type with a property
 * name on the other. The list methods create one target per source item with
 * Activator.CreateInstance and pass each pair to a ConvertOneParent or
 * ConvertOneParentToDicnaryMap overload. Every copy ends in SetValueProperty, which copies a value
 * only when the target property is readable and writable and its type accepts the source type, and
 * which can reset the target to its type's default when the source holds no value. Failures are
 * logged through LogFile instead of being thrown, so a property that fails is simply left unset.
 * GetSameProperty separately lists the property names that two types share.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace System
{
    /// <summary>
    /// dung for convert from col in child to col of the class parent
    /// </summary>
    
    public static class ConvertProcess
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<TG> ConvertParent<T, TG>(this List<T> listCha)
        {
            // TG needs a public parameterless constructor, because Activator.CreateInstance<TG>
            // builds each target.
            var listResult = new List<TG>();
            if (!listCha.Any())
            {
                return new List<TG>();
            }
            foreach (var item in listCha)
            {
                var con = Activator.CreateInstance<TG>();
                // This call resolves to the overload taking only params skipProperties, which
                // passes revertNull as true, so a null source value resets the target property to
                // its default.
                ConvertOneParent(item, con);
                listResult.Add(con);
            }
            return listResult;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<TG> ConvertParentToDicnaryMap<T, TG>(this List<T> listCha, Dictionary<string, string> dicChaCon)
        {
            var listResult = new List<TG>();
            if (!listCha.Any())
            {
                return new List<TG>();
            }
            foreach (var item in listCha)
            {
                var con = Activator.CreateInstance<TG>();
                // Each item is mapped with parentToChild and revertNull left at their defaults of
                // true.
                ConvertOneParentToDicnaryMap(item, con, dicChaCon);
                listResult.Add(con);
            }
            return listResult;
        }

        /// <summary>
        /// Convert từ danh sách class cha sang danh sách class con
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<TG> ConvertParent<T, TG>(this List<T> listCha, List<TG> listCon, params string[] skipProperties)
        {

            if (!listCha.Any())
            {
                // With an empty source, a new empty list is returned and the entries already in
                // listCon are not part of the result.
                return new List<TG>();
            }
            foreach (var item in listCha)
            {
                var con = Activator.CreateInstance<TG>();
                ConvertOneParent(item, con, skipProperties);
                // Results are appended to the caller's listCon, so items already in it stay at the
                // front of the returned list.
                listCon.Add(con);
            }
            return listCon;
        }

        /// <summary>
        /// convert tu 1 danh sách lớp cha sang danh sách lớp con, thuộc tính trùng tên trong đó v
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<TG> ConvertParent<T, TG>(this List<T> listCha, List<TG> listCon, bool revertNull, params string[] skipProperties)
        {

            if (!listCha.Any())
            {
                return new List<TG>();
            }
            foreach (var item in listCha)
            {
                var con = Activator.CreateInstance<TG>();
                // revertNull is passed through, while defaulValue keeps its default of true inside
                // SetValueProperty.
                ConvertOneParent(item, con, revertNull, skipProperties);
                listCon.Add(con);
            }
            return listCon;
        }

        /// <summary>
        /// convert tu đối tượng cha sang đối tượng con, thuộc tính trùng tên trong đó vs
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static TG ConvertOneParent<T, TG>(this T cha, TG con, params string[] skipProperties)
        {
            // Delegates with revertNull set to true.
            return ConvertOneParent(cha, con, true, skipProperties);
        }

        /// <summary>
        /// convert tu đối tượng cha sang đối tượng con, thuộc tính trùng tên trong đó vs
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static TG ConvertOneParent<T, TG>(this T cha, TG con, bool revertNull, params string[] skipProperties)
        {
            // The runtime type is used when an instance exists, so properties declared on a
            // derived type are copied as well; the declared type is the fallback.
            var chaType = cha != null ? cha.GetType() : typeof(T);
            var conType = con != null ? con.GetType() : typeof(TG);
            // conType is fixed before this point, so a target created here is still matched
            // against TG's properties.
            if (con == null)
            {
                con = Activator.CreateInstance<TG>();
            }
            var properties = chaType.GetProperties();
            for (int i = 0; i < properties.Length; i++)
            {
                var thuocTinhCha = properties[i];
                // Skip names must match property names exactly, with case.
                if (skipProperties.Contains(thuocTinhCha.Name))
                {
                    continue;
                }
                try
                {
                    // Names are compared case-sensitively and the first target property with that
                    // name is taken.
                    var thuocTinhCon = conType.GetProperties().FirstOrDefault(c => c.Name == thuocTinhCha.Name);
                    if (thuocTinhCon != null)
                    {
                        SetValueProperty(thuocTinhCha, cha, thuocTinhCon, con, revertNull);
                    }
                    else
                    {
                        continue;
                    }
                }
                catch (Exception ex)
                {
                    // The exception is logged and the loop moves on, so one failing property
                    // doesn't stop the rest from being copied.
                    LogFile.LogExceptionAddMessage(ex, PublicClass.GetMessageExceptionFromTitle(872), "");
                    continue;
                }
            }
            return con;
        }

        /// <summary>
        /// convert tu đối tượng cha sang đối tượng con, thuộc tính trùng tên trong đó vs
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static TG ConvertOneParent<T, TG>(this T cha, TG con, bool revertNull, bool defaulValue, params string[] skipProperties)
        {
            var chaType = cha != null ? cha.GetType() : typeof(T);
            var conType = con != null ? con.GetType() : typeof(TG);
            if (con == null)
            {
                con = Activator.CreateInstance<TG>();
            }
            var properties = chaType.GetProperties();
            for (int i = 0; i < properties.Length; i++)
            {
                var thuocTinhCha = properties[i];
                if (skipProperties.Contains(thuocTinhCha.Name))
                {
                    continue;
                }
                try
                {
                    var thuocTinhCon = conType.GetProperties().FirstOrDefault(c => c.Name == thuocTinhCha.Name);
                    if (thuocTinhCon != null)
                    {
                        // Unlike the overload above, defaulValue is passed through, which controls
                        // whether an empty-string source value is copied to the target.
                        SetValueProperty(thuocTinhCha, cha, thuocTinhCon, con, revertNull, defaulValue);
                    }
                    else
                    {
                        continue;
                    }
                }
                catch (Exception ex)
                {
                    LogFile.LogExceptionAddMessage(ex, PublicClass.GetMessageExceptionFromTitle(872), "");
                    continue;
                }
            }
            return con;
        }

        /// <summary>
        /// convert from a parent class to a child class
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static TG ConvertOneParent<T, TG>(this T cha)
        {
            var lstCha = new List<T>();
            var con = Activator.CreateInstance<TG>();
            lstCha.Add(cha);
            // Wraps the single object in a one-item list so that the name-matching list
            // conversion, with revertNull true, does the work.
            var lstCon = ConvertParent<T, TG>(lstCha);
            if (lstCon.Count > 0)
            {
                return lstCon.FirstOrDefault();
            }
            return con;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static TG ConvertOneParentToDicnaryMap<T, TG>(this T cha, Dictionary<string, string> dicChaCon)
        {
            // A fresh TG is filled with parentToChild and revertNull both true.
            var con = Activator.CreateInstance<TG>();
            ConvertOneParentToDicnaryMap(cha, con, dicChaCon);
            return con;
        }

        /// <summary>
        /// dùng dictionary, cha gán vào con, hoặc con gán từ cha, nếu biến cha có giá trị mà con khác kiểu thì sẽ k update 
        /// </summary>
        /// <param name="cha"></param>
        /// <param name="con"></param>
        /// <param name="parentToChild">true chuyển newVal từ nguồn => danguon, false reverse</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static TG ConvertOneParentToDicnaryMap<T, TG>(this T cha, TG con, Dictionary<string, string> dicChaCon, 
            bool parentToChild = true, bool revertNull = true)
        {
            var chaType = cha != null ? cha.GetType() : typeof(T);
            var conType = con != null ? con.GetType() : typeof(TG);
            // Each entry's Key names a property on cha's type and its Value names a property on
            // con's type. With parentToChild false the copy runs the other way, from the Value
            // property of con into the Key property of cha, but con is still what gets returned.
            foreach (var itemDic in dicChaCon)
            {
                PropertyInfo thuocTinhCha = null;
                PropertyInfo thuocTinhCon = null;
                if (parentToChild)
                {
                    thuocTinhCha = chaType.GetProperties().FirstOrDefault(c => c.Name == itemDic.Key);
                    thuocTinhCon = conType.GetProperties().FirstOrDefault(c => c.Name == itemDic.Value);
                }
                else
                {
                    // In reverse mode the two variable names swap roles: thuocTinhCon is the
                    // destination on cha and thuocTinhCha is the source on con.
                    thuocTinhCon = chaType.GetProperties().FirstOrDefault(c => c.Name == itemDic.Key);
                    thuocTinhCha = conType.GetProperties().FirstOrDefault(c => c.Name == itemDic.Value);
                }
                // Entries whose name isn't found on either side are skipped without logging.
                if (thuocTinhCha != null && thuocTinhCon != null)
                {
                    if (parentToChild)
                    {
                        SetValueProperty(thuocTinhCha, cha, thuocTinhCon, con, revertNull);
                    }
                    else
                    {
                        SetValueProperty(thuocTinhCha, con, thuocTinhCon, cha, revertNull);
                    }
                }
            }
            return con;
        }

        /// <summary>
        /// set value
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void SetValueProperty<T, TG>(object thuocTinhCha, T cha, object thuocTinhCon, TG con, bool revertNull = false, bool defaulValue = true)
        {
            try
            {
                Type chaType = ((PropertyInfo)thuocTinhCha).PropertyType;
                Type conType = ((PropertyInfo)thuocTinhCon).PropertyType;

                try
                {
                    // The source type is unwrapped from Nullable first. For example, an int?
                    // source and an int target pass this check because int accepts int, while a
                    // string source never passes for an int target.
                    if (
                           ((PropertyInfo)thuocTinhCon).CanRead
                           && ((PropertyInfo)thuocTinhCon).CanWrite
                           && conType.IsAssignableFrom(Nullable.GetUnderlyingType(chaType) ?? chaType)
                           )
                    {
                        // Three outcomes follow. A value that StringUtil.IsNotNull accepts is
                        // copied. An empty-string value is copied only when defaulValue is true.
                        // Anything else, including null, resets the target to its type's default,
                        // but only when revertNull is true; otherwise the target keeps its value.
                        var valueCha = ((PropertyInfo)thuocTinhCha).GetValue(cha, null);
                        var valueCon = ((PropertyInfo)thuocTinhCon).GetValue(con, null);
                        if (valueCha != null && StringUtil.IsNotNull(valueCha.ToString()))
                        {
                            ((PropertyInfo)thuocTinhCon).SetValue(con, ((PropertyInfo)thuocTinhCha).GetValue(cha, null), null);
                        }
                        else if (valueCha != null && defaulValue && valueCha.ToString() == "")
                        {
                            ((PropertyInfo)thuocTinhCon).SetValue(con, valueCha, null);
                        }
                        else
                        {
                            if (revertNull)
                            {
                                ((PropertyInfo)thuocTinhCon).SetValue(con, GetDefaultValue(conType), null);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // thuocTinhCha.GetType() gives the runtime PropertyInfo type, and
                    // cha.GetType() and con.GetType() give the object types, so the log shows both
                    // property names and both classes involved.
                    var mes = $"Exception at {Environment.NewLine} " +
                        $"Property {((PropertyInfo)thuocTinhCha).Name} Class {thuocTinhCha.GetType()}  {cha.GetType()} {Environment.NewLine}" +
                        $"Property {((PropertyInfo)thuocTinhCon).Name} Class {thuocTinhCon.GetType()}  {con.GetType()} {Environment.NewLine}"
                        ;
                    LogFile.LogExceptionAddMessage(ex, mes, "");
                }
            }
            catch (Exception ex)
            {
                // The outer handler catches failures outside the inner block, such as the
                // PropertyInfo casts or an error while building the inner log message.
                LogFile.LogExceptionAddMessage(ex, PublicClass.GetMessageExceptionFromTitle(1126), "");

            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static object GetDefaultValue(Type t)
        {
            // For value types this gives the zeroed instance, for example 0 for int, false for
            // bool and null for a Nullable type; reference types get null.
            if (t.IsValueType)
            {
                return Activator.CreateInstance(t);
            }
            return null;
        }


        /// <summary>
        /// bat cac thuoc tinh giong nhau cua hai class
        /// checkAll nếu true kiểm tra chéo tất cả property, nếu false chỉ kiểm tra những class giống tên
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<string> GetSameProperty<T, TR>(bool checkAll)
        {
            var chaType = typeof(T);
            var conType = typeof(TR);
            // Keyed by the property of T, so each T property is recorded at most once.
            var lstSameProp = new Dictionary<PropertyInfo, PropertyInfo>();
            foreach (var chaLop in chaType.GetProperties())
            {
                foreach (var conVarible in conType.GetProperties())
                {
                    // With checkAll true, a pair must match on both name and PropertyType, so an
                    // int Id on T and a long Id on TR are not reported. With checkAll false the
                    // name alone is enough.
                    if (checkAll)
                    {
                        if (conVarible.Name == chaLop.Name && conVarible.PropertyType == chaLop.PropertyType && !lstSameProp.ContainsKey(chaLop))
                        {
                            lstSameProp.Add(chaLop, conVarible);
                            // Stops at the first matching TR property for this T property.
                            break;
                        }
                        else
                        {
                            continue;
                        }
                    }
                    else
                    {
                        if (conVarible.Name == chaLop.Name && !lstSameProp.ContainsKey(chaLop))
                        {
                            lstSameProp.Add(chaLop, conVarible);
                            break;
                        }
                    }
                }
            }
            // Names come back in the order GetProperties returns T's properties, and only T's
            // names are listed.
            return lstSameProp.Keys.Select(c => c.Name).ToList();
        }


    }
}
