/*
 * Extends dmBase with a giai_thich string that starts null. Unlike noi_dung in dmMucHuongDRAROLOR,
 * it is not virtual.
 */
namespace JALRERO.Core595.DanhMuc
{
	public class dmPhuongAn : dmBase
	{
		#region Fields
		private string _giai_thich;
		#endregion

		#region Properties
		public string giai_thich
		{
			get { return _giai_thich; }
			set { _giai_thich = value; }
		}
		#endregion

		#region Contructor
		public dmPhuongAn()
		{
		}
		#endregion

	}
}
