/*
 * Defines the XML-serializable record for one worker on the M01B-HSB recovery (dưỡng sức) benefit
 * form, and a container that serializes a list of such records. The base class holds identity,
 * payment and period fields, and the derived class adds supplementary-batch, certificate,
 * assessment and reduction-rate fields. String getters return "" instead of null, so callers and
 * the serializer see empty text rather than missing values. Members marked XmlIgnore exist only in
 * memory. The reduction rate is stored once as int? and exposed twice, as a number for code and as
 * text for XML, and each setter feeds the other.
 */
using JALRERO.Utils;
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Linq;

namespace JALRERO.Core595.Domain.M01BHSB
{
    /// <summary>
    /// Layout chi tiết Giải quyết chế độ Dưỡng sức (Mẫu M01B-HSB)
    /// Class chung cho dữ liệu chuẩn 1.0.0 595 và cũ không chuẩn
    /// Được khai báo theo DS4
    /// </summary>
    [Serializable]
    public class Base_LaoDong_M01BHSB : IBase_LaoDong_M01BHSB
    {
        /// <summary>
        /// Backing fields stay null until set, and the matching getters turn null into "", so
        /// callers never need a null check.
        /// </summary>
        private string _soSoJALREROHienCo;
        private string _hinhThucNhan;
        private string _soTaiKhoan;
        private string _tenChuTaiKhoan;
        private string _maNganHang;
        private string _maNhanVien;
        /// <summary>
        /// Nullable backing value. The TongSoNgay getter uses GetValueOrDefault, so the property
        /// reads as 0, not null, when it was never set.
        /// </summary>
        private int? _tongSoNgay;
        private string _tuNgay;
        private string _denNgay;
        private string _ghichu;
        // Loại đề nghị
        [XmlIgnore]
        public virtual string LoaiDeNghi { get; set; }
        // Loại Chế độ
        [XmlIgnore]
        public virtual string LoaiCheDo { get; set; }
        /// <summary>
        /// TEN_NGAN_HANG -> Chuyển thành STT tỉnh khi Save
        /// </summary>
        [XmlIgnore]
        public string MaTinhNganHang { get; set; }
        /// <summary>
        /// Like the other XmlIgnore members above, this is never written to or read from the XML.
        /// </summary>
        [XmlIgnore]
        public virtual string ID_M01B_595_Str { get; set; }
        [XmlElement(ElementName = "STT")]
        public virtual int STT { get; set; }
        [XmlElement(ElementName = "HoTen")]
        public virtual string HoTen { get; set; }
        /// <summary>
        /// NHOM_HUONG
        /// </summary>
        [XmlElement(ElementName = "MaNhomHuong")]
        public virtual string MaNhomHuong { get; set; }
        /// <summary>
        /// SO_JALRERO_HIEN_CO
        /// </summary>
        [XmlElement(ElementName = "SoJALRERO")]
        public virtual string SoSoJALREROHienCo { get { return _soSoJALREROHienCo ?? ""; } set { _soSoJALREROHienCo = value; } }
        [XmlElement(ElementName = "SoCMND")]
        public virtual string SoCMND { get; set; }
        [XmlElement(ElementName = "HinhThucNhan")]
        public virtual string HinhThucNhan { get { return _hinhThucNhan ?? ""; } set { _hinhThucNhan = value; } }
        [XmlElement(ElementName = "SoTaiKhoan")]
        public virtual string SoTaiKhoan { get { return _soTaiKhoan ?? ""; } set { _soTaiKhoan = value; } }
        [XmlElement(ElementName = "TenChuTaiKhoan")]
        public virtual string TenChuTaiKhoan { get { return _tenChuTaiKhoan ?? ""; } set { _tenChuTaiKhoan = value; } }
        /// <summary>
        /// TEN_NGAN_HANG -> Chuyển thành STT ngân hàng khi Save
        /// </summary>
        [XmlElement(ElementName = "MaNganHang")]
        public virtual string MaNganHang { get { return _maNganHang ?? ""; } set { _maNganHang = value; } }
        [XmlElement(ElementName = "MaNhanVien")]
        public virtual string MaNhanVien { get { return _maNhanVien ?? ""; } set { _maNhanVien = value; } }
        /// <summary>
        /// SO_THANG -> SO_NGAY
        /// </summary>
        [XmlElement(ElementName = "TongSoNgay")]
        public virtual int? TongSoNgay { get { return _tongSoNgay.GetValueOrDefault(); } set { _tongSoNgay = value; } }
        [XmlElement(ElementName = "TuNgay")]
        public virtual string TuNgay { get { return _tuNgay ?? ""; } set { _tuNgay = value; } }
        [XmlElement(ElementName = "DenNgay")]
        public virtual string DenNgay { get { return _denNgay ?? ""; } set { _denNgay = value; } }
        [XmlElement(ElementName = "GhiChu")]
        public virtual string Ghichu { get { return _ghichu ?? ""; } set { _ghichu = value; } }
        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to create instances while
        /// reading.
        /// </summary>
        public Base_LaoDong_M01BHSB()
        {
        }
    }
    /// <summary>
    /// Được đặt version theo thông tư 59/2015, tham khảo XmlM01BHSB_CheDoOm_NGHIDUONGSUC_457_Default
    /// Tính chung cho chuẩn DS4 và ko chuẩn
    /// </summary>
    [Serializable]
    public class CheDoDuongSuc
    {
        /// <summary>
        /// ChiTieuChung
        /// </summary>
        [XmlElement(ElementName = "LaoDong")]
        public List<M01BHSB_LaoDong_CheDoDuongSuc> LaoDong { get; set; }
        public CheDoDuongSuc()
        {
            // Created up front so callers can add records at once. A document with no LaoDong
            // elements leaves an empty list rather than null.
            LaoDong = new List<M01BHSB_LaoDong_CheDoDuongSuc>();
        }
    }
    /// <summary>
    /// Giải quyết chế độ dưỡng sức 1.0.0 595 ( Mẫu M01B-HSB)
    /// </summary>
    [Serializable]
    public class M01BHSB_LaoDong_CheDoDuongSuc : Base_LaoDong_M01BHSB, IM01BHSB_LaoDong_CheDoDuongSuc
    {
        /// <summary>
        /// Same null-to-empty pattern as the base class fields.
        /// </summary>
        private string _dotBoSung;
        private string _duyetSai;
        private string _soSeriCT;
        private string _ngayTroLaiLamviec;
        private string _ngayGiamDinh;
        /// <summary>
        /// The single store for the reduction rate, shared by TyLeSuyGiam and TyLeSuyGiam_Str.
        /// </summary>
        private int? _tyLeSuyGiam;
        private string _tuNgayDonVi;
        private string _chiTieuXacDinh;
        [XmlElement(ElementName = "DotBoSung")]
        public virtual string DotBoSung { get { return _dotBoSung ?? ""; } set { _dotBoSung = value; } }
        /// <summary>
        /// XmlIgnore makes the serializer skip this member, so it is held only in memory.
        /// </summary>
        [XmlIgnore]
        [XmlElement(ElementName = "DuyetSai")]
        public virtual string DuyetSai { get { return _duyetSai ?? ""; } set { _duyetSai = value; } }
        [XmlElement(ElementName = "SoSeriCT")]
        public virtual string SoSeriCT { get { return _soSeriCT ?? ""; } set { _soSeriCT = value; } }
        [XmlElement(ElementName = "NgayTroLaiLamviec")]
        public virtual string NgayTroLaiLamviec { get { return _ngayTroLaiLamviec ?? ""; } set { _ngayTroLaiLamviec = value; } }
        [XmlElement(ElementName = "NgayGiamDinh")]
        public virtual string NgayGiamDinh { get { return _ngayGiamDinh ?? ""; } set { _ngayGiamDinh = value; } }
        /// <summary>
        /// Setting 25 stores 25. string.Concat then gives "25", which the text setter parses back
        /// to 25. Setting null stores null, and the resulting "" fails to parse, so the value stays
        /// null. A value above 255 stays stored, because its text fails the byte parse and leaves
        /// the field alone.
        /// </summary>
        [XmlIgnore]
        public virtual int? TyLeSuyGiam { get { return _tyLeSuyGiam; } set { _tyLeSuyGiam = value; TyLeSuyGiam_Str = string.Concat(value); } }
        /// <summary>
        /// When reading XML, only text that parses as a byte (0–255) is accepted. Empty, negative
        /// or larger text such as "300" is ignored and the previous value is kept. When writing, it
        /// returns "" if no rate is set.
        /// </summary>
        [XmlElement(ElementName = "TyLeSuyGiam")]
        public virtual string TyLeSuyGiam_Str { get { return this.TyLeSuyGiam == null ? "" : TyLeSuyGiam.ToString(); } set { byte x; if (Byte.TryParse(value, out x)) this._tyLeSuyGiam = x; } }
        [XmlElement(ElementName = "TuNgayDonVi")]
        public virtual string TuNgayDonVi { get { return _tuNgayDonVi ?? ""; } set { _tuNgayDonVi = value; } }
        /// <summary>
        /// XmlIgnore keeps this member out of the XML as well.
        /// </summary>
        [XmlElement(ElementName = "ChiTieuXacDinh")]
        [XmlIgnore]
        public virtual string ChiTieuXacDinh { get { return _chiTieuXacDinh ?? ""; } set { _chiTieuXacDinh = value; } }
        /// <summary>
        /// Only chains to the base constructor. All fields start null and read as "" until set.
        /// </summary>
        public M01BHSB_LaoDong_CheDoDuongSuc() : base()
        {
        }
    }
}
