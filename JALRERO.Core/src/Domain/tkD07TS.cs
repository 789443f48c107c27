/*
 * Carries one record as a serializable object derived from tkBase, with no behaviour beyond
 * property storage. Almost every value is a string, so this class does no parsing or format
 * checking. Only gioi_tinh and so_thang_dong hold numbers. All properties are virtual, so
 * subclasses can override them.
 */
using System;

namespace JALRERO.Core.Domain
{
    [Serializable]
    public class tkD07TS : tkBase
    {
        /// <summary>
        /// Creates an empty record: every string property starts as null, gioi_tinh as null and
        /// so_thang_dong as 0.
        /// </summary>
        public tkD07TS()
        {

        }

        public virtual string ho_ten { get; set; }

        public virtual string nguoi_lao_dong_id { get; set; }
        public virtual string so_so_jalrero { get; set; }
        public virtual string so_the_drarolor { get; set; }
        public virtual string noi_dung_thay_doi { get; set; }
        public virtual string thong_tin_the_cu { get; set; }
        public virtual string thong_tin_the_moi { get; set; }
        public virtual string tu_thang_nam { get; set; }
        public virtual string den_thang_nam { get; set; }
        public virtual string can_cu_dieu_chinh { get; set; }
        public virtual string ngay_sinh { get; set; }
        /// <summary>
        /// Nullable, so a record can leave this value out instead of being forced to a number.
        /// </summary>
        public virtual Int32? gioi_tinh { get; set; }
        public virtual string ghi_chu { get; set; }
        public virtual string kcb_ma_tinh_thanh { get; set; }
        public virtual string kcb_ma_benh_vien { get; set; }
        public virtual string tien_luong_huu_tro_cap { get; set; }
        public virtual string ngay_tham_gia { get; set; }
        /// <summary>
        /// This is the only non-nullable member. A new object therefore holds 0 here, and an unset
        /// value cannot be told from a real zero.
        /// </summary>
        public virtual int so_thang_dong { get; set; }

        /// <summary>
        /// The fifteen numbered add_info strings have no rules or meaning inside this class.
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
