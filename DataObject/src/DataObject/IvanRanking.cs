/*
 * Serializable pair of a name and an int total, exposed through plain virtual properties over
 * private fields.
 */
namespace DataObject
{
	using System;
	[Serializable]
	public partial class IvanRanking
	{
		private string nameField;
		private int tong_thue_baoField;

		public IvanRanking()
		{
			// Runs InitializeDefaults on each new instance before the caller can assign any
			// property.
			InitializeDefaults(this);
		}

		public virtual string name
		{
			get
			{
				return nameField;
			}
			set
			{
				nameField = value;
			}
		}

		public virtual int tong_thue_bao
		{
			get
			{
				return tong_thue_baoField;
			}
			set
			{
				tong_thue_baoField = value;
			}
		}
	}
}
