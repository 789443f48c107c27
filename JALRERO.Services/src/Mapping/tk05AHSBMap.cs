/*
 * Tells FluentNHibernate how tk05AHSB entities are saved and loaded. The constructor names the
 * table, makes ID the identifier and maps each listed property to a column with the same name.
 * NHibernate reads these calls when it builds its configuration, so a property missing here is
 * never persisted.
 */
using JALRERO.Core.Domain;
using FluentNHibernate.Mapping;
using System.Windows.Forms;

namespace JALRERO.Services.Mapping
{
    public class tk05AHSBMap : ClassMap<tk05AHSB>
    {
        public tk05AHSBMap()
        {
            // The table name comes from the class name, so renaming tk05AHSB also changes the
            // table that rows are read from and written to.
            Table(typeof(tk05AHSB).Name);

            Id(e => e.ID);

            Map(e => e.amnd_date);
            Map(e => e.amnd_state);
            Map(e => e.amnd_officer);
            Map(e => e.amnd_prev);
            Map(e => e.amnd_type);
            Map(e => e.to_chuc_id);
            Map(e => e.dot_ke_khai_id);  
            Map(e => e.ma_quy_trinh); 

            Map(e => e.ho_ten);
            Map(e => e.so_so_jalrero);
            Map(e => e.cmnd_so);
            Map(e => e.cmnd_ngay_cap);
            Map(e => e.cmnd_ten_noi_cap);
            Map(e => e.nghe_nghiep);
            Map(e => e.noi_lam_viec);
            Map(e => e.nhiem_vu);
            Map(e => e.dia_chi_noi_cu_tru);
            Map(e => e.lan_bi_tai_nan);
            Map(e => e.tom_tat_qua_trinh);
            Map(e => e.chuyen_khoan);
            Map(e => e.ten_chu_tk);
            Map(e => e.so_tk);
            Map(e => e.ten_ngan_hang);
            Map(e => e.ten_chi_nhanh);
            Map(e => e.noi_nhan);
        }
    }  
}
