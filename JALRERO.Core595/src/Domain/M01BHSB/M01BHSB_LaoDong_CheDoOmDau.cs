/*
 * Holds one LaoDong record for M01BHSB, with each property mapped to a named XML element for
 * XmlSerializer. The string getters return "" in place of null, so unset elements are still
 * written, empty. The child count is kept twice. SoCon is a nullable byte left out of XML.
 * SoCon_Str carries it under the element name SoCon and parses incoming text back into SoCon.
 * DuyetSai and ChiTieuXacDinh are marked XmlIgnore and never reach XML.
 */
using System;
using System.Xml.Serialization;
namespace JALRERO.Core595.Domain.M01BHSB
{
    [Serializable]
    public class M01BHSB_LaoDong_CheDoOmDau : Base_LaoDong_M01BHSB, IM01BHSB_LaoDong_CheDoOmDau, IBase_LaoDong_M01BHSB
    {
        private string _dotBoSung;
        private string _duyetSai;
        private string _soSeriCT;
        private string _tuNgayDonVi;
        private string _tuyenBenhVien;
        private string _ngaySinhCon;
        private string _theDRAROLORCuaCon;
        private byte? _soCon;
        private string _soConStr;
        private string _maBenhDaiNgay;
        private string _tenBenh;
        private string _ngayNghiTuan;
        private string _dieuKienLamViec;
        private string _nghiDuongThai;
        private string _chiTieuXacDinh;

        [XmlElement(ElementName = "DotBoSung")]
    public virtual string DotBoSung
        {
            get { return _dotBoSung ?? ""; }
            set { _dotBoSung = value; }
        }


        /// <summary>
        /// XmlSerializer skips any member marked XmlIgnore, so the element name here is never used.
        /// </summary>
        [XmlElement(ElementName = "DuyetSai")]
    [XmlIgnore]
    public virtual string DuyetSai
        {
            get { return _duyetSai ?? ""; }
            set { _duyetSai = value; }
        }


        [XmlElement(ElementName = "SoSeriCT")]
    public virtual string SoSeriCT
        {
            get { return _soSeriCT ?? ""; }
            set { _soSeriCT = value; }
        }


        [XmlElement(ElementName = "TuNgayDonVi")]
    public virtual string TuNgayDonVi
        {
            get { return _tuNgayDonVi ?? ""; }
            set { _tuNgayDonVi = value; }
        }


        [XmlElement(ElementName = "TuyenBenhVien")]
    public virtual string TuyenBenhVien
        {
            get { return _tuyenBenhVien ?? ""; }
            set { _tuyenBenhVien = value; }
        }


        [XmlElement(ElementName = "NgaySinhCon")]
    public virtual string NgaySinhCon
        {
            get { return _ngaySinhCon ?? ""; }
            set { _ngaySinhCon = value; }
        }


        [XmlElement(ElementName = "TheDRAROLORCuaCon")]
    public virtual string TheDRAROLORCuaCon
        {
            get { return _theDRAROLORCuaCon ?? ""; }
            set { _theDRAROLORCuaCon = value; }
        }


        [XmlIgnore]
    public virtual byte? SoCon
        {
            get { return _soCon; }
            set
            {
                _soCon = value;
                // Nullable ToString gives "" when there is no value, so clearing SoCon leaves this
                // copy empty, not null.
                _soConStr = value.ToString();
            }
        }

        [XmlElement(ElementName = "SoCon")]
    public virtual string SoCon_Str
        {
            // Reads from SoCon rather than the stored text, so input that failed to parse is never
            // echoed back.
            get
            {
                if (!SoCon.HasValue)
                {
                    return "";
                }
                return SoCon.ToString();
            }
            set
            {
                _soConStr = value;
                // When parsing fails, _soCon keeps its old value. For example, with SoCon 2,
                // setting "x", "" or "300" (above 255) still reads back "2". Surrounding spaces
                // are allowed, so " 3 " gives 3.
                if (byte.TryParse(value, out var result))
                {
                    _soCon = result;
                }
            }
        }

        [XmlElement(ElementName = "MaBenhDaiNgay")]
    public virtual string MaBenhDaiNgay
        {
            get { return _maBenhDaiNgay ?? ""; }
            set { _maBenhDaiNgay = value; }
        }


        [XmlElement(ElementName = "TenBenh")]
    public virtual string TenBenh
        {
            get { return _tenBenh ?? ""; }
            set { _tenBenh = value; }
        }


        [XmlElement(ElementName = "NgayNghiTuan")]
    public virtual string NgayNghiTuan
        {
            get { return _ngayNghiTuan ?? ""; }
            set { _ngayNghiTuan = value; }
        }


        [XmlElement(ElementName = "DieuKienLamViec")]
    public virtual string DieuKienLamViec
        {
            get { return _dieuKienLamViec ?? ""; }
            set { _dieuKienLamViec = value; }
        }


        [XmlElement(ElementName = "NghiDuongThai")]
    public virtual string NghiDuongThai
        {
            get { return _nghiDuongThai ?? ""; }
            set { _nghiDuongThai = value; }
        }


        /// <summary>
        /// XmlIgnore keeps this property out of XML in both directions.
        /// </summary>
        [XmlIgnore]
        [XmlElement(ElementName = "ChiTieuXacDinh")]
    public virtual string ChiTieuXacDinh
        {
            get { return _chiTieuXacDinh ?? ""; }
            set { _chiTieuXacDinh = value; }
        }

    }
}
