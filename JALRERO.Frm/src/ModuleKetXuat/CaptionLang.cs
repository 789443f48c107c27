namespace JALRERO.Frm
{
    // Caption table of the history screens. The first commit hides these texts behind ids and ships no table:
    // each id is shown as "[id]", as the first commit itself shows hidden text.
    internal static class CaptionLang
    {
        internal static string Language(int id)
        {
            return "[" + id + "]";
        }
    }
}
