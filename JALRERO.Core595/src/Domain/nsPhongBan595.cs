/*
 * Holds one department record as a plain class with no base type and no serialization attribute: a
 * group of amendment-tracking fields, then the department's own fields. Every property is virtual
 * and only stores or returns its backing field, so nothing here keeps the fields consistent with
 * one another. A new instance has every string field null and amnd_date at DateTime's default.
 */
using System;
using JALRERO.Core595.Domain;
using JALRERO.Utils;


namespace JALRERO.Core595.Domain
{
    /// <summary>
    /// Unlike TK3TS_Model, which types amnd_state, amnd_prev and amnd_type as bool, Guid and int?,
    /// this class keeps all three as strings, so the two cannot share those values without
    /// conversion.
    /// </summary>
    public class nsPhongBan595
    {
        #region domain
        /// <summary>
        /// The identifier is a string here, while TK3TS_Model uses a Guid for its ID.
        /// </summary>
        private System.String _ID;
        /// <summary>
        /// ID
        /// </summary>
        public virtual System.String ID
        {
            get
            {
                return _ID;
            }
            set
            {
                _ID = value;
            }
        }

        /// <summary>
        /// DateTime is a value type, so an unset date reads as DateTime.MinValue (0001-01-01
        /// 00:00:00), not null, and cannot be told apart from that value.
        /// </summary>
        private DateTime _amnd_date;
        /// <summary>
        /// ngày cập nhật ddooả
        /// </summary>
        public virtual System.DateTime amnd_date
        {
            get
            {
                return _amnd_date;
            }
            set
            {
                _amnd_date = value;
            }
        }

        private string _amnd_state;
        /// <summary>
        /// trang thái cập nhật
        /// </summary>
        public virtual System.String amnd_state
        {
            get
            {
                return _amnd_state;
            }
            set
            {
                _amnd_state = value;
            }
        }

        private string _amnd_officer;
        /// <summary>
        /// Người cập nhật
        /// </summary>
        public virtual string amnd_officer
        {
            get
            {
                return _amnd_officer;
            }
            set
            {
                _amnd_officer = value;
            }
        }

        /// <summary>
        /// Nothing ties amnd_prev to an existing record's ID; any string, including null, is
        /// accepted.
        /// </summary>
        private string _amnd_prev;
        /// <summary>
        /// Cập nhật trước
        /// </summary>
        public virtual string amnd_prev
        {
            get
            {
                return _amnd_prev;
            }
            set
            {
                _amnd_prev = value;
            }
        }

        private string _amnd_type;
        /// <summary>
        /// Loại cập nhật
        /// </summary>
        public virtual System.String amnd_type
        {
            get
            {
                return _amnd_type;
            }
            set
            {
                _amnd_type = value;
            }
        }


        #endregion domain
        #region nsPhongBan
        private System.String _to_chuc_id;
        /// <summary>
        /// to_chuc_id
        /// </summary>
        public virtual System.String to_chuc_id
        {
            get
            {
                return _to_chuc_id;
            }
            set
            {
                _to_chuc_id = value;
            }
        }

        private System.String _ten;
        /// <summary>
        /// Tên
        /// </summary>
        public virtual System.String ten
        {
            get
            {
                return _ten;
            }
            set
            {
                _ten = value;
            }
        }

        private string _ma;
        /// <summary>
        /// Mã phòng ban
        /// </summary>
        public virtual string ma
        {
            get
            {
                return _ma;
            }
            set
            {
                _ma = value;
            }
        }

        /// <summary>
        /// Kept apart from ID; the class requires neither that the two match nor that either is
        /// set.
        /// </summary>
        private string _phong_ban_id;
        /// <summary>
        /// ID phòng ban
        /// </summary>
        public virtual string phong_ban_id
        {
            get
            {
                return _phong_ban_id;
            }
            set
            {
                _phong_ban_id = value;
            }
        }

        /// <summary>
        /// parent_id and phong_ban_id are both free strings, so the setters do not stop a
        /// department naming itself as its parent or forming a cycle.
        /// </summary>
        private string _parent_id;
        /// <summary>
        /// parent_id
        /// </summary>
        public virtual string parent_id
        {
            get
            {
                return _parent_id;
            }
            set
            {
                _parent_id = value;
            }
        }


        #endregion nsPhongBan

        #region ctor
        /// <summary>
        /// Ctor
        /// </summary>
        public nsPhongBan595()
            : base()
        {

        }


        #endregion ctor
    }
}
