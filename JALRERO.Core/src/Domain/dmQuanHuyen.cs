/*
 * Extends dmBase with three settable virtual string codes and adds no behaviour.
 */
using LORSANIA.Data;

namespace JALRERO.Core.Domain
{
    public class dmQuanHuyen:dmBase
    {
        public virtual string ma_tinh_thanh { get; set; }
        public virtual string ma_hanh_chinh { get; set; }
        public virtual string ma_vung { get; set; }
    }
}
