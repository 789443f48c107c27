using JALRERO.Core595.Domain;
using JALRERO.Core595.Domain.C70aHD;
using LORSANIA.Data;
using System;

namespace JALRERO.Interfaces595
{
    /// <summary>
    /// Service of C70aHD_595 (implemented by tkC70aHD_595Service).
    /// </summary>
    public interface ItkC70aHD_595Service : ItkService<C70aHD_595, Guid>, IBaseService<C70aHD_595, Guid>
    {
    }
}
