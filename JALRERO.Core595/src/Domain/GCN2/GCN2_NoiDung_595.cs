using System;

using JALRERO.Core595.Base;
using System.Xml.Serialization;

namespace JALRERO.Core595.Domain.GCN2
{
    /// <summary>
    /// Nội dung GCN2
    /// </summary>
    [Serializable()]
    public class GCN2_NoiDung_595:ChungTu , IC70aHD_ID
    {
        [NonSerialized]
        private JALRERO.Core595.Domain.C70aHD.C70aHD_595 _c70aHD;

        /// <summary>The C70a-HD row the paper belongs to: setting it links the paper to the row (ID_C70a_595) and to its batch.</summary>
        [System.Xml.Serialization.XmlIgnore]
        public virtual JALRERO.Core595.Domain.C70aHD.C70aHD_595 C70aHD_ThongTinKhac_595
        {
            get { return _c70aHD; }
            set
            {
                _c70aHD = value;
                if (value != null)
                {
                    ID_C70a_595 = value.ID;
                    dot_ke_khai_id = value.dot_ke_khai_id;
                }
            }
        }

        Guid ID_C70a_595Field;
        string tenBenhVienField;
        string tenGioiTinhField;
        string nguoiHanhNgheField;
        string ngayChungTuField;
        /// <summary>
        /// Mã hồ sơ C70a
        /// </summary>
        public virtual System.Guid ID_C70a_595
        {
            get
            {
                return ID_C70a_595Field;
            }
            set
            {
                ID_C70a_595Field = value;
            }
        }
        /// <summary>
        /// Tên bệnh viện cấp C70a
        /// </summary>
        public virtual string TenBenhVien
        {
            get
            {
                return tenBenhVienField;
            }
            set
            {
                tenBenhVienField = value;
            }
        }
        /// <summary>
        /// Giới tính
        /// </summary>
        public virtual string TenGioiTinh
        {
            get
            {
                return tenGioiTinhField;
            }
            set
            {
                tenGioiTinhField = value;
            }
        }
        /// <summary>
        /// Người được hành nghề
        /// </summary>
        public virtual string NguoiHanhNghe
        {
            get
            {
                return nguoiHanhNgheField;
            }
            set
            {
                nguoiHanhNgheField = value;
            }
        }
        /// <summary>
        /// Ngày cấp C70a
        /// </summary>
        public virtual string NgayChungTu
        {
            get
            {
                return ngayChungTuField;
            }
            set
            {
                ngayChungTuField = value;
            }
        }
    }
}
