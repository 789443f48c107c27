/*
 * A serializable record extending tkBase that holds one row of string, nullable date and nullable
 * integer fields, with no logic of its own.
 */
using System;
using LORSANIA.Data;

namespace JALRERO.Core.Domain
{
    [Serializable]
    public class tkC70aHD : tkBase
    {
        public virtual string reference_id { get; set; }
        /// <summary>
        /// stt is a string, so sorting on it compares text rather than numbers.
        /// </summary>
        public virtual string stt { get; set; }
        public virtual string ho_ten { get; set; }
        public virtual string nguoi_lao_dong_id { get; set; }
        public virtual string so_so_jalrero { get; set; }
        public virtual string so_the_drarolor { get; set; }
        public virtual string dieu_kien_tinh_huong_tinh_trang { get; set; }
        public virtual string dieu_kien_tinh_huong_thoi_diem { get; set; }
        /// <summary>
        /// These two dates and the total below are all nullable and set independently; nothing here
        /// derives the total from the dates or checks that they are in order.
        /// </summary>
        public virtual DateTime? so_ngay_thuc_thi_tu_ngay { get; set; }
        public virtual DateTime? so_ngay_thuc_thi_den_ngay { get; set; }
        public virtual int? so_ngay_thuc_thi_tong { get; set; }
        public virtual string ghi_chu { get; set; }
        public virtual string dot_giai_quyet { get; set; }
        public virtual string noi_dung_dieu_chinh { get; set; }
        public virtual string ly_do_dieu_chinh { get; set; }
        public virtual string loai { get; set; }
        public virtual string loai_danh_sach { get; set; }
        public virtual string hinh_thuc_nhan_tro_cap { get; set; }
    }
}
