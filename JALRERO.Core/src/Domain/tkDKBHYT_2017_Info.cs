/*
 * Stores five values for one record on a tkBase-derived type: two nullable ints, two nullable
 * DateTimes and one string. Nullable types let each number and date stay unset rather than default
 * to zero or DateTime.MinValue. Every setter stores its value as given. No relation between the
 * two counts or the two dates is checked here, and the type is not marked serializable.
 */
using System;

namespace JALRERO.Core.Domain
{
    public class tkDKBHYT_2017_Info : tkBase
    {
        #region Constructors
        /// <summary>
        /// The empty constructor leaves all five values null.
        /// </summary>
        public tkDKBHYT_2017_Info()
        {

        }


        #endregion
    #region Fields

        private int? _tong_so_lao_dong_cong_ty;
        /// <summary>
        /// Nothing compares this count with _tong_so_lao_dong_cong_ty, so any pair of values can be
        /// stored.
        /// </summary>
        private int? _tong_so_lao_dong_de_nghi_cap_the;
        /// <summary>
        /// Dates are stored as given, including any time part and Kind. The setters never check
        /// that this date comes before _gia_tri_su_dung_den_ngay.
        /// </summary>
        private DateTime? _gia_tri_su_dung_tu_ngay;
        private DateTime? _gia_tri_su_dung_den_ngay;
        private string _nguoi_lap_bieu;
        #endregion

        #region Properites


        public virtual int? tong_so_lao_dong_cong_ty
        {
            get
            {
                return _tong_so_lao_dong_cong_ty;
            }

            set
            {
                _tong_so_lao_dong_cong_ty = value;
            }
        }

        public virtual int? tong_so_lao_dong_de_nghi_cap_the
        {
            get
            {
                return _tong_so_lao_dong_de_nghi_cap_the;
            }

            set
            {
                _tong_so_lao_dong_de_nghi_cap_the = value;
            }
        }

        public virtual DateTime? gia_tri_su_dung_tu_ngay
        {
            get
            {
                return _gia_tri_su_dung_tu_ngay;
            }

            set
            {
                _gia_tri_su_dung_tu_ngay = value;
            }
        }

        /// <summary>
        /// Like the start date, this reads null until it is set, so callers must handle the missing
        /// case before formatting or comparing it.
        /// </summary>
        public virtual DateTime? gia_tri_su_dung_den_ngay
        {
            get
            {
                return _gia_tri_su_dung_den_ngay;
            }

            set
            {
                _gia_tri_su_dung_den_ngay = value;
            }
        }

        public virtual string nguoi_lap_bieu
        {
            get
            {
                return _nguoi_lap_bieu;
            }

            set
            {
                _nguoi_lap_bieu = value;
            }
        }
        #endregion
    }
}
