/*
 * Holds an ID and Name pair. The constructor sets Name to an empty string but leaves ID null.
 */
namespace JALRERO.Core595.DanhMuc
{
	public class HinhThucTinh
	{
		#region Fields
		private string _ID;
		private string _Name;
		#endregion

		#region Properties
		public string ID
		{
			get { return _ID; }
			set { _ID = value; }
		}

		public string Name
		{
			get { return _Name; }
			set { _Name = value; }
		}
		#endregion

		#region Contructor
		public HinhThucTinh()
		{
			this.Name = "";
		}
		#endregion
	}
}
