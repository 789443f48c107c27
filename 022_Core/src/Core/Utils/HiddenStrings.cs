namespace fTCFFTbWGcmd3FmYi9
{
    // String table of this assembly. The first commit hides the texts of the error list behind ids and
    // ships no table: each id is shown as "[id]", as the first commit itself shows hidden text.
    internal static class XekLcVyP95CN52Hsqe
    {
        internal static string To1Vr3BYn(int id)
        {
            return "[" + id + "]";
        }
    }
}
