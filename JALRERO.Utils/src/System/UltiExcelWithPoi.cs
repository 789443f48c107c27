using NPOI.SS.UserModel;
using System.ComponentModel;
using System.Web.Script.Serialization;
using NPOI.XSSF.UserModel;
using NPOI.HSSF.Util;
using JALRERO.Utils;
using JALRERO.Utils.Utils;
using NPOI.HSSF.UserModel;

namespace System
{
    /// <summary>
    /// Kiểu dữ liệu
    /// Xác định dạng mặc định mà kế toán đang dùng đó là kiểu nguyên, tiền, phần trăm hay hệ số, cái này nhiều khi phải có trong báo cáo
    /// </summary>
    public enum StyleExcel
    {
        /// <summary>
        /// Không có
        /// </summary>
        KhongCo = 0,

        /// <summary>
        /// Dạng số nguyên
        /// </summary>
        [Description("###,###,###,###,##0")]
        DangSoNguyen = 1,

        /// <summary>
        /// Hệ số
        /// </summary>
        [Description("#0.00##")]
        DangHeSo = 2,

        /// <summary>
        /// Phần trăm
        /// </summary>
        [Description("#0")]
        DangPhanTram = 3,

        /// <summary>
        /// Dạng chữ (giữ nguyên giá trị)
        /// </summary>
        [Description("@")]
        NBText = 4,

        // Callers' other spellings: whole number, decimal number, no number format
        // (same description, whichever name ToString picks).
        [Description("###,###,###,###,##0")]
        Float_0 = DangSoNguyen,
        [Description("#0.00##")]
        Float_n0 = DangHeSo,
        Normal = KhongCo,
    }

    /// <summary>
    /// Căn lề ngang của ô (giá trị của DictonaryWriteExcel.HorizontalAlignment)
    /// </summary>
    public static class AlignmentExcel
    {
        public const int Left = 1;
        public const int Center = 2;
        public const int Right = 3;
    }

    public enum LoaiImageExcel
    {
        /// <summary>
        /// MaVach
        /// </summary>
        BarCode = 1,

        /// <summary>
        /// Chữ ký
        /// </summary>
        ChuKy = 2,

        /// <summary>
        /// Ảnh chữ ký đặt sẵn trên mẫu (D03-TS)
        /// </summary>
        ChukyFake = 3,

        barcode = BarCode,
        autograph = ChuKy,
        Barcode = BarCode,
        ChuKySo = ChuKy
    }
}
