using JALRERO.Core595.Domain.GDYK;
using LORSANIA.Data;
using System;

namespace JALRERO.Interfaces595
{
    /// <summary>
    /// Service of GDYK_NoiDung_595 (implemented by tkGDYK_NoiDung_595Service).
    /// </summary>
    public interface ItkGDYK_NoiDung_595Service : ItkService<GDYK_NoiDung_595, Guid>, IBaseService<GDYK_NoiDung_595, Guid>, ItkServiceC70aHD_ID<GDYK_NoiDung_595, Guid>
    {
    }
}
