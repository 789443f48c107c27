using System;

namespace JALRERO.Core.Domain
{
    /// <summary>
    /// Thông tin chung của tờ khai 05A-HSB.
    /// </summary>
    [Serializable]
    public class tk05AHSB_Info : tkBase
    {
        public virtual string ten_co_quan { get; set; }
        public virtual string so_dien_thoai { get; set; }
    }
}
