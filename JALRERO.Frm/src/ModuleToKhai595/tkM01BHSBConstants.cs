/*
 * Named code values for the declaration grids: request types and benefit regimes as string codes,
 * and benefit group cases as integers. The classes have no behavior and serve only as holders for
 * const fields, whose values the compiler copies into each place that uses them.
 */
namespace JALRERO.Frm.ModuleToKhai595
{
    /// <summary>
    /// Request-type codes stored as strings; tkC70aHD_630c writes the integer 1 into its LoaiDeNghi
    /// cell, which is the same digit as PHATSINH but a different type.
    /// </summary>
    public class LOAI_DE_NGHI
    {
        public const string PHATSINH = "1";
        public const string DIEUCHINH = "2";
    }
    /// <summary>
    /// Regime codes stored as strings; the integer 3 that tkC70aHD_630c forces into LoaiCheDo has
    /// the same digit as DUONGSUC.
    /// </summary>
    public class LOAI_CHE_DO
    {
        public const string OMDAU = "1";
        public const string THAISAN = "2";
        public const string DUONGSUC = "3";
    }
    /// <summary>
    /// Every member holds the value 1, so a stored 1 cannot show which of these names produced it;
    /// the names label the cases without separating them by value.
    /// </summary>
    public class LOAI_NHOM_HUONG
    {
        public const int OMDAU_OMTHUONG = 1;
        public const int OMDAU_OMDAINGAY = 1;
        public const int OMDAU_CONOM = 1;
        public const int THAISAN_KHAMTHAI = 1;
        public const int THAISAN_SAYTHAI_DUOI5TUAN = 1;
        public const int THAISAN_SAYTHAI_TREN5TUANDUOI13TUAN = 1;
        public const int THAISAN_SAYTHAI_TREN13TUANDUOI25TUAN = 1;
        public const int THAISAN_SAYTHAI_TREN25TUAN = 1;
        public const int THAISAN_SINHCON_THONGTHUONG_1CON = 1;
        public const int THAISAN_SINHCON_THONGTHUONG_2CON = 1;
        public const int THAISAN_SINHCON_THONGTHUONG_3CONTROLEN = 1;
        public const int THAISAN_SINHCON_CONCHET_TATCADEUCHET_DUOI2THANG = 1;
        public const int THAISAN_SINHCON_CONCHET_TATCADEUCHET_TREN2THANG = 1;
        public const int THAISAN_SINHCON_CONCHET_VANCONSONG = 1;
        public const int THAISAN_MECHET = 1;
        public const int THAISAN_MEGAPRUIRO = 1;
        public const int THAISAN_MEPHAINGHIDUONGTHAI = 1;
        public const int NHANNUOICON_THONGTHUONG_1CON = 1;
        public const int NHANNUOICON_THONGTHUONG_2CONTROLEN = 1;
        public const int NHANNUOICON_NHANNUOIKHONGNGHIVIEC = 1;
        public const int MANGTHAIHO_THONGTHUONG_1CON = 1;
        public const int MANGTHAIHO_THONGTHUONG_2CON = 1;
        public const int MANGTHAIHO_THONGTHUONG_3CONTROLEN = 1;
        public const int MANGTHAIHO_CONCHET_1CON_DUOI60NGAYCHET = 1;
        public const int MANGTHAIHO_CONCHET_1CON_TREN60NGAYCHET = 1;
        public const int MANGTHAIHO_CONCHET_2CONVANCONCODUATRECONSONG = 1;
        public const int NHOMANGTHAIHO_THONGTHUONG_1CON = 1;
        public const int NHOMANGTHAIHO_THONGTHUONG_2CON = 1;
        public const int NHOMANGTHAIHO_THONGTHUONG_3CONTROLEN = 1;
        public const int NHOMANGTHAIHO_CONCHET_1CON_DUOI2THANGCHET = 1;
        public const int NHOMANGTHAIHO_CONCHET_1CON_TREN2THANGCHET = 1;
        public const int NHOMANGTHAIHO_CONCHET_2CONVANCONDUATRECONSONG = 1;
        public const int NHOMANGTHAIHO_MECHET_HOACGAPRUIRO = 1;
        public const int NHOMANGTHAIHO_KHONGNGHIVIEC = 1;
        public const int NAMCHONGLDNUMANGTHAIHO_THONGTHUONG = 1;
        public const int NAMCHONGLDNUMANGTHAIHO_PHAUTHUAT32TUAN_1CON = 1;
        public const int NAMCHONGLDNUMANGTHAIHO_PHAUTHUAT32TUAN_2CONTROLEN = 1;
        public const int NAMCHONGLDNUMANGTHAIHO_2CON = 1;
        public const int NAMCHONGLDNUMANGTHAIHO_3CONTROLEN = 1;
    }
}
