using JALRERO.Core595.Domain;
using JALRERO.Core595.Domain.TDGDT;
using LORSANIA.Data;
using System;

namespace JALRERO.Interfaces595
{
    /// <summary>
    /// Service of TDGDT_NoiDung_595 (implemented by tkTDGDT_NoiDung_595Service).
    /// </summary>
    public interface ItkTDGDT_NoiDung_595Service : ItkService<TDGDT_NoiDung_595, Guid>, IBaseService<TDGDT_NoiDung_595, Guid>, ItkServiceC70aHD_ID<TDGDT_NoiDung_595, Guid>
    {
    }
}
