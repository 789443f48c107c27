using JALRERO.Core595;
using JALRERO.Core595.Domain.C70aHD;
using LORSANIA.Data;
using System;

namespace JALRERO.Interfaces595
{
    /// <summary>
    /// Service of C70aHD_ThongTinKhac_595 (implemented by tkC70aHD_ThongTinKhac_595Service).
    /// </summary>
    public interface ItkC70aHD_ThongTinKhac_595Service : ItkService<C70aHD_ThongTinKhac_595, Guid>, IBaseService<C70aHD_ThongTinKhac_595, Guid>
    {
    }
}
