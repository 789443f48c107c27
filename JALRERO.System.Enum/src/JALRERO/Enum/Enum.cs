/*
 * Declares the enumerations and one class of numeric format strings that the larger program uses
 * to tag declaration rows, pick Excel or Word templates, and report save, export, send and
 * validation outcomes. Members with System.ComponentModel Description attributes pair a stored
 * number with display text, so code can keep the number and show the text. Several enums give one
 * value more than one name; such aliases compare equal, and Enum.ToString on a shared value may
 * return any of its names, so checks should compare values, not strings. A member without an
 * explicit number takes the previous one plus one, so its value depends on declaration order.
 */
using System;
using System.ComponentModel;

namespace JALRERO.Enum
{
    public enum NamTaiChinh
    {
        /// <summary>
        /// Each value equals the second field of its Description: casting 7 gives N0107, whose text
        /// reads 01/07.
        /// </summary>
        [Description("01/01")]
        N0101 = 1,
        [Description("01/04")]
        N0104 = 4,
        [Description("01/07")]
        N0107 = 7,
        [Description("01/10")]
        N0110 = 10
    }

    public enum CachTinhLuong
    {
        /// <summary>
        /// CaHai is 0, so it is what default(CachTinhLuong) and any unset field of this type hold.
        /// </summary>
        CaHai = 0,
        MucLuong = 1,
        HeSo = 2
    }

  
    /// <summary>
    /// Nu is 0 and Nam is 1, so an unset GioiTinh field reads as Nu, not Nam.
    /// </summary>
    public enum GioiTinh
    {
        [Description("Nam")]
        Nam = 1,
        [Description("Nữ")]
        Nu = 0
    }

    /// <summary>
    /// Numbering starts at 1 and runs on implicitly to ResetError = 11; the default value 0 has no
    /// name here.
    /// </summary>
    public enum TinhTrang
    {
        Them = 1,
        Sua,
        Xoa,
        FileMau,
        Ghi,
        XoaDong,
        ThemDong,
        NapDuLieu,
        SaoChep,
        LoadTab,
        ResetError
    }

    public enum Loai
    {
        /// <summary>
        /// Implicit members continue from TangLaoDong = 1, giving TangMucLuong 2 through Khac 5,
        /// and TieuDeCon = 6 sits right after Khac; a member inserted above Khac would shift Khac
        /// onto 6 and collide with TieuDeCon.
        /// </summary>
        TangLaoDong = 1,
        TangMucLuong,
        GiamLaoDong,
        GiamMucLuong,
        Khac,
        TieuDe = 0,
        TieuDeCon = 6,
        CongTang = 12,
        CongGiam = 34
    }

    /// <summary>
    /// Values are explicit and not in declaration order: the List variants 508 to 511 lie
    /// numerically after CongGiam = 507.
    /// </summary>
    public enum D05TSEnum
    {
        Tang = 500,
        TangSoNguoi = 501,
        TangSoNguoiList = 508,
        TangMucTienDong = 502,
        TangMucTienDongList = 510,
        CongTang = 503,
        Giam = 504,
        GiamSoNguoi = 505,
        GiamSoNguoiList = 509,
        GiamMucTienDong = 506,
        GiamMucTienDongList = 511,
        CongGiam = 507

    }
    public enum D02TSEnum
    {
         /// <summary>
         /// Codes read by digit: the hundreds digit is 1 for Tang and 2 for Giam; the tens digit is
         /// 1 for the LaoDong group, 2 for the TienLuong group, and 99 marks the Cong total; a
         /// units digit of 0 marks a heading and 1 a data row. So GiamLaoDongTienLuong = 221 is a
         /// Giam TienLuong data row, and data rows carry an empty Description.
         /// </summary>
         [Description("Tăng")]
        TangTieuDe = 100,
        [Description("Tăng lao động")]
        TangTieuDeLaoDong = 110,
        [Description("")]
        TangLaoDong = 111,
        [Description("Tăng tiền lương")]
        TangTieuDeTienLuong = 120,
        [Description("")]
        TangLaoDongTienLuong = 121,
        [Description("Cộng Tăng")]
        CongTang = 199,
        [Description("Giảm")]
        GiamTieuDe = 200,
        [Description("Giảm lao động")]
        GiamTieuDeLaoDong = 210,
        [Description("")]
        GiamLaoDong = 211,
        [Description("Giảm tiền lương")]
        GiamTieuDeTienLuong = 220,
        [Description("")]
        GiamLaoDongTienLuong = 221,
        [Description("Cộng giảm")]
        CongGiam = 299

    }

    /// <summary>
    /// Its four values reuse the D02TSEnum numbers 100, 111, 200 and 211, so a cast between the two
    /// enums maps each member onto the one with the same name.
    /// </summary>
    public enum DK05TSEnum
    {
         [Description("Tăng")]
        TangTieuDe = 100,
        [Description("")]
        TangLaoDong = 111,
        [Description("Giảm")]
        GiamTieuDe = 200,
        [Description("")]
        GiamLaoDong = 211,
    }

    public enum LoaiToKhai
    {
        DinhKem = 0,
        ToKhai,
        ToKhaiDinhKem,
        PhieuGiaoNhan,
        PhieuGiaoNhanXML
    }

    /// <summary>
    /// The first five members match LoaiToKhai by value, 0 to 4, so a cast between the two keeps
    /// the member name; CamKetThuHoiThe adds 5.
    /// </summary>
    public enum LoaiToKhai595
    {
        DinhKem = 0,
        ToKhai,
        ToKhaiDinhKem,
        PhieuGiaoNhan,
        PhieuGiaoNhanXML,
        CamKetThuHoiThe,
        // Callers' other spellings: a file the user attaches, a declaration of the batch, the commitment.
        DinhKemApp = DinhKem,
        /// <summary>
        /// Each alias takes its target's number, e.g. BoSung = ToKhai = 1 and CamKet = 5, so one
        /// switch cannot hold case labels for both an alias and its target.
        /// </summary>
        PhuLucKhac = DinhKem,
        To_khai = ToKhai,
        BoSung = ToKhai,
        CamKet = CamKetThuHoiThe,
        ToKhaiDinhKhac = ToKhaiDinhKem
    }

    public enum FileNameTemplateExcel
    {
        /// <summary>
        /// Values are implicit, from TK1 = 0 up to error = 31, so appending a new template keeps
        /// existing numbers unchanged. The Description holds the file name, mostly .xlsx but .docx
        /// for TK1_XML and the three PGNHS_ numbered entries.
        /// </summary>
        [Description("TK1-TS.xlsx")]
        TK1 = 0,
        [Description("TK3-TS.xlsx")]
        TK3,
        [Description("D02-TS.xlsx")]
        D02,
        [Description("DK04.xlsx")]
        DK04,
        [Description("DK05.xlsx")]
        DK05,
        [Description("BK.xlsx")]
        BangKe,
        [Description("D03-TS.xlsx")]
        D03,
        [Description("D05-TS.xlsx")]
        D05TS,
        [Description("PGNHS.xlsx")]
        PGNHS,
        [Description("CamKetTraThe.xlsx")]
        CamKetTraThe,
        [Description("TK1-TS - DuLieu.xlsx")]
        TK1_Sheet,
        [Description("D07-TS.xlsx")]
        D07TS,
        [Description("D01b-PL.xlsx")]
        D01b_PL,
        [Description("DK04-HN.xlsx")]
        DK04_HN,
        [Description("CamKetTraTheHN.xlsx")]
        CamKetTraTheHN,
        [Description("D01bTS.xlsx")]
        D01B_TS,
        [Description("DanhSachCapThe.xlsx")]
        DanhSachCapThe,
        [Description("C65-HD1.xlsx")]
        C65_HD1,
        [Description("C70a-HD.xlsx")]
        C70a_HD,
        [Description("TK01-TS.docx")]
        TK1_XML,
        [Description("TK09AHSB.xlsx")]
        TK09AHSB,
        [Description("TK05A-HSB.xlsx")]
        TK05AHSB,
        [Description("DK05-HN.xlsx")]
        DK05_HN,
        [Description("PGNHS_301.docx")]
        PGNHS_301,
        [Description("PGNHS_601.docx")]
        PGNHS_601,
        [Description("PGNHS_105.docx")]
        PGNHS_105,
        [Description("DeNghiCapTheDRAROLOR2017.xlsx")]
        DKBHYT_2017 ,
        [Description("DSThamGiaDRAROLORLienTuc.xlsx")]
        DKBHYTLT,
        [Description("D02-TS-HN.xlsx")]
        D02_HN,
        [Description("DK04-HN-12.xlsx")]
        DK04_HN_12,
        [Description("TK3TS_595.xlsx")]
        TK3TS_595,
        [Description("error.xlsx")]
        error
    }

    public enum NguoiThamGiaSo
    {
        /// <summary>
        /// So = 0 is the default, and its Description is whitespace only.
        /// </summary>
        [Description("  ")]
        So = 0,
        [Description("Người đầu tiên")]
        So1 = 1,
        [Description("Người thứ 2")]
        So2 = 2,
        [Description("Người thứ 3")]
        So3 = 3,
        [Description("Người thứ 4")]
        So4 = 4,
        [Description("Từ người thứ 5 trở đi")]
        So5 = 5
    }

    public enum NguoiThamGia
    {
        [Description("Không")]
        Khong = 0,
        [Description("Có")]
        Co = 1
    }

    public enum BienPhapKHHGD
    {
        [Description("Tránh thai")]
        TranhThai = 1,
        [Description("Triệt sản")]
        TrietSan = 2
    }

    public enum Cap
    {
        /// <summary>
        /// Implicit numbering gives CapTinh 1 through CapBenhVien 7, KhongCap is 0, and CapThon = 8
        /// restarts the count, so CapLoaiCheDo is 9 and CapNganHang 10.
        /// </summary>
        CapTinh = 1,
        CapTenTinh,
        CapHuyen,
        CapTenHuyenOrBenhVien,
        CapXa,
        CapTenXa,
        CapBenhVien,
        KhongCap = 0,
        CapThon = 8,
        CapLoaiCheDo,
        CapNganHang,
        // Other names the callers use for the same levels.
        None = KhongCap, Tinh = CapTinh, Three = CapHuyen, Huyen = CapHuyen, QuanHuyen = CapHuyen,
        /// <summary>
        /// The numeral aliases match those numbers: Three = 3, Five = 5, Seven = 7, Eight = 8;
        /// CheDo and NhomHuong both equal 9.
        /// </summary>
        Five = CapXa, Xa = CapXa, XaPhuong = CapXa, Seven = CapBenhVien, BenhVien = CapBenhVien,
        Eight = CapThon, Thon = CapThon, CheDo = CapLoaiCheDo, NhomHuong = CapLoaiCheDo, NganHang = CapNganHang
    }

    public enum MucHuongDRAROLOR
    {
        [Description("Mức 1 - 100% không giới hạn tỷ lệ thanh toán")]
        MH1 = 1,
        [Description("Mức 2 - 100% có giới hạn tỷ lệ thanh toán")]
        MH2 = 2,
        [Description("Mức 3 - 95% có giới hạn tỷ lệ thanh toán")]
        MH3 = 3,
        [Description("Mức 4 - 80% có giới hạn tỷ lệ thanh toán")]
        MH4 = 4,
        [Description("Mức 5 - 100% kể cả chi phí KCB ngoài phạm vi")]
        MH5 = 5
    }

    public enum ECCNS
    {
        [Description("Đầy đủ")]
        DayDu = 0,
        [Description("Chỉ có tháng năm")]
        ThangNam = 1,
        [Description("Chỉ có năm")]
        Nam = 2
    }

    public enum EDoiTuongThamGia
    {
        /// <summary>
        /// DT042 is 42 rather than the step after DT04, so a range check from 3 to 5 would not
        /// include it.
        /// </summary>
        [Description("Nhóm do ngân sách nhà nước đóng")]
        DT03 = 3,
        [Description("Nhóm được ngân sách nhà nước hỗ trợ mức đóng")]
        DT04 = 4,
        [Description("Học sinh/Sinh viên")]
        DT042 = 42,
        [Description("Nhóm tham gia DRAROLOR theo hộ gia đình")]
        DT05 = 5
    }

    public enum EDoiTuongThamGiaDK04HN
    {
        [Description("Học sinh sinh viên")]
        LopThuong = 1,
        [Description("Học sinh lớp 12 tham gia theo Hộ gia đình")]
        Lop12 = 2
    }

    public enum ESave
    {
        /// <summary>
        /// ThanhCong is 0, so default(ESave) reads as success.
        /// </summary>
        [Description("Thành công")]
        ThanhCong = 0,
        [Description("")]
        None = 1,
        [Description("Lỗi khi save")]
        Error = 2,
        // Callers' other spellings of the same outcomes (same description, whichever name ToString picks).
        [Description("Thành công")]
        Success = ThanhCong,
        [Description("Thành công")]
        SUCCESS = ThanhCong,
        [Description("Thành công")]
        SaveSuccess = ThanhCong,
        [Description("Thành công")]
        SuccessfulUpdate = ThanhCong,
        [Description("Lỗi khi save")]
        Fail = Error,
        [Description("Lỗi khi save")]
        CantSave = Error,
        [Description("Lỗi khi save")]
        SaveError = Error,
        [Description("Lỗi khi save")]
        eError = Error,
        [Description("Lỗi khi save")]
        ERR_INSERT = Error,
        [Description("Lỗi khi save")]
        isError = Error,
        [Description("Thành công")]
        isUpdated = ThanhCong,
        [Description("Thành công")]
        eUpdate = ThanhCong,
        // A row saved as new or as a change (stored in amnd_type; the TK1-TS form reports the new ones, 0, as the loads read them).
        [Description("Thành công")]
        Add = 0,
        /// <summary>
        /// Add is 0, the same value as ThanhCong and every success alias, so a success result and
        /// an Add flag compare equal; Update = 4 has no other name.
        /// </summary>
        Update = 4,
        isInserted = Add
    }

    /// <summary>Keys of BaseModel.IdDelete by grid band: D02-TS rows, their TK1-TS appendix, its family members.</summary>
    public enum ETableName
    {
        eD02TS_LaoDong = 0,
        eTK1TS_PhuLuc = 1,
        eTK1TS_ThanhVien = 2
    }

    /// <summary>Keys of BaseModel.IdDelete: the table whose rows are to be deleted.</summary>
    public enum EnumDeleteTreeList
    {
        TK3TS_NoiDung = 0
    }

    public enum EKetXuat
    {
        /// <summary>
        /// The aliases below reuse only None 0, ThanhCong 1, Loi 2, VuotGioiHan 3 and NenZipLoi 4,
        /// so KhongDungDinhDang, XMLError, DaKyXong and CONFIRM have one name each.
        /// </summary>
        None = 0,
        ThanhCong = 1,
        Loi = 2,
        VuotGioiHan = 3,
        NenZipLoi = 4,
        KhongDungDinhDang = 5,
        XMLError = 6,
        DaKyXong = 7,
        CONFIRM = 8,
        // Callers' other spellings of the same outcomes.
        OK = ThanhCong,
        FAILED = Loi,
        Khongketxuat = None,
        KETXUATTHANHCONG = ThanhCong,
        Ketxuatthanhcong = ThanhCong,
        BaoLoi = Loi,
        KETXUATTHATBAI = Loi,
        Loiketxuat = Loi,
        LOI_KHONG_XUAT_DUOC_FILE = Loi,
        SIZE_FILE_QUA_10M = VuotGioiHan,
        LOI_KHONG_NEN_DUOC_FILE = NenZipLoi
    }

    public enum EGui
    {
        None = 0,
        ThanhCong = 1,
        Loi = 2,
        /// <summary>
        /// DaGui and GUI_THANH_CONG equal ThanhCong = 1; GUI_THAT_BAI equals Loi = 2.
        /// </summary>
        DaGui = ThanhCong,
        GUI_THANH_CONG = ThanhCong,
        GUI_THAT_BAI = Loi
    }
   
    public enum EHoSoError
    {
        [Description("")]
        None = 0,
        /// <summary>
        /// Success is 1 here, unlike ESave, where 0 means success.
        /// </summary>
        [Description("Thành công")]
        ThanhCong = 1,
        [Description("Lấy số hồ sơ gặp lỗi")]
        ErrorLaySoHoSo = 2,
        [Description("Kết nối tới JALRERO VN bị gián đoạn")]
        KetNoiToiJALREROBiGianDoan = 3
    }

    public enum PhuongThucNhap
    {
        HeSo = 0,
        PhanTram = 1,
        /// <summary>
        /// TuDong = -1 lies outside the 0 and 1 of the other two modes; the underlying type is int,
        /// so the negative value is allowed.
        /// </summary>
        TuDong = -1
    }

    public static class DinhDangTien
    {

        /// <summary>
        /// In .NET custom numeric formats, a comma between digit placeholders turns on group
        /// separators, so 1234567 formats as 1,234,567 where the culture groups with commas. With
        /// no decimal point, the value is rounded to a whole number.
        /// </summary>
        public const string HeSo_SMS = "##0,###";
        /// <summary>
        /// Same whole-number grouping as HeSo_SMS: 1234567.8 becomes 1,234,568.
        /// </summary>
        public const string Tien_SMS = "###,###,###,###,##0";

        /// <summary>
        /// Identical to Tien_SMS.
        /// </summary>
        public const string HeSo_VN = "###,###,###,###,##0";
        /// <summary>
        /// Keeps up to three decimals without grouping, using the current culture's decimal
        /// separator: 2.34567 becomes 2.346 and 5 becomes 5.
        /// </summary>
        public const string Tien_VN = "#0.###";
        
    }

   

    public enum PhuongAnD03_D05
    {
        /// <summary>
        /// Numbered implicitly from DC = 0 to TM = 7; each Description starts with its member's
        /// two-letter code.
        /// </summary>
        [Description("DC - Điều chỉnh")]
        DC = 0,
        [Description("DL - Đóng lại")]
        DL,
        [Description("DT - Đóng tiếp")]
        DT,
        [Description("GB - Chuyển sang đóng JALRERO bắt buộc")]
        GB,
        [Description("GC - Đến hạn nhưng không đóng")]
        GC,
        [Description("GD - Chuyển đi")]
        GD,
        [Description("GH - Nghỉ hưởng chế độ")]
        GH,
        [Description("TM - Tăng mới")]
        TM
    }

    public enum PhuongThucDongJALRERO
    {
        /// <summary>
        /// Values count months: _1Quy is 3 and _1Nam is 12.
        /// </summary>
        [Description("1 Tháng")]
        _1Thang = 1,
        [Description("3 Tháng")]
        _1Quy = 3,
        [Description("6 Tháng")]
        _6Thang = 6,
        [Description("1 Năm")]
        _1Nam = 12
    }

    public enum LoaiExcel
    {
        MacDinh = 0,
        TieuDe ,
        Sheet
    }

    public enum DKBHYT_Enum
    {
        [Description("Lao động nghỉ ốm dài ngày")]
        LaoDongNghiOmDaiNgay = 1,
        [Description("Lao động đề nghị không cấp thẻ DRAROLOR")]
        LaoDongDeNghiKhongCapTheDRAROLOR,
        [Description("Điều chỉnh khác")]
        DieuChinhKhac,
    }

    public enum LoaiDeNghi
    {
        [Description("Phát sinh mới")]
        PhatSinh = 1,

        [Description("Điều chỉnh")]
        DieuChinh = 2,
    }

    public enum C70aHDLoai
    {
        //-------------Số trường hợp theo loại hình phát sinh----------
        [Description("DS mới phát sinh")]
        DeNghiMoi = 1000,

        [Description("DS ĐC đợt đã giải quyết")]
        DeNghiThayDoi = 2000
    }

    public enum data_import_type
    {
        /// <summary>
        /// REPLACE is 0, so an unset choice means replace rather than append.
        /// </summary>
        [Description("Xóa dữ liệu cũ")]
        REPLACE = 0,

        [Description("Thêm vào dữ liệu cũ")]
        APPEND = 1
    }


    public enum ValidateXML
    {
        [Description(" Giá trị bị trống")]
        NullOrEmpty = 0,

        /// <summary>
        /// This text holds |0|, which string.Format leaves untouched, while GiaTriKhongLonHon uses
        /// a {0} item that string.Format fills; every text here starts with a space.
        /// </summary>
        [Description(" Độ dài của biến vượt quá |0| kí tự trong SQL")]
        DoDaiHonKiTu = 1,

        [Description(" Định dạng chuyển đổi ngày tháng năm không đúng")]
        SaiDinhDangNgayThangNam = 2,

        [Description(" Định dạng dữ liệu bị sai")]
        SaiDinhDang = 3,

        [Description(" Độ dài của biến vượt quá max length trong SQL")]
        GiaTriVuotQuaTinyInt= 4,

        [Description(" Độ dài của biến vượt quá 100000")]
        GiaTriKhongLonHon100000 = 5,

        [Description(" Giá trị của dữ liệu không được vượt quá 99999")]
        GiaTriKhongLonHon99999 = 6,

        [Description(" Giá trị dữ liệu không được lớn hơn {0}")]
        GiaTriKhongLonHon = 7,

        [Description(" Không có trong danh mục")]
        KhongCoTrongDanhMuc = 8,

        [Description(" Không được phép nhỏ hơn 0")]
        KhongDuocPhepNhoHon0 = 9,

        [Description(" Giá trị lựa chọn không đúng, không có trong danh mục.")]
        GiaTriKhongDung = 10

    }


    public enum LoaiCheDo
    {
        /// <summary>
        /// Numbered 1 to 3, so 0 names no mode.
        /// </summary>
        [Description("Chế độ ốm đau")]
        CheDoOmDau = 1,
        [Description("Chế độ thai sản")]
        CheDoThaiSan,
        [Description("Chế độ dưỡng sức")]
        CheDoDuongSuc
    }
}
