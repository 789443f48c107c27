using System;
using System.Xml.Serialization;

namespace JALRERO.Core595.Domain.TTBA
{
    [Serializable]
    public class TTBA_NoiDung_595 : ChungTu, JALRERO.Core595.Base.IC70aHD_ID
    {
        public virtual Guid ID_C70a_595 { get; set; }
        public virtual string TenBenhVien { get; set; }
        public virtual string TenGioiTinh { get; set; }
        public virtual string TenDanToc { get; set; }
    }
}
