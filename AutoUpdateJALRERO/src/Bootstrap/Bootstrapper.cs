namespace Bootstrap
{
    /// <summary>
    /// Called by the launcher and UpdateConst before their first use of settings and strings.
    /// The string table needs no loading, so there is nothing to prepare.
    /// </summary>
    public static class Bootstrapper
    {
        public static void Prepare()
        {
        }
    }
}
