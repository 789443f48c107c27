using System;
using System.Xml.Serialization;

namespace JALRERO.Core595.Domain.XNDT
{
    [Serializable]
    public class XNDT_NoiDung_595 : ChungTu, JALRERO.Core595.Base.IC70aHD_ID
    {
        public virtual Guid ID_C70a_595 { get; set; }
    }
}
