/*
 * Maps the tkD05TS entity to a table named after its class. Most properties go to same-named
 * columns. Several are mapped with an explicit column name because the property carries a _String
 * or _Bool suffix that the column lacks. NHibernate reads and writes the suffixed properties, and
 * entity properties not listed here are not persisted.
 */
using JALRERO.Core.Domain;
using FluentNHibernate.Mapping;

namespace JALRERO.Services.Mapping
{
    public class tkD05TSMap : ClassMap<tkD05TS>
    {
        public tkD05TSMap()
        {
            Table(typeof(tkD05TS).Name);
            Id(e => e.ID);
            Map(e => e.amnd_date);
            Map(e => e.amnd_state);
            Map(e => e.amnd_officer);
            Map(e => e.amnd_prev);
            Map(e => e.amnd_type);
            Map(e => e.to_chuc_id);
            Map(e => e.dot_ke_khai_id);
            Map(e => e.ma_quy_trinh);
            Map(e => e.phuong_an);
            Map(e => e.stt);
            Map(e => e.ho_ten);
            Map(e => e.so_dinh_danh);
            // For example, property muc_tien_dong_String is persisted to column muc_tien_dong; the
            // dau_ky, cuoi_ky, tong_tien_dong, tien_tu_dong and tien_ho_tro lines follow the same
            // pattern.
            Map(e => e.muc_tien_dong_String, "muc_tien_dong");
            Map(e => e.dau_ky_muc_tien_dong_String, "dau_ky_muc_tien_dong");
            Map(e => e.cuoi_ky_muc_tien_dong_String, "cuoi_ky_muc_tien_dong");
            Map(e => e.tu_thang);
            Map(e => e.so_thang_dong);
            Map(e => e.tong_tien_dong_String, "tong_tien_dong");
            Map(e => e.tien_tu_dong_String, "tien_tu_dong");
            Map(e => e.tien_ho_tro_String, "tien_ho_tro");
            Map(e => e.ghi_chu);
            Map(e => e.ty_le_dong);
            Map(e => e.ty_le_nsnn_ho_tro_dong);
            Map(e => e.he_so_dong);
            Map(e => e.phuong_thuc_dong);
            Map(e => e.chi_co_nam_sinh);
            // The suffix is dropped for the column here too: da_co_so_Bool maps to da_co_so.
            Map(e => e.da_co_so_Bool, "da_co_so");
            Map(e => e.loai_bao_cao);
            // add_info_1 to add_info_10 map to columns of the same names in this table; the map
            // gives them no fixed meaning.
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
        }
    }
}
