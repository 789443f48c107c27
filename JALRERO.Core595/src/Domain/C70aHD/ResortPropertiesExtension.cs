using System.Reflection;

namespace JALRERO.Core595.Domain.C70aHD
{
    internal static class ResortPropertiesExtension
    {
        /// <summary>Puts "" in every readable and writable string property that holds null, as the getters of the row classes show it.</summary>
        internal static void ResortProperties(this object row)
        {
            foreach (PropertyInfo property in row.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public))
            {
                if (property.PropertyType == typeof(string) && property.CanRead && property.CanWrite
                    && property.GetIndexParameters().Length == 0 && property.GetValue(row, null) == null)
                {
                    property.SetValue(row, "", null);
                }
            }
        }
    }
}
