namespace JALRERO.Utils.Utils
{
    /// <summary>
    /// Loại hiển thị dữ liệu trên Grid
    /// </summary>
    public enum ELoaiGridColumn
    {
        /// <summary>
        /// Là kiểu dữ liệu thường
        /// </summary>
        Default = 0,

        /// <summary>
        /// Hiển thị đơn vị cách nhau 3 chữ số
        /// </summary>
        Double = 1,

        /// <summary>
        /// Hiển thị aaaa-mm-ngay
        /// </summary>
        Date = 2,

        /// <summary>
        /// Hiển thị combox kiểu True/False; V/X
        /// </summary>
        CheckBox = 3,

        /// <summary>
        /// Hiển thị thông tin dạng mm/aaaa
        /// </summary>
        MonthYear = 4,

        /// <summary>
        /// Số nguyên
        /// </summary>
        Int = 5,

        /// <summary>
        /// Hiển thị dạng Button
        /// </summary>
        Button = 6,

        /// <summary>
        /// Nút bấm
        /// </summary>
        ButtonEdit = 7,
        /// <summary>
        /// Địa chỉ Url
        /// </summary>
        Url = 8,

        /// <summary>
        /// Hệ số
        /// </summary>
        HeSo = 9,

        /// <summary>
        /// Phần trăm
        /// </summary>
        PhanTram = 10,

        /// <summary>
        /// Phần trăm có hệ số - tỉ lệ nhân
        /// </summary>
        PhanTramCoHeSo = 11,

        /// <summary>
        /// Tiền tệ
        /// </summary>
        Tien = 12,

        /// <summary>
        /// Tiền Hệ số - tiền nhân
        /// </summary>
        TienHeSo = 13,

        /// <summary>
        /// Tháng năm dạng text
        /// </summary>
        ThangNamDangText = 14,
        /// <summary>
        /// SoSoJALRERO
        /// </summary>
        SoSoJALRERO = 15,
        /// <summary>
        /// Số thẻ DRAROLOR
        /// </summary>
        SoTheDRAROLOR = 16,
        /// <summary>
        /// Hệ số 2 số thập phân
        /// </summary>
        HeSo_2_2 = 17,
        /// <summary>
        /// Tỷ lệ đóng
        /// </summary>
        TyLeDong = 18,

        /// <summary>
        /// Hiển thị năm
        /// aaaa
        /// </summary>
        Year = 19,

    }
}
