namespace JALRERO.Core595.Domain.D03_TS
{
    using System;
    using System.Xml.Serialization;

    [Serializable]
    public class D03TS_ThongTinKhac_595 : ThongTinKhac
    {
        /// <summary>Province of the unit (from its settings), not stored.</summary>
        [XmlIgnore]
        public virtual string MaTinh { get; set; }

        /// <summary>Phone and tax code written on the Excel export, not stored.</summary>
        [XmlIgnore]
        public virtual string DienThoai { get; set; }
        [XmlIgnore]
        public virtual string MaSoThueNguoiLaoDong { get; set; }
    }
}
