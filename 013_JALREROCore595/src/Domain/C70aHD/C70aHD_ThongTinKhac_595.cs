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
    }
}
