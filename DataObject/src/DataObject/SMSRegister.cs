/*
 * Holds one SMS registration as public virtual get/set properties with no logic; unlike
 * SMSNotification it carries no Serializable mark.
 */
using System;
namespace DataObject
{
	/// <summary>
	/// This object represents the properties and methods of a SMSRegister.
	/// </summary>
	public class SMSRegister
	{
		public virtual string ID { get; set; }
        public virtual string amnd_state { get; set; }
        public virtual DateTime amnd_date { get; set; }
        public virtual string amnd_officer { get; set; }
        public virtual string amnd_prev { get; set; }
        public virtual int amnd_type { get; set; }
		public virtual string to_chuc_id { get; set; }
		public virtual string ma_don_vi { get; set; }
		public virtual string so_dien_thoai { get; set; }
		/// <summary>
		/// ngay_bat_dau, so_thang and ngay_ket_thuc are set independently, and nothing here derives
		/// one from the others.
		/// </summary>
		public virtual DateTime ngay_bat_dau { get; set; }
		public virtual int so_thang { get; set; }
		public virtual DateTime ngay_ket_thuc { get; set; }
		public virtual bool trang_thai_kich_hoat { get; set; }
		public virtual string agency_code { get; set; }
		public virtual bool da_sua { get; set; }
		/// <summary>
		/// Leaves both bools false and every DateTime at DateTime.MinValue.
		/// </summary>
		public SMSRegister()
		{
		}
	}
}
