/*
 * Inherits everything from dmBase and declares nothing of its own.
 */
namespace JALRERO.Core595.DanhMuc
{
	public class dmVungLTT : dmBase
	{
		#region Constructor

		public dmVungLTT()
		{
		}
		#endregion

	}
}
