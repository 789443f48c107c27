/*
 * Holds serializable record data. CustomerFeedback extends BaseDomain with virtual properties and
 * no logic, and CustomerFeedbackView inherits them all and adds one string.
 */
using System.Xml.Serialization;
using System.Web.Script.Serialization;

namespace DataObject
{
	[System.Serializable()]
	public class CustomerFeedback:BaseDomain
	{
		public CustomerFeedback () {
		}

		public virtual string ma_don_vi { get; set; }
		public virtual string ten_dang_nhap { get; set; }
		public virtual string nguoi_lien_he { get; set; }
		public virtual string so_dien_thoai_lien_he { get; set; }
		public virtual string email_lien_he { get; set; }
		/// <summary>
		/// This is the only int field, so it reads 0 when never set.
		/// </summary>
		public virtual int    so_sao_danh_gia { get; set; }
		public virtual string y_kien_ghop_y { get; set; }
		public virtual string da_gui { get; set; }
		public virtual string ten_loi { get; set; }
		public virtual string email_nguoi_giai_quyet { get; set; }
	}

	public class CustomerFeedbackView : CustomerFeedback
	{
		public CustomerFeedbackView()
		{
		}

		/// <summary>
		/// Unlike the inherited properties, this one is not virtual, so further subclasses cannot
		/// override it.
		/// </summary>
		public string ngay_ghop_y { get; set; }
	}
}
