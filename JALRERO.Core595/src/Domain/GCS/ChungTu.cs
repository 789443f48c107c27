using System;
using System.Xml.Serialization;

namespace JALRERO.Core595.Domain.GCS
{
    [Serializable]
    [XmlRoot(ElementName = "ChungTu")]
    public class ChungTu : tkBase
    {
        /// <summary>
        /// ID của bản ghi đăng ký bên Đa Phương
        /// <para>Đây là trường bắt buộc (Nếu dữ liệu được trích xuất từ Đa phương)</para>
        /// </summary>
        [XmlElement(ElementName = "ID")]
        public virtual string ID_C70a_595_Str { get; set; }

        /// <summary>
        /// Mã tỉnh bệnh viện làm phiếu sinh không dùng JALRERO
        /// </summary>
        [XmlElement(ElementName = "MaTinhBenhVien")]
        public virtual string MaTinhBenhVien { get; set; }

        /// <summary>
        /// Mã bệnh viện làm phiếu sinh không dùng JALRERO
        /// </summary>
        [XmlElement(ElementName = "MaBenhVien")]
        public virtual string MaBenhVien { get; set; }

        /// <summary>
        /// Số phiếu sinh không dùng JALRERO
        /// </summary>        
        [XmlElement(ElementName = "So")]
        public virtual string So { get; set; }
        
        /// <summary>
        /// Quyển phiếu sinh không dùng bảo hiểm xã hội
        /// </summary>        
        [XmlElement(ElementName = "Quyen")]
        public virtual string Quyen { get; set; }

        /// <summary>
        /// Họ tên mẹ
        /// </summary>        
        [XmlElement(ElementName = "HoTenMe")]
        public virtual string HoTenMe { get; set; }

        /// <summary>
        /// Năm sinh mẹ
        /// </summary>        
        [XmlElement(ElementName = "NamSinh")]
        public virtual Int32? NamSinh { get { return _NamSinh; } set { _NamSinh = value; } }

        /// <summary>
        /// Địa chỉ thường trú mẹ
        /// </summary>
        [XmlElement(ElementName = "DiaChiThuongTru")]
        public virtual string DiaChiThuongTru { get { return _DiaChiThuongTru ?? ""; } set { _DiaChiThuongTru = value; } }

        /// <summary>
        /// Số CMND mẹ
        /// </summary>
        [XmlElement(ElementName = "SoCMND")]
        public virtual string SoCMND { get { return _SoCMND ?? ""; } set { _SoCMND = value; } }

        /// <summary>
        /// Mã dân tộc theo quy định của Bộ Y tế trích xuẩt từ C80a
        /// </summary>
        [XmlElement(ElementName = "MaDanToc")]
        public virtual string MaDanToc { get; set; }

        /// <summary>
        /// <para>Thời gian sinh theo định dạng yyyyMMddHHmm</para>
        /// </summary>
        [XmlElement(ElementName = "ThoiGianSinh")]
        public virtual string ThoiGianSinh { get; set; }

        /// <summary>
        /// Số con sinh sống 
        /// </summary>
        [XmlElement(ElementName = "SoConSinh")]
        public virtual Int32? SoConSinh { get; set; }

        /// <summary>
        /// Hình thức lúc sinh.
        /// <para>TH(đơn thai)=1 TH(sinh đôi)=2  TH(sinh ba)=3</para>
        /// </summary>
        [XmlElement(ElementName = "HinhThucSinh")]
        public virtual Int32? HinhThucSinh { get; set; }

        /// <summary>
        /// Giới tính trẻ
        /// <para>1: trẻ trai</para>
        /// <para>2: trẻ gái</para>
        /// <para>3: trẻ trai và gái (hình thức sinh >= 2)</para>
        /// </summary>
        [XmlElement(ElementName = "GioiTinhCon")]
        public virtual Int32? GioiTinhCon { get; set; }

        /// <summary>
        /// Nếu số con sinh sống = 1, ghi cân nặng đơn vị là gam (trường hợp trẻ còn sống) 
        /// </summary>
        [XmlElement(ElementName = "CanNangCon")]
        public virtual Int32? CanNangCon { get; set; }

        /// <summary>
        /// Tên con dự kiến nếu trẻ sinh sống. 
        /// </summary>
        [XmlElement(ElementName = "TenConDuKien")]
        public virtual string TenConDuKien { get { return _TenConDuKien ?? ""; } set { _TenConDuKien = value; } }

        /// <summary>
        /// Ghi chú
        /// </summary>        
        [XmlElement(ElementName = "GhiChu")]
        public virtual string GhiChu { get { return _GhiChu ?? ""; } set { _GhiChu = value; } }

        #region Replace Null Embie
        protected Int32? _NamSinh { get; set; }
        private string _DiaChiThuongTru;
        private string _SoCMND;
        private string _TenConDuKien;
        private string _GhiChu;
        #endregion
    }
}
