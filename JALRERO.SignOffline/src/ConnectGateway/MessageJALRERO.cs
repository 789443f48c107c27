namespace JALRERO.ConnectGateway
{
    /// <summary>
    /// Thông báo lỗi khi ký qua chương trình ký ngoài tiến trình.
    /// </summary>
    public static class MessageJALRERO
    {
        public const string GET_FAILED_SIGN_FILE = "Không thực hiện được chương trình ký: ";
        public const string ERROR_SIGN_FAILED = "Ký số thất bại, vui lòng kiểm tra lại chứng thư số.";
    }
}
