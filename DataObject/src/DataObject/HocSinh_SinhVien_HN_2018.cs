/*
 * Holds one record of fourteen string properties layered on BaseDomain. Each property is a virtual
 * pass-through to a backing field that starts as an empty string. The class declares no
 * constructor, so it never calls SetConnection itself, and it carries no Serializable attribute of
 * its own.
 */
namespace DataObject {
    /// <summary>
    /// Every value is kept as a string, including codes and the birth date, so no type conversion
    /// happens when properties are assigned.
    /// </summary>
    public class HocSinh_SinhVien_HN_2018 : BaseDomain {
        private string _ma_huyen = "";
        public virtual string ma_huyen {
            get { return _ma_huyen; }
            set { _ma_huyen = value; }
        }

        private string _ma_don_vi = "";
        public virtual string ma_don_vi {
            get { return _ma_don_vi; }
            set { _ma_don_vi = value; }
        }

        private string _so_jalrero = "";
        /// <summary>
        /// The value is stored exactly as set, with no length, digit or format check.
        /// </summary>
        public virtual string so_jalrero {
            get { return _so_jalrero; }
            set { _so_jalrero = value; }
        }

        private string _ma_the = "";
        public virtual string ma_the {
            get { return _ma_the; }
            set { _ma_the = value; }
        }

        private string _ho_ten = "";
        public virtual string ho_ten {
            get { return _ho_ten; }
            set { _ho_ten = value; }
        }

        private string _gioi_tinh = "";
        public virtual string gioi_tinh {
            get { return _gioi_tinh; }
            set { _gioi_tinh = value; }
        }

        /// <summary>
        /// The birth date is held as plain text and never parsed, so an empty string or a value in
        /// any format is accepted.
        /// </summary>
        private string _ngay_sinh = "";
        public virtual string ngay_sinh {
            get { return _ngay_sinh; }
            set { _ngay_sinh = value; }
        }

        private string _ma_benh_vien = "";
        public virtual string ma_benh_vien {
            get { return _ma_benh_vien; }
            set { _ma_benh_vien = value; }
        }

        /// <summary>
        /// The three tam_tru codes and dia_chi_tam_tru are separate fields, and setting one neither
        /// updates nor validates the others.
        /// </summary>
        private string _ma_xa_tam_tru = "";
        public virtual string ma_xa_tam_tru {
            get { return _ma_xa_tam_tru; }
            set { _ma_xa_tam_tru = value; }
        }

        private string _ma_huyen_tam_tru = "";
        public virtual string ma_huyen_tam_tru {
            get { return _ma_huyen_tam_tru; }
            set { _ma_huyen_tam_tru = value; }
        }

        private string _ma_tinh_tam_tru = "";
        public virtual string ma_tinh_tam_tru {
            get { return _ma_tinh_tam_tru; }
            set { _ma_tinh_tam_tru = value; }
        }

        private string _dia_chi_tam_tru = "";
        public virtual string dia_chi_tam_tru {
            get { return _dia_chi_tam_tru; }
            set { _dia_chi_tam_tru = value; }
        }

        /// <summary>
        /// It is independent of the tam_tru fields, so the two addresses can hold the same or
        /// different text.
        /// </summary>
        private string _dia_chi_thuong_tru = "";
        public virtual string dia_chi_thuong_tru {
            get { return _dia_chi_thuong_tru; }
            set { _dia_chi_thuong_tru = value; }
        }

        private string _ma_phong_ban = "";
        public virtual string ma_phong_ban {
            get { return _ma_phong_ban; }
            set { _ma_phong_ban = value; }
        }
    }
}
