/*
 * Extends DangKyDichVuBase with eight overridable string properties, stored as given with no
 * validation or conversion.
 */
namespace DataObject
{
    public class DangKyDichVuBaseModel: DangKyDichVuBase
    {
		public virtual string nguoi_giao_dich { get; set; }
		public virtual string so_cmnd { get; set; }
		public virtual string ngay_cap_cmnd { get; set; }
		public virtual string noi_cap_cmnd { get; set; }
		public virtual string reg_hn_id { get; set; }
		public virtual string district_name { get; set; }
		public virtual string ten_co_quan_ql { get; set; }
        public virtual string chi_tiet { get; set; }

        /// <summary>
        /// Takes no arguments and sets nothing, so every property declared here starts as null.
        /// </summary>
        public DangKyDichVuBaseModel()
        {
        }
    }
}
