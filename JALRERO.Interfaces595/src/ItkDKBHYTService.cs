using JALRERO.Core595.Domain.DKBHYT;
using LORSANIA.Data;
using System;

namespace JALRERO.Interfaces595
{
    /// <summary>
    /// Service of tk595_DKBHYT (implemented by tkDKBHYTService).
    /// </summary>
    public interface ItkDKBHYTService : ItkService<tk595_DKBHYT, Guid>, IBaseService<tk595_DKBHYT, Guid>
    {
    }
}
