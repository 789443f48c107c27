namespace JALRERO.Core595.Domain.M01BHSB
{
    using System;
    using System.Runtime.CompilerServices;

    [Serializable]
    public class M01BHSB_ThongTinKhac_595 : ThongTinKhac
    {
    }
}
