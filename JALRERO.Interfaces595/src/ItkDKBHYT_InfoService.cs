using JALRERO.Core595.Domain.DKBHYT;
using LORSANIA.Data;
using System;

namespace JALRERO.Interfaces595
{
    /// <summary>
    /// Service of tk595_DKBHYT_Info (implemented by tkDKBHYT_InfoService).
    /// </summary>
    public interface ItkDKBHYT_InfoService : ItkService<tk595_DKBHYT_Info, Guid>, IBaseService<tk595_DKBHYT_Info, Guid>
    {
    }
}
