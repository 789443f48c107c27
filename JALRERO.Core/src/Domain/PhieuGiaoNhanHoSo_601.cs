/*
 * Derives from PhieuGiaoNhanHoSo without adding members, so it inherits everything unchanged.
 */
namespace JALRERO.Core.Domain
{        
    public class PhieuGiaoNhanHoSo_601 : PhieuGiaoNhanHoSo
    {
    }
}
