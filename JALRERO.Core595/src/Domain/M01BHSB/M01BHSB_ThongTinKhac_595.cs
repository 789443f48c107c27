namespace JALRERO.Core595.Domain.M01BHSB
{
    using System;
    using System.Runtime.CompilerServices;

    [Serializable]
    public class M01BHSB_ThongTinKhac_595 : ThongTinKhac
    {
        // Header and signer of the M01B-HSB Excel list.
        public virtual string CoQuanQuanLy { get; set; }
        public virtual string NguoiLapBieu { get; set; }
        public virtual string GhiChu { get; set; }

        // Social-insurance office the unit moves to (kept in the batch's cfgThongTinChung row).
        public virtual string MaJalreroDieuChuyen { get; set; }
        public virtual string TenJalreroDieuChuyen { get; set; }
        public virtual string TinhJalreroDieuChuyen { get; set; }
    }
}
