/*
 * Holds one user record as a serializable set of virtual properties, each a plain get/set over its
 * own private field with no validation or derived values. The fields cover an amnd_* group,
 * identity and name fields, a parent user and delegation list, a numeric dept, a level code and
 * five free add_info slots.
 */
using System;

namespace JALRERO.Utils
{
	/// <summary>
	/// [Serializable] lets runtime serializers write every instance field, password_10 included, so
	/// a serialized Users carries the password value as it is stored.
	/// </summary>
	[Serializable]
	public class Users
	{
		private string amnd_state_1;

		/// <summary>
		/// DateTime is a value type, so amnd_date reads DateTime.MinValue until set, while the
		/// string fields read null.
		/// </summary>
		private DateTime amnd_date_2;

		private string amnd_officer_3;

		private string amnd_prev_4;

		/// <summary>
		/// amnd_type and dept default to 0 when unset, and nothing in this class restricts their
		/// range.
		/// </summary>
		private int amnd_type_5;

		private string to_chuc_id_6;

		private string id_7;

		private string user_id_8;

		private string user_name_9;

		private string password_10;

		private string first_name_11;

		private string last_name_12;

		private string email_13;

		private string parent_user_14;

		private string delegation_list_15;

		private int dept_16;

		private string level_code_17;

		private string add_info_1_18;

		private string add_info_2_19;

		private string add_info_3_20;

		private string add_info_4_21;

		private string add_info_5_22;

		/// <summary>
		/// Every property is virtual, so a derived class can override any accessor and replace this
		/// plain field access.
		/// </summary>
		public virtual string amnd_state
		{
			get
			{
				return this.amnd_state_1;
			}
			set
			{
				this.amnd_state_1 = value;
			}
		}

		public virtual DateTime amnd_date
		{
			get
			{
				return this.amnd_date_2;
			}
			set
			{
				this.amnd_date_2 = value;
			}
		}

		public virtual string amnd_officer
		{
			get
			{
				return this.amnd_officer_3;
			}
			set
			{
				this.amnd_officer_3 = value;
			}
		}

		public virtual string amnd_prev
		{
			get
			{
				return this.amnd_prev_4;
			}
			set
			{
				this.amnd_prev_4 = value;
			}
		}

		public virtual int amnd_type
		{
			get
			{
				return this.amnd_type_5;
			}
			set
			{
				this.amnd_type_5 = value;
			}
		}

		public virtual string to_chuc_id
		{
			get
			{
				return this.to_chuc_id_6;
			}
			set
			{
				this.to_chuc_id_6 = value;
			}
		}

		public virtual string id
		{
			get
			{
				return this.id_7;
			}
			set
			{
				this.id_7 = value;
			}
		}

		public virtual string user_id
		{
			get
			{
				return this.user_id_8;
			}
			set
			{
				this.user_id_8 = value;
			}
		}

		public virtual string user_name
		{
			get
			{
				return this.user_name_9;
			}
			set
			{
				this.user_name_9 = value;
			}
		}

		/// <summary>
		/// The getter returns password_10 exactly as last set, with no hashing or masking in this
		/// class.
		/// </summary>
		public virtual string password
		{
			get
			{
				return this.password_10;
			}
			set
			{
				this.password_10 = value;
			}
		}

		public virtual string first_name
		{
			get
			{
				return this.first_name_11;
			}
			set
			{
				this.first_name_11 = value;
			}
		}

		public virtual string last_name
		{
			get
			{
				return this.last_name_12;
			}
			set
			{
				this.last_name_12 = value;
			}
		}

		public virtual string email
		{
			get
			{
				return this.email_13;
			}
			set
			{
				this.email_13 = value;
			}
		}

		public virtual string parent_user
		{
			get
			{
				return this.parent_user_14;
			}
			set
			{
				this.parent_user_14 = value;
			}
		}

		/// <summary>
		/// delegation_list is a single string, and any list format inside it is not parsed here.
		/// </summary>
		public virtual string delegation_list
		{
			get
			{
				return this.delegation_list_15;
			}
			set
			{
				this.delegation_list_15 = value;
			}
		}

		public virtual int dept
		{
			get
			{
				return this.dept_16;
			}
			set
			{
				this.dept_16 = value;
			}
		}

		public virtual string level_code
		{
			get
			{
				return this.level_code_17;
			}
			set
			{
				this.level_code_17 = value;
			}
		}

		public virtual string add_info_1
		{
			get
			{
				return this.add_info_1_18;
			}
			set
			{
				this.add_info_1_18 = value;
			}
		}

		public virtual string add_info_2
		{
			get
			{
				return this.add_info_2_19;
			}
			set
			{
				this.add_info_2_19 = value;
			}
		}

		public virtual string add_info_3
		{
			get
			{
				return this.add_info_3_20;
			}
			set
			{
				this.add_info_3_20 = value;
			}
		}

		public virtual string add_info_4
		{
			get
			{
				return this.add_info_4_21;
			}
			set
			{
				this.add_info_4_21 = value;
			}
		}

		public virtual string add_info_5
		{
			get
			{
				return this.add_info_5_22;
			}
			set
			{
				this.add_info_5_22 = value;
			}
		}

		/// <summary>
		/// The constructor assigns nothing, so a new Users has null strings, zero ints and
		/// DateTime.MinValue until a caller fills it.
		/// </summary>
		public Users()
		{
		}
	}
}
