namespace JALRERO.Interfaces595.Model
{
    /// <summary>Checks the declaration models make on the objects an export hands them.</summary>
    public static class maJALRERO_Common
    {
        /// <summary>The object is a list of rows.</summary>
        public static bool IsList(object value)
        {
            return value is System.Collections.IList;
        }
    }
}
