/*
 * Maps C70aHD_ThongTinKhac_595 onto the table tk595_C70aHD_Info, with an ID the caller assigns.
 * Every other property goes in a column of the same name, and dot_ke_khai_id is kept as a plain
 * value, not a reference.
 */
using JALRERO.Core595;
using JALRERO.Core595.Domain.C70aHD;
using FluentNHibernate.Mapping;
namespace JALRERO.Mapping595
{
    public class C70aHD_ThongTinKhac_595Map : ClassMap<C70aHD_ThongTinKhac_595>
    {
        public C70aHD_ThongTinKhac_595Map()
        {
            Table("tk595_C70aHD_Info");
            Id(e => e.ID).GeneratedBy.Assigned();
            Map(e => e.dot_ke_khai_id);
            Map(e => e.MaDonVi);
            Map(e => e.SoDienThoai);
            Map(e => e.SoTaiKhoan);
            Map(e => e.MoTai);
            Map(e => e.ChiNhanh);
            Map(e => e.DotXetDuyet);
            Map(e => e.CoDinhKem);
        }
    }
}
