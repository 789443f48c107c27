using System;
using JALRERO.Core595.Base;
using System.Xml.Serialization;
using JALRERO.Core595.Domain.GKTTL;

namespace JALRERO.Core595.Domain.GCS
{
    [Serializable]
    public class GCS_NoiDung_595 : ChungTu, IC70aHD_ID
    {
        public GCS_NoiDung_595() : base() { }

        [XmlIgnore]
        public virtual Guid ID_C70a_595 { get; set; }

        [XmlIgnore]
        public virtual bool da_sua { get; set; }

        [XmlElement(ElementName = "HoTenCha")]
        public virtual string HoTenCha { get; set; }
    }
}
