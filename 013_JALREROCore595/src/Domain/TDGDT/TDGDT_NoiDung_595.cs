using System;
using JALRERO.Core595.Base;

namespace JALRERO.Core595.Domain.TDGDT
{
    [Serializable]
    public class TDGDT_NoiDung_595 : ChungTu, IC70aHD_ID
    {
        public virtual Guid ID_C70a_595 { get; set; }
    }
}
