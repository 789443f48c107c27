/*
 * Holds one record's values as public, virtual, settable properties on a tkBase subclass, adding
 * no logic of its own. Callers fill and read the fields directly.
 */
using System;

namespace JALRERO.Core.Domain
{
    public class hs_D03TS_ms : tkBase
    {
        public virtual int IdRef { get; set; }
        public virtual string Dot { get; set; }
        /// <summary>
        /// The month, year, wage and ratio fields below are all strings, not numbers, so any
        /// parsing, validation or arithmetic is left to callers.
        /// </summary>
        public virtual string ThangTinhThue { get; set; }
        public virtual string NamTinhThue { get; set; }
        public virtual string DoiTuongThamGia { get; set; }
        public virtual string LuongToiThieu { get; set; }
        public virtual string TyLeNSHoTro { get; set; }
        public virtual string DKChung { get; set; }
        public virtual string DKDuongDan { get; set; }
        public virtual int HoSoId { get; set; }
        public virtual string LoaiHoSo { get; set; }
        public virtual string Loai { get; set; }
        public virtual string IdCongTy { get; set; }
        public virtual DateTime ModifiedDate { get; set; }
        public virtual string ModifiedBy { get; set; }

        /// <summary>
        /// Only chains to tkBase's constructor, so strings start null, ints 0 and ModifiedDate
        /// DateTime.MinValue.
        /// </summary>
        public hs_D03TS_ms()
            : base()
        {

        }
    }
}
