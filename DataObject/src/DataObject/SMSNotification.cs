/*
 * Holds one SMS notification record as public virtual get/set properties with no logic of its own,
 * so it only carries data; the Serializable mark lets runtime serialization copy its auto-property
 * values.
 */
using System;
namespace DataObject
{
	/// <summary>
	/// This object represents the properties and methods of a SMSNotification.
	/// </summary>
	[Serializable]
	public class SMSNotification
	{
		public virtual string id { get; set; }
		public virtual string amnd_state { get; set; }
		/// <summary>
		/// Non-nullable, so an unset record reads DateTime.MinValue rather than null.
		/// </summary>
		public virtual DateTime amnd_date { get; set; }
		public virtual string amnd_officer { get; set; }
		public virtual string amnd_prev { get; set; }
		public virtual int amnd_type { get; set; }
		public virtual string phoneNumber { get; set; }
		public virtual string transType { get; set; }
		public virtual string transId { get; set; }
		public virtual string maKetQua { get; set; }
		public virtual string loaiHoSo { get; set; }
		public virtual string quyTrinhHoSo { get; set; }
		public virtual string smsSubject { get; set; }
		public virtual string smsContent { get; set; }
		/// <summary>
		/// This is a string rather than a bool, and nothing here limits what values it may hold.
		/// </summary>
		public virtual string isSent { get; set; }
		public virtual string add_info_1 { get; set; }
		public virtual string add_info_2 { get; set; }
		public virtual string add_info_3 { get; set; }
		public virtual string add_info_4 { get; set; }
		public virtual string add_info_5 { get; set; }
		public virtual string add_info_6 { get; set; }
		public virtual string add_info_7 { get; set; }
		public virtual string add_info_8 { get; set; }
		public virtual string add_info_9 { get; set; }
		public virtual string add_info_10 { get; set; }
		/// <summary>
		/// Leaves every string null and amnd_type at zero.
		/// </summary>
		public SMSNotification()
		{
		}
	}
}
