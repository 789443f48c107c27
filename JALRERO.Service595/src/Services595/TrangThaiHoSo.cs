namespace JALRERO.Enum
{
    /// <summary>
    /// Trạng thái xử lý của hồ sơ (TRANG_THAI_XU_LY) khi tờ khai của đợt bị hủy kích hoạt
    /// </summary>
    public enum TrangThaiHoSo
    {
        GuiKhongThanhCong = 0
    }
}
