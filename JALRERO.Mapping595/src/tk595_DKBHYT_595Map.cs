/*
 * Maps tk595_DKBHYT to the table of the same name, with a caller-assigned ID and one column per
 * listed property, each named after it.
 */
using FluentNHibernate.Mapping;
using JALRERO.Core595.Domain.DKBHYT;

namespace JALRERO.Mapping595
{
    public class tk595_DKBHYT_595Map : ClassMap<tk595_DKBHYT>
    {
        public tk595_DKBHYT_595Map()
        {
            Table("tk595_DKBHYT");
            Id(x => x.ID).GeneratedBy.Assigned();
            Map(e => e.dot_ke_khai_id);
            Map(e => e.ho_ten);
            Map(e => e.so_so_jalrero);
            Map(e => e.noi_dung_de_nghi);
            Map(e => e.ghi_chu);
            Map(e => e.loai);
        }
    }
}
