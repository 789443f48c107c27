/*
 * Maps nsQuaTrinhDong595 to its same-named table. The key is assigned by the caller, and each
 * property is stored under its own name.
 */
using JALRERO.Core595.Domain;
using FluentNHibernate.Mapping;

namespace JALRERO.Mapping595
{
    public class nsQuaTrinhDong595Map : ClassMap<nsQuaTrinhDong595>
    {
        public nsQuaTrinhDong595Map()
        {
            Table("nsQuaTrinhDong595");

            Id(e => e.ID)
                .GeneratedBy.Assigned();
            // NhanSuID is a plain column, not a References mapping, so no linked row is fetched.
            Map(e => e.NhanSuID);
            Map(e => e.NgayBatDau);
            Map(e => e.TienLuong);
            Map(e => e.PhuCapCV);
            Map(e => e.PhuCapTNVK);
            Map(e => e.PhuCapTNNghe);
            Map(e => e.PhuCapLuong);
            Map(e => e.PhuCapBosung);
            Map(e => e.PA);
            Map(e => e.TuThang);
            Map(e => e.DenThang);
        }
    }
}
