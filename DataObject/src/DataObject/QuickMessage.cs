/*
 * Holds one message record as settable properties with no logic of its own; all members are
 * virtual, so subclasses may override any of them.
 */
using System;

namespace DataObject
{
	/// <summary>
	/// Marked for runtime serialization; the string, DateTime and int property types can all be
	/// serialized.
	/// </summary>
	[Serializable]
	public class QuickMessage
	{
		public virtual string id { get; set; }
		public virtual string amnd_state { get; set; }
		public virtual DateTime amnd_date { get; set; }
		public virtual string amnd_officer { get; set; }
		public virtual string amnd_prev { get; set; }
		public virtual int amnd_type { get; set; }
		public virtual string message { get; set; }
		public virtual string add_info_1 { get; set; }
		public virtual string add_info_2 { get; set; }
		public virtual string add_info_3 { get; set; }
		public virtual string add_info_4 { get; set; }
		public virtual string add_info_5 { get; set; }
		public QuickMessage() { }
	}
}
