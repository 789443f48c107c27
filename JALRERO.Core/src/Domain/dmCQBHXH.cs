/*
 * Extends dmBase with four settable virtual string code fields and one read-only alias property.
 */
using LORSANIA.Data;

namespace JALRERO.Core.Domain
{
    public class dmCQBHXH : dmBase
    {
        public virtual string ma_sms { get; set; }
        public virtual string ma_vung_hn { get; set; }
        public virtual string ma_cq_jalrero_tinh_thanh { get; set; }
        public virtual string ma_quan_ly { get; set; }

        /// <summary>
        /// Has no setter; it just returns the inherited ma, so set ma to change it.
        /// </summary>
        public virtual string MaCQBHXH { get { return ma; } }
    }
}
