/*
 * Exposes the domain type unchanged as a model class, adding no members.
 */
using JALRERO.Core595.Domain.M01BHSB;

namespace JALRERO.Core595.Model
{
    public class M01BHSB_ThongTinKhac_595_Model : M01BHSB_ThongTinKhac_595
    {
    }
}
