/*
 * Wraps the domain type C70aHD_ThongTinKhac_595 as a model class, adding no members.
 */
using JALRERO.Core595.Domain.C70aHD;
using JALRERO.Enum;

namespace JALRERO.Core595.Model
{
    public class C70aHD_ThongTinKhac_595_Model : C70aHD_ThongTinKhac_595 
    {
        public C70aHD_ThongTinKhac_595_Model()
        {            
        }
    }
}
