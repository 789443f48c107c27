/*
 * Looks up the one other-information record of a declaration batch, implemented explicitly so it
 * is reachable only through the generic service interface.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using JALRERO.Interfaces595;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Domain.M01BHSB;
using JALRERO.Services595;

namespace JALRERO.Service595.Implements
{
    /// <summary>
    /// implement service cho đối tượng tkM01BHSB_ThongTinKhac_595
    /// </summary>
    public class tkM01BHSB_ThongTinKhac_595Service : tkServiceBase<M01BHSB_ThongTinKhac_595, Guid>, ItkM01BHSB_ThongTinKhac_595Service
    {
        M01BHSB_ThongTinKhac_595 ItkService<M01BHSB_ThongTinKhac_595, Guid>.GetInfoByDotID(Guid dotId, int page, int size)
        {
            // SingleOrDefault returns null when the batch has no record and throws if it has more
            // than one.
            return Query.SingleOrDefault(o => o.dot_ke_khai_id == dotId);
        }
    }
}
