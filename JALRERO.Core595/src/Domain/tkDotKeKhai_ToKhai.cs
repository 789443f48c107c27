/*
 * Subclass that adds no members; its constructor only calls the parameterless base constructor.
 */
using JALRERO.Utils;


namespace JALRERO.Core595.Domain
{
    public class tkDotKeKhai_ToKhai : tkDotKeKhai
    {
        public tkDotKeKhai_ToKhai()
            : base()
        {
        }
    }
}
