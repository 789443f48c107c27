/*
 * Adds an IDServer string and a nullable double to nsLaoDongBase.
 */
namespace JALRERO.Core595.Domain
{
    public class nsLaoDong : nsLaoDongBase
    {
        public virtual string IDServer { get; set; }
        public virtual double? HeSoChenhLechBaoLuu { get; set; }
    }
}
