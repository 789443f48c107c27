namespace ResourceText
{
    /// <summary>
    /// The updater's string table. Its texts are hidden in the first commit and are not decoded here:
    /// each one shows as "[id]", as the first commit itself shows hidden text.
    /// </summary>
    public static class Messages
    {
        public static string Get(int id)
        {
            return "[" + id + "]";
        }

        public static string Value(int id)
        {
            return Get(id);
        }
    }
}
