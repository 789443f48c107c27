/*
 * Maps tk595_DKBHYT_Info to its same-named table, with columns named after each property.
 */
using FluentNHibernate.Mapping;
using JALRERO.Core595.Domain.DKBHYT;

namespace JALRERO.Mapping595
{
    public class tk595_DKBHYT_Info_595Map : ClassMap<tk595_DKBHYT_Info>
    {
        public tk595_DKBHYT_Info_595Map()
        {
            Table("tk595_DKBHYT_Info");
            // NHibernate never generates an Assigned ID, so ID must be set before the entity is
            // saved.
            Id(x => x.ID).GeneratedBy.Assigned();
            Map(e => e.dot_ke_khai_id);
            Map(e => e.tong_so_lao_dong_cong_ty);
            Map(e => e.tong_so_lao_dong_de_nghi_cap_the);
            Map(e => e.gia_tri_su_dung_tu_ngay);
            Map(e => e.gia_tri_su_dung_den_ngay);
            Map(e => e.nguoi_lap_bieu);
            Map(e => e.ten_don_vi);
            Map(e => e.ma_don_vi);
        }
    }
}
