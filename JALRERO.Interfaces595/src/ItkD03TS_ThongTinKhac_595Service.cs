using JALRERO.Core595.Domain;
using JALRERO.Core595.Domain.D03_TS;
using LORSANIA.Data;
using System;

namespace JALRERO.Interfaces595
{
    /// <summary>
    /// Service of D03TS_ThongTinKhac_595 (implemented by tkD03TS_ThongTinKhac_595Service).
    /// </summary>
    public interface ItkD03TS_ThongTinKhac_595Service : ItkService<D03TS_ThongTinKhac_595, Guid>, IBaseService<D03TS_ThongTinKhac_595, Guid>
    {
    }
}
