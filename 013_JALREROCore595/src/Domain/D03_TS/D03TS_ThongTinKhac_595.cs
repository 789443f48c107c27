namespace JALRERO.Core595.Domain.D03_TS
{
    using System;
    using System.Xml.Serialization;

    [Serializable]
    public class D03TS_ThongTinKhac_595 : ThongTinKhac
    {
    }
}
