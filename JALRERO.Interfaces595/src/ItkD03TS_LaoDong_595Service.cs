using JALRERO.Core595.Domain;
using JALRERO.Core595.Domain.D03_TS;
using LORSANIA.Data;
using System;
using System.Data;

namespace JALRERO.Interfaces595
{
    /// <summary>
    /// Service of D03TS_LaoDong_595 (implemented by tkD03TS_LaoDong_595Service).
    /// </summary>
    public interface ItkD03TS_LaoDong_595Service : ItkService<D03TS_LaoDong_595, Guid>, IBaseService<D03TS_LaoDong_595, Guid>
    {
    }
}
