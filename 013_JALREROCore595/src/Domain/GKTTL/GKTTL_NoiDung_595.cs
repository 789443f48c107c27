using System;
using JALRERO.Core595.Base;
using System.ComponentModel.DataAnnotations;

namespace JALRERO.Core595.Domain.GKTTL
{
    [Serializable]
    public class GKTTL_NoiDung_595 : ChungTu, IC70aHD_ID
    {
        public virtual Guid ID_C70a_595 { get; set; }
    }

    public class GKTTL_NoiDung_595_View : GKTTL_NoiDung_595
    {
        public string GioiTinhStr { get; set; }
        public string MaDanTocStr { get; set; }
        public string MaQuocTichStr { get; set; }
        public string ThoiGianChetStr { get; set; }
    }
}
