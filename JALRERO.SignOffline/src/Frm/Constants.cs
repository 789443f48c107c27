namespace JALRERO.Frm
{
    public static class Constants
    {
        /// <summary>Tên luồng hiện form chờ (ZThreadLoadingFrm).</summary>
        public const string thProcess = "thProcess";
    }
}
