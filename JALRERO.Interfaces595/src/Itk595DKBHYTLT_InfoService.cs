using JALRERO.Core595.Domain.DKBHYTLT;
using LORSANIA.Data;
using System;

namespace JALRERO.Interfaces595
{
    /// <summary>
    /// Service of tk595_DKBHYTLT_Info (implemented by tkDKBHYTLT_InfoService).
    /// </summary>
    public interface Itk595DKBHYTLT_InfoService : ItkService<tk595_DKBHYTLT_Info, Guid>, IBaseService<tk595_DKBHYTLT_Info, Guid>
    {
    }
}
