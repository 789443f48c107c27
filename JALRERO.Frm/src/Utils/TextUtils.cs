namespace JALRERO.Frm.Utils
{
    /// <summary>Định dạng chung của ứng dụng (ValidateHighlight ghi ngày trên lưới theo định dạng này).</summary>
    public static class TextUtils
    {
        public const string ApplicationDateFormat = "dd/MM/yyyy";
    }
}
