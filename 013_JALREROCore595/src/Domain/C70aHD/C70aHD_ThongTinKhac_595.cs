using System;

namespace JALRERO.Core595.Domain.C70aHD
{
    [Serializable]
    public class C70aHD_ThongTinKhac_595 : ThongTinKhac
    {
    }
}
