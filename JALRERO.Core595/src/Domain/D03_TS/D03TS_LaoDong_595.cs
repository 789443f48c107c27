using System;

namespace JALRERO.Core595.Domain.D03_TS
{
    /// <summary>
    /// 595
    /// </summary>
    [Serializable()]
    public class D03TS_LaoDong_595 : LaoDong
    {
        /// <summary>
        /// Khoa chính
        /// </summary>
        public virtual Guid ID_LaoDong_595 { get; set; }

        /// <summary>
        /// Tu thang
        /// </summary>
        public virtual string TuThang { get; set; }

        /// <summary>
        /// Den thang
        /// </summary>
        public virtual string DenThang { get; set; }

        /// <summary>
        /// Tien dong hien thi
        /// </summary>
        public virtual int? TiendongHienThi { get; set; }

        /// <summary>
        /// Số NLĐ
        /// </summary>
        public virtual int? NguoiThamGiaDRAROLORSo { get; set; }

        public D03TS_LaoDong_595()
            : base()
        {
        }
    }
}
