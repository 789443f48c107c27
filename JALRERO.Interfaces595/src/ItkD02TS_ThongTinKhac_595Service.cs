using JALRERO.Core595.Domain;
using JALRERO.Core595.Domain.D02_TS;
using LORSANIA.Data;
using System;

namespace JALRERO.Interfaces595
{
    /// <summary>
    /// Service of D02TS_ThongTinKhac_595 (implemented by tkD02TS_ThongTinKhac_595Service).
    /// </summary>
    public interface ItkD02TS_ThongTinKhac_595Service : ItkService<D02TS_ThongTinKhac_595, Guid>, IBaseService<D02TS_ThongTinKhac_595, Guid>
    {
    }
}
