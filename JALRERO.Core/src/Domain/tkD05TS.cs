/*
 * Holds one report row as text fields and exposes some money fields as nullable doubles. Each
 * double property reads and writes through its matching string property, so the two views share
 * one stored string. Parsing and formatting use a vi-VN culture changed to use "," for grouping
 * and "." for decimals. The loai_bao_cao integer and the da_co_so flag are the only other members
 * that are not plain string pass-throughs.
 */
using System;
using System.Globalization;

namespace JALRERO.Core.Domain
{
    /// <summary>
    /// Runtime serialization copies only the fields below, so the double and bool properties are
    /// never stored. They are rebuilt from their strings on each read.
    /// </summary>
    [Serializable]
    public class tkD05TS : tkBase
    {
        /// <summary>
        /// Every value apart from loai_bao_cao is kept as raw text, so a row can hold whatever was
        /// entered, even text that does not parse as a number.
        /// </summary>
        private string _stt;
        private string _ho_ten;
        private string _so_dinh_danh;
        /// <summary>
        /// The six money fields ending in _str back both a string property and a double? property.
        /// Writing either one changes the other.
        /// </summary>
        private string _muc_tien_dong_str;
        private string _dau_ky_muc_tien_dong_str;
        private string _cuoi_ky_muc_tien_dong_str;
        private string _tu_thang;
        private string _so_thang_dong;
        private string _tong_tien_dong_str;
        private string _tien_tu_dong_str;
        private string _tien_ho_tro_str;
        private string _ghi_chu;
        private string _phuong_an;
        private string _ty_le_dong;
        private string _ty_le_nsnn_ho_tro_dong;
        private string _he_so_dong;
        private string _phuong_thuc_dong;
        private string _chi_co_nam_sinh;
        /// <summary>
        /// Text form of the da_co_so flag. Any text is accepted here, and the da_co_so getter
        /// decides how to read it.
        /// </summary>
        private string _da_co_so_Bool;
        /// <summary>
        /// Starts at 0, so a new row has this value until a caller sets it.
        /// </summary>
        private int _loai_bao_cao = 0;
        private string _add_info_1;
        private string _add_info_2;
        private string _add_info_3;
        private string _add_info_4;
        private string _add_info_5;
        private string _add_info_6;
        private string _add_info_7;
        private string _add_info_8;
        private string _add_info_9;
        private string _add_info_10;

        #region Properties

    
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
        public virtual string so_dinh_danh
        {
            get { return _so_dinh_danh; }
            set { _so_dinh_danh = value; }
        }
        public virtual string muc_tien_dong_String
        {
            get { return _muc_tien_dong_str; }
            set { _muc_tien_dong_str = value; }
        }
        /// <summary>
        /// Numeric view of muc_tien_dong_String. It returns null when the text is missing or
        /// unparsable, and never throws.
        /// </summary>
        public virtual double? muc_tien_dong
        {
            get
            {
                // A new culture is built on every get and set. Its separators are replaced so that
                // parsing and formatting do not rely on the ones vi-VN defines. The same setup is
                // repeated in every money property below.
                CultureInfo culInfo = new CultureInfo("vi-VN");
                culInfo.NumberFormat.PercentDecimalSeparator = ".";
                culInfo.NumberFormat.PercentGroupSeparator = ",";
                culInfo.NumberFormat.NumberGroupSeparator = ",";
                culInfo.NumberFormat.NumberDecimalDigits = 0;
                culInfo.NumberFormat.NumberDecimalSeparator = ".";
                // Null or empty text means "no value" and returns null before any parsing is
                // tried.
                if (string.IsNullOrEmpty(muc_tien_dong_String)) return null;
                double rs;
                // NumberStyles.Any also accepts signs, whitespace, a currency symbol, parentheses
                // and an exponent. With this culture, "1,234.5" parses to 1234.5. Text that does
                // not parse, such as "abc", falls through to the null return.
                if (double.TryParse(muc_tien_dong_String, NumberStyles.Any, culInfo, out rs))
                {
                    return rs;
                }
                return null;
            }
            set
            {
                CultureInfo culInfo = new CultureInfo("vi-VN");
                culInfo.NumberFormat.PercentDecimalSeparator = ".";
                culInfo.NumberFormat.PercentGroupSeparator = ",";
                culInfo.NumberFormat.NumberGroupSeparator = ",";
                culInfo.NumberFormat.NumberDecimalDigits = 0;
                culInfo.NumberFormat.NumberDecimalSeparator = ".";
                // ToString with only a provider uses the general format, which adds no group
                // separators. So 1234.5 is stored as "1234.5", and a later get parses that back to
                // 1234.5. A null value clears the string to null.
                muc_tien_dong_String = value.HasValue ? value.Value.ToString(culInfo) : null;
            }
        }
        public virtual string dau_ky_muc_tien_dong_String
        {
            get { return _dau_ky_muc_tien_dong_str; }
            set { _dau_ky_muc_tien_dong_str = value; }
        }
        /// <summary>
        /// Same rules as muc_tien_dong: empty or unparsable text reads as null, and null writes
        /// null.
        /// </summary>
        public virtual double? dau_ky_muc_tien_dong
        {
            get
            {
                CultureInfo culInfo = new CultureInfo("vi-VN");
                culInfo.NumberFormat.PercentDecimalSeparator = ".";
                culInfo.NumberFormat.PercentGroupSeparator = ",";
                culInfo.NumberFormat.NumberGroupSeparator = ",";
                culInfo.NumberFormat.NumberDecimalDigits = 0;
                culInfo.NumberFormat.NumberDecimalSeparator = ".";
                if (string.IsNullOrEmpty(dau_ky_muc_tien_dong_String)) return null;
                double rs;
                if (double.TryParse(dau_ky_muc_tien_dong_String, NumberStyles.Any, culInfo, out rs))
                {
                    return rs;
                }
                return null;
            }
            set
            {
                CultureInfo culInfo = new CultureInfo("vi-VN");
                culInfo.NumberFormat.PercentDecimalSeparator = ".";
                culInfo.NumberFormat.PercentGroupSeparator = ",";
                culInfo.NumberFormat.NumberGroupSeparator = ",";
                culInfo.NumberFormat.NumberDecimalDigits = 0;
                culInfo.NumberFormat.NumberDecimalSeparator = ".";
                dau_ky_muc_tien_dong_String = value.HasValue ? value.Value.ToString(culInfo) : null;
            }
        }
        public virtual string cuoi_ky_muc_tien_dong_String
        {
            get { return _cuoi_ky_muc_tien_dong_str; }
            set { _cuoi_ky_muc_tien_dong_str = value; }
        }
        public virtual double? cuoi_ky_muc_tien_dong
        {
            get
            {
                CultureInfo culInfo = new CultureInfo("vi-VN");
                culInfo.NumberFormat.PercentDecimalSeparator = ".";
                culInfo.NumberFormat.PercentGroupSeparator = ",";
                culInfo.NumberFormat.NumberGroupSeparator = ",";
                culInfo.NumberFormat.NumberDecimalDigits = 0;
                culInfo.NumberFormat.NumberDecimalSeparator = ".";
                // Null or empty text still returns null without parsing.
                if (string.IsNullOrEmpty(cuoi_ky_muc_tien_dong_String)) return null;
                return Convert.ToDouble(cuoi_ky_muc_tien_dong_String, culInfo);
            }
            set
            {
                CultureInfo culInfo = new CultureInfo("vi-VN");
                culInfo.NumberFormat.PercentDecimalSeparator = ".";
                culInfo.NumberFormat.PercentGroupSeparator = ",";
                culInfo.NumberFormat.NumberGroupSeparator = ",";
                culInfo.NumberFormat.NumberDecimalDigits = 0;
                culInfo.NumberFormat.NumberDecimalSeparator = ".";
                // Null writes null back to the string, and the getter turns that into null again.
                cuoi_ky_muc_tien_dong_String = value.HasValue ? value.Value.ToString(culInfo) : null;
            }
        }
        /// <summary>
        /// tu_thang and so_thang_dong stay as text with no numeric view, so nothing here checks
        /// their format.
        /// </summary>
        public virtual string tu_thang
        {
            get { return _tu_thang; }
            set { _tu_thang = value; }
        }
        public virtual string so_thang_dong
        {
            get { return _so_thang_dong; }
            set { _so_thang_dong = value; }
        }
        public virtual string tong_tien_dong_String
        {
            get { return _tong_tien_dong_str; }
            set { _tong_tien_dong_str = value; }
        }
        /// <summary>
        /// This pair does not round-trip null. The getter and setter treat a missing value
        /// differently from the other money properties.
        /// </summary>
        public virtual double? tong_tien_dong
        {
            get
            {
                CultureInfo culInfo = new CultureInfo("vi-VN");
                culInfo.NumberFormat.PercentDecimalSeparator = ".";
                culInfo.NumberFormat.PercentGroupSeparator = ",";
                culInfo.NumberFormat.NumberGroupSeparator = ",";
                culInfo.NumberFormat.NumberDecimalDigits = 0;
                culInfo.NumberFormat.NumberDecimalSeparator = ".";
                if (tong_tien_dong_String == string.Empty) return null;
                return Convert.ToDouble(tong_tien_dong_String, culInfo);
            }
            set
            {
                CultureInfo culInfo = new CultureInfo("vi-VN");
                culInfo.NumberFormat.PercentDecimalSeparator = ".";
                culInfo.NumberFormat.PercentGroupSeparator = ",";
                culInfo.NumberFormat.NumberGroupSeparator = ",";
                culInfo.NumberFormat.NumberDecimalDigits = 0;
                culInfo.NumberFormat.NumberDecimalSeparator = ".";
                // A null value is stored as "0". Reading it back gives 0, not null.
                tong_tien_dong_String = value.HasValue ? value.Value.ToString(culInfo) : "0";
            }
        }
        public virtual string tien_tu_dong_String
        {
            get { return _tien_tu_dong_str; }
            set { _tien_tu_dong_str = value; }
        }
        public virtual double? tien_tu_dong
        {
            get
            {
                CultureInfo culInfo = new CultureInfo("vi-VN");
                culInfo.NumberFormat.PercentDecimalSeparator = ".";
                culInfo.NumberFormat.PercentGroupSeparator = ",";
                culInfo.NumberFormat.NumberGroupSeparator = ",";
                culInfo.NumberFormat.NumberDecimalDigits = 0;
                culInfo.NumberFormat.NumberDecimalSeparator = ".";
                if (string.IsNullOrEmpty(tien_tu_dong_String)) return null;
                return Convert.ToDouble(tien_tu_dong_String, culInfo);
            }
            set
            {
                CultureInfo culInfo = new CultureInfo("vi-VN");
                culInfo.NumberFormat.PercentDecimalSeparator = ".";
                culInfo.NumberFormat.PercentGroupSeparator = ",";
                culInfo.NumberFormat.NumberGroupSeparator = ",";
                culInfo.NumberFormat.NumberDecimalDigits = 0;
                culInfo.NumberFormat.NumberDecimalSeparator = ".";
                // Null clears the string to null, so a later read returns null.
                tien_tu_dong_String = value.HasValue ? value.Value.ToString(culInfo) : null;
            }
        }
        public virtual string tien_ho_tro_String
        {
            get { return _tien_ho_tro_str; }
            set { _tien_ho_tro_str = value; }
        }
        /// <summary>
        /// Same getter and setter rules as tien_tu_dong: an empty string reads as null, unparsable
        /// text throws, and null writes null.
        /// </summary>
        public virtual double? tien_ho_tro
        {
            get
            {
                CultureInfo culInfo = new CultureInfo("vi-VN");
                culInfo.NumberFormat.PercentDecimalSeparator = ".";
                culInfo.NumberFormat.PercentGroupSeparator = ",";
                culInfo.NumberFormat.NumberGroupSeparator = ",";
                culInfo.NumberFormat.NumberDecimalDigits = 0;
                culInfo.NumberFormat.NumberDecimalSeparator = ".";
                if (string.IsNullOrEmpty(tien_ho_tro_String)) return null;
                return Convert.ToDouble(tien_ho_tro_String, culInfo);
            }
            set
            {
                CultureInfo culInfo = new CultureInfo("vi-VN");
                culInfo.NumberFormat.PercentDecimalSeparator = ".";
                culInfo.NumberFormat.PercentGroupSeparator = ",";
                culInfo.NumberFormat.NumberGroupSeparator = ",";
                culInfo.NumberFormat.NumberDecimalDigits = 0;
                culInfo.NumberFormat.NumberDecimalSeparator = ".";
                tien_ho_tro_String = value.HasValue ? value.Value.ToString(culInfo) : null;
            }
        }
        public virtual string ghi_chu
        {
            get { return _ghi_chu; }
            set { _ghi_chu = value; }
        }
        public virtual string phuong_an
        {
            get { return _phuong_an; }
            set { _phuong_an = value; }
        }
        /// <summary>
        /// The rate, coefficient and method values are only stored as text. No numeric view parses
        /// them.
        /// </summary>
        public virtual string ty_le_dong
        {
            get { return _ty_le_dong; }
            set { _ty_le_dong = value; }
        }
        public virtual string ty_le_nsnn_ho_tro_dong
        {
            get { return _ty_le_nsnn_ho_tro_dong; }
            set { _ty_le_nsnn_ho_tro_dong = value; }
        }
        public virtual string he_so_dong
        {
            get { return _he_so_dong; }
            set { _he_so_dong = value; }
        }
        public virtual string phuong_thuc_dong
        {
            get { return _phuong_thuc_dong; }
            set { _phuong_thuc_dong = value; }
        }
        public virtual string chi_co_nam_sinh
        {
            get { return _chi_co_nam_sinh; }
            set { _chi_co_nam_sinh = value; }
        }
        public virtual string da_co_so_Bool
        {
            get { return _da_co_so_Bool; }
            set { _da_co_so_Bool = value; }
        }
        /// <summary>
        /// Reads the stored text as a flag. Null, empty, "false" in any letter case, or exactly "0"
        /// give false. Any other text gives true, so "1", "yes" and " 0" (with a space) all read as
        /// true.
        /// </summary>
        public virtual bool da_co_so
        {
            get
            {
                if (string.IsNullOrEmpty(da_co_so_Bool)) return false;
                // ToUpper makes "false", "False" and "FALSE" all match. The "0" check below is an
                // exact comparison.
                if (da_co_so_Bool.ToUpper() == "FALSE") return false;
                if (da_co_so_Bool == "0") return false;
                return true;
            }
            // Writes "TRUE" or "0". Both read back as the same bool, so a set followed by a get
            // round-trips.
            set { da_co_so_Bool = value ? "TRUE" : "0"; }
        }
        /// <summary>
        /// Plain integer with no checks. Any int, including negatives, is accepted.
        /// </summary>
        public virtual int loai_bao_cao
        {
            get { return _loai_bao_cao; }
            set { _loai_bao_cao = value; }
        }
        /// <summary>
        /// add_info_1 through add_info_10 are free text slots with no parsing or checks. Each one
        /// stores and returns exactly what it is given.
        /// </summary>
        public virtual string add_info_1
        {
            get { return _add_info_1; }
            set { _add_info_1 = value; }
        }
        public virtual string add_info_2
        {
            get { return _add_info_2; }
            set { _add_info_2 = value; }
        }
        public virtual string add_info_3
        {
            get { return _add_info_3; }
            set { _add_info_3 = value; }
        }
        public virtual string add_info_4
        {
            get { return _add_info_4; }
            set { _add_info_4 = value; }
        }
        public virtual string add_info_5
        {
            get { return _add_info_5; }
            set { _add_info_5 = value; }
        }
        public virtual string add_info_6
        {
            get { return _add_info_6; }
            set { _add_info_6 = value; }
        }
        public virtual string add_info_7
        {
            get { return _add_info_7; }
            set { _add_info_7 = value; }
        }
        public virtual string add_info_8
        {
            get { return _add_info_8; }
            set { _add_info_8 = value; }
        }
        public virtual string add_info_9
        {
            get { return _add_info_9; }
            set { _add_info_9 = value; }
        }
        public virtual string add_info_10
        {
            get { return _add_info_10; }
            set { _add_info_10 = value; }
        }
        #endregion

        /// <summary>
        /// Leaves every string null and loai_bao_cao at 0. As a result, tong_tien_dong reads as 0
        /// and the other money properties read as null until they are set.
        /// </summary>
        public tkD05TS() { }
    }
}
