/*
 * Extracts the PropertyInfo from a lambda whose body is a direct member access such as x =>
 * x.Name. It throws ArgumentException when the body is not a member expression or the member is
 * not a property.
 */
using System;
using System.Linq.Expressions;
using System.Reflection;

namespace System
{
    public static class GetProperty
    {
        public static PropertyInfo Get<TR, TK>(Expression<Func<TR, TK>> property)
        {
            var memberExpression = property.Body as MemberExpression;
            if (memberExpression == null)
            {
                throw new ArgumentException("Lambda expression phải trả về 1 property");
            }
            var propertyInfo = memberExpression.Member as PropertyInfo;
            if (propertyInfo == null || propertyInfo.ReflectedType == null)
            {
                throw new ArgumentException(string.Format("member không tồn tại", property));
            }
            return propertyInfo;
        }
    }
}
