/*
 * Carries one record's values as virtual properties over private fields and derives from tkBase.
 * There are seventeen of them: sixteen strings and one bool. No member reads, checks or links any
 * other, so every value is stored exactly as assigned. The type is marked serializable and has
 * only a parameterless constructor, so it can be created empty and filled in by property setters
 * in any order.
 */
using System;

namespace JALRERO.Core.Domain
{
    /// <summary>
    /// Runtime serialization works on the private fields, so renaming or retyping a field changes
    /// the serialized shape even when the property names stay the same.
    /// </summary>
    [Serializable]
    public class tk05AHSB:tkBase
    {
        #region Constructors

        /// <summary>
        /// Nothing is initialized here, so every string property reads null and chuyen_khoan reads
        /// false until it is set.
        /// </summary>
        public tk05AHSB()
        {
        }
        #endregion

        #region Fields

        /// <summary>
        /// Each field backs exactly one property of the same name without the leading underscore.
        /// </summary>
        private string _ho_ten;
        private string _so_so_jalrero;
        private string _cmnd_so;
        /// <summary>
        /// This is stored as text, not as a date, so no parsing, range check or format rule
        /// applies. Any string, including an empty one, is accepted.
        /// </summary>
        private string _cmnd_ngay_cap;
        private string _cmnd_ten_noi_cap;
        private string _nghe_nghiep;
        private string _noi_lam_viec;
        private string _nhiem_vu;
        private string _dia_chi_noi_cu_tru;
        private string _tom_tat_qua_trinh;
        /// <summary>
        /// Also kept as free text rather than a number, so no counting or arithmetic is done on it
        /// here.
        /// </summary>
        private string _lan_bi_tai_nan;
        /// <summary>
        /// The only non-string field; it defaults to false.
        /// </summary>
        private bool _chuyen_khoan;
        /// <summary>
        /// This field and the three after it are not tied to chuyen_khoan in this class. Setting
        /// chuyen_khoan to false does not clear them, and setting it to true does not require them.
        /// </summary>
        private string _ten_chu_tk;
        private string _so_tk;
        private string _ten_ngan_hang;
        private string _ten_chi_nhanh;
        private string _noi_nhan;

        #endregion

        #region Properites
        /// <summary>
        /// Every property is virtual, so a derived type may override its get or set. Each accessor
        /// here simply returns or stores its field.
        /// </summary>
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

        public virtual string so_so_jalrero
        {
            get
            {
                return _so_so_jalrero;
            }

            set
            {
                _so_so_jalrero = value;
            }
        }

        public virtual string cmnd_so
        {
            get
            {
                return _cmnd_so;
            }

            set
            {
                _cmnd_so = value;
            }
        }

        public virtual string cmnd_ngay_cap
        {
            get
            {
                return _cmnd_ngay_cap;
            }

            set
            {
                _cmnd_ngay_cap = value;
            }
        }

        public virtual string cmnd_ten_noi_cap
        {
            get
            {
                return _cmnd_ten_noi_cap;
            }

            set
            {
                _cmnd_ten_noi_cap = value;
            }
        }

        public virtual string nghe_nghiep
        {
            get
            {
                return _nghe_nghiep;
            }

            set
            {
                _nghe_nghiep = value;
            }
        }

        public virtual string noi_lam_viec
        {
            get
            {
                return _noi_lam_viec;
            }

            set
            {
                _noi_lam_viec = value;
            }
        }

        public virtual string nhiem_vu
        {
            get
            {
                return _nhiem_vu;
            }

            set
            {
                _nhiem_vu = value;
            }
        }

        public virtual string dia_chi_noi_cu_tru
        {
            get
            {
                return _dia_chi_noi_cu_tru;
            }

            set
            {
                _dia_chi_noi_cu_tru = value;
            }
        }

        public virtual string tom_tat_qua_trinh
        {
            get
            {
                return _tom_tat_qua_trinh;
            }

            set
            {
                _tom_tat_qua_trinh = value;
            }
        }

        public virtual string lan_bi_tai_nan
        {
            get
            {
                return _lan_bi_tai_nan;
            }

            set
            {
                _lan_bi_tai_nan = value;
            }
        }

        /// <summary>
        /// Being a plain bool rather than a nullable one, this property cannot tell "not set" apart
        /// from false.
        /// </summary>
        public virtual bool chuyen_khoan
        {
            get
            {
                return _chuyen_khoan;
            }

            set
            {
                _chuyen_khoan = value;
            }
        }

        /// <summary>
        /// Holds whatever string the caller assigns; nothing compares it with ho_ten.
        /// </summary>
        public virtual string ten_chu_tk
        {
            get
            {
                return _ten_chu_tk;
            }

            set
            {
                _ten_chu_tk = value;
            }
        }

        public virtual string so_tk
        {
            get
            {
                return _so_tk;
            }

            set
            {
                _so_tk = value;
            }
        }

        public virtual string ten_ngan_hang
        {
            get
            {
                return _ten_ngan_hang;
            }

            set
            {
                _ten_ngan_hang = value;
            }
        }

        public virtual string ten_chi_nhanh
        {
            get
            {
                return _ten_chi_nhanh;
            }

            set
            {
                _ten_chi_nhanh = value;
            }
        }

        /// <summary>
        /// The last property follows the same pass-through pattern, with no default beyond null.
        /// </summary>
        public virtual string noi_nhan
        {
            get
            {
                return _noi_nhan;
            }

            set
            {
                _noi_nhan = value;
            }
        }
        #endregion
    }
}
