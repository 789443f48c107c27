/*
 * Adds to ItkService a lookup of the tkDinhKem_Detail rows for one tkDinhKem id and company, and
 * their deletion by that reference id.
 */
using System.Collections.Generic;
using JALRERO.Core.Domain;
using LORSANIA.Data;

namespace JALRERO.Core.Interfaces
{
    public interface ItkDinhKem_DetailService : ItkService<tkDinhKem_Detail, string>
    {
        List<tkDinhKem_Detail> LayTheoRefId(string tkDinhKemID, string congTyID);
        void Delete_ByReferenceId(string id);
    }
}
