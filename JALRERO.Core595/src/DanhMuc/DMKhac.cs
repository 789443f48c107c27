/*
 * Declares catalogue entity types that all derive from dmBase and share whatever it defines. Most
 * add nothing and differ from one another only by type. The rest add plain string properties with
 * no logic, so the types hold data and carry no behaviour.
 */
namespace JALRERO.Core595.DanhMuc
{
    #region Entity - DMKhac
    //---DMkieuKhamThai---
    public class dmDieuKienKhamThai : dmBase
    {
    }
    public class dmMangThaiHo : dmBase
    {
    }
    public class dmPhauThuatThai32 : dmBase
    {
    }
    //---END - DMkieuKhamThai---
    //---DieuKienCheDo---
    public class dmChaNghiChamCon : dmBase
    {
    }
    public class dmNghiDuongThai : dmBase
    {
    }
    public class dmDieuKienSinhCon : dmBase
    {
    }
    //---END - DieuKienCheDo---

    //---KSK-KCB---
    public class dmDanToc : dmBase
    {
    }
    public class dmHuyen : dmBase
    {
        /// <summary>
        /// Every property added in this file is a virtual auto-property with no validation, so any
        /// string, including null, is accepted as-is.
        /// </summary>
        public virtual string ma_tinh_thanh { get; set; }
        public virtual string ma_hanh_chinh { get; set; }
        public virtual string ma_vung { get; set; }
        public virtual string ma_cu { get; set; }
    }
    public class dmBienPhapKHHGD : dmBase
    {       
    }
    public class dmNganHang : dmBase
    {
        public virtual string ma_tinh { get; set; }
        public virtual string ma_ngan_hang_jalrero { get; set; }
        public virtual string ma_ngan_hang { get; set; }
        /// <summary>
        /// ma_cha is a plain string rather than an object reference, so any parent link is by code
        /// value only and is not checked here.
        /// </summary>
        public virtual string ma_cha { get; set; }
        public virtual string ten_chi_nhanh { get; set; }
    }
    public class dmLoaiDoiTuong : dmBase
    {
        public virtual string nhom { get; set; }
        public virtual string ma_dt_kcb { get; set; }
        public virtual string ten_dt_kcb { get; set; }
    }
    public class dmNhomHuong : dmBase
    {
        public virtual string ma_che_do { get; set; }
        public virtual string loai_nhom_huong { get; set; }
        public virtual string ds_ma_cot_lien_quan { get; set; }
        public virtual string tinh_trang { get; set; }
        public virtual string thoi_diem { get; set; }
        /// <summary>
        /// tu_ngay, den_ngay and thoi_diem are strings, so nothing here checks their format or
        /// their order.
        /// </summary>
        public virtual string tu_ngay { get; set; }
        public virtual string den_ngay { get; set; }
    }
    public class dmPhuongAnDRAROLOR : dmBase
    {
    }
    public class dmPhuongThucDong : dmBase
    {
    }
    public class dmQuocGia : dmBase
    {
        public virtual string ten_viet_tat { get; set; }
    }
    public class dmThonXom : dmBase
    {
        /// <summary>
        /// These code fields are not tied to dmHuyen objects, and nothing here enforces that they
        /// match.
        /// </summary>
        public virtual string ma_tinh_thanh { get; set; }
        public virtual string ma_quan_huyen { get; set; }
        public virtual string ma_phuong_xa { get; set; }
        public virtual string ma_hanh_chinh { get; set; }
    }
    #endregion
}
