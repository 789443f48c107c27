/*
 * Adds no members to dmBase, so only its own type tells it apart.
 */
namespace JALRERO.Core595.DanhMuc
{
	public class dmPhuongAnBHXHTN : dmBase
    {
        #region Constructor

        public dmPhuongAnBHXHTN()
		{
		}
		#endregion

    }
}
