using System;
using System.Xml.Serialization;
using JALRERO.Core595.Base;

namespace JALRERO.Core595.Domain.GKSTL
{
    [Serializable]
    public class GKSTL_NoiDung_595 : ChungTu, IC70aHD_ID
    {
        [XmlIgnore]
        public virtual Guid ID_C70a_595 { get; set; }

        [XmlIgnore]
        public virtual bool da_sua { get; set; }

        public virtual string TenDanToc { get; set; }

        public virtual string TenGioiTinh { get; set; }

        public virtual string TenQuocGia { get; set; }

        public virtual string TenDanTocCha { get; set; }

        public virtual string TenQuocGiaCha { get; set; }

        public virtual string TenDanTocMe { get; set; }

        public virtual string TenQuocGiaMe { get; set; }

        public GKSTL_NoiDung_595()
        {
        }
    }
}
