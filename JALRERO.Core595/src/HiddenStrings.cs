// Stand-ins for the hidden string tables this assembly calls: the text is not decoded, each id is shown as "[id]".
internal static class HiddenStrings
{
    internal static class Table
    {
        internal static string Get(int id)
        {
            return "[" + id + "]";
        }
    }
}

internal static class HiddenValues
{
    internal static object Get(int id)
    {
        return "[" + id + "]";
    }
}
