/*
 * Maps two entities, tkC70aHD and tkC70aHD_Info, each to its own table named after its class, with
 * ID as the identifier and the other properties as columns. Both carry the amnd_*, to_chuc_id and
 * dot_ke_khai_id columns. Only tkC70aHD has reference_id and ma_quy_trinh, and no association
 * links the two maps.
 */
using JALRERO.Core.Domain;
using FluentNHibernate.Mapping;

namespace JALRERO.Services.Mapping
{
    public class tkC70aHDMap : ClassMap<tkC70aHD>
    {
        public tkC70aHDMap()
        {
            Table(typeof(tkC70aHD).Name);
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
            Map(e => e.stt);
            Map(e => e.ho_ten);
            Map(e => e.nguoi_lao_dong_id);
            Map(e => e.so_so_jalrero);
            Map(e => e.so_the_drarolor);
            Map(e => e.ghi_chu);
            Map(e => e.dieu_kien_tinh_huong_thoi_diem);
            Map(e => e.dieu_kien_tinh_huong_tinh_trang);
            Map(e => e.so_ngay_thuc_thi_tu_ngay);
            Map(e => e.so_ngay_thuc_thi_den_ngay);
            Map(e => e.so_ngay_thuc_thi_tong);
            Map(e => e.dot_giai_quyet);
            Map(e => e.noi_dung_dieu_chinh);
            Map(e => e.ly_do_dieu_chinh);
            Map(e => e.loai);
            Map(e => e.loai_danh_sach);
            // hinh_thuc_nhan_tro_cap has no column of its own: its value is read from and written
            // to add_info_1, so SQL or reports against this table see it under that column name.
            Map(e => e.hinh_thuc_nhan_tro_cap, "add_info_1");
        }
    }
    public class tkC70aHD_InfoMap : ClassMap<tkC70aHD_Info>
    {
        public tkC70aHD_InfoMap()
        {
            // Because the name follows the class, tkC70aHD_Info rows sit in a table separate from
            // tkC70aHD, and the two are joined by nothing in these maps.
            Table(typeof(tkC70aHD_Info).Name);
            Id(e => e.ID);
            Map(e => e.amnd_date);
            Map(e => e.amnd_state);
            Map(e => e.amnd_officer);
            Map(e => e.amnd_prev);
            Map(e => e.amnd_type);
            Map(e => e.to_chuc_id);
            Map(e => e.dot_ke_khai_id);
            // dot, thang, nam and quy are independent columns; the map neither ties them together
            // nor checks their ranges.
            Map(e => e.dot);
            Map(e => e.thang);
            Map(e => e.nam);
            Map(e => e.quy);
            Map(e => e.ten_chu_tai_khoan);
            Map(e => e.so_tai_khoan);
            Map(e => e.ma_ngan_hang);
            Map(e => e.ten_ngan_hang);
            Map(e => e.ma_chi_nhanh);
            Map(e => e.ten_chi_nhanh);
            Map(e => e.nguoi_lap_bieu);
            Map(e => e.cong_doan_co_so);
        }
    }
}
