/*
 * Holds one row of data as a serializable, flat set of properties over private fields, with tkBase
 * as its base type. Nearly every property is a plain pass-through with no validation, so values
 * are stored exactly as assigned, including null. The one exception is tra_the, a bool view
 * computed from the string tra_the_Str. That string is the only state behind tra_the, so reading
 * or writing either property goes through the same field.
 */
using System;
using System.Globalization;

namespace JALRERO.Core.Domain
{
    /// <summary>
    /// [Serializable] lets field-based serializers persist the private fields listed at the end, so
    /// _tra_the_Str is what gets stored for tra_the, which has no field of its own.
    /// </summary>
    [Serializable]
    public class tkDK05 : tkBase
    {
        /// <summary>
        /// Properties are virtual so a derived type can override any getter or setter; none of the
        /// pass-through ones transform or check their value.
        /// </summary>
        public virtual string reference_id
        {
            get { return _reference_id; }
            set { _reference_id = value; }
        }

        public virtual string stt
        {
            get { return _stt; }
            set { _stt = value; }
        }
       
        public virtual string ho_ten
        {
            get { return _ho_ten; }
            set { _ho_ten = value; }
        }

        public virtual string nguoi_lao_dong_id
        {
            get { return _nguoi_lao_dong_id; }
            set { _nguoi_lao_dong_id = value; }
        }

        public virtual string so_so_jalrero
        {
            get { return _so_so_jalrero; }
            set { _so_so_jalrero = value; }
        }

        /// <summary>
        /// Dates such as ngay_sinh and ngay_tham_gia are kept as strings; nothing here parses them
        /// or checks their format.
        /// </summary>
        public virtual string ngay_sinh
        {
            get { return _ngay_sinh; }
            set { _ngay_sinh = value; }
        }

        /// <summary>
        /// gioi_tinh is nullable, so null means no value was set, unlike so_thang_dong below.
        /// </summary>
        public virtual int? gioi_tinh
        {
            get { return _gioi_tinh; }
            set { _gioi_tinh = value; }
        }

        public virtual string ngay_tham_gia
        {
            get { return _ngay_tham_gia; }
            set { _ngay_tham_gia = value; }
        }

        /// <summary>
        /// so_thang_dong is a plain int, so an object that never had it assigned reads 0, which
        /// cannot be told apart from an explicit 0.
        /// </summary>
        public virtual int so_thang_dong
        {
            get { return _so_thang_dong; }
            set { _so_thang_dong = value; }
        }

        public virtual string kcb_ma_tinh_thanh
        {
            get { return _kcb_ma_tinh_thanh; }
            set { _kcb_ma_tinh_thanh = value; }
        }

        public virtual string kcb_ten_tinh_thanh
        {
            get { return _kcb_ten_tinh_thanh; }
            set { _kcb_ten_tinh_thanh = value; }
        }

        public virtual string kcb_ma_benh_vien
        {
            get { return _kcb_ma_benh_vien; }
            set { _kcb_ma_benh_vien = value; }
        }

        public virtual string kcb_ten_benh_vien
        {
            get { return _kcb_ten_benh_vien; }
            set { _kcb_ten_benh_vien = value; }
        }

        public virtual string ghi_chu
        {
            get { return _ghi_chu; }
            set { _ghi_chu = value; }
        }

        public virtual string ma_xa_phuong_thitran
        {
            get { return _ma_xa_phuong_thitran; }
            set { _ma_xa_phuong_thitran = value; }
        }

        public virtual string ten_xa_phuong_thitran
        {
            get { return _ten_xa_phuong_thitran; }
            set { _ten_xa_phuong_thitran = value; }
        }

        public virtual string ma_thon_ban_todanpho
        {
            get { return _ma_thon_ban_todanpho; }
            set { _ma_thon_ban_todanpho = value; }
        }

        public virtual string ten_thon_ban_todanpho
        {
            get { return _ten_thon_ban_todanpho; }
            set { _ten_thon_ban_todanpho = value; }
        }
        
        public virtual string phuong_an
        {
            get { return _phuong_an; }
            set { _phuong_an = value; }
        }

        public virtual string muc_huong_drarolor
        {
            get { return _muc_huong_drarolor; }
            set { _muc_huong_drarolor = value; }
        }

        public virtual string chi_co_nam_sinh
        {
            get { return _chi_co_nam_sinh; }
            set { _chi_co_nam_sinh = value; }
        }

        public virtual string mavungss
        {
            get { return _mavungss; }
            set { _mavungss = value; }
        }

        public virtual string chame
        {
            get { return _chame; }
            set { _chame = value; }
        }

        public virtual string loai_bao_cao
        {
            get { return _loai_bao_cao; }
            set { _loai_bao_cao = value; }
        }

        /// <summary>
        /// tra_the stores nothing itself: it reads and writes tra_the_Str, so the two properties
        /// always agree.
        /// </summary>
        public virtual bool tra_the
        {
            get 
            {
                CultureInfo culture = new CultureInfo("vi-VN");
                // A null or empty string reads as false, so a record whose tra_the_Str was never
                // set reports false. Any other text goes to Convert.ToBoolean, which accepts
                // "True" or "False" in any letter case and throws FormatException for anything
                // else, for example "1" or "yes".
                if (string.IsNullOrEmpty(tra_the_Str)) return false;
                else return Convert.ToBoolean(tra_the_Str);                
            }
            set 
            {
                CultureInfo culture = new CultureInfo("vi-VN");
                // bool.ToString ignores the format provider and yields "True" or "False", so a
                // value written here always reads back unchanged through the getter.
                tra_the_Str = value.ToString(culture); 
            }
        }
        /// <summary>
        /// tra_the_Str can also be assigned directly, for example when loading stored data; any
        /// value other than null, empty, or a true/false word makes the tra_the getter throw.
        /// </summary>
        public virtual string tra_the_Str
        {
            get { return _tra_the_Str; }
            set { _tra_the_Str = value; }
        }

        public virtual string so_the_drarolor
        {
            get { return _so_the_drarolor; }
            set { _so_the_drarolor = value; }
        }

        /// <summary>
        /// add_info_13 to add_info_15 are free string slots with no rules of their own here.
        /// </summary>
        public virtual string add_info_13
        {
            get { return _add_info_13; }
            set { _add_info_13 = value; }
        }

        public virtual string add_info_14
        {
            get { return _add_info_14; }
            set { _add_info_14 = value; }
        }

        public virtual string add_info_15
        {
            get { return _add_info_15; }
            set { _add_info_15 = value; }
        }

        #region Private members
        /// <summary>
        /// Backing fields, one per property except tra_the; all start as null, except
        /// _so_thang_dong, which starts at 0.
        /// </summary>
        private string _reference_id;
        private string _stt;
        private string _ho_ten;
        private string _nguoi_lao_dong_id;
        private string _so_so_jalrero;
        private string _ngay_sinh;
        private int? _gioi_tinh;
        private string _ngay_tham_gia;
        private int _so_thang_dong;
        private string _kcb_ma_tinh_thanh;
        private string _kcb_ten_tinh_thanh;
        private string _kcb_ma_benh_vien;
        private string _kcb_ten_benh_vien;
        private string _ghi_chu;
        private string _ma_xa_phuong_thitran;
        private string _ten_xa_phuong_thitran;
        private string _ma_thon_ban_todanpho;
        private string _ten_thon_ban_todanpho;
        private string _phuong_an;
        private string _muc_huong_drarolor;
        private string _chi_co_nam_sinh;
        private string _mavungss;
        private string _chame;
        private string _loai_bao_cao;
        private string _tra_the_Str;
        private string _so_the_drarolor;
        private string _add_info_13;
        private string _add_info_14;
        private string _add_info_15;
        #endregion
    }
}
