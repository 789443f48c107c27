/*
 * Declares an empty dmBase subclass, so every member it has comes from dmBase.
 */
namespace JALRERO.Core595.DanhMuc
{
	public class dmQuanHe : dmBase
	{
		#region Constructor

		public dmQuanHe()
		{
		}
		#endregion
	}
}
