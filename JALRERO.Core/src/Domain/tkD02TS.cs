/*
 * Holds one record per person, with identifiers, name and card numbers, opening-period and
 * closing-period salary components, a from/to period, card-return details, flags, region codes and
 * free extra text fields. Nearly every member is a virtual property that reads and writes its
 * private field directly, with no validation or cross-field checks. The exceptions are
 * phu_cap_luong and dau_ky_phu_cap_luong, which have no field of their own. Each reads and writes
 * its companion *_String property, converting with a culture that uses a comma for decimals and a
 * dot for grouping. Callers can use either the text form or the number form, because both share
 * one stored string.
 */
using System;
using System.Globalization;

namespace JALRERO.Core.Domain
{
	/// <summary>
	/// Serialization copies the private fields, so the two computed allowance values travel only
	/// through _phu_cap_luong_String and _dau_ky_phu_cap_luong_String.
	/// </summary>
	[Serializable]
	public class tkD02TS : tkBase
	{
        //Phương án, reference_id
        private string _reference_id;
        /// <summary>
        /// Stored as given; no code here links it to _reference_id, even though the existing
        /// comment groups the two.
        /// </summary>
        private string _phuong_an;
        //Số thứ tự
        private string _stt;
        //Họ tên
        private string _ho_ten;
        //Người lao động id
        private string _nguoi_lao_dong_id;
        //Số sổ jalrero
        private string _so_so_jalrero;
        //Số thẻ drarolor
        private string _so_the_drarolor;
        //Chức vụ
        private string _chuc_vu;
        
        // Đầu kỳ
        //Đầu kỳ mức lương
        private double? _dau_ky_muc_luong;
        //Đầu kỳ hệ số
        private double? _dau_ky_he_so;
        //Đầu kỳ hệ số chức vụ
        private double? _dau_ky_he_so_chuc_vu;
        //Đầu kỳ thâm niên vược khung
        private double? _dau_ky_tham_nien_vuot_khung;
        //Đầu kỳ thâm niên nghề
        private double? _dau_ky_tham_nien_nghe;
        //Đầu kỳ phụ cấp khác
        private double? _dau_ky_phu_cap_khac;
        //Đầu kỳ các khoản bổ sung
        private double? _dau_ky_cac_khoan_bo_sung;

        // Cuối kỳ
        //cuối kỳ  mức lương
        private double? _cuoi_ky_muc_luong;
        //Cuối kỳ hệ số
        private double? _cuoi_ky_he_so;
        //Cuối kỳ hệ số chức vụ
        private double? _cuoi_ky_he_so_chuc_vu;
        //Cuối kỳ thâm niên vược khung
        private double? _cuoi_ky_tham_nien_vuot_khung;
        //Cuối kỳ thâm niên nghề
        private double? _cuoi_ky_tham_nien_nghe;
        //Cuối kỳ phụ cấp khác
        private double? _cuoi_ky_phu_cap_khac;
        //Cuối kỳ các khoản bổ sung
        private double? _cuoi_ky_cac_khoan_bo_sung;

        // Thời gian tham gia
        //Cuối kỳ từ tháng năm
        private string _tu_thang_nam;
        //Cuối kỳ đến tháng năm
        private string _den_thang_nam;


        // Thông tin thẻ DRAROLOR
        //Ghi chú
        private string _ghi_chu;
        //Trả thẻ
        private bool _tra_the;
        //Ngày trả thẻ
        private string _ngay_tra_the;

        //Tỷ lệ đóng
        private double? _ty_le_dong;
        //Tính lại
        private bool _tinh_lai;
        //Đã có sổ
        private bool _da_co_so;

        //Mã vùng lương tối thiểu
        private string _ma_vung_luong_toi_thieu;
        //Mã vùng sinh sống
        private string _ma_vung_sinh_song;
        //Mức hưởng DRAROLOR
        private string _muc_huong_drarolor;
        //Chỉ có năm sinh
        private bool _chi_co_nam_sinh;
        //Loại báo cáo
        private int _loai_bao_cao;

        //Phụ cấp lương
        private string _phu_cap_luong_String;

        //Phương thức nhập
        private string _phuong_thuc_nhap;

        //Đầu kỳ phụ cấp lương
        private string _dau_ky_phu_cap_luong_String;

        /// <summary>
        /// Plain string with no format checks; it is read and written only through ma_phong_ban.
        /// </summary>
        private string _ma_phong_ban;

        //Các trường dữ liệu bổ sung
        private string _add_info_5;
        /// <summary>
        /// These numbered extra fields start at 5 in this class and are stored and returned
        /// unchanged.
        /// </summary>
        private string _add_info_6;
        private string _add_info_7;
        private string _add_info_8;
        private string _add_info_9;
        private string _add_info_10;
        private string _add_info_11;
        private string _add_info_12;
        private string _add_info_13;
        private string _add_info_14;
        private string _add_info_15;

        /// <summary>
        /// Every pass-through property accepts null for strings and nullable doubles; bool and int
        /// members default to false and 0 until set.
        /// </summary>
        public virtual string reference_id { get { return _reference_id; } set { _reference_id = value; } }
        public virtual string phuong_an { get { return _phuong_an; } set { _phuong_an = value; } }
        public virtual string stt { get { return _stt; } set { _stt = value; } }
        public virtual string ho_ten { get { return _ho_ten; } set { _ho_ten = value; } }
        public virtual string nguoi_lao_dong_id { get { return _nguoi_lao_dong_id; } set { _nguoi_lao_dong_id = value; } }
        public virtual string so_so_jalrero { get { return _so_so_jalrero; } set { _so_so_jalrero = value; } }
        public virtual string so_the_drarolor { get { return _so_the_drarolor; } set { _so_the_drarolor = value; } }
        public virtual string chuc_vu { get { return _chuc_vu; } set { _chuc_vu = value; } }
        /// <summary>
        /// For the double? salary components, null means no value, which stays distinct from 0.
        /// </summary>
        public virtual double? dau_ky_muc_luong { get { return _dau_ky_muc_luong; } set { _dau_ky_muc_luong = value; } }
        public virtual double? dau_ky_he_so { get { return _dau_ky_he_so; } set { _dau_ky_he_so = value; } }
        public virtual double? dau_ky_he_so_chuc_vu { get { return _dau_ky_he_so_chuc_vu; } set { _dau_ky_he_so_chuc_vu = value; } }
        public virtual double? dau_ky_tham_nien_vuot_khung { get { return _dau_ky_tham_nien_vuot_khung; } set { _dau_ky_tham_nien_vuot_khung = value; } }
        public virtual double? dau_ky_tham_nien_nghe { get { return _dau_ky_tham_nien_nghe; } set { _dau_ky_tham_nien_nghe = value; } }
        public virtual double? dau_ky_phu_cap_khac { get { return _dau_ky_phu_cap_khac; } set { _dau_ky_phu_cap_khac = value; } }
        public virtual double? dau_ky_cac_khoan_bo_sung { get { return _dau_ky_cac_khoan_bo_sung; } set { _dau_ky_cac_khoan_bo_sung = value; } }
        /// <summary>
        /// The closing-period values are independent of the opening-period ones; nothing here
        /// derives, compares or copies between them.
        /// </summary>
        public virtual double? cuoi_ky_muc_luong { get { return _cuoi_ky_muc_luong; } set { _cuoi_ky_muc_luong = value; } }
        public virtual double? cuoi_ky_he_so { get { return _cuoi_ky_he_so; } set { _cuoi_ky_he_so = value; } }
        public virtual double? cuoi_ky_he_so_chuc_vu { get { return _cuoi_ky_he_so_chuc_vu; } set { _cuoi_ky_he_so_chuc_vu = value; } }
        public virtual double? cuoi_ky_tham_nien_vuot_khung { get { return _cuoi_ky_tham_nien_vuot_khung; } set { _cuoi_ky_tham_nien_vuot_khung = value; } }
        public virtual double? cuoi_ky_tham_nien_nghe { get { return _cuoi_ky_tham_nien_nghe; } set { _cuoi_ky_tham_nien_nghe = value; } }
        public virtual double? cuoi_ky_phu_cap_khac { get { return _cuoi_ky_phu_cap_khac; } set { _cuoi_ky_phu_cap_khac = value; } }
        public virtual double? cuoi_ky_cac_khoan_bo_sung { get { return _cuoi_ky_cac_khoan_bo_sung; } set { _cuoi_ky_cac_khoan_bo_sung = value; } }
        /// <summary>
        /// The period bounds are kept as raw text; nothing here parses them or checks that the
        /// start comes before the end.
        /// </summary>
        public virtual string tu_thang_nam { get { return _tu_thang_nam; } set { _tu_thang_nam = value; } }
        public virtual string den_thang_nam { get { return _den_thang_nam; } set { _den_thang_nam = value; } }
        public virtual string ghi_chu { get { return _ghi_chu; } set { _ghi_chu = value; } }
        /// <summary>
        /// tra_the and ngay_tra_the are set separately, so a returned flag with no date, or a date
        /// with the flag false, is possible.
        /// </summary>
        public virtual bool tra_the { get { return _tra_the; } set { _tra_the = value; } }
        public virtual string ngay_tra_the { get { return _ngay_tra_the; } set { _ngay_tra_the = value; } }
        public virtual double? ty_le_dong { get { return _ty_le_dong; } set { _ty_le_dong = value; } }
        public virtual bool tinh_lai { get { return _tinh_lai; } set { _tinh_lai = value; } }
        public virtual bool da_co_so { get { return _da_co_so; } set { _da_co_so = value; } }
        public virtual string ma_vung_luong_toi_thieu { get { return _ma_vung_luong_toi_thieu; } set { _ma_vung_luong_toi_thieu = value; } }
        public virtual string ma_vung_sinh_song { get { return _ma_vung_sinh_song; } set { _ma_vung_sinh_song = value; } }
        public virtual string muc_huong_drarolor { get { return _muc_huong_drarolor; } set { _muc_huong_drarolor = value; } }
        public virtual bool chi_co_nam_sinh { get { return _chi_co_nam_sinh; } set { _chi_co_nam_sinh = value; } }
        /// <summary>
        /// An unset report type reads as 0.
        /// </summary>
        public virtual int loai_bao_cao { get { return _loai_bao_cao; } set { _loai_bao_cao = value; } }
        /// <summary>
        /// This string is the only storage behind phu_cap_luong, so assigning either property
        /// changes what the other returns.
        /// </summary>
        public virtual string phu_cap_luong_String { get { return _phu_cap_luong_String; } set { _phu_cap_luong_String = value; } }
        /// <summary>
        /// The numeric value is recomputed from the text on every get, and a set overwrites that
        /// text.
        /// </summary>
        public virtual double? phu_cap_luong
        {
            get
            {
                // The constructor gives a writable copy of en-US, which is why the NumberFormat
                // changes below are allowed.
                var ci = new CultureInfo("en-US");
                ci.NumberFormat.PercentDecimalSeparator = ",";
                ci.NumberFormat.PercentGroupSeparator = ".";
                ci.NumberFormat.NumberGroupSeparator = ".";
                ci.NumberFormat.NumberDecimalDigits = 0;
                ci.NumberFormat.NumberDecimalSeparator = ",";
                // Null and "" both map to null rather than 0, so an empty text field reads as no
                // value.
                if (string.IsNullOrEmpty(phu_cap_luong_String))
                {
                    return null;
                }
                return Convert.ToDouble(phu_cap_luong_String, ci);


            }
            // Nulls clear the stored text, and other values are written back as text with this
            // culture's separators.
            set
            {
                var ci = new CultureInfo("en-US");
                ci.NumberFormat.PercentDecimalSeparator = ",";
                ci.NumberFormat.PercentGroupSeparator = ".";
                ci.NumberFormat.NumberGroupSeparator = ".";
                ci.NumberFormat.NumberDecimalDigits = 0;
                ci.NumberFormat.NumberDecimalSeparator = ",";
               // The default double format writes no group separators, so 1500000 becomes
               // "1500000" and 12.5 becomes "12,5". Either string parses back to the same value
               // through the getter.
               phu_cap_luong_String  = value == null ? null : ((double)value).ToString(ci);


            }
        }
        public virtual string phuong_thuc_nhap { get { return _phuong_thuc_nhap; } set { _phuong_thuc_nhap = value; } }
        /// <summary>
        /// This is the opening-period counterpart of phu_cap_luong, with the same conversion rules,
        /// backed by dau_ky_phu_cap_luong_String.
        /// </summary>
        public virtual double? dau_ky_phu_cap_luong
        {
            get
            {
                var ci = new CultureInfo("en-US");
                ci.NumberFormat.PercentDecimalSeparator = ",";
                ci.NumberFormat.PercentGroupSeparator = ".";
                ci.NumberFormat.NumberGroupSeparator = ".";
                ci.NumberFormat.NumberDecimalDigits = 0;
                ci.NumberFormat.NumberDecimalSeparator = ",";
                // The string is read through its virtual property, so a derived type that
                // overrides dau_ky_phu_cap_luong_String also changes what this getter parses.
                if (string.IsNullOrEmpty(dau_ky_phu_cap_luong_String))
                {
                    return null;
                }
                // "2.000.000,5" parses to 2000000.5. A dot-decimal input such as "2.5" is read as
                // grouping and gives 25.
                return Convert.ToDouble(dau_ky_phu_cap_luong_String, ci);


            }
            set
            {
                var ci = new CultureInfo("en-US");
                ci.NumberFormat.PercentDecimalSeparator = ",";
                ci.NumberFormat.PercentGroupSeparator = ".";
                ci.NumberFormat.NumberGroupSeparator = ".";
                ci.NumberFormat.NumberDecimalDigits = 0;
                ci.NumberFormat.NumberDecimalSeparator = ",";
               // Setting 2000000.5 stores "2000000,5", which drops any grouping the text had
               // before.
               dau_ky_phu_cap_luong_String  = value == null ? null : ((double)value).ToString(ci);


            }
        }
        /// <summary>
        /// This is the sole storage for dau_ky_phu_cap_luong. Assigning text here bypasses number
        /// formatting, so any string can be stored until the numeric getter tries to parse it.
        /// </summary>
        public virtual string dau_ky_phu_cap_luong_String { get { return _dau_ky_phu_cap_luong_String; } set { _dau_ky_phu_cap_luong_String = value; } }
        public virtual string ma_phong_ban { get { return _ma_phong_ban; } set { _ma_phong_ban = value; } }
        public virtual string add_info_5 { get { return _add_info_5; } set { _add_info_5 = value; } }
        public virtual string add_info_6 { get { return _add_info_6; } set { _add_info_6 = value; } }
        public virtual string add_info_7 { get { return _add_info_7; } set { _add_info_7 = value; } }
        public virtual string add_info_8 { get { return _add_info_8; } set { _add_info_8 = value; } }
        public virtual string add_info_9 { get { return _add_info_9; } set { _add_info_9 = value; } }
        public virtual string add_info_10 { get { return _add_info_10; } set { _add_info_10 = value; } }
        public virtual string add_info_11 { get { return _add_info_11; } set { _add_info_11 = value; } }
        public virtual string add_info_12 { get { return _add_info_12; } set { _add_info_12 = value; } }
        public virtual string add_info_13 { get { return _add_info_13; } set { _add_info_13 = value; } }
        public virtual string add_info_14 { get { return _add_info_14; } set { _add_info_14 = value; } }
        public virtual string add_info_15 { get { return _add_info_15; } set { _add_info_15 = value; } }
	}
}
