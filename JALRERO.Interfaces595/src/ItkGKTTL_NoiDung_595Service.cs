using JALRERO.Core595.Domain;
using JALRERO.Core595.Domain.GKTTL;
using LORSANIA.Data;
using System;
using System.Data.SqlClient;

namespace JALRERO.Interfaces595
{
    /// <summary>
    /// Service of GKTTL_NoiDung_595 (implemented by tkGKTTL_NoiDung_595Service).
    /// </summary>
    public interface ItkGKTTL_NoiDung_595Service : ItkService<GKTTL_NoiDung_595, Guid>, IBaseService<GKTTL_NoiDung_595, Guid>, ItkServiceC70aHD_ID<GKTTL_NoiDung_595, Guid>
    {
    }
}
