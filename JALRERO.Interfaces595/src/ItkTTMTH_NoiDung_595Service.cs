using JALRERO.Core595.Domain.TTMTH;
using LORSANIA.Data;
using System;
using System.Runtime.CompilerServices;

namespace JALRERO.Interfaces595
{
    /// <summary>
    /// Service of TTMTH_NoiDung_595 (implemented by tkTTMTH_NoiDung_595Service).
    /// </summary>
    public interface ItkTTMTH_NoiDung_595Service : ItkService<TTMTH_NoiDung_595, Guid>, IBaseService<TTMTH_NoiDung_595, Guid>, ItkServiceC70aHD_ID<TTMTH_NoiDung_595, Guid>
    {
    }
}
