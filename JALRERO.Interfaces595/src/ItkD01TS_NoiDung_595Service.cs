using JALRERO.Core595;
using JALRERO.Core595.Domain.D01_TS;
using LORSANIA.Data;
using System;

namespace JALRERO.Interfaces595
{
    /// <summary>
    /// Service of D01TS_NoiDung_595 (implemented by tkD01TS_NoiDung_595Service).
    /// </summary>
    public interface ItkD01TS_NoiDung_595Service : ItkService<D01TS_NoiDung_595, Guid>, IBaseService<D01TS_NoiDung_595, Guid>
    {
    }
}
