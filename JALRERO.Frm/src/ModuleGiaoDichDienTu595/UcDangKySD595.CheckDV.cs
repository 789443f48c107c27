/*
 * Returns true when the given entry's current code or old code equals _dangkyDichvu.ma_co_quan_ql.
 */
using JALRERO.Core595.DanhMuc;

namespace JALRERO.Frm.ModuleGiaoDichDienTu595
{
    public partial class UcDangKySD595 : UcDangKyBase
    {
        private bool CheckDV(dmCQBHXH b)
        {
            // A match on ma_cu alone is enough.
            return b.ma == _dangkyDichvu.ma_co_quan_ql || b.ma_cu == _dangkyDichvu.ma_co_quan_ql;
        }
    }
}
