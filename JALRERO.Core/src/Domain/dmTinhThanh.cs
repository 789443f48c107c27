/*
 * Extends dmBase with one settable virtual string code.
 */
using LORSANIA.Data;

namespace JALRERO.Core.Domain
{
    public class dmTinhThanh:dmBase
    {
        public virtual string ma_cq_jalrero { get; set; }
    }
}
