/*
 * Derives from dmBase without adding any members, so it inherits everything from it.
 */
namespace JALRERO.Core595.DanhMuc
{
    public class dmDieuKienLamViec : dmBase
    { }
}
