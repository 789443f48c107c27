/*
 * Maps four entity classes to database tables for FluentNHibernate: tk09AHSB and the three list
 * entities tk09AHSB_DSachThanNhan, tk09AHSB_DSachHuongTroCap and tk09AHSB_DSachUuTien. Each map's
 * constructor names the table, declares ID as the identifier and maps every other listed property
 * as a plain column named after the property. No relationships are declared between the four maps.
 * The list rows are tied to anything else only through their reference_id value, which NHibernate
 * treats as an ordinary column.
 */
using JALRERO.Core.Domain;
using FluentNHibernate.Mapping;

namespace JALRERO.Services.Mapping
{
    public class tk09AHSBMap : ClassMap<tk09AHSB>
    {
        public tk09AHSBMap()
        {
            // The table name comes from the class name, so renaming tk09AHSB also changes the
            // table NHibernate queries. The three list maps below use string literals instead, so
            // their tables stay the same if their classes are renamed.
            Table(typeof(tk09AHSB).Name);
            // ID is the only identifier, and no generator is set here, so the default for the
            // property's type applies.
            Id(e => e.ID);
            // The columns from amnd_date through ma_quy_trinh recur in the maps in these files, so
            // a change to that shared set has to be repeated in each map.
            Map(e => e.amnd_date);
            Map(e => e.amnd_state);
            Map(e => e.amnd_officer);
            Map(e => e.amnd_prev);
            Map(e => e.amnd_type);
            Map(e => e.to_chuc_id);
            Map(e => e.dot_ke_khai_id);
            Map(e => e.ma_quy_trinh);
            Map(e => e.ho_ten_nk);
            Map(e => e.ngay_sinh_nk);
            Map(e => e.quan_he);
            Map(e => e.noi_cu_tru);
            Map(e => e.so_cmnd_nk);
            Map(e => e.noi_cap_nk);
            Map(e => e.ngay_cap_nk);
            Map(e => e.ho_ten_nc);
            Map(e => e.so_jalrero);
            Map(e => e.ngay_chet);
            Map(e => e.noi_jalrero);
            Map(e => e.tro_cap_tuat_hang_thang);
            Map(e => e.tro_cap_tuat_mot_lan_1);
            Map(e => e.tro_cap_tuat_mot_lan_2);
        }
    }
    public class tk09AHSB_DSachThanNhanMap : ClassMap<tk09AHSB_DSachThanNhan>
    {
        public tk09AHSB_DSachThanNhanMap()
        {
            Table("tk09AHSB_DSachThanNhan");
            Id(e => e.ID);
            // reference_id is a plain value column, not a many-to-one, so loading a row loads no
            // parent; linked rows have to be found by querying on this value.
            Map(e => e.reference_id);
            Map(e => e.amnd_date);
            Map(e => e.amnd_state);
            Map(e => e.amnd_officer);
            Map(e => e.amnd_prev);
            Map(e => e.amnd_type);
            Map(e => e.to_chuc_id);
            Map(e => e.dot_ke_khai_id);
            Map(e => e.ma_quy_trinh);
            Map(e => e.ho_ten_tn);
            Map(e => e.quan_he_nc);
            Map(e => e.ngay_sinh_tn);
            Map(e => e.dia_chi_cu_tru);
            Map(e => e.thu_nhap_thang);
            Map(e => e.nguon_thu_nhap);
            Map(e => e.nghe_nghiep);
        }
    }
    public class tk09AHSB_DSachHuongTroCapMap : ClassMap<tk09AHSB_DSachHuongTroCap>
    {
        public tk09AHSB_DSachHuongTroCapMap()
        {
            Table("tk09AHSB_DSachHuongTroCap");
            Id(e => e.ID);
            Map(e => e.reference_id);
            Map(e => e.amnd_date);
            Map(e => e.amnd_state);
            Map(e => e.amnd_officer);
            Map(e => e.amnd_prev);
            Map(e => e.amnd_type);
            Map(e => e.to_chuc_id);
            Map(e => e.dot_ke_khai_id);
            Map(e => e.ma_quy_trinh);
            Map(e => e.ho_ten);
            Map(e => e.gioi_tinh);
            Map(e => e.noi_cap_giay_khai_sinh);
            Map(e => e.cmnd_so);
            Map(e => e.ghi_chu);
        }
    }
    public class tk09AHSB_DSachUuTienMap : ClassMap<tk09AHSB_DSachUuTien>
    {
        public tk09AHSB_DSachUuTienMap()
        {
            Table("tk09AHSB_DSachUuTien");
            Id(e => e.ID);
            Map(e => e.reference_id);
            Map(e => e.amnd_date);
            Map(e => e.amnd_state);
            Map(e => e.amnd_officer);
            Map(e => e.amnd_prev);
            Map(e => e.amnd_type);
            Map(e => e.to_chuc_id);
            Map(e => e.dot_ke_khai_id);
            Map(e => e.ma_quy_trinh);
            Map(e => e.ho_ten_nguoi_huong_tro_cap);
            Map(e => e.ho_ten_nguoi_dung_ten_nhan_tro_cap);
            Map(e => e.quan_he);
            Map(e => e.cmnd_so);
            Map(e => e.noi_cap_giay_khai_sinh);
            Map(e => e.dia_chi_cu_tru);
        }
    }
}
