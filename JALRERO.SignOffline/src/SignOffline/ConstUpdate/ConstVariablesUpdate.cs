namespace JALRERO.ConstUpdate
{
    /// <summary>
    /// Thông báo và thư mục của màn hình ký offline (FrmSignOffline).
    /// </summary>
    public static class ConstVariablesUpdate
    {
        /// <summary>Thư mục (dưới thư mục chương trình) giải nén file hồ sơ.</summary>
        public const string UploadFolder = "/Upload";
        public const string M_Vi04_ChonFileCan_Ky = "Chọn file hồ sơ cần ký";
        public const string M_Vi20_ChuaChonFile = "Chưa chọn file hồ sơ hoặc file không tồn tại!";
        public const string M_Vi23_GiaiNenThatBai = "Giải nén file hồ sơ thất bại!";
        public const string M_Vi27_ThuMucKhongCoFileXml = "File hồ sơ không có file XML!";
    }
}
