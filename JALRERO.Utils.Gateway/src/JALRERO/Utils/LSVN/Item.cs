/*
 * Plain data holder for one record entry: string properties with no logic apart from one int, and
 * most are virtual so a derived class can override them.
 */
namespace JALRERO.Utils.LSVN
{
	public class Item
	{
		public Item()
		{
		}

		#region Properties

		public virtual string ID { get; set; }
		public virtual string amnd_state { get; set; }
		/// <summary>
		/// Dates are kept as text, so sorting or comparing them as strings only works if every
		/// value uses the same format.
		/// </summary>
		public virtual string amnd_date { get; set; }
		public virtual string amnd_officer { get; set; }
		public virtual string amnd_prev { get; set; }
		public virtual int amnd_type { get; set; }
		public virtual string result { get; set; }
		public virtual string staff { get; set; }
		public virtual string unit { get; set; }
		public virtual string messageId { get; set; }
		public virtual string recordId { get; set; }
		public virtual string workDate { get; set; }
		/// <summary>
		/// Unlike the properties above, these two are not virtual, so a derived class cannot
		/// override them.
		/// </summary>
		public string PhongJALRERO_XuLy { get; set; }
		public string NoiDungXuLy { get; set; }
		#endregion
	}
}
