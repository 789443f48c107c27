/*
 * Maps the tkTK1TS entity to a table named after the class, with ID as its identifier. Every other
 * property goes to a column of the same name, except six named properties that are stored in the
 * generic columns add_info_1 to add_info_6. Columns add_info_7 to add_info_15 are mapped as
 * properties under their generic names.
 */
using FluentNHibernate.Mapping;
using JALRERO.Core.Domain;

namespace JALRERO.Services.Mapping
{
    public class tkTK1TSMap : ClassMap<tkTK1TS>
    {
        public tkTK1TSMap()
        {
            // typeof(...).Name yields the bare class name, so renaming the class also changes the
            // table it reads and writes.
            Table(typeof(tkTK1TS).Name);
            // No generator is named here, so the identifier strategy comes from the defaults or
            // conventions in effect.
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
            Map(e => e.so_dinh_danh);
            Map(e => e.ho_ten);
            Map(e => e.ngay_sinh);
            Map(e => e.gioi_tinh);
            Map(e => e.quoc_tich);
            Map(e => e.que_quan_ma_tinh_thanh);
            Map(e => e.que_quan_ma_quan_huyen);
            Map(e => e.que_quan_ma_phuong_xa);
            Map(e => e.que_quan_ten_tinh_thanh);
            Map(e => e.que_quan_ten_quan_huyen);
            Map(e => e.que_quan_ten_phuong_xa);
            Map(e => e.cmnd_so);
            Map(e => e.ho_khau_ma_tinh_thanh);
            Map(e => e.ho_khau_ma_quan_huyen);
            Map(e => e.ho_khau_ma_phuong_xa);
            Map(e => e.ho_khau_ten_tinh_thanh);
            Map(e => e.ho_khau_ten_quan_huyen);
            Map(e => e.ho_khau_ten_phuong_xa);
            Map(e => e.ho_khau_chi_tiet);
            Map(e => e.dia_chi_ma_tinh_thanh);
            Map(e => e.dia_chi_ma_quan_huyen);
            Map(e => e.dia_chi_ma_phuong_xa);
            Map(e => e.dia_chi_ten_tinh_thanh);
            Map(e => e.dia_chi_ten_quan_huyen);
            Map(e => e.dia_chi_ten_phuong_xa);
            Map(e => e.dia_chi_chi_tiet);
            Map(e => e.kcb_ma_tinh_thanh);
            Map(e => e.kcb_ten_tinh_thanh);
            Map(e => e.kcb_ma_benh_vien);
            Map(e => e.kcb_ten_benh_vien);
            Map(e => e.muc_tien_dong);
            Map(e => e.phuong_thuc_dong);
            Map(e => e.noi_dung_thay_doi);
            Map(e => e.tai_lieu_kem_theo);
            // From here on, six named properties are stored in reused generic columns. Raw SQL or
            // reports against this table must use add_info_1 to add_info_6, not the property
            // names. Because these columns are taken, the entity cannot also map add_info_1 to
            // add_info_6 as properties of their own.
            Map(e => e.cmnd_ma_noi_cap, "add_info_1");
            Map(e => e.cmnd_ten_noi_cap, "add_info_2");
            Map(e => e.cmnd_ngay_cap, "add_info_3");
            Map(e => e.que_quan_chi_tiet, "add_info_4");
            Map(e => e.dan_toc, "add_info_5");
            // The value is mapped as whatever the string property holds, so the column keeps that
            // text exactly as the entity sets it.
            Map(e => e.chi_co_nam_sinh_Str, "add_info_6");
            // The remaining extra columns, 7 to 15, keep their generic names on both the property
            // and the column side.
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
