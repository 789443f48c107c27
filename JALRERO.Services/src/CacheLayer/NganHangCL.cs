/*
 * Declares an empty class with no members in the cache layer namespace.
 */
namespace JALRERO.Services.CacheLayer
{
    public class NganHangCL
    {
    }
}
