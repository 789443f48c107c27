/*
 * Adds a paged lookup of nsNhanSu rows by organisation, department code and keyword, returning the
 * total count through an out parameter.
 */
using System.Collections.Generic;
using JALRERO.Core.Domain;
using LORSANIA.Data;

namespace JALRERO.Core.Interfaces
{
    public interface InsNhanSuService : IBaseService<nsNhanSu, string>
    {
        List<nsNhanSu> LayTheoPhongBan(string toChucId, string maPhongBan, string keyword, int pageIndex, int pageSize, out int total);
    }
}
