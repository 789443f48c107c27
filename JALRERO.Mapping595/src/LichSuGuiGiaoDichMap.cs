/*
 * Maps the LichSuGuiGiaoDich entity to the table of the same name, binding each listed property to
 * a column named after it.
 */
using FluentNHibernate.Mapping;
using JALRERO.Core595.Domain;

namespace JALRERO.Mapping595
{
    public class LichSuGuiGiaoDichMap : ClassMap<Core595.Domain.LichSuGuiGiaoDich>
    {
        public LichSuGuiGiaoDichMap()
        {
            Table("LichSuGuiGiaoDich");
            // No GeneratedBy is given, so how the key is produced is left to FluentNHibernate's
            // default for the ID property's type.
            Id(e => e.ID);
            Map(e => e.amnd_date);
            Map(e => e.amnd_officer);
            Map(e => e.dot_ke_khai_id);
            Map(e => e.folder_ket_xuat);
            Map(e => e.so_ho_so_ao);
            Map(e => e.so_ho_so);
            Map(e => e.ten_loi);
            Map(e => e.file_export_signed);
            Map(e=>e.ma_to_khai);
            Map(e => e.LichSuGuiGiaoDich_ID);
        }
    }
}
