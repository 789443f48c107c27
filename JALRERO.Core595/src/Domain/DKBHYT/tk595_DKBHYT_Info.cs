/*
 * A serializable subclass of tkBase that holds header values, including counts and validity dates,
 * as strings. Every property is virtual. The empty constructor only runs the base constructor.
 */
using System;
using System.Web;

namespace JALRERO.Core595.Domain.DKBHYT
{
    [Serializable]
    public class tk595_DKBHYT_Info : tkBase
    {
        public tk595_DKBHYT_Info()
        {

        }

        public virtual string tong_so_lao_dong_cong_ty { get; set; }
        public virtual string tong_so_lao_dong_de_nghi_cap_the { get; set; }
        public virtual string gia_tri_su_dung_tu_ngay { get; set; }
        public virtual string gia_tri_su_dung_den_ngay { get; set; }
        public virtual string nguoi_lap_bieu { get; set; }
        public virtual string ten_don_vi { get; set; }
        public virtual string ma_don_vi { get; set; }
    }
}
