namespace fIqLGD229lSjJ5WdNe
{
    // String table of this assembly. The first commit hides these texts behind ids and ships no table:
    // each id is shown as "[id]", as the first commit itself shows hidden text.
    internal static class vOwRpbgfrkMmQd3Bpr
    {
        internal static string dXPwtrP7IZq(int id)
        {
            return "[" + id + "]";
        }
    }
}
