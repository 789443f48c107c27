/*
 * Serializable record of a service id, a service name and an int total, each behind a plain
 * virtual property. The constructor first runs InitializeDefaults on the new instance.
 */
namespace DataObject
{
	using System;
	[Serializable]
	public partial class IvanStatsTotal
	{
		private string service_idField;
		private string service_nameField;
		private int tong_so_thue_baoField;

		public IvanStatsTotal()
		{
			InitializeDefaults(this);
		}

		public virtual string service_id
		{
			get
			{
				return service_idField;
			}
			set
			{
				service_idField = value;
			}
		}

		public virtual string service_name
		{
			get
			{
				return service_nameField;
			}
			set
			{
				service_nameField = value;
			}
		}

		/// <summary>
		/// This is a plain int, so it cannot hold null, and it tops out at 2,147,483,647.
		/// </summary>
		public virtual int tong_so_thue_bao
		{
			get
			{
				return tong_so_thue_baoField;
			}
			set
			{
				tong_so_thue_baoField = value;
			}
		}
	}
}
