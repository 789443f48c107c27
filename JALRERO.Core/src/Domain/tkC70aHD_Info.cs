/*
 * Holds settable properties on top of tkBase, with no logic; three nullable ints sit beside
 * free-text fields.
 */
namespace JALRERO.Core.Domain
{
    public class tkC70aHD_Info : tkBase
    {
        public virtual string dot { get; set; }
        /// <summary>
        /// thang, nam and quy are nullable, so null marks a value never given, distinct from 0.
        /// </summary>
        public virtual int? thang { get; set; }
        public virtual int? nam { get; set; }
        public virtual int? quy { get; set; }
        public virtual string ten_chu_tai_khoan { get; set; }
        public virtual string so_tai_khoan { get; set; }
        public virtual string ma_ngan_hang { get; set; }
        public virtual string ten_ngan_hang { get; set; }
        public virtual string ma_chi_nhanh { get; set; }
        public virtual string ten_chi_nhanh { get; set; }
        public virtual string nguoi_lap_bieu { get; set; }
        public virtual string cong_doan_co_so { get; set; }
        /// <summary>
        /// add_info_1 to add_info_5 are untyped text slots; this class gives them no meaning.
        /// </summary>
        public virtual string add_info_1 { get; set; }
        public virtual string add_info_2 { get; set; }
        public virtual string add_info_3 { get; set; }
        public virtual string add_info_4 { get; set; }
        public virtual string add_info_5 { get; set; }
    }
}
