using System;
using System.Linq.Expressions;
using System.Reflection;

namespace JALRERO.Core595.Domain.C70aHD
{
    public static class CatToExtension
    {
        /// <summary>
        /// Copies into target every public property value of source that target can take (same name, assignable type),
        /// except the target property the expression starts from (c => c.X or c => c.X.Y leaves X as it is).
        /// </summary>
        public static void CatTo<TSource, TTarget>(this TSource source, TTarget target, Expression<Func<TTarget, object>> except)
        {
            if (source == null || target == null)
            {
                return;
            }
            string skipped = TopMember(except == null ? null : except.Body);
            foreach (PropertyInfo to in target.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public))
            {
                if (to.Name == skipped || !to.CanWrite || to.GetIndexParameters().Length > 0)
                {
                    continue;
                }
                PropertyInfo from = source.GetType().GetProperty(to.Name, BindingFlags.Instance | BindingFlags.Public);
                if (from != null && from.CanRead && from.GetIndexParameters().Length == 0 && to.PropertyType.IsAssignableFrom(from.PropertyType))
                {
                    to.SetValue(target, from.GetValue(source, null), null);
                }
            }
        }

        private static string TopMember(Expression body)
        {
            while (body is UnaryExpression)
            {
                body = ((UnaryExpression)body).Operand;
            }
            string name = null;
            while (body is MemberExpression)
            {
                name = ((MemberExpression)body).Member.Name;
                body = ((MemberExpression)body).Expression;
            }
            return name;
        }
    }
}
