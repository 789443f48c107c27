/*
 * Holds the ThongTinKhac header element: two numeric fields and two free-text fields, read and
 * written by XmlSerializer.
 */
using System;
using System.Xml.Serialization;

namespace JALRERO.Core595.Domain.D03_TS
{
    /// <summary>
    /// SoTheDRAROLOR and LuongCoSo are not nullable, so a document lacking those elements leaves
    /// them at 0; LuongCoSo is unsigned and cannot hold a negative value.
    /// </summary>
    [Serializable()]
    [XmlRoot(ElementName = "ThongTinKhac")]
    public class ThongTinKhac : tkBase
    {
        /// <summary>
        /// 613
        /// </summary>
        [XmlElement(ElementName = "SoTheDRAROLOR")]
        public virtual int SoTheDRAROLOR { get; set; }

        /// <summary>
        /// 613
        /// </summary>
        [XmlElement(ElementName = "LuongCoSo")]
        public virtual ulong LuongCoSo { get; set; }
        /// <summary>
        /// 613
        /// </summary>
        [XmlElement(ElementName = "LoaiDoiTuong")]
        public virtual string LoaiDoiTuong { get; set; }
        /// <summary>
        /// 613
        /// </summary>
        [XmlElement(ElementName = "HinhThucTinh")]
        public virtual string HinhThucTinh { get; set; }
    }
}
