namespace Infragistics.Lrvivet.BambooAccounting.Common
{
    /// <summary>
    /// Column keys that CustomCreationFilter2 names: the header of the delete column gets the "Xóa" button.
    /// </summary>
    public static class Constants
    {
        public const string COL_XOA = "Xoa";
    }
}
