using JALRERO.Core595.Domain.DKBHYTLT;
using LORSANIA.Data;
using System;

namespace JALRERO.Interfaces595
{
    /// <summary>
    /// Service of tk595_DKBHYTLT (implemented by tkDKBHYTLTService).
    /// </summary>
    public interface Itk595DKBHYTLTService : ItkService<tk595_DKBHYTLT, Guid>, IBaseService<tk595_DKBHYTLT, Guid>
    {
    }
}
