/*
 * Holds two serializable plain data records with the same file-sending fields (thang, nam, file
 * name, server, folders, size, type, send state, email, send time), and no logic beyond storing
 * values. ThongBaoC12VN derives from BaseDomain and adds ma_ket_qua and ten_ket_qua. ThongBaoC12HN
 * stands alone: it declares its own id, a group of amnd_* fields, to_chuc_id and five free
 * add_info slots. Nothing copies values between the two types. Each property is virtual and simply
 * reads or writes its private field, with no checks.
 */
using System;

namespace DataObject
{
    /// <summary>
    /// The Serializable attribute makes runtime serialization write the private backing fields
    /// rather than the properties. Renaming a field such as _thang therefore changes the serialized
    /// shape and breaks data written earlier. BinaryFormatter also requires the BaseDomain base
    /// type to be serializable.
    /// </summary>
    [Serializable()]
    public class ThongBaoC12VN : BaseDomain
    {
        /// <summary>
        /// thang and nam are plain strings with no parsing or range check. For example, "01" and
        /// "1" are different values here, and both stay null until set.
        /// </summary>
        private string _thang;
        public virtual string thang
        {
            get { return _thang; }
            set { _thang = value; }
        }
        private string _nam;
        public virtual string nam
        {
            get { return _nam; }
            set { _nam = value; }
        }

        private string _ten_file_ho_so;
        public virtual string ten_file_ho_so
        {
            get { return _ten_file_ho_so; }
            set { _ten_file_ho_so = value; }
        }
        private string _dia_chi_server;
        public virtual string dia_chi_server
        {
            get { return _dia_chi_server; }
            set { _dia_chi_server = value; }
        }
        private string _thu_muc_goc_luu_file;
        public virtual string thu_muc_goc_luu_file
        {
            get { return _thu_muc_goc_luu_file; }
            set { _thu_muc_goc_luu_file = value; }
        }
        private string _thu_muc_file;
        public virtual string thu_muc_file
        {
            get { return _thu_muc_file; }
            set { _thu_muc_file = value; }
        }
        /// <summary>
        /// file_size is text, not a number, so any string is accepted and no arithmetic or numeric
        /// sort can be done without parsing first.
        /// </summary>
        private string _file_size;
        public virtual string file_size
        {
            get { return _file_size; }
            set { _file_size = value; }
        }
        private string _file_type;
        public virtual string file_type
        {
            get { return _file_type; }
            set { _file_type = value; }
        }
        private string _trang_thai_gui;
        public virtual string trang_thai_gui
        {
            get { return _trang_thai_gui; }
            set { _trang_thai_gui = value; }
        }
        private string _email_gui;
        public virtual string email_gui
        {
            get { return _email_gui; }
            set { _email_gui = value; }
        }
        /// <summary>
        /// thoi_gian_gui is a string rather than a DateTime, so its format is whatever the caller
        /// writes, and comparing two values compares text.
        /// </summary>
        private string _thoi_gian_gui;
        public virtual string thoi_gian_gui
        {
            get { return _thoi_gian_gui; }
            set { _thoi_gian_gui = value; }
        }
        /// <summary>
        /// ma_ket_qua and ten_ket_qua exist only on this type. ThongBaoC12HN has no matching
        /// properties, so these values have no place to go in that record.
        /// </summary>
        private string _ma_ket_qua;
        public virtual string ma_ket_qua
        {
            get { return _ma_ket_qua; }
            set { _ma_ket_qua = value; }
        }
        private string _ten_ket_qua;
        public virtual string ten_ket_qua
        {
            get { return _ten_ket_qua; }
            set { _ten_ket_qua = value; }
        }
    }

    /// <summary>
    /// This type does not derive from BaseDomain, so it declares its own id and does not share
    /// whatever BaseDomain supplies to ThongBaoC12VN.
    /// </summary>
    [Serializable()]
    public class ThongBaoC12HN
    {
        private string _id;
        public virtual string id
        {
            get { return _id; }
            set { _id = value; }
        }
        private string _amnd_state;
        public virtual string amnd_state
        {
            get { return _amnd_state; }
            set { _amnd_state = value; }
        }
        /// <summary>
        /// amnd_date is a non-nullable DateTime, so an unset value reads as DateTime.MinValue. In
        /// the same way, amnd_type reads as 0 when unset, so "not set" and an explicit 0 cannot be
        /// told apart.
        /// </summary>
        private DateTime _amnd_date;
        public virtual DateTime amnd_date
        {
            get { return _amnd_date; }
            set { _amnd_date = value; }
        }
        private string _amnd_officer;
        public virtual string amnd_officer
        {
            get { return _amnd_officer; }
            set { _amnd_officer = value; }
        }
        private string _amnd_prev;
        public virtual string amnd_prev
        {
            get { return _amnd_prev; }
            set { _amnd_prev = value; }
        }
        private int _amnd_type;
        public virtual int amnd_type
        {
            get { return _amnd_type; }
            set { _amnd_type = value; }
        }
        private string _to_chuc_id;
        public virtual string to_chuc_id
        {
            get { return _to_chuc_id; }
            set { _to_chuc_id = value; }
        }
        private string _thang;
        public virtual string thang
        {
            get { return _thang; }
            set { _thang = value; }
        }
        private string _nam;
        public virtual string nam
        {
            get { return _nam; }
            set { _nam = value; }
        }

        private string _ten_file_ho_so;
        public virtual string ten_file_ho_so
        {
            get { return _ten_file_ho_so; }
            set { _ten_file_ho_so = value; }
        }
        private string _dia_chi_server;
        public virtual string dia_chi_server
        {
            get { return _dia_chi_server; }
            set { _dia_chi_server = value; }
        }
        private string _thu_muc_goc_luu_file;
        public virtual string thu_muc_goc_luu_file
        {
            get { return _thu_muc_goc_luu_file; }
            set { _thu_muc_goc_luu_file = value; }
        }
        private string _thu_muc_file;
        public virtual string thu_muc_file
        {
            get { return _thu_muc_file; }
            set { _thu_muc_file = value; }
        }
        private string _file_size;
        public virtual string file_size
        {
            get { return _file_size; }
            set { _file_size = value; }
        }
        private string _file_type;
        public virtual string file_type
        {
            get { return _file_type; }
            set { _file_type = value; }
        }
        private string _trang_thai_gui;
        public virtual string trang_thai_gui
        {
            get { return _trang_thai_gui; }
            set { _trang_thai_gui = value; }
        }
        private string _email_gui;
        public virtual string email_gui
        {
            get { return _email_gui; }
            set { _email_gui = value; }
        }
        private string _thoi_gian_gui;
        public virtual string thoi_gian_gui
        {
            get { return _thoi_gian_gui; }
            set { _thoi_gian_gui = value; }
        }
        /// <summary>
        /// add_info_1 through add_info_5 are untyped string slots with no meaning assigned in this
        /// class. Any use of them is fixed only by the code that fills them.
        /// </summary>
        private string _add_info_1;
        public virtual string add_info_1
        {
            get { return _add_info_1; }
            set { _add_info_1 = value; }
        }
        private string _add_info_2;
        public virtual string add_info_2
        {
            get { return _add_info_2; }
            set { _add_info_2 = value; }
        }
        private string _add_info_3;
        public virtual string add_info_3
        {
            get { return _add_info_3; }
            set { _add_info_3 = value; }
        }
        private string _add_info_4;
        public virtual string add_info_4
        {
            get { return _add_info_4; }
            set { _add_info_4 = value; }
        }
        private string _add_info_5;
        public virtual string add_info_5
        {
            get { return _add_info_5; }
            set { _add_info_5 = value; }
        }
    }
}
