using System;
using System.Xml.Serialization;

namespace JALRERO.Core.Models
{
    /// <summary>
    /// 1.11	Phiu giao np h s - 01TB-HSo
    /// </summary>
    [Serializable]
    public class PhieuGNHS
    {
        /// <summary>
        /// Ttin chung
        /// </summary>
        public ThongTinChung ThongTinChung { get; set; }

        /// <summary>
        /// Ttin khc
        /// </summary>
        public ThongTinKhac ThongTinKhac { get; set; }

        /// <summary>
        /// Ni dung
        /// </summary>
        [XmlIgnore]
        public NoiDung NoiDung { get; set; }

        public string CKyDTu { get; set; }

        /// <summary>
        /// CTK hac
        /// </summary>
        [XmlIgnore]
        public string CTKHAC { get; set; }

        public PhieuGNHS()
        {
            ThongTinChung = new ThongTinChung();
            NoiDung = new NoiDung();
            ThongTinKhac = new ThongTinKhac();
        }
    }
}
