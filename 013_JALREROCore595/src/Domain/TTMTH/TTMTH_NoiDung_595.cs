using JALRERO.Core595.Base;
using JALRERO.Core595.Domain.TTMTH;
using System;
namespace JALRERO.Core595.Domain.TTMTH
{
    [Serializable]
    public class TTMTH_NoiDung_595 : ChungTu, IC70aHD_ID
    {
        public virtual Guid ID_C70a_595 { get; set; }
    }
}
