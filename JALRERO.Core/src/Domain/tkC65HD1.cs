/*
 * Settable string properties on top of tkBase; nothing here parses or validates them.
 */
namespace JALRERO.Core.Domain
{
    public class tkC65HD1 : tkBase
    {
        public virtual string reference_id { get; set; }
        public virtual string phuong_an { get; set; }
        /// <summary>
        /// A string here, unlike the int stt elsewhere, so sorting on it compares text: "10" comes
        /// before "9".
        /// </summary>
        public virtual string stt { get; set; }
        public virtual string ho_ten { get; set; }
        public virtual string nguoi_lao_dong_id { get; set; }
        public virtual string so_so_jalrero { get; set; }
        public virtual string so_the_drarolor { get; set; }
        public virtual string tu_ngay { get; set; }
        public virtual string den_ngay { get; set; }
        public virtual string ngay_sinh { get; set; }
        public virtual string ly_do_xin_nghi { get; set; }
    }
}
