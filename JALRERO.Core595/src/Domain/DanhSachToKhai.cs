/*
 * Declares a type that adds nothing to tkDotKeKhai except a parameterless constructor.
 */
namespace JALRERO.Core595.Domain
{
    public class DanhSachToKhai : tkDotKeKhai
    {
        public DanhSachToKhai()
        {
        }
    }
}
