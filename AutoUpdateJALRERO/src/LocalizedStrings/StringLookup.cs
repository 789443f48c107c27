namespace LocalizedStrings
{
    /// <summary>
    /// The same hidden string table under the name FLoading uses; see ResourceText.Messages.
    /// </summary>
    public static class StringLookup
    {
        public static string Get(int id)
        {
            return ResourceText.Messages.Get(id);
        }
    }
}
