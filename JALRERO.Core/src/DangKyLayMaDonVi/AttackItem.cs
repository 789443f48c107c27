/*
 * Wraps a single Item in one settable property and adds nothing else.
 */
namespace JALRERO.Core.DangKyLayMaDonVi
{
    public class AttackItem
    {  
		public Item Item { get; set; }

    }
}
