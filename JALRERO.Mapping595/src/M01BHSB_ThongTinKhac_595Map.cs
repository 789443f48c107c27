/*
 * Maps M01BHSB_ThongTinKhac_595 to table tk595_M01BHSB_Info, with one column per property, each
 * named after that property.
 */
using FluentNHibernate.Mapping;
using JALRERO.Core595.Domain.M01BHSB;

namespace JALRERO.Mapping595
{
    public class M01BHSB_ThongTinKhac_595Map : ClassMap<M01BHSB_ThongTinKhac_595>
    {
        public M01BHSB_ThongTinKhac_595Map()
        {
            Table("tk595_M01BHSB_Info");
            // ID is Assigned, so the caller must set it before the entity is saved.
            Id(e => e.ID).GeneratedBy.Assigned();
            Map(e => e.dot_ke_khai_id);
            Map(e => e.MaDonVi);
            Map(e => e.SoDienThoai);
            Map(e => e.SoTaiKhoan);
            Map(e => e.MoTai);
            Map(e => e.ChiNhanh);
            Map(e => e.DotXetDuyet);
            Map(e => e.ThuTruongDonVi);
            Map(e => e.KemHoSoGiay);
            Map(e => e.LyDoGiaiTrinh);
        }
    }
}
