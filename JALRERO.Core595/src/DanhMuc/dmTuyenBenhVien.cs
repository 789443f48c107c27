/*
 * A separate type that adds no members to those inherited from dmBase.
 */
namespace JALRERO.Core595.DanhMuc
{
    public class dmTuyenBenhVien : dmBase
    {
    }
}
