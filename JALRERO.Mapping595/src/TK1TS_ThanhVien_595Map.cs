/*
 * Maps TK1TS_ThanhVien_595 to the tk595_TK1TS_ThanhVien table, with one column per property named
 * after it and an ID the caller must assign before saving.
 */
using JALRERO.Core595.Domain;
using FluentNHibernate.Mapping;

namespace JALRERO.Mapping595
{
    public class TK1TS_ThanhVien_595Map : ClassMap<TK1TS_ThanhVien_595>
    {
        public TK1TS_ThanhVien_595Map()
        {
            Table("tk595_TK1TS_ThanhVien");
            Id(x => x.ID).GeneratedBy.Assigned();
            Map(e => e.dot_ke_khai_id);
            // ID_PhuLuc_595 and ID_LaoDong_595 are plain value columns, not references, so loading
            // a row loads no other entity through them.
            Map(e => e.ID_PhuLuc_595);
            Map(e => e.ID_LaoDong_595);
            Map(e => e.HoTen);
            Map(e => e.MasoJALRERO);
            Map(e => e.NgaySinh);
            Map(e => e.GioiTinh);
            Map(e => e.Matinh_KS);
            Map(e => e.TenTinh_KS);
            Map(e => e.Mahuyen_KS);
            Map(e => e.TenHuyen_KS);
            Map(e => e.Maxa_KS);
            Map(e => e.TenXa_KS);
            Map(e => e.MoiQuanHe);
            Map(e => e.TenMoiQuanHe);
            Map(e => e.CMND);
            Map(e => e.Ghichu);
            Map(e => e.CCNS);
            Map(e => e.NguoiThamGia);
            Map(e => e.SoSoJALRERO);
            // This column and the two below are the ones missing from TK1TS_ThanhVien_595SynMap.
            Map(e => e.ID_ThanhVien_In_DB); // Id thành viên giản lưu vào csdl
            Map(e => e.ID_LaoDong_Binding);
            Map(e => e.IDServer);// id glđ được server trả về
        }
    }
}
