/*
 * Joins ItkService and IBaseService for D01TS_ThongTin_595 with Guid keys. HasDataDinhKem takes
 * the same arguments as the inherited HasData.
 */
using JALRERO.Core595.Domain.D01_TS;
using LORSANIA.Data;
using System;
using System.Collections.Generic;

namespace JALRERO.Interfaces595
{
    public interface ItkD01TS_ThongTin_595Service : ItkService<D01TS_ThongTin_595, Guid>, IBaseService<D01TS_ThongTin_595, Guid>
    {
        /// <summary>
        /// With the default pageIndex 0 and pageSize int.MaxValue, a call that passes only
        /// dot_ke_khai_id asks for one page as large as an int allows.
        /// </summary>
        List<D01TS_ThongTin_595> GetDinhKem(Guid dot_ke_khai_id, int pageIndex = 0, int pageSize = int.MaxValue);
        bool HasDataDinhKem(Guid dotId, string maQuyTrinh, string maToKhai, string toChucId);
    }
}
