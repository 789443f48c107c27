/*
 * A serializable data holder extending BaseDomain with thirteen virtual string properties and no
 * logic of its own, so subclasses or proxying libraries can override every accessor.
 */
using System;

namespace DataObject
{
    [Serializable]
    public class DangKyGiaHanIVAN : BaseDomain
   {
         public virtual string ma_don_vi { get; set; }
        public virtual string ten_dang_nhap { get; set; }
        public virtual string nguoi_lien_he { get; set; }
        public virtual string so_dien_thoai_lien_he { get; set; }
        public virtual string email_lien_he { get; set; }
        public virtual string dia_chi { get; set; }
        public virtual string ten_tinh_thanh { get; set; }
        public virtual string ten_cqbhxh { get; set; }
        public virtual string ten_goi_cuoc { get; set; }
        /// <summary>
        /// Held as a string rather than a DateTime, so no date format is checked or parsed here.
        /// </summary>
        public virtual string ngay_het_han { get; set; }
        public virtual string ten_dai_ly { get; set; }
        public virtual string da_gui { get; set; }
        public virtual string ten_loi { get; set; }
    }
}
