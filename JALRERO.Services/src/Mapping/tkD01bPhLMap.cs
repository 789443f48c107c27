/*
 * Maps tkD01bPhL entities for NHibernate with ID as the key. The named properties and the fifteen
 * add_info_ properties each go to the column with the same name, and none of them is renamed.
 */
using JALRERO.Core.Domain;
using FluentNHibernate.Mapping;
using System.Windows.Forms;

namespace JALRERO.Services.Mapping
{
    public class tkD01bPhLMap : ClassMap<tkD01bPhL>
    {
        public tkD01bPhLMap()
        {

            // The table is a fixed literal rather than typeof(tkD01bPhL).Name, so these rows are
            // stored in tkD01bTS and renaming the class leaves the table unchanged.
            Table("tkD01bTS");

            Id(e => e.ID);

            Map(e => e.amnd_date);
            Map(e => e.amnd_state);
            Map(e => e.amnd_officer);
            Map(e => e.amnd_prev);
            Map(e => e.amnd_type);
            Map(e => e.to_chuc_id);
            Map(e => e.dot_ke_khai_id);
            Map(e => e.ma_quy_trinh);
            Map(e => e.reference_id);

            Map(e => e.ho_ten);
            Map(e => e.ma_so);
            Map(e => e.noi_dung_de_nghi);
            Map(e => e.cu);
            Map(e => e.moi);
            Map(e => e.can_cu_dieu_chinh); 

            Map(e => e.add_info_1); 
            Map(e => e.add_info_2); 
            Map(e => e.add_info_3); 
            Map(e => e.add_info_4); 
            Map(e => e.add_info_5); 
            Map(e => e.add_info_6); 
            Map(e => e.add_info_7); 
            Map(e => e.add_info_8); 
            Map(e => e.add_info_9); 
            Map(e => e.add_info_10); 
            Map(e => e.add_info_11); 
            Map(e => e.add_info_12); 
            Map(e => e.add_info_13); 
            Map(e => e.add_info_14); 
            Map(e => e.add_info_15);

        } 
    }
}
