using System;
using System.Data.Common;

namespace JALRERO.Core.Domain
{
    [Serializable]
    public class tkDK04_Info : tkBase
    {
        public virtual string dot { get; set; }
        public virtual int? thang { get; set; }
        public virtual int? nam { get; set; }
        public virtual string doi_tuong_tham_gia { get; set; }
        public virtual double? luong_co_so { get; set; }
        public virtual double? ty_le_nsnn_ho_tro { get; set; }
        public virtual string nhan_vien_thu { get; set; }
        public virtual string autoTinhMucTienDong { get; set; }
        public virtual string Str_tong_so_hoc_sinh { get; set; }
        public virtual string Str_so_HSSV_da_co_the { get; set; }
        public virtual string Str_so_HSSV_xin_cap_the { get; set; }
        /*
        -Số học sinh, sinh viên đã có thẻ
        -Số học sinh, sinh viên xin cấp thẻ mới (HS, SV dự kiến xin cấp thẻ)
        -Nhân viên đại diện thu
            + Tên
            + Số điện thoại
        -Autotính mức tiền đóng cho NSNN
        */
    }
}
