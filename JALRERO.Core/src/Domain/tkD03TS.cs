/*
 * Holds one record of text, whole-number and decimal values as a serializable object derived from
 * tkBase. Each private field has a matching public virtual property that stores and returns the
 * value unchanged, with no parsing, validation or conversion. The parameterless constructor calls
 * initPoputate, which sets nothing, so a new instance starts with every field null. Callers fill
 * the object by setting properties one by one, in any order.
 */
using System;
using System.Runtime.CompilerServices;

namespace JALRERO.Core.Domain
{
    /// <summary>
    /// Runtime serialization writes the private fields by name and type, so renaming or retyping
    /// one changes the serialized shape, and data written before such a change may no longer load.
    /// </summary>
    [Serializable()]
    public class tkD03TS : tkBase
    {
        #region Private members
        /// <summary>
        /// Every String field defaults to null, which stays distinct from an empty string because
        /// no setter replaces one with the other.
        /// </summary>
        private String _reference_id;
        private String _phuong_an;
        private String _stt;
        private String _ho_ten;
        private String _nguoi_lao_dong_id;
        private String _so_dinh_danh;
        /// <summary>
        /// The date-like fields here and below are plain strings, so any text is accepted and
        /// returned as given; nothing checks format or calendar validity.
        /// </summary>
        private String _ngay_sinh;
        /// <summary>
        /// Nullable, so an unset value (null) stays distinct from a stored 0.
        /// </summary>
        private Int32? _gioi_tinh;
        private String _ngay_tham_gia;
        /// <summary>
        /// The Double? fields keep null apart from 0.0, and values are kept as given, with no
        /// rounding or range limit.
        /// </summary>
        private Double? _tien_luong;
        private Double? _giam_muc_dong;
        /// <summary>
        /// This field and the next are set independently, so nothing checks that one comes before
        /// the other.
        /// </summary>
        private String _thoi_han_the_tu_ngay;
        private String _thoi_han_the_den_ngay;
        private Double? _tien_dong_nam_nay;
        private Double? _tien_dong_nam_sau;
        private Double? _nsnn_nam_nay;
        private Double? _nsnn_nam_sau;
        private String _ghi_chu;
        /// <summary>
        /// The fifteen add_info slots are free-form strings, each with its own property and no
        /// shared storage or indexing.
        /// </summary>
        private String _add_info_1;
        private String _add_info_2;
        private String _add_info_3;
        private String _add_info_4;
        private String _add_info_5;
        private String _add_info_6;
        private String _add_info_7;
        private String _add_info_8;
        private String _add_info_9;
        private String _add_info_10;
        private String _add_info_11;
        private String _add_info_12;
        private String _add_info_13;
        private String _add_info_14;
        private String _add_info_15;
        #endregion
        /// <summary>
        /// Every property is virtual, so a derived type may override a getter or setter. Here each
        /// one passes straight through to its backing field.
        /// </summary>
        public virtual String reference_id
        {
            get { return _reference_id; }
            set { _reference_id = value; }
        }
        public virtual String phuong_an
        {
            get { return _phuong_an; }
            set { _phuong_an = value; }
        }
        public virtual String stt
        {
            get { return _stt; }
            set { _stt = value; }
        }
        public virtual String ho_ten
        {
            get { return _ho_ten; }
            set { _ho_ten = value; }
        }
        public virtual String nguoi_lao_dong_id
        {
            get { return _nguoi_lao_dong_id; }
            set { _nguoi_lao_dong_id = value; }
        }
        public virtual String so_dinh_danh
        {
            get { return _so_dinh_danh; }
            set { _so_dinh_danh = value; }
        }
        public virtual String ngay_sinh
        {
            get { return _ngay_sinh; }
            set { _ngay_sinh = value; }
        }
        /// <summary>
        /// Reading .Value on this property while it is null throws InvalidOperationException, so
        /// callers should check HasValue or use GetValueOrDefault, which gives 0.
        /// </summary>
        public virtual Int32? gioi_tinh
        {
            get { return _gioi_tinh; }
            set { _gioi_tinh = value; }
        }
        public virtual String ngay_tham_gia
        {
            get { return _ngay_tham_gia; }
            set { _ngay_tham_gia = value; }
        }
        /// <summary>
        /// Arithmetic on these nullable doubles lifts null. For example, tien_luong of 5000.0 plus
        /// a null giam_muc_dong gives null, not 5000.0.
        /// </summary>
        public virtual Double? tien_luong
        {
            get { return _tien_luong; }
            set { _tien_luong = value; }
        }
        public virtual Double? giam_muc_dong
        {
            get { return _giam_muc_dong; }
            set { _giam_muc_dong = value; }
        }
        public virtual String thoi_han_the_tu_ngay
        {
            get { return _thoi_han_the_tu_ngay; }
            set { _thoi_han_the_tu_ngay = value; }
        }
        public virtual String thoi_han_the_den_ngay
        {
            get { return _thoi_han_the_den_ngay; }
            set { _thoi_han_the_den_ngay = value; }
        }
        public virtual Double? tien_dong_nam_nay
        {
            get { return _tien_dong_nam_nay; }
            set { _tien_dong_nam_nay = value; }
        }
        public virtual Double? tien_dong_nam_sau
        {
            get { return _tien_dong_nam_sau; }
            set { _tien_dong_nam_sau = value; }
        }
        public virtual Double? nsnn_nam_nay
        {
            get { return _nsnn_nam_nay; }
            set { _nsnn_nam_nay = value; }
        }
        public virtual Double? nsnn_nam_sau
        {
            get { return _nsnn_nam_sau; }
            set { _nsnn_nam_sau = value; }
        }
        public virtual String ghi_chu
        {
            get { return _ghi_chu; }
            set { _ghi_chu = value; }
        }
        public virtual String add_info_1
        {
            get { return _add_info_1; }
            set { _add_info_1 = value; }
        }
        public virtual String add_info_2
        {
            get { return _add_info_2; }
            set { _add_info_2 = value; }
        }
        public virtual String add_info_3
        {
            get { return _add_info_3; }
            set { _add_info_3 = value; }
        }
        public virtual String add_info_4
        {
            get { return _add_info_4; }
            set { _add_info_4 = value; }
        }
        public virtual String add_info_5
        {
            get { return _add_info_5; }
            set { _add_info_5 = value; }
        }
        public virtual String add_info_6
        {
            get { return _add_info_6; }
            set { _add_info_6 = value; }
        }
        public virtual String add_info_7
        {
            get { return _add_info_7; }
            set { _add_info_7 = value; }
        }
        public virtual String add_info_8
        {
            get { return _add_info_8; }
            set { _add_info_8 = value; }
        }
        public virtual String add_info_9
        {
            get { return _add_info_9; }
            set { _add_info_9 = value; }
        }
        public virtual String add_info_10
        {
            get { return _add_info_10; }
            set { _add_info_10 = value; }
        }
        public virtual String add_info_11
        {
            get { return _add_info_11; }
            set { _add_info_11 = value; }
        }
        public virtual String add_info_12
        {
            get { return _add_info_12; }
            set { _add_info_12 = value; }
        }
        public virtual String add_info_13
        {
            get { return _add_info_13; }
            set { _add_info_13 = value; }
        }
        public virtual String add_info_14
        {
            get { return _add_info_14; }
            set { _add_info_14 = value; }
        }
        public virtual String add_info_15
        {
            get { return _add_info_15; }
            set { _add_info_15 = value; }
        }
        #region Constructors
        /// <summary>
        /// After this constructor returns, each property reads null until it is set.
        /// </summary>
        public tkD03TS()
        {
            initPoputate();
        }
        #region initPoputate method

        /// <summary>
        /// Private and non-virtual, so derived types cannot replace it. It runs once per
        /// construction, and because its body is empty it leaves all fields at their defaults.
        /// </summary>
        private void initPoputate()
        {
        }
        #endregion
        #endregion
    }
}
