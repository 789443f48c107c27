using System;

namespace JALRERO.Core595.Domain.C70aHD
{
    [Serializable]
    public class C70aHD_ThongTinKhac_595 : ThongTinKhac
    {
        // Header of the C70a-HD Excel list (address of the unit, dossier code, filing date and receipt number).
        public virtual string DiaChi { get; set; }
        public virtual string MaHoSo_595 { get; set; }
        public virtual string NgayNopHoSo { get; set; }
        public virtual string SoBienNhan { get; set; }

        // Print settings of the batch, kept in its cfgThongTinChung row (C70aHD_Model_595_Service.UpdateInfo).
        public virtual bool QuanLy_DeNghiHuongCheDoOmDauNgaySinhRang { get; set; }
        public virtual bool IsSignDigital { get; set; }
        public virtual bool IsSignDigitalCCCD { get; set; }

        /// <summary>Option of the C70a-HD screen (1 when its first choice is ticked).</summary>
        public virtual int ThangBaoHongSRT { get; set; }

        // Social-insurance office that answers the claim and the person who receives it (defaults from the unit's settings).
        public virtual string MaDVPhHoiJALRERO { get; set; }
        public virtual string TenDVPhHoiJALRERO { get; set; }
        public virtual string NguoiThu { get; set; }
    }
}
