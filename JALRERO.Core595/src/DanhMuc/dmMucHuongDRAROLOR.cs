/*
 * Adds a virtual noi_dung string to dmBase. Nothing initializes it, so it stays null until
 * assigned.
 */
namespace JALRERO.Core595.DanhMuc
{
	public class dmMucHuongDRAROLOR : dmBase
	{
		#region Fields
		private string _noi_dung;
		#endregion

		#region Properties
		public virtual string noi_dung
		{
			get { return _noi_dung; }
			set { _noi_dung = value; }
		}
		#endregion

		#region Contructor
		public dmMucHuongDRAROLOR()
		{
		}
		#endregion
	}
}
