/*
 * Carries one record as settable properties on top of tkBase; values are stored exactly as
 * assigned, with no parsing or checks.
 */
namespace JALRERO.Core.Domain
{
    public class tk09AHSB_DSachThanNhan : tkBase
    {
        public virtual int stt { get; set; }
        public virtual string reference_id { get; set; }
        public virtual string ho_ten_tn { get; set; }
        public virtual string quan_he_nc { get; set; }
        public virtual string ngay_sinh_tn { get; set; }
        public virtual string dia_chi_cu_tru { get; set; }
        /// <summary>
        /// A string, so no numeric format is enforced.
        /// </summary>
        public virtual string thu_nhap_thang { get; set; }
        public virtual string nguon_thu_nhap { get; set; }
        public virtual string nghe_nghiep { get; set; }

    }
}
