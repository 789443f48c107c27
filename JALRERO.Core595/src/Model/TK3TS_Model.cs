using System;
using JALRERO.Core595.Domain;
using System.Xml.Serialization;
using JALRERO.Utils;
using JALRERO.Core595.Domain.TK3_TS;


namespace JALRERO.Core595.Model
{
    /// <summary>
    /// Tờ khai 3 tài sản khi đăng ký quản lý 1 cửa điện tử 
    /// </summary>
    [Serializable]
    public class TK3TS_Model : itkBase, Idomain
    {
        /// <summary>
        /// Left null until assigned, because the constructor does not create it, so callers must
        /// check it before reading its fields.
        /// </summary>
        private TK3TS_NoiDung_595 _NoiDung;
        /// <summary>
        /// Nội dung thường sẽ xác định theo mã tờ khai và ID tờ khai
        /// </summary>
        public TK3TS_NoiDung_595 NoiDung
        { //Nội dung sẽ tạo thêm 1 lớp để lấy dữ liệu từ phía xuống
            get
            {
                return _NoiDung;
            }
            set
            {
                _NoiDung = value;
            }
        }
                
        #region domain
  
        private Guid _ID;
        public System.Guid ID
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
        /// DateTime is a value type, so an unset date reads as DateTime.MinValue rather than null.
        /// </summary>
        private DateTime _amnd_date;
        /// <summary>
        /// ngày cập nhật ddooả
        /// </summary>
        public System.DateTime amnd_date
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

        private bool _amnd_state;
        /// <summary>
        /// trang thái cập nhật
        /// </summary>
        public System.Boolean amnd_state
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
        public string amnd_officer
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

        private Guid _amnd_prev;
        /// <summary>
        /// Cập nhật trước
        /// </summary>
        public System.Guid amnd_prev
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

        /// <summary>
        /// Nullable, so null means no update type was recorded, which is distinct from any numeric
        /// value.
        /// </summary>
        private Nullable<int> _amnd_type;
        /// <summary>
        /// Loại cập nhật
        /// </summary>
        public System.Nullable<System.Int32> amnd_type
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

      

        #region tkBase
        private string _to_chuc_id;
        /// <summary>
        /// ID của cơ quan bảo hiểm XH
        /// </summary>
        public System.String to_chuc_id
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

        private string _ma_quy_trinh;
        /// <summary>
        /// Unlike in tkBase, these properties carry no XmlIgnore, so XmlSerializer writes
        /// ma_quy_trinh, dot_ke_khai_id and ID_ToKhai into this form's XML.
        /// </summary>
        public System.String ma_quy_trinh
        {
            get
            {
                return _ma_quy_trinh;
            }
            set
            {
                _ma_quy_trinh = value;
            }
        }

        //Phần ID của đợt kê khai
        private Guid _dot_ke_khai_id;
        /// <summary>
        /// Khóa chính đợt kê khai
        /// </summary>
        public System.Guid dot_ke_khai_id
        {
            get
            {
                return _dot_ke_khai_id;
            }
            set
            {
                _dot_ke_khai_id = value;
            }
        }
        private string _ID_ToKhai;
        /// <summary>
        /// Khóa chính tờ khai
        /// 
        /// </summary>
        public System.String ID_ToKhai
        {
            get
            {
                return _ID_ToKhai;
            }
            set
            {
                _ID_ToKhai = value;
            }
        }

        #endregion tkBase







        #region Ctor

        /// <summary>
        /// The base is object, since itkBase and Idomain are interfaces, so nothing from tkBase is
        /// inherited and each field is declared here.
        /// </summary>
        public TK3TS_Model()
            : base()
        {
            // Every new form starts with the procedure code KhaiQuanHuyen, and an object
            // initializer or later assignment can still replace it.
            this.ma_quy_trinh = TypeProcedureConst.KhaiQuanHuyen;
        }
        #endregion Ctor
    }
}
