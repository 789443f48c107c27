/*
 * Holds a set of string fields for one sending-history entry: record numbers, export folder,
 * signed file, error name and declaration code. It extends tkBase, so it also carries that class's
 * ma_quy_trinh, dot_ke_khai_id and ID_ToKhai, which are marked XmlIgnore, whereas none of the
 * properties declared here are. Every property is virtual and passes values straight to its
 * backing field without validation.
 */
using System;
using JALRERO.Utils;
using System.Xml.Serialization;


namespace JALRERO.Core595.Domain
{
    /// <summary>
    /// lịch sử gửi giao dịch điện tử
    /// </summary>
    [Serializable]
    public class LichSuGuiGiaoDich : tkBase
    {

        /// <summary>
        /// so_ho_so_ao and so_ho_so below are independent strings: setting one neither fills nor
        /// checks the other.
        /// </summary>
        private String _so_ho_so_ao;
        /// <summary>
        /// số hồ sơ ảo
        /// </summary>
        public virtual System.String so_ho_so_ao
        {
            get
            {
                return _so_ho_so_ao;
            }
            set
            {
                _so_ho_so_ao = value;
            }
        }

        /// <summary>
        /// folder_ket_xuat and file_export_signed are stored exactly as given, with no path joining
        /// or existence check here.
        /// </summary>
        private String _folder_ket_xuat;
        /// <summary>
        /// folder kết xuất
        /// </summary>
        public virtual System.String folder_ket_xuat
        {
            get
            {
                return _folder_ket_xuat;
            }
            set
            {
                _folder_ket_xuat = value;
            }
        }

        private String _file_export_signed;
        /// <summary>
        /// FILE_EXPORT_SIGNED
        /// </summary>
        public virtual System.String file_export_signed
        {
            get
            {
                return _file_export_signed;
            }
            set
            {
                _file_export_signed = value;
            }
        }

        private String _so_ho_so;
        /// <summary>
        /// số hồ sơ
        /// </summary>
        public virtual System.String so_ho_so
        {
            get
            {
                return _so_ho_so;
            }
            set
            {
                _so_ho_so = value;
            }
        }

        private String _ten_loi;
        /// <summary>
        /// Tên lỗi
        /// </summary>
        public virtual System.String ten_loi
        {
            get
            {
                return _ten_loi;
            }
            set
            {
                _ten_loi = value;
            }
        }

        private String _ma_to_khai;
        /// <summary>
        /// mã tờ khai
        /// </summary>
        public virtual System.String ma_to_khai
        {
            get
            {
                return _ma_to_khai;
            }
            set
            {
                _ma_to_khai = value;
            }
        }

        /// <summary>
        /// Ghi chú ID
        /// </summary>
        private string _LichSuGuiGiaoDich_ID;
        /// <summary>
        /// This key is a string, and nothing in this class assigns it, so a new entry has it null
        /// until a caller sets it.
        /// </summary>
        public virtual System.String LichSuGuiGiaoDich_ID
        {
            get
            {
                return _LichSuGuiGiaoDich_ID;
            }
            set
            {
                _LichSuGuiGiaoDich_ID = value;
            }
        }


                #region ctor
        /// <summary>
        /// Only chains to tkBase's protected constructor, so every field declared here starts null.
        /// </summary>
        public LichSuGuiGiaoDich()
            : base()
        {

        }


        #endregion ctor
    }
}
