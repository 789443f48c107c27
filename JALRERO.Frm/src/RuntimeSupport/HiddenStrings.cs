namespace RuntimeSupport
{
    // String table of this assembly. The first commit hides these texts behind ids and ships no table:
    // each id is shown as "[id]", as the first commit itself shows hidden text.
    internal static class HiddenStrings
    {
        internal static string Get(int id)
        {
            return "[" + id + "]";
        }
    }
}
