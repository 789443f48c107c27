using JALRERO.Core595.Domain;
using JALRERO.Core595.Domain.D05_TS;
using LORSANIA.Data;
using System;
using System.Data;

namespace JALRERO.Interfaces595
{
    /// <summary>
    /// Service of D05TS_LaoDong_595 (implemented by tkD05TS_LaoDong_595Service).
    /// </summary>
    public interface ItkD05TS_LaoDong_595Service : ItkService<D05TS_LaoDong_595, Guid>, IBaseService<D05TS_LaoDong_595, Guid>
    {
    }
}
