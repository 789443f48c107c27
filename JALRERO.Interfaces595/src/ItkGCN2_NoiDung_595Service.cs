using JALRERO.Core595.Domain.GCN2;
using LORSANIA.Data;
using System;

namespace JALRERO.Interfaces595
{
    /// <summary>
    /// Service of GCN2_NoiDung_595 (implemented by tkGCN2_NoiDung_595Service).
    /// </summary>
    public interface ItkGCN2_NoiDung_595Service : ItkService<GCN2_NoiDung_595, Guid>, IBaseService<GCN2_NoiDung_595, Guid>, ItkServiceC70aHD_ID<GCN2_NoiDung_595, Guid>
    {
    }
}
