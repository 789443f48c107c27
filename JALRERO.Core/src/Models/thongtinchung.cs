/*
 * Holds a set of string values and one nested KyKeKhai as a serializable object; XmlSerializer
 * writes the public properties as elements, except the four marked XmlIgnore.
 */
using System;
using System.Xml.Serialization;

namespace JALRERO.Core.Models
{
    [Serializable]
    public class ThongTinChung
    {
        #region [ Constructor ]

        public ThongTinChung()
        {
            // Creating the nested object here lets callers assign KyKeKhai.Dot and its siblings
            // directly without a NullReferenceException; XmlSerializer also keeps this instance
            // when the input lacks that element.
            this.KyKeKhai = new KyKeKhai();
        }

        #endregion

        #region [ Properties ]

        /// <summary>
        /// XmlIgnore excludes these four from both writing and reading, so after deserialization
        /// they stay null until code sets them.
        /// </summary>
        [XmlIgnore]
        public string TenNguoiHuong { get; set; }
        [XmlIgnore]
        public string DiaChiNguoiHuong { get; set; }
        [XmlIgnore]
        public string DienThoaiNguoiHuong { get; set; }
        [XmlIgnore]
        public string SoJALRERO { get; set; }
        public string TenDonVi { get; set; }
        public string MaDonVi { get; set; }
        public string DienThoai { get; set; }
        public string Email { get; set; }
        public string ThoiHanGQHS { get; set; }
        public string SoHS { get; set; }
        public string SoHSGH { get; set; }
        public string SoHSDC { get; set; }
        public string ThoiHanGQHSKhac { get; set; }
        public string Barcode { get; set; }
        public string NgayTraKQ { get; set; }
        public KyKeKhai KyKeKhai { get; set; }
        public string NgayNop { get; set; }
        public string NguoiNop { get; set; }
        public string BarcodeText { get; set; }
        public string HoSo { get; set; }
        public string QuyTrinh { get; set; }
        public string QuyTrinhISO { get; set; }
        public string NgayTraKQ01 { get; set; }
        public string TenQTrinhHS { get; set; }
        public string TinhTP { get; set; }
        public string Fax { get; set; }
        public string pbanTKhaiXML { get; set; }
        #endregion
    }
}
