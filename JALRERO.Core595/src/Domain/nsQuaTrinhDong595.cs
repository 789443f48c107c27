/*
 * Defines a serializable record keyed by ID and NhanSuID that holds a start date, nullable numeric
 * amounts and the TuThang and DenThang strings.
 */
using System;

namespace JALRERO.Core595.Domain
{
    [Serializable]
    public class nsQuaTrinhDong595
    {
        public nsQuaTrinhDong595()
        {
            // DenThang starts as the string "-1" rather than null, while TuThang gets no default.
            DenThang = "-1";
        }
        public virtual Guid ID { get; set; }
        public virtual Guid NhanSuID { get; set; }
        public virtual DateTime NgayBatDau { get; set; }
        public virtual double? TienLuong { get; set; }
        public virtual double? PhuCapCV { get; set; }
        /// <summary>
        /// Three of these amounts are int? and the others are double?.
        /// </summary>
        public virtual int? PhuCapTNVK { get; set; }
        public virtual int? PhuCapTNNghe { get; set; }
        public virtual int? PhuCapLuong { get; set; }
        public virtual double? PhuCapBosung { get; set; }
        public virtual string PA { get; set; }
        public virtual string TuThang { get; set; }
        public virtual string DenThang { get; set; }
    }
}
