/*
 * Holds one TK3-TS form row on top of tkBase as plain virtual text properties. The unit's details
 * come first: names, tax code, head office, type, phone, email and founding decision. They are
 * followed by one person's details and the change requested. Every value is a string, the birth
 * date included, so no format is checked here, and the inherited MemberwiseClone copy shares
 * nothing mutable.
 */
using System;
using System.Data.Common;

namespace JALRERO.Core.Domain
{
    [Serializable]
    public class tkTK3TS : tkBase
    {

        public virtual string kinh_gui { get; set; }
        public virtual string so_dinh_danh { get; set; }
        public virtual string ten_don_vi_tieng_viet { get; set; }
        public virtual string ten_don_vi_tieng_anh { get; set; }
        public virtual string ma_so_thue { get; set; }

        public virtual string dia_chi_tru_so { get; set; }
        public virtual string loai_hinh_don_vi { get; set; }
        public virtual string so_dien_thoai { get; set; }
        public virtual string dia_chi_email { get; set; }
        public virtual string so_quyet_dinh_thanh_lap { get; set; }

        public virtual string noi_cap { get; set; }
        /// <summary>
        /// From here the fields switch from the unit to a person: name, birth date, gender,
        /// nationality and ID number.
        /// </summary>
        public virtual string ho_va_ten { get; set; }
        public virtual string ngay_thang_nam_sinh { get; set; }
        public virtual string gioi_tinh { get; set; }
        public virtual string quoc_tich { get; set; }
        public virtual string so_chung_minh_thu { get; set; }
        public virtual string phuong_thuc_dong { get; set; }
        public virtual string noi_dung_thay_doi { get; set; }
        public virtual string tai_lieu_kem_theo { get; set; }

        /// <summary>
        /// add_info_1 to add_info_15 carry no fixed meaning in this class; their content is defined
        /// by the code that fills them.
        /// </summary>
        public virtual string add_info_1 { get; set; }
        public virtual string add_info_2 { get; set; }
        public virtual string add_info_3 { get; set; }
        public virtual string add_info_4 { get; set; }
        public virtual string add_info_5 { get; set; }
        public virtual string add_info_6 { get; set; }
        public virtual string add_info_7 { get; set; }
        public virtual string add_info_8 { get; set; }
        public virtual string add_info_9 { get; set; }
        public virtual string add_info_10 { get; set; }
        public virtual string add_info_11 { get; set; }
        public virtual string add_info_12 { get; set; }
        public virtual string add_info_13 { get; set; }
        public virtual string add_info_14 { get; set; }
        public virtual string add_info_15 { get; set; }
    }
}
