using System;

namespace JALRERO.Core.Domain
{
    /// <summary>
    /// ĐƠN ĐỀ NGHỊ ĐIỀU CHỈNH THÔNG TIN THAM GIA JALRERO, DRAROLOR, BHTN (Dùng cho mẫu Bảng kê D03-TS)
    /// </summary>
    [Serializable]
    public class tkD01bPhL_Info : tkBase
    {
        public virtual int id_ref { get; set; }
        /// <summary>
        /// SỐ
        /// </summary>
        public virtual string so { get; set; }

        /// <summary>
        /// Kính gửi:
        /// </summary>

        public virtual string kinh_gui { get; set; }

        /// <summary>
        /// ĐƠN VỊ:
        /// </summary>
        public virtual string ten_dv { get; set; }

        /// <summary>
        /// Mã số quản lý
        /// </summary>
        public virtual string ma_so_quan_ly { get; set; }

        /// <summary>
        /// Địa chỉ
        /// </summary>
        public virtual string dia_chi { get; set; }

        /// <summary>
        /// Nội dung đăng ký:
        /// </summary>
        public virtual string noi_dung { get; set; }

        /// <summary>
        /// Lý do: 
        /// </summary>
        public virtual string ly_do { get; set; }       


        /// <summary>
        /// Hồ sơ gửi kèm:
        /// </summary>
        public virtual string ho_so_gui_kem { get; set; }
        /// <summary>
        /// ID hồ sơ
        /// </summary>
        public virtual int ho_so_id { get; set; }

        public virtual string loai { get; set; }

        /// <summary>
        /// THÔNG TIN BỔ SUNG DÙNG CHO TỜ TRÌNH
        /// </summary>
        public virtual string add_info_1 { get; set; }

        public virtual string add_info_2 { get; set; }
        public virtual string add_info_3 { get; set; }
        public virtual string add_info_4 { get; set; }
        public virtual string add_info_5 { get; set; }


        public tkD01bPhL_Info()
            : base()
        {
            
        }
    }
}
