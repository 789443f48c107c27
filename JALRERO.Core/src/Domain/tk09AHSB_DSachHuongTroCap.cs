/*
 * Plain settable record on top of tkBase; it validates nothing.
 */
namespace JALRERO.Core.Domain
{
    public class tk09AHSB_DSachHuongTroCap : tkBase
    {
        /// <summary>
        /// An int, so it reads 0 when unset; the strings read null.
        /// </summary>
        public virtual int stt { get; set; }
        public virtual string reference_id { get; set; }
        public virtual string ho_ten { get; set; }
        public virtual string gioi_tinh { get; set; }
        public virtual string noi_cap_giay_khai_sinh { get; set; }
        public virtual string cmnd_so { get; set; }
        public virtual string ghi_chu { get; set; }
    }
}
