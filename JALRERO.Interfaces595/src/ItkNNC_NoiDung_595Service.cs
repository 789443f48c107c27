using JALRERO.Core595.Domain;
using JALRERO.Core595.Domain.NNC;
using LORSANIA.Data;
using System;

namespace JALRERO.Interfaces595
{
    /// <summary>
    /// Service of NNC_NoiDung_595 (implemented by tkNNC_NoiDung_595Service).
    /// </summary>
    public interface ItkNNC_NoiDung_595Service : ItkService<NNC_NoiDung_595, Guid>, IBaseService<NNC_NoiDung_595, Guid>, ItkServiceC70aHD_ID<NNC_NoiDung_595, Guid>
    {
    }
}
