/*
 * Holds one payment-period row of a TK1-TS declaration, linked to its parent by tk1_id; nothing
 * here checks that the parent exists.
 */
using System;

namespace JALRERO.Core.Domain
{
    /// <summary>
    /// Chi tiết quá trình đóng của tờ khai TK1-TS (tk1_id).
    /// </summary>
    [Serializable]
    public class tkTK1TS_Detail : tkBase
    {
        public virtual string tk1_id { get; set; }
        public virtual string tu_thang_nam { get; set; }
        public virtual string den_thang_nam { get; set; }
        public virtual string dien_giai { get; set; }
        public virtual string can_cu_dong { get; set; }
        /// <summary>
        /// Rates are nullable doubles here, while nsNhanSu keeps its rates as strings, so copying
        /// between the two needs a conversion.
        /// </summary>
        public virtual double? ty_le_dong_jalrero { get; set; }
        public virtual double? ty_le_dong_drarolor { get; set; }
        public virtual string add_info_1 { get; set; }
        public virtual string add_info_2 { get; set; }
        public virtual string add_info_3 { get; set; }
        public virtual string add_info_4 { get; set; }
        public virtual string add_info_5 { get; set; }
    }
}
