using JALRERO.Core595.Domain.XNDT;
using LORSANIA.Data;
using System;

namespace JALRERO.Interfaces595
{
    /// <summary>
    /// Service of XNDT_NoiDung_595 (implemented by tkXNDT_NoiDung_595Service).
    /// </summary>
    public interface ItkXNDT_NoiDung_595Service : ItkService<JALRERO.Core595.Domain.XNDT.XNDT_NoiDung_595, System.Guid>, IBaseService<JALRERO.Core595.Domain.XNDT.XNDT_NoiDung_595, System.Guid>, ItkServiceC70aHD_ID<JALRERO.Core595.Domain.XNDT.XNDT_NoiDung_595, System.Guid>
    {
    }
}
