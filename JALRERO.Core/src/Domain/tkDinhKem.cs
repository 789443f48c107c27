/*
 * Holds one record as a plain data object with no behaviour of its own: callers set and read each
 * public virtual auto-property directly, and subclasses can override any of them. There is no
 * validation, so unset string fields stay null.
 */
using System;

namespace JALRERO.Core.Domain
{
    [Serializable]
    public class tkDinhKem : tkBase
    {
        /// <summary>
        /// loai is the only non-string field, so it reads as 0, not null, when never set.
        /// </summary>
        public virtual int loai { get; set; }
        public virtual string duong_dan { get; set; }
        public virtual string ten_dinh_kem { get; set; }
        public virtual string so_hieu_van_ban { get; set; }
        public virtual string ngay_ban_hanh { get; set; }
        public virtual string co_quan_ban_hanh { get; set; }
        public virtual string trich_yeu_van_ban { get; set; }
        public virtual string to_khai { get; set; }
        public virtual string noi_dung_lap_ban_ke { get; set; }
        /// <summary>
        /// pageSize and pageIndex are stored as text, so any numeric use must parse them first.
        /// </summary>
        public virtual string pageSize { get; set; }
        public virtual string pageIndex { get; set; }
        public virtual string ho_so_gui_kem { get; set; }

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
