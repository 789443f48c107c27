/*
 * Per-type helper that turns a property lambda into the property's name through GetProperty.Get.
 * The int, bool, string and Guid overloads forward to the generic form. It also holds a
 * name-to-value dictionary, returned by Get.
 */
using System.Collections.Generic;
using System.Linq.Expressions;

namespace System
{
    public class PropertyDefault<T>
    {
        public string NameProperty(Expression<Func<T, int>> property)
        {
            return NameProperty<int>(property);
        }

        public string NameProperty(Expression<Func<T, bool>> property)
        {
            return NameProperty<bool>(property);
        }

        public string NameProperty(Expression<Func<T, string>> property)
        {
            return NameProperty<string>(property);
        }

        public string NameProperty(Expression<Func<T, Guid>> property)
        {
            return NameProperty<Guid>(property);
        }

        public string NameProperty<TR>(Expression<Func<T, TR>> property)
        {
            return GetProperty.Get<T, TR>(property).Name;
        }

        #region Mặc định

        /// <summary>
        /// The same dictionary instance is returned on every Get call, so callers share it and
        /// change it directly.
        /// </summary>
        private readonly Dictionary<string, object> _mDefaultValues = new Dictionary<string, object>();

        public Dictionary<string, object> Get()
        {
            return _mDefaultValues;
        }

        #endregion

    }
}
