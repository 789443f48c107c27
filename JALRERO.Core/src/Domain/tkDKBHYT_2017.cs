/*
 * Holds six values for one record as virtual properties over private fields and derives from
 * tkBase. Five are strings and one, loai, is a nullable int, so it can be left unset instead of
 * defaulting to zero. The type is marked serializable and does no validation, so values pass
 * through unchanged.
 */
using System;

namespace JALRERO.Core.Domain
{
    [Serializable]
    public class tkDKBHYT_2017:tkBase
    {
         #region Constructors

        /// <summary>
        /// Every field keeps its default, so strings read null and loai reads null.
        /// </summary>
        public tkDKBHYT_2017()
        {
        }
        #endregion

        #region Fields

        private string _ho_ten;
        private string _so_dinh_danh;
        private string _noi_dung_thay_doi;
        private string _ghi_chu;
        /// <summary>
        /// Being nullable, this separates "not chosen" (null) from an explicit 0, which a plain int
        /// could not do.
        /// </summary>
        private int? _loai;
        private string _ma_phong_ban;

        #endregion

        #region Properites
        public virtual string ho_ten
        {
            get
            {
                return _ho_ten;
            }

            set
            {
                _ho_ten = value;
            }
        }

        public virtual string so_dinh_danh
        {
            get
            {
                return _so_dinh_danh;
            }

            set
            {
                _so_dinh_danh = value;
            }
        }

        public virtual string noi_dung_thay_doi
        {
            get
            {
                return _noi_dung_thay_doi;
            }

            set
            {
                _noi_dung_thay_doi = value;
            }
        }

        public virtual string ghi_chu
        {
            get
            {
                return _ghi_chu;
            }

            set
            {
                _ghi_chu = value;
            }
        }

        /// <summary>
        /// Returns null until a value is assigned; callers need .HasValue or a null check before
        /// using it as a number.
        /// </summary>
        public virtual int? loai
        {
            get
            {
                return _loai;
            }

            set
            {
                _loai = value;
            }
        }

        /// <summary>
        /// Unlike the other accessors in this file, get and set have no blank line between them,
        /// but they behave the same way.
        /// </summary>
        public virtual string ma_phong_ban
        {
            get
            {
                return _ma_phong_ban;
            }
            set
            {
                _ma_phong_ban = value;
            }
        }
        #endregion
    }
   
}
