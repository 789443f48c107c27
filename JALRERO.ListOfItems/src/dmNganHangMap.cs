/*
 * Maps the dmNganHang entity to the DM_NGANHANG table for NHibernate, persisting its ID plus seven
 * bank fields.
 */
using System.Linq.Expressions;
using JALRERO.Core595.DanhMuc;
using FluentNHibernate.Mapping;

namespace JALRERO.ListOfItems
{
  public class dmNganHangMap: ClassMap<dmNganHang>
  {
    public dmNganHangMap()
    {
      Table("DM_NGANHANG");
      // Assigned means NHibernate never generates IDs, so callers must set ID before saving.
      Id(x => x.ID).GeneratedBy.Assigned();
      Map(x => x.ma);
      Map(x => x.ten);
      Map(x => x.ma_ngan_hang);
      Map(x => x.ma_ngan_hang_jalrero);
      Map(x => x.ma_tinh);
      Map(x => x.ma_cha);
      Map(x => x.ten_chi_nhanh);
    }
  }
}
