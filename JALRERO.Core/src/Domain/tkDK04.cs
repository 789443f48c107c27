/*
 * Holds one record as a flat set of public, virtual, auto-implemented properties layered on
 * tkBase, with no logic of its own: values are only stored and read back.
 */
using System;

namespace JALRERO.Core.Domain
{
    /// <summary>
    /// Serializable lets runtime serializers that honor this attribute process the type's fields;
    /// the attribute lives in System, which is why that namespace is imported.
    /// </summary>
    [Serializable]
    public class tkDK04 : tkBase
    {
        /// <summary>
        /// Each property is virtual so a subclass or generated proxy can override its accessors,
        /// and each starts as null until assigned.
        /// </summary>
        public virtual string reference_id { get; set; }
        public virtual string phuong_an { get; set; }
        public virtual string stt_nguoi_tham_gia { get; set; }
        public virtual string stt_ho_gia_dinh { get; set; }
        public virtual string ma_ho_gia_dinh { get; set; }
        public virtual string ten_ho_gia_dinh { get; set; }
        public virtual string ho_ten { get; set; }
        public virtual string dia_chi_ma_thon_xom { get; set; }
        public virtual string dia_chi_ten_thon_xom { get; set; }
        public virtual string so_dinh_danh { get; set; }
        public virtual string ngay_sinh { get; set; }
        public virtual string ngay_thu_tien { get; set; }
        public virtual string ngay_tham_gia { get; set; }
        /// <summary>
        /// One of only two non-string properties; being nullable, it keeps an unset count distinct
        /// from zero.
        /// </summary>
        public virtual int? so_thang_dong { get; set; }
        /// <summary>
        /// Nullable double, so null means no amount given, while 0.0 is an explicit zero.
        /// </summary>
        public virtual double? so_tien_dong { get; set; }
        public virtual string noi_dang_ky_kcb { get; set; }
        public virtual string ghi_chu { get; set; }
        public virtual string ma_vung { get; set; }
        public virtual string ma_vung_sinh_song { get; set; }
        public virtual string muc_huong_drarolor { get; set; }
        public virtual string chi_co_nam_sinh { get; set; }
        public virtual string so_the_drarolor { get; set; }
        public virtual string nam_sinh { get; set; }
        public virtual string ma_phong_ban { get; set; }
        public virtual string ma_dt { get; set; }
        public virtual string tu_ngay { get; set; }
        public virtual string tu_thang { get; set; }
        public virtual string den_thang { get; set; }
        /// <summary>
        /// Held as text, so any parsing or range check is left to the code that reads these values.
        /// </summary>
        public virtual string ty_le { get; set; }
        public virtual string ty_le_nsnn { get; set; }
        public virtual string ty_le_dong { get; set; }
        public virtual string muc_luong_dk { get; set; }
        public virtual string he_so_luong_dk { get; set; }
        public virtual string muc_luong { get; set; }
        public virtual string he_so_luong { get; set; }
        public virtual string tam_tru { get; set; }
        public virtual string so_bl { get; set; }
        public virtual string ngay_bl { get; set; }
        /// <summary>
        /// These three numbered slots are unconstrained strings; nothing here links them to other
        /// properties.
        /// </summary>
        public virtual string add_info_18 { get; set; }
        public virtual string add_info_19 { get; set; }
        public virtual string add_info_20 { get; set; }
    }

}
