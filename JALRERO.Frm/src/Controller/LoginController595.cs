namespace JALRERO.Core595.Controller
{
    /// <summary>
    /// Trạng thái đăng nhập của chương trình (thông tin đăng nhập giữ trong CurrentContext)
    /// </summary>
    public static class LoginController595
    {
        public static bool CheckLoggedIn()
        {
            return JALRERO.Frm.CurrentContext.ThongTinChung != null;
        }
    }
}
