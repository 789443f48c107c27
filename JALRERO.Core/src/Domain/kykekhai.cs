/*
 * Plain settable record whose MaDonViID property shares its stored value with TaiKhoanId, so code
 * may use either name.
 */
using System;

namespace JALRERO.Core.Domain
{
    public class kykekhai
    {
        public virtual int IdParent { get; set; }
        public virtual int ID { get; set; }
        public virtual int Thang { get; set; }
        public virtual int Nam { get; set; }
        public virtual string Ten { get; set; }
        public virtual int Loai { get; set; }
        public virtual string IdCongTy { get; set; }
        public virtual int TaiKhoanId { get; set; }
        /// <summary>
        /// There is no separate field behind this, so setting MaDonViID = 7 makes TaiKhoanId read
        /// 7, and the reverse.
        /// </summary>
        public virtual int MaDonViID
        {
            get { return TaiKhoanId; }
            set { TaiKhoanId = value; }
        }
        public virtual DateTime ModifiedDate { get; set; }
        public virtual string ModifiedBy { get; set; }
        /// <summary>
        /// Fields keep their CLR defaults: 0 ints, null strings, DateTime.MinValue.
        /// </summary>
        public kykekhai()
            : base()
        {

        }
    }
}
