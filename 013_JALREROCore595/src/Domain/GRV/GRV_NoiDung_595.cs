namespace JALRERO.Core595.Domain.GRV
{
    using JALRERO.Core595.Base;
    using System;
    using System.Runtime.CompilerServices;
    using System.Xml.Serialization;

    [Serializable]
    public class GRV_NoiDung_595 : ChungTu, IC70aHD_ID
    {
        [XmlIgnore]
        public virtual Guid ID_C70a_595 { get; set; }

        [XmlIgnore]
        public virtual bool da_sua { get; set; }

        public virtual string TenTinhBenhVien { get; set; }

        public virtual string TenBenhVien { get; set; }

        public virtual string TenDanToc { get; set; }

        public virtual string TrucThuoc { get; set; }
    }
}
