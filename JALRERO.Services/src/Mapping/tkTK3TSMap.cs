/*
 * Maps tkTK3TS to a table named after the class, with ID as its identifier and each property in a
 * column of the same name. All fifteen add_info columns are mapped under their generic names.
 */
using FluentNHibernate.Mapping;
using JALRERO.Core.Domain;

namespace JALRERO.Services.Mapping
{
    public class tkTK3TSMap : ClassMap<tkTK3TS>
    {
        public tkTK3TSMap()
        {
            // The table name follows the class name, so renaming tkTK3TS changes the table it maps
            // to.
            Table(typeof(tkTK3TS).Name);
            Id(e => e.ID);
            // These are the same five amnd_ properties that tkTK1TSMap maps, under identical
            // column names.
            Map(e => e.amnd_date);
            Map(e => e.amnd_state);
            Map(e => e.amnd_officer);
            Map(e => e.amnd_prev);
            Map(e => e.amnd_type);
            Map(e => e.to_chuc_id);
            Map(e => e.dot_ke_khai_id);
            Map(e => e.ma_quy_trinh);
            Map(e => e.kinh_gui);
            Map(e => e.so_dinh_danh);
            Map(e => e.ten_don_vi_tieng_viet);
            Map(e => e.ten_don_vi_tieng_anh);
            Map(e => e.ma_so_thue);
            Map(e => e.dia_chi_tru_so);
            Map(e => e.loai_hinh_don_vi);
            Map(e => e.so_dien_thoai);
            Map(e => e.dia_chi_email);
            Map(e => e.so_quyet_dinh_thanh_lap);
            Map(e => e.noi_cap);
            Map(e => e.ho_va_ten);
            Map(e => e.ngay_thang_nam_sinh);
            Map(e => e.gioi_tinh);
            Map(e => e.quoc_tich);
            Map(e => e.so_chung_minh_thu);
            Map(e => e.phuong_thuc_dong);
            Map(e => e.noi_dung_thay_doi);
            Map(e => e.tai_lieu_kem_theo);
            // Unlike tkTK1TSMap, no property here is moved into an add_info column. Each of the
            // fifteen generic columns is exposed as its own property, so a value stored in
            // add_info_1 here is read back only through add_info_1.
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
