using System;
using JALRERO.Utils;
using System.Xml.Serialization;

namespace JALRERO.Core595.Domain
{
    /// <summary>
    /// Mặc định nếu có dùng schemaName trong domain thì phải override lại để xác định domain đó thuộc schemaName nào(để lưu vào đúng db)
    /// </summary>
    [Serializable]
    public abstract class tkBase : domain, itkBase
    {


        #region Ctor
        protected tkBase()
           : base()
        {

        }
        #endregion Ctor

       
      
        /// <summary>
        /// Mã quy trình : Xác định loại tờ khai thanh toán
        /// </summary>
        private string _ma_quy_trinh;
        /// <summary>
        /// XmlIgnore keeps XmlSerializer from writing this value, but binary serialization of
        /// [Serializable] types still stores the private backing field.
        /// </summary>
        [XmlIgnore]
        public virtual string ma_quy_trinh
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

        /// <summary>
        ///  Khóa chính đợt kê khai
        /// </summary>
        //Phải tạo thuộc tính để có thể nội suy và Override trong các Domain con
        private Guid _dot_ke_khai_id;
        /// <summary>
        /// The same XmlIgnore rule applies, so it is left out of XML output but kept in binary
        /// serialization.
        /// </summary>
        [XmlIgnore]
        public virtual System.Guid dot_ke_khai_id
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
     
        /// <summary>
        /// Khóa ngoại tờ khai chứa thông tin sau khi gửi
        /// </summary>
        private String _ID_ToKhai;
        /// <summary>
        /// Held as a string, unlike dot_ke_khai_id which is a Guid, and no format is enforced on
        /// assignment.
        /// </summary>
        [XmlIgnore]
        public virtual System.String ID_ToKhai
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
    }
}
