// Stand-ins for the hidden string tables this assembly calls: the text is not decoded, each id is shown as "[id]".
internal static class jW1UB2IuufWaYTl4Ei
{
    internal static class zD68TUlRI7PCd4k2ja
    {
        internal static string DMKoH0MmNs(int id)
        {
            return "[" + id + "]";
        }
    }
}

internal static class MHthSqW0T8mA9qOIQG40
{
    internal static object OPjO7Uw6ttEZk8Bfvk6(int id)
    {
        return "[" + id + "]";
    }
}
