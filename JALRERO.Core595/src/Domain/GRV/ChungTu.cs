/*
 * Describes one record as flat XML elements, each property mapped by its XmlElement name, with
 * most strings reading back as empty instead of null. Records sit in the ChungTu list of NoiDung
 * under the DT01 root of GRV, so serializing a GRV writes one element per list entry. Dates, codes
 * and the age are stored as given, without parsing or checks.
 */
namespace JALRERO.Core595.Domain.GRV
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Xml.Serialization;

    [Serializable]
    public class ChungTu : tkBase
    {
        /// <summary>
        /// Backing fields for the properties whose getters turn null into an empty string; the
        /// stored value stays null until set.
        /// </summary>
        private string _maTinhBenhVien;
        private string _khoa;
        private string _soLuuTru;
        private string _maYTe;
        private int? _tuoi;
        private string _maDanToc;
        private string _ngheNghiep;
        private string _soTheDRAROLOR;
        private string _giaTriTuNgay;
        private string _giaTriDenNgay;
        private string _diaChi;
        private string _chanDoan;
        private string _phuongPhapDieuTri;
        private string _ghiChu;

        /// <summary>
        /// Read and written as the ID element, so the property name plays no part in the XML.
        /// </summary>
        [XmlElement(ElementName="ID")]
        public virtual string ID_C70a_595_Str { get; set; }

        [XmlElement(ElementName="MaTinhBenhVien")]
        public virtual string MaTinhBenhVien
        {
            // Returning empty rather than null makes XmlSerializer write an empty element instead
            // of leaving it out; every string property with a backing field behaves this way.
            get { return this._maTinhBenhVien ?? ""; }
            set { this._maTinhBenhVien = value; }
        }

        [XmlElement(ElementName="MaBenhVien")]
        public virtual string MaBenhVien { get; set; }

        [XmlElement(ElementName="Khoa")]
        public virtual string Khoa
        {
            get { return this._khoa ?? ""; }
            set { this._khoa = value; }
        }

        [XmlElement(ElementName="SoLuuTru")]
        public virtual string SoLuuTru
        {
            get { return this._soLuuTru ?? ""; }
            set { this._soLuuTru = value; }
        }

        /// <summary>
        /// The element name is MaYTE, which differs in case from the property, and XML names are
        /// case sensitive.
        /// </summary>
        [XmlElement(ElementName="MaYTE")]
        public virtual string MaYTe
        {
            get { return this._maYTe ?? ""; }
            set { this._maYTe = value; }
        }

        [XmlElement(ElementName="HoTen")]
        public virtual string HoTen { get; set; }

        [XmlElement(ElementName="Tuoi")]
        public virtual int? Tuoi
        {
            // An unset age reads as 0, so callers cannot tell it from a real zero, and the element
            // is written with 0.
            get { return this._tuoi.GetValueOrDefault(); }
            set { this._tuoi = value; }
        }

        /// <summary>
        /// GioiTinh has no backing field, so unlike Tuoi it can read back as null.
        /// </summary>
        [XmlElement(ElementName="GioiTinh")]
        public virtual int? GioiTinh { get; set; }

        [XmlElement(ElementName="MaDanToc")]
        public virtual string MaDanToc
        {
            get { return this._maDanToc ?? ""; }
            set { this._maDanToc = value; }
        }

        [XmlElement(ElementName="NgheNghiep")]
        public virtual string NgheNghiep
        {
            get { return this._ngheNghiep ?? ""; }
            set { this._ngheNghiep = value; }
        }

        [XmlElement(ElementName="SoTheDRAROLOR")]
        public virtual string SoTheDRAROLOR
        {
            get { return this._soTheDRAROLOR ?? ""; }
            set { this._soTheDRAROLOR = value; }
        }

        [XmlElement(ElementName="GiaTriTuNgay")]
        public virtual string GiaTriTuNgay
        {
            get { return this._giaTriTuNgay ?? ""; }
            set { this._giaTriTuNgay = value; }
        }

        [XmlElement(ElementName="GiaTriDenNgay")]
        public virtual string GiaTriDenNgay
        {
            get { return this._giaTriDenNgay ?? ""; }
            set { this._giaTriDenNgay = value; }
        }

        [XmlElement(ElementName="DiaChi")]
        public virtual string DiaChi
        {
            get { return this._diaChi ?? ""; }
            set { this._diaChi = value; }
        }

        /// <summary>
        /// NgayGioVaoVien and NgayGioRaVien are plain auto-properties like HoTen: they may read as
        /// null and keep whatever text was set, with no date format enforced.
        /// </summary>
        [XmlElement(ElementName="NgayGioVaoVien")]
        public virtual string NgayGioVaoVien { get; set; }

        [XmlElement(ElementName="NgayGioRaVien")]
        public virtual string NgayGioRaVien { get; set; }

        [XmlElement(ElementName="ChanDoan")]
        public virtual string ChanDoan
        {
            get { return this._chanDoan ?? ""; }
            set { this._chanDoan = value; }
        }

        [XmlElement(ElementName="PhuongPhapDieuTri")]
        public virtual string PhuongPhapDieuTri
        {
            get { return this._phuongPhapDieuTri ?? ""; }
            set { this._phuongPhapDieuTri = value; }
        }

        [XmlElement(ElementName="GhiChu")]
        public virtual string GhiChu
        {
            get { return this._ghiChu ?? ""; }
            set { this._ghiChu = value; }
        }
    }
}
