/*
 * Declares the GKSTL_NoiDung_595 service contract over Guid keys, adding a list query and a
 * delete, each taking one Guid.
 */
using JALRERO.Core595.Domain.GKSTL;
using LORSANIA.Data;
using System;
using System.Collections.Generic;

namespace JALRERO.Interfaces595
{
    public interface ItkGKSTL_NoiDung_595Service : ItkService<GKSTL_NoiDung_595, Guid>, IBaseService<GKSTL_NoiDung_595, Guid>, ItkServiceC70aHD_ID<GKSTL_NoiDung_595, Guid>
    {
        List<GKSTL_NoiDung_595> GetListByIDC70a(Guid iD);
        void GKSTL_NoiDung_595_DELETE_BY_C70aHD_ID(Guid iD);
    }
}
