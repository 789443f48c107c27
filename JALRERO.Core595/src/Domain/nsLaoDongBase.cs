/*
 * Holds one person's record as a flat set of settable properties, and implements several
 * interfaces so that one object can back each of the forms that consume them. Every property is
 * virtual and can be overridden. Two date fields, NgayBienLai and Tungay, are stored as nullable
 * DateTime values. Each is paired with a string property whose underscore-suffixed name converts
 * through the ConvertDateToStringVN and ConvertStringToDateVN extensions. The DateTime members and
 * two amendment fields carry ScriptIgnore, so JavaScriptSerializer leaves them out of JSON and
 * dates cross that boundary only in string form.
 */
using System;
using JALRERO.Core595.Domain.D02_TS;
using JALRERO.Core595.Domain.TK1_TS;
using JALRERO.Core595.Base;
using JALRERO.Core595.Domain.D05_TS;
using System.Web.Script.Serialization;

namespace JALRERO.Core595.Domain
{
    /// <summary>
    /// Serializable lets instances go through .NET binary and session serialization; this is
    /// separate from the ScriptIgnore marks, which affect only JavaScriptSerializer.
    /// </summary>
    [Serializable]
    public class nsLaoDongBase : ID02TS_LaoDong, ITK1TS_LaoDong, IBase_HoTen, IBase_BV, IBase_KS, IBase_NN, ID05TS_LaoDong, IMS1_SMS, IBase_HK
    {
        /// <summary>
        /// A Guid that is never assigned stays Guid.Empty, so an unsaved record is not told apart
        /// by a null check.
        /// </summary>
        public virtual Guid ID { get; set; }
        public virtual string ToChucID { get; set; }
        /// <summary>
        /// ScriptIgnore keeps amnd_state out of JSON produced or read by JavaScriptSerializer,
        /// while amnd_type below is still emitted.
        /// </summary>
        [ScriptIgnore]
        public virtual string amnd_state { get; set; }
        public virtual int amnd_type { get; set; }
        /// <summary>
        /// Being a non-nullable DateTime, amnd_date reads as DateTime.MinValue until it is set, and
        /// it is also kept out of JSON.
        /// </summary>
        [ScriptIgnore]
        public virtual DateTime amnd_date { get; set; }
        public virtual string so_ho_so { get; set; }
        public virtual string UserName { get; set; }
        public virtual string HoTen { get; set; }
        public virtual string MasoJALRERO { get; set; }
        public virtual string NgaySinh { get; set; }
        /// <summary>
        /// GioiTinh is nullable, so a record can carry no value here, unlike the int fields
        /// declared without a question mark.
        /// </summary>
        public virtual int? GioiTinh { get; set; }
        public virtual string QuocTich { get; set; }
        public virtual string DanToc { get; set; }
        public virtual string Matinh_KS { get; set; }
        public virtual string Mahuyen_KS { get; set; }
        public virtual string Maxa_KS { get; set; }
        public virtual string Diachi_NN { get; set; }
        public virtual string Matinh_NN { get; set; }
        public virtual string Mahuyen_NN { get; set; }
        public virtual string Maxa_NN { get; set; }
        public virtual string Ten_ChaMe_Giamho { get; set; }
        public virtual int? MucTien { get; set; } 
        public virtual string Dienthoai_LH { get; set; }
        public virtual string CMND { get; set; }
        public virtual string Maho_Giadinh { get; set; }
        public virtual int? Mucdong { get; set; }
        public virtual int? Phuongthuc { get; set; }
        /// <summary>
        /// The getter returns an empty string when NgayBienLai is null and otherwise formats it
        /// with ConvertDateToStringVN. The setter parses the incoming text with
        /// ConvertStringToDateVN and always overwrites NgayBienLai with the result, so whatever
        /// that parser yields for bad or empty text replaces any earlier date.
        /// </summary>
        public virtual string NgayBienLai_
        {
            get
            {

                return (NgayBienLai == null) ? "" : NgayBienLai.ConvertDateToStringVN();
            }
            set
            {
                DateTime? x = value.ConvertStringToDateVN();
                NgayBienLai = x;
            }
        }
        /// <summary>
        /// Because this is hidden from JavaScriptSerializer, a JSON round trip sets the date only
        /// through NgayBienLai_ and its setter.
        /// </summary>
        [ScriptIgnore]
        public virtual DateTime? NgayBienLai { get; set; }
        public virtual string SoBienLai { get; set; }
        /// <summary>
        /// Tungay_ works the same way as NgayBienLai_: an empty string for a null date on read, and
        /// a parse-and-overwrite of Tungay on write.
        /// </summary>
        public virtual string Tungay_
        {
            get
            {
                return (Tungay == null)?"":Tungay.ConvertDateToStringVN();
            }
            set
            {
                DateTime? x = value.ConvertStringToDateVN();
                Tungay = x;
            }
        }
        /// <summary>
        /// This is hidden from JSON for the same reason as NgayBienLai, so Tungay_ is its only
        /// serialized form.
        /// </summary>
        [ScriptIgnore]
        public virtual DateTime? Tungay { get; set; }
        
        public virtual string MaTinhBenhVien { get; set; }
        public virtual string MaBenhVien { get; set; }
        public virtual string Noidung_Thaydoi { get; set; }
        public virtual string HosoKemtheo { get; set; }
        public virtual string StrPhuongthuc { get; set; }
        public virtual int? CCNS { get; set; }
        public virtual string ID_TK1TS_STR { get; set; }
        public virtual string ChucVu { get; set; }
        public virtual double? TienLuong { get; set; }
        public virtual double? PhuCapCV { get; set; }
        public virtual int? PhuCapTNVK { get; set; }
        public virtual int? PhuCapTNNghe { get; set; }
        public virtual int? PhuCapLuong { get; set; }
        public virtual double? PhuCapBosung { get; set; }
        public virtual string TuThang { get; set; }
        public virtual string DenThang { get; set; }
        public virtual string Ghichu { get; set; }
        public virtual string PA { get; set; }
        public virtual double? TyleDong { get; set; }
        /// <summary>
        /// TinhLai and DaCoSo are plain ints, so they read as 0 rather than null when no value was
        /// given.
        /// </summary>
        public virtual int TinhLai { get; set; }
        public virtual int DaCoSo { get; set; }
        public virtual double? MucHuong { get; set; }
        public virtual string MaPhongBan { get; set; }
        public virtual string MavungSS { get; set; }
        public virtual string MavungLTT { get; set; }
        public virtual int? Sothang { get; set; }
        public virtual int? Tongtien { get; set; }
        public virtual int? TienTudong { get; set; }
        public virtual int? TienHotro { get; set; }
        public virtual double? Tiendong { get; set; }
        public virtual int? Tyle { get; set; }
        public virtual int? TyleNSNN { get; set; }
        public virtual int? Heso { get; set; }
        public virtual string SoSoJALREROHienCo { get; set; }
        public virtual string NgayCapCMND { get; set; }
        public virtual string NoiCapCMND { get; set; }
        public virtual string MaTinh_CMND { get; set; }
        public virtual string NoiKhaiSinh { get; set; }
        public virtual string DiaChiHoKhau { get; set; }
        public virtual string NangNhocDocHai { get; set; }
        public virtual string MaDonViDC { get; set; }
        /// <summary>
        /// TraThe defaults to false, whereas DaDongBo below is a nullable bool that can also stay
        /// unset.
        /// </summary>
        public virtual bool TraThe { get; set; }
        public virtual string Matinh_HK { get; set; }
        public virtual string Mahuyen_HK { get; set; }
        public virtual string Maxa_HK { get; set; }
        public virtual string SoTheDRAROLOR { get; set; }
        public virtual string SoDienThoai { get; set; }
        public virtual bool? DaDongBo { get; set; }
        public virtual string TenQuocTich { get; set; }
        public virtual string TenDanToc { get; set; }
        public virtual string TenTinh_KS { get; set; }
        public virtual string TenHuyen_KS { get; set; }
        public virtual string TenXa_KS { get; set; }
        public virtual string TenTinh_NN { get; set; }
        public virtual string TenHuyen_NN { get; set; }
        public virtual string TenXa_NN { get; set; }
        public virtual string TenTinhBenhVien { get; set; }
        public virtual string TenBenhVien { get; set; }
        public virtual bool LaChuHo { get; set; }
        public virtual string HinhThucNhan { get; set; }
        public virtual string MaNganHang { get; set; }
        public virtual string MaTinhNganHang { get; set; }
        public virtual string SoTaiKhoan { get; set; }
        public virtual string TenChuTaiKhoan { get; set; }
    }
}
