using System;

namespace JALRERO.Core.Domain
{
    /// <summary>
    /// Quá trình đóng bảo hiểm của một nhân sự (nhan_su_id) theo thời điểm bắt đầu.
    /// </summary>
    [Serializable]
    public class nsQuaTrinhDong : domain
    {
        public virtual string nhan_su_id { get; set; }
        public virtual DateTime? ngay_bat_dau { get; set; }
        public virtual double? muc_luong { get; set; }
        public virtual double? he_so_luong { get; set; }
        public virtual double? phu_cap_chuc_vu { get; set; }
        public virtual double? phu_cap_vuot_khung { get; set; }
        public virtual double? phu_cap_thu_nhap_nghe { get; set; }
        public virtual double? phu_cap_luong { get; set; }
        public virtual double? phu_cap_khac { get; set; }
        public virtual double? cac_khoan_bo_sung { get; set; }
    }
}
