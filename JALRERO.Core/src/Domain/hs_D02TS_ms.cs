/*
 * Holds one record of plain values as a serializable class derived from tkBase, with private
 * backing fields, virtual get/set properties over them, and an empty constructor. The properties
 * store and return values unchanged, with no checks or conversion, so any format callers put in
 * the string fields is kept exactly as given. No member reads another, so properties can be set in
 * any order.
 */
using System;
using FX.Core;
namespace JALRERO.Core.Domain
{
    /// <summary>
    /// Runtime serialization covers this class's fields; each one here is a string, int or
    /// DateTime, which the runtime can serialize, but a field of a non-serializable type would make
    /// serializing an instance fail.
    /// </summary>
    [Serializable]
    public class hs_D02TS_ms : tkBase
	{
        private string _MaCongTy;
        private string _Thang;
        private string _Nam;
        private string _NgayPhatSinh;
        private string _So;
        private string _MaDV;
        private string _NgayKy;
		/// <summary>
		/// The period bounds are plain strings, so nothing parses them or checks that ThoiHanTu
		/// comes before ThoiHanDen.
		/// </summary>
		private string _ThoiHanTu;
        private string _ThoiHanDen;
        private string _IDToKhai;
        private string _JALREROType;
        private string _DuDK;
        /// <summary>
        /// The int fields start at 0 and the string fields at null, so an unset value reads back as
        /// 0 or null.
        /// </summary>
        private int _IdRef;
        private int _HoSoId;
        /// <summary>
        /// The totals are kept as strings, so "12" and "abc" are both accepted.
        /// </summary>
        private string _TongSoSoJALRERO;
        private string _TongSoTheDRAROLOR;
        /// <summary>
        /// ModifiedDate starts as DateTime.MinValue, and setting other properties never updates it.
        /// </summary>
        private DateTime _ModifiedDate;
        private string _ModifiedBy;
        private string _IdCongTy;

		#region Public Properties

        /// <summary>
        /// Every property is virtual, so a subclass can override any accessor.
        /// </summary>
        public virtual string ThoiHanTu
        {
            get { return _ThoiHanTu; }
            set { _ThoiHanTu = value; }
        }

        public virtual string ThoiHanDen
        {
            get { return _ThoiHanDen; }
            set { _ThoiHanDen = value; }
        }

        public virtual string TongSoSoJALRERO
        {
            get { return _TongSoSoJALRERO; }
            set { _TongSoSoJALRERO = value; }
        }

        public virtual string TongSoTheDRAROLOR
        {
            get { return _TongSoTheDRAROLOR; }
            set { _TongSoTheDRAROLOR = value; }
        }

        public virtual DateTime ModifiedDate
        {
            get { return _ModifiedDate; }
            set { _ModifiedDate = value; }
        }

        public virtual string IdCongTy
        {
            get { return _IdCongTy; }
            set { _IdCongTy = value; }
        }

        public virtual string ModifiedBy
        {
            get { return _ModifiedBy; }
            set { _ModifiedBy = value; }
        }

        public virtual string MaCongTy
        {
            get { return _MaCongTy; }
            set  { _MaCongTy = value; }
        }

        public virtual string Thang
        {
            get { return _Thang; }
            set  { _Thang = value; }
        }

        public virtual string Nam
        {
            get { return _Nam; }
            set  { _Nam = value; }
        }

        public virtual string NgayPhatSinh
        {
            get { return _NgayPhatSinh; }
            set  { _NgayPhatSinh = value; }
        }

        public virtual string So
        {
            get { return _So; }
            set  { _So = value; }
        }

        public virtual string MaDV
        {
            get { return _MaDV; }
            set  { _MaDV = value; }
        }

        public virtual string NgayKy
        {
            get { return _NgayKy; }
            set  { _NgayKy = value; }
        }

        public virtual string IDToKhai
        {
            get { return _IDToKhai; }
            set  { _IDToKhai = value; }
        }

        public virtual string JALREROType
        {
            get { return _JALREROType; }
            set  { _JALREROType = value; }
        }

        public virtual string DuDK
        {
            get { return _DuDK; }
            set  { _DuDK = value; }
        }

        public virtual int IdRef
        {
            get { return _IdRef; }
            set  { _IdRef = value; }
        }

        public virtual int HoSoId
        {
            get { return _HoSoId; }
            set  { _HoSoId = value; }
        }

        #endregion
        #region Constructors

        /// <summary>
        /// The constructor leaves every field at its default value.
        /// </summary>
        public hs_D02TS_ms()
		{
		}
		#endregion
		
	}
}
