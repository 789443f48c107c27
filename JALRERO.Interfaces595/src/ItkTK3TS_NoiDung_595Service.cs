using JALRERO.Core595.Domain;
using JALRERO.Core595.Domain.TK3_TS;
using LORSANIA.Data;
using System;

namespace JALRERO.Interfaces595
{
    /// <summary>
    /// Service of TK3TS_NoiDung_595 (implemented by tkTK3TS_NoiDung_595Service).
    /// </summary>
    public interface ItkTK3TS_NoiDung_595Service : ItkService<TK3TS_NoiDung_595, Guid>, IBaseService<TK3TS_NoiDung_595, Guid>
    {
    }
}
