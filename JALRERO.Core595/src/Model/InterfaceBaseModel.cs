using System;
using JALRERO.Core595.Base;

namespace JALRERO.Core595.Model
{
    /// <summary>
    /// Thông Tin model cơ sở
    /// </summary>
    public interface InterfaceBaseModel
    {
        bool da_sua { get; set; }
        Guid ID_LaoDong_595 { get; set; }
    }
}
