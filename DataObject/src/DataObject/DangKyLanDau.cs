using System;

namespace DataObject
{
    [Serializable]
    public class DangKyLanDau : DangKyDichVuBase
    {
        // Trạng thái dòng đăng ký lần đầu (Hà Nội), gán khi gửi (FDangKyLanDauHN_595.Send.cs)
        public virtual string amnd_state { get; set; }
        public virtual DateTime amnd_date { get; set; }
        public virtual string amnd_prev { get; set; }
        public virtual int amnd_type { get; set; }
        public virtual string to_chuc_id { get; set; }
    }
}
