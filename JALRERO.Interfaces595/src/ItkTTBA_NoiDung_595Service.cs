using JALRERO.Core595.Domain.TTBA;
using LORSANIA.Data;
using System;

namespace JALRERO.Interfaces595
{
    /// <summary>
    /// Service of TTBA_NoiDung_595 (implemented by tkTTBA_NoiDung_595Service).
    /// </summary>
    public interface ItkTTBA_NoiDung_595Service : ItkService<JALRERO.Core595.Domain.TTBA.TTBA_NoiDung_595, System.Guid>, IBaseService<JALRERO.Core595.Domain.TTBA.TTBA_NoiDung_595, System.Guid>, ItkServiceC70aHD_ID<JALRERO.Core595.Domain.TTBA.TTBA_NoiDung_595, System.Guid>
    {
    }
}
