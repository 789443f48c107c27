/*
 * Maps the D05TS_LaoDong_595 entity to the tk595_D05TS_LaoDong table with FluentNHibernate,
 * storing each property in a column named after it unless a Column call overrides the name.
 */
using JALRERO.Core595.Domain;
using JALRERO.Core595.Domain.D05_TS;
using FluentNHibernate.Mapping;

namespace JALRERO.Mapping595
{
    public class D05TS_LaoDong_595Map : ClassMap<D05TS_LaoDong_595>
    {
        public D05TS_LaoDong_595Map()
        {
            Table("tk595_D05TS_LaoDong");
            // With the Assigned generator NHibernate never creates the key, so the caller must set
            // ID before saving.
            Id(x => x.ID).GeneratedBy.Assigned();

            #region Mapping Collumn
            Map(e => e.dot_ke_khai_id);
            Map(e => e.HoTen);
            Map(e => e.MasoJALRERO);
            Map(e => e.MucTien);
            // Only two members override the column name: TuThang is stored as Tuthang, and
            // StrPhuongthuc below is stored as Phuongthuc.
            Map(e => e.TuThang).Column("Tuthang");
            Map(e => e.Sothang);
            Map(e => e.Tongtien);
            Map(e => e.TienTudong);
            Map(e => e.TienHotro);
            Map(e => e.Ghichu);
            Map(e => e.PA);
            Map(e => e.Tyle);
            Map(e => e.TyleNSNN);
            Map(e => e.Heso);
            Map(e => e.StrPhuongthuc).Column("Phuongthuc");
            Map(e => e.CCNS);
            Map(e => e.Loai);
            Map(e => e.ID_D05TS_STR);
            Map(e => e.ID_LaoDong_595);
            #endregion
        }
    }
}
