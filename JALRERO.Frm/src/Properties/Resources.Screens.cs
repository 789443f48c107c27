/*
 * Gives the screens their images, icons and fixed strings through static members. Image members go
 * through Blank(), which builds a new blank 16×16 bitmap on each read, and the two non-system
 * icons wrap such a bitmap, so no two callers share one object. Warning and error marks come from
 * SystemIcons. Strings are constants: field names used as column keys, a path pattern, captions,
 * alignment and font names, and appearance keys. The "/" in the time format is replaced by the
 * current culture's date separator, which Program sets at startup.
 */
using System.Drawing;

namespace JALRERO.Frm.Properties
{
    /// <summary>
    /// Resources of the declaration, export and system screens. The first commit ships no .resx: images are blank
    /// placeholders (error and warning marks use the system's own icons), texts whose content the name and the callers
    /// show are written out plainly, the rest (scrambled names, error texts of the gateway) show as "[name]".
    /// </summary>
    internal partial class Resources
    {
        /// <summary>
        /// Each call allocates a new 16×16 bitmap in the default 32-bit ARGB format with every
        /// pixel transparent, so a caller may dispose what it gets without affecting any other
        /// member's image.
        /// </summary>
        private static Bitmap Blank() => new Bitmap(16, 16);

        /// <summary>
        /// Turns a fresh blank bitmap into an icon handle, so each read of mygov or ratio returns a
        /// separate 16×16 icon.
        /// </summary>
        private static Icon BlankIcon() => Icon.FromHandle(Blank().GetHicon());

        // Registration history (FDangKyLichSu): grid columns, layout and texts.
        internal static string DinhDangThoiGian => "dd/MM/yyyy";
        /// <summary>
        /// Field names of the history rows, used as grid column keys; if a field is renamed on the
        /// data side, the same name has to change here.
        /// </summary>
        internal static string CotChiTiet => "chi_tiet";
        internal static string CotEmail => "email";
        internal static string CotTenCoQuanQuanLy => "ten_co_quan_ql";
        internal static string CotTenLoi => "ten_loi";
        internal static string CotChuTheCts => "ten_chu_the_cts";
        internal static string CotThoiGianGui => "thoi_gian_gui_jalrero";
        /// <summary>
        /// With {0} filled by CauHinhCotGridXML this reads
        /// \Cauhinhcot\FDangKyLichSu_ugDanhSach.xml. The leading backslash means it is appended to
        /// a folder as text; Path.Combine would drop the folder because the pattern counts as
        /// rooted.
        /// </summary>
        internal static string MauDuongDanCauHinh => "\\Cauhinhcot\\{0}.xml";
        internal static string CauHinhCotGridXML => "FDangKyLichSu_ugDanhSach";
        /// <summary>
        /// This entry and the error entries after it return their own name in square brackets, so a
        /// screen that shows or compares them works with that literal text, such as
        /// "[TenLoiCanThay]".
        /// </summary>
        internal static string MaLoiTheoLoaiGiaoDich => "[MaLoiTheoLoaiGiaoDich]";
        internal static string MaLoiTheoLoaiGiaoDichKhac => "[MaLoiTheoLoaiGiaoDichKhac]";
        internal static string TenLoiGiaoDich4 => "[TenLoiGiaoDich4]";
        internal static string TenLoiGiaoDich5 => "[TenLoiGiaoDich5]";
        internal static string TenLoiGiaoDichKhac => "[TenLoiGiaoDichKhac]";
        internal static string TenLoiCanThay => "[TenLoiCanThay]";
        internal static string TenLoiThayThe => "[TenLoiThayThe]";
        internal static string ThongBaoKhongCoDuLieu => "Không có dữ liệu!";
        internal static string TieuDeThongBao => "Thông báo";
        /// <summary>
        /// Ends with a space, so an appended count reads "Tổng số bản ghi: 12". SoBanGhiMacDinh is
        /// the same text already holding 0, and TrangMacDinh gives page 1 as text.
        /// </summary>
        internal static string TongSoBanGhi => "Tổng số bản ghi: ";
        internal static string SoBanGhiMacDinh => "Tổng số bản ghi: 0";
        internal static string TrangMacDinh => "1";
        internal static string TaiLai => "Tải lại";
        internal static string TieuDeLichSuDangKy => "Lịch sử đăng ký";
        /// <summary>
        /// Alignments and fonts are plain names in strings, so whatever reads them has to turn each
        /// into the matching alignment value or font itself. The three font entries share one value
        /// but can be changed separately.
        /// </summary>
        internal static string CanNgangSoBanGhi => "Left";
        internal static string CanNgangTrang => "Center";
        internal static string CanDoc => "Middle";
        internal static string FontChu => "Microsoft Sans Serif";
        internal static string FontNoiDung => "Microsoft Sans Serif";
        internal static string FontNut => "Microsoft Sans Serif";
        /// <summary>
        /// Keys in the form object.Property that name the images of the paging and reload buttons;
        /// they are text only, and the images themselves are not kept with them.
        /// </summary>
        internal static string KeyAnhTrangDau => "appearance2.Image";
        internal static string KeyAnhTrangTruoc => "appearance3.Image";
        internal static string KeyAnhTrangTiep => "appearance5.Image";
        internal static string KeyAnhTrangCuoi => "appearance6.Image";
        internal static string KeyAnhTaiLai => "appearance7.Image";
        internal static Bitmap IconChiTiet => Blank();
        internal static Bitmap ChiTiet => Blank();

        // Other captions and messages.
        internal static string CapNhat => "Cập nhật";
        internal static string CHO_XU_LY => "Chờ xử lý...";
        internal static string HOI_HIEN_FILE_MAU_MESSAGE => "Bạn có muốn mở file mẫu không?";
        internal static string TieuDeChung => "[TieuDeChung]";
        internal static string TinhThanh => "[TinhThanh]";

        // Marks of errors and warnings.
        internal static Icon warning => SystemIcons.Warning;
        internal static Icon warning_icon => SystemIcons.Warning;
        /// <summary>
        /// The three error names, like the two warning names, map to one system icon, so marks with
        /// the same role look identical.
        /// </summary>
        internal static Icon IconError => SystemIcons.Error;
        internal static Icon olderror => SystemIcons.Error;
        internal static Icon save_error => SystemIcons.Error;
        /// <summary>
        /// Unlike the marks above, mygov and ratio are blank icons made by BlankIcon().
        /// </summary>
        internal static Icon mygov => BlankIcon();
        internal static Icon ratio => BlankIcon();

        // Buttons and grid cells.
        internal static Bitmap Active => Blank();
        /// <summary>
        /// From here on every image member calls Blank(), so two reads of one name return different
        /// objects with equal content, and they compare unequal by reference.
        /// </summary>
        internal static Bitmap NoActive => Blank();
        internal static Bitmap ButtonIcon => Blank();
        internal static Bitmap ButtonImage => Blank();
        internal static Bitmap SplitterButtonBackground => Blank();
        internal static Bitmap CopyChiTieu => Blank();
        internal static Bitmap CopyGiaTri => Blank();
        internal static Bitmap DeleteIcon => Blank();
        internal static Bitmap FileIcon1 => Blank();
        internal static Bitmap FileIcon2 => Blank();
        internal static Bitmap FileIcon3 => Blank();
        internal static Bitmap FileIcon4 => Blank();
        /// <summary>
        /// Folder and folder, like View and view, differ only in case. C# keeps them as separate
        /// members, so a caller must spell the one it uses exactly.
        /// </summary>
        internal static Bitmap Folder => Blank();
        internal static Bitmap folder => Blank();
        internal static Bitmap View => Blank();
        internal static Bitmap view => Blank();
        internal static Bitmap Image1 => Blank();
        internal static Bitmap Image2 => Blank();
        internal static Bitmap Image3 => Blank();
        internal static Bitmap Image4 => Blank();
        internal static Bitmap Image5 => Blank();
        internal static Bitmap Image6 => Blank();
        internal static Bitmap Image7 => Blank();
        internal static Bitmap Image8 => Blank();
        internal static Bitmap Image9 => Blank();
        internal static Bitmap accept => Blank();
        internal static Bitmap close => Blank();
        internal static Bitmap close_vector_dangkysudung => Blank();
        internal static Bitmap cog_error => Blank();
        internal static Bitmap delete => Blank();
        internal static Bitmap delete_16x16 => Blank();
        internal static Bitmap delete_file => Blank();
        internal static Bitmap download => Blank();
        internal static Bitmap error => Blank();
        internal static Bitmap ok => Blank();
        internal static Bitmap success => Blank();
        internal static Bitmap sign => Blank();
        internal static Bitmap send => Blank();
        internal static Bitmap search => Blank();
        internal static Bitmap info => Blank();
        internal static Bitmap history => Blank();
        internal static Bitmap excel_file => Blank();
        internal static Bitmap pdf_file => Blank();
        internal static Bitmap word_file => Blank();
        internal static Bitmap image_file => Blank();
        internal static Bitmap xlsx => Blank();
        internal static Bitmap xoaDong => Blank();
        internal static Bitmap grid_choice_button2 => Blank();
        /// <summary>
        /// A method rather than a property, but it returns the same kind of new blank image.
        /// </summary>
        internal static Bitmap GetTabIcon() => Blank();

        // Images under scrambled names.
        internal static Bitmap MNCbzOoFqD() => Blank();
        internal static Bitmap FwikYV9bli() => Blank();
        internal static Bitmap RIBbsUyl2c() => Blank();
        internal static Bitmap AujbIvR3PX() => Blank();
        internal static Bitmap HtvbADA57g() => Blank();
        internal static Bitmap QjYbTdRFHv() => Blank();
        internal static Bitmap rSMbEvmphH() => Blank();
        internal static Bitmap awEbZtHMtL() => Blank();
        internal static Bitmap X6L6JyT2WA() => Blank();
        internal static Bitmap piYkgtQFPF() => Blank();
        internal static Bitmap mru6si63eD() => Blank();
        internal static Bitmap D3i6j1jURK() => Blank();
        internal static Bitmap TFybwSRdq7() => Blank();
        internal static Bitmap iXekSAnek6() => Blank();
        internal static Bitmap VI5kbahumA() => Blank();
        internal static Bitmap TZq6Db2CL3() => Blank();
        internal static Bitmap UFE6CMEMbb() => Blank();
        internal static Bitmap s3MbS7cfkq() => Blank();
    }
}
