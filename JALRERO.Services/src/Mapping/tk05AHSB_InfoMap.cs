/*
 * Maps tk05AHSB_Info to a table named after the class, with ID as the key. Each listed property is
 * stored in a column with the same name. Beyond the amnd_ and id fields it also maps tk05AHSBMap,
 * it persists only ten_co_quan and so_dien_thoai.
 */
using JALRERO.Core.Domain;
using FluentNHibernate.Mapping;
using System.Windows.Forms;

namespace JALRERO.Services.Mapping
{
    public class tk05AHSB_InfoMap : ClassMap<tk05AHSB_Info>
    {
        public tk05AHSB_InfoMap()
        {
            Table(typeof(tk05AHSB_Info).Name);

            Id(e => e.ID);
            Map(e => e.amnd_date);
            Map(e => e.amnd_state);
            Map(e => e.amnd_officer);
            Map(e => e.amnd_prev);
            Map(e => e.amnd_type);
            Map(e => e.to_chuc_id);
            Map(e => e.dot_ke_khai_id);
            Map(e => e.ma_quy_trinh);
            Map(e => e.ten_co_quan);
            Map(e => e.so_dien_thoai);
        }
    }
}
