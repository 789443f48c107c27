/*
 * Maps the tkC65HD1 entity to a table named after its class, with ID as the identifier. Every
 * other listed property, reference_id included, is stored as a plain value in a column of the same
 * name.
 */
using JALRERO.Core.Domain;
using FluentNHibernate.Mapping;

namespace JALRERO.Services.Mapping
{
    public class tkC65HD1Map : ClassMap<tkC65HD1>
    {
        public tkC65HD1Map()
        {
            Table(typeof(tkC65HD1).Name);
            Id(e => e.ID);
            Map(e => e.amnd_date);
            Map(e => e.amnd_state);
            Map(e => e.amnd_officer);
            Map(e => e.amnd_prev);
            Map(e => e.amnd_type);
            Map(e => e.to_chuc_id);
            Map(e => e.dot_ke_khai_id);
            Map(e => e.reference_id);
            Map(e => e.ma_quy_trinh);
            // stt is only an ordinary column here; nothing in the map orders rows by it, so
            // queries must sort on it explicitly.
            Map(e => e.stt);
            Map(e => e.ho_ten);
            Map(e => e.nguoi_lao_dong_id);
            Map(e => e.so_so_jalrero);
            Map(e => e.so_the_drarolor);
            Map(e => e.tu_ngay);
            Map(e => e.den_ngay);
            Map(e => e.ngay_sinh);
            Map(e => e.ly_do_xin_nghi);
        }
    }
}
