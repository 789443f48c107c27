namespace JALRERO.Frm
{
    /// <summary>
    /// Application mode read by the declaration grids: a non-zero mode caps the rows of a form at that count.
    /// </summary>
    public static class AppInfo
    {
        public static int GLOBAL_APP_MODE;
    }
}
